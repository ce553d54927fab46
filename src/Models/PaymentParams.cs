/*
 * Payment options of a register request. RegisterBody sets "PAYMENT", "ONE_STEP" and the client
 * phone, and leaves Force3ds at false.
 */
using Newtonsoft.Json;

namespace Clients.Uzum.Models
{
    public class PaymentParams
    {
        [JsonProperty("operationType")] public string OperationType { get; set; }
        [JsonProperty("payType")] public string PayType { get; set; }
        [JsonProperty("phoneNumber")] public string PhoneNumber { get; set; }
        [JsonProperty("force3ds")] public bool Force3ds { get; set; }
    }
}

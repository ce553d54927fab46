/*
 * Merchant section of a register request. RegisterBody sets only Cart and leaves both division
 * fields null.
 */
using Newtonsoft.Json;

namespace Clients.Uzum.Models
{
    public class MerchantParams
    {
        [JsonProperty("divisionId")] public string DivisionId { get; set; }
        [JsonProperty("divisionName")] public string DivisionName { get; set; }
        [JsonProperty("cart")] public Cart Cart { get; set; }
    }
}

/*
 * Register reply, holding the orderId used later for status and refund and the payment page
 * address.
 */
using Newtonsoft.Json;

namespace Clients.Uzum.Models
{
    public class RegisterData
    {
        [JsonProperty("orderId")] public string TransactionId { get; set; }
        [JsonProperty("paymentRedirectUrl")] public string PaymentUrl { get; set; }
    }
}

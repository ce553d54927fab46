/*
 * Refund request. TransactionId goes out as "orderId", the value received in
 * RegisterData.TransactionId.
 */
using Newtonsoft.Json;

namespace Clients.Uzum.Models
{
    public class RefundBody
    {
        [JsonProperty("orderId")] public string TransactionId { get; set; }
        [JsonProperty("amount")] public int Amount { get; set; }
        [JsonProperty("cart")] public RefundCart Cart { get; set; }
    }
}

/*
 * One returned product, with its id, quantity and receipt data.
 */
using Newtonsoft.Json;

namespace Clients.Uzum.Models
{
    public class RefundItem
    {
        [JsonProperty("productId")] public string ProductId { get; set; }
        [JsonProperty("quantity")] public int Quantity { get; set; }
        [JsonProperty("receiptParams")] public ReceiptParams ReceiptParams { get; set; }
    }
}

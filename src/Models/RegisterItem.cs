/*
 * One purchased product in the register cart.
 */
using Newtonsoft.Json;

namespace Clients.Uzum.Models
{
    public class RegisterItem
    {
        [JsonProperty("title")] public string Title { get; set; }
        [JsonProperty("productId")] public string ProductId { get; set; }
        [JsonProperty("quantity")] public int Quantity { get; set; }
        [JsonProperty("unitPrice")] public int UnitPrice { get; set; }
        /// <summary>
        /// Nothing here derives Total from Quantity and UnitPrice, so the caller sets it, for
        /// example 10000 for 2 units at 5000.
        /// </summary>
        [JsonProperty("total")] public int Total { get; set; }
        [JsonProperty("receiptParams")] public ReceiptParams ReceiptParams { get; set; }
    }
}

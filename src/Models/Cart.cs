/*
 * Purchase cart nested in MerchantParams. RegisterBody fills it with the order id as CartId,
 * "PURCHASE" as ReceiptType and the order sum as Total.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Clients.Uzum.Models
{
    public class Cart
    {
        [JsonProperty("cartId")] public string CartId { get; set; }
        [JsonProperty("receiptType")] public string ReceiptType { get; set; }
        [JsonProperty("items")] public List<RegisterItem> Items { get; set; }
        [JsonProperty("total")] public int Total { get; set; }
    }
}

/*
 * Cart of the items being returned, with its own total, sent inside RefundBody.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Clients.Uzum.Models
{
    public class RefundCart
    {
        [JsonProperty("total")] public int Total { get; set; }
        [JsonProperty("items")] public List<RefundItem> Items { get; set; }
    }
}

/*
 * Status request that carries the orderId from RegisterData as TransactionId.
 */
using Newtonsoft.Json;

namespace Clients.Uzum.Models
{
    public class StatusBody
    {
        [JsonProperty("orderId")] public string TransactionId { get; set; }
    }
}

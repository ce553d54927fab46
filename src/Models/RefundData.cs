/*
 * Refund reply. The operationId string is parsed into a Guid.
 */
using Newtonsoft.Json;
using System;

namespace Clients.Uzum.Models
{
    public class RefundData
    {
        [JsonProperty("operationId")] public Guid OperationId { get; set; }
    }
}

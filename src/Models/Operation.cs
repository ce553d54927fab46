/*
 * One operation entry listed in StatusData.
 */
using Newtonsoft.Json;

namespace Clients.Uzum.Models
{
    public class Operation
    {
        [JsonProperty("operationId")] public string OperationId { get; set; }
        [JsonProperty("merchantOperationId")] public string MerchantOperationId { get; set; }
        /// <summary>
        /// Start and finish times are kept as the raw strings from the response and are not parsed
        /// into dates.
        /// </summary>
        [JsonProperty("startAt")] public string StartAt { get; set; }
        [JsonProperty("doneAt")] public string DoneAt { get; set; }
        [JsonProperty("operationType")] public string OperationType { get; set; }
        [JsonProperty("state")] public string State { get; set; }
        [JsonProperty("rrn")] public string Rrn { get; set; }
        [JsonProperty("actionCodeDescription")] public string ActionCodeDescription { get; set; }
    }   
}

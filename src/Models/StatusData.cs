/*
 * Status reply, holding the order state, the integer amounts and the list of operations performed
 * on the order.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Clients.Uzum.Enums;

namespace Clients.Uzum.Models
{
    public class StatusData
    {
        [JsonProperty("orderId")] public string TransactionId { get; set; }
        /// <summary>
        /// Parsed through the UzumPaymentStatus string converter.
        /// </summary>
        [JsonProperty("status")] public UzumPaymentStatus Status { get; set; }
        /// <summary>
        /// Nullable, so a missing action code stays null instead of 0. The int amount fields below
        /// read as 0 when absent.
        /// </summary>
        [JsonProperty("actionCode")] public int? ActionCode { get; set; }
        [JsonProperty("merchantOrderId")] public string MerchantOrderId { get; set; }
        [JsonProperty("amount")] public int Amount { get; set; }
        [JsonProperty("totalAmount")] public int TotalAmount { get; set; }
        [JsonProperty("completedAmount")] public int CompletedAmount { get; set; }
        [JsonProperty("refundedAmount")] public int RefundedAmount { get; set; }
        [JsonProperty("reversedAmount")] public int ReversedAmount { get; set; }
        [JsonProperty("bindingId")] public string BindingId { get; set; }
        [JsonProperty("operations")] public List<Operation> Operations { get; set; }
    }
}

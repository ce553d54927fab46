/*
 * Order states reported by the status call.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Clients.Uzum.Enums
{
    /// <summary>
    /// StringEnumConverter reads and writes the EnumMember text, so "TOP_UP_COMPLETED" maps to
    /// TopUpCompleted. A string outside this list has no member to map to.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum UzumPaymentStatus
    {
        [EnumMember(Value = "REGISTERED")] Registered,
        [EnumMember(Value = "AUTHORIZED")] Authorized,
        [EnumMember(Value = "COMPLETED")] Completed,
        [EnumMember(Value = "TOP_UP_COMPLETED")] TopUpCompleted,
        [EnumMember(Value = "REFUNDED")] Refunded,
        [EnumMember(Value = "REVERSED")] Reversed,
        [EnumMember(Value = "DECLINED")] Declined,
    }
}

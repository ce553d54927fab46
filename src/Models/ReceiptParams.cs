/*
 * Per-item receipt data shared by register and refund items.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Clients.Uzum.Models
{
    public class ReceiptParams
    {
        [JsonProperty("spic")] public string Spic { get; set; }
        [JsonProperty("packageCode")] public string PackageCode { get; set; }
        [JsonProperty("vatPercent")] public int VatPercent { get; set; }
        /// <summary>
        /// Fields marked to ignore nulls are left out of the JSON when unset. Spic, PackageCode and
        /// VatPercent are always written, with VatPercent as 0 if never set. The tax ids go out
        /// under the upper-case names TIN and PINFL.
        /// </summary>
        [JsonProperty("TIN", NullValueHandling = NullValueHandling.Ignore)] public string Tin { get; set; }
        [JsonProperty("PINFL", NullValueHandling = NullValueHandling.Ignore)] public string Pinfl { get; set; }
        [JsonProperty("discount", NullValueHandling = NullValueHandling.Ignore)] public int? Discount { get; set; }
        [JsonProperty("voucher", NullValueHandling = NullValueHandling.Ignore)] public int? Voucher { get; set; }
        [JsonProperty("labels", NullValueHandling = NullValueHandling.Ignore)] public List<string> Labels { get; set; }
    }
}

/*
 * Register-payment request body. The constructor fills in the fixed web-view, currency, receipt
 * and payment settings and copies the caller's order data. SuccessUrl, FailureUrl and
 * PaymentDetails are left for the caller to set on the returned object.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Clients.Uzum.Models
{
    public class RegisterBody
    {
        [JsonProperty("successUrl")] public string SuccessUrl { get; set; }
        [JsonProperty("failureUrl")] public string FailureUrl { get; set; }
        [JsonProperty("viewType")] public string ViewType { get; set; }
        [JsonProperty("clientId")] public string ClientId { get; set; }
        [JsonProperty("currency")] public int Currency { get; set; }
        [JsonProperty("paymentDetails")] public string PaymentDetails { get; set; }
        [JsonProperty("orderNumber")] public string OrderNumber { get; set; }
        [JsonProperty("sessionTimeoutSecs")] public int SessionTimeoutSecs { get; set; }
        [JsonProperty("amount")] public int Amount { get; set; }
        [JsonProperty("merchantParams")] public MerchantParams MerchantParams { get; set; }
        [JsonProperty("paymentParams")] public PaymentParams PaymentParams { get; set; }

        public RegisterBody(string clientId, string clientPhoneNumber, string orderId, string orderNumber, int orderSum, int sessionTimeoutSecs, List<RegisterItem> items)
        {
            ViewType = "WEB_VIEW";
            ClientId = clientId;
            // Fixed currency code that no constructor parameter changes.
            Currency = 860;
            OrderNumber = orderNumber;
            SessionTimeoutSecs = sessionTimeoutSecs;
            // The same sum goes to Amount and to Cart.Total, so an orderSum of 150000 makes both
            // 150000. orderId becomes CartId and orderNumber becomes OrderNumber.
            Amount = orderSum;
            // The items list reference is stored as given, not copied, so later changes to that
            // list show up in this body.
            MerchantParams = new MerchantParams
            {
                Cart = new Cart
                {
                    CartId = orderId,
                    ReceiptType = "PURCHASE",
                    Total = orderSum,
                    Items = items
                }
            };
            PaymentParams = new PaymentParams { OperationType = "PAYMENT", PayType = "ONE_STEP", PhoneNumber = clientPhoneNumber };
        }
    }
}

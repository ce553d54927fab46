/*
 * Sends register, order-status and refund calls as JSON POST requests through the inherited
 * RestClient, whose Authenticator adds the credential headers. Each method returns the
 * deserialized envelope's Data from SafeExecute. An exception is logged and turned into an
 * envelope that carries only its message. The TransactionId from RegisterPayment is the orderId
 * that the status and refund bodies send back.
 */
using Clients.General.Extensions;
using Clients.Uzum.Base;
using Clients.Uzum.Interfaces;
using Clients.Uzum.Models;
using LazyCache;
using RestSharp;
using Serilog;
using System;

namespace Clients.Uzum.Clients
{
    public class UzumPaymentClient : BaseClient, IUzumPaymentClient
    {
        /// <summary>
        /// These are relative paths, resolved against the configured Server base address.
        /// </summary>
        private const string PaymentRegisterPath = "/api/v1/payment/register";
        private const string PaymentStatusPath = "/api/v1/payment/getOrderStatus";
        private const string PaymentRefundPath = "/api/v1/acquiring/refund";
        
        public UzumPaymentClient(IUzumConfig uzumConfig, ILogger logger, IAppCache appCache = null) : base(uzumConfig, logger, appCache)
        {
        }
        
        public BaseResponse<RegisterData> RegisterPayment(RegisterBody requestBody)
        {
            try
            {
                var request = new RestRequest(PaymentRegisterPath, Method.Post).AddJsonBody(requestBody, "application/json");
                return RestClient.SafeExecute<BaseResponse<RegisterData>>(request, Logger).Data;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Не удалось создать инвойс: {ErrorMessage}", ex.Message);
                // ErrorCode stays null here, so IsSuccess is false for callers.
                return new BaseResponse<RegisterData> { Message = ex.Message };
            }
        }

        /// <summary>
        /// Queries the order status.
        /// </summary>
        public BaseResponse<StatusData> GetPaymentStatus(StatusBody requestBody)
        {
            try
            {
                var request = new RestRequest(PaymentStatusPath, Method.Post).AddJsonBody(requestBody, "application/json");
                return RestClient.SafeExecute<BaseResponse<StatusData>>(request, Logger).Data;
            }
            catch (Exception ex)
            {
                // Same fallback as RegisterPayment: the exception is logged, its message is kept,
                // and IsSuccess is false.
                Logger.Error(ex, "Не удалось создать инвойс: {ErrorMessage}", ex.Message);
                return new BaseResponse<StatusData> { Message = ex.Message };
            }
        }

        public BaseResponse<RefundData> RefundPayment(RefundBody requestBody)
        {
            try
            {
                var request = new RestRequest(PaymentRefundPath, Method.Post).AddJsonBody(requestBody, "application/json");
                    // A new GUID is made on every call, so a repeated refund carries a different
                    // operation id each time.
                    request.AddOrUpdateHeader("X-Operation-Id", Guid.NewGuid().ToString());
                    return RestClient.SafeExecute<BaseResponse<RefundData>>(request, Logger).Data;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Не удалось создать инвойс: {ErrorMessage}", ex.Message);
                return new BaseResponse<RefundData> { Message = ex.Message };
            }
        }
    }
}

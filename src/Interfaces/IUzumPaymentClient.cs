/*
 * Contract for the three blocking payment calls, each returning a BaseResponse whose IsSuccess
 * separates success from error.
 */
using Clients.Uzum.Base;
using Clients.Uzum.Models;


namespace Clients.Uzum.Interfaces
{ 
    public interface IUzumPaymentClient
    {
        BaseResponse<RegisterData> RegisterPayment(RegisterBody requestBody);
        BaseResponse<StatusData> GetPaymentStatus(StatusBody requestBody);
        BaseResponse<RefundData> RefundPayment(RefundBody requestBody);
    }
}

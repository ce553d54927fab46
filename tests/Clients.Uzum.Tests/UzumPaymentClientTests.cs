using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Clients.Uzum.Clients;
using Clients.Uzum.Enums;
using Clients.Uzum.Models;
using Serilog;
using Xunit;

namespace Clients.Uzum.Tests
{
    /// <summary>
    /// Drives the real client against the stand-in server: register, pay, status, refund.
    /// </summary>
    public class UzumPaymentClientTests : IClassFixture<StandInServer>
    {
        private readonly StandInServer _server;

        public UzumPaymentClientTests(StandInServer server)
        {
            _server = server;
        }

        /// <summary>
        /// A wrong apiKey or another server address lets a test provoke the refused and no-answer
        /// cases.
        /// </summary>
        private UzumPaymentClient Client(string apiKey = StandInServer.ApiKey, string server = null) => new UzumPaymentClient(
            new UzumConfig { Server = server ?? _server.Url, XApiKey = apiKey, XTerminalId = StandInServer.TerminalId },
            new LoggerConfiguration().CreateLogger());

        /// <summary>
        /// The two items total 300 + 200 = 500, the sum every test passes.
        /// </summary>
        private static RegisterBody Body(string orderNumber, int sum) => new RegisterBody("client-1", "998901234567", "cart-" + orderNumber, orderNumber, sum, 900,
            new List<RegisterItem>
            {
                new RegisterItem { Title = "Tea", ProductId = "p1", Quantity = 2, UnitPrice = 150, Total = 300 },
                new RegisterItem { Title = "Cup", ProductId = "p2", Quantity = 1, UnitPrice = 200, Total = 200 }
            });

        [Fact]
        public void RegisteredPaymentShowsItsAmountAndOrderNumber()
        {
            var client = Client();
            var registered = client.RegisterPayment(Body("A-1", 500));
            Assert.True(registered.IsSuccess, registered.Message);
            Assert.EndsWith("/pay/" + registered.Result.TransactionId, registered.Result.PaymentUrl);

            var status = client.GetPaymentStatus(new StatusBody { TransactionId = registered.Result.TransactionId });
            Assert.True(status.IsSuccess, status.Message);
            Assert.Equal(UzumPaymentStatus.Registered, status.Result.Status);
            Assert.Equal(500, status.Result.Amount);
            Assert.Equal("A-1", status.Result.MerchantOrderId);
        }

        [Fact]
        public async Task PaidPaymentIsRefundedInPartAndNotBeyondWhatIsLeft()
        {
            var client = Client();
            var registered = client.RegisterPayment(Body("A-2", 500)).Result;
            using (var http = new HttpClient())
                (await http.GetAsync(registered.PaymentUrl)).EnsureSuccessStatusCode();
            var byId = new StatusBody { TransactionId = registered.TransactionId };
            Assert.Equal(UzumPaymentStatus.Completed, client.GetPaymentStatus(byId).Result.Status);

            var refund = client.RefundPayment(new RefundBody { TransactionId = registered.TransactionId, Amount = 200 });
            Assert.True(refund.IsSuccess, refund.Message);
            var status = client.GetPaymentStatus(byId).Result;
            Assert.Equal(200, status.RefundedAmount);
            Assert.Contains(status.Operations, operation => operation.OperationId == refund.Result.OperationId.ToString());

            // After 200 of 500 is refunded, 300 is left, so 301 is the smallest amount the stub
            // refuses.
            var tooMuch = client.RefundPayment(new RefundBody { TransactionId = registered.TransactionId, Amount = 301 });
            Assert.False(tooMuch.IsSuccess);
            Assert.False(string.IsNullOrEmpty(tooMuch.Message));
        }

        [Fact]
        public void WrongApiKeyIsRefused()
        {
            var refused = Client("wrong-key").RegisterPayment(Body("A-3", 500));
            Assert.False(refused.IsSuccess);
            Assert.False(string.IsNullOrEmpty(refused.Message));
        }

        [Fact]
        public void CallThatThrowsIsAFailureWithTheExceptionsMessage()
        {
            // The client is expected to catch what a null body throws and return that exception's
            // message instead of throwing.
            var failed = Client().RegisterPayment(null);
            Assert.False(failed.IsSuccess);
            Assert.Contains("Value cannot be null", failed.Message);
        }

        [Fact]
        public void ServerThatDoesNotAnswerGivesNull()
        {
            // Nothing listens on a fresh FreePort port, so the call cannot connect.
            Assert.Null(Client(server: $"http://127.0.0.1:{StandInServer.FreePort()}").GetPaymentStatus(new StatusBody { TransactionId = "none" }));
        }
    }
}

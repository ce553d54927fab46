// Stand-in for the Uzum acquiring server, for local runs and tests. It is not the bank's server:
// it keeps its orders in memory and answers in the envelope that BaseResponse reads.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

var app = WebApplication.Create(args);
var apiKey = app.Configuration["ApiKey"];
var terminalId = app.Configuration["TerminalId"];
var orders = new ConcurrentDictionary<string, Order>();

IResult Refuse(int errorCode, string message) =>
    Results.Json(new { errorCode, message }, statusCode: StatusCodes.Status400BadRequest);
IResult Answer(object result) => Results.Json(new { errorCode = 0, result });
object NewOperation(string operationId, string type, string merchantOperationId) => new
{
    operationId, merchantOperationId, startAt = DateTime.UtcNow.ToString("o"),
    doneAt = DateTime.UtcNow.ToString("o"), operationType = type, state = "SUCCESS"
};

app.Use(async (context, next) =>
{
    if (context.Request.Path.StartsWithSegments("/api")
        && (context.Request.Headers["X-API-Key"] != apiKey || context.Request.Headers["X-Terminal-Id"] != terminalId))
    {
        await Refuse(401, "Wrong X-API-Key or X-Terminal-Id").ExecuteAsync(context);
        return;
    }
    await next();
});

app.MapPost("/api/v1/payment/register", (JsonObject body, HttpRequest request) =>
{
    var amount = (int?)body["amount"] ?? 0;
    if (amount <= 0) return Refuse(2, "Amount must be greater than 0");
    var order = new Order
    {
        Id = Guid.NewGuid().ToString(), Number = (string)body["orderNumber"], Amount = amount, Status = "REGISTERED"
    };
    orders[order.Id] = order;
    return Answer(new { orderId = order.Id, paymentRedirectUrl = $"{request.Scheme}://{request.Host}/pay/{order.Id}" });
});

// A GET on this link marks the order paid at once with no card entry, unlike a real acquiring
// payment page, where the buyer enters card data and the bank confirms the payment.
app.MapGet("/pay/{orderId}", (string orderId) =>
{
    if (!orders.TryGetValue(orderId, out var order)) return Refuse(3, "Order not found");
    lock (order)
    {
        if (order.Status != "REGISTERED") return Refuse(4, $"Order is {order.Status}");
        order.Status = "COMPLETED";
        order.Completed = order.Amount;
        order.Operations.Add(NewOperation(Guid.NewGuid().ToString(), "PAYMENT", order.Number));
        return Answer(new { orderId, status = order.Status });
    }
});

app.MapPost("/api/v1/payment/getOrderStatus", (JsonObject body) =>
{
    if (!orders.TryGetValue((string)body["orderId"] ?? "", out var order)) return Refuse(3, "Order not found");
    lock (order)
    {
        return Answer(new
        {
            orderId = order.Id, status = order.Status, merchantOrderId = order.Number, amount = order.Amount,
            totalAmount = order.Amount, completedAmount = order.Completed, refundedAmount = order.Refunded,
            reversedAmount = 0, operations = order.Operations.ToArray()
        });
    }
});

app.MapPost("/api/v1/acquiring/refund", (JsonObject body, HttpRequest request) =>
{
    if (!orders.TryGetValue((string)body["orderId"] ?? "", out var order)) return Refuse(3, "Order not found");
    var amount = (int?)body["amount"] ?? 0;
    lock (order)
    {
        if (order.Status != "COMPLETED") return Refuse(4, $"Order is {order.Status}, not paid");
        if (amount <= 0) return Refuse(2, "Amount must be greater than 0");
        if (amount > order.Completed - order.Refunded) return Refuse(5, $"Amount is more than the {order.Completed - order.Refunded} left to refund");
        order.Refunded += amount;
        if (order.Refunded == order.Completed) order.Status = "REFUNDED";
        var operationId = Guid.NewGuid().ToString();
        order.Operations.Add(NewOperation(operationId, "REFUND", request.Headers["X-Operation-Id"]));
        return Answer(new { operationId });
    }
});

app.Run();

/// <summary>
/// One order kept in memory, with its amounts and its operation history.
/// </summary>
class Order
{
    public string Id, Number, Status;
    public int Amount, Completed, Refunded;
    public List<object> Operations = new List<object>();
}

/*
 * Parses the arguments, loads UzumConfig from XML when the settings path ends in .xml (any case)
 * and from JSON otherwise, then makes one call through a UzumPaymentClient that logs to the
 * console. Print turns each BaseResponse into the exit code: 0 on success and 1 on a null or
 * refused answer, while bad arguments return 2 before any file is read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Clients.Uzum.Base;
using Clients.Uzum.Clients;
using Clients.Uzum.Models;
using Newtonsoft.Json;
using Serilog;

namespace UzumPayment
{
    /// <summary>
    /// Example caller: reads a settings file, then registers a payment, checks it or refunds it.
    /// </summary>
    public static class Program
    {
        private const string Usage = "usage: UzumPayment SETTINGS.json|SETTINGS.xml (register ORDER_NUMBER AMOUNT | status ORDER_ID | refund ORDER_ID AMOUNT)";

        public static int Main(string[] args)
        {
            var amount = 0;
            // With fewer than two arguments command is null and matches no branch, so args[0] and
            // args[2] are only read after the check has ensured three or four arguments.
            var command = args.Length > 1 ? args[1] : null;
            // TryParse runs only after the command and count match, because of short-circuiting;
            // amount stays 0 for status, and a non-integer such as 12.5 gives the usage text.
            if (!(command == "register" && args.Length == 4 && int.TryParse(args[3], out amount)
                  || command == "status" && args.Length == 3
                  || command == "refund" && args.Length == 4 && int.TryParse(args[3], out amount)))
            {
                Console.WriteLine(Usage);
                return 2;
            }

            UzumConfig config;
            if (args[0].EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                using (var file = File.OpenRead(args[0]))
                    config = (UzumConfig)new XmlSerializer(typeof(UzumConfig)).Deserialize(file);
            else
                config = JsonConvert.DeserializeObject<UzumConfig>(File.ReadAllText(args[0]));
            var client = new UzumPaymentClient(config, new LoggerConfiguration().WriteTo.Console().CreateLogger());

            switch (command)
            {
                case "register":
                    var item = new RegisterItem { Title = "Order " + args[2], ProductId = args[2], Quantity = 1, UnitPrice = amount, Total = amount };
                    return Print(client.RegisterPayment(new RegisterBody("example", null, args[2], args[2], amount, 900, new List<RegisterItem> { item })),
                        data => Console.WriteLine($"order id: {data.TransactionId}\npayment link: {data.PaymentUrl}"));
                case "status":
                    return Print(client.GetPaymentStatus(new StatusBody { TransactionId = args[2] }), data =>
                    {
                        Console.WriteLine($"status: {data.Status}, order number: {data.MerchantOrderId}");
                        Console.WriteLine($"amount: {data.Amount}, completed: {data.CompletedAmount}, refunded: {data.RefundedAmount}, reversed: {data.ReversedAmount}");
                        // A result without an operation list prints no operation lines instead of
                        // throwing.
                        foreach (var operation in data.Operations ?? new List<Operation>())
                            Console.WriteLine($"operation {operation.OperationId}: {operation.OperationType} {operation.State} at {operation.DoneAt}");
                    });
                // Only refund can reach here, since the check above lets no other command through.
                default:
                    return Print(client.RefundPayment(new RefundBody { TransactionId = args[2], Amount = amount }),
                        data => Console.WriteLine($"refund operation id: {data.OperationId}"));
            }
        }

        /// <summary>
        /// A null response and a refused one both return 1; only the refused one has an error code
        /// and message to show.
        /// </summary>
        private static int Print<T>(BaseResponse<T> response, Action<T> print)
        {
            if (response == null)
                Console.WriteLine("No answer could be read.");
            else if (!response.IsSuccess)
                Console.WriteLine($"Refused ({response.ErrorCode}): {response.Message}");
            else
            {
                print(response.Result);
                return 0;
            }
            return 1;
        }
    }
}

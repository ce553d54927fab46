/*
 * Runs the stub server as a child dotnet process, with fixed credentials, on a free loopback port.
 * The constructor blocks until that port accepts a connection, and Dispose kills the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Clients.Uzum.Tests
{
    /// <summary>
    /// Starts the stand-in acquiring server from stubs/UzumServer on a free loopback port.
    /// </summary>
    public class StandInServer : IDisposable
    {
        public const string ApiKey = "test-key";
        public const string TerminalId = "test-terminal";

        private readonly Process _process;

        public string Url { get; }

        public static int FreePort()
        {
            // Port 0 makes the operating system pick an unused port, and stopping the listener
            // frees it for the server to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public StandInServer()
        {
            var port = FreePort();
            Url = $"http://127.0.0.1:{port}";
            // DOTNET_HOST_PATH names the dotnet host that runs the tests when it is set; otherwise
            // dotnet is looked up on the PATH.
            var dotnet = Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet";
            var server = Path.Combine(AppContext.BaseDirectory, "UzumServer.dll");
            _process = Process.Start(new ProcessStartInfo(dotnet, $"\"{server}\" --urls {Url} --ApiKey {ApiKey} --TerminalId {TerminalId} --Logging:LogLevel:Default=Warning")
            {
                UseShellExecute = false
            });
            // Polls every 100 ms. The filter stops catching after 300 tries, about 30 seconds, or
            // once the server process has exited, and the SocketException then leaves the
            // constructor.
            for (var tries = 0; ; tries++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) return;
                }
                catch (SocketException) when (tries < 300 && !_process.HasExited)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            _process.Kill();
            _process.Dispose();
        }
    }
}

/*
 * Adds fixed language, terminal, API key and JSON content headers to each outgoing request of a
 * RestSharp client. The key and terminal id come from the injected IUzumConfig.
 */
using System;
using System.Threading.Tasks;
using Clients.Uzum.Interfaces;
using RestSharp;
using RestSharp.Authenticators;
using Serilog;

namespace Clients.Uzum.Base
{
    public class Authenticator : IAuthenticator
    {
        private readonly ILogger _logger;
        private readonly IUzumConfig _uzumConfig;

        private const string ApiKeyHeaderName = "X-API-Key";
        private const string TerminalIdHeaderName = "X-Terminal-Id";
        private const string LanguageHeaderName = "Content-Language";

        public Authenticator(IUzumConfig uzumConfig, ILogger logger)
        {
            _uzumConfig = uzumConfig;
            _logger = logger;
        }

        /// <summary>
        /// RestSharp calls this before it sends a request. A null client or request returns an
        /// already completed task and adds nothing.
        /// </summary>
        public ValueTask Authenticate(RestClient client, RestRequest request)
        {
            if (client == null) return new ValueTask();
            if (request == null) return new ValueTask();
            try
            {
                // AddOrUpdateHeader replaces an existing value, so authenticating the same request
                // twice still leaves one copy of each header.
                request.AddOrUpdateHeader(LanguageHeaderName, "uz-UZ");
                request.AddOrUpdateHeader(TerminalIdHeaderName, _uzumConfig.XTerminalId);
                request.AddOrUpdateHeader(ApiKeyHeaderName, _uzumConfig.XApiKey);
                request.AddOrUpdateHeader("Content-Type", "application/json");
                request.AddOrUpdateHeader("Accept", "application/json");
                return new ValueTask();
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the request still goes out with only
                // the headers set before the throw.
                _logger.Error(ex, ex.Message);
                return new ValueTask();
            }
        }
    }
}

/*
 * Shared base for the payment clients. It builds one RestClient per instance from the config's
 * Server address, wires in the header Authenticator and Newtonsoft serialization, and creates a
 * cache when none is passed in.
 */
using System;
using Clients.Uzum.Interfaces;
using LazyCache;
using RestSharp;
using RestSharp.Serializers.NewtonsoftJson;
using Serilog;
using System.Net;

namespace Clients.Uzum.Base
{
    public abstract class BaseClient
    {
        public IUzumConfig UzumConfig { get; }
        public RestClient RestClient { get; set; }
        public IAppCache AppCache { get; }
        public ILogger Logger { get; }

        protected BaseClient(IUzumConfig uzumConfig, ILogger logger = null, IAppCache appCache = null)
        {
            UzumConfig = uzumConfig;
            Logger = logger;
            // This is a process-wide setting, and every client constructed sets it again.
            ServicePointManager.UseNagleAlgorithm = false;
            // new Uri throws if Server is null or not an absolute address. The timeout works out
            // to 5000 ms.
            var restClientOptions = new RestClientOptions
            {
                BaseUrl = new Uri(UzumConfig.Server),
                MaxTimeout = (int)TimeSpan.FromSeconds(5).TotalMilliseconds,
                FollowRedirects = true,
                MaxRedirects = 2,
                ThrowOnDeserializationError = false,
                Expect100Continue = true
            };
            RestClient = new RestClient(restClientOptions) { Authenticator = new Authenticator(UzumConfig, Logger) }.UseNewtonsoftJson();
            AppCache = appCache ?? new CachingService();
        }
    }
}

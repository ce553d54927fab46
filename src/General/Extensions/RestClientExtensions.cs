using System;
using RestSharp;
using Serilog;

namespace Clients.General.Extensions
{
    /// <summary>
    /// Runs a request synchronously without throwing, and logs every call that did not succeed.
    /// </summary>
    public static class RestClientExtensions
    {
        public static RestResponse<T> SafeExecute<T>(this RestClient client, RestRequest request, ILogger logger)
        {
            try
            {
                // RestSharp reads the body of a non-2xx answer too; Data is null when it can't.
                var response = client.Execute<T>(request);
                if (!response.IsSuccessful)
                    logger?.Error(response.ErrorException, "Request {Resource} failed with {StatusCode}: {ErrorMessage}",
                        request.Resource, response.StatusCode, response.ErrorMessage);
                return response;
            }
            catch (Exception ex)
            {
                logger?.Error(ex, "Request {Resource} failed: {ErrorMessage}", request?.Resource, ex.Message);
                return new RestResponse<T> { Request = request, ErrorException = ex, ErrorMessage = ex.Message, ResponseStatus = ResponseStatus.Error };
            }
        }
    }
}

/*
 * Envelope for every API reply, holding an error code, a message and a typed result.
 */
using Newtonsoft.Json;

namespace Clients.Uzum.Base
{
    public class BaseResponse<T>
    {
        [JsonProperty("errorCode")] public int? ErrorCode { get; set; }
        [JsonProperty("message")] public string Message { get; set; }
        [JsonProperty("result")] public T Result { get; set; }
        /// <summary>
        /// Only an explicit code of 0 counts as success: null, as in the caught-exception
        /// fallbacks, or 5 gives false.
        /// </summary>
        [JsonIgnore] public bool IsSuccess => ErrorCode is 0;
    }
}

/*
 * Reads settings and response envelopes with no server. The JSON keys X-API-Key and X-Terminal-Id
 * and the XML elements XApiKey and XTerminalId must fill the same UzumConfig properties. Success
 * is decided by errorCode alone.
 */
using System.IO;
using System.Xml.Serialization;
using Clients.Uzum.Base;
using Clients.Uzum.Enums;
using Clients.Uzum.Models;
using Newtonsoft.Json;
using Xunit;

namespace Clients.Uzum.Tests
{
    /// <summary>
    /// Reads settings and response envelopes as the client does, with no server.
    /// </summary>
    public class ModelTests
    {
        [Fact]
        public void SettingsReadFromJsonAndXmlAgree()
        {
            var json = JsonConvert.DeserializeObject<UzumConfig>(
                "{\"server\":\"http://127.0.0.1:5080\",\"X-API-Key\":\"key\",\"X-Terminal-Id\":\"terminal\"}");
            var xml = (UzumConfig)new XmlSerializer(typeof(UzumConfig)).Deserialize(new StringReader(
                "<UzumConfig><Server>http://127.0.0.1:5080</Server><XApiKey>key</XApiKey><XTerminalId>terminal</XTerminalId></UzumConfig>"));
            Assert.Equal(("http://127.0.0.1:5080", "key", "terminal"), (json.Server, json.XApiKey, json.XTerminalId));
            Assert.Equal((json.Server, json.XApiKey, json.XTerminalId), (xml.Server, xml.XApiKey, xml.XTerminalId));
        }

        [Fact]
        public void StatusReadsItsWireValueAndOnlyErrorCodeZeroIsSuccess()
        {
            // The wire value TOP_UP_COMPLETED must read as the enum member TopUpCompleted.
            var read = JsonConvert.DeserializeObject<BaseResponse<StatusData>>("{\"errorCode\":0,\"result\":{\"status\":\"TOP_UP_COMPLETED\"}}");
            Assert.Equal(UzumPaymentStatus.TopUpCompleted, read.Result.Status);
            Assert.True(read.IsSuccess);
            // An envelope with no errorCode is not a success, so a missing code is not taken as
            // zero.
            Assert.False(JsonConvert.DeserializeObject<BaseResponse<StatusData>>("{\"message\":\"no code\"}").IsSuccess);
            Assert.False(JsonConvert.DeserializeObject<BaseResponse<StatusData>>("{\"errorCode\":5}").IsSuccess);
        }
    }
}

/*
 * Configuration record that can be read from XML or from JSON, where the key names match the
 * header names.
 */
using System.Xml.Serialization;
using Clients.Uzum.Interfaces;
using Newtonsoft.Json;

namespace Clients.Uzum.Models
{
    public class UzumConfig : IUzumConfig
    {
        [JsonProperty("server"), XmlElement] public string Server { get; set; }
        [JsonProperty("X-API-Key"), XmlElement] public string XApiKey { get; set; }
        [JsonProperty("X-Terminal-Id"), XmlElement] public string XTerminalId { get; set; }

        /// <summary>
        /// Each read builds a new instance with only Server set. The key and the terminal id stay
        /// null.
        /// </summary>
        public static UzumConfig Default => new UzumConfig
        {
            Server = "https://developer.uzumbank.uz"
        };
    }
}

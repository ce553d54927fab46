/*
 * Settings read by the Authenticator for the headers and by BaseClient for the base address.
 */
namespace Clients.Uzum.Interfaces
{
    public interface IUzumConfig
    {
        string XApiKey { get; set; }
        string XTerminalId { get; set; }
        string Server { get; set; }
    }
}

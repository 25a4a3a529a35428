/*
 * Declares read-write client settings: API host, API port, and a terminal id held as a string.
 */
namespace Shared.Client.Interfaces;

public interface IClientSettings
{
    string ApiHost { get; set; }
    int ApiPort { get; set; }
    string TerminalId { get; set; }
}

/*
 * Two event payloads each carry a Terminal, set only by the constructor, for handlers receiving
 * connection and disconnection notices.
 */
using Shared.Data.Entities;

namespace Shared.Events;

public class TerminalConnectedEvent
{
    public Terminal Terminal { get; private set; }

    public TerminalConnectedEvent(Terminal terminal)
    {
        Terminal = terminal;
    }
}

/// <summary>
/// This type is not derived from TerminalConnectedEvent, so raising it never reaches handlers
/// registered for connections.
/// </summary>
public class TerminalDisconnectedEvent
{
    public Terminal Terminal { get; private set; }

    public TerminalDisconnectedEvent(Terminal terminal)
    {
        Terminal = terminal;
    }
}

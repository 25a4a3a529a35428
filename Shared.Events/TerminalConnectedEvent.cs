using Shared.Data.Entities;

namespace Shared.Events;

public class TerminalConnectedEvent
{
    /// <summary>
    /// Terminal can be assigned only from within the class.
    /// </summary>
    private Terminal terminal;

    public Terminal Terminal { get; private set; }

    public TerminalConnectedEvent(Terminal terminal)
    {
        Terminal = terminal;
    }
}

public class TerminalDisconnectedEvent
{
    private Terminal terminal;

    public Terminal Terminal { get; private set; }

    public TerminalDisconnectedEvent(Terminal terminal)
    {
        Terminal = terminal;
    }
}

using Shared.Data.Entities;

namespace Shared.Events;

public class TerminalConnectedEvent
{
    /// <summary>
    /// Terminal can be assigned only from within the class.
    /// </summary>
    private Terminal terminal;

    public Terminal Terminal { get; private set; }
}

public class TerminalDisconnectedEvent
{
    private Terminal terminal;

    public Terminal Terminal { get; private set; }
}

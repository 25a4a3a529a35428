/*
 * Holds the current session's user id, terminal id, application mode and offline-support flag.
 * Outside code can only read them, because each property has a private setter over its backing
 * field.
 */
using Shared.Client.Enums;

namespace Shared.Client.Managers
{
    public class SessionManager
    {
        private Guid? userId;
        private Guid? terminalId;
        private ApplicationMode? applicationMode;
        private bool hasOfflineSupport;

        public Guid? UserId { get => userId; private set => userId = value; }
        public Guid? TerminalId { get => terminalId; private set => terminalId = value; }
        public ApplicationMode? ApplicationMode { get => applicationMode; private set => applicationMode = value; }
        public bool HasOfflineSupport { get => hasOfflineSupport; private set => hasOfflineSupport = value; }
    }
}

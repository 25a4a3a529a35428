/*
 * Kind of application running: web, desktop or print server.
 */
namespace Shared.Common.Enums;

public enum ApplicationType
{
    Web,
    Desktop,
    PrintServer
}

/*
 * Declares two application modes, Backoffice and Touch, numbered zero and one by default.
 */
namespace Shared.Client.Enums;

public enum ApplicationMode
{
    Backoffice,
    Touch
}

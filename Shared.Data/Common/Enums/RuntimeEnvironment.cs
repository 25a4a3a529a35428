/*
 * Whether the code runs in development or production; two values only.
 */
namespace Shared.Common.Enums;

public enum RuntimeEnvironment
{
    Development,
    Production
}

/*
 * Single member NotApplicable, which is 0 and so the default value.
 */
namespace Shared.Data.Enums;

public enum PropertyRequirement
{
    NotApplicable
}

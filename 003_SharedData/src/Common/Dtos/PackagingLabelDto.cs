namespace Shared.Common.Dtos;

/// <summary>
/// The "PackagingLabel" data source of a package label report; its fields are filled by the caller
/// for the layout.
/// </summary>
public class PackagingLabelDto
{
}

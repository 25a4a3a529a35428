using Shared.Common.Dtos.Print;

namespace Shared.Common.Dtos;

/// <summary>
/// The "PackagingLabel" data source of a package label report: a box's label shows what one product
/// row of the pallet label shows, filled by the caller.
/// </summary>
public class PackagingLabelDto : HandlingUnitProductPrintDto
{
}

/*
 * Entity holding only an optional picture as a raw byte array.
 */
namespace Shared.Data.Entities;

public class EggGraderProduct : BaseDbEntity
{
    private byte[]? _picture;

    public byte[]? Picture { get => _picture; set => SetProperty(ref _picture, value); }
}

namespace Shared.Data.Entities;

/// <summary>
/// A report layout file. Its Id is the path "typeId/name.frx" rather than a Guid, so it derives
/// from BaseEntity and not from BaseDbEntity.
/// </summary>
public class ReportFile : BaseEntity
{
    private string _id = string.Empty;
    private string _reportTypeId = string.Empty;
    private string _name = string.Empty;
    private byte[]? _content;
    private DateTime _lastModified;

    public string Id { get => _id; set => SetProperty(ref _id, value); }
    public string ReportTypeId { get => _reportTypeId; set => SetProperty(ref _reportTypeId, value); }
    public string Name { get => _name; set => SetProperty(ref _name, value); }
    /// <summary>
    /// Null unless the content was asked for when loading.
    /// </summary>
    public byte[]? Content { get => _content; set => SetProperty(ref _content, value); }
    public DateTime LastModified { get => _lastModified; set => SetProperty(ref _lastModified, value); }
}

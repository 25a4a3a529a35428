namespace Shared.Data.StaticDatas;

/// <summary>
/// Document types that screens look up by name; each member's name is the DocumentType's Name.
/// </summary>
public enum DocumentTypes
{
    ExitSimple
}

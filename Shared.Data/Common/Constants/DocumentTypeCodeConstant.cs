namespace Shared.Common.Constants;

public static class DocumentTypeCodeConstant
{
    /// <summary>
    /// Customer order (encomenda de cliente).
    /// </summary>
    public const string EC = "EC";
}

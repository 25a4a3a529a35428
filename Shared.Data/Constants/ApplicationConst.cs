namespace Shared.Constants;

public static class ApplicationConst
{
    /// <summary>
    /// Folder under the permanent directory that downloaded update packages go to.
    /// </summary>
    public const string PackagesFolderName = "Packages";
}

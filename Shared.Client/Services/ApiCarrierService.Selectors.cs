namespace Shared.Client.Services;

public partial class ApiCarrierService
{
    /// <summary>
    /// Reduces a selector written as a lambda ("c => c.Name") to its member path ("Name"); a plain
    /// property name passes through trimmed.
    /// </summary>
    private static string NormalizeLambda(string selector)
    {
        var arrow = selector.IndexOf("=>", StringComparison.Ordinal);
        if (arrow < 0)
            return selector.Trim();

        var body = selector[(arrow + 2)..].Trim();
        var dot = body.IndexOf('.');
        return dot < 0 ? body : body[(dot + 1)..];
    }
}

namespace Shared.Data.Entities;

public class Location : BaseDbEntity
{
    /// <summary>
    /// Fixed identifier for the production location, so code can refer to it without a lookup by
    /// name or code.
    /// </summary>
    public static readonly Guid ProductionId = Guid.Parse("98baa80b-f40d-41df-98cc-70d8eb47a791");

    public string Name { get; set; }
    public string? Code { get; set; }
    /// <summary>
    /// Parent and Children form a tree of locations; a null ParentId marks a location at the top of
    /// that tree.
    /// </summary>
    public Guid? ParentId { get; set; }
    public Guid? TypeId { get; set; }
    public bool Active { get; set; }
    public bool CanReceiveEggs { get; set; }
    public bool CanStoreFinishedProducts { get; set; }
    public bool CanSupplyProductionComponents { get; set; }
    /// <summary>
    /// Producer code kept on the site itself, beside the packing centre code below, so lots can
    /// take it from their location.
    /// </summary>
    public string? EggProducerCode { get; set; }   // req 37, 42
    public string? PackingCentreCode { get; set; } // req 50
    public string? Address { get; set; }
    public string? City { get; set; }
    public string? PostalCode { get; set; }
    public Guid? CountryId { get; set; }
    /// <summary>
    /// Virtual locations sit in the hierarchy alongside physical ones and use the same capability
    /// flags.
    /// </summary>
    public bool IsVirtual { get; set; }
    /// <summary>
    /// Global Location Number (GS1, EAN-13): 13 chiffres = 12 chiffres de données + 1 chiffre de clé de contrôle.
    /// Le dernier chiffre est calculé automatiquement sur les 12 premiers via l'algorithme GS1 Mod 10.
    /// La valeur stockée est le GLN complet (13 chiffres).
    /// Validation et calcul de la clé effectués dans <see cref="Shared.Utils.GlnUtils"/>.
    /// </summary>
    public string? Gln { get; set; }

    public Location? Parent { get; set; }
    public LocationType? Type { get; set; }
    public Country? Country { get; set; }
    public List<Location>? Children { get; set; }

    public List<Terminal>? Terminals { get; set; }
}

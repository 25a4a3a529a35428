namespace Shared.Data.Entities;

/// <summary>
/// Type d'emplacement physique.
/// Req 36 – Catégorie de localisation : bâtiment, site production d'oeufs, centre d'emballage, entrepôt.
/// </summary>
public class LocationType : BaseDbEntity
{
    /// <summary>
    /// These string constants are stored category codes; renaming one breaks matching against rows
    /// already saved.
    /// </summary>
    public const string Building = "building";
    public const string EggProductionSite = "egg_production_site";
    public const string PackingCentre = "packing_centre";
    public const string Warehouse = "warehouse";

    /// <summary>ID fixe pour l'entrepôt, utilisé pour créer une partition PostgreSQL LIST dédiée (table stock).</summary>
    public static readonly Guid WarehouseId = Guid.Parse("b6d78427-19ff-44ed-a783-2125ff6976e9");

    /// <summary>
    /// Display name; the Code property below is the functional key that other code matches on.
    /// </summary>
    public string Name { get; set; }
    /// <summary>Code fonctionnel, ex. "factory_warehouse" (req 37), "pic_warehouse" (req 42), "fac" (req 57). Nullable pour compatibilité.</summary>
    public string? Code { get; set; }
    /// <summary>Type système protégé : ne peut pas être supprimé.</summary>
    public bool IsSystem { get; set; }
    /// <summary>
    /// Type racine : les locations de ce type peuvent avoir un parent obligatoire.
    /// Le parent choisi doit appartenir à un type dont IsRoot = false (branches / feuilles).
    /// </summary>
    public bool IsRoot { get; set; }
    /// <summary>
    /// Indique que les locations de ce type sont des sites de production d'oeufs.
    /// Req 42 – L'EPS est obligatoire pour les matières premières produites dans un EPS
    ///           ou dont le transport part d'un EPS.
    /// </summary>
    public bool ProducesEggs { get; set; }
    /// <summary>Indique que ce type de location peut détenir du stock (req ventes).</summary>
    public bool HasStock { get; set; }

    /// <summary>
    /// Inverse navigation of Location.Type; only filled when loaded through an Include().
    /// </summary>
    public List<Location>? Locations { get; set; }
}

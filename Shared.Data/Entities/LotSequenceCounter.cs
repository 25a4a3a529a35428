using Data.Entities.Interfaces;

namespace Shared.Data.Entities;

/// <summary>
/// Compteur concurrentiel-safe des numéros de lots par contexte (répertoire, série, date de production, localisation).
/// Minimise le verrouillage: verrouillage par compteur spécifique plutôt qu'une table complète.
/// </summary>
public class LotSequenceCounter : BaseDbEntity, IHasConcurrencyVersion
{
    /// <summary>
    /// One counter row exists per combination of series, packing centre and production date; a null
    /// series or location is a context of its own.
    /// </summary>
    public Guid? SeriesId { get; set; }
    public Guid? PackingCenterLocationId { get; set; }
    /// <summary>
    /// Numbering restarts for each production date, because a new date gets a new counter row.
    /// </summary>
    public DateTime ProductionDate { get; set; }
    /// <summary>
    /// Read and incremented under the concurrency version, so two writers cannot hand out the same
    /// number.
    /// </summary>
    public int NextNumber { get; set; }
    
    /// <summary>Version de concurrence optimiste - utilisée pour détecter les conflits pendant la mise à jour concurrente</summary>
    public int ConcurrencyVersion { get; set; }
    
    // Navigation - optionnel, juste pour les requêtes Include()
    public Series? Series { get; set; }
    /// <summary>
    /// Navigation used only for Include() queries; the foreign key above is enough for counting.
    /// </summary>
    public Location? PackingCenterLocation { get; set; }
}

/*
 * Entities implementing this expose a read-write integer ConcurrencyVersion property.
 */
namespace Data.Entities.Interfaces;

public interface IHasConcurrencyVersion
{
    int ConcurrencyVersion { get; set; }
}

/*
 * Compares database entities by Id alone, so two instances with the same Id are equal and hash
 * alike, while a null entity or Id hashes to zero.
 */
using System.Collections.Generic;

using Shared.Data.Entities;

namespace Shared.Client.EqualityComparers
{
    public class EntityIdEqualityComparer<T> : IEqualityComparer<T>
        where T : BaseDbEntity
    {
        public bool Equals(T x, T y) => x?.Id == y?.Id;

        public int GetHashCode(T entity)
        {
            return entity?.Id?.GetHashCode() ?? 0;
        }
    }
}

/*
 * Domain events describing entity changes: a base event carries created, updated and deleted
 * counts for a batch, and a single-entity event derives those counts from its change type. Three
 * thin subclasses fix that type, and each event stamps OccurredOn with the UTC time of
 * construction.
 */
using Shared.Data.Entities;
using Shared.Events.Models;

namespace Shared.Events
{
    /// <summary>
    /// Counts are stored as given with no range check, and subclasses can overwrite them through
    /// the protected setters.
    /// </summary>
    public class EntitiesChangedEvent<TEntity> : DomainEvent where TEntity : BaseEntity
    {
        public int CreatedCount { get; protected set; }
        public int UpdatedCount { get; protected set; }
        public int DeletedCount { get; protected set; }
        public DateTime OccurredOn { get; protected set; }

        public EntitiesChangedEvent(int createdCount, int updatedCount, int deletedCount)
        {
            CreatedCount = createdCount;
            UpdatedCount = updatedCount;
            DeletedCount = deletedCount;
            OccurredOn = DateTime.UtcNow;
        }
    }

    public class EntityChangedEvent<TEntity> : EntitiesChangedEvent<TEntity> where TEntity : BaseEntity
    {
        public TEntity Entity { get; private set; }
        public EntityEventType EntityEventType { get; private set; }
        
        /// <summary>
        /// Maps the single change type to counts with exactly one of them set to 1, so Updated
        /// gives (0, 1, 0); handlers of the base event can then read it as a batch of one.
        /// </summary>
        public EntityChangedEvent(TEntity entity, EntityEventType type) : 
            base(type == EntityEventType.Created ? 1 : 0, 
                    type == EntityEventType.Updated ? 1 : 0, 
                    type == EntityEventType.Deleted ? 1 : 0)
        {
            Entity = entity;
            EntityEventType = type;
            OccurredOn = DateTime.UtcNow;
        }
    }

    public class EntityCreatedEvent<TEntity> : EntityChangedEvent<TEntity> where TEntity : BaseEntity
    {
        public EntityCreatedEvent(TEntity entity) : base(entity, EntityEventType.Created)
        {
        }
    }

    public class EntityUpdatedEvent<TEntity> : EntityChangedEvent<TEntity> where TEntity : BaseEntity
    {
        public EntityUpdatedEvent(TEntity entity) : base(entity, EntityEventType.Updated)
        {
        }
    }

    public class EntityDeletedEvent<TEntity> : EntityChangedEvent<TEntity> where TEntity : BaseEntity
    {
        public EntityDeletedEvent(TEntity entity) : base(entity, EntityEventType.Deleted)
        {
        }
    }
}

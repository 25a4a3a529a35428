using System;

namespace Shared.Data.Entities
{
    /// <summary>
    /// Clase base para todas las entidades del sistema que contiene campos comunes
    /// como identificador, campos de auditoria y soft delete
    /// </summary>
    public abstract class BaseDbEntity : BaseEntity
    {
        /// <summary>
        /// Identificador único de la entidad
        /// </summary>
        public Guid? Id { get; set; }
        
        /// <summary>
        /// ID del usuario que creó el registro
        /// </summary>
        public Guid? CreatedByUserId { get; set; }
        
        /// <summary>
        /// ID del usuario que actualizó el registro
        /// </summary>
        public Guid? UpdatedByUserId { get; set; }
        
        /// <summary>
        /// Fecha y hora de creación del registro
        /// </summary>
        public DateTime CreatedAt { get; set; }
        
        /// <summary>
        /// Fecha y hora de última actualización del registro
        /// </summary>
        public DateTime UpdatedAt { get; set; }
        
        /// <summary>
        /// Indicador de borrado lógico (true = registro eliminado)
        /// </summary>
        public bool IsDeleted { get; set; }
    }
}

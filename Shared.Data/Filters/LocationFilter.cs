using System;
using System.Collections.Generic;

namespace Shared.Data.Filters
{
    /// <summary>
    /// Filtro avanzado para consultas de localizaciones
    /// Optimizado para búsqueda de ubicaciones disponibles
    /// </summary>
    public class LocationFilter
    {
        /// <summary>
        /// IDs específicos de localizaciones a buscar (opcional)
        /// </summary>
        public List<Guid> Ids { get; set; }
        
        /// <summary>
        /// ID de la localización padre (opcional)
        /// Útil para obtener hijos de una ubicación específica
        /// </summary>
        public Guid? ParentId { get; set; }
        
        /// <summary>
        /// ID del tipo de localización (opcional)
        /// </summary>
        public Guid? TypeId { get; set; }
        
        /// <summary>
        /// Si true, muestra solo locaciones que producen huevos
        /// </summary>
        public bool? ProducesEggs { get; set; }
        
        /// <summary>
        /// Si true, muestra solo locaciones que tienen stock
        /// </summary>
        public bool? HasStock { get; set; }
        
        /// <summary>
        /// Si true, muestra solo locaciones que puede recibir huevos
        /// </summary>
        public bool? CanReceiveEggs { get; set; }
        
        /// <summary>
        /// Si true, muestra solo locaciones que puede almacenar productos terminados
        /// </summary>
        public bool? CanStoreFinishedProducts { get; set; }

        /// <summary>
        /// Si true, muestra solo locaciones que pueden suministrar componentes de producción
        /// </summary>
        public bool? CanSupplyProductionComponents { get; set; }

        /// <summary>
        /// Si true, muestra solo ubicaciones raíz
        /// Si false, muestra solo ubicaciones con padre
        /// Si null, no filtra por ubicación raíz
        /// </summary>
        public bool? IsRoot { get; set; }
        
        /// <summary>
        /// Si true, muestra solo ubicaciones activas
        /// </summary>
        public bool? Active { get; set; }
        
        /// <summary>
        /// Si true, muestra solo ubicaciones virtuales
        /// </summary>
        public bool? IsVirtual { get; set; }
        
        /// <summary>
        /// Lista de IDs a excluir de los resultados
        /// </summary>
        public List<Guid> ExcludedIds { get; set; }
    }
}

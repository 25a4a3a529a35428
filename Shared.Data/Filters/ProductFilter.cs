using System;
using System.Collections.Generic;

namespace Shared.Data.Filters
{
    /// <summary>
    /// Filtro avanzado para consultas de productos
    /// </summary>
    public class ProductFilter : BaseEntityFilter
    {        /// <summary>
        /// IDs específicos de productos a buscar (opcional)
        /// </summary>
        public List<Guid> Ids { get; set; }
        
        /// <summary>
        /// ID del estado de actividad (opcional)
        /// </summary>
        public Guid? ActivityStatusId { get; set; }
        
        /// <summary>
        /// ID de categoría (opcional)
        /// </summary>
        public Guid? CategoryId { get; set; }
        
        /// <summary>
        /// ID de grado de huevo (opcional)
        /// </summary>
        public Guid? EggGradeId { get; set; }
        
        /// <summary>
        /// ID de sistema de producción de huevo (opcional)
        /// </summary>
        public Guid? EggProductionSystemId { get; set; }
        
        /// <summary>
        /// Lista de IDs de tipos de productos (opcional)
        /// </summary>
        public List<Guid> ProductTypeIds { get; set; }
        
        /// <summary>
        /// ID de unidad de medida (opcional)
        /// </summary>
        public Guid? UOMId { get; set; }
        
        /// <summary>
        /// Si es true, muestra solo productos que tienen BOM
        /// </summary>
        public bool? HasBOM { get; set; }
        
        /// <summary>
        /// Si es true, muestra solo productos que tienen presentaciones
        /// </summary>
        public bool? HasProductPackaging { get; set; }
        
        /// <summary>
        /// Si es true, muestra solo productos que tienen GTIN
        /// </summary>
        public bool? HasGtin { get; set; }
        
        /// <summary>
        /// Si es true, muestra solo productos que tienen stock
        /// </summary>
        public bool? HasStock { get; set; }
        
        /// <summary>
        /// Lista de IDs a excluir de los resultados
        /// </summary>
        public List<Guid> ExcludedIds { get; set; }
    }
}

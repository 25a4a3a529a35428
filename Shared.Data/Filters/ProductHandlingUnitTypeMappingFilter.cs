using System;

namespace Shared.Data.Filters
{
    /// <summary>
    /// Filtro para consultas de relaciones entre productos y tipos de unidades de manejo
    /// </summary>
    public class ProductHandlingUnitTypeMappingFilter : BaseEntityFilter
    {        /// <summary>
        /// ID del producto
        /// </summary>
        public Guid? ProductId { get; set; }
        
        /// <summary>
        /// ID del tipo de unidad de manejo
        /// </summary>
        public Guid? HandlingUnitTypeId { get; set; }
        
        /// <summary>
        /// ID de la unidad de medida
        /// </summary>
        public Guid? UOMId { get; set; }
    }
}

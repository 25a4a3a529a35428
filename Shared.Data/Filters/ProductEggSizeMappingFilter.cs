using System;

namespace Shared.Data.Filters
{
    /// <summary>
    /// Filtro para consultas de relaciones entre productos y tamaños de huevo
    /// </summary>
    public class ProductEggSizeMappingFilter : BaseEntityFilter
    {        /// <summary>
        /// ID del producto
        /// </summary>
        public Guid? ProductId { get; set; }
        
        /// <summary>
        /// ID de tamaño de huevo
        /// </summary>
        public Guid? EggSizeId { get; set; }
    }
}

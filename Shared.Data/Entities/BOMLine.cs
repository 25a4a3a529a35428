using System;

namespace Shared.Data.Entities
{
    /// <summary>
    /// Representa un componente o ingrediente dentro de una receta para la producción de huevos
    /// </summary>
    public class BOMLine : BaseDbEntity
    {        /// <summary>
        /// ID de la receta a la que pertenece este componente
        /// </summary>
        public Guid? BOMId { get; set; }
        
        /// <summary>
        /// Número correlativo que indica el orden del componente en la receta
        /// </summary>
        public int LineNumber { get; set; }
        
        /// <summary>
        /// ID del producto que es este componente
        /// </summary>
        public Guid? ProductId { get; set; }
        
        /// <summary>
        /// Cantidad del componente necesaria para generar la cantidad base de la receta
        /// </summary>
        public decimal ProductQuantity { get; set; }
        
        /// <summary>
        /// ID de la unidad de medida que se utiliza para la cantidad de este componente
        /// </summary>
        public Guid? UOMId { get; set; }
        
        /// <summary>
        /// Producto asociado a este componente
        /// </summary>
        public Product Product { get; set; }
        
        /// <summary>
        /// Unidad de medida asociada a la cantidad de este componente
        /// </summary>
        public UOM UOM { get; set; }
    }
}

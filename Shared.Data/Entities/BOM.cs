using System;
using System.Collections.Generic;

namespace Shared.Data.Entities
{    /// <summary>
    /// Representa una Lista de Materiales (Bill of Materials - BOM) para la producción de huevos
    /// </summary>
    public class BOM : BaseDbEntity
    {        /// <summary>
        /// Nombre o identificador descriptivo de la receta
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// Cantidad base de producto que produce esta receta
        /// </summary>
        public int BaseQuantity { get; set; }
        
        /// <summary>
        /// Cantidad de huevos frescos asociada a la receta
        /// </summary>
        public int FreshEggQuantity { get; set; }
        
        /// <summary>
        /// ID del estado de actividad (FK)
        /// </summary>
        public Guid? ActivityStatusId { get; set; }
        
        /// <summary>
        /// ID del producto para el cual se crea esta Lista de Materiales
        /// </summary>
        public Guid ProductId { get; set; }
        
        /// <summary>
        /// Estado de actividad de la Lista de Materiales
        /// </summary>
        public ActivityStatus ActivityStatus { get; set; }
        
        /// <summary>
        /// Lista de líneas de componentes (ingredientes) de la receta
        /// </summary>
        public List<BOMLine> Lines { get; set; }
    }
}

using System;
using System.Collections.Generic;

namespace Shared.Data.Filters
{
    /// <summary>
    /// Filtro avanzado para consultas de proveedores
    /// </summary>
    public class SupplierFilter : BaseEntityFilter
    {        /// <summary>
        /// Filtrar por estado activo/inactivo
        /// </summary>
        public bool? Active { get; set; }
        
        /// <summary>
        /// Filtrar por proveedores que suministran huevos
        /// </summary>
        public bool? SuppliesEggs { get; set; }
        
        /// <summary>
        /// Filtrar por proveedores que proveen ciertos productos
        /// </summary>
        public List<Guid> ProductTypeIds { get; set; }
        
        /// <summary>
        /// Filtrar por proveedores que tienen galpones
        /// </summary>
        public bool? HasLayingHouses { get; set; }
    }
}

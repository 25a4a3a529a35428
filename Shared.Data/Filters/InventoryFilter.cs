using System;
using System.Collections.Generic;

namespace Shared.Data.Filters
{
    /// <summary>
    /// Filtro optimizado para consultas de inventario diario que solo extrae movimientos de entrada
    /// </summary>
    public class InventoryFilter
    {
        /// <summary>
        /// Fecha de inicio para filtrar documentos (obligatorio)
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Fecha de fin para filtrar documentos (obligatorio)
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// ID del documento a consultar (opcional)
        /// </summary>
        public Guid? DocumentId { get; set; }

        /// <summary>
        /// ID del producto a consultar (opcional)
        /// </summary>
        public Guid? ProductId { get; set; }

        /// <summary>
        /// ID del building a consultar (opcional)
        /// </summary>
        public Guid? BuildingId { get; set; }

        /// <summary>
        /// ID de la ubicación a consultar (opcional)
        /// </summary>
        public Guid? LocationId { get; set; }

        /// <summary>
        /// ID de la unidad de manejo a consultar (opcional)
        /// </summary>
        public Guid? HandlingUnitId { get; set; }

        /// <summary>
        /// Código del lote a consultar (opcional)
        /// </summary>
        public string LotCode { get; set; }

        /// <summary>
        /// Lista de IDs de ubicaciones a excluir (opcional)
        /// </summary>
        public List<Guid> ExcludedLocationIds { get; set; }

        /// <summary>
        /// Código de la granja productora a consultar (opcional)
        /// </summary>
        public string EggProducerCode { get; set; }
        
        /// <summary>
        /// Lista de IDs a excluir de los resultados
        /// </summary>
        public List<Guid> ExcludedIds { get; set; }

        /// <summary>
        /// Lista de IDs de tipos de productos
        /// </summary>
        public List<Guid> ProductTypeIds { get; set; }
        
        /// <summary>
        /// Indica si incluir ubicaciones virtuales
        /// </summary>
        public bool IncludeVirtual { get; set; }

        /// <summary>
        /// Fecha mínima de puesta (LayingDate mínimo para filtrar por antigüedad de lote)
        /// </summary>
        public DateTime? MinLayingDate { get; set; }
    }
}

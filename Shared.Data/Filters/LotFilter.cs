using System;

namespace Shared.Data.Filters
{
    /// <summary>
    /// Filtro avanzado para consultas de lotes
    /// Optimizado para búsqueda de lotes con distintos atributos
    /// </summary>
    public class LotFilter
    {        /// <summary>
        /// ID del tipo de lote (opcional)
        /// </summary>
        public Guid? LotTypeId { get; set; }
        
        /// <summary>
        /// ID del producto (opcional)
        /// </summary>
        public Guid? ProductId { get; set; }
        
        /// <summary>
        /// ID de la serie del lote (opcional)
        /// </summary>
        public Guid? SeriesId { get; set; }
        
        /// <summary>
        /// ID de la ubicación del centro de empaque (opcional)
        /// </summary>
        public Guid? PackingCenterLocationId { get; set; }
        
        /// <summary>
        /// Fecha de producción/puesta del lote (opcional)
        /// </summary>
        public DateTime? ProductionDate { get; set; }
        
        /// <summary>
        /// Código de la granja productora (opcional)
        /// </summary>
        public string EggProducerCode { get; set; }
        
        /// <summary>
        /// Código completo del lote a buscar con coincidencia exacta (opcional)
        /// </summary>
        public string Code { get; set; }
        
        /// <summary>
        /// Código completo del lote a buscar con coincidencia LIKE (opcional)
        /// </summary>
        public string CodeSearch { get; set; }
        
        /// <summary>
        /// Número de secuencia del lote (opcional)
        /// </summary>
        public int? SequenceNumber { get; set; }
        
        /// <summary>
        /// ID del lote comercial (opcional)
        /// </summary>
        public Guid? TradeLotId { get; set; }
        
        /// <summary>
        /// Código del lote comercial con coincidencia exacta (opcional)
        /// </summary>
        public string TradeLotCode { get; set; }
        
        /// <summary>
        /// Código del lote comercial con coincidencia LIKE (opcional)
        /// </summary>
        public string TradeLotCodeSearch { get; set; }
    }
}

using System;
using System.Collections.Generic;

namespace Shared.Data.Filters
{
    /// <summary>
    /// Filtro avanzado para consultas de documentos/movimientos
    /// </summary>
    public class DocumentFilter
    {
        /// <summary>
        /// Filtro por IDs específicos de documentos
        /// </summary>
        public List<Guid> Ids { get; set; }
        
        /// <summary>
        /// Filtro por tipo de documento
        /// </summary>
        public Guid? DocumentTypeId { get; set; }
        
        /// <summary>
        /// Filtro por estado de documento
        /// </summary>
        public List<Guid> DocumentStatusIds { get; set; }
        
        /// <summary>
        /// Filtro por serie de documento
        /// </summary>
        public Guid? SeriesId { get; set; }
        
        /// <summary>
        /// Filtro por ubicación de origen
        /// </summary>
        public Guid? OriginLocationId { get; set; }
        
        /// <summary>
        /// Filtro por ubicación de destino
        /// </summary>
        public Guid? DestinationLocationId { get; set; }
        
        /// <summary>
        /// Filtro por proveedor
        /// </summary>
        public Guid? SupplierId { get; set; }
        
        /// <summary>
        /// Filtro por cliente
        /// </summary>
        public Guid? CustomerId { get; set; }
        
        /// <summary>
        /// Filtro por fecha del documento
        /// </summary>
        public DateTime? Date { get; set; }
        
        /// <summary>
        /// Filtro por fecha máxima
        /// </summary>
        public DateTime? MaxDate { get; set; }
        
        /// <summary>
        /// Filtro por fecha mínima de entrega prometida
        /// </summary>
        public DateTime? MinPromisedDeliveryDate { get; set; }
        
        /// <summary>
        /// Filtro por IDs de documentos origen
        /// </summary>
        public List<Guid> OriginDocumentIds { get; set; }
    }
}

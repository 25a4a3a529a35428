using System;

namespace Shared.Data.Entities
{
    /// <summary>
    /// Representa una dirección física valida en cualquier parte del mundo
    /// </summary>
    public class Address : BaseDbEntity
    {
        /// <summary>
        /// Nombre de la calle o avenida
        /// </summary>
        public string Street { get; set; }
        
        /// <summary>
        /// Segundo nivel de dirección (apartamento, suite, etc.)
        /// </summary>
        public string Street2 { get; set; }
        
        /// <summary>
        /// Ciudad
        /// </summary>
        public string City { get; set; }
        
        /// <summary>
        /// Código postal
        /// </summary>
        public string PostalCode { get; set; }
        
        /// <summary>
        /// ID del país asociado
        /// </summary>
        public Guid? CountryId { get; set; }
        
        /// <summary>
        /// Entidad de país asociada
        /// </summary>
        public Country Country { get; set; }
    }
}

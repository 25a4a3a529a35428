using System;

namespace Shared.Data.Entities
{
    /// <summary>
    /// Representa los estados de actividad en el sistema (Activo/Inactivo)
    /// </summary>
    public class ActivityStatus : BaseDbEntity
    {
        /// <summary>
        /// Códigos e identificadores predefinidos de los estados de actividad
        /// </summary>
        public static string ActiveCode = "ACT";
        /// <summary>
        /// These are public static fields, not constants or readonly, so any code can reassign them
        /// at runtime and change what every caller compares against.
        /// </summary>
        public static string InactiveCode = "INAC";
        /// <summary>
        /// Fixed Guids, so seed data and lookups match them across databases.
        /// </summary>
        public static Guid ActiveId = new Guid("22222222-2222-2222-2221-111111111111");
        public static Guid InactiveId = new Guid("22222222-2222-2222-2221-111111111112");

        /// <summary>
        /// Código que identifica el estado de actividad
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Descripción del estado de actividad
        /// </summary>
        public string Description { get; set; }
    }
}

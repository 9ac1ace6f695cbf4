using System;

namespace PGNucleo.Clases.Areas.PGConfigInforme
{
    /// <summary>
    /// The value of a date-range field: from and to, either of which may be missing.
    /// </summary>
    public class PGRangoFecha
    {
        /// <summary>First date of the range; null for no lower bound.</summary>
        public DateTime? Desde { get; set; }

        /// <summary>Last date of the range; null for no upper bound.</summary>
        public DateTime? Hasta { get; set; }
    }
}

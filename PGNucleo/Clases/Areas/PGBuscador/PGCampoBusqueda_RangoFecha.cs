using PGNucleo.Clases.Areas.PGConfigInforme;
using PGNucleo.Properties;
using System;
using System.Collections.Generic;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    /// <summary>
    /// A date-range search field; its value is a PGRangoFecha.
    /// </summary>
    public class PGCampoBusqueda_RangoFecha : PGCampoBusqueda
    {
        /// <summary>Custom date format of the editor (DateTimePicker.CustomFormat).</summary>
        public string Formato { get; set; }

        public PGCampoBusqueda_RangoFecha(string campo, string titulo, string textoAyuda, string formato)
            : base(campo, titulo, textoAyuda)
        {
            Formato = formato;
        }

        public override Type TipoValor
        {
            get { return typeof(PGRangoFecha); }
        }

        public override IEnumerable<TipoOperadorCampoBusqueda> OperadoresPermitidos
        {
            get { return new[] { TipoOperadorCampoBusqueda.CondicionAutomatica }; }
        }

        /// <summary>The automatic condition of a date range is the range itself.</summary>
        public override string NombreCondicionAutomatico
        {
            get { return Resources.PGCampoBusqueda_Rango; }
        }
    }
}

using PGNucleo.Clases.Areas.PGConfigInforme;
using System;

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
    }
}

using System;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    /// <summary>
    /// A date search field.
    /// </summary>
    public class PGCampoBusqueda_Fecha : PGCampoBusqueda
    {
        /// <summary>Custom date format of the editor (DateTimePicker.CustomFormat).</summary>
        public string Formato { get; set; }

        public PGCampoBusqueda_Fecha(string campo, string titulo, string textoAyuda, string formato)
            : base(campo, titulo, textoAyuda)
        {
            Formato = formato;
        }

        public override Type TipoValor
        {
            get { return typeof(DateTime); }
        }
    }
}

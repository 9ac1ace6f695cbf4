/*
 * Text search field: its values are strings, and it accepts Contiene as well as Igual, where the
 * base class offers only Igual.
 */
using System;
using System.Collections.Generic;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    /// <summary>
    /// A text search field.
    /// </summary>
    public class PGCampoBusqueda_Cadena : PGCampoBusqueda
    {
        public PGCampoBusqueda_Cadena(string campo, string titulo, string textoAyuda)
            : base(campo, titulo, textoAyuda)
        {
        }

        public override Type TipoValor
        {
            get { return typeof(string); }
        }

        public override IEnumerable<TipoOperadorCampoBusqueda> OperadoresPermitidos
        {
            // Listed in display order, so Contiene comes before Igual.
            get { return new[] { TipoOperadorCampoBusqueda.Contiene, TipoOperadorCampoBusqueda.Igual }; }
        }
    }
}

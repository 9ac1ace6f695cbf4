/*
 * Yes/no search field whose value is a bool; it keeps the base operator list, so Igual is its only
 * operator.
 */
using System;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    /// <summary>
    /// A yes/no search field.
    /// </summary>
    public class PGCampoBusqueda_SiNo : PGCampoBusqueda
    {
        public PGCampoBusqueda_SiNo(string campo, string titulo, string textoAyuda)
            : base(campo, titulo, textoAyuda)
        {
        }

        public override Type TipoValor
        {
            get { return typeof(bool); }
        }
    }
}

using System;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    /// <summary>
    /// A number search field: whole or decimal, with or without sign.
    /// </summary>
    public class PGCampoBusqueda_Numero : PGCampoBusqueda
    {
        /// <summary>Kinds of number.</summary>
        public enum TipoNumero { NumeroEnteroPositivo, NumeroEnteroConSigno, NumeroConSignoConDecimal }

        /// <summary>Kind of number the field takes.</summary>
        public TipoNumero Tipo { get; set; }

        public PGCampoBusqueda_Numero(string campo, string titulo, string textoAyuda, TipoNumero tipo)
            : base(campo, titulo, textoAyuda)
        {
            Tipo = tipo;
        }

        /// <summary>decimal for decimal numbers, otherwise int.</summary>
        public override Type TipoValor
        {
            get { return Tipo == TipoNumero.NumeroConSignoConDecimal ? typeof(decimal) : typeof(int); }
        }
    }
}

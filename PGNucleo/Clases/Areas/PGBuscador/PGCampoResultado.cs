namespace PGNucleo.Clases.Areas.PGBuscador
{
    /// <summary>
    /// A result column of a search.
    /// </summary>
    public class PGCampoResultado
    {
        #region MIEMBROS

        /// <summary>Column name in the query.</summary>
        public string Campo { get; set; }

        /// <summary>Heading shown for the column.</summary>
        public string Titulo { get; set; }

        /// <summary>True when the column is shown.</summary>
        public bool Mostrar { get; set; }

        /// <summary>True for a column the user added.</summary>
        public bool Personalizado { get; set; }

        #endregion

        public PGCampoResultado(string campo, string titulo, bool mostrar = true)
        {
            Campo = campo;
            Titulo = titulo;
            Mostrar = mostrar;
        }
    }
}

namespace PGNucleo.Clases.Areas.PGConfigInforme
{
    /// <summary>
    /// A result column of a report.
    /// </summary>
    public class PGCampoResultadoInforme
    {
        #region MIEMBROS

        /// <summary>Column name of the view's result field.</summary>
        public string Campo { get; set; }

        /// <summary>True when the column is shown.</summary>
        public bool Mostrar { get; set; }

        /// <summary>True when the column is withheld from the report.</summary>
        public bool Restringido { get; set; }

        /// <summary>Position of the column in the report.</summary>
        public int Posicion { get; set; }

        /// <summary>Width of the column; 0 for the default.</summary>
        public int Longitud { get; set; }

        /// <summary>True for a column the user added.</summary>
        public bool Personalizado { get; set; }

        #endregion
    }
}

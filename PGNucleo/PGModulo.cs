using PGNucleo.Clases.Areas.PGBuscador;
using System.Collections.Generic;
using System.Drawing;

namespace PGNucleo
{
    /// <summary>
    /// A module of the program and the report views it offers.
    /// </summary>
    public class PGModulo
    {
        #region MIEMBROS

        /// <summary>ID of the module (PGT_Modulo.ID).</summary>
        public int ID { get; set; }

        /// <summary>Display name of the module.</summary>
        public string Nombre { get; set; }

        /// <summary>Icon of the module.</summary>
        public Image Imagen { get; set; }

        /// <summary>The report views of the module.</summary>
        public List<PGVistaInforme> VistasInforme { get; set; } = new List<PGVistaInforme>();

        #endregion
    }

    /// <summary>
    /// A report view: a PGT_Vista row and the search setup reports built on it start from.
    /// </summary>
    public class PGVistaInforme
    {
        #region MIEMBROS

        /// <summary>ID of the view (PGT_Vista.ID).</summary>
        public int ID { get; set; }

        /// <summary>Search setup of the view: its search fields and result columns.</summary>
        public PGConfigBuscador ConfigBuscador { get; set; }

        #endregion
    }
}

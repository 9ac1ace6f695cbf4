using ComponentFactory.Krypton.Toolkit;

namespace PGNucleo
{
    /// <summary>
    /// One page of a PGVentana: its title in the navigator, the description shown above it and
    /// the panel that holds its controls.
    /// </summary>
    public class PGCategoriaVentana
    {
        #region PROPIEDADES

        /// <summary>Title listed in the window's navigator.</summary>
        public string Titulo { get; set; }

        /// <summary>Text shown above the page.</summary>
        public string Descripcion { get; set; }

        /// <summary>When true the description is prefixed by the title.</summary>
        public bool IncluirTituloEnDescripcion { get; set; }

        /// <summary>Zero-based number of the window's PanelCategoria that Panel is.</summary>
        public int NumPanel { get; set; }

        /// <summary>The panel that holds the page's controls.</summary>
        public KryptonPanel Panel { get; set; }

        /// <summary>Kept for the designer; the page's controls stay editable.</summary>
        public bool SoloLectura { get; set; }

        #endregion
    }
}

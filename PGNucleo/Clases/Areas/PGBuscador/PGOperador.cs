using static PGNucleo.Clases.Areas.PGBuscador.PGCampoBusqueda;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    /// <summary>
    /// A search operator with its display name.
    /// </summary>
    public class PGOperador
    {
        /// <summary>The operator.</summary>
        public TipoOperadorCampoBusqueda Tipo { get; }

        /// <summary>Display name (Spanish).</summary>
        public string Nombre { get; }

        /// <summary>True when the operator takes a value typed by the user.</summary>
        public bool AdmiteValor { get; }

        public PGOperador(TipoOperadorCampoBusqueda tipo, string nombre, bool admiteValor)
        {
            Tipo = tipo;
            Nombre = nombre;
            AdmiteValor = admiteValor;
        }
    }
}

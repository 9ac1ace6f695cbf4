using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace PGNucleo
{
    /// <summary>
    /// The tooltip of a PGVentana: each control gets a title (first line) and a text.
    /// </summary>
    public class PGToolTipVentana : ToolTip
    {
        #region MIEMBROS

        private readonly Dictionary<Control, string> _Titulos = new Dictionary<Control, string>();
        private readonly Dictionary<Control, string> _Textos = new Dictionary<Control, string>();

        #endregion

        #region CONSTRUCTORES

        public PGToolTipVentana(IContainer contenedor) : base(contenedor)
        {
        }

        #endregion

        #region MÉTODOS PÚBLICOS

        /// <summary>Sets the first line of the control's tooltip.</summary>
        public void SetTitulo(Control control, string titulo)
        {
            _Titulos[control] = titulo;
            Actualizar(control);
        }

        /// <summary>Sets the text below the title in the control's tooltip.</summary>
        public void SetTexto(Control control, string texto)
        {
            _Textos[control] = texto;
            Actualizar(control);
        }

        #endregion

        #region MÉTODOS PRIVADOS

        private void Actualizar(Control control)
        {
            _Titulos.TryGetValue(control, out string titulo);
            _Textos.TryGetValue(control, out string texto);
            SetToolTip(control, string.Join(Environment.NewLine,
                new[] { titulo, texto }.Where(x => !string.IsNullOrEmpty(x))));
        }

        #endregion
    }
}

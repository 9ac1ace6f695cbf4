using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PGNucleo
{
    /// <summary>
    /// Shows one labelled editor per entry of <see cref="Configuracion"/>, stacked vertically, and
    /// moves the values between the editors and the bound object's properties.
    /// </summary>
    public partial class GestorClase : UserControl, ISupportInitialize
    {
        #region MIEMBROS

        private readonly TListaConfiguracion _Configuracion = new TListaConfiguracion();
        private readonly Container _Componentes = new Container();
        private readonly ToolTip _Ayuda;
        private readonly ErrorProvider _ErrorProvider;
        private bool _Construido;

        /// <summary>Room kept at the right of the editors for the error icon.</summary>
        private const int AnchoIconoError = 20;

        #endregion

        #region CONSTRUCTORES

        /// <summary>Creates an empty manager.</summary>
        public GestorClase()
        {
            _Ayuda = new ToolTip(_Componentes);
            _ErrorProvider = new ErrorProvider(_Componentes) { BlinkStyle = ErrorBlinkStyle.NeverBlink };
            // Own text colour, so labels and lists stay readable whatever colour the container has.
            ForeColor = SystemColors.ControlText;
        }

        #endregion

        #region PROPIEDADES

        /// <summary>The fields, in display order.</summary>
        public TListaConfiguracion Configuracion
        {
            get { return _Configuracion; }
        }

        /// <summary>Leaves SeparacionCabecera free above the fields.</summary>
        public bool MostrarCabecera { get; set; }

        /// <summary>Kept for the designer; no header image is drawn.</summary>
        public Image ImagenCabecera { get; set; }

        /// <summary>Space above the first field when MostrarCabecera.</summary>
        public int SeparacionCabecera { get; set; }

        /// <summary>Space between two fields (the field's own SeparacionVertical is added).</summary>
        public int SeparacionVertical { get; set; }

        /// <summary>Kept for the designer; no check column is drawn.</summary>
        public bool MostrarColumnaChecks { get; set; }

        /// <summary>When true, ValidarCampos marks the wrong editors with an error icon.</summary>
        public bool MostrarErrorProvider { get; set; } = true;

        /// <summary>Kept for the designer; the editors stay editable.</summary>
        public bool SoloLectura { get; set; }

        /// <summary>Source of the bound object.</summary>
        public OrigenDatos_Objeto OrigenDatos { get; set; }

        /// <summary>The bound object (stored in OrigenDatos).</summary>
        public object Objeto
        {
            get { return OrigenDatos.Objeto; }
            set { OrigenDatos.Objeto = value; }
        }

        #endregion

        #region MÉTODOS PÚBLICOS

        /// <summary>Returns the field at position <paramref name="posicion"/>.</summary>
        public CampoGestor CampoPosicion(int posicion)
        {
            Construir();
            return _Configuracion[posicion];
        }

        /// <summary>Writes the bound object's properties into the editors of the fields with EnOrigenDatos.</summary>
        public void EscribirDatosEnControles()
        {
            Construir();
            foreach (CampoGestor campo in _Configuracion.Where(x => x.EnOrigenDatos))
                campo.Valor = Propiedad(campo).GetValue(Objeto);
        }

        /// <summary>Writes the editors' values back into the bound object's properties.</summary>
        public void LeerDatosDeControles()
        {
            foreach (CampoGestor campo in _Configuracion.Where(x => x.EnOrigenDatos))
                Propiedad(campo).SetValue(Objeto, campo.Valor);
        }

        /// <summary>Checks every editor; false when any value is wrong.</summary>
        public bool ValidarCampos()
        {
            bool correcto = true;
            foreach (CampoGestor campo in _Configuracion)
            {
                string error = campo.Validar();
                correcto &= error == null;
                if (MostrarErrorProvider && campo.Editor != null)
                    _ErrorProvider.SetError(campo.Editor, error == null ? "" : error);
            }

            return correcto;
        }

        /// <summary>Does nothing beyond suspending layout.</summary>
        public void BeginInit()
        {
            SuspendLayout();
        }

        /// <summary>Resumes layout.</summary>
        public void EndInit()
        {
            ResumeLayout(false);
        }

        #endregion

        #region MÉTODOS PRIVADOS

        /// <inheritdoc/>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Construir();
        }

        /// <summary>Creates the labels and editors once.</summary>
        private void Construir()
        {
            if (_Construido)
                return;
            _Construido = true;
            SuspendLayout();
            foreach (CampoGestor campo in _Configuracion)
            {
                campo.Etiqueta = new Label { AutoSize = true, Text = campo.Titulo };
                campo.Construir();
                _Ayuda.SetToolTip(campo.Editor, campo.TextoAyuda);
                Controls.Add(campo.Etiqueta);
                Controls.Add(campo.Editor);
            }

            ResumeLayout(false);
            PerformLayout();
            if (Parent != null)
                Parent.PerformLayout();
        }

        /// <summary>Computes, and when <paramref name="colocar"/> applies, the position of every label and editor.</summary>
        private Size Distribuir(bool colocar)
        {
            int x = _Configuracion.Where(c => !string.IsNullOrEmpty(c.Titulo))
              .Select(c => c.Etiqueta.PreferredWidth + 6).DefaultIfEmpty(0).Max();
            int derecha = MostrarErrorProvider ? AnchoIconoError : 0;
            int y = MostrarCabecera ? SeparacionCabecera : 0;
            int ancho = 0;
            for (int i = 0; i < _Configuracion.Count; i++)
            {
                CampoGestor campo = _Configuracion[i];
                if (i > 0)
                    y += SeparacionVertical + campo.SeparacionVertical;
                int alto = campo.Editor.Height;
                if (colocar)
                {
                    campo.Etiqueta.Location = new Point(0, y + 3);
                    campo.Editor.SetBounds(x, y, Math.Max(ClientSize.Width - x - derecha, 0), alto);
                }

                ancho = Math.Max(ancho, campo.AnchoPreferido);
                y += alto;
            }

            return new Size(x + ancho + derecha, y);
        }

        /// <inheritdoc/>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (_Construido)
                Distribuir(true);
        }

        /// <inheritdoc/>
        public override Size GetPreferredSize(Size proposedSize)
        {
            if (_Construido)
                return Distribuir(false);
            return base.GetPreferredSize(proposedSize);
        }

        /// <summary>The bound object's property that a field edits.</summary>
        private PropertyInfo Propiedad(CampoGestor campo)
        {
            return OrigenDatos.ClaseOrigen.GetProperty(campo.Nombre);
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _Componentes.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}

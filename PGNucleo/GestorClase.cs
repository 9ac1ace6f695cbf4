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
        #region Campos

        private readonly TListaConfiguracion _Configuracion = new TListaConfiguracion();
        private readonly Container _Componentes = new Container();
        private readonly ToolTip _Ayuda;
        private readonly ErrorProvider _ErrorProvider;
        private PictureBox _Cabecera;
        private bool _Construido;
        private bool _SoloLectura;

        /// <summary>Room kept at the right of the editors for the error icon.</summary>
        private const int AnchoIconoError = 20;

        #endregion

        #region Constructor

        /// <summary>Creates an empty manager.</summary>
        public GestorClase()
        {
            _Ayuda = new ToolTip(_Componentes);
            _ErrorProvider = new ErrorProvider(_Componentes) { BlinkStyle = ErrorBlinkStyle.NeverBlink };
            // Own text colour, so labels and lists stay readable whatever colour the container has.
            ForeColor = SystemColors.ControlText;
        }

        #endregion

        #region Propiedades

        /// <summary>The fields, in display order.</summary>
        public TListaConfiguracion Configuracion => _Configuracion;

        /// <summary>Shows the header (ImagenCabecera, then SeparacionCabecera) above the fields.</summary>
        public bool MostrarCabecera { get; set; }

        /// <summary>Image shown in the header.</summary>
        public Image ImagenCabecera { get; set; }

        /// <summary>Space between the header and the first field.</summary>
        public int SeparacionCabecera { get; set; }

        /// <summary>Space between two fields (the field's own SeparacionVertical is added).</summary>
        public int SeparacionVertical { get; set; }

        /// <summary>Kept for the designer; no check column is drawn.</summary>
        public bool MostrarColumnaChecks { get; set; }

        /// <summary>When true, ValidarCampos marks the wrong editors with an error icon.</summary>
        public bool MostrarErrorProvider { get; set; } = true;

        /// <summary>Makes every editor read-only.</summary>
        public bool SoloLectura
        {
            get => _SoloLectura;
            set
            {
                _SoloLectura = value;
                if (_Construido)
                    foreach (CampoGestor campo in _Configuracion)
                        campo.FijarSoloLectura(value);
            }
        }

        /// <summary>Source of the bound object.</summary>
        public OrigenDatos_Objeto OrigenDatos { get; set; }

        /// <summary>The bound object (stored in OrigenDatos).</summary>
        public object Objeto
        {
            get => OrigenDatos?.Objeto;
            set
            {
                if (OrigenDatos == null)
                    OrigenDatos = new OrigenDatos_Objeto();
                OrigenDatos.Objeto = value;
            }
        }

        #endregion

        #region Métodos públicos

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
                campo.Valor = Propiedad(campo).GetValue(Objeto) ?? campo.ValorInicial;
        }

        /// <summary>Writes the editors' values back into the bound object's properties.</summary>
        public void LeerDatosDeControles()
        {
            foreach (CampoGestor campo in _Configuracion.Where(x => x.EnOrigenDatos))
            {
                PropertyInfo propiedad = Propiedad(campo);
                object valor = campo.Valor;
                Type tipo = Nullable.GetUnderlyingType(propiedad.PropertyType) ?? propiedad.PropertyType;
                if (valor != null && !tipo.IsInstanceOfType(valor))
                    valor = Convert.ChangeType(valor, tipo);
                propiedad.SetValue(Objeto, valor);
            }
        }

        /// <summary>Checks every editor; false when any value is wrong.</summary>
        public bool ValidarCampos()
        {
            bool correcto = true;
            foreach (CampoGestor campo in _Configuracion)
            {
                string error = campo.Validar();
                correcto &= error == null;
                if (MostrarErrorProvider && campo._Editor != null)
                    _ErrorProvider.SetError(campo._Editor, error ?? "");
            }

            return correcto;
        }

        /// <summary>Does nothing beyond suspending layout.</summary>
        public void BeginInit() => SuspendLayout();

        /// <summary>Resumes layout.</summary>
        public void EndInit() => ResumeLayout(false);

        #endregion

        #region Construcción y distribución

        /// <inheritdoc/>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Construir();
        }

        /// <summary>Creates the header, labels and editors once.</summary>
        private void Construir()
        {
            if (_Construido)
                return;
            _Construido = true;
            SuspendLayout();
            if (MostrarCabecera && ImagenCabecera != null)
            {
                _Cabecera = new PictureBox { Image = ImagenCabecera, SizeMode = PictureBoxSizeMode.AutoSize };
                Controls.Add(_Cabecera);
            }

            foreach (CampoGestor campo in _Configuracion)
            {
                campo._Etiqueta = new Label { AutoSize = true, Text = campo.Titulo };
                campo.Construir();
                campo.FijarSoloLectura(_SoloLectura);
                _Ayuda.SetToolTip(campo._Editor, campo.TextoAyuda);
                Controls.Add(campo._Etiqueta);
                Controls.Add(campo._Editor);
            }

            ResumeLayout(false);
            PerformLayout();
            Parent?.PerformLayout();
        }

        /// <summary>Computes, and when <paramref name="colocar"/> applies, the position of every label and editor.</summary>
        private Size Distribuir(bool colocar)
        {
            int x = _Configuracion.Where(c => !string.IsNullOrEmpty(c.Titulo))
              .Select(c => c._Etiqueta.PreferredWidth + 6).DefaultIfEmpty(0).Max();
            int derecha = MostrarErrorProvider ? AnchoIconoError : 0;
            int y = (_Cabecera?.Height ?? 0) + (MostrarCabecera ? SeparacionCabecera : 0);
            int ancho = 0;
            for (int i = 0; i < _Configuracion.Count; i++)
            {
                CampoGestor campo = _Configuracion[i];
                if (i > 0)
                    y += SeparacionVertical + campo.SeparacionVertical;
                int alto = campo._Editor.Height;
                if (colocar)
                {
                    campo._Etiqueta.Location = new Point(0, y + 3);
                    campo._Editor.SetBounds(x, y, Math.Max(ClientSize.Width - x - derecha, 0), alto);
                }

                ancho = Math.Max(ancho, campo._AnchoPreferido);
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
        public override Size GetPreferredSize(Size proposedSize) =>
          _Construido ? Distribuir(false) : base.GetPreferredSize(proposedSize);

        /// <summary>The bound object's property that a field edits.</summary>
        private PropertyInfo Propiedad(CampoGestor campo) =>
          OrigenDatos.ClaseOrigen.GetProperty(campo.Nombre);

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

using ComponentFactory.Krypton.Toolkit;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PGNucleo
{
    /// <summary>
    /// Base window of the program: pages (Categorias) chosen in a navigator on the left, each
    /// showing one of the panels PanelCategoria1..20 inside _PanelFondo, a banner for
    /// TextoEspecial, a tooltip and error marks on controls.
    /// </summary>
    public class PGVentana : Form
    {
        #region MIEMBROS

        private readonly Container _Componentes = new Container();
        private readonly ErrorProvider _Errores;
        private readonly ListBox _Navegador;
        private readonly Label _LDescripcion;
        private readonly Label _LTextoEspecial;
        private bool _HayErrores;

        protected KryptonPanel _PanelFondo;
        protected KryptonPanel PanelCategoria1, PanelCategoria2, PanelCategoria3, PanelCategoria4,
            PanelCategoria5, PanelCategoria6, PanelCategoria7, PanelCategoria8, PanelCategoria9,
            PanelCategoria10, PanelCategoria11, PanelCategoria12, PanelCategoria13, PanelCategoria14,
            PanelCategoria15, PanelCategoria16, PanelCategoria17, PanelCategoria18, PanelCategoria19,
            PanelCategoria20;

        #endregion

        #region CONSTRUCTORES

        /// <summary>
        /// Creates the background panel with its 20 hidden page panels, the navigator and the
        /// labels, before the subclass's InitializeComponent fills them.
        /// </summary>
        public PGVentana()
        {
            ClientSize = new Size(1000, 700);
            _Errores = new ErrorProvider(_Componentes) { BlinkStyle = ErrorBlinkStyle.NeverBlink };
            ToolTipVentana = new PGToolTipVentana(_Componentes);
            _PanelFondo = new KryptonPanel { Dock = DockStyle.Fill, Name = "_PanelFondo" };
            KryptonPanel[] paneles = new KryptonPanel[20];
            for (int i = 0; i < paneles.Length; i++)
            {
                paneles[i] = new KryptonPanel { Dock = DockStyle.Fill, Visible = false, AutoScroll = true, Name = "PanelCategoria" + (i + 1) };
                _PanelFondo.Controls.Add(paneles[i]);
            }
            PanelCategoria1 = paneles[0]; PanelCategoria2 = paneles[1]; PanelCategoria3 = paneles[2];
            PanelCategoria4 = paneles[3]; PanelCategoria5 = paneles[4]; PanelCategoria6 = paneles[5];
            PanelCategoria7 = paneles[6]; PanelCategoria8 = paneles[7]; PanelCategoria9 = paneles[8];
            PanelCategoria10 = paneles[9]; PanelCategoria11 = paneles[10]; PanelCategoria12 = paneles[11];
            PanelCategoria13 = paneles[12]; PanelCategoria14 = paneles[13]; PanelCategoria15 = paneles[14];
            PanelCategoria16 = paneles[15]; PanelCategoria17 = paneles[16]; PanelCategoria18 = paneles[17];
            PanelCategoria19 = paneles[18]; PanelCategoria20 = paneles[19];

            _LDescripcion = new Label { Dock = DockStyle.Top, Height = 36, Padding = new Padding(6), Font = new Font(Font, FontStyle.Bold) };
            _LTextoEspecial = new Label { Dock = DockStyle.Top, Height = 30, Padding = new Padding(6), Visible = false, BackColor = Color.LightYellow, ForeColor = Color.DarkRed };
            _Navegador = new ListBox { Dock = DockStyle.Left, Width = 180, IntegralHeight = false, ItemHeight = 24, Font = new Font(Font.FontFamily, 10f) };
            _Navegador.SelectedIndexChanged += (s, e) => MostrarCategoria(_Navegador.SelectedIndex);
            // Docking goes from the last control added to the first: the navigator takes the
            // left edge, the labels the top of the rest and the pages fill what remains.
            Controls.Add(_PanelFondo);
            Controls.Add(_LDescripcion);
            Controls.Add(_LTextoEspecial);
            Controls.Add(_Navegador);
        }

        #endregion

        #region PROPIEDADES

        /// <summary>
        /// True: windows build their controls (InitializeComponent runs). False while the
        /// framework creates a window only to read its class.
        /// </summary>
        public static bool InicializarComponentes { get; internal set; } = true;

        /// <summary>The window's pages, in navigator order; filled by InitializeComponent.</summary>
        public List<PGCategoriaVentana> Categorias { get; } = new List<PGCategoriaVentana>();

        /// <summary>The window's tooltip: a title and a text per control.</summary>
        public PGToolTipVentana ToolTipVentana { get; }

        /// <summary>The running client window.</summary>
        public PGFContenedorCliente ContenedorCliente
        {
            get { return PGFContenedorCliente.IContenedorCliente; }
        }

        /// <summary>True when the window only shows its data; nothing sets it, so windows stay editable.</summary>
        public bool SoloLectura { get; set; }

        /// <summary>A notice shown in a banner above the page; hidden when empty.</summary>
        public string TextoEspecial
        {
            get { return _LTextoEspecial.Text; }
            set
            {
                _LTextoEspecial.Text = value;
                _LTextoEspecial.Visible = !string.IsNullOrEmpty(value);
            }
        }

        #endregion

        #region MÉTODOS PÚBLICOS

        /// <summary>
        /// Marks the control with an error message. The first mark since LimpiarErrores shows
        /// the page that holds the control.
        /// </summary>
        public void MostrarErrorEnControl(Control control, string mensaje)
        {
            if (!_HayErrores)
            {
                _HayErrores = true;
                int indice = Categorias.FindIndex(x => x.Panel.Contains(control));
                if (indice >= 0)
                    _Navegador.SelectedIndex = indice;
            }
            _Errores.SetError(control, mensaje);
        }

        /// <summary>Removes every error mark.</summary>
        public void LimpiarErrores()
        {
            _HayErrores = false;
            _Errores.Clear();
        }

        #endregion

        #region MÉTODOS PRIVADOS

        /// <summary>Lists the pages in the navigator and shows the first one.</summary>
        protected override void OnLoad(System.EventArgs e)
        {
            _Navegador.Items.Clear();
            foreach (PGCategoriaVentana categoria in Categorias)
                _Navegador.Items.Add(categoria.Titulo == null ? "" : categoria.Titulo);
            if (Categorias.Count > 0)
                _Navegador.SelectedIndex = 0;
            base.OnLoad(e);
        }

        /// <summary>Shows the page with this index and its description; hides the others.</summary>
        private void MostrarCategoria(int indice)
        {
            if (indice < 0)
                return;
            PGCategoriaVentana categoria = Categorias[indice];
            foreach (Control control in _PanelFondo.Controls)
                control.Visible = control == categoria.Panel;
            categoria.Panel.BringToFront();
            _LDescripcion.Text = categoria.IncluirTituloEnDescripcion
                ? categoria.Titulo + ": " + categoria.Descripcion
                : categoria.Descripcion;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _Componentes.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}

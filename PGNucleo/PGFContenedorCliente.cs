using BD;
using PGNucleo.Clases.Areas.PGBuscador;
using PGNucleo.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PGNucleo
{
    /// <summary>
    /// The client window: the modules the program runs with, the session's profile, buttons to
    /// open a new element or find one in the entity window it offers, and the list of reports
    /// the session may use.
    /// </summary>
    public class PGFContenedorCliente : Form
    {
        #region MIEMBROS

        private readonly int _IDPerfil;
        private readonly Type _ClaseVentanaEntidad;
        private readonly ListBox _LBInformes;

        #endregion

        #region CONSTRUCTORES

        /// <param name="modulos">The modules the program was started with.</param>
        /// <param name="idPerfil">The session's profile (-1 may use every report).</param>
        /// <param name="claseVentanaEntidad">A PGVentanaEntidad subclass with a parameterless ctor.</param>
        public PGFContenedorCliente(IEnumerable<PGModulo> modulos, int idPerfil, Type claseVentanaEntidad)
        {
            IContenedorCliente = this;
            ModulosLicenciados = modulos.ToList();
            _IDPerfil = idPerfil;
            _ClaseVentanaEntidad = claseVentanaEntidad;

            Text = Resources.PGFContenedorCliente_Titulo;
            ClientSize = new Size(420, 500);
            ToolStripButton nuevo = new ToolStripButton(Resources.PGFContenedorCliente_Nuevo);
            nuevo.Click += (s, e) => AbrirVentana(null);
            ToolStripButton buscar = new ToolStripButton(Resources.PGFBuscador_Buscar);
            buscar.Click += (s, e) => BuscarElemento();
            ToolStrip barra = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            barra.Items.AddRange(new ToolStripItem[] { nuevo, buscar });

            _LBInformes = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Texto", IntegralHeight = false };
            _LBInformes.DoubleClick += (s, e) =>
            {
                var informe = _LBInformes.SelectedItem as ParCombo;
                if (informe != null)
                    AbrirVentana((int)informe.Valor);
            };
            // The last control added is docked first.
            Controls.Add(_LBInformes);
            Controls.Add(new Label { Text = Resources.PGFContenedorCliente_InformesSesion, Dock = DockStyle.Top, Height = 24, Padding = new Padding(4) });
            Controls.Add(barra);
            ActualizarInformesSesion();
        }

        #endregion

        #region PROPIEDADES

        /// <summary>The running client window.</summary>
        public static PGFContenedorCliente IContenedorCliente { get; private set; }

        /// <summary>The modules the program was started with.</summary>
        public List<PGModulo> ModulosLicenciados { get; }

        #endregion

        #region MÉTODOS PÚBLICOS

        /// <summary>
        /// Reloads the reports on the licensed modules' views that the session's profile may use
        /// (every one for profile -1) and lists them by name.
        /// </summary>
        public void ActualizarInformesSesion()
        {
            List<int> vistas = ModulosLicenciados.SelectMany(x => x.VistasInforme).Select(x => x.ID).ToList();
            using (DC dc = new DC(PGConexion.Crear()))
            {
                IQueryable<PGT_Informe> informes = dc.PGT_Informes.Where(x => vistas.Contains(x.IDVista));
                if (_IDPerfil != -1)
                    informes = informes.Where(x => x.PGT_Permiso_Perfil_Informes.Any(p => p.IDPerfil == _IDPerfil));
                _LBInformes.Items.Clear();
                foreach (PGT_Informe informe in informes.OrderBy(x => x.Nombre))
                    _LBInformes.Items.Add(new ParCombo(informe.Nombre, informe.ID));
            }
        }

        #endregion

        #region MÉTODOS PRIVADOS

        /// <summary>Opens the entity window on a new element (id null) or a stored one.</summary>
        private void AbrirVentana(int? id)
        {
            PGVentanaEntidad ventana = (PGVentanaEntidad)Activator.CreateInstance(_ClaseVentanaEntidad);
            ventana.Abrir(id);
            ventana.Show();
        }

        /// <summary>Opens the entity's search window; the element chosen opens in the entity window.</summary>
        private void BuscarElemento()
        {
            Type claseEntidad;
            PGVentana.InicializarComponentes = false;
            try
            {
                using (Form ventana = (Form)Activator.CreateInstance(_ClaseVentanaEntidad))
                    claseEntidad = ((PGIFormularioEntidad)ventana).ClaseEntidad;
            }
            finally
            {
                PGVentana.InicializarComponentes = true;
            }
            PGEntidadBD entidad = (PGEntidadBD)Activator.CreateInstance(claseEntidad, true);
            using (PGFBuscador buscador = new PGFBuscador((PGConfigBuscadorSQL)entidad.ConfiguracionBuscador))
            {
                if (buscador.ShowDialog(this) == DialogResult.OK)
                    AbrirVentana(Convert.ToInt32(buscador.IDSeleccionado));
            }
        }

        #endregion
    }
}

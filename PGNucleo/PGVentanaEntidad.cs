using PGNucleo.Properties;
using System;
using System.Windows.Forms;

namespace PGNucleo
{
    /// <summary>
    /// A PGVentana that edits one PGEntidadBD with a toolbar to save, delete and close. The
    /// subclass implements PGIFormularioEntidad. Open it with Abrir, then Show.
    /// </summary>
    public class PGVentanaEntidad : PGVentana
    {
        #region MIEMBROS

        private readonly ToolStripButton _BGuardar;
        private readonly ToolStripButton _BEliminar;
        private bool _Eliminado;

        #endregion

        #region CONSTRUCTORES

        public PGVentanaEntidad()
        {
            _BGuardar = new ToolStripButton(Resources.PGVentanaEntidad_Guardar);
            _BGuardar.Click += (s, e) => Guardar();
            _BEliminar = new ToolStripButton(Resources.PGVentanaEntidad_Eliminar) { Enabled = false };
            _BEliminar.Click += (s, e) => EliminarElemento();
            ToolStripButton cerrar = new ToolStripButton(Resources.PGVentanaEntidad_Cerrar);
            cerrar.Click += (s, e) => Close();
            ToolStrip barra = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            barra.Items.AddRange(new ToolStripItem[] { _BGuardar, _BEliminar, cerrar });
            Controls.Add(barra);
        }

        #endregion

        #region PROPIEDADES

        /// <summary>The element the window edits; set by Abrir.</summary>
        public PGEntidadBD Entidad { get; protected set; }

        private PGIFormularioEntidad Formulario
        {
            get { return (PGIFormularioEntidad)this; }
        }

        private bool EsNuevo
        {
            get { return Entidad.ID == null || Entidad.ID == 0; }
        }

        #endregion

        #region MÉTODOS PÚBLICOS

        /// <summary>
        /// Creates the entity (of ClaseEntidad) and loads the stored element with this ID, or
        /// starts a new element when id is null. Call it before Show.
        /// </summary>
        public void Abrir(int? id)
        {
            Entidad = (PGEntidadBD)Activator.CreateInstance(Formulario.ClaseEntidad, true);
            if (id == null)
                Entidad.NuevoBD();
            else
                Entidad.CargarBD(id.Value);
            _BEliminar.Enabled = !EsNuevo;
        }

        /// <summary>
        /// Validates the controls, writes them into the entity, saves it, reloads the stored
        /// element and shows it again. False when the controls are not valid.
        /// </summary>
        public virtual bool Guardar()
        {
            if (!TerminarEdicion())
                return false;
            LimpiarErrores();
            if (!Formulario.ValidarControles())
                return false;
            Formulario.LeerDatosDeControles();
            Entidad.Validar();
            Entidad.GuardarBD();
            Entidad.CargarBD(Entidad.ID.Value);
            Formulario.EscribirDatosEnControles();
            _BEliminar.Enabled = true;
            return true;
        }

        #endregion

        #region MÉTODOS PRIVADOS

        /// <summary>
        /// Ends the edit still open in the focused grid (a check clicked just before), as leaving
        /// the grid would: the toolbar takes no focus. False when the grid refuses the value.
        /// </summary>
        private bool TerminarEdicion()
        {
            for (Control control = ActiveControl; control != null; control = control.Parent)
                if (control is DataGridView)
                    return ((DataGridView)control).EndEdit();
            return true;
        }

        /// <summary>Builds the pages, raises Load, then shows the entity in the controls.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Formulario.EscribirDatosEnControles();
        }

        /// <summary>Deletes the stored element after asking, and closes the window.</summary>
        private void EliminarElemento()
        {
            if (!PGMessageBox.Preguntar(string.Format(Resources.PGVentanaEntidad_PreguntaEliminar,
                    Entidad.NombreTipo, Entidad.NombreElemento), Resources.PGVentanaEntidad_Eliminar))
                return;
            if (!Entidad.Eliminar(Entidad.ID.Value))
                return;
            _Eliminado = true;
            ContenedorCliente.ActualizarInformesSesion();
            Close();
        }

        /// <summary>
        /// Asks whether to save when the controls hold changes (or an element too incomplete to
        /// be read); the window stays open when the save fails.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || _Eliminado || Entidad == null)
                return;
            bool cambios;
            try
            {
                TerminarEdicion();
                Formulario.LeerDatosDeControles();
                cambios = Entidad.HayDatosModificados();
            }
            catch (Exception)
            {
                cambios = true;
            }
            if (cambios && PGMessageBox.Preguntar(Resources.PGVentanaEntidad_PreguntaGuardar, Text) && !Guardar())
                e.Cancel = true;
        }

        #endregion
    }
}

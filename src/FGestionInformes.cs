/*
 * Edits a report definition. The user picks a view from the licensed modules' menu and,
 * optionally, a stored report to copy from. They then choose which result columns show, in what
 * order and width, the sort and group fields, the search parameters with their operators and
 * values, and which profiles may see the report. EscribirDatosEnControles fills every control from
 * the Entidad_Informe held by the window, ValidarControles checks the required choices, and
 * LeerDatosDeControles writes them back into the entity's Configuracion and permission links. Each
 * search parameter is a row of controls in _TLParametros: the row's check box carries its
 * PGCampoBusquedaInforme in Tag and the value editor carries the view's PGCampoBusqueda, so
 * moving, deleting and reading rows all go through those tags. Result columns are rows of
 * _DGCamposResultado, and the sort and group combos are rebuilt from the rows whose show cell is
 * ticked.
 */
using BD;
using ComponentFactory.Krypton.Toolkit;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;
using PGNucleo.Clases.Areas.PGConfigInforme;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static PGNucleo.GestorClase;

namespace Modulo_Informes
{
    /// <summary>
    /// Window for one Entidad_Informe. Guardar, SoloLectura and the PanelCategoria panels used in
    /// InitializeComponent are members inherited from the base window.
    /// </summary>
    public class FGestionInformes : PGVentanaEntidad, PGIFormularioEntidad
    {
        #region VARIABLES

        /// <summary>
        /// Column indexes of the parameter rows in _TLParametros: down button 1, delete button 2,
        /// configurable check box 3, field label 4, operator combo 5 and value editor 6. They are
        /// set once in the constructor, and every GetControlFromPosition call in this class uses
        /// them to find a row's controls.
        /// </summary>
        private readonly int _Col_Bajar;
        private readonly int _Col_Eliminar;
        private readonly int _Col_Configurable;
        private readonly int _Col_Campo;
        private readonly int _Col_Operador;
        private readonly int _Col_Valor;
        
        /// <summary>
        /// Number of columns in a parameter row, 0 to 6. Deleting a row removes the control found
        /// in each of these columns.
        /// </summary>
        private readonly int _NumColumnasParametros;
        /// <summary>
        /// Column of the up button. The constructor does not set it, so it holds its default of 0,
        /// the column just left of _Col_Bajar.
        /// </summary>
        private int _Col_Subir;
        /// <summary>
        /// True only while Guardar is running base.Guardar. If EscribirDatosEnControles runs during
        /// that time, it reloads the report and view lists first.
        /// </summary>
        private bool _Guardando;

        /// <summary>
        /// View whose search configuration feeds the result and parameter tables. When it is null,
        /// EscribirConfiguracionEnCampos empties both tables instead of rebuilding them.
        /// </summary>
        private PGT_Vista _VistaActual;

        /// <summary>
        /// Entries of the operator combo for a date-range parameter. The first eight are preset
        /// ranges keyed by TipoRangoEspecial. The last is keyed by the CondicionAutomatica
        /// operator, and choosing it keeps the range editor visible.
        /// </summary>
        private PGNucleo.ParCombo[] FiltrosRango;
        #endregion

        #region CONSTRUCTORES

        /// <summary>
        /// Sets the column layout and the range choices before the component check, so these fields
        /// hold values even when the controls are not created.
        /// </summary>
        public FGestionInformes()
        {
            _Col_Bajar = 1;
            _Col_Eliminar = 2;
            _Col_Configurable = 3;
            _Col_Campo = 4;
            _Col_Operador = 5;
            _Col_Valor = 6;
            _NumColumnasParametros = 7;

            FiltrosRango = new PGNucleo.ParCombo[9]
              {
      new PGNucleo.ParCombo(Modulo_Informes.Properties.Resources.Rango_DiaActual, PGConfigInforme.TipoRangoEspecial.DiaActual),
      new PGNucleo.ParCombo(Modulo_Informes.Properties.Resources.Rango_DiaAnterior, PGConfigInforme.TipoRangoEspecial.DiaAnterior),
      new PGNucleo.ParCombo(Modulo_Informes.Properties.Resources.Rango_SemanaActual, PGConfigInforme.TipoRangoEspecial.SemanaActual),
      new PGNucleo.ParCombo(Modulo_Informes.Properties.Resources.Rango_SemanaAnterior, PGConfigInforme.TipoRangoEspecial.SemanaAnterior),
      new PGNucleo.ParCombo(Modulo_Informes.Properties.Resources.Rango_MesActual, PGConfigInforme.TipoRangoEspecial.MesActual),
      new PGNucleo.ParCombo(Modulo_Informes.Properties.Resources.Rango_MesAnterior, PGConfigInforme.TipoRangoEspecial.MesAnterior),
      new PGNucleo.ParCombo(Modulo_Informes.Properties.Resources.Rango_AñoActual, PGConfigInforme.TipoRangoEspecial.AñoActual),
      new PGNucleo.ParCombo(Modulo_Informes.Properties.Resources.Rango_AñoAnterior, PGConfigInforme.TipoRangoEspecial.AñoAnterior),
      new PGNucleo.ParCombo(Modulo_Informes.Properties.Resources.Rango_Rango, PGCampoBusqueda.TipoOperadorCampoBusqueda.CondicionAutomatica)
              };
            // When PGVentana.InicializarComponentes is false, InitializeComponent is skipped and
            // every control field stays null.
            if (!PGVentana.InicializarComponentes)
                return;
            InitializeComponent();
        }

        #endregion

        #region PROPIEDADES

        /// <summary>
        /// Entidad cast to Entidad_Informe. It is null when no entity is set or when the entity is
        /// of another type. The methods below use it without a null check, so they expect an
        /// Entidad_Informe to be loaded.
        /// </summary>
        private Entidad_Informe Informe
        {
            get
            {
                if (Entidad == null)
                    return null;
                return Entidad as Entidad_Informe;
            }
        }

        #endregion

        #region MÉTODOS PÚBLICOS

        /// <summary>
        /// Entity type this window works with.
        /// </summary>
        public Type ClaseEntidad => typeof(Entidad_Informe);

        /// <summary>
        /// Rebuilds the sort combo from the result grid. Each row whose show cell (0) is true adds
        /// a ParCombo with the title (cell 1) as text and the field name (cell 3) as value, in grid
        /// order. The previous SelectedValue is assigned back afterwards.
        /// </summary>
        private void ActualizarComboOrden()
        {
            var selected = _CBOrden.SelectedValue;
            _CBOrden.Items.Clear();
            foreach (DataGridViewRow fila in _DGCamposResultado.Rows)
            {
                // Only shown columns can be sort fields. For rows Nombre (shown), Fecha (hidden)
                // and Total (shown), the combo gets Nombre and Total in that order.
                if ((bool)fila.Cells[0].Value)
                    _CBOrden.Items.Add(new PGNucleo.ParCombo(fila.Cells[1].Value as string, fila.Cells[3].Value));
            }

            _CBOrden.DisplayMember = "Texto";
            _CBOrden.ValueMember = "Valor";
            _CBOrden.SelectedValue = selected;
        }

        /// <summary>
        /// Same as the sort combo, for the group combo.
        /// </summary>
        private void ActualizarComboGrupo()
        {
            object selected = _CBGrupo.SelectedValue;
            _CBGrupo.Items.Clear();
            foreach (DataGridViewRow fila in _DGCamposResultado.Rows)
            {
                // The group combo lists the same shown fields, so hiding a column removes it from
                // both combos at once.
                if ((bool)fila.Cells[0].Value)
                    _CBGrupo.Items.Add(new PGNucleo.ParCombo(fila.Cells[1].Value as string, fila.Cells[3].Value));
            }

            _CBGrupo.DisplayMember = "Texto";
            _CBGrupo.ValueMember = "Valor";
            _CBGrupo.SelectedValue = selected;
        }

        /// <summary>
        /// Adds to configuracion the one editor that matches the search field's concrete type,
        /// built from an empty string, the field name and the help text, with TipoBase copied from
        /// the field. The editor is then seeded from valores. Single-value editors take valores[0],
        /// the check-combo editor takes the whole list, and a null or empty list gives the editor a
        /// null value. A type that matches no branch adds nothing, so that row's value cell holds
        /// an empty GestorClase.
        /// </summary>
        private static void CrearCampoBusqueda(
          PGCampoBusqueda campo,
          PGCampoBusquedaInforme campoInforme,
          TListaConfiguracion configuracion,
          List<object> valores)
        {
            if (campo is PGCampoBusqueda_Cadena)
            {
                var origen = new CampoTexto("", campo.Campo, campo.TextoAyuda)
                {
                    TipoBase = campo.TipoValor
                };
                // Only valores[0] is used; any further elements are ignored.
                configuracion.Add(origen);
                if (valores == null || valores.Count == 0)
                    origen.Valor = null;
                else
                    origen.Valor = valores[0];
            }
            else if (campo is PGCampoBusqueda_Numero)
            {
                var campoBusqueda_Numero = campo as PGCampoBusqueda_Numero;
                var campoNumero = new CampoNumero("", campo.Campo, campo.TextoAyuda)
                {
                    TipoBase = campo.TipoValor
                };
                // Maps the numeric kind to input limits. Positive integers allow neither decimals
                // nor negatives, signed integers allow negatives only, and signed decimals allow
                // both. Any other kind keeps the editor's defaults.
                switch (campoBusqueda_Numero.Tipo)
                {
                    case PGCampoBusqueda_Numero.TipoNumero.NumeroEnteroPositivo:
                        campoNumero.PermitirDecimales = false;
                        campoNumero.PermitirNegativos = false;
                        break;
                    case PGCampoBusqueda_Numero.TipoNumero.NumeroEnteroConSigno:
                        campoNumero.PermitirDecimales = false;
                        campoNumero.PermitirNegativos = true;
                        break;
                    case PGCampoBusqueda_Numero.TipoNumero.NumeroConSignoConDecimal:
                        campoNumero.PermitirDecimales = true;
                        campoNumero.PermitirNegativos = true;
                        break;
                }

                configuracion.Add(campoNumero);
                if (valores == null || valores.Count == 0)
                    campoNumero.Valor = null;
                else
                    campoNumero.Valor = valores[0];
            }
            else if (campo is PGCampoBusqueda_SiNo)
            {
                var campoSiNo = new CampoSiNo("", campo.Campo, campo.TextoAyuda)
                {
                    TipoBase = campo.TipoValor
                };
                configuracion.Add(campoSiNo);
                if (valores == null || valores.Count == 0)
                    campoSiNo.Valor = null;
                else
                    campoSiNo.Valor = valores[0];
            }
            else if (campo is PGCampoBusqueda_Fecha)
            {
                var campoBusqueda_Fecha = campo as PGCampoBusqueda_Fecha;
                // The date editor takes its display format from the search field.
                var campoFecha = new CampoFecha("", campo.Campo, campo.TextoAyuda)
                {
                    FormatoDateTime = campoBusqueda_Fecha.Formato,
                    TipoBase = campo.TipoValor
                };
                configuracion.Add(campoFecha);
                if (valores == null || valores.Count == 0)
                    campoFecha.Valor = null;
                else
                    campoFecha.Valor = valores[0];
            }
            else if (campo is PGCampoBusqueda_ComboBox)
            {
                var campoBusqueda_ComboBox = campo as PGCampoBusqueda_ComboBox;
                // IgualAlgunaOpcion is the operator for matching any of several options. In both
                // branches the check-combo editor receives the full values list rather than its
                // first element, so every stored option is restored.
                if (campoInforme.Operador == PGCampoBusqueda.TipoOperadorCampoBusqueda.IgualAlgunaOpcion)
                {
                    var campoComboCheck = new CampoComboCheck("", campo.Campo, campo.TextoAyuda, campoBusqueda_ComboBox.DataSource, campoBusqueda_ComboBox.DisplayMember, campoBusqueda_ComboBox.ValueMember)
                    {
                        TipoBase = campo.TipoValor
                    };
                    configuracion.Add(campoComboCheck);
                    if (valores == null || valores.Count == 0)
                        campoComboCheck.Valor = null;
                    else
                        campoComboCheck.Valor = valores;
                }
                else
                {
                    var campoComboCheck = new CampoComboCheck("", campo.Campo, campo.TextoAyuda, campoBusqueda_ComboBox.DataSource, campoBusqueda_ComboBox.DisplayMember, campoBusqueda_ComboBox.ValueMember)
                    {
                        TipoBase = campo.TipoValor
                    };
                    configuracion.Add(campoComboCheck);
                    if (valores == null || valores.Count == 0)
                        campoComboCheck.Valor = null;
                    else
                        campoComboCheck.Valor = valores;
                }
            }
            else
            {
                // Only a date range remains. Any other search field type returns here without
                // adding an editor.
                if (!(campo is PGCampoBusqueda_RangoFecha))
                    return;
                var campoBusqueda_RangoFecha = campo as PGCampoBusqueda_RangoFecha;
                // The range editor is laid out in a column, with a check box shown for each bound,
                // and takes its format from the search field.
                var campoRangoFecha = new CampoRangoFecha("", campo.Campo, campo.TextoAyuda)
                {
                    FormatoDateTime = campoBusqueda_RangoFecha.Formato,
                    EnColumna = true,
                    MostrarCheckDesde = true,
                    MostrarCheckHasta = true,
                    TipoBase = campo.TipoValor
                };
                configuracion.Add(campoRangoFecha);
                if (valores == null || valores.Count == 0)
                    campoRangoFecha.Valor = null;
                else
                    campoRangoFecha.Valor = valores[0];
            }
        }

        /// <summary>
        /// Fills the whole window from Informe. Layout of the main table is suspended so the many
        /// row and control changes are laid out once. Order matters: EscribirConfiguracionEnCampos
        /// must rebuild the result grid before the sort and group combos are filled, because those
        /// combos read the grid's shown rows.
        /// </summary>
        public void EscribirDatosEnControles()
        {
            // During a save the report and view lists are reloaded before anything below reads
            // them.
            if (_Guardando)
                Informe.CargarInformesYVistas();
            tableLayoutPanel1.SuspendLayout();
            // The current view is the one whose ID matches the report's IDVista. For a new report
            // with no view, this is null and the result and parameter tables are cleared.
            _VistaActual = Informe.Vistas.FirstOrDefault(x => x.ID == Informe.Informe.IDVista);
            _GCInforme.Objeto = Informe.Informe;
            _GCInforme.EscribirDatosEnControles();
            // An ID of 0 marks a report that has not been stored. A stored report shows its view
            // and itself on the selector buttons and locks the view button, so its view cannot be
            // changed here. A new report unlocks the view button and keeps the report button
            // disabled until a view is picked.
            if (Informe.ID != 0)
            {
                SeleccionarVista(Informe.Informe.PGT_Vista.ID);
                SeleccionarInforme(Informe.Informe.ID);
                _BVistas.Enabled = false;
                // The same-sheet option is restored only for stored reports. A new report keeps
                // the check box's current state.
                _CBExcelMismoSheet.Checked = Informe.Configuracion.ResultadosAgrupadosEnMismoSheet;
            }
            else
            {
                _BVistas.Enabled = true;
                _BInformes.Enabled = false;
                _BInformes.Tag = null;
                _BInformes.Text = Modulo_Informes.Properties.Resources
                  .ApartadoVerInformes_NoInformeSeleccionado;
                _BVistas.Text = Modulo_Informes.Properties.Resources
                  .ApartadoGestionInformes_NingunaVistaSeleccionada;
            }

            EscribirConfiguracionEnCampos();
            ActualizarComboOrden();
            // Reselects the stored sort field. The combo items carry field names as values, so
            // BuscarPorValor is given CampoOrden directly.
            _CBOrden.SelectedItem = ParCombo.BuscarPorValor(_CBOrden,
              Informe.Configuracion.CampoOrden);
            // The radio buttons are set as a pair so exactly one of them is checked.
            if (Informe.Configuracion.OrdenarAscendente)
            {
                _RBAscendente.Checked = true;
                _RBDescendente.Checked = false;
            }
            else
            {
                _RBAscendente.Checked = false;
                _RBDescendente.Checked = true;
            }

            ActualizarComboGrupo();
            _CBGrupo.SelectedItem = ParCombo.BuscarPorValor(_CBGrupo,
              Informe.Configuracion.CampoGrupo);
            // Permissions are written last. This rebuilds _DGPermisos from the report's current
            // profile links.
            EscribirPermisosEnControl();
            // ResumeLayout(true) runs the pending layout at once.
            tableLayoutPanel1.ResumeLayout(true);
        }

        /// <summary>
        /// Writes every control back into the report. This requires _BVistas.Tag to hold a
        /// PGT_Vista, which ValidarControles checks.
        /// </summary>
        public void LeerDatosDeControles()
        {
            // Name and description go back through the class manager first. The view ID comes from
            // the PGT_Vista that SeleccionarVista stored in the view button's Tag.
            _GCInforme.LeerDatosDeControles();
            Informe.Informe.IDVista = (_BVistas.Tag as PGT_Vista).ID;
            // Every result field is hidden first. Fields with no grid row, such as restricted
            // ones, therefore end up hidden, and the loop below sets the flag only for rows that
            // are present.
            foreach (PGCampoResultadoInforme campoResultadoInforme in Informe.Configuracion
              .CamposResultado)
                campoResultadoInforme.Mostrar = false;
            int posicion = 0;
            // Grid order becomes Posicion: the top row gets 0, the next 1, and so on. Each row is
            // matched to its configuration entry by the field name in cell 3.
            foreach (DataGridViewRow row in _DGCamposResultado.Rows)
            {
                PGCampoResultadoInforme campoResultadoInforme = Informe.Configuracion.CamposResultado
                  .FirstOrDefault(x => x.Campo == row.Cells[3].Value.ToString());
                campoResultadoInforme.Mostrar = (bool)row.Cells[0].Value;
                campoResultadoInforme.Posicion = posicion;
                int result;
                // The width cell becomes Longitud. Empty, unparsable or negative text gives 0;
                // otherwise the parsed number is used. For "25" Longitud is 25, and for "-3" or
                // "abc" it is 0. EscribirConfiguracionEnCampos shows 0 as an empty cell again.
                if (row.Cells[2].Value == null)
                    campoResultadoInforme.Longitud = 0;
                else if (int.TryParse(row.Cells[2].Value.ToString(), out result))
                {
                    if (result < 0)
                        campoResultadoInforme.Longitud = 0;
                    else
                        campoResultadoInforme.Longitud = result;
                }
                else
                    campoResultadoInforme.Longitud = 0;
                ++posicion;
            }

            // ValidarControles requires a sort choice, so SelectedItem is expected to be set by
            // the time this runs.
            Informe.Configuracion.CampoOrden =
              (_CBOrden.SelectedItem as PGNucleo.ParCombo).Valor as string;
            Informe.Configuracion.OrdenarAscendente = _RBAscendente.Checked;
            // With no group field the same-sheet flag is also stored as false. This matches
            // _CBGrupo_SelectedValueChanged, which unticks and disables that check box when the
            // group is cleared.
            if (_CBGrupo.SelectedItem == null)
            {
                Informe.Configuracion.CampoGrupo = "";
                Informe.Configuracion.ResultadosAgrupadosEnMismoSheet = false;
            }
            else
            {
                Informe.Configuracion.CampoGrupo =
                  (_CBGrupo.SelectedItem as PGNucleo.ParCombo).Valor as string;
                Informe.Configuracion.ResultadosAgrupadosEnMismoSheet = _CBExcelMismoSheet.Checked;
            }

            // Deleting a parameter row removes its controls but leaves an empty table row. Only
            // rows that still have a check box are counted, and indiceLista is the compacted index.
            // For example, table rows 0, 2 and 3 map to list positions 0, 1 and 2. The loop stops
            // once every CamposBusqueda entry has been read.
            int indiceLista = 0;
            for (int fila = 0; fila < _TLParametros.RowCount; ++fila)
            {
                if (_TLParametros.GetControlFromPosition(_Col_Configurable, fila) != null)
                {
                    if (indiceLista >= Informe.Configuracion.CamposBusqueda.Count)
                        break;
                    LeerCampoParametros(fila, indiceLista);
                    ++indiceLista;
                }
            }

            // Each permission row carries its profile ID in Tag, and the -1 row is skipped. For
            // other profiles, a checked row adds a link only when none exists yet, and an
            // unchecked row removes an existing one. Saving twice therefore creates no duplicate
            // links.
            foreach (DataGridViewRow row in _DGPermisos.Rows)
            {
                int idPerfil = (int)row.Tag;
                bool isChecked = (bool)row.Cells[0].Value;
                if (idPerfil != -1)
                {
                    if (isChecked)
                    {
                        if (Informe.Informe.PGT_Permiso_Perfil_Informes.Count(x => x.IDPerfil == idPerfil) ==
                            0)
                            Informe.AnadirPermiso(idPerfil);
                    }
                    else if (Informe.Informe.PGT_Permiso_Perfil_Informes.Count(x => x.IDPerfil == idPerfil) !=
                             0)
                        Informe.EliminarPermiso(idPerfil);
                }
            }
        }

        /// <summary>
        /// Marks the save in progress around base.Guardar. After a successful save it asks the
        /// client container to refresh the session's report list.
        /// </summary>
        public override bool Guardar()
        {
            _Guardando = true;
            bool inserccionCorrecta = base.Guardar();
            if (inserccionCorrecta)
                ContenedorCliente.ActualizarInformesSesion();
            // The flag is cleared after a save returns, whether it succeeded or not.
            _Guardando = false;
            return inserccionCorrecta;
        }

        /// <summary>
        /// Runs every check instead of stopping at the first failure, so each failing control gets
        /// its error mark in one pass. The result is true only when every check passes.
        /// </summary>
        public bool ValidarControles()
        {
            bool valido = true;
            if (!_GCInforme.ValidarCampos())
                valido = false;
            if (_BVistas.Tag == null)
            {
                valido = false;
                MostrarErrorEnControl(_BVistas,
                  Modulo_Informes.Properties.Resources.ApartadoGestionInformes_NoVista);
            }

            // A source is required only for a new report; for a stored report the report button's
            // Tag is not checked. SeleccionarVistaEnInforme puts the view itself in that Tag,
            // which also satisfies this check.
            if (Informe.EsNuevo && _BInformes.Tag == null)
            {
                valido = false;
                MostrarErrorEnControl(_BInformes,
                  Modulo_Informes.Properties.Resources.ApartadoGestionInformes_NoInforme);
            }

            if (_CBOrden.SelectedIndex == -1)
            {
                valido = false;
                MostrarErrorEnControl(_CBOrden,
                  Modulo_Informes.Properties.Resources.ApartadoGestionInformes_NoOrden);
            }

            // Counts the ticked profile rows. A count of zero fails validation.
            int perfilesMarcados = 0;
            foreach (DataGridViewRow row in _DGPermisos.Rows)
            {
                if ((bool)row.Cells[0].Value)
                    ++perfilesMarcados;
            }

            if (perfilesMarcados == 0)
            {
                valido = false;
                MostrarErrorEnControl(_DGPermisos,
                  Modulo_Informes.Properties.Resources.ApartadoGestionInformes_NoPermisos);
            }

            // At least one result column must be shown. With none shown, the sort combo would have
            // no entries either.
            int columnasMostradas = 0;
            foreach (DataGridViewRow row in _DGCamposResultado.Rows)
            {
                if ((bool)row.Cells[0].Value)
                    ++columnasMostradas;
            }

            if (columnasMostradas == 0)
            {
                valido = false;
                MostrarErrorEnControl(_DGCamposResultado,
                  Modulo_Informes.Properties.Resources.ApartadoGestionInformes_NoResultados);
            }

            return valido;
        }

        #endregion

        #region MÉTODOS PRIVADOS

        /// <summary>
        /// Runs when the form loads. It sets texts and icons, loads the report and view lists,
        /// fills the bulk tick combo and builds the view menu. In read-only mode both selector
        /// buttons end up disabled.
        /// </summary>
        private void FGestionInformes_Load(object sender, EventArgs e)
        {
            _BInformes.Text = Modulo_Informes.Properties.Resources
              .ApartadoVerInformes_NoInformeSeleccionado;
            _BAnadir.Values.Image = PGUtilidades.GenerarBitmapDeImagen(Modulo_Informes.Properties.Resources.Nuevo, new Size(16, 16));
            ToolTipVentana.SetTitulo(_BAnadir,
              Modulo_Informes.Properties.Resources.ApartadoGestionInformes_AñadirCampo);
            _LAñadirCampo.Text = Modulo_Informes.Properties.Resources.ApartadoGestionInformes_Campo;
            Informe.CargarInformesYVistas();
            _MInformes.Items.Clear();
            _MVistas.Items.Clear();
            var kryptonContextMenuItems = new KryptonContextMenuItems();
            // Two bulk actions for the show column: value 1 ticks every row and value 2 clears
            // every row.
            var acciones = new List<ParCombo>()
            {
                new ParCombo(
              Modulo_Informes.Properties.Resources.FGestionInformes_MarcarTodos, 1),
                new ParCombo(
              Modulo_Informes.Properties.Resources.FGestionInformes_DesmarcarTodos, 2)
            };
            _CBCheck.DataSource = acciones;
            _CBCheck.DisplayMember = "Texto";
            _CBCheck.ValueMember = "Valor";
            // -1 matches neither action, so the combo opens with nothing picked.
            _CBCheck.SelectedValue = -1;
            _CBCheck.SelectionChangeCommitted += _CBCheck_SelectionChangeCommitted;
            // One submenu per licensed module that has at least one view. Modules without views
            // are left out of the menu.
            foreach (PGModulo moduloActual in ContenedorCliente.ModulosLicenciados)
            {
                var vistas = Informe.Vistas.Where(x => x.IDModulo == moduloActual.ID);
                if (vistas.Count() > 0)
                {
                    var kryptonContextMenuItem1 = new KryptonContextMenuItem
                    {
                        SplitSubMenu = true,
                        Text = moduloActual.Nombre,
                        Image = PGUtilidades.GenerarBitmapDeImagen(moduloActual.Imagen, new Size(24, 24))
                    };
                    kryptonContextMenuItems.Items.Add(kryptonContextMenuItem1);
                    var kryptonContextMenuItems1 = new KryptonContextMenuItems();
                    var kryptonContextMenuHeading = new KryptonContextMenuHeading()
                    {
                        Text = moduloActual.Nombre
                    };
                    kryptonContextMenuItems1.Items.Add(kryptonContextMenuHeading);
                    // Each view item keeps its PGT_Vista in Tag, which Vista_Click reads after the
                    // user confirms.
                    foreach (PGT_Vista pgtVista in vistas)
                    {
                        var kryptonContextMenuItem2 = new KryptonContextMenuItem()
                        {
                            Text = pgtVista.Nombre,
                            Tag = pgtVista
                        };
                        kryptonContextMenuItem2.Click += Vista_Click;
                        kryptonContextMenuItems1.Items.Add(kryptonContextMenuItem2);
                    }

                    kryptonContextMenuItem1.Items.Add(kryptonContextMenuItems1);
                }
            }

            _MVistas.Items.Add(kryptonContextMenuItems);
            // Only the read-only case continues past this point, where both selector buttons are
            // disabled.
            if (!SoloLectura)
                return;
            _BInformes.Enabled = false;
            _BVistas.Enabled = false;
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user's choice, so code that changes this combo
        /// does not tick or clear the grid. Writing each show cell raises CellValueChanged, which
        /// rebuilds the sort and group combos.
        /// </summary>
        private void _CBCheck_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int selectedValue = (int)_CBCheck.SelectedValue;
            bool marcar = false;
            if (selectedValue == 1)
                marcar = true;
            else if (selectedValue == 2)
                marcar = false;
            else
                return;
            foreach (DataGridViewRow row in _DGCamposResultado.Rows)
                row.Cells["_ColumnaMostrar"].Value = marcar;
            _DGCamposResultado.Refresh();
        }

        /// <summary>
        /// Makes idVista the current view and shows it on the view button. The PGT_Vista goes into
        /// the button's Tag for validation and saving. The report menu is then rebuilt for that
        /// view, which also clears any chosen source report.
        /// </summary>
        private void SeleccionarVista(int idVista)
        {
            _VistaActual = Informe.Vistas.FirstOrDefault(x => x.ID == idVista);
            _BVistas.Text = _VistaActual.Nombre;
            _BVistas.Tag = _VistaActual;
            RellenarInformesVista(_VistaActual);
        }

        /// <summary>
        /// Rebuilds the report menu for a view. It starts with a heading, then a none item whose
        /// Tag is the view itself, then each permitted report of that view. In Informe_Click, the
        /// none item resets the configuration from the view, and a report item copies that report's
        /// configuration.
        /// </summary>
        private void RellenarInformesVista(PGT_Vista vista)
        {
            _MInformes.Items.Clear();
            var kryptonContextMenuItems = new KryptonContextMenuItems();
            var kryptonContextMenuHeading = new KryptonContextMenuHeading()
            {
                Text = Modulo_Informes.Properties.Resources.ModuloInformes_NombreModulo
            };
            kryptonContextMenuItems.Items.Add(kryptonContextMenuHeading);
            var kryptonContextMenuItem1 = new KryptonContextMenuItem()
            {
                Text = Modulo_Informes.Properties.Resources.ApartadoGestionInformes_Ninguno,
                Tag = vista
            };
            kryptonContextMenuItem1.Click += Informe_Click;
            kryptonContextMenuItems.Items.Add(kryptonContextMenuItem1);
            foreach (PGModulo moduloActual in ContenedorCliente.ModulosLicenciados)
            {
                // Reports without a view are filtered out first so the module test can read
                // PGT_Vista. A report is listed only when it belongs to this view and the view's
                // module is the licensed module being visited.
                IEnumerable<PGT_Informe> pgtInformes = (
                  from x in Informe.InformesPermitidos
                  where x.PGT_Vista != null
                  select x)
                  .Where(
                    x => x.PGT_Vista.IDModulo == moduloActual.ID && x.IDVista == vista.ID);
                if (pgtInformes.Count() > 0)
                {
                    foreach (PGT_Informe pgtInforme in pgtInformes)
                    {
                        var kryptonContextMenuItem2 = new KryptonContextMenuItem()
                        {
                            Text = pgtInforme.Nombre,
                            Tag = pgtInforme
                        };
                        kryptonContextMenuItem2.Click += Informe_Click;
                        kryptonContextMenuItems.Items.Add(kryptonContextMenuItem2);
                    }
                }
            }

            _MInformes.Items.Add(kryptonContextMenuItems);
            // Choosing a view clears any source report picked earlier.
            _BInformes.Tag = null;
            _BInformes.Text = Modulo_Informes.Properties.Resources
              .ApartadoVerInformes_NoInformeSeleccionado;
        }

        /// <summary>
        /// Shows the chosen permitted report on the report button and keeps it in Tag.
        /// Informe_Click and EscribirDatosEnControles call this with IDs taken from the menu or
        /// from the report itself.
        /// </summary>
        private void SeleccionarInforme(int idInforme)
        {
            PGT_Informe pgtInforme =
              Informe.InformesPermitidos.FirstOrDefault(x => x.ID == idInforme);
            _BInformes.Text = pgtInforme.Nombre;
            _BInformes.Tag = pgtInforme;
        }

        /// <summary>
        /// Puts the view itself, rather than a report, in the report button's Tag and shows the
        /// none text. A new report based only on its view therefore still passes the source check
        /// in ValidarControles.
        /// </summary>
        private void SeleccionarVistaEnInforme(int idVista)
        {
            PGT_Vista pgtVista = Informe.Vistas.FirstOrDefault(x => x.ID == idVista);
            _BInformes.Text = Modulo_Informes.Properties.Resources.ApartadoGestionInformes_Ninguno;
            _BInformes.Tag = pgtVista;
        }

        /// <summary>
        /// Merges the stored configuration with the current view's search configuration and
        /// rebuilds both tables. Result fields the view no longer has are dropped, fields the view
        /// shows but the report lacks are added hidden, and parameters whose field is gone are
        /// removed. Any of these changes sets vistaModificada, which puts a notice in
        /// TextoEspecial.
        /// </summary>
        private void EscribirConfiguracionEnCampos()
        {
            bool vistaModificada = false;
            if (_VistaActual == null)
            {
                _DGCamposResultado.Rows.Clear();
                _DGParametros.Rows.Clear();
                _TLParametros.Controls.Clear();
                _TLParametros.RowStyles.Clear();
                _TLParametros.RowCount = 0;
            }
            else
            {
                // The view's module must be among the licensed modules. Otherwise the query yields
                // null and PGExcepcion_ElementoNoEncontrado is thrown.
                List<PGVistaInforme> vistasInforme = (
                  from x in ContenedorCliente.ModulosLicenciados
                  where x.ID == _VistaActual.IDModulo
                  select x.VistasInforme)
                  .FirstOrDefault();
                if (vistasInforme == null)
                    throw new PGExcepcion_ElementoNoEncontrado(Modulo_Informes.Properties.Resources.FGestionInformes_ElInformeCorrespondeAUnModuloQueNoExisteONoSeTienePermiso);
                PGConfigBuscador configBuscador = (
                  from x in vistasInforme
                  where x.ID == _VistaActual.ID
                  select x.ConfigBuscador)
                  .FirstOrDefault();
                if (configBuscador == null)
                    throw new PGExcepcion_ElementoNoEncontrado(Modulo_Informes.Properties.Resources.FGestionInformes_ElInformeCorrespondeAUnaVistaQueNoExiste);
                // Collects result fields that the view no longer has, so they can be removed after
                // the loop.
                List<object> eliminados = new List<object>();
                _DGCamposResultado.Rows.Clear();
                // Rows are added in Posicion order, so the grid reproduces the stored column
                // order. Restricted fields stay in the configuration but get no row, so they
                // cannot be shown from this window.
                foreach (PGCampoResultadoInforme campoResultado in Informe.Configuracion.CamposResultado
                  .OrderBy(x => x.Posicion).ToList())
                {
                    PGCampoResultado campoBuscador = configBuscador.CamposResultado.FirstOrDefault(x => x.Campo == campoResultado.Campo);
                    // A field missing from the view is dropped. For a kept field, a width of 0 or
                    // less is shown as an empty cell.
                    if (campoBuscador == null)
                    {
                        eliminados.Add(campoResultado);
                        vistaModificada = true;
                    }
                    else if (!campoResultado.Restringido)
                        _DGCamposResultado.Rows.Add(campoResultado.Mostrar, campoBuscador.Titulo,
                          campoResultado.Longitud <= 0 ? "" : campoResultado.Longitud.ToString(),
                          campoResultado.Campo);
                }

                foreach (PGCampoResultadoInforme campo in eliminados)
                    Informe.Configuracion.CamposResultado.Remove(campo);
                // Only view fields with Mostrar set are offered. Fields new to the report enter
                // hidden, with an empty width, below the stored rows.
                foreach (PGCampoResultado campoBuscador in configBuscador.CamposResultado.Where(
                  x => x.Mostrar))
                {
                    var campoResultadoInforme = Informe.Configuracion.CamposResultado
                      .FirstOrDefault(x => x.Campo == campoBuscador.Campo);
                    if (campoResultadoInforme == null)
                    {
                        campoResultadoInforme = new PGCampoResultadoInforme();
                        campoResultadoInforme.Campo = campoBuscador.Campo;
                        campoResultadoInforme.Mostrar = false;
                        campoResultadoInforme.Restringido = false;
                        campoResultadoInforme.Personalizado = campoBuscador.Personalizado;
                        Informe.Configuracion.CamposResultado.Add(campoResultadoInforme);
                        _DGCamposResultado.Rows.Add(campoResultadoInforme.Mostrar,
                          campoBuscador.Titulo, "", campoResultadoInforme.Campo);
                        vistaModificada = true;
                    }
                }

                // The parameter table is emptied of controls and row styles, and RowCount restarts
                // at 0. It then grows by one for each row added below.
                _DGParametros.Rows.Clear();
                _TLParametros.Controls.Clear();
                _TLParametros.RowStyles.Clear();
                _TLParametros.RowCount = 0;
                int index = 0;
                eliminados.Clear();
                // Obligatorio is refreshed from the view, so the delete and untick guards follow
                // the view's current rules.
                foreach (PGCampoBusquedaInforme campoInforme in Informe.Configuracion.CamposBusqueda)
                {
                    PGCampoBusqueda campo = configBuscador.CamposBusqueda
                      .FirstOrDefault(x => x.Campo == campoInforme.Campo);
                    if (campo == null)
                    {
                        eliminados.Add(campoInforme);
                        vistaModificada = true;
                    }
                    else
                        campoInforme.Obligatorio = campo.Obligatorio;
                }

                // Removed after the loop because the loop above iterates CamposBusqueda itself.
                foreach (PGCampoBusquedaInforme campo in eliminados)
                    Informe.Configuracion.CamposBusqueda.Remove(campo);
                // Each remaining parameter gets the next table row, counting from 0 in list order.
                foreach (PGCampoBusquedaInforme campoInforme in Informe.Configuracion
                  .CamposBusqueda)
                {
                    PGCampoBusqueda campo = configBuscador.CamposBusqueda
                      .FirstOrDefault(x => x.Campo == campoInforme.Campo);
                    if (campo != null)
                    {
                        AnadirCampoBusqueda(campo, campoInforme, index);
                        ++index;
                        ++_TLParametros.RowCount;
                    }
                }

                // The arrows are set once all rows exist, because each row's state depends on its
                // neighbours.
                ActualizarFlechasSubirBajarParametros();
                // The add combo lists every search field of the view, sorted by title, with the
                // PGCampoBusqueda as each item's value.
                _CBNuevoCampo.Items.Clear();
                foreach (PGCampoBusqueda campo in configBuscador.CamposBusqueda.OrderBy(
                  x => x.Titulo))
                    _CBNuevoCampo.Items.Add(new PGNucleo.ParCombo(campo.Titulo, campo));
                if (vistaModificada)
                    TextoEspecial = Modulo_Informes.Properties.Resources
                      .ApartadoGestionInformes_VistaModificada;
                else
                    TextoEspecial = "";
            }
        }

        /// <summary>
        /// Builds one parameter row at filaTabla: up, down and delete buttons, the configurable
        /// check box (Tag is the report parameter), the field label, the operator combo and a
        /// GestorClase value editor (Tag is the view's search field). Only an AutoSize row style is
        /// added here, and callers raise _TLParametros.RowCount themselves. The final call runs the
        /// operator handler once, so the editor's visibility matches the preselected operator.
        /// </summary>
        private void AnadirCampoBusqueda(
          PGCampoBusqueda campoBuscador,
          PGCampoBusquedaInforme campo,
          int filaTabla)
        {
            _TLParametros.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            var botonSubir = new KryptonButton();
            botonSubir.ButtonStyle = ButtonStyle.LowProfile;
            botonSubir.Values.Image = PGUtilidades.GenerarBitmapDeImagen(Modulo_Informes.Properties.Resources.arriba, new Size(16, 16));
            botonSubir.Click += CeldaBotonSubir_Click;
            botonSubir.Text = "";
            botonSubir.Margin = new Padding(0, 0, 0, 0);
            ToolTipVentana.SetTitulo(botonSubir,
              Modulo_Informes.Properties.Resources
                .FGestionInformes_MoverElCampoHaciaArriba);
            _TLParametros.Controls.Add(botonSubir, _Col_Subir, filaTabla);
            var botonBajar = new KryptonButton();
            botonBajar.ButtonStyle = ButtonStyle.LowProfile;
            botonBajar.Values.Image = PGUtilidades.GenerarBitmapDeImagen(Modulo_Informes.Properties.Resources.abajo, new Size(16, 16));
            botonBajar.Click += CeldaBotonBajar_Click;
            botonBajar.Text = "";
            botonBajar.Margin = new Padding(0, 0, 0, 0);
            ToolTipVentana.SetTitulo(botonBajar,
              Modulo_Informes.Properties.Resources.FGestionInformes_MoverElCampoHaciaAbajo);
            _TLParametros.Controls.Add(botonBajar, _Col_Bajar, filaTabla);
            var botonEliminar = new KryptonButton();
            botonEliminar.ButtonStyle = ButtonStyle.LowProfile;
            botonEliminar.Values.Image = PGUtilidades.GenerarBitmapDeImagen(Modulo_Informes.Properties.Resources.Eliminar,new Size(16, 16));
            botonEliminar.Click += CeldaBotonEliminar_Click;
            botonEliminar.Text = "";
            botonEliminar.Margin = new Padding(0, 0, 0, 0);
            ToolTipVentana.SetTitulo(botonEliminar,
              Modulo_Informes.Properties.Resources
                .ApartadoGestionInformes_EliminarCampo);
            _TLParametros.Controls.Add(botonEliminar, _Col_Eliminar, filaTabla);
            var kryptonCheckBox = new KryptonCheckBox();
            kryptonCheckBox.Tag = campo;
            kryptonCheckBox.Checked = campo.Configurable;
            kryptonCheckBox.Text = "";
            kryptonCheckBox.CheckPosition =
              VisualOrientation.Top;
            // The check box takes the width of the delete column.
            kryptonCheckBox.Width = (int)_TLParametros.ColumnStyles[_Col_Eliminar].Width;
            kryptonCheckBox.Margin = new Padding(20, 6, 0, 0);
            kryptonCheckBox.CheckedChanged += CeldaConfigurable_CheckedChanged;
            _TLParametros.Controls.Add(kryptonCheckBox, _Col_Configurable, filaTabla);
            var kryptonLabel = new KryptonLabel();
            kryptonLabel.Text = campoBuscador.Titulo;
            _TLParametros.Controls.Add(kryptonLabel, _Col_Campo, filaTabla);
            var kryptonComboBox = new KryptonComboBox();
            // Date ranges use the fixed FiltrosRango list. A stored preset is found by the
            // TipoRangoEspecial in Valores[0]. Otherwise the operator itself is looked up, which
            // matches the last entry when it is CondicionAutomatica. Vacio means no operator and
            // is shown as no selection.
            if (campoBuscador is PGCampoBusqueda_RangoFecha)
            {
                kryptonComboBox.Items.AddRange(FiltrosRango);
                if (campo.Operador == PGCampoBusqueda.TipoOperadorCampoBusqueda.Vacio)
                    kryptonComboBox.SelectedIndex = -1;
                else if (campo.Valores != null && campo.Valores[0] != null &&
                         campo.Valores[0] is PGConfigInforme.TipoRangoEspecial)
                    kryptonComboBox.SelectedItem =
                      ParCombo.BuscarPorValor(kryptonComboBox, campo.Valores[0]);
                else
                    kryptonComboBox.SelectedItem =
                      ParCombo.BuscarPorValor(kryptonComboBox, campo.Operador);
            }
            else
            {
                // Other fields list only their allowed operators. CondicionAutomatica takes its
                // caption from the field, and every other operator takes its name from
                // ListaOperadores. First throws if an operator has no entry there.
                foreach (PGCampoBusqueda.TipoOperadorCampoBusqueda operador in campoBuscador.OperadoresPermitidos)
                {
                    if (operador == PGCampoBusqueda.TipoOperadorCampoBusqueda.CondicionAutomatica)
                        kryptonComboBox.Items.Add(new PGNucleo.ParCombo(campoBuscador.NombreCondicionAutomatico, operador));
                    else
                        kryptonComboBox.Items.Add(new PGNucleo.ParCombo(PGCampoBusqueda.ListaOperadores.Where(x => x.Tipo == operador).First().Nombre, operador));
                }

                kryptonComboBox.DisplayMember = "Texto";
                kryptonComboBox.ValueMember = "Valor";
                if (campo.Operador == PGCampoBusqueda.TipoOperadorCampoBusqueda.Vacio)
                    kryptonComboBox.SelectedIndex = -1;
                else
                    kryptonComboBox.SelectedItem =
                      ParCombo.BuscarPorValor(kryptonComboBox, campo.Operador);
            }

            // The handlers are attached after the initial selection, so setting it above does not
            // fire them. The direct call at the end of this method covers that once.
            kryptonComboBox.SelectedIndexChanged += CeldaOperador_SelectedIndexChanged;
            kryptonComboBox.KeyDown += CeldaOperador_KeyDown;
            kryptonComboBox.Dock = DockStyle.Fill;
            kryptonComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            kryptonComboBox.Margin = new Padding(3, 3, 3, 3);
            _TLParametros.Controls.Add(kryptonComboBox, _Col_Operador, filaTabla);
            // The value editor is a GestorClase with no header, spacing or error provider, so it
            // fits inside the row. Its single editor comes from CrearCampoBusqueda.
            var pgGestorClase = new GestorClase();
            pgGestorClase.MostrarCabecera = false;
            pgGestorClase.AutoSize = true;
            pgGestorClase.SeparacionVertical = 0;
            pgGestorClase.MostrarErrorProvider = false;
            pgGestorClase.SeparacionCabecera = 0;
            pgGestorClase.Tag = campoBuscador;
            CrearCampoBusqueda(campoBuscador, campo, pgGestorClase.Configuracion,
              campo.Valores);
            pgGestorClase.Dock = DockStyle.Fill;
            pgGestorClase.Margin = new Padding(0, 0, 10, 0);
            _TLParametros.Controls.Add(pgGestorClase, _Col_Valor, filaTabla);
            // Null event args are enough here because the handler reads only sender.
            CeldaOperador_SelectedIndexChanged(kryptonComboBox, null);
        }

        /// <summary>
        /// The clicked button's row is found from its cell position, and the swap is expressed by
        /// the lower row. Moving row 3 up swaps rows 2 and 3.
        /// </summary>
        private void CeldaBotonSubir_Click(object sender, EventArgs e)
        {
            if (sender is KryptonButton)
            {
                var control = sender as KryptonButton;
                MoverCamposBusqueda(_TLParametros.GetCellPosition(control).Row);
            }
        }

        /// <summary>
        /// Moving down is the same swap with the next row as the lower one. Row 3 down swaps rows 3
        /// and 4.
        /// </summary>
        private void CeldaBotonBajar_Click(object sender, EventArgs e)
        {
            if (sender is KryptonButton)
            {
                var control = sender as KryptonButton;
                MoverCamposBusqueda(_TLParametros.GetCellPosition(control).Row + 1);
            }
        }

        /// <summary>
        /// Removes a parameter unless it is mandatory, in which case a warning is shown instead.
        /// The data object comes from the check box Tag. The seven controls of the row are removed,
        /// but the table row itself remains.
        /// </summary>
        private void CeldaBotonEliminar_Click(object sender, EventArgs e)
        {
            if (sender is KryptonButton)
            {
                var control = sender as KryptonButton;
                int row = _TLParametros.GetCellPosition(control).Row;
                var checkConfigurable =
                  _TLParametros.GetControlFromPosition(_Col_Configurable, row) as
                    KryptonCheckBox;
                var campo = checkConfigurable.Tag as
                  PGCampoBusquedaInforme;
                if (!campo.Obligatorio)
                {
                    Informe.Configuracion.CamposBusqueda.Remove(campo);
                    for (int columna = 0; columna < _NumColumnasParametros; ++columna)
                        _TLParametros.Controls.Remove(_TLParametros.GetControlFromPosition(columna,
                          row));
                    ActualizarFlechasSubirBajarParametros();
                }
                else
                    PGMessageBox.Avisar(Modulo_Informes.Properties.Resources
                      .FGestionInformes_ElCampoSeleccionadoEsObligatorioYDebeAparecerE_Etc);
            }
        }

        /// <summary>
        /// Swaps the parameter at indiceAbajo with the one above it. Both rows' controls are
        /// removed, and each row is rebuilt from its data objects at the other position. For
        /// indiceAbajo 2, the field from row 2 is rebuilt at row 1 and the field from row 1 at row
        /// 2.
        /// </summary>
        private void MoverCamposBusqueda(int indiceAbajo)
        {
            Control botonSubirAbajo =
              _TLParametros.GetControlFromPosition(_Col_Subir, indiceAbajo);
            Control botonBajarAbajo =
              _TLParametros.GetControlFromPosition(_Col_Bajar, indiceAbajo);
            Control botonEliminarAbajo =
              _TLParametros.GetControlFromPosition(_Col_Eliminar, indiceAbajo);
            Control checkAbajo =
              _TLParametros.GetControlFromPosition(_Col_Configurable, indiceAbajo);
            Control etiquetaAbajo =
              _TLParametros.GetControlFromPosition(_Col_Campo, indiceAbajo);
            Control comboAbajo =
              _TLParametros.GetControlFromPosition(_Col_Operador, indiceAbajo);
            Control valorAbajo =
              _TLParametros.GetControlFromPosition(_Col_Valor, indiceAbajo);
            Control botonSubirArriba =
              _TLParametros.GetControlFromPosition(_Col_Subir, indiceAbajo - 1);
            Control botonBajarArriba =
              _TLParametros.GetControlFromPosition(_Col_Bajar, indiceAbajo - 1);
            Control botonEliminarArriba =
              _TLParametros.GetControlFromPosition(_Col_Eliminar, indiceAbajo - 1);
            Control checkArriba =
              _TLParametros.GetControlFromPosition(_Col_Configurable, indiceAbajo - 1);
            Control etiquetaArriba =
              _TLParametros.GetControlFromPosition(_Col_Campo, indiceAbajo - 1);
            Control comboArriba =
              _TLParametros.GetControlFromPosition(_Col_Operador, indiceAbajo - 1);
            Control valorArriba =
              _TLParametros.GetControlFromPosition(_Col_Valor, indiceAbajo - 1);
            var campoAbajo =
              (checkAbajo as KryptonCheckBox).Tag as
                PGCampoBusquedaInforme;
            var campoArriba =
              (checkArriba as KryptonCheckBox).Tag as
                PGCampoBusquedaInforme;
            // The search fields come from the value editors' Tag, which AnadirCampoBusqueda set.
            var campoBuscadorAbajo = (valorAbajo as GestorClase).Tag as PGCampoBusqueda;
            var campoBuscadorArriba = (valorArriba as GestorClase).Tag as PGCampoBusqueda;
            // The typed operator and value must be saved before the controls are removed. The
            // rebuild works only from the data objects, so anything not read here would be lost.
            // Each field keeps its list position; saving puts the list in screen order.
            LeerCampoParametros(indiceAbajo, Informe.Configuracion.CamposBusqueda.IndexOf(campoAbajo));
            LeerCampoParametros(indiceAbajo - 1, Informe.Configuracion.CamposBusqueda.IndexOf(campoArriba));
            // All fourteen controls are removed first, so both rows are empty when
            // AnadirCampoBusqueda fills them again.
            _TLParametros.Controls.Remove(botonSubirAbajo);
            _TLParametros.Controls.Remove(botonBajarAbajo);
            _TLParametros.Controls.Remove(botonEliminarAbajo);
            _TLParametros.Controls.Remove(checkAbajo);
            _TLParametros.Controls.Remove(etiquetaAbajo);
            _TLParametros.Controls.Remove(comboAbajo);
            _TLParametros.Controls.Remove(valorAbajo);
            _TLParametros.Controls.Remove(botonSubirArriba);
            _TLParametros.Controls.Remove(botonBajarArriba);
            _TLParametros.Controls.Remove(botonEliminarArriba);
            _TLParametros.Controls.Remove(checkArriba);
            _TLParametros.Controls.Remove(etiquetaArriba);
            _TLParametros.Controls.Remove(comboArriba);
            _TLParametros.Controls.Remove(valorArriba);
            AnadirCampoBusqueda(campoBuscadorAbajo, campoAbajo, indiceAbajo - 1);
            AnadirCampoBusqueda(campoBuscadorArriba, campoArriba, indiceAbajo);
            ActualizarFlechasSubirBajarParametros();
        }

        /// <summary>
        /// Keeps mandatory parameters configurable. Unticking one shows a warning and ticks the box
        /// again. That second change raises this handler once more, and it passes because the box
        /// is then checked.
        /// </summary>
        private void CeldaConfigurable_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is KryptonCheckBox)
            {
                var control = sender as KryptonCheckBox;
                int row = _TLParametros.GetCellPosition(control).Row;
                var checkConfigurable =
                  _TLParametros.GetControlFromPosition(_Col_Configurable, row) as
                    KryptonCheckBox;
                if ((checkConfigurable.Tag as
                  PGCampoBusquedaInforme).Obligatorio && !checkConfigurable.Checked)
                {
                    PGMessageBox.Avisar(Modulo_Informes.Properties.Resources
                      .FGestionInformes_ElCampoSeleccionadoEsObligatorioYDebeAparecerE_Etc);
                    (sender as KryptonCheckBox).Checked = true;
                }
            }
        }

        /// <summary>
        /// Shows the value editor, one column right of the operator (column 6), only when the
        /// selected operator takes a value or is CondicionAutomatica. Anything else hides it: no
        /// selection, an operator without a value, or a preset range of a date field, whose item
        /// value is a TipoRangoEspecial rather than an operator.
        /// </summary>
        private void CeldaOperador_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is KryptonComboBox)
            {
                var kryptonComboBox = sender as KryptonComboBox;
                var selectedItem = kryptonComboBox.SelectedItem as PGNucleo.ParCombo;
                var cellPosition = _TLParametros.GetCellPosition(kryptonComboBox);
                if (selectedItem != null && selectedItem.Valor is PGCampoBusqueda.TipoOperadorCampoBusqueda)
                {
                    if (PGCampoBusqueda.ListaOperadores.FirstOrDefault(
                      x => x.Tipo == (PGCampoBusqueda.TipoOperadorCampoBusqueda)
                       selectedItem.Valor).AdmiteValor || (PGCampoBusqueda.TipoOperadorCampoBusqueda)selectedItem.Valor == PGCampoBusqueda.TipoOperadorCampoBusqueda.CondicionAutomatica)
                    {
                        _TLParametros.GetControlFromPosition(cellPosition.Column + 1,
                          cellPosition.Row).Visible = true;
                        return;
                    }
                }

                _TLParametros.GetControlFromPosition(cellPosition.Column + 1, cellPosition.Row)
                  .Visible = false;
            }
        }

        private void CeldaOperador_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender is KryptonComboBox)
            {
                var kryptonComboBox = sender as KryptonComboBox;
                // Delete clears the operator, which LeerCampoParametros then stores as Vacio.
                if (e.KeyCode == Keys.Delete)
                {
                    kryptonComboBox.SelectedIndex = -1;
                    kryptonComboBox.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// After the user confirms, switches to the clicked view and resets the configuration from
        /// it. The result and parameter tables and the sort and group combos are rebuilt, and the
        /// report button is enabled. ConfigurarDeVista replaces the configuration, so earlier edits
        /// are discarded, which is what the question warns about.
        /// </summary>
        private void Vista_Click(object sender, EventArgs e)
        {
            if (!(sender is KryptonContextMenuItem) || !PGMessageBox.Preguntar(
              Modulo_Informes.Properties.Resources
                .ApartadoGestionInformes_PreguntaCambioInforme + "\n" +
              Modulo_Informes.Properties.Resources.ApartadoGestionInformes_Continuar,
              Modulo_Informes.Properties.Resources.ApartadoGestionInformes_TituloCambioInforme))
                return;
            SeleccionarVista(((sender as KryptonContextMenuItem).Tag as PGT_Vista).ID);
            _BInformes.Enabled = true;
            // ConfigurarDeVista must run before EscribirConfiguracionEnCampos, which rebuilds the
            // tables from the configuration it loads and from the view set by SeleccionarVista.
            ConfigurarDeVista((sender as KryptonContextMenuItem).Tag as PGT_Vista);
            EscribirConfiguracionEnCampos();
            ActualizarComboOrden();
            _CBOrden.SelectedItem = ParCombo.BuscarPorValor(_CBOrden,
              Informe.Configuracion.CampoOrden);
            ActualizarComboGrupo();
            _CBGrupo.SelectedItem = ParCombo.BuscarPorValor(_CBGrupo,
              Informe.Configuracion.CampoGrupo);
        }

        /// <summary>
        /// After the user confirms, acts on the clicked menu item. A PGT_Informe in Tag copies that
        /// report's configuration and permissions. A PGT_Vista in Tag, the none item, resets from
        /// the view. The tables and combos are then rebuilt from the new configuration.
        /// </summary>
        private void Informe_Click(object sender, EventArgs e)
        {
            if (!(sender is KryptonContextMenuItem) || !PGMessageBox.Preguntar(
              Modulo_Informes.Properties.Resources
                .ApartadoGestionInformes_PreguntaCambioInforme,
              Modulo_Informes.Properties.Resources.ApartadoGestionInformes_TituloCambioInforme))
                return;
            if ((sender as KryptonContextMenuItem).Tag is PGT_Informe)
            {
                var informeOrigen = (sender as KryptonContextMenuItem).Tag as PGT_Informe;
                SeleccionarInforme(informeOrigen.ID);
                Informe.CargarConfiguracion(informeOrigen.ID);
                foreach (PGCampoResultadoInforme campoResultadoInforme in Informe
                  .Configuracion.CamposResultado)
                {
                    // Fields hidden in the source report become restricted, so
                    // EscribirConfiguracionEnCampos gives them no row and they cannot be shown in
                    // the copy.
                    if (!campoResultadoInforme.Mostrar)
                        campoResultadoInforme.Restringido = true;
                }

                // The copy's permissions start from the source report's profiles. The -1 profile
                // is always checked and read-only.
                _DGPermisos.Rows.Clear();
                List<int> permisos = Informe.DarPermisosInforme(informeOrigen.ID);
                foreach (PGT_Perfil grupo in Informe.Grupos)
                {
                    var dataGridViewRow = new DataGridViewRow();
                    var kryptonDataGridViewCheckBoxCell = new KryptonDataGridViewCheckBoxCell();
                    dataGridViewRow.Cells.Add(kryptonDataGridViewCheckBoxCell);
                    if (grupo.ID == -1)
                    {
                        kryptonDataGridViewCheckBoxCell.Value = true;
                        kryptonDataGridViewCheckBoxCell.ReadOnly = true;
                    }
                    else
                        kryptonDataGridViewCheckBoxCell.Value = permisos.Contains(grupo.ID);
                    var dataGridViewCell = new KryptonDataGridViewTextBoxCell();
                    dataGridViewRow.Cells.Add(dataGridViewCell);
                    dataGridViewCell.ReadOnly = true;
                    dataGridViewCell.Value = grupo.Nombre;
                    dataGridViewRow.Tag = grupo.ID;
                    _DGPermisos.Rows.Add(dataGridViewRow);
                }
            }
            else if ((sender as KryptonContextMenuItem).Tag is PGT_Vista)
                ConfigurarDeVista((sender as KryptonContextMenuItem).Tag as PGT_Vista);
            EscribirConfiguracionEnCampos();
            ActualizarComboOrden();
            _CBOrden.SelectedItem = ParCombo.BuscarPorValor(_CBOrden,
              Informe.Configuracion.CampoOrden);
            ActualizarComboGrupo();
            if (string.IsNullOrEmpty(Informe.Configuracion.CampoOrden))
                return;
            _CBGrupo.SelectedItem = ParCombo.BuscarPorValor(_CBGrupo,
              Informe.Configuracion.CampoGrupo);
        }

        /// <summary>
        /// Resets the configuration from the view's search configuration, with every result field
        /// shown and the view's sort and audio fields. Only the fixed -1 profile stays checked. If
        /// the module is not licensed, vistasInforme is null and the query above throws before
        /// the null check.
        /// </summary>
        private void ConfigurarDeVista(PGT_Vista vista)
        {
            SeleccionarVistaEnInforme(vista.ID);
            List<PGVistaInforme> vistasInforme = (
              from x in ContenedorCliente.ModulosLicenciados
              where x.ID == vista.IDModulo
              select x.VistasInforme)
              .FirstOrDefault();
            PGConfigBuscador configBuscador = (
              from x in vistasInforme
              where x.ID == vista.ID
              select x.ConfigBuscador)
              .FirstOrDefault();
            if (configBuscador == null || vistasInforme == null)
                throw new PGExcepcion_ElementoNoEncontrado(Modulo_Informes.Properties.Resources.FGestionInformes_ElInformeCorrespondeAUnaVistaOUnModuloQueNoExiste);
            Informe.CargarConfiguracion(configBuscador);
            foreach (PGCampoResultadoInforme campoResultadoInforme in
              Informe.Configuracion.CamposResultado)
                campoResultadoInforme.Mostrar = true;
            Informe.Configuracion.CampoOrden = configBuscador.CampoOrden;
            Informe.Configuracion.CampoAudio = configBuscador.CampoAudio;
            _DGPermisos.Rows.Clear();
            foreach (PGT_Perfil grupo in Informe.Grupos)
            {
                var dataGridViewRow = new DataGridViewRow();
                var kryptonDataGridViewCheckBoxCell = new KryptonDataGridViewCheckBoxCell();
                dataGridViewRow.Cells.Add(kryptonDataGridViewCheckBoxCell);
                if (grupo.ID == -1)
                {
                    kryptonDataGridViewCheckBoxCell.Value = true;
                    kryptonDataGridViewCheckBoxCell.ReadOnly = true;
                }
                else
                    kryptonDataGridViewCheckBoxCell.Value = false;
                var dataGridViewCell = new KryptonDataGridViewTextBoxCell();
                dataGridViewRow.Cells.Add(dataGridViewCell);
                dataGridViewCell.ReadOnly = true;
                dataGridViewCell.Value = grupo.Nombre;
                dataGridViewRow.Tag = grupo.ID;
                _DGPermisos.Rows.Add(dataGridViewRow);
            }
        }

        /// <summary>
        /// Commits a check box edit at once, so CellValueChanged fires on the click instead of when
        /// the cell loses focus.
        /// </summary>
        private void _DGCamposResultado_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            _DGCamposResultado.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Only a change in the show column matters. Both combos are rebuilt and their selections
        /// kept where possible: the sort combo by its previous value, and the group combo by the
        /// stored CampoGrupo.
        /// </summary>
        private void _DGCamposResultado_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 0)
                return;
            object selectedItem = _CBOrden.SelectedItem;
            ActualizarComboOrden();
            if (selectedItem != null)
                _CBOrden.SelectedItem =
                  ParCombo.BuscarPorValor(_CBOrden, (selectedItem as PGNucleo.ParCombo).Valor);
            selectedItem = _CBGrupo.SelectedItem;
            ActualizarComboGrupo();
            if (selectedItem == null)
                return;
            _CBGrupo.SelectedItem =
              ParCombo.BuscarPorValor(_CBGrupo, Informe.Configuracion.CampoGrupo);
        }

        /// <summary>
        /// Moves the single selected result row up one place. It does nothing for the top row, for
        /// zero or several selected rows, or when there are fewer than two rows. For index 3, rows
        /// 2 and 3 are removed at 2, then the old row 2 is inserted at 2 and the selected row at 2
        /// before it, leaving the selected row at 2.
        /// </summary>
        private void _BSubir_Click(object sender, EventArgs e)
        {
            if (_DGCamposResultado.SelectedRows.Count != 1 || _DGCamposResultado.Rows.Count < 2 ||
                _DGCamposResultado.SelectedRows[0].Index == 0)
                return;
            int index = _DGCamposResultado.SelectedRows[0].Index;
            DataGridViewRow row = _DGCamposResultado.Rows[index];
            DataGridViewRow dataGridViewRow = _DGCamposResultado.Rows[index - 1];
            _DGCamposResultado.Rows.RemoveAt(index - 1);
            _DGCamposResultado.Rows.RemoveAt(index - 1);
            _DGCamposResultado.Rows.Insert(index - 1, dataGridViewRow);
            _DGCamposResultado.Rows.Insert(index - 1, row);
            _DGCamposResultado.Rows[index].Selected = false;
            _DGCamposResultado.Rows[index - 1].Selected = true;
        }

        /// <summary>
        /// Moves the selected row down one place. For index 3, rows 3 and 4 are removed at 3, then
        /// the selected row is inserted at 3 and the old row 4 at 3 before it, so the selected row
        /// ends at 4.
        /// </summary>
        private void _BBajar_Click(object sender, EventArgs e)
        {
            if (_DGCamposResultado.SelectedRows.Count != 1 || _DGCamposResultado.Rows.Count < 2 ||
                _DGCamposResultado.SelectedRows[0].Index ==
                _DGCamposResultado.Rows.Count - 1)
                return;
            int index = _DGCamposResultado.SelectedRows[0].Index;
            DataGridViewRow row = _DGCamposResultado.Rows[index];
            DataGridViewRow dataGridViewRow = _DGCamposResultado.Rows[index + 1];
            _DGCamposResultado.Rows.RemoveAt(index);
            _DGCamposResultado.Rows.RemoveAt(index);
            _DGCamposResultado.Rows.Insert(index, row);
            _DGCamposResultado.Rows.Insert(index, dataGridViewRow);
            _DGCamposResultado.Rows[index].Selected = false;
            _DGCamposResultado.Rows[index + 1].Selected = true;
        }

        /// <summary>
        /// Moves the selected row to the bottom. It is removed, the row that slides into its index
        /// is deselected, and it is added back at the end and selected.
        /// </summary>
        private void _BAbajo_Click(object sender, EventArgs e)
        {
            if (_DGCamposResultado.SelectedRows.Count != 1 || _DGCamposResultado.Rows.Count < 2 ||
                _DGCamposResultado.SelectedRows[0].Index ==
                _DGCamposResultado.Rows.Count - 1)
                return;
            int index = _DGCamposResultado.SelectedRows[0].Index;
            DataGridViewRow row = _DGCamposResultado.Rows[index];
            _DGCamposResultado.Rows.RemoveAt(index);
            _DGCamposResultado.Rows[index].Selected = false;
            _DGCamposResultado.Rows.Add(row);
            _DGCamposResultado.Rows[_DGCamposResultado.Rows.Count - 1].Selected = true;
        }

        /// <summary>
        /// Moves the selected row to the top and selects it there.
        /// </summary>
        private void _BArriba_Click(object sender, EventArgs e)
        {
            if (_DGCamposResultado.SelectedRows.Count != 1 || _DGCamposResultado.Rows.Count < 2 ||
                _DGCamposResultado.SelectedRows[0].Index == 0)
                return;
            int index = _DGCamposResultado.SelectedRows[0].Index;
            DataGridViewRow row = _DGCamposResultado.Rows[index];
            _DGCamposResultado.Rows.RemoveAt(index);
            _DGCamposResultado.Rows.Insert(0, row);
            _DGCamposResultado.Rows[0].Selected = true;
        }

        /// <summary>
        /// Rebuilds the permission grid with one row per profile in Informe.Grupos: a check box,
        /// then a read-only name, with the profile ID in the row's Tag. The -1 profile is always
        /// checked and read-only. Other profiles are checked when the report already has a link to
        /// them.
        /// </summary>
        private void EscribirPermisosEnControl()
        {
            _DGPermisos.Rows.Clear();
            foreach (PGT_Perfil grupo in Informe.Grupos)
            {
                var dataGridViewRow = new DataGridViewRow();
                var kryptonDataGridViewCheckBoxCell = new KryptonDataGridViewCheckBoxCell();
                dataGridViewRow.Cells.Add(kryptonDataGridViewCheckBoxCell);
                if (grupo.ID == -1)
                {
                    kryptonDataGridViewCheckBoxCell.Value = true;
                    kryptonDataGridViewCheckBoxCell.ReadOnly = true;
                }
                else
                    kryptonDataGridViewCheckBoxCell.Value =
                      Informe.Informe.PGT_Permiso_Perfil_Informes
                        .Count(x => x.IDPerfil == grupo.ID) != 0;
                var dataGridViewCell = new KryptonDataGridViewTextBoxCell();
                dataGridViewRow.Cells.Add(dataGridViewCell);
                dataGridViewCell.ReadOnly = true;
                dataGridViewCell.Value = grupo.Nombre;
                dataGridViewRow.Tag = grupo.ID;
                _DGPermisos.Rows.Add(dataGridViewRow);
            }
        }

        /// <summary>
        /// Opens the view menu built in FGestionInformes_Load.
        /// </summary>
        private void _BVistas_Click(object sender, EventArgs e)
        {
            _MVistas.Show(this, KryptonContextMenuPositionH.Before,
              KryptonContextMenuPositionV.Below);
        }

        /// <summary>
        /// Opens the report menu built by RellenarInformesVista.
        /// </summary>
        private void _BInformes_Click(object sender, EventArgs e)
        {
            _MInformes.Show(this, KryptonContextMenuPositionH.Before,
              KryptonContextMenuPositionV.Below);
        }

        /// <summary>
        /// Appends the field chosen in the add combo as a new parameter at the bottom. The new
        /// parameter is configurable and has no operator yet. The lookups throw
        /// PGExcepcion_ElementoNoEncontrado when the current view's module is not licensed or the
        /// view is missing.
        /// </summary>
        private void _BAnadir_Click(object sender, EventArgs e)
        {
            if (_CBNuevoCampo.SelectedItem == null)
                return;
            var vistasInforme = (from x in ContenedorCliente.ModulosLicenciados
                where x.ID == _VistaActual.IDModulo
                select x.VistasInforme).FirstOrDefault();
            if (vistasInforme == null)
                throw new PGExcepcion_ElementoNoEncontrado(Modulo_Informes.Properties.Resources.FGestionInformes_ElInformeCorrespondeAUnModuloQueNoExisteONoSeTienePermiso);
            var configBuscador = vistasInforme.Where(x => x.ID == _VistaActual.ID)
              .Select(x => x.ConfigBuscador).FirstOrDefault();
            if (configBuscador == null)
                throw new PGExcepcion_ElementoNoEncontrado(Modulo_Informes.Properties.Resources.FGestionInformes_ElInformeCorrespondeAUnaVistaQueNoExiste);
            // The new row goes at the current RowCount, the first row after every existing one,
            // including any rows left empty by deletes.
            int fila = _TLParametros.RowCount;
            var campoBuscador =
              (PGCampoBusqueda)((PGNucleo.ParCombo)_CBNuevoCampo.SelectedItem).Valor;
            var campo =
              new PGCampoBusquedaInforme();
            campo.Configurable = true;
            campo.Campo = campoBuscador.Campo;
            campo.Titulo = campoBuscador.Titulo;
            // Vacio with null values means no operator yet, so the combo starts empty and the
            // value editor starts hidden.
            campo.Operador = PGCampoBusqueda.TipoOperadorCampoBusqueda.Vacio;
            campo.Valores = null;
            Informe.Configuracion.CamposBusqueda.Add(campo);
            tableLayoutPanel1.SuspendLayout();
            AnadirCampoBusqueda(campoBuscador, campo, fila);
            ++_TLParametros.RowCount;
            ActualizarFlechasSubirBajarParametros();
            tableLayoutPanel1.ResumeLayout(true);
        }

        /// <summary>
        /// Copies one parameter row back into its PGCampoBusquedaInforme, which the row's check box
        /// carries in its Tag. It also moves that object within CamposBusqueda to index indiceLista,
        /// so the list order follows the on-screen order. If no operator is selected, the row
        /// becomes Vacio with null values.
        /// </summary>
        private void LeerCampoParametros(int fila, int indiceLista)
        {
            var checkConfigurable =
              _TLParametros.GetControlFromPosition(_Col_Configurable, fila) as KryptonCheckBox;
            var etiquetaCampo =
              _TLParametros.GetControlFromPosition(_Col_Campo, fila) as KryptonLabel;
            var comboOperador =
              _TLParametros.GetControlFromPosition(_Col_Operador, fila) as KryptonComboBox;
            var gestorValor =
              _TLParametros.GetControlFromPosition(_Col_Valor, fila) as GestorClase;
            var campoBuscador = gestorValor.Tag as PGCampoBusqueda;
            var campo = checkConfigurable.Tag as PGCampoBusquedaInforme;
            // The configurable flag and the title are copied back for every row, whatever its
            // operator.
            campo.Configurable = checkConfigurable.Checked;
            campo.Titulo = etiquetaCampo.Text;
            // The object is repositioned only when it is in the list and its index differs from
            // indiceLista. IndexOf returns -1 for a row whose object was already removed.
            int indiceActual = Informe.Configuracion.CamposBusqueda.IndexOf(campo);
            if (indiceActual != -1 && indiceActual != indiceLista)
            {
                Informe.Configuracion.CamposBusqueda.Remove(campo);
                Informe.Configuracion.CamposBusqueda.Insert(indiceLista, campo);
            }

            // A date range's operator combo holds either a preset range or the CondicionAutomatica
            // entry. A preset is stored as CondicionAutomatica with the TipoRangoEspecial as its
            // only value, which is how AnadirCampoBusqueda finds it again. The CondicionAutomatica
            // entry stores the range editor's value instead.
            if (campoBuscador is PGCampoBusqueda_RangoFecha)
            {
                if (comboOperador.SelectedIndex != -1)
                {
                    var selectedItem = comboOperador.SelectedItem as
                      PGNucleo.ParCombo;
                    if (selectedItem.Valor is PGConfigInforme.TipoRangoEspecial)
                    {
                        campo.Valores = null;
                        campo.Operador = PGCampoBusqueda.TipoOperadorCampoBusqueda.CondicionAutomatica;
                        campo.Valores =
                          new List<object>()
                          {
                            selectedItem.Valor
                          };
                    }
                    else
                    {
                        campo.Operador =
                          (PGCampoBusqueda.TipoOperadorCampoBusqueda)(
                            comboOperador.SelectedItem as PGNucleo.ParCombo).Valor;
                        campo.Valores =
                          new List<object>()
                          {
                            gestorValor.CampoPosicion(0)
                              .Valor
                          };
                    }
                }
                else
                {
                    campo.Operador = PGCampoBusqueda.TipoOperadorCampoBusqueda.Vacio;
                    campo.Valores = null;
                }
            }
            else if (campoBuscador is PGCampoBusqueda_ComboBox)
            {
                // Combo fields store the editor's value, cast to List<object>, as the whole values
                // list for every operator.
                if (comboOperador.SelectedIndex != -1)
                {
                    if ((PGCampoBusqueda.TipoOperadorCampoBusqueda)(
                      comboOperador.SelectedItem as PGNucleo.ParCombo).Valor ==
                        PGCampoBusqueda.TipoOperadorCampoBusqueda.IgualAlgunaOpcion)
                    {
                        campo.Operador =
                          (PGCampoBusqueda.TipoOperadorCampoBusqueda)(
                            comboOperador.SelectedItem as PGNucleo.ParCombo).Valor;
                        campo.Valores = (List<object>)
                          gestorValor.CampoPosicion(0).Valor;
                    }
                    else
                    {
                        campo.Operador =
                          (PGCampoBusqueda.TipoOperadorCampoBusqueda)(
                            comboOperador.SelectedItem as PGNucleo.ParCombo).Valor;
                        campo.Valores =
                          (List<object>)gestorValor.CampoPosicion(0).Valor;
                    }
                }
                else
                {
                    campo.Operador = PGCampoBusqueda.TipoOperadorCampoBusqueda.Vacio;
                    campo.Valores = null;
                }
            }
            else if (comboOperador.SelectedIndex != -1)
            {
                campo.Operador =
                  (PGCampoBusqueda.TipoOperadorCampoBusqueda)(
                    comboOperador.SelectedItem as PGNucleo.ParCombo).Valor;
                campo.Valores =
                  new List<object>()
                  {
                    gestorValor.CampoPosicion(0).Valor
                  };
            }
            else
            {
                campo.Operador = PGCampoBusqueda.TipoOperadorCampoBusqueda.Vacio;
                campo.Valores = null;
            }
        }

        /// <summary>
        /// Enables the up button on every row but the first and those just below an empty row, and
        /// the down button on every row but the last. A row left empty by a delete has no down
        /// button. In that case the previous row's down button is disabled, and the try swallows
        /// the null this gives on row 0 or when the previous row is empty too.
        /// </summary>
        private void ActualizarFlechasSubirBajarParametros()
        {
            for (int fila = 0; fila < _TLParametros.RowCount; ++fila)
            {
                var botonSubir =
                  _TLParametros.GetControlFromPosition(_Col_Subir, fila) as KryptonButton;
                if (botonSubir != null)
                {
                    botonSubir.Enabled = fila != 0 &&
                      _TLParametros.GetControlFromPosition(_Col_Subir, fila - 1) != null;
                    // Arrow images are reassigned on every refresh, replacing the ones set when
                    // the row was built.
                    botonSubir.Values.Image = PGUtilidades.GenerarBitmapDeImagen(PGNucleo.Properties.Resources
                      .FlechaArriba, new Size(16, 16));
                }

                var botonBajar =
                  _TLParametros.GetControlFromPosition(_Col_Bajar, fila) as KryptonButton;
                if (botonBajar != null)
                {
                    botonBajar.Enabled = fila != _TLParametros.RowCount - 1;
                    botonBajar.Values.Image = PGUtilidades.GenerarBitmapDeImagen(PGNucleo.Properties.Resources
                      .FlechaAbajo, new Size(16, 16));
                }
                else
                {
                    try
                    {
                        botonBajar =
                            _TLParametros.GetControlFromPosition(_Col_Bajar, fila - 1) as KryptonButton;
                        botonBajar.Enabled = false;
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
        }

        /// <summary>
        /// Handling DataError, even with an empty body, keeps the grid from showing its own error
        /// dialog for bad cell values.
        /// </summary>
        private void _DGCamposResultado_DataError(
          object sender,
          DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Only the width column (2) is checked, using the cell's Value. A null or empty value is
        /// accepted. Otherwise it must parse as an integer of 0 or more; if not, a warning is shown
        /// and Cancel is set, which keeps the cell in edit.
        /// </summary>
        private void _DGCamposResultado_CellValidating(
          object sender,
          DataGridViewCellValidatingEventArgs e)
        {
            object valor = _DGCamposResultado.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (e.ColumnIndex != 2)
                return;
            if (valor == null || string.IsNullOrEmpty(valor.ToString()))
            {
                e.Cancel = false;
            }
            else
            {
                int result;
                if (!int.TryParse(valor.ToString(), out result))
                {
                    e.Cancel = true;
                    PGMessageBox.Avisar("La columna Tamaño sólo admite valores enteros positivos");
                    return;
                }
                if (result < 0)
                {
                    PGMessageBox.Avisar("La columna Tamaño sólo admite valores enteros positivos");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// After a width edit, a non-empty value that is not an integer of 0 or more is replaced by
        /// _TamañoInicial, the value held when editing began. A valid value is written back as it
        /// is. With a start value of 20 and a value of -5, the cell returns to 20.
        /// </summary>
        private void _DGCamposResultado_CellEndEdit(
          object sender,
          DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 2)
                return;
            object valor = _DGCamposResultado.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (valor == null || string.IsNullOrEmpty(valor.ToString()))
                return;
            int result;
            if (!int.TryParse(valor.ToString(), out result) || result < 0)
                _DGCamposResultado.Rows[e.RowIndex].Cells[e.ColumnIndex].Value =
                  _TamañoInicial;
            else
                _DGCamposResultado.Rows[e.RowIndex].Cells[e.ColumnIndex].Value =
                  valor;
        }

        /// <summary>
        /// Remembers the width cell's value before editing as an int, or null when the cell is
        /// empty or not a number. CellEndEdit restores this value for invalid input.
        /// </summary>
        private void _DGCamposResultado_CellBeginEdit(
          object sender,
          DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex != 2)
                return;
            if (_DGCamposResultado.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
            {
                _TamañoInicial = null;
            }
            else
            {
                int result;
                if (int.TryParse(_DGCamposResultado.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out result))
                    _TamañoInicial = result;
                else
                    _TamañoInicial = null;
            }
        }

        /// <summary>
        /// Delete clears the group choice, so the report is stored ungrouped with the same-sheet
        /// flag off.
        /// </summary>
        private void _CBGrupo_KeyDown(object sender, KeyEventArgs e)
        {
            if (!(sender is KryptonComboBox))
                return;
            var kryptonComboBox = sender as KryptonComboBox;
            if (e.KeyCode != Keys.Delete)
                return;
            kryptonComboBox.SelectedIndex = -1;
            kryptonComboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// Enables the same-sheet option only while a group field is chosen. Clearing the group
        /// also unticks it.
        /// </summary>
        private void _CBGrupo_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_CBGrupo.SelectedItem == null)
            {
                _CBExcelMismoSheet.Enabled = false;
                _CBExcelMismoSheet.Checked = false;
            }
            else
            {
                if (_CBExcelMismoSheet.Enabled)
                    return;
                _CBExcelMismoSheet.Enabled = true;
            }
        }
        #endregion

        #region DISPOSE

        /// <summary>
        /// Disposes the components container, then lets the base window dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region VARIABLES GENERADAS POR EL DISEÑADOR
        /// <summary>
        /// Container for components that Dispose releases.
        /// </summary>
        private IContainer components;
        private KryptonContextMenu _MVistas;
        private KryptonContextMenu _MInformes;
        /// <summary>
        /// One row per profile, with the check box in cell 0 and the profile ID in the row's Tag.
        /// </summary>
        private KryptonDataGridView _DGPermisos;
        private KryptonDataGridViewCheckBoxColumn kryptonDataGridViewCheckBoxColumn1;
        private KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn1;
        private KryptonHeaderGroup kryptonHeaderGroup3;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup3;
        private KryptonHeaderGroup kryptonHeaderGroup4;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup4;
        /// <summary>
        /// Sits above _TLParametros in tableLayoutPanel1. Its seven columns mirror the seven
        /// columns of a parameter row.
        /// </summary>
        private KryptonDataGridView _DGParametros;
        /// <summary>
        /// Holds the parameter rows built at run time by AnadirCampoBusqueda.
        /// </summary>
        private PGTableLayoutPanel _TLParametros;
        private FlowLayoutPanel flowLayoutPanel1;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        /// <summary>
        /// Tag holds the chosen PGT_Informe, or the view itself when none is chosen.
        /// </summary>
        private KryptonDropButton _BInformes;
        private KryptonLabel kryptonLabel2;
        /// <summary>
        /// Tag holds the current PGT_Vista, which LeerDatosDeControles saves as the report's view.
        /// </summary>
        private KryptonDropButton _BVistas;
        private KryptonLabel kryptonLabel1;
        /// <summary>
        /// Edits the report's Nombre and Descripcion through a PGT_Informe data source.
        /// </summary>
        private GestorClase _GCInforme;
        private KryptonHeaderGroup kryptonHeaderGroup2;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
        private KryptonGroup _PanelCamposVis;
        private KryptonButton _BBajar;
        private KryptonButton _BSubir;
        private KryptonRadioButton _RBDescendente;
        private KryptonRadioButton _RBAscendente;
        private KryptonComboBox _CBOrden;
        private KryptonLabel _LOrden;
        private TableLayoutPanel tableLayoutPanel1;
        private PGTableLayoutPanel _TLAnadir;
        private KryptonComboBox _CBNuevoCampo;
        private KryptonButton _BAnadir;
        private KryptonLabel _LAñadirCampo;
        private KryptonGroupBox kryptonGroupBox1;
        private KryptonGroupBox kryptonGroupBox2;
        private KryptonComboBox _CBGrupo;
        private KryptonLabel kryptonLabel3;
        private KryptonButton _BArriba;
        private KryptonButton _BAbajo;
        /// <summary>
        /// Columns: show check box, title, width and field name, read by index 0 to 3 throughout
        /// the class.
        /// </summary>
        private KryptonDataGridView _DGCamposResultado;
        /// <summary>
        /// Bulk tick or clear action for the show column.
        /// </summary>
        private KryptonComboBox _CBCheck;
        private KryptonLabel kryptonLabel4;
        private KryptonDataGridViewButtonColumn _CSubir;
        private KryptonDataGridViewButtonColumn _CBajar;
        private KryptonDataGridViewButtonColumn _CEliminar;
        private KryptonDataGridViewCheckBoxColumn _ColumnaConfigurable;
        private DataGridViewTextBoxColumn _CNom;
        private DataGridViewComboBoxColumn _ColumnaOperador;
        private KryptonDataGridViewButtonColumn _ColumaValor;
        /// <summary>
        /// Width cell value saved by CellBeginEdit, an int or null, and restored by CellEndEdit for
        /// invalid input.
        /// </summary>
        private object _TamañoInicial;
        private KryptonDataGridViewCheckBoxColumn _ColumnaMostrar;
        private KryptonDataGridViewTextBoxColumn _ColumnaCampo;
        private DataGridViewTextBoxColumn _Tamano;
        private DataGridViewTextBoxColumn _NombreCampo;
        /// <summary>
        /// Same-sheet option for grouped results. It is enabled only while a group field is chosen.
        /// </summary>
        private KryptonCheckBox _CBExcelMismoSheet;



        /// <summary>
        /// Creates the static controls and wires their event handlers. The view and report
        /// selectors, the name editor and the result column settings go in the first category
        /// panel, the parameters in the second and the permissions in the third. The three
        /// PGCategoriaVentana entries map to panels 0, 1 and 2.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FGestionInformes));
            CampoTexto campoTexto1 = new CampoTexto();
            CampoTexto campoTabla2 = new CampoTexto();
            OrigenDatos_Objeto origenDatosObjeto1 = new OrigenDatos_Objeto();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            PGCategoriaVentana pgCategoriaVentana1 = new PGCategoriaVentana();
            PGCategoriaVentana pgCategoriaVentana2 = new PGCategoriaVentana();
            PGCategoriaVentana pgCategoriaVentana3 = new PGCategoriaVentana();
            _MInformes = new KryptonContextMenu();
            _MVistas = new KryptonContextMenu();
            _DGPermisos = new KryptonDataGridView();
            kryptonDataGridViewCheckBoxColumn1 = new KryptonDataGridViewCheckBoxColumn();
            kryptonDataGridViewTextBoxColumn1 = new KryptonDataGridViewTextBoxColumn();
            kryptonHeaderGroup3 = new KryptonHeaderGroup();
            buttonSpecHeaderGroup3 = new ButtonSpecHeaderGroup();
            _DGParametros = new KryptonDataGridView();
            _CSubir = new KryptonDataGridViewButtonColumn();
            _CBajar = new KryptonDataGridViewButtonColumn();
            _CEliminar = new KryptonDataGridViewButtonColumn();
            _ColumnaConfigurable = new KryptonDataGridViewCheckBoxColumn();
            _CNom = new DataGridViewTextBoxColumn();
            _ColumnaOperador = new DataGridViewComboBoxColumn();
            _ColumaValor = new KryptonDataGridViewButtonColumn();
            kryptonHeaderGroup4 = new KryptonHeaderGroup();
            buttonSpecHeaderGroup4 = new ButtonSpecHeaderGroup();
            tableLayoutPanel1 = new TableLayoutPanel();
            _TLAnadir = new PGTableLayoutPanel();
            _CBNuevoCampo = new KryptonComboBox();
            _LAñadirCampo = new KryptonLabel();
            _BAnadir = new KryptonButton();
            _TLParametros = new PGTableLayoutPanel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            kryptonHeaderGroup1 = new KryptonHeaderGroup();
            buttonSpecHeaderGroup1 = new ButtonSpecHeaderGroup();
            _BInformes = new KryptonDropButton();
            kryptonLabel2 = new KryptonLabel();
            _BVistas = new KryptonDropButton();
            kryptonLabel1 = new KryptonLabel();
            _GCInforme = new GestorClase();
            kryptonHeaderGroup2 = new KryptonHeaderGroup();
            buttonSpecHeaderGroup2 = new ButtonSpecHeaderGroup();
            _BAbajo = new KryptonButton();
            _BArriba = new KryptonButton();
            kryptonGroupBox2 = new KryptonGroupBox();
            _CBExcelMismoSheet = new KryptonCheckBox();
            _CBGrupo = new KryptonComboBox();
            kryptonLabel3 = new KryptonLabel();
            kryptonGroupBox1 = new KryptonGroupBox();
            _CBOrden = new KryptonComboBox();
            _LOrden = new KryptonLabel();
            _RBAscendente = new KryptonRadioButton();
            _RBDescendente = new KryptonRadioButton();
            _BBajar = new KryptonButton();
            _BSubir = new KryptonButton();
            _PanelCamposVis = new KryptonGroup();
            kryptonLabel4 = new KryptonLabel();
            _CBCheck = new KryptonComboBox();
            _DGCamposResultado = new KryptonDataGridView();
            _ColumnaMostrar = new KryptonDataGridViewCheckBoxColumn();
            _ColumnaCampo = new KryptonDataGridViewTextBoxColumn();
            _Tamano = new DataGridViewTextBoxColumn();
            _NombreCampo = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)PanelCategoria1).BeginInit();
            PanelCategoria1.SuspendLayout();
            ((ISupportInitialize)PanelCategoria2).BeginInit();
            PanelCategoria2.SuspendLayout();
            ((ISupportInitialize)PanelCategoria3).BeginInit();
            PanelCategoria3.SuspendLayout();
            ((ISupportInitialize)PanelCategoria4).BeginInit();
            ((ISupportInitialize)PanelCategoria5).BeginInit();
            ((ISupportInitialize)PanelCategoria6).BeginInit();
            ((ISupportInitialize)PanelCategoria7).BeginInit();
            ((ISupportInitialize)PanelCategoria8).BeginInit();
            ((ISupportInitialize)PanelCategoria9).BeginInit();
            ((ISupportInitialize)PanelCategoria10).BeginInit();
            ((ISupportInitialize)PanelCategoria11).BeginInit();
            ((ISupportInitialize)PanelCategoria12).BeginInit();
            ((ISupportInitialize)PanelCategoria13).BeginInit();
            ((ISupportInitialize)PanelCategoria14).BeginInit();
            ((ISupportInitialize)PanelCategoria15).BeginInit();
            ((ISupportInitialize)PanelCategoria16).BeginInit();
            ((ISupportInitialize)PanelCategoria17).BeginInit();
            ((ISupportInitialize)PanelCategoria18).BeginInit();
            ((ISupportInitialize)PanelCategoria19).BeginInit();
            ((ISupportInitialize)PanelCategoria20).BeginInit();
            ((ISupportInitialize)_PanelFondo).BeginInit();
            ((ISupportInitialize)_DGPermisos).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroup3).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroup3.Panel).BeginInit();
            kryptonHeaderGroup3.Panel.SuspendLayout();
            kryptonHeaderGroup3.SuspendLayout();
            ((ISupportInitialize)_DGParametros).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroup4).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroup4.Panel).BeginInit();
            kryptonHeaderGroup4.Panel.SuspendLayout();
            kryptonHeaderGroup4.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            _TLAnadir.SuspendLayout();
            ((ISupportInitialize)_CBNuevoCampo).BeginInit();
            flowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)kryptonHeaderGroup1).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroup1.Panel).BeginInit();
            kryptonHeaderGroup1.Panel.SuspendLayout();
            kryptonHeaderGroup1.SuspendLayout();
            ((ISupportInitialize)_GCInforme).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroup2).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroup2.Panel).BeginInit();
            kryptonHeaderGroup2.Panel.SuspendLayout();
            kryptonHeaderGroup2.SuspendLayout();
            ((ISupportInitialize)kryptonGroupBox2).BeginInit();
            ((ISupportInitialize)kryptonGroupBox2.Panel).BeginInit();
            kryptonGroupBox2.Panel.SuspendLayout();
            kryptonGroupBox2.SuspendLayout();
            ((ISupportInitialize)_CBGrupo).BeginInit();
            ((ISupportInitialize)kryptonGroupBox1).BeginInit();
            ((ISupportInitialize)kryptonGroupBox1.Panel).BeginInit();
            kryptonGroupBox1.Panel.SuspendLayout();
            kryptonGroupBox1.SuspendLayout();
            ((ISupportInitialize)_CBOrden).BeginInit();
            ((ISupportInitialize)_PanelCamposVis).BeginInit();
            ((ISupportInitialize)_PanelCamposVis.Panel).BeginInit();
            _PanelCamposVis.Panel.SuspendLayout();
            _PanelCamposVis.SuspendLayout();
            ((ISupportInitialize)_CBCheck).BeginInit();
            ((ISupportInitialize)_DGCamposResultado).BeginInit();
            SuspendLayout();
            // 
            // PanelCategoria1
            // 
            PanelCategoria1.Controls.Add(flowLayoutPanel1);
            // 
            // PanelCategoria2
            // 
            PanelCategoria2.Controls.Add(kryptonHeaderGroup4);
            // 
            // PanelCategoria3
            // 
            PanelCategoria3.Controls.Add(kryptonHeaderGroup3);
            // 
            // _DGPermisos
            // 
            _DGPermisos.AllowUserToAddRows = false;
            _DGPermisos.AllowUserToDeleteRows = false;
            _DGPermisos.AllowUserToResizeColumns = false;
            _DGPermisos.AllowUserToResizeRows = false;
            _DGPermisos.Columns.AddRange(new DataGridViewColumn[] { kryptonDataGridViewCheckBoxColumn1, kryptonDataGridViewTextBoxColumn1 });
            _DGPermisos.GridStyles.Style = DataGridViewStyle.Custom1;
            _DGPermisos.GridStyles.StyleBackground = PaletteBackStyle.GridBackgroundCustom1;
            _DGPermisos.GridStyles.StyleColumn = GridStyle.Custom1;
            _DGPermisos.GridStyles.StyleDataCells = GridStyle.Custom1;
            _DGPermisos.GridStyles.StyleRow = GridStyle.Custom1;
            resources.ApplyResources(_DGPermisos, "_DGPermisos");
            _DGPermisos.MultiSelect = false;
            _DGPermisos.Name = "_DGPermisos";
            _DGPermisos.RowHeadersVisible = false;
            _DGPermisos.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            _DGPermisos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _DGPermisos.ShowCellErrors = false;
            _DGPermisos.ShowCellToolTips = false;
            _DGPermisos.ShowEditingIcon = false;
            _DGPermisos.ShowRowErrors = false;
            // 
            // kryptonDataGridViewCheckBoxColumn1
            // 
            kryptonDataGridViewCheckBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = false;
            kryptonDataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            kryptonDataGridViewCheckBoxColumn1.FalseValue = null;
            resources.ApplyResources(kryptonDataGridViewCheckBoxColumn1, "kryptonDataGridViewCheckBoxColumn1");
            kryptonDataGridViewCheckBoxColumn1.IndeterminateValue = null;
            kryptonDataGridViewCheckBoxColumn1.Name = "kryptonDataGridViewCheckBoxColumn1";
            kryptonDataGridViewCheckBoxColumn1.Resizable = DataGridViewTriState.False;
            kryptonDataGridViewCheckBoxColumn1.TrueValue = null;
            // 
            // kryptonDataGridViewTextBoxColumn1
            // 
            kryptonDataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(kryptonDataGridViewTextBoxColumn1, "kryptonDataGridViewTextBoxColumn1");
            kryptonDataGridViewTextBoxColumn1.Name = "kryptonDataGridViewTextBoxColumn1";
            kryptonDataGridViewTextBoxColumn1.ReadOnly = true;
            kryptonDataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.False;
            // 
            // kryptonHeaderGroup3
            // 
            resources.ApplyResources(kryptonHeaderGroup3, "kryptonHeaderGroup3");
            kryptonHeaderGroup3.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] { buttonSpecHeaderGroup3 });
            kryptonHeaderGroup3.GroupBorderStyle = PaletteBorderStyle.HeaderPrimary;
            kryptonHeaderGroup3.HeaderStylePrimary = HeaderStyle.Form;
            kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            kryptonHeaderGroup3.Panel.Controls.Add(_DGPermisos);
            kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
            kryptonHeaderGroup3.ValuesPrimary.Image = null;
            // 
            // buttonSpecHeaderGroup3
            // 
            resources.ApplyResources(buttonSpecHeaderGroup3, "buttonSpecHeaderGroup3");
            buttonSpecHeaderGroup3.UniqueName = "F4557920E6324AA1F4557920E6324AA1";
            // 
            // _DGParametros
            // 
            _DGParametros.AllowUserToAddRows = false;
            _DGParametros.AllowUserToDeleteRows = false;
            _DGParametros.AllowUserToResizeColumns = false;
            _DGParametros.AllowUserToResizeRows = false;
            _DGParametros.Columns.AddRange(new DataGridViewColumn[] { _CSubir, _CBajar, _CEliminar, _ColumnaConfigurable, _CNom, _ColumnaOperador, _ColumaValor });
            _DGParametros.GridStyles.Style = DataGridViewStyle.Custom1;
            _DGParametros.GridStyles.StyleBackground = PaletteBackStyle.GridBackgroundCustom1;
            _DGParametros.GridStyles.StyleColumn = GridStyle.Custom1;
            _DGParametros.GridStyles.StyleDataCells = GridStyle.Custom1;
            _DGParametros.GridStyles.StyleRow = GridStyle.Custom1;
            resources.ApplyResources(_DGParametros, "_DGParametros");
            _DGParametros.MultiSelect = false;
            _DGParametros.Name = "_DGParametros";
            _DGParametros.RowHeadersVisible = false;
            _DGParametros.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            _DGParametros.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _DGParametros.ShowCellErrors = false;
            _DGParametros.ShowCellToolTips = false;
            _DGParametros.ShowEditingIcon = false;
            _DGParametros.ShowRowErrors = false;
            // 
            // _CSubir
            // 
            resources.ApplyResources(_CSubir, "_CSubir");
            _CSubir.Name = "_CSubir";
            // 
            // _CBajar
            // 
            resources.ApplyResources(_CBajar, "_CBajar");
            _CBajar.Name = "_CBajar";
            // 
            // _CEliminar
            // 
            resources.ApplyResources(_CEliminar, "_CEliminar");
            _CEliminar.Name = "_CEliminar";
            // 
            // _ColumnaConfigurable
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = false;
            _ColumnaConfigurable.DefaultCellStyle = dataGridViewCellStyle2;
            _ColumnaConfigurable.FalseValue = null;
            resources.ApplyResources(_ColumnaConfigurable, "_ColumnaConfigurable");
            _ColumnaConfigurable.IndeterminateValue = null;
            _ColumnaConfigurable.Name = "_ColumnaConfigurable";
            _ColumnaConfigurable.Resizable = DataGridViewTriState.False;
            _ColumnaConfigurable.TrueValue = null;
            // 
            // _CNom
            // 
            resources.ApplyResources(_CNom, "_CNom");
            _CNom.Name = "_CNom";
            _CNom.ReadOnly = true;
            // 
            // _ColumnaOperador
            // 
            resources.ApplyResources(_ColumnaOperador, "_ColumnaOperador");
            _ColumnaOperador.Name = "_ColumnaOperador";
            // 
            // _ColumaValor
            // 
            resources.ApplyResources(_ColumaValor, "_ColumaValor");
            _ColumaValor.Name = "_ColumaValor";
            // 
            // kryptonHeaderGroup4
            // 
            resources.ApplyResources(kryptonHeaderGroup4, "kryptonHeaderGroup4");
            kryptonHeaderGroup4.AutoSizeMode = AutoSizeMode.GrowOnly;
            kryptonHeaderGroup4.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] { buttonSpecHeaderGroup4 });
            kryptonHeaderGroup4.GroupBorderStyle = PaletteBorderStyle.HeaderPrimary;
            kryptonHeaderGroup4.HeaderStylePrimary = HeaderStyle.Form;
            kryptonHeaderGroup4.HeaderVisibleSecondary = false;
            kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            // 
            // kryptonHeaderGroup4.Panel
            // 
            kryptonHeaderGroup4.Panel.Controls.Add(tableLayoutPanel1);
            kryptonHeaderGroup4.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup4.ValuesPrimary.Heading");
            kryptonHeaderGroup4.ValuesPrimary.Image = null;
            // 
            // buttonSpecHeaderGroup4
            // 
            resources.ApplyResources(buttonSpecHeaderGroup4, "buttonSpecHeaderGroup4");
            buttonSpecHeaderGroup4.UniqueName = "F4557920E6324AA1F4557920E6324AA1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.BackColor = Color.Transparent;
            tableLayoutPanel1.Controls.Add(_TLAnadir, 0, 2);
            tableLayoutPanel1.Controls.Add(_DGParametros, 0, 0);
            tableLayoutPanel1.Controls.Add(_TLParametros, 0, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _TLAnadir
            // 
            _TLAnadir.BackColor = Color.Transparent;
            resources.ApplyResources(_TLAnadir, "_TLAnadir");
            _TLAnadir.Controls.Add(_CBNuevoCampo, 4, 0);
            _TLAnadir.Controls.Add(_LAñadirCampo, 3, 0);
            _TLAnadir.Controls.Add(_BAnadir, 2, 0);
            _TLAnadir.ForeColor = Color.LightSkyBlue;
            _TLAnadir.Name = "_TLAnadir";
            // 
            // _CBNuevoCampo
            // 
            _CBNuevoCampo.DropDownStyle = ComboBoxStyle.DropDownList;
            _CBNuevoCampo.DropDownWidth = 184;
            resources.ApplyResources(_CBNuevoCampo, "_CBNuevoCampo");
            _CBNuevoCampo.Name = "_CBNuevoCampo";
            // 
            // _LAñadirCampo
            // 
            resources.ApplyResources(_LAñadirCampo, "_LAñadirCampo");
            _LAñadirCampo.Name = "_LAñadirCampo";
            _LAñadirCampo.Values.Text = resources.GetString("_LAñadirCampo.Values.Text");
            // 
            // _BAnadir
            // 
            _BAnadir.ButtonStyle = ButtonStyle.LowProfile;
            resources.ApplyResources(_BAnadir, "_BAnadir");
            _BAnadir.Name = "_BAnadir";
            _BAnadir.Values.Text = resources.GetString("_BAnadir.Values.Text");
            _BAnadir.Click += _BAnadir_Click;
            // 
            // _TLParametros
            // 
            resources.ApplyResources(_TLParametros, "_TLParametros");
            _TLParametros.BackColor = Color.Transparent;
            _TLParametros.ForeColor = Color.LightSkyBlue;
            _TLParametros.Name = "_TLParametros";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(kryptonHeaderGroup1);
            flowLayoutPanel1.Controls.Add(_GCInforme);
            flowLayoutPanel1.Controls.Add(kryptonHeaderGroup2);
            resources.ApplyResources(flowLayoutPanel1, "flowLayoutPanel1");
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // kryptonHeaderGroup1
            // 
            kryptonHeaderGroup1.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] { buttonSpecHeaderGroup1 });
            kryptonHeaderGroup1.GroupBorderStyle = PaletteBorderStyle.HeaderPrimary;
            kryptonHeaderGroup1.HeaderStylePrimary = HeaderStyle.Form;
            kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            resources.ApplyResources(kryptonHeaderGroup1, "kryptonHeaderGroup1");
            kryptonHeaderGroup1.MinimumSize = new Size(680, 0);
            kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            kryptonHeaderGroup1.Panel.Controls.Add(_BInformes);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel2);
            kryptonHeaderGroup1.Panel.Controls.Add(_BVistas);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel1);
            kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // buttonSpecHeaderGroup1
            // 
            resources.ApplyResources(buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1");
            buttonSpecHeaderGroup1.UniqueName = "F4557920E6324AA1F4557920E6324AA1";
            // 
            // _BInformes
            // 
            _BInformes.DropDownPosition = VisualOrientation.Left;
            _BInformes.KryptonContextMenu = _MInformes;
            resources.ApplyResources(_BInformes, "_BInformes");
            _BInformes.Name = "_BInformes";
            _BInformes.Values.Text = resources.GetString("_BInformes.Values.Text");
            _BInformes.Click += _BInformes_Click;
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(kryptonLabel2, "kryptonLabel2");
            kryptonLabel2.Name = "kryptonLabel2";
            kryptonLabel2.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // _BVistas
            // 
            _BVistas.DropDownPosition = VisualOrientation.Left;
            _BVistas.KryptonContextMenu = _MVistas;
            resources.ApplyResources(_BVistas, "_BVistas");
            _BVistas.Name = "_BVistas";
            _BVistas.Values.Text = resources.GetString("_BVistas.Values.Text");
            _BVistas.Click += _BVistas_Click;
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(kryptonLabel1, "kryptonLabel1");
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // _GCInforme
            // 
            _GCInforme.AutoValidate = AutoValidate.Disable;
            _GCInforme.BackColor = Color.Transparent;
            resources.ApplyResources(campoTexto1, "campoTexto1");
            campoTexto1.EnOrigenDatos = true;
            campoTexto1.Nombre = "Nombre";
            campoTexto1.SeparacionVertical = 3;
            campoTexto1.Tag = null;
            campoTexto1.Tamano = 50;
            campoTexto1.ValorInicial = null;
            resources.ApplyResources(campoTabla2, "campoTexto2");
            campoTabla2.Altura = 70;
            campoTabla2.EnOrigenDatos = true;
            campoTabla2.MultiLinea = true;
            campoTabla2.Nombre = "Descripcion";
            campoTabla2.SeparacionVertical = 3;
            campoTabla2.Tag = null;
            campoTabla2.ValorInicial = null;
            _GCInforme.Configuracion.Add(campoTexto1);
            _GCInforme.Configuracion.Add(campoTabla2);
            _GCInforme.ImagenCabecera = null;
            resources.ApplyResources(_GCInforme, "_GCInforme");
            _GCInforme.MostrarCabecera = true;
            _GCInforme.MostrarColumnaChecks = false;
            _GCInforme.Name = "_GCInforme";
            origenDatosObjeto1.ClaseOrigenString = "BD.PGT_Informe,BD";
            origenDatosObjeto1.Objeto = null;
            _GCInforme.OrigenDatos = origenDatosObjeto1;
            _GCInforme.SeparacionCabecera = 13;
            _GCInforme.SeparacionVertical = 3;
            _GCInforme.SoloLectura = false;
            // 
            // kryptonHeaderGroup2
            // 
            kryptonHeaderGroup2.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] { buttonSpecHeaderGroup2 });
            kryptonHeaderGroup2.GroupBorderStyle = PaletteBorderStyle.HeaderPrimary;
            kryptonHeaderGroup2.HeaderStylePrimary = HeaderStyle.Form;
            kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            resources.ApplyResources(kryptonHeaderGroup2, "kryptonHeaderGroup2");
            kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            kryptonHeaderGroup2.Panel.Controls.Add(_BAbajo);
            kryptonHeaderGroup2.Panel.Controls.Add(_BArriba);
            kryptonHeaderGroup2.Panel.Controls.Add(kryptonGroupBox2);
            kryptonHeaderGroup2.Panel.Controls.Add(kryptonGroupBox1);
            kryptonHeaderGroup2.Panel.Controls.Add(_BBajar);
            kryptonHeaderGroup2.Panel.Controls.Add(_BSubir);
            kryptonHeaderGroup2.Panel.Controls.Add(_PanelCamposVis);
            kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            kryptonHeaderGroup2.ValuesPrimary.Image = null;
            // 
            // buttonSpecHeaderGroup2
            // 
            resources.ApplyResources(buttonSpecHeaderGroup2, "buttonSpecHeaderGroup2");
            buttonSpecHeaderGroup2.UniqueName = "F4557920E6324AA1F4557920E6324AA1";
            // 
            // _BAbajo
            // 
            resources.ApplyResources(_BAbajo, "_BAbajo");
            _BAbajo.Name = "_BAbajo";
            _BAbajo.Values.Image = Properties.Resources._2downarrow_256;
            _BAbajo.Values.Text = resources.GetString("_BAbajo.Values.Text");
            _BAbajo.Click += _BAbajo_Click;
            // 
            // _BArriba
            // 
            resources.ApplyResources(_BArriba, "_BArriba");
            _BArriba.Name = "_BArriba";
            _BArriba.Values.Image = Properties.Resources._2uparrow_256;
            _BArriba.Values.Text = resources.GetString("_BArriba.Values.Text");
            _BArriba.Click += _BArriba_Click;
            // 
            // kryptonGroupBox2
            // 
            kryptonGroupBox2.GroupBackStyle = PaletteBackStyle.PanelClient;
            resources.ApplyResources(kryptonGroupBox2, "kryptonGroupBox2");
            kryptonGroupBox2.Name = "kryptonGroupBox2";
            // 
            // kryptonGroupBox2.Panel
            // 
            kryptonGroupBox2.Panel.Controls.Add(_CBExcelMismoSheet);
            kryptonGroupBox2.Panel.Controls.Add(_CBGrupo);
            kryptonGroupBox2.Panel.Controls.Add(kryptonLabel3);
            kryptonGroupBox2.StateCommon.Back.Color1 = Color.White;
            kryptonGroupBox2.Values.Heading = resources.GetString("kryptonGroupBox2.Values.Heading");
            // 
            // _CBExcelMismoSheet
            // 
            resources.ApplyResources(_CBExcelMismoSheet, "_CBExcelMismoSheet");
            _CBExcelMismoSheet.LabelStyle = LabelStyle.NormalControl;
            _CBExcelMismoSheet.Name = "_CBExcelMismoSheet";
            ToolTipVentana.SetTexto(_CBExcelMismoSheet, resources.GetString("_CBExcelMismoSheet.Texto"));
            ToolTipVentana.SetTitulo(_CBExcelMismoSheet, resources.GetString("_CBExcelMismoSheet.Titulo"));
            _CBExcelMismoSheet.Values.Text = resources.GetString("_CBExcelMismoSheet.Values.Text");
            // 
            // _CBGrupo
            // 
            _CBGrupo.DropDownStyle = ComboBoxStyle.DropDownList;
            _CBGrupo.DropDownWidth = 198;
            resources.ApplyResources(_CBGrupo, "_CBGrupo");
            _CBGrupo.Name = "_CBGrupo";
            _CBGrupo.SelectedValueChanged += _CBGrupo_SelectedValueChanged;
            _CBGrupo.KeyDown += _CBGrupo_KeyDown;
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(kryptonLabel3, "kryptonLabel3");
            kryptonLabel3.Name = "kryptonLabel3";
            kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonGroupBox1
            // 
            kryptonGroupBox1.GroupBackStyle = PaletteBackStyle.PanelClient;
            resources.ApplyResources(kryptonGroupBox1, "kryptonGroupBox1");
            kryptonGroupBox1.Name = "kryptonGroupBox1";
            // 
            // kryptonGroupBox1.Panel
            // 
            kryptonGroupBox1.Panel.Controls.Add(_CBOrden);
            kryptonGroupBox1.Panel.Controls.Add(_LOrden);
            kryptonGroupBox1.Panel.Controls.Add(_RBAscendente);
            kryptonGroupBox1.Panel.Controls.Add(_RBDescendente);
            kryptonGroupBox1.StateCommon.Back.Color1 = Color.White;
            kryptonGroupBox1.Values.Heading = resources.GetString("kryptonGroupBox1.Values.Heading");
            // 
            // _CBOrden
            // 
            _CBOrden.DropDownStyle = ComboBoxStyle.DropDownList;
            _CBOrden.DropDownWidth = 198;
            resources.ApplyResources(_CBOrden, "_CBOrden");
            _CBOrden.Name = "_CBOrden";
            // 
            // _LOrden
            // 
            resources.ApplyResources(_LOrden, "_LOrden");
            _LOrden.Name = "_LOrden";
            _LOrden.Values.Text = resources.GetString("_LOrden.Values.Text");
            // 
            // _RBAscendente
            // 
            resources.ApplyResources(_RBAscendente, "_RBAscendente");
            _RBAscendente.Name = "_RBAscendente";
            _RBAscendente.Values.Text = resources.GetString("_RBAscendente.Values.Text");
            // 
            // _RBDescendente
            // 
            resources.ApplyResources(_RBDescendente, "_RBDescendente");
            _RBDescendente.Name = "_RBDescendente";
            _RBDescendente.Values.Text = resources.GetString("_RBDescendente.Values.Text");
            // 
            // _BBajar
            // 
            resources.ApplyResources(_BBajar, "_BBajar");
            _BBajar.Name = "_BBajar";
            _BBajar.Values.Image = Properties.Resources._1downarrow1_256;
            _BBajar.Values.Text = resources.GetString("_BBajar.Values.Text");
            _BBajar.Click += _BBajar_Click;
            // 
            // _BSubir
            // 
            resources.ApplyResources(_BSubir, "_BSubir");
            _BSubir.Name = "_BSubir";
            _BSubir.Values.Image = Properties.Resources._1uparrow_256;
            _BSubir.Values.Text = resources.GetString("_BSubir.Values.Text");
            _BSubir.Click += _BSubir_Click;
            // 
            // _PanelCamposVis
            // 
            resources.ApplyResources(_PanelCamposVis, "_PanelCamposVis");
            _PanelCamposVis.Name = "_PanelCamposVis";
            // 
            // _PanelCamposVis.Panel
            // 
            _PanelCamposVis.Panel.Controls.Add(kryptonLabel4);
            _PanelCamposVis.Panel.Controls.Add(_CBCheck);
            _PanelCamposVis.Panel.Controls.Add(_DGCamposResultado);
            _PanelCamposVis.StateCommon.Border.Draw = InheritBool.True;
            _PanelCamposVis.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(kryptonLabel4, "kryptonLabel4");
            kryptonLabel4.Name = "kryptonLabel4";
            kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // _CBCheck
            // 
            _CBCheck.DropDownStyle = ComboBoxStyle.DropDownList;
            _CBCheck.DropDownWidth = 138;
            _CBCheck.InputControlStyle = InputControlStyle.Custom1;
            resources.ApplyResources(_CBCheck, "_CBCheck");
            _CBCheck.Name = "_CBCheck";
            // 
            // _DGCamposResultado
            // 
            _DGCamposResultado.AllowUserToAddRows = false;
            _DGCamposResultado.AllowUserToDeleteRows = false;
            _DGCamposResultado.AllowUserToResizeColumns = false;
            _DGCamposResultado.AllowUserToResizeRows = false;
            _DGCamposResultado.Columns.AddRange(new DataGridViewColumn[] { _ColumnaMostrar, _ColumnaCampo, _Tamano, _NombreCampo });
            resources.ApplyResources(_DGCamposResultado, "_DGCamposResultado");
            _DGCamposResultado.GridStyles.Style = DataGridViewStyle.Custom1;
            _DGCamposResultado.GridStyles.StyleBackground = PaletteBackStyle.GridBackgroundCustom1;
            _DGCamposResultado.GridStyles.StyleColumn = GridStyle.Custom1;
            _DGCamposResultado.GridStyles.StyleDataCells = GridStyle.Custom1;
            _DGCamposResultado.GridStyles.StyleRow = GridStyle.Custom1;
            _DGCamposResultado.MultiSelect = false;
            _DGCamposResultado.Name = "_DGCamposResultado";
            _DGCamposResultado.RowHeadersVisible = false;
            _DGCamposResultado.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            _DGCamposResultado.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _DGCamposResultado.ShowCellErrors = false;
            _DGCamposResultado.ShowCellToolTips = false;
            _DGCamposResultado.ShowEditingIcon = false;
            _DGCamposResultado.ShowRowErrors = false;
            _DGCamposResultado.StateCommon.BackStyle = PaletteBackStyle.GridBackgroundCustom1;
            _DGCamposResultado.StateCommon.DataCell.Border.DrawBorders = PaletteDrawBorders.All;
            _DGCamposResultado.StateCommon.HeaderColumn.Content.TextH = PaletteRelativeAlign.Center;
            _DGCamposResultado.CellValueChanged += _DGCamposResultado_CellValueChanged;
            _DGCamposResultado.CellBeginEdit += _DGCamposResultado_CellBeginEdit;
            _DGCamposResultado.CellValidating += _DGCamposResultado_CellValidating;
            _DGCamposResultado.CellEndEdit += _DGCamposResultado_CellEndEdit;
            _DGCamposResultado.CurrentCellDirtyStateChanged += _DGCamposResultado_CurrentCellDirtyStateChanged;
            _DGCamposResultado.DataError += _DGCamposResultado_DataError;
            // 
            // _ColumnaMostrar
            // 
            _ColumnaMostrar.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = false;
            _ColumnaMostrar.DefaultCellStyle = dataGridViewCellStyle3;
            _ColumnaMostrar.FalseValue = null;
            resources.ApplyResources(_ColumnaMostrar, "_ColumnaMostrar");
            _ColumnaMostrar.IndeterminateValue = null;
            _ColumnaMostrar.Name = "_ColumnaMostrar";
            _ColumnaMostrar.Resizable = DataGridViewTriState.False;
            _ColumnaMostrar.TrueValue = null;
            // 
            // _ColumnaCampo
            // 
            _ColumnaCampo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(_ColumnaCampo, "_ColumnaCampo");
            _ColumnaCampo.Name = "_ColumnaCampo";
            _ColumnaCampo.ReadOnly = true;
            _ColumnaCampo.Resizable = DataGridViewTriState.False;
            // 
            // _Tamano
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            _Tamano.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(_Tamano, "_Tamano");
            _Tamano.Name = "_Tamano";
            // 
            // _NombreCampo
            // 
            resources.ApplyResources(_NombreCampo, "_NombreCampo");
            _NombreCampo.Name = "_NombreCampo";
            _NombreCampo.ReadOnly = true;
            // 
            // FGestionInformes
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            resources.ApplyResources(pgCategoriaVentana1, "pgCategoriaVentana1");
            pgCategoriaVentana1.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana1.NumPanel = 0;
            pgCategoriaVentana1.Panel = (KryptonPanel)PanelCategoria1;
            pgCategoriaVentana1.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana2, "pgCategoriaVentana2");
            pgCategoriaVentana2.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana2.NumPanel = 1;
            pgCategoriaVentana2.Panel = (KryptonPanel)PanelCategoria2;
            pgCategoriaVentana2.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana3, "pgCategoriaVentana3");
            pgCategoriaVentana3.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana3.NumPanel = 2;
            pgCategoriaVentana3.Panel = (KryptonPanel)PanelCategoria3;
            pgCategoriaVentana3.SoloLectura = false;
            Categorias.Add(pgCategoriaVentana1);
            Categorias.Add(pgCategoriaVentana2);
            Categorias.Add(pgCategoriaVentana3);
            Name = "FGestionInformes";
            Load += FGestionInformes_Load;
            ((ISupportInitialize)PanelCategoria1).EndInit();
            PanelCategoria1.ResumeLayout(false);
            ((ISupportInitialize)PanelCategoria2).EndInit();
            PanelCategoria2.ResumeLayout(false);
            PanelCategoria2.PerformLayout();
            ((ISupportInitialize)PanelCategoria3).EndInit();
            PanelCategoria3.ResumeLayout(false);
            ((ISupportInitialize)PanelCategoria4).EndInit();
            ((ISupportInitialize)PanelCategoria5).EndInit();
            ((ISupportInitialize)PanelCategoria6).EndInit();
            ((ISupportInitialize)PanelCategoria7).EndInit();
            ((ISupportInitialize)PanelCategoria8).EndInit();
            ((ISupportInitialize)PanelCategoria9).EndInit();
            ((ISupportInitialize)PanelCategoria10).EndInit();
            ((ISupportInitialize)PanelCategoria11).EndInit();
            ((ISupportInitialize)PanelCategoria12).EndInit();
            ((ISupportInitialize)PanelCategoria13).EndInit();
            ((ISupportInitialize)PanelCategoria14).EndInit();
            ((ISupportInitialize)PanelCategoria15).EndInit();
            ((ISupportInitialize)PanelCategoria16).EndInit();
            ((ISupportInitialize)PanelCategoria17).EndInit();
            ((ISupportInitialize)PanelCategoria18).EndInit();
            ((ISupportInitialize)PanelCategoria19).EndInit();
            ((ISupportInitialize)PanelCategoria20).EndInit();
            ((ISupportInitialize)_PanelFondo).EndInit();
            ((ISupportInitialize)_DGPermisos).EndInit();
            ((ISupportInitialize)kryptonHeaderGroup3.Panel).EndInit();
            kryptonHeaderGroup3.Panel.ResumeLayout(false);
            ((ISupportInitialize)kryptonHeaderGroup3).EndInit();
            kryptonHeaderGroup3.ResumeLayout(false);
            ((ISupportInitialize)_DGParametros).EndInit();
            ((ISupportInitialize)kryptonHeaderGroup4.Panel).EndInit();
            kryptonHeaderGroup4.Panel.ResumeLayout(false);
            kryptonHeaderGroup4.Panel.PerformLayout();
            ((ISupportInitialize)kryptonHeaderGroup4).EndInit();
            kryptonHeaderGroup4.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            _TLAnadir.ResumeLayout(false);
            _TLAnadir.PerformLayout();
            ((ISupportInitialize)_CBNuevoCampo).EndInit();
            flowLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)kryptonHeaderGroup1.Panel).EndInit();
            kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((ISupportInitialize)kryptonHeaderGroup1).EndInit();
            kryptonHeaderGroup1.ResumeLayout(false);
            ((ISupportInitialize)_GCInforme).EndInit();
            ((ISupportInitialize)kryptonHeaderGroup2.Panel).EndInit();
            kryptonHeaderGroup2.Panel.ResumeLayout(false);
            ((ISupportInitialize)kryptonHeaderGroup2).EndInit();
            kryptonHeaderGroup2.ResumeLayout(false);
            ((ISupportInitialize)kryptonGroupBox2.Panel).EndInit();
            kryptonGroupBox2.Panel.ResumeLayout(false);
            kryptonGroupBox2.Panel.PerformLayout();
            ((ISupportInitialize)kryptonGroupBox2).EndInit();
            kryptonGroupBox2.ResumeLayout(false);
            ((ISupportInitialize)_CBGrupo).EndInit();
            ((ISupportInitialize)kryptonGroupBox1.Panel).EndInit();
            kryptonGroupBox1.Panel.ResumeLayout(false);
            kryptonGroupBox1.Panel.PerformLayout();
            ((ISupportInitialize)kryptonGroupBox1).EndInit();
            kryptonGroupBox1.ResumeLayout(false);
            ((ISupportInitialize)_CBOrden).EndInit();
            ((ISupportInitialize)_PanelCamposVis.Panel).EndInit();
            _PanelCamposVis.Panel.ResumeLayout(false);
            ((ISupportInitialize)_PanelCamposVis).EndInit();
            _PanelCamposVis.ResumeLayout(false);
            ((ISupportInitialize)_CBCheck).EndInit();
            ((ISupportInitialize)_DGCamposResultado).EndInit();
            ResumeLayout(false);

        }
        #endregion
    }
}

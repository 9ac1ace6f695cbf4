using PGNucleo.Clases.Areas.PGBuscador;
using PGNucleo.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PGNucleo
{
    /// <summary>
    /// The search window of a PGConfigBuscadorSQL: one editor per search field, a grid of the
    /// rows of its VistaSQL that match, and the CampoID value of the row chosen (IDSeleccionado,
    /// with DialogResult.OK).
    /// </summary>
    public class PGFBuscador : Form
    {
        #region MIEMBROS

        private readonly PGConfigBuscadorSQL _Config;
        private readonly Dictionary<PGCampoBusqueda, Control> _Editores = new Dictionary<PGCampoBusqueda, Control>();
        private readonly DataGridView _DGResultados;

        #endregion

        #region CONSTRUCTORES

        public PGFBuscador(PGConfigBuscadorSQL config)
        {
            _Config = config;
            Text = config.Titulo;
            ClientSize = new Size(700, 500);
            StartPosition = FormStartPosition.CenterScreen;

            TableLayoutPanel campos = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(6),
                Visible = config.BusquedaPorCamposVisible, Enabled = config.BusquedaPorCamposActiva };
            foreach (PGCampoBusqueda campo in config.CamposBusqueda)
            {
                Control editor = new TextBox();
                if (campo is PGCampoBusqueda_ComboBox)
                    editor = CrearCombo((PGCampoBusqueda_ComboBox)campo);
                editor.Width = 300;
                _Editores.Add(campo, editor);
                campos.Controls.Add(new Label { Text = campo.Titulo, AutoSize = true, Anchor = AnchorStyles.Left });
                campos.Controls.Add(editor);
            }
            Button buscar = new Button { Text = Resources.PGFBuscador_Buscar, AutoSize = true };
            buscar.Click += (s, e) => Buscar();
            campos.Controls.Add(buscar, 1, config.CamposBusqueda.Count);
            AcceptButton = buscar;

            _DGResultados = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            foreach (PGCampoResultado resultado in config.CamposResultado.Where(x => x.Mostrar))
                _DGResultados.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = resultado.Campo, HeaderText = resultado.Titulo });
            _DGResultados.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Aceptar(); };

            Button aceptar = new Button { Text = Resources.PGFBuscador_Aceptar, AutoSize = true, Dock = DockStyle.Right };
            aceptar.Click += (s, e) => Aceptar();
            Panel botones = new Panel { Dock = DockStyle.Bottom, Height = 34, Padding = new Padding(4) };
            botones.Controls.Add(aceptar);

            // The last control added is docked first: title and description on top, then the
            // fields, the buttons at the bottom and the grid in the rest.
            Controls.Add(_DGResultados);
            Controls.Add(botones);
            Controls.Add(campos);
            Controls.Add(new Label { Text = config.Descripcion, Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(6, 2, 6, 4) });
            Controls.Add(new Label { Text = config.Titulo, Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(6, 6, 6, 0),
                Font = new Font(Font.FontFamily, 11f, FontStyle.Bold) });
        }

        #endregion

        #region PROPIEDADES

        /// <summary>The CampoID value of the chosen row; null until one is chosen.</summary>
        public object IDSeleccionado { get; private set; }

        #endregion

        #region MÉTODOS PRIVADOS

        /// <summary>Runs the first search, with no condition, when the window opens.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Buscar();
        }

        /// <summary>A combo over the field's DataSource rows, with an empty first choice.</summary>
        private static ComboBox CrearCombo(PGCampoBusqueda_ComboBox campo)
        {
            ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Texto" };
            combo.Items.Add(new ParCombo("", null));
            foreach (DataRow fila in ((DataTable)campo.DataSource).Rows)
                combo.Items.Add(new ParCombo(Convert.ToString(fila[campo.DisplayMember]), fila[campo.ValueMember]));
            combo.SelectedIndex = 0;
            return combo;
        }

        /// <summary>
        /// Fills the grid with the view's rows that meet every filled-in field: text fields
        /// contain the value, combo fields equal the chosen value.
        /// </summary>
        private void Buscar()
        {
            using (DbConnection conexion = PGConexion.Crear())
            using (DbCommand comando = conexion.CreateCommand())
            {
                List<string> condiciones = new List<string>();
                foreach (KeyValuePair<PGCampoBusqueda, Control> par in _Editores)
                {
                    object valor = par.Value.Text;
                    if (par.Value is ComboBox)
                        valor = ((ParCombo)((ComboBox)par.Value).SelectedItem).Valor;
                    if (valor == null || valor as string == "")
                        continue;
                    DbParameter parametro = comando.CreateParameter();
                    parametro.ParameterName = "@p" + condiciones.Count;
                    bool contiene = par.Key is PGCampoBusqueda_Cadena;
                    parametro.Value = contiene ? "%" + valor + "%" : valor;
                    comando.Parameters.Add(parametro);
                    condiciones.Add(par.Key.Campo + (contiene ? " LIKE " : " = ") + parametro.ParameterName);
                }
                comando.CommandText = "SELECT * FROM (" + _Config.VistaSQL + ") AS v" +
                    (condiciones.Count > 0 ? " WHERE " + string.Join(" AND ", condiciones) : "");
                _DGResultados.DataSource = PGConexion.Leer(comando);
            }
        }

        /// <summary>Gives back the chosen row's CampoID value and closes with OK.</summary>
        private void Aceptar()
        {
            if (_DGResultados.CurrentRow == null)
                return;
            IDSeleccionado = ((DataRowView)_DGResultados.CurrentRow.DataBoundItem).Row[_Config.CampoID];
            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}

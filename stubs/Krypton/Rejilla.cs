// Stand-in for the ComponentFactory.Krypton.Toolkit controls library, written from this project's callers.
// Data grid, its style settings, and its columns and cells, built on the WinForms DataGridView ones.

using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    #region ESTILOS Y ESTADOS

    /// <summary>Style names of a grid's parts.</summary>
    public class EstiloRejilla
    {
        /// <summary>Overall style.</summary>
        public DataGridViewStyle Style { get; set; }

        /// <summary>Background style.</summary>
        public PaletteBackStyle StyleBackground { get; set; }

        /// <summary>Column header style.</summary>
        public GridStyle StyleColumn { get; set; }

        /// <summary>Data cell style.</summary>
        public GridStyle StyleDataCells { get; set; }

        /// <summary>Row header style.</summary>
        public GridStyle StyleRow { get; set; }
    }

    /// <summary>Border and content settings of one kind of grid cell.</summary>
    public class EstadoCeldaRejilla
    {
        internal EstadoCeldaRejilla(BordePaleta borde, ContenidoTexto contenido)
        {
            Border = borde;
            Content = contenido;
        }

        /// <summary>Cell border.</summary>
        public BordePaleta Border { get; }

        /// <summary>Cell text.</summary>
        public ContenidoTexto Content { get; }
    }

    /// <summary>Common state of a grid.</summary>
    public class EstadoRejilla
    {
        internal EstadoRejilla(DataGridView rejilla)
        {
            DataCell = new EstadoCeldaRejilla(
              new BordePaleta(() => rejilla.CellBorderStyle = DataGridViewCellBorderStyle.Single), null);
            HeaderColumn = new EstadoCeldaRejilla(null, new ContenidoTexto(a =>
              rejilla.ColumnHeadersDefaultCellStyle.Alignment = a == PaletteRelativeAlign.Far
                ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleCenter));
        }

        /// <summary>Background style.</summary>
        public PaletteBackStyle BackStyle { get; set; }

        /// <summary>Data cells (border).</summary>
        public EstadoCeldaRejilla DataCell { get; }

        /// <summary>Column headers (text alignment).</summary>
        public EstadoCeldaRejilla HeaderColumn { get; }
    }

    #endregion

    #region REJILLA, COLUMNAS Y CELDAS

    /// <summary>Data grid.</summary>
    public class KryptonDataGridView : DataGridView
    {
        public KryptonDataGridView()
        {
            StateCommon = new EstadoRejilla(this);
            BackgroundColor = SystemColors.Window;
        }

        /// <summary>Style names of the grid's parts.</summary>
        public EstiloRejilla GridStyles { get; } = new EstiloRejilla();

        /// <summary>Common state (cell borders, header alignment).</summary>
        public EstadoRejilla StateCommon { get; }

        /// <summary>
        /// Each change typed into a text cell marks the current cell dirty, as the WinForms grid
        /// of .NET does (Mono's only does it on some keys), so CurrentCellDirtyStateChanged follows typing.
        /// </summary>
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            e.Control.TextChanged -= EditorCambiado;
            e.Control.TextChanged += EditorCambiado;
        }

        /// <summary>Escape ends the edit with CellEndEdit, as the WinForms grid of .NET does (Mono's does not raise it).</summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            DataGridViewCell celda = CurrentCell;
            bool editando = IsCurrentCellInEditMode;
            bool procesada = base.ProcessDialogKey(keyData);
            if (keyData == Keys.Escape && editando && !IsCurrentCellInEditMode)
                OnCellEndEdit(new DataGridViewCellEventArgs(celda.ColumnIndex, celda.RowIndex));
            return procesada;
        }

        /// <summary>
        /// Without MultiSelect, selecting a row leaves it the only selected one, as the WinForms
        /// grid of .NET does (Mono's keeps the row selected before, e.g. after a row is moved).
        /// </summary>
        protected override void SetSelectedRowCore(int rowIndex, bool selected)
        {
            if (selected && !MultiSelect)
                foreach (DataGridViewRow fila in SelectedRows.Cast<DataGridViewRow>().ToList())
                    if (fila.Index != rowIndex)
                        base.SetSelectedRowCore(fila.Index, false);
            base.SetSelectedRowCore(rowIndex, selected);
        }

        private bool _Escribiendo;

        private void EditorCambiado(object sender, System.EventArgs e)
        {
            if (!IsCurrentCellInEditMode)
                return;
            _Escribiendo = true;
            try { OnCurrentCellDirtyStateChanged(System.EventArgs.Empty); }
            finally { _Escribiendo = false; }
        }

        /// <summary>
        /// A commit made while typing takes the value without validating it, as CommitEdit does on
        /// .NET (Mono's validates every commit); the value is validated when the edit ends.
        /// </summary>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if (!_Escribiendo)
                base.OnCellValidating(e);
        }
    }

    /// <summary>Check box column.</summary>
    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn { }

    /// <summary>Text column.</summary>
    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn { }

    /// <summary>Button column.</summary>
    public class KryptonDataGridViewButtonColumn : DataGridViewButtonColumn { }

    /// <summary>Check box cell.</summary>
    public class KryptonDataGridViewCheckBoxCell : DataGridViewCheckBoxCell { }

    /// <summary>Text cell.</summary>
    public class KryptonDataGridViewTextBoxCell : DataGridViewTextBoxCell { }

    #endregion
}

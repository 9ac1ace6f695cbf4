using System.Windows.Forms;

namespace PGNucleo
{
    /// <summary>TableLayoutPanel that takes its column and row styles from the form's resx.</summary>
    public class PGTableLayoutPanel : TableLayoutPanel
    {
        #region PROPIEDADES

        /// <summary>
        /// The layout settings; setting them (as ApplyResources does with "x.LayoutSettings")
        /// copies their column and row styles, which Mono does not take through the base setter.
        /// </summary>
        public new TableLayoutSettings LayoutSettings
        {
            get { return base.LayoutSettings; }
            set
            {
                ColumnStyles.Clear();
                RowStyles.Clear();
                foreach (ColumnStyle columna in value.ColumnStyles)
                    ColumnStyles.Add(new ColumnStyle(columna.SizeType, columna.Width));
                foreach (RowStyle fila in value.RowStyles)
                    RowStyles.Add(new RowStyle(fila.SizeType, fila.Height));
            }
        }

        #endregion
    }
}

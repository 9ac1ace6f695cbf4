namespace PGNucleo.Clases.Areas.PGBuscador
{
    /// <summary>
    /// A search over a SQL query: the search fields filter its rows.
    /// </summary>
    public class PGConfigBuscadorSQL : PGConfigBuscador
    {
        /// <summary>The query whose rows are searched.</summary>
        public string VistaSQL { get; set; }

        public PGConfigBuscadorSQL(string vistaSQL)
        {
            VistaSQL = vistaSQL;
        }
    }
}

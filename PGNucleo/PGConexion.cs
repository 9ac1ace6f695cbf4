using System.Configuration;
using System.Data;
using System.Data.Common;

namespace PGNucleo
{
    /// <summary>
    /// The program's database connection, as its settings give it: the connection string named
    /// "PG" and its provider (the invariant name of a registered DbProviderFactory).
    /// </summary>
    public static class PGConexion
    {
        public const string NombreConexion = "PG";

        /// <summary>
        /// A new, closed connection to the program's database.
        /// </summary>
        public static DbConnection Crear()
        {
            ConnectionStringSettings ajustes = ConfigurationManager.ConnectionStrings[NombreConexion];
            DbConnection conexion = DbProviderFactories.GetFactory(ajustes.ProviderName).CreateConnection();
            conexion.ConnectionString = ajustes.ConnectionString;
            return conexion;
        }

        /// <summary>
        /// Opens the command's connection, runs the command and gives back the rows it returns,
        /// with their column names and types.
        /// </summary>
        public static DataTable Leer(DbCommand comando)
        {
            DataTable tabla = new DataTable();
            comando.Connection.Open();
            using (DbDataReader lector = comando.ExecuteReader())
            {
                for (int i = 0; i < lector.FieldCount; i++)
                    tabla.Columns.Add(lector.GetName(i), lector.GetFieldType(i));
                object[] valores = new object[lector.FieldCount];
                while (lector.Read())
                {
                    lector.GetValues(valores);
                    tabla.Rows.Add(valores);
                }
            }
            return tabla;
        }
    }
}

using System.Configuration;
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
    }
}

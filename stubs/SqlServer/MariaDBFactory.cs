// Stand-in for SQL Server: the provider factory that the app config registers under the invariant
// name "SqlServerMariaDB". Its connections reach MariaDB and accept the T-SQL that LINQ to SQL sends.
using System.Data.Common;

namespace SqlServerMariaDB
{
    /// <summary>
    /// Provider factory for <see cref="ConexionMariaDB"/>, found by DbProviderFactories through its
    /// public static <see cref="Instance"/> field.
    /// </summary>
    public sealed class MariaDBFactory : DbProviderFactory
    {
        #region MIEMBROS

        /// <summary>The single instance that DbProviderFactories reads.</summary>
        public static readonly MariaDBFactory Instance = new MariaDBFactory();

        #endregion

        #region METODOS

        /// <summary>A new, closed connection that rewrites SQL Server's T-SQL for MariaDB.</summary>
        public override DbConnection CreateConnection()
        {
            return new ConexionMariaDB();
        }

        #endregion
    }
}

// Stand-in for SQL Server: a connection to MariaDB (through MySqlConnector) that LINQ to SQL can use
// as if it were SQL Server. On open it puts the session in MariaDB's MSSQL mode ([bracket] names);
// its commands rewrite the rest of the T-SQL (see ComandoMariaDB).
using MySqlConnector;
using System.Data;
using System.Data.Common;

namespace SqlServerMariaDB
{
    /// <summary>
    /// A DbConnection over a MySqlConnection. Its commands and transactions are wrappers too, so that
    /// LINQ to SQL always sees this connection as theirs.
    /// </summary>
    public sealed class ConexionMariaDB : DbConnection
    {
        #region MIEMBROS

        private readonly MySqlConnection _Conexion = new MySqlConnection();

        /// <summary>The wrapped MariaDB connection.</summary>
        internal MySqlConnection Interna
        {
            get { return _Conexion; }
        }

        public override string ConnectionString
        {
            get { return _Conexion.ConnectionString; }
            set { _Conexion.ConnectionString = value; }
        }

        public override string Database
        {
            get { return _Conexion.Database; }
        }

        public override string DataSource
        {
            get { return _Conexion.DataSource; }
        }

        public override string ServerVersion
        {
            get { return _Conexion.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return _Conexion.State; }
        }

        #endregion

        #region METODOS

        public ConexionMariaDB()
        {
            _Conexion.StateChange += (origen, e) => OnStateChange(e);
        }

        /// <summary>Opens the connection and sets the session's SQL mode to MSSQL.</summary>
        public override void Open()
        {
            _Conexion.Open();
            using (MySqlCommand comando = new MySqlCommand("SET sql_mode='MSSQL'", _Conexion))
                comando.ExecuteNonQuery();
        }

        public override void Close()
        {
            _Conexion.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            _Conexion.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new TransaccionMariaDB(this, _Conexion.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new ComandoMariaDB(_Conexion.CreateCommand(), this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _Conexion.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}

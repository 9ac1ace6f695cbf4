// Stand-in for SQL Server: a command on MariaDB that rewrites the T-SQL LINQ to SQL sends where
// MariaDB's MSSQL mode does not accept it. Parameters pass through unchanged.
using MySqlConnector;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace SqlServerMariaDB
{
    /// <summary>A DbCommand over a MySqlCommand, on a <see cref="ConexionMariaDB"/>.</summary>
    public sealed class ComandoMariaDB : DbCommand
    {
        #region MIEMBROS

        /// <summary>A whole statement that starts with <c>SELECT TOP (n)</c>.</summary>
        private static readonly Regex _SelectTop =
            new Regex(@"^(\s*SELECT\s+)TOP\s*\(([^)]+)\)\s*(.*?)[\s;]*$", RegexOptions.Singleline);

        /// <summary>What LINQ to SQL appends to an INSERT to read the new identity value.</summary>
        private const string _IdentidadSqlServer = "SELECT CONVERT(Int,SCOPE_IDENTITY()) AS [value]";

        private readonly MySqlCommand _Comando;
        private ConexionMariaDB _Conexion;
        private TransaccionMariaDB _Transaccion;

        /// <summary>The command text; what is set is stored already rewritten for MariaDB.</summary>
        public override string CommandText
        {
            get { return _Comando.CommandText; }
            set { _Comando.CommandText = Traducir(value); }
        }

        public override int CommandTimeout
        {
            get { return _Comando.CommandTimeout; }
            set { _Comando.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return _Comando.CommandType; }
            set { _Comando.CommandType = value; }
        }

        public override bool DesignTimeVisible
        {
            get { return _Comando.DesignTimeVisible; }
            set { _Comando.DesignTimeVisible = value; }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return _Comando.UpdatedRowSource; }
            set { _Comando.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _Conexion; }
            set
            {
                _Conexion = (ConexionMariaDB)value;
                _Comando.Connection = _Conexion == null ? null : _Conexion.Interna;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return _Transaccion; }
            set
            {
                _Transaccion = (TransaccionMariaDB)value;
                _Comando.Transaction = _Transaccion == null ? null : _Transaccion.Interna;
            }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _Comando.Parameters; }
        }

        #endregion

        #region METODOS

        internal ComandoMariaDB(MySqlCommand comando, ConexionMariaDB conexion)
        {
            _Comando = comando;
            _Conexion = conexion;
        }

        /// <summary>
        /// Rewrites SQL Server's <c>SELECT TOP (n) …</c> as <c>SELECT … LIMIT n</c> and its read of
        /// the new identity value as MariaDB's LAST_INSERT_ID(), run as a statement of its own.
        /// </summary>
        private static string Traducir(string sql)
        {
            sql = _SelectTop.Replace(sql, "$1$3 LIMIT $2");
            return sql.Replace(_IdentidadSqlServer, ";SELECT LAST_INSERT_ID() AS [value]");
        }

        public override void Cancel()
        {
            _Comando.Cancel();
        }

        public override int ExecuteNonQuery()
        {
            return _Comando.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return _Comando.ExecuteScalar();
        }

        public override void Prepare()
        {
            _Comando.Prepare();
        }

        protected override DbParameter CreateDbParameter()
        {
            return _Comando.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return _Comando.ExecuteReader(behavior);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _Comando.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}

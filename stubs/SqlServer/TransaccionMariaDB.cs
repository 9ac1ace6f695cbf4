// Stand-in for SQL Server: a transaction on MariaDB whose Connection is the wrapping connection, as
// LINQ to SQL checks when it submits changes.
using MySqlConnector;
using System.Data;
using System.Data.Common;

namespace SqlServerMariaDB
{
    /// <summary>A DbTransaction over a MySqlTransaction, owned by a <see cref="ConexionMariaDB"/>.</summary>
    public sealed class TransaccionMariaDB : DbTransaction
    {
        #region MIEMBROS

        private readonly ConexionMariaDB _Conexion;

        /// <summary>The wrapped MariaDB transaction.</summary>
        internal MySqlTransaction Interna { get; }

        protected override DbConnection DbConnection
        {
            get { return _Conexion; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return Interna.IsolationLevel; }
        }

        #endregion

        #region METODOS

        internal TransaccionMariaDB(ConexionMariaDB conexion, MySqlTransaction transaccion)
        {
            _Conexion = conexion;
            Interna = transaccion;
        }

        public override void Commit()
        {
            Interna.Commit();
        }

        public override void Rollback()
        {
            Interna.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Interna.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    /// <summary>
    /// A search field whose options are the rows of a SQL query.
    /// </summary>
    public class PGCampoBusqueda_ComboBox : PGCampoBusqueda
    {
        #region MIEMBROS

        private readonly TipoOperadorCampoBusqueda _Operador;
        private readonly string _SQL;
        private DataTable _DataSource;

        /// <summary>Column of the query holding each option's value.</summary>
        public string ValueMember { get; set; }

        /// <summary>Column of the query holding each option's text.</summary>
        public string DisplayMember { get; set; }

        /// <summary>The options: a DataTable with the query's rows, read on first use.</summary>
        public object DataSource
        {
            get
            {
                if (_DataSource == null)
                    _DataSource = LeerOpciones();
                return _DataSource;
            }
        }

        /// <summary>Type of the value column.</summary>
        public override Type TipoValor
        {
            get { return ((DataTable)DataSource).Columns[ValueMember].DataType; }
        }

        /// <summary>The operator given to the constructor, then IgualAlgunaOpcion.</summary>
        public override IEnumerable<TipoOperadorCampoBusqueda> OperadoresPermitidos
        {
            get { return new[] { _Operador, TipoOperadorCampoBusqueda.IgualAlgunaOpcion }; }
        }

        #endregion

        #region METODOS

        public PGCampoBusqueda_ComboBox(string campo, string titulo, string textoAyuda, TipoOperadorCampoBusqueda operador,
            string sql, string valueMember, string displayMember)
            : base(campo, titulo, textoAyuda)
        {
            _Operador = operador;
            _SQL = sql;
            ValueMember = valueMember;
            DisplayMember = displayMember;
        }

        private DataTable LeerOpciones()
        {
            using (DbConnection conexion = PGConexion.Crear())
            using (DbCommand comando = conexion.CreateCommand())
            {
                comando.CommandText = _SQL;
                return PGConexion.Leer(comando);
            }
        }

        #endregion
    }
}

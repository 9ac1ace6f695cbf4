using System.Data;
using System.Data.Linq;

namespace BD
{
    /// <summary>
    /// LINQ to SQL data context of the program's database: the report tables and what they refer to.
    /// </summary>
    public class DC : DataContext
    {
        #region MIEMBROS

        public Table<PGT_Informe> PGT_Informes
        {
            get { return GetTable<PGT_Informe>(); }
        }

        public Table<PGT_Vista> PGT_Vistas
        {
            get { return GetTable<PGT_Vista>(); }
        }

        public Table<PGT_Perfil> PGT_Perfils
        {
            get { return GetTable<PGT_Perfil>(); }
        }

        public Table<PGT_Permiso_Perfil_Informe> PGT_Permiso_Perfil_Informes
        {
            get { return GetTable<PGT_Permiso_Perfil_Informe>(); }
        }

        #endregion

        #region METODOS

        /// <summary>A context over the given connection (for the program, PGConexion.Crear()).</summary>
        public DC(IDbConnection conexion) : base(conexion)
        {
        }

        #endregion
    }
}

using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace BD
{
    /// <summary>
    /// LINQ to SQL data context of the program's database: the report tables and what they refer to.
    /// </summary>
    public class DC : DataContext
    {
        #region MIEMBROS

        /// <summary>The attribute mapping of the model, built once and shared by every context.</summary>
        private static readonly MappingSource _Mapeo = new AttributeMappingSource();

        public Table<PGT_Informe> PGT_Informes => GetTable<PGT_Informe>();

        public Table<PGT_Vista> PGT_Vistas => GetTable<PGT_Vista>();

        public Table<PGT_Perfil> PGT_Perfils => GetTable<PGT_Perfil>();

        public Table<PGT_Permiso_Perfil_Informe> PGT_Permiso_Perfil_Informes => GetTable<PGT_Permiso_Perfil_Informe>();

        #endregion

        #region METODOS

        /// <summary>A context over the given connection (for the program, PGConexion.Crear()).</summary>
        public DC(IDbConnection conexion) : base(conexion, _Mapeo)
        {
        }

        #endregion
    }
}

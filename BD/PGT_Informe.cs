using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Xml.Linq;

namespace BD
{
    /// <summary>A stored report: its view, name, description, XML configuration and permissions.</summary>
    [Table(Name = "PGT_Informe")]
    public class PGT_Informe
    {
        #region MIEMBROS

        private EntityRef<PGT_Vista> _PGT_Vista;
        private EntitySet<PGT_Permiso_Perfil_Informe> _PGT_Permiso_Perfil_Informes;

        /// <summary>The report's ID, given by the database on insert; 0 until then.</summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert)]
        public int ID { get; set; }

        /// <summary>The view's ID.</summary>
        [Column]
        public int IDVista { get; set; }

        [Column]
        public string Nombre { get; set; }

        [Column]
        public string Descripcion { get; set; }

        /// <summary>
        /// The report's configuration as XML; null when none is stored. It is never used as an
        /// update check (SQL Server cannot compare xml).
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never)]
        public XElement Configuracion { get; set; }

        /// <summary>The view the report is built on.</summary>
        [Association(Name = "FK_PGT_Informe_PGT_Vista", Storage = "_PGT_Vista", ThisKey = "IDVista", OtherKey = "ID", IsForeignKey = true)]
        public PGT_Vista PGT_Vista
        {
            get { return _PGT_Vista.Entity; }
        }

        /// <summary>The profiles allowed to use the report. Rows added here get its ID on insert.</summary>
        [Association(Name = "FK_PGT_Permiso_PGT_Informe", Storage = "_PGT_Permiso_Perfil_Informes", ThisKey = "ID", OtherKey = "IDInforme")]
        public EntitySet<PGT_Permiso_Perfil_Informe> PGT_Permiso_Perfil_Informes
        {
            get { return _PGT_Permiso_Perfil_Informes; }
        }

        #endregion

        #region METODOS

        public PGT_Informe()
        {
            _PGT_Permiso_Perfil_Informes = new EntitySet<PGT_Permiso_Perfil_Informe>(
                permiso => permiso.PGT_Informe = this, permiso => permiso.PGT_Informe = null);
        }

        #endregion
    }
}

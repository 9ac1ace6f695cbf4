using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace BD
{
    /// <summary>Permission of a profile to use a report.</summary>
    [Table(Name = "PGT_Permiso_Perfil_Informe")]
    public class PGT_Permiso_Perfil_Informe
    {
        #region MIEMBROS

        private EntityRef<PGT_Informe> _PGT_Informe;

        [Column(IsPrimaryKey = true)]
        public int IDPerfil { get; set; }

        /// <summary>The report's ID; a row added to a report's set gets it from the report on insert.</summary>
        [Column(IsPrimaryKey = true)]
        public int IDInforme { get; set; }

        /// <summary>
        /// The report this permission belongs to. Setting it moves the row between the reports'
        /// sets; a row left without a report is deleted on submit.
        /// </summary>
        [Association(Name = "FK_PGT_Permiso_PGT_Informe", Storage = "_PGT_Informe", ThisKey = "IDInforme", OtherKey = "ID", IsForeignKey = true, DeleteOnNull = true)]
        public PGT_Informe PGT_Informe
        {
            get { return _PGT_Informe.Entity; }
            set
            {
                PGT_Informe anterior = _PGT_Informe.Entity;
                if (anterior == value && _PGT_Informe.HasLoadedOrAssignedValue)
                    return;
                if (anterior != null)
                {
                    _PGT_Informe.Entity = null;
                    anterior.PGT_Permiso_Perfil_Informes.Remove(this);
                }
                _PGT_Informe.Entity = value;
                if (value != null)
                    value.PGT_Permiso_Perfil_Informes.Add(this);
                IDInforme = value == null ? 0 : value.ID;
            }
        }

        #endregion
    }
}

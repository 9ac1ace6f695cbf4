using System.Data.Linq.Mapping;

namespace BD
{
    /// <summary>A user profile that reports are granted to. Profile -1 always sees every report.</summary>
    [Table(Name = "PGT_Perfil")]
    public class PGT_Perfil
    {
        [Column(IsPrimaryKey = true)]
        public int ID { get; set; }

        [Column]
        public string Nombre { get; set; }
    }
}

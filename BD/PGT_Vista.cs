using System.Data.Linq.Mapping;

namespace BD
{
    /// <summary>A report view: a search setup of a module that reports are built on.</summary>
    [Table(Name = "PGT_Vista")]
    public class PGT_Vista
    {
        [Column(IsPrimaryKey = true)]
        public int ID { get; set; }

        [Column]
        public int IDModulo { get; set; }

        [Column]
        public string Nombre { get; set; }
    }
}

using PGNucleo.Clases.Areas.PGBuscador;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PGNucleo.Clases.Areas.PGConfigInforme
{
    /// <summary>
    /// A parameter of a report: a search field of its view with the operator and values chosen.
    /// </summary>
    [XmlInclude(typeof(PGConfigInforme.TipoRangoEspecial))]
    [XmlInclude(typeof(PGRangoFecha))]
    public class PGCampoBusquedaInforme
    {
        #region MIEMBROS

        /// <summary>Column name of the view's search field.</summary>
        public string Campo { get; set; }

        /// <summary>Label of the parameter.</summary>
        public string Titulo { get; set; }

        /// <summary>True when the view requires the field.</summary>
        public bool Obligatorio { get; set; }

        /// <summary>True when the user may change the parameter when running the report.</summary>
        public bool Configurable { get; set; }

        /// <summary>Operator chosen; Vacio for none.</summary>
        public PGCampoBusqueda.TipoOperadorCampoBusqueda Operador { get; set; }

        /// <summary>
        /// Values chosen: one value (string, int, decimal, bool, DateTime, PGRangoFecha or a
        /// TipoRangoEspecial), or the checked options of a combo field. Null when none; it is
        /// not initialised because the report window tells "none" by null.
        /// </summary>
        [XmlIgnore]
        public List<object> Valores { get; set; }

        /// <summary>
        /// Valores as XmlSerializer stores it (element "Valores"). An array, because Mono's
        /// XmlSerializer reads a missing list as an empty one, but leaves a missing array null.
        /// </summary>
        [XmlArray("Valores")]
        public object[] ValoresXml
        {
            get
            {
                if (Valores == null)
                    return null;
                return Valores.ToArray();
            }
            set { Valores = value == null ? null : new List<object>(value); }
        }

        #endregion
    }
}

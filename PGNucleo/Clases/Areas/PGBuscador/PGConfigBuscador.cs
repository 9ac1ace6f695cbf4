using System.Collections.Generic;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    /// <summary>
    /// Setup of a search: its search fields, result columns, sort and texts.
    /// </summary>
    public class PGConfigBuscador
    {
        #region MIEMBROS

        /// <summary>Fields the user can search by.</summary>
        public List<PGCampoBusqueda> CamposBusqueda { get; set; } = new List<PGCampoBusqueda>();

        /// <summary>Columns of the result.</summary>
        public List<PGCampoResultado> CamposResultado { get; set; } = new List<PGCampoResultado>();

        /// <summary>Column the result is sorted by.</summary>
        public string CampoOrden { get; set; }

        /// <summary>True to sort ascending.</summary>
        public bool OrdenarAscendente { get; set; } = true;

        /// <summary>Column holding audio, if any.</summary>
        public string CampoAudio { get; set; }

        /// <summary>Title of the search window.</summary>
        public string Titulo { get; set; }

        /// <summary>Description of the search window.</summary>
        public string Descripcion { get; set; }

        /// <summary>True when searching by fields is switched on.</summary>
        public bool BusquedaPorCamposActiva { get; set; }

        /// <summary>True when the search fields are shown.</summary>
        public bool BusquedaPorCamposVisible { get; set; }

        /// <summary>Column holding the ID of each result.</summary>
        public string CampoID { get; set; }

        #endregion
    }
}

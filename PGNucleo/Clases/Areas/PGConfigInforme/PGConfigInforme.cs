using System.Collections.Generic;

namespace PGNucleo.Clases.Areas.PGConfigInforme
{
    /// <summary>
    /// Configuration of a report, stored as XML (XmlSerializer) in PGT_Informe.Configuracion:
    /// its parameters, result columns, sort and grouping.
    /// </summary>
    public class PGConfigInforme
    {
        /// <summary>Date ranges a date-range parameter can take relative to today.</summary>
        public enum TipoRangoEspecial { DiaActual, DiaAnterior, SemanaActual, SemanaAnterior, MesActual, MesAnterior, AñoActual, AñoAnterior }

        #region MIEMBROS

        /// <summary>The report's parameters.</summary>
        public List<PGCampoBusquedaInforme> CamposBusqueda { get; set; } = new List<PGCampoBusquedaInforme>();

        /// <summary>The report's result columns.</summary>
        public List<PGCampoResultadoInforme> CamposResultado { get; set; } = new List<PGCampoResultadoInforme>();

        /// <summary>Column the result is sorted by.</summary>
        public string CampoOrden { get; set; }

        /// <summary>Column the result is grouped by; empty for none.</summary>
        public string CampoGrupo { get; set; }

        /// <summary>True to sort ascending.</summary>
        public bool OrdenarAscendente { get; set; } = true;

        /// <summary>Column holding audio, if any.</summary>
        public string CampoAudio { get; set; }

        /// <summary>True to put all groups on the same spreadsheet.</summary>
        public bool ResultadosAgrupadosEnMismoSheet { get; set; }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using PGNucleo.Properties;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    /// <summary>
    /// A field a search can filter by. Each kind of value has its own subclass.
    /// </summary>
    public abstract class PGCampoBusqueda
    {
        /// <summary>Operators of a search field; Vacio means none chosen.</summary>
        public enum TipoOperadorCampoBusqueda { Vacio, Contiene, Igual, CondicionAutomatica, IgualAlgunaOpcion }

        #region MIEMBROS

        /// <summary>Column name in the query.</summary>
        public string Campo { get; set; }

        /// <summary>Label shown for the field.</summary>
        public string Titulo { get; set; }

        /// <summary>Help text of the field.</summary>
        public string TextoAyuda { get; set; }

        /// <summary>True when the field must be filled in.</summary>
        public bool Obligatorio { get; set; }

        /// <summary>True when the field is shown.</summary>
        public bool Mostrar { get; set; } = true;

        /// <summary>.NET type of the field's value.</summary>
        public abstract Type TipoValor { get; }

        /// <summary>Operators the field accepts, in display order.</summary>
        public virtual IEnumerable<TipoOperadorCampoBusqueda> OperadoresPermitidos
        {
            get { return new[] { TipoOperadorCampoBusqueda.Igual }; }
        }

        /// <summary>Display name of the field's automatic condition.</summary>
        public virtual string NombreCondicionAutomatico
        {
            get { return Resources.PGCampoBusqueda_OperadorCondicionAutomatica; }
        }

        /// <summary>Every operator except Vacio, with its display name.</summary>
        public static IEnumerable<PGOperador> ListaOperadores
        {
            get
            {
                return new[]
                {
                    new PGOperador(TipoOperadorCampoBusqueda.Contiene, Resources.PGCampoBusqueda_OperadorContiene, true),
                    new PGOperador(TipoOperadorCampoBusqueda.Igual, Resources.PGCampoBusqueda_OperadorIgual, true),
                    new PGOperador(TipoOperadorCampoBusqueda.CondicionAutomatica, Resources.PGCampoBusqueda_OperadorCondicionAutomatica, false),
                    new PGOperador(TipoOperadorCampoBusqueda.IgualAlgunaOpcion, Resources.PGCampoBusqueda_OperadorIgualAlgunaOpcion, true)
                };
            }
        }

        #endregion

        protected PGCampoBusqueda(string campo, string titulo, string textoAyuda)
        {
            Campo = campo;
            Titulo = titulo;
            TextoAyuda = textoAyuda;
        }
    }
}

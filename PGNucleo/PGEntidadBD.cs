using BD;
using PGNucleo.Clases.Areas.PGBuscador;
using System.Data.Linq;

namespace PGNucleo
{
    /// <summary>
    /// Base of an entity stored through the BD data context: load, new, save, delete, validation,
    /// change detection and the setup of its search window.
    /// </summary>
    public abstract class PGEntidadBD
    {
        #region MIEMBROS

        private DC _DC;

        /// <summary>
        /// The entity's data context over the program's database, created on first use and kept
        /// for the entity's lifetime.
        /// </summary>
        protected DC DC
        {
            get
            {
                if (_DC == null)
                    _DC = new DC(PGConexion.Crear());
                return _DC;
            }
        }

        /// <summary>The ID of the loaded element; null when there is none.</summary>
        public abstract int? ID { get; }

        /// <summary>Display name of the entity kind.</summary>
        public abstract string NombreTipo { get; }

        /// <summary>Display name of the loaded element.</summary>
        public abstract string NombreElemento { get; }

        /// <summary>Setup of the search window that finds elements of this kind.</summary>
        public abstract PGConfigBuscador ConfiguracionBuscador { get; }

        #endregion

        #region METODOS

        /// <summary>Loads the element with this ID.</summary>
        public abstract void CargarBD(int id);

        /// <summary>Starts a new, unsaved element.</summary>
        public abstract void NuevoBD();

        /// <summary>Deletes the element with this ID; true when it was deleted.</summary>
        public abstract bool Eliminar(int id);

        /// <summary>Checks the element before it is saved; throws when it is not valid.</summary>
        public abstract void Validar();

        /// <summary>True when the data context holds inserts, updates or deletes not yet saved.</summary>
        public virtual bool HayDatosModificados()
        {
            ChangeSet cambios = DC.GetChangeSet();
            return cambios.Inserts.Count > 0 || cambios.Updates.Count > 0 || cambios.Deletes.Count > 0;
        }

        /// <summary>Saves the data context's pending changes.</summary>
        public virtual void GuardarBD()
        {
            DC.SubmitChanges();
        }

        #endregion
    }
}

using System;

namespace PGNucleo
{
    /// <summary>
    /// What a PGVentanaEntidad needs from the window that shows an entity: the entity's class and
    /// the moves of its data between the entity and the controls.
    /// </summary>
    public interface PGIFormularioEntidad
    {
        /// <summary>The PGEntidadBD subclass the window edits (it may be internal).</summary>
        Type ClaseEntidad { get; }

        /// <summary>Shows the entity's data in the controls.</summary>
        void EscribirDatosEnControles();

        /// <summary>Writes the controls' data into the entity.</summary>
        void LeerDatosDeControles();

        /// <summary>Checks the controls, marks the wrong ones and returns false if any is wrong.</summary>
        bool ValidarControles();
    }
}

using System;

namespace PGNucleo
{
    /// <summary>
    /// Thrown when an element that should exist is not found.
    /// </summary>
    public class PGExcepcion_ElementoNoEncontrado : Exception
    {
        public PGExcepcion_ElementoNoEncontrado()
        {
        }

        public PGExcepcion_ElementoNoEncontrado(string mensaje) : base(mensaje)
        {
        }
    }
}

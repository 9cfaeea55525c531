/*
 * Exception carrying its own message text in _mensaje: the parameterless constructor uses a
 * default "file not valid" text, and the other uses the given text, so passing null makes Message
 * return null.
 */
using System;

namespace ComunicacionesBalPC.Excepciones
{
    class FicheroRegistrosErroneoException : Exception
    {
        #region Variables Iniciales
        private string _mensaje;
        #endregion
        #region Constructor

        /// <summary>
        /// Message is overridden, so the base Exception message is never used here; only _mensaje
        /// decides what callers see.
        /// </summary>
        public FicheroRegistrosErroneoException()
        {
            this._mensaje = "Fichero no válido"; //la excepción que corresponde es...
        }
        public FicheroRegistrosErroneoException(string mensaje)
        {
            this._mensaje = mensaje; //la excepción que corresponde es...
        }


        #endregion
        #region Propiedades
        //Devolvemos la excepción que hay en la variable _mensaje
        public override string Message
        {
            get { return _mensaje; }
        }
        #endregion
    }
}

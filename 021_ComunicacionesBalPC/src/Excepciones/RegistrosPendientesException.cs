/*
 * Exception whose Message is always a fixed text saying the server socket cannot be closed while
 * messages remain to be read.
 */
using System;

namespace ComunicacionesBalPC.Excepciones
{
    public class RegistrosPendientesException : Exception
    {
        #region Variables Iniciales
        //Devolvemos el mensaje de la excepción
        public override string Message
        {
            get { return "No se puede cerrar el socket servidor, hay mensajes para leer"; }
        }
        #endregion
    }
}

/*
 * Exception whose Message is always a fixed text saying the user cancelled the operation before it
 * finished.
 */
using System;

namespace ComunicacionesBalPC.Excepciones
{
    public class CancelarException : Exception
    {
        #region Variables Iniciales
        //Devolvemos el mensaje de la excepción
        public override string Message
        {
            get { return "No se ha terminado la operacion, ha sido cancelada por el usuario."; }
        }
        #endregion
    }
}

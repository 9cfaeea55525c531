/*
 * Exception whose Message is always the fixed text saying the file does not exist.
 */
using System;

namespace ComunicacionesBalPC.Excepciones
{
    class FicheroNoExisteException : Exception
    {
        #region Variables Iniciales
        //Devolvemos el mensaje de la excepción
        public override string Message
        {
            get { return "Fichero no existe"; }
        }
        #endregion
    }
}

/*
 * Exception whose Message is always the same fixed text about failing to connect the client socket
 * within a set time.
 */
using System;

namespace ComunicacionesBalPC.Excepciones
{
    public class AbrirClienteExcepcion : Exception
    {
        #region Variables Iniciales
        //Devolvemos el mensaje de la excepción
        public override string Message
        {
            get { return "No se ha podido establecer la conexion con el socket cliente en un tiempo determinado"; }
        }
        #endregion
    }
}

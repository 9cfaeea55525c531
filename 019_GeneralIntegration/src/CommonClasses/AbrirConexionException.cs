/*
 * Exception that AccesoDatosGenerico.AbreConexion throws, with no message and no inner exception,
 * when a database connection cannot be opened, either after retries or at once.
 */
using System;

namespace CommonClasses
{
    /// <summary>
    /// Excepción para el intento de apertura de una conexión a BD.
    /// </summary>
    public class AbrirConexionException : Exception
    {
        public AbrirConexionException()
        {
        }

        public AbrirConexionException(string message) : base(message)
        {
        }

        public AbrirConexionException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

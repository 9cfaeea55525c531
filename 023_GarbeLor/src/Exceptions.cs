/*
 * Defines exception types whose Message is looked up through AccesoMensajes.ObtenerTraduccion each
 * time it is read. The text therefore follows the language settings in force when the message is
 * shown, not when the exception was thrown. None of the types keeps a text of its own, and a key
 * with no translation is shown as the key itself.
 */
using System;

namespace GarbeLor
{
    /// <summary>
    /// Excepcion que sucedera cuando haya mas de 9.999 balanzas configuradas
    /// </summary>
    public class SinCodigosLibresException : Exception
    {
        /// <summary>
        /// Excepcion que sucedera cuando haya mas de 9.999 balanzas configuradas
        /// </summary>
        public override string Message
        {
            // Returns the translation of the key SinCodigosLibres; the base Exception message is
            // never used.
            get { return GarbeLor.AccesoMensajes.ObtenerTraduccion("SinCodigosLibres"); }
        }

    }
    /// <summary>
    /// Excepcion que sucedera cuando no sea posible conectar con la base de datos.
    /// </summary>
    public class AbrirConexionException : Exception
    {
            /// <summary>
            /// Mensaje de error.
            /// </summary>
            public override string Message
            {
                get {

                    // Joins three translated parts: the first, a line break, then the second and
                    // third separated by a single space.
                    return GarbeLor.AccesoMensajes.ObtenerTraduccion("_errAbrirConexion") + "\n" + GarbeLor.AccesoMensajes.ObtenerTraduccion("_errAbrirConexion2") + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("_errAbrirConexion3");
                }
            }
    }

    /// <summary>
    /// Carries no data; its Message is the translation of LimiteBalanzasSuperado.
    /// </summary>
    public class LimiteBalanzasException : Exception
    {
        /// <summary>
        /// Mensaje de error.
        /// </summary>
        public override string Message
        {
            get { return GarbeLor.AccesoMensajes.ObtenerTraduccion("LimiteBalanzasSuperado"); }
        }

    }

    /// <summary>
    /// Excepcion que sucedera cuando se intente configurar las variables de formato de etiqueta con valores fuera de rango.
    /// </summary>
    public class TamanioIncorrectoException : Exception
    {
        /// <summary>
        /// TamanioIncorrectoException
        /// </summary>
        public override string Message
        {
            get { return GarbeLor.AccesoMensajes.ObtenerTraduccion("tamanioIncorrectoException"); }
        }
    }

    /// <summary>
    /// Excepcion que sucedera cuando se intente configurar las variables de formato de etiqueta con valores fuera de rango.
    /// </summary>
    public class ColorIncorrectoException : Exception
    {
        /// <summary>
        /// Excepcion que sucedera cuando se intente configurar las variables de formato de etiqueta con valores fuera de rango.
        /// </summary>
        public override string Message
        {
            get { return GarbeLor.AccesoMensajes.ObtenerTraduccion("colorIncorrectoException"); }
        }
    }

    /// <summary>
    /// Excepción que será lanzada cuando no se haya registrado correctamente ninguna licencia.
    /// </summary>
    public class SinLicenciaRegistradaException : Exception 
    {
        /// <summary>
        /// The constructors pass message and inner to Exception, so InnerException is kept, but
        /// Message below always returns the translated text and never the message given here.
        /// </summary>
        public SinLicenciaRegistradaException() : base() { }
        public SinLicenciaRegistradaException(string message) : base(message) { }
        public SinLicenciaRegistradaException(string message, Exception inner) : base (message, inner) { }

        public override string Message
        {
            get { return GarbeLor.AccesoMensajes.ObtenerTraduccion("sinLicenciaRegistradaException"); }
        }
    }

  
}

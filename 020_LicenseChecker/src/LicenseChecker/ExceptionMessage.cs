/*
 * Wraps a license error code in an exception whose message is the text DameError gives for it, and
 * keeps the code in Codigo. DameError first sorts codes of -100 or lower into connection bands,
 * then matches exact codes, then gives a generic text for the rest of 1 to 99, and otherwise just
 * "Error" and the number.
 */
using System;

namespace LicenseChecker
{
    /// <summary>
    /// Error de la gestión de licencias con su código: negativos de la conexión con el servidor
    /// (-100 abrir, -120 enviar, -130 leer, -140 cerrar), 1-99 respuestas del servidor y 300-337
    /// errores del sistema y del registro (ModuleAccess.ERROR).
    /// Los textos van sin acentos: viajan cifrados en la respuesta de activación.
    /// </summary>
    public class ExceptionMessage : Exception
    {
        private int codigo;
        /// <summary>
        /// Read-only, because the code is set only by the constructor.
        /// </summary>
        public int Codigo
        {
            get { return codigo; }
        }

        /// <summary>
        /// The message is built from the code before the field is set, which works because
        /// DameError is static and needs no instance state.
        /// </summary>
        public ExceptionMessage(int codigo)
            : base(DameError(codigo))
        {
            this.codigo = codigo;
        }

        /// <summary>
        /// Devuelve el texto del código de error.
        /// </summary>
        public static string DameError(int codigo)
        {
            // The thresholds run from most negative upward, so each one is a band: -135 fails <=
            // -140 but passes <= -130 and reads as a read error, and anything below -140 is a
            // close error.
            if (codigo <= -140) return "Error al cerrar la conexion (" + codigo + ")";
            if (codigo <= -130) return "Error al leer del servidor (" + codigo + ")";
            if (codigo <= -120) return "Error al enviar al servidor (" + codigo + ")";
            if (codigo <= -100) return "Error al conectar con el servidor (" + codigo + ")";
            switch (codigo)
            {
                case -1: return "No se encuentra la libreria de comunicaciones";
                case 0: return "Correcto";
                case 1: return "Codigo de licencia no valido";
                case 2: return "Licencia usada en otro equipo";
                case 9: return "Licencia no valida para el producto";
                case 10: return "Licencia anulada";
                case 300: return "No se encuentra la libreria de cifrado";
                case 301: return "Error al cifrar";
                case 302: return "Error al descifrar";
                case 310: return "Error al borrar la clave del registro";
                case 320: return "Error al leer la fecha de instalacion";
                case 321: return "Error al grabar la fecha de instalacion";
                case 322: return "No existe la fecha de instalacion";
                case 323: return "Error al crear la fecha de instalacion";
                case 324: return "Formato de fecha de instalacion no valido";
                case 325: return "Fecha de instalacion no valida";
                case 330: return "Error al leer la clave del modulo";
                case 331: return "Error al grabar la clave del modulo";
                case 332: return "No existe la clave del modulo";
                case 333: return "Error al crear la clave del modulo";
                case 334: return "Formato de la clave del modulo no valido";
                case 335: return "La clave no es de este modulo";
                case 336: return "Estado del modulo no valido";
                case 337: return "La clave no es de este equipo";
            }
            // Unlisted codes from 1 to 99 land here. For example, 5 gives "Activacion rechazada
            // por el servidor (5)", while 1, 2, 9 and 10 already returned above.
            if (codigo > 0 && codigo < 100) return "Activacion rechazada por el servidor (" + codigo + ")";
            // Everything else, such as -2 to -99, 100 to 299 or 303, gets only its number.
            return "Error " + codigo;
        }
    }
}

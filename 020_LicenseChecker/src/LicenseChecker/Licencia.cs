/*
 * Reads an offline license file: a 256-byte plaintext key header followed by a message encrypted
 * with that key. The constructor takes the client key pair from the header and decrypts the rest
 * with the native Decrypt. It then slices the plaintext at fixed offsets according to its
 * three-letter type. These offsets match the layouts that LicenseValidator.Encriptar builds for
 * "OFF" and "RES".
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LicenseChecker
{
    public class Licencia
    {
        [DllImport("dibalcrypt.dll", EntryPoint = "Decrypt")]
        private static extern int Decrypt(byte[] sBufferIn, int longInput, ref byte bufferOut, ref int ptrLongOutput, int myE, int myD, int myN);

        /// <summary>
        /// Size of the plaintext key header; the ciphertext starts right after it.
        /// </summary>
        private const int LONGITUD_CLAVES = 256;
        /// <summary>
        /// Length of the random return string at the end of the code section.
        /// </summary>
        private const int LONGITUD_VUELTA = 26;

        public int ClaveCliente_E { set; get; }
        public int ClaveCliente_N { set; get; }
        public int ClaveCliente_D { set; get; }
        public byte[] ClavesPublicasCliente { set; get; }
    public string CPU { set; get; }
        public string CodigoLicencia { set; get; }
        /// <summary>
        /// Cadena aleatoria de la petición que la respuesta devuelve (se compara con DFS\License).
        /// </summary>
        public string Vuelta { set; get; }
        /// <summary>
        /// Resultado de la activación que trae una respuesta ("RES").
        /// </summary>
        internal LicenseValidator.ResultOut Respuesta { set; get; }

        /// <summary>
        /// Lee un fichero de licencia fuera de línea: 256 bytes de claves del cliente
        /// ("KEY:E=..,N=..,&lt;cifras de D&gt;&lt;D&gt;...") y el mensaje cifrado con ellas: la petición
        /// ("OFF" + CPU + código + vuelta + relleno) o la respuesta ("RES" + CPU + código + vuelta +
        /// "codError,idModulo,mensaje," alineado a 40 + relleno).
        /// </summary>
        public Licencia(byte[] bytesLicencia)
        {
            string claves = Encoding.ASCII.GetString(bytesLicencia, 0, LONGITUD_CLAVES);
            string[] parametros = claves.Split('=', ',');
            ClaveCliente_E = Convert.ToInt32(parametros[1]);
            ClaveCliente_N = Convert.ToInt32(parametros[3]);
            int cifrasD = Convert.ToInt32(parametros[4].Substring(0, 1));
            // The first character of parametros[4] gives how many digits D has, so D can have at
            // most 9 digits. For example, with "KEY:E=17,N=3233,42753..." the field is "42753...",
            // and this yields D = 2753.
            ClaveCliente_D = Convert.ToInt32(parametros[4].Substring(1, cifrasD));
            // Header rebuilt with E and N only (no D), padded with '0' to 256 bytes for sending to
            // the server.
            ClavesPublicasCliente = Encoding.ASCII.GetBytes(("KEY:E=" + ClaveCliente_E + ",N=" + ClaveCliente_N + ",").PadRight(LONGITUD_CLAVES, '0'));

            byte[] cifrado = new byte[bytesLicencia.Length - LONGITUD_CLAVES];
            Buffer.BlockCopy(bytesLicencia, LONGITUD_CLAVES, cifrado, 0, cifrado.Length);
            byte[] descifrado = new byte[cifrado.Length];
            int longitud = 0;
            // Decrypts with the client's own key; longitud receives the plaintext length.
            Decrypt(cifrado, cifrado.Length, ref descifrado[0], ref longitud, ClaveCliente_E, ClaveCliente_D, ClaveCliente_N);
            // Code page 28591 maps each byte to one character; trailing NULs are dropped.
            string mensaje = Encoding.GetEncoding(28591).GetString(descifrado, 0, longitud).TrimEnd('\0');

            string tipo = mensaje.Substring(0, 3);
            // The CPU field is 20 characters, padded on the left with spaces.
            CPU = mensaje.Substring(3, 20).Trim();
            string codigoVuelta;
            // For "OFF", skips the 23-character header and drops the 53 random trailing
            // characters.
            if (tipo == "OFF")
                codigoVuelta = mensaje.Substring(23, mensaje.Length - 23 - 53);
            else if (tipo == "RES")
            {
                // For "RES", drops 13 random characters; the body ends in a 40-character result
                // field padded on the left.
                string cuerpo = mensaje.Substring(23, mensaje.Length - 23 - 13);
                codigoVuelta = cuerpo.Substring(0, cuerpo.Length - 40);
                string res = cuerpo.Substring(cuerpo.Length - 40).Trim();
                int coma1 = res.IndexOf(',');
                int coma2 = res.IndexOf(',', coma1 + 1);
                // The field ends in a comma, so length - coma2 - 2 excludes it. For example,
                // "0,5,OK," gives codError 0, idModulo 5, message "OK".
                Respuesta = new LicenseValidator.ResultOut(Convert.ToInt32(res.Substring(0, coma1)),
                    Convert.ToInt32(res.Substring(coma1 + 1, coma2 - coma1 - 1)),
                    res.Substring(coma2 + 1, res.Length - coma2 - 2));
            }
            else throw new ExceptionMessage(Convert.ToInt32(ManagementLicenses.ModuleAccess.ERROR.DECRYPT));

            // The last 26 characters are the return string; everything before them is the license
            // code.
            Vuelta = codigoVuelta.Substring(codigoVuelta.Length - LONGITUD_VUELTA);
            CodigoLicencia = codigoVuelta.Substring(0, codigoVuelta.Length - LONGITUD_VUELTA);
        }
    }
}

/*
 * Offers two separate ways to transform text. EncriptarCadena and DesEncriptarCadena apply a
 * substitution over two character tables, shifting each character by the string length plus its
 * index, so a string round-trips only when it is decoded whole. Encriptar and DesEncriptar run the
 * text through the RSA provider held in a static field, mapping each char to a byte and each
 * result byte back to a char.
 */
using System;
using System.Security.Cryptography;

namespace GarbeLor
{
    internal class Seguridad
    {
        /// <summary>
        /// The two tables hold the same characters in reverse order; characters in neither table,
        /// such as a space or 'U', pass through unchanged.
        /// </summary>
        private static String patron_busqueda = ";ABCDEFGHIJKLMNÑOPQRSTVWXYZabcdefghijklmnñopqrstvwxyz1234567890=";
        private static String patron_encripta = "=0987654321zyxwvtsrqpoñnmlkjihgfedcbaZYXWVTSRQPOÑNMLKJIHGFEDCBA;";
        private static CspParameters param = new CspParameters(1);
        /// <summary>
        /// Created once and shared by Encriptar and DesEncriptar, so text can be decrypted only
        /// with the key this instance holds.
        /// </summary>
        private static RSACryptoServiceProvider encriptador = new RSACryptoServiceProvider(param);

        /// <summary>
        /// Sustituye cada carácter de la cadena según el patrón de encriptación.
        /// </summary>
        public static String EncriptarCadena(String cadena)
        {
            String resultado = String.Empty;
            // Null input throws NullReferenceException and empty input returns empty. Because the
            // index is part of the shift, the same letter encodes differently at each position.
            for (int i = 0; i < cadena.Length; i++)
            {
                resultado += EncriptarCaracter(cadena.Substring(i, 1), cadena.Length, i);
            }
            return resultado;
        }

        private static String EncriptarCaracter(String caracter, int variable, int a_indice)
        {
            if (patron_busqueda.IndexOf(caracter) != -1)
            {
                // Example for the string "A": index 1 in patron_busqueda, plus length 1, plus
                // index 0 gives 2, and position 2 of patron_encripta is '9'.
                int posicion = (patron_busqueda.IndexOf(caracter) + variable + a_indice) % patron_busqueda.Length;
                return patron_encripta.Substring(posicion, 1);
            }
            return caracter;
        }

        /// <summary>
        /// Recupera la cadena original a partir de una cadena encriptada con EncriptarCadena.
        /// </summary>
        public static String DesEncriptarCadena(String cadena)
        {
            String resultado = String.Empty;
            for (int i = 0; i < cadena.Length; i++)
            {
                resultado += DesEncriptarCaracter(cadena.Substring(i, 1), cadena.Length, i);
            }
            return resultado;
        }

        private static String DesEncriptarCaracter(String caracter, int variable, int a_indice)
        {
            if (patron_encripta.IndexOf(caracter) != -1)
            {
                int posicion;
                // Undoes the shift. A zero or negative difference takes the else branch, where
                // C#'s negative remainder is added to the table length and reduced again: -6 gives
                // 58, and 0 gives 64 and then 0. For '9' alone, 2 - 1 - 0 = 1 maps back to 'A'.
                if (patron_encripta.IndexOf(caracter) - variable - a_indice > 0)
                {
                    posicion = (patron_encripta.IndexOf(caracter) - variable - a_indice) % patron_encripta.Length;
                }
                else
                {
                    posicion = patron_busqueda.Length + (patron_encripta.IndexOf(caracter) - variable - a_indice) % patron_encripta.Length;
                }
                posicion = posicion % patron_encripta.Length;
                return patron_busqueda.Substring(posicion, 1);
            }
            return caracter;
        }

        /// <summary>
        /// Encripta el texto con RSA.
        /// </summary>
        public static String Encriptar(String texto)
        {
            byte[] entrada = new byte[texto.Length];
            byte[] salida;
            char[] caracteres;
            for (int i = 0; i < texto.Length; i++)
            {
                // Only the low 8 bits of each char are kept, so characters above 255 are changed
                // before encryption.
                entrada[i] = (byte)texto[i];
            }
            // Passing false selects PKCS#1 v1.5 padding rather than OAEP.
            salida = encriptador.Encrypt(entrada, false);
            caracteres = new char[salida.Length];
            for (int i = 0; i < salida.Length; i++)
            {
                // Each ciphertext byte becomes a char from 0 to 255, so the result must be passed
                // back unchanged to DesEncriptar.
                caracteres[i] = (char)salida[i];
            }
            return new String(caracteres);
        }

        /// <summary>
        /// Desencripta con RSA un texto encriptado.
        /// </summary>
        public static String DesEncriptar(String clave)
        {
            byte[] entrada = new byte[clave.Length];
            byte[] salida;
            char[] caracteres;
            for (int i = 0; i < clave.Length; i++)
            {
                entrada[i] = (byte)clave[i];
            }
            // Ciphertext that does not match this provider's key makes Decrypt throw
            // CryptographicException.
            salida = encriptador.Decrypt(entrada, false);
            caracteres = new char[salida.Length];
            for (int i = 0; i < salida.Length; i++)
            {
                caracteres[i] = (char)salida[i];
            }
            return new String(caracteres);
        }
    }
}

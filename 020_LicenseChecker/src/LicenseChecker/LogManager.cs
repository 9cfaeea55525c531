using System;
using System.IO;
using System.Text;

namespace LicenseChecker
{
    /// <summary>
    /// Registro de las activaciones y de los accesos fallidos a módulos, en la carpeta Logs\Licencias
    /// del programa. Nunca lanza: un fallo al escribir no debe cambiar el resultado de la licencia.
    /// </summary>
    internal static class LogManager
    {
        private static string RutaLogs
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + @"\Logs\Licencias"; }
        }

        internal static void EscribirErrorActivacion(string codigo, int idModulo, string mensaje)
        {
            Escribir("Activacion.log", "Licencia: " + codigo + " | Modulo: " + idModulo + " | " + mensaje);
        }

        internal static void EscribirErrorAcceso(string modulo, string mensaje)
        {
            Escribir("Acceso.log", "Modulo: " + modulo + " | " + mensaje);
        }

        private static void Escribir(string fichero, string linea)
        {
            try
            {
                if (!Directory.Exists(RutaLogs)) Directory.CreateDirectory(RutaLogs);
                using (StreamWriter sw = new StreamWriter(RutaLogs + @"\" + fichero, true, Encoding.UTF8))
                {
                    sw.WriteLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " | " + linea);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

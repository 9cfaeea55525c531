/*
 * Rutas relativas de la configuración de RGI: un valor de appSettings que no es una ruta absoluta
 * se toma como relativo a la carpeta del programa (PATH_APLICACION) y se guarda completo.
 */
using System.Configuration;
using System.IO;

namespace FuncionesRelativas
{
    public static class Relative
    {
        public static string PATH_APLICACION = string.Empty;

        /// <summary>
        /// Cambia el valor de la clave por la ruta completa si era relativa; una clave ausente o
        /// vacía, o una ruta ftp://, queda como está.
        /// </summary>
        public static void ActualizarPathRelativo(Configuration oConfiguracion, string clave)
        {
            KeyValueConfigurationElement elemento = oConfiguracion.AppSettings.Settings[clave];
            if (elemento == null || string.IsNullOrEmpty(elemento.Value) || elemento.Value.StartsWith("ftp://"))
                return;
            string valor = elemento.Value;
            if (!Path.IsPathRooted(valor) && !(valor.Length > 1 && valor[1] == ':'))
            {
                if (valor.StartsWith(".\\") || valor.StartsWith("./"))
                    valor = valor.Substring(2);
                elemento.Value = PATH_APLICACION.TrimEnd('\\', '/') + "\\" + valor;
            }
        }
    }
}

/*
 * Builds display strings for component and installation versions. ObtenerVersion reformats a
 * file's version resource into "V. " text, reading the separators used by C++ or managed builds.
 * The two installation methods read a Version value from a fixed key under HKEY_LOCAL_MACHINE and
 * strip a fixed product prefix from it.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace CommonClasses
{
    public class AcercaDe
    {
        /// <summary>
        /// Obtiene la versión de la dll que se envía.
        /// La versión se formatea termina en DFS.
        /// </summary>
        /// <param name="sRutaDll">Ruta y nombre de la dll</param>
        /// <param name="isCplusplus">Indica si la dll está hecha en C++</param>
        /// <returns></returns>
        public static string ObtenerVersion(string sRutaDll, bool isCplusplus)
        {
            // The version string must have at least four parts, or reading partesVersion[3]
            // throws.
            String sVersion = FileVersionInfo.GetVersionInfo(sRutaDll).FileVersion;
            String[] partesVersion;

            if (isCplusplus)
            {
                // C++ builds store parts separated by ", ", so "1, 2, 3, 4" is normalised to
                // "1,2,3,4" before splitting.
                sVersion = sVersion.Replace(", ", ",");
                partesVersion = sVersion.Split(',');
            }
            else
            {
                partesVersion = sVersion.Split('.');
            }

            if (isCplusplus)
            {
                sVersion = "V. " + partesVersion[0] + "." + partesVersion[1] + "." + partesVersion[2] + "." + partesVersion[3];
            }
            else
            {
                Char[] letras = { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };
                int numeroLetras = letras.Length;
                // The fourth part must be a number, or Convert throws.
                int intVersion = Convert.ToInt32(partesVersion[3]);
                string strVersionLetra = partesVersion[3];
                if (intVersion <= numeroLetras)
                {
                    if (intVersion == 0)
                    {
                        strVersionLetra = "?";
                    }
                    else
                    {
                        strVersionLetra = Convert.ToString(letras.GetValue(intVersion - 1));
                    }
                }

                sVersion = "V. " + partesVersion[0] + partesVersion[1] + partesVersion[2] + "-" + strVersionLetra;
            }

            return sVersion;
        }

        /// <summary>
        /// Obtiene la versión de la instalación configurada en el registro.
        /// </summary>
        /// <returns></returns>
        public static string ObtenerVersionInstalacion()
        {
            string strVersionInstalacion = string.Empty;
            // When the key is absent, the result is an empty string.
            RegistryKey RegistryKeyDFS = Registry.LocalMachine.OpenSubKey("SOFTWARE\\DFS\\");

            if (RegistryKeyDFS != null)
            {
                // When the key exists, it must hold a Version value, since the result of GetValue
                // is converted with ToString.
                strVersionInstalacion = RegistryKeyDFS.GetValue("Version").ToString();
                RegistryKeyDFS.Close();
            }

            //Si existe quitamos el nombre de la versión.
            strVersionInstalacion = strVersionInstalacion.Replace("DFS Applications ", string.Empty);
            // Both prefixes are removed wherever they occur, leaving only the version text.
            strVersionInstalacion = strVersionInstalacion.Replace("S61 Applications ", string.Empty);

            return strVersionInstalacion;
        }

        public static string ObtenerVersionInstalacionCS1000()
        {
            string strVersionInstalacion = string.Empty;
            RegistryKey RegistryKeySW1100 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\SW1100\\");

            if (RegistryKeySW1100 != null)
            {
                // Same rules as ObtenerVersionInstalacion, read from this method's own key, with
                // only its single prefix stripped.
                strVersionInstalacion = RegistryKeySW1100.GetValue("Version").ToString();
                RegistryKeySW1100.Close();
            }

            //Si existe quitamos el nombre de la versión.
            strVersionInstalacion = strVersionInstalacion.Replace("SW1100 ", string.Empty);

            return strVersionInstalacion;
        }
    }
}

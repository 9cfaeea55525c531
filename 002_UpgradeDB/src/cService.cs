/*
 * Reinicia un servicio del sistema por su nombre con la orden "service" (los scripts de
 * /etc/init.d); en Windows, con el administrador de servicios.
 */
namespace UpgradeDB
{
    using System;
    using System.Diagnostics;
    using System.IO;

    internal class cService
    {
        /// <summary>
        /// Para y vuelve a arrancar el servicio y espera a que termine la orden. Lanza una
        /// excepción si el servicio no existe o no se pudo reiniciar.
        /// </summary>
        public void ReIniciarServicio(string nombreServicio)
        {
            Process proceso = new Process();
            if (Path.DirectorySeparatorChar == '/')
            {
                proceso.StartInfo.FileName = "service";
                proceso.StartInfo.Arguments = nombreServicio + " restart";
            }
            else
            {
                proceso.StartInfo.FileName = "cmd.exe";
                proceso.StartInfo.Arguments = "/c net stop \"" + nombreServicio + "\" & net start \"" + nombreServicio + "\"";
            }
            proceso.StartInfo.UseShellExecute = false;
            proceso.StartInfo.CreateNoWindow = true;
            proceso.StartInfo.RedirectStandardError = true;
            proceso.StartInfo.RedirectStandardOutput = true;
            proceso.Start();
            proceso.StandardOutput.ReadToEnd();
            string errores = proceso.StandardError.ReadToEnd();
            proceso.WaitForExit();
            if (proceso.ExitCode != 0)
                throw new InvalidOperationException("Service " + nombreServicio + ": " + errores);
        }
    }
}

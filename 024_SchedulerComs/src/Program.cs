/*
 * Starts the tray scheduler unless another process is already running active device tasks. It
 * checks for the named process and queries for active tasks; if both are found it shows a warning
 * and returns. Otherwise it runs FrmPrincipal and shows the message of any exception that escapes
 * the message loop.
 */
using System;
using System.Windows.Forms;

using GarbeLor;
using System.Diagnostics;

namespace SchedulerComs
{
	static class Program
	{
		/// <summary>
		/// Punto de entrada principal para la aplicación.
		/// </summary>
		[STAThread]
		static void Main()
		{
		    bool loadApp = true;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The process to look for depends on Globales.EsValrorex.
            string procName = "RGI";
            if (Globales.EsValrorex)
            {
                procName = "S61RED";
            }
            //No se lanzan progrmaciones de comunicaciones
            if (Process.GetProcessesByName(procName).Length >= 1 &&
                AccesoDatosGenerico.EjecutaQuery(
                    AccesoDatosGenerico.Connection, 
                    "SELECT * FROM `dat_programacion` p " + 
                    "INNER JOIN `dat_programacion_balanzas` pb " + 
                    "on p.`IdProgramacion`=pb.`IdProgramacion` " +
                    @"where pb.`IdAccion`<10 and p.`Activa`=1;").Tables[0].Rows.Count > 0)
            {
                // Reached only when the process exists and the query returns at least one active
                // task with IdAccion below 10; because of the &&, the query runs only after the
                // process is found.
                string str = AccesoMensajes.ObtenerTraduccion("RGIRunning");
                if (Globales.EsValrorex)
                {
                    // Replaces the name placeholders in the translated text for the current
                    // variant.
                    str = str.Replace("RGI", "S61RED").Replace("DFS", "SchedulerComs");
                }
                else
                {
                    str = str.Replace("DFS", "SchedulerComs");
                }
                CustomMessageBox.Show(
                    str,
                    AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                loadApp = false;
            }

            if (loadApp)
            {
                try
                {
                    Application.Run(new FrmPrincipal());
                }
                catch (Exception ex)
                {
                    // Any exception that leaves Application.Run is shown as a message, and then
                    // Main returns and the process ends.
                    CustomMessageBox.Show(ex.Message);
                }
            }
		}
	}
}

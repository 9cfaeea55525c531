/*
 * Appends localized error entries to logAplicacion.log in the Logs folder under the startup path.
 * Before each append, comprobarTamanioLog moves a full file aside, so every write lands on a file
 * below the size limit. Archives are numbered from .1, which is always the newest.
 */
using System;
using GarbeLor;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace LBS
{
	public class Log
	{
		#region PROPIEDADES PUBLICAS

		public static Label lblMensajeLog;

		#endregion


		#region PRUEBAS

		/// <summary>
		/// Varible que añade un mensaje con el resultado de las pruebas con los Logs en x64
		/// </summary>
		public static bool flagPruebaLog64 = false;

		#endregion

		#region -CONSTANTES control logs-

		/// <summary>
		/// Size limit in kilobytes, compared with the file length divided by 1024 using integer
		/// division.
		/// </summary>
		private static int tamanioMaxFichLog = 30;
		/// <summary>
		/// Highest archive suffix kept: rotation overwrites .15 with .14, so at most fifteen
		/// archives sit beside the live file.
		/// </summary>
		private static int numeroMaxLogs = 15;

		#endregion

		#region -CONSTANTES FICHEROS-

		private static readonly string FICHERO_LOGS = "\\logAplicacion.log";

		#endregion

		#region FUNCIONES PUBLICAS
				
		public static void EscribirError(string sPilaLlamadas, string sMensajeError)
		{
            if (!string.IsNullOrEmpty(Log.getRutaLog()))
            { 
                Log.comprobarTamanioLog();
                StreamWriter swLogFile = File.AppendText(Log.getRutaLog() + FICHERO_LOGS);
                if (Log.flagPruebaLog64)
                {
                    CustomMessageBox.Show("Creado el fichero " + Log.getRutaLog() + Log.FICHERO_LOGS);
                }
                System.Text.StringBuilder sEscribeLog = new System.Text.StringBuilder();
                // Entry layout: date and time, a localized heading, the message, the call stack
                // only when one is given, then a dashed separator line.
                sEscribeLog.AppendLine(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
                sEscribeLog.AppendLine(LBS.AccesoMensajes.ObtenerTraduccion("ErrorAplicacion"));
                sEscribeLog.AppendLine(LBS.AccesoMensajes.ObtenerTraduccion("MsgError") + LBS.AccesoMensajes.ObtenerTraduccion("DosPuntos") + " " + sMensajeError);
                if (!string.IsNullOrEmpty(sPilaLlamadas))
                {
                    sEscribeLog.AppendLine(LBS.AccesoMensajes.ObtenerTraduccion("PilaDeLlamadas") + LBS.AccesoMensajes.ObtenerTraduccion("DosPuntos") + " ");
                    sEscribeLog.AppendLine(sPilaLlamadas);
                }
                sEscribeLog.AppendLine("-----------------------------------------------------------------------");
                swLogFile.Write(sEscribeLog.ToString());
                swLogFile.Close();
                if (Log.flagPruebaLog64)
                {
                    CustomMessageBox.Show("Añadido error al fichero " + Log.getRutaLog() + FICHERO_LOGS);
                }
            }
        }
		#endregion

		#region FUNCIONES PRIVADAS

		static private string getRutaLog()
		{
			string rutaLog = Application.StartupPath + @"\Logs";
			DirectoryInfo oDirectorio = new DirectoryInfo(rutaLog);
			if (!oDirectorio.Exists)
			{
				oDirectorio.Create();
				if (Log.flagPruebaLog64)
				{
					CustomMessageBox.Show("Creada la carpeta " + rutaLog);
				}
			}
			
			return rutaLog;
		}

		static private void comprobarTamanioLog()
		{
			FileInfo fFichero = new FileInfo(Log.getRutaLog() + Log.FICHERO_LOGS);
			if (fFichero.Exists && !string.IsNullOrEmpty(Convert.ToString(Log.tamanioMaxFichLog))
				&& !string.IsNullOrEmpty(Convert.ToString(Log.numeroMaxLogs)))
			{
				// A 31,000-byte file gives 30 and rotates; a 30,700-byte file gives 29 and does
				// not.
				if (fFichero.Length / 1024 >= Convert.ToDouble(Log.tamanioMaxFichLog))
				{
					// Goes from the highest suffix down, so each archive is copied before it is
					// overwritten: .14 to .15, then .13 to .14, down to .1 to .2.
					for (int i = Convert.ToInt32(Log.numeroMaxLogs) - 1; i > 0; i--)
					{
						fFichero = new FileInfo(Log.getRutaLog() + FICHERO_LOGS + "." + Convert.ToString(i));
						if (fFichero.Exists)
						{
							fFichero.CopyTo(Log.getRutaLog() + FICHERO_LOGS + "." + Convert.ToString(i + 1), true);
						}
					}
					fFichero = new FileInfo(Log.getRutaLog() + FICHERO_LOGS);
					// Copying and then deleting frees the live name, so the caller's next append
					// starts a fresh file.
					fFichero.CopyTo(Log.getRutaLog() + FICHERO_LOGS + ".1", true);
					fFichero.Delete();
				}
			}
		}

		#endregion

	}
}

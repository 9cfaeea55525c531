using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace GarbeLor
{
    public static class Log
    {
        public static bool flagPruebaLog64 = false;

        public static void EscribirError(String sPilaLlamadas, String sMensajeError)
        {
            if (!String.IsNullOrEmpty(getRutaLog()))
            {
                comprobarTamanioLog();

                StreamWriter log = File.AppendText(getRutaLog() + "\\logAplicacion.log");

                if (flagPruebaLog64)
                {
                    CustomMessageBox.Show("Creado el fichero " + getRutaLog() + "\\logAplicacion.log");
                }

                StringBuilder cadenaLog = new StringBuilder();
                cadenaLog.AppendLine(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
                cadenaLog.AppendLine(AccesoMensajes.ObtenerTraduccion("_errorAplicacion"));
                cadenaLog.AppendLine(AccesoMensajes.ObtenerTraduccion("_msgError") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " " + sMensajeError);
                if (!String.IsNullOrEmpty(sPilaLlamadas))
                {
                    cadenaLog.AppendLine(AccesoMensajes.ObtenerTraduccion("pilaDeLlamadas") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " ");
                    cadenaLog.AppendLine(sPilaLlamadas);
                }
                cadenaLog.AppendLine("-----------------------------------------------------------------------");
                log.Write(cadenaLog.ToString());
                log.Close();

                if (flagPruebaLog64)
                {
                    CustomMessageBox.Show("Añadido error al fichero " + getRutaLog() + "\\logAplicacion.log");
                }
            }
        }

        /// <summary>
        /// Devuelve la ruta donde se encuentra el log correspondiente, si no existe la carpeta, la crea.
        /// </summary>
        /// <returns></returns>
        private static String getRutaLog()
        {
            String rutaLog = String.IsNullOrEmpty(Globales.Config.RutaLog) ? Application.StartupPath + "\\Logs" : Globales.Config.RutaLog;

            DirectoryInfo di = new DirectoryInfo(rutaLog);
            if (!di.Exists)
            {
                di.Create();
                if (flagPruebaLog64)
                {
                    CustomMessageBox.Show("Creada la carpeta " + rutaLog);
                }
            }
            return rutaLog;
        }

        /// <summary>
        /// Comprueba si la actual copia del archivo de logs, tiene un tamaño superior al especificado en Globales.Configuracion.TamanioMaxFichLog.
        /// Si es superior:
        ///     almacena dentro de otro fichero llamado logAplicacion.log.1, el fichero actual con la extensión
        ///     que indica que es el primer log de tamaño máximo, renombrando a su vez los existentes en su pregunta.
        /// </summary>
        private static void comprobarTamanioLog()
        {
            //Fichero actual
            FileInfo fi = new FileInfo(getRutaLog() + "\\logAplicacion.log");
            if (fi.Exists && !String.IsNullOrEmpty(Globales.Config.TamanioMaxFichLog) && !String.IsNullOrEmpty(Globales.Config.NumeroMaxLogs) && (fi.Length / 1024) >= (long)Convert.ToDouble(Globales.Config.TamanioMaxFichLog))
            {
                for (int i = Convert.ToInt32(Globales.Config.NumeroMaxLogs) - 1; i > 0; i--)
                {
                    fi = new FileInfo(getRutaLog() + "\\logAplicacion.log." + Convert.ToString(i));
                    if (fi.Exists)
                    {
                        fi.CopyTo(getRutaLog() + "\\logAplicacion.log." + Convert.ToString(i+1), true);
                    }
                }
                fi = new FileInfo(getRutaLog() + "\\logAplicacion.log");
                fi.CopyTo(getRutaLog() + "\\logAplicacion.log.1",true);
                fi.Delete();
            }
        }
    }
}

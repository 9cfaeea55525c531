/*
 * Appends lines to a text report in a Reports folder under the application's startup path,
 * rotating the report by size and pruning old files. Every write first works out the target file
 * from SNombreReport, or from today's date when it is empty, then calls ComprobarTamanioReport to
 * roll that file over if it is too large, and only then opens, appends and closes it. Limits come
 * from ConfiguracionComun strings and fall back to constants when they do not parse.
 * BorraReportsDiasAnteriores is a separate cleanup pass over the whole folder.
 */
using System;
using System.Windows.Forms;
using System.Text;
using GeneralIntegration;

using System.IO;

namespace CommonClasses
{
    public static class Report
    {
        /// <summary>
        /// When null or empty, writes go to the dated file "yyyyMMdd_report.txt"; otherwise they go
        /// to "&lt;name&gt;.txt" in the same folder.
        /// </summary>
        private static string sNombreReport = null;
        public static string SNombreReport
        {
            get { return Report.sNombreReport; }
            set { Report.sNombreReport = value; }
        }

        /// <summary>
        /// Always builds today's dated path, even when SNombreReport is set, so it can differ from
        /// the file that writes actually use.
        /// </summary>
        public static string SPathReport
        {
            get { return sWorkingPath + "\\" + sReportDirectory + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_report.txt"; }
        }

        private static string sWorkingPath = Application.StartupPath;
        private static string sReportDirectory = "Reports";
        private static string fileName = null;
        private const int DEFECTO_REPORT_DIAS = 7;
        private const int DEFECTO_TAMANIO_MAX_REPORT = 30;
        private const int DEFECTO_NUM_MAX_REPORTS = 10;

        /// <summary>
        /// Days to keep reports; a value that does not parse falls back to 7, and 0 turns cleanup
        /// off.
        /// </summary>
        private static int N_DIAS_REPORTS
        {
            get
            {
                int result = 0;
                if (!Int32.TryParse(ConfiguracionComun.REPORT_DIAS_MANTENIMIENTO_FICHEROS, out result))
                    return DEFECTO_REPORT_DIAS;
                else
                    return result;
            }
        }

        /// <summary>
        /// Size threshold in whole megabytes, returned as text; ComprobarTamanioReport parses it
        /// back to a number.
        /// </summary>
        private static string N_TAMANIO_MAX_REPORT
        {
            get
            {
                int result = 0;
                if (!Int32.TryParse(ConfiguracionComun.REPORT_TAMANIO_MAXIMO, out result))
                    return Convert.ToString(DEFECTO_TAMANIO_MAX_REPORT);
                else
                    return Convert.ToString(result);
            }
        }

        /// <summary>
        /// Highest backup suffix kept; for example, 10 keeps ".1" to ".10".
        /// </summary>
        private static string N_NUM_MAX_REPORTS
        {
            get
            {
                int result = 0;
                if (!Int32.TryParse(ConfiguracionComun.REPORT_NUMERO_MAXIMO, out result))
                    return Convert.ToString(DEFECTO_NUM_MAX_REPORTS);
                else
                    return Convert.ToString(result);
            }
        }

        public static void AddLineaReport(string sMensaje)
        {
            try
            {
                DirectoryInfo oDI = new DirectoryInfo(sWorkingPath + "\\" + sReportDirectory);
                if (!oDI.Exists)
                {
                    oDI.Create();
                }

                // Rotation runs before the write, so after a rollover this line starts a fresh
                // file.
                ComprobarTamanioReport();

                DateTime Now = DateTime.Now;
                // For example, "25/03/2024| 14:05:09.123456| text".
                sMensaje = Now.ToString("dd/MM/yyyy") + "| " + Now.ToString("HH:mm:ss.ffffff") + "| " + sMensaje;

                string fileName = null;
                if (!string.IsNullOrEmpty(sNombreReport))
                {
                    fileName = sWorkingPath + "\\" + sReportDirectory + "\\" + sNombreReport + ".txt";
                }
                else
                {
                    fileName = sWorkingPath + "\\" + sReportDirectory + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_report.txt";
                }

                // The second argument opens the file for appending; the file is created if it does
                // not exist.
                StreamWriter outputFile = new System.IO.StreamWriter(fileName, true, Encoding.UTF8);
                try
                {
                    outputFile.AutoFlush = true;
                    outputFile.WriteLine(sMensaje);
                }
                finally
                {
                    outputFile.Close();
                    outputFile.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds one error line from translated labels for "ErrorLinea", "Clave" and "Registro",
        /// then writes it through the timestamped overload.
        /// </summary>
        public static void AddLineaReport(string registryKey, int numLineaFichero, string registro,
                                          string mensajeError)
        {
            AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorLinea") + ": " + Convert.ToString(numLineaFichero) +
                           " " + AccesoMensajes.ObtenerTraduccion("Clave") + ": " + registryKey + ", " +
                           AccesoMensajes.ObtenerTraduccion("Registro") + ": " + registro + ", " + mensajeError);
        }

        /// <summary>
        /// Same as the one-argument overload, except the timestamp prefix is added only when
        /// conFechaInicial is true. Any exception is swallowed, so a failed write is silent.
        /// </summary>
        public static void AddLineaReport(string sMensaje, bool conFechaInicial)
        {
            try
            {
                DirectoryInfo oDI = new DirectoryInfo(sWorkingPath + "\\" + sReportDirectory);
                if (!oDI.Exists)
                {
                    oDI.Create();
                }

                ComprobarTamanioReport();

                if (conFechaInicial)
                    {
                    DateTime Now = DateTime.Now;
                    sMensaje = Now.ToString("dd/MM/yyyy") + "| " + Now.ToString("HH:mm:ss.ffffff") + "| " + sMensaje;
                }

                string fileName;
                if (!string.IsNullOrEmpty(sNombreReport))
                {
                    fileName = sWorkingPath + "\\" + sReportDirectory + "\\" + sNombreReport + ".txt";
                }
                else {
                    fileName = sWorkingPath + "\\" + sReportDirectory + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_report.txt";
                }
                    

                StreamWriter outputFile = new System.IO.StreamWriter(fileName, true, Encoding.UTF8);
                try
                {
                    outputFile.AutoFlush = true;
                    outputFile.WriteLine(sMensaje);
                }
                finally
                {
                    outputFile.Close();
                    outputFile.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        public static void BorraReportsDiasAnteriores()
        {
            // Only an exact 0 skips cleanup.
            if (N_DIAS_REPORTS == 0)
                return;

            try
            {
                // With 7 days, anything created before this moment a week ago is removed.
                DateTime fechaMaxima = System.DateTime.Now.AddDays(-N_DIAS_REPORTS);

                DirectoryInfo oDI = new DirectoryInfo(sWorkingPath + "\\" + sReportDirectory);
                if (!oDI.Exists)
                {
                    oDI.Create();
                }

                // Every file in the folder is checked by creation time, including numbered backups
                // and named reports.
                foreach (FileInfo fichero in oDI.GetFiles())
                {
                    if (DateTime.Compare(fichero.CreationTime, fechaMaxima) < 0)
                    {
                        fichero.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("(RGI) Error borrar reports días anteriores : " + ex.Message);
            }
        }

        private static void ComprobarTamanioReport()
        {
            string fileName = null;
            if (!string.IsNullOrEmpty(sNombreReport))
            {
                fileName = sWorkingPath + "\\" + sReportDirectory + "\\" + sNombreReport + ".txt";
            }
            else
            {
                fileName = sWorkingPath + "\\" + sReportDirectory + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_report.txt";
            }
            FileInfo f = new FileInfo(fileName);
            // Integer division truncates: a file of 31,000,000 bytes is 29 MB, so with a limit of
            // 30 it is not rotated.
            if (f.Exists && !string.IsNullOrEmpty(N_TAMANIO_MAX_REPORT) && !string.IsNullOrEmpty(N_NUM_MAX_REPORTS) &&
                (f.Length / 1024 / 1024 >= (long)Convert.ToDouble(N_TAMANIO_MAX_REPORT)))
            {
                // Shifts backups from the top down: with 10, ".9" is copied over ".10", then ".8"
                // over ".9", down to ".1" over ".2". Going downwards means no backup is
                // overwritten before it has been copied up. With a value of 1 or less the loop
                // does not run.
                for (int num = Convert.ToInt32(N_NUM_MAX_REPORTS) - 1; num > 0; num--)
                {
                    f = new FileInfo(fileName + "." + Convert.ToString(num));
                    if (f.Exists)
                        f.CopyTo(fileName + "." + Convert.ToString(num + 1), true);
                }
                // The live file becomes ".1" and is deleted, so the next write creates it again
                // empty.
                f = new FileInfo(fileName);
                f.CopyTo(fileName + ".1", true);
                f.Delete();
            }
        }
    }
}

/*
 * Exports one MySQL database to a file by running mysqldump.exe for a stored backup schedule. The
 * constructor records the schedule id and the destination path. GenerarBackUp shows a wait clock
 * and stamps the current time into the destination. It then calls ObtenerSQL to load the server,
 * port and database name, launches mysqldump with credentials from the global connection config,
 * and reads its error output. It returns true when no relevant error line remains; otherwise it
 * shows the collected lines in a message box and returns false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace SchedulerComs.BackUp
{
    public class BackUp 
    {
        int IdProgramacion;
        int IdEmpresa;
        /// <summary>
        /// Servidor, Puerto and NombreBD are only filled by ObtenerSQL, which GenerarBackUp calls
        /// just before building the arguments.
        /// </summary>
        string Servidor;
        int Puerto;
        string NombreBD;
        /// <summary>
        /// Destino is overwritten in GenerarBackUp, so once the timestamp has replaced its
        /// placeholder, a later call on the same instance keeps the first timestamp.
        /// </summary>
        string Destino;

        public BackUp(int idProgramacion, int idEmpresa, string destino)
        {
            IdProgramacion = idProgramacion;
            Destino = destino;
            IdEmpresa = idEmpresa;
        }

        public bool GenerarBackUp()
        {
            try
            {
                GarbeLor.frmEspera.MostrarReloj(GarbeLor.AccesoMensajes.ObtenerTraduccion("ExportandoBD"));
                DateTime fechaAux = DateTime.Now;
                // The literal text yyyyMMddHHmmss_ in the destination becomes the fourteen-digit
                // current time plus an underscore, for example backup_yyyyMMddHHmmss_.sql turns
                // into backup_ followed by those digits, an underscore and .sql.
                string fichero = fechaAux.ToString("yyyyMMddHHmmss") + "_";
                Destino = Destino.Replace("yyyyMMddHHmmss_", fichero);

                ObtenerSQL();

                // mysqldump takes the password glued to -p with no space; -r names the output file
                // and -c writes complete inserts with column names.
                string Argumentos = "-c -h " + Entrecomillar(Servidor) + " --port=" + System.Convert.ToString(Puerto) + " -p" + Entrecomillar(GarbeLor.Globales.Config.CadenaConexion.Password) + " -u " + Entrecomillar(GarbeLor.Globales.Config.CadenaConexion.UserID) + " " + Entrecomillar(NombreBD) + " -r " + Entrecomillar(Destino);

                string ruta = GarbeLor.FuncionesGenerales.ObtenerRutaMySQL();

                List<string> ListaError = new List<string>();
                Process myProcess = new Process();
                myProcess.StartInfo.FileName = ruta + @"\bin\mysqldump.exe";
                myProcess.StartInfo.WorkingDirectory = Path.Combine(ruta, "bin");
                myProcess.StartInfo.ErrorDialog = true;
                // Redirecting standard error requires UseShellExecute to be false.
                myProcess.StartInfo.RedirectStandardError = true;
                myProcess.StartInfo.UseShellExecute = false;
                myProcess.StartInfo.Arguments = Argumentos;
                myProcess.StartInfo.CreateNoWindow = true;
                myProcess.Start();

                StreamReader MensajeError = myProcess.StandardError;
                // Reading to the end of the error stream waits until mysqldump closes it; empty
                // lines, lines containing "controlador" or "handle" in any case, and repeats are
                // not kept.
                while (!MensajeError.EndOfStream)
                {
                    string mensaje = MensajeError.ReadLine();
                    if (mensaje != string.Empty && !mensaje.ToLower().Contains("controlador") && !mensaje.ToLower().Contains("handle") && !ListaError.Contains(mensaje))
                    {
                        ListaError.Add(mensaje);
                    }
                }
                myProcess.Close();

                GarbeLor.frmEspera.OcultarReloj();
                // Success depends only on the kept error lines; the process exit code is not read.
                if (ListaError.Count == 0)
                    return true;
                else
                {
                    string message = GarbeLor.AccesoMensajes.ObtenerTraduccion("ExportacionIncorrecta") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                    for (int i = 0; i < ListaError.Count; i++)
                    {
                        message = message + "\n " + ListaError[i];
                    }
                    GarbeLor.CustomMessageBox.Show(message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); ;
                    return false;
                }
            }
            catch (Exception excepcion)
            {
                // The wait clock is hidden before the exception propagates, so the caller never
                // sees it left on screen.
                GarbeLor.frmEspera.OcultarReloj();
                throw excepcion;
            }
        }

        /// <summary>
        /// Any double quote inside the value is removed before the value is wrapped in quotes, and
        /// null becomes a pair of empty quotes.
        /// </summary>
        private static string Entrecomillar(string valor)
        {
            return "\"" + (valor ?? string.Empty).Replace("\"", string.Empty) + "\"";
        }

        /// <summary>
        /// Only the first returned row is read; if the schedule has no row, Rows[0] throws and
        /// GenerarBackUp rethrows after hiding the clock. The int cast requires Puerto to come back
        /// as a 32-bit integer.
        /// </summary>
        private void ObtenerSQL()
        {
              string sql = "Select Servidor, Puerto, NombreBD from dat_programacion_backup where IdProgramacion=" + IdProgramacion + ";";
              System.Data.DataSet DS = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sql);
              Puerto = (int)DS.Tables[0].Rows[0]["Puerto"];
              Servidor = DS.Tables[0].Rows[0]["Servidor"].ToString();
              NombreBD = DS.Tables[0].Rows[0]["NombreBD"].ToString();
        }
    }
}

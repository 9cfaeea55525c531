/*
 * Exports a MySQL database to an SQL file by running mysqldump as a child process. On load the
 * screen translates its captions, fills server and port from the shared connection configuration
 * and lists that server's databases; the refresh and defaults buttons repeat the listing. Export
 * first validates server and port and needs a destination path picked through the save dialog. It
 * then builds the command line from the controls, reads the tool's error stream to the end, and
 * reports success only when no meaningful error line was written. Helper methods rethrow, and the
 * event handlers turn exceptions into message boxes.
 */
using System;
using System.Windows.Forms;
using GarbeLor;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Mantenimientos.BaseDatos {
    public partial class FrmExportBD : Form {
        public FrmExportBD() {
            InitializeComponent();
        }

        #region Métodos privados

        /// <summary>
        /// Captions come from translation keys, and field labels append the translated colon key,
        /// so each one reads as caption plus separator.
        /// </summary>
        private void TraducirPantalla() {
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("ExportBD_Titulo");
            lblServidor.Text = AccesoMensajes.ObtenerTraduccion("AppConfig_Servidor") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPuerto.Text = AccesoMensajes.ObtenerTraduccion("AppConfig_Puerto") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblBD.Text = AccesoMensajes.ObtenerTraduccion("AppConfig_BaseDatos") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            lblSql.Text = AccesoMensajes.ObtenerTraduccion("FicheroSQL") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            btnValoresDefecto.Text = AccesoMensajes.ObtenerTraduccion("ValoresDefecto");
            btnExportar.Text = AccesoMensajes.ObtenerTraduccion("Exportar");
        }

        /// <summary>
        /// Overwrites server and port with the configured values when they are present, which lets
        /// it double as the reset behind the defaults button. Otherwise the controls keep their
        /// designer values, localhost and 3306.
        /// </summary>
        private void CargarPantalla() {
            try {
                if (!string.IsNullOrEmpty(Globales.Config.CadenaConexion.Server)) {
                    txtServidor.Text = Globales.Config.CadenaConexion.Server;
                }
                if (!string.IsNullOrEmpty(Convert.ToString(Globales.Config.CadenaConexion.Port))) {
                    // NumericUpDown throws for values outside 0 to 65535, and that exception ends
                    // up in the caller's message box.
                    upDownPuerto.Value = Globales.Config.CadenaConexion.Port;
                }
                // Reads the server and port from the controls just set, so a skipped configured
                // value falls back to what the control already held.
                FuncionesGenerales.CargarBasesDeDatosServidor(cboBasesDeDatos, txtServidor.Text, Convert.ToString(upDownPuerto.Value), Globales.Config.CadenaConexion.Database, true);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Marks each missing field on the error provider and clears the mark once the field is
        /// filled. The port is checked only after the server passes, so at most one field is
        /// flagged per call.
        /// </summary>
        private Boolean ValidarDatos() {
            try {
                Boolean blnValidacion = true;
                if (string.IsNullOrEmpty(txtServidor.Text)) {
                    this.errorProvider.SetError(txtServidor, AccesoMensajes.ObtenerTraduccion("campoObligatorio"));
                    blnValidacion = false;
                } else {
                    this.errorProvider.SetError(txtServidor, string.Empty);
                }
                if (blnValidacion) {
                    if (string.IsNullOrEmpty(Convert.ToString(upDownPuerto.Value))) {
                        this.errorProvider.SetError(upDownPuerto, AccesoMensajes.ObtenerTraduccion("campoObligatorio"));
                        blnValidacion = false;
                    } else {
                        this.errorProvider.SetError(upDownPuerto, string.Empty);
                    }
                }
                return blnValidacion;
            } catch (Exception Ex) {
                throw Ex; // Throw the exception. 
            }
        }

        /// <summary>
        /// Wraps a value in double quotes after removing any quotes inside it, so the value cannot
        /// close the quoted argument early; null gives an empty quoted string. Example: my"db
        /// becomes "mydb".
        /// </summary>
        private static string EntreComillas(string valor) {
            return "\"" + (valor ?? string.Empty).Replace("\"", string.Empty) + "\"";
        }

        /// <summary>
        /// Shows the wait indicator, runs mysqldump synchronously on the UI thread, and hides the
        /// indicator on both the normal and the exception path.
        /// </summary>
        private void ExportarBD() {
            try {
                frmEspera.MostrarReloj(AccesoMensajes.ObtenerTraduccion("ExportandoBD"));
                // The -c flag writes complete INSERT statements with column names, and -r makes
                // the tool write the dump to the given file itself. Host, database and path are
                // quoted because they may contain spaces.
                string argumentos = "-c -h " + EntreComillas(txtServidor.Text) + " --port=" + Convert.ToString(upDownPuerto.Value) + " -p" + EntreComillas(Globales.Config.CadenaConexion.Password) + " -u " + EntreComillas(Globales.Config.CadenaConexion.UserID) + " " + EntreComillas(cboBasesDeDatos.Text) + " -r " + EntreComillas(txtDestino.Text);
                string rutaInstalacionMySQL = FuncionesGenerales.ObtenerRutaMySQL();
                List<string> salida = new List<string>();
                Process proc = new Process();
                // The executable path is built from the installation folder returned by
                // FuncionesGenerales; if the file is missing, Start throws into the catch below.
                proc.StartInfo.FileName = rutaInstalacionMySQL + @"\bin\mysqldump.exe";
                proc.StartInfo.WorkingDirectory = Path.Combine(rutaInstalacionMySQL, "bin");
                proc.StartInfo.ErrorDialog = true;
                // Redirecting standard error requires UseShellExecute to be false. Standard output
                // is not redirected because the dump goes to the -r file.
                proc.StartInfo.RedirectStandardError = true;
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.Arguments = argumentos;
                proc.StartInfo.CreateNoWindow = true;
                proc.Start();
                StreamReader sorDatosSalida = proc.StandardError;
                // Reading stderr to end of stream blocks until the tool closes it, and that is
                // what makes the export wait for completion.
                while (!sorDatosSalida.EndOfStream) {
                    string strLinea = sorDatosSalida.ReadLine();
                    // Drops blank lines, lines containing controlador or handle in any letter
                    // case, and repeated lines; every line that remains counts as an error
                    // message.
                    if (strLinea != string.Empty && !strLinea.ToLower().Contains(@"controlador") && !strLinea.ToLower().Contains(@"handle") && !salida.Contains(strLinea))
                        salida.Add(strLinea);
                }
                proc.Close();
                frmEspera.OcultarReloj();
                // Success means no stderr line survived the filter. For example, two identical
                // warnings are kept once and still fail the export.
                if (salida.Count == 0)
                    CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("ExportacionCorrecta"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                else {
                    // Builds the error text as the translated heading followed by one indented
                    // line for each kept message.
                    string strMostrarSalida = AccesoMensajes.ObtenerTraduccion("ExportacionIncorrecta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                    for (int i = 0; i < salida.Count; i++)
                        strMostrarSalida = strMostrarSalida + "\n " + salida[i].ToString();
                    CustomMessageBox.Show(strMostrarSalida, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } catch (Exception Ex) {
                frmEspera.OcultarReloj();
                throw Ex;
            }
        }
        #endregion

        #region Manejadores de Eventos

        /// <summary>
        /// Translation runs before loading, so the captions are set even when loading the database
        /// list fails.
        /// </summary>
        void FrmExportBD_Load(object sender, EventArgs e) {
            try {
                this.TraducirPantalla();
                this.CargarPantalla();
            } catch (Exception Ex) {
                CustomMessageBox.Show(Ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCargarBDs_Click(object sender, EventArgs e) {
            try {
                // Reloads the database list for the server and port currently typed, but only
                // after they validate.
                if(ValidarDatos())
                    FuncionesGenerales.CargarBasesDeDatosServidor(cboBasesDeDatos, txtServidor.Text, Convert.ToString(upDownPuerto.Value), Globales.Config.CadenaConexion.Database, true);
            } catch (Exception Ex) {
                CustomMessageBox.Show(Ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnValoresDefecto_Click(object sender, EventArgs e) {
            try {
                this.CargarPantalla();
            } catch (Exception Ex) {
                CustomMessageBox.Show(Ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void btnExportar_Click(object sender, EventArgs e) {
            try {
                // An empty destination skips the export silently. The path box is disabled, so
                // only the folder button can fill it.
                if (this.ValidarDatos() && !string.IsNullOrEmpty(this.txtDestino.Text)) {
                    this.ExportarBD();
                }
            } catch (Exception ex) {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDestino_Click(object sender, EventArgs e) {
            SaveFileDialog saveFichero = null;
            try {
                saveFichero = new SaveFileDialog();
                saveFichero.Filter = "sql files (*.sql)|*.sql";
                saveFichero.FilterIndex = 2;
                saveFichero.RestoreDirectory = true;
                if (saveFichero.ShowDialog() == DialogResult.OK) {
                    Stream stream;
                    // Opening the chosen file checks that it can be created before the path is
                    // accepted, and it is closed at once so mysqldump can write to it later.
                    if ((stream = saveFichero.OpenFile()) != null) {
                        stream.Close();
                        this.txtDestino.Text = saveFichero.FileName;
                    }
                }
            } catch (UnauthorizedAccessException) {
                // When access is denied, the chosen name is still taken, and the export itself
                // then meets any real write error.
                if (!string.IsNullOrEmpty(saveFichero.FileName))
                    this.txtDestino.Text = saveFichero.FileName;
            } catch (Exception err) {
                CustomMessageBox.Show(err.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Attached to both the title label and the form, so dragging either one with the left
        /// button moves the window through its handle.
        /// </summary>
        private void lblTitulo_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                SolmeZo.FuncionesComunes.MoverFormulario(this.Handle);
            }
        }
        #endregion
    }
}

/*
 * Lets staff choose the database that the suite and its companion programs use, either by picking
 * a server, port and database or by entering a restore target and a dump file, and on acceptance
 * connects to or creates that database and upgrades it. Load translates the labels and fills both
 * panels from the saved connection settings in GarbeLor.Globales.Config. The two radio buttons keep
 * exactly one panel enabled, and btnAceptar_Click reads whichever panel is active. On success,
 * GuardarConfiguracionBaseDatos must run before GuardarCadenasConexionProgramas, because the
 * second method rebuilds the connection string from the Config values that the first one writes.
 */
namespace Mantenimientos
{
    using CreateTicket;
    using FuncionesCom;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modal dialog whose DialogResult tells the caller the outcome: OK only when the database was
    /// accepted and saved, No when any step declined or failed, and Cancel from btnCancelar, whose
    /// DialogResult is set in InitializeComponent.
    /// </summary>
    public class FrmReAccesoBDInicial : Form
    {
        private GarbeLor.OtherControls.Grouper gbActual;
        private GarbeLor.OtherControls.Grouper gbBaseDatos;
        private GarbeLor.OtherControls.Grouper gbRestaurarCopiaSeguridad;
        private GarbeLor.OtherControls.Grouper gbTotal;
        private GarbeLor.OtherControls.Grouper grouper2;
        private Button btnAceptar;
        private Button btnBasesDatos;
        protected Button btnCancelar;
        private Button btnCargarBDs;
        private Button btnDefecto;
        private Button btnImportar;
        private Button btnOrigen;
        private Button btnValoresDefecto;
        /// <summary>
        /// True when the caller already has a working connection. Only then do the handlers read
        /// AccesoDatosGenerico.Connection.Database to preselect the current database; otherwise
        /// they pass an empty name.
        /// </summary>
        public bool BDValida = true;
        private ComboBox cboBasesDeDatos;
        private ComboBox cboBasesDeDatosRestaurar;
        private IContainer components;
        private ErrorProvider errorProvider;
        private Resizer.FormResizer formResizer;
        private Label lblActual;
        private Label lblBaseDatosActual;
        private Label lblBaseDatosEtiqueta;
        private Label lblBD;
        private Label lblBDRestaurar;
        private Label lblPuerto;
        private Label lblPuertoActual;
        private Label lblPuertoEtiqueta;
        private Label lblPuertoRestaurar;
        protected Label lblServidor;
        private Label lblServidorActual;
        private Label lblServidorEtiqueta;
        private Label lblServidorRestaurar;
        private Label lblSql;
        protected Label lblTitulo;
        private Label lblVersionDFS;
        private RadioButton optBaseDatos;
        private RadioButton optRestaurarCopiaSeguridad;
        private NumericUpDown upDownPuerto;
        private NumericUpDown upDownPuertoRestaurar;
        private TextBox txtOrigen;
        private TextBox txtServidor;
        private TextBox txtServidorRestaurar;

        /// <summary>
        /// BDValida must be set by the caller before Load runs, because CargarPantalla and every
        /// reload button branch on it.
        /// </summary>
        public FrmReAccesoBDInicial(bool bdValida_)
        {
            this.InitializeComponent();
            this.BDValida = bdValida_;
        }

        /// <summary>
        /// Accepts the active panel's server, port and database, then connects to or creates the
        /// database and runs the schema upgrade. Only an upgrade result of COMPLETED_WITH_DIALOGS
        /// followed by a Yes answer leads to OK. Every other handled outcome sets No, and in
        /// WinForms assigning DialogResult closes a modally shown form. Any exception is shown in a
        /// message box and leaves the dialog open.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ValidarDatos())
                {
                    // While any of the suite's applications is running, nothing is changed and
                    // only a notice is shown (else branch).
                    if (!GarbeLor.FuncionesGenerales.AplicacionesAbiertas())
                    {
                        string Servidor = this.txtServidor.Text;
                        string BD = this.cboBasesDeDatos.Text;
                        string puerto = Convert.ToString(this.upDownPuerto.Value);
                        // The main panel's values are the default; they are replaced by the
                        // restore panel's values when that option is checked, so the rest of the
                        // method never needs to know which panel was used.
                        if (this.optRestaurarCopiaSeguridad.Checked)
                        {
                            Servidor = this.txtServidorRestaurar.Text;
                            BD = this.cboBasesDeDatosRestaurar.Text;
                            puerto = Convert.ToString(this.upDownPuertoRestaurar.Value);
                        }
                        // When this check returns false, the method stops with No before any
                        // connection is attempted.
                        if (GarbeLor.FuncionesGenerales.ComprobarCambiosConexion(this.BDValida, Servidor, BD, puerto, false))
                        {
                            // Only the server, database and port come from the form; the user,
                            // password and timeout are reused from the saved configuration. For
                            // example, server "srv1", database "tienda" and port 3306 give
                            // "Server=srv1; Database=tienda; Port=3306; User Id=…", with the
                            // remaining parts taken from Config.
                            string cadenaConexion = "Server=" + Servidor + "; Database=" + BD + "; Port=" + puerto + "; User Id=" + GarbeLor.Globales.Config.CadenaConexion.UserID + "; Password=" + GarbeLor.Globales.Config.CadenaConexion.Password + ";Connection TimeOut = " + GarbeLor.Globales.Config.CadenaConexion.ConnectionTimeout;
                            // A null return means the database could neither be opened nor
                            // created, which also ends with No.
                            IDbConnection con = GarbeLor.FuncionesGenerales.ConectarCrearBaseDatosDFS(cadenaConexion, Servidor, puerto, BD);
                            if (con != null)
                            {
                                // necesitoRestart is filled by UpgradeDatabase through ref, but
                                // nothing in this method reads it afterwards.
                                bool necesitoRestart = false;
                                System.Resources.ResourceManager rm = GarbeLor.AccesoMensajes.GetResource();
                                UpgradeDB.Upgrade.RESULT result = UpgradeDB.Upgrade.UpgradeDatabase(cadenaConexion, rm, ref necesitoRestart);
                                // Result values other than the three tested here leave
                                // DialogResult unchanged, so the dialog stays open.
                                if (result == UpgradeDB.Upgrade.RESULT.CORRECT)
                                {
                                    if (GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("ConectarBDTodos") + ": " + BD + ".\n" + GarbeLor.AccesoMensajes.ObtenerTraduccion("guardarBDTodos") + ".\n" + GarbeLor.AccesoMensajes.ObtenerTraduccion("continuar"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // Persist first: this writes the chosen server, port and
                                        // database into Config, and
                                        // GuardarCadenasConexionProgramas on the next line reads
                                        // those same Config values back out.
                                        GuardarConfiguracionBaseDatos(Servidor, puerto, BD);
                                        GuardarCadenasConexionProgramas();
                                        // The shared connection is switched only after the
                                        // settings are saved, so the rest of the application uses
                                        // the newly accepted database.
                                        GarbeLor.AccesoDatosGenerico.Connection = con;
                                        // Builds a culture from the stored user language, applies
                                        // it to the UI, and records that culture's name for users
                                        // who have no language set.
                                        System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(Convert.ToString(GarbeLor.FuncionesGenerales.FuncionesIdiomas.ObtenerIdiomaUsuario(0x38)));
                                        GarbeLor.FuncionesGenerales.FuncionesIdiomas.SetUICulture(culture);
                                        GarbeLor.FuncionesGenerales.FuncionesIdiomas.GuardarIdiomaUsuariosSinIdioma(culture.Name);
                                        base.DialogResult = DialogResult.OK;
                                    }
                                    else
                                    {
                                        base.DialogResult = DialogResult.No;
                                    }
                                }
                                else if (result == UpgradeDB.Upgrade.RESULT.INCORRECT)
                                {
                                    base.DialogResult = DialogResult.No;
                                }
                                else if (result == UpgradeDB.Upgrade.RESULT.UPGRADING)
                                {
                                    // When the upgrade made changes, the user is told so and the
                                    // dialog returns No instead of OK.
                                    GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("Actualizando"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    base.DialogResult = DialogResult.No;
                                }
                            }
                            else
                            {
                                base.DialogResult = DialogResult.No;
                            }
                        }
                        else
                        {
                            base.DialogResult = DialogResult.No;
                        }
                    }
                    else
                    {
                        string mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("CierreAplicaciones");
                        if (GarbeLor.Globales.EsValrorex)
                        {
                            // When EsValrorex is set, the message names the program executables
                            // S61ED and S61RED in place of DORROREL and RGI, and the "DLD, " entry is
                            // removed. This matches the executable renaming done in
                            // GuardarCadenaConexionOtroPrograma.
                            mensaje = mensaje.Replace("DORROREL", "S61ED").Replace("RGI", "S61RED").Replace("DLD, ", "");
                        }
                        GarbeLor.CustomMessageBox.Show(mensaje, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception exception)
            {
                GarbeLor.CustomMessageBox.Show(exception.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reloads the main panel's database list from the server and port currently typed in,
        /// preselecting the connected database when BDValida is true.
        /// </summary>
        private void btnBasesDatos_Click(object sender, EventArgs e)
        {
            string dataBaseSelecionada = string.Empty;
            if (this.BDValida)
            {
                dataBaseSelecionada = GarbeLor.AccesoDatosGenerico.Connection.Database;
            }
            GarbeLor.FuncionesGenerales.CargarBasesDeDatosServidor(this.cboBasesDeDatos, this.txtServidor.Text, Convert.ToString(this.upDownPuerto.Value), dataBaseSelecionada, this.BDValida);
        }

        /// <summary>
        /// Same as btnBasesDatos_Click, but it fills the restore panel's combo from the restore
        /// server and port.
        /// </summary>
        private void btnCargarBDs_Click(object sender, EventArgs e)
        {
            string dataBaseSelecionada = string.Empty;
            if (this.BDValida)
            {
                dataBaseSelecionada = GarbeLor.AccesoDatosGenerico.Connection.Database;
            }
            GarbeLor.FuncionesGenerales.CargarBasesDeDatosServidor(this.cboBasesDeDatosRestaurar, this.txtServidorRestaurar.Text, Convert.ToString(this.upDownPuertoRestaurar.Value), dataBaseSelecionada, this.BDValida);
        }

        /// <summary>
        /// Resets the main panel to server "localHost" and port "3306", then reloads that panel's
        /// database list from those values.
        /// </summary>
        private void btnDefecto_Click(object sender, EventArgs e)
        {
            this.txtServidor.Text = "localHost";
            this.upDownPuerto.Text = "3306";
            this.upDownPuerto.Update();
            string dataBaseSelecionada = string.Empty;
            if (this.BDValida)
            {
                dataBaseSelecionada = GarbeLor.AccesoDatosGenerico.Connection.Database;
            }
            GarbeLor.FuncionesGenerales.CargarBasesDeDatosServidor(this.cboBasesDeDatos, this.txtServidor.Text, Convert.ToString(this.upDownPuerto.Value), dataBaseSelecionada, this.BDValida);
        }

        /// <summary>
        /// Imports the chosen dump immediately into the restore panel's server, port and database.
        /// This is separate from acceptance: importing does not save any settings or close the
        /// dialog.
        /// </summary>
        private void btnImportar_Click(object sender, EventArgs e)
        {
            try
            {
                // ValidarDatosImportar receives the error provider so it can mark the offending
                // controls itself. The import runs only when it returns true.
                if (GarbeLor.FuncionesGenerales.ValidarDatosImportar(this.txtOrigen, this.txtServidorRestaurar, this.upDownPuertoRestaurar, this.cboBasesDeDatosRestaurar, ref this.errorProvider))
                {
                    GarbeLor.FuncionesGenerales.ImportarBaseDatos(this.txtServidorRestaurar.Text, Convert.ToString(this.upDownPuertoRestaurar.Value), this.cboBasesDeDatosRestaurar.Text, this.txtOrigen.Text, true);
                }
            }
            catch (Exception exception)
            {
                GarbeLor.CustomMessageBox.Show(exception.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// txtOrigen is disabled, so this file picker is its only source. A null or empty result,
        /// such as a cancelled selection, leaves the previous path in place.
        /// </summary>
        private void btnOrigen_Click(object sender, EventArgs e)
        {
            string ficheroSeleccionadoOK = GarbeLor.FuncionesGenerales.CargarFicheroBaseDatosDump();
            if (!string.IsNullOrEmpty(ficheroSeleccionadoOK))
            {
                this.txtOrigen.Text = ficheroSeleccionadoOK;
            }
        }

        /// <summary>
        /// Restore-panel counterpart of btnDefecto_Click: it resets that panel's server and port
        /// and reloads its database list.
        /// </summary>
        private void btnValoresDefecto_Click(object sender, EventArgs e)
        {
            this.txtServidorRestaurar.Text = "localHost";
            this.upDownPuertoRestaurar.Text = "3306";
            this.upDownPuertoRestaurar.Update();
            string dataBaseSelecionada = string.Empty;
            if (this.BDValida)
            {
                dataBaseSelecionada = GarbeLor.AccesoDatosGenerico.Connection.Database;
            }
            GarbeLor.FuncionesGenerales.CargarBasesDeDatosServidor(this.cboBasesDeDatosRestaurar, this.txtServidorRestaurar.Text, Convert.ToString(this.upDownPuertoRestaurar.Value), dataBaseSelecionada, this.BDValida);
        }

        /// <summary>
        /// Both panels start from the saved server and port, and both combos preselect the live
        /// connection's database (or none when BDValida is false). The "current" labels at the
        /// bottom show the saved Config values, not the live connection. Exceptions are rethrown to
        /// FrmReAccesoBDInicial_Load, which displays them.
        /// </summary>
        private void CargarPantalla()
        {
            try
            {
                this.txtServidor.Text = GarbeLor.Globales.Config.CadenaConexion.Server;
                this.upDownPuerto.Value = GarbeLor.Globales.Config.CadenaConexion.Port;
                string Database = string.Empty;
                if (this.BDValida)
                {
                    Database = GarbeLor.AccesoDatosGenerico.Connection.Database;
                }
                GarbeLor.FuncionesGenerales.CargarBasesDeDatosServidor(this.cboBasesDeDatos, this.txtServidor.Text, Convert.ToString(this.upDownPuerto.Value), Database, this.BDValida);
                this.txtServidorRestaurar.Text = GarbeLor.Globales.Config.CadenaConexion.Server;
                this.upDownPuertoRestaurar.Value = GarbeLor.Globales.Config.CadenaConexion.Port;
                GarbeLor.FuncionesGenerales.CargarBasesDeDatosServidor(this.cboBasesDeDatosRestaurar, this.txtServidorRestaurar.Text, Convert.ToString(this.upDownPuertoRestaurar.Value), Database, this.BDValida);
                this.lblBaseDatosActual.Text = GarbeLor.Globales.Config.CadenaConexion.Database;
                this.lblServidorActual.Text = GarbeLor.Globales.Config.CadenaConexion.Server;
                this.lblPuertoActual.Text = GarbeLor.Globales.Config.CadenaConexion.Port.ToString();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        private void cboBasesDeDatos_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true discards the keystroke, so characters that
            // EsCarEspecialesOSimbolo flags never reach the combo by typing. ValidarDatos still
            // re-checks every character on acceptance.
            e.Handled = GarbeLor.FuncionesGenerales.EsCarEspecialesOSimbolo(e.KeyChar);
        }

        private void cboBasesDeDatosRestaurar_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = GarbeLor.FuncionesGenerales.EsCarEspecialesOSimbolo(e.KeyChar);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Translation runs before loading, so labels are localised even if loading the database
        /// lists throws. An exception from either step is shown here, and the form still opens.
        /// </summary>
        private void FrmReAccesoBDInicial_Load(object sender, EventArgs e)
        {
            try
            {
                this.TraducirPantalla();
                this.CargarPantalla();
            }
            catch (Exception exception)
            {
                GarbeLor.CustomMessageBox.Show(exception.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Writes the connection string into a sibling program's config file. The folder is always
        /// the program name, while the executable name may be swapped when EsValrorex is set. When
        /// the file does not exist, the method does nothing.
        /// </summary>
        public static void GuardarCadenaConexionOtroPrograma(string sCadenaConexion, string programa)
        {
            string carpetaPrograma = programa;
            string exePrograma = programa;
            if (GarbeLor.Globales.EsValrorex)
            {
                if (programa.ToUpper().Equals("DORROREL"))
                {
                    exePrograma = "S61ED";
                }
                else if (programa.ToUpper().Equals("RGI"))
                {
                    exePrograma = "S61RED";
                }
            }
            string path = Application.StartupPath;
            // Strips the last "\DFS" segment (the system's separator) from the startup path and appends the program folder
            // and config name. For example, "C:\Suite\DFS" with "RGI" gives
            // "C:\Suite\RGI\RGI.exe.config", or "C:\Suite\RGI\S61RED.exe.config" when EsValrorex is
            // set.
            string Fichero = (path.Remove(path.LastIndexOf(System.IO.Path.DirectorySeparatorChar + "DFS"), 4) + @"\" + carpetaPrograma) + @"\" + exePrograma + ".exe.config";
            if (System.IO.File.Exists(Fichero))
            {
                System.Xml.XmlDocument FicheroConfig = new System.Xml.XmlDocument();
                // With a null XmlResolver, loading never fetches external DTDs or entities
                // referenced by the file.
                FicheroConfig.XmlResolver = null;
                FicheroConfig.Load(Fichero);
                System.Xml.XmlNode node = FicheroConfig.SelectSingleNode(@"configuration/connectionStrings/add[@name=""cnnString""]");
                // When there is no add element named cnnString, nothing is changed, but the file
                // is still saved on the next lines.
                if (node != null)
                {
                    node.Attributes["connectionString"].InnerText = sCadenaConexion;
                }
                FicheroConfig.Save(Fichero);
            }
        }

        /// <summary>
        /// Unlike the other programs, SchedulerComs is looked for in this program's own startup
        /// folder. Its cnnString entry is edited through ConfigurationManager, and only the
        /// modified sections are saved.
        /// </summary>
        public static void GuardarCadenaConexionSchedulerComs(string sCadenaConexion)
        {
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(Application.StartupPath + @"\SchedulerComs.exe");
            config.ConnectionStrings.ConnectionStrings["cnnString"].ConnectionString = sCadenaConexion + ";provider=" + GarbeLor.Globales.Config.CadenaConexion.Provider;
            config.Save(System.Configuration.ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Sets one appSettings value in a sibling program's config file, using the same
        /// "\DFS"-stripping path rule as GuardarCadenaConexionOtroPrograma. For example, clave
        /// "UPickerDB" with folder "CDA" edits
        /// C:\Suite\CDA\ComunicacionesBalPCInterface.exe.config. A missing file or a missing key
        /// changes nothing.
        /// </summary>
        private static void GuardarClaveOtroPrograma(string clave, string valor, string carpetaPrograma, string nombreFicheroConfig)
        {
            string path = Application.StartupPath;
            string Fichero = (path.Remove(path.LastIndexOf(System.IO.Path.DirectorySeparatorChar + "DFS"), 4) + @"\" + carpetaPrograma) + @"\" + nombreFicheroConfig + ".exe.config";
            if (System.IO.File.Exists(Fichero))
            {
                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(Fichero);
                // clave is placed inside the XPath quotes as it is. The callers here pass only the
                // fixed keys UPickerServer, UPickerDB and UPickerPort.
                System.Xml.XmlNode node = xmlDocument.SelectSingleNode("configuration/appSettings/add[@key=\"" + clave + "\"]");
                if (node != null)
                {
                    node.Attributes["value"].InnerText = valor;
                }
                xmlDocument.Save(Fichero);
            }
        }

        /// <summary>
        /// Rebuilds the connection string from Config, not from the form, so it reflects whatever
        /// GuardarConfiguracionBaseDatos saved last. DLD, RGI, CDA and PRISAVIA also get the
        /// communications settings; DORROREL receives only the connection string.
        /// </summary>
        public static void GuardarCadenasConexionProgramas()
        {
            string stringConexionAuxConBBDD = "Server=" + GarbeLor.Globales.Config.CadenaConexion.Server + "; Database=" + GarbeLor.Globales.Config.CadenaConexion.Database + "; Port=" + GarbeLor.Globales.Config.CadenaConexion.Port + "; User Id=" + GarbeLor.Globales.Config.CadenaConexion.UserID + "; Password=" + GarbeLor.Globales.Config.CadenaConexion.Password + ";Connection TimeOut = " + GarbeLor.Globales.Config.CadenaConexion.ConnectionTimeout;
            
            GuardarCadenaConexionOtroPrograma(stringConexionAuxConBBDD, "DLD");
            GuardarBaseDatosComunicacionesOtroPrograma("DLD");
            GuardarCadenaConexionOtroPrograma(stringConexionAuxConBBDD, "DORROREL");
            GuardarCadenaConexionOtroPrograma(stringConexionAuxConBBDD, "RGI");
            GuardarBaseDatosComunicacionesOtroPrograma("RGI");
            GuardarCadenaConexionOtroPrograma(stringConexionAuxConBBDD, "CDA");
            GuardarBaseDatosComunicacionesOtroPrograma("CDA");
            GuardarCadenaConexionOtroPrograma(stringConexionAuxConBBDD, "PRISAVIA");
            GuardarBaseDatosComunicacionesOtroPrograma("PRISAVIA");
            GuardarCadenaConexionSchedulerComs(stringConexionAuxConBBDD);
        }

        /// <summary>
        /// Copies the saved server, database and port into the named folder's
        /// ComunicacionesBalPCInterface.exe.config under the UPicker keys. The port is written as
        /// its decimal text.
        /// </summary>
        public static void GuardarBaseDatosComunicacionesOtroPrograma(string carpetaPrograma)
        {
            string nombreFicheroConfig = "ComunicacionesBalPCInterface";
            GuardarClaveOtroPrograma("UPickerServer", GarbeLor.Globales.Config.CadenaConexion.Server, carpetaPrograma, nombreFicheroConfig);
            GuardarClaveOtroPrograma("UPickerDB", GarbeLor.Globales.Config.CadenaConexion.Database, carpetaPrograma, nombreFicheroConfig);
            GuardarClaveOtroPrograma("UPickerPort", GarbeLor.Globales.Config.CadenaConexion.Port.ToString(), carpetaPrograma, nombreFicheroConfig);
        }

        /// <summary>
        /// Saves the chosen connection into Config and mirrors it into
        /// ConfiguracionApp.UPDATES_PICKER_DB. A failure is shown in a message box, not thrown, so
        /// the caller carries on even if saving failed.
        /// </summary>
        public static void GuardarConfiguracionBaseDatos(string servidor, string puerto, string baseDatos)
        {
            try
            {
                int port;
                // The TryParse result is ignored; a port text that does not parse leaves port at
                // 0, and 0 is what gets saved.
                int.TryParse(puerto, out port);
                GarbeLor.Globales.Config.CadenaConexion.Database = baseDatos;
                GarbeLor.Globales.Config.CadenaConexion.Server = servidor;
                GarbeLor.Globales.Config.CadenaConexion.Port = port;
                GarbeLor.Globales.Config.Guardar();
                // Each UPDATES_PICKER_DB field is assigned only when it differs from the new
                // value.
                if (ConfiguracionApp.UPDATES_PICKER_DB.Server != servidor)
                {
                    ConfiguracionApp.UPDATES_PICKER_DB.Server = servidor;
                }
                if (ConfiguracionApp.UPDATES_PICKER_DB.Port != port)
                {
                    ConfiguracionApp.UPDATES_PICKER_DB.Port = port;
                }
                if (ConfiguracionApp.UPDATES_PICKER_DB.Database != baseDatos)
                {
                    ConfiguracionApp.UPDATES_PICKER_DB.Database = baseDatos;
                }
                // CONEXION_UPICKER is cleared before ConfiguracionApp saves its settings.
                ConfiguracionApp.CONEXION_UPICKER = null;
                ConfiguracionApp.GuardarConfig();
            }
            catch (Exception exception)
            {
                GarbeLor.CustomMessageBox.Show("Function: GuardarConfiguracion --> " + exception.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Keeps the two panels mutually exclusive: true enables the database panel and disables
        /// the restore panel, and false does the reverse.
        /// </summary>
        private void HabilitarSeleccionarBaseDatos(bool habilita)
        {
            this.gbBaseDatos.Enabled = habilita;
            this.gbRestaurarCopiaSeguridad.Enabled = !habilita;
        }

        /// <summary>
        /// Builds the layout. The form starts with optBaseDatos checked and the restore panel
        /// disabled, which matches HabilitarSeleccionarBaseDatos(true). Only optBaseDatos has a
        /// CheckedChanged handler, and since both radio buttons share gbTotal, checking the restore
        /// option also raises that event. The form has no control box, and the title label is used
        /// for dragging.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmReAccesoBDInicial));
            this.lblTitulo = new Label();
            this.btnCancelar = new Button();
            this.btnAceptar = new Button();
            this.errorProvider = new ErrorProvider(this.components);
            this.formResizer = new Resizer.FormResizer(this.components);
            this.lblVersionDFS = new Label();
            this.gbTotal = new GarbeLor.OtherControls.Grouper();
            this.gbRestaurarCopiaSeguridad = new GarbeLor.OtherControls.Grouper();
            this.lblSql = new Label();
            this.btnImportar = new Button();
            this.grouper2 = new GarbeLor.OtherControls.Grouper();
            this.upDownPuertoRestaurar = new NumericUpDown();
            this.cboBasesDeDatosRestaurar = new ComboBox();
            this.btnCargarBDs = new Button();
            this.txtServidorRestaurar = new TextBox();
            this.lblPuertoRestaurar = new Label();
            this.lblServidorRestaurar = new Label();
            this.btnValoresDefecto = new Button();
            this.lblBDRestaurar = new Label();
            this.txtOrigen = new TextBox();
            this.btnOrigen = new Button();
            this.optRestaurarCopiaSeguridad = new RadioButton();
            this.gbBaseDatos = new GarbeLor.OtherControls.Grouper();
            this.btnBasesDatos = new Button();
            this.lblServidor = new Label();
            this.cboBasesDeDatos = new ComboBox();
            this.btnDefecto = new Button();
            this.upDownPuerto = new NumericUpDown();
            this.lblBD = new Label();
            this.txtServidor = new TextBox();
            this.lblPuerto = new Label();
            this.optBaseDatos = new RadioButton();
            this.gbActual = new GarbeLor.OtherControls.Grouper();
            this.lblActual = new Label();
            this.lblPuertoActual = new Label();
            this.lblServidorActual = new Label();
            this.lblPuertoEtiqueta = new Label();
            this.lblServidorEtiqueta = new Label();
            this.lblBaseDatosActual = new Label();
            this.lblBaseDatosEtiqueta = new Label();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.formResizer.BeginInit();
            this.gbTotal.SuspendLayout();
            this.gbRestaurarCopiaSeguridad.SuspendLayout();
            this.grouper2.SuspendLayout();
            this.upDownPuertoRestaurar.BeginInit();
            this.gbBaseDatos.SuspendLayout();
            this.upDownPuerto.BeginInit();
            this.gbActual.SuspendLayout();
            base.SuspendLayout();
            this.lblTitulo.BackColor = Color.DimGray;
            this.lblTitulo.Dock = DockStyle.Top;
            this.lblTitulo.Font = new Font("Arial", 24f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTitulo.ForeColor = Color.White;
            this.lblTitulo.Location = new Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new Size(910, 0x2e);
            this.lblTitulo.TabIndex = 0x35;
            this.lblTitulo.Tag = "0";
            this.lblTitulo.Text = "Base de datos";
            this.lblTitulo.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitulo.MouseMove += new MouseEventHandler(this.lblTitulo_MouseMove);
            this.btnCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancelar.BackgroundImage = (Image)resources.GetObject("btnCancelar.BackgroundImage");
            this.btnCancelar.BackgroundImageLayout = ImageLayout.None;
            this.btnCancelar.DialogResult = DialogResult.Cancel;
            this.btnCancelar.FlatStyle = FlatStyle.Flat;
            this.btnCancelar.Font = new Font("Arial", 20.25f, FontStyle.Bold);
            this.btnCancelar.Image = (Image)resources.GetObject("btnCancelar.Image");
            this.btnCancelar.ImeMode = ImeMode.NoControl;
            this.btnCancelar.Location = new Point(0x356, 0x26e);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(40, 40);
            this.btnCancelar.TabIndex = 0x39;
            this.btnCancelar.Tag = "F";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnAceptar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAceptar.BackgroundImage = (Image)resources.GetObject("btnAceptar.BackgroundImage");
            this.btnAceptar.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAceptar.FlatStyle = FlatStyle.Flat;
            this.btnAceptar.Font = new Font("Arial", 20.25f, FontStyle.Bold);
            this.btnAceptar.ImeMode = ImeMode.NoControl;
            this.btnAceptar.Location = new Point(0x328, 0x26e);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(40, 40);
            this.btnAceptar.TabIndex = 0x38;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            this.errorProvider.ContainerControl = this;
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = null;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 7;
            this.formResizer.TamanioReal = new Size(0x400, 0x300);
            this.lblVersionDFS.AutoSize = true;
            this.lblVersionDFS.Font = new Font("Arial", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblVersionDFS.ForeColor = Color.DarkGreen;
            this.lblVersionDFS.Location = new Point(0x2b4, 0x333);
            this.lblVersionDFS.Name = "lblVersionDFS";
            this.lblVersionDFS.Size = new Size(80, 0x16);
            this.lblVersionDFS.TabIndex = 0x69;
            this.lblVersionDFS.Text = "version";
            this.gbTotal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbTotal.BackgroundColor = Color.Transparent;
            this.gbTotal.BackgroundGradientColor = Color.Transparent;
            this.gbTotal.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
            this.gbTotal.BorderColor = Color.White;
            this.gbTotal.BorderThickness = 1f;
            this.gbTotal.Controls.Add(this.gbRestaurarCopiaSeguridad);
            this.gbTotal.Controls.Add(this.optRestaurarCopiaSeguridad);
            this.gbTotal.Controls.Add(this.gbBaseDatos);
            this.gbTotal.Controls.Add(this.optBaseDatos);
            this.gbTotal.CustomGroupBoxColor = Color.White;
            this.gbTotal.GroupImage = null;
            this.gbTotal.GroupTitle = "";
            this.gbTotal.Location = new Point(12, 0x30);
            this.gbTotal.Name = "gbTotal";
            this.gbTotal.Padding = new Padding(20);
            this.gbTotal.PaintGroupBox = false;
            this.gbTotal.PaintGroupBoxBorder = false;
            this.gbTotal.RoundCorners = 10;
            this.gbTotal.ShadowColor = Color.DarkGray;
            this.gbTotal.ShadowControl = false;
            this.gbTotal.ShadowThickness = 3;
            this.gbTotal.Size = new Size(0x372, 0x1d3);
            this.gbTotal.TabIndex = 0x67;
            this.gbRestaurarCopiaSeguridad.BackgroundColor = Color.Transparent;
            this.gbRestaurarCopiaSeguridad.BackgroundGradientColor = Color.Transparent;
            this.gbRestaurarCopiaSeguridad.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
            this.gbRestaurarCopiaSeguridad.BorderColor = Color.White;
            this.gbRestaurarCopiaSeguridad.BorderThickness = 1f;
            this.gbRestaurarCopiaSeguridad.Controls.Add(this.lblSql);
            this.gbRestaurarCopiaSeguridad.Controls.Add(this.btnImportar);
            this.gbRestaurarCopiaSeguridad.Controls.Add(this.grouper2);
            this.gbRestaurarCopiaSeguridad.Controls.Add(this.txtOrigen);
            this.gbRestaurarCopiaSeguridad.Controls.Add(this.btnOrigen);
            this.gbRestaurarCopiaSeguridad.CustomGroupBoxColor = Color.White;
            this.gbRestaurarCopiaSeguridad.Enabled = false;
            this.gbRestaurarCopiaSeguridad.GroupImage = null;
            this.gbRestaurarCopiaSeguridad.GroupTitle = "";
            this.gbRestaurarCopiaSeguridad.Location = new Point(0x20, 0xd4);
            this.gbRestaurarCopiaSeguridad.Name = "gbRestaurarCopiaSeguridad";
            this.gbRestaurarCopiaSeguridad.Padding = new Padding(20);
            this.gbRestaurarCopiaSeguridad.PaintGroupBox = false;
            this.gbRestaurarCopiaSeguridad.PaintGroupBoxBorder = false;
            this.gbRestaurarCopiaSeguridad.RoundCorners = 10;
            this.gbRestaurarCopiaSeguridad.ShadowColor = Color.DarkGray;
            this.gbRestaurarCopiaSeguridad.ShadowControl = false;
            this.gbRestaurarCopiaSeguridad.ShadowThickness = 3;
            this.gbRestaurarCopiaSeguridad.Size = new Size(0x34a, 240);
            this.gbRestaurarCopiaSeguridad.TabIndex = 0x68;
            this.lblSql.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblSql.ForeColor = Color.Black;
            this.lblSql.Location = new Point(0x17, 20);
            this.lblSql.Name = "lblSql";
            this.lblSql.Size = new Size(0x99, 0x1d);
            this.lblSql.TabIndex = 0x65;
            this.lblSql.Text = "Fichero SQL:";
            this.lblSql.TextAlign = ContentAlignment.MiddleLeft;
            this.btnImportar.Font = new Font("Arial", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnImportar.Image = Mantenimientos.Properties.Resources.btnImportar;
            this.btnImportar.ImageAlign = ContentAlignment.MiddleRight;
            this.btnImportar.Location = new Point(0xd7, 0xba);
            this.btnImportar.Name = "btnImportar";
            this.btnImportar.Size = new Size(490, 0x2a);
            this.btnImportar.TabIndex = 100;
            this.btnImportar.Text = "Importar";
            this.btnImportar.UseVisualStyleBackColor = true;
            this.btnImportar.Click += new EventHandler(this.btnImportar_Click);
            this.grouper2.BackgroundColor = Color.Transparent;
            this.grouper2.BackgroundGradientColor = Color.Transparent;
            this.grouper2.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
            this.grouper2.BorderColor = Color.White;
            this.grouper2.BorderThickness = 1f;
            this.grouper2.Controls.Add(this.upDownPuertoRestaurar);
            this.grouper2.Controls.Add(this.cboBasesDeDatosRestaurar);
            this.grouper2.Controls.Add(this.btnCargarBDs);
            this.grouper2.Controls.Add(this.txtServidorRestaurar);
            this.grouper2.Controls.Add(this.lblPuertoRestaurar);
            this.grouper2.Controls.Add(this.lblServidorRestaurar);
            this.grouper2.Controls.Add(this.btnValoresDefecto);
            this.grouper2.Controls.Add(this.lblBDRestaurar);
            this.grouper2.CustomGroupBoxColor = Color.White;
            this.grouper2.GroupImage = null;
            this.grouper2.GroupTitle = "";
            this.grouper2.Location = new Point(0xe, 0x32);
            this.grouper2.Name = "grouper2";
            this.grouper2.Padding = new Padding(20);
            this.grouper2.PaintGroupBox = false;
            this.grouper2.PaintGroupBoxBorder = false;
            this.grouper2.RoundCorners = 10;
            this.grouper2.ShadowColor = Color.DarkGray;
            this.grouper2.ShadowControl = false;
            this.grouper2.ShadowThickness = 3;
            this.grouper2.Size = new Size(0x324, 0x7e);
            this.grouper2.TabIndex = 0x66;
            this.upDownPuertoRestaurar.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.upDownPuertoRestaurar.Location = new Point(0xc9, 0x35);
            int[] bits = new int[4];
            bits[0] = 0x270f;
            this.upDownPuertoRestaurar.Maximum = new decimal(bits);
            this.upDownPuertoRestaurar.Name = "upDownPuertoRestaurar";
            this.upDownPuertoRestaurar.Size = new Size(0x1e8, 0x1a);
            this.upDownPuertoRestaurar.TabIndex = 0x5e;
            int[] numArray2 = new int[4];
            numArray2[0] = 0xcea;
            this.upDownPuertoRestaurar.Value = new decimal(numArray2);
            this.cboBasesDeDatosRestaurar.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cboBasesDeDatosRestaurar.FormattingEnabled = true;
            this.cboBasesDeDatosRestaurar.Location = new Point(0xc9, 0x57);
            this.cboBasesDeDatosRestaurar.MaxLength = 40;
            this.cboBasesDeDatosRestaurar.Name = "cboBasesDeDatosRestaurar";
            this.cboBasesDeDatosRestaurar.Size = new Size(0x1b5, 0x1b);
            this.cboBasesDeDatosRestaurar.TabIndex = 0x5f;
            this.cboBasesDeDatosRestaurar.KeyPress += new KeyPressEventHandler(this.cboBasesDeDatosRestaurar_KeyPress);
            this.btnCargarBDs.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCargarBDs.Font = new Font("Arial", 15.75f, FontStyle.Bold);
            this.btnCargarBDs.Image = Mantenimientos.Properties.Resources.refresh_24x24;
            this.btnCargarBDs.Location = new Point(0x28f, 0x54);
            this.btnCargarBDs.Name = "btnCargarBDs";
            this.btnCargarBDs.Size = new Size(0x22, 0x20);
            this.btnCargarBDs.TabIndex = 0x60;
            this.btnCargarBDs.UseVisualStyleBackColor = true;
            this.btnCargarBDs.Click += new EventHandler(this.btnCargarBDs_Click);
            this.txtServidorRestaurar.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtServidorRestaurar.Location = new Point(0xc9, 0x13);
            this.txtServidorRestaurar.Name = "txtServidorRestaurar";
            this.txtServidorRestaurar.Size = new Size(0x1e8, 0x1a);
            this.txtServidorRestaurar.TabIndex = 0x5d;
            this.txtServidorRestaurar.Text = "localhost";
            this.lblPuertoRestaurar.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPuertoRestaurar.ForeColor = Color.Black;
            this.lblPuertoRestaurar.Location = new Point(9, 0x33);
            this.lblPuertoRestaurar.Name = "lblPuertoRestaurar";
            this.lblPuertoRestaurar.Size = new Size(0x99, 0x1d);
            this.lblPuertoRestaurar.TabIndex = 0x62;
            this.lblPuertoRestaurar.Text = "Puerto:";
            this.lblPuertoRestaurar.TextAlign = ContentAlignment.MiddleLeft;
            this.lblServidorRestaurar.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblServidorRestaurar.ForeColor = Color.Black;
            this.lblServidorRestaurar.Location = new Point(9, 0x11);
            this.lblServidorRestaurar.Name = "lblServidorRestaurar";
            this.lblServidorRestaurar.Size = new Size(0x99, 0x1d);
            this.lblServidorRestaurar.TabIndex = 0x63;
            this.lblServidorRestaurar.Text = "Servidor:";
            this.lblServidorRestaurar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnValoresDefecto.FlatAppearance.BorderSize = 0;
            this.btnValoresDefecto.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnValoresDefecto.ForeColor = Color.Black;
            this.btnValoresDefecto.Location = new Point(0x2c0, 0x12);
            this.btnValoresDefecto.Name = "btnValoresDefecto";
            this.btnValoresDefecto.Size = new Size(0x5b, 0x62);
            this.btnValoresDefecto.TabIndex = 0x61;
            this.btnValoresDefecto.Text = "Valores defecto";
            this.btnValoresDefecto.UseVisualStyleBackColor = true;
            this.btnValoresDefecto.Click += new EventHandler(this.btnValoresDefecto_Click);
            this.lblBDRestaurar.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblBDRestaurar.ForeColor = Color.Black;
            this.lblBDRestaurar.Location = new Point(9, 0x56);
            this.lblBDRestaurar.Name = "lblBDRestaurar";
            this.lblBDRestaurar.Size = new Size(0xba, 0x1d);
            this.lblBDRestaurar.TabIndex = 100;
            this.lblBDRestaurar.Text = "Base de datos:";
            this.lblBDRestaurar.TextAlign = ContentAlignment.MiddleLeft;
            this.txtOrigen.BackColor = Color.LightGoldenrodYellow;
            this.txtOrigen.Enabled = false;
            this.txtOrigen.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtOrigen.Location = new Point(0xd7, 0x16);
            this.txtOrigen.Name = "txtOrigen";
            this.txtOrigen.Size = new Size(0x233, 0x1a);
            this.txtOrigen.TabIndex = 0x62;
            this.btnOrigen.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOrigen.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnOrigen.Image = Mantenimientos.Properties.Resources.folder_into;
            this.btnOrigen.Location = new Point(0x310, 20);
            this.btnOrigen.Name = "btnOrigen";
            this.btnOrigen.Size = new Size(0x23, 0x1d);
            this.btnOrigen.TabIndex = 0x63;
            this.btnOrigen.UseVisualStyleBackColor = true;
            this.btnOrigen.Click += new EventHandler(this.btnOrigen_Click);
            this.optRestaurarCopiaSeguridad.AutoSize = true;
            this.optRestaurarCopiaSeguridad.BackColor = Color.LightGray;
            this.optRestaurarCopiaSeguridad.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.optRestaurarCopiaSeguridad.ForeColor = Color.Black;
            this.optRestaurarCopiaSeguridad.Location = new Point(0x17, 0xbf);
            this.optRestaurarCopiaSeguridad.Name = "optRestaurarCopiaSeguridad";
            this.optRestaurarCopiaSeguridad.Size = new Size(0xe5, 0x17);
            this.optRestaurarCopiaSeguridad.TabIndex = 0xe5;
            this.optRestaurarCopiaSeguridad.Text = "Restaurar copia seguridad";
            this.optRestaurarCopiaSeguridad.UseVisualStyleBackColor = false;
            this.gbBaseDatos.BackgroundColor = Color.Transparent;
            this.gbBaseDatos.BackgroundGradientColor = Color.Transparent;
            this.gbBaseDatos.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
            this.gbBaseDatos.BorderColor = Color.White;
            this.gbBaseDatos.BorderThickness = 1f;
            this.gbBaseDatos.Controls.Add(this.btnBasesDatos);
            this.gbBaseDatos.Controls.Add(this.lblServidor);
            this.gbBaseDatos.Controls.Add(this.cboBasesDeDatos);
            this.gbBaseDatos.Controls.Add(this.btnDefecto);
            this.gbBaseDatos.Controls.Add(this.upDownPuerto);
            this.gbBaseDatos.Controls.Add(this.lblBD);
            this.gbBaseDatos.Controls.Add(this.txtServidor);
            this.gbBaseDatos.Controls.Add(this.lblPuerto);
            this.gbBaseDatos.CustomGroupBoxColor = Color.White;
            this.gbBaseDatos.GroupImage = null;
            this.gbBaseDatos.GroupTitle = "";
            this.gbBaseDatos.Location = new Point(0x22, 0x29);
            this.gbBaseDatos.Name = "gbBaseDatos";
            this.gbBaseDatos.Padding = new Padding(20);
            this.gbBaseDatos.PaintGroupBox = false;
            this.gbBaseDatos.PaintGroupBoxBorder = false;
            this.gbBaseDatos.RoundCorners = 10;
            this.gbBaseDatos.ShadowColor = Color.DarkGray;
            this.gbBaseDatos.ShadowControl = false;
            this.gbBaseDatos.ShadowThickness = 3;
            this.gbBaseDatos.Size = new Size(0x348, 0x84);
            this.gbBaseDatos.TabIndex = 0x37;
            this.btnBasesDatos.BackgroundImage = Mantenimientos.Properties.Resources.refresh;
            this.btnBasesDatos.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnBasesDatos.Font = new Font("Microsoft Sans Serif", 5.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnBasesDatos.Location = new Point(0x29d, 0x57);
            this.btnBasesDatos.Name = "btnBasesDatos";
            this.btnBasesDatos.Size = new Size(0x22, 0x20);
            this.btnBasesDatos.TabIndex = 3;
            this.btnBasesDatos.Tag = "";
            this.btnBasesDatos.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnBasesDatos.UseVisualStyleBackColor = true;
            this.btnBasesDatos.Click += new EventHandler(this.btnBasesDatos_Click);
            this.lblServidor.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblServidor.ForeColor = Color.Black;
            this.lblServidor.Location = new Point(0x17, 0x15);
            this.lblServidor.Name = "lblServidor";
            this.lblServidor.Size = new Size(0xa9, 0x1d);
            this.lblServidor.TabIndex = 6;
            this.lblServidor.Text = "Servidor:";
            this.lblServidor.TextAlign = ContentAlignment.MiddleLeft;
            this.cboBasesDeDatos.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cboBasesDeDatos.FormattingEnabled = true;
            this.cboBasesDeDatos.Location = new Point(0xd5, 0x5b);
            this.cboBasesDeDatos.Name = "cboBasesDeDatos";
            this.cboBasesDeDatos.Size = new Size(0x1b5, 0x1b);
            this.cboBasesDeDatos.TabIndex = 2;
            this.cboBasesDeDatos.KeyPress += new KeyPressEventHandler(this.cboBasesDeDatos_KeyPress);
            this.btnDefecto.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDefecto.BackColor = Color.Transparent;
            this.btnDefecto.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDefecto.FlatAppearance.BorderColor = Color.Black;
            this.btnDefecto.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnDefecto.ForeColor = Color.Black;
            this.btnDefecto.Location = new Point(0x2cc, 0x17);
            this.btnDefecto.Name = "btnDefecto";
            this.btnDefecto.Size = new Size(0x5b, 0x60);
            this.btnDefecto.TabIndex = 4;
            this.btnDefecto.Text = "Valores defecto";
            this.btnDefecto.UseVisualStyleBackColor = false;
            this.btnDefecto.Click += new EventHandler(this.btnDefecto_Click);
            this.upDownPuerto.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.upDownPuerto.Location = new Point(0xd5, 0x39);
            int[] numArray3 = new int[4];
            numArray3[0] = 0xffff;
            this.upDownPuerto.Maximum = new decimal(numArray3);
            this.upDownPuerto.Name = "upDownPuerto";
            this.upDownPuerto.Size = new Size(490, 0x1a);
            this.upDownPuerto.TabIndex = 1;
            this.lblBD.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblBD.ForeColor = Color.Black;
            this.lblBD.Location = new Point(0x17, 90);
            this.lblBD.Name = "lblBD";
            this.lblBD.Size = new Size(0xb8, 0x1d);
            this.lblBD.TabIndex = 10;
            this.lblBD.Text = "Base de datos:";
            this.lblBD.TextAlign = ContentAlignment.MiddleLeft;
            this.txtServidor.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtServidor.Location = new Point(0xd5, 0x17);
            this.txtServidor.Name = "txtServidor";
            this.txtServidor.Size = new Size(490, 0x1a);
            this.txtServidor.TabIndex = 0;
            this.lblPuerto.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPuerto.ForeColor = Color.Black;
            this.lblPuerto.Location = new Point(0x17, 0x37);
            this.lblPuerto.Name = "lblPuerto";
            this.lblPuerto.Size = new Size(0xe3, 0x1d);
            this.lblPuerto.TabIndex = 4;
            this.lblPuerto.Text = "Puerto:";
            this.lblPuerto.TextAlign = ContentAlignment.MiddleLeft;
            this.optBaseDatos.AutoSize = true;
            this.optBaseDatos.BackColor = Color.LightGray;
            this.optBaseDatos.Checked = true;
            this.optBaseDatos.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.optBaseDatos.ForeColor = Color.Black;
            this.optBaseDatos.Location = new Point(0x17, 0x17);
            this.optBaseDatos.Name = "optBaseDatos";
            this.optBaseDatos.Size = new Size(0x88, 0x17);
            this.optBaseDatos.TabIndex = 0xe4;
            this.optBaseDatos.TabStop = true;
            this.optBaseDatos.Text = "Base de datos";
            this.optBaseDatos.UseVisualStyleBackColor = false;
            this.optBaseDatos.CheckedChanged += new EventHandler(this.optBaseDatos_CheckedChanged);
            this.gbActual.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbActual.BackgroundColor = Color.Transparent;
            this.gbActual.BackgroundGradientColor = Color.Transparent;
            this.gbActual.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
            this.gbActual.BorderColor = Color.White;
            this.gbActual.BorderThickness = 1f;
            this.gbActual.Controls.Add(this.lblActual);
            this.gbActual.Controls.Add(this.lblPuertoActual);
            this.gbActual.Controls.Add(this.lblServidorActual);
            this.gbActual.Controls.Add(this.lblPuertoEtiqueta);
            this.gbActual.Controls.Add(this.lblServidorEtiqueta);
            this.gbActual.Controls.Add(this.lblBaseDatosActual);
            this.gbActual.Controls.Add(this.lblBaseDatosEtiqueta);
            this.gbActual.CustomGroupBoxColor = Color.White;
            this.gbActual.GroupImage = null;
            this.gbActual.GroupTitle = "";
            this.gbActual.Location = new Point(12, 0x208);
            this.gbActual.Name = "gbActual";
            this.gbActual.Padding = new Padding(20);
            this.gbActual.PaintGroupBox = false;
            this.gbActual.PaintGroupBoxBorder = false;
            this.gbActual.RoundCorners = 10;
            this.gbActual.ShadowColor = Color.DarkGray;
            this.gbActual.ShadowControl = false;
            this.gbActual.ShadowThickness = 3;
            this.gbActual.Size = new Size(0x372, 90);
            this.gbActual.TabIndex = 0x3a;
            this.lblActual.AutoSize = true;
            this.lblActual.BackColor = Color.LightGray;
            this.lblActual.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblActual.ForeColor = Color.Blue;
            this.lblActual.Location = new Point(12, 0);
            this.lblActual.Name = "lblActual";
            this.lblActual.Size = new Size(140, 0x10);
            this.lblActual.TabIndex = 50;
            this.lblActual.Text = "Base de datos actual";
            this.lblPuertoActual.AutoSize = true;
            this.lblPuertoActual.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPuertoActual.ForeColor = Color.DarkGreen;
            this.lblPuertoActual.Location = new Point(0x12a, 0x2d);
            this.lblPuertoActual.Name = "lblPuertoActual";
            this.lblPuertoActual.Size = new Size(0x24, 0x10);
            this.lblPuertoActual.TabIndex = 0x2d;
            this.lblPuertoActual.Text = "3306";
            this.lblServidorActual.AutoSize = true;
            this.lblServidorActual.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblServidorActual.ForeColor = Color.DarkGreen;
            this.lblServidorActual.Location = new Point(0x12a, 0x1d);
            this.lblServidorActual.Name = "lblServidorActual";
            this.lblServidorActual.Size = new Size(0x42, 0x10);
            this.lblServidorActual.TabIndex = 0x2c;
            this.lblServidorActual.Text = "localHost";
            this.lblPuertoEtiqueta.AutoSize = true;
            this.lblPuertoEtiqueta.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPuertoEtiqueta.Location = new Point(0x37, 0x2d);
            this.lblPuertoEtiqueta.Name = "lblPuertoEtiqueta";
            this.lblPuertoEtiqueta.Size = new Size(0x36, 0x10);
            this.lblPuertoEtiqueta.TabIndex = 0x2f;
            this.lblPuertoEtiqueta.Text = "Puerto:";
            this.lblServidorEtiqueta.AutoSize = true;
            this.lblServidorEtiqueta.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblServidorEtiqueta.Location = new Point(0x37, 0x1d);
            this.lblServidorEtiqueta.Name = "lblServidorEtiqueta";
            this.lblServidorEtiqueta.Size = new Size(0x42, 0x10);
            this.lblServidorEtiqueta.TabIndex = 0x30;
            this.lblServidorEtiqueta.Text = "Servidor:";
            this.lblBaseDatosActual.AutoSize = true;
            this.lblBaseDatosActual.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblBaseDatosActual.ForeColor = Color.DarkGreen;
            this.lblBaseDatosActual.Location = new Point(0x12a, 0x3d);
            this.lblBaseDatosActual.Name = "lblBaseDatosActual";
            this.lblBaseDatosActual.Size = new Size(0x5d, 0x10);
            this.lblBaseDatosActual.TabIndex = 0x31;
            this.lblBaseDatosActual.Text = "sys_datos_dfs";
            this.lblBaseDatosEtiqueta.AutoSize = true;
            this.lblBaseDatosEtiqueta.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblBaseDatosEtiqueta.Location = new Point(0x37, 0x3d);
            this.lblBaseDatosEtiqueta.Name = "lblBaseDatosEtiqueta";
            this.lblBaseDatosEtiqueta.Size = new Size(0x65, 0x10);
            this.lblBaseDatosEtiqueta.TabIndex = 0x2e;
            this.lblBaseDatosEtiqueta.Text = "Base de datos:";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightGray;
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.ClientSize = new Size(910, 0x2a3);
            this.ControlBox = false;
            base.Controls.Add(this.lblVersionDFS);
            base.Controls.Add(this.gbTotal);
            base.Controls.Add(this.gbActual);
            base.Controls.Add(this.btnCancelar);
            base.Controls.Add(this.btnAceptar);
            base.Controls.Add(this.lblTitulo);
            this.DoubleBuffered = true;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "FrmReAccesoBDInicial";
            base.StartPosition = FormStartPosition.CenterParent;
            base.Load += new EventHandler(this.FrmReAccesoBDInicial_Load);
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.formResizer.EndInit();
            this.gbTotal.ResumeLayout(false);
            this.gbTotal.PerformLayout();
            this.gbRestaurarCopiaSeguridad.ResumeLayout(false);
            this.gbRestaurarCopiaSeguridad.PerformLayout();
            this.grouper2.ResumeLayout(false);
            this.grouper2.PerformLayout();
            this.upDownPuertoRestaurar.EndInit();
            this.gbBaseDatos.ResumeLayout(false);
            this.gbBaseDatos.PerformLayout();
            this.upDownPuerto.EndInit();
            this.gbActual.ResumeLayout(false);
            this.gbActual.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Checks only the active panel, in this order: server, then (for restore) the dump file,
        /// then port, then database name. The first empty field gets the "campoObligatorio" error
        /// and the focus. If the database name contains any character that EsCarEspecialesOSimbolo
        /// flags, it gets the "BaseDatosNoValida" error and the method returns false. Old error
        /// marks are cleared first.
        /// </summary>
        private bool ValidarDatos()
        {
            try
            {
                bool correcto = true;
                string mensaje = string.Empty;
                mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                this.errorProvider.Clear();
                if (this.optBaseDatos.Checked)
                {
                    if (string.IsNullOrEmpty(this.txtServidor.Text))
                    {
                        this.errorProvider.SetError(this.txtServidor, mensaje);
                        this.txtServidor.Focus();
                        correcto = false;
                    }
                    if (correcto && string.IsNullOrEmpty(Convert.ToString(this.upDownPuerto.Value)))
                    {
                        this.errorProvider.SetError(this.upDownPuerto, mensaje);
                        this.upDownPuerto.Focus();
                        correcto = false;
                    }
                    if (!correcto)
                    {
                        return correcto;
                    }
                    if (string.IsNullOrEmpty(this.cboBasesDeDatos.Text))
                    {
                        this.errorProvider.SetError(this.cboBasesDeDatos, mensaje);
                        this.cboBasesDeDatos.Focus();
                        return false;
                    }
                    string CadenaEvaluar = this.cboBasesDeDatos.Text;
                    // The loop does not stop at the first bad character. It re-marks the same
                    // control for each one, and the result is false if any character fails.
                    for (int i = 0; i < CadenaEvaluar.Length; i++)
                    {
                        if (GarbeLor.FuncionesGenerales.EsCarEspecialesOSimbolo(CadenaEvaluar[i]))
                        {
                            this.errorProvider.SetError(this.cboBasesDeDatos, GarbeLor.AccesoMensajes.ObtenerTraduccion("BaseDatosNoValida"));
                            this.cboBasesDeDatos.Focus();
                            correcto = false;
                        }
                    }
                    return correcto;
                }
                // Reached only when the restore option is active. In that case a dump file path is
                // required as well, although btnAceptar_Click itself never imports the file.
                if (string.IsNullOrEmpty(this.txtServidorRestaurar.Text))
                {
                    this.errorProvider.SetError(this.txtServidorRestaurar, mensaje);
                    this.txtServidorRestaurar.Focus();
                    correcto = false;
                }
                if (correcto && string.IsNullOrEmpty(this.txtOrigen.Text))
                {
                    this.errorProvider.SetError(this.txtOrigen, mensaje);
                    this.txtOrigen.Focus();
                    correcto = false;
                }
                if (correcto && string.IsNullOrEmpty(Convert.ToString(this.upDownPuertoRestaurar.Value)))
                {
                    this.errorProvider.SetError(this.upDownPuertoRestaurar, mensaje);
                    this.upDownPuertoRestaurar.Focus();
                    correcto = false;
                }
                if (!correcto)
                {
                    return correcto;
                }
                if (string.IsNullOrEmpty(this.cboBasesDeDatosRestaurar.Text))
                {
                    this.errorProvider.SetError(this.cboBasesDeDatosRestaurar, mensaje);
                    this.cboBasesDeDatosRestaurar.Focus();
                    return false;
                }
                string CadenaComprobar = this.cboBasesDeDatosRestaurar.Text;
                for (int i = 0; i < CadenaComprobar.Length; i++)
                {
                    if (GarbeLor.FuncionesGenerales.EsCarEspecialesOSimbolo(CadenaComprobar[i]))
                    {
                        this.errorProvider.SetError(this.cboBasesDeDatosRestaurar, GarbeLor.AccesoMensajes.ObtenerTraduccion("BaseDatosNoValida"));
                        this.cboBasesDeDatosRestaurar.Focus();
                        correcto = false;
                    }
                }
                return correcto;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// The form has a fixed tool-window border and no control box, so while the left button is
        /// held the title label passes the form handle to MoverFormulario to move the window.
        /// </summary>
        private void lblTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SolmeZo.FuncionesComunes.MoverFormulario(base.Handle);
            }
        }

        /// <summary>
        /// Runs both when optBaseDatos becomes checked and when it becomes unchecked, so a single
        /// handler keeps the panels in step with both radio buttons.
        /// </summary>
        private void optBaseDatos_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optBaseDatos.Checked)
            {
                this.HabilitarSeleccionarBaseDatos(true);
            }
            else
            {
                this.HabilitarSeleccionarBaseDatos(false);
            }
        }

        /// <summary>
        /// Replaces the designer's Spanish texts with translated strings. Field labels are built as
        /// the translated name followed by the translated "dosPuntos" suffix, and the version label
        /// shows the installed version. Exceptions are rethrown to the Load handler.
        /// </summary>
        private void TraducirPantalla()
        {
            try
            {
                this.lblTitulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_BaseDatos");
                this.optBaseDatos.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_BaseDatos");
                this.lblBD.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_BaseDatos") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                this.lblServidor.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_Servidor") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                this.lblPuerto.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_Puerto") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                this.btnDefecto.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("ValoresDefecto");
                this.optRestaurarCopiaSeguridad.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("ImportBD_Titulo");
                this.lblSql.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("FicheroSQL") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                this.lblServidorRestaurar.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_Servidor") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                this.lblPuertoRestaurar.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_Puerto") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                this.lblBDRestaurar.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_BaseDatos") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                this.btnValoresDefecto.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("ValoresDefecto");
                this.btnImportar.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Importar");
                this.lblActual.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Actual");
                this.lblBaseDatosEtiqueta.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_BaseDatos") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                this.lblServidorEtiqueta.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_Servidor") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                this.lblPuertoEtiqueta.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_Puerto") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                this.lblVersionDFS.Text = SolmeZo.frmAcercade.ObtenerVersionInstalacion();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}

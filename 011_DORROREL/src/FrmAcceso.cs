/*
 * Runs the application's login screen. Main prepares the configuration, connection string and UI
 * culture, refuses to start when another process with the same name is already running, and starts
 * the message loop with FrmAcceso. The constructor waits for the MySQL server process and, unless
 * CS_1000 is on, runs the database upgrade. Any failure there sets salir, and the Shown handler
 * turns that into an exit. Otherwise Shown prefills the saved credentials, and ValidarUsuario
 * checks the typed password against the user loaded into Globales.UsuarioActual, saves the
 * remember-me choices and opens FrmPrincipal while this form stays hidden.
 */
using BackupConfig;
using CommonClasses;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using GeneralIntegration;
using System.Security.Cryptography;
using System.Text;
using System.Diagnostics;
using System.Resources;
using UpgradeDB;
using DORROREL.Properties;
using System.Threading;
using System.Globalization;
using System.IO;

namespace DORROREL
{
    /// <summary>
    /// Borderless login form, and also the form passed to Application.Run, so closing it ends the
    /// message loop.
    /// </summary>
    public class FrmAcceso : Form
    {
        #region Atributos
        /// <summary>
        /// Set by the constructor when a startup check fails; FrmAcceso_Shown reads it and exits
        /// instead of filling the login fields.
        /// </summary>
        private bool salir = false;
        DesignConfig designConfig = new DesignConfig();
        /// <summary>
        /// When false, a successful login does not call DesignConfig.Guardar; Main always passes
        /// true.
        /// </summary>
        private bool grabarDatos = true;
        /// <summary>
        /// Copied into DesignConfig and Globales.IdEmpresa on login; this form never changes it
        /// from 1.
        /// </summary>
        private int IdEmpresaAcceso = 1;
        private string NombreEmpresaAcceso = "Dalbebex S.A.";
        /// <summary>
        /// Password text that came from a remembered setting, null until FrmAcceso_Shown or
        /// txtUsuario_Leave fills it. Typed text equal to it is compared directly with the stored
        /// password instead of being hashed first.
        /// </summary>
        private string claveRecordada = null;
        #endregion

        #region Punto de entrada
        [STAThread]
        private static void Main()
        {
            // Relative paths then resolve against the executable's folder even when the process
            // starts with another working directory.
            Directory.SetCurrentDirectory(Application.StartupPath);

            try
            {
                // Both the application configuration and CommonClasses.config go through the
                // backup check before any setting below is read.
                BackUp.ComprobarConfig();
                BackUp.ComprobarConfig(Application.StartupPath + "\\CommonClasses.config");

                if (Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage == 936 || Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage == 950)
                {
                    CommonClasses.Globales.PC_Chino = true;
                }

                // A missing or non-numeric cs1000 value leaves 0, so CS_1000 is false; a missing
                // key gives an empty string, which TryParse rejects. Example: "1" or "2" gives
                // true, "0" gives false.
                int cs1000;
                int.TryParse(Convert.ToString(ConfigurationManager.AppSettings["cs1000"]), out cs1000);
                CommonClasses.Globales.CS_1000 = Convert.ToBoolean(cs1000);

                // Connection string and culture are set this early so the already-open message
                // below is translated; the constructor sets both again from Globales.Config.
                GeneralIntegration.AccesoDatosGenerico.ConnectionString = ConfigurationManager.ConnectionStrings["cnnString"].ConnectionString;
                GeneralIntegration.FuncionesComunes.SetUICulture(new CultureInfo(Convert.ToString(GeneralIntegration.FuncionesComunes.ObtenerIdiomaUsuario(59))));

                // The count includes this process, so a value above one means another copy with
                // the same process name is running.
                if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
                {
                    string titulo = AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion");
                    if (CommonClasses.Globales.EsValrorex)
                    {
                        titulo = titulo.Replace("DORROREL", CommonClasses.Globales.DORROREL_Valrorex);
                    }

                    CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("aplicacionYaAbierta"), titulo,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // No message loop is running yet, so Main just returns and the process ends.
                    Application.Exit();
                }
                else
                {
                    Process proceso = Process.GetCurrentProcess();
                    proceso.PriorityBoostEnabled = true;
                    proceso.PriorityClass = ProcessPriorityClass.High;

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new FrmAcceso(true));
                }
            }
            catch (ConfigurationErrorsException)
            {
                // Only configuration load errors restart the application; any other exception
                // leaves Main unhandled.
                Application.Restart();
            }
        }
        #endregion

        #region Constructores
        /// <summary>
        /// Builds only the controls, skipping the startup checks, translation and logo setup done
        /// by the other constructor.
        /// </summary>
        public FrmAcceso()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs the startup checks in order: the MySQL process wait, then the database upgrade
        /// unless CS_1000 is on. A failure only sets salir; the form is still created and shown,
        /// and FrmAcceso_Shown performs the exit.
        /// </summary>
        public FrmAcceso(bool grabarDatos_)
        {
            designConfig = new DesignConfig();
            grabarDatos = true; 
            IdEmpresaAcceso = 1;
            NombreEmpresaAcceso = "Dalbebex S.A.";

            Globales.altoPantalla = Screen.PrimaryScreen.Bounds.Height;            
            
            InitializeComponent();

            CommonClasses.LogApl.SNombreLog = Globales.sNombreLog;

            // MySQLArrancado can block for about 59 seconds before this message appears.
            if (!MySQLArrancado())
            {
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("MySQLNoArrancado"));
                salir = true;
            }
            else if (!CommonClasses.Globales.CS_1000)
            {
                bool ChangeCFG = false;
                ResourceManager resource = AccesoMensajes.GetResource();
                // Only INCORRECT and UPGRADING stop startup; any other result continues to the
                // login.
                Upgrade.RESULT resultado = Upgrade.UpgradeDatabase(Globales.Config.CadenaConexion.ToString(), resource, ref ChangeCFG);

                if (resultado == Upgrade.RESULT.INCORRECT)
                {
                    salir = true;
                }
                else if (resultado == Upgrade.RESULT.UPGRADING)
                {
                    CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("Actualizando"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    salir = true;
                }
            }

            if (!salir)
            {
                // Replaces the connection string Main read from the app settings with the one in
                // Globales.Config, then reloads the culture and translates the labels with it.
                GeneralIntegration.AccesoDatosGenerico.ConnectionString = Globales.Config.CadenaConexion.ToString();
                GeneralIntegration.FuncionesComunes.SetUICulture(new CultureInfo(Convert.ToString(GeneralIntegration.FuncionesComunes.ObtenerIdiomaUsuario(59))));
                TraducirPantalla();
                grabarDatos = grabarDatos_;

                // Logos are replaced only when a company definition exists; otherwise the designer
                // images remain.
                if (CommonClasses.Globales.company.Existe)
                {
                    picSoftware.Image = CommonClasses.Globales.company.SoftwareImage;
                    picEmpresa.Image = CommonClasses.Globales.company.CompanyImage;
                }

                CommonClasses.LogApl.BorraLogsDiasAnteriores();
            }
        }

        private void TraducirPantalla()
        {
            lblUsuario.Text = AccesoMensajes.ObtenerTraduccion("Usuario") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblAcceso.Text = AccesoMensajes.ObtenerTraduccion("Password") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            chkRecorPassword.Text = AccesoMensajes.ObtenerTraduccion("RecorUsuario");
            lblVersion.Text = AcercaDe.ObtenerVersion(Application.ExecutablePath, false);
        }
        #endregion

        #region Procesos de Usuario
        /// <summary>
        /// Login path for the Aceptar button. It clears old errors, rejects blank boxes, loads the
        /// user, and accepts either the hashed typed password or a direct match when the text is
        /// the remembered value. On success it saves the remember-me choices, publishes company and
        /// user to Globales and opens the main screen. On failure it clears the password box.
        /// </summary>
        private void ValidarUsuario()
        {
            DarEfectoClick(bAceptar);

            string sUsuario = txtUsuario.Text.ToString();
            string sClave = txtClave.Text.ToString();
            string sIdEmpresa = IdEmpresaAcceso.ToString();
            string sError = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
            errorDorrorel.SetError(txtUsuario, string.Empty);
            errorDorrorel.SetError(txtClave, string.Empty);

            // ValidarCuadros restores the button border itself on failure, because this early
            // return skips FinEfectoClick at the end.
            if (!ValidarCuadros(sUsuario, sClave, sIdEmpresa, errorDorrorel, sError)) return;

            try
            {
                Usuario usuario = new Usuario();
                usuario = Globales.UsuarioActual;
                // The validation helpers compare against Globales.UsuarioActual, so the user must
                // be loaded through that object before they run.
                Usuario.CargarDatosUsuario(usuario, sUsuario);

                // An empty user name after loading means no match, and it gets the same message as
                // a wrong password.
                if (!string.IsNullOrEmpty(Convert.ToString(usuario.pNombreUsuario)))
                {
                    // Example: a remembered password puts the stored value itself in the box, and
                    // hashing that again would not match. The second branch accepts it when it
                    // equals claveRecordada and matches the stored value directly.
                    if (ValidarUsuarioContrasenia(sClave) || (claveRecordada != null && String.Equals(sClave, claveRecordada) && ValidarUsuarioContraseniaEncriptada(sClave)))
                    {
                        // With the box unchecked, user and password are saved empty, so the next
                        // FrmAcceso_Shown leaves both fields blank.
                        designConfig.user = chkRecorPassword.Checked ? txtUsuario.Text : "";
                        designConfig.companyName = NombreEmpresaAcceso;
                        // What gets remembered is the stored password value, not the typed text.
                        designConfig.password = chkRecorPassword.Checked ? usuario.pPassword : "";
                        designConfig.companyId = int.Parse(IdEmpresaAcceso.ToString());
                        if (chkRecorPassword.Checked)
                        {
                            designConfig.rememberUser = 1;
                        }
                        else
                        {
                            designConfig.rememberUser = 0;
                        }
                        if (grabarDatos) { designConfig.Guardar(); }

                        Globales.IdEmpresa = designConfig.companyId;
                        Globales.NombreEmpresa = designConfig.companyName;
                        Globales.UsuarioActual = usuario;

                        // Case-insensitive comparison of the user's key with that enum name; only
                        // that key loads ClientConfig.
                        if (usuario.pClaveUsuario.ToString().ToLower() == Usuario.ClaveUsuario.BraritoChina.ToString().ToLower())
                        {
                            Globales.clientConfig = ClientConfig.Cargar();
                        }

                        AbrirPantalla();
                    }
                    else
                    {
                        CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("UsuPassIncorrecto"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtClave.Text = string.Empty;
                    }
                }
                else
                {
                    CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("UsuPassIncorrecto"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtClave.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Loading or saving errors are logged and shown; FinEfectoClick below still runs
                // afterwards.
                LogApl.GuardaLog(ex.Message, ex.StackTrace);

                CustomMessageBox.Show(ex.Message);
            }

            FinEfectoClick(bAceptar);
        }

        /// <summary>
        /// Hides this form instead of closing it, because closing the form given to Application.Run
        /// would end the message loop and trigger OnFormClosing.
        /// </summary>
        private void AbrirPantalla()
        {
            try
            {
                FrmPrincipal frmPrincipalDORROREL = new FrmPrincipal();
                frmPrincipalDORROREL.CargarFormulario();
                frmPrincipalDORROREL.Show();
                this.Hide();
                GC.Collect();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Pressed look with a 4-pixel white border; it also resets both text boxes to the normal
        /// window colour.
        /// </summary>
        private void DarEfectoClick(Button boton)
        {
            boton.FlatAppearance.BorderColor = Color.White;
            boton.FlatAppearance.BorderSize = 4;
            txtUsuario.BackColor = SystemColors.Window;
            txtClave.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Restores the border width only; the colour set by DarEfectoClick stays.
        /// </summary>
        private void FinEfectoClick(Button boton)
        {
            boton.FlatAppearance.BorderSize = 1;
        }

        /// <summary>
        /// Whitespace-only text counts as empty. The user box is checked first, so each call marks
        /// and focuses at most one box.
        /// </summary>
        private bool ValidarCuadros(string sUsuario, string sClave, string sIdEmpresa, ErrorProvider error, string sError)
        {
            if (sUsuario.Trim() == string.Empty)
            {
                error.SetError(txtUsuario, sError);
                txtUsuario.Focus();
                FinEfectoClick(bAceptar);
                return false;
            }

            if (sClave.Trim() == string.Empty)
            {
                error.SetError(txtClave, sError);
                txtClave.Focus();
                FinEfectoClick(bAceptar);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Hashes the typed text with EncriptarPassword and compares it ordinally, case-sensitive,
        /// with the stored password of Globales.UsuarioActual.
        /// </summary>
        public bool ValidarUsuarioContrasenia(string passwordTecleada)
        {
            string passwordEncriptada = EncriptarPassword(passwordTecleada);

            if (String.Equals(Globales.UsuarioActual.pPassword, passwordEncriptada))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same comparison without hashing; in this form it is used only for text equal to the
        /// remembered value.
        /// </summary>
        public bool ValidarUsuarioContraseniaEncriptada(string passwordTecleada)
        {
            if (String.Equals(Globales.UsuarioActual.pPassword, passwordTecleada))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Polls once per second for a process named mysqld-nt. Because segundosEspera starts at 1
        /// and the loop stops at 60, a server that never appears costs 59 checks and 59 sleeps,
        /// about 59 seconds, and returns false. Called from the constructor, it blocks the UI
        /// thread meanwhile.
        /// </summary>
        private bool MySQLArrancado()
        {
            bool blMySQLArrancado = false;
            int segundosEspera = 1;

            while (!blMySQLArrancado && segundosEspera < 60)
            {
                if (Process.GetProcessesByName("mysqld-nt").Length > 0)
                {
                    blMySQLArrancado = true;
                }
                else
                {
                    Thread.Sleep(1000);
                    segundosEspera++;
                }
            }

            return blMySQLArrancado;
        }

        /// <summary>
        /// MD5 of the UTF-8 bytes, returned as Base64, so the 16-byte digest always becomes a
        /// 24-character string ending in "==". Stored passwords must be in this form for
        /// ValidarUsuarioContrasenia to match.
        /// </summary>
        public static string EncriptarPassword(string password)
        {
            MD5CryptoServiceProvider servicioCifrado = new MD5CryptoServiceProvider();
            byte[] pass = Encoding.UTF8.GetBytes(password);
            byte[] CifradoMD5 = servicioCifrado.ComputeHash(pass);
            servicioCifrado.Clear();
            return Convert.ToBase64String(CifradoMD5);
        }

        /// <summary>
        /// Produces exactly the same value as EncriptarPassword for the same input.
        /// </summary>
        public static string DesEncriptarPassword(string password)
        {
            MD5CryptoServiceProvider servicioCifrado = new MD5CryptoServiceProvider();
            byte[] pass = Encoding.UTF8.GetBytes(password);
            byte[] CifradoMD5 = servicioCifrado.ComputeHash(pass);
            servicioCifrado.Clear();
            return Convert.ToBase64String(CifradoMD5);
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Opacity starts at 0 from the designer, rises to 0.5 while the saved settings fill the
        /// fields and then to 1; DoEvents lets each change paint.
        /// </summary>
        private void FrmAcceso_Shown(object sender, EventArgs e)
        {
            if (salir == true)
            {
                Application.Exit();
            }
            else
            {
                Application.DoEvents();
                // Replaces the instance built in the constructor with the saved settings, which
                // ValidarUsuario later overwrites and saves.
                designConfig = DesignConfig.Cargar();
                Opacity = 0.5;
                if (!string.IsNullOrEmpty(designConfig.user))
                {
                    txtUsuario.Text = designConfig.user.ToString();
                    if (designConfig.rememberUser == 1)
                    {
                        // Also recorded in claveRecordada, so ValidarUsuario accepts the text
                        // without hashing it.
                        txtClave.Text = designConfig.password;
                        claveRecordada = txtClave.Text;
                        chkRecorPassword.Checked = true;
                    }
                    else
                    {
                        // Only a remembered user without a remembered password puts the cursor in
                        // the password box.
                        txtClave.Select();
                    }
                }
                if (string.IsNullOrEmpty(txtUsuario.Text))
                {
                    txtUsuario.Focus();
                }
                Opacity = 1;
                Application.DoEvents();
            }
        }

        private void bAceptar_Click(object sender, EventArgs e)
        {
            ValidarUsuario();
        }

        /// <summary>
        /// Loads the typed user into Globales.UsuarioActual each time the user box loses focus,
        /// even when the box is empty. If that user has pRecordarPassword set to 1, it prefills the
        /// password the same way the saved settings do. Errors are logged and shown, not rethrown.
        /// </summary>
        private void txtUsuario_Leave(object sender, EventArgs e)
        {
            try
            {
                string sUsuario = txtUsuario.Text.ToString();
                string sClave = txtClave.Text.ToString();
                string sIdEmpresa = IdEmpresaAcceso.ToString();

                Usuario usuario = new Usuario();
                Usuario.CargarDatosUsuario(usuario, sUsuario);
                Globales.UsuarioActual = usuario;

                if (usuario.pRecordarPassword == 1)
                {
                    txtClave.Text = usuario.pPassword;
                    claveRecordada = txtClave.Text;
                    chkRecorPassword.Checked = true;
                }
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog(ex.Message, ex.StackTrace);
                CustomMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The two effects run back to back, so the pressed border is restored before Close
        /// triggers OnFormClosing.
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            DarEfectoClick(btnCerrar);
            FinEfectoClick(btnCerrar);
            Close();
        }

        private void FrmAcceso_Load(object sender, EventArgs e)
        {
            if (CommonClasses.Globales.EsValrorex)
            {
                this.Icon = Resources.S61ED;
                this.Text = CommonClasses.Globales.DORROREL_Valrorex;
            }
        }

        /// <summary>
        /// Runs on any close of this form: it re-saves backup copies of the executable's
        /// configuration file and of CommonClasses.config, then logs the shutdown before the base
        /// handling.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            BackUp.ReGuardarCopiaSeguridadFicheroConfig(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath);
            BackUp.ReGuardarCopiaSeguridadFicheroConfig(Application.StartupPath + "\\CommonClasses.config");

            LogApl.GuardaLog("Se cierra el programa");
            base.OnFormClosing(e);
        }
        #endregion

        #region Codigo del diseñador
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblVersion;
        private System.Windows.Forms.Button bAceptar;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Label lblAcceso;
        private System.Windows.Forms.TextBox txtClave;
        private System.Windows.Forms.CheckBox chkRecorPassword;
        private System.Windows.Forms.ErrorProvider errorDorrorel;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.PictureBox picEmpresa;
        private Resizer.FormResizer formResizer;
        private System.Windows.Forms.PictureBox picSoftware;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 1024x768 borderless client area with no control box, starting at opacity 0.
        /// The password box masks its input, typing is limited to 20 characters in each box, and
        /// formResizer takes the same 1024x768 size as its reference.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAcceso));
            this.lblVersion = new DevExpress.XtraEditors.LabelControl();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.lblAcceso = new System.Windows.Forms.Label();
            this.txtClave = new System.Windows.Forms.TextBox();
            this.chkRecorPassword = new System.Windows.Forms.CheckBox();
            this.errorDorrorel = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnCerrar = new System.Windows.Forms.Button();
            this.bAceptar = new System.Windows.Forms.Button();
            this.picEmpresa = new System.Windows.Forms.PictureBox();
            this.formResizer = new Resizer.FormResizer(this.components);
            this.picSoftware = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorDorrorel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoftware)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersion.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblVersion.Appearance.Options.UseBackColor = true;
            this.lblVersion.Appearance.Options.UseFont = true;
            this.lblVersion.Appearance.Options.UseForeColor = true;
            this.lblVersion.Location = new System.Drawing.Point(821, 726);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(76, 24);
            this.lblVersion.TabIndex = 54;
            this.lblVersion.Text = "Version";
            // 
            // lblUsuario
            // 
            this.lblUsuario.BackColor = System.Drawing.Color.Transparent;
            this.lblUsuario.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuario.ForeColor = System.Drawing.Color.White;
            this.lblUsuario.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUsuario.Location = new System.Drawing.Point(92, 211);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(251, 40);
            this.lblUsuario.TabIndex = 51;
            this.lblUsuario.Text = "Usuario:";
            this.lblUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUsuario
            // 
            this.txtUsuario.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.txtUsuario.Location = new System.Drawing.Point(341, 211);
            this.txtUsuario.MaxLength = 20;
            this.txtUsuario.Multiline = true;
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(407, 40);
            this.txtUsuario.TabIndex = 44;
            this.txtUsuario.Leave += new System.EventHandler(this.txtUsuario_Leave);
            // 
            // lblAcceso
            // 
            this.lblAcceso.BackColor = System.Drawing.Color.Transparent;
            this.lblAcceso.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcceso.ForeColor = System.Drawing.Color.White;
            this.lblAcceso.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAcceso.Location = new System.Drawing.Point(92, 275);
            this.lblAcceso.Name = "lblAcceso";
            this.lblAcceso.Size = new System.Drawing.Size(251, 40);
            this.lblAcceso.TabIndex = 52;
            this.lblAcceso.Text = "Contraseña:";
            this.lblAcceso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtClave
            // 
            this.txtClave.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.txtClave.Location = new System.Drawing.Point(341, 277);
            this.txtClave.MaxLength = 20;
            this.txtClave.Name = "txtClave";
            this.txtClave.PasswordChar = '*';
            this.txtClave.Size = new System.Drawing.Size(407, 39);
            this.txtClave.TabIndex = 45;
            this.txtClave.UseSystemPasswordChar = true;
            // 
            // chkRecorPassword
            // 
            this.chkRecorPassword.AutoSize = true;
            this.chkRecorPassword.BackColor = System.Drawing.Color.Transparent;
            this.chkRecorPassword.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.chkRecorPassword.ForeColor = System.Drawing.Color.White;
            this.chkRecorPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRecorPassword.Location = new System.Drawing.Point(337, 337);
            this.chkRecorPassword.Name = "chkRecorPassword";
            this.chkRecorPassword.Size = new System.Drawing.Size(232, 33);
            this.chkRecorPassword.TabIndex = 46;
            this.chkRecorPassword.Text = "Recordar Usuario";
            this.chkRecorPassword.UseVisualStyleBackColor = false;
            // 
            // errorDorrorel
            // 
            this.errorDorrorel.ContainerControl = this;
            // 
            // btnCerrar
            // 
            this.btnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCerrar.BackgroundImage = global::DORROREL.Properties.Resources.RojoTecla80x40;
            this.btnCerrar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnCerrar.Image = global::DORROREL.Properties.Resources.ACruzBlanca27x27;
            this.btnCerrar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCerrar.Location = new System.Drawing.Point(961, 716);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(40, 40);
            this.btnCerrar.TabIndex = 220;
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // bAceptar
            // 
            this.bAceptar.BackgroundImage = global::DORROREL.Properties.Resources.tecla_inicio_azul;
            this.bAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bAceptar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAceptar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.bAceptar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.bAceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bAceptar.Location = new System.Drawing.Point(788, 211);
            this.bAceptar.Name = "bAceptar";
            this.bAceptar.Size = new System.Drawing.Size(105, 105);
            this.bAceptar.TabIndex = 47;
            this.bAceptar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bAceptar.UseVisualStyleBackColor = true;
            this.bAceptar.Click += new System.EventHandler(this.bAceptar_Click);
            // 
            // picEmpresa
            // 
            this.picEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picEmpresa.BackColor = System.Drawing.Color.Transparent;
            this.picEmpresa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picEmpresa.Image = ((System.Drawing.Image)(resources.GetObject("picEmpresa.Image")));
            this.picEmpresa.Location = new System.Drawing.Point(17, 701);
            this.picEmpresa.Name = "picEmpresa";
            this.picEmpresa.Size = new System.Drawing.Size(182, 62);
            this.picEmpresa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEmpresa.TabIndex = 221;
            this.picEmpresa.TabStop = false;
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 1;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // picSoftware
            // 
            this.picSoftware.BackColor = System.Drawing.Color.Transparent;
            this.picSoftware.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSoftware.Image = ((System.Drawing.Image)(resources.GetObject("picSoftware.Image")));
            this.picSoftware.InitialImage = global::DORROREL.Properties.Resources.DORROREL_completo;
            this.picSoftware.Location = new System.Drawing.Point(740, 40);
            this.picSoftware.Name = "picSoftware";
            this.picSoftware.Size = new System.Drawing.Size(240, 111);
            this.picSoftware.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSoftware.TabIndex = 222;
            this.picSoftware.TabStop = false;
            // 
            // FrmAcceso
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::DORROREL.Properties.Resources.AccesoDORROREL;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.picSoftware);
            this.Controls.Add(this.picEmpresa);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.bAceptar);
            this.Controls.Add(this.lblUsuario);
            this.Controls.Add(this.txtUsuario);
            this.Controls.Add(this.lblAcceso);
            this.Controls.Add(this.txtClave);
            this.Controls.Add(this.chkRecorPassword);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAcceso";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DORROREL";
            this.Load += new System.EventHandler(this.FrmAcceso_Load);
            this.Shown += new System.EventHandler(this.FrmAcceso_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.errorDorrorel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoftware)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

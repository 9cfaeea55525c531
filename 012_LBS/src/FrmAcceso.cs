/*
 * Serves as the application's login screen, and its static Main starts the program. Main sets the
 * culture, stops when another process with the same name is running, raises priority and runs this
 * form with saving enabled. On Shown, stored settings prefill the user and, if remembered, the
 * stored password value; leaving the user box loads that user into Globales.UsuarioActual. Accept
 * runs ValidarUsuario, which checks the boxes, matches the password, saves settings, publishes
 * company and user to Globales and opens the main menu. The fields designConfig and claveRecordada
 * carry state between these handlers.
 */
using System;
using GarbeLor;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace LBS
{
    public partial class FrmAcceso : LBS.OtherControls.Form1
    {
        /// <summary>
        /// Replaced by the loaded settings in FrmAcceso_Shown; ValidarUsuario writes into whichever
        /// instance is current and saves that one.
        /// </summary>
        DesignConfig designConfig = new DesignConfig();
        /// <summary>
        /// When false, a successful login skips designConfig.Guardar(), so nothing is written back;
        /// the parameterless constructor leaves it true.
        /// </summary>
        bool grabarDatos = true;
        /// <summary>
        /// Fixed at 1 here; a successful login copies it into designConfig.companyId and
        /// Globales.IdEmpresa.
        /// </summary>
        int IdEmpresaAcceso = 1;
        /// <summary>
        /// Holds the stored password value placed in txtClave; a typed password equal to it is
        /// compared unhashed. Stays null until Shown or Leave sets it.
        /// </summary>
        string claveRecordada;
        string NombreEmpresaAcceso = "Dalbebex S.A.";

        [STAThread]
        private static void Main()
        {
            
            // The flag is set before the UI culture is applied, so later code can read it from the
            // start.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage == 936 || System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage == 950)
            {
                Globales.PC_Chino = true;
            }
            // The culture is applied before any translated message below is fetched.
            FuncionesComunes.SetUICulture(new System.Globalization.CultureInfo(Convert.ToString(FrmIdioma.ObtenerIdiomaUsuario())));

            // The list includes the current process, so two running copies give a length of 2 and
            // the second copy stops here.
            if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("AplicacionYaAbierta"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                // Returning keeps Application.Run from being reached in the duplicate copy.
                return;
            }
            System.Diagnostics.Process thisProc = System.Diagnostics.Process.GetCurrentProcess();
            thisProc.PriorityBoostEnabled = true;
            // High priority applies to the whole process for its lifetime, not only to the login
            // screen.
            thisProc.PriorityClass = System.Diagnostics.ProcessPriorityClass.High;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs with grabarDatos true, so a successful login saves the settings.
            Application.Run(new FrmAcceso(true));
        }

        /// <summary>
        /// Skips translation, the screen height and the company images; grabarDatos keeps its
        /// default of true.
        /// </summary>
        public FrmAcceso()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Metodo constructor
        /// </summary>
        public FrmAcceso(bool grabarDatos_)
        {
            Globales.altoPantalla = Screen.PrimaryScreen.Bounds.Height;
            InitializeComponent();
            // Must follow InitializeComponent, because it writes into the controls that call
            // creates.
            TraducirPantalla();
            this.grabarDatos = grabarDatos_;
            // The designer images stay unless the company record exists.
            if (Globales.company.Existe)
            {
                picSoftware.Image = Globales.company.SoftwareImage;
                picEmpresa.Image = Globales.company.CompanyImage;
            }
        }

        /// <summary>
        /// Traduce pantalla al idioma de usuario actual
        /// </summary>
        private void TraducirPantalla()
        {
            lblUsuario.Text = AccesoMensajes.ObtenerTraduccion("Usuario") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblAcceso.Text = AccesoMensajes.ObtenerTraduccion("Password") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            chkRecorPassword.Text = AccesoMensajes.ObtenerTraduccion("RecorUsuario");
            lblVersion.Text = AcercaDe.ObtenerVersion(Application.ExecutablePath, false);
        }
        #region "Metodo Validar Usuario"
        /// <summary>
        /// Metodo que valida el usuario al acceder a la aplicacion
        /// </summary>
        private void ValidarUsuario()
        {
            // Every path that ends early must undo this border; ValidarCuadros calls
            // FinEfectoClick itself because its false return skips the call at the end.
            DarEfectoClick(bAceptar);
            String sUsuario = txtUsuario.Text.ToString();
            String sClave = txtClave.Text.ToString();
            String sIdEmpresa = IdEmpresaAcceso.ToString();
            String sError = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
            // Clears errors left by an earlier attempt before checking again.
            errorLbs.SetError(txtUsuario, string.Empty);
            errorLbs.SetError(txtClave, string.Empty);


            if (!ValidarCuadros(sUsuario, sClave, sIdEmpresa, errorLbs, sError))
            {
                return;
            }
            else
            {
                try
                {
                    Usuario usuario = new Usuario();
                    usuario = Globales.UsuarioActual;
                    // The user record is loaded by name; an empty pNombreUsuario below means no
                    // such user and gives the same message as a wrong password.
                    Usuario.CargarDatosUsuario(usuario, sUsuario);
                    if (!String.IsNullOrEmpty(Convert.ToString(usuario.pNombreUsuario)))
                    {
                        // Two paths succeed. Either the typed text, hashed by EncriptarPassword,
                        // equals the stored pPassword, or the text equals the remembered value and
                        // that value equals pPassword directly. A remembered value is the stored
                        // hash saved at the earlier login, so it must not be hashed again.
                        if (ValidarUsuarioContrasenia(sClave) || (String.Equals(sClave, claveRecordada) && ValidarUsuarioContraseniaEncriptada(sClave)))
                        {
                            // When unchecked, user and password are saved empty and rememberUser
                            // is saved as 0, so the next Shown prefills nothing.
                            designConfig.user = chkRecorPassword.Checked ? txtUsuario.Text : "";
                            designConfig.companyName = NombreEmpresaAcceso;
                            // Saves the stored pPassword value, not the typed text, which is why
                            // claveRecordada is later compared unhashed.
                            designConfig.password = chkRecorPassword.Checked ? usuario.pPassword : "";
                            designConfig.companyId = int.Parse(IdEmpresaAcceso.ToString());
                            designConfig.rememberUser = chkRecorPassword.Checked ? 1 : 0;
                            if (grabarDatos)
                            {
                                designConfig.Guardar();
                            }
                            Globales.IdEmpresa = designConfig.companyId;
                            Globales.NombreEmpresa = designConfig.companyName;
                            Globales.UsuarioActual = usuario;

                            AbrirPantalla();
                        }
                        else
                        {
                            CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("UsuPassIncorrecto"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // The password box is emptied so the next attempt is typed afresh.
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
                    // Errors from loading or opening the menu end here; the border is still reset
                    // below.
                    Log.EscribirError(ex.StackTrace, ex.Message);
                    CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"));
                }
            }
            FinEfectoClick(bAceptar);
        }

        /// <summary>
        /// Metodo que abre la pantalla de Menu Principal y oculta la pantalla de Acceso
        /// </summary>
        private void AbrirPantalla()
        {
            try
            {
                // CargarFormulario runs before Show and CargarMenuDesign after it; the login form
                // is hidden rather than closed, because closing the form passed to Application.Run
                // would end the program.
                FrmPrincipal menu = new FrmPrincipal();
                menu.CargarFormulario();
                menu.Show();
                menu.CargarMenuDesign();
                this.Hide();
                GC.Collect();                                
            }
            catch (Exception ex)
            {
                // Sends the error on to ValidarUsuario's catch, which logs and shows it.
                throw (ex);
            }
        }

        #endregion

        #region "Efectos Botones"
        /// <summary>
        /// Metodo que crea un efecto de cambio de borde
        /// </summary>
        private void DarEfectoClick(Button boton)
        {
            boton.FlatAppearance.BorderColor = Color.White;
            // The thicker border marks the button while the login runs; FinEfectoClick sets it
            // back to 1.
            boton.FlatAppearance.BorderSize = 4;
            txtUsuario.BackColor = SystemColors.Window;
            txtClave.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Metodo que libera borde por default
        /// </summary>
        private void FinEfectoClick(Button boton)
        {
            boton.FlatAppearance.BorderSize = 1;
        }

        /// <summary>
        /// Valida cuadros de acceso
        /// </summary>
        private bool ValidarCuadros(String sUsuario, String sClave, String sIdEmpresa, ErrorProvider error, String sError)
        {
            // Trim makes a blank-only entry count as empty; the user box is checked first, so only
            // one error shows at a time.
            if (sUsuario.Trim() == string.Empty)
            {
                error.SetError(txtUsuario, sError);
                txtUsuario.Focus();
                FinEfectoClick(bAceptar);
                return false;
            }
            else
            {
                if (sClave.Trim() == string.Empty)
                {
                    error.SetError(txtClave, sError);
                    txtClave.Focus();
                    FinEfectoClick(bAceptar);
                    return false;
                }
                else
                {
                    return true;
                }
            }

        }

        #endregion
        /// <summary>
        /// Valida contraseña del ususario
        /// </summary>
        public bool ValidarUsuarioContrasenia( String passwordTecleada)
        {
            // Compares the Base64 hash with the stored value using an ordinal, case-sensitive
            // String.Equals.
            String passEncriptada = EncriptarPassword(passwordTecleada);            
            if (String.Equals(Globales.UsuarioActual.pPassword, passEncriptada))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Valida Contrasenia Encriptada de ser necesario
        /// </summary>
        public bool ValidarUsuarioContraseniaEncriptada(String passwordTecleada)
        {            
            // No hashing here; ValidarUsuario only calls this when the text matches the remembered
            // value.
            if (String.Equals(Globales.UsuarioActual.pPassword, passwordTecleada))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Toma la contraseña del usuario y la encripta para comparar con la que esta en base de datos
        /// </summary>
        public static String EncriptarPassword(String password)
        {
            // The MD5 hash of the UTF-8 bytes is always 16 bytes, so the Base64 result is always
            // 24 characters, for example for an empty password.
            MD5CryptoServiceProvider criptoProvider = new MD5CryptoServiceProvider();
            byte[] clave = new UTF8Encoding().GetBytes(password);
            byte[] hash = criptoProvider.ComputeHash(clave);
            // Clear releases the provider's resources once the hash is taken.
            criptoProvider.Clear();
            return Convert.ToBase64String(hash);
        }

        #region "Eventos"

        /// <summary>
        /// Metodo que se ejecuta al inicio de la pantalla
        /// </summary>
        private void FrmAcceso_Shown(object sender, EventArgs e)
        {
            // Lets pending messages, such as painting, run before the settings load.
            Application.DoEvents();
            designConfig = DesignConfig.Cargar();

            // The designer starts the form at opacity 0; it is half visible while the boxes fill
            // and fully visible at the end.
            this.Opacity = .50;

            if (!String.IsNullOrEmpty(designConfig.user))
            {
                txtUsuario.Text = designConfig.user.ToString();
                // The password is prefilled only when remembering was on at the last save;
                // otherwise the cursor goes to the password box, since the user is already known.
                if (designConfig.rememberUser == 1)
                {
                    txtClave.Text = designConfig.password;
                    claveRecordada = designConfig.password;
                    chkRecorPassword.Checked = true;
                }
                else
                    txtClave.Select();
            }

            if (String.IsNullOrEmpty(txtUsuario.Text))
                txtUsuario.Focus();

            this.Opacity = 1;
            Application.DoEvents();

        }

        /// <summary>
        /// Permite validad cuando el usuario sale del campo para asignar sus features correspondientes
        /// </summary>
        private void txtUsuario_Leave(object sender, EventArgs e)
        {
            try
            {
                String sUsuario = txtUsuario.Text.ToString();
                String sClave = txtClave.Text.ToString();
                String sIdEmpresa = IdEmpresaAcceso.ToString();
                Usuario usuario = new Usuario();
                // Replaces Globales.UsuarioActual with the typed user, and ValidarUsuario later
                // reloads into this same object.
                Usuario.CargarDatosUsuario(usuario, sUsuario);
                Globales.UsuarioActual = usuario;
                // All three must hold: the user record allows remembering, the saved settings
                // remembered, and the typed name equals the saved one exactly, case included.
                if (usuario.pRecordarPassword == 1 && designConfig.rememberUser == 1 && String.Equals(sUsuario, designConfig.user))
                {
                    txtClave.Text = designConfig.password;
                    claveRecordada = designConfig.password;
                    chkRecorPassword.Checked = true;
                }
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, ex.Message);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"));
            }
        }

        /// <summary>
        /// Lanza accion sobre boton de acceso a aplicacion
        /// </summary>
        private void bAceptar_Click(object sender, EventArgs e)
        {
            // All validation and navigation happen in ValidarUsuario.
            ValidarUsuario();

        }

        /// <summary>
        /// Permite cerrar Aplicacion
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            DarEfectoClick(btnCerrar);
            FinEfectoClick(btnCerrar);
           // Closing this form, the one passed to Application.Run, ends the program.
           Close();
            
        }

        #endregion

        /// <summary>
        /// Evento que dara comienzo al formulario,
        /// de acuerdo a si es Valrorex o no assignara sus caracteristicas
        /// </summary>
        private void FrmAcceso_Load(object sender, EventArgs e)
        {
            // When Globales.EsValrorex is set, the icon and title come from the resources and
            // Globales; otherwise the title is LBS.
            if (Globales.EsValrorex)
            {
                this.Icon = Properties.Resources.S61BS;
                this.Text = Globales.LBS_Valrorex;
            }                
            else
                this.Text = "LBS";
        }
    }
}

/*
 * Lets the operator choose a MySQL server, port and database, and makes that choice the live
 * connection for this tool and the programs that work with it. On Load, the labels are translated
 * and the fields are filled from the stored connection settings. The database list is fetched from
 * the typed server and port on load, on Defaults and on Refresh. Accept runs a fixed chain:
 * validate the inputs, check that the other programs are closed, detect a change, connect or
 * create the database, upgrade the schema, ask for confirmation, save the settings, hand the
 * connection to the companion programs, swap the shared connection and reset the UI culture. Every
 * outcome ends by setting DialogResult, which closes the modal dialog.
 */
using System;
using System.Windows.Forms;
using SolmeZo;
using GarbeLor;
using System.Data;
using UpgradeDB;
using System.Resources;
using System.Globalization;



namespace Mantenimientos
{
	/// <summary>
	/// Modal dialog; its result is OK only when the new connection has been applied, No when the
	/// switch was refused or failed, and Cancel when the operator backs out.
	/// </summary>
	public class FrmReAccesoBD : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		protected Button btnCancelar;
		private Button btnAceptar;
		private Button btnDefecto;
		private Label lblServidor;
		private NumericUpDown upDownPuerto;
		private TextBox txtServidor;
		private Label lblPuerto;
		private Label lblBD;
		protected Label lblTitulo;
		private ComboBox cboBasesDeDatos;
		private Button btnBasesDatos;
        private DevExpress.Utils.ToolTipController toolTipController;
        private GarbeLor.OtherControls.Grouper grouper1;
        private Label lblPuertoActual;
        private Label lblPuertoEtiqueta;
        private Label lblBaseDatosActual;
        private Label lblBaseDatosEtiqueta;
        private Label lblServidorActual;
        private Label lblServidorEtiqueta;
        private GarbeLor.OtherControls.Grouper gbActual;
        private Label lblActual;
        private ErrorProvider errorProvider;
        /// <summary>
        /// When false, the dialog never reads AccesoDatosGenerico.Connection. An empty name is
        /// passed on to the database-list and change checks instead.
        /// </summary>
        public bool BDValida = true;

		/// <summary>
		/// The flag is stored after InitializeComponent but before Load, so CargarPantalla and the
		/// list reloads see the caller's value.
		/// </summary>
		public FrmReAccesoBD(bool bdValida_)
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            BDValida = bdValida_;
		}

        #region Traducir Pantalla
        /// <summary>
        /// Each caption is a translation key, plus the "dosPuntos" text for field labels. Any
        /// failure goes up to the Load handler, which shows it as a message.
        /// </summary>
        private void TraducirPantalla()
        {
            try
            {
                lblTitulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_BaseDatos");
                lblBD.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_BaseDatos") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                lblServidor.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_Servidor") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                lblPuerto.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_Puerto") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                btnDefecto.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("ValoresDefecto");
                lblActual.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Actual");
                lblBaseDatosEtiqueta.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_BaseDatos") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                lblServidorEtiqueta.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_Servidor") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                lblPuertoEtiqueta.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_Puerto") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            }
            catch (Exception exc)
            {
                throw (exc);
            }
        }
        #endregion 

        #region Carga pantalla

        /// <summary>
        /// The editable fields and the "current" labels both come from
        /// Globales.Config.CadenaConexion, not from the live connection. The list load passes the
        /// live database name only when BDValida is true.
        /// </summary>
        private void CargarPantalla()
        {
            try
            {
                // Servidor y puerto actuales
                txtServidor.Text = Globales.Config.CadenaConexion.Server;
                // The port control allows 0 to 65535, so a stored port outside that range makes
                // this assignment throw, and Load reports it.
                upDownPuerto.Value = System.Convert.ToDecimal(Globales.Config.CadenaConexion.Port);
                string bd = string.Empty;
                if (BDValida)
                {
                    bd = AccesoDatosGenerico.Connection.Database;
                }
                // The current database name is passed so the loader can work with the entry
                // already in use. With BDValida false it gets an empty name.
                FuncionesGenerales.CargarBasesDeDatosServidor(cboBasesDeDatos, txtServidor.Text, System.Convert.ToString(upDownPuerto.Value), bd, BDValida);
      
                //Valores actuales
                lblBaseDatosActual.Text = Globales.Config.CadenaConexion.Database;
                lblServidorActual.Text = Globales.Config.CadenaConexion.Server;
                lblPuertoActual.Text = Globales.Config.CadenaConexion.Port.ToString();


            }
            catch (Exception exc)
            {
                throw (exc);
            }
        }
        #endregion

        #region ValidarDatos
        /// <summary>
        /// The checks run in order: server, then port, then database name. The first failure stops
        /// the later checks, and only that control gets the error icon and focus. Clearing the
        /// provider first removes icons left by an earlier attempt.
        /// </summary>
        private bool ValidarDatos()
        {
            try
            {
                bool validado = true;

                string mensaje = string.Empty;
                mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                errorProvider.Clear();
                // Comprobar que está informado el Servidor
                if (string.IsNullOrEmpty(txtServidor.Text))
                {
                    errorProvider.SetError(txtServidor, mensaje);
                    txtServidor.Focus();
                    validado = false;
                }
                // Comprobar que está informado el Puerto
                if (validado && string.IsNullOrEmpty(Convert.ToString(upDownPuerto.Value)))
                {
                    errorProvider.SetError(upDownPuerto, mensaje);
                    upDownPuerto.Focus();
                    validado = false;
                }
                // Comprobar que está informada la Base de Datos
                if (validado)
                {
                    if (string.IsNullOrEmpty(cboBasesDeDatos.Text))
                    {
                        errorProvider.SetError(cboBasesDeDatos, mensaje);
                        cboBasesDeDatos.Focus();
                        validado = false;
                    }
                    else
                    {

                        string nombreBD = cboBasesDeDatos.Text;
                        // Every character is tested. One flagged character is enough to return
                        // false, and later flagged characters only set the same error again.
                        for (int i = 0; i < nombreBD.Length; i++)
                        {

                            if (FuncionesGenerales.EsCarEspecialesOSimbolo(nombreBD[i]))
                            {
                                errorProvider.SetError(cboBasesDeDatos, GarbeLor.AccesoMensajes.ObtenerTraduccion("BaseDatosNoValida"));
                                cboBasesDeDatos.Focus();
                                validado = false;
                            }

                        }
                    }
                 
                }

                return validado;
            }
            catch (Exception exc)
            {
                throw (exc);
            }
        }
        #endregion
       

        #region Eventos

        /// <summary>
        /// The form has no control box and uses a tool-window border, so a left-button drag on the
        /// background is the way to move it.
        /// </summary>
        private void FrmReAccesoBD_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                FuncionesComunes.MoverFormulario(this.Handle);
            }
        }

         /// <summary>
         /// The captions are translated before the fields are loaded. If either step fails, the
         /// message is shown and the form stays open with whatever was filled in.
         /// </summary>
         private void FrmReAccesoBD_Load(object sender, System.EventArgs e)
        {
            try
            {
				this.TraducirPantalla();
                this.CargarPantalla();
            }//fin try
            catch (Exception exc)
            {
                GarbeLor.CustomMessageBox.Show(exc.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }//fin Form Load

        // evento click del btnAceptar.
        private void btnAceptar_Click(object sender, System.EventArgs e)
        {
            // Nothing is saved unless validation passes, the companion programs are closed and the
            // parameters differ from the current ones. Every refusal or failure sets
            // DialogResult.No, which closes the dialog without applying anything.
            try
            {
                if (ValidarDatos())
                {
                    // If the companion programs are still running, the dialog only shows a message
                    // and stays open. DialogResult is not set on this path, so the operator can
                    // retry.
                    if (!FuncionesGenerales.AplicacionesAbiertas())
                    {
                        string server = txtServidor.Text;
                        string basedatos = cboBasesDeDatos.Text;
                        string puerto = System.Convert.ToString(upDownPuerto.Value);

                        // Aqui se comprueba si se han cambiado los parametros de conexion
                        if (FuncionesGenerales.ComprobarCambiosConexion(BDValida, server, basedatos, puerto, false))
                        {
                            // Otras variables de conexión
                            string CadenaConexion = "Server=" + server + "; Database=" + basedatos + "; Port=" + puerto + "; User Id=" + Globales.Config.CadenaConexion.UserID + "; Password=" + Globales.Config.CadenaConexion.Password + ";Connection TimeOut = " + Globales.Config.CadenaConexion.ConnectionTimeout;

                            // Comprobar que la empresa existe en la base de datos y conectar a la empresa
                            IDbConnection ContAccesoBD = FuncionesGenerales.ConectarCrearBaseDatosLANLAREL(CadenaConexion, server, puerto, basedatos);
                            // A null connection means the target could not be reached or created,
                            // so the upgrade and save steps are skipped.
                            if (ContAccesoBD != null)
                            {
                                bool DBModificado = false;

                                ResourceManager res = GarbeLor.AccesoMensajes.GetResource();

                                // The schema is upgraded with the new connection string before the
                                // operator is asked to confirm. Upgrade work is therefore done
                                // even if the operator then answers No.
                                UpgradeDB.Upgrade.RESULT resultado = Upgrade.UpgradeDatabase(CadenaConexion, res, ref DBModificado);

                                // Only OK continues to the confirmation. CANCEL and ONGOING both
                                // end with No, and ONGOING first warns that an update is in
                                // progress. Any other result leaves DialogResult unset.
                                if (resultado == Upgrade.RESULT.CORRECT)
                                {
                                    // The prompt names the chosen database and asks whether to
                                    // apply it to all the programs. Answering No closes the dialog
                                    // with nothing saved.
                                    if (GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("ConectarBDTodos") + ": " + basedatos + ".\n" + GarbeLor.AccesoMensajes.ObtenerTraduccion("guardarBDTodos") + ".\n" + GarbeLor.AccesoMensajes.ObtenerTraduccion("continuar"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // Guarda los datos específicos del sistema en la tabla sys_configuraiciones
                                        FrmReAccesoBDInicial.GuardarConfiguracionBaseDatos(server, puerto, basedatos);

                                        // Guardar cadena conexion en las otras aplicaciones està cambiado en las opciones de configuraciones
                                        CadenaConexion = "Server=" + Globales.Config.CadenaConexion.Server + "; Database=" + Globales.Config.CadenaConexion.Database + "; Port=" + Globales.Config.CadenaConexion.Port + "; User Id=" + Globales.Config.CadenaConexion.UserID + "; Password=" + Globales.Config.CadenaConexion.Password + ";Connection TimeOut = " + Globales.Config.CadenaConexion.ConnectionTimeout;

                                        // The string passed to the other programs is rebuilt from
                                        // Globales.Config after GuardarConfiguracionBaseDatos, not
                                        // from the local values. They receive whatever the
                                        // configuration holds after the save. DLD, RGI, CDA and
                                        // PRISAVIA also get the communications database; DORROREL gets only
                                        // the connection string.
                                        FrmReAccesoBDInicial.GuardarCadenaConexionOtroPrograma(CadenaConexion, "DLD");
                                        FrmReAccesoBDInicial.GuardarBaseDatosComunicacionesOtroPrograma("DLD");
                                        FrmReAccesoBDInicial.GuardarCadenaConexionOtroPrograma(CadenaConexion, "DORROREL");
                                        FrmReAccesoBDInicial.GuardarCadenaConexionOtroPrograma(CadenaConexion, "RGI");
                                        FrmReAccesoBDInicial.GuardarBaseDatosComunicacionesOtroPrograma("RGI");
                                        FrmReAccesoBDInicial.GuardarCadenaConexionOtroPrograma(CadenaConexion, "CDA");
                                        FrmReAccesoBDInicial.GuardarBaseDatosComunicacionesOtroPrograma("CDA");
                                        FrmReAccesoBDInicial.GuardarCadenaConexionOtroPrograma(CadenaConexion, "PRISAVIA");
                                        FrmReAccesoBDInicial.GuardarBaseDatosComunicacionesOtroPrograma("PRISAVIA");

                                        // Guardar cadena conexion en la base de datos de SchedulerComs
                                        FrmReAccesoBDInicial.GuardarCadenaConexionSchedulerComs(CadenaConexion);

                                        //Asignamos la nueva conexion
                                        AccesoDatosGenerico.Connection = ContAccesoBD;

                                        //Modificamos la cultura
                                        CultureInfo cult = new CultureInfo(Convert.ToString(FuncionesGenerales.FuncionesIdiomas.ObtenerIdiomaUsuario(56)));
                                        // The user's language is read with the new connection and
                                        // applied as the UI culture. CultureInfo throws on an
                                        // unknown name; the outer handler then reports it, but by
                                        // then the settings are saved and the shared connection is
                                        // already switched.
                                        FuncionesGenerales.FuncionesIdiomas.SetUICulture(cult);
                                        //Marcamos todos lo usuarios sin idioma
                                        FuncionesGenerales.FuncionesIdiomas.GuardarIdiomaUsuariosSinIdioma(cult.Name);

                                        // On a modal form, setting DialogResult to anything but
                                        // None closes it, so this also ends the dialog.
                                        DialogResult = DialogResult.OK;

                                    }
                                    else
                                    {
                                        DialogResult = DialogResult.No;
                                    }

                                }
                                else if (resultado == Upgrade.RESULT.INCORRECT)
                                {
                                    DialogResult = DialogResult.No;
                                }
                                else if (resultado == Upgrade.RESULT.UPGRADING)
                                {
                                    GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("Actualizando"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    DialogResult = DialogResult.No;
                                }


                            }
                            else
                            {

                                DialogResult = DialogResult.No;
                            }



                        }
                        else
                        {
                            DialogResult = DialogResult.No;
                        }
                    }
                    else
                    {
                        string mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("CierreAplicaciones");

                        // In this mode the program names in the message are replaced with other
                        // names, and the "DLD, " entry is removed.
                        if (GarbeLor.Globales.EsValrorex)
                        {
                            mensaje = mensaje
                                .Replace("DORROREL", "S61ED")
                                .Replace("RGI", "S61RED")
                                .Replace("DLD, ","");
                        }

                        GarbeLor.CustomMessageBox.Show(mensaje,
                                                      GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Information);
                    }	
                }
            }//fin try
            catch (Exception exc)
            {
                // Any exception in the chain lands here. The dialog stays open, and whatever steps
                // already ran are not undone.
                GarbeLor.CustomMessageBox.Show(exc.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }//fin btnAceptar_Click

        /// <summary>
        /// Optionally beeps for 80 ms at the configured frequency before closing with Cancel.
        /// </summary>
        private void btnCancelar_Click(object sender, System.EventArgs e)
        {
            if (GarbeLor.Globales.Config.PitidosAplicacion)
            {
                Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);
            }
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        /// <summary>
        /// Restores localhost and port 3306 and reloads the database list for them. The stored
        /// connection is not changed until Accept.
        /// </summary>
        private void btnDefecto_Click(object sender, EventArgs e)
        {
            //Valores por defecto
            txtServidor.Text = "localHost";
            upDownPuerto.Text = "3306";
            // Value is read afterwards for the list load, so the port must reflect the text just
            // set.
            upDownPuerto.Update();
            string bd = string.Empty;
            if (BDValida)
            {
                bd = AccesoDatosGenerico.Connection.Database;
            }
            FuncionesGenerales.CargarBasesDeDatosServidor(cboBasesDeDatos, txtServidor.Text, Convert.ToString(upDownPuerto.Value), bd, BDValida);
        }

        // Para que actualice de manera satisfactoria la vista previa
        private void upDownPuerto_KeyUp(object sender, KeyEventArgs e)
        {
            ((NumericUpDown)sender).Focus();
        }

        /// <summary>
        /// Reloads the list from whatever server and port are currently typed, so the operator can
        /// browse another server before accepting.
        /// </summary>
        private void btnBasesDatos_Click(object sender, EventArgs e)
        {
            string bd = string.Empty;
            if (BDValida)
            {
                bd = AccesoDatosGenerico.Connection.Database;
            }

            FuncionesGenerales.CargarBasesDeDatosServidor(cboBasesDeDatos, txtServidor.Text, Convert.ToString(upDownPuerto.Value), bd, BDValida);
    
        }

        /// <summary>
        /// The hint follows the cursor while it stays over the refresh button and is hidden again
        /// in MouseLeave.
        /// </summary>
        private void btnBasesDatos_MouseMove(object sender, MouseEventArgs e)
        {
            toolTipController.ShowHint(GarbeLor.AccesoMensajes.ObtenerTraduccion("RecargarBD"), MousePosition);
        }

        private void btnBasesDatos_MouseLeave(object sender, EventArgs e)
        {
            toolTipController.HideHint();
        }
    
        /// <summary>
        /// Marking the key as handled drops any character the check flags. Pasted text skips this
        /// filter, which is why ValidarDatos checks the name again.
        /// </summary>
        private void cboBasesDeDatos_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = FuncionesGenerales.EsCarEspecialesOSimbolo(e.KeyChar);
        }
        #endregion

        /// <summary>
        /// components holds the tooltip controller and the error provider, so both are disposed
        /// with the form.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReAccesoBD));
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.gbActual = new GarbeLor.OtherControls.Grouper();
            this.lblActual = new System.Windows.Forms.Label();
            this.lblPuertoActual = new System.Windows.Forms.Label();
            this.lblServidorActual = new System.Windows.Forms.Label();
            this.lblPuertoEtiqueta = new System.Windows.Forms.Label();
            this.lblServidorEtiqueta = new System.Windows.Forms.Label();
            this.lblBaseDatosActual = new System.Windows.Forms.Label();
            this.lblBaseDatosEtiqueta = new System.Windows.Forms.Label();
            this.grouper1 = new GarbeLor.OtherControls.Grouper();
            this.btnBasesDatos = new System.Windows.Forms.Button();
            this.lblServidor = new System.Windows.Forms.Label();
            this.cboBasesDeDatos = new System.Windows.Forms.ComboBox();
            this.btnDefecto = new System.Windows.Forms.Button();
            this.upDownPuerto = new System.Windows.Forms.NumericUpDown();
            this.lblBD = new System.Windows.Forms.Label();
            this.txtServidor = new System.Windows.Forms.TextBox();
            this.lblPuerto = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.gbActual.SuspendLayout();
            this.grouper1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownPuerto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancelar.BackgroundImage")));
            this.btnCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(777, 401);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(40, 40);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Tag = "F";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAceptar.BackgroundImage")));
            this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAceptar.Location = new System.Drawing.Point(731, 401);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(40, 40);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(829, 46);
            this.lblTitulo.TabIndex = 52;
            this.lblTitulo.Tag = "0";
            this.lblTitulo.Text = "Base de datos";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 500;
            this.toolTipController.CloseOnClick = DevExpress.Utils.DefaultBoolean.True;
            this.toolTipController.Rounded = true;
            // 
            // gbActual
            // 
            this.gbActual.BackgroundColor = System.Drawing.Color.Transparent;
            this.gbActual.BackgroundGradientColor = System.Drawing.Color.Transparent;
            this.gbActual.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
            this.gbActual.BorderColor = System.Drawing.Color.White;
            this.gbActual.BorderThickness = 1F;
            this.gbActual.Controls.Add(this.lblActual);
            this.gbActual.Controls.Add(this.lblPuertoActual);
            this.gbActual.Controls.Add(this.lblServidorActual);
            this.gbActual.Controls.Add(this.lblPuertoEtiqueta);
            this.gbActual.Controls.Add(this.lblServidorEtiqueta);
            this.gbActual.Controls.Add(this.lblBaseDatosActual);
            this.gbActual.Controls.Add(this.lblBaseDatosEtiqueta);
            this.gbActual.CustomGroupBoxColor = System.Drawing.Color.White;
            this.gbActual.GroupImage = null;
            this.gbActual.GroupTitle = "";
            this.gbActual.Location = new System.Drawing.Point(12, 229);
            this.gbActual.Name = "gbActual";
            this.gbActual.Padding = new System.Windows.Forms.Padding(20);
            this.gbActual.PaintGroupBox = false;
            this.gbActual.PaintGroupBoxBorder = false;
            this.gbActual.RoundCorners = 10;
            this.gbActual.ShadowColor = System.Drawing.Color.DarkGray;
            this.gbActual.ShadowControl = false;
            this.gbActual.ShadowThickness = 3;
            this.gbActual.Size = new System.Drawing.Size(804, 159);
            this.gbActual.TabIndex = 54;
            // 
            // lblActual
            // 
            this.lblActual.AutoSize = true;
            this.lblActual.BackColor = System.Drawing.Color.LightGray;
            this.lblActual.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActual.ForeColor = System.Drawing.Color.Blue;
            this.lblActual.Location = new System.Drawing.Point(12, 0);
            this.lblActual.Name = "lblActual";
            this.lblActual.Size = new System.Drawing.Size(222, 24);
            this.lblActual.TabIndex = 50;
            this.lblActual.Text = "Base de datos actual";
            // 
            // lblPuertoActual
            // 
            this.lblPuertoActual.AutoSize = true;
            this.lblPuertoActual.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuertoActual.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblPuertoActual.Location = new System.Drawing.Point(258, 76);
            this.lblPuertoActual.Name = "lblPuertoActual";
            this.lblPuertoActual.Size = new System.Drawing.Size(58, 24);
            this.lblPuertoActual.TabIndex = 45;
            this.lblPuertoActual.Text = "3306";
            // 
            // lblServidorActual
            // 
            this.lblServidorActual.AutoSize = true;
            this.lblServidorActual.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServidorActual.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblServidorActual.Location = new System.Drawing.Point(258, 36);
            this.lblServidorActual.Name = "lblServidorActual";
            this.lblServidorActual.Size = new System.Drawing.Size(103, 24);
            this.lblServidorActual.TabIndex = 44;
            this.lblServidorActual.Text = "localHost";
            // 
            // lblPuertoEtiqueta
            // 
            this.lblPuertoEtiqueta.AutoSize = true;
            this.lblPuertoEtiqueta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuertoEtiqueta.Location = new System.Drawing.Point(30, 76);
            this.lblPuertoEtiqueta.Name = "lblPuertoEtiqueta";
            this.lblPuertoEtiqueta.Size = new System.Drawing.Size(84, 24);
            this.lblPuertoEtiqueta.TabIndex = 47;
            this.lblPuertoEtiqueta.Text = "Puerto:";
            // 
            // lblServidorEtiqueta
            // 
            this.lblServidorEtiqueta.AutoSize = true;
            this.lblServidorEtiqueta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServidorEtiqueta.Location = new System.Drawing.Point(30, 36);
            this.lblServidorEtiqueta.Name = "lblServidorEtiqueta";
            this.lblServidorEtiqueta.Size = new System.Drawing.Size(103, 24);
            this.lblServidorEtiqueta.TabIndex = 48;
            this.lblServidorEtiqueta.Text = "Servidor:";
            // 
            // lblBaseDatosActual
            // 
            this.lblBaseDatosActual.AutoSize = true;
            this.lblBaseDatosActual.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBaseDatosActual.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblBaseDatosActual.Location = new System.Drawing.Point(258, 116);
            this.lblBaseDatosActual.Name = "lblBaseDatosActual";
            this.lblBaseDatosActual.Size = new System.Drawing.Size(158, 24);
            this.lblBaseDatosActual.TabIndex = 49;
            this.lblBaseDatosActual.Text = "sys_datos_lanlarel";
            // 
            // lblBaseDatosEtiqueta
            // 
            this.lblBaseDatosEtiqueta.AutoSize = true;
            this.lblBaseDatosEtiqueta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBaseDatosEtiqueta.Location = new System.Drawing.Point(30, 116);
            this.lblBaseDatosEtiqueta.Name = "lblBaseDatosEtiqueta";
            this.lblBaseDatosEtiqueta.Size = new System.Drawing.Size(162, 24);
            this.lblBaseDatosEtiqueta.TabIndex = 46;
            this.lblBaseDatosEtiqueta.Text = "Base de datos:";
            // 
            // grouper1
            // 
            this.grouper1.BackgroundColor = System.Drawing.Color.Transparent;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.Transparent;
            this.grouper1.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
            this.grouper1.BorderColor = System.Drawing.Color.White;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.btnBasesDatos);
            this.grouper1.Controls.Add(this.lblServidor);
            this.grouper1.Controls.Add(this.cboBasesDeDatos);
            this.grouper1.Controls.Add(this.btnDefecto);
            this.grouper1.Controls.Add(this.upDownPuerto);
            this.grouper1.Controls.Add(this.lblBD);
            this.grouper1.Controls.Add(this.txtServidor);
            this.grouper1.Controls.Add(this.lblPuerto);
            this.grouper1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouper1.GroupImage = null;
            this.grouper1.GroupTitle = "";
            this.grouper1.Location = new System.Drawing.Point(12, 49);
            this.grouper1.Name = "grouper1";
            this.grouper1.Padding = new System.Windows.Forms.Padding(20);
            this.grouper1.PaintGroupBox = false;
            this.grouper1.PaintGroupBoxBorder = false;
            this.grouper1.RoundCorners = 10;
            this.grouper1.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouper1.ShadowControl = false;
            this.grouper1.ShadowThickness = 3;
            this.grouper1.Size = new System.Drawing.Size(804, 162);
            this.grouper1.TabIndex = 0;
            // 
            // btnBasesDatos
            // 
            this.btnBasesDatos.BackgroundImage = global::Mantenimientos.Properties.Resources.refresh;
            this.btnBasesDatos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBasesDatos.Location = new System.Drawing.Point(647, 110);
            this.btnBasesDatos.Name = "btnBasesDatos";
            this.btnBasesDatos.Size = new System.Drawing.Size(31, 31);
            this.btnBasesDatos.TabIndex = 3;
            this.btnBasesDatos.Tag = "";
            this.btnBasesDatos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBasesDatos.UseVisualStyleBackColor = true;
            this.btnBasesDatos.MouseLeave += new System.EventHandler(this.btnBasesDatos_MouseLeave);
            this.btnBasesDatos.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnBasesDatos_MouseMove);
            this.btnBasesDatos.Click += new System.EventHandler(this.btnBasesDatos_Click);
            // 
            // lblServidor
            // 
            this.lblServidor.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServidor.ForeColor = System.Drawing.Color.Black;
            this.lblServidor.Location = new System.Drawing.Point(29, 36);
            this.lblServidor.Name = "lblServidor";
            this.lblServidor.Size = new System.Drawing.Size(227, 29);
            this.lblServidor.TabIndex = 6;
            this.lblServidor.Text = "Servidor:";
            this.lblServidor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboBasesDeDatos
            // 
            this.cboBasesDeDatos.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBasesDeDatos.FormattingEnabled = true;
            this.cboBasesDeDatos.Location = new System.Drawing.Point(262, 109);
            this.cboBasesDeDatos.Name = "cboBasesDeDatos";
            this.cboBasesDeDatos.Size = new System.Drawing.Size(369, 32);
            this.cboBasesDeDatos.TabIndex = 2;
            this.cboBasesDeDatos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboBasesDeDatos_KeyPress);
            // 
            // btnDefecto
            // 
            this.btnDefecto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefecto.BackColor = System.Drawing.Color.Transparent;
            this.btnDefecto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDefecto.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDefecto.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefecto.ForeColor = System.Drawing.Color.Black;
            this.btnDefecto.Location = new System.Drawing.Point(695, 36);
            this.btnDefecto.Name = "btnDefecto";
            this.btnDefecto.Size = new System.Drawing.Size(86, 105);
            this.btnDefecto.TabIndex = 4;
            this.btnDefecto.Text = "Valores defecto";
            this.btnDefecto.UseVisualStyleBackColor = false;
            this.btnDefecto.Click += new System.EventHandler(this.btnDefecto_Click);
            // 
            // upDownPuerto
            // 
            this.upDownPuerto.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upDownPuerto.Location = new System.Drawing.Point(262, 72);
            this.upDownPuerto.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.upDownPuerto.Name = "upDownPuerto";
            this.upDownPuerto.Size = new System.Drawing.Size(416, 32);
            this.upDownPuerto.TabIndex = 1;
            this.upDownPuerto.KeyUp += new System.Windows.Forms.KeyEventHandler(this.upDownPuerto_KeyUp);
            // 
            // lblBD
            // 
            this.lblBD.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBD.ForeColor = System.Drawing.Color.Black;
            this.lblBD.Location = new System.Drawing.Point(29, 110);
            this.lblBD.Name = "lblBD";
            this.lblBD.Size = new System.Drawing.Size(227, 29);
            this.lblBD.TabIndex = 10;
            this.lblBD.Text = "Base de datos:";
            this.lblBD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtServidor
            // 
            this.txtServidor.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServidor.Location = new System.Drawing.Point(262, 35);
            this.txtServidor.Name = "txtServidor";
            this.txtServidor.Size = new System.Drawing.Size(416, 32);
            this.txtServidor.TabIndex = 0;
            // 
            // lblPuerto
            // 
            this.lblPuerto.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuerto.ForeColor = System.Drawing.Color.Black;
            this.lblPuerto.Location = new System.Drawing.Point(29, 73);
            this.lblPuerto.Name = "lblPuerto";
            this.lblPuerto.Size = new System.Drawing.Size(227, 29);
            this.lblPuerto.TabIndex = 4;
            this.lblPuerto.Text = "Puerto:";
            this.lblPuerto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // FrmReAccesoBD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.ClientSize = new System.Drawing.Size(829, 453);
            this.ControlBox = false;
            this.Controls.Add(this.gbActual);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.grouper1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmReAccesoBD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmReAccesoBD_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmReAccesoBD_MouseMove);
            this.gbActual.ResumeLayout(false);
            this.gbActual.PerformLayout();
            this.grouper1.ResumeLayout(false);
            this.grouper1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownPuerto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

	}
}

/*
 * Edits one row of the sys_seg_usuario table as a detail form built on frmHijoDetalle, sharing its
 * dsPantalla, tablaPantalla, OperacionPantalla, bmb and error members. The constructor rearranges
 * and locks fields by operation ("Alta", "Copiar", "Modificacion") and by whether the current user
 * is an administrator. VincularDatos binds the name and profile and proposes a code for new rows.
 * ValidarDatos checks code and name uniqueness for new users and the old password for changes, and
 * CalcularDatos sets the code to the lowest free one. The adapter commands read the text boxes
 * when they are built, and OtrasInserciones and OtrosBorrados keep the user's scale models in
 * sys_usuarios_balanzas.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using GarbeLor;
using UpgradeDB;

namespace Mantenimientos
{
	/// <summary>
	/// Form for creating, copying and editing one application user; the behaviour depends on the
	/// operation string passed to the base constructor.
	/// </summary>
	public class frmPassUsuario : SolmeZo.frmHijoDetalle
	{
		// Elementos utilizados por el Diseñador.
		private IContainer components;
		private System.Windows.Forms.Label lblUsuario;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Label lblNuevaPassword;
		private System.Windows.Forms.TextBox txtNuevaPassword;
		private System.Windows.Forms.Label lblConfirmarPassword;
		private System.Windows.Forms.TextBox txtConfirmarPassword;
		private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Label lblPerfil;
        private System.Windows.Forms.ComboBox cbPerfil;
        /// <summary>
        /// Holds the numeric user code. MaxLength 6 and txtIdUsuario_KeyPress limit typing to
        /// digits and control keys, so typed codes stay within 999999.
        /// </summary>
        private TextBox txtIdUsuario;
        private Label lblIdCodigo;

		/// <summary>
		/// Constructor sin parámetros
		/// </summary>
		public frmPassUsuario()
		{
			// Builds the controls only; no layout, locking or profile list is set up by this
			// constructor.
			InitializeComponent();
		}

        /// <summary>
        /// Constructor con filtro
        /// </summary>
        /// <param name="Operacion">Operacion a realizar al acceder a la ventana de detalle (Alta, Modificacion.....)</param>
        /// <param name="ds">Dataset que contiene los datos de la tabla de detalle</param>
        /// <param name="da">DataAdapter  de los datos de la tabla de detalle</param>
        /// <param name="tabla">Nombre de la tabla en la que se guardaran los datos. Ha de coincidir con los que hay en el DataAdapter y en el Dataset.</param>
        /// <param name="grvDatos">GridView de donde se cogera la clave del registro actual en el mantenimiento Maestro/detalle</param>
		public frmPassUsuario( string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView grvDatos)
			: base(Operacion, ds, da, tabla, grvDatos)
		{
			InitializeComponent();
            // Only administrators get the profile list and the moved layout. For other users the
            // combo is disabled and RellenaCombo is not called, so it holds no items.
            if (GarbeLor.Globales.UsuarioActual.Administrador)
            {
                RellenaCombo();
                // "Modificacion" has no case here, so an administrator editing a user keeps the
                // full four-field layout.
                switch (OperacionPantalla)
                {
                    case "Alta":
                    case "Copiar":
                        // A new user has no old password to check, so the layout moves up one
                        // slot. The profile row takes the confirm slot (y 315 to 269), the confirm
                        // row takes the new-password slot (y 269 to 223), and the new-password row
                        // is hidden. txtPassword then carries the new user's password.
                        lblPerfil.Location = this.lblConfirmarPassword.Location;
                        cbPerfil.Location = this.txtConfirmarPassword.Location;
                        this.lblConfirmarPassword.Location = this.lblNuevaPassword.Location;
                        this.txtConfirmarPassword.Location = this.txtNuevaPassword.Location;
                        this.lblNuevaPassword.Visible = false;
                        this.txtNuevaPassword.Visible = false;
                        break;

                }
            }
            else
            {
                cbPerfil.Enabled = false;
            }

            // "Alta" unlocks both code and name and "Modificacion" locks both. "Copiar" only
            // unlocks the code here; VincularDatos unlocks the name for it later.
            switch (OperacionPantalla)
            {
                case "Alta":
                    this.txtUsuario.ReadOnly  = false;
                    this.txtUsuario.TabStop = true;
                    this.txtIdUsuario.ReadOnly = false;
                    this.txtIdUsuario.TabStop = true;
                    break;
                case "Modificacion":
                    this.txtUsuario.ReadOnly = true;
                    this.txtUsuario.TabStop = false;
                    this.txtIdUsuario.ReadOnly = true;
                    this.txtIdUsuario.TabStop = false;
                        break;
                case "Copiar":
                    this.txtIdUsuario.ReadOnly = false;
                    this.txtIdUsuario.TabStop = true;
                        break;
            }
        }

        /// <summary>
        /// Fills the labels from translation keys. The title and password keys are prefixed with
        /// the table name, and the rest use fixed keys.
        /// </summary>
        public override  void TraducirPantalla()
        {
            base.TraducirPantalla();
            lblTitulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Titulo");
            this.lblIdCodigo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_vendedor_IdVendedor");
            this.lblUsuario.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Usuario");
            this.lblPassword.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_PassWord");
            this.lblNuevaPassword.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("NuevaPassword");
            this.lblConfirmarPassword.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("RepetirPassword");
            this.lblPerfil.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("sys_seg_perfil_IdPerfilSeguridad");
        }

        /// <summary>
        ///  Vincula los controles del formulario con las columnas del conjunto de datos (dsPantalla)
        /// </summary>
        public override  void VincularDatos()
        {
            // Binds to the dsPantalla table named by tablaPantalla, so bound controls follow the
            // current row of that table.
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;

            txtIdUsuario.Visible = true;

            switch (OperacionPantalla)
            {

                 case "Alta":
                 case "Copiar":
                     txtUsuario.ReadOnly = false;
                     txtIdUsuario.ReadOnly = false;
                     // Proposes the next code as MAX(idUsuario) + 1 within the current company.
                     // The text box receives the value directly and is not bound.
                     String Consulta = "SELECT MAX(idUsuario) FROM sys_seg_usuario WHERE IdEmpresa = " + GarbeLor.Globales.IdEmpresa;
                     // When the company has no users the scalar's text is empty and the code
                     // starts at 1.
                     if (GarbeLor.AccesoDatosGenerico.EjecutaScalar(GarbeLor.AccesoDatosGenerico.Connection, Consulta).ToString() == string.Empty)
                     {
                         this.txtIdUsuario.Text = "1";
                     }
                     else
                     {
                         // The query runs a second time to read the value. For example, a maximum
                         // of 41 gives a proposed code of 42.
                         int maxCodigoVendedor = Convert.ToInt32(GarbeLor.AccesoDatosGenerico.EjecutaScalar(GarbeLor.AccesoDatosGenerico.Connection, Consulta).ToString()) + 1;
                         this.txtIdUsuario.Text = maxCodigoVendedor.ToString();
                     }
                    break;
                default:
                    // For existing rows the code comes from the IdUsuario column and cannot be
                    // edited. New rows keep the code only in the text box, and it reaches the
                    // database through the insert parameters.
                    this.txtIdUsuario.DataBindings.Add("Text", bmb, "IdUsuario");
                    this.txtIdUsuario.ReadOnly = true;
                    break;
            }
            // Name and profile are bound for every operation, and the profile binding goes through
            // the combo's Text.
            txtUsuario.DataBindings.Add("Text", bmb, "NombreUsuario");
            cbPerfil.DataBindings.Add("Text", bmb, "IdPerfilSeguridad");
        }

       /// <summary>
        /// Incluye en el formulario la información que no está en el conjunto de datos.
        /// </summary>
        public override void CargarOtrosDatos()
        {
           // Passwords are never loaded from the dataset, so all three password boxes always start
           // empty.
           this.txtConfirmarPassword.Text = string.Empty;
           this.txtPassword.Text = string.Empty;
           this.txtNuevaPassword.Text = string.Empty;
        }

        /// <summary>
        /// Evalua si los datos del formulario están en blanco u otros errores
        /// </summary>
        /// <returns>false si los datos no son correctos y true si todo está correcto</returns>
        public override  bool ValidarDatos(string Operacion)
        {
            // Starts true. Each failing check sets an error marker on its field, sets this to
            // false and breaks out of the switch, so only the first failed check is reported.
            bool valido = true;

            try
            {
                string mensaje = string.Empty;
                string mensajeNoEncontrado = string.Empty;
                string passEncriptado = string.Empty;
                string passPlain = string.Empty;
                string consulta;
             
                // Clears markers left by a previous attempt on the code and password fields before
                // checking again.
                this.error.SetError(this.txtIdUsuario, string.Empty);
                this.error.SetError(this.txtUsuario, string.Empty);
                this.error.SetError(this.cbPerfil, string.Empty);
                this.error.SetError(this.txtPassword, string.Empty);
                this.error.SetError(this.txtNuevaPassword, string.Empty);
                this.error.SetError(this.txtConfirmarPassword, string.Empty);

                switch (Operacion)
                {
                    case "Alta":
                    case "Copiar":
                        #region Alta,Copiar
                        // New and copied users are checked in this order: name present, password
                        // present, code unused in this company, name unused in this company, and
                        // password equal to its confirmation.
                        if (string.IsNullOrEmpty(txtUsuario.Text))
                        {
                            mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("UsuarioNoVacio");
                            error.SetError(txtUsuario, mensaje);
                            valido = false;
                            txtUsuario.Focus();
                            break;
                        }
                        #endregion
                        if (string.IsNullOrEmpty(txtPassword.Text))
                        {
                            mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("PasswordNoValida");
                            error.SetError(txtPassword, mensaje);
                            valido = false;
                            txtPassword.Focus();
                            break;
                        }

                        if (cbPerfil.SelectedItem == null)
                        {
                            mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", GarbeLor.AccesoMensajes.ObtenerTraduccion("sys_seg_perfil_IdPerfilSeguridad"));
                            error.SetError(cbPerfil, mensaje);
                            valido = false;
                            cbPerfil.Focus();
                            break;
                        }

                        int idUsuarioConsulta;
                        // TryParse leaves 0 when the text is empty or not numeric, so the lookup
                        // then runs for code 0.
                        int.TryParse(txtIdUsuario.Text, out idUsuarioConsulta);
                        consulta = "SELECT * FROM sys_seg_usuario where IdUsuario = " + idUsuarioConsulta
                        + " and IdEmpresa = " + GarbeLor.Globales.IdEmpresa;
                        DataTable dtConsulta = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, consulta).Tables[0];

                        // No row has this code in the company, so the name is checked next.
                        if (dtConsulta.Rows.Count == 0)
                        {
                            consulta = "SELECT * FROM sys_seg_usuario where NombreUsuario = '" + EscaparTexto(txtUsuario.Text)  + "'" +
                            " and IdEmpresa = " + GarbeLor.Globales.IdEmpresa;
                            dtConsulta = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, consulta).Tables[0];
                            if (dtConsulta.Rows.Count == 0)
                            {
                                // The confirmation must equal the password exactly, because any
                                // non-zero comparison result fails.
                                if (txtPassword.Text.CompareTo(txtConfirmarPassword.Text) != 0)
                                {
                                    mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("ConfirmarPasswordError");
                                    error.SetError(txtConfirmarPassword, mensaje);
                                    valido = false;
                                    txtPassword.Focus();
                                    break;
                                }
                            }
                            else
                            {
                                mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("UsuarioRepetido");
                                error.SetError(txtUsuario, mensaje);
                                valido = false;
                                break;
                            }
                        }
                        else
                        {
                            // A row already uses this code in the current company.
                            mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("IdUsuarioRepetido");
                            error.SetError(txtIdUsuario, mensaje);
                            valido = false;
                            break;
                        }
                        break;
                    // For edits, the stored password is read by user name. The typed current
                    // password goes through EncriptarPassword and must equal the stored value.
                    // Only then is the new password required to be non-empty and equal to its
                    // confirmation.
                    case "Modificacion":
                        passEncriptado = string.Empty;
                        passPlain = string.Empty;

                        consulta = "SELECT PassWord FROM sys_seg_usuario where NombreUsuario = '" + EscaparTexto(txtUsuario.Text) + "'" +
                        " and IdEmpresa = " + GarbeLor.Globales.IdEmpresa;
                        DataTable dt = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, consulta).Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            // Only the first matching row is compared.
                            passEncriptado = dt.Rows[0]["PassWord"].ToString();
                            passPlain = GarbeLor.AccesoDatosGenerico.EncriptarPassword(txtPassword.Text);

                            if (passEncriptado.CompareTo(passPlain) != 0)
                            {
                                mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("PasswordNoValida");
                                error.SetError(txtPassword, mensaje);
                                valido = false;
                                txtPassword.Focus();
                                break;
                            }
                            else
                            {
                                // The new password may not be empty, because CargaUpdateCommand
                                // writes txtNuevaPassword as the stored password.
                                if (string.IsNullOrEmpty(txtNuevaPassword.Text) || txtNuevaPassword.Text.CompareTo(txtConfirmarPassword.Text) != 0)
                                {
                                    mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("ConfirmarPasswordError");
                                    error.SetError(txtConfirmarPassword, mensaje);
                                    valido = false;
                                    txtPassword.Focus();
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // No user with this name exists, so there is no password to compare
                            // with.
                            mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("UsuarioDesconocido");
                            error.SetError(txtUsuario, mensaje);
                            valido = false;
                            break;
                        }
                        break;
                    default:
                        break;
                }

                // mostramos mensajes de advertencia.
                if (!string.IsNullOrEmpty(mensaje)) // Mensaje general de advertencia
                {
                    // Shows a single box with the message of the check that failed, because every
                    // failure breaks out right after setting it.
                    GarbeLor.CustomMessageBox.Show(mensaje, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), 
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                 }
            }
            catch (GarbeLor.AbrirConexionException ex)
            {
                // Failures to open the connection go to the caller. Other exceptions are not
                // caught here.
                throw ex;
            }

            // True only when no branch marked a failure. The default operation case checks nothing
            // and returns true.
            return valido;
        }

        /// <summary>
        /// Clears the password error markers and contents so passwords must be entered again. The
        /// code and name are left as they are.
        /// </summary>
        public override void vaciarErrores()
        {
            this.error.SetError(this.txtPassword, string.Empty);
            this.error.SetError(this.txtNuevaPassword, string.Empty);
            this.error.SetError(this.txtConfirmarPassword, string.Empty);
            this.txtConfirmarPassword.Text = string.Empty;
            this.txtPassword.Text = string.Empty;
            this.txtNuevaPassword.Text = string.Empty;
        }

        /// <summary>
        /// Calculos sobre los datos del formulario anteriores a guardar los datos
        /// </summary>
        public override  void CalcularDatos()
        {
            try
            {
                // Only new and copied users get a code here. Other operations keep the bound code.
                switch (OperacionPantalla)
                {
                    case "Alta":
                    case "Copiar":
                        // Reads every IdUsuario in the table without a company filter, so the
                        // chosen code is free across all companies.
                        DataTable dtMaxID = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, "SELECT DISTINCT(IdUsuario) FROM sys_seg_usuario").Tables[0];
                        int CodigoLibre = -1;
                        // Scans from 1 upward for the first code not in the list. For example,
                        // existing codes 1, 2 and 4 give 3. The upper limit 999999 matches the
                        // six-digit MaxLength of the code box.
                        for (int i = 1; i <= 999999; i++)
                        {
                            // DataTable.Select with a filter such as "IdUsuario=3" returns no rows
                            // when that code is free.
                            if (dtMaxID.Select("IdUsuario=" + i).Length == 0)
                            {
                                CodigoLibre = i;
                                break;
                            }
                        }
                        // Overwrites any code proposed in VincularDatos or typed by the user. If
                        // all 999999 codes are taken, -1 is written first and then the exception
                        // below is thrown.
                        txtIdUsuario.Text = Convert.ToString(CodigoLibre);
                        if (CodigoLibre < 0)
                        {
                            throw new GarbeLor.SinCodigosLibresException();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (GarbeLor.AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Permite añadir otros borrados, a parte del que se realiza sobre la tabla del formulario
        /// </summary>
        public override void OtrosBorrados()
        {
            // Removes this user's scale-model links by code alone. Convert.ToInt32 throws
            // FormatException if the code box does not hold a number.
            string consulta;
            consulta = "DELETE FROM sys_usuarios_balanzas WHERE IdUsuario = " + Convert.ToInt32(txtIdUsuario.Text);
            GarbeLor.AccesoDatosGenerico.EjecutaNonQuery(GarbeLor.AccesoDatosGenerico.Connection, consulta);
        }

		/// <summary>
        /// Creación del comando Update del DataAdapter
        /// </summary>
        public override void CargaUpdateCommand(System.Data.Common.DbDataAdapter daPantalla)
        {
            String strCommand;

            // Only the password, profile and change markers are updated. The name is not written,
            // so it cannot change through this screen.
            strCommand = "UPDATE sys_seg_usuario SET PassWord = ?PassWord, IdPerfilSeguridad = ?IdPerfilSeguridad, Modificado=?Modificado, Operacion=?Operacion, TimeStamp=?TimeStamp";
            //Condición del Where
            strCommand += " WHERE IdUsuario = ?IdUsuario";

            //Convierte el comando genérico en específico del proveedor
            strCommand = GarbeLor.AccesoDatosGenerico.AdaptarSentenciaProveedor(strCommand);

            IDbCommand comando = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strCommand);
            // Starts from an empty parameter list so each parameter is added once.
            GarbeLor.AccesoDatosGenerico.LimpiarParametros(comando);

            GarbeLor.AccesoDatosGenerico.AddParametro(comando, "IdUsuario" ,this.txtIdUsuario.Text);
            GarbeLor.AccesoDatosGenerico.AddParametro(comando, "Modificado", "1", DbType.Boolean);
            GarbeLor.AccesoDatosGenerico.AddParametro(comando, "Operacion", "M", DbType.String);
            // Stores the encrypted new password, which ValidarDatos requires to be non-empty for
            // edits.
            GarbeLor.AccesoDatosGenerico.AddParametro(comando, "PassWord", GarbeLor.AccesoDatosGenerico.EncriptarPassword(txtNuevaPassword.Text));
            // Takes the profile from the selected item text of the combo; with no item selected (the
            // combo is left empty for users who are not administrators) the stored profile is kept.
            GarbeLor.AccesoDatosGenerico.AddParametro(comando, "IdPerfilSeguridad", cbPerfil.SelectedItem != null ? cbPerfil.SelectedItem.ToString() : ((DataRowView)bmb.Current).Row["IdPerfilSeguridad", DataRowVersion.Original].ToString());
            string strFechaTimeStamp = string.Empty;
            // Uses the text of lblTimeStamp reformatted as "yyyy/MM/dd HH:mm:ss". If that text is
            // empty or cannot be parsed as a date, the database's current date is used instead.
            if (lblTimeStamp.Text != string.Empty)
            {
                try
                {
                    DateTime fechaTimeStamp = Convert.ToDateTime(lblTimeStamp.Text);
                    strFechaTimeStamp = fechaTimeStamp.ToString("yyyy/MM/dd HH:mm:ss");
                }
                catch(Exception)
                {
                    DateTime DTFecha = GarbeLor.AccesoDatosGenerico.ObtenerFechaBD(GarbeLor.AccesoDatosGenerico.Connection);
                    strFechaTimeStamp = DTFecha.ToString("yyyy/MM/dd HH:mm:ss");
                }
            }
            else
            {
                DateTime DTFecha = GarbeLor.AccesoDatosGenerico.ObtenerFechaBD(GarbeLor.AccesoDatosGenerico.Connection);
                strFechaTimeStamp = DTFecha.ToString("yyyy/MM/dd HH:mm:ss");
            }
            // The value is passed as a string in the fixed format above.
            GarbeLor.AccesoDatosGenerico.AddParametro(comando, "TimeStamp", strFechaTimeStamp, DbType.String);

            GarbeLor.AccesoDatosGenerico.AsignarUpdateCommand(daPantalla, comando);
        }

        /// <summary>
        /// Creación del comando Insert del DataAdapter
        /// </summary>
        public override void CargaInsertCommand(System.Data.Common.DbDataAdapter daPantalla)
        {
            // Runs two statements: the insert, then a select that returns the new row joined to
            // sys_seg_aplicacion through IdMenuArranque. Because of the inner join, the select
            // returns the row only if an application with the start-menu id exists.
            string strCommandUsuario = "INSERT INTO sys_seg_usuario (IdUsuario, NombreUsuario, PassWord, RecorPassword, IdPerfilSeguridad, IdMenuArranque, IdiomaVendedor, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) VALUES (?IdUsuario, ?NombreUsuario, ?PassWord, ?RecorPassword, ?IdPerfilSeguridad, ?IdMenuArranque, ?IdiomaVendedor, ?IdEmpresa, ?Modificado, ?Operacion, ?Usuario, ?TimeStamp);" +
            "SELECT usu.*, app.NombreAplicacion FROM sys_seg_usuario usu inner join sys_seg_aplicacion app on usu.IdMenuArranque = app.IdAplicacion WHERE  usu.IdUsuario = ?IdUsuario  AND usu.IdEmpresa= ?IdEmpresa";
            strCommandUsuario = GarbeLor.AccesoDatosGenerico.AdaptarSentenciaProveedor(strCommandUsuario);

            IDbCommand comandoUsuario = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strCommandUsuario);
            GarbeLor.AccesoDatosGenerico.LimpiarParametros(comandoUsuario);

            // The code is whatever the text box holds when the command is built, including a code
            // written by CalcularDatos beforehand.
            GarbeLor.AccesoDatosGenerico.AddParametro(comandoUsuario, "IdUsuario", txtIdUsuario.Text, DbType.Int32);
            GarbeLor.AccesoDatosGenerico.AddParametro(comandoUsuario, "NombreUsuario", txtUsuario.Text, DbType.String);
            // New users store the encrypted txtPassword, which is the only password entry box left
            // visible in the "Alta" and "Copiar" layout.
            GarbeLor.AccesoDatosGenerico.AddParametro(comandoUsuario, "PassWord", GarbeLor.AccesoDatosGenerico.EncriptarPassword(txtPassword.Text));
            // New rows get fixed values: RecorPassword false, start menu "Mantenimiento", a null
            // language, Modificado true and operation "A". Usuario records the name of the
            // logged-in user who created the row.
            GarbeLor.AccesoDatosGenerico.AddParametro(comandoUsuario, "RecorPassword", "0", DbType.Boolean);
            GarbeLor.AccesoDatosGenerico.AddParametro(comandoUsuario, "IdPerfilSeguridad", cbPerfil.SelectedItem.ToString(), DbType.String);
            GarbeLor.AccesoDatosGenerico.AddParametro(comandoUsuario, "IdMenuArranque", "Mantenimiento", DbType.String);
            GarbeLor.AccesoDatosGenerico.AddParametro(comandoUsuario, "IdiomaVendedor", null, DbType.String);
            GarbeLor.AccesoDatosGenerico.AddParametro(comandoUsuario, "IdEmpresa", Globales.IdEmpresa.ToString(), DbType.Int32);
            GarbeLor.AccesoDatosGenerico.AddParametro(comandoUsuario, "Modificado", "1", DbType.Boolean);
            GarbeLor.AccesoDatosGenerico.AddParametro(comandoUsuario, "Operacion", "A", DbType.String);
            GarbeLor.AccesoDatosGenerico.AddParametro(comandoUsuario, "Usuario", Globales.UsuarioActual.NombreUsuario, DbType.String);

            // The timestamp comes from the database clock, not the local machine.
            string strFechaTimeStamp = GarbeLor.AccesoDatosGenerico.ObtenerFechaBD(GarbeLor.AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");
            GarbeLor.AccesoDatosGenerico.AddParametro(comandoUsuario, "TimeStamp", strFechaTimeStamp, DbType.String);
            GarbeLor.AccesoDatosGenerico.AsignarInsertCommand(daPantalla, comandoUsuario);
        }

		/// <summary>
		/// Creación del comando Delete del DataAdapter
		/// </summary>
		public override void CargaDeleteCommand(System.Data.Common.DbDataAdapter daPantalla)
		{
            // Deletes by code and company together, so a row with the same code in another company
            // is untouched.
            string strCommand = "DELETE FROM sys_seg_usuario WHERE IdUsuario = ?IdUsuario AND IdEmpresa = ?IdEmpresa";
            //Convierte el comando genérico en específico del proveedor
            strCommand = GarbeLor.AccesoDatosGenerico.AdaptarSentenciaProveedor(strCommand);

            IDbCommand comando = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strCommand);

            GarbeLor.AccesoDatosGenerico.AddParametro(comando, "IdUsuario", txtIdUsuario.Text);
            // Added without an explicit DbType, unlike the insert parameters.
            GarbeLor.AccesoDatosGenerico.AddParametro(comando, "IdEmpresa", GarbeLor.Globales.IdEmpresa);
            

            GarbeLor.AccesoDatosGenerico.AsignarDeleteCommand(daPantalla, comando);
		}

        /// <summary>
        /// Permite añadir otras inserciones, a parte de la que se realiza sobre la tabla del formulario
        /// </summary>
        public override void OtrasInserciones()
        {
            // Reads the scale-model rows whose Usuario column holds the logged-in user's name.
            // Each row becomes a link for the new user, so a user with three models gives the new
            // user three rows, and zero rows insert nothing.
            string consulta = "SELECT * FROM sys_usuarios_balanzas WHERE sys_usuarios_balanzas.Usuario = '" + EscaparTexto(GarbeLor.Globales.UsuarioActual.NombreUsuario) + "';";
            DataSet ds = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, consulta);
            string strCommand = "INSERT INTO sys_usuarios_balanzas (IdUsuario, IdModeloBalanza, Modificado, Operacion, Usuario, TimeStamp) VALUES (?IdUsuario, ?IdModeloBalanza, ?Modificado, ?Operacion, ?Usuario, ?TimeStamp);";
            // The command text is adapted once, and a fresh command object is created for each
            // row.
            strCommand = GarbeLor.AccesoDatosGenerico.AdaptarSentenciaProveedor(strCommand);

            foreach (DataRow fila in ds.Tables[0].Rows)
            {
                IDbCommand comando = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, strCommand);

                GarbeLor.AccesoDatosGenerico.AddParametro(comando, "IdUsuario", txtIdUsuario.Text, DbType.Int32);
                GarbeLor.AccesoDatosGenerico.AddParametro(comando, "IdModeloBalanza", fila["IdModeloBalanza"].ToString(), DbType.String);
                GarbeLor.AccesoDatosGenerico.AddParametro(comando, "Modificado", "1", DbType.Boolean);
                GarbeLor.AccesoDatosGenerico.AddParametro(comando, "Operacion", "A", DbType.String);
                // The new rows carry the new user's name in Usuario. That is the column this
                // method searches by when that user later creates others.
                GarbeLor.AccesoDatosGenerico.AddParametro(comando, "Usuario", txtUsuario.Text, DbType.String);
                // The database time is read again for every inserted row.
                string strFechaTimeStamp = GarbeLor.AccesoDatosGenerico.ObtenerFechaBD(GarbeLor.AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss");
                GarbeLor.AccesoDatosGenerico.AddParametro(comando, "TimeStamp", strFechaTimeStamp, DbType.String);

                // Each link is executed at once, outside the adapter's own update.
                GarbeLor.AccesoDatosGenerico.EjecutaNonQuery(GarbeLor.AccesoDatosGenerico.Connection, comando);
            }
        }

        /// <summary>
        /// Escapa un texto para incluirlo en una sentencia SQL entre comillas
        /// </summary>
        private static string EscaparTexto(string texto)
        {
            // Null or empty text is returned unchanged. Any other text goes through
            // MySqlHelper.EscapeString so it can be placed inside single quotes in a query.
            if (string.IsNullOrEmpty(texto))
                return texto;
            return MySqlHelper.EscapeString(texto);
        }

        /// <summary>
        /// Fills the profile combo from the second table of dsPantalla. A value already in the list
        /// is skipped, so each profile id appears once.
        /// </summary>
        private void RellenaCombo()
        {
            // En el dt1 esta los perfiles.....
               
            foreach (DataRow dr in dsPantalla.Tables[1].Rows)
            {
                if(!cbPerfil.Items.Contains(dr["IdPerfilSeguridad"].ToString()))
                    cbPerfil.Items.Add(dr["IdPerfilSeguridad"].ToString());
            }
        }

        /// <summary>
        /// Marking a key handled drops it. Digits and control keys such as Backspace pass through,
        /// and every other key is ignored.
        /// </summary>
        private void txtIdUsuario_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsNumber(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container's components before the base form releases its own
			// resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>    
		private void InitializeComponent()
		{
            this.lblUsuario = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblNuevaPassword = new System.Windows.Forms.Label();
            this.txtNuevaPassword = new System.Windows.Forms.TextBox();
            this.lblConfirmarPassword = new System.Windows.Forms.Label();
            this.txtConfirmarPassword = new System.Windows.Forms.TextBox();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.lblPerfil = new System.Windows.Forms.Label();
            this.cbPerfil = new System.Windows.Forms.ComboBox();
            this.txtIdUsuario = new System.Windows.Forms.TextBox();
            this.lblIdCodigo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(721, 46);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOperacion.Location = new System.Drawing.Point(0, 389);
            this.panelOperacion.Size = new System.Drawing.Size(696, 41);
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuario.Location = new System.Drawing.Point(34, 135);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(94, 24);
            this.lblUsuario.TabIndex = 2;
            this.lblUsuario.Text = "Usuario:";
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(316, 177);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(378, 32);
            this.txtPassword.TabIndex = 2;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(34, 181);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(134, 24);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Contraseña:";
            // 
            // lblNuevaPassword
            // 
            this.lblNuevaPassword.AutoSize = true;
            this.lblNuevaPassword.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNuevaPassword.Location = new System.Drawing.Point(34, 227);
            this.lblNuevaPassword.Name = "lblNuevaPassword";
            this.lblNuevaPassword.Size = new System.Drawing.Size(201, 24);
            this.lblNuevaPassword.TabIndex = 6;
            this.lblNuevaPassword.Text = "Nueva contraseña:";
            // 
            // txtNuevaPassword
            // 
            this.txtNuevaPassword.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNuevaPassword.Location = new System.Drawing.Point(316, 223);
            this.txtNuevaPassword.Name = "txtNuevaPassword";
            this.txtNuevaPassword.PasswordChar = '*';
            this.txtNuevaPassword.Size = new System.Drawing.Size(378, 32);
            this.txtNuevaPassword.TabIndex = 3;
            // 
            // lblConfirmarPassword
            // 
            this.lblConfirmarPassword.AutoSize = true;
            this.lblConfirmarPassword.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfirmarPassword.Location = new System.Drawing.Point(34, 273);
            this.lblConfirmarPassword.Name = "lblConfirmarPassword";
            this.lblConfirmarPassword.Size = new System.Drawing.Size(237, 24);
            this.lblConfirmarPassword.TabIndex = 8;
            this.lblConfirmarPassword.Text = "Confirmar contraseña:";
            // 
            // txtConfirmarPassword
            // 
            this.txtConfirmarPassword.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConfirmarPassword.Location = new System.Drawing.Point(316, 269);
            this.txtConfirmarPassword.Name = "txtConfirmarPassword";
            this.txtConfirmarPassword.PasswordChar = '*';
            this.txtConfirmarPassword.Size = new System.Drawing.Size(378, 32);
            this.txtConfirmarPassword.TabIndex = 4;
            // 
            // txtUsuario
            // 
            this.txtUsuario.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtUsuario.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsuario.Location = new System.Drawing.Point(316, 131);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(378, 32);
            this.txtUsuario.TabIndex = 1;
            // 
            // lblPerfil
            // 
            this.lblPerfil.AutoSize = true;
            this.lblPerfil.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPerfil.Location = new System.Drawing.Point(34, 319);
            this.lblPerfil.Name = "lblPerfil";
            this.lblPerfil.Size = new System.Drawing.Size(68, 24);
            this.lblPerfil.TabIndex = 62;
            this.lblPerfil.Text = "Perfil:";
            // 
            // cbPerfil
            // 
            this.cbPerfil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPerfil.Font = new System.Drawing.Font("Arial", 15.75F);
            this.cbPerfil.FormattingEnabled = true;
            this.cbPerfil.Location = new System.Drawing.Point(316, 315);
            this.cbPerfil.Name = "cbPerfil";
            this.cbPerfil.Size = new System.Drawing.Size(378, 32);
            this.cbPerfil.TabIndex = 5;
            // 
            // txtIdUsuario
            // 
            this.txtIdUsuario.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdUsuario.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdUsuario.Location = new System.Drawing.Point(316, 85);
            this.txtIdUsuario.MaxLength = 6;
            this.txtIdUsuario.Name = "txtIdUsuario";
            this.txtIdUsuario.Size = new System.Drawing.Size(378, 32);
            this.txtIdUsuario.TabIndex = 0;
            this.txtIdUsuario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIdUsuario_KeyPress);
            // 
            // lblIdCodigo
            // 
            this.lblIdCodigo.AutoSize = true;
            this.lblIdCodigo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdCodigo.Location = new System.Drawing.Point(34, 89);
            this.lblIdCodigo.Name = "lblIdCodigo";
            this.lblIdCodigo.Size = new System.Drawing.Size(89, 24);
            this.lblIdCodigo.TabIndex = 64;
            this.lblIdCodigo.Text = "Codigo:";
            // 
            // frmPassUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(721, 435);
            this.Controls.Add(this.lblIdCodigo);
            this.Controls.Add(this.txtIdUsuario);
            this.Controls.Add(this.cbPerfil);
            this.Controls.Add(this.lblPerfil);
            this.Controls.Add(this.txtUsuario);
            this.Controls.Add(this.lblConfirmarPassword);
            this.Controls.Add(this.txtConfirmarPassword);
            this.Controls.Add(this.lblNuevaPassword);
            this.Controls.Add(this.txtNuevaPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblUsuario);
            this.Name = "frmPassUsuario";
            this.Controls.SetChildIndex(this.lblUsuario, 0);
            this.Controls.SetChildIndex(this.txtPassword, 0);
            this.Controls.SetChildIndex(this.lblPassword, 0);
            this.Controls.SetChildIndex(this.txtNuevaPassword, 0);
            this.Controls.SetChildIndex(this.lblNuevaPassword, 0);
            this.Controls.SetChildIndex(this.txtConfirmarPassword, 0);
            this.Controls.SetChildIndex(this.lblConfirmarPassword, 0);
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.txtUsuario, 0);
            this.Controls.SetChildIndex(this.lblPerfil, 0);
            this.Controls.SetChildIndex(this.cbPerfil, 0);
            this.Controls.SetChildIndex(this.txtIdUsuario, 0);
            this.Controls.SetChildIndex(this.lblIdCodigo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}

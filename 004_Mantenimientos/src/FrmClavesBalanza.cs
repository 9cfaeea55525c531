/*
 * Runs a detail form for one row of the dat_pwd_balanza table, on top of the shared base form that
 * supplies the data set, table name, current operation and error provider. CargarOtrosDatos fills
 * the type list with six fixed entries, and VincularDatos binds the code, type, current password
 * and new password to the current row. CalcularDatos proposes the first free code from 1 to 5 when
 * adding or copying. ValidarDatos checks the code and then hands off to ValidarPasswords. The
 * code, new password and confirmation box share the error provider, and the confirmation box is
 * not bound to data, so InicializarVariables copies the new password into it when editing or
 * copying.
 */
using GarbeLor;
using DevExpress.XtraGrid.Views.Grid;

using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Mantenimientos
{
    public class FrmClavesBalanza : SolmeZo.frmHijoDetalle
    {
        #region Declaraciones
        private IContainer components;
        private Label lblClaveActual;
        private TextBox txtClaveActual;
        private Label lblClaveNueva;
        private TextBox txtClaveNueva;
        private Label lblConfirmarClaveNueva;
        private TextBox txtConfirmarClaveNueva;
        private ComboBox cboTipo;
        private Label lblTipo;
        private CheckBox chkMostrarTexto;
        private Label lblCodigo;
        private TextBox txtCodigo;
        #endregion

        #region Constructores y destructores
        public FrmClavesBalanza()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Passes the operation name, data set, adapter, table name and grid to the base form,
        /// which keeps them for the overridden methods below.
        /// </summary>
        public FrmClavesBalanza(string Operacion, DataSet ds, DbDataAdapter da, string tabla, GridView grvDatos) : base(Operacion, ds, da, tabla, grvDatos) 
        {
            this.InitializeComponent();
        }
        #endregion

        #region Metodos
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            // Every translation key on this form starts with this table prefix, and each label
            // gets the separate "dosPuntos" translation appended to it.
            string sHistorico = "dat_pwd_balanza";

            this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(sHistorico + "_Titulo");
            this.lblCodigo.Text = AccesoMensajes.ObtenerTraduccion(sHistorico + "_IdPwd") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTipo.Text = AccesoMensajes.ObtenerTraduccion(sHistorico + "_Tipo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblClaveActual.Text = AccesoMensajes.ObtenerTraduccion(sHistorico + "_PwdActual") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblClaveNueva.Text = AccesoMensajes.ObtenerTraduccion(sHistorico + "_PwdNuevo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblConfirmarClaveNueva.Text = AccesoMensajes.ObtenerTraduccion(sHistorico + "_PwdConfirmar") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.chkMostrarTexto.Text = AccesoMensajes.ObtenerTraduccion(sHistorico + "_MostrarContrasenias");
        }

        public override void VincularDatos()
        {
            // The binding source points at the table named by tablaPantalla, so all bindings below
            // follow the row the base form has current.
            this.bmb = new BindingSource();
            this.bmb.DataSource = this.dsPantalla;
            this.bmb.DataMember = this.tablaPantalla;

            this.txtCodigo.DataBindings.Add("Text", this.bmb, "IdPwd");
            // A new row starts with Tipo 1, the first entry that CargarOtrosDatos puts in the
            // combo, so the list never shows an unmatched value.
            this.dsPantalla.Tables[this.tablaPantalla].Columns["Tipo"].DefaultValue = 1;
            // SelectedValue maps to the integer Id column of the type table, not to the displayed
            // "n- text" string.
            this.cboTipo.DataBindings.Add("SelectedValue", this.bmb, "Tipo");
            this.txtClaveActual.DataBindings.Add("Text", this.bmb, "PwdActual");
            this.txtClaveNueva.DataBindings.Add("Text", this.bmb, "PwdNuevo");
        }

        /// <summary>
        /// Returns false and shows one message at most. The error provider marks the field, and
        /// sErrores carries the text for the message box. Operations other than Alta, Copiar and
        /// Modificacion return true without any check.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool bResultado = true;
            try
            {
                string sErrores = string.Empty;
                this.vaciarErrores();
                switch (Operacion)
                {
                    case "Alta":
                    case "Copiar":
                        if (string.IsNullOrEmpty(this.txtCodigo.Text))
                        {
                            sErrores = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            this.error.SetError(this.txtCodigo, sErrores);
                            // The short text has already gone to the error provider, and it is now
                            // replaced by the longer message naming the field. Only this longer
                            // text reaches the message box.
                            sErrores = (AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio")).Replace("[]", (AccesoMensajes.ObtenerTraduccion("dat_pwd_balanza_IdPwd")));
                            this.txtCodigo.Focus();
                            bResultado = false;
                        }

                        else
                        {
                            // Convert.ToInt32 throws FormatException on non-numeric text, and only
                            // AbrirConexionException is caught here, so that error goes to the
                            // caller.
                            string sComandoID = "SELECT count(1) FROM dat_pwd_balanza WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdPwd=" + Convert.ToInt32(this.txtCodigo.Text);

                            // The scalar count is turned into a string and then parsed, so any
                            // numeric type the provider returns still works. A count above zero
                            // means this company already has the code.
                            if (Convert.ToInt32(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sComandoID))) > 0)
                            {
                                sErrores = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                                error.SetError(this.txtCodigo, sErrores);
                                this.txtCodigo.Focus();
                                bResultado = false;
                            }
                            else
                            {
                                bResultado = ValidarPasswords(ref sErrores);
                            }
                           
                        }
                        break;

                    // No uniqueness check is made here, because BloquearClaves disables the code
                    // box in this mode and the code cannot change.
                    case "Modificacion":

                        if (string.IsNullOrEmpty(this.txtCodigo.Text))
                        {
                            sErrores = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(this.txtCodigo, sErrores);
                            sErrores = (AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio")).Replace("[]", (AccesoMensajes.ObtenerTraduccion("dat_pwd_balanza_IdPwd")));
                            this.txtCodigo.Focus();
                            bResultado = false;
                        }
                        else
                        {
                            bResultado = ValidarPasswords(ref sErrores);
                        }

                        break;

                    default:
                        break;
                }

                if (!string.IsNullOrEmpty(sErrores))
                {
                    CustomMessageBox.Show(sErrores, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }

            return bResultado;
        }

        /// <summary>
        /// Clears the marks on the code box and on the password boxes that ValidarPasswords sets.
        /// </summary>
        public override void vaciarErrores()
        {
            error.SetError(this.txtCodigo, string.Empty);
            error.SetError(this.txtClaveNueva, string.Empty);
            error.SetError(this.txtConfirmarClaveNueva, string.Empty);
           
        }

        public override void BloquearClaves()
        {
            string sOperacion = this.OperacionPantalla;

            switch (sOperacion)
            {
                case "Modificacion":
                    this.txtCodigo.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only adding and copying get a proposed code. Other operations keep the bound value.
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                string sOperacion = this.OperacionPantalla;
                switch (sOperacion)
                {
                    case "Alta":
                    case "Copiar":
                        // Reads every IdPwd with its company, and then searches the current
                        // company's codes in memory.
                        DataTable tabla = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT DISTINCT IdPwd, IdEmpresa FROM dat_pwd_balanza").Tables[0];
                        int nNumeroLibre = -1;

                        // Takes the lowest code from 1 to 5 that is not in use. With codes 1, 2
                        // and 4 stored, i = 3 is the first with no match and becomes the proposal.
                        for (int i = 1; i <= 5; i++)
                        {
                            if (tabla.Select("IdPwd=" + i + " AND IdEmpresa=" + Globales.IdEmpresa).Length == 0)
                            {
                                nNumeroLibre = i;
                                break;
                            }
                        }
                        
                        // The text is written before the check below, so when all five codes are
                        // taken the box shows "-1" and then the exception is thrown.
                        this.txtCodigo.Text = Convert.ToString(nNumeroLibre);

                        if (nNumeroLibre < 0)
                        {
                            throw new SinCodigosLibresException();
                        }
                        break;

                    default:
                        break;
                }
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
        }

        public override void CargarOtrosDatos()
        {
            try
            {
                // Builds the type list in memory with six fixed pairs. The string Ids are stored
                // as int because of the column type, which keeps them comparable with the bound
                // Tipo value.
                DataTable dtValores = new DataTable();
                dtValores.Columns.Add("Id", typeof(int));
                dtValores.Columns.Add("Valor", typeof(string));

                DataRow dr = dtValores.NewRow();
                dr["Id"] = "1";
                dr["Valor"] = "1- " +AccesoMensajes.ObtenerTraduccion("clave_master");
                dtValores.Rows.Add(dr);

                dr = dtValores.NewRow();
                dr["Id"] = "2";
                dr["Valor"] = "2- " +AccesoMensajes.ObtenerTraduccion("clave_programaciones");
                dtValores.Rows.Add(dr);

                dr = dtValores.NewRow();
                dr["Id"] = "3";
                dr["Valor"] = "3- " +AccesoMensajes.ObtenerTraduccion("clave_vendedores");
                dtValores.Rows.Add(dr);

                dr = dtValores.NewRow();
                dr["Id"] = "4";
                dr["Valor"] = "4- " +AccesoMensajes.ObtenerTraduccion("clave_comunicaciones");
                dtValores.Rows.Add(dr);

                dr = dtValores.NewRow();
                dr["Id"] = "5";
                dr["Valor"] = "5- " +AccesoMensajes.ObtenerTraduccion("clave_listados_borrados");
                dtValores.Rows.Add(dr);

                dr = dtValores.NewRow();
                dr["Id"] = "6";
                dr["Valor"] = "6- " +AccesoMensajes.ObtenerTraduccion("clave_menu");
                dtValores.Rows.Add(dr);
                
                // DataColumn.ToString yields the column name here, so these lines set ValueMember
                // to "Id" and DisplayMember to "Valor".
                this.cboTipo.ValueMember = dtValores.Columns["Id"].ToString();
                this.cboTipo.DisplayMember = dtValores.Columns["Valor"].ToString();
                this.cboTipo.DataSource = dtValores;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public override void InicializarVariables()
        {
            if (OperacionPantalla == "Modificacion" || OperacionPantalla == "Copiar")
            {
                // Filling the unbound confirmation box with the loaded new password lets an
                // untouched record pass the match check in ValidarPasswords.
                txtConfirmarClaveNueva.Text = txtClaveNueva.Text;
            }
        }
               
        /// <summary>
        /// Stops at the first failed rule and marks only that field. The new password must differ
        /// from the current one, must be empty or exactly 4 characters long, and must equal the
        /// confirmation. Because of the first rule, an empty current and an empty new password fail
        /// as "claveIgual".
        /// </summary>
        private bool ValidarPasswords(ref string sError)
        {
            bool bResultado = true;

            if (txtClaveActual.Text == txtClaveNueva.Text )
            {
                sError = AccesoMensajes.ObtenerTraduccion("claveIgual");
                this.error.SetError(this.txtClaveNueva, sError);
                this.txtClaveNueva.Focus();
                bResultado = false;
                return bResultado;
            }

            // An empty new password gets past this length rule. "123" fails here, while "1234"
            // goes on to the confirmation check.
            if (txtClaveNueva.Text.Length != 4 && txtClaveNueva.Text.Length != 0)
            {
                sError = AccesoMensajes.ObtenerTraduccion("errorClaveLongitud");
                this.error.SetError(this.txtClaveNueva, sError);
                this.txtClaveNueva.Focus();
                bResultado = false;
                return bResultado;
            }

            if (txtClaveNueva.Text != txtConfirmarClaveNueva.Text)
            {
                sError = AccesoMensajes.ObtenerTraduccion("errorClaveConfirmar");
                this.error.SetError(this.txtConfirmarClaveNueva, sError);
                this.txtConfirmarClaveNueva.Focus();
                bResultado = false;
                return bResultado;
            }

            return bResultado;
        }
        #endregion        

        /// <summary>
        /// Only the new and confirmation boxes are masked. The current password box has no
        /// PasswordChar set and always shows its text.
        /// </summary>
        private void chkMostrarTexto_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkMostrarTexto.Checked)
                {
                    // The null character turns masking off, so the typed digits become visible.
                    txtClaveNueva.PasswordChar = default(Char);
                    txtConfirmarClaveNueva.PasswordChar = default(Char);
                }
                else
                {
                    txtClaveNueva.PasswordChar = '*';
                    txtConfirmarClaveNueva.PasswordChar = '*';
                }
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void txtCodigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Passes the key to the shared numeric-only key handler, which keeps the code box
            // parseable by Convert.ToInt32 in ValidarDatos.
            Saco.ctrlNumerico_KeyPress(sender, e);
        }
        #region Dispose
        
        /// <summary>
        /// Releases the designer container when there is one and then leaves the rest of the
        /// cleanup to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Codigo generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.lblClaveActual = new System.Windows.Forms.Label();
            this.txtClaveActual = new System.Windows.Forms.TextBox();
            this.lblClaveNueva = new System.Windows.Forms.Label();
            this.txtClaveNueva = new System.Windows.Forms.TextBox();
            this.lblConfirmarClaveNueva = new System.Windows.Forms.Label();
            this.txtConfirmarClaveNueva = new System.Windows.Forms.TextBox();
            this.cboTipo = new System.Windows.Forms.ComboBox();
            this.lblTipo = new System.Windows.Forms.Label();
            this.chkMostrarTexto = new System.Windows.Forms.CheckBox();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(671, 46);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Location = new System.Drawing.Point(7, 513);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Location = new System.Drawing.Point(282, 59);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Location = new System.Drawing.Point(166, 52);
            // 
            // lblClaveActual
            // 
            this.lblClaveActual.AutoEllipsis = true;
            this.lblClaveActual.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClaveActual.Location = new System.Drawing.Point(40, 201);
            this.lblClaveActual.Name = "lblClaveActual";
            this.lblClaveActual.Size = new System.Drawing.Size(247, 24);
            this.lblClaveActual.TabIndex = 71;
            this.lblClaveActual.Text = "Contraseña actual:";
            // 
            // txtClaveActual
            // 
            this.txtClaveActual.BackColor = System.Drawing.Color.White;
            this.txtClaveActual.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClaveActual.Location = new System.Drawing.Point(298, 197);
            this.txtClaveActual.MaxLength = 4;
            this.txtClaveActual.Name = "txtClaveActual";
            this.txtClaveActual.Size = new System.Drawing.Size(305, 32);
            this.txtClaveActual.TabIndex = 72;
            // 
            // lblClaveNueva
            // 
            this.lblClaveNueva.AutoEllipsis = true;
            this.lblClaveNueva.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClaveNueva.Location = new System.Drawing.Point(40, 249);
            this.lblClaveNueva.Name = "lblClaveNueva";
            this.lblClaveNueva.Size = new System.Drawing.Size(247, 24);
            this.lblClaveNueva.TabIndex = 73;
            this.lblClaveNueva.Text = "Contraseña nueva:";
            // 
            // txtClaveNueva
            // 
            this.txtClaveNueva.BackColor = System.Drawing.Color.White;
            this.txtClaveNueva.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClaveNueva.Location = new System.Drawing.Point(298, 245);
            this.txtClaveNueva.MaxLength = 4;
            this.txtClaveNueva.Name = "txtClaveNueva";
            this.txtClaveNueva.PasswordChar = '*';
            this.txtClaveNueva.Size = new System.Drawing.Size(305, 32);
            this.txtClaveNueva.TabIndex = 74;
            // 
            // lblConfirmarClaveNueva
            // 
            this.lblConfirmarClaveNueva.AutoEllipsis = true;
            this.lblConfirmarClaveNueva.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfirmarClaveNueva.Location = new System.Drawing.Point(40, 297);
            this.lblConfirmarClaveNueva.Name = "lblConfirmarClaveNueva";
            this.lblConfirmarClaveNueva.Size = new System.Drawing.Size(247, 24);
            this.lblConfirmarClaveNueva.TabIndex = 75;
            this.lblConfirmarClaveNueva.Text = "Confirmar contraseña:";
            // 
            // txtConfirmarClaveNueva
            // 
            this.txtConfirmarClaveNueva.BackColor = System.Drawing.Color.White;
            this.txtConfirmarClaveNueva.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConfirmarClaveNueva.Location = new System.Drawing.Point(298, 293);
            this.txtConfirmarClaveNueva.MaxLength = 4;
            this.txtConfirmarClaveNueva.Name = "txtConfirmarClaveNueva";
            this.txtConfirmarClaveNueva.PasswordChar = '*';
            this.txtConfirmarClaveNueva.Size = new System.Drawing.Size(305, 32);
            this.txtConfirmarClaveNueva.TabIndex = 76;
            // 
            // cboTipo
            // 
            this.cboTipo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTipo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTipo.FormattingEnabled = true;
            this.cboTipo.Location = new System.Drawing.Point(298, 149);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.Size = new System.Drawing.Size(305, 32);
            this.cboTipo.TabIndex = 189;
            // 
            // lblTipo
            // 
            this.lblTipo.AutoEllipsis = true;
            this.lblTipo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipo.Location = new System.Drawing.Point(40, 152);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(190, 26);
            this.lblTipo.TabIndex = 190;
            this.lblTipo.Text = "Tipo:";
            // 
            // chkMostrarTexto
            // 
            this.chkMostrarTexto.AutoSize = true;
            this.chkMostrarTexto.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMostrarTexto.Location = new System.Drawing.Point(298, 341);
            this.chkMostrarTexto.Name = "chkMostrarTexto";
            this.chkMostrarTexto.Size = new System.Drawing.Size(200, 26);
            this.chkMostrarTexto.TabIndex = 191;
            this.chkMostrarTexto.Text = "Mostrar contraseñas";
            this.chkMostrarTexto.UseVisualStyleBackColor = true;
            this.chkMostrarTexto.CheckedChanged += new System.EventHandler(this.chkMostrarTexto_CheckedChanged);
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoEllipsis = true;
            this.lblCodigo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigo.Location = new System.Drawing.Point(40, 105);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(247, 24);
            this.lblCodigo.TabIndex = 192;
            this.lblCodigo.Text = "Código:";
            // 
            // txtCodigo
            // 
            this.txtCodigo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtCodigo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigo.Location = new System.Drawing.Point(298, 102);
            this.txtCodigo.MaxLength = 6;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(186, 32);
            this.txtCodigo.TabIndex = 193;
            this.txtCodigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodigo_KeyPress);
            // 
            // FrmClavesBalanza
            // 
            this.ClientSize = new System.Drawing.Size(671, 471);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.chkMostrarTexto);
            this.Controls.Add(this.cboTipo);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.lblConfirmarClaveNueva);
            this.Controls.Add(this.txtConfirmarClaveNueva);
            this.Controls.Add(this.lblClaveNueva);
            this.Controls.Add(this.txtClaveNueva);
            this.Controls.Add(this.lblClaveActual);
            this.Controls.Add(this.txtClaveActual);
            this.Name = "FrmClavesBalanza";
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.txtClaveActual, 0);
            this.Controls.SetChildIndex(this.lblClaveActual, 0);
            this.Controls.SetChildIndex(this.txtClaveNueva, 0);
            this.Controls.SetChildIndex(this.lblClaveNueva, 0);
            this.Controls.SetChildIndex(this.txtConfirmarClaveNueva, 0);
            this.Controls.SetChildIndex(this.lblConfirmarClaveNueva, 0);
            this.Controls.SetChildIndex(this.lblTipo, 0);
            this.Controls.SetChildIndex(this.cboTipo, 0);
            this.Controls.SetChildIndex(this.chkMostrarTexto, 0);
            this.Controls.SetChildIndex(this.txtCodigo, 0);
            this.Controls.SetChildIndex(this.lblCodigo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

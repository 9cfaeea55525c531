/*
 * Edits one row of the dat_numero_ticket table through a BindingSource over the dataset table
 * handed to the frmHijoDetalle base. The overridden hooks are not called here: TraducirPantalla
 * sets the captions, VincularDatos binds the four inputs, and CalcularDatos proposes the lowest
 * unused code for "Alta" and "Copiar". BloquearClaves locks the code for "Modificacion".
 * ValidarDatos checks required fields, and for new rows checks that the code is unique within
 * Globales.IdEmpresa. The two numeric editors keep a formatted preview in lblEjemplo up to date.
 */
namespace Mantenimientos
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Windows.Forms;
    using SolmeZo;
    using GarbeLor;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Views.Grid;
    using MySql;
    using MySql.Data.MySqlClient;

    public class FrmNumTicket : frmHijoDetalle
    {
        /// <summary>	
        /// Variable del diseñador requerida.	
        /// </summary>	
        private IContainer components;
        
        private Label lblCodigo;
        private TextBox txtCodigo;
        private Label lblDescripcion;
        private TextBox txtDescipcion;
        private Label lblNumFinDia;
        /// <summary>
        /// DevExpress TextEdit rather than TextBox, because its EditValueChanged event drives the
        /// preview; txtNumTicket below is the same.
        /// </summary>
        private TextEdit txtNumFinDia;
        private Label lblNumTicket;
        private TextEdit txtNumTicket;
        /// <summary>
        /// Shows the preview built by MostrarEjemplo; the designer gives it placeholder text until
        /// one of the numeric editors changes.
        /// </summary>
        private Label lblEjemplo;

        /// <summary>
        /// Used by the designer; the form has no operation, dataset or table until a base
        /// constructor receives them.
        /// </summary>
        public FrmNumTicket()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Passes the operation name, dataset, adapter, table name and current row index to the
        /// base, which this form then relies on through dsPantalla, tablaPantalla and
        /// OperacionPantalla.
        /// </summary>
        public FrmNumTicket(string Operacion, DataSet ds, DbDataAdapter da, string tabla, int filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            this.InitializeComponent();
        }

        public FrmNumTicket(string Operacion, DataSet ds, DbDataAdapter da, string tabla, GridView grvDatos)
            : base(Operacion, ds, da, tabla, grvDatos)
        {
            this.InitializeComponent();
        }

        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            // Every translation key is the table name plus a field suffix, and the "dosPuntos"
            // translation is appended to each field label.
            this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_Titulo");
            this.lblCodigo.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_IdNumTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblDescripcion.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_NombreNumTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblNumFinDia.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_NumeroFinDia") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblNumTicket.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_NumeroTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }

        public override void VincularDatos()
        {
            // A new BindingSource is created on every call, so calling this twice would add the
            // same bindings to the controls a second time.
            this.bmb = new BindingSource();
            this.bmb.DataSource = this.dsPantalla;
            this.bmb.DataMember = this.tablaPantalla;
            // Each binding targets the control's Text property, so the row's column receives the
            // string typed into the control.
            this.txtCodigo.DataBindings.Add("Text", this.bmb, "IdNumTicket");
            this.txtDescipcion.DataBindings.Add("Text", this.bmb, "NombreNumTicket");
            this.txtNumFinDia.DataBindings.Add("Text", this.bmb, "NumeroFinDia");
            this.txtNumTicket.DataBindings.Add("Text", this.bmb, "NumeroTicket");
        }

        public override bool ValidarDatos(string Operacion)
        {
            bool ret = true;
            try
            {
                string msgError = string.Empty;
                // Clears markers left by an earlier failed attempt, so only the field that fails
                // this pass is flagged.
                this.vaciarErrores();

                switch (Operacion)
                {
                    case "Alta":
                    case "Copiar":
                        // The checks form an else-if chain and stop at the first failing field, so
                        // at most one field is flagged per attempt.
                        if (string.IsNullOrEmpty(this.txtCodigo.Text))
                        {
                            msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            this.error.SetError(this.txtCodigo, msgError);

                            // Overwrites msgError with the longer message that names the field.
                            // The error provider keeps the short text, and the message box shows
                            // this one.
                            msgError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdNumTicket"));
                            this.txtCodigo.Focus();
                            ret = false;
                        }
                        else
                        {
                            // Only the code text is escaped before it is embedded in the quoted
                            // literal, and the company id is concatenated as it is. The count is
                            // limited to the current company.
                            string SQLQuery = @"SELECT count(1) FROM dat_numero_ticket WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdNumTicket='" + MySqlHelper.EscapeString(this.txtCodigo.Text) + "'";
                            int ContadorRegistros = System.Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SQLQuery).ToString());
                            if (ContadorRegistros > 0)
                            {
                                msgError = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                                this.error.SetError(this.txtCodigo, msgError);
                                this.txtCodigo.Focus();
                                ret = false;
                            }
                            else if (string.IsNullOrEmpty(this.txtDescipcion.Text))
                            {
                                msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                this.error.SetError(this.txtDescipcion, msgError);

                                msgError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NombreNumTicket"));
                                this.txtDescipcion.Focus();
                                ret = false;
                            }
                            else if (string.IsNullOrEmpty(this.txtNumFinDia.Text))
                            {
                                msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                this.error.SetError(this.txtNumFinDia, msgError);

                                msgError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NumeroFinDia"));
                                this.txtNumFinDia.Focus();
                                ret = false;
                            }
                            else if (string.IsNullOrEmpty(this.txtNumTicket.Text))
                            {
                                msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                this.error.SetError(this.txtNumTicket, msgError);

                                msgError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NumeroTicket"));
                                this.txtNumTicket.Focus();
                                ret = false;
                            }
                        }
                       break;
                    // Checks no code here, because BloquearClaves disables the code box when an
                    // existing row is being modified.
                    case "Modificacion":
                        if (string.IsNullOrEmpty(this.txtDescipcion.Text))
                        {
                            msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            this.error.SetError(this.txtDescipcion, msgError);

                            msgError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NombreNumTicket"));
                            this.txtDescipcion.Focus();
                            ret = false;
                        }
                        else if (string.IsNullOrEmpty(this.txtNumFinDia.Text))
                        {
                            msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            this.error.SetError(this.txtNumFinDia, msgError);

                            msgError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NumeroFinDia"));
                            this.txtNumFinDia.Focus();
                            ret = false;
                        }
                        else if (string.IsNullOrEmpty(this.txtNumTicket.Text))
                        {
                            msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            this.error.SetError(this.txtNumTicket, msgError);

                            msgError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NumeroTicket"));
                            this.txtNumTicket.Focus();
                            ret = false;
                        }
                        break;
                }

                // Any other operation name falls through the switch with ret still true and
                // msgError empty, so no message box appears.
                if (!string.IsNullOrEmpty(msgError))
                {
                    CustomMessageBox.Show(msgError, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (AbrirConexionException excepcion)
            {
                throw excepcion;
            }

            return ret;
        }

        public override void vaciarErrores()
        {
            this.error.SetError(this.txtCodigo, string.Empty);
            this.error.SetError(this.txtDescipcion, string.Empty);
            this.error.SetError(this.txtNumFinDia, string.Empty);
            this.error.SetError(this.txtNumTicket, string.Empty);
        }

        public override void CalcularDatos()
        {
            try
            {
                string op = this.OperacionPantalla;
                switch (op)
                {
                    case "Alta":
                    case "Copiar":
                        // Reads only the codes of the current company, matching the duplicate
                        // check, which is per company.
                        string sql = string.Concat("SELECT DISTINCT(IdNumTicket) FROM dat_numero_ticket WHERE IdEmpresa = ", Globales.IdEmpresa);

                        DataTable dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql).Tables[0];

                        int idlibre = -1;
                        // Linear search for the first gap from 1 upward. If the codes 1, 2 and 4
                        // exist, the lookups for 1 and 2 match and the one for 3 does not, so 3 is
                        // proposed. The upper bound 999999 matches txtCodigo's MaxLength of 6.
                        for (int i = 1; i <= 999999; i++)
                        {
                            if (dt.Select("IdNumTicket=" + i).Length == 0)
                            {
                                idlibre = i;
                                break;
                            }
                        }
                        // The box is filled before the check below, so when every code is taken it
                        // shows "-1" as the exception is thrown.
                        this.txtCodigo.Text = Convert.ToString(idlibre);
                        if (idlibre < 0)
                        {
                            throw new SinCodigosLibresException();
                        }
                        break;
                }
            }
            catch (AbrirConexionException excepcion)
            {
                throw excepcion;
            }
        }

        public override void BloquearClaves()
        {
            string op = this.OperacionPantalla;
            switch (op)
            {
                case "Modificacion":
                    // Only "Modificacion" disables the code; for "Alta" and "Copiar" the proposed
                    // code stays editable, and ValidarDatos checks it for duplicates.
                    this.txtCodigo.Enabled = false;
                    break;
            }
        }

        private void MostrarEjemplo()
        {
            int numFinDia = 0;
            // When parsing fails, for example on an empty box, TryParse leaves 0, so the preview
            // shows zeros instead of raising an error.
            int.TryParse(this.txtNumFinDia.Text, out numFinDia);
            int numTicket = 0;
            int.TryParse(this.txtNumTicket.Text, out numTicket);

            // Pads the end-of-day number to four digits and the ticket number to six, joined by
            // the literal "RR". For inputs 12 and 345 it gives "0012RR000345". Longer values are
            // not cut, but the editors' MaxLength values of 4 and 6 keep them within the pads.
            this.lblEjemplo.Text = numFinDia.ToString("0000") + "RR" + numTicket.ToString("000000");
        }

        /// <summary>
        /// Shared KeyPress handler for the code and the two number editors, wired up in
        /// InitializeComponent; the decision about each key is left to Saco.
        /// </summary>
        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            Saco.ctrlNumerico_KeyPress(sender, e);
        }

        /// <summary>
        /// Each numeric editor rebuilds the whole preview from both boxes, so editing either one
        /// keeps the other part current.
        /// </summary>
        private void txtNumFinDia_EditValueChanged(object sender, EventArgs e)
        {
            this.MostrarEjemplo();
        }

        private void txtNumTicket_EditValueChanged(object sender, EventArgs e)
        {
            this.MostrarEjemplo();
        }

        /// <summary>	
        /// Limpiar los recursos que se estén utilizando.	
        /// </summary>	
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; the controls and the error provider of the
            // base are released by base.Dispose.
            if (disposing && this.components != null) { this.components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>	
        /// Método necesario para admitir el Diseñador. No se puede modificar el contenido de este método con el editor de código.	
        /// </summary>	
        private void InitializeComponent()
        {
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.txtDescipcion = new System.Windows.Forms.TextBox();
            this.lblNumFinDia = new System.Windows.Forms.Label();
            this.txtNumFinDia = new DevExpress.XtraEditors.TextEdit();
            this.lblNumTicket = new System.Windows.Forms.Label();
            this.txtNumTicket = new DevExpress.XtraEditors.TextEdit();
            this.lblEjemplo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumFinDia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumTicket.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(609, 46);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOperacion.Location = new System.Drawing.Point(0, 336);
            this.panelOperacion.Size = new System.Drawing.Size(609, 41);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOperacionRegistro.Location = new System.Drawing.Point(245, 59);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEnvioAutom.Location = new System.Drawing.Point(505, 93);
            // 
            // lblCodigo
            // 
            this.lblCodigo.Location = new System.Drawing.Point(25, 128);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(231, 24);
            this.lblCodigo.TabIndex = 61;
            this.lblCodigo.Text = "Código:";
            // 
            // txtCodigo
            // 
            this.txtCodigo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtCodigo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigo.Location = new System.Drawing.Point(257, 125);
            this.txtCodigo.MaxLength = 6;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(327, 32);
            this.txtCodigo.TabIndex = 62;
            this.txtCodigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.Location = new System.Drawing.Point(25, 166);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(231, 24);
            this.lblDescripcion.TabIndex = 63;
            this.lblDescripcion.Text = "Descripcion:";
            // 
            // txtDescipcion
            // 
            this.txtDescipcion.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtDescipcion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescipcion.Location = new System.Drawing.Point(257, 163);
            this.txtDescipcion.MaxLength = 50;
            this.txtDescipcion.Name = "txtDescipcion";
            this.txtDescipcion.Size = new System.Drawing.Size(327, 32);
            this.txtDescipcion.TabIndex = 64;
            // 
            // lblNumFinDia
            // 
            this.lblNumFinDia.Location = new System.Drawing.Point(25, 204);
            this.lblNumFinDia.Name = "lblNumFinDia";
            this.lblNumFinDia.Size = new System.Drawing.Size(231, 24);
            this.lblNumFinDia.TabIndex = 65;
            this.lblNumFinDia.Text = "Número de fin de día:";
            // 
            // txtNumFinDia
            // 
            this.txtNumFinDia.Location = new System.Drawing.Point(257, 201);
            this.txtNumFinDia.Name = "txtNumFinDia";
            this.txtNumFinDia.Properties.Appearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtNumFinDia.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumFinDia.Properties.Appearance.Options.UseBackColor = true;
            this.txtNumFinDia.Properties.Appearance.Options.UseFont = true;
            this.txtNumFinDia.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtNumFinDia.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtNumFinDia.Properties.MaxLength = 4;
            this.txtNumFinDia.Size = new System.Drawing.Size(327, 31);
            this.txtNumFinDia.TabIndex = 66;
            this.txtNumFinDia.EditValueChanged += new System.EventHandler(this.txtNumFinDia_EditValueChanged);
            this.txtNumFinDia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblNumTicket
            // 
            this.lblNumTicket.Location = new System.Drawing.Point(25, 242);
            this.lblNumTicket.Name = "lblNumTicket";
            this.lblNumTicket.Size = new System.Drawing.Size(231, 24);
            this.lblNumTicket.TabIndex = 67;
            this.lblNumTicket.Text = "Número de ticket:";
            // 
            // txtNumTicket
            // 
            this.txtNumTicket.Location = new System.Drawing.Point(257, 239);
            this.txtNumTicket.Name = "txtNumTicket";
            this.txtNumTicket.Properties.Appearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtNumTicket.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumTicket.Properties.Appearance.Options.UseBackColor = true;
            this.txtNumTicket.Properties.Appearance.Options.UseFont = true;
            this.txtNumTicket.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtNumTicket.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtNumTicket.Properties.MaxLength = 6;
            this.txtNumTicket.Size = new System.Drawing.Size(327, 31);
            this.txtNumTicket.TabIndex = 68;
            this.txtNumTicket.EditValueChanged += new System.EventHandler(this.txtNumTicket_EditValueChanged);
            this.txtNumTicket.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblEjemplo
            // 
            this.lblEjemplo.AutoSize = true;
            this.lblEjemplo.ForeColor = System.Drawing.Color.Blue;
            this.lblEjemplo.Location = new System.Drawing.Point(253, 283);
            this.lblEjemplo.Name = "lblEjemplo";
            this.lblEjemplo.Size = new System.Drawing.Size(148, 24);
            this.lblEjemplo.TabIndex = 69;
            this.lblEjemplo.Text = "0000RR00000";
            // 
            // FrmNumTicket
            // 
            this.ClientSize = new System.Drawing.Size(609, 377);
            this.Controls.Add(this.lblEjemplo);
            this.Controls.Add(this.lblNumTicket);
            this.Controls.Add(this.txtNumTicket);
            this.Controls.Add(this.lblNumFinDia);
            this.Controls.Add(this.txtNumFinDia);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.txtDescipcion);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.txtCodigo);
            this.Font = new System.Drawing.Font("Arial", 15.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmNumTicket";
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.txtCodigo, 0);
            this.Controls.SetChildIndex(this.lblCodigo, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.txtDescipcion, 0);
            this.Controls.SetChildIndex(this.lblDescripcion, 0);
            this.Controls.SetChildIndex(this.txtNumFinDia, 0);
            this.Controls.SetChildIndex(this.lblNumFinDia, 0);
            this.Controls.SetChildIndex(this.txtNumTicket, 0);
            this.Controls.SetChildIndex(this.lblNumTicket, 0);
            this.Controls.SetChildIndex(this.lblEjemplo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNumFinDia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumTicket.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

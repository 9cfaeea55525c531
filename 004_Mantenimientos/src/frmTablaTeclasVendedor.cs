/*
 * Edits one salesperson key table row, a numeric IdTabla and a NombreTabla, by overriding the
 * hooks of frmHijoDetalle, whose fields dsPantalla, tablaPantalla, OperacionPantalla,
 * filaActualPantalla, bmb and error it shares. The two text boxes are bound to the screen's
 * DataSet table, so typing changes the current row. ObtenerSelect turns the same boxes into a
 * filter string. CalcularDatos proposes the next code for new or copied rows, and ValidarDatos
 * checks the input against the database before saving or deleting. BloquearClaves stops the key
 * from being edited on modification.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using GarbeLor;
using SolmeZo;

namespace Mantenimientos
{
    public  class FrmTablaTeclasVendedor : frmHijoDetalle
    {
        #region Componentes y Variables del Formulario
        private System.ComponentModel.IContainer components;
        private TextBox txtIdTabla;
        private TextBox txtNombre;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.Label lbIdTabla;
        #endregion

        #region Constructores
        public FrmTablaTeclasVendedor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Passes the operation, DataSet, adapter, table name and either a row index or a grid view
        /// straight to frmHijoDetalle; InitializeComponent must still run here so the text boxes
        /// exist before any hook uses them.
        /// </summary>
        public FrmTablaTeclasVendedor(string Operacion, System.Data.DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, int filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            InitializeComponent();
        }
        public FrmTablaTeclasVendedor(string Operacion, System.Data.DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView grvDatos)

            : base(Operacion, ds, da, tabla, grvDatos)
        {
            InitializeComponent();
        }
        #endregion
       
        #region Metodos
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            // Translation keys are built from the table name, so a table named X needs X_Titulo
            // and X_IdTabla entries; the "dosPuntos" translation is appended to each label.
            lblTitulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Titulo");
            lbIdTabla.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdTabla") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblNombre.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("nombre") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            
        }
        public override void VincularDatos()
        {
            // A new BindingSource over dsPantalla and tablaPantalla; binding Text to the IdTabla
            // and NombreTabla columns means edits go into the DataSet row at the source's current
            // position.
            bmb = new BindingSource();
            
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;
            
            txtIdTabla.DataBindings.Add("Text", bmb, "IdTabla");
            txtNombre.DataBindings.Add("Text", bmb, "NombreTabla");

        }
        public override string ObtenerSelect()
        {
            // sSelect starts empty, so the first filled field starts the filter and any later one
            // is joined with AND; e.g. code "5" and name "caja" give the IdTabla clause AND the
            // NombreTabla clause, and two empty boxes give an empty string.
            string sSelect = string.Empty;
            if (!string.IsNullOrEmpty(txtIdTabla.Text))
            {
                if (string.IsNullOrEmpty(sSelect))
                    sSelect = ConstruirLike("IdTabla", txtIdTabla.Text, "Numero");
                else
                    if (ConstruirLike("IdTeclado", txtIdTabla.Text, "Numero") != "")
                        sSelect += " AND " + ConstruirLike("IdTabla", txtIdTabla.Text, "Numero");
            }
           
            if (!string.IsNullOrEmpty(txtNombre.Text))
            {
                if (string.IsNullOrEmpty(sSelect))
                    sSelect = ConstruirLike("NombreTabla", txtNombre.Text, "Texto");
                else
                    sSelect+=" AND "+ConstruirLike("NombreTabla", txtNombre.Text, "Texto");
            }
            return sSelect;
        }
        /// <summary>
        /// Returns 0 when the text does not parse, e.g. "" gives 0 and "12" gives 12, so the SQL
        /// below always gets a number.
        /// </summary>
        private long IdTablaNumerico()
        {
            long idTabla;
            long.TryParse(txtIdTabla.Text, out idTabla);
            return idTabla;
        }
        public override bool ValidarDatos(string Operacion)
        {
            string sError = string.Empty;
            bool bValido = true;
            vaciarErrores();
            // Each failed check sets its error icon, focuses the field and breaks out of the
            // switch, so only the first problem is reported; sError is shown once after the
            // switch.
            switch (Operacion)
            {
                case "Alta":
                case "Copiar":
                case "Modificacion":
                    if (string.IsNullOrEmpty(txtIdTabla.Text))
                    {                        
                        sError = GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                        error.SetError(txtIdTabla, sError);
                        sError = GarbeLor.AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", GarbeLor.AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdTabla"));
                        txtIdTabla.Focus();
                        bValido = false;
                        break;
                    }

                    // Uses the screen's own operation, so the duplicate lookup on IdEmpresa and
                    // IdTabla is skipped only when editing an existing row, whose code cannot
                    // change.
                    if (OperacionPantalla != "Modificacion")
                    {

                        string sCheckIdTabla = "SELECT count(1) FROM dat_tabla_teclas_vendedor WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdTabla=" + IdTablaNumerico();

                        if (System.Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sCheckIdTabla).ToString()) > 0)
                        {
                            sError = GarbeLor.AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                            error.SetError(txtIdTabla, sError);
                            txtIdTabla.Focus();
                            bValido = false;
                            break;
                        }
                    
                    }
                    if (string.IsNullOrEmpty(txtNombre.Text))
                    {
                        sError = GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                        error.SetError(txtNombre, sError);
                        sError = GarbeLor.AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", GarbeLor.AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_NombreTabla"));
                        txtNombre.Focus();
                        bValido = false;
                        break;
                    }

                    break;
                case "Baja":
                
                    string sCheckBalanza = string.Empty;

                    TablasDependientes = string.Empty;

                    // Counts scales of this company that point at this table, leaving out rows
                    // with Modificado = 1 and Operacion 'B'.
                    sCheckBalanza = "SELECT count(1) FROM dat_balanza WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdTablaTeclaVendedor =" + IdTablaNumerico() + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B'))";


                    if (System.Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sCheckBalanza).ToString()) > 0)
                    {
                        bValido = false;
                        // When such scales exist, the result of FrmConfirmacionBorrado.Borrar
                        // decides whether the delete goes ahead; with none, bValido stays true.
                        bValido = FrmConfirmacionBorrado.Borrar(tablaPantalla, dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]);
                    }
                    break;
            }
            // Only the failed required-field and duplicate checks leave sError set, so a delete
            // never shows this box.
            if (!string.IsNullOrEmpty(sError))
                GarbeLor.CustomMessageBox.Show(sError, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return bValido;
        }
        public override void vaciarErrores()
        {
            // Clears both error icons so marks from an earlier validation do not linger.
            error.SetError(txtIdTabla, string.Empty);
            error.SetError(txtNombre, string.Empty);

        }
        public override void CalcularDatos()
        {
            try
            {
                switch (OperacionPantalla)
                {
                    case "Alta":
                    case "Copiar":

                        int IdTabla;

                        // Proposes MAX(IdTabla) + 1 for this company: a maximum of 7 puts 8 in the
                        // box, and an empty result text starts at 1.
                        string sCheckIdTabla = "SELECT MAX(IdTabla) FROM dat_tabla_teclas_vendedor WHERE IdEmpresa = " + Globales.IdEmpresa;

                        if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sCheckIdTabla).ToString() == string.Empty)
                        { IdTabla = 1; }
                        else
                        { IdTabla = System.Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sCheckIdTabla).ToString());
                        IdTabla++; }
                                        
                        txtIdTabla.Text = IdTabla.ToString(); 
                        
                       

                        break;

                }
            }
            catch (Exception ex)
            { throw ex; }
        }

        public override void BloquearClaves()
        {

            switch (OperacionPantalla)
            {
                case "Modificacion":
                    // The code is the row's key and the duplicate check is skipped for
                    // modification, so the field is disabled.
                    txtIdTabla.Enabled= false;
                    break;

            }

        }
        #endregion

        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            Saco.ctrlNumerico_KeyPress(sender, e);
        }

        #region Vista Diseñador

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region CódigoGeneradoporelDiseñador



        /// <summary>
        /// txtIdTabla allows at most six characters, which keeps codes within 999999 and inside the
        /// long parsed by IdTablaNumerico.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtIdTabla = new System.Windows.Forms.TextBox();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.lblNombre = new System.Windows.Forms.Label();
            this.lbIdTabla = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(645, 46);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelOperacion.Location = new System.Drawing.Point(0, 216);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOperacionRegistro.Location = new System.Drawing.Point(277, 59);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEnvioAutom.Location = new System.Drawing.Point(537, 93);
            // 
            // txtIdTabla
            // 
            this.txtIdTabla.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdTabla.Font = new System.Drawing.Font("Arial", 15.75F);
            this.txtIdTabla.Location = new System.Drawing.Point(196, 109);
            this.txtIdTabla.MaxLength = 6;
            this.txtIdTabla.Name = "txtIdTabla";
            this.txtIdTabla.Size = new System.Drawing.Size(154, 32);
            this.txtIdTabla.TabIndex = 1;
            this.txtIdTabla.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // txtNombre
            // 
            this.txtNombre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombre.Location = new System.Drawing.Point(196, 150);
            this.txtNombre.MaxLength = 50;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(433, 32);
            this.txtNombre.TabIndex = 2;
            // 
            // lblNombre
            // 
            this.lblNombre.AutoEllipsis = true;
            this.lblNombre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombre.Location = new System.Drawing.Point(12, 153);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(170, 24);
            this.lblNombre.TabIndex = 98;
            this.lblNombre.Text = "Nombre:";
            // 
            // lbIdTabla
            // 
            this.lbIdTabla.AutoEllipsis = true;
            this.lbIdTabla.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIdTabla.Location = new System.Drawing.Point(12, 112);
            this.lbIdTabla.Name = "lbIdTabla";
            this.lbIdTabla.Size = new System.Drawing.Size(170, 24);
            this.lbIdTabla.TabIndex = 97;
            this.lbIdTabla.Text = "Código:";
            // 
            // frmTablaTeclasVendedor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 259);
            this.Controls.Add(this.txtIdTabla);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.lbIdTabla);
            this.Name = "FrmTablaTeclasVendedor";
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.lbIdTabla, 0);
            this.Controls.SetChildIndex(this.lblNombre, 0);
            this.Controls.SetChildIndex(this.txtNombre, 0);
            this.Controls.SetChildIndex(this.txtIdTabla, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion




    }
}

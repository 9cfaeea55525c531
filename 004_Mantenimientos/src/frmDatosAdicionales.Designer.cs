namespace Mantenimientos
{
    partial class frmDatosAdicionales : SolmeZo.frmHijoDetalle
    {
        /// <summary> 
        /// VariGable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén usando. 
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtValor = new System.Windows.Forms.TextBox();
            this.lblValor = new System.Windows.Forms.Label();
            this.lblLista = new System.Windows.Forms.Label();
            this.txtClave = new System.Windows.Forms.TextBox();
            this.lblClave = new System.Windows.Forms.Label();
            this.cboLista = new System.Windows.Forms.ComboBox();
            this.formResizer = new Resizer.FormResizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(661, 46);
            this.lblTitulo.Text = "Datos Adicionales";
            // 
            // panelOperacion
            // 
            this.panelOperacion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelOperacion.Location = new System.Drawing.Point(0, 286);
            this.panelOperacion.Size = new System.Drawing.Size(603, 41);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Location = new System.Drawing.Point(393, 59);
            this.lblOperacionRegistro.Size = new System.Drawing.Size(224, 19);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Location = new System.Drawing.Point(536, 52);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtValor);
            this.groupBox1.Controls.Add(this.lblValor);
            this.groupBox1.Controls.Add(this.lblLista);
            this.groupBox1.Controls.Add(this.txtClave);
            this.groupBox1.Controls.Add(this.lblClave);
            this.groupBox1.Controls.Add(this.cboLista);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 15.75F);
            this.groupBox1.Location = new System.Drawing.Point(12, 84);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(637, 177);
            this.groupBox1.TabIndex = 57;
            this.groupBox1.TabStop = false;
            // 
            // txtValor
            // 
            this.txtValor.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtValor.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValor.Location = new System.Drawing.Point(286, 132);
            this.txtValor.MaxLength = 32;
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(339, 32);
            this.txtValor.TabIndex = 1;
            // 
            // lblValor
            // 
            this.lblValor.AutoEllipsis = true;
            this.lblValor.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValor.Location = new System.Drawing.Point(10, 135);
            this.lblValor.Name = "lblValor";
            this.lblValor.Size = new System.Drawing.Size(263, 24);
            this.lblValor.TabIndex = 53;
            this.lblValor.Text = "Respuesta:";
            // 
            // lblLista
            // 
            this.lblLista.AutoEllipsis = true;
            this.lblLista.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLista.Location = new System.Drawing.Point(6, 27);
            this.lblLista.Name = "lblLista";
            this.lblLista.Size = new System.Drawing.Size(274, 24);
            this.lblLista.TabIndex = 50;
            this.lblLista.Text = "Tabla trazabilidad:";
            // 
            // txtClave
            // 
            this.txtClave.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtClave.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClave.Location = new System.Drawing.Point(286, 78);
            this.txtClave.MaxLength = 30;
            this.txtClave.Name = "txtClave";
            this.txtClave.Size = new System.Drawing.Size(339, 32);
            this.txtClave.TabIndex = 1;
            // 
            // lblClave
            // 
            this.lblClave.AutoEllipsis = true;
            this.lblClave.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClave.Location = new System.Drawing.Point(6, 81);
            this.lblClave.Name = "lblClave";
            this.lblClave.Size = new System.Drawing.Size(267, 24);
            this.lblClave.TabIndex = 51;
            this.lblClave.Text = "Clave:";
            // 
            // cboLista
            // 
            this.cboLista.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboLista.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLista.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cboLista.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLista.FormattingEnabled = true;
            this.cboLista.Location = new System.Drawing.Point(286, 24);
            this.cboLista.MaxLength = 30;
            this.cboLista.Name = "cboLista";
            this.cboLista.Size = new System.Drawing.Size(339, 32);
            this.cboLista.TabIndex = 0;
            this.cboLista.SelectedValueChanged += new System.EventHandler(this.cboLista_SelectedValueChanged);
            this.cboLista.TextChanged += new System.EventHandler(this.cboLista_TextChanged);
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 7;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // frmDatosAdicionales
            // 
            this.ClientSize = new System.Drawing.Size(661, 329);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Arial", 15.75F);
            this.Name = "frmDatosAdicionales";
            this.Load += new System.EventHandler(this.frmDatosAdicionales_Load);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblLista;
        private System.Windows.Forms.TextBox txtClave;
        private System.Windows.Forms.Label lblClave;
        private System.Windows.Forms.TextBox txtValor;
        private System.Windows.Forms.Label lblValor;
        public System.Windows.Forms.ComboBox cboLista;
        private Resizer.FormResizer formResizer;
    }
}

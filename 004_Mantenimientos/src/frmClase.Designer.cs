namespace Mantenimientos
{
    partial class frmClase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gDatos = new System.Windows.Forms.GroupBox();
            this.txtNombreClase = new System.Windows.Forms.TextBox();
            this.lblNombreClase = new System.Windows.Forms.Label();
            this.txtIdClase = new System.Windows.Forms.TextBox();
            this.lblIdClase = new System.Windows.Forms.Label();
            this.gParametrizaciones = new System.Windows.Forms.GroupBox();
            this.btnDatosAdicionales = new System.Windows.Forms.Button();
            this.btnBorrarParametro = new System.Windows.Forms.Button();
            this.grdDatos = new System.Windows.Forms.DataGridView();
            this.formResizer = new Resizer.FormResizer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboCodigoIAPeso = new System.Windows.Forms2.ComboBox();
            this.lblCodigoIAPeso = new System.Windows.Forms.Label();
            this.cboCodigoIALote = new System.Windows.Forms2.ComboBox();
            this.lblCodigoIALote = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.gDatos.SuspendLayout();
            this.gParametrizaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Text = "Clase";
            // 
            // panelOperacion
            // 
            this.panelOperacion.Location = new System.Drawing.Point(0, 628);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Location = new System.Drawing.Point(326, 59);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Location = new System.Drawing.Point(589, 52);
            // 
            // gDatos
            // 
            this.gDatos.Controls.Add(this.txtNombreClase);
            this.gDatos.Controls.Add(this.lblNombreClase);
            this.gDatos.Controls.Add(this.txtIdClase);
            this.gDatos.Controls.Add(this.lblIdClase);
            this.gDatos.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.gDatos.Location = new System.Drawing.Point(12, 81);
            this.gDatos.Name = "gDatos";
            this.gDatos.Size = new System.Drawing.Size(678, 140);
            this.gDatos.TabIndex = 0;
            this.gDatos.TabStop = false;
            this.gDatos.Text = "Datos";
            // 
            // txtNombreClase
            // 
            this.txtNombreClase.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtNombreClase.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreClase.Location = new System.Drawing.Point(260, 83);
            this.txtNombreClase.MaxLength = 25;
            this.txtNombreClase.Name = "txtNombreClase";
            this.txtNombreClase.Size = new System.Drawing.Size(403, 32);
            this.txtNombreClase.TabIndex = 1;
            this.txtNombreClase.TextChanged += new System.EventHandler(this.txtNombreClase_TextChanged);
            // 
            // lblNombreClase
            // 
            this.lblNombreClase.AutoEllipsis = true;
            this.lblNombreClase.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreClase.Location = new System.Drawing.Point(10, 86);
            this.lblNombreClase.Name = "lblNombreClase";
            this.lblNombreClase.Size = new System.Drawing.Size(238, 24);
            this.lblNombreClase.TabIndex = 55;
            this.lblNombreClase.Text = "Nombre clase:";
            // 
            // txtIdClase
            // 
            this.txtIdClase.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdClase.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdClase.Location = new System.Drawing.Point(260, 26);
            this.txtIdClase.MaxLength = 2;
            this.txtIdClase.Name = "txtIdClase";
            this.txtIdClase.Size = new System.Drawing.Size(255, 32);
            this.txtIdClase.TabIndex = 0;
            this.txtIdClase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblIdClase
            // 
            this.lblIdClase.AutoEllipsis = true;
            this.lblIdClase.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdClase.Location = new System.Drawing.Point(10, 34);
            this.lblIdClase.Name = "lblIdClase";
            this.lblIdClase.Size = new System.Drawing.Size(238, 24);
            this.lblIdClase.TabIndex = 54;
            this.lblIdClase.Text = "Código:";
            // 
            // gParametrizaciones
            // 
            this.gParametrizaciones.Controls.Add(this.btnDatosAdicionales);
            this.gParametrizaciones.Controls.Add(this.btnBorrarParametro);
            this.gParametrizaciones.Controls.Add(this.grdDatos);
            this.gParametrizaciones.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.gParametrizaciones.Location = new System.Drawing.Point(13, 358);
            this.gParametrizaciones.Name = "gParametrizaciones";
            this.gParametrizaciones.Size = new System.Drawing.Size(677, 246);
            this.gParametrizaciones.TabIndex = 2;
            this.gParametrizaciones.TabStop = false;
            this.gParametrizaciones.Tag = "F";
            this.gParametrizaciones.Text = "Parametrización";
            // 
            // btnDatosAdicionales
            // 
            this.btnDatosAdicionales.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDatosAdicionales.Location = new System.Drawing.Point(349, 16);
            this.btnDatosAdicionales.Name = "btnDatosAdicionales";
            this.btnDatosAdicionales.Size = new System.Drawing.Size(161, 29);
            this.btnDatosAdicionales.TabIndex = 2;
            this.btnDatosAdicionales.Text = "Datos adicionales";
            this.btnDatosAdicionales.UseVisualStyleBackColor = true;
            this.btnDatosAdicionales.Click += new System.EventHandler(this.btnDatosAdicionales_Click);
            // 
            // btnBorrarParametro
            // 
            this.btnBorrarParametro.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBorrarParametro.Location = new System.Drawing.Point(513, 16);
            this.btnBorrarParametro.Name = "btnBorrarParametro";
            this.btnBorrarParametro.Size = new System.Drawing.Size(161, 29);
            this.btnBorrarParametro.TabIndex = 3;
            this.btnBorrarParametro.Text = "Borrar Fila";
            this.btnBorrarParametro.UseVisualStyleBackColor = true;
            this.btnBorrarParametro.Click += new System.EventHandler(this.btnBorrarParametro_Click);
            // 
            // grdDatos
            // 
            this.grdDatos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdDatos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdDatos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDatos.EnableHeadersVisualStyles = false;
            this.grdDatos.Location = new System.Drawing.Point(3, 48);
            this.grdDatos.MultiSelect = false;
            this.grdDatos.Name = "grdDatos";
            this.grdDatos.RowHeadersVisible = false;
            this.grdDatos.RowTemplate.Height = 25;
            this.grdDatos.Size = new System.Drawing.Size(671, 195);
            this.grdDatos.TabIndex = 4;
            this.grdDatos.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.grdDatos_UserAddedRow);
            this.grdDatos.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDatos_CellValidated);
            this.grdDatos.Click += new System.EventHandler(this.grdDatos_Click);
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 7;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboCodigoIAPeso);
            this.groupBox1.Controls.Add(this.lblCodigoIAPeso);
            this.groupBox1.Controls.Add(this.cboCodigoIALote);
            this.groupBox1.Controls.Add(this.lblCodigoIALote);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(12, 217);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(678, 132);
            this.groupBox1.TabIndex = 115;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "EAN 128";
            // 
            // cboCodigoIAPeso
            // 
            this.cboCodigoIAPeso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCodigoIAPeso.FormattingEnabled = true;
            this.cboCodigoIAPeso.Location = new System.Drawing.Point(260, 80);
            this.cboCodigoIAPeso.Name = "cboCodigoIAPeso";
            this.cboCodigoIAPeso.Size = new System.Drawing.Size(403, 32);
            this.cboCodigoIAPeso.TabIndex = 60;
            // 
            // lblCodigoIAPeso
            // 
            this.lblCodigoIAPeso.AutoEllipsis = true;
            this.lblCodigoIAPeso.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoIAPeso.Location = new System.Drawing.Point(10, 83);
            this.lblCodigoIAPeso.Name = "lblCodigoIAPeso";
            this.lblCodigoIAPeso.Size = new System.Drawing.Size(238, 24);
            this.lblCodigoIAPeso.TabIndex = 59;
            this.lblCodigoIAPeso.Text = "Código IA para Peso:";
            // 
            // cboCodigoIALote
            // 
            this.cboCodigoIALote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCodigoIALote.FormattingEnabled = true;
            this.cboCodigoIALote.Location = new System.Drawing.Point(260, 31);
            this.cboCodigoIALote.Name = "cboCodigoIALote";
            this.cboCodigoIALote.Size = new System.Drawing.Size(403, 32);
            this.cboCodigoIALote.TabIndex = 58;
            // 
            // lblCodigoIALote
            // 
            this.lblCodigoIALote.AutoEllipsis = true;
            this.lblCodigoIALote.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoIALote.Location = new System.Drawing.Point(10, 34);
            this.lblCodigoIALote.Name = "lblCodigoIALote";
            this.lblCodigoIALote.Size = new System.Drawing.Size(238, 24);
            this.lblCodigoIALote.TabIndex = 56;
            this.lblCodigoIALote.Text = "Código IA para Lotes:";
            // 
            // frmClase
            // 
            this.ClientSize = new System.Drawing.Size(701, 671);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gDatos);
            this.Controls.Add(this.gParametrizaciones);
            this.Name = "frmClase";
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.gParametrizaciones, 0);
            this.Controls.SetChildIndex(this.gDatos, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.gDatos.ResumeLayout(false);
            this.gDatos.PerformLayout();
            this.gParametrizaciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gDatos;
        private System.Windows.Forms.TextBox txtNombreClase;
        private System.Windows.Forms.Label lblNombreClase;
        private System.Windows.Forms.TextBox txtIdClase;
        private System.Windows.Forms.Label lblIdClase;
        private System.Windows.Forms.GroupBox gParametrizaciones;
        private System.Windows.Forms.DataGridView grdDatos;
        private System.Windows.Forms.Button btnBorrarParametro;
        private System.Windows.Forms.Button btnDatosAdicionales;
        private Resizer.FormResizer formResizer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms2.ComboBox cboCodigoIAPeso;
        private System.Windows.Forms.Label lblCodigoIAPeso;
        private System.Windows.Forms2.ComboBox cboCodigoIALote;
        private System.Windows.Forms.Label lblCodigoIALote;


    }
}

namespace Mantenimientos.Customers
{
    partial class FrmArticuloBrarito
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label lblIdArticulo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.TextBox txtDescripcion;
        private DevExpress.XtraEditors.TextEdit txtPConIVA;
        private System.Windows.Forms.Label lblPConIVA;
        private System.Windows.Forms.Label lblTeclaDirecta;
        private System.Windows.Forms.TextBox txtTeclaDirecta;
        private System.Windows.Forms.Label lblTextoG;
        private System.Windows.Forms.TextBox txtTextoG;
        private System.Windows.Forms.Button btnBloquearPrecio;
		private System.Windows.Forms.Label lblSeccion;
        private System.Windows.Forms.ComboBox cboSeccion;
        private System.Windows.Forms.Label lblTexto3;
        private System.Windows.Forms.Label lblTexto5;
        private System.Windows.Forms.Label lblTexto4;
        private System.Windows.Forms.Label lblTexto2;
        private System.Windows.Forms.Label lblTexto1;
        private System.Windows.Forms.TextBox txtTexto1;
        private System.Windows.Forms.TextBox txtTexto2;
        private System.Windows.Forms.TextBox txtTexto3;
        private System.Windows.Forms.TextBox txtTexto4;
        private System.Windows.Forms.TextBox txtTexto5;
        private System.Windows.Forms.Label lblCaducidad;
        private System.Windows.Forms.TextBox txtDias;
        private System.Windows.Forms.Label lblDias;
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            lblIdArticulo = new System.Windows.Forms.Label();
            txtCodigo = new System.Windows.Forms.TextBox();
            lblDescripcion = new System.Windows.Forms.Label();
            txtDescripcion = new System.Windows.Forms.TextBox();
            txtPConIVA = new DevExpress.XtraEditors.TextEdit();
            lblPConIVA = new System.Windows.Forms.Label();
            lblTeclaDirecta = new System.Windows.Forms.Label();
            txtTeclaDirecta = new System.Windows.Forms.TextBox();
            lblTextoG = new System.Windows.Forms.Label();
            txtTextoG = new System.Windows.Forms.TextBox();
			btnBloquearPrecio = new System.Windows.Forms.Button();
			lblSeccion = new System.Windows.Forms.Label();
            cboSeccion = new System.Windows.Forms.ComboBox();
            lblTexto3 = new System.Windows.Forms.Label();
            lblTexto5 = new System.Windows.Forms.Label();
            lblTexto4 = new System.Windows.Forms.Label();
            lblTexto2 = new System.Windows.Forms.Label();
            lblTexto1 = new System.Windows.Forms.Label();
            txtTexto1 = new System.Windows.Forms.TextBox();
            txtTexto2 = new System.Windows.Forms.TextBox();
            txtTexto3 = new System.Windows.Forms.TextBox();
            txtTexto4 = new System.Windows.Forms.TextBox();
            txtTexto5 = new System.Windows.Forms.TextBox();
            lblCaducidad = new System.Windows.Forms.Label();
            txtDias = new System.Windows.Forms.TextBox();
            lblDias = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(error)).BeginInit();
            panelOperacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtPConIVA.Properties)).BeginInit();
            SuspendLayout();
            //
            // lblTitulo
            //
            lblTitulo.Dock = System.Windows.Forms.DockStyle.None;
            //
            // panelOperacion
            //
            panelOperacion.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            panelOperacion.Location = new System.Drawing.Point(0, 572);
            //
            // lblOperacionRegistro
            //
            lblOperacionRegistro.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            //
            // chkEnvioAutom
            //
            chkEnvioAutom.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            //
            // lblIdArticulo
            //
            lblIdArticulo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblIdArticulo.Location = new System.Drawing.Point(26, 83);
            lblIdArticulo.Name = "lblIdArticulo";
            lblIdArticulo.Size = new System.Drawing.Size(119, 25);
            lblIdArticulo.TabIndex = 61;
            lblIdArticulo.Text = "Código:";
            lblIdArticulo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtCodigo
            //
            txtCodigo.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            txtCodigo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtCodigo.ForeColor = System.Drawing.Color.DarkGray;
            txtCodigo.Location = new System.Drawing.Point(151, 80);
            txtCodigo.Name = "txtCodigo";
            txtCodigo.ReadOnly = true;
            txtCodigo.Size = new System.Drawing.Size(201, 26);
            txtCodigo.TabIndex = 0;
            //
            // lblDescripcion
            //
            lblDescripcion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblDescripcion.Location = new System.Drawing.Point(26, 115);
            lblDescripcion.Name = "lblDescripcion";
            lblDescripcion.Size = new System.Drawing.Size(119, 25);
            lblDescripcion.TabIndex = 63;
            lblDescripcion.Text = "Descripcion:";
            lblDescripcion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtDescripcion
            //
            txtDescripcion.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            txtDescripcion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDescripcion.ForeColor = System.Drawing.Color.DarkGray;
            txtDescripcion.Location = new System.Drawing.Point(151, 112);
            txtDescripcion.Name = "txtDescripcion";
            txtDescripcion.ReadOnly = true;
            txtDescripcion.Size = new System.Drawing.Size(507, 26);
            txtDescripcion.TabIndex = 1;
            txtDescripcion.TextChanged += new System.EventHandler(txtDescripcion_TextChanged);
            //
            // txtPConIVA
            //
            txtPConIVA.Location = new System.Drawing.Point(151, 145);
            txtPConIVA.Name = "txtPConIVA";
            txtPConIVA.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            txtPConIVA.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPConIVA.Properties.Appearance.ForeColor = System.Drawing.Color.DarkGray;
            txtPConIVA.Properties.Appearance.Options.UseBackColor = true;
            txtPConIVA.Properties.Appearance.Options.UseFont = true;
            txtPConIVA.Properties.Appearance.Options.UseForeColor = true;
            txtPConIVA.Properties.LookAndFeel.SkinName = "Money Twins";
            txtPConIVA.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            txtPConIVA.Properties.LookAndFeel.UseWindowsXPTheme = true;
            txtPConIVA.Properties.Mask.EditMask = "f2";
            txtPConIVA.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtPConIVA.Properties.Mask.UseMaskAsDisplayFormat = true;
            txtPConIVA.Properties.ReadOnly = true;
            txtPConIVA.Size = new System.Drawing.Size(201, 25);
            txtPConIVA.TabIndex = 2;
            txtPConIVA.TextChanged += new System.EventHandler(txtGeneral_TextChanged);
            //
            // lblPConIVA
            //
            lblPConIVA.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblPConIVA.Location = new System.Drawing.Point(26, 147);
            lblPConIVA.Name = "lblPConIVA";
            lblPConIVA.Size = new System.Drawing.Size(119, 25);
            lblPConIVA.TabIndex = 66;
            lblPConIVA.Text = "P. con IVA:";
            lblPConIVA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblTeclaDirecta
            //
            lblTeclaDirecta.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTeclaDirecta.Location = new System.Drawing.Point(26, 243);
            lblTeclaDirecta.Name = "lblTeclaDirecta";
            lblTeclaDirecta.Size = new System.Drawing.Size(119, 25);
            lblTeclaDirecta.TabIndex = 67;
            lblTeclaDirecta.Text = "Tecla directa:";
            lblTeclaDirecta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtTeclaDirecta
            //
            txtTeclaDirecta.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTeclaDirecta.Location = new System.Drawing.Point(151, 240);
            txtTeclaDirecta.MaxLength = 3;
            txtTeclaDirecta.Name = "txtTeclaDirecta";
            txtTeclaDirecta.Size = new System.Drawing.Size(87, 26);
            txtTeclaDirecta.TabIndex = 6;
            txtTeclaDirecta.TextChanged += new System.EventHandler(txtGeneral_TextChanged);
            txtTeclaDirecta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtNumerico_KeyPress);
            //
            // lblTextoG
            //
            lblTextoG.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTextoG.Location = new System.Drawing.Point(26, 435);
            lblTextoG.Name = "lblTextoG";
            lblTextoG.Size = new System.Drawing.Size(119, 25);
            lblTextoG.TabIndex = 71;
            lblTextoG.Text = "Texto G:";
            lblTextoG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtTextoG
            //
            txtTextoG.BackColor = System.Drawing.Color.White;
            txtTextoG.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTextoG.ForeColor = System.Drawing.Color.Black;
            txtTextoG.Location = new System.Drawing.Point(151, 432);
            txtTextoG.MaxLength = 3000;
            txtTextoG.Multiline = true;
            txtTextoG.Name = "txtTextoG";
            txtTextoG.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtTextoG.Size = new System.Drawing.Size(507, 119);
            txtTextoG.TabIndex = 12;
            txtTextoG.TextChanged += new System.EventHandler(txtTextoG_TextChanged);
			//
			// btnBloquearPrecio
			//
			btnBloquearPrecio.BackgroundImage = global::Mantenimientos.Properties.Resources.Candado_cerrado;
			btnBloquearPrecio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			btnBloquearPrecio.Location = new System.Drawing.Point(362, 141);
			btnBloquearPrecio.Name = "btnBloquearPrecio";
			btnBloquearPrecio.Size = new System.Drawing.Size(35, 33);
			btnBloquearPrecio.TabIndex = 74;
			btnBloquearPrecio.TabStop = false;
			btnBloquearPrecio.Tag = "1";
			btnBloquearPrecio.UseVisualStyleBackColor = true;
			btnBloquearPrecio.Visible = false;
			btnBloquearPrecio.Click += new System.EventHandler(btnBloquearPrecio_Click);
            //
            // lblSeccion
            //
            lblSeccion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSeccion.Location = new System.Drawing.Point(26, 179);
            lblSeccion.Name = "lblSeccion";
            lblSeccion.Size = new System.Drawing.Size(119, 25);
            lblSeccion.TabIndex = 75;
            lblSeccion.Text = "Seccion:";
            lblSeccion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // cboSeccion
            //
            cboSeccion.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            cboSeccion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSeccion.Enabled = false;
            cboSeccion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cboSeccion.FormattingEnabled = true;
            cboSeccion.Location = new System.Drawing.Point(151, 176);
            cboSeccion.Name = "cboSeccion";
            cboSeccion.Size = new System.Drawing.Size(201, 26);
            cboSeccion.TabIndex = 3;
            cboSeccion.SelectedValueChanged += new System.EventHandler(txtGeneral_TextChanged);
            //
            // lblTexto3
            //
            lblTexto3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTexto3.Location = new System.Drawing.Point(26, 339);
            lblTexto3.Name = "lblTexto3";
            lblTexto3.Size = new System.Drawing.Size(119, 25);
            lblTexto3.TabIndex = 81;
            lblTexto3.Text = "Texto 3:";
            lblTexto3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblTexto5
            //
            lblTexto5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTexto5.Location = new System.Drawing.Point(26, 403);
            lblTexto5.Name = "lblTexto5";
            lblTexto5.Size = new System.Drawing.Size(119, 25);
            lblTexto5.TabIndex = 80;
            lblTexto5.Text = "Texto 5:";
            lblTexto5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblTexto4
            //
            lblTexto4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTexto4.Location = new System.Drawing.Point(26, 371);
            lblTexto4.Name = "lblTexto4";
            lblTexto4.Size = new System.Drawing.Size(119, 25);
            lblTexto4.TabIndex = 79;
            lblTexto4.Text = "Texto 4:";
            lblTexto4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblTexto2
            //
            lblTexto2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTexto2.Location = new System.Drawing.Point(26, 307);
            lblTexto2.Name = "lblTexto2";
            lblTexto2.Size = new System.Drawing.Size(119, 25);
            lblTexto2.TabIndex = 78;
            lblTexto2.Text = "Texto 2:";
            lblTexto2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblTexto1
            //
            lblTexto1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTexto1.Location = new System.Drawing.Point(26, 275);
            lblTexto1.Name = "lblTexto1";
            lblTexto1.Size = new System.Drawing.Size(119, 25);
            lblTexto1.TabIndex = 77;
            lblTexto1.Text = "Texto 1:";
            lblTexto1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtTexto1
            //
            txtTexto1.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            txtTexto1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTexto1.ForeColor = System.Drawing.Color.DarkGray;
            txtTexto1.Location = new System.Drawing.Point(151, 272);
            txtTexto1.Name = "txtTexto1";
            txtTexto1.ReadOnly = true;
            txtTexto1.Size = new System.Drawing.Size(507, 26);
            txtTexto1.TabIndex = 7;
            txtTexto1.TextChanged += new System.EventHandler(txtTexto_TextChanged);
            //
            // txtTexto2
            //
            txtTexto2.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            txtTexto2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTexto2.ForeColor = System.Drawing.Color.DarkGray;
            txtTexto2.Location = new System.Drawing.Point(151, 304);
            txtTexto2.Name = "txtTexto2";
            txtTexto2.ReadOnly = true;
            txtTexto2.Size = new System.Drawing.Size(507, 26);
            txtTexto2.TabIndex = 8;
            txtTexto2.TextChanged += new System.EventHandler(txtTexto_TextChanged);
            //
            // txtTexto3
            //
            txtTexto3.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            txtTexto3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTexto3.ForeColor = System.Drawing.Color.DarkGray;
            txtTexto3.Location = new System.Drawing.Point(151, 336);
            txtTexto3.Name = "txtTexto3";
            txtTexto3.ReadOnly = true;
            txtTexto3.Size = new System.Drawing.Size(507, 26);
            txtTexto3.TabIndex = 9;
            txtTexto3.TextChanged += new System.EventHandler(txtTexto_TextChanged);
            //
            // txtTexto4
            //
            txtTexto4.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            txtTexto4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTexto4.ForeColor = System.Drawing.Color.DarkGray;
            txtTexto4.Location = new System.Drawing.Point(151, 368);
            txtTexto4.Name = "txtTexto4";
            txtTexto4.ReadOnly = true;
            txtTexto4.Size = new System.Drawing.Size(507, 26);
            txtTexto4.TabIndex = 10;
            txtTexto4.TextChanged += new System.EventHandler(txtTexto_TextChanged);
            //
            // txtTexto5
            //
            txtTexto5.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            txtTexto5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTexto5.ForeColor = System.Drawing.Color.DarkGray;
            txtTexto5.Location = new System.Drawing.Point(151, 400);
            txtTexto5.Name = "txtTexto5";
            txtTexto5.ReadOnly = true;
            txtTexto5.Size = new System.Drawing.Size(507, 26);
            txtTexto5.TabIndex = 11;
            txtTexto5.TextChanged += new System.EventHandler(txtTexto_TextChanged);
            //
            // lblCaducidad
            //
            lblCaducidad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCaducidad.Location = new System.Drawing.Point(26, 211);
            lblCaducidad.Name = "lblCaducidad";
            lblCaducidad.Size = new System.Drawing.Size(119, 25);
            lblCaducidad.TabIndex = 87;
            lblCaducidad.Text = "Caducidad:";
            lblCaducidad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtDias
            //
            txtDias.BackColor = System.Drawing.Color.White;
            txtDias.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDias.ForeColor = System.Drawing.Color.Black;
            txtDias.Location = new System.Drawing.Point(151, 208);
            txtDias.MaxLength = 3;
            txtDias.Name = "txtDias";
            txtDias.Size = new System.Drawing.Size(87, 26);
            txtDias.TabIndex = 4;
            txtDias.TextChanged += new System.EventHandler(txtGeneral_TextChanged);
            txtDias.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtNumerico_KeyPress);
            //
            // lblDias
            //
            lblDias.AutoSize = true;
            lblDias.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblDias.Location = new System.Drawing.Point(244, 214);
            lblDias.Name = "lblDias";
            lblDias.Size = new System.Drawing.Size(41, 19);
            lblDias.TabIndex = 90;
            lblDias.Text = "días";
            //
            // FrmArticuloBrarito
            //
            AcceptButton = btnAceptar;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(701, 613);
            Controls.Add(lblDias);
            Controls.Add(txtDias);
            Controls.Add(lblCaducidad);
            Controls.Add(txtTexto5);
            Controls.Add(txtTexto4);
            Controls.Add(txtTexto3);
            Controls.Add(txtTexto2);
            Controls.Add(txtTexto1);
            Controls.Add(lblTexto3);
            Controls.Add(lblTexto4);
            Controls.Add(lblTexto2);
            Controls.Add(lblTexto1);
            Controls.Add(cboSeccion);
            Controls.Add(btnBloquearPrecio);
            Controls.Add(lblTextoG);
            Controls.Add(txtTextoG);
            Controls.Add(lblTeclaDirecta);
            Controls.Add(txtTeclaDirecta);
            Controls.Add(lblPConIVA);
            Controls.Add(txtPConIVA);
            Controls.Add(lblDescripcion);
            Controls.Add(txtDescripcion);
            Controls.Add(lblIdArticulo);
            Controls.Add(txtCodigo);
            Controls.Add(lblTexto5);
            Controls.Add(lblSeccion);
            Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            KeyPreview = false;
            Name = "FrmArticuloBrarito";
            Controls.SetChildIndex(panelOperacion, 0);
            Controls.SetChildIndex(lblSeccion, 0);
            Controls.SetChildIndex(lblTexto5, 0);
            Controls.SetChildIndex(txtCodigo, 0);
            Controls.SetChildIndex(lblIdArticulo, 0);
            Controls.SetChildIndex(chkEnvioAutom, 0);
            Controls.SetChildIndex(lblOperacionRegistro, 0);
            Controls.SetChildIndex(lblTitulo, 0);
            Controls.SetChildIndex(txtDescripcion, 0);
            Controls.SetChildIndex(lblDescripcion, 0);
            Controls.SetChildIndex(txtPConIVA, 0);
            Controls.SetChildIndex(lblPConIVA, 0);
            Controls.SetChildIndex(txtTeclaDirecta, 0);
            Controls.SetChildIndex(lblTeclaDirecta, 0);
            Controls.SetChildIndex(txtTextoG, 0);
            Controls.SetChildIndex(lblTextoG, 0);
            Controls.SetChildIndex(btnBloquearPrecio, 0);
            Controls.SetChildIndex(cboSeccion, 0);
            Controls.SetChildIndex(lblTexto1, 0);
            Controls.SetChildIndex(lblTexto2, 0);
            Controls.SetChildIndex(lblTexto4, 0);
            Controls.SetChildIndex(lblTexto3, 0);
            Controls.SetChildIndex(txtTexto1, 0);
            Controls.SetChildIndex(txtTexto2, 0);
            Controls.SetChildIndex(txtTexto3, 0);
            Controls.SetChildIndex(txtTexto4, 0);
            Controls.SetChildIndex(txtTexto5, 0);
            Controls.SetChildIndex(lblCaducidad, 0);
            Controls.SetChildIndex(txtDias, 0);
            Controls.SetChildIndex(lblDias, 0);
            ((System.ComponentModel.ISupportInitialize)(error)).EndInit();
            panelOperacion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(txtPConIVA.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

    }
}

namespace LBS
{
    partial class FrmAcercaDe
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAcercaDe));
            this.gbVersiones = new System.Windows.Forms.GroupBox();
            this.lblVersionNucleoComunicaciones = new System.Windows.Forms.Label();
            this.lblVNucleoComunicaciones = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblVersionScope = new System.Windows.Forms.Label();
            this.lblVScope = new System.Windows.Forms.Label();
            this.lblVPrograma = new System.Windows.Forms.Label();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.picEmpresa = new System.Windows.Forms.PictureBox();
            this.gbVersiones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(548, 46);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(493, 362);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(447, 362);
            this.btnAceptar.Visible = false;
            // 
            // gbVersiones
            // 
            this.gbVersiones.Controls.Add(this.lblVersionNucleoComunicaciones);
            this.gbVersiones.Controls.Add(this.lblVNucleoComunicaciones);
            this.gbVersiones.Controls.Add(this.lblVersion);
            this.gbVersiones.Controls.Add(this.lblVersionScope);
            this.gbVersiones.Controls.Add(this.lblVScope);
            this.gbVersiones.Controls.Add(this.lblVPrograma);
            this.gbVersiones.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbVersiones.Location = new System.Drawing.Point(28, 216);
            this.gbVersiones.Name = "gbVersiones";
            this.gbVersiones.Size = new System.Drawing.Size(505, 140);
            this.gbVersiones.TabIndex = 48;
            this.gbVersiones.TabStop = false;
            this.gbVersiones.Text = "Versiones";
            // 
            // lblVersionNucleoComunicaciones
            // 
            this.lblVersionNucleoComunicaciones.AutoSize = true;
            this.lblVersionNucleoComunicaciones.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersionNucleoComunicaciones.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblVersionNucleoComunicaciones.Location = new System.Drawing.Point(374, 91);
            this.lblVersionNucleoComunicaciones.Name = "lblVersionNucleoComunicaciones";
            this.lblVersionNucleoComunicaciones.Size = new System.Drawing.Size(87, 24);
            this.lblVersionNucleoComunicaciones.TabIndex = 45;
            this.lblVersionNucleoComunicaciones.Text = "V.100-A";
            // 
            // lblVNucleoComunicaciones
            // 
            this.lblVNucleoComunicaciones.AutoSize = true;
            this.lblVNucleoComunicaciones.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVNucleoComunicaciones.Location = new System.Drawing.Point(15, 96);
            this.lblVNucleoComunicaciones.Name = "lblVNucleoComunicaciones";
            this.lblVNucleoComunicaciones.Size = new System.Drawing.Size(260, 19);
            this.lblVNucleoComunicaciones.TabIndex = 44;
            this.lblVNucleoComunicaciones.Text = "Versión nucleo comunicaciones:";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblVersion.Location = new System.Drawing.Point(374, 27);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(87, 24);
            this.lblVersion.TabIndex = 39;
            this.lblVersion.Text = "V 100-A";
            // 
            // lblVersionScope
            // 
            this.lblVersionScope.AutoSize = true;
            this.lblVersionScope.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersionScope.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblVersionScope.Location = new System.Drawing.Point(374, 58);
            this.lblVersionScope.Name = "lblVersionScope";
            this.lblVersionScope.Size = new System.Drawing.Size(87, 24);
            this.lblVersionScope.TabIndex = 43;
            this.lblVersionScope.Text = "V.100-A";
            // 
            // lblVScope
            // 
            this.lblVScope.AutoSize = true;
            this.lblVScope.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVScope.Location = new System.Drawing.Point(15, 63);
            this.lblVScope.Name = "lblVScope";
            this.lblVScope.Size = new System.Drawing.Size(166, 19);
            this.lblVScope.TabIndex = 41;
            this.lblVScope.Text = "Versión DalbebexScope:";
            // 
            // lblVPrograma
            // 
            this.lblVPrograma.AutoSize = true;
            this.lblVPrograma.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVPrograma.Location = new System.Drawing.Point(15, 32);
            this.lblVPrograma.Name = "lblVPrograma";
            this.lblVPrograma.Size = new System.Drawing.Size(111, 19);
            this.lblVPrograma.TabIndex = 42;
            this.lblVPrograma.Text = "Versión LBS:";
            // 
            // lblDireccion
            // 
            this.lblDireccion.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDireccion.Location = new System.Drawing.Point(338, 68);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.Size = new System.Drawing.Size(206, 134);
            this.lblDireccion.TabIndex = 47;
            this.lblDireccion.Text = "DALBEBEX, S.A.                          Calle Ejemplo, nº 1        (Pol. Ind. Ejemplo)                 00000 Ciudad (Provincia) Tlfno. (+00) 000 00 00 00";
            // 
            // lblCopyright
            // 
            this.lblCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopyright.Location = new System.Drawing.Point(44, 374);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(161, 16);
            this.lblCopyright.TabIndex = 46;
            this.lblCopyright.Text = "(c) Copyright DALBEBEX S.A.";
            this.lblCopyright.Visible = false;
            // 
            // picEmpresa
            // 
            this.picEmpresa.Image = global::LBS.Properties.Resources.LogoDalbebexAzul;
            this.picEmpresa.Location = new System.Drawing.Point(28, 68);
            this.picEmpresa.Name = "picEmpresa";
            this.picEmpresa.Size = new System.Drawing.Size(294, 134);
            this.picEmpresa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEmpresa.TabIndex = 45;
            this.picEmpresa.TabStop = false;
            // 
            // FrmAcercaDe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(548, 414);
            this.Controls.Add(this.gbVersiones);
            this.Controls.Add(this.lblDireccion);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.picEmpresa);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAcercaDe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.btnAceptar, 0);
            this.Controls.SetChildIndex(this.picEmpresa, 0);
            this.Controls.SetChildIndex(this.lblCopyright, 0);
            this.Controls.SetChildIndex(this.lblDireccion, 0);
            this.Controls.SetChildIndex(this.gbVersiones, 0);
            this.gbVersiones.ResumeLayout(false);
            this.gbVersiones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gbVersiones;
        private System.Windows.Forms.Label lblVersionNucleoComunicaciones;
        private System.Windows.Forms.Label lblVNucleoComunicaciones;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblVersionScope;
        private System.Windows.Forms.Label lblVScope;
        private System.Windows.Forms.Label lblVPrograma;
        private System.Windows.Forms.Label lblDireccion;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.PictureBox picEmpresa;
    }
}

namespace LBS
{
    partial class FrmAcceso
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bAceptar;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Label lblAcceso;
        private System.Windows.Forms.TextBox txtClave;
        private System.Windows.Forms.CheckBox chkRecorPassword;
        private System.Windows.Forms.PictureBox picEmpresa;
        private System.Windows.Forms.Button btnCerrar;
        private DevExpress.XtraEditors.LabelControl lblVersion;
        private System.Windows.Forms.ErrorProvider errorLbs;
        private Resizer.FormResizer formResizer;
        private System.Windows.Forms.PictureBox picSoftware;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAcceso));
            this.lblUsuario = new System.Windows.Forms.Label();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.lblAcceso = new System.Windows.Forms.Label();
            this.txtClave = new System.Windows.Forms.TextBox();
            this.chkRecorPassword = new System.Windows.Forms.CheckBox();
            this.lblVersion = new DevExpress.XtraEditors.LabelControl();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.picEmpresa = new System.Windows.Forms.PictureBox();
            this.bAceptar = new System.Windows.Forms.Button();
            this.errorLbs = new System.Windows.Forms.ErrorProvider(this.components);
            this.formResizer = new Resizer.FormResizer(this.components);
            this.picSoftware = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorLbs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoftware)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUsuario
            // 
            this.lblUsuario.BackColor = System.Drawing.Color.Transparent;
            this.lblUsuario.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuario.ForeColor = System.Drawing.Color.White;
            this.lblUsuario.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUsuario.Location = new System.Drawing.Point(92, 211);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(246, 40);
            this.lblUsuario.TabIndex = 57;
            this.lblUsuario.Text = "Usuario:";
            this.lblUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUsuario
            // 
            this.txtUsuario.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.txtUsuario.Location = new System.Drawing.Point(341, 211);
            this.txtUsuario.MaxLength = 20;
            this.txtUsuario.Multiline = true;
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(407, 40);
            this.txtUsuario.TabIndex = 53;
            this.txtUsuario.Leave += new System.EventHandler(this.txtUsuario_Leave);
            // 
            // lblAcceso
            // 
            this.lblAcceso.BackColor = System.Drawing.Color.Transparent;
            this.lblAcceso.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcceso.ForeColor = System.Drawing.Color.White;
            this.lblAcceso.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAcceso.Location = new System.Drawing.Point(92, 277);
            this.lblAcceso.Name = "lblAcceso";
            this.lblAcceso.Size = new System.Drawing.Size(247, 40);
            this.lblAcceso.TabIndex = 58;
            this.lblAcceso.Text = "Contraseña:";
            this.lblAcceso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtClave
            // 
            this.txtClave.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.txtClave.Location = new System.Drawing.Point(341, 277);
            this.txtClave.MaxLength = 20;
            this.txtClave.Name = "txtClave";
            this.txtClave.PasswordChar = '*';
            this.txtClave.Size = new System.Drawing.Size(407, 39);
            this.txtClave.TabIndex = 54;
            this.txtClave.UseSystemPasswordChar = true;
            // 
            // chkRecorPassword
            // 
            this.chkRecorPassword.AutoSize = true;
            this.chkRecorPassword.BackColor = System.Drawing.Color.Transparent;
            this.chkRecorPassword.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.chkRecorPassword.ForeColor = System.Drawing.Color.White;
            this.chkRecorPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRecorPassword.Location = new System.Drawing.Point(341, 337);
            this.chkRecorPassword.Name = "chkRecorPassword";
            this.chkRecorPassword.Size = new System.Drawing.Size(232, 33);
            this.chkRecorPassword.TabIndex = 55;
            this.chkRecorPassword.Text = "Recordar Usuario";
            this.chkRecorPassword.UseVisualStyleBackColor = false;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersion.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblVersion.Appearance.Options.UseBackColor = true;
            this.lblVersion.Appearance.Options.UseFont = true;
            this.lblVersion.Appearance.Options.UseForeColor = true;
            this.lblVersion.Location = new System.Drawing.Point(822, 725);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(76, 24);
            this.lblVersion.TabIndex = 223;
            this.lblVersion.Text = "Version";
            // 
            // btnCerrar
            // 
            this.btnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCerrar.BackgroundImage = global::LBS.Properties.Resources.RojoTecla80x40;
            this.btnCerrar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnCerrar.Image = global::LBS.Properties.Resources.ACruzBlanca27x27;
            this.btnCerrar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCerrar.Location = new System.Drawing.Point(962, 715);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(40, 40);
            this.btnCerrar.TabIndex = 224;
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // picEmpresa
            // 
            this.picEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picEmpresa.BackColor = System.Drawing.Color.Transparent;
            this.picEmpresa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picEmpresa.Image = ((System.Drawing.Image)(resources.GetObject("picEmpresa.Image")));
            this.picEmpresa.Location = new System.Drawing.Point(17, 701);
            this.picEmpresa.Name = "picEmpresa";
            this.picEmpresa.Size = new System.Drawing.Size(182, 62);
            this.picEmpresa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEmpresa.TabIndex = 222;
            this.picEmpresa.TabStop = false;
            // 
            // bAceptar
            // 
            this.bAceptar.BackgroundImage = global::LBS.Properties.Resources.tecla_inicio_azul;
            this.bAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bAceptar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAceptar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.bAceptar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.bAceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bAceptar.Location = new System.Drawing.Point(788, 214);
            this.bAceptar.Name = "bAceptar";
            this.bAceptar.Size = new System.Drawing.Size(105, 105);
            this.bAceptar.TabIndex = 56;
            this.bAceptar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bAceptar.UseVisualStyleBackColor = true;
            this.bAceptar.Click += new System.EventHandler(this.bAceptar_Click);
            // 
            // errorLbs
            // 
            this.errorLbs.ContainerControl = this;
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 1;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // picSoftware
            // 
            this.picSoftware.BackColor = System.Drawing.Color.Transparent;
            this.picSoftware.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSoftware.Image = global::LBS.Properties.Resources.LBS_completo;
            this.picSoftware.Location = new System.Drawing.Point(710, 38);
            this.picSoftware.Name = "picSoftware";
            this.picSoftware.Size = new System.Drawing.Size(275, 112);
            this.picSoftware.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSoftware.TabIndex = 225;
            this.picSoftware.TabStop = false;
            // 
            // FrmAcceso
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::LBS.Properties.Resources.AccesoLBS;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.picSoftware);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.picEmpresa);
            this.Controls.Add(this.bAceptar);
            this.Controls.Add(this.lblUsuario);
            this.Controls.Add(this.txtUsuario);
            this.Controls.Add(this.lblAcceso);
            this.Controls.Add(this.txtClave);
            this.Controls.Add(this.chkRecorPassword);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAcceso";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LBS";
            this.Load += new System.EventHandler(this.FrmAcceso_Load);
            this.Shown += new System.EventHandler(this.FrmAcceso_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorLbs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoftware)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

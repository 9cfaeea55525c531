namespace DORROREL
{
    partial class FrmSitioFtp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSitioFtp));
            this.gbServidorFtp = new GarbeLor.OtherControls.Grouper();
            this.txtContrasenia = new System.Windows.Forms.TextBox();
            this.chkMostrarTexto = new System.Windows.Forms.CheckBox();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.txtServidor = new System.Windows.Forms.TextBox();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.txtIdFtp = new System.Windows.Forms.TextBox();
            this.sePuerto = new DevExpress.XtraEditors.SpinEdit();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblPuerto = new System.Windows.Forms.Label();
            this.lblNombre = new System.Windows.Forms.Label();
            this.lblServidor = new System.Windows.Forms.Label();
            this.lblIdFtp = new System.Windows.Forms.Label();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.lblSitioFtp = new System.Windows.Forms.Label();
            this.formResizer = new Resizer.FormResizer(this.components);
            this.panelForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.gbServidorFtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sePuerto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(937, 46);
            // 
            // panelForm
            // 
            this.panelForm.Controls.Add(this.gbServidorFtp);
            this.panelForm.Size = new System.Drawing.Size(938, 401);
            this.panelForm.Controls.SetChildIndex(this.panelOperacion, 0);
            this.panelForm.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.panelForm.Controls.SetChildIndex(this.btnDown, 0);
            this.panelForm.Controls.SetChildIndex(this.btnClose, 0);
            this.panelForm.Controls.SetChildIndex(this.btnUp, 0);
            this.panelForm.Controls.SetChildIndex(this.btnAceptar, 0);
            this.panelForm.Controls.SetChildIndex(this.panelOcultar, 0);
            this.panelForm.Controls.SetChildIndex(this.gbServidorFtp, 0);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(840, 352);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Location = new System.Drawing.Point(560, 9);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(886, 352);
            // 
            // btnDown
            // 
            this.btnDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDown.BackgroundImage")));
            this.btnDown.Location = new System.Drawing.Point(776, 352);
            // 
            // btnUp
            // 
            this.btnUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp.BackgroundImage")));
            this.btnUp.Location = new System.Drawing.Point(729, 352);
            // 
            // panelOcultar
            // 
            this.panelOcultar.Location = new System.Drawing.Point(457, 21);
            // 
            // gbServidorFtp
            // 
            this.gbServidorFtp.BackgroundColor = System.Drawing.Color.LightGray;
            this.gbServidorFtp.BackgroundGradientColor = System.Drawing.Color.White;
            this.gbServidorFtp.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
            this.gbServidorFtp.BorderColor = System.Drawing.Color.White;
            this.gbServidorFtp.BorderThickness = 1F;
            this.gbServidorFtp.Controls.Add(this.txtContrasenia);
            this.gbServidorFtp.Controls.Add(this.chkMostrarTexto);
            this.gbServidorFtp.Controls.Add(this.txtUsuario);
            this.gbServidorFtp.Controls.Add(this.txtServidor);
            this.gbServidorFtp.Controls.Add(this.txtNombre);
            this.gbServidorFtp.Controls.Add(this.txtIdFtp);
            this.gbServidorFtp.Controls.Add(this.sePuerto);
            this.gbServidorFtp.Controls.Add(this.lblPassword);
            this.gbServidorFtp.Controls.Add(this.lblPuerto);
            this.gbServidorFtp.Controls.Add(this.lblNombre);
            this.gbServidorFtp.Controls.Add(this.lblServidor);
            this.gbServidorFtp.Controls.Add(this.lblIdFtp);
            this.gbServidorFtp.Controls.Add(this.lblUsuario);
            this.gbServidorFtp.Controls.Add(this.lblSitioFtp);
            this.gbServidorFtp.CustomGroupBoxColor = System.Drawing.Color.White;
            this.gbServidorFtp.GroupImage = null;
            this.gbServidorFtp.GroupTitle = "";
            this.gbServidorFtp.Location = new System.Drawing.Point(22, 42);
            this.gbServidorFtp.Name = "gbServidorFtp";
            this.gbServidorFtp.Padding = new System.Windows.Forms.Padding(20);
            this.gbServidorFtp.PaintGroupBox = false;
            this.gbServidorFtp.RoundCorners = 10;
            this.gbServidorFtp.ShadowColor = System.Drawing.Color.DarkGray;
            this.gbServidorFtp.ShadowControl = false;
            this.gbServidorFtp.ShadowThickness = 3;
            this.gbServidorFtp.Size = new System.Drawing.Size(900, 297);
            this.gbServidorFtp.TabIndex = 270;
            // 
            // txtContrasenia
            // 
            this.txtContrasenia.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContrasenia.Location = new System.Drawing.Point(199, 201);
            this.txtContrasenia.MaxLength = 100;
            this.txtContrasenia.Name = "txtContrasenia";
            this.txtContrasenia.PasswordChar = '*';
            this.txtContrasenia.Size = new System.Drawing.Size(436, 32);
            this.txtContrasenia.TabIndex = 280;
            this.txtContrasenia.TextChanged += new System.EventHandler(this.txtContrasenia_TextChanged);
            // 
            // chkMostrarTexto
            // 
            this.chkMostrarTexto.AutoSize = true;
            this.chkMostrarTexto.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMostrarTexto.Location = new System.Drawing.Point(199, 246);
            this.chkMostrarTexto.Name = "chkMostrarTexto";
            this.chkMostrarTexto.Size = new System.Drawing.Size(212, 28);
            this.chkMostrarTexto.TabIndex = 279;
            this.chkMostrarTexto.Text = "Mostrar contraseña";
            this.chkMostrarTexto.UseVisualStyleBackColor = true;
            this.chkMostrarTexto.CheckedChanged += new System.EventHandler(this.chkMostrarTexto_CheckedChanged);
            // 
            // txtUsuario
            // 
            this.txtUsuario.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsuario.Location = new System.Drawing.Point(199, 158);
            this.txtUsuario.MaxLength = 100;
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(436, 32);
            this.txtUsuario.TabIndex = 279;
            this.txtUsuario.TextChanged += new System.EventHandler(this.txtUsuario_TextChanged);
            // 
            // txtServidor
            // 
            this.txtServidor.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServidor.Location = new System.Drawing.Point(199, 115);
            this.txtServidor.MaxLength = 100;
            this.txtServidor.Name = "txtServidor";
            this.txtServidor.Size = new System.Drawing.Size(436, 32);
            this.txtServidor.TabIndex = 277;
            this.txtServidor.TextChanged += new System.EventHandler(this.txtServidor_TextChanged);
            // 
            // txtNombre
            // 
            this.txtNombre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombre.Location = new System.Drawing.Point(197, 72);
            this.txtNombre.MaxLength = 100;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(685, 32);
            this.txtNombre.TabIndex = 276;
            // 
            // txtIdFtp
            // 
            this.txtIdFtp.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdFtp.Font = new System.Drawing.Font("Arial", 15.75F);
            this.txtIdFtp.Location = new System.Drawing.Point(199, 29);
            this.txtIdFtp.MaxLength = 6;
            this.txtIdFtp.Name = "txtIdFtp";
            this.txtIdFtp.Size = new System.Drawing.Size(160, 32);
            this.txtIdFtp.TabIndex = 275;
            // 
            // sePuerto
            // 
            this.sePuerto.EditValue = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.sePuerto.Location = new System.Drawing.Point(801, 116);
            this.sePuerto.Name = "sePuerto";
            this.sePuerto.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sePuerto.Properties.Appearance.Options.UseFont = true;
            this.sePuerto.Properties.Appearance.Options.UseTextOptions = true;
            this.sePuerto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.sePuerto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sePuerto.Properties.IsFloatValue = false;
            this.sePuerto.Properties.LookAndFeel.SkinName = "Black";
            this.sePuerto.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.sePuerto.Properties.Mask.EditMask = "N00";
            this.sePuerto.Size = new System.Drawing.Size(81, 31);
            this.sePuerto.TabIndex = 278;
            this.sePuerto.EditValueChanged += new System.EventHandler(this.sePuerto_EditValueChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoEllipsis = true;
            this.lblPassword.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(16, 204);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(570, 27);
            this.lblPassword.TabIndex = 273;
            this.lblPassword.Text = "Contraseña:";
            // 
            // lblPuerto
            // 
            this.lblPuerto.AutoEllipsis = true;
            this.lblPuerto.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuerto.Location = new System.Drawing.Point(651, 118);
            this.lblPuerto.Name = "lblPuerto";
            this.lblPuerto.Size = new System.Drawing.Size(250, 27);
            this.lblPuerto.TabIndex = 272;
            this.lblPuerto.Text = "Puerto:";
            // 
            // lblNombre
            // 
            this.lblNombre.AutoEllipsis = true;
            this.lblNombre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombre.Location = new System.Drawing.Point(16, 75);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(250, 27);
            this.lblNombre.TabIndex = 270;
            this.lblNombre.Text = "Nombre:";
            // 
            // lblServidor
            // 
            this.lblServidor.AutoEllipsis = true;
            this.lblServidor.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServidor.Location = new System.Drawing.Point(16, 118);
            this.lblServidor.Name = "lblServidor";
            this.lblServidor.Size = new System.Drawing.Size(250, 27);
            this.lblServidor.TabIndex = 271;
            this.lblServidor.Text = "Servidor:";
            // 
            // lblIdFtp
            // 
            this.lblIdFtp.AutoEllipsis = true;
            this.lblIdFtp.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdFtp.Location = new System.Drawing.Point(16, 32);
            this.lblIdFtp.Name = "lblIdFtp";
            this.lblIdFtp.Size = new System.Drawing.Size(250, 27);
            this.lblIdFtp.TabIndex = 269;
            this.lblIdFtp.Text = "Código:";
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoEllipsis = true;
            this.lblUsuario.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuario.Location = new System.Drawing.Point(16, 161);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(570, 27);
            this.lblUsuario.TabIndex = 268;
            this.lblUsuario.Text = "Usuario:";
            // 
            // lblSitioFtp
            // 
            this.lblSitioFtp.AutoSize = true;
            this.lblSitioFtp.BackColor = System.Drawing.Color.LightGray;
            this.lblSitioFtp.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSitioFtp.ForeColor = System.Drawing.Color.Blue;
            this.lblSitioFtp.Location = new System.Drawing.Point(16, 0);
            this.lblSitioFtp.Name = "lblSitioFtp";
            this.lblSitioFtp.Size = new System.Drawing.Size(87, 24);
            this.lblSitioFtp.TabIndex = 63;
            this.lblSitioFtp.Text = "Sitio ftp";
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 5;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // FrmSitioFtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(937, 448);
            this.Name = "FrmSitioFtp";
            this.panelForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.panelOperacion.PerformLayout();
            this.gbServidorFtp.ResumeLayout(false);
            this.gbServidorFtp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sePuerto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GarbeLor.OtherControls.Grouper gbServidorFtp;
        private System.Windows.Forms.TextBox txtContrasenia;
        private System.Windows.Forms.CheckBox chkMostrarTexto;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.TextBox txtServidor;
        private System.Windows.Forms.TextBox txtNombre;
        private System.Windows.Forms.TextBox txtIdFtp;
        private DevExpress.XtraEditors.SpinEdit sePuerto;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblPuerto;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.Label lblServidor;
        private System.Windows.Forms.Label lblIdFtp;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.Label lblSitioFtp;
        private Resizer.FormResizer formResizer;
    }
}

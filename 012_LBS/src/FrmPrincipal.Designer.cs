namespace LBS
{
    partial class FrmPrincipal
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrincipal));
            this.ctlmenu = new System.Windows.Forms.MenuStrip();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlAbajo = new System.Windows.Forms.Panel();
            this.lblProgressBar = new System.Windows.Forms.Label();
            this.lblHora = new System.Windows.Forms.Label();
            this.picEmpresa = new System.Windows.Forms.PictureBox();
            this.btnMinimizar = new System.Windows.Forms.Button();
            this.btnAcercaDe = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.pnlArriba = new System.Windows.Forms.Panel();
            this.picSoftware = new System.Windows.Forms.PictureBox();
            this.lblInstalVersion = new System.Windows.Forms.Label();
            this.btnAdelante = new System.Windows.Forms.Button();
            this.btnAtras = new System.Windows.Forms.Button();
            this.cboNavegador = new System.Windows.Forms.ComboBox();
            this.pnlAbajo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).BeginInit();
            this.pnlArriba.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSoftware)).BeginInit();
            this.SuspendLayout();
            // 
            // ctlmenu
            // 
            this.ctlmenu.AutoSize = false;
            this.ctlmenu.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlmenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctlmenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctlmenu.Font = new System.Drawing.Font("Arial", 17.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlmenu.GripMargin = new System.Windows.Forms.Padding(20, 20, 0, 20);
            this.ctlmenu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ctlmenu.Location = new System.Drawing.Point(0, 75);
            this.ctlmenu.Name = "ctlmenu";
            this.ctlmenu.Padding = new System.Windows.Forms.Padding(0);
            this.ctlmenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctlmenu.Size = new System.Drawing.Size(240, 585);
            this.ctlmenu.TabIndex = 222;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pnlAbajo
            // 
            this.pnlAbajo.BackColor = System.Drawing.Color.Black;
            this.pnlAbajo.BackgroundImage = global::LBS.Properties.Resources.tira_lbs_blanco;
            this.pnlAbajo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlAbajo.Controls.Add(this.lblProgressBar);
            this.pnlAbajo.Controls.Add(this.lblHora);
            this.pnlAbajo.Controls.Add(this.picEmpresa);
            this.pnlAbajo.Controls.Add(this.btnMinimizar);
            this.pnlAbajo.Controls.Add(this.btnAcercaDe);
            this.pnlAbajo.Controls.Add(this.btnCerrar);
            this.pnlAbajo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAbajo.Location = new System.Drawing.Point(0, 660);
            this.pnlAbajo.Name = "pnlAbajo";
            this.pnlAbajo.Size = new System.Drawing.Size(1016, 74);
            this.pnlAbajo.TabIndex = 221;
            // 
            // lblProgressBar
            // 
            this.lblProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProgressBar.BackColor = System.Drawing.Color.White;
            this.lblProgressBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblProgressBar.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblProgressBar.Location = new System.Drawing.Point(235, 7);
            this.lblProgressBar.Name = "lblProgressBar";
            this.lblProgressBar.Size = new System.Drawing.Size(529, 55);
            this.lblProgressBar.TabIndex = 223;
            this.lblProgressBar.Visible = false;
            // 
            // lblHora
            // 
            this.lblHora.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHora.AutoSize = true;
            this.lblHora.BackColor = System.Drawing.Color.Transparent;
            this.lblHora.Font = new System.Drawing.Font("Arial", 14.25F);
            this.lblHora.ForeColor = System.Drawing.Color.White;
            this.lblHora.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHora.Location = new System.Drawing.Point(770, 21);
            this.lblHora.Name = "lblHora";
            this.lblHora.Size = new System.Drawing.Size(86, 22);
            this.lblHora.TabIndex = 222;
            this.lblHora.Text = "00:00:00";
            // 
            // picEmpresa
            // 
            this.picEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picEmpresa.BackColor = System.Drawing.Color.Transparent;
            this.picEmpresa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picEmpresa.Image = ((System.Drawing.Image)(resources.GetObject("picEmpresa.Image")));
            this.picEmpresa.Location = new System.Drawing.Point(16, 6);
            this.picEmpresa.Name = "picEmpresa";
            this.picEmpresa.Size = new System.Drawing.Size(182, 62);
            this.picEmpresa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEmpresa.TabIndex = 218;
            this.picEmpresa.TabStop = false;
            // 
            // btnMinimizar
            // 
            this.btnMinimizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMinimizar.BackgroundImage = global::LBS.Properties.Resources.RojoTecla80x40;
            this.btnMinimizar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMinimizar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMinimizar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnMinimizar.Image = global::LBS.Properties.Resources.Aminimizar27x27;
            this.btnMinimizar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMinimizar.Location = new System.Drawing.Point(918, 13);
            this.btnMinimizar.Name = "btnMinimizar";
            this.btnMinimizar.Size = new System.Drawing.Size(40, 40);
            this.btnMinimizar.TabIndex = 221;
            this.btnMinimizar.UseVisualStyleBackColor = true;
            this.btnMinimizar.Click += new System.EventHandler(this.btnMinimizar_Click);
            // 
            // btnAcercaDe
            // 
            this.btnAcercaDe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAcercaDe.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAcercaDe.BackgroundImage")));
            this.btnAcercaDe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAcercaDe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAcercaDe.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnAcercaDe.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAcercaDe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAcercaDe.Location = new System.Drawing.Point(868, 13);
            this.btnAcercaDe.Name = "btnAcercaDe";
            this.btnAcercaDe.Size = new System.Drawing.Size(40, 40);
            this.btnAcercaDe.TabIndex = 220;
            this.btnAcercaDe.Text = "...";
            this.btnAcercaDe.UseVisualStyleBackColor = true;
            this.btnAcercaDe.Click += new System.EventHandler(this.btnAcercaDe_Click);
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
            this.btnCerrar.Location = new System.Drawing.Point(964, 13);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(40, 40);
            this.btnCerrar.TabIndex = 219;
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // pnlArriba
            // 
            this.pnlArriba.BackColor = System.Drawing.Color.Black;
            this.pnlArriba.BackgroundImage = global::LBS.Properties.Resources.tira_lbs_blanco;
            this.pnlArriba.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlArriba.Controls.Add(this.picSoftware);
            this.pnlArriba.Controls.Add(this.lblInstalVersion);
            this.pnlArriba.Controls.Add(this.btnAdelante);
            this.pnlArriba.Controls.Add(this.btnAtras);
            this.pnlArriba.Controls.Add(this.cboNavegador);
            this.pnlArriba.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlArriba.Location = new System.Drawing.Point(0, 0);
            this.pnlArriba.Name = "pnlArriba";
            this.pnlArriba.Size = new System.Drawing.Size(1016, 75);
            this.pnlArriba.TabIndex = 219;
            // 
            // picSoftware
            // 
            this.picSoftware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picSoftware.BackColor = System.Drawing.Color.Transparent;
            this.picSoftware.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picSoftware.Image = global::LBS.Properties.Resources.LBS;
            this.picSoftware.Location = new System.Drawing.Point(877, 6);
            this.picSoftware.Name = "picSoftware";
            this.picSoftware.Size = new System.Drawing.Size(127, 49);
            this.picSoftware.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSoftware.TabIndex = 224;
            this.picSoftware.TabStop = false;
            // 
            // lblInstalVersion
            // 
            this.lblInstalVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstalVersion.AutoSize = true;
            this.lblInstalVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblInstalVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstalVersion.ForeColor = System.Drawing.Color.Transparent;
            this.lblInstalVersion.Location = new System.Drawing.Point(950, 58);
            this.lblInstalVersion.Name = "lblInstalVersion";
            this.lblInstalVersion.Size = new System.Drawing.Size(59, 16);
            this.lblInstalVersion.TabIndex = 223;
            this.lblInstalVersion.Text = "V. 107-A";
            // 
            // btnAdelante
            // 
            this.btnAdelante.BackgroundImage = global::LBS.Properties.Resources.RojoTecla80x40;
            this.btnAdelante.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAdelante.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdelante.Image = global::LBS.Properties.Resources.AFlechaBlancaDrcha1;
            this.btnAdelante.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAdelante.Location = new System.Drawing.Point(105, 10);
            this.btnAdelante.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnAdelante.Name = "btnAdelante";
            this.btnAdelante.Size = new System.Drawing.Size(80, 40);
            this.btnAdelante.TabIndex = 219;
            this.btnAdelante.UseVisualStyleBackColor = true;
            // 
            // btnAtras
            // 
            this.btnAtras.BackgroundImage = global::LBS.Properties.Resources.RojoTecla80x40;
            this.btnAtras.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAtras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAtras.Image = global::LBS.Properties.Resources.AFlechaBlancaIzda1;
            this.btnAtras.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAtras.Location = new System.Drawing.Point(15, 10);
            this.btnAtras.Margin = new System.Windows.Forms.Padding(0);
            this.btnAtras.Name = "btnAtras";
            this.btnAtras.Size = new System.Drawing.Size(80, 40);
            this.btnAtras.TabIndex = 220;
            this.btnAtras.UseVisualStyleBackColor = true;
            // 
            // cboNavegador
            // 
            this.cboNavegador.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cboNavegador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNavegador.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboNavegador.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboNavegador.ForeColor = System.Drawing.Color.MediumBlue;
            this.cboNavegador.FormattingEnabled = true;
            this.cboNavegador.Location = new System.Drawing.Point(243, 12);
            this.cboNavegador.MaxDropDownItems = 50;
            this.cboNavegador.Name = "cboNavegador";
            this.cboNavegador.Size = new System.Drawing.Size(625, 36);
            this.cboNavegador.TabIndex = 217;
            // 
            // FrmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.ControlBox = false;
            this.Controls.Add(this.ctlmenu);
            this.Controls.Add(this.pnlAbajo);
            this.Controls.Add(this.pnlArriba);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPrincipal";
            this.Text = "LBS";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.SizeChanged += new System.EventHandler(this.FrmPrincipal_SizeChanged);
            this.pnlAbajo.ResumeLayout(false);
            this.pnlAbajo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).EndInit();
            this.pnlArriba.ResumeLayout(false);
            this.pnlArriba.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSoftware)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlArriba;
        private System.Windows.Forms.Button btnAdelante;
        private System.Windows.Forms.Button btnAtras;
        protected System.Windows.Forms.ComboBox cboNavegador;
        private System.Windows.Forms.Panel pnlAbajo;
        private System.Windows.Forms.Label lblHora;
        private System.Windows.Forms.PictureBox picEmpresa;
        private System.Windows.Forms.Button btnMinimizar;
        private System.Windows.Forms.Button btnAcercaDe;
        private System.Windows.Forms.Button btnCerrar;
        protected System.Windows.Forms.MenuStrip ctlmenu;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblProgressBar;
        private System.Windows.Forms.Label lblInstalVersion;
        protected System.Windows.Forms.PictureBox picSoftware;
    }
}

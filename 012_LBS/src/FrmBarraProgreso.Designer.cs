namespace LBS
{
    partial class FrmBarraProgreso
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBarraProgreso));
            this.progressBarCom = new DevExpress.XtraEditors.ProgressBarControl();
            this.btnSalirCom = new System.Windows.Forms.Button();
            this.btnAlternar = new System.Windows.Forms.Button();
            this.btnCancelar = new GarbeLor.OtherControls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarCom.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBarCom
            // 
            this.progressBarCom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarCom.EditValue = "0";
            this.progressBarCom.Location = new System.Drawing.Point(4, 1);
            this.progressBarCom.Name = "progressBarCom";
            this.progressBarCom.Properties.Appearance.BackColor = System.Drawing.Color.DarkRed;
            this.progressBarCom.Properties.Appearance.BackColor2 = System.Drawing.Color.Red;
            this.progressBarCom.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.progressBarCom.Properties.Appearance.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progressBarCom.Properties.AppearanceFocused.BackColor = System.Drawing.Color.Red;
            this.progressBarCom.Properties.AppearanceFocused.BackColor2 = System.Drawing.Color.Yellow;
            this.progressBarCom.Properties.AppearanceFocused.BorderColor = System.Drawing.Color.Cyan;
            this.progressBarCom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.progressBarCom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.progressBarCom.Properties.EndColor = System.Drawing.Color.Black;
            this.progressBarCom.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.progressBarCom.Properties.PercentView = false;
            this.progressBarCom.Properties.ShowTitle = true;
            this.progressBarCom.Properties.StartColor = System.Drawing.Color.DarkOrange;
            this.progressBarCom.Properties.Step = 1;
            this.progressBarCom.Size = new System.Drawing.Size(443, 51);
            this.progressBarCom.TabIndex = 0;
            this.progressBarCom.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.progressBarCom_CustomDisplayText);
            // 
            // btnSalirCom
            // 
            this.btnSalirCom.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSalirCom.BackgroundImage = global::LBS.Properties.Resources.AzulTecla80x40;
            this.btnSalirCom.FlatAppearance.BorderSize = 2;
            this.btnSalirCom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalirCom.Image = global::LBS.Properties.Resources.home_09;
            this.btnSalirCom.Location = new System.Drawing.Point(499, 5);
            this.btnSalirCom.Name = "btnSalirCom";
            this.btnSalirCom.Size = new System.Drawing.Size(72, 41);
            this.btnSalirCom.TabIndex = 4;
            this.btnSalirCom.UseVisualStyleBackColor = true;
            this.btnSalirCom.Visible = false;
            this.btnSalirCom.MouseLeave += new System.EventHandler(this.btnSalirCom_MouseLeave);
            this.btnSalirCom.Click += new System.EventHandler(this.btnSalirCom_Click);
            this.btnSalirCom.MouseEnter += new System.EventHandler(this.btnSalirCom_MouseEnter);
            // 
            // btnAlternar
            // 
            this.btnAlternar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAlternar.BackgroundImage = global::LBS.Properties.Resources.AzulTecla80x40;
            this.btnAlternar.FlatAppearance.BorderSize = 2;
            this.btnAlternar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlternar.Image = global::LBS.Properties.Resources.regularizar_inventario;
            this.btnAlternar.Location = new System.Drawing.Point(453, 4);
            this.btnAlternar.Name = "btnAlternar";
            this.btnAlternar.Size = new System.Drawing.Size(40, 42);
            this.btnAlternar.TabIndex = 3;
            this.btnAlternar.UseVisualStyleBackColor = true;
            this.btnAlternar.Visible = false;
            this.btnAlternar.MouseLeave += new System.EventHandler(this.btnAlternar_MouseLeave);
            this.btnAlternar.Click += new System.EventHandler(this.btnAlternar_Click);
            this.btnAlternar.MouseEnter += new System.EventHandler(this.btnAlternar_MouseEnter);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancelar.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.GRAY;
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.INTER;
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = System.Drawing.Color.Black;
            this.btnCancelar.Led = false;
            this.btnCancelar.Location = new System.Drawing.Point(453, 4);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Selectable = false;
            this.btnCancelar.Size = new System.Drawing.Size(118, 45);
            this.btnCancelar.TabIndex = 355;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // FrmBarraProgreso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::LBS.Properties.Resources.tira_lbs_blanco;
            this.ClientSize = new System.Drawing.Size(578, 53);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnSalirCom);
            this.Controls.Add(this.btnAlternar);
            this.Controls.Add(this.progressBarCom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBarraProgreso";
            this.ShowInTaskbar = false;
            this.Click += new System.EventHandler(this.btnCancelar_Click);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarCom.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public DevExpress.XtraEditors.ProgressBarControl progressBarCom;
        private System.Windows.Forms.Button btnSalirCom;
        private System.Windows.Forms.Button btnAlternar;
        private GarbeLor.OtherControls.ImageButton btnCancelar;
    }
}

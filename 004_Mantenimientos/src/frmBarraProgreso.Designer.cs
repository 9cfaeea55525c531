namespace Mantenimientos
{
    partial class frmBarraProgreso
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnAlternar;
        public DevExpress.XtraEditors.ProgressBarControl progressBarCom;
        private System.Windows.Forms.Button btnSalirCom;
        private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBarraProgreso));
            this.progressBarCom = new DevExpress.XtraEditors.ProgressBarControl();
            this.btnAlternar = new System.Windows.Forms.Button();
            this.btnSalirCom = new System.Windows.Forms.Button();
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
            this.progressBarCom.Size = new System.Drawing.Size(437, 68);
            this.progressBarCom.TabIndex = 0;
            this.progressBarCom.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.progressBarCom_CustomDisplayText);
            // 
            // btnAlternar
            // 
            this.btnAlternar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAlternar.BackgroundImage = global::Mantenimientos.Properties.Resources.AzulTecla80x401;
            this.btnAlternar.FlatAppearance.BorderSize = 2;
            this.btnAlternar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlternar.Image = global::Mantenimientos.Properties.Resources.regularizar_inventario;
            this.btnAlternar.Location = new System.Drawing.Point(458, 14);
            this.btnAlternar.Name = "btnAlternar";
            this.btnAlternar.Size = new System.Drawing.Size(40, 42);
            this.btnAlternar.TabIndex = 1;
            this.btnAlternar.UseVisualStyleBackColor = true;
            this.btnAlternar.MouseLeave += new System.EventHandler(this.btnAlternar_MouseLeave);
            this.btnAlternar.Click += new System.EventHandler(this.btnAlternar_Click);
            this.btnAlternar.MouseEnter += new System.EventHandler(this.btnAlternar_MouseEnter);
            // 
            // btnSalirCom
            // 
            this.btnSalirCom.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSalirCom.BackgroundImage = global::Mantenimientos.Properties.Resources.AzulTecla80x401;
            this.btnSalirCom.FlatAppearance.BorderSize = 2;
            this.btnSalirCom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalirCom.Image = global::Mantenimientos.Properties.Resources.home_09;
            this.btnSalirCom.Location = new System.Drawing.Point(505, 15);
            this.btnSalirCom.Name = "btnSalirCom";
            this.btnSalirCom.Size = new System.Drawing.Size(72, 40);
            this.btnSalirCom.TabIndex = 2;
            this.btnSalirCom.UseVisualStyleBackColor = true;
            this.btnSalirCom.MouseLeave += new System.EventHandler(this.btnSalirCom_MouseLeave);
            this.btnSalirCom.Click += new System.EventHandler(this.btnSalirCom_Click);
            this.btnSalirCom.MouseEnter += new System.EventHandler(this.btnSalirCom_MouseEnter);
            // 
            // frmBarraProgreso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(584, 70);
            this.ControlBox = false;
            this.Controls.Add(this.btnSalirCom);
            this.Controls.Add(this.btnAlternar);
            this.Controls.Add(this.progressBarCom);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmBarraProgreso";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.progressBarCom.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

namespace SchedulerComs
{
    partial class EstadoAccion
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        private void InitializeComponent()
        {
            this.picEstado = new System.Windows.Forms.PictureBox();
            this.barra = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.picEstado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barra.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // picEstado
            // 
            this.picEstado.Location = new System.Drawing.Point(0, 1);
            this.picEstado.Name = "picEstado";
            this.picEstado.Size = new System.Drawing.Size(16, 16);
            this.picEstado.TabIndex = 0;
            this.picEstado.TabStop = false;
            this.picEstado.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.picEstado.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            // 
            // barra
            // 
            this.barra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.barra.EditValue = "";
            this.barra.Location = new System.Drawing.Point(22, 0);
            this.barra.Name = "barra";
            this.barra.Properties.AllowFocused = false;
            this.barra.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(1, 1, 1);
            this.barra.Properties.LookAndFeel.SkinName = "Money Twins";
            this.barra.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.barra.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barra.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.PingPong;
            this.barra.Properties.ShowTitle = true;
            this.barra.Properties.Stopped = true;
            this.barra.Size = new System.Drawing.Size(250, 18);
            this.barra.TabIndex = 1;
            this.barra.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
            this.barra.MouseEnter += new System.EventHandler(this.control_MouseEnter);
            // 
            // EstadoAccion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.barra);
            this.Controls.Add(this.picEstado);
            this.Name = "EstadoAccion";
            this.Size = new System.Drawing.Size(275, 20);
            ((System.ComponentModel.ISupportInitialize)(this.picEstado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barra.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picEstado;
        private DevExpress.XtraEditors.MarqueeProgressBarControl barra;
    }
}

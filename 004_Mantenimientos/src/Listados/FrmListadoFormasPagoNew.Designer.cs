namespace Mantenimientos.Listados
{
    partial class FrmListadoFormasPagoNew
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
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            this.pnlFiltro3.SuspendLayout();
            this.pnlFiltro2.SuspendLayout();
            this.pnlFiltro1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro2.Properties)).BeginInit();
            this.pnlFechaInicio.SuspendLayout();
            this.pnlFechaFin.SuspendLayout();
            this.pnlFiltro4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro4.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bCancelar
            // 
            this.bCancelar.Location = new System.Drawing.Point(969, 55);
            // 
            // chartControl1
            // 
            this.chartControl1.BorderOptions.Visible = false;
            this.chartControl1.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Zoom;
            // 
            // cboFiltro1
            // 
            this.cboFiltro1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboFiltro1.Properties.Appearance.Options.UseFont = true;
            this.cboFiltro1.Properties.LookAndFeel.SkinName = "Black";
            this.cboFiltro1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cboFiltro1.EditValueChanged += new System.EventHandler(this.cboFiltroTienda_EditValueChanged);
            // 
            // cboFiltro3
            // 
            this.cboFiltro3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboFiltro3.Properties.Appearance.Options.UseFont = true;
            this.cboFiltro3.Properties.LookAndFeel.SkinName = "Black";
            this.cboFiltro3.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // cboFiltro2
            // 
            this.cboFiltro2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboFiltro2.Properties.Appearance.Options.UseFont = true;
            this.cboFiltro2.Properties.LookAndFeel.SkinName = "Black";
            this.cboFiltro2.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // cboFiltro4
            // 
            this.cboFiltro4.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboFiltro4.Properties.Appearance.Options.UseFont = true;
            this.cboFiltro4.Properties.LookAndFeel.SkinName = "Black";
            this.cboFiltro4.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // FrmListadoFormasPagoNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 766);
            this.Name = "FrmListadoFormasPagoNew";
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            this.pnlFiltro3.ResumeLayout(false);
            this.pnlFiltro3.PerformLayout();
            this.pnlFiltro2.ResumeLayout(false);
            this.pnlFiltro2.PerformLayout();
            this.pnlFiltro1.ResumeLayout(false);
            this.pnlFiltro1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro2.Properties)).EndInit();
            this.pnlFechaInicio.ResumeLayout(false);
            this.pnlFechaInicio.PerformLayout();
            this.pnlFechaFin.ResumeLayout(false);
            this.pnlFechaFin.PerformLayout();
            this.pnlFiltro4.ResumeLayout(false);
            this.pnlFiltro4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro4.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

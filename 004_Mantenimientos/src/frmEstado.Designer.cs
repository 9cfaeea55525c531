namespace Mantenimientos
{
    partial class frmEstado
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtNombreEstado;
        private System.Windows.Forms.Label lblNombreEstado;
        private System.Windows.Forms.TextBox txtIdEstado;
        private System.Windows.Forms.Label lblIdEstado;
        private Resizer.FormResizer formResizer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtNombreEstado = new System.Windows.Forms.TextBox();
            this.lblNombreEstado = new System.Windows.Forms.Label();
            this.txtIdEstado = new System.Windows.Forms.TextBox();
            this.lblIdEstado = new System.Windows.Forms.Label();
            this.formResizer = new Resizer.FormResizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(697, 46);
            this.lblTitulo.Text = "Estado";
            // 
            // panelOperacion
            // 
            this.panelOperacion.Location = new System.Drawing.Point(0, 240);
            this.panelOperacion.Size = new System.Drawing.Size(697, 41);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Location = new System.Drawing.Point(328, 59);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Location = new System.Drawing.Point(585, 52);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNombreEstado);
            this.groupBox1.Controls.Add(this.lblNombreEstado);
            this.groupBox1.Controls.Add(this.txtIdEstado);
            this.groupBox1.Controls.Add(this.lblIdEstado);
            this.groupBox1.Location = new System.Drawing.Point(12, 80);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(678, 137);
            this.groupBox1.TabIndex = 57;
            this.groupBox1.TabStop = false;
            // 
            // txtNombreEstado
            // 
            this.txtNombreEstado.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtNombreEstado.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreEstado.Location = new System.Drawing.Point(260, 78);
            this.txtNombreEstado.MaxLength = 25;
            this.txtNombreEstado.Name = "txtNombreEstado";
            this.txtNombreEstado.Size = new System.Drawing.Size(381, 32);
            this.txtNombreEstado.TabIndex = 53;
            this.txtNombreEstado.Text = "";
            // 
            // lblNombreEstado
            // 
            this.lblNombreEstado.AutoEllipsis = true;
            this.lblNombreEstado.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreEstado.Location = new System.Drawing.Point(8, 86);
            this.lblNombreEstado.Name = "lblNombreEstado";
            this.lblNombreEstado.Size = new System.Drawing.Size(245, 24);
            this.lblNombreEstado.TabIndex = 55;
            this.lblNombreEstado.Text = "Nombre:";
            // 
            // txtIdEstado
            // 
            this.txtIdEstado.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdEstado.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdEstado.Location = new System.Drawing.Point(260, 26);
            this.txtIdEstado.MaxLength = 6;
            this.txtIdEstado.Name = "txtIdEstado";
            this.txtIdEstado.Size = new System.Drawing.Size(381, 32);
            this.txtIdEstado.TabIndex = 52;
            this.txtIdEstado.Text = "";
            this.txtIdEstado.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblIdEstado
            // 
            this.lblIdEstado.AutoEllipsis = true;
            this.lblIdEstado.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdEstado.Location = new System.Drawing.Point(8, 26);
            this.lblIdEstado.Name = "lblIdEstado";
            this.lblIdEstado.Size = new System.Drawing.Size(238, 24);
            this.lblIdEstado.TabIndex = 54;
            this.lblIdEstado.Text = "Código:";
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 7;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // frmEstado
            // 
            this.ClientSize = new System.Drawing.Size(697, 281);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmEstado";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

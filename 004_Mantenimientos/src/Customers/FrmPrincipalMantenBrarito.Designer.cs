namespace Mantenimientos.Customers
{
    partial class FrmPrincipalMantenBrarito
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrincipalMantenBrarito));
            this.pnlArriba.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptBLogoCliente)).BeginInit();
            this.pnlAbajo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoftware)).BeginInit();
            this.SuspendLayout();
            // 
            // FrmPrincipalMantenBrarito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPrincipalMantenBrarito";
            this.Text = "DFS";
            this.Load += new System.EventHandler(this.FrmPrincipalMantenBrarito_Load);
            this.pnlArriba.ResumeLayout(false);
            this.pnlArriba.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptBLogoCliente)).EndInit();
            this.pnlAbajo.ResumeLayout(false);
            this.pnlAbajo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoftware)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

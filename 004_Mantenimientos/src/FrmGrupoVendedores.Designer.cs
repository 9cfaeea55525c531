namespace Mantenimientos
{
    partial class FrmGrupoVendedores
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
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
            this.txtIdGrupo = new System.Windows.Forms.TextBox();
            this.lblIdGrupo = new System.Windows.Forms.Label();
            this.lblNombreGrupo = new System.Windows.Forms.Label();
            this.txtNombreGrupo = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOperacion
            // 
            this.panelOperacion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelOperacion.Location = new System.Drawing.Point(0, 239);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Location = new System.Drawing.Point(597, 59);
            // 
            // txtIdGrupo
            // 
            this.txtIdGrupo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdGrupo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdGrupo.Location = new System.Drawing.Point(273, 116);
            this.txtIdGrupo.MaxLength = 4;
            this.txtIdGrupo.Name = "txtIdGrupo";
            this.txtIdGrupo.Size = new System.Drawing.Size(381, 32);
            this.txtIdGrupo.TabIndex = 61;
            this.txtIdGrupo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblIdGrupo
            // 
            this.lblIdGrupo.AutoEllipsis = true;
            this.lblIdGrupo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdGrupo.Location = new System.Drawing.Point(21, 116);
            this.lblIdGrupo.Name = "lblIdGrupo";
            this.lblIdGrupo.Size = new System.Drawing.Size(246, 24);
            this.lblIdGrupo.TabIndex = 63;
            this.lblIdGrupo.Text = "Id. Grupo:";
            // 
            // lblNombreGrupo
            // 
            this.lblNombreGrupo.AutoEllipsis = true;
            this.lblNombreGrupo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreGrupo.Location = new System.Drawing.Point(21, 176);
            this.lblNombreGrupo.Name = "lblNombreGrupo";
            this.lblNombreGrupo.Size = new System.Drawing.Size(246, 24);
            this.lblNombreGrupo.TabIndex = 64;
            this.lblNombreGrupo.Text = "Nombre Grupo:";
            // 
            // txtNombreGrupo
            // 
            this.txtNombreGrupo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtNombreGrupo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreGrupo.Location = new System.Drawing.Point(273, 168);
            this.txtNombreGrupo.MaxLength = 50;
            this.txtNombreGrupo.Name = "txtNombreGrupo";
            this.txtNombreGrupo.Size = new System.Drawing.Size(381, 32);
            this.txtNombreGrupo.TabIndex = 62;
            // 
            // FrmGrupoVendedores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 283);
            this.Controls.Add(this.txtIdGrupo);
            this.Controls.Add(this.lblIdGrupo);
            this.Controls.Add(this.lblNombreGrupo);
            this.Controls.Add(this.txtNombreGrupo);
            this.Name = "FrmGrupoVendedores";
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.txtNombreGrupo, 0);
            this.Controls.SetChildIndex(this.lblNombreGrupo, 0);
            this.Controls.SetChildIndex(this.lblIdGrupo, 0);
            this.Controls.SetChildIndex(this.txtIdGrupo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtIdGrupo;
        private System.Windows.Forms.Label lblIdGrupo;
        private System.Windows.Forms.Label lblNombreGrupo;
        private System.Windows.Forms.TextBox txtNombreGrupo;


    }
}

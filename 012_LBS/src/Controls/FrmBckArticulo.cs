/*
 * A modal dialog that asks for a numeric article code and hands it back through IdArticulo; the
 * caller reads IdArticulo only after ShowDialog returns OK.
 */
namespace LBS.Controls
{
    using System;
    using System.Windows.Forms;

    public class FrmBckArticulo : FrmBasico
    {
        private int idArticulo;
        private System.ComponentModel.IContainer components;
        private TextBox txtIdArticulo;
        private Label lblIdArticulo;

        public FrmBckArticulo()
        {
            this.InitializeComponent();
            this.TraducirPantalla();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // An empty or non-numeric entry makes TryParse store 0. The caller in FrmMenuDesign
            // only starts a transfer when the code is above zero, so 0 means nothing is sent.
            int.TryParse(this.txtIdArticulo.Text, out this.idArticulo);
            this.IdArticulo = this.idArticulo;
            // Assigning DialogResult closes the modal dialog, and ShowDialog returns this value to
            // the caller.
            base.DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void TraducirPantalla()
        {
            this.lblTitulo.Text = LBS.AccesoMensajes.ObtenerTraduccion("btnRecibirUnArticulo");
            this.lblIdArticulo.Text = LBS.AccesoMensajes.ObtenerTraduccion("dat_articulo_IdArticulo") + LBS.AccesoMensajes.ObtenerTraduccion("DosPuntos");
        }

        private void txtIdArticulo_KeyPress(object sender, KeyPressEventArgs e)
        {
            FuncionesComunes.ctrlNumerico_KeyPress(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBckArticulo));
            this.txtIdArticulo = new System.Windows.Forms.TextBox();
            this.lblIdArticulo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // lblTitulo
            //
            this.lblTitulo.Size = new System.Drawing.Size(576, 46);
            //
            // btnCancelar
            //
            this.btnCancelar.Location = new System.Drawing.Point(521, 199);
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            //
            // btnAceptar
            //
            this.btnAceptar.Location = new System.Drawing.Point(475, 199);
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            //
            // txtIdArticulo
            //
            this.txtIdArticulo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdArticulo.Location = new System.Drawing.Point(232, 111);
            this.txtIdArticulo.MaxLength = 6;
            this.txtIdArticulo.Name = "txtIdArticulo";
            this.txtIdArticulo.Size = new System.Drawing.Size(275, 32);
            this.txtIdArticulo.TabIndex = 0;
            this.txtIdArticulo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIdArticulo_KeyPress);
            //
            // lblIdArticulo
            //
            this.lblIdArticulo.AutoEllipsis = true;
            this.lblIdArticulo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdArticulo.Location = new System.Drawing.Point(49, 114);
            this.lblIdArticulo.Name = "lblIdArticulo";
            this.lblIdArticulo.Size = new System.Drawing.Size(177, 24);
            this.lblIdArticulo.TabIndex = 56;
            this.lblIdArticulo.Text = "Código:";
            //
            // FrmBckArticulo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 251);
            this.Controls.Add(this.txtIdArticulo);
            this.Controls.Add(this.lblIdArticulo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBckArticulo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.btnAceptar, 0);
            this.Controls.SetChildIndex(this.lblIdArticulo, 0);
            this.Controls.SetChildIndex(this.txtIdArticulo, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds the code parsed by btnAceptar_Click. It stays 0 until the user confirms.
        /// </summary>
        public int IdArticulo
        {
            get
            {
                return this.idArticulo;
            }
            set
            {
                this.idArticulo = value;
            }
        }
    }
}

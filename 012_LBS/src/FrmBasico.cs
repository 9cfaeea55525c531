/*
 * Base dialog of LBS: a title bar label that drags the window, and the accept and cancel keys at
 * the bottom right. Cancel closes the dialog with DialogResult.Cancel; each dialog handles accept.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LBS
{
    /// <summary>
    /// Subclasses get a borderless 630x266 dialog with the title bar and keys already in place;
    /// btnAceptar has no Click handler or DialogResult here, so each derived dialog must wire it
    /// itself.
    /// </summary>
    public class FrmBasico : LBS.OtherControls.Form1
    {
        protected Label lblTitulo;
        protected Button btnAceptar;
        protected Button btnCancelar;

        public FrmBasico()
        {
            this.lblTitulo = new Label();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            this.lblTitulo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTitulo.BackColor = Color.DimGray;
            this.lblTitulo.Font = new Font("Arial", 24F, FontStyle.Bold);
            this.lblTitulo.ForeColor = Color.WhiteSmoke;
            this.lblTitulo.Location = new Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            // The label matches the 630-pixel client width, and with Left and Right anchors it
            // keeps spanning a dialog that is made wider.
            this.lblTitulo.Size = new Size(630, 46);
            this.lblTitulo.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitulo.MouseMove += new MouseEventHandler(this.lblTitulo_MouseMove);
            foreach (Button boton in new[] { this.btnAceptar, this.btnCancelar })
            {
                boton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                boton.BackgroundImage = global::LBS.Properties.Resources.AzulTecla80x40;
                boton.BackgroundImageLayout = ImageLayout.None;
                boton.FlatStyle = FlatStyle.Flat;
                boton.Size = new Size(40, 40);
                boton.UseVisualStyleBackColor = true;
            }
            this.btnAceptar.Name = "btnAceptar";
            // The keys end 13 pixels from the right and 12 from the bottom (577 + 40 = 617 of 630,
            // 214 + 40 = 254 of 266), and the Bottom and Right anchors keep those margins.
            this.btnAceptar.Location = new Point(531, 214);
            this.btnAceptar.ForeColor = Color.White;
            this.btnAceptar.Text = "OK";
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Location = new Point(577, 214);
            this.btnCancelar.Image = global::LBS.Properties.Resources.ACruzBlanca27x27;
            // Clicking this key sets the dialog's result to Cancel, which closes a modal dialog;
            // CancelButton below makes Escape do the same.
            this.btnCancelar.DialogResult = DialogResult.Cancel;
            this.BackColor = Color.LightGray;
            this.ClientSize = new Size(630, 266);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.CancelButton = this.btnCancelar;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// With no border the window has no system title bar, so dragging goes through the label:
        /// while the left button is held, each mouse move passes the window handle to
        /// FuncionesComunes.MoverFormulario.
        /// </summary>
        private void lblTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                FuncionesComunes.MoverFormulario(this.Handle);
            }
        }
    }
}

/*
 * Shows the license state in a fixed dialog. Each constructor runs InitializeComponent first,
 * because the label and bar are null before it, and then fills the message and progress bar for
 * either a running trial or an unactivated module.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LicenseChecker
{
    /// <summary>
    /// Aviso del estado de la licencia: días de prueba usados de los permitidos, o módulo no activado
    /// (periodo de prueba terminado o error de licencia).
    /// </summary>
    public class FrmEvaluacion : Form
    {
        private Label lblMensaje;
        private ProgressBar pbUsos;
        private Button btnAceptar;

        /// <summary>
        /// Periodo de prueba en curso.
        /// </summary>
        public FrmEvaluacion(int usosGastados, int maxUsos)
        {
            InitializeComponent();
            lblMensaje.Text = "Version de evaluacion: " + usosGastados + " de " + maxUsos + " dias usados." + Environment.NewLine
                + "Quedan " + Math.Max(maxUsos - usosGastados, 0) + " dias para activar la licencia.";
            // Maximum is at least 1 and Value is clamped into 0..Maximum, because ProgressBar
            // rejects values outside that range. For example, 32 used of 30 gives Value 30 and
            // "Quedan 0".
            pbUsos.Maximum = Math.Max(maxUsos, 1);
            pbUsos.Value = Math.Min(Math.Max(usosGastados, 0), pbUsos.Maximum);
        }

        /// <summary>
        /// Módulo no activado.
        /// </summary>
        public FrmEvaluacion(int maxUsos)
        {
            InitializeComponent();
            lblMensaje.Text = "Licencia no activada." + Environment.NewLine
                + "El periodo de evaluacion de " + maxUsos + " dias ha terminado o la licencia no es valida." + Environment.NewLine
                + "Active la licencia para seguir usando el programa.";
            pbUsos.Maximum = Math.Max(maxUsos, 1);
            // A full bar shows the trial as used up.
            pbUsos.Value = pbUsos.Maximum;
        }

        private void InitializeComponent()
        {
            this.lblMensaje = new Label();
            this.pbUsos = new ProgressBar();
            this.btnAceptar = new Button();
            this.SuspendLayout();
            this.lblMensaje.Location = new Point(12, 12);
            this.lblMensaje.Size = new Size(400, 60);
            this.lblMensaje.Name = "lblMensaje";
            this.pbUsos.Location = new Point(12, 80);
            this.pbUsos.Size = new Size(400, 20);
            this.pbUsos.Name = "pbUsos";
            this.btnAceptar.Location = new Point(337, 112);
            this.btnAceptar.Size = new Size(75, 25);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.DialogResult = DialogResult.OK;
            this.AcceptButton = this.btnAceptar;
            this.ClientSize = new Size(424, 149);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.pbUsos);
            this.Controls.Add(this.btnAceptar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FrmEvaluacion";
            this.Text = "Licencia";
            this.ResumeLayout(false);
        }
    }
}

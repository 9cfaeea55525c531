/*
 * Wait window of the library: a small borderless top-most window with the clock picture and a
 * message, shown while a long task (a database search, an import, a licence request) runs on the
 * calling thread. MostrarReloj shows it (or changes its message when it is already shown);
 * OcultarReloj closes it. FormularioEspera is the window on screen, or null.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarbeLor
{
    public class frmEspera : System.Windows.Forms.Form
    {
        private static frmEspera formularioEspera;
        private readonly Label lblMensaje = new Label();

        public static frmEspera FormularioEspera
        {
            get { return formularioEspera; }
        }

        private frmEspera(string mensaje)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.White;
            ClientSize = new Size(360, 90);
            PictureBox reloj = new PictureBox();
            reloj.Image = Properties.Resources.relojtransparente;
            reloj.SizeMode = PictureBoxSizeMode.Zoom;
            reloj.SetBounds(12, 13, 64, 64);
            lblMensaje.SetBounds(86, 13, 262, 64);
            lblMensaje.TextAlign = ContentAlignment.MiddleLeft;
            lblMensaje.Font = new Font("Arial", 11F, FontStyle.Bold);
            lblMensaje.Text = mensaje;
            Controls.Add(reloj);
            Controls.Add(lblMensaje);
        }

        public static void MostrarReloj(string mensaje)
        {
            if (formularioEspera == null || formularioEspera.IsDisposed)
            {
                formularioEspera = new frmEspera(mensaje);
                formularioEspera.Show();
            }
            else
                formularioEspera.lblMensaje.Text = mensaje;
            Cursor.Current = Cursors.WaitCursor;
            formularioEspera.Refresh();
        }

        public static void OcultarReloj()
        {
            if (formularioEspera != null)
            {
                formularioEspera.Close();
                formularioEspera.Dispose();
                formularioEspera = null;
            }
            Cursor.Current = Cursors.Default;
        }
    }
}

/*
 * Small wait window shown while a long job runs on the interface thread (connecting to an FTP site,
 * importing designs): MostrarReloj shows it with a message and the wait cursor, OcultarReloj closes
 * it. One window at a time; calling OcultarReloj with none shown does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DORROREL
{
    public class FrmEspera : Form
    {
        private static FrmEspera espera;
        private readonly Label lblMensaje;

        private FrmEspera(string mensaje)
        {
            lblMensaje = new Label();
            lblMensaje.Dock = DockStyle.Fill;
            lblMensaje.Font = new Font("Arial", 12F, FontStyle.Bold);
            lblMensaje.TextAlign = ContentAlignment.MiddleCenter;
            lblMensaje.Text = mensaje;
            Controls.Add(lblMensaje);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 90);
            TopMost = true;
            Cursor = Cursors.WaitCursor;
        }

        public static void MostrarReloj(string mensaje)
        {
            if (espera != null && !espera.IsDisposed)
            {
                espera.lblMensaje.Text = mensaje;
            }
            else
            {
                espera = new FrmEspera(mensaje);
                espera.Show();
            }
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
        }

        public static void OcultarReloj()
        {
            if (espera != null)
            {
                if (!espera.IsDisposed)
                {
                    espera.Close();
                }
                espera = null;
            }
            Cursor.Current = Cursors.Default;
        }
    }
}

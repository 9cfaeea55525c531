/*
 * Ventana del informe del día (Reports\yyyyMMdd_report.txt): muestra el fichero en solo lectura;
 * cada llamada vuelve a leerlo y trae la ventana al frente.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RGI
{
    public class FrmReport : Form
    {
        private TextBox txtReport;

        public FrmReport()
        {
            this.txtReport = new TextBox();
            this.txtReport.Multiline = true;
            this.txtReport.ReadOnly = true;
            this.txtReport.ScrollBars = ScrollBars.Both;
            this.txtReport.WordWrap = false;
            this.txtReport.Dock = DockStyle.Fill;
            this.Controls.Add(this.txtReport);
            this.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("Report");
            this.Width = 700;
            this.Height = 500;
            this.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; this.Hide(); } };
        }

        /// <summary>
        /// Carga el fichero de informe (vacío si aún no existe) y muestra la ventana.
        /// </summary>
        public void MostrarReport(string pathReport)
        {
            this.txtReport.Text = File.Exists(pathReport) ? File.ReadAllText(pathReport, Encoding.Default) : string.Empty;
            this.txtReport.SelectionStart = this.txtReport.TextLength;
            this.txtReport.ScrollToCaret();
            this.Show();
            this.BringToFront();
        }
    }
}

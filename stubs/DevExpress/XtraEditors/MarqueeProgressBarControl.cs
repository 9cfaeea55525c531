// Stand-in for DevExpress.XtraEditors.MarqueeProgressBarControl (DevExpress is not served): a WinForms marquee ProgressBar with its title drawn over it (ShowTitle) and Properties.Stopped pausing it.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MarqueeProgressBarControl : Panel
    {
        private readonly ProgressBar barra = new ProgressBar();
        private readonly Label titulo = new Label();

        public MarqueeProgressBarControl()
        {
            barra.Style = ProgressBarStyle.Marquee;
            barra.Dock = DockStyle.Bottom;
            barra.Height = 12;
            titulo.Dock = DockStyle.Fill;
            titulo.TextAlign = ContentAlignment.MiddleCenter;
            titulo.MouseMove += (s, e) => OnMouseMove(e);
            Controls.Add(titulo);
            Controls.Add(barra);
            Properties.Changed += (s, e) => Aplicar();
        }

        public RepositoryItemMarqueeProgressBar Properties { get; } = new RepositoryItemMarqueeProgressBar();

        public object EditValue { get; set; }

        public override string Text
        {
            get { return titulo.Text; }
            set { titulo.Text = value; }
        }

        private void Aplicar()
        {
            titulo.Visible = Properties.ShowTitle;
            if (Properties.Appearance.Font != null)
                titulo.Font = Properties.Appearance.Font;
            barra.Style = Properties.Stopped ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee;
        }
    }
}

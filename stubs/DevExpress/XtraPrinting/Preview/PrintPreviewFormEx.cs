// Stand-in for DevExpress.XtraPrinting.Preview.PrintPreviewFormEx (DevExpress is not served): a window with the pages of a PrintingSystem's
// document as images (no printer needed) and a button that prints them.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintPreviewFormEx : Form
    {
        private readonly FlowLayoutPanel paginas = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.DarkGray };

        public PrintPreviewFormEx()
        {
            Controls.Add(paginas);
            var barra = new ToolStrip();
            barra.Items.Add("Print", null, (s, e) => PrintingSystem?.PrintDlg());
            Controls.Add(barra);
        }

        public PrintingSystem PrintingSystem { get; set; }

        /// <summary>Number of pages shown.</summary>
        public int PageCount => paginas.Controls.Count;

        protected override void OnShown(EventArgs e)
        {
            paginas.Controls.Clear();
            if (PrintingSystem != null)
                foreach (Bitmap pagina in ((Impresor)PrintingSystem.Impresion()).Paginas())
                    paginas.Controls.Add(new PictureBox { Image = pagina, SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(10) });
            base.OnShown(e);
        }

        /// <summary>Shows the preview modally (the look-and-feel argument is kept for the callers; the window uses the system look).</summary>
        public DialogResult ShowDialog(object lookAndFeel) => ShowDialog();
    }
}

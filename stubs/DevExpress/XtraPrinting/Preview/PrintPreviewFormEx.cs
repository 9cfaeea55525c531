// Stand-in for DevExpress.XtraPrinting.Preview.PrintPreviewFormEx (DevExpress is not served): a window with a print preview of a PrintingSystem's document.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintPreviewFormEx : Form
    {
        private readonly PrintPreviewControl control = new PrintPreviewControl { Dock = DockStyle.Fill, AutoZoom = true };

        public PrintPreviewFormEx()
        {
            Controls.Add(control);
            var barra = new ToolStrip();
            barra.Items.Add("Print", null, (s, e) => PrintingSystem?.PrintDlg());
            Controls.Add(barra);
        }

        public PrintingSystem PrintingSystem { get; set; }

        protected override void OnShown(EventArgs e)
        {
            if (PrintingSystem != null) control.Document = PrintingSystem.Impresion();
            base.OnShown(e);
        }

        /// <summary>Shows the preview modally (the look-and-feel argument is kept for the callers; the window uses the system look).</summary>
        public DialogResult ShowDialog(object lookAndFeel) => ShowDialog();
    }
}

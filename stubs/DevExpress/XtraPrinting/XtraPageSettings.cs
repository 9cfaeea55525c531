// Stand-in for DevExpress.XtraPrinting.XtraPageSettings (DevExpress is not served): paper, orientation and margins of printed pages.
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
    public class XtraPageSettings
    {
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public bool Landscape { get; set; }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
            /// <summary>The page settings as System.Drawing's.</summary>
        public System.Drawing.Printing.PageSettings PageSettings => new System.Drawing.Printing.PageSettings { Landscape = Landscape, Margins = Margins };
        /// <summary>Printable page size in pixels (hundredths of an inch) without margins.</summary>
        public System.Drawing.SizeF UsablePageSizeInPixels
        {
            get
            {
                System.Drawing.Printing.PaperSize p = new System.Drawing.Printing.PaperSize("A4", 827, 1169);
                float ancho = Landscape ? p.Height : p.Width, alto = Landscape ? p.Width : p.Height;
                return new System.Drawing.SizeF(ancho - Margins.Left - Margins.Right, alto - Margins.Top - Margins.Bottom);
            }
        }
}
}

// Stand-in for DevExpress.XtraPrinting.XtraPageSettings (DevExpress is not served): paper, orientation and margins of printed pages.
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
    public class XtraPageSettings
    {
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public bool Landscape { get; set; }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
    }
}

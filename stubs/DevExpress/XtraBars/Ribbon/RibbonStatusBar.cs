// Stand-in for DevExpress.XtraBars.Ribbon.RibbonStatusBar (DevExpress is not served): the status bar under a ribbon form, a WinForms StatusStrip.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonStatusBar : StatusStrip
    {
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }
}

// Stand-in for DevExpress.XtraPrinting.PageFooterArea (DevExpress is not served): the texts below each printed page.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    public class PageFooterArea : PageArea
    {
        public PageFooterArea() { }
        public PageFooterArea(string[] content, Font font, BrickAlignment lineAlignment) : base(content, font, lineAlignment) { }
    }
}

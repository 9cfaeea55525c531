// Stand-in for DevExpress.XtraPrinting.PageHeaderArea (DevExpress is not served): the texts above each printed page.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    public class PageHeaderArea : PageArea
    {
        public PageHeaderArea() { }
        public PageHeaderArea(string[] content, Font font, BrickAlignment lineAlignment) : base(content, font, lineAlignment) { }
    }
}

// Stand-in for DevExpress.XtraPrinting.PageArea (DevExpress is not served): the left, centre and right texts of a page header or footer, with their font and alignment.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    public class PageArea
    {
        public PageArea() { }
        public PageArea(string[] content, Font font, BrickAlignment lineAlignment)
        {
            if (content != null) Content.AddRange(content);
            Font = font;
            LineAlignment = lineAlignment;
        }
        public List<string> Content { get; } = new List<string>();
        public Font Font { get; set; }
        public BrickAlignment LineAlignment { get; set; }

        internal string[] Textos() { var t = new string[3]; for (int i = 0; i < 3; i++) t[i] = i < Content.Count ? Content[i] ?? "" : ""; return t; }
    }
}

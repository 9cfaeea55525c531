// Stand-in for DevExpress.Utils.Drawing.HeaderObjectInfoArgs (DevExpress is not served): the bounds, caption and inner elements (glyphs) of a header being painted.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public class HeaderObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public string Caption { get; set; } = "";
        public List<object> InnerElements { get; } = new List<object>();
        /// <summary>The caption at the top (the header's appearance aligns it so), not centred.</summary>
        internal bool Arriba { get; set; }
    }
}

// Stand-in for DevExpress.Utils.ToolTipItemCollection (DevExpress is not served): the lines of a super tooltip.
using System.Collections.Generic;

namespace DevExpress.Utils
{
    public class ToolTipItemCollection : List<ToolTipItem>
    {
        public ToolTipItem Add(string text) { var i = new ToolTipItem { Text = text }; Add(i); return i; }
        public ToolTipItem AddTitle(string text) { var i = new ToolTipItem { Text = text, EsTitulo = true }; Add(i); return i; }
    }
}

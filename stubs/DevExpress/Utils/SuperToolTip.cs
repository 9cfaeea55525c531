// Stand-in for DevExpress.Utils.SuperToolTip (DevExpress is not served): a tooltip of several lines, a title and text items.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Utils
{
    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public override string ToString() => string.Join("\n", Items.Select(i => i.Text));
    }
}

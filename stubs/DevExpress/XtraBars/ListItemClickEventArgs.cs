// Stand-in for DevExpress.XtraBars.ListItemClickEventArgs (DevExpress is not served): the list item chosen in a BarListItem.
using System;

namespace DevExpress.XtraBars
{
    public class ListItemClickEventArgs : EventArgs
    {
        public ListItemClickEventArgs(BarListItem item, int index) { Item = item; Index = index; }
        public BarListItem Item { get; }
        public int Index { get; }
    }
}

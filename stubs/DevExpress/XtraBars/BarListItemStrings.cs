// Stand-in for the strings of DevExpress.XtraBars.BarListItem (DevExpress is not served): the captions of its sub-items.
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class BarListItemStrings : List<string>
    {
        public void AddRange(object[] items) { foreach (object o in items) Add(System.Convert.ToString(o)); }
    }
}

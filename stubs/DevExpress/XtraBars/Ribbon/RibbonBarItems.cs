// Stand-in for DevExpress.XtraBars.Ribbon.RibbonBarItems (DevExpress is not served): every item of a ribbon.
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonBarItems : List<BarItem>
    {
        public void AddRange(BarItem[] items) => base.AddRange(items);
    }
}

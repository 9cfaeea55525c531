// Stand-in for DevExpress.XtraBars.Ribbon.RibbonPageGroupCollection (DevExpress is not served): the groups of a ribbon page.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
        internal event EventHandler Cambio;
        public new void Add(RibbonPageGroup g) { base.Add(g); g.Cambio += (s, e) => Cambio?.Invoke(this, e); Cambio?.Invoke(this, EventArgs.Empty); }
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }
    }
}

// Stand-in for DevExpress.XtraBars.Ribbon.RibbonPageCollection (DevExpress is not served): the pages of a ribbon.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageCollection : List<RibbonPage>
    {
        internal event EventHandler Cambio;
        public new void Add(RibbonPage p) { base.Add(p); p.Cambio += (s, e) => Cambio?.Invoke(this, e); Cambio?.Invoke(this, EventArgs.Empty); }
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }
    }
}

// Stand-in for DevExpress.XtraBars.BarItemLinkCollection (DevExpress is not served): the items placed in a group, menu or toolbar.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class BarItemLinkCollection : List<BarItemLink>
    {
        internal event EventHandler Cambio;
        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item) { BeginGroup = beginGroup };
            base.Add(link);
            Cambio?.Invoke(this, EventArgs.Empty);
            return link;
        }
        /// <summary>
        /// keyTip and dropDownKeyTip are ignored in this stub; DevExpress sets them on the new
        /// link.
        /// </summary>
        public BarItemLink Add(BarItem item, bool beginGroup, string keyTip, string dropDownKeyTip, bool userDefine) => Add(item, beginGroup);
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BarItem item) { RemoveAll(l => l.Item == item); Cambio?.Invoke(this, EventArgs.Empty); }
    }
}

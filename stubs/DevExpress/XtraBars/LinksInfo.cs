// Stand-in for DevExpress.XtraBars.LinksInfo (DevExpress is not served): the designer's list of a menu's links; adding turns them into item links.
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public class LinksInfo : List<LinkPersistInfo>
    {
        private readonly BarItemLinkCollection enlaces;
        public LinksInfo(BarItemLinkCollection enlaces) { this.enlaces = enlaces; }
        public void AddRange(LinkPersistInfo[] infos)
        {
            base.AddRange(infos);
            foreach (var i in infos) enlaces.Add(i.Item, i.BeginGroup);
        }
    }
}

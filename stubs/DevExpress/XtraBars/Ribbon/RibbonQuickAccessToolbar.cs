// Stand-in for DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbar (DevExpress is not served): the quick access toolbar; its layout (the names of its items) is saved to and restored from XML.
using System.Linq;
using System.Xml.Linq;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonQuickAccessToolbar
    {
        private readonly RibbonControl ribbon;
        internal RibbonQuickAccessToolbar(RibbonControl ribbon) { this.ribbon = ribbon; }
        public bool ShowCustomizeItem { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public void SaveLayoutToXml(string path)
        {
            new XElement("QuickAccessToolbar", ItemLinks.Select(l => new XElement("Item", new XAttribute("Name", l.Item.Name), new XAttribute("BeginGroup", l.BeginGroup)))).Save(path);
        }

        public void RestoreLayoutFromXml(string path)
        {
            ItemLinks.Clear();
            foreach (XElement e in XElement.Load(path).Elements("Item"))
            {
                BarItem item = ribbon.Items.FirstOrDefault(i => i.Name == (string)e.Attribute("Name"));
                if (item != null) ItemLinks.Add(item, (bool)e.Attribute("BeginGroup"));
            }
        }
    }
}

// Stand-in for DevExpress.XtraBars.PopupMenu (DevExpress is not served): a context menu of bar items, shown as a WinForms ContextMenuStrip.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public class PopupMenu : Component, System.ComponentModel.ISupportInitialize
    {
        public PopupMenu() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public string Name { get; set; } = "";
        public RibbonControl Ribbon { get; set; }
        public MenuDrawMode MenuDrawMode { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }

        /// <summary>The menu as WinForms items, one per visible link; a click runs the item.</summary>
        internal ContextMenuStrip CrearMenu()
        {
            var menu = new ContextMenuStrip();
            foreach (BarItemLink l in ItemLinks)
            {
                if (l.Item.Visibility == BarItemVisibility.Never) continue;
                if (l.BeginGroup && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator());
                BarItem item = l.Item;
                var mi = new ToolStripMenuItem(item.Caption, item.Glyph, (s, e) => item.PerformClick()) { Enabled = item.Enabled };
                menu.Items.Add(mi);
            }
            return menu;
        }

        public void ShowPopup(Point p) => CrearMenu().Show(p);
        public void HidePopup() { }
            public void BeginInit() { }
        public void EndInit() { }
}
}

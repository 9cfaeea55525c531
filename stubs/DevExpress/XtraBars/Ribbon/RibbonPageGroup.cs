// Stand-in for DevExpress.XtraBars.Ribbon.RibbonPageGroup (DevExpress is not served): a captioned group of items on a ribbon page.
using System;
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroup : Component
    {
        public RibbonPageGroup() { ItemLinks.Cambio += (s, e) => Cambio?.Invoke(this, EventArgs.Empty); }
        public RibbonPageGroup(string text) : this() { Text = text; }
        public string Name { get; set; } = "";
        public string Text { get => texto; set { texto = value; Cambio?.Invoke(this, EventArgs.Empty); } }
        private string texto = "";
        public bool Visible { get => visible; set { visible = value; Cambio?.Invoke(this, EventArgs.Empty); } }
        private bool visible = true;
        public bool ShowCaptionButton { get; set; } = true;
        public System.Drawing.Image Glyph { get; set; }
        public bool AllowMinimize { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        internal event EventHandler Cambio;
    }
}

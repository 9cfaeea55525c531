// Stand-in for DevExpress.XtraBars.Ribbon.RibbonPage (DevExpress is not served): a ribbon tab holding groups of items.
using System;
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPage : Component
    {
        public RibbonPage() { Groups.Cambio += (s, e) => Cambio?.Invoke(this, EventArgs.Empty); }
        public RibbonPage(string text) : this() { Text = text; }
        public string Name { get; set; } = "";
        public string Text { get => texto; set { texto = value; Cambio?.Invoke(this, EventArgs.Empty); } }
        private string texto = "";
        public bool Visible { get => visible; set { visible = value; Cambio?.Invoke(this, EventArgs.Empty); } }
        private bool visible = true;
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
        internal event EventHandler Cambio;
    }
}

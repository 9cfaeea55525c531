// Stand-in for DevExpress.XtraBars.BarItem (DevExpress is not served): a command of a ribbon or menu; PerformClick raises ItemClick (and ItemPress).
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public class BarItem : Component
    {
        public string Name { get; set; } = "";
        public int Id { get; set; }
        public string Caption { get => caption; set { caption = value; OnCambio(); } }
        private string caption = "";
        public Image Glyph { get; set; }
        public Image LargeGlyph { get; set; }
        public int ImageIndex { get; set; } = -1;
        public bool Enabled { get => enabled; set { enabled = value; OnCambio(); } }
        private bool enabled = true;
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; OnCambio(); } }
        private BarItemVisibility visibility = BarItemVisibility.Always;
        public BarShortcut ItemShortcut { get; set; } = BarShortcut.Empty;
        public string ShortcutKeyDisplayString { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; } = RibbonItemStyles.All;
        public SuperToolTip SuperTip { get; set; }
        public string Hint { get; set; }
        public int LargeWidth { get; set; }
        public int Width { get; set; }
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;

        /// <summary>Raised when a shown property changes, so that the ribbon redraws the item.</summary>
        internal event EventHandler Cambio;
        protected void OnCambio() => Cambio?.Invoke(this, EventArgs.Empty);

        /// <summary>Runs the command as a click on the item would.</summary>
        public virtual void PerformClick()
        {
            if (!Enabled) return;
            var e = new ItemClickEventArgs(this, null);
            ItemPress?.Invoke(this, e);
            ItemClick?.Invoke(this, e);
        }
    }
}

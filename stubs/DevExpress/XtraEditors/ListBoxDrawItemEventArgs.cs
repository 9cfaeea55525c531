// Stand-in for DevExpress.XtraEditors.ListBoxDrawItemEventArgs (DevExpress is not served): an item of a list about to be drawn.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class ListBoxDrawItemEventArgs : System.EventArgs
    {
        public ListBoxDrawItemEventArgs(Graphics graphics, AppearanceObject appearance, Rectangle bounds, object item, int index)
        { Graphics = graphics; Appearance = appearance; Bounds = bounds; Item = item; Index = index; }
        public Graphics Graphics { get; }
        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get; }
        public object Item { get; }
        public int Index { get; }
        public bool Handled { get; set; }
        /// <summary>The item's state (selected, focused...).</summary>
        public System.Windows.Forms.DrawItemState State { get; set; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache => new DevExpress.Utils.Drawing.GraphicsCache(Graphics);
    }
}

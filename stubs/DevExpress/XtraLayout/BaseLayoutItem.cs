// Stand-in for DevExpress.XtraLayout.BaseLayoutItem (DevExpress is not served): an item placed in a layout (a card template's field).
using System.Drawing;

namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem : System.ComponentModel.ISupportInitialize
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public string CustomizationFormText { get; set; } = "";
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public int TextToControlDistance { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        public DevExpress.XtraLayout.Utils.Padding Padding { get; set; }
        public DevExpress.XtraLayout.Utils.Padding Spacing { get; set; }
    }
}

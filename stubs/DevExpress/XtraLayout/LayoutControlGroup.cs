// Stand-in for DevExpress.XtraLayout.LayoutControlGroup (DevExpress is not served): a group of layout items (a tab page of a TabbedControlGroup).
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutControlGroup : BaseLayoutItem, ISupportInitialize
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public DevExpress.XtraGrid.Views.Layout.LayoutOpcionesTexto OptionsItemText { get; } = new DevExpress.XtraGrid.Views.Layout.LayoutOpcionesTexto();
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

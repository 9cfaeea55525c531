// Stand-in for DevExpress.XtraGrid.Views.Layout.LayoutViewCard (DevExpress is not served): the template of the cards of a layout view, its fields.
using System.Collections.Generic;
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutViewCard : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public object ExpandButtonLocation { get; set; }
        public LayoutOpcionesTexto OptionsItemText { get; } = new LayoutOpcionesTexto();
    }
}

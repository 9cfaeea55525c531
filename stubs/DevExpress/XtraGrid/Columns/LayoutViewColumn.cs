// Stand-in for DevExpress.XtraGrid.Columns.LayoutViewColumn (DevExpress is not served): a column of a layout view with its field on the card.
using DevExpress.XtraGrid.Views.Layout;

namespace DevExpress.XtraGrid.Columns
{
    public class LayoutViewColumn : GridColumn
    {
        public LayoutViewField LayoutViewField { get; set; }
    }
}

// Stand-in for DevExpress.XtraGrid.Columns.LayoutViewColumn (DevExpress is not served): a column of a layout view with its field on the card.
using DevExpress.XtraGrid.Views.Layout;

namespace DevExpress.XtraGrid.Columns
{
    public class LayoutViewColumn : GridColumn
    {
        private LayoutViewField campo;
        /// <summary>The column's place on the card; a column with one is shown.</summary>
        public LayoutViewField LayoutViewField { get => campo; set { campo = value; if (value != null) Visible = true; } }
    }
}

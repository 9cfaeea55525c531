// Stand-in for DevExpress.XtraGrid.GridColumnSummaryItem (DevExpress is not served): the summary shown in a column's footer cell.

namespace DevExpress.XtraGrid
{
    public class GridColumnSummaryItem : GridSummaryItem
    {
    }
}

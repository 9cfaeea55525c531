// Stand-in for DevExpress.XtraGrid.GridGroupSummaryItemCollection (DevExpress is not served): the group summaries of a grid view.
using System.Collections.ObjectModel;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Holds group summaries; AddRange keeps only the group summary items from the array and
    /// silently skips any other summary item.
    /// </summary>
    public class GridGroupSummaryItemCollection : Collection<GridGroupSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) if (i is GridGroupSummaryItem g) Add(g); }
        public GridGroupSummaryItem Add(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter)
        {
            var i = new GridGroupSummaryItem(summaryType, fieldName, showInGroupColumnFooter, "");
            Add(i);
            return i;
        }
        public GridGroupSummaryItem Add(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
        {
            var i = new GridGroupSummaryItem(summaryType, fieldName, showInGroupColumnFooter, displayFormat);
            Add(i);
            return i;
        }
    }
}

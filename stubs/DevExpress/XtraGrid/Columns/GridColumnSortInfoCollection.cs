// Stand-in for DevExpress.XtraGrid.Columns.GridColumnSortInfoCollection (DevExpress is not served): the sort order of a view; adding a
// column to it sorts the view by that column.
using System.Collections.ObjectModel;
using DevExpress.Data;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        public void AddRange(GridColumnSortInfo[] items) { foreach (var i in items) Add(i); }
        public int GroupCount { get; set; }

        protected override void InsertItem(int index, GridColumnSortInfo item)
        {
            base.InsertItem(index, item);
            if (item.Column != null) item.Column.SortOrder = item.SortOrder;
        }

        protected override void ClearItems()
        {
            foreach (var i in this) if (i.Column != null) i.Column.SortOrder = ColumnSortOrder.None;
            base.ClearItems();
        }
    }
}

// Stand-in for DevExpress.XtraGrid.Columns.ColumnFilterInfo (DevExpress is not served): the filter condition of one column, as a filter string.
namespace DevExpress.XtraGrid.Columns
{
    public class ColumnFilterInfo
    {
        public static readonly ColumnFilterInfo Empty = new ColumnFilterInfo();
        public ColumnFilterInfo() { FilterString = ""; }
        public ColumnFilterInfo(string filterString) { FilterString = filterString ?? ""; }
        public string FilterString { get; }
        public override string ToString() => FilterString;
    }
}

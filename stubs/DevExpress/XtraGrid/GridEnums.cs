// Stand-ins for DevExpress.XtraGrid enumerations (DevExpress is not served): ColumnSortMode, ColumnGroupInterval.
namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }
}

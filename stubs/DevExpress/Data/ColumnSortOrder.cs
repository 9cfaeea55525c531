// Stand-in for DevExpress.Data.ColumnSortOrder (DevExpress is not served): the values the suite names.

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

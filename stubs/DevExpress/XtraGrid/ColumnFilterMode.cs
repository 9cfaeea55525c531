// Stand-in for DevExpress.XtraGrid.ColumnFilterMode (DevExpress is not served): the values the suite names.

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }
}

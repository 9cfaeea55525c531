// Stand-in for DevExpress.XtraGrid.Columns.OptionsColumnFilter (DevExpress is not served): whether a column can be filtered, kept as plain settings.

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public bool ShowEmptyDateFilter { get; set; }
    }
}

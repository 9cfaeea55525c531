// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsMenu (DevExpress is not served): context menu switches, kept as plain settings.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsMenu
    {
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
            public bool ShowGroupSortSummaryItems { get; set; } = true;
        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
}
}

// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsDetail (DevExpress is not served): master-detail switches, kept as plain settings (the stand-in shows no detail views).
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsDetail
    {
        public bool AllowZoomDetail { get; set; } = true;
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
        public bool SmartDetailExpand { get; set; } = true;
        public bool AllowOnlyOneMasterRowExpanded { get; set; }
        public DetailExpandButtonMode SmartDetailExpandButtonMode { get; set; } = DetailExpandButtonMode.Default;
    }
}

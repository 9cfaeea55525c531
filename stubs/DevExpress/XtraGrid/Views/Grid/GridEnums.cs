// Stand-ins for DevExpress.XtraGrid.Views.Grid enumerations (DevExpress is not served): GroupFooterShowMode, GroupDrawMode, NewItemRowPosition,
// DetailExpandButtonMode.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public enum GroupDrawMode { Default, Standard, Office2003, Office }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum DetailExpandButtonMode { Default, AlwaysEnabled, CheckDefaultDetail, CheckAllDetails }
}

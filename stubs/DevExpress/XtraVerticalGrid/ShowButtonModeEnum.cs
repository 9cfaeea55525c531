// Stand-in for DevExpress.XtraVerticalGrid.ShowButtonModeEnum (DevExpress is not served): when a row's editor buttons show.
namespace DevExpress.XtraVerticalGrid
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
}

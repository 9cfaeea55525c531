// Stand-in for DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum (DevExpress is not served): the values the suite names.

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
}

// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsNavigation (DevExpress is not served): keyboard navigation options of a grid view.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsNavigation
    {
        public bool AutoMoveRowFocus { get; set; } = true;
        public bool AutoFocusNewRow { get; set; }
        public bool EnterMoveNextColumn { get; set; }
        public bool UseTabKey { get; set; } = true;
    }
}

// Stand-in for DevExpress.XtraGrid.Views.Layout.FocusRectStyle (DevExpress is not served).
namespace DevExpress.XtraGrid.Views.Layout
{
    public enum FocusRectStyle { Default, None }
}

// Stand-in for DevExpress.XtraVerticalGrid.PGridOptionsView (DevExpress is not served): display options of the property grid.
namespace DevExpress.XtraVerticalGrid
{
    public class PGridOptionsView
    {
        public bool ShowButtons { get; set; } = true;
        public bool ShowRootCategories { get; set; } = true;
        public bool ShowFocusedFrame { get; set; } = true;
    }
}

// Stand-in for DevExpress.XtraGrid.Views.Layout.LayoutViewField (DevExpress is not served): the place of a column's value in a layout card.
namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutViewField : DevExpress.XtraLayout.BaseLayoutItem
    {
        public int EditorPreferredWidth { get; set; }
        public System.Drawing.ContentAlignment ImageAlignment { get; set; } = System.Drawing.ContentAlignment.MiddleLeft;
    }
}

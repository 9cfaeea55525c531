// Stand-in for DevExpress.XtraGrid.Views.Layout.LayoutViewMode (DevExpress is not served).
namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }
}

// Stand-in for DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler (DevExpress is not served): handler of the event that passes RowCellCustomDrawEventArgs.

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

// Stand-in for DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler (DevExpress is not served): handler of the event that passes RowObjectCustomDrawEventArgs.

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
}

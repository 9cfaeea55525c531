// Stand-in for DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler (DevExpress is not served): handler of the event that passes RowStyleEventArgs.

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
}

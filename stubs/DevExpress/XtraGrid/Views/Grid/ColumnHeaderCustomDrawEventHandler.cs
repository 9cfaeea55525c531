// Stand-in for DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler (DevExpress is not served): handler of the event that passes ColumnHeaderCustomDrawEventArgs.

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
}

// Stand-in for DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler (DevExpress is not served): handler of the event that passes CellValueChangedEventArgs.

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

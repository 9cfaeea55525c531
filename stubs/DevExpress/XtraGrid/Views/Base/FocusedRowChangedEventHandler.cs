// Stand-in for DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler (DevExpress is not served): handler of the event that passes FocusedRowChangedEventArgs.

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}

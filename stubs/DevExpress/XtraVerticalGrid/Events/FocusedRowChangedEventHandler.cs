// Stand-in for DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler (DevExpress is not served).
namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}

// Stand-in for DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler (DevExpress is not served).
namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

// Stand-in for DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventHandler (DevExpress is not served).
namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);
}

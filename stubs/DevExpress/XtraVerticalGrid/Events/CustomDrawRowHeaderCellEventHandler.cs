// Stand-in for DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventHandler (DevExpress is not served).
namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void CustomDrawRowHeaderCellEventHandler(object sender, CustomDrawRowHeaderCellEventArgs e);
}

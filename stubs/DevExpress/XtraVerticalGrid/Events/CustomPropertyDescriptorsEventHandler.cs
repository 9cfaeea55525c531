// Stand-in for DevExpress.XtraVerticalGrid.Events.CustomPropertyDescriptorsEventHandler (DevExpress is not served).
namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void CustomPropertyDescriptorsEventHandler(object sender, CustomPropertyDescriptorsEventArgs e);
}

// Stand-in for DevExpress.XtraBars.BarButtonStyle (DevExpress is not served).
namespace DevExpress.XtraBars
{
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
}

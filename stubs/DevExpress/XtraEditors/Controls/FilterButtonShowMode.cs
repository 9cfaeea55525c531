// Stand-in for DevExpress.XtraEditors.Controls.FilterButtonShowMode (DevExpress is not served).
namespace DevExpress.XtraEditors.Controls
{
    public enum FilterButtonShowMode { Default, SmartTag, Button }
}

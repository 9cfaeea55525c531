// Stand-in for DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler (DevExpress is not served): handler of the event that passes CustomDisplayTextEventArgs.

namespace DevExpress.XtraEditors.Controls
{
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}

// Stand-in for DevExpress.XtraEditors.Controls.ChangingEventHandler (DevExpress is not served): handler of the event that passes ChangingEventArgs.

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}

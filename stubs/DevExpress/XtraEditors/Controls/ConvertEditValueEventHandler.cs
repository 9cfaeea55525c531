// Stand-in for DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler (DevExpress is not served): handler of the event that passes ConvertEditValueEventArgs.

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);
}

// Stand-in for DevExpress.XtraEditors.XtraScrollEventHandler (DevExpress is not served).
namespace DevExpress.XtraEditors
{
    public delegate void XtraScrollEventHandler(object sender, XtraScrollEventArgs e);
}

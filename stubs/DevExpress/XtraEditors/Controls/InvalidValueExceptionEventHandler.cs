// Stand-in for DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler (DevExpress is not served).
namespace DevExpress.XtraEditors.Controls
{
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);
}

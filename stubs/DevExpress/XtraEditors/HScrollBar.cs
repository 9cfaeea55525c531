// Stand-in for DevExpress.XtraEditors.HScrollBar (DevExpress is not served): a WinForms horizontal scroll bar.
namespace DevExpress.XtraEditors
{
    public class HScrollBar : System.Windows.Forms.HScrollBar
    {
    }
}

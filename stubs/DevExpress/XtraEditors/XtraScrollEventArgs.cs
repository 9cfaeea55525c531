// Stand-in for DevExpress.XtraEditors.XtraScrollEventArgs (DevExpress is not served): a scroll bar's new value.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraScrollEventArgs : ScrollEventArgs
    {
        public XtraScrollEventArgs(ScrollEventType type, int newValue) : base(type, newValue) { }
    }
}

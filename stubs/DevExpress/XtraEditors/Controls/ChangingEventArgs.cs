// Stand-in for DevExpress.XtraEditors.Controls.ChangingEventArgs (DevExpress is not served): the old and new value of an editor before the change, which a handler may cancel.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
}

// Stand-in for DevExpress.XtraEditors.Controls.ClosedEventArgs (DevExpress is not served): how a popup editor closed.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(DevExpress.XtraEditors.PopupCloseMode closeMode) { CloseMode = closeMode; }
        public DevExpress.XtraEditors.PopupCloseMode CloseMode { get; }
    }
}

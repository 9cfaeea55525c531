// Stand-in for DevExpress.XtraEditors.Controls.QueryResultValueEventArgs (DevExpress is not served): the value a popup editor returns when it closes.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class QueryResultValueEventArgs : EventArgs
    {
        public object Value { get; set; }
    }
}

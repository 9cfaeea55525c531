// Stand-in for DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs (DevExpress is not served): the text a popup editor shows for its value.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class QueryDisplayTextEventArgs : EventArgs
    {
        public QueryDisplayTextEventArgs(object editValue, string displayText) { EditValue = editValue; DisplayText = displayText; }
        public object EditValue { get; }
        public string DisplayText { get; set; }
    }
}

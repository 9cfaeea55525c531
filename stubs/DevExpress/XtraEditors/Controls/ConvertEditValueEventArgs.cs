// Stand-in for DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs (DevExpress is not served): a value being converted for display or parsing, which a handler may replace.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }
}

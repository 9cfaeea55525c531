// Stand-in for DevExpress.XtraGrid.Views.Base.CustomDrawObjectEventArgs (DevExpress is not served): an element being painted with its view info.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomDrawObjectEventArgs : EventArgs
    {
        public CustomDrawObjectEventArgs() { }
        public CustomDrawObjectEventArgs(object info) { Info = info; }
        /// <summary>The view info of the element (a GridGroupRowInfo for a group row).</summary>
        public object Info { get; set; }
        public bool Handled { get; set; }
    }
}

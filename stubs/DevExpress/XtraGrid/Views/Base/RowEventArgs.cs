// Stand-in for DevExpress.XtraGrid.Views.Base.RowEventArgs (DevExpress is not served): a row of a view, by its handle.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public delegate void RowEventHandler(object sender, RowEventArgs e);
}

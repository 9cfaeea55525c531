// Stand-in for DevExpress.XtraGrid.Views.Base.RowAllowEventArgs (DevExpress is not served): a row that a handler may keep from being left.
namespace DevExpress.XtraGrid.Views.Base
{
    public class RowAllowEventArgs : RowEventArgs
    {
        public RowAllowEventArgs(int rowHandle, bool allow) : base(rowHandle) { Allow = allow; }
        public bool Allow { get; set; }
    }

    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);
}

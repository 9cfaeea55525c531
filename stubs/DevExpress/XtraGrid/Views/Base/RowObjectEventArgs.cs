// Stand-in for DevExpress.XtraGrid.Views.Base.RowObjectEventArgs (DevExpress is not served): a row of a view with its data object.
namespace DevExpress.XtraGrid.Views.Base
{
    public class RowObjectEventArgs : RowEventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) : base(rowHandle) { Row = row; }
        public object Row { get; }
    }

    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);
}

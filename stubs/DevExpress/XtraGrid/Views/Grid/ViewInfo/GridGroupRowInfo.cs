// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo (DevExpress is not served): a group row being painted: its text.
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridGroupRowInfo
    {
        public int RowHandle { get; set; }
        public string GroupText { get; set; } = "";
        public object EditValue { get; set; }
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; set; }
    }
}

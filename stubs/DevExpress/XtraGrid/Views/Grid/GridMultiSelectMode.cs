// Stand-in for DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode (DevExpress is not served): whether rows or cells are selected.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
}

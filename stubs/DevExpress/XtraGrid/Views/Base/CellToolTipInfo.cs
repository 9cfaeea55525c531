// Stand-in for DevExpress.XtraGrid.Views.Base.CellToolTipInfo (DevExpress is not served): identifies the grid cell a hint belongs to.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CellToolTipInfo
    {
        public CellToolTipInfo(int rowHandle, GridColumn column, object obj) { RowHandle = rowHandle; Column = column; Object = obj; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Object { get; }
        public override bool Equals(object o) => o is CellToolTipInfo c && c.RowHandle == RowHandle && c.Column == Column;
        public override int GetHashCode() => RowHandle;
    }
}

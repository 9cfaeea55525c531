// Stand-in for DevExpress.XtraGrid.Views.Grid.CellMergeEventArgs (DevExpress is not served): two vertically adjacent cells a handler may merge.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class CellMergeEventArgs : EventArgs
    {
        public CellMergeEventArgs(GridColumn column, int rowHandle1, int rowHandle2, object cellValue1, object cellValue2)
        { Column = column; RowHandle1 = rowHandle1; RowHandle2 = rowHandle2; CellValue1 = cellValue1; CellValue2 = cellValue2; }
        public GridColumn Column { get; }
        public int RowHandle1 { get; }
        public int RowHandle2 { get; }
        public object CellValue1 { get; }
        public object CellValue2 { get; }
        public bool Merge { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CellMergeEventHandler(object sender, CellMergeEventArgs e);
}

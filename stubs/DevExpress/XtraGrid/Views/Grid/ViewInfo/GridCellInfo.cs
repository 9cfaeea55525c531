// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo (DevExpress is not served): a cell being painted.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridCellInfo
    {
        public GridCellInfo(GridColumn column, int rowHandle, Rectangle bounds) { Column = column; RowHandle = rowHandle; Bounds = bounds; }
        public GridColumn Column { get; }
        public int RowHandle { get; }
        public Rectangle Bounds { get; }
        public object CellValue { get; set; }
        /// <summary>The editor (settings) that paints the cell.</summary>
        public DevExpress.XtraEditors.Repository.RepositoryItem Editor { get; set; } = new DevExpress.XtraEditors.Repository.RepositoryItem();
    }
}

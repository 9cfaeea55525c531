// Stand-in for DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs (DevExpress is not served): lets a handler paint a column header.
using System;
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class ColumnHeaderCustomDrawEventArgs : EventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(Graphics graphics, Rectangle bounds, GridColumn column)
        {
            Graphics = graphics; Bounds = bounds; Column = column;
            // Info gets only the bounds and a caption from the column's ToString (empty for a null
            // column), while the real DevExpress Info also carries the header's state and sort
            // details.
            Info = new DevExpress.Utils.Drawing.HeaderObjectInfoArgs { Bounds = bounds, Caption = column?.ToString() ?? "" };
            Painter = new DevExpress.Utils.Drawing.HeaderObjectPainter(graphics);
        }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public GridColumn Column { get; }
        public DevExpress.Utils.Drawing.HeaderObjectInfoArgs Info { get; }
        public DevExpress.Utils.Drawing.HeaderObjectPainter Painter { get; }
        public bool Handled { get; set; }
    }
}

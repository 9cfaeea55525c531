// Stand-in for DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventArgs (DevExpress is not served): lets a handler paint a footer cell.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class FooterCellCustomDrawEventArgs : System.EventArgs
    {
        /// <summary>
        /// Info receives only the text, so its Value and Column stay null, whereas DevExpress fills
        /// both in for the footer cell.
        /// </summary>
        public FooterCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, int rowHandle, GridColumn column, string text)
        { Graphics = graphics; Bounds = bounds; RowHandle = rowHandle; Column = column; Info = new FooterCellInfo { DisplayText = text }; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        /// <summary>
        /// Each event gets a new blank appearance here, unlike DevExpress, which passes the view's
        /// footer appearance.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FooterCellInfo Info { get; }
        public bool Handled { get; set; }
    }

    /// <summary>The text of a footer cell.</summary>
    public class FooterCellInfo
    {
        public string DisplayText { get; set; } = "";
        public object Value { get; set; }
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; set; }
    }

    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);
}

// Stand-in for DevExpress.XtraGrid.Views.BandedGrid.BandedGridView (DevExpress is not served): a grid view whose columns are grouped under bands; shown as the plain grid with its band captions over the columns' headers.
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this, null); }
        public BandedGridView(GridControl grid) : this() { GridControl = grid; }

        public GridBandCollection Bands { get; }

        public event BandHeaderCustomDrawEventHandler CustomDrawBandHeader;

        internal void LanzarCustomDrawBandHeader(BandHeaderCustomDrawEventArgs e) => CustomDrawBandHeader?.Invoke(this, e);
            public int BandPanelRowHeight { get; set; } = -1;
        /// <summary>What lies at a point (with the band under it).</summary>
        public new ViewInfo.BandedGridHitInfo CalcHitInfo(System.Drawing.Point pt)
        {
            var h = base.CalcHitInfo(pt);
            var b = new ViewInfo.BandedGridHitInfo { RowHandle = h.RowHandle, Column = h.Column, HitTest = h.HitTest };
            b.Band = (h.Column as BandedGridColumn)?.OwnerBand;
            return b;
        }
}
}

// Stand-in for DevExpress.XtraGrid.Views.BandedGrid.BandedGridView (DevExpress is not served): a grid view whose columns are grouped under bands; shown as the plain grid,
// its columns band by band, and where the form turns the column headers off, the header row shows the bands' headers over their columns.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this, null); }
        public BandedGridView(GridControl grid) : this() { GridControl = grid; }

        public GridBandCollection Bands { get; }

        public event BandHeaderCustomDrawEventHandler CustomDrawBandHeader;

        /// <summary>The header row shows the bands (the form turns the column headers off).</summary>
        internal bool ConBandas => Bands.Count > 0 && !OptionsView.ShowColumnHeaders;

        /// <summary>The visible columns of the visible bands, band by band.</summary>
        public override IList<GridColumn> VisibleColumns => Bands.Count == 0 ? base.VisibleColumns : Columnas(Bands).ToList();
        private static IEnumerable<GridColumn> Columnas(GridBandCollection bandas) => bandas.Where(b => b.Visible).SelectMany(b => b.Columns.Where(c => c.Visible).Cast<GridColumn>().Concat(Columnas(b.Children)));

        /// <summary>Paints a band's header: CustomDrawBandHeader, else its caption.</summary>
        internal void PintarBanda(Graphics g, Rectangle r, GridBand banda)
        {
            var e = new BandHeaderCustomDrawEventArgs(g, r, banda);
            CustomDrawBandHeader?.Invoke(this, e);
            if (!e.Handled) e.Painter.DrawObject(e.Info);
        }
            public int BandPanelRowHeight { get; set; } = -1;
        /// <summary>What lies at a point (with the band under it; a band's header where the header row shows the bands).</summary>
        public new ViewInfo.BandedGridHitInfo CalcHitInfo(System.Drawing.Point pt)
        {
            var h = base.CalcHitInfo(pt);
            var b = new ViewInfo.BandedGridHitInfo { RowHandle = h.RowHandle, Column = h.Column, HitTest = h.HitTest };
            b.Band = (h.Column as BandedGridColumn)?.OwnerBand;
            b.InBandPanel = b.Band != null && h.InColumn && ConBandas;
            return b;
        }
}
}

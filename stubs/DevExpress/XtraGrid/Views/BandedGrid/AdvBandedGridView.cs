// Stand-in for DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView (DevExpress is not served): the banded view whose columns may span rows inside a band; shown like BandedGridView.
namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class AdvBandedGridView : BandedGridView
    {
        public AdvBandedGridView() { }
        public AdvBandedGridView(GridControl grid) : base(grid) { }
    }
}

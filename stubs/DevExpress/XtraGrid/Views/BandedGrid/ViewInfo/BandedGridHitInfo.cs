// Stand-in for DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo (DevExpress is not served): the grid hit info with the band at the point.
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    public class BandedGridHitInfo : GridHitInfo
    {
        public GridBand Band { get; internal set; }
        /// <summary>The point is on a band's header.</summary>
        public bool InBandPanel { get; internal set; }
    }
}

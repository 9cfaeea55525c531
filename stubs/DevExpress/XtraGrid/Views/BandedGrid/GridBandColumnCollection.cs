// Stand-in for DevExpress.XtraGrid.Views.BandedGrid.GridBandColumnCollection (DevExpress is not served): the columns under a band; adding one sets its OwnerBand.
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBandColumnCollection : Collection<BandedGridColumn>
    {
        private readonly GridBand banda;

        public GridBandColumnCollection() { }
        internal GridBandColumnCollection(GridBand banda) { this.banda = banda; }

        public void AddRange(BandedGridColumn[] columnas)
        {
            foreach (BandedGridColumn c in columnas) Add(c);
        }

        protected override void InsertItem(int index, BandedGridColumn item)
        {
            base.InsertItem(index, item);
            item.OwnerBand = banda;
        }
    }
}

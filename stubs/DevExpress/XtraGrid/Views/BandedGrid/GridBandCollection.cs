// Stand-in for DevExpress.XtraGrid.Views.BandedGrid.GridBandCollection (DevExpress is not served): the bands of a view or the child bands of a band.
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>
    /// Inserting a band sets its ParentBand to the owner and its View to the collection's view,
    /// else the owner's view.
    /// </summary>
    public class GridBandCollection : Collection<GridBand>
    {
        private readonly BandedGridView vista;
        private readonly GridBand padre;

        public GridBandCollection() { }
        internal GridBandCollection(BandedGridView vista, GridBand padre) { this.vista = vista; this.padre = padre; }

        public GridBand this[string name]
        {
            get { foreach (GridBand b in this) if (b.Name == name) return b; return null; }
        }

        public GridBand AddBand(string caption)
        {
            GridBand b = new GridBand { Caption = caption };
            Add(b);
            return b;
        }

        public void AddRange(GridBand[] bandas)
        {
            foreach (GridBand b in bandas) Add(b);
        }

        public int VisibleBandCount
        {
            get { int n = 0; foreach (GridBand b in this) if (b.Visible) n++; return n; }
        }

        protected override void InsertItem(int index, GridBand item)
        {
            base.InsertItem(index, item);
            item.ParentBand = padre;
            item.View = vista ?? padre?.View;
        }
    }
}

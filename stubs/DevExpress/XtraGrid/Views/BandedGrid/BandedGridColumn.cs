// Stand-in for DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn (DevExpress is not served): a grid column that belongs to a band.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; set; }
        public int RowIndex { get; set; }
        public int ColVIndex { get; set; }
        public bool AutoFillDown { get; set; }
            public int RowCount { get; set; } = 1;
}
}

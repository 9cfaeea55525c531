// Stand-in for DevExpress.XtraGrid.Views.BandedGrid.GridBand (DevExpress is not served): a band: a caption over a set of columns and child bands.
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBand : Component
    {
        public GridBand()
        {
            Columns = new GridBandColumnCollection(this);
            Children = new GridBandCollection(null, this);
        }

        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int RowCount { get; set; } = 1;
        public GridBandColumnCollection Columns { get; }
        public GridBandCollection Children { get; }
        /// <summary>The band this one is a child of (null for a top band).</summary>
        public GridBand ParentBand { get; internal set; }
        /// <summary>The view that holds the band.</summary>
        public BandedGridView View { get; internal set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsBand OptionsBand { get; } = new OptionsBand();

        public override string ToString() => Caption;
    }
}

// Stand-in for DevExpress.XtraGrid.Views.BandedGrid.BandHeaderCustomDrawEventArgs (DevExpress is not served): lets a handler paint a band header.
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>
    /// With a null band, Info's caption is empty and Appearance returns a new object on every read.
    /// </summary>
    public class BandHeaderCustomDrawEventArgs : EventArgs
    {
        public BandHeaderCustomDrawEventArgs(Graphics graphics, Rectangle bounds, GridBand band)
        {
            Graphics = graphics; Bounds = bounds; Band = band;
            Info = new DevExpress.Utils.Drawing.HeaderObjectInfoArgs { Bounds = bounds, Caption = band?.Caption ?? "", Arriba = band?.AppearanceHeader.TextOptions.VAlignment == VertAlignment.Top };
            Painter = new DevExpress.Utils.Drawing.HeaderObjectPainter(graphics);
        }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public GridBand Band { get; }
        public AppearanceObject Appearance => Band?.AppearanceHeader ?? new AppearanceObject();
        public DevExpress.Utils.Drawing.HeaderObjectInfoArgs Info { get; }
        public DevExpress.Utils.Drawing.HeaderObjectPainter Painter { get; }
        public bool Handled { get; set; }
    }
}

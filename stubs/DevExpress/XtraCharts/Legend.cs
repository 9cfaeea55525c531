// Stand-in for DevExpress.XtraCharts.Legend, BorderBase/RectangularBorder and ChartOptionsPrint (DevExpress is not served).
namespace DevExpress.XtraCharts
{
    public class Legend
    {
        public bool Visible { get; set; } = true;
        /// <summary>
        /// This stub's chart ignores both alignments, while DevExpress places its legend by them.
        /// </summary>
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.RightOutside;
        public LegendAlignmentVertical AlignmentVertical { get; set; } = LegendAlignmentVertical.Top;
    }

    public class BorderBase
    {
        public bool Visible { get; set; } = true;
    }

    public class RectangularBorder : BorderBase
    {
    }

    public class ChartOptionsPrint
    {
        public Printing.PrintSizeMode SizeMode { get; set; } = Printing.PrintSizeMode.None;
    }
}

// Stand-in for the DevExpress.XtraCharts series views and labels (DevExpress is not served): how a series is drawn (bars or pie) and its labels.
namespace DevExpress.XtraCharts
{
    public class SeriesViewBase : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class BarSeriesView : SeriesViewBase { }
    public class SideBySideBarSeriesView : BarSeriesView { }
    public class PieSeriesView : SeriesViewBase
    {
        public PieSeriesView() { }
        public PieSeriesView(int[] explodedPointIds) { }
        public bool RuntimeExploding { get; set; }
    }

    public class SeriesLabelBase : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public bool Visible { get; set; } = true;
        public ResolveOverlappingMode ResolveOverlappingMode { get; set; }
    }
    public class SideBySideBarSeriesLabel : SeriesLabelBase { }
    public class PieSeriesLabel : SeriesLabelBase {         public bool LineVisible { get; set; } = true;
}
}

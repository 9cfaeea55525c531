// Stand-in for DevExpress.XtraCharts.Diagram and XYDiagram (DevExpress is not served): the plot area; the XY diagram has its axes.
namespace DevExpress.XtraCharts
{
    public class Diagram { }

    public class XYDiagram : Diagram
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public bool Rotated { get; set; }
    }

    public class Axis
    {
        public NumericOptions NumericOptions { get; } = new NumericOptions();
        public bool Visible { get; set; } = true;
    }

    /// <summary>A label of an axis that a handler may rewrite.</summary>
    public class AxisLabelItem
    {
        public object AxisValue { get; internal set; }
        public string Text { get; set; } = "";
    }
}

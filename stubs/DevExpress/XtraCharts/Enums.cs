// Stand-in for the DevExpress.XtraCharts enumerations (DevExpress is not served): ViewType, ScaleType, NumericFormat, ResolveOverlappingMode,
// LegendAlignmentHorizontal/Vertical.
namespace DevExpress.XtraCharts
{
    /// <summary>
    /// DevExpress has many more view types than these nine.
    /// </summary>
    public enum ViewType { Bar, StackedBar, Point, Line, Area, Pie, Doughnut, Pie3D, Doughnut3D }
    public enum ScaleType { Qualitative, Numerical, DateTime, Auto }
    public enum NumericFormat { General, Number, Currency, Percent, Scientific, FixedPoint, Fixed }
    public enum ResolveOverlappingMode { None, Default, HideOverlapped, JustifyAroundPoint, JustifyAllAroundPoint }
    public enum LegendAlignmentHorizontal { LeftOutside, Left, Center, Right, RightOutside }
    public enum LegendAlignmentVertical { TopOutside, Top, Center, Bottom, BottomOutside }
}

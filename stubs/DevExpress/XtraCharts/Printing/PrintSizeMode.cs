// Stand-in for DevExpress.XtraCharts.Printing.PrintSizeMode (DevExpress is not served): how a chart is sized when printed.
namespace DevExpress.XtraCharts.Printing
{
    public enum PrintSizeMode { None, Stretch, Zoom }
}

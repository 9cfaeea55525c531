// Stand-in for DevExpress.XtraCharts.SeriesPoint (DevExpress is not served): one point of a series: its argument and values.
using System.Collections.Generic;

namespace DevExpress.XtraCharts
{
    public class SeriesPoint
    {
        public SeriesPoint() { Values = new double[0]; }
        public SeriesPoint(object argument, params double[] values) { Argument = System.Convert.ToString(argument); Values = values ?? new double[0]; }
        public string Argument { get; set; }
        public double[] Values { get; set; }
    }

    public class SeriesPointCollection : List<SeriesPoint>
    {
        public void AddRange(SeriesPoint[] puntos) => base.AddRange(puntos);
    }
}

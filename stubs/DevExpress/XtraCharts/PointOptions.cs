// Stand-in for DevExpress.XtraCharts.PointOptions (DevExpress is not served): the text of a point's label: a pattern with {A} (argument) and
// {V} (value) written with ValueNumericOptions.
using System;

namespace DevExpress.XtraCharts
{
    public class PointOptions
    {
        public string Pattern { get; set; } = "{V}";
        public NumericOptions ValueNumericOptions { get; } = new NumericOptions();
        public NumericOptions ArgumentNumericOptions { get; } = new NumericOptions();

        public virtual string Texto(SeriesPoint punto, double total)
        {
            string valor = ValueNumericOptions.Formatear(punto.Values.Length > 0 ? punto.Values[0] : 0);
            return (Pattern ?? "{V}").Replace("{A}", Convert.ToString(punto.Argument)).Replace("{a}", Convert.ToString(punto.Argument)).Replace("{V}", valor).Replace("{v}", valor);
        }
    }

    /// <summary>Whether a pie point shows its value as a percentage of the total.</summary>
    public class PercentOptions
    {
        public bool ValueAsPercent { get; set; } = true;
    }

    public class PiePointOptions : PointOptions
    {
        public PercentOptions PercentOptions { get; } = new PercentOptions();

        public override string Texto(SeriesPoint punto, double total)
        {
            if (!PercentOptions.ValueAsPercent || total == 0) return base.Texto(punto, total);
            string valor = ((punto.Values.Length > 0 ? punto.Values[0] : 0) / total).ToString("P" + ValueNumericOptions.Precision);
            return (Pattern ?? "{V}").Replace("{A}", Convert.ToString(punto.Argument)).Replace("{a}", Convert.ToString(punto.Argument)).Replace("{V}", valor).Replace("{v}", valor);
        }
    }
}

// Stand-in for DevExpress.XtraCharts.NumericOptions (DevExpress is not served): how a chart value is written (format and decimals).
using System;

namespace DevExpress.XtraCharts
{
    public class NumericOptions
    {
        public NumericFormat Format { get; set; } = NumericFormat.General;
        public int Precision { get; set; } = 2;

        public string Formatear(double valor)
        {
            switch (Format)
            {
                case NumericFormat.Number: return valor.ToString("N" + Precision);
                case NumericFormat.Currency: return valor.ToString("C" + Precision);
                case NumericFormat.Percent: return valor.ToString("P" + Precision);
                case NumericFormat.FixedPoint: return valor.ToString("F" + Precision);
                case NumericFormat.Scientific: return valor.ToString("E" + Precision);
                default: return valor.ToString();
            }
        }
    }
}

// Stand-in for DevExpress.XtraCharts.SeriesBase and Series (DevExpress is not served): a series whose points come from its Points or from the
// rows of a data source: the argument column, and the value column or SummaryFunction ("SUM([Campo])", "COUNT()") over the rows of each argument.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace DevExpress.XtraCharts
{
    public class SeriesBase : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private SeriesViewBase view = new SideBySideBarSeriesView();

        public string ArgumentDataMember { get; set; } = "";
        public ValueDataMemberCollection ValueDataMembers { get; } = new ValueDataMemberCollection();
        public ScaleType ArgumentScaleType { get; set; } = ScaleType.Auto;
        public ScaleType ValueScaleType { get; set; } = ScaleType.Numerical;
        public string SummaryFunction { get; set; } = "";
        public PointOptions PointOptions { get; set; } = new PointOptions();
        public SeriesLabelBase Label { get; set; } = new SideBySideBarSeriesLabel();
        public bool ShowInLegend { get; set; } = true;

        public SeriesViewBase View
        {
            get => view;
            set
            {
                view = value ?? new SideBySideBarSeriesView();
                if (view is PieSeriesView && !(PointOptions is PiePointOptions)) PointOptions = new PiePointOptions { Pattern = PointOptions.Pattern };
            }
        }

        internal static ViewType TipoDe(SeriesViewBase v) => v is PieSeriesView ? ViewType.Pie : ViewType.Bar;

        /// <summary>
        /// Every view type other than the pie and doughnut kinds gives a side-by-side bar view in
        /// this stub, while DevExpress makes the view of the type given, such as a line view for
        /// ViewType.Line.
        /// </summary>
        internal static SeriesViewBase VistaDe(ViewType tipo) =>
            tipo == ViewType.Pie || tipo == ViewType.Doughnut || tipo == ViewType.Pie3D || tipo == ViewType.Doughnut3D ? new PieSeriesView() : (SeriesViewBase)new SideBySideBarSeriesView();

        /// <summary>The points read from the rows: one per argument, summed (or counted) by SummaryFunction, else one per row.</summary>
        internal List<SeriesPoint> PuntosDe(object origen)
        {
            IList filas = origen is DataTable dt ? dt.DefaultView : origen is IListSource ls ? ls.GetList() : origen as IList;
            List<SeriesPoint> puntos = new List<SeriesPoint>();
            if (filas == null || string.IsNullOrEmpty(ArgumentDataMember)) return puntos;
            Match m = Regex.Match(SummaryFunction ?? "", @"^\s*(\w+)\s*\(\s*\[?([^\]\)]*)\]?\s*\)\s*$");
            string campoValor = m.Success ? m.Groups[2].Value : ValueDataMembers.FirstOrDefault();
            string funcion = m.Success ? m.Groups[1].Value.ToUpperInvariant() : "";
            foreach (object fila in filas)
            {
                object argumento = Campo(fila, ArgumentDataMember);
                double valor = funcion == "COUNT" ? 1 : ANumero(Campo(fila, campoValor));
                // With a summary function, rows whose arguments have the same text fold into one
                // point: MAX and MIN keep the larger or smaller value, and any other name adds
                // them, so AVERAGE sums here, while DevExpress averages.
                SeriesPoint p = funcion != "" ? puntos.FirstOrDefault(x => Equals(Convert.ToString(x.Argument), Convert.ToString(argumento))) : null;
                if (p == null) puntos.Add(new SeriesPoint(argumento, valor));
                else p.Values[0] = funcion == "MAX" ? Math.Max(p.Values[0], valor) : funcion == "MIN" ? Math.Min(p.Values[0], valor) : p.Values[0] + valor;
            }
            return puntos;
        }

        internal static object Campo(object fila, string campo)
        {
            if (fila == null || string.IsNullOrEmpty(campo)) return null;
            if (fila is DataRowView drv) return drv.Row.Table.Columns.Contains(campo) ? drv[campo] : null;
            return TypeDescriptor.GetProperties(fila).Find(campo, true)?.GetValue(fila);
        }

        private static double ANumero(object o)
        {
            if (o == null || o is DBNull) return 0;
            double d;
            return double.TryParse(Convert.ToString(o), out d) ? d : 0;
        }
    }

    public class ValueDataMemberCollection : List<string>
    {
        public void AddRange(string[] campos) => base.AddRange(campos);
    }

    public class Series : SeriesBase
    {
        public Series() { }
        public Series(string name, ViewType viewType) { Name = name; View = VistaDe(viewType); }

        public string Name { get; set; } = "";
        public object DataSource { get; set; }
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        public bool Visible { get; set; } = true;

        /// <summary>The points shown: those of the data source when it has one, else Points.</summary>
        internal List<SeriesPoint> Puntos(object origenGrafico) =>
            DataSource != null || (origenGrafico != null && Points.Count == 0) ? PuntosDe(DataSource ?? origenGrafico) : Points.ToList();
    }

    public class SeriesCollection : List<Series>
    {
        public void AddRange(Series[] series) => base.AddRange(series);
    }
}

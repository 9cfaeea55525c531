// Stand-in for DevExpress.XtraCharts.ChartControl (DevExpress is not served): draws its series (from Series, or one series per
// SeriesDataMember value built from SeriesTemplate over DataSource) as bars, or as a pie when the view is a PieSeriesView, with titles,
// point labels (CustomDrawSeriesPoint may rewrite them) and a legend.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public class ChartControl : Control, ISupportInitialize
    {
        private static readonly Color[] paleta = { Color.SteelBlue, Color.IndianRed, Color.OliveDrab, Color.Goldenrod, Color.MediumPurple, Color.Teal, Color.Chocolate, Color.SlateGray };

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public SeriesCollection Series { get; } = new SeriesCollection();
        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); Series.AddRange(value); } }
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();
        public ChartTitleCollection Titles { get; } = new ChartTitleCollection();
        public Legend Legend { get; } = new Legend();
        public RectangularBorder BorderOptions { get; } = new RectangularBorder();
        public ChartOptionsPrint OptionsPrint { get; } = new ChartOptionsPrint();
        /// <summary>
        /// This stub reads no property of the diagram, so XYDiagram.Rotated and the axes' options
        /// change nothing and the bars stay vertical, while in DevExpress Rotated swaps the axes
        /// and lays the bars horizontally.
        /// </summary>
        public Diagram Diagram { get; set; } = new XYDiagram();
        public object DataSource { get; set; }
        public string SeriesDataMember { get; set; } = "";
        public string AppearanceName { get; set; } = "";
        public string PaletteName { get; set; } = "";

        public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;
        public event CustomDrawAxisLabelEventHandler CustomDrawAxisLabel;

        public void BeginInit() { }
        public void EndInit() { }
        public void RefreshData() => Invalidate();

        /// <summary>The series drawn: the explicit ones, or one per value of SeriesDataMember in the data source.</summary>
        internal List<Series> SeriesMostradas()
        {
            List<Series> lista = Series.Where(s => s.Visible).ToList();
            if (lista.Count > 0 || DataSource == null) return lista;
            DataTable dt = DataSource as DataTable ?? (DataSource as DataView)?.ToTable();
            if (dt == null) return lista;
            IEnumerable<object> grupos = string.IsNullOrEmpty(SeriesDataMember) || !dt.Columns.Contains(SeriesDataMember)
                ? new object[] { "" } : dt.Rows.Cast<DataRow>().Select(r => r[SeriesDataMember]).Distinct();
            foreach (object g in grupos)
            {
                Series s = new Series(Convert.ToString(g), SeriesBase.TipoDe(SeriesTemplate.View))
                {
                    ArgumentDataMember = SeriesTemplate.ArgumentDataMember, SummaryFunction = SeriesTemplate.SummaryFunction, PointOptions = SeriesTemplate.PointOptions,
                };
                s.ValueDataMembers.AddRange(SeriesTemplate.ValueDataMembers.ToArray());
                DataView vista = new DataView(dt);
                if (Convert.ToString(g) != "") vista.RowFilter = "[" + SeriesDataMember + "] = '" + Convert.ToString(g).Replace("'", "''") + "'";
                s.DataSource = vista;
                lista.Add(s);
            }
            return lista;
        }

        /// <summary>The label of a point, after CustomDrawSeriesPoint.</summary>
        internal string Etiqueta(Series s, SeriesPoint p, double total)
        {
            CustomDrawSeriesPointEventArgs e = new CustomDrawSeriesPointEventArgs(s, p, s.PointOptions.Texto(p, total));
            CustomDrawSeriesPoint?.Invoke(this, e);
            return e.LabelText;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            g.Clear(BackColor);
            Rectangle area = ClientRectangle;
            area.Inflate(-10, -10);
            foreach (ChartTitle t in Titles.Where(t => t.Visible))
            {
                SizeF tam = g.MeasureString(t.Text, t.Font, area.Width);
                using (Brush b = new SolidBrush(t.TextColor))
                    g.DrawString(t.Text, t.Font, b, new RectangleF(area.X, area.Y, area.Width, tam.Height), new StringFormat { Alignment = StringAlignment.Center });
                area.Y += (int)tam.Height + 4; area.Height -= (int)tam.Height + 4;
            }
            List<Series> series = SeriesMostradas();
            if (series.Count == 0 || area.Width <= 20 || area.Height <= 20) return;
            // Any view other than a PieSeriesView is drawn as bars, so line, area and point series
            // show as bars here, unlike DevExpress, which draws each view type in its own way.
            if (series[0].View is PieSeriesView) DibujarTarta(g, area, series[0]);
            else DibujarBarras(g, area, series);
        }

        private void DibujarTarta(Graphics g, Rectangle area, Series s)
        {
            List<SeriesPoint> puntos = s.Puntos(DataSource);
            double total = puntos.Sum(p => p.Values.Length > 0 ? Math.Abs(p.Values[0]) : 0);
            if (total == 0) return;
            int lado = Math.Min(area.Width * 2 / 3, area.Height);
            Rectangle circulo = new Rectangle(area.X, area.Y, lado, lado);
            float inicio = 0;
            for (int i = 0; i < puntos.Count; i++)
            {
                float angulo = (float)(360 * Math.Abs(puntos[i].Values[0]) / total);
                using (Brush b = new SolidBrush(paleta[i % paleta.Length])) g.FillPie(b, circulo, inicio, angulo);
                inicio += angulo;
                if (Legend.Visible)
                    using (Brush b = new SolidBrush(paleta[i % paleta.Length]))
                    {
                        g.FillRectangle(b, area.X + lado + 10, area.Y + i * 18, 12, 12);
                        g.DrawString(Etiqueta(s, puntos[i], total), Font, Brushes.Black, area.X + lado + 26, area.Y + i * 18);
                    }
            }
        }

        /// <summary>
        /// This stub draws no legend and no axis lines for a bar chart, while DevExpress draws both
        /// for bar series.
        /// </summary>
        private void DibujarBarras(Graphics g, Rectangle area, List<Series> series)
        {
            List<List<SeriesPoint>> puntos = series.Select(s => s.Puntos(DataSource)).ToList();
            List<string> argumentos = puntos.SelectMany(l => l).Select(p => Convert.ToString(p.Argument)).Distinct().ToList();
            double maximo = puntos.SelectMany(l => l).Select(p => p.Values.Length > 0 ? p.Values[0] : 0).DefaultIfEmpty(0).Max();
            if (argumentos.Count == 0 || maximo <= 0) return;
            int altoEje = 20;
            float ancho = (float)area.Width / argumentos.Count;
            float anchoBarra = ancho * 0.8f / series.Count;
            for (int a = 0; a < argumentos.Count; a++)
            {
                AxisLabelItem etiquetaEje = new AxisLabelItem { AxisValue = argumentos[a], Text = argumentos[a] };
                CustomDrawAxisLabel?.Invoke(this, new CustomDrawAxisLabelEventArgs(etiquetaEje));
                g.DrawString(etiquetaEje.Text, Font, Brushes.Black, new RectangleF(area.X + a * ancho, area.Bottom - altoEje, ancho, altoEje), new StringFormat { Alignment = StringAlignment.Center });
                for (int s = 0; s < series.Count; s++)
                {
                    SeriesPoint p = puntos[s].FirstOrDefault(x => Convert.ToString(x.Argument) == argumentos[a]);
                    if (p == null || p.Values.Length == 0) continue;
                    // Negative values are clamped to zero height here, whereas DevExpress draws a
                    // negative bar down from the zero line.
                    float alto = (float)((area.Height - altoEje - 16) * Math.Max(0, p.Values[0]) / maximo);
                    RectangleF barra = new RectangleF(area.X + a * ancho + ancho * 0.1f + s * anchoBarra, area.Bottom - altoEje - alto, anchoBarra, alto);
                    using (Brush b = new SolidBrush(paleta[s % paleta.Length])) g.FillRectangle(b, barra);
                    if (series[s].Label.Visible)
                        g.DrawString(Etiqueta(series[s], p, 0), Font, Brushes.Black, barra.X, barra.Y - 14);
                }
            }
        }
    }
}

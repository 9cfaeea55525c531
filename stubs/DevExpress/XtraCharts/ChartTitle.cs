// Stand-in for DevExpress.XtraCharts.ChartTitle (DevExpress is not served): a title drawn over the chart.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public class ChartTitle
    {
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public Color TextColor { get; set; } = Color.Black;
        public Font Font { get; set; } = new Font("Tahoma", 12f);
        public string[] Lines { get => (Text ?? "").Split('\n'); set => Text = string.Join("\n", value); }
            /// <summary>
            /// This stub ignores this value and always centers titles, unlike DevExpress, which
            /// aligns them by it.
            /// </summary>
            public System.Drawing.StringAlignment Alignment { get; set; } = System.Drawing.StringAlignment.Center;
        public bool Antialiasing { get; set; }
}

    public class ChartTitleCollection : List<ChartTitle>
    {
        public void AddRange(ChartTitle[] titulos) => base.AddRange(titulos);
    }
}

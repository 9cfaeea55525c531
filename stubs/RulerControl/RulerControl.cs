// Stand-in for Lyquidity.UtilityLibrary.Controls.RulerControl (the ruler control is not served): a horizontal or vertical ruler drawn in
// millimetres, centimetres, inches, points or pixels. scale is the length in pixels of one MajorInterval at the current zoom, at the screen's
// resolution when ActualSize is on, else at 203.2 dots per inch (8 per millimetre: the label designer draws in printer dots); a major mark
// and its number every MajorInterval units, Divisions smaller marks between, and the mouse position marked when tracking is on.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lyquidity.UtilityLibrary.Controls
{
    public class RulerControl : Control
    {
        private enumScaleMode modo = enumScaleMode.smMillimetres;
        private int intervalo = 100;
        private double zoom = 1.0;
        private int raton = -1;

        public RulerControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        public enumOrientation Orientation { get; set; } = enumOrientation.Horizontal;
        public enumRulerAlignment RulerAlignment { get; set; } = enumRulerAlignment.Near;
        public enumScaleMode ScaleMode { get => modo; set { modo = value; Invalidate(); } }
        public int MajorInterval { get => intervalo; set { intervalo = value; Invalidate(); } }
        public int Divisions { get; set; } = 10;
        public int DivisionMarkFactor { get; set; } = 5;
        public int MiddleMarkFactor { get; set; } = 3;
        public double StartValue { get; set; }
        public double ZoomFactor { get => zoom; set { zoom = value; Invalidate(); } }
        public bool ActualSize { get; set; } = true;
        public bool MouseTrackingOn { get; set; }
        public bool VerticalNumbers { get; set; } = true;

        /// <summary>Pixels of one unit of the scale mode.</summary>
        private double PixelesPorUnidad
        {
            get
            {
                double PUNTOS_POR_PULGADA = ActualSize ? 96.0 : 203.2;
                switch (modo)
                {
                    case enumScaleMode.smPixels: return 1.0;
                    case enumScaleMode.smPoints: return PUNTOS_POR_PULGADA / 72.0;
                    case enumScaleMode.smInches: return PUNTOS_POR_PULGADA;
                    case enumScaleMode.smCentimetres: return PUNTOS_POR_PULGADA / 2.54;
                    default: return PUNTOS_POR_PULGADA / 25.4;
                }
            }
        }

        /// <summary>Length in pixels of one MajorInterval at the current zoom.</summary>
        public int scale => (int)Math.Round(intervalo * PixelesPorUnidad * zoom);

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!MouseTrackingOn) return;
            raton = Orientation == enumOrientation.Horizontal ? e.X : e.Y;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); raton = -1; Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool horizontal = Orientation == enumOrientation.Horizontal;
            int largo = horizontal ? Width : Height, ancho = horizontal ? Height : Width;
            double paso = (double)scale / Math.Max(1, Divisions);
            using (Pen lapiz = new Pen(ForeColor))
            using (Brush pincel = new SolidBrush(ForeColor))
            {
                for (int i = 0; i * paso <= largo; i++)
                {
                    int p = (int)Math.Round(i * paso);
                    int marca = i % Divisions == 0 ? ancho : (Divisions % 2 == 0 && i % (Divisions / 2) == 0 ? ancho * MiddleMarkFactor / 10 : ancho * DivisionMarkFactor / 20);
                    if (horizontal) e.Graphics.DrawLine(lapiz, p, ancho - marca, p, ancho);
                    else e.Graphics.DrawLine(lapiz, ancho - marca, p, ancho, p);
                    if (i % Divisions == 0)
                    {
                        string n = (StartValue + i / Divisions * intervalo).ToString();
                        if (horizontal) e.Graphics.DrawString(n, Font, pincel, p + 1, 0);
                        else e.Graphics.DrawString(n, Font, pincel, 0, p + 1);
                    }
                }
                if (raton >= 0)
                {
                    if (horizontal) e.Graphics.DrawLine(Pens.Red, raton, 0, raton, ancho);
                    else e.Graphics.DrawLine(Pens.Red, 0, raton, ancho, raton);
                }
            }
        }
    }
}

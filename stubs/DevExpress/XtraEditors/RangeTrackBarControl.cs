// Stand-in for DevExpress.XtraEditors.RangeTrackBarControl (DevExpress is not served): a track with two thumbs whose value is a TrackBarRange;
// dragging a thumb moves the nearer end and raises ValueChanged.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Always drawn horizontally as a plain bar with block thumbs, without the tick marks or
    /// vertical orientation DevExpress offers.
    /// </summary>
    public class RangeTrackBarControl : BaseEdit, System.ComponentModel.ISupportInitialize
    {
        private const int Margen = 6;
        private bool arrastrandoMinimo;
        private bool arrastrando;

        public RangeTrackBarControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Height = 24;
            base.EditValue = new TrackBarRange(0, 0);
        }

        public new RepositoryItemRangeTrackBar Properties => (RepositoryItemRangeTrackBar)base.Properties;
        protected override RepositoryItem CrearPropiedades() => new RepositoryItemRangeTrackBar();

        public event EventHandler ValueChanged;

        public void BeginInit() { }
        public void EndInit() => Invalidate();

        public TrackBarRange Value
        {
            get => EditValue is TrackBarRange r ? r : new TrackBarRange(0, 0);
            set => EditValue = value;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void MostrarValor() => Invalidate();

        private int APixel(int valor)
        {
            int ancho = Math.Max(1, Width - 2 * Margen);
            int rango = Math.Max(1, Properties.Maximum - Properties.Minimum);
            return Margen + (valor - Properties.Minimum) * ancho / rango;
        }

        private int AValor(int x)
        {
            int ancho = Math.Max(1, Width - 2 * Margen);
            int valor = Properties.Minimum + (int)Math.Round((double)(x - Margen) * (Properties.Maximum - Properties.Minimum) / ancho);
            return Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, valor));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = Height / 2;
            e.Graphics.FillRectangle(SystemBrushes.ControlDark, Margen, y - 2, Math.Max(1, Width - 2 * Margen), 4);
            int x1 = APixel(Value.Minimum), x2 = APixel(Value.Maximum);
            e.Graphics.FillRectangle(SystemBrushes.Highlight, x1, y - 2, Math.Max(1, x2 - x1), 4);
            foreach (int x in new[] { x1, x2 })
                e.Graphics.FillRectangle(SystemBrushes.ControlText, x - 3, y - 8, 6, 16);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            arrastrando = true;
            arrastrandoMinimo = Math.Abs(e.X - APixel(Value.Minimum)) <= Math.Abs(e.X - APixel(Value.Maximum));
            Mover(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (arrastrando) Mover(e.X);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            arrastrando = false;
        }

        private void Mover(int x)
        {
            int valor = AValor(x);
            TrackBarRange r = Value;
            if (arrastrandoMinimo) r.Minimum = Math.Min(valor, r.Maximum);
            else r.Maximum = Math.Max(valor, r.Minimum);
            Value = r;
        }
    }
}

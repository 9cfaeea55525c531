/*
 * Base of the flood fillers used by the keyboard editor's paint bucket: the bitmap, the start
 * point, the fill colour and the event raised when the fill ends.
 */
using System.Drawing;

namespace FloodFill
{
    public abstract class AbstractFloodFiller
    {
        public Bitmap Bmp { get; set; }
        public Point Pt { get; set; }
        public Color FillColor { get; set; }

        public event FillFinishedEventHandler FillFinished;

        /// <summary>Color Win32 (COLORREF) de las componentes dadas.</summary>
        public static int RGB(byte r, byte g, byte b)
        {
            return r | (g << 8) | (b << 16);
        }

        public abstract void FloodFill();

        protected void OnFillFinished()
        {
            if (FillFinished != null)
                FillFinished(this, new FillFinishedEventArgs(Bmp, Pt));
        }
    }
}

/*
 * Queue-linear flood fill: replaces the colour found at Pt, over the 4-connected area of that
 * same colour, by FillColor, one horizontal run at a time.
 */
using System.Collections.Generic;
using System.Drawing;

namespace FloodFill
{
    public class FloodFiller : AbstractFloodFiller
    {
        public override void FloodFill()
        {
            Bitmap bmp = Bmp;
            // A null bitmap or a start point outside it returns at once, without raising
            // FillFinished.
            if (bmp == null || Pt.X < 0 || Pt.Y < 0 || Pt.X >= bmp.Width || Pt.Y >= bmp.Height)
                return;

            int origen = bmp.GetPixel(Pt.X, Pt.Y).ToArgb();
            // The fill colour is made opaque so it compares with pixels as whole ARGB values; when
            // the start pixel already has that colour nothing is painted, but FillFinished is
            // still raised.
            int relleno = Color.FromArgb(255, FillColor).ToArgb();
            if (origen != relleno)
            {
                Queue<Point> cola = new Queue<Point>();
                cola.Enqueue(Pt);
                while (cola.Count > 0)
                {
                    Point p = cola.Dequeue();
                    // A point can be queued more than once; after its run is painted it no longer
                    // matches origen and is skipped.
                    if (bmp.GetPixel(p.X, p.Y).ToArgb() != origen)
                        continue;

                    // The run is widened while neighbours match: with matching pixels from x = 3
                    // to 8 on the row, starting at x = 5 gives izq = 3 and der = 8.
                    int izq = p.X, der = p.X;
                    while (izq > 0 && bmp.GetPixel(izq - 1, p.Y).ToArgb() == origen) izq--;
                    while (der < bmp.Width - 1 && bmp.GetPixel(der + 1, p.Y).ToArgb() == origen) der++;

                    for (int x = izq; x <= der; x++)
                    {
                        bmp.SetPixel(x, p.Y, Color.FromArgb(relleno));
                        // Only pixels straight above and below are queued, so areas that touch
                        // only diagonally are not joined.
                        if (p.Y > 0 && bmp.GetPixel(x, p.Y - 1).ToArgb() == origen) cola.Enqueue(new Point(x, p.Y - 1));
                        if (p.Y < bmp.Height - 1 && bmp.GetPixel(x, p.Y + 1).ToArgb() == origen) cola.Enqueue(new Point(x, p.Y + 1));
                    }
                }
            }
            OnFillFinished();
        }
    }
}

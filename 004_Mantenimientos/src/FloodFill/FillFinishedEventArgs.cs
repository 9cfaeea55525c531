/*
 * Arguments of FillFinished: the filled bitmap and the point the fill started from.
 */
using System;
using System.Drawing;

namespace FloodFill
{
    public class FillFinishedEventArgs : EventArgs
    {
        public FillFinishedEventArgs(Bitmap bmp, Point pt) { Bmp = bmp; Pt = pt; }
        public Bitmap Bmp { get; private set; }
        public Point Pt { get; private set; }
    }
}

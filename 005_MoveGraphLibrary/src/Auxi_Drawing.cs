/*
 * Static GDI+ routines that paint onto a Graphics supplied by the caller and keep no state between
 * calls, so they can be called in any order inside a paint handler. The frame routines share one
 * layout: four corner arcs of radius 4, side lines that start 4 pixels in from each corner, and a
 * top edge broken to leave room for a gap or for a title centered on that edge. The text routines
 * measure the string, get the corners of the text from Auxi_Geometry, and draw through a saved,
 * translated and rotated Graphics state. Many methods have a twin for Point and PointF, or for
 * radians and degrees, that repeats the same steps, so a change to one usually belongs in its twin
 * too.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MoveGraphLibrary
{
    /// <summary>
    /// Each method takes the Graphics, pens, fonts and colors as arguments, and creates any other
    /// pens or brushes it needs on every call.
    /// </summary>
    public static class Auxi_Drawing
    {
        /// <summary>
        /// Draws each side of rc as a one-pixel line in the given dash style, but only where that
        /// side's flag is set. bShow is read at indexes 0 to 3 as left, top, right and bottom, so
        /// it needs at least four entries. The lines run between rc.Left/Right and rc.Top/Bottom,
        /// and Right and Bottom lie one past the last pixel of the rectangle.
        /// </summary>
        public static void BorderRectangle(Graphics grfx, Color clr, DashStyle style, bool[] bShow, System.Drawing.Rectangle rc)
        {
            Pen  penBorder = new Pen(clr, 1.0f);  
            penBorder.DashStyle = style;

            // left
            if (bShow[0]) 
                grfx.DrawLine(penBorder, rc.Left, rc.Bottom, rc.Left, rc.Top);
            // top
            if (bShow[1]) 
                grfx.DrawLine(penBorder, rc.Left, rc.Top, rc.Right, rc.Top);
            // right
            if (bShow[2]) 
                grfx.DrawLine(penBorder, rc.Right, rc.Top, rc.Right, rc.Bottom);
            // bottom
            if (bShow[3]) 
                grfx.DrawLine(penBorder, rc.Right, rc.Bottom, rc.Left, rc.Bottom);
            penBorder.Dispose();
        }

        /// <summary>
        /// Draws a plain rounded frame by passing a zero gap, which gives an unbroken top edge; the
        /// alignment passed along is then unused.
        /// </summary>
        public static void CurvedFrame(Graphics grfx, Pen pen, Rectangle rc)
        {
            CurvedFrame(grfx, pen, rc, 0, StringAlignment.Center);
        }

        /// <summary>
        /// arcRadSize is the diameter of each corner arc, so the arc radius equals innerspace, and
        /// the straight lines start innerspace pixels from each corner, where the arcs end.
        /// </summary>
        public static void CurvedFrame(Graphics grfx, Pen pen, System.Drawing.Rectangle rc, int gap, StringAlignment alignment)
        {
            const int innerspace = 4; 
            const int arcRadSize = 2 * innerspace; // 2 * 4 = 8
            // A rectangle smaller than one arc diameter in either direction draws nothing.
            if (rc == Rectangle.Empty || rc.Width < arcRadSize || rc.Height < arcRadSize)
                return;

            int rectleft   = rc.Left;
            int rectright  = rc.Right;
            int recttop    = rc.Top;
            int rectbottom = rc.Bottom;

            // Angles run clockwise on screen. A start of 0 with a sweep of -90 traces from the
            // right end of the circle to its top, which gives the upper right corner; the other
            // three corners use positive sweeps.
            grfx.DrawArc(pen, new Rectangle(rectright-arcRadSize, recttop, arcRadSize, arcRadSize), 0.0f, -90.0f);
            grfx.DrawArc(pen, new Rectangle(rectright-arcRadSize, rectbottom-arcRadSize, arcRadSize, arcRadSize), 0.0f,  90.0f);
            grfx.DrawArc(pen, new Rectangle(rectleft, rectbottom-arcRadSize, arcRadSize, arcRadSize), 90.0f,  90.0f);
            grfx.DrawArc(pen, new Rectangle(rectleft, recttop, arcRadSize, arcRadSize), 180.0f,  90.0f);

            // Draws the bottom, left and right sides first; the top side comes later because it
            // may contain a gap.
            grfx.DrawLine(pen, rectleft+innerspace, rectbottom, rectright-innerspace+1, rectbottom);
            grfx.DrawLine(pen, rectleft, recttop+innerspace, rectleft, rectbottom-innerspace+1);
            grfx.DrawLine(pen, rectright, recttop+innerspace, rectright, rectbottom-innerspace+1);

            // A negative gap is treated as its size.
            gap = Math.Abs(gap);

            // 0 Frame without title
            if (gap == 0)
            {
                grfx.DrawLine(pen, rectleft+innerspace, recttop, rectright-innerspace+1, recttop);
                return;
            }

            // 1 Frame with horizontal gap: line + gap + line, a gap is not much large then the whole line.
            if (gap < rc.Width - 2*arcRadSize)
            {
                int left;
                int right;
                // left is where the gap starts. Example: rc from x 10 to 110 with gap 30 and
                // Center gives left = 60 - 15 = 45 and right = 75, so the top lines run from 14 to
                // 45 and from 75 to 107. Near starts the gap 8 pixels from the left edge; Far ends
                // it 8 pixels from the right edge.
                switch(alignment)
                {
                case StringAlignment.Center: 
                    left  = (rectleft + rectright) / 2 - gap / 2; 
                    break;
                case StringAlignment.Far:
                    left  = rectright - arcRadSize - gap; 
                    break;
                default:    
                    left  = rectleft + arcRadSize; 
                    break;
                }

                right = left + gap;

                grfx.DrawLine(pen, rectleft+innerspace, recttop, left,  recttop);
                grfx.DrawLine(pen, right, recttop, rectright-innerspace+1, recttop);
            }
        }

        /// <summary>
        /// Draws a rounded frame with a title set into its top edge; a null or empty title falls
        /// back to the plain frame with an unbroken top. The top edge is split around a space as
        /// wide as the title plus endspace on each side, and the text is drawn with its vertical
        /// middle on the top line. Alignment places that space the same way the gap overload places
        /// its gap.
        /// </summary>
        public static void CurvedFrame(Graphics grfx, 
            Pen pen, Rectangle rc, 
            string title, StringAlignment alignment, int endspace,
            Font font, Color clrTitle)
        {
            if (string.IsNullOrEmpty(title))
            {
                CurvedFrame(grfx, pen, rc, 0, alignment);
                return;
            }
            
            Size titlesize = Size.Round(grfx.MeasureString(title, font));

            const int innerspace = 4; 
            const int arcRadSize = 2 * innerspace; // 2 * 4 = 8
            if (rc == Rectangle.Empty || rc.Width < arcRadSize || rc.Height < arcRadSize)
                return;

            int rectleft   = rc.Left;
            int rectright  = rc.Right;
            int recttop    = rc.Top;
            int rectbottom = rc.Bottom;

            grfx.DrawArc(pen, new Rectangle(rectright - arcRadSize, recttop, arcRadSize, arcRadSize), 0.0f, -90.0f);
            grfx.DrawArc(pen, new Rectangle(rectright - arcRadSize, rectbottom - arcRadSize, arcRadSize, arcRadSize), 0.0f,  90.0f);
            grfx.DrawArc(pen, new Rectangle(rectleft, rectbottom - arcRadSize, arcRadSize, arcRadSize), 90.0f,  90.0f);
            grfx.DrawArc(pen, new Rectangle(rectleft, recttop, arcRadSize, arcRadSize), 180.0f,  90.0f);

            grfx.DrawLine(pen, rectleft + innerspace, rectbottom, rectright - innerspace + 1, rectbottom);
            grfx.DrawLine(pen, rectleft, recttop + innerspace, rectleft, rectbottom - innerspace + 1);
            grfx.DrawLine(pen, rectright, recttop + innerspace, rectright, rectbottom - innerspace + 1);

            endspace = Math.Abs(endspace);
                    
            // Example: a title 50 pixels wide with endspace 5 reserves 60 pixels. With Near
            // alignment and rc.Left at 0, the space runs from 8 to 68 and the text starts at x 13.
            int titlelength = titlesize.Width + 2 * endspace;
            int left;
            int right;

            switch(alignment)
            {
            case StringAlignment.Center: 
                left  = (rectleft + rectright) / 2 - titlelength / 2; 
                break;
            case StringAlignment.Far:
                left  = rectright - arcRadSize - titlelength; 
                break;
            default:    
                left  = rectleft + arcRadSize; 
                break;
            }

            right = left + titlelength;

            grfx.DrawLine(pen, rectleft + innerspace, recttop, left,  recttop);
            grfx.DrawLine(pen, right, recttop, rectright - innerspace + 1, recttop);

            // text
            using (SolidBrush brTitle = new SolidBrush(clrTitle))
                grfx.DrawString(title, font, brTitle, left + endspace, recttop - titlesize.Height / 2);
        }

        /// <summary>
        /// Paints a shaded ball in the ellipse inscribed in rc, using a path gradient that runs
        /// from clrInsidePoint at a highlight point to clrEdge on the outline. fxInsideCoef and
        /// fyInsideCoef place that point as fractions of the width and height, measured from the
        /// top left. So 0.5, 0.5 is the center, and 0.3, 0.3 is up and to the left of it.
        /// </summary>
        public static void DrawBall(Graphics grfx, Rectangle rc,  double fxInsideCoef, double fyInsideCoef, Color clrEdge, Color clrInsidePoint)
        {
            GraphicsPath grpath = new GraphicsPath();

            grpath.AddEllipse(rc);
            PathGradientBrush pgbrush = new PathGradientBrush(grpath);

            pgbrush.CenterPoint = new PointF(rc.Left + rc.Width * (float)fxInsideCoef, rc.Top + rc.Height * (float)fyInsideCoef);
            pgbrush.CenterColor = clrInsidePoint;
            pgbrush.SurroundColors = new Color[] { clrEdge };

            // A path gradient brush paints only inside its path, so filling the bounding rectangle
            // leaves the corners outside the ellipse untouched.
            grfx.FillRectangle(pgbrush, rc);
            pgbrush.Dispose();
            grpath.Dispose();
        }

        /// <summary>
        /// Turns the center and radius into the bounding square of side 2*radius; a negative radius
        /// is used as its size.
        /// </summary>
        public static void DrawBall(Graphics grfx, Point ptCenter, int radius, double fxInsideCoef, double fyInsideCoef, Color clrEdge, Color clrInsidePoint)
        {
            radius = Math.Abs(radius);

            DrawBall(grfx, new Rectangle(new Point(ptCenter.X - radius, ptCenter.Y - radius), 
                                         new Size(2*radius, 2*radius)), 
                     fxInsideCoef, fyInsideCoef, clrEdge, clrInsidePoint);
        }

        /// <summary>
        /// nRad is the radius; the outline fits in a square of side 2*nRad around ptCenter.
        /// </summary>
        public static void DrawEllipse(Graphics grfx, Color clr, Point ptCenter, int nRad)
        {
            using (Pen penEllipse = new Pen(clr))
                grfx.DrawEllipse(penEllipse, ptCenter.X - nRad, ptCenter.Y - nRad, 2 * nRad, 2 * nRad);
        }



        public static void DrawEllipse(Graphics grfx, Color clr, PointF ptCenter, int nRad)
        {
            using (Pen penEllipse = new Pen(clr))
                grfx.DrawEllipse(penEllipse, ptCenter.X - nRad, ptCenter.Y - nRad, 2 * nRad, 2 * nRad);
        }

        /// <summary>
        /// Draws a marker centered on pt. size is a half-extent, so a square marker with size 5
        /// spans 10 pixels each way. The outline and filled variants of each shape share the same
        /// vertex formulas: one is drawn with the pen, the other filled with the brush. Marker
        /// types not listed draw nothing.
        /// </summary>
        public static void DrawMarker(Graphics grfx, Point pt, MarkerType marker, Color clr, int size)
        {
            Pen drawpen = new Pen(clr, 1.0f);
            Brush drawbrush = new SolidBrush(clr);

            // Sizes below 3 are raised to 3, so the reduced offsets computed below stay above
            // zero.
            size = Math.Max(3, size);

            // Convert.ToInt32 rounds halves to even. Size 5 gives minsize 4 and midsize
            // Convert.ToInt32(2.5) = 2; size 3 gives 2 and 2. The triangles use size for the apex
            // and these values for the base. The turned cross uses minsize, so its diagonals come
            // out about as long as the arms of the upright cross.
            int minsize = Convert.ToInt32(size * 0.8);
            int midsize = Convert.ToInt32(size * 0.5);

            switch(marker) 
            {
            default:
                drawpen.Dispose();
                drawbrush.Dispose();
                return;
            case MarkerType.Square:
                grfx.DrawRectangle(drawpen, pt.X - size, pt.Y - size, 2 * size, 2 * size);  
                break;
            case MarkerType.Circle:
                DrawEllipse(grfx, clr, pt, size);
                break;
            case MarkerType.Diamond:
                Point[] pt1 = new Point[4]{
                    new Point(pt.X - size, pt.Y), 
                    new Point(pt.X, pt.Y - size), 
                    new Point(pt.X + size, pt.Y), 
                    new Point(pt.X, pt.Y + size)}; 
                grfx.DrawPolygon(drawpen, pt1);
                break;
            // The apex points left, size pixels from pt. The base sits midsize pixels to the right
            // and spans 2*minsize vertically. The other triangles rotate this layout.
            case MarkerType.TriangleLeft:
                Point[] pt2 = new Point[3]{
                    new Point(pt.X - size, pt.Y), 
                    new Point(pt.X + midsize, pt.Y - minsize), 
                    new Point(pt.X + midsize, pt.Y + minsize)}; 
                grfx.DrawPolygon(drawpen, pt2);
                break;
            case MarkerType.TriangleUp:
                Point[] pt3 = new Point[3]{
                    new Point(pt.X, pt.Y - size), 
                    new Point(pt.X + minsize, pt.Y + midsize), 
                    new Point(pt.X - minsize, pt.Y + midsize)}; 
                grfx.DrawPolygon(drawpen, pt3);
                break;
            case MarkerType.TriangleRight:
                Point[] pt4 = new Point[3]{
                    new Point(pt.X + size, pt.Y), 
                    new Point(pt.X - midsize, pt.Y + minsize), 
                    new Point(pt.X - midsize, pt.Y - minsize)}; 
                grfx.DrawPolygon(drawpen, pt4);
                break;
            case MarkerType.TriangleDown:
                Point[] pt5 = new Point[3]{
                    new Point(pt.X, pt.Y + size), 
                    new Point(pt.X - minsize, pt.Y - midsize), 
                    new Point(pt.X + minsize, pt.Y - midsize)}; 
                grfx.DrawPolygon(drawpen, pt5);
                break;
            case MarkerType.Cross:
                grfx.DrawLine(drawpen, new Point(pt.X - size, pt.Y), new Point(pt.X + size, pt.Y));
                grfx.DrawLine(drawpen, new Point(pt.X, pt.Y - size), new Point(pt.X, pt.Y + size));
                break;
            case MarkerType.CrossTurned:
                grfx.DrawLine(drawpen, new Point(pt.X - minsize, pt.Y - minsize), new Point(pt.X + minsize, pt.Y + minsize));
                grfx.DrawLine(drawpen, new Point(pt.X - minsize, pt.Y + minsize), new Point(pt.X + minsize, pt.Y - minsize));
                break;
            case MarkerType.Square_Filled:
                grfx.FillRectangle(drawbrush, pt.X - size, pt.Y - size, 2 * size, 2 * size);  
                break;
            case MarkerType.Circle_Filled:
                FillEllipse(grfx, clr, pt, size);
                break;
            case MarkerType.Diamond_Filled:
                Point[] pt6 = new Point[4]{
                    new Point(pt.X - size, pt.Y), 
                    new Point(pt.X, pt.Y - size), 
                    new Point(pt.X + size, pt.Y), 
                    new Point(pt.X, pt.Y + size)}; 
                grfx.FillPolygon(drawbrush, pt6);
                break;
            case MarkerType.TriangleLeft_Filled:
                Point[] pt7 = new Point[3]{
                    new Point(pt.X - size, pt.Y), 
                    new Point(pt.X + midsize, pt.Y - minsize), 
                    new Point(pt.X + midsize, pt.Y + minsize)}; 
                grfx.FillPolygon(drawbrush, pt7);
                break;
            case MarkerType.TriangleUp_Filled:
                Point[] pt8 = new Point[3]{
                    new Point(pt.X, pt.Y - size), 
                    new Point(pt.X + minsize, pt.Y + midsize), 
                    new Point(pt.X - minsize, pt.Y + midsize)}; 
                grfx.FillPolygon(drawbrush, pt8);
                break;
            case MarkerType.TriangleRight_Filled:
                Point[] pt9 = new Point[3]{
                    new Point(pt.X + size, pt.Y), 
                    new Point(pt.X - midsize, pt.Y + minsize), 
                    new Point(pt.X - midsize, pt.Y - minsize)}; 
                grfx.FillPolygon(drawbrush, pt9);
                break;
            case MarkerType.TriangleDown_Filled:
                Point[] pt10 = new Point[3]{
                    new Point(pt.X, pt.Y + size), 
                    new Point(pt.X - minsize, pt.Y - midsize), 
                    new Point(pt.X + minsize, pt.Y - midsize)}; 
                grfx.FillPolygon(drawbrush, pt10);
                break;
            // The star overlays the upright cross and the turned cross.
            case MarkerType.Star: 
                grfx.DrawLine(drawpen, new Point(pt.X - size, pt.Y), new Point(pt.X + size, pt.Y));
                grfx.DrawLine(drawpen, new Point(pt.X, pt.Y - size), new Point(pt.X, pt.Y + size));
                grfx.DrawLine(drawpen, new Point(pt.X - minsize, pt.Y - minsize), new Point(pt.X + minsize, pt.Y + minsize));
                grfx.DrawLine(drawpen, new Point(pt.X - minsize, pt.Y + minsize), new Point(pt.X + minsize, pt.Y - minsize)); 
                break;
            }
            drawpen.Dispose();
            drawbrush.Dispose();
        }

        /// <summary>
        /// The vertex positions come from Auxi_Geometry.RegularPolygon, with the apex count,
        /// center, radius and initial rotation passed on unchanged.
        /// </summary>
        public static void DrawRegularPolygon(Graphics grfx, Pen pen, int nApexes, Point ptCenter, int nRad, double fInitRot)
        {
            Point[] polygon = Auxi_Geometry.RegularPolygon(nApexes, ptCenter, nRad, fInitRot);
            grfx.DrawPolygon(pen, polygon);
        }

        /// <summary>
        /// Outlines a strip of half-width nR around the segment from pt0 to pt1 with round caps:
        /// two straight sides plus a half circle at each end. fTheta is the segment angle with y
        /// pointing up, and fThetaD turns it by a quarter turn and converts it to degrees. Example:
        /// pt0 (0,0) and pt1 (10,0) give fTheta 0 and fThetaD -90, so both arcs start at 90
        /// degrees, which is straight down on screen. The pt0 arc sweeps +180 through the left side
        /// and the pt1 arc sweeps -180 through the right side, so each cap bulges away from the
        /// other end.
        /// </summary>
        public static void DrawRoundedStrip(Graphics grfx, Pen pen, Point pt0, Point pt1, int nR)
        {
            double fTheta  = (-1.0)*Math.Atan2(pt1.Y - pt0.Y, pt1.X - pt0.X);
            float  fThetaD = (float)Auxi_Convert.RadianToDegree(fTheta - Math.PI / 2);

            Point[] cornerpts;
            cornerpts = Auxi_Geometry.CornersOfStrip(pt0, pt1, nR);

            int NRad2 = 2 * nR;

            // Corners 0-1 and 2-3 are used as the two long sides of the strip.
            grfx.DrawLine(pen, cornerpts[0], cornerpts[1]);
            grfx.DrawLine(pen, cornerpts[2], cornerpts[3]);

            // A zero or negative radius skips the end caps and leaves only the two lines.
            if (NRad2 > 0)       
            {                    
                grfx.DrawArc(pen, pt0.X - nR, pt0.Y - nR, NRad2, NRad2, -fThetaD, 180.0f);
                grfx.DrawArc(pen, pt1.X - nR, pt1.Y - nR, NRad2, NRad2, -fThetaD, -180.0f);  
            }
        }

        /// <summary>
        /// Same steps as the Point overload, for fractional coordinates.
        /// </summary>
        public static void DrawRoundedStrip(Graphics grfx, Pen pen, PointF pt0, PointF pt1, int nR)
        {
            double fTheta  = (-1.0)*Math.Atan2(pt1.Y - pt0.Y, pt1.X - pt0.X);
            float  fThetaD = (float)Auxi_Convert.RadianToDegree(fTheta - Math.PI / 2);

            PointF[] cornerpts;
            cornerpts = Auxi_Geometry.CornersOfStrip(pt0, pt1, nR);

            int NRad2 = 2 * nR;

            grfx.DrawLine(pen, cornerpts[0], cornerpts[1]);
            grfx.DrawLine(pen, cornerpts[2], cornerpts[3]);

            if (NRad2 > 0)       
            {                    
                grfx.DrawArc(pen, pt0.X - nR, pt0.Y - nR, NRad2, NRad2, -fThetaD, 180.0f);
                grfx.DrawArc(pen, pt1.X - nR, pt1.Y - nR, NRad2, NRad2, -fThetaD, -180.0f);  
            }
        }

        /// <summary>
        /// Paints a panel that lists line styles. The height is split into six rows: rows 0 to 4
        /// each hold a black sample line in DashStyle values 0 to 4, and row 5 holds no line. With
        /// bShow set, the row of iCurStyle is whitened behind its sample to mark it; a value
        /// outside 0 to 4 marks nothing. With bShow clear, row 5 is whitened instead. Example: a
        /// panel 120 pixels high gives rows of 20, sample lines at y 10, 30, 50, 70 and 90, and row
        /// 5 from 100 to 120.
        /// </summary>
        public static void DrawStyles_horlines(Graphics grfx, Panel panel, int iCurStyle, bool bShow)
        {
            int panelwidth = panel.Width;
            int panelheight = panel.Height;
            int verstep = panelheight / 6;

            Pen pen1 = new Pen(Color.Black);
            int offset = 4;
           
            // The sunken border is drawn first, and each highlight is inflated inward so it does
            // not cover that border.
            ControlPaint.DrawBorder3D(grfx, 0, 0, panelwidth, panelheight, Border3DStyle.Sunken);

            for(int i = 0; i < 5; i ++)
            {
                if (i == iCurStyle)
                {
                    if (bShow)
                    {
                        Rectangle rc = new Rectangle(0, i * verstep, panelwidth, verstep);
                        rc.Inflate(-2,-1);
                        grfx.FillRectangle(Brushes.White, rc);
                    }
                }

                // The cast relies on DashStyle numbering, where 0 to 4 are Solid, Dash, Dot,
                // DashDot and DashDotDot.
                pen1.DashStyle = (DashStyle)i;
                int height = i * verstep + verstep / 2;
                grfx.DrawLine(pen1, offset, height, panelwidth - offset, height);
            }

            // if not show anything, make sure that the rectangle corresponds with DashStyle.Empty is white
            if (!bShow)
            {
                Rectangle rc = new Rectangle(0, 5 * verstep, panelwidth, verstep);
                rc.Inflate(-2,-1);
                grfx.FillRectangle(Brushes.White, rc);
            }
            pen1.Dispose();
        }

        /// <summary>
        /// Column version of DrawStyles_horlines: the width is split into six columns, the vertical
        /// samples stop 4 pixels from the top and bottom, and the same highlight and column 5 rules
        /// apply.
        /// </summary>
        public static void DrawStyles_verlines(Graphics grfx, Panel panel, int iCurStyle, bool bShow)
        {
            int panelwidth  = panel.Width;
            int panelheight = panel.Height;
            int step        = panelwidth / 6;

            Pen pen1 = new Pen(Color.Black);
            int offset = 4;
           
            ControlPaint.DrawBorder3D(grfx, 0, 0, panelwidth, panelheight, Border3DStyle.Sunken);

            for(int i = 0; i < 5; i ++)
            {
                if (i == iCurStyle)
                {
                    if (bShow)
                    {
                        Rectangle rc = new Rectangle(i * step, 0, step, panelheight);
                        rc.Inflate(-1,-2);
                        grfx.FillRectangle(Brushes.White, rc);
                    }
                }

                pen1.DashStyle = (DashStyle)i;
                int width = i * step + step / 2;
                grfx.DrawLine(pen1, width, offset, width, panelheight - offset);
            }

            // if not show anything, make sure that the rectangle corresponds with DashStyle.Empty is white
            if (!bShow)
            {
                Rectangle rc = new Rectangle(5 * step, 0, step, panelheight);
                rc.Inflate(-1,-2);
                grfx.FillRectangle(Brushes.White, rc);
            }
            pen1.Dispose();
        }

        /// <summary>
        /// Uses five equal rows or columns with no blank sixth one, and always whitens the strip of
        /// iCurStyle when it is in range. LineDir.Hor stacks horizontal samples, LineDir.Ver places
        /// vertical samples side by side, and any other value draws only the border. Example: a
        /// panel 100 wide with Ver gives columns of 20 and lines at x 10, 30, 50, 70 and 90.
        /// </summary>
        public static void DrawStylesWithoutEmpty(Graphics grfx, Panel panel, int iCurStyle, LineDir dir)
        {
            int panelwidth  = panel.Width;
            int panelheight = panel.Height;

            const int iNumLines = 5;
            // Integer division can leave up to four pixels unused at the right or bottom edge.
            int stepper = panelwidth / iNumLines;
            int steppur = panelheight / iNumLines;

            Pen pen1 = new Pen(Color.Black);
            int offset = 2;
           
            ControlPaint.DrawBorder3D(grfx, 0, 0, panelwidth, panelheight, Border3DStyle.Sunken);

            if (dir == LineDir.Hor)
            {
                for(int i = 0; i < iNumLines; i ++)
                {
                    if (i == iCurStyle)
                    {
                        Rectangle rc = new Rectangle(0, i * steppur, panelwidth, steppur);
                        rc.Inflate(-2,-2);
                        grfx.FillRectangle(Brushes.White, rc);
                    }

                    pen1.DashStyle = (DashStyle)i;
                    int height = i * steppur + steppur / 2;
                    grfx.DrawLine(pen1, offset, height, panelwidth - offset, height);
                }
            }
            else if (dir == LineDir.Ver)
            {
                for(int i = 0; i < iNumLines; i ++)
                {
                    if (i == iCurStyle)
                    {
                        Rectangle rc = new Rectangle(i * stepper, 0, stepper, panelheight);
                        rc.Inflate(-2,-2);
                        grfx.FillRectangle(Brushes.White, rc);
                    }

                    pen1.DashStyle = (DashStyle)i;
                    int width = i * stepper + stepper / 2;
                    grfx.DrawLine(pen1, width, offset, width, panelheight - offset);
                }
            }
            pen1.Dispose();
        }

        /// <summary>
        /// Draws str rotated by angle_Rad about the reference point set by ptRotCenter and basis,
        /// and returns the axis-aligned rectangle around the rotated text.
        /// Auxi_Geometry.TextGeometry turns the measured width and height into the corners of the
        /// text, and corner 0 is used as the point where the rotated string starts.
        /// </summary>
        public static Rectangle DrawText(Graphics grfx, 
                                         string str, 
                                         Font font, double angle_Rad, Color clr, 
                                         Point ptRotCenter, TextBasis basis)
        {
            // The width and height are rounded to whole pixels before the corners are computed.
            SizeF szText = grfx.MeasureString(str, font);
            int   nWidth = Convert.ToInt32(szText.Width);
            int   nHeight = Convert.ToInt32(szText.Height);

            Point[] ptTextRect = Auxi_Geometry.TextGeometry(nWidth, nHeight, angle_Rad, ptRotCenter, basis);

            TransformedText(grfx, str, ptTextRect[0], font, angle_Rad, clr);

            return Auxi_Geometry.RectAroundPoints(ptTextRect);
        }

        /// <summary>
        /// Same as the overload above, but also returns the corner points of the rotated text
        /// through pt.
        /// </summary>
        public static Rectangle DrawText(Graphics grfx, 
                                         string str, 
                                         Font font, double angle_Rad, Color clr, 
                                         Point ptRotCenter, TextBasis basis,
                                         out Point[] pt)
        {
            SizeF szText = grfx.MeasureString(str, font);
            int   nWidth = Convert.ToInt32(szText.Width);
            int   nHeight = Convert.ToInt32(szText.Height);

            pt = Auxi_Geometry.TextGeometry(nWidth, nHeight, angle_Rad, ptRotCenter, basis);

            TransformedText(grfx, str, pt[0], font, angle_Rad, clr);

            return Auxi_Geometry.RectAroundPoints(pt);
        }

        /// <summary>
        /// Places unrotated text beside control, at an anchor space pixels outside the middle of
        /// the chosen side. Side.W anchors left of the left edge with TextBasis.E. N and S anchor
        /// above or below the horizontal middle with TextBasis.S and TextBasis.N. E and any other
        /// value anchor right of the right edge with TextBasis.W. control.Bounds is in the parent's
        /// client coordinates, so grfx has to draw in that same space.
        /// </summary>
        public static Rectangle DrawTextToControl(Graphics grfx, Control control, 
                                                  Side side, int space, 
                                                  string str, Font font, Color clr)
        {
            Rectangle rcfrom = control.Bounds;
            // A negative space is used as its size, so the anchor always lies outside the control.
            space = Math.Abs(space);
            switch (side)
            {
            case Side.W: return DrawText(grfx, str, font, 0.0, clr, 
                                         new Point(rcfrom.Left - space, (rcfrom.Top + rcfrom.Bottom) / 2), TextBasis.E);
            case Side.N: return DrawText(grfx, str, font, 0.0, clr, 
                                         new Point((rcfrom.Left + rcfrom.Right) / 2, rcfrom.Top - space), TextBasis.S);
            case Side.S: return DrawText(grfx, str, font, 0.0, clr, 
                                         new Point((rcfrom.Left + rcfrom.Right) / 2, rcfrom.Bottom + space), TextBasis.N);
            default:     return DrawText(grfx, str, font, 0.0, clr, 
                                         new Point(rcfrom.Right + space, (rcfrom.Top + rcfrom.Bottom) / 2), TextBasis.W);
            }
        }

        /// <summary>
        /// Draws str rotated about ptAnchor, shifted by cxShift and cyShift. fXcoef and fYcoef are
        /// the fractions of the text width and height by which the text is moved back from that
        /// point: 0, 0 puts the text's top left on it, and 0.5, 0.5 centers the text there.
        /// Example: a 40 by 14 string with 0.5, 0.5 is drawn from (-20, -7) in the rotated space.
        /// </summary>
        public static void DrawTextToPoint(Graphics grfx, 
                                           Point ptAnchor, Font font, Color clr, 
                                           string str, 
                                           int cxShift, int cyShift, 
                                           double fXcoef, double fYcoef, 
                                           double angle_Rad)
        {
            // The limited angle is converted to whole degrees, so fractions of a degree are
            // rounded away.
            int angledg = Convert.ToInt32(Auxi_Common.LimitedRadian(angle_Rad) * 180.0 / Math.PI);
            SizeF sizestring = grfx.MeasureString(str, font);
            int sizestrX = (int)sizestring.Width;
            int sizestrY = (int)sizestring.Height;

            GraphicsState startgraphstate = grfx.Save();
            grfx.TranslateTransform(ptAnchor.X + cxShift, ptAnchor.Y + cyShift);
            // RotateTransform turns clockwise on screen for positive angles, so negating the angle
            // makes a positive angle turn the text counterclockwise.
            grfx.RotateTransform(-angledg);
            using (SolidBrush brText = new SolidBrush(clr))
                grfx.DrawString(str, font, brText, (float)(-sizestrX * fXcoef), (float)(-sizestrY * fYcoef));
            grfx.ResetTransform();
            // Restore puts back the transform and clip held at Save, so the caller's Graphics ends
            // as it began.
            grfx.Restore(startgraphstate);
        }

        /// <summary>
        /// Degree version of DrawTextToPoint; the angle is used without range limiting or rounding.
        /// </summary>
        public static void DrawTextToPoint_Degree(Graphics grfx, 
                                                  Point ptAnchor, Font font, Color clr, 
                                                  string str, 
                                                  int cxShift, int cyShift, 
                                                  double fXcoef, double fYcoef, 
                                                  double angleDegree)
        {
            SizeF sizestring = grfx.MeasureString(str, font);
            int sizestrX = (int)sizestring.Width;
            int sizestrY = (int)sizestring.Height;

            GraphicsState startgraphstate = grfx.Save();
            grfx.TranslateTransform(ptAnchor.X + cxShift, ptAnchor.Y + cyShift);
            grfx.RotateTransform(System.Convert.ToSingle(-angleDegree));
            using (SolidBrush brText = new SolidBrush(clr))
                grfx.DrawString(str, font, brText, (float)(-sizestrX * fXcoef), (float)(-sizestrY * fYcoef));
            grfx.ResetTransform();
            grfx.Restore(startgraphstate);
        }

        /// <summary>
        /// Fills the polygon with a path gradient that runs from clrCenter at ptCenter to the
        /// clrApex colors at the apexes, matched by index. The fill rectangle is the bounding box
        /// of the apexes widened to include ptCenter, so the whole brush area is covered even when
        /// the center lies outside the polygon.
        /// </summary>
        public static void FillChatoyantPolygon(Graphics grfx, 
                                                Point[] ptApex, Point ptCenter, 
                                                Color[] clrApex, Color clrCenter)
        {
            Rectangle polygonrc = Auxi_Geometry.RectAroundPoints(ptApex);

            PathGradientBrush pgbrush = new PathGradientBrush(ptApex);
            pgbrush.CenterPoint = ptCenter;
            pgbrush.CenterColor = clrCenter; 
            pgbrush.SurroundColors = clrApex;

            int left, right, top, bottom;
            // Convert.ToInt32 rounds the float center to the nearest pixel, with halves going to
            // even.
            left   = Math.Min(Convert.ToInt32(pgbrush.CenterPoint.X), polygonrc.Left);
            right  = Math.Max(Convert.ToInt32(pgbrush.CenterPoint.X), polygonrc.Right);
            top    = Math.Min(Convert.ToInt32(pgbrush.CenterPoint.Y), 
                              polygonrc.Top);
            bottom = Math.Max(Convert.ToInt32(pgbrush.CenterPoint.Y), polygonrc.Bottom);
            
            Rectangle rc = new Rectangle(left, top, right - left, bottom - top);

            grfx.FillRectangle(pgbrush, rc);
            pgbrush.Dispose();
        }

        /// <summary>
        /// Float version of the method above, with no rounding of the center.
        /// </summary>
        public static void FillChatoyantPolygon(Graphics grfx, 
                                                PointF[] ptApex, PointF ptCenter, 
                                                Color[] clrApex, Color clrCenter)
        {
            RectangleF polygonrc = Auxi_Geometry.RectAroundPoints(ptApex);

            PathGradientBrush pgbrush = new PathGradientBrush(ptApex);
            pgbrush.CenterPoint = ptCenter;
            pgbrush.CenterColor = clrCenter; 
            pgbrush.SurroundColors = clrApex;

            float left, right, top, bottom;
            left   = Math.Min(pgbrush.CenterPoint.X, polygonrc.Left);
            right  = Math.Max(pgbrush.CenterPoint.X, polygonrc.Right);
            top    = Math.Min(pgbrush.CenterPoint.Y, polygonrc.Top);
            bottom = Math.Max(pgbrush.CenterPoint.Y, polygonrc.Bottom);
            
            RectangleF rc = new RectangleF(left, top, right - left, bottom - top);

            grfx.FillRectangle(pgbrush, rc);
            pgbrush.Dispose();
        }

        /// <summary>
        /// Fills the disc of radius nRad around ptCenter.
        /// </summary>
        public static void FillEllipse(Graphics grfx, Color clr, Point ptCenter, int nRad)
        {
            using (SolidBrush brEllipse = new SolidBrush(clr))
                grfx.FillEllipse(brEllipse, ptCenter.X - nRad, ptCenter.Y - nRad, 2 * nRad, 2 * nRad);
        }

        public static void FillEllipse(Graphics grfx, Color clr, PointF ptCenter, int nRad)
        {
            using (SolidBrush brEllipse = new SolidBrush(clr))
                grfx.FillEllipse(brEllipse, ptCenter.X - nRad, ptCenter.Y - nRad, 2 * nRad, 2 * nRad);
        }

        /// <summary>
        /// Filled counterpart of DrawRoundedStrip. The four strip corners form the body, and full
        /// discs of radius nR at both ends make the round caps, so no arc angles are needed.
        /// </summary>
        public static void FillRoundedStrip(Graphics grfx, SolidBrush brush, Point pt0, Point pt1, int nR)
        {
            Point[] cornerpts;
            cornerpts = Auxi_Geometry.CornersOfStrip(pt0, pt1, nR);

            int NRad2 = 2 * nR;

            // The corners are filled as one polygon, so they have to go around the strip in order
            // for the fill to cover it.
            grfx.FillPolygon(brush, cornerpts);

            if (NRad2 > 0)       
            {                    
                grfx.FillEllipse(brush, pt0.X - nR, pt0.Y - nR, NRad2, NRad2);
                grfx.FillEllipse(brush, pt1.X - nR, pt1.Y - nR, NRad2, NRad2);
            }
        }

        public static void FillRoundedStrip(Graphics grfx, SolidBrush brush, PointF pt0, PointF pt1, int nR)
        {
            PointF[] cornerpts;
            cornerpts = Auxi_Geometry.CornersOfStrip(pt0, pt1, nR);

            int NRad2 = 2 * nR;

            grfx.FillPolygon(brush, cornerpts);

            if (NRad2 > 0)       
            {                    
                grfx.FillEllipse(brush, pt0.X - nR, pt0.Y - nR, NRad2, NRad2);
                grfx.FillEllipse(brush, pt1.X - nR, pt1.Y - nR, NRad2, NRad2);
            }

        }

        /// <summary>
        /// Draws the rounded frame of CurvedFrame with a dashed middle part on each side that can
        /// be resized. Resizing.WE dashes the top and bottom, Resizing.NS dashes the left and
        /// right, Any dashes all four, and other values draw a solid frame. The dashed pen copies
        /// the color and width of pen, with 4 pixels on and 4 off.
        /// </summary>
        public static void ResizableFrame(Graphics grfx, Pen pen, Rectangle rc, Resizing resize)
        {
            // resizable handel
            Pen penResizable = new Pen(pen.Color, pen.Width);
            penResizable.DashStyle = DashStyle.Dash;
            penResizable.DashPattern = new float[] {4.0f, 4.0f};

            const int innerspace = 4; 
            const int arcRadSize = 2 * innerspace; // 2 * 4 = 8
            if (rc == Rectangle.Empty || rc.Width < arcRadSize || rc.Height < arcRadSize)
            {
                penResizable.Dispose();
                return;
            }

            int rectleft   = rc.Left;
            int rectright  = rc.Right;
            int recttop    = rc.Top;
            int rectbottom = rc.Bottom;

            // The dashed parts span 3/8 to 5/8 of each side. Example: rc from x 0 to 80 gives
            // solid top segments from 4 to 30 and from 50 to 77, with the dash from 30 to 50.
            int rectleft3_8  = rectleft + ((rectright - rectleft) * 3) / 8; 
            int rectright5_8 = rectleft + ((rectright - rectleft) * 5) / 8; 
            int recttop3_8   = recttop + ((rectbottom - recttop) * 3) / 8; 
            int rectbottom5_8 = recttop + ((rectbottom - recttop) * 5) / 8; 

            grfx.DrawArc(pen, new Rectangle(rectright - arcRadSize, recttop, arcRadSize, arcRadSize), 0.0f, -90.0f);
            grfx.DrawArc(pen, new Rectangle(rectright - arcRadSize, rectbottom - arcRadSize, arcRadSize, arcRadSize), 0.0f,  90.0f);
            grfx.DrawArc(pen, new Rectangle(rectleft, rectbottom - arcRadSize, arcRadSize, arcRadSize), 90.0f,  90.0f);
            grfx.DrawArc(pen, new Rectangle(rectleft, recttop, arcRadSize, arcRadSize), 180.0f,  90.0f);

            if (resize == Resizing.Any || resize == Resizing.WE)
            {
                grfx.DrawLine(pen, rectleft + innerspace, recttop, rectleft3_8, recttop);
                grfx.DrawLine(pen, rectright5_8, recttop, rectright - innerspace + 1, recttop);

                grfx.DrawLine(penResizable, rectleft3_8, recttop, rectright5_8, recttop);

                grfx.DrawLine(pen, rectleft + innerspace, rectbottom, rectleft3_8, rectbottom);
                grfx.DrawLine(pen, rectright5_8, rectbottom, rectright - innerspace + 1, rectbottom);

                grfx.DrawLine(penResizable, rectleft3_8, rectbottom, rectright5_8, rectbottom);
            }
            else
            {
                grfx.DrawLine(pen, rectleft + innerspace, recttop, rectright - innerspace + 1, recttop);
                grfx.DrawLine(pen, rectleft + innerspace, rectbottom, rectright - innerspace + 1, rectbottom);
            }

            if (resize == Resizing.Any || resize == Resizing.NS)
            {
                grfx.DrawLine(pen, rectleft, recttop + innerspace, rectleft, recttop3_8);
                grfx.DrawLine(pen, rectleft, rectbottom5_8, rectleft, rectbottom - innerspace + 1);

                grfx.DrawLine(penResizable, rectleft, recttop3_8, rectleft, rectbottom5_8);

                grfx.DrawLine(pen, rectright, recttop + innerspace, rectright, recttop3_8);
                grfx.DrawLine(pen, rectright, rectbottom5_8, rectright, rectbottom - innerspace + 1);

                grfx.DrawLine(penResizable, rectright, recttop3_8, rectright, rectbottom5_8);
            }
            else
            {
                grfx.DrawLine(pen, rectleft, recttop + innerspace, rectleft, rectbottom - innerspace + 1);
                grfx.DrawLine(pen, rectright, recttop + innerspace, rectright, rectbottom - innerspace + 1);
            }
            penResizable.Dispose();
        }

        /// <summary>
        /// Draws a titled resizable frame. The title sits in the top edge as in the titled
        /// CurvedFrame, so for WE resizing only the bottom edge gets a dash. Here the dashed parts
        /// cover the middle third of a side: a frame from x 0 to 90 dashes from 30 to 60. A null or
        /// empty title falls back to the frame without a title.
        /// </summary>
        public static void ResizableFrame(Graphics grfx, Pen pen, Rectangle rc, Resizing resize, 
            string title, StringAlignment alignment, int endspace,
            Font font, Color clrTitle)
        {
            if (string.IsNullOrEmpty(title))
            {
                ResizableFrame(grfx, pen, rc, resize);
                return;
            }

            // resizable handel
            Pen penResizable = new Pen(pen.Color, pen.Width);
            penResizable.DashStyle = DashStyle.Dash;
            penResizable.DashPattern = new float[] {4.0f, 4.0f};

            Size titlesize = Size.Round(grfx.MeasureString(title, font));

            const int innerspace = 4; 
            const int arcRadSize = 2 * innerspace; // 2 * 4 = 8
            if (rc == Rectangle.Empty || rc.Width < arcRadSize || rc.Height < arcRadSize)
            {
                penResizable.Dispose();
                return;
            }

            int rectleft   = rc.Left;
            int rectright  = rc.Right;
            int recttop    = rc.Top;
            int rectbottom = rc.Bottom;

            int rectleft3_8   = rectleft + (rectright - rectleft) / 3; 
            int rectright5_8  = rectright - (rectright - rectleft) / 3; 
            int recttop3_8    = recttop + (rectbottom - recttop) / 3; 
            int rectbottom5_8 = rectbottom - (rectbottom - recttop) / 3; 

            grfx.DrawArc(pen, new Rectangle(rectright - arcRadSize, recttop, arcRadSize, arcRadSize), 0.0f, -90.0f);
            grfx.DrawArc(pen, new Rectangle(rectright - arcRadSize, rectbottom - arcRadSize, arcRadSize, arcRadSize), 0.0f,  90.0f);
            grfx.DrawArc(pen, new Rectangle(rectleft, rectbottom - arcRadSize, arcRadSize, arcRadSize), 90.0f,  90.0f);
            grfx.DrawArc(pen, new Rectangle(rectleft, recttop, arcRadSize, arcRadSize), 180.0f,  90.0f);

            if (resize == Resizing.Any || resize == Resizing.WE)
            {
                grfx.DrawLine(pen, rectleft + innerspace, rectbottom, rectleft3_8, rectbottom);
                grfx.DrawLine(pen, rectright5_8, rectbottom, rectright - innerspace + 1, rectbottom);

                grfx.DrawLine(penResizable, rectleft3_8, rectbottom, rectright5_8, rectbottom);
            }
            else
                grfx.DrawLine(pen, rectleft + innerspace, rectbottom, rectright - innerspace + 1, rectbottom);

            if (resize == Resizing.Any || resize == Resizing.NS)
            {
                grfx.DrawLine(pen, rectleft, recttop + innerspace, rectleft, recttop3_8);
                grfx.DrawLine(pen, rectleft, rectbottom5_8, rectleft, rectbottom - innerspace + 1);

                grfx.DrawLine(penResizable, rectleft, recttop3_8, rectleft, rectbottom5_8);

                grfx.DrawLine(pen, rectright, recttop + innerspace, rectright, recttop3_8);
                grfx.DrawLine(pen, rectright, rectbottom5_8, rectright, rectbottom - innerspace + 1);

                grfx.DrawLine(penResizable, rectright, recttop3_8, rectright, rectbottom5_8);
            }
            else
            {
                grfx.DrawLine(pen, rectleft, recttop + innerspace, rectleft, rectbottom - innerspace + 1);
                grfx.DrawLine(pen, rectright, recttop + innerspace, rectright, rectbottom - innerspace + 1);
            }

            endspace = Math.Abs(endspace);
                    
            int titlelength = titlesize.Width + 2 * endspace;
            int left;
            int right;

            switch(alignment)
            {
            case StringAlignment.Center: 
                left  = (rectleft + rectright) / 2 - titlelength / 2; 
                break;
            case StringAlignment.Far:
                left  = rectright - arcRadSize - titlelength; 
                break;
            default:    
                left  = rectleft + arcRadSize; 
                break;
            }

            right = left + titlelength;

            grfx.DrawLine(pen, rectleft + innerspace, recttop, left,  recttop);
            // The right top segment is drawn only when it has positive length, so a Far or wide
            // title leaves it out.
            if (right < rectright - innerspace + 1)
                grfx.DrawLine(pen, right, recttop, rectright - innerspace + 1, recttop);
            // text
            using (SolidBrush brTitle = new SolidBrush(clrTitle))
                grfx.DrawString(title, font, brTitle, left + endspace, recttop - titlesize.Height / 2); 
            penResizable.Dispose();
        }


        /// <summary>
        /// Draws im as large as it fits in rect without changing its aspect ratio, then places it
        /// in the free space: Near goes to the left or top, Far to the right or bottom, and Center
        /// in the middle. The image size is first taken in inches from its resolution, so images
        /// with unequal horizontal and vertical dpi keep their physical proportions. Example: 200
        /// by 100 pixels at 96 dpi is about 2.08 by 1.04 inches. In a 100 by 100 rect the scale is
        /// 48, the drawn size is 100 by 50, and the centered y is rect.Y + 25.
        /// </summary>
        public static void ScaleImageIsotropically(Graphics grfx, Image im, Rectangle rect,
            StringAlignment horAlign, StringAlignment verAlign)
        {
            SizeF sz = new SizeF(im.Width / im.HorizontalResolution, im.Height / im.VerticalResolution);
            float fscale = Math.Min(rect.Width / sz.Width, rect.Height / sz.Height);

            sz.Width  *= fscale;
            sz.Height *= fscale;

            float x, y;

            switch (horAlign)
            {
            case StringAlignment.Near: 
                x = rect.X;
                break;
            case StringAlignment.Far: 
                x = rect.X + rect.Width - sz.Width;
                break;
            default:           
                x = rect.X + (rect.Width - sz.Width) / 2f;
                break;
            }

            switch (verAlign)
            {
            case StringAlignment.Near: 
                y = rect.Y;
                break;
            case StringAlignment.Far: 
                y = rect.Y + rect.Height - sz.Height;
                break;
            default:           
                y = rect.Y + (rect.Height - sz.Height) / 2;
                break;
            }

            grfx.DrawImage(im, x, y, sz.Width, sz.Height);
        }

        /// <summary>
        /// Draws str with its top left at ptStart, turned about that point by angle_Rad,
        /// counterclockwise for positive angles. The angle is first limited with
        /// Auxi_Common.LimitedRadian and rounded to whole degrees. The Graphics state is saved and
        /// restored around the transform.
        /// </summary>
        public static void TransformedText(Graphics grfx, string str, 
                                           Point ptStart, 
                                           Font font, double angle_Rad, Color clr)
        {
            int angledg = Convert.ToInt32(Auxi_Common.LimitedRadian(angle_Rad) * 180.0 / Math.PI);

            GraphicsState startgraphstate = grfx.Save();
            grfx.TranslateTransform(ptStart.X, ptStart.Y);
            grfx.RotateTransform(-angledg);
            using (SolidBrush brText = new SolidBrush(clr))
                grfx.DrawString(str, font, brText, 0.0f, 0.0f);
            grfx.ResetTransform();
            grfx.Restore(startgraphstate);
        }

        /// <summary>
        /// Degree version of TransformedText; the angle is neither limited nor rounded.
        /// </summary>
        public static void TransformedText_Degree(Graphics grfx, string str, 
                                                  Point ptStart, 
                                                  Font font, double angleDegree, Color clr)
        {
            GraphicsState startgraphstate = grfx.Save();
            grfx.TranslateTransform(ptStart.X, ptStart.Y);
            grfx.RotateTransform(System.Convert.ToSingle(-angleDegree));
            using (SolidBrush brText = new SolidBrush(clr))
                grfx.DrawString(str, font, brText, 0.0f, 0.0f);
            grfx.ResetTransform();
            grfx.Restore(startgraphstate);
        }

        #region UndulantFrame

        /// <summary>
        /// Draws a frame with small loops and waves instead of plain corners, chosen by resize. Any
        /// gives loops at all four corners and waves in the middle of every side. NS gives bumps at
        /// the ends of the top and bottom edges, waves in their middle, and straight sides. WE does
        /// the same on the left and right sides. Any other value draws only the title. The title
        /// area is removed from the clip so no frame line crosses it, then the clip is reset and
        /// the title is drawn on the top edge.
        /// </summary>
        public static void UndulantFrame(Graphics grfx, Resizing resize, 
                                         Pen pen, Rectangle rc,
                                         string title, StringAlignment alignment, int titlespace,
                                         Font font, Color clrTitle)
        {
            int arcradius = 3;
            int arcpensize = 2 * arcradius;

            int left   = rc.Left;
            int right  = rc.Right;
            int top    = rc.Top;
            int bottom = rc.Bottom;

            int middlex = (left + right) / 2;
            int middley = (top + bottom) / 2;

            // if there is a title, an exclude area need to be made
            int titleleft = left + 8; // use 8 spaces from the left 
            // The title box is the text width plus titlespace on each side. It is placed 8 pixels
            // in from the left or right edge, or centered on the frame, and is as tall as the
            // text, with its middle on the top line. The ResetClip after drawing leaves the
            // Graphics with no clip at all, not with any clip the caller had before.
            if (!string.IsNullOrEmpty(title))
            {
                Size titlesize = Size.Round(grfx.MeasureString(title, font));
                int titlelength = Convert.ToInt32(titlesize.Width) + 2 * titlespace;
                switch(alignment)
                {
                case StringAlignment.Center: 
                    titleleft  = middlex - titlelength / 2; 
                    break;
                case StringAlignment.Far:
                    titleleft  = right - 8 - titlelength; 
                    break;
                default:    
                    titleleft  = left + 8; 
                    break;
                }

                // exclude the area of the title
                grfx.ExcludeClip(new Rectangle(titleleft, top - Convert.ToInt32(titlesize.Height) / 2, 
                                               titlelength, Convert.ToInt32(titlesize.Height)));
            }

            int _left, _right, _top, _bottom;
            int _arcmiddlex, _arcmiddley;
            int _arcendx, _arcendy;

            if (resize == Resizing.Any)
            {
                // Each corner loop is a 270 degree arc on a circle of radius 3 centered on the
                // corner, open toward the inside of the frame. The straight lines then start 3
                // pixels from each corner, where the loops meet the edge.
                grfx.DrawArc(pen, new Rectangle(right - arcradius, top - arcradius, arcpensize, arcpensize), -180f, 270f);
                grfx.DrawArc(pen, new Rectangle(right - arcradius, bottom - arcradius, arcpensize, arcpensize), -90f,  270f);
                grfx.DrawArc(pen, new Rectangle(left - arcradius, bottom - arcradius, arcpensize, arcpensize),   0f,    270f);
                grfx.DrawArc(pen, new Rectangle(left - arcradius, top - arcradius, arcpensize, arcpensize),  90f,  270f);

                _left    = left + arcradius;
                _right   = right - arcradius;

                // Sides of at least 90 pixels get an S-shaped wave of two half circles, one above
                // the edge and one below it, spanning middlex-6 to middlex+6. Shorter sides get a
                // single half circle from middlex-3 to middlex+3 that bulges outward. _arcmiddlex
                // and _arcendx mark where the wave starts and ends, so the straight lines stop
                // there. Example: a top edge from 0 to 100 gives middlex 50 and lines from 3 to 44
                // and from 56 to 97.
                if (right - left >= 90)
                {
                    _arcmiddlex = middlex - arcpensize;
                    _arcendx    = middlex + arcpensize;

                    grfx.DrawArc(pen, new Rectangle(_arcmiddlex, top - arcradius, arcpensize, arcpensize), -180f,  180f);
                    grfx.DrawArc(pen, new Rectangle(middlex, top - arcradius, arcpensize, arcpensize), 0f,  180f);

                    grfx.DrawArc(pen, new Rectangle(_arcmiddlex, bottom - arcradius, arcpensize, arcpensize), -180f,  180f);
                    grfx.DrawArc(pen, new Rectangle(middlex, bottom - arcradius, arcpensize, arcpensize), 0f,  180f);
                }
                else
                {
                    _arcmiddlex = middlex - arcradius;
                    _arcendx    = _arcmiddlex + arcpensize;

                    grfx.DrawArc(pen, new Rectangle(_arcmiddlex, top - arcradius, arcpensize, arcpensize), -180f,  180f);

                    grfx.DrawArc(pen, new Rectangle(_arcmiddlex, bottom - arcradius, arcpensize, arcpensize), 0f,  180f);
                }

                grfx.DrawLine(pen, _left, top, _arcmiddlex, top);
                grfx.DrawLine(pen, _arcendx, top, _right, top);

                grfx.DrawLine(pen, _left, bottom, _arcmiddlex, bottom);
                grfx.DrawLine(pen, _arcendx, bottom, _right, bottom);

                _top     = top + arcradius;
                _bottom  = bottom - arcradius;

                // The same rule applies to the left and right sides, using middley; on short sides
                // the single half circle again bulges outward.
                if (bottom - top >= 90)
                {
                    _arcmiddley = middley - arcpensize;
                    _arcendy    = middley + arcpensize;

                    grfx.DrawArc(pen, new Rectangle(left - arcradius, _arcmiddley, arcpensize, arcpensize), -90f,  180f);
                    grfx.DrawArc(pen, new Rectangle(left - arcradius, middley, arcpensize, arcpensize), 90f,  180f);

                    grfx.DrawArc(pen, new Rectangle(right - arcradius, _arcmiddley, arcpensize, arcpensize), -90f,  180f);
                    grfx.DrawArc(pen, new Rectangle(right - arcradius, middley, arcpensize, arcpensize), 90f,  180f);
                }
                else
                {
                    _arcmiddley = middley - arcradius;  // arcpensize / 2 = arcradius
                    _arcendy    = _arcmiddley + arcpensize;

                    grfx.DrawArc(pen, new Rectangle(left - arcradius, _arcmiddley, arcpensize, arcpensize), 90f,  180f);
                    grfx.DrawArc(pen, new Rectangle(right - arcradius, _arcmiddley, arcpensize, arcpensize), -90f,  180f);
                }

                grfx.DrawLine(pen, left, _top, left, _arcmiddley);
                grfx.DrawLine(pen, left, _arcendy, left, _bottom);

                grfx.DrawLine(pen, right, _top, right, _arcmiddley);
                grfx.DrawLine(pen, right, _arcendy, right, _bottom);
            }
            else if (resize == Resizing.NS)
            {
                // right top
                grfx.DrawArc(pen, new Rectangle(right - arcpensize, top - arcradius, arcpensize, arcpensize), 0f, -180f);
                // right bottom
                grfx.DrawArc(pen, new Rectangle(right - arcpensize, bottom - arcradius, arcpensize, arcpensize), 0f,  180f);
                // left bottom
                grfx.DrawArc(pen, new Rectangle(left, bottom - arcradius, arcpensize, arcpensize), 0f,  180f);
                // left top
                grfx.DrawArc(pen, new Rectangle(left, top - arcradius, arcpensize, arcpensize), 0f,  -180f);

                // In NS mode the end bumps are half circles of diameter 6 lying just inside each
                // corner on the top and bottom edges and bulging outward, so the straight top and
                // bottom lines start 6 pixels from each corner.
                _left    = left + arcpensize;
                _right   = right - arcpensize;

                // The middle waves follow the same 90 pixel rule and positions as in the Any
                // branch.
                if (right - left >= 90)
                {
                    _arcmiddlex = middlex - arcpensize;
                    _arcendx    = middlex + arcpensize;

                    grfx.DrawArc(pen, new Rectangle(_arcmiddlex, top - arcradius, arcpensize, arcpensize), -180f,  180f);
                    grfx.DrawArc(pen, new Rectangle(middlex, top - arcradius, arcpensize, arcpensize), 0f,  180f);

                    grfx.DrawArc(pen, new Rectangle(_arcmiddlex, bottom - arcradius, arcpensize, arcpensize), -180f,  180f);
                    grfx.DrawArc(pen, new Rectangle(middlex, bottom - arcradius, arcpensize, arcpensize), 0f,  180f);
                }
                else
                {
                    _arcmiddlex = middlex - arcradius;
                    _arcendx    = _arcmiddlex + arcpensize;

                    grfx.DrawArc(pen, new Rectangle(_arcmiddlex, top - arcradius, arcpensize, arcpensize), -180f,  180f);

                    grfx.DrawArc(pen, new Rectangle(_arcmiddlex, bottom - arcradius, arcpensize, arcpensize), 0f,  180f);
                }

                grfx.DrawLine(pen, _left, top, _arcmiddlex, top);
                grfx.DrawLine(pen, _arcendx, top, _right, top);

                grfx.DrawLine(pen, _left, bottom, _arcmiddlex, bottom);
                grfx.DrawLine(pen, _arcendx, bottom, _right, bottom);


                // The sides run straight from corner to corner in NS mode.
                grfx.DrawLine(pen, left, top, left, bottom);
                grfx.DrawLine(pen, right, top, right, bottom);
            }
            else if (resize == Resizing.WE)
            {
                // right top
                grfx.DrawArc(pen, new Rectangle(right - arcradius, top, arcpensize, arcpensize), -90f,  180f);
                // right bottom
                grfx.DrawArc(pen, new Rectangle(right - arcradius, bottom - arcpensize, arcpensize, arcpensize), -90f,  180f);
                // left bottom
                grfx.DrawArc(pen, new Rectangle(left - arcradius, bottom - arcpensize, arcpensize, arcpensize),  90f,  180f);
                // left top
                grfx.DrawArc(pen, new Rectangle(left - arcradius, top, arcpensize, arcpensize), 90f,  180f);

                // In WE mode the top and bottom are straight and full width. The end bumps sit at
                // the top and bottom of the left and right sides, so the side lines start 6 pixels
                // from each corner, and the middle waves follow the same 90 pixel rule.
                grfx.DrawLine(pen, left, top, right, top);
                grfx.DrawLine(pen, left, bottom, right, bottom);

                _top     = top + arcpensize;
                _bottom  = bottom - arcpensize;

                if (bottom - top >= 90)
                {
                    _arcmiddley = middley - arcpensize;
                    _arcendy    = middley + arcpensize;

                    grfx.DrawArc(pen, new Rectangle(left - arcradius, _arcmiddley, arcpensize, arcpensize), -90f,  180f);
                    grfx.DrawArc(pen, new Rectangle(left - arcradius, middley, arcpensize, arcpensize), 90f,  180f);

                    grfx.DrawArc(pen, new Rectangle(right - arcradius, _arcmiddley, arcpensize, arcpensize), -90f,  180f);
                    grfx.DrawArc(pen, new Rectangle(right - arcradius, middley, arcpensize, arcpensize), 90f,  180f);
                }
                else
                {
                    _arcmiddley = middley - arcradius;
                    _arcendy    = _arcmiddley + arcpensize;

                    grfx.DrawArc(pen, new Rectangle(left - arcradius, _arcmiddley, arcpensize, arcpensize), 90f,  180f);
                    grfx.DrawArc(pen, new Rectangle(right - arcradius, _arcmiddley, arcpensize, arcpensize), -90f,  180f);
                }

                grfx.DrawLine(pen, left, _top, left, _arcmiddley);
                grfx.DrawLine(pen, left, _arcendy, left, _bottom);

                grfx.DrawLine(pen, right, _top, right, _arcmiddley);
                grfx.DrawLine(pen, right, _arcendy, right, _bottom);
            }

            // clear the excluded area
            grfx.ResetClip();

            // draw title
            if (!string.IsNullOrEmpty(title))
            {
                // The title is measured again with the same font, so the text lands inside the box
                // that was removed from the clip above.
                Size titlesize = Size.Round(grfx.MeasureString(title, font));
                using (SolidBrush brTitle = new SolidBrush(clrTitle))
                    grfx.DrawString(title, font, brTitle, 
                                    titleleft + titlespace, top - Convert.ToInt32(titlesize.Height) / 2); 
            }
        }

        #endregion

    }
}

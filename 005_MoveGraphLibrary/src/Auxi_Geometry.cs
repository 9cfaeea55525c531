/*
 * Maps between screen pixels and data values and supplies the plane geometry used to place and
 * hit-test movable graphics: axis tick steps and counts, points along lines, ellipses and rings,
 * distances to lines and segments, line crossings, side-of-line and convex-polygon tests, and the
 * nine anchor points of rotated text. A few primitives carry most of the rest: Line_Equation turns
 * two points into y = A*x + B, PointToPoint moves a point by angle and distance with screen y
 * growing downward, and Distance measures gaps. AutoStep scores candidate steps by calling
 * TicksInRange, which DistributedValuesInRange also uses to lay out tick values. The
 * text-measuring methods create and dispose a Graphics from the given form on every call, and no
 * method keeps state between calls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace MoveGraphLibrary
{
    /// <summary>
    /// Angles are radians for parameters named angle, angleRadian, angle_Rad or fAngle, and degrees
    /// where the name carries Deg or Degree; positive angles turn counterclockwise on screen
    /// because the code subtracts the sine from y.
    /// </summary>
    public static class Auxi_Geometry
    {
        #region 与刻度线有关的几何位置计算
        /// <summary>
        /// 根据刻度左右边界值，自动计算合适的刻度步长
        /// bAdjustLT、bAdjustRB，两个变量是根据计算出来的刻度但间隔，即dStep计算刻度左、右边界，
        /// 两个数组中各元素的边界刻度不能得到调整。
        /// nMinTicks为刻度数组个数的下限。
        /// </summary>
        public static double AutoStep
            (double fLT, double fRB, bool bAdjustLT, bool bAdjustRB, int nMinTicks)
        {
            // Builds 24 candidate steps over two decades, counts the ticks each would give with
            // TicksInRange, and returns the step that gives the fewest ticks while still reaching
            // nMinTicks; among candidates with the same count the one earlier in the array wins.
            // Worked case fLT 0, fRB 37, no adjustment, nMinTicks 5: every step of the upper
            // decade gives at most 4 ticks, step 5 gives 8 and is the first to qualify, then step
            // 9 gives 0, 9, 18, 27, 36, five ticks, and nothing later beats it, so 9 is returned.
            int i, iLoga;

            double range = Math.Abs(fRB - fLT);
            double fLog10 = Math.Log10(range);
            // Order of magnitude of the span: 37 gives log 1.568 and nLoga 1, while 0.37 gives
            // about -0.43 and nLoga -1.
            int nLoga = (int)Math.Floor(fLog10);
            // 1 only when the span is an exact power of ten such as 100, where log10 is a whole
            // number; it lowers the starting decade by one, so a span of 100 starts its candidates
            // at 50 and 25 instead of 500 and 250.
            int nSpanIsQuo = (fLog10 == nLoga) ? 1 : 0;

            //  首先确定步长的数量级，iLoga 为从其往下减 1。
            if (nMinTicks <= 11)   //  11个刻度确定了各个值，那么下一级的步长精度就毫无意义了。
                iLoga = nLoga - nSpanIsQuo;  //  跨度刚好整除将导致出现x.0的步长，不合理
            else iLoga = nLoga - nSpanIsQuo - 1;  //  大要求下继续将下一级步长精细化。

            // When more than 11 ticks are demanded the start is lowered one more decade; either
            // way the loop below runs from iLoga down to nExp, exactly two decades of 12
            // candidates each, which fills the 24 slots of both arrays with nothing left over.
            int nExp = iLoga - 1;


            // Slots are written in generation order, not sorted by size: per decade 5, 2.5, then
            // 10 down to 1 times the power of ten, so for span 37 the list starts 50, 25, 100, 90
            // and so on to 10, then 5, 2.5, 10, 9 and so on to 1.
            double[] arStep = new double[24];   //定义步长的通用大小
            int[] arNumsOfTicks = new int[24];  //定义本类可供选择的步长对应的刻度数量
            int p = 0;

            double fStepCur, fTickLTCur;
            for (; iLoga >= nExp; iLoga--)
            {
                fStepCur = Math.Pow(10, iLoga);  //1, 10, 100

                fStepCur = 5 * fStepCur;   //5, 50, 500
                // TicksInRange overwrites its ref argument with the first tick, so the start is
                // reset to fLT before each call; the first tick it returns is not kept.
                fTickLTCur = fLT;
                arNumsOfTicks[p] = TicksInRange(fLT, fRB, bAdjustLT, bAdjustRB, 
                    fStepCur, ref fTickLTCur);
                arStep[p] = fStepCur;
                p += 1;

                fStepCur = 0.5 * fStepCur;   //2.5, 25, 
                fTickLTCur = fLT;
                arNumsOfTicks[p] = TicksInRange(fLT, fRB, bAdjustLT, bAdjustRB,
                    fStepCur, ref fTickLTCur);
                arStep[p] = fStepCur;
                p += 1;

                // The multiplier 10 in the lower decade repeats the multiplier 1 of the upper
                // decade, so the same step can be scored twice; the strict comparison in the
                // selection keeps the earlier copy.
                for (i = 10; i >= 1; i--)
                {
                    fStepCur = i * Math.Pow(10, iLoga);
                    fTickLTCur = fLT;
                    arNumsOfTicks[p] = TicksInRange(fLT, fRB, bAdjustLT, bAdjustRB,
                        fStepCur, ref fTickLTCur);
                    arStep[p] = fStepCur;
                    p += 1;
                }
            }


            #region GetFinalStep，求出最终的步长大小
            //最隔刻度值达到nMinTicks才有资格做为选择的步长
            int iLTInArray = 0;
            // The scan below first looks for a qualifying candidate to seed this count; seeding it
            // with 0 instead would let no later candidate compare as smaller.
            int nNumOfLT = 0;

            //找到第一个符合数量要求的刻度，必须有这个过程，否则，nNumOfLT会被初始为0，出现问题。
            for (i = 0; i < 24; i++)
            {
                // The first candidate in array order whose tick count reaches nMinTicks becomes
                // the current choice.
                if (arNumsOfTicks[i] >= nMinTicks)
                {
                    iLTInArray = i;
                    nNumOfLT = arNumsOfTicks[i];
                    break;
                }
            }
            //从数据大的开始检查，步长大小越小，刻度越多。
            for (i = iLTInArray + 1; i < 24; i++)
            {
                // Replaces the choice only with a candidate that still qualifies and gives
                // strictly fewer ticks, that is, a coarser spacing.
                if (nMinTicks <= arNumsOfTicks[i]
                    && arNumsOfTicks[i] < nNumOfLT)
                {
                    iLTInArray = i;
                    nNumOfLT = arNumsOfTicks[i];
                }
            }
            #endregion GetFinalStep，求出最终的步长大小

            // If no candidate reached nMinTicks, the index is still 0 and the first candidate, 5
            // times the upper decade's power of ten, is returned.
            return arStep[iLTInArray];
        }
    
        #endregion

        //基点转换
        public static Point BasicPoint(Rectangle rc, RectBasis basis)
        {
            // Maps the eight compass values of RectBasis to the matching corner or edge midpoint;
            // midpoints use integer division, so Left 0 and Right 5 give x 2.
            switch (basis)
            {
                case RectBasis.NW: return new Point(rc.Left, rc.Top);
                case RectBasis.N: return new Point((rc.Left + rc.Right) / 2, rc.Top);
                case RectBasis.NE: return new Point(rc.Right, rc.Top);
                case RectBasis.W: return new Point(rc.Left, (rc.Top + rc.Bottom) / 2);
                case RectBasis.E: return new Point(rc.Right, (rc.Top + rc.Bottom) / 2);
                case RectBasis.SW: return new Point(rc.Left, rc.Bottom);
                case RectBasis.S: return new Point((rc.Left + rc.Right) / 2, rc.Bottom);
                case RectBasis.SE: return new Point(rc.Right, rc.Bottom);
            }
            // Any value not matched above yields the rectangle's centre.
            return new Point((rc.Left + rc.Right) / 2, (rc.Top + rc.Bottom) / 2);
        }

        //以圆环为基础绘制的点
        public static Point CirclePointBySpecialCoef(Point ptC, int radius, double angleRadian, double coef)
        {
            // The signs of radius and coef are dropped first, so -0.5 behaves as 0.5. A coef up to
            // 1 is a fraction of the radius and a larger coef is a pixel count added past the
            // circle: radius 40 with coef 0.5 lands 20 from ptC, with coef 3 it lands 43 away.
            radius = Math.Abs(radius);
            coef = Math.Abs(coef);
            if (coef <= 1.0)//相对系数，表示距离
                return PointToPoint(ptC, angleRadian, radius * coef);
            else return PointToPoint(ptC, angleRadian, (radius + coef));  //绝对（坐标偏移）系数，表示距离
        }

        //计算即将绘制的点的位置
        public static double CoefficientByCoor(int nMin, int nMax, int nVal)
        {
            // Inside [nMin, nMax] the result is a fraction from 0 to 1; outside it is the signed
            // pixel overshoot beyond the nearer end. With nMin 100 and nMax 300, 150 gives 0.25,
            // 90 gives -10 and 310 gives 10. CoorByCoefficient reads the same encoding back.
            if (nVal <= nMin) return (nVal - nMin);
            else if (nMax < nVal) return (nVal - nMax);
            else return (nVal - nMin) / Convert.ToDouble(nMax - nMin);
        }

        //根据位置，计算出xCoef, yCoef
        public static void CoefficientsByLocation(Rectangle rc, Point pt, out double xCoef, out double yCoef)
        {
            // Applies the same encoding to each axis, so a point left of or above rc gets a
            // negative pixel offset, and one right of or below it gets a positive offset past 1.
            xCoef = CoefficientByCoor(rc.Left, rc.Right, pt.X);
            yCoef = CoefficientByCoor(rc.Top, rc.Bottom, pt.Y);
        }

        //计算坐标
        public static int CoorByCoefficient(int nLT, int nRB, double coef)
        {
            // Inverse of CoefficientByCoor: negative values are pixel offsets before nLT, values
            // above 1 are offsets after nRB, and fractions are scaled across the span. With 100
            // and 300, 0.25 gives 150, -10 gives 90 and 10 gives 310. Convert.ToInt32 rounds
            // halves to even.
            if (coef < 0.0) return nLT + Convert.ToInt32(coef);
            else if (coef > 1.0) return nRB + Convert.ToInt32(coef);
            else return nLT + Convert.ToInt32(coef * (nRB - nLT));
        }

        //坐标值映射
        public static double CoorToVal_Linear(int nLT, int nRB, double[] fRange, int nCoor)
        {
            // Linear interpolation from pixel to value, with fRange[0] belonging to nLT and
            // fRange[1] to nRB. With nLT 50, nRB 450 and range 0 to 100, pixel 150 gives 25. A
            // vertical axis with nLT 400 at the bottom and nRB 0 works the same way: pixel 300
            // gives 25.
            return fRange[0] + (fRange[1] - fRange[0]) * (nCoor - nLT) / (nRB - nLT);
        }
        public static double CoorToVal_Linear(int nLT, int nRB,
            double fValLT, double fValRB, int nCoor)
        {
            // Same mapping, with the two end values passed separately instead of in an array.
            return fValLT + (fValRB - fValLT) * (nCoor - nLT) / (nRB - nLT);
        }

        //矩形角落点（矩形的四个角点）
        public static PointF[] CornersOfRectangle(Rectangle rc)
        {
            // Corners go top-left, top-right, bottom-right, bottom-left, which is closed outline
            // order.
            PointF[] ptfs = new PointF[4];
            ptfs[0] = new PointF(rc.Left, rc.Top);
            ptfs[1] = new PointF(rc.Right, rc.Top);
            ptfs[2] = new PointF(rc.Right, rc.Bottom);
            ptfs[3] = new PointF(rc.Left, rc.Bottom);
            return ptfs;
        }

        //矩形角落点（矩形的四个角点）
        public static PointF[] CornersOfRectangle(RectangleF rc)
        {
            PointF[] ptfs = new PointF[4];
            ptfs[0] = new PointF(rc.Left, rc.Top);
            ptfs[1] = new PointF(rc.Right, rc.Top);
            ptfs[2] = new PointF(rc.Right, rc.Bottom);
            ptfs[3] = new PointF(rc.Left, rc.Bottom);
            return ptfs;
        }

        //一个矩形在一个中心点周围的角点
        public static Point[] CornersOfRectangleAround(
            Point ptM, int half_W, int half_H)
        {
            // Rectangle of 2*half_W by 2*half_H centred on ptM, with corners in the same top-left,
            // top-right, bottom-right, bottom-left order.
            Point[] pts = new Point[4];
            pts[0] = new Point(ptM.X - half_W, ptM.Y - half_H);
            pts[1] = new Point(ptM.X + half_W, ptM.Y - half_H);
            pts[2] = new Point(ptM.X + half_W, ptM.Y + half_H);
            pts[3] = new Point(ptM.X - half_W, ptM.Y + half_H);
            return pts;
        }

        //一个矩形在一个中心点周围的角点
        public static PointF[] CornersOfRectangleAround(
            PointF ptM, int half_W, int half_H)
        {
            PointF[] ptfs = new PointF[4];
            ptfs[0] = new PointF(ptM.X - half_W, ptM.Y - half_H);
            ptfs[1] = new PointF(ptM.X + half_W, ptM.Y - half_H);
            ptfs[2] = new PointF(ptM.X + half_W, ptM.Y + half_H);
            ptfs[3] = new PointF(ptM.X - half_W, ptM.Y + half_H);
            return ptfs;
        }

        //带状矩形区域的四个角点，half参数为其中一条边的长度的一半
        public static Point[] CornersOfStrip(Point pt0, Point pt1, int half)
        {
            // Angle of pt0 to pt1 in the counterclockwise sense; it is negated because screen y
            // grows downward while PointToPoint subtracts the sine. Each end is pushed half pixels
            // to both sides at plus and minus 90 degrees, which gives a rectangle 2*half wide
            // around the segment. For pt0 (0,0), pt1 (100,0) and half 5 the corners are (0,-5),
            // (100,-5), (100,5), (0,5), in outline order.
            double angleRadian = -Math.Atan2(pt1.Y - pt0.Y, pt1.X - pt0.X);

            Point[] pts = new Point[4];
            pts[0] = PointToPoint(pt0, Auxi_Common.LimitedRadian(
                angleRadian + Math.PI / 2), half);
            pts[1] = PointToPoint(pt1, Auxi_Common.LimitedRadian(
                angleRadian + Math.PI / 2), half);
            pts[2] = PointToPoint(pt1, Auxi_Common.LimitedRadian(
                angleRadian - Math.PI / 2), half);
            pts[3] = PointToPoint(pt0, Auxi_Common.LimitedRadian(
                angleRadian - Math.PI / 2), half);
            return pts;
        }

        //带状矩形区域的四个角点，half参数为其中一条边的长度的一半
        public static PointF[] CornersOfStrip(PointF pt0, PointF pt1, int half)
        {
            // Same construction for float points; the PointF overload of PointToPoint rounds each
            // offset to a whole number, so the corners sit a whole number of units from the ends.
            double angleRadian = -Math.Atan2(pt1.Y - pt0.Y, pt1.X - pt0.X);

            PointF[] ptfs = new PointF[4];
            ptfs[0] = PointToPoint(pt0, Auxi_Common.LimitedRadian(
                angleRadian + Math.PI / 2), half);
            ptfs[1] = PointToPoint(pt1, Auxi_Common.LimitedRadian(
                angleRadian + Math.PI / 2), half);
            ptfs[2] = PointToPoint(pt1, Auxi_Common.LimitedRadian(
                angleRadian - Math.PI / 2), half);
            ptfs[3] = PointToPoint(pt0, Auxi_Common.LimitedRadian(
                angleRadian - Math.PI / 2), half);
            return ptfs;
        }

        //两点距离
        public static double Distance(Point pt0, Point pt1)
        {
            return Math.Sqrt((pt0.X - pt1.X) * (pt0.X - pt1.X) + (pt0.Y - pt1.Y) * (pt0.Y - pt1.Y));
        }
        public static double Distance(PointF ptf0, PointF ptf1)
        {
            return Math.Sqrt((ptf0.X - ptf1.X) * (ptf0.X - ptf1.X) + (ptf0.Y - ptf1.Y) * (ptf0.Y - ptf1.Y));
        }
        public static double Distance(double x0, double y0, double x1, double y1)
        {
            return Math.Sqrt((x0 - x1) * (x0 - x1) + (y0 - y1) * (y0 - y1));
        }

        //向非垂直、非水平线段作垂线的计算公式
        public static double DistanceToLine(
            Point ptFrom, Point pt0, Point pt1, out Point ptBase)
        {
            // Finds the foot of the perpendicular with the integer Perpendicular, which truncates
            // it to whole pixels, then measures the distance to that foot. For the line
            // (0,0)-(10,10) and ptFrom (10,0) the foot is (5,5) and the distance is about 7.07.
            double A, B;
            int x, y;
            Perpendicular(ptFrom, pt0, pt1, out A, out B, out x, out y);
            ptBase = new Point(x, y);   //垂点

            // For a vertical line the horizontal gap is exact, so it is returned directly instead
            // of measuring to the foot.
            if (pt0.X == pt1.X) return Math.Abs(ptFrom.X - pt0.X);  //垂线
            return Distance(ptFrom, ptBase);  //非垂线
        }
        public static double DistanceToLine(
            PointF ptFrom, PointF pt0, PointF pt1, out PointF ptBase)
        {
            // Vertical and horizontal lines are handled first because the slope formula below
            // would divide by zero for a vertical line, and -1/A would be unbounded for a
            // horizontal one.
            if (pt0.X == pt1.X) //垂线
            {
                ptBase = new PointF(pt0.X, ptFrom.Y);
                return Math.Abs(ptFrom.X - pt0.X);
            }
            if (pt0.Y == pt1.Y) //水平线
            {
                ptBase = new PointF(ptFrom.X, pt0.Y);
                return Math.Abs(ptFrom.Y - pt0.Y);
            }
            //非垂线非水平线
            double A, B;  //原直线参数y=A*x+B
            double A2, B2;  //作垂线后的线的参数y=A2*x+B2
            double X; double Y;  //垂点坐标
            // Slope and intercept of the line; the perpendicular through ptFrom has slope -1/A,
            // and solving the two line equations gives the foot.
            A = (double)(pt0.Y - pt1.Y) / (pt0.X - pt1.X);
            B = pt0.Y - A * pt0.X;
            A2 = -1.0 / A;
            B2 = ptFrom.Y - A2 * ptFrom.X;
            // The x where A*x + B equals A2*x + B2.
            X = (B2 - B) / (A - A2);   //解线性方程求垂点横坐标
            Y = B + A * X;  //鞋令垂点纵坐标
            ptBase = new PointF(Convert.ToSingle(X), Convert.ToSingle(Y));
            return Distance(ptFrom, ptBase);
        }

        //任意点到线段的距离
        public static double DistanceToSegment(
            Point pt, Point pt0, Point pt1)
        {
            double A2, B2;
            int x, y;
            // Perpendicular gives the foot (x, y) of pt on the infinite line; the segment uses the
            // foot only if it lies between the two ends.
            Perpendicular(pt, pt0, pt1, out A2, out B2, out x, out y);

            if (pt0.X == pt1.X) //垂线
            {
                // Both ends are equal, so the segment is a single point.
                if (pt0.Y == pt1.Y) return Distance(pt, pt0); //点状线
                else if (Auxi_Common.ValueInRange(y, pt0.Y, pt1.Y, ValueInRangeMask.INCLUDE_BOTH))
                            return Distance(pt, new Point(x, y));
                    return Math.Min(Distance(pt, pt0), Distance(pt, pt1));
            }
            else //非垂线
            {
                // A non-vertical segment tests the foot's x against the x span of its ends,
                // inclusive at both ends; a foot outside that span means the nearest point is an
                // end. For the segment (0,0)-(10,0) and pt (15,3), foot x 15 is outside, so the
                // result is the distance to (10,0), about 5.83.
                if (Auxi_Common.ValueInRange(x, pt0.X, pt1.X, ValueInRangeMask.INCLUDE_BOTH))
                            return Distance(pt, new Point(x, y));
                    return Math.Min(Distance(pt, pt0), Distance(pt, pt1));
            }
        }
        public static double DistanceToSegment(PointF ptf, PointF ptf0, PointF ptf1,
            out PointF ptf3)
        {
            // Float overload with the same rule; ptf3 always receives the foot on the infinite
            // line, even when the returned distance is to an end point.
            if (ptf0.X == ptf1.X) //垂线
            {
                ptf3 = new PointF(ptf0.X, ptf.Y);
                if (ptf0.Y == ptf1.Y) return Distance(ptf, ptf0); //点状线
                else if (Auxi_Common.ValueInRange(ptf.Y, ptf0.Y, ptf1.Y, ValueInRangeMask.INCLUDE_BOTH))
                            return Math.Abs(ptf.X - ptf0.X);
                return Math.Min(Distance(ptf, ptf0), Distance(ptf, ptf1));
            }
            else if (ptf0.Y == ptf1.Y)    //水平线
            {
                ptf3 = new PointF(ptf.X, ptf0.Y);
                if (ptf0.X == ptf1.X) return Distance(ptf, ptf0); //点状线
                else if (Auxi_Common.ValueInRange(ptf.X, ptf0.X, ptf1.X, ValueInRangeMask.INCLUDE_BOTH))
                            return Math.Abs(ptf.Y - ptf0.Y);
                return Math.Min(Distance(ptf, ptf0), Distance(ptf, ptf1));
            }
            else  //非垂线非水平线
            {
                double A, B;  //原直线参数y=A*x+B
                double A2, B2;  //作垂线后的线的参数y=A2*x+B2
                double x; double y;  //垂点坐标
                // Slope and intercept of the segment's line, then the perpendicular through ptf
                // with slope -1/A, solved for the foot as in DistanceToLine.
                A = (double)(ptf0.Y - ptf1.Y) / (double)(ptf0.X - ptf1.X);
                B = ptf0.Y - A * ptf0.X;
                A2 = -1.0 / A;
                B2 = ptf.Y - A2 * ptf.X;
                x = (B2 - B) / (A - A2);   //解线性方程求垂点横坐标
                y = B + A * x;  //鞋令垂点纵坐标
                ptf3 = new PointF(Convert.ToSingle(x), Convert.ToSingle(y));

                // A foot within the x span of the ends, inclusive, means the perpendicular is the
                // shortest path; otherwise the nearer end point is.
                if (Auxi_Common.ValueInRange(x, ptf0.X, ptf1.X, ValueInRangeMask.INCLUDE_BOTH))
                    return Distance(ptf, ptf3);
                return Math.Min(Distance(ptf, ptf0), Distance(ptf, ptf1));
            }
        }

        //规定好了的步长，求解指定范围内的包含第一个刻度在内的刻度位置
        public static double[] DistributedValuesInRange(double fLT, double fRB, double fStep, double fTickLT)
        {
            // TicksInRange counts the ticks and replaces fTickLT with the first tick, so the value
            // passed in is not used as a start. For fLT 0, fRB 37 and step 9 the result is 0, 9,
            // 18, 27, 36; when no tick lies in the range the array is empty.
            int nCount = TicksInRange(fLT, fRB, false, false, fStep, ref fTickLT);
            double[] fTicks = new double[nCount];
            // A descending range needs ticks that count down from the first one.
            if (fLT > fRB) fStep = -fStep;
            for (int i = 0; i < nCount; i++)
                fTicks[i] = fTickLT + i * fStep;
            return fTicks;
        }

        //椭圆的经过角度fAngleDeg的半径线上，在离椭圆中心点为fCoef个x轴半径长度一点
        public static Point EllipsePoint(
            Rectangle rc, double fAngleDeg, double fCoef)
        {
            // The C# remainder keeps the sign, so -450 becomes -90 and 450 becomes 90; angles are
            // degrees counterclockwise on screen from the positive x axis.
            fAngleDeg = fAngleDeg % 360.0;

            double x, y;

            Point centerPoint = new Point(
                        (rc.Left + rc.Right) / 2, (rc.Top + rc.Bottom) / 2);
            // Half width and half height of rc, measured from the integer centre.
            double xRad = (double)(centerPoint.X - rc.Left);
            double yRad = (double)(centerPoint.Y - rc.Top);
            double k = 0.0;

            // Straight up and straight down are set directly because the tangent used below has no
            // finite value there.
            if (fAngleDeg == 90.0 || fAngleDeg == -270.0)
            {
                x = 0.0;
                y = -yRad;
            }
            else if (fAngleDeg == 270.0 || fAngleDeg == -90.0)
            {
                x = 0.0;
                y = yRad;
            }
            else
            {
                // k is the slope of the ray in screen coordinates; the minus sign turns
                // counterclockwise degrees into y that grows downward.
                k = Math.Tan(-fAngleDeg * Math.PI / 180.0);
                // Solving x²/xRad² + (k·x)²/yRad² = 1 for the boundary point on the ray gives this
                // positive x. For rc (0,0,200,100) at 45 degrees: xRad 100, yRad 50, k -1, x about
                // 44.72 and y about -44.72, so the point is (145,5) when fCoef is 1.
                x = Math.Sqrt(1.0 / (1.0 / xRad / xRad + k * k / yRad / yRad));

                // Between 90 and 270 degrees, or between -90 and -270, the ray points left, so x
                // takes the negative root.
                if (90.0 < fAngleDeg && fAngleDeg < 270.0)
                    x = -x;
                if (-90.0 > fAngleDeg && fAngleDeg > -270.0)
                    x = -x;
                y = x * k;
            }


            // fCoef scales the vector from centre to boundary: 1 is on the ellipse, 0.5 is halfway
            // and 2 is twice as far; its sign is dropped.
            fCoef = Math.Abs(fCoef);

            return new Point(Convert.ToInt32(centerPoint.X + x * fCoef),
                Convert.ToInt32(centerPoint.Y + y * fCoef));
        }
        public static PointF EllipsePoint(RectangleF rc, double fAngleDeg, double fCoef)
        {
            // Float version of the same calculation, with the same angle and fCoef rules.
            fAngleDeg = fAngleDeg % 360.0;

            double x, y;

            PointF centerPoint = new PointF(
                        (rc.Left + rc.Right) / 2, (rc.Top + rc.Bottom) / 2);
            float xRad = (float)(centerPoint.X - rc.Left);
            float yRad = (float)(centerPoint.Y - rc.Top);
            double k = 0.0;

            if (fAngleDeg == 90.0 || fAngleDeg == -270.0)
            {
                x = 0.0;
                y = -yRad;
            }
            else if (fAngleDeg == 270.0 || fAngleDeg == -90.0)
            {
                x = 0.0;
                y = yRad;
            }
            else
            {
                k = Math.Tan(-fAngleDeg * Math.PI / 180.0);
                x = Math.Sqrt(1.0 / (1.0 / xRad / xRad + k * k / yRad / yRad));

                if (90.0 < fAngleDeg && fAngleDeg < 270.0)
                    x = -x;
                if (-90.0 > fAngleDeg && fAngleDeg > -270.0)
                    x = -x;
                y = x * k;
            }


            fCoef = Math.Abs(fCoef);

            return new PointF(Convert.ToSingle(centerPoint.X + x * fCoef),
                Convert.ToSingle(centerPoint.Y + y * fCoef));
        }

        //椭圆的经过角度fAngleDeg的半径线上，在离椭圆中心点为fCoef个x轴半径长度一点
        public static Point EllipsePoint(Point ptC, int xRad, int yRad, double fAngleDeg, double fCoef)
        {
            // When both radii are zero the centre is returned; otherwise the ellipse's bounding
            // rectangle is built and the rectangle overload does the work.
            if (xRad == 0 && yRad == 0) return ptC;

            Rectangle rcEllipse = new Rectangle(ptC.X - xRad, ptC.Y - yRad,
                2 * xRad, 2 * yRad);

            return EllipsePoint(rcEllipse, fAngleDeg, fCoef);
        }
        public static PointF EllipsePoint(PointF ptC, float xRad, float yRad, double fAngleDeg, double fCoef)
        {
            if (xRad == 0.0 && yRad == 0.0) return ptC;

            RectangleF rcEllipse = new RectangleF(ptC.X - xRad, ptC.Y - yRad,
                2 * xRad, 2 * yRad);

            return EllipsePoint(rcEllipse, fAngleDeg, fCoef);
        }

        //椭圆的指定角度的半径长度
        public static double EllipseRadius(Rectangle rc, double fAngleDeg)
        {
            // The radius along the given angle is the distance from the centre to the boundary
            // point at fCoef 1; that point is rounded to whole pixels first. For a 200 by 100
            // rectangle at 45 degrees this is about 63.6.
            Point centerPoint = new Point(
                        (rc.Left + rc.Right) / 2, (rc.Top + rc.Bottom) / 2);

            Point ptOut = EllipsePoint(rc, fAngleDeg, 1.0);
            return Distance(centerPoint, ptOut);
        }

        //数个控制控件外边的边框
        public static Rectangle FrameAroundControls(Control[] ctrls, Spaces spaces)
        {
            // Union of the controls' Bounds, grown on each side by the matching inner margin of
            // spaces. A null array gives an empty rectangle, and the array must hold at least one
            // control.
            if (ctrls == null) return new Rectangle();
            Rectangle rc = ctrls[0].Bounds;
            for (int i = 1; i < ctrls.Length; i++)
                rc = Rectangle.Union(rc, ctrls[i].Bounds);

            rc.X -= spaces.Left_inFrame;
            rc.Width += spaces.Left_inFrame + spaces.Right_inFrame;
            rc.Y -= spaces.Top_inFrame;
            rc.Height += spaces.Top_inFrame + spaces.Btm_inFrame;
            return rc;
        }

        //对于顶角为逆时针有序的多边形，检验某个点是否在其内部
        public static bool InsideConvexPolygon(Point pt, Point[] poly)
        {
            // For each edge from i to i+1, the point must lie on the same side as vertex i+2,
            // which is the inside for a convex polygon, so the test works whichever way the
            // vertices wind. One failing edge ends the test.
            for (int i = 0; i < poly.Length; i++)
                if (!SameSideOfLine(poly[i], poly[(i + 1) % poly.Length],
                    pt, poly[(i + 2) % poly.Length])) 
                    return false;
            return true;
        }
        public static bool InsideConvexPolygon(PointF pt, PointF[] poly)
        {
            for (int i = 0; i < poly.Length; i++)
                if (!SameSideOfLine(poly[i], poly[(i + 1) % poly.Length],
                    pt, poly[(i + 2) % poly.Length]))
                    return false;
            return true;
        }

        //某个点是否在椭圆的内部
        public static bool InsideEllipse(Rectangle rc, Point pt)
        {
            // Compares the point's distance from the centre with the ellipse radius in the same
            // direction. Atan yields only angles between -90 and 90 degrees, which is enough
            // because the ellipse is symmetric through its centre and across both axes, so the
            // radius is the same in the mirrored direction.
            Point centerPoint = new Point(
                (rc.Left + rc.Right) / 2, (rc.Top + rc.Bottom) / 2);

            double a = Distance(centerPoint, pt);
            if (a == 0.0) return true;
            double angle = Math.Atan((double)(pt.Y - centerPoint.Y) / (double)(pt.X - centerPoint.X));
            double r = EllipseRadius(rc, angle * 180.0 / Math.PI);

            return (a <= r);
        }

        //直线相交
        public static bool Line_Crossing(
            Point pt0, Point pt1, Point pt2, Point pt3, out Point pt)
        {
            //第一条直线垂直于x轴
            if (pt0.X == pt1.X)
            {
                //两条线都平行（重合）于y轴，无交点的
                if (pt2.X == pt3.X)
                {
                    // Two vertical lines are parallel or identical and have no single crossing, so
                    // pt is set to (0,0) and false is returned.
                    pt = new Point(0, 0);
                    return false;
                }

                // The first line is vertical, so the crossing is the second line's point at x =
                // pt0.X; the lines are treated as infinite, not as segments.
                Line_PointofX(pt2, pt3, pt0.X, out pt);
                return true;
            }

            //第二条直线垂直于x轴
            if (pt2.X == pt3.X)
            {
                //两条线都平行（重合）于y轴，无交点的
                if (pt0.X == pt1.X)
                {
                    pt = new Point(0, 0);
                    return false;
                }

                // Same as above with the roles of the two lines swapped.
                Line_PointofX(pt0, pt1, pt2.X, out pt);
                return true;
            }

            //两条线都不垂直于x轴，直接相交
            double A1, B1;
            // Both lines can now be written as y = A*x + B.
            Line_Equation(pt0, pt1, out A1, out B1);

            double A2, B2;
            Line_Equation(pt2, pt3, out A2, out B2);

            // Slopes that differ by less than 0.01 are treated as parallel and report no crossing.
            if (Math.Abs(A1 - A2) < 0.01)  //斜率a1==a2
            {
                pt = new Point(0, 0);
                return false;
            }

            // Setting A1*x + B1 = A2*x + B2 gives x = (B2-B1)/(A1-A2), and y = (A1*B2 -
            // A2*B1)/(A1-A2) follows; both are truncated toward zero. For (0,0)-(10,10) and
            // (0,10)-(10,0): A1 1, B1 0, A2 -1, B2 10, crossing (5,5).
            pt = new Point((int)((B2 - B1) / (A1 - A2)), (int)((A1 * B2 - A2 * B1) / (A1 - A2)));
            return true;
        }

        //直线方程
        public static bool Line_Equation(Point pt0, Point pt1, out double A, out double B)
        {
            return Line_Equation(pt0.X, pt0.Y, pt1.X, pt1.Y, out A, out B);
        }
        public static bool Line_Equation(PointF pt0, PointF pt1, out double A, out double B)
        {
            return Line_Equation(pt0.X, pt0.Y, pt1.X, pt1.Y, out A, out B);
        }
        public static bool Line_Equation(double x0, double y0, double x1, double y1, out double A, out double B)
        {
            // A vertical line cannot be written as y = A*x + B, so false is returned with A and B
            // both 0.
            A = B = 0.0;
            if (x0 == x1) return false;
            A = (y0 - y1) / (x0 - x1);
            // Intercept from the two points: for (0,10) and (10,0) it is (0*0 - 10*10)/(0-10) =
            // 10, so with slope -1 the line is y = -x + 10.
            B = (x0 * y1 - x1 * y0) / (x0 - x1);
            return true;
        }
        public static bool Line_Equation(int x0, int y0, int x1, int y1, out double A, out double B)
        {
            A = B = 0.0;
            if (x0 == x1) return false;
            A = (double)(y0 - y1) / (double)(x0 - x1);
            // The int inputs are converted to double before dividing, so the slope keeps its
            // fraction.
            B = (double)(x0 * y1 - x1 * y0) / (double)(x0 - x1);
            return true;
        }

        //向非垂直、非水平线段作平行线的计算公式
        public static Point Line_Parallel(Point pt0, Point pt1, Point pt)
        {
            // Shifts pt by the vector from pt0 to pt1, so pt and the result span a line parallel
            // to pt0-pt1; SameSideOfLine relies on this.
            return new Point(pt.X + (pt1.X - pt0.X), pt.Y + (pt1.Y - pt0.Y));
        }
        public static PointF Line_Parallel(PointF pt0, PointF pt1, PointF pt)
        {
            return new PointF(pt.X + (pt1.X - pt0.X), pt.Y + (pt1.Y - pt0.Y));
        }

        //计算直线上点的坐标
        public static Point Line_PointofX(double A, double B, int x)
        {
            // y is truncated toward zero.
            return new Point(x, (int)(A * x + B));
        }
        public static bool Line_PointofX(Point pt0, Point pt1, int x, out Point pt)
        {
            return Line_PointofX(pt0.X, pt0.Y, pt1.X, pt1.Y, x, out pt);
        }
        public static bool Line_PointofX(int x0, int y0, int x1, int y1, int x, out Point pt)
        {
            pt = new Point(0, 0);
            // A vertical line has no single y for a given x, so pt stays (0,0) and false is
            // returned.
            if (x0 == x1) return false;

            double A, B;
            bool rtn = Line_Equation(x0, y0, x1, y1, out A, out B);
            if (rtn) pt = new Point(x, (int)(A * x + B));
            return rtn;
        }

        //根据某个值，计算直线上的一点
        public static Point Line_ValueToPoint(
            Point pt0, Point pt1, double f0, double f1, double fVal)
        {
            // Equal end values cannot be interpolated, so the midpoint of the segment is returned.
            // Values outside f0..f1 extrapolate past the ends.
            if (f0 == f1) return Middle(pt0, pt1);

            double x, y;
            // A vertical line has no slope, so y is interpolated directly and x is fixed.
            if (pt0.X == pt1.X)  //垂线
            {
                y = pt0.Y + (pt1.Y - pt0.Y) * (fVal - f0) / (f1 - f0);
                x = pt0.X;
            }
            else  //非垂线
            {
                double A, B;
                Line_Equation(pt0, pt1, out A, out B);

                // Interpolates along the axis that changes more and derives the other coordinate
                // from the line equation, so a steep line is not driven by a tiny change in x. For
                // (0,0)-(100,50) with f0 0, f1 10 and fVal 4: slope 0.5, x 40, y 20.
                if (Math.Abs(A) <= 1.0) //x轴变化型
                {
                    x = pt0.X + (pt1.X - pt0.X) * (fVal - f0) / (f1 - f0);
                    y = A * x + B;
                }
                else  //y轴变化型
                {
                    y = pt0.Y + (pt1.Y - pt0.Y) * (fVal - f0) / (f1 - f0);
                    x = (y - B) / A;
                }
            }

            // Both coordinates are truncated toward zero.
            return new Point((int)x, (int)y);
        }

        //计算直线上指定x处的y坐标
        public static int Line_YofX(double A, double B, int x)
        {
            // Rounds with Convert.ToInt32, while Line_PointofX truncates: 2.7 gives 3 here and 2
            // there, and 3.5 gives 4 here and 3 there.
            return Convert.ToInt32(A * x + B);
        }
        public static bool Line_YofX(Point pt0, Point pt1, int x, out int y)
        {
            return Line_YofX(pt0.X, pt0.Y, pt1.X, pt1.Y, x, out y);
        }
        public static bool Line_YofX(int x0, int y0, int x1, int y1, int x, out int y)
        {
            y = 0;
            // A vertical line gives false, with y left at 0.
            if (x0 == x1) return false;

            double A, B;
            bool rtn = Line_Equation(x0, y0, x1, y1, out A, out B);
            y = Line_YofX(A, B, x);
            return rtn;
        }

        //根据坐标获取位置（系数）
        public static Point LocationByCoefficients(Rectangle rc, double xCoef, double yCoef)
        {
            // Inverse of CoefficientsByLocation, using CoorByCoefficient on each axis.
            return new Point(CoorByCoefficient(rc.Left, rc.Right, xCoef),
                            CoorByCoefficient(rc.Top, rc.Bottom, yCoef));
        }

        //找出数个字符串中最长的字符串
        public static double LongestString(Form form, string[] strs)
        {
            int iLongest;
            // Measures every string and returns what Auxi_Common.MaxWidth reports for those sizes;
            // the index it also gives back is discarded.
            return Auxi_Common.MaxWidth(MeasureStrings(form, strs, form.Font), out iLongest);
        }
        public static double LongestString(Form form, string[] strs, Font font)
        {
            int iLongest;
            return Auxi_Common.MaxWidth(MeasureStrings(form, strs, font), out iLongest);
        }

        public static Point[] ManySquaresOnRectangle(
            Rectangle rc, out int nSquareSide)
        {
            // The square side is the short side of rc, raised by one when odd so that it halves
            // exactly.
            int nShortSide = Math.Min(rc.Width, rc.Height);
            if (nShortSide % 2 != 0) //保证偶数边长才方便计算
                nShortSide = nShortSide + 1;

            int nLongSide = Math.Max(rc.Width, rc.Height);
            // The number of squares needed to cover the long side, rounded up and never fewer than
            // 2. For 250 by 60, 250/60 is 4 with 10 left over, so 5 squares of side 60 are used.
            int nCount = nLongSide / nShortSide;
            if (nLongSide > nShortSide * nCount)
                nCount++;
            nCount = Math.Max(nCount, 2);  //即使rc为正方形，也至少有两个正方形

            Point[] pts = new Point[nCount];
            int half_side = nShortSide / 2;
            // Centre of the first square.
            int X = rc.Left + half_side;
            int Y = rc.Top + half_side;

            if (rc.Width >= rc.Height)
            {
                for (int i = 0; i < nCount - 1; i++)
                    pts[i] = new Point(X + i * nShortSide, Y);
                // The last square is pinned so that its far edge sits on the last pixel inside rc,
                // which makes it overlap its neighbour when the long side is not a multiple of the
                // square side: for 250 by 60 the centres are at x 30, 90, 150, 210 and 219.
                pts[nCount - 1] = new Point(rc.Right - 1 - half_side, Y);
                nSquareSide = nShortSide;
                return pts;
            }

            for (int i = 0; i < nCount - 1; i++)
                pts[i] = new Point(X, Y + i * nShortSide);
            pts[nCount - 1] = new Point(X, rc.Bottom - 1 - half_side);
            nSquareSide = nShortSide;
            return pts;
        }

        //测量文字的尺寸（高宽）
        public static SizeF MeasureString(Form form, string str)
        {
            return MeasureString(form, str, form.Font);
        }
        public static SizeF MeasureString(Form form, string str, Font font)
        {
            // A Graphics is created from the form for each measurement and disposed right after,
            // so every call pays that cost; the batch overloads share one Graphics for all their
            // strings.
            Graphics g = form.CreateGraphics();
            SizeF sizef = g.MeasureString(str, font);
            g.Dispose();
            return sizef;
        }
        public static void MeasureString(Form form, string str, Font font, out SizeF sizef)
        {
            Graphics g = form.CreateGraphics();
            sizef = g.MeasureString(str, font);
            g.Dispose();
        }
        //获取一组字符串的长宽
        public static SizeF[] MeasureStrings(Form form, string[] strs)
        {
            return MeasureStrings(form, strs, form.Font);
        }
        public static SizeF[] MeasureStrings(Form form, string[] strs, Font font)
        {
            Graphics g = form.CreateGraphics();
            SizeF[] sizefs = new SizeF[strs.Length];
            for (int i = 0; i < strs.Length; i++)
                sizefs[i] = g.MeasureString(strs[i], font);
            g.Dispose();
            return sizefs;
        }

        //矩形的中心点
        public static Point Middle(Rectangle rc)
        {
            // The centre is Left plus half the width; integer division truncates, so width 5 puts
            // it 2 past Left.
            return new Point(rc.Left + rc.Width / 2, rc.Top + rc.Height / 2);
        }
        public static PointF Middle(RectangleF rc)
        {
            return new PointF(rc.Left + rc.Width / 2, rc.Top + rc.Height / 2);
        }
        //两点中心点
        public static Point Middle(Point pt0, Point pt1)
        {
            // Integer division truncates toward zero, so (1,0) and (2,0) give (1,0).
            return new Point((pt0.X + pt1.X) / 2, (pt0.Y + pt1.Y) / 2);
        }
        public static PointF Middle(PointF pt0, PointF pt1)
        {
            return new PointF((pt0.X + pt1.X) / 2, (pt0.Y + pt1.Y) / 2);
        }

        //向非垂直、非水平线段作垂线的计算公式
        public static bool Perpendicular(Point ptOut,
            Point pt0, Point pt1, out double A2, out double B2, out int x3, out int y3)
        {
            // Returns the foot (x3, y3) of the perpendicular from ptOut to the line through pt0
            // and pt1, and gives that perpendicular as y = A2*x + B2. The result is false when
            // ptOut lies on the line, judged after the foot is truncated to whole pixels.
            return Perpendicular(ptOut.X, ptOut.Y, pt0.X, pt0.Y, pt1.X, pt1.Y,
                out A2, out B2, out x3, out y3);
        }
        /// <summary>
        /// Variant that takes the line as slope A and intercept B instead of two points.
        /// </summary>
        public static bool Perpendicular(int x2, int y2,
            double A, double B, out double A2, out double B2, out int x3, out int y3)
        {
            if (A == 0.0 || A == 0.0 || A == 0.0 || A == 0.0)
            {
                // A horizontal line: the foot is straight above or below (x2, y2), at the
                // intercept's height.
                x3 = x2;
                y3 = (int)B;
                A2 = 0.0; B2 = 0.0;

                return (y2 != y3);
            }
            double x; double y;  //垂点坐标
            // The perpendicular to a line of slope A has slope -1/A and passes through (x2, y2);
            // solving the two equations gives the foot.
            A2 = -1.0 / A;
            B2 = y2 - A2 * x2;
            x = (B2 - B) / (A - A2);   //解线性方程求垂点横坐标
            y = A * x + B;  //鞋令垂点纵坐标
            y3 = (int)y;
            x3 = (int)x;
            if (x2 == x3 && y2 == y3)  //原点就在直线上
                return false;
            return true;
        }
        public static bool Perpendicular(int x2, int y2, 
            Point pt0, Point pt1, out double A2, out double B2, out int x3, out int y3)
        {
            return Perpendicular(x2, y2, pt0.X, pt0.Y, pt1.X, pt1.Y,
                out A2, out B2, out x3, out y3);
        }
        public static bool Perpendicular(int x2, int y2, 
            int x0, int y0, int x1, int y1, out double A2, out double B2, out int x3, out int y3)
        {
            // For a horizontal line the perpendicular is vertical and cannot be written as y =
            // A2*x + B2, so A2 and B2 are 0 and the foot is (x2, y0).
            if (y0 == y1)    //水平线
            {
                x3 = x2; 
                y3 = y0;
                A2 = 0.0; B2 = 0.0;

                return (y2 != y0);
            }
            //非垂线非水平线
            double A, B;  //原直线参数y=A*x+B
            double x, y;  //垂点坐标
            if (x0 != x1)
            {
                // Same worked case as DistanceToLine: the line (0,0)-(10,10) and the point (10,0)
                // give A 1, B 0, A2 -1, B2 10 and foot (5,5).
                A = (double)(y0 - y1) / (double)(x0 - x1);
                B = (double)(x0 * y1 - x1 * y0) / (double)(x0 - x1);
                A2 = -1.0 / A;
                B2 = y2 - A2 * x2;
                x = (B2 - B) / (A - A2);   //解线性方程求垂点横坐标
                y = A * x + B;  //鞋令垂点纵坐标
                y3 = (int)y;
                x3 = (int)x;
                if (x2 == x3 && y2 == y3)  //原点就在直线上
                    return false;
                return true;
            }
            //垂线
            A2 = 0.0; B2 = y2;
            // Reached only for a vertical line: the perpendicular set just above is the horizontal
            // y = y2, and the foot is (x0, y2).
            x3 = x0; y3 = y2;
            return (x2 != x0);
        }

        //判断某点坐标是否在直线上
        public static bool Point_BelongsToLine(int x, int y, double A, double B)
        {
            // An exact test after the line's y is truncated toward zero: on the line (0,0)-(3,1),
            // x 2 gives 0.67, so (2,0) belongs and (2,1) does not.
            return (y == (int)(A * x + B));
        }
        public static bool Point_BelongsToLine(int x, int y, Point pt0, Point pt1)
        {
            return Point_BelongsToLine(x, y, pt0.X, pt0.Y, pt1.X, pt1.Y);
        }
        public static bool Point_BelongsToLine(int x, int y,
            int x0, int y0, int x1, int y1)
        {
            // A vertical line accepts any y at its x.
            if (x0 == x1) return (x == x0);
            //非垂线
            double A, B;
            Line_Equation(x0, y0, x1, y1, out A, out B);
            return (y == (int)(A * x + B));
        }

        //直线上的某个点
        public static Point PointOnLine(
            Point pt0, Point pt1, double fCoef)
        {
            // fCoef 0 gives pt0 and 1 gives pt1, while values outside 0..1 extrapolate; each
            // offset is rounded with Convert.ToInt32.
            return new Point(pt0.X + Convert.ToInt32((pt1.X - pt0.X) * fCoef),
                            pt0.Y + Convert.ToInt32((pt1.Y - pt0.Y) * fCoef));
        }
        public static PointF PointOnLine(
            PointF pt0, PointF pt1, double fCoef)
        {
            return new PointF(pt0.X + Convert.ToSingle((pt1.X - pt0.X) * fCoef),
                            pt0.Y + Convert.ToSingle((pt1.Y - pt0.Y) * fCoef));
        }

        //矩形边框的某个相关位置的比例点
        public static Point PointRelatedToScale(
            Point ptLT, Point ptRB, double fCoef, double side)
        {
            int x, y;
            // The edge is vertical when the x values match; any other pair is treated as a
            // horizontal edge at ptLT.Y. side moves the result across the edge by that many
            // pixels, and fCoef follows the CoorByCoefficient encoding along the edge. For
            // (100,50)-(300,50), fCoef 0.5 and side -10 the point is (200,40).
            if (ptLT.X == ptRB.X)
            {
                x = ptLT.X + Convert.ToInt32(side);

                if (fCoef < 0.0)
                    y = ptLT.Y + Convert.ToInt32(fCoef);
                else if (fCoef <= 1.0)
                    y = ptLT.Y + Convert.ToInt32((ptRB.Y - ptLT.Y) * fCoef);
                else
                    y = ptRB.Y + Convert.ToInt32(fCoef);
            }
            else
            {

                y = ptLT.Y + Convert.ToInt32(side);
                if (fCoef < 0.0)
                    x = ptLT.X + Convert.ToInt32(fCoef);
                else if (fCoef <= 1.0)
                    x = ptLT.X + Convert.ToInt32((ptRB.X - ptLT.X) * fCoef);
                else
                    x = ptRB.X + Convert.ToInt32(fCoef);
            }
            return new Point(x, y);
        }

        //包围线段的许多点
        public static Point[] PointsCoverLine(Point pt0, Point pt1, double step)
        {
            // The step is at least 2 pixels. A segment of zero length, or one no longer than a
            // step, is covered by its two ends alone.
            step = Math.Max(2.0, Math.Abs(step));
            double distance = Distance(pt0, pt1);
            if (pt0 == pt1 || distance <= step)
            {
                Point[] pts = new Point[2];
                pts[0] = pt0; pts[1] = pt1;
                return pts;
            }
            // Counts the whole steps that fit; one more slot is added for pt1 only when the last
            // stepped point does not already land on it. For (0,0)-(10,0), step 3 gives 0, 3, 6,
            // 9, 10, and step 5 gives 0, 5, 10, where the loop's point at 10 is overwritten with
            // pt1.
            int nCoefs = (int)(distance / step);
            int count = nCoefs + 1;
            if (pt1 != PointOnLine(pt0, pt1, (nCoefs * step / distance)))
                count++;

            Point[] pts_ = new Point[count];
            pts_[0] = pt0;
            for (int i = 1; i <= nCoefs; i++)
                pts_[i] = PointOnLine(pt0, pt1, (i * step / distance));
            // The array always ends exactly on pt1.
            pts_[count - 1] = pt1;

            return pts_;
        }

        //包围折线的许多点
        public static Point[][] PointsCoverPolyline(
            Point[] ptEnd, double step)
        {
            // Returns null for a missing array, fewer than two points, or a step not above zero.
            // Each segment gets its own array, so every inner vertex appears twice, at the end of
            // one array and the start of the next.
            if (ptEnd == null || ptEnd.Length <= 1 || step <= 0.0) return null;
            Point[][] poly = new Point[ptEnd.Length - 1][];
            for (int i = 0; i < ptEnd.Length - 1; i++)
                poly[i] = PointsCoverLine(ptEnd[i], ptEnd[i + 1], step);

            return poly;
        }

        //以极坐标方式，由一个点计算另外一个点坐标
        public static Point PointToPoint(Point pt, double angle, double distance)
        {
            // The angle is in radians, counterclockwise from the positive x axis, and y is
            // subtracted because screen y grows downward. The distance's sign is dropped, so a
            // negative distance does not reverse direction. From (100,100) at π/2 with distance 30
            // the result is (100,70).
            distance = Math.Abs(distance);

            // Offsets are rounded with Convert.ToInt32 before being added.
            return new Point(pt.X + Convert.ToInt32(distance * Math.Cos(angle)),
            pt.Y - Convert.ToInt32(distance * Math.Sin(angle)));
        }

        //以极坐标方式，由一个点计算另外一个点坐标
        public static PointF PointToPoint(PointF pt, double angle, double distance)
        {
            // The float overload also rounds the offsets to whole numbers before adding them.
            distance = Math.Abs(distance);

            return new PointF(
                pt.X + Convert.ToInt32(distance * Math.Cos(angle)),
                pt.Y - Convert.ToInt32(distance * Math.Sin(angle)));
        }

        //包围点的矩形边框
        public static Rectangle RectAroundPoints(Point[] arPt)
        {
            int s = arPt.Length;

            // The bounding box is seeded from the first point, so the array must hold at least one
            // point; a single point gives a box of zero size.
            int x = arPt[0].X;
            int X = arPt[0].X;
            int y = arPt[0].Y;
            int Y = arPt[0].Y;

            for (int i = 1; i < s; i++)
            {
                x = Math.Min(x, arPt[i].X);
                X = Math.Max(X, arPt[i].X);
                y = Math.Min(y, arPt[i].Y);
                Y = Math.Max(Y, arPt[i].Y);
            }
            int w = Math.Abs(X - x);
            int h = Math.Abs(Y - y);
            return new Rectangle(x, y, w, h);
        }
        public static RectangleF RectAroundPoints(PointF[] arPt)
        {
            int s = arPt.Length;

            float x = arPt[0].X;
            float X = arPt[0].X;
            float y = arPt[0].Y;
            float Y = arPt[0].Y;

            for (int i = 1; i < s; i++)
            {
                x = Math.Min(x, arPt[i].X);
                X = Math.Max(X, arPt[i].X);
                y = Math.Min(y, arPt[i].Y);
                Y = Math.Max(Y, arPt[i].Y);
            }
            float w = Math.Abs(X - x);
            float h = Math.Abs(Y - y);
            return new RectangleF(x, y, w, h);
        }


        /// <summary>
        /// Vertices sit on a circle of radius nRadius, starting at fAngle radians and stepping
        /// 2π/nApexes counterclockwise on screen, with coordinates truncated. Four vertices around
        /// (50,50) with radius 10 and angle 0 give (60,50), (50,40), (40,50), (50,60). Fewer than
        /// three vertices, or a radius not above zero, returns null.
        /// </summary>
        public static Point[] RegularPolygon(
            int nApexes, Point ptCenter, int nRadius, double fAngle)
        {
            //至少三个点
            if (nApexes <= 2 || nRadius <= 0) return null;
            Point[] pts = new Point[nApexes];
            for (int i = 0; i < nApexes; i++)
                pts[i] = new Point(
                    ptCenter.X + (int)(nRadius * Math.Cos(fAngle + 2 * Math.PI * i / nApexes)),
                    ptCenter.Y - (int)(nRadius * Math.Sin(fAngle + 2 * Math.PI * i / nApexes)));
            return pts;
        }

        //以圆环为基础绘制的点
        public static Point RingPointBySpecialCoef(
            Point ptC, int rIn, int rOut, double angleRadian, double coef)
        {
            // Radii lose their sign, rOut is raised to rIn when smaller, and coef is clamped to at
            // least -1.
            rIn = Math.Abs(rIn);
            rOut = Math.Max(rIn, Math.Abs(rOut));
            coef = Math.Max(-1.0, coef);
            // A coef from -1 to 0 runs from the centre to the inner circle, 0 to 1 crosses the
            // ring, and anything above 1 is a pixel count past the outer circle. With rIn 20 and
            // rOut 50, -0.5 gives 10, 0.5 gives 35 and 4 gives 54.
            if (coef <= 0.0)
                return PointToPoint(ptC, angleRadian, rIn * (1.0 + coef));
            else if (coef <= 1.0)
                return PointToPoint(ptC, angleRadian, rIn + (rOut - rIn) * coef);
            else return PointToPoint(ptC, angleRadian, (rOut + coef));
        }

        //四舍五入的办法测量字符串占据空间高宽大小
        public static Size RoundMeasureString(Form form, string str)
        {
            return RoundMeasureString(form, str, form.Font);
        }
        public static Size RoundMeasureString(Form form, string str, Font font)
        {
            Graphics g = form.CreateGraphics();
            SizeF sizef = g.MeasureString(str, font);
            g.Dispose();
            // Size.Round rounds the width and the height separately.
            return Size.Round(sizef);
        }
        //四舍五入的办法测量一组字符串占据空间高宽大小
        public static Size[] RoundMeasureStrings(Form form, string[] strs)
        {
            return RoundMeasureStrings(form, strs, form.Font);
        }
        public static Size[] RoundMeasureStrings(Form form, string[] strs, Font font)
        {
            // One Graphics serves all the strings and is disposed after the loop.
            Graphics g = form.CreateGraphics();
            Size[] sizes = new Size[strs.Length];
            for (int i = 0; i < strs.Length; i++)
                sizes[i] = Size.Round(g.MeasureString(strs[i], font));
            g.Dispose();
            return sizes;
        }


        //判断两个点是否在直线（垂线、水平线、非垂非水线）的同一侧
        public static bool SameSideOfLine(Point pt0, Point pt1, Point ptM, Point ptN)
        {
            // For a non-vertical line, builds a parallel through each point and compares its
            // intercept with the line's B. The points are on different sides when one intercept is
            // above B and the other is at or below it, so a point on the line counts with the
            // lower-intercept side. A vertical line compares x with pt0.X in the same way.
            bool rtn = true;
            if (pt0.X != pt1.X) //非垂线
            {
                double A, B, AM, BM, AN, BN;
                Point ptM_0 = Line_Parallel(pt0, pt1, ptM);
                Point ptN_0 = Line_Parallel(pt0, pt1, ptN);

                Line_Equation(pt0, pt1, out A, out B);
                Line_Equation(ptM, ptM_0, out AM, out BM);
                Line_Equation(ptN, ptN_0, out AN, out BN);

                // For the line (0,0)-(10,0), B is 0; ptM (5,3) gives BM 3 and ptN (5,-2) gives BN
                // -2, so the result is false.
                if ((BM > B && BN <= B) || (BM <= B && BN > B)) rtn = false;
            }
            else
            {
                //垂线
                if ((ptM.X > pt0.X && ptN.X <= pt0.X)
                    || (ptM.X <= pt0.X && ptN.X > pt0.X)) rtn = false;
            }
            return rtn;
        }
        public static bool SameSideOfLine(PointF pt0, PointF pt1, PointF ptM, PointF ptN)
        {
            bool rtn = true;
            if (pt0.X != pt1.X) //非垂线
            {
                double A, B, AM, BM, AN, BN;
                PointF ptM_0 = Line_Parallel(pt0, pt1, ptM);
                PointF ptN_0 = Line_Parallel(pt0, pt1, ptN);

                Line_Equation(pt0, pt1, out A, out B);
                Line_Equation(ptM, ptM_0, out AM, out BM);
                Line_Equation(ptN, ptN_0, out AN, out BN);

                if ((BM > B && BN <= B) || (BM <= B && BN > B)) rtn = false;
            }
            else
            {
                //垂线
                if ((ptM.X > pt0.X && ptN.X <= pt0.X)
                    || (ptM.X <= pt0.X && ptN.X > pt0.X)) rtn = false;
            }
            return rtn;
        }

        //一组点中处在某个方位某个位置的点
        public static int SidePoint(Point[] pt, Side side)
        {
            // Running extremes are seeded from the first point, so pt must not be empty.
            int X; int x = X = pt[0].X;
            int Y; int y = Y = pt[0].Y;
            int index = 0;
            // Comparisons are strict, so on ties the earliest index wins, and a side not listed
            // leaves the result at 0. Side.S picks the largest y, which is the lowest point on
            // screen.
            for (int i = 1; i < pt.Length; i++)
            {
                switch (side)
                {
                    case Side.W:  //西部，最左边的点
                        if (x > pt[i].X) { x = pt[i].X; index = i; }
                        break;
                    case Side.N:  //北部区域，最上边的点
                        if (y > pt[i].Y) { y = pt[i].Y; index = i; }
                        break;
                    case Side.E:  //东部，最右边的点
                        if (X < pt[i].X) { X = pt[i].X; index = i; }
                        break;
                    case Side.S:
                        if (Y < pt[i].Y) { Y = pt[i].Y; index = i; }
                        break;
                }
            }
            return index;
        }

        //交换点的位置
        public static void Swap(ref Point pt0, ref Point pt1)
        {
            Point pt2 = pt0;
            pt0 = pt1;
            pt1 = pt2;
        }

        //获取文字图像的各个基点位置
        public static Point[] TextCorners(
            float nW, float nH, double angle_Rad, Point ptRotCenter, TextBasis basis)
        {
            // Of the nine anchor points from TextGeometry, indices 0, 2, 8 and 6 are the top-left,
            // top-right, bottom-right and bottom-left corners of the rotated text, taken in
            // outline order.
            Point[] ptTemp = TextGeometry(nW, nH, angle_Rad, ptRotCenter, basis);
            Point[] ptCorners = new Point[4];

            ptCorners[0] = ptTemp[0];
            ptCorners[1] = ptTemp[2];
            ptCorners[2] = ptTemp[8];
            ptCorners[3] = ptTemp[6];
            return ptCorners;
        }

        //获取文字图像的各个基点位置
        public static Point[] TextGeometry(
            SizeF sizef, double angle_Rad, Point ptRotCenter, TextBasis basis)
        {
            // SizeF keeps the fractional width and height until the rounding below.
            return TextGeometry(sizef.Width, sizef.Height, angle_Rad, ptRotCenter, basis);
        }
        public static Point[] TextGeometry(
            float nW, float nH, double angle_Rad, Point ptRotCenter, TextBasis basis)
        {
            // The angle is passed through Auxi_Common.LimitedRadian before use.
            double rad = Auxi_Common.LimitedRadian(angle_Rad);
            // (w_cos, w_sin) runs along the top edge and (h_sin, h_cos) runs down the left edge.
            // w_sin is negated so that positive angles turn the text counterclockwise on screen,
            // and the two vectors stay perpendicular. At angle 0 with width 100 and height 20 they
            // are (100,0) and (0,20).
            int w_cos = Convert.ToInt32(nW * Math.Cos(rad));
            int w_sin = -Convert.ToInt32(nW * Math.Sin(rad));
            int h_sin = Convert.ToInt32(nH * Math.Sin(rad));
            int h_cos = Convert.ToInt32(nH * Math.Cos(rad));
            // The result is sized by the number of TextBasis names, and indices 0 to 8 are filled:
            // top row 0 to 2, middle row 3 to 5, bottom row 6 to 8, each left to right in the
            // text's own frame.
            int total = System.Enum.GetNames(typeof(TextBasis)).Length;

            Point[] ptCalcBasis = new Point[total];
            // ptRotCenter is the anchor named by basis; this step works back from it to the
            // top-left corner by subtracting the fractions of the two edge vectors at which that
            // anchor sits. With basis M, width 100, height 20, angle 0 and anchor (200,100), the
            // top-left is (150,90).
            switch (basis)
            {
                case TextBasis.NW:
                    ptCalcBasis[0] = ptRotCenter; break;
                case TextBasis.N:
                    ptCalcBasis[0] = new Point(ptRotCenter.X - w_cos / 2,
                                            ptRotCenter.Y - w_sin / 2);
                    break;
                case TextBasis.NE:
                    ptCalcBasis[0] = new Point(ptRotCenter.X - w_cos,
                                                    ptRotCenter.Y - w_sin);
                    break;
                case TextBasis.W:
                    ptCalcBasis[0] = new Point(ptRotCenter.X - h_sin / 2,
                                                ptRotCenter.Y - h_cos / 2);
                    break;
                case TextBasis.M:
                    ptCalcBasis[0] = new Point(ptRotCenter.X - w_cos / 2 - h_sin / 2,
                                                ptRotCenter.Y - w_sin / 2 - h_cos / 2);
                    break;
                case TextBasis.E:
                    ptCalcBasis[0] = new Point(ptRotCenter.X - w_cos - h_sin / 2,
                                                    ptRotCenter.Y - w_sin - h_cos / 2);
                    break;
                case TextBasis.SW:
                    ptCalcBasis[0] = new Point(ptRotCenter.X - h_sin,
                                                    ptRotCenter.Y - h_cos);
                    break;
                case TextBasis.S:
                    ptCalcBasis[0] = new Point(ptRotCenter.X - w_cos / 2 - h_sin,
                                                        ptRotCenter.Y - w_sin / 2 - h_cos);
                    break;
                case TextBasis.SE:
                    ptCalcBasis[0] = new Point(ptRotCenter.X - w_cos - h_sin,
                                                    ptRotCenter.Y - w_sin - h_cos);
                    break;

            }
            // Halves use integer division, so a midpoint can be one pixel off the exact centre of
            // an odd length.
            ptCalcBasis[1] = new Point(ptCalcBasis[0].X + w_cos / 2, ptCalcBasis[0].Y + w_sin / 2);
            ptCalcBasis[2] = new Point(ptCalcBasis[0].X + w_cos, ptCalcBasis[0].Y + w_sin);

            // The middle row starts halfway down the left edge and the bottom row a full height
            // down; each row adds half and full width vectors for its middle and right points.
            ptCalcBasis[3] = new Point(ptCalcBasis[0].X + h_sin / 2, ptCalcBasis[0].Y + h_cos / 2);
            ptCalcBasis[4] = new Point(ptCalcBasis[3].X + w_cos / 2, ptCalcBasis[3].Y + w_sin / 2);
            ptCalcBasis[5] = new Point(ptCalcBasis[3].X + w_cos, ptCalcBasis[3].Y + w_sin);

            // In the earlier example the bottom-right point, index 8, comes out at (250,110).
            ptCalcBasis[6] = new Point(ptCalcBasis[0].X + h_sin, ptCalcBasis[0].Y + h_cos);
            ptCalcBasis[7] = new Point(ptCalcBasis[6].X + w_cos / 2, ptCalcBasis[6].Y + w_sin / 2);
            ptCalcBasis[8] = new Point(ptCalcBasis[6].X + w_cos, ptCalcBasis[6].Y + w_sin);

            return ptCalcBasis;
        }
        public static Point[] TextGeometry_Degree(
            SizeF sizef, double angleDegree, Point ptRotCenter, TextBasis basis)
        {
            // Width and height are rounded to whole pixels before the integer overload runs.
            return TextGeometry_Degree(Convert.ToInt32(sizef.Width),
                Convert.ToInt32(sizef.Height), angleDegree, ptRotCenter, basis);
        }
        public static Point[] TextGeometry_Degree(
            int nW, int nH, double angleDegree, Point ptRotCenter, TextBasis basis)
        {
            // Same layout as TextGeometry, except that the angle is in degrees and is converted
            // with Auxi_Convert.DegreeToRadian instead of passing through LimitedRadian.
            double rad = Auxi_Convert.DegreeToRadian(angleDegree);
            int w_cos = Convert.ToInt32(nW * Math.Cos(rad));
            int w_sin = -Convert.ToInt32(nW * Math.Sin(rad));
            int h_sin = Convert.ToInt32(nH * Math.Sin(rad));
            int h_cos = Convert.ToInt32(nH * Math.Cos(rad));
            int total = System.Enum.GetNames(typeof(TextBasis)).Length;

            Point[] ptCalcBasis = new Point[total];
            switch (basis)
            {
                case TextBasis.NW:
                    ptCalcBasis[0] = ptRotCenter; break;
                case TextBasis.N:
                    ptCalcBasis[0] = new Point(ptRotCenter.X - w_cos / 2,
                                            ptRotCenter.Y - w_sin / 2);
                    break;
                case TextBasis.NE:
                    ptCalcBasis[0] = new Point(ptRotCenter.X - w_cos,
                                                    ptRotCenter.Y - w_sin);
                    break;
                case TextBasis.W:
                    ptCalcBasis[0] = new Point(ptRotCenter.X - h_sin / 2,
                                                ptRotCenter.Y - h_cos / 2);
                    break;
                case TextBasis.M:
                    ptCalcBasis[0] = new Point(ptRotCenter.X - w_cos / 2 - h_sin / 2,
                                                ptRotCenter.Y - w_sin / 2 - h_cos / 2);
                    break;
                case TextBasis.E:
                    ptCalcBasis[0] = new Point(ptRotCenter.X - w_cos - h_sin / 2,
                                                    ptRotCenter.Y - w_sin - h_cos / 2);
                    break;
                case TextBasis.SW:
                    ptCalcBasis[0] = new Point(ptRotCenter.X - h_sin,
                                                    ptRotCenter.Y - h_cos);
                    break;
                case TextBasis.S:
                    ptCalcBasis[0] = new Point(ptRotCenter.X - w_cos / 2 - h_sin,
                                                        ptRotCenter.Y - w_sin / 2 - h_cos);
                    break;
                case TextBasis.SE:
                    ptCalcBasis[0] = new Point(ptRotCenter.X - w_cos - h_sin,
                                                    ptRotCenter.Y - w_sin - h_cos);
                    break;

            }
            ptCalcBasis[1] = new Point(ptCalcBasis[0].X + w_cos / 2, ptCalcBasis[0].Y + w_sin / 2);
            ptCalcBasis[2] = new Point(ptCalcBasis[0].X + w_cos, ptCalcBasis[0].Y + w_sin);

            ptCalcBasis[3] = new Point(ptCalcBasis[0].X + h_sin / 2, ptCalcBasis[0].Y + h_cos / 2);
            ptCalcBasis[4] = new Point(ptCalcBasis[3].X + w_cos / 2, ptCalcBasis[3].Y + w_sin / 2);
            ptCalcBasis[5] = new Point(ptCalcBasis[3].X + w_cos, ptCalcBasis[3].Y + w_sin);

            ptCalcBasis[6] = new Point(ptCalcBasis[0].X + h_sin, ptCalcBasis[0].Y + h_cos);
            ptCalcBasis[7] = new Point(ptCalcBasis[6].X + w_cos / 2, ptCalcBasis[6].Y + w_sin / 2);
            ptCalcBasis[8] = new Point(ptCalcBasis[6].X + w_cos, ptCalcBasis[6].Y + w_sin);

            return ptCalcBasis;
        }

        //生成文字图像将占用的边框矩形
        public static Rectangle TextToRectangle(Form form, Rectangle rc,
            Side side, int space, string str)
        {
            return TextToRectangle(form, rc, side, space, str, form.Font);
        }
        public static Rectangle TextToRectangle(Form form, Rectangle rc,
            Side side, int space, string str, Font font)
        {
            // The measured box is rounded to whole pixels, then placed outside rc on the chosen
            // side, space pixels away and centred along that side.
            SizeF sizf = MeasureString(form, str, font);
            int nW = Convert.ToInt32(sizf.Width);
            int nH = Convert.ToInt32(sizf.Height);
            // For rc (100,100,200,50), a 40 by 12 text, Side.N and space 5, the box starts at
            // (180,83).
            switch (side)
            {
                case Side.W:
                    return new Rectangle(rc.Left - (nW + space), (rc.Top + rc.Bottom) / 2 - nH / 2,
                        nW, nH);
                case Side.N:
                    return new Rectangle((rc.Left + rc.Right) / 2 - nW / 2, rc.Top - (nH + space),
                        nW, nH);
                case Side.S:
                    return new Rectangle((rc.Left + rc.Right) / 2 - nW / 2, rc.Bottom + space,
                        nW, nH);
            }

            // Side.E, and any side not listed above, puts the box to the right of rc.
            return new Rectangle(rc.Right + space, (rc.Top + rc.Bottom) / 2 - nH / 2,
                        nW, nH);
        }

        //规定好了的步长，求解指定范围内的刻度个数以及不大于fLT的第一个刻度
        public static int TicksInRange(double fLT, double fRB,
            bool bAdjustLT, bool bAdjustRB, double fStep, ref double g_fTickLT)
        {
            // Counts the multiples of fStep that fall in the range and writes the first one to
            // g_fTickLT; the incoming value of that argument is not read. Either order of fLT and
            // fRB is accepted.
            int s;
            double fStepWithDir, fStepInverse;
            // fStepWithDir points from fRB toward fLT and fStepInverse points the other way; for 0
            // to 37 with step 10 they are -10 and 10.
            if (fLT < fRB)
            {
                fStepWithDir = -fStep;
                fStepInverse = fStep;
            }
            else
            {
                fStepWithDir = fStep;
                fStepInverse = -fStep;
            }

            double fTickLT;
            // The first multiple of fStep at or past fLT toward fRB: Ceiling for an ascending
            // range, Floor for a descending one. fLT 3 with step 10 gives 10.
            if (fStepInverse > 0)
                fTickLT = Math.Ceiling(fLT / fStep) * fStep;
            else fTickLT = Math.Floor(fLT / fStep) * fStep;

            #region 如果“区间左值往右至区间右值范围内包含有任何一个整值的f步长刻度”
            // If that multiple is outside the range, no multiple fits and the count is 0;
            // g_fTickLT still receives it, for example 10 for the range 3 to 7.
            if (Auxi_Common.ValueInRange(fTickLT, fLT, fRB, ValueInRangeMask.INCLUDE_BOTH))
            {
                // Steps back while the previous multiple is still inside, so fTickLT ends as the
                // first tick in the range.
                for (; Auxi_Common.ValueInRange(fTickLT + fStepWithDir, fLT, fRB, 
                    ValueInRangeMask.INCLUDE_BOTH); fTickLT += fStepWithDir) ;
                // bAdjustLT moves the first tick one step outside fLT, unless fLT is already a
                // tick, and counts from there so that the ticks enclose fLT; the range 3 to 37
                // with step 10 then starts at 0.
                if (bAdjustLT && fTickLT != fLT)  //毋须为最后一个刻度腾出地方
                {
                    fTickLT += fStepWithDir;
                    fLT = fTickLT;
                }

                double _fT = fTickLT;
                s = 1;

                // Counts the first tick and every further step that stays inside. The range 3 to
                // 37 with step 10 gives 10, 20, 30, a count of 3, or 4 with bAdjustLT.
                while (Auxi_Common.ValueInRange(_fT + fStepInverse, fLT, fRB, ValueInRangeMask.INCLUDE_BOTH))
                {
                    _fT += fStepInverse;
                    s += 1;
                }
                // bAdjustRB adds one tick past fRB when the last tick falls short of it, so 3 to
                // 37 with step 10 and both flags counts 0 through 40, five ticks.
                if (bAdjustRB && (_fT != fRB))  //刻度尽量填满区间
                {
                    fRB = _fT + fStepInverse;
                    s += 1;
                }
            }
            #endregion
            else s = 0;

            g_fTickLT = fTickLT;
            return s;
        }

        //如何check一个三角形三点能否形成一个三角形
        public static bool TriangleArea(Point ptA, Point ptB, Point ptC,
            out double fArea_0, out double fArea_1)
        {
            // Fails for repeated points, or when ptC lies on the line through ptA and ptB by
            // Point_BelongsToLine's truncated test.
            bool bIsTriangle = ((ptA != ptB) && (ptB != ptC) && (ptA != ptC));

            if (bIsTriangle)
            {
                bIsTriangle = !(Point_BelongsToLine(ptC.X, ptC.Y, ptA, ptB));
            }

            if (bIsTriangle)
            {
                double s1 = Distance(ptA, ptB);
                double s2 = Distance(ptB, ptC);
                double s3 = Distance(ptC, ptA);

                double p = (s1 + s2 + s3) / 2;

                // Heron's formula on the three side lengths, never negative. For (0,0), (4,0),
                // (0,3): sides 4, 5, 3, p 6, area √(6·2·1·3) = 6.
                fArea_0 = Math.Sqrt(p * (p - s1) * (p - s2) * (p - s3));
                // The shoelace formula, whose sign gives the turning direction of A, B, C: the
                // same points give +6, and swapping B and C gives -6.
                fArea_1 = 0.5 * (ptA.X * (ptB.Y - ptC.Y)
                    + ptB.X * (ptC.Y - ptA.Y) + ptC.X * (ptA.Y - ptB.Y));
                return true;
            }

            fArea_0 = 0.0;
            fArea_1 = 0.0;
            return false;
        }

        public static Point[] TwoSquaresOnRectangle(Rectangle rc, out int nSquareSide)
        {
            // Two squares with the short side of rc, one at each end of the long side, the second
            // ending on the last pixel inside rc. For 250 by 60 the centres are (30,30) and
            // (219,30).
            int iSide = Math.Min(rc.Width, rc.Height);
            int half_side = iSide / 2;
            if (rc.Width >= rc.Height)
            {
                Point[] pt = new Point[2];
                pt[0] = new Point(rc.Left + half_side, rc.Top + half_side);
                pt[1] = new Point(rc.Right - 1 - half_side, rc.Top + half_side);
                nSquareSide = iSide;
                return pt;
            }
            Point[] pt_ = new Point[2];
            pt_[0] = new Point(rc.Left + half_side, rc.Top + half_side);
            pt_[1] = new Point(rc.Left + half_side, rc.Bottom - 1 - half_side);
            nSquareSide = iSide;
            return pt_;
        }

        //在直线两点之间均匀包围一定数量的点
        public static Point[] UniformlyPlacedPoints(Point pt0, Point pt1, int nPoints)
        {
            // At least two points are placed; the spacing is the segment length divided by the
            // number of gaps. For (0,0)-(100,0) and 5 points the step is 25, giving 0, 25, 50, 75,
            // 100.
            nPoints = Math.Max(2, Math.Abs(nPoints));
            // PointsCoverLine raises any step under 2 pixels to 2, so a short segment asked for
            // many points gets fewer.
            return PointsCoverLine(pt0, pt1, Distance(pt0, pt1) / (nPoints - 1));
        }

        //把某个值转换为合适的坐标
        public static int ValToCoor_Linear(
            int nLT, int nRB, double[] fRange, double fVal)
        {
            // Inverse of CoorToVal_Linear, truncating toward zero. With nLT 50, nRB 450 and range
            // 0 to 100, value 25 gives 150; with nLT 400 and nRB 0 it gives 300.
            return nLT + (int)((nRB - nLT) * ((fVal - fRange[0]) / (fRange[1] - fRange[0])));
        }
        public static int ValToCoor_Linear(int nLT, int nRB,
            double fValLT, double fValRB, double fVal)
        {
            // Same mapping, with the two end values passed separately instead of in an array.
            return nLT + (int)((nRB - nLT) * ((fVal - fValLT) / (fValRB - fValLT)));
        }
        
    }
}

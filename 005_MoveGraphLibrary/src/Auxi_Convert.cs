/*
 * Angle conversion between radians and degrees for the drawing and geometry helpers.
 */
using System;

namespace MoveGraphLibrary
{
    public static class Auxi_Convert
    {
        public static double RadianToDegree(double angle)
        {
            return angle * 180.0 / Math.PI;
        }

        public static double DegreeToRadian(double angle)
        {
            return angle * Math.PI / 180.0;
        }
    }
}

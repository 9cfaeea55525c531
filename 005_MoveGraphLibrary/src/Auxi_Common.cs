/*
 * Small numeric helpers that Auxi_Drawing and Auxi_Geometry share: an angle brought into one turn,
 * a range test that works whichever end is larger, and the widest of a set of measured sizes.
 */
using System;
using System.Drawing;

namespace MoveGraphLibrary
{
    /// <summary>Qué extremos cuenta ValueInRange como dentro del intervalo</summary>
    public enum ValueInRangeMask { INCLUDE_BOTH, INCLUDE_LEFT, INCLUDE_RIGHT, INCLUDE_NONE }

    public static class Auxi_Common
    {
        /// <summary>El ángulo llevado a [0, 2π)</summary>
        public static double LimitedRadian(double angle)
        {
            double vuelta = 2 * Math.PI;
            angle %= vuelta;
            if (angle < 0) angle += vuelta;
            return angle;
        }

        /// <summary>
        /// Si val está entre los extremos (en cualquier orden); mask dice si los extremos cuentan
        /// (LEFT es el primero, RIGHT el segundo).
        /// </summary>
        public static bool ValueInRange(double val, double fLeft, double fRight, ValueInRangeMask mask)
        {
            double min = Math.Min(fLeft, fRight), max = Math.Max(fLeft, fRight);
            if (val > min && val < max) return true;
            bool izq = mask == ValueInRangeMask.INCLUDE_BOTH || mask == ValueInRangeMask.INCLUDE_LEFT;
            bool der = mask == ValueInRangeMask.INCLUDE_BOTH || mask == ValueInRangeMask.INCLUDE_RIGHT;
            return (izq && val == fLeft) || (der && val == fRight);
        }

        /// <summary>El mayor ancho de los tamaños y, en iLongest, su índice (-1 si no hay ninguno)</summary>
        public static double MaxWidth(SizeF[] sizes, out int iLongest)
        {
            iLongest = -1;
            double max = 0;
            for (int i = 0; i < sizes.Length; i++)
            {
                if (iLongest < 0 || sizes[i].Width > max)
                {
                    max = sizes[i].Width;
                    iLongest = i;
                }
            }
            return max;
        }
    }
}

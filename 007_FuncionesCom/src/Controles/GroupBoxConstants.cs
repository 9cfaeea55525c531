/*
 * Fixed sweep angle and minimum size limits for a group box control.
 */
namespace FuncionesCom.Controles
{
    public class GroupBoxConstants
    {
        public const int SweepAngle = 90;
        public const int MinControlHeight = 32;
        public const int MinControlWidth = 96;
    }
}

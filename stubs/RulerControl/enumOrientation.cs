// Stand-in for Lyquidity.UtilityLibrary.Controls.enumOrientation (the ruler control is not served).
namespace Lyquidity.UtilityLibrary.Controls
{
    public enum enumOrientation { Horizontal, Vertical }
}

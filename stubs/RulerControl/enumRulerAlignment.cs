// Stand-in for Lyquidity.UtilityLibrary.Controls.enumRulerAlignment (the ruler control is not served): the side the marks start from.
namespace Lyquidity.UtilityLibrary.Controls
{
    public enum enumRulerAlignment { Near, Middle, Far }
}

// Stand-in for Lyquidity.UtilityLibrary.Controls.enumScaleMode (the ruler control is not served): the ruler's unit; Metric numbers it in centimetres.
namespace Lyquidity.UtilityLibrary.Controls
{
    public enum enumScaleMode { smPoints = 0, smPixels = 1, smCentimetres = 2, smInches = 3, smMillimetres = 4, Metric = smCentimetres }
}

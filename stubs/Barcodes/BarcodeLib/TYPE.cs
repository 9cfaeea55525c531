// Stand-in for BarcodeLib.TYPE (BarcodeLib, not served): the symbologies that the suite encodes.
namespace BarcodeLib
{
    public enum TYPE
    {
        UNSPECIFIED,
        EAN8,
        Interleaved2of5,
        ITF14
    }
}

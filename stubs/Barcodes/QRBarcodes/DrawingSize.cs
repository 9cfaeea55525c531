// Stand-in for QRBarcodes.DrawingSize (QR code library, not served): module size in pixels and the
// width in pixels of the whole code with its quiet zone.
namespace QRBarcodes
{
    public class DrawingSize
    {
        public int ModuleSize { get; private set; }
        public int CodeWidth { get; private set; }

        public DrawingSize(int moduleSize, int codeWidth)
        {
            ModuleSize = moduleSize;
            CodeWidth = codeWidth;
        }
    }
}

// Stand-in for QRBarcodes.FixedModuleSize (QR code library, not served): every module is
// moduleSize pixels; the code is (matrix width + 2 quiet zones) modules wide.
namespace QRBarcodes
{
    public class FixedModuleSize
    {
        public int ModuleSize { get; private set; }
        public QuietZoneModules QuietZoneModules { get; private set; }

        public FixedModuleSize(int moduleSize, QuietZoneModules quietZoneModules)
        {
            ModuleSize = moduleSize;
            QuietZoneModules = quietZoneModules;
        }

        public DrawingSize GetSize(int matrixWidth)
        {
            return new DrawingSize(ModuleSize, (matrixWidth + 2 * (int)QuietZoneModules) * ModuleSize);
        }
    }
}

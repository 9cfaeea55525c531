// Stand-in for QRBarcodes.QuietZoneModules (QR code library, not served): modules of blank border.
namespace QRBarcodes
{
    public enum QuietZoneModules
    {
        Zero = 0,
        Two = 2,
        Four = 4
    }
}

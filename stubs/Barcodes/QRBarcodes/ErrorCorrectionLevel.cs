// Stand-in for QRBarcodes.ErrorCorrectionLevel (QR code library, not served).
namespace QRBarcodes
{
    public enum ErrorCorrectionLevel
    {
        L,
        M,
        Q,
        H
    }
}

// Stand-in for QRBarcodes.QrCode (QR code library, not served): the module matrix of an encoded text.
namespace QRBarcodes
{
    public class QrCode
    {
        public BitMatrix Matrix { get; private set; }

        public QrCode(BitMatrix matrix)
        {
            Matrix = matrix;
        }
    }
}

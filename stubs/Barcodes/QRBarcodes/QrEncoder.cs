// Stand-in for QRBarcodes.QrEncoder (a QR code library under this namespace, not served): encodes a
// text at an error-correction level; the QR symbol is built by ZXing.Net's QR encoder.
using System.Collections.Generic;
using ZXing;
using ZXingQR = ZXing.QrCode.Internal;

namespace QRBarcodes
{
    public class QrEncoder
    {
        public ErrorCorrectionLevel ErrorCorrectionLevel { get; set; }

        public QrEncoder() : this(ErrorCorrectionLevel.M)
        {
        }

        public QrEncoder(ErrorCorrectionLevel errorCorrectionLevel)
        {
            ErrorCorrectionLevel = errorCorrectionLevel;
        }

        /// <summary>Codifica el texto; el texto se toma en UTF-8 si no cabe en ISO-8859-1.</summary>
        public QrCode Encode(string content)
        {
            ZXingQR.ErrorCorrectionLevel nivel;
            switch (ErrorCorrectionLevel)
            {
                case ErrorCorrectionLevel.L: nivel = ZXingQR.ErrorCorrectionLevel.L; break;
                case ErrorCorrectionLevel.Q: nivel = ZXingQR.ErrorCorrectionLevel.Q; break;
                case ErrorCorrectionLevel.H: nivel = ZXingQR.ErrorCorrectionLevel.H; break;
                default: nivel = ZXingQR.ErrorCorrectionLevel.M; break;
            }
            Dictionary<EncodeHintType, object> pistas = new Dictionary<EncodeHintType, object>();
            foreach (char c in content)
            {
                if (c > 0xFF) { pistas[EncodeHintType.CHARACTER_SET] = "UTF-8"; break; }
            }
            ZXingQR.ByteMatrix m = ZXingQR.Encoder.encode(content, nivel, pistas).Matrix;
            BitMatrix matriz = new BitMatrix(m.Width);
            for (int y = 0; y < m.Height; y++)
                for (int x = 0; x < m.Width; x++)
                    matriz[x, y] = m[x, y] == 1;
            return new QrCode(matriz);
        }
    }
}

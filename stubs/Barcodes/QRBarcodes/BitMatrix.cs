// Stand-in for QRBarcodes.BitMatrix (QR code library, not served): a square matrix of modules,
// true for dark.
namespace QRBarcodes
{
    public class BitMatrix
    {
        readonly bool[,] modulos;

        public BitMatrix(int width)
        {
            modulos = new bool[width, width];
        }

        public int Width { get { return modulos.GetLength(0); } }

        public bool this[int i, int j]
        {
            get { return modulos[i, j]; }
            set { modulos[i, j] = value; }
        }
    }
}

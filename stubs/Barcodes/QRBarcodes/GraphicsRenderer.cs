// Stand-in for QRBarcodes.GraphicsRenderer (QR code library, not served): draws a module matrix
// with its quiet zone onto a Graphics, dark modules with one brush on a background of the other.
using System.Drawing;

namespace QRBarcodes
{
    public class GraphicsRenderer
    {
        public FixedModuleSize SizeCalculator { get; private set; }
        public Brush DarkBrush { get; private set; }
        public Brush LightBrush { get; private set; }

        public GraphicsRenderer(FixedModuleSize sizeCalculator, Brush darkBrush, Brush lightBrush)
        {
            SizeCalculator = sizeCalculator;
            DarkBrush = darkBrush;
            LightBrush = lightBrush;
        }

        /// <summary>Dibuja el código con su esquina superior izquierda (zona en blanco incluida) en offset.</summary>
        public void Draw(Graphics graphics, BitMatrix matrix, Point offset)
        {
            DrawingSize tam = SizeCalculator.GetSize(matrix.Width);
            int modulo = tam.ModuleSize;
            int margen = (int)SizeCalculator.QuietZoneModules * modulo;
            graphics.FillRectangle(LightBrush, offset.X, offset.Y, tam.CodeWidth, tam.CodeWidth);
            for (int j = 0; j < matrix.Width; j++)
                for (int i = 0; i < matrix.Width; i++)
                    if (matrix[i, j])
                        graphics.FillRectangle(DarkBrush, offset.X + margen + i * modulo, offset.Y + margen + j * modulo, modulo, modulo);
        }
    }
}

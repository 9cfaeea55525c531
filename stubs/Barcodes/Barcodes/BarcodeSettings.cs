// Stand-in for Barcodes.BarcodeSettings of the "Barcodes" library (not served): the layout of a
// generated 1D code. Every size is in pixels at Scale 1 and is multiplied by Scale. Each side of the
// bars has a quiet zone of QuietZone pixels; the margins add to it (negative margins eat into it).
using System.Drawing;

namespace Barcodes
{
    public class BarcodeSettings
    {
        /// <summary>Espacio libre a cada lado de las barras, antes de los márgenes.</summary>
        public const int QuietZone = 15;

        public int TopMargin { get; set; } = 10;
        public int BottomMargin { get; set; } = 10;
        public int LeftMargin { get; set; } = 10;
        public int RightMargin { get; set; } = 10;
        /// <summary>Separación entre las barras y el texto.</summary>
        public int ModulePadding { get; set; } = 2;
        /// <summary>Ancho del módulo estrecho.</summary>
        public int NarrowWidth { get; set; } = 1;
        /// <summary>Ancho del módulo ancho (sólo códigos de dos anchos; Code 128 no lo usa).</summary>
        public int WideWidth { get; set; } = 2;
        public int BarHeight { get; set; } = 40;
        public bool IsTextShown { get; set; } = true;
        /// <summary>Reparte los caracteres del texto a lo ancho de las barras.</summary>
        public bool IsTextPadded { get; set; } = true;
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
        public float Scale { get; set; } = 1f;
    }
}

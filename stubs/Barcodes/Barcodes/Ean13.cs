// Stand-in for the outside Ean13 drawing class (not served) that 010 draws EAN-13 codes with:
// CountryCode holds the 12 or 13 digits, DrawEan13Barcode draws bars (from ZXing.Net's EAN13Writer)
// and the digits under them into a rectangle.
using System;
using System.Drawing;
using ZXing.OneD;

namespace Barcodes
{
    public class Ean13
    {
        /// <summary>Los 12 dígitos del código (un 13º se toma como dígito de control y se recalcula).</summary>
        public string CountryCode { get; set; } = string.Empty;
        /// <summary>Tamaño en puntos de los dígitos bajo las barras.</summary>
        public float FontSize { get; set; } = 8f;

        /// <summary>Dibuja el código en el rectángulo pt, tam con la brocha dada.</summary>
        public void DrawEan13Barcode(Graphics g, Point pt, Size tam, Brush brocha)
        {
            string digitos = CountryCode.Trim();
            if (digitos.Length > 12) digitos = digitos.Substring(0, 12);
            digitos += Barras.DigitoControl(digitos);
            bool[] modulos = new EAN13Writer().encode(digitos);

            using (Font fuente = new Font(FontFamily.GenericSansSerif, FontSize > 0 ? FontSize : 8f))
            {
                float altoTexto = fuente.GetHeight(g);
                // Siete módulos a la izquierda para el primer dígito, que va fuera de las barras.
                float modulo = tam.Width / (float)(modulos.Length + 7);
                float x0 = pt.X + 7 * modulo;
                float altoBarras = Math.Max(1f, tam.Height - altoTexto);
                Barras.PintarModulos(g, modulos, x0, pt.Y, modulo, altoBarras, brocha);
                float y = pt.Y + altoBarras;
                g.DrawString(digitos.Substring(0, 1), fuente, brocha, pt.X, y);
                StringFormat sf = new StringFormat { Alignment = StringAlignment.Center };
                g.DrawString(digitos.Substring(1, 6), fuente, brocha, new RectangleF(x0 + 3 * modulo, y, 42 * modulo, altoTexto), sf);
                g.DrawString(digitos.Substring(7, 6), fuente, brocha, new RectangleF(x0 + 50 * modulo, y, 42 * modulo, altoTexto), sf);
            }
        }

        /// <summary>Dibuja el código en el rectángulo dado (014 LN).</summary>
        public void DrawEan13Barcode(Graphics g, Rectangle rec, Brush brocha)
        {
            DrawEan13Barcode(g, rec.Location, rec.Size, brocha);
        }
    }
}

// Stand-in for BarcodeLib.Barcode (BarcodeLib in the customised form the suite uses, not served):
// Encode(type, data, width, height) gives the image of a code and Encode(type, data, x, y, width,
// height, Graphics) draws it straight onto a Graphics. The bars come from ZXing.Net (EAN-8,
// interleaved 2 of 5, ITF-14 with its GS1 check digit added to 13 digits). ITF-14 gets the bearer
// frame; ITF14b only the top and bottom bearer bars. The label is the encoded data, placed by
// LabelPosition.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using ZXing.OneD;

namespace BarcodeLib
{
    public class Barcode
    {
        public string RawData { get; set; } = string.Empty;
        public TYPE EncodedType { get; set; } = TYPE.UNSPECIFIED;
        public bool IncludeLabel { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.White;
        public LabelPositions LabelPosition { get; set; } = LabelPositions.BOTTOMCENTER;
        public ImageFormat ImageFormat { get; set; } = ImageFormat.Jpeg;
        /// <summary>ITF-14 con barras portadoras sólo arriba y abajo, sin los laterales.</summary>
        public bool ITF14b { get; set; }

        public Barcode()
        {
        }

        public Barcode(string data, TYPE type)
        {
            RawData = data;
            EncodedType = type;
        }

        /// <summary>Devuelve la imagen ancho x alto del código.</summary>
        public Image Encode(TYPE type, string data, int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(BackColor);
                Encode(type, data, 0, 0, width, height, g);
            }
            return bmp;
        }

        /// <summary>Dibuja el código en el rectángulo x, y, ancho, alto de g.</summary>
        public void Encode(TYPE type, string data, int x, int y, int width, int height, Graphics g)
        {
            EncodedType = type;
            RawData = data;
            string datos = data;
            bool[] modulos;
            switch (type)
            {
                case TYPE.EAN8:
                    modulos = new EAN8Writer().encode(datos);
                    if (datos.Length == 7) datos += Barcodes_DigitoControl(datos);
                    break;
                case TYPE.Interleaved2of5:
                    modulos = new ITFWriter().encode(datos);
                    break;
                case TYPE.ITF14:
                    if (datos.Length == 13) datos += Barcodes_DigitoControl(datos);
                    if (datos.Length != 14) throw new Exception("EITF14-1: Data length invalid. (Length must be 13 or 14)");
                    modulos = new ITFWriter().encode(datos);
                    break;
                default:
                    throw new Exception("EENCODE-1: Unsupported encoding type specified.");
            }

            using (Brush brocha = new SolidBrush(ForeColor))
            using (Font fuente = new Font(FontFamily.GenericSansSerif, Math.Max(6f, height / 8f), FontStyle.Bold, GraphicsUnit.Pixel))
            {
                Rectangle barras = new Rectangle(x, y, width, height);
                if (IncludeLabel)
                {
                    int altoLabel = (int)Math.Ceiling(fuente.GetHeight(g));
                    bool arriba = LabelPosition == LabelPositions.TOPLEFT || LabelPosition == LabelPositions.TOPCENTER || LabelPosition == LabelPositions.TOPRIGHT;
                    RectangleF recLabel = new RectangleF(x, arriba ? y : y + height - altoLabel, width, altoLabel);
                    barras = new Rectangle(x, arriba ? y + altoLabel : y, width, Math.Max(1, height - altoLabel));
                    StringFormat sf = new StringFormat();
                    if (LabelPosition == LabelPositions.TOPLEFT || LabelPosition == LabelPositions.BOTTOMLEFT) sf.Alignment = StringAlignment.Near;
                    else if (LabelPosition == LabelPositions.TOPRIGHT || LabelPosition == LabelPositions.BOTTOMRIGHT) sf.Alignment = StringAlignment.Far;
                    else sf.Alignment = StringAlignment.Center;
                    g.DrawString(datos, fuente, brocha, recLabel, sf);
                }

                int portadora = 0;
                if (type == TYPE.ITF14)
                {
                    // Barras portadoras de un doceavo del alto.
                    portadora = Math.Max(1, barras.Height / 12);
                    g.FillRectangle(brocha, barras.X, barras.Y, barras.Width, portadora);
                    g.FillRectangle(brocha, barras.X, barras.Bottom - portadora, barras.Width, portadora);
                    if (!ITF14b)
                    {
                        g.FillRectangle(brocha, barras.X, barras.Y, portadora, barras.Height);
                        g.FillRectangle(brocha, barras.Right - portadora, barras.Y, portadora, barras.Height);
                    }
                }
                // Zona en blanco de diez módulos a cada lado de las barras, dentro del marco.
                int anchoUtil = barras.Width - 2 * portadora;
                float modulo = Math.Max(1f, anchoUtil / (float)(modulos.Length + (type == TYPE.ITF14 ? 20 : 0)));
                float x0 = barras.X + (barras.Width - modulo * modulos.Length) / 2f;
                Barcodes.Barras.PintarModulos(g, modulos, x0, barras.Y + portadora, modulo, Math.Max(1, barras.Height - 2 * portadora), brocha);
            }
        }

        static int Barcodes_DigitoControl(string digitos)
        {
            return Barcodes.Barras.DigitoControl(digitos);
        }
    }
}

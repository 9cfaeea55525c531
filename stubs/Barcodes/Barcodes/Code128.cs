// Stand-in for Barcodes.Code128 of the "Barcodes" library (not served): Generate(text, settings)
// gives the Code 128 bitmap of a text. The bars come from ZXing.Net's Code128Writer. As in that
// library, the characters 0x80-0x9F carry the special symbol values (value = char - 50: 0x98 FNC1,
// 0x99-0x9B the start codes, ...); FNC1-FNC3 are encoded, start and code-set changes are left to
// the encoder, which picks the shortest sets.
using System;
using System.Drawing;
using System.Text;
using ZXing.OneD;

namespace Barcodes
{
    public class Code128
    {
        /// <summary>
        /// Genera el bitmap del código según la configuración (márgenes, alto, escala, texto).
        /// </summary>
        public Bitmap Generate(string text, BarcodeSettings settings)
        {
            if (settings == null) settings = new BarcodeSettings();
            bool[] modulos = new Code128Writer().encode(ContenidoCodificado(text));
            return Dibujar(modulos, TextoLegible(text), settings);
        }

        /// <summary>Texto que ZXing codifica: las funciones FNC1-FNC3 como sus caracteres de escape.</summary>
        internal virtual string ContenidoCodificado(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                string especial;
                if (EsEspecial(c, out especial)) sb.Append(especial);
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>Texto que se imprime bajo las barras: sin los caracteres especiales.</summary>
        internal static string TextoLegible(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                string especial;
                if (!EsEspecial(c, out especial)) sb.Append(c);
            }
            return sb.ToString();
        }

        static bool EsEspecial(char c, out string escape)
        {
            escape = string.Empty;
            if (c < 0x80 || c > 0x9F) return false;
            switch (c - 50)
            {
                case 102: escape = "\u00f1"; break; // FNC1
                case 97: escape = "\u00f2"; break;  // FNC2
                case 96: escape = "\u00f3"; break;  // FNC3
            }
            return true;
        }

        internal static Bitmap Dibujar(bool[] modulos, string texto, BarcodeSettings s)
        {
            float esc = s.Scale > 0 ? s.Scale : 1f;
            int modulo = Math.Max(1, (int)Math.Round(s.NarrowWidth * esc));
            float izquierda = (BarcodeSettings.QuietZone + s.LeftMargin) * esc;
            float derecha = (BarcodeSettings.QuietZone + s.RightMargin) * esc;
            float arriba = s.TopMargin * esc;
            float altoBarras = s.BarHeight * esc;
            int anchoBarras = modulos.Length * modulo;

            using (Font fuente = new Font(s.Font.FontFamily, s.Font.Size * esc, s.Font.Style))
            {
                float altoTexto = s.IsTextShown ? fuente.GetHeight() + s.ModulePadding * esc : 0;
                int ancho = Math.Max(1, (int)Math.Round(izquierda + anchoBarras + derecha));
                int alto = Math.Max(1, (int)Math.Round(arriba + altoBarras + altoTexto + s.BottomMargin * esc));
                Bitmap bmp = new Bitmap(ancho, alto);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    Barras.PintarModulos(g, modulos, izquierda, arriba, modulo, altoBarras, Brushes.Black);
                    if (s.IsTextShown && texto.Length > 0)
                    {
                        float yTexto = arriba + altoBarras + s.ModulePadding * esc;
                        if (s.IsTextPadded)
                        {
                            // Cada carácter centrado en su parte del ancho de las barras.
                            float paso = (float)anchoBarras / texto.Length;
                            StringFormat sf = new StringFormat { Alignment = StringAlignment.Center };
                            for (int i = 0; i < texto.Length; i++)
                                g.DrawString(texto[i].ToString(), fuente, Brushes.Black, new RectangleF(izquierda + i * paso, yTexto, paso, altoTexto), sf);
                        }
                        else
                        {
                            StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap };
                            g.DrawString(texto, fuente, Brushes.Black, new RectangleF(0, yTexto, ancho, altoTexto), sf);
                        }
                    }
                }
                return bmp;
            }
        }
    }
}

// Stand-in for the outside Ean5 drawing class (not served) that 014 LN draws the 5-digit EAN
// supplement with, beside an EAN-13: Ean5Code holds the digits; DrawEan5Barcode draws the bars
// (EAN-5 encoding: start 1011, each digit in L or G code by the checksum's parity pattern,
// separators 01) with the digits above them.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Barcodes
{
    public class Ean5
    {
        private static readonly string[] codigoL = { "0001101", "0011001", "0010011", "0111101", "0100011", "0110001", "0101111", "0111011", "0110111", "0001011" };
        private static readonly string[] codigoG = { "0100111", "0110011", "0011011", "0100001", "0011101", "0111001", "0000101", "0010001", "0001001", "0010111" };
        private static readonly string[] paridad = { "GGLLL", "GLGLL", "GLLGL", "GLLLG", "LGGLL", "LLGGL", "LLLGG", "LGLGL", "LGLLG", "LLGLG" };

        /// <summary>Los 5 dígitos del suplemento.</summary>
        public string Ean5Code { get; set; } = string.Empty;
        /// <summary>Tamaño en puntos de los dígitos sobre las barras.</summary>
        public float FontSize { get; set; } = 8f;

        /// <summary>Módulos (true = barra) del suplemento de 5 dígitos.</summary>
        internal static bool[] Codificar(string digitos)
        {
            int[] d = new int[5];
            for (int i = 0; i < 5; i++) d[i] = digitos[i] - '0';
            int control = (3 * (d[0] + d[2] + d[4]) + 9 * (d[1] + d[3])) % 10;
            string bits = "1011";
            for (int i = 0; i < 5; i++)
            {
                if (i > 0) bits += "01";
                bits += paridad[control][i] == 'L' ? codigoL[d[i]] : codigoG[d[i]];
            }
            List<bool> modulos = new List<bool>();
            foreach (char c in bits) modulos.Add(c == '1');
            return modulos.ToArray();
        }

        /// <summary>Dibuja el suplemento en el rectángulo pt, tam con la brocha dada.</summary>
        public void DrawEan5Barcode(Graphics g, Point pt, Size tam, Brush brocha)
        {
            string digitos = Ean5Code.Trim().PadLeft(5, '0').Substring(0, 5);
            bool[] modulos = Codificar(digitos);
            using (Font fuente = new Font(FontFamily.GenericSansSerif, FontSize > 0 ? FontSize : 8f))
            {
                float altoTexto = fuente.GetHeight(g);
                float modulo = tam.Width / (float)modulos.Length;
                StringFormat sf = new StringFormat { Alignment = StringAlignment.Center };
                g.DrawString(digitos, fuente, brocha, new RectangleF(pt.X, pt.Y, tam.Width, altoTexto), sf);
                Barras.PintarModulos(g, modulos, pt.X, pt.Y + altoTexto, modulo, Math.Max(1f, tam.Height - altoTexto), brocha);
            }
        }
    }
}

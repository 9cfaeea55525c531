// Stand-in for Barcodes.GS1.GS1Builder of the "Barcodes" library (not served): splits a GS1-128
// text that is too wide into its separate fields, regroups them to fit a width and draws the
// resulting codes one under another (used by 010 Bmp.PrepararEAN128).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace Barcodes.GS1
{
    public static class GS1Builder
    {
        /// <summary>
        /// Devuelve cada campo "(AI)dato" del texto como una cadena, con los caracteres especiales
        /// iniciales del texto (inicio, FNC1) delante de cada uno.
        /// </summary>
        public static ArrayList ObtenerCodigosSeparados(string texto)
        {
            StringBuilder prefijo = new StringBuilder();
            foreach (char c in texto)
            {
                if (c >= 0x80 && c <= 0x9F) prefijo.Append(c); else break;
            }
            ArrayList lista = new ArrayList();
            foreach (KeyValuePair<string, string> campo in EAN128.Campos(Code128.TextoLegible(texto)))
            {
                string parte = campo.Key.Length > 0 ? "(" + campo.Key + ")" + campo.Value : campo.Value;
                lista.Add(prefijo + parte);
            }
            return lista;
        }

        /// <summary>
        /// Reagrupa en la lista los campos consecutivos cuyo código, girado rotateFlip grados, cabe
        /// en anchoDisponible; un campo que no cabe solo queda solo.
        /// </summary>
        public static void SepararBitmapCodigos(int anchoDisponible, ArrayList listaCodigos, float rotateFlip, float magnificacion)
        {
            ArrayList grupos = new ArrayList();
            string actual = null;
            foreach (string codigo in listaCodigos)
            {
                if (actual == null) { actual = codigo; continue; }
                string unido = actual + Code128.TextoLegible(codigo);
                using (Bitmap b = Generar(unido, magnificacion))
                {
                    if (AnchoGirado(b, rotateFlip) <= anchoDisponible) { actual = unido; continue; }
                }
                grupos.Add(actual);
                actual = codigo;
            }
            if (actual != null) grupos.Add(actual);
            listaCodigos.Clear();
            listaCodigos.AddRange(grupos);
        }

        /// <summary>
        /// Dibuja el código de cada elemento de la lista, uno debajo de otro, alineados a la
        /// izquierda, en un bitmap no más ancho que ancho.
        /// </summary>
        public static Bitmap PintarCodigosEnVertical(ArrayList listaCodigos, int ancho, float rotateFlip, float magnificacion)
        {
            List<Bitmap> codigos = new List<Bitmap>();
            int anchoMax = 1, altoTotal = 0;
            foreach (string codigo in listaCodigos)
            {
                Bitmap b = Generar(codigo, magnificacion);
                codigos.Add(b);
                anchoMax = Math.Max(anchoMax, b.Width);
                altoTotal += b.Height;
            }
            Bitmap resultado = new Bitmap(Math.Min(anchoMax, Math.Max(1, ancho)), Math.Max(1, altoTotal));
            using (Graphics g = Graphics.FromImage(resultado))
            {
                g.Clear(Color.White);
                int y = 0;
                foreach (Bitmap b in codigos)
                {
                    g.DrawImageUnscaled(b, 0, y);
                    y += b.Height;
                    b.Dispose();
                }
            }
            return resultado;
        }

        static Bitmap Generar(string texto, float magnificacion)
        {
            return new EAN128().Generate(texto, new BarcodeSettings { Scale = magnificacion, IsTextPadded = false });
        }

        static int AnchoGirado(Bitmap b, float grados)
        {
            double rad = grados * Math.PI / 180.0;
            return (int)Math.Ceiling(Math.Abs(b.Width * Math.Cos(rad)) + Math.Abs(b.Height * Math.Sin(rad)));
        }
    }
}

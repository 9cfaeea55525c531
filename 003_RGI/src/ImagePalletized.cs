/*
 * Ajusta las imágenes de logos a las medidas de cada serie de balanza: un bitmap ARGB de 32 bits
 * que cabe en el máximo dado sin deformarse (solo se reduce), y para la serie 500 (visor
 * monocromo) además reducido a blanco y negro con el umbral de ajuste (0-127, 63 es el medio).
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace DibalImage
{
    public static class ImagePalletized
    {
        /// <summary>
        /// Copia la imagen en un bitmap de 32 bits sobre fondo blanco, reducida si hace falta para
        /// caber en anchoMax x altoMax manteniendo la proporción.
        /// </summary>
        public static Bitmap ConvertirA32ARGB(Image img, int anchoMax, int altoMax)
        {
            double porcAncho = (anchoMax * 100) / (double)img.Width;
            double porcAlto = (altoMax * 100) / (double)img.Height;
            double resultado = Math.Min(porcAncho, porcAlto);
            int nuevoAncho = img.Width, nuevoAlto = img.Height;
            if (resultado < 100)
            {
                nuevoAncho = Math.Max(1, (int)Math.Round(img.Width * resultado / 100, 0, MidpointRounding.AwayFromZero));
                nuevoAlto = Math.Max(1, (int)Math.Round(img.Height * resultado / 100, 0, MidpointRounding.AwayFromZero));
            }
            Bitmap bmp = new Bitmap(nuevoAncho, nuevoAlto, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.DrawImage(img, new Rectangle(0, 0, bmp.Width, bmp.Height), new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
            }
            return bmp;
        }

        /// <summary>
        /// Imagen en color para las series con visor gráfico (Star, D900).
        /// </summary>
        public static Bitmap AjustarTamanioStar(Bitmap bmp, int anchoMax, int altoMax)
        {
            return ConvertirA32ARGB(bmp, anchoMax, altoMax);
        }

        /// <summary>
        /// Imagen en blanco y negro para la serie 500: negro el píxel cuya luminosidad (0-255) es
        /// menor que 2 * ajuste + 1.
        /// </summary>
        public static Bitmap AjustarTamanioSerie500(Bitmap bmp, int anchoMax, int altoMax, int ajuste)
        {
            Bitmap res = ConvertirA32ARGB(bmp, anchoMax, altoMax);
            int umbral = 2 * ajuste + 1;
            for (int y = 0; y < res.Height; y++)
                for (int x = 0; x < res.Width; x++)
                {
                    Color c = res.GetPixel(x, y);
                    int luz = (c.R * 299 + c.G * 587 + c.B * 114) / 1000;
                    res.SetPixel(x, y, luz < umbral ? Color.Black : Color.White);
                }
            return res;
        }
    }
}

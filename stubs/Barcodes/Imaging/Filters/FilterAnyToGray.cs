// Stand-in for Imaging.Filters.FilterAnyToGray (an imaging library, not served): a filter that takes
// a bitmap of any pixel format and gives a gray-level result.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Imaging.Filters
{
    public abstract class FilterAnyToGray
    {
        /// <summary>Aplica el filtro y devuelve un bitmap nuevo (32 bpp, opaco, en grises).</summary>
        public Bitmap Apply(Bitmap image)
        {
            int ancho = image.Width, alto = image.Height;
            byte[] grises = new byte[ancho * alto];
            using (Bitmap argb = new Bitmap(ancho, alto, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(argb))
                {
                    g.Clear(Color.Transparent);
                    g.DrawImage(image, new Rectangle(0, 0, ancho, alto), 0, 0, ancho, alto, GraphicsUnit.Pixel);
                }
                BitmapData datos = argb.LockBits(new Rectangle(0, 0, ancho, alto), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] pixeles = new byte[datos.Stride * alto];
                Marshal.Copy(datos.Scan0, pixeles, 0, pixeles.Length);
                argb.UnlockBits(datos);
                for (int y = 0; y < alto; y++)
                    for (int x = 0; x < ancho; x++)
                    {
                        int p = y * datos.Stride + x * 4;
                        // Luminancia BT.709; lo transparente cuenta como fondo blanco.
                        double gris = 0.2125 * pixeles[p + 2] + 0.7154 * pixeles[p + 1] + 0.0721 * pixeles[p];
                        double a = pixeles[p + 3] / 255.0;
                        grises[y * ancho + x] = (byte)System.Math.Round(gris * a + 255 * (1 - a));
                    }
            }

            ProcessFilter(grises, ancho, alto);

            Bitmap resultado = new Bitmap(ancho, alto, PixelFormat.Format32bppArgb);
            BitmapData salida = resultado.LockBits(new Rectangle(0, 0, ancho, alto), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            byte[] bytes = new byte[salida.Stride * alto];
            for (int y = 0; y < alto; y++)
                for (int x = 0; x < ancho; x++)
                {
                    int p = y * salida.Stride + x * 4;
                    byte v = grises[y * ancho + x];
                    bytes[p] = v; bytes[p + 1] = v; bytes[p + 2] = v; bytes[p + 3] = 255;
                }
            Marshal.Copy(bytes, 0, salida.Scan0, bytes.Length);
            resultado.UnlockBits(salida);
            return resultado;
        }

        /// <summary>Trabaja sobre los niveles de gris (fila a fila, ancho x alto).</summary>
        protected abstract void ProcessFilter(byte[] grises, int ancho, int alto);
    }
}

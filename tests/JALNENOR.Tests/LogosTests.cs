// Logos as the designer's add-logo button imports them: the picture scaled, fitted to the series,
// dithered to one bit per dot and encoded for the scale.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using LN.Designs;
using LN.Elementos;
using Xunit;

namespace JALNENOR.Tests
{
    [Collection("BD")]
    public class LogosTests
    {
        private readonly Entorno entorno;
        public LogosTests(Entorno entorno) { this.entorno = entorno; }

        [Fact]
        public void ImportarLogo_SerieL_UnBitPorPuntoYCodificado()
        {
            string ruta = Path.Combine(entorno.Carpeta, "logo.png");
            using (Bitmap origen = new Bitmap(100, 50))
            using (Graphics g = Graphics.FromImage(origen))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 0, 0, 50, 50);
                origen.Save(ruta, ImageFormat.Png);
            }
            Bitmap imagen = Logo.ConvertirA32ARGB(new Bitmap(ruta), 0x400, 0x300);
            Bitmap bmpL = SerieL.AjustarLogo(imagen);
            Assert.Equal(PixelFormat.Format1bppIndexed, bmpL.PixelFormat);
            Assert.Equal(0, bmpL.Width % 8);
            Assert.Equal(0, bmpL.Height % 8);

            // One hex byte per 8 dots, top row first: the black half is set dots, the white half clear.
            string datos = new Logo(0, 1, 1, "logo", bmpL).ObtenerDatosBmp();
            Assert.Equal(bmpL.Width / 8 * bmpL.Height * 2, datos.Length);
            Assert.StartsWith("FF", datos);
            Assert.EndsWith("00", datos);
        }
    }
}

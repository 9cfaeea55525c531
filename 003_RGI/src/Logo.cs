/*
 * Loads an image file, shows it in a given PictureBox and prepares resized copies for each scale
 * model according to the image's purpose. The main constructor sets the size limits first, then
 * loads the image and stores it through BmpOriginal, which displays it. All resized bitmaps are
 * then derived from one clone of that image. ObtenerDatosImagenColor serializes the original and
 * the Star-sized bitmap into a one-row table. The second constructor only displays a file and
 * builds no resized copies.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using CommonClasses;
using ImagePalletized = Indexando.ImagePalettized;

namespace RGI
{
    /// <summary>
    /// Imagen de logotipo adaptada a los distintos modelos de balanza
    /// </summary>
    public class Logo
    {
        #region Enumerados

        public enum TipoImagen
        {
            Seccion = 1,
            Impresion = 2,
            Inicio = 3,
            Publicidad = 4
        }

        #endregion

        #region Atributos

        private string nombreLogo;
        private TipoImagen tipoLogo;
        private Bitmap bmpOriginalStar;
        private int anchoMax500;
        private int altoMax500;
        private int ajusteBmp500;
        private int anchoMaxStar;
        private int altoMaxStar;
        private int anchoMaxD900_12;
        private int altoMaxD900_12;
        private int anchoMaxD900_15;
        private int altoMaxD900_15;
        private Bitmap bmp500;
        private Bitmap bmpStar;
        private Bitmap bmpD900_12;
        private Bitmap bmpD900_15;
        private PictureBox picImg;
        private int idLogo;

        #endregion

        #region Propiedades

        public string NombreLogo
        {
            get { return nombreLogo; }
            set { nombreLogo = value; }
        }

        public TipoImagen TipoLogo
        {
            get { return tipoLogo; }
            set { tipoLogo = value; }
        }

        public Bitmap BmpOriginal
        {
            // Reads back from the PictureBox, so replacing picImg.Image elsewhere changes what
            // this returns.
            get { return picImg.Image as Bitmap; }
            set
            {
                // Assigning the same instance again does nothing.
                if (picImg.Image != value)
                {
                    // Zooms only when the image is larger than the box in either dimension. For
                    // example, 300x100 in a 200x200 box is zoomed, while 150x100 is centered at
                    // its own size.
                    if (value.Width > picImg.Width || value.Height > picImg.Height)
                    {
                        picImg.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                    else
                    {
                        picImg.SizeMode = PictureBoxSizeMode.CenterImage;
                    }
                    picImg.Image = value;
                    // A separate clone is kept alongside the displayed instance.
                    bmpOriginalStar = value.Clone() as Bitmap;
                    picImg.Invalidate();
                }
            }
        }

        public int AnchoMax500
        {
            get { return anchoMax500; }
            set { anchoMax500 = value; }
        }

        public int AltoMax500
        {
            get { return altoMax500; }
            set { altoMax500 = value; }
        }

        public int AjusteBmp500
        {
            get { return ajusteBmp500; }
            set { ajusteBmp500 = value; }
        }

        public Bitmap Bmp500
        {
            get { return bmp500; }
            set { bmp500 = value; }
        }

        public Bitmap BmpStar
        {
            get { return bmpStar; }
            set { bmpStar = value; }
        }

        public int AnchoMaxStar
        {
            get { return anchoMaxStar; }
            set { anchoMaxStar = value; }
        }

        public int AltoMaxStar
        {
            get { return altoMaxStar; }
            set { altoMaxStar = value; }
        }

        public Bitmap BmpD900_12
        {
            get { return bmpD900_12; }
            set { bmpD900_12 = value; }
        }

        public int AnchoMaxD900_12
        {
            get { return anchoMaxD900_12; }
            set { anchoMaxD900_12 = value; }
        }

        public int AltoMaxD900_12
        {
            get { return altoMaxD900_12; }
            set { altoMaxD900_12 = value; }
        }

        public Bitmap BmpD900_15
        {
            get { return bmpD900_15; }
            set { bmpD900_15 = value; }
        }

        public int AnchoMaxD900_15
        {
            get { return anchoMaxD900_15; }
            set { anchoMaxD900_15 = value; }
        }

        public int AltoMaxD900_15
        {
            get { return altoMaxD900_15; }
            set { altoMaxD900_15 = value; }
        }

        public int IdLogo
        {
            get { return idLogo; }
            set { idLogo = value; }
        }

        #endregion

        #region Constructores

        public Logo(string fileName, PictureBox picImg, TipoImagen tipoImagen)
        {
            this.picImg = picImg;
            tipoLogo = tipoImagen;
            nombreLogo = Path.GetFileNameWithoutExtension(fileName);

            try
            {
                // Limits must be set before the resizing calls below, which read them. For Inicio
                // and Impresion none are set, so those limits stay at zero.
                CargarLimitesImagen(tipoImagen);

                Bitmap bmp = ObtenerDuplicadoImagen(fileName);
                bmp = ImagePalletized.ConvertirA32ARGB(bmp, 1280, 1280);
                BmpOriginal = bmp;

                // Every resized version is taken from this one clone rather than from the
                // displayed bitmap.
                Bitmap bmpCopia = BmpOriginal.Clone() as Bitmap;

                // The 500 series copy is built only for advertising images; for any other type
                // Bmp500 stays null.
                if (tipoImagen == TipoImagen.Publicidad)
                {
                    Bmp500 = ImagePalletized.AjustarTamanioSerie500(bmpCopia, anchoMax500, altoMax500, ajusteBmp500);
                }

                BmpStar = ImagePalletized.AjustarTamanioStar(bmpCopia, anchoMaxStar, altoMaxStar);

                // Advertising images get separate results for the two D900 limits. Section images
                // reuse the Star result, since all their limits are 210. Other types leave both
                // D900 bitmaps null.
                if (tipoImagen == TipoImagen.Publicidad)
                {
                    BmpD900_12 = ImagePalletized.AjustarTamanioStar(bmpCopia, anchoMaxD900_12, altoMaxD900_12);
                    BmpD900_15 = ImagePalletized.AjustarTamanioStar(bmpCopia, anchoMaxD900_15, altoMaxD900_15);
                }
                else if (tipoImagen == TipoImagen.Seccion)
                {
                    BmpD900_12 = BmpStar.Clone() as Bitmap;
                    BmpD900_15 = BmpStar.Clone() as Bitmap;
                }
            }
            catch (Exception ex)
            {
                // The original message goes only to the log; callers receive a new exception whose
                // message is LogApl.memoryError.
                LogApl.GuardaLog("(RGI-I) " + ex.Message);
                throw new Exception(LogApl.memoryError);
            }
        }

        /// <summary>
        /// Display only: no name, type, limits or resized bitmaps are set. Failures are logged but
        /// not rethrown, so the caller cannot tell that loading failed.
        /// </summary>
        public Logo(string fileName, PictureBox picImg)
        {
            try
            {
                Bitmap bmp = ObtenerDuplicadoImagen(fileName);
                bmp = ImagePalletized.ConvertirA32ARGB(bmp, 1280, 1280);

                if (picImg.Image != bmp)
                {
                    if (bmp.Width > picImg.Width || bmp.Height > picImg.Height)
                    {
                        picImg.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                    else
                    {
                        picImg.SizeMode = PictureBoxSizeMode.CenterImage;
                    }
                    picImg.Image = bmp;
                    picImg.Invalidate();
                }
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("(RGI-I) " + ex.Message);
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Needs both BmpOriginal and BmpStar to be set, as the main constructor does.
        /// </summary>
        public DataRow[] ObtenerDatosImagenColor(int ordenImagen)
        {
            MemoryStream msOriginal = new MemoryStream();
            BmpOriginal.Save(msOriginal, ImageFormat.Png);

            MemoryStream msStar = new MemoryStream();
            BmpStar.Save(msStar, ImageFormat.Bmp);

            DataTable tabla = new DataTable();
            tabla.Columns.Add("TipoLogo", typeof(int));
            tabla.Columns.Add("Bmp", typeof(byte[]));
            tabla.Columns.Add("Orden500", typeof(int));
            tabla.Columns.Add("Bmp500", typeof(byte[]));
            tabla.Columns.Add("Ancho500", typeof(int));
            tabla.Columns.Add("Alto500", typeof(int));
            tabla.Columns.Add("AjusteBmp500", typeof(int));
            tabla.Columns.Add("OrdenStar", typeof(int));
            tabla.Columns.Add("BmpStar", typeof(byte[]));
            tabla.Columns.Add("AnchoStar", typeof(int));
            tabla.Columns.Add("AltoStar", typeof(int));

            DataRow fila = tabla.NewRow();
            // TipoLogo is always 1 and every 500 series column is null. The row therefore carries
            // only the original as PNG and the Star copy as BMP, together with the Star limits and
            // the given order.
            fila["TipoLogo"] = 1;
            fila["Bmp"] = msOriginal.ToArray();
            fila["Orden500"] = DBNull.Value;
            fila["Bmp500"] = DBNull.Value;
            fila["Ancho500"] = DBNull.Value;
            fila["Alto500"] = DBNull.Value;
            fila["AjusteBmp500"] = DBNull.Value;
            fila["OrdenStar"] = ordenImagen;
            fila["BmpStar"] = msStar.ToArray();
            fila["AnchoStar"] = AnchoMaxStar;
            fila["AltoStar"] = AltoMaxStar;
            tabla.Rows.Add(fila);

            // Select with no filter returns every row, here an array holding exactly one row.
            return tabla.Select();
        }

        #endregion

        #region Métodos Privados

        private void CargarLimitesImagen(TipoImagen tipoImagen)
        {
            // Section images: every Star and D900 limit is 210 by 210, and no 500 series limits
            // are set.
            if (tipoImagen == TipoImagen.Seccion)
            {
                anchoMaxStar = 210;
                altoMaxStar = 210;
                anchoMaxD900_12 = 210;
                altoMaxD900_12 = 210;
                anchoMaxD900_15 = 210;
                altoMaxD900_15 = 210;
                return;
            }

            if (tipoImagen == TipoImagen.Publicidad)
            {
                // Advertising images: 240x64 with adjustment 63 for the 500 series, 800x480 for
                // Star, and 800x600 and 1024x768 for the two D900 sizes.
                anchoMax500 = 240;
                altoMax500 = 64;
                ajusteBmp500 = 63;
                anchoMaxStar = 800;
                altoMaxStar = 480;
                anchoMaxD900_12 = 800;
                altoMaxD900_12 = 600;
                anchoMaxD900_15 = 1024;
                altoMaxD900_15 = 768;
            }
        }

        /// <summary>
        /// Copies the loaded image into a new Bitmap and disposes the loaded one, so the file is
        /// not kept open and the returned bitmap is independent of it.
        /// </summary>
        private Bitmap ObtenerDuplicadoImagen(string pathImagen)
        {
            Image imagen = Image.FromFile(pathImagen);
            Bitmap bmp = new Bitmap(imagen);
            imagen.Dispose();
            return bmp;
        }

        #endregion
    }
}

/*
 * Logo element that shows a bitmap or, when there is none, its name in a printer font. For
 * painting, the bitmap is copied and tinted per pixel to mark the main selection, another
 * selection or the normal state. The bitmap can be turned into a hex string of rows for the
 * printer, optionally after a quarter turn. Static helpers fit images into a maximum size, change
 * the canvas size and compute the next free logo identifier from the database tables.
 */
using System;
using System.Drawing;
using System.IO;
using BD;
using System.Drawing.Imaging;
using System.ComponentModel;

namespace LN.Elementos
{
    public class Logo : Elemento
    {
        #region CAMPOS

        /// <summary>
        /// Database identifier; only the loading constructor sets it.
        /// </summary>
        private int idLogo;
        private int numeroLogo;
        protected string nombre;
        protected Bitmap imagen;
        protected LN.Fonts.Fuente font;
        protected int numeroCampo;

        #endregion CAMPOS

        #region PROPIEDADES

        /// <summary>
        /// ID Logo en bd
        /// </summary>
        [Browsable(false)]
        public int IdLogo
        {
            get { return idLogo; }
        }

        /// <summary>
        /// Numero Logo elemento en el panel
        /// </summary>
        [Browsable(false)]
        public int NumeroLogo
        {
            get { return numeroLogo; }
            set { numeroLogo = value; }
        }

        /// <summary>
        /// Nombre del logo
        /// </summary>
        [Browsable(false)]
        public string Nombre
        {
            set
            {
                this.nombre = value;
                // Setting the name resizes the element to the measured text, so font must already
                // be set.
                Size tam = font.MeasureString(nombre);
                width = tam.Width;
                height = tam.Height;
            }
            get
            {
                return nombre;
            }
        }

        /// <summary>
        /// Imagen logo
        /// </summary>
        [Browsable(false)]
        public Bitmap Imagen
        {
            set
            {
                imagen = value;
                // A null image keeps the previous size; otherwise the size is the pixel size times
                // the zoom factor, so a 64×32 image at factor 2 occupies 128×64 internal units.
                if (imagen != null)
                {
                    width = imagen.Width * factor;
                    height = imagen.Height * factor;
                }
            }
            get
            {
                return imagen;
            }
        }

        /// <summary>
        /// Ancho de la imagen
        /// </summary>
        [Browsable(false)]
        public override int Width
        {
            // Overridden so that Browsable(false) hides the value from the property grid; the
            // value itself is the base one.
            get { return base.Width; }
        }

        /// <summary>
        /// Alto de la imagen
        /// </summary>
        [Browsable(false)]
        public override int Height
        {
            get { return base.Height; }
        }

        /// <summary>
        /// Fuente del nombre del logo
        /// </summary>
        [Browsable(false)]
        public LN.Fonts.Fuente Fuente
        {
            set { font = value; }
            get { return font; }
        }
        /// <summary>
        /// Número campo asignado al logo
        /// </summary>
        [Browsable(false)]
        public int NumeroCampo
        {
            set { numeroCampo = value; }
            get { return numeroCampo; }
        }

        #endregion PROPIEDADES

        #region INICIALIZACION

        /// <summary>
        /// constructor del elemento a partir de un ID de elemento
        /// </summary>
        /// <param name="idElemento">id único del elemento (para conocer su identidad a la hora de actualizar y hacer busquedas)</param>
        public Logo(int idElemento)
            : base(idElemento)
        {
            // Default font used by Nombre and by the text branch of Pintar.
            font = new LN.Fonts.Fuente("F_12x17", Fonts.Fuente.MAGNIFICACION.M_1x1);
        }

        /// <summary>
        /// constructor del elemento cuando el panel es cargado de la base de datos
        /// </summary>
        /// <param name="idElemento">id único del elemento (para conocer su identidad a la hora de actualizar y hacer busquedas)</param>
        /// <param name="idLogo_">el identificador único de la base de datos</param>
        /// <param name="numeroLogo_">numero del logo</param>
        /// <param name="nombre_">nombre del logo</param>
        /// <param name="imagen_">imagen del logo</param>
        public Logo(int idElemento, int idLogo_, int numeroLogo_, string nombre_, Bitmap imagen_)
            : base(idElemento)
        {
            // This constructor creates no font, so Fuente must be assigned before Nombre is set or
            // an imageless logo is painted.
            idLogo = idLogo_;
            numeroLogo = numeroLogo_;
            nombre = nombre_;
            // imagen_ must not be null, since the next line reads its width.
            this.Imagen = imagen_;
            width = imagen_.Width * factor;
            height = imagen_.Height * factor;
        }

        #endregion INICIALIZACION

        #region METODOS

        /// <summary>
        /// Sustituye el método base para pintar el elemento
        /// </summary>
        /// <param name="gr">Graphics</param>
        public override void Pintar(Graphics gr)
        {
            base.Pintar(gr);
            // Without an image, the name is written into the unrotated rectangle at the anchor.
            if (imagen == null)
            {
                base.Pintar(gr);
                Rectangle rTexto = new Rectangle(x, y, width, height);
                font.DrawString(nombre, gr, rTexto);
            }
            else
            {
                Image img = null;
                // Same colour rule as PintarSeleccion: dark red for the main selection, dark blue
                // for the others, and black otherwise, which adds nothing to the pixels.
                if (seleccionado)
                {
                    if (LN.Designs.Design.ElementosSeleccionados.IndexOf(this) == 0)
                    {
                        img = CambiarColor(Color.DarkRed);
                    }
                    else
                    {
                        img = CambiarColor(Color.DarkBlue);
                    }
                }
                else
                {
                    img = CambiarColor(Color.Black);
                }

                if (img != null)
                {
                    gr.DrawImage(img, new Rectangle(x, y, width, height));
                    img.Dispose();
                }
            }
        }

        /// <summary>
        /// Works on a copy, so imagen itself is never changed; every call builds a new bitmap.
        /// </summary>
        public virtual Bitmap CambiarColor(Color color)
        {
            int r = color.R;
            int g = color.G;
            int b = color.B;
            Bitmap bmp = new Bitmap(imagen);
            // Locked as 24 bits per pixel, so each pixel is three bytes in blue, green, red order,
            // which is why p[2] takes the red value.
            BitmapData bmData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            int stride = bmData.Stride;
            System.IntPtr Scan0 = bmData.Scan0;

            unsafe
            {
                byte* p = (byte*)(void*)Scan0;

                // Rows are padded up to Stride bytes; nOffset skips that padding at the end of
                // each row.
                int nOffset = stride - bmp.Width * 3;
                int nWidth = bmp.Width;
                int nHeight = bmp.Height;
                int nPixel;

                for (int y = 0; y < nHeight; ++y)
                {
                    for (int x = 0; x < nWidth; ++x)
                    {
                        // Each channel is raised by the colour's component and clamped to 255, so
                        // black pixels take the colour and white stays white. With DarkRed (139,
                        // 0, 0), a pixel (20, 20, 20) becomes (159, 20, 20).
                        nPixel = p[2] + r;
                        nPixel = Math.Max(nPixel, 0);
                        p[2] = (byte)(Math.Min(255, nPixel));
                        nPixel = p[1] + g;
                        nPixel = Math.Max(nPixel, 0);
                        p[1] = (byte)(Math.Min(255, nPixel));
                        nPixel = p[0] + b;
                        nPixel = Math.Max(nPixel, 0);
                        p[0] = (byte)(Math.Min(255, nPixel));
                        p += 3;
                    }
                    p += nOffset;
                }
            }

            bmp.UnlockBits(bmData);
            return bmp;
        }

        /// <summary>
        /// Devuelve los datos de la imagen en hexadecimal
        /// </summary>
        /// <returns></returns>
        public string ObtenerDatosBmp()
        {
            // Assumes one bit per pixel, so a row is Width/8 bytes. For width 40 that is 5 data
            // bytes, padded to 8 in the BMP stream, so desplazamiento is 3.
            Bitmap bmp = imagen.Clone() as Bitmap;
            //obtenemos las posiciones necesarias que queremos leer
            //el principio de la zona de los datos pueden sernos utines pero no los consideramos relevantes
            int anchoEnBytes = bmp.Width / 8; //cada bit del campo que nos interesa indica el color de un pixel
            int desplazamiento = ((anchoEnBytes + 3) / 4) * 4 - anchoEnBytes;
            // BMP rows are stored bottom-up, so the first row read goes into the last row of
            // cadena and each later row one row higher, giving top-to-bottom output.
            int offset = (bmp.Height - 1) * anchoEnBytes; //comenzamos a escribir desde abajo a la izquierda

            //el pixel compuesto le leemos y convertimos a string 
            int contAnchoEnBytes = 0;
            string[] cadena = new string[anchoEnBytes * bmp.Height];
            //ponemos un stream de bytes apuntando a la imagen
            MemoryStream stream = new MemoryStream();
            //hacemos un save para que copiar la imagen en el stream
            bmp.Save(stream, ImageFormat.Bmp);
            //nos saltamos la cabecera del bmp
            stream.Position = 62;
            byte[] valor = new byte[1];
            //recorremos la imagen al reves para que nos devuelva los bytes en sentido vertical
            while (stream.Read(valor, 0, valor.Length) > 0 && offset >= 0)
            {
                // Each byte is bit-inverted before it is written as two hex digits.
                byte val = (byte)~valor[0];
                string aux = val.ToString("X2");
                cadena[offset] = aux;
                contAnchoEnBytes++;
                offset++;
                if (contAnchoEnBytes == anchoEnBytes)
                {
                    contAnchoEnBytes = 0;
                    // After a full row, offset has advanced by anchoEnBytes; subtracting twice
                    // that moves it to the start of the row above, while the stream skips the row
                    // padding.
                    offset -= anchoEnBytes * 2;
                    stream.Position += desplazamiento;
                }
            }

            bmp.Dispose();
            string cadenaFinal = string.Empty;
            for (int cont = 0; cont < cadena.Length; cont++)
            {
                // Slots are joined in order; a slot never written is null and adds nothing.
                cadenaFinal += cadena[cont];
            }

            return cadenaFinal;
        }

        public string ObtenerDatosBmpRotado()
        {
            Bitmap bmp = imagen.Clone() as Bitmap;
            // A quarter turn clockwise first, so the output rows follow the original columns and
            // anchoEnBytes comes from the original height.
            bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
            //obtenemos las posiciones necesarias que queremos leer
            //el principio de la zona de los datos pueden sernos utines pero no los consideramos relevantes
            int anchoEnBytes = bmp.Width / 8; //cada bit del campo que nos interesa indica el color de un pixel
            int desplazamiento = ((anchoEnBytes + 3) / 4) * 4 - anchoEnBytes;
            int offset = (bmp.Height - 1) * anchoEnBytes; //comenzamos a escribir desde abajo a la izquierda

            //el pixel compuesto le leemos y convertimos a string 
            int contAnchoEnBytes = 0;
            string[] cadena = new string[anchoEnBytes * bmp.Height];
            //ponemos un stream de bytes apuntando a la imagen
            MemoryStream stream = new MemoryStream();
            //hacemos un save para que copiar la imagen en el stream
            bmp.Save(stream, ImageFormat.Bmp);
            //nos saltamos la cabecera del bmp
            stream.Position = 62;
            byte[] valor = new byte[1];
            //recorremos la imagen al reves para que nos devuelva los bytes en sentido vertical
            while (stream.Read(valor, 0, valor.Length) > 0 && offset >= 0)
            {
                byte val = (byte)~valor[0];
                string aux = val.ToString("X2");
                cadena[offset] = aux;
                contAnchoEnBytes++;
                offset++;
                if (contAnchoEnBytes == anchoEnBytes)
                {
                    contAnchoEnBytes = 0;
                    offset -= anchoEnBytes * 2;
                    stream.Position += desplazamiento;
                }
            }

            bmp.Dispose();
            string cadenaFinal = string.Empty;
            for (int cont = 0; cont < cadena.Length; cont++)
            {
                cadenaFinal += cadena[cont];
            }

            // Unlike ObtenerDatosBmp, the hex text is wrapped in single quotes.
            cadenaFinal = "'" + cadenaFinal + "'";
            return cadenaFinal;
        }

        /// <summary>
        /// Returns one more than the largest IdLogo across the three logo tables. A table that is
        /// empty or returns nothing parsable counts as 0; for example, maxima 12, 30 and 7 give 31.
        /// </summary>
        public static int ObtenerMaxIdLogo()
        {
            object obj = AccesoDatosGenerico.EjecutaScalar("select max(IdLogo) from dat_logos_articulo");
            int maxIdDalbebex = 0;
            int.TryParse(Convert.ToString(obj), out maxIdDalbebex);
            object obj1 = AccesoDatosGenerico.EjecutaScalar("select max(IdLogo) from dat_logos_impresion");
            int maxIdImpresion = 0;
            int.TryParse(Convert.ToString(obj1), out maxIdImpresion);
            object obj2 = AccesoDatosGenerico.EjecutaScalar("select max(IdLogo) from dat_logos_publicidad");
            int maxIdPublicidad = 0;
            int.TryParse(Convert.ToString(obj2), out maxIdPublicidad);

            int maxId = 0;
            // Only when all three give 0 does the next id follow sys_logos, or the fixed value
            // when that query gives nothing parsable.
            if (maxIdDalbebex == 0 && maxIdImpresion == 0 && maxIdPublicidad == 0)
            {
                if (int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT MAX(IdLogo) FROM sys_logos")), out maxId))
                    maxId++;
                else
                    maxId = 57; //57 es el ultimo logo de dalbebex
            }
            else
            {
                // The >= comparisons pick the largest value even when two tie.
                if (maxIdDalbebex >= maxIdImpresion && maxIdDalbebex >= maxIdPublicidad)
                    maxId = maxIdDalbebex;
                else if (maxIdImpresion >= maxIdDalbebex && maxIdImpresion >= maxIdPublicidad)
                    maxId = maxIdImpresion;
                else
                    maxId = maxIdPublicidad;

                maxId++;
            }

            return maxId;
        }

        /// <summary>
        /// Shrinks the image to fit within anchoMax × altoMax while keeping its proportions, and
        /// never enlarges it, because the smaller percentage is used only when it is below 100. For
        /// example, 400×200 into 200×200 gives 50% and 100%, so 200×100; 100×50 into 200×200 stays
        /// 100×50.
        /// </summary>
        public static Bitmap ConvertirA32ARGB(Image img, int anchoMax, int altoMax)
        {
            double porcenAncho = anchoMax * 100.0 / img.Width;
            double porcenAlto = altoMax * 100.0 / img.Height;
            int anchoImg = img.Width;
            int altoImg = img.Height;
            double porcen = 0;
            if (porcenAlto <= porcenAncho && porcenAlto < 100)
            {
                porcen = porcenAlto;
            }
            else if (porcenAncho < porcenAlto && porcenAncho < 100)
            {
                porcen = porcenAncho;
            }

            if (porcen != 0)
            {
                anchoImg = (int)Math.Round((img.Width * porcen) / 100, 0, MidpointRounding.AwayFromZero);
                altoImg = (int)Math.Round((img.Height * porcen) / 100, 0, MidpointRounding.AwayFromZero);
            }

            // A new 32-bit ARGB bitmap cleared to transparent, so transparent areas of the source
            // stay transparent.
            Bitmap imgTransp = new Bitmap(anchoImg, altoImg, PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(imgTransp);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.FillRectangle(Brushes.Transparent, 0, 0, imgTransp.Width, imgTransp.Height);
            g.DrawImage(img, new Rectangle(0, 0, imgTransp.Width, imgTransp.Height), new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
            g.Dispose();
            return imgTransp;
        }

        /// <summary>
        /// Changes the canvas, not the scale: the bitmap is drawn unscaled at the top-left of a
        /// white 24-bit canvas, so a larger size adds white on the right and bottom and a smaller
        /// one crops.
        /// </summary>
        public static Bitmap CambiarTamanioBmp(Bitmap bmp, Size tam)
        {
            Bitmap imgTransp = new Bitmap(tam.Width, tam.Height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(imgTransp))
            {
                g.FillRectangle(Brushes.White, new Rectangle(0, 0, imgTransp.Width, imgTransp.Height));
                g.DrawImageUnscaled(bmp, 0, 0);
            }

            return imgTransp;
        }

        #endregion METODOS
    }
}

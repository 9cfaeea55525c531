/*
 * Defines a label element that shows a bitmap loaded from a file path. The path and the bitmap are
 * kept together. Setting the path through the designer loads a copy of the file. Assigning the
 * bitmap through Imagen resizes the element to fit it. Pintar either stretches the picture into
 * the element or draws it unscaled and clipped. Cargar restores path, size and flags from XML and
 * falls back to a built-in picture if the file cannot be read. Reading Texto can write the bitmap
 * back to disk.
 */
using System;
using System.Xml;
using System.Drawing;
using LN.Designs;
using System.IO;
using LN;

namespace LN.Elementos.BalanzaPC
{
    public class CSImagen : CSRectangulo
    {
        #region Campos

        /// <summary>
        /// Owned copy of the picture, detached from its file by ObtenerDuplicadoImagen. It stays
        /// null when a loaded path does not exist.
        /// </summary>
        private Bitmap imagen;
        /// <summary>
        /// When true, Pintar stretches the whole picture into the element. When false, it draws the
        /// picture at its own size, clipped to the element. Autoextensible reports this value.
        /// </summary>
        private bool ajustar;
        private string rutaImagen;

        #endregion

        #region Propiedades

        [System.ComponentModel.DisplayName("Imagen")]
        [System.ComponentModel.Description("InfoImagen")]
        [System.ComponentModel.Editor(typeof(EditorImage), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("Imagen")]
        public string RutaImagen
        {
            get { return rutaImagen; }
            // The path is updated only after the image loads. A bad path throws inside the try,
            // and the previous image and path are kept.
            set
            {
                
                try
                {
                    Imagen = CSImagen.ObtenerDuplicadoImagen(value);
                    rutaImagen = value;
                }
                catch (Exception)
                {
                }
               
            }
        }

        [System.ComponentModel.DisplayName("Ajustar")]
        [System.ComponentModel.Description("InfoAjustar")]
        [System.ComponentModel.Category("Imagen")]
        public bool Ajustar
        {
            get { return ajustar; }
            set { ajustar = value; }
        }

        [System.ComponentModel.DisplayName("Grosor")]
        [System.ComponentModel.Description("InfoGrosor")]
        [System.ComponentModel.Category("Linea")]
        public override int Grosor
        {
            get { return grosorLinea / Elemento.Factor; }
            set
            {
                if (value < 100)
                {
                    grosorLinea = value * Elemento.Factor;
                    lapizTrazo.Width = grosorLinea;
                }
            }
        }

        [System.ComponentModel.DisplayName("Rotacion")]
        [System.ComponentModel.Description("InfoRotacion")]
        [System.ComponentModel.Browsable(true)]
        public override LN.Elementos.Elemento.ROTACION Rotacion
        {
            get
            {
                return base.Rotacion;
            }
            set
            {
                base.Rotacion = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override bool Relleno
        {
            get
            {
                return base.Relleno;
            }
            set
            {
                base.Relleno = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override CSCampoTamVariable.COLOR ColorRelleno
        {
            get
            {
                return base.ColorRelleno;
            }
            set
            {
                base.ColorRelleno = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override int Curva
        {
            get
            {
                return base.Curva;
            }
            set
            {
                base.Curva = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Bitmap Imagen
        {
            // Setting a picture makes the element one pixel larger than the image in each
            // direction, to leave room for the one-pixel offset in Pintar. A null value throws on
            // the Width access.
            get { return imagen; }
            set { imagen = value;
            width = imagen.Width+1;
            height = imagen.Height + 1;
            }
        }

        #endregion

        /// <summary>
        /// Starts with the built-in resource picture, so a new element is sized to it. Its path
        /// stays empty until the user picks a file.
        /// </summary>
        public CSImagen(int idElemento, string nombreCampo, string agrupacion)
            : base(idElemento, nombreCampo, agrupacion)
        {
            Relleno = false;
            Curva = 0;
            rutaImagen = string.Empty;
            grosorLinea = 0;
            ajustar =false ;
            Imagen = Resource1.Imagen;
        }

        /// <summary>
        /// Used by Cargar. It leaves imagen null and the path unset until the XML is read.
        /// </summary>
        public CSImagen()
            : base(Int32.MinValue, "Imagen", string.Empty)
        {
            Relleno = false;
            Curva = 0;
        }

        public override void Pintar(Graphics gr)
        {
            base.Pintar(gr);
            if (imagen != null)
            {
                if (ajustar)
                {
                    // Fit mode: the full source picture is scaled into the element's inner area,
                    // one pixel inside the top-left corner.
                    gr.DrawImage(imagen, new Rectangle(x+1,y+1,width-1,height-1), new Rectangle(0, 0, imagen.Width,imagen.Height), GraphicsUnit.Pixel);
                }
                else
                {
                    Bitmap img = imagen;
                    // Without fit mode, the picture is enlarged by the drawing factor so it keeps
                    // its printed size. Example: a 40×30 image at factor 2 becomes 80×60. In a
                    // 100×70 element it is drawn in a 79×59 area. In a 60×70 element it is clipped
                    // to 59×69.
                    if (Elemento.Factor > 1)
                    {
                        img = new Bitmap(imagen, new Size(imagen.Width * Elemento.factor, imagen.Height * Elemento.factor));
                    }

                    if (width > img.Width && height > img.Height)
                    {
                        gr.DrawImageUnscaledAndClipped(img, new Rectangle(x + 1, y + 1, img.Width - 1, img.Height - 1));
                    }
                    else
                    {
                        gr.DrawImageUnscaledAndClipped(img, new Rectangle(x + 1, y + 1, width - 1, height - 1));
                    }
                    // Only the temporary enlarged copy is disposed. The stored picture is reused
                    // on later paints.
                    if (img != imagen)
                    {
                        img.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Reads fixed children: 16 fit flag, 18 line colour, 17 thickness, 2 path, 10 rotation and
        /// 12–15 position and size. The imagen field is set directly, so the size comes from XML
        /// and not from the picture.
        /// </summary>
        public static  Elemento Cargar(System.Xml.XmlNode nodo)
        {
            CSImagen img = new CSImagen();
            img.ajustar = Convert.ToBoolean(Convert.ToInt16 (nodo.ChildNodes.Item(16).Attributes["value"].Value));

            img.colorLinea = CSCampoTamVariable.COLOR.NEGRO;
            if (nodo.ChildNodes.Item(18).Attributes["value"].Value.Equals("0"))
            {
                img.colorLinea = CSCampoTamVariable.COLOR.BLANCO;
            }
            img.grosorLinea = Convert.ToInt16(nodo.ChildNodes.Item(17).Attributes["value"].Value);
            img.rutaImagen = nodo.ChildNodes.Item(2).Attributes["value"].Value;               
            // Relative paths containing ".." are resolved against the process's current directory.
            if (img.rutaImagen.Contains(".."))
            {
             img.rutaImagen = Path.GetFullPath(img.rutaImagen);
            }

            if (File.Exists(img.rutaImagen))
            {
                try
                {
                    img.imagen = CSImagen.ObtenerDuplicadoImagen(img.rutaImagen);
                }
                catch (Exception)
                {
                    // A file that exists but cannot be read as an image gets the built-in picture.
                    // A path that does not exist leaves imagen null, and Pintar then draws only
                    // the base.
                    img.imagen = Resource1.Imagen;
                }
            }
            
            img.rotacion = (Elemento.ROTACION)Convert.ToInt16(nodo.ChildNodes.Item(10).Attributes["value"].Value);
            img.x = Convert.ToInt16(nodo.ChildNodes.Item(12).Attributes["value"].Value);
            img.y = Convert.ToInt16(nodo.ChildNodes.Item(13).Attributes["value"].Value);
            img.height = Convert.ToInt16(nodo.ChildNodes.Item(15).Attributes["value"].Value);
            img.width = Convert.ToInt16(nodo.ChildNodes.Item(14).Attributes["value"].Value);

            return img;
        }

        /// <summary>
        /// Image.FromFile keeps the file locked until the image is disposed. Copying into a new
        /// Bitmap and disposing the original gives back a picture that does not hold the file open.
        /// </summary>
        public static System.Drawing.Bitmap ObtenerDuplicadoImagen(string pathImagen)
        {
            Bitmap imagenClonar;
            Image imagenActual = Image.FromFile(pathImagen);
            imagenClonar = new Bitmap(imagenActual);
            imagenActual.Dispose();
            return imagenClonar;
        }

        [System.ComponentModel.Browsable(false)]
        public override int Tipo
        {
            get
            {
                return Convert.ToInt16(Elemento.TIPO_ELEMENTO.IMAGEN);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override bool Autoextensible
        {
            get
            {
                return this.ajustar;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Texto
        {
            // Reading the text has a side effect: if a picture is loaded but nothing exists at
            // rutaImagen, the picture is saved there in its raw format. Any failure while saving
            // is ignored, and the path is returned either way.
            get {
                try
                {
                    if (imagen != null && !File.Exists(rutaImagen))
                    {
                        imagen.Save(rutaImagen, imagen.RawFormat);
                    }
                }
                catch { }
                return rutaImagen; }
        }

        [System.ComponentModel.Browsable(false)]
        public override float FontSize
        {
            get { return 0; }
        }
    }
}

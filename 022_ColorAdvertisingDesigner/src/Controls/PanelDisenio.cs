/*
 * Hosts a design as child controls of a Windows Forms panel and keeps the same objects in a
 * parallel list that selection, deletion, saving and bitmap export walk. Objects join through
 * AddObjeto, which scales them by the panel factor, adds them to both the list and the control
 * collection and brings them to the front, so the two collections must always be changed together.
 * Abrir reads the same XML element sequence that Guardar writes, in the same order, because the
 * reader only moves forward. The background colour and image are painted on screen by
 * OnPaintBackground and again into a bitmap by ObtenerImagen, both through PintarImagen.
 */
using ColorAdvertisingDesigner.Controls;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Imaging;

namespace ColorAdvertisingDesigner.Controls
{
    /// <summary>
    /// Clase PanelDisenio.
    /// </summary>
    class PanelDisenio : Panel
    {
        /// <summary>
        /// Factor de las dimensiones del panel y todos los objetos contenidos en él.
        /// </summary>
        float factor = 1f;
        /// <summary>
        /// Factor de las dimensiones del panel y todos los objetos contenidos en él.
        /// </summary>
        [Browsable(false)]
        public float Factor
        {
            // Read by AddObjeto and PintarImagen; the setter only stores the value, so objects
            // already on the panel are not rescaled and nothing is repainted.
            get { return factor; }
            set { factor = value; }
        }

        /// <summary>
        /// Lista de objetos.
        /// </summary>
        List<Objeto> lstObjetos = new List<Objeto>();
        /// <summary>
        /// Lista de objetos.
        /// </summary>
        [Browsable(false)]
        public List<Objeto> LstObjetos
        {
            // Getter only: callers may change the list's contents but not replace it, and anything
            // added straight to it skips AddObjeto and never appears among the panel's controls.
            get { return lstObjetos; }
        }

        /// <summary>
        /// Ruta de guardado del archivo.
        /// </summary>
        string path = string.Empty;
        /// <summary>
        /// Ruta de guardado del archivo.
        /// </summary>
        [Browsable(false)]
        public string Path
        {
            // Abrir and Guardar take their own path parameter and never read this field; only
            // Nuevo clears it.
            get { return path; }
            set { path = value; }
        }

        /// <summary>
        /// Color de fondo del panel.
        /// </summary>
        [Category("Varios")]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                // Passes straight to the base panel, whose background painting fills this colour
                // under the background image.
                base.BackColor = value;
            }
        }

        /// <summary>
        /// Imagen de fondo del panel.
        /// </summary>
        Image image;
        /// <summary>
        /// Imagen de fondo del panel.
        /// </summary>
        [Category("Varios")]
        [TypeConverter(typeof(MyImageConverter))]
        public virtual Image ImagenFondo
        {
            // Held in a private field rather than the base BackgroundImage, so the base panel
            // never draws it; only PintarImagen does.
            get { return image; }
            set
            {
                // Setting the image does not invalidate the panel, so it shows on the next
                // repaint.
                image = value;
            }
        }

        /// <summary>
        /// Tipo de colocación de la imagen de fondo del panel.
        /// </summary>
        [Category("Varios")]
        public override System.Windows.Forms.ImageLayout BackgroundImageLayout
        {
            get
            {
                // Read by PintarImagen to place ImagenFondo, and stored in the file as an integer
                // under ImageDesign.
                return base.BackgroundImageLayout;
            }
            set { base.BackgroundImageLayout = value; }
        }

        /// <summary>
        /// Constructor de PanelDisenio.
        /// </summary>
        public PanelDisenio()
        {
            //Color de fondo
            BackColor = Color.White;
            // Double buffering and user painting draw each frame off screen before showing it.
            DoubleBuffered = true;
            // ResizeRedraw repaints the whole panel on resize, which the centred image layout
            // needs because its offset depends on the current width and height.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Opaque must stay off, or OnPaintBackground would not run and neither the colour nor
            // the background image would be drawn.
            SetStyle(ControlStyles.Opaque, false);
            UpdateStyles();
            // Same starting layout that Nuevo restores.
            BackgroundImageLayout = ImageLayout.Center;
        }

        /// <summary>
        /// Al soltar el botón del ratón.
        /// </summary>
        /// <param name="e">Información del evento</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Mouse events over a child object go to that child, so this runs only for clicks on
            // the panel's own empty area.
            base.OnMouseUp(e);
            // With null nothing is excluded, so every object is deselected.
            DeseleccionarObjetos(null);
            // Repaints so the selection change shows on screen.
            Invalidate();
        }

        /// <summary>
        /// Al pintar el fondo del panel.
        /// </summary>
        /// <param name="e">Información del evento</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The base call fills BackColor first, so the image is drawn on top of it.
            base.OnPaintBackground(e);
            //comprobamos si la imagen está vacia o no
            if (image != null)
            {
                //colocamos la imagen atendiendo a la configuración seleccionada
                PintarImagen(e.Graphics, image, BackgroundImageLayout);
            }
        }

        /// <summary>
        /// Añadir un objeto al panel.
        /// </summary>
        internal void AddObjeto(Objeto obj)
        {
            // Position and size are multiplied by the current factor; for example an object at
            // Left 100 with Width 50 added at factor 2 ends at Left 200 with Width 100.
            obj.Scale(new SizeF(factor, factor));
            // Both the list and the control collection receive the object; deletion and saving
            // walk the list, while painting and ObtenerImagen use the controls.
            lstObjetos.Add(obj);
            //añadimos el objeto al panel
            Controls.Add(obj);
            //lo traemos al principio de la coleccion
            obj.BringToFront();
        }

        /// <summary>
        /// Deseleccionar todos los objetos excepto el indicado.
        /// </summary>
        /// <param name="objetoExcluido">Objeto a excluir</param>
        internal void DeseleccionarObjetos(Objeto objetoExcluido)
        {
            // Equality with the excluded object keeps its selection as it is; every other object
            // is cleared.
            foreach (var item in lstObjetos)
            {
                if (!item.Equals(objetoExcluido))
                {
                    item.Seleccionado = false;
                }
            }
        }

        /// <summary>
        /// Seleccionar todos los objetos.
        /// </summary>
        internal void SeleccionarTodo()
        {
            foreach (var item in lstObjetos)
            {
                item.Seleccionado = true;
            }
        }

        /// <summary>
        /// Obtener los objetos seleccionados.
        /// </summary>
        /// <returns>Lista de objetos</returns>
        internal object[] GetObjetosSeleccionados()
        {
            // Collects selected objects in list order and returns them typed as object[]; an empty
            // array when nothing is selected.
            List<Objeto> lstSeleccionados = new List<Objeto>();
            foreach (var item in lstObjetos)
            {
                if (item.Seleccionado)
                {
                    lstSeleccionados.Add(item);
                }
            }
            return lstSeleccionados.ToArray();
        }

        /// <summary>
        /// Nuevo diseño.
        /// </summary>
        internal void Nuevo()
        {
            //borramos la ruta
            path = string.Empty;
            //borramos todos los objetos
            LiberarObjetos();
            lstObjetos.Clear();
            //borramos los controles del panel
            Controls.Clear();
            //borramos la imagen de fondo
            image = null;
            //ponemos fondo blanco
            BackColor = Color.White;
            //La colocación de la imagen en el centro
            BackgroundImageLayout = ImageLayout.Center;
        }

        /// <summary>
        /// Abrir archivo.
        /// </summary>
        /// <param name="path">Ruta del archivo</param>
        internal void Abrir(string path)
        {
            //Borramos los objetos
            LiberarObjetos();
            lstObjetos.Clear();
            //Borramos los controles contenidos en el panel
            Controls.Clear();
            //Creamos un lector XML apuntando al path establecido
            using (XmlReader reader = XmlReader.Create(path))
            {
                //Creamos convertidores de color y fuente
                ColorConverter colorConv = new ColorConverter();
                // Both converters use invariant strings, matching what Guardar writes, so files do
                // not depend on the machine's culture.
                FontConverter fontConv = new FontConverter();

                //Leemos el color de fondo            
                reader.ReadToFollowing("BackgroundColor");
                // The design's own BackgroundColor comes before every object in the file, so this
                // first match is the panel's colour and not an object's.
                string strBackColor = reader.ReadElementString("BackgroundColor");

                //Leemos la imagen del diseño
                reader.ReadToFollowing("BackgroundImage");
                // An empty element decodes to zero bytes, which ConvertirImagen writes when there
                // is no image, and leaves imgFondo null.
                byte[] buffer = Convert.FromBase64String(reader.ReadElementString("BackgroundImage"));
                //Bitmap de la imagen de diseño
                Bitmap imgFondo = null;
                if (buffer.Length > 0)
                {
                    // The stream is not disposed, since a Bitmap built from a stream needs that
                    // stream for its whole lifetime.
                    imgFondo = new Bitmap(new System.IO.MemoryStream(buffer));
                }

                //Leemos la colocación de la imagen de fondo del diseño
                reader.ReadToFollowing("ImageDesign");
                // The layout is stored as its integer value and cast back to ImageLayout below.
                string strBackImage = reader.ReadElementString("ImageDesign");

                //Asignamos el color
                BackColor = (Color)colorConv.ConvertFromInvariantString(strBackColor);
                //la imagen
                image = imgFondo;
                //y la colocación de la imagen
                BackgroundImageLayout = (ImageLayout)Convert.ToInt16(strBackImage);

                //Leemos todos los objetos leidos con sus características
                while (!reader.EOF)
                {
                    // Each pass reads one object; the loop ends when no further Type element
                    // exists.
                    reader.MoveToElement();
                    //Comprobamos que los elementos leidos son correctos
                    if (!reader.ReadToFollowing("Type"))
                    {
                        // ReadToFollowing returns false once no Type element remains, which ends
                        // the load.
                        break;
                    }
                    // Type "1" builds a Texto and "2" a Campo; any other code falls through to the
                    // image branch.
                    string strType = reader.ReadElementString("Type");

                    // These reads must follow the exact order Guardar writes, because
                    // ReadToFollowing only searches forward and would skip past an element that
                    // came earlier.
                    reader.ReadToFollowing("Left");
                    string strLeft = reader.ReadElementString("Left");

                    reader.ReadToFollowing("Top");
                    string strTop = reader.ReadElementString("Top");

                    reader.ReadToFollowing("Width");
                    string strWidth = reader.ReadElementString("Width");

                    reader.ReadToFollowing("Height");
                    string strHeight = reader.ReadElementString("Height");

                    reader.ReadToFollowing("Rounded");
                    // Booleans are stored as 0 or 1 and rebuilt through Int16, so a value such as
                    // "True" would not parse.
                    bool rounded = Convert.ToBoolean(Convert.ToInt16(reader.ReadElementString("Rounded")));

                    reader.ReadToFollowing("Shadow");
                    bool shadow = Convert.ToBoolean(Convert.ToInt16(reader.ReadElementString("Shadow")));

                    reader.ReadToFollowing("Radio");
                    // int.Parse throws on a non-integer value; Abrir then stops, and objects
                    // already added before the bad one stay on the panel.
                    int radio = int.Parse(reader.ReadElementString("Radio"));

                    reader.ReadToFollowing("Border");
                    bool blnBorder = Convert.ToBoolean(Convert.ToInt16(reader.ReadElementString("Border")));

                    reader.ReadToFollowing("BorderSize");
                    int tamanioBorde = int.Parse(reader.ReadElementString("BorderSize"));

                    reader.ReadToFollowing("BorderColor");
                    Color colorBorde = (Color)colorConv.ConvertFromInvariantString(reader.ReadElementString("BorderColor"));

                    reader.ReadToFollowing("BackgroundColor");
                    // By now the reader is past the design-level BackgroundColor, so this match is
                    // the object's own.
                    Color colorBack = (Color)colorConv.ConvertFromInvariantString(reader.ReadElementString("BackgroundColor"));

                    //Creamos la variable con las dimensiones y lugar de colocación
                    Rectangle dimensiones = new Rectangle(int.Parse(strLeft), int.Parse(strTop),
                        int.Parse(strWidth), int.Parse(strHeight));
                    //Según el objeto creado cambiamos sus propiedades y lo añadimos a la interfaz
                    if (strType.Equals("1"))//TEXTO
                    {
                        // Text objects carry Alignment, Font, ForeColor and Text after the common
                        // fields, in that order.
                        Texto objTexto = new Texto();
                        reader.ReadToFollowing("Alignment");
                        string strAlignment = reader.ReadElementString("Alignment");

                        reader.ReadToFollowing("Font");
                        string strFont = reader.ReadElementString("Font");

                        reader.ReadToFollowing("ForeColor");
                        string strColor = reader.ReadElementString("ForeColor");

                        reader.ReadToFollowing("Text");
                        string strText = reader.ReadElementString("Text");

                        // Alignment is stored as the ContentAlignment integer and cast straight
                        // back.
                        objTexto.ConfigFont.Alineacion = (ContentAlignment)Convert.ToInt16(strAlignment);
                        objTexto.ConfigFont.Fuente = (Font)fontConv.ConvertFromInvariantString(strFont);
                        objTexto.ConfigFont.Color = (Color)colorConv.ConvertFromInvariantString(strColor);
                        objTexto.Text = strText;
                        // Bounds are set in file units and AddObjeto then multiplies them by the
                        // current factor.
                        objTexto.Bounds = dimensiones;
                        objTexto.ConfigDesign.Rounded = rounded;
                        objTexto.ConfigDesign.Radio = radio;
                        objTexto.ConfigDesign.Sombra = shadow;
                        objTexto.ConfigDesign.Color = colorBack;
                        objTexto.ConfigBorde.Borde = blnBorder;
                        objTexto.ConfigBorde.Tamanio = tamanioBorde;
                        objTexto.ConfigBorde.Color = colorBorde;
                        AddObjeto(objTexto);
                    }
                    else if (strType.Equals("2"))//CAMPO
                    {
                        // Field objects have the same elements as text objects plus FieldType,
                        // which sits between ForeColor and Text.
                        Campo objCampo = new Campo();
                        reader.ReadToFollowing("Alignment");
                        string strAlignment = reader.ReadElementString("Alignment");

                        reader.ReadToFollowing("Font");
                        string strFont = reader.ReadElementString("Font");

                        reader.ReadToFollowing("ForeColor");
                        string strColor = reader.ReadElementString("ForeColor");

                        reader.ReadToFollowing("FieldType");
                        string strField = reader.ReadElementString("FieldType");

                        reader.ReadToFollowing("Text");
                        string strText = reader.ReadElementString("Text");

                        objCampo.ConfigFont.Alineacion = (ContentAlignment)Convert.ToInt16(strAlignment);
                        objCampo.ConfigFont.Fuente = (Font)fontConv.ConvertFromInvariantString(strFont);
                        objCampo.ConfigFont.Color = (Color)colorConv.ConvertFromInvariantString(strColor);
                        // FieldType is the integer value of Campo.TIPO_CAMPO.
                        objCampo.TipoCampo = (Campo.TIPO_CAMPO)Convert.ToInt16(strField);
                        objCampo.Text = strText;
                        objCampo.Bounds = dimensiones;
                        objCampo.ConfigDesign.Rounded = rounded;
                        objCampo.ConfigDesign.Radio = radio;
                        objCampo.ConfigDesign.Sombra = shadow;
                        objCampo.ConfigDesign.Color = colorBack;
                        objCampo.ConfigBorde.Borde = blnBorder;
                        objCampo.ConfigBorde.Tamanio = tamanioBorde;
                        objCampo.ConfigBorde.Color = colorBorde;
                        AddObjeto(objCampo);
                    }
                    else//IMAGEN
                    {
                        Imagen objImagen = new Imagen();
                        // No ReadToFollowing here: the reader already sits on the element after
                        // the object's BackgroundColor, which Guardar always writes as
                        // BackgroundImage for image objects.
                        buffer = Convert.FromBase64String(reader.ReadElementString("BackgroundImage"));
                        imgFondo = null;
                        if (buffer.Length > 0)
                        {
                            imgFondo = new Bitmap(new System.IO.MemoryStream(buffer));
                        }
                        reader.ReadToFollowing("ImageDesign");
                        strBackImage = reader.ReadElementString("ImageDesign");

                        // A null image, from an empty element, leaves the object with no picture.
                        objImagen.Image = imgFondo;
                        objImagen.BackgroundImageLayout = (ImageLayout)Convert.ToInt16(strBackImage);
                        objImagen.Bounds = dimensiones;
                        objImagen.ConfigDesign.Rounded = rounded;
                        objImagen.ConfigDesign.Radio = radio;
                        objImagen.ConfigDesign.Sombra = shadow;
                        objImagen.ConfigDesign.Color = colorBack;
                        objImagen.ConfigBorde.Borde = blnBorder;
                        objImagen.ConfigBorde.Tamanio = tamanioBorde;
                        objImagen.ConfigBorde.Color = colorBorde;
                        AddObjeto(objImagen);
                    }
                }
                reader.Close();
            }
        }

        /// <summary>
        /// Guardar archivo.
        /// </summary>
        /// <param name="path">Ruta del archivo</param>
        internal void Guardar(string path)
        {
            // Indented output keeps the file readable; reading does not depend on the whitespace.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                //Creamos convertidores de color y fuente                       
                ColorConverter colorConv = new ColorConverter();
                FontConverter fontConv = new FontConverter();

                // Root element Design; the design-level colour, image and layout come first, then
                // one element per object.
                writer.WriteStartDocument();
                writer.WriteStartElement("Design");

                //Guardamos el color de fondo
                writer.WriteElementString("BackgroundColor", colorConv.ConvertToInvariantString(BackColor));

                //Convertimos la imagen en un Array de bytes
                byte[] buffer = ConvertirImagen(image);
                // Written as base64 text; an empty array gives an empty element, which Abrir reads
                // back as no image.
                writer.WriteStartElement("BackgroundImage");
                writer.WriteBase64(buffer, 0, buffer.Length);
                writer.WriteEndElement();
                //Guardamos cómo se debe colocar la imagen en el panel
                writer.WriteElementString("ImageDesign", Convert.ToString(Convert.ToInt16(BackgroundImageLayout)));

                //Guardamos los objetos con sus valores
                for (int i = 0; i < lstObjetos.Count; i++)
                {
                    // Objects are written in list order, so reopening adds them in the same order
                    // and the later ones end up in front.
                    Objeto itemObjeto = lstObjetos[i];
                    //Creamos el marcador en el archivo
                    writer.WriteStartElement("Objeto" + i);
                    //Ahora guardamos todas las propiedades de cada objeto                   
                    writer.WriteElementString("Type", Convert.ToString(Convert.ToInt16(itemObjeto.Tipo)));
                    // Current bounds are written, after any scaling already applied by AddObjeto.
                    writer.WriteElementString("Left", Convert.ToString(itemObjeto.Left));
                    writer.WriteElementString("Top", Convert.ToString(itemObjeto.Top));
                    writer.WriteElementString("Width", Convert.ToString(itemObjeto.Width));
                    writer.WriteElementString("Height", Convert.ToString(itemObjeto.Height));
                    // Booleans go through Int16 so they are stored as 0 or 1, the form Abrir
                    // expects.
                    writer.WriteElementString("Rounded", Convert.ToString(Convert.ToInt16(itemObjeto.ConfigDesign.Rounded)));
                    writer.WriteElementString("Shadow", Convert.ToString(Convert.ToInt16(itemObjeto.ConfigDesign.Sombra)));
                    writer.WriteElementString("Radio", Convert.ToString(itemObjeto.ConfigDesign.Radio));
                    writer.WriteElementString("Border", Convert.ToString(Convert.ToInt16(itemObjeto.ConfigBorde.Borde)));
                    writer.WriteElementString("BorderSize", Convert.ToString(itemObjeto.ConfigBorde.Tamanio));
                    writer.WriteElementString("BorderColor", colorConv.ConvertToInvariantString(itemObjeto.ConfigBorde.Color));
                    writer.WriteElementString("BackgroundColor", colorConv.ConvertToInvariantString(itemObjeto.ConfigDesign.Color));

                    // Tipo picks the extra elements; anything that is neither TEXTO nor CAMPO is
                    // written as an image object.
                    if (itemObjeto.Tipo == Objeto.TIPO.TEXTO)
                    {
                        Texto itemTexto = (Texto)itemObjeto;
                        writer.WriteElementString("Alignment", Convert.ToString(Convert.ToInt16(itemTexto.ConfigFont.Alineacion)));
                        writer.WriteElementString("Font", fontConv.ConvertToInvariantString(itemTexto.ConfigFont.Fuente));
                        writer.WriteElementString("ForeColor", colorConv.ConvertToInvariantString(itemTexto.ConfigFont.Color));
                        writer.WriteElementString("Text", itemTexto.Text);
                    }
                    else if (itemObjeto.Tipo == Objeto.TIPO.CAMPO)
                    {
                        Campo itemCampo = (Campo)itemObjeto;
                        writer.WriteElementString("Alignment", Convert.ToString(Convert.ToInt16(itemCampo.ConfigFont.Alineacion)));
                        writer.WriteElementString("Font", fontConv.ConvertToInvariantString(itemCampo.ConfigFont.Fuente));
                        writer.WriteElementString("ForeColor", colorConv.ConvertToInvariantString(itemCampo.ConfigFont.Color));
                        writer.WriteElementString("FieldType", Convert.ToString(Convert.ToInt16(itemCampo.TipoCampo)));
                        writer.WriteElementString("Text", itemCampo.Text);
                    }
                    else
                    {
                        // The object's picture is converted the same way as the panel background;
                        // null becomes an empty element.
                        buffer = ConvertirImagen(itemObjeto.Image);
                        writer.WriteStartElement("BackgroundImage");
                        writer.WriteBase64(buffer, 0, buffer.Length);
                        writer.WriteEndElement();
                        writer.WriteElementString("ImageDesign", Convert.ToString(Convert.ToInt16(itemObjeto.BackgroundImageLayout)));
                    }
                    // Closes this object's element so the next object starts a new one under the
                    // root.
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();
            }
        }

        /// <summary>
        /// Obtener imagen del panel.
        /// </summary>
        /// <returns>Bitmap</returns>
        internal Bitmap ObtenerImagen()
        {
            // The bitmap has no alpha channel, so any transparency in the objects is flattened
            // onto the background.
            Bitmap bmp = new Bitmap(Width, Height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Fills the colour first, since the background image may not cover the whole
                // panel.
                g.FillRectangle(new SolidBrush(BackColor), ClientRectangle);
                if (image != null)
                {
                    //Colocamos la imagen de fondo
                    PintarImagen(g, image, BackgroundImageLayout);
                }
            }
            //Colocamos los objetos en el Bitmap
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                // Index 0 of a control collection is the front-most control, so drawing from the
                // last index down to 0 paints back to front and leaves the topmost object on top.
                this.Controls[i].DrawToBitmap(bmp, this.Controls[i].Bounds);
            }
            return bmp;
        }

        /// <summary>
        /// Borrar seleccionados.
        /// </summary>
        internal void BorrarSeleccionados()
        {
            // After RemoveAt the following item shifts into slot i, so i is stepped back to test
            // it; with items 0 and 1 both selected, both are removed in turn.
            for (int i = 0; i < lstObjetos.Count; i++)
            {
                if (lstObjetos[i].Seleccionado)
                {
                    // Removing from the panel first and then from the list keeps the two
                    // collections matched.
                    Controls.Remove(lstObjetos[i]);
                    lstObjetos.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Pintar imagen.
        /// </summary>
        /// <param name="gr">Objeto Gráfico</param>
        /// <param name="img">Imagen</param>
        /// <param name="layout">Posición</param>
        private void PintarImagen(Graphics gr, Image img, ImageLayout layout)
        {
            // Copy of the image resized by factor, for example 100 by 50 at factor 2 becomes 200
            // by 100; Center, None and Tile draw this copy.
            Image tmp = new Bitmap(img, new Size((int)(img.Width * factor), (int)(img.Height * factor)));
            if (layout == ImageLayout.Center)
            {
                int ancho = 0;
                // Centring only when the scaled image is smaller; a larger one starts at 0 on that
                // axis, for example width 400 and image 200 give an offset of 100.
                if (tmp.Width < Width)
                {
                    ancho = (Width - tmp.Width) / 2;
                }
                int alto = 0;
                if (tmp.Height < Height)
                {
                    alto = (Height - tmp.Height) / 2;
                }
                gr.DrawImageUnscaled(tmp, new Point(ancho, alto));
            }
            else if (layout == ImageLayout.None)
            {
                gr.DrawImageUnscaled(tmp, new Point(0, 0));
            }
            else if (layout == ImageLayout.Stretch)
            {
                // Stretch uses the original image, since it is drawn to fill the client area
                // whatever its size.
                gr.DrawImage(img, ClientRectangle);
            }
            else if (layout == ImageLayout.Tile)
            {
                // Repeats the scaled copy from the top-left corner across the whole client area.
                TextureBrush tb = new TextureBrush(tmp);
                tb.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                gr.FillRectangle(tb, ClientRectangle);
                tb.Dispose();
            }
            else if (layout == ImageLayout.Zoom)
            {
                // Zoom delegates resizing to EscalarImagen with the panel's width and height and
                // draws the result at the origin.
                Bitmap imgPalletized = Indexando.ImagePalettized.EscalarImagen(img, Width, Height);
                gr.DrawImage(imgPalletized, new Point(0, 0));
                imgPalletized.Dispose();
            }
            tmp.Dispose();
        }

        /// <summary>
        /// Liberar los objetos del panel y sus imágenes.
        /// </summary>
        private void LiberarObjetos()
        {
            foreach (var item in lstObjetos)
            {
                if (item.Image != null)
                {
                    item.Image.Dispose();
                }
                item.Dispose();
            }
        }

        /// <summary>
        /// Convertir imagen en byte[].
        /// </summary>
        /// <param name="img">Imagen</param>
        /// <returns>Byte[]</returns>
        private byte[] ConvertirImagen(Image img)
        {
            if (img != null)
            {
                // Uses the type converter registered for the image's runtime type to turn it into
                // bytes.
                return (byte[])TypeDescriptor.GetConverter(img.GetType()).ConvertTo(img, typeof(byte[]));
            }
            // An empty array, not null, so Guardar can write it and Abrir reads it back as no
            // image.
            return new byte[0];
        }
    }
    /// <summary>
    /// Reporting no properties stops a property grid from expanding the image into sub-properties.
    /// </summary>
    public class MyImageConverter : ImageConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return false;
        }
    }
    /// <summary>
    /// Reporting no properties stops a property grid from expanding the font into sub-properties.
    /// </summary>
    public class MyFontConverter : FontConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return false;
        }
    }
}

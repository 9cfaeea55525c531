/*
 * Draws one layout element and lets the user select, drag and resize it with the mouse. Painting
 * runs in OnPaintBackground: shadow, fill, image, border, then hover and selection marks, all
 * scaled by the parent PanelDisenio's Factor through ObtenerFactor. The mouse handlers keep a drag
 * state in puntoIncio, moviendo and redimensionando. They apply one clamped offset to every
 * selected object in the parent's LstObjetos, so a group moves or resizes together. OnMouseUp
 * either ends a drag or, if no drag started, toggles selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Indexando;
using static ColorAdvertisingDesigner.Controls.ExpandableProperties;

namespace ColorAdvertisingDesigner.Controls
{
    public class Objeto : Panel
    {
        #region Eventos
        public delegate void SelectionChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised on every assignment to Seleccionado, even when the value does not change.
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;
        #endregion

        #region Variables Privadas
        /// <summary>
        /// Client-coordinate point where the current left-button drag began; Point.Empty means no
        /// drag has started, and OnMouseUp reads that as a plain click.
        /// </summary>
        private Point puntoIncio = Point.Empty;
        private Pen boliSeleccion = new Pen(Brushes.Black, 2);

        //Per resize
        private bool redimensionando = false;
        /// <summary>
        /// Together with redimensionando, locks the drag into one mode once it starts, so a move
        /// that passes over the size grip does not become a resize, and the reverse. Both are
        /// cleared on mouse up and mouse leave.
        /// </summary>
        private bool moviendo = false;

        /// <summary>
        /// Bottom-right square used both as the resize hit area in OnMouseMove and as the size grip
        /// drawn while hovered.
        /// </summary>
        private Size sizeResize = new Size(15, 15);

        private bool seleccionado = false;
        protected bool cursorDentro = false;

        /// <summary>
        /// Static, so one minimum size is shared by every Objeto and checked during resizing.
        /// </summary>
        private static Size sizeMin = new Size(40, 40);

        private PropertyDesign propDesign = new PropertyDesign();
        private PropertyBorde propBorde = new PropertyBorde();

        protected Image image = null;

        /// <summary>
        /// Base shadow offset in pixels, multiplied by 1 or 2 depending on the parent's factor.
        /// </summary>
        protected int distanciaSombra = 5;

        protected TIPO tipo;
        #endregion

        #region Constructores
        public Objeto()
		{
            this.DoubleBuffered = true;
            // SupportsTransparentBackColor is required before BackColor can be set to Transparent
            // below, and UpdateStyles applies the new styles to the window.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.Opaque, false);
            this.UpdateStyles();

            // A transparent back colour lets base.OnPaintBackground show the parent behind the
            // rounded corners and the strip beside the shadow.
            this.BackColor = Color.Transparent;
        }
        #endregion

        #region Propietats
        public enum TIPO
        {
            TEXTO = 1,
            CAMPO = 2,
            IMAGEN = 3
        }

        [Category("Varios")]
        public PropertyDesign ConfigDesign
        {
            get { return propDesign; }
            set { propDesign = value; }
        }

        [Category("Varios")]
        public PropertyBorde ConfigBorde
        {
            get { return propBorde; }
            set { propBorde = value; }
        }

        [Browsable(false)]
        public static Size SizeMin
        {
            get
            {
                return Objeto.sizeMin;
            }
            set
            {
                Objeto.sizeMin = value;
            }
        }

        [Browsable(false)]
        public bool Seleccionado
        {
            get 
            { 
                return seleccionado; 
            }
            set 
            { 
                seleccionado = value;

                if (SelectionChanged != null)
                    SelectionChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Read-only here; derived classes set it through the protected tipo field.
        /// </summary>
        [Browsable(false)]
        public TIPO Tipo
        {
            get
            {
                return tipo;
            }
        }

        [Browsable(false)]
        public virtual Image Image
        {
            get
            {
                return this.image;
            }
            set
            {
                this.image = value;
            }
        }
        #endregion

        #region Eventos Herencias
        /// <summary>
        /// Painting order matters: the shadow goes under the fill, the image over the fill, and the
        /// border over the image's edges. The hover tint goes over everything, and the selection
        /// frame is drawn on the parent.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // The parent's factor is mapped so that 0.5 gives 1 and any other value, including 1
            // when there is no parent, gives 2. With a 0.5 factor the 5-pixel shadow stays 5
            // pixels; otherwise it becomes 10.
            float Factor = ObtenerFactor();

            //Fer que si el fii es 0.5 els tamanys es mantinguin del 75%
            if (Factor == 0.5f)
                Factor = 1f;
            else
                Factor = 2f;

            Rectangle rec = this.ClientRectangle;

            // The fill area is shrunk by the shadow distance and the shadow is the same size
            // shifted by that distance. For a 100x80 control with distance 10, the fill is
            // (0,0,90,70) and the shadow is (10,10,90,70), so it shows only on the right and
            // bottom.
            if (ConfigDesign.Sombra)
            {
                int Distancia = (int)(distanciaSombra * Factor);

                rec.Width -= Distancia;
                rec.Height -= Distancia;

                Rectangle TestRec = this.ClientRectangle;

                TestRec.X += Distancia;
                TestRec.Y += Distancia;
                TestRec.Width -= Distancia;
                TestRec.Height -= Distancia;

                if (ConfigDesign.Rounded)
                {
                    // Convert.ToInt16 rounds the scaled radius to the nearest whole number and
                    // throws OverflowException outside the Int16 range.
                    using (GraphicsPath path2 = GetPath(TestRec, Convert.ToInt16(ConfigDesign.Radio * Factor)))
                    using (SolidBrush brushSombra = new SolidBrush(Color.FromArgb(200, Color.Black)))
                        e.Graphics.FillPath(brushSombra, path2);
                }
                else
                    using (SolidBrush brushSombra = new SolidBrush(Color.FromArgb(200, Color.Black)))
                        e.Graphics.FillRectangle(brushSombra, TestRec);
            }

            // A 1-pixel rectangle outline covers Width+1 by Height+1 pixels, so the area is shrunk
            // by one to keep the right and bottom edges inside the control. PintarImagen repeats
            // this so the image fits the same area.
            if (ConfigBorde.Borde && ConfigBorde.Tamanio * Factor == 1)
            {
                rec.Width--;
                rec.Height--;
            }

            if (ConfigDesign.Rounded)
            {
                using (GraphicsPath path = GetPath(rec, Convert.ToInt16(ConfigDesign.Radio * Factor)))
                using (SolidBrush brushFondo = new SolidBrush(ConfigDesign.Color))
                    e.Graphics.FillPath(brushFondo, path);
            }
            else
            {
                using (SolidBrush brushFondo = new SolidBrush(ConfigDesign.Color))
                    e.Graphics.FillRectangle(brushFondo, rec);
            }

            if (image != null)
            {
                // The image is placed according to the inherited BackgroundImageLayout and clipped
                // to the fill shape.
                PintarImagen(e.Graphics, image, this.BackgroundImageLayout);
            }

            if (ConfigBorde.Borde)
            {
                Pen bolitaBorde = new Pen(ConfigBorde.Color, ConfigBorde.Tamanio * Factor);
                // Inset keeps the whole border width inside rec instead of centring it on the
                // edge.
                bolitaBorde.Alignment = PenAlignment.Inset;
                if (ConfigDesign.Rounded)
                {
                    using (GraphicsPath path = GetPath(rec, Convert.ToInt16(ConfigDesign.Radio * Factor)))
                        e.Graphics.DrawPath(bolitaBorde, path);
                }
                else
                {
                    e.Graphics.DrawRectangle(bolitaBorde, rec);
                }
                bolitaBorde.Dispose();
            }

            // While the cursor is over the control, a translucent blue tint covers it entirely and
            // the resize grip marks the area that OnMouseMove treats as the resize handle.
            if (cursorDentro)
            {
                using (SolidBrush brushEncima = new SolidBrush(Color.FromArgb(64, Color.Blue)))
                    e.Graphics.FillRectangle(brushEncima, new Rectangle(0, 0, this.Width, this.Height));
                ControlPaint.DrawSizeGrip(e.Graphics, Color.White, new Rectangle(this.Width - sizeResize.Width, this.Height - sizeResize.Height, sizeResize.Width, sizeResize.Height));
            }

            if (Seleccionado)
            {
                // The frame is 10 pixels outside the control's bounds, so it is drawn on the
                // parent's surface. The parent refreshes after every move or resize, which clears
                // the frames drawn at old positions.
                Rectangle Rectangulo = this.Bounds;
                Rectangulo.Inflate(10, 10);
                boliSeleccion.Brush = Brushes.Red;
                using (Graphics grParent = this.Parent.CreateGraphics())
                    grParent.DrawRectangle(boliSeleccion, Rectangulo);
            }
        }

        /// <summary>
        /// On the first left-button move, this records puntoIncio. Each later move computes the
        /// offset from that point and applies it as a move or as a resize.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Exceptions from the steps below, such as the cast when the parent is not a
            // PanelDisenio, are caught and ignored.
            try
            {
                base.OnMouseMove(e);
                cursorDentro = true;
                bool estoyEnResisze = true;

                // The cursor counts as over the resize handle only inside the bottom-right
                // sizeResize square; any other point shows the hand cursor and allows a move.
                if (e.Location.Y >= this.Height - sizeResize.Height)
                {
                    if (e.Location.X >= this.Width - sizeResize.Width)
                    {
                        this.Cursor = Cursors.SizeNWSE; //POnem la fletxa de resize
                    }
                    else
                    {
                        this.Cursor = Cursors.Hand; //POnem la mao
                        estoyEnResisze = false;
                    }
                }
                else
                {
                    this.Cursor = Cursors.Hand; //POnem la mao
                    estoyEnResisze = false;
                }


                // Only an exact Control modifier keeps the existing selection; with Ctrl+Shift,
                // other objects are deselected as with no key.
                if (e.Button == MouseButtons.Left)
                {
                    //Si prememos sin la tecla Control y el objeto esta sin seleccionar deseleccionamos todos.
                    if (Control.ModifierKeys != Keys.Control && Seleccionado == false)
                    {
                        ((PanelDisenio)Parent).DeseleccionarObjetos(this);
                    }

                    Seleccionado = true;

                    // The first drag step only stores the grab point, so the control does not jump
                    // on the initial press.
                    if (puntoIncio == Point.Empty)
                        puntoIncio = e.Location;
                    else
                    {
                        // During a move the control follows the mouse, so the mouse's client
                        // position returns to puntoIncio. The offset from the fixed grab point
                        // therefore equals the latest step.
                        Point punto2 = e.Location;
                        int X = punto2.X - puntoIncio.X;
                        int Y = punto2.Y - puntoIncio.Y;

                        if (moviendo || (!estoyEnResisze))
                        {
                            #region Mover
                            // The offset is clamped against each selected object in turn, so the
                            // whole group moves by the largest step that keeps every object inside
                            // the panel.
                            if (redimensionando == false)
                            {


                                foreach (var objeto in ((PanelDisenio)Parent).LstObjetos)
                                {
                                    if (objeto.seleccionado)
                                    {
                                        Rectangle recPanel = new Rectangle(0, 0, ((PanelDisenio)Parent).Width, ((PanelDisenio)Parent).Height);
                                        Rectangle recActual = new Rectangle(objeto.Left + X, objeto.Top + Y, objeto.Width, objeto.Height);

                                        if (recPanel.Contains(recActual) == false)
                                        {
                                            // The sign of X picks the edge to stop at. With a
                                            // panel 500 wide, an object whose Right is 490 and X =
                                            // 20 gives X = 10; with Left = 3 and X = -8, it gives
                                            // X = -3.
                                            if (recActual.Left < 0 || recActual.Right > recPanel.Width)
                                            {
                                                if (X > 0)
                                                    X = (recPanel.Width) - objeto.Right;
                                                else
                                                    X = -objeto.Left;
                                            }

                                            if (recActual.Top < 0 || recActual.Bottom > recPanel.Height)
                                            {
                                                if (Y > 0)
                                                    Y = recPanel.Height - objeto.Bottom;
                                                else
                                                    Y = -objeto.Top;
                                            }
                                        }
                                    }
                                }




                                // The clamped offset is applied to this control first, then to the
                                // other selected objects, so all keep their relative positions.
                                this.Left += X;
                                this.Top += Y;
                                moviendo = true;

                                foreach (var objeto in ((PanelDisenio)Parent).LstObjetos)
                                {
                                    if ((objeto.Equals(this) == false) && (objeto.seleccionado))
                                    {
                                        objeto.Left += X;
                                        objeto.Top += Y;
                                    }
                                }

                                // Refresh repaints the parent at once, erasing selection frames
                                // drawn at the previous positions.
                                Parent.Refresh();
                            }
                            #endregion
                        }

                        // Resizing starts only when the first drag step is inside the handle and
                        // no move has begun. Once started, it continues even if the cursor leaves
                        // the handle.
                        if ((redimensionando || estoyEnResisze) && moviendo == false)
                        {
                            #region Redimenzionar
                            // Only the right and bottom edges can cross the panel because a resize
                            // keeps Left and Top fixed.
                            foreach (var objeto in ((PanelDisenio)Parent).LstObjetos)
                            {
                                if (objeto.seleccionado)
                                {
                                    Rectangle recPanel = new Rectangle(0, 0, ((PanelDisenio)Parent).Width, ((PanelDisenio)Parent).Height);
                                    Rectangle recActual = new Rectangle(objeto.Left, objeto.Top, objeto.Width + X, objeto.Height + Y);


                                    if (recPanel.Contains(recActual) == false)
                                    {
                                        if (recActual.Right > recPanel.Width)
                                        {
                                            if (X > 0)
                                                X = recPanel.Width - objeto.Right;
                                            else
                                                X = -objeto.Left;
                                        }

                                        if (recActual.Bottom > recPanel.Height)
                                        {
                                            if (Y > 0)
                                                Y = recPanel.Height - objeto.Bottom;
                                            else
                                                Y = -objeto.Top;
                                        }
                                    }

                                    // Any selected object that would reach the minimum blocks that
                                    // axis for the whole group. A width of 42 with X = -5 gives
                                    // 37, so X becomes 0 and the width stays 42 instead of
                                    // stopping at 40.
                                    if (recActual.Width <= sizeMin.Width)
                                    {
                                        X = 0;
                                    }
                                    if (recActual.Height <= sizeMin.Height)
                                    {
                                        Y = 0;
                                    }
                                }
                            }

                            this.Width += X;
                            this.Height += Y;

                            foreach (var objeto in ((PanelDisenio)Parent).LstObjetos)
                            {
                                if ((objeto.Equals(this) == false) && (objeto.seleccionado))
                                {
                                    objeto.Width += X;
                                    objeto.Height += Y;
                                }
                            }

                            redimensionando = true;
                            // The control does not move during a resize, so the grab point is
                            // moved to the current mouse position to make the next offset
                            // incremental.
                            puntoIncio = e.Location;
                            Parent.Refresh();


                            #endregion
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ends a drag, or treats the release as a click when no drag step recorded a start point.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (puntoIncio == Point.Empty)//Es solo click
            {
                // Without exactly the Control key, every other object is deselected before
                // toggling this one, giving single selection; with Ctrl the click adds to or
                // removes from the group.
                if (Control.ModifierKeys != Keys.Control)
                {
                    ((PanelDisenio)Parent).DeseleccionarObjetos(this);
                }

                Seleccionado = !Seleccionado;
            }
            else
            {
                puntoIncio = Point.Empty;
            }

            moviendo = false;
            redimensionando = false;

            // Invalidating the parent and its children redraws everything, so selection frames
            // match the new state.
            Parent.Invalidate(true);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            cursorDentro = true;
            this.Invalidate();
        }

        /// <summary>
        /// Ends the move or resize mode but keeps puntoIncio, so a left-button drag that re-enters
        /// continues from the stored grab point.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            cursorDentro = false;
            this.Invalidate();

            moviendo = false;
            redimensionando = false;
        }
        #endregion

        #region Metodos Privados
        /// <summary>
        /// Builds a rounded rectangle from four corner arcs. A radius of zero or less gives a plain
        /// rectangle.
        /// </summary>
        GraphicsPath GetPath(Rectangle rec, int radio)
        {
            int X = rec.X;
            int Y = rec.Y;
            int iAnchura = rec.Width;
            int iAltura = rec.Height;
            int iRadio = 0;

            // AddArc takes the size of the arc's bounding square, so the radius is doubled. A
            // radius of 10 gives 20-pixel corner squares, capped at the rectangle's width and
            // height.
            iRadio = radio << 1;

            GraphicsPath path = new GraphicsPath();

            if (iRadio > 0)
            {
                if (iRadio > iAltura)
                    iRadio = iAltura;
                if (iRadio>iAnchura)
                    iRadio = iAnchura;

                // The arcs go clockwise from the top-left; CloseFigure adds the straight edge from
                // the last arc back to the first.
                path.AddArc(X, Y, iRadio, iRadio, 180, 90);     //Esquerra Amunt
                path.AddArc((X + iAnchura) - iRadio, Y, iRadio, iRadio, 270, 90);  //Dreta Amunt
                path.AddArc((X + iAnchura) - iRadio, Y + iAltura - iRadio, iRadio, iRadio, 0, 90);//Dreta Avall
                path.AddArc(X, Y + iAltura - iRadio, iRadio, iRadio, 90, 90); //Esquerra avall
                path.CloseFigure();
            }
            else
            {
                path.AddRectangle(rec);
            }
            return path;
        }

        /// <summary>
        /// Scales the image by the raw factor, then remaps the factor as OnPaintBackground does. It
        /// recomputes the fill area, clips to it and draws the image in the chosen layout.
        /// </summary>
        void PintarImagen(Graphics gr, Image img, ImageLayout layout)
        { 
            float Factor = ObtenerFactor();

            //Primer escalem la imatge perque sigui del tamany corresponen en el ffi actual.
            if (img.Palette.Entries.Length > 255)
            {
                //Fer transparent el 255
                ColorPalette paleta = img.Palette;
                // Image.Palette returns a copy, so the changed palette must be assigned back. This
                // makes entry 255 of the caller's image transparent for all later uses.
                paleta.Entries[255] = Color.Transparent;
                img.Palette = paleta;
            }

            // Scaled before the factor is remapped, so a 200x100 image at factor 0.5 becomes
            // 100x50.
            Image Imagen = new Bitmap(img, new Size((int)(img.Width * Factor), (int)(img.Height * Factor)));
            
            if (Factor == 0.5f) //Fer que si el fii es 0.5 els tamanys es mantinguin del 75%
                Factor = 1f;
            else
                Factor = 2f;

            // The area is reduced by the border and shadow exactly as in OnPaintBackground, so the
            // image covers only the filled shape.
            Rectangle rec = this.ClientRectangle;

            #region rounded o borde o sombre ho redueixen
            if (ConfigBorde.Borde && ConfigBorde.Tamanio * Factor == 1)
            {
                rec.Width--;
                rec.Height--;
            }

            if (ConfigDesign.Sombra)
            {
                int Distancia = (int)(distanciaSombra * Factor);

                rec.Width -= Distancia;
                rec.Height -= Distancia;
            }

            #endregion

            // The clip keeps the image inside the rounded corners, or off the shadow strip, when
            // either is enabled.
            if (ConfigDesign.Rounded)
            {
                Region path = new Region(GetPath(rec, Convert.ToInt16(ConfigDesign.Radio * Factor)));
                gr.Clip = path;
            }
            else if (ConfigDesign.Sombra)
            {
                Region path = new Region(rec);
                gr.Clip = path;
            }

            if (layout == ImageLayout.Center)
            {
                Size sizeCentrado = rec.Size;

                // Centring subtracts the shadow from rec again. For a 200x100 control with shadow
                // distance 10, rec is 190x90, the centring box is 180x80, and a 100x50 image lands
                // at (40,15). An image larger than the box on an axis starts at 0 on that axis.
                int iParche = (int)(Factor);

                if (ConfigDesign.Sombra)
                {
                    sizeCentrado.Width -= (distanciaSombra * iParche);
                    sizeCentrado.Height -= (distanciaSombra * iParche);
                }

                int x = 0;
                if (Imagen.Width < sizeCentrado.Width)
                {
                    x = (sizeCentrado.Width - Imagen.Width) / 2;
                }

                int y = 0;
                if (Imagen.Height < sizeCentrado.Height)
                {
                    y = (sizeCentrado.Height - Imagen.Height) / 2;
                }

                gr.DrawImageUnscaled(Imagen, new Point(x, y));
            }
            else if (layout == ImageLayout.None)
            {
                gr.DrawImageUnscaled(Imagen, new Point(0, 0));
            }
            else if (layout == ImageLayout.Stretch)
            {
                // Stretch draws the unscaled source image resized to fill rec, so the factor has
                // no effect here.
                gr.DrawImage(img, rec);
            }
            else if (layout == ImageLayout.Tile)
            {
                // Tile repeats the factor-scaled bitmap from the origin across rec.
                TextureBrush brush = new TextureBrush(Imagen);
                brush.WrapMode = WrapMode.Tile;
                gr.FillRectangle(brush, rec);
                brush.Dispose();
            }
            else if (layout == ImageLayout.Zoom)
            {
                // Zoom draws the bitmap returned by ImagePalettized.EscalarImagen for rec's size
                // at the top-left corner.
                Bitmap imagenRes = ImagePalettized.EscalarImagen(img, rec.Width, rec.Height);
                gr.DrawImage(imagenRes, new Point(0, 0));
                imagenRes.Dispose();
            }

            #region Rounded o Sombre
            // The clip is reset so the border and hover tint, painted after this call, are not
            // clipped to the fill shape.
            if (ConfigDesign.Rounded || ConfigDesign.Sombra)
            {
                gr.ResetClip();
            }

            Imagen.Dispose();
            #endregion

          }

        /// <summary>
        /// Returns 1 when there is no parent; otherwise it casts the parent to PanelDisenio and
        /// uses its Factor, which throws InvalidCastException for any other parent type.
        /// </summary>
        protected float ObtenerFactor()
        {
            float factor = 1;
            if (this.Parent != null)
                factor = ((PanelDisenio)Parent).Factor;
            return factor;
        }
        #endregion
    }
}

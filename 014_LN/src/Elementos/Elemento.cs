/*
 * Defines the base design element of a label panel: an anchor point and size held in internal
 * units, a rotation that decides how the occupied rectangle extends from that anchor, and flags
 * for selection, locking and hover shading. The coordinates shown in the property grid are the
 * internal ones divided by the static unit scale and zoom factor, while Bounds, Location and Size
 * work in internal units. Every element registers itself as an application message filter, so each
 * mouse message is tested against its rotated Bounds to raise the hover and leave events and to
 * toggle shading. Selection is mirrored into a static list on Design, and the painting methods
 * read that list to colour the first selected element differently from the rest.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace LN.Elementos
{
    /// <summary>
    /// clase base Elemento
    /// </summary>
    public class Elemento : ICloneable, IMessageFilter
    {
        #region ENUMERAS

        /// <summary>
        /// enumerado con los rotaciones posibles de los elementos
        /// </summary>
        public enum ROTACION
        {
            /// <summary>
            /// Each value equals its angle in degrees; IdRotacion gives the 0–3 index instead.
            /// </summary>
            R_0 = 0,
            R_90 = 90,
            R_180 = 180,
            R_270 = 270
        }

        /// <summary>
        /// enumerado con todos los tipos de elementos posibles
        /// </summary>
        public enum TIPO_ELEMENTO
        {
            TEXTO, IMAGEN, LINEA, RECTANGULO, CIRCULO, CAMPO, CODIGO_BARRAS, TRAZABILIDAD
        }
#endregion

        #region CAMPOS

        // campos 
        protected int idElemento;
        protected string nombreCampo;
        protected string agrupacion;
        /// <summary>
        /// Shared by all elements. Left, Top, Width and Height divide by it, so it must hold a
        /// nonzero value before any of them is read.
        /// </summary>
        protected static int escalaUnidades;
        /// <summary>
        /// Shared panel limits in internal units; Left, Top, RotLeft and RotTop refuse moves that
        /// would take the element out of them.
        /// </summary>
        protected static Rectangle recLimites;
        /// <summary>
        /// x and y are the rotation anchor, not always the top-left corner: for R_90 the bounds lie
        /// left of x, for R_180 left of x and above y, for R_270 above y.
        /// </summary>
        protected int x;
        protected int y;
        protected int width;
        protected int height;
        protected ROTACION rotacion;
        protected bool seleccionado;
        protected bool bloqueado;
        protected Pen lapizTrazo;   //lápiz con el que las subclases trazan el elemento
        protected Point puntoSeleccion;
        protected bool sombrear;
        /// <summary>
        /// Screen position of the design panel; PreFilterMessage subtracts it from the cursor
        /// position to get panel coordinates.
        /// </summary>
        private static Point puntoPanelDesign;
        private int factorElemento;

        // para pintar el borde de seleccion
        protected static Pen boliSeleccion = new Pen(Brushes.Black, 2);

        private static Pen boliEfecto = new Pen(Brushes.White, 2);

        private LN.Designs.Design design;

        /// <summary>
        /// Zoom multiplier shared by all elements; it multiplies with escalaUnidades in Left and
        /// Top and sizes the padlock icon.
        /// </summary>
        protected static int factor = 1;
        #endregion CAMPOS

        #region DELEGADOS

        public delegate void MouserHoverEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised from PreFilterMessage only when the cursor enters Bounds, not on every move
        /// inside it.
        /// </summary>
        public event MouserHoverEventHandler MouserHover;

        public delegate void MouserLeaveEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised only when the cursor leaves Bounds after having been inside it.
        /// </summary>
        public event MouserLeaveEventHandler MouserLeave;

        #endregion DELEGADOS

        #region PROPIEDADES

        /// <summary>
        /// devuelve la columna de colocacion del elemento en el panel
        /// </summary>
        [DisplayName("X")]
        [Description("InfoX")]
        [Category("PosTam")]
        public virtual int Left
        {
            // Integer division truncates: with escalaUnidades 8 and factor 1, x = 100 reads as 12.
            get { return x / escalaUnidades / factor; }
            set
            {
                // The display value is scaled back to internal units, so with the scale above,
                // writing 12 stores 96 and not the original 100.
                value = value * escalaUnidades * factor;
                if (!bloqueado)
                {
                    // The candidate Bounds gets the same X shift that CalcularRectanguloRotado
                    // applies for R_90 and R_180, so the test sees where the rotated element would
                    // really lie.
                    Rectangle recRot = Bounds;
                    if (rotacion == ROTACION.R_90)
                    {
                        recRot.X = value - this.Size.Height;
                    }
                    else if (rotacion == ROTACION.R_180)
                    {
                        recRot.X = value - this.Size.Width;
                    }
                    else
                    {
                        recRot.X = value;
                    }

                    // A move that keeps the element wholly inside the limits is always accepted.
                    if (recLimites.Contains(recRot))
                    {
                        x = value;
                    }
                    else
                    {
                        // Otherwise the move is accepted only if it does not widen the union of
                        // limits and element, so a partly outside element can still be dragged
                        // back in. Example: limits 0–1000 and an element at X −50 with width 100
                        // give a union width of 1050; moving to X −20 gives 1020 and is accepted,
                        // moving to X −80 gives 1080 and is refused.
                        Rectangle rUniones = Rectangle.Union(recLimites, this.Bounds);
                        if (Rectangle.Union(recLimites, recRot).Size.Width <= rUniones.Size.Width)
                        {
                            x = value;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// devuelve la fila de colocacion del elemento en el panel
        /// </summary>
        [DisplayName("Y")]
        [Description("InfoY")]
        [Category("PosTam")]
        public virtual int Top
        {
            get { return y / escalaUnidades / factor; }
            set
            {
                value = value * escalaUnidades * factor;
                if (!bloqueado)
                {
                    // Same scheme as Left, applied vertically: R_180 and R_270 are the rotations
                    // whose Bounds extend above y, hence the shift by the height and by the width.
                    Rectangle recRot = Bounds;
                    if (rotacion == ROTACION.R_180)
                    {
                        recRot.Y = value - Size.Height;
                    }
                    else if (rotacion == ROTACION.R_270)
                    {
                        recRot.Y = value - Size.Width;
                    }
                    else
                    {
                        recRot.Y = value;
                    }

                    if (recLimites.Contains(recRot))
                    {
                        y = value;
                    }
                    else
                    {
                        // Accepted when the union height does not grow, so a partly outside
                        // element can move back toward the limits.
                        Rectangle rUniones = Rectangle.Union(recLimites, this.Bounds);
                        if (Rectangle.Union(recLimites, recRot).Size.Height <= rUniones.Size.Height)
                        {
                            y = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// devuelve la anchura del elemento del panel
        /// </summary>
        [DisplayName("Ancho")]
        [Description("InfoAncho")]
        [Category("PosTam")]
        public virtual int Width
        {
            // Internal width scaled down by both factors; Size holds the unscaled value.
            get { return width / escalaUnidades / factor; }
            set
            { }
        }

        /// <summary>
        /// devuelve la altura del elemento del panel
        /// </summary>
        [DisplayName("Alto")]
        [Description("InfoAlto")]
        [Category("PosTam")]
        public virtual int Height
        {
            get { return height / escalaUnidades / factor; }
            set
            { }
        }

        /// <summary>
        /// devuelve la rotacion del elemento del panel
        /// </summary>
        [DisplayName("Rotacion")]
        [Description("InfoRotacion")]
        [Category("Otros")]
        public virtual ROTACION Rotacion
        {
            get { return rotacion; }
            set { rotacion = value; }
        }

        /// <summary>
        /// propiedad para bloquear el elemento
        /// </summary>
        [DisplayName("Bloqueado")]
        [Description("InfoBloqueado")]
        [Category("Otros")]
        public virtual bool Bloqueado
        {
            // Read by the Left and Top setters and shown as the padlock in PintarSeleccion.
            get { return bloqueado; }
            set { bloqueado = value; }
        }

        /// <summary>
        /// 0: 0
        /// 1: 90
        /// 2: 180
        /// 3: 270
        /// </summary>
        [Browsable(false)]
        public int IdRotacion
        {
            get
            {
                // R_270, and any value outside the enum, falls to the default and gives 3.
                switch (rotacion)
                {
                    case ROTACION.R_0:
                        return 0;
                    case ROTACION.R_90:
                        return 1;
                    case ROTACION.R_180:
                        return 2;
                    default:
                        return 3;
                }
            }
        }

        [Browsable(false)]
        public string NombreCampo
        {
            get { return nombreCampo; }
            set { nombreCampo = value; }
        }

        [Browsable(false)]
        public string Agrupacion
        {
            get { return agrupacion; }
            set { agrupacion = value; }
        }

        /// <summary>
        /// propiedad para establecer y devolver el tamano
        /// </summary>
        [Browsable(false)]
        public virtual Size Size
        {
            // Raw internal size, unrotated; Bounds swaps the two values for R_90 and R_270.
            get { return new Size(width, height); }
            set
            {
                width = value.Width;
                height = value.Height;
            }
        }

        /// <summary>
        /// ID del elemento del panel
        /// </summary>
        [Browsable(false)]
        public int IdElemento
        {
            get { return idElemento; }
        }

        /// <summary>
        /// devuelve el punto mas a la derecha del elemento
        /// </summary>
        [Browsable(false)]
        public int Right
        {
            // Anchor plus the unrotated width, so for a rotated element it differs from
            // Bounds.Right.
            get { return this.x + this.width; }
        }

        /// <summary>
        /// devuelve el punto mas a la inferior del elemento
        /// </summary>
        [Browsable(false)]
        public int Bottom
        {
            // Anchor plus the unrotated height, so for a rotated element it differs from
            // Bounds.Bottom.
            get { return this.y + this.height; }
        }

        /// <summary>
        /// propiedad que devuelve el rectangulo de ocupacion del elemento
        /// </summary>
        [Browsable(false)]
        public virtual Rectangle Bounds
        {
            get
            {
                // Subclasses change the occupied area by overriding CalcularRectanguloRotado,
                // which every hit test and limit check here goes through.
                return CalcularRectanguloRotado(rotacion);
            }
        }

        [Browsable(false)]
        public Rectangle BoundsInversaRotados
        {
            get
            {
                // Same anchor with width and height swapped, but without the anchor shift that
                // Bounds applies for R_90 and R_270.
                return new Rectangle(x, y, this.height, this.width);
            }
        }

        /// <summary>
        /// propiedad para saber si el elemento esta seleccionado
        /// </summary>
        [Browsable(false)]
        public virtual bool Seleccionado
        {
            get { return seleccionado; }
            set
            {
                // Acting only on a real change keeps the element from being added to or removed
                // from Design's static list twice; list order matters because index 0 is painted
                // as the main selection.
                if (seleccionado != value)
                {
                    seleccionado = value;

                    if (seleccionado)
                        LN.Designs.Design.AddElementoSelecionado(this);
                    else
                        LN.Designs.Design.RemoveElementoSeleccionado(this);
                }
            }
        }

        /// <summary>
        /// propiedad para saber si el elemento esta sombreado
        /// </summary>
        [Browsable(false)]
        public bool Sombrear
        {
            get { return sombrear; }
            set { sombrear = value; }
        }

        /// <summary>
        /// guarda el punto de donde se ha cogido el elemento
        /// </summary>
        [Browsable(false)]
        public Point PuntoSeleccion
        {
            get { return puntoSeleccion; }
            set { puntoSeleccion = value; }
        }

        /// <summary>
        /// propiedad para guardar los limites del panel Design
        /// </summary>
        [Browsable(false)]
        public static Rectangle RecLimites
        {
            get { return recLimites; }
            set { recLimites = value; }
        }

        /// <summary>
        /// propiedad para guardar la posicion del panel del elemento Design[0]
        /// </summary>
        [Browsable(false)]
        public static Point PuntoPanelDesign
        {
            get { return puntoPanelDesign; }
            set { puntoPanelDesign = value; }
        }

        /// <summary>
        /// Point con las coordenadas del elemento
        /// </summary>
        [Browsable(false)]
        public virtual Point Location
        {
            get { return new Point(x, y); }
            set
            {
                // Writes the internal anchor directly, with none of the lock or limit checks that
                // Left and Top apply.
                this.x = value.X;
                this.y = value.Y;
            }
        }

        /// <summary>
        /// propiedad que devuelve la escala en milimetros de la impresora
        /// </summary>
        [Browsable(false)]
        public static int EscalaUnidades
        {
            get { return escalaUnidades; }
            set { escalaUnidades = value; }
        }

        [Browsable(false)]
        public static int Factor
        {
            get { return factor; }
            set { factor = value; }
        }

        [Browsable(false)]
        public int FactorElemento
        {
            get { return factorElemento; }
            set { factorElemento = value; }
        }

        [Browsable(false)]
        public virtual int RotTop
        {
            set
            {
                // Takes a value in internal units, without scaling, and turns it into the anchor,
                // adding an offset for the rotations whose Bounds extend above y.
                int y_ = this.y;
                if (rotacion == ROTACION.R_180)
                {
                    y_ = value + this.height;
                }
                else if (rotacion == ROTACION.R_270)
                {
                    y_ = value + this.width;
                }
                else
                {
                    y_ = value;
                }

                // The new anchor is tried and put back if the resulting Bounds are not wholly
                // inside recLimites; unlike Top, there is no allowance for an element that is
                // already partly outside.
                int yAnt = this.y;
                this.y = y_;
                if (!recLimites.Contains(Bounds))
                    this.y = yAnt;
            }
        }

        [Browsable(false)]
        public virtual int RotLeft
        {
            set
            {
                // Horizontal counterpart of RotTop: R_90 and R_180 are the rotations whose Bounds
                // extend left of x.
                int x_ = this.x;
                if (rotacion == ROTACION.R_90)
                {
                    x_ = value + this.height;
                }
                else if (rotacion == ROTACION.R_180)
                {
                    x_ = value + this.width;
                }
                else
                {
                    x_ = value;
                }

                // Tried and rolled back the same way as in RotTop.
                int xAnt = this.x;
                this.x = x_;
                if (!recLimites.Contains(Bounds))
                    this.x = xAnt;
            }
        }

        [Browsable(false)]
        public LN.Designs.Design Design
        {
            get { return design; }
            set { design = value; }
        }



        #endregion PROPIEDADES

        #region INICIALIZACION

        /// <summary>
        /// constructor por defecto
        /// </summary>
        public Elemento(int idElemento_)
        {
            idElemento = idElemento_;
            rotacion = ROTACION.R_0;
            this.seleccionado = false;
            this.sombrear = false;
            this.bloqueado = false;
            lapizTrazo = new Pen(Color.DarkGray);
            lapizTrazo.Width = 1;
            puntoSeleccion = Point.Empty;
            // From here on the element receives every message that the application's message loop
            // routes through filters, which drives MouserHover and MouserLeave.
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// constructor con parametros
        /// </summary>
        public Elemento(int idElemento_, int x_, int y_)
        {
            idElemento = idElemento_;
            // The anchor is taken in internal units and is not checked against recLimites.
            x = x_;
            y = y_;
            rotacion = ROTACION.R_0;
            this.seleccionado = false;
            this.sombrear = false;
            this.bloqueado = false;
            lapizTrazo = new Pen(Color.DarkGray);
            lapizTrazo.Width = 1;
            puntoSeleccion = Point.Empty;
            Application.AddMessageFilter(this);
        }

        #endregion INICIALIZACION

        #region METODOS

        /// <summary>
        /// devuelve los rectangulos segun la rotacion
        /// </summary>
        /// <returns></returns>
        protected virtual Rectangle CalcularRectanguloRotado(ROTACION rot)
        {
            // Example with x 100, y 50, width 40, height 10: R_0 gives (100,50,40,10), R_90 gives
            // (90,50,10,40), R_180 gives (60,40,40,10) and R_270 gives (100,10,10,40).
            if (rot == ROTACION.R_0)
                return new Rectangle(x, y, width, height);
            else if (rot == ROTACION.R_90)
                return new Rectangle(x - height, y, height, width);
            else if (rot == ROTACION.R_180)
                return new Rectangle(x - width, y - height, width, height);
            else
                return new Rectangle(x, y - width, height, width);
        }

        /// <summary>
        /// Builds a rotation around the anchor, so content drawn from (x, y) as if unrotated ends
        /// up inside Bounds.
        /// </summary>
        public virtual Matrix ConfigurarGraphics()
        {
            Matrix m = new Matrix();
            int rotacion_ = 0;
            // Angles in degrees, turning clockwise on screen because the y axis points down; R_0
            // keeps 0.
            if (rotacion == ROTACION.R_90)
            {
                rotacion_ = 90;
            }

            if (rotacion == ROTACION.R_180)
            {
                rotacion_ = 180;
            }
            else if (rotacion == ROTACION.R_270)
            {
                rotacion_ = 270;
            }

            m.RotateAt(rotacion_, new PointF(x, y));
            return m;
        }

        /// <summary>
        /// pintar el elemento, metodo virtual, hacer override por cada tipo de elemento.
        /// llamar siempre desde el metodo que redefina siempre a este con el parametro base
        /// </summary>
        /// <param name="gr">Graphics</param>
        public virtual void Pintar(Graphics gr)
        {
        }

        /// <summary>
        /// pinta la seleccion del elemento
        /// </summary>
        public virtual void PintarSeleccion(Graphics gr)
        {
            // Nothing is drawn for an unselected element.
            if (seleccionado)
            {
                boliSeleccion.DashStyle = DashStyle.Dash;
                Rectangle r = Bounds;
                // The frame sits 10 units outside Bounds on every side.
                r.Inflate(10, 10);
                // The first entry of Design's selection list is framed red and the others blue.
                if (LN.Designs.Design.ElementosSeleccionados.IndexOf(this) == 0)
                {
                    boliSeleccion.Brush = Brushes.Red;
                }
                else
                {
                    boliSeleccion.Brush = Brushes.Blue;
                }

                gr.DrawRectangle(boliSeleccion, r);
                if (bloqueado)
                {
                    // Padlock square of 26×factor, placed one unit below the frame top and ending
                    // 2×factor inside its right edge.
                    gr.DrawImage(Resource1.lock_closed, new Rectangle(r.Right - (28 * factor), r.Top + 1, 26 * factor, 26 * factor));
                }
                else
                {
                    gr.DrawImage(Resource1.lock_open, new Rectangle(r.Right - (28 * factor), r.Top + 1, 26 * factor, 26 * factor));
                }
            }
        }

        /// <summary>
        /// Draws the same frame as the other overload but does not set DashStyle itself, so it uses
        /// whatever style boliSeleccion last had. It then lays white 5-unit segments every 10 units
        /// clockwise around the frame: top left to right, right side downward, bottom right to
        /// left, left side upward. desplazamiento shifts where the pattern starts.
        /// </summary>
        public virtual void PintarSeleccion(Graphics gr, int desplazamiento)
        {
            if (seleccionado)
            {
                Rectangle r = Bounds;
                r.Inflate(10, 10);
                if (LN.Designs.Design.ElementosSeleccionados.IndexOf(this) == 0)
                {
                    boliSeleccion.Brush = Brushes.Red;
                }
                else
                {
                    boliSeleccion.Brush = Brushes.Blue;
                }

                gr.DrawRectangle(boliSeleccion, r);
                if (bloqueado)
                {
                    gr.DrawImage(Resource1.lock_closed, new Rectangle(r.Right - (28 * factor), r.Top + 1, 26 * factor, 26 * factor));
                }
                else
                {
                    gr.DrawImage(Resource1.lock_open, new Rectangle(r.Right - (28 * factor), r.Top + 1, 26 * factor, 26 * factor));
                }

                // Example: r.X 0, Right 30 and desplazamiento 0 draw 0–5, 10–15 and 20–25; the
                // next start at 30 fails the loop test because 35 > 30.
                for (int dPunto = r.X + desplazamiento; dPunto + 5 <= r.Right; )
                {
                    gr.DrawLine(boliEfecto, new Point(dPunto, r.Y), new Point(dPunto + 5, r.Y));
                    if (dPunto + 5 == r.Right)
                    {
                        break;
                    }

                    if (dPunto + 5 > r.Right)
                    {
                        dPunto += r.Right - dPunto;
                    }
                    else
                    {
                        dPunto += 10;
                    }
                }

                for (int dPunto = r.Top + desplazamiento; dPunto + 5 <= r.Bottom; )
                {
                    gr.DrawLine(boliEfecto, new Point(r.Right, dPunto), new Point(r.Right, dPunto + 5)); ;
                    if (dPunto + 5 == r.Bottom)
                    {
                        break;
                    }

                    if (dPunto + 5 > r.Bottom)
                    {
                        dPunto += r.Bottom - dPunto;
                    }
                    else
                    {
                        dPunto += 10;
                    }
                }

                // The bottom edge runs right to left; once fewer than 15 units remain, the start
                // jumps to r.Left, which ends the loop. With Right 30 and Left 0 this draws 30–25,
                // 20–15 and 10–5.
                for (int dPunto = r.Right - desplazamiento; dPunto - 5 >= r.Left; )
                {
                    gr.DrawLine(boliEfecto, new Point(dPunto, r.Bottom), new Point(dPunto - 5, r.Bottom));
                    if (dPunto - 5 == r.Left)
                    {
                        break;
                    }

                    if (dPunto - 15 < r.Left)
                    {
                        dPunto -= dPunto - r.Left;
                    }
                    else
                    {
                        dPunto -= 10;
                    }
                }

                // The left edge runs bottom to top and ends the same way at r.Top.
                for (int dPunto = r.Bottom - desplazamiento; dPunto - 5 >= r.Top; )
                {
                    gr.DrawLine(boliEfecto, new Point(r.Left, dPunto), new Point(r.Left, dPunto - 5));
                    if (dPunto - 5 == r.Top)
                    {
                        break;
                    }

                    if (dPunto - 15 < r.Top)
                    {
                        dPunto -= dPunto - r.Top;
                    }
                    else
                    {
                        dPunto -= 10;
                    }
                }
            }
        }

        /// <summary>
        /// pinta la sombra del elemento
        /// </summary>
        public virtual void PintarSombra(Graphics gr)
        {
            if (sombrear)
            {
                // Both gradient colours are the same, so the fill is a uniform, about
                // quarter-opaque dark blue over Bounds.
                Color colorSombra = Color.FromArgb(64, Color.DarkBlue);
                LinearGradientBrush lgb = new LinearGradientBrush(Bounds, colorSombra, colorSombra, 45f);
                gr.FillRectangle(lgb, Bounds);
                lgb.Dispose();
            }
        }

        /// <summary>
        /// Copy, clona el elemento y desactiva su seleccion
        /// </summary>
        public object Copy()
        {
            // The copy is placed 5 internal units down and right and takes over the selection from
            // the source. The fields are written directly, so the Seleccionado setter and its
            // update of Design's list do not run here.
            Elemento elem = this.Clone() as Elemento;
            elem.x += 5;
            elem.y += 5;
            elem.seleccionado = true;
            this.seleccionado = false;
            this.puntoSeleccion = Point.Empty;
            return elem;
        }

        /// <summary>
        /// clona el elemento y desactiva su seleccion
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone is shallow: the clone shares the Design reference, and
            // it copies the event delegates, so existing MouserHover and MouserLeave subscribers
            // also receive the clone's events.
            Elemento elem = this.MemberwiseClone() as Elemento;
            // The clone gets a pen of its own, as Pintar disposes the pen it replaces.
            if (lapizTrazo != null)
                elem.lapizTrazo = (Pen)lapizTrazo.Clone();
            elem.seleccionado = false;
            elem.sombrear = false;
            // Every other clone is registered as its own message filter so that it tracks the
            // cursor on its own; TicketContenedor instances are not registered.
            if (!(this is TicketContenedor))
                Application.AddMessageFilter(elem);
            return elem;
        }

        /// <summary>
        /// filtra los mensajes de windows al panel para comprobar los MouserHover y MouseLeave
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public bool PreFilterMessage(ref Message m)
        {
            // Only this one message code is acted on; every other message passes without effect.
            if (m.Msg == 0x200)
            {
                // Control.MousePosition is in screen coordinates; subtracting the panel's screen
                // position puts it in the same space as Bounds.
                Point punto = Control.MousePosition;
                punto.Offset(-puntoPanelDesign.X, -puntoPanelDesign.Y);
                Rectangle bounds = Bounds;
                // Clipping to recLimites keeps the parts of an element outside the panel from
                // reacting to the cursor.
                bounds.Intersect(recLimites);
                if (bounds.Contains(punto))
                {
                    // sombrear holds the last state, so the event fires only on a change.
                    if (!sombrear)
                    {
                        if (MouserHover != null)
                        {
                            MouserHover(this, new EventArgs());
                        }
                    }

                    sombrear = true;

                }
                else
                {
                    if (sombrear)
                    {
                        if (MouserLeave != null)
                        {
                            MouserLeave(this, new EventArgs());
                        }
                    }

                    sombrear = false;
                }
            }

            // Returning false never consumes the message, so normal processing continues.
            return false;
        }

        /// <summary>
        /// Comprueba si se puede desplazar en la direccion X
        /// </summary>
        /// <param name="diferenciaX"></param>
        public bool ComprobarMovimientoX(int diferenciaX)
        {
            // Tests a move by making it through Left and comparing. If Left did not change
            // (locked, outside the limits, or a zero difference), the result is false and nothing
            // needs undoing; otherwise the old value is written back.
            bool resultado = true;
            int posInic = this.Left;
            int xInic = this.x;
            this.Left += diferenciaX;
            if (this.Left == posInic)
                resultado = false;
            else
                this.x = xInic;

            return resultado;
        }

        /// <summary>
        /// Comprueba si se puede desplazar en la direccion Y
        /// </summary>
        /// <param name="diferenciaY"></param>
        public bool ComprobarMovimientoY(int diferenciaY)
        {
            // Vertical counterpart of ComprobarMovimientoX, going through Top.
            bool resultado = true;
            int posInic = this.Top;
            int yInic = this.y;
            this.Top += diferenciaY;
            if (this.Top == posInic)
                resultado = false;
            else
                this.y = yInic;

            return resultado;
        }

        /// <summary>
        /// Escala el elemento según el factor actual.
        /// </summary>
        public virtual void Scale()
        {
            // A factor above 1 multiplies every coordinate and size by it; any other factor halves
            // them. With factor 2, x 50 becomes 100, and a later call with factor 1 gives 50
            // again. Halving truncates, so 101 becomes 50.
            if (factor > 1)
            {
                this.x *= factor;
                this.y *= factor;
                this.width *= factor;
                this.height *= factor;
            }
            else
            {
                this.x /= 2;
                this.y /= 2;
                this.width /= 2;
                this.height /= 2;
            }
        }

        #endregion METODOS
    }
}

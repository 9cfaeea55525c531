/*
 * Base panel for every element placed on the advertising scene; text, image and clip elements
 * build on it. In design mode it shades the object while the cursor is over it and frames it with
 * a dashed outline when selected. Dragging moves every selected sibling by the same clamped
 * offset, and a click without movement toggles selection. In playback, Play brings the panel to
 * the front and marks it ACTIVO. For a scroll effect it first moves the panel to the scene edge,
 * then steps it back toward its saved position every 80 ms, asking the parent scene for a stop
 * request between steps. Subclasses supply their drawing through DibujarObjeto and Sombrear, which
 * the base leaves empty.
 */
#region U S I N G S
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using BRALATRA.Fonts;

#endregion

namespace SyvaDex.Objetos
{
    /// <summary>
    /// Elemento del cartel publicitario de Display del AF, que puede estar en modo reposo o activo.
    /// Se puede clasificar en tres tipos, de ahi derivaran hijos con un comportamiento especial 
    /// en el momento de ser pintados en el Display.
    /// </summary>
    internal class Objeto : Panel
    {
        #region P U B L I C

        #region C L A S S

        /// <summary>
        /// Los efectos de transición que el objeto pueda tener, de básicos a más complejos.
        /// </summary>
        public enum EFECTO
        {
            /// <summary>
            /// Only values 1 to 4 are acted on by AplicarConfiguracionInicialEfecto, AplicarEfecto
            /// and ResetEfecto.
            /// </summary>
            SIN_TRANSICION = 0,
            SCROLL_DERECHO = 1,
            SCROLL_IZQUIERDO = 2,
            SCROLL_SUPERIOR = 3,
            SCROLL_INFERIOR = 4,
            /// <summary>
            /// Play and ResetEfecto treat SIN_SECUENCIA exactly like SIN_TRANSICION: the object is
            /// shown in place and never moved.
            /// </summary>
            SIN_SECUENCIA = 8  // Ese numero de 3 posiciones es para indicar que no es una secuencia
        }

        /// <summary>
        /// El estado del objeto durante la función del cartel.
        /// </summary>
        public enum ESTADO
        {
            /// <summary>
            /// Play moves an object from INACTIVO to ACTIVO, and to TERMINADO when it finishes
            /// without a stop request.
            /// </summary>
            INACTIVO = 0,
            ACTIVO = 1,
            TERMINADO = 2,
            FOSILIZADO = 3,
            SOSTENIDO = 4
        }

        /// <summary>
        /// Tipo del objeto.
        /// </summary>
        public enum TIPO
        {
            /// <summary>
            /// The numeric values match those returned by the Tipo property, so the two can be
            /// compared as integers.
            /// </summary>
            TEXTO = 0,
            IMAGEN = 1,
            CLIP = 2
        }

        #endregion

        #region O V E R R I D E D

        /// <summary>
        /// Localizacion del objeto en la escena.
        /// </summary>
        [DisplayNameAttribute("Posicion")]
        [DescriptionAttribute("InfoPosicion")]
        [CategoryAttribute("Varios")]
        public new System.Drawing.Point Location
        {
            // Re-declared with new only to carry property-grid attributes; reading and writing go
            // straight to the base Location, so moving behaves as for any control.
            get
            {
                return base.Location;
            }
            set
            {
                base.Location = value;
            }
        }

        /// <summary>
        /// Efecto que tiene el objeto al ser pintado.
        /// </summary>
        [DisplayNameAttribute("Efecto")]
        [DescriptionAttribute("InfoEfecto")]
        [CategoryAttribute("Varios")]
        public EFECTO Efecto
        {
            // Setting it does not move the object; the effect is applied only when Play runs.
            get { return efecto; }
            set { efecto = value; }
        }

        /// <summary>
        /// Estado del objeto durante la función del cartel.
        /// </summary>
        [BrowsableAttribute(false)]
        public virtual ESTADO Estado
        {
            // Stored as is; Play writes it, and subclass painting reads it to decide whether to
            // draw outside design mode.
            get { return estado; }
            set
            {
                estado = value;
            }
        }

        /// <summary>
        /// Indica si el objeto está seleccionado para desplazarlo o no.
        /// </summary>
        [BrowsableAttribute(false)]
        public bool Seleccionado
        {
            get { return seleccionado; }
            set
            {
                // SelectionChanged is raised only on a real change, so assigning the same value
                // twice notifies once.
                if (seleccionado != value)
                {
                    seleccionado = value;
                    if (SelectionChanged != null)
                    {
                        SelectionChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Indica si el cursor del ratón está sobre el objeto o no.
        /// </summary>
        [BrowsableAttribute(false)]
        public bool CursorDentro
        {
            get { return cursorDentro; }
            set { cursorDentro = value; }
        }

        /// <summary>
        /// Tipo del objeto: 0 texto, 1 imagen, 2 clip.
        /// </summary>
        [BrowsableAttribute(false)]
        public int Tipo
        {
            get
            {
                // Decided by runtime type: Texto gives 0, Imagen gives 1, and any other subclass
                // gives 2.
                if (this is Texto)
                {
                    return 0;
                }
                else if (this is Imagen)
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
        }

        /// <summary>
        /// Velocidad del efecto de transición del objeto durante la función del cartel.
        /// </summary>
        [BrowsableAttribute(false)]
        public static int VelecidadEfecto
        {
            // Exposes the fixed 80 ms pause that Play sleeps between scroll steps.
            get { return Objeto.velocidadEfecto; }
        }

        /// <summary>
        /// Si la escena está en modo edición o no.
        /// </summary>
        [BrowsableAttribute(false)]
        protected bool ModoDisenio
        {
            get
            {
                // True when the panel is not on an Escena, so a panel hosted anywhere else always
                // paints as in design mode. When the parent is an Escena, that scene's own parent
                // must be a Publicidad, or the cast throws.
                if (!(this.Parent is Escena) || ((Publicidad)this.Parent.Parent).ModoDisenio)
                {                    
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Factor de escala del objeto.
        /// </summary>
        [BrowsableAttribute(false)]
        public virtual int Factor
        {
            // Pixel scale multiplier: scroll steps and Texto sizes are multiplied by it, so it is
            // expected to be at least 1.
            get { return factor; }
            set { factor = value; }
        }

        /// <summary>
        /// Si que se pinta el indice.
        /// </summary>
        [BrowsableAttribute(false)]
        public static bool PintarIndice
        {
            // Static, so switching it shows or hides the index marker on every object at once.
            get { return pintarIndice; }
            set { pintarIndice = value; }
        }

        #endregion

        #endregion

        #region P R I V A T E

        #region A T T R I B U T E S

        /// <summary>
        /// Factor de escala del objeto.
        /// </summary>
        private int factor = 0;

        /// <summary>
        /// Grab point of a drag, in the object's own coordinates; Point.Empty means no drag is in
        /// progress. A grab exactly at pixel (0,0) therefore looks like no drag and is recorded
        /// again on the next move.
        /// </summary>
        private Point puntoIncio = Point.Empty;

        /// <summary>
        /// Indica si el cursor del ratón está sobre el objeto o no.
        /// </summary>
        protected bool cursorDentro = false;

        /// <summary>
        /// Estado del objeto durante la función del cartel.
        /// </summary>
        private ESTADO estado;

        /// <summary>
        /// Indica si el objeto está seleccionado para desplazarlo o no.
        /// </summary>
        private bool seleccionado = false;

        /// <summary>
        /// Efecto que tiene el objeto al ser pintado.
        /// </summary>
        protected EFECTO efecto;

        /// <summary>
        /// Variables especificas para establecer el punto base en el que comienza 
        /// el efecto de transición del objeto que depende de la dirección y el sentido.
        /// </summary>
        private int posOriginalX = 0;
        /// <summary>
        /// Only the coordinate on the effect's axis is saved, and ResetEfecto restores from that
        /// same axis.
        /// </summary>
        private int posOriginalY = 0;

        /// <summary>
        /// Velocidad del efecto de transición del objeto durante la función del cartel.
        /// </summary>
        private static readonly int velocidadEfecto = 80;

        /// <summary>
        /// Si que se pinta el indice.
        /// </summary>
        private static bool pintarIndice = true;

        /// <summary>
        /// Desplazamiento de cada paso del efecto de la transición del objeto.
        /// </summary>
        private const int DESPLAZAMIENTO = 4;

        /// <summary>
        /// Pen para marcar el objeto seleccionado.
        /// </summary>
        private Pen boliSeleccion = new Pen(Brushes.Black, 2f);

        /// <summary>
        /// Pen por defecto para un objeto sin imagen asociada.
        /// </summary>
        protected Pen boliSinImagen = new Pen(Brushes.DarkRed, 1f);

        #endregion

        #region C O N S T R U C T O R

        /// <summary>
        /// Realizar las operaciones necesarias para iniciar correctamente este objeto.
        /// </summary>
        public Objeto(TIPO tipo_, int factor_)
        {
            this.factor = factor_;

            // Configurar la localización y el tamaño del usuario
            this.Cursor = Cursors.Hand;
            // New objects start at the top-left corner of their parent.
            this.Left = 0;
            this.Top = 0;

            efecto = EFECTO.SIN_TRANSICION;

            // Assigned through the virtual property, so a subclass override of Estado runs here,
            // before the subclass constructor body.
            this.Estado = ESTADO.INACTIVO;

            // The selection frame is dashed; its brush is set to red each time it is drawn.
            boliSeleccion.DashStyle = DashStyle.Dash;

            // The transparent background lets the scene show through until a subclass sets its own
            // colour.
            this.BackColor = Color.Transparent;
        }

        #endregion

        #region F U N C T I O N S

        /// <summary>
        /// Aplica la configuración correspondiente a los ajustes iniciales dependiendo del tipo
        /// de transición que tenga este objeto.
        /// </summary>
        private void AplicarConfiguracionInicialEfecto()
        {
            // Saves the final position on the effect's axis and moves the object to the starting
            // edge. IZQUIERDO and SUPERIOR start at 0; DERECHO and INFERIOR start flush with the
            // far edge of the parent. This must run before AplicarEfecto, which walks back to the
            // saved value.
            switch (this.efecto)
            {
                case EFECTO.SCROLL_IZQUIERDO:
                    posOriginalX = this.Left;
                    this.Left = 0;
                    break;
                case EFECTO.SCROLL_DERECHO:
                    posOriginalX = this.Left;
                    // Example: with a parent 256 wide and an object 40 wide, the object starts at
                    // Left 216 and steps left.
                    this.Left = this.Parent.Width - this.Width;
                    break;
                case EFECTO.SCROLL_SUPERIOR:
                    posOriginalY = this.Top;
                    this.Top = 0;
                    break;
                case EFECTO.SCROLL_INFERIOR:
                    posOriginalY = this.Top;
                    this.Top = this.Parent.Height - this.Height;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Aplica el efecto de transición correspondiente al estado actual de la transición dependiendo del tipo
        /// de transición que tenga este objeto.
        /// </summary>
        /// <returns>Devuelve si el efecto ha terminado.</returns>
        private bool AplicarEfecto()
        {
            bool EfectoTerminado = false;
            // Moves one step of DESPLAZAMIENTO times Factor toward the saved position and returns
            // true once it is reached. The last step snaps exactly onto the target instead of
            // overshooting. Example for SCROLL_IZQUIERDO with saved Left 30 and Factor 2 (step 8):
            // Left goes 0, 8, 16, 24; then 24+8 exceeds 30, so Left becomes 30 and true is
            // returned.
            switch (this.efecto)
            {
                case EFECTO.SCROLL_IZQUIERDO:
                    // Being already at or past the target counts as finished, so an object saved
                    // at Left 0 finishes on the first call.
                    if (this.Left >= posOriginalX)
                    {
                        EfectoTerminado = true;
                    }
                    else if (this.Left + DESPLAZAMIENTO * Factor > posOriginalX)
                    {
                        this.Left = posOriginalX;
                        EfectoTerminado = true;
                    }
                    else
                    {
                        this.Left += (DESPLAZAMIENTO * Factor);
                    }
                    break;
                // Mirror image of the left case: the object starts at the far edge and Left
                // decreases toward the saved value.
                case EFECTO.SCROLL_DERECHO:
                    if (this.Left <= posOriginalX)
                    {
                        EfectoTerminado = true;
                    }
                    else if (this.Left - DESPLAZAMIENTO * Factor < posOriginalX)
                    {
                        this.Left = posOriginalX;
                        EfectoTerminado = true;
                    }
                    else
                    {
                        this.Left -= (DESPLAZAMIENTO * Factor);
                    }
                    break;
                // Vertical versions of the same two cases, using Top and posOriginalY.
                case EFECTO.SCROLL_SUPERIOR:
                    if (this.Top >= posOriginalY)
                    {
                        EfectoTerminado = true;
                    }
                    else if (this.Top + DESPLAZAMIENTO * Factor > posOriginalY)
                    {
                        this.Top = posOriginalY;
                        EfectoTerminado = true;
                    }
                    else
                    {
                        this.Top += (DESPLAZAMIENTO * Factor);
                    }
                    break;
                case EFECTO.SCROLL_INFERIOR:
                    if (this.Top <= posOriginalY)
                    {
                        EfectoTerminado = true;
                    }
                    else if (this.Top - DESPLAZAMIENTO * Factor < posOriginalY)
                    {
                        this.Top = posOriginalY;
                        EfectoTerminado = true;
                    }
                    else
                    {
                        this.Top -= (DESPLAZAMIENTO * Factor);
                    }
                    break;
                // SIN_TRANSICION and SIN_SECUENCIA return false, but Play never calls this method
                // for them.
                default:
                    break;
            }

            return EfectoTerminado;
        }

        /// <summary>
        /// Mostrar por pantalla el objeto acompañado de los efectos que tenga el mismo. Antes de ser mostrado 
        /// lleva a cabo las operaciones propias de preparación, inicialización, configuración, etc.
        /// </summary>
        public virtual void Play()
        {
            // BringToFront keeps the animated object above the others during playback.
            this.BringToFront();

            Estado = ESTADO.ACTIVO;
            // Refresh paints synchronously, so the object shows as ACTIVO before the blocking loop
            // starts.
            this.Refresh();

            // Only the four scroll effects animate; any other effect just shows the object and
            // marks it finished.
            if (this.efecto != EFECTO.SIN_TRANSICION && this.efecto != EFECTO.SIN_SECUENCIA)
            {
                // Preparar los efectos antes de empezar
                AplicarConfiguracionInicialEfecto();                 

                bool fin = false;
                // The loop runs on the calling thread. Each pass sleeps 80 ms and pumps messages
                // with DoEvents, so invalidations get painted and a stop can be requested in the
                // meantime. It assumes the parent is an Escena and that Factor is positive,
                // because a zero step never reaches the target.
                while (!fin)
                {
                    // Preguntar si se ha producido evento "Stop" y romper la ejecucion
                    // mediante 'return;'
                    if (((Escena)this.Parent).ComprobarStop())
                    {
                        // On a stop the object returns to its saved position, and Estado stays
                        // ACTIVO because the method returns before setting TERMINADO.
                        ResetEfecto();
                        return;
                    }

                    fin = AplicarEfecto();
                    
                    this.Invalidate();
                    System.Threading.Thread.Sleep(velocidadEfecto);
                    Application.DoEvents();
                }
            }

            Estado = ESTADO.TERMINADO;
        }

        #region Graphics Functions

        /// <summary>
        /// Configurar la interpolación de una instancia GDI+ de tipo Graphics para 
        /// proporcionar una alta velocidad de copia en los pixeles y compatibilidad 
        /// con el display.
        /// </summary>
        /// <param name="gr">Instancia de Graphics a configurar.</param>
        protected void ConfigurarGraphics(Graphics gr)
        {
            // Nearest-neighbour interpolation with no smoothing keeps scaled pixels as hard square
            // blocks with no blended edges.
            gr.CompositingQuality = CompositingQuality.AssumeLinear;
            gr.InterpolationMode = InterpolationMode.NearestNeighbor;
            gr.SmoothingMode = SmoothingMode.None;
        }

        #endregion

        /// <summary>
        /// The base does nothing; subclasses render themselves onto the display bitmap here.
        /// </summary>
        public virtual void DibujarObjeto(Bitmap bmp)
        {
        }

        /// <summary>
        /// The base does nothing; it is called with true while the cursor is over the object in
        /// design mode.
        /// </summary>
        protected virtual void Sombrear(bool activar)
        {
        }

        /// <summary>
        /// Pintar el objeto sobre la escena.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // Design-time decoration only: the hover shading is chosen before the subclass paints,
            // and selected objects get a frame.
            if (ModoDisenio)
            {
                if (cursorDentro)
                {
                    Sombrear(true);
                }
                else
                {
                    Sombrear(false);
                }

                if (Seleccionado)
                {
                    // Bounds is in the parent's coordinates, so the frame is drawn on the parent's
                    // surface, 10 pixels outside the object on every side. It stays until the
                    // parent repaints, which OnMouseUp forces with Invalidate(true).
                    Rectangle rec = this.Bounds;
                    rec.Inflate(10, 10);
                    boliSeleccion.Brush = Brushes.Red;
                    using (Graphics grPadre = this.Parent.CreateGraphics())
                    {
                        grPadre.DrawRectangle(boliSeleccion, rec);
                    }
                }
            }
        }

        protected void PintarIndiceObjeto(Graphics gr)
        {
            // Drawn only when the parent is a scene and the static PintarIndice switch is on.
            if (this.Parent is Escena && pintarIndice)
            {
                // Pintar marca indice posición del display
                Rectangle rec = new Rectangle(0, 0, 20, 20);

                LinearGradientBrush lgb = new LinearGradientBrush(rec, Color.GhostWhite, Color.LightGray, 45.0f);

                gr.FillEllipse(lgb, rec);
                lgb.Dispose();
                using (Pen boliIndice = new Pen(Brushes.Black, 1f))
                {
                    gr.DrawEllipse(boliIndice, rec);
                }

                // Shows the object's 1-based position in the scene's list; an object missing from
                // the list gets IndexOf -1 and shows 0.
                int valor = ((Escena)this.Parent).LstObjetos.IndexOf(this);
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                using (Font fuenteIndice = new Font("Tahoma", 10))
                {
                    gr.DrawString(Convert.ToString(valor + 1), fuenteIndice, Brushes.Black, rec, sf);
                }
                sf.Dispose();
            }
        }

        internal void ResetEfecto()
        {
            // Restores the position that AplicarConfiguracionInicialEfecto saved on the effect's
            // axis; effects without scrolling leave the object where it is. Before that method has
            // run, the saved values are 0.
            if (
                this.Efecto == Objeto.EFECTO.SCROLL_DERECHO ||
                this.Efecto == Objeto.EFECTO.SCROLL_IZQUIERDO
                )
            {
                this.Left = posOriginalX;
            }
            else if (
                this.Efecto == Objeto.EFECTO.SCROLL_SUPERIOR ||
                this.Efecto == Objeto.EFECTO.SCROLL_INFERIOR
                )
            {
                this.Top = posOriginalY;
            }
        }

        #endregion

        #region E V E N T S

        #region D E L E G A T E

        public delegate void SelectionChangedEventHandler(object sender, EventArgs e);

        #endregion

        /// <summary>
        /// Raised only from the Seleccionado setter, after the new value has been stored.
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;

        #region E V E N T S

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Exceptions thrown during a drag step are discarded, and that step stops where it
            // failed.
            try
            {
                base.OnMouseMove(e);
                // Hovering is marked on every move, not only on enter.
                this.cursorDentro = true;

                // Dragging happens only in design mode with the left button held.
                if (ModoDisenio && e.Button == MouseButtons.Left)
                {                    
                    // Without Ctrl, grabbing an unselected object makes it the only selection.
                    // Holding Ctrl, or grabbing an object that is already selected, keeps the
                    // group so all selected objects move together.
                    if (Control.ModifierKeys != Keys.Control && !Seleccionado)
                    {
                        ((Escena)this.Parent).DeseleccionarObjetos(this);
                    }

                    this.Seleccionado = true;

                    // The first move only records the grab point; movement starts on the next
                    // event.
                    if (puntoIncio == Point.Empty)
                    {
                        puntoIncio = e.Location;
                    }
                    else
                    {
                        // Because the object follows the cursor, e.Location stays near the grab
                        // point after each step, so the difference is the motion since the last
                        // event. Example: grab at (5,5) and cursor now at (8,4) give mX 3 and mY
                        // -1; after the move the cursor is back at (5,5) in object coordinates.
                        Point p = e.Location;

                        int mX = p.X - puntoIncio.X;
                        int mY = p.Y - puntoIncio.Y;

                        // No permitir situar los objetos fuera de la pantalla:
                        foreach (Objeto obj in ((Escena)this.Parent).LstObjetos)
                        {
                            // The offset is shrunk so that no selected object leaves the scene.
                            // Overflowing past the left or top clamps that object to the edge;
                            // overflowing past the right or bottom cancels motion on that axis.
                            // Each check uses the offset as already reduced by earlier objects.
                            // Example: objects at Left 3 and 10 with mX -6: the first reduces mX
                            // to -3, and the second then fits at 7.
                            if (obj.seleccionado)
                            {
                                Rectangle v_ = new Rectangle(
                                    0,
                                    0,
                                    ((Escena)this.Parent).Width,
                                    ((Escena)this.Parent).Height);

                                Rectangle obj_ = new Rectangle(
                                    obj.Left + mX,
                                    obj.Top + mY,
                                    obj.Width,
                                    obj.Height);

                                if (!v_.Contains(obj_))
                                {
                                    if (obj_.Left < 0 && mX < 0)
                                    {
                                        mX = -obj.Left;
                                    }
                                    else if (obj_.Right > v_.Width && mX > 0)
                                    {
                                        mX = 0;
                                    }
                                    if (obj_.Top < 0 && mY < 0)
                                    {
                                        mY = -obj.Top;
                                    }
                                    else if (obj_.Bottom > v_.Height && mY > 0)
                                    {
                                        mY = 0;
                                    }
                                }
                            }
                        }

                        // The same clamped offset is applied to this object and every other
                        // selected object, keeping their relative layout.
                        this.Left += mX;
                        this.Top += mY;

                        foreach (Objeto objeto in ((Escena)this.Parent).LstObjetos)
                        {
                            if (!objeto.Equals(this) && objeto.seleccionado)
                            {
                                objeto.Left += mX;
                                objeto.Top += mY;
                            }
                        }

                        // Invalidating the parent clears old selection frames drawn on its
                        // surface.
                        this.Parent.Invalidate();
                    }
                }
            }
            catch
            {
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (this.Parent is Escena && ModoDisenio)
            {
                // No recorded grab point means the button went down and up without a move. That is
                // a click, which toggles this object's selection, first clearing the others unless
                // Ctrl is held.
                if (puntoIncio == Point.Empty)
                {
                    if (Control.ModifierKeys != Keys.Control)
                    {
                        ((Escena)this.Parent).DeseleccionarObjetos(this);
                    }

                    Seleccionado = !Seleccionado;
                }
                else
                {
                    // After a drag only the grab point is reset, leaving the selection as the drag
                    // set it.
                    puntoIncio = Point.Empty;
                }

                // Repaints the scene and all its children so that frames and shading match the new
                // selection.
                this.Parent.Invalidate(true);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // cursorDentro decides Sombrear's argument on the next paint, which Invalidate
            // requests; OnMouseLeave mirrors this with false.
            cursorDentro = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            cursorDentro = false;
            this.Invalidate();
        }

        #endregion

        #endregion

        #endregion

    }
}

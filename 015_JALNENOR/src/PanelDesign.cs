/*
 * Hosts an editable label or ticket layout on a Windows Forms panel. It owns the current
 * LN.Designs.Design and passes open, save, new, align, copy, undo and delete requests to it or to
 * LN.HelpDesign. All painting goes into one off-screen BufferedGraphics, which OnSizeChanged
 * allocates and OnPaintBackground fills, so the panel needs a positive size before it can paint.
 * Mouse handling turns on the operacion field: OnMouseDown records the press point, OnMouseMove
 * either drags elements or grows a selection rectangle, and OnMouseUp finishes a click, a
 * rectangle selection, an insertion or a move. A timer redraws only the selection marks between
 * full paints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LN.Elementos;
using System.IO;
using LN.Designs;
using System.Drawing.Drawing2D;

namespace JALNENOR
{
    public partial class PanelDesign: System.Windows.Forms.Panel 
    {
        #region Atributos

            /// <summary>
            /// Background image drawn behind the grid. It is shown only when imagenVisible is true,
            /// and it is stretched to the parent's width when ajustarImagen is true.
            /// </summary>
            private Image imgFondo;
            private bool ajustarImagen = false;
            private bool imagenVisible = false;

            /// <summary>
            /// Pen and spacing, in pixels, of the grid lines. Changing the pen's dash style or
            /// colour through the properties repaints at once.
            /// </summary>
            private Pen boliGrid = new Pen(Brushes.DarkGray, 1);
            private int distanciaGrid = 40;
            private bool grid = true;

            // Diseño
            private LN.Designs.Design design;

            // Operacion
            private OPERACION operacion;
            /// <summary>
            /// Element placed by the next left-button release while operacion is INSERTAR, so it
            /// must be set before switching to that mode.
            /// </summary>
            private LN.Elementos.Elemento elementoInsertar; 
            /// <summary>
            /// Drag tracking. puntoIncioRaton is the first point seen in a drag and puntoAntRaton
            /// the last one processed, so each move shifts the elements by the step since the
            /// previous event. Both return to Point.Empty on mouse up.
            /// </summary>
            private System.Drawing.Point puntoAntRaton = System.Drawing.Point.Empty;
            private System.Drawing.Point puntoIncioRaton = System.Drawing.Point.Empty;
            /// <summary>
            /// elementosEncontrados is true once a drag has hit an element, so later moves skip the
            /// hit test. elementosMovidos latches the result of LN.HelpDesign.DesplazarElementos
            /// during the drag and decides whether mouse up calls design.CopyDesign.
            /// </summary>
            private bool elementosEncontrados = false;
            private bool elementosMovidos = false;

            // Buffer
            private BufferedGraphicsContext context = null;       // Se encarga de manipular el buffer
            /// <summary>
            /// Allocated in OnSizeChanged for the current size and rendered at the end of every
            /// paint and every selection-mark tick. It is null until the panel first has a positive
            /// size.
            /// </summary>
            private BufferedGraphics grafxPnl = null;     // Se encarga de realizar graficamente el buffer.
            private Graphics grafxDestino = null;

            #region Caracteristicas elementos

                // Marcar elemento
                private int desplazamientoSeleccion = 5;

                // Seleccion
                const int MARGEN_SELECCION = 5;

                // Rectangulo seleccion multiple
                private Rectangle recSeleccion = Rectangle.Empty;
                /// <summary>
                /// Anchor corner of the rubber-band rectangle, set on every mouse down.
                /// recSeleccion is rebuilt from this anchor and the pointer, and it stays Empty
                /// while no rectangle is being drawn.
                /// </summary>
                private Point puntoOrigenSeleccionMultiple = Point.Empty;

            #endregion

        #endregion  
 
        #region Propiedades

            #region Diseño

               
                /// <summary>
                /// Turning the grid on or off repaints at once.
                /// </summary>
                public bool Grid
                {
                    get { return grid; }
                    set { grid = value; this.Invalidate(); }
                }

                /// <summary>
                /// A new spacing is not followed by a repaint, so it shows on the next paint. It
                /// must be positive, because the grid loops in OnPaintBackground step by it.
                /// </summary>
                public double DistanciaGrid
                {
                    get { return distanciaGrid; }
                    set { distanciaGrid = (int)value; }
                }

                public System.Drawing.Drawing2D.DashStyle EstiloBoli 
                {
                    get { return boliGrid.DashStyle; }
                    set { boliGrid.DashStyle = value; this.Invalidate(); }
                }

                public System.Drawing.Color Color
                {
                    get { return boliGrid.Color; }
                    set { boliGrid.Color = value; this.Invalidate(); }
                }

                /// <summary>
                /// Read-only and null until Abir, NewLabel or NewTicket has run. Callers must open
                /// or create a design before using the operations that take its element list.
                /// </summary>
                public LN.Designs.Design Design
                {
                    get
                    {
                        return design;
                    }
                }


            #endregion

            #region Operacion

                /// <summary>
                /// Setting the mode also sets the matching cursor: a cross for inserting, the
                /// default arrow for selecting and four-way arrows for moving. OnMouseMove
                /// sometimes writes the field directly, which changes the mode without touching the
                /// cursor.
                /// </summary>
                public OPERACION Operacion
                {
                    get { return operacion; }
                    set 
                    {
                        operacion = value;    
                        if (operacion == OPERACION.INSERTAR)
                        {
                            this.Cursor = System.Windows.Forms.Cursors.Cross;
                        }
                        else
                            if (operacion == OPERACION.SELECCIONAR)
                            {
                                this.Cursor = System.Windows.Forms.Cursors.Default;
                            }
                            else
                                if (operacion == OPERACION.MOVIENDO)
                                {
                                    this.Cursor = System.Windows.Forms.Cursors.SizeAll;
                                }                                

                    }                    
                }
                
                public LN.Elementos.Elemento ElementoInsertar
                {
                    get { return elementoInsertar; }
                    set { elementoInsertar = value; }
                }


                /// <summary>
                /// Read by OnPaintBackground and passed to design.Save. Setting it does not
                /// repaint.
                /// </summary>
                public System.Drawing.Image ImgFondo
                {
                    get { return imgFondo; }
                    set { imgFondo = value; }
                }

                public bool AjustarImagen
                {
                    get { return ajustarImagen; }
                    set { ajustarImagen = value; }
                }

                public bool ImagenVisible
                {
                    get { return imagenVisible; }
                    set { imagenVisible = value; }
                }

            #endregion

        #endregion
     
        #region Constructor

            /// <summary>
            /// InitializeComponent leaves the panel hidden and wires the selection timer; the panel
            /// becomes visible only when a design is opened or created. The shared
            /// BufferedGraphicsManager.Current context is kept here, but the buffer itself is
            /// allocated later in OnSizeChanged.
            /// </summary>
            public PanelDesign(): base ()
            {
                this.InitializeComponent();  
                context = BufferedGraphicsManager.Current;                                
            }

        #endregion

        #region Métodos

            #region De clase

                /// <summary>
                /// Abrir panel visual.
                /// </summary>
                /// <param name="path">Path origen.</param>
                /// <returns>true si ha ido bien, false en caso contrario.</returns>
                public bool Abir(string path)
                {
                    // Opening reuses the existing Design instance when there is one and creates it
                    // otherwise.
                    bool res = true;
                    try
                    {
                        if (design == null)
                        {
                            design = new LN.Designs.Design();
                        }
                        // ElementosSeleccionados is reached through the type, so the selection
                        // list is shared. Clearing it first keeps selections of the previous
                        // layout from surviving into the new one.
                        LN.Designs.Design.ElementosSeleccionados.Clear();
                        this.design.Open(path);
                        if (this.design.Tipo == LN.Designs.Design.TIPO.TICKET)
                        {
                            this.CargarCamposTicket();
                            this.design.ConfigurarCamposTicket();
                        }
                        // Elements read from the file have no panel handlers yet. Subscribing here
                        // gives them the same hover cursor behaviour that AddElemento gives new
                        // elements.
                        foreach (LN.Elementos.Elemento elem in this.design.Elementos)
                        {
                            elem.MouserHover += new Elemento.MouserHoverEventHandler(elemen_MouserHover);
                            elem.MouserLeave += new Elemento.MouserLeaveEventHandler(elemen_MouserLeave);
                        }
                        // The rectangle anchor is parked at the bottom-right corner until the next
                        // OnMouseDown replaces it.
                        this.puntoOrigenSeleccionMultiple = new Point(this.Width, this.Height);
                        this.Visible = true;
                        this.Invalidate();                        
                    }//try
                    catch
                    {
                        // Any failure while opening, including in the ticket steps or the handler
                        // wiring, is shown in a message box and becomes false. The design may
                        // already hold part of the new file at that point.
                        res = false;
                        DevExpress.XtraEditors.XtraMessageBox.Show(JALNENOR.Traducciones.MensajesNORVOVIK.ErrorAbrir, FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);                        
                    }//catch
                    return res;
                }
           
                /// <summary>
                /// Guardar panel visual.
                /// </summary>
                /// <param name="path">Path destino.</param>
                /// <returns>true si ha ido bien, false en caso contrario.</returns>
                public bool Guardar(string path)
                {
                    // Returns false, with no message, when there is no design or when design.Save
                    // throws. The current background image is passed to Save together with the
                    // path.
                    bool res = false;
                    if (design != null)
                    {
                        try
                        {                                                        
                            design.Save(path, this.ImgFondo);
                            res = true;
                        }
                        catch { }
                    }
                    return res;                                  
                }

                public bool GuardarTxCabeceras(string path)
                {
                    // Returns true whether or not a design exists. Exceptions from
                    // GuardarTxCabeceras reach the caller.
                    if (design != null)
                    {
                        design.Balanza.GuardarTxCabeceras(path);
                    }
                    return true;             
                }

                /// <summary>
                /// Crear una nueva etiqueta.
                /// </summary>
                /// <param name="ancho">Ancho de la etiqueta.</param>
                /// <param name="alto">Alto de la etiqueta.</param>
                /// <returns>true si ha ido bien, false en caso contrario.</returns>
                public bool NewLabel(int ancho, int alto)
                {

                    // Before the old design is replaced, its QuitarFiltroMensajes is called and
                    // both its element list and the shared selection list are emptied.
                    if (this.design != null)
                    {
                        this.design.QuitarFiltroMensajes();
                        this.design.Elementos.Clear();
                        Design.ElementosSeleccionados.Clear();
                    }                    
                    // Unlike NewTicket, this does not change the panel's size, and no repaint is
                    // requested.
                    this.design = new Design(ancho, alto);   
                    this.Visible = true;                    
                    return true;
                }

                /// <summary>
                /// Crear un nuevo ticket.
                /// </summary>
                /// <returns>true si ha ido bien, false en caso contrario.</returns>
                public bool NewTicket()
                {

                    if (this.design != null)
                    {
                        this.design.QuitarFiltroMensajes();
                        this.design.Elementos.Clear();
                        Design.ElementosSeleccionados.Clear();
                    }                    
                    this.design = new Design(Design.TIPO.TICKET);                    
                    // A ticket's width comes from the design, so the panel takes that width before
                    // the ticket fields are loaded.
                    this.Width = this.design.Ancho;
                    this.CargarCamposTicket();
                    this.Visible = true;                    
                    return true;
                }


                /// <summary>
                /// Gives the panel the ticket's fields that the design holds (its template of
                /// containers and lines): each gets the panel's hover handlers, as AddElemento
                /// gives a new element, and the panel grows to the bottom of the lowest one.
                /// </summary>
                private void CargarCamposTicket()
                {
                    int fondo = this.Height;
                    foreach (LN.Elementos.Elemento elemen in this.design.Elementos)
                    {
                        elemen.MouserHover -= new Elemento.MouserHoverEventHandler(elemen_MouserHover);
                        elemen.MouserHover += new Elemento.MouserHoverEventHandler(elemen_MouserHover);
                        elemen.MouserLeave -= new Elemento.MouserLeaveEventHandler(elemen_MouserLeave);
                        elemen.MouserLeave += new Elemento.MouserLeaveEventHandler(elemen_MouserLeave);
                        fondo = Math.Max(fondo, elemen.Bottom);
                    }
                    this.Height = fondo;
                    this.Invalidate();
                }

            #endregion

            #region Operaciones

                /// <summary>
                /// Alinear los elementos seleccionados a la izquierda, derecha, arriba o abajo.
                /// </summary>
                /// <param name="alineacion">Enumerado.</param>
                public void Alinear(LN.HelpDesign.ALINEACION alineacion)
                {
                    // LN.HelpDesign.Alinear receives no element list, so LN.HelpDesign itself
                    // decides which elements move; the panel only repaints.
                    LN.HelpDesign.Alinear(alineacion);

                    this.Invalidate();
                }

                public void QuitarEspacios(LN.HelpDesign.QUITAR_ESPACIOS opcion)
                {
                    LN.HelpDesign.QuitarEspacios(opcion);

                    this.Invalidate();
                }

                public void CambiarPlano(LN.HelpDesign.PLANO plano)
                {
                    // The whole element list is passed in. List order matters here because
                    // OnPaintBackground paints in list order and the click search in OnMouseUp
                    // runs from the end.
                    LN.HelpDesign.CambiarPlano(this.design.Elementos, plano);

                    this.Invalidate();
                }

                /// <summary>
                /// Igualar ancho.
                /// </summary>                
                public void IgualarAncho()
                {
                    LN.HelpDesign.IgualarAncho(this.design.Elementos);
                    this.Invalidate();
                }

                /// <summary>
                /// Igualar alto.
                /// </summary>                
                public void IgualarAlto()
                {
                    LN.HelpDesign.IgualarAlto(this.design.Elementos);
                    this.Invalidate();
                }

                /// <summary>
                /// Igualar ancho y alto.
                /// </summary>                
                public void IgualarTodo()
                {
                    // Width is matched first and height second, as two separate passes over the
                    // same list.
                    LN.HelpDesign.IgualarAncho(this.design.Elementos);
                    LN.HelpDesign.IgualarAlto(this.design.Elementos);
                    this.Invalidate();
                }

                /// <summary>
                /// Seleccionar todos los elementos.
                /// </summary>
                public void SeleccionarTodo()
                {
                    // Selecting everything also clears every element's PuntoSeleccion.
                    CambiarEstadoElementos(true);
                    this.Invalidate();                                       
                }

                /// <summary>
                /// Copiar elementos.
                /// </summary>
                public void Copy()
                {
                    // Copy and Paste go straight to the design and do not repaint, so pasted
                    // elements appear on the next paint.
                    this.design.Copy();                   
                }

                /// <summary>
                /// Pegar elementos.
                /// </summary>
                public void Paste()
                {
                    this.design.Paste();                    
                }

                /// <summary>
                /// Desplazar elementos.
                /// </summary>
                /// <param name="x">Posicion x a desplazar</param>
                /// <param name="y">Posicion y a desplazar</param>
                /// <returns>true si han salido o no elementos fuera.</returns>
                public bool DesplazarElementos(int x, int y)
                {
                    // The returned flag comes straight from LN.HelpDesign.DesplazarElementos, the
                    // same call OnMouseMove uses during drags.
                    bool resultado = LN.HelpDesign.DesplazarElementos(x, y);                   
                    this.Invalidate();
                    return resultado;
                }

                public void Scale(int factor)
                {
                    // Elemento.Factor is set on the type, so every element shares it. It also
                    // decides how OnPaintBackground scales a background image that is not
                    // stretched. No repaint follows here.
                    Elemento.Factor = factor;
                    
                    foreach (LN.Elementos.Elemento elem in this.design.Elementos)
                    {
                        elem.Scale();
                    }                    
                }

                /// <summary>
                /// Añadir elemento al panel visual.
                /// </summary>
                /// <param name="elemen">Elemento a añadir.</param>
                public void AddElemento(LN.Elementos.Elemento elemen)
                {
                    //  Eventos
                    elemen.MouserHover += new Elemento.MouserHoverEventHandler(elemen_MouserHover);
                    elemen.MouserLeave += new Elemento.MouserLeaveEventHandler(elemen_MouserLeave);
                   
                    // With no design, the element still gets its handlers and a repaint but is not
                    // stored anywhere.
                    if (this.design != null)
                    {
                        design.AddElemento(elemen);
                    }
                    this.Invalidate();                    
                }

                /// <summary>
                /// Eliminar elementos.
                /// </summary>
                /// <param name="seleccionados">true si eliminar los seleccionados, false eliminar todos.</param>
                public void Eliminar(bool seleccionados)
                {
                    // Handlers are removed before design.Eliminar runs, because afterwards the
                    // removed elements are no longer in the list. Removing with a new delegate
                    // works because delegates compare equal on target and method. All elements are
                    // handled when seleccionados is false, otherwise only the selected ones.
                    foreach (LN.Elementos.Elemento elem in this.design.Elementos)
                    {
                        if (!seleccionados || elem.Seleccionado == true)
                        {
                            elem.MouserHover -= new Elemento.MouserHoverEventHandler(elemen_MouserHover);
                            elem.MouserLeave -= new Elemento.MouserLeaveEventHandler(elemen_MouserLeave);                            
                        }
                    }
                    this.design.Eliminar(seleccionados);
                }

                /// <summary>
                /// Deshacer una operacion.
                /// </summary>
                public void Deshacer()
                {
                    // Undo and redo are handled entirely by the design, with no repaint here.
                    this.design.Deshacer();
                }

                /// <summary>
                /// Rehacer una operacion.
                /// </summary>
                public void Rehacer()
                {
                    this.design.Rehacer();
                }               

            #endregion

        #endregion

        #region Enumerados

            /// <summary>
            /// Drives both the cursor set by the Operacion property and the branch the mouse
            /// handlers take.
            /// </summary>
            public enum OPERACION
            {
                SELECCIONAR,    // estado normal, seleccionando elementos o no.
                INSERTAR,       // insertando un nuevo elemento.
                MOVIENDO        // Moviendo elementos
            }

        #endregion

        #region Metodos privados:

            /// <summary>
            /// Cambiar el estado de seleccion de los elementos.
            /// </summary>
            /// <param name="estado">true si seleccionar todos los elementos estado = true, false desseleccionar todos es estado = false</param>
            private void CambiarEstadoElementos(bool estado)
            {               
                // Each element's PuntoSeleccion, the click offset stored in OnMouseUp, is cleared
                // as well.
                foreach (Elemento elem in this.design.Elementos)
                {
                    elem.Seleccionado = estado;
                    elem.PuntoSeleccion = System.Drawing.Point.Empty;
                }
            }
            
            /// <summary>
            /// Cuando un elemento aumenta o disminuye su tamaño, los elementos que están debajo de este se
            /// desplazan para no coincidir.
            /// </summary>
            /// <param name="sender">Elemento que a aumentado o disminuido de tamaño.</param>
            /// <param name="e">Argumento que tiene la cantidad a la que nos moveremos.</param>
            private void elemento_SizeChange(object sender, SizeChangeEventArgs e)
            {
                // Si encontramos en la coleccion de elementos el elemento sender, cambiaremos la posicion
                // de los demás elementos excluyendo el que a provocado el evento.
                bool encontrado = false;
                // Only elements after the sender in list order are considered, so elements earlier
                // in the list never move.
                foreach (LN.Elementos.Elemento elem in this.design.Elementos)
                {
                    if (encontrado)
                    {
                        // No tienes que cambiar la posicion de los elementos que pertenezcan al TicketContenedor.
                        bool trabaja = false;
                        // Children of a TicketContenedor sender are left in place.
                        if (sender is TicketContenedor)
                        {
                            if (((TicketContenedor)sender).Elementos.Contains(elem))
                            {
                                trabaja=true;
                            }
                        }

                        if (!trabaja)
                        {
                            // Si el bounds del elemento que a cambiado de tamaño su parte mas baja es menor que el elem de la iteracion
                            // el elem de la iteracion cambiaremos su posicion sumandole la diferencia.
                            if (((Elemento)sender).Bounds.Bottom - e.Diferencia < elem.Location.Y)
                            {
                                // For example, if the sender grew by 20 and its bottom is now 100,
                                // its old bottom was 80. An element at Y 90 lies below that and
                                // moves to 110, while one at Y 70 stays where it is.
                                elem.Location = new System.Drawing.Point(elem.Location.X, elem.Location.Y + e.Diferencia);
                            }
                        }
                        
                    }
                    // Si el elemento sender es igual al elemento de la iteracion, encontrado pasa a ser == true, en
                    // la iteracion siguiente estaremos en un elemento que estará entre el elemento sender y el de la iteracion anterior              
                    if (((object)elem).Equals(sender) && !encontrado)
                    {
                        // The flag is set only after the sender's own pass, so the sender itself
                        // is never shifted; the match uses object Equals.
                        encontrado = true;
                    }
                } //foreach

                // Redimensionar el diseño segun los elementos..
                System.Drawing.Rectangle ultimoElemento = System.Drawing.Rectangle.Empty;
                // The design height is then recomputed from the element with the lowest bottom
                // edge, plus half of that element's height rounded up. A bottom of 300 and a
                // height of 41 give 300 + 21 = 321; with no elements the height becomes 0.
                foreach (Elemento elem in this.design.Elementos)
                {
                    if(elem.Bounds.Bottom > ultimoElemento.Bottom)
                        ultimoElemento = elem.Bounds;
                }

                int nuevoAlto = ultimoElemento.Bottom + Convert.ToInt16(Math.Ceiling(ultimoElemento.Size.Height / 2f));
                this.design.Alto = nuevoAlto;
            }

        #endregion     

        #region Sobreescritura metodos de control.

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);

                // Only left-button drags act, and only once a design exists.
                if (design != null && e.Button == MouseButtons.Left)
                {
                    // Elements are dragged only in label designs, and only while no selection
                    // rectangle is being drawn.
                    if (this.recSeleccion == System.Drawing.Rectangle.Empty && this.design.Tipo == Design.TIPO.ETIQUETA)
                    {
                        bool resultado = false;

                        System.Drawing.Point posicion = new System.Drawing.Point(e.X, e.Y);
                       
                        // A drag that already hit an element keeps moving without a new hit test.
                        if (elementosEncontrados)
                        {
                            resultado = true;
                        }
                        else
                        {
                            // The start point is the first move event of the drag, not the press
                            // point, so the first call always computes a zero offset.
                            if (puntoIncioRaton == System.Drawing.Point.Empty)
                            {
                                puntoIncioRaton = e.Location;
                            }
                            int movimientoX = 0;
                            int movimientoY = 0;
                            movimientoX = e.X - puntoIncioRaton.X;
                            movimientoY = e.Y - puntoIncioRaton.Y;                            

                            // Subtracting the offset maps the pointer back to the start point, so
                            // the hit test is made where the drag began. The search runs from the
                            // front of the list, so among overlapping elements the earliest one
                            // wins, unlike the reverse search on a click.
                            posicion = new System.Drawing.Point(posicion.X - movimientoX, posicion.Y - movimientoY);
                            foreach (LN.Elementos.Elemento elem in this.design.Elementos)
                            {
                                if (elem.Bounds.Contains(posicion))
                                {
                                    // The drag must exceed MARGEN_SELECCION on some axis before
                                    // the element is selected and moved. With a start of
                                    // (100,100), a pointer at (103,102) only switches the mode,
                                    // while a pointer at (107,100) selects the element and moves
                                    // it 7 pixels right.
                                    if (movimientoX > MARGEN_SELECCION || movimientoX < -MARGEN_SELECCION || movimientoY > MARGEN_SELECCION || movimientoY < -MARGEN_SELECCION)
                                    {
                                        elem.Seleccionado = true;
                                        this.Invalidate();
                                        resultado = true;
                                    }                                    
                                    // The field is written directly, so the cursor does not change
                                    // yet. Leaving SELECCIONAR also keeps the rectangle code below
                                    // from running for this drag.
                                    this.operacion = OPERACION.MOVIENDO;
                                    break;
                                }
                            }
                        }                            

                        if (resultado)
                        {
                            // Going through the property shows the four-way arrow cursor.
                            Operacion = OPERACION.MOVIENDO;
                            if (puntoIncioRaton == System.Drawing.Point.Empty)
                            {
                                puntoIncioRaton = e.Location;
                            }                         

                            int movimientoX = 0;
                            int movimientoY = 0;
                            // The first step is measured from the start point and later steps from
                            // the previous event, so the elements follow the pointer in
                            // increments. Moving to (107,100) and then to (110,102) shifts them by
                            // 7,0 and then by 3,2.
                            if (puntoAntRaton == System.Drawing.Point.Empty)
                            {
                                movimientoX = e.X - puntoIncioRaton.X;
                                movimientoY = e.Y - puntoIncioRaton.Y;
                            }
                            else
                            {
                                movimientoX = e.X - puntoAntRaton.X;
                                movimientoY = e.Y - puntoAntRaton.Y;
                            }                            
                            
                            bool salidaElementos = LN.HelpDesign.DesplazarElementos(movimientoX, movimientoY);

                            // Once any step returns true, the flag stays set until mouse up
                            // consumes it.
                            if (!elementosMovidos)
                            {
                                elementosMovidos = salidaElementos;   
                            }
                            
                            this.elementosEncontrados = true;                    
                            puntoAntRaton = e.Location;

                            this.Invalidate();
                        }
                    }

                    // Rectangulo seleccion multiple
                    if (operacion == OPERACION.SELECCIONAR)
                    {                       
                        // The rectangle is normalised so that X and Y are its top-left corner and
                        // its size stays positive whichever side of the anchor the pointer is on.
                        // An anchor of (50,50) with the pointer at (20,80) gives X 20, Y 50 and a
                        // size of 30 by 30.
                        Point puntoRaton = new Point(e.X, e.Y);                       

                        if (puntoRaton.X > puntoOrigenSeleccionMultiple.X && puntoRaton.Y > puntoOrigenSeleccionMultiple.Y)
                        {
                            this.recSeleccion.X = puntoOrigenSeleccionMultiple.X;
                            this.recSeleccion.Y = puntoOrigenSeleccionMultiple.Y;
                            this.recSeleccion.Size = new Size(puntoRaton.X - puntoOrigenSeleccionMultiple.X, puntoRaton.Y - puntoOrigenSeleccionMultiple.Y);
                            
                        }
                        else if (puntoRaton.X < puntoOrigenSeleccionMultiple.X && puntoRaton.Y > puntoOrigenSeleccionMultiple.Y)
                        {
                            this.recSeleccion.X = puntoRaton.X;
                            this.recSeleccion.Y = puntoOrigenSeleccionMultiple.Y;
                            this.recSeleccion.Size = new Size(puntoOrigenSeleccionMultiple.X - puntoRaton.X, puntoRaton.Y - puntoOrigenSeleccionMultiple.Y);
                        }
                        else if (puntoRaton.X < puntoOrigenSeleccionMultiple.X && puntoRaton.Y < puntoOrigenSeleccionMultiple.Y)
                        {
                            this.recSeleccion.X = puntoRaton.X;
                            this.recSeleccion.Y = puntoRaton.Y;
                            this.recSeleccion.Size = new Size(puntoOrigenSeleccionMultiple.X - puntoRaton.X, puntoOrigenSeleccionMultiple.Y - puntoRaton.Y);
                        }
                        else
                        {
                            this.recSeleccion.X = puntoOrigenSeleccionMultiple.X;
                            this.recSeleccion.Y = puntoRaton.Y;
                            this.recSeleccion.Size = new Size(puntoRaton.X - puntoOrigenSeleccionMultiple.X, puntoOrigenSeleccionMultiple.Y - puntoRaton.Y);
                        }
                                                                       
                        // Only the rectangle's new area is invalidated.
                        this.Invalidate(this.recSeleccion);
                    }
                    
                }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                // Every press, from any button, resets the rectangle anchor.
                this.puntoOrigenSeleccionMultiple = new Point(e.X, e.Y);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {                
                // The drag points are cleared before anything else, so the next drag starts from a
                // fresh start point.
                this.puntoAntRaton = System.Drawing.Point.Empty;
                this.puntoIncioRaton = System.Drawing.Point.Empty;

                if (design != null && e.Button == MouseButtons.Left && operacion == OPERACION.SELECCIONAR)
                {
                    // A rectangle no larger than MARGEN_SELECCION in both directions, including
                    // Empty, counts as a click.
                    if (this.recSeleccion.Width <= MARGEN_SELECCION && this.recSeleccion.Height <= MARGEN_SELECCION)
                    {   
                        System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);

                        // Unless Ctrl alone is held, the click replaces the selection. With Ctrl
                        // it toggles one element and keeps the rest.
                        if (Control.ModifierKeys != Keys.Control)
                        {
                            CambiarEstadoElementos(false);
                        }

                        //Recorrer de la coleccion de elementos, el ultimo elemento que se a dibujado se encontrará en la ultima posicion
                        //de la coleccion, los demás solapados anteriormente, los tenemos que encontrar y el ultimo se a de poder seleccionar
                        //aun así lo veamos. Para ello recorremos los elementos a la inversa, empezando por el util que será el que nos encontremos
                        // Primero y cortaremos la busqueda.
                        for (int i = this.design.Elementos.Count-1;i >= 0; i--)
                        {
                            LN.Elementos.Elemento elem = this.design.Elementos[i];
                            Rectangle r = elem.Bounds;
                            if (r.Contains(p))
                            {

                                // Only the first hit is toggled before the search stops. When the
                                // element becomes selected, PuntoSeleccion keeps the click's
                                // offset inside it: an element at (40,60) clicked at (55,70)
                                // stores (15,10).
                                elem.Seleccionado = !elem.Seleccionado;

                                if (elem.Seleccionado)
                                {
                                    elem.PuntoSeleccion = new System.Drawing.Point(e.X - elem.Left, e.Y - elem.Top);                                    
                                    break;
                                }
                                else
                                {
                                    elem.PuntoSeleccion = System.Drawing.Point.Empty;                                    
                                    break;
                                }
                                
                            }
                        } // for

                        this.recSeleccion = System.Drawing.Rectangle.Empty;
                    }
                    else
                    {
                        // Rectangle selection adds every intersecting element to the current
                        // selection without clearing it first. Each element stores its offset from
                        // the release point.
                        foreach (Elemento elem in this.design.Elementos)
                        {
                            if (this.recSeleccion.IntersectsWith(elem.Bounds))
                            {
                                elem.Seleccionado = true;
                                elem.PuntoSeleccion = new System.Drawing.Point(e.X - elem.Left, e.Y - elem.Top);
                            }
                        }
                        this.recSeleccion = System.Drawing.Rectangle.Empty;
                        this.puntoOrigenSeleccionMultiple = System.Drawing.Point.Empty;
                    }
                }
                else if (design != null && e.Button == MouseButtons.Left && operacion == OPERACION.INSERTAR)
                {
                    // Insertar el elemento.                    
                    elementoInsertar.Location = new System.Drawing.Point(e.X, e.Y);
                    // Only the new element ends up selected. AddElemento subscribes its handlers
                    // and stores it in the design, and then design.CopyDesign runs.
                    CambiarEstadoElementos(false);
                    elementoInsertar.Seleccionado = true;
                    AddElemento(elementoInsertar);                    
                    design.CopyDesign();
                 
                    // Returning to normal mode also restores the default cursor.
                    Operacion = OPERACION.SELECCIONAR;
                }
                else if (design != null && e.Button == MouseButtons.Left && operacion == OPERACION.MOVIENDO)
                {
                    Operacion = OPERACION.SELECCIONAR;
                    // A real move ends with design.CopyDesign. A press that never exceeded the
                    // margin instead replaces the selection with the first element, in list order,
                    // under the release point.
                    if (elementosMovidos)
                    {
                        design.CopyDesign();
                        this.elementosMovidos = false;
                    }
                    else
                    {
                        CambiarEstadoElementos(false);
                        foreach (LN.Elementos.Elemento elem in this.design.Elementos)
                        {
                            Rectangle r = elem.Bounds;
                            if (r.Contains(e.Location))
                            {
                                elem.Seleccionado = true;
                                break;
                            }
                        }
                    }
                    // Clearing this ends the drag, so the next drag hit-tests again.
                    elementosEncontrados = false;                  
                }

                this.Invalidate();

                // The base handler runs last, so MouseUp subscribers see the finished selection
                // and mode.
                base.OnMouseUp(e);
            }

            protected override void OnPaintBackground(PaintEventArgs e)
            {
                // All drawing happens here, not in OnPaint, into the off-screen buffer that
                // OnSizeChanged allocated. A paint before the panel has ever had a positive size
                // finds the buffer null.
                Graphics gphx = grafxPnl.Graphics;

                // Pintar fondo Blanco.
                gphx.FillRectangle(Brushes.White, this.ClientRectangle);

                // Pintar imagen del disco.....
                if (imgFondo != null && imagenVisible)
                {
                    if (this.ajustarImagen)
                    {
                        // When stretched, the width Width + Left + Parent.Width − Right equals the
                        // parent's width. With Left 20, Width 300 and a parent of 400, Right is
                        // 320 and the width is 300 + 20 + 400 − 320 = 400. Drawing at (−Left,
                        // −Top) lines the image up with the parent's origin, so the panel shows
                        // the part lying under it.
                        using (Bitmap b = new Bitmap(this.imgFondo, this.Width + (this.Left + this.Parent.Width - this.Right), this.Height))
                        {
                            gphx.DrawImageUnscaled(b, new Point(-this.Left, -this.Top));
                        }
                    }
                    else
                    {
                        // A non-stretched image follows the shared Elemento.Factor, so a factor of
                        // 2 turns 200×100 into 400×200.
                        if (Elemento.Factor > 1)
                        {
                            using (Bitmap b = new Bitmap(imgFondo, imgFondo.Width * Elemento.Factor, imgFondo.Height * Elemento.Factor))
                            {
                                gphx.DrawImageUnscaled(b, new Point(-this.Left, -this.Top));
                            }
                        }
                        else
                        {
                            gphx.DrawImageUnscaled(imgFondo, new Point(-this.Left, -this.Top));
                        }                      
                    }
                }
                                               

                // Pintar grid.

                if (grid)
                {
                    // Vertical lines start at −Left so they fall on multiples of distanciaGrid in
                    // parent coordinates. Left 25 with spacing 40 puts them at panel x −25, 15, 55
                    // and so on. Horizontal lines start at the panel's top.
                    for (int i = -this.Left; i <= this.Width; i += distanciaGrid)
                    {                        
                        gphx.DrawLine(boliGrid, i, 0, i, this.Height);                        
                    }
                    for (int i = 0; i <= this.Height; i += distanciaGrid)
                    {                        
                        gphx.DrawLine(boliGrid, 0, i, this.Width, i);                        
                    }
                }
                if (this.recSeleccion != System.Drawing.Rectangle.Empty)
                {
                    // The fill is half-transparent light green, and both gradient colours are
                    // equal, so it is uniform. The size check skips rectangles that a
                    // LinearGradientBrush cannot be built from.
                    Color c = Color.FromArgb(128,Color.LightGreen);
                    if (recSeleccion.Width > 0 && recSeleccion.Height > 0)
                    {
                        using (System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(this.recSeleccion, c, c, 45))
                        {
                            gphx.FillRectangle(lgb, this.recSeleccion);
                        }
                    }
                }
                 

                // Pintar Diseño
                if (design != null)
                {
                    // Elements are painted in list order, so later ones cover earlier ones; this
                    // is why a click searches from the end of the list.
                    foreach (Elemento elemento in design.Elementos)
                    {
                        elemento.Design = this.design;
                        // The transform from ConfigurarGraphics applies only to Pintar. Restoring
                        // it before the shadow and the selection marks keeps those in plain panel
                        // coordinates.
                        Matrix backup = gphx.Transform;
                        gphx.Transform = elemento.ConfigurarGraphics();
                        elemento.Pintar(gphx);                        
                        gphx.Transform = backup;
                        elemento.PintarSombra(gphx);
                        elemento.PintarSeleccion(gphx);                        
                    }
                }

                // Render copies the finished buffer to the panel surface it was allocated on.
                grafxPnl.Render();                           
            }

            private void PintarSeleccion()
            {
                // The mark offset cycles 5 → −1 → 2 → 5 on each call, starting from 5. It is
                // passed to every selected element, so the selection marks shift between ticks.
                if (this.desplazamientoSeleccion == -1)
                {
                    this.desplazamientoSeleccion = 2;
                }
                else if (this.desplazamientoSeleccion == 2)
                {
                    this.desplazamientoSeleccion = 5;
                }
                else if (this.desplazamientoSeleccion == 5)
                {
                    this.desplazamientoSeleccion = -1;
                }

                if (design != null)
                {
                    // Realizar una copia de la lista para evitar el error de acceso a exception.
                    Elemento[] elementos = new Elemento[design.Elementos.Count];
                    design.Elementos.CopyTo(elementos);

                    // Pintar elementos
                    foreach (Elemento elem in elementos)
                    {                       
                        if (elem.Seleccionado)
                        {
                            // The marks are drawn straight into the buffer and rendered without a
                            // full repaint, so the grid and elements stay as last painted.
                            elem.PintarSeleccion(grafxPnl.Graphics, this.desplazamientoSeleccion);
                        }                        
                    }
                    grafxPnl.Render();
                }                
            }

            private void timerSeleccion_Tick(object sender, EventArgs e)
            {
                PintarSeleccion();
            }

            protected override void OnSizeChanged(EventArgs e)
            {
                base.OnSizeChanged(e);

                // A zero width or height keeps the previous buffer instead of allocating an empty
                // one.
                if (this.Width > 0 && this.Height > 0)
                {
                    // Se sube la proridad para que el bufer se realice mas rapido. desactivo el antialias, para agilizar el uso del
                    // buffer. esto supondra optimizar el proceso grafico de realizar el buffer por consola.

                    if (grafxPnl != null) grafxPnl.Dispose();
                    if (grafxDestino != null) grafxDestino.Dispose();
                    grafxDestino = this.CreateGraphics();
                    grafxPnl = context.Allocate(grafxDestino, new Rectangle(0, 0, this.Width, this.Height));

                    grafxPnl.Graphics.CompositingQuality = CompositingQuality.HighSpeed;
                    grafxPnl.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                    // Elemento.RecLimites is set on the type, so all elements share the panel's
                    // current display rectangle.
                    Elemento.RecLimites = this.DisplayRectangle;
                }                
            }

            public void elemen_MouserLeave(object sender, EventArgs e)
            {
                // Assigning the current mode again reruns the property setter, which restores the
                // cursor that the hover handler replaced with a hand.
                this.Operacion = operacion; 
                this.Invalidate();
            }

            public void elemen_MouserHover(object sender, EventArgs e)
            {
                // The hand cursor appears only in selection mode, so inserting and moving keep
                // their own cursors.
                if(operacion == OPERACION.SELECCIONAR && true)
                {
                    this.Cursor = Cursors.Hand;
                    this.Invalidate();
                }
            }
        #endregion

        #region Designer

            private System.ComponentModel.IContainer components;
            /// <summary>
            /// Each tick calls PintarSeleccion.
            /// </summary>
            private System.Windows.Forms.Timer timerSeleccion;

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
            protected override void Dispose(bool disposing)
            {
                // Disposing the container also disposes timerSeleccion, which was created inside
                // it.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Windows Form Designer generated code

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                this.timerSeleccion = new System.Windows.Forms.Timer(this.components);
                this.SuspendLayout();
                // 
                // timerSeleccion
                // 
                this.timerSeleccion.Tick += new System.EventHandler(this.timerSeleccion_Tick);
                // 
                // PanelDesign
                // 
                this.Visible = false;
                this.ResumeLayout(false);
            }

            #endregion

        #endregion 

       
    }
}

/*
 * Holds one vertical area of the receipt layout, either a stack of header lines or a logo area,
 * and keeps its height in step with what it holds. Items enter through AddElemento, which places
 * them, subscribes to their SizeChange and grows the area; BorrarElemento reverses this. When a
 * held item changes size, the handlers move the items below it, adjust the area's height and raise
 * the container's own SizeChange with the same difference, so a listener can move the areas that
 * follow. Pintar fills the area with a translucent tint, shows a translated placeholder while it
 * is empty, and draws a border.
 */
using System;
using System.Collections.Generic;
using BD;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LN.Designs;

using LN.Fonts;

namespace LN.Elementos
{
    /// <summary>
    /// Representa un contenedor para campos de entrada de texto del ticket
    /// </summary>
    public class TicketContenedor : Elemento
    {
        #region Atributos

        private int ubicacion;         //Si el elemento está en la cabecera (0) o en el pie (1), si hay inversa o no, etc...
        #endregion
        #region Constantes
        /// <summary>
        /// CABECERAS areas stack their items top to bottom with half-height margins; LOGOS areas
        /// put the item at the container's own origin and take its height.
        /// </summary>
        public enum TIPO { CABECERAS = 0, LOGOS = 1 }
        /// <summary>
        /// Starting height of an empty area; BorrarElemento on a logo area shrinks back toward this
        /// value.
        /// </summary>
        private const int ALTO_DEFECTO = 50;
        #endregion
        #region Eventos
        public delegate void SizeChangeEventHandler(object sender, SizeChangeEventArgs e);
        /// <summary>
        /// Raised with the signed change in this area's height after adds, removals and child
        /// resizes.
        /// </summary>
        public event SizeChangeEventHandler SizeChange;
        #endregion
        #region Propiedades
        [System.ComponentModel.Browsable(false)]
        public override bool Seleccionado
        {
            // The container itself can never be selected, and the setter ignores whatever is
            // assigned.
            get { return false; }
            set { }
        }
        [System.ComponentModel.Browsable(false)]
        public TicketContenedor.TIPO Tipo
        {
            get { return tipo; }
        }
        [System.ComponentModel.Browsable(false)]
        public System.Collections.Generic.List<Elemento> Elementos
        {
            get { return elementos; }
        }
        [System.ComponentModel.Browsable(false)]
        public int Ubicacion
        {
            get { return ubicacion; }
            set { ubicacion = value; }
        }
        #endregion
        #region Atributos
        /// <summary>
        /// Used only by Pintar for the placeholder text shown while the area is empty.
        /// </summary>
        private Fuente fuente = new LN.Fonts.Fuente("F_16x32", Fuente.MAGNIFICACION.M_1x1);
        private System.Collections.Generic.List<Elemento> elementos = new System.Collections.Generic.List<Elemento>();
        private TicketContenedor.TIPO tipo;
        #endregion
        #region Constructor
        public TicketContenedor(string nombre_, TicketContenedor.TIPO tipo_, int id_, int x_, int y_, int ancho_)
            : base(id_, x_, y_)
        {
            nombreCampo = nombre_;
            tipo = tipo_;
            width = ancho_;
            height = TicketContenedor.ALTO_DEFECTO;
            // Takes the container out of the application's message filters; together with
            // Seleccionado always being false, it is never acted on directly.
            System.Windows.Forms.Application.RemoveMessageFilter(this);
        }

        public TicketContenedor(string nombre_, int ubicacion_, int id_, int x_, int y_, int ancho_)
            : base(id_, x_, y_)
        {
            nombreCampo = nombre_;
            tipo = TicketContenedor.TIPO.CABECERAS;
            ubicacion = ubicacion_;
            width = ancho_;
            height = TicketContenedor.ALTO_DEFECTO;
            // Same as the other constructor, but always a header area and with the ubicacion value
            // stored.
            System.Windows.Forms.Application.RemoveMessageFilter(this);
        }
        #endregion
        #region Métodos
        /// <summary>
        /// Runs when a held header changes height by e.Diferencia. Items whose top lies below the
        /// sender's current bottom minus the growth are moved by the difference. Example: growth 10
        /// and sender bottom 120 give a threshold of 110, so an item at Y=115 moves to 125. On
        /// shrinking the growth is clamped to 0, so the threshold is the bottom itself.
        /// </summary>
        private void TicketCabecera_SizeChange(object sender, SizeChangeEventArgs e)
        {
            int sumaMinimaSuperior = e.Diferencia;
            if (sumaMinimaSuperior < 0)
            {
                sumaMinimaSuperior = 0;
            }

            foreach (Elemento el in elementos)
            {
                if (!el.Equals(sender))
                {
                    if (el.Location.Y > ((Elemento)sender).Bounds.Bottom - sumaMinimaSuperior)
                    {
                        el.Location = new Point(el.Location.X, el.Location.Y + e.Diferencia);
                    }
                }
            }
            // The area grows or shrinks by exactly the child's difference, and the same value is
            // passed on so the areas after this one can move too.
            height = height + e.Diferencia;
            if (SizeChange != null)
            {
                SizeChange(this, new SizeChangeEventArgs(e.Diferencia));
            }

        }

        /// <summary>
        /// A logo area holds one item at its top, so nothing needs moving; only the height changes
        /// and the change is passed on.
        /// </summary>
        private void TicketLogo_SizeChange(object sender, SizeChangeEventArgs e)
        {
            height = height + e.Diferencia;
            if (SizeChange != null)
            {
                SizeChange(this, new SizeChangeEventArgs(e.Diferencia));
            }
        }

        /// <summary>
        /// Only adds and subscribes: unlike AddElemento, it does no placement, no height change and
        /// raises no event.
        /// </summary>
        public void AddCabecera(TicketCabecera elemento)
        {
            elementos.Add(elemento);
            elemento.SizeChange += new TicketCampo.SizeChangeEventHandler(this.TicketCabecera_SizeChange); //UP -> preparo el evento
        }

        public void AddLogo(TicketLogo elemento)
        {
            elementos.Add(elemento);
            elemento.SizeChange += new TicketLogo.SizeChangeEventHandler(this.TicketLogo_SizeChange); //UP -> preparo el evento
        }

        /// <summary>
        /// Adds an item at the end, places it and grows the area. Anything that is not a
        /// TicketCabecera is cast to TicketLogo, so only those two kinds may be passed.
        /// </summary>
        public void AddElemento(Elemento elemento)
        {
            elementos.Add(elemento);

            if (elemento is TicketCabecera)
            {
                ((TicketCabecera)elemento).SizeChange += new TicketCampo.SizeChangeEventHandler(this.TicketCabecera_SizeChange);
            }
            else
            {
                ((TicketLogo)elemento).SizeChange += new TicketLogo.SizeChangeEventHandler(this.TicketLogo_SizeChange);
            }

            // difAlto starts as the item's own height and is then adjusted per area type before it
            // is added to the height.
            int difAlto = elemento.Bounds.Size.Height;
            if (tipo == TicketContenedor.TIPO.CABECERAS)
            {
                // The first header is centred vertically in the current height, and a margin of
                // half its height is counted. Example: height 50 and a 20-high header place it at
                // y+15 and make difAlto 20+10=30, so the area becomes 80.
                if (elementos.Count == 1)
                {
                    elemento.Location = new Point(x, y + ((height - elemento.Size.Height) / 2));
                    difAlto = difAlto + Convert.ToInt16(Math.Ceiling(elemento.Size.Height / 2.0F));
                }
                else
                {
                    // Later headers go below the previous item's bottom plus half of that item's
                    // height, and the same margin is counted in difAlto. Convert.ToInt16 throws
                    // OverflowException if a value exceeds the Int16 range.
                    elemento.Location = new Point(x, ((Elemento)elementos[elementos.Count - 2]).Bounds.Bottom + Convert.ToInt16(Math.Ceiling(((Elemento)elementos[elementos.Count - 2]).Size.Height / 2.0F)));
                    difAlto = difAlto + Convert.ToInt16(Math.Ceiling(((Elemento)elementos[elementos.Count - 2]).Size.Height / 2.0F));//UP -> ajuste de margenes
                }

                if (elemento is TicketCabecera)
                {
                    TicketCabecera cab = (TicketCabecera)elemento;
                    // Assigning the alignment to itself reruns its setter, which computes the
                    // horizontal position from the new Location.
                    cab.Alineacion = cab.Alineacion; //UP -> para que ponga correctamente la posicion inicial
                }        

            }
            else //LOGOS
            {
                // In a logo area the logo starts at the container's origin. PosicionYContenedor
                // must be set before Alineacion is reapplied, because the alignment setter takes Y
                // from it.
                elemento.Location = new Point(x, y);

                if (elemento is TicketLogo)
                {
                    //me interesa la y del Contenedor nunca la del elemento
                    ((TicketLogo)elemento).PosicionYContenedor = y;
                    ((TicketLogo)elemento).Alineacion = ((TicketLogo)elemento).Alineacion; //para que ponga correctamente la posicion inicial
                }

                // Subtracting the current height makes the area take the logo's height. Example: a
                // logo 80 high in a 50-high area gives difAlto 30, so the height becomes 80.
                difAlto -= height; //En logos la x e y del contenedor afecta al alto del elemento

            }

            //Cabecera depende de la altura de sus cabeceras
            height = height + Convert.ToInt16(difAlto);      
      
            if (SizeChange != null)
            {
                SizeChange(this, new SizeChangeEventArgs(difAlto));
            }
        }

        /// <summary>
        /// Inserts a header at a given position and then lays out every header again from the top.
        /// An index past the end is clamped to append, and a negative index makes Insert throw. The
        /// item is always subscribed as a TicketCabecera.
        /// </summary>
        public void AddElemento(Elemento el, Int32 index)
        {
            if (index > elementos.Count)
                index = elementos.Count;

            elementos.Insert(index, el);
            int difAlto = el.Bounds.Size.Height;
            // The margin counted is half the new item's height unless it goes last after other
            // items, where it is half the height of the item just before it, matching the spacing
            // used in the relayout below.
            if (index == 0 || index < elementos.Count - 1)
            {
                difAlto += Convert.ToInt16(Math.Ceiling(el.Size.Height / 2.0F));
            }
            else
            {
                difAlto += Convert.ToInt16(Math.Ceiling(elementos[index - 1].Size.Height / 2.0F));
            }

            ((TicketCabecera)el).SizeChange += new TicketCampo.SizeChangeEventHandler(this.TicketCabecera_SizeChange);

            #region colocar las cabeceras
            // Headers are repositioned only in a CABECERAS area; in a logo area the insert changes
            // only the list and the height.
            for (int i = 0; i < elementos.Count; i++)
            {
                Elemento campo = elementos[i];
                if (campo is TicketCabecera && tipo == TicketContenedor.TIPO.CABECERAS)
                {
                    if (elementos.IndexOf(campo) == 0)
                    {
                        campo.Location = new Point(x, y + 16); //UP -> ojo cuidado que esto se calcula al insertar una cabecera, pero
                        //no cuando se carga la plantilla, si esa variable cambia, la posicion de la cabecera inicial es incumplible
                    }
                    else
                    {
                        // Each later header sits below the previous one plus half that one's
                        // height, the same rule AddElemento uses.
                        campo.Location = new Point(x, elementos[i - 1].Bounds.Bottom + Convert.ToInt16(Math.Ceiling(elementos[i - 1].Size.Height / 2.0F)));
                    }


                    if (campo is TicketCabecera)
                    {
                        //Actualizo posiciones
                        TicketCabecera cab = (TicketCabecera)campo;
                        cab.Alineacion = cab.Alineacion; //UP -> para que ponga correctamente la posicion inicial
                    }
                }
            }
            #endregion

            height += Convert.ToInt16(difAlto);
            if (SizeChange != null)
            {
                SizeChange(this, new SizeChangeEventArgs(difAlto));
            }
        }

        /// <summary>
        /// Unsubscribes every item and empties the list. Height is left as it is and no SizeChange
        /// is raised. Removing with a new delegate works because delegates with the same target and
        /// method compare equal.
        /// </summary>
        public void BorrarElementos()
        {
            foreach (Elemento elem in elementos)
            {
                if (elem is TicketCabecera)
                {
                    ((TicketCabecera)elem).SizeChange -= new TicketCampo.SizeChangeEventHandler(this.TicketCabecera_SizeChange);
                }
                else
                {
                    ((TicketLogo)elem).SizeChange -= new TicketLogo.SizeChangeEventHandler(this.TicketLogo_SizeChange);
                }
            }

            elementos.Clear();
        }

        /// <summary>
        /// Removes one item, shrinks the area, moves the items below it up and raises SizeChange
        /// with the negative difference. Returns false and changes nothing if the item is not held.
        /// </summary>
        public bool BorrarElemento(Elemento el)
        {
            bool res = false;
            if (elementos.Contains(el))
            {
                res = true;
                elementos.Remove(el);
                // For headers this mirrors what was added: height plus half of it. Example: a
                // 20-high header gives 20+10=30.
                int difAlto = el.Size.Height + Convert.ToInt16(Math.Ceiling(el.Size.Height / 2.0F));

                if (tipo == TIPO.LOGOS)
                {
                    //Los logos tienen un alto distinto
                    difAlto = el.Bounds.Size.Height - ALTO_DEFECTO;
                    ((TicketLogo)el).SizeChange -= new TicketLogo.SizeChangeEventHandler(this.TicketLogo_SizeChange);
                }
                else
                {
                    ((TicketCabecera)el).SizeChange -= new TicketCampo.SizeChangeEventHandler(this.TicketCabecera_SizeChange);
                }

                height -= difAlto;

                // Uses the removed item's bounds, which still describe where it was, to find the
                // items that lay below it.
                foreach (Elemento elem in elementos)
                {
                    if (elem.Location.Y > el.Bounds.Bottom)
                    {
                        elem.Location = new Point(elem.Location.X, elem.Location.Y - difAlto);
                    }

                }

                if (SizeChange != null)
                {
                    SizeChange(this, new SizeChangeEventArgs(-difAlto));
                }
            }
            return res;
        }
        #endregion
        #region Pintar

        /// <summary>
        /// One pen shared by every container for the border.
        /// </summary>
        private static System.Drawing.Pen plmBorde = new System.Drawing.Pen(Brushes.DarkGray, 1f);

        public override void Pintar(System.Drawing.Graphics gr)
        {
            LinearGradientBrush plmFondo;

            if (tipo == TicketContenedor.TIPO.CABECERAS)
            {
                Color cFondo = Color.FromArgb(64, System.Drawing.Color.YellowGreen);
                // Both gradient ends use the same colour, so the fill is a flat translucent tint.
                plmFondo = new LinearGradientBrush(Bounds, cFondo, cFondo, 45.0F);
                gr.FillRectangle(plmFondo, Bounds); // gradiente

                // The placeholder is shown only while nothing has been added and a translator
                // exists; its position is found by halving the spare width and the spare height.
                if (elementos.Count == 0 && Design.traductor != null)
                {
                    fuente.ColorFuente = new SolidBrush(Color.FromArgb(128, System.Drawing.Color.YellowGreen));
                    string cadena = Design.traductor.GetString("CabecerasTicket");
                    Rectangle area = Bounds;
                    Size medidas = fuente.MeasureString(cadena);
                    area.Location = new Point(area.Left + ((area.Width - medidas.Width) / 2), area.Top + ((area.Height - medidas.Height) / 2));
                    area.Width = medidas.Width;
                    area.Height = medidas.Height;
                    fuente.DrawString(cadena, gr, area);
                }
            }

            else
            {
                Color cFondo = Color.FromArgb(64, System.Drawing.Color.RosyBrown);
                plmFondo = new LinearGradientBrush(Bounds, cFondo, cFondo, 45.0F);
                gr.FillRectangle(plmFondo, Bounds); // gradiente

                if (elementos.Count == 0 && Design.traductor != null)
                {
                    fuente.ColorFuente = new SolidBrush(Color.FromArgb(128, System.Drawing.Color.RosyBrown));
                    string cadena = Design.traductor.GetString("Logos");
                    Rectangle area = Bounds;
                    Size medidas = fuente.MeasureString(cadena);
                    area.Location = new Point(area.Left + ((area.Width - medidas.Width) / 2), area.Top + ((area.Height - medidas.Height) / 2));
                    area.Width = medidas.Width;
                    area.Height = medidas.Height;
                    fuente.DrawString(cadena, gr, area);
                }
            }

            plmFondo.Dispose();

            //Siempre borde
            gr.DrawRectangle(plmBorde, new Rectangle(x, y, width - 1, height - 1));

        }
        #endregion
    }
}

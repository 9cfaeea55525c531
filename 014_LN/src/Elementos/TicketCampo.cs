/*
 * Draws one receipt text field in the designer preview and keeps a list of linked fields in step
 * with it. The style setters and the font setters copy each change to every field in
 * listaCamposCambiar. The style setters cover mode, line type, line effect and the packed
 * Separacion. The font setters also shift right-aligned fields and raise SizeChange with the
 * change in scaled height. Pintar first draws the separator lines and the mode decoration (frame,
 * inverse fill, shading or underline), then draws the text on top; PintarSeleccion outlines the
 * field only when it is selected. A field built as non-selectable can never become selected and
 * always draws its text in gray.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using LN.Designs;

namespace LN.Elementos
{
    public class TicketCampo : Campo
    {
        #region Variables
        /// <summary>
        /// When false, the Seleccionado setter refuses selection, Pintar draws the text gray and
        /// the constructor removes the field from the application message filters.
        /// </summary>
        protected bool seleccionable = true;
        /// <summary>
        /// Fields that mirror this one: the style and font setters copy their new value into each
        /// of them. The list is shared by reference through ListaCamposCambiar, so replacing or
        /// editing it changes which fields follow this one.
        /// </summary>
        protected List<TicketCampo> listaCamposCambiar = new List<TicketCampo>();
        #endregion
        #region Constructor
        public TicketCampo(string nombre_, string representacion_, ALINEACION alineacion_)
            : base(0, 0, representacion_, nombre_, string.Empty, string.Empty)
        {
            alineacion = alineacion_;
            seleccionable = true;
            bloqueado = true;
        }

        /// <summary>
        /// Lets the caller create a field that can never be selected; that choice is fixed for the
        /// life of the object, since Seleccionable has no setter.
        /// </summary>
        public TicketCampo(string nombre_, string representacion_, ALINEACION alineacion_, bool seleccionable_)
            : base(0, 0, representacion_, nombre_, string.Empty, string.Empty)
        {
            alineacion = alineacion_;
            seleccionable = seleccionable_;
            bloqueado = true;

            //Si no es seleccionable, se quita de la lista de mensajes de eseccionables
            if (seleccionable == false)
                System.Windows.Forms.Application.RemoveMessageFilter(this);
        }
        #endregion

        #region Interficie
        public enum ALINEACION
        {
            IZQUIERDA = 0,
            CENTRO = 1,
            DERECHA = 2
        }

        /// <summary>
        /// Packs tipoLinea into bits 5-7 and efecto into bits 0-4, then reads the hexadecimal text
        /// of that byte as a decimal integer. Line type is at most 3 and effect at most 6, so the
        /// hex text holds only the digits 0-6 and the decimal read always succeeds.
        /// </summary>
        [Browsable(false)]
        public int Separacion
        {
            get
            {
                byte codigoTipoLinea = 0;

                if (tipoLinea == TIPO_LINEA.INFERIOR)
                    codigoTipoLinea = 1;
                else if (tipoLinea == TIPO_LINEA.SUPERIOR)
                    codigoTipoLinea = 2;
                else if (tipoLinea == TIPO_LINEA.SUPERIOR_E_INFERIOR)
                    codigoTipoLinea = 3;


                byte codigoEfecto = 0;

                if (efecto == EFECTO_LINEA.CONTINUA)
                    codigoEfecto = 1;
                else if (efecto == EFECTO_LINEA.DISCONTINUA)
                    codigoEfecto = 2;
                else if (efecto == EFECTO_LINEA.GRIS)
                    codigoEfecto = 3;
                else if (efecto == EFECTO_LINEA.DOBLE_CONTINUA)
                    codigoEfecto = 4;
                else if (efecto == EFECTO_LINEA.DOBLE_DISCONTINUA)
                    codigoEfecto = 5;
                else if (efecto == EFECTO_LINEA.DOBLE_GRIS)
                    codigoEfecto = 6;

                // Example: SUPERIOR (2) with DISCONTINUA (2) gives 2<<5 | 2 = 0x42, hex text "42",
                // returned as 42; SIN_LINEA with CONTINUA gives "01", returned as 1.
                return Convert.ToInt16(Convert.ToInt32((Convert.ToUInt32(codigoTipoLinea << 5 | codigoEfecto & 0x1F)).ToString("X2")));
            }
            set
            {
                // Reverses the getter by reading the decimal digits back as hex: 42 becomes 0x42 =
                // 66, which gives line type (66 & 0xE0) >> 5 = 2 and effect 66 & 0x1F = 2. A
                // negative value fails to parse and throws.
                int codigo = int.Parse(Convert.ToString(value), System.Globalization.NumberStyles.HexNumber);

                int codigoTipoLinea = (codigo & 0xE0) >> 5;
                int codigoEfecto = codigo & 0x1F;

                // A code with no matching case leaves the current value as it is: line type 4-7
                // keeps tipoLinea, and effect 0 or 7-31 keeps efecto.
                if (codigoTipoLinea == 0)
                    tipoLinea = TIPO_LINEA.SIN_LINEA;
                else if (codigoTipoLinea == 1)
                    tipoLinea = TIPO_LINEA.INFERIOR;
                else if (codigoTipoLinea == 2)
                    tipoLinea = TIPO_LINEA.SUPERIOR;
                else if (codigoTipoLinea == 3)
                    tipoLinea = TIPO_LINEA.SUPERIOR_E_INFERIOR;

                if (codigoEfecto == 1)
                    efecto = EFECTO_LINEA.CONTINUA;
                else if (codigoEfecto == 2)
                    efecto = EFECTO_LINEA.DISCONTINUA;
                else if (codigoEfecto == 3)
                    efecto = EFECTO_LINEA.GRIS;
                else if (codigoEfecto == 4)
                    efecto = EFECTO_LINEA.DOBLE_CONTINUA;
                else if (codigoEfecto == 5)
                    efecto = EFECTO_LINEA.DOBLE_DISCONTINUA;
                else if (codigoEfecto == 6)
                    efecto = EFECTO_LINEA.DOBLE_GRIS;

                // Linked fields are set through their own Separacion setter, so each of them also
                // forwards the value to its own linked fields.
                foreach (TicketCampo c in listaCamposCambiar)
                    c.Separacion = this.Separacion;
            }
        }

        /// <summary>
        /// Browsable(false) only hides these inherited properties from the property grid; get and
        /// set go straight to the base.
        /// </summary>
        [Browsable(false)]
        public override Elemento.ROTACION Rotacion
        {
            get { return base.Rotacion; }
            set { base.Rotacion = value; }
        }

        [Browsable(false)]
        public override bool Bloqueado
        {
            get
            {
                return base.Bloqueado;
            }
            set
            {
                base.Bloqueado = value;
            }
        }

        [Browsable(false)]
        public override int Top
        {
            get
            {
                return base.Top;
            }
            set
            {
                base.Top = value;
            }
        }

        [Browsable(false)]
        public override int Left
        {
            get
            {
                return base.Left;
            }
            set
            {
                base.Left = value;
            }
        }

        [Browsable(false)]
        public override bool Seleccionado
        {
            get
            {
                return base.Seleccionado;
            }
            set
            {
                // A non-selectable field is always forced to false, which is why PintarSeleccion
                // never outlines it.
                if (seleccionable)
                    base.Seleccionado = value;
                else
                    base.Seleccionado = false;
            }
        }

        [Browsable(false)]
        public List<TicketCampo> ListaCamposCambiar
        {
            get { return listaCamposCambiar; }
            set { listaCamposCambiar = value; }
        }

        [Browsable(false)]
        public bool Seleccionable
        {
            get { return seleccionable; }
        }
        #endregion

        #region Parámetros

        /// <summary>
        /// Enumerado con los posibles tipos de linea
        /// </summary>
        public enum TIPO_LINEA
        {
            SIN_LINEA = 0,
            INFERIOR = 1,
            SUPERIOR = 2,
            SUPERIOR_E_INFERIOR = 3
        }

        /// <summary>
        /// Enumerado con los efectos de una línea
        /// </summary>
        public enum EFECTO_LINEA
        {
            CONTINUA = 1,
            DISCONTINUA = 2,
            GRIS = 3,
            DOBLE_CONTINUA = 4,
            DOBLE_DISCONTINUA = 5,
            DOBLE_GRIS = 6
        }

        /// <summary>
        /// Enumerado con los modos de obligatorios
        /// </summary>
        public enum MODO_OBLIGATORIO
        {
            NORMAL = 1,
            INVERSO = 2,
            SOMBREADO_FUERTE = 3,
            SOMBREADO_SUAVE = 4,
            SUBRAYADO = 5,
            ENCUADRADO = 6
        }

        /// <summary>
        /// Enumerado con los modos de opcionales
        /// </summary>
        public enum MODO_OPCIONAL
        {
            NO_IMPRIMIR = 0,
            NORMAL = 1,
            INVERSO = 2,
            SOMBREADO_FUERTE = 3,
            SOMBREADO_SUAVE = 4,
            SUBRAYADO = 5,
            ENCUADRADO = 6
        }

        [DisplayName("Modo"), Description("InfoModo")]
        [Category("Otros")]
        public virtual MODO_OBLIGATORIO Modo
        {
            get { return modo; }
            set
            {
                modo = value;
                // The value is written straight into each linked field's private field. The change
                // therefore reaches only direct links, not the links of those links, unlike
                // Separacion and the font setters.
                foreach (TicketCampo c in listaCamposCambiar)
                    c.modo = value;
            }
        }

        [DisplayName("TipoLinea"), Description("InfoTipoLinea")]
        [Category("Linea")]
        public virtual TIPO_LINEA TipoLinea
        {
            get { return tipoLinea; }
            set 
            {
                tipoLinea = value;
                // Direct field write, so only one level of linked fields is updated.
                foreach (TicketCampo c in listaCamposCambiar)
                    c.tipoLinea = value;
            }
        }

        [DisplayName("Efecto"), Description("InfoEfecto")]
        [Category("Linea")]
        public virtual EFECTO_LINEA Efecto
        {
            get { return efecto; }
            set
            {
                efecto = value;
                // Direct field write, so only one level of linked fields is updated.
                foreach (TicketCampo c in listaCamposCambiar)
                    c.efecto = value;
            }
        }

        [DisplayName("Fuente"), Description("InfoFuente")]
        [TypeConverter(typeof(LN.Fonts.ListaFuentes))]
        public override string NombreFuente
        {
            get
            {
                return base.NombreFuente;
            }
            set
            {
                //Para controlar el escalado lo que se hace es calcular la diferencia entre el valor antigüo del height y el nuevo valor
                int anchoPrevio = this.width;
                int altoPrevio = this.height;
                base.NombreFuente = value;
                // A right-aligned field keeps its right edge fixed. For example, a width of 40 at
                // x 100 that grows to 60 moves x to 80, and the right edge stays at 140.
                int anchoEscalado = this.width - anchoPrevio;

                //Modificación de la posición x del campo
                if (this.alineacion == ALINEACION.DERECHA)
                    this.x = x - anchoEscalado;

                // The height change is measured on this field's own height scaled by 1.5 and
                // rounded up on both sides; for example, going from height 16 to 24 gives 36 - 24
                // = 12.
                int diferencia = Convert.ToInt16(Math.Ceiling((double)(height * 1.5f))) - Convert.ToInt16(Math.Ceiling((double)(altoPrevio * 1.5f)));
                // Linked fields are updated through the property, so each repeats the right-edge
                // shift and raises its own SizeChange.
                foreach (TicketCampo c in listaCamposCambiar)
                    c.NombreFuente = value;

                // The event fires after the linked fields have been updated and carries only this
                // field's own difference; with no subscriber, nothing is reported.
                if (this.SizeChange != null)
                {
                    SizeChangeEventArgs e = new SizeChangeEventArgs(diferencia);
                    this.SizeChange(this, e);
                }
            }
        }

        [DisplayName("TamanioFuente"), Description("InfoTamanioFuente")]
        public override LN.Fonts.Fuente.MAGNIFICACION Magnificacion
        {
            get
            {
                return base.Magnificacion;
            }
            set
            {
                //Para controlar el escalado lo que se hace es calcular la diferencia entre el valor antigüo del height y el nuevo valor
                int anchoPrevio = this.width;
                int altoPrevio = this.height;
                // Same steps as NombreFuente: keep the right edge of a right-aligned field,
                // propagate the value to the linked fields, then report the scaled height
                // difference.
                base.Magnificacion = value;
                int anchoEscalado = this.width - anchoPrevio;

                //Modificación de la posición x del campo
                if (this.alineacion == ALINEACION.DERECHA)
                    this.x = x - anchoEscalado;

                int diferencia = Convert.ToInt16(Math.Ceiling((double)(height * 1.5f))) - Convert.ToInt16(Math.Ceiling((double)(altoPrevio * 1.5f)));
                foreach (TicketCampo c in listaCamposCambiar)
                    c.Magnificacion = value;

                if (this.SizeChange != null)
                {
                    SizeChangeEventArgs e = new SizeChangeEventArgs(diferencia);
                    this.SizeChange(this, e);
                }
            }
        }
        #endregion

        #region Eventos
        public delegate void SizeChangeEventHandler(object sender, SizeChangeEventArgs e);

        /// <summary>
        /// Raised by the font and magnification setters. Diferencia is the change in height * 1.5
        /// rounded up: positive when the field grows, negative when it shrinks, and zero when the
        /// height is unchanged.
        /// </summary>
        public event SizeChangeEventHandler SizeChange;

        #endregion

        #region Implementación
        private MODO_OBLIGATORIO modo = MODO_OBLIGATORIO.NORMAL;
        /// <summary>
        /// No initializer, so it starts as SIN_LINEA (0) and Pintar draws no separator until a line
        /// type is chosen.
        /// </summary>
        private TIPO_LINEA tipoLinea;
        private EFECTO_LINEA efecto = EFECTO_LINEA.CONTINUA;
        /// <summary>
        /// Only right alignment is acted on in this class, by the font setters.
        /// </summary>
        protected ALINEACION alineacion;
        #endregion

        public override void Pintar(Graphics gr)
        {
            // Separator lines sit 6 pixels outside the field: below the bottom edge, above the top
            // edge, or both.
            int grosor_ = 6;
            Rectangle r = Bounds;
            Point puntoA = Point.Empty;
            Point puntoB = Point.Empty;
            Point puntoC = Point.Empty;
            Point puntoD = Point.Empty;

            if (tipoLinea == TIPO_LINEA.INFERIOR)
            {
                puntoA = new Point(0, r.Bottom + grosor_);
                // Lines run from x 0 across the whole visible clip width, not just the field's
                // width.
                puntoB = new Point((int)gr.VisibleClipBounds.Width, r.Bottom + grosor_);
            }
            else if (tipoLinea == TIPO_LINEA.SUPERIOR)
            {
                puntoA = new Point(0, y - grosor_);
                puntoB = new Point((int)gr.VisibleClipBounds.Width, y - grosor_);
            }
            else if (tipoLinea == TIPO_LINEA.SUPERIOR_E_INFERIOR)
            {
                puntoA = new Point(0, y - grosor_);
                puntoB = new Point((int)gr.VisibleClipBounds.Width, y - grosor_);

                puntoC = new Point(0, r.Bottom + grosor_);
                puntoD = new Point((int)gr.VisibleClipBounds.Width, r.Bottom + grosor_);
            }

            // Stays null for an effect value with no matching case, and then no separator is drawn
            // even if a line type is set.
            Pen pen = null;

            if (efecto == EFECTO_LINEA.CONTINUA)
            {
                pen = new Pen(Brushes.Black, 1f);
                pen.DashStyle = DashStyle.Solid;
            }
            else if (efecto == EFECTO_LINEA.DISCONTINUA)
            {
                pen = new Pen(Brushes.Black, 1f);
                pen.DashStyle = DashStyle.Custom;
                // Single dashed line: 8 pixels drawn, then 2 skipped.
                pen.DashPattern = new float[] { 8f, 2f };
            }
            else if (efecto == EFECTO_LINEA.DOBLE_CONTINUA)
            {
                pen = new Pen(Brushes.Black, 8f);
                pen.DashStyle = DashStyle.Solid;
                // CompoundArray splits the 8-pixel pen into two strokes, the bands from 0-10% and
                // 80-100% of its width (0.8 and 1.6 pixels). The gap between them makes it read as
                // a double line.
                pen.CompoundArray = new float[] { 0f, 0.1f, 0.8f, 1f };
            }
            else if (efecto == EFECTO_LINEA.DOBLE_DISCONTINUA)
            {
                pen = new Pen(Brushes.Black, 8f);
                pen.DashStyle = DashStyle.Custom;
                // Dash lengths are multiples of the pen width, so 1 and 0.25 on an 8-pixel pen
                // give the same 8-on, 2-off rhythm as the single dashed line.
                pen.DashPattern = new float[] { 1f, 0.25f };
                pen.CompoundArray = new float[] { 0f, 0.1f, 0.8f, 1f };
            }
            else if (efecto == EFECTO_LINEA.DOBLE_GRIS)
            {
                pen = new Pen(Brushes.Gray, 8f);
                pen.DashStyle = DashStyle.Solid;
                pen.CompoundArray = new float[] { 0f, 0.1f, 0.8f, 1f };
            }
            else if (efecto == EFECTO_LINEA.GRIS)
            {
                pen = new Pen(Brushes.Gray, 1f);
                pen.DashStyle = DashStyle.Solid;
            }

            // The text brush defaults to black; only INVERSO switches it to white so the text
            // shows on the black fill.
            Brush brush = Brushes.Black;
            if (modo == MODO_OBLIGATORIO.ENCUADRADO)
            {
                // The frame is drawn 2 pixels outside the text bounds on every side.
                using (Pen penMarco = new Pen(Brushes.Black, 1f))
                    gr.DrawRectangle(penMarco, r.X - 2, r.Y - 2, r.Width + 4, r.Height + 4);
            }
            else if (modo == MODO_OBLIGATORIO.INVERSO)
            {
                gr.FillRectangle(Brushes.Black, r);
                brush = Brushes.White;
            }
            else if (modo == MODO_OBLIGATORIO.SOMBREADO_FUERTE)
            {
                Pen pen_ = new Pen(Brushes.Black, 1f);
                pen_.DashStyle = DashStyle.Custom;
                pen_.DashPattern = new float[] { 1f, 1f };
                // Every row gets a 1-on, 1-off dotted line, and odd rows start one pixel later.
                // The result is a checkerboard covering about half the pixels.
                for (int i = y; i < y + Bounds.Height; i++)
                {
                    if (i % 2 == 0)
                        gr.DrawLine(pen_, r.X, i, r.Right, i);
                    else
                        gr.DrawLine(pen_, r.X + 1, i, r.Right, i);
                }
                pen_.Dispose();
            }
            else if (modo == MODO_OBLIGATORIO.SOMBREADO_SUAVE)
            {
                Pen pen_ = new Pen(Brushes.Black, 1f);
                pen_.DashStyle = DashStyle.Custom;
                pen_.DashPattern = new float[] { 1f, 1f };
                // Only every second row is dotted, with no offset, so about a quarter of the
                // pixels are covered; this is lighter than SOMBREADO_FUERTE.
                for (int i = y; i < y + Bounds.Height; i = i + 2)
                    gr.DrawLine(pen_, r.X, i, r.Right, i);
                pen_.Dispose();
            }
            else if (modo == MODO_OBLIGATORIO.SUBRAYADO)
            {
                // The underline is drawn 2 pixels below the bounds and is as wide as the field.
                using (Pen penSubrayado = new Pen(Brushes.Black, 1f))
                    gr.DrawLine(penSubrayado, x, Bounds.Bottom + 2, x + width, Bounds.Bottom + 2);
            }

            if (pen != null)
            {
                if (tipoLinea == TIPO_LINEA.INFERIOR || tipoLinea == TIPO_LINEA.SUPERIOR || tipoLinea == TIPO_LINEA.SUPERIOR_E_INFERIOR)
                    gr.DrawLine(pen, puntoA, puntoB);

                if (tipoLinea == TIPO_LINEA.SUPERIOR_E_INFERIOR)
                    gr.DrawLine(pen, puntoC, puntoD);

                pen.Dispose();
            }

            // A non-selectable field always draws gray text, even over an INVERSO fill, because
            // this replaces the white brush.
            if (seleccionable == false)
                fuente.ColorFuente = Brushes.Gray;
            else
                fuente.ColorFuente = brush;

            // The text is drawn last so it stays on top of fills and shading.
            fuente.DrawString(representacion, gr, r);
        }

        //Redefinición de la función pintar_seleccion para que la selección no se pinte en los elementos no seleccionables
        public override void PintarSeleccion(Graphics gr)
        {
            if (seleccionado)
            {
                boliSeleccion.DashStyle = DashStyle.Dash;
                Rectangle r = Bounds;
                // The dashed outline stands 10 pixels outside the field on every side, so it is 20
                // pixels wider and taller than Bounds.
                r.Inflate(10, 10);

                // The first element in the design's selection list gets a red outline; every other
                // selected element gets a blue one.
                if (Design.ElementosSeleccionados.IndexOf(this) == 0)
                    boliSeleccion.Brush = Brushes.Red;
                else
                    boliSeleccion.Brush = Brushes.Blue;

                gr.DrawRectangle(boliSeleccion, r);
            }
        }
    }
}

/*
 * Draws one receipt line made of several text fields laid out across a single shared width.
 * Setting mode, effect, line type, font or magnification on the line passes the value down to
 * every field, and the font setters also update each entry in listaCamposCambiar. When a font
 * change alters the line's height, SizeChange is raised with the difference scaled by 1.5, the
 * same height-plus-half-height spacing the header container uses. The line has no position of its
 * own; Bounds comes from x, y, the fixed width and the tallest field, and Pintar spreads the
 * fields so that they fill that width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BD;
using System.Collections.Generic;
using LN.Fonts;

namespace LN.Elementos
{
    /// <summary>
    /// Campos de entrada de texto del ticket
    /// </summary>
    /// 
    //UP -> son los campos que aparecen en las lineas, constituidos por otros campos
    //UP -> no incluye: 
    //UP -> la posición, es lo unico tipico de los campos SOLO, que la linea no tiene, la encargada de la posición es la clase contenedora
    //UP -> no incluye: ancho, es particular de las lineas campos, en los campos SOLO, esto se calcula, pero en las líneas campos no
    public class TicketLineaCampos : TicketCampo
    {
        #region Eventos
        public delegate void SizeChangeEventHandler(object sender, SizeChangeEventArgs e);
        /// <summary>
        /// Raised by the font setters with the change in height plus margin; the header container
        /// listens to it.
        /// </summary>
        public event SizeChangeEventHandler SizeChange;
        #endregion
        #region Propiedades
        [System.ComponentModel.DisplayName("Modo")]                             //4
        [System.ComponentModel.Description("InfoModo")]                         //4
        public override MODO_OBLIGATORIO Modo
        {
            get { return base.Modo; }
            set
            {
                // The line's own value is set first, then every field gets the same one so that
                // they are drawn alike.
                base.Modo = value;

                foreach (TicketCampo cam in lstCampos)
                {
                    cam.Modo = value;
                }
            }
        }
        [System.ComponentModel.DisplayName("Efecto")]                           //4
        [System.ComponentModel.Description("InfoEfecto")]                       //4
        public override EFECTO_LINEA Efecto
        {
            get
            {
                return base.Efecto;
            }
            set
            {
                base.Efecto = value;
                foreach (TicketCampo cam in lstCampos)
                {
                    cam.Efecto = value;
                }
            }
        }
        [System.ComponentModel.DisplayName("TipoLinea")]                        //3
        [System.ComponentModel.Description("InfoTipoLinea")]                    //3
        public override TIPO_LINEA TipoLinea
        {
            get
            {
                return base.TipoLinea;
            }
            set
            {
                base.TipoLinea = value;
                foreach (TicketCampo cam in lstCampos)
                {
                    cam.TipoLinea = value;
                }
            }
        }
        [System.ComponentModel.DisplayName("Fuente")]                           //3
        [System.ComponentModel.Description("InfoFuente")]                       //3
        [System.ComponentModel.TypeConverter(typeof(LN.Fonts.ListaFuentes))]    //3
        public override string NombreFuente
        {
            get { return fuente.TipoFuente; }
            set
            {
                Int32 alto1, alto2;
                // The height is read before any field changes, because Bounds takes its height
                // from the fields.
                alto1 = Bounds.Height;
                nombreFuente = Convert.ToString(value);
                
                foreach (TicketCampo cihc in listaCamposCambiar)
                {
                    cihc.NombreFuente = value;
                }

                foreach (TicketCampo cam in lstCampos)
                {
                    cam.NombreFuente = value;
                }

                // Both heights are scaled by 1.5 and rounded up to match the half-height margin
                // the container adds. Example: a tallest field going from 16 to 32 gives 48-24=24.
                alto2 = Convert.ToInt16(Math.Ceiling(Bounds.Height * 1.5f)) - Convert.ToInt16(Math.Ceiling(alto1 * 1.5f));

                if (SizeChange != null)
                {
                    SizeChangeEventArgs ev = new SizeChangeEventArgs(alto2);
                    SizeChange(this, ev);
                }

                // fuente is rebuilt only after the event, so listeners still see the
                // previous font object.
                fuente = new Fuente(nombreFuente, magnificacion);

                // A line with a single field takes the width of that field's text in the new font;
                // lines with more fields keep their fixed width.
                if (lstCampos.Count == 1)
                {
                    width = fuente.MeasureString(((TicketCampo)lstCampos[0]).Representacion).Width; 
                }
            }
        }
        [System.ComponentModel.DisplayName("TamanioFuente")]                    //3
        [System.ComponentModel.Description("InfoTamanioFuente")]                //3
        public override Fuente.MAGNIFICACION Magnificacion
        {
            get { return magnificacion; }
            set
            {
                Int32 alto1, alto2;
                alto1 = Bounds.Height;
                magnificacion = value;

                foreach (TicketCampo cihc in listaCamposCambiar)
                {
                    cihc.Magnificacion = value;
                }

                foreach (TicketCampo cam in lstCampos)
                {
                    cam.Magnificacion = value;
                }

                // Same 1.5 scaling as in NombreFuente: a height going from 20 to 40 gives
                // ceil(60)-ceil(30)=30.
                alto2 = Convert.ToInt16(Math.Ceiling(Bounds.Height * 1.5f)) - Convert.ToInt16(Math.Ceiling(alto1 * 1.5f));

                if (SizeChange != null)
                {
                    SizeChangeEventArgs ev = new SizeChangeEventArgs(alto2);
                    SizeChange(this, ev);
                }

                fuente = new Fuente(nombreFuente, magnificacion);

                if (lstCampos.Count == 1)
                {
                    width = fuente.MeasureString(((TicketCampo)lstCampos[0]).Representacion).Width;
                }
            }
        }
        [System.ComponentModel.Browsable(false)]
        public List<TicketCampo> LstCampos
        {
            get
            {
                return lstCampos;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override Rectangle Bounds
        {
            // With no fields the bounds are empty; otherwise they start at x, y with the fixed
            // width and the tallest field's height.
            get
            {
                if (lstCampos.Count > 0)
                {

                    //Calcular normalmente, pero devolver la total

                    Int32 alto = 0;
                    foreach (Elemento el in lstCampos)
                    {
                        if (el.Size.Height > alto)
                        {
                            alto = el.Size.Height;

                        }
                    }

                    return new Rectangle(x, y, width, alto);

                }
                else
                {
                    return Rectangle.Empty;
                }
            }
        }

        #endregion
        #region Atributos
        protected List<TicketCampo> lstCampos = new System.Collections.Generic.List<TicketCampo>();



        #endregion
        #region Constructor
        /// <summary>
        /// Makes one field for each text. The field whose text equals the last text is
        /// right-aligned and the others left-aligned; because texts are compared by value, an
        /// earlier text identical to the last one is right-aligned too.
        /// </summary>
        public TicketLineaCampos(string nombre_, List<string> textos, Int32 ancho_, bool seleccionable_) //UP -> textos debe ser los textos iniciales
            : base("container", string.Empty, ALINEACION.IZQUIERDA)
        {
            nombreCampo = nombre_;
            width = ancho_;

            Int32 alto = 0;

            seleccionable = seleccionable_;

            foreach (string txt in textos)
            {
                TicketCampo ca = null; ;
                if (txt == textos[textos.Count - 1])
                {
                    ca = new TicketCampo(txt, txt, ALINEACION.DERECHA);
                }
                else
                {
                    ca = new TicketCampo(txt, txt, ALINEACION.IZQUIERDA);
                }

                // The loop overwrites alto on each pass, so height ends as the last field's
                // height, or 0 when textos is empty.
                alto = ca.Size.Height;

                lstCampos.Add(ca);
            }
            height = alto;

            bloqueado = true;//UP -> debe de ser visible pero nunca seleccionable


            if (!Seleccionable)
            {
                Application.RemoveMessageFilter(this); //UP -> en este caso nunca se usara este objeto directamente
            }
        }

        #endregion
        #region Pintar
        /// <summary>
        /// The gap between fields is the spare width divided among the spaces between them, clamped
        /// at zero. Example: width 200 and fields 40, 30 and 50 wide leave 80 spare, a gap of 40,
        /// and offsets 0, 80 and 150, so the last field ends at 200. Integer division can leave the
        /// last field a pixel or two short of the edge.
        /// </summary>
        public override void Pintar(Graphics gr)
        {
            base.Pintar(gr);
            Int32 separacionEntreCampos;
            separacionEntreCampos = Size.Width;
            foreach (Campo cam in lstCampos)
            {
                separacionEntreCampos = separacionEntreCampos - cam.Size.Width;
            }
            if (lstCampos.Count > 1)
            {
                // With a single field there is no space between fields, so the gap is left as the
                // whole spare width; it is added only after that field is drawn.
                separacionEntreCampos = separacionEntreCampos / (lstCampos.Count - 1);
            }

            if (separacionEntreCampos < 0)
                separacionEntreCampos = 0;

            Int32 posicionRelativaX = 0;
            foreach (Campo cam in lstCampos)
            {
                Rectangle miniRec = new Rectangle(Location.X + posicionRelativaX, Location.Y, cam.Size.Width, cam.Size.Height);

                // Text colour is set on every paint: white on an inverse line, black otherwise,
                // and dark gray when the line cannot be selected.
                if (Seleccionable)
                {
                    if (Modo == MODO_OBLIGATORIO.INVERSO)
                    {
                        cam.Fuente.ColorFuente = System.Drawing.Brushes.White;
                    }
                    else
                    {
                        cam.Fuente.ColorFuente = System.Drawing.Brushes.Black;
                    }
                }
                else
                {
                    cam.Fuente.ColorFuente = System.Drawing.Brushes.DarkGray; 
                }
                

                cam.Fuente.DrawString(cam.Representacion, gr, miniRec);

                posicionRelativaX = posicionRelativaX + separacionEntreCampos + cam.Size.Width;
            }

            

        }
        #endregion
    }
}

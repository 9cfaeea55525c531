/*
 * Places a logo horizontally inside the printable limits by alignment, shifts it to suit its
 * rotation and draws a frame, stripes or underline over it depending on its mode. Its Y always
 * comes from the owning container through PosicionYContenedor, which must be set before Alineacion
 * is assigned. A rotation change reapplies the alignment and raises SizeChange with the height
 * difference so the container can resize. In inverse mode the recoloured bitmap also has its
 * colours inverted.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.OleDb;
using LN.Designs;
using BD;
using LN.Fonts;
using static LN.Elementos.TicketCampo;
using System.Drawing;

namespace LN.Elementos
{
    /// <summary>
    /// Representa el logo del ticket.
    /// </summary>
    public class TicketLogo : Logo
    {
        #region Eventos
        public delegate void SizeChangeEventHandler(object sender, SizeChangeEventArgs e);
        public event SizeChangeEventHandler SizeChange;
        #endregion
        #region Propiedades
        /// <summary>
        /// Only stored; it is read by Pintar and CambiarColor.
        /// </summary>
        protected MODO_OBLIGATORIO modo = MODO_OBLIGATORIO.NORMAL;
        protected TicketCampo.ALINEACION alineacion;
        /// <summary>
        /// Y of the owning area, used as the logo's Y whatever Location held before.
        /// </summary>
        private Int32 posicionYContenedor;
        #endregion

        #region Propiedades
        [System.ComponentModel.DisplayName("Alineacion")]
        [System.ComponentModel.Description("InfoAlineacion")]
        [System.ComponentModel.Category("Otros")]
        public virtual TicketCampo.ALINEACION Alineacion
        {
            get
            {
                return alineacion;
            }
            // X comes from Elemento.RecLimites: its X for left, (limits width - logo width)/2 for
            // centre, and limits width - logo width for right. Example: limits 600 wide and a logo
            // 200 wide give 200 for centre and 400 for right.
            set
            {
                alineacion = value;
                if (alineacion == TicketCampo.ALINEACION.IZQUIERDA)
                {
                    Location = new Point(Elemento.RecLimites.X, posicionYContenedor); //UP -> coordenada en el sistema del plano = coord en sist de pantalla
                }
                else if (alineacion == TicketCampo.ALINEACION.CENTRO)
                {
                    Location = new Point((Elemento.RecLimites.Width - Bounds.Size.Width) / 2, posicionYContenedor); //coords en el sistema del plano
                }
                else
                {
                    Location = new Point(Elemento.RecLimites.Width - Bounds.Size.Width, posicionYContenedor);
                }

                // Rotation then moves Location: R_90 adds the box width to X, R_180 adds both
                // width and height, R_270 adds the height to Y; with no rotation Location is left
                // as aligned.
                if (rotacion == ROTACION.R_90)
                {
                    Location = new Point(Location.X + Bounds.Width, Location.Y);
                }
                else if (rotacion == ROTACION.R_180)
                {
                    Location = new Point(Location.X + Bounds.Width, Location.Y + Bounds.Height);
                }
                else if (rotacion == ROTACION.R_270)
                {
                    Location = new Point(Location.X, Location.Y + Bounds.Height);
                }
            }
        }
        
        [System.ComponentModel.DisplayName("Modo")]
        [System.ComponentModel.Description("InfoModo")]
        [System.ComponentModel.Category("Otros")]
        public MODO_OBLIGATORIO Modo
        {
            get
            {
                return modo;
            }
            set
            {
                modo = value;
                
            }
        }
        [System.ComponentModel.DisplayName("Rotacion")]
        [System.ComponentModel.Description("InfoRotacion")]
        [System.ComponentModel.Category("Otros")]
        public override Elemento.ROTACION Rotacion
        {
            get
            {
                return base.Rotacion;
            }
            set
            {
                // The height is taken before rotating because the rotation can change Bounds;
                // reapplying the alignment then recomputes X and Y for the new rotation, and the
                // difference is reported so the area can grow or shrink.
                Int32 altoAnterior = Bounds.Height;

                rotacion = value;
                Alineacion = alineacion; //Para recolocar el logo con la nueva rotación

                Int32 difAlto = Bounds.Height - altoAnterior;
                if (SizeChange != null)
                {
                    SizeChange(this, new SizeChangeEventArgs(difAlto));
                }
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override Int32 Left
        {
            get { return base.Left; }
            set { base.Left = value; }
        }
        [System.ComponentModel.Browsable(false)]
        public override Int32 Top
        {
            get { return base.Top; }
            set { base.Top = value; }
        }
        [System.ComponentModel.Browsable(false)]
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
        /// <summary>
        /// Write-only; set by the container just before it reapplies the alignment.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Int32 PosicionYContenedor
        {
            set { posicionYContenedor = value; }
        }
        #endregion
        #region Constructores
        public TicketLogo(Int32 idElemento_, Int32 idLogo_, Int32 numeroLogo_, string nombre_, System.Drawing.Bitmap imagen_)
            : base(idElemento_, idLogo_, numeroLogo_, nombre_, imagen_)
        {
        }
        #endregion
        #region Pintar
        public override void Pintar(Graphics gr)
        {
            base.Pintar(gr);

            Rectangle boundLogo = new Rectangle(Location, Size);

            // The frame is drawn two pixels outside the logo on every side.
            if (modo == MODO_OBLIGATORIO.ENCUADRADO)
            {
                using (Pen pMarco = new Pen(Brushes.Black, 1.0f))
                    gr.DrawRectangle(pMarco, boundLogo.X - 2, boundLogo.Y - 2, boundLogo.Width + 4, boundLogo.Height + 4);
            }
            else if (modo == MODO_OBLIGATORIO.SOMBREADO_FUERTE)
            {
                // Every row is drawn with a one-on, one-off dash, and odd rows start one pixel
                // further right, giving a checkerboard over the logo.
                Pen lapizPunteado = new Pen(Brushes.Black, 1.0f);
                lapizPunteado.DashStyle = DashStyle.Custom;
                lapizPunteado.DashPattern = new float[] { 1.0f, 1.0f };
                for (int n = y; n < y + height; n += 1)
                {
                    if ((n % 2) == 0)
                    {
                        gr.DrawLine(lapizPunteado, boundLogo.X, n, boundLogo.Right, n);
                    }
                    else
                    {
                        gr.DrawLine(lapizPunteado, boundLogo.X + 1, n, boundLogo.Right, n);
                    }
                }
                lapizPunteado.Dispose();
            }
            else if (modo == MODO_OBLIGATORIO.SOMBREADO_SUAVE)
            {
                // Only every other row is drawn, with no offset, so half as many pixels are
                // covered as in the strong shading.
                Pen lapizPunteado = new Pen(Brushes.Black, 1.0f);
                lapizPunteado.DashStyle = DashStyle.Custom;
                lapizPunteado.DashPattern = new float[] { 1f, 1f };
                for (int n = y; n < y + height; n += 2)
                {
                    gr.DrawLine(lapizPunteado, boundLogo.X, n, boundLogo.Right, n);
                }
                lapizPunteado.Dispose();
            }
            else if (modo == MODO_OBLIGATORIO.SUBRAYADO)
            {
                // The underline sits two pixels below the element's bottom edge.
                using (Pen pSubrayado = new Pen(Brushes.Black, 1.0f))
                    gr.DrawLine(pSubrayado, x, y + height + 2, x + width, y + height + 2);
            }
        }
        #endregion
        #region Cambiar color
        public override Bitmap CambiarColor(System.Drawing.Color color)
        {
            Bitmap bmp = base.CambiarColor(color);

            // In inverse mode the colours of the bitmap returned by the base class are inverted.
            if (modo == MODO_OBLIGATORIO.INVERSO)
            {
                Canvas.InvertirColor(bmp);
            }

            return bmp;
        }
        #endregion

        /// <summary>
        /// Draws a dashed frame 10 pixels outside the bounds on every side; the first element in
        /// the selection list gets red and the others blue. The shared pen is changed on every
        /// call.
        /// </summary>
        public override void PintarSeleccion(Graphics gr)
        {
            if (seleccionado)
            {
                boliSeleccion.DashStyle = DashStyle.Dash;
                Rectangle rec = Bounds;
                rec.Inflate(10, 10);
                if (Designs.Design.ElementosSeleccionados.IndexOf(this) == 0)
                    boliSeleccion.Brush = Brushes.Red;
                else
                    boliSeleccion.Brush = Brushes.Blue;

                gr.DrawRectangle(boliSeleccion, rec);
            }


        }


    }
}

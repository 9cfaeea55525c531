/*
 * Receipt barcode element that is always an EAN-13 sized for the SERIE_500 model. It carries a
 * field name and a GS1 format choice that is only stored for the property grid. Pintar lets the
 * base draw the barcode. When Visible is false, it then paints white over every even pixel row so
 * the barcode looks faded in the preview.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using LN.Designs;

namespace LN.Elementos
{
    public class TicketCodigoBarras : CodigoBarras
    {
        #region Interfície
        /// <summary>
        /// Enumerado con los formatos GS1
        /// </summary>
        public enum FORMATO
        {
            EAN_8 = 0,
            EAN_13 = 1,
            EAN_128 = 2,
            GS1_DATABAR_OMNIDIRECCIONAL = 3,
            GS1_DATABAR_TRUNCADO = 4,
            GS1_DATABAR_APILADO = 5,
            GS1_DATABAR_APILADO_OMNIDIRECCIONAL = 6,
            GS1_DATABAR_LIMITADO = 7,
            GS1_DATABAR_EXPANDIDO = 8,
            QR_CODE = 9
        }

        #region Propiedades

        /// <summary>
        /// Only stored for the property grid; Pintar never reads it, so the preview always shows an
        /// EAN-13.
        /// </summary>
        [DisplayName("Formato"), Description("InfoFormato")]
        [Category("Otros")]
        public FORMATO Formato
        {
            get { return formato; }
            set { formato = value; }
        }

        [DisplayName("VisibleTicket"), Description("InfoVisibleTicket")]
        [Category("Otros")]
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        /// <summary>
        /// Hidden from the property grid, so the base constructor's height of 13 bar units stays
        /// unless it is set from code.
        /// </summary>
        [Browsable(false)]
        public override int Height
        {
            get { return base.Height; }
            set { base.Height = value; }
        }

        [Browsable(false)]
        public override bool Bloqueado
        {
            get { return base.Bloqueado; }
            set { base.Bloqueado = value; }
        }

        [Browsable(false)]
        public override int Left
        {
            get { return base.Left; }
            set { base.Left = value; }
        }

        [Browsable(false)]
        public override int Top
        {
            get { return base.Top; }
            set { base.Top = value; }
        }

        [Browsable(false)]
        public override Elemento.ROTACION Rotacion
        {
            get { return base.Rotacion; }
            set { base.Rotacion = value; }
        }
        #endregion
        #endregion

        #region Implementación
        private bool visible = true;
        private FORMATO formato = FORMATO.EAN_13;
        #endregion

        /// <summary>
        /// Always built as an EAN-13 element with SERIE_500 sizing, whatever the target scale
        /// model.
        /// </summary>
        public TicketCodigoBarras(string nombre_)
            : base((int)TIPO.EAN13, Balanza.MODELO.SERIE_500)
        {
            this.nombreCampo = nombre_;
        }

        public override void Pintar(Graphics gr)
        {
            // The hiding lines must go over the finished barcode, so the base drawing has to come
            // first.
            base.Pintar(gr);

            //Si no es visible, se tapa con lineas blancas alternas
            if (visible == false)
            {
                Pen pen = new Pen(Brushes.White, 1f);

                // White lines on every even row run from 8 pixels left of the element to its right
                // edge, down to 12 pixels below it. Erasing half the rows this way makes a hidden
                // barcode show faded.
                for (int i = this.Bounds.Top; i < this.Bounds.Bottom + 12; i++)
                {
                    if (i % 2 == 0)
                        gr.DrawLine(pen, new Point(this.Bounds.Left - 8, i), new Point(this.Bounds.Right, i));
                }
                pen.Dispose();
            }
        }
    }
}

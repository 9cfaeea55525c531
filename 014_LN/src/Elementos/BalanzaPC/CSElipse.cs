/*
 * Draws an ellipse element inscribed in its bounding rectangle and loads one from an XML node.
 * Curva is hidden because it does not apply to an ellipse.
 */
using System;
using System.Xml;
using System.Drawing;
using LN.Designs;

namespace LN.Elementos.BalanzaPC
{
    public class CSElipse : CSRectangulo
    {
        #region Campos

        #endregion

        #region Propiedadeds

        [System.ComponentModel.Browsable(false)]
        public override int Curva
        {
            get
            {
                return base.Curva;
            }
            set
            {
                base.Curva = value;
            }
        }
        #endregion

        public CSElipse(int idElemento, string nombreCampo, string agrupacion)
            : base(idElemento, nombreCampo, agrupacion)
        {

        }

        /// <summary>
        /// Used by Cargar. The field name passed to the base constructor is fixed to "Circulo".
        /// </summary>
        public CSElipse ()
            :base (Int32.MinValue ,"Circulo",string.Empty )
        {

        }

        /// <summary>
        /// The pen is rebuilt on every paint, so its colour always follows the current state.
        /// Selection takes precedence over the line colour: the first item in
        /// Design.ElementosSeleccionados is dark red, other selected items are dark blue, and only
        /// unselected elements use white or black.
        /// </summary>
        public override void Pintar(Graphics gr)
        {
            SolidBrush brocha = new SolidBrush(Color.Black);
            if (seleccionado)
            {
                if (Design.ElementosSeleccionados.IndexOf(this) == 0)
                {
                    brocha = new SolidBrush(Color.DarkRed);
                }
                else
                {
                    brocha = new SolidBrush(Color.DarkBlue);
                }
            }

            else if (ColorLinea == CSCampoTamVariable.COLOR.BLANCO)
            {
                brocha = new SolidBrush(Color.White);
            }
            lapizTrazo = new Pen(brocha, grosorLinea);

            Rectangle rec = new Rectangle(x, y, width, height);

            // The fill is painted before the outline so the outline stays visible on top. Fill
            // colour is white unless it is set to black.
            if (Relleno)
            {
                Brush relleno = Brushes.White;
                if (ColorRelleno == CSCampoTamVariable.COLOR.NEGRO)
                {
                    relleno = Brushes.Black;
                }
                gr.FillEllipse(relleno, rec);
            }

            gr.DrawEllipse (lapizTrazo,rec);
            
        }

        /// <summary>
        /// Reads fixed child indices: 18 line colour, 20 fill colour, 19 fill flag, 17 thickness
        /// and 12–15 position and size. Any missing child throws. Rotation is not read.
        /// </summary>
        internal static Elemento Cargar(System.Xml.XmlNode nodo)
        {
            CSElipse cod = new CSElipse();

            cod.colorLinea = CSCampoTamVariable.COLOR.NEGRO;
            if (nodo.ChildNodes.Item(18).Attributes["value"].Value.Equals("0"))
            {
                cod.colorLinea = CSCampoTamVariable.COLOR.BLANCO;
            }

            cod.colorRelleno = CSCampoTamVariable.COLOR.NEGRO;
            if (nodo.ChildNodes.Item(20).Attributes["value"].Value.Equals("0"))
            {
                cod.colorRelleno = CSCampoTamVariable.COLOR.BLANCO;
            }

            // Parsed as an integer first, so "0" gives no fill and any other number gives fill.
            // Non-numeric text throws.
            cod.relleno = Convert.ToBoolean(Convert.ToInt16(nodo.ChildNodes.Item(19).Attributes["value"].Value));

            cod.grosorLinea = Convert.ToInt16(nodo.ChildNodes.Item(17).Attributes["value"].Value);
            cod.x = Convert.ToInt16(nodo.ChildNodes.Item(12).Attributes["value"].Value);
            cod.y = Convert.ToInt16(nodo.ChildNodes.Item(13).Attributes["value"].Value);
            cod.height = Convert.ToInt16(nodo.ChildNodes.Item(15).Attributes["value"].Value);
            cod.width = Convert.ToInt16(nodo.ChildNodes.Item(14).Attributes["value"].Value);

            return cod;
        }

        [System.ComponentModel.Browsable(false)]
        public override int Tipo
        {
            get
            {
                return Convert.ToInt16(Elemento.TIPO_ELEMENTO.CIRCULO);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override int FontStyle
        {
            get { return 0; }
        }
    }
}

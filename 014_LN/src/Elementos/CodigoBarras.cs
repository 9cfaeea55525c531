/*
 * Draws a barcode element of the kind chosen by idElemento: an EAN-13 with an optional five-digit
 * add-on, an interleaved 2 of 5 code, or a stored GS1 DataBar image. The constructor sets a size
 * for each kind, scaled by Factor. It also sets a model-dependent offset (division), which the
 * Height property adds when converting bar units to pixels and removes when converting back.
 * Pintar colors the bars by selection state. For EAN-13 it also applies a one-shot width
 * adjustment, requested through ReajustarSeleccionEan5, so the selection box covers or drops the
 * add-on.
 */
using System;
using Barcodes;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using LN.Designs;

namespace LN.Elementos
{
    public class CodigoBarras : Elemento
    {
        #region Variables
        /// <summary>
        /// These values are matched against idElemento in the constructor and in Pintar; an id that
        /// matches none gets no size set here and draws nothing.
        /// </summary>
        public enum TIPO { EAN13 = 1, DOSDCINCO = 159, DATABAR = 97, DATABAREXP = 98 }
        private Ean13 ean13 = new Ean13();
        private Ean5 ean5 = new Ean5();
        BarcodeLib.Barcode barCode = new BarcodeLib.Barcode();
        /// <summary>
        /// Pixel offset added to the bar height for the scale model: 58 for SERIE_500, 68 for
        /// SERIE_L and 0 for any other model.
        /// </summary>
        private int division;
        /// <summary>
        /// One-shot request consumed by the next EAN-13 paint, which widens or narrows width for
        /// the add-on and then clears the flag.
        /// </summary>
        private bool reajustarSeleccionEan5 = false;

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        #endregion

        [Browsable(false)]
        public override int Width
        {
            get
            {
                return base.Width;                
            }
        }

        [DisplayName("Altura"), Description("InfoAltura")]
        public override int Height
        {
            // Reverses the setter: with Factor 1 and SERIE_500, a stored height of 136 gives (136
            // - 58) / 6 / 1 = 13. Integer division drops any remainder.
            get
            {
                //Devolvemos el número de unidades, es decir, la altura del Ean13 dividido entre el factor
                return (height - division)/6/Factor;
            }
            set
            {
                //Aumentamos la altura para que tenga en cuenta el factor de escala
                value = value * Factor;

                // The scaled value is capped at 30. With Factor 1 and SERIE_500, 13 stores 13 * 6
                // + 58 = 136. With Factor 3, 13 becomes 39, is capped to 30 and reads back as 10.
                if (value > 30)
                    value = 30;
                //La altura del código de barras es 6 veces el valor de la unidad que se de para el ancho
                int altura = value * 6 + division;
                this.height = altura;
            }
        }

        [Browsable(false)]
        public bool ReajustarSeleccionEan5
        {
            get { return reajustarSeleccionEan5; }
            set { reajustarSeleccionEan5 = value; }
        }

        public CodigoBarras(int idElemento, Balanza.MODELO modelo)
            : base(idElemento)
        {
            // division must be set before Height is assigned below, because the Height setter adds
            // it.
            if (modelo == Balanza.MODELO.SERIE_500)
                division = 58;
            else if (modelo == Balanza.MODELO.SERIE_L)
                division = 68;

            if (this.idElemento == Convert.ToInt16(TIPO.EAN13))
            {
                //Para que guarde bien el valor del checksum
                ean13.CountryCode = "1234567890123";

                //Establecemos el ancho y alto del ean13
                width = 208 * Factor;                
                // Assigned through the property so that Factor, the cap and division are all
                // applied.
                Height = 13;

                //Establecemos el valor para el ean5
                ean5.Ean5Code = "32316";
            }
            else if (this.idElemento == Convert.ToInt16(TIPO.DOSDCINCO))
            {
                //Establecemos el ancho y alto del codigo 2 de 5
                width = 268 * Factor;
                Height = 13;

                //Establecer la visibilidad de la lectura del codigo
                barCode.IncludeLabel = true;
            }
            else if (this.idElemento == Convert.ToInt16(TIPO.DATABAR))
            {
                width = 198 * Factor;
                // DataBar sizes are written to the field directly, so they skip the six-per-unit
                // conversion and the division offset that the Height property applies.
                height = 94 * Factor;
            }
            else if (this.idElemento == Convert.ToInt16(TIPO.DATABAREXP))
            {
                width = 297 * Factor;
                height = 121 * Factor;
            }
        }

        public override void Pintar(Graphics gr)
        {
            try
            {
                //Variable donde guardamos el color de la selección del ean13
                Color color = Color.Black;
                // Bars are black when unselected, dark red for the first element in the selection
                // list and dark blue for the rest.
                if (seleccionado)
                {
                    if (Design.ElementosSeleccionados.IndexOf(this) == 0)
                        color = Color.DarkRed;
                    else
                        color = Color.DarkBlue;
                }

                //Pintamos el ean13 si el elemento es de ese tipo
                if (idElemento == Convert.ToInt16(TIPO.EAN13))
                {
                    //Definimos el ancho del ean5
                    int anchoEan5 = 100 * Factor;

                    //Dibujamos el ean13
                    using (SolidBrush pincel = new SolidBrush(color))
                        ean13.DrawEan13Barcode(gr, new Point(x, y), new Size(width, height), pincel);

                    //Si el parámetro global está a ture, se dibujará el ean5 en el ean13
                    if (Design.MostrarEan5EnEan13)
                    {
                        //Calculamos las coordenadas y tamaño del Ean5
                        int posX = x + 215 * Factor;
                        // The add-on starts 215 * Factor pixels right of the EAN-13 and 20 pixels
                        // lower. Its height is reduced by 20 so that both codes share the same
                        // bottom edge.
                        int posY = y + 20;
                        int r_ = height - 20;

                        //Dibujamos el ean5
                        using (SolidBrush pincel = new SolidBrush(color))
                            ean5.DrawEan5Barcode(gr, new Point(posX, posY), new Size(anchoEan5, r_), pincel);
                    }

                    //Restauramos la selección
                    width = ReajustarSelEan5(width, anchoEan5);
                }
                //Pintamos el codigo 2 de 5 si el elemento es de ese tipo
                else if (idElemento == Convert.ToInt16(TIPO.DOSDCINCO))
                {
                    //Establecemos el color del texto en negro por defecto
                    barCode.ForeColor = color;
                    
                    // BarcodeLib draws the interleaved 2 of 5 code into the element's bounds on
                    // the given Graphics; the human-readable text was enabled in the constructor.
                    barCode.Encode(BarcodeLib.TYPE.Interleaved2of5, "123456789012345670", x, y, width, height, gr);
                }
                //Pintamos el codigo databar si el elemento es de ese tipo
                else if (idElemento == Convert.ToInt16(TIPO.DATABAR))
                {
                    // Both DataBar kinds draw a stored resource bitmap stretched to the element's
                    // size.
                    IntPtr hBitmap = LN.Resource1.Databar_14.GetHbitmap();
                    try
                    {
                        using (Image img = Image.FromHbitmap(hBitmap))
                            gr.DrawImage(img, x, y, width, height);
                    }
                    finally
                    {
                        DeleteObject(hBitmap);
                    }
                }
                //Pintamos el codigo databar expandido si el elemento es de ese tipo
                else if (idElemento == Convert.ToInt16(TIPO.DATABAREXP))
                {
                    IntPtr hBitmap = LN.Resource1.DatabarExp.GetHbitmap();
                    try
                    {
                        using (Image img = Image.FromHbitmap(hBitmap))
                            gr.DrawImage(img, x, y, width, height);
                    }
                    finally
                    {
                        DeleteObject(hBitmap);
                    }
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Reajusta la selección del Ean13 teniendo en cuenta que el Ean5 va encima del Ean13
        /// </summary>
        /// <param name="anchoEan13"></param>
        /// <param name="anchoEan5"></param>
        /// <returns></returns>
        private int ReajustarSelEan5(int anchoEan13, int anchoEan5)
        {
            int resultado = 0;

            // Runs on every EAN-13 paint but changes the width only when the flag is set. With
            // Factor 1, showing the add-on widens 208 to 208 + 100 + 10 = 318, which reaches past
            // the add-on's right edge at 315; hiding it narrows 318 back to 208.
            if (reajustarSeleccionEan5)
            {
                if (Design.MostrarEan5EnEan13)
                    resultado = anchoEan13 + anchoEan5 + 10;
                else
                    resultado = anchoEan13 - anchoEan5 - 10;

                // Clearing the flag makes each request apply exactly once; later paints leave the
                // width unchanged.
                reajustarSeleccionEan5 = false;
            }
            else
                resultado = anchoEan13;

            return resultado;
        }
    }
}

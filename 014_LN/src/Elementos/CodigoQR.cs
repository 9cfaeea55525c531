/*
 * Draws a QR code element on the label canvas. Pintar always encodes the same sample text with
 * QRBarcodes, at the error-correction level set through NivelCorreccionErroresProp and with a
 * module size scaled by Magnificacion. It then resizes the element to the rendered code and draws
 * it one pixel inside the element's position. For element id 199 the constructor sets a
 * provisional size, which the first paint replaces.
 */
using System;
using Barcodes;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;						// rotación

using BarcodeLib;

using LN.Designs;

namespace LN.Elementos
{
    public class CodigoQR : CodigoBarras
    {
        #region Atributos

        public enum TIPO
        {
            QRCODE = 199,
        }

        private Ean13 ean13 = new Ean13();
        private Ean5 ean5 = new Ean5();
        private Barcode barCode = new Barcode();


        private int division;
        private float magnificacionCodBar = 5;
        private int nivelCorreccionErrores = 3;
        private bool reajustarSeleccionEan5;

        const int MODULE_SIZE_IN_PIXELS = 1;

        #endregion
        #region Propiedades

        [DisplayName("NivelCorreccionErrores")]
        [Description("InfoNivelCorreccionErrores")]
        [Category("Otros")]
        [Browsable(false)]
        public int NivelCorreccionErroresProp
        {
            get { return nivelCorreccionErrores; }
            set
            {
                // The value goes through text and back to an int. Anything outside 1 to 4 is
                // ignored and the previous level is kept.
                int tmp = 0;
                int.TryParse(Convert.ToString(value), out tmp);

                if (tmp >= 1 && tmp <= 4)
                    nivelCorreccionErrores = tmp;
            }
        }

        [DisplayName("MagnificacionCodBar")]
        [Description("InfoMagnificacionCodBar")]
        [Category("Otros")]
        [Browsable(false)]
        public float Magnificacion
        {
            get { return magnificacionCodBar; }
            set
            {
                // TryParse overwrites tmp with 0 on failure. A fractional value such as 2.5
                // therefore fails the range check and leaves the magnification unchanged, so only
                // whole numbers 2 to 5 are stored.
                int tmp = 2;
                int.TryParse(Convert.ToString(value), out tmp);

                if (tmp >= 2 && tmp <= 5)
                    magnificacionCodBar = tmp;
            }
        }

        [Browsable(false)]
        public override int Width
        {
            get
            {
                return base.Width;
            }
        }

        [DisplayName("Altura")]
        [Description("InfoAltura")]
        [Browsable(false)]
        public override int Height
        {
            get
            {
                return base.Height;
            }
        }


        #endregion
        #region Contructores

        public CodigoQR(int idElemento, Balanza.MODELO modelo)
            : base(idElemento, modelo)
        {
            if (modelo == Balanza.MODELO.SERIE_500)
                division = 58;
            else if (modelo == Balanza.MODELO.SERIE_L)
                division = 68;

            if (this.idElemento == Convert.ToInt16(TIPO.QRCODE))
            {
                this.width = 297 * LN.Elementos.Elemento.Factor;
                this.height = 121 * LN.Elementos.Elemento.Factor;
            }
        }

        #endregion

        #region Métodos

        public override void Pintar(Graphics gr)
        {
            // Everything below runs inside a catch-all, so a failure while encoding or drawing
            // leaves the element unpainted for this pass and keeps its previous size.
            try
            {
                Color penColor = Color.Black;

                if (this.seleccionado)
                {
                    // The first element in Design.ElementosSeleccionados is marked dark red, and
                    // any other selected element dark blue.
                    if (Design.ElementosSeleccionados.IndexOf(this) == 0)
                        penColor = Color.DarkRed;
                    else
                        penColor = Color.DarkBlue;

                }

                if (this.idElemento == Convert.ToInt16(TIPO.QRCODE))
                {
                    string dispText;
                    dispText = string.Empty;

                    dispText = "1234567890 ABCDEFG";

					QRBarcodes.QrEncoder encoder = new QRBarcodes.QrEncoder(ErrorCorrectionLevelQRCode(this.nivelCorreccionErrores));
					QRBarcodes.QrCode qrCode = encoder.Encode(dispText);

					// Each module is MODULE_SIZE_IN_PIXELS times the magnification, for example 1
					// × 5 = 5 pixels, and the code has a two-module quiet zone.
					SolidBrush penBrush = new SolidBrush(penColor);
					QRBarcodes.GraphicsRenderer renderer = new QRBarcodes.GraphicsRenderer(new QRBarcodes.FixedModuleSize(Convert.ToInt32(MODULE_SIZE_IN_PIXELS * this.magnificacionCodBar), QRBarcodes.QuietZoneModules.Two), penBrush, Brushes.White);

					var drawingSize = renderer.SizeCalculator.GetSize(qrCode.Matrix.Width);
					// Width and height both take the rendered code width plus one. The element
					// therefore stays square and follows the current level and magnification.
					this.width = drawingSize.CodeWidth + 1;
                    this.height = drawingSize.CodeWidth + 1;

                    Point startPoint = new Point(this.x+1, this.y+1);

					renderer.Draw(gr, qrCode.Matrix, startPoint);
					penBrush.Dispose();
                }
            }
            catch
            {
            }
        }

        QRBarcodes.ErrorCorrectionLevel ErrorCorrectionLevelQRCode(int valor)
        {
            // Values 1 to 4 map to H, Q, M and L; any other value falls back to M, which is also
            // what the default level 3 gives.
            QRBarcodes.ErrorCorrectionLevel eccLevel = QRBarcodes.ErrorCorrectionLevel.M;

            if (valor == 1)	// H
                eccLevel = QRBarcodes.ErrorCorrectionLevel.H;
            else if (valor == 2)	// Q
                eccLevel = QRBarcodes.ErrorCorrectionLevel.Q;
            else if (valor == 3)	// M
                eccLevel = QRBarcodes.ErrorCorrectionLevel.M;
            else if (valor == 4)	// L
                eccLevel = QRBarcodes.ErrorCorrectionLevel.L;

            return eccLevel;
        }

        /// <summary>
        /// Si la selección ha sido en un extremo, pero el ancho ha aumentado debido a la modificación de Ean5 hay
        /// que ajustar la selección para que los valores de podstición del codigo de barras sean los que eran.
        /// </summary>
        /// <returns></returns>
        private int ReajustarSelEan5(int anchoEan13, int anchoEan5)
        {
            int nuevoAncho = 0;
            // The adjustment is applied once, because the flag is cleared after use. With
            // anchoEan13 100 and anchoEan5 40, the result is 150 when Ean5 is shown and 50 when it
            // is not; without the flag it is 100.
            if (reajustarSeleccionEan5)
            {
                if (Design.MostrarEan5EnEan13)
                    nuevoAncho = anchoEan13 + anchoEan5 + 10;
                else
                    nuevoAncho = anchoEan13 - anchoEan5 - 10;

                reajustarSeleccionEan5 = false;
            }
            else
                nuevoAncho = anchoEan13;

            return nuevoAncho;
        }

        #endregion
    }
}

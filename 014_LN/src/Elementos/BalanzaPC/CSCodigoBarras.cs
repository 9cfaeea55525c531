/*
 * Defines a label element that shows a barcode in one of three formats: EAN-13, EAN-128 or QR. The
 * format, magnification and QR error-correction level are kept in fields. Pintar reads them on
 * every paint, and for QR and EAN-128 it also overwrites the element's width and height with the
 * size of the drawn code. Cargar rebuilds an element from fixed child positions of an XML node. It
 * writes the fields directly, so it supplies its own defaults for the optional children and
 * applies no range checks. Read-only overrides expose the stored values as plain numbers and
 * strings.
 */
using System;
using Barcodes;
using System.Windows.Forms;
using System.Drawing;
using QRBarcodes;
using System.Xml;

namespace LN.Elementos.BalanzaPC
{
    public class CSCodigoBarras : CSRectangulo
    {

        /// <summary>
        /// Numeric values are cast straight from the integer stored in the XML node's child 30 and
        /// returned by CodeBarType. Renumbering a member changes how saved designs load.
        /// </summary>
        public enum CS_COD_BARRAS
        {
            EAN_13 = 0,
            EAN_128 = 1,
            QR_CODE = 3
        }
        #region Campos

        /// <summary>
        /// Font size in points before scaling. Pintar multiplies it by Elemento.factor for EAN-13,
        /// and FontSize returns it unscaled.
        /// </summary>
        private int tamFuente;
        private CS_COD_BARRAS tipoCodigoBarras;
        /// <summary>
        /// Base module size. The QR module size is this times magnificacionCodBar, rounded to an
        /// integer.
        /// </summary>
        private const int MODULE_SIZE_IN_PIXELS = 1;
        /// <summary>
        /// Scale for EAN-128 and module multiplier for QR. Its valid range depends on the format:
        /// 3–9 for QR and 1–10 otherwise, as enforced by MagnificacionCodBarProp.
        /// </summary>
        float magnificacionCodBar = 1;
        /// <summary>
        /// User-facing level from 1 to 4. ErrorCorrectionLevelQRCode maps it to a QR level, where a
        /// lower number means stronger correction. The default is 3, which maps to M.
        /// </summary>
        int nivelCorreccionErrores = 3;
        #endregion
        #region Propiedades

        [System.ComponentModel.DisplayName("TamFuente")]
        [System.ComponentModel.Description("InfoTamFuente")]
        [System.ComponentModel.Category("Fuente")]
        public int TamFuente
        {
            get { return tamFuente; }
            set { tamFuente = value; }
        }

        [System.ComponentModel.DisplayName("Formato")]
        [System.ComponentModel.Description("InfoFormato")]
        [System.ComponentModel.Category("Otros")]
        public CSCodigoBarras.CS_COD_BARRAS TipoCodigoBarras
        {
            get { return tipoCodigoBarras; }
            // Choosing a format resets the magnification: 5 for QR and 1 for the others. Set the
            // format before setting MagnificacionCodBarProp, or the chosen magnification is lost.
            // Only QR also resets the correction level to 3.
            set
            {
                tipoCodigoBarras = value;

                switch (tipoCodigoBarras)
                {
                    case CS_COD_BARRAS.QR_CODE:
                        magnificacionCodBar = 5;
                        nivelCorreccionErrores = 3;
                        break;
                    default:
                        magnificacionCodBar = 1;
                        break;
                }
            }
        }

        [System.ComponentModel.DisplayName("Grosor")]
        [System.ComponentModel.Description("InfoGrosor")]
        [System.ComponentModel.Category("Linea")]
        public override int Grosor
        {
            get { return grosorLinea / Elemento.Factor; }
            // Stored in internal units, which are user units times Elemento.Factor. With Factor 2,
            // setting 3 stores 6 and the getter returns 3. Values of 100 or more are ignored, and
            // lower values, including negatives, are accepted.
            set
            {
                if (value < 100)
                {
                    grosorLinea = value * Elemento.Factor;
                    lapizTrazo.Width = grosorLinea;
                }
            }
        }

        [System.ComponentModel.DisplayName("Rotacion")]
        [System.ComponentModel.Description("InfoRotacion")]
        [System.ComponentModel.Category("Otros")]
        [System.ComponentModel.Browsable(true)]
        public override LN.Elementos.Elemento.ROTACION Rotacion
        {
            get
            {
                return base.Rotacion;
            }
            set
            {
                base.Rotacion = value;
            }
        }

        [System.ComponentModel.DisplayName("MagnificacionCodBar")]
        [System.ComponentModel.Description("InfoMagnificacionCodBar")]
        [System.ComponentModel.Category("Otros")]
        public float MagnificacionCodBarProp
        {
          get{
              
              return magnificacionCodBar;
          }
            // The value is sent through a string and parsed back. The accepted range is checked
            // against the current format, and values outside it are dropped without error.
            // Example: with QR, 2.5 is ignored and 4 is kept. With EAN-128, 2.5 is kept.
            set
            {
                
                float num = 0;
                if (float.TryParse(Convert.ToString(value), out num))
                {
                    if (tipoCodigoBarras == CS_COD_BARRAS.QR_CODE)
                    {
                        if (num >= 3 && num <= 9)
                        {
                            magnificacionCodBar = num;
                        }

                    }
                    else
                    {
                        if (num >= 1 && num <= 10)
                        {
                            magnificacionCodBar = num;
                        }
                    }
                  
                }
            }
        }

        [System.ComponentModel.DisplayName("NivelCorreccionErrores")]
        [System.ComponentModel.Description("InfoNivelCorreccionErrores")]
        [System.ComponentModel.Category("Otros")]
        public int NivelCorreccionErroresProp
        {
            get
            {

                return nivelCorreccionErrores;
            }
            // Only values from 1 to 4 are stored, and anything else leaves the current level in
            // place. The setter does not check the format, so the level is also stored for non-QR
            // codes, where Pintar does not use it.
            set
            {

                int num = 0;
                int.TryParse(Convert.ToString(value), out num);
                if (num >=1 && num <=4)
                {
                    nivelCorreccionErrores = num;

                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override bool Relleno
        {
            get
            {
                return base.Relleno;
            }
            set
            {
                base.Relleno = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override CSCampoTamVariable.COLOR ColorRelleno
        {
            get
            {
                return base.ColorRelleno;
            }
            set
            {
                base.ColorRelleno = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public  override int Curva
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

        /// <summary>
        /// Designer constructor. It gives a default 150×80 box in user units, a 10-point font, no
        /// fill, no curve and zero line thickness.
        /// </summary>
        public CSCodigoBarras(int idElemento, string nombreCampo, string agrupacion)
            : base(idElemento, nombreCampo, agrupacion)
        {
            width = 150 * Elemento.Factor;
            height = 80 * Elemento.Factor;
            tamFuente = 10;
            Curva = 0;
            Relleno = false;
            Grosor = 0;
        }

        /// <summary>
        /// Used by Cargar, which then fills position, size, font and format from XML. On its own it
        /// keeps the default EAN_13 format, magnification 1 and level 3.
        /// </summary>
        public CSCodigoBarras()
            : base(Int32.MinValue, string.Empty, string.Empty)
        {
            Curva = 0;
            Relleno = false;
        }

        /// <summary>
        /// The base drawing is done first and the barcode is drawn over it. Formats other than
        /// EAN_13 and QR_CODE take the EAN-128 branch.
        /// </summary>
        public override void Pintar(Graphics gr)
        {
            base.Pintar(gr);

            if (tipoCodigoBarras == CS_COD_BARRAS.EAN_13)
            {
                Ean13 ean = new Ean13();
                // Every barcode is drawn from fixed text set here, not from nombreCampo.
                ean.CountryCode = "1234567890123";

                ean.FontSize = tamFuente * Elemento.factor;
                
                // A failed EAN-13 draw is swallowed, so only the base drawing shows for that
                // paint.
                try
                {
                    ean.DrawEan13Barcode(gr, new Rectangle(new Point(x, y), new Size(width, height)), System.Drawing.Brushes.Black);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                //QR_CODE
                if (tipoCodigoBarras == CS_COD_BARRAS.QR_CODE)
                {
                    string texto = string.Empty;
                    texto = "1234567890 ABCDEFG";

                    QRBarcodes.QrEncoder encoder = new QrEncoder(ErrorCorrectionLevelQRCode(nivelCorreccionErrores));
                    QrCode qrCode = encoder.Encode(texto);

                    // Convert.ToInt32 rounds half to even. A magnification of 4.5 gives 4-pixel
                    // modules and 5.5 gives 6. The quiet zone is two modules wide on each side.
                    GraphicsRenderer renderer = new GraphicsRenderer(
                        new FixedModuleSize(Convert.ToInt32 (MODULE_SIZE_IN_PIXELS * magnificacionCodBar), QuietZoneModules.Two), Brushes.Black, Brushes.White);

                    DrawingSize dSize = renderer.SizeCalculator.GetSize(qrCode.Matrix.Width);

                    // Both sides take the code width, since a QR code is square. The extra pixel
                    // matches the one-pixel offset used in the Draw call below. As a result,
                    // painting resizes the element.
                    width = (dSize.CodeWidth + 1);
                    height = (dSize.CodeWidth + 1);

                    var graphBottomLeft = new Point(x + 1, y + 1);
                    renderer.Draw(gr, qrCode.Matrix, graphBottomLeft);
                }
                else
                {
                    //Si el codigo de barras es de tipo 128
                    string texto = string.Empty;
                    // Two characters built from fixed codes go before the application identifier
                    // and its digits.
                    texto += Convert.ToChar(0x9B);
                    texto += Convert.ToChar(0x98);
                    texto += "(01)12345678901234";

                    Barcodes.EAN128 barCode = new Barcodes.EAN128();
                    Barcodes.BarcodeSettings settings = ObtenerBarcodSettings(magnificacionCodBar);
                    // The element takes the bitmap's natural size, so any width or height the user
                    // set is replaced at the next paint. The bitmap is disposed once it has been
                    // drawn.
                    Bitmap bimapCoBar = barCode.Generate(texto, settings);
                    width = bimapCoBar.Width;
                    height = bimapCoBar.Height;
                    gr.DrawImage(bimapCoBar, new Rectangle(x, y, width, height));
                    bimapCoBar.Dispose();
                }
            }
        }

        /// <summary>
        /// Transformador de valore de Correccion de errores elegido por el usuario a un valor entedible para el control de QR.
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        private  ErrorCorrectionLevel ErrorCorrectionLevelQRCode(int valor)
        {
            // Values outside 1–4 fall back to M, the same result as 3.
            ErrorCorrectionLevel tempErrorCorrectionLevel = ErrorCorrectionLevel.M;
            if (valor == 1)
            {
                tempErrorCorrectionLevel = ErrorCorrectionLevel.H;
            }
            else if (valor == 2)
            {
                tempErrorCorrectionLevel = ErrorCorrectionLevel.Q;
            }
            else if (valor == 3)
            {
                tempErrorCorrectionLevel = ErrorCorrectionLevel.M;
            }
            else if (valor == 4)
            {
                tempErrorCorrectionLevel = ErrorCorrectionLevel.L;
            }
            return tempErrorCorrectionLevel;
        }

        /// <summary>
        /// Configuracion del codigo de barras con la magnificacion indicada
        /// </summary>
        /// <param name="magnificacion"></param>
        /// <returns></returns>
        public static  Barcodes.BarcodeSettings ObtenerBarcodSettings(float magnificacion)
        {
           return new Barcodes.BarcodeSettings()
                    {
                        IsTextPadded = false,
                        IsTextShown = true,
                        TopMargin = 5,
                        BottomMargin = 0,
                        LeftMargin = -15,
                        RightMargin = -15,
                        ModulePadding = 0,
                        WideWidth = 0,
                        Scale = magnificacion
                    };
        }

        /// <summary>
        /// Carga el elemento de codigo de barras
        /// </summary>
        /// <param name="nodo"></param>
        /// <returns></returns>
        public static  Elemento Cargar(XmlNode nodo)
        {
            CSCodigoBarras cod = new CSCodigoBarras();

            // Child 18 equal to "0" gives white lines, and any other value gives black.
            cod.colorLinea = CSCampoTamVariable.COLOR.NEGRO;
            if (nodo.ChildNodes.Item(18).Attributes["value"].Value.Equals("0"))
            {
                cod.colorLinea = CSCampoTamVariable.COLOR.BLANCO;
            }

            if (nodo.ChildNodes.Item(30) != null)
            {
                // The field is written directly, so the TipoCodigoBarras setter's magnification
                // reset does not run here. The else branches below repeat its defaults.
                cod.tipoCodigoBarras = (CSCodigoBarras.CS_COD_BARRAS)Convert.ToInt16(nodo.ChildNodes.Item(30).Attributes["value"].Value);
            }
            else
            {
                cod.tipoCodigoBarras = CS_COD_BARRAS.EAN_13;
            }

            // Taken as stored, without multiplying by Elemento.Factor as the Grosor setter would.
            cod.grosorLinea = Convert.ToInt16(nodo.ChildNodes.Item(17).Attributes["value"].Value);
            cod.rotacion = (Elemento.ROTACION)Convert.ToInt16(nodo.ChildNodes.Item(10).Attributes["value"].Value);
            cod.tamFuente = Convert.ToInt16(nodo.ChildNodes.Item(4).Attributes["value"].Value);
            cod.x = Convert.ToInt16(nodo.ChildNodes.Item(12).Attributes["value"].Value);
            cod.y = Convert.ToInt16(nodo.ChildNodes.Item(13).Attributes["value"].Value);
            cod.height = Convert.ToInt16(nodo.ChildNodes.Item(15).Attributes["value"].Value);
            cod.width = Convert.ToInt16(nodo.ChildNodes.Item(14).Attributes["value"].Value);
            cod.nombreCampo =  nodo.ChildNodes.Item(21).Attributes["value"].Value;

            if (nodo.ChildNodes.Item(31) != null)
            {
                float num = 0;
                // An unparseable value leaves 0, and a parsed value is stored without the range
                // check of MagnificacionCodBarProp.
                float.TryParse(Convert.ToString(nodo.ChildNodes.Item(31).Attributes["value"].Value), out num);
                cod.magnificacionCodBar = num;

            }
            else
            {
                if (cod.tipoCodigoBarras == CS_COD_BARRAS.QR_CODE)
                {
                    cod.magnificacionCodBar = 5;
                }
                else
                {
                    cod.magnificacionCodBar = 1;
                }
            }

            if (nodo.ChildNodes.Item(32) != null)
            {
                // Stored without the 1–4 check. An out-of-range value is still mapped safely to M
                // when the QR code is drawn.
                cod.nivelCorreccionErrores =   Convert.ToInt16 (nodo.ChildNodes.Item(32).Attributes["value"].Value);
            }
            else
            {
                cod.nivelCorreccionErrores = 3;
            }


            return cod;
        }

        [System.ComponentModel.Browsable(false)]
        public override int Tipo
        {
            get
            {
                return Convert.ToInt16(Elemento.TIPO_ELEMENTO.CODIGO_BARRAS);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override float FontSize
        {
            get { return this.tamFuente; }
        }

        [System.ComponentModel.Browsable(false)]
        public override int CodeBarType
        {
            get
            {
                return Convert.ToInt16(this.tipoCodigoBarras);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override string FontColor
        {
            get
            {
                // Always reports the font colour as "1", whatever the line colour.
                return "1";
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override string Texto
        {
            get { return this.nombreCampo; }
        }

        [System.ComponentModel.Browsable (false)]
        public override float MagnificacionCodBar
        {
            // The stored value is sent through a string and parsed back. A parse failure yields 0.
            get {
                float num = 0;
                float.TryParse(Convert.ToString(magnificacionCodBar), out num);
                return num; }
        }

        [System.ComponentModel.Browsable(false)]
        public override int NivelCorrecionErrores
        {
            get { return Convert.ToInt16 (nivelCorreccionErrores); }
        }
    }
}

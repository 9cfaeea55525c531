/*
 * Holds one barcode element of a label design: its symbology, height code, density and field data,
 * and draws a fixed sample code for the chosen symbology onto a Graphics surface. The Altura
 * setter and Pintar both turn the ALTURA code into a pixel height through recogerValorGrosor times
 * 7 and store it in valorLP, which Height then reports. Pintar also resets width for each
 * symbology before drawing, so the size this element reports follows the last symbology that was
 * painted. The constructor runs the same symbology branches once to give a new element its first
 * width and height.
 */
using System;
using Barcodes;
using System.Windows.Forms;
using System.Drawing;
using BD;
using System.ComponentModel;
using BarcodeLib;
using LN.Elementos;
using LN.Designs;
using static LN.Designs.Balanza;

namespace LN.Elementos.SerieLP {	
        /// <summary>
        /// Esta Clase hereda de elemento. Portrai las etiquetas de codigos de barras que se pueden incluir en el diseño de Etiqueta.
        /// </summary>
    public class CodigoBarrasLP:Elemento{			
	    protected MODO modo;
		/// <summary>
		/// Hidden from the property grid because width is always set in code from the symbology,
		/// never typed by the user.
		/// </summary>
		[Browsable(false)]
		public override int Width{
			get {return base.Width;}					
		}
        /// <summary>
        /// Propiedad que devuelve el modo del codigo
        /// </summary>
		[DisplayName("ModoCampos")]
		[Description("InfoModoCampos")]
		[Category("ConfiguracionCampos")]
		public virtual MODO Modo {
			get {return modo;}							
			set{
				 modo=value;								
			}
		}	
        /// <summary>
        /// Campo que representa el numero del código de barras 
        /// </summary>
		protected int numeroCampo;
		/// <summary>
		/// Kept out of the property grid; the value is stored as given and not checked anywhere in
		/// this class.
		/// </summary>
		[Browsable(false)]
		public int NumeroCampo {
			get { return numeroCampo;}
			set { numeroCampo = value;}
		}
        /// <summary>
        /// Campo que representa la densidad del código de barras
        /// </summary>
          protected int densidad;
		  /// <summary>
		  /// Shown in the grid as text but stored as an int; the getter formats it with no decimals
		  /// and the setter parses it back.
		  /// </summary>
		  [DisplayName("DensidadCampos")]
		  [Description("InfoDensidadCampos")]
		  [Category("ConfiguracionCampos")]
		  [TypeConverter("Int16")]
		  public virtual string Densidad {
			get { return densidad.ToString("0");}			
			set {
				// Values above 9 are rejected with an exception whose Data["Max"] carries the
				// limit, so the caller can build its message from it. Negative numbers pass this
				// check, and text that is not a whole number in Int16 range makes Convert.ToInt16
				// throw before the check runs.
				if (Convert.ToInt16(value)>9){
					Exception ex=new Exception("ErrorDigitosMaximosDensidad");
                    ex.Data["Max"] = 9;
                    throw ex;					
				}
				// The value is parsed a second time here; it is stored only if the range check
				// above did not throw.
				densidad=Convert.ToInt16(value);
			}
		}
        /// <summary>
        /// Campo que representa el tipo de código de barras 
        /// </summary>		
		protected SIMBOLO simbolo;
		/// <summary>
		/// Picks the branch used by both the constructor and Pintar, and so decides the sample that
		/// is drawn and the width the element takes.
		/// </summary>
		[DisplayName("SimboloCodigoBarras")]
		[Description("SimboloCodigoBarras")]
		[Category("SimboloCodigoBarras")]
		public virtual SIMBOLO Simbolo {
			get { return simbolo;}
			set { simbolo = value;}
		}
        /// <summary>
        /// Representa la altura del codigo de barras
        /// </summary>
        protected ALTURA altura;
		/// <summary>
		/// The only public way to change the element's height, because the Height setter ignores
		/// its value.
		/// </summary>
		[DisplayName("Altura")]
		[Description("InfoAltura")]
		[Category("PosTam")]
		[Browsable(true)]
		public virtual ALTURA Altura {
			get { return altura;}
			set { 
                altura = value;
                // The ALTURA code is mapped to units and scaled by 7, for example _025 gives 36,
                // so valorLP becomes 252.
                valorLP = recogerValorGrosor((int)altura);
                valorLP *= 7;
                // This call goes through the overridden Height setter, which copies valorLP into
                // height whatever value is passed.
                Height = valorLP;
                height = valorLP;                
            }
		}
        /// <summary>
        /// Representa el valor de la altura
        /// </summary>
        protected int valorLP;
        /// <summary>
        /// Reads valorLP, so the reported height always matches the last value computed from
        /// altura.
        /// </summary>
        [DisplayName("Altura")]
        [Description("InfoAltura")]
        [Browsable(false)]
        public override int Height {
            get {return valorLP;}
            // The incoming value is discarded and height is synced to valorLP, so a designer drag
            // or a direct assignment cannot change the size; only Altura can.
            set { height = valorLP;}
        }

        /// <summary>
        /// Recoge el tipo del código de barras
        /// </summary>
        private string tipoCodigoBarras = "";
        /// <summary>
        /// Draws the EAN-13 sample; it is kept for the life of the element and reused on every
        /// paint.
        /// </summary>
        Ean13 ean13 = new Ean13();
        /// <summary>
        /// Shared by the Interleaved 2 of 5 and ITF-14 branches of Pintar, which set its label and
        /// colour before each Encode call.
        /// </summary>
        BarcodeLib.Barcode barCode = new BarcodeLib.Barcode();
        /// <summary>
        /// At this point simbolo has not yet been assigned in this class, so it holds its default
        /// EAN_13 (0) and the first branch runs. That branch sets valorLP to 63, which equals the
        /// _000 height code: 9 from recogerValorGrosor times 7. Every other branch starts with
        /// height 0 until Altura is set or Pintar runs. DATAMATRIX has no branch here, so it keeps
        /// width and height from the base class.
        /// </summary>
        public CodigoBarrasLP(int idElemento,MODELO modelo):base(idElemento) {                        
            Color colorLetra = Color.Black;  
            //etiqueta EAN13          
            if (simbolo == SIMBOLO.EAN_13) {
                ean13.CountryCode = "1234567890123";
                // Widths are base pixel values scaled by Elemento.Factor, the same constants
                // Pintar uses for each symbology.
                width = 208 * Elemento.Factor;
                valorLP = 63;                       
                // Height ignores the passed value and copies valorLP into height, so assigning
                // valorLP first is what actually sets the size.
                this.Height = valorLP;                
            } else if (simbolo == SIMBOLO.DOSDCINCO) {
                width = 268 * Elemento.Factor;
                valorLP = 0;
                this.Height = 0;
                barCode.IncludeLabel = true;                
            } else if (simbolo == SIMBOLO.DATABAR) {                 
                width = 198 * Elemento.Factor;
                valorLP = 0;
                this.Height = 0;
            } else if (simbolo == SIMBOLO.DATABAR_EXPANDIDO) {
                width = 297 * Elemento.Factor;
                valorLP = 0;
                this.Height = 0;
            } else if (simbolo == SIMBOLO.EAN_128) {
                width = 150 * Elemento.Factor;
                valorLP = 0;
                this.Height = 0;
            } else if (simbolo == SIMBOLO.EAN_8) {
                try {
                    width = 140 * Elemento.factor;
                    valorLP = 0;
                    this.Height = 0;
                } catch{
                }
            } else if (simbolo == SIMBOLO.ITF_14) {
                try {
                    width = 208 * Elemento.Factor;
                    valorLP = 0;
                    this.Height = 0;
                } catch  {
                }
            } 
        }

        /// <summary>
        /// Builds a new settings object on each call, so changes made by one caller do not carry
        /// over to the next. The text is shown but not padded, and the negative left and right
        /// margins let the bars reach the edges of the generated bitmap.
        /// </summary>
        public static Barcodes.BarcodeSettings ObtenerBarcodSettings() {
            Barcodes.BarcodeSettings barcode_settings = new Barcodes.BarcodeSettings() { 
                IsTextPadded = false, IsTextShown = true,
                TopMargin = 5, BottomMargin = 0, LeftMargin = -15, RightMargin = -15,
                ModulePadding = 0,WideWidth = 0
            };
            return barcode_settings;
        }
        /// <summary>
        /// Permite pintar las etiquetas tipo código de barras
        /// </summary>        
		public override void Pintar(Graphics gr){			             
            //recogemos el valor del valorLP para poder pintar el código de barras
            valorLP = recogerValorGrosor((int)altura)*7;            
            // Black is used when the element is not selected. When it is selected, the first
            // element in the design's selection list is drawn dark red as the main selection and
            // every other selected element dark blue.
            Color colorLetra = Color.Black;                        
            //comprobamos si el elemento esta seleccionado para darle otro color
            if (seleccionado){
                //comprobamos si es el principal
                if (LN.Designs.Design.ElementosSeleccionados.IndexOf(this) == 0){
			        colorLetra=Color.DarkRed;				
		        }else{
			        colorLetra=Color.DarkBlue;
		        }
		    }
            // Each branch sets width before drawing, so the element's reported width changes to
            // match the symbology that was painted. Drawing uses the current x and y and the
            // height valorLP that was just recomputed from altura.
            if (simbolo == SIMBOLO.EAN_13){
                width = 208 * Factor;
                // The brush carries the selection colour, so the bars themselves show whether the
                // element is selected.
                using (SolidBrush brush = new SolidBrush(colorLetra)) {
                    ean13.DrawEan13Barcode(gr, new Point(x, y), new Size(width, valorLP), brush);
                }
            }else if (simbolo == SIMBOLO.DOSDCINCO) {
                //lo pintamos con la libreria Barcode sabados.
                try {
                    width = 268 * Elemento.Factor;
                    barCode.IncludeLabel = true;
                    barCode.ForeColor = colorLetra;
                    // The 18-digit sample is encoded straight onto gr inside the element's
                    // rectangle. If Encode throws, the catch skips it and the rest of the design
                    // still paints, but this element then shows nothing.
                    barCode.Encode(TYPE.Interleaved2of5, "123456789012345670", x, y, width, valorLP, gr);
                } catch {
                }
            } else if (simbolo == SIMBOLO.DATABAR) {                 
                width = 198 * Elemento.Factor;
                // The DataBar sample is a stored bitmap stretched to width × valorLP, so its
                // proportions change with the height code. It is not coloured for selection.
                // Each read of the resource gives a new bitmap, freed after drawing.
                using (Image image = Resource1.Databar_14) {
                    gr.DrawImage(image, x, y, width, valorLP);
                }
            } else if (simbolo == SIMBOLO.DATABAR_EXPANDIDO) {
                width = 297 * Elemento.Factor;
                using (Image imageExp = Resource1.DatabarExp) {
                    gr.DrawImage(imageExp, x, y, width, valorLP);
                }
            } else if (simbolo == SIMBOLO.EAN_128) {
                // Two non-printing characters are placed before the "(01)" text, and the result is
                // passed to the EAN128 generator as one string.
                string chain = string.Empty;
                chain += "\u009B";
                chain += "\u0098";
                chain += "(01)12345678901234";
                width = 150 * Elemento.Factor;
                Barcodes.EAN128 reader = new Barcodes.EAN128();
                Barcodes.BarcodeSettings ajusted_settings = ObtenerBarcodSettings();
                // The generator returns a bitmap that uses the settings from
                // ObtenerBarcodSettings. The bitmap is then scaled into the element's rectangle,
                // so its own pixel size does not matter.
                using (Bitmap image = reader.Generate(chain,ajusted_settings)) {
                    gr.DrawImage(image, new Rectangle(x, y, width, valorLP));
                }
            } else if (simbolo == SIMBOLO.EAN_8) {
                try {
                    width = 140 * Elemento.factor;
                    // This local Barcode hides the barCode field, so the EAN-8 branch never
                    // changes the shared instance that the ITF-14 and Interleaved 2 of 5 branches
                    // use.
                    Barcode barCode = new Barcode("1234567", TYPE.EAN8);
                    barCode.LabelPosition = (LabelPositions)LabelPositions.BOTTOMLEFT;
                    barCode.IncludeLabel = true;
                    barCode.ImageFormat = System.Drawing.Imaging.ImageFormat.Tiff;
                    barCode.ForeColor = colorLetra;
                    // The label sits at the bottom left, and the bars take the selection colour.
                    // Any failure is swallowed and nothing is drawn.
                    barCode.Encode(TYPE.EAN8, "1234567", x, y, width, valorLP, gr);
                } catch {
                }
            } else if (simbolo == SIMBOLO.ITF_14) {
                try {
                    width = 208 * Elemento.Factor;
                    barCode.IncludeLabel = true;
                    barCode.ForeColor = colorLetra;
                    // Reuses the shared barCode with a 13-digit sample; IncludeLabel and ForeColor
                    // are reset on every call because other branches also change this object.
                    barCode.Encode(TYPE.ITF14, "1234567891234", x, y, width, valorLP, gr);
                } catch {
                }
            } else if (simbolo == SIMBOLO.DATAMATRIX) {
                try {
                    using (Image image = Resource1.datamatrix) {
                    // The Data Matrix sample is drawn as a square valorLP wide and tall, so width
                    // is set to valorLP to keep the element's bounds on that square. For example,
                    // _000 gives 63 × 63.
                    width = valorLP;
                    gr.DrawImage(image, x, y, valorLP, valorLP);
                    }
                } catch {
                }
            }
        }

        /// <summary>
        /// Acción que recoge el tipo de codigo de barras
        /// </summary>
        /// <param name="tipoCodigo">Codigo de barras</param>
        public void recogerTipoCodigoBarras(string tipoCodigo) {
            // Stores the text as given, with no check.
            tipoCodigoBarras = tipoCodigo;
        }

        private int division = 0;

        /// <summary>
        /// Recoge el valor numérico del grosos de la barra
        /// </summary>
        /// <param name="enumerador">Grosos enumerado</param>
        /// <returns>Grosos con los milimetros que realmente se necesitan</returns>
        public int recogerValorGrosor(int enumerador) {
            // Starts at 9 so any code that has no case below, including a negative one, gets the
            // same result as code 0.
            int grosorCal = 9;
            //expande
            switch (enumerador) {
                // Codes 0 to 24 rise by one unit per step starting at 9, for example 10 gives 19.
                // Codes 14 and 15 both give 23, so from 15 to 24 the result is the code plus 8.
                case 0:
                    grosorCal = 9;
                    break;
                case 1:
                    grosorCal = 10;
                    break;
                case 2:
                    grosorCal = 11;
                    break;
                case 3:
                    grosorCal = 12;
                    break;
                case 4:
                    grosorCal = 13;
                    break;
                case 5:
                    grosorCal = 14;
                    break;
                case 6:
                    grosorCal = 15;
                    break;
                case 7:
                    grosorCal = 16;
                    break;
                case 8:
                    grosorCal = 17;
                    break;
                case 9:
                    grosorCal = 18;
                    break;
                case 10:
                    grosorCal = 19;
                    break;
                case 11:
                    grosorCal = 20;
                    break;
                case 12:
                    grosorCal = 21;
                    break;
                case 13:
                    grosorCal = 22;
                    break;
                case 14:
                    grosorCal = 23;
                    break;
                case 15:
                    grosorCal = 23;
                    break;
                case 16:
                    grosorCal = 24;
                    break;
                case 17:
                    grosorCal = 25;
                    break;
                case 18:
                    grosorCal = 26;
                    break;
                case 19:
                    grosorCal = 27;
                    break;
                case 20:
                    grosorCal = 28;
                    break;
                case 21:
                    grosorCal = 29;
                    break;
                case 22:
                    grosorCal = 30;
                    break;
                case 23:
                    grosorCal = 31;
                    break;
                case 24:
                    grosorCal = 32;
                    break;
                // Codes 25 and 26 jump to 36 and 41 instead of following the step of one.
                case 25:
                    grosorCal = 36;
                    break;
                case 26:
                    grosorCal = 41;
                    break;
                // Codes 27 to 33 go down from 8 to 2. That gives the smallest heights: 33 gives 2,
                // and times 7 in Altura that is 14 pixels.
                case 27:
                    grosorCal = 8;
                    break;
                case 28:
                    grosorCal = 7;
                    break;
                case 29:
                    grosorCal = 6;
                    break;
                case 30:
                    grosorCal = 5;
                    break;
                case 31:
                    grosorCal = 4;
                    break;
                case 32:
                    grosorCal = 3;
                    break;
                case 33:
                    grosorCal = 2;
                    break;
                //la misma variable que la del 1 pero en negativo
                case 100:
                    // Codes 100 to 133 return exactly the same values as code minus 100, so each
                    // height in that series matches its partner from 0 to 33.
                    grosorCal = 9;
                    break;
                case 101:
                    grosorCal = 10;
                    break;
                case 102:
                    grosorCal = 11;
                    break;
                case 103:
                    grosorCal = 12;
                    break;
                case 104:
                    grosorCal = 13;
                    break;
                case 105:
                    grosorCal = 14;
                    break;
                case 106:
                    grosorCal = 15;
                    break;
                case 107:
                    grosorCal = 16;
                    break;
                case 108:
                    grosorCal = 17;
                    break;
                case 109:
                    grosorCal = 18;
                    break;
                case 110:
                    grosorCal = 19;
                    break;
                case 111:
                    grosorCal = 20;
                    break;
                case 112:
                    grosorCal = 21;
                    break;
                case 113:
                    grosorCal = 22;
                    break;
                case 114:
                    grosorCal = 23;
                    break;
                case 115:
                    grosorCal = 23;
                    break;
                case 116:
                    grosorCal = 24;
                    break;
                case 117:
                    grosorCal = 25;
                    break;
                case 118:
                    grosorCal = 26;
                    break;
                case 119:
                    grosorCal = 27;
                    break;
                case 120:
                    grosorCal = 28;
                    break;
                case 121:
                    grosorCal = 29;
                    break;
                case 122:
                    grosorCal = 30;
                    break;
                case 123:
                    grosorCal = 31;
                    break;
                case 124:
                    grosorCal = 32;
                    break;
                case 125:
                    grosorCal = 36;
                    break;
                case 126:
                    grosorCal = 41;
                    break;
                case 127:
                    grosorCal = 8;
                    break;
                case 128:
                    grosorCal = 7;
                    break;
                case 129:
                    grosorCal = 6;
                    break;
                case 130:
                    grosorCal = 5;
                    break;
                case 131:
                    grosorCal = 4;
                    break;
                case 132:
                    grosorCal = 3;
                    break;
                case 133:
                    grosorCal = 2;
                    break;
            }
            // Callers multiply this result by 7 to get valorLP in pixels.
            return grosorCal;
        }

        /// <summary>
        /// Each member's number is the code passed to recogerValorGrosor. The default _000 gives 9
        /// units (63 pixels), and the 100 series repeats the heights of 0 to 33.
        /// </summary>
        public enum ALTURA {
            _000 = 0,
            _001 = 1,
            _002 = 2,
            _003 = 3,
            _004 = 4,
            _005 = 5,
            _006 = 6,
            _007 = 7,
            _008 = 8,
            _009 = 9,
            _010 = 10,
            _011 = 11,
            _012 = 12,
            _013 = 13,
            _014 = 14,
            _015 = 15,
            _016 = 16,
            _017 = 17,
            _018 = 18,
            _019 = 19,
            _020 = 20,
            _021 = 21,
            _022 = 22,
            _023 = 23,
            _024 = 24,
            _025 = 25,
            _026 = 26,
            _027 = 27, 
            _028 = 28,
            _029 = 29,
            _030 = 30,
            _031 = 31,
            _032 = 32,
            _033 = 33,
            _100 = 100,
            _101 = 101,
            _102 = 102,
            _103 = 103,
            _104 = 104,
            _105 = 105,
            _106 = 106,
            _107 = 107,
            _108 = 108,
            _109 = 109,
            _110 = 110,
            _111 = 111,
            _112 = 112,
            _113 = 113,
            _114 = 114,
            _115 = 115,
            _116 = 116,
            _117 = 117,
            _118 = 118,
            _119 = 119,
            _120 = 120,
            _121 = 121,
            _122 = 122,
            _123 = 123,
            _124 = 124,
            _125 = 125,
            _126 = 126,
            _127 = 127,
            _128 = 128,
            _129 = 129,
            _130 = 130,
            _131 = 131,
            _132 = 132,
            _133 = 133
        }
        /// <summary>
        /// Enum de los tipos de simbolos que existen
        /// </summary>
        public enum SIMBOLO {
            /// <summary>
            /// EAN_13 is 0, so it is the default for a new element and the case the constructor
            /// sets up. DATAMATRIX is handled only in Pintar.
            /// </summary>
            EAN_13 = 0,
            DOSDCINCO = 1,
            DATABAR = 2,
            DATABAR_EXPANDIDO = 3,
            EAN_128 = 4,
            ITF_14 = 5,
            EAN_8 = 6,
            DATAMATRIX = 7
        }        
        /// <summary>
        /// Enum de los tipos de codigos de barras 
        /// </summary>
        public enum TIPO {
            EAN13 = 1,
            DOSDCINCO = 159,
            DATABAR = 97,
            DATABAREXP = 98
        }
        /// <summary>
        /// Enum que recoge el tipo de modo 
        /// </summary>
        public enum MODO {
            /// <summary>
            /// General is 0, so it is the default when no mode has been assigned.
            /// </summary>
            General = 0,
            Particular = 1
        }
	}
}

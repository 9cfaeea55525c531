/*
 * One positioned element of a receipt or label layout: a text, a data field, a line, a rectangle,
 * a circle, an image, a barcode, a VAT or payment breakdown or a traceability block. ObtenerParametros
 * reads and writes its settings as the props of a Field (in the order of SaveXml); Bmp fills,
 * resizes, moves and paints it and keeps per-line copies of the detail elements through copy().
 * The TIPO and TIPO_CODIGO_BARRAS numbers are the ones that the layout files store, shared with the
 * PC scale elements of LN (TIPO_ELEMENTO, CS_COD_BARRAS).
 */
using System.Drawing;

namespace CreateTicket
{
	/// <summary>
	/// Elemento de una sección (cabecera, detalle o pie) del ticket
	/// </summary>
	public class Elemento
	{
		/// <summary>Tipo de elemento (número guardado en Type)</summary>
		public enum TIPO
		{
			TEXTO = 0, IMAGEN = 1, LINEA = 2, RECTANGULO = 3, CIRCULO = 4, CAMPO = 5, CODIGOBARRAS = 6,
			TRAZABILIDAD = 7, DESGLOSEIVA = 8, FORMASPAGO = 9
		}

		/// <summary>Simbología del código de barras (número guardado en CodBarType)</summary>
		public enum TIPO_CODIGO_BARRAS
		{
			EAN_13 = 0, EAN_128 = 1, ITF_14 = 2, QR_CODE = 3, CODE_128 = 4, ITF_14b = 5
		}

		/// <summary>Cómo se tacha un texto: con una línea o con un aspa roja</summary>
		public enum MODO_TACHAR
		{
			LINEA, ASPA_ROJA
		}

		// Datos guardados en el XML, en el orden de SaveXml
		public bool visible = true;
		public TIPO tipo = TIPO.TEXTO;
		public string texto = string.Empty;
		public string fontName = "Arial";
		public int fontSize = 10;
		public int fontStyle;
		public Brush fontColor = Brushes.Black;
		public StringAlignment alignment = StringAlignment.Near;
		public StringFormatFlags formatFlags = StringFormatFlags.LineLimit;
		public StringTrimming trimming = StringTrimming.Character;
		/// <summary>Giro en grados</summary>
		public float rotateFlip;
		/// <summary>Formato numérico del campo</summary>
		public string format = string.Empty;
		public int x;
		public int y;
		public int width;
		public int height;
		public bool autoExtensible;
		public int penWidht;
		public Brush penColor = Brushes.Black;
		public bool fill;
		public Brush fillColor = Brushes.White;
		public string nombreCampo = string.Empty;
		public string fontName2 = "Arial";
		public int fontSize2 = 10;
		public int fontStyle2;
		public Brush fontColor2 = Brushes.Black;
		public int cuadrante;
		/// <summary>El texto es la ruta de un logo</summary>
		public bool logo;
		public string prefijo = string.Empty;
		public string sufijo = string.Empty;
		public TIPO_CODIGO_BARRAS TipoCodigoBarras = TIPO_CODIGO_BARRAS.EAN_13;
		public float MagnificacionCodBar = 1;
		/// <summary>1 = H, 2 = Q, 3 = M, 4 = L</summary>
		public int NivelCorreccionErrores = 3;

		// Estado del pintado
		/// <summary>Bitmap preparado (código de barras, desglose, trazabilidad) que se pinta en su lugar</summary>
		public Bitmap ImagenElementoEspecial;
		/// <summary>El elemento ha cambiado de alto al prepararlo...</summary>
		public bool redimensionado;
		/// <summary>...en tantos píxeles (negativo si encoge)</summary>
		public int cuantoHeRedimensionado;
		/// <summary>Queda fuera de su sección y no se pinta</summary>
		public bool fuera;
		public bool tachar;
		public MODO_TACHAR modoTachar = MODO_TACHAR.LINEA;
		/// <summary>El texto cabe en el espacio de la cabecera</summary>
		public bool EntraTextoG = true;

		/// <summary>Borde izquierdo</summary>
		public int left
		{
			get { return x; }
		}

		/// <summary>Borde superior</summary>
		public int top
		{
			get { return y; }
		}

		/// <summary>Borde inferior (en una línea, width y height son el punto final: su extremo más bajo)</summary>
		public int bottom
		{
			get { return tipo == TIPO.LINEA ? System.Math.Max(y, height) : y + height; }
		}

		/// <summary>
		/// Escala posición, tamaño y fuentes del elemento (mayor que 1 aumenta, menor que 1 reduce)
		/// </summary>
		public void Scale(float scale)
		{
			x = (int)System.Math.Round(x * scale);
			y = (int)System.Math.Round(y * scale);
			width = (int)System.Math.Round(width * scale);
			height = (int)System.Math.Round(height * scale);
			fontSize = (int)System.Math.Round(fontSize * scale);
			fontSize2 = (int)System.Math.Round(fontSize2 * scale);
		}

		/// <summary>
		/// Copia del elemento con los mismos valores (el bitmap preparado se comparte)
		/// </summary>
		public Elemento copy()
		{
			return (Elemento)this.MemberwiseClone();
		}
	}
}

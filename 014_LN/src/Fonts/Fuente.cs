/*
 * Loads dot-matrix glyphs from .fnt text files under the Fonts folder and paints strings onto a
 * Graphics surface as blocks of pixels. The constructor reloads the shared static tables from the
 * database and a fixed list: font names and ids, monospace flags and magnification sizes. It then
 * builds the font file path from the id, and CargarFuente either parses that file or reuses a
 * cached copy, giving a table of glyph text keyed by lowercase hexadecimal character code.
 * DrawString and MeasureString first test the text for CJK ideographs and, if any are found,
 * switch to a lazily built 16x16 or 32x32 font whose multipliers are fitted to this one.
 * CargarBitmapLetra turns each character's glyph text into a bitmap, which is placed with wrapping
 * inside the target rectangle; Arabic text is reordered and Arabic-Indic digits come from built-in
 * patterns.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using BD;
using System.Threading;
using LN.Elementos;

namespace LN.Fonts
{
	/// <summary>
	/// Each instance holds one font at one magnification, while glyph data is shared through the
	/// static cache, so instances built from the same file share one letter table.
	/// </summary>
	public class Fuente
	{
		/// <summary>
		/// Maps a character code in lowercase hex, for example "41", to the raw text of that glyph:
		/// a header row followed by rows where 'x' or '1' mark dots. Instances loaded from the same
		/// file hold this same Hashtable object through tablaFuentes.
		/// </summary>
		private Hashtable tablaLetras = new Hashtable();
		/// <summary>
		/// Cache from font file path to the first instance that parsed that file; later instances
		/// copy its letter table and spacing instead of reading the file again.
		/// </summary>
		private static Hashtable tablaFuentes = new Hashtable();
		/// <summary>
		/// Maps each MAGNIFICACION to a Size whose Width and Height are the horizontal and vertical
		/// dot multipliers; filled by CargarMagnificaciones.
		/// </summary>
		private static Hashtable tablaMagnificaciones = new Hashtable();
		/// <summary>
		/// Maps a font name from the database, prefixed with "F_" when it contains an x, to its
		/// numeric id; cleared and reloaded on every construction.
		/// </summary>
		private static Hashtable tablaTipoFuente = new Hashtable();
		/// <summary>
		/// Maps the same font names to whether glyphs use one fixed cell width (true) or a width
		/// read from each glyph (false).
		/// </summary>
		private static Hashtable tablaMonoespaciada = new Hashtable();
		/// <summary>
		/// Brush used for every filled dot, including dots drawn with the Chinese font, because
		/// CargarBitmapLetra reads it from the calling instance.
		/// </summary>
		private Brush colorFuente = Brushes.Black;
		/// <summary>
		/// Defaults to fixed width; the constructor overwrites it from tablaMonoespaciada.
		/// </summary>
		private bool monoespaciada = true;

		/// <summary>
		/// Sombrear el texto
		/// </summary>
		private bool sombrear;

		/// <summary>
		/// Espaciado horizontal
		/// </summary>
		protected int espaciadoX;

		/// <summary>
		/// Espaciado vertical
		/// </summary>
		private int espaciadoY;

		/// <summary>
		/// Ancho
		/// </summary>
		protected int ancho;

		/// <summary>
		/// Alto
		/// </summary>
		private int alto;

		/// <summary>
		/// Path de la fuente que se está cortando
		/// </summary>
		private string path;

		/// <summary>
		/// Magnificación de la fuente que se está cortando
		/// </summary>
		private MAGNIFICACION magnificacion;

		/// <summary>
		/// Tipo de la fuente
		/// </summary>
		private int tipoFuente;

		/// <summary>
		/// Instancia de la fuente china, usada para cuando viene una letra de este tipo
		/// </summary>
		private Fuente fuenteChina;

		/// <summary>
		/// Directorio de las fuentes
		/// </summary>
		public static string PATH_FUENTES = Application.StartupPath+"\\Fonts\\";
		/// <summary>
		/// Set by the private DrawString when a character has no glyph and the '?' entry is drawn
		/// instead; the public DrawString reads and clears it.
		/// </summary>
		private bool caracterErroneo = false;
		/// <summary>
		/// Counts warnings shown; once it is non-zero, this instance does not show the
		/// missing-glyph message again.
		/// </summary>
		private int contMsg = 0;

		/// <summary>
		/// When true, CargarBitmapLetra fills only every other dot row, starting with the first row
		/// it draws.
		/// </summary>
		public bool Sombrear
		{
			get { return sombrear; }
			set { sombrear = value; }
		}

		public Brush ColorFuente
		{
			get { return colorFuente; }
			set { colorFuente = value; }
		}

		/// <summary>
		/// Builds the Chinese font on first use and then keeps it; the Magnificacion setter
		/// rebuilds it only if it already exists.
		/// </summary>
		private Fuente FuenteChina
		{
			get
			{
				if (this.fuenteChina == null) this.ObtenerFuenteChina();
				return this.fuenteChina;
			}
		}



		/// <summary>
		/// Cell width in output pixels: the field already includes the magnification width, and the
		/// getter multiplies it by Elemento.Factor.
		/// </summary>
		public int Ancho
		{
			get { return ancho * Elemento.Factor; }
		}

		/// <summary>
		/// Cell height in output pixels: the magnified height times Elemento.Factor.
		/// </summary>
		public int Alto
		{
			get { return alto * Elemento.Factor; }
		}

		/// <summary>
		/// Horizontal gap between glyphs, scaled by the current magnification width but not by
		/// Elemento.Factor; DrawString and MeasureString multiply the sum by Factor themselves.
		/// Example: espaciadoX 2 at M_2x2 gives 4.
		/// </summary>
		public int EspaciadoX
		{
			get
			{
				Size size = (Size)tablaMagnificaciones[this.magnificacion];
				return espaciadoX * size.Width;
			}
		}

		/// <summary>
		/// Vertical gap between wrapped rows, scaled by the magnification height only, in the same
		/// way as EspaciadoX.
		/// </summary>
		public int EspaciadoY
		{
			get
			{
				Size size = (Size)tablaMagnificaciones[this.magnificacion];
				return espaciadoY * size.Height;
			}
		}


		public MAGNIFICACION Magnificacion
		{
			get
			{
				return magnificacion;
			}
			set
			{
				// Assigning the current value does nothing; a new value reloads glyph data through
				// CargarFuente and, when a Chinese font has already been built, recomputes it for
				// the new size.
				if (!magnificacion.Equals(value))
				{
					magnificacion = value;
					this.CargarFuente();
					if (this.fuenteChina != null) this.ObtenerFuenteChina();
				}
			}
		}

		/// <summary>
		/// Reverse lookup from the numeric tipoFuente to its name. When several names share the id,
		/// the last one met in Hashtable enumeration order wins; when none match, an empty string
		/// is returned.
		/// </summary>
		public string TipoFuente
		{
			get
			{
				string ret = string.Empty;
				foreach (DictionaryEntry de in tablaTipoFuente)
				{
					int id = 0;
					int.TryParse(de.Value.ToString(), out id);
					if (id == tipoFuente)
					{
						ret = de.Key.ToString();
					}
				}
				return ret;
			}
		}

		/// <summary>
		/// Numeric id resolved in the constructor; 0 when the name was not in the database list.
		/// </summary>
		public int IdFuenteTicket
		{
			get
			{
				return tipoFuente;
			}
		}

		/// <summary>
		/// These getters return the shared static tables themselves, so a change made by a caller
		/// is seen by every instance.
		/// </summary>
		public static Hashtable TablaFuentes
		{
			get { return tablaFuentes; }
		}

		public static Hashtable TablaMagnificaciones
		{
			get { return tablaMagnificaciones; }
		}

		public static Hashtable TablaTipoFuente
		{
			get { return tablaTipoFuente; }
		}
		public static Hashtable TablaMonoespaciada
		{
			get { return tablaMonoespaciada; }
		}

		#region Magnificaciones

		/// <summary>
		/// M_1X1N, M_1X2N, M_2X2N and M_2X3N map to the same sizes as M_1x1, M_1x2, M_2x2 and
		/// M_2x3, so a lookup by Size may return either member.
		/// </summary>
		public enum MAGNIFICACION
		{
			M_1x1,
			M_2x2,
			M_3x3,
			M_4x4,
			M_5x5,
			M_1x2,
			M_2x1,
			M_2x3,
			M_3x2,
			M_4x3,
			M_3x4,
			M_5x4,
			M_4x5,
			M_2x4,
			M_2x5,
			M_1x3,
			M_1x4,
			M_1x5,
			M_1X1N,
			M_1X2N,
			M_2X2N,
			M_2X3N,
			M_3X3N
		}

		#endregion

		#region Constructores


		/// <summary>
		/// Order matters: the name tables must be loaded before the id and path are resolved, and
		/// the magnification table must be filled before CargarFuente reads the multipliers. An
		/// unknown name falls back to id 0 and fixed width.
		/// </summary>
		public Fuente(string name_, MAGNIFICACION magnificacion_)
		{
			this.magnificacion = magnificacion_;

			// The table is cleared before reloading because Hashtable.Add throws on a key that is
			// already present; as a result, every new instance refreshes the tables shared by all
			// instances.
			Fuente.tablaTipoFuente.Clear();
			Fuente.CargarTipoFuente();
			if (Fuente.TablaTipoFuente.Contains(name_))
			{
				// The unboxing to int holds because CargarTipoFuente always stores an int value.
				this.tipoFuente = (int)Fuente.tablaTipoFuente[name_];
			}
			else
			{
				this.tipoFuente = 0;
			}

			//Obtener monoespaciada o no
			tablaMonoespaciada.Clear();
			CargarMonoespaciada();
			if (TablaTipoFuente.Contains(name_))
			{
				// The monospace table is built from the same database table with the same "F_"
				// naming, so the name found here is used as its key.
				this.monoespaciada = (bool)tablaMonoespaciada[name_];
			}
			else
			{
				this.monoespaciada = true;
			}

			// The id is turned back into a name so that an unknown name, which became id 0, still
			// opens the file of id 0: PATH_FUENTES plus that name plus ".fnt".
			this.path = Fuente.PATH_FUENTES + ObtenerNombreTipoFuente(tipoFuente) + ".fnt";

			// Cleared for the same reason as the name table, since CargarMagnificaciones adds
			// every entry again.
			Fuente.tablaMagnificaciones.Clear();
			Fuente.CargarMagnificaciones();
			this.CargarFuente();
		}

		#endregion

		#region Métodos propios de la fuente china

		/// <summary>
		/// Crea una instancia del objeto que es la fuente china
		/// </summary>
		private void ObtenerFuenteChina()
		{
			// Picks a 32x32 or 16x16 Chinese font and the multipliers that make its glyphs about
			// as large as this font's magnified cell. The multipliers read here are overwritten in
			// both branches below.
			int ancho = ((Size)tablaMagnificaciones[this.magnificacion]).Width;
			int alto = ((Size)tablaMagnificaciones[this.magnificacion]).Height;

			//Calculo el alto y el ancho de la fuente china inflada
			int maxAnchoFuenteChina = (this.ancho + 8) / 16;

			// maxAnchoFuenteChina is this font's magnified width in 16-dot units, rounded to
			// nearest: width 24 gives (24+8)/16 = 2. An even count of at least 2 selects the 32x32
			// font at half that multiplier; any other count uses the 16x16 font with the count
			// itself.
			int resto = maxAnchoFuenteChina % 2;
			string nombreFuente = string.Empty;
			int maxMult = 0;

			// Example: ancho 24 and alto 34 give the 32x32 font with multipliers (1, (34+16)/32 =
			// 1). Ancho 48 and alto 68 give a count of 3, so the 16x16 font with (3, (68+8)/16 =
			// 4).
			if (resto == 0 && maxAnchoFuenteChina > 1)
			{
				maxMult = 1;
				nombreFuente = "32x32";
				ancho = (maxAnchoFuenteChina / 2);
				alto = (this.alto + 16) / 32;
			}
			else
			{
				maxMult = 2;
				nombreFuente = "16x16";
				ancho = maxAnchoFuenteChina;
				alto = (this.alto + 8) / 16;
			}

			// Multipliers are kept between 1 and 5, the range that tablaMagnificaciones covers.
			if (ancho == 0) ancho = 1;
			if (alto == 0) alto = 1;

			if (ancho > 5) ancho = 5;
			if (alto > 5) alto = 5;

			// When the width multiplier differs from maxMult, the height is pulled to within one
			// step of the width, so the glyph is not stretched far in one direction; for (3,4) it
			// stays 4, and for (1,3) it becomes 2.
			if (ancho != maxMult)
			{
				if (alto != 5 || alto != 4)
				{
					if (alto > ancho + 1) alto = ancho + 1;
					if (alto < ancho - 1) alto = ancho - 1;
				}
			}

			Size tam = new Size(ancho, alto);

			// The first magnification whose Size equals the computed pair is used, so pairs shared
			// by several members depend on Hashtable order; M_1x1 stays when nothing matches.
			MAGNIFICACION mag = MAGNIFICACION.M_1x1;

			foreach (MAGNIFICACION magAux in tablaMagnificaciones.Keys)
			{
				if (((Size)tablaMagnificaciones[magAux]).Equals(tam))
				{
					mag = magAux;
					break;
				}
			}

			// Creating the font runs the full constructor, which also clears and reloads the
			// shared static tables.
			fuenteChina = new Fuente(nombreFuente, mag);

		}

		/// <summary>
		/// Verifica si el texto contiene letras chinas
		/// </summary>
		/// <param name="texto">El texto a analizar</param>
		/// <returns>True si el texto contiene letras chinas, de lo contrario false</returns>
		private bool ContieneLetrasChinas(string texto)
		{
			// Rebuilds each UTF-16 code unit from its little-endian byte pair and returns true at
			// the first one in 0x4E00 to 0x9FFF, the CJK Unified Ideographs block. Example: U+4E2D
			// is stored as bytes 2D 4E and read back as "4E" + "2D" = 0x4E2D. Null text returns
			// false.
			bool ret = false;
			if (texto != null)
			{
				byte[] tempBytes;
				tempBytes = System.Text.Encoding.Unicode.GetBytes(texto);
				for (int i = 0; i < tempBytes.Length; i += 2)
				{
					string st = Convert.ToInt32(tempBytes[i]).ToString("X2");
					int val = int.Parse(Convert.ToInt32(tempBytes[i + 1]).ToString("X2") + st, System.Globalization.NumberStyles.HexNumber);
					if (val >= 0x4e00 && val <= 0x9fff)
					{
						ret = true;
						break;
					}
				}
			}


			return ret;

		}

		#endregion



		#region Métodos estáticos

		/// <summary>
		/// Carga la tabla de tipos de fuentes
		/// </summary>
		private static void CargarTipoFuente()
		{
			// Reads every font type for company 1 into tablaTipoFuente; a repeated Representacion
			// would make Hashtable.Add throw.
			DataSet dsTabla = AccesoDatosGenerico.EjecutaQuery("select IdFuente, Representacion from sys_tipo_fuente WHERE IdEmpresa = 1;");
			foreach (DataRow dr in dsTabla.Tables[0].Rows)
			{
				string representacion = dr["Representacion"].ToString();
				//modificado representacion xq el foreach pasa la multiplicacion a valor lado izquierdo
				//solo identifica el ultimo numero de la cadena xj: 2x2
				if (representacion.ToLower().Contains("x")) representacion = "F_" + representacion;
				int idFuente = 0;
				int.TryParse(dr["IdFuente"].ToString(), out idFuente);
				// Names containing an x are stored as "F_" plus the name, so "2x2" becomes
				// "F_2x2", and callers must look them up in that form. An id that does not parse
				// is stored as 0.
				Fuente.tablaTipoFuente.Add(representacion, idFuente);

			}
		}

		/// <summary>
		/// Carga la tabla de magnificaciones
		/// </summary>
		private static void CargarMagnificaciones()
		{
			// Each Size is (horizontal multiplier, vertical multiplier); every dot of a glyph
			// becomes a block Width wide and Height tall.
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_1x1, new Size(1, 1));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_1x2, new Size(1, 2));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_2x1, new Size(2, 1));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_2x2, new Size(2, 2));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_2x3, new Size(2, 3));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_2x4, new Size(2, 4));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_2x5, new Size(2, 5));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_3x2, new Size(3, 2));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_3x3, new Size(3, 3));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_3x4, new Size(3, 4));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_4x3, new Size(4, 3));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_4x4, new Size(4, 4));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_4x5, new Size(4, 5));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_5x4, new Size(5, 4));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_5x5, new Size(5, 5));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_1x3, new Size(1, 3));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_1x4, new Size(1, 4));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_1x5, new Size(1, 5));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_1X1N, new Size(1, 1));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_1X2N, new Size(1, 2));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_2X2N, new Size(2, 2));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_2X3N, new Size(2, 3));
			Fuente.tablaMagnificaciones.Add(MAGNIFICACION.M_3X3N, new Size(3, 3));

		}

		/// <summary>
		/// Carga la tabla de monoespaciada
		/// </summary>
		private static void CargarMonoespaciada()
		{


			// Reads the monospace flag for the same rows and applies the same "F_" naming as
			// CargarTipoFuente, so both tables share keys.
			DataSet dsTabla = AccesoDatosGenerico.EjecutaQuery("select Representacion, Monoespaciada from sys_tipo_fuente WHERE IdEmpresa = 1;");
			foreach (DataRow dr in dsTabla.Tables[0].Rows)
			{
				string representacion = dr["Representacion"].ToString();
				//modificado representacion xq el foreach pasa la multiplicacion a valor lado izquierdo
				//solo identifica el ultimo numero de la cadena xj: 2x2
				if (representacion.ToLower().Contains("x")) representacion = "F_" + representacion;
				bool monoespaciada = true;
				// Only "0", or "false" in any letter case, turns the flag off; any other value,
				// including an empty one, keeps fixed width.
				if ("0" == dr["Monoespaciada"].ToString() || "false" == dr["Monoespaciada"].ToString().ToLower()) monoespaciada = false;
				Fuente.tablaMonoespaciada.Add(representacion, monoespaciada);

			}
		}

		private int ObtenerCodePageBalanza()
		{
			// Returns the ANSI code page of the language stored for the user row queried below.
			// When there is no connection string or the stored value is empty, it uses the current
			// culture's name if that culture is neutral, and otherwise its Parent's name.
			CultureInfo culture_ = CultureInfo.CurrentCulture;
			object lang = string.Empty;
			if (!string.IsNullOrEmpty(BD.AccesoDatosGenerico.ConnectionString))
			{
				lang = BD.AccesoDatosGenerico.EjecutaScalar("select IdiomaVendedor from sys_seg_usuario where IdUsuario = " + 62);
			}
			if (string.IsNullOrEmpty(Convert.ToString(lang)))
			{
				if (culture_.IsNeutralCulture)
					lang = culture_.Name;
				else
					lang = culture_.Parent.Name;
			}

			// new CultureInfo throws if the stored language is not a valid culture name.
			return (new CultureInfo(Convert.ToString(lang)).TextInfo.ANSICodePage);
		}

		/// <summary>
		/// Carga la información de la fuente que aparece en path
		/// </summary>
		private void CargarFuente()
		{
			// Reuse path: copies the letter table reference and the spacing from the cached
			// instance, then rescales the cell by dividing out the cached magnification and
			// multiplying in the current one. Example: cached at M_2x2 with ancho 24 and alto 34,
			// an M_4x4 instance gets 24/2*4 = 48 and 34/2*4 = 68. The integer division comes
			// first.
			if (tablaFuentes.Contains(path))
			{
				Fuente fuente = tablaFuentes[path] as Fuente;
				tablaLetras = fuente.tablaLetras;
				espaciadoY = fuente.espaciadoY;
				espaciadoX = fuente.espaciadoX;

				Size magnificacionActual = (Size)tablaMagnificaciones[this.magnificacion];
				Size magnificacionNueva = (Size)tablaMagnificaciones[fuente.magnificacion];
				ancho = fuente.ancho / magnificacionNueva.Width * magnificacionActual.Width;
				alto = fuente.alto / magnificacionNueva.Height * magnificacionActual.Height;
			}
			else
			{
				// Parse path: the first five rows are headers of the form "name = value", giving
				// the height, the width, an ignored row, the horizontal spacing and the vertical
				// spacing.
				tablaLetras.Clear();
				StreamReader reader = new StreamReader(path);

				Size magnificacion = (Size)tablaMagnificaciones[this.magnificacion];

				string aux = reader.ReadLine();
				string aux2 = aux.Substring(aux.IndexOf("= ") + 2, aux.Length - (aux.IndexOf("= ") + 2));
				// Height and width are stored already multiplied by the magnification, so a header
				// ending in "= 17" at M_2x2 gives alto 34; the spacings stay in font dots.
				alto = int.Parse(aux2) * magnificacion.Height;

				aux = reader.ReadLine();
				aux2 = aux.Substring(aux.IndexOf("= ") + 2, aux.Length - (aux.IndexOf("= ") + 2));
				ancho = int.Parse(aux2) * magnificacion.Width;

				reader.ReadLine();
				aux = reader.ReadLine();
				aux2 = aux.Substring(aux.IndexOf("= ") + 2, aux.Length - (aux.IndexOf("= ") + 2));
				espaciadoX = int.Parse(aux2);
				aux = reader.ReadLine();
				aux2 = aux.Substring(aux.IndexOf("= ") + 2, aux.Length - (aux.IndexOf("= ") + 2));
				espaciadoY = int.Parse(aux2);

				// Skips rows until the first one starting with ;" where glyph entries begin; that
				// row is kept as the start of the glyph text.
				string primeraLinea = string.Empty;
				while (!primeraLinea.StartsWith(";\""))
				{
					primeraLinea = reader.ReadLine();
				}
				string texto = primeraLinea + "\n" + reader.ReadToEnd();



				// Removes a known width-marker row, in either of its two layouts, so it is not
				// later read as a glyph entry.
				if (texto.Contains(";xxxxxxxxxxxxxxxxxx              '     Este no pertence al FONT marca el ancho solo\r\n")) texto = texto.Replace(";xxxxxxxxxxxxxxxxxx              '     Este no pertence al FONT marca el ancho solo\r\n", string.Empty);
				else if (texto.Contains(";xxxxxxxxxxxxx   '     Este no pertence al FONT marca el ancho solo\r\n")) texto = texto.Replace(";xxxxxxxxxxxxx   '     Este no pertence al FONT marca el ancho solo\r\n", string.Empty);

				// A file may hold sections for several code pages, each introduced by "CodePage =
				// " and its number. The text before the first marker is kept together with the
				// section whose number starts with the thread culture's ANSI code page; when no
				// section matches, the whole text is used.
				string[] codePageSplit = texto.Split(new String[] { "CodePage = " }, StringSplitOptions.RemoveEmptyEntries);

				int codePage = Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage;
				foreach (string item in codePageSplit)
				{
					if (item.StartsWith(codePage.ToString()))
					{
						texto = codePageSplit[0] + item;
						break;
					}
				}


				reader.Close();
				//Quitar los dobles retorno de carro para que no haya letras en blanco al final
				texto = texto.Replace("\n", "\r\n").Replace("\r\r", "\r");
				// Each glyph entry starts with ';', so splitting on it gives one string per entry,
				// beginning with its header row.
				string[] letras = texto.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

				Pen pen = new Pen(Brushes.Black, 1);

				foreach (string letra in letras)
				{
					// Entries with fewer characters than the magnified height are skipped as too
					// small to be a glyph.
					if (letra.Length >= alto)
					{
						string codigo = string.Empty;
						bool puedePasar = true;


						try
						{
							// Only the header, the text up to the first CR or LF, decides the key.
							string tempLetra = letra.Split(new Char[] { '\r', '\n' })[0];
							if (tempLetra.Contains("0x"))
							{
								// For a header with 0x, the two hex digits are a byte in the
								// current ANSI code page. The byte becomes the low byte of a
								// UTF-16 unit, those two bytes are decoded with the ANSI code
								// page, and the first resulting character's code point becomes the
								// key. Example: 0x41 gives bytes 41 00, decoded to "A", key "41".
								codigo = tempLetra.Substring(tempLetra.IndexOf("0x") + 2, 2);

								int dec = int.Parse(codigo, System.Globalization.NumberStyles.AllowHexSpecifier);

								System.Text.Encoding encoding1 = System.Text.Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage);

								System.Text.Encoding encoding2 = System.Text.Encoding.Unicode;

								char[] unicodeChars = { (char)dec };

								byte[] unicodeBytes = encoding2.GetBytes(unicodeChars);

								codigo = encoding1.GetString(unicodeBytes);

								codigo = Convert.ToInt32(codigo[0]).ToString("X2").ToLower();
							}
							else if (tempLetra.Contains("Unicode "))
							{
								// For a header with "Unicode ", the next four characters are taken
								// as the key as written, then lowercased.
								codigo = tempLetra.Substring(tempLetra.IndexOf("Unicode ") + 8, 4);
							}
							else
							{ //Si es otra cosa, no me interesa. (Son las líneas de crop marks tamb) 
								puedePasar = false;
							}

							codigo = codigo.ToLower();
						}
						catch
						{
							// Any parse or decode failure, such as a header too short for
							// Substring, drops only that entry.
							puedePasar = false;
						}
						if (puedePasar)
						{
							// When two entries give the same key, the first one in the file is
							// kept.
							if (!tablaLetras.Contains(codigo))
								tablaLetras.Add(codigo, letra);
						}
					}
				}



				// Caches this instance so later fonts with the same path skip the file.
				tablaFuentes.Add(path, this);
			}


		}

		/// <summary>
		/// Calcula el ancho de la letra que está tomando de la fuente. Esto en caso de que la fuente
		/// no sea monoespaciada.
		/// </summary>
		/// <param name="letra"></param>
		/// <returns></returns>
		private int AnchoLetra(Fuente fuente, string letra)
		{
			// Returns the drawn width before Elemento.Factor. Fixed-width fonts return the given
			// font's magnified cell width. Proportional fonts count the run of 'x' from column 1
			// of row 1 and multiply it by this instance's magnification width: a row 1 with seven
			// x's after the first column, at M_2x2, gives 14. Empty glyph text returns 0.
			int ancho = 0;

			string[] lineas = letra.Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

			if (lineas.Length != 0)
			{
				string linea1 = lineas[1];


				if (fuente.monoespaciada)
				{
					ancho = fuente.ancho;
				}
				else
				{
					for (int i = 1; i < linea1.Length; i++)
					{
						if (linea1[i] != 'x') break;
						ancho++;
					}
					//Para escalarlo, debo multiplicarlo con el ancho de la letra en la magnificación actual
					Size maxImagen = (Size)tablaMagnificaciones[magnificacion];
					ancho = ancho * maxImagen.Width;
				}
			}
			return ancho;
		}

		/// <summary>
		/// Construye una imágen a partir de un string que contiene la información para
		/// cortar esa letra de la fuente
		/// </summary>
		/// <param name="letra">El string que dice como cortar esa letra</param>
		/// <returns>La imágen de la letra</returns>
		private Bitmap CargarBitmapLetra(Fuente fuente, string letra)
		{
			// Draws a glyph's text into a new bitmap as wide as AnchoLetra and as tall as the
			// font's magnified height. max3 holds the dot size, so each marked character becomes a
			// rectangle max3.Width wide and max3.Height tall.
			int cantLineas = 0;
			Size max3 = (Size)tablaMagnificaciones[fuente.magnificacion];


			string[] lineas = letra.Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

			//Calcular el ancho de la imágen
			int anchoImagen = 0;
			anchoImagen = fuente.AnchoLetra(fuente, letra);

			//el ak es el nocolor
			//Creo la figura
			Bitmap ret = new Bitmap(anchoImagen, fuente.alto, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			// Black, the colour of the new bitmap's empty pixels, is made transparent, so only the
			// filled dots cover what is already on the label.
			ret.MakeTransparent(Color.Black);
			Graphics gr = Graphics.FromImage(ret);
			int x = 0;
			int y = 0;

			bool c00 = true;

			// Row 0 is the header, so drawing starts at row 1.
			for (int i = 1; i < lineas.Length; i++)
			{
				string fila = lineas[i];
				if (!fuente.monoespaciada)
				{
					// Proportional rows are cut to the unmagnified width plus two characters; row
					// 1 also carries the 'x' width markers, which become spaces so they are not
					// drawn. Example: width 14 at M_2x2 gives 7 + 2 = 9 characters.
					int tempAnchoImagen = anchoImagen / max3.Width;
					//+2 es xa dejar la posicion 0 delante y la posicion posterior
					//al ultimo caracter detras
					//la primera linea tiene el ancho de una letra solo que vienen espacios en 0
					fila = lineas[i].Substring(0, tempAnchoImagen + 2);
					if (i == 1)
					{
						fila = fila.Replace('x', ' ');
					}

				}

				//cojo la parte de la fila que existe por eso quitando la linea de "0 como solo ancho
				if (!fila.StartsWith("\""))
				{				//empieza en el 1 xj no queremos que cuente la ultima que quitamos con el +2
					// The first and last columns are frame characters and are skipped. x advances
					// one dot width per column whether or not the dot is filled, and only 'x' or
					// '1' fill; rows starting with a quote neither draw nor move y.
					for (int j = 1; j < fila.Length - 1; j++, x += max3.Width)
					{
						//nocolor = ak
						char cAux = fila[j];
						char ak = 'x'; if (!ak.Equals(cAux))
						{
							ak = '1'; if (!ak.Equals(cAux)) continue;
						}
						//coordenadas x-y y ancho-alto
						//new Size(max3.Width, max3.Height) xj el tamaño que cogo en el pedazito de fuente es dependiendo de la magnificacion
						Rectangle nuevoRectangulo = new Rectangle(new Point(x, y), new Size(max3.Width, max3.Height));
						// With shading on, c00 flips after each drawn row, so rows alternate
						// between filled and empty. This instance's brush is used even when fuente
						// is the Chinese font.
						if (c00)
						{

							gr.FillRectangle(this.colorFuente, nuevoRectangulo);
						}
					}
					if (this.sombrear) c00 = !c00;
					// Each text row moves down one dot height and returns to the left edge.
					y += max3.Height;
					x = 0;
				}
			}

			cantLineas++;
			return ret;
		}

		private void DrawString(Fuente fuente, string p, Graphics gr, Rectangle rec)
		{
			// Places glyphs left to right from the rectangle's top-left corner. It wraps to a new
			// row when the next glyph plus spacing, scaled by Elemento.Factor, would reach the
			// right edge, and stops once a row would start at or below the bottom. Null text draws
			// nothing.
			if (p != null)
			{
				int x = rec.Left;
				int y = rec.Top;

				// When the system ANSI encoding is windows-1256, the text is reordered by
				// pintarArabe before drawing.
				if (System.Text.Encoding.Default.Equals(System.Text.Encoding.GetEncoding("windows-1256")))
				{
					p = pintarArabe(p);
				}


				for (int i = 0; i < p.Length; i++)
				{
					// Keys are the code point in lowercase hex with at least two digits, matching
					// the keys built in CargarFuente; two codes are redirected to other entries of
					// the table.
					string st = Convert.ToInt32(p[i]).ToString("X2").ToLower();
					if (st == "ffe5") st = "a5";
					if (st == "6cc") st = "649";
					object letraAux = null;
					// The ten Arabic-Indic digits bypass the font file and use the built-in
					// patterns of ObtenerNumeroArabe for the current tipoFuente.
					if ("٠١٢٣٤٥٦٧٨٩".Contains(p[i].ToString()))
					{
						letraAux = ObtenerNumeroArabe(p[i]);
					}
					else
					{
						letraAux = fuente.tablaLetras[st];
						if (letraAux == null)
						{
							// A character without a glyph is drawn as the "3f" entry, the '?'
							// named in the warning, and the flag is raised for the public
							// DrawString.
							this.caracterErroneo = true;
							st = "3f";
							letraAux = fuente.tablaLetras[st];
						}
					}

					Bitmap letra = CargarBitmapLetra(fuente, Convert.ToString(letraAux));
					if (letra != null)
					{
						// Example with Factor 1, rec from x 0 to 100, glyph width 12 and
						// EspaciadoX 2: glyphs start at 0, 14, up to 84. The next one, at 98,
						// would end at 112, which is at least 100, so it moves to the start of the
						// next row.
						if (x + ((letra.Width + fuente.EspaciadoX) * Elemento.Factor) >= rec.Right)
						{
							x = rec.Left;
							y += ((letra.Height + fuente.EspaciadoY) * Elemento.Factor);
						}
						if (y >= rec.Bottom) break;
						gr.DrawImage(letra, new Rectangle(x, y, letra.Width * Elemento.Factor, letra.Height * Elemento.Factor));
						x += ((letra.Width + fuente.EspaciadoX) * Elemento.Factor);
					}
				}
			}

		}

		private static string pintarArabe(string p)
		{
			// Treats characters above 255 as right-to-left and the rest as left-to-right, collects
			// each group, and reverses the right-to-left group into visual order.
			string ltrs = string.Empty;
			string arbs = string.Empty;

			for (int i = 0; i < p.Length; i++)
			{
				char aux = p[i];
				if (aux > 255)
				{
					arbs += aux.ToString();
				}
				else
				{
					ltrs += aux.ToString();
				}
			}
			if (!string.IsNullOrEmpty(arbs))
			{
				char[] lst = arbs.ToCharArray();
				Array.Reverse(lst);
				arbs = new String(lst);
			}
			if (!string.IsNullOrEmpty(ltrs))
			{
				if (string.IsNullOrEmpty(arbs))
				{
					// Only left-to-right characters: they are returned as collected, which equals
					// the input.
					p = ltrs;
				}
				else if (p.IndexOf(arbs[arbs.Length - 1]) != 0 && p.LastIndexOf(ltrs[ltrs.Length - 1]) == ltrs.Length - 1)
				{
					// Reached when left-to-right characters are followed by one right-to-left run.
					// Example: "12AB", with A and B above 255, gives ltrs "12" and reversed arbs
					// "BA"; 'A' is not at index 0 and '2' is at index 1, so the result is "12BA".
					p = p.Substring(p.IndexOf(ltrs[0]), ltrs.Length);
					p += arbs;
				}
				else if (p.IndexOf(arbs[arbs.Length - 1]) == 0 && p.IndexOf(arbs[0]) == arbs.Length - 1)
				{
					// Reached when the right-to-left run comes first. Example: "AB12" reverses the
					// run to "BA"; 'A' is at index 0 and 'B' at index 1, so the result is "BA12".
					p = p.Substring(p.IndexOf(ltrs[0]), ltrs.Length);
					p = arbs + ltrs;
				}
				else
				{
					// Mixed order: walks the original text, collecting right-to-left characters
					// into aux; at each left-to-right character it appends the reversed run
					// followed by that character.
					string ret = string.Empty;
					string aux = string.Empty;
					for (int i = 0; i < p.Length; i++)
					{
						if (ltrs.Contains(p[i].ToString()))
						{
							if (!string.IsNullOrEmpty(aux))
							{
								char[] lst = aux.ToCharArray();
								Array.Reverse(lst);
								aux = new String(lst);
							}
							ret += aux;
							ret += ltrs[ltrs.IndexOf(p[i])].ToString();
							aux = string.Empty;
						}
						else
						{
							aux += arbs[arbs.IndexOf(p[i])].ToString();
						}
					}
					p = ret;
				}
			}
			else
			{
				// Only right-to-left characters: the reversed text is returned.
				p = arbs;
			}
			return p;
		}


		/// <summary>
		/// Escribe el string p usando la fuente actual
		/// </summary>
		/// <param name="p">El string a escribir</param>
		/// <param name="gr">El "papel" donde escribir</param>
		/// <param name="rec">El area máxima en la que se puede escribir</param>
		public void DrawString(string p, Graphics gr, Rectangle rec)
		{
			//Verificar si el texto tiene letras del idioma chino
			//Sí las tiene, cambiar la fuente a la fuente China
			if (!ContieneLetrasChinas(p))
			{
				// Text with no CJK ideograph is drawn with this font, and a character without a
				// glyph triggers a warning shown once per instance.
				this.DrawString(this, p, gr, rec);
				if (caracterErroneo && this.contMsg == 0)
				{
					MessageBox.Show("Existen textos en la etiqueta que no coinciden con el idioma del equipo de DFS. Estos se mostrarán con el símbolo '?'.\n\nPara verlos correctamente revise el idioma del equipo.");
					this.caracterErroneo = false;
					this.contMsg++;
				}

			}
			else
			{
				// Text with any CJK ideograph is drawn entirely with the Chinese font, its Latin
				// characters included.
				this.DrawString(this.FuenteChina, p, gr, rec);
			}

		}

		/// <summary>
		/// Mide la cantidad de filas necesarias para escribir el texto con la fuente dada
		/// </summary>
		/// <param name="fuente"></param>
		/// <param name="p"></param>
		/// <param name="width"></param>
		/// <returns></returns>
		private int MeasureString(Fuente fuente, string p, int width)
		{
			// Returns the height in output pixels needed to draw p in a box width pixels wide;
			// null or empty text needs 0.
			if (!string.IsNullOrEmpty(p))
			{
				if (fuente.monoespaciada)
				{
					// corridas is how many fixed-width glyphs fit on a row. Example with Factor 1:
					// width 101, ancho 12 and EspaciadoX 2 give floor(100/14) = 7 per row; 20
					// characters need ceil(20/7) = 3 rows, and with alto 17 plus EspaciadoY 3 the
					// height is 3 * 20 = 60.
					decimal corridas = System.Math.Floor((decimal)(width - 1) / ((fuente.ancho + fuente.EspaciadoX) * Elemento.Factor));
					if (corridas > 0)
					{
						return Convert.ToInt16(System.Math.Ceiling(System.Math.Ceiling(p.Length / corridas) * (fuente.alto + fuente.EspaciadoY) * Elemento.Factor));
					}
					else
					{
						// A box narrower than one glyph gives 0 instead of dividing by zero.
						return 0;
					}

				}
				else
				{
					// Proportional fonts are measured as one row, whatever the text length or box
					// width.
					return Convert.ToInt16((fuente.alto + fuente.EspaciadoY) * Elemento.Factor);
				}

			}
			return 0;
		}

		/// <summary>
		/// Mide un string usando la fuente en texto plano
		/// </summary>
		/// <param name="p">El texto a medir</param>
		/// <param name="width">El ancho del cuadro en el que</param>
		/// <returns></returns>
		internal int MeasureString(string p, int width)
		{
			// Chooses the font the same way DrawString does, so the measured height matches what
			// is drawn.
			int ret = 0;

			if (ContieneLetrasChinas(p))
			{
				ret = MeasureString(FuenteChina, p, width);
			}
			else
			{
				ret = MeasureString(this, p, width);
			}
			return ret;
		}

		/// <summary>
		/// Mide un string usando la fuente en texto plano
		/// </summary>
		/// <param name="p">El texto a medir</param>
		/// <param name="width">El ancho del cuadro en el que</param>
		/// <returns></returns>
		internal int MeasureStringW(string p, int width)
		{
			// Follows exactly the same path as MeasureString(string, int) and returns the same
			// height.
			int ret = 0;

			if (ContieneLetrasChinas(p))
			{
				ret = MeasureString(FuenteChina, p, width);
			}
			else
			{
				ret = MeasureString(this, p, width);
			}
			return ret;
		}


		/// <summary>
		/// Calcula el tamaño necesario para poner el texto p
		/// </summary>
		/// <param name="p"></param>
		/// <returns></returns>
		private Size MeasureString(Fuente fuenteAux_, string p)
		{
			// Returns the width and height needed to draw p on one row. Example with Factor 1:
			// fixed width 12, EspaciadoX 2 and 5 characters give 14 * 5 + 1 = 71. The branch
			// depends on this instance's monoespaciada, the proportional sum uses this instance's
			// letters and spacing, and the height comes from fuenteAux_.Alto, which already
			// includes Factor.
			int ancho = 0;
			if (p != null)
			{
				if (monoespaciada)
				{
					ancho = ((fuenteAux_.ancho + fuenteAux_.EspaciadoX) * p.Length + 1) * Elemento.Factor;
				}
				else
				{
					for (int i = 0; i < p.Length; i++)
					{
						string st = Convert.ToInt32(p[i]).ToString("X2").ToLower();
						if (st == "ffe5") st = "a5";
						object letraAux = null;
						if ("٠١٢٣٤٥٦٧٨٩".Contains(p[i].ToString()))
						{
							letraAux = ObtenerNumeroArabe(p[i]);
						}
						else
						{
							letraAux = tablaLetras[st];
						}

						// Each character adds its glyph width from AnchoLetra plus the magnified
						// spacing; the single extra pixel is added once after the loop.
						ancho += this.AnchoLetra(this, Convert.ToString(letraAux)) + this.EspaciadoX;
					}
					//Solo para estos casos i pudiérmaos y se necesitaran int en las otras medidas, sumar ese 1 adelante y atrás
					ancho = (ancho + 1) * Elemento.Factor;
				}
				return new Size(ancho, fuenteAux_.Alto);
			}
			// Null text gives Size.Empty.
			return Size.Empty;
		}
		public Size MeasureString(string p)
		{
			Size ret = Size.Empty;

			if (ContieneLetrasChinas(p))
			{
				ret = MeasureString(FuenteChina, p);
			}
			else
			{
				ret = MeasureString(this, p);
			}

			return ret;
		}

		/// <summary>
		/// Retorna el nombre de fuente dependiendo del id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static string ObtenerFuenteTicket(int id)
		{
			// Gives the same result as ObtenerNombreTipoFuente.
			return Fuente.ObtenerNombreTipoFuente(id);

		}

		public static string ObtenerNombreTipoFuente(int id)
		{
			// An id not in the table is treated as 0. The name returned is the last key with that
			// id in Hashtable order, or an empty string when id 0 is not in the table either.
			string nom = string.Empty;

			//El id puede venir del código EAN, y ser diferente que el de sistemas
			if (!Fuente.tablaTipoFuente.ContainsValue(id))
			{
				id = 0;
			}

			foreach (DictionaryEntry de in Fuente.tablaTipoFuente)
			{
				int aux = 0;
				int.TryParse(de.Value.ToString(), out aux);
				if (aux == id)
				{
					nom = de.Key.ToString();
				}
			}


			return nom;
		}

		public static int ObtenerIdTipoFuente(string nombre_)
		{
			// Returns 0 for a name not in the table; names containing an x must be passed in their
			// "F_" form.
			if (Fuente.tablaTipoFuente.ContainsKey(nombre_))
			{
				return (int)Fuente.tablaTipoFuente[nombre_];
			}

			return 0;
		}

		/// <summary>
		/// Convierte el número recibido en un número árbe del tipo de fuente actual seleccionado para impresión
		/// </summary>
		/// <param name="p">El número a convertir</param>
		/// <returns></returns>
		private string ObtenerNumeroArabe(char p)
		{
			// Returns a built-in glyph for one Arabic-Indic digit, written as CRLF-separated rows
			// of spaces and '1', which CargarBitmapLetra fills. The first row stands where a file
			// entry's header would be, so it is skipped when drawing. Row count and width differ
			// per tipoFuente; an id without a case, or any other character, gives an empty string.
			string ret = string.Empty;

			switch (p)
			{
				case '٠':
					// Patterns exist only for tipoFuente ids 0 to 5; each digit below repeats this
					// same set of cases.
					switch (tipoFuente)
					{
						case 4: // f_3x4
							ret = "      \r\n      \r\n 1111 \r\n 111  \r\n      \r\n      \r\n      \r\n      \r\n      \r\n";
							break;
						case 3: //f_3x3
							ret = "         \r\n         \r\n         \r\n         \r\n         \r\n         \r\n         \r\n    11   \r\n    1111 \r\n      11 \r\n         \r\n         \r\n         \r\n         \r\n";
							break;
						case 0:
							ret = "            \r\n            \r\n            \r\n            \r\n            \r\n    1       \r\n   111      \r\n  111111    \r\n 111111111  \r\n   111111   \r\n     111    \r\n      1     \r\n            \r\n            \r\n            \r\n            \r\n            \r\n";
							break;
						case 1:
							ret = "                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n      11          \r\n     1111         \r\n    1111111       \r\n   1111111111     \r\n     1111111      \r\n       1111       \r\n        11        \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n";
							break;
						case 2:
							ret = "                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n      11        \r\n     1111       \r\n    1111111     \r\n   1111111111   \r\n     1111111    \r\n       1111     \r\n        11      \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n";
							break;
						case 5: // Los del marcador
							ret = "        \r\n        \r\n        \r\n        \r\n        \r\n        \r\n        \r\n        \r\n   11   \r\n   1111 \r\n   1111 \r\n   1111 \r\n     11 \r\n        \r\n        \r\n        \r\n        \r\n";
							break;
					}
					break;
				case '١':
					switch (tipoFuente)
					{
						case 4: // f_3x4
							ret = "      \r\n      \r\n11    \r\n11    \r\n  11  \r\n  11  \r\n  11  \r\n  11  \r\n      \r\n";
							break;
						case 3: //f_3x3
							ret = "         \r\n         \r\n         \r\n  11     \r\n  11     \r\n    11   \r\n    11   \r\n    11   \r\n    11   \r\n    11   \r\n         \r\n         \r\n         \r\n         \r\n";
							break;
						case 0:
							ret = "            \r\n            \r\n    1       \r\n   111      \r\n  1111      \r\n   1111     \r\n    111     \r\n     111    \r\n      11    \r\n      11    \r\n      11    \r\n      11    \r\n      11    \r\n       1    \r\n       1    \r\n            \r\n            \r\n";
							break;
						case 1:
							ret = "                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n      11          \r\n     1111         \r\n    111111        \r\n     11111        \r\n      11111       \r\n       11111      \r\n        1111      \r\n         111      \r\n         111      \r\n         111      \r\n          11      \r\n          11      \r\n          11      \r\n          11      \r\n          11      \r\n          11      \r\n          11      \r\n           1      \r\n           1      \r\n           1      \r\n                  \r\n                  \r\n                  \r\n";
							break;
						case 2:
							ret = "                \r\n                \r\n                \r\n                \r\n                \r\n      11        \r\n     1111       \r\n    111111      \r\n     11111      \r\n      11111     \r\n       11111    \r\n        1111    \r\n         111    \r\n         111    \r\n         111    \r\n          11    \r\n          11    \r\n          11    \r\n          11    \r\n          11    \r\n          11    \r\n          11    \r\n           1    \r\n           1    \r\n           1    \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n";
							break;
						case 5: // Los del marcador
							ret = "        \r\n        \r\n 11     \r\n  11    \r\n  11    \r\n   11   \r\n   11   \r\n    11  \r\n    11  \r\n    11  \r\n    11  \r\n    11  \r\n    11  \r\n        \r\n        \r\n        \r\n        \r\n";
							break;
					}
					break;
				case '٢':
					switch (tipoFuente)
					{
						case 4: // f_3x4
							ret = "      \r\n      \r\n11  11\r\n111111\r\n 11   \r\n 11   \r\n 11   \r\n 11   \r\n      \r\n";
							break;
						case 3: //f_3x3
							ret = "         \r\n         \r\n  11  11 \r\n  11  11 \r\n    1111 \r\n    11   \r\n    11   \r\n    11   \r\n    11   \r\n         \r\n         \r\n         \r\n         \r\n         \r\n";
							break;
						case 0:
							ret = "            \r\n            \r\n            \r\n1         1 \r\n11       11 \r\n111    111  \r\n 1111111    \r\n  111       \r\n   111      \r\n   111      \r\n    11      \r\n    11      \r\n    11      \r\n    11      \r\n    1       \r\n    1       \r\n            \r\n";
							break;
						case 1:
							ret = "                  \r\n                  \r\n                  \r\n1           1     \r\n1           1     \r\n11         11     \r\n111        11     \r\n1111      111     \r\n 1111    111      \r\n  11111111        \r\n   1111           \r\n    1111          \r\n     1111         \r\n      1111        \r\n       111        \r\n       111        \r\n        11        \r\n        11        \r\n        11        \r\n        11        \r\n        11        \r\n        11        \r\n        1         \r\n        1         \r\n                  \r\n                  \r\n                  \r\n                  \r\n";
							break;
						case 2:
							ret = "                \r\n                \r\n                \r\n1           1   \r\n1           1   \r\n11         11   \r\n111        11   \r\n1111      111   \r\n 1111    111    \r\n  11111111      \r\n   1111         \r\n    1111        \r\n     1111       \r\n      1111      \r\n       111      \r\n       111      \r\n        11      \r\n        11      \r\n        11      \r\n        11      \r\n        11      \r\n        11      \r\n        1       \r\n        1       \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n";
							break;
						case 5: // Los del marcador
							// This pattern marks dots with 'x' instead of '1'; CargarBitmapLetra
							// fills both the same way.
							ret = "        \r\n        \r\n xx   x \r\n xx   x \r\n xx  xx \r\n xx  xx \r\n  xxxx  \r\n  xxx   \r\n   xx   \r\n   xx   \r\n   xx   \r\n   xx   \r\n   xx   \r\n        \r\n        \r\n        \r\n        \r\n";
							break;
					}
					break;
				case '٣':
					switch (tipoFuente)
					{
						case 4: // f_3x4
							ret = "      \r\n      \r\n1 11 1\r\n111 11\r\n 11   \r\n 11   \r\n 11   \r\n 11   \r\n      \r\n";
							break;
						case 3: //f_3x3
							ret = "         \r\n         \r\n11  11  1\r\n11  11  1\r\n  11  111\r\n  11     \r\n  11     \r\n  11     \r\n  11     \r\n         \r\n         \r\n         \r\n         \r\n         \r\n";
							break;
						case 0:
							ret = "            \r\n            \r\n1     1    1\r\n11   11   11\r\n111 111   11\r\n11111111111 \r\n 1111  111  \r\n  111       \r\n   111      \r\n   111      \r\n    11      \r\n    11      \r\n    11      \r\n    11      \r\n    1       \r\n    1       \r\n            \r\n";
							break;
						case 1:
							ret = "                  \r\n                  \r\n                  \r\n1           1    1\r\n1           1    1\r\n11         11    1\r\n111        11   11\r\n1111      111111  \r\n 1111    111      \r\n  11111111        \r\n   1111           \r\n    1111          \r\n     1111         \r\n      1111        \r\n       111        \r\n       111        \r\n        11        \r\n        11        \r\n        11        \r\n        11        \r\n        11        \r\n        11        \r\n        1         \r\n        1         \r\n                  \r\n                  \r\n                  \r\n                  \r\n";
							break;
						case 2:
							ret = "                \r\n                \r\n                \r\n1         1    1\r\n1         1    1\r\n11       11    1\r\n111      11   11\r\n1111    111111  \r\n 1111  111      \r\n  111111        \r\n   111          \r\n    111         \r\n     111        \r\n      111       \r\n       111      \r\n       111      \r\n        11      \r\n        11      \r\n        11      \r\n        11      \r\n        11      \r\n        11      \r\n        1       \r\n        1       \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n";
							break;
						case 5: // Los del marcador
							ret = "        \r\n        \r\n11   1 1\r\n11   1 1\r\n11  11 1\r\n11  111 \r\n 1111   \r\n  11    \r\n  11    \r\n  11    \r\n  11    \r\n  11    \r\n  11    \r\n        \r\n        \r\n        \r\n        \r\n";
							break;
					}
					break;
				case '٤':
					switch (tipoFuente)
					{
						case 4: // f_3x4
							ret = "      \r\n      \r\n  1111\r\n11    \r\n  1111\r\n  11  \r\n11    \r\n  1111\r\n      \r\n";
							break;
						case 3: //f_3x3
							ret = "         \r\n         \r\n     11  \r\n   11    \r\n 1111    \r\n     11  \r\n   11    \r\n 11      \r\n   1111  \r\n         \r\n         \r\n         \r\n         \r\n         \r\n";
							break;
						case 0:
							ret = "         1  \r\n       11   \r\n     11     \r\n   11       \r\n  11111     \r\n   111111   \r\n     111    \r\n      11    \r\n    11      \r\n  11        \r\n  11        \r\n 11111      \r\n  1111111   \r\n    11111   \r\n     111    \r\n            \r\n            \r\n";
							break;
						case 1:
							ret = "                  \r\n            11    \r\n         111      \r\n       11         \r\n     111          \r\n    111           \r\n    11111         \r\n     11111        \r\n      11111       \r\n       111111     \r\n       111111     \r\n         11       \r\n        11        \r\n      11          \r\n     11           \r\n   11             \r\n 11               \r\n11                \r\n 1111             \r\n 111111           \r\n 1111111          \r\n  111111111       \r\n  111111111111    \r\n    111111111     \r\n     111111       \r\n                  \r\n                  \r\n                  \r\n";
							break;
						case 2:
							ret = "                \r\n            11  \r\n         111    \r\n       11       \r\n     111        \r\n    111         \r\n    11111       \r\n     11111      \r\n      11111     \r\n       111111   \r\n       111111   \r\n         11     \r\n        11      \r\n      11        \r\n     11         \r\n   11           \r\n 11             \r\n11              \r\n 1111           \r\n 111111         \r\n 1111111        \r\n  111111111     \r\n  111111111111  \r\n    111111111   \r\n     111111     \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n";
							break;
						case 5: // Los del marcador
							ret = "        \r\n        \r\n     11 \r\n   11   \r\n  11    \r\n 11     \r\n 111111 \r\n    11  \r\n   11   \r\n  11    \r\n 11     \r\n 11     \r\n  11111 \r\n        \r\n        \r\n        \r\n        \r\n";
							break;
					}
					break;
				case '٥':
					switch (tipoFuente)
					{
						case 4: // f_3x4
							ret = "      \r\n      \r\n 1111 \r\n11  11\r\n11  11\r\n111111\r\n      \r\n      \r\n      \r\n";
							break;
						case 3: //f_3x3
							ret = "         \r\n         \r\n    1111 \r\n  11  11 \r\n  11  11 \r\n  1111   \r\n         \r\n         \r\n         \r\n         \r\n         \r\n         \r\n         \r\n         \r\n";
							break;
						case 0:
							ret = "            \r\n            \r\n            \r\n            \r\n            \r\n    1111    \r\n  11111111  \r\n 11    1111 \r\n 11      111\r\n11        11\r\n11        11\r\n11       111\r\n11      111 \r\n 111111111  \r\n  111111    \r\n            \r\n            \r\n";
							break;
						case 1:
							ret = "                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n      111111      \r\n    1111111111    \r\n   11       1111  \r\n 11           11  \r\n 11           111 \r\n 11            11 \r\n 11            11 \r\n 11            11 \r\n 11          111  \r\n  111111111111    \r\n    1111111       \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n";
							break;
						case 2:
							ret = "                \r\n                \r\n                \r\n                \r\n                \r\n     111111     \r\n   1111111111   \r\n  11       1111 \r\n11           11 \r\n11           111\r\n11            11\r\n11            11\r\n11            11\r\n11          111 \r\n 111111111111   \r\n   1111111      \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n";
							break;
						case 5: // Los del marcador
							ret = "        \r\n        \r\n   1111 \r\n 111111 \r\n 11  11 \r\n 11  11 \r\n 11  11 \r\n 11  11 \r\n  1111  \r\n        \r\n        \r\n        \r\n        \r\n        \r\n        \r\n        \r\n        \r\n";
							break;
					}
					break;
				case '٦':
					switch (tipoFuente)
					{
						case 4: // f_3x4
							ret = "      \r\n      \r\n11111 \r\n   11 \r\n   11 \r\n   11 \r\n    11\r\n    11\r\n      \r\n";
							break;
						case 3: //f_3x3
							ret = "         \r\n         \r\n11       \r\n111111   \r\n    11   \r\n    11   \r\n    11   \r\n    11   \r\n      11 \r\n         \r\n         \r\n         \r\n         \r\n         \r\n";
							break;
						case 0:
							ret = "            \r\n            \r\n            \r\n1           \r\n1111111111  \r\n1111111111  \r\n       11   \r\n      11    \r\n     11     \r\n     11     \r\n     11     \r\n     111    \r\n     111    \r\n      111   \r\n       111  \r\n        111 \r\n            \r\n";
							break;
						case 1:
							ret = "                  \r\n                  \r\n11                \r\n111111111111111   \r\n111111111111111   \r\n111111111111111   \r\n          11111   \r\n      \t   1111    \r\n          1111    \r\n         111      \r\n        111       \r\n        111       \r\n        111       \r\n        111       \r\n        1111      \r\n        1111      \r\n         1111     \r\n         1111     \r\n          1111    \r\n           1111   \r\n            1111  \r\n             11111\r\n              1111\r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n";
							break;
						case 2:
							ret = "                \r\n                \r\n11              \r\n11111111111111  \r\n11111111111111  \r\n11111111111111  \r\n         11111  \r\n          1111  \r\n         1111   \r\n        111     \r\n       111      \r\n       111      \r\n       111      \r\n       111      \r\n       1111     \r\n       1111     \r\n        1111    \r\n        1111    \r\n         1111   \r\n          1111  \r\n           1111 \r\n            1111\r\n             111\r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n";
							break;
						case 5: // Los del marcador
							ret = "        \r\n        \r\n111     \r\n111111  \r\n    11  \r\n    11  \r\n    11  \r\n    11  \r\n    11  \r\n     11 \r\n     11 \r\n      11\r\n      11\r\n        \r\n        \r\n        \r\n        \r\n";
							break;
					}
					break;
				case '٧':
					switch (tipoFuente)
					{
						case 4: // f_3x4
							ret = "      \r\n11  11\r\n11  11\r\n 1  1 \r\n  11  \r\n  11  \r\n  11  \r\n      \r\n      \r\n";
							break;
						case 3: //f_3x3
							ret = "         \r\n         \r\n11    11 \r\n11    11 \r\n  11  11 \r\n  1111   \r\n    11   \r\n    11   \r\n    11   \r\n         \r\n         \r\n         \r\n         \r\n         \r\n";
							break;
						case 0:
							ret = "            \r\n            \r\n            \r\n            \r\n111       11\r\n 11      11 \r\n 11     11  \r\n  11    11  \r\n  11   11   \r\n   11  11   \r\n   11  1    \r\n   11 11    \r\n    111     \r\n    11      \r\n    11      \r\n    1       \r\n            \r\n";
							break;
						case 1:
							ret = "                  \r\n                  \r\n11              11\r\n111             11\r\n111            111\r\n 11            11 \r\n 111          111 \r\n 111         111  \r\n 111         111  \r\n  111        111  \r\n  111        11   \r\n   111      11    \r\n   111      11    \r\n    11      11    \r\n    11     11     \r\n     11    11     \r\n     11    1      \r\n      11  11      \r\n      111 11      \r\n       1111       \r\n       111        \r\n        1         \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n";
							break;
						case 2:
							ret = "                \r\n                \r\n11            11\r\n111           11\r\n111          111\r\n 11          11 \r\n 111        111 \r\n 111       111  \r\n 111       111  \r\n  111      111  \r\n  111      11   \r\n   111    11    \r\n   111    11    \r\n    11    11    \r\n    11   11     \r\n     1   11     \r\n     1   1      \r\n      1  1      \r\n      11 1      \r\n      111       \r\n       11       \r\n       1        \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n";
							break;
						case 5: // Los del marcador
							ret = "        \r\n        \r\n11    11\r\n11    11\r\n11    11\r\n11    11\r\n11    11\r\n 11  11 \r\n 11  11 \r\n  1111  \r\n   11   \r\n   11   \r\n   11   \r\n        \r\n        \r\n        \r\n        \r\n";
							break;
					}
					break;
				case '٨':
					switch (tipoFuente)
					{
						case 4: // f_3x4
							ret = "      \r\n  11  \r\n  11  \r\n  11  \r\n 1  1 \r\n11  11\r\n11  11\r\n      \r\n      \r\n";
							break;
						case 3: //f_3x3
							ret = "         \r\n         \r\n  11     \r\n  11     \r\n  11     \r\n  11     \r\n11  11   \r\n11    11 \r\n11    11 \r\n         \r\n         \r\n         \r\n         \r\n         \r\n";
							break;
						case 0:
							ret = "            \r\n            \r\n            \r\n    1       \r\n    11      \r\n    11      \r\n    111     \r\n   11 11    \r\n   11  1    \r\n   11  11   \r\n  11   11   \r\n  11    11  \r\n 11     11  \r\n 11      11 \r\n111       11\r\n            \r\n            \r\n";
							break;
						case 1:
							ret = "                  \r\n                  \r\n        1         \r\n       111        \r\n       1111       \r\n      111 11      \r\n      11  11      \r\n     11    1      \r\n     11    11     \r\n    11     11     \r\n    11      11    \r\n   111      11    \r\n   111      11    \r\n  111        11   \r\n  111        111  \r\n 111         111  \r\n 111         111  \r\n 111          111 \r\n 11            11 \r\n111            111\r\n111             11\r\n11              11\r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n                  \r\n";
							break;
						case 2:
							ret = "                \r\n                \r\n       1        \r\n       11       \r\n      111       \r\n      11 1      \r\n      1  1      \r\n     1   1      \r\n     1   11     \r\n    11   11     \r\n    11    11    \r\n   111    11    \r\n   111    11    \r\n  111      11   \r\n  111      111  \r\n 111       111  \r\n 111       111  \r\n 111        111 \r\n 11          11 \r\n111          111\r\n111           11\r\n11            11\r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n";
							break;
						case 5: // Los del marcador
							ret = "        \r\n        \r\n   11   \r\n   11   \r\n   11   \r\n  1111  \r\n  1111  \r\n 11  11 \r\n 11  11 \r\n11    11\r\n11    11\r\n11    11\r\n11    11\r\n        \r\n        \r\n        \r\n        \r\n";
							break;
					}
					break;
				case '٩':
					switch (tipoFuente)
					{
						case 4: // f_3x4
							ret = "      \r\n  1111\r\n11  11\r\n111111\r\n    11\r\n    11\r\n    11\r\n      \r\n      \r\n";
							break;
						case 3: //f_3x3
							ret = "         \r\n         \r\n  1111   \r\n11  11   \r\n11  11   \r\n111111   \r\n    11   \r\n    11   \r\n    11   \r\n         \r\n         \r\n         \r\n         \r\n         \r\n";
							break;
						case 0:
							ret = "            \r\n   1111     \r\n 1111111    \r\n 11    11   \r\n11      11  \r\n11      11  \r\n11      11  \r\n  11111111  \r\n        11  \r\n        11  \r\n        11  \r\n        11  \r\n        111 \r\n          11\r\n          11\r\n            \r\n            \r\n";
							break;
						case 1:
							ret = "                  \r\n                  \r\n                  \r\n                  \r\n    111111        \r\n  111111111111    \r\n111         111   \r\n11           11   \r\n11           11   \r\n11           11   \r\n11           11   \r\n 1111111111111    \r\n  11111111111     \r\n          111     \r\n          111     \r\n          111     \r\n          111     \r\n          111     \r\n           111    \r\n           111    \r\n            111   \r\n            111   \r\n             1111 \r\n              1111\r\n               111\r\n                  \r\n                  \r\n                  \r\n";
							break;
						case 2:
							ret = "                \r\n                \r\n                \r\n                \r\n    11111       \r\n  11111111111   \r\n111        111  \r\n11          11  \r\n11          11  \r\n11          11  \r\n11          11  \r\n 111111111111   \r\n  1111111111    \r\n         111    \r\n         111    \r\n         111    \r\n         111    \r\n         111    \r\n          111   \r\n          111   \r\n           111  \r\n           111  \r\n            1111\r\n             111\r\n              11\r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n                \r\n";
							break;
						case 5: // Los del marcador
							ret = "        \r\n        \r\n  11    \r\n 1111   \r\n11  11  \r\n11  11  \r\n11  11  \r\n 11111  \r\n    11  \r\n     11 \r\n     11 \r\n     11 \r\n     11 \r\n        \r\n        \r\n        \r\n        \r\n";
							break;
					}
					break;
			}


			// ret stays empty when neither the digit nor the id matched a case.
			return ret;
		}

		#endregion
	}
}

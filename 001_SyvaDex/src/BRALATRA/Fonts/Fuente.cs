/*
 * Draws text onto bitmaps from dot-matrix glyph files named F_<size>.fnt in the application's
 * Fonts folder, and lists those files for a property editor. A Fuente is built from a name that
 * picks one of three sizes, plus a magnification. Its constructor fills the shared magnification
 * table once, then CargarFuente parses the file into a table of glyph text blocks keyed by
 * lowercase hex character code. The first instance for each file is cached, so later instances
 * share its glyphs. The public draw and measure methods first test the text for CJK ideographs
 * and, if any are found, send it to a companion Fuente that is built on first use and sized to
 * match. Each character's block is turned into a bitmap cell by cell and placed left to right,
 * wrapping inside a rectangle.
 */
using System;
using System.Drawing;
using System.Text;
using System.Drawing.Imaging;
using System.IO;
using System.Collections;
using System.Threading;
using System.Windows.Forms;

namespace BRALATRA.Fonts
{
    /// <summary>
    /// Instances share static caches, so each file's glyph text is parsed once per process and
    /// reused for other magnifications.
    /// </summary>
    public class Fuente
    {
        /// <summary>
        /// Static cache keyed by .fnt path, holding the first Fuente that parsed that file; later
        /// instances for the same path copy from it instead of rereading the file.
        /// </summary>
        private static Hashtable tablaFuentes = new Hashtable();
        /// <summary>
        /// Static map from MAGNIFICACION to a Size whose Width and Height multiply each dot
        /// horizontally and vertically; it is filled once by the first constructor call.
        /// </summary>
        private static Hashtable tablaMagnificaciones = new Hashtable();
        /// <summary>
        /// Extra whole-number scale applied when drawing and in the public Ancho and Alto, on top
        /// of the magnification already built into ancho and alto.
        /// </summary>
        private int factor = 1;
        /// <summary>
        /// Maps a lowercase hex character code, such as "41" for 'A', to that glyph's raw text
        /// block from the file; when loaded from cache it is the cached instance's table, shared by
        /// reference.
        /// </summary>
        private Hashtable tablaLetras = new Hashtable();
        /// <summary>
        /// Kept when the constructor's name contains none of the three recognised sizes.
        /// </summary>
        private TIPO_FUENTE tipoFuente = TIPO_FUENTE.F_12x17;
        public static string PATH_FUENTES = System.Windows.Forms.Application.StartupPath + @"\Fonts\";
        /// <summary>
        /// The enum names double as file names: Convert.ToString(F_7x11) gives "F_7x11", so the
        /// file is F_7x11.fnt.
        /// </summary>
        public enum TIPO_FUENTE { F_7x11, F_9x14, F_12x17 };
        /// <summary>
        /// In each name the first number is the width multiplier and the second the height
        /// multiplier, per CargarMagnificaciones, so M_1x2 doubles only the height.
        /// </summary>
        public enum MAGNIFICACION {M_1x1, M_2x2, M_3x3, M_4x4, M_5x5, 
                                                                        M_1x2 , M_2x1 , 
                                                                        M_2x3 , M_3x2, 
                                                                        M_4x3, M_3x4, 
                                                                        M_5x4, M_4x5, 
                                                                        M_2x4, M_2x5,
                                                                        M_1x3,M_1x4,M_1x5};
        private bool sombrear;
        private System.Drawing.Brush colorFuente = Brushes.Black;
        /// <summary>
        /// Raw dot spacing read from the file, not yet magnified; the EspaciadoX and EspaciadoY
        /// properties scale it.
        /// </summary>
        private int espaciadoX;
        private int espaciadoY;
        /// <summary>
        /// Glyph cell size in pixels with the magnification already applied; e.g. a 7x11 file at
        /// M_2x3 gives ancho 14 and alto 33.
        /// </summary>
        private int ancho;
        private int alto;
        private string path;
        private MAGNIFICACION magnificacion;
        /// <summary>
        /// Companion font for CJK text, created on first use through FuenteChina and rebuilt when
        /// the magnification changes.
        /// </summary>
        private Fuente fuenteChina;

        /// <summary>
        /// Esta propiedad permite establecer si la fuente debe o no mostrarse en forma sombreada
        /// </summary>
        public bool Sombrear
        {
            get { return sombrear; }
            set { sombrear = value; }
        }
        /// <summary>
        /// Esta propiedad obtiene o establece el color con que se muestra la fuente.
        /// </summary>
        public System.Drawing.Brush ColorFuente
        {
            get { return colorFuente; }
            set { colorFuente = value; }
        }

        /// <summary>
        /// Esta propiedad devuelve una fuente China equivalente a la actual y según la simagnificación que se puede aplicar dependiendo del tamaño de la fuente
        /// </summary>
        private Fuente FuenteChina
        {
            get
            {
                if (fuenteChina == null)
                {
                    ObtenerFuenteChina();
                }
                return fuenteChina;
            }
        }

        /// <summary>
        /// Esta propiedad devuelve el ancho efectivo de la fuente
        /// </summary>
        public int Ancho
        {
            get
            {
                // ancho already includes the magnification, so a 7-dot-wide font at M_2x2 with
                // factor 3 reports 42.
                return ancho * factor;
            }
        }

        /// <summary>
        /// Esta propiedad devuelve el alto efectivo de la fuente
        /// </summary>
        public int Alto
        {
            get
            {
                return alto * factor;
            }
        }

        /// <summary>
        /// Esta propiedad devuelve el espaciado calculada de acuerdo a la magnificación que se le aplico a la fuente
        /// </summary>
        private int EspaciadoX
        {
            get
            {
                // Spacing scales with the magnification but not with factor, which callers
                // multiply in themselves; e.g. spacing 1 at M_3x2 gives 3.
                Size s = ((Size)tablaMagnificaciones[magnificacion]);
                return espaciadoX * s.Width;
            }
        }

        /// <summary>
        /// Esta propiedad devuelve el espaciado calculada de acuerdo a la magnificación que se le aplico a la fuente
        /// </summary>
        private int EspaciadoY
        {
            get
            {
                Size s = ((Size)tablaMagnificaciones[magnificacion]);
                return espaciadoY * s.Height;
            }
        }

        /// <summary>
        /// Esta propiedad obtiene o establece la magnificación que debe aplicarse a la fuente luego de ser cargada en memoria
        /// </summary>
        public MAGNIFICACION Magnificacion
        {
            get { return magnificacion; }
            set
            {
                // Only a real change triggers a reload through CargarFuente. An existing Chinese
                // companion is rebuilt so its size follows; one not yet created is left to be
                // built on demand.
                if (!magnificacion.Equals(value))
                {
                    Size multiplicadorAnterior = (Size)tablaMagnificaciones[magnificacion];
                    magnificacion = value;
                    if (Object.ReferenceEquals(tablaFuentes[path], this))
                    {
                        Size multiplicadorNuevo = (Size)tablaMagnificaciones[magnificacion];
                        this.ancho = (this.ancho / multiplicadorAnterior.Width) * multiplicadorNuevo.Width;
                        this.alto = (this.alto / multiplicadorAnterior.Height) * multiplicadorNuevo.Height;
                    }
                    CargarFuente();
                    if (fuenteChina != null)
                    {
                        ObtenerFuenteChina();
                    }
                }
            }
        }


        public TIPO_FUENTE TipoFuente
        {
            get
            {
                return this.tipoFuente;
            }
        }
        public int Factor
        {
            get
            {
                return factor;
            }
            set
            {
                factor = value;
            }
        }

        /// <summary>
        /// Constructor de clase
        /// </summary>
        /// <param name="name_">Nombre del archivo (sin extensión) por ejemplo Arial_7x11</param>
        /// <param name="magnificacion_">Magnificacion que debe aplicarse a la fuente</param>
        public Fuente(string name_, MAGNIFICACION magnificacion_, int factor_)
        {
            factor = factor_;
            magnificacion = magnificacion_;
            // Only the size inside the name matters and the rest of the name is not used for the
            // path; e.g. "Arial_7x11" resolves to Fonts\F_7x11.fnt under the startup folder.
            if (name_.Contains("12x17"))
            {
                tipoFuente = TIPO_FUENTE.F_12x17;
            }
            else
                if (name_.Contains("9x14"))
                {
                    tipoFuente = TIPO_FUENTE.F_9x14;
                }
                else
                    if (name_.Contains("7x11"))
                    {
                        tipoFuente = TIPO_FUENTE.F_7x11;
                    }
            path = PATH_FUENTES + Convert.ToString(tipoFuente) + ".fnt";
            // The table is static and CargarFuente reads it, so it must be filled before loading;
            // Hashtable.Add would throw on a second fill, hence the Count guard.
            if (tablaMagnificaciones.Count == 0)
            {
                CargarMagnificaciones();
            }
            CargarFuente();
        }

        /// <summary>
        /// Este método establece la fuente China que mejor se ajusta a la fuente actual
        /// </summary>
        private void ObtenerFuenteChina()
        {
            int cantColumnas;
            int cantFilas;
            // (ancho + 8) / 16 rounds the cell width to a count of 16-pixel ideograph columns. An
            // even count above one uses the 32x32 set at half the columns; anything else uses the
            // 16x16 set.
            int cantLetrasHorizontal = (((ancho + 8) / 16));
            int resto = cantLetrasHorizontal % 2;
            int nacion;
            string nombreFuenteChina = string.Empty;
            if (resto == 0 && cantLetrasHorizontal > 1)
            {
                nacion = 1;
                nombreFuenteChina = "32x32";
                cantColumnas = cantLetrasHorizontal / 2;
                cantFilas = (alto + 16) / 32;
            }
            else
            {
                nacion = 2;
                nombreFuenteChina = "16x16";
                cantColumnas = cantLetrasHorizontal;
                cantFilas = (alto + 8) / 16;
            }

            // Both counts are clamped to 1..5, the range the magnification table covers.
            if (cantColumnas == 0)
                cantColumnas = 1;
            if (cantFilas == 0)
                cantFilas = 1;
            if (cantColumnas > 5)
                cantColumnas = 5;
            if (cantFilas > 5)
                cantFilas = 5;
            // When the column count differs from nacion (1 for the 32x32 set, 2 for the 16x16
            // set), rows are pulled to within one of the column count.
            if (cantColumnas != nacion)
            {
                if (cantFilas != 5 || cantFilas != 4)
                {
                    if (cantFilas > (cantColumnas + 1))
                        cantFilas = cantColumnas + 1;
                    if (cantFilas < (cantColumnas - 1))
                        cantFilas = cantColumnas - 1;
                }
            }
            // E.g. a 12x17 font at M_1x1: (12+8)/16 = 1, which is odd, so the 16x16 set with 1
            // column and (17+8)/16 = 1 row, giving M_1x1. At M_3x3: (36+8)/16 = 2, so the 32x32
            // set with 1 column and (51+16)/32 = 2 rows, giving M_1x2.
            Size s = new Size(cantColumnas, cantFilas);
            MAGNIFICACION m = MAGNIFICACION.M_1x1;
            // Reverse lookup of the Size in the table; M_1x1 is kept if nothing matches.
            foreach (var item in tablaMagnificaciones.Keys)
            {
                if (((Size)tablaMagnificaciones[item]).Equals(s))
                {
                    m = (MAGNIFICACION)item;
                    break;
                }
            }
            // The companion gets this instance's factor, and its name goes through the
            // constructor's size matching like any other name.
            this.fuenteChina = new Fuente(nombreFuenteChina, m, this.factor);

        }
        /// <summary>
        /// Este método devuelve true o false según el string suministrado contiene o no caracteres chinos
        /// </summary>
        /// <param name="texto"></param>
        /// <returns></returns>
        private bool ContieneLetrasChinas(string texto)
        {
            bool encontro = false;
            if (texto != null)
            {
                // UTF-16 little-endian puts the low byte first, so each pair is swapped before
                // parsing: '中' (U+4E2D) encodes as 2D 4E and is rebuilt as "4E2D".
                byte[] arregloCaracteres = System.Text.Encoding.Unicode.GetBytes(texto);
                for (int i = 0; i < arregloCaracteres.Length; i += 2)
                {
                    String hexByteBajo = Convert.ToInt32(arregloCaracteres[i]).ToString("X2");
                    String hexByteAlto = Convert.ToInt32(arregloCaracteres[i + 1]).ToString("X2");
                    String valorHexaABuscar = hexByteAlto + hexByteBajo;
                    int numero = Int32.Parse(valorHexaABuscar, System.Globalization.NumberStyles.HexNumber);
                        // Only the CJK Unified Ideographs block, U+4E00 to U+9FFF, counts;
                        // characters outside it, such as CJK punctuation, do not switch fonts.
                        // Null text gives false.
                        if (numero >= 0x4E00 && numero <= 0x9FFF)
                            {
                                encontro = true;
                                break;

                            }
                }
            }
            return encontro;
        }
        /// <summary>
        /// Este método carga las diferentes magnificaciones soportadas por la Clase de Fuentes
        /// </summary>
        private static void CargarMagnificaciones()
        {
            tablaMagnificaciones.Add(MAGNIFICACION.M_1x1, new Size(1, 1));
            tablaMagnificaciones.Add(MAGNIFICACION.M_1x2, new Size(1, 2));
            tablaMagnificaciones.Add(MAGNIFICACION.M_2x1, new Size(2, 1));
            tablaMagnificaciones.Add(MAGNIFICACION.M_2x2, new Size(2, 2));
            tablaMagnificaciones.Add(MAGNIFICACION.M_2x3, new Size(2, 3));
            tablaMagnificaciones.Add(MAGNIFICACION.M_2x4, new Size(2, 4));
            tablaMagnificaciones.Add(MAGNIFICACION.M_2x5, new Size(2, 5));
            tablaMagnificaciones.Add(MAGNIFICACION.M_3x2, new Size(3, 2));
            tablaMagnificaciones.Add(MAGNIFICACION.M_3x3, new Size(3, 3));
            tablaMagnificaciones.Add(MAGNIFICACION.M_3x4, new Size(3, 4));
            tablaMagnificaciones.Add(MAGNIFICACION.M_4x3, new Size(4, 3));
            tablaMagnificaciones.Add(MAGNIFICACION.M_4x4, new Size(4, 4));
            tablaMagnificaciones.Add(MAGNIFICACION.M_4x5, new Size(4, 5));
            tablaMagnificaciones.Add(MAGNIFICACION.M_5x4, new Size(5, 4));
            tablaMagnificaciones.Add(MAGNIFICACION.M_5x5, new Size(5, 5));
            tablaMagnificaciones.Add(MAGNIFICACION.M_1x3, new Size(1, 3));
            tablaMagnificaciones.Add(MAGNIFICACION.M_1x4, new Size(1, 4));
            tablaMagnificaciones.Add(MAGNIFICACION.M_1x5, new Size(1, 5));
        }
        /// <summary>
        /// Este método carga en memoria las letras de la fuente indicada en el constructor de la clase
        /// </summary>
        private void CargarFuente()
        {
            Fuente auxFuente;
            Size multiplicador, multiplicadorCacheado;
            // Cached path: the glyph table is reused by reference and the cached cell size is
            // rescaled from its magnification to this one; e.g. cached ancho 14 at M_2x2 becomes
            // 14 / 2 * 3 = 21 at M_3x3.
            if (tablaFuentes.Contains(path))
            {
                auxFuente = tablaFuentes[path] as Fuente;
                this.tablaLetras = auxFuente.tablaLetras;
                this.espaciadoY = auxFuente.espaciadoY;
                this.espaciadoX = auxFuente.espaciadoX;
                multiplicador = (Size)tablaMagnificaciones[magnificacion];
                multiplicadorCacheado = (Size)tablaMagnificaciones[auxFuente.magnificacion];
                this.ancho = (auxFuente.ancho / multiplicadorCacheado.Width) * multiplicador.Width;
                this.alto = (auxFuente.alto / multiplicadorCacheado.Height) * multiplicador.Height;
                return;
            }
            tablaLetras.Clear();
            StreamReader lector = new StreamReader(path);
            Size s = (Size)tablaMagnificaciones[magnificacion];
            // The first five lines have the form "name = value", taken as everything after the
            // first "= ": height, width, an ignored line, horizontal spacing, vertical spacing.
            // Height and width are multiplied by the magnification here; spacing is not.
            string lineaAlto = lector.ReadLine();//0
            string monto = lineaAlto.Substring(lineaAlto.IndexOf("= ") + 2, lineaAlto.Length - (lineaAlto.IndexOf("= ") + 2));
            alto = int.Parse(monto) * s.Height;

            string lineaAncho = lector.ReadLine();//1
            monto = lineaAncho.Substring(lineaAncho.IndexOf("= ") + 2, lineaAncho.Length - (lineaAncho.IndexOf("= ") + 2));
            ancho = int.Parse(monto) * s.Width;
            lector.ReadLine();//2
            string lineaEspaciadoX = lector.ReadLine();//3
            monto = lineaEspaciadoX.Substring(lineaEspaciadoX.IndexOf("= ") + 2, lineaEspaciadoX.Length - (lineaEspaciadoX.IndexOf("= ") + 2));
            espaciadoX = int.Parse(monto);

            string lineaEspaciadoY = lector.ReadLine();//4
            monto = lineaEspaciadoY.Substring(lineaEspaciadoY.IndexOf("= ") + 2, lineaEspaciadoY.Length - (lineaEspaciadoY.IndexOf("= ") + 2));
            espaciadoY = int.Parse(monto);

            String lineaInicioLetras=string.Empty;
            // Skips to the first line starting with ;" where the glyph data begins; if the file
            // has no such line, ReadLine returns null and StartsWith throws.
            while (!lineaInicioLetras.StartsWith(";\"")) {
                 lineaInicioLetras=lector.ReadLine();
            }
            string textoLetras = lineaInicioLetras + "\n" + lector.ReadToEnd();
            // A width-marker line is stripped before splitting so it is not read as a glyph; two
            // marker lengths are recognised and only the first variant found is removed.
            if (textoLetras.Contains(";xxxxxxxxxxxxxxxxxx              '     Este no pertence al FONT marca el ancho solo\r\n"))
            {
                textoLetras = textoLetras.Replace(";xxxxxxxxxxxxxxxxxx              '     Este no pertence al FONT marca el ancho solo\r\n", string.Empty);
            }
            else if (textoLetras.Contains(";xxxxxxxxxxxxx   '     Este no pertence al FONT marca el ancho solo\r\n"))
            {
                textoLetras = textoLetras.Replace(";xxxxxxxxxxxxx   '     Este no pertence al FONT marca el ancho solo\r\n", string.Empty);
            }
            // Sections start with "CodePage = <number>". The text before the first marker is
            // joined with the section whose number matches the system ANSI code page; if none
            // matches, the whole text is used, all sections included.
            string[] splitter = textoLetras.Split(new string[] { "CodePage = " }, System.StringSplitOptions.RemoveEmptyEntries);
            int number = Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage;
            foreach (string item in splitter)
            {
                if (item.StartsWith(number.ToString()))
                {
                    textoLetras = splitter[0] + item;
                    break;
                }
            }
            lector.Close();
            // Each glyph block starts with ';'; a block with fewer characters than alto is treated
            // as too short to hold a glyph and skipped.
            string[] bloques = textoLetras.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
 
            foreach (string bloque in bloques)
            {
                if (bloque.Length >= alto)
                {
                    string clave = string.Empty;
                    String linea = bloque;
                    bool envia = true;
                    try
                    {
                        // The block's first line names the character, either as a byte after "0x"
                        // or as four hex digits after "Unicode "; blocks with neither, or that
                        // fail to parse, are dropped.
                        String unicodeCartacter = linea.Split(new char[] { '\r', '\n' })[0];
                        if (unicodeCartacter.Contains("0x"))
                        {
                            // The byte is read in the ANSI code page: its UTF-16 bytes (code, 0)
                            // are decoded with that code page, and the hex code of the first
                            // resulting char becomes the key. E.g. 0x41 gives 'A' and key "41".
                            clave = unicodeCartacter.Substring(unicodeCartacter.IndexOf("0x") + 2, 2);
                            int number_ = Int32.Parse(clave, System.Globalization.NumberStyles.AllowHexSpecifier);
                            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage);
                            char bytes = (char)number_;
                            byte[] encodedBytes = System.Text.Encoding.Unicode.GetBytes(bytes.ToString());
                            clave = encoding.GetString(encodedBytes);
                            clave = Convert.ToInt32(clave[0]).ToString("X2").ToLower();
                        }
                        else if (unicodeCartacter.Contains("Unicode "))
                        {
                            clave = unicodeCartacter.Substring(unicodeCartacter.IndexOf("Unicode ") + 8, 4);
                        }else{
                            envia=false;
                        }
                        
                        // Keys are lowercased to match the drawing code's lookups, which also use
                        // ToLower.
                        clave = clave.ToLower();
                    }
                    catch
                    {
                        envia = false;
                    }

                    if (envia)
                    {
                            
                            // On a duplicate key the first block wins; the stored value is the
                            // whole block, header line included.
                            if (!this.tablaLetras.Contains(clave))
                            {
                                this.tablaLetras.Add(clave, linea);
                            }
                    }

                }
            }
            // Only a fresh parse reaches here; the early return for cached paths keeps this Add
            // from meeting a duplicate key.
            tablaFuentes.Add(this.path, this);
        }

        private Bitmap CargarBitmapLetra(Fuente fuente, string letra)
        {
            Size s = (Size)tablaMagnificaciones[fuente.magnificacion];
            Bitmap b = new Bitmap(fuente.ancho, fuente.alto, PixelFormat.Format16bppRgb565);
            b.MakeTransparent(System.Drawing.Color.Black);
            Graphics gra = Graphics.FromImage(b);
            String[] lineas = letra.Split(new string[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);

            int x = 0;
            int y = 0;
            // With sombrear set, shade flips after every dot row, so rows 0, 2, 4 are painted and
            // rows 1, 3 are left blank; without it every row is painted.
            bool shade = true;
            Rectangle rectangle;
            for (int i = 1; i < lineas.Length; i++)
            {
                string linea = lineas[i];
                if (!linea.StartsWith("\""))
                {
                    for (int h = 1; h < linea.Length - 1; h++)
                    {
                        Char c = linea[h];                
                        if (c.Equals('x'))
                        {
                            rectangle = new Rectangle(new Point(x, y), new Size(s.Width, s.Height));
                            if (shade)
                                gra.FillRectangle(colorFuente, rectangle);
                        }
                        // The pen advances for every cell, dot or blank, so columns keep their
                        // position.
                        x += s.Width;
                    }
                    if (sombrear)
                    {
                        shade = !shade;
                    }
                    y += s.Height;
                    x = 0;
                }
            }
            gra.Dispose();
            return b;
        }

        /// <summary>
        /// Places glyphs from rec's top-left corner, advancing by (glyph width + spacing) * factor,
        /// and wraps before drawing a glyph whose advance would reach rec.Right. E.g. cell 7,
        /// spacing 1, factor 2, rec from 0 to 50: glyphs land at 0, 16 and 32, and the fourth wraps
        /// because 48 + 16 &gt;= 50. A glyph wider than rec wraps on every character, and rows are
        /// not stopped at rec.Bottom.
        /// </summary>
        private void DrawString(Fuente fuente, string p, Graphics gr, Rectangle rec)
        {
            if (p != null)
            {
                int x = rec.Left;
                int y = rec.Top;
                for (int i = 0; i < p.Length; i++)
                {
                    // The key is the character's UTF-16 code in lowercase hex, at least two
                    // digits: 'A' gives "41", '€' gives "20ac".
                    string caracter = Convert.ToInt32(p[i]).ToString("X2").ToLower();
                    if (caracter == "ffe5")   //Caso especial con el caracter de Yen
                        caracter = "a5";
                    string letra;
                    letra = fuente.tablaLetras[caracter] as string;
                    Bitmap img = CargarBitmapLetra(fuente, Convert.ToString(letra));
                    if (img != null)
                    {
                        if ((x + ((img.Width + fuente.EspaciadoX) * factor)) >= rec.Right)
                        {
                            x = rec.Left;
                            y += (img.Height + fuente.EspaciadoY) * factor;
                        }

                        gr.DrawImage(img, new Rectangle(x, y, img.Width * factor, img.Height * factor));
                        x += (img.Width + fuente.EspaciadoX) * factor;
                        img.Dispose();
                    }
                }
            }
        }

        public void DrawString(string p, Graphics gr, Rectangle rec)
        {
            // One ideograph sends the whole string to the Chinese companion, so every other
            // character in it is also looked up in that font's table.
            if (!ContieneLetrasChinas(p))
            {
                DrawString(this, p, gr, rec);
            }
            else
            {
                DrawString(this.FuenteChina, p, gr, rec);
            }
        }

        /// <summary>
        /// Same placement as DrawString, but onto a new white 24-bit bitmap of rec's size. Drawing
        /// still starts at rec.Left and rec.Top, so a rec with a nonzero origin shifts the text
        /// inside the bitmap.
        /// </summary>
        private Bitmap ObtenerBitmapString(Fuente fuente, string p, Rectangle rec)
        {

            Bitmap newB = new Bitmap(rec.Width, rec.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics gr = Graphics.FromImage(newB);
            gr.Clear(Color.White);
            if (p != null)
            {
                int x = rec.Left;
                int y = rec.Top;
                for (int i = 0; i < p.Length; i++)
                {
                    string caracter = Convert.ToInt32(p[i]).ToString("X2").ToLower();
                    if (caracter == "ffe5")   //Caso especial con el caracter de Yen
                        caracter = "a5";
                    string letra;
                    letra = fuente.tablaLetras[caracter] as string;
                    Bitmap img = CargarBitmapLetra(fuente, Convert.ToString(letra));
                    if (img != null)
                    {
                        if ((x + ((img.Width + fuente.EspaciadoX) * factor)) >= rec.Right)
                        {
                            x = rec.Left;
                            y += (img.Height + fuente.EspaciadoY) * factor;
                        }

                        gr.DrawImage(img, new Rectangle(x, y, img.Width * factor, img.Height * factor));
                        x += (img.Width + fuente.EspaciadoX) * factor;
                        img.Dispose();
                    }
                }
            }
            return newB;
        }

        public Bitmap ObtenerBitmapString(string texto, Rectangle rec)
        {
            // The font is chosen once for the whole text, as in DrawString.
            bool chinas = ContieneLetrasChinas(texto);
            Bitmap b=null;
            if (!chinas)
            {
                b = ObtenerBitmapString(this, texto, rec);
            }
            else
            {
                b = ObtenerBitmapString(this.FuenteChina, texto, rec);
            }
            return b;
        }

        private int MeasureString(Fuente fuente, string p, int width)
        {
            if (!string.IsNullOrEmpty(p))
            {
                
                // Height of p wrapped to width: floor((width - 1) / ((ancho + EspaciadoX) *
                // factor)) characters per row, times (alto + EspaciadoY) * factor per row. E.g.
                // width 50, cell 7x11, spacing 1 both ways, factor 2: 49 / 16 gives 3 per row,
                // so 7 characters take 3 rows and 3 * 12 * 2 = 72.
                decimal cantidadDeLetrasPorRenglon = (Math.Floor((decimal)(width - 1) / (decimal)((fuente.ancho + fuente.EspaciadoX)*factor )));
                if (cantidadDeLetrasPorRenglon > 0)
                {
                    // Convert.ToInt16 throws OverflowException for results above 32767.
                    return Convert.ToInt16(Math.Ceiling(Math.Ceiling(((decimal)p.Length / cantidadDeLetrasPorRenglon)) * ((decimal)((fuente.alto + fuente.EspaciadoY) * factor))));
                }
                else
                {
                    // Zero when the width cannot hold even one character.
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        internal int MeasureString(string p, int width)
        {
            int alto = 0;
            // Measures with whichever font the drawing methods would use for the same text.
            if (ContieneLetrasChinas(p))
            {
                alto = MeasureString(this.FuenteChina, p, width);
            }
            else
            {
                alto = MeasureString(this, p, width);
            }
            return alto;
        }
        /// <summary>
        /// Este metodo devuelve el tamaño del texto suministrado de acuerdo a la fuente indicada
        /// </summary>
        /// <param name="p"></param>
        private Size MeasureString(Fuente fuente, string p)
        {
            if (p != null)
            {
                // Single-line size: each character takes ancho + EspaciadoX, plus one extra pixel,
                // with no factor; e.g. "abc" with cell 7 and spacing 1 gives width 25. An empty
                // string gives width 1 with the full height.
                return new Size((fuente.ancho + fuente.EspaciadoX) * p.Length + 1, fuente.alto);
            }
            else
            {
                return Size.Empty;
            }
        }
        public Size MeasureString(string p)
        {
            Size s = Size.Empty;
            if (ContieneLetrasChinas(p))
            {
                s = MeasureString(this.FuenteChina, p);
            }
            else
            {
                s = MeasureString(this, p);
            }
            return s;
        }
    }

    /// <summary>
    /// Type converter offering the installed font sizes as a fixed drop-down list. The constructor
    /// scans the Fonts folder once for *.fnt files and keeps the part of each name after "F_", so
    /// F_9x14.fnt is listed as 9x14; files without "F_" are left out.
    /// </summary>
    class ListaFuentes : System.ComponentModel.StringConverter
    {
        public object[] fuentes;
        string path = System.Windows.Forms.Application.StartupPath;
        public ListaFuentes()
        {
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            // fuentes first holds full file paths and is then replaced by the trimmed names.
            fuentes = System.IO.Directory.GetFiles(path + @"\Fonts\", "*.fnt", System.IO.SearchOption.TopDirectoryOnly);
            for (int i = 0; i < fuentes.Length; i++)
            {
                String nombreFuente = System.IO.Path.GetFileNameWithoutExtension(Convert.ToString(fuentes[i]));
                if (nombreFuente.Contains("F_"))
                {
                    int indice = nombreFuente.IndexOf("F_") + "F_".Length;
                    string nombreFinal = nombreFuente.Substring(indice, nombreFuente.Length - indice);
                    al.Add(nombreFinal);
                }
            }
            fuentes = al.ToArray();
        }
        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            return new System.ComponentModel.TypeConverter.StandardValuesCollection(fuentes);
        }

        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Exclusive standard values limit the property to these names instead of allowing free
            // text.
            return true;
        }
    }
}

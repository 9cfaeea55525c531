/*
 * Lays text out into a fixed-width bitmap, with marked allergen phrases drawn in their own font.
 * TextoAlergenos cuts the text into pieces at the start and end markers (SeparaPalabras), works
 * out which pieces form an allergen span, and passes words or phrases to AddPalabra. AddPalabra
 * places each one at an x/y position and wraps it to a new line when it does not fit. Pintar then
 * draws the placed words with an offset for the chosen alignment. The layout state is static and
 * shared by every instance, while the table of free width per line belongs to the instance that
 * laid the text out. So set AnchoTotal and the fonts first, then call TextoAlergenos and Pintar on
 * that same instance. TransformaTextoEnAlergenos can be run beforehand to wrap known allergen
 * names in markers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
namespace CreateTicket
{
    /// <summary>
    /// An instance plays two roles: as the layout driver it owns tablaLineas, and as a list entry
    /// it holds one placed word with its font and position.
    /// </summary>
    public class Alergenos
    {
        // Variable definition.
        static int anchoTotal = 0;
        /// <summary>
        /// Bottom edge of the lowest line laid out so far; Pintar uses it as the bitmap height only
        /// when AutoExtensible is true.
        /// </summary>
        static int altoTotal = 0;

        // Variable where is going to store formatted word list.
        static List<Alergenos> listaPalabras = new List<Alergenos>();
        
        // Vars.
        static int currentX = 0;
        /// <summary>
        /// Top of the line being filled; it grows by altoLinea on each line break or wrap.
        /// </summary>
        static int currentY = 0;
        /// <summary>
        /// Width still free on the current line; a single word wider than AnchoTotal makes it
        /// negative after a wrap.
        /// </summary>
        static int anchoDisponible = 0;
        /// <summary>
        /// Only the FuenteNormal setter assigns this; until then it is 0 and every line would share
        /// y = 0.
        /// </summary>
        static int altoLinea = 0;
        /// <summary>
        /// One-based number of the line being filled; it is reset to 1 only by the AnchoTotal
        /// setter.
        /// </summary>
        static int lineaActual = 0;
        static int altoElemento = 0;
        static bool autoExtensible = false;
        private static Font fuenteAlergeno;
        private static Font fuenteNormal;

        /// <summary>
        /// Marker characters around an allergen phrase; a doubled marker stands for one literal
        /// marker character.
        /// </summary>
        private static char iniAlergeno;
        private static char finAlergeno;

        /// <summary>
        /// Names are matched against lower-cased text, so only entries written in lower case can
        /// match.
        /// </summary>
        private static List<string> listAlergenos;
        private static StringAlignment alineacion;
        private static Brush colorLetra;

        private string palabra = String.Empty;
        private Font fuente;
        private int posX;
        private int posY;
        private int numeroLinea;

        /// <summary>
        /// Maps a line number to the width left unused on that line, for example 200 total minus
        /// words of 80 and 90 leaves 30. AddPalabraCualquiera fills it on the calling instance, not
        /// on the new word object, and Pintar reads it for alignment.
        /// </summary>
        private Hashtable tablaLineas = new Hashtable();

        public Alergenos()
        {
            this.tablaLineas.Clear();
        }


        //****************************
        // Propiedades
        //****************************
        #region Propiedades
        public static int AnchoTotal
        {
            get { return anchoTotal; }
            // Starts a new layout: clears the shared word list, the cursor and the height. It does
            // not clear any instance's tablaLineas, so use a new instance for each layout.
            set {
                anchoTotal = value;
                anchoDisponible = anchoTotal;
                currentX = 0;
                currentY = 0;
                altoTotal = 0;
                lineaActual = 1;
                
                listaPalabras.Clear();
            }
        }

        public static Font FuenteAlergeno
        {
            get { return fuenteAlergeno; }
            set { fuenteAlergeno = value; }
        }
        
        public static Font FuenteNormal
        {
            get { return fuenteNormal; }
            set { 
                fuenteNormal = value;
                // Line height is the height of "0" in the normal font, measured on a screen
                // Graphics. Set this before any text is added, or lines get zero spacing.
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    altoLinea = (int)g.MeasureString("0", value).Height;
                }
            }
        }

        public static char IniAlergeno
        {
            get { return iniAlergeno; }
            set { iniAlergeno = value; }
        }

        public static char FinAlergeno
        {
            get { return finAlergeno; }
            set { finAlergeno = value; }
        }
        
        public static List<string> ListaAlergenos
        {
            set { listAlergenos = value; }
        }

        public static StringAlignment Alineacion
        {
            get { return alineacion; }
            set { alineacion = value; }
        }

        public static Brush ColorLetra
        {
            get { return colorLetra; }
            set { colorLetra = value; }
        }

        public static bool AutoExtensible
        {
            set { autoExtensible = value; }
        }

        public static int AltoElemento
        {
            set { altoElemento = value; }
        }

        public List<Alergenos> ListaPalabrasFormateadas
        {
            get { return listaPalabras; }
        }

        public string Palabra
        {
            get { return this.palabra; }
        }

        public int tipoFuente
        {
            get
            {
                // Font has no value equality, so this is a reference check. A word drawn with the
                // bold/italic/underline font built in the "design" branch returns 0.
                if (this.fuente == fuenteAlergeno)
                    return 1;
                else
                    return 0;
            }
        }
        #endregion
        //****************************
        // Funciones
        //****************************
        #region Funciones
        public void AddPalabra(string palabra,bool esAlergeno)
        {
            // Allergen phrases go through word-by-word splitting first; plain words are placed
            // directly.
            if(esAlergeno)
            {
                AddPalabraAlergena(palabra,esAlergeno);
            }
            else
            {
                AddPalabraCualquiera(palabra,esAlergeno);
            }
        }
        /// <summary>
        /// Places one word at the cursor, or wraps it to a new line, and adds it to the shared
        /// list. AddPalabraAlergena also calls it for each chunk of an allergen phrase.
        /// </summary>
        public void AddPalabraCualquiera(string palabra, bool esAlergeno)
        {
            Alergenos newPalabra = new Alergenos();
            newPalabra.fuente = fuenteNormal;
            
            if(esAlergeno)
            {
                // When the running executable's name contains "design", allergens use a
                // bold/italic/underlined copy of the normal font instead of FuenteAlergeno.
                if(Path.GetFileNameWithoutExtension(Application.ExecutablePath).ToLower().Contains("design") )
                {
                    newPalabra.fuente = new Font(fuenteNormal.Name, fuenteNormal.Size, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
                }
                else
                {
                    newPalabra.fuente = fuenteAlergeno;
                }
                newPalabra.palabra = palabra;
            }
            else
            {
                // Collapses escaped markers in plain text: a doubled start or end marker becomes a
                // single literal one.
                string iniAlergenos = iniAlergeno.ToString() + iniAlergeno.ToString();
                string finAlergenos = finAlergeno.ToString() + finAlergeno.ToString();
                palabra = palabra.Replace(iniAlergenos, iniAlergeno.ToString());
                palabra = palabra.Replace(finAlergenos, finAlergeno.ToString());
                newPalabra.palabra = palabra;
            }

            // The width is measured on the text as stored, that is after markers are collapsed,
            // and in the word's own font.
            int actualWidth;
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                actualWidth = (int)g.MeasureString(palabra, newPalabra.fuente).Width;
            }
            // A newline token moves the cursor to the start of the next line and is never added to
            // the list, so it draws nothing.
            if ("\n".Equals(palabra))
            {
                lineaActual++;
                anchoDisponible = anchoTotal;
                currentY += altoLinea;
                currentX = 0;
            }
            else if (anchoDisponible - actualWidth > 0)
            {
                // The word fits only if some width is left strictly after it. With 30 free, a word
                // of exactly 30 wraps.
                newPalabra.numeroLinea = lineaActual;
                newPalabra.posX = currentX;
                newPalabra.posY = currentY;
                listaPalabras.Add(newPalabra);

                // Records the width this line still has free after the word; the last word placed
                // on a line leaves the final value.
                if (tablaLineas.Contains(lineaActual))
                {
                    tablaLineas[lineaActual] = anchoDisponible - actualWidth;
                }
                else
                {
                    tablaLineas.Add(lineaActual, anchoDisponible - actualWidth);
                }

                anchoDisponible -= actualWidth;
                currentX += actualWidth;
            }
            else
            {
                //Tenemos que mover a la siguiente línea.
                currentX = 0;
                // Wrap case, e.g. 200 total with 30 free and a 50-wide word: x becomes 0, y moves
                // down one line, the line number rises and 150 remains. The word is placed even if
                // it is wider than the whole line.
                currentY += altoLinea;

                newPalabra.posX = currentX;
                newPalabra.posY = currentY;
                listaPalabras.Add(newPalabra);
                anchoDisponible = anchoTotal;
                anchoDisponible -= actualWidth;
                currentX += actualWidth;
                lineaActual++;
                // Setting the line number after the Add is fine because the list holds this same
                // object.
                newPalabra.numeroLinea = lineaActual;
                tablaLineas[lineaActual] = anchoDisponible;
            }

            // Keeps altoTotal at the bottom of the current line, so the bitmap height covers every
            // placed line.
            if (currentY + altoLinea > altoTotal)
            {
                altoTotal = currentY + altoLinea;
            }
        }
        
        /// <summary>
        /// Fits an allergen phrase into the remaining width by cutting it into space-separated
        /// chunks. Each chunk goes to AddPalabraCualquiera, which checks the width again and wraps
        /// if needed.
        /// </summary>
        private void AddPalabraAlergena(string palabra, bool esAlergeno)
        {
            Alergenos newPalabra = new Alergenos();
            newPalabra.fuente = fuenteNormal;

            string palabraSeparada = "";

            if (Path.GetFileNameWithoutExtension(Application.ExecutablePath).ToLower().Contains("design"))
            {
                newPalabra.fuente = new Font(fuenteNormal.Name, fuenteNormal.Size, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
            }
            else
            {
                newPalabra.fuente = fuenteAlergeno;
            }
            newPalabra.palabra = palabra;

            Graphics gr = Graphics.FromHwnd(IntPtr.Zero);

            int actualWidth = (int)gr.MeasureString(palabra, newPalabra.fuente).Width;
            // The width limit for the first chunk is what remains on the current line; after the
            // first chunk is flushed, it is the full line width.
            int anchoTotalAux = anchoDisponible;
            // When the whole phrase fits in the highlight font, it is placed in one piece.
            if (anchoDisponible - actualWidth > 0)
            {
                gr.Dispose();
                AddPalabraCualquiera(palabra, esAlergeno);
                return;
            }
            else
            {
                // Greedy chunking, e.g. 60 free, 200 total: "egg " fits and "egg and" (55) fits,
                // but "egg and milk" (90) does not. So "egg and " is flushed, and "milk powder "
                // builds up against 200 and is flushed at the end. Every chunk keeps its trailing
                // space.
                string[] palabrasSeparadas = palabra.Split(' ');
                palabraSeparada = palabraSeparada + palabrasSeparadas[0] + ' ';
                for (int i=1; i < palabrasSeparadas.Length; i++)
                {
                    actualWidth = (int)gr.MeasureString(palabraSeparada, newPalabra.fuente).Width;
                    if (anchoTotalAux - actualWidth > 0)
                    {
                        actualWidth = (int)gr.MeasureString(palabraSeparada + palabrasSeparadas[i], newPalabra.fuente).Width;
                        if (anchoTotalAux - actualWidth > 0)
                        {
                            palabraSeparada = palabraSeparada + palabrasSeparadas[i] + ' ';
                        }
                        else
                        {
                            // Flushes the chunk built so far, and starts the next chunk against a
                            // full line.
                            AddPalabraCualquiera(palabraSeparada, esAlergeno);
                            anchoTotalAux = anchoTotal;
                            palabraSeparada = palabrasSeparadas[i] + ' ';
                        }
                    }
                    else
                    {
                        // The chunk alone is already too wide for the limit, so it is flushed as
                        // is; the limit is not reset in this branch.
                        AddPalabraCualquiera(palabraSeparada, esAlergeno);
                        palabraSeparada = palabrasSeparadas[i] + ' ';
                    }
                }
                //agregamos el resto de palabras en caso de que haya
                if (!String.IsNullOrEmpty(palabraSeparada))
                {
                    // Sends the last chunk, which always holds at least one word and a space.
                    AddPalabraCualquiera(palabraSeparada, esAlergeno);
                }
                gr.Dispose();
            }
        }
        
        /// <summary>
        /// Wraps each listed allergen name found in the text in the start and end markers, keeping
        /// the text's own letter case. Names already inside a marked span, and parts of longer
        /// words, are left as they are.
        /// </summary>
        public string TransformaTextoEnAlergenos(string source)
        {
            string result = source;

            // Returns the text unchanged when there is no list or the text is blank.
            if(listAlergenos != null && listAlergenos.Count > 0 && !String.IsNullOrEmpty(result.Trim()))
            {
                foreach(string alergeno in listAlergenos)
                {
                    int start = 0;
                    int indexFound = 0;
                    
                    // Searches the lower-cased text from start to the end; a match index is also
                    // valid in result, because lower-casing keeps the length the same for ordinary
                    // letters.
                    while((indexFound = result.ToLower().IndexOf (alergeno, start, result.Length - start)) >= 0)
                    {
                        bool validar = true;
                        // Whole-word rule: the characters just after and just before the match
                        // must be separators or the string boundary.
                        if(indexFound + alergeno.Length < result.Length && !esSeparador(result[indexFound +  alergeno.Length]))
                        {
                            validar = false;
                        }
                        else if(indexFound > 0 && !esSeparador(result[indexFound -1]))
                        {
                            validar = false;
                        }
                        else
                        {
                            // Walks back from the match; if a start marker appears before any end
                            // marker, the name is already inside a marked span. Index 0 itself is
                            // not checked.
                            for(int counter = indexFound;counter > 0;counter--)
                            {
                                if(result[counter] == iniAlergeno)
                                {
                                    validar = false;
                                    break;
                                }
                                else if(result[counter] == finAlergeno)
                                {
                                    break;
                                }
                            }
                        }

                        if (validar)
                        {
                            // The name is cut from result, not from the lower-cased copy, so
                            // "Milk" stays "Milk" between the markers.
                            if(indexFound == 0)
                            {
                                //Caso especial, la palabra está al principio del a frase completa.
                                result = iniAlergeno.ToString() + result.Substring(0, alergeno.Length) + finAlergeno.ToString() + result.Substring(alergeno.Length);
                            }
                            else
                            {
                                result = result.Substring(0, indexFound) + iniAlergeno.ToString() + result.Substring(indexFound, alergeno.Length) + finAlergeno.ToString() + result.Substring(indexFound + alergeno.Length);
                            }

                            // Two marker characters were inserted, so the search resumes just
                            // after the new end marker.
                            start = indexFound + alergeno.Length + 2;
                        }
                        else
                        {
                            start = indexFound + alergeno.Length;
                        }
                    }
                    
                }
            }
            return result;
            
        }

        /// <summary>
        /// Space, comma, semicolon, full stop, parentheses and the two markers count as word
        /// boundaries. Newlines and other characters do not, so a name touching them is not a whole
        /// word.
        /// </summary>
        private bool esSeparador(char sep)
        {
            switch (sep)
            {
                case (' '):
                case (','):
                case (';'):
                case ('.'):
                case (')'):
                case ('('):
                    return true;
            }
            if (sep == iniAlergeno || sep == finAlergeno)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Draws every word in the shared list onto a new white bitmap of width AnchoTotal. It
        /// reads alignment offsets from this instance's tablaLineas, so it must be called on the
        /// instance that ran TextoAlergenos.
        /// </summary>
        public Bitmap Pintar()
        {
            int alto = altoTotal;
            // The height is the laid-out height when auto-extending, otherwise the fixed
            // AltoElemento; in the fixed case lines below it are cut off.
            if (!autoExtensible)
            {
                alto = altoElemento;
            }
            // System.Drawing's Bitmap constructor throws ArgumentException for a zero width or
            // height, so AnchoTotal and the chosen height must be positive.
            Bitmap imagen = new Bitmap(anchoTotal, alto, PixelFormat.Format32bppArgb);
            Graphics miGrafico = Graphics.FromImage(imagen);
            miGrafico.FillRectangle(Brushes.White, 0, 0, imagen.Width, imagen.Height);

            foreach (Alergenos alergeno in listaPalabras)
            {
                int offsetAlineacion = 0;
                // Shifts each word by the free width on its line: with 30 free, Center shifts by
                // 15 and Far by 30; Near uses no shift.
                if (alineacion == StringAlignment.Center)
                {
                    offsetAlineacion = ((int)(this.tablaLineas[alergeno.numeroLinea])) / 2;
                }
                else if (alineacion == StringAlignment.Far)
                {
                    offsetAlineacion = (int)this.tablaLineas[alergeno.numeroLinea];
                }
                miGrafico.DrawString(alergeno.palabra, alergeno.fuente, colorLetra, new PointF(alergeno.posX + offsetAlineacion, alergeno.posY));
            }

            // Only the Graphics is disposed; the caller owns the returned bitmap.
            miGrafico.Dispose();
            return imagen;
        }

        /// <summary>
        /// Takes marked text, finds the allergen spans and feeds words and phrases to AddPalabra in
        /// order.
        /// </summary>
        public void TextoAlergenos(string texto_)
        {
            string texto = texto_;
            if(texto.Contains("\r\n"))
            {
                texto = texto.Replace("\r\n", "\n");
            }
            // Padding "\n" with spaces makes it a token of its own when plain text is split on
            // spaces later, so AddPalabraCualquiera sees exactly "\n".
            if (texto.Contains("\n"))
            {
                texto = texto.Replace("\n", " \n ");
            }
            string[] palabras = SeparaPalabras(texto);

            string textoSeleccionado = null;

            // Each entry is a span of piece indices (first, last) to be drawn as one allergen
            // phrase; entries are added in ascending order.
            List<KeyValuePair<int, int>> indicesAlergenos = new List<KeyValuePair<int, int>>();

            // numAbiertos counts start markers not yet closed; posInicial is the piece where the
            // outermost open span began.
            int numAbiertos = 0;
            int posInicial = 0;

            string cadena;

            for (int i = 0; i < palabras.Length; i++)
            {
                textoSeleccionado = palabras[i];

                // A piece wrapped in both markers, e.g. "[milk]" from "a [milk] b" with '[' and
                // ']' as markers, becomes "milk" and a one-piece span. Its markers are always
                // stripped.
                if (textoSeleccionado.StartsWith(iniAlergeno.ToString()) && textoSeleccionado.EndsWith(finAlergeno.ToString()))
                {
                    if (numAbiertos == 0)
                    {
                        cadena = textoSeleccionado.Substring(1, textoSeleccionado.Length - 2);
                        // A piece still wrapped after stripping, e.g. "[[x]]", is an escaped
                        // literal and is not recorded as a span.
                        if (!cadena.StartsWith(iniAlergeno.ToString()) || !cadena.EndsWith(finAlergeno.ToString()))
                        {
                            KeyValuePair<int, int> item = new KeyValuePair<int, int>(i, i);
                            indicesAlergenos.Add(item);
                        }
                        palabras[i] = cadena;
                    }
                    else
                    {
                        // While a span is open, a wrapped piece whose inner text starts with a
                        // marker but does not end with one closes the span.
                        cadena = textoSeleccionado.Substring(1, textoSeleccionado.Length - 2);
                        if (cadena.StartsWith(iniAlergeno.ToString()) && !cadena.EndsWith(finAlergeno.ToString()))
                        {
                            numAbiertos--;
                            KeyValuePair<int, int> item = new KeyValuePair<int, int>(posInicial, i);
                            indicesAlergenos.Add(item);
                        }
                        palabras[i] = cadena;
                    }
                }
                else if (numAbiertos > 0 && textoSeleccionado.EndsWith(finAlergeno.ToString()) &&
                     !textoSeleccionado.StartsWith(iniAlergeno.ToString())
                    )
                {
                    // A piece ending with an end marker closes one open level; a doubled end
                    // marker is kept as a literal and closes nothing.
                    cadena = textoSeleccionado.Substring(0, textoSeleccionado.Length - 1);
                    if (!cadena.EndsWith(finAlergeno.ToString()))
                    {
                        numAbiertos--;

                        if (numAbiertos == 0)
                        {
                            KeyValuePair<int, int> item = new KeyValuePair<int, int>(posInicial, i);
                            indicesAlergenos.Add(item);
                        }

                    }

                    palabras[i] = cadena;
                }
                else if (textoSeleccionado.StartsWith(iniAlergeno.ToString()))
                {
                    // A piece starting with a single start marker opens a level; a doubled start
                    // marker is literal text.
                    cadena = textoSeleccionado.Substring(1, textoSeleccionado.Length - 1);
                    palabras[i] = cadena;
                    if (!cadena.StartsWith(iniAlergeno.ToString()))
                    {
                        if (numAbiertos == 0)
                        {
                            posInicial = i;
                        }
                        numAbiertos++;
                    }
                }
            }
            // A span still open at the end runs to the last piece.
            if (numAbiertos > 0)
            {
                KeyValuePair<int, int> item = new KeyValuePair<int, int>(posInicial, palabras.Length - 1);
                indicesAlergenos.Add(item);
            }

            textoSeleccionado = null;
            bool guarda = false;

            int indiceAlergeno = 0;

            // Spans are taken one by one in order: pieces inside a span are joined with spaces and
            // sent as one allergen phrase when the span's last piece is reached. Other pieces are
            // split on spaces, and each word is sent alone without its space.
            for (int i = 0; i < palabras.Length; i++)
            {
                bool esAlergeno = false;
                guarda = false;

                // With no spans at all, every piece is plain text.
                if (indicesAlergenos.Count == 0)
                {
                    textoSeleccionado = palabras[i] + ' ';
                    guarda = true;
                }
                else if (indiceAlergeno < indicesAlergenos.Count)
                {
                    KeyValuePair<int, int> item = indicesAlergenos[indiceAlergeno];

                    if (i >= item.Key && i <= item.Value)
                    {
                        esAlergeno = true;
                        if (i == item.Key)
                        {
                            textoSeleccionado = palabras[i];
                        }
                        else
                        {
                            textoSeleccionado = textoSeleccionado + " " + palabras[i];
                        }

                        if (i == item.Value)
                        {
                            textoSeleccionado += ' ';
                            guarda = true;
                            indiceAlergeno++;
                        }

                    }
                    else
                    {
                        textoSeleccionado = palabras[i] + ' ';
                        guarda = true;
                    }
                }
                else
                {
                    textoSeleccionado = palabras[i] + ' ';
                    guarda = true;
                }

                if (guarda)
                {
                    if (esAlergeno)
                    {
                        this.AddPalabra(textoSeleccionado, esAlergeno);
                    }
                    else
                    {
                        string[] splitted = textoSeleccionado.Split(' ');
                        foreach (string subPalabra in splitted)
                        {
                            this.AddPalabra(subPalabra, esAlergeno);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cuts the text into pieces by inserting '¬' before each start marker and after each end
        /// marker, then splitting on '¬'. E.g. "a [b] c" becomes "a ", "[b]", " c". A '¬' already
        /// in the text also splits it.
        /// </summary>
        private string[] SeparaPalabras(string texto)
        {
            int n = 0;
            int rep = 0;
            int j = 0;
            ArrayList salir = new ArrayList();

            // Surplus end markers are removed first, so there are never more end markers than
            // start markers.
            if (CuentaAlergeno(texto, iniAlergeno) < CuentaAlergeno(texto, finAlergeno))
            {
                texto = QuitaCaracterAlergenoSobrante(texto);
            }
            int[] indIniA = new int[CuentaAlergeno(texto, iniAlergeno)];
            int[] indFinA = new int[CuentaAlergeno(texto, finAlergeno)];

            if (indIniA.Length != 0)
            {
                indIniA[0] = texto.IndexOf(iniAlergeno);
            }
            if (indFinA.Length != 0)
            {
                indFinA[0] = texto.IndexOf(finAlergeno);
            }
            else
            {
                // Without any end marker, the last character stands in as the end position, so the
                // final cut falls at the end of the string and produces no extra piece.
                indFinA = new int[1];
                indFinA[0] = texto.Length - 1;
            }

            for (j = 1; j < indIniA.Length; j++)
            {
                indIniA[j] = texto.IndexOf(iniAlergeno, indIniA[j - 1] + 1);
            }

            for (j = 1; j < indFinA.Length; j++)
            {
                indFinA[j] = texto.IndexOf(finAlergeno, indFinA[j - 1] + 1);
            }


            // Offset n counts the '¬' characters already inserted before the current index.
            if (indIniA.Length != 0)
            {
                texto = texto.Insert(indIniA[0], "¬");
                n++;
            }

            // In a run of adjacent start markers, every second one gets no cut, so a doubled
            // marker stays together as one literal; its index is noted in salir.
            for (j = 1; j < indIniA.Length; j++)
            {
                if (indIniA[j] == indIniA[j - 1] + 1)
                {
                    rep++;
                    if (rep % 2 == 0)
                    {
                        texto = texto.Insert(indIniA[j] + n, "¬");
                        n++;
                    }
                    else
                    {
                        salir.Add(indIniA[j]);
                    }
                }
                else
                {
                    rep = 0;
                    texto = texto.Insert(indIniA[j] + n, "¬");
                    n++;
                }

            }


            rep = 0;
            n++;
            // For end markers, n is one more than the number of start cuts, so the '¬' lands after
            // the marker. It drops by one for each earlier end marker, which matches text where
            // each end marker closes the start just before it.
            texto = texto.Insert(indFinA[indFinA.Length - 1] + n, "¬");
            n--;
            // Adjacent end markers are paired the same way, except that the first of a pair is cut
            // only when no doubled start marker was noted in salir.
            for (j = indFinA.Length - 2; j >= 0; j--)
            {
                if (indFinA[j] == indFinA[j + 1] - 1)
                {
                    rep++;
                    if (rep % 2 == 1)
                    {
                        if (salir.Count == 0)
                        {
                            texto = texto.Insert(indFinA[j] + n, "¬");
                        }
                    }
                    else
                    {
                        texto = texto.Insert(indFinA[j] + n, "¬");
                    }
                }
                else
                {
                    rep = 0;
                    texto = texto.Insert(indFinA[j] + n, "¬");
                }
                n--;
            }

            // Empty pieces are dropped, so cuts at the very start or end add nothing.
            return texto.Split(new char[] { '¬' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Counts how often one character occurs in the text.
        /// </summary>
        private int CuentaAlergeno(string texto, char caracter)
        {
            int tot = 0;
            foreach (char car in texto)
            {
                if (caracter.Equals(car))
                {
                    tot++;
                }
            }
            return tot;
        }

        /// <summary>
        /// Copies the text segment by segment and drops any end marker that appears before the next
        /// start marker, e.g. "a] [b]" becomes "a [b]".
        /// </summary>
        private string QuitaCaracterAlergenoSobrante(string texto)
        {
            string result = "";
            do
            {
                int inicio = texto.IndexOf(iniAlergeno);
                int fin = texto.IndexOf(finAlergeno);

                // When no start marker is left, or the next end marker comes before it, that end
                // marker is surplus; with no end marker left, the rest is copied as is.
                if (inicio < 0 || fin < inicio)
                {
                    if (fin < 0)
                    {
                        result += texto;
                        texto = "";
                    }
                    else
                    {
                        texto = texto.Remove(fin, 1);
                        result += texto.Substring(0, fin);
                        texto = texto.Substring(fin);
                    }
                }
                else
                {
                    // A start marker followed by its end marker is copied through the end marker.
                    result += texto.Substring(0, fin + 1);
                    texto = texto.Substring(fin + 1);
                }
            } while (texto.Length > 0);
            return result;
        }
        #endregion

        /// <summary>
        /// Empties only the shared word list; the cursor, heights and any tablaLineas stay as they
        /// are.
        /// </summary>
        public void InicializaListadoPalabrasFormateadas()
        {
            listaPalabras.Clear();
        }
    }
}

/*
 * Reduces a picture to an 8-bit indexed bitmap of at most 256 colours and turns it into
 * fixed-width text records for a weighing scale. ConvertToIndexedImage first shrinks the source
 * onto an opaque white 32-bit canvas. It then either builds a palette from pixel counts and RGB
 * distances or reuses the source's own palette, and maps every pixel to its nearest entry.
 * GenerarTx reads that indexed bitmap back and writes a header, the palette as RGB565 words and
 * the pixel indices, cut into 130-character records that each start with a 12-character header
 * from EscribirCabecera. The static record counter is shared by all instances and advanced by each
 * header, and ConvertToIndexedImage must run before GenerarTx or ObtenerBitmapPaleta.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.Windows.Forms;

namespace Indexando
{
    /// <summary>
    /// Holds the caller's source bitmap and, after conversion, the indexed result and its palette;
    /// the record counter and the clustering threshold are static and shared across instances.
    /// </summary>
    public class ImagePalettized
    {
        #region Enums
        /// <summary>
        /// The values are single digits, which fits the one-character type slot written by
        /// EscribirCabecera; the generators take tipoLogo as a plain int, so a value of 10 or more
        /// would lengthen every header.
        /// </summary>
        public enum TIPO_LOGO { INICIO = 1, PLU = 2, INICIO_INTERNOS = 3, INICIO_FIJOS = 4, OTROS_1 = 5, OTROS_2 = 6, OTROS_3 = 7 }
        #endregion

        #region Atributos
        /// <summary>
        /// Assigned only in the constructor and afterwards only read.
        /// </summary>
        Bitmap bmpOriginal;         //Original
        /// <summary>
        /// Null until ConvertToIndexedImage runs; both GenerarTx overloads return null while it is
        /// null.
        /// </summary>
        Bitmap bmpPaletizado;       //Paletizado
        /// <summary>
        /// 256 entries ending in Magenta when built by ObtenerPaleta, or the source's own entries
        /// when the source was already indexed; still null before conversion.
        /// </summary>
        List<Color> coloresPaleta;
        /// <summary>
        /// Two-digit sequence written into every header; EscribirCabecera advances it from 0 to 99
        /// and wraps to 0. It carries over between calls and instances, and only the binary
        /// GenerarTx resets it.
        /// </summary>
        public static int contRegistroLogo;
        /// <summary>
        /// Current RGB distance threshold of the clustering pass in ObtenerPaleta, raised by one
        /// each time a pass yields more than 255 colours.
        /// </summary>
        private static double distancia;
        #endregion

        #region Propiedades
        public Bitmap BmpOriginal
        {
            get { return bmpOriginal; }
        }
        public Bitmap BmpPaletizado
        {
            get { return bmpPaletizado; }
        }
        #endregion

        #region Constructores
        /// <summary>
        /// Keeps the reference as given; no resizing or indexing happens until
        /// ConvertToIndexedImage.
        /// </summary>
        public ImagePalettized(Bitmap img)
        {
            bmpOriginal = img;
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Convierte la imagen de archivo a formato de paletizado
        /// </summary>
        public void ConvertToIndexedImage(int maxAncho, int maxAlto)
        {
            // Both branches resize through ConvertirA32ARGB, so Paletizar always receives a 32-bit
            // ARGB bitmap no larger than maxAncho by maxAlto; the branches differ only in where
            // the palette comes from.
            Bitmap bmp;

            //Si ya está en formato indexado, me pongo los colores.
            if (bmpOriginal.PixelFormat != PixelFormat.Format8bppIndexed)
            {
                //Convierto la imagen
                bmp = ConvertirA32ARGB(bmpOriginal, maxAncho, maxAlto);
                //Aplico la técnica
                coloresPaleta = ObtenerPaleta(bmp);
                //Indexo la imagen en el formato de la tabla dada
                bmpPaletizado = Paletizar(bmp, coloresPaleta);
            }
            else
            {
                // An already indexed source keeps its palette as is, with no Magenta filler added;
                // pixels are still re-matched after resizing, because scaling can blend
                // neighbouring colours into values not in the palette.
                coloresPaleta = new List<Color>();
                foreach (Color c in bmpOriginal.Palette.Entries)
                    coloresPaleta.Add(c);
                //Convierto la imagen
                bmp = ConvertirA32ARGB(bmpOriginal, maxAncho, maxAlto);
                //Indexo la imagen en el formato de la tabla dada
                bmpPaletizado = Paletizar(bmp, coloresPaleta);
            }
            bmp.Dispose();
        }

        /// <summary>
        /// Obtiene la imagen de la paleta obtenida
        /// </summary>
        /// <param name="ancho">Ancho de la imagen</param>
        /// <param name="alto">Alto de la imagen</param>
        /// <returns></returns>
        public Bitmap ObtenerBitmapPaleta(int ancho, int alto)
        {
            // Draws coloresPaleta as a square grid of cells; coloresPaleta stays null until
            // ConvertToIndexedImage has run.
            return ObtenerBmpPaleta(this.coloresPaleta, ancho, alto);
        }

        /// <summary>
        /// Hex variant: every payload byte becomes two uppercase hex digits and records are
        /// separated by '\n'. The record counter is not reset here, so the two-digit sequence
        /// continues from whatever value the static field holds.
        /// </summary>
        public string GenerarTx(int dirBalanza, int grupo, int tipoLogo, int numeroLogo)
        {
            //Tengo que converitir el bitmap en una cadena de caracteres
            string txTotal = null;

            // Catches a call made before ConvertToIndexedImage, when bmpPaletizado is still null,
            // and any bitmap that is not 8-bit indexed.
            if (bmpPaletizado == null || bmpPaletizado.Palette.Entries == null || bmpPaletizado.Palette.Entries.Length == 0 || bmpPaletizado.PixelFormat != PixelFormat.Format8bppIndexed)
            {
                return txTotal;
            }

            //Armo el header
            StringBuilder sb = new StringBuilder();
            //Bit 0 (contador de registro) --> se sabe  al final (despues de escribir el logo completo)
            //Bit 1 (registro de 128 bytes)
            EscribirCabecera(sb, 1, dirBalanza, tipoLogo, numeroLogo);
            //Bit 16-17 (Ancho logo)
            //Resuelvo el 16 y 17
            //Ancho (en hexa)
            int iAncho = bmpPaletizado.Width;
            // Width is written as a 16-bit little-endian value: 129 gives "81", padded to "0081",
            // and the swapped append below emits "8100". A width of 65536 or more gives five
            // digits, the padding count goes negative and the string constructor throws.
            string sAnchoHex = iAncho.ToString("X2");
            sAnchoHex = sAnchoHex.Insert(0, new string('0', 4 - sAnchoHex.Length));
            //Me dice invertido en la balanza . Es decir si me dice 81 (en hexa sería 1081) es 1801
            sb.Append(sAnchoHex[2]);
            sb.Append(sAnchoHex[3]);
            sb.Append(sAnchoHex[0]);
            sb.Append(sAnchoHex[1]);

            //Bit 18-19 (Fijos)
            sb.Append("0000");

            //Bit 20-23 (Alto logo)
            int iAlto = bmpPaletizado.Height;
            // Height uses the same padded, byte-swapped encoding as the width.
            string sAltoHex = iAlto.ToString("X2");
            sAltoHex = sAltoHex.Insert(0, new string('0', 4 - sAltoHex.Length));
            sb.Append(sAltoHex[2]);
            sb.Append(sAltoHex[3]);
            sb.Append(sAltoHex[0]);
            sb.Append(sAltoHex[1]);

            //Bit 24-25 (Fijos)
            sb.Append("0000");

            //------------------- Comienzo la generación del LOGO -------------------

            //Bit 4... 128 en binario + \n

            //Contador de bytes para no pasarme de 128 o y saber cuánto me falta
            int contBytes = 8;
            //Logitud actual del string para no tener que calcularlo más veces
            int lenStrActual = sb.Length;

            //Genero la paleta de colores
            foreach (Color c in bmpPaletizado.Palette.Entries)
            {
                // Each colour is packed as RGB565 from the top 5 bits of red, 6 of green and 5 of
                // blue, and alpha is dropped. Pure red (255,0,0) gives 31<<11 = 0xF800, written
                // low byte first as "00F8".
                byte R = c.R;
                byte G = c.G;
                byte B = c.B;

                //Voy armando un código de 16bits, que es cada par de 2 bytes los armo aquí y los introduzco
                ushort aux16Bits = (ushort)((R >> 3 << 11) | (G >> 2 << 5) | (B >> 3));

                //Me quedo con este valor de 16 bits en HEXA
                string auxHex = aux16Bits.ToString("X2");
                // X2 guarantees at least two digits, so padding to four keeps the fixed indices
                // below valid for every value up to 0xFFFF.
                auxHex = auxHex.Insert(0, new string('0', 4 - auxHex.Length));

                // lenStrActual counts the characters of the current record, leaving out the '\n',
                // and a record is full at 130. The header leaves it at 28 and each colour adds 4,
                // so it reaches 128 after 25 colours. The 26th colour is then split: its low byte
                // closes the record and its high byte opens the next one, giving 12 + 2 = 14.
                if (lenStrActual == 128)
                {
                    sb.Append(auxHex[2]);
                    sb.Append(auxHex[3]);
                    sb.Append('\n');
                    EscribirCabecera(sb, 2, dirBalanza, tipoLogo, numeroLogo);
                    sb.Append(auxHex[0]);
                    sb.Append(auxHex[1]);
                    lenStrActual = 14;
                }
                else if (lenStrActual == 130)
                {
                    // A full record: open a continuation record (id 2) and put the whole word
                    // after its 12-character header, giving 16. From 16 the count later reaches
                    // 128 again and the split branch applies.
                    sb.Append('\n');
                    EscribirCabecera(sb, 2, dirBalanza, tipoLogo, numeroLogo);
                    sb.Append(auxHex[2]);
                    sb.Append(auxHex[3]);
                    sb.Append(auxHex[0]);
                    sb.Append(auxHex[1]);
                    lenStrActual = 16;
                }
                else
                {
                    sb.Append(auxHex[2]);
                    sb.Append(auxHex[3]);
                    sb.Append(auxHex[0]);
                    sb.Append(auxHex[1]);

                    lenStrActual += 4;

                }

                // contBytes counts payload bytes, not characters. It starts at 8 for the width,
                // the height and two fixed words, and 256 palette entries add 512, so it stands at
                // 520 before the pixels.
                contBytes += 2;
            }

            //Genero los datos de la imagen (Utilizo unsafe porque usaré directamente los bytes de la imagen)
            Rectangle rect = new Rectangle(0, 0, bmpPaletizado.Width, bmpPaletizado.Height);
            // The pixel bytes are read straight from the locked buffer, row after row, including
            // the stride padding that the loop skips.
            BitmapData bmpdata = bmpPaletizado.LockBits(rect, ImageLockMode.ReadWrite, bmpPaletizado.PixelFormat);

            // For an 8-bit image the stride is the width rounded up to a multiple of 4: a width of
            // 10 gives stride 12, with two padding bytes per row.
            int stride = Convert.ToInt32(Math.Abs(bmpdata.Stride));
            int nDatos = 0;
            
            unsafe
            {
                byte* imgPtr = (byte*)(bmpdata.Scan0.ToPointer()); //Puntero al primer bit

                // nDatos is the column within the current row. With width 10 and stride 12,
                // columns 0–9 are written and 10 is skipped. Column 11 (stride-1) resets nDatos to
                // -1, so the increment below starts the next row at 0. When stride equals width
                // nothing is skipped.
                for (int i = 0; i < stride * bmpPaletizado.Height; i++)
                {
                    //Si tiene padding y el datos es padding continúo al siguiente dato
                    if (stride != bmpPaletizado.Width && nDatos >= bmpPaletizado.Width)
                    {
                        //Salteo los datos de relleno
                        if (nDatos == stride - 1) nDatos = -1;
                    }
                    else
                    {
                        byte valorImg = *(imgPtr + i);

                        // Each pixel adds 2 characters and the count is even at this point, so a
                        // record fills exactly at 130 and a continuation record starts after its
                        // 12-character header.
                        if (lenStrActual == 130)
                        {
                            sb.Append('\n');
                            EscribirCabecera(sb, 2, dirBalanza, tipoLogo, numeroLogo);
                            lenStrActual = 12;
                        }

                        // The palette index is written as two uppercase hex digits: index 10 gives
                        // "0A".
                        sb.Append(valorImg.ToString("X2"));

                        lenStrActual += 2;
                        contBytes++;
                    }
                    nDatos++;
                }

                bmpPaletizado.UnlockBits(bmpdata);

                // Pads the payload with 0xFF bytes to a multiple of 512. A 100x50 logo gives 520 +
                // 5000 = 5520 bytes, so 112 FF bytes bring it to 5632 (11 × 512). Padding also
                // opens new records when one fills.
                while (contBytes % 512 != 0)
                {
                    if (lenStrActual == 130)
                    {
                        sb.Append('\n');
                        EscribirCabecera(sb, 2, dirBalanza, tipoLogo, numeroLogo);
                        lenStrActual = 12;
                    }
                    sb.Append("FF");

                    contBytes++;
                    lenStrActual += 2;
                }

                // Completes the last record with '0' characters up to 130; when the record is
                // already full the string is empty.
                string cerosFinal = new string('0', 130 - lenStrActual);

                sb.Append(cerosFinal);

                // After the zero fill the final record occupies the last 130 characters, so length
                // - 124 is its offset 6, the one-digit record id. Setting it to '3' marks the
                // final record: 1 for the first, 2 for those in between, 3 for the last.
                sb[sb.Length - 124] = '3';

                txTotal = sb.ToString();
            }

            return txTotal;
        }

        /// <summary>
        /// Binary variant with the same layout. Each payload byte is one character decoded through
        /// Encoding.Default, records are separated by newLine, and the counter restarts at 00. A
        /// record is still 130 characters, so it carries 118 payload bytes instead of the hex
        /// variant's 59.
        /// </summary>
        public string GenerarTx(int dirBalanza, int tipoLogo, int numeroLogo, String newLine)
        {
            //Tengo que converitir el bitmap en una cadena de caracteres
            string txTotal = null;

            if (bmpPaletizado == null || bmpPaletizado.Palette.Entries == null || bmpPaletizado.Palette.Entries.Length == 0 || bmpPaletizado.PixelFormat != PixelFormat.Format8bppIndexed)
            {
                return txTotal;
            }

            //Armo el header
            StringBuilder sb = new StringBuilder();

            // Resetting here makes the first header of every call carry counter 00.
            contRegistroLogo = 0; //inicializa el contador
            
            //Bit 0 (contador de registro) --> se sabe  al final (despues de escribir el logo completo)
            //Bit 1 (registro de 128 bytes)
            EscribirCabecera(sb, 1, dirBalanza, tipoLogo, numeroLogo);
            //Bit 16-17 (Ancho logo)
            //Resuelvo el 16 y 17
            //Ancho (en hexa)
            int iAncho = bmpPaletizado.Width;
            string sAnchoHex = iAncho.ToString("X2");
            sAnchoHex = sAnchoHex.Insert(0, new string('0', 4 - sAnchoHex.Length));

            //Me dice invertido en la balanza . Es decir si me dice 81 (en hexa sería 1081) es 1801
            byte[] sAnchoHigh8Bits = { Byte.Parse(sAnchoHex[2].ToString() + sAnchoHex[3].ToString(), System.Globalization.NumberStyles.HexNumber) };
            // Each byte of the width becomes one character through the ANSI code page, low byte
            // first, in the same swapped order as the hex variant; width 129 gives the characters
            // for 0x81 and then 0x00.
            byte[] sAnchoLow8Bits = { Byte.Parse(sAnchoHex[0].ToString() + sAnchoHex[1].ToString(), System.Globalization.NumberStyles.HexNumber) };
            sb.Append(System.Text.Encoding.Default.GetString(sAnchoHigh8Bits));
            sb.Append(System.Text.Encoding.Default.GetString(sAnchoLow8Bits));


            //Bit 18-19 (Fijos)
            sb.Append('\x00');
            sb.Append('\x00');

            //Bit 20-23 (Alto logo)
            int iAlto = bmpPaletizado.Height;
            string sAltoHex = iAlto.ToString("X2");
            sAltoHex = sAltoHex.Insert(0, new string('0', 4 - sAltoHex.Length));
            // Height is encoded exactly like the width.
            byte[] sAltoHigh8Bits = { Byte.Parse(sAltoHex[2].ToString() + sAltoHex[3].ToString(), System.Globalization.NumberStyles.HexNumber) };
            byte[] sAltoLow8Bits = { Byte.Parse(sAltoHex[0].ToString() + sAltoHex[1].ToString(), System.Globalization.NumberStyles.HexNumber) };
            sb.Append(System.Text.Encoding.Default.GetString(sAltoHigh8Bits));
            sb.Append(System.Text.Encoding.Default.GetString(sAltoLow8Bits));


            //Bit 24-25 (Fijos)
            sb.Append('\x00');
            // With the width, the height and the two NUL pairs, the first record holds 12 + 8 = 20
            // characters when the palette starts.
            sb.Append('\x00');

            //------------------- Comienzo la generación del LOGO -------------------

            //Bit 4... 128 en binario + \n

            //Contador de bytes para no pasarme de 128 o y saber cuánto me falta
            int contBytes = 8;
            //Logitud actual del string para no tener que calcularlo más veces
            int lenStrActual = sb.Length;

            //Genero la paleta de colores
            foreach (Color c in bmpPaletizado.Palette.Entries)
            {
                byte R = c.R;
                byte G = c.G;
                byte B = c.B;

                //Voy armando un código de 16bits, que es cada par de 2 bytes los armo aquí y los introduzco
                ushort aux16Bits = (ushort)((R >> 3 << 11) | (G >> 2 << 5) | (B >> 3));

                //Me quedo con este valor de 16 bits en HEXA
                string auxHex = aux16Bits.ToString("X2");
                auxHex = auxHex.Insert(0, new string('0', 4 - auxHex.Length));

                // The RGB565 word is split into its low byte (pal1) and high byte (pal2), each
                // decoded to one character, so every palette entry adds 2 to lenStrActual.
                byte[] pal1 = { Byte.Parse(auxHex[2].ToString() + auxHex[3].ToString(), System.Globalization.NumberStyles.HexNumber) };
                byte[] pal2 = { Byte.Parse(auxHex[0].ToString() + auxHex[1].ToString(), System.Globalization.NumberStyles.HexNumber) };
                String auxHex1 = System.Text.Encoding.Default.GetString(pal1);
                String auxHex2 = System.Text.Encoding.Default.GetString(pal2);

                // When the record holds 129 characters only the low byte fits. It closes the
                // record, and the high byte opens the next one after its header, giving 12 + 1 =
                // 13.
                if (lenStrActual == 129)
                {
                    sb.Append(auxHex1);
                    sb.Append(newLine);

                    EscribirCabecera(sb, 2, dirBalanza, tipoLogo, numeroLogo);
                    sb.Append(auxHex2);
                    lenStrActual = 13;
                }
                else if (lenStrActual == 130)
                {
                    // A full record: new continuation header, then both bytes, giving 12 + 2 = 14.
                    sb.Append(newLine);
                    EscribirCabecera(sb, 2, dirBalanza, tipoLogo, numeroLogo);
                    sb.Append(auxHex1+auxHex2);
                    lenStrActual = 14;
                }
                else
                {
                    sb.Append(auxHex1 + auxHex2);
                    lenStrActual += 2;

                }

                // Two payload bytes per entry, so 256 entries move contBytes from 8 to 520, as in
                // the hex variant.
                contBytes += 2;
                
            }

            //Genero los datos de la imagen (Utilizo unsafe porque usaré directamente los bytes de la imagen)
            Rectangle rect = new Rectangle(0, 0, bmpPaletizado.Width, bmpPaletizado.Height);
            BitmapData bmpdata = bmpPaletizado.LockBits(rect, ImageLockMode.ReadWrite, bmpPaletizado.PixelFormat);

            int stride = Convert.ToInt32(Math.Abs(bmpdata.Stride));
            int nDatos = 0;

            unsafe
            {
                byte* imgPtr = (byte*)(bmpdata.Scan0.ToPointer()); //Puntero al primer bit

                // Uses the same padding skip as the hex variant. Each pixel index becomes one
                // character and adds 1, so a record fills at 130 after 118 pixel bytes.
                for (int i = 0; i < stride * bmpPaletizado.Height; i++)
                {
                    //Si tiene padding y el datos es padding continúo al siguiente dato
                    if (stride != bmpPaletizado.Width && nDatos >= bmpPaletizado.Width)
                    {
                        //Salteo los datos de relleno
                        if (nDatos == stride - 1) nDatos = -1;
                    }
                    else
                    {
                        byte valorImg = *(imgPtr + i);

                        if (lenStrActual == 130)
                        {
                            sb.Append(newLine);
                            EscribirCabecera(sb, 2, dirBalanza, tipoLogo, numeroLogo);
                            lenStrActual = 12;
                        }

                        //Convierto a string
                        sb.Append(ObtenerStringUnicode(valorImg,1));
                        lenStrActual += 1;
                        contBytes++;
                    }
                    nDatos++;
                }

                bmpPaletizado.UnlockBits(bmpdata);

                // Same 512-byte alignment as the hex variant, padding with the character for 255.
                while (contBytes % 512 != 0)
                {
                    if (lenStrActual == 130)
                    {
                        sb.Append(newLine);
                        EscribirCabecera(sb, 2, dirBalanza, tipoLogo, numeroLogo);
                        lenStrActual = 12;
                    }
                    // ObtenerStringUnicode(255, 1) gives the single character decoded from the
                    // byte 0xFF.
                    sb.Append(ObtenerStringUnicode(255,1)); 

                    contBytes++;
                    lenStrActual += 1;
                }

                // The zero fill is made of '0' text characters, not NUL bytes, exactly as in the
                // hex variant.
                string cerosFinal = new string('0', 130 - lenStrActual);

                sb.Append(cerosFinal);

                // Offset 6 of the final 130-character record is its id digit; '3' marks it as the
                // last record.
                sb[sb.Length - 124] = '3';

                txTotal = sb.ToString();
            }

            return txTotal;
        }

        /**
         * Convierte los caracteres unicode en el número de caracteres indicados de la codificación por defecto
         */        
        public string ObtenerStringUnicode(int valor, int numeroBytesResultado)
        {
            // Encoding.Unicode writes the character as UTF-16 little-endian, so a value below 256
            // gives the bytes {valor, 0}. Decoding those through Encoding.Default maps the bytes
            // to ANSI code page characters. For example, 65 gives {0x41, 0x00}, decoded as "A\0".
            byte[] unicodeData = System.Text.Encoding.Unicode.GetBytes(((Char)valor).ToString());
            string auxUnicode = System.Text.Encoding.Default.GetString(unicodeData);
            String result = String.Empty;

            
            // Keeps the first numeroBytesResultado characters, so 65 with 1 returns "A". A single
            // UTF-16 character supplies only two bytes, and asking for more characters than were
            // decoded throws.
            for (int i = 0; i < numeroBytesResultado; i++)
            {
                result = result.Insert(i, auxUnicode[i].ToString());
            }

            return result;
        }

        #region Métodos privados
        /// <summary>
        /// Genera un BMP con la paleta en la base
        /// </summary>
        /// <param name="colores">Colores de la paleta</param>
        /// <param name="ancho">Ancho del bitmap resultante</param>
        /// <param name="alto">Alto del bitmap resultante</param>
        /// <returns>Bitmap con la paleta en la base</returns>
        private static Bitmap ObtenerBmpPaleta(List<Color> colores, int ancho, int alto)
        {
            // The grid side is the integer square root of the colour count, so 256 colours give 16
            // × 16 cells, each ancho/16 by alto/16 pixels. An empty list gives a side of 0 and the
            // divisions throw. When the count is not a perfect square there are more rows than
            // columns.
            int cantRegistros = (int)Math.Sqrt(colores.Count);
            int anchoReal = ancho / cantRegistros;
            int altoReal = alto / cantRegistros;

            // Cells never drawn, and the margin left by the integer division, stay white.
            Bitmap bmp = new Bitmap(ancho, alto, PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.White);

            int X = 0, Y = 0;
            for (int i = 0; i < colores.Count; i++)
            {
                if (i != 0 && i % cantRegistros == 0)
                {
                    X = 0;
                    Y = i / cantRegistros * altoReal;
                }

                Color color = colores[i];
                Rectangle rect = new Rectangle(X, Y, anchoReal, altoReal);
                using (SolidBrush brush = new SolidBrush(color))
                    g.FillRectangle(brush, rect);

                X += anchoReal;
            }

            g.Dispose();

            // Re-indexing against the same colours gives each cell an exact match. Repeated
            // colours such as the Magenta filler all map to their first occurrence, and the result
            // is an 8-bit indexed bitmap.
            bmp = Paletizar(bmp, colores);

            return bmp;
        }

        /// <summary>
        /// Genera un BMP con la paleta en la base
        /// </summary>
        /// <param name="colores">Colores de la paleta</param>
        /// <returns>Bitmap con la paleta en la base</returns>
        private static Bitmap ObtenerBmpPaleta(List<Color> colores)
        {
            // Lays the colours side by side as 3-pixel-wide, 40-pixel-high bars in a 24-bit
            // bitmap, so 256 colours make a 768 × 40 image that is not indexed.
            int width = 3;
            Bitmap bmp = new Bitmap(width * colores.Count, 40, PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(bmp);

            for (int i = 0; i < colores.Count; i++)
            {
                Color color = colores[i];
                g.FillRectangle(new SolidBrush(color), new Rectangle(i * width, 0, width, 40));

            }

            return bmp;
        }

        /// <summary>
        /// Convierte una imagen Image a un Bitmap de 32 bits por pixel, con canal alpha. Sino se pierden colores y la transparencia.
        /// </summary>
        /// <param name="img">Imagen cargada</param>
        /// <param name="anchoMax">Con máximo permitido para el bitmap</param>
        /// <param name="altoMax">Alto máximo permitido para el bitmap</param>
        /// <returns>Bitmap en formato 32 bits por pixel</returns>
        public static Bitmap ConvertirA32ARGB(Image img, int anchoMax, int altoMax)
        {
            // Scale factors are the limit as a percentage of the current size. For a 400 × 200
            // image with limits 200 × 200, porcAncho is 50 and porcAlto is 100, so the second
            // branch picks 50 and the result is 200 × 100. The smaller factor wins, which keeps
            // the aspect ratio. If both are 100 or more, resultado stays 0 and the size is
            // unchanged, so images are only ever shrunk.
            double porcAncho = (anchoMax * 100) / (double)img.Width;
            double porcAlto = (altoMax * 100) / (double)img.Height;
            int nuevoAncho = img.Width;
            int nuevoAlto = img.Height;

            double resultado = 0;

            if (porcAlto <= porcAncho && porcAlto < 100)
            {
                resultado = porcAlto;
            }
            else if (porcAncho < porcAlto && porcAncho < 100)
            {
                resultado = porcAncho;
            }

            if (resultado != 0)
            {
                // Halves round away from zero, so a 333-pixel side at 50% becomes 167. A factor
                // small enough to round a side to 0 makes the Bitmap constructor throw.
                nuevoAncho = (int)Math.Round((double)(img.Width * resultado) / 100, 0, MidpointRounding.AwayFromZero);
                nuevoAlto = (int)Math.Round((double)(img.Height * resultado) / 100, 0, MidpointRounding.AwayFromZero);
            }

            Bitmap bmp = new Bitmap(nuevoAncho, nuevoAlto, PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(bmp);
            // The canvas is cleared to opaque white and the image is drawn over it, so transparent
            // parts of the source come out white and every pixel of the result is fully opaque.
            g.Clear(Color.White);
            g.DrawImage(img, new Rectangle(0, 0, bmp.Width, bmp.Height), new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
            g.Dispose();

            return bmp;
        }

        /// <summary>
        /// Cambia el tamaño del bitmap. Tiene una opción para ajustar el tamaño sumando pixeles o estirando la imagen.
        /// </summary>
        /// <param name="bmp">Bitmap a cambiar</param>
        /// <param name="tam">Nuevo tamaño</param>
        /// <param name="ajustar">Ajusta o agrega relleno</param>
        public static Bitmap CambiarTamanioBmp(Bitmap bmp, Size tam, Boolean ajustar)
        {
            // With ajustar set, the bitmap is stretched to fill tam exactly, ignoring aspect
            // ratio, and the canvas is not cleared, so transparent source pixels stay transparent.
            // Otherwise the bitmap is drawn unscaled at the top-left on white, cropped where tam
            // is smaller.
            Bitmap newBmp = new Bitmap(tam.Width, tam.Height, PixelFormat.Format32bppArgb);

            using (Graphics g = Graphics.FromImage(newBmp))
            {
                if (ajustar)
                {
                    g.DrawImage(bmp, new Rectangle(0, 0, newBmp.Width, newBmp.Height));
                }
                else
                {
                    g.Clear(Color.White);
                    g.DrawImageUnscaled(bmp, 0, 0);
                }
            }

            return newBmp;
        }

        /// <summary>
        /// Imagen para los visores en color (Star y D900): reducida para caber en anchoMax x altoMax
        /// sin deformarse, con el ancho llevado a múltiplo de 4 (relleno blanco a la derecha) y
        /// paletizada a 8 bits, que es como la leen los registros que se envían a la balanza.
        /// </summary>
        public static Bitmap AjustarTamanioStar(Bitmap bmp, int anchoMax, int altoMax)
        {
            Bitmap aux = ConvertirA32ARGB(bmp, anchoMax, altoMax);
            if (aux.Width % 4 != 0)
                aux = CambiarTamanioBmp(aux, new Size(aux.Width + (4 - aux.Width % 4), aux.Height), false);
            ImagePalettized imagen = new ImagePalettized(aux);
            imagen.ConvertToIndexedImage(aux.Width, aux.Height);
            return imagen.BmpPaletizado;
        }

        /// <summary>
        /// Imagen en blanco y negro para la serie 500: negro el píxel cuya luminosidad (0-255) es
        /// menor que 2 * ajuste + 1 (ajuste 0-127, 63 es el medio).
        /// </summary>
        public static Bitmap AjustarTamanioSerie500(Bitmap bmp, int anchoMax, int altoMax, int ajuste)
        {
            Bitmap res = ConvertirA32ARGB(bmp, anchoMax, altoMax);
            int umbral = 2 * ajuste + 1;
            for (int y = 0; y < res.Height; y++)
                for (int x = 0; x < res.Width; x++)
                {
                    Color c = res.GetPixel(x, y);
                    int luz = (c.R * 299 + c.G * 587 + c.B * 114) / 1000;
                    res.SetPixel(x, y, luz < umbral ? Color.Black : Color.White);
                }
            return res;
        }

        /// <summary>
        /// Imagen en negro para la serie L (recetas y etiquetas): la misma reducción a blanco y
        /// negro con umbral que la serie 500.
        /// </summary>
        public static Bitmap AjustarTamanioSerieL(Bitmap bmp, int anchoMax, int altoMax, int ajuste)
        {
            return AjustarTamanioSerie500(bmp, anchoMax, altoMax, ajuste);
        }

        /// <summary>
        /// Copia de la imagen escalada (ampliada o reducida) al mayor tamaño que cabe en
        /// ancho x alto sin deformarse: una de 240x120 en 120x90 da 120x60.
        /// </summary>
        public static Bitmap EscalarImagen(Image img, int ancho, int alto)
        {
            double factor = Math.Min((double)ancho / img.Width, (double)alto / img.Height);
            int nuevoAncho = Math.Max(1, (int)Math.Round(img.Width * factor, MidpointRounding.AwayFromZero));
            int nuevoAlto = Math.Max(1, (int)Math.Round(img.Height * factor, MidpointRounding.AwayFromZero));
            Bitmap bmp = new Bitmap(nuevoAncho, nuevoAlto, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(img, new Rectangle(0, 0, nuevoAncho, nuevoAlto));
            }
            return bmp;
        }

        /// <summary>
        /// Obtiene una paleta de colores a partir de un Bitmap de 32 bits por pixel
        /// </summary>
        /// <param name="bmpOriginal">Mapa de bits de 32 bits por pixel</param>
        /// <returns></returns>
        private static unsafe List<Color> ObtenerPaleta(Bitmap bmpOriginal)
        {
            // Counting works on a copy of at most 100 × 100 pixels with the aspect ratio kept,
            // which bounds the work; the frequencies are therefore those of the reduced image.
            int optimizacionTamanio = 100;
            Bitmap bmp = bmpOriginal;
            if (bmp.Width > optimizacionTamanio || bmp.Height > optimizacionTamanio)
                bmp = ConvertirA32ARGB(bmpOriginal, optimizacionTamanio, optimizacionTamanio);

            List<Color> colorPaleta = new List<Color>();
            Hashtable colores = new Hashtable();

            #region Cuenta cuantos colores existen en el bitmap
            if (bmp != null)
            {
                //Convierto Image (que es lo que obtengo desde la Clase Image con el método Bitmap.GetImage()) a un Bitmap de 32 bits/pixel
                BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

                byte* imgPtr = (byte*)(bmpData.Scan0.ToPointer()); //Puntero al primer bit

                // The buffer is 32-bit ARGB, stored as B, G, R, A per pixel, and 32-bit rows have
                // no padding, so 4-byte steps over stride × height visit each pixel once. Every
                // pixel with alpha above 0 is counted, with alpha forced to 255 so partly
                // transparent pixels share the entry of their opaque colour.
                for (int i = 0; i < bmpData.Stride * bmpData.Height; i += 4)
                {
                    //Evita no considerar los pixeles con cierto grado de transparencia
                    if (*(imgPtr + i + 3) > 0)
                    {
                        int A = 255;
                        byte R = *(imgPtr + i + 2);
                        byte G = *(imgPtr + i + 1);
                        byte B = *(imgPtr + i);

                        //Obtengo el color actual
                        Color color = Color.FromArgb(A, R, G, B);

                        //Guarda el color en la colección Hashtable (donde el ordenamiento se realiza mediante un hash Code)
                        if (colores.ContainsKey(color))
                        {
                            int cant = (int)colores[color];
                            cant++;
                            colores[color] = cant;
                        }
                        else
                        {
                            colores.Add(color, 1);
                        }
                    }
                }

                //Si existen más de 255 colores, busco el maximo posible de diferencia (hasta 255)
                // empezando por la distancia  más chica y que tengan diferencia de hasta 50 de distancia.
                if (colores.Count > 255)
                {
                    // With more than 255 distinct colours, a greedy pass walks the pixels and
                    // keeps a colour only if no kept colour lies within distancia in RGB space;
                    // black and white are each kept once if present. If the list passes 255, the
                    // threshold rises by one and a new pass starts, from 15 up to 49. With 255 or
                    // fewer colours this step is skipped and colorPaleta stays empty.
                    distancia = 15;
                    Boolean agregoWhite = false;
                    Boolean agregoBlack = false;
                    while (distancia < 50)
                    {
                        for (int i = 0; i < bmpData.Stride * bmpData.Height; i += 4)
                        {
                            if (*(imgPtr + i + 3) > 0)
                            {
                                int A = 255;
                                byte R = *(imgPtr + i + 2);
                                byte G = *(imgPtr + i + 1);
                                byte B = *(imgPtr + i);

                                Color auxColor = Color.FromArgb(A, R, G, B);

                                //Si el negro no está, lo agrego.
                                if (!agregoBlack)
                                {
                                    if (auxColor.ToArgb() == Color.Black.ToArgb())
                                    {
                                        agregoBlack = true;
                                        colorPaleta.Add(auxColor);
                                    }
                                }

                                //Si el blanco no está, lo agrego.
                                if (!agregoWhite)
                                {
                                    if (auxColor.ToArgb() == Color.White.ToArgb())
                                    {
                                        agregoWhite = true;
                                        colorPaleta.Add(auxColor);
                                    }
                                }
                                                                
                                if (auxColor.ToArgb() != Color.White.ToArgb() && auxColor.ToArgb() != Color.Black.ToArgb())
                                {
                                    if (!ContainsSimilarColor(colorPaleta, auxColor, distancia))
                                    {
                                        colorPaleta.Add(auxColor);
                                    }
                                }
                            }

                            // Checked after every pixel, so a pass stops as soon as it needs a
                            // 256th colour.
                            if (colorPaleta.Count > 255)
                            {
                                distancia++;
                                break;
                            }
                        }

                        if (colorPaleta.Count <= 255)
                            break;

                        // If even threshold 49 gives too many colours, distancia reaches 50, the
                        // list is cleared and the loop ends with it empty; the frequency step
                        // below then fills every slot.
                        colorPaleta.Clear();
                        agregoWhite = false;
                        agregoBlack = false;
                    }
                }

                bmp.UnlockBits(bmpData);
                if (bmp != bmpOriginal)
                    bmp.Dispose();
            }
            #endregion

            if (colorPaleta.Count > 255)
                colorPaleta.RemoveRange(255, colorPaleta.Count - 255);


            //Si quedaron espacios, me aseguro de incluir los 255 colores más encontrados
            int cantRestante = 256 - (colorPaleta.Count + 1);
            // cantRestante is 255 minus the current count, which keeps at least one slot for the
            // Magenta filler. If clustering kept 200 colours, up to 55 of the most frequent
            // remaining colours are added. With 255 or fewer source colours the list is empty and
            // all of them fit.
            if (cantRestante > 0)
            {
                Hashtable colMax = new Hashtable();
                foreach (Color c in colores.Keys)
                {
                    if (!colorPaleta.Contains(c))
                    {
                        int auxCant = (int)colores[c];
                        //Para disminuir el uso de recursos está sujeto a no meter menos de 255 componentes.
                        if (colMax.Count < cantRestante)
                        {
                            colMax.Add(c, auxCant);
                        }
                        else
                        {
                            // colMax keeps the cantRestante highest counts seen so far. Once it is
                            // full, its smallest count is found, stopping early at 1 because no
                            // count is lower, and replaced only when the new colour occurs
                            // strictly more often, so ties keep the colour already stored.
                            int auxMenor = int.MaxValue;
                            Color auxMenorColor = Color.Empty;
                            foreach (Color colAux in colMax.Keys)
                            {
                                int auxValMenor = (int)colMax[colAux];
                                if (auxValMenor < auxMenor)
                                {
                                    auxMenor = auxValMenor;
                                    auxMenorColor = colAux;
                                    if (auxMenor == 1)
                                        break;
                                }
                            }

                            if (auxCant > auxMenor)
                            {
                                colMax.Remove(auxMenorColor);
                                colMax.Add(c, auxCant);
                            }
                        }
                    }
                }

                // Hashtable order follows hash codes, so these colours enter in no frequency
                // order. Each Insert(0) pushes earlier entries back, and the loop stops at 255
                // entries.
                foreach (Color c in colMax.Keys)
                {
                    if (colorPaleta.Count == 255)
                        break;

                    colorPaleta.Insert(0, c);
                }
            }
            //Rellena con color Magenta para transparencias
            for (int i = colorPaleta.Count; i < 256; i++)
            {
                // Magenta fills every remaining slot, so the list always has exactly 256 entries
                // and the last one is Magenta. All entries are opaque, so Paletizar finds no
                // alpha-0 entry and keeps 255 as its transparent index.
                colorPaleta.Add(Color.Magenta);
            }

            return colorPaleta;
        }

        /// <summary>
        /// Utiliza el espacio RGB con distancia euclia. Por cada color, lo compara con el resto de colores de la lista. Si la distancia es menor a la diferencia permitida, no es agregado.
        /// </summary>
        /// <param name="lista">Lista de colores existentes donde se va a buscar el color similar</param>
        /// <param name="c1">Nuevo color a ingresar</param>
        /// <param name="distancia">Distancia máxima aceptada sin ser diferentes colores</param>
        /// <returns>Verdadero o falso según si este color se pudo agregar o no</returns>
        private static bool ContainsSimilarColor(List<Color> lista, Color c1, double distancia)
        {
            // Returns true at the first entry within distancia, comparing RGB only. For example,
            // (10,10,10) and (20,20,20) are √300 ≈ 17.3 apart: not similar at threshold 15 but
            // similar at 18. An empty list returns false.
            bool ret = false;

            foreach (Color c2 in lista)
            {
                double dist = Math.Sqrt(Math.Pow(c1.R - c2.R, 2) + Math.Pow(c1.G - c2.G, 2) + Math.Pow(c1.B - c2.B, 2));
                if (dist <= distancia)
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Toma el color provisto y busca en la paleta el más similar. Devuelve el índice del color hallado.
        /// </summary>
        /// <param name="pal">Paleta y sus colores</param>
        /// <param name="c">Color a hallar. color similar o el mismo en la paleta</param>
        /// <returns>Índice del color en la paleta encontrado</returns>
        private static int GetSimilarOrSameColor(ColorPalette pal, Color c)
        {
            // A linear nearest-neighbour search by RGB distance that ignores alpha. An exact match
            // returns at once, and among equal distances the lowest index wins because only a
            // strictly smaller distance replaces it. An empty palette returns 0.
            double distMayor = double.MaxValue;
            int colorFinal = 0;

            for (int idx = 0; idx < pal.Entries.Length; idx++)
            {
                Color c2 = pal.Entries[idx];

                double dist = Math.Sqrt(Math.Pow(c.R - c2.R, 2) + Math.Pow(c.G - c2.G, 2) + Math.Pow(c.B - c2.B, 2));
                if (dist == 0) //Si es igual salgo
                {
                    colorFinal = idx;
                    break;
                }
                if (dist < distMayor)
                {
                    colorFinal = idx;
                    distMayor = dist;
                }
            }
            return colorFinal;
        }

        /// <summary>
        /// Función desuso
        /// </summary>
        /// <param name="bmp">Función desuso</param>
        public static void HacerMagentaTransparente(Bitmap bmp)
        {
            // Bitmap.Palette returns a copy, so entries are edited in pal and assigned back at the
            // end. Each Magenta entry takes the colour currently at index 255, and index 255
            // becomes Transparent if any Magenta was found.
            ColorPalette pal = bmp.Palette;
            Boolean magentaEncontrado = false;
            for (int i = 0; i < bmp.Palette.Entries.Length; i++)
            {
                if (bmp.Palette.Entries[i].ToArgb() == Color.Magenta.ToArgb())
                {
                    pal.Entries[i] = bmp.Palette.Entries[255];
                    magentaEncontrado = true;
                }
                else
                {
                    pal.Entries[i] = bmp.Palette.Entries[i];
                }
            }

            if (magentaEncontrado)
            {
                pal.Entries[255] = Color.Transparent;
            }

            bmp.Palette = pal;
        }

        /// <summary>
        /// Transforma una imagen de 32 bits por pixel a imagen palettizada de 8
        /// </summary>
        /// <param name="src">Imagen original de 32 bits por pixel</param>
        /// <param name="palette">Paleta de colores</param>
        /// <param name="conCopiadoBytes">Para indicar si el paletizado lo realizará con una copia de bytes para mayor optimizar o siguiendo el original teniendo en cuenta el padding de la imagen</param>
        /// <returns>Bitmap paletizado de 8 bits</returns>
        private static unsafe Bitmap Paletizar(Bitmap src, List<Color> palette, Boolean conCopiadoBytes)
        {
            // src is read as 4 bytes per pixel with no row padding, so it must be 32-bit ARGB as
            // ConvertirA32ARGB produces. palette may hold at most 256 colours, the size of an
            // 8-bit palette, and entries beyond palette.Count keep their defaults.
            Bitmap bmp = new Bitmap(src.Width, src.Height, PixelFormat.Format8bppIndexed);
            Hashtable coloresYaPaletizados = new Hashtable();

            #region Configura paleta
            //Armo la paleta con los 256 colores listos
            int auxSiEsTransparenteUsoEstarColor = 255;
            ColorPalette pal = bmp.Palette;
            // The transparent index is the last entry with alpha 0, or 255 when there is none;
            // fully transparent source pixels take it whatever their RGB.
            for (int i = 0; i < palette.Count; i++)
            {
                pal.Entries[i] = palette[i];
                Color auxColor = (Color)palette[i];
                if (auxColor.A == 0)
                {
                    auxSiEsTransparenteUsoEstarColor = i;
                }
            }

            // Assigned back because the Palette getter hands out a copy.
            bmp.Palette = pal;
            
            Rectangle rect = new Rectangle(0, 0, src.Width, src.Height);
            BitmapData bmpData = bmp.LockBits(rect, ImageLockMode.ReadWrite, bmp.PixelFormat);

            int stride = Convert.ToInt32(Math.Abs(bmpData.Stride));
            // The destination pixels are copied into a managed array and filled there at offset y
            // × stride + x, then copied back before unlocking.
            byte[] bytes = new byte[bmp.Height * stride];
            IntPtr ptr = bmpData.Scan0;
            System.Runtime.InteropServices.Marshal.Copy(ptr, bytes, 0, bmp.Height * stride);

            Rectangle rect2 = new Rectangle(0, 0, src.Width, src.Height);
            BitmapData bmpData2 = src.LockBits(rect2, ImageLockMode.ReadWrite, src.PixelFormat);
            #endregion

            unsafe
            {
                byte* imgPtr = (byte*)(bmpData2.Scan0.ToPointer());
                //Marsahling bytes in
                int auxPos = 0, valorIndiceColor = 255;
                for (int y = 0; y < src.Height; y++)
                {
                    for (int x = 0; x < src.Width; x++)
                    {
                        byte A = *(imgPtr + auxPos + 3);
                        byte R = *(imgPtr + auxPos + 2);
                        byte G = *(imgPtr + auxPos + 1);
                        byte B = *(imgPtr + auxPos);

                        Color auxColorImg = Color.FromArgb(A, R, G, B);

                        auxPos += 4;

                        if (auxColorImg.A == 0)
                        {
                            valorIndiceColor = auxSiEsTransparenteUsoEstarColor;
                            //Se puede pintar con el color que se quiera, pero sólo si tiene alpha 0
                        }
                        else if (palette.Contains(auxColorImg))
                        {
                            // Exact matches take the first index of that colour in the list. Other
                            // colours run the nearest-colour search once and the result is cached
                            // by colour, so later occurrences cost one Hashtable lookup.
                            valorIndiceColor = palette.IndexOf(auxColorImg);
                        }
                        else
                        {
                            if (coloresYaPaletizados.Contains(auxColorImg))
                            {
                                valorIndiceColor = (int)coloresYaPaletizados[auxColorImg];
                            }
                            else
                            {
                                valorIndiceColor = GetSimilarOrSameColor(bmp.Palette, auxColorImg);
                                coloresYaPaletizados.Add(auxColorImg, valorIndiceColor);
                            }
                        }
                        //Indexo en la imagen final
                        bytes[(y * stride) + x] = Convert.ToByte(valorIndiceColor);
                    }
                }
            }
             //Copy back the bytesPasteados
            System.Runtime.InteropServices.Marshal.Copy(bytes, 0, ptr, bmp.Height * stride);
            bmp.UnlockBits(bmpData);

            return bmp;
        }

        /// <summary>
        /// Same mapping as the overload above, but each index is written straight into the locked
        /// destination buffer and the nearest-colour search is inlined; ConvertToIndexedImage and
        /// ObtenerBmpPaleta both use this version.
        /// </summary>
        private static unsafe Bitmap Paletizar(Bitmap src, List<Color> palette)
        {
            Bitmap final = new Bitmap(src.Width, src.Height, PixelFormat.Format8bppIndexed);
            Hashtable coloresYaPaletizados = new Hashtable();

            #region Configura paleta
            //Armo la paleta con los 256 colores listos
            int auxSiEsTransparenteUsoEstarColor = 255;
            ColorPalette pal = final.Palette;
            for (int i = 0; i < palette.Count; i++)
            {
                pal.Entries[i] = palette[i];
                Color auxColor = (Color)palette[i];
                if (auxColor.A == 0)
                {
                    auxSiEsTransparenteUsoEstarColor = i;
                }
            }

            final.Palette = pal;
            Rectangle rect = new Rectangle(0, 0, src.Width, src.Height);
            BitmapData bmData = final.LockBits(rect, ImageLockMode.ReadWrite, final.PixelFormat);

            //Lo uso para trabajar con el espacio RGB para saber la distancia
            double distancia = double.MaxValue;

            // Destination rows are stride bytes apart, padded to a multiple of 4, while the source
            // is walked with a running offset of 4 bytes per pixel.
            int stride = Convert.ToInt32(Math.Abs(bmData.Stride));
            BitmapData bmpData2 = src.LockBits(rect, ImageLockMode.ReadWrite, src.PixelFormat);
            #endregion


            byte* imgDatosOriginales = (byte*)(bmpData2.Scan0.ToPointer());
            byte* imgDatosDestino = (byte*)(bmData.Scan0.ToPointer());
            int auxPos = 0, valorIndiceColor = 255;

            for (int y = 0; y < src.Height; y++)
            {
                for (int x = 0; x < src.Width; x++)
                {
                    byte A = *(imgDatosOriginales + auxPos + 3);
                    byte R = *(imgDatosOriginales + auxPos + 2);
                    byte G = *(imgDatosOriginales + auxPos + 1);
                    byte B = *(imgDatosOriginales + auxPos);

                    Color auxColorImg = Color.FromArgb(A, R, G, B);

                    auxPos += 4;

                    if (A == 0)
                    {
                        valorIndiceColor = auxSiEsTransparenteUsoEstarColor;
                        //Se puede pintar con el color que se quiera, pero sólo si tiene alpha 0
                    }
                    else if (palette.Contains(auxColorImg))
                    {
                        valorIndiceColor = palette.IndexOf(auxColorImg);
                    }
                    else
                    {
                        if (coloresYaPaletizados.Contains(auxColorImg))
                        {
                            valorIndiceColor = (int)coloresYaPaletizados[auxColorImg];
                        }
                        else
                        {
                            #region GetSimilarOrSameColor(pal, auxColorImg);
                            // This distancia is a local that hides the static field of the same
                            // name; it restarts at MaxValue for each new colour.
                            distancia = double.MaxValue;
                            for (int idx = 0; idx < pal.Entries.Length; idx++)
                            {
                                Color c2 = pal.Entries[idx];

                                double dist = Math.Sqrt(Math.Pow(R - c2.R, 2) + Math.Pow(G - c2.G, 2) + Math.Pow(B - c2.B, 2));
                                if (dist == 0) //Si es igual salgo
                                {
                                    valorIndiceColor = idx;
                                    break;
                                }
                                if (dist < distancia)
                                {
                                    valorIndiceColor = idx;
                                    distancia = dist;
                                }
                            }
                            #endregion

                            coloresYaPaletizados.Add(auxColorImg, valorIndiceColor);
                        }
                    }
                    //Indexo en la imagen final
                    imgDatosDestino[(y * stride) + x] = Convert.ToByte(valorIndiceColor);
                }
            }

            // Both bitmaps are unlocked before returning, and src's pixels are only read.
            final.UnlockBits(bmData);
            src.UnlockBits(bmpData2);

            return final;
        }

        #endregion

        #endregion

        #region Métodos para el Logo
        /// <summary>
        /// Writes the 12-character record header: two-digit scale address, "DL", two-digit counter,
        /// one-digit record id, one-digit logo type and four-digit logo number. Address 1, counter
        /// 0, id 1, type 2 and number 5 give "01DL00120005". GenerarTx's record lengths and the id
        /// offset assume exactly 12 characters, so no value may be negative or exceed its width.
        /// </summary>
        private static void EscribirCabecera(StringBuilder sb, int idRegistro, int dirBalanza, int tipoLogo, int numeroLogo)
        {
            sb.Append(dirBalanza.ToString("00"));
            //Con esto logro salir de la carga de datos y que lo tome como un comando
            sb.Append("DL");
            sb.Append(contRegistroLogo.ToString("00"));
            // The counter advances after it is written and wraps from 99 to 0, so consecutive
            // records carry consecutive values in 00–99.
            if (contRegistroLogo == 99)
            {
                contRegistroLogo = 0;
            }
            else
            {
                contRegistroLogo++;
            }
            sb.Append(idRegistro.ToString("0"));
            sb.Append(tipoLogo.ToString("0"));
            sb.Append(numeroLogo.ToString("0000"));
        }

        /// <summary>
        /// Same 12-character layout, but the two-digit slot carries grupo instead of the counter,
        /// and contRegistroLogo is left untouched.
        /// </summary>
        private static void EscribirCabecera(StringBuilder sb, int idRegistro, int dirBalanza, int grupo, int tipoLogo, int numeroLogo)
        {
            sb.Append(dirBalanza.ToString("00"));
            //Con esto logro salir de la carga de datos y que lo tome como un comando
            sb.Append("DL");
            sb.Append(grupo.ToString("00"));
            sb.Append(idRegistro.ToString("0"));
            sb.Append(tipoLogo.ToString("0"));
            sb.Append(numeroLogo.ToString("0000"));
        }
        #endregion

    }
}

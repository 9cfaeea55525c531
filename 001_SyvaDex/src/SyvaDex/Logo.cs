/*
 * Converts monochrome logos between bitmaps and the scale's 130-character GL transfer lines.
 * CargarLogos reads a file line by line. Type-1 lines declare logos (number, width, height), and
 * the type-2 lines after them carry hex pixel data. ProcesaLineaDatos and ConvertirDeHex expand
 * that data to one byte per pixel, which ObtenerBitmap paints. GenerarGL goes the other way: a
 * header line, descriptor lines of nine logos each, hex data lines per logo built by
 * ObtenerDatosBmp, and a closing type-3 line. Data is matched to descriptors only by order, so
 * both directions must keep the logos in the same sequence.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LN;
using System.Threading;
using System.Drawing.Imaging;
using System.Text;
using System.Collections;
using SyvaDex.Objetos;


namespace SyvaDex
{
   
    /// <summary>
    /// One logo: its number, its size in pixels, and either decoded pixel bytes or a bitmap. The
    /// second constructor leaves Ancho and Alto at zero.
    /// </summary>
    class Logo
    {
        public int NumeroLogo
        {
            get { return numeroLogo; }
        }

        public int Ancho
        {
            get { return ancho; }
        }

        public int Alto
        {
            get { return alto; }
        }

        public List<byte> LstBytes
        {
            get { return lstBytes; }
            set { lstBytes = value; }
        }

        public Bitmap Bmp
        {
            get { return bmp; }
            set { bmp = value; }
        }

        /// <summary>
        /// Position in the list of the logo that receives the next data bits. It is static, so
        /// CargarLogos resets it at the start of every load.
        /// </summary>
        private static int index = 0;
        private int numeroLogo;
        private int ancho;
        private int alto;
        /// <summary>
        /// One entry per pixel in row-major order, where 1 is black and anything else stays white.
        /// It may hold trailing padding bits beyond ancho × alto.
        /// </summary>
        private List<byte> lstBytes;
        private Bitmap bmp;

        public Logo(int numeroLogo_, int ancho_, int alto_)
        {
            numeroLogo = numeroLogo_;
            ancho = ancho_;
            alto = alto_;
        }

        public Logo(int numeroLogo_, Bitmap bmp_)
        {
            numeroLogo = numeroLogo_;
            bmp = bmp_;
        }

        /// <summary>
        /// Paints lstBytes onto a white canvas one pixel at a time, wrapping x at ancho and
        /// stopping once alto rows are filled, so trailing padding bits are dropped. For example,
        /// with ancho 3 the fourth entry lands at (0,1). lstBytes must be set first, or the loop
        /// throws.
        /// </summary>
        public Bitmap ObtenerBitmap()
        {
            Bitmap bmp = new Bitmap(this.ancho, this.alto, PixelFormat.Format24bppRgb);
            int alto = 0;
            int ancho = 0;
            Graphics graphics = Graphics.FromImage(bmp);
            graphics.Clear(Color.White);
            for (int i = 0; i < lstBytes.Count; i++)
            {
                if (lstBytes[i].Equals((byte)1))
                {
                    graphics.FillRectangle(Brushes.Black, new Rectangle(ancho, alto, 1, 1));
                }
                ancho++;
                if (ancho >= this.ancho)
                {
                    alto++;
                    ancho = 0;
                }
                if (alto >= this.alto)
                {
                    break;
                }
            }
            // Drawing is finished and the Graphics released before the 24-bit canvas goes through
            // Canvas.CopyToBpp with 1 and then Imagen.CambiarColor.
            graphics.Dispose();
            Bitmap bmp24 = bmp;
            bmp = Canvas.CopyToBpp(bmp, 1);
            if (!ReferenceEquals(bmp24, bmp)) { bmp24.Dispose(); }
            Imagen.CambiarColor(bmp);
            return bmp;
        }

        /// <summary>
        /// Reads with the current culture's ANSI code page. Any error, such as a short line, a bad
        /// digit or more data than descriptors, is shown in a message box, and the logos read so
        /// far are returned.
        /// </summary>
        public static List<Logo> CargarLogos(string path)
        {
            index = 0;
            StreamReader streamReader = new StreamReader(path, System.Text.Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
            List<byte> lstMaterial = new List<byte>();
            List<Logo> lstLogos = new List<Logo>();
            try
            {
                while (!streamReader.EndOfStream)
                {
                    string linea = streamReader.ReadLine();
                    // Column 12 gives the line type. Lines that are neither '1' nor '2', such as
                    // GenerarGL's header and closing lines, are skipped, as are data lines that
                    // come before any descriptor.
                    if (linea[12].Equals('1'))
                    {
                        ProcesaLineaDescriptor(linea, lstLogos);
                    }
                    else if (linea[12].Equals('2') && lstLogos.Count > 0)
                    {
                        // Bits needed for the current logo; a 16×2 logo needs 32. Lines add bits
                        // until this is reached. The whole list, including padding bits from its
                        // last line, then becomes that logo's pixels, and the next line starts the
                        // following logo, as GenerarGL starts each logo on a fresh line.
                        int tamLogoBytes = (lstLogos[index].ancho * lstLogos[index].alto);
                        byte[] buffer1 = ProcesaLineaDatos(linea);
                        lstMaterial.AddRange(buffer1);
                        if (lstMaterial.Count >= tamLogoBytes)
                        {
                            lstLogos[index].LstBytes = lstMaterial;
                            lstMaterial = new List<byte>();
                            index++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
            streamReader.Close();
            return lstLogos;
        }

        /// <summary>
        /// Reads up to ten 12-character slots from column 13: a three-digit number, one character
        /// not used here, a four-digit width and a four-digit height. A number of "000" ends the
        /// list. That is how the nine zeros after a full line of nine slots stop the tenth read.
        /// Bad digits throw to CargarLogos.
        /// </summary>
        private static void ProcesaLineaDescriptor(string linea, List<Logo> lstLogos)
        {
            for (int i = 13; i < 130; i += 12)
            {
                string num = linea.Substring(i, 3);
                if (num.Equals("000")) { break; }
                string scanner = linea.Substring(i + 3, 1);
                string ancho = linea.Substring(i + 4, 4);
                string alto = linea.Substring(i + 8, 4);

                short sNum = Convert.ToInt16(num);
                int iAncho = Convert.ToInt16(ancho);
                int iAlto = Convert.ToInt16(alto);
                Logo objLogo = new Logo(sNum, iAncho, iAlto);
                lstLogos.Add(objLogo);
            }
        }

        /// <summary>
        /// Expands every character from column 15 up to, but not including, the last one into four
        /// bits. The two-digit count at columns 13–14 is not read, so padding zeros are decoded
        /// too. A 130-character line gives 114 characters, which is 456 bits.
        /// </summary>
        private static byte[] ProcesaLineaDatos(string linea)
        {
            List<byte> lstBytes = new List<byte>();

            if (linea[12].Equals('2'))
            {
                for (int i = 15; i < linea.Length - 1; i++)
                {
                    byte[] linebytes = ConvertirDeHex(linea[i]);
                    lstBytes.AddRange(linebytes);
                }
            }

            byte[] finalBytes = new byte[lstBytes.Count];
            lstBytes.CopyTo(finalBytes);
            return finalBytes;
        }

        /// <summary>
        /// Only uppercase 0–9 and A–F are mapped, most significant bit first. Any other character
        /// returns null, which makes AddRange throw in ProcesaLineaDatos.
        /// </summary>
        private static byte[] ConvertirDeHex(char hex)
        {
            byte[] result = null;
            switch (hex)
            {
                case '0': result = new byte[4]; break;// 0000
                case '1': result = new byte[] { 0, 0, 0, 1 }; break;// 0001
                case '2': result = new byte[] { 0, 0, 1, 0 }; break;// 0010
                case '3': result = new byte[] { 0, 0, 1, 1 }; break;// 0011
                case '4': result = new byte[] { 0, 1, 0, 0 }; break;// 0100
                case '5': result = new byte[] { 0, 1, 0, 1 }; break;// 0101
                case '6': result = new byte[] { 0, 1, 1, 0 }; break;// 0110
                case '7': result = new byte[] { 0, 1, 1, 1 }; break;// 0111
                case '8': result = new byte[] { 1, 0, 0, 0 }; break;// 1000
                case '9': result = new byte[] { 1, 0, 0, 1 }; break;// 1001
                case 'A': result = new byte[] { 1, 0, 1, 0 }; break;// 1010
                case 'B': result = new byte[] { 1, 0, 1, 1 }; break;// 1011
                case 'C': result = new byte[] { 1, 1, 0, 0 }; break;// 1100
                case 'D': result = new byte[] { 1, 1, 0, 1 }; break;// 1101
                case 'E': result = new byte[] { 1, 1, 1, 0 }; break;// 1110
                case 'F': result = new byte[] { 1, 1, 1, 1 }; break;// 1111
            }
            return result;
        }

        /// <summary>
        /// Builds lines for a table of logo number to Bitmap. Each line is "00GL50", a six-digit
        /// running line number and a type character at column 12, padded to 130 characters. Errors
        /// are shown and the lines built so far are returned.
        /// </summary>
        public static List<string> GenerarGL(Hashtable lstLogos)
        {
            List<string> lstLineas = new List<string>();
            try
            {
                int numLinea = 0;
                StringBuilder linea = new StringBuilder();
                // The header's column 12 is '0', so CargarLogos skips it.
                linea.Append("00GL50");
                linea.Append(numLinea.ToString("D6"));
                linea.Append("00004");
                linea.Append(new string('0', 113));
                lstLineas.Add(linea.ToString());
                numLinea++;
                int contLogos = 1;
                IDictionaryEnumerator enumerador = lstLogos.GetEnumerator();
                while (enumerador.MoveNext())
                {
                    DictionaryEntry entry = (DictionaryEntry)enumerador.Current;
                    short numero = Convert.ToInt16(entry.Key);
                    Bitmap bmp = (Bitmap)entry.Value;
                    // Each slot is 12 characters: a three-digit number, '4', a four-digit width
                    // and a four-digit height. Numbers above 999 or sizes above 9999 would widen
                    // the slot and shift the ones after it.
                    if (contLogos == 1)
                    {
                        linea = new StringBuilder();
                        linea.Append("00GL50" + numLinea.ToString("D6") + "1");
                    }
                    //numero, ancho, alto
                    linea.Append(numero.ToString("D3") + "4" + bmp.Width.ToString("D4") + bmp.Height.ToString("D4"));
                    // A full line gets nine zeros, which brings it to 130 characters and makes the
                    // reader's tenth slot read "000".
                    if (contLogos == 9)
                    {
                        linea.Append(new string('0', 9));
                        lstLineas.Add(linea.ToString());
                        contLogos = 1;
                        numLinea++;
                    }
                    else { contLogos++; }
                }
                // Unused slots are zero-filled. For example, three logos leave contLogos at 4, so
                // 12 × 6 = 72 zeros cover slots four to nine.
                if (contLogos > 1)
                {
                    linea.Append(new string('0', 12 * (10 - contLogos))); //logos que faltan por rellenar
                    linea.Append(new string('0', 9));
                    lstLineas.Add(linea.ToString());
                    numLinea++;
                }

                // The same unchanged table is walked again, so the data follows the descriptor
                // order that CargarLogos relies on.
                enumerador = lstLogos.GetEnumerator();
                while (enumerador.MoveNext())
                {
                    DictionaryEntry entry = (DictionaryEntry)enumerador.Current;
                    object material = ObtenerDatosBmp((Bitmap)entry.Value);
                    // Each line holds at most 114 hex characters (57 bytes). For example, 1000
                    // characters give ceiling(8.77) = 9 lines, and the last one holds 88.
                    decimal porcionesDivide = Convert.ToString(material).Length / 114m;
                    int numMaterial = Convert.ToInt32(Math.Ceiling(porcionesDivide));
                    for (int count = 0; count < numMaterial; count++)
                    {
                        string logo = "";
                        if ((Convert.ToString(material).Length) > (count * 114) + 114)
                        {
                            logo = Convert.ToString(material).Substring((count * 114), 114);
                        }
                        else
                        {
                            logo = Convert.ToString(material).Substring((count * 114), Convert.ToString(material).Length - (count * 114));
                        }
                        linea = new StringBuilder();
                        linea.Append("00GL50" + numLinea.ToString("D6") + "2");
                        // Writes the byte count, the chunk and zeros up to 115 characters. For an
                        // 88-character chunk that is "44", the 88 characters and 27 zeros.
                        linea.Append((logo.Length / 2).ToString("D2") + logo + new string('0', 115 - logo.Length));
                        numLinea++;
                        lstLineas.Add(linea.ToString());
                    }
                }
                // A type-3 line closes the transfer.
                linea = new StringBuilder();
                linea.Append("00GL50" + numLinea.ToString("D6") + "3");
                linea.Append(new string('0', 117));
                lstLineas.Add(linea.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return lstLineas;
        }

        /// <summary>
        /// Returns the pixels as uppercase hex, top row first, by saving the bitmap as BMP and
        /// reading its raw rows. This expects a 1-bit image whose width is a multiple of 8, since
        /// Width / 8 truncates.
        /// </summary>
        private static string ObtenerDatosBmp(Bitmap oBmp)
        {
            try
            {
                int anchoBytes = oBmp.Width / 8;
                // BMP rows are padded to 4 bytes. Width 80 gives 10 bytes per row, rounded up to
                // 12, so 2 bytes are skipped after each row.
                int bytesRellenos = (anchoBytes + 3) / 4 * 4 - anchoBytes;
                // BMP stores rows bottom-up, so filling starts at the last row's slot.
                int posIni = (oBmp.Height - 1) * anchoBytes;
                int bytesLeidos = 0;
                string[] bytes = new string[anchoBytes * oBmp.Height];

                MemoryStream buffer = new MemoryStream();
                oBmp.Save(buffer, ImageFormat.Bmp);
                // 62 bytes is the 14-byte file header, the 40-byte info header and an 8-byte,
                // two-entry palette, which is where 1-bit pixel data starts.
                buffer.Position = 62;

                while (buffer.CanRead && posIni >= 0)
                {
                    
                    byte puntero = (byte)~(byte)buffer.ReadByte();
                    string valorHex = puntero.ToString("X2");
                    bytes[posIni] = valorHex;
                    bytesLeidos++;
                    posIni++;
                    if (bytesLeidos == anchoBytes)
                    {
                        bytesLeidos = 0;
                        // After each row, posIni moves back to the start of the row above. For a
                        // 16×2 image, slots 2 and 3 are filled, then 0 and 1, then posIni becomes
                        // −2 and the loop ends.
                        posIni -= anchoBytes * 2;
                        buffer.Position += bytesRellenos;
                    }
                }

                StringBuilder icono = new StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    icono.Append(bytes[i]);
                }
                return icono.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

/*
 * Converts article texts to the byte codes a scale expects and fits them to a fixed byte length.
 * It also wraps listed allergen words in marker characters and maps logo ids and extra-text
 * indices to scale slots. Some values are read from the database once and then kept in static
 * fields for the life of the process: the allergen markers and the logo order table.
 * GeneradorRegistrosLogos turns one-bit logo bitmaps into S2 hex records. Its
 * GuardaInformacionLogosDisplayL clears the shared record list and refills it with a start record,
 * a count record, 40 four-byte headers, the bitmap data and an end record, each data line carrying
 * a checksum from CalculaCRC. Callers read ArrRegistros after that call, and the next call
 * discards the previous records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Globalization;
using System.Threading;
using FuncionesCom;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using static ComunicacionesBalPC.ComunicacionesL.Balanza;
namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        // Variables para la detección y procesado de alérgenos
        private static char iniAlergenos = '[';
        /// <summary>
        /// Together with iniAlergenos, holds the start and end markers shared by every call of
        /// TransformaTextoEnAlergenos; these defaults are replaced once by
        /// ObtenerSeparadorAlergenos.
        /// </summary>
        private static char finAlergenos = ']';
        /// <summary>
        /// Set after the first load attempt, so the company query for the markers runs at most once
        /// per process, even when that attempt failed.
        /// </summary>
        private static bool bAlergenosObtenidos = false;
        #region Miembros de Registros

        #region TransformarTextos
        static Mutex mutexDtTipo = new Mutex();
        static DataTable dtTipo = null;
        /// <summary>
        /// Logo order table, filled by ObtenerNumeroLogo on its first call with DFS set; nothing in
        /// this class reloads it afterwards.
        /// </summary>
        static DataTable dtLogos = null;
        /// <summary>
        /// Contador de registros de información de logos color de la BALECOMII
        /// </summary>
        static int contRegistrosLogosColor = 0;
        /// <summary>
        /// Función que utilizan los 3 tipos de balanza (Serie L, Serie H D900) que sirve para sustituir los caracteres
        /// japoneses* por caracteres "tipo código japonés" compatible con esas balanzas y para sustituir
        /// caracteres no utilizados en balanza tipo L (como la "ñ") por el valor que tiene que
        /// haber en esta balanza.
        /// * Unicodes de 4E00 a 9FFF 
        /// * En configuración de los artículos existe la opción de "Transformar textos" 
        /// ya que hay clientes que prefieren mandar los caracteres japoneses (los Unicodes)
        /// en vez de transformarlos en caracteres compatible con los tipo códigos.
        /// </summary>
        /// <param name="oTipoBalanza"></param>
        /// <param name="sCadenaOriginal"></param>
        /// <param name="iLongitud"></param>
        /// <param name="bTransformar"></param>
        /// <param name="bRellenarConBlancos"></param>
        /// <returns></returns>
        private static String TransformarTextos(Balanza.TIPO_BALANZA oTipoBalanza, String sCadenaOriginal, int iLongitud, Boolean bTransformar, Boolean bRellenarConBlancos, IDbConnection oConexion, LogApp oLog)
        {
            // sCadenaTransformada is set by one of the two encoding branches, but the PC_CHINO
            // length step rebuilds the result from cadenaUnicode, so the byte array of the first
            // branch carries over into that step.
            String sCadenaTransformada = string.Empty;
            Byte[] cadenaUnicode;
            int i,  bytecharOriginal;
            String unicodeByteMasSignificativo, unicodeByteMenosSignificativo;
            int hexvalor;
            Boolean bUsarTablaCodigosJaponeses;

            // Only with PC_CHINO and bTransformar is the text handled as UTF-16 little-endian
            // pairs; with PC_CHINO and no transformation, the bytes from the else branch still go
            // through the pair-wise compaction below.
            if (DatosComunes.PC_CHINO && bTransformar)
            {
                cadenaUnicode = System.Text.Encoding.Unicode.GetBytes(sCadenaOriginal);
                // Steps two bytes at a time: index i holds the low byte and i+1 the high byte of
                // one UTF-16 unit, and both become two-digit hex strings so the switch can match
                // the code point as a four-digit string such as FF08.
                for (i = 0; i < cadenaUnicode.Length; i++, i++)
                {
                    int iValorPLU = -1;
                    // Hay que cambiar 2 posiciones de la cadena, una de cada vez
                    // Posición 0
                    unicodeByteMenosSignificativo = ((int)cadenaUnicode[i]).ToString("X2");
                    unicodeByteMasSignificativo = ((int)cadenaUnicode[i + 1]).ToString("X2");

                    // Comprobación caracteres extrañamente codificados
                    switch (unicodeByteMasSignificativo + unicodeByteMenosSignificativo)
                    {
                        // Full-width punctuation, the ideographic full stop and the full-width yen
                        // are folded to their single-byte code by setting the high byte to 00, so
                        // after compaction they take one byte; for example FF0C becomes 002C.
                        case "FF08": // Paréntesis de apertura ANSI
                            unicodeByteMenosSignificativo = "28"; unicodeByteMasSignificativo = "00";
                            break;
                        case "FF09": // Paréntesis de cierre ANSI
                            unicodeByteMenosSignificativo = "29"; unicodeByteMasSignificativo = "00";
                            break;
                        case "FF01": // Exclamación ANSI
                            unicodeByteMenosSignificativo = "21"; unicodeByteMasSignificativo = "00";
                            break;
                        case "FF0C": // Coma ANSI
                            unicodeByteMenosSignificativo = "2C"; unicodeByteMasSignificativo = "00";
                            break;
                        case "3002": // Punto (Japonés)
                            unicodeByteMenosSignificativo = "2E"; unicodeByteMasSignificativo = "00";
                            break;
                        case "FF1F": // Interrogación ANSI
                            unicodeByteMenosSignificativo = "3F"; unicodeByteMasSignificativo = "00";
                            break;
                        case "FF1B": // Punto y coma ANSI
                            unicodeByteMenosSignificativo = "3B"; unicodeByteMasSignificativo = "00";
                            break;
                        case "FF1A": // Dos puntos ANSI
                            unicodeByteMenosSignificativo = "3A"; unicodeByteMasSignificativo = "00";
                            break;
                        case "FF1E": // Mayor que ANSI
                            unicodeByteMenosSignificativo = "3E"; unicodeByteMasSignificativo = "00";
                            break;
                        case "FF1C": // Menor que ANSI
                            unicodeByteMenosSignificativo = "3C"; unicodeByteMasSignificativo = "00";
                            break;
                        case "FF1D": // Igual ANSI
                            unicodeByteMenosSignificativo = "3D"; unicodeByteMasSignificativo = "00";
                            break;
                        case "FFE5": // Yen ANSI
                            unicodeByteMenosSignificativo = "A5"; unicodeByteMasSignificativo = "00";
                            break;
                        case "000D": // _r_n fin de línea. Excluimos el '\n'
                            // Looks ahead to the next UTF-16 unit (bytes i+2 and i+3, high byte
                            // first in the comparison) to recognise a carriage return followed by
                            // a line feed.
                            if ((cadenaUnicode.Length > i + 3) && ((((int)cadenaUnicode[i + 3]).ToString("X2")) + (Convert.ToInt32(cadenaUnicode[i + 2])).ToString("X2")) == "000A")
                            {
                                unicodeByteMenosSignificativo = "00"; unicodeByteMasSignificativo = "00";
                                iValorPLU = int.MinValue;
                            }
                            break;
                        default:
                            break;
                    }

                    // La convierte a código hexadecimal para meterlo en la cadena
                    hexvalor = int.Parse(unicodeByteMasSignificativo + unicodeByteMenosSignificativo, System.Globalization.NumberStyles.HexNumber);
                    // Convierte caracteres chinos
                    bUsarTablaCodigosJaponeses = false;
                    // 0x4E00 to 0x9FFF is the CJK Unified Ideographs block; only code points there
                    // are looked up, and only when sys_UnicodeToLC exists and DatosComunes.DtLC is
                    // loaded.
                    if (hexvalor >= 0x4E00 && hexvalor <= 0x9fff)
                    {
                        bUsarTablaCodigosJaponeses = true;
                        if (DatosComunes.Existe_sys_UnicodeToLC(oConexion))
                        {
                            DataTable dtLlamada = DatosComunes.DtLC;
                            if (dtLlamada != null)
                            {
                                // The filter compares the Unicode column with four upper-case hex
                                // digits, high byte first, so table values must use that form;
                                // when several rows match, only the first row's LC is used.
                                DataRow[] vr = dtLlamada.Select("Unicode='" + unicodeByteMasSignificativo + unicodeByteMenosSignificativo + "'");
                                if (vr.Length > 0)
                                    iValorPLU = Convert.ToInt32(vr[0]["LC"]);
                            }
                        }
                    }

                    // iValorPLU stays -1 when the character is outside the block, absent from the
                    // table or the table is missing; in those cases the original bytes are written
                    // back in their original order.
                    if (bUsarTablaCodigosJaponeses && iValorPLU >= 0)
                    {
                        int MSB, LSB;

                        // Packs the LC code into two bytes of 7 data bits each with the top bit
                        // set. Example: LC 300 gives LSB (300 & 127) | 128 = 172 (0xAC) and MSB
                        // (300 >> 7 = 2) | 128 = 130 (0x82). Bits above the fourteenth are dropped
                        // by the second mask.
                        LSB = (iValorPLU & 127) | 128;   // 7 bits inferiores de iValorPLU con el bit alto a 1
                        MSB = (int)(iValorPLU >> 7);    // Bits superiores de iValorPLU
                        MSB = (MSB & 127) | 128;         // Bit alto a 1

                        unicodeByteMasSignificativo = MSB.ToString("X2"); // La convierte a código hexadecimal para meterlo en la cadena
                        unicodeByteMenosSignificativo = LSB.ToString("X2"); //

                        // Converted ideographs are stored high byte first, the reverse of the
                        // little-endian input; because both bytes have the top bit set, neither is
                        // zero and both survive the compaction below.
                        cadenaUnicode[i] = (Byte)int.Parse(unicodeByteMasSignificativo, System.Globalization.NumberStyles.HexNumber);
                        cadenaUnicode[i + 1] = (Byte)int.Parse(unicodeByteMenosSignificativo, System.Globalization.NumberStyles.HexNumber);
                    }
                    else
                    {
                        // Unconverted units keep their low-then-high order, including folded
                        // punctuation whose high byte is now 00.
                        cadenaUnicode[i] = (Byte)int.Parse(unicodeByteMenosSignificativo, System.Globalization.NumberStyles.HexNumber);
                        cadenaUnicode[i + 1] = (Byte)int.Parse(unicodeByteMasSignificativo, System.Globalization.NumberStyles.HexNumber);
                    }

                    // Fin posición 0
                }

                // Decodes with the ANSI code page of the current culture; with PC_CHINO this
                // string is only an interim value, since the fitting step below decodes
                // cadenaUnicode again.
                sCadenaTransformada = System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage).GetString(cadenaUnicode);
            }
            else
            {
                // Without the transformation, the bytes come from
                // FuncionesComunes.ConvertirCadenaEnBytes, and the replacements below are made in
                // place, so the byte count does not change.
                cadenaUnicode = FuncionesComunes.ConvertirCadenaEnBytes(sCadenaOriginal, false, oLog);

                // Only SERIE_L scales get these letters and the euro sign replaced by their scale
                // codes; other scale types receive the bytes as produced.
                if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                {
                    for (int x = 0; x < cadenaUnicode.Length; x++)
                    {
                        bytecharOriginal = Convert.ToInt32(cadenaUnicode[x]);
                        switch (bytecharOriginal)
                        {
                            case 209: cadenaUnicode[x] = 0x1E; break;    // Ñ
                            case 241: cadenaUnicode[x] = 0x1F; break;    // ñ
                            case 199: cadenaUnicode[x] = 0x1C; break;    // Ç
                            case 231: cadenaUnicode[x] = 0x1D; break;    // ç
                            case 128: cadenaUnicode[x] = 0xCC; break;    // €
                            default: break;
                        }
                    }
                }
                sCadenaTransformada = FuncionesComunes.ConvertirBytesEnCadena(cadenaUnicode, oLog);
            }


            // With PC_CHINO the text is fitted by bytes of the compacted array; otherwise it is
            // fitted by bytes of the re-encoded string.
            if (DatosComunes.PC_CHINO)
            {

                // Keeps every even-index byte and the odd-index byte only when it is non-zero, so
                // ASCII and folded punctuation shrink to one byte while converted ideographs keep
                // two. Example: 'A' followed by an ideograph with LC 300 is 41 00 82 AC, compacted
                // to 41 82 AC.
                List<int> valores = new List<int>();
                for (int iLongCad = 0; iLongCad < cadenaUnicode.Length; iLongCad++, iLongCad++)
                {
                    valores.Add(cadenaUnicode[iLongCad]);
                    if (iLongCad + 1 < cadenaUnicode.Length && cadenaUnicode[iLongCad + 1] != 0)
                        valores.Add(cadenaUnicode[iLongCad + 1]);
                }

                cadenaUnicode = new Byte[valores.Count];
                for (int iLongCad = 0; iLongCad < valores.Count; iLongCad++)
                    cadenaUnicode[iLongCad] = (byte)valores[iLongCad];

                // Truncation applies only for a positive iLongitud; a zero or negative length goes
                // to the padding branch. An array exactly iLongitud long also enters here and is
                // copied whole when the length is even.
                if (cadenaUnicode.Length >= iLongitud && iLongitud > 0)
                {
                    byte[] cadenaCortada = null;
                    // The cut keeps an even byte count: for an odd iLongitud one byte fewer is
                    // copied and a space is appended after decoding. Example: iLongitud 5 with 8
                    // bytes keeps 4 bytes plus ' '.
                    if (iLongitud % 2 == 0)
                    {
                        cadenaCortada = new Byte[iLongitud];
                        Buffer.BlockCopy(cadenaUnicode, 0, cadenaCortada, 0, iLongitud);
                    }
                    else
                    {
                        cadenaCortada = new Byte[iLongitud - 1];
                        Buffer.BlockCopy(cadenaUnicode, 0, cadenaCortada, 0, iLongitud - 1);
                    }
                    cadenaUnicode = cadenaCortada;
                    sCadenaTransformada = System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage).GetString(cadenaUnicode);
                    if (iLongitud % 2 != 0)
                        sCadenaTransformada += " ";
                }
                else
                {
                    // Shorter text is padded by FuncionesComunes.RellenarCadenaConBlancos only
                    // when bRellenarConBlancos is set; otherwise it is decoded at its own length.
                    if (bRellenarConBlancos)
                    {
                        cadenaUnicode = FuncionesComunes.RellenarCadenaConBlancos(cadenaUnicode, iLongitud, oLog);
                        sCadenaTransformada = System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage).GetString(cadenaUnicode);
                    }
                    else
                        sCadenaTransformada = System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage).GetString(cadenaUnicode);
                }
            }
            else
            {
                // The transformed string is encoded again with the same helper, so the limit here
                // counts bytes, not characters.
                byte[] cadenaConvertida = FuncionesComunes.ConvertirCadenaEnBytes(sCadenaTransformada, false, oLog);
                // With iLongitud 0 this branch always runs and keeps no bytes, whereas the
                // PC_CHINO path leaves the text uncut for zero.
                if (cadenaConvertida.Length >= iLongitud)
                {
                    byte[] cadenaCortada = new Byte[iLongitud];
                    Buffer.BlockCopy(cadenaConvertida, 0, cadenaCortada, 0, iLongitud);
                    cadenaConvertida = cadenaCortada;
                    sCadenaTransformada = FuncionesComunes.ConvertirBytesEnCadena(cadenaConvertida, oLog);
                }
                else
                {
                    if (bRellenarConBlancos)
                        sCadenaTransformada = FuncionesComunes.RellenarCadenaConBlancos(sCadenaTransformada, iLongitud, oLog);
                }

            }

            return sCadenaTransformada;
        }
        #endregion

        #region ObtenerInformacionDatosAdicionales
        /// <summary>
        /// Maps a global index from 1 to 200 to one of five blocks of 40 positions. Tipo runs 1 to
        /// 5 with text sizes 40, 32, 20, 16 and 8. numMensaje is the zero-based message inside that
        /// block, and every index sharing that message is added to lstIndices. Positions are
        /// grouped in consecutive runs of 3, 3, 6, 7 or 15, and groups are cut at the block end.
        /// lstIndices is appended to, not cleared; an index outside 1 to 200 leaves the outputs as
        /// they were but still sorts the list.
        /// </summary>
        private static void ObtenerInformacionDatosAdicionales(int indice, ref int numMensaje, ref int tipo, ref int tamaniotexto, ref List<int> lstIndices)
        {
            // Example for tipo 1: indice 5 is message 1. The downward loop adds 5 and 4 and stops
            // at 3 (message 0); the upward loop adds 6 and stops at 7, so the list gains 4, 5 and
            // 6. Indice 40 is message 13 on its own, because 41 lies past the block limit.
            if (indice >= 1 && indice <= 40)
            {
                tipo = 1;
                tamaniotexto = 40;
                numMensaje = ObtenerNumeroMensaje(indice, 3);
                int numMensajeAux = numMensaje;
                int contador = 0;
                do
                {
                    // The downward loop always adds indice itself first, then continues while the
                    // previous position has the same message and is still inside the block.
                    lstIndices.Add(indice - contador);
                    contador += 1;
                    numMensajeAux = ObtenerNumeroMensaje(indice - contador, 3);
                }
                while ((numMensajeAux == numMensaje) && (indice - contador >= 1));

                numMensajeAux = numMensaje;
                contador = 0;
                do
                {
                    // The upward loop skips contador 0, which was added above, and breaks before
                    // adding a position whose message differs.
                    if (contador > 0)
                        lstIndices.Add(indice + contador);

                    contador += 1;
                    numMensajeAux = ObtenerNumeroMensaje(indice + contador, 3);
                    if (numMensajeAux != numMensaje)
                        break;
                }
                while ((indice + contador <= 40));
            }
            else if (indice >= 41 && indice <= 80)
            {
                // Blocks 2 to 5 pass the index relative to the block start, so message numbers
                // restart at 0 in each block; example: indice 41 has relative index 1 and yields
                // 41, 42 and 43.
                tipo = 2;
                tamaniotexto = 32;
                numMensaje = ObtenerNumeroMensaje(indice - 40, 3);

                int numMensajeAux = numMensaje;
                int contador = 0;
                do
                {
                    lstIndices.Add(indice - contador);
                    contador += 1;

                    numMensajeAux = ObtenerNumeroMensaje(indice - 40 - contador, 3);
                }
                while ((numMensajeAux == numMensaje) && (indice - contador >= 41));


                numMensajeAux = numMensaje;
                contador = 0;
                do
                {
                    if (contador > 0)
                        lstIndices.Add(indice + contador);

                    contador += 1;
                    numMensajeAux = ObtenerNumeroMensaje(indice - 40 + contador, 3);
                    if (numMensajeAux != numMensaje)
                        break;
                }
                while ((indice + contador <= 80));
            }
            else if (indice >= 81 && indice <= 120)
            {
                tipo = 3;
                tamaniotexto = 20;
                // Blocks 3, 4 and 5 use groups of 6, 7 and 15; where 40 is not a multiple, the
                // last group is shorter, e.g. relative positions 37 to 40 in block 3.
                numMensaje = ObtenerNumeroMensaje(indice - 80, 6);

                int numMensajeAux = numMensaje;
                int contador = 0;
                do
                {
                    lstIndices.Add(indice - contador);
                    contador += 1;
                    numMensajeAux = ObtenerNumeroMensaje(indice - 80 - contador, 6);

                }
                while ((numMensajeAux == numMensaje) && (indice - contador >= 81));

                numMensajeAux = numMensaje;
                contador = 0;
                do
                {
                    if (contador > 0)
                        lstIndices.Add(indice + contador);

                    contador += 1;
                    numMensajeAux = ObtenerNumeroMensaje(indice - 80 + contador, 6);
                    if (numMensajeAux != numMensaje)
                        break;
                }
                while ((indice + contador <= 120));


            }
            else if (indice >= 121 && indice <= 160)
            {
                tipo = 4;
                tamaniotexto = 16;
                numMensaje = ObtenerNumeroMensaje(indice - 120, 7);
                int numMensajeAux = numMensaje;
                int contador = 0;
                do
                {
                    lstIndices.Add(indice - contador);
                    contador++;
                    numMensajeAux = ObtenerNumeroMensaje(indice - 120 - contador, 7);

                }
                while ((numMensajeAux == numMensaje) && (indice - contador >= 121));

                numMensajeAux = numMensaje;
                contador = 0;
                do
                {
                    if (contador > 0)
                        lstIndices.Add(indice + contador);

                    contador++;
                    numMensajeAux = ObtenerNumeroMensaje(indice - 120 + contador, 7);
                    if (numMensajeAux != numMensaje)
                        break;
                }
                while ((indice + contador <= 160));
            }
            else if (indice >= 161 && indice <= 200)
            {
                tipo = 5;
                tamaniotexto = 8;
                numMensaje = ObtenerNumeroMensaje(indice - 160, 15);
                int numMensajeAux = numMensaje;
                int contador = 0;
                do
                {
                    lstIndices.Add(indice - contador);
                    contador++;
                    numMensajeAux = ObtenerNumeroMensaje(indice - 160 - contador, 15);

                }
                while ((numMensajeAux == numMensaje) && (indice - contador >= 161));

                numMensajeAux = numMensaje;
                contador = 0;
                do
                {
                    if (contador > 0)
                        lstIndices.Add(indice + contador);

                    contador++;
                    // This block tests the message in the loop condition instead of breaking; the
                    // indices collected are the same as with the break used in the other blocks.
                    numMensajeAux = ObtenerNumeroMensaje(indice - 160 + contador, 15);
                }
                while ((numMensajeAux == numMensaje) && (indice + contador <= 200));

            }

            // Sorting puts the downward indices, which were added in descending order, before the
            // upward ones.
            lstIndices.Sort();
        }
        #endregion

        #region ObtenerNumeroMensaje
        /// <summary>
        /// Returns the zero-based group of a positive index for groups of numerotextos positions,
        /// which equals (indice - 1) / numerotextos. Example with 3: indices 1 to 3 give 0 and 4 to
        /// 6 give 1; index 0 gives -1, which the loops above treat as a different message.
        /// </summary>
        private static int ObtenerNumeroMensaje(int indice, int numerotextos)
        {
            int numMensaje;
            // The left side is integer division widened to decimal, so the test holds exactly when
            // indice divides evenly; the else branch takes Ceiling of an already truncated
            // quotient and so equals indice / numerotextos.
            if ((decimal)(indice / numerotextos) == (decimal)indice / (decimal)numerotextos)
                numMensaje = (indice / numerotextos) - 1;
            else
                numMensaje = (int)(Math.Ceiling((double)(indice / numerotextos)));

            return numMensaje;
        }
        #endregion

        #region ObtenerNumeroLogo
        /// <summary>
        /// Obtiene el número de orden del logo según el tipo de balanza y de display.
        /// </summary>
        /// <param name="idLogo"></param>
        /// <param name="tipoBalanza"></param>
        /// <param name="tipoDisplay"></param>
        /// <param name="conexion"></param>
        /// <param name="esColor"></param>
        /// <returns></returns>
        private static int ObtenerNumeroLogo(int idLogo, TIPO_BALANZA tipoBalanza, TIPO_DISPLAY tipoDisplay, IDbConnection conexion, bool esColor)
        {
            // The id is returned unchanged unless DatosComunes.DFS is set and the cached table has
            // a row for it with a parsable order in the chosen column.
            int iIdNuevo = idLogo;
            if (DatosComunes.DFS)
            {
                // The union of the five logo tables is read on first use and kept in the static
                // dtLogos, so later changes to those tables are not seen here.
                if (dtLogos == null)
                {
                    String strSQL = "select IdLogo, Orden500, OrdenL, OrdenStar, OrdenD900_12," +
                                    " OrdenD900_15, OrdenLP from sys_logos union select IdLogo, Orden500, " +
                                    "OrdenL, OrdenStar, OrdenD900_12, OrdenD900_15, null from dat_logos_articulo " +
                                    "union select IdLogo, Orden500, OrdenL, OrdenStar, OrdenD900_12, " +
                                    "OrdenD900_15, OrdenLP from dat_logos_impresion union select IdLogo, Orden500, " +
                                    "OrdenL, OrdenStar, OrdenD900_12, OrdenD900_15, null from dat_logos_inicio " +
                                    "union select IdLogo, Orden500, OrdenL, OrdenStar, OrdenD900_12, " +
                                    "OrdenD900_15, null from dat_logos_publicidad"; dtLogos = AccesoDatosGenerico.EjecutaQuery(conexion, strSQL).Tables[0];
                }

                // idLogo is written into the filter as a number; if the union holds several rows
                // for the same IdLogo with different orders, only the first is used.
                DataRow[] vDr = dtLogos.Select("IdLogo = " + idLogo);
                if (vDr.Length > 0)
                {
                    String columna = "Orden500";
                    // Colour logos pick a column by scale and display: D900 with TFT15 or TFT12
                    // has its own column, SERIE_H or D900 with TFT7 uses OrdenStar, and
                    // combinations not listed keep Orden500. Non-colour logos only tell SERIE_L
                    // and LP apart from the rest.
                    if (esColor)
                    {
                        if (tipoBalanza == TIPO_BALANZA.D900 && tipoDisplay == Balanza.TIPO_DISPLAY.TFT15)
                            columna = "OrdenD900_15";
                        else if (tipoBalanza == TIPO_BALANZA.D900 && tipoDisplay == Balanza.TIPO_DISPLAY.TFT12)
                            columna = "OrdenD900_12";
                        else if ((tipoBalanza == TIPO_BALANZA.SERIE_H || tipoBalanza == TIPO_BALANZA.D900) && tipoDisplay == Balanza.TIPO_DISPLAY.TFT7)
                            columna = "OrdenStar";
                        else if (tipoBalanza == TIPO_BALANZA.SERIE_L)
                            columna = "OrdenL";
                        else if (tipoBalanza == TIPO_BALANZA.LP)
                            columna = "OrdenLP";
                    }
                    else
                    {
                        if (tipoBalanza == TIPO_BALANZA.SERIE_L)
                            columna = "OrdenL";
                        else if (tipoBalanza == TIPO_BALANZA.LP)
                            columna = "OrdenLP";
                    }
                    // A NULL order converts to an empty string, which fails to parse, so the
                    // original id is kept; TryParse leaves 0 on failure, hence the explicit reset.
                    if (!int.TryParse(Convert.ToString(vDr[0][columna]), out iIdNuevo))
                        iIdNuevo = idLogo;
                }
            }

            return iIdNuevo;

        }
        #endregion

        #region TransformaTextoEnAlergenos
        /// <summary>
        /// Método que inserta en la cadena los separadores necesarios
        /// </summary>
        /// <param name="source"></param>
        /// <param name="oLog"></param>
        /// <param name="oConexion"></param>
        /// <param name="lstAlergenos"></param>
        /// <returns></returns>
        private static string TransformaTextoEnAlergenos(String source, LogApp oLog, IDbConnection oConexion, List<string> lstAlergenos)
        {
            // Returns the text with each listed allergen word wrapped in the configured start and
            // end markers; an exception is logged and the text marked up to that point is
            // returned.
            String resultado = source;

            try
            {
                // Without the allergen table, no marking is done and the markers are not loaded.
                if (!DatosComunes.Existe_dat_tabla_alergenos(oConexion))
                {
                    return source;
                }

                // The markers are read once per process; the flag is set even when the query
                // failed, in which case '[' and ']' remain.
                if (!bAlergenosObtenidos)
                {
                    ObtenerSeparadorAlergenos(oConexion, out iniAlergenos, out finAlergenos);
                    bAlergenosObtenidos = true;
                }
                if(lstAlergenos != null && lstAlergenos.Count > 0)
                {
                    if (!string.IsNullOrEmpty(resultado.Trim()))
                    {
                        foreach (String sAlergeno in lstAlergenos)
                        {
                            int AnteriorIndice = 0;
                            int IndiceActual = 0;
                            // Searches a lower-cased copy of the text with the allergen as given,
                            // so list entries must already be lower-case to match; the index found
                            // in the copy is applied to resultado directly.
                            while ((IndiceActual = resultado.ToLower().IndexOf(sAlergeno, AnteriorIndice, resultado.Length - AnteriorIndice)) >= 0)
                            {
                                // A match is wrapped only as a whole word: the characters after
                                // and before it must be separators as defined by esSeparador, or
                                // the end or start of the text.
                                bool bReemplazarCadena = true;
                                // Comprueba a la derecha del índice actual
                                if (IndiceActual + sAlergeno.Length < resultado.Length && !esSeparador(resultado[IndiceActual + sAlergeno.Length],iniAlergenos,finAlergenos))
                                {
                                    bReemplazarCadena = false;
                                }

                                // Si no es el primer carácter, comprueba a la izquierda del índice actual
                                else if (IndiceActual > 0 && !esSeparador(resultado[IndiceActual - 1],iniAlergenos,finAlergenos))
                                {
                                    bReemplazarCadena = false;
                                }

                                // Comprueba si la palabra ya tiene el formato alergenos en cuyo caso no hay que cambiarlo
                                else
                                {
                                    // Walks back from the match start down to index 0: meeting a
                                    // start marker before an end marker means the word sits inside
                                    // a marked span, so it is left alone.
                                    for (int i = IndiceActual; i >= 0; i--)
                                    {
                                        if (resultado[i] == iniAlergenos)
                                        {
                                            bReemplazarCadena = false;
                                            break;
                                        }
                                        else if ( resultado[i] == finAlergenos)
                                        {
                                            break;
                                        }
                                    }
                                }

                                // Example: 'leche, huevo' with 'leche' becomes '[leche], huevo'.
                                // Then 'huevo' at index 9 has ' ' before it, and the backward scan
                                // meets ']' first, so the text becomes '[leche], [huevo]'.
                                if (bReemplazarCadena)
                                {
                                    if (IndiceActual == 0)
                                    {
                                        // El alérgeno está al principio de la cadena
                                        resultado = iniAlergenos.ToString() + resultado.Substring(0, sAlergeno.Length) + finAlergenos.ToString() + resultado.Substring(sAlergeno.Length);
                                    }
                                    else
                                    {
                                        resultado = resultado.Substring(0, (IndiceActual)) + iniAlergenos.ToString() + resultado.Substring(IndiceActual, sAlergeno.Length) + finAlergenos.ToString() + resultado.Substring(IndiceActual + sAlergeno.Length);
                                    }
                                    // Adding 2 skips the two inserted markers, so the search
                                    // resumes just after the new end marker; for 'leche' at 0 it
                                    // resumes at 7.
                                    AnteriorIndice = IndiceActual + sAlergeno.Length + 2;
                                }
                                else
                                {
                                    // A rejected match moves the search past the whole word, so
                                    // the next search starts after it.
                                    AnteriorIndice = IndiceActual + (sAlergeno.Length);
                                }
                            }
                        }
                    }

                }

               
            }
            catch (Exception ex)
            {
                oLog.GuardaLog(ex.Message, ex.StackTrace);
            }
            return resultado;
        }
        #endregion

        #region TransformaTextoEnAlergenos LP
        /// <summary>
        /// Método que inserta en la cadena los separadores necesarios
        /// </summary>
        /// <param name="texto"></param>
        /// <param name="oLog"></param>
        /// <param name="lstAlergenos"></param>
        /// <returns></returns>
        private static string TransformaTextoEnAlergenoLP(String texto, LogApp oLog, List<string> lstAlergenos)
        {
            // Marks allergens for LP scales with the 0x17 character as both start and end marker;
            // unlike TransformaTextoEnAlergenos, it checks for no allergen table and reads no
            // configured markers.
            String resultado = texto;
            char car = Convert.ToChar(0x17);

            //Reemplazos de alérgenos existentes en el texto, lista de [inicioAlergeno,finAlergeno]
            List<int[,]> arryReemplazos = new List<int[,]>();

            try
            {
                if (lstAlergenos != null && lstAlergenos.Count > 0)
                {
                    if (!string.IsNullOrEmpty(resultado.Trim()))
                    {
                        foreach (String sAlergeno in lstAlergenos)
                        {
                            int AnteriorIndice = 0;
                            int IndiceActual = 0;
                            // Same rule as in TransformaTextoEnAlergenos: the lower-cased copy is
                            // searched with the entry as given, and the index found is applied to
                            // resultado.
                            while ((IndiceActual = resultado.ToLower().IndexOf(sAlergeno, AnteriorIndice, resultado.Length - AnteriorIndice)) >= 0)
                            {
                                bool bReemplazarCadena = true;

                                // Comprobado que este indice no esta en los reemplazos
                                foreach (int[,] iReemplazo in arryReemplazos)
                                {
                                    int inicioReemplazo = iReemplazo[0, 0];
                                    int finReemplazo = iReemplazo[0, 1];

                                    // Since both markers are the same character, a marked span
                                    // cannot be found by scanning back; instead, a match starting
                                    // inside a span wrapped earlier in this call is skipped. Spans
                                    // present before the call are not recorded.
                                    if (IndiceActual >= inicioReemplazo && IndiceActual <= finReemplazo)
                                    {
                                        bReemplazarCadena = false;
                                    }
                                }

                                // The whole-word test also counts 0x17 as a separator, so a word
                                // next to an existing marker still qualifies.
                                if (bReemplazarCadena)
                                {
                                    // Comprueba a la derecha del índice actual
                                    if (IndiceActual + sAlergeno.Length < resultado.Length && !esSeparador(resultado[IndiceActual + sAlergeno.Length], car, car))
                                    {
                                        bReemplazarCadena = false;
                                    }

                                    // Si no es el primer carácter, comprueba a la izquierda del índice actual
                                    else if (IndiceActual > 0 && !esSeparador(resultado[IndiceActual - 1], car, car))
                                    {
                                        bReemplazarCadena = false;
                                    }
                                }

                                if (bReemplazarCadena)
                                {
                                    if (IndiceActual == 0)
                                    {
                                        // El alérgeno está al principio de la cadena
                                        resultado = car.ToString() + resultado.Substring(0, sAlergeno.Length) + car.ToString() + resultado.Substring(sAlergeno.Length);
                                    }
                                    else
                                    {
                                        resultado = resultado.Substring(0, (IndiceActual)) + car.ToString() + resultado.Substring(IndiceActual, sAlergeno.Length) + car.ToString() + resultado.Substring(IndiceActual + sAlergeno.Length);
                                    }
                                    // The recorded span covers the word and both markers, from
                                    // IndiceActual to IndiceActual + length + 1.
                                    AnteriorIndice = IndiceActual + sAlergeno.Length + 2;

                                    // Sumando 2 al inicio y final de los anteriores alergenos reemplazos
                                    for (int cont = 0; cont < arryReemplazos.Count; cont++)
                                    {
                                        // Spans after the insertion point move right by 2 for the
                                        // two inserted markers. Example: 'soja, leche' with
                                        // 'leche' then 'soja' records [6,12] for leche; wrapping
                                        // soja at 0 then moves that span to [8,14].
                                        int[,] iReemplazo = arryReemplazos[cont];
                                        int inicioReemplazo = iReemplazo[0, 0];
                                        if (IndiceActual < inicioReemplazo)
                                        {
                                            arryReemplazos[cont][0, 0] = arryReemplazos[cont][0, 0] + 2;
                                            arryReemplazos[cont][0, 1] = arryReemplazos[cont][0, 1] + 2;
                                        }
                                    }

                                    // Guardando el inicio y fin del reemplazo actual
                                    int[,] iNuevo = new int[1, 2] { { IndiceActual, AnteriorIndice - 1 } };
                                    arryReemplazos.Add(iNuevo);
                                }
                                else
                                {
                                    AnteriorIndice = IndiceActual + (sAlergeno.Length);
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                oLog.GuardaLog(ex.Message, ex.StackTrace);
            }
            return resultado;
        }
        #endregion

        #region ObtenerSeparadorAlergenos
        /// <summary>
        /// Fills the markers from the IniAlergenos and FinAlergenos columns of the current
        /// company's dat_empresa row.
        /// </summary>
        private static void ObtenerSeparadorAlergenos(IDbConnection oConexion, out char IniAlergeno, out char FinAlergeno)
        {
            // The defaults are assigned before the query so that they remain when the empty catch
            // swallows an error, for example when the columns do not exist.
            IniAlergeno = '[';
            FinAlergeno = ']';
            // Problema, en Access no existe el campo IniAlergenos y FinAlergenos
            try
            {
                String strSQL = "Select IniAlergenos, FinAlergenos from dat_empresa where IdEmpresa=" + ConfiguracionApp.ID_EMPRESA;
                DataTable dt = AccesoDatosGenerico.EjecutaQuery(oConexion, strSQL).Tables[0];
                if (dt != null && dt.Rows.Count > 0)
                {
                    char c1 = '\0';
                    // char.TryParse accepts only a one-character string, so a NULL, empty or
                    // longer value keeps the default marker.
                    if (char.TryParse(Convert.ToString(dt.Rows[0]["IniAlergenos"]), out c1))
                    {
                        IniAlergeno = c1;
                    }

                    char c2 = '\0';
                    if (char.TryParse(Convert.ToString(dt.Rows[0]["FinAlergenos"]), out c2))
                    {
                        FinAlergeno = c2;
                    }
                }

            }
            catch
            {
            }
        }
        #endregion

        #region esSeparador
        /// <summary>
        /// Word-boundary test for the allergen methods: space, comma, semicolon, period and both
        /// parentheses always separate, and so do the two given markers; any other character,
        /// including tabs and line breaks, does not.
        /// </summary>
        private static bool esSeparador(char sep, char IniAlergenos, char FinAlergenos)
        {
            switch (sep)
            {
                case ' ':case ',':case ';':case '.':
                case ')':case '(':
                    return true;
                default:
                    return sep == IniAlergenos || sep == FinAlergenos;
            }
        }
        #endregion
        
        #region BuscaTextoExtendidoDeArticulo
        /// <summary>
        /// Returns the first result table with all dat_txtextendido columns for the given
        /// IdTextoExtendido; the id is written into the SQL text as a number.
        /// </summary>
        private static DataTable BuscaTextoExtendidoDeArticulo(int idTextExt, IDbConnection oConexion)
        {
            String strSQL = "select * from dat_txtextendido where "
                      + " IdTextoExtendido = " + idTextExt;
            return AccesoDatosGenerico.EjecutaQuery(oConexion, strSQL).Tables[0];
        }

        #endregion

        #region BuscarArticulosDePack
        /// <summary>
        /// Returns the first result table with the dat_articulo_pack rows of the given pack; the id
        /// is written into the SQL text as a number.
        /// </summary>
        private static DataTable BuscarArticulosDePack(int idPack, IDbConnection oConexion)
        {
            String strSQL = "SELECT * from dat_articulo_pack WHERE IdPack = " + idPack + ";";
            return AccesoDatosGenerico.EjecutaQuery(oConexion, strSQL).Tables[0];
        }
        #endregion

        #region ObtenerTrazabilidadPDF417

        /// <summary>
        /// Obtiene el valor del campo TrazabilidadPDF417 de la configuración de esta balanza
        /// </summary>
        /// <param name="idBalanza"></param>
        /// <param name="idTienda"></param>
        /// <param name="idEmpresa"></param>
        /// <param name="oConexion"></param>
        /// <returns></returns>
        static int ObtenerTrazabilidadPDF417(Int32 idBalanza, Int32 idTienda, Int32 idEmpresa, IDbConnection oConexion)
        {
            // Joins the scale to its configuration through IdConfiguracion and filters on scale,
            // shop and company.
            String strSQL = "SELECT c.TrazabilidadPDF417 FROM dat_balanza b, dat_configuracion c WHERE b.IdConfiguracion=c.IdConfiguracion" +
                        " and b.IdBalanza=" + idBalanza + " and b.IdTienda=" + idTienda + " and b.IdEmpresa=" + idEmpresa;

            // A scale whose configuration profile is not stored has no PDF417 traceability.
            DataRowCollection filas = AccesoDatosGenerico.EjecutaQuery(oConexion, strSQL).Tables[0].Rows;
            return filas.Count == 0 ? 0 : (int)filas[0][0];
        }
        #endregion ObtenerTrazabilidadPDF417

        #endregion
    }


    /// <summary>
    /// Clase encargada de generar la información de registros de logos de display azul, de manera que puedan pasar a ser enviadas por el puerto serie.
    /// </summary>
    class GeneradorRegistrosLogos
    {
        /// <summary>
        /// Dirección de memoria inicial de los logos (0x78000).
        /// </summary>
        private const int DIR_INICIAL_DISPLAYAZUL = 0x78000;

        /// <summary>
        /// Número de bytes de datos por registro.
        /// </summary>
        private const int NBYTESLINEA_DISPLAYAZUL = 16;

        /// <summary>
        /// 32 hex characters make up the 16 data bytes (NBYTESLINEA_DISPLAYAZUL) of one S2 record.
        /// </summary>
        private const int LONGITUD_LINEA_DISPLAYAZUL = 32;

        /// <summary>
        /// ArrRegistros hands out this same instance, so its contents change on the next build.
        /// </summary>
        private static ArrayList arrRegistros = new ArrayList();

        /// <summary>
        /// ArrayList con los registros de Información de logos.
        /// </summary>
        public static ArrayList ArrRegistros
        {
            get { return GeneradorRegistrosLogos.arrRegistros; }
        }

        /// <summary>
        /// Este método obtiene en hexadecimal la información de color de un bitmap, con los bits invertidos.
        /// </summary>
        /// <param name="oBmp"></param>
        /// <returns></returns>
        public static string ObtenerDatosBmp(Bitmap oBmp)
        {
            string sResultado = string.Empty;
            // Treats the bitmap as one bit per pixel: a width of 40 gives 5 bytes per row, and any
            // remainder of the width below 8 is dropped.
            int iAnchoBytes = oBmp.Width / 8;
            // BMP rows are padded to multiples of 4 bytes; for 5 bytes per row, ((5 + 3) / 4) * 4
            // - 5 = 3 padding bytes are skipped after each row.
            int iLongFinLinea = (((iAnchoBytes + 3) / 4) * 4) - iAnchoBytes;

            // BMP stores rows bottom-up, so writing starts at the slot of the bottom row, and each
            // finished row moves back two rows to the start of the row above.
            int ipos = ((System.Convert.ToInt32(oBmp.Height) - 1) * iAnchoBytes);
            int j = 0;
            string[] strBin = new string[iAnchoBytes * oBmp.Height];

            MemoryStream ms = new MemoryStream();
            oBmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            // 62 is where pixel data begins in a BMP with the 14-byte file header, the 40-byte
            // info header and a two-entry colour table of 8 bytes, the layout of a one-bit image.
            ms.Position = 62;
            // Ends when ipos goes negative: after the top row, ipos is iAnchoBytes minus 2 ×
            // iAnchoBytes. Example for 16×2 pixels: the bottom row fills slots 2 and 3, then the
            // top row fills 0 and 1.
            while (ms.CanRead && ipos >= 0)
            {
                // Each byte is bit-inverted before formatting, so set and clear pixels swap
                // relative to the BMP data.
                byte c = (byte)~(byte)ms.ReadByte();
                string sval = c.ToString("X2");
                strBin[ipos] = sval;
                j++;
                ipos++;
                if (j == iAnchoBytes)
                {
                    j = 0;
                    ipos -= (iAnchoBytes * 2);
                    ms.Position += iLongFinLinea;
                }
            }

            // The result has two hex digits per byte, top row first, and is 2 × iAnchoBytes ×
            // Height characters long.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < strBin.Length; i++)
            {
                sb.Append(strBin[i]);
            }
            sResultado = sb.ToString();

            return sResultado;
        }

        /// <summary>
        /// Este método a partir de un dataTable correspondiente a los datos de los logos de display de 7 pulgadas LCD(blanco y negro ),
        /// parsea a líneas la información de dirección de memoria, CRC, bytes por línea... 
        /// rellenando el arrayList arrRegistros
        /// </summary>
        /// <param name="dtLogos"></param>
        public static void GuardaInformacionLogosDisplayL(DataTable dtLogos)
        {
            // Each call rebuilds the whole list from dtLogos: start record, one count record, 10
            // header records, the data records and the end record.
            arrRegistros.Clear();

            // Línea de comienzo
            string lineaAux = "S707000048455820F3";
            // Fixed start record, added as is.
            arrRegistros.Add(lineaAux);

            string logosLineaEnvio = string.Empty;
            string cabecerasLogosLineaEnvio = string.Empty;
            string logosCabeceraLineaEnvio = string.Empty;

            int iContLogosInsertados = 0;
            // 176 = 16 bytes for the count record + 40 headers × 4 bytes; GetCabeceraLogo advances
            // this running address, so each found logo gets the data address that follows the
            // previous logo.
            int dirMemoria = DIR_INICIAL_DISPLAYAZUL + 176; // Los datos van tras la línea de número de logos y las 40 cabeceras

            // Logos de las posiciones 10-19 y 60-89 (OrdenL)
            for (int iNumLogo = 10; iNumLogo <= 19; iNumLogo++)
            {
                // Slots 10 to 19 and 60 to 89 give exactly the 40 header positions; a slot with no
                // row gets an all-zero header and no data, and only found logos advance
                // dirMemoria.
                DataRow[] vDr = dtLogos.Select("OrdenL = " + iNumLogo);
                if (vDr.Length > 0)
                {
                    // By the code, logosLineaEnvio collects the 8-character headers and
                    // logosCabeceraLineaEnvio the bitmap data.
                    cabecerasLogosLineaEnvio = GetCabeceraLogo(iContLogosInsertados, vDr[0], ref dirMemoria);
                    logosCabeceraLineaEnvio += GetDatosLogo32(vDr[0]);

                    iContLogosInsertados++;
                }
                else
                {
                    // Inválido
                    cabecerasLogosLineaEnvio = "00000000";
                }
                logosLineaEnvio += cabecerasLogosLineaEnvio;
            }
            for (int iNumLogo = 60; iNumLogo <= 89; iNumLogo++)
            {
                DataRow[] vDr = dtLogos.Select("OrdenL = " + iNumLogo);
                if (vDr.Length > 0)
                {
                    cabecerasLogosLineaEnvio = GetCabeceraLogo(iContLogosInsertados, vDr[0], ref dirMemoria);
                    logosCabeceraLineaEnvio += GetDatosLogo32(vDr[0]);

                    iContLogosInsertados++;
                }
                else
                {
                    // Inválido
                    cabecerasLogosLineaEnvio = "00000000";
                }
                logosLineaEnvio += cabecerasLogosLineaEnvio;
            }

            // Línea con el número de logos
            dirMemoria = DIR_INICIAL_DISPLAYAZUL;
            // The count record is the logo count in two hex digits plus 30 zeros, one line at the
            // base address. With 2 logos the checksum is 0xFF - (0x14 + 0x07 + 0x80 + 0x02) =
            // 0x62. The headers that follow take 10 records from base + 16 to base + 176, where
            // the data addresses computed above begin.
            dirMemoria = ProcesaLineasS2((iContLogosInsertados.ToString("X2") + 0.ToString("D30")), dirMemoria);

            // Cabecera de logos
            dirMemoria = ProcesaLineasS2(logosLineaEnvio, dirMemoria);

            // Datos de los logos
            dirMemoria = ProcesaLineasS2(logosCabeceraLineaEnvio, dirMemoria);

            // Línea de fin
            string lineaEnd = "S80401429028";
            // Fixed end record closes the list.
            arrRegistros.Add(lineaEnd);
        }

        /// <summary>
        /// Este método calcula el CRC de una línea en hexadecimal.
        /// </summary>
        /// <param name="lineaCRC"></param>
        /// <returns></returns>
        private static string CalculaCRC(string lineaCRC)
        {
            int iPotenciaBase16 = 0;

            int sum = 0;

            string strLinea = lineaCRC;

            // Adds the byte values of the hex pairs, keeps the low 8 bits and subtracts them from
            // 0xFF, the S-record checksum over count, address and data; a trailing odd character
            // is ignored.
            for (int i = 1; i <= lineaCRC.Length / 2; i++)
            {
                iPotenciaBase16 = ConvertirDecimalCadenaHexadecimal(strLinea.Substring(0, 2));
                sum += iPotenciaBase16;
                strLinea = strLinea.Substring(2);
            }
            // Example: a sum of 0x19D keeps 0x9D, giving 0xFF - 0x9D = 0x62.
            int mod256 = sum & 0xff;
            return (0xff - mod256).ToString("X2");
        }

        /// <summary>
        /// Este método obtiene la cabecera de un logo (ancho, alto y dirección de memoria) y avanza la dirección de memoria
        /// según el tamaño del logo.
        /// </summary>
        /// <param name="numeroRealLogo"></param>
        /// <param name="drLogo"></param>
        /// <param name="dirMemoriaLogo"></param>
        /// <returns></returns>
        private static string GetCabeceraLogo(int numeroRealLogo, DataRow drLogo, ref int dirMemoriaLogo)
        {
            // Cabecera: AAHHDDDD
            //* AA ancho del logo
            //* HH alto del logo
            //* DDDD dígitos inferiores de la dirección de memoria
            string scabeceraCalculada = string.Empty;

            // Ancho del logo
            int logoAnchoBytes = 0;
            // AnchoL is divided by 8 below to get bytes per row, so it is used as a width in bits;
            // a value that fails to parse becomes 0.
            if (int.TryParse(drLogo["AnchoL"].ToString(), out logoAnchoBytes))
            {
            }
            // X2 gives exactly two digits only for values up to 255.
            string sLogoAnchoBytes = logoAnchoBytes.ToString("X2");

            // Alto del logo
            int logoAltoBytes = 0;
            if (int.TryParse(drLogo["AltoL"].ToString(), out logoAltoBytes))
            {
            }
            string sLogoAltoBytes = logoAltoBytes.ToString("X2");

            // 4 dígitos hexadecimales inferiores de la dirección (máscara 0x7FFF)
            int iValorComun = dirMemoriaLogo & 0x7FFF;
            // Example: the first logo's address 0x78000 + 176 = 0x780B0, masked with 0x7FFF, is
            // 0xB0; X6 gives '0000B0' and Substring(2, 4) keeps '00B0'.
            string sValorComun = iValorComun.ToString("X6");
            sValorComun = sValorComun.Substring(2, 4);

            string logoLineaEnvio = sLogoAnchoBytes + sLogoAltoBytes + sValorComun;

            // Example: AnchoL 64 and AltoL 32 give the header '402000B0' and move the address on
            // by 8 × 32 = 256 bytes.
            int iOperArits = logoAnchoBytes / 8; // Bytes por fila del logo
            iOperArits = iOperArits * logoAltoBytes; // Bytes por fila x alto del logo
            dirMemoriaLogo = dirMemoriaLogo + iOperArits;

            return logoLineaEnvio;
        }

        /// <summary>
        /// Este método divide los datos en líneas S2 (S2 + número de bytes + dirección + datos + CRC) de LONGITUD_LINEA_DISPLAYAZUL
        /// caracteres de datos, rellenando con ceros la última, y las añade a arrRegistros.
        /// Devuelve la dirección de memoria siguiente a la última línea.
        /// </summary>
        /// <param name="lineaLogoAux"></param>
        /// <param name="dirMemoria"></param>
        /// <returns></returns>
        private static int ProcesaLineasS2(string lineaLogoAux, int dirMemoria)
        {
            // Cuts the hex string into 32-character chunks and pads only the last one with '0'.
            // Each chunk becomes 'S2' + byte count 14 + six-digit address + data + checksum, and
            // the address moves on by 16. Empty input adds nothing and returns the address
            // unchanged.
            try
            {
                // Número de bytes de la línea: 3 de dirección + 16 de datos + 1 de CRC
                int bytesContenido = 20;

                string lineaLogoFormateada = string.Empty;


                while (lineaLogoAux.Length > 0)
                {
                    if (lineaLogoAux.Length < LONGITUD_LINEA_DISPLAYAZUL)
                    {
                        int iNumeroCeros = LONGITUD_LINEA_DISPLAYAZUL - lineaLogoAux.Length;
                        string strCerosRelleno = new string ('0', iNumeroCeros);
                        lineaLogoFormateada = lineaLogoAux + strCerosRelleno;
                        lineaLogoAux = string.Empty;
                    }
                    else
                    {
                        lineaLogoFormateada = lineaLogoAux.Substring(0, LONGITUD_LINEA_DISPLAYAZUL);
                        lineaLogoAux = lineaLogoAux.Substring(LONGITUD_LINEA_DISPLAYAZUL);
                    }
                    // The X6 address supplies the 3 address bytes counted in bytesContenido.
                    string lineFormatedData = bytesContenido.ToString("X2") + dirMemoria.ToString("X6") + lineaLogoFormateada;
                    // The checksum covers count, address and data, not the 'S2' prefix.
                    string lineFormatedData2 = CalculaCRC(lineFormatedData);
                    string lineFormatedData3 = "S2" + lineFormatedData + lineFormatedData2;
                    arrRegistros.Add(lineFormatedData3);
                    // Dirección de memoria de la siguiente línea
                    dirMemoria += NBYTESLINEA_DISPLAYAZUL;
                }
            }
            catch
            {
            }

            // An exception ends the loop silently; the returned address then reflects only the
            // records already added.
            return dirMemoria;
        }

        /// <summary>
        /// Este método obtiene en hexadecimal los datos del logo, rellenados hasta un múltiplo de LONGITUD_LINEA_DISPLAYAZUL.
        /// </summary>
        /// <param name="drLogo"></param>
        /// <returns></returns>
        private static string GetDatosLogo32(DataRow drLogo)
        {
            string sDatosLogo = string.Empty;

            // BmpL must hold image file bytes that Bitmap can load; the hex layout comes from
            // ObtenerDatosBmp.
            using (Bitmap oBmpLogo = new Bitmap(new MemoryStream((byte[])drLogo["BmpL"])))
                sDatosLogo = Convert.ToString(ObtenerDatosBmp(oBmpLogo));

            int longSDatosLogo = sDatosLogo.Length;

            // Pads to whole 32-character lines so each logo's data starts on a fresh record; for
            // example, 8 characters get 24 zeros.
            if (longSDatosLogo % LONGITUD_LINEA_DISPLAYAZUL != 0)
            {
                int ilongLogoRelleno = ((longSDatosLogo / LONGITUD_LINEA_DISPLAYAZUL) + 1) * LONGITUD_LINEA_DISPLAYAZUL;
                ilongLogoRelleno = ilongLogoRelleno - longSDatosLogo;

                sDatosLogo = sDatosLogo + new string('0', ilongLogoRelleno);
            }

            return sDatosLogo;
        }

        /// <summary>
        /// Este método obtiene el valor entero de una cadena hexadecimal de 2 dígitos
        /// </summary>
        /// <param name="cadena"></param>
        /// <returns></returns>
        private static int ConvertirDecimalCadenaHexadecimal(string cadena)
        {
            // Reads the first two characters as hex: upper-case A to F map to 10 to 15 and digits
            // parse normally, while any other character, including lower-case a to f, counts as 0
            // because TryParse leaves 0 on failure. Example: '9B' gives 9 × 16 + 11 = 155.
            string valor = string.Empty;
            int primeraPotencia = 0, segundaPotencia = 0;
            int totalHex = 0;

            for (int i = 1; i <= 2; i++)
            {
                valor = cadena.Substring(i - 1, 1);
                switch (valor)
                {
                    case "A": primeraPotencia = 10; break;
                    case "B": primeraPotencia = 11; break;
                    case "C": primeraPotencia = 12; break;
                    case "D": primeraPotencia = 13; break;
                    case "E": primeraPotencia = 14; break;
                    case "F": primeraPotencia = 15; break;
                    default:
                        int.TryParse(valor, out primeraPotencia);
                        break;
                }
                // Only the first digit is weighted by 16; the second is added as is.
                if (i == 1)
                    primeraPotencia = primeraPotencia * 16;
                totalHex = totalHex + primeraPotencia;
            }

            return totalHex;
        }
    }
}

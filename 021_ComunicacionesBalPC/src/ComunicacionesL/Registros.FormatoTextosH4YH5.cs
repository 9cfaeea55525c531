/*
 * Turns the extra texts of one item row into fixed 130-position records for the scale, one list
 * entry per record, both when adding an item (bAlta true) and when removing it. Each record starts
 * with a header: a prefix carrying the record type, the item id in six positions, a one-character
 * flag and a two-digit sequence number. Text slots follow the header. GenerarH4 and
 * GenerarH4_EnBytes pack up to four texts of 24 positions per record, each after its own two-digit
 * index. GenerarH5_EnBytes packs up to two texts of 48 positions. In every method the flag is '1'
 * only on the last record of the returned list, and text fitting goes through TransformarTextos or
 * TransformarTextos2, padding through FuncionesComunes.RellenarCadenaConBlancos and the scale
 * type's text total through LimitacionesDatos.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using FuncionesCom;
namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        /// <summary>
        /// Returns the H4 records as strings, with sDirLogica and sGrupo placed around H4 in the
        /// prefix. The last-record flag is set by replacing character 12. That character is the
        /// flag only when sDirLogica and sGrupo together take four characters, giving a
        /// six-character prefix followed by the six-character id. With that prefix the header is 15
        /// characters, and four slots of 2 + 24 bring a full record to 119 before it is padded to
        /// 130.
        /// </summary>
        public static List<string> GenerarH4(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica,string sGrupo,DataRow drArticulo, bool bAlta, IDbConnection oConexion, LogApp oLog)
        {

            List<string> aMensajesH4 = new List<string>();
            StringBuilder sBuilderMensaje = new StringBuilder();
            // Sequence number of the next record, written with "D2", so the first record carries
            // 01, the second 02 and so on.
            int iCorrelativo = 1;

            // Adding: only texts whose column exists and whose value is non-empty are sent, packed
            // four to a record in the order they are found.
            if (bAlta)
            {
                // Number of texts already placed in the current record; 0 means the next text
                // found must first write a new header.
                int iContador=0;
                // The bound is the scale type's total text count, read from LimitacionesDatos
                // again on each pass. Columns are probed by their 1-based name (Texto1, Texto2,
                // …), while iContador2 is the 0-based index sent to the scale.
                for (int iContador2 = 0; iContador2 < LimitacionesDatos.Obtener(oTipoBalanza, oConexion, oLog).Textos.CantidadTotal; iContador2++)
                {
                    // A missing column or a null or empty value skips the text without using up a
                    // slot, and later texts still keep their own index numbers.
                    if ((drArticulo.Table.Columns.Contains("Texto" + (iContador2 + 1)))
                        && (!string.IsNullOrEmpty(Convert.ToString(drArticulo["Texto" + (iContador2 + 1)]))))
                    {
                        if (iContador == 0)
                        {
                            // Header of a new record; it is written only when the first text of
                            // that record is found, so no header-only record is produced.
                            sBuilderMensaje.Append(sDirLogica + "H4" + sGrupo);
                            // Item id formatted as a six-character field by
                            // ConvertirEnteroEnCadena.
                            sBuilderMensaje.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                            //H4>nHLL>SSS>aaaa>Acc(000)>CS(00)>
                            sBuilderMensaje.Append("0");

                            // The number is used and then advanced right away, so each record
                            // started gets the next value.
                            sBuilderMensaje.Append(iCorrelativo.ToString("D2"));
                            iCorrelativo++;
                        }
                        //H4>nHLL>SSS>aaaa>Acc(000)>CS(00)>00mmmmmmmm… 01mmmmmm… 02mmmmmm… 03mmmmmm…<LF>
                        sBuilderMensaje.Append(iContador2.ToString("D2"));
                        // The slot index is the text's own position, not its place within the
                        // record: with Texto1 and Texto3 filled, the record holds 00 and then 02.
                        // TransformarTextos fits the text itself to 24 positions.
                        sBuilderMensaje.Append(
                            TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto" + (iContador2 + 1)]), 24, true, true, oConexion, oLog));
                        iContador++;
                        
                        // The fourth text closes the record, which is padded and stored, and a new
                        // builder is started. For example, six filled texts give one full record
                        // and a second one with two texts.
                        if (iContador == 4)
                        {
                            aMensajesH4.Add(FuncionesComunes.RellenarCadenaConBlancos(sBuilderMensaje.ToString(), 130, oLog));
                            sBuilderMensaje = new StringBuilder();
                            iContador = 0;
                        }
                    }
                }

                // Stores a partly filled record. The builder is empty here only when no text was
                // found or when the last record was closed at exactly four texts.
                if (!string.IsNullOrEmpty(sBuilderMensaje.ToString()))
                {
                    aMensajesH4.Add(FuncionesComunes.RellenarCadenaConBlancos(sBuilderMensaje.ToString(), 130, oLog));
                }

                if (aMensajesH4.Count > 0)
                {
                    // Marks the last record by putting '1' at position 12 and keeping the rest
                    // unchanged. When no text was found, the list stays empty and is returned as
                    // it is.
                    aMensajesH4[aMensajesH4.Count - 1] = aMensajesH4[aMensajesH4.Count - 1].Substring(0, 12) + "1"
                        + aMensajesH4[aMensajesH4.Count - 1].Substring(13, aMensajesH4[aMensajesH4.Count - 1].Length - 13);
                }
            }
            else //Baja articulo. Damos baja de N textos... De uno en uno porque no nos vale con ir recorriendo de 4 en 4 los textos en los que hubiera datos
            {
                // Removing: each of the twenty entries is its two-digit index followed by the
                // text, so an entry two characters long stands for an empty text. A database null
                // converts to an empty string here.
                List<string> aTextos = new List<string>();

                int iNumTextos = 0;

                // Texto1 to Texto20 are all read by name whatever the scale type's total, so the
                // row's table must have all twenty columns; reading an absent column by name
                // throws.
                aTextos.Add("00" + Convert.ToString(drArticulo["Texto1"]));
                aTextos.Add("01" + Convert.ToString(drArticulo["Texto2"]));
                aTextos.Add("02" + Convert.ToString(drArticulo["Texto3"]));
                aTextos.Add("03" + Convert.ToString(drArticulo["Texto4"]));
                aTextos.Add("04" + Convert.ToString(drArticulo["Texto5"]));
                aTextos.Add("05" + Convert.ToString(drArticulo["Texto6"]));
                aTextos.Add("06" + Convert.ToString(drArticulo["Texto7"]));
                aTextos.Add("07" + Convert.ToString(drArticulo["Texto8"]));
                aTextos.Add("08" + Convert.ToString(drArticulo["Texto9"]));
                aTextos.Add("09" + Convert.ToString(drArticulo["Texto10"]));
                aTextos.Add("10" + Convert.ToString(drArticulo["Texto11"]));
                aTextos.Add("11" + Convert.ToString(drArticulo["Texto12"]));
                aTextos.Add("12" + Convert.ToString(drArticulo["Texto13"]));
                aTextos.Add("13" + Convert.ToString(drArticulo["Texto14"]));
                aTextos.Add("14" + Convert.ToString(drArticulo["Texto15"]));
                aTextos.Add("15" + Convert.ToString(drArticulo["Texto16"]));
                aTextos.Add("16" + Convert.ToString(drArticulo["Texto17"]));
                aTextos.Add("17" + Convert.ToString(drArticulo["Texto18"]));
                aTextos.Add("18" + Convert.ToString(drArticulo["Texto19"]));
                aTextos.Add("19" + Convert.ToString(drArticulo["Texto20"]));
                // Finds the position of the last non-empty text. That position, not how many
                // texts are filled, decides how many records follow and which flag each one
                // gets. With only Texto9 filled, it is 9, so the records for 00–03, 04–07 and
                // 08 onwards are built.
                for (int iContador = 0; iContador < aTextos.Count; iContador++)
                {
                    if (aTextos[iContador].Length > 2)
                    {
                        iNumTextos = iContador + 1;
                    }
                }

                // The first record is always built, and indexes 00–03 are sent even when their
                // texts are empty.
                sBuilderMensaje = new StringBuilder();
                sBuilderMensaje.Append(sDirLogica + "H4" + sGrupo);
                sBuilderMensaje.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));

                // '0' tells the scale that more records follow, which happens when a text past
                // the fourth is filled; otherwise this record is the last.
                if (iNumTextos > 4)
                {
                    sBuilderMensaje.Append("0");
                }
                else
                {
                    sBuilderMensaje.Append("1");
                }

                sBuilderMensaje.Append(iCorrelativo.ToString("D2"));
                iCorrelativo++;

                // All four slots are written, the empty ones with whatever TransformarTextos
                // returns for an empty text.
                for (int iContador = 0; iContador < 4; iContador++)
                {
                    sBuilderMensaje.Append(aTextos[iContador].Substring(0,2));
                    sBuilderMensaje.Append(TransformarTextos(oTipoBalanza, aTextos[iContador].Substring(2), 24, true, true, oConexion, oLog));
                }
                aMensajesH4.Add(FuncionesComunes.RellenarCadenaConBlancos(sBuilderMensaje.ToString(), 130, oLog));

                // A second record, with indexes 04–07, is built only when a text past the fourth
                // is filled. Its flag is '0' when a text past the eighth is filled.
                if (iNumTextos > 4)
                {
                    sBuilderMensaje = new StringBuilder();
                    sBuilderMensaje.Append(sDirLogica + "H4" + sGrupo);
                    sBuilderMensaje.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                    if (iNumTextos > 8)
                    {
                        sBuilderMensaje.Append("0");
                    }
                    else
                    {
                        sBuilderMensaje.Append("1");
                    }
                    sBuilderMensaje.Append(iCorrelativo.ToString("D2"));
                    iCorrelativo++;
                    for (int iContador = 4; iContador < 8; iContador++)
                    {
                        sBuilderMensaje.Append(aTextos[iContador].Substring(0, 2));
                        sBuilderMensaje.Append(TransformarTextos(oTipoBalanza, aTextos[iContador].Substring(2), 24, true, true, oConexion, oLog));
                    }
                    aMensajesH4.Add(FuncionesComunes.RellenarCadenaConBlancos(sBuilderMensaje.ToString(), 130, oLog));

                    // A third record is built when a text past the eighth is filled. It always
                    // carries indexes 08 and 09.
                    if (iNumTextos > 8)
                    {
                        sBuilderMensaje = new StringBuilder();
                        sBuilderMensaje.Append(sDirLogica + "H4" + sGrupo);
                        sBuilderMensaje.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                        if (iNumTextos > 12)
                        {
                            sBuilderMensaje.Append("0");
                        }
                        else
                        {
                            sBuilderMensaje.Append("1");
                        }
                        sBuilderMensaje.Append(iCorrelativo.ToString("D2"));
                        iCorrelativo++;
                        sBuilderMensaje.Append(aTextos[8].Substring(0, 2));
                        sBuilderMensaje.Append(TransformarTextos(oTipoBalanza, aTextos[8].Substring(2), 24, true, true, oConexion, oLog));
                        sBuilderMensaje.Append(aTextos[9].Substring(0, 2));
                        sBuilderMensaje.Append(TransformarTextos(oTipoBalanza, aTextos[9].Substring(2), 24, true, true, oConexion, oLog));

                        // Indexes 10 and 11 are added only when the scale type takes more than ten
                        // texts. Otherwise the record ends after two slots and is padded out to
                        // 130.
                        if (LimitacionesDatos.Obtener(oTipoBalanza, oConexion, oLog).Textos.CantidadTotal > 10)
                        {
                            sBuilderMensaje.Append(aTextos[10].Substring(0, 2));
                            sBuilderMensaje.Append(TransformarTextos(oTipoBalanza, aTextos[10].Substring(2), 24, true, true, oConexion, oLog));
                            sBuilderMensaje.Append(aTextos[11].Substring(0, 2));
                            sBuilderMensaje.Append(TransformarTextos(oTipoBalanza, aTextos[11].Substring(2), 24, true, true, oConexion, oLog));
                        }

                        aMensajesH4.Add(FuncionesComunes.RellenarCadenaConBlancos(sBuilderMensaje.ToString(), 130, oLog));

                        // Records for indexes 12–15 and 16–19 need the scale type to take more
                        // than twelve texts, plus a filled text past the twelfth and past the
                        // sixteenth respectively.
                        if (LimitacionesDatos.Obtener(oTipoBalanza, oConexion, oLog).Textos.CantidadTotal > 12)
                        {
                            if (iNumTextos > 12)
                            {
                                sBuilderMensaje = new StringBuilder();
                                sBuilderMensaje.Append(sDirLogica + "H4" + sGrupo);
                                sBuilderMensaje.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                                if (iNumTextos > 16)
                                {
                                    sBuilderMensaje.Append("0");
                                }
                                else
                                {
                                    sBuilderMensaje.Append("1");
                                }
                                sBuilderMensaje.Append(iCorrelativo.ToString("D2"));
                                iCorrelativo++;
                                for (int iContador = 12; iContador < 16; iContador++)
                                {
                                    sBuilderMensaje.Append(aTextos[iContador].Substring(0, 2));
                                    sBuilderMensaje.Append(TransformarTextos(oTipoBalanza, aTextos[iContador].Substring(2), 24, true, true, oConexion, oLog));
                                }
                                aMensajesH4.Add(FuncionesComunes.RellenarCadenaConBlancos(sBuilderMensaje.ToString(), 130, oLog));

                                if (iNumTextos > 16)
                                {
                                    sBuilderMensaje = new StringBuilder();
                                    sBuilderMensaje.Append(sDirLogica + "H4" + sGrupo);
                                    sBuilderMensaje.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                                    // The record for 16–19 is the last one possible, so its flag
                                    // is written as '1' directly and the sequence number is not
                                    // advanced after it.
                                    sBuilderMensaje.Append("1");
                                    sBuilderMensaje.Append(iCorrelativo.ToString("D2"));
                                    for (int iContador = 16; iContador < 20; iContador++)
                                    {
                                        sBuilderMensaje.Append(aTextos[iContador].Substring(0, 2));
                                        sBuilderMensaje.Append(TransformarTextos(oTipoBalanza, aTextos[iContador].Substring(2), 24, true, true, oConexion, oLog));
                                    }
                                    aMensajesH4.Add(FuncionesComunes.RellenarCadenaConBlancos(sBuilderMensaje.ToString(), 130, oLog));
                                }
                            }
                        }
                    }
                }


                // Puts '1' at position 12 of whichever record came last. This also covers a record
                // built with '0' when no further record followed it: if the scale type takes
                // twelve texts or fewer and the thirteenth is filled, the third record is built with
                // '0' and becomes the last.
                if (aMensajesH4.Count > 0)
                {
                    aMensajesH4[aMensajesH4.Count - 1] = aMensajesH4[aMensajesH4.Count - 1].Substring(0, 12) + "1"
                        + aMensajesH4[aMensajesH4.Count - 1].Substring(13, aMensajesH4[aMensajesH4.Count - 1].Length - 13);
                }
            }
            // Empty only when adding an item that has no filled texts; removal always returns at
            // least one record.
            return aMensajesH4;
        }
        /// <summary>
        /// Byte-array form of the H4 records, where the prefix is always the characters 0, 0, H, 4,
        /// 0, 0. Byte offsets: 0–5 prefix, 6–11 item id, 12 flag, 13–14 sequence number. Four
        /// 26-byte slots follow at 15, 41, 67 and 93, each holding a two-byte index and 24 text
        /// bytes. The last slot ends before byte 119, and bytes 119–129 are left for
        /// RellenarCadenaConBlancos.
        /// </summary>
        static public List<byte[]> GenerarH4_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow drArticulo, bool bAlta, IDbConnection oConexion, LogApp oLog)
        {

            List<byte[]> aMensajesH4 = new List<byte[]>();
            int iCorrelativo = 1;
            // Record under construction; a new 130-byte array starts with every byte zero.
            Byte[] bytCadena = new Byte[130];

            if (bAlta)
            {
                int iContador = 0;
                for (int iContador2 = 0; iContador2 < LimitacionesDatos.Obtener(oTipoBalanza, oConexion, oLog).Textos.CantidadTotal; iContador2++)
                {
                    if ((drArticulo.Table.Columns.Contains("Texto" + (iContador2 + 1)))
                        && (!string.IsNullOrEmpty(Convert.ToString(drArticulo["Texto" + (iContador2 + 1)]))))
                    {
                        if (iContador == 0)
                        {
                            // Convert.ToByte on a char gives its character code, so each header
                            // byte holds the ASCII digit or letter shown.
                            bytCadena[0] = Convert.ToByte(('0'));
                            bytCadena[1] = Convert.ToByte(('0'));
                            bytCadena[2] = Convert.ToByte(('H'));
                            bytCadena[3] = Convert.ToByte(('4'));
                            bytCadena[4] = Convert.ToByte(('0'));
                            bytCadena[5] = Convert.ToByte(('0'));
                            
                            // The id string is UTF-8 encoded and exactly six bytes are copied into
                            // 6–11. The encoding must yield at least six bytes or the copy throws;
                            // any bytes beyond six are dropped.
                            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, bytCadena, 6, 6);
                            
                            //H4>nHLL>SSS>aaaa>Acc(000)>CS(00)>
                            bytCadena[12] = Convert.ToByte(('0'));

                            // Two-digit sequence number into bytes 13–14, then advanced for the
                            // next record.
                            Buffer.BlockCopy(Encoding.UTF8.GetBytes(iCorrelativo.ToString("D2")), 0, bytCadena, 13, 2);
                            iCorrelativo++;
                        }
                        //H4>nHLL>SSS>aaaa>Acc(000)>CS(00)>00mmmmmmmm… 01mmmmmm… 02mmmmmm… 03mmmmmm…<LF>
                        
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(iContador2.ToString("D2")), 0, bytCadena, 15 + (iContador * 26), 2);
                        // Slot k (0–3) starts at 15 + 26·k. For the third text of a record (k =
                        // 2), the index goes to 67–68 and the text to 69–92. TransformarTextos2
                        // must return at least 24 bytes, and only the first 24 are copied.
                        Buffer.BlockCopy(
                            TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto" + (iContador2 + 1)]), 24, true, true, oConexion, oLog), 0, bytCadena, 17 + (iContador * 26), 24);
                        iContador++;

                        // After four texts, the record is padded and stored. A new array is then
                        // allocated so the next record is not written into one that the list may
                        // already hold.
                        if (iContador == 4)
                        {
                            bytCadena = FuncionesComunes.RellenarCadenaConBlancos(bytCadena, 130, oLog);
                            aMensajesH4.Add(bytCadena);
                            bytCadena = new Byte[130];
                            iContador = 0;
                        }
                    }
                }

                // iContador above zero means a partly filled record is pending. Its unused slots
                // are still zero bytes when it is padded.
                if (iContador > 0)
                {
                    bytCadena = FuncionesComunes.RellenarCadenaConBlancos(bytCadena, 130, oLog);
                    aMensajesH4.Add(bytCadena);
                }

                if (aMensajesH4.Count > 0)
                {
                    // Only byte 12 of the last record changes, becoming '1'.
                    aMensajesH4[aMensajesH4.Count - 1][12] = Convert.ToByte(('1'));
                }
            }
            else //Baja articulo. Damos baja de N textos... De uno en uno porque no nos vale con ir recorriendo de 4 en 4 los textos en los que hubiera datos
            {
                // Removing: here the number of records depends on which columns exist and on the
                // scale type's text total, not on how many texts are filled. Every slot that is
                // built is sent even when its text is empty.
                bytCadena = new Byte[130];
                bytCadena[0] = Convert.ToByte(('0'));
                bytCadena[1] = Convert.ToByte(('0'));
                bytCadena[2] = Convert.ToByte(('H'));
                bytCadena[3] = Convert.ToByte(('4'));
                bytCadena[4] = Convert.ToByte(('0'));
                bytCadena[5] = Convert.ToByte(('0'));

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, bytCadena, 6, 6);

                // The flag starts as '0'; the record that ends up last is switched to '1' after
                // all records are built.
                bytCadena[12] = Convert.ToByte(('0'));

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(iCorrelativo.ToString("D2")), 0, bytCadena, 13, 2);
                iCorrelativo++;
                // Slot indexes are written as two explicit digit characters. The first record
                // always carries Texto1 to Texto4 as 00–03.
                bytCadena[15] = Convert.ToByte(('0'));
                bytCadena[16] = Convert.ToByte(('0'));
                // Texto1 to Texto5 are always read by name, so the row's table must have those
                // columns.
                Buffer.BlockCopy(
                        TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto1"]), 24, true, true, oConexion, oLog), 0, bytCadena, 17, 24);

                bytCadena[41] = Convert.ToByte(('0'));
                bytCadena[42] = Convert.ToByte(('1'));
                Buffer.BlockCopy(
                        TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto2"]), 24, true, true, oConexion, oLog), 0, bytCadena, 43, 24);

                bytCadena[67] = Convert.ToByte(('0'));
                bytCadena[68] = Convert.ToByte(('2'));
                Buffer.BlockCopy(
                        TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto3"]), 24, true, true, oConexion, oLog), 0, bytCadena, 69, 24);

                bytCadena[93] = Convert.ToByte(('0'));
                bytCadena[94] = Convert.ToByte(('3'));
                Buffer.BlockCopy(
                        TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto4"]), 24, true, true, oConexion, oLog), 0, bytCadena, 95, 24);

                // The first record is stored; in removal it is never the only one, because a
                // second record always follows.
                bytCadena = FuncionesComunes.RellenarCadenaConBlancos(bytCadena, 130, oLog);
                aMensajesH4.Add(bytCadena);

                // The second record is started in a fresh array and gets sequence number 02.
                bytCadena = new Byte[130];
                bytCadena[0] = Convert.ToByte(('0'));
                bytCadena[1] = Convert.ToByte(('0'));
                bytCadena[2] = Convert.ToByte(('H'));
                bytCadena[3] = Convert.ToByte(('4'));
                bytCadena[4] = Convert.ToByte(('0'));
                bytCadena[5] = Convert.ToByte(('0'));

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, bytCadena, 6, 6);

                bytCadena[12] = Convert.ToByte(('0'));

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(iCorrelativo.ToString("D2")), 0, bytCadena, 13, 2);
                iCorrelativo++;
                bytCadena[15] = Convert.ToByte(('0'));
                bytCadena[16] = Convert.ToByte(('4'));
                Buffer.BlockCopy(
                        TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto5"]), 24, true, true, oConexion, oLog), 0, bytCadena, 17, 24);
                // Indexes 05–07 are filled only when a Texto6 column exists; without it, the
                // second record holds only index 04, with zero bytes up to the padding. Texto7 and
                // Texto8 are read by name in this branch too, so they must exist whenever Texto6
                // does.
                if (drArticulo.Table.Columns.Contains("Texto6"))
                {
                    bytCadena[41] = Convert.ToByte(('0'));
                    bytCadena[42] = Convert.ToByte(('5'));
                    Buffer.BlockCopy(
                            TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto6"]), 24, true, true, oConexion, oLog), 0, bytCadena, 43, 24);

                    bytCadena[67] = Convert.ToByte(('0'));
                    bytCadena[68] = Convert.ToByte(('6'));
                    Buffer.BlockCopy(
                            TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto7"]), 24, true, true, oConexion, oLog), 0, bytCadena, 69, 24);

                    bytCadena[93] = Convert.ToByte(('0'));
                    bytCadena[94] = Convert.ToByte(('7'));
                    Buffer.BlockCopy(
                            TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto8"]), 24, true, true, oConexion, oLog), 0, bytCadena, 95, 24);
                }
                // The padded result is added directly, and bytCadena is replaced before any
                // further writes.
                aMensajesH4.Add(FuncionesComunes.RellenarCadenaConBlancos(bytCadena, 130, oLog));


                // A Texto9 column adds a third record (sequence 03) with indexes 08 and 09;
                // Texto10 must exist alongside it.
                if (drArticulo.Table.Columns.Contains("Texto9"))
                {
                    bytCadena = new Byte[130];
                    bytCadena[0] = Convert.ToByte(('0'));
                    bytCadena[1] = Convert.ToByte(('0'));
                    bytCadena[2] = Convert.ToByte(('H'));
                    bytCadena[3] = Convert.ToByte(('4'));
                    bytCadena[4] = Convert.ToByte(('0'));
                    bytCadena[5] = Convert.ToByte(('0'));

                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, bytCadena, 6, 6);

                    bytCadena[12] = Convert.ToByte(('0'));

                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(iCorrelativo.ToString("D2")), 0, bytCadena, 13, 2);
                    iCorrelativo++;
                    bytCadena[15] = Convert.ToByte(('0'));
                    bytCadena[16] = Convert.ToByte(('8'));
                    Buffer.BlockCopy(
                            TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto9"]), 24, true, true, oConexion, oLog), 0, bytCadena, 17, 24);
                    bytCadena[41] = Convert.ToByte(('0'));
                    bytCadena[42] = Convert.ToByte(('9'));
                    Buffer.BlockCopy(
                            TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto10"]), 24, true, true, oConexion, oLog), 0, bytCadena, 43, 24);

                    // Indexes 10 and 11 are added only when the scale type takes more than ten
                    // texts. Otherwise bytes 67–118 stay zero before padding.
                    if (LimitacionesDatos.Obtener(oTipoBalanza, oConexion, oLog).Textos.CantidadTotal > 10)
                    {
                        bytCadena[67] = Convert.ToByte(('1'));
                        bytCadena[68] = Convert.ToByte(('0'));
                        Buffer.BlockCopy(
                                TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto11"]), 24, true, true, oConexion, oLog), 0, bytCadena, 69, 24);

                        bytCadena[93] = Convert.ToByte(('1'));
                        bytCadena[94] = Convert.ToByte(('1'));
                        Buffer.BlockCopy(
                                TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto12"]), 24, true, true, oConexion, oLog), 0, bytCadena, 95, 24);
                    }

                    aMensajesH4.Add(FuncionesComunes.RellenarCadenaConBlancos(bytCadena, 130, oLog));

                    // When the scale type takes more than twelve texts, two more records follow
                    // with indexes 12–15 and 16–19. The columns are not checked first, so Texto13
                    // to Texto20 must exist.
                    if (LimitacionesDatos.Obtener(oTipoBalanza, oConexion, oLog).Textos.CantidadTotal > 12)
                    {

                        bytCadena = new Byte[130];
                        bytCadena[0] = Convert.ToByte(('0'));
                        bytCadena[1] = Convert.ToByte(('0'));
                        bytCadena[2] = Convert.ToByte(('H'));
                        bytCadena[3] = Convert.ToByte(('4'));
                        bytCadena[4] = Convert.ToByte(('0'));
                        bytCadena[5] = Convert.ToByte(('0'));

                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, bytCadena, 6, 6);

                        bytCadena[12] = Convert.ToByte(('0'));

                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(iCorrelativo.ToString("D2")), 0, bytCadena, 13, 2);
                        iCorrelativo++;
                        bytCadena[15] = Convert.ToByte(('1'));
                        bytCadena[16] = Convert.ToByte(('2'));
                        Buffer.BlockCopy(
                            TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto13"]), 24, true, true, oConexion, oLog), 0, bytCadena, 17, 24);
                        bytCadena[41] = Convert.ToByte(('1'));
                        bytCadena[42] = Convert.ToByte(('3'));
                        Buffer.BlockCopy(
                                TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto14"]), 24, true, true, oConexion, oLog), 0, bytCadena, 43, 24);

                        bytCadena[67] = Convert.ToByte(('1'));
                        bytCadena[68] = Convert.ToByte(('4'));
                        Buffer.BlockCopy(
                                TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto15"]), 24, true, true, oConexion, oLog), 0, bytCadena, 69, 24);

                        bytCadena[93] = Convert.ToByte(('1'));
                        bytCadena[94] = Convert.ToByte(('5'));
                        Buffer.BlockCopy(
                                TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto16"]), 24, true, true, oConexion, oLog), 0, bytCadena, 95, 24);

                        aMensajesH4.Add(FuncionesComunes.RellenarCadenaConBlancos(bytCadena, 130, oLog));


                        bytCadena = new Byte[130];
                        bytCadena[0] = Convert.ToByte(('0'));
                        bytCadena[1] = Convert.ToByte(('0'));
                        bytCadena[2] = Convert.ToByte(('H'));
                        bytCadena[3] = Convert.ToByte(('4'));
                        bytCadena[4] = Convert.ToByte(('0'));
                        bytCadena[5] = Convert.ToByte(('0'));

                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, bytCadena, 6, 6);

                        bytCadena[12] = Convert.ToByte(('0'));

                        // This is the last record possible, sequence 05 when all five are built,
                        // so the counter is not advanced again.
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(iCorrelativo.ToString("D2")), 0, bytCadena, 13, 2);
                        bytCadena[15] = Convert.ToByte(('1'));
                        bytCadena[16] = Convert.ToByte(('6'));
                        Buffer.BlockCopy(
                            TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto17"]), 24, true, true, oConexion, oLog), 0, bytCadena, 17, 24);
                        bytCadena[41] = Convert.ToByte(('1'));
                        bytCadena[42] = Convert.ToByte(('7'));
                        Buffer.BlockCopy(
                                TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto18"]), 24, true, true, oConexion, oLog), 0, bytCadena, 43, 24);

                        bytCadena[67] = Convert.ToByte(('1'));
                        bytCadena[68] = Convert.ToByte(('8'));
                        Buffer.BlockCopy(
                                TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto19"]), 24, true, true, oConexion, oLog), 0, bytCadena, 69, 24);

                        bytCadena[93] = Convert.ToByte(('1'));
                        bytCadena[94] = Convert.ToByte(('9'));
                        Buffer.BlockCopy(
                                TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto20"]), 24, true, true, oConexion, oLog), 0, bytCadena, 95, 24);

                        aMensajesH4.Add(FuncionesComunes.RellenarCadenaConBlancos(bytCadena, 130, oLog));
                    }
                }

                // Sets the flag of whichever record came last, second to fifth depending on
                // columns and scale type. The list always holds at least two records here, so the
                // check always passes.
                if (aMensajesH4.Count > 0)
                {
                    aMensajesH4[aMensajesH4.Count - 1][12] = Convert.ToByte(('1'));
                }
            }
            return aMensajesH4;
        }
        /// <summary>
        /// Builds the H5 records for long texts, with at most two texts per record. Each text sits
        /// in a 50-byte slot (two-byte index, then 48 text bytes) starting at 15 or 65, so text
        /// bytes span 17–64 and 67–114. The header layout matches GenerarH4_EnBytes, with '5' in
        /// byte 3. Only Texto1 to Texto5 are handled, which gives at most three records.
        /// </summary>
        static public List<byte[]> GenerarH5_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow drArticulo, bool bAlta, IDbConnection oConexion, LogApp oLog)
        {

            List<byte[]> aMensajesH5 = new List<byte[]>();

            int iCorrelativo = 1;

            Byte[] bytCadena = new Byte[130];
            if (bAlta)
            {
                int iContador = 0;
                // The bound is fixed at five texts and is not taken from LimitacionesDatos.
                for (int iContador2 = 0; iContador2 < 5; iContador2++)
                {
                    if ((drArticulo.Table.Columns.Contains("Texto" + (iContador2 + 1)))
                        && (!string.IsNullOrEmpty(Convert.ToString(drArticulo["Texto" + (iContador2 + 1)]))))
                    {
                        //inicializar registro
                        if (iContador == 0)
                        {

                            //H5> nHLL>SSS>aaaa>Acc(000)>CS (00)>DD≠ ¬mmmmmmmm …mmm¬ ≠DD ¬ mmmmmmmm…mmm¬ ∂<LF>
                            bytCadena[0] = Convert.ToByte(('0'));
                            bytCadena[1] = Convert.ToByte(('0'));
                            bytCadena[2] = Convert.ToByte(('H'));
                            bytCadena[3] = Convert.ToByte(('5'));
                            bytCadena[4] = Convert.ToByte(('0'));
                            bytCadena[5] = Convert.ToByte(('0'));
                            
                            // Six bytes of the UTF-8 id go into 6–11, followed by the '0' flag at
                            // byte 12.
                            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, bytCadena, 6, 6);
                            bytCadena[12] = Convert.ToByte(('0'));

                            // Sequence number into bytes 13–14, then advanced, so records carry
                            // 01, 02 and 03.
                            Buffer.BlockCopy(Encoding.UTF8.GetBytes(iCorrelativo.ToString("D2")), 0, bytCadena, 13, 2);
                            iCorrelativo++;
                        }

                        // Slot k (0 or 1) starts at 15 + 50·k: the second text of a record has its
                        // index at 65–66 and its text at 67–114. TransformarTextos2 must return at
                        // least 48 bytes here.
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(iContador2.ToString("D2")), 0, bytCadena, 15 + (iContador*50), 2);
                        Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto" + (iContador2 + 1)]), 48, true, true, oConexion, oLog), 0, bytCadena, 17 + iContador * 50, 48);
                        iContador++;

                        //Registro inicializado
                        if (iContador == 2)
                        {
                            // Two texts close the record. For example, with Texto1, Texto2 and
                            // Texto4 filled, the first record holds 00 and 01 and the second holds
                            // 03 alone.
                            bytCadena = FuncionesComunes.RellenarCadenaConBlancos(bytCadena, 130, oLog);
                            aMensajesH5.Add(bytCadena);
                            bytCadena = new Byte[130];
                            iContador = 0;
                        }
                    }
                }

                //Se ha añadido algún texto y NO has sido incluido en el array. Añadimos por última vez al array.
                if (iContador > 0)
                {
                    // The pending record's unused second slot is still zero bytes when it is
                    // padded.
                    bytCadena = FuncionesComunes.RellenarCadenaConBlancos(bytCadena, 130, oLog);
                        aMensajesH5.Add(bytCadena);
                }

                if (aMensajesH5.Count > 0)
                {
                    // Only the last record gets '1' at byte 12; earlier ones keep '0'.
                    aMensajesH5[aMensajesH5.Count - 1][12] = Convert.ToByte(('1'));
                }
            }
            else //Baja articulo. Damos baja de N textos... De uno en uno porque no nos vale con ir recorriendo de 2 en 2 los textos en los que hubiera datos
            {
                // Removing: always three records, holding indexes 00–01, 02–03 and 04, each sent
                // even when its text is empty. Texto1 to Texto5 are read by name and must exist as
                // columns.
                bytCadena = new Byte[130];
              
                //inicializar registro
                
                //H5> nHLL>SSS>aaaa>Acc(000)>CS (00)>DD≠ ¬mmmmmmmm …mmm¬ ≠DD ¬ mmmmmmmm…mmm¬ ∂<LF>
                bytCadena[0] = Convert.ToByte(('0'));
                bytCadena[1] = Convert.ToByte(('0'));
                bytCadena[2] = Convert.ToByte(('H'));
                bytCadena[3] = Convert.ToByte(('5'));
                bytCadena[4] = Convert.ToByte(('0'));
                bytCadena[5] = Convert.ToByte(('0'));
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, bytCadena, 6, 6);
                // Flag '0' for now; only the third record is switched to '1' at the end.
                bytCadena[12] = Convert.ToByte(('0'));

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(iCorrelativo.ToString("D2")), 0, bytCadena, 13, 2);
                iCorrelativo++;
                bytCadena[15] = Convert.ToByte(('0'));
                bytCadena[16] = Convert.ToByte(('0'));

                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto1"]), 48, true, true, oConexion, oLog), 0, bytCadena, 17, 48);
                // Second slot: index 01 in bytes 65–66, then Texto2 in bytes 67–114.
                bytCadena[65] = Convert.ToByte(('0'));
                bytCadena[66] = Convert.ToByte(('1'));

                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto2"]), 48, true, true, oConexion, oLog), 0, bytCadena, 67, 48);

                // First record stored; a new array is allocated next so the stored one is not
                // overwritten.
                bytCadena = FuncionesComunes.RellenarCadenaConBlancos(bytCadena, 130, oLog);
                aMensajesH5.Add(bytCadena);

                bytCadena = new Byte[130];

                //inicializar registro
                //H5> nHLL>SSS>aaaa>Acc(000)>CS (00)>DD≠ ¬mmmmmmmm …mmm¬ ≠DD ¬ mmmmmmmm…mmm¬ ∂<LF>
                bytCadena[0] = Convert.ToByte(('0'));
                bytCadena[1] = Convert.ToByte(('0'));
                bytCadena[2] = Convert.ToByte(('H'));
                bytCadena[3] = Convert.ToByte(('5'));
                bytCadena[4] = Convert.ToByte(('0'));
                bytCadena[5] = Convert.ToByte(('0'));
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, bytCadena, 6, 6);
                bytCadena[12] = Convert.ToByte(('0'));

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(iCorrelativo.ToString("D2")), 0, bytCadena, 13, 2);
                iCorrelativo++;
                // Second record, sequence 02, carrying Texto3 as 02 and Texto4 as 03.
                bytCadena[15] = Convert.ToByte(('0'));
                bytCadena[16] = Convert.ToByte(('2'));
                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto3"]), 48, true, true, oConexion, oLog), 0, bytCadena, 17, 48);
                bytCadena[65] = Convert.ToByte(('0'));
                bytCadena[66] = Convert.ToByte(('3'));
                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto4"]), 48, true, true, oConexion, oLog), 0, bytCadena, 67, 48);

                bytCadena = FuncionesComunes.RellenarCadenaConBlancos(bytCadena, 130, oLog);
                aMensajesH5.Add(bytCadena);

                bytCadena = new Byte[130];
                //inicializar registro
                //H5> nHLL>SSS>aaaa>Acc(000)>CS (00)>DD≠ ¬mmmmmmmm …mmm¬ ≠DD ¬ mmmmmmmm…mmm¬ ∂<LF>
                bytCadena[0] = Convert.ToByte(('0'));
                bytCadena[1] = Convert.ToByte(('0'));
                bytCadena[2] = Convert.ToByte(('H'));
                bytCadena[3] = Convert.ToByte(('5'));
                bytCadena[4] = Convert.ToByte(('0'));
                bytCadena[5] = Convert.ToByte(('0'));
                
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, bytCadena, 6, 6);
                bytCadena[12] = Convert.ToByte(('0'));

                Buffer.BlockCopy(Encoding.UTF8.GetBytes(iCorrelativo.ToString("D2")), 0, bytCadena, 13, 2);
                iCorrelativo++;
                // Third record, sequence 03, with index 04 for Texto5.
                bytCadena[15] = Convert.ToByte(('0'));
                bytCadena[16] = Convert.ToByte(('4'));

                // The third record carries only Texto5. Its second slot stays zero bytes until the
                // padding.
                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto5"]), 48, true, true, oConexion, oLog), 0, bytCadena, 17, 48);

                bytCadena = FuncionesComunes.RellenarCadenaConBlancos(bytCadena, 130, oLog);
                aMensajesH5.Add(bytCadena);
                // The list always holds three records here, so the third one gets the '1' flag.
                if (aMensajesH5.Count > 0)
                {
                    aMensajesH5[aMensajesH5.Count - 1][12] = Convert.ToByte(('1'));
                }
            }
            // Empty only when adding an item that has none of Texto1 to Texto5 filled.
            return aMensajesH5;
        }
    }
}

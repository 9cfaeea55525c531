/*
 * Turns one article row into the fixed-length text records a scale receives, each record carrying
 * two text slots. GenerarL4 builds them as strings with a header made from the caller's sDirLogica
 * and sGrupo. GenerarL4_EnBytes builds them as 130-byte arrays with a fixed six-byte header. Both
 * use one slot layout: a six-digit article id, a one-position slot index and 48 positions of text,
 * so the two slots start 55 apart and a 14-position tail closes a full record. With bAlta set,
 * only existing, non-empty Texto columns are paired up, up to the limit LimitacionesDatos reports
 * for the scale type; otherwise slots 0–4 are always sent and later slots when their columns
 * exist.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using FuncionesCom;

namespace ComunicacionesBalPC.ComunicacionesL
{
    #region Registro de textos
    public partial class Registros
    {

        /// <summary>
        /// Returns one string per record, in slot order. A full record is the header, then 55 + 55
        /// slot characters, then 14 zeros. So when sDirLogica + "L4" + sGrupo is six characters
        /// long, the record is 130 long, the same length a half-filled alta record is padded to.
        /// Texto columns are read by name, and column TextoN goes out as slot index N-1.
        /// </summary>
        public static List<string> GenerarL4(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drArticulo, bool bAlta, IDbConnection oConexion, LogApp oLog)
        {
            // The list receives one complete command string for each record built.
            List<string> lstTextos = new List<string>();
            System.Text.StringBuilder oBuilder = new StringBuilder();
            // Alta pairs up only the texts the article actually has, so gaps in the numbering
            // never produce empty slots. Example: with Texto1, Texto3 and Texto4 filled, the first
            // record carries slots 0 and 2 and the second carries slot 3 alone.
            if (bAlta)
            {
                int iTextoEnComando = 0;
                // The limit is fetched from LimitacionesDatos.Obtener again on every test of the
                // loop condition. A counter beyond the row's own Texto columns is skipped by the
                // Contains check instead of reaching the row indexer.
                for (int iTexto = 0; iTexto < LimitacionesDatos.Obtener(oTipoBalanza, oConexion, oLog).Textos.CantidadTotal; iTexto++)
                {
                    // Si en el artículo hay textos los vamos mandando
                    if (drArticulo.Table.Columns.Contains("Texto" + (iTexto + 1).ToString()) && !String.IsNullOrEmpty(Convert.ToString(drArticulo["Texto" + (iTexto + 1).ToString()])))
                    {
                        // iTextoEnComando is the slot (0 or 1) the next text goes into, so the
                        // header is written only when a new record begins.
                        if (iTextoEnComando == 0)
                        {
                            oBuilder.Append(sDirLogica + "L4" + sGrupo);
                        }
                        // Como en un comando enviamos 2 textos necesitamos incluir el IdArticulo y el IdTexto en cada texto
                        oBuilder.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                        // The slot index is the zero-based loop counter, not the column number, so
                        // Texto1 is sent as "0" and Texto4 as "3".
                        oBuilder.Append(iTexto.ToString());
                        // With PC_CHINO the text is transformed with a length of 48. Otherwise it
                        // is transformed with 24 and SepararCadenaConBlancos spreads the result
                        // over 48, so the slot width is the same on both branches.
                        if (DatosComunes.PC_CHINO)
                            oBuilder.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto" + (iTexto + 1).ToString()]), 48, true, true, oConexion, oLog));
                        else
                            oBuilder.Append(FuncionesComunes.SepararCadenaConBlancos(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto" + (iTexto + 1).ToString()]), 24, true, true, oConexion, oLog), 48, oLog));
                        // Counting the slot only after its text is appended keeps the header check
                        // above tied to the start of each record.
                        iTextoEnComando++;
                        // With the second slot filled, the record gets its 14-zero tail and is
                        // stored. The builder is then replaced, so the next text starts a new
                        // record with its own header.
                        if (iTextoEnComando == 2)
                        {
                            // Fin del comando, tenemos 2 textos, añadimos 14 ceros
                            oBuilder.Append(new string('0', 14));
                            // Añadimos el comando a la lista
                            lstTextos.Add(oBuilder.ToString());
                            oBuilder = new StringBuilder();
                            // Ponemos el comando de textos a 0
                            iTextoEnComando = 0;
                        }
                    }
                }
                // The builder is non-empty here only when one text is pending, because it is
                // replaced after every complete record. An article with no texts therefore yields
                // an empty list.
                if (!String.IsNullOrEmpty(oBuilder.ToString()))
                {
                    // A half record gets blank padding up to 130 characters in place of the
                    // missing second slot and the zero tail.
                    lstTextos.Add(FuncionesComunes.RellenarCadenaConBlancos(oBuilder.ToString(), 130, oLog));
                }
            }
            else
            {
                // An update sends slots 0 through 4 every time, even when their texts are empty,
                // so those slots are always rewritten. Texto1 to Texto5 must exist as columns, or
                // the DataRow indexer throws.
                oBuilder = new StringBuilder();
                oBuilder.Append(sDirLogica + "L4" + sGrupo);
                oBuilder.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                // Slot indexes are fixed literals here, always the column number minus one.
                oBuilder.Append("0");
                if (DatosComunes.PC_CHINO)
                    oBuilder.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto1"]), 48, true, true, oConexion, oLog));
                else
                    oBuilder.Append(FuncionesComunes.SepararCadenaConBlancos(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto1"]), 24, true, true, oConexion, oLog), 48, oLog));
                // The article id is repeated before the second slot, so each 55-character slot
                // carries its own id and index, just as in the alta path.
                oBuilder.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                oBuilder.Append("1");
                if (DatosComunes.PC_CHINO)
                    oBuilder.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto2"]), 48, true, true, oConexion, oLog));
                else
                    oBuilder.Append(FuncionesComunes.SepararCadenaConBlancos(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto2"]), 24, true, true, oConexion, oLog), 48, oLog));
                // The first record holds slots 0 and 1 followed by the zero tail.
                oBuilder.Append(new string('0', 14));
                lstTextos.Add(oBuilder.ToString());

                oBuilder = new StringBuilder();
                oBuilder.Append(sDirLogica + "L4" + sGrupo);
                oBuilder.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                oBuilder.Append("2");
                if (DatosComunes.PC_CHINO)
                    oBuilder.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto3"]), 48, true, true, oConexion, oLog));
                else
                    oBuilder.Append(FuncionesComunes.SepararCadenaConBlancos(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto3"]), 24, true, true, oConexion, oLog), 48, oLog));
                oBuilder.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                oBuilder.Append("3");
                if (DatosComunes.PC_CHINO)
                    oBuilder.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto4"]), 48, true, true, oConexion, oLog));
                else
                    oBuilder.Append(FuncionesComunes.SepararCadenaConBlancos(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto4"]), 24, true, true, oConexion, oLog), 48, oLog));
                oBuilder.Append(new string('0', 14));
                lstTextos.Add(oBuilder.ToString());

                oBuilder = new StringBuilder();
                oBuilder.Append(sDirLogica + "L4" + sGrupo);
                oBuilder.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                oBuilder.Append("4");
                if (DatosComunes.PC_CHINO)
                    oBuilder.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto5"]), 48, true, true, oConexion, oLog));
                else
                    oBuilder.Append(FuncionesComunes.SepararCadenaConBlancos(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto5"]), 24, true, true, oConexion, oLog), 48, oLog));
                // Texto6 is optional. When its column is absent, the third record carries only
                // slot 4.
                if (drArticulo.Table.Columns.Contains("Texto6"))
                {
                    oBuilder.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                    oBuilder.Append("5");
                    if (DatosComunes.PC_CHINO)
                        oBuilder.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto6"]), 48, true, true, oConexion, oLog));
                    else
                        oBuilder.Append(FuncionesComunes.SepararCadenaConBlancos(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto6"]), 24, true, true, oConexion, oLog), 48, oLog));
                    oBuilder.Append(new string('0', 14));
                }
                else
                {
                    // 69 blanks stand in for the missing slot and its tail (55 + 14), so the
                    // record keeps the length of a full one.
                    oBuilder.Append(new string(' ', 69));
                }
                // The third record is added whether or not its second slot was filled.
                lstTextos.Add(oBuilder.ToString());

                // A partir de aqui ya comprobamos si está la columna
                if (drArticulo.Table.Columns.Contains("Texto7"))
                {
                    // The fourth and fifth records are built only when Texto7 exists. Inside this
                    // block Texto9 is read without a column check, so a row with Texto7 must also
                    // carry Texto9.
                    oBuilder = new StringBuilder();
                    oBuilder.Append(sDirLogica + "L4" + sGrupo);
                    oBuilder.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                    oBuilder.Append("6");
                    if (DatosComunes.PC_CHINO)
                        oBuilder.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto7"]), 48, true, true, oConexion, oLog));
                    else
                        oBuilder.Append(FuncionesComunes.SepararCadenaConBlancos(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto7"]), 24, true, true, oConexion, oLog), 48, oLog));
                    // Texto8, and Texto10 below, fill the second slot of their record only when
                    // present, with the same 69-blank fallback.
                    if (drArticulo.Table.Columns.Contains("Texto8"))
                    {
                        oBuilder.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                        oBuilder.Append("7");
                        if (DatosComunes.PC_CHINO)
                            oBuilder.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto8"]), 48, true, true, oConexion, oLog));
                        else
                            oBuilder.Append(FuncionesComunes.SepararCadenaConBlancos(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto8"]), 24, true, true, oConexion, oLog), 48, oLog));
                        oBuilder.Append(new string('0', 14));
                    }
                    else
                    {
                        oBuilder.Append(new string(' ', 69));
                    }
                    // The fourth record (slots 6 and 7) is stored before the fifth is started.
                    lstTextos.Add(oBuilder.ToString());

                    oBuilder = new StringBuilder();
                    oBuilder.Append(sDirLogica + "L4" + sGrupo);
                    oBuilder.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                    oBuilder.Append("8");
                    if (DatosComunes.PC_CHINO)
                        oBuilder.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto9"]), 48, true, true, oConexion, oLog));
                    else
                        oBuilder.Append(FuncionesComunes.SepararCadenaConBlancos(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto9"]), 24, true, true, oConexion, oLog), 48, oLog));
                    if (drArticulo.Table.Columns.Contains("Texto10"))
                    {
                        oBuilder.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                        oBuilder.Append("9");
                        if (DatosComunes.PC_CHINO)
                            oBuilder.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto10"]), 48, true, true, oConexion, oLog));
                        else
                            oBuilder.Append(FuncionesComunes.SepararCadenaConBlancos(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["Texto10"]), 24, true, true, oConexion, oLog), 48, oLog));
                        oBuilder.Append(new string('0', 14));
                    }
                    else
                    {
                        oBuilder.Append(new string(' ', 69));
                    }
                    lstTextos.Add(oBuilder.ToString());
                }
            }
            // With every column present an update returns five records. Without Texto6 and Texto7
            // it returns three, the last with a blank second half.
            return lstTextos;
        }


        /// <summary>
        /// Byte counterpart of GenerarL4 with the same selection rules, but each record is a
        /// 130-byte array starting with fixed header bytes, so there is no sDirLogica or sGrupo
        /// parameter. Slot k (0 or 1) holds the id at 6 + 55k, the index byte at 12 + 55k and the
        /// text from 13 + 55k. That leaves bytes 116–129 for the tail.
        /// </summary>
        public static List<byte[]> GenerarL4_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow drArticulo, bool bAlta, IDbConnection oConexion, LogApp oLog)
        {
            List<byte[]> lstTextos = new List<byte[]>();
            // One array is filled per record, and a new one is allocated after each record is
            // added.
            byte[] arrBuffer = new byte[130];
            if (bAlta)
            {
                int iTextoEnComando = 0;
                // Same selection and pairing as the alta loop of GenerarL4, including the limit
                // being fetched on every iteration.
                for (int iTexto = 0; iTexto < LimitacionesDatos.Obtener(oTipoBalanza, oConexion, oLog).Textos.CantidadTotal; iTexto++)
                {
                    // Si en el artículo hay textos los vamos mandando
                    if (drArticulo.Table.Columns.Contains("Texto" + (iTexto + 1).ToString()) && !String.IsNullOrEmpty(Convert.ToString(drArticulo["Texto" + (iTexto + 1).ToString()])))
                    {
                        if (iTextoEnComando == 0)
                        {
                            // The header bytes are written only when a new record starts. The rest
                            // of a fresh array is still zero.
                            arrBuffer[0] = 48;
                            arrBuffer[1] = 48;
                            arrBuffer[2] = 76;
                            arrBuffer[3] = 52;
                            arrBuffer[4] = 48;
                            arrBuffer[5] = 48;
                        }
                        // Como en un comando enviamos 2 textos necesitamos incluir el IdArticulo y el IdTexto en cada texto
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, arrBuffer, 6 + iTextoEnComando * 55, 6);
                        // Only the first byte of the UTF-8 form of iTexto is copied into the index
                        // position.
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(Convert.ToString(iTexto)), 0, arrBuffer, 12 + iTextoEnComando * 55, 1);
                        // In alta all 48 bytes of the transformed text are copied, as in the
                        // update path. Without PC_CHINO
                        // the text is spread to 48 before TransformarTextos2 is called with 48,
                        // the reverse of the string version's order. BlockCopy throws if the
                        // returned array is shorter than the count copied.
                        if (DatosComunes.PC_CHINO)
                            Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto" + (iTexto + 1).ToString()]), 48, true, true, oConexion, oLog), 0, arrBuffer, 13 + iTextoEnComando * 55, 48);
                        else
                            Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, FuncionesComunes.SepararCadenaConBlancos(Convert.ToString(drArticulo["Texto" + (iTexto + 1).ToString()]), 48, oLog), 48, true, true, oConexion, oLog), 0, arrBuffer, 13 + iTextoEnComando * 55, 48);
                        // The counter advances after both copies, because its old value places
                        // this slot's offsets.
                        iTextoEnComando++;
                        if (iTextoEnComando == 2)
                        {
                            // The padded result replaces arrBuffer before it is stored, so the
                            // list holds whatever array RellenarCadenaConCeros returns.
                            arrBuffer = FuncionesComunes.RellenarCadenaConCeros(arrBuffer, 130, oLog);
                            // Añadimos el comando a la lista
                            lstTextos.Add(arrBuffer);
                            // A new array is needed here because the list keeps a reference, and
                            // refilling the old one would overwrite the record just added.
                            arrBuffer = new byte[130];
                            // Ponemos el comando de textos a 0
                            iTextoEnComando = 0;
                        }
                    }
                }
                // After the loop, a non-zero counter only means a pending first slot. That record
                // goes through RellenarCadenaConBlancos rather than the zero helper used for full
                // records.
                if (iTextoEnComando > 0)
                {
                    arrBuffer = FuncionesComunes.RellenarCadenaConBlancos(arrBuffer, 130, oLog);
                    lstTextos.Add(arrBuffer);
                }
            }
            else
            {
                // The update path builds each record explicitly. The index bytes at 12 and 67 step
                // by one per slot, from 48 and 49 in the first record to 56 and 57 in the last.
                arrBuffer[0] = 48;
                arrBuffer[1] = 48;
                arrBuffer[2] = 76;
                arrBuffer[3] = 52;
                arrBuffer[4] = 48;
                arrBuffer[5] = 48;
                // Each id copy needs ConvertirEnteroEnCadena to yield at least six UTF-8 bytes, or
                // BlockCopy throws.
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, arrBuffer, 6, 6);
                arrBuffer[12] = 48;
                // Here the full 48 bytes are copied, filling bytes 13–60, so the second slot's id
                // starts right after at 61.
                if (DatosComunes.PC_CHINO)
                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto1"]), 48, true, true, oConexion, oLog), 0, arrBuffer, 13, 48);
                else
                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, FuncionesComunes.SepararCadenaConBlancos(Convert.ToString(drArticulo["Texto1"]), 48, oLog), 48, true, true, oConexion, oLog), 0, arrBuffer, 13, 48);
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, arrBuffer, 61, 6);
                arrBuffer[67] = 49;
                if (DatosComunes.PC_CHINO)
                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto2"]), 48, true, true, oConexion, oLog), 0, arrBuffer, 68, 48);
                else
                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, FuncionesComunes.SepararCadenaConBlancos(Convert.ToString(drArticulo["Texto2"]), 48, oLog), 48, true, true, oConexion, oLog), 0, arrBuffer, 68, 48);
                // Complete records go through RellenarCadenaConCeros, and the stored array is then
                // replaced by a fresh one.
                arrBuffer = FuncionesComunes.RellenarCadenaConCeros(arrBuffer, 130, oLog);
                lstTextos.Add(arrBuffer);
                arrBuffer = new byte[130];

                arrBuffer[0] = 48;
                arrBuffer[1] = 48;
                arrBuffer[2] = 76;
                arrBuffer[3] = 52;
                arrBuffer[4] = 48;
                arrBuffer[5] = 48;
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, arrBuffer, 6, 6);
                // The second record repeats the layout for slots 2 and 3.
                arrBuffer[12] = 50;
                if (DatosComunes.PC_CHINO)
                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto3"]), 48, true, true, oConexion, oLog), 0, arrBuffer, 13, 48);
                else
                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, FuncionesComunes.SepararCadenaConBlancos(Convert.ToString(drArticulo["Texto3"]), 48, oLog), 48, true, true, oConexion, oLog), 0, arrBuffer, 13, 48);
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, arrBuffer, 61, 6);
                arrBuffer[67] = 51;
                if (DatosComunes.PC_CHINO)
                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto4"]), 48, true, true, oConexion, oLog), 0, arrBuffer, 68, 48);
                else
                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, FuncionesComunes.SepararCadenaConBlancos(Convert.ToString(drArticulo["Texto4"]), 48, oLog), 48, true, true, oConexion, oLog), 0, arrBuffer, 68, 48);
                arrBuffer = FuncionesComunes.RellenarCadenaConCeros(arrBuffer, 130, oLog);
                lstTextos.Add(arrBuffer);
                arrBuffer = new byte[130];

                arrBuffer[0] = 48;
                arrBuffer[1] = 48;
                arrBuffer[2] = 76;
                arrBuffer[3] = 52;
                arrBuffer[4] = 48;
                arrBuffer[5] = 48;
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, arrBuffer, 6, 6);
                arrBuffer[12] = 52;
                if (DatosComunes.PC_CHINO)
                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto5"]), 48, true, true, oConexion, oLog), 0, arrBuffer, 13, 48);
                else
                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, FuncionesComunes.SepararCadenaConBlancos(Convert.ToString(drArticulo["Texto5"]), 48, oLog), 48, true, true, oConexion, oLog), 0, arrBuffer, 13, 48);
                // Without Texto6 the third record keeps only slot 4 and is passed to the blank
                // helper instead of the zero one, as with the alta tail.
                if (drArticulo.Table.Columns.Contains("Texto6"))
                {
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, arrBuffer, 61, 6);
                    arrBuffer[67] = 53;
                    if (DatosComunes.PC_CHINO)
                        Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto6"]), 48, true, true, oConexion, oLog), 0, arrBuffer, 68, 48);
                    else
                        Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, FuncionesComunes.SepararCadenaConBlancos(Convert.ToString(drArticulo["Texto6"]), 48, oLog), 48, true, true, oConexion, oLog), 0, arrBuffer, 68, 48);
                    arrBuffer = FuncionesComunes.RellenarCadenaConCeros(arrBuffer, 130, oLog);
                }
                else
                {
                    arrBuffer = FuncionesComunes.RellenarCadenaConBlancos(arrBuffer, 130, oLog);
                }
                lstTextos.Add(arrBuffer);

                // As in GenerarL4, Texto7 gates the last two records, and Texto9 is then read
                // without a column check.
                if (drArticulo.Table.Columns.Contains("Texto7"))
                {
                    arrBuffer = new byte[130];
                    arrBuffer[0] = 48;
                    arrBuffer[1] = 48;
                    arrBuffer[2] = 76;
                    arrBuffer[3] = 52;
                    arrBuffer[4] = 48;
                    arrBuffer[5] = 48;
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, arrBuffer, 6, 6);
                    // The fourth record carries slot 6 and, when Texto8 exists, slot 7.
                    arrBuffer[12] = 54;
                    if (DatosComunes.PC_CHINO)
                        Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto7"]), 48, true, true, oConexion, oLog), 0, arrBuffer, 13, 48);
                    else
                        Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, FuncionesComunes.SepararCadenaConBlancos(Convert.ToString(drArticulo["Texto7"]), 48, oLog), 48, true, true, oConexion, oLog), 0, arrBuffer, 13, 48);
                    if (drArticulo.Table.Columns.Contains("Texto8"))
                    {
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, arrBuffer, 61, 6);
                        arrBuffer[67] = 55;
                        if (DatosComunes.PC_CHINO)
                            Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto8"]), 48, true, true, oConexion, oLog), 0, arrBuffer, 68, 48);
                        else
                            Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, FuncionesComunes.SepararCadenaConBlancos(Convert.ToString(drArticulo["Texto8"]), 48, oLog), 48, true, true, oConexion, oLog), 0, arrBuffer, 68, 48);
                        // A record whose second slot is filled always takes the zero helper, so
                        // the tail treatment follows the column check.
                        arrBuffer = FuncionesComunes.RellenarCadenaConCeros(arrBuffer, 130, oLog);
                    }
                    else
                    {
                        arrBuffer = FuncionesComunes.RellenarCadenaConBlancos(arrBuffer, 130, oLog);
                    }
                    lstTextos.Add(arrBuffer);

                    arrBuffer = new byte[130];
                    arrBuffer[0] = 48;
                    arrBuffer[1] = 48;
                    arrBuffer[2] = 76;
                    arrBuffer[3] = 52;
                    arrBuffer[4] = 48;
                    arrBuffer[5] = 48;
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, arrBuffer, 6, 6);
                    arrBuffer[12] = 56;
                    if (DatosComunes.PC_CHINO)
                        Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto9"]), 48, true, true, oConexion, oLog), 0, arrBuffer, 13, 48);
                    else
                        Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, FuncionesComunes.SepararCadenaConBlancos(Convert.ToString(drArticulo["Texto9"]), 48, oLog), 48, true, true, oConexion, oLog), 0, arrBuffer, 13, 48);
                    // Texto10 decides whether the fifth record's second slot is filled or left for
                    // the blank helper.
                    if (drArticulo.Table.Columns.Contains("Texto10"))
                    {
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, arrBuffer, 61, 6);
                        arrBuffer[67] = 57;
                        if (DatosComunes.PC_CHINO)
                            Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["Texto10"]), 48, true, true, oConexion, oLog), 0, arrBuffer, 68, 48);
                        else
                            Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, FuncionesComunes.SepararCadenaConBlancos(Convert.ToString(drArticulo["Texto10"]), 48, oLog), 48, true, true, oConexion, oLog), 0, arrBuffer, 68, 48);
                        arrBuffer = FuncionesComunes.RellenarCadenaConCeros(arrBuffer, 130, oLog);
                    }
                    else
                    {
                        arrBuffer = FuncionesComunes.RellenarCadenaConBlancos(arrBuffer, 130, oLog);
                    }
                    lstTextos.Add(arrBuffer);
                }
            }
            // In update mode this returns three or five arrays, depending on whether Texto7
            // exists.
            return lstTextos;
        }
    }
    #endregion
}

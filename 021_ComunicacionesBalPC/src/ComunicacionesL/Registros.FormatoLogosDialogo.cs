/*
 * Builds the fixed-length 130-character records sent to a scale for logos and related display
 * data. Each generator puts an address, a two-letter record type and a group at the front, then
 * packs its payload into fixed widths and pads the result to 130 characters. It returns either
 * strings or 130-byte UTF-8 arrays. Logo bitmap data is split into 110-character chunks, each
 * tagged with a slot number, a sequence number and a first/middle/last flag. For some scale types
 * a second pass sends the rotated bitmap, preceded by an L0 size header. The display-list records
 * read a list filled on GeneradorRegistrosLogos, the answer-text records read data-row tables, and
 * the class-text records run a database query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using FuncionesCom;
using System.Drawing;
using System.IO;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        #region DIALOG_LOGOS

        #region GENERAR_LD

        /// <summary>
        /// Método para generar los registros de logos LDxx###L. Generando cada uno de los registros hasta llegar
        /// a un máximo de 999 para en su defecto poder generar la parte correspondiente del logo a través de los registros LD###1.
        /// </summary>
        public static List<Byte[]> GenerarLD_EnBytes(bool soloEnvioInstantaneoDFS, Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drLogo, LogApp oLog)
        {
            List<Byte[]> rListaLogos = new List<Byte[]>();
            Byte[] arrInformacion;
            StringBuilder oInformacion = new StringBuilder(); //#Ld01000#1FHAkAbFrMAxgAeh9ZMLBGIGgAfgAcmMDgDHCPgBZGNhoCHALwBcLc8ICgBjJivICQBDIHrBCQBBlJxDKGQCwcaUPkBcIE3+sAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA#A0000000000000000000000000000000000000000000000000000000000000000000311
            int iOrden;

            // LP scales read the slot from OrdenLP and other types from OrdenL. If the value does
            // not parse, TryParse leaves iOrden at 0.
            if (oTipoBalanza == Balanza.TIPO_BALANZA.LP)
                int.TryParse(Convert.ToString(drLogo["OrdenLP"]), out iOrden);
            else
                int.TryParse(Convert.ToString(drLogo["OrdenL"]), out iOrden);

            // Turns the stored order into an even slot number, leaving the odd slot after it for
            // the rotated image. For example, order 11 gives slot 0, 12 gives 2, 15 gives 8, and
            // LP order 94 gives 166. Orders above the limit for the scale type (94 for LP, 15
            // otherwise) produce an empty list.
            if ((oTipoBalanza == Balanza.TIPO_BALANZA.LP && iOrden <= 94) || (oTipoBalanza != Balanza.TIPO_BALANZA.LP && iOrden <= 15))
                iOrden = (iOrden - 11) * 2;
            else
                return rListaLogos;

            int iRegistro = 0;
            bool bEnviado = false;

            // The BmpL image is always loaded first. For LP scales the stream is then replaced by
            // BmpLP, so both columns must hold byte arrays.
            MemoryStream ms = new MemoryStream((byte[])drLogo["BmpL"]);

            if (oTipoBalanza == Balanza.TIPO_BALANZA.LP)
            {
                ms.Dispose();
                ms = new MemoryStream((byte[])drLogo["BmpLP"]);
            }

            // The same Bitmap instance is rotated in place later for the second pass, so the
            // normal-orientation data must be taken before that.
            Bitmap oTotemIzq = new Bitmap(ms);
            Object rBmp = GeneradorRegistrosLogos.ObtenerDatosBmp(oTotemIzq);
            int iLengthRegistro = Convert.ToString(rBmp).Length;
            bool bAceptarLogo = true;

            // Number of 110-character chunks, rounded up. For example, 250 characters gives 3
            // records carrying 110, 110 and 30 characters; empty data gives 0 records.
            int iCantidad = Convert.ToInt32(Math.Ceiling((Decimal)iLengthRegistro / (Decimal)110));

            // On LP scales a logo needing more than 1191 chunks is rejected whole, and the method
            // returns an empty list. This check applies only to the normal-orientation data.
            if (oTipoBalanza == Balanza.TIPO_BALANZA.LP && iCantidad > 1191)
                bAceptarLogo = false;

            if (bAceptarLogo)
            {
                for (int i = 0; i < iCantidad; i++)
                {
                    String rSubcadena;

                    // The comparison is strict, so a length that is an exact multiple of 110 still
                    // ends in the else branch. The final chunk is therefore always flagged as the
                    // last one.
                    if (Convert.ToString(rBmp).Length > ((i * 110) + 110))
                        rSubcadena = Convert.ToString(rBmp).Substring(i * 110, 110);
                    else
                    {
                        rSubcadena = Convert.ToString(rBmp).Substring(i * 110, Convert.ToString(rBmp).Length - (i * 110));
                        bEnviado = true;
                    }

                    //LDxx.... 14 Chars	[L]D[X][X][.][.][..][.][REG][3 dígitos][[L][EXT][FIN-SUSP]
                    //110 Chars
                    //6 Chars DELIMITADORES -> 130 chars total
                    oInformacion = new StringBuilder();

                    // From record 1000 onward the leading digit is dropped to keep three digits,
                    // and the extension flag appended below marks the overflow. For example,
                    // record 1005 is written as "005" with flag '1'.
                    if (iRegistro < 1000)
                        oInformacion.Append(sDirLogica + "LD" + sGrupo + (iOrden % 100).ToString("D2") + iRegistro.ToString("D3"));
                    else
                        oInformacion.Append(sDirLogica + "LD" + sGrupo + (iOrden % 100).ToString("D2") + iRegistro.ToString().Substring(1));

                    // Status character: '2' for the last chunk, '1' for the first, '0' for the
                    // rest. A single-chunk logo gets '2', because the last-chunk test comes first.
                    if (bEnviado)
                        oInformacion.Append("2");
                    else if (iRegistro == 0)
                        oInformacion.Append("1");
                    else
                        oInformacion.Append("0");

                    // Short final chunks are padded with '0' so the payload always occupies 110
                    // characters.
                    oInformacion.Append(rSubcadena.PadRight(110, '0'));

                    // Flag set to '1' when the slot number passes 99, which happens only on LP
                    // scales (order 61 or more gives slot 100 or more).
                    if (iOrden <= 99)
                        oInformacion.Append('0');
                    else
                        oInformacion.Append('1');

                    if (iRegistro > 999)
                        oInformacion.Append('1');
                    else
                        oInformacion.Append('0');

                    // Fills the rest with '0' up to 130. With two-character address and group, the
                    // header is 11 characters; add the status digit, 110 of data and two flags to
                    // get 124, so 6 zeros are added.
                    oInformacion.Append(new String('0', 130 - oInformacion.Length));
                    iRegistro++;

                    arrInformacion = new byte[130];
                    // Copies exactly 130 bytes of the UTF-8 encoding. The string must encode to at
                    // least 130 bytes or BlockCopy throws.
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oInformacion.ToString()), 0, arrInformacion, 0, 130);
                    rListaLogos.Add(arrInformacion);
                }

                // Only SERIE_L and LP scales also get the rotated image. It is sent on the odd
                // slot following the normal one, with its own sequence numbering restarting at 0.
                if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L || oTipoBalanza == Balanza.TIPO_BALANZA.LP)
                {
                    iOrden++;

                    // An L0 record for the rotated image is inserted before its data chunks, with
                    // its first 130 UTF-8 bytes kept.
                    string sLD0 = GenerarL0(true, oTipoBalanza, sDirLogica, sGrupo, drLogo, true, oLog);

                    arrInformacion = new byte[130];
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(sLD0), 0, arrInformacion, 0, 130);
                    rListaLogos.Add(arrInformacion);

                    iRegistro = 0;
                    bEnviado = false;

                    // Rotate90FlipNone rotates the loaded bitmap 90 degrees clockwise in place,
                    // and the data is then re-extracted from it. The LP 1191-chunk limit is not
                    // checked for this pass.
                    oTotemIzq.RotateFlip(RotateFlipType.Rotate90FlipNone);

                    rBmp = GeneradorRegistrosLogos.ObtenerDatosBmp(oTotemIzq);

                    iCantidad = Convert.ToInt32(Math.Ceiling((Decimal)Convert.ToString(rBmp).Length / (Decimal)110));

                    for (int i = 0; i < iCantidad; i++)
                    {
                        String rSubcadena;

                        if (Convert.ToString(rBmp).Length > ((i * 110) + 110))
                            rSubcadena = Convert.ToString(rBmp).Substring(i * 110, 110);
                        else
                        {
                            rSubcadena = Convert.ToString(rBmp).Substring(i * 110, Convert.ToString(rBmp).Length - (i * 110));
                            bEnviado = true;
                        }

                        //LDxx.... 14 Chars	[L]D[X][X][.][.][..][.][REG][3 dígitos][[L][EXT][FIN-SUSP]
                        //110 Chars
                        //6 Chars DELIMITADORES -> 130 chars total
                        oInformacion = new StringBuilder();

                        if (iRegistro < 1000)
                            oInformacion.Append(sDirLogica + "LD" + sGrupo + (iOrden % 100).ToString("D2") + iRegistro.ToString("D3"));
                        else
                            oInformacion.Append(sDirLogica + "LD" + sGrupo + (iOrden % 100).ToString("D2") + iRegistro.ToString().Substring(1));

                        if (bEnviado)
                            oInformacion.Append("2");
                        else if (iRegistro == 0)
                            oInformacion.Append("1");
                        else
                            oInformacion.Append("0");

                        oInformacion.Append(rSubcadena.PadRight(110, '0'));

                        if (iOrden <= 99)
                            oInformacion.Append('0');
                        else
                            oInformacion.Append('1');

                        if (iRegistro > 999)
                            oInformacion.Append('1');
                        else
                            oInformacion.Append('0');

                        oInformacion.Append(new String('0', 130 - oInformacion.Length));
                        iRegistro++;

                        arrInformacion = new byte[130];
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(oInformacion.ToString()), 0, arrInformacion, 0, 130);
                        rListaLogos.Add(arrInformacion);
                    }
                }
            }

            oTotemIzq.Dispose();
            ms.Dispose();

            return rListaLogos;
        }

        /// <summary>
        /// String-returning D0 builder that reads its entries from the list filled on
        /// GeneradorRegistrosLogos. It packs two 44-character entries per record.
        /// </summary>
        public static List<string> GenerarD0(bool soloEnvioInstantaneoDFS, string sDirLogica, string sGrupo, DataTable dtLogosDisplay, LogApp oLog)
        {
            List<string> rListaLogos = new List<string>();
            StringBuilder oInformacion = new StringBuilder();

            int iRegistro = 0;
            int i = 1;

            // Must run before the loop, because it fills GeneradorRegistrosLogos.ArrRegistros from
            // dtLogosDisplay. The loop reads that shared static list rather than the table.
            GeneradorRegistrosLogos.GuardaInformacionLogosDisplayL(dtLogosDisplay);

            foreach (String dr in GeneradorRegistrosLogos.ArrRegistros)
            {
                // i is a 1-based position. Odd positions start a new record and even positions
                // finish it. For example, 5 entries give 3 records numbered 000000, 000001 and
                // 000002, and the last holds only entry 5.
                if (i % 2 != 0)
                {
                    oInformacion = new StringBuilder();

                    // The header is followed by a six-digit record counter, the first entry
                    // blank-padded to 44 characters and two spaces. The second entry is appended
                    // later.
                    oInformacion.Append(sDirLogica + "D0" + sGrupo);
                    oInformacion.Append(iRegistro.ToString("D6"));
                    oInformacion.Append(FuncionesComunes.RellenarCadenaConBlancos(Convert.ToString(dr), 44, oLog));
                    oInformacion.Append("  "); // 2 espacios blancos.

                    // A lone entry at the end of an odd-length list is emitted here, because no
                    // even position will follow to close its record.
                    if (i == GeneradorRegistrosLogos.ArrRegistros.Count)
                    {
                        rListaLogos.Add(FuncionesComunes.RellenarCadenaConCeros(oInformacion.ToString(), 130, oLog));
                    }
                }
                else
                {
                    // Appends the second entry to the record begun on the previous pass. That
                    // record is then zero-filled to 130 and the counter advances.
                    oInformacion.Append(FuncionesComunes.RellenarCadenaConBlancos(dr, 44, oLog));

                    rListaLogos.Add(FuncionesComunes.RellenarCadenaConCeros(oInformacion.ToString(), 130, oLog));
                    iRegistro++;
                }

                i++;
            }

            return rListaLogos;
        }

        /// <summary>
        /// Same pairing as the string D0 builder, but each finished record is copied into a
        /// 130-byte UTF-8 array.
        /// </summary>
        public static List<Byte[]> GenerarD0_EnBytes(bool soloEnvioInstantaneoDFS, string sDirLogica, string sGrupo, DataTable dtLogosDisplay, LogApp oLog)
        {
            List<Byte[]> rListaLogos = new List<Byte[]>();
            Byte[] arrInformacion;
            StringBuilder oInformacion = new StringBuilder();

            int iRegistro = 0;
            int i = 1;

            // Refills the shared ArrRegistros list; any earlier content seen by another caller is
            // replaced by whatever this call produces.
            GeneradorRegistrosLogos.GuardaInformacionLogosDisplayL(dtLogosDisplay);

            foreach (String dr in GeneradorRegistrosLogos.ArrRegistros)
            {
                if (i % 2 != 0)
                {
                    oInformacion = new StringBuilder();

                    oInformacion.Append(sDirLogica + "D0" + sGrupo);
                    oInformacion.Append(iRegistro.ToString("D6"));
                    oInformacion.Append(FuncionesComunes.RellenarCadenaConBlancos(Convert.ToString(dr), 44, oLog));
                    oInformacion.Append("  "); // 2 espacios blancos.

                    // Closes a final unpaired entry when the list has an odd count.
                    if (i == GeneradorRegistrosLogos.ArrRegistros.Count)
                    {
                        string rCadenaD0 = FuncionesComunes.RellenarCadenaConCeros(oInformacion.ToString(), 130, oLog);
                        arrInformacion = new byte[130];
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(rCadenaD0), 0, arrInformacion, 0, 130);
                        rListaLogos.Add(arrInformacion);
                    }
                }
                else
                {
                    oInformacion.Append(FuncionesComunes.RellenarCadenaConBlancos(dr, 44, oLog));

                    string rCadenaD0 = FuncionesComunes.RellenarCadenaConCeros(oInformacion.ToString(), 130, oLog);

                    arrInformacion = new byte[130];
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(rCadenaD0), 0, arrInformacion, 0, 130);
                    rListaLogos.Add(arrInformacion);
                    iRegistro++;
                }

                i++;
            }

            return rListaLogos;
        }

        /// <summary>
        /// Builds the L0 size header for one logo slot. The header holds the slot, the width in
        /// 8-pixel columns, the height in rows and one extra digit, the slot's hundreds. For a
        /// deleted logo it holds the slot, six zeros and that digit.
        /// </summary>
        public static String GenerarL0(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drLogo, bool bRotado, LogApp oLog)
        {
            StringBuilder oInformacion = new StringBuilder();
            //LOGX0080000000
            oInformacion.Append(sDirLogica + "L0" + sGrupo);

            int iOrden;
            // Reads the generic Orden column and applies the same order-to-slot mapping and limits
            // as the LD builders. An out-of-range order returns an empty string.
            int.TryParse(Convert.ToString(drLogo["Orden"]), out iOrden);

            if ((oTipoBalanza == Balanza.TIPO_BALANZA.LP && iOrden <= 94) || (oTipoBalanza != Balanza.TIPO_BALANZA.LP && iOrden <= 15))
                iOrden = (iOrden - 11) * 2;
            else
                return String.Empty;

            // OperacionReal, when the table has that column, takes precedence over Operacion. A
            // value of "B" in either produces the empty size fields.
            if (drLogo.Table.Columns.Contains("OperacionReal") && Convert.ToString(drLogo["OperacionReal"]) == "B")
                oInformacion.Append((iOrden % 100).ToString("D2") + "000000" + (iOrden / 100).ToString("D1"));
            else if (Convert.ToString(drLogo["Operacion"]) == "B")
                oInformacion.Append((iOrden % 100).ToString("D2") + "000000" + (iOrden / 100).ToString("D1"));
            else
            {
                int iNumCols, iNumRows;

                // In rotated mode, width and height swap roles and the slot moves to the odd
                // number after the normal one. For example, order 12 with a 96×48 bitmap gives
                // slot 3, 6 columns and 96 rows.
                if (bRotado)
                {
                    int.TryParse(Convert.ToString(drLogo["AltoBmp"]), out iNumCols);
                    int.TryParse(Convert.ToString(drLogo["AnchoBmp"]), out iNumRows);
                    iOrden++;
                }
                else
                {
                    int.TryParse(Convert.ToString(drLogo["AnchoBmp"]), out iNumCols);
                    int.TryParse(Convert.ToString(drLogo["AltoBmp"]), out iNumRows);
                }

                // Integer division truncates, so a width of 100 pixels gives 12 columns.
                // Unparsable sizes leave 0.
                iNumCols = iNumCols / 8;
                oInformacion.Append((iOrden % 100).ToString("D2") + iNumCols.ToString("D3") + iNumRows.ToString("D3"));
                // The extra digit is the hundreds part of the slot: '1' for LP slots from 100 up,
                // '0' otherwise.
                oInformacion.Append((iOrden / 100).ToString("D1"));
            }

            return FuncionesComunes.RellenarCadenaConCeros(oInformacion.ToString(), 130, oLog);
        }

        /// <summary>
        /// String variant of the LD builder. It takes pre-encoded text from DatosBmp and
        /// DatosBmpRotado instead of decoding a bitmap, and appends no slot or record-overflow
        /// flags.
        /// </summary>
        public static List<String> GenerarLD(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drLogo, LogApp oLog)
        {
            List<String> rListaLogos = new List<String>();
            //#Ld01000#1FHAkAbFrMAxgAeh9ZMLBGIGgAfgAcmMDgDHCPgBZGNhoCHALwBcLc8ICgBjJivICQBDIHrBCQBBlJxDKGQCwcaUPkBcIE3+sAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA#A0000000000000000000000000000000000000000000000000000000000000000000311
            StringBuilder oInformacion = new StringBuilder();
            int iOrden;

            int.TryParse(Convert.ToString(drLogo["Orden"]), out iOrden);

            if ((oTipoBalanza == Balanza.TIPO_BALANZA.LP && iOrden <= 94) || (oTipoBalanza != Balanza.TIPO_BALANZA.LP && iOrden <= 15))
                iOrden = (iOrden - 11) * 2;
            else
                return rListaLogos;

            int iRegistro = 0;
            bool bEnviado = false;

            // Same chunk count as in the byte builders: 110-character pieces rounded up, with
            // empty data giving no records.
            int iCantidad = Convert.ToInt32(Math.Ceiling((Decimal)Convert.ToString(drLogo["DatosBmp"]).Length / (Decimal)110));

            for (int i = 0; i < iCantidad; i++)
            {
                string rSubcadena;

                if (Convert.ToString(drLogo["DatosBmp"]).Length > ((i * 110) + 110))
                    rSubcadena = Convert.ToString(drLogo["DatosBmp"]).Substring(i * 110, 110);
                else
                {
                    rSubcadena = Convert.ToString(drLogo["DatosBmp"]).Substring(i * 110, Convert.ToString(drLogo["DatosBmp"]).Length - (i * 110));
                    bEnviado = true;
                }

                //LDxx.... 14 Chars	[L]D[X][X][.][.][..][.][REG][3 dígitos][[L][EXT][FIN-SUSP]
                //110 Chars
                //6 Chars DELIMITADORES -> 130 chars total
                oInformacion = new StringBuilder();
                // The sequence number is formatted with D3 without the overflow handling of the
                // byte variants.
                oInformacion.Append(sDirLogica + "LD" + sGrupo + iOrden.ToString("D2") + iRegistro.ToString("D3"));  //[L]D[X][X][.][.][..][.][REG][3 dígitos]

                if (bEnviado)
                    oInformacion.Append("2");
                else if (iRegistro == 0)
                    oInformacion.Append("1");
                else
                    oInformacion.Append("0");

                // Pads the chunk with '0' to 111 characters. Together with the status digit, the
                // data area is 112 characters before the final zero fill to 130.
                oInformacion.Append(rSubcadena + new String('0', 111 - rSubcadena.Length));
                iRegistro++;

                rListaLogos.Add(FuncionesComunes.RellenarCadenaConCeros(oInformacion.ToString(), 130, oLog));

            }

            // For SERIE_L and LP the rotated data follows. It is preceded by the L0 header that
            // GenerarL0 builds with rotation on.
            if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L || oTipoBalanza == Balanza.TIPO_BALANZA.LP)
            {
                iOrden++;

                // GenerarL0 recomputes the rotated slot itself from the row, so the local
                // increment above affects only the LD record headers.
                string sLD0 = GenerarL0(oTipoBalanza, sDirLogica, sGrupo, drLogo, true, oLog);
                rListaLogos.Add(sLD0);

                iRegistro = 0;
                bEnviado = false;

                // The rotated text is chunked exactly like the normal text, restarting the
                // sequence at 0 and clearing the last-chunk flag.
                iCantidad = Convert.ToInt32(Math.Ceiling((Decimal)Convert.ToString(drLogo["DatosBmpRotado"]).Length / (Decimal)110));

                for (int i = 0; i < iCantidad; i++)
                {
                    string rSubcadena;

                    if (Convert.ToString(drLogo["DatosBmpRotado"]).Length > ((i * 110) + 110))
                        rSubcadena = Convert.ToString(drLogo["DatosBmpRotado"]).Substring(i * 110, 110);
                    else
                    {
                        rSubcadena = Convert.ToString(drLogo["DatosBmpRotado"]).Substring(i * 110, Convert.ToString(drLogo["DatosBmpRotado"]).Length - (i * 110));
                        bEnviado = true;
                    }

                    //LDxx.... 14 Chars	[L]D[X][X][.][.][..][.][REG][3 dígitos][[L][EXT][FIN-SUSP]
                    //110 Chars
                    //6 Chars DELIMITADORES -> 130 chars total

                    oInformacion = new StringBuilder();
                    oInformacion.Append(sDirLogica + "LD" + sGrupo + iOrden.ToString("D2") + iRegistro.ToString("D3"));

                    if (bEnviado)
                        oInformacion.Append("2");
                    else if (iRegistro == 0)
                        oInformacion.Append("1");
                    else
                        oInformacion.Append("0");

                    oInformacion.Append(rSubcadena + new String('0', 111 - rSubcadena.Length));
                    iRegistro++;

                    rListaLogos.Add(FuncionesComunes.RellenarCadenaConCeros(oInformacion.ToString(), 130, oLog));
                }
            }

            return rListaLogos;
        }

        /// <summary>
        /// Byte variant driven by the DatosBmp and DatosBmpRotado text columns. It uses the same
        /// record layout, the LP 1191-chunk limit and the overflow flags of the bitmap-based
        /// builder.
        /// </summary>
        public static List<Byte[]> GenerarLD_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drLogo, LogApp oLog)
        {
            //#Ld01000#1FHAkAbFrMAxgAeh9ZMLBGIGgAfgAcmMDgDHCPgBZGNhoCHALwBcLc8ICgBjJivICQBDIHrBCQBBlJxDKGQCwcaUPkBcIE3+sAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA#A0000000000000000000000000000000000000000000000000000000000000000000311
            List<Byte[]> rListaLogos = new List<Byte[]>();
            Byte[] arrInformacion;

            StringBuilder oInformacion = new StringBuilder();

            int iOrden;

            // Slot comes from the generic Orden column, not the type-specific OrdenL or OrdenLP.
            int.TryParse(Convert.ToString(drLogo["Orden"]), out iOrden);

            if ((oTipoBalanza == Balanza.TIPO_BALANZA.LP && iOrden <= 94) || (oTipoBalanza != Balanza.TIPO_BALANZA.LP && iOrden <= 15))
                iOrden = (iOrden - 11) * 2;
            else
                return rListaLogos;

            int iRegistro = 0;
            bool bEnviado = false;

            // For example, 330 characters give 3 full chunks, and the third is flagged '2'.
            int iCantidad = Convert.ToInt32(Math.Ceiling((Decimal)Convert.ToString(drLogo["DatosBmp"]).Length / (Decimal)110));

            bool bAceptarLogo = true;

            // The limit is checked only against the normal data. The rotated pass below is not
            // counted.
            if (oTipoBalanza == Balanza.TIPO_BALANZA.LP && iCantidad > 1191)
                bAceptarLogo = false;

            if (bAceptarLogo)
            {
                for (int i = 0; i < iCantidad; i++)
                {
                    string rSubcadena;

                    if (Convert.ToString(drLogo["DatosBmp"]).Length > ((i * 110) + 110))
                        rSubcadena = Convert.ToString(drLogo["DatosBmp"]).Substring(i * 110, 110);
                    else
                    {
                        rSubcadena = Convert.ToString(drLogo["DatosBmp"]).Substring(i * 110, Convert.ToString(drLogo["DatosBmp"]).Length - (i * 110));
                        bEnviado = true;
                    }

                    //LDxx.... 14 Chars	[L]D[X][X][.][.][..][.][REG][3 dígitos][[L][EXT][FIN-SUSP]
                    //110 Chars
                    //6 Chars DELIMITADORES -> 130 chars total
                    oInformacion = new StringBuilder();

                    // Sequence numbers of 1000 and over lose their leading digit here and set the
                    // extension flag further down.
                    if (iRegistro < 1000)
                        oInformacion.Append(sDirLogica + "LD" + sGrupo + (iOrden % 100).ToString("D2") + iRegistro.ToString("D3"));
                    else
                        oInformacion.Append(sDirLogica + "LD" + sGrupo + (iOrden % 100).ToString("D2") + iRegistro.ToString().Substring(1));

                    if (bEnviado)
                        oInformacion.Append("2");
                    else if (iRegistro == 0)
                        oInformacion.Append("1");
                    else
                        oInformacion.Append("0");

                    oInformacion.Append(rSubcadena.PadRight(110, '0'));

                    if (iOrden <= 99)
                        oInformacion.Append('0');
                    else
                        oInformacion.Append('1');

                    if (iRegistro > 999)
                        oInformacion.Append('1');
                    else
                        oInformacion.Append('0');

                    oInformacion.Append(new String('0', 130 - oInformacion.Length));
                    iRegistro++;

                    arrInformacion = new byte[130];
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(oInformacion.ToString()), 0, arrInformacion, 0, 130);
                    rListaLogos.Add(arrInformacion);
                }

                // The rotated pass produces an L0 record followed by its own chunk series on the
                // odd slot.
                if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L || oTipoBalanza == Balanza.TIPO_BALANZA.LP)
                {
                    iOrden++;

                    // The L0 string is converted to bytes and only the first 130 are kept.
                    string sLD0 = GenerarL0(oTipoBalanza, sDirLogica, sGrupo, drLogo, true, oLog);

                    arrInformacion = new byte[130];
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(sLD0), 0, arrInformacion, 0, 130);
                    rListaLogos.Add(arrInformacion);

                    iRegistro = 0;
                    bEnviado = false;

                    // The rotated chunk count is computed independently, so the two orientations
                    // may produce different numbers of records.
                    iCantidad = Convert.ToInt32(Math.Ceiling((Decimal)Convert.ToString(drLogo["DatosBmpRotado"]).Length / (Decimal)110));

                    for (int i = 0; i < iCantidad; i++)
                    {
                        string rSubcadena;

                        if (Convert.ToString(drLogo["DatosBmpRotado"]).Length > ((i * 110) + 110))
                            rSubcadena = Convert.ToString(drLogo["DatosBmpRotado"]).Substring(i * 110, 110);
                        else
                        {
                            rSubcadena = Convert.ToString(drLogo["DatosBmpRotado"]).Substring(i * 110, Convert.ToString(drLogo["DatosBmpRotado"]).Length - (i * 110));
                            bEnviado = true;
                        }

                        //LDxx.... 14 Chars	[L]D[X][X][.][.][..][.][REG][3 dígitos][[L][EXT][FIN-SUSP]
                        //110 Chars
                        //6 Chars DELIMITADORES -> 130 chars total

                        oInformacion = new StringBuilder();

                        if (iRegistro < 1000)
                            oInformacion.Append(sDirLogica + "LD" + sGrupo + (iOrden % 100).ToString("D2") + iRegistro.ToString("D3"));
                        else
                            oInformacion.Append(sDirLogica + "LD" + sGrupo + (iOrden % 100).ToString("D2") + iRegistro.ToString().Substring(1));

                        if (bEnviado)
                            oInformacion.Append("2");
                        else if (iRegistro == 0)
                            oInformacion.Append("1");
                        else
                            oInformacion.Append("0");

                        oInformacion.Append(rSubcadena.PadRight(110, '0'));

                        if (iOrden <= 99)
                            oInformacion.Append('0');
                        else
                            oInformacion.Append('1');

                        if (iRegistro > 999)
                            oInformacion.Append('1');
                        else
                            oInformacion.Append('0');

                        oInformacion.Append(new String('0', 130 - oInformacion.Length));
                        iRegistro++;

                        arrInformacion = new byte[130];
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(oInformacion.ToString()), 0, arrInformacion, 0, 130);
                        rListaLogos.Add(arrInformacion);
                    }
                }
            }

            return rListaLogos;
        }

        #endregion

        #region GENERAR_D1

        /// <summary>
        /// Produces the two fixed D1 records, "TC" first and then "GR", each zero-filled to 130
        /// characters.
        /// </summary>
        public static List<String> GenerarD1(string sDirLogica, string sGrupo, LogApp oLog)
        {
            List<string> rListaLogos = new List<String>();
            StringBuilder oInformacion = new StringBuilder();

            for (int i = 0; i < 2; i++)
            {
                oInformacion = new StringBuilder();

                if (i == 0)
                    oInformacion.Append(sDirLogica + "D1" + sGrupo + "TC");
                else
                    oInformacion.Append(sDirLogica + "D1" + sGrupo + "GR");

                rListaLogos.Add(FuncionesComunes.RellenarCadenaConCeros(oInformacion.ToString(), 130, oLog));
            }

            return rListaLogos;
        }

        /// <summary>
        /// Byte form of the two D1 records, in the same order, each converted to a 130-byte UTF-8
        /// array.
        /// </summary>
        public static List<Byte[]> GenerarD1_EnBytes(string sDirLogica, string sGrupo, LogApp oLog)
        {
            List<Byte[]> rListaLogos = new List<Byte[]>();
            Byte[] arrInformacion;
            StringBuilder oInformacion = new StringBuilder();

            for (int i = 0; i < 2; i++)
            {
                oInformacion = new StringBuilder();

                if (i == 0)
                    oInformacion.Append(sDirLogica + "D1" + sGrupo + "TC");
                else
                    oInformacion.Append(sDirLogica + "D1" + sGrupo + "GR");

                string rCadenaD1 = FuncionesComunes.RellenarCadenaConCeros(oInformacion.ToString(), 130, oLog);
                arrInformacion = new byte[130];
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(rCadenaD1), 0, arrInformacion, 0, 130);
                rListaLogos.Add(arrInformacion);

            }

            return rListaLogos;
        }

        #endregion

        #region GENERAR_D0

        /// <summary>
        /// D0 builder that reads rows directly, pairing them by the parity of NumRegistro instead
        /// of by position.
        /// </summary>
        public static List<String> GenerarD0(string sDirLogica, string sGrupo, DataTable dtLogosDisplay, LogApp oLog)
        {
            List<string> rListaLogos = new List<String>();
            StringBuilder oInformacion = new StringBuilder();

            int iRegistro = 0;

            foreach (DataRow dr in dtLogosDisplay.Rows)
            {
                // An odd NumRegistro starts a record and an even one completes it. Rows are
                // therefore expected to be numbered 1..N in row order, or records may be lost or
                // merged.
                if (Convert.ToInt32(dr["NumRegistro"]) % 2 != 0)
                {
                    oInformacion = new StringBuilder();

                    oInformacion.Append(sDirLogica + "D0" + sGrupo);
                    oInformacion.Append(iRegistro.ToString("D6"));
                    oInformacion.Append(FuncionesComunes.RellenarCadenaConBlancos(Convert.ToString(dr["Registro"]), 44, oLog));
                    oInformacion.Append("  "); // 2 espacios blancos.

                    // A final odd row is emitted alone only when its NumRegistro equals the row
                    // count. For example, with 5 rows, row 5 closes the third record.
                    if (Convert.ToUInt32(dr["NumRegistro"]) == dtLogosDisplay.Rows.Count)
                        rListaLogos.Add(FuncionesComunes.RellenarCadenaConCeros(oInformacion.ToString(), 130, oLog));
                }
                else
                {
                    // The even row's text is appended to the record begun by the preceding odd
                    // row, and then the counter advances.
                    oInformacion.Append(FuncionesComunes.RellenarCadenaConBlancos(Convert.ToString(dr["Registro"]), 44, oLog));

                    rListaLogos.Add(FuncionesComunes.RellenarCadenaConCeros(oInformacion.ToString(), 130, oLog));
                    iRegistro++;
                }
            }

            return rListaLogos;
        }

        /// <summary>
        /// Same parity-driven pairing as the string version, emitting 130-byte UTF-8 arrays.
        /// </summary>
        public static List<Byte[]> GenerarD0_EnBytes(string sDirLogica, string sGrupo, DataTable dtLogosDisplay, LogApp oLog)
        {
            List<Byte[]> rListaLogos = new List<Byte[]>();
            Byte[] arrInformacion;
            StringBuilder oInformacion = new StringBuilder();

            int iRegistro = 0;

            foreach (DataRow dr in dtLogosDisplay.Rows)
            {
                // The parity check on NumRegistro decides whether this row opens a new record or
                // closes the current one.
                if (Convert.ToInt32(dr["NumRegistro"]) % 2 != 0)
                {
                    oInformacion = new StringBuilder();

                    oInformacion.Append(sDirLogica + "D0" + sGrupo);
                    oInformacion.Append(iRegistro.ToString("D6"));
                    oInformacion.Append(FuncionesComunes.RellenarCadenaConBlancos(Convert.ToString(dr["Registro"]), 44, oLog));
                    oInformacion.Append("  "); // 2 espacios blancos.

                    // Emits the trailing unpaired record when the last odd NumRegistro equals the
                    // number of rows.
                    if (Convert.ToUInt32(dr["NumRegistro"]) == dtLogosDisplay.Rows.Count)
                    {
                        string rCadenaD0 = FuncionesComunes.RellenarCadenaConCeros(oInformacion.ToString(), 130, oLog);
                        arrInformacion = new byte[130];
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(rCadenaD0), 0, arrInformacion, 0, 130);
                        rListaLogos.Add(arrInformacion);
                    }
                }
                else
                {
                    oInformacion.Append(FuncionesComunes.RellenarCadenaConBlancos(Convert.ToString(dr["Registro"]), 44, oLog));

                    string rCadenaD0 = FuncionesComunes.RellenarCadenaConCeros(oInformacion.ToString(), 130, oLog);

                    arrInformacion = new byte[130];
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(rCadenaD0), 0, arrInformacion, 0, 130);
                    rListaLogos.Add(arrInformacion);

                    iRegistro++;
                }
            }

            return rListaLogos;
        }

        #endregion

        #region GENERAR_LM

        /// <summary>
        /// Builds one LM record per group of additional-data answers. Each record holds a class, a
        /// unit digit and fixed-width answer texts laid out byte by byte.
        /// </summary>
        public static List<Byte[]> GenerarLM_EnBytes(Balanza oBalanza, DataTable dtPreguntas, IDbConnection oConexion, LogApp oLog)
        {
            List<Int32> rListaIndices = new List<int>();
            List<Byte[]> rListaLogos = new List<Byte[]>();

            // rListaIndices records every id already placed into a record. A row whose IdIndice
            // was covered by an earlier group is skipped, so each group is sent once.
            foreach (DataRow dr in dtPreguntas.Rows)
            {
                int iIdIndice = Convert.ToInt32(dr["IdIndice"]);
                if (!rListaIndices.Contains(iIdIndice))
                {
                    //LMxxNaaa108KG    A 0     3*UNIDADES
                    int iIdClase = 0;
                    int iUnidadMedida = 0;
                    int iCantCaracteres = 0;
                    List<int> rListaIds = new List<int>();

                    // Fills the class, unit, text width and the list of ids that share one record,
                    // starting from this index.
                    ObtenerInformacionDatosAdicionales(iIdIndice, ref iIdClase, ref iUnidadMedida, ref iCantCaracteres, ref rListaIds);
                    Byte[] arrInformacion = new byte[130];

                    // Bytes 0–1 and 4–5 are fixed ASCII '0' characters, and bytes 2–3 are 'L' and
                    // 'M'. The balance's own address and group are not used here.
                    arrInformacion[0] = 48;
                    arrInformacion[1] = 48;

                    arrInformacion[2] = 0x4C;
                    arrInformacion[3] = 0x4D;

                    arrInformacion[4] = 48;
                    arrInformacion[5] = 48;
                    // Class goes in bytes 6–7 as two digits, and the unit digit goes in byte 8.
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(iIdClase.ToString("D2")), 0, arrInformacion, 6, 2);
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(iUnidadMedida.ToString("D1")), 0, arrInformacion, 8, 1);

                    // Answer i occupies bytes from 9 + i × width onward. For example, with width
                    // 10, three answers fill bytes 9–38. The list times the width must fit inside
                    // 130 bytes or BlockCopy throws.
                    for (int i = 0; i < rListaIds.Count; i++)
                    {
                        rListaIndices.Add(Convert.ToInt32(rListaIds[i]));
                        DataRow[] drR = dtPreguntas.Select("IdIndice=" + Convert.ToString(rListaIds[i]));
                        if (drR.Length > 0)
                        {
                            // The answer text is taken from the first row with that IdIndice and
                            // converted to exactly iCantCaracteres bytes by TransformarTextos2.
                            // Ids with no row get blanks.
                            Buffer.BlockCopy(TransformarTextos2(oBalanza.TipoBalanza, Convert.ToString(drR[0]["Parametro"]), iCantCaracteres, true, true, oConexion, oLog), 0, arrInformacion, 9 + (i * iCantCaracteres), iCantCaracteres);
                        }
                        else
                            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.RellenarCadenaConBlancos(String.Empty, iCantCaracteres, oLog)), 0, arrInformacion, 9 + (i * iCantCaracteres), iCantCaracteres);
                    }

                    // Passes the buffer through RellenarCadenaConCeros with length 130, and the
                    // result is what gets stored.
                    arrInformacion = FuncionesComunes.RellenarCadenaConCeros(arrInformacion, 130, oLog);
                    rListaLogos.Add(arrInformacion);
                }
            }

            return rListaLogos;
        }

        /// <summary>
        /// String form of the LM records. It uses the given address and group, and pads the
        /// finished record with blanks rather than zeros.
        /// </summary>
        public static List<String> GenerarLM(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataTable dtPreguntas, IDbConnection oConexion, LogApp oLog)
        {
            List<Int32> rListaIndices = new List<int>();
            List<String> rListaLogos = new List<String>();

            foreach (DataRow dr in dtPreguntas.Rows)
            {
                int iIdIndice = Convert.ToInt32(dr["IdIndice"]);
                if (!rListaIndices.Contains(iIdIndice))
                {
                    //LMxxNaaa108KG    A 0     3*UNIDADES
                    int iIdClase = 0;
                    int iUnidadMedida = 0;
                    int iCantCaracteres = 0;
                    List<int> rListaIds = new List<int>();

                    ObtenerInformacionDatosAdicionales(iIdIndice, ref iIdClase, ref iUnidadMedida, ref iCantCaracteres, ref rListaIds);
                    // The header is address, "LM" and group, then the two-digit class and the
                    // one-digit unit, followed by the answer texts at iCantCaracteres each.
                    string rInformacion = sDirLogica + "LM" + sGrupo;
                    rInformacion += iIdClase.ToString("D2");
                    rInformacion += iUnidadMedida.ToString("D1");

                    for (int i = 0; i < rListaIds.Count; i++)
                    {
                        rListaIndices.Add(Convert.ToInt32(rListaIds[i]));
                        DataRow[] drR = dtPreguntas.Select("IdIndice=" + Convert.ToString(rListaIds[i]));
                        if (drR.Length > 0)
                            rInformacion += TransformarTextos(oTipoBalanza, Convert.ToString(drR[0]["Parametro"]), iCantCaracteres, true, true, oConexion, oLog);
                        else
                            rInformacion += new String(' ', iCantCaracteres);
                    }

                    // Blank padding brings the record to 130 characters.
                    rInformacion = FuncionesComunes.RellenarCadenaConBlancos(rInformacion, 130, oLog);
                    rListaLogos.Add(rInformacion);
                }
            }

            return rListaLogos;
        }

        #endregion

        #region GENERAR_4V

        /// <summary>
        /// Builds 4V records that carry class texts three per page. Each page holds three
        /// 32-character texts followed by a class trailer.
        /// </summary>
        public static List<String> Generar4V(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, IDbConnection oConexion, int iIdClase, LogApp oLog)
        {
            List<String> rListaLogos = new List<String>();
            string sQuery = String.Empty;

            // LP scales send the texts of every class in one series, ordered by class, and write
            // class 0 into the trailer.
            if (oTipoBalanza == Balanza.TIPO_BALANZA.LP)
            {
                iIdClase = 0;
                sQuery = "SELECT Parametro FROM dat_param_clase WHERE Operacion!='B' ORDER BY IdClase, IdParametro";
            }
            else
            {
                // Other scale types receive only the given class's texts, capped by
                // CantidadTextosClase from the scale's data limits.
                sQuery = "SELECT Parametro FROM dat_param_clase WHERE Operacion!='B' AND IdClase=" + iIdClase + " ORDER BY IdParametro " +
                " LIMIT " + LimitacionesDatos.Obtener(oTipoBalanza, oConexion, oLog).Trazabilidad.CantidadTextosClase;
            }

            // Rows marked with Operacion 'B' are excluded by the query itself.
            DataSet dsInformacion = AccesoDatosGenerico.EjecutaQuery(oConexion, sQuery);

            StringBuilder oInformacion = new StringBuilder();

            int iNumPagina = 0;
            int iCont = 1;

            foreach (DataRow dr in dsInformacion.Tables[0].Rows)
            {
                // A new page starts with address, "4V", group and a two-digit page number.
                if (iCont == 1)
                {
                    oInformacion = new StringBuilder();
                    oInformacion.Append(sDirLogica + "4V" + sGrupo + iNumPagina.ToString("D2"));
                }

                // Each text is forced to 32 characters by TransformarTextos.
                oInformacion.Append(TransformarTextos(oTipoBalanza, Convert.ToString(dr["Parametro"]), 32, true, true, oConexion, oLog));

                // After the third text the page is closed with "00", the two-digit class and 22
                // zeros. With two-character address and group this totals 8 + 96 + 26 = 130
                // characters.
                if (iCont == 3)
                {
                    oInformacion.Append("00" + iIdClase.ToString("D2") + new String('0', 22));
                    rListaLogos.Add(oInformacion.ToString());
                    iNumPagina++;
                    iCont = 1;
                }
                else
                    iCont++;
            }

            // A partial last page is filled with 32 spaces for each missing text. For example, 7
            // texts leave iCont at 2, so 64 spaces are added. No texts at all gives an empty list.
            if (iCont > 1)
            {
                oInformacion.Append(new String(' ', 32 * (3 - (iCont - 1))));
                oInformacion.Append("00" + iIdClase.ToString("D2") + new String('0', 22));
                rListaLogos.Add(oInformacion.ToString());
            }

            return rListaLogos;
        }

        #endregion

        #endregion
    }
}

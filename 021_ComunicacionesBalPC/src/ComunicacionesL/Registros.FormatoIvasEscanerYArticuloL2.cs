/*
 * Turns rows of VAT rates, scanner codes and articles into 130-character scale records, either as
 * text built in a StringBuilder or as byte arrays filled at fixed offsets. Every byte record
 * starts with the same six-byte header pattern. Its fields are copied in with Buffer.BlockCopy
 * from strings made by FuncionesComunes.ConvertirEnteroEnCadena and TransformarTextos2. The text
 * builders call TransformarTextos instead. The list builders pack several entries into one record
 * at a fixed stride, and they start a new array whenever the slot counter returns to 1. Errors on
 * rows are written to the LogApp passed in, and every method is static and holds no state.
 */
using FuncionesCom;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Text;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {

        /// <summary>
        /// Packs up to five VAT entries into each 130-byte record and returns one array per record.
        /// Each entry uses six bytes: one for the VAT id and five for the rate.
        /// </summary>
        public static List<byte[]> GenerarZ6_EnBytes(DataTable dtIVA, LogApp oLog)
        {
            List<byte[]> lBytes = new List<byte[]>();
            byte[] bRegZ6 = new byte[130];
            decimal dPorcentajeIVA;
            // Slot number of the next entry inside the current record, always from 1 to 5.
            int iNumIVADelRegistro = 1;

            foreach (DataRow drRowIVA in dtIVA.Rows)
            {
                // The id field is one byte wide, so a row whose IdIVA has more than one character
                // is logged and skipped without using a slot.
                if (Convert.ToString(drRowIVA["IdIVA"]).Length <= 1)
                {
                    if (iNumIVADelRegistro == 1)
                    {
                        // A new array is allocated for each record because earlier arrays are
                        // already held by the list and would otherwise be overwritten.
                        bRegZ6 = new byte[130];
                        bRegZ6[0] = 0x30;
                        bRegZ6[1] = 0x30;
                        bRegZ6[2] = 0x5A;
                        bRegZ6[3] = 0x36;
                        bRegZ6[4] = 0x30;
                        bRegZ6[5] = 0x30;
                    }
                    // The id goes at 6 + (slot - 1) * 6, so slot 1 writes byte 6 and slot 3 writes
                    // byte 18.
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drRowIVA["IdIVA"]), 1, oLog)), 0, bRegZ6, 6 + ((iNumIVADelRegistro - 1) * 6), 1);

                    // A row marked "B" in OperacionReal is sent with a rate of zero instead of its
                    // stored percentage.
                    if (Convert.ToString(drRowIVA["OperacionReal"]) == "B")
                    {
                        dPorcentajeIVA = 0;
                    }
                    else
                    {
                        // If PorcentajeIVA does not parse, TryParse leaves the rate at 0.
                        decimal.TryParse(Convert.ToString(drRowIVA["PorcentajeIVA"]), out dPorcentajeIVA);
                    }

                    // The rate is rounded to two decimals and scaled to hundredths, so 21 becomes
                    // 2100 and 10.5 becomes 1050. It is then written as five characters just after
                    // the id byte.
                    dPorcentajeIVA = Math.Round(dPorcentajeIVA, 2, MidpointRounding.AwayFromZero) * 100;
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dPorcentajeIVA), 5, oLog)), 0, bRegZ6, 7 + ((iNumIVADelRegistro - 1) * 6), 5);

                    // The fifth slot completes a record, which is padded to 130 and stored, and
                    // the counter goes back to 1.
                    if (iNumIVADelRegistro == 5)
                    {
                        iNumIVADelRegistro = 1;
                        bRegZ6 = FuncionesComunes.RellenarCadenaConCeros(bRegZ6, 130, oLog);
                        lBytes.Add(bRegZ6);
                    }
                    else
                        iNumIVADelRegistro++;
                }
                else
                    oLog.GuardaLog("Error al generar registro Z6 con IdIVA=" + Convert.ToString(drRowIVA["IdIVA"]));
            }

            // A record left partly filled is padded and added. An empty table, or one with only
            // skipped rows, gives an empty list.
            if (iNumIVADelRegistro > 1)
            {
                bRegZ6 = FuncionesComunes.RellenarCadenaConCeros(bRegZ6, 130, oLog);
                lBytes.Add(bRegZ6);
            }

            return lBytes;
        }

        /// <summary>
        /// Builds one text AS record: the logical address, "AS" plus group, the six-character
        /// article id, then a 13-character scanner code, padded to 130.
        /// </summary>
        public static string GenerarAS(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drEANScanner, bool bAlta, IDbConnection oConexion, LogApp oLog)
        {
            StringBuilder sbAS = new StringBuilder();

            sbAS.Append(sDirLogica); //Dirección lógica
            sbAS.Append("AS" + sGrupo); //Código de registro (2) y número de grupo (2)
            sbAS.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drEANScanner["IdArticulo"]), 6, oLog));

            if (bAlta)
            {
                // For an addition (bAlta) with no scanner code, no record is built and
                // string.Empty is returned, so the caller must check for it.
                if (string.IsNullOrEmpty(Convert.ToString(drEANScanner["EANScanner"])))
                    return string.Empty;
            }

            // The "Operacion" column decides the case: on "B" the code field is sent as 13 spaces,
            // so the scale receives the article with no code.
            if (Convert.ToString(drEANScanner["Operacion"]) != "B")
                sbAS.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drEANScanner["EANScanner"]), 13, true, true, oConexion, oLog));
            else
                sbAS.Append(new string(' ', 13));

            // Any field that runs past its width is not trimmed here, so the total must fit in 130
            // before padding.
            return FuncionesComunes.RellenarCadenaConCeros(sbAS.ToString(), 130, oLog);
        }

        /// <summary>
        /// Byte form of a single AS record: header at 0-5, article id at 6-11, scanner code at
        /// 12-24, and the rest padded to 130 bytes.
        /// </summary>
        public static byte[] GenerarAS_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow drEANScanner, bool bAlta, IDbConnection oConexion, LogApp oLog)
        {
            byte[] bRegAS = new byte[130];

            bRegAS[0] = 0x30;
            bRegAS[1] = 0x30;
            bRegAS[2] = 0x41;
            bRegAS[3] = 0x53;
            bRegAS[4] = 0x30;
            bRegAS[5] = 0x30;

            // BlockCopy copies exactly six bytes, so the id string must be at least six bytes long
            // or the copy throws.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drEANScanner["IdArticulo"]), 6, oLog)), 0, bRegAS, 6, 6);

            if (bAlta)
            {
                // Unlike the text version, an addition with an empty code returns null rather than
                // an empty value.
                if (string.IsNullOrEmpty(Convert.ToString(drEANScanner["EANScanner"])))
                    return null;
            }

            // The transformed code must supply at least 13 bytes for the copy. A "B" in Operacion
            // writes thirteen 0x20 bytes in its place.
            if (Convert.ToString(drEANScanner["Operacion"]) != "B")
                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drEANScanner["EANScanner"]), 13, true, true, oConexion, oLog), 0, bRegAS, 12, 13);
            else
                Buffer.BlockCopy(new byte[] { 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 }, 0, bRegAS, 12, 13);

            bRegAS = FuncionesComunes.RellenarCadenaConCeros(bRegAS, 130, oLog);

            return bRegAS;
        }

        /// <summary>
        /// Packs up to six scanner codes into each AS record at a 19-byte stride: six bytes of
        /// article id followed by 13 bytes of code.
        /// </summary>
        public static List<byte[]> GenerarAS_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow[] rowsEANScanner, IDbConnection oConexion, LogApp oLog)
        {
            List<byte[]> lBytes = new List<byte[]>();

            int iNumASEnElRegistro = 1;
            byte[] bRegAS = new byte[130];

            for (int i = 0; i < rowsEANScanner.Length; i++)
            {
                 // For SERIE_H and D900 scales, rows whose Modificado2 is "1" are left out. Scales
                 // of any other type take every row.
                 if ((oTipoBalanza != Balanza.TIPO_BALANZA.SERIE_H && oTipoBalanza != Balanza.TIPO_BALANZA.D900) || Convert.ToString(rowsEANScanner[i]["Modificado2"]) != "1")
                 {
                     // A row being added ("A" in Operacion2) is skipped when it has no code. Such
                     // a row does not use up a slot.
                     if (Convert.ToString(rowsEANScanner[i]["Operacion2"]) != "A" || !string.IsNullOrEmpty(Convert.ToString(rowsEANScanner[i]["EANScanner"])))
                    {
                        if (iNumASEnElRegistro == 1)
                        {
                            // Each record gets a new array so that records already in the list are
                            // not changed.
                            bRegAS = new byte[130];

                            bRegAS[0] = 0x30;
                            bRegAS[1] = 0x30;
                            bRegAS[2] = 0x41;
                            bRegAS[3] = 0x53;
                            bRegAS[4] = 0x30;
                            bRegAS[5] = 0x30;
                        }

                        // Slot 3 puts the id at 6 + 2 * 19 = 44 and the code at 50-62. The last
                        // slot, 6, ends at byte 119.
                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(rowsEANScanner[i]["IdArticulo"]), 6, oLog)), 0, bRegAS, 6 + ((iNumASEnElRegistro - 1) * 19), 6);

                        if (Convert.ToString(rowsEANScanner[i]["Operacion2"]) != "B")
                            Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(rowsEANScanner[i]["EANScanner"]), 13, true, true, oConexion, oLog), 0, bRegAS, 12 + ((iNumASEnElRegistro - 1) * 19), 13);
                        else
                            Buffer.BlockCopy(new byte[] { 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 }, 0, bRegAS, 12 + ((iNumASEnElRegistro - 1) * 19), 13);

                        // The sixth slot closes the record; the next accepted row starts a new
                        // array.
                        if (iNumASEnElRegistro == 6)
                        {
                            bRegAS = FuncionesComunes.RellenarCadenaConCeros(bRegAS, 130, oLog);
                            lBytes.Add(bRegAS);

                            iNumASEnElRegistro = 1;
                        }
                        else
                            iNumASEnElRegistro++;
                    }
                }
            }

            // Any partly filled record is flushed here, and if no row was accepted the list is
            // empty.
            if (iNumASEnElRegistro > 1)
            {
                bRegAS = FuncionesComunes.RellenarCadenaConCeros(bRegAS, 130, oLog);
                lBytes.Add(bRegAS);
            }

            return lBytes;
        }

        /// <summary>
        /// Same as the single AS record, but the code field is 20 bytes wide, at 12-31. It returns
        /// null for an addition without a code.
        /// </summary>
        public static byte[] GenerarT8_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow drEANScanner, bool bAlta, IDbConnection oConexion, LogApp oLog)
        {
            byte[] bRegT8 = new byte[130];

            bRegT8[0] = 0x30;
            bRegT8[1] = 0x30;
            bRegT8[2] = 0x54;
            bRegT8[3] = 0x38;
            bRegT8[4] = 0x30;
            bRegT8[5] = 0x30;

            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drEANScanner["IdArticulo"]), 6, oLog)), 0, bRegT8, 6, 6);

            if (bAlta)
            {
                if (string.IsNullOrEmpty(Convert.ToString(drEANScanner["EANScanner"])))
                    return null;
            }

            // Operacion "B" writes twenty 0x20 bytes. Otherwise the transformed code must supply
            // at least 20 bytes.
            if (Convert.ToString(drEANScanner["Operacion"]) != "B")
                Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drEANScanner["EANScanner"]), 20, true, true, oConexion, oLog), 0, bRegT8, 12, 20);
            else
                Buffer.BlockCopy(new byte[] { 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 }, 0, bRegT8, 12, 20);

            bRegT8 = FuncionesComunes.RellenarCadenaConCeros(bRegT8, 130, oLog);

            return bRegT8;
        }

        /// <summary>
        /// Packs up to four extra codes into each T8 record at a 26-byte stride: a six-byte article
        /// id and a 20-byte code.
        /// </summary>
        public static List<byte[]> GenerarT8_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow[] rowsEANScanner, IDbConnection oConexion, LogApp oLog)
        {
            List<byte[]> lBytes = new List<byte[]>();

            int iNumT8EnElRegistro = 1;
            byte[] bRegT8 = new byte[130];

            for (int i = 0; i < rowsEANScanner.Length; i++)
            {
                // Only additions with an empty code are skipped here. Unlike the AS list, there is
                // no Modificado2 filter for any scale type.
                if (Convert.ToString(rowsEANScanner[i]["Operacion2"]) != "A" || !string.IsNullOrEmpty(Convert.ToString(rowsEANScanner[i]["EANScanner"])))
                {
                    if (iNumT8EnElRegistro == 1)
                    {
                        bRegT8 = new byte[130];

                        bRegT8[0] = 0x30;
                        bRegT8[1] = 0x30;
                        bRegT8[2] = 0x54;
                        bRegT8[3] = 0x38;
                        bRegT8[4] = 0x30;
                        bRegT8[5] = 0x30;
                    }

                    // Slot 4 puts the id at 6 + 3 * 26 = 84 and the code at 90-109.
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(rowsEANScanner[i]["IdArticulo"]), 6, oLog)), 0, bRegT8, 6 + ((iNumT8EnElRegistro - 1) * 26), 6);

                    if (Convert.ToString(rowsEANScanner[i]["Operacion2"]) != "B")
                        Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(rowsEANScanner[i]["EANScanner"]), 20, true, true, oConexion, oLog), 0, bRegT8, 12 + ((iNumT8EnElRegistro - 1) * 26), 20);
                    else
                        Buffer.BlockCopy(new byte[] { 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 }, 0, bRegT8, 12 + ((iNumT8EnElRegistro - 1) * 26), 20);

                    // Four entries fill a record, which is padded and stored before the counter
                    // resets.
                    if (iNumT8EnElRegistro == 4)
                    {
                        bRegT8 = FuncionesComunes.RellenarCadenaConCeros(bRegT8, 130, oLog);
                        lBytes.Add(bRegT8);

                        iNumT8EnElRegistro = 1;
                    }
                    else
                        iNumT8EnElRegistro++;
                }
            }

            // The last, partly filled record is added. An empty input gives an empty list.
            if (iNumT8EnElRegistro > 1)
            {
                bRegT8 = FuncionesComunes.RellenarCadenaConCeros(bRegT8, 130, oLog);
                lBytes.Add(bRegT8);
            }

            return lBytes;
        }

        /// <summary>
        /// Builds a text L2 article record. It holds the operation letter, the article id, a
        /// three-character hot key, three 24-character descriptions and three eight-digit prices.
        /// The rest is zero-filled up to 130.
        /// </summary>
        public static string GenerarL2(Balanza balanza, string sDirLogica, string sGrupo, DataRow drArticulo, DataRow drTarifa, DataRow drOferta, IDbConnection oConexion, LogApp oLog)
        {
            StringBuilder sbL2 = new StringBuilder();
            decimal dImporte;

            sbL2.Append(sDirLogica); //Dirección lógica
            sbL2.Append("L2" + sGrupo); //Código de registro (2) y número de grupo (2)
            // The letter comes from OperacionReal: "A" and "B" are kept, and any other value is
            // sent as "M".
            if (Convert.ToString(drArticulo["OperacionReal"]) == "A")
                sbL2.Append("A"); //Operación de alta
            else if (Convert.ToString(drArticulo["OperacionReal"]) == "B")
                sbL2.Append("B"); //Operación de baja
            else
                sbL2.Append("M"); //Operación de modificación
            sbL2.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));

            // A "B" record carries only its header and id, followed by zeros.
            if (Convert.ToString(drArticulo["OperacionReal"]) == "B")
            {
                sbL2.Append(new string('0', 130 - sbL2.Length));
            }
            else
            {
                long lTeclaDirecta = 0;
                // TeclaDirectaTarifa is used only when both columns exist and TeclaDirecta_Marcado
                // is "1". Otherwise TeclaDirecta is used.
                if (drArticulo.Table.Columns.Contains("TeclaDirecta_Marcado") && Convert.ToString(drArticulo["TeclaDirecta_Marcado"]) == "1" && drArticulo.Table.Columns.Contains("TeclaDirectaTarifa"))
                {
                    // An empty key, or one longer than three characters, becomes -1. A non-numeric
                    // key of three characters or fewer fails TryParse and becomes 0.
                    if (string.IsNullOrEmpty(Convert.ToString(drArticulo["TeclaDirectaTarifa"])))
                        lTeclaDirecta = -1;
                    else if (Convert.ToString(drArticulo["TeclaDirectaTarifa"]).Length > 3)
                        lTeclaDirecta = -1;
                    else
                        long.TryParse(Convert.ToString(drArticulo["TeclaDirectaTarifa"]), out lTeclaDirecta);
                }
                else
                {
                    if (string.IsNullOrEmpty(Convert.ToString(drArticulo["TeclaDirecta"])) || Convert.ToString(drArticulo["TeclaDirecta"]).Length > 3)
                        lTeclaDirecta = -1;
                    else
                        long.TryParse(Convert.ToString(drArticulo["TeclaDirecta"]), out lTeclaDirecta);
                }

                // The value from ObtenerTeclaDirectaArticulo replaces the one read from the row,
                // so the row's key is only an input to that lookup.
                lTeclaDirecta = DatosComunes.ObtenerTeclaDirectaArticulo(Convert.ToInt32(drArticulo["IdArticulo"]), lTeclaDirecta, balanza.IdEmpresa, balanza.IdTienda, balanza.IdBalanzaMaestra, oConexion);

                // A negative key, one with more than three digits, or a key above 699 on a SERIE_L
                // scale is sent as "-01". Otherwise 7 becomes "007" and 245 stays "245".
                if (lTeclaDirecta <= -1 || Convert.ToString(lTeclaDirecta).Length > 3 || (balanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L && lTeclaDirecta > 699))
                    sbL2.Append("-01");
                else if (Convert.ToString(lTeclaDirecta).Length == 3)
                    sbL2.Append(Convert.ToString(lTeclaDirecta).Substring(Convert.ToString(lTeclaDirecta).Length - 3, 3));
                else
                    sbL2.Append(lTeclaDirecta.ToString("D3"));

                // Only for SERIE_H, a Descripcion longer than 20 characters is split, and both
                // parts are written back into drArticulo. The caller's row is therefore changed.
                if (balanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H)
                {
                    string sDesc1 = Convert.ToString(drArticulo["Descripcion"]);
                    if (sDesc1.Length > 20)
                    {
                        string sDesc1_1 = sDesc1.Substring(0, 19) + "\t";
                        // For a 25-character description the first part is characters 0-18 plus a
                        // tab, and the second part is characters 19-24. Any value Descripcion1 had
                        // before is replaced.
                        string sDesc1_2 = sDesc1.Substring(19, sDesc1.Length - sDesc1_1.Length + 1);
                        drArticulo["Descripcion"] = sDesc1_1;
                        drArticulo["Descripcion1"] = sDesc1_2;
                    }
                }
                // Each description takes 24 characters. When there is no Descripcion2 column, 24
                // spaces are written instead.
                sbL2.Append(TransformarTextos(balanza.TipoBalanza, Convert.ToString(drArticulo["Descripcion"]), 24, true, true, oConexion, oLog));
                sbL2.Append(TransformarTextos(balanza.TipoBalanza, Convert.ToString(drArticulo["Descripcion1"]), 24, true, true, oConexion, oLog));
                if (drArticulo.Table.Columns.Contains("Descripcion2"))
                    sbL2.Append(TransformarTextos(balanza.TipoBalanza, Convert.ToString(drArticulo["Descripcion2"]), 24, true, true, oConexion, oLog));
                else
                    sbL2.Append(new string(' ', 24));

                // The normal price comes from the tariff row when one is given. Otherwise
                // PrecioTarifa is used if present and not empty, and PrecioConIVA if not.
                if (drTarifa == null)
                {
                    if (drArticulo.Table.Columns.Contains("PrecioTarifa") && !string.IsNullOrEmpty(Convert.ToString(drArticulo["PrecioTarifa"])))
                        decimal.TryParse(Convert.ToString(drArticulo["PrecioTarifa"]), out dImporte);
                    else
                        decimal.TryParse(Convert.ToString(drArticulo["PrecioConIVA"]), out dImporte);
                }
                else
                    decimal.TryParse(Convert.ToString(drTarifa["PrecioConIVA"]), out dImporte);
                // With two decimals, 12.345 rounds to 12.35 and scales to 1235.
                dImporte = Math.Round(dImporte, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte)));
                // Convert.ToInt32 throws OverflowException if the scaled amount exceeds Int32,
                // which is about 21 million units at two decimals.
                sbL2.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dImporte), 8, oLog)); //PVP sin descuento: en cents

                // With an offer row, its PrecioConIVA is reduced by Descuento when Descuento is
                // positive.
                if (drOferta != null)
                {
                    decimal.TryParse(Convert.ToString(drOferta["PrecioConIVA"]), out dImporte);
                    decimal dPor;
                    decimal.TryParse(Convert.ToString(drOferta["Descuento"]), out dPor);
                    // A price of 10.00 with a Descuento of 15 gives 10 * 0.85 = 8.50, which is
                    // written as 850 at two decimals.
                    if (dPor > 0)
                        dImporte = dImporte * (1 - (dPor / 100));
                    dImporte = Math.Round(dImporte, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte)));
                    sbL2.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dImporte), 8, oLog)); //PVP oferta: en cents
                }
                else
                {
                    // Without an offer row, PrecioOferta is read from the tariff row if there is
                    // one, and from the article row if not.
                    if (drTarifa == null)
                        decimal.TryParse(Convert.ToString(drArticulo["PrecioOferta"]), out dImporte);
                    else
                        decimal.TryParse(Convert.ToString(drTarifa["PrecioOferta"]), out dImporte);
                    dImporte = Math.Round(dImporte, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte)));
                    sbL2.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dImporte), 8, oLog)); //PVP oferta: en cents
                }

                // The standard price is always read from the article row, whatever tariff is
                // passed.
                decimal.TryParse(Convert.ToString(drArticulo["PrecioEstandar"]), out dImporte);
                dImporte = Math.Round(dImporte, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte)));
                sbL2.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dImporte), 8, oLog)); //Precio oficial: en cents
                // new string throws if the fields already exceed 130 characters, so the address
                // and group lengths must leave room.
                sbL2.Append(new string('0', 130 - sbL2.Length));
            }

            return sbL2.ToString();
        }

        /// <summary>
        /// Byte form of L2. Bytes 0-5 hold the header, 6 the operation, 7-12 the id, 13-15 the key,
        /// 16-87 the three descriptions, and 88-111 the three prices. Bytes 115-123 hold the
        /// reference, with blanks at 112-114 and 124-129.
        /// </summary>
        public static byte[] GenerarL2_EnBytes(Balanza balanza, DataRow drArticulo, DataRow drOferta, DataRow drTarifa, IDbConnection oConexion, LogApp oLog)
        {
            byte[] bRegL2 = new byte[130];
            decimal dImporte;

            bRegL2[0] = 0x30;
            bRegL2[1] = 0x30;
            bRegL2[2] = 0x4C;
            bRegL2[3] = 0x32;
            bRegL2[4] = 0x30;
            bRegL2[5] = 0x30;

            // Here the operation comes from Operacion2, not OperacionReal as in the text version.
            // Any value other than "A" or "B" writes the modification byte.
            if (Convert.ToString(drArticulo["Operacion2"]) == "A")
                bRegL2[6] = 0x41;
            else if (Convert.ToString(drArticulo["Operacion2"]) == "B")
                bRegL2[6] = 0x42;
            else
                bRegL2[6] = 0x4D;
            
            // Copies exactly six bytes of the id into bytes 7-12.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, bRegL2, 7, 6);

            // A "B" record fills all 117 bytes from 13 to 129 with 0x20, whereas the text version
            // fills them with zeros.
            if (Convert.ToString(drArticulo["Operacion2"]) == "B")
            {
                Buffer.BlockCopy(new byte[] {
                    0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
                    0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
                    0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
                    0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
                    0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
                    0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
                    0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
                    0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
                    0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
                    0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
                    0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
                    0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 }, 0, bRegL2, 13, 117);
            }
            else
            {
                long lTeclaDirecta = 0;
                // The key source and the -1/0 rules are the same as in GenerarL2.
                if (drArticulo.Table.Columns.Contains("TeclaDirecta_Marcado") && Convert.ToString(drArticulo["TeclaDirecta_Marcado"]) == "1" && drArticulo.Table.Columns.Contains("TeclaDirectaTarifa"))
                {
                    if (string.IsNullOrEmpty(Convert.ToString(drArticulo["TeclaDirectaTarifa"])))
                        lTeclaDirecta = -1;
                    else if (Convert.ToString(drArticulo["TeclaDirectaTarifa"]).Length > 3)
                        lTeclaDirecta = -1;
                    else
                        long.TryParse(Convert.ToString(drArticulo["TeclaDirectaTarifa"]), out lTeclaDirecta);
                }
                else
                {
                    if (string.IsNullOrEmpty(Convert.ToString(drArticulo["TeclaDirecta"])) || Convert.ToString(drArticulo["TeclaDirecta"]).Length > 3)
                        lTeclaDirecta = -1;
                    else
                        long.TryParse(Convert.ToString(drArticulo["TeclaDirecta"]), out lTeclaDirecta);
                }

                lTeclaDirecta = DatosComunes.ObtenerTeclaDirectaArticulo(Convert.ToInt32(drArticulo["IdArticulo"]), lTeclaDirecta, balanza.IdEmpresa, balanza.IdTienda, balanza.IdBalanzaMaestra, oConexion);

                // A negative key, one with more than three digits, or a key above 699 on SERIE_L,
                // gets a fixed three-byte marker instead of digits.
                if (lTeclaDirecta <= -1 || Convert.ToString(lTeclaDirecta).Length > 3 || (balanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L && lTeclaDirecta > 699))
                {
                    bRegL2[13] = 0x2D;
                    bRegL2[14] = 0x30;
                    bRegL2[15] = 0x31;
                }
                else if (Convert.ToString(lTeclaDirecta).Length == 3)
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(Convert.ToString(lTeclaDirecta).Substring(Convert.ToString(lTeclaDirecta).Length - 3, 3)), 0, bRegL2, 13, 3);
                else
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(lTeclaDirecta.ToString("D3")), 0, bRegL2, 13, 3);

                // The three descriptions take bytes 16-39, 40-63 and 64-87. No SERIE_H split is
                // applied in this version.
                Buffer.BlockCopy(TransformarTextos2(balanza.TipoBalanza, Convert.ToString(drArticulo["Descripcion"]), 24, true, true, oConexion, oLog), 0, bRegL2, 16, 24);
                Buffer.BlockCopy(TransformarTextos2(balanza.TipoBalanza, Convert.ToString(drArticulo["Descripcion1"]), 24, true, true, oConexion, oLog), 0, bRegL2, 40, 24);
                if (drArticulo.Table.Columns.Contains("Descripcion2"))
                    Buffer.BlockCopy(TransformarTextos2(balanza.TipoBalanza, Convert.ToString(drArticulo["Descripcion2"]), 24, true, true, oConexion, oLog), 0, bRegL2, 64, 24);
                else
                    Buffer.BlockCopy(new byte[24] { 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 }, 0, bRegL2, 64, 24);
              
                // The price source rules are the same as in the text version.
                if (drTarifa == null)
                {
                    if (drArticulo.Table.Columns.Contains("PrecioTarifa") && !string.IsNullOrEmpty(Convert.ToString(drArticulo["PrecioTarifa"])))
                        decimal.TryParse(Convert.ToString(drArticulo["PrecioTarifa"]), out dImporte);
                    else
                        decimal.TryParse(Convert.ToString(drArticulo["PrecioConIVA"]), out dImporte);
                }
                else
                    decimal.TryParse(Convert.ToString(drTarifa["PrecioConIVA"]), out dImporte);

                // A DecimalesTienda of Int32.MinValue means it is not set, so
                // NumeroDecimalesImporte is used. With 3 store decimals, 1.2345 rounds to 1.235
                // and is written as 1235.
                if (balanza.DecimalesTienda == Int32.MinValue)
                    dImporte = Math.Round(dImporte, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte)));
                else
                    dImporte = Math.Round(dImporte, balanza.DecimalesTienda, MidpointRounding.AwayFromZero) * Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(balanza.DecimalesTienda)));
                // The normal price takes bytes 88-95.
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dImporte), 8, oLog)), 0, bRegL2, 88, 8);

                // An offer row's PrecioConIVA is copied into bytes 96-103 without applying
                // Descuento, with the same choice of decimals as the normal price.
                if (drOferta != null)
                {
                    decimal.TryParse(Convert.ToString(drOferta["PrecioConIVA"]), out dImporte);
                    if (balanza.DecimalesTienda == Int32.MinValue)
                        dImporte = Math.Round(dImporte, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte)));
                    else
                        dImporte = Math.Round(dImporte, balanza.DecimalesTienda, MidpointRounding.AwayFromZero) * Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(balanza.DecimalesTienda)));
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dImporte), 8, oLog)), 0, bRegL2, 96, 8);
                }
                else
                {
                    // Without an offer row, PrecioOferta comes from the tariff row or the article
                    // row and is scaled by the store decimals when they are set.
                    if (drTarifa == null)
                        decimal.TryParse(Convert.ToString(drArticulo["PrecioOferta"]), out dImporte);
                    else
                        decimal.TryParse(Convert.ToString(drTarifa["PrecioOferta"]), out dImporte);
                    if (balanza.DecimalesTienda == Int32.MinValue)
                        dImporte = Math.Round(dImporte, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte)));
                    else
                        dImporte = Math.Round(dImporte, balanza.DecimalesTienda, MidpointRounding.AwayFromZero) * Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(balanza.DecimalesTienda)));
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dImporte), 8, oLog)), 0, bRegL2, 96, 8);
                }

                // The standard price from the article row goes into bytes 104-111 with the same
                // choice of decimals.
                decimal.TryParse(Convert.ToString(drArticulo["PrecioEstandar"]), out dImporte);
                if (balanza.DecimalesTienda == Int32.MinValue)
                    dImporte = Math.Round(dImporte, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte)));
                else
                    dImporte = Math.Round(dImporte, balanza.DecimalesTienda, MidpointRounding.AwayFromZero) * Convert.ToDecimal(Math.Pow(Convert.ToDouble(10), Convert.ToDouble(balanza.DecimalesTienda)));
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dImporte), 8, oLog)), 0, bRegL2, 104, 8);
                Buffer.BlockCopy(new byte[3] { 0x20, 0x20, 0x20 }, 0, bRegL2, 112, 3);
                // Referencia defaults to 0 when the column is missing or does not parse as an int.
                int iReferencia = 0;
                if (drArticulo.Table.Columns.Contains("Referencia"))
                    int.TryParse(Convert.ToString(drArticulo["Referencia"]), out iReferencia);
                // The reference is written as nine characters into bytes 115-123.
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(iReferencia), 9, oLog)), 0, bRegL2, 115, 9);
                // The last blanks end exactly at byte 129, so this record needs no padding call
                // before it is returned.
                Buffer.BlockCopy(new byte[6] { 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 }, 0, bRegL2, 124, 6);
            }

            return bRegL2;
        }
    }
}

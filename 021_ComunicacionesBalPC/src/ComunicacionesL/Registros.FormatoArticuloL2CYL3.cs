/*
 * Builds two fixed-layout product records for a weighing scale from an article row and an optional
 * tariff row. GenerarL2_C_EnBytes fills a 130-byte array with the direct key, description, offer
 * dates and hours, PLU, type, extra date, section, barcode and the three prices. GenerarL3 appends
 * a character string with the expiry, extra and packing dates, tare, label format, section, tax,
 * class, logo and flags. Both methods call ObtenerTipoArticulo on the same connection. When a
 * tariff row is supplied, its prices and tax id take precedence over the article's. Fields that
 * fail to parse fall back to 0, so missing data becomes zero digits rather than an error.
 */
using System;
using System.Text;
using System.Data;
namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        /// <summary>
        /// Every byte from 0 to 129 is written in both branches, so the scale can read each field
        /// at a fixed offset. A deletion ('B') record carries only the header, operation and
        /// article id, followed by 117 spaces. Buffer.BlockCopy throws if a helper returns fewer
        /// bytes than the field width, and silently drops any characters beyond that width.
        /// </summary>
        public static Byte[] GenerarL2_C_EnBytes(Balanza balanza,DataRow drArticulo, DataRow drTarifa, IDbConnection oConexion, FuncionesCom.LogApp oLog)
        {
            DateTime fecha;
            // The array starts zero-filled, but no 0x00 byte survives because every position is
            // overwritten below.
            Byte[] bL2Articulos = new Byte[130];

            // Bytes 0-5 hold the fixed header "00L200".
            bL2Articulos[0] = 0x30; //"0";
            bL2Articulos[1] = 0x30; //"0";
            bL2Articulos[2] = 0x4C; //"L";
            bL2Articulos[3] = 0x32; //"2";
            bL2Articulos[4] = 0x30; //"0";
            bL2Articulos[5] = 0x30; //"0";

            // Byte 6 is the operation code. Any value other than "A" or "B", including an empty or
            // DBNull column, is sent as "M".
            if (Convert.ToString(drArticulo["Operacion2"]) == "A")
            {
                bL2Articulos[6] = 0x41; //"A"
            }
            else if (Convert.ToString(drArticulo["Operacion2"]) == "B")
            {
                bL2Articulos[6] = 0x42; //"B"
            }
            else
            {
                bL2Articulos[6] = 0x4D; //"M"
            }

            // Bytes 7-12 hold the article id as six characters, and this field is filled for every
            // operation, including deletions.
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, bL2Articulos, 7, 6);
            // 13 header bytes plus 117 spaces make exactly 130, so a deletion record has the same
            // length as a full one.
            if (Convert.ToString(drArticulo["Operacion2"]) == "B")
            {
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(new string(' ', 117)), 0, bL2Articulos, 13, 117);
            }
            else
            {
                // The tariff's direct key wins when that column exists and is non-empty, and only
                // otherwise is the article's key used. A key longer than three characters becomes
                // -1.
                long lTeclaDirecta = 0;
                if (drArticulo.Table.Columns.Contains("TeclaDirectaTarifa") && !string.IsNullOrEmpty(Convert.ToString(drArticulo["TeclaDirectaTarifa"])))
                {
                    if (Convert.ToString(drArticulo["TeclaDirectaTarifa"]).Length > 3)
                    {
                        lTeclaDirecta = -1;
                    }
                    else
                    {
                        // A short key that is not numeric ends up as 0 rather than -1, because
                        // TryParse writes 0 on failure.
                        Int64.TryParse(Convert.ToString(drArticulo["TeclaDirectaTarifa"]), out lTeclaDirecta);
                    }
                }
                else
                {
                    // Unlike the tariff branch, an empty article key is also turned into -1 here.
                    if (string.IsNullOrEmpty(Convert.ToString(drArticulo["TeclaDirecta"])) || Convert.ToString(drArticulo["TeclaDirecta"]).Length > 3)
                    {
                        lTeclaDirecta = -1;
                    }
                    else
                    {
                        Int64.TryParse(Convert.ToString(drArticulo["TeclaDirecta"]), out lTeclaDirecta);
                    }
                }

                // The value chosen above is only an input; whatever ObtenerTeclaDirectaArticulo
                // returns for this company, store and master scale decides bytes 13-15.
                lTeclaDirecta = FuncionesCom.DatosComunes.ObtenerTeclaDirectaArticulo(Convert.ToInt32(drArticulo["IdArticulo"]), lTeclaDirecta, balanza.IdEmpresa, balanza.IdTienda, balanza.IdBalanzaMaestra, oConexion);
                // Any result of -1 or lower is encoded as the three characters "-01".
                if (lTeclaDirecta <= -1)
                {  // NO HAY TECLA DIRECTA
                    bL2Articulos[13] = 0x2D; //"-";
                    bL2Articulos[14] = 0x30; //"0";
                    bL2Articulos[15] = 0x31; //"1";
                }
                else if (Convert.ToString(lTeclaDirecta).Length >= 3)
                {
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(Convert.ToString(lTeclaDirecta).Substring(Convert.ToString(lTeclaDirecta).Length - 3, 3)), 0, bL2Articulos, 13, 3);

                }
                else
                {
                    // Shorter keys are zero-padded to three digits, so 7 becomes "007".
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(lTeclaDirecta.ToString("D3")), 0, bL2Articulos, 13, 3);
                }

                // Bytes 16-51 take 36 bytes of the description as returned by TransformarTextos2
                // for this scale type.
                Buffer.BlockCopy(ComunicacionesBalPC.ComunicacionesL.Registros.TransformarTextos2(balanza.TipoBalanza, Convert.ToString(drArticulo["Descripcion"]), 36, true, true, oConexion, oLog), 0, bL2Articulos, 16, 36);
                int iTotalPLU, idTipoElemento, iTipoFecha, iTiempoHoras, iHorasActual, iTiempoMinutos, IdSeccion, iCodBarras;
                decimal dPrecioActual;
                string sHoraInicioOferta, sHoraFinOferta;

                // Bytes 52-57 hold the offer start as ddMMyy. If either the start or the end is
                // empty, both offer dates are zeroed, because the same test guards the end date
                // below.
                if (string.IsNullOrEmpty(Convert.ToString(drArticulo["FechaInicioOferta"])) || string.IsNullOrEmpty(Convert.ToString(drArticulo["FechaFinOferta"])))
                {
                    bL2Articulos[52] = 0x30;	//"0";
                    bL2Articulos[53] = 0x30;	//"0";
                    bL2Articulos[54] = 0x30;	//"0";
                    bL2Articulos[55] = 0x30;	//"0";
                    bL2Articulos[56] = 0x30;	//"0";
                    bL2Articulos[57] = 0x30;	//"0";
                }
                else
                {
                    // A failed parse leaves fecha at DateTime.MinValue, which takes the zero
                    // branch. Day 5 of month 9 produces "0509", followed by the last two digits of
                    // the year.
                    DateTime.TryParse(Convert.ToString(drArticulo["FechaInicioOferta"]), out fecha);
                    if (fecha != DateTime.MinValue)
                    {
                        String sTemp;
                        if (fecha.Year.ToString().Length > 2)
                            sTemp = fecha.Day.ToString("D2") + fecha.Month.ToString("D2") + fecha.Year.ToString().Substring(2, 2);
                        else
                            sTemp = fecha.Day.ToString("D2") + fecha.Month.ToString("D2") + fecha.Year.ToString().Substring(0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(sTemp), 0, bL2Articulos, 52, 6);
                    }
                    else  // en caso de que la fecha sea nula equivale a 00/00/00
                    {
                        bL2Articulos[52] = 0x30;	//"0";
                        bL2Articulos[53] = 0x30;	//"0";
                        bL2Articulos[54] = 0x30;	//"0";
                        bL2Articulos[55] = 0x30;	//"0";
                        bL2Articulos[56] = 0x30;	//"0";
                        bL2Articulos[57] = 0x30;	//"0";
                    }
                }

                // Bytes 58-63 hold the offer end, with the same emptiness test and ddMMyy encoding
                // as the start date.
                if (string.IsNullOrEmpty(Convert.ToString(drArticulo["FechaInicioOferta"])) || string.IsNullOrEmpty(Convert.ToString(drArticulo["FechaFinOferta"])))
                {
                    bL2Articulos[58] = 0x30;	//"0";
                    bL2Articulos[59] = 0x30;	//"0";
                    bL2Articulos[60] = 0x30;	//"0";
                    bL2Articulos[61] = 0x30;	//"0";
                    bL2Articulos[62] = 0x30;	//"0";
                    bL2Articulos[63] = 0x30;	//"0";
                }
                else
                {
                    DateTime.TryParse(Convert.ToString(drArticulo["FechaFinOferta"]), out fecha);
                    if (fecha != DateTime.MinValue)
                    {
                        String sTemp;
                        if (fecha.Year.ToString().Length > 2)
                            sTemp = fecha.Day.ToString("D2") + fecha.Month.ToString("D2") + fecha.Year.ToString().Substring(2, 2);
                        else
                            sTemp = fecha.Day.ToString("D2") + fecha.Month.ToString("D2") + fecha.Year.ToString().Substring(0, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(sTemp), 0, bL2Articulos, 58, 6);
                    }
                    else  // en caso de que la fecha sea nula equivale a 00/00/00
                    {
                        bL2Articulos[58] = 0x30;	//"0";
                        bL2Articulos[59] = 0x30;	//"0";
                        bL2Articulos[60] = 0x30;	//"0";
                        bL2Articulos[61] = 0x30;	//"0";
                        bL2Articulos[62] = 0x30;	//"0";
                        bL2Articulos[63] = 0x30;	//"0";
                    }
                }

                // Bytes 64-72 hold the PLU number in nine characters, and an unparseable value is
                // sent as 0.
                int.TryParse(Convert.ToString(drArticulo["PLUNumber"]), out iTotalPLU);
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iTotalPLU, 9, oLog)), 0, bL2Articulos, 64, 9);

                // Only the first character of the type code's decimal text reaches byte 73, so a
                // value of 12 is sent as "1".
                idTipoElemento = ObtenerTipoArticulo(oConexion, Convert.ToInt32(drArticulo["IdTipo"]), false, oLog);
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(Convert.ToString(idTipoElemento)), 0, bL2Articulos, 73, 1);



                // FechaExtraActivada selects how bytes 74-79 are filled: 0 gives a ddMMyy date, 1
                // gives a day count in six characters, 2 gives "00" plus hours and minutes, and
                // any other value gives zeros. An unparseable mode reads as 0, so it is treated as
                // a date.
                int.TryParse(Convert.ToString(drArticulo["FechaExtraActivada"]), out iTipoFecha);
                if (iTipoFecha == 0) //-- FECHA
                {
                    DateTime.TryParse(Convert.ToString(drArticulo["FechaExtra"]), out fecha);
                    if (fecha != DateTime.MinValue)
                    {
                        String sTemp;
                        // Unlike the offer dates, this always takes the year's characters at
                        // positions 2-3.
                        sTemp = fecha.Day.ToString("D2") + fecha.Month.ToString("D2") + fecha.Year.ToString().Substring(2, 2);
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(sTemp), 0, bL2Articulos, 74, 6);
                    }
                    else  // en caso de que la fecha sea nula equivale a 00/00/00
                    {
                        bL2Articulos[74] = 0x30;	//"0";
                        bL2Articulos[75] = 0x30;	//"0";
                        bL2Articulos[76] = 0x30;	//"0";
                        bL2Articulos[77] = 0x30;	//"0";
                        bL2Articulos[78] = 0x30;	//"0";
                        bL2Articulos[79] = 0x30;	//"0";
                    }

                }
                else if (iTipoFecha == 1) //-- DIAS
                {
                    int.TryParse(Convert.ToString(drArticulo["DiasExtra"]), out iTiempoHoras);
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iTiempoHoras, 6, oLog)), 0, bL2Articulos, 74, 6);
                }
                else if (iTipoFecha == 2)//-- HORAS
                {
                    // Minutes are optional: a table without a MinutosExtra column sends 0 minutes.
                    int.TryParse(Convert.ToString(drArticulo["HorasExtra"]), out iHorasActual);
                    if (drArticulo.Table.Columns.Contains("MinutosExtra"))
                        int.TryParse(Convert.ToString(drArticulo["MinutosExtra"]), out iTiempoMinutos);
                    else
                        iTiempoMinutos = 0;

                    // "00" is prepended so that two-character hours and two-character minutes fill
                    // the six-byte field.
                    string sTemp = "00" + FuncionesComunes.ConvertirEnteroEnCadena(iHorasActual, 2, oLog) + FuncionesComunes.ConvertirEnteroEnCadena(iTiempoMinutos, 2, oLog);
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(sTemp), 0, bL2Articulos, 74, 6);
                }
                else
                {
                    bL2Articulos[74] = 0x30;	//"0";
                    bL2Articulos[75] = 0x30;	//"0";
                    bL2Articulos[76] = 0x30;	//"0";
                    bL2Articulos[77] = 0x30;	//"0";
                    bL2Articulos[78] = 0x30;	//"0";
                    bL2Articulos[79] = 0x30;	//"0";
                }

                // Bytes 80-83 hold the section as "00" plus two digits, so section 7 becomes
                // "0007". Values outside 0-99, or unparseable ones that read as 0 and pass, give
                // "0000" for out-of-range input.
                int.TryParse(Convert.ToString(drArticulo["IdSeccion"]), out IdSeccion);
                if (IdSeccion < 0 || IdSeccion > 99)
                {
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes("0000"), 0, bL2Articulos, 80, 4);
                }
                else
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes("00" + IdSeccion.ToString("D2")), 0, bL2Articulos, 80, 4);

                // Bytes 84-85 hold the barcode id in two characters.
                int.TryParse(Convert.ToString(drArticulo["IdCodBarras"]), out iCodBarras);
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iCodBarras, 2, oLog)), 0, bL2Articulos, 84, 2);

                bL2Articulos[86] = 0x30;   //'0' - Nivel de promoción
                bL2Articulos[87] = 0x30;   //'0'

                // Price source order: the tariff's PrecioConIVA when a tariff row is given,
                // otherwise the article's PrecioTarifa if that column exists and is non-empty,
                // otherwise the article's PrecioConIVA.
                if (drTarifa == null)
                {
                    if (drArticulo.Table.Columns.Contains("PrecioTarifa") && !string.IsNullOrEmpty(Convert.ToString(drArticulo["PrecioTarifa"])))
                    {
                        decimal.TryParse(Convert.ToString(drArticulo["PrecioTarifa"]), out dPrecioActual);
                    }
                    else
                    {
                        decimal.TryParse(Convert.ToString(drArticulo["PrecioConIVA"]), out dPrecioActual);
                    }
                }
                else
                {
                    decimal.TryParse(Convert.ToString(drTarifa["PrecioConIVA"]), out dPrecioActual);
                }

                // The price is rounded half away from zero to NumeroDecimalesImporte places and
                // then scaled to an integer. With 2 decimals, 3.455 rounds to 3.46 and becomes
                // 346. The power of ten is computed in double and cast back to decimal.
                dPrecioActual = Math.Round(dPrecioActual, FuncionesCom.DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                dPrecioActual = dPrecioActual * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesImporte));

                // Convert.ToInt32 throws for a scaled price beyond the int range. Bytes 88-95 take
                // eight characters.
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dPrecioActual), 8, oLog)), 0, bL2Articulos, 88, 8);



                // The offer price comes from the tariff when one is given, and otherwise from the
                // article. There is no PrecioTarifa fallback here.
                if (drTarifa == null)
                {
                    decimal.TryParse(Convert.ToString(drArticulo["PrecioOferta"]), out dPrecioActual);
                }
                else
                {
                    decimal.TryParse(Convert.ToString(drTarifa["PrecioOferta"]), out dPrecioActual);
                }

                // The offer price gets the same rounding and scaling as the unit price and is
                // written to bytes 96-103.
                dPrecioActual = Math.Round(dPrecioActual, FuncionesCom.DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                dPrecioActual = dPrecioActual * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesImporte));
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dPrecioActual), 8, oLog)), 0, bL2Articulos, 96, 8);

                // The standard price always comes from the article row, with the same rounding and
                // scaling, and is written to bytes 104-111.
                decimal.TryParse(Convert.ToString(drArticulo["PrecioEstandar"]), out dPrecioActual);
                dPrecioActual = Math.Round(dPrecioActual, FuncionesCom.DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                dPrecioActual = dPrecioActual * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesImporte));
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dPrecioActual), 8, oLog)), 0, bL2Articulos, 104, 8);

                // iTotalPLU is reused for the offer weekday. Only the first character of its text
                // reaches byte 112, so 12 is sent as "1".
                int.TryParse(Convert.ToString(drArticulo["DiaSemanaOferta"]), out iTotalPLU);
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(iTotalPLU.ToString("D1")), 0, bL2Articulos, 112, 1);


                // The start hour needs at least five characters after trimming. Characters 0-1 and
                // 3-4 are taken, so "08:30" is written as "0830" in bytes 113-116, while "8:30" is
                // too short and gives "0000".
                sHoraInicioOferta = Convert.ToString(drArticulo["HoraInicioOferta"]);
                if (string.IsNullOrEmpty(sHoraInicioOferta.Trim()) || sHoraInicioOferta.Trim().Length < 5)
                {
                    bL2Articulos[113] = 0x30;   //'0'
                    bL2Articulos[114] = 0x30;   //'0'
                    bL2Articulos[115] = 0x30;   //'0'
                    bL2Articulos[116] = 0x30;   //'0'
                }
                else
                {
                    sHoraInicioOferta = sHoraInicioOferta.Trim().Substring(0, 2) + sHoraInicioOferta.Trim().Substring(3, 2);
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(sHoraInicioOferta), 0, bL2Articulos, 113, 4);
                }
                // The end hour follows the same rule and is written to bytes 117-120.
                sHoraFinOferta = Convert.ToString(drArticulo["HoraFinOferta"]);
                if (string.IsNullOrEmpty(sHoraFinOferta.Trim()) || sHoraFinOferta.Trim().Length < 5)
                {
                    bL2Articulos[117] = 0x30;   //'0'
                    bL2Articulos[118] = 0x30;   //'0'
                    bL2Articulos[119] = 0x30;   //'0'
                    bL2Articulos[120] = 0x30;   //'0'
                }
                else
                {
                    sHoraFinOferta = sHoraFinOferta.Trim().Substring(0, 2) + sHoraFinOferta.Trim().Substring(3, 2);
                    Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(sHoraFinOferta), 0, bL2Articulos, 117, 4);
                }
                // The price factor goes to the single byte 121, again reusing iTotalPLU and
                // keeping only the first character.
                int.TryParse(Convert.ToString(drArticulo["FactorPrecio"]), out iTotalPLU);
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(iTotalPLU.ToString("D1")), 0, bL2Articulos, 121, 1);

                // Bytes 122-129 are zero filler, which completes the 130-byte record.
                bL2Articulos[122] = 0x30;   //'0'
                bL2Articulos[123] = 0x30;   //'0'
                bL2Articulos[124] = 0x30;   //'0'
                bL2Articulos[125] = 0x30;   //'0'
                bL2Articulos[126] = 0x30;   //'0'
                bL2Articulos[127] = 0x30;   //'0'
                bL2Articulos[128] = 0x30;   //'0'
                bL2Articulos[129] = 0x30;   //'0'
            }

            // In both branches the record is exactly 130 bytes long.
            return bL2Articulos;
        }
        
        
        /// <summary>
        /// Genera el L3 de los artículos
        /// </summary>
        public static String GenerarL3(Balanza.TIPO_BALANZA oTipoBalanza, String sDirLogica, string sGrupo, DataRow drArticulo, DataRow drTarifa, IDbConnection oConexion, FuncionesCom.LogApp oLog)
        {
            // The record is built by appending fixed-width pieces in order, with no separators.
            // Any change to a width, or any skipped append, shifts every later field. The header
            // is the logical address, then "L3", then the group.
            StringBuilder sbCabecera = new StringBuilder();
            sbCabecera.Append(sDirLogica + "L3" + sGrupo);
            // The article id is six characters, as in the L2 record.
            sbCabecera.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));

            // Unlike the L2 record, the whole decimal text of the type code is appended, so a
            // two-digit value lengthens the record by one character.
            int idTipoElemento = ObtenerTipoArticulo(oConexion, Convert.ToInt32(drArticulo["IdTipo"]), false, oLog);
            sbCabecera.Append(idTipoElemento);

            int iTipoFecha, iTiempoHoras, iTiempoMinutos;
            DateTime fecha;

            // FechaCaducidadActivada picks the six-character expiry field using the same modes as
            // the extra date: 0 for a date, 1 for days, 2 for hours and minutes, and anything else
            // for zeros.
            int.TryParse(Convert.ToString(drArticulo["FechaCaducidadActivada"]), out iTipoFecha);
            if (iTipoFecha == 0) //-- FECHA
            {
                DateTime.TryParse(Convert.ToString(drArticulo["FechaCaducidad"]), out fecha);
                if (fecha != DateTime.MinValue)
                {
                    sbCabecera.Append(fecha.Day.ToString("D2") + fecha.Month.ToString("D2") + fecha.Year.ToString().Substring(2, 2));
                }
                else
                {
                    sbCabecera.Append(new string('0', 6));
                }

            }
            else if (iTipoFecha == 1) //-- DIAS
            {
                // iTiempoHoras holds the day count in this branch, written as six characters.
                int.TryParse(Convert.ToString(drArticulo["DiasCaducidad"]), out iTiempoHoras);
                sbCabecera.Append(FuncionesComunes.ConvertirEnteroEnCadena(iTiempoHoras, 6, oLog));

            }
            else if (iTipoFecha == 2)//-- HORAS
            {
                // Minutes default to 0 when the table lacks a MinutosCaducidad column.
                int.TryParse(Convert.ToString(drArticulo["HorasCaducidad"]), out iTiempoHoras);
                if (drArticulo.Table.Columns.Contains("MinutosCaducidad"))
                    int.TryParse(Convert.ToString(drArticulo["MinutosCaducidad"]), out iTiempoMinutos);
                else
                    iTiempoMinutos = 0;

                sbCabecera.Append("00" + FuncionesComunes.ConvertirEnteroEnCadena(iTiempoHoras, 2, oLog) + FuncionesComunes.ConvertirEnteroEnCadena(iTiempoMinutos, 2, oLog));
            }
            else
            {
                sbCabecera.Append(new string('0', 6));
            }

            // The extra-date field uses the same six-character encoding as bytes 74-79 of the L2
            // record.
            int.TryParse(Convert.ToString(drArticulo["FechaExtraActivada"]), out iTipoFecha);
            if (iTipoFecha == 0) //-- FECHA
            {
                DateTime.TryParse(Convert.ToString(drArticulo["FechaExtra"]), out fecha);
                if (fecha != DateTime.MinValue)
                {
                    sbCabecera.Append(fecha.Day.ToString("D2") + fecha.Month.ToString("D2") + fecha.Year.ToString().Substring(2, 2));
                }
                else
                {
                    sbCabecera.Append(new string('0', 6));
                }

            }
            else if (iTipoFecha == 1) //-- DIAS
            {
                int.TryParse(Convert.ToString(drArticulo["DiasExtra"]), out iTiempoHoras);
                sbCabecera.Append(FuncionesComunes.ConvertirEnteroEnCadena(iTiempoHoras, 6, oLog));

            }
            else if (iTipoFecha == 2)//-- HORAS
            {
                int.TryParse(Convert.ToString(drArticulo["HorasExtra"]), out iTiempoHoras);
                if (drArticulo.Table.Columns.Contains("MinutosExtra"))
                    int.TryParse(Convert.ToString(drArticulo["MinutosExtra"]), out iTiempoMinutos);
                else
                    iTiempoMinutos = 0;

                sbCabecera.Append("00" + FuncionesComunes.ConvertirEnteroEnCadena(iTiempoHoras, 2, oLog) + FuncionesComunes.ConvertirEnteroEnCadena(iTiempoMinutos, 2, oLog));
            }
            else
            {
                sbCabecera.Append(new string('0', 6));
            }

            // The packing field reverses the mode numbering: 1 means a ddMMyy date. Any other
            // value, including 0 or an unparseable mode, sends DiasEnvasado as six characters.
            int.TryParse(Convert.ToString(drArticulo["FechaEnvasadoActivada"]), out iTipoFecha);
            if (iTipoFecha == 1)
            {
                DateTime.TryParse(Convert.ToString(drArticulo["FechaEnvasado"]), out fecha);
                if (fecha != DateTime.MinValue)
                {
                    sbCabecera.Append(fecha.Day.ToString("D2") + fecha.Month.ToString("D2") + fecha.Year.ToString().Substring(2, 2));
                }
                else
                {
                    sbCabecera.Append(new string('0', 6));
                }
            }
            else
            {
                int.TryParse(Convert.ToString(drArticulo["DiasEnvasado"]), out iTipoFecha);
                sbCabecera.Append(FuncionesComunes.ConvertirEnteroEnCadena(iTipoFecha, 6, oLog));

            }


            // When DFS is false, TaraFija is divided by 1000 before rounding. It is then rounded
            // half away from zero to NumeroDecimalesPeso places and scaled to an integer. With DFS
            // false and 2 weight decimals, 250 becomes 0.25 and is sent as 25.
            decimal dTara;
            decimal.TryParse(Convert.ToString(drArticulo["TaraFija"]), out dTara);
            if (!FuncionesCom.DatosComunes.DFS)
            {
                dTara = dTara / 1000;
            }
            dTara = Math.Round(dTara, FuncionesCom.DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero);
            dTara = dTara * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesPeso));



            // The tare is five characters, and Convert.ToInt32 also rounds any fraction left after
            // scaling.
            sbCabecera.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dTara), 5, oLog));

            int iTemp;
            // Percentage tare, label format and barcode id take two characters each. The barcode
            // id is followed by a fixed "00".
            int.TryParse(Convert.ToString(drArticulo["TaraPorcentual"]), out iTemp);
            sbCabecera.Append(FuncionesComunes.ConvertirEnteroEnCadena(iTemp, 2, oLog));
            int.TryParse(Convert.ToString(drArticulo["FormatoEtiquetaSerieL"]), out iTemp);
            sbCabecera.Append(FuncionesComunes.ConvertirEnteroEnCadena(iTemp, 2, oLog));
            int.TryParse(Convert.ToString(drArticulo["IdCodBarras"]), out iTemp);
            sbCabecera.Append(FuncionesComunes.ConvertirEnteroEnCadena(iTemp, 2, oLog) + "00");

            int iIdSeccion;
            int.TryParse(Convert.ToString(drArticulo["IdSeccion"]), out iIdSeccion);
            // The section uses the same rule as the L2 record: "00" plus two digits, or "0000"
            // outside 0-99.
            if (iIdSeccion < 0 || iIdSeccion > 99)
            {
                sbCabecera.Append("0000");
            }
            else
                sbCabecera.Append("00" + iIdSeccion.ToString("D2"));


            int iIdIVA;
            // The tax id comes from the tariff row when one is given, and otherwise from the
            // article. It is two characters.
            if (drTarifa == null)
            {
                int.TryParse(Convert.ToString(drArticulo["IdIVA"]), out iIdIVA);
            }
            else
            {
                int.TryParse(Convert.ToString(drTarifa["IdIVA"]), out iIdIVA);
            }
            sbCabecera.Append(FuncionesComunes.ConvertirEnteroEnCadena(iIdIVA, 2, oLog));

            // iIdIVA is reused to carry the one-character smiley code.
            int.TryParse(Convert.ToString(drArticulo["CodSmiley"]), out iIdIVA);
            sbCabecera.Append(FuncionesComunes.ConvertirEnteroEnCadena(iIdIVA, 1, oLog));

            int iActivoScanner = 0;
            // iTipoFecha is reused for the class. On LP scales a class above 0 is sent as "00" and
            // the scanner flag is set instead. Other scale types send the class unchanged with the
            // flag at 0.
            int.TryParse(Convert.ToString(drArticulo["IdClase"]), out iTipoFecha);

            //-- Si la balanza es LP y el artículo tiene clase, enviamos el Scanner habilitado
            if (oTipoBalanza == Balanza.TIPO_BALANZA.LP && iTipoFecha > 0)
            {
                iActivoScanner = 1;
                iTipoFecha = 0;
            }

            sbCabecera.Append(FuncionesComunes.ConvertirEnteroEnCadena(iTipoFecha, 2, oLog));

            // The associated element is two characters.
            int.TryParse(Convert.ToString(drArticulo["IdElemAsociado"]), out iTipoFecha);
            sbCabecera.Append(FuncionesComunes.ConvertirEnteroEnCadena(iTipoFecha, 2, oLog));

            // After two zero characters, the logo takes two characters. A logo whose text is
            // longer than two characters, such as 150, is sent as 0, and a table without the
            // IdLogo column sends "00".
            sbCabecera.Append("00");
            if (drArticulo.Table.Columns.Contains("IdLogo"))
            {
                int iIdLogo;
                int.TryParse(Convert.ToString(drArticulo["IdLogo"]), out iIdLogo);
                if (Convert.ToString(iIdLogo).Length > 2)
                    iIdLogo = 0;
                sbCabecera.Append(FuncionesComunes.ConvertirEnteroEnCadena(iIdLogo, 2, oLog));
            }
            else
                sbCabecera.Append("00");
            sbCabecera.Append("0000");

            // The one-character scanner flag is written here and was set in the LP class check
            // above.
            sbCabecera.Append(FuncionesComunes.ConvertirEnteroEnCadena(iActivoScanner, 1, oLog));

            // Forty-one zero characters of filler.
            sbCabecera.Append(new string('0', 41));

            // The flag is inverted: ModificaPV 0 appends "1" and 1 appends "0". Any other value
            // appends nothing, which makes the record one character shorter.
            if (Convert.ToInt32(drArticulo["ModificaPV"]) == 0)
                sbCabecera.Append("1");
            else if (Convert.ToInt32(drArticulo["ModificaPV"]) == 1)
                sbCabecera.Append("0");

            // Twenty-four zero characters close the record.
            sbCabecera.Append(new string('0', 24));

            return sbCabecera.ToString();
        }
    }
}

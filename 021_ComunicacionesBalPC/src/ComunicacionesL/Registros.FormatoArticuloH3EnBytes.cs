/*
 * Builds one fixed-length scale product record from an article row, an optional offer row and an
 * optional tariff row. The database connection is used to look up the article type and the scanner
 * codes. Every field is written as ASCII text at a fixed offset with Buffer.BlockCopy, and the
 * copy count sets the field width, so each source string must give at least that many bytes or
 * BlockCopy throws. Optional columns are tested with Columns.Contains and replaced by '0' digits
 * when absent. The local nValor is reused for nearly every field, so some steps depend on their
 * order, and the buffer goes through RellenarCadenaConCeros before it is returned.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Data;
using System.Windows.Forms;
using FuncionesCom;
using MySql.Data.MySqlClient;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        /// <summary>
        /// oTipoBalanza is used only when converting the scanner code, drOferta only for the offer
        /// digits and drTarifa only to choose the tax id; drArticulo must contain every column that
        /// is read without a Contains test, or the DataRow indexer throws.
        /// </summary>
        public static byte[] GenerarH3_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow drArticulo, DataRow drOferta, DataRow drTarifa, IDbConnection oConexion, LogApp oLog)
        {
            // Set only in the offer branch further down and read again for offset 118 under the
            // same three conditions, so this empty value is not sliced as long as DatosComunes.DFS
            // keeps its value between the two tests.
            string precioOfertaL = string.Empty;
            int nIdOferta = 0;
            //128+2 Bords
            byte[] baRespuesta = new byte[130];

            // Bytes 0 to 5 hold the ASCII header "00H300": 48 is the code for '0', 65 + 7 is 'H'
            // and 48 + 3 is '3'.
            baRespuesta[0] = 48;
            baRespuesta[1] = 48;
            baRespuesta[2] = 65 + 7;
            baRespuesta[3] = 48 + 3;//Comando
            baRespuesta[4] = 48;
            baRespuesta[5] = 48;//Número de comando

            //IdArticulo
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, baRespuesta, 6, 6);

            //IdTipoArticulo
            int nTipo = ObtenerTipoArticulo(oConexion, Convert.ToInt32(drArticulo["IdTipo"]), true, oLog);
            // Only the first byte of nTipo's text is copied, so a single-digit type fills the
            // field exactly while a type of 12 would send just '1'; nTipo is also read again by
            // the tare step.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(Convert.ToString(nTipo)), 0, baRespuesta, 12, 1);

            //Marca de Agua
            baRespuesta[13] = 48;

            #region Fechas de caducidad, extra y envasado
            int nValor;
            // Best-before mode for offsets 14 to 19: 0 is a calendar date, 1 a day count, 2 hours
            // and minutes, and any other value gives six '0' digits; text that won't parse leaves
            // nValor at 0 and so picks calendar mode.
            int.TryParse(Convert.ToString(drArticulo["FechaCaducidadActivada"]), out nValor);
            DateTime dtFecha;
            decimal decPrecioAux;
            int nValorDias, nValorHoras, nValorMinutos, nIdElemAsociado;

            if (nValor == 0) //Valores de calendario
            {
                // A failed parse leaves dtFecha at DateTime.MinValue, and that value drops to the
                // all-'0' date below.
                DateTime.TryParse(Convert.ToString(drArticulo["FechaCaducidad"]), out dtFecha);
                if (dtFecha != DateTime.MinValue)
                {
                    if (DatosComunes.DFS && DatosComunes.CulturaPersa)
                    {
                        // With both DFS and CulturaPersa set, ConvertToFarsi writes the Persian
                        // day, month and two-digit year.
                        string sFecha = FuncionesComunes.ConvertToFarsi(dtFecha, "ddMMyy");
                        System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, baRespuesta, 14, 6);
                    }
                    else
                    {
                        // Builds ddMMyy by hand, so 5 March 2024 becomes "050324" whatever the
                        // current culture.
                        string sFecha = dtFecha.Day.ToString("D2") + dtFecha.Month.ToString("D2") + dtFecha.Year.ToString().Substring(2, 2);
                        System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, baRespuesta, 14, 6);
                    }
                }
                else
                {
                    System.Buffer.BlockCopy(new byte[] { 48, 48, 48, 48, 48, 48 }, 0, baRespuesta, 14, 6);
                }
            }
            else if (nValor == 1) //Dias
            {
                int.TryParse(Convert.ToString(drArticulo["DiasCaducidad"]), out nValorDias);
                // Day count as six digits, for example 3 days gives "000003" if
                // ConvertirEnteroEnCadena pads to the width given.
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValorDias, 6, oLog)), 0, baRespuesta, 14, 6);
            }
            else if (nValor == 2) //Horas y minutos
            {
                int.TryParse(Convert.ToString(drArticulo["HorasCaducidad"]), out nValorHoras);
                if (drArticulo.Table.Columns.Contains("MinutosCaducidad"))
                {
                    // If the minutes column is present but won't parse, TryParse sets
                    // nValorMinutos to 0.
                    int.TryParse(Convert.ToString(drArticulo["MinutosCaducidad"]), out nValorMinutos);
                }
                else
                {
                    nValorMinutos = 0;
                }
                // The hour count is sent with 10 added, so 5 hours 30 minutes becomes 15 and the
                // field reads "001530"; hours above 89 give three digits after the addition.
                nValorHoras += 10;
                string sFecha = "00" + FuncionesComunes.ConvertirEnteroEnCadena(nValorHoras, 2, oLog) + FuncionesComunes.ConvertirEnteroEnCadena(nValorMinutos, 2, oLog);
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, baRespuesta, 14, 6);
            }
            else
            {
                System.Buffer.BlockCopy(new byte[] { 48, 48, 48, 48, 48, 48 }, 0, baRespuesta, 14, 6);
            }

            // Extra date at offsets 20 to 25, with the same four modes and encodings as the
            // best-before field.
            int.TryParse(Convert.ToString(drArticulo["FechaExtraActivada"]), out nValor);
            if (nValor == 0) //Valores de calendario
            {
                DateTime.TryParse(Convert.ToString(drArticulo["FechaExtra"]), out dtFecha);
                if (dtFecha != DateTime.MinValue)
                {
                    if (DatosComunes.DFS && DatosComunes.CulturaPersa)
                    {
                        string sFecha = FuncionesComunes.ConvertToFarsi(dtFecha, "ddMMyy");
                        System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, baRespuesta, 20, 6);
                    }
                    else
                    {
                        string sFecha = dtFecha.Day.ToString("D2") + dtFecha.Month.ToString("D2") + dtFecha.Year.ToString().Substring(2, 2);
                        System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, baRespuesta, 20, 6);
                    }
                }
                else
                {
                    System.Buffer.BlockCopy(new byte[] { 48, 48, 48, 48, 48, 48 }, 0, baRespuesta, 20, 6);
                }
            }
            else if (nValor == 1) //Dias
            {
                int.TryParse(Convert.ToString(drArticulo["DiasExtra"]), out nValorDias);
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValorDias, 6, oLog)), 0, baRespuesta, 20, 6);
            }
            else if (nValor == 2) //Horas y minutos
            {
                int.TryParse(Convert.ToString(drArticulo["HorasExtra"]), out nValorHoras);
                if (drArticulo.Table.Columns.Contains("MinutosExtra"))
                {
                    int.TryParse(Convert.ToString(drArticulo["MinutosExtra"]), out nValorMinutos);
                }
                else
                {
                    nValorMinutos = 0;
                }
                nValorHoras += 10;
                string sFecha = "00" + FuncionesComunes.ConvertirEnteroEnCadena(nValorHoras, 2, oLog) + FuncionesComunes.ConvertirEnteroEnCadena(nValorMinutos, 2, oLog);
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, baRespuesta, 20, 6);
            }
            else
            {
                System.Buffer.BlockCopy(new byte[] { 48, 48, 48, 48, 48, 48 }, 0, baRespuesta, 20, 6);
            }

            int.TryParse(Convert.ToString(drArticulo["FechaEnvasadoActivada"]), out nValor);
            // Packing date at offsets 26 to 31 reverses the usual mode values: here 1 means
            // calendar date.
            if (nValor == 1) //Valores de calendario
            {
                DateTime.TryParse(Convert.ToString(drArticulo["FechaEnvasado"]), out dtFecha);
                if (dtFecha != DateTime.MinValue)
                {
                    if (DatosComunes.DFS && DatosComunes.CulturaPersa)
                    {
                        string sFecha = FuncionesComunes.ConvertToFarsi(dtFecha, "ddMMyy");
                        System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, baRespuesta, 26, 6);
                    }
                    else
                    {
                        string sFecha = dtFecha.Day.ToString("D2") + dtFecha.Month.ToString("D2") + dtFecha.Year.ToString().Substring(2, 2);
                        System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, baRespuesta, 26, 6);
                    }
                }
                else
                {
                    System.Buffer.BlockCopy(new byte[] { 48, 48, 48, 48, 48, 48 }, 0, baRespuesta, 26, 6);
                }
            }
            else
            {
                // Any packing mode other than 1, unparsable values included, sends the day count.
                int.TryParse(Convert.ToString(drArticulo["DiasEnvasado"]), out nValorDias);
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValorDias, 6, oLog)), 0, baRespuesta, 26, 6);
            }
            #endregion Fechas de caducidad, extra y envasado

            // The fixed tare becomes a whole number of the smallest weight unit; article type 7
            // skips the scaling and sends the parsed value as it is.
            decimal.TryParse(Convert.ToString(drArticulo["TaraFija"]), out decPrecioAux);
            if (nTipo != 7)
            {
                if (!DatosComunes.DFS)
                {
                    // Outside DFS the stored tare is divided by 1000 first, so 125 becomes 0.125.
                    decPrecioAux /= 1000;
                }
                // Rounds to NumeroDecimalesPeso places and shifts them into the integer part: with
                // 3 places 0.125 gives 125, and with 2 places it rounds away from zero to 0.13 and
                // gives 13.
                decPrecioAux = Math.Round(decPrecioAux, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesPeso));
            }

            // Convert.ToInt32 on a decimal rounds any leftover fraction to the nearest integer,
            // with ties going to the even value, which matters only for type 7 or when the scaling
            // leaves a fraction.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decPrecioAux), 5, oLog)), 0, baRespuesta, 32, 5);

            int.TryParse(Convert.ToString(drArticulo["TaraPorcentual"]), out nValor);
            // Each two-digit field below follows the same pattern; text that won't parse becomes
            // 0.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValor, 2, oLog)), 0, baRespuesta, 37, 2);

            int.TryParse(Convert.ToString(drArticulo["FormatoEtiquetaSerieL"]), out nValor);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValor, 2, oLog)), 0, baRespuesta, 39, 2);

            int.TryParse(Convert.ToString(drArticulo["IdCodBarras"]), out nValor);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValor, 2, oLog)), 0, baRespuesta, 41, 2);

            //Restricciones de edad
            baRespuesta[43] = 48;
            // Bytes 43 and 44 always send "00" for the age restriction.
            baRespuesta[44] = 48;

            int.TryParse(Convert.ToString(drArticulo["IdSeccion"]), out nValor);
            // Sections outside 0 to 99 are sent as "0000"; otherwise two leading zeros are added,
            // so section 7 becomes "0007".
            if (nValor < 0 || nValor > 99)
            {
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes("0000"), 0, baRespuesta, 45, 4);
            }
            else
            {
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes("00" + nValor.ToString("D2")), 0, baRespuesta, 45, 4);
            }

            // The tax id comes from the tariff row when there is one, otherwise from the article.
            if (drTarifa == null)
            {
                int.TryParse(Convert.ToString(drArticulo["IdIVA"]), out nValor);
            }
            else
            {
                int.TryParse(Convert.ToString(drTarifa["IdIVA"]), out nValor); //IVA de la tarifa
            }

            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValor, 2, oLog)), 0, baRespuesta, 49, 2);
            // IdLogo is written here at offsets 51 to 53 and again at offsets 115 to 117 with the
            // same width.
            if (drArticulo.Table.Columns.Contains("IdLogo"))
            {
                int.TryParse(Convert.ToString(drArticulo["IdLogo"]), out nValor);
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValor, 3, oLog)), 0, baRespuesta, 51, 3);
            }
            else
            {
                baRespuesta[51] = 48;
                baRespuesta[52] = 48;
                baRespuesta[53] = 48;
            }

            int.TryParse(Convert.ToString(drArticulo["IdClase"]), out nValor);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValor, 2, oLog)), 0, baRespuesta, 54, 2);

            int.TryParse(Convert.ToString(drArticulo["IdElemAsociado"]), out nIdElemAsociado);
            // The associated element id is split across two places: 12345 pads to "012345", whose
            // low three digits "345" go to offsets 56 to 58 and whose high three "012" go to
            // offsets 85 to 87.
            string sNIdElemAsociado = nIdElemAsociado.ToString("000000").Substring(3, 3);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sNIdElemAsociado), 0, baRespuesta, 56, 3);

            int.TryParse(Convert.ToString(drArticulo["CodSmiley"]), out nValor);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValor, 1, oLog)), 0, baRespuesta, 59, 1);

            if (drArticulo.Table.Columns.Contains("IdReceta"))
            {
                int.TryParse(Convert.ToString(drArticulo["IdReceta"]), out nValor);
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValor, 3, oLog)), 0, baRespuesta, 60, 3);
            }
            else
            {
                baRespuesta[60] = 48;
                baRespuesta[61] = 48;
                baRespuesta[62] = 48;
            }

            // Values 0 and 1 of ModificaPV map to '1' and '0' at offset 63; any other value leaves
            // the byte at its zero default from allocation, and a DBNull here makes
            // Convert.ToInt32 throw.
            if (Convert.ToInt32(drArticulo["ModificaPV"]) == 0)   // 0 Si que se envia
                baRespuesta[63] = 49;
            else if (Convert.ToInt32(drArticulo["ModificaPV"]) == 1)   // 1 No se envia
                baRespuesta[63] = 48;

            // When the dat_articulo_eanscanner table is not reported as present, the scanner code
            // comes from the article's EANScanner column; otherwise from the table.
            if (!DatosComunes.Existe_dat_articulo_eanscanner(oConexion))
            {
                System.Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drArticulo["EANScanner"]), 13, true, true, oConexion, oLog), 0, baRespuesta, 64, 13);
            }
            else
            {
                // Takes the first row for this article whose Operacion is not 'B'; IdArticulo
                // passes through Convert.ToInt32, so only an integer is put into the SQL text.
                DataTable datosEAN = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(oConexion, "SELECT EANScanner FROM dat_articulo_eanscanner " +
                            " WHERE IdArticulo=" + Convert.ToInt32(drArticulo["IdArticulo"]).ToString() + " AND Operacion!='B' LIMIT 1").Tables[0];
                if (datosEAN.Rows.Count > 0)
                {
                    System.Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(datosEAN.Rows[0]["EANScanner"]), 13, true, true, oConexion, oLog), 0, baRespuesta, 64, 13);
                }
                else
                {
                    // With no matching row the 13-byte scanner field is filled with ASCII spaces,
                    // not '0' digits.
                    System.Buffer.BlockCopy(new byte[] { 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32 }, 0, baRespuesta, 64, 13);
                }
            }

            // IdLogo_Color
            nValor = 0;
            if (drArticulo.Table.Columns.Contains("IdLogoColor"))
            {
                int.TryParse(Convert.ToString(drArticulo["IdLogoColor"]), out nValor);
                // The logo colour is split the same way as the associated element: 123456 sends
                // "3456" to offsets 77 to 80 and "12" to offsets 88 and 89.
                string idLogoColor = nValor.ToString("000000").Substring(2, 4);
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(idLogoColor), 0, baRespuesta, 77, 4);
            }
            else
            {
                baRespuesta[77] = 48;
                baRespuesta[78] = 48;
                baRespuesta[79] = 48;
                baRespuesta[80] = 48;
            }

            // Color Fondo
            baRespuesta[81] = 48;
            // Bytes 81 to 84, background colour, are always "0000".
            baRespuesta[82] = 48;
            baRespuesta[83] = 48;
            baRespuesta[84] = 48;

            // Elem asociado
            string IdElemAsoc = nIdElemAsociado.ToString("000000").Substring(0, 3);
            // The high three digits of the associated element id, from the same six-digit padding
            // used for offset 56.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(IdElemAsoc), 0, baRespuesta, 85, 3);

            // IdLogoColor_Color
            string idLogoCol = nValor.ToString("000000").Substring(0, 2);
            // nValor must still hold the logo colour here, so this step has to stay ahead of any
            // later block that overwrites nValor.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(idLogoCol), 0, baRespuesta, 88, 2);

            //Carga de temporal y campo de venta mínima
            if (drArticulo.Table.Columns.Contains("IdOfertaTemporal"))
            {
                // An IdOfertaTemporal column takes precedence, and its value goes to offsets 90
                // and 91; the offer row is then ignored.
                int.TryParse(Convert.ToString(drArticulo["IdOfertaTemporal"]), out nIdOferta);
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nIdOferta, 2, oLog)), 0, baRespuesta, 90, 2);
            }
            else if (!DatosComunes.DFS && drOferta != null)
            {
                precioOfertaL = drOferta["idTarifa"].ToString();
                // Left-pads the offer's tariff id to four characters, so "7" becomes "0007"; an id
                // longer than four characters gives a negative count, and the String constructor
                // throws.
                precioOfertaL = new String('0', 4 - precioOfertaL.Length) + precioOfertaL;
                // The low two characters go here ("07" in the example) and the high two go to
                // offset 118.
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(precioOfertaL.Substring(2, 2)), 0, baRespuesta, 90, 2);
            }
            else
            {
                baRespuesta[90] = 48;
                baRespuesta[91] = 48;
            }

            if (drArticulo.Table.Columns.Contains("PesoPieza"))
            {
                int PesoMinimoLado;
                int.TryParse(Convert.ToString(drArticulo["PesoPieza"]), out PesoMinimoLado);
                // Piece weight as six digits at offsets 92 to 97.
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(PesoMinimoLado, 6, oLog)), 0, baRespuesta, 92, 6);
            }
            else
            {
                // Without the column only bytes 94 to 97 get '0'; bytes 92 and 93 keep their zero
                // default at this point.
                baRespuesta[94] = 48;
                baRespuesta[95] = 48;
                baRespuesta[96] = 48;
                baRespuesta[97] = 48;
            }

            // Caducidad congelacion
            if (drArticulo.Table.Columns.Contains("FechaCongelacion"))
            {
                // The freezing date at offsets 98 to 103 uses the same four modes as the
                // best-before date, but only when a FechaCongelacion column exists;
                // FechaCongelacionActivada is then read without its own Contains test.
                int.TryParse(Convert.ToString(drArticulo["FechaCongelacionActivada"]), out nValor);
                if (nValor == 0) //Valores de calendario
                {
                    DateTime.TryParse(Convert.ToString(drArticulo["FechaCongelacion"]), out dtFecha);
                    if (dtFecha != DateTime.MinValue)
                    {
                        if (DatosComunes.DFS && DatosComunes.CulturaPersa)
                        {
                            string sFecha = FuncionesComunes.ConvertToFarsi(dtFecha, "ddMMyy");
                            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, baRespuesta, 98, 6);
                        }
                        else
                        {
                            string sFecha = dtFecha.Day.ToString("D2") + dtFecha.Month.ToString("D2") + dtFecha.Year.ToString().Substring(2, 2);
                            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, baRespuesta, 98, 6);
                        }
                    }
                    else
                    {
                        System.Buffer.BlockCopy(new byte[] { 48, 48, 48, 48, 48, 48 }, 0, baRespuesta, 98, 6);
                    }
                }
                else if (nValor == 1) //Dias
                {
                    int.TryParse(Convert.ToString(drArticulo["DiasCongelacion"]), out nValorDias);
                    System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValorDias, 6, oLog)), 0, baRespuesta, 98, 6);
                }
                else if (nValor == 2) //Horas y minutos
                {
                    int.TryParse(Convert.ToString(drArticulo["HorasCongelacion"]), out nValorHoras);
                    if (drArticulo.Table.Columns.Contains("MinutosCongelacion"))
                    {
                        int.TryParse(Convert.ToString(drArticulo["MinutosCongelacion"]), out nValorMinutos);
                    }
                    else
                    {
                        nValorMinutos = 0;
                    }
                    // Freezing hours are offset by 10 like the other hour fields, so 2 hours 0
                    // minutes sends "001200".
                    nValorHoras += 10;
                    string sFecha = "00" + FuncionesComunes.ConvertirEnteroEnCadena(nValorHoras, 2, oLog) + FuncionesComunes.ConvertirEnteroEnCadena(nValorMinutos, 2, oLog);
                    System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFecha), 0, baRespuesta, 98, 6);
                }
                else
                {
                    System.Buffer.BlockCopy(new byte[] { 48, 48, 48, 48, 48, 48 }, 0, baRespuesta, 98, 6);
                }
            }
            else
            {
                baRespuesta[98] = 48;
                baRespuesta[99] = 48;
                baRespuesta[100] = 48;
                baRespuesta[101] = 48;
                baRespuesta[102] = 48;
                baRespuesta[103] = 48;
            }

            if (drArticulo.Table.Columns.Contains("FormatoEtiquetaSerieL2"))
            {
                int.TryParse(Convert.ToString(drArticulo["FormatoEtiquetaSerieL2"]), out nValor);    //2º etiqueta en formato L
                // Second L-format label, two digits at offsets 104 and 105.
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValor, 2, oLog)), 0, baRespuesta, 104, 2);
            }
            else
            {
                baRespuesta[104] = 48;
                baRespuesta[105] = 48;
            }

            if (drArticulo.Table.Columns.Contains("Color"))
            {
                int.TryParse(Convert.ToString(drArticulo["Color"]), out nValor);
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValor, 2, oLog)), 0, baRespuesta, 106, 2);
            }
            else
            {
                baRespuesta[106] = 48;
                baRespuesta[107] = 48;
            }

            if (drArticulo.Table.Columns.Contains("AvisoStock"))
            {
                int.TryParse(Convert.ToString(drArticulo["AvisoStock"]), out nValor);
                // Stock warning as a single digit at offset 108.
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValor, 1, oLog)), 0, baRespuesta, 108, 1);
            }
            else
            {
                baRespuesta[108] = 48;
            }

            if (drArticulo.Table.Columns.Contains("IdImagenPublicidad"))
            {
                int.TryParse(Convert.ToString(drArticulo["IdImagenPublicidad"]), out nValor);
                // Advertising image id as six digits at offsets 109 to 114.
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValor, 6, oLog)), 0, baRespuesta, 109, 6);
            }
            else
            {
                baRespuesta[109] = 48;
                baRespuesta[110] = 48;
                baRespuesta[111] = 48;
                baRespuesta[112] = 48;
                baRespuesta[113] = 48;
                baRespuesta[114] = 48;
            }

            if (drArticulo.Table.Columns.Contains("IdLogo"))
            {
                int.TryParse(Convert.ToString(drArticulo["IdLogo"]), out nValor);
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValor, 3, oLog)), 0, baRespuesta, 115, 3);
            }
            else
            {
                System.Buffer.BlockCopy(new byte[] { 48, 48, 48 }, 0, baRespuesta, 115, 3);
            }
            // The same conditions as the offer branch above, so precioOfertaL holds the padded
            // tariff id here; "0007" sends its high half "00".
            if (!drArticulo.Table.Columns.Contains("IdOfertaTemporal") && !DatosComunes.DFS && drOferta != null)
            {
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(precioOfertaL.Substring(0, 2)), 0, baRespuesta, 118, 2);
            }
            else
            {
                System.Buffer.BlockCopy(new byte[] { 48, 48 }, 0, baRespuesta, 118, 2);
            }

            if (drArticulo.Table.Columns.Contains("IdTextoExtendido"))
            {
                //IdTextoExtendido
                int.TryParse(Convert.ToString(drArticulo["IdTextoExtendido"]), out nValor);
                // Extended text id as six digits at offsets 120 to 125.
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(nValor, 6, oLog)), 0, baRespuesta, 120, 6);
            }
            else
            {
                System.Buffer.BlockCopy(new byte[] { 48, 48, 48, 48, 48, 48 }, 0, baRespuesta, 120, 6);
            }

            // Bytes 126 to 129 are never written in this method and keep the array's zero default
            // until this call, whose result is both stored in baRespuesta and returned.
            return baRespuesta = FuncionesComunes.RellenarCadenaConCeros(baRespuesta, 128 + 2, oLog);
        }
    }
}

/*
 * Builds one fixed-length article record from an article DataRow, with an optional tariff row and,
 * for the text record, an optional offer row. GenerarL3_EnBytes fills a 130-byte array position by
 * position. GenerarH3 appends fields to a StringBuilder and then pads the result to 130
 * characters. Both methods read each column through Convert.ToString and TryParse, so DBNull or
 * text that does not parse becomes 0. Each value is written as zero-padded digits or as a run of
 * '0' characters. Shared flags in DatosComunes change how dates and tare are encoded, and
 * ObtenerTipoArticulo and the EAN lookup read from the database through the connection they are
 * given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using SendMail;

using FuncionesCom;

namespace ComunicacionesBalPC.ComunicacionesL
{
    /// <summary>
    /// Clase que genera las estructuras de todos los registros y los escribe a la
    /// salida de oXmlWri. Los registros generados son los que pueden aparecer en el xml de comunicación con
    /// las ScaleDLL.dll. Se comienza por los registros unitarios, seguidos por los multiples iterativos, generados en base a consultas,
    /// Por último, se generan los registros de contenedor,
    /// <para>Package Registros</para>
    /// </summary>
    public partial class Registros
    {

        #region ESCRITURA EN FORMATO NOVIGRAM (ENVIO HASTA BALANZA)

        #region ESTRUCTURAS BINARIAS DE LOS LINKS L3 (Formato MLGW - WINDOWS CE)
        /// <summary>
        /// Genera el buffer del registro link L3 para FORMATO MLGW pasado el dataRow del articulo
        /// Tamaño del registro: WinCE: 130 bytes
        /// <para>Package Registros</para>
        /// </summary>
        /// <param name="oTipoBalanza">Tipo de balanza necesario para saber como mandar los registros</param>
        /// <param name="drArticulo">DataRow con la información del artículo</param>
        /// <param name="drTarifa">Tarifa necesaria para la generación del registro. Se trata de la tarifa mínima por defecto</param>
        /// <param name="oConexion">Conexión a la base de datos</param>
        /// <param name="oLog"></param>
        /// <returns>Array de bytes. Link L3 FORMATO MLGW</returns>
        public static byte[] GenerarL3_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow drArticulo, DataRow drTarifa, IDbConnection oConexion, LogApp oLog)
        {
            byte[] bufferL3;
            // The record is always 130 bytes. The fields below are written at fixed offsets from 0
            // to 129, and every digit is stored as its ASCII byte, so byte 48 is the character
            // '0'.
            bufferL3 = new byte[130];

            #region CABECERA DEL REGISTRO

            // Bytes 0 to 5 are a fixed header of '0','0','L','3','0','0'. Every field after it
            // starts at offset 6.
            bufferL3[0] = (Byte)(48);
            bufferL3[1] = (Byte)(48); //EL REGISTRO ES UN LINK ENTONCES EMPIEZA POR 00
            bufferL3[2] = (Byte)(76); //SIEMPRE INDICA 'L'
            bufferL3[3] = (Byte)(51); //REGISTRO L3
            bufferL3[4] = (Byte)(48);
            bufferL3[5] = (Byte)(48); //RESERVA

            // The article code goes in bytes 6 to 11. UTF-8 gives one byte per digit, so the
            // formatted string must have at least 6 characters, or BlockCopy throws because the
            // source is too short.
            System.Buffer.BlockCopy((UTF8Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog))), 0, bufferL3, 6, 6);//CÓDIGO DE ARTICULO

            // Passing false here and true in GenerarH3 is the only difference in how the two
            // records ask for the article type.
            int tipoArticulo = ObtenerTipoArticulo(oConexion, Convert.ToInt32(drArticulo["IdTipo"]), false, oLog);

            // Only the first byte of the type's text is copied, into byte 12, so a type of 10 or
            // more would lose its later digits.
            System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes((Convert.ToString(tipoArticulo))), 0, bufferL3, 12, 1);//TIPO DE ARTÍCULO

            int FechaCaducidadActivada, DiasCaducidad, HorasCaducidad, MinutosCaducidad, FechaExtraActivada, DiasExtra, HorasExtra, MinutosExtra, FechaEnvasadoActivada, DiasEnvasado,
                IdElemAsociado, IdReceta;
            DateTime FechaCaducidad, FechaExtra, FechaEnvasado;

            // The flag decides what bytes 13 to 18 hold. A missing or unparseable flag parses to
            // 0, which selects the fixed-date branch.
            int.TryParse((Convert.ToString(drArticulo["FechaCaducidadActivada"])), out FechaCaducidadActivada);

            // In the fixed-date branch, bytes 13 to 18 get a ddMMyy date, or six '0' characters
            // when no date parses.
            if (FechaCaducidadActivada == 0) //FECHA DE CADUCIDAD - FIJA ACTIVADA
            {
                DateTime.TryParse((Convert.ToString(drArticulo["FechaCaducidad"])), out FechaCaducidad);

                // When DateTime.TryParse fails it leaves DateTime.MinValue, so this check also
                // sends every unparseable date to the all-zero branch.
                if (FechaCaducidad != DateTime.MinValue)
                    if ((DatosComunes.DFS) && DatosComunes.CulturaPersa)
                    {
                        // When DFS and CulturaPersa are both set, ConvertToFarsi writes the
                        // Persian date as ddMMyy. The H3 text record has no
                        // such branch.
                        string fecha = FuncionesComunes.ConvertToFarsi(FechaCaducidad, "ddMMyy");

                        System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(fecha), 0, bufferL3, 13, 6);
                    }
                    else
                    {
                        // Day and month are padded to two digits, and the year keeps its last two
                        // digits, which are characters 2 and 3 of a four-digit year.
                        string fecha = FechaCaducidad.Day.ToString("D2") + FechaCaducidad.Month.ToString("D2") + FechaCaducidad.Year.ToString().Substring(2, 2);
                        System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(fecha), 0, bufferL3, 13, 6);
                    }
                else
                {
                    bufferL3[13] = (Byte)(48);
                    bufferL3[14] = (Byte)(48);
                    bufferL3[15] = (Byte)(48);
                    bufferL3[16] = (Byte)(48);
                    bufferL3[17] = (Byte)(48);
                    bufferL3[18] = (Byte)(48);
                }

            }
            else if (FechaCaducidadActivada == 1) //FECHA DE CADUCIDAD - CÁLCULO DESDE DIAS DE ENVASADO
            {
                // Flag 1 sends a count of days instead of a date, padded to the same six
                // positions.
                int.TryParse((Convert.ToString(drArticulo["DiasCaducidad"])), out DiasCaducidad);

                System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(DiasCaducidad, 6, oLog)), 0, bufferL3, 13, 6);

            }
            else if (FechaCaducidadActivada == 2) //FECHA DE CADUCIDAD - CÁLCULO DESDE HORAS EN LINEA
            {
                int.TryParse((Convert.ToString(drArticulo["HorasCaducidad"])), out HorasCaducidad);

                if (drArticulo.Table.Columns.Contains("MinutosCaducidad"))
                    int.TryParse((Convert.ToString(drArticulo["MinutosCaducidad"])), out MinutosCaducidad);
                else
                    MinutosCaducidad = 0;

                // Flag 2 sends "00" followed by two digits of hours and two of minutes. For
                // example, 4 hours and 30 minutes give "000430". Unlike H3, this record does not
                // add 10 to the hours.
                string todo = "00" + FuncionesComunes.ConvertirEnteroEnCadena(HorasCaducidad, 2, oLog) + FuncionesComunes.ConvertirEnteroEnCadena(MinutosCaducidad, 2, oLog);

                System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(todo), 0, bufferL3, 13, 6);
            }
            else //SIN DATOS
            {
                bufferL3[13] = (Byte)(48);
                bufferL3[14] = (Byte)(48);
                bufferL3[15] = (Byte)(48);
                bufferL3[16] = (Byte)(48);
                bufferL3[17] = (Byte)(48);
                bufferL3[18] = (Byte)(48);
            }


            // The extra date uses the same three modes and the same fallback rules as the
            // best-before date, written to bytes 19 to 24.
            int.TryParse((Convert.ToString(drArticulo["FechaExtraActivada"])), out FechaExtraActivada);

            if (FechaExtraActivada == 0)
            {
                DateTime.TryParse((Convert.ToString(drArticulo["FechaExtra"])), out FechaExtra);
                if (FechaExtra != DateTime.MinValue)
                    if ((DatosComunes.DFS && (DatosComunes.CulturaPersa)))
                    {
                        string fecha = FuncionesComunes.ConvertToFarsi(FechaExtra, "ddMMyy");

                        System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(fecha), 0, bufferL3, 19, 6);
                    }
                    else
                    {
                        string fecha = FechaExtra.Day.ToString("D2") + FechaExtra.Month.ToString("D2") + FechaExtra.Year.ToString().Substring(2, 2);
                        System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(fecha), 0, bufferL3, 19, 6);
                    }
                else
                {
                    bufferL3[19] = (Byte)(48);
                    bufferL3[20] = (Byte)(48);
                    bufferL3[21] = (Byte)(48);
                    bufferL3[22] = (Byte)(48);
                    bufferL3[23] = (Byte)(48);
                    bufferL3[24] = (Byte)(48);
                }

            }
            else if (FechaExtraActivada == 1) //FECHA EXTRA - CÁLCULO DESDE DIAS DE ENVASADO
            {
                int.TryParse((Convert.ToString(drArticulo["DiasExtra"])), out DiasExtra);

                System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(DiasExtra, 6, oLog)), 0, bufferL3, 19, 6);
            }
            else if (FechaExtraActivada == 2) //FECHA EXTRA - CÁLCULO DESDE HORAS EN LINEA
            {
                int.TryParse((Convert.ToString(drArticulo["HorasExtra"])), out HorasExtra);

                if (drArticulo.Table.Columns.Contains("MinutosExtra"))
                    int.TryParse((Convert.ToString(drArticulo["MinutosExtra"])), out MinutosExtra);
                else
                    MinutosExtra = 0;

                string todo = "00" + FuncionesComunes.ConvertirEnteroEnCadena(HorasExtra, 2, oLog) + FuncionesComunes.ConvertirEnteroEnCadena(MinutosExtra, 2, oLog);
                System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(todo), 0, bufferL3, 19, 6);
            }
            else //SIN DATOS
            {
                bufferL3[19] = (Byte)(48);
                bufferL3[20] = (Byte)(48);
                bufferL3[21] = (Byte)(48);
                bufferL3[22] = (Byte)(48);
                bufferL3[23] = (Byte)(48);
                bufferL3[24] = (Byte)(48);
            }


            // Only flag 1 sends a fixed packing date in bytes 25 to 30. Any other value, including
            // a missing flag, sends the DiasEnvasado count instead.
            int.TryParse((Convert.ToString(drArticulo["FechaEnvasadoActivada"])), out FechaEnvasadoActivada);

            if (FechaEnvasadoActivada == 1)
            {
                DateTime.TryParse((Convert.ToString(drArticulo["FechaEnvasado"])), out FechaEnvasado);
                if (FechaEnvasado != DateTime.MinValue)
                    if ((DatosComunes.DFS && (DatosComunes.CulturaPersa)))
                    {
                        string fecha = FuncionesComunes.ConvertToFarsi(FechaEnvasado, "ddMMyy");

                        System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(fecha), 0, bufferL3, 25, 6);
                    }
                    else
                    {
                        string fecha = FechaEnvasado.Day.ToString("D2") + FechaEnvasado.Month.ToString("D2") + FechaEnvasado.Year.ToString().Substring(2, 2);
                        System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(fecha), 0, bufferL3, 25, 6);
                    }
                else
                {
                    bufferL3[25] = (Byte)(48);
                    bufferL3[26] = (Byte)(48);
                    bufferL3[27] = (Byte)(48);
                    bufferL3[28] = (Byte)(48);
                    bufferL3[29] = (Byte)(48);
                    bufferL3[30] = (Byte)(48);
                }

            }
            else //SIN DATOS
            {
                int.TryParse((Convert.ToString(drArticulo["DiasEnvasado"])), out DiasEnvasado);

                System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(DiasEnvasado, 6, oLog)), 0, bufferL3, 25, 6); //Por defecto MOSTRAR DIAS ENVASADO
            }

            decimal taraFijaFija = 0;

            // If TaraFija does not parse, the tare stays 0.
            decimal.TryParse(Convert.ToString(drArticulo["TaraFija"]), out taraFijaFija);

            if (!DatosComunes.DFS) // Sin DFS la tara se pasa en gramos -> /1000
            {
                // Example with NumeroDecimalesPeso = 3 and DFS off: a stored 250 becomes 0.25
                // here, rounds to 0.250 and is multiplied by 1000 back to 250. The field then
                // reads "00250".
                taraFijaFija /= 1000; // Se divide entre mil para invertir la operación que se realiza en la BBDD
            }

            // Rounding to NumeroDecimalesPeso places before scaling leaves a whole number, so the
            // Convert.ToInt32 below does not round it again.
            taraFijaFija = Math.Round(taraFijaFija, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(10, DatosComunes.NumeroDecimalesPeso);

            // The tare goes in bytes 31 to 35, followed by the percentage tare in 36 to 37, the
            // label format in 38 to 39 and the barcode id in 40 to 41.
            System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(taraFijaFija), 5, oLog)), 0, bufferL3, 31, 5);

            int TaraPorcentual;

            int.TryParse((Convert.ToString(drArticulo["TaraPorcentual"])), out TaraPorcentual);

            System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(TaraPorcentual, 2, oLog)), 0, bufferL3, 36, 2);

            int FormatoEtiquetaSerieL;

            int.TryParse((Convert.ToString(drArticulo["FormatoEtiquetaSerieL"])), out FormatoEtiquetaSerieL);

            System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(FormatoEtiquetaSerieL, 2, oLog)), 0, bufferL3, 38, 2);

            int IdCodBarras;

            int.TryParse((Convert.ToString(drArticulo["IdCodBarras"])), out IdCodBarras);

            System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(IdCodBarras, 2, oLog)), 0, bufferL3, 40, 2);

            int IdSeccion;
            int IdIVA, IdLogo;

            // Bytes 42 and 43 are always '0'.
            bufferL3[42] = (Byte)(48); //Padding
            bufferL3[43] = (Byte)(48);

            int.TryParse((Convert.ToString(drArticulo["IdSeccion"])), out IdSeccion);

            // The section goes in bytes 44 to 47 as "00" plus two digits, so section 7 becomes
            // "0007". Any value outside 0 to 99 sends "0000".
            if (IdSeccion < 0 || IdSeccion > 99)
                System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes("0000"), 0, bufferL3, 44, 4);
            else
                System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes("00" + IdSeccion.ToString("D2")), 0, bufferL3, 44, 4);

            // The VAT id comes from the tariff row when one is passed and from the article row
            // otherwise. It goes in bytes 48 to 49.
            if (drTarifa == null)
                int.TryParse((Convert.ToString(drArticulo["IdIVA"])), out IdIVA);
            else
                int.TryParse((Convert.ToString(drTarifa["IdIVA"])), out IdIVA);

            System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(IdIVA, 2, oLog)), 0, bufferL3, 48, 2);

            int CodSmiley;

            int.TryParse((Convert.ToString(drArticulo["CodSmiley"])), out CodSmiley);

            // The smiley code takes one byte, at 50.
            System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(CodSmiley, 1, oLog)), 0, bufferL3, 50, 1);


            int auxiliarBalSin, auxiliarBalIdClase = 0;

            int.TryParse(Convert.ToString(drArticulo["IdClase"]), out auxiliarBalIdClase);

            // For an LP scale with a class above 0, the class field is sent as 0 and a flag of 1
            // goes in byte 63 instead. Every other case sends the class and a flag of 0.
            if (oTipoBalanza == Balanza.TIPO_BALANZA.LP && auxiliarBalIdClase > 0)
            {
                auxiliarBalSin = 1;
                auxiliarBalIdClase = 0;

            }
            else
                auxiliarBalSin = 0;

            System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(auxiliarBalIdClase, 2, oLog)), 0, bufferL3, 51, 2);

            int.TryParse((Convert.ToString(drArticulo["IdElemAsociado"])), out IdElemAsociado);

            // In this record the associated element takes only two digits, at 53 to 54. H3 sends
            // six digits split across two places.
            System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(IdElemAsociado, 2, oLog)), 0, bufferL3, 53, 2);


            // The recipe id is padded to three digits and its last two are sent in bytes 55 to 56.
            // For example, 7 becomes "007" and is sent as "07", and 123 is sent as "23". Without
            // the column, the bytes are "00".
            if (drArticulo.Table.Columns.Contains("IdReceta"))
            {
                int.TryParse((Convert.ToString(drArticulo["IdReceta"])), out IdReceta);
                String aux = IdReceta.ToString("D3");
                System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes((aux).Substring(1, 2)), 0, bufferL3, 55, 2);
            }
            else
            {
                bufferL3[55] = (Byte)(48);
                bufferL3[56] = (Byte)(48);
            }

            if (drArticulo.Table.Columns.Contains("IdLogo"))
            {
                int.TryParse((Convert.ToString(drArticulo["IdLogo"])), out IdLogo);

                // A logo id longer than two characters is replaced by 0. For example, 150 sends
                // "00" in bytes 57 to 58.
                if (Convert.ToString(IdLogo).Length > 2)
                    IdLogo = 0;

                System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(IdLogo, 2, oLog)), 0, bufferL3, 57, 2);
            }
            else
            {
                bufferL3[57] = (Byte)(48);
                bufferL3[58] = (Byte)(48);
            }

            // Bytes 59 to 62 are four '0' characters.
            System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(new string(new char[] { (char)48, (char)48, (char)48, (char)48 })), 0, bufferL3, 59, 4);

            System.Buffer.BlockCopy(UTF8Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(auxiliarBalSin, 1, oLog)), 0, bufferL3, 63, 1);//ESTRUCTURA AUXILIAR BALSIN

            byte[] vacio_ultimos = { (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48),
                                       (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48),
                                       (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48),
                                       (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48),
                                       (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48),
                                       (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48),
                                       (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48),
                                       (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48),
                                       (Byte)(48) };
            // The 41 bytes from 64 to 104 are filled with '0'.
            System.Buffer.BlockCopy(vacio_ultimos, 0, bufferL3, 64, 41);

            // The flag in byte 105 is inverted: ModificaPV 0 sends '1', and 1 sends '0'.
            if (Convert.ToInt32(drArticulo["ModificaPV"]) == 0)
                bufferL3[105] = (byte)(49);
            else if (Convert.ToInt32(drArticulo["ModificaPV"]) == 1)
                bufferL3[105] = (byte)(48);

            byte[] restricciones = { (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48),
                                       (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48),
                                       (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48),
                                       (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48),
                                       (Byte)(48), (Byte)(48), (Byte)(48), (Byte)(48) };
            // The last 24 bytes, 106 to 129, are always '0', which completes the 130 bytes.
            System.Buffer.BlockCopy(restricciones, 0, bufferL3, 106, 24);



            #endregion

            return bufferL3;
        }
        #endregion

        #region ESTRUCTURAS ASCII DE LOS LINKS H3 (FORMATO MODO CUCHILLO)

        /// <summary>
        /// Genera la estructura del link H3 pasado el dataRow del articulo, drTarifa y el grupo
        /// <para>Package Registros</para>
        /// </summary>
        /// <param name="oTipoBalanza">Tipo de balanza</param>
        /// <param name="sDirLogica">Dirección lógica</param>
        /// <param name="sGrupo">Grupo</param>
        /// <param name="drArticulo">DataRow con los datos del artículo</param>
        /// <param name="drTarifa">DataRow con los datos de la tarifa</param>
        /// <param name="drOferta">DataRow con los datos de la oferta</param>
        /// <param name="oConexion">Conexión a la base de datos</param>
        /// <param name="oLog">Clase Log con configuración log</param>
        /// <returns>Registro en forma de string</returns>
        public static string GenerarH3(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drArticulo, DataRow drTarifa, DataRow drOferta, IDbConnection oConexion, LogApp oLog)
        {
            // strFinal keeps the padded offer tariff id so the tail of the record can append its
            // first two digits. IdOferta holds the temporary offer id when that column exists.
            StringBuilder registro = new StringBuilder();
            string strFinal = string.Empty;
            int IdOferta = 0;

            // The lengths of the logical address and group count toward the 130 characters, so
            // every field that follows sits after them.
            registro.Append(sDirLogica + "H3" + sGrupo);//SECUENCIA DE COMUNICACIÓN

            registro.Append((FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)));//CÓDIGO DE ARTICULO

            int tipoArticulo = ObtenerTipoArticulo(oConexion, Convert.ToInt32(drArticulo["IdTipo"]), true, oLog);

            // The type is appended as its decimal text, so it fills the single type position only
            // while it is between 0 and 9.
            registro.Append(tipoArticulo);//TIPO DE ARTÍCULO

            registro.Append("0"); //TIPO DE BARRA

            int FechaCaducidadActivada, DiasCaducidad, HorasCaducidad, MinutosCaducidad, FechaExtraActivada, DiasExtra, HorasExtra, MinutosExtra, FechaEnvasadoActivada, DiasEnvasado,
                DiasCongelacion, HorasCongelacion, MinutosCongelacion;
            DateTime FechaCaducidad, FechaCongelacion, FechaExtra, FechaEnvasado;

            // The best-before date uses the same three modes as the binary record: 0 for a fixed
            // ddMMyy date, 1 for days and 2 for hours and minutes. Any other value gives six '0'
            // characters.
            int.TryParse((Convert.ToString(drArticulo["FechaCaducidadActivada"])), out FechaCaducidadActivada);

            if (FechaCaducidadActivada == 0) //FECHA DE CADUCIDAD - FIJA ACTIVADA
            {

                DateTime.TryParse((Convert.ToString(drArticulo["FechaCaducidad"])), out FechaCaducidad);
                if (FechaCaducidad != DateTime.MinValue)                                                                          //ddMMyy
                    registro.Append(FechaCaducidad.Day.ToString("D2") + FechaCaducidad.Month.ToString("D2") + FechaCaducidad.Year.ToString().Substring(2, 2));
                else
                    registro.Append(new string('0', 6));
            }
            else if (FechaCaducidadActivada == 1) //FECHA DE CADUCIDAD - CÁLCULO DESDE DIAS DE ENVASADO
            {
                int.TryParse((Convert.ToString(drArticulo["DiasCaducidad"])), out DiasCaducidad);

                registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(DiasCaducidad, 6, oLog));
            }
            else if (FechaCaducidadActivada == 2) //FECHA DE CADUCIDAD - CÁLCULO DESDE HORAS EN LINEA
            {
                int.TryParse((Convert.ToString(drArticulo["HorasCaducidad"])), out HorasCaducidad);

                if (drArticulo.Table.Columns.Contains("MinutosCaducidad"))
                    int.TryParse((Convert.ToString(drArticulo["MinutosCaducidad"])), out MinutosCaducidad);
                else
                    MinutosCaducidad = 0;

                // In hours mode, 10 is added before formatting. For example, 5 hours and 30
                // minutes are sent as "001530".
                HorasCaducidad += 10;
                registro.Append("00" + FuncionesComunes.ConvertirEnteroEnCadena(HorasCaducidad, 2, oLog) + FuncionesComunes.ConvertirEnteroEnCadena(MinutosCaducidad, 2, oLog));
            }
            else //SIN DATOS
            {
                registro.Append(new string('0', 6));
            }

            // The extra date follows the same rules, including the +10 on hours in mode 2.
            int.TryParse((Convert.ToString(drArticulo["FechaExtraActivada"])), out FechaExtraActivada);

            if (FechaExtraActivada == 0)
            {
                DateTime.TryParse((Convert.ToString(drArticulo["FechaExtra"])), out FechaExtra);
                if (FechaExtra != DateTime.MinValue)
                    registro.Append(FechaExtra.Day.ToString("D2") + FechaExtra.Month.ToString("D2") + FechaExtra.Year.ToString().Substring(2, 2));
                else
                    registro.Append(new string('0', 6));
            }
            else if (FechaExtraActivada == 1) //FECHA EXTRA - CÁLCULO DESDE DIAS DE ENVASADO
            {
                int.TryParse((Convert.ToString(drArticulo["DiasExtra"])), out DiasExtra);

                registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(DiasExtra, 6, oLog));
            }
            else if (FechaExtraActivada == 2) //FECHA EXTRA - CÁLCULO DESDE HORAS EN LINEA
            {
                int.TryParse((Convert.ToString(drArticulo["HorasExtra"])), out HorasExtra);

                if (drArticulo.Table.Columns.Contains("MinutosExtra"))
                    int.TryParse((Convert.ToString(drArticulo["MinutosExtra"])), out MinutosExtra);
                else
                    MinutosExtra = 0;

                HorasExtra += 10;
                registro.Append("00" + FuncionesComunes.ConvertirEnteroEnCadena(HorasExtra, 2, oLog) + FuncionesComunes.ConvertirEnteroEnCadena(MinutosExtra, 2, oLog));
            }
            else //SIN DATOS
            {
                registro.Append(new string('0', 6));
            }

            int.TryParse((Convert.ToString(drArticulo["FechaEnvasadoActivada"])), out FechaEnvasadoActivada);

            // Only flag 1 sends a fixed packing date. Any other value sends the DiasEnvasado count
            // in the same six characters.
            if (FechaEnvasadoActivada == 1)
            {
                DateTime.TryParse((Convert.ToString(drArticulo["FechaEnvasado"])), out FechaEnvasado);
                if (FechaEnvasado != DateTime.MinValue)
                    registro.Append(FechaEnvasado.Day.ToString("D2") + FechaEnvasado.Month.ToString("D2") + FechaEnvasado.Year.ToString().Substring(2, 2));
                else
                    registro.Append(new string('0', 6));
            }

            else //SIN DATOS
            {
                int.TryParse((Convert.ToString(drArticulo["DiasEnvasado"])), out DiasEnvasado);

                registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(DiasEnvasado, 6, oLog));
            }

            decimal taraFijaFija = 0;

            decimal.TryParse(Convert.ToString(drArticulo["TaraFija"]), out taraFijaFija);

            // The tare is scaled exactly as in the binary record. With DFS off and 3 weight
            // decimals, a stored 250 is sent as "00250".
            if (!DatosComunes.DFS) // Sin DFS la tara se pasa en gramos -> /1000
            {
                taraFijaFija /= 1000; // Se divide entre mil para invertir la operación que se realiza en la BBDD
            }

            taraFijaFija = Math.Round(taraFijaFija, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(10, DatosComunes.NumeroDecimalesPeso);

            registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(taraFijaFija), 5, oLog));

            int TaraPorcentual;

            int.TryParse((Convert.ToString(drArticulo["TaraPorcentual"])), out TaraPorcentual);

            registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(TaraPorcentual, 2, oLog));

            int FormatoEtiquetaSerieL;

            int.TryParse((Convert.ToString(drArticulo["FormatoEtiquetaSerieL"])), out FormatoEtiquetaSerieL);

            registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(FormatoEtiquetaSerieL, 2, oLog));

            int IdCodBarras;

            int.TryParse((Convert.ToString(drArticulo["IdCodBarras"])), out IdCodBarras);

            registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(IdCodBarras, 2, oLog));

            // Two '0' characters sit between the barcode id and the section, matching bytes 42 to
            // 43 of the binary record.
            registro.Append("00"); //PADDING

            int IdSeccion, IdIVA, IdLogo, IdClase, IdElemAsociado, CodSmiley; //Variables auxiliares

            int.TryParse((Convert.ToString(drArticulo["IdSeccion"])), out IdSeccion);

            // Sections outside 0 to 99 send "0000". Otherwise the section is sent as "00" followed
            // by two digits.
            if (IdSeccion < 0 || IdSeccion > 99)
                registro.Append("0000");
            else
                registro.Append("00" + IdSeccion.ToString("D2"));

            // As in the binary record, the VAT id is taken from the tariff row when one is passed.
            if (drTarifa == null)
                int.TryParse((Convert.ToString(drArticulo["IdIVA"])), out IdIVA);
            else
                int.TryParse((Convert.ToString(drTarifa["IdIVA"])), out IdIVA);

            registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(IdIVA, 2, oLog));

            if (drArticulo.Table.Columns.Contains("IdLogo"))
            {
                int.TryParse((Convert.ToString(drArticulo["IdLogo"])), out IdLogo);

                // The logo takes three digits here and is not capped, unlike the two-digit, capped
                // field in the binary record.
                registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(IdLogo, 3, oLog));
            }
            else
            {
                registro.Append("000");
            }

            int.TryParse((Convert.ToString(drArticulo["IdClase"])), out IdClase);

            // Unlike the binary record, the class is sent as it is for every scale type.
            registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(IdClase, 2, oLog));

            int.TryParse((Convert.ToString(drArticulo["IdElemAsociado"])), out IdElemAsociado);

            // The associated element is padded to six digits and sent in two parts: the low three
            // digits go here and the high three near the end. For example, 123456 sends "456" here
            // and "123" later.
            string sIdElemAsociado = FuncionesComunes.ConvertirEnteroEnCadena(IdElemAsociado, 6, oLog);
            registro.Append(sIdElemAsociado.Substring(3, 3));

            int.TryParse((Convert.ToString(drArticulo["CodSmiley"])), out CodSmiley);

            registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(CodSmiley, 1, oLog));

            registro.Append("000"); //PADDING
            // ModificaPV is inverted as in the binary record, so 0 appends "1" and 1 appends "0".
            if (Convert.ToInt32(drArticulo["ModificaPV"]) == 0)
                registro.Append("1");
            else if (Convert.ToInt32(drArticulo["ModificaPV"]) == 1)
                registro.Append("0");

            // When the check returns false, the scanner EAN comes from the article row. Otherwise
            // it comes from a separate query. Either way, it passes through TransformarTextos with
            // a width of 13.
            if (!DatosComunes.Existe_dat_articulo_eanscanner(oConexion))
            {
                registro.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drArticulo["EANScanner"]), 13, true, true, oConexion, oLog));
            }
            else
            {
                // The query skips rows whose Operacion is 'B' and takes one row with LIMIT, which
                // is MySQL syntax.
                DataTable dtEAN = AccesoDatosGenerico.EjecutaQuery(oConexion, "SELECT EANScanner FROM dat_articulo_eanscanner  WHERE IdArticulo=" + Convert.ToInt32(drArticulo["IdArticulo"]).ToString() + " AND Operacion!='B' LIMIT 1").Tables[0];
                if (dtEAN.Rows.Count > 0)
                {
                    registro.Append(TransformarTextos(oTipoBalanza, Convert.ToString(dtEAN.Rows[0]["EANScanner"]), 13, true, true, oConexion, oLog));
                }
                else
                {
                    // When there is no matching row, the EAN field is 13 spaces.
                    registro.Append(new string(' ', 13));//EAN SCANNER
                }
            }

            int IdLogoColor = 0;
            string sIdLogoColor = string.Empty;
            if (drArticulo.Table.Columns.Contains("IdLogoColor"))
            {
                int.TryParse((Convert.ToString(drArticulo["IdLogoColor"])), out IdLogoColor);
                // The colour logo is padded to six digits. Characters 1 to 4 are sent here, and
                // characters 0 to 1 are sent a few fields later. For example, 123456 sends "2345"
                // here and "12" later.
                sIdLogoColor = FuncionesComunes.ConvertirEnteroEnCadena(IdLogoColor, 6, oLog);
                registro.Append(sIdLogoColor.Substring(1, 4));
            }
            else
            {
                registro.Append(new string('0', 4));
            }


            // Four '0' characters follow the colour logo field.
            registro.Append(new string('0', 4));

            // The high three digits of the associated element complete the split started above.
            registro.Append(sIdElemAsociado.Substring(0, 3));

            // sIdLogoColor is empty only when the IdLogoColor column is absent, and then the high
            // part is "00".
            if (sIdLogoColor.Equals(string.Empty))
            {
                registro.Append(new string('0', 2));
            }
            else
            {
                registro.Append(sIdLogoColor.Substring(0, 2));
            }


            // A temporary offer column takes priority. Its id is padded to four digits and its
            // first two are sent here, so 1234 sends "12".
            if (drArticulo.Table.Columns.Contains("IdOfertaTemporal"))
            {
                int.TryParse((Convert.ToString(drArticulo["IdOfertaTemporal"])), out IdOferta);
                strFinal = FuncionesComunes.ConvertirEnteroEnCadena(IdOferta, 4, oLog);
                registro.Append(strFinal.Substring(0, 2));
            }
            else if (!DatosComunes.DFS && drOferta != null)
            {
                // Without that column, with DFS off and an offer row passed, the offer's tariff id
                // is left-padded with '0' to four characters. Its last two characters go here, and
                // its first two are appended near the end of the record. For example, "37" becomes
                // "0037", which sends "37" here and "00" later. The id must be at most four
                // characters, or the padding count goes negative and throws.
                strFinal = drOferta["idTarifa"].ToString();
                strFinal = new string('0', 4 - strFinal.Length) + strFinal;
                registro.Append(strFinal.Substring(2, 2));
            }
            else
            {
                registro.Append(new string('0', 2));
            }

            // The piece weight takes six digits, or six '0' characters without the column.
            if (drArticulo.Table.Columns.Contains("PesoPieza"))
            {
                int PesoPieza;
                int.TryParse(Convert.ToString(drArticulo["PesoPieza"]), out PesoPieza);
                registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(PesoPieza, 6, oLog));
            }
            else
            {
                registro.Append(new string('0', 6));
            }

            // The freezing date is sent only when the FechaCongelacion column exists. In that case
            // a FechaCongelacionActivada column is also read, with FechaCaducidadActivada reused
            // to hold its value.
            if (drArticulo.Table.Columns.Contains("FechaCongelacion"))
            {
                int.TryParse((Convert.ToString(drArticulo["FechaCongelacionActivada"])), out FechaCaducidadActivada);

                if (FechaCaducidadActivada == 0) //FECHA DE CONGELACION - FIJA ACTIVADA
                {
                    DateTime.TryParse((Convert.ToString(drArticulo["FechaCongelacion"])), out FechaCongelacion);
                    if (FechaCongelacion != DateTime.MinValue)                                                                  //ddMMyy
                        registro.Append(FechaCongelacion.Day.ToString("D2") + FechaCongelacion.Month.ToString("D2") + FechaCongelacion.Year.ToString().Substring(2, 2));
                    else
                        registro.Append(new string('0', 6));
                }
                else if (FechaCaducidadActivada == 1) //FECHA DE CONGELACION - CÁLCULO DESDE DIAS DE ENVASADO
                {
                    int.TryParse((Convert.ToString(drArticulo["DiasCongelacion"])), out DiasCongelacion);

                    registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(DiasCongelacion, 6, oLog));
                }
                else if (FechaCaducidadActivada == 2) //FECHA DE CONGELACION - CÁLCULO DESDE HORAS EN LINEA
                {
                    int.TryParse((Convert.ToString(drArticulo["HorasCongelacion"])), out HorasCongelacion);

                    if (drArticulo.Table.Columns.Contains("MinutosCongelacion"))
                        int.TryParse((Convert.ToString(drArticulo["MinutosCongelacion"])), out MinutosCongelacion);
                    else
                        MinutosCongelacion = 0;

                    // As with the other dates in this record, hours mode adds 10. For example, 2
                    // hours and 0 minutes give "001200".
                    HorasCongelacion += 10;
                    registro.Append("00" + FuncionesComunes.ConvertirEnteroEnCadena(HorasCongelacion, 2, oLog) + FuncionesComunes.ConvertirEnteroEnCadena(MinutosCongelacion, 2, oLog));
                }
                else //SIN DATOS
                {
                    registro.Append(new string('0', 6));
                }
            }
            else
            {
                registro.Append(new string('0', 6));
            }

            // The second label format reuses FormatoEtiquetaSerieL and sends two digits, or "00"
            // without the column.
            if (drArticulo.Table.Columns.Contains("FormatoEtiquetaSerieL2"))
            {
                int.TryParse(Convert.ToString(drArticulo["FormatoEtiquetaSerieL2"]), out FormatoEtiquetaSerieL);
                registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(FormatoEtiquetaSerieL, 2, oLog));
            }
            else
            {
                registro.Append(new string('0', 2));
            }

            // Colour takes two digits and the stock warning one. Each sends '0' characters when
            // its column is missing.
            if (drArticulo.Table.Columns.Contains("Color"))
            {
                int Color;
                int.TryParse(Convert.ToString(drArticulo["Color"]), out Color);
                registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Color, 2, oLog));
            }
            else
            {
                registro.Append(new string('0', 2));
            }

            if (drArticulo.Table.Columns.Contains("AvisoStock"))
            {
                int AvisoStock;
                int.TryParse(Convert.ToString(drArticulo["AvisoStock"]), out AvisoStock);
                registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(AvisoStock, 1, oLog));
            }
            else
            {
                registro.Append(new string('0', 1));
            }

            // The advertising image id takes six digits, or six '0' characters without the column.
            if (drArticulo.Table.Columns.Contains("IdImagenPublicidad"))
            {
                int IdImagenPublicidad;
                int.TryParse(Convert.ToString(drArticulo["IdImagenPublicidad"]), out IdImagenPublicidad);
                registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(IdImagenPublicidad, 6, oLog));
            }
            else
            {
                registro.Append(new string('0', 6));
            }

            // Three '0' characters always follow the advertising image.
            registro.Append(new string('0', 3));

            // This condition is the same as the offer-tariff branch above, so the first two
            // characters of the padded tariff id are appended only in that case.
            if (!(drArticulo.Table.Columns.Contains("IdOfertaTemporal")) && !DatosComunes.DFS && drOferta != null)
                registro.Append(strFinal.Substring(0, 2));

            // The record is padded with '0' up to 130 characters. Everything appended before this
            // point must total at most 130, or the negative count makes the string constructor
            // throw.
            registro.Append(new string('0', 130 - registro.Length));

            return registro.ToString();

        }
        #endregion

        #endregion
    }
}

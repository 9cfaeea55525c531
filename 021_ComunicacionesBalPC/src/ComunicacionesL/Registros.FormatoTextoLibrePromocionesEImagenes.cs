/*
 * Turns one article row into the fixed-size records the scales take, either as text lines or as
 * 130-byte arrays. X4 records carry the article's free text once allergen markup and text
 * transformation have run on it. The text is cut into 116-byte slices, and the last slice ends
 * with an end-of-text marker: byte 27, or two 0x01 bytes when PC_CHINO is set. L5 records hold up
 * to three promotional tiers, each a scaled price and quantity, then the offer type. AI records
 * pack up to twelve article/image pairs each. All builders read the global flags in
 * FuncionesCom.DatosComunes (DFS, PC_CHINO, decimal counts), so the same row can give different
 * records depending on configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using static ComunicacionesBalPC.ComunicacionesL.Balanza;
using System.Threading;
using System.Net.Sockets;
using FuncionesCom;
using System.Linq.Expressions;
using System.Data.Common;
using MySql.Data.MySqlClient;
namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {

        #region Registro X4

        /// <summary>
        /// Returns the X4 text records for one article, each being sDirLogica, "X4", sGrupo, the
        /// 6-character article id, a 2-character sequence number and a 116-character text slice.
        /// The list is empty only on an alta whose TextoLibre is empty. Otherwise at least one
        /// record is produced, because even an empty text still yields a final record holding the
        /// end marker.
        /// </summary>
        public static List<string> GenerarX4(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drArticulo, bool bAlta, IDbConnection oConexion, FuncionesCom.LogApp oLog, List<string> lstAlergenos)
        {
            List<string> lstRegistroX4 = new List<string>();
            // A baja always builds records so the scale's text is replaced. An alta with no free
            // text returns an empty list and sends nothing.
            if (bAlta == false || !string.IsNullOrEmpty(Convert.ToString(drArticulo["TextoLibre"])))
            {
                string sRegistro;
                // Upper bound on the text bytes that decide how many slices are built. SERIE_L
                // scales get 1200 instead of 3000, and the same value is passed to
                // TransformarTextos.
                int iLongitud = 3000;
                if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                {
                    iLongitud = 1200;
                }

                int iTamanio = 116;             // Corresponde al tamaño legible X4

                string sCadenaCalculoAlergenos = string.Empty;
                // LP scales use their own allergen transformation, which needs no database
                // connection. Every other type resolves allergens through oConexion.
                if (oTipoBalanza == Balanza.TIPO_BALANZA.LP)
                {
                    sCadenaCalculoAlergenos = TransformaTextoEnAlergenoLP(Convert.ToString(drArticulo["TextoLibre"]), oLog, lstAlergenos);
                }
                else
                {
                    sCadenaCalculoAlergenos = TransformaTextoEnAlergenos(Convert.ToString(drArticulo["TextoLibre"]), oLog, oConexion, lstAlergenos);
                }
                sCadenaCalculoAlergenos = TransformarTextos(oTipoBalanza, sCadenaCalculoAlergenos, iLongitud, true, false, oConexion, oLog);
                byte[] bytes;
                // With PC_CHINO the text is encoded with the current thread culture's ANSI code
                // page, and the slices are decoded with that same code page. The byte count, not
                // the character count, therefore decides where slices are cut.
                if (FuncionesCom.DatosComunes.PC_CHINO)
                {
                    bytes = System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage).GetBytes(sCadenaCalculoAlergenos);
                }
                else
                {
                    bytes = FuncionesComunes.ConvertirCadenaEnBytes(sCadenaCalculoAlergenos, false, oLog);
                }

                StringBuilder oStr = new StringBuilder();
                decimal resto;
                // The division is integer division before the cast, so resto is the number of
                // whole 116-byte slices and the loop runs resto + 1 times. For example, 250 bytes
                // gives 250 / 116 = 2, so three records: 116, 116 and 18 bytes plus the marker.
                // For text at or past the limit, 3000 / 116 = 25 caps the loop at 26 records.
                if (bytes.Length >= iLongitud)
                {
                    resto = (decimal)(iLongitud / iTamanio);
                }
                else
                {
                    resto = (decimal)(bytes.Length / iTamanio); ;
                }

                if (resto >= 0)
                {
                    for (int i = 0; i <= Convert.ToInt32(resto); i++)
                    {
                        // A fresh builder for every slice, because the previous one has already
                        // been turned into a string and added to the list.
                        oStr = new StringBuilder();
                        oStr.Append(sDirLogica + "X4" + sGrupo);
                        oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                        // Sequence numbers start at 01, so the scale can order the slices. With
                        // the 3000 limit they go up to 26.
                        oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(i + 1, 2, oLog));

                        // A slice is complete when the text reaches its end. Complete slices are
                        // copied as they are, with no marker, and the marker goes into a later
                        // record.
                        if (bytes.Length >= (i + 1) * iTamanio)
                        {
                            byte[] subbytes = new byte[iTamanio];
                            Buffer.BlockCopy(bytes, i * iTamanio, subbytes, 0, iTamanio);
                            if (FuncionesCom.DatosComunes.PC_CHINO)
                            {
                                oStr.Append(System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage).GetString(subbytes));
                            }
                            else
                            {
                                oStr.Append(FuncionesComunes.ConvertirBytesEnCadena(subbytes, oLog));
                            }
                        }
                        else
                        {

                            //Por defecto el último bloque se rellena con blancos y al terminar de meter bytes se mete un 27
                            bool bMeterEOT = false;
                            byte[] subbytes;
                            // Without PC_CHINO the remaining byte count in this branch is always
                            // below 116, so byte 27 is appended straight after the text. For
                            // example, 18 remaining bytes become a 19-byte array ending in 27,
                            // padded with 97 blanks.
                            if (!FuncionesCom.DatosComunes.PC_CHINO && bytes.Length - i * iTamanio < iTamanio)
                            {
                                subbytes = new byte[bytes.Length - i * iTamanio + 1];
                                Buffer.BlockCopy(bytes, i * iTamanio, subbytes, 0, bytes.Length - i * iTamanio);
                                subbytes[subbytes.Length - 1] = 27;
                                bMeterEOT = true;
                            }
                            //Si es chino está cortado por la mitad de un caracter asiático, tenemos que meter dos 0x01 sustituyendo a los dos últimos bytes (que desecharemos)
                            else if (FuncionesCom.DatosComunes.PC_CHINO && bytes.Length - i * iTamanio < iTamanio - 1)
                            {
                                // Two 0x01 bytes are appended after the remaining bytes. For
                                // example, 100 remaining bytes become 102, followed by 14 blanks.
                                // The test is iTamanio - 1 because both marker bytes must fit
                                // within the 116.
                                subbytes = new byte[bytes.Length - i * iTamanio + 2];
                                Buffer.BlockCopy(bytes, i * iTamanio, subbytes, 0, bytes.Length - i * iTamanio);
                                subbytes[subbytes.Length - 1] = 1;
                                subbytes[subbytes.Length - 2] = 1;
                                bMeterEOT = true;
                            }
                            else
                            {
                                // Reached only with PC_CHINO and exactly 115 bytes left. Two
                                // markers would need 117, so the text is sent without them and
                                // bMeterEOT stays false, which moves the markers to an extra
                                // record.
                                subbytes = new byte[bytes.Length - i * iTamanio];
                                Buffer.BlockCopy(bytes, i * iTamanio, subbytes, 0, bytes.Length - i * iTamanio);
                            }
                            // The padding is counted in bytes. The decoded string is then followed
                            // by that many spaces to fill the slice.
                            int iRellenarBlancos = iTamanio - subbytes.Length;
                            if (FuncionesCom.DatosComunes.PC_CHINO)
                            {
                                oStr.Append(System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage).GetString(subbytes) + new string(' ', iRellenarBlancos));
                            }
                            else
                            {
                                oStr.Append(FuncionesComunes.ConvertirBytesEnCadena(subbytes, oLog) + new string(' ', iRellenarBlancos));
                            }
                            // When the marker did not fit, the data record is added here. A second
                            // record numbered i + 2, holding only the marker and blanks, is then
                            // built and added at the end of the loop body.
                            if (bMeterEOT == false)
                            {
                                lstRegistroX4.Add(oStr.ToString());
                                oStr = new StringBuilder();
                                oStr.Append(sDirLogica + "X4" + sGrupo);
                                oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));
                                oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(i + 2, 2, oLog));
                                if (FuncionesCom.DatosComunes.PC_CHINO)
                                {
                                    byte[] subbytes2 = new byte[2];
                                    subbytes2[0] = 0x01;
                                    subbytes2[1] = 0x01;
                                    oStr.Append(System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage).GetString(subbytes2) + new string(' ', iTamanio - 2));
                                }
                                else
                                {
                                    byte[] subbytes2 = new byte[1];
                                    subbytes2[0] = 27;
                                    oStr.Append(FuncionesComunes.ConvertirBytesEnCadena(subbytes2, oLog) + new string(' ', iTamanio - 1));
                                }
                            }
                        }
                        // Adds the record built in this pass. On the extra-marker path this is the
                        // marker-only record, so the data record always comes before it in the
                        // list.
                        lstRegistroX4.Add(oStr.ToString());
                    }
                }

            }
            return lstRegistroX4;
        }

        /// <summary>
        /// Byte-array version of the X4 records. Each 130-byte array holds a fixed 6-byte header,
        /// the article id at 6–11, the sequence number at 12–13 and 116 text bytes at 14–129. It
        /// always uses the database allergen transformation. Its text encoding comes from
        /// TransformarTextos2, so PC_CHINO only changes the end marker.
        /// </summary>
        public static List<byte[]> GenerarX4_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataRow drArticulo, bool bAlta, IDbConnection oConexion, FuncionesCom.LogApp oLog, List<string> lstAlergenos)
        {

            List<byte[]> lstRegistroX4 = new List<byte[]>();

            //#3003
            bool bTexto3000DFS = false;
            // Under DFS the configuration table is asked whether longer free text is accepted. A
            // value of "1" or "true", in any case, enables it. Any other result, including a
            // missing row, which Convert.ToString turns into an empty string, leaves the flag off.
            if (DatosComunes.DFS)
            {
                //Comprobar si el DFS está preparado para recibir el texto de 3000 caracteres.
                string result = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(oConexion, "SELECT TextoLibre3000Caracteres FROM dat_configuracion_dfs"));
                if (result == "1" || result.ToLower() == "true")
                {
                    bTexto3000DFS = true;
                }
            }

            //Cuando se da de baja no se ha de mandar la X4
            if (bAlta == false || !string.IsNullOrEmpty(Convert.ToString(drArticulo["TextoLibre"])))
            {
                int iLongitud = 3000;
                if (oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                {
                    iLongitud = 1200;
                }

                int iTamanio = 116;

                string sCadenaTextoLibre = TransformaTextoEnAlergenos(Convert.ToString(drArticulo["TextoLibre"]), oLog, oConexion, lstAlergenos);
                //#3003
                if (bTexto3000DFS)
                {
                    // The raised limit is set after the allergen step but before
                    // TransformarTextos2, which gets it as its length argument. For the block
                    // count it changes nothing, because 3002 / 116 still truncates to 25.
                    iLongitud = 3002;
                }
                byte[] bytes = TransformarTextos2(oTipoBalanza, sCadenaTextoLibre, iLongitud, true, false, oConexion, oLog);
                // 130 = 14 header bytes + 116 text bytes. Every record in the list has exactly
                // this length.
                byte[] BufferFinal = new byte[130];

                decimal resto;

                //Agrego lo del tamaño del buffer final.
                if (bytes.Length >= iLongitud)
                {
                    // Integer division, as in GenerarX4. For example, 120 bytes gives 1, so two
                    // arrays: 116 text bytes, then 4 text bytes with the marker.
                    resto = (decimal)(iLongitud / iTamanio);
                }
                else
                {
                    resto = (decimal)(bytes.Length / iTamanio); ;
                }

                if (resto >= 0)
                {
                    for (int i = 0; i <= Convert.ToInt32(resto); i++)
                    {
                        // A new array for every record is required. The list keeps references, so
                        // reusing one buffer would make every entry show the last block's
                        // contents.
                        BufferFinal = new byte[130];
                        //Bloque
                        BufferFinal[0] = 48;
                        // The six header bytes are the same fixed values for every X4 array,
                        // including the extra marker-only record built below.
                        BufferFinal[1] = 48;
                        BufferFinal[2] = 88;
                        BufferFinal[3] = 52;
                        BufferFinal[4] = 48;
                        BufferFinal[5] = 48;
                        //Articulo
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, BufferFinal, 6, 6);
                        //Numero de Secuencia
                        Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(i + 1, 2, oLog)), 0, BufferFinal, 12, 2);

                        // A complete slice fills offsets 14 to 129 exactly, so no padding call is
                        // needed.
                        if (bytes.Length >= (i + 1) * iTamanio)
                        {
                            Buffer.BlockCopy(bytes, i * iTamanio, BufferFinal, 14, iTamanio);
                        }
                        else
                        {

                            //Por defecto el último bloque se rellena con blancos y al terminar de meter bytes se mete un 27
                            bool bMeterEOT = false;

                            //Si es chino no se puede poner un 27 porque lo interpretaría como parte de un caracter asiático.
                            //En este caso en lugar de 0x1B ponemos 0x01, 0x01 para que el LP3000 no procese los espacios innecesarios.
                            if (!FuncionesCom.DatosComunes.PC_CHINO && bytes.Length - i * iTamanio < iTamanio)
                            {
                                Buffer.BlockCopy(bytes, i * iTamanio, BufferFinal, 14, bytes.Length - i * iTamanio);
                                // The index points just past the copied text. With 18 bytes left,
                                // the text fills 14–31 and byte 27 goes to offset 32. The literal
                                // 116 here plays the same part as iTamanio.
                                BufferFinal[bytes.Length - (i * 116) + 14] = 27;
                                bMeterEOT = true;
                            }
                            //Si es chino está cortado por la mitad de un caracter asiático, tenemos que meter dos 0x01 sustituyendo a los dos últimos bytes (que desecharemos)
                            else if (FuncionesCom.DatosComunes.PC_CHINO && bytes.Length - i * iTamanio < iTamanio - 1)
                            {
                                // The two 0x01 markers go at the two offsets straight after the
                                // copied text. They fit because this branch needs at most 114
                                // remaining bytes, ending by offset 129.
                                Buffer.BlockCopy(bytes, i * iTamanio, BufferFinal, 14, bytes.Length - i * iTamanio);
                                //Pongo los dos 0x01
                                BufferFinal[bytes.Length - (i * iTamanio) + 14] = 1;
                                BufferFinal[bytes.Length - (i * iTamanio) + 14 + 1] = 1;

                                bMeterEOT = true;
                            }
                            else
                            {
                                // PC_CHINO with exactly 115 bytes left: the text fills offsets
                                // 14–128. Only offset 129 remains, which is too little for both
                                // markers, so they move to an extra record.
                                Buffer.BlockCopy(bytes, i * iTamanio, BufferFinal, 14, bytes.Length - i * iTamanio);
                            }

                            //Rellenamos lo que falta del bloque con blancos
                            BufferFinal = FuncionesComunes.RellenarCadenaConBlancos(BufferFinal, 130, oLog);


                            //Si no se ha metido el fin de texto, se añade el registro y se manda otro con el fin de texto
                            if (bMeterEOT == false)
                            {
                                // The data array is stored before BufferFinal is replaced. The
                                // marker-only array built next is added by the shared Add after
                                // this block, giving the order data then marker.
                                lstRegistroX4.Add(BufferFinal);
                                //Lo vuelvo a crear para dejarlo limpio
                                BufferFinal = new byte[130];
                                //Cabecera y articulo
                                BufferFinal[0] = 48;
                                BufferFinal[1] = 48;
                                BufferFinal[2] = 88;
                                BufferFinal[3] = 52;
                                BufferFinal[4] = 48;
                                BufferFinal[5] = 48;
                                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, BufferFinal, 6, 6);
                                //Numero de Secuencia
                                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(i + 2, 2, oLog)), 0, BufferFinal, 12, 2);

                                // The marker-only record has its markers at offset 14, the first
                                // text position, with the rest padded. Its sequence number is i +
                                // 2, because it follows the record numbered i + 1.
                                if (FuncionesCom.DatosComunes.PC_CHINO)
                                {
                                    BufferFinal[14] = 1;
                                    BufferFinal[15] = 1;
                                    BufferFinal = FuncionesComunes.RellenarCadenaConBlancos(BufferFinal, 130, oLog);
                                }
                                else
                                {
                                    BufferFinal[14] = 27;
                                    BufferFinal = FuncionesComunes.RellenarCadenaConBlancos(BufferFinal, 130, oLog);
                                }
                            }
                        }
                        // Adds the array built in this pass. This is either a text slice or, on
                        // the extra-marker path, the marker-only record.
                        lstRegistroX4.Add(BufferFinal);
                    }
                }
            }
            return lstRegistroX4;
        }
        #endregion Registro X4

        #region Registro L5 - Búsqueda artículo por PLU

        /// <summary>
        /// Builds the L5 text record: sDirLogica, "L5", sGrupo and the 6-character article id, then
        /// 42 characters for three tiers of 8-character price and 6-character quantity. After that
        /// come 1 character for iTipoOferta and 75 zeros. An empty string is returned when an alta
        /// has no price rows.
        /// </summary>
        public static string GenerarL5(string sDirLogica, string sGrupo, int iIdArticulo, DataTable dtPreciosSegmento, int iTipoOferta, IDbConnection oConexion, bool bAlta, FuncionesCom.LogApp oLog)
        {
            StringBuilder oStr = new StringBuilder();

            // A baja always builds the record, even with no rows, so the offer can be cleared. An
            // alta needs at least one tier row.
            if (bAlta == false || dtPreciosSegmento.Rows.Count != 0)
            {

                oStr.Append(sDirLogica + "L5" + sGrupo);
                oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(iIdArticulo, 6, oLog));

                decimal decValor;
                decimal decCantidad;

                //Ponemos la cabecera a 54 caracteres rellena de ceros que indica que no hay oferta vigente, en caso contrario se rellenaria con el precio y cantidad de oferta correspondiente
                int iComportamientoArticulo = 0;
                // The article behaviour is only looked up outside DFS, where it decides how
                // quantities are adjusted. Under DFS it stays 0 and is never read.
                if (!FuncionesCom.DatosComunes.DFS)
                {
                    iComportamientoArticulo = ObtenerComportamientoArticulo(oConexion, iIdArticulo, FuncionesCom.ConfiguracionApp.ID_EMPRESA);
                }

                // Offer type 0 means no offer, so all three tiers are written as 42 zeros whatever
                // rows exist.
                if (iTipoOferta == 0)
                {
                    oStr.Append(new string('0', 42));
                }
                else
                {
                    if (dtPreciosSegmento.Rows.Count > 0)
                    {
                        // OFERTAS_POR_PRECIO_FIJO
                        if (iTipoOferta == 1)
                        {
                            // Fixed-price offers scale the price by the amount decimals. For
                            // example, 1.235 with 2 decimals rounds away from zero to 1.24, which
                            // times 100 gives 124 and is sent as an 8-character field. An
                            // unparsable price stays 0, and a scaled value beyond int range makes
                            // Convert.ToInt32 throw.
                            decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[0]["Precio"]), out decValor);
                            decValor = Math.Round(decValor, FuncionesCom.DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesImporte));
                            oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decValor), 8, oLog));
                        }
                        //OFERTAS_POR_PORCENTAJE_DESCUENTO O OFERTAS_COMBINADAS_NXM
                        else
                        {
                            // For the other offer types the Precio column is scaled with the
                            // weight decimals instead of the amount decimals. For example, 25 with
                            // 3 decimals gives 25000.
                            decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[0]["Precio"]), out decCantidad);
                            decCantidad = Math.Round(decCantidad, FuncionesCom.DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesPeso));
                            oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad), 8, oLog));
                        }
                        // The quantity is always scaled by the weight decimals. For example, 1.5
                        // with 3 decimals gives 1500.
                        decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[0]["Cantidad"]), out decCantidad);
                        decCantidad = Math.Round(decCantidad, FuncionesCom.DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesPeso));
                        // Under DFS the scaled quantity is sent unchanged. Otherwise it is
                        // adjusted by the article behaviour.
                        if (FuncionesCom.DatosComunes.DFS)
                        {
                            oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad), 6, oLog));
                        }
                        else
                        {
                            // Weighed articles send the scaled quantity minus 2, and fixed
                            // articles send it minus 1000. For example, 1500 becomes 1498 or 500.
                            // For any other behaviour value no quantity field is appended.
                            if (iComportamientoArticulo == (int)ArticulosLP.Peso)
                            {
                                oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad) - 2, 6, oLog));
                            }
                            else if (iComportamientoArticulo == (int)ArticulosLP.Fijo)
                            {
                                oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad) - 1000, 6, oLog));
                            } 
                        }
                    }
                    else
                    {
                        // A missing tier is 14 zeros, so the following fields keep their
                        // positions.
                        oStr.Append(new string('0', 14));
                    }

                    // Second tier, built from row 1 with the same rules as the first tier.
                    if (dtPreciosSegmento.Rows.Count > 1)
                    {
                        if (iTipoOferta == 1)
                        {
                            decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[1]["Precio"]), out decValor);
                            decValor = Math.Round(decValor, FuncionesCom.DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesImporte));
                            oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decValor), 8, oLog));
                        }
                        else
                        {
                            decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[1]["Precio"]), out decCantidad);
                            decCantidad = Math.Round(decCantidad, FuncionesCom.DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesPeso));
                            oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad), 8, oLog));
                        }
                        decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[1]["Cantidad"]), out decCantidad);
                        decCantidad = Math.Round(decCantidad, FuncionesCom.DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesPeso));
                        if (FuncionesCom.DatosComunes.DFS)
                        {
                            oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad), 6, oLog));
                        }
                        else
                        {
                            if (iComportamientoArticulo == (int)ArticulosLP.Peso)
                            {
                                oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad) - 2, 6, oLog));
                            }
                            else if (iComportamientoArticulo == (int)ArticulosLP.Fijo)
                            {
                                oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad) - 1000, 6, oLog));
                            }
                        }
                    }
                    else
                    {
                        oStr.Append(new string('0', 14));
                    }

                    // Third tier, from row 2. Any rows after the third are ignored.
                    if (dtPreciosSegmento.Rows.Count > 2)
                    {

                        //OFERTAS_POR_PRECIO_FIJO
                        if (iTipoOferta == 1)
                        {
                            decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[2]["Precio"]), out decValor);
                            decValor = Math.Round(decValor, FuncionesCom.DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesImporte));
                            oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decValor), 8, oLog));
                        }
                        //OFERTAS_POR_PORCENTAJE_DESCUENTO O OFERTAS_COMBINADAS_NXM
                        else
                        {
                            decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[2]["Precio"]), out decCantidad);
                            decCantidad = Math.Round(decCantidad, FuncionesCom.DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesPeso));
                            oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad), 8, oLog));
                        }
                        decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[2]["Cantidad"]), out decCantidad);
                        decCantidad = Math.Round(decCantidad, FuncionesCom.DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesPeso));
                        if (FuncionesCom.DatosComunes.DFS)
                        {
                            oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad), 6, oLog));
                        }
                        else
                        {
                            if (iComportamientoArticulo == (int)ArticulosLP.Peso)
                            {
                                oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad) - 2, 6, oLog));
                            }
                            else if (iComportamientoArticulo == (int)ArticulosLP.Fijo)
                            {
                                oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad) - 1000, 6, oLog));
                            }
                        }
                    }
                    else
                    {
                        oStr.Append(new string('0', 14));
                    }
                }

                // The offer type follows the tiers as its decimal text.
                oStr.Append(Convert.ToString(iTipoOferta));

                // Fixed zero tail after the offer type.
                oStr.Append(new string('0', 75));
            }
            return oStr.ToString();
        }


        /// <summary>
        /// Byte-array version of L5: a fixed 6-byte header, the article id at 6–11, tiers at 12–25,
        /// 26–39 and 40–53, and the offer type at 54. The rest is left to RellenarCadenaConCeros
        /// with length 130. It returns null when there is nothing to send, so callers must check
        /// for that.
        /// </summary>
        public static byte[] GenerarL5_EnBytes(int iIdArticulo, DataTable dtPreciosSegmento, int iTipoOferta, int decimales, IDbConnection oConexion, bool bAlta, FuncionesCom.LogApp oLog)
        {
            Byte[] BufferRegistro = new byte[130];

            // Stricter than the text version: an alta needs both price rows and a nonzero offer
            // type. A baja always builds the record, even with offer type 0.
            if (bAlta == false || (dtPreciosSegmento.Rows.Count != 0 && iTipoOferta != 0))
            {
                //Cabecera y articulo
                BufferRegistro[0] = 48;
                BufferRegistro[1] = 48;
                BufferRegistro[2] = 76;
                BufferRegistro[3] = 53;
                BufferRegistro[4] = 48;
                BufferRegistro[5] = 48;

                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iIdArticulo, 6, oLog)), 0, BufferRegistro, 6, 6);

                decimal decValor;
                decimal decCantidad;

                //Ponemos la cabecera a 54 caracteres rellena de ceros que indica que no hay oferta vigente, en caso contrario se rellenaria con el precio y cantidad de oferta correspondiente

                int iComportamientoArticulo = 0;
                if (!FuncionesCom.DatosComunes.DFS)
                {
                    iComportamientoArticulo = ObtenerComportamientoArticulo(oConexion, iIdArticulo, FuncionesCom.ConfiguracionApp.ID_EMPRESA);
                }

                if (iTipoOferta == 0)
                {
                    // 42 zero-digit bytes fill offsets 12 to 53, the same zero tiers as the text
                    // version.
                    Buffer.BlockCopy(new byte[] { 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48 }, 0, BufferRegistro, 12, 42);

                }
                else
                {
                    if (dtPreciosSegmento.Rows.Count > 0)
                    {

                        //OFERTAS_POR_PRECIO_FIJO
                        if (iTipoOferta == 1)
                        {
                            decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[0]["Precio"]), out decValor);
                            // Int32.MinValue is the marker for no caller-given decimal count, and
                            // then the global amount decimals apply. Any other value of decimales
                            // is used directly for rounding and scaling fixed prices. It does not
                            // apply to quantities or to the non-fixed types.
                            if (decimales == System.Int32.MinValue)
                            {
                                decValor = Math.Round(decValor, FuncionesCom.DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesImporte));
                            }
                            else
                            {
                                decValor = Math.Round(decValor, decimales, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(decimales));
                            }
                            // The price of tier one goes at offset 12, as 8 bytes. Digit
                            // characters are one byte each in UTF-8, so the string length equals
                            // the byte count copied.
                            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decValor), 8, oLog)), 0, BufferRegistro, 12, 8);

                        }
                        //OFERTAS_POR_PORCENTAJE_DESCUENTO O OFERTAS_COMBINADAS_NXM
                        else
                        {
                            decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[0]["Precio"]), out decCantidad);
                            decCantidad = Math.Round(decCantidad, FuncionesCom.DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesPeso));
                            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad), 8, oLog)), 0, BufferRegistro, 12, 8);

                        }
                        // The quantity of tier one goes at offset 20, 6 bytes, with the same DFS,
                        // weighed and fixed rules as the text version.
                        decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[0]["Cantidad"]), out decCantidad);
                        decCantidad = Math.Round(decCantidad, FuncionesCom.DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesPeso));
                        if (FuncionesCom.DatosComunes.DFS)
                        {
                            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad), 6, oLog)), 0, BufferRegistro, 20, 6);
                        }
                        else
                        {
                            // With any other behaviour nothing is copied, so offsets 20–25 keep
                            // their initial zero bytes until the final padding call.
                            if (iComportamientoArticulo == (int)ArticulosLP.Peso)
                            {
                                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad) - 2, 6, oLog)), 0, BufferRegistro, 20, 6);
                            }
                            else if (iComportamientoArticulo == (int)ArticulosLP.Fijo)
                            {
                                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad) - 1000, 6, oLog)), 0, BufferRegistro, 20, 6);
                            }
                        }
                    }
                    else
                    {
                        // With no rows, which is possible only on a baja, tier one becomes 14
                        // zero-digit bytes at offsets 12 to 25.
                        Buffer.BlockCopy(new byte[] { 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48 }, 0, BufferRegistro, 12, 14);
                    }

                    // Tier two uses row 1 and offsets 26 and 34.
                    if (dtPreciosSegmento.Rows.Count > 1)
                    {
                        if (iTipoOferta == 1)
                        {
                            decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[1]["Precio"]), out decValor);
                            if (decimales == System.Int32.MinValue)
                            {
                                decValor = Math.Round(decValor, FuncionesCom.DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesImporte));
                            }
                            else
                            {
                                decValor = Math.Round(decValor, decimales, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(decimales));
                            }
                            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decValor), 8, oLog)), 0, BufferRegistro, 26, 8);

                        }
                        else
                        {
                            decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[1]["Precio"]), out decCantidad);
                            decCantidad = Math.Round((decimal)decCantidad, FuncionesCom.DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesPeso));
                            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad), 8, oLog)), 0, BufferRegistro, 26, 8);
                        }
                        decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[1]["Cantidad"]), out decCantidad);
                        decCantidad = Math.Round(decCantidad, FuncionesCom.DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesPeso));
                        if (FuncionesCom.DatosComunes.DFS)
                        {
                            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad), 6, oLog)), 0, BufferRegistro, 34, 6);
                        }
                        else
                        {
                            if (iComportamientoArticulo == (int)ArticulosLP.Peso)
                            {
                                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad) - 2, 6, oLog)), 0, BufferRegistro, 34, 6);

                            }
                            else if (iComportamientoArticulo == (int)ArticulosLP.Fijo)
                            {
                                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad) - 1000, 6, oLog)), 0, BufferRegistro, 34, 6);
                            }
                        }
                    }
                    else
                    {
                        // A missing tier two fills offsets 26 to 39 with zero-digit bytes.
                        Buffer.BlockCopy(new byte[] { 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48 }, 0, BufferRegistro, 26, 14);
                    }

                    // Tier three uses row 2 and offsets 40 and 48.
                    if (dtPreciosSegmento.Rows.Count > 2)
                    {

                        //OFERTAS_POR_PRECIO_FIJO
                        if (iTipoOferta == 1)
                        {
                            decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[2]["Precio"]), out decValor);
                            if (decimales == System.Int32.MinValue)
                            {
                                decValor = Math.Round((decimal)decValor, FuncionesCom.DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesImporte));
                            }
                            else
                            {
                                decValor = Math.Round((decimal)decValor, decimales, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(decimales));
                            }
                            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decValor), 8, oLog)), 0, BufferRegistro, 40, 8);

                        }
                        //OFERTAS_POR_PORCENTAJE_DESCUENTO O OFERTAS_COMBINADAS_NXM
                        else
                        {
                            decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[2]["Precio"]), out decCantidad);
                            decCantidad = Math.Round(decCantidad, FuncionesCom.DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesPeso));
                            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad), 8, oLog)), 0, BufferRegistro, 40, 8);

                        }
                        decimal.TryParse(Convert.ToString(dtPreciosSegmento.Rows[2]["Cantidad"]), out decCantidad);
                        decCantidad = Math.Round(decCantidad, FuncionesCom.DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(FuncionesCom.DatosComunes.NumeroDecimalesPeso));
                        if (FuncionesCom.DatosComunes.DFS)
                        {
                            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad), 6, oLog)), 0, BufferRegistro, 48, 6);
                        }
                        else
                        {
                            if (iComportamientoArticulo == (int)ArticulosLP.Peso)
                            {
                                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad) - 2, 6, oLog)), 0, BufferRegistro, 48, 6);

                            }
                            else if (iComportamientoArticulo == (int)ArticulosLP.Fijo)
                            {
                                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decCantidad) - 1000, 6, oLog)), 0, BufferRegistro, 48, 6);
                            }
                        }
                    }
                    else
                    {
                        // A missing tier three fills offsets 40 to 53 with zero-digit bytes.
                        Buffer.BlockCopy(new byte[] { 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48, 48 }, 0, BufferRegistro, 40, 14);
                    }
                }

                // Only one byte is copied at offset 54, so a multi-digit offer type contributes
                // just its first digit.
                Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(Convert.ToString(iTipoOferta)), 0, BufferRegistro, 54, 1);


                // Offsets 55 onward are given to RellenarCadenaConCeros for the 130-byte record.
                BufferRegistro = FuncionesComunes.RellenarCadenaConCeros(BufferRegistro, 130, oLog);
            }
            else
            {
                // Null rather than an empty array tells the caller that no L5 is to be sent.
                BufferRegistro = null;
            }

            return BufferRegistro;
        }
        #endregion Registro L5 - Búsqueda artículo por PLU


        #region ALAAKO
        /// <summary>
        /// Packs article-to-colour-image pairs into AI records, each starting with sDirLogica, "AI"
        /// and sGrupo and holding up to twelve 12-character pairs. Each record is passed through
        /// RellenarCadenaConCeros with length 130. For example, 14 valid rows give one record with
        /// 12 pairs, then a second with 2 pairs.
        /// </summary>
        public static List<string> GenerarAI(string sDirLogica, string sGrupo, DataTable dtImagenArticulo, FuncionesCom.LogApp oLog)
        {
            List<string> lstRegistroAI = new List<string>();
            // iCont is the position of the next pair within the current record, from 1 to 12. It
            // is shared across loop passes so records can span several rows.
            int iCont = 1;
            StringBuilder oStr = new StringBuilder();

            foreach (DataRow dr in dtImagenArticulo.Rows)
            {
                int iIdArticulo = 0;
                // A missing or unparsable IdArticulo parses to 0. Rows with an id of 0 or less are
                // skipped and do not use up a slot.
                int.TryParse(Convert.ToString(dr["IdArticulo"]), out iIdArticulo);


                if (iIdArticulo > 0)
                {
                    int iIdImagen = 0;
                    // An unparsable IdLogoColor is sent as image 0.
                    int.TryParse(Convert.ToString(dr["IdLogoColor"]), out iIdImagen);

                    // A new record header is started only when the first pair of a record is about
                    // to be written.
                    if (iCont == 1)
                    {
                        oStr = new StringBuilder();
                        oStr.Append(sDirLogica + "AI" + sGrupo);
                    }
                    oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(iIdArticulo, 6, oLog));
                    oStr.Append(FuncionesComunes.ConvertirEnteroEnCadena(iIdImagen, 6, oLog));

                    // The twelfth pair closes the record. It is padded and stored, and iCont is
                    // reset so the next valid row opens a new header.
                    if (iCont == 12)
                    {
                        lstRegistroAI.Add(FuncionesComunes.RellenarCadenaConCeros(oStr.ToString(), 130, oLog));
                        iCont = 1;
                    }
                    else
                    {
                        iCont++;
                    }

                }

            }
            // After the loop, a partly filled record still in the builder is padded and added as
            // the final record.
            if (iCont > 1)
            {
                lstRegistroAI.Add(FuncionesComunes.RellenarCadenaConCeros(oStr.ToString(), 130, oLog));
            }
            return lstRegistroAI;
        }

        #endregion ALAAKO

    }
}

/*
 * Builds one article record for a scale in one of three layouts: a text H2 record, a 130-byte H2
 * record and a text L2 record. Each method reads the article DataRow, which a tariff row can
 * override, and, for the two H2 forms, an offer row. It writes a header and an operation letter,
 * then either fixed-width filler for a delete or the quick key, two descriptions, three prices and
 * the extra fields of each layout. The quick key is first taken from the row and then passed
 * through DatosComunes.ObtenerTeclaDirectaArticulo, whose return value is what gets sent. Prices
 * are rounded and sent as scaled integers, so 12.34 with two decimals becomes 1234.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using FuncionesCom;

namespace ComunicacionesBalPC.ComunicacionesL
{
    /// <summary>
    /// Contiene métodos comunes para la generación de las registros H2 y L2
    /// </summary>
    public partial class Registros
    {
        //************************************************************************************//
        //*************************** MÉTODOS DE REGISTROS MIX 3000 ***************************//

        /// <summary>
        /// Genera el registro H2 para una balanza MIX 3000
        /// </summary>
        /// <param name="balanza">Balanza a generar el registro</param>
        /// <param name="sDirLogica">Dirección lógica de la balanza</param>
        /// <param name="sGrupo">Grupo de la balanza</param>
        /// <param name="drArticulo">Registro de artículo para generar el H2</param>
        /// <param name="drTarifa">Datos de la tarifa</param>
        /// <param name="drOferta">Registro de la oferta</param>
        /// <param name="oConexion">Conexión a la base de datos</param>
        /// <param name="oLog">Objeto para grabar errores</param>
        /// <returns></returns>
        public static string GenerarH2(Balanza balanza, string sDirLogica, string sGrupo,
            DataRow drArticulo, DataRow drTarifa, DataRow drOferta, 
            IDbConnection oConexion, LogApp oLog)
        {
            StringBuilder sRegistro = new StringBuilder();

            // The header is the logical address, the record type and the group, appended as given.
            // The operation letter follows: A for add, B for delete, and M for any other
            // OperacionReal value, including empty or null.
            sRegistro.Append(sDirLogica + "H2" + sGrupo);
            
            //Solo hay cambio de operación Alta o Baja.
            if (Convert.ToString(drArticulo["OperacionReal"]) == "A")
                sRegistro.Append("A");
            else if (Convert.ToString(drArticulo["OperacionReal"]) == "B")
                sRegistro.Append("B");
            else
                sRegistro.Append("M");

            //No es imprescindible enviar el IdArticulo, ya que este hay que generarlo en la Balanza.
            sRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));

            // A delete keeps the record at the same length. The 117 zeros match the body: a
            // 3-character key, two 30-character descriptions, three 8-wide prices and 30 filler
            // characters, as long as each description comes back 30 long.
            if (Convert.ToString(drArticulo["OperacionReal"]) == "B")
                sRegistro.Append(new string('0', 117));
            else
            {
                #region Tecla Directa

                // This is the candidate quick key, where -1 means no key. A short value that fails
                // to parse leaves 0, so "x1" becomes key 0 unless the lookup below changes it.
                long iTeclaDirecta = 0;

                // The tariff key is used only when the row has both columns and
                // TeclaDirecta_Marcado is exactly "1". An empty key, or one longer than three
                // characters such as "1234", becomes -1 and is never parsed.
                if (drArticulo.Table.Columns.Contains("TeclaDirecta_Marcado") && Convert.ToString(drArticulo["TeclaDirecta_Marcado"]) == "1" && drArticulo.Table.Columns.Contains("TeclaDirectaTarifa"))
                {
                    if (string.IsNullOrEmpty(Convert.ToString(drArticulo["TeclaDirectaTarifa"])))
                        iTeclaDirecta = -1L;
                    else if (Convert.ToString(drArticulo["TeclaDirectaTarifa"]).Length > 3)
                        iTeclaDirecta = -1L;
                    else
                        long.TryParse(Convert.ToString(drArticulo["TeclaDirectaTarifa"]), out iTeclaDirecta);
                }
                else if (string.IsNullOrEmpty(Convert.ToString(drArticulo["TeclaDirecta"])) || Convert.ToString(drArticulo["TeclaDirecta"]).Length > 3)
                    iTeclaDirecta = -1L;
                else
                    long.TryParse(Convert.ToString(drArticulo["TeclaDirecta"]), out iTeclaDirecta);

                // The database lookup receives the candidate key, and its return value replaces
                // it, so the returned value, not the row value, decides the field.
                iTeclaDirecta = DatosComunes.ObtenerTeclaDirectaArticulo(Convert.ToInt32(drArticulo["IdArticulo"]), iTeclaDirecta, balanza.IdEmpresa, balanza.IdTienda, balanza.IdBalanzaMaestra, oConexion);

                // Because && binds tighter than ||, the 699 ceiling applies only to SERIE_L
                // scales. Any negative key, any key longer than three digits, or a SERIE_L key of
                // 700 or more is sent as "-01".
                if (iTeclaDirecta <= -1L || Convert.ToString(iTeclaDirecta).Length > 3 || balanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L && iTeclaDirecta > 699L)
                {
                    sRegistro.Append("-01");
                }
                else
                {
                    // A three-digit key (100 to 999) is appended unchanged, because its last three
                    // characters are the whole string. Keys 0 to 99 go through D3, so 7 becomes
                    // "007".
                    if (Convert.ToString(iTeclaDirecta).Length == 3)
                    {
                        sRegistro.Append(Convert.ToString(iTeclaDirecta).Substring(Convert.ToString(iTeclaDirecta).Length - 3, 3));
                    }
                    else
                    {
                        sRegistro.Append(iTeclaDirecta.ToString("D3"));
                    }
                }
                #endregion

                // Both descriptions go through TransformarTextos with a width of 30 for this scale
                // type, and the layout counts on 30 characters each.
                sRegistro.Append(TransformarTextos(balanza.TipoBalanza, Convert.ToString(drArticulo["Descripcion"]), 30, true, true, oConexion, oLog));
                sRegistro.Append(TransformarTextos(balanza.TipoBalanza, Convert.ToString(drArticulo["Descripcion1"]), 30, true, true, oConexion, oLog));

                #region Importes

                // Source of the base price: with no tariff row, a non-empty PrecioTarifa column
                // wins over PrecioConIVA; with a tariff row, the tariff's PrecioConIVA is used. A
                // failed parse leaves 0, which is sent as a zero price.
                decimal decPrecio;

                //PRECIO CON IVA (Muy importante lo de envíar el precio con Iva para evitar problemas de redondeo). Las clases se encargan de quitar el IVA.
                if (drTarifa == null)
                {
                    if (drArticulo.Table.Columns.Contains("PrecioTarifa") && !string.IsNullOrEmpty(Convert.ToString(drArticulo["PrecioTarifa"])))
                        decimal.TryParse(Convert.ToString(drArticulo["PrecioTarifa"]), out decPrecio);
                    else
                        decimal.TryParse(Convert.ToString(drArticulo["PrecioConIVA"]), out decPrecio);
                }
                else
                    decimal.TryParse(Convert.ToString(drTarifa["PrecioConIVA"]), out decPrecio);

                // The price is rounded half away from zero to NumeroDecimalesImporte places, then
                // the decimal point is shifted: with 2 places, 1.235 becomes 1.24 and then 124.
                // The product is already whole, so Convert.ToInt32 only changes the type, but it
                // throws OverflowException above int.MaxValue.
                decPrecio = Math.Round(decPrecio, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte));

                // The field is eight wide, so with two decimals prices up to 999999.99 fit.
                sRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decPrecio), 8, oLog));

                // An offer row takes priority over the PrecioOferta column.
                if (drOferta != null)
                {
                    decimal.TryParse(Convert.ToString(drOferta["PrecioConIVA"]), out decPrecio);
                    decimal decDescuento;
                    decimal.TryParse(Convert.ToString(drOferta["Descuento"]), out decDescuento);
                    // A positive Descuento is a percentage cut on the offer row's price: 10.00
                    // with Descuento 15 becomes 8.50, then 850 with two decimals. Zero, a negative
                    // value or a failed parse leaves the price unchanged.
                    if (decDescuento > 0)
                        decPrecio *= (1 - decDescuento / 100);

                    decPrecio = Math.Round(decPrecio, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte));

                    sRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decPrecio), 8, oLog));
                }
                else
                {
                    // Without an offer row, the offer price comes from the tariff row when there
                    // is one and from the article otherwise. An empty value gives 0.
                    if (drTarifa == null)
                        decimal.TryParse(Convert.ToString(drArticulo["PrecioOferta"]), out decPrecio);
                    else
                        decimal.TryParse(Convert.ToString(drTarifa["PrecioOferta"]), out decPrecio);
                    
                    decPrecio = Math.Round(decPrecio, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte));

                    sRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decPrecio), 8, oLog));
                }

                // The standard price always comes from the article row, even when a tariff row is
                // given.
                decimal.TryParse(Convert.ToString(drArticulo["PrecioEstandar"]), out decPrecio);
                
                decPrecio = Math.Round(decPrecio, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte));
                sRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decPrecio), 8, oLog));

                //El registro nuevo ya no lleva Factor Precio por lo que rellenamos con ceros
                sRegistro.Append(new string('0', 30));
                #endregion
            }
            // The length is the header plus 7 plus 117 for every operation, as long as the
            // descriptions are 30 wide.
            return sRegistro.ToString();
        }

        /// <summary>
        /// Genera el registro H2 en bytes para una balanza MIX 3000
        /// </summary>
        /// <param name="balanza">Balanza a generar el registro</param>
        /// <param name="drArticulo">Registro de artículo para generar el H2</param>
        /// <param name="drOferta">Registro de la oferta</param>
        /// <param name="drTarifa">Datos de la tarifa</param>
        /// <param name="oConexion">Conexión a la base de datos</param>
        /// <param name="oLog">Objeto para grabar errores</param>
        /// <returns>Registro H2 en bytes para una balanza MIX 3000</returns>
        public static byte[] GenerarH2_EnBytes(Balanza balanza, DataRow drArticulo, DataRow drOferta, DataRow drTarifa,
            IDbConnection oConexion, LogApp oLog)
        {
            int iCont = 0;
            // Fixed 130-byte layout: 0-5 header, 6 operation, 7-12 article id, 13-15 quick key,
            // 16-45 and 46-75 descriptions, 76-83 price, 84-91 offer price, 92-99 standard price,
            // 100-102 spaces, 103-111 reference and 112-129 spaces. Every BlockCopy copies a fixed
            // count, so each helper must return at least that many bytes or ArgumentException is
            // thrown.
            byte[] vRegistro = new byte[130];

            #region Dirección lógica"00" + Registro "H2" + Número de grupo
            // The header is always "00H200": six '0' bytes are written first, then positions 2 and
            // 3 are overwritten. No logical address or group is taken here.
            for (iCont = 0; iCont < 6; iCont++)
            {
                vRegistro[iCont] = Convert.ToByte('0');
            }
            vRegistro[2] = Convert.ToByte('H');
            vRegistro[3] = Convert.ToByte('2');
            #endregion

            #region Operacion "M" Modify Data
            //Solo hay cambio de operación Alta o Baja.
            if (Convert.ToString(drArticulo["Operacion2"]) == "A")
                vRegistro[6] = Convert.ToByte('A');
            else if (Convert.ToString(drArticulo["Operacion2"]) == "B")
                vRegistro[6] = Convert.ToByte('B');
            else
                vRegistro[6] = Convert.ToByte('M');
            #endregion

            #region 6 caractéres de ID Artículo
            //No es imprescindible enviar el IdArticulo, ya que este hay que generarlo en la Balanza.
            System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog)), 0, vRegistro, 7, 6);
            #endregion

            // The operation letter in byte 6 and this delete test both read the Operacion2 column,
            // not OperacionReal as the text methods do. A delete fills bytes 13 to 129 with 117
            // spaces (byte 32), so every byte of the array is still written.
            if (Convert.ToString(drArticulo["Operacion2"]) == "B")
            {
                System.Buffer.BlockCopy(new byte[] { 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32,
                32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32,
                32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32,
                32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32 }, 0, vRegistro, 6 + 7, 117);
            }
            else
            {
                // The key is resolved as in GenerarH2: the tariff key is used only when
                // TeclaDirecta_Marcado is "1", an empty key or one over three characters gives -1,
                // and the database lookup has the last word.
                long iTeclaDirecta = 0;

                #region 3 caractéres PLU opcional / Fast Key 
                if (drArticulo.Table.Columns.Contains("TeclaDirecta_Marcado") && Convert.ToString(drArticulo["TeclaDirecta_Marcado"]) == "1" && drArticulo.Table.Columns.Contains("TeclaDirectaTarifa"))
                {
                    if (string.IsNullOrEmpty(Convert.ToString(drArticulo["TeclaDirectaTarifa"])))
                        iTeclaDirecta = -1L;
                    else if (Convert.ToString(drArticulo["TeclaDirectaTarifa"]).Length > 3)
                        iTeclaDirecta = -1L;
                    else
                        long.TryParse(Convert.ToString(drArticulo["TeclaDirectaTarifa"]), out iTeclaDirecta);
                }
                else if (string.IsNullOrEmpty(Convert.ToString(drArticulo["TeclaDirecta"])) || Convert.ToString(drArticulo["TeclaDirecta"]).Length > 3)
                    iTeclaDirecta = -1L;
                else
                    long.TryParse(Convert.ToString(drArticulo["TeclaDirecta"]), out iTeclaDirecta);

                iTeclaDirecta = DatosComunes.ObtenerTeclaDirectaArticulo(Convert.ToInt32(drArticulo["IdArticulo"]), iTeclaDirecta, balanza.IdEmpresa, balanza.IdTienda, balanza.IdBalanzaMaestra, oConexion);

                // The test groups as SERIE_L && above 699. Negative keys, keys longer than three
                // digits and SERIE_L keys of 700 or more are written as the three bytes '-', '0', '1'.
                if (iTeclaDirecta <= -1L || Convert.ToString(iTeclaDirecta).Length > 3 || balanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L && iTeclaDirecta > 699L)
                {
                    vRegistro[13] = Convert.ToByte('-');
                    vRegistro[14] = Convert.ToByte('0');
                    vRegistro[15] = Convert.ToByte('1');
                }
                else
                {
                    //Enviamos la Fast Key o el PLU con 3 caracteres.
                    if (Convert.ToString(iTeclaDirecta).Length == 3)
                        System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(Convert.ToString(iTeclaDirecta).Substring(Convert.ToString(iTeclaDirecta).Length - 3, 3)), 0, vRegistro, 6 + 7, 3);
                    else
                        System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(iTeclaDirecta.ToString("D3")), 0, vRegistro, 6 + 7, 3);
                }
                #endregion
                #region Texto1
                //Long 30
                System.Buffer.BlockCopy(TransformarTextos2(balanza.TipoBalanza, Convert.ToString(drArticulo["Descripcion"]),
                        30, true, true, oConexion, oLog), 0, vRegistro, 16, 30);
                #endregion

                #region Texto2
                //Long 30
                System.Buffer.BlockCopy(TransformarTextos2(balanza.TipoBalanza, Convert.ToString(drArticulo["Descripcion1"]),
                        30, true, true, oConexion, oLog), 0, vRegistro, 46, 30);
                #endregion

                #region Importes

                // The base price has the same source as in GenerarH2: the tariff's PrecioConIVA,
                // or else the article's PrecioTarifa or PrecioConIVA.
                decimal decPrecio;

                //PRECIO CON IVA (Muy importante lo de envíar el precio con Iva para evitar problemas de redondeo). Las clases se encargan de quitar el IVA.
                if (drTarifa == null)
                {
                    if (drArticulo.Table.Columns.Contains("PrecioTarifa") && !string.IsNullOrEmpty(Convert.ToString(drArticulo["PrecioTarifa"])))
                        decimal.TryParse(Convert.ToString(drArticulo["PrecioTarifa"]), out decPrecio);
                    else
                        decimal.TryParse(Convert.ToString(drArticulo["PrecioConIVA"]), out decPrecio);
                }
                else
                    decimal.TryParse(Convert.ToString(drTarifa["PrecioConIVA"]), out decPrecio);
                //Precio del artículo
                if (balanza.DecimalesTienda == Int32.MinValue)
                {
                    // Int32.MinValue in DecimalesTienda means the shared NumeroDecimalesImporte is
                    // used. Otherwise the store's own decimals apply, so with 3 places 1.2345
                    // becomes 1.235 and then 1235.
                    decPrecio = Math.Round(decPrecio, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte));
                }
                else
                {
                    decPrecio = Math.Round(decPrecio, balanza.DecimalesTienda, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(balanza.DecimalesTienda));
                }

                // The price goes to bytes 76-83; 70 + 6 is the absolute offset.
                System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decPrecio), 8, oLog)), 0, vRegistro, 70 + 6, 8);

                if (drOferta != null)
                {
                    // The offer row's price uses the same choice of decimals as the base price,
                    // and this method reads no Descuento.
                    decimal.TryParse(Convert.ToString(drOferta["PrecioConIVA"]), out decPrecio);
                    if (balanza.DecimalesTienda == Int32.MinValue)
                    {
                        decPrecio = Math.Round(decPrecio, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte));
                    }
                    else
                    {
                        decPrecio = Math.Round(decPrecio, balanza.DecimalesTienda, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(balanza.DecimalesTienda));
                    }
                    System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decPrecio), 8, oLog)), 0, vRegistro, 78 + 6, 8);
                }
                else
                {
                    if (drTarifa == null)
                        decimal.TryParse(Convert.ToString(drArticulo["PrecioOferta"]), out decPrecio);
                    else
                        decimal.TryParse(Convert.ToString(drTarifa["PrecioOferta"]), out decPrecio);
                    
                    // The fallback offer price uses the same choice of decimals as the base price.
                    if (balanza.DecimalesTienda == Int32.MinValue)
                    {
                        decPrecio = Math.Round(decPrecio, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte));
                    }
                    else
                    {
                        decPrecio = Math.Round(decPrecio, balanza.DecimalesTienda, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(balanza.DecimalesTienda));
                    }

                    System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decPrecio), 8, oLog)), 0, vRegistro, 78 + 6, 8);
                }

                // The standard price comes from the article row and goes to bytes 92-99.
                decimal.TryParse(Convert.ToString(drArticulo["PrecioEstandar"]), out decPrecio);
                
                if (balanza.DecimalesTienda == Int32.MinValue)
                {
                    decPrecio = Math.Round(decPrecio, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte));
                }
                else
                {
                    decPrecio = Math.Round(decPrecio, balanza.DecimalesTienda, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(balanza.DecimalesTienda));
                }
                System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decPrecio), 8, oLog)), 0, vRegistro, 86 + 6, 8);

                //El registro nuevo ya no lleva Factor Precio por lo que añadimos espacios en blanco
                for (iCont = 100; iCont < 100 + 3; iCont++)
                {
                    vRegistro[iCont] = Convert.ToByte(' ');
                }
                #endregion

                #region Código extendido 9
                //Campo opcional
                int dTeclaDirecta = 0;
                // The reference is optional: it is 0 when the column is absent or does not parse
                // as an int. It is written nine wide at bytes 103-111, although the variable is
                // named dTeclaDirecta.
                if (drArticulo.Table.Columns.Contains("Referencia"))
                    int.TryParse(Convert.ToString(drArticulo["Referencia"]), out dTeclaDirecta);

                System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(dTeclaDirecta, 9, oLog)), 0, vRegistro, 97 + 6, 9);
                #endregion

                #region Dummy
                // Eighteen spaces fill bytes 112-129 and close the record.
                System.Buffer.BlockCopy(new byte[] { 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32 }, 0, vRegistro, 106 + 6, 18);
                #endregion
            }
            // The returned array always has 130 bytes.
            return vRegistro;
        }

        //***************************FIN MÉTODOS DE REGISTROS MIX 3000 ***************************//
        //***************************************************************************************//

        //**************************************************************************************//
        //************************ MÉTODOS DE REGISTRO CBAL MPC 70 TX2 *************************//

        /// <summary>
        /// Genera el registro L2 para una balanza CBAL MPC TX2
        /// </summary>
        /// <param name="balanza">Balanza a generar el registro</param>
        /// <param name="sDirLogica">Dirección lógica de la balanza</param>
        /// <param name="sGrupo">Grupo de la balanza</param>
        /// <param name="drArticulo">Registro de artículo para generar el L2</param>
        /// <param name="drTarifa">Datos de la tarifa</param>
        /// <param name="oConexion">Conexión a la base de datos</param>
        /// <param name="oLog">Objeto para grabar errores</param>
        /// <returns></returns>
        public static string GenerarL2_C(Balanza balanza, string sDirLogica, string sGrupo, DataRow drArticulo, DataRow drTarifa,
            IDbConnection oConexion, LogApp oLog)
        {
            StringBuilder Registro = new StringBuilder();

            // The header and the A/B/M operation rule are the same as in GenerarH2, read from
            // OperacionReal, with record type L2.
            Registro.Append(sDirLogica + "L2" + sGrupo);

            //Solo hay cambio de operación Alta o Baja.
            if (Convert.ToString(drArticulo["OperacionReal"]) == "A")
                Registro.Append("A");
            else if (Convert.ToString(drArticulo["OperacionReal"]) == "B")
                Registro.Append("B");
            else
                Registro.Append("M");

            //No es imprescindible enviar el IdArticulo, ya que este hay que generarlo en la Balanza.
            Registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drArticulo["IdArticulo"]), 6, oLog));

            // A delete fills 117 zeros, which matches the body: 3 + 24 + 24 + 9 + 1 + 6 + 4 + 4 +
            // 3×8 + 1 + 4 + 4 + 1 + 8, as long as the descriptions are 24 wide and the article
            // type is one digit.
            if (Convert.ToString(drArticulo["OperacionReal"]) == "B")
                Registro.Append(new string('0', 117));
            else
            {
                long iTeclaDirecta = 0;

                // Unlike the H2 methods, any non-empty TeclaDirectaTarifa takes priority, and
                // TeclaDirecta_Marcado is never read.
                if (drArticulo.Table.Columns.Contains("TeclaDirectaTarifa") && !string.IsNullOrEmpty(Convert.ToString(drArticulo["TeclaDirectaTarifa"])))
                {
                    if (Convert.ToString(drArticulo["TeclaDirectaTarifa"]).Length > 3)
                        iTeclaDirecta = -1;
                    else
                        long.TryParse(Convert.ToString(drArticulo["TeclaDirectaTarifa"]), out iTeclaDirecta);
                }
                else if (string.IsNullOrEmpty(Convert.ToString(drArticulo["TeclaDirecta"])) || Convert.ToString(drArticulo["TeclaDirecta"]).Length > 3)
                    iTeclaDirecta = -1;
                else
                    long.TryParse(Convert.ToString(drArticulo["TeclaDirecta"]), out iTeclaDirecta);

                iTeclaDirecta = DatosComunes.ObtenerTeclaDirectaArticulo(Convert.ToInt32(drArticulo["IdArticulo"]), iTeclaDirecta, balanza.IdEmpresa, balanza.IdTienda, balanza.IdBalanzaMaestra, oConexion);

                // Only negative keys and SERIE_L keys above 699 become "-01"; a longer key
                // returned by the lookup is not rejected here.
                if (iTeclaDirecta <= -1 || balanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L && iTeclaDirecta > 699L)
                {
                    Registro.Append("-01");
                }
                else
                {
                    //Enviamos la Fast Key o el PLU si es inferior a 3 o los 3 últimos caracteres ya que solo se tiene en cuenta esos caracteres.
                    if (Convert.ToString(iTeclaDirecta).Length >= 3)
                        Registro.Append(Convert.ToString(iTeclaDirecta).Substring(Convert.ToString(iTeclaDirecta).Length - 3, 3));
                    else
                        Registro.Append(iTeclaDirecta.ToString("D3"));
                }

                // Descriptions are 24 wide in this layout.
                Registro.Append(TransformarTextos(balanza.TipoBalanza, Convert.ToString(drArticulo["Descripcion"]),
                    24, true, true, oConexion, oLog));
                Registro.Append(TransformarTextos(balanza.TipoBalanza, Convert.ToString(drArticulo["Descripcion1"]),
                    24, true, true, oConexion, oLog));

                //Referencia
                int iReferencia;
                // PLUNumber fills the nine-wide reference field, and a missing or non-numeric
                // value sends 0.
                int.TryParse(Convert.ToString(drArticulo["PLUNumber"]), out iReferencia);
                Registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(iReferencia, 9, oLog));

                //TIPO DE ARTÍCULO
                int iTipoArticulo = ObtenerTipoArticulo(oConexion, Convert.ToInt32(drArticulo["IdTipo"]), false, oLog);
                // The type is appended as the int's default text, so the field is one character
                // only for types 0 to 9; a larger value shifts every later field.
                Registro.Append(iTipoArticulo);

                #region FECHA DE CADUCIDAD

                int iDiasCaducidad, iHorasCaducidad, iMinutosCaducidad, iAuxiliar;

                // FechaExtraActivada selects the six-character expiry: 0 gives a fixed date, 1 a
                // day count, 2 hours and minutes, and any other value zeros. An empty or
                // non-numeric value fails to parse, becomes 0 and takes the date branch.
                int.TryParse(Convert.ToString(drArticulo["FechaExtraActivada"]), out iAuxiliar);
                if (iAuxiliar == 0)
                {
                    DateTime dtaAuxiliar;
                    DateTime.TryParse(Convert.ToString(drArticulo["FechaExtra"]), out dtaAuxiliar);
                    // A failed date parse leaves DateTime.MinValue, which is sent as six zeros.
                    // Otherwise the day, the month and the year's last two digits are sent, two
                    // characters each.
                    if (dtaAuxiliar != DateTime.MinValue)
                        Registro.Append(dtaAuxiliar.Day.ToString("D2") + dtaAuxiliar.Month.ToString("D2") + dtaAuxiliar.Year.ToString().Substring(2, 2));
                    else
                        Registro.Append(new string('0', 6));

                }
                else if (iAuxiliar == 1)
                {
                    int.TryParse(Convert.ToString(drArticulo["DiasExtra"]), out iDiasCaducidad);
                    // The day count fills all six characters.
                    Registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(iDiasCaducidad, 6, oLog));
                }
                else if (iAuxiliar == 2)
                {
                    int.TryParse(Convert.ToString(drArticulo["HorasExtra"]), out iHorasCaducidad);
                    if (drArticulo.Table.Columns.Contains("MinutosExtra"))
                        int.TryParse(Convert.ToString(drArticulo["MinutosExtra"]), out iMinutosCaducidad);
                    else
                        iMinutosCaducidad = 0;
                    // The six characters are "00" followed by hours and minutes in two-wide
                    // fields. Minutes default to 0 when the MinutosExtra column is absent.
                    Registro.Append("00" + FuncionesComunes.ConvertirEnteroEnCadena(iHorasCaducidad, 2, oLog) + FuncionesComunes.ConvertirEnteroEnCadena(iMinutosCaducidad, 2, oLog));
                }
                else
                    Registro.Append(new string('0', 6));
                #endregion

                #region Número de sección

                //Número de sección
                int iNumeroSeccion;
                int.TryParse(Convert.ToString(drArticulo["IdSeccion"]), out iNumeroSeccion);
                // Sections 0 to 99 become "00" plus two digits, so 7 becomes "0007". Values
                // outside that range give "0000", and so does a value that fails to parse, since
                // it becomes 0.
                if (iNumeroSeccion < 0 || iNumeroSeccion > 99)
                    Registro.Append("0000");
                else
                    Registro.Append("00" + iNumeroSeccion.ToString("D2"));
                #endregion

                #region Número de código de barras

                //Número código de barras
                int iNumeroCodBarras;
                int.TryParse(Convert.ToString(drArticulo["IdCodBarras"]), out iNumeroCodBarras);
                // The barcode number takes two characters and is followed by two zero characters,
                // four in all.
                Registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(iNumeroCodBarras, 2, oLog));
                Registro.Append(new string('0', 2));
                #endregion

                // Prices follow the GenerarH2 rules, but there is no offer row here. The offer
                // price is always the tariff's or the article's PrecioOferta, and all three prices
                // use NumeroDecimalesImporte.
                decimal decAux;

                #region Importes

                //PRECIO CON IVA (Muy importante lo de envíar el precio con Iva para evitar problemas de redondeo). Las clases se encargan de quitar el IVA.
                if (drTarifa == null)
                {
                    if (drArticulo.Table.Columns.Contains("PrecioTarifa") && !string.IsNullOrEmpty(Convert.ToString(drArticulo["PrecioTarifa"])))
                        decimal.TryParse(Convert.ToString(drArticulo["PrecioTarifa"]), out decAux);
                    else
                        decimal.TryParse(Convert.ToString(drArticulo["PrecioConIVA"]), out decAux);
                }
                else
                    decimal.TryParse(Convert.ToString(drTarifa["PrecioConIVA"]), out decAux);
                //Precio del artículo
                decAux = Math.Round(decAux, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte));
                Registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decAux), 8, oLog));

                //Precio de oferta Tarifa
                if (drTarifa == null)
                    decimal.TryParse(Convert.ToString(drArticulo["PrecioOferta"]), out decAux);
                else
                    decimal.TryParse(Convert.ToString(drTarifa["PrecioOferta"]), out decAux);
                decAux = Math.Round(decAux, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte));
                Registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decAux), 8, oLog));

                //Precio estándar
                decimal.TryParse(Convert.ToString(drArticulo["PrecioEstandar"]), out decAux);
                decAux = Math.Round(decAux, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte));
                Registro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decAux), 8, oLog));
                #endregion

                #region Día de oferta
                // The offer weekday is one character only for values 0 to 9; a two-digit or
                // negative value widens the record.
                int.TryParse(Convert.ToString(drArticulo["DiaSemanaOferta"]), out iAuxiliar);
                Registro.Append(iAuxiliar.ToString("D1"));
                #endregion

                #region Hora de inicio de oferta
                // The offer start time is cut to HHmm from characters 0-1 and 3-4, so "08:30:00"
                // becomes "0830". A non-empty text shorter than five characters throws
                // ArgumentOutOfRangeException.
                string auxString = Convert.ToString(drArticulo["HoraInicioOferta"]);
                if (string.IsNullOrEmpty(auxString))
                    Registro.Append(new string('0', 4));
                else
                    Registro.Append(auxString.Substring(0, 2) + auxString.Substring(3, 2));
                #endregion

                #region Hora de fin de oferta
                // The offer end time gets the same HHmm cut, with the same five-character minimum.
                auxString = Convert.ToString(drArticulo["HoraFinOferta"]);
                if (string.IsNullOrEmpty(auxString))
                    Registro.Append(new string('0', 4));
                else
                    Registro.Append(auxString.Substring(0, 2) + auxString.Substring(3, 2));
                #endregion

                #region Factor precio
                // The price factor is one digit, and it is 0 when the value is empty or
                // non-numeric.
                int.TryParse(Convert.ToString(drArticulo["FactorPrecio"]), out iAuxiliar);
                Registro.Append(iAuxiliar.ToString("D1"));
                #endregion

                // Eight zeros close the body.
                Registro.Append(new string('0', 8));
            }
            // The length is the header plus 7 plus 117 when the widths above hold.
            return Registro.ToString();
        }
        
        //********************** FIN MÉTODOS DE GENERACIÓN CBAL MPC 70 TX2 *********************//
        //**************************************************************************************//
    }
}

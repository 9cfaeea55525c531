/*
 * Turns stored configuration rows into fixed 130-byte records for a scale, writing each setting as
 * ASCII digits or converted text at a fixed offset. Every record starts with a two-byte address
 * and fixed type bytes, then carries its settings, and is finally passed through a padding helper.
 * GenerarZ0_EnBytes also writes the resolved group and the optional T7 record back onto the
 * Balanza, and GenerarZA_EnBytes reads that group, so Z0 must be built before ZA.
 * GenerarIT_EnBytes encodes a numbering start and step, and GenerarQR_EnBytes returns three
 * records in a fixed order.
 */
namespace ComunicacionesBalPC.ComunicacionesL
{
    using FuncionesCom;
    using System;
    using System.Data;

    public partial class Registros
    {
        /// <summary>
        /// Builds the general settings record. Its layout is: address 0–1, type 2–3, group 4–5, a
        /// run of '0' at 6–15, the wholesale limit at 16–21, one-digit flags from 22 up, two
        /// 12-byte barcode texts, loyalty points and text, and a two-digit class at 119–120. It
        /// also sets oBalanza.Grupo and oBalanza.T7 as side effects.
        /// </summary>
        public static byte[] GenerarZ0_EnBytes(ref Balanza oBalanza, DataRow drParametrosConfiguracion, IDbConnection oConexion, LogApp oLog)
        {
            // These defaults stay in force when no loyalty id is configured or no live row
            // matches, so the record then gets points 000 and a blank loyalty text.
            int nPuntosFdz = 0;
            string textoFdz = string.Empty;
            // A DBNull column converts to an empty string here, so both null and empty values skip
            // the lookup.
            if (!string.IsNullOrEmpty(Convert.ToString(drParametrosConfiguracion["IdPuntosFidelidad"])))
            {
                int nIdPuntosFdz;
                // If the text is not a number, TryParse sets the id to 0 and the query still runs
                // with id 0.
                int.TryParse(Convert.ToString(drParametrosConfiguracion["IdPuntosFidelidad"]), out nIdPuntosFdz);
                // Because the id is an int, only digits are concatenated into the SQL. Rows marked
                // 'B' in Operacion are excluded, and only the first remaining row is read.
                DataTable dtb = AccesoDatosGenerico.EjecutaQuery(oConexion, "SELECT * FROM dat_puntos_fidelidad WHERE Operacion!='B' AND IdPuntosFidelidad=" + nIdPuntosFdz).Tables[0];
                if (dtb.Rows.Count > 0)
                {
                    // If the stored value is not numeric, TryParse resets nPuntosFdz to 0 rather
                    // than keeping an earlier value.
                    int.TryParse(Convert.ToString(dtb.Rows[0]["PuntosFidelidad"]), out nPuntosFdz);
                    textoFdz = Convert.ToString(dtb.Rows[0]["TextoPuntosFidelidad"]);
                }
            }
            string sEAN13Ticket = Convert.ToString(drParametrosConfiguracion["EAN13Ticket"]);
            string sEAN13Etiqueta = Convert.ToString(drParametrosConfiguracion["EAN13Etiqueta"]);
            byte[] bReturn = new byte[130];
            // Exactly two bytes of the address's UTF-8 form are copied. An address shorter than
            // two bytes makes BlockCopy throw, and a longer one is cut to its first two bytes.
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, bReturn, 0, 2);
            bReturn[2] = 90;
            bReturn[3] = 48;
            string sGrupo = Convert.ToString(drParametrosConfiguracion["Grupo"]);
            // When the Grupo column is null or empty, group "50" is used.
            if (string.IsNullOrEmpty(sGrupo))
            {
                sGrupo = "50";
            }
            // The resolved group is stored on the scale so that GenerarZA_EnBytes can write the
            // same value into its header.
            oBalanza.Grupo = sGrupo;
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, bReturn, 4, 2);
            // Bytes 6 to 15 get ten 0x30 bytes, the ASCII digit zero.
            Buffer.BlockCopy(new byte[] { 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30 }, 0, bReturn, 6, 10);

            decimal dDecimal;
            // If the value fails to parse, the limit becomes 0. Parsing uses the current culture's
            // decimal separator.
            decimal.TryParse(Convert.ToString(drParametrosConfiguracion["LimiteMayoristas"]), out dDecimal);
            // DecimalesTienda equal to int.MinValue marks a scale without its own setting, and the
            // global DatosComunes.NumeroDecimalesImporte is used instead. For example, 12.345 with
            // 2 decimals rounds to 12.35, and multiplying by 10^2 gives 1235.
            if (oBalanza.DecimalesTienda == int.MinValue)
            {
                dDecimal = Math.Round(dDecimal, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * ((decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte)));
            }
            else
            {
                dDecimal = Math.Round(dDecimal, oBalanza.DecimalesTienda, MidpointRounding.AwayFromZero) * ((decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(oBalanza.DecimalesTienda)));
            }
            // The scaled limit is written as a 6-character field at offset 0x10 (16–21).
            // Convert.ToInt32 throws if the scaled value exceeds the int range.
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dDecimal), 6, oLog)), 0, bReturn, 0x10, 6);

            int nDecimal;
            // Each flag below follows the same pattern: it is parsed as an int, defaults to 0 on
            // failure, and only the first byte of its digits is copied. So 0–9 encode as one
            // digit, 12 becomes '1', and -3 becomes '-'.
            int.TryParse(Convert.ToString(drParametrosConfiguracion["MovimientoDia"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x16, 1);
            // Offsets 0x17 and 0x1b are fixed '0' bytes placed between the configured flags.
            bReturn[0x17] = 0x30;
            int.TryParse(Convert.ToString(drParametrosConfiguracion["CodigoBarrasTicket"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x18, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["CalculoCambio"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x19, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["DevolucionPeso"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x1a, 1);
            bReturn[0x1b] = 0x30;
            int.TryParse(Convert.ToString(drParametrosConfiguracion["FijarPrecio"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x1c, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["PrecioLibre"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x1d, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["PrecioDirecto"]), out nDecimal);
            // Offsets are written sometimes in hex and sometimes in decimal. Here 30 is 0x1e, and
            // 40, 50 and 70 later are 0x28, 0x32 and 0x46, so the flag sequence stays contiguous.
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 30, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["UnArticulo"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x1f, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["Multiplicacion"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x20, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["Resta"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x21, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["Suma"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x22, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["Subtotal"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x23, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["FinDia"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x24, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["UnidadesX1000"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x25, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["CifrasCodigo"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x26, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["TalonCaja"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x27, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["TalonCaja2"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 40, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["NumeroCliente"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x29, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["FormatoEAN13Ticket"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x2a, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["Caducidad"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x2b, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["PapelAdhesivo"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x2c, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["PesajeAutomatico"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x2d, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["Publicidad"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x2e, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["CodigoEnTicket"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x2f, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["EtiquetaPorPesada"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x30, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["LineaInterpretacionEAN"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x31, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["CentradoTextos"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 50, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["TaraEnTicket"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x33, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["DescuentoEnTicket"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x34, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["DescuentoEnLinea"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x35, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["CopiaTicket"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x36, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["MarcarMensajeEtiqueta"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x37, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["ConfiguracionTicket"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x38, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["AcumularEnEtiqueta"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x39, 1);
            // The ticket barcode text fills bytes 58–69 and the label text fills 70–81, so the
            // next flag lands at 0x52 (82). TransformarTextos2 must return at least 12 bytes for
            // these copies.
            byte[] sBytes = TransformarTextos2(oBalanza.TipoBalanza, sEAN13Ticket, 12, true, true, oConexion, oLog);
            Buffer.BlockCopy(sBytes, 0, bReturn, 0x3a, 12);
            sBytes = TransformarTextos2(oBalanza.TipoBalanza, sEAN13Etiqueta, 12, true, true, oConexion, oLog);
            Buffer.BlockCopy(sBytes, 0, bReturn, 70, 12);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["IVAEnTicket"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x52, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["ControlCajon"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x53, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["ModoAutomatico"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x54, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["PrecioPorcentaje"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x55, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["CodigoBarrasSeccion"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x56, 1);
            // Loyalty points go into three digits at 87–89. Values over 999 keep only their first
            // three digits, so 1234 becomes "123".
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nPuntosFdz.ToString("D3")), 0, bReturn, 0x57, 3);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["LineasAnuladas"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x5a, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["Reapertura"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x5b, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["DosModosPago"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x5c, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["ImprimirTextoG"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x5d, 1);
            // The loyalty text fills bytes 94–113, ending right before the flag at 0x72 (114).
            sBytes = TransformarTextos2(oBalanza.TipoBalanza, textoFdz, 20, true, true, oConexion, oLog);
            Buffer.BlockCopy(sBytes, 0, bReturn, 0x5e, 20);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["RegistroCompletoVentas"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x72, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["InformeComunicaciones"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x73, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["RedondeoTicket"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x74, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["TemporizacionCodigo"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x75, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["TrazabilidadGenerica"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D1")), 0, bReturn, 0x76, 1);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["ClaseDefecto"]), out nDecimal);
            // The default class is the only two-digit field in this record, at 119–120. Values 0–9
            // get a leading zero.
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D2")), 0, bReturn, 0x77, 2);
            // Bytes 121–129 are never written by this method, and the helper's result replaces the
            // whole array.
            bReturn = FuncionesComunes.RellenarCadenaConCeros(bReturn, 130, oLog);
            // With DatosComunes.PC_CHINO set, a T7 record is built from the Code25 columns.
            // Otherwise T7 is cleared, so a value left from an earlier call on the same Balanza is
            // not kept.
            if (DatosComunes.PC_CHINO)
            {
                oBalanza.T7 = GenerarT7_EnBytes(
                    oBalanza.TipoBalanza, 
                    Convert.ToString(drParametrosConfiguracion["Code25"]), 
                    Convert.ToString(drParametrosConfiguracion["Code25Checksum"]), 
                    oConexion, 
                    oLog);
            }
            else
            {
                oBalanza.T7 = null;
            }
            return bReturn;
        }

        /// <summary>
        /// Builds the stamp and gift-voucher record. It uses the same header as Z0 with a different
        /// second type byte, and takes its group from oBalanza.Grupo, which GenerarZ0_EnBytes sets.
        /// Layout: stamp price 16–19, reference price 20–23, stamp name 24–43, stamp code 44–49,
        /// voucher points 50–55, days without activity 56–59.
        /// </summary>
        public static byte[] GenerarZA_EnBytes(Balanza oBalanza, DataRow drParametrosConfiguracion, IDbConnection oConexion, LogApp oLog)
        {
            byte[] bReturn = new byte[130];
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, bReturn, 0, 2);
            bReturn[2] = 90;
            bReturn[3] = 0x41;
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.Grupo), 0, bReturn, 4, 2);
            Buffer.BlockCopy(new byte[] { 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30 }, 0, bReturn, 6, 10);
            int nDecimal;
            decimal dDecimal;
            decimal.TryParse(Convert.ToString(drParametrosConfiguracion["PrecioSello"]), out dDecimal);
            // Prices always use two decimals, unlike Z0's shop-dependent scale. For example, 1.235
            // rounds to 1.24 and becomes 124, written as a 4-character field.
            dDecimal = Math.Round(dDecimal, 2, MidpointRounding.AwayFromZero) * ((decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(2)));
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dDecimal), 4, oLog)), 0, bReturn, 0x10, 4);
            decimal.TryParse(Convert.ToString(drParametrosConfiguracion["PrecioReferencia"]), out dDecimal);
            dDecimal = Math.Round(dDecimal, 2, MidpointRounding.AwayFromZero) * ((decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(2)));
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dDecimal), 4, oLog)), 0, bReturn, 20, 4);
            // The stamp name is converted to 20 bytes. A null column converts to an empty string
            // before conversion.
            byte[] sBytes = TransformarTextos2(oBalanza.TipoBalanza, Convert.ToString(drParametrosConfiguracion["NombreSello"]), 20, true, true, oConexion, oLog);
            Buffer.BlockCopy(sBytes, 0, bReturn, 24, 20);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["CodigoSello"]), out nDecimal);
            // D6 pads to six digits, so 42 becomes "000042". Values above 999999 keep only their
            // first six characters, and a negative value starts with '-'.
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D6")), 0, bReturn, 0x2c, 6);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["PuntosBonoRegalo"]), out nDecimal);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D6")), 0, bReturn, 50, 6);
            int.TryParse(Convert.ToString(drParametrosConfiguracion["DiasSinActividad"]), out nDecimal);
            // Days without activity take four digits at 0x38 (56–59), for example 90 becomes
            // "0090".
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(nDecimal.ToString("D4")), 0, bReturn, 0x38, 4);
            bReturn = FuncionesComunes.RellenarCadenaConCeros(bReturn, 130, oLog);
            return bReturn;
        }

        /// <summary>
        /// Builds the numbering record. Unlike the other records, its first two bytes are fixed '0'
        /// bytes instead of the scale address. The start value goes at 6–11 and the increment at
        /// 12–17, each as six zero-padded digits. Numbers above 999999 keep only their first six
        /// characters.
        /// </summary>
        public static byte[] GenerarIT_EnBytes(ref Balanza oBalanza, int inicio, int incremento, IDbConnection oConexion, LogApp oLog)
        {
            byte[] bReturn = new byte[130];
            bReturn[0] = 0x30;
            bReturn[1] = 0x30;
            bReturn[2] = 0x49;
            bReturn[3] = 0x54;
            bReturn[4] = 0x30;
            bReturn[5] = 0x30;
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(inicio.ToString("000000")), 0, bReturn, 6, 6);
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(incremento.ToString("000000")), 0, bReturn, 12, 6);
            // Bytes 18–19 are fixed '0' bytes after the two numbers.
            bReturn[18] = 0x30;
            bReturn[19] = 0x30;
            // This record goes through the blank-padding helper, while Z0 and ZA use the
            // zero-padding one.
            bReturn = FuncionesComunes.RellenarCadenaConBlancos(bReturn, 130, oLog);
            return bReturn;
        }

        /// <summary>
        /// Returns three records in order, with sequence bytes ending 1, 2 and 3: the sale-line QR
        /// format, the ticket-totals QR format, and a seven-digit QR settings block. Each column is
        /// read only if the row's table has it, so an older table without a column yields an empty
        /// text or 0 instead of an exception.
        /// </summary>
        public static System.Collections.Generic.List<byte[]> GenerarQR_EnBytes(ref Balanza oBalanza, DataRow drParametrosConfiguracion, IDbConnection oConexion, LogApp oLog)
        {
            System.Collections.Generic.List<byte[]> qrs = new System.Collections.Generic.List<byte[]>();
            // iIns is reset to 0 before each optional column. This keeps a missing column from
            // inheriting the previous field's value.
            int iIns;

            byte[] bRetVta = new byte[130];
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, bRetVta, 0, 2);
            bRetVta[2] = 0x51;
            bRetVta[3] = 0x52;
            bRetVta[4] = 0x30;
            bRetVta[5] = 0x30;
            bRetVta[6] = 0x30;
            bRetVta[7] = 0x31;

            // The length is the character count of the format text. That count is written as three
            // characters at 8–10, and that many bytes are then copied from offset 11.
            int iLong = 0;
            string sFtoQRVta = string.Empty;
            if (drParametrosConfiguracion.Table.Columns.Contains("FtoQRLineasVenta"))
            {
                sFtoQRVta = Convert.ToString(drParametrosConfiguracion["FtoQRLineasVenta"]);
            }
            // Because content starts at 11 in a 130-byte array, a format text longer than 119
            // makes the copy below throw. An empty text copies nothing.
            iLong = sFtoQRVta.Length;

            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iLong, 3, oLog)), 0, bRetVta, 8, 3);
            // Exactly iLong bytes are taken from TransformarTextos2's result, so that result must
            // be at least as long as the character count.
            Buffer.BlockCopy(TransformarTextos2(oBalanza.TipoBalanza, sFtoQRVta, iLong, true, true, oConexion, oLog), 0, bRetVta, 11, iLong);

            // The two format-text records use blank padding, while the settings record at the end
            // uses zero padding.
            bRetVta = FuncionesComunes.RellenarCadenaConBlancos(bRetVta, 130, oLog);
            qrs.Add(bRetVta);

            byte[] bRetTot = new byte[130];
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, bRetTot, 0, 2);
            bRetTot[2] = 0x51;
            bRetTot[3] = 0x52;
            bRetTot[4] = 0x30;
            bRetTot[5] = 0x30;
            bRetTot[6] = 0x30;
            bRetTot[7] = 0x32;

            iLong = 0;
            string sFtoQRTot = string.Empty;
            if (drParametrosConfiguracion.Table.Columns.Contains("FtoQRTotalesTicket"))
            {
                sFtoQRTot = Convert.ToString(drParametrosConfiguracion["FtoQRTotalesTicket"]);
            }
            iLong = sFtoQRTot.Length;

            // The totals record mirrors the sale-line record. Only its sequence byte and source
            // column differ.
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iLong, 3, oLog)), 0, bRetTot, 8, 3);
            Buffer.BlockCopy(TransformarTextos2(oBalanza.TipoBalanza, sFtoQRTot, iLong, true, true, oConexion, oLog), 0, bRetTot, 11, iLong);

            bRetTot = FuncionesComunes.RellenarCadenaConBlancos(bRetTot, 130, oLog);
            qrs.Add(bRetTot);

            byte[] bRetCnf = new byte[130];
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, bRetCnf, 0, 2);
            bRetCnf[2] = 0x51;
            bRetCnf[3] = 0x52;
            bRetCnf[4] = 0x30;
            bRetCnf[5] = 0x30;
            bRetCnf[6] = 0x30;
            bRetCnf[7] = 0x33;

            // The length field here is fixed at 7 because exactly seven one-digit settings follow,
            // at offsets 11 to 17.
            iLong = 7;
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iLong, 3, oLog)), 0, bRetCnf, 8, 3);

            iIns = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("AlineacionQRTicket"))
            {
                // A value that does not parse stays 0. ConvertirEnteroEnCadena is asked for a
                // width of 1, and one byte is copied from its result.
                int.TryParse(Convert.ToString(drParametrosConfiguracion["AlineacionQRTicket"]), out iIns);
            }
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iIns, 1, oLog)), 0, bRetCnf, 11, 1);

            iIns = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("QRFtoFijoTicket"))
            {
                int.TryParse(Convert.ToString(drParametrosConfiguracion["QRFtoFijoTicket"]), out iIns);
            }
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iIns, 1, oLog)), 0, bRetCnf, 12, 1);

            iIns = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("FormatoQREtiqueta"))
            {
                int.TryParse(Convert.ToString(drParametrosConfiguracion["FormatoQREtiqueta"]), out iIns);
            }
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iIns, 1, oLog)), 0, bRetCnf, 13, 1);

            iIns = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("TamanoImpresionQR"))
            {
                int.TryParse(Convert.ToString(drParametrosConfiguracion["TamanoImpresionQR"]), out iIns);
            }
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iIns, 1, oLog)), 0, bRetCnf, 14, 1);

            iIns = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("MascaraQR"))
            {
                int.TryParse(Convert.ToString(drParametrosConfiguracion["MascaraQR"]), out iIns);
            }
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iIns, 1, oLog)), 0, bRetCnf, 15, 1);

            iIns = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("IncluirInfoECI"))
            {
                int.TryParse(Convert.ToString(drParametrosConfiguracion["IncluirInfoECI"]), out iIns);
            }
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iIns, 1, oLog)), 0, bRetCnf, 16, 1);

            iIns = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("IncluirEnter"))
            {
                int.TryParse(Convert.ToString(drParametrosConfiguracion["IncluirEnter"]), out iIns);
            }
            Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iIns, 1, oLog)), 0, bRetCnf, 17, 1);

            // Bytes 18–129 of the settings record are left to the zero-padding helper.
            bRetCnf = FuncionesComunes.RellenarCadenaConCeros(bRetCnf, 130, oLog);
            qrs.Add(bRetCnf);

            // The caller receives the list in build order: sale lines, then totals, then settings.
            return qrs;
        }
    }
}

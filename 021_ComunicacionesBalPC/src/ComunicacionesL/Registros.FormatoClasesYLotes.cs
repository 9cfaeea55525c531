/*
 * Builds the scale records in two forms: text lines, and 130-byte arrays whose header carries a
 * two-letter type code. The records cover class texts, lot definitions, preset weights, lot
 * weights, and the per-lot texts and parameter indices. Values come from DataRows or from queries
 * on the open connection. Texts go through TransformarTextos or TransformarTextos2 at a fixed
 * width, ids and weights become zero-padded digits, and the tails are filled with '0' or blanks.
 * The multi-item builders share one pattern: a 1-based slot counter starts a new record at slot 1,
 * stores it when the last slot fills, and a final block closes any part-filled record. The byte
 * builders write at fixed offsets, so each field's width must stay in step with the next field's
 * offset.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Data;
using FuncionesCom;
using static ComunicacionesBalPC.ComunicacionesL.Balanza;

namespace ComunicacionesBalPC.ComunicacionesL
{
    /// <summary>
    /// Clase para generar y procesar los registros de cada tipo
    /// </summary>
    public partial class Registros
    {
        #region 4V_
        /// <summary>
        /// Generar un registro 4V para la clase indicada
        /// </summary>
        /// <param name="oTipoBalanza"></param>
        /// <param name="oConexion"></param>
        /// <param name="drClase">Registro de la Clase desde la que se enviará el registro</param>
        /// <param name="oLog"></param>
        /// <returns></returns>
        public static List<byte[]> Generar4V_EnBytes(TIPO_BALANZA oTipoBalanza, IDbConnection oConexion, DataRow drClase, LogApp oLog)
        {
            // Holds one byte array per record, in send order; the caller gets this list back even
            // when it is empty.
            List<byte[]> oRegistros = new List<byte[]>();

            // Read before the branch because both the delete path and the per-class query use it;
            // a null or non-numeric IdClase makes Convert.ToInt32 throw here.
            int iIdClase = Convert.ToInt32(drClase["IdClase"]);

            // When the class's real operation is 'B', seven blank records numbered 00 to 06 are
            // sent instead of querying texts; at three 32-byte texts per record that blanks 21
            // text slots.
            if (Convert.ToString(drClase["OperacionReal"]) == "B")
            {
                for (int i = 0; i < 7; i++)
                {
                    //Los registros de Borrado NO tienen datos de direccion ni grupo
                    byte[] bRegitro = new byte[130];
                    // Bytes 0-1 and 4-5 stay '00', bytes 2-3 carry the type code 4V and bytes 6-7
                    // the two-digit record number.
                    bRegitro[0] = (byte)'0';
                    bRegitro[1] = (byte)'0';
                    bRegitro[2] = (byte)'4';
                    bRegitro[3] = (byte)'V';
                    bRegitro[4] = (byte)'0';
                    bRegitro[5] = (byte)'0';
                    // i.ToString("D2") gives "00" to "06", always two bytes, so the copy length of
                    // 2 always matches.
                    System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(i.ToString("D2")), 0, bRegitro, 6, 2);

                    string sBlancos = new string(' ', 96);
                    // A 96-blank string at width 96 covers the whole text area, bytes 8 to 103, so
                    // all three text slots go out blank.
                    System.Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, sBlancos, 96, true, true, oConexion, oLog), 0, bRegitro, 8, 96);

                    // Bytes 104-105 are fixed '0', 106-107 carry the class id and 108-129 are 22
                    // '0' bytes, which ends every record at exactly 130 bytes; only two id digits
                    // are copied, so class ids must stay within 0-99.
                    bRegitro[104] = (byte)'0';
                    bRegitro[105] = (byte)'0';

                    System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(iIdClase.ToString("D2")), 0, bRegitro, 106, 2);
                    System.Buffer.BlockCopy(new byte[] { (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0'
                            }, 0, bRegitro, 108, 22);

                    oRegistros.Add(bRegitro);
                }
            }
            else
            {
                //Que para ello se envíen todos los textos de todas las clases
                string sConsulta;
                // For the LP scale type, every non-deleted text of every class goes out in one
                // run, ordered by class and then parameter, and the class field is written as 00.
                // Other types get only this class's texts.
                if (oTipoBalanza == TIPO_BALANZA.LP)
                {
                    iIdClase = 0;
                    sConsulta = "SELECT Parametro FROM dat_param_clase WHERE Operacion!='B' ORDER BY IdClase, IdParametro";
                }
                else
                {
                    // The LIMIT caps this class's texts at the traceability text count configured
                    // for this scale type; for example, a limit of 6 gives exactly two full
                    // records of three texts.
                    sConsulta = "SELECT Parametro FROM dat_param_clase WHERE Operacion!='B' AND IdClase=" + iIdClase.ToString() + " ORDER BY IdParametro " +
                        " LIMIT " + LimitacionesDatos.Obtener(oTipoBalanza, oConexion, oLog).Trazabilidad.CantidadTextosClase;
                }
                // An empty result never enters the loop and leaves the pending check false, so the
                // method returns an empty list.
                DataSet dsClases = AccesoDatosGenerico.EjecutaQuery(oConexion, sConsulta);

                // The buffer lives outside the loop so that a part-filled record can be closed
                // after it; iContRegistros numbers records from 00 and iContParametro is the
                // 1-based slot in the current record.
                byte[] bRegitro = new byte[130];
                int iContRegistros = 0;
                int iContParametro = 1;
                foreach (DataRow dr in dsClases.Tables[0].Rows)
                {
                    // Slot 1 always allocates a fresh array, so a record already added to the list
                    // is never written to again.
                    if (iContParametro == 1)
                    {
                        bRegitro = new byte[130];
                        bRegitro[0] = (byte)'0';
                        bRegitro[1] = (byte)'0';
                        bRegitro[2] = (byte)'4';
                        bRegitro[3] = (byte)'V';
                        bRegitro[4] = (byte)'0';
                        bRegitro[5] = (byte)'0';

                        System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(iContRegistros.ToString("D2")), 0, bRegitro, 6, 2);
                    }

                    // Slot n lands at 8 + (n-1)*32: slot 1 at 8, slot 2 at 40 and slot 3 at 72,
                    // ending at byte 103, just before the fixed tail.
                    System.Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(dr["Parametro"]), 32,
                        true, true, oConexion, oLog), 0, bRegitro, 8 + ((iContParametro - 1) * 32), 32);

                    // The third text completes the record: its tail is written, the record is
                    // stored, the record number advances and the slot resets to 1.
                    if (iContParametro == 3)
                    {
                        bRegitro[104] = (byte)'0';
                        bRegitro[105] = (byte)'0';

                        System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(iIdClase.ToString("D2")), 0, bRegitro, 106, 2);
                        System.Buffer.BlockCopy(new byte[] { (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                    (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                    (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                    (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0'
                            }, 0, bRegitro, 108, 22);

                        oRegistros.Add(bRegitro);
                        iContRegistros++;
                        iContParametro = 1;
                    }
                    else
                    {
                        iContParametro++;
                    }
                }
                // A slot counter above 1 means one or two texts went into a record that was never
                // stored; for example, 4 rows give one full record and a second with only slot 1
                // filled.
                if (iContParametro > 1)
                {
                    //Hay registros pendientes de completar
                    bRegitro = FuncionesComunes.RellenarCadenaConBlancos(bRegitro, 130, oLog);
                    bRegitro[104] = (byte)'0';
                    bRegitro[105] = (byte)'0';

                    System.Buffer.BlockCopy(System.Text.Encoding.UTF8.GetBytes(iIdClase.ToString("D2")), 0, bRegitro, 106, 2);
                    System.Buffer.BlockCopy(new byte[] { (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0'
                            }, 0, bRegitro, 108, 22);

                    oRegistros.Add(bRegitro);
                }
            }

            return oRegistros;
        }
        #endregion

        #region B0_
        /// <summary>
        /// Generar el registro para los lotes
        /// </summary>
        public static string GenerarB0(TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drElemAsociado, IDbConnection oConexion, LogApp oLog)
        {
            // Layout: address, B0 and group, then operation, two-digit id, 14-character name, 85
            // zeros, two-digit class and 20 zeros. With a two-character address and group this
            // totals 130 characters, the same as the byte form.
            StringBuilder sRegistro = new StringBuilder();
            sRegistro.Append(sDirLogica + "B0" + sGrupo);
            // Operacion is appended unchanged, so its length shifts every later field; the layout
            // only holds if it is one character.
            sRegistro.Append(Convert.ToString(drElemAsociado["Operacion"])); //Operación
            int iIdElemAsociado = 0;
            // A null or non-numeric id leaves 0 and is written "00" instead of throwing; the same
            // holds for IdClase below.
            int.TryParse(Convert.ToString(drElemAsociado["IdElemAsociado"]), out iIdElemAsociado);
            sRegistro.Append(iIdElemAsociado.ToString("D2")); // N1
            sRegistro.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drElemAsociado["NombreElemAsociado"]), 14, true, true, oConexion, oLog)); //Descripcion del N1

            sRegistro.Append(new String('0', 85)); //Ceros

            int iIdClase = 0;
            int.TryParse(Convert.ToString(drElemAsociado["IdClase"]), out iIdClase);
            sRegistro.Append(iIdClase.ToString("D2")); //Clase
            sRegistro.Append(new String('0', 20)); //Exceso de tara
            return sRegistro.ToString();
        }

        /// <summary>
        /// Generar el registro para los lotes en el formato de bytes del trazaplus
        /// </summary>
        public static byte[] GenerarB0_EnBytes(TIPO_BALANZA oTipoBalanza, DataRow drElemAsociado, IDbConnection oConexion, LogApp oLog)
        {
            // Bytes 0-5 are '00B000'; every other byte stays zero until it is written or handed to
            // the padding helper at the end.
            byte[] bRegistro = new byte[130];
            bRegistro[0] = (byte)'0';
            bRegistro[1] = (byte)'0';
            bRegistro[2] = (byte)'B';
            bRegistro[3] = (byte)'0';
            bRegistro[4] = (byte)'0';
            bRegistro[5] = (byte)'0';

            // Only the first byte of OperacionReal is copied, to byte 6, so the column must hold
            // at least one character; otherwise BlockCopy throws for a source shorter than the
            // count.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(Convert.ToString(drElemAsociado["OperacionReal"])), 0, bRegistro, 6, 1);
            int iIdElemAsociado = 0;
            // A failed parse gives 0; only the first two digits are copied to bytes 7-8, so ids
            // must stay within 0-99.
            int.TryParse(Convert.ToString(drElemAsociado["IdElemAsociado"]), out iIdElemAsociado);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(iIdElemAsociado.ToString("D2")), 0, bRegistro, 7, 2);

            // For a delete, only the header, operation and id are set; name, zeros and class are
            // left to the padding helper.
            if (Convert.ToString(drElemAsociado["OperacionReal"]) != "B")
            {
                // The name takes bytes 9-22 and the zero block 23-107, so the class lands at
                // 108-109.
                System.Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drElemAsociado["NombreElemAsociado"]), 14, true, true, oConexion, oLog), 0, bRegistro, 9, 14); //Descripcion del N1

                //Rellenar el registro con ceros
                System.Buffer.BlockCopy(new byte[] {  (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0'
                            }, 0, bRegistro, 23, 85); //Ceros

                int iIdClase = 0;
                int.TryParse(Convert.ToString(drElemAsociado["IdClase"]), out iIdClase);
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(iIdClase.ToString("D2")), 0, bRegistro, 108, 2); //Clase
            }

            // Called on every record, deleted or not, so bytes 110-129 and any unset byte go
            // through the helper; its returned array replaces the local one.
            bRegistro = FuncionesComunes.RellenarCadenaConCeros(bRegistro, 130, oLog);

            return bRegistro;
        }
        #endregion

        #region B4_ y B5_
        /// <summary>
        /// Generar el registro para la presintonización
        /// </summary>
        public static List<string> GenerarB4(TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, IDbConnection oConexion, LogApp oLog)
        {
            // Returns text lines, each packing the ids and rounded weights of up to 15 lots (B4)
            // or 13 lots (B5).
            List<string> aRegistros = new List<string>();

            decimal decPeso;

            string sPrex = "B4";
            int iCantidad = 15;
            string sFormato = "D2";
            // Only lots flagged as modified and not deleted are sent, ordered by id; this method
            // reads the Modificado flag but does not change it.
            DataTable dtElemAsociados = AccesoDatosGenerico.EjecutaQuery(oConexion, "SELECT IdElemAsociado, Peso FROM dat_elem_asociado WHERE Modificado = 1 AND Operacion !='B' ORDER BY IdElemAsociado").Tables[0];
            if (dtElemAsociados.Select("IdElemAsociado >= 100").Length > 0)
            {
                sPrex = "B5";
                iCantidad = 13;
                sFormato = "D3";
            }
            // 1-based slot counter; slot 1 starts a new line with the address, type code and
            // group.
            int iContElemAsociados = 1;
            StringBuilder sRegistro = new StringBuilder();
            foreach (DataRow drElemAsociado in dtElemAsociados.Rows)
            {
                if (iContElemAsociados == 1)
                {
                    sRegistro = new StringBuilder();
                    sRegistro.Append(sDirLogica + sPrex + sGrupo);
                }

                int iIdElemAsociado = 0;
                int.TryParse(Convert.ToString(drElemAsociado["IdElemAsociado"]), out iIdElemAsociado);
                sRegistro.Append(iIdElemAsociado.ToString(sFormato));

                // A null or unparsable weight stays 0; decimal.TryParse follows the current
                // culture, so whether a comma or a point is read as the separator depends on it.
                decimal.TryParse(Convert.ToString(drElemAsociado["Peso"]), out decPeso);
                //Redondear el peso, por si viniera como numeros afiliantes o algo asi
                decPeso = Math.Round(decPeso, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero);
                // Math.Round keeps NumeroDecimalesPeso decimals with halves away from zero, then
                // Convert.ToInt32 rounds what remains to a whole number, ties to even. With 0
                // decimals, 12.5 becomes 13. The integer is written 6 wide by
                // ConvertirEnteroEnCadena.
                sRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decPeso), 6, oLog));

                // At the per-line count, the line goes through RellenarCadenaConCeros with target
                // 130, is stored, and the slot resets to 1.
                if (iContElemAsociados == iCantidad)
                {
                    sRegistro = new StringBuilder(FuncionesComunes.RellenarCadenaConCeros(sRegistro.ToString(), 130, oLog));
                    aRegistros.Add(sRegistro.ToString());
                    iContElemAsociados = 1;
                }
                else
                {
                    iContElemAsociados++;
                }
            }
            // A counter above 1 means the last line holds fewer than the full count; for example,
            // 17 B4 lots give one line of 15 and one of 2. No rows give an empty list.
            if (iContElemAsociados > 1)
            {
                //Hay registros pendientes de completar
                sRegistro = new StringBuilder(FuncionesComunes.RellenarCadenaConCeros(sRegistro.ToString(), 130, oLog));
                aRegistros.Add(sRegistro.ToString());
            }

            return aRegistros;
        }
        /// <summary>
        /// Generar el registro para la presintonización
        /// </summary>
        public static string GenerarB4(TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drElemAsociado, IDbConnection oConexion, LogApp oLog)
        {
            decimal decPeso;

            string sPrex = "B4";
            string sFormato = "D2";

            // Here the id alone picks the code: below 100 gives B4 with two digits, and 100 or
            // more gives B5 with three digits, independent of any other lot.
            int iIdElemAsociado = 0;
            int.TryParse(Convert.ToString(drElemAsociado["IdElemAsociado"]), out iIdElemAsociado);
            
            if (iIdElemAsociado >= 100)
            {
                sPrex = "B5";
                sFormato = "D3";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(sDirLogica + sPrex + sGrupo);
            sb.Append(iIdElemAsociado.ToString(sFormato));

            decimal.TryParse(Convert.ToString(drElemAsociado["Peso"]), out decPeso);
            //Redondear el peso, por si viniera como numeros afiliantes o algo asi
            decPeso = Math.Round(decPeso, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero);
            // The weight is rounded and made whole the same way as in the batch form; an
            // unparsable Peso stays 0.
            sb.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decPeso), 6, oLog));

            // The fill is one shorter for three-digit ids, so both forms total 124 characters
            // after the header: 2+6+116 or 3+6+115.
            if (iIdElemAsociado >= 100)
                sb.Append(new String('0', 115)); //Relleno
            else
                sb.Append(new String('0', 116)); //Relleno

            return sb.ToString();
        }
        /// <summary>
        /// Generar los registros para la presintonización, para el Trazaplus. En un registro tendremos uno o dos productos.
        /// </summary>
        public static List<byte[]> GenerarB4_EnBytes(TIPO_BALANZA oTipoBalanza, DataRow drElemAsociado, IDbConnection oConexion, LogApp oLog)
        {
            // The list always receives exactly one record.
            List<byte[]> aRegistros = new List<byte[]>();

            int iIdElemAsociado = 0;
            int.TryParse(Convert.ToString(drElemAsociado["IdElemAsociado"]), out iIdElemAsociado);
            
            byte[] bRegistro = new byte[130];
            bRegistro[0] = (byte)'0';
            bRegistro[1] = (byte)'0';
            // Code B4 for ids below 100 and B5 otherwise, matching the single-line text form.
            if (iIdElemAsociado < 100)
            {
                bRegistro[2] = (byte)'B';
                bRegistro[3] = (byte)'4';
            }
            else
            {
                bRegistro[2] = (byte)'B';
                bRegistro[3] = (byte)'5';
            }
            bRegistro[4] = (byte)'0';
            bRegistro[5] = (byte)'0';

            decimal decPeso;
            decimal.TryParse(Convert.ToString(drElemAsociado["Peso"]), out decPeso);
            // Same rounding as the text forms; Convert.ToInt32 below then turns the result into a
            // whole number.
            decPeso = Math.Round(decPeso, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero); //Peso en enteros (sin coma)
            if (iIdElemAsociado < 100)
            {
                // Two-digit id at bytes 6-7, six-digit weight at 8-13 and zeros from 14 to 129:
                // 6+2+6+116 = 130.
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iIdElemAsociado, 2, oLog)), 0, bRegistro, 6, 2);
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decPeso), 6, oLog)), 0, bRegistro, 8, 6);

                //Rellenar el registro con ceros
                System.Buffer.BlockCopy(new byte[] { (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0'
                            }, 0, bRegistro, 14, 116);
            }
            else
            {
                // Three-digit id at bytes 6-8, weight at 9-14 and zeros from 15 to 129: 6+3+6+115
                // = 130.
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iIdElemAsociado, 3, oLog)), 0, bRegistro, 6, 3);
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(decPeso), 6, oLog)), 0, bRegistro, 9, 6);

                //Rellenar el registro con ceros
                System.Buffer.BlockCopy(new byte[] { (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0',
                                (byte)'0', (byte)'0', (byte)'0'
                            }, 0, bRegistro, 15, 115);
            }
            aRegistros.Add(bRegistro);

            return aRegistros;
        }
        #endregion

        #region B7_
        /// <summary>
        /// Generar el registro para los lotes, con su peso
        /// </summary>
        public static byte[] GenerarB7_EnBytes(TIPO_BALANZA oTipoBalanza, DataRow drElemAsociado, IDbConnection oConexion, LogApp oLog)
        {
            // Header '00B700', operation at byte 6 and six-digit id at 7-12; a live record adds
            // the name at 13-26, the class at 27-28 and the lot weight at 29-34.
            byte[] bRegistro = new byte[130];

            bRegistro[0] = (byte)'0';
            bRegistro[1] = (byte)'0';
            bRegistro[2] = (byte)'B';
            bRegistro[3] = (byte)'7';
            bRegistro[4] = (byte)'0';
            bRegistro[5] = (byte)'0';

            // As in GenerarB0_EnBytes, OperacionReal must hold at least one character for this
            // one-byte copy.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(Convert.ToString(drElemAsociado["OperacionReal"])), 0, bRegistro, 6, 1);

            int iIdElemAsociado = 0;
            int.TryParse(Convert.ToString(drElemAsociado["IdElemAsociado"]), out iIdElemAsociado);
            // D6 allows ids up to 999999 in bytes 7-12, unlike the two-digit id field of the B0
            // record.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(iIdElemAsociado.ToString("D6")), 0, bRegistro, 7, 6);

            // For a delete, only the header, operation and id are written before the padding
            // helper.
            if (Convert.ToString(drElemAsociado["OperacionReal"]) != "B")
            {
                System.Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drElemAsociado["NombreElemAsociado"]), 14, true, true, oConexion, oLog), 0, bRegistro, 13, 14);

                int iIdClase = 0;
                int.TryParse(Convert.ToString(drElemAsociado["IdClase"]), out iIdClase);
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(iIdClase.ToString("D2")), 0, bRegistro, 27, 2); //Clase

                decimal decPesoLote;
                decimal.TryParse(Convert.ToString(drElemAsociado["PesoLote"]), out decPesoLote);
                // PesoLote is scaled by 1000 and formatted with six digit places, and the format
                // rounds away any fraction: 12.5 becomes 12500 and is written as 012500. A value
                // of 1000 or more gives seven digits, and only the first six are copied, so lot
                // weights must stay below 1000.
                decPesoLote = decPesoLote * 1000m;
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(decPesoLote.ToString("000000")), 0, bRegistro, 29, 6);
            }

            // The blank-fill helper with target 130 handles everything after the last written
            // field, for both live and deleted records.
            bRegistro = FuncionesComunes.RellenarCadenaConBlancos(bRegistro, 130, oLog);

            return bRegistro;
        }
        #endregion

        #region LJ_
        /// <summary>
        /// Generar los registros LJ_ para los textos del N1
        /// </summary>
        /// <param name="oTipoBalanza"></param>
        /// <param name="sDirLogica"></param>
        /// <param name="sGrupo"></param>
        /// <param name="oConexion"></param>
        /// <param name="iIdElemAsociado"></param>
        /// <param name="respuestas">Respuestas actuales</param>
        /// <returns></returns>
        public static List<string> GenerarLJ(TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, IDbConnection oConexion, int iIdElemAsociado, DataRow[] respuestas, LogApp oLog)
        {
            // The id is split after D3 formatting: 123 gives index "1" and N1 "23", and 7 gives
            // "007", so index "0" and N1 "07". The split only holds for ids from 0 to 999.
            string sIndice = iIdElemAsociado.ToString("D3").Substring(0, 1); //Indice = 1a cifra de 3
            string sIdN1 = iIdElemAsociado.ToString("D3").Substring(1, 2); //Id N1 = últimas 2 cifras de 3
            List<string> aRegistros = new List<string>();

            // The builder survives the loop so that a part-filled line can be finished afterwards.
            StringBuilder sRegistro = new StringBuilder();
            int iContRegistros = 0;
            int iContParametro = 1;
            // The order of the rows fixes each text's slot and record; an empty array gives an
            // empty list.
            foreach (DataRow dr in respuestas)
            {
                if (iContParametro == 1)
                {
                    sRegistro = new StringBuilder();
                    sRegistro.Append(sDirLogica + "LJ" + sGrupo);
                    // The record number is written D1, starts at 0 and rises by one per completed
                    // line.
                    sRegistro.Append(iContRegistros.ToString("D1"));
                    sRegistro.Append(sIdN1);
                }

                //Texto
                sRegistro.Append(TransformarTextos(oTipoBalanza, Convert.ToString(dr["Respuesta"]), 32, true, true, oConexion, oLog));

                // Three 32-character texts fill a line, which closes with the index digit and 24
                // zeros: 1+2+96+1+24 = 124 characters after the header.
                if (iContParametro == 3)
                {
                    iContParametro = 1;
                    sRegistro.Append(sIndice);
                    sRegistro.Append(new String('0', 24));
                    aRegistros.Add(sRegistro.ToString());
                    iContRegistros++;
                }
                else
                {
                    iContParametro++;
                }
            }
            // Empty slots get 32 blanks each so the index stays in the same position: with 2 texts
            // the counter is 3, and 32*(3-2) = 32 blanks are added.
            if (iContParametro > 1)
            {
                //Hay registros pendientes de completar
                sRegistro.Append(new String(' ', 32 * (3 - (iContParametro - 1))));
                sRegistro.Append(sIndice);
                sRegistro.Append(new String('0', 24));
                aRegistros.Add(sRegistro.ToString());
            }

            return aRegistros;
        }
        /// <summary>
        /// Generar los registros LJ_ para los textos del N1 en bytes para el trazaplus
        /// </summary>
        /// <param name="oTipoBalanza"></param>
        /// <param name="oConexion"></param>
        /// <param name="iIdElemAsociado"></param>
        /// <param name="respuestas">Respuestas actuales</param>
        /// <returns></returns>
        public static List<byte[]> GenerarLJ_EnBytes(TIPO_BALANZA oTipoBalanza, IDbConnection oConexion, int iIdElemAsociado, DataRow[] respuestas, LogApp oLog)
        {
            // Same split of the id into an index digit and N1 as in GenerarLJ.
            string sIndice = iIdElemAsociado.ToString("D3").Substring(0, 1); //Indice = 1a cifra de 3
            string sIdN1 = iIdElemAsociado.ToString("D3").Substring(1, 2); //Id N1 = últimas 2 cifras de 3
            List<byte[]> aRegistros = new List<byte[]>();

            byte[] bRegistro = new byte[130];
            int iContRegistros = 0;
            int iContParametro = 1;
            foreach (DataRow dr in respuestas)
            {
                if (iContParametro == 1)
                {
                    // Header '00LJ00', record digit at byte 6, N1 at 7-8.
                    bRegistro = new byte[130];
                    bRegistro[0] = (byte)'0';
                    bRegistro[1] = (byte)'0';
                    bRegistro[2] = (byte)'L';
                    bRegistro[3] = (byte)'J';
                    bRegistro[4] = (byte)'0';
                    bRegistro[5] = (byte)'0';

                    System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(iContRegistros.ToString("D1")), 0, bRegistro, 6, 1);
                    System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sIdN1), 0, bRegistro, 7, 2);
                }

                //Texto
                System.Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(dr["Respuesta"]), 32,
                    true, true, oConexion, oLog), 0, bRegistro, 9 + ((iContParametro - 1) * 32), 32);

                // Texts sit at 9 + (n-1)*32, that is 9, 41 and 73, ending at 104. A full record is
                // padded with the zero helper, and the index digit is written at 105 after it, so
                // the padding cannot overwrite it.
                if (iContParametro == 3)
                {
                    iContParametro = 1;
                    bRegistro = FuncionesComunes.RellenarCadenaConCeros(bRegistro, 130, oLog);
                    bRegistro[105] = Encoding.UTF8.GetBytes(sIndice)[0];
                    aRegistros.Add(bRegistro);
                    iContRegistros++;

                }
                else
                {
                    iContParametro++;
                }
            }
            // A part-filled record first goes through the blank helper with length 105, the end of
            // the text area, then through the zero helper with 130; the index digit is set last,
            // as for a full record.
            if (iContParametro > 1)
            {
                //Hay registros pendientes de completar
                bRegistro = FuncionesComunes.RellenarCadenaConBlancos(bRegistro, 105, oLog);
                bRegistro = FuncionesComunes.RellenarCadenaConCeros(bRegistro, 130, oLog);
                bRegistro[105] = Encoding.UTF8.GetBytes(sIndice)[0];
                aRegistros.Add(bRegistro);
            }

            return aRegistros;
        }
        #endregion

        #region B8_
        /// <summary>
        /// Generar los registros B8_ para los textos del N1 en bytes para el trazaplus
        /// </summary>
        /// <param name="oTipoBalanza"></param>
        /// <param name="oConexion"></param>
        /// <param name="iIdElemAsociado"></param>
        /// <param name="respuestas">Respuestas actuales</param>
        /// <returns></returns>
        public static List<byte[]> GenerarB8_EnBytes(TIPO_BALANZA oTipoBalanza, IDbConnection oConexion, int iIdElemAsociado, DataRow[] respuestas, LogApp oLog)
        {
            // The full six-digit id goes in bytes 7-12; unlike LJ, B8 has no separate index digit.
            string sIdN1 = iIdElemAsociado.ToString("D6");
            List<byte[]> aRegistros = new List<byte[]>();

            byte[] bRegistro = new byte[130];
            int iContRegistros = 0;
            int iContParametro = 1;
            foreach (DataRow dr in respuestas)
            {
                if (iContParametro == 1)
                {
                    // Header '00B800', record digit at byte 6.
                    bRegistro = new byte[130];
                    bRegistro[0] = (byte)'0';
                    bRegistro[1] = (byte)'0';
                    bRegistro[2] = (byte)'B';
                    bRegistro[3] = (byte)'8';
                    bRegistro[4] = (byte)'0';
                    bRegistro[5] = (byte)'0';

                    System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(iContRegistros.ToString("D1")), 0, bRegistro, 6, 1);
                    System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sIdN1), 0, bRegistro, 7, 6);
                }

                //Texto
                System.Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(dr["Respuesta"]), 32,
                    true, true, oConexion, oLog), 0, bRegistro, 13 + ((iContParametro - 1) * 32), 32);

                // Texts sit at 13 + (n-1)*32, that is 13, 45 and 77, ending at 108; a full record
                // only needs the zero helper up to 130.
                if (iContParametro == 3)
                {
                    iContParametro = 1;
                    bRegistro = FuncionesComunes.RellenarCadenaConCeros(bRegistro, 130, oLog);
                    aRegistros.Add(bRegistro);
                    iContRegistros++;

                }
                else
                {
                    iContParametro++;
                }
            }
            // A part-filled record is passed to the blank helper with length 109 and then to the
            // zero helper with 130 before it is stored.
            if (iContParametro > 1)
            {
                //Hay registros pendientes de completar
                bRegistro = FuncionesComunes.RellenarCadenaConBlancos(bRegistro, 109, oLog);
                bRegistro = FuncionesComunes.RellenarCadenaConCeros(bRegistro, 130, oLog);
                aRegistros.Add(bRegistro);
            }

            return aRegistros;
        }
        #endregion

        #region LI_
        /// <summary>
        /// Generar los registros LI_ para los textos del N1
        /// </summary>
        /// <param name="oTipoBalanza"></param>
        /// <param name="sDirLogica"></param>
        /// <param name="sGrupo"></param>
        /// <param name="oConexion"></param>
        /// <param name="iIdElemAsociado"></param>
        /// <param name="respuestas">Respuestas actuales</param>
        /// <returns></returns>
        public static List<string> GenerarLI(TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, IDbConnection oConexion, int iIdElemAsociado, DataRow[] respuestas, LogApp oLog)
        {
            // Same id split as GenerarLJ; LI packs five 20-character texts per line instead of
            // three of 32.
            string sIndice = iIdElemAsociado.ToString("D3").Substring(0, 1); //Indice = 1a cifra de 3
            string sIdN1 = iIdElemAsociado.ToString("D3").Substring(1, 2); //Id N1 = últimas 2 cifras de 3
            List<string> aRegistros = new List<string>();

            StringBuilder sRegistro = new StringBuilder();
            int iContRegistros = 0;
            int iContParametro = 1;
            foreach (DataRow dr in respuestas)
            {
                if (iContParametro == 1)
                {
                    sRegistro = new StringBuilder();
                    sRegistro.Append(sDirLogica + "LI" + sGrupo);
                    sRegistro.Append(iContRegistros.ToString("D1"));
                    sRegistro.Append(sIdN1);
                }

                //Texto
                sRegistro.Append(TransformarTextos(oTipoBalanza, Convert.ToString(dr["Respuesta"]), 20, true, true, oConexion, oLog));

                // Five texts close the line with the index digit and 20 zeros: 1+2+100+1+20 = 124
                // characters after the header, the same length as an LJ line.
                if (iContParametro == 5)
                {
                    iContParametro = 1;
                    sRegistro.Append(sIndice);
                    sRegistro.Append(new String('0', 20));
                    aRegistros.Add(sRegistro.ToString());
                    iContRegistros++;
                }
                else
                {
                    iContParametro++;
                }
            }
            // Missing slots get 20 blanks each: with 3 texts the counter is 4, and 20*(5-3) = 40
            // blanks keep the index in place.
            if (iContParametro > 1)
            {
                //Hay registros pendientes de completar
                sRegistro.Append(new String(' ', 20 * (5 - (iContParametro - 1))));
                sRegistro.Append(sIndice);
                sRegistro.Append(new String('0', 20));
                aRegistros.Add(sRegistro.ToString());
            }

            return aRegistros;
        }
        /// <summary>
        /// Generar los registros LI_ para los textos del N1 en bytes para el trazaplus
        /// </summary>
        /// <param name="oTipoBalanza"></param>
        /// <param name="oConexion"></param>
        /// <param name="iIdElemAsociado"></param>
        /// <param name="respuestas">Respuestas actuales</param>
        /// <returns></returns>
        public static List<byte[]> GenerarLI_EnBytes(TIPO_BALANZA oTipoBalanza, IDbConnection oConexion, int iIdElemAsociado, DataRow[] respuestas, LogApp oLog)
        {
            // Same id split as GenerarLI.
            string sIndice = iIdElemAsociado.ToString("D3").Substring(0, 1); //Indice = 1a cifra de 3
            string sIdN1 = iIdElemAsociado.ToString("D3").Substring(1, 2); //Id N1 = últimas 2 cifras de 3
            List<byte[]> aRegistros = new List<byte[]>();

            byte[] bRegistro = new byte[130];
            int iContRegistros = 0;
            int iContParametro = 1;
            foreach (DataRow dr in respuestas)
            {
                if (iContParametro == 1)
                {
                    // Header '00LI00', record digit at byte 6, N1 at 7-8.
                    bRegistro = new byte[130];
                    bRegistro[0] = (byte)'0';
                    bRegistro[1] = (byte)'0';
                    bRegistro[2] = (byte)'L';
                    bRegistro[3] = (byte)'I';
                    bRegistro[4] = (byte)'0';
                    bRegistro[5] = (byte)'0';

                    System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(iContRegistros.ToString("D1")), 0, bRegistro, 6, 1);
                    System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sIdN1), 0, bRegistro, 7, 2);
                }

                //Texto
                System.Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(dr["Respuesta"]), 20,
                    true, true, oConexion, oLog), 0, bRegistro, 9 + ((iContParametro - 1) * 20), 20);

                // Texts sit at 9 + (n-1)*20, from 9 to 108; the index digit goes at 109 and is
                // written after the zero helper.
                if (iContParametro == 5)
                {    
                    iContParametro = 1;
                    bRegistro = FuncionesComunes.RellenarCadenaConCeros(bRegistro, 130, oLog);
                    bRegistro[109] = Encoding.UTF8.GetBytes(sIndice)[0];
                    aRegistros.Add(bRegistro);
                    iContRegistros++;

                }
                else
                {
                    iContParametro++;
                }
            }
            // A part-filled record goes through the blank helper up to 109 and the zero helper up
            // to 130, then gets the index digit at 109.
            if (iContParametro > 1)
            {
                //Hay registros pendientes de completar
                bRegistro = FuncionesComunes.RellenarCadenaConBlancos(bRegistro, 109, oLog);
                bRegistro = FuncionesComunes.RellenarCadenaConCeros(bRegistro, 130, oLog);
                bRegistro[109] = Encoding.UTF8.GetBytes(sIndice)[0];
                aRegistros.Add(bRegistro);
            }

            return aRegistros;
        }
        #endregion

        #region LK_
        /// <summary>
        /// Generar los registros LK_ con los índices de los parámetros del N1
        /// </summary>
        /// <param name="oTipoBalanza"></param>
        /// <param name="sDirLogica"></param>
        /// <param name="sGrupo"></param>
        /// <param name="oConexion"></param>
        /// <param name="iIdElemAsociado"></param>
        /// <param name="respuestas">Respuestas actuales</param>
        /// <param name="dtIndices">tabla de indices, con la información de que IdIndice tiene cada clase-parámetro</param>
        /// <returns></returns>
        public static List<string> GenerarLK(TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, IDbConnection oConexion, int iIdElemAsociado, DataRow[] respuestas, DataTable dtIndices, LogApp oLog)
        {
            // Same id split as GenerarLJ; each answer row here contributes a three-digit parameter
            // index instead of a text.
            string sIndice = iIdElemAsociado.ToString("D3").Substring(0, 1); //Indice = 1a cifra de 3
            string sIdN1 = iIdElemAsociado.ToString("D3").Substring(1, 2); //Id N1 = últimas 2 cifras de 3
            List<string> aRegistros = new List<string>();

            StringBuilder sRegistro = new StringBuilder();
            int iContRegistros = 0;
            int iContParametro = 1;
            foreach (DataRow dr in respuestas)
            {
                if (iContParametro == 1)
                {
                    sRegistro = new StringBuilder();
                    sRegistro.Append(sDirLogica + "LK" + sGrupo);
                    sRegistro.Append(iContRegistros.ToString("D1"));
                    sRegistro.Append(sIdN1);
                }

                //Buscar el indice del parámetro actual
                int iIndice = 0;
                // The filter is built from the row's IdClase and IdParametro, which must be
                // non-empty numbers for the expression to parse. With no match or an unparsable
                // IdIndice the index stays 0 and "000" is sent; with several matches only the
                // first is used.
                DataRow[] aRegs = dtIndices.Select("IdClase=" + Convert.ToString(dr["IdClase"]) + " AND IdParametro=" + Convert.ToString(dr["IdParametro"]));
                if (aRegs.Length > 0)
                    int.TryParse(Convert.ToString(aRegs[0]["IdIndice"]), out iIndice);

                // The index passes through TransformarTextos at width 3, the same path as the
                // texts.
                sRegistro.Append(TransformarTextos(oTipoBalanza, iIndice.ToString("D3"), 3, true, true, oConexion, oLog));

                // Forty indices of 3 characters, 120 in all, fill a line, followed only by the
                // index digit: 1+2+120+1 = 124 after the header.
                if (iContParametro == 40)
                {
                    iContParametro = 1;
                    sRegistro.Append(sIndice);
                    aRegistros.Add(sRegistro.ToString());
                    iContRegistros++;
                }
                else
                {
                    iContParametro++;
                }
            }
            // Unused slots are filled with '0' rather than blanks, three per slot: 25 indices
            // leave the counter at 26, and 3*(40-25) = 45 zeros are added.
            if (iContParametro > 1)
            {
                //Hay registros pendientes de completar
                sRegistro.Append(new String('0', 3 * (40 - (iContParametro - 1))));
                sRegistro.Append(sIndice);
                aRegistros.Add(sRegistro.ToString());
            }

            return aRegistros;
        }
        /// <summary>
        /// Generar los registros LK_ con los índices de los parámetros del N1 en bytes para el trazaplus
        /// </summary>
        /// <param name="oTipoBalanza"></param>
        /// <param name="oConexion"></param>
        /// <param name="iIdElemAsociado"></param>
        /// <param name="respuestas">Respuestas actuales</param>
        /// <param name="dtIndices">tabla de indices, con la información de que IdIndice tiene cada clase-parámetro</param>
        /// <returns></returns>
        public static List<byte[]> GenerarLK_EnBytes(TIPO_BALANZA oTipoBalanza, IDbConnection oConexion, int iIdElemAsociado, DataRow[] respuestas, DataTable dtIndices, LogApp oLog)
        {
            // Same id split as GenerarLK.
            string sIndice = iIdElemAsociado.ToString("D3").Substring(0, 1); //Indice = 1a cifra de 3
            string sIdN1 = iIdElemAsociado.ToString("D3").Substring(1, 2); //Id N1 = últimas 2 cifras de 3
            List<byte[]> aRegistros = new List<byte[]>();

            byte[] bRegistro = new byte[130];
            int iContRegistros = 0;
            int iContParametro = 1;
            foreach (DataRow dr in respuestas)
            {
                if (iContParametro == 1)
                {
                    // Header '00LK00', record digit at byte 6, N1 at 7-8.
                    bRegistro = new byte[130];
                    bRegistro[0] = (byte)'0';
                    bRegistro[1] = (byte)'0';
                    bRegistro[2] = (byte)'L';
                    bRegistro[3] = (byte)'K';
                    bRegistro[4] = (byte)'0';
                    bRegistro[5] = (byte)'0';
                    System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(iContRegistros.ToString("D1")), 0, bRegistro, 6, 1);
                    System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sIdN1), 0, bRegistro, 7, 2);
                }

                //Buscar el indice del parámetro actual
                int iIndice = 0;
                // Same lookup as GenerarLK: no match, or an unparsable IdIndice, gives 000.
                DataRow[] aRegs = dtIndices.Select("IdClase=" + Convert.ToString(dr["IdClase"]) + " AND IdParametro=" + Convert.ToString(dr["IdParametro"]));
                if (aRegs.Length > 0)
                    int.TryParse(Convert.ToString(aRegs[0]["IdIndice"]), out iIndice);

                System.Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, iIndice.ToString("D3"), 3,
                    true, true, oConexion, oLog), 0, bRegistro, 9 + ((iContParametro - 1) * 3), 3);

                // Indices sit at 9 + (n-1)*3, from 9 to 128, so the index digit takes the last
                // byte, 129, and is written after the zero helper.
                if (iContParametro == 40)
                {    
                    iContParametro = 1;
                    bRegistro = FuncionesComunes.RellenarCadenaConCeros(bRegistro, 130, oLog);
                    bRegistro[129] = Encoding.UTF8.GetBytes(sIndice)[0];
                    aRegistros.Add(bRegistro);
                    iContRegistros++;

                }
                else
                {
                    iContParametro++;
                }
            }
            // A part-filled record only needs the zero helper, since unused index slots are
            // zero-filled rather than blanked; the index digit is then set at 129.
            if (iContParametro > 1)
            {
                //Hay registros pendientes de completar
                bRegistro = FuncionesComunes.RellenarCadenaConCeros(bRegistro, 130, oLog);
                bRegistro[129] = Encoding.UTF8.GetBytes(sIndice)[0];
                aRegistros.Add(bRegistro);
            }

            return aRegistros;
        }
        #endregion
    }
}

/*
 * Fills the 130-byte configuration packet for one scale from a row of settings, field by field at
 * fixed offsets. Bytes 0–1 carry the scale's logical address and bytes 2–5 a fixed command header.
 * Each later field is read from a named column of the row, parsed to an integer, turned into digit
 * text of a set width by FuncionesComunes.ConvertirEnteroEnCadena, and copied to its offset. A
 * missing column or a value that won't parse sends that field as 0. The stock-warning fields and
 * the advertising-interval scaling depend on the scale type. The finished array goes through
 * FuncionesComunes.RellenarCadenaConCeros before it is returned.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using FuncionesCom;
using ComunicacionesBalPC.ComunicacionesL;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        /// <summary>
        /// Offsets are hard-coded, and each field's offset plus its width must equal the next
        /// field's offset (6+3=9, 9+1=10). Moving or resizing one field means shifting every later
        /// offset. oConexion is used only on the SeccionActiva text path, while oLog is passed to
        /// every helper call. If a helper returns fewer bytes than the field width,
        /// Buffer.BlockCopy throws ArgumentException and no packet is returned.
        /// </summary>
        public static byte[] GenerarZI_EnBytes(ref Balanza oBalanza, DataRow drParametrosConfiguracion, IDbConnection oConexion, LogApp oLog)
        {
            // A new byte array starts as all zero bytes, so any position not written below keeps
            // that value until the padding call at the end.
            byte[] arrFormato = new byte[130];  //Comienza en 0
            // Reset to 0 before every field because a missing column skips the parse entirely.
            // Without the reset, the previous field's value would be written into the next field.
            int intAuxiliar; //Como se emplea pra muchos campos, se declara aqu+
            float fltAuxiliar; //Como se emplea pra muchos campos, se declara aqu+

            #region Rellenar array
            // Only the first two UTF-8 bytes of the address are copied. An address shorter than
            // two bytes makes BlockCopy throw, and a null address makes GetBytes throw.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, arrFormato, 0, 2); //ok
            // Bytes 2–5 are a constant header, written as 'Z', 'I', '0', '0' for every scale type.
            arrFormato[2] = (byte)'Z'; //ok
            arrFormato[3] = (byte)'I'; //ok
            arrFormato[4] = (byte)'0';
            arrFormato[5] = (byte)'0';
            //Código de análisis, de 0 a 511 (destacar texto del ticket) Al usar Getbytes, el tamaño es el correspondiente al string, por eso el 3 final
            intAuxiliar = 0;
            // The pattern used by every field below: the column check keeps rows that lack the
            // column from throwing on the indexer. Convert.ToString turns DBNull into empty text,
            // and Int32.TryParse sets 0 on any text it rejects, so null, empty and non-numeric
            // values are all sent as zeros.
            if (drParametrosConfiguracion.Table.Columns.Contains("DestacarTexto"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["DestacarTexto"]), out intAuxiliar); //Si no es 1 no tiene efecto
            }
            // BlockCopy takes exactly three bytes from the helper's text. Longer text is cut to
            // its leading three bytes, and shorter text throws.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 3, oLog)), 0, arrFormato, 6, 3); //6+3=9
            //Modo pub, de 0 a 9 0->no salen publictad, si no seleccionado salen publicidad, caso partir no rellenar pub al encender
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("ModoPublicidad"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["ModoPublicidad"]), out intAuxiliar);
            }
            // Single-digit field at position 9. Only the first byte of the helper's text is
            // copied, so the value needs to stay within one digit to arrive intact.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 9, 1); //9+1=10
            //Display pub, de 0 a 1 hay q poner en functions dell code q en clientes permita modo (si no puedo poerl es
            //posible q funcinone a miiLabel s al hacer publictad corta parpadee el display
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("DisplayPublicidad"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["DisplayPublicidad"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 10, 1); //10+1=11
            //Imagen en PLU (6)
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("ImagenPLU"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["ImagenPLU"]), out intAuxiliar);
            }
            // Position 11, right after the display-advertising digit at 10.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 11, 1);
            //Tiempo entrada publicidad DD (No se emplea)
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("TiempoEntradaPublicidadDD"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["TiempoEntradaPublicidadDD"]), out intAuxiliar);
            }
            // Three-digit field at 12–14. It is still read and sent even though the comment above
            // marks it as unused.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 3, oLog)), 0, arrFormato, 12, 3);
            //Enviar parámetros impresion (8)
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("RecibirParametrosImpresion"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["RecibirParametrosImpresion"]), out intAuxiliar);
            }
            // Positions 15, 16 and 17 are consecutive one-digit print flags.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 15, 1);
            //Impr desc artículo (9)
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("NombreArticuloImpresion"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["NombreArticuloImpresion"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 16, 1);
            //Confirmar impresion etiqueta (10), después de cada etiqueta está a la espera de la confirmación de que la debe imprimir. Poner esto y también el sondido al ticket si es posible!!
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("ConfirmarEtiqueta"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["ConfirmarEtiqueta"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 17, 1);
            //Lapso entre publicidad (11), el valor es el correspondiente a segundos multiplicados por 10, ejemplo 25 segundos sería 25*10=250, habría q convertirlo de entero a cadena, si es entero no hace falta pasarlo a cadena. Si no tiene valiida-
            //ción la ponemos a 0 con lo q no saldrá pubicidad
            intAuxiliar = 0; fltAuxiliar = 0;
            // Parsed as float rather than int, so a decimal setting such as 2.5 seconds is
            // accepted before scaling.
            if (drParametrosConfiguracion.Table.Columns.Contains("IntervaloTiempoPublicidad"))
            {
                float.TryParse(Convert.ToString(drParametrosConfiguracion["IntervaloTiempoPublicidad"]), out fltAuxiliar);
                // D900 scales take the interval in tenths of a second. Example: 25 becomes 250 and
                // is sent as three digits at 18–20.
                if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                {
                    fltAuxiliar = (fltAuxiliar * 10);
                    // The float is turned back into text and parsed as an int, which accepts only
                    // whole numbers. So 2.5 becomes 25 and is sent, while 2.25 becomes 22.5, fails
                    // to parse, and leaves intAuxiliar at 0.
                    Int32.TryParse(Convert.ToString(fltAuxiliar), out intAuxiliar);
                }
                else
                {
                    // Other scale types get the value unscaled, so 25 is sent as 25. Any
                    // fractional value fails Int32.TryParse here and gives 0.
                    Int32.TryParse(Convert.ToString(fltAuxiliar), out intAuxiliar);
                }
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 3, oLog)), 0, arrFormato, 18, 3);
            // Autoser. cod fijo (6)
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("AutoservicioCodFijo"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["AutoservicioCodFijo"]), out intAuxiliar);
            }
            // Six-digit field at 21–26, the widest numeric field together with the stock
            // thresholds.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 6, oLog)), 0, arrFormato, 21, 6);
            //Seccion activa (3)
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("SeccionActiva"))
            {
                // Non-empty text takes the numeric path, where letters parse to 0 and are sent as
                // "000".
                if (!string.IsNullOrEmpty(Convert.ToString(drParametrosConfiguracion["SeccionActiva"])))
                {
                    //Tipo de dato distinto del esperado
                    Int32.TryParse(Convert.ToString(drParametrosConfiguracion["SeccionActiva"]), out intAuxiliar);
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 3, oLog)), 0, arrFormato, 27, 3);
                }
                else
                {
                    // Reached when the column exists but its value is empty or DBNull. The empty
                    // text goes to TransformarTextos2 with width 3 and the open connection, and
                    // its result must supply at least three bytes for positions 27–29.
                    Buffer.BlockCopy(TransformarTextos2(oBalanza.TipoBalanza, Convert.ToString(drParametrosConfiguracion["SeccionActiva"]), 3, true, true, oConexion, oLog), 0, arrFormato, 27, 3);
                }
            }
            else
            {
                // A missing column writes three zero digits at 27–29, as the numeric path does for
                // a value of 0.
                Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 3, oLog)), 0, arrFormato, 27, 3);
            }
            //Aviso stock activo (12) solo D900
            intAuxiliar = 0;
            // For any scale type other than D900, the column is never read, so position 30 is
            // always sent as 0.
            if ((oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900) && drParametrosConfiguracion.Table.Columns.Contains("AvisoStock"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["AvisoStock"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 30, 1);
            //Umbral aviso stock peso (6) solo D900
            intAuxiliar = 0;
            if ((oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900) && drParametrosConfiguracion.Table.Columns.Contains("UmbralAvisoStockPesados"))
            {
                decimal decAux;
                decAux = 0;
                Decimal.TryParse(Convert.ToString(drParametrosConfiguracion["UmbralAvisoStockPesados"]), out decAux);
                // The threshold is rounded to DatosComunes.NumeroDecimalesPeso places, with halves
                // going away from zero, and then shifted to an integer count of the smallest
                // weight unit. Example with three places: 1.2345 rounds to 1.235, times 1000 gives
                // 1235, sent as six digits at 31–36.
                decAux = Math.Round(decAux, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesPeso));
                // The value is already whole after the multiply, so this only changes the type. A
                // threshold beyond the Int32 range throws OverflowException instead of giving 0.
                intAuxiliar = Convert.ToInt32(decAux);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 6, oLog)), 0, arrFormato, 31, 6);
            // Umbral aviso stock unid (6) solo D900
            intAuxiliar = 0;
            // Unit threshold for D900 only, parsed directly as an integer with no decimal scaling,
            // into positions 37–42.
            if ((oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900) && drParametrosConfiguracion.Table.Columns.Contains("UmbralAvisoStockUnitarios"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["UmbralAvisoStockUnitarios"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 6, oLog)), 0, arrFormato, 37, 6);
            //Dos modos de pago (12) solo D900
            intAuxiliar = 0;
            // The last D900-only field, at 43. From here on, fields are read for every scale type.
            if ((oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900) && drParametrosConfiguracion.Table.Columns.Contains("DosModosPago"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["DosModosPago"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 43, 1);
            //Usar cont y avisos (13)
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("UsarContadorYAvisos"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["UsarContadorYAvisos"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 44, 1);
            //Umbral aviso (10)
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("UmbralAviso"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["UmbralAviso"]), out intAuxiliar);
            }
            // Two-digit field at 45–46, the only width-2 field in the packet.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 2, oLog)), 0, arrFormato, 45, 2);
            //Usar cajon avisos (14)
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("UsarSalidaCajonAvisos"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["UsarSalidaCajonAvisos"]), out intAuxiliar);
            }
            // Positions 47 to 55 continue as one-digit flags in column order, one byte each.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 47, 1);
            //Control Stock (15)
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("ControlStock"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["ControlStock"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 48, 1);
            // Etiqueta conjunto artículos (16)
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("EtiquetaConjuntoArticulos"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["EtiquetaConjuntoArticulos"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 49, 1);
            //QR con todos los EANs de artículos (17)
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("QRTodosEANsArticulos"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["QRTodosEANsArticulos"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 50, 1);
            //Imagen publicidad artículo (18)
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("ImagenPublicidadArticulo"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["ImagenPublicidadArticulo"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 51, 1);
            //Etiqueta autoextensible (19) --bascula envia el valor en cadena y created.cs en entero!!
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("EtiquetaAutoextensible"))
            {
                // Read with Int32.TryParse like the others, so text values in this column parse to
                // 0.
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["EtiquetaAutoextensible"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 52, 1);
            //Imprimir texto desbordado (21)
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("ImprimirTextoDesbordado"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["ImprimirTextoDesbordado"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 53, 1);
            //Estilo tabla nutricional (22)
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("EstiloTablaNutricional"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["EstiloTablaNutricional"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 54, 1);
            //Imprimir EAN5 (23)
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("ImprimirEAN5"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["ImprimirEAN5"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 55, 1);
            // Positions 56–57 are constant '0' characters, not read from the row.
            arrFormato[56] = (byte)'0';
            arrFormato[57] = (byte)'0';
            //Número display (24)
            intAuxiliar = 0;
            Int32.TryParse(Convert.ToString(ConfiguracionApp.TL710N), out intAuxiliar);
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 61, 1);
            arrFormato[58] = (byte)'0';
            arrFormato[59] = (byte)'0';
            arrFormato[60] = (byte)'0';
            //Retardo copia etiqueta para fraccionada, solo tendràn efecto valores de 1 a 7
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("RetardoCopiaEtiqueta"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["RetardoCopiaEtiqueta"]), out intAuxiliar);
            }
            // One digit at 62. Values above 9 can't fit in one byte, and the comment above lists 1
            // to 7 as the values that take effect.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 62, 1);
            //Imprimir traza ticket
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("ImprimirTrazaTicket"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["ImprimirTrazaTicket"]), out intAuxiliar);
            }
            // Positions 63 to 66 follow as one-digit flags written from consecutive columns.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 63, 1);
            //Convertir a no pesado
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("ConvertirNoPesado"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["ConvertirNoPesado"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 64, 1);
            //Trazabilidad etiq PDF417
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("TrazabilidadPDF417"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["TrazabilidadPDF417"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 65, 1);
            //Enviar movimientos stock
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("EnviarMovimientosStock"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["EnviarMovimientosStock"]), out intAuxiliar);
            }
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 66, 1);

            //Cifras referencia
            intAuxiliar = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("CifrasReferencia"))
            {
                Int32.TryParse(Convert.ToString(drParametrosConfiguracion["CifrasReferencia"]), out intAuxiliar);
            }
            // Written at 68. Position 67 is not set by any field above.
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(intAuxiliar, 1, oLog)), 0, arrFormato, 68, 1);

            // The whole array is passed in and replaced by the result with a requested length of
            // 130. Every position no field wrote, including 67 and 69 to 129, gets its final
            // content from this call.
            arrFormato = FuncionesComunes.RellenarCadenaConCeros(arrFormato, 130, oLog); //Por lo tanto el total es 130
            #endregion
            // The returned array is the packet sent to the scale; oBalanza is only read, never
            // changed, in this method.
            return arrFormato;
        }
    }
}

/*
 * Fills a fixed 130-byte buffer from one configuration DataRow, one field per fixed offset, in
 * ascending order from 0 to 129. Each column is read as text, parsed to an int or a decimal (a
 * failed parse gives 0), formatted as ASCII digits and copied with Buffer.BlockCopy at its offset.
 * Money and weight values are scaled to whole numbers using decimal counts from DatosComunes or
 * the scale itself. The method also writes back to the Balanza: Grupo gets the group code actually
 * sent, and T7 gets either a freshly built barcode record or null. Columns from offset 105 onward
 * may be absent from the row and then default to 0.
 */
using System;
using System.Data;
using System.Text;
using FuncionesCom;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        /// <summary>
        /// Generar zona de registros configurable en binario para escribir en contenedor
        /// </summary>
        /// <param name="drParametrosConfiguracion">Datos de configuración de balanza</param>
        /// <param name="oConexion">Conexión con la base de datos</param>
        /// <returns>Zona de registros (130 Bytes)</returns>
        public static byte[] GenerarZH_EnBytes(ref Balanza oBalanza, DataRow drParametrosConfiguracion, IDbConnection oConexion, LogApp oLog)
        {
            //Traspasar los EAN13 sin formatear a las descripciones provisionales (se formatearán después según corresponda)
            string sEAN13Ticket = Convert.ToString(drParametrosConfiguracion["EAN13Ticket"]);
            // Both EAN13 strings are read raw here and only formatted at offsets 62 and 75;
            // Convert.ToString turns a DBNull cell into an empty string, so a null column reaches
            // TransformarTextos2 as "".
            string sEAN13Etiqueta = Convert.ToString(drParametrosConfiguracion["EAN13Etiqueta"]);

            //Variables auxiliares
            int iValorInt;
            // Shared scratch values: every int.TryParse or decimal.TryParse below overwrites them,
            // and a failed parse sets them to 0. Each field is therefore independent of the ones
            // before it.
            decimal dValorDecimal;

            // A new byte array starts as all zero bytes, not ASCII '0'; every position from 0 to
            // 129 is written below, so no raw zero byte is left in the record.
            byte[] bZH = new byte[130]; //Ampliamos el espacio a 130 bytes por el checkweigher y el tipo de etiqueta extra

            // DIRECCIÓN BALANZA
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(oBalanza.DireccionLogica), 0, bZH, 0, 2); //0-1

            // CÓDIGO PC (ZH)
            bZH[2] = (byte)'Z'; //2
            // Bytes 2-3 hold the record code 'Z','H' that identifies this record type, after the
            // two-byte scale address.
            bZH[3] = (byte)'H'; //3

            // Grupo de la balanza
            string sGrupo = Convert.ToString(drParametrosConfiguracion["Grupo"]);
            // An empty or DBNull group falls back to "50". BlockCopy then needs at least 2 bytes,
            // so a one-character group such as "5" makes it throw ArgumentException. With a longer
            // value, only its first two bytes are sent.
            if (string.IsNullOrEmpty(sGrupo)) sGrupo = "50";
            // The same two-byte rule holds for DireccionLogica at offset 0: fewer than 2 UTF-8
            // bytes throws, and extra characters are silently cut off.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sGrupo), 0, bZH, 4, 2); //4-5  
            // The group actually sent, including the "50" default, is stored on the scale object
            // so that the caller sees the same value.
            oBalanza.Grupo = sGrupo;

            // Código empresa
            System.Buffer.BlockCopy(new byte[] {(byte) '0', (byte) '0', (byte) '0', (byte) '0', (byte) '0', (byte) '0', (byte) '0', (byte) '0', (byte) '0', (byte) '0'}, 0, bZH, 6, 10); //6-15
                        
            // IMPORTE LÍMITE DOS MODOS DE PAGO
            decimal.TryParse(Convert.ToString(drParametrosConfiguracion["LimiteMayoristas"]), out dValorDecimal);            
            //Si la balanza no tiene decimales de tienda el límite usa los decimales de la aplicación, si no los decimales de tienda
            if (oBalanza.DecimalesTienda == System.Int32.MinValue)
            {
                // Int32.MinValue marks a scale with no shop decimals, so the application's amount
                // decimals are used. Example: 1234.567 with 2 decimals rounds away from zero to
                // 1234.57, then times 10^2 gives 123457.
                dValorDecimal = Math.Round(dValorDecimal, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesImporte)); //Número de decimales de la aplicación
            }
            else
            {
                // Same scaling with the scale's own decimals. Example: 99.995 with 2 decimals
                // gives 100.00, then 10000. With 0 decimals, 99.5 rounds to 100 and is multiplied
                // by 1.
                dValorDecimal = Math.Round(dValorDecimal, oBalanza.DecimalesTienda, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(oBalanza.DecimalesTienda));
            }
            // The value is already a whole number, so Convert.ToInt32 only changes its type; it
            // throws OverflowException above Int32.MaxValue. Exactly 6 bytes are copied, so the
            // string from ConvertirEnteroEnCadena must be at least 6 bytes long.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dValorDecimal), 6, oLog)), 0, bZH, 16, 6); //16-21

            // MOVIMIENTO AL FINAL DEL DIA
            int.TryParse(Convert.ToString(drParametrosConfiguracion["MovimientoDia"]), out iValorInt);
            // Pattern for every one-digit flag that follows: "D1" gives one character for 0-9, but
            // only the first byte is copied. So 12 is sent as '1', -1 as '-', and an unparsable or
            // empty cell as '0'.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 22, 1); //22

            // FIN DE DIA
            int.TryParse(Convert.ToString(drParametrosConfiguracion["FinDia"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 23, 1); //23

            // MARCAR MENSAJE EN ETIQUETA
            int.TryParse(Convert.ToString(drParametrosConfiguracion["MarcarMensajeEtiqueta"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 24, 1); //24

            // REGISTRO COMPLETO VENTAS
            int.TryParse(Convert.ToString(drParametrosConfiguracion["RegistroCompletoVentas"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 25, 1); //25

            // INFORME COMUNICACIONES
            int.TryParse(Convert.ToString(drParametrosConfiguracion["InformeComunicaciones"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 26, 1); //26

            // DEVOLUCION PESO PENDIENTE TICKET
            int.TryParse(Convert.ToString(drParametrosConfiguracion["DevolucionPeso"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 27, 1); //27

            // FIJAR PRECIO AUTOMÁTICO
            int.TryParse(Convert.ToString(drParametrosConfiguracion["FijarPrecio"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 28, 1); //28

            // PLU PRECIO
            int.TryParse(Convert.ToString(drParametrosConfiguracion["PrecioLibre"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 29, 1); //29

            // PLU PRECIO DIRECTO
            int.TryParse(Convert.ToString(drParametrosConfiguracion["PrecioDirecto"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 30, 1); //30

            // PLU MULTIPLICAR
            int.TryParse(Convert.ToString(drParametrosConfiguracion["Multiplicacion"]), out iValorInt);
            // Offsets 29-34 hold the PLU key options (price, direct price, multiply, subtract,
            // add, subtotal), each as one digit.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 31, 1); //31

            // PLU RESTA
            int.TryParse(Convert.ToString(drParametrosConfiguracion["Resta"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 32, 1); //32

            // PLU SUMA
            int.TryParse(Convert.ToString(drParametrosConfiguracion["Suma"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 33, 1); //33

            // PLU SUBTOTAL
            int.TryParse(Convert.ToString(drParametrosConfiguracion["Subtotal"]), out iValorInt);
            // None of the columns from offset 16 to 104 is checked with Columns.Contains. A row
            // missing any of them makes the DataRow indexer throw ArgumentException before the
            // record is finished.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 34, 1); //34


            // CALCULO CAMBIO Y COMPROMISO
            int.TryParse(Convert.ToString(drParametrosConfiguracion["CalculoCambio"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 35, 1); //35

            // NÚMERO CLIENTE
            int.TryParse(Convert.ToString(drParametrosConfiguracion["NumeroCliente"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 36, 1); //36

            // CODIGO EN TICKET
            int.TryParse(Convert.ToString(drParametrosConfiguracion["CodigoEnTicket"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 37, 1); //37

            // TARA EN TICKET
            int.TryParse(Convert.ToString(drParametrosConfiguracion["TaraEnTicket"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 38, 1); //38

            // DESCUENTO EN TICKET
            int.TryParse(Convert.ToString(drParametrosConfiguracion["DescuentoEnTicket"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 39, 1); //39

            // DESCUENTO EN LINEA
            int.TryParse(Convert.ToString(drParametrosConfiguracion["DescuentoEnLinea"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 40, 1); //40


            // IVA EN TICKET
            int.TryParse(Convert.ToString(drParametrosConfiguracion["IVAEnTicket"]), out iValorInt);
            // Offsets 37-42 are the ticket content options (code, tare, ticket and line discount,
            // VAT, layout), each a single digit.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 41, 1); //41

            // CONFIGURACION TICKET
            int.TryParse(Convert.ToString(drParametrosConfiguracion["ConfiguracionTicket"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 42, 1); //42

            // COBROS ANULADOS
            int.TryParse(Convert.ToString(drParametrosConfiguracion["LineasAnuladas"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 43, 1); //43

            // REDONDEO
            int.TryParse(Convert.ToString(drParametrosConfiguracion["RedondeoTicket"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 44, 1); //44

            // UN ARTICULO
            int.TryParse(Convert.ToString(drParametrosConfiguracion["UnArticulo"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 45, 1); //45

            //PAPEL ADHESIVO
            int.TryParse(Convert.ToString(drParametrosConfiguracion["PapelAdhesivo"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 46, 1); //46

            // PESAJE AUTOMATICO
            int.TryParse(Convert.ToString(drParametrosConfiguracion["PesajeAutomatico"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 47, 1); //47

            // ETIQUETA POR CADA PESADA
            int.TryParse(Convert.ToString(drParametrosConfiguracion["EtiquetaPorPesada"]), out iValorInt);
            // Offsets 46-51 hold the label-printing options; they use the same single-digit
            // encoding and fallback to '0'.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 48, 1); //48
            
            // FUNCION CENTRADO DE TEXTOS
            int.TryParse(Convert.ToString(drParametrosConfiguracion["CentradoTextos"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 49, 1); //49

            // ACUMULAR EN ETIQUETA
            int.TryParse(Convert.ToString(drParametrosConfiguracion["AcumularEnEtiqueta"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 50, 1); //50

            // TEXTO G
            int.TryParse(Convert.ToString(drParametrosConfiguracion["ImprimirTextoG"]),out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 51, 1); //51

            // TALON CAJA
            int.TryParse(Convert.ToString(drParametrosConfiguracion["TalonCaja"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 52, 1); //52

            // TALON CAJA 2
            int.TryParse(Convert.ToString(drParametrosConfiguracion["TalonCaja2"]), out iValorInt);
            // The two cash-receipt flags sit side by side at offsets 52 and 53 and are read from
            // separate columns.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 53, 1); //53

            // COPIA TICKET
            int.TryParse(Convert.ToString(drParametrosConfiguracion["CopiaTicket"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 54, 1); //54

            // REAPERTURA
            int.TryParse(Convert.ToString(drParametrosConfiguracion["Reapertura"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 55, 1); //55

            // DOS MODOS DE PAGO
            int.TryParse(Convert.ToString(drParametrosConfiguracion["DosModosPago"]), out iValorInt);
            string sBufferDosModosPago = string.Empty; //En balanzas D900 la numeración de los modos de pago empieza desde 1, en las demás desde 0
            // D900 scales count payment modes from 1, the other models from 0. So a stored 2
            // becomes '1' on a D900, while a stored 0 means "none" there and has no digit.
            if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900)
            {
                // A space, not '0', marks "no second payment mode" on a D900, because '0' would
                // select the first mode.
                if (iValorInt == 0) sBufferDosModosPago = " "; 
                else
                {
                    // Decrement before formatting. Example: stored 1 gives '0'. A stored 11 gives
                    // 10 and is sent as '1', because of the one-byte copy.
                    iValorInt--;
                    sBufferDosModosPago = (iValorInt).ToString("D1");
                }
            }
            else
            {
                // Other models get the stored number as is, so 0 stays '0'.
                sBufferDosModosPago = (iValorInt).ToString("D1");
            }
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(sBufferDosModosPago), 0, bZH, 56, 1); //56

            //CODIGO DE BARRAS SECCION
            int.TryParse(Convert.ToString(drParametrosConfiguracion["CodigoBarrasSeccion"]), out iValorInt);
            // Offsets 57-60 are the barcode printing and reading flags, each one digit.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 57, 1); //57

            //CODIGO DE BARRAS TICKET
            int.TryParse(Convert.ToString(drParametrosConfiguracion["CodigoBarrasTicket"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 58, 1); //58

            //CODIGO DE BARRAS ETIQUETA
            int.TryParse(Convert.ToString(drParametrosConfiguracion["CodigoBarrasEtiqueta"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 59, 1); //59

            //LINEA INTERPRETACION DE EAN
            int.TryParse(Convert.ToString(drParametrosConfiguracion["LineaInterpretacionEAN"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 60, 1); //60

            // CÓDIGO EAN 13 PARA TICKET
            int.TryParse(Convert.ToString(drParametrosConfiguracion["FormatoEAN13Ticket"]), out iValorInt);
            // Each EAN13 block is a one-digit format selector followed by 12 bytes of barcode
            // pattern text.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 61, 1); //61
            // TransformarTextos2 must return at least 12 bytes, because BlockCopy copies exactly
            // 12 into offsets 62-73; a shorter array throws ArgumentException.
            System.Buffer.BlockCopy(TransformarTextos2(oBalanza.TipoBalanza, sEAN13Ticket, 12, true, true, oConexion, oLog), 0, bZH, 62, 12); //62-73

            // IMPRESION CODIGO DE BARRAS BARRAS
            int.TryParse(Convert.ToString(drParametrosConfiguracion["FormatoEAN13Etiqueta"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 74, 1); //74
            // Same 12-byte rule for the label pattern at offsets 75-86, straight after its format
            // digit at 74.
            System.Buffer.BlockCopy(TransformarTextos2(oBalanza.TipoBalanza, sEAN13Etiqueta, 12, true, true, oConexion, oLog), 0, bZH, 75, 12); //75-86

            //  FORMATO EAN 128
            int.TryParse(Convert.ToString(drParametrosConfiguracion["FormatoEAN128"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 87, 1); //87

            //  VENTA ESCÁNER
            int.TryParse(Convert.ToString(drParametrosConfiguracion["VentaEscaner"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 88, 1); //88

            //  LECTURA DE CÓDIGOS EAN 128
            int.TryParse(Convert.ToString(drParametrosConfiguracion["LecturaEAN128"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 89, 1); //89

            //  ANALISIS COMODINES
            int.TryParse(Convert.ToString(drParametrosConfiguracion["AnalisisComodines"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 90, 1); //90

            //  PESO EN GRAMOS / 1.000
            int.TryParse(Convert.ToString(drParametrosConfiguracion["UnidadesX1000"]), out iValorInt);
            // Offset 91 is the flag for weights in grams/1000, one digit like the rest.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 91, 1); //91

            //  CIFRAS DE LOS CODIGOS
            int.TryParse(Convert.ToString(drParametrosConfiguracion["CifrasCodigo"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 92, 1); //92

            //  CADUCIDAD
            int.TryParse(Convert.ToString(drParametrosConfiguracion["Caducidad"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 93, 1); //93

            //  PUBLICIDAD
            int.TryParse(Convert.ToString(drParametrosConfiguracion["Publicidad"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 94, 1); //94

            //  CONTROL CAJON
            int.TryParse(Convert.ToString(drParametrosConfiguracion["ControlCajon"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 95, 1); //95

            // PRECIO PORCENTAJE
            int.TryParse(Convert.ToString(drParametrosConfiguracion["PrecioPorcentaje"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 96, 1); //96

            //  MODO AUTOMATICO
            int.TryParse(Convert.ToString(drParametrosConfiguracion["ModoAutomatico"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 97, 1); //97            

            //  TEMPORIZACION CODIGO
            int.TryParse(Convert.ToString(drParametrosConfiguracion["TemporizacionCodigo"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 98, 1); //98            
     
            //  Memorizar importe cero
            int.TryParse(Convert.ToString(drParametrosConfiguracion["MemorizarImporteCero"]), out iValorInt);
            // Offsets 99 and 100 decide whether sales with zero amount or zero weight are
            // memorised.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 99, 1); //99

            //  Memorizar peso cero
            int.TryParse(Convert.ToString(drParametrosConfiguracion["MemorizarPesoCero"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 100, 1); //100

            //  Cabecera listados externos
            int.TryParse(Convert.ToString(drParametrosConfiguracion["CabeceraListados"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 101, 1); //101

            //  Clase de defecto activa en ZD/BD y ZE/BE
            int.TryParse(Convert.ToString(drParametrosConfiguracion["ClaseDefecto"]), out iValorInt);
            // Two digits with a leading zero: 7 becomes "07". Three-digit values keep only their
            // first two characters, so 123 is sent as "12".
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D2")), 0, bZH, 102, 2); //102-103

            //  Apertura de cajones con Cero
            int.TryParse(Convert.ToString(drParametrosConfiguracion["AperturaCajonCero"]), out iValorInt);
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 104, 1); //104

            //  Modo checkweigher
            if (drParametrosConfiguracion.Table.Columns.Contains("ModoCheckweigher"))
            {
                // From here on each column is optional; a missing column writes the same '0' that
                // an empty or unparsable cell would.
                int.TryParse(Convert.ToString(drParametrosConfiguracion["ModoCheckweigher"]), out iValorInt);
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 105, 1); //105
            }
            else
            {
                // No checkweigher column means checkweigher mode 0.
                iValorInt = 0;
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes((iValorInt).ToString("D1")), 0, bZH, 105, 1); //105
            }

            decimal dMargenCHKW = new decimal();
            // Start at 0 so that the lower margin is sent as 0 when its column is absent.
            dMargenCHKW = 0; 
            //Margen inferior
            if (drParametrosConfiguracion.Table.Columns.Contains("CHKW_MargenInferior"))
            {
                // A failed parse also leaves 0 here, since decimal.TryParse resets its output on
                // failure.
                decimal.TryParse(Convert.ToString(drParametrosConfiguracion["CHKW_MargenInferior"]), out dMargenCHKW);
                //Si no es DFS el parámetro llega en gramos en lugar de Kg, lo dividimos por 1.000 para convertirlo a Kg
                if (!DatosComunes.DFS)
                {
                    // Outside DFS the value is in grams. Example: 250 g becomes 0.25 kg before
                    // scaling.
                    dMargenCHKW = dMargenCHKW / 1000;
                }
                // Scaled by the application's weight decimals. Example: 0.25 kg with 3 decimals
                // rounds to 0.250, then times 1000 gives 250. With 2 decimals, 0.2456 gives 0.25,
                // then 25.
                dMargenCHKW = Math.Round(dMargenCHKW, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesPeso)); //Número de decimales de peso de la aplicación
                // Five characters are copied, so at 3 weight decimals the largest margin that fits
                // the field is 99.999 kg (99999).
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dMargenCHKW), 5, oLog)), 0, bZH, 106, 5); //106-110 Número con ancho máximo de 5
            }
            else
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dMargenCHKW), 5, oLog)), 0, bZH, 106, 5); //106-110 Número con ancho máximo de 5

            // The reset is needed because the else branch below writes dMargenCHKW directly;
            // without it a row with no upper-margin column would repeat the lower margin.
            dMargenCHKW = 0;
            //Margen superior
            if (drParametrosConfiguracion.Table.Columns.Contains("CHKW_MargenSuperior"))
            {
                decimal.TryParse(Convert.ToString(drParametrosConfiguracion["CHKW_MargenSuperior"]), out dMargenCHKW);
                //Si no es DFS el parámetro llega en gramos en lugar de Kg, lo dividimos por 1.000 para convertirlo a Kg
                if (!DatosComunes.DFS)
                {
                    dMargenCHKW = dMargenCHKW / 1000;
                }
                // Same grams-to-kg conversion and weight scaling as the lower margin. Example in
                // DFS: 1.2 kg with 3 decimals gives 1200.
                dMargenCHKW = Math.Round(dMargenCHKW, DatosComunes.NumeroDecimalesPeso, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(Convert.ToDouble(10), Convert.ToDouble(DatosComunes.NumeroDecimalesPeso)); //Número de decimales de peso de la aplicación
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dMargenCHKW), 5, oLog)), 0, bZH, 111, 5); //111-115 Número con ancho máximo de 5
            }
            else
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(dMargenCHKW), 5, oLog)), 0, bZH, 111, 5); //111-115 Número con ancho máximo de 5

            //Control de lote en peso
            if (drParametrosConfiguracion.Table != null && drParametrosConfiguracion.Table.Columns.Contains("ControlPesoLote"))
            {
                // This field and the ones after it use ConvertirEnteroEnCadena with the field
                // width, not ToString("D1"), so width handling is left to that helper.
                int.TryParse(Convert.ToString(drParametrosConfiguracion["ControlPesoLote"]), out iValorInt);
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iValorInt, 1, oLog)), 0, bZH, 116, 1); //116
            }
            else
            {
                // No batch weight control column means 0.
                iValorInt = 0;
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iValorInt, 1, oLog)), 0, bZH, 116, 1); //116
            }

            //Ceros de relleno en las posiciones 117-118
            bZH[117] = (byte)'0';
            // Offsets 117 and 118 are always the fixed characters '0','0' and are not taken from
            // the row.
            bZH[118] = (byte)'0';

            //Modo de Trabajo - No es estándar de Comunicaciones
            if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900)
            {
                // Only D900 scales carry a working mode at offsets 119-120. Every other model
                // always gets 0 there, even if the column holds a value.
                if (drParametrosConfiguracion.Table.Columns.Contains("ModoTrabajo"))
                {
                    int.TryParse(Convert.ToString(drParametrosConfiguracion["ModoTrabajo"]), out iValorInt);
                    // Two characters wide, for example working mode 3 passed with width 2.
                    System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iValorInt, 2, oLog)), 0, bZH, 119, 2); //119-120
                }
                else
                {
                    iValorInt = 0;
                    System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iValorInt, 2, oLog)), 0, bZH, 119, 2); //119-120
                }
            }
            else
            {
                // Non-D900 models always get 0 in the working-mode field.
                iValorInt = 0;
                System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iValorInt, 2, oLog)), 0, bZH, 119, 2); //119-120
            }

            //Segunda etiqueta
            iValorInt = 0;
            // The reset to 0 before each optional field keeps the previous field's value from
            // leaking into this one when the column is missing.
            if (drParametrosConfiguracion.Table.Columns.Contains("SegundaEtiqueta"))
            {
                int.TryParse(Convert.ToString(drParametrosConfiguracion["SegundaEtiqueta"]), out iValorInt);
            }
            // Second-label flag: one character at offset 121.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iValorInt, 1, oLog)), 0, bZH, 121, 1); //121

            //Formato etiqueta
            iValorInt = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("FormatoEtiqueta"))
            {
                int.TryParse(Convert.ToString(drParametrosConfiguracion["FormatoEtiqueta"]), out iValorInt);
            }
            // Label layout takes two characters at 122-123, for example layout 5 passed with width
            // 2.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iValorInt, 2, oLog)), 0, bZH, 122, 2); //122-123

            //Maquetación segunda etiqueta
            iValorInt = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("FormatoEtiqueta2"))
            {
                int.TryParse(Convert.ToString(drParametrosConfiguracion["FormatoEtiqueta2"]), out iValorInt);
            }
            // Second-label layout, two characters at 124-125; 0 when the column is absent.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iValorInt, 2, oLog)), 0, bZH, 124, 2); //124-125

            //Retardo entre segunda etiqueta y el ticket
            iValorInt = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("RetardoEtiqueta2"))
            {
                int.TryParse(Convert.ToString(drParametrosConfiguracion["RetardoEtiqueta2"]), out iValorInt);
            }
            // Delay between the second label and the ticket, one character at 126.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iValorInt, 1, oLog)), 0, bZH, 126, 1); //126

            //Formato Ticket
            iValorInt = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("FormatoTicket"))
            {
                int.TryParse(Convert.ToString(drParametrosConfiguracion["FormatoTicket"]), out iValorInt);
            }
            // Ticket format, one character at 127.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iValorInt, 1, oLog)), 0, bZH, 127, 1); //127

            //Líneas Fin Ticket
            iValorInt = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("LineasFinTicket"))
            {
                int.TryParse(Convert.ToString(drParametrosConfiguracion["LineasFinTicket"]), out iValorInt);
            }
            // Lines at the end of the ticket, one character at 128; counts above 9 depend on how
            // ConvertirEnteroEnCadena handles width 1.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iValorInt, 1, oLog)), 0, bZH, 128, 1); //128

            //Ticket por etiquetadora
            iValorInt = 0;
            if (drParametrosConfiguracion.Table.Columns.Contains("TicketPorEtiquetadora"))
            {
                int.TryParse(Convert.ToString(drParametrosConfiguracion["TicketPorEtiquetadora"]), out iValorInt);
            }
            // Last field of the record at offset 129, so the writes end exactly at the buffer's
            // length.
            System.Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iValorInt, 1, oLog)), 0, bZH, 129, 1); //129

            //Rellenar cadena con ceros para evitar problemas en la escritura del búfer en la colección de datos de la balanza
            bZH = FuncionesComunes.RellenarCadenaConCeros(bZH, 130, oLog);

            //Generar registros T7 en binario si procede
            if (DatosComunes.PC_CHINO)
            {
                // When PC_CHINO is set, a T7 barcode record is built from the Code25 columns and
                // stored on the scale, not returned. These two columns are read without a Contains
                // check, so they must exist in the row.
                oBalanza.T7 = GenerarT7_EnBytes(oBalanza.TipoBalanza, Convert.ToString(drParametrosConfiguracion["Code25"]), Convert.ToString(drParametrosConfiguracion["Code25Checksum"]), oConexion, oLog);
            }
            else
            {
                // Without PC_CHINO, T7 is cleared, so a record built by an earlier call on this
                // object is not kept.
                oBalanza.T7 = null;
            }

            // The returned buffer is the one after the zero-padding call, not the original array,
            // together with the side effects on Grupo and T7.
            return bZH;
        }
    }
}

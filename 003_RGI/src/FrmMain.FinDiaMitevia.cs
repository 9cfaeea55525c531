/*
 * Builds the end-of-day summary export for the scales when CLIENTE_ACTUAL is
 * Globales.Cliente.MITEVIA, CS_1000 is set and FinDiaRealizado() reports a completed end of
 * day. GenerarFicheroFinDiaMitevia reads the newest end-of-day id and runs the three block
 * generators, which write one file per store from grouped ticket-line queries. It then joins each
 * store's block files, behind a header, into one combined file, deletes the per-store files and
 * copies the combined file into the local folder of every matching FTP export site. The generators
 * share the exportWriter field: each opens a file only when that field is null and calls
 * CerrarFichero before handing over, so they must run one after another. Amounts, weights and
 * counts are scaled to integers, formatted to fixed widths and passed through
 * TransformarValorMiteviaAHexadecimal, and each result is written as one text line per group.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using UpgradeDB;
using System.ServiceProcess;
using CommonClasses;
using System.Resources;
using System.Threading;
using System.Globalization;
using ComunicacionesBalPC;
using System.IO;
using MySql.Data.MySqlClient;
using FuncionesCom;
using System.Media;
using System.Net.Mail;
using System.Security.Cryptography;
using GeneralIntegration;
using AccesoDatosGenerico = GeneralIntegration.AccesoDatosGenerico;

namespace RGI
{   
    public partial class FrmMain : Form
    {
        #region Exportaciones a extras
        /// <summary>
        /// Genera los ficheros B01, B02 y B03 del ultimo fin de dia, compone con ellos el fichero de fin de dia y lo copia a las carpetas de exportacion FTP
        /// </summary>
        private void GenerarFicheroFinDiaMitevia()
        {            
            // Any exception from the queries, file handling or FTP staging is logged with the
            // combined file's name and rethrown, so a failure part-way leaves any files already
            // written where they are.
            try
            {
                // All three conditions must hold; otherwise nothing is generated and enddayok.txt
                // is left in place.
                if(CLIENTE_ACTUAL == Globales.Cliente.MITEVIA && Globales.CS_1000 && FinDiaRealizado())
                {
                    // Per-store block files go in a subfolder of pathFicheroHex, while the
                    // combined file is deleted, copied and checked directly under pathFicheroHex.
                    string curPathFileHEX = pathFicheroHex + @"\" + carpetaTicketsHex;
                    if (!Directory.Exists(curPathFileHEX))
                        Directory.CreateDirectory(curPathFileHEX);

                    // Checked again after creation, so if the folder still cannot be found,
                    // generation and export are skipped but the enddayok.txt cleanup below still
                    // runs.
                    if (Directory.Exists(curPathFileHEX))
                    {
                        // The newest IdFinDeDia picks the tickets for every block, because each
                        // query filters on SerieLIdFinDeDia.
                        int iFinDia = ObtenerUltimoFinDia();

                        /* B01 */
                        GenerarFicheroB01(iFinDia, curPathFileHEX);

                        /* B02 */
                        GenerarFicheroB02(iFinDia, curPathFileHEX);

                        /* B03 */
                        GenerarFicheroB03(iFinDia, curPathFileHEX);

                        // Matches every per-store block file, since their names all start with the
                        // combined file's name followed by _Bnn_ and the store suffix. Each store
                        // therefore shows up once per block file it has.
                        string[] ficherosHEX = Directory.GetFiles(curPathFileHEX, ficheroFinDiaMitevia + "*");
                        // With no block files there is nothing to compose, so the FTP staging is
                        // skipped as well.
                        if (ficherosHEX.Length > 0)
                        {
                            //Borrado del fichero previo
                            if (File.Exists(pathFicheroHex + @"\" + ficheroFinDiaMitevia))
                                File.Delete(pathFicheroHex + @"\" + ficheroFinDiaMitevia);

                            // The one-byte control marker is parsed from hex 7F and turned into
                            // characters with the system default code page. The same characters go
                            // to the header and to every ObtenerMensajes call.
                            byte[] controlMessage = new byte[1];
                            controlMessage[0] = byte.Parse("7F", System.Globalization.NumberStyles.AllowHexSpecifier);
                            char[] controlMessageChar = System.Text.Encoding.Default.GetChars(controlMessage);
                            // Computed once for all headers, as six digits: day, month and
                            // two-digit year from the machine clock when the file is generated.
                            string dia = DateTime.Now.ToString("ddMMyy");
                            // Holds each processed store suffix followed by a dash, e.g. 01-02-.
                            // It stops a store from being composed once per block file, and it is
                            // later passed to EliminarFicherosHex.
                            string modulos = string.Empty;
                            for (int i = 0; i < ficherosHEX.Length; i++)
                            {
                                string rutaFicheroEscrituraError = Convert.ToString(ficherosHEX[i]);
                                // Takes the two characters at index 11 of the file name as the
                                // store suffix. This lands on the suffix only when the combined
                                // name plus the five-character _Bnn_ tag is 11 characters long. A
                                // name shorter than 13 characters throws
                                // ArgumentOutOfRangeException.
                                string modulo = Path.GetFileName(rutaFicheroEscrituraError).Substring(11, 2);
                                if (!modulos.Contains(modulo))
                                {
                                    modulos += modulo + "-";

                                    //Lectura y escritura de los datos del modulo correspondiente
                                    int iModulo = 0;
                                    // A non-numeric suffix leaves iModulo at 0, and the header is
                                    // still written with that value.
                                    int.TryParse(modulo, out iModulo);
                                    // Each store's section of the combined file starts with its
                                    // header. Every AddLineaFicheroHex call here is paired with a
                                    // CerrarFichero call, the same way the block generators hand
                                    // over the shared writer.
                                    string strCabecera = ObtenerCabeceraFicheroFinDiaMitevia(iModulo, dia, controlMessageChar);
                                    AddLineaFicheroHex(ficheroExportacion.lstError, strCabecera);
                                    CerrarFichero();

                                    // Block file names are rebuilt from the found file's folder,
                                    // the combined name, the block tag and the store suffix. This
                                    // way B01 to B05 are always appended in this fixed order,
                                    // whatever order GetFiles returned. The last argument to
                                    // ObtenerMensajes is different for each block.
                                    String strB01 = Path.GetDirectoryName(rutaFicheroEscrituraError) + @"\" + ficheroFinDiaMitevia + "_B01_" + modulo;
                                    strCabecera = ObtenerMensajes(strB01, controlMessageChar, 6);
                                    AddLineaFicheroHex(ficheroExportacion.lstError, strCabecera);
                                    CerrarFichero();

                                    String strB02 = Path.GetDirectoryName(rutaFicheroEscrituraError) + @"\" + ficheroFinDiaMitevia + "_B02_" + modulo;
                                    strCabecera = ObtenerMensajes(strB02, controlMessageChar, 3);
                                    AddLineaFicheroHex(ficheroExportacion.lstError, strCabecera);
                                    CerrarFichero();

                                    String strB03 = Path.GetDirectoryName(rutaFicheroEscrituraError) + @"\" + ficheroFinDiaMitevia + "_B03_" + modulo;
                                    strCabecera = ObtenerMensajes(strB03, controlMessageChar, 3);
                                    AddLineaFicheroHex(ficheroExportacion.lstError, strCabecera);
                                    CerrarFichero();

                                    // The B04 and B05 names are built the same way, although this
                                    // method generates only B01 to B03.
                                    String strB04 = Path.GetDirectoryName(rutaFicheroEscrituraError) + @"\" + ficheroFinDiaMitevia + "_B04_" + modulo;
                                    strCabecera = ObtenerMensajes(strB04, controlMessageChar, 5);
                                    AddLineaFicheroHex(ficheroExportacion.lstError, strCabecera);
                                    CerrarFichero();

                                    String strB05 = Path.GetDirectoryName(rutaFicheroEscrituraError) + @"\" + ficheroFinDiaMitevia + "_B05_" + modulo;
                                    strCabecera = ObtenerMensajes(strB05, controlMessageChar, 7);
                                    AddLineaFicheroHex(ficheroExportacion.lstError, strCabecera);
                                    CerrarFichero();
                                }
                            }

                            // Logged once, after every store has been composed.
                            LogApl.GuardaLog("(RGI) ---" + ficheroFinDiaMitevia + " generado");

                            //Eliminar los ficheros HEX
                            EliminarFicherosHex(modulos);

                            // exportacion ftp
                            foreach (DataRow dr in dtSitiosFtpExport.Rows)
                            {
                                // Only export sites whose upper-cased ExportName starts with the
                                // combined file's name receive the file. The name itself is
                                // compared unchanged, so it matches only if its letters are upper
                                // case.
                                if (Convert.ToString(dr["ExportName"]).ToUpper().StartsWith(ficheroFinDiaMitevia))
                                {
                                    string pathFileExport = Convert.ToString(dr["Path_File"]);// path del fichero destino (FTP)
                                    // The site row is looked up again by its destination
                                    // Path_File, and a copy is made only when that lookup finds a
                                    // row.
                                    DataRow drSitioFtp = ObtenerLineaSitioFtp(dtSitiosFtpExport, pathFileExport);
                                    //Si hay linea de sitio de exportacion y ha entrado en el ciclo, es que hay que exportar por FTP
                                    int idCarpeta = 0;
                                    if (drSitioFtp != null)
                                    {
                                        // A missing or non-numeric IdCarpetaLocal gives folder 0,
                                        // so the file is staged in the subfolder named 0.
                                        int.TryParse(Convert.ToString(drSitioFtp["IdCarpetaLocal"]), out idCarpeta);
                                        // The local folder for each site is created on demand. The
                                        // File.Copy below overwrites a file already staged there.
                                        if (!Directory.Exists(pathFtpExportTicketCompleto + @"\" + idCarpeta))
                                            Directory.CreateDirectory(pathFtpExportTicketCompleto + @"\" + idCarpeta);
                                        //Copiar el fichero a la carpeta de exportacion ftp
                                        File.Copy(pathFicheroHex + @"\" + ficheroFinDiaMitevia, pathFtpExportTicketCompleto + @"\" + idCarpeta + @"\" + ficheroFinDiaMitevia, true);
                                        // Records that at least one copy was staged for FTP
                                        // upload.
                                        avisoSubirFtp = true;
                                    }
                                }
                            }

                            //Eliminar el fichero de fin de dia generado
                            if (File.Exists(pathFicheroHex + @"\" + ficheroFinDiaMitevia))
                                File.Delete(pathFicheroHex + @"\" + ficheroFinDiaMitevia);
                        }
                    }
                    // The marker file in the startup folder is deleted whenever the three
                    // conditions held, even if the block folder could not be found or no block
                    // files existed.
                    string archiNoTrozos = System.Windows.Forms.Application.StartupPath + @"\enddayok.txt";
                    if (File.Exists(archiNoTrozos))
                        File.Delete(archiNoTrozos);
                }
            }
            catch (Exception ex)
            {
                // Logged before rethrowing so the combined file's name appears in the application
                // log.
                LogApl.GuardaLog("(RGI-E) Salgo de generar fichero " + ficheroFinDiaMitevia + ". Error: " + ex.Message);
                // Rethrowing passes the failure on to the caller after it has been logged.
                throw ex;
            }
        }
        #region "B01"
        /// <summary>
        /// Returns the newest end-of-day id, using AccesoDatosGenerico.Connection rather than
        /// ConexionExportacionFicheros. If the table is empty, MAX yields NULL, which cannot become
        /// an int, so the conversion throws.
        /// </summary>
        private int ObtenerUltimoFinDia()
        {
            string query = "SELECT MAX(IdFinDeDia) FROM dat_fin_de_dia;";
            return Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, query).ToString());
        }

        /// <summary>
        /// Totals the valid ticket lines of one end of day per store, section and scale group: line
        /// count, summed Importe and summed weight. Only tickets with Tipo 'T' and lines with
        /// EstadoLinea 0 count, and the join on the master scale adds b.Grupo. There is no ORDER
        /// BY, so rows for one store need not be adjacent.
        /// </summary>
        private DataTable ObtenerTablaB01(int idFinDia)
        {
            string query = "SELECT COUNT(l.IdLineaTicket) as NumLineas, c.IdTienda, l.IdSeccion, SUM(l.Importe) as Importe, SUM(l.PesoUnitarioEntreMilParaPesados) as PesoUnitarioEntreMilParaPesados, b.Grupo " +
                           "FROM dat_ticket_cabecera c INNER JOIN dat_ticket_linea l " +
                           "ON(c.IdEmpresa = l.IdEmpresa AND c.IdTienda = l.IdTienda AND c.IdBalanzaMaestra = l.IdBalanzaMaestra AND c.IdBalanzaEsclava = l.IdBalanzaEsclava AND c.TipoVenta = l.TipoVenta AND c.IdTicket = l.IdTicket) " +
                           "INNER JOIN dat_balanza b ON(c.IdEmpresa = b.IdEmpresa) AND(c.IdTienda = b.IdTienda) AND(c.IdBalanzaMaestra = b.IdBalanza) " +
                           "WHERE c.SerieLIdFinDeDia = " + idFinDia + " and c.Tipo = 'T' and l.EstadoLinea = 0 " +
                           "GROUP BY c.IdTienda, l.IdSeccion, b.Grupo;";
            return AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, query).Tables[0];
        }

        /// <summary>
        /// Counts distinct tickets for one store and section, with one row per master scale; the
        /// caller adds the rows. Because of this grouping, a ticket id that appears on two scales
        /// is counted twice, e.g. 12 on scale 1 plus 5 on scale 2 gives 17.
        /// </summary>
        private DataTable ObtenerTablaB01NumeroTickets(int idFinDia, int idTienda, int idSeccion)
        {
            string query = "SELECT COUNT(DISTINCT(c.IdTicket)) as NumTickets, c.IdBalanzaMaestra " +
                "FROM dat_ticket_cabecera c INNER JOIN dat_ticket_linea l ON(c.IdEmpresa = l.IdEmpresa AND c.IdTienda = l.IdTienda AND c.IdBalanzaMaestra = l.IdBalanzaMaestra " +
                "AND c.IdBalanzaEsclava = l.IdBalanzaEsclava AND c.TipoVenta = l.TipoVenta AND c.IdTicket = l.IdTicket) " +
                "WHERE c.SerieLIdFinDeDia = " + idFinDia + " and c.Tipo = 'T' and l.EstadoLinea = 0 AND c.IdTienda = " + idTienda + " AND l.IdSeccion = " + idSeccion + " GROUP BY c.IdBalanzaMaestra;";
            return AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, query).Tables[0];
        }

        /// <summary>
        /// Writes one B01 line per row of ObtenerTablaB01 into a file per store, named with the
        /// formatted store number. A change of store closes the current writer and opens the next
        /// store's file for append. So if a store's rows come in two runs, the second run adds to
        /// the same file instead of replacing it.
        /// </summary>
        private void GenerarFicheroB01(int idFinDia, string pathTicketsH)
        {
            // iTiendaAux starts at 0, so the first row whose store is not 0 opens a file.
            int idTienda = 0;
            int iTiendaAux = 0;
            string sTienda = string.Empty;
            string linea = string.Empty;            

            foreach (DataRow dr in ObtenerTablaB01(idFinDia).Rows)
            {
                // A non-numeric IdTienda parses as 0 and is then treated as the same store as the
                // initial value.
                int.TryParse(Convert.ToString(dr["IdTienda"]), out idTienda);
                if (idTienda != iTiendaAux)
                {
                    // cerramos el fichero anterior
                    CerrarFichero();

                    sTienda = FuncionesComunes.FormateaNumero(idTienda, 2);
                    string pathFichTienda = pathTicketsH + @"\" + ficheroFinDiaMitevia + "_B01_" + sTienda;

                    // A new writer is opened only when exportWriter is null after CerrarFichero;
                    // if the field were still set, lines would keep going to the previous store's
                    // file. The encoding is the ANSI code page of the current thread's culture.
                    if (exportWriter == null)
                        exportWriter = new StreamWriter(pathFichTienda, true, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                    iTiendaAux = idTienda;
                }

                //Tipo de tarea
                linea = TransformarValorMiteviaAHexadecimal("", "B01");

                //Nuemro de modulo
                linea += TransformarValorMiteviaAHexadecimal("", sTienda);

                //Fecha del fin de dia
                DateTime fecha = DateTime.Now;
                // The date is read from the clock for every line rather than from the end-of-day
                // record.
                string sFechaActual = fecha.ToString("ddMMyy");
                linea += TransformarValorMiteviaAHexadecimal("", sFechaActual);

                //Numero de tienda
                linea += TransformarValorMiteviaAHexadecimal("", sTienda);

                //Para formatear los datos seran necesarios algunos valores intermedios
                int idGrupo = 0;
                // A missing or non-numeric Grupo becomes 0 before it is formatted.
                int.TryParse(Convert.ToString(dr["Grupo"]), out idGrupo);
                string strValor;

                //Línea de código TOP1 del grupo de familias
                strValor = FuncionesComunes.FormateaNumero(idGrupo, 2);
                // Only the second character of the formatted group is kept, e.g. a formatted 03
                // gives 3. A formatted result shorter than two characters throws.
                linea += TransformarValorMiteviaAHexadecimal("", strValor.Substring(1,1));

                int idSeccion = 0;
                string strSeccion = string.Empty;
                int.TryParse(Convert.ToString(dr["IdSeccion"]), out idSeccion);
                // Converts the internal section id to the client's section code through
                // dtSeccionesEquivalentes, with 3 as the width argument.
                strSeccion = FuncionesComunes.ObtenerSeccionCliente(idSeccion, 3, dtSeccionesEquivalentes);

                //Código de sección
                linea += TransformarValorMiteviaAHexadecimal("", strSeccion);

                //Código de línea de código de dos líneas
                linea += TransformarValorMiteviaAHexadecimal("", "000");

                //Código de línea de código de tres líneas
                linea += TransformarValorMiteviaAHexadecimal("", "0000");

                //Numero de tickets
                int iNumTickets = 0;
                // The ticket count filters only by store and section. Because B01 rows are also
                // split by scale group, a store and section that appear under two groups get the
                // same full count on both lines.
                DataTable dtNumTickets = ObtenerTablaB01NumeroTickets(idFinDia, idTienda, idSeccion);
                if (dtNumTickets.Rows.Count > 0)
                {
                    foreach (DataRow drBalanza in dtNumTickets.Rows)
                    {
                        int auxTiendaNumTickets = 0;
                        int.TryParse(Convert.ToString(drBalanza["NumTickets"]), out auxTiendaNumTickets);
                        iNumTickets = iNumTickets + auxTiendaNumTickets;
                    }
                }
                // The summed ticket count is formatted to width 7 before encoding.
                strValor = FuncionesComunes.FormateaNumero(iNumTickets, 7);
                linea += TransformarValorMiteviaAHexadecimal("C", strValor);

                //Numero de articulos
                int numArticulos = 0;
                // NumLineas is COUNT of ticket lines, so each sold line counts as one article
                // whatever its quantity.
                int.TryParse(Convert.ToString(dr["NumLineas"]), out numArticulos);
                strValor = FuncionesComunes.FormateaNumero(numArticulos, 9);
                linea += TransformarValorMiteviaAHexadecimal("C", strValor);

                decimal peso = 0;                
                decimal.TryParse(Convert.ToString(dr["PesoUnitarioEntreMilParaPesados"]), out peso);
                // Weight is multiplied by 1000 and converted with Convert.ToInt32, which rounds
                // halves to even and throws OverflowException outside the int range. The absolute
                // value is then written in 11 positions, e.g. 2.3456 gives 2345.6 and becomes
                // 2346.
                strValor = FuncionesComunes.FormateaNumero(Math.Abs(Convert.ToInt32(peso * Convert.ToDecimal(Math.Pow(10, 3)))), 11);
                linea += TransformarValorMiteviaAHexadecimal("C", strValor);

                decimal iImporte = 0;
                decimal.TryParse(Convert.ToString(dr["Importe"]), out iImporte);               
                // The amount is scaled to hundredths the same way and written without sign in 9
                // positions, e.g. 123.45 gives 12345; a negative total is written as its
                // magnitude.
                strValor = FuncionesComunes.FormateaNumero(Math.Abs(Convert.ToInt32(iImporte * Convert.ToDecimal(Math.Pow(10, 2)))), 9);
                linea += TransformarValorMiteviaAHexadecimal("C", strValor);

                // One encoded line per store, section and group row.
                exportWriter.WriteLine(linea);
            }
            // Closing after the last row lets GenerarFicheroB02 open its own file through the same
            // exportWriter field.
            CerrarFichero();
        }
        #endregion

        #region "B02"
        /// <summary>
        /// Groups per store, seller and section without separating return lines, so returns would
        /// net into sales. GenerarFicheroB02 calls ObtenerTablaB02, not this query.
        /// </summary>
        private DataTable ObtenerTablaB02_Anterior(int idFinDia)
        {
            string query = "SELECT COUNT(l.IdLineaTicket) as NumLineas, c.IdTienda, c.IdVendedor, l.IdSeccion, SUM(l.Importe) as Importe, SUM(l.PesoUnitarioEntreMilParaPesados) as PesoUnitarioEntreMilParaPesados " +
                 "FROM dat_ticket_cabecera c INNER JOIN dat_ticket_linea l " +
                 "ON(c.IdEmpresa = l.IdEmpresa AND c.IdTienda = l.IdTienda AND c.IdBalanzaMaestra = l.IdBalanzaMaestra AND c.IdBalanzaEsclava = l.IdBalanzaEsclava AND c.TipoVenta = l.TipoVenta AND c.IdTicket = l.IdTicket) " +
                 "WHERE c.SerieLIdFinDeDia = " + idFinDia + " and c.Tipo = 'T' and l.EstadoLinea = 0 " +
                 "GROUP BY c.IdTienda, c.IdVendedor, l.IdSeccion;";
            return AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, query).Tables[0];
        }

        /// <summary>
        /// Uses the same filters as B01, but also groups by seller and by ComportamientoDevolucion,
        /// so return lines arrive as separate rows. The ORDER BY is needed: GenerarFicheroB02
        /// merges consecutive rows with the same store, seller and section, and within one
        /// combination the lower ComportamientoDevolucion rows come first.
        /// </summary>
        private DataTable ObtenerTablaB02(int idFinDia)
        {
            // El criterio se cambió para tener en cuenta si una línea es de devolucion, 
            // porque las líneas de devolución las tienen que computar de forma inversa:
            //      - En las líneas devolucion computan menos en el importe.
            //      - En las líneas devolucion computan menos en el peso.
            //      - En las líneas devolucion computan menos en el numero de ventas.
            string query = "SELECT COUNT(l.IdLineaTicket) as NumLineas, c.IdTienda, c.IdVendedor, l.IdSeccion, SUM(l.Importe) as Importe, SUM(l.PesoUnitarioEntreMilParaPesados) as PesoUnitarioEntreMilParaPesados, l.ComportamientoDevolucion " +
                 "FROM dat_ticket_cabecera c INNER JOIN dat_ticket_linea l " +
                 "ON(c.IdEmpresa = l.IdEmpresa AND c.IdTienda = l.IdTienda AND c.IdBalanzaMaestra = l.IdBalanzaMaestra AND c.IdBalanzaEsclava = l.IdBalanzaEsclava AND c.TipoVenta = l.TipoVenta AND c.IdTicket = l.IdTicket) " +
                 "WHERE c.SerieLIdFinDeDia = " + idFinDia + " and c.Tipo = 'T' and l.EstadoLinea = 0 " +
                 "GROUP BY c.IdTienda, c.IdVendedor, l.IdSeccion, l.ComportamientoDevolucion ORDER BY c.IdTienda, c.IdVendedor, l.IdSeccion, l.ComportamientoDevolucion;";
            return AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, query).Tables[0];
        }

        /// <summary>
        /// Like the B01 ticket count but also filtered by seller. It does not split by
        /// ComportamientoDevolucion, so sale and return tickets of the combination are counted
        /// together.
        /// </summary>
        private DataTable ObtenerTablaB02NumeroTickets(int idFinDia, int idTienda, int idVendedor, int idSeccion)
        {
            string query = "SELECT COUNT(DISTINCT(c.IdTicket)) as NumTickets, c.IdBalanzaMaestra " +
                "FROM dat_ticket_cabecera c INNER JOIN dat_ticket_linea l ON(c.IdEmpresa = l.IdEmpresa AND c.IdTienda = l.IdTienda AND c.IdBalanzaMaestra = l.IdBalanzaMaestra " +
                "AND c.IdBalanzaEsclava = l.IdBalanzaEsclava AND c.TipoVenta = l.TipoVenta AND c.IdTicket = l.IdTicket) " +
                "WHERE c.SerieLIdFinDeDia = " + idFinDia + " and c.Tipo = 'T' and l.EstadoLinea = 0 AND c.IdTienda = " + idTienda + " AND IdVendedor = " + idVendedor + " AND l.IdSeccion = " + idSeccion + " GROUP BY c.IdBalanzaMaestra;";
            return AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, query).Tables[0];
        }

        /// <summary>
        /// Works in two passes. First it folds the query rows into one accumulator row per store,
        /// seller and section in a local DataTable; then it writes one B02 line per accumulator
        /// into a file per store. An empty query writes nothing and opens no file.
        /// </summary>
        private void GenerarFicheroB02(int idFinDia, string pathTicketsH)
        {
            int idTienda = 0;
            int iTiendaAux = 0;

            int idVendedor = 0;
            int iVendedorAux = 0;

            int idSeccion = 0;
            int iSeccionAux = 0;

            string sTienda = string.Empty;
            string linea = string.Empty;

            // Obtener la fila con la tabla agrupada tras leer de la base de datos (En la comparacion)
            DataTable dtLineasBBDD = ObtenerTablaB02(idFinDia);

            // Every step, including the closing CerrarFichero, runs only when there are rows.
            if (dtLineasBBDD.Rows.Count > 0)
            {
                // Crear una tabla auxiliar solo donde se almacenan las lineas de forma correcta (Se usara al final para generar el fichero)
                DataTable dt = new DataTable();
                dt.Columns.Add("IdTienda", typeof(int));
                dt.Columns.Add("sFecha");
                dt.Columns.Add("IdVendedor", typeof(int));
                dt.Columns.Add("ImporteBruto", typeof(decimal));
                dt.Columns.Add("ImporteLineasDevolucion", typeof(decimal));
                dt.Columns.Add("Importe", typeof(decimal));
                dt.Columns.Add("NumTickets", typeof(int));
                dt.Columns.Add("NumLineas", typeof(int));
                dt.Columns.Add("Peso", typeof(decimal));
                dt.Columns.Add("NumLineasDevolucion", typeof(int));
                dt.Columns.Add("IdSeccion", typeof(int));

                #region "Caso funcionamiento Mitevia"

                // Comprobacion del criterio de las devoluciones
                DataRow drAux = null;
                foreach (DataRow dr in dtLineasBBDD.Rows)
                {
                    int.TryParse(Convert.ToString(dr["IdTienda"]), out idTienda);
                    DateTime fecha = DateTime.Now;
                    string sFechaActual = fecha.ToString("ddMMyy");
                    int.TryParse(Convert.ToString(dr["IdVendedor"]), out idVendedor);
                    int.TryParse(Convert.ToString(dr["IdSeccion"]), out idSeccion);

                    // Las lineas de devolución se reconocen porque el comportamiento de devolucion (De la fila agrupada antes) es mayor o igual a 10,
                    // que es el valor del incremento en el campo vendido cuando la seccion de 3 lineas es del subgrupo 6 (Reciclado)
                    int iComportamientoDevolucion = 0;
                    int.TryParse(Convert.ToString(dr["ComportamientoDevolucion"]), out iComportamientoDevolucion);
                    // A new accumulator starts whenever any of the three keys differs from the
                    // previous row. Because the query orders by these keys, each combination
                    // arrives as one run, and all its rows fold into the current drAux.
                    if (idTienda != iTiendaAux || idVendedor != iVendedorAux || idSeccion != iSeccionAux)
                    {
                        // Creacion de la fila auxiliar
                        drAux = dt.NewRow();
                        drAux["IdTienda"] = idTienda;
                        drAux["sFecha"] = sFechaActual;
                        drAux["IdVendedor"] = idVendedor;
                        drAux["IdSeccion"] = idSeccion;
                        drAux["ImporteBruto"] = 0;
                        drAux["ImporteLineasDevolucion"] = 0;
                        drAux["Importe"] = 0;
                        drAux["NumTickets"] = 0;
                        drAux["NumLineas"] = 0;
                        drAux["Peso"] = 0;
                        drAux["NumLineasDevolucion"] = 0;

                        // Añadimos la nueva fila con el idTienda y el idVendedor
                        dt.Rows.Add(drAux);
                    }
                    // Example for one combination: a sale row with Importe 50.00, 4 lines and
                    // weight 1.2, then a return row with Importe -8.00, 1 line and weight -0.3.
                    // The result is ImporteBruto 58.00, ImporteLineasDevolucion 8.00, Importe
                    // 42.00, NumLineas 5, NumLineasDevolucion 1 and Peso 0.9.
                    if(iComportamientoDevolucion >= 10)
                    {
                        // Caso que sea devolucion y se resten los valores, sabiendo que previamente en el fichero han puesto valores negativos se guarde el valor en positivo y se opere con esos valores
                        decimal dImporte = 0;
                        decimal.TryParse(Convert.ToString(dr["Importe"]), out dImporte);
                        // Math.Abs makes the return totals non-negative whatever sign was stored,
                        // so subtracting them below can only lower the net amount.
                        dImporte = Math.Abs(dImporte);
                        int iNumLineas = 0;
                        int.TryParse(Convert.ToString(dr["NumLineas"]), out iNumLineas);
                        decimal dPeso = 0;
                        decimal.TryParse(Convert.ToString(dr["PesoUnitarioEntreMilParaPesados"]), out dPeso);
                        dPeso = Math.Abs(dPeso);

                        #region "Asignar valores en drAux"

                        // ImporteBruto
                        decimal dIB = 0;
                        decimal.TryParse(Convert.ToString(drAux["ImporteBruto"]), out dIB);
                        // Returns add to the gross amount, so ImporteBruto is sales plus returns,
                        // not sales alone.
                        drAux["ImporteBruto"] = dIB + dImporte;

                        // ImporteLineasDevolucion
                        decimal dILD = 0;
                        decimal.TryParse(Convert.ToString(drAux["ImporteLineasDevolucion"]), out dILD);
                        drAux["ImporteLineasDevolucion"] = dILD + dImporte;

                        // Importe Neto
                        decimal dI = 0;
                        decimal.TryParse(Convert.ToString(drAux["Importe"]), out dI);
                        drAux["Importe"] = dI - dImporte;

                        // Numero de Tickets
                        int iNT = 0;
                        int.TryParse(Convert.ToString(drAux["NumTickets"]), out iNT);
                        // Tickets are counted once per combination, because the query already
                        // covers sale and return tickets together; later rows of the same run see
                        // a nonzero count and skip it. A count of 0 is queried again on the next
                        // row and gives 0 again.
                        if (iNT == 0)
                        {
                            // Obtener el numero de tickets
                            int iTicketsNum = 0;
                            DataTable dtNumTickets = ObtenerTablaB02NumeroTickets(idFinDia, idTienda, idVendedor, idSeccion);
                            if (dtNumTickets.Rows.Count > 0)
                            {
                                foreach (DataRow drBalanza in dtNumTickets.Rows)
                                {
                                    int auxTiendaNumTickets = 0;
                                    int.TryParse(Convert.ToString(drBalanza["NumTickets"]), out auxTiendaNumTickets);
                                    iTicketsNum = iTicketsNum + auxTiendaNumTickets;
                                }
                            }
                            drAux["NumTickets"] = iTicketsNum;
                        }

                        // Numero de lineas
                        int iNL = 0;
                        int.TryParse(Convert.ToString(drAux["NumLineas"]), out iNL);
                        // Return lines count in NumLineas and also in NumLineasDevolucion.
                        drAux["NumLineas"] = iNL + iNumLineas;

                        // Peso
                        decimal dN = 0;
                        decimal.TryParse(Convert.ToString(drAux["Peso"]), out dN);
                        // Return weight is subtracted as a magnitude, so it reduces Peso.
                        drAux["Peso"] = dN - dPeso;

                        // Numero de lineas de devolucion
                        int iNLR = 0;
                        int.TryParse(Convert.ToString(drAux["NumLineasDevolucion"]), out iNLR);
                        drAux["NumLineasDevolucion"] = iNLR + iNumLineas;

                        #endregion
                    }
                    else
                    {
                        // Importe
                        decimal dI = 0;
                        // Sale rows add their signed amount to both the gross and net amounts, and
                        // add their lines and weight to the totals; the return counters stay as
                        // they were.
                        decimal.TryParse(Convert.ToString(dr["Importe"]), out dI);

                        // Numero de lineas
                        int iNL = 0;
                        int.TryParse(Convert.ToString(dr["NumLineas"]), out iNL);

                        // Peso
                        decimal dN = 0;
                        decimal.TryParse(Convert.ToString(dr["PesoUnitarioEntreMilParaPesados"]), out dN);

                        #region "Asignar valores en drAux"

                        // ImporteBruto
                        decimal dIB = 0;
                        decimal.TryParse(Convert.ToString(drAux["ImporteBruto"]), out dIB);
                        drAux["ImporteBruto"] = dIB + dI;

                        // Importe
                        decimal dIA = 0;
                        decimal.TryParse(Convert.ToString(drAux["Importe"]), out dIA);
                        drAux["Importe"] = dIA + dI;

                        // Numero de Tickets
                        int iNT = 0;
                        int.TryParse(Convert.ToString(drAux["NumTickets"]), out iNT);
                        if (iNT == 0)
                        {
                            // Obtener el numero de tickets
                            int iTicketsNum = 0;
                            DataTable dtNumTickets = ObtenerTablaB02NumeroTickets(idFinDia, idTienda, idVendedor, idSeccion);
                            if (dtNumTickets.Rows.Count > 0)
                            {
                                foreach (DataRow drBalanza in dtNumTickets.Rows)
                                {
                                    int auxTiendaNumTickets = 0;
                                    int.TryParse(Convert.ToString(drBalanza["NumTickets"]), out auxTiendaNumTickets);
                                    iTicketsNum = iTicketsNum + auxTiendaNumTickets;
                                }
                            }
                            drAux["NumTickets"] = iTicketsNum;
                        }

                        // Numero de lineas
                        int iNL2 = 0;
                        int.TryParse(Convert.ToString(drAux["NumLineas"]), out iNL2);
                        drAux["NumLineas"] = iNL2 + iNL;

                        // Peso
                        decimal dN2 = 0;
                        decimal.TryParse(Convert.ToString(drAux["Peso"]), out dN2);
                        drAux["Peso"] = dN2 + dN;

                        #endregion
                    }

                    // El que ha ido entrando en el foreach va actualizando los valores de estas variables, necesarias para comparar en la siguiente iteracion
                    iTiendaAux = idTienda;
                    // The remembered keys are compared with the next row to decide whether it
                    // continues the same accumulator.
                    iVendedorAux = idVendedor;
                    iSeccionAux = idSeccion;
                }

                #endregion

                // Reset so that the write pass opens a file for the first store. Accumulators keep
                // the query's store order, so each store's lines are written in a single run.
                iTiendaAux = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    int.TryParse(Convert.ToString(dr["IdTienda"]), out idTienda);
                    if (idTienda != iTiendaAux)
                    {
                        // cerramos el fichero anterior
                        CerrarFichero();

                        sTienda = FuncionesComunes.FormateaNumero(idTienda, 2);
                        string pathFichTienda = pathTicketsH + @"\" + ficheroFinDiaMitevia + "_B02_" + sTienda;

                        //Abrimos el fichero para append
                        if (exportWriter == null)
                            exportWriter = new StreamWriter(pathFichTienda, true, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                        iTiendaAux = idTienda;
                    }

                    string strIdVendedor = string.Empty;
                    int.TryParse(Convert.ToString(dr["IdVendedor"]), out idVendedor);

                    string strSeccion = string.Empty;
                    int.TryParse(Convert.ToString(dr["IdSeccion"]), out idSeccion);

                    linea = TransformarValorMiteviaAHexadecimal("", "B02");
                    linea += TransformarValorMiteviaAHexadecimal("", sTienda);
                    DateTime fecha = DateTime.Now;
                    string sFechaActual = fecha.ToString("ddMMyy");
                    linea += TransformarValorMiteviaAHexadecimal("", sFechaActual);
                    linea += TransformarValorMiteviaAHexadecimal("", sTienda);
                    // The seller id is formatted by FormateaTextoConCeros to width 3.
                    strIdVendedor = FuncionesComunes.FormateaTextoConCeros(Convert.ToString(idVendedor), 3);
                    linea += TransformarValorMiteviaAHexadecimal("", strIdVendedor);
                    // A fixed block of zeros sits between the seller and the amount fields.
                    linea += TransformarValorMiteviaAHexadecimal("", "000000000000000000000000000000");

                    // Importe
                    decimal iImporteBruto = 0;
                    string strValor;
                    decimal.TryParse(Convert.ToString(dr["ImporteBruto"]), out iImporteBruto);                    
                    // Gross, return and net amounts are each scaled to hundredths and written
                    // without sign in 9 positions. Because of Math.Abs, a net of -3.50, when
                    // returns exceed sales, is written as 350.
                    strValor = FuncionesComunes.FormateaNumero(Math.Abs(Convert.ToInt32(iImporteBruto * Convert.ToDecimal(Math.Pow(10, 2)))), 9);
                    linea += TransformarValorMiteviaAHexadecimal("C", strValor);

                    decimal iImporteLinDevolucion = 0;
                    decimal.TryParse(Convert.ToString(dr["ImporteLineasDevolucion"]), out iImporteLinDevolucion);
                    strValor = FuncionesComunes.FormateaNumero(Math.Abs(Convert.ToInt32(iImporteLinDevolucion * Convert.ToDecimal(Math.Pow(10, 2)))), 9);
                    linea += TransformarValorMiteviaAHexadecimal("C", strValor);

                    decimal iImporte = 0;
                    decimal.TryParse(Convert.ToString(dr["Importe"]), out iImporte);
                    strValor = FuncionesComunes.FormateaNumero(Math.Abs(Convert.ToInt32(iImporte * Convert.ToDecimal(Math.Pow(10, 2)))), 9);
                    linea += TransformarValorMiteviaAHexadecimal("C", strValor);

                    // Numero de Tickets
                    int iNumTickets = 0;
                    int.TryParse(Convert.ToString(dr["NumTickets"]), out iNumTickets);
                    strValor = FuncionesComunes.FormateaNumero(iNumTickets, 7);
                    linea += TransformarValorMiteviaAHexadecimal("C", strValor);

                    // Numero de lineas
                    int iNumLineas = 0;
                    int.TryParse(Convert.ToString(dr["NumLineas"]), out iNumLineas);
                    strValor = FuncionesComunes.FormateaNumero(iNumLineas, 9);
                    linea += TransformarValorMiteviaAHexadecimal("C", strValor);

                    // Peso
                    decimal iNumMetros = 0;
                    decimal.TryParse(Convert.ToString(dr["Peso"]), out iNumMetros);
                    // Weight is scaled by 1000 into 11 positions. Convert.ToInt32 rounds halves to
                    // even and throws OverflowException outside the int range.
                    strValor = FuncionesComunes.FormateaNumero(Convert.ToInt32(iNumMetros * Convert.ToDecimal(Math.Pow(10, 3))), 11);
                    linea += TransformarValorMiteviaAHexadecimal("C", strValor);

                    // Numero de lineas de devolucion
                    int iNumLineasRenegadas = 0;
                    int.TryParse(Convert.ToString(dr["NumLineasDevolucion"]), out iNumLineasRenegadas);
                    // The return line count gets 5 positions, fewer than the 9 used for all lines.
                    strValor = FuncionesComunes.FormateaNumero(iNumLineasRenegadas, 5);
                    linea += TransformarValorMiteviaAHexadecimal("C", strValor);

                    // A fixed zero field is passed with F, followed by the client section code as
                    // the last field of the line.
                    linea += TransformarValorMiteviaAHexadecimal("F", "00000");
                    strSeccion = FuncionesComunes.ObtenerSeccionCliente(idSeccion, 3, dtSeccionesEquivalentes);
                    linea += TransformarValorMiteviaAHexadecimal("", strSeccion);

                    // One encoded line per store, seller and section combination.
                    exportWriter.WriteLine(linea);
                }
                // Closed after the last accumulator so the next generator finds exportWriter free.
                CerrarFichero();
            }
        }
        #endregion

        #region "B03"
        /// <summary>
        /// Per store, article and scale group of the end of day, sums the amount, both weight
        /// columns and TaraFija, and returns the article's description, section and price with
        /// them. It uses the same ticket and line filters as the B01 and B02 queries.
        /// </summary>
        private DataTable ObtenerTablaB03(int idFinDia)
        {
            string query = "SELECT c.IdTienda, l.IdArticulo, l.Descripcion, l.IdSeccion, l.Precio, SUM(l.Importe) as Importe, SUM(l.PesoUnitarioEntreMilParaPesados) as PesoUnitarioEntreMilParaPesados, " +
                           "SUM(l.PesoUnitarioEntreMilParaUnitarios) as PesoUnitarioEntreMilParaUnitarios, SUM(l.TaraFija) as TaraFija, b.Grupo " +
                           "FROM dat_ticket_cabecera c INNER JOIN dat_ticket_linea l " +
                           "ON(c.IdEmpresa = l.IdEmpresa AND c.IdTienda = l.IdTienda AND c.IdBalanzaMaestra = l.IdBalanzaMaestra AND c.IdBalanzaEsclava = l.IdBalanzaEsclava AND c.TipoVenta = l.TipoVenta AND c.IdTicket = l.IdTicket) " +
                           "INNER JOIN dat_balanza b ON(c.IdEmpresa = b.IdEmpresa) AND(c.IdTienda = b.IdTienda) AND(c.IdBalanzaMaestra = b.IdBalanza) " +
                           "WHERE c.SerieLIdFinDeDia = " + idFinDia + " and c.Tipo = 'T' and l.EstadoLinea = 0 " +
                           "GROUP BY c.IdTienda, l.IdArticulo, b.Grupo;";
            return AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, query).Tables[0];
        }
        #endregion
        #endregion
    }
}   

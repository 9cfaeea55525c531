/*
 * Exports sales, animal-characteristic and traceability data from the database into text files,
 * and marks what it has written so later runs skip it. ExportarAFicheroBL0 walks ticket headers
 * and checks that each ticket has all its lines. It then appends fixed-width sale records to one
 * file per post and day, using existeLinea to avoid writing an identical record twice, and marks
 * the headers exported in batches. ExportarAFicheroBV writes one .inf record per modified animal
 * element and clears its modified flag. ExportarAFicheroTrazabilidad passes each unexported
 * element to ExportaTrazabilidad. GenerarFicherosFinesDia groups day-end rows by key, writes total
 * and article lines through every configured export, and collects one SQL batch that marks the
 * groups exported. Form state ties these methods together: ficheroExportacion (its configurations
 * and error list), the progress counters, and the export connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data;
using CommonClasses;
using GeneralIntegration;
using MySql.Data.MySqlClient;
using System.Threading;

/// <summary>
/// Namespace única para RGI
/// </summary>
namespace RGI
{
    /// <summary>
    /// Formulario principal del programa
    /// </summary>
    public partial class FrmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Exporta la información de ventas a un fichero según el diseño BalZone
        /// </summary>
        private int ExportarAFicheroBL0(GeneralIntegration.FileConfigExport dFileExport, DataTable dtCabeceras)
        {
            // Set to 1 as soon as one line whose EstadoLinea is not "1" is processed. It stays 0
            // when nothing was pending, and the catch block returns 0 even if some records were
            // already written.
            int resultado = 0;

            try
            {
                // Counts processed lines, not tickets, since the last database update. Each one
                // adds an OR clause to idProcesosExport, and at 500 the accumulated UPDATE is
                // executed and both are reset.
                int ticketsAProcesar = 0;
                // When fecha.asc holds a valid day and month, esFormatoGanadero switches every
                // file name in this run to use formatoGanadero instead of the ticket's own day and
                // month.
                bool esFormatoGanadero = false;
                string formatoGanadero = string.Empty;
                string idProcesosExport = string.Empty;
                // The ExportFecha folder under the start path is created if absent, so the
                // optional fecha.asc always has a known place to be read from.
                string folder = System.Windows.Forms.Application.StartupPath + @"\ExportFecha";
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                // Obtención de datos calculados a través del fichero fecha
                if (File.Exists(folder + @"\fecha.asc"))
                {
                    // Only the first line of fecha.asc is used, after trimming. If the file is
                    // absent, the ticket dates drive the names.
                    string line;
                    using (StreamReader srFecha = new StreamReader(folder + @"\fecha.asc", System.Text.Encoding.ASCII))
                    {
                        line = (srFecha.ReadLine() ?? string.Empty).Trim();
                    }
                    
                    // With 8 or more characters, digits 0-1 must be 1..31, digits 2-3 must be
                    // 1..12, and digits 4-7 must be above 1900. A non-numeric substring makes
                    // Convert.ToInt32 throw, which ends the whole export in the catch block.
                    if (line.Length >= 8)
                    {
                        if ((Convert.ToInt32(line.Substring(0, 2)) > 0 && Convert.ToInt32(line.Substring(0, 2)) < 32)
                            && (Convert.ToInt32(line.Substring(2, 2)) > 0 && Convert.ToInt32(line.Substring(2, 2)) < 13)
                            && (Convert.ToInt32(line.Substring(4, 4)) > 1900))
                        {
                            esFormatoGanadero = true;
                            // The day is kept as written and the month becomes one hex digit. For
                            // example, "07" followed by month 12 gives "07C", and month 10 gives
                            // "A", so the name keeps a fixed length.
                            formatoGanadero = line.Substring(0, 2) + Convert.ToInt32(line.Substring(2, 2)).ToString("X");
                        }
                    }
                    else if (line.Length >= 6)
                    {
                        // With only 6 or 7 characters, the same day and month checks apply but no
                        // year is required.
                        if (Convert.ToInt32(line.Substring(0, 2)) > 0 && Convert.ToInt32(line.Substring(0, 2)) < 32
                            && Convert.ToInt32(line.Substring(2, 2)) > 0 && Convert.ToInt32(line.Substring(2, 2)) < 13)
                        {
                            esFormatoGanadero = true;
                            formatoGanadero = line.Substring(0, 2) + Convert.ToInt32(line.Substring(2, 2)).ToString("X");
                        }   
                    }
                }

                DataRow drSitio = ObtenerLineaSitioFtp(dtSitiosFtpExport, dFileExport.PATH_FILE);
                int idCarpetaLocal = 0;
                if (drSitio != null)
                {
                    int.TryParse(Convert.ToString(drSitio["IdCarpetaLocal"]), out idCarpetaLocal);
                }
                // A null dtCabeceras makes the method load the headers itself through
                // ObtenerSQLCabeceras on the export connection.
                if (dtCabeceras == null)
                {
                    string query = ObtenerSQLCabeceras();
                    dtCabeceras = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, query).Tables[0];
                }

                if (dtCabeceras.Rows.Count > 0)
                {
                    foreach (DataRow drCabecera in dtCabeceras.Rows)
                    {
                        int numLineas = 0;
                        // NumLineas is the line count recorded on the header. If it cannot be
                        // parsed it becomes 0, which never matches a non-empty result, so the
                        // ticket is reported as incomplete.
                        int.TryParse(Convert.ToString(drCabecera["NumLineas"]), out numLineas);

                        // Builds filter clauses, each starting with "and", that pin the ticket by
                        // IdTicket, NumTicket and the master and slave balance ids.
                        // ObtenerLineasTicket turns them into the line query.
                        string condiciones = "and c.IdTicket = " + Convert.ToString(drCabecera["IdTicket"]) + " and c.NumTicket = "
                                + Convert.ToString(drCabecera["NumTicket"]) + " and c.IdBalanzaMaestra = "
                                + Convert.ToString(drCabecera["IdBalanzaMaestra"]) + " and c.IdBalanzaEsclava = " + Convert.ToString(drCabecera["IdBalanzaEsclava"]);

                        string selectLineasVenta = ObtenerLineasTicket(condiciones);
                        DataTable drLineasVenta = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, selectLineasVenta).Tables[0];
                        int numLineasFicheroVenta = drLineasVenta.Rows.Count;

                        // A ticket is exported only when the lines found are positive in number
                        // and equal NumLineas. Partial tickets fall to the else branch and are
                        // neither written nor marked.
                        if (numLineasFicheroVenta == numLineas && numLineasFicheroVenta > 0)
                        {
                            int dir = int.MinValue;
                            int puesto = int.MinValue;
                            int.TryParse(Convert.ToString(drCabecera["DireccionLogica"]), out dir);
                            // The post is half the logical address, using integer division: 7
                            // gives 3 and 8 gives 4. An unparseable DireccionLogica gives 0,
                            // because TryParse overwrites the int.MinValue start value.
                            puesto = dir / 2;

                            DateTime fVenta = DateTime.MinValue;
                            // An unparseable Fecha leaves DateTime.MinValue, which yields day "01"
                            // and month "1" in the name and year 0001 in the record.
                            DateTime.TryParse(Convert.ToString(drCabecera["Fecha"]), out fVenta);
                            string diaTicket = fVenta.Day.ToString("00");
                            // The month is written as a single hex digit, so months 10 to 12
                            // become A to C.
                            string mesTicket = fVenta.Month.ToString("X");

                            string nombreFichero = string.Empty;
                            if (esFormatoGanadero)
                            {
                                // Usado para el formato ganadero  "BL0XXPPMM.TOT", donde XX es el puesto, PP es el día del mes, MM el mes
                                nombreFichero = "BL0" + puesto.ToString("00") + formatoGanadero + ".TOT";
                            }
                            else
                            {
                                // For example, post 3, ticket day 7 and month 11 give "BL0" + "03"
                                // + "07" + "B" + ".TOT" = "BL00307B.TOT".
                                nombreFichero = "BL0" + puesto.ToString("00") + diaTicket + mesTicket + ".TOT";
                            }
                            string carpeta = dFileExport.PATH_FILE.StartsWith("ftp://") ? pathFtpExportLinea + "\\" + idCarpetaLocal : dFileExport.PATH_FILE;
                            if (!Directory.Exists(carpeta))
                            {
                                Directory.CreateDirectory(carpeta);
                            }
                            // The trailing backslash is needed because the file name is
                            // concatenated directly onto carpeta.
                            if (!carpeta.EndsWith(@"\")) carpeta += @"\";

                            // The file is opened in append mode, so headers that share the same
                            // post and day accumulate in one file across headers and across runs.
                            // The writer is opened per header and closed after that header's
                            // lines.
                            StreamWriter sw = new StreamWriter(carpeta + nombreFichero, true, System.Text.Encoding.ASCII);
                            try
                            {
                            foreach (DataRow drLinea in drLineasVenta.Rows)
                            {
                                // Lines whose EstadoLinea is "1" are skipped completely: nothing
                                // is written, counted or added to the header UPDATE.
                                if (Convert.ToString(drLinea["EstadoLinea"]) != "1")
                                {
                                    resultado = 1;
                                    ticketsAProcesar++;
                                    int nTicket = int.MinValue;
                                    int.TryParse(Convert.ToString(drLinea["NumTicket"]), out nTicket);
                                    int idLineaTicket = int.MinValue;
                                    int.TryParse(Convert.ToString(drLinea["IdLineaTicket"]), out idLineaTicket);
                                    int idArticulo = int.MinValue;
                                    int.TryParse(Convert.ToString(drLinea["IdArticulo"]), out idArticulo);

                                    double peso = double.MinValue;
                                    double.TryParse(Convert.ToString(drLinea["Peso"]), out peso);
                                    // Weight becomes 6 digits with three implied decimals: 1.5
                                    // formats as "001.500" and becomes "001500". Both "." and ","
                                    // are stripped, so either culture decimal separator gives the
                                    // same result.
                                    string pesoFichero = peso.ToString("000.000").Replace(".", "").Replace(",", "");
                                    if (peso < 0)
                                    {
                                        // A negative weight keeps 6 characters. For -1.5, the text
                                        // "-001.500" becomes "-001500", Substring(2,5) takes
                                        // "01500", and the result is "-01500", which drops the
                                        // leading hundreds digit.
                                        pesoFichero = "-" + pesoFichero.Substring(2, 5);
                                    }

                                    double importe = double.MinValue;
                                    double.TryParse(Convert.ToString(drLinea["Importe"]), out importe);
                                    importe = Math.Abs(importe);
                                    // The amount is always unsigned and 9 digits with two implied
                                    // decimals: 12.3 formats as "0000012.30" and becomes
                                    // "000001230".
                                    string importeFichero = importe.ToString("0000000.00").Replace(".", "").Replace(",", "");

                                    int idVendedor = int.MinValue;
                                    int.TryParse(Convert.ToString(drCabecera["IdVendedor"]), out idVendedor);
                                    // A vendor id above 99 keeps only its last two digits: 123
                                    // becomes 23 and 100 becomes 0, which is written as "00".
                                    if (idVendedor > 99)
                                        idVendedor = Convert.ToInt32(idVendedor.ToString().Substring(idVendedor.ToString().Length - 2, 2));

                                    string fVentaFichero = fVenta.ToString("yyyyMMdd");
                                    string hVentaFichero = fVenta.ToString("HHmm");
                                    string codigoRotura = "00000";   // 5 ceros
                                    string registroBruto = dir.ToString("00") + nTicket.ToString("00000") + idLineaTicket.ToString("000")
                                        + idArticulo.ToString("000000") + pesoFichero + importeFichero
                                        + idVendedor.ToString("00") + fVentaFichero + hVentaFichero + codigoRotura;

                                    // Guarda el registro en estadisticas de registro
                                    SetRegistroExportacion(AccesoMensajes.ObtenerTraduccion("Ticket") + ": " + nTicket.ToString() + " - " + AccesoMensajes.ObtenerTraduccion("LineaTicket") + ": " + idLineaTicket.ToString());

                                    // The file on disk is scanned before each write, so running
                                    // over the same ticket again does not append an identical
                                    // record a second time.
                                    if (!existeLinea(carpeta + nombreFichero, registroBruto))
                                    {
                                        sw.WriteLine(registroBruto);
                                        // Flushing after every line puts earlier records of this
                                        // run on disk before existeLinea copies the file. Without
                                        // it, a duplicate produced within the same run could go
                                        // undetected.
                                        sw.Flush();
                                    }

                                    // Clauses are joined with OR. The clause is added per exported
                                    // line, so a multi-line ticket repeats the same condition,
                                    // which leaves the UPDATE's result unchanged.
                                    if (!string.IsNullOrEmpty(idProcesosExport))
                                    {
                                        idProcesosExport += " OR ";
                                    }
                                    // IdEmpresa is fixed at 1. The header is identified by store,
                                    // both balances, sale type and ticket id.
                                    idProcesosExport += "(IdEmpresa=1 and IdTienda=" + drCabecera["IdTienda"] + " and IdBalanzaMaestra=" + drCabecera["IdBalanzaMaestra"] + " and IdBalanzaEsclava=" + drCabecera["IdBalanzaEsclava"] + " and TipoVenta=" + drCabecera["TipoVenta"] + " and IdTicket=" + drCabecera["IdTicket"] + ")";
                                    if (ticketsAProcesar >= 500)
                                    {
                                        // The accumulated WHERE clause is wrapped into an UPDATE
                                        // of dat_ticket_cabecera, run, and reset, so the statement
                                        // never grows past 500 clauses.
                                        idProcesosExport = "Update dat_ticket_cabecera Set Exportado=1 where " + idProcesosExport;
                                        GeneralIntegration.AccesoDatosGenerico.EjecutaNonQuery(ConexionExportacionFicheros, idProcesosExport);
                                        idProcesosExport = string.Empty;
                                        ticketsAProcesar = 0;
                                    }
                                }
                            }
                            }
                            finally
                            {
                                // Closing per header releases the file so the next header for the same
                                // post and day can reopen it in append mode.
                                sw.Close();
                                sw.Dispose();
                            }
                        } 
                        else
                        {
                            // Incomplete tickets are only reported and logged. They stay unmarked
                            // in the database.
                            CommonClasses.Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorLineasTicket") + " " + Convert.ToString(drCabecera["NumTicket"]));
                            CommonClasses.LogApl.GuardaLog(@"(RGI-I) Funcion ExportarAFicheroBL0: No se encuentran todas las lineas del ticket: " + Convert.ToString(drCabecera["NumTicket"]));
                        }
                    }
                }
                // Flushes the clauses left after the last full batch of 500, once every header has
                // been processed.
                if (ticketsAProcesar > 0 && !string.IsNullOrEmpty(idProcesosExport))
                {
                    idProcesosExport = "Update dat_ticket_cabecera Set Exportado=1 where " + idProcesosExport;
                    GeneralIntegration.AccesoDatosGenerico.EjecutaNonQuery(ConexionExportacionFicheros, idProcesosExport);
                }
            }
            catch (System.Exception e)
            {
                CommonClasses.LogApl.GuardaLog(@"(RGI-I) Funcion ExportarAFicheroBL0: " + e.Message);
                // The exception is logged and errorExportar is set for the caller. Clauses not yet
                // flushed are not executed.
                errorExportar = true;
                return 0;
            }
            return resultado;
        }

        /// <summary>
        /// Comprueba si ya existe una linea concreta en el fichero
        /// </summary>
        /// <param name="fichero">ruta completa del fichero</param>
        /// <param name="linea">línea a buscar</param>
        /// <returns>true si ya existe, false en caso contrario</returns>
        private bool existeLinea(string fichero, string linea)
        {
            // Scans a copy named fichero + ".tmp" and deletes it afterwards. It returns true only
            // when some whole line equals linea exactly. Any exception, such as a missing source
            // file or a failed copy, is logged and yields false, so the caller goes on to write
            // the line.
            bool existe = false;
            try
            {
                // Copiamos el fichero y lo manipulamos
                File.Copy(fichero, fichero + ".tmp", true);
                StreamReader sr = new StreamReader(fichero + ".tmp", System.Text.Encoding.Default);

                while (!sr.EndOfStream)
                {
                    // The comparison is exact and case-sensitive on the full line. The scan stops
                    // at the first match.
                    if (sr.ReadLine() == linea)
                    {
                        existe = true;
                        break;
                    }
                }
                sr.Close();
                sr.Dispose();

                File.Delete(fichero + ".tmp");
            }
            catch (Exception e)
            {
                CommonClasses.LogApl.GuardaLog(@"Existe fichero: " + e.Message);
            }

            return existe;
        }

        /// <summary>
        /// Exporta la Info de Animales en formato BV asociada al fichero BL2
        /// </summary>
        private int ExportarAFicheroBV(GeneralIntegration.FileConfigExport dFileExport)
        {
            try
            {
                #region Ficheros caracteristicas animales

                // Caracteristicas animales
                string query = "Select * from dat_elem_asociado where IdElemAsociado > 0 and IdClase > 0 and Modificado = 1 and Usuario <> 'rgi'";
                // Selects elements with positive id and class that are flagged Modificado and not
                // tagged with user 'rgi'. After writing, each element gets Modificado=0 and
                // Usuario='rgi', so both conditions exclude it next time.
                DataTable dt = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, query).Tables[0];
            
                foreach (DataRow dr in dt.Rows)
                {
                    string nombreFichero = string.Empty;
                    string estado = string.Empty;
                    // Calculo el estado del animal ("A" o "B")
                    if (Convert.ToString(dr["EstadoAnimal"]) == "A")
                    {
                        estado = "A";
                    }
                    else
                    {
                        estado = "B";
                    }
                    DateTime timestamp = DateTime.MinValue;
                    // A missing or unparseable TimeStamp falls back to the current time, which
                    // then drives both the file name and the record's time field.
                    if (!DateTime.TryParse(Convert.ToString(dr["TimeStamp"]), out timestamp))
                    {
                        timestamp = DateTime.Now;
                    }
                    int mes = Convert.ToInt32(timestamp.ToString("MM"));
                    // The month is written as one hex digit, so 10 to 12 become A to C.
                    string mesFichero = mes.ToString("X");
                    int dir = int.MinValue;
                    // Two spaces are used when DireccionLogica is not numeric, so the file name
                    // keeps the same length and position of fields.
                    string sufijo = @"  ";
                    if (int.TryParse(Convert.ToString(dr["DireccionLogica"]), out dir))
                    {
                        sufijo = dir.ToString("00");
                    }

                    // For example, state A, address 4 and a time of 13:05:09 on day 21 of month 10
                    // give "BVA04" + "13050921" + "A" + ".inf".
                    nombreFichero = @"BV" + estado + sufijo + timestamp.ToString("HHmmssdd") + mesFichero + @".inf";

                    DataRow drSitio = ObtenerLineaSitioFtp(dtSitiosFtpExport, dFileExport.PATH_FILE);
                    string carpeta = drSitio != null ? pathFtpExportLinea + "\\" + Convert.ToString(drSitio["IdCarpetaLocal"]) : dFileExport.PATH_FILE;
                    if (!Directory.Exists(carpeta))
                    {
                        Directory.CreateDirectory(carpeta);
                    }
                    if (!carpeta.EndsWith(@"\")) carpeta += @"\";
                    // A non-numeric IdElemAsociado makes Convert.ToInt64 throw and ends the whole
                    // export in the catch block. An unparseable IdClase becomes 0.
                    long  idElemAsociado = Convert.ToInt64(Convert.ToString(dr["IdElemAsociado"]));
                    long idClase = 0;
                    long.TryParse(Convert.ToString(dr["IdClase"]), out idClase);
                    
                    // Every field starts as spaces of its fixed width, so a parameter absent from
                    // the detail rows still occupies its slot in the record.
                    string cor = new string(' ', 14);
                    string idAnimal = new string(' ', 11);
                    string paisAlta = new string(' ', 3);
                    string otroCodigoSinFormato = new string(' ', 11);
                    string paisOtroCodigo = new string(' ', 3);
                    string cara = new string(' ', 3);
                    string fechaNac = new string(' ', 8);
                    string codigoRazaCarne = new string(' ', 3);
                    string codigoOrganizacionAlta = new string(' ', 3);
                    string paisNac = new string(' ', 3);
                    string precio = new string(' ', 3);
                    string tipificacion = new string(' ', 3);
                    string nMangada = new string(' ', 20);
                    string sexo = new string(' ', 1);
                    string numLetras = new string(' ', 2);
                    string tAnimal = new string(' ', 1);
                    string sincronizado = new string(' ', 1);
                    string otroCodigo = new string(' ', 11);
                    string paisOtro2 = new string(' ', 3);
                    // This 10-character HHmmddMMyy value closes the record and comes from the same
                    // timestamp as the file name.
                    string tiempo = timestamp.ToString("HHmmddMMyy");

                    // Each detail row fills one field chosen by IdParametro. Unknown ids are
                    // ignored, and when an id repeats, the last row read wins.
                    query = "Select * from dat_detalle_elem_asociado where IdParametro > 0 and IdElemAsociado = " +
                        idElemAsociado + " and IdClase= " + idClase;
                    DataTable dtDetalleElemAsoc = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(ConexionExportacionFicheros, query).Tables[0];
                    
                    foreach (DataRow drLinea in dtDetalleElemAsoc.Rows)
                    {
                        int parametro = Convert.ToInt32(Convert.ToString(drLinea["IdParametro"]));
                        switch (parametro)
                        {    
                            case 1:
                            // For text fields, a non-empty trimmed value replaces the blank
                            // default. It is then cut to the field width or right-aligned with
                            // leading spaces: "ES123" in 14 characters becomes 9 spaces followed
                            // by "ES123".
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim())) { cor = Convert.ToString(drLinea["Valor"]).Trim(); }
                            if (cor.Length > 14)
                            {
                                cor = cor.Substring(0, 14);
                            }
                            else if (cor.Length < 14)
                            {
                                cor = new string(' ', 14 - cor.Length) + cor;
                            }
                            break;
                            case 2:
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim())) { idAnimal = Convert.ToString(drLinea["Valor"]).Trim(); }
                            if (idAnimal.Length > 11)
                            {
                                idAnimal = idAnimal.Substring(0, 11);
                            }
                            else if (idAnimal.Length < 11)
                            {
                                idAnimal = new string(' ', 11 - idAnimal.Length) + idAnimal;
                            }
                            break;
                            case 3:
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim()))
                            {
                                // For coded fields, the value is translated through
                                // ObtenerCodigoPais on the export connection. Only a positive code
                                // is stored, zero-padded to three digits (34 becomes "034");
                                // otherwise the field stays as three spaces. The later coded cases
                                // follow the same pattern.
                                int codigo = GeneralIntegration.FuncionesComunes.ObtenerCodigoPais(Convert.ToString(drLinea["Valor"]).Trim(), ConexionExportacionFicheros) ;
                                if (codigo > 0)
                                {
                                    paisAlta = codigo.ToString("000");
                                }
                            }
                            break;
                            case 4:
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim())) { otroCodigoSinFormato = Convert.ToString(drLinea["Valor"]).Trim(); }
                            if (otroCodigoSinFormato.Length > 11)
                            {
                                otroCodigoSinFormato = otroCodigoSinFormato.Substring(0, 11);
                            }
                            else if (otroCodigoSinFormato.Length < 11)
                            {
                                otroCodigoSinFormato = new string(' ', 11 - otroCodigoSinFormato.Length) + otroCodigoSinFormato;
                            }
                            break;
                            case 5:
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim()))
                            {
                                int codigo = GeneralIntegration.FuncionesComunes.ObtenerCodigoPais(Convert.ToString(drLinea["Valor"]).Trim(), ConexionExportacionFicheros);
                                if (codigo > 0)
                                {
                                    paisOtroCodigo = codigo.ToString("000");
                                }
                            }
                            break;
                            case 6:
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim()))
                            {
                                int codigo = GeneralIntegration.FuncionesComunes.ObtenerCodigoPais(Convert.ToString(drLinea["Valor"]).Trim(), ConexionExportacionFicheros);
                                if (codigo > 0)
                                {
                                    cara = codigo.ToString("000");
                                }
                            }
                            break;
                            case 7:
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim())) { fechaNac = Convert.ToString(drLinea["Valor"]).Trim(); }
                            // The birth-date field is handled like any text field: kept as
                            // received, cut or left-padded to 8 characters, with no date parsing.
                            if (fechaNac.Length > 8)
                            {
                                fechaNac = fechaNac.Substring(0, 8);
                            }
                            else if (fechaNac.Length < 8)
                            {
                                fechaNac = new string(' ', 8 - fechaNac.Length) + fechaNac;
                            }
                            break;
                            case 8:
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim()))
                            {
                                int codigo = GeneralIntegration.FuncionesComunes.ObtenerCodigoPais(Convert.ToString(drLinea["Valor"]).Trim(), ConexionExportacionFicheros);
                                if (codigo > 0)
                                {
                                    codigoRazaCarne = codigo.ToString("000");
                                }
                            }
                            break;
                            case 9:
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim()))
                            {
                                int codigo = GeneralIntegration.FuncionesComunes.ObtenerCodigoPais(Convert.ToString(drLinea["Valor"]).Trim(), ConexionExportacionFicheros);
                                if (codigo > 0)
                                {
                                    codigoOrganizacionAlta = codigo.ToString("000");
                                }
                            }
                            break;
                            case 10:
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim()))
                            {
                                int codigo = GeneralIntegration.FuncionesComunes.ObtenerCodigoPais(Convert.ToString(drLinea["Valor"]).Trim(), ConexionExportacionFicheros);
                                if (codigo > 0)
                                {
                                    paisNac = codigo.ToString("000");
                                }
                            }
                            break;
                            case 11:
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim()))
                            {
                                int codigo = GeneralIntegration.FuncionesComunes.ObtenerCodigoPais(Convert.ToString(drLinea["Valor"]).Trim(), ConexionExportacionFicheros);
                                if (codigo > 0)
                                {
                                    precio = codigo.ToString("000");
                                }
                            }
                            break;
                            case 12:
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim())){tipificacion = Convert.ToString(drLinea["Valor"]).Trim();}
                            if (tipificacion.Length > 3)
                            {
                                tipificacion = tipificacion.Substring(0, 3);
                            }
                            else if (tipificacion.Length < 3)
                            {
                                tipificacion = new string(' ', 3 - tipificacion.Length) + tipificacion;
                            }
                            break;
                            case 13:
                            // nMangada is the only text field padded on the right, so it is
                            // left-aligned in its 20 characters.
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim())) { nMangada = Convert.ToString(drLinea["Valor"]).Trim(); }
                            if (nMangada.Length > 20)
                            {
                                nMangada = nMangada.Substring(0, 20);
                            }
                            else if (nMangada.Length < 20)
                            {
                                nMangada = nMangada + new string(' ', 20 - nMangada.Length);
                            }                            
                            break;
                            case 14:
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim())) 
                            {
                                // ObtenerCodigoSexoAnimal is used here, and a code of 0 is
                                // accepted. ToString applies no width, so a code of 10 or more
                                // would make this field two characters.
                                int codigo = GeneralIntegration.FuncionesComunes.ObtenerCodigoSexoAnimal(Convert.ToString(drLinea["Valor"]).Trim()) ;
                                if (codigo >= 0)
                                {
                                    sexo =codigo.ToString();
                                }                                
                            }
                            break;
                            case 15:
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim())){numLetras = Convert.ToString(drLinea["Valor"]).Trim();}
                            if (numLetras.Length > 2)
                            {
                                numLetras = numLetras.Substring(0, 2);
                            }
                            else if (numLetras.Length < 2)
                            {
                                numLetras = new string(' ', 2 - numLetras.Length) + numLetras;
                            } 
                            break;
                            case 16:
                            // Single-character fields keep only the first character of the trimmed
                            // value.
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim())){tAnimal = Convert.ToString(drLinea["Valor"]).Trim();}
                            if (tAnimal.Length > 1)
                            {
                                tAnimal = tAnimal.Substring(0, 1);
                            }
                            else if (tAnimal.Length < 1)
                            {
                                tAnimal = new string(' ', 1); 
                            }
                            break;
                            case 17:
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim())){sincronizado = Convert.ToString(drLinea["Valor"]).Trim();}
                            if (sincronizado.Length > 1)
                            {
                                sincronizado = sincronizado.Substring(0, 1);
                            }
                            else if (sincronizado.Length < 1)
                            {
                                sincronizado = new string(' ', 1);
                            } 
                            break;
                            case 18:
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim())){otroCodigo = Convert.ToString(drLinea["Valor"]).Trim();}
                            if (otroCodigo.Length > 11)
                            {
                                otroCodigo = otroCodigo.Substring(0, 11);
                            }
                            else if (otroCodigo.Length < 11)
                            {
                                otroCodigo = new string(' ', 11 - otroCodigo.Length) + otroCodigo;
                            }                            
                            break;
                            case 19:
                            if (!string.IsNullOrEmpty(Convert.ToString(drLinea["Valor"]).Trim()))
                            {
                                int codigo = GeneralIntegration.FuncionesComunes.ObtenerCodigoPais(Convert.ToString(drLinea["Valor"]).Trim(), ConexionExportacionFicheros);
                                if (codigo > 0)
                                {
                                    paisOtro2 = codigo.ToString("000");
                                }
                            }
                            break;
                        }
                    }

                    // The StreamWriter below overwrites, so this loop is what keeps an existing
                    // .inf from being replaced. A numeric suffix is bumped (04 to 05 to 06). A
                    // blank suffix first becomes "00" and then increments on any further
                    // collision.
                    while (File.Exists(carpeta + nombreFichero))
                    {
                        if (!string.IsNullOrEmpty(sufijo.Trim()))
                        {
                            dir++;
                        }
                        else
                        {
                            dir = 0;
                        }
                        sufijo = dir.ToString("00");
                        nombreFichero = @"BV" + estado + sufijo + timestamp.ToString("HHmmssdd") + mesFichero + @".inf";
                    }

                    StreamWriter sw = new StreamWriter(carpeta + nombreFichero, false, System.Text.Encoding.Default);

                    // The record is state, id (at least two digits), then the fields in fixed
                    // order and the timestamp. With a two-digit id and a one-digit sex code, the
                    // record is 120 characters.
                    string regBruto = estado + idElemAsociado.ToString("00") + cor + idAnimal + paisAlta + otroCodigoSinFormato + paisOtroCodigo + cara +
                        fechaNac + codigoRazaCarne + codigoOrganizacionAlta + paisNac + precio + tipificacion + nMangada + sexo + numLetras +
                        tAnimal + sincronizado + otroCodigo + paisOtro2 + tiempo;

                    sw.WriteLine(regBruto);
                    sw.Close();
                    sw.Dispose();

                    // The element is marked only after its file is written. If an earlier step
                    // throws, it stays flagged Modificado for the next run.
                    query = @"UPDATE dat_elem_asociado Set Modificado=0, Usuario='rgi' where IdElemAsociado=" + idElemAsociado + " and IdClase= " + idClase;
                    GeneralIntegration.AccesoDatosGenerico.EjecutaNonQuery(ConexionExportacionFicheros, query);
                }

                #endregion Ficheros caracteristicas animales
            }
            catch (System.Exception e)
            { 
                // An exception stops the remaining elements, while those already written stay
                // marked. The method returns 0 on every path.
                CommonClasses.LogApl.GuardaLog(@"(RGI-I) Funcion ExportarAFicheroBV: " + e.Message);
                
                return 0;
            }

            return 0;
        }

        /// <summary>
        /// Exporta la información de trazabilidad a ficheros
        /// </summary>
        private int ExportarAFicheroTrazabilidad(GeneralIntegration.FileConfigExport dFileExport)
        {
            try
            {
                // Selects unexported elements not tagged with user 'rgi'. The NumeroClave alias
                // repeats IdElemAsociado under a second column name in each row.
                string query = @"Select *, IdElemAsociado as NumeroClave from dat_elem_asociado where Exportado = 0 and Usuario <> 'rgi'";
                DataTable dtTrazabilidad = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(this.ConexionExportacionFicheros, query).Tables[0];

                // These two counters feed SetContadorExportacionTrazabilidad. They are reset each
                // run, and the total is the row count.
                contadorTrazabilidad = 0;
                // Movemos todas las lineas de la consulta de trazabilidad
                contadorTrazabilidadTotal = dtTrazabilidad.Rows.Count;
                foreach (DataRow drTrazabilidad in dtTrazabilidad.Rows)
                {
                    // The consecutive number is refreshed per row and stored on dFileExport before
                    // the name is built, because that same object is handed to
                    // ObtenerNombreFicheroExportacion and ExportaTrazabilidad.
                    dFileExport.consecutiveNumber = ObtenerNumeroConsecutivoExportacion(dFileExport, dFileExport.exportName);

                    string nombreFichero = ObtenerNombreFicheroExportacion(dFileExport, drTrazabilidad, false);
                    // Realizamos los movimientos de ejectución de ficheros
                    int idCarpetaLocal = 0;
                    // The local folder id comes from the FTP site row that matches PATH_FILE. It
                    // is 0 when no row matches or the value does not parse.
                    DataRow drSitio = ObtenerLineaSitioFtp(dtSitiosFtpExport, dFileExport.PATH_FILE);
                    if (drSitio != null)
                    {
                        int.TryParse(Convert.ToString(drSitio["IdCarpetaLocal"]), out idCarpetaLocal);
                    }

                    // Cast de Tipos básicos String a los objetos correspondientes
                    long idLoteAnimal = 0;
                    // Failed parses give 0 for the id, the class and the weight.
                    long.TryParse(drTrazabilidad["IdElemAsociado"].ToString(), out idLoteAnimal);
                    int idClase = 0;
                    int.TryParse(drTrazabilidad["IdClase"].ToString(), out idClase);
                    double peso = 0;
                    double.TryParse(drTrazabilidad["Peso"].ToString(), out peso);
                    DateTime timestamp = DateTime.Now;
                    // TryParse assigns its out argument even on failure, so an unparseable
                    // TimeStamp becomes DateTime.MinValue rather than the current time.
                    DateTime.TryParse(drTrazabilidad["TimeStamp"].ToString(), out timestamp);
                    CommonClasses.LoteElemAsociado loteElemAsociado = new CommonClasses.LoteElemAsociado ( idLoteAnimal, idClase, drTrazabilidad["NombreElemAsociado"].ToString(),
                        peso,drTrazabilidad["EstadoAnimal"].ToString(), 
                        drTrazabilidad["DireccionLogica"].ToString(), drTrazabilidad["Operacion"].ToString(),timestamp, ConexionExportacionFicheros);

                    ExportaTrazabilidad(loteElemAsociado, nombreFichero, idCarpetaLocal, dFileExport);

                    // The counter and display are updated only after ExportaTrazabilidad returns,
                    // so progress counts completed rows.
                    contadorTrazabilidad++;
                    SetRegistroExportacion(AccesoMensajes.ObtenerTraduccion("dat_exportacion_campo_LoteAnimal") + ": " + idLoteAnimal.ToString());
                    SetContadorExportacionTrazabilidad();
                    RefrescarControl(panelVentas);
                } // END foreach (DataRow drTrazabilidad in dtTrazabilidad.Rows)
            }
            catch (System.Exception e)
            {
                // An exception ends the loop and is only logged. The method returns 0 either way.
                CommonClasses.LogApl.GuardaLog(@"(RGI-I) Funcion ExportarAFicheroTrazabilidad: " + e.Message);
            }
            return 0;
        }

        #region FUNCIONES COMUNES

        /// <summary>
        /// Incrementa el contador de tickets en 1. Si alcanza el límite lo reduce a 1.
        /// </summary>
        /// <param name="cont">número de tickets actual</param>
        /// <returns>contador de tickets incrementado en 1</returns>
        private int IncrementaContadorTickets(int cont)
        {
            // Adds one and wraps through CompruebaLimiteTickets: 99999 becomes 100000, and 100000
            // becomes 1.
            int c = cont + 1;
            return CompruebaLimiteTickets(c);
        }

        /// <summary>
        /// Si el número de tickets ha llegado al límite se resta el límite
        /// </summary>
        /// <param name="cont">contador actual</param>
        /// <returns>el número de tickets. Si pasa del límite de tickets permitido, le resta el límite</returns>
        private int CompruebaLimiteTickets(int cont)
        {
            // Only values above 100000 wrap, and only by a single subtraction: 100000 stays as is,
            // 100001 becomes 1, and 250000 becomes 150000.
            int numMaxTickets = 100000;
            int c = cont;
            if (c > numMaxTickets)
            {
                c = c - numMaxTickets;
            }
            return c;
        }

        #endregion FUNCIONES COMUNES

        #region FINES DE DÍA

        /// <summary>
        /// Walks the unexported day-end rows and finalizes each group when its key changes or the
        /// rows run out. For each row it writes total-header and article lines to every export that
        /// defines accumulate fields. All mark-exported SQL is collected in one builder and run at
        /// the end, or in the catch block before the exception is rethrown.
        /// </summary>
        private void GenerarFicherosFinesDia()
        {
            // sql collects the mark-exported statements for every finished group. It is executed
            // once after the loop, or in the catch block, so groups already written still get
            // marked.
            StringBuilder sql = new StringBuilder();
            int insertE = 1;    // 1 es el inicio de cadena

            try
            {
                if (HayExportacionFinesDiaDefinida())
                {
                    DataTable dtVentas = ObtenerTablaFinesDiaSinExportar();
                    int totalRegistros = dtVentas.Rows.Count;

                    if (totalRegistros > 0)
                    {
                        // contadorTicketsTotal is advanced up front by the number of day-end
                        // groups, with wrapping, so the progress display shows the expected total.
                        int numFinDia = ObtenerNumeroFinesDia(dtVentas);

                        contadorTicketsTotal = CompruebaLimiteTickets(contadorTicketsTotal + numFinDia);
                        SetContadorExportacion();
                        RefrescarControl(panelVentas);

                        // The error list is replaced before the loop, so
                        // ReportarErroresExportacion at the end sees only this pass's errors.
                        this.ficheroExportacion.lstError = new List<FileErrorExport>();
                        DataRow dr_lineaAnt = null;
                        string claveAgrupacionFinDia = string.Empty;
                        string claveAgrupacionFinDiaMostrar = string.Empty;

                        for (int i = 0; i < dtVentas.Rows.Count; i++)
                        {
                            // Recorremos ordenados por fecha para que recorra los ticket de un puntoVenta-cliente-fecha juntos
                            DataRow dr_linea = dtVentas.Rows[i];
                            ContenidoFilaFinDia contenidoAux = new ContenidoFilaFinDia(dr_linea);

                            // Clausula para comprobar que realizar cuando acaban los tickets de un fin de día (agrupación por Punto de Venta, Cliente y Fecha)
                            if (claveAgrupacionFinDia != contenidoAux.claveFinDia)
                            {
                                // Para generar el registro de fin de día
                                contenidoAux.EsLineaTotal = true;
                                // On the very first row the stored key is empty, so nothing is
                                // finalized. Otherwise the previous group is closed before the
                                // current row is processed.
                                if (!string.IsNullOrEmpty(claveAgrupacionFinDia))
                                {
                                    TranspasarFicheroTemporalesADestino(false);

                                    // dr_lineaAnt is the last row of the previous group and
                                    // represents it when the mark-exported statement is built.
                                    ConstruirMarcarExportados(dr_lineaAnt, true, ref sql, ref insertE);

                                    // Si esto está fuera increementaba el contador esté en el if determinado por el if (this.isHomologado) del metodo generic ObtenerNombreFicheroExportacion
                                    contadorTickets = IncrementaContadorTickets(contadorTickets);
                                    SetContadorExportacion();
                                    RefrescarControl(panelVentas);
                                    CommonClasses.LogApl.GuardaLog(@"(RGI) ---Fín de día exportado: " + claveAgrupacionFinDiaMostrar);

                                    // Después de exportados pasa el ticket a la carpeta FTP_EXPORT
                                    PasarTicketCompletoCarpetaFtp();

                                    // Cancellation is checked only between groups, never in the
                                    // middle of one.
                                    ChequeaCancelarExportacion(totalRegistros);
                                }
                            }
                            // Recorremos solo los ficheros que tengan campos de registro de fin de día
                            for (int j = 0; j < ficheroExportacion.lstFileConfigExport.Count; j++)
                            {
                                // Variable del fichero de configuración de exportación para la línea concreta
                                GeneralIntegration.FileConfigExport dFileExport = ficheroExportacion.lstFileConfigExport[j];
                                // Only configurations with total or article accumulate fields take
                                // part, the same test used by HayExportacionFinesDiaDefinida.
                                if ((dFileExport.listFieldsAccumulateTotal != null && dFileExport.listFieldsAccumulateTotal.Length > 0) || (dFileExport.listFieldsAccumulateArticle != null && dFileExport.listFieldsAccumulateArticle.Length > 0))
                                {
                                    // The consecutive number is refreshed for every row and
                                    // configuration before the file name is built.
                                    dFileExport.consecutiveNumber = ObtenerNumeroConsecutivoExportacion(dFileExport, dFileExport.exportName);

                                    // Caracteristicas del fin de día (Nombre del fichero de exportación, carpeta del fichero de exportación, carpeta Root del PC, etc.
                                    contenidoAux.NombreFicheroExportacion = ObtenerNombreFicheroExportacion(dFileExport, dr_linea, true);

                                    // Caracteristicas del fin de día (Nombre del fichero de exportación, carpeta del fichero de exportación, carpeta Root del PC, etc.
                                    if (!string.IsNullOrEmpty(contenidoAux.NombreFicheroExportacion))
                                    {
                                        // Nuevo código para controlar, crear y mover fichero CompleteTrans, mirar carpeta asociada y nombre
                                        DataRow drSitio = ObtenerLineaSitioFtp(dtSitiosFtpExport, dFileExport.PATH_FILE);
                                        int idCarpetaLocal = 0;
                                        if (drSitio != null)
                                        {
                                            int.TryParse(Convert.ToString(drSitio["IdCarpetaLocal"]), out idCarpetaLocal);
                                        }
                                        contenidoAux.IdCarpetaFtpLocal = idCarpetaLocal;

                                        // The total header line is written only on a group's first
                                        // row (EsLineaTotal). Article lines are written on every
                                        // row. Once HayError is set for a row, later
                                        // configurations write nothing for it.
                                        if (dFileExport.listFieldsAccumulateTotal != null && dFileExport.listFieldsAccumulateTotal.Length > 0)
                                        {
                                            if (!contenidoAux.HayError)
                                            {
                                                if (contenidoAux.EsLineaTotal)
                                                {
                                                    if (!ExportaLineaVenta(dr_linea, contenidoAux, dFileExport, Venta.enuLugar.FinDia, true))
                                                    {
                                                        contenidoAux.HayError = true;
                                                    }
                                                }
                                            }
                                        }

                                        if (dFileExport.listFieldsAccumulateArticle != null && dFileExport.listFieldsAccumulateArticle.Length > 0)
                                        {
                                            if (!contenidoAux.HayError)
                                            {
                                                if (!ExportaLineaVenta(dr_linea, contenidoAux, dFileExport, Venta.enuLugar.FinDiaArticulo, true))
                                                {
                                                    contenidoAux.HayError = true;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An empty export file name counts as an error for this
                                        // row.
                                        contenidoAux.HayError = true;
                                    }
                                    // Cerrar fichero
                                    if (!contenidoAux.HayError)
                                    {
                                        // The output is closed only for a successful row. Failed
                                        // rows are flagged in dtVentas through the HayError column
                                        // instead.
                                        CerrarFichero();
                                    }
                                    else
                                    {
                                        dtVentas.Rows[i]["HayError"] = 1;
                                    }
                                }
                            }
                            // Guarda los últimos datos para compararlos en la sig linea
                            dr_lineaAnt = dr_linea;
                            // The key is stored after processing, so the next row is compared with
                            // this group.
                            claveAgrupacionFinDia = contenidoAux.claveFinDia;
                            claveAgrupacionFinDiaMostrar = contenidoAux.claveFinDiaMostrar;

                            // Guarda el registro en estadisticas de registro
                            SetRegistroExportacion(AccesoMensajes.ObtenerTraduccion("Acumulado") + ": " + contenidoAux.infoNumFinDia);
                            SetContadorExportacion();
                            RefrescarControl(panelVentas);
                            Thread.Sleep(1);
                        } // End for (int i = 0; i < dtVentas.Rows.Count; i++)
                        // The final transfer is passed true. The last group is finalized below
                        // because the key-change branch only runs when a following group starts.
                        TranspasarFicheroTemporalesADestino(true);


                        if (!string.IsNullOrEmpty(claveAgrupacionFinDia))
                        {
                            // For one specific CLIENTE_ACTUAL value, a different builder produces
                            // the marking statements for the last group.
                            if (CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.TORMELIA_OS)
                            {
                                ConstruirMarcarExportadosTormelia(dr_lineaAnt, true, ref sql, ref insertE);
                            }
                            else
                            {
                                ConstruirMarcarExportados(dr_lineaAnt, true, ref sql, ref insertE);
                            }

                            // Si esto está fuera increementaba el contador esté en el if determinado por el if (this.isHomologado) del metodo generic ObtenerNombreFicheroExportacion
                            contadorTickets = IncrementaContadorTickets(contadorTickets);
                            SetContadorExportacion();
                            RefrescarControl(panelVentas);
                            CommonClasses.LogApl.GuardaLog(@"(RGI-E) ---Fín de día exportado: " + claveAgrupacionFinDiaMostrar);
                        }

                        // The batch runs only when the builders have moved insertE past its
                        // starting value.
                        if (insertE > 1)    // 1 es el inicio de cadena
                        {
                            GeneralIntegration.AccesoDatosGenerico.EjecutaNonQuery(this.ConexionExportacionFicheros, sql.ToString());
                        }

                        if (!string.IsNullOrEmpty(claveAgrupacionFinDia))
                        {
                            // Después de exportados pasa el ticket a la carpeta FTP_EXPORT
                            PasarTicketCompletoCarpetaFtp();
                        }

                        ReportarErroresExportacion(false);
                    }
                    // When avisoCopiarFicheroTicket is set, files are moved to the FTP folder even
                    // if no day-end rows were found.
                    if (avisoCopiarFicheroTicket)
                    {
                        PasarTicketCompletoCarpetaFtp();
                    }
                } // End if (HayExportacionFinesDiaDefinida())
            } // End try
            catch (System.Exception e)
            {
                // Before rethrowing, the statements built for groups already finished are
                // executed, so they reach the database even though the run fails.
                if (insertE > 1)    // 1 es el inicio de cadena
                {
                    GeneralIntegration.AccesoDatosGenerico.EjecutaNonQuery(this.ConexionExportacionFicheros, sql.ToString());
                }

                throw e;    // Para que salte al metodo TimerVentas(), y ponga el programa como error y pare el proceso de exporatación
            }
        }

        #endregion FINES DE DIA


        #region PARAMETROS COMUNES EXPORTACION

        /// <summary>
        /// Realiza la comprobación de si está definida una exportación por tickets
        /// </summary>
        /// <returns>True si está definida la exportación, false si no lo está</returns>
        private bool HayExportacionTicketsDefinida()
        {
            // Returns true at the first configuration with header, line or payment-mode fields,
            // export registers, or type BL0, traceability or BV. For one specific client value any
            // configuration is enough. An empty configuration list always gives false.
            bool resultado = false;
            for (int i = 0; i < ficheroExportacion.lstFileConfigExport.Count; i++)
            {
                GeneralIntegration.FileConfigExport dFileExport = ficheroExportacion.lstFileConfigExport[i];
                if (dFileExport.listFieldsHeader.Length > 0 || dFileExport.listFieldsLine.Length > 0 || dFileExport.listFieldsPaymentMode.Length > 0 ||
                    (dFileExport.exportRegisters != null && dFileExport.exportRegisters.Length > 0) || dFileExport.exportationFileType == GeneralIntegration.FileConfigExport.TypeExportation.DIBALCOM_BL0 ||
                    dFileExport.exportationFileType == GeneralIntegration.FileConfigExport.TypeExportation.TRACEABILITY || dFileExport.exportationFileType == GeneralIntegration.FileConfigExport.TypeExportation.ANIMALSTATUS_BV ||
                    CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.TORMELIA_OS)
                {
                    resultado = true;
                    break;
                }
            }
            return resultado;
        }

        /// <summary>
        /// Realiza la comprobación de si está definida una exportación por fines de día
        /// </summary>
        /// <returns>True si está definida la exportación, false si no lo está</returns>
        private bool HayExportacionFinesDiaDefinida()
        {
            // Returns true when any configuration has total or article accumulate fields. Null
            // arrays count as empty.
            bool resultado = false;
            for (int i = 0; i < ficheroExportacion.lstFileConfigExport.Count; i++)
            {
                GeneralIntegration.FileConfigExport dFileExport = ficheroExportacion.lstFileConfigExport[i];
                if ((dFileExport.listFieldsAccumulateTotal != null && dFileExport.listFieldsAccumulateTotal.Length > 0)
                    || (dFileExport.listFieldsAccumulateArticle != null && dFileExport.listFieldsAccumulateArticle.Length > 0))
                {
                    resultado = true;
                    break;
                }
            }
            return resultado;
        }


        /// <summary>
        /// Informa del error en el label correspondiente e imprime el informe en el panel de resultados
        /// </summary>
        /// <param name="esTicket">true si es para tickets, false si es para fines de día</param>
        private void ReportarErroresExportacion(bool esTicket)
        {
            // Does nothing when there are no errors. Otherwise it writes a heading line once, then
            // one report and log line per error. The report text is identical for tickets and
            // day-ends; esTicket changes only the log prefix.
            if (this.ficheroExportacion.lstError.Count > 0)
            {
                SetResultadosExportacion();
                for (int i = 0; i < ficheroExportacion.lstError.Count; i++)
                {
                    GeneralIntegration.FileErrorExport dFileError = ficheroExportacion.lstError[i];
                    if (i == 0)
                    {
                        CommonClasses.Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ExportacionError") + @":" + "\t");
                        CommonClasses.LogApl.GuardaLog(@"(RGI) ---Exportación con error:" + "\t");
                    }

                    if (esTicket)
                    {
                        CommonClasses.Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorExportacion") + @": " + dFileError.valueNumTicket + ", " + dFileError.value + ", " + dFileError.descriptionError);
                        CommonClasses.LogApl.GuardaLog(@"(RGI) ---Error ticket: " + dFileError.valueNumTicket + ", valor: " + dFileError.value + ", descripción: " + dFileError.descriptionError);
                    }
                    else
                    {
                        CommonClasses.Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorExportacion") + @": " + dFileError.valueNumTicket + ", " + dFileError.value + ", " + dFileError.descriptionError);
                        CommonClasses.LogApl.GuardaLog(@"(RGI) Error fín de día: " + dFileError.valueNumTicket + ", valor:" + dFileError.value + ", descripción: " + dFileError.descriptionError);
                    }
                } // End for (int i = 0; i < this.ficheroExportacion.lstError.Count; i++)
            } // End if (this.ficheroExportacion.lstError.Count > 0)
        }
        #endregion PARAMETROS COMUNES EXPORTACION
    }
}

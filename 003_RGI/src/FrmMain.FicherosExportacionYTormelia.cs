/*
 * Builds fixed-width, '#'-separated ticket lines from DataRows and writes them through one shared
 * StreamWriter (exportWriter), then moves finished files from the local tmp_tickets folders to
 * their configured destinations. AddLineaFichero opens the writer on first use through
 * CrearFicheroExport and keeps writing to it until CerrarFichero closes it and sets it to null.
 * While the writer is open, later path and file arguments are ignored. ExportarVentasTormelia
 * groups one ticket's rows by section and writes one item line per row from GenerarLineaTormelia,
 * followed by a ticket line from GenerarCabeceraTormelia. Both line builders read dat_configuracion
 * through ConexionExportacion for every row.
 */
#define Dev2
#define Trace
#define Debug
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Text;
using System.Timers;
using System.Diagnostics;
using System.Security.Principal;
using System.Net.Mail;
using MySql.Data.MySqlClient;
using System.Net.NetworkInformation;
using FuncionesCom;
using UpgradeDB;
using System.Windows.Forms;
using System.Globalization;
using GeneralIntegration;
using AccesoDatosGenerico = GeneralIntegration.AccesoDatosGenerico;
using CustomMessageBox = GarbeLor.CustomMessageBox;

namespace RGI
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Returns the query for day-end rows whose Exportado flag is 0, ordered by NumFinDeDia and
        /// joined to their master scale and store. With CS_1000 set it returns only the day-end
        /// header columns. Otherwise it adds per-article sums.
        /// </summary>
        private string ObtenerSQLAcumuladoArticulo()
        {
            string sql = string.Empty;
            if (CommonClasses.Globales.CS_1000)
            {
                sql = "SELECT c.*, c.NumFinDeDia as NumeroClave ";
                sql += " , b.DireccionLogica, b.Dir_IP, t.Nombre as NombreTienda ";
                sql += " FROM dat_fin_de_dia c";
                sql += " INNER JOIN dat_balanza b ON (b.IdBalanza = c.IdBalanzaMaestra) ";
                sql += " AND (b.IdTienda = c.IdTienda) ";
                sql += " AND (b.IdEmpresa = c.IdEmpresa) ";
                sql += " LEFT OUTER JOIN dat_tienda t ON (t.IdTienda = c.IdTienda) ";
                sql += " AND (t.IdEmpresa = c.IdEmpresa) ";
                sql += " WHERE c.Exportado = 0 ORDER BY c.NumFinDeDia";
            }
            else
            {
                // The article table is LEFT JOINed, but the WHERE filter on l.IdArticulo drops
                // day-ends that have no article lines. Grouping is by day-end and article, so each
                // row carries one day-end's sums under that day-end's own header, and every
                // day-end exported is also the one marked as exported.
                sql = "SELECT c.*, c.NumFinDeDia as NumeroClave ";
                sql += " , l.IdArticulo, SUM(l.Peso) as Peso, SUM(l.Importe) as Importe, SUM(l.NumeroOperaciones) as NumeroOperaciones";
                sql += " , SUM(ImporteSecundario) as ImporteSecundario, l.IdSeccion, l.EANScanner ";
                sql += " , b.DireccionLogica, b.Dir_IP, t.Nombre as NombreTienda ";
                sql += " FROM dat_fin_de_dia c";
                sql += " LEFT JOIN dat_fin_de_dia_articulo l ON (l.IdFinDeDia = c.IdFinDeDia ";
                sql += " and l.IdEmpresa = c.IdEmpresa ";
                sql += " and l.IdTienda = c.IdTienda ";
                sql += " and l.IdBalanzaMaestra = c.IdBalanzaMaestra) ";
                sql += " INNER JOIN dat_balanza b ON (b.IdBalanza = c.IdBalanzaMaestra) ";
                sql += " AND (b.IdTienda = c.IdTienda) ";
                sql += " AND (b.IdEmpresa = c.IdEmpresa) ";
                sql += " LEFT OUTER JOIN dat_tienda t ON (t.IdTienda = c.IdTienda) ";
                sql += " AND (t.IdEmpresa = c.IdEmpresa) ";
                sql += " WHERE c.Exportado = 0 AND l.IdArticulo is\tnot null ";
                sql += " GROUP BY c.IdEmpresa, c.IdTienda, c.IdBalanzaMaestra, c.IdFinDeDia, l.`IdArticulo` ORDER BY c.NumFinDeDia";
            }


            return sql;
        }

        private string ObtenerSQLAcumuladoVenta()
        {
            string sql = "SELECT";

            return sql;
        }

        /// <summary>
        /// Writes one export line, or with addAhora false stores the message as a pending prefix
        /// instead of writing it. Only one prefix is held, so a second call with addAhora false
        /// replaces the first.
        /// </summary>
        public bool AddLineaFichero(List<FileErrorExport> lstError, string mensaje, string sPathDirectory, string sFile, int idCarpetaFtpLocal, bool addAhora)
        {
            bool returnValue = true;
            try
            {
                if (addAhora)
                {
                    // The writer is opened lazily. Once it is open, sPathDirectory, sFile and
                    // idCarpetaFtpLocal are not used until CerrarFichero resets it.
                    if (exportWriter == null)
                    {
                        CrearFicheroExport(sPathDirectory, sFile, idCarpetaFtpLocal);
                    }
                    string cadena = mensaje;
                    // The stored prefix goes in front of the next written line and is then
                    // cleared, so it is used only once.
                    if (!string.IsNullOrEmpty(textoCabeceraEnSiguienteLinea))
                    {
                        cadena = textoCabeceraEnSiguienteLinea + mensaje;
                        textoCabeceraEnSiguienteLinea = string.Empty;
                    }
                    exportWriter.WriteLine(cadena);
                    /* escribir mensaje en el fichero*/
                }
                else
                {
                    textoCabeceraEnSiguienteLinea = mensaje;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a null writer left behind when CrearFicheroExport
                // returned early, is recorded in lstError with the target path and the unwritten
                // text, and the method returns false instead of throwing.
                FileErrorExport fileError = new FileErrorExport();
                fileError.valueNumTicket = sPathDirectory + "\\" + sFile;
                fileError.name = string.Empty;
                fileError.value = mensaje;
                fileError.descriptionError = ex.Message;
                lstError.Add(fileError);
                returnValue = false;
            }
            return returnValue;
        }

        private bool AddLineaFichero(List<FileErrorExport> lstError, string PathFichero, string NombreFichero, string linea)
        {
            bool returnValue = true;

            try
            {
                if (exportWriter == null)
                {
                    CrearFicheroExport(PathFichero, NombreFichero, 0);
                }

                exportWriter.WriteLine(linea); 
            }
            catch (Exception ex)
            {
                FileErrorExport fileError = new FileErrorExport();
                fileError.valueNumTicket = PathFichero + "\\" + NombreFichero;
                fileError.name = string.Empty;
                fileError.value = linea;
                fileError.descriptionError = ex.Message;
                lstError.Add(fileError);
                returnValue = false;
            }

            return returnValue;
        }

        private void CrearFicheroExport(string pathFileXml, string sFile, int idCarpetaFtp)
        {
            try
            {
                string sPathDirectory = string.Empty;
                if (pathFileXml.StartsWith("ftp://"))
                {
                    string servidorFtp = ObtenerServidorFtp(pathFileXml);
                    if (string.IsNullOrEmpty(servidorFtp))
                    {
                        // Returning without a writer leaves exportWriter null, so the calling
                        // AddLineaFichero fails on WriteLine and records the error.
                        return;
                    }
                    sPathDirectory = pathFtpExportLinea + "\\" + idCarpetaFtp.ToString();
                }
                else
                {
                    if (string.IsNullOrEmpty(pathFileXml))
                    {
                        return;
                    }
                    sPathDirectory = pathFileXml;
                }
                
                //el directio info explota cuando es una ruta ftp
                DirectoryInfo diExportacion = new DirectoryInfo(sPathDirectory);
                // Creates the whole folder chain on first use, so a fresh idCarpetaFtp subfolder
                // needs no separate setup.
                if (!diExportacion.Exists)
                {
                    diExportacion.Create();
                }
                // The chosen path is also kept in nombreFicheroExportacion for later use.
                nombreFicheroExportacion = CargarNombreFicheroExportacion(sPathDirectory, sFile);
                exportWriter = new StreamWriter(nombreFicheroExportacion, true, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
            }
            catch (Exception ex)
            {
                throw ex; 
            }
        }

        /// <summary>
        /// Joins folder and file with a backslash and does not check for one already at the end.
        /// </summary>
        private string CargarNombreFicheroExportacion(string sPathDirectory, string sFile)
        {
            return sPathDirectory + "\\" + sFile;
        }

        /// <summary>
        /// Must be called between export files. Setting exportWriter to null is what makes the next
        /// AddLineaFichero open a new file. Errors while closing are ignored.
        /// </summary>
        public void CerrarFichero()
        {
            try
            {
                if (exportWriter != null)
                {
                    exportWriter.Close();
                    exportWriter.Dispose();
                    exportWriter = null;
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Writes all rows of one ticket to nombreFichero. The file is opened in append mode with
        /// StreamWriter's default encoding, not the ANSI code page that CrearFicheroExport uses.
        /// Any exception is shown in a message box rather than rethrown.
        /// </summary>
        private void ExportarVentasTormelia(string nombreFichero, DataRow[] filasTicket, DataTable dt)
        {
            try
            {
                // dtMedios has dt's columns, so copied rows can get their own ImporteTotal without
                // touching the original rows.
                DataTable dtMedios = dt.Clone();
                List<Int32> secciones = new List<int>();
                foreach (DataRow item in filasTicket)
                {
                    Int32 idSeccion = 0;
                    // A row whose IdSeccion is missing or not numeric counts as section 0.
                    Int32.TryParse(Convert.ToString(item["IdSeccion"]), out idSeccion);
                    if (!secciones.Contains(idSeccion))
                    {
                        secciones.Add(idSeccion);
                    }
                }
                //Ordenamos por seccion
                secciones.Sort();
                using (StreamWriter writerFile = new StreamWriter(nombreFichero, true))
                {
                
                // With several sections, each section is written as a block: its item lines
                // followed by its own ticket line. For example, sections 3 and 7 give the lines of
                // section 3, a ticket line for 3, then the same for 7.
                if (secciones.Count > 1)
                {
                    List<DataRow>[] lineasTicket = new List<DataRow>[secciones.Count];
                    for (int i = 0; i < secciones.Count; i++)
                    {
                        lineasTicket[i] = new List<DataRow>();
                        double importeTotal = 0.0;
                        foreach (DataRow item in filasTicket)
                        {
                            Int32 idSeccion = 0;
                            Int32.TryParse(Convert.ToString(item["IdSeccion"]), out idSeccion);
                            if (idSeccion == secciones[i])
                            {
                                double importe = double.MinValue;
                                // Rows whose Importe does not parse are left out of the section
                                // total but are still written.
                                if (double.TryParse(Convert.ToString(item["Importe"]), out importe))
                                {
                                    importeTotal += importe;
                                }
                                DataRow filaNueva = dtMedios.NewRow();
                                for (int j = 0; j < item.ItemArray.Length; j++)
                                {
                                    filaNueva[j] = item.ItemArray[j];
                                }
                                lineasTicket[i].Add(filaNueva);
                            }
                            
                        }
                        foreach (DataRow item in lineasTicket[i])
                        {
                            // Every copied row carries its section's sum, and
                            // GenerarCabeceraTormelia reads that sum from the group's first row.
                            item["ImporteTotal"] = importeTotal;
                            string lineaTormelia = GenerarLineaTormelia(item);
                            writerFile.WriteLine(lineaTormelia);
                        }
                        {
                            string cabeceraTormelia = GenerarCabeceraTormelia(lineasTicket[i][0]);
                            writerFile.WriteLine(cabeceraTormelia);
                        }
                    }
                }
                else
                {
                    foreach (DataRow item in filasTicket)
                    {
                        string lineaTormelia = GenerarLineaTormelia(item);
                        writerFile.WriteLine(lineaTormelia);
                    }
                    // With one section, the rows are written unchanged, so ImporteTotal must
                    // already be in the row. The ticket line is added only when the first row's
                    // Tipo contains "T".
                    if (filasTicket[0]["Tipo"].ToString().Contains("T"))
                    {
                        string cabeceraTormelia = GenerarCabeceraTormelia(filasTicket[0]);
                        writerFile.WriteLine(cabeceraTormelia);
                    }
                }
                
                writerFile.Close();
                writerFile.Dispose();
                }
            }
            catch (Exception ex)
            {
                Application.DoEvents();
                CustomMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds one item line from fields padded to fixed widths and joined by '#'. Values that
        /// are too long keep their rightmost digits.
        /// </summary>
        public string GenerarLineaTormelia(DataRow fila)
        {
            string returnTxt = string.Empty;
            string NumTicket = string.Empty;
            string NumCaja = string.Empty;

            string NumVendedor = string.Empty;
            string NumCliente = string.Empty;
            string Fecha = string.Empty;
            string Hora = string.Empty;
            string Suspendido = string.Empty;
            string IdArticulo = string.Empty;
            string Descripcion1 = string.Empty;
            string EAN13 = string.Empty;
            string Precio160 = string.Empty;
            string Precio275 = string.Empty;
            string Devolucion = string.Empty;
            string ImporteTotal = string.Empty;
            string ZERO10 = string.Empty;
            string EANFin = string.Empty;
            string Importe336 = string.Empty;

            string plu = string.Empty;
            // Only Grupo from the configuration is used here: formatted to two digits, it becomes
            // the fallback section when the row has no IdSeccion.
            if (!string.IsNullOrEmpty(Convert.ToString(fila["IdConfiguracion"])))
            {
                string sql = "Select * FROM dat_configuracion where IdConfiguracion =" + Convert.ToInt64(fila["IdConfiguracion"]).ToString();
                DataTable dtConfig = AccesoDatosGenerico.EjecutaQuery(ConexionExportacion, sql).Tables[0];
                if (dtConfig.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(Convert.ToString(dtConfig.Rows[0]["Grupo"])))
                    {
                        plu = Convert.ToInt32(dtConfig.Rows[0]["Grupo"]).ToString("00");
                    }
                    if (!string.IsNullOrEmpty(Convert.ToString(dtConfig.Rows[0]["FormatoEAN13Ticket"]))
                        && !string.IsNullOrEmpty(Convert.ToString(dtConfig.Rows[0]["EAN13Ticket"]))
                        && Convert.ToInt32(dtConfig.Rows[0]["FormatoEAN13Ticket"]) == 1
                        && Convert.ToString(dtConfig.Rows[0]["EAN13Ticket"]).Length > 2)
                    {
                        string plantilla = Convert.ToString(dtConfig.Rows[0]["EAN13Ticket"]);
                    }
                }
            }


            if (!string.IsNullOrEmpty(Convert.ToString(fila["NumTicket"]).TrimEnd()))
            {
                // Keeps the last five characters of long ticket numbers, so 1234567 becomes
                // "34567". Shorter numbers are zero-padded, so 42 becomes "00042".
                if(fila["NumTicket"].ToString().TrimEnd().Length > 5)
                {
                    NumTicket = Convert.ToInt32(fila["NumTicket"].ToString().Substring((fila["NumTicket"].ToString().Length - 5), 5)).ToString("00000");
                }
                else
                {
                    NumTicket = Convert.ToInt32(fila["NumTicket"]).ToString("00000");
                }
            }

            if (!string.IsNullOrEmpty(Convert.ToString(fila["DireccionLogica"]).TrimEnd()))
            {
                NumCaja = Convert.ToInt32(fila["DireccionLogica"]).ToString("0000");
            }

            if (!string.IsNullOrEmpty(Convert.ToString(fila["IdVendedor"]).TrimEnd()))
            {
                // Seller ids follow the same rule with four digits, so 123456 becomes "3456".
                if (fila["IdVendedor"].ToString().TrimEnd().Length > 4)
                {
                    NumVendedor = Convert.ToInt32(fila["IdVendedor"].ToString().Substring((fila["IdVendedor"].ToString().Length - 4), 4)).ToString("0000");
                }
                else
                {
                    NumVendedor = Convert.ToInt32(fila["IdVendedor"]).ToString("0000");
                }

            }

            // Convert.ToString turns DBNull into an empty string, so a missing Fecha makes both
            // date and time fall back to the current clock.
            if (!string.IsNullOrEmpty(Convert.ToString(fila["Fecha"]).TrimEnd()))
            {
                Fecha = Convert.ToDateTime(fila["Fecha"]).ToString("yyyyMMdd");
            }
            else
            {
                Fecha = DateTime.Now.ToString("yyyyMMdd");

            }

            if (!string.IsNullOrEmpty(Convert.ToString(fila["Fecha"]).TrimEnd()))
            {
                Hora = Convert.ToDateTime(fila["Fecha"]).ToString("HHmm");
            }
            else
            {
                Hora = DateTime.Now.ToString("HHmm");

            }

            // Line kind: "n" when EstadoLinea is exactly "1", otherwise "e", or "q" when Tipo
            // contains "E". Later steps rely on this letter.
            if (!string.IsNullOrEmpty(Convert.ToString(fila["EstadoLinea"]).TrimEnd())
              && Convert.ToString(fila["EstadoLinea"]).TrimEnd() == "1")
            {
                Suspendido = "n";
            }
            else 
            {
                Suspendido = "e";
                if (!string.IsNullOrEmpty(Convert.ToString(fila["Tipo"]).TrimEnd())
                    && Convert.ToString(fila["Tipo"]).Contains("E"))
                {
                    Suspendido = "q";
                }
            }

            NumCliente = new String(' ', 4); //dejamos espacios en blanco

            // Only "e" and "n" lines get a customer number. "q" lines keep four blanks. A
            // non-numeric IdCliente parses as 0 and gives "0000".
            if (Suspendido == "e" || Suspendido == "n")
            {
                if (!string.IsNullOrEmpty(Convert.ToString(fila["IdCliente"]).TrimEnd()))
                {
                    Int32 idCliente = Int32.MinValue;
                    Int32.TryParse(Convert.ToString(fila["IdCliente"]), out idCliente);
                    NumCliente = idCliente.ToString("0000");
                    if (NumCliente.Length > 4)
                    {
                        NumCliente = NumCliente.Substring((NumCliente.Length - 4), 4);
                    }
                }
            }

            if (!string.IsNullOrEmpty(Convert.ToString(fila["IdArticulo"]).TrimEnd()))
            {
                // Pads to six digits, keeps positions 2 to 5 and prefixes "00". For 1234, "001234"
                // gives "1234" and then "001234".
                string numArticulo = Convert.ToInt32(fila["IdArticulo"]).ToString("000000").Substring(2, 4);
                IdArticulo = "00" + numArticulo;
            }
            else
            {
                IdArticulo = new String(' ', 6); //dejamos espacios en blanco
            }

            if (!string.IsNullOrEmpty(Convert.ToString(fila["Descripcion"]).TrimEnd()))
            {
                Descripcion1 = Convert.ToString(fila["Descripcion"]).TrimEnd();
            }
            if (!string.IsNullOrEmpty(Convert.ToString(fila["Descripcion1"]).TrimEnd()))
            {
                Descripcion1 += Convert.ToString(fila["Descripcion1"]).TrimEnd();
            }
            //Formateamos a 31 sea por recorte o por espacios en blanco
            if (Descripcion1.Length >= 31)
            {
                Descripcion1 = Descripcion1.Substring(0, 31);
            }
            else
            {
                Descripcion1 = Descripcion1 + (new String(' ', (31 - Descripcion1.Length)));
            }

            bool esPlu20 = false;
            bool esPlu24 = false; //plu Tormelia
            
            if (!string.IsNullOrEmpty(Convert.ToString(fila["EANScannerArticulo"]).TrimEnd()))
            {
                if (Convert.ToString(fila["EANScannerArticulo"]).Contains("YYYYY"))
                {
                    esPlu20 = true;
                }

                // Scanner codes starting with "26" or "02", or containing EEEEE or YYYYY, are
                // variable codes. Only their first 7 characters are kept and the rest is
                // zero-filled, so "2612345xxxxxx" becomes "2612345000000". Any code containing
                // YYYYY sets both flags.
                if (Convert.ToString(fila["EANScannerArticulo"]).Substring(0, 2) == "26"
                    || Convert.ToString(fila["EANScannerArticulo"]).Substring(0, 2) == "02"
                    || Convert.ToString(fila["EANScannerArticulo"]).Contains("EEEEE")
                    || Convert.ToString(fila["EANScannerArticulo"]).Contains("YYYYY"))
                {
                    esPlu24 = true;
                    EAN13 = Convert.ToString(fila["EANScannerArticulo"]).Substring(0, 7) + "000000";
                }
                else
                {
                    EAN13 = Convert.ToString(fila["EANScannerArticulo"]);
                }
            }
            else
            {
                // With no scanner code, the 13-character field is all zeros.
                EAN13 = new String('0', 13);
            }

            if (!string.IsNullOrEmpty(Convert.ToString(fila["Precio"]).TrimEnd()))
            {
                double numPrecio = double.MinValue;
                double.TryParse(Convert.ToString(fila["Precio"]), out numPrecio);
                // The price is scaled by 100 by formatting two decimals and removing either
                // decimal separator, so the result does not depend on the culture. 12.5 becomes
                // "12.50", then 1250, then "001250".
                Precio160 = Convert.ToInt32((numPrecio.ToString("0.00")).Replace(".", "").Replace(",", "")).ToString("000000");
                if (Precio160.Length > 6)
                {
                    Precio160 = Precio160.Substring((Precio160.Length - 6), 6);
                }
            }
            else
            {
                Precio160 = "000000";
            }
            
            
            Precio275 = "000000"; //no lo hay
            Devolucion = "000"; //no la hay
            if (!string.IsNullOrEmpty(Convert.ToString(fila["Comportamiento"]).TrimEnd()))
            {
                
                // Comportamiento 1 means a weighed article: Peso is scaled by 1000 into the
                // six-digit field, so 1.234 becomes "001234". Any other value puts Peso, scaled by
                // 1000 the same way, into the three-digit field and keeps its rightmost three
                // digits.
                if (Convert.ToInt32(fila["Comportamiento"]) == 1)
                { 
                    //articulo de peso
                    if (!string.IsNullOrEmpty(Convert.ToString(fila["Peso"]).TrimEnd()))
                    {
                        double numPeso = double.MinValue;
                        double.TryParse(Convert.ToString(fila["Peso"]), out numPeso);
                        Precio275 = Convert.ToInt32((numPeso.ToString("0.000")).Replace(".", "").Replace(",", "")).ToString("000000");
                        if (Precio275.Length > 6)
                        {
                            Precio275 = Precio275.Substring((Precio275.Length - 6), 6);
                        }
                    }
                }
                else
                {
                    //unidades
                    if (!string.IsNullOrEmpty(Convert.ToString(fila["Peso"]).TrimEnd()))
                    {
                        double numUnidades = double.MinValue;
                        double.TryParse(Convert.ToString(fila["Peso"]), out numUnidades);
                        
                        Devolucion = Convert.ToInt32((numUnidades.ToString("0.000")).Replace(".", "").Replace(",", "")).ToString("000");
                        if (Devolucion.Length > 3)
                        {
                            Devolucion = Devolucion.Substring((Devolucion.Length - 3), 3);
                        }
                    }
                 }
            }

            ImporteTotal = "00000000"; //no la hay
            if (!string.IsNullOrEmpty(Convert.ToString(fila["Importe"]).TrimEnd()))
            {
                double numImporte = double.MinValue;
                double.TryParse(Convert.ToString(fila["Importe"]), out numImporte);
                // The amount is scaled by 100 into eight digits, so 3.45 becomes "00000345".
                // Importe336 is the amount multiplied by 6.55957 and then scaled the same way:
                // 3.45 gives 22.63, which becomes "00002263".
                ImporteTotal = Convert.ToInt32((numImporte.ToString("0.00")).Replace(".", "").Replace(",", "")).ToString("00000000;-0000000");
                if (ImporteTotal.Length > 8)
                {
                    ImporteTotal = ImporteTotal.Substring((ImporteTotal.Length - 8), 8);
                }
                double importeEuros = double.MinValue;
                importeEuros = numImporte * 6.55957;
                Importe336 = Convert.ToInt32((importeEuros.ToString("0.00")).Replace(".", "").Replace(",", "")).ToString("00000000");
                if (Importe336.Length > 8)
                {
                    Importe336 = Importe336.Substring((Importe336.Length - 8), 8);
                }
            }

            ZERO10 = new String(' ', 13); ; //no lo sabemos
            // Only "q" lines get a barcode in the 13-character field. For variable codes it is the
            // first 7 EAN characters plus the last five digits of the eight-digit amount, which
            // makes 12 characters before the value from GetDigitoControl is appended. For example,
            // "2612345" plus "00345". YYYYY codes take those five digits from Importe336 instead.
            if (Suspendido == "q") 
            {
                
                if (esPlu24)
                {
                    if (esPlu20)
                    {
                        ZERO10 = EAN13.Substring(0, 7) + Importe336.Substring(3, 5);
                    }
                    else
                    {
                        ZERO10 = EAN13.Substring(0, 7) + ImporteTotal.Substring(3, 5);
                    }
                    ZERO10 += GeneralIntegration.FuncionesComunes.GetDigitoControl(ZERO10);
                }
                else
                {
                    ZERO10 = EAN13;
                }
            }
            EANFin = new String(' ', 3);
            // A section id of 7 gives "007", and a section of 0 gives "000". Without a section,
            // Grupo 5 gives "005". With neither, the field stays three blanks.
            if (!string.IsNullOrEmpty(Convert.ToString(fila["IdSeccion"]).TrimEnd()))
            {
                Int32 numSeccion = Int32.MinValue;
                Int32.TryParse(Convert.ToString(fila["IdSeccion"]), out numSeccion);
                EANFin = numSeccion.ToString("000");
                if (EANFin.Length > 3)
                {
                    EANFin = EANFin.Substring((EANFin.Length - 3), 3);
                }
            }
            else if (!string.IsNullOrEmpty(plu))
            {
                EANFin = "0" + plu;
            }
            
            // The line starts with the last two section digits glued to the ticket number, so
            // section 7 and ticket 42 give "0700042". The 10 extra '#' plus the two separators put
            // twelve '#' between the amount and the barcode.
            returnTxt = EANFin.Substring(1, 2) + NumTicket + '#' + NumCaja + '#' + NumVendedor + '#' + NumCliente + '#' + Fecha + '#' 
                + Hora + '#' + Suspendido + '#' + IdArticulo + '#' + Descripcion1 + '#' + EAN13 + '#' + Precio160 + '#' + (new String(' ', 6)) + '#' + Precio275 + '#' + Devolucion + '#' + ImporteTotal + '#' + new String('#', 10) + '#'
                + ZERO10 + '#' + EANFin ;
            
            


            return returnTxt;
        }

        /*Generar la cabecera con los datos generales del ticket*/
        public string GenerarCabeceraTormelia(DataRow fila)
        {
            string returnTxt = string.Empty;
            string NumTicket = string.Empty;
            string NumCaja = string.Empty;

            string NumVendedor = string.Empty;
            string NumCliente = string.Empty;
            string Fecha = string.Empty;
            string Hora = string.Empty;
            string Suspendido = string.Empty;
           


            string ImporteTotal = string.Empty;
            string seccion = string.Empty;
            string EAN13 = string.Empty;
            string EANFin = string.Empty;

            string Plu20 = string.Empty;
            bool plu20 = false;

            if (!string.IsNullOrEmpty(Convert.ToString(fila["NumTicket"]).TrimEnd()))
            {
                if (fila["NumTicket"].ToString().TrimEnd().Length > 5)
                {
                    NumTicket = Convert.ToInt32(fila["NumTicket"].ToString().Substring((fila["NumTicket"].ToString().Length - 5), 5)).ToString("00000");
                }
                else
                {
                    NumTicket = Convert.ToInt32(fila["NumTicket"]).ToString("00000");
                }
            }

            if (!string.IsNullOrEmpty(Convert.ToString(fila["DireccionLogica"]).TrimEnd()))
            {
                NumCaja = Convert.ToInt32(fila["DireccionLogica"]).ToString("0000");
            }
            if (!string.IsNullOrEmpty(Convert.ToString(fila["IdVendedor"]).TrimEnd()))
            {
                if (fila["IdVendedor"].ToString().TrimEnd().Length > 4)
                {
                    NumVendedor = Convert.ToInt32(fila["IdVendedor"].ToString().Substring((fila["IdVendedor"].ToString().Length - 4), 4)).ToString("0000");
                }
                else
                {
                    NumVendedor = Convert.ToInt32(fila["IdVendedor"]).ToString("0000");
                }
                
            }
            NumCliente = new String(' ', 4);
            // Unlike item lines, the customer number is filled whenever IdCliente is present. A
            // non-numeric value gives "0000".
            if (!string.IsNullOrEmpty(Convert.ToString(fila["IdCliente"]).TrimEnd()))
            {
                Int32 idCliente = Int32.MinValue;
                Int32.TryParse(Convert.ToString(fila["IdCliente"]), out idCliente);
                NumCliente = idCliente.ToString("0000");
                if (NumCliente.Length > 4)
                {
                    NumCliente = NumCliente.Substring((NumCliente.Length - 4), 4);
                }
            }
            if (!string.IsNullOrEmpty(Convert.ToString(fila["Fecha"]).TrimEnd()))
            {
                Fecha = Convert.ToDateTime(fila["Fecha"]).ToString("yyyyMMdd");
            }
            else
            {
                Fecha = DateTime.Now.ToString("yyyyMMdd");
            }

            if (!string.IsNullOrEmpty(Convert.ToString(fila["Fecha"]).TrimEnd()))
            {
                Hora = Convert.ToDateTime(fila["Fecha"]).ToString("HHmm");
            }
            else
            {
                Hora = DateTime.Now.ToString("HHmm");
            }

           
            Suspendido = "t"; //Ticket

            string plu = string.Empty;
            if (!string.IsNullOrEmpty(Convert.ToString(fila["IdConfiguracion"])))
            {
                string sql = "Select * FROM dat_configuracion where IdConfiguracion =" + Convert.ToInt64(fila["IdConfiguracion"]).ToString();
                DataTable dtConfig = AccesoDatosGenerico.EjecutaQuery(ConexionExportacion, sql).Tables[0];
                if (dtConfig.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(Convert.ToString(dtConfig.Rows[0]["Grupo"])))
                    {
                        plu = Convert.ToInt32(dtConfig.Rows[0]["Grupo"]).ToString("00");
                    }
                    // EAN13Ticket is used as a template only when FormatoEAN13Ticket is 1 and it
                    // is longer than two characters. A template containing YYYYY switches the
                    // barcode amount to the value multiplied by 6.55957.
                    if (!string.IsNullOrEmpty(Convert.ToString(dtConfig.Rows[0]["FormatoEAN13Ticket"]))
                        && !string.IsNullOrEmpty(Convert.ToString(dtConfig.Rows[0]["EAN13Ticket"]))
                        && Convert.ToInt32(dtConfig.Rows[0]["FormatoEAN13Ticket"]) == 1
                        && Convert.ToString(dtConfig.Rows[0]["EAN13Ticket"]).Length > 2)
                    {
                        Plu20 = Convert.ToString(dtConfig.Rows[0]["EAN13Ticket"]);
                        if (Plu20.Contains("YYYYY"))
                        {
                            plu20 = true;
                        }
                    }
                }
            }
            ImporteTotal = "00000000";
            string Importe336euros = string.Empty;

            if (!string.IsNullOrEmpty(Convert.ToString(fila["ImporteTotal"]).TrimEnd()))
            {
                double numImporteTotal = double.MinValue;
                double.TryParse(Convert.ToString(fila["ImporteTotal"]), out numImporteTotal);
                // The ticket total is scaled by 100 into eight digits, so 12.50 becomes
                // "00001250". The second amount is the total multiplied by 6.55957 and scaled the
                // same way.
                ImporteTotal = Convert.ToInt32((numImporteTotal.ToString("0.00")).Replace(".", "").Replace(",", "")).ToString("00000000;-0000000");
                if (ImporteTotal.Length > 8)
                {
                    ImporteTotal = ImporteTotal.Substring((ImporteTotal.Length - 8), 8);
                }
                double importeEuros = double.MinValue;
                importeEuros = numImporteTotal * 6.55957;
                Importe336euros = Convert.ToInt32((importeEuros.ToString("0.00")).Replace(".", "").Replace(",", "")).ToString("00000000");
                if (Importe336euros.Length > 8)
                {
                    Importe336euros = Importe336euros.Substring((Importe336euros.Length - 8), 8);
                }
            }

            string PlantillaPlu = string.Empty;
            seccion = new String(' ', 3);

            if (!string.IsNullOrEmpty(Convert.ToString(fila["IdSeccion"]).TrimEnd()))
            {
                Int32 numSeccion = Int32.MinValue;
                Int32.TryParse(Convert.ToString(fila["IdSeccion"]), out numSeccion);
                seccion = numSeccion.ToString("000");
                if (seccion.Length > 3)
                {
                    seccion = seccion.Substring((seccion.Length - 3), 3);
                }


                // The section's barcode template comes from dat_cod_barras. Its first three
                // characters take priority over the configuration template when building the
                // barcode.
                string sql = "Select * FROM dat_seccion s INNER JOIN dat_cod_barras c ON s.IdCodBarras = c.IdCodBarras where s.Idseccion =" + Convert.ToString(numSeccion);
                DataTable dt = AccesoDatosGenerico.EjecutaQuery(ConexionExportacion, sql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    PlantillaPlu = Convert.ToString(dt.Rows[0]["Plantilla"]);
                }
                
            }
            else if (!string.IsNullOrEmpty(plu))
            {
                seccion = "0" + plu;
            }

            // A short code in this order of preference: Grupo, section, the last two digits of the
            // scale address, then "00". Only its last character goes into the barcode.
            if (!string.IsNullOrEmpty(plu))
            {
                EAN13 = plu;
            }
            else if (!string.IsNullOrEmpty(seccion.TrimEnd()))
            {
                EAN13 = seccion;
            }
            else if (!string.IsNullOrEmpty(NumCaja))
            {
                EAN13 = NumCaja.Substring(2, 2);
            }
            else
            {
                EAN13 = "00";
            }

            EANFin = new String(' ', 13);
            
            // With a template, the barcode is 3 prefix characters plus the last four ticket digits
            // plus the last five amount digits, 12 in all. The prefix is either the section
            // template, or the first two template characters plus the short code's last character.
            // For example, "250" plus "0042" plus "01250".
            if (!string.IsNullOrEmpty(Plu20) && EAN13.TrimEnd().Length > 0)
            {
                if (plu20)
                {
                    if (!string.IsNullOrEmpty(PlantillaPlu) && PlantillaPlu.Length >= 3)
                    {
                        EANFin = PlantillaPlu.Substring(0, 3) + NumTicket.Substring(1) + Importe336euros.Substring(Importe336euros.Length - 5, 5);
                    }
                    else
                    {
                        EANFin = Plu20.Substring(0, 2) + EAN13.Substring(EAN13.Length - 1, 1) + NumTicket.Substring(1) + Importe336euros.Substring(Importe336euros.Length - 5, 5);
                    }
                }
                else
                {
                   
                    if (!string.IsNullOrEmpty(PlantillaPlu) && PlantillaPlu.Length >= 3)
                    {
                        EANFin = PlantillaPlu.Substring(0, 3) + NumTicket.Substring(1) + ImporteTotal.Substring(ImporteTotal.Length - 5, 5);
                    }
                    else
                    {
                        EANFin = Plu20.Substring(0, 2) + EAN13.Substring(EAN13.Length - 1, 1) + NumTicket.Substring(1) + ImporteTotal.Substring(ImporteTotal.Length - 5, 5);
                    }
                    
                }
            }
            else if (string.IsNullOrEmpty(Plu20))
            {
                // With no template, the barcode is "25", the short code's last character, the full
                // five-digit ticket number and the last five digits of the total.
                EANFin = "25" + EAN13.Substring(EAN13.Length - 1, 1) + NumTicket + ImporteTotal.Substring(ImporteTotal.Length - 5, 5);
            }
            
            

            // The value from GetDigitoControl is added only when some barcode was built, so a
            // blank 13-character field stays blank.
            if (!string.IsNullOrEmpty(EANFin.TrimEnd()))
            {
                EANFin += GeneralIntegration.FuncionesComunes.GetDigitoControl(EANFin);
            }

            // Item columns are filled with blanks of their normal widths, so ticket lines line up
            // with item lines. The last column is the three-digit section.
            returnTxt = seccion.Substring(1, 2) + NumTicket + '#' + NumCaja + '#' + NumVendedor + '#' + NumCliente + '#' + Fecha + '#' + Hora + '#' + Suspendido + '#' + new String(' ', 6) + '#' + new String(' ', 31) + '#'
                + new String(' ', 13) + '#' + new String(' ', 6) + '#' + new String(' ', 6) + '#' + new String(' ', 6) + '#' + new String(' ', 3) + '#'
                + ImporteTotal + '#' + new String('#', 10) + '#' + EANFin + '#' + seccion;

            return returnTxt;
        }

        public void TranspasarFicheroTemporalesADestino(bool borrarCarpeta)
        {
            try
            {
                for (int j = 0; j < ficheroExportacion.lstFileConfigExport.Count; j++)
                {
                    FileConfigExport item = ficheroExportacion.lstFileConfigExport[j];
                    // The destination folder is created if needed, and a trailing backslash is
                    // added so file names can be appended directly.
                    string pathFileDestino = item.PATH_FILE;
                    if (!pathFileDestino.Contains("ftp://"))
                    {
                        if (!Directory.Exists(pathFileDestino))
                        {
                            Directory.CreateDirectory(pathFileDestino);
                        }
                        if (!pathFileDestino.EndsWith("\\"))
                        {
                            pathFileDestino += "\\";
                        }

                        //primero localizamos la carpeta
                        string sFolderTemp = Application.StartupPath + "\\tmp_tickets\\" + item.exportName;
                        if (Directory.Exists(sFolderTemp))
                        {
                            foreach (string archivoOrigen in Directory.GetFiles(sFolderTemp))
                            {
                                try
                                {
                                    //recorremos la carpeta y movemos su contenido al destino 
                                    string archivoDestino = pathFileDestino + Path.GetFileName(archivoOrigen);
                                    // When the destination file already exists, its text is
                                    // appended to rather than overwritten, so several runs add up
                                    // in one file.
                                    if (File.Exists(archivoDestino))
                                    {
                                        File.AppendAllText(archivoDestino, File.ReadAllText(archivoOrigen));
                                    }
                                    else
                                    {
                                        File.Copy(archivoOrigen, archivoDestino, true);
                                    }
                                    // The source is deleted only after a successful append or
                                    // copy. A failure is logged and leaves the file in the temp
                                    // folder for a later call, while the remaining files are still
                                    // processed.
                                    File.Delete(archivoOrigen);
                                }
                                catch (Exception ex)
                                {
                                    CommonClasses.LogApl.GuardaLog(ex.Message, ex.StackTrace);
                                }
                            }

                            // Folders are removed only when they are completely empty. Errors,
                            // such as a missing folder, are ignored.
                            if (borrarCarpeta)
                            {
                                try
                                {
                                    if (Directory.GetFiles(sFolderTemp).Length == 0 && Directory.GetDirectories(sFolderTemp).Length == 0)
                                    {
                                        Directory.Delete(sFolderTemp);
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }

                if (borrarCarpeta)
                {
                    try
                    {
                        if (Directory.GetFiles(Application.StartupPath + "\\tmp_tickets").Length == 0 && Directory.GetDirectories(Application.StartupPath + "\\tmp_tickets").Length == 0)
                        {
                            Directory.Delete(Application.StartupPath + "\\tmp_tickets");
                        }
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

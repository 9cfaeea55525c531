/*
 * Private helpers of the main form that register FTP sites and their folders in dat_ftp and
 * dat_ftp_carpeta, track in the shared dtSitiosFtpGeneral table whether each site is active, and
 * import image and text files. Image files are copied to RUTA_DESTINO_BMP, inserted through
 * DataManager and linked to articles; a failed file is moved to an Error folder beside its
 * processed-file location. AdaptarFicheroBeltalix splits one input file into an article file and
 * an ingredient file, and a control file of article upserts can be written from dat_transacciones.
 * Old processed files and BCK ticket backups are deleted by age, EsHoraExportacion decides when a
 * scheduled sales collection is due, and cancellation waits for the collection flags and thread to
 * clear. Many helpers call Application.DoEvents and Thread.Sleep(1) so the form keeps processing
 * messages during long loops.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Data;
using FuncionesCom;
using static ComunicacionesBalPC.Comunicador;
using UpgradeDB;
using System.IO;
using System.Threading;
using ComunicacionesBalPC;
using System.Globalization;
using CommonClasses;
using ComunicacionesBalPC.ComunicacionesCS1000;
using System.ServiceProcess;
using GeneralIntegration;
using System.IO.Compression;
using System.Media;
using MySql.Data.MySqlClient;
using AccesoDatosGenerico = GeneralIntegration.AccesoDatosGenerico;
using ComunicacionesCS1000 = ComunicacionesBalPC.ComunicacionesCS1000;

namespace RGI
{
    public partial class FrmMain : Form
    {
        #region Métodos Privados
        /// <summary>
        /// Escapamos un valor de texto para incluirlo en una sentencia SQL
        /// </summary>
        private static string EscaparValorSql(string valor)
        {
            // Null stays null, and when it is concatenated into the queries below it becomes an
            // empty string between the quotes. Any other value goes through
            // MySqlHelper.EscapeString, so quotes and backslashes in it cannot end the
            // single-quoted literal.
            return valor == null ? null : MySqlHelper.EscapeString(valor);
        }

        /// <summary>
        /// Dependiendo el idFtp, obtenemos el Servidor y el Puerto y asignamos el Identificador de carpeta a la Línea de sitio
        /// </summary>
        private Ftp AsignarIdentificadorCarpetaFtp(string pathFileXml)
        {
            Ftp sitioFtp = null;
            try
            {
                if (pathFileXml.StartsWith("ftp://"))
                {
                    sitioFtp = new Ftp();
                    // After this call, the object's ServerFtp, PortFtp, UserFtp, PasswordFtp and
                    // DirectoryFtp are the values the lookups below use.
                    sitioFtp.IniciarSitioFtp(pathFileXml);


                    // A site matches only when server, port, user and password are all equal, so
                    // the same server reached with another user counts as a different site.
                    // PortFtp is numeric and goes into the query without quotes.
                    string query = "SELECT IdFtp, NombreFtp FROM dat_ftp WHERE ServidorFtp = '" + EscaparValorSql(sitioFtp.ServerFtp) + "' AND PuertoFtp = " + sitioFtp.PortFtp + " AND UsuarioFtp = '"
                        + EscaparValorSql(sitioFtp.UserFtp) + "' AND Password = '" + EscaparValorSql(sitioFtp.PasswordFtp) + "'";

                    DataTable dtFTPs = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query).Tables[0];

                    if (dtFTPs.Rows.Count == 0)
                    {
                        Int32 idFtp = 0;

                        //No existe, lo guardamos
                        query = "SELECT MAX(IdFtp) FROM dat_ftp";

                        // MAX over an empty table yields NULL, which comes back as DBNull and
                        // turns into an empty string, so the first site gets id 1. Otherwise the
                        // maximum is read a second time and incremented: with ids 1, 2 and 5 the
                        // new site gets 6.
                        if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, query).ToString() == string.Empty)
                        {
                            idFtp = 1;
                        }
                        else
                        {
                            idFtp = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, query).ToString());

                            idFtp += 1;
                        }

                        // The generated name is "Ftp " plus the id, for example "Ftp 6". IdEmpresa
                        // 1, Modificado 0, Operacion 'A' and Usuario 'rgi' are fixed values.
                        query = "INSERT into dat_ftp (IdFtp, NombreFtp, ServidorFtp, PuertoFtp, UsuarioFtp, Password, IdEmpresa, Modificado, Operacion, Usuario) values (" + idFtp + ", 'Ftp " + idFtp.ToString()
                              + "', '" + EscaparValorSql(sitioFtp.ServerFtp) + "', " + sitioFtp.PortFtp + ", '" + EscaparValorSql(sitioFtp.UserFtp) + "', '" + EscaparValorSql(sitioFtp.PasswordFtp) + "', 1, 0, 'A', 'rgi')";
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, query);

                        // The new id and name are copied onto the object, so the caller sees the
                        // same values the inserted row holds.
                        sitioFtp.IdFtp = idFtp;
                        sitioFtp.NombreFtp = "Ftp " + idFtp.ToString();
                    }
                    else
                    {
                        Int32 idFtp = 0;

                        // With an existing match the first row is used; if its IdFtp does not
                        // parse, TryParse leaves 0 as the id.
                        DataRow rFtp = dtFTPs.Rows[0];

                        Int32.TryParse(Convert.ToString(rFtp["IdFtp"]), out idFtp);
                        sitioFtp.IdFtp = idFtp;
                        sitioFtp.NombreFtp = Convert.ToString(rFtp["NombreFtp"]);
                    }

                    //Comprobamos que existe la carpeta en la bdd                        
                    query = "SELECT IdCarpetaLocal, IdFtp, DirectorioFtp FROM dat_ftp_carpeta WHERE IdFtp = " + sitioFtp.IdFtp + " AND DirectorioFtp = '" + EscaparValorSql(sitioFtp.DirectoryFtp) + "'";

                    // The folder is keyed by the site id plus its directory, so the same directory
                    // on two different sites gets two rows.
                    DataTable dtFtpCarpeta = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query).Tables[0];

                    if (dtFtpCarpeta.Rows.Count == 0)
                    {
                        int idFtpCarpeta = 0;
                        //No existe, lo guardamos
                        query = "SELECT MAX(IdCarpetaLocal) FROM dat_ftp_carpeta";

                        // Same numbering scheme as for sites: an empty table starts at 1,
                        // otherwise MAX(IdCarpetaLocal)+1. Folder ids are therefore unique across
                        // all sites, not counted per site.
                        if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, query).ToString() == string.Empty)
                        {
                            idFtpCarpeta = 1;
                        }
                        else
                        {
                            idFtpCarpeta = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, query).ToString());

                            idFtpCarpeta += 1;
                        }

                        query = "INSERT into dat_ftp_carpeta (IdCarpetaLocal, IdFtp, DirectorioFtp) values (" + idFtpCarpeta + ", " + sitioFtp.IdFtp + ", '" + EscaparValorSql(sitioFtp.DirectoryFtp) + "')";
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, query);

                        sitioFtp.IdCarpetaLocal = idFtpCarpeta;
                    }
                    else
                    {
                        int idFtpCarpeta = 0;

                        // An existing folder row supplies IdCarpetaLocal; a value that does not
                        // parse leaves 0.
                        Int32.TryParse(Convert.ToString(dtFtpCarpeta.Rows[0]["IdCarpetaLocal"]), out idFtpCarpeta);
                        sitioFtp.IdCarpetaLocal = idFtpCarpeta;
                    }
                }

            }
            catch (Exception ex) { throw ex; }
            // Null for non-FTP paths, otherwise the site with both its site id and its folder id
            // filled in.
            return sitioFtp;
        }

        /// <summary>
        /// Obtenemos la línea sitio de la tabla de sitios ftp por el PathFile enviado y devolvemos la línea
        /// </summary>
        private DataRow ObtenerLineaSitioFtp(DataTable dtSitiosFtp, string pathFile)
        {
            // Returns null when the table is null or when no row has this Path_File.
            DataRow dtrowSitio = null;
            if (dtSitiosFtp != null)
            {
                // Single quotes are doubled so the path forms a valid DataTable.Select string
                // literal, and a null path is searched as the empty string. Only the first match
                // is used.
                DataRow[] dtrSel = dtSitiosFtp.Select("Path_File='" + (pathFile ?? string.Empty).Replace("'", "''") + "'");
                if (dtrSel.Length > 0)
                {
                    // NewRow creates a row with the table's schema but never adds it to the table.
                    // Copying ItemArray into it gives the caller a detached copy, so edits to the
                    // returned row leave the table unchanged.
                    dtrowSitio = dtSitiosFtp.NewRow();
                    dtrowSitio.ItemArray = dtrSel[0].ItemArray;
                }
            }
            return dtrowSitio;
        }

        /// <summary>
        /// Asignamos en el objeto datatable el FTP a NO ACTIVO
        /// </summary>
        private void SetSitioFtpNoActivo(int idFtp, string nombreFtp, bool esImportacion)
        {
            // Ids of zero or less are ignored. Every row of dtSitiosFtpGeneral is
            // compared. When a row's IdFtp equals the given id, the site is marked inactive and its
            // retry counter restarts, so TesteaFtpActivo waits another 50 calls before it tests
            // the site again.
            if (idFtp > 0)
            {
                if (dtSitiosFtpGeneral != null && dtSitiosFtpGeneral.Rows.Count > 0)
                {
                    lock (dtSitiosFtpGeneral)
                    for (int i = 0; i < dtSitiosFtpGeneral.Rows.Count; i++)
                    {
                        if (dtSitiosFtpGeneral.Rows[i]["IdFtp"].ToString() == idFtp.ToString())
                        {
                            dtSitiosFtpGeneral.Rows[i]["FtpActivo"] = 0;
                            dtSitiosFtpGeneral.Rows[i]["ContadorFtpActivo"] = 0;

                            // AcceptChanges commits the edit, so the row stays in the Unchanged state
                            // instead of Modified.
                            dtSitiosFtpGeneral.AcceptChanges();
                            // The log prefix separates import activity (RGI-I) from export activity
                            // (RGI-E).
                            if (esImportacion)
                                LogApl.GuardaLog("(RGI-I) Ftp: " + idFtp + " - " + nombreFtp + ", no activo");
                            else
                                LogApl.GuardaLog("(RGI-E) Ftp: " + idFtp + " - " + nombreFtp + ", no activo");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns 1 when the site is active and 0 when it is not. An id absent from
        /// dtSitiosFtpGeneral also returns 1, because iFtpActivo starts at 1 and only a matching
        /// row changes it. For an inactive site, each call adds one to ContadorFtpActivo, and the
        /// call that finds it at 50 tests the connection. Example: an inactive site with counter 0
        /// returns 0 on the next 50 calls, which raise the counter to 50. The 51st call tests it
        /// and either reactivates it and returns 1, or returns 0 with the counter back at 0.
        /// </summary>
        private int TesteaFtpActivo(int idFtp_, bool esImportacion)
        {
            int iFtpActivo = 1;

            //Se obtiene el estado del Ftp del datatable general (global para todos)
            //Si en el datatable lo tenemos como NO ACTIVO (0) se aumenta el contador hasta que llegue a 50,
            //momento en el que se vuelve a testear el FTP por si se ha activado (en este caso se pone a ACTIVO)
            // (TestearFtpsActivos writes the same table from a thread of its own)
            lock (dtSitiosFtpGeneral)
            for (int i = 0; i < dtSitiosFtpGeneral.Rows.Count; i++)
            {
                Int32 idFtp = 0;
                // Ids are compared as text after parsing, so a row whose IdFtp fails to parse is
                // read as 0 and never matches a positive id.
                Int32.TryParse(Convert.ToString(dtSitiosFtpGeneral.Rows[i]["IdFtp"]), out idFtp);

                if (idFtp.ToString() == idFtp_.ToString())
                {
                    // A FtpActivo value that does not parse becomes 0, so the site is treated as
                    // inactive.
                    Int32.TryParse(Convert.ToString(dtSitiosFtpGeneral.Rows[i]["FtpActivo"]), out iFtpActivo);

                    string strServidorFtp = Convert.ToString(dtSitiosFtpGeneral.Rows[i]["ServidorFtp"]);
                    int iPuertoFtp = 0;
                    Int32.TryParse(Convert.ToString(dtSitiosFtpGeneral.Rows[i]["PuertoFtp"]), out iPuertoFtp);

                    string strNombreFtp = Convert.ToString(dtSitiosFtpGeneral.Rows[i]["NombreFtp"]);

                    if (iFtpActivo == 0)
                    {
                        int counter = 0;
                        Int32.TryParse(Convert.ToString(dtSitiosFtpGeneral.Rows[i]["ContadorFtpActivo"]), out counter);

                        if (counter == 50) // Miramos si esta funcionando el ftp.
                        {
                            // Only here is the network used, with the row's server and port.
                            // Between tests the cached state is returned without any connection
                            // attempt.
                            if (GeneralIntegration.FuncionesComunes.TestearConexion(strServidorFtp, iPuertoFtp))
                            {
                                iFtpActivo = 1;
                                dtSitiosFtpGeneral.Rows[i]["FtpActivo"] = iFtpActivo;
                                dtSitiosFtpGeneral.Rows[i]["ContadorFtpActivo"] = 0;

                                dtSitiosFtpGeneral.AcceptChanges();
                                if (esImportacion)
                                    LogApl.GuardaLog("(RGI-I) Ftp: " + idFtp + " - " + strNombreFtp + ", activo");
                                else
                                    LogApl.GuardaLog("(RGI-E) Ftp: " + idFtp + " - " + strNombreFtp + ", activo");
                            }
                            else
                            {
                                //Ahora esta a 0 y el contador de reintentos sera 0,
                                dtSitiosFtpGeneral.Rows[i]["ContadorFtpActivo"] = 0;
                                dtSitiosFtpGeneral.AcceptChanges();
                            }
                        }
                        else
                        {
                            //Seguimos contando hasta 50
                            counter++;
                            // Until the counter reaches 50, it is only written back and the
                            // network is not tested.
                            dtSitiosFtpGeneral.Rows[i]["ContadorFtpActivo"] = counter;
                            dtSitiosFtpGeneral.AcceptChanges();
                            //cuando llegue a 50 comprobara de nuevo si esta levantado
                        }
                    }
                    // The loop stops at the first row with this id; later rows with the same id
                    // are not consulted.
                    break;
                }
            }
            // Pending window messages are processed and the thread yields briefly, so the form
            // keeps repainting and responding to input between checks.
            Application.DoEvents();
            Thread.Sleep(1);
            return iFtpActivo;
        }

        /// <summary>
        /// Comprobamos que los ftps que tengamos configurados estén operativos
        /// </summary>
        private void TestearFtpsActivos()
        {
            // Unlike TesteaFtpActivo, this tests every site at once regardless of
            // ContadorFtpActivo, which it leaves unchanged. A state is written and logged only
            // when it changes, so a site that stays up or stays down produces no log line.
            lock (dtSitiosFtpGeneral)
            for (int i = 0; i < this.dtSitiosFtpGeneral.Rows.Count; i++)
            {
                Int32 idFtp = 0;
                Int32.TryParse(Convert.ToString(this.dtSitiosFtpGeneral.Rows[i]["IdFtp"]), out idFtp);

                int iFtpActivo = 0;
                // A missing or unparsable FtpActivo counts as 0, so a reachable site with that
                // value is set to 1 and logged as active.
                Int32.TryParse(Convert.ToString(this.dtSitiosFtpGeneral.Rows[i]["FtpActivo"]), out iFtpActivo);

                string strNombreFtp = Convert.ToString(this.dtSitiosFtpGeneral.Rows[i]["NombreFtp"]);

                string strServidorFtp = Convert.ToString(this.dtSitiosFtpGeneral.Rows[i]["ServidorFtp"]);
                int iPuertoFtp = 0;
                Int32.TryParse(Convert.ToString(this.dtSitiosFtpGeneral.Rows[i]["PuertoFtp"]), out iPuertoFtp);

                if (GeneralIntegration.FuncionesComunes.TestearConexion(strServidorFtp, iPuertoFtp))
                {
                    if (iFtpActivo == 0)
                    {
                        iFtpActivo = 1;
                        this.dtSitiosFtpGeneral.Rows[i]["FtpActivo"] = iFtpActivo;
                        this.dtSitiosFtpGeneral.AcceptChanges();
                        LogApl.GuardaLog("(RGI) Ftp: " + idFtp + " - " + strNombreFtp + ", activo");
                    }
                }
                else
                {
                    if (iFtpActivo == 1)
                    {
                        iFtpActivo = 0;
                        this.dtSitiosFtpGeneral.Rows[i]["FtpActivo"] = iFtpActivo;
                        this.dtSitiosFtpGeneral.AcceptChanges();
                        LogApl.GuardaLog("(RGI) Ftp: " + idFtp + " - " + strNombreFtp + ", no activo");
                    }
                }

                // Messages are processed between sites so the form keeps responding for the whole
                // loop.
                Application.DoEvents();
                Thread.Sleep(1);
            }
            Application.DoEvents();
            Thread.Sleep(1);
        }

        /// <summary>
        /// Método que procesa la imagen recibida y la almacena en la BDD
        /// </summary>
        private Hashtable ProcesarImagenCS1000(IDbConnection conexion, IDbTransaction transaccion, string fileName, FileConfig dl)
        {
            // Starts empty and is replaced by the result of DataManager.InsertarBmp. If that
            // insert throws, or an earlier step fails, the caller receives this empty table rather
            // than null.
            Hashtable htActualizadoRelacionado = new Hashtable();
            try
            {
                cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("LeyendoImagen"));

                // Constructed from the file and the picImg control; the instance is not used again
                // in this method.
                Logo imagen = new Logo(fileName, picImg);

                //Miramos si nos han sobreescrito el fichero aunque exista en la BDD
                try
                {
                    // The file is copied into RUTA_DESTINO_BMP, overwriting any earlier copy of
                    // the same name, so a replaced image refreshes the stored copy. Copy errors
                    // are ignored and processing continues.
                    if (!Directory.Exists(RUTA_DESTINO_BMP)) Directory.CreateDirectory(RUTA_DESTINO_BMP);
                    File.Copy(fileName, RUTA_DESTINO_BMP + "\\" + System.IO.Path.GetFileName(fileName), true);
                }
                catch (Exception) { }

                cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("LeidaImagen"));

                // The form is refreshed after the status text changes and before the database work
                // starts.
                this.RefrescarControl(this);

                try
                {
                    // The image is inserted within the caller's transaction and then linked to the
                    // articles that use this file name. The link uses the path of the copy in
                    // RUTA_DESTINO_BMP, made relative by ObtenerPathRelativo.
                    // IniciarListasAsociaciones runs again for every image before the association.
                    htActualizadoRelacionado = DataManager.InsertarBmp(conexion, transaccion, fileName);
                    //Asociamos de forma automática la imagen con el(los) artículo que tengan ese nombre de imagen

                    string pathRelativoImg = string.Empty;

                    string nombreFichero = System.IO.Path.GetFileName(fileName);

                    pathRelativoImg = ObtenerPathRelativo(RUTA_DESTINO_BMP + "\\" + nombreFichero);

                    DataManager.IniciarListasAsociaciones(conexion);
                    DataManager.AsociarImagenArticulo(conexion, transaccion, this, nombreFichero, pathRelativoImg);
                }
                catch (Exception ex)
                {
                    // A failure in the insert or association is not rethrown. It is logged and the
                    // file is moved to the Error folder, after which RegArticulo is still set and
                    // the method returns normally.
                    LogApl.GuardaLog("(RGI-I) Funcion: ProcesarImagenCS1000, Error: " + ex.Message);
                    RenombrarFicheroError(fileName, dl);
                }
                // RegArticulo is set both on success and after an insert or association failure.
                RegArticulo = AccesoMensajes.ObtenerTraduccion("Imagen") + ": " + System.IO.Path.GetFileName(fileName);

            }
            catch (Exception ex)
            {
                // This handler covers failures outside the insert block, such as the status
                // updates, the Logo construction, or an exception rethrown by
                // RenombrarFicheroError. The caller's transaction is rolled back here, so the
                // caller must not commit it afterwards.
                if (transaccion != null) transaccion.Rollback();

                Report.AddLineaReport(ex.Message);
                LogApl.GuardaLog("(RGI-I) Funcion: ProcesarImagen, Error: " + ex.Message, ex.StackTrace);

                // While data is being sent, the error is only reported and logged, and the method
                // returns normally. Otherwise, a user-close message is rethrown; a hidden window
                // closes its connections and exits the application; and a visible window opens the
                // report and subscribes report_VisibleChanged to its VisibleChanged event.
                if (!enviandoDatos)
                {
                    if (ex.Message.Equals(LogApl.userClosed))
                        throw ex;
                    else if (HIDE_WINDOW)
                    {
                        CerrarConexiones();
                        Application.Exit();
                    }
                    else
                    {
                        //Lanzamos la ventana del report con el error
                        MostrarVentanaReport();
                        frmReporte.VisibleChanged += new EventHandler(report_VisibleChanged);
                    }
                }
            }
            return htActualizadoRelacionado;
        }

        /// <summary>
        /// Método que procesa la imagen recibida y la almacena en la BDD
        /// </summary>
        private void TratarFicheroImagenCS1000(IDbConnection conexion, IDbTransaction transaccion, string fileName, FileConfig dl)
        {
            // Same steps as ProcesarImagenCS1000, but with no returned table, no form refresh and
            // no outer handler. A failure before the insert block, for example in Logo, goes
            // straight to the caller, and nothing is rolled back here.
            cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("LeyendoImagen"));

            Logo imagen = new Logo(fileName, picImg);

            //Miramos si nos han sobreescrito el fichero aunque exista en la BDD
            try
            {
                if (!Directory.Exists(RUTA_DESTINO_BMP)) Directory.CreateDirectory(RUTA_DESTINO_BMP);
                File.Copy(fileName, RUTA_DESTINO_BMP + "\\" + System.IO.Path.GetFileName(fileName), true);
            }
            catch (Exception) { }

            cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("LeidaImagen"));

            try
            {
                // The result of InsertarBmp is discarded. An insert or association error is logged
                // and the file is moved to the Error folder, after which RegArticulo is still set.
                DataManager.InsertarBmp(conexion, transaccion, fileName);
                //Asociamos de forma automática la imagen con el(los) artículo que tengan ese nombre de imagen

                string pathRelativoImg = string.Empty;

                string nombreFichero = System.IO.Path.GetFileName(fileName);

                pathRelativoImg = ObtenerPathRelativo(RUTA_DESTINO_BMP + "\\" + nombreFichero);

                DataManager.IniciarListasAsociaciones(conexion);
                DataManager.AsociarImagenArticulo(conexion, transaccion, this, nombreFichero, pathRelativoImg);
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("(RGI-I) Funcion: TratarFicheroImageCS1000, Error: " + ex.Message);
                RenombrarFicheroError(fileName, dl);
            }

            RegArticulo = AccesoMensajes.ObtenerTraduccion("Imagen") + ": " + System.IO.Path.GetFileName(fileName);
        }

        private bool EsImagenExtensioValida(string fileName)
        {
            bool resultado = false;

            FileInfo fi = new FileInfo(fileName);

            // The comparison ignores letter case and uses FileInfo.Extension, which includes the
            // dot. "LOGO.PNG" is accepted, while "logo" with no extension or "logo.tif" returns
            // false.
            if (fi.Extension.ToLowerInvariant() == ".bmp" || fi.Extension.ToLowerInvariant() == ".jpg" || fi.Extension.ToLowerInvariant() == ".jpeg" || fi.Extension.ToLowerInvariant() == ".gif" || fi.Extension.ToLowerInvariant() == ".png")
            {
                resultado = true;
            }

            return resultado;
        }

        /// <summary>
        /// Renombrar un fichero de error y mueve el mismo a la carpeta de errores.
        /// </summary>
        private void RenombrarFicheroError(string fileName, FileConfig dl)
        {
            // The attempt is logged first, so it is recorded even if the file turns out not to
            // exist.
            LogApl.GuardaLog("(RGI-I) Renombrado fichero con error: " + fileName);

            try
            {
                FileInfo fiFichero = new FileInfo(fileName);

                // A file that no longer exists is only logged; nothing is copied or deleted.
                if (fiFichero.Exists)
                {
                    // The read-only flag is cleared first, because File.Delete below fails on a
                    // read-only file.
                    if (fiFichero.IsReadOnly)
                        fiFichero.IsReadOnly = false;

                    // The Error folder is placed beside the processed-file path that the
                    // FileConfig derives from this file name and sWorkingPath, not beside the
                    // incoming file.
                    string carpetaProcesados = Path.GetDirectoryName(dl.ObtenerProcessedFile(fileName, sWorkingPath)) + @"\Error";

                    if (!Directory.Exists(carpetaProcesados)) Directory.CreateDirectory(carpetaProcesados);

                    // Copy and delete are tried independently, and each failure is only logged.
                    // The delete is skipped when the copy failed, and a failed delete leaves the
                    // original in place alongside its copy.
                    try
                    {

                        // A file of the same name already in Error is overwritten.
                        File.Copy(fileName, carpetaProcesados + "\\" + fiFichero.Name, true);
                    }
                    catch (Exception ex)
                    {
                        LogApl.GuardaLog("(RGI-I) Funcion: RenombrarFicheroError, Error al copiar fichero: " + ex.Message);
                        return;
                    }

                    try
                    {
                        File.Delete(fileName);
                    }
                    catch (Exception ex)
                    {
                        LogApl.GuardaLog("(RGI-I) Funcion: RenombrarFicheroError, Error al borrar fichero: " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("(RGI-I) Funcion: RenombrarFicheroError, Error: " + ex.Message);
                // Errors outside the copy and delete steps, such as failing to create the Error
                // folder, are logged and rethrown.
                throw ex;
            }
        }

        private void BorrarFicherosProcesadosAntiguos(string carpetaProcesados)
        {
            // Files are judged by CreationTime, not by last write time. With NUMERO_DIAS_FICHEROS
            // at 7, a file created 7 days and one hour ago is deleted, and one created 6 days ago
            // is kept.
            DateTime fechaBorrar = DateTime.Now.AddDays(-NUMERO_DIAS_FICHEROS);

            DirectoryInfo dirFichero = new DirectoryInfo(carpetaProcesados);

            // A missing folder is skipped. Only files directly in the folder are considered;
            // subfolders and their contents are left alone.
            if (dirFichero.Exists)
            {
                FileInfo[] listado = dirFichero.GetFiles();

                foreach (FileInfo f in listado)
                {
                    if (DateTime.Compare(f.CreationTime, fechaBorrar) < 0)
                        f.Delete();
                }
            }
        }

        /// <summary>
        /// Same age rule, with the number of days passed in, but without an existence check.
        /// DirectoryInfo.GetFiles throws for a missing folder, so this overload is given folders
        /// that have just been found by enumeration.
        /// </summary>
        private void BorrarFicherosProcesadosAntiguos(string carpetaProcesados, int nDias)
        {
            DateTime fechaBorrar = DateTime.Now.AddDays(-nDias);

            DirectoryInfo dirFichero = new DirectoryInfo(carpetaProcesados);

            FileInfo[] listado = dirFichero.GetFiles();

            foreach (FileInfo f in listado)
            {
                if (DateTime.Compare(f.CreationTime, fechaBorrar) < 0)
                    f.Delete();
            }
        }

        #region Borrado de Backups de los Tickets subidos a los Ftps
        /// <summary>
        /// Runs only when export FTP sites are configured. Both the uploaded-ticket folder and the
        /// not-uploaded folder hold one subfolder per site. In each site subfolder, the BCK folder
        /// (name matched in any letter case) has its files older than numeroDias days removed.
        /// </summary>
        private void BorrarBckTicketsSubidosFtp(int numeroDias)
        {
            string carpetaTickets = string.Empty;

            if (dtSitiosFtpExport != null && dtSitiosFtpExport.Rows.Count > 0)
            {
                //Tickets subidos al ftp correctamente
                if (Directory.Exists(this.pathFtpExportTicketCompleto))
                {
                    DirectoryInfo diFtp = new DirectoryInfo(this.pathFtpExportTicketCompleto);
                    // Each site folder is scanned for its BCK folder. The break stops at the first
                    // match, and site folders without one are skipped.
                    foreach (DirectoryInfo ftp in diFtp.GetDirectories())
                    {
                        DirectoryInfo diTicket = new DirectoryInfo(this.pathFtpExportTicketCompleto + @"\" + ftp.Name);

                        foreach (DirectoryInfo carpeta in diTicket.GetDirectories())
                        {
                            if (carpeta.Name.ToUpper().Equals("BCK"))
                            {
                                carpetaTickets = this.pathFtpExportTicketCompleto + @"\" + ftp.Name + @"\" + carpeta.Name;

                                BorrarFicherosProcesadosAntiguos(carpetaTickets, numeroDias);
                                break;
                            }
                        }
                    }
                }

                //Tickets que NO se han subido correctamente a ningún ftp
                if (Directory.Exists(this.pathFtpExportNoSubido))
                {

                    // The same walk is done for tickets that reached no site, so their backups age
                    // out after the same number of days.
                    DirectoryInfo diFtp = new DirectoryInfo(this.pathFtpExportNoSubido);
                    foreach (DirectoryInfo ftp in diFtp.GetDirectories())
                    {
                        DirectoryInfo diTicket = new DirectoryInfo(this.pathFtpExportNoSubido + @"\" + ftp.Name);

                        foreach (DirectoryInfo carpeta in diTicket.GetDirectories())
                        {
                            if (carpeta.Name.ToUpper().Equals("BCK"))
                            {
                                carpetaTickets = this.pathFtpExportNoSubido + @"\" + ftp.Name + @"\" + carpeta.Name;

                                BorrarFicherosProcesadosAntiguos(carpetaTickets, numeroDias);
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        private void TratarFicheroRMS(string fileName)
        {
            try
            {
                // The condition is true for every client except Otros. For Otros it is also true,
                // unless the file is named ZALRENO.TXT in any letter case; that one file is left
                // untouched where it is.
                if (CLIENTE_ACTUAL != CommonClasses.Globales.Cliente.GENERAL || (CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.GENERAL && System.IO.Path.GetFileName(fileName).ToUpper() != "ZALRENO.TXT"))
                {
                    cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Copiando"));

                    bool copiado = false;
                    //Guardamos una copia en la carpeta de Procesados
                    try
                    {
                        // The first copy goes into the folder of the first configured import file,
                        // and is skipped when there is no import configuration. Both copies
                        // overwrite files of the same name, and their errors are ignored.
                        if (ficheroDiseniosImportacion.lstFileConfig.Count > 0)
                        {
                            string destino = Path.GetDirectoryName(ficheroDiseniosImportacion.lstFileConfig[0].PATH_FILE);
                            if (!Directory.Exists(destino)) Directory.CreateDirectory(destino);
                            File.Copy(fileName, destino + "\\" + Path.GetFileName(fileName), true);
                            copiado = true;
                        }
                    }
                    catch (Exception) { }

                    //Guardamos otra copia en la carpeta Copia junto al fichero
                    try
                    {
                        // The second copy goes into a Copia subfolder next to the incoming file.
                        string carpetaCopia = Path.GetDirectoryName(fileName) + "\\Copia";
                        if (!Directory.Exists(carpetaCopia)) Directory.CreateDirectory(carpetaCopia);
                        File.Copy(fileName, carpetaCopia + "\\" + Path.GetFileName(fileName), true);
                        copiado = true;
                    }
                    catch (Exception) { }

                    // The original is deleted only if at least one copy succeeded. A failure to delete is
                    // logged and rethrown by the handler below.
                    if (copiado)
                        File.Delete(fileName);

                    cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Copiado"));
                }
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("(RGI-I) Funcion: TratarFicheroRMS, Error: " + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Adaptamos el fichero de la beltalix a formato de sca
        /// </summary>       
        private void AdaptarFicheroBeltalix(string fileName)
        {
            StreamWriter swArticulo = null;
            try
            {
                cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("AdaptandoFichero"));

                // The whole file is read at once using the ANSI code page of the current culture,
                // and both outputs are written with the same encoding. strFileContent keeps the
                // original text, while strNewFileContent is trimmed as the header search below
                // moves forward.
                StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                string strFileContent = sr.ReadToEnd();
                string strNewFileContent = strFileContent;
                sr.Close();
                sr.Dispose();

                string articuloFileName = "articulos.txt";
                string ingredienteFileName = "ingredientes.txt";
                // Output names come from the first two import configurations only when there are
                // at least two; with one or none, the defaults articulos.txt and ingredientes.txt
                // are used. Both files are written into the folder of the file being adapted.
                if (ficheroDiseniosImportacion.lstFileConfig.Count > 1)
                {
                    articuloFileName = Path.GetFileName(ficheroDiseniosImportacion.lstFileConfig[0].PATH_FILE);
                    ingredienteFileName = Path.GetFileName(ficheroDiseniosImportacion.lstFileConfig[1].PATH_FILE);
                }

                string articuloFile = Path.GetDirectoryName(fileName) + "\\" + articuloFileName;
                string ingredienteFile = Path.GetDirectoryName(fileName) + "\\" + ingredienteFileName;

                // Opened before the content is analysed and without append, so the article file is
                // always created or emptied, even when the input holds only an ingredient section.
                swArticulo = new StreamWriter(articuloFile, false, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));

                string[] aFileSections = null;

                bool bFileOneSection = true;    //Indica que el fichero contiene dos secciones o una
                bool bSecondSection = false;    //Contiene una segunda sección
                string strSeparator = string.Empty;

                // The section header is six A characters followed by twenty dashes. The separator
                // line is taken to start eight characters before it.
                string strHeader = "AAAAAA" + new string('-', 20);

                bool bNotValidHeader = true;

                // Each pass looks for the next header. When the line after it has "0024" at
                // offsets 2 to 5, the ingredient section is found: a header at the very start
                // means there is no article section, otherwise both sections exist. When that line
                // does not match, the text through the separator line is dropped and the search
                // repeats on the rest. A header with nothing after it, or no header at all, ends
                // the search.
                while (bNotValidHeader)
                {
                    if (strNewFileContent.Contains(strHeader))
                    {
                        // The start is eight characters before the header; a header at offset 108
                        // gives 100. The text from there is split into non-empty lines, with
                        // aSec[0] used as the separator line and aSec[1] as the line after it.
                        int iIndex = strNewFileContent.IndexOf(strHeader) - 8;

                        string strSec = strNewFileContent.Substring(iIndex);

                        string[] aSec = strSec.Split(new string[] { swArticulo.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                        if (aSec.Length > 1)
                        {
                            strSeparator = aSec[0] + swArticulo.NewLine;

                            // The four characters at offsets 2 to 5 of the line after the
                            // separator are compared with "0024", so that line must be at least
                            // six characters long.
                            if (aSec[1].Substring(2, 4) == "0024")
                            {
                                bSecondSection = true;
                                //Adaptacion Beltalix UOM Ingredientes
                                bNotValidHeader = false;
                                // iIndex 0 means the separator opens the file, so only the
                                // ingredient section exists; it is kept without its separator
                                // line.
                                if (iIndex == 0)
                                {
                                    strNewFileContent = strSec.Substring(strSeparator.Length);
                                    bFileOneSection = false;
                                }
                                else
                                    bFileOneSection = true;
                            }
                            else
                            {
                                // This is not the ingredient section, so the text through this
                                // separator line is dropped and the rest is searched.
                                strNewFileContent = strSec.Substring(strSeparator.Length);
                            }
                        }
                        else
                        {
                            bNotValidHeader = false;
                        }


                    }
                    else
                    {

                        //Verificar que contenga la segunda sección pero NO contiene la cabecera 
                        string[] aSec = strNewFileContent.Split(new string[] { swArticulo.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                        // Without a header, the first remaining line decides. "0024" at offsets 2
                        // to 5 marks the content as ingredients only; anything else leaves it as
                        // articles only. In either case the search ends.
                        if (aSec.Length > 0)
                        {
                            if (aSec[0].Substring(2, 4) == "0024")
                            {
                                bSecondSection = true;
                                bFileOneSection = false;
                            }
                        }
                        bNotValidHeader = false;
                    }
                }

                // There are three layouts. With both sections, the original text is split on the
                // separator line into articles and ingredients. With articles only, the whole
                // original text is the article section. With ingredients only, slot 0 is left
                // empty and slot 1 holds the remaining text.
                if (bSecondSection && bFileOneSection)
                {
                    aFileSections = strFileContent.Split(new string[] { strSeparator }, StringSplitOptions.RemoveEmptyEntries);
                }
                else if (bFileOneSection)
                {
                    aFileSections = new string[1];
                    aFileSections[0] = strFileContent;
                }
                else if (bSecondSection)
                {
                    aFileSections = new string[2];
                    aFileSections[0] = string.Empty;
                    aFileSections[1] = strNewFileContent;
                }

                // Each article line has an eight-character prefix followed by records. The first
                // 48 characters are written as read; then the prefix plus characters 48 to 87;
                // then the prefix plus everything from 88 onward. The chain stops at the first
                // piece that contains ten dashes, so header lines, which have twenty, are skipped.
                // A line must be at least 48 characters long, and at least 88 once the first piece
                // is written, or Substring throws.
                if (bFileOneSection)
                {
                    string strSep = new string('-', 10);

                    string[] aSplitSec = aFileSections[0].Split(new string[] { swArticulo.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    int iPosAux = 8;
                    int iPosPLU = 40;
                    for (int i = 0; i < aSplitSec.Length; i++)
                    {
                        string cabecera = aSplitSec[i].Substring(0, iPosAux);

                        string strFirstChar = aSplitSec[i].Substring(0, iPosAux + iPosPLU);
                        if (!strFirstChar.Contains(strSep))
                        {
                            swArticulo.WriteLine(strFirstChar);
                            strFirstChar = cabecera + aSplitSec[i].Substring(iPosAux + iPosPLU, iPosPLU);
                            if (!strFirstChar.Contains(strSep))
                            {
                                swArticulo.WriteLine(strFirstChar);
                                strFirstChar = cabecera + aSplitSec[i].Substring(iPosAux + (iPosPLU * 2));
                                if (!strFirstChar.Contains(strSep))
                                {
                                    swArticulo.WriteLine(strFirstChar);
                                }
                            }
                        }
                    }
                }

                // The article file is closed before the ingredient file is written.
                swArticulo.Close();

                // The ingredient section is written unchanged and replaces any existing ingredient
                // file.
                if (bSecondSection)
                {
                    //Fichero de ingredientes.txt
                    StreamWriter swIngrediente = new StreamWriter(ingredienteFile, false, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                    swIngrediente.Write(aFileSections[1]);
                    swIngrediente.Close();
                }

                swArticulo.Dispose();
                cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("FicheroAdaptado"));
            }
            catch (Exception ex)
            {
                if (swArticulo != null) swArticulo.Close();

                throw (ex);
            }
        }

        /// <summary>
        /// Si estamos tratando un fichero de Beltalix, devolvemos si ya no quedan ficheros de artículos ni de ingredientes por tratar
        /// </summary>
        /// <returns></returns>
        private bool HayCerrarFichero_TratamientoFicheroControlBeltalix()
        {
            // Returns true only when CLIENTE_ACTUAL is Cliente.Beltalix and neither the article
            // file nor the ingredient file remains in the folder of the first import
            // configuration; every other client gets false. lstFileConfig must contain at least
            // one entry, because its first item is read in every case for that client.
            bool retorno = false;

            if (CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.BELTALIX)
            {
                //Si está activado el Fichero de Control y estamos haciendo Comienzo de día, 
                //comprobamos si enviamos las líneas de transacciones a las balanzas
                if (CommonClasses.Globales.CS_1000 && HACER_COMIENZO_DIA && ComunicationManager.GrabarFicheroControlBeltalix && resulImport.ListaBalanzasCorrectos.Count == 0)
                {
                    //Enviamos las líneas de transacciones a las balanzas
                    IDbConnection conexion = AccesoDatosGenerico.CreateConnection(ConfiguracionApp.UPDATES_SENDER_DB.Server, ConfiguracionApp.UPDATES_SENDER_DB.Database,
                              ConfiguracionApp.UPDATES_SENDER_DB.Port.ToString(), ConfiguracionApp.UPDATES_SENDER_DB.UserID, ConfiguracionApp.UPDATES_SENDER_DB.Password);
                    try
                    {
                        // When control files are enabled for a start-of-day run and
                        // resulImport.ListaBalanzasCorrectos is empty, a separate connection to
                        // UPDATES_SENDER_DB reads the pending transactions with BalanzaTradicional=0,
                        // ordered by Tabla. That connection is closed again below.
                        string query = "SELECT * FROM dat_transacciones WHERE BalanzaTradicional=0 order by Tabla;";

                        DataSet dstTransacciones = AccesoDatosGenerico.EjecutaQuery(conexion, query);

                        StringBuilder sb = new StringBuilder();

                        // Only dat_articulo rows are used. Their SentenciaInsert texts are joined with
                        // ", ", so three rows give "r1, r2, r3", and the trailing separator is removed
                        // whenever anything was appended.
                        foreach (DataRow dr in dstTransacciones.Tables[0].Rows)
                        {
                            if (dr["Tabla"].Equals("dat_articulo"))
                            {
                                sb.Append(Convert.ToString(dr["SentenciaInsert"]));
                                sb.Append(", ");
                            }
                        }

                        if (sb.Length > 2)
                            sb = sb.Remove(sb.Length - 2, 2);

                        // ObtenerInsert wraps the joined rows into a single INSERT ... ON DUPLICATE
                        // KEY UPDATE statement, which is written to the control file, when there are
                        // rows, before the file is finished. Both calls receive a null LogApp.
                        if (sb.Length > 0)
                            ComunicacionesCS1000.FuncionesComunes.GrabarFicheroControl(ObtenerInsert("dat_articulo", sb.ToString()), false, (FuncionesCom.LogApp)null);

                        ComunicacionesCS1000.FuncionesComunes.FinFicheroControl((FuncionesCom.LogApp)null);
                    }
                    finally
                    {
                        conexion.Close();
                        conexion.Dispose();
                    }
                }

                string pathRaiz = Path.GetDirectoryName(ficheroDiseniosImportacion.lstFileConfig[0].PATH_FILE);

                string articuloFileName = "articulos.txt";
                string ingredienteFileName = "ingredientes.txt";
                if (ficheroDiseniosImportacion.lstFileConfig.Count > 1)
                {
                    articuloFileName = Path.GetFileName(ficheroDiseniosImportacion.lstFileConfig[0].PATH_FILE);
                    ingredienteFileName = Path.GetFileName(ficheroDiseniosImportacion.lstFileConfig[1].PATH_FILE);
                }

                // Directory.GetFiles with the bare file name as its pattern checks only this
                // folder. Either file still being present makes the result false.
                if (Directory.GetFiles(pathRaiz, articuloFileName).Length == 0 && Directory.GetFiles(pathRaiz, ingredienteFileName).Length == 0)
                {
                    retorno = true;
                }
            }

            return retorno;
        }

        private string ObtenerInsert(string nombreTabla, string sqlinsert)
        {
            // Builds an upsert from the table's columns in the database of
            // AccesoDatosGenerico.Connection. Every column goes into the column list, and every
            // column that is not part of the primary key is taken from VALUES() on a duplicate
            // key. Example: for IdArticulo (PRI), Nombre and Precio, the result is "INSERT INTO
            // dat_articulo (IdArticulo, Nombre, Precio) VALUES " + sqlinsert + "ON DUPLICATE KEY
            // UPDATE Nombre=VALUES(Nombre), Precio=VALUES(Precio);".
            StringBuilder sbRetorno = new StringBuilder();
            StringBuilder sbDuplKey = new StringBuilder();
            string query = "SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = '" + nombreTabla + "' and Table_Schema = '"
                + AccesoDatosGenerico.Connection.Database + "'";

            DataTable dtResultado = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query).Tables[0];

            sbRetorno.Append("INSERT INTO " + nombreTabla + " (");
            sbDuplKey.Append("ON DUPLICATE KEY UPDATE ");

            // bStart and bStart2 suppress the comma before the first entry of each list.
            bool bStart = true;
            bool bStart2 = true;

            foreach (DataRow dr in dtResultado.Rows)
            {
                if (!bStart) sbRetorno.Append(", "); else bStart = false;
                sbRetorno.Append(dr["COLUMN_NAME"].ToString());

                if (Convert.ToString(dr["COLUMN_KEY"]) != "PRI")
                {
                    if (!bStart2) sbDuplKey.Append(", "); else bStart2 = false;
                    sbDuplKey.Append(dr["COLUMN_NAME"].ToString() + "=VALUES(" + dr["COLUMN_NAME"].ToString() + ")");
                }
            }
            sbRetorno.Append(") VALUES ");

            // sqlinsert is placed between VALUES and ON DUPLICATE KEY exactly as given, so its
            // tuples must supply every column in the order the schema query returned them; that
            // query has no ORDER BY.
            return sbRetorno.ToString() + sqlinsert + sbDuplKey.ToString() + ";";
        }

        private bool EsHoraExportacion()
        {
            bool esHoraCorrecta = false;

            DateTime hastaRecogidaVentas = DateTime.Now;

            // Returns true at most once per scheduled minute; seconds are ignored. For a
            // configured time whose hour and minute equal the current ones, the last export is
            // compared down to the minute. If it matches, the minute was already handled and the
            // next time is tried; otherwise now becomes the last export and the result is true.
            // Example with 20:00 scheduled: a check at 20:00:10 returns true, one at 20:00:50
            // returns false, and one at 20:01 finds no time. A caller that checks less often than
            // once a minute can miss a scheduled minute.
            foreach (GeneralConfigExport.Time t in ficheroExportacion.listTimes)
            {
                DateTime hora2 = t.hourMinutes;

                if (hora2.Hour.Equals(hastaRecogidaVentas.TimeOfDay.Hours))
                {
                    if (hora2.Minute.Equals(hastaRecogidaVentas.TimeOfDay.Minutes))
                    {
                        if (fechaUltimaExportacionVentas.Day.Equals(hastaRecogidaVentas.Day))
                        {
                            if (fechaUltimaExportacionVentas.Month.Equals(hastaRecogidaVentas.Month))
                            {
                                if (fechaUltimaExportacionVentas.Year.Equals(hastaRecogidaVentas.Year))
                                {
                                    if (fechaUltimaExportacionVentas.Hour.Equals(hastaRecogidaVentas.Hour))
                                    {
                                        if (fechaUltimaExportacionVentas.Minute.Equals(hastaRecogidaVentas.Minute))
                                        {
                                            // ya se ha recogido la venta, no es necesario volver a recogerla
                                            continue;
                                        }

                                    }
                                }
                            }
                        }
                        // Stored before returning, so a second call in the same minute takes the
                        // continue above.
                        fechaUltimaExportacionVentas = hastaRecogidaVentas;
                        esHoraCorrecta = true;
                    }
                }

                if (esHoraCorrecta) break;
            }

            return esHoraCorrecta;
        }
        #region Cancelar / Finalizar Recogida de Ventas
        private void SiExportandoCancelarRecogidaVentas()
        {

            // Does nothing unless an export is in progress. With sales collection enabled and its
            // start already requested, it first waits until the collection reports that it has
            // started, then cancels it. With collection disabled, it clears both flags and asks
            // the export to stop.
            if (estadoProcesoExportacion == enumEstadoProceso.EXPORTANDO)
            {
                if (RECOGER_VENTAS)
                {
                    if (llamadaIniciarRecogidaVentas)
                    {
                        //Nos aseguramos que ha iniciado la recogida de ventas, sinó esperamos a que 
                        //se inicie para cancelar la recogida, sin esto se producen errores en el
                        //cancelado y  nos quedamos bloqueados esperando a que llegue al final de la 
                        //recogida
                        if (iniciadaRecogidaVentas == false)
                        {
                            // Cancelling before the collection has started is what the comment
                            // above warns against. The wait has no limit and lasts until
                            // iniciadaRecogidaVentas becomes true, with messages processed
                            // throughout.
                            while (iniciadaRecogidaVentas == false)
                            {
                                Application.DoEvents();
                                Thread.Sleep(1);
                            }
                        }
                        CanceloRecogidaVentas();
                    }
                }
                else
                {
                    iniciadaRecogidaVentas = false;
                    llamadaIniciarRecogidaVentas = false;
                    pararExportacion = true;
                }

                // In every case the method then blocks, still processing messages, until
                // llamadaIniciarRecogidaVentas is false and hiloExportacionVentas is null. When it
                // returns, the export thread is no longer referenced.
                while (llamadaIniciarRecogidaVentas || this.hiloExportacionVentas != null)
                {
                    Application.DoEvents();
                    Thread.Sleep(1);
                }
            }
        }

        private void CanceloRecogidaVentas()
        {
            CultureInfo idiomaAcceso = System.Threading.Thread.CurrentThread.CurrentUICulture;

            cambiarTextoControl(lblDescripcionEstadoExport, AccesoMensajes.ObtenerTraduccion("CancelaRecepcion"));

            CommonClasses.LogApl.GuardaLog("(RGI-E) Cancelo la recogida de ventas");

            // cancelandoRecogidaVentas is raised whether or not a communication object exists.
            cancelandoRecogidaVentas = true;

            // With a communication object, cancellation is handed to it. Without one, only the
            // case where collection is disabled is handled here, by clearing the start flag and
            // asking the export to stop.
            if (comunicationExportacion != null)
            {
                comunicationExportacion.CancelarRecogidaVentas();
            }
            else
            {
                if (RECOGER_VENTAS == false)
                {
                    llamadaIniciarRecogidaVentas = false;
                    pararExportacion = true;
                }
            }
        }
        #endregion

        private void IniciarHiloPingExport()
        {
            // No second ping thread is started while the previous one is still alive.
            // Otherwise a new thread runs PingExport, with its UI culture set
            // from the user's language.
            if (hiloPingExport != null)
            {
                if (hiloPingExport.IsAlive)
                    return;
            }
            CultureInfo idiomaAcceso = GeneralIntegration.FuncionesComunes.ObtenerCulturaIdiomaUsuario(62);
            hiloPingExport = new Thread(new ThreadStart(PingExport));
            hiloPingExport.CurrentUICulture = idiomaAcceso;
            hiloPingExport.Start();
        }
        #endregion
    }
}

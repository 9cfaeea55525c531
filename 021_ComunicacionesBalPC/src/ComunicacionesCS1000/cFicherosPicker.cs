/*
 * Polls a shared table for pending files, writes each image or label format to its path on disk,
 * marks the row as created, then purges old rows and waits on a stop event before the next pass.
 * Every pass reads and handles all pending rows while holding a write lock on the table, and
 * releases it once all rows are done. If a pass found rows, or an earlier attempt could not get
 * the master lock, one template-regeneration order is inserted into the master database.
 * ordenPendiente carries that retry from one pass to the next.
 */
using System;
using System.Text;
using FuncionesCom;
using System.Threading;
using System.Data;
using MySql.Data.MySqlClient;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace ComunicacionesBalPC.ComunicacionesCS1000
{
    public class cFicherosPicker
    {
        #region PROPIEDADES

        /// <summary>
        /// Loop exit flag, set before a single pass or when the stop event is signalled.
        /// </summary>
        private bool Parar;
        private ManualResetEvent m_EventStop;
        /// <summary>
        /// Must be assigned before a looping run of PickerThread, because the wait between passes
        /// uses it; a single-pass run never touches it.
        /// </summary>
        public ManualResetEvent StopEvent { set { m_EventStop = value; } }
        private const string PATH_LOG = "Logs\\FilesPicker_log";
        private LogApp log;

        #endregion

        #region VARIABLES

        /// <summary>
        /// True only through the constructor that takes a log; it decides whether PickerThread
        /// rethrows its errors or shows them in a message box.
        /// </summary>
        private bool bTareaProgramada = false;

        #endregion

        #region CONSTRUCTORES

        /// <summary>
        /// Standalone use: opens its own log and clears entries from earlier days.
        /// </summary>
        public cFicherosPicker()
        {
            this.log = new LogApp(PATH_LOG);
            log.BorraLogsDiasAnteriores();
        }

        /// <summary>
        /// Scheduled-task use: shares the caller's log and switches error handling to rethrow.
        /// </summary>
        public cFicherosPicker(LogApp log_)
        {
            this.bTareaProgramada = true;
            this.log = log_;
            log.BorraLogsDiasAnteriores();
        }
        #endregion

        #region BASE DE DATOS FICHEROS
        private IDbConnection conexionFicheros;
        /// <summary>
        /// Each read passes the cached connection back to CreateConnection and keeps whatever it
        /// returns, so one pass works through a single field that the finally block of PickerThread
        /// closes.
        /// </summary>
        private IDbConnection CONEXION_FICHEROS
        {
            get
            {
                this.conexionFicheros = AccesoDatosGenerico.CreateConnection(this.conexionFicheros, ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion);
                return this.conexionFicheros;
            }
        }
        #endregion

        #region MÉTODOS

        /// <summary>
        /// With bUnaVuelta true, runs exactly one pass and returns without purging or waiting;
        /// otherwise loops until the stop event fires or an exception escapes.
        /// </summary>
        public void PickerThread(bool bUnaVuelta)
        {
            try
            {
                log.GuardaLog(Traduccion.ObtenerTraduccion("_FicherosPickerProcess").ToUpper() + " " + Traduccion.ObtenerTraduccion("_inicializado").ToUpper());

                this.Parar = false;
                while (!this.Parar)
                {
                    // Setting the flag before the pass makes the check further down skip the purge
                    // and the wait, so a one-shot run ends right after the order step.
                    if (bUnaVuelta) this.Parar = true;

                    #region SI HAY ALGO EN SYS_COM_FICHEROS

                    //Bloqueamos la tabla
                    AccesoDatosGenerico.EjecutaNonQuery(CONEXION_FICHEROS, "LOCK TABLES sys_com_ficheros WRITE;");

                    // Buscamos ficheros a crear
                    DataSet dsPendientes = AccesoDatosGenerico.EjecutaQuery(CONEXION_FICHEROS, "select * from sys_com_ficheros where Creado=0");

                    //Recorremos los paquetes encontrados
                    foreach (DataRow drPendiente in dsPendientes.Tables[0].Rows)
                    {

                        // Each row has its own try, so one bad file is logged and skipped while
                        // the other rows go on. The failed row keeps Creado=0 and is retried next
                        // pass, unless CrearImagen already deleted it. A Tipo that matches neither
                        // type writes nothing but is still marked created.
                        try
                        {
                            if (drPendiente["Tipo"].ToString() == Convert.ToString(FuncionesComunes.TiposFicheros.Imagen))
                            {
                                CrearImagen(drPendiente["Id"].ToString(), drPendiente["Ruta"].ToString(), (byte[])drPendiente["Imagen"]);
                            }
                            else if (drPendiente["Tipo"].ToString() == Convert.ToString(FuncionesComunes.TiposFicheros.Formato))
                            {
                                CrearFormato(drPendiente["Ruta"].ToString(), drPendiente["Formato"].ToString());
                            }

                            //Marcamos como creado
                            AccesoDatosGenerico.EjecutaNonQuery(CONEXION_FICHEROS, "update sys_com_ficheros set Creado=1 where Id=" + drPendiente["Id"].ToString());
                        }
                        catch (Exception ex)
                        {
                            log.GuardaLog("Function: PickerThread --> " + ex.Message, ex.StackTrace);
                        }
                    }

                    AccesoDatosGenerico.EjecutaNonQuery(CONEXION_FICHEROS, "UNLOCK TABLES;");

                    // Also runs when a previous attempt found the master lock busy. Example: pass
                    // one finds three rows but gets no lock, so ordenPendiente becomes true; pass
                    // two finds no rows yet still tries again.
                    if (dsPendientes.Tables[0].Rows.Count > 0 || this.ordenPendiente)
                    {
                        this.CrearOrdenGeneracionPlantillas();
                    }

                    #endregion

                    if (!this.Parar)
                    {
                        #region BORRAR TRANSACCIONES ANTIGUAS
                        this.BorrarTransaccionesAntiguas();
                        #endregion

                        #region COMPRUEBA SI ESTÁ ACTIVO EL TIEMPO DE ESPERA
                        // WaitOne returns true if the event is signalled within the interval. With
                        // IntervaloTiempo 30 it waits up to 30000 ms, and on timeout it returns
                        // false and the loop starts another pass.
                        if (this.m_EventStop.WaitOne(ConfiguracionApp.UPDATES_PICKER_DB.IntervaloTiempo * 1000, true)) this.Parar = true;
                        #endregion
                    }
                }
            }
            catch (Exception error)
            {
                log.GuardaLog("Function: PickerThread --> " + error.Message, error.StackTrace);

                // Scheduled runs pass the error to the caller; interactive runs show it. The
                // finally block runs in both cases.
                if (this.bTareaProgramada)
                    throw error;
                else
                    MessageBox.Show(error.Message, DatosComunes.NOMBRE_APP, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                // Leaves the shared connection closed after every call, whether the loop ended
                // normally or by an exception.
                if (this.conexionFicheros != null && this.conexionFicheros.State != ConnectionState.Closed)
                    this.conexionFicheros.Close();

                log.GuardaLog(Traduccion.ObtenerTraduccion("_FicherosPickerProcess").ToUpper() + " " + Traduccion.ObtenerTraduccion("_parado").ToUpper());
            }
        }

        /// <summary>
        /// Replaces any file at sRuta with the decoded image bytes, creating missing folders first.
        /// </summary>
        private void CrearImagen(string id, string sRuta, byte[] imagen)
        {
            // Borramos si es que ya existe el archivo
            if (File.Exists(sRuta))
            {
                FileAttributes attributes = File.GetAttributes(sRuta);

                // Quitamos el atributo de solo lectura para poder borrar el archivo
                attributes &= ~FileAttributes.ReadOnly;
                // File.Delete fails on read-only files, so the flag is cleared first.
                File.SetAttributes(sRuta, attributes);

                File.Delete(sRuta);
            }

            // Nos aseguramos de que exista el directorio de destino
            FileInfo fi = new FileInfo(sRuta);
            if (!fi.Directory.Exists)
            {
                // Creates any missing parent directories as well.
                fi.Directory.Create();
            }

            // Guardamos la imagen en disco
            Bitmap image = null;
            MemoryStream ms = null;
            try
            {
                // Si la imagen es incorrecta borramos el registro.
                ms = new MemoryStream(imagen);
                image = new Bitmap(ms);
            }
            catch (Exception ex)
            {
                log.GuardaLog("Function: CrearImagen --> Imagen incorrecta: " + sRuta);
                // A blob that cannot be decoded has its row deleted so it is not retried. Any old
                // file at that path has already been removed. The rethrow sends control to the
                // per-row catch in PickerThread, which logs it and skips the Creado update.
                AccesoDatosGenerico.EjecutaNonQuery(CONEXION_FICHEROS, "DELETE FROM sys_com_ficheros WHERE Id=" + id);

                if (ms != null) ms.Dispose();
                throw ex;
            }
            try
            {
                image.Save(sRuta);
            }
            finally
            {
                image.Dispose();
                ms.Dispose();
            }
        }

        /// <summary>
        /// Writes the text content to sRuta, overwriting any existing file, as UTF-8. Encoding.UTF8
        /// makes StreamWriter write a byte-order mark.
        /// </summary>
        private void CrearFormato(string sRuta, string sContenido)
        {
            // Quitamos el atributo de solo lectura si es que ya existe el archivo
            if (File.Exists(sRuta))
            {
                FileAttributes attributes = File.GetAttributes(sRuta);

                // Quitamos el atributo de solo lectura para poder sobrescribir el archivo
                attributes &= ~FileAttributes.ReadOnly;
                // Overwriting with append false also fails on a read-only file, hence clearing the
                // flag.
                File.SetAttributes(sRuta, attributes);
            }

            // Nos aseguramos de que exista el directorio de destino
            FileInfo fi = new FileInfo(sRuta);
            if (!fi.Directory.Exists)
            {
                fi.Directory.Create();
            }

            // Guardamos el formato en disco
            StreamWriter sw = new StreamWriter(sRuta, false, Encoding.UTF8);
            sw.Write(sContenido);
            sw.Close();
            sw.Dispose();
        }

        /// <summary>
        /// Deletes rows whose Fecha is older than the configured number of days. For example, 7
        /// days sets the cutoff at seven days before now. When erroneous rows are kept, only rows
        /// that are both sent and created are removed.
        /// </summary>
        private void BorrarTransaccionesAntiguas()
        {
            try
            {
                int iDias = DatosComunes.ObtenerNumDiasBorradoTransacciones();
                DateTime dtResultado = DateTime.Now.AddDays(-iDias);

                bool bMantenerErroneos = DatosComunes.ObtenerConservarTransaccionesErroneas();
                string sMantenerErroneos = string.Empty;
                if (bMantenerErroneos)
                    sMantenerErroneos = "Enviado=1 AND Creado=1 AND ";

                string sQuery = "DELETE FROM sys_com_ficheros WHERE " + sMantenerErroneos + "Fecha<'" + dtResultado.ToString("yyyy-MM-dd-HH-mm-ss") + "'";

                AccesoDatosGenerico.EjecutaNonQuery(CONEXION_FICHEROS, sQuery);
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the polling loop goes on.
                log.GuardaLog("Function: BorrarTransaccionesAntiguas --> " + ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// True when the master lock could not be taken or the order could not be inserted, so the
        /// next pass retries even with no new rows.
        /// </summary>
        private bool ordenPendiente = false;

        /// <summary>
        /// Acts only for master or master-slave identities. Other identities do nothing and leave
        /// ordenPendiente as it was.
        /// </summary>
        private void CrearOrdenGeneracionPlantillas()
        {
            try
            {
                //Creamos la orden para generar plantillas.
                if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master || ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Slave)
                {
                    //Conectamos a master
                    IDbConnection conexionMaster = AccesoDatosGenerico.CreateConnection(null, ConfiguracionApp.CONNECTIONSTRING_MASTER);
                    try
                    {

                    //Generamos un lock para evitar crear múltiples órdenes desde tiendas diferentes.
                    if (conexionMaster != null && conexionMaster.State == ConnectionState.Open)
                    {
                        int resultadoLock = 0;
                        // GET_LOCK waits up to 5 seconds. It returns 1 when the lock is taken, 0
                        // on timeout and NULL on error. NULL converts to an empty string, so
                        // TryParse leaves 0, and both failures take the else branch.
                        int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexionMaster, "select get_lock('semaforo_regeneracion_plantillas', 5)")), out resultadoLock);

                        if (resultadoLock == 1)
                        {
                            //Este proceso ha generado el semáforo y puede crear la orden de regenerar plantillas.
                            this.ordenPendiente = true;
                            try
                            {

                            //Obtenemos el máximo de las órdenes.
                            int idOrden = 0;
                            // The next id is the maximum plus one. An empty table gives NULL,
                            // which parses as 0, so the first order gets 1.
                            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexionMaster, "SELECT MAX(IdOrden) FROM sys_com_ordenes")), out idOrden);
                            idOrden++;

                            // Example: company 1, store 2 and master 3 give "1-2-3"; a slave with
                            // id 4 extends this to "1-2-3-4".
                            string idDestino = ConfiguracionApp.ID_EMPRESA + "-" + ConfiguracionApp.ID_TIENDA + "-" + ConfiguracionApp.ID_MAESTRA;
                            string destino = "Master";
                            if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Slave)
                            {
                                idDestino += "-" + ConfiguracionApp.ID_ESCLAVA;
                                destino = "Slave";
                            }
                            // The timestamp comes from the files database through ObtenerFechaBD,
                            // not from the local clock.
                            string queryOrden = "INSERT INTO sys_com_ordenes (IdOrden, TipoOrden, IdDestino, Destino, Prioridad, Enviado, NIntentos, Realizado, Modificado, Usuario, Fecha) VALUES (" + idOrden + ", 'REGENERAR_PLANTILLAS', '" + idDestino + "', '" + destino + "', 100, 1, 0, 0, 1, 'Comunicaciones', '" + AccesoDatosGenerico.ObtenerFechaBD(this.CONEXION_FICHEROS).ToString("yyyy/MM/dd HH:mm:ss") + "')";
                            AccesoDatosGenerico.EjecutaNonQuery(conexionMaster, queryOrden);
                            this.ordenPendiente = false;
                            }
                            finally
                            {
                            // Releasing the named lock lets other stores post their own orders.
                            AccesoDatosGenerico.EjecutaScalar(conexionMaster, "select release_lock('semaforo_regeneracion_plantillas')");
                            }
                        }
                        else
                        {
                            this.ordenPendiente = true;
                        }
                    }

                    }
                    finally
                    {
                        if (conexionMaster != null && conexionMaster.State != ConnectionState.Closed)
                        {
                            conexionMaster.Close();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                log.GuardaLog("Function: CrearOrdenGeneracionPlantillas --> " + ex.Message, ex.StackTrace);
            }
        }

        #endregion
    }
}

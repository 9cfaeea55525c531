/*
 * Drives scale communications on worker threads by wrapping one Comunicador. When Globales.CS_1000
 * is set the constructor uses the alternative Comunicador constructor; otherwise it builds it with
 * a retry count read from dat_empresa. ArrancarComunicacion records the operation, picks the
 * matching worker and starts a thread under the user's UI culture, and each worker hands a copy of
 * the scale list to the matching Comunicador call. Workers read LstFicherosTX, Tabla, DrDatos and
 * EnvioLogosColor when they run, so these must be set before an operation starts. Worker and
 * cancel failures never propagate: they are logged, added as a report line and flagged through
 * flgFin.
 */
using System;
using System.Collections.Generic;
using ComunicacionesBalPC;
using ComunicacionesBalPC.ComunicacionesL;
using System.Data;
using CommonClasses;
using UpgradeDB;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlClient;
using System.Diagnostics;
using GeneralIntegration;
using FuncionesCom;
using AccesoDatosGenerico = GeneralIntegration.AccesoDatosGenerico;
using CustomMessageBox = GarbeLor.CustomMessageBox;

namespace RGI
{
    /// <summary>
    /// Clase Para el control de las comunicaciones con las Balanzas.
    /// </summary>
    public class ComunicationManager
    {
        #region Propiedades
        #region Variables Generales
        /// <summary>
        /// Objeto Comunicador
        /// </summary>
        private Comunicador oComunicador = null;

        /// <summary>
        /// Conexión a la B.D.
        /// </summary>
        private IDbConnection oConexion = null;
        /// <summary>
        /// Created on first use. On later accesses it is pinged, recreated if the server dropped it
        /// and opened if it is closed, with the ping and the open each done under a lock on the
        /// connection object.
        /// </summary>
        private IDbConnection Conexion
        {
            get
            {
                if (oConexion == null)
                    oConexion = AccesoDatosGenerico.CreateConnection();
                else
                {
                    //Comprobar por si la base de datos ha cerrado la conexión
                    bool bOK = true;
                    lock (oConexion)
                        bOK = ((MySql.Data.MySqlClient.MySqlConnection)oConexion).Ping();

                    if (!bOK)
                        oConexion = AccesoDatosGenerico.CreateConnection();

                    lock (oConexion)
                    {
                        if (oConexion.State != System.Data.ConnectionState.Open)
                            oConexion.Open();
                    }
                }
                return oConexion;
            }
        }
       
        #endregion

        #region Variables ComienzoDia
        /// <summary>
        /// Objeto con el comunicador de la aplicación si tiene que devolver algún caracter
        /// </summary>
        public Comunicador Comunicador
        {
            get { return oComunicador; }
        }
        /// <summary>
        /// Operación que están realizando las balanzas
        /// </summary>
        private Comunicador.Operacion oOperacionActual;

        private List<string> lstFicherosTX;

        /// <summary>
        /// Lista con los ficheros TX a enviar
        /// </summary>
        public List<string> LstFicherosTX
        {
            get { return lstFicherosTX; }
            set { lstFicherosTX = value; }
        }

        /// <summary>
        /// Indica sin se envían imágenes de color para las etiquetas
        /// </summary>
        private bool envioLogosColor;
        #endregion

        #region Variables Match
        /// <summary>
        /// Set to true only when a worker or cancel call fails here; nothing in this class resets
        /// it.
        /// </summary>
        public bool flgFin;
        #endregion
        #region Variables RecogidaVentas
        /// <summary>
        /// Indica si se puede cerrar la aplicación en caso de un error
        /// </summary>
        public static int permitirCerrarAplicacion = 0;
        #endregion
        #region Variables EnvioDatos y EnvioDatosBalanza
        /// <summary>
        /// Tabla para la actualizacion de datos.
        /// </summary>
        private Comunicador.Tablas tabla;
        /// <summary>
        /// Array con el filtro de datos a enviar de la  tabla.
        /// </summary>
        private DataRow[] drDatos;
        #endregion
        #endregion
        #region Proridades
        /// <summary>
        /// Tabla para la actualizacion de datos
        /// </summary>
        public Comunicador.Tablas Tabla
        {
            get { return tabla; }
            set { tabla = value; }
        }

        /// <summary>
        /// Lista con los registros a enviar
        /// </summary>
        public DataRow[] DrDatos
        {
            get { return drDatos; }
            set { drDatos = value; }
        }

        /// <summary>
        /// Indica sin se envían imágenes de color para las etiquetas
        /// </summary>
        public bool EnvioLogosColor
        {
            get { return envioLogosColor; }
            set { envioLogosColor = value; }
        }

        /// <summary>
        /// Indica si se deberían generar los ficheros de control de Beltalix
        /// </summary>
        private static bool grabarFicheroControlBeltalix = false;
        public static bool GrabarFicheroControlBeltalix
        {
            get { return grabarFicheroControlBeltalix; }
            set { grabarFicheroControlBeltalix = value; }
        }

        private static int hiloEnvioEnMarcha = 0;
        /// <summary>
        /// True while a ComienzoDia or EnvioDatos worker runs. It is static, so it reflects any
        /// instance, and the other workers leave it untouched.
        /// </summary>
        public static bool HiloEnvioEnMarcha
        {
            get { return Thread.VolatileRead(ref hiloEnvioEnMarcha) > 0; }
        }

        public string processedFolder = string.Empty;
        public string processedFile = string.Empty;
        public int processedDefault = 1;
        private bool hayErrorProcesarIntegracion = false;
        /// <summary>
        /// Passed to EnvioFicherosTX. It is static, so one setting applies to every instance.
        /// </summary>
        private static bool enviarPorMaestra = false;
        public static bool EnviarPorMaestra
        {
            get { return enviarPorMaestra; }
            set { enviarPorMaestra = value; }
        }
        #endregion

        #region Constructores
        public ComunicationManager(IDbConnection oConexion_)
        {

            // Must be assigned before building the Comunicador, because ObtenerNumeroReintentos
            // reads through Conexion; a null argument makes Conexion create its own connection.
            oConexion = oConexion_;
            if (Globales.CS_1000)
                oComunicador = new Comunicador((LogApp)null, false);
            else
            {
                bool bVersionASIA = false;
                // ANSI code pages 936 and 950 are the Chinese ones, and either of them builds the
                // Comunicador in its Asian mode.
                if (Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage == 936 || Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage == 950)
                    bVersionASIA = true;
                oComunicador = new Comunicador(ObtenerNumeroReintentos(), bVersionASIA);
            }
        }

        private int ObtenerNumeroReintentos()
        {
            try
            {
                int iReintentosComunicaciones;
                // Reads the first dat_empresa row whose Operacion is not 'B'. A missing row or a
                // non-numeric value parses to 0 and stays 0, while a negative value is replaced by
                // 2, so -1 becomes 2.
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(Conexion, "SELECT NumReintentosComunicaciones FROM dat_empresa WHERE Operacion!='B' LIMIT 1")), out iReintentosComunicaciones);
                if (iReintentosComunicaciones < 0)
                    iReintentosComunicaciones = 2;
                return iReintentosComunicaciones;
            }
            catch (Exception e)
            {
                // Rethrows to the constructor, so a failed read stops the manager from being
                // built.
                throw (e);
            }
        }

        #endregion

        #region Metodos
        /// <summary>
        /// Arranca las comunicaciones de la aplicación según el identificador recibido
        /// </summary>
        internal void ArrancarComunicacion(Comunicador.Operacion oOperacionActual_, List<Balanza> lstBalanzas, bool esExportacionContinua, bool hayErrorProcesarIntegracion_)
        {
            try
            {
                // Kept in fields rather than passed to the thread, so ComienzoDia reads
                // hayErrorProcesarIntegracion from the instance when it actually runs.
                oOperacionActual = oOperacionActual_;
                hayErrorProcesarIntegracion = hayErrorProcesarIntegracion_;

                // Each worker thread gets this culture as its CurrentUICulture instead of the
                // default a new thread would have.
                System.Globalization.CultureInfo oCulturaActual = GeneralIntegration.FuncionesComunes.ObtenerCulturaIdiomaUsuario(62);
                //Asigno el manejador de la función
                ParameterizedThreadStart start;
                // Returns right after starting the thread, and operations without a case start
                // nothing. New threads are foreground, so the process stays alive until they
                // finish. Failures inside a worker are handled there, so this catch only covers
                // setup and start.
                switch (oOperacionActual)
                {
                    case Comunicador.Operacion.COMIENZO_DIA:
                        start = ComienzoDia;
                        new Thread(start) { CurrentUICulture = oCulturaActual }.Start(lstBalanzas);
                        break;
                    case Comunicador.Operacion.RECOGIDA_VENTAS:
                        // Continuous export uses the worker that retries sniffer start-up
                        // failures; otherwise sales are collected once.
                        if (esExportacionContinua)
                            start = RecogerVentasContinua;
                        else
                            start = RecogerVentas;
                        new Thread(start) { CurrentUICulture = oCulturaActual }.Start(lstBalanzas);
                        break;
                    case Comunicador.Operacion.FIN_DIA:
                        start = FinDia;
                        new Thread(start) { CurrentUICulture = oCulturaActual }.Start(lstBalanzas);
                        break;
                    case Comunicador.Operacion.ENVIO_FICHEROS:
                        start = EnviarFicheroTx;
                        new Thread(start) { CurrentUICulture = oCulturaActual }.Start(lstBalanzas);
                        break;
                    case Comunicador.Operacion.ENVIO_DATOS:
                        start = EnvioDatos;
                        new Thread(start) { CurrentUICulture = oCulturaActual }.Start(lstBalanzas);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                LogApl.GuardaLog("ArrancarComunicacion. Error: " + e.Message, e.StackTrace);
                throw e;
            }
        }

        private void ComienzoDia(object lstBalanzas)
        {
            // Counted up before the call and down after the catch, so this worker stops counting
            // whether the start of day succeeds or fails.
            Interlocked.Increment(ref hiloEnvioEnMarcha);
            try
            {
                if (Globales.CS_1000)
                {
                    // With CS_1000 the start of day goes through ComienzoDia. The last argument is
                    // the static control-file flag for one client and FrmMain.NO_ENVIAR_LOTE for
                    // all others.
                    if (FrmMain.CLIENTE_ACTUAL == Globales.Cliente.BELTALIX)
                    {
                        oComunicador.ComienzoDia(ObtenerDuplicadoListaBalanzas((List<Balanza>)lstBalanzas), false, true, false, false, grabarFicheroControlBeltalix);
                    }
                    else
                    {
                        oComunicador.ComienzoDia(ObtenerDuplicadoListaBalanzas((List<Balanza>)lstBalanzas), false, true, false, false, FrmMain.NO_ENVIAR_LOTE);
                    }
                }
                else
                {
                    // Without CS_1000 the start of day goes through ImportarDatos with
                    // envioLogosColor and the integration error flag; its final argument is true
                    // only for one client.
                    if (FrmMain.CLIENTE_ACTUAL == Globales.Cliente.ZALNERIX)
                        oComunicador.ImportarDatos(ObtenerDuplicadoListaBalanzas((List<Balanza>)lstBalanzas), true, false, envioLogosColor, hayErrorProcesarIntegracion, true);
                    else
                        oComunicador.ImportarDatos(ObtenerDuplicadoListaBalanzas((List<Balanza>)lstBalanzas), true, false, envioLogosColor, hayErrorProcesarIntegracion, false);
                }
            }
            catch (Exception e)
            {
                LogApl.GuardaLog("oComunicador.ImportarDatos. Error: " + e.Message);
                flgFin = true;
                // Unlike the other workers, this one reports the raw exception message without the
                // translated "Error" prefix.
                Report.AddLineaReport(e.Message);
            }
            Interlocked.Decrement(ref hiloEnvioEnMarcha);
        }

        /// <summary>
        /// Cancela el comienzo del día
        /// </summary>
        internal void CancelarComienzoDia()
        {
            try
            {
                // Runs on the caller's thread and only asks the Comunicador to cancel; it does not
                // wait for the worker thread.
                oComunicador.CancelarOperacion(Comunicador.Operacion.COMIENZO_DIA);
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("oComunicador.CancelarComienzoDia. Error: " + ex.Message);
                flgFin = true;
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("Error") + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Cancela el envío de datos en general (Carnicería, Pescadería...)
        /// </summary>
        internal void CancelarEnvioDatos()
        {
            try
            {
                oComunicador.CancelarOperacion(Comunicador.Operacion.ENVIO_DATOS);
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("oComunicador.CancelarEnvioDatos. Error: " + ex.Message);
                flgFin = true;
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("Error") + ": " + ex.Message);
            }
        }

        private void FinDia(object lstBalanzas)
        {
            try
            {
                oComunicador.FinDia(ObtenerDuplicadoListaBalanzas((List<Balanza>)lstBalanzas), false, true);
            }
            catch (Exception e)
            {
                LogApl.GuardaLog("oComunicador.FinDia. Error: " + e.Message);
                flgFin = true;
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("Error") + ": " + e.Message);
            }
        }

        private void RecogerVentas(object lstBalanzas)
        {
            try
            {
                oComunicador.RecogidaVentas(ObtenerDuplicadoListaBalanzas((List<Balanza>)lstBalanzas), true);
            }
            catch (Exception e)
            {
                LogApl.GuardaLog("oComunicador.RecogidaVentas. Error: " + e.Message);
                flgFin = true;
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("Error") + ": " + e.Message);
            }
        }

        private void RecogerVentasContinua(object lstBalanzas)
        {
            bool hayError = true;
            // Loops only while sniffer start-up keeps failing and no stop was ordered; a normal
            // return or any other exception ends it after one pass. For example, two sniffer
            // failures and then a success mean three calls and two message boxes.
            while (hayError)
            {
                hayError = false;
                try
                {
                    oComunicador.RecogidaVentasContinua(ObtenerDuplicadoListaBalanzas((List<Balanza>)lstBalanzas));
                }
                catch (StartSnifferException ex)
                {
                    if (!FrmMain.ordenPararExportacion)
                    {
                        hayError = true;
                        LogApl.GuardaLog("(COM-E) Error en el sniffer de conexión del PC.Revisar el cable del PC");
                        // Shown from the worker thread and blocks it until the user presses OK, so
                        // each retry waits for acknowledgement.
                        CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion(ex.Message), MessageBoxButtons.OK);
                    }
                    else
                    {
                        // Once a stop has been ordered, the failure is not retried and the
                        // application is allowed to close.
                        permitirCerrarAplicacion = 1;
                    }
                }

                catch (Exception ex)
                {
                    LogApl.GuardaLog("oComunicador.RecogidaVentasContinua. Error: " + ex.Message);
                    flgFin = true;
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("Error") + ": " + ex.Message);
                }
            }
        }

        /// <summary>
        ///  Cancela la recogida de datos de las balanzas
        /// </summary>
        internal void CancelarRecogidaVentas()
        {
            try
            {
                oComunicador.CancelarOperacion(Comunicador.Operacion.RECOGIDA_VENTAS);
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("oComunicador.CancelarRecogidaVentas. Error: " + ex.Message);
                flgFin = true;
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("Error") + ": " + ex.Message);
            }
        }


        private void EnviarFicheroTx(object lstBalanzas)
        {
            try
            {
                // Sends the files in lstFicherosTX, which must be set before the operation starts;
                // EnviarPorMaestra is read at send time.
                oComunicador.EnvioFicherosTX(ObtenerDuplicadoListaBalanzas((List<Balanza>)lstBalanzas), lstFicherosTX, false, false, true, EnviarPorMaestra);
            }
            catch (Exception e)
            {
                LogApl.GuardaLog("oComunicador.EnvioFicherosTx. Error: " + e.Message);
                flgFin = true;
                Report.AddLineaReport(e.Message);
            }
        }

        /// <summary>
        /// Cancela el envío de ficheros TX
        /// </summary>
        internal void CancelarEnvioFicheroTx()
        {
            try
            {
                oComunicador.CancelarOperacion(Comunicador.Operacion.ENVIO_FICHEROS);
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("oComunicador.CancelarEnvioFicheros. Error: " + ex.Message);
                flgFin = true;
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("Error") + ": " + ex.Message);
            }
        }

        private void EnvioDatos(object lstBalanzas)
        {
            Interlocked.Increment(ref hiloEnvioEnMarcha);
            try
            {
                // Sends the drDatos rows for the tabla table, both read from the instance when the
                // thread runs.
                oComunicador.EnviarDatos(ObtenerDuplicadoListaBalanzas((List<Balanza>)lstBalanzas), this.tabla, this.drDatos, false);
            }
            catch (Exception e)
            {
                LogApl.GuardaLog("oComunicador.EnvioDatos. Error: " + e.Message);
                flgFin = true;
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("Error") + ": " + e.Message);
            }
            Interlocked.Decrement(ref hiloEnvioEnMarcha);
        }


        private List<Balanza> ObtenerDuplicadoListaBalanzas(List<Balanza> lstBalanzas)
        {
            // Shallow copy: the Comunicador and the caller can each add or remove list entries
            // without affecting the other, but the Balanza objects themselves are shared.
            return new List<Balanza>(lstBalanzas);
        }
        #endregion
    }
}

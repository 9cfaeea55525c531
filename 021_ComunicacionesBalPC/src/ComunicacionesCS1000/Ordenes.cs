/*
 * Creates, routes and carries out synchronisation orders kept in sys_com_ordenes across a
 * hierarchy of databases addressed by dash-joined ids: two parts for a shop, three for a master
 * scale, four for a slave. CrearCadenaConexion and ObtenerCadenaDestino turn such ids into
 * connection data read from the local picker database, and most destination connections opened
 * here come from that data. EnviarOrden and the template methods write order rows into
 * destinations, taking each IdOrden as max plus one. Inicializar empties a destination and refills
 * it through cUpdatesPicker, while FinDia and TraspasarAHistoricos move rows inside one
 * transaction. TraspasarPlantillas shares static clock state with MostrarReloj, which runs on its
 * own thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Net;
using Microsoft.Win32;
using FuncionesCom;

namespace ComunicacionesBalPC.ComunicacionesCS1000
{
    /// <summary>
    /// Holds only static members; the clock fields below are shared between the thread running
    /// TraspasarPlantillas and the thread running MostrarReloj, so the wait window shows whatever
    /// those fields hold each time it polls them.
    /// </summary>
    public static class Ordenes
    {
        /// <summary>
        /// Convert.ToString of a member yields its name, and that name is what EnviarOrden,
        /// EnviarOrdenesHistoricos and EnviarOrdenesRegeneracionPlantillas store in TipoOrden, so
        /// renaming a member changes the stored text. The template-sending rows further down are
        /// written and queried with the literal 'ENVIO PLANTILLAS' rather than through this enum.
        /// </summary>
        public enum TIPO_ORDENES { INICIALIZACION = 1, FIN_DIA, HISTORICOS_TICKETS, HISTORICOS_ALBARANES, HISTORICOS_FACTURAS, ENVIO_PLANTILLAS, REGENERAR_PLANTILLAS, LIST_GRAN_TOTAL, LIST_VENTAS_ARTICULO, BORRAR_ARTICULOS, BORRAR_VENTAS, BORRAR_ANIMALES, APAGAR_BALANZA, REINICIAR_BALANZA, CARGAR_VENDEDORES, BORRAR_VENTAS_FINDIA }

        /// <summary>
        /// Single wait window, created lazily by MostrarReloj on its own thread and set back to
        /// null when its loop ends, so each new run of the clock builds a fresh window.
        /// </summary>
        private static frmEspera frmEspera;

        /// <summary>
        /// Win32 call that writes the short form of longPath into buffer, limited to bufferSize
        /// characters; EnviarOtrasTablas calls it with the install folder's bin path.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetShortPathName")]
        private static extern int GetShortPathName(String longPath, StringBuilder buffer, int bufferSize);

        /// <summary>
        /// Loop condition of MostrarReloj: while true the wait window stays open and is refreshed,
        /// and setting it false lets the loop end and the window close. TraspasarPlantillas sets it
        /// true before starting the clock thread and false in its finally block.
        /// </summary>
        private static bool bSemaforoReloj = false;
        /// <summary>
        /// Main text of the wait window, copied into frmEspera.Texto on every loop pass, so a
        /// change here appears on the next pass.
        /// </summary>
        private static string sMensajeReloj = String.Empty;
        /// <summary>
        /// Secondary text copied into frmEspera.Registro on every pass; MostrarReloj clears it each
        /// time it starts, so a value set before the clock thread starts does not survive.
        /// </summary>
        private static string sRegistro = string.Empty;

        #region Properties

        /// <summary>
        /// Write-only setters let other classes change the clock state; there are no getters, so
        /// the values are read only inside this class.
        /// </summary>
        public static String MensajeReloj
        {
            set { sMensajeReloj = value; }
        }
        public static String Registro
        {
            set { sRegistro = value; }
        }
        /// <summary>
        /// Setting false ends the MostrarReloj loop, which then closes its window on the clock
        /// thread.
        /// </summary>
        public static Boolean SemaforoReloj
        {
            set { bSemaforoReloj = value; }
        }

        #endregion

        #region publicmethods


        /// <summary>
        /// Routes by order type. The three history types go to EnviarOrdenesHistoricos, which
        /// writes one order per child of the destination. REGENERAR_PLANTILLAS goes to
        /// EnviarOrdenesRegeneracionPlantillas. Every other type writes one row into the
        /// destination's own sys_com_ordenes. sTipoDestinoFinal is used only by that last branch,
        /// and the regeneration branch receives neither sValor nor sIdOrdenPadre.
        /// </summary>
        public static void EnviarOrden(TIPO_ORDENES tipo, ConfiguracionApp.IDENTIDAD sTipoDestino, string sTipoDestinoFinal, string sRutaDestino, string sValor, string sIdOrdenPadre)
        {
            switch (tipo)
            {
                case TIPO_ORDENES.HISTORICOS_TICKETS:
                case TIPO_ORDENES.HISTORICOS_ALBARANES:
                case TIPO_ORDENES.HISTORICOS_FACTURAS:
                    EnviarOrdenesHistoricos(tipo, sTipoDestino, sRutaDestino, sValor, sIdOrdenPadre);
                    break;
                case TIPO_ORDENES.REGENERAR_PLANTILLAS:
                    EnviarOrdenesRegeneracionPlantillas(sTipoDestino, sRutaDestino);
                    break;
                // Single-row case: the order is written into the destination database itself, not
                // into the local one.
                default:
                    IDbConnection oConexionDestino = null;
                    try
                    {
                        // sRutaDestino is split on '-' into the id parts CrearCadenaConexion
                        // expects for sTipoDestino; for example, "1-2-3" gives three parts for a
                        // master scale. The lookup runs on the default picker connection and
                        // returns null when a required part is empty or no matching row exists.
                        CadenaConexion cadena = CrearCadenaConexion(sTipoDestino, sRutaDestino.Split('-'), true);
                        // Nothing is written when no connection could be built, or when
                        // DatosComunes.MismoDestino reports that the destination is the picker
                        // database configured in UPDATES_PICKER_DB; both cases return without any
                        // message.
                        if (cadena != null && !DatosComunes.MismoDestino(ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion, cadena.ConnectionString))
                        {
                            oConexionDestino = AccesoDatosGenerico.CreateConnection(null, cadena.ConnectionString);
                            // The next id is max plus one on the destination: with rows up to 41
                            // it becomes 42. On an empty table max returns a null that converts to
                            // an empty string, TryParse leaves 0, and the first order gets 1.
                            int IdOrden = 0;
                            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(oConexionDestino, "select max(IdOrden) from sys_com_ordenes")), out IdOrden);
                            IdOrden++;
                            // sIdOrdenPadre is placed unquoted, so it must be a number or the text
                            // null; sValor is quoted. Enviado, NIntentos and Realizado start at 0
                            // and Modificado at 1, and TipoPadre records this application's own
                            // identity.
                            string sql = "INSERT INTO sys_com_ordenes(IdOrden, TipoOrden, IdDestino, Destino, Prioridad, Enviado, NIntentos, Realizado, IdOrdenPadre, Modificado, Valor, TipoPadre) VALUES(" +
                                Convert.ToString(IdOrden) + ", '" + Convert.ToString(tipo) + "', '" + sRutaDestino + "', '" +
                                sTipoDestinoFinal + "', " + FuncionesComunes.PRIORIDAD_DEFECTO + ", 0, 0, 0, " + sIdOrdenPadre + ", 1, '" + sValor + "', '" + Convert.ToString(ConfiguracionApp.Identidad) + "')";

                            AccesoDatosGenerico.EjecutaNonQuery(oConexionDestino, sql);
                        }
                    }
                    finally
                    {
                        // Closes the destination connection whether or not the insert failed; any
                        // exception still propagates to the caller.
                        if (oConexionDestino != null && oConexionDestino.State != ConnectionState.Closed)
                        {
                            oConexionDestino.Close();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes an order with the default priority into the caller's connection and confirms it,
        /// to the log when one is given and otherwise with a message box.
        /// </summary>
        public static void CrearOrden(TIPO_ORDENES tipo, String sTipoDestinoFinal, String sRutaDestino, IDbConnection oConexion, LogApp log)
        {
            CrearOrden(tipo, sTipoDestinoFinal, sRutaDestino, oConexion, log, true, FuncionesComunes.PRIORIDAD_DEFECTO);
        }

        /// <summary>
        /// Writes an order with the given priority and no confirmation. prioridad is placed
        /// unquoted in the SQL, so it must be numeric text.
        /// </summary>
        public static void CrearOrden(TIPO_ORDENES tipo, String sTipoDestinoFinal, String sRutaDestino, string prioridad, IDbConnection oConexion)
        {
            CrearOrden(tipo, sTipoDestinoFinal, sRutaDestino, oConexion, null, false, prioridad);
        }

        /// <summary>
        /// Inserts into the connection the caller owns and does not close it. IdOrden is max plus
        /// one, as in EnviarOrden. IdOrdenPadre is written as null, and Valor is left out of the
        /// column list, so the database fills it with its default.
        /// </summary>
        private static void CrearOrden(TIPO_ORDENES tipo, String sTipoDestinoFinal, String sRutaDestino, IDbConnection oConexion, LogApp log, bool grabarLog, string prioridad)
        {
            int IdOrden = 0;
            // An empty table gives a null max that fails to parse, leaving 0, so the first order
            // gets id 1.
            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(oConexion, "select max(IdOrden) from sys_com_ordenes")), out IdOrden);
            IdOrden++;

            string sql = "INSERT INTO sys_com_ordenes(IdOrden, TipoOrden, IdDestino, Destino, Prioridad, Enviado, NIntentos, Realizado, IdOrdenPadre, Modificado) VALUES(" +
                        Convert.ToString(IdOrden) + ", '" + Convert.ToString(tipo) + "', '" + sRutaDestino + "', '" +
                        sTipoDestinoFinal + "', " + prioridad + ", 0, 0, 0, null, 1)";

            AccesoDatosGenerico.EjecutaNonQuery(oConexion, sql);

            // Confirmation happens only for the logging overload; a null log falls back to a
            // message box.
            if (grabarLog)
            {
                if (log != null)
                    log.GuardaLog(Traduccion.ObtenerTraduccion("_ordenCreada"));
                else
                    MessageBox.Show(Traduccion.ObtenerTraduccion("_ordenCreada"), DatosComunes.NOMBRE_APP);
            }
        }

        /// <summary>
        /// Empties one destination and refills it from this application's data, choosing the level
        /// from the number of id parts: two for a shop, three for a master scale, four for a slave.
        /// Any other count leaves bArrancado false and is reported as pending transfers. Returns
        /// true only when the refill ran and, if sIdOrden is given, that order was marked Realizado
        /// in oConexion. Connection-open failures are rethrown when a log is given; every other
        /// exception is reported and yields false.
        /// </summary>
        public static bool Inicializar(String sIdOrden, string IdDestino, ref Thread ThreadPicker, ref Thread ThreadSender, string sNombre, IDbConnection oConexion, LogApp log, bool bResetearIdTickets)
        {
            bool bRes = false;
            try
            {
                // For example, "3-7" gives two parts and takes the shop path, while "3-7-1-2"
                // gives four and takes the slave path.
                string[] Ids = IdDestino.Split('-');
                bool bArrancado = false;
                switch (Ids.Length)
                {
                    case 2:
                        bArrancado = InicializarTienda(Ids, ref ThreadPicker, ref ThreadSender, oConexion, log, bResetearIdTickets);
                        break;

                    case 3:
                        bArrancado = InicializarMaestra(Ids, ref ThreadPicker, ref ThreadSender, oConexion, log, bResetearIdTickets);
                        break;

                    case 4:
                        bArrancado = InicializarEsclava(Ids, ref ThreadPicker, ref ThreadSender, oConexion, log, bResetearIdTickets);
                        break;
                }

                // bArrancado is also true when the destination turned out to be the local picker
                // database, in which case nothing was erased.
                if (bArrancado)
                {
                    // An empty order id means no order row is behind this call, so nothing is
                    // marked.
                    if (!string.IsNullOrEmpty(sIdOrden))
                    {
                        string sql = "update sys_com_ordenes set Realizado=1 where IdOrden=" + sIdOrden;
                        AccesoDatosGenerico.EjecutaNonQuery(oConexion, sql);
                    }
                    // Set only after the update, so a failing update leaves the result false
                    // through the general handler below.
                    bRes = true;
                    if (log == null)
                        MessageBox.Show(Traduccion.ObtenerTraduccion("_iniOk"), DatosComunes.NOMBRE_APP, MessageBoxButtons.OK);
                    else
                        log.GuardaLog(Traduccion.ObtenerTraduccion("_iniOk"));
                }
                else
                {
                    // A false result, including one from an unknown id count, is reported as
                    // pending transfers rather than as an error.
                    if (log == null)
                        MessageBox.Show(Traduccion.ObtenerTraduccion("_transPendient"), DatosComunes.NOMBRE_APP, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    else
                        log.GuardaLog(Traduccion.ObtenerTraduccion("_transPendient"));
                }
            }
            catch (FuncionesCom.AbrirConexionException ace)
            {
                if (log == null)
                    MessageBox.Show("Error: " + ace.Message, DatosComunes.NOMBRE_APP, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                {
                    log.GuardaLog("Error inicializando: " + ace.Message, ace.StackTrace);
                    throw ace;
                }
            }
            catch (Exception ex)
            {
                // Every other exception is reported and swallowed, so the caller only sees the
                // false result.
                if (log == null)
                    MessageBox.Show("Error: " + ex.Message, DatosComunes.NOMBRE_APP, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                    log.GuardaLog("Error inicializando: " + ex.Message, ex.StackTrace);
            }
            return bRes;
        }

        /// <summary>
        /// Runs the end-of-day transfer for a master (three id parts) or a slave (four id parts).
        /// Any other count, including a two-part shop id, does nothing. Exceptions from either path
        /// propagate to the caller.
        /// </summary>
        public static void FinDia(string IdDestino)
        {
            string[] Ids = IdDestino.Split('-');
            switch (Ids.Length)
            {
                case 3:
                    FinDiaMaestra(Ids);
                    break;
                case 4:
                    FinDiaEsclava(Ids);
                    break;
            }
        }

        /// <summary>
        /// Moves documents dated before sFechaHasta into their _historico tables. Each attempt
        /// opens a transaction on the caller's open connection, copies, deletes and commits, so
        /// rows are either both copied and deleted or left untouched. sFechaHasta is placed between
        /// quotes into the SQL as given, so it must already be in a date format the database
        /// accepts. A type other than the three history types commits an empty transaction.
        /// </summary>
        public static void TraspasarAHistoricos(String sFechaHasta, IDbConnection oConexion, TIPO_ORDENES tipoOrden)
        {
            IDbTransaction oTransaccion = null;
            // At most four attempts, with numIntentos running from 0 to 3.
            for (int numIntentos = 0; numIntentos < 4; numIntentos++)
            {
                try
                {
                    // A fresh transaction is needed for each attempt because the previous one was
                    // rolled back.
                    oTransaccion = oConexion.BeginTransaction();

                    // In each case the copy runs before the delete, because the delete removes the
                    // header rows that the child copies join against.
                    switch (tipoOrden)
                    {
                        case TIPO_ORDENES.HISTORICOS_TICKETS:
                            TraspasarTickets(oTransaccion, sFechaHasta);
                            BorrarTicketsTraspasados(oTransaccion, sFechaHasta);
                            break;
                        case TIPO_ORDENES.HISTORICOS_ALBARANES:
                            TraspasarAlbaranes(oTransaccion, sFechaHasta);
                            BorrarAlbaranesTraspasados(oTransaccion, sFechaHasta);
                            break;
                        case TIPO_ORDENES.HISTORICOS_FACTURAS:
                            TraspasarFacturas(oTransaccion, sFechaHasta);
                            BorrarFacturasTraspasadas(oTransaccion, sFechaHasta);
                            break;
                    }

                    // The break leaves the retry loop after a successful commit.
                    oTransaccion.Commit();
                    break;
                }
                catch (Exception ex)
                {
                    // Rolls back so that neither the copies nor the deletes of the failed attempt
                    // remain.
                    if (oTransaccion != null)
                    {
                        oTransaccion.Rollback();
                    }

                    // Retries only when the error text contains 40001 and attempts remain.
                    // Failures on attempts 0, 1 and 2 wait 200 ms and loop again; a failure on
                    // attempt 3, or any other error, is rethrown.
                    if (ex.Message.Contains("40001") && numIntentos < 3)
                        System.Threading.Thread.Sleep(200);
                    else
                        throw ex;
                }
            }
        }

        /// <summary>
        /// Shows the wait window, queues one template order per destination when none is
        /// outstanding, then processes unfinished and unsent template orders through
        /// GestionarOrdenesPlantillas. That processing writes to log whenever an order fails, so
        /// log must be set. The finally block clears the clock flag even when an exception escapes,
        /// so the clock thread's loop ends.
        /// </summary>
        public static void TraspasarPlantillas(LogApp log)
        {
            try
            {
                // The message is set before the thread starts, so the window opens with it.
                sMensajeReloj = Traduccion.ObtenerTraduccion("traspasando") + "...";
                Thread ThreadMensajeReloj = new Thread(MostrarReloj);
                // The flag is set before Start so the new thread finds it true on its first check;
                // setting it afterwards could let the loop end at once.
                bSemaforoReloj = true;
                ThreadMensajeReloj.Start();

                // Returns 1 when any template order is not yet done or not yet sent, and null
                // otherwise. New orders are queued only in the null case, so outstanding ones are
                // retried instead of duplicated.
                object oUltimaPlantilla = AccesoDatosGenerico.EjecutaScalar(ConfiguracionApp.CONEXION_UPICKER, "select 1 from sys_com_ordenes where TipoOrden='ENVIO PLANTILLAS' and " +
                    "(Realizado=0 or Enviado=0) limit 1");

                if (oUltimaPlantilla == null)
                {

                    // One order per destination listed by ObtenerDestinos for this application's
                    // identity. Destino reads as the configured destination type, a colon and the
                    // destination name. Orders start with Realizado and Enviado at 0, so the first
                    // pass of GestionarOrdenesPlantillas picks them up.
                    foreach (DataRow dr in ObtenerDestinos().Tables[0].Rows)
                    {
                        int IdOrden = 0;
                        // Max is re-read for every destination, so consecutive inserts get
                        // consecutive ids; for example, three destinations after a max of 9 get
                        // 10, 11 and 12.
                        Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(ConfiguracionApp.CONEXION_UPICKER, "select max(IdOrden) from sys_com_ordenes")), out IdOrden);
                        IdOrden++;

                        string sql = "INSERT INTO sys_com_ordenes(IdOrden, TipoOrden, IdDestino, Destino, Prioridad, Enviado, NIntentos, Modificado, Valor, Realizado) VALUES(" +
                                    Convert.ToString(IdOrden) + ", 'ENVIO PLANTILLAS', '" + dr["Id"].ToString() + "', '" +
                                    ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino + ": " + dr["Nombre"].ToString() + "', " + FuncionesComunes.PRIORIDAD_DEFECTO + ", 0, 0, 1, '', 0)";

                        AccesoDatosGenerico.EjecutaNonQuery(ConfiguracionApp.CONEXION_UPICKER, sql);

                    }
                }
                // Runs whether or not new orders were queued, so outstanding orders are retried on
                // each call.
                GestionarOrdenesPlantillas(log);
            }
            finally
            {
                // Reached on success and on failure alike; MostrarReloj sees the false flag,
                // leaves its loop and closes the window.
                bSemaforoReloj = false;
            }
        }

        #endregion publicmethods

        #region privatemethods

        /// <summary>
        /// Refills a shop. The connection is looked up through oConexion using the shop's public
        /// address. If MismaMaquina says the shop database is the local picker database, nothing is
        /// erased and the shop counts as initialised. Otherwise every table is emptied, the
        /// dat_tienda row is flagged Modificado=1 for the picker run, and the flag is set back to 0
        /// afterwards whatever the picker returns. A null connection gives false.
        /// </summary>
        private static bool InicializarTienda(string[] Ids, ref Thread ThreadPicker, ref Thread ThreadSender, IDbConnection oConexion, LogApp oLog, bool bResetearIdTickets)
        {
            bool bArrancado = false;
            CadenaConexion cadena = CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Shop, Ids, true, oConexion);
            if (cadena != null)
            {
                if (!MismaMaquina(cadena.ConnectionString))
                {
                    // BorrarDatos runs its deletes in one transaction and rethrows on failure, so
                    // a failed erase is rolled back and stops here before the flag is touched.
                    BorrarDatos(cadena, bResetearIdTickets);
                    // The flag must be set before ArrancarPicker runs, because the picker run
                    // happens between these two updates.
                    string sql = "update dat_tienda set Modificado = 1, Operacion = 'M' where IdEmpresa=" + Ids[0] + " and IdTienda=" + Ids[1];
                    AccesoDatosGenerico.EjecutaNonQuery(oConexion, sql);
                    bArrancado = ArrancarPicker(ref ThreadPicker, "dat_tienda", Ids, oLog);

                    sql = "update dat_tienda set Modificado = 0, Operacion = 'M' where IdEmpresa=" + Ids[0] + " and IdTienda=" + Ids[1];
                    AccesoDatosGenerico.EjecutaNonQuery(oConexion, sql);
                }
                else
                    bArrancado = true;
            }
            return bArrancado;
        }

        /// <summary>
        /// Same steps as InicializarTienda against dat_balanza with three ids. After a successful
        /// picker run it also has cUpdatesSender create template-generation orders for this single
        /// master connection.
        /// </summary>
        private static bool InicializarMaestra(string[] Ids, ref Thread ThreadPicker, ref Thread ThreadSender, IDbConnection oConexion, LogApp oLog, bool bResetearIdTickets)
        {
            bool bArrancado = false;
            CadenaConexion cadena = CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Master, Ids, true, oConexion);
            if (cadena != null)
            {
                if (!MismaMaquina(cadena.ConnectionString))
                {
                    BorrarDatos(cadena, bResetearIdTickets);

                    string sql = "update dat_balanza set Modificado = 1, Operacion = 'M' where IdEmpresa=" + Ids[0] + " and IdTienda=" + Ids[1] + " and IdBalanza=" + Ids[2];
                    AccesoDatosGenerico.EjecutaNonQuery(oConexion, sql);
                    bArrancado = ArrancarPicker(ref ThreadPicker, "dat_balanza", Ids, oLog);
                    sql = "update dat_balanza set Modificado = 0, Operacion = 'M' where IdEmpresa=" + Ids[0] + " and IdTienda=" + Ids[1] + " and IdBalanza=" + Ids[2];
                    AccesoDatosGenerico.EjecutaNonQuery(oConexion, sql);
                    if (bArrancado)
                    {
                        // A one-element list, because the sender method takes a list of connection
                        // strings.
                        List<String> cadenasConexion = new List<string>();
                        cadenasConexion.Add(cadena.ConnectionString);
                        cUpdatesSender UpdatesSender = new cUpdatesSender(oLog);
                        UpdatesSender.CrearOrdenesGeneracionPlantillasSinThread(cadenasConexion);
                    }
                }
                else
                    bArrancado = true;
            }
            return bArrancado;
        }

        /// <summary>
        /// Same steps as InicializarTienda against dat_esclava with four ids, without a template
        /// step.
        /// </summary>
        private static bool InicializarEsclava(string[] Ids, ref Thread ThreadPicker, ref Thread ThreadSender, IDbConnection oConexion, LogApp oLog, bool bResetearIdTickets)
        {
            bool bArrancado = false;
            CadenaConexion cadena = CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Slave, Ids, true, oConexion);
            if (cadena != null)
            {
                if (!MismaMaquina(cadena.ConnectionString))
                {
                    BorrarDatos(cadena, bResetearIdTickets);
                    string sql = "update dat_esclava set Modificado = 1, Operacion = 'M' where IdEmpresa=" + Ids[0] + " and IdTienda=" + Ids[1] + " and IdBalanza=" + Ids[2] + " and IdEsclava=" + Ids[3];
                    AccesoDatosGenerico.EjecutaNonQuery(oConexion, sql);
                    bArrancado = ArrancarPicker(ref ThreadPicker, "dat_esclava", Ids, oLog);
                    sql = "update dat_esclava set Modificado = 0, Operacion = 'M' where IdEmpresa=" + Ids[0] + " and IdTienda=" + Ids[1] + " and IdBalanza=" + Ids[2] + " and IdEsclava=" + Ids[3];
                    AccesoDatosGenerico.EjecutaNonQuery(oConexion, sql);
                }
                else
                    bArrancado = true;
            }
            return bArrancado;
        }

        /// <summary>
        /// Empties every table of cadena.BaseDatos in one transaction. Table names come from
        /// information_schema for that schema, and a single script of 'delete from X; ' statements
        /// is built. dat_ticket_max_idticket is emptied only when bResetearIdTickets is true; the
        /// other listed tables are never emptied. For example, tables dat_a, sys_version and
        /// dat_ticket_max_idticket with the flag false give the script 'delete from dat_a; '.
        /// </summary>
        private static void BorrarDatos(CadenaConexion cadena, bool bResetearIdTickets)
        {
            IDbConnection conexion = null;
            IDbTransaction oTransaccion = null;

            try
            {
                conexion = AccesoDatosGenerico.CreateConnection(null, cadena.ConnectionString);
                String strSQL = string.Empty;
                // distinct is needed because information_schema.Columns has one row per column, so
                // each table name would otherwise repeat.
                DataSet dSetTablas = AccesoDatosGenerico.EjecutaQuery(conexion, "SELECT distinct(TABLE_NAME) FROM Information_Schema.Columns WHERE Table_Schema = '" + cadena.BaseDatos + "'");

                foreach (DataRow item in dSetTablas.Tables[0].Rows)
                {
                    // With the flag false this branch fails, and the else-if below also excludes
                    // this table, so it is skipped entirely.
                    if (item[0].ToString() == "dat_ticket_max_idticket" & bResetearIdTickets)
                    {
                        strSQL += "delete from " + item[0].ToString() + "; ";
                    }
                    else if (item[0].ToString() != "dat_ticket_max_idticket" && item[0].ToString() != "sys_version" && item[0].ToString() != "sys_tabla_ias" &&
                        item[0].ToString() != "sys_logos" && item[0].ToString() != "sys_paises_trazabilidad" && item[0].ToString() != "sys_letras_sustitucion_fecha" &&
                        item[0].ToString() != "dat_logos_aux_t_b" &&
                        item[0].ToString() != "dat_importacion_tipo_campo" && item[0].ToString() != "dat_exportacion_tipo_campo")
                    {
                        strSQL += "delete from " + item[0].ToString() + "; ";
                    }
                }

                // The transaction starts only after the table list is read, so a failure while
                // listing leaves oTransaccion null, which the catch checks before rolling back.
                oTransaccion = conexion.BeginTransaction();
                IDbCommand myCommand = AccesoDatosGenerico.CreateCommand(conexion, strSQL);
                myCommand.Transaction = oTransaccion;
                // All deletes travel as one command, so they commit or roll back together.
                myCommand.ExecuteNonQuery();

                oTransaccion.Commit();
            }
            catch (Exception ex)
            {
                oTransaccion?.Rollback();

                throw ex;
            }
            finally
            {
                // Closes and disposes the target connection on every path; if an exception
                // occurred, the catch has already started rethrowing it.
                if (conexion != null && conexion.State != ConnectionState.Closed)
                {
                    conexion.Close();
                    conexion.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs one picker initialisation on the calling thread. A picker thread whose state is
        /// Running is suspended for the duration and resumed afterwards, so the two do not work on
        /// the data at the same time; a thread in any other state is left alone. Returns what
        /// PickerInicializar returns.
        /// </summary>
        private static bool ArrancarPicker(ref Thread ThreadPicker, String sTablaChange, String[] Ids, LogApp oLog)
        {
            bool bExisteThread = false;
            if (ThreadPicker != null && ThreadPicker.ThreadState == System.Threading.ThreadState.Running)
            {
                bExisteThread = true;
                ThreadPicker.Suspend();
            }

            // A new picker instance for this run only, separate from the one the suspended thread
            // uses.
            cUpdatesPicker oPicker = new cUpdatesPicker();
            bool bArrancado = oPicker.PickerInicializar(sTablaChange, Ids, oLog);

            // Resumes only the thread this call suspended.
            if (bExisteThread)
                ThreadPicker.Resume();
            return bArrancado;
        }

        /// <summary>
        /// True when the connection string points at the same server, database and port as
        /// UPDATES_PICKER_DB. 'localhost' on either side is replaced by the first local address
        /// that DatosComunes.IsValidIP accepts, so 'localhost' and this machine's own address
        /// compare equal; if no address is accepted, 'localhost' is compared as written. Database
        /// names compare case-insensitively, servers case-sensitively, and ports as text.
        /// </summary>
        private static bool MismaMaquina(String oConnectionString)
        {
            bool bRes = false;
            MySql.Data.MySqlClient.MySqlConnectionStringBuilder oConnectionStringBuilder = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(oConnectionString);
            // Local addresses are taken in the order DNS returns them, and only the first valid
            // one is used.
            IPAddress[] IPs = Dns.GetHostAddresses(Dns.GetHostName());

            string myIp = string.Empty;
            for (int i = 0; i < IPs.Length; i++)
            {
                if (DatosComunes.IsValidIP(IPs[i].ToString()))
                {
                    myIp = IPs[i].ToString();
                    break;
                }
            }

            string ip1;
            string ip2;
            // Only the exact word localhost, in any case, is replaced; other names for this
            // machine are compared as written.
            if (oConnectionStringBuilder.Server.ToLower() == "localhost" && !String.IsNullOrEmpty(myIp))
                ip1 = myIp;
            else
                ip1 = oConnectionStringBuilder.Server;

            if (ConfiguracionApp.UPDATES_PICKER_DB.Server.ToLower() == "localhost" && !String.IsNullOrEmpty(myIp))
                ip2 = myIp;
            else
                ip2 = ConfiguracionApp.UPDATES_PICKER_DB.Server;

            // For example, a target of 'localhost', database 'Balanza', port 3306, and a picker
            // server set to this machine's first valid address, database 'balanza', port 3306:
            // both servers become that address, and the result is true.
            if (ip1 == ip2 &&
                oConnectionStringBuilder.Database.ToLower() == ConfiguracionApp.UPDATES_PICKER_DB.Database.ToLower() &&
                Convert.ToString(oConnectionStringBuilder.Port) == Convert.ToString(ConfiguracionApp.UPDATES_PICKER_DB.Port))
                bRes = true;

            return bRes;
        }

        /// <summary>
        /// End of day on a master. It opens the master's database through the default picker
        /// connection, then in one transaction records a closing operation and moves the temporary
        /// drawer operations to the permanent tables. A null connection does nothing. Any failure
        /// rolls back, closes the connection and is rethrown.
        /// </summary>
        private static void FinDiaMaestra(string[] Ids)
        {
            IDbTransaction oTransaccion = null;
            IDbConnection oConexionBalanza = null;

            try
            {
                CadenaConexion cadena = CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Master, Ids, true);

                if (cadena != null)
                {
                    // Abrimos conexion con bd balanza maestra
                    oConexionBalanza = AccesoDatosGenerico.CreateConnection(null, cadena.ConnectionString);
                    // The recording step and the move step share this transaction, so the closing
                    // operation and the transfer commit or fail together.
                    oTransaccion = oConexionBalanza.BeginTransaction();

                    // Grabamos operacion contra cajon
                    GrabarOperacion(oTransaccion, Ids);

                    // Traspasamos tabla dat_operacion_contra_cajon_tmp
                    TraspasarOperaciones(oTransaccion, Ids);

                    oTransaccion.Commit();
                }
            }
            catch (Exception ex)
            {
                if (oTransaccion != null)
                {
                    oTransaccion.Rollback();
                }

                // Closed here and again in finally; the state check there skips the second close.
                if (oConexionBalanza != null && oConexionBalanza.State != ConnectionState.Closed)
                {
                    oConexionBalanza.Close();
                }

                throw ex;
            }
            finally
            {
                if (oConexionBalanza != null && oConexionBalanza.State != ConnectionState.Closed)
                {
                    oConexionBalanza.Close();
                }
            }
        }

        /// <summary>
        /// Same as FinDiaMaestra, against the slave's database. Ids[3] only selects the database;
        /// the operations themselves are keyed by company, shop and master, Ids[0] to Ids[2].
        /// </summary>
        private static void FinDiaEsclava(string[] Ids)
        {
            IDbTransaction oTransaccion = null;
            IDbConnection oConexionEsclava = null;

            try
            {
                CadenaConexion cadena = CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Slave, Ids, true);

                if (cadena != null)
                {
                    // Abrimos conexión con bd balanza esclava
                    oConexionEsclava = AccesoDatosGenerico.CreateConnection(null, cadena.ConnectionString);
                    oTransaccion = oConexionEsclava.BeginTransaction();

                    // Grabamos operacion contra cajon
                    GrabarOperacion(oTransaccion, Ids); // NO QUITAR si iniciamos comm con esclavas nos servira

                    // Traspasamos tabla dat_operacion_contra_cajon_tmp
                    TraspasarOperaciones(oTransaccion, Ids);

                    oTransaccion.Commit();
                }
            }
            catch (Exception ex)
            {
                if (oTransaccion != null)
                {
                    oTransaccion.Rollback();
                }

                if (oConexionEsclava != null && oConexionEsclava.State != ConnectionState.Closed)
                {
                    oConexionEsclava.Close();
                }

                throw ex;
            }
            finally
            {
                if (oConexionEsclava != null && oConexionEsclava.State != ConnectionState.Closed)
                {
                    oConexionEsclava.Close();
                }
            }
        }

        /// <summary>
        /// Inserts one closing operation into dat_operacion_contra_cajon_tmp within the caller's
        /// transaction. The next IdOperacion continues from the temporary table for this company,
        /// shop and master, or from the permanent table when the temporary one has none. Temporary
        /// max 60 gives 61; an empty temporary table with permanent max 57 gives 58; both empty
        /// gives 1.
        /// </summary>
        private static void GrabarOperacion(IDbTransaction oTransaccion, String[] Ids)
        {
            Int32 iOperacion = 0;

            string sql = "SELECT MAX(IdOperacion) FROM dat_operacion_contra_cajon_tmp WHERE IdEmpresa = " + Ids[0].ToString() + " and IdTienda = " + Ids[1].ToString() + " and IdBalanzaMaestra = " + Ids[2].ToString();
            // A null max arrives as a database null whose text is empty, which is what the
            // emptiness checks below test.
            object oMaxOperacion = AccesoDatosGenerico.EjecutaScalar(oTransaccion.Connection, sql).ToString();

            if (String.IsNullOrEmpty(Convert.ToString(oMaxOperacion)))
            {
                sql = "SELECT MAX(IdOperacion) FROM dat_operacion_contra_cajon WHERE IdEmpresa = " + Ids[0].ToString() + " and IdTienda = " + Ids[1].ToString() + " and IdBalanzaMaestra = " + Ids[2].ToString();
                oMaxOperacion = AccesoDatosGenerico.EjecutaScalar(oTransaccion.Connection, sql).ToString();

                if (String.IsNullOrEmpty(Convert.ToString(oMaxOperacion)))
                { iOperacion = 1; }
                else
                { iOperacion = Convert.ToInt32(oMaxOperacion) + 1; } 
            }
            else
            { iOperacion = Convert.ToInt32(oMaxOperacion) + 1; }
            
            // The ?-prefixed placeholders are passed through AdaptarSentenciaProveedor before the
            // command is built, and the parameter names added below must match them.
            sql = "insert into dat_operacion_contra_cajon_tmp (IdOperacion, Tipo, Concepto, Importe, Modificado, Operacion, Usuario, IdEmpresa, IdTienda, IdBalanzaMaestra, " +
                    "IdVendedor, NombreVendedor, TimeStamp) values (?IdOperacion, ?Tipo, ?Concepto, ?Importe, ?Modificado, ?Operacion, ?Usuario, ?IdEmpresa, " +
                    "?IdTienda, ?idBalanzaMaestra, ?IdVendedor, ?NombreVendedor, ?TimeStamp)";

            //Sentencia Adaptada a proveedor
            sql = FuncionesCom.AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);

            IDbCommand command = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, sql);
            AccesoDatosGenerico.LimpiarParametros(command);

            // Fixed values mark a remote close: Tipo 1, an empty Importe, vendor -1 with no name,
            // user admin, operation 'A' and Modificado 1.
            AccesoDatosGenerico.AddParametro(command, "IdOperacion", iOperacion.ToString(), DbType.Int32);
            AccesoDatosGenerico.AddParametro(command, "Tipo", "1", DbType.Int32);
            AccesoDatosGenerico.AddParametro(command, "Concepto", Traduccion.ObtenerTraduccion("_cierreRemoto"));
            AccesoDatosGenerico.AddParametro(command, "Importe", "", DbType.Decimal);
            AccesoDatosGenerico.AddParametro(command, "IdEmpresa", Ids[0].ToString(), DbType.Int32);
            AccesoDatosGenerico.AddParametro(command, "IdTienda", Ids[1].ToString(), DbType.Int32);
            AccesoDatosGenerico.AddParametro(command, "IdBalanzaMaestra", Ids[2].ToString(), DbType.Int32);
            AccesoDatosGenerico.AddParametro(command, "IdVendedor", "-1", DbType.Int32);
            AccesoDatosGenerico.AddParametro(command, "NombreVendedor", String.Empty);
            AccesoDatosGenerico.AddParametro(command, "Modificado", "1", DbType.Int32);
            AccesoDatosGenerico.AddParametro(command, "Operacion", "A");
            AccesoDatosGenerico.AddParametro(command, "Usuario", "admin");
            // The timestamp comes from the database server's clock, not the PC's, and is formatted
            // as yyyy/MM/dd HH:mm:ss text.
            AccesoDatosGenerico.AddParametro(command, "TimeStamp", AccesoDatosGenerico.ObtenerFechaBD(oTransaccion.Connection).ToString("yyyy/MM/dd HH:mm:ss"), DbType.String);
            command.Transaction = oTransaccion;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Copies the temporary drawer operations of this company, shop and master into
        /// dat_operacion_contra_cajon, and their per-currency rows into
        /// dat_operacion_contra_cajon_inter when that temporary table exists, then deletes the
        /// temporary rows. Everything runs in the caller's transaction, so after a rollback both
        /// the temporary and the permanent tables are left as they were.
        /// </summary>
        private static void TraspasarOperaciones(IDbTransaction oTransaccion, string[] Ids)
        {
            string sql = "select * from dat_operacion_contra_cajon_tmp where IdEmpresa = " + Ids[0].ToString() + " and IdTienda = " + Ids[1].ToString() + " and IdBalanzaMaestra = " + Ids[2].ToString();
            DataSet oDataSet = AccesoDatosGenerico.EjecutaQuery(oTransaccion.Connection, sql);
            foreach (DataRow row in oDataSet.Tables[0].Rows)
            {
                sql = "insert into dat_operacion_contra_cajon (IdOperacion, Tipo, Concepto, Importe, Modificado, Operacion, Usuario, IdEmpresa, IdTienda, " +
                    "IdBalanzaMaestra, IdVendedor, NombreVendedor, TimeStamp) values (?IdOperacion, ?Tipo, ?Concepto, ?Importe, ?Modificado, ?Operacion, " +
                    "?Usuario, ?IdEmpresa, ?IdTienda, ?IdBalanzaMaestra, ?IdVendedor, ?NombreVendedor, ?TimeStamp)";
                //Sentencia Adaptada a proveedor
                sql = FuncionesCom.AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);

                IDbCommand command = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, sql);
                AccesoDatosGenerico.LimpiarParametros(command);

                // Ids, amounts, vendor and timestamp are kept from the temporary row, while
                // Modificado, Operacion and Usuario are forced to 1, 'A' and admin.
                AccesoDatosGenerico.AddParametro(command, "IdOperacion", row["IdOperacion"]);
                AccesoDatosGenerico.AddParametro(command, "Tipo", row["Tipo"]);
                AccesoDatosGenerico.AddParametro(command, "Concepto", row["Concepto"]);
                AccesoDatosGenerico.AddParametro(command, "Importe", row["Importe"]);
                AccesoDatosGenerico.AddParametro(command, "IdEmpresa", Ids[0].ToString(), DbType.Int32);
                AccesoDatosGenerico.AddParametro(command, "IdTienda", Ids[1].ToString(), DbType.Int32);
                AccesoDatosGenerico.AddParametro(command, "IdBalanzaMaestra", Ids[2].ToString(), DbType.Int32);
                AccesoDatosGenerico.AddParametro(command, "IdVendedor", row["IdVendedor"]);
                AccesoDatosGenerico.AddParametro(command, "NombreVendedor", row["NombreVendedor"]);
                AccesoDatosGenerico.AddParametro(command, "Modificado", "1", DbType.Int32);
                AccesoDatosGenerico.AddParametro(command, "Operacion", "A");
                AccesoDatosGenerico.AddParametro(command, "Usuario", "admin");
                AccesoDatosGenerico.AddParametro(command, "TimeStamp", row["TimeStamp"]);
                command.Transaction = oTransaccion;
                command.ExecuteNonQuery();
            }

            // The per-currency temporary table is optional; the same existence check guards its
            // delete further down.
            if (AccesoDatosGenerico.ExisteTabla(oTransaccion.Connection, "dat_operacion_contra_cajon_inter_tmp"))
            {
                sql = "select * from dat_operacion_contra_cajon_inter_tmp where IdEmpresa = " + Ids[0].ToString() + " and IdTienda = " + Ids[1].ToString() + " and IdBalanzaMaestra = " + Ids[2].ToString();
                oDataSet = AccesoDatosGenerico.EjecutaQuery(oTransaccion.Connection, sql);
                foreach (DataRow row in oDataSet.Tables[0].Rows)
                {
                    sql = "insert into dat_operacion_contra_cajon_inter (IdOperacion, IdMoneda, Cantidad, Valor, Modificado, Operacion, Usuario, IdEmpresa, " +
                        "IdTienda, IdBalanzaMaestra, IdVendedor, NombreVendedor, TimeStamp) values (?IdOperacion, ?IdMoneda, ?Cantidad, ?Valor, ?Modificado, " +
                        "?Operacion, ?Usuario, ?IdEmpresa, ?IdTienda, ?IdBalanzaMaestra, ?IdVendedor, ?NombreVendedor,?TimeStamp)";
                    //Sentencia Adaptada a proveedor
                    sql = FuncionesCom.AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);

                    IDbCommand command = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, sql);
                    AccesoDatosGenerico.LimpiarParametros(command);

                    AccesoDatosGenerico.AddParametro(command, "IdOperacion", row["IdOperacion"]);
                    AccesoDatosGenerico.AddParametro(command, "IdMoneda", row["IdMoneda"]);
                    AccesoDatosGenerico.AddParametro(command, "Cantidad", row["Cantidad"]);
                    AccesoDatosGenerico.AddParametro(command, "Valor", row["Valor"]);
                    AccesoDatosGenerico.AddParametro(command, "IdEmpresa", Ids[0].ToString(), DbType.Int32);
                    AccesoDatosGenerico.AddParametro(command, "IdTienda", Ids[1].ToString(), DbType.Int32);
                    AccesoDatosGenerico.AddParametro(command, "IdBalanzaMaestra", Ids[2].ToString(), DbType.Int32);
                    AccesoDatosGenerico.AddParametro(command, "IdVendedor", row["IdVendedor"]);
                    AccesoDatosGenerico.AddParametro(command, "NombreVendedor", row["NombreVendedor"]);
                    AccesoDatosGenerico.AddParametro(command, "Modificado", "1", DbType.Int32);
                    AccesoDatosGenerico.AddParametro(command, "Operacion", "A");
                    AccesoDatosGenerico.AddParametro(command, "Usuario", "admin");
                    AccesoDatosGenerico.AddParametro(command, "TimeStamp", row["TimeStamp"]);
                    command.Transaction = oTransaccion;
                    command.ExecuteNonQuery();
                }
            }
            // The delete uses the same company, shop and master filter as the select above, so it
            // removes the rows that were read and copied.
            sql = "delete from dat_operacion_contra_cajon_tmp where IdEmpresa = " + Ids[0].ToString() + " and IdTienda = " + Ids[1].ToString() + " and IdBalanzaMaestra = " + Ids[2].ToString();

            IDbCommand command2 = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, sql);
            command2.Transaction = oTransaccion;
            command2.ExecuteNonQuery();

            if (AccesoDatosGenerico.ExisteTabla(oTransaccion.Connection, "dat_operacion_contra_cajon_inter_tmp"))
            {
                sql = "delete from dat_operacion_contra_cajon_inter_tmp where IdEmpresa = " + Ids[0].ToString() + " and IdTienda = " + Ids[1].ToString() + " and IdBalanzaMaestra = " + Ids[2].ToString();

                IDbCommand command3 = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, sql);
                command3.Transaction = oTransaccion;
                command3.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes history orders into the destination's sys_com_ordenes, one per child: a shop's
        /// active non-traditional scales, or a master's slaves. A slave has no child query. A
        /// destination with no children gets one order with empty IdDestino and Destino instead.
        /// Any other sTipoDestino builds no connection and writes nothing.
        /// </summary>
        private static void EnviarOrdenesHistoricos(TIPO_ORDENES tipoOrden, ConfiguracionApp.IDENTIDAD sTipoDestino, String sDestino, String sValor, String sIdOrdenPadre)
        {
            String sql = string.Empty;
            Int32 iIdOrden = 0;
            string sql2;
            IDbConnection oConexionDestino = null;
            DataSet oDataSet = new DataSet();

            try
            {
                CadenaConexion cadena = null;
                string[] Ids = sDestino.Split('-');
                // Each case copies only the id parts its level needs, so an sDestino with fewer
                // parts raises an index error; a master, for example, needs three.
                switch (sTipoDestino)
                {
                    case ConfiguracionApp.IDENTIDAD.Shop:
                        string[] idsBalanza = new string[2] { Ids[0], Ids[1] };
                        cadena = CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Shop, idsBalanza, true);
                        // Child ids are rebuilt on the destination side as dash-joined text, for
                        // example '1-2-5', the same id format used throughout this class.
                        sql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8)), Nombre from dat_balanza" +
                            " where IdEmpresa = " + Ids[0] + " and IdTienda=" + Ids[1] + " and BalanzaTradicional=0 and ActivedScale=1";
                        break;
                    case ConfiguracionApp.IDENTIDAD.Master:
                        string[] idsMaestra = new string[3] { Ids[0], Ids[1], Ids[2] };
                        cadena = CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Master, idsMaestra, true);
                        sql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8), '-', CAST(IdEsclava AS CHAR CHARACTER SET utf8)), Nombre " +
                            "from dat_esclava where IdEmpresa = " + Ids[0] + " and IdTienda = " + Ids[1] + " and IdBalanza= " + Ids[2];
                        break;
                    case ConfiguracionApp.IDENTIDAD.Slave:
                        string[] idsEsclava = new string[4] { Ids[0], Ids[1], Ids[2], Ids[3] };
                        cadena = CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Slave, idsEsclava, true);

                        // An empty table keeps oDataSet.Tables[0] valid for the row-count check
                        // below, since no child query runs for a slave.
                        oDataSet.Tables.Add(new DataTable());
                        break;
                }

                // Like EnviarOrden, nothing is written when the destination resolves to the local
                // picker database.
                if (cadena != null && !DatosComunes.MismoDestino(ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion, cadena.ConnectionString))
                {
                    oConexionDestino = AccesoDatosGenerico.CreateConnection(null, cadena.ConnectionString);

                    if (!String.IsNullOrEmpty(sql))
                    {
                        oDataSet = AccesoDatosGenerico.EjecutaQuery(oConexionDestino, sql);
                        foreach (DataRow row in oDataSet.Tables[0].Rows)
                        {
                            // The id is re-read from the destination before each insert, so each
                            // child gets the current max plus one.
                            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(oConexionDestino, "select max(IdOrden) from sys_com_ordenes")), out iIdOrden);
                            iIdOrden++;

                            // Destino names the child level with the IDENTIDAD member whose value
                            // is one above sTipoDestino, followed by the child's name.
                            // sIdOrdenPadre is unquoted and sValor quoted.
                            sql2 = "INSERT INTO sys_com_ordenes(IdOrden, TipoOrden, IdDestino, Destino, Prioridad, Enviado, NIntentos, Realizado, IdOrdenPadre, Modificado, Valor) VALUES(" +
                                Convert.ToString(iIdOrden) + ", '" + Convert.ToString(tipoOrden) + "', '" + row[0].ToString() + "', '" +
                                Convert.ToString((ConfiguracionApp.IDENTIDAD)((int)sTipoDestino + 1)) + ": " + row["Nombre"].ToString() + "', " + FuncionesComunes.PRIORIDAD_DEFECTO + ", 0, 0, 0," + sIdOrdenPadre + " , 1, '" + sValor + "')";

                            AccesoDatosGenerico.EjecutaNonQuery(oConexionDestino, sql2);
                        }
                    }

                    // Only when no child exists is a single childless order written, with the same
                    // type, parent and value.
                    if (oDataSet.Tables[0].Rows.Count == 0)
                    {
                        Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(oConexionDestino, "select max(IdOrden) from sys_com_ordenes")), out iIdOrden);
                        iIdOrden++;

                        sql2 = "INSERT INTO sys_com_ordenes(IdOrden, TipoOrden, IdDestino, Destino, Prioridad, Enviado, NIntentos, Realizado, IdOrdenPadre, Modificado, Valor) VALUES(" +
                            Convert.ToString(iIdOrden) + ", '" + Convert.ToString(tipoOrden) + "', '', '', " + FuncionesComunes.PRIORIDAD_DEFECTO + ", 0, 0, 0," + sIdOrdenPadre + " , 1, '" + sValor + "')";

                        AccesoDatosGenerico.EjecutaNonQuery(oConexionDestino, sql2);
                    }

                }
            }
            finally
            {
                // The destination connection is closed on every path, and exceptions propagate to
                // EnviarOrden's caller.
                if (oConexionDestino != null && oConexionDestino.State != ConnectionState.Closed)
                {
                    oConexionDestino.Close();
                }
            }
        }

        /// <summary>
        /// Copies ticket headers dated before sFechaHasta, then their payment and line rows. The
        /// children are selected by joining to the live headers, so these copies must run before
        /// BorrarTicketsTraspasados removes any header.
        /// </summary>
        private static void TraspasarTickets(IDbTransaction oTransaccion, String sFechaHasta)
        {
            String strSQL = string.Empty;

            strSQL = ObtenerSQLTraspaso("dat_ticket_cabecera", sFechaHasta);
            IDbCommand myCommand = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, strSQL);
            myCommand.Transaction = oTransaccion;
            myCommand.ExecuteNonQuery();

            strSQL = ObtenerSQLTraspaso("dat_ticket_forma_pago", sFechaHasta);
            IDbCommand myCommand2 = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, strSQL);
            myCommand2.Transaction = oTransaccion;
            myCommand2.ExecuteNonQuery();

            strSQL = ObtenerSQLTraspaso("dat_ticket_linea", sFechaHasta);
            IDbCommand myCommand3 = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, strSQL);
            myCommand3.Transaction = oTransaccion;
            myCommand3.ExecuteNonQuery();
        }

        /// <summary>
        /// Same pattern for albaran: the header first, then the lines joined to the live headers.
        /// </summary>
        private static void TraspasarAlbaranes(IDbTransaction oTransaccion, String sFechaHasta)
        {
            String strSQL = string.Empty;

            strSQL = ObtenerSQLTraspaso("dat_albaran_cabecera", sFechaHasta);
            IDbCommand myCommand = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, strSQL);
            myCommand.Transaction = oTransaccion;
            myCommand.ExecuteNonQuery();

            strSQL = ObtenerSQLTraspaso("dat_albaran_linea", sFechaHasta);
            IDbCommand myCommand2 = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, strSQL);
            myCommand2.Transaction = oTransaccion;
            myCommand2.ExecuteNonQuery();
        }

        /// <summary>
        /// Same pattern for factura: the header, then vencimientos and lines joined to the live
        /// headers.
        /// </summary>
        private static void TraspasarFacturas(IDbTransaction oTransaccion, String sFechaHasta)
        {
            String strSQL = string.Empty;

            strSQL = ObtenerSQLTraspaso("dat_factura_cabecera", sFechaHasta);
            IDbCommand myCommand = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, strSQL);
            myCommand.Transaction = oTransaccion;
            myCommand.ExecuteNonQuery();

            strSQL = ObtenerSQLTraspaso("dat_factura_vencimientos", sFechaHasta);
            IDbCommand myCommand2 = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, strSQL);
            myCommand2.Transaction = oTransaccion;
            myCommand2.ExecuteNonQuery();

            strSQL = ObtenerSQLTraspaso("dat_factura_linea", sFechaHasta);
            IDbCommand myCommand3 = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, strSQL);
            myCommand3.Transaction = oTransaccion;
            myCommand3.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes payment and line rows by joining to headers, then deletes the headers. If the
        /// headers went first, the joins would match nothing and the children would stay.
        /// </summary>
        private static void BorrarTicketsTraspasados(IDbTransaction oTransaccion, String sFechaHasta)
        {
            String strSQL = string.Empty;

            strSQL = ObtenerSQLBorrado("dat_ticket_forma_pago", sFechaHasta);
            IDbCommand myCommand = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, strSQL);
            myCommand.Transaction = oTransaccion;
            myCommand.ExecuteNonQuery();

            strSQL = ObtenerSQLBorrado("dat_ticket_linea", sFechaHasta);
            IDbCommand myCommand2 = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, strSQL);
            myCommand2.Transaction = oTransaccion;
            myCommand2.ExecuteNonQuery();

            strSQL = ObtenerSQLBorrado("dat_ticket_cabecera", sFechaHasta);
            IDbCommand myCommand3 = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, strSQL);
            myCommand3.Transaction = oTransaccion;
            myCommand3.ExecuteNonQuery();
        }

        /// <summary>
        /// Lines are deleted before headers for the same reason as the ticket deletes: the EXISTS
        /// subquery needs the header row.
        /// </summary>
        private static void BorrarAlbaranesTraspasados(IDbTransaction oTransaccion, String sFechaHasta)
        {
            String strSQL = string.Empty;

            strSQL = ObtenerSQLBorrado("dat_albaran_linea", sFechaHasta);
            IDbCommand myCommand = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, strSQL);
            myCommand.Transaction = oTransaccion;
            myCommand.ExecuteNonQuery();

            strSQL = ObtenerSQLBorrado("dat_albaran_cabecera", sFechaHasta);
            IDbCommand myCommand2 = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, strSQL);
            myCommand2.Transaction = oTransaccion;
            myCommand2.ExecuteNonQuery();
        }

        /// <summary>
        /// vencimientos and lines go before the headers that their EXISTS subqueries test.
        /// </summary>
        private static void BorrarFacturasTraspasadas(IDbTransaction oTransaccion, String sFechaHasta)
        {
            String strSQL = string.Empty;

            strSQL = ObtenerSQLBorrado("dat_factura_vencimientos", sFechaHasta);
            IDbCommand myCommand = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, strSQL);
            myCommand.Transaction = oTransaccion;
            myCommand.ExecuteNonQuery();

            strSQL = ObtenerSQLBorrado("dat_factura_linea", sFechaHasta);
            IDbCommand myCommand2 = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, strSQL);
            myCommand2.Transaction = oTransaccion;
            myCommand2.ExecuteNonQuery();

            strSQL = ObtenerSQLBorrado("dat_factura_cabecera", sFechaHasta);
            IDbCommand myCommand3 = AccesoDatosGenerico.CreateCommand(oTransaccion.Connection, strSQL);
            myCommand3.Transaction = oTransaccion;
            myCommand3.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the INSERT ... SELECT that copies rows of sNombreTabla dated before sFechaHasta
        /// into the same table with _historico appended; an unknown name returns an empty string.
        /// Headers filter on their own Fecha, while child tables join to their header on the full
        /// key, which includes TipoVenta for tickets and IdTiendaCreacion for factura. SELECT *
        /// requires each _historico table to have the same columns, in the same order, as its
        /// source.
        /// </summary>
        private static string ObtenerSQLTraspaso(string sNombreTabla, String sFechaHasta)
        {
            String strSQL = string.Empty;

            switch (sNombreTabla)
            {
                #region T

                case "dat_ticket_cabecera":
                    strSQL = "INSERT INTO dat_ticket_cabecera_historico SELECT * FROM dat_ticket_cabecera WHERE Fecha< '" + sFechaHasta + "'";
                    break;
                case "dat_ticket_forma_pago":
                    // The join columns match those of the delete in ObtenerSQLBorrado, so the
                    // payments copied are the ones later deleted.
                    strSQL = "INSERT INTO dat_ticket_forma_pago_historico SELECT a.* FROM dat_ticket_forma_pago a inner join dat_ticket_cabecera b on a.IdTicket = b.IdTicket " +
                        "AND a.IdEmpresa = b.IdEmpresa AND a.IdTienda = b.IdTienda AND a.IdBalanzaMaestra = b.IdBalanzaMaestra " +
                        "AND a.IdBalanzaEsclava = b.IdBalanzaEsclava AND a.TipoVenta = b.TipoVenta WHERE b.Fecha < '" + sFechaHasta + "'";
                    break;
                case "dat_ticket_linea":
                    strSQL = "INSERT INTO dat_ticket_linea_historico SELECT a.* FROM dat_ticket_linea a inner join dat_ticket_cabecera b on a.IdTicket = b.IdTicket " +
                        "AND a.IdEmpresa = b.IdEmpresa AND a.IdTienda = b.IdTienda AND a.IdBalanzaMaestra = b.IdBalanzaMaestra AND a.IdBalanzaEsclava = b.IdBalanzaEsclava " +
                        "AND a.TipoVenta = b.TipoVenta WHERE b.Fecha < '" + sFechaHasta + "'";
                    break;

                #endregion ticket

                #region A

                case "dat_albaran_cabecera":
                    strSQL = "INSERT INTO dat_albaran_cabecera_historico SELECT * FROM dat_albaran_cabecera WHERE Fecha< '" + sFechaHasta + "'";
                    break;
                case "dat_albaran_linea":
                    strSQL = "INSERT INTO dat_albaran_linea_historico SELECT a.* FROM dat_albaran_linea a inner join dat_albaran_cabecera b on a.IdAlbaran = b.IdAlbaran " +
                        "AND a.IdEmpresa = b.IdEmpresa AND a.IdTienda = b.IdTienda AND a.IdBalanzaMaestra = b.IdBalanzaMaestra AND a.IdBalanzaEsclava = b.IdBalanzaEsclava " +
                        "WHERE b.Fecha < '" + sFechaHasta + "'";
                    break;

                #endregion albaran

                #region F

                case "dat_factura_cabecera":
                    strSQL = "INSERT INTO dat_factura_cabecera_historico SELECT * FROM dat_factura_cabecera WHERE Fecha< '" + sFechaHasta + "'";
                    break;
                case "dat_factura_linea":
                    // factura children join on IdTiendaCreacion as well, unlike albaran lines.
                    strSQL = "INSERT INTO dat_factura_linea_historico SELECT a.* FROM dat_factura_linea a inner join dat_factura_cabecera b on a.IdFactura = b.IdFactura " +
                        "AND a.IdEmpresa = b.IdEmpresa AND a.IdTienda = b.IdTienda AND a.IdTiendaCreacion = b.IdTiendaCreacion AND a.IdBalanzaMaestra = b.IdBalanzaMaestra " +
                        "AND a.IdBalanzaEsclava = b.IdBalanzaEsclava WHERE b.Fecha < '" + sFechaHasta + "'";
                    break;
                case "dat_factura_vencimientos":
                    strSQL = "INSERT INTO dat_factura_vencimientos_historico SELECT a.* FROM dat_factura_vencimientos a inner join dat_factura_cabecera b on a.IdFactura = b.IdFactura " +
                        "AND a.IdEmpresa = b.IdEmpresa AND a.IdTienda = b.IdTienda AND a.IdTiendaCreacion = b.IdTiendaCreacion AND a.IdBalanzaMaestra = b.IdBalanzaMaestra " +
                        "AND a.IdBalanzaEsclava = b.IdBalanzaEsclava WHERE b.Fecha < '" + sFechaHasta + "'";
                    break;

                    #endregion factura
            }

            return strSQL;
        }

        /// <summary>
        /// Returns the DELETE that matches ObtenerSQLTraspaso for the same table and date, using
        /// the same join keys so the rows removed are the rows copied; an unknown name returns an
        /// empty string. Ticket children use a multi-table DELETE with a join, while albaran and
        /// factura children use an EXISTS subquery.
        /// </summary>
        private static string ObtenerSQLBorrado(string sNombreTabla, String sFechaHasta)
        {
            String strSQL = string.Empty;

            switch (sNombreTabla)
            {
                #region T

                case "dat_ticket_cabecera":
                    strSQL = "DELETE FROM dat_ticket_cabecera WHERE Fecha< '" + sFechaHasta + "'";
                    break;
                case "dat_ticket_forma_pago":
                    // Only payment rows are removed here, because the delete names p.*, even
                    // though the header table takes part in the join.
                    strSQL = "DELETE p.* FROM dat_ticket_forma_pago p JOIN dat_ticket_cabecera c ON c.IdEmpresa=p.IdEmpresa AND c.IdTienda=p.IdTienda AND c.IdBalanzaMaestra=" +
                        "p.IdBalanzaMaestra AND c.IdBalanzaEsclava=p.IdBalanzaEsclava AND c.TipoVenta=p.TipoVenta AND c.IdTicket=p.IdTicket WHERE c.Fecha<'" + sFechaHasta + "'";
                    break;
                case "dat_ticket_linea":
                    strSQL = "DELETE l.* FROM dat_ticket_linea l JOIN dat_ticket_cabecera c ON c.IdEmpresa=l.IdEmpresa AND c.IdTienda=l.IdTienda AND c.IdBalanzaMaestra=" +
                         "l.IdBalanzaMaestra AND c.IdBalanzaEsclava=l.IdBalanzaEsclava AND c.TipoVenta=l.TipoVenta AND c.IdTicket=l.IdTicket WHERE c.Fecha<'" + sFechaHasta + "'";
                    break;

                #endregion ticket

                #region A

                case "dat_albaran_cabecera":
                    strSQL = "DELETE FROM dat_albaran_cabecera WHERE Fecha< '" + sFechaHasta + "'";
                    break;
                case "dat_albaran_linea":
                    strSQL = "DELETE FROM dat_albaran_linea WHERE EXISTS  ( SELECT * FROM dat_albaran_cabecera WHERE dat_albaran_linea.IdAlbaran = dat_albaran_cabecera.IdAlbaran AND dat_albaran_linea.IdEmpresa = dat_albaran_cabecera.IdEmpresa AND dat_albaran_linea.IdTienda = dat_albaran_cabecera.IdTienda AND dat_albaran_linea.IdBalanzaMaestra = dat_albaran_cabecera.IdBalanzaMaestra AND dat_albaran_linea.IdBalanzaEsclava = dat_albaran_cabecera.IdBalanzaEsclava AND dat_albaran_cabecera.Fecha< '" + sFechaHasta + "')";
                    break;

                #endregion albaran

                #region F

                case "dat_factura_cabecera":
                    strSQL = "DELETE FROM dat_factura_cabecera WHERE Fecha< '" + sFechaHasta + "'";
                    break;
                case "dat_factura_linea":
                    strSQL = "DELETE FROM dat_factura_linea WHERE EXISTS  ( SELECT * FROM dat_factura_cabecera WHERE dat_factura_linea.IdFactura = dat_factura_cabecera.IdFactura AND " +
                        "dat_factura_linea.IdEmpresa = dat_factura_cabecera.IdEmpresa AND dat_factura_linea.IdTienda = dat_factura_cabecera.IdTienda AND dat_factura_linea.IdTiendaCreacion = dat_factura_cabecera.IdTiendaCreacion " +
                        "AND dat_factura_linea.IdBalanzaMaestra = dat_factura_cabecera.IdBalanzaMaestra AND dat_factura_linea.IdBalanzaEsclava = dat_factura_cabecera.IdBalanzaEsclava " +
                        "AND dat_factura_cabecera.Fecha< '" + sFechaHasta + "')";
                    break;
                case "dat_factura_vencimientos":
                    strSQL = "DELETE FROM dat_factura_vencimientos WHERE EXISTS  ( SELECT * FROM dat_factura_cabecera WHERE dat_factura_vencimientos.IdFactura = dat_factura_cabecera.IdFactura AND " +
                        "dat_factura_vencimientos.IdEmpresa = dat_factura_cabecera.IdEmpresa AND dat_factura_vencimientos.IdTienda = dat_factura_cabecera.IdTienda AND dat_factura_vencimientos.IdTiendaCreacion = dat_factura_cabecera.IdTiendaCreacion " +
                        "AND dat_factura_vencimientos.IdBalanzaMaestra = dat_factura_cabecera.IdBalanzaMaestra AND dat_factura_vencimientos.IdBalanzaEsclava = dat_factura_cabecera.IdBalanzaEsclava " +
                        "AND dat_factura_cabecera.Fecha< '" + sFechaHasta + "')";
                    break;

                    #endregion factura
            }

            return strSQL;
        }

        /// <summary>
        /// Lists the destinations of this application's identity from the local picker database.
        /// Each row has a dash-joined Id, a Nombre and connection columns, and rows whose Operacion
        /// is 'B' are skipped. Enterprise lists its shops or its active non-traditional scales,
        /// depending on the configured destination type, using public addresses. A shop lists its
        /// scales and a master its slaves, using Dir_IP. Any other combination leaves sql empty.
        /// </summary>
        private static DataSet ObtenerDestinos()
        {
            string sql = String.Empty;

            switch (ConfiguracionApp.Identidad)
            {
                case ConfiguracionApp.IDENTIDAD.Enterprise:
                    {
                        if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Shop))
                        {
                            sql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8)) as Id, Nombre, Dir_IP_Publica as IP, Port, " +
                                "BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_tienda where Operacion != 'B' and IdEmpresa=" + ConfiguracionApp.ID_EMPRESA;
                        }
                        else if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Master))
                        {
                            sql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8)) as Id, " +
                                "Nombre, Dir_IP_Publica as IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_balanza where " +
                                "BalanzaTradicional=0 and ActivedScale=1 and Operacion != 'B' and IdEmpresa=" + ConfiguracionApp.ID_EMPRESA;
                        }
                    }
                    break;

                case ConfiguracionApp.IDENTIDAD.Shop:
                    {
                        // From a shop, only scales with BalanzaTradicional=0 and ActivedScale=1
                        // are destinations, matching the child list used by
                        // EnviarOrdenesHistoricos.
                        sql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8)) as Id, Nombre, " +
                            "Dir_IP as IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_balanza where BalanzaTradicional=0 and ActivedScale=1 and Operacion != 'B' and IdEmpresa=" +
                            ConfiguracionApp.ID_EMPRESA + " and IdTienda=" + ConfiguracionApp.ID_TIENDA;
                    }
                    break;

                case ConfiguracionApp.IDENTIDAD.Master:
                    {
                        sql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8), '-', CAST(IdEsclava AS CHAR CHARACTER SET utf8)) as Id, " +
                            "Nombre, Dir_IP as IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_esclava where Operacion != 'B' and IdEmpresa=" + ConfiguracionApp.ID_EMPRESA + " and IdTienda=" +
                            ConfiguracionApp.ID_TIENDA + " and IdBalanza=" + ConfiguracionApp.ID_MAESTRA;
                    }
                    break;
            }

            return AccesoDatosGenerico.EjecutaQuery(ConfiguracionApp.CONEXION_UPICKER, sql);
        }

        /// <summary>
        /// Looks up connection data for one destination under the same identity rules as
        /// ObtenerDestinos and returns it from the first matching row. It returns null when no row
        /// matches or no query applies. Ids needs two parts for a shop destination, three for a
        /// master and four for a slave.
        /// </summary>
        private static CadenaConexion ObtenerCadenaDestino(String[] sIds)
        {
            CadenaConexion oCadena = null;

            string sql = String.Empty;

            switch (ConfiguracionApp.Identidad)
            {
                case ConfiguracionApp.IDENTIDAD.Enterprise:
                    {
                        if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Shop))
                        {
                            sql = "select dir_ip_publica as IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_tienda " +
                                " where IdEmpresa=" + sIds[0] +
                                " and IdTienda=" + sIds[1] +
                                " and Operacion !='B'";
                        }
                        else if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Master))
                        {
                            sql = "select dir_ip_publica as IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_balanza " +
                                " where IdEmpresa=" + sIds[0] +
                                " and IdTienda=" + sIds[1] +
                                " and IdBalanza =" + sIds[2] +
                                " and ActivedScale=1" +
                                " and Operacion !='B'";
                        }
                    }
                    break;

                case ConfiguracionApp.IDENTIDAD.Shop:
                    {
                        sql = "select dir_ip as IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_balanza " +
                            " where IdEmpresa=" + sIds[0] +
                            " and IdTienda=" + sIds[1] +
                            " and IdBalanza =" + sIds[2] +
                             " and ActivedScale=1" +
                            " and Operacion !='B'";
                    }
                    break;

                case ConfiguracionApp.IDENTIDAD.Master:
                    {
                        sql = "select dir_ip as IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_esclava " +
                            " where IdEmpresa=" + sIds[0] +
                            " and IdTienda=" + sIds[1] +
                            " and IdBalanza=" + sIds[2] +
                            " and IdEsclava=" + sIds[3] +
                            " and Operacion !='B'";
                    }
                    break;
            }

            // An empty sql means this identity has no destinations of this kind, so null is
            // returned without a query.
            if (!String.IsNullOrEmpty(sql))
            {
                DataSet oDataSet = AccesoDatosGenerico.EjecutaQuery(ConfiguracionApp.CONEXION_UPICKER, sql);
                if (oDataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow oDataRow = oDataSet.Tables[0].Rows[0];
                    oCadena = new CadenaConexion(oDataRow["IP"].ToString(), oDataRow["Port"].ToString(), oDataRow["BaseDatos"].ToString(),
                                                  oDataRow["UserDB"].ToString(), oDataRow["PasswDB"].ToString(), oDataRow["TimeOutConnection"].ToString(), oDataRow["TipoBase"].ToString());
                }
            }

            return oCadena;
        }

        /// <summary>
        /// Makes two passes over template orders in the local picker database. First, for orders
        /// not yet done, dat_control is sent to each destination, the order is marked Realizado and
        /// child orders are fanned out; a failure or a missing connection adds one to NIntentos and
        /// is logged, so log must not be null then. Second, orders done but not yet sent retry only
        /// the fan-out. NMaxIntentosTran of 0 means no attempt limit; with 3, an order failing at
        /// NIntentos 2 reaches 3 and is skipped afterwards.
        /// </summary>
        public static void GestionarOrdenesPlantillas(LogApp log)
        {
            CadenaConexion oCadenaConexion = null;
            string sql;
            if (ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran == 0)
            {
                sql = "select * from sys_com_ordenes where TipoOrden='ENVIO PLANTILLAS' and Realizado=0 ";
            }
            else
            {
                sql = "select * from sys_com_ordenes where TipoOrden='ENVIO PLANTILLAS' and Realizado=0 and NIntentos < " + Convert.ToString(ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran); ;
            }
            DataSet oDataSet = AccesoDatosGenerico.EjecutaQuery(ConfiguracionApp.CONEXION_UPICKER, sql);
            foreach (DataRow dr in oDataSet.Tables[0].Rows)
            {
                // IdDestino is split into the id parts that ObtenerCadenaDestino indexes by level.
                oCadenaConexion = ObtenerCadenaDestino(dr["IdDestino"].ToString().Split('-'));
                if (oCadenaConexion != null)
                {
                    try
                    {
                        // Replaces dat_control at the destination with the local copy; the true
                        // flag empties it there first.
                        EnviarOtrasTablas(oCadenaConexion, "dat_control", true);

                        // Marcamos la orden como realizada
                        string sql2 = "Update sys_com_ordenes set Realizado=1 where IdOrden=" + dr["IdOrden"].ToString();
                        // The order is marked done before fan-out, so a fan-out failure does not
                        // resend dat_control. The catch still counts an attempt, and the second
                        // pass retries the fan-out.
                        AccesoDatosGenerico.EjecutaNonQuery(ConfiguracionApp.CONEXION_UPICKER, sql2);

                        EnviarPlantillasHijos(dr["IdOrden"].ToString(), dr["IdDestino"].ToString(), oCadenaConexion);
                    }
                    catch (Exception ex)
                    {
                        Int32 iNIntentos;
                        // NIntentos is re-read from the table rather than taken from dr, then
                        // incremented by one.
                        Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(ConfiguracionApp.CONEXION_UPICKER, "select NIntentos from sys_com_ordenes where IdOrden=" + dr["IdOrden"].ToString())), out iNIntentos);
                        iNIntentos++;
                        AccesoDatosGenerico.EjecutaNonQuery(ConfiguracionApp.CONEXION_UPICKER, "update sys_com_ordenes set NIntentos=" + Convert.ToString(iNIntentos) + " where IdOrden=" + dr["IdOrden"].ToString());
                        log.GuardaLog("Function: TraspasarPlantillas --> " + ex.Message, ex.StackTrace);
                    }
                }
                else
                {
                    // No connection data, for example because the destination was removed or
                    // deactivated, counts as a failed attempt in the same way.
                    Int32 iNIntentos;
                    Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(ConfiguracionApp.CONEXION_UPICKER, "select NIntentos from sys_com_ordenes where IdOrden=" + dr["IdOrden"].ToString())), out iNIntentos);
                    iNIntentos++;
                    AccesoDatosGenerico.EjecutaNonQuery(ConfiguracionApp.CONEXION_UPICKER, "update sys_com_ordenes set NIntentos=" + Convert.ToString(iNIntentos) + " where IdOrden=" + dr["IdOrden"].ToString());
                    log.GuardaLog("Function: TraspasarPlantillas --> Error al obtener la cadena de conexion");
                }
            }
            if (ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran == 0)
            {
                sql = "select * from sys_com_ordenes where TipoOrden='ENVIO PLANTILLAS' and Realizado=1 and Enviado=0 ";
            }
            else
            {
                sql = "select * from sys_com_ordenes where TipoOrden='ENVIO PLANTILLAS' and Realizado=1 and Enviado=0 and NIntentos < " + Convert.ToString(ConfiguracionApp.UPDATES_SENDER_DB.NMaxIntentosTran); ;
            }

            // Selects orders marked done but still Enviado=0, including ones whose fan-out just
            // failed above. Failures in this pass are not counted and propagate to the caller.
            DataSet oHijos = AccesoDatosGenerico.EjecutaQuery(ConfiguracionApp.CONEXION_UPICKER, sql);

            foreach (DataRow Hijo in oHijos.Tables[0].Rows)
            {
                // A null connection is passed on; EnviarPlantillasHijos then writes nothing and
                // leaves the order unsent, except under a master identity, which marks it sent at
                // once.
                oCadenaConexion = ObtenerCadenaDestino(Hijo["IdDestino"].ToString().Split('-'));
                EnviarPlantillasHijos(Hijo["IdOrden"].ToString(), Hijo["IdDestino"].ToString(), oCadenaConexion);
            }
        }

        /// <summary>
        /// Fans one template order out to the next level. The children of sIdHijo are listed from
        /// the local picker database, one 'ENVIO PLANTILLAS' order per child is inserted into the
        /// destination described by oCadena, and the parent order is then marked Enviado locally.
        /// With no query for this identity, or no connection, nothing is written and the parent
        /// stays unsent. A master identity has no child query and marks the parent sent at once.
        /// </summary>
        private static void EnviarPlantillasHijos(String sIdOrden, string sIdHijo, CadenaConexion oCadena)
        {
            String sql = String.Empty;
            var arrIds = sIdHijo.Split('-');
            string sTipoBase = string.Empty;
            IDbConnection oConexionDestino = null;

            try
            {
                // Enterprise fans out to a shop's scales, labelled Master, or to a master's
                // slaves, labelled Slave. A shop identity fans out to the slaves of master
                // sIdHijo, which therefore needs three parts.
                switch (ConfiguracionApp.Identidad)
                {
                    case ConfiguracionApp.IDENTIDAD.Enterprise:
                        {
                            if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Shop))
                            {
                                sql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8)) as Id, Nombre, Dir_IP as IP, Port, " +
                                    "BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_balanza where Operacion != 'B' and IdEmpresa=" + arrIds[0] + " and IdTienda=" + arrIds[1] + " and BalanzaTradicional=0 and ActivedScale=1";
                                sTipoBase = Convert.ToString(ConfiguracionApp.IDENTIDAD.Master);
                            }
                            else if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Master))
                            {
                                sql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8), '-', CAST(IdEsclava AS CHAR CHARACTER SET utf8)) as Id, Nombre, " +
                                            "Dir_IP as IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_esclava where Operacion != 'B' and IdEmpresa=" + arrIds[0] + " and IdTienda=" + arrIds[1] + " and IdBalanza="+ arrIds[2];
                                sTipoBase = Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave);
                            }
                        }
                        break;
                    case ConfiguracionApp.IDENTIDAD.Shop:
                        {
                            sql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8), '-', CAST(IdEsclava AS CHAR CHARACTER SET utf8)) as Id, Nombre, " +
                                "Dir_IP as IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_esclava where Operacion != 'B' and IdEmpresa=" + arrIds[0] + " and IdTienda=" + arrIds[1] + " and IdBalanza=" + arrIds[2];
                            sTipoBase = Convert.ToString(ConfiguracionApp.IDENTIDAD.Slave);
                        }
                        break;
                    case ConfiguracionApp.IDENTIDAD.Master:
                        {
                            AccesoDatosGenerico.EjecutaNonQuery(ConfiguracionApp.CONEXION_UPICKER, "Update sys_com_ordenes set Enviado=1 where IdOrden=" + sIdOrden);
                        }
                        break;
                }
                if (!String.IsNullOrEmpty(sql) && oCadena != null)
                {
                    // The destination connection only receives the inserts; the child list itself
                    // is read from the local picker database below.
                    oConexionDestino = AccesoDatosGenerico.CreateConnection(null, oCadena.ConnectionString);
                    if (oConexionDestino != null)
                    {
                        Int32 iIdOrden = 0;
                        DataSet oDataSet = AccesoDatosGenerico.EjecutaQuery(ConfiguracionApp.CONEXION_UPICKER, sql);
                        // For example, a shop order '1-2' with three active scales inserts three
                        // orders into the shop's database, each with its own max-plus-one id,
                        // Realizado 0 and Enviado 0.
                        foreach (DataRow row in oDataSet.Tables[0].Rows)
                        {
                            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(oConexionDestino, "select max(IdOrden) from sys_com_ordenes")), out iIdOrden);
                            iIdOrden++;

                            String sql2 = "INSERT INTO sys_com_ordenes(IdOrden, TipoOrden, IdDestino, Destino, Prioridad, Enviado, NIntentos, Modificado, Valor, Realizado) VALUES(" +
                                Convert.ToString(iIdOrden) + ", 'ENVIO PLANTILLAS', '" + row["Id"].ToString() + "', '" +
                                sTipoBase + ": " + row["Nombre"].ToString() + "', " + FuncionesComunes.PRIORIDAD_DEFECTO + ", 0, 0, 1, '', 0)";

                            AccesoDatosGenerico.EjecutaNonQuery(oConexionDestino, sql2);
                        }
                        //Si el sender envía la plantilla correctamente y a su vez tiene hijos, se actualiza la orden de plantillas a enviado
                        AccesoDatosGenerico.EjecutaNonQuery(ConfiguracionApp.CONEXION_UPICKER, "Update sys_com_ordenes set Enviado=1 where IdOrden=" + sIdOrden);
                        if (oDataSet.Tables[0].Rows.Count == 0)
                        {
                            AccesoDatosGenerico.EjecutaNonQuery(ConfiguracionApp.CONEXION_UPICKER, "Update sys_com_ordenes set Enviado=1 where IdOrden=" + sIdOrden);
                        }

                    }

                }
            }
            finally
            {
                // Closes the destination connection on every path; exceptions propagate to
                // GestionarOrdenesPlantillas.
                if (oConexionDestino != null && oConexionDestino.State != ConnectionState.Closed)
                {
                    oConexionDestino.Close();
                }
            }
        }

        /// <summary>
        /// Writes REGENERAR_PLANTILLAS orders into the destination, one per child as in
        /// EnviarOrdenesHistoricos, plus one more for the master itself when the destination is a
        /// master. The id is read once and incremented locally for each insert, so max 20 gives 21,
        /// 22, 23. A slave gets no rows. An identity other than shop, master or slave builds no
        /// connection.
        /// </summary>
        private static void EnviarOrdenesRegeneracionPlantillas(ConfiguracionApp.IDENTIDAD sTipoDestino, String sDestino)
        {
            String sql = String.Empty;
            Int32 iIdOrden;
            string sql2;
            IDbConnection oConexionDestino = null;
            DataSet oDataSet = new DataSet();

            try
            {
                CadenaConexion cadena = null;
                string[] Ids = sDestino.Split('-');
                switch (sTipoDestino)
                {
                    case ConfiguracionApp.IDENTIDAD.Shop:
                        string[] idsBalanza = new string[2] { Ids[0], Ids[1] };
                        cadena = CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Shop, idsBalanza, true);
                        sql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8)), Nombre from dat_balanza" +
                            " where IdEmpresa = " + Ids[0] + " and IdTienda=" + Ids[1] + " and BalanzaTradicional=0 and ActivedScale=1";
                        break;
                    case ConfiguracionApp.IDENTIDAD.Master:
                        string[] idsMaestra = new string[3] { Ids[0], Ids[1], Ids[2] };
                        cadena = CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Master, idsMaestra, true);
                        sql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8), '-', CAST(IdEsclava AS CHAR CHARACTER SET utf8)), Nombre " +
                            "from dat_esclava where IdEmpresa = " + Ids[0] + " and IdTienda = " + Ids[1] + " and IdBalanza= " + Ids[2];
                        break;
                    case ConfiguracionApp.IDENTIDAD.Slave:
                        string[] idsEsclava = new string[4] { Ids[0], Ids[1], Ids[2], Ids[3] };
                        cadena = CrearCadenaConexion(ConfiguracionApp.IDENTIDAD.Slave, idsEsclava, true);

                        oDataSet.Tables.Add(new DataTable());
                        break;
                }

                if (cadena != null && !DatosComunes.MismoDestino(ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion, cadena.ConnectionString))
                {
                    oConexionDestino = AccesoDatosGenerico.CreateConnection(null, cadena.ConnectionString);
                    // A failed parse, as on an empty table, leaves 0, so the first insert uses 1.
                    Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(oConexionDestino, "select max(IdOrden) from sys_com_ordenes")), out iIdOrden);

                    if (!String.IsNullOrEmpty(sql))
                    {
                        oDataSet = AccesoDatosGenerico.EjecutaQuery(oConexionDestino, sql);
                        foreach (DataRow row in oDataSet.Tables[0].Rows)
                        {
                            iIdOrden++;

                            // Columns here are NIntentos 0 and Modificado 1, followed by Enviado
                            // and Realizado, which are appended below.
                            sql2 = "INSERT INTO sys_com_ordenes(IdOrden, TipoOrden, IdDestino, Destino, Prioridad, NIntentos, Modificado, Enviado, Realizado) VALUES(" +
                                Convert.ToString(iIdOrden) + ", '" + Convert.ToString(Ordenes.TIPO_ORDENES.REGENERAR_PLANTILLAS) + "', '" + row[0].ToString() + "', '" +
                                Convert.ToString((ConfiguracionApp.IDENTIDAD)((int)sTipoDestino + 1)) + ": " + row["Nombre"].ToString() + "', " + FuncionesComunes.PRIORIDAD_DEFECTO + ", 0, 1, ";

                            // Children get Enviado 1 and Realizado 0 when the configured
                            // destination type is Master or Slave, and Enviado 0 and Realizado 1
                            // otherwise.
                            if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Master" || ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == "Slave")
                            {
                                sql2 += "1, 0)";
                            }
                            else
                            {
                                sql2 += "0, 1)";
                            }

                            AccesoDatosGenerico.EjecutaNonQuery(oConexionDestino, sql2);
                        }
                    }

                    // The master's own order has IdDestino equal to its three ids, Destino
                    // 'Master', Enviado 1 and Realizado 0, and takes the id after the last
                    // child's.
                    if (sTipoDestino == ConfiguracionApp.IDENTIDAD.Master)
                    {
                        iIdOrden++;
                        string oMaster = Ids[0] + "-" + Ids[1] + "-" + Ids[2];

                        sql = "INSERT INTO sys_com_ordenes(IdOrden, TipoOrden, IdDestino, Destino, Prioridad, Enviado, NIntentos, Realizado, Modificado) VALUES(" +
                            Convert.ToString(iIdOrden) + ", '" + Convert.ToString(Ordenes.TIPO_ORDENES.REGENERAR_PLANTILLAS) + "', '" + oMaster + "', 'Master', " + 
                            FuncionesComunes.PRIORIDAD_DEFECTO + ", 1, 0, 0, 1)";

                        AccesoDatosGenerico.EjecutaNonQuery(oConexionDestino, sql);
                    }
                }
            }
            finally
            {
                if (oConexionDestino != null && oConexionDestino.State != ConnectionState.Closed)
                {
                    oConexionDestino.Close();
                }
            }
        }

        /// <summary>
        /// Looks up the destination through the default local picker connection.
        /// </summary>
        public static FuncionesCom.CadenaConexion CrearCadenaConexion(FuncionesCom.ConfiguracionApp.IDENTIDAD sTipoDestino, String[] Ids, bool bSentidoAbajo)
        {
            return CrearCadenaConexion(sTipoDestino, Ids, bSentidoAbajo, ConfiguracionApp.CONEXION_UPICKER);
        }

        /// <summary>
        /// Builds connection data for one node from its row in the table for its level, read
        /// through oConexion: dat_empresa, dat_tienda, dat_balanza or dat_esclava. Each level needs
        /// its leading id parts non-empty (one, two, three or four) and skips rows whose Operacion
        /// is 'B'. If an id part is missing or no row matches, it returns null. Ids must have at
        /// least that many elements, or the empty checks raise an index error.
        /// </summary>
        public static FuncionesCom.CadenaConexion CrearCadenaConexion(FuncionesCom.ConfiguracionApp.IDENTIDAD sTipoDestino, String[] Ids, bool bSentidoAbajo, IDbConnection oConexion)
        {
            CadenaConexion oCadena = null;
            string sql;
            DataSet oDataSet;

            switch (sTipoDestino)
            {
                case FuncionesCom.ConfiguracionApp.IDENTIDAD.Enterprise:
                    if (!String.IsNullOrEmpty(Ids[0]))
                    {
                        sql = "select Dir_IP_Publica, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_empresa " +
                            "where IdEmpresa=" + Ids[0] + " and Operacion != 'B'";
                        oDataSet = AccesoDatosGenerico.EjecutaQuery(oConexion, sql);

                        if (oDataSet.Tables[0].Rows.Count > 0)
                        {
                            DataRow oDataRow = oDataSet.Tables[0].Rows[0];
                            oCadena = new CadenaConexion(oDataRow["Dir_IP_Publica"].ToString(), oDataRow["Port"].ToString(), oDataRow["BaseDatos"].ToString(),
                                                          oDataRow["UserDB"].ToString(), oDataRow["PasswDB"].ToString(), oDataRow["TimeOutConnection"].ToString(), oDataRow["TipoBase"].ToString());
                        }
                    }
                    break;

                case FuncionesCom.ConfiguracionApp.IDENTIDAD.Shop:
                    if (!String.IsNullOrEmpty(Ids[0]) && !String.IsNullOrEmpty(Ids[1]))
                    {
                        // bSentidoAbajo chooses the address only for shops: true takes
                        // Dir_IP_Publica, false takes the local Dir_IP.
                        if (bSentidoAbajo)
                        {
                            sql = "select Dir_IP_Publica, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_tienda where IdEmpresa=" + Ids[0] + " and IdTienda=" + Ids[1]
                                + " and Operacion != 'B'";
                            oDataSet = AccesoDatosGenerico.EjecutaQuery(oConexion, sql);

                            if (oDataSet.Tables[0].Rows.Count > 0)
                            {
                                DataRow oDataRow = oDataSet.Tables[0].Rows[0];
                                oCadena = new CadenaConexion(oDataRow["Dir_IP_Publica"].ToString(), oDataRow["Port"].ToString(), oDataRow["BaseDatos"].ToString(),
                                                              oDataRow["UserDB"].ToString(), oDataRow["PasswDB"].ToString(), oDataRow["TimeOutConnection"].ToString(), oDataRow["TipoBase"].ToString());
                            }
                        }
                        else
                        {
                            sql = "select Dir_IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_tienda where IdEmpresa=" + Ids[0] + " and IdTienda=" + Ids[1]
                                + " and Operacion != 'B'";
                            oDataSet = AccesoDatosGenerico.EjecutaQuery(oConexion, sql);

                            if (oDataSet.Tables[0].Rows.Count > 0)
                            {
                                DataRow oDataRow = oDataSet.Tables[0].Rows[0];
                                oCadena = new CadenaConexion(oDataRow["Dir_IP"].ToString(), oDataRow["Port"].ToString(), oDataRow["BaseDatos"].ToString(),
                                                              oDataRow["UserDB"].ToString(), oDataRow["PasswDB"].ToString(), oDataRow["TimeOutConnection"].ToString(), oDataRow["TipoBase"].ToString());
                            }
                        }
                    }
                    break;

                case FuncionesCom.ConfiguracionApp.IDENTIDAD.Master:
                    if (!String.IsNullOrEmpty(Ids[0]) && !String.IsNullOrEmpty(Ids[1]) && !String.IsNullOrEmpty(Ids[2]))
                    {
                        // For masters the address depends on this application's identity instead.
                        // Enterprise reads the public address under the alias Dir_IP, any other
                        // identity reads the local one, and only scales with ActivedScale=1
                        // qualify.
                        if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Enterprise)
                        {
                            sql = "select Dir_IP_Publica as Dir_IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_balanza where IdEmpresa=" +
                                Ids[0] + " and IdTienda=" + Ids[1] + " and IdBalanza= " + Ids[2] + " and ActivedScale=1 and Operacion != 'B'";
                        }
                        else
                        {
                            sql = "select Dir_IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_balanza where IdEmpresa=" + 
                                Ids[0] + " and IdTienda=" + Ids[1] + " and IdBalanza= " + Ids[2] + " and ActivedScale=1 and Operacion != 'B'";
                        }
                        oDataSet = AccesoDatosGenerico.EjecutaQuery(oConexion, sql);

                        if (oDataSet.Tables[0].Rows.Count > 0)
                        {
                            DataRow oDataRow = oDataSet.Tables[0].Rows[0];
                            oCadena = new CadenaConexion(oDataRow["Dir_IP"].ToString(), oDataRow["Port"].ToString(), oDataRow["BaseDatos"].ToString(),
                                                          oDataRow["UserDB"].ToString(), oDataRow["PasswDB"].ToString(), oDataRow["TimeOutConnection"].ToString(), oDataRow["TipoBase"].ToString());
                        }
                    }
                    break;

                case FuncionesCom.ConfiguracionApp.IDENTIDAD.Slave:
                    if (!String.IsNullOrEmpty(Ids[0]) && !String.IsNullOrEmpty(Ids[1]) && !String.IsNullOrEmpty(Ids[2]) && !String.IsNullOrEmpty(Ids[3]))
                    {
                        sql = "select Dir_IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_esclava where IdEmpresa=" + Ids[0] + " and IdTienda="
                            + Ids[1] + " and IdBalanza= " + Ids[2] + " and IdEsclava=" + Ids[3] + " and Operacion != 'B'";
                        oDataSet = AccesoDatosGenerico.EjecutaQuery(oConexion, sql);

                        if (oDataSet.Tables[0].Rows.Count > 0)
                        {
                            DataRow oDataRow = oDataSet.Tables[0].Rows[0];
                            oCadena = new CadenaConexion(oDataRow["Dir_IP"].ToString(), oDataRow["Port"].ToString(), oDataRow["BaseDatos"].ToString(),
                                                          oDataRow["UserDB"].ToString(), oDataRow["PasswDB"].ToString(), oDataRow["TimeOutConnection"].ToString(), oDataRow["TipoBase"].ToString());
                        }
                    }
                    break;
            }
            // Null also results for Enterprise or Slave targets without a matching active row.
            return oCadena;
        }
        
        /// <summary>
        /// Clock thread body. It creates the wait window on this thread and, while bSemaforoReloj
        /// is true, copies the current texts into it, sleeps about a millisecond and pumps its
        /// messages with Application.DoEvents. When the flag goes false, the window is closed,
        /// disposed and cleared. Every exception is swallowed, so the thread simply ends.
        /// </summary>
        public static void MostrarReloj()
        {
            try
            {
                // Clears any earlier secondary text at each start.
                sRegistro = string.Empty;
                while (bSemaforoReloj)
                {
                    // Creating the window on this thread lets this loop update it and pump its
                    // messages, since a WinForms control is used from the thread that created it.
                    if (frmEspera == null)
                    {
                        frmEspera = new frmEspera(sMensajeReloj);
                        frmEspera.Show();
                        frmEspera.Refresh();
                    }
                    frmEspera.Texto = sMensajeReloj;
                    frmEspera.Registro = sRegistro;
                    // The short sleep keeps the loop from spinning at full speed while still
                    // refreshing the window often.
                    Thread.Sleep(1);
                    Application.DoEvents();
                }

                // Runs once the flag is false; nulling the field lets the next clock run create a
                // new window.
                if (frmEspera != null)
                {
                    frmEspera.Close();
                    frmEspera.Dispose();
                    frmEspera = null;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies the rows of sTablas, a space-separated table list, from the local picker database
        /// to the destination. mysqldump writes them as data-only complete inserts (-c -t) to
        /// tmp.sql in the startup folder; if it prints anything to stderr, the first such line is
        /// thrown. Otherwise the file is fed to the mysql client against the destination, after the
        /// destination tables are optionally emptied. Every failure is rethrown wrapped with a
        /// translated prefix, and the temporary file is deleted on every path.
        /// </summary>
        private static void EnviarOtrasTablas(CadenaConexion oCadena, string sTablas, Boolean bBorrarTablas)
        {
            List<string> oMensajes = new List<String>();
            IDbConnection oConexionDestino = null;
            StreamReader oStream = null;

            try
            {
                StringBuilder sCad = new StringBuilder(256);

                String sRutaInstalacion = String.Empty;
                // The client tools' folder comes from the install location in the registry, trying
                // the native key first and the 32-bit view second; if neither exists,
                // sRutaInstalacion stays empty.
                RegistryKey oLocation = Registry.LocalMachine.OpenSubKey("SOFTWARE\\MySQL AB\\MySQL Server 5.0\\");
                if (oLocation != null)
                { sRutaInstalacion = oLocation.GetValue("Location").ToString(); }
                else
                {
                    oLocation = Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432node\\MySQL AB\\MySQL Server 5.0\\");
                    if (oLocation != null)
                        sRutaInstalacion = oLocation.GetValue("Location").ToString();
                }
                if (!String.IsNullOrEmpty(sRutaInstalacion))
                {
                    GetShortPathName(Path.GetDirectoryName(sRutaInstalacion + "\\bin\\"), sCad, sCad.Capacity);
                }

                sCad.ToString();
                // Arguments for the dump: host, port and credentials of the local picker database,
                // then the database and the tables, with -r naming the output file.
                string Args =
                    "-c -t -h " +
                    ConfiguracionApp.UPDATES_PICKER_DB.Server +
                    " --port=" +
                    ConfiguracionApp.UPDATES_PICKER_DB.Port +
                    " -p" + ConfiguracionApp.UPDATES_PICKER_DB.Password +
                    " -u " +
                    ConfiguracionApp.UPDATES_PICKER_DB.UserID +
                    " " +
                    ConfiguracionApp.UPDATES_PICKER_DB.Database +
                    " " +
                    sTablas +
                    " -r \"" +
                    Application.StartupPath +
                    "\\tmp.sql\"";

                // Removes any earlier file so the existence check after the dump sees only this
                // run's output; File.Delete does nothing when the file is absent.
                File.Delete(Application.StartupPath + "\\tmp.sql");

                //LANZAMOS PROCESO MYSQLDUMP
                try
                {
                    Process myProcess = new Process();
                    myProcess.StartInfo.FileName = sRutaInstalacion + "\\bin\\mysqldump.exe";
                    myProcess.StartInfo.WorkingDirectory = sRutaInstalacion + "\\bin\\";
                    myProcess.StartInfo.ErrorDialog = true;
                    myProcess.StartInfo.RedirectStandardError = true;
                    myProcess.StartInfo.UseShellExecute = false;
                    myProcess.StartInfo.Arguments = Args;
                    myProcess.StartInfo.CreateNoWindow = true;
                    myProcess.Start();
                    StreamReader output = myProcess.StandardError;
                    // stderr is read to its end. Empty lines, lines containing 'Controlador' and
                    // repeated lines are dropped, and any remaining line counts as an error.
                    while (!output.EndOfStream)
                    {
                        string sText = output.ReadLine();
                        if (sText != string.Empty)
                        {
                            if (!sText.Contains("Controlador") && !oMensajes.Contains(sText))
                            {
                                oMensajes.Add(sText);
                            }
                        }
                    }
                    myProcess.Close();
                }
                catch (Win32Exception wex)
                {
                    throw wex;
                }

                //SI EL PROCESO NO OBTUVO ERRORES, COGEMOS EL ARCHIVO CREADO Y LO LEEMOS
                if (oMensajes.Count == 0)
                {
                    // A missing or empty dump file ends the method without touching the
                    // destination and without an error.
                    if (File.Exists(Application.StartupPath + "\\tmp.sql"))
                    {
                        oStream = new StreamReader(Application.StartupPath + "\\tmp.sql", Encoding.UTF8);
                        string sDataSql = oStream.ReadToEnd();

                        // The import connects as root. Since oCadena is the caller's object, the
                        // changed user stays set on it, and GestionarOrdenesPlantillas passes that
                        // same object to EnviarPlantillasHijos.
                        if (!String.IsNullOrEmpty(sDataSql))
                        {
                            //LANZAMOS PROCESO EN BASE DE DATOS DESTINO
                            oCadena.Usuario = "root";
                            //DADO QUE PUEDE SER CAMBIO DE TIENDA, PODEMOS TENER EL MISMO USUARIO CON PERMISOS DE MANAGER PRESENTES
                            oConexionDestino = AccesoDatosGenerico.CreateConnection(null, oCadena.ConnectionString);

                            // Each name in sTablas is emptied with a separate delete before the
                            // import. The dump carries inserts only, so without this step the old
                            // destination rows would stay alongside or clash with the new ones.
                            if (bBorrarTablas)
                            {
                                String[] arrTablas = sTablas.Split(' ');
                                foreach (var tabla in arrTablas)
                                {
                                    AccesoDatosGenerico.EjecutaNonQuery(oConexionDestino, "delete from " + tabla);
                                }
                            }

                            //LANZAMOS MYSQL CON EL ARCHIVO CREADO COMO ENTRADA
                            string sArgsMysql = "-h " + CitarArgumento(Convert.ToString(oCadena.Servidor)) +
                                " --port=" + CitarArgumento(Convert.ToString(oCadena.Puerto)) +
                                " -p" + CitarArgumento(Convert.ToString(oCadena.Password)) +
                                " -u " + CitarArgumento(Convert.ToString(oCadena.Usuario)) +
                                " " + CitarArgumento(Convert.ToString(oCadena.BaseDatos));

                            // A fresh list, so the import's messages are not mixed with the
                            // dump's.
                            oMensajes = new List<String>();

                            try
                            {
                                Process SqlProcess = new Process();
                                SqlProcess.StartInfo.FileName = sRutaInstalacion + "\\bin\\mysql.exe";
                                SqlProcess.StartInfo.WorkingDirectory = sRutaInstalacion + "\\bin\\";
                                SqlProcess.StartInfo.Arguments = sArgsMysql;
                                SqlProcess.StartInfo.ErrorDialog = true;
                                SqlProcess.StartInfo.RedirectStandardError = true;
                                SqlProcess.StartInfo.RedirectStandardInput = true;
                                SqlProcess.StartInfo.UseShellExecute = false;
                                SqlProcess.StartInfo.CreateNoWindow = true;
                                SqlProcess.Start();
                                // The file is re-read as raw bytes and written to the client's
                                // stdin; closing stdin afterwards signals end of input so the
                                // client can finish.
                                byte[] aDatosSql = File.ReadAllBytes(Application.StartupPath + "\\tmp.sql");
                                Stream oEntrada = SqlProcess.StandardInput.BaseStream;
                                oEntrada.Write(aDatosSql, 0, aDatosSql.Length);
                                oEntrada.Flush();
                                SqlProcess.StandardInput.Close();
                                StreamReader Output = SqlProcess.StandardError;
                                // Import messages are collected the same way, dropping empty lines
                                // and lines containing 'Controlador'.
                                while (Output.EndOfStream == false)
                                {
                                    string sText = Output.ReadLine();
                                    if (sText != string.Empty)
                                    {
                                        if (!sText.Contains("Controlador"))
                                        {
                                            oMensajes.Add(sText);
                                        }
                                    }
                                }
                                SqlProcess.Close();
                            }
                            catch (Win32Exception wex)
                            {
                                throw wex;
                            }
                        }
                    }
                }
                else
                {
                    // Only the first dump message is reported.
                    throw new Exception(oMensajes[0]);
                }
            }
            catch (Exception ex)
            {
                // Every exception, including those thrown above, is rewrapped, so callers see the
                // translated prefix and the original message but not its type.
                throw new Exception(Traduccion.ObtenerTraduccion("_noEnvioTablas") + "\n" + Traduccion.ObtenerTraduccion("_error") + ": " + ex.Message);
            }
            finally
            {
                if (oConexionDestino != null && oConexionDestino.State != ConnectionState.Closed)
                {
                    oConexionDestino.Close();
                }

                if (oStream != null)
                {
                    oStream.Close();
                    oStream.Dispose();
                    oStream = null;
                }

                // The temporary file is deleted here on success and failure alike, so no dump is
                // left in the startup folder.
                File.Delete(Application.StartupPath + "\\tmp.sql");
            }
        }

        /// <summary>
        /// Quotes one command-line argument the way the standard Windows argument parser reads it
        /// back. Backslashes stay literal unless they come before a quote; a run of n backslashes
        /// before a quote becomes 2n+1 backslashes and then the quote; and a run at the end is
        /// doubled before the closing quote. Null becomes two quotes. For example, c:\dir\ gives
        /// "c:\dir\\" and a"b gives "a\"b".
        /// </summary>
        private static string CitarArgumento(string sValor)
        {
            if (sValor == null)
                sValor = String.Empty;
            StringBuilder sb = new StringBuilder("\"");
            int iBarras = 0;
            foreach (char c in sValor)
            {
                // Backslashes are held back until the next character shows whether they come
                // before a quote.
                if (c == '\\')
                {
                    iBarras++;
                    continue;
                }
                // A quote needs its preceding backslashes doubled plus one more that escapes the
                // quote itself; other characters keep the run as it was.
                if (c == '"')
                    sb.Append('\\', iBarras * 2 + 1);
                else
                    sb.Append('\\', iBarras);
                sb.Append(c);
                iBarras = 0;
            }
            // Doubling the trailing run keeps the closing quote from being read as escaped.
            sb.Append('\\', iBarras * 2);
            sb.Append('"');
            return sb.ToString();
        }

        #endregion privatemethods
    }
}

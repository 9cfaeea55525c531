/*
 * Sends files, data tables and logos from the store PC to retail scales, cancels running scale
 * jobs, resets the shared state between runs, and converts scales to and from three-level
 * company/store/scale tree nodes. Each public send method creates oLog if it is still unset,
 * stores options in fields or in the static FuncionesComunes.IpEmpresa, and passes the scales to
 * an internal send method; failures are logged and then rethrown. CancelarOperacion sets a
 * per-operation stop flag and the Parar property of each worker object; because those flags are
 * static and block a second cancel, InicializarResultados must run before the next operation to
 * clear them, along with the counters, writers, company IP and logo table. The tree helpers expect
 * scale nodes at level 2 and store PC nodes at level 1, each with a DataRow in Tag, and they build
 * exactly that shape when turning a Balanza back into a node.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using ComunicacionesBalPC.ComunicacionesCS1000;
using ComunicacionesBalPC.ComunicacionesL;
using System.Windows.Forms;
using FuncionesCom;
using System.Linq;

namespace ComunicacionesBalPC
{
    /// <summary>
    /// Clase que representa el comunicador entre el PCBAL y las balanzas serie "L".
    /// </summary>
    public partial class Comunicador
    {
        /// <summary>
        /// Handlers for the class's completion, progress and message notifications; all except
        /// EstadoCambiadoEventHandler take the standard sender and EventArgs pair.
        /// </summary>
        public delegate void ComienzoDiaFinalizadoEventHandler(object sender, EventArgs e);
        public delegate void EnvioFicherosFinalizadoEventHandler(object sender, EventArgs e);
        public delegate void EnvioDatosFinalizadoEventHandler(object sender, EventArgs e);                
        public delegate void FinDiaFinalizadoEventHandler(object sender, EventArgs e);        
        public delegate void GetDataEventHandler(object sender, EventArgs e);
        public delegate void GetDesignFinalizedEventHandler(object sender, EventArgs e);
        public delegate void InicializacionFinalizadaEventHandler(object sender, EventArgs e);
        public delegate void NewTicketEventHandler(object sender, EventArgs e);
        public delegate void NewTicketNewEndDayEventHandler(object sender, EventArgs e);
        /// <summary>
        /// CancelarOperacion raises this with 0 for company, store and scale and -10 as iEstado, so
        /// in that case the ids do not point to a single scale.
        /// </summary>
        public delegate void EstadoCambiadoEventHandler(Operacion oOperacion, int iIdEmpresa, int iIdTienda, int iIdBalanza, int iEstado);
        public delegate void RecogidaVentasFinalizadaEventHandler(object sender, EventArgs e);
        public delegate void RegistrosEnviadosChangeEventHandler(object sender, EventArgs e);
        public delegate void RegistrosRecibidosChangeEventHandler(object sender, EventArgs e);
        public delegate void RegistroChangeEventHandler(object sender, EventArgs e);        
        public delegate void EnvioMensajeEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Values are explicit, so code that casts an int to EstadoBalanza must use these exact
        /// numbers.
        /// </summary>
        public enum EstadoBalanza {PARADA=0,SINCONEXION=1, RECIBIENDO=2, TESTEANDO = 3};                       
        /// <summary>
        /// Key of the switch in CancelarOperacion; NINGUNA has no case there, so cancelling it does
        /// nothing.
        /// </summary>
        public enum Operacion {RECOGIDA_VENTAS=0, FIN_DIA=1, COMIENZO_DIA=2, INICIALIZACION=3, ENVIO_FICHEROS=4, ENVIO_DATOS=5,RECOGIDA_DATOS=6, NINGUNA=7};        
        public enum Proceso {RECOGIDA_ACTUALIZACIONES=0, ENVIO_ACTUALIZACIONES=1};
        /// <summary>
        /// CancelarOperacion acts on an operation only when its result Estado is ARRANCADO.
        /// </summary>
        public enum Estado {PARADO=0, ARRANCADO=1};
        /// <summary>
        /// The iEstado values EstadoCambiado reports: 0 running, -1 finished, -2 waiting for the next
        /// turn, -5 start of day looking for changes, -10 cancelling; positive values are retries.
        /// </summary>
        public enum Estados {EJECUTANDO=0, FINALIZADO=-1, ESPERANDO_SIGUIENTE=-2, GESTIONANDOMODIFICACIONES=-5, CANCELANDO=-10};
        /// <summary>
        /// The progress codes sent through Mensaje/EnvioMensaje.
        /// </summary>
        public enum msgTipo {INI_GUARDA_VENTAS=1, GUARDANDO_VENTAS=2, FIN_GUARDA_VENTAS=3, INI_GENERACION_REGISTROS=11, FIN_GENERACION_REGISTROS=12, INI_TESTEOCONEXIONES=13, FIN_TESTEOCONEXIONES=14};
        /// <summary>
        /// The numbers have gaps (1, 2, 5, 7), so a cast from an int that is not one of these gives
        /// an unnamed Campo value.
        /// </summary>
        public enum Campo { Etiquetas = 1,  Sms=2,   Lotes=5,   Clientes=7};        

        /// <summary>
        /// Being a struct, a copy shares the same list objects, and every list field is null until
        /// something assigns it.
        /// </summary>
        public struct ResultComienzoDia
        {
            public List<Balanza> ListaBalanzasErrones; //Lista de Balanzas con error de comunicaciones o al actualizar ficheros.
            public List<Balanza> ListaBalanzasSinConexion; //Lista de Balanzas sin conexion.            
            public List<Balanza> ListaBalanzasCorrectos; //Lista de Balanzas actualizadas correctamente.
            public List<Balanza> ListaBalanzasCanceladas; //Lista de Balanzas Canceladas que falta por terminar.
            public List<Balanza> ListaBalanzasAReintentar;
            public Estado Estado;                        
        }
        
        /// <summary>
        /// Same shape as ResultComienzoDia, with the same null-until-assigned lists and shared
        /// references on copy.
        /// </summary>
        public struct ResultEnvioDatos
        {
            public List<Balanza> ListaBalanzasErrones; //Lista de Balanzas con error de comunicaciones o al actualizar ficheros.
            public List<Balanza> ListaBalanzasSinConexion; //Lista de Balanzas sin conexion.
            public List<Balanza> ListaBalanzasCorrectos; //Lista de Balanzas actualizadas correctamente.
            public List<Balanza> ListaBalanzasCanceladas; //Lista de Balanzas Canceladas que falta por terminar.
            public List<Balanza> ListaBalanzasAReintentar;
            public Estado Estado;
        }        

        private static bool enviarRegistroIT = false;

        private static string sRegistro = String.Empty;
        /// <summary>
        /// Static, so one table serves every Comunicador instance; InicializarResultados empties
        /// it.
        /// </summary>
        private static Hashtable oHashEstados = new Hashtable();
        /// <summary>
        /// One stop flag per operation, static and shared by all instances; CancelarOperacion sets
        /// the matching flag once, and only InicializarResultados clears them.
        /// </summary>
        private static bool bPararRecogidaDatos = false;
        private static bool bPararRecogidaVentas = false;
        private static bool bPararComienzoDia = false;
        private static int bNoEnviarLoteAsociado = 0;
        private static bool bPararFinDia = false;
        private static bool bPararInicializacion = false;
        private static bool bPararEnvioFicheros = false;
        private static bool bPararEnvioDatos = false;

        private static string sRutaOffline = String.Empty;
        private static string sRutaOfflineUSB = String.Empty;
        /// <summary>
        /// Static writers; InicializarResultados closes each non-null one and sets it back to null,
        /// so they must not be used across that call.
        /// </summary>
        private static StreamWriter oWriter = null;
        private static StreamWriter oWriterUSB = null;
        private static bool bEscribiendo = false;
        private static int frecuenciaInvocarEventoEnvio = 1;

        /// <summary>
        /// Sends the listed files without integration mode and without sending through the master
        /// scale.
        /// </summary>
        public void EnvioFicherosTX(List<Balanza> lstBalanzas, List<string> lstFicherosTX_, bool bOffline_, bool bReemplazarGrupo_)
        {
            try
            {
                // A log that already exists, for example from an earlier call to any send method,
                // is kept, so messages go to the log path it was first created with.
                if (oLog == null)
                {
                    oLog = new LogApp(this.PATH_LOG_ENVIO_TX);
                }
                // Instance field that stays set after the call and is read by the internal send.
                this.bReemplazarGrupo = bReemplazarGrupo_;
                this.bEsIntegracion = false;
                // The scales go through ObtenerDatosBalanzas first, and false is passed for
                // sending through the master scale.
                this.EnviarFicherosTX(ObtenerDatosBalanzas(lstBalanzas), lstFicherosTX_, bOffline_, false);
            }
            catch (Exception ex)
            {
                // The error goes to the log before it is rethrown to the caller; oLog is set by
                // this point because it was created at the start of the try block.
                oLog.GuardaLog("Error Function: EnvioFicherosTX --> Error: " + ex.Message, ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Same as the first overload, but the caller also sets integration mode and whether to
        /// send through the master scale.
        /// </summary>
        public void EnvioFicherosTX(List<Balanza> lstBalanzas, List<string> lstFicherosTX_, bool bOffline_, bool bReemplazarGrupo_, bool bEsIntegracion_, bool enviarPorMaestra_)
        {
            try
            {
                if (oLog == null)
                {
                    oLog = new LogApp(this.PATH_LOG_ENVIO_TX);
                }
                this.bReemplazarGrupo = bReemplazarGrupo_;
                // This field is set back to false by the first overload, so a later call to it
                // runs without integration mode.
                this.bEsIntegracion = bEsIntegracion_;
                this.EnviarFicherosTX(ObtenerDatosBalanzas(lstBalanzas), lstFicherosTX_, bOffline_, enviarPorMaestra_);
            }
            catch (Exception ex)
            {
                oLog.GuardaLog("Error Function: EnvioFicherosTX --> Error: " + ex.Message, ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Variant for callers that pass a company IP; it always replaces the group.
        /// </summary>
        public void EnvioFicherosTX(List<Balanza> lstBalanzas, List<string> lstFicherosTX_, bool bOffline_, string ipEmpresa)
        {
            try
            {
                if (oLog == null)
                {
                    oLog = new LogApp(this.PATH_LOG_ENVIO_TX);
                }
                // Static and shared: the converted IP stays in effect for every later send until
                // InicializarResultados sets it back to null.
                ComunicacionesL.FuncionesComunes.IpEmpresa = ComunicacionesL.FuncionesComunes.ConvertirCadenaEnBytes(ipEmpresa, true, oLog);
                this.bReemplazarGrupo = true;
                // Unlike the other overloads, the list is passed exactly as given, without
                // ObtenerDatosBalanzas.
                this.EnviarFicherosTX(lstBalanzas, lstFicherosTX_, bOffline_, false);
            }
            catch (Exception ex)
            {
                oLog.GuardaLog("Error Function: EnvioFicherosTX --> Error: " + ex.Message, ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Sends one table to the scales; bSoloModificados_ is forwarded to EnvioDatos unchanged,
        /// and the log uses the data path instead of the TX path.
        /// </summary>
        public void EnviarDatos(List<Balanza> lstBalanzas, Tablas oTabla_, bool bSoloModificados_, bool bOffline_)
        {
            try
            {
                if (oLog == null)
                {
                    oLog = new LogApp(this.PATH_LOG_ENVIO_DATOS);
                }
                this.EnvioDatos(ObtenerDatosBalanzas(lstBalanzas), oTabla_, bSoloModificados_, bOffline_);
            }
            catch (Exception ex)
            {
                oLog.GuardaLog("Error Function: EnviarDatos --> Error: " + ex.Message, ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Sets the shared company IP as above, then passes the scales through unchanged, without
        /// ObtenerDatosBalanzas.
        /// </summary>
        public void EnviarDatos(List<Balanza> lstBalanzas, Tablas oTabla_, bool bSoloModificados_, bool bOffline_, string ipEmpresa)
        {
            try
            {
                if (oLog == null)
                {
                    oLog = new LogApp(this.PATH_LOG_ENVIO_DATOS);
                }
                ComunicacionesL.FuncionesComunes.IpEmpresa = ComunicacionesL.FuncionesComunes.ConvertirCadenaEnBytes(ipEmpresa, true, oLog);
                this.EnvioDatos(lstBalanzas, oTabla_, bSoloModificados_, bOffline_);
            }
            catch (Exception ex)
            {
                oLog.GuardaLog("Error Function: EnviarDatos --> Error: " + ex.Message, ex.StackTrace);
                throw ex;
            }
        }


        /// <summary>
        /// Sends only the given rows of the table instead of choosing rows by a modified flag.
        /// </summary>
        public void EnviarDatos(List<Balanza> lstBalanzas, Tablas oTabla_, DataRow[] drDatos_, bool bOffline_)
        {
            try
            {
                if (oLog == null)
                {
                    oLog = new LogApp(this.PATH_LOG_ENVIO_DATOS);
                }
                this.EnvioDatos(ObtenerDatosBalanzas(lstBalanzas), oTabla_, drDatos_, bOffline_);
            }
            catch (Exception ex)
            {
                oLog.GuardaLog("Error Function: EnviarDatos --> Error: " + ex.Message, ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Row-based variant that also sets the shared company IP and passes the scales unchanged.
        /// </summary>
        public void EnviarDatos(List<Balanza> lstBalanzas, Tablas oTabla_, DataRow[] drDatos, bool bOffline_, string ipEmpresa)
        {
            try
            {
                if (oLog == null)
                {
                    oLog = new LogApp(this.PATH_LOG_ENVIO_DATOS);
                }
                ComunicacionesL.FuncionesComunes.IpEmpresa = ComunicacionesL.FuncionesComunes.ConvertirCadenaEnBytes(ipEmpresa, true, oLog);
                this.EnvioDatos(lstBalanzas, oTabla_, drDatos, bOffline_);
            }
            catch (Exception ex)
            {
                oLog.GuardaLog("Error Function: EnviarDatos --> Error: " + ex.Message, ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Logos are logged under the data path, the same one used by EnviarDatos.
        /// </summary>
        public void EnviarLogos(List<Balanza> lstBalanzas, DataRow[] drLogos, bool bOffline_)
        {
            try
            {
                if (oLog == null)
                {
                    oLog = new LogApp(this.PATH_LOG_ENVIO_DATOS);
                }
                this.EnvioLogos(ObtenerDatosBalanzas(lstBalanzas), drLogos, bOffline_);
            }
            catch (Exception ex)
            {
                oLog.GuardaLog("Error Function: EnviarLogos --> Error: " + ex.Message, ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Runs the file sender on the caller's thread and returns the Hashtable it produces.
        /// </summary>
        public Hashtable EnviarTransaccionesDeFicheros()
        {
            try
            {
                if (oLog == null)
                {
                    oLog = new LogApp(this.PATH_LOG_ENVIO_TX);
                }
                // Created unsignaled and kept only by the sender, so nothing outside this method
                // can signal it during the run.
                ManualResetEvent oEvent = new ManualResetEvent(false);
                oEvent.Reset();
                cFicherosSender sender = new cFicherosSender(oLog);
                sender.StopEvent = oEvent;
                // Synchronous call; the method returns only when SenderThread finishes.
                return sender.SenderThread(true, false);
            }
            catch (Exception ex)
            {
                oLog.GuardaLog("Error Function: EnviarTransaccionesDeFicheros --> Error: " + ex.Message, ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Método que cancela la operacion recibida por parámetro.
        /// </summary> 
        /// <param name="oOperacion">Tipo de operación que se quiere cancelar.</param> 
        public void CancelarOperacion(Operacion oOperacion)
        {
            try
            {
                // Every case uses the same guard: the operation is running, its worker list
                // exists, and its stop flag is still false; otherwise the call does nothing, so
                // repeated cancels are harmless.
                switch (oOperacion)
                {
                    case Operacion.RECOGIDA_VENTAS:
                        // Sales collection can hold several kinds of worker objects, unlike the
                        // other operations.
                        if ((oResultadosRecogidaVentas.Estado == Estado.ARRANCADO) && (lstRecogidaVentas != null) && !bPararRecogidaVentas)
                        {
                            // Here the flag is set and the event raised before the workers are
                            // told to stop, which is the reverse of the other cases.
                            bPararRecogidaVentas = true;
                            if (EstadoCambiado != null)
                            {
                                EstadoCambiado(Operacion.RECOGIDA_VENTAS, 0, 0, 0, -10);
                            }

                            // The sniffer is stopped only when one exists; Stop is called with
                            // true.
                            if(sniffer != null)
                            {
                                sniffer.Stop(true);
                            }

                            // Items are checked by type, so objects that are none of the three
                            // types are skipped rather than causing an error.
                            foreach (object oObjeto in lstRecogidaVentas)
                            {
                                if (oObjeto is FinDeDia)
                                {
                                    ((FinDeDia)oObjeto).Parar = true;
                                }
                                else if (oObjeto is Inicializacion)
                                {
                                    ((Inicializacion)oObjeto).Parar = true;
                                }
                                else if (oObjeto is ComienzoDeDia)
                                {
                                    ((ComienzoDeDia)oObjeto).Parar = true;
                                }                                
                            }
                        }
                        break;

                    case Operacion.COMIENZO_DIA:
                        // Each list element must be a ComienzoDeDia, because the foreach casts
                        // every item.
                        if ((oResultadosComienzoDia.Estado == Estado.ARRANCADO) && (lstComienzoDia != null) && !bPararComienzoDia)
                        {
                            // Workers get Parar first, then the shared flag is set and listeners
                            // are told with -10.
                            foreach (ComienzoDeDia oObjetoAux in lstComienzoDia)
                            {
                                oObjetoAux.Parar = true;
                            }
                            bPararComienzoDia = true;
                            if (EstadoCambiado != null)
                            {
                                EstadoCambiado(Operacion.COMIENZO_DIA, 0, 0, 0, -10);
                            }
                        }
                        break;
                    case Operacion.ENVIO_FICHEROS:
                        // The file-sending workers are Inicializacion objects; any other type in
                        // lstEnvioFicheros throws InvalidCastException, which is logged and
                        // rethrown.
                        if ((oResultadosEnvioFicheros.Estado == Estado.ARRANCADO) && (lstEnvioFicheros != null) && !bPararEnvioFicheros)
                        {
                            foreach (Inicializacion oObjetoAux in lstEnvioFicheros)
                            {
                                oObjetoAux.Parar = true;
                            }
                            bPararEnvioFicheros = true;
                            if (EstadoCambiado != null)
                            {
                                EstadoCambiado(Operacion.ENVIO_FICHEROS, 0, 0, 0, -10);
                            }
                        }
                        break;

                    case Operacion.FIN_DIA:
                        // The end-of-day list must hold only FinDeDia objects.
                        if ((oResultadosFinDia.Estado == Estado.ARRANCADO) && (lstFinDia != null) && !bPararFinDia)
                        {
                            foreach (FinDeDia oObjetoAux in lstFinDia)
                            {
                                oObjetoAux.Parar = true;
                            }
                            bPararFinDia = true;
                            if (EstadoCambiado != null)
                            {
                                EstadoCambiado(Operacion.FIN_DIA, 0, 0, 0, -10);
                            }
                        }
                        break;

                    case Operacion.INICIALIZACION:
                        // The initialization list must hold only Inicializacion objects.
                        if ((oResultadosInicializacion.Estado == Estado.ARRANCADO) && (lstInicializacion != null) && !bPararInicializacion)
                        {
                            foreach (Inicializacion oObjetoAux in lstInicializacion)
                            {
                                oObjetoAux.Parar = true;
                            }
                            bPararInicializacion = true;
                            if (EstadoCambiado != null)
                            {
                                EstadoCambiado(Operacion.INICIALIZACION, 0, 0, 0,-10);
                            }
                        }
                        break;

                    case Operacion.ENVIO_DATOS:
                        // The data-sending list is also cast to Inicializacion.
                        if ((oResultadosEnvioDatos.Estado == Estado.ARRANCADO) && (lstEnvioDatos != null) && !bPararEnvioDatos)
                        {
                            foreach (Inicializacion oObjetoAux in lstEnvioDatos)
                            {
                                oObjetoAux.Parar = true;
                            }
                            bPararEnvioDatos = true;
                            if (EstadoCambiado != null)
                            {
                                EstadoCambiado(Operacion.ENVIO_DATOS, 0, 0, 0, -10);
                            }
                        }
                        break;

                    case Operacion.RECOGIDA_DATOS:
                        // The data-collection list is cast to FinDeDia, the same worker type used
                        // for end of day.
                        if ((oResultadosRecogidaDatos.Estado == Estado.ARRANCADO) && (lstRecogidaDatos != null) && !bPararRecogidaDatos)
                        {
                            foreach (FinDeDia oObjetoAux in lstRecogidaDatos)
                            {
                                oObjetoAux.Parar = true;
                            }
                            bPararRecogidaDatos = true;
                            if (EstadoCambiado != null)
                            {
                                EstadoCambiado(Operacion.RECOGIDA_DATOS, 0, 0, 0, -10);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                oLog.GuardaLog("Error Function: CancelarOperacion --> Error: " + ex.Message, ex.StackTrace);
                throw ex;
            }
        }
        

        /// <summary>
        /// Método que inicializa campos usados.
        /// </summary>
        public void InicializarResultados()
        {
            // Per-run counters go back to zero so the next operation counts from the start.
            this.iRegistrosEnviados = 0;
            this.iRegistrosRecibidos = 0;
            sRegistro = String.Empty;
            oHashEstados.Clear();

            // Each writer is closed before being set to null so the file handle is released; a
            // writer that is already null is skipped.
            if (oWriter != null)
            {
                oWriter.Close();
                oWriter = null;
            }
            if (oWriterUSB != null)
            {
                oWriterUSB.Close();
                oWriterUSB = null;
            }

            // Clearing the flags re-enables CancelarOperacion, whose guard ignores an operation
            // whose flag is already true.
            bPararRecogidaVentas = false;
            bPararFinDia = false;
            bPararComienzoDia = false;
            bPararInicializacion = false;
            bPararEnvioDatos = false;
            bPararEnvioFicheros = false;
            bPararRecogidaDatos = false;

            // Removes an IP left by an earlier call to an ipEmpresa overload.
            ComunicacionesL.FuncionesComunes.IpEmpresa = null;

            // The shared logo table is disposed and set to null, so the next logo send starts
            // without it.
            if (ComunicacionesL.Registros.DtLogos != null)
            {
                ComunicacionesL.Registros.DtLogos.Dispose();
                ComunicacionesL.Registros.DtLogos = null;
            }

            // Also resets the static state kept by Ticket.
            ComunicacionesL.Ticket.InicializarVariables();
        }

        /// <summary>
        /// Método que convierte una lista de TreeNode en una lista de balanzas.
        /// </summary>
        /// <param name="lst">Lista de TreeNode seleccionados.</param>         
        /// <returns>Retorna una lista con las balanzas.</returns>
        public static List<Balanza> ConvertirListaTreeNodeABalanzas(List<TreeNode> lst)
        {
            // Nodes at level 0 (company) or deeper than 2 add nothing, so an empty input or a list
            // of company nodes gives an empty list.
            List<Balanza> lstRetorno = new List<Balanza>();

            foreach (TreeNode oNode in lst)
            {
                // A level-2 node is a scale whose parent is the store and whose grandparent is the
                // company; each Tag must be a DataRow or the cast throws.
                if (oNode.Level == 2)//Balanza.
                {
                    Balanza oBalanza = new Balanza();
                    int iIdBalanzaMaestra = -1;
                    // TryParse sets the output to 0 on failure, so an empty or DBNull id yields 0,
                    // not the initial -1.
                    int.TryParse(Convert.ToString(((DataRow)oNode.Tag)["IdBalanza"]), out iIdBalanzaMaestra);
                    oBalanza.IdBalanzaMaestra = iIdBalanzaMaestra;
                    oBalanza.NombreBalanzaMaestra = oNode.Text;

                    // If the column is missing, TipoBalanza keeps whatever Balanza sets by
                    // default.
                    if (((DataRow)oNode.Tag).Table.Columns.Contains("BalanzaTradicional"))
                    {
                        // An empty value means SERIE_L; otherwise the text must be an integer, for
                        // example "2" goes to ObtenerTipoBalanza(2), and non-numeric text throws
                        // FormatException.
                        if (!String.IsNullOrEmpty(Convert.ToString(((DataRow)oNode.Tag)["BalanzaTradicional"])))
                            oBalanza.TipoBalanza = ComunicacionesL.FuncionesComunes.ObtenerTipoBalanza(Convert.ToInt32(Convert.ToString(((DataRow)oNode.Tag)["BalanzaTradicional"])));                       
                        else
                            oBalanza.TipoBalanza = Balanza.TIPO_BALANZA.SERIE_L;
                    }

                    int iIdBalanzaTienda = -1;
                    // Store id and name come from the parent node, and company id and name from
                    // the grandparent.
                    int.TryParse(Convert.ToString(((DataRow)oNode.Parent.Tag)["IdTienda"]), out iIdBalanzaTienda);
                    oBalanza.IdTienda = iIdBalanzaTienda;
                    oBalanza.NombreTienda = oNode.Parent.Text;

                    int iIdBalanzaEmpresa = -1;
                    int.TryParse(Convert.ToString(((DataRow)oNode.Parent.Parent.Tag)["IdEmpresa"]), out iIdBalanzaEmpresa);
                    oBalanza.IdEmpresa = iIdBalanzaEmpresa;
                    oBalanza.NombreEmpresa = oNode.Parent.Parent.Text;
                    lstRetorno.Add(oBalanza);
                }
                else if (oNode.Level == 1)//PC Tienda.
                {
                    // A level-1 node is a store PC: no master scale, so -1 is stored as the id,
                    // the marker ConvertirListaBalanzasATreeNode uses to pick the store node.
                    Balanza oBalanza = new Balanza();
                    oBalanza.TipoBalanza = Balanza.TIPO_BALANZA.PC;
                    oBalanza.IdBalanzaMaestra = -1;
                    oBalanza.NombreBalanzaMaestra = String.Empty;

                    int iIdBalanzaTienda = -1;
                    int.TryParse(Convert.ToString(((DataRow)oNode.Tag)["IdTienda"]), out iIdBalanzaTienda);
                    oBalanza.IdTienda = iIdBalanzaTienda;
                    oBalanza.NombreTienda = oNode.Text;

                    int iIdBalanzaEmpresa = -1;
                    // For a store node, the company is one level up.
                    int.TryParse(Convert.ToString(((DataRow)oNode.Parent.Tag)["IdEmpresa"]), out iIdBalanzaEmpresa);
                    oBalanza.IdEmpresa = iIdBalanzaEmpresa;
                    oBalanza.NombreEmpresa = oNode.Parent.Text;
                    lstRetorno.Add(oBalanza);
                }
            }//Fin foreach.
            return lstRetorno;
        }

        /// <summary>
        /// Método que convierte una lista de balanzas en una lista de TreeNode's.
        /// </summary>
        /// <param name="lstBalanzas">Balanzas que se quieren convertir en TreeNode.</param>         
        /// <returns>Lista de TreeNode de las balanzas.</returns>
        public static List<TreeNode> ConvertirListaBalanzasATreeNode(List<Balanza> lstBalanzas)
        {
            // Gives each Balanza a detached company → store → scale chain so the result can go
            // back through ConvertirListaTreeNodeABalanzas.
            List<TreeNode> lstRetorno = new List<TreeNode>();
            foreach (Balanza oBalanza in lstBalanzas)
            {
                //Convertimos balanza en un nodo de arbol
                DataTable dtEmpresa = new DataTable();
                // Id columns are typed Int32 here, while ConvertirBalanzaATreeNode uses untyped
                // string columns; both read back the same because the reader goes through
                // Convert.ToString.
                dtEmpresa.Columns.Add(new DataColumn("IdEmpresa", typeof(Int32)));
                dtEmpresa.Columns.Add(new DataColumn("NombreEmpresa"));

                DataTable dtTienda = new DataTable();
                dtTienda.Columns.Add(new DataColumn("IdTienda", typeof(Int32)));
                dtTienda.Columns.Add(new DataColumn("Nombre"));

                DataTable dtBalanza = new DataTable();
                dtBalanza.Columns.Add(new DataColumn("IdBalanza", typeof(Int32)));
                dtBalanza.Columns.Add(new DataColumn("Nombre"));
                dtBalanza.Columns.Add(new DataColumn("BalanzaTradicional", typeof(Int32)));
             
                object[] oEmpresa = new object[] { oBalanza.IdEmpresa, oBalanza.NombreEmpresa };
                // NewRow rows are never added to their table, but they still belong to it, so the
                // reader's Table.Columns.Contains("BalanzaTradicional") check finds the column.
                DataRow drEmpresa = dtEmpresa.NewRow();
                drEmpresa.ItemArray = oEmpresa;

                object[] oTienda = new object[] { oBalanza.IdTienda, oBalanza.NombreTienda };
                DataRow drTienda = dtTienda.NewRow();
                drTienda.ItemArray = oTienda;

                // The scale type is stored as its int value so ObtenerTipoBalanza can map it back
                // when the node is read.
                object[] oBalanzaAux = new object[] { oBalanza.IdBalanzaMaestra, oBalanza.NombreBalanzaMaestra, Convert.ToInt32(oBalanza.TipoBalanza) };
                DataRow drBalanza = dtBalanza.NewRow();
                drBalanza.ItemArray = oBalanzaAux;
                                
                // The constructor argument only sets Text, which the next line replaces, so the
                // node shows the name and the id lives only in Tag.
                TreeNode oNodoMaestra = new TreeNode(Convert.ToString(oBalanza.IdBalanzaMaestra));
                oNodoMaestra.Text = oBalanza.NombreBalanzaMaestra;
                oNodoMaestra.Tag = drBalanza;

                TreeNode oNodoTienda = new TreeNode(Convert.ToString(oBalanza.IdTienda));
                oNodoTienda.Text = oBalanza.NombreTienda;
                oNodoTienda.Tag = drTienda;
                // A PC entry (IdBalanzaMaestra -1) gets no scale node under its store.
                if (oBalanza.IdBalanzaMaestra != -1)
                {
                    //Solo añadimos el nodo balanza si hay balanza maestra.
                    oNodoTienda.Nodes.Add(oNodoMaestra);
                }                
                
                TreeNode oNodoEmpresa = new TreeNode(Convert.ToString(oBalanza.IdEmpresa));
                oNodoEmpresa.Text = oBalanza.NombreEmpresa;
                oNodoEmpresa.Tag = drEmpresa;
                // Linking the nodes gives the scale node level 2 and the store node level 1, the
                // levels the reader methods check.
                oNodoEmpresa.Nodes.Add(oNodoTienda);

                // For example, a scale with id 7 returns its level-2 node, while a PC with -1
                // returns its level-1 store node.
                if (oBalanza.IdBalanzaMaestra != -1)
                {                    
                    lstRetorno.Add(oNodoMaestra);
                }
                else
                {
                    lstRetorno.Add(oNodoTienda);
                }
            }
            return lstRetorno;
        }

        /// <summary>
        /// Método que convierte un TreeNode en un objeto Balanza.
        /// </summary>
        /// <param name="oNodo">TreeNode que se quiere convertir en balanza..</param>         
        /// <returns>Objeto balanza del nodo seleccionadad.</returns>
        public static Balanza ConvertirTreeNodeABalanza(TreeNode oNodo)
        {
            // Stays null for nodes that are neither level 2 nor level 1, so callers must handle a
            // null result.
            Balanza oBalanza = null;
            if (oNodo.Level == 2)//Balanza.
            {
                oBalanza = new Balanza();                
                int iIdBalanza = -1;
                // A failed parse gives 0, as in the list version.
                int.TryParse(Convert.ToString(((DataRow)oNodo.Tag)["IdBalanza"]), out iIdBalanza);
                oBalanza.IdBalanzaMaestra = iIdBalanza;
                oBalanza.NombreBalanzaMaestra = oNodo.Text;

                if (((DataRow)oNodo.Tag).Table.Columns.Contains("BalanzaTradicional"))
                {
                    // Same rule as the list version: empty means SERIE_L, and non-numeric text
                    // throws.
                    if (!String.IsNullOrEmpty(Convert.ToString(((DataRow)oNodo.Tag)["BalanzaTradicional"])))
                        oBalanza.TipoBalanza = ComunicacionesL.FuncionesComunes.ObtenerTipoBalanza(Convert.ToInt32(Convert.ToString(((DataRow)oNodo.Tag)["BalanzaTradicional"])));                                                                                
                    else
                        oBalanza.TipoBalanza = Balanza.TIPO_BALANZA.SERIE_L;
                }

                int iIdBalanzaTienda = -1;
                int.TryParse(Convert.ToString(((DataRow)oNodo.Parent.Tag)["IdTienda"]), out iIdBalanzaTienda);
                oBalanza.IdTienda = iIdBalanzaTienda;
                oBalanza.NombreTienda = oNodo.Parent.Text;

                int iIdBalanzaEmpresa = -1;
                int.TryParse(Convert.ToString(((DataRow)oNodo.Parent.Parent.Tag)["IdEmpresa"]), out iIdBalanzaEmpresa);
                oBalanza.IdEmpresa = iIdBalanzaEmpresa;
                oBalanza.NombreEmpresa = oNodo.Parent.Parent.Text;
            }
            else if (oNodo.Level == 1)//PC Tienda.
            {
                // The store PC branch mirrors the list version, with -1 and an empty name for the
                // master scale.
                oBalanza = new Balanza();
                oBalanza.TipoBalanza = Balanza.TIPO_BALANZA.PC;
                oBalanza.IdBalanzaMaestra = -1;
                oBalanza.NombreBalanzaMaestra = String.Empty;

                int iIdBalanzaTienda = -1;
                int.TryParse(Convert.ToString(((DataRow)oNodo.Tag)["IdTienda"]), out iIdBalanzaTienda);
                oBalanza.IdTienda = iIdBalanzaTienda;
                oBalanza.NombreTienda = oNodo.Text;

                int iIdBalanzaEmpresa = -1;
                int.TryParse(Convert.ToString(((DataRow)oNodo.Parent.Tag)["IdEmpresa"]), out iIdBalanzaEmpresa);
                oBalanza.IdEmpresa = iIdBalanzaEmpresa;
                oBalanza.NombreEmpresa = oNodo.Parent.Text;
            }                
            return oBalanza;
        }

        /// <summary>
        /// Método que convierte una balanzas en un TreeNode para nevegar sin la necesidad de mostrar todo el árbol.
        /// </summary>
        /// <param name="oBalanza">Balanza que se quiere convertir en TreeNode.</param>         
        /// <returns>TreeNode de la balanza seleccionadad.</returns>
        public static TreeNode ConvertirBalanzaATreeNode(Balanza oBalanza)
        {
            //Convertimos balanza en un nodo de arbol
            DataTable dtEmpresa = new DataTable();
            // Untyped columns hold strings, so an IdEmpresa of 12 is stored as "12" and parses
            // back to 12 in ConvertirTreeNodeABalanza.
            dtEmpresa.Columns.Add(new DataColumn("IdEmpresa"));
            dtEmpresa.Columns.Add(new DataColumn("NombreEmpresa"));

            DataTable dtTienda = new DataTable();
            dtTienda.Columns.Add(new DataColumn("IdTienda"));
            dtTienda.Columns.Add(new DataColumn("Nombre"));

            DataTable dtBalanza = new DataTable();
            dtBalanza.Columns.Add(new DataColumn("IdBalanza"));
            dtBalanza.Columns.Add(new DataColumn("Nombre"));
            dtBalanza.Columns.Add(new DataColumn("BalanzaTradicional"));
             

            object[] oEmpresa = new object[] { oBalanza.IdEmpresa, oBalanza.NombreEmpresa};
            DataRow drEmpresa = dtEmpresa.NewRow();
            drEmpresa.ItemArray = oEmpresa;

            object[] oTienda = new object[] { oBalanza.IdTienda, oBalanza.NombreTienda };
            DataRow drTienda = dtTienda.NewRow();
            drTienda.ItemArray = oTienda;

            // The type goes in as its int value so the reader can call ObtenerTipoBalanza on it.
            object[] oBalanzaAux = new object[] { oBalanza.IdBalanzaMaestra, oBalanza.NombreBalanzaMaestra, Convert.ToInt32(oBalanza.TipoBalanza)};
            DataRow drBalanza = dtBalanza.NewRow();
            drBalanza.ItemArray = oBalanzaAux;

            TreeNode oNodoMaestra = new TreeNode(Convert.ToString(oBalanza.IdBalanzaMaestra));
            oNodoMaestra.Text = oBalanza.NombreBalanzaMaestra;
            oNodoMaestra.Tag = drBalanza;

            TreeNode oNodoTienda = new TreeNode(Convert.ToString(oBalanza.IdTienda));
            oNodoTienda.Text = oBalanza.NombreTienda;
            oNodoTienda.Tag = drTienda;
            // Without a master scale the store node has no child, so it is the one returned below.
            if (oBalanza.IdBalanzaMaestra != -1)
            {
                //Solo añadimos el nodo balanza si hay balanza maestra.
                oNodoTienda.Nodes.Add(oNodoMaestra);
            }            

            TreeNode oNodoEmpresa = new TreeNode(Convert.ToString(oBalanza.IdEmpresa));
            oNodoEmpresa.Text = oBalanza.NombreEmpresa;
            oNodoEmpresa.Tag = drEmpresa;
            // The company node exists only so the returned node has the parent chain the reader
            // methods walk.
            oNodoEmpresa.Nodes.Add(oNodoTienda);

            // Returns the deepest real node: the level-2 scale, or the level-1 store for a PC.
            if (oBalanza.IdBalanzaMaestra != -1)
            {                
                return oNodoMaestra;
            }
            else
            {                
                return oNodoTienda;
            }            
        }

        /// <summary>
        /// Method that change the Ip address for PC balances
        /// </summary>
        /// <param name="pcIpAddress">Ip Address to write</param>         
        public void SavePcIpAddrees(String pcIpAddress) {
            try {
                // An address that fails IsValidIpDirection is ignored without any error or log
                // entry.
                if (ComunicacionesL.FuncionesComunes.IsValidIpDirection(pcIpAddress)) {
                    // The same address is written to both the Dir_IP and Dir_IP_Publica company
                    // fields.
                    ComunicacionesL.FuncionesComunes.GuardarValorCampoEmpresa("Dir_IP", pcIpAddress);
                    ComunicacionesL.FuncionesComunes.GuardarValorCampoEmpresa("Dir_IP_Publica", pcIpAddress);
                }
            }
            catch (Exception ex) {
                if (oLog != null)
                {
                    oLog.GuardaLog("Error Function: SavePcIpAddrees --> Error: " + ex.Message, ex.StackTrace);
                }
                throw ex;
            }
        }
    }        
}

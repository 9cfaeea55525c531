/*
 * Runs one communication job against a chosen set of scales on a background thread while showing
 * per-scale connectivity, state and result in a two-level shop/scale grid. Each constructor fixes
 * the operation and stores only the inputs that job needs. On Load the form takes a database-held
 * communications lock, fills the grid from the database, then starts the job thread and a separate
 * ping thread, and shows a progress form in front of itself. Comunicador events update the
 * counters, the log box and each row's state. Comunicador_Finalizado releases the lock, then
 * either reports the offline transfer file or writes the per-scale results. The grid DataSet
 * dsGrid is shared by the ping loop, the state handler and the result writer, which all work on it
 * inside lock(dsGrid).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ComunicacionesBalPC;
using DevExpress.XtraGrid.Columns;
using GarbeLor;
using ComunicacionesBalPC.ComunicacionesL;
using frmEspera = GarbeLor.frmEspera;

namespace Mantenimientos
{
    public partial class FrmComunicaciones : Form
    {
        #region variables privadas
        /// <summary>
        /// Chosen once by the constructor and never changed; it decides the translated label, which
        /// finished event is hooked, which Comunicador method the worker thread calls, which cancel
        /// code is sent and which counter drives the progress bar.
        /// </summary>
        private Operacion oOperacionActual;
        /// <summary>
        /// Set only by the data-send constructor; other constructors leave it at its default value.
        /// CargarPantalla uses it to pick the offline file names and DesmarcarDatos uses it to pick
        /// which rows to unmark.
        /// </summary>
        private Comunicador.Tablas tabla;
        /// <summary>
        /// Passed to every Comunicador job that accepts it. When true, CargarPantalla sets the
        /// static offline paths, Load makes both forms almost transparent behind a wait clock, and
        /// the finish handler reports the generated file instead of writing results to the grid.
        /// </summary>
        private bool bOffline = false;
        /// <summary>
        /// Becomes true only in the offline branch of Comunicador_Finalizado, so a caller reading
        /// OfflineCreado after the form closes knows whether a file was produced.
        /// </summary>
        private bool bOfflineCreado = false;
        /// <summary>
        /// Scales picked by the caller. ObtenerSQL turns them into the grid query, each worker
        /// thread receives a copy of the list, and the worker catch blocks mark all of them as
        /// failed.
        /// </summary>
        private List<Balanza> lstBalanzas;
        /// <summary>
        /// Rows to send for ENVIOS_ESPECIFICOS. DesmarcarDatos reads their key columns after a
        /// successful send, and for dat_mensajes it also writes their Enviado column.
        /// </summary>
        private DataRow[] drDatos;
        /// <summary>
        /// Created on the first CargarPantalla call; a later call only resets its stored results,
        /// so event subscriptions and settings carry over.
        /// </summary>
        private Comunicador oComunicador;
        private Thread oThreadPing;
        /// <summary>
        /// Stop flag for the HacerPing loop, checked before each pass and before each row. Only
        /// PararPing sets it and nothing in the class clears it, so once the ping stops it stays
        /// stopped for this form instance.
        /// </summary>
        private bool bParar = false;
        /// <summary>
        /// Starts false; Load calls btnMostrarEnvio_Click once, so the log box starts visible and
        /// subscribed.
        /// </summary>
        private bool mostrar;
        /// <summary>
        /// Progress form kept in front while this form is transparent. btnAlternar replaces it with
        /// a new instance. The finish paths call ComunicacionFinalizada on whichever instance is
        /// current, unless that instance's DialogResult is Retry.
        /// </summary>
        private frmBarraProgreso frmProgreso;
        /// <summary>
        /// Set true at the end of every job, whether it ends through the finished event or through
        /// a worker exception. btnAlternar reads it to open the progress form in finished mode or
        /// to close the screen.
        /// </summary>
        private bool flgFin;
        /// <summary>
        /// Set only by the transfer-file constructor and passed unchanged to EnvioFicherosTX.
        /// </summary>
        private List<string> lstFicherosTX;
        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// campo, tipoPeticion and idElemento are set only by the data-collection constructor and
        /// are forwarded to Comunicador.RecogerDatos.
        /// </summary>
        private Comunicador.Campo campo;
        private Comunicador.TipoPeticion tipoPeticion;
        private int idElemento;
        /// <summary>
        /// Starts as an empty DataSet so that lock(dsGrid) has an object to lock before
        /// CargarPantalla assigns the query result. After loading, Tables[0] holds the shops and
        /// Tables[1] holds the scales, with the extra Ping and Gif columns.
        /// </summary>
        private DataSet dsGrid = new DataSet();
        /// <summary>
        /// Read from dat_importacion_parametros only for ENVIO_FICHEROTX. It is true only when the
        /// stored value's text is exactly "1".
        /// </summary>
        private bool enviarRegistrosPorMaestra = false;
        #endregion

        #region Enums
        /// <summary>
        /// Each value maps to one Comunicador job in ArrancarComunicacion, one finished event in
        /// CargarPantalla and one Comunicador.Operacion in btnCancelar_Click. The two
        /// sales-collection values share the same event, cancel code and results object.
        /// </summary>
        public enum Operacion
        {
            COMIENZO_DIA = 0,
            RECOGIDA_VENTAS = 1,
            RECOGIDA_VENTAS_CONTINUA = 2,
            FIN_DIA = 3,
            INICIALIZACION = 4,
            ENVIOS_ESPECIFICOS = 5,
            ENVIO_FICHEROTX = 6,
            RECOGIDA_DATOS = 7
        };
        #endregion

        #region delegates
        //Definimos delegados para probar en el thread
        delegate void SetEnable(bool bEstado);
        /// <summary>
        /// Signature of SetResultPing, used to re-invoke it on the UI thread.
        /// </summary>
        delegate void SetResultado(int iResult, int iRow);
        /// <summary>
        /// Shared by SetRegEnviados, SetRegRecibidos and SetRegistro to re-invoke themselves on the
        /// UI thread.
        /// </summary>
        delegate void SetTextCallback(string text);
        /// <summary>
        /// Selects which translated text MostrarResultados writes into a scale's Resultado cell.
        /// grvBalanzas_RowStyle compares that text again to choose the row colour, so both must use
        /// the same translation keys.
        /// </summary>
        private enum TipoResultado
        {
            Correcto,
            Erroneo,
            SinConexion,
            Cancelado
        }
        #endregion

        /// <summary>
        /// Read-only view of bOfflineCreado, meant to be checked by the caller once this form has
        /// closed.
        /// </summary>
        public bool OfflineCreado
        {
            get
            {
                return bOfflineCreado;
            }
        }

        #region Constructor
        /// <summary>
        /// Inicializar la comunicación con las balanzas por líneas
        /// </summary>
        public FrmComunicaciones(Operacion oOperacionActual_, List<Balanza> lstBalanzas_, bool bOffline_)
        {
            InitializeComponent();
            // Every constructor follows this pattern: store the job inputs, then make the same
            // DevExpress and opacity settings. Fields that belong to other jobs keep their
            // defaults.
            oOperacionActual = oOperacionActual_;
            bOffline = bOffline_;
            lstBalanzas = lstBalanzas_;

            // Grid rows are written from threads other than the UI thread; for example, the state
            // handler and the worker catch blocks change DataRows directly. This switches off the
            // DevExpress data controller's check for such changes, and because the setting is
            // static it stays off for the whole process.
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
            // The form starts fully transparent. Load shows the progress form on top, and this
            // form becomes visible only when that progress form closes with flgCerrarCom false.
            this.Opacity = 0.0;
        }
        /// <summary>
        /// Inicializar la recogida de datos de las balanzas
        /// </summary>
        /// <param name="campo_"></param>
        /// <param name="tipoPeticion_"></param>
        /// <param name="idElemento_"></param>
        /// <param name="lstBalanzas_"></param>
        /// <param name="bOffline_"></param>
        public FrmComunicaciones(Comunicador.Campo campo_, Comunicador.TipoPeticion tipoPeticion_, int idElemento_, List<Balanza> lstBalanzas_, bool bOffline_)
        {
            InitializeComponent();

            // This constructor always runs a data collection; the request is described by the
            // three stored request values.
            oOperacionActual = Operacion.RECOGIDA_DATOS;
            bOffline = bOffline_;
            lstBalanzas = lstBalanzas_;
            campo = campo_;
            tipoPeticion = tipoPeticion_;
            idElemento = idElemento_;
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
            this.Opacity = 0.0;
        }

        /// <summary>
        /// Inicializar la comunicación con las balanzas con el fichero tx
        /// </summary>
        public FrmComunicaciones(Operacion oOperacionActual_, List<Balanza> lstBalanzas_, List<string> lstFicheros_, bool bOffline_)
        {
            InitializeComponent();

            oOperacionActual = oOperacionActual_;
            bOffline = bOffline_;
            lstBalanzas = lstBalanzas_;
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
            this.Opacity = 0.0;
            lstFicherosTX = lstFicheros_;
        }
        /// <summary>
        /// Inicializar la comunicación con las balanzas por datos
        /// </summary>
        public FrmComunicaciones(List<Balanza> lstBalanzas_, Comunicador.Tablas tabla_, DataRow[] drDatos_, bool bOffline_)
        {
            InitializeComponent();
            tabla = tabla_;
            drDatos = drDatos_;
            // This constructor always runs a specific data send; tabla and drDatos describe what
            // is sent.
            oOperacionActual = Operacion.ENVIOS_ESPECIFICOS;
            bOffline = bOffline_;
            lstBalanzas = lstBalanzas_;
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
            this.Opacity = 0.0;
        }
        #endregion

        #region Metodos privados
        /// <summary>
        /// Actualizar idiomas
        /// </summary>
        private void TraducirPantalla()
        {
            try
            {
                lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("comunicaciones_Titulo");
                // Builds "operation label + colon + space + operation name" from translation keys.
                // For example, FIN_DIA joins comunicaciones_operacion, dosPuntos, a space and
                // comunicaciones_finDia.
                switch (oOperacionActual)
                {
                    case Operacion.COMIENZO_DIA:
                        lblOperacion.Text = AccesoMensajes.ObtenerTraduccion("comunicaciones_operacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " " + AccesoMensajes.ObtenerTraduccion("comunicaciones_comienzoDia");
                        break;
                    case Operacion.ENVIOS_ESPECIFICOS:
                        lblOperacion.Text = AccesoMensajes.ObtenerTraduccion("comunicaciones_operacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " " + AccesoMensajes.ObtenerTraduccion("comunicaciones_enviosEspecificos");
                        break;
                    case Operacion.FIN_DIA:
                        lblOperacion.Text = AccesoMensajes.ObtenerTraduccion("comunicaciones_operacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " " + AccesoMensajes.ObtenerTraduccion("comunicaciones_finDia");
                        break;
                    case Operacion.INICIALIZACION:
                        lblOperacion.Text = AccesoMensajes.ObtenerTraduccion("comunicaciones_operacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " " + AccesoMensajes.ObtenerTraduccion("comunicaciones_inicializacion");
                        break;
                    case Operacion.RECOGIDA_VENTAS:
                        lblOperacion.Text = AccesoMensajes.ObtenerTraduccion("comunicaciones_operacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " " + AccesoMensajes.ObtenerTraduccion("btnPeticionVentas");
                        break;
                    case Operacion.RECOGIDA_VENTAS_CONTINUA:
                        lblOperacion.Text = AccesoMensajes.ObtenerTraduccion("comunicaciones_operacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " " + AccesoMensajes.ObtenerTraduccion("btnPeticionVentasContinua");
                        break;
                    case Operacion.ENVIO_FICHEROTX:
                        lblOperacion.Text = AccesoMensajes.ObtenerTraduccion("comunicaciones_operacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " " + AccesoMensajes.ObtenerTraduccion("btnEnvioFicheroTx");
                        break;
                    case Operacion.RECOGIDA_DATOS:
                        lblOperacion.Text = AccesoMensajes.ObtenerTraduccion("comunicaciones_operacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " " + AccesoMensajes.ObtenerTraduccion("comunicaciones_RecogidaDatos");
                        break;
                }
                // The address shown comes from ObtenerIpPC, which returns the address stored for
                // the current company in dat_empresa, not one read from the network adapters.
                lblDirIPPC.Text = AccesoMensajes.ObtenerTraduccion("lblDirIpPc") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " " + ObtenerIpPC();
                lblNumRegistrosEnviados.Text = AccesoMensajes.ObtenerTraduccion("comunicaciones_NumRegistrosEnviados") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                lblRegistrosRecibidos.Text = AccesoMensajes.ObtenerTraduccion("comunicaciones_NumRegistrosRecibidos") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                btnCancelar.Text = AccesoMensajes.ObtenerTraduccion("cancelarComunicacion");
                // The Tag holds the tooltip text that btn_MouseEnter shows. The print, exit and
                // toggle buttons show only images, so they get a Tag and no Text.
                btnCancelar.Tag = AccesoMensajes.ObtenerTraduccion("cancelarComunicacion");
                btnMostrarEnvio.Text = AccesoMensajes.ObtenerTraduccion("ocultarComunicacion");
                btnImprimir.Tag = AccesoMensajes.ObtenerTraduccion("comunicaciones_imprimirResultado");
                btnSalir.Tag = AccesoMensajes.ObtenerTraduccion("salirComunicaciones");
                btnAlternar.Tag = AccesoMensajes.ObtenerTraduccion("mostrarProgreso");
                AccesoMensajes.TraducirColumnasGridDevExpress(grvTiendas, "dat_tienda");
                AccesoMensajes.TraducirColumnasGridDevExpress(grvBalanzas, "dat_balanza");
            }
            catch (Exception ex)
            {
                // Any failure propagates to FrmComunicaciones_Load, which shows the message and
                // closes the form.
                throw ex;
            }
        }

        /// <summary>
        /// Cargar la pantalla
        /// </summary>
        private void CargarPantalla()
        {
            try
            {
                // The retry count is read from the database only when the Comunicador is created.
                // A reused instance keeps its settings and only has its previous results cleared.
                if (oComunicador == null)
                {
                    oComunicador = new Comunicador(ObtenerNumeroReintentos(), FuncionesGenerales.PC_Chino);
                }
                else
                {
                    oComunicador.InicializarResultados();
                }
                // These three are static events on the Comunicador type, so the subscription
                // belongs to the type rather than to oComunicador. RegistroChange is handled
                // separately by btnMostrarEnvio_Click.
                Comunicador.RegistrosRecibidosChange += Comunicador_RegistrosRecibidosChange;
                Comunicador.RegistrosEnviadosChange += Comunicador_RegistrosEnviadosChange;
                Comunicador.EnvioMensaje += Comunicador_EnvioMensajeEventHandler;
                this.FormClosed += (s, ev) =>
                {
                    Comunicador.RegistrosRecibidosChange -= Comunicador_RegistrosRecibidosChange;
                    Comunicador.RegistrosEnviadosChange -= Comunicador_RegistrosEnviadosChange;
                    Comunicador.EnvioMensaje -= Comunicador_EnvioMensajeEventHandler;
                    Comunicador.RegistroChange -= Comunicador_RegistroChange;
                };
                oComunicador.EstadoCambiado += Comunicador_EstadoCambiado; 

                // Only the finished event that matches the current operation is hooked, so
                // Comunicador_Finalizado runs for this job's completion alone. Both
                // sales-collection variants listen to RecogidaVentasFinalizada.
                switch (oOperacionActual)
                {
                    case Operacion.COMIENZO_DIA:
                        oComunicador.ComienzoDiaFinalizado += Comunicador_Finalizado;
                        break;
                    case Operacion.ENVIOS_ESPECIFICOS:
                        oComunicador.EnvioDatosFinalizado += Comunicador_Finalizado;
                        break;
                    case Operacion.FIN_DIA:
                        oComunicador.FinDiaFinalizado += Comunicador_Finalizado;
                        break;
                    case Operacion.INICIALIZACION:
                        oComunicador.InicializacionFinalizada += Comunicador_Finalizado;
                        break;
                    case Operacion.RECOGIDA_VENTAS:
                    case Operacion.RECOGIDA_VENTAS_CONTINUA:
                        oComunicador.RecogidaVentasFinalizada += Comunicador_Finalizado;
                        break;
                    case Operacion.ENVIO_FICHEROTX:
                        oComunicador.EnvioFicherosFinalizado += Comunicador_Finalizado;
                        break;
                    case Operacion.RECOGIDA_DATOS:
                        oComunicador.GetDataFinalized += Comunicador_Finalizado;
                        break;
                }

                // Offline output goes to the Tx_Offline folder under the executable's directory.
                // Each table has a .txt file plus a USB .bck file; for example, dat_impuesto gives
                // Tx_Offline\TX_VAT.txt and Tx_Offline\TX_VATUSB.bck. Both paths are static on
                // Comunicador and are read back by the finish handler.
                if (bOffline)
                {
                    string strCarpetaTx = System.Windows.Forms.Application.StartupPath + "\\Tx_Offline";
                    // the writer creates the folder that Path.GetDirectoryName finds, which splits at no backslash on Mono
                    System.IO.Directory.CreateDirectory(strCarpetaTx);
                    switch (tabla)
                    {
                        //Usa el proceso normal de Envío de datos
                        case Comunicador.Tablas.Articulos:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_Items.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_ItemsUSB.bck";
                            break;
                        case Comunicador.Tablas.Animales:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_Traceability.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_TraceabilityUSB.bck";
                            break;
                        case Comunicador.Tablas.Mensajes:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_Messages.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_MessagesUSB.bck";
                            break;
                        case Comunicador.Tablas.Clientes:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_Customers.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_CustomersUSB.bck";
                            break;
                        case Comunicador.Tablas.Secciones:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_Sections.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_Sections.bck";
                            break;
                        case Comunicador.Tablas.Recetas:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_Recipe.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_Recipe.bck";
                            break;
                        case Comunicador.Tablas.PreguntasNutricionales:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_NutritionalsQuestions.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_NutritionalsQuestions.bck";
                            break;
                        case Comunicador.Tablas.PasswordsBalanza:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_ScalePasswords.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_ScalePasswordsUSB.bck";
                            break;
                        case Comunicador.Tablas.Macros:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_Macros.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_MacrosUSB.bck";
                            break;
                        case Comunicador.Tablas.NumeroTicket:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_TicketNumber.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_TicketNumberUSB.bck";
                            break;
                        case Comunicador.Tablas.Logos:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_Logos.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_LogosUSB.bck";
                            break;
                        case Comunicador.Tablas.IVAs:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_VAT.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_VATUSB.bck";
                            break;
                        case Comunicador.Tablas.Taras:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_Tares.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_TaresUSB.bck";
                            break;
                        case Comunicador.Tablas.Divisas:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_Currency.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_CurrencyUSB.bck";
                            break;
                        case Comunicador.Tablas.CodigoBarras:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_Barcode.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_BarcodeUSB.bck";
                            break;
                        case Comunicador.Tablas.PuntosFidelidad:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_LoyaltyPoints.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_LoyaltyPointsUSB.bck";
                            break;
                        case Comunicador.Tablas.OfertasTemporales:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_TemporaryOffer.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_TemporaryOfferUSB.bck";
                            break;
                        case Comunicador.Tablas.Vendedores:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_Vendors.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_VendorsUSB.bck";
                            break;
                        case Comunicador.Tablas.Configuracion:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_Config.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_ConfigUSB.bck";
                            break;
                        case Comunicador.Tablas.ModosPago:
                            Comunicador.RutaOffline = strCarpetaTx + "\\TX_PaymentModes.txt";
                            Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_PaymentModesUSB.bck";
                            break;
                        default:
                            // When the table has no specific name, the file is chosen by
                            // operation: start of day and initialization get their own names, and
                            // every other operation shares TX_offline.txt.
                            if (oOperacionActual == Operacion.COMIENZO_DIA)
                            {
                                Comunicador.RutaOffline = strCarpetaTx + "\\TX_SendUpdates.txt";
                                Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_SendUpdatesUSB.bck";
                            }
                            else if (oOperacionActual == Operacion.INICIALIZACION)
                            {
                                Comunicador.RutaOffline = strCarpetaTx + "\\TX_Inicialization.txt";
                                Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_InicialitacionUSB.bck";
                            }
                            else
                            {
                                Comunicador.RutaOffline = strCarpetaTx + "\\TX_offline.txt";
                                Comunicador.RutaOfflineUSB = strCarpetaTx + "\\TX_offlineUSB.bck";
                            }
                            break;
                    }
                }

                //Utilizo el DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox para añadir los iconos al campo ping
                DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox combEstado = grdDatos.RepositoryItems.Add("ImageComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
                DevExpress.Utils.ImageCollection MyImageCollection = new DevExpress.Utils.ImageCollection();
                MyImageCollection.AddImage(Properties.Resources.delete2_32x32);
                MyImageCollection.AddImage(Properties.Resources.check2_32x32);
                combEstado.SmallImages = MyImageCollection;
                combEstado.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("NOK", 0, 0));
                combEstado.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("OK", 1, 1));
                combEstado.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
                grvBalanzas.Columns["Ping"].ColumnEdit = combEstado;

                // Sets the MySQL session variable that lets this connection run joins the server
                // would otherwise reject as too large. It must run before the grid query on the
                // same connection.
                AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "set sql_big_selects = 1");

                lock (dsGrid)
                {
                    // ObtenerSQL returns two SELECT statements joined by a semicolon, so this
                    // single call fills Tables[0] with shops and Tables[1] with scales, in that
                    // order.
                    dsGrid = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, ObtenerSQL());
                    // These columns do not exist in the database. Ping holds 0/1 for the icon and
                    // Gif holds the running-indicator image, and both are filled only in memory.
                    dsGrid.Tables[1].Columns.Add("Ping", typeof(int));
                    dsGrid.Tables[1].Columns.Add("Gif", typeof(System.Drawing.Image));

                    DataColumn[] colsp = new DataColumn[2];
                    colsp[0] = dsGrid.Tables[0].Columns["IdEmpresa"];
                    colsp[1] = dsGrid.Tables[0].Columns["IdTienda"];

                    DataColumn[] colsc = new DataColumn[2];
                    colsc[0] = dsGrid.Tables[1].Columns["IdEmpresa"];
                    colsc[1] = dsGrid.Tables[1].Columns["IdTienda"];

                    // The relation must carry the grid level's RelationName so that grvBalanzas is
                    // shown as the detail of each shop. It links the tables on IdEmpresa plus
                    // IdTienda. Passing false creates no constraints, so duplicate parent keys or
                    // scales without a shop row do not throw.
                    dsGrid.Relations.Add(grdDatos.LevelTree.Nodes[0].RelationName, colsp, colsc, false);
                }

                grdDatos.DataSource = dsGrid.Tables[0];
                // Opens every shop that has scales, so all scale rows are visible without
                // clicking.
                for (int i = 0; i < grvTiendas.RowCount; i++)
                {
                    if (grvTiendas.CanExpandMasterRow(i))
                    {
                        grvTiendas.ExpandMasterRow(i);
                    }
                }
                if (oOperacionActual == Operacion.ENVIO_FICHEROTX)
                {
                    object objEnviarRegistrosPorUnidad = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, "SELECT EnviarRegistrosPorMaestra FROM dat_importacion_parametros;");
                    // Compares the value's text with "1": a null result or "0" gives false and "1"
                    // gives true.
                    enviarRegistrosPorMaestra = "1".Equals(objEnviarRegistrosPorUnidad == null ? null : objEnviarRegistrosPorUnidad.ToString());
                }
                // Column captions are translated again now that the grid is bound to its data.
                AccesoMensajes.TraducirColumnasGridDevExpress(grvTiendas, string.Empty);
                AccesoMensajes.TraducirColumnasGridDevExpress(grvBalanzas, string.Empty);

                lblVersion.Text = SolmeZo.frmAcercade.ObtenerVersion(System.Windows.Forms.Application.StartupPath + "\\ComunicacionesBalPC.dll", false);

                // Must run after TraducirPantalla has set the label texts, because the layout uses
                // the labels' current widths.
                PosicionarControles();
                // Every scale starts in the waiting state for continuous collection. The cancel
                // branch of Comunicador_Elapsed state handling depends on this text to mark such
                // rows finished instead of cancelled.
                if (oOperacionActual == Operacion.RECOGIDA_VENTAS_CONTINUA)
                {
                    lock (dsGrid)
                    {
                        foreach (DataRow oDr in dsGrid.Tables[1].Rows)
                        {
                            oDr["Estado"] = AccesoMensajes.ObtenerTraduccion("EstadoEsperando");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Posiciona los controles que tienen que cambiar en tiempo de ejecución dependiendo del tamaño que ocupan en el idioma seleccionado.
        /// </summary>
        private void PosicionarControles()
        {
            // Centres the cancel button on the form, then places the sent and received label pairs
            // 100 px either side of the group box centre. With a group width of 1000, a caption
            // width of 188 and a value width of 14, the sent caption goes to 500-100-14-188=198
            // and its value to 386. The received caption goes to 600 and its value to 788.
            int Posicion;
            //Posiciona el control Cancelar Comunicación.
            Posicion = (this.Width - btnCancelar.Width) / 2;
            btnCancelar.Location = new Point(Posicion, btnCancelar.Location.Y);
            //Posiciona el control lblNumRegistrosEnviadosText
            Posicion = grpComunicaciones.Width / 2 - 100 - lblNumRegEnviados.Width - lblNumRegistrosEnviados.Width;
            lblNumRegistrosEnviados.Location = new Point(Posicion, lblNumRegistrosEnviados.Location.Y);
            //Posiciona el control lblNumRegistrosEnviados
            Posicion = lblNumRegistrosEnviados.Location.X + lblNumRegistrosEnviados.Width;
            lblNumRegEnviados.Location = new Point(Posicion, lblNumRegEnviados.Location.Y);
            //Posiciona el control lblNumRegistrosRecibidosText
            Posicion = grpComunicaciones.Width / 2 + 100;
            lblRegistrosRecibidos.Location = new Point(Posicion, lblRegistrosRecibidos.Location.Y);
            //Posiciona el control lblNumRegistrosRecibidos
            Posicion = lblRegistrosRecibidos.Location.X + lblRegistrosRecibidos.Width;
            lblNumRegRecibidos.Location = new Point(Posicion, lblNumRegRecibidos.Location.Y);
        }
        /// <summary>
        /// Método para devolver la IP de la máquina
        /// </summary>
        /// <returns></returns>
        private string ObtenerIpPC()
        {
            try
            {
                // Reads the address stored for the current company. When there is no row,
                // Convert.ToString returns an empty string and the label shows no address.
                string sql = "SELECT Dir_IP as IP from dat_empresa WHERE IdEmpresa=" + GarbeLor.Globales.IdEmpresa;

                return Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sql));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Devuelve el número de reintentos que se van a realizar desde la Central de Comunicaciones
        /// </summary>
        /// <returns></returns>
        private int ObtenerNumeroReintentos()
        {
            try
            {
                int iReintentos;
                // A missing or non-numeric value fails TryParse and leaves 0 retries, and a
                // negative value becomes 2. For example, "3" gives 3, "" gives 0 and "-1" gives 2.
                // The value is taken from the first company row whose Operacion is not 'B'.
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, "SELECT NumReintentosComunicaciones FROM dat_empresa WHERE Operacion!='B' LIMIT 1")), out iReintentos);
                if (iReintentos < 0)
                {
                    iReintentos = 2;
                }
                return iReintentos;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Devuelve la query con el set para que el join no de error
        /// </summary>
        /// <returns></returns>
        private string ObtenerSQL()
        {
            try
            {
                string sqlTiendas = string.Empty;
                string sqlBalanzas = string.Empty;
                // Shops are deduplicated on IdTienda alone through this list, while every scale
                // adds its own condition.
                List<int> lstTiendas = new List<int>();
                sqlTiendas = "SELECT * FROM dat_tienda WHERE ";
                // PuertoEnvio_Tx is cast to text for display. Estado and Resultado are returned
                // empty so that the state handler and MostrarResultados have columns to fill.
                sqlBalanzas = "SELECT CAST(PuertoEnvio_Tx as char) as PuertoEnvio_Tx, dat_balanza.*, '' as Estado, '' as Resultado FROM dat_balanza WHERE ";
                {
                    string strTiendas = string.Empty;
                    string strBalanzas = string.Empty;
                    foreach (Balanza oBalanza in lstBalanzas)
                    {
                        if (!lstTiendas.Contains(oBalanza.IdTienda))
                        {
                            if (string.IsNullOrEmpty(strTiendas))
                            {
                                strTiendas += "(IdEmpresa=" + oBalanza.IdEmpresa + " AND IdTienda=" + oBalanza.IdTienda + ")";
                            }
                            else
                            {
                                strTiendas += " OR (IdEmpresa=" + oBalanza.IdEmpresa + " AND IdTienda=" + oBalanza.IdTienda + ")";
                            }
                            lstTiendas.Add(oBalanza.IdTienda);
                        }
                        if (string.IsNullOrEmpty(strBalanzas))
                        {
                            // The scale is matched on its IdBalanzaMaestra. For example, two
                            // scales of company 1, shop 5 with masters 10 and 11 give
                            // "(IdEmpresa=1 AND IdTienda=5 AND IdBalanza=10) OR (IdEmpresa=1 AND
                            // IdTienda=5 AND IdBalanza=11)", while the shop query gets a single
                            // "(IdEmpresa=1 AND IdTienda=5)".
                            strBalanzas += "(IdEmpresa=" + oBalanza.IdEmpresa + " AND IdTienda=" + oBalanza.IdTienda + " AND IdBalanza=" + oBalanza.IdBalanzaMaestra + ")";
                        }
                        else
                        {
                            strBalanzas += " OR (IdEmpresa=" + oBalanza.IdEmpresa + " AND IdTienda=" + oBalanza.IdTienda + " AND IdBalanza=" + oBalanza.IdBalanzaMaestra + ")";
                        }
                    }
                    sqlTiendas += strTiendas;
                    sqlBalanzas += strBalanzas;
                }
                // The two statements are returned as one text, and CargarPantalla depends on this
                // order: shops first, then scales.
                return sqlTiendas + ";" + sqlBalanzas;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Comienza la comunicacion
        /// </summary>
        private void ArrancarComunicacion()
        {
            try
            {
                // Both the job thread and the ping thread get the user's UI culture, so
                // translations and formatting done on those threads follow the user's language.
                CultureInfo cInfo = FuncionesGenerales.FuncionesIdiomas.ObtenerCulturaIdiomaUsuario(62);
                // One worker thread per job. The scale list is passed as the thread's object
                // parameter, and the worker methods cast it back to List<Balanza>.
                switch (oOperacionActual)
                {
                    case Operacion.COMIENZO_DIA:
                        new Thread(ComienzoDia) { CurrentUICulture = cInfo }.Start(lstBalanzas);
                        break;
                    case Operacion.ENVIOS_ESPECIFICOS:
                        new Thread(EnvioDatos) { CurrentUICulture = cInfo }.Start(lstBalanzas);
                        break;
                    case Operacion.FIN_DIA:
                        new Thread(FinDia) { CurrentUICulture = cInfo }.Start(lstBalanzas);
                        break;
                    case Operacion.INICIALIZACION:
                        new Thread(Inicializar) { CurrentUICulture = cInfo }.Start(lstBalanzas);
                        break;
                    case Operacion.RECOGIDA_VENTAS:
                    case Operacion.RECOGIDA_VENTAS_CONTINUA:
                        new Thread(RecogerVentas) { CurrentUICulture = cInfo }.Start(lstBalanzas);
                        break;
                    case Operacion.ENVIO_FICHEROTX:
                        new Thread(EnviarFicheroTx) { CurrentUICulture = cInfo }.Start(lstBalanzas);
                        break;
                    case Operacion.RECOGIDA_DATOS:
                        new Thread(RecogerDatos) { CurrentUICulture = cInfo }.Start(lstBalanzas);
                        break;
                }
                //Esto es el ping es otro thread
                ParameterizedThreadStart pts = new ParameterizedThreadStart(HacerPing);
                oThreadPing = new Thread(pts);
                //Para traducir Pingws
                oThreadPing.CurrentUICulture = cInfo;
                oThreadPing.Start(dsGrid);
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, "Function: ArrancarComunicacion --> " + ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Hacer El ComienzoDia desde el protocolo
        /// </summary>
        /// <param name="lstBalanzas"></param>
        private void ComienzoDia(object lstBalanzas)
        {
            try
            {
                // Start of day is requested without initialization and with bBorrarDatos true.
                // Configuration is sent unless the global bNoEnviarConfiguracion flag is set.
                bool bInicializar = false;
                bool bBorrarDatos = true;
                bool enviarConfiguracion = !Globales.bNoEnviarConfiguracion;
                // A new List is passed, so adding or removing entries in the list the Comunicador
                // receives does not change lstBalanzas. The Balanza objects themselves are the
                // same instances.
                oComunicador.ComienzoDia(ObtenerDuplicadoListaBalanzas((List<Balanza>)lstBalanzas), bInicializar, bBorrarDatos, bOffline, enviarConfiguracion);
            }
            catch (Exception ex)
            {
                // Failure path shared by every worker method: log the error, show it, end the
                // cancel state, mark every requested scale as failed, end the progress form unless
                // it is in Retry, and set flgFin. All of this happens on the worker thread.
                Log.EscribirError(ex.StackTrace, "Function: ComienzoDia --> " + ex.Message);
                SchedulerComs.ServicioProgramaciones.DesbloquearComunicaciones(AccesoDatosGenerico.Connection, SchedulerComs.ServicioProgramaciones.NOMBRE_SEMAFORO);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetBotonCancelar(false);
                MostrarResultados(TipoResultado.Erroneo, (List<Balanza>)lstBalanzas);
                if (frmProgreso.DialogResult != DialogResult.Retry)
                {
                    frmProgreso.ComunicacionFinalizada();
                }
                flgFin = true;
            }
        }
        /// <summary>
        /// Transforma una lista de balanzas en una
        /// </summary>
        /// <param name="lstBalanzas"></param>
        /// <returns></returns>
        List<Balanza> ObtenerDuplicadoListaBalanzas(List<Balanza> lstBalanzas)
        {
            // Shallow copy built with the List copy constructor: a new list that holds the same
            // Balanza references.
            return new List<Balanza>(lstBalanzas);
        }
        /// <summary>
        /// Envia los registros de inicialización
        /// </summary>
        private void Inicializar(object lstBalanzas)
        {
            try
            {
                // Initialization is called with an empty file list and the offline flag.
                List<string> lstFicheros = new List<string>();
                oComunicador.Inicializar(ObtenerDuplicadoListaBalanzas((List<Balanza>)lstBalanzas), lstFicheros, bOffline);
            }
            catch (Exception ex)
            {
                // Same failure handling as ComienzoDia.
                Log.EscribirError(ex.StackTrace, "Function: Inicializar --> " + ex.Message);
                SchedulerComs.ServicioProgramaciones.DesbloquearComunicaciones(AccesoDatosGenerico.Connection, SchedulerComs.ServicioProgramaciones.NOMBRE_SEMAFORO);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetBotonCancelar(false);
                MostrarResultados(TipoResultado.Erroneo, (List<Balanza>)lstBalanzas);
                if (frmProgreso.DialogResult != DialogResult.Retry)
                {
                    frmProgreso.ComunicacionFinalizada();
                }
                flgFin = true;
            }
        }
        /// <summary>
        /// Recogida de ventas
        /// </summary>
        private void RecogerVentas(object lstBalanzas)
        {
            try
            {
                // The same thread entry serves both sales operations; oOperacionActual decides
                // between the single and the continuous collection.
                if (oOperacionActual == Operacion.RECOGIDA_VENTAS)
                {
                    oComunicador.RecogidaVentas(ObtenerDuplicadoListaBalanzas((List<Balanza>)lstBalanzas));
                }
                else if (oOperacionActual == Operacion.RECOGIDA_VENTAS_CONTINUA)
                {
                    oComunicador.RecogidaVentasContinua(ObtenerDuplicadoListaBalanzas((List<Balanza>)lstBalanzas));
                }
            }
            catch (Exception ex)
            {
                // Same failure handling as ComienzoDia.
                Log.EscribirError(ex.StackTrace, "Function: RecogerVentas --> " + ex.Message);
                SchedulerComs.ServicioProgramaciones.DesbloquearComunicaciones(AccesoDatosGenerico.Connection, SchedulerComs.ServicioProgramaciones.NOMBRE_SEMAFORO);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetBotonCancelar(false);
                MostrarResultados(TipoResultado.Erroneo, (List<Balanza>)lstBalanzas);
                if (frmProgreso.DialogResult != DialogResult.Retry)
                {
                    frmProgreso.ComunicacionFinalizada();
                }
                flgFin = true;
            }
        }
        /// <summary>
        /// Enviar los registros del fin dia en el protocolo
        /// </summary>
        /// <param name="lstBalanzas"></param>
        private void FinDia(object lstBalanzas)
        {
            try
            {
                // Success is handled only through the FinDiaFinalizado event, which CargarPantalla
                // hooked to Comunicador_Finalizado.
                oComunicador.FinDia(ObtenerDuplicadoListaBalanzas((List<Balanza>)lstBalanzas), bOffline);
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, "Function: FinDia --> " + ex.Message);
                SchedulerComs.ServicioProgramaciones.DesbloquearComunicaciones(AccesoDatosGenerico.Connection, SchedulerComs.ServicioProgramaciones.NOMBRE_SEMAFORO);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetBotonCancelar(false);
                MostrarResultados(TipoResultado.Erroneo, (List<Balanza>)lstBalanzas);
                if (frmProgreso.DialogResult != DialogResult.Retry)
                {
                    frmProgreso.ComunicacionFinalizada();
                }
                flgFin = true;
            }
            //En Comunicador_Finalizado se realizan las llamadas correspondientes
        }
        /// <summary>
        /// Enviar los datos
        /// </summary>
        /// <param name="lstBalanzas"></param>
        private void EnvioDatos(object lstBalanzas)
        {
            try
            {
                // Sends the rows in drDatos for the table in tabla. After success,
                // Comunicador_Finalizado calls DesmarcarDatos with the same table and rows.
                oComunicador.EnviarDatos(ObtenerDuplicadoListaBalanzas((List<Balanza>)lstBalanzas), tabla, drDatos, bOffline);
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, "Function: EnvioDatos --> " + ex.Message);
                SchedulerComs.ServicioProgramaciones.DesbloquearComunicaciones(AccesoDatosGenerico.Connection, SchedulerComs.ServicioProgramaciones.NOMBRE_SEMAFORO);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetBotonCancelar(false);
                MostrarResultados(TipoResultado.Erroneo, (List<Balanza>)lstBalanzas);
                if (frmProgreso.DialogResult != DialogResult.Retry)
                {
                    frmProgreso.ComunicacionFinalizada();
                }
                flgFin = true;
            }
        }

        /// <summary>
        /// Recoger los datos
        /// </summary>
        /// <param name="lstBalanzas"></param>
        private void RecogerDatos(object lstBalanzas)
        {
            try
            {
                
                // The request is fully described by the values stored by the data-collection
                // constructor.
                oComunicador.RecogerDatos(ObtenerDuplicadoListaBalanzas((List<Balanza>)lstBalanzas), campo, tipoPeticion, idElemento);
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, "Function: RecogerDatos --> " + ex.Message);
                SchedulerComs.ServicioProgramaciones.DesbloquearComunicaciones(AccesoDatosGenerico.Connection, SchedulerComs.ServicioProgramaciones.NOMBRE_SEMAFORO);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetBotonCancelar(false);
                MostrarResultados(TipoResultado.Erroneo, (List<Balanza>)lstBalanzas);
                if (frmProgreso.DialogResult != DialogResult.Retry)
                {
                    frmProgreso.ComunicacionFinalizada();
                }
                flgFin = true;
            }
        }
        /// <summary>
        /// Enviar datos con el fichero tx
        /// </summary>
        /// <param name="lstBalanzas"></param>
        private void EnviarFicheroTx(object lstBalanzas)
        {
            try
            {
                // enviarRegistrosPorMaestra was read in CargarPantalla, which runs before this
                // thread starts. The two false arguments are fixed for this screen.
                oComunicador.EnvioFicherosTX(ObtenerDuplicadoListaBalanzas((List<Balanza>)lstBalanzas), lstFicherosTX, bOffline, false, false, enviarRegistrosPorMaestra);
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, "Function: EnviarFicheroTx --> " + ex.Message);
                SchedulerComs.ServicioProgramaciones.DesbloquearComunicaciones(AccesoDatosGenerico.Connection, SchedulerComs.ServicioProgramaciones.NOMBRE_SEMAFORO);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetBotonCancelar(false);
                MostrarResultados(TipoResultado.Erroneo, (List<Balanza>)lstBalanzas);
                if (frmProgreso.DialogResult != DialogResult.Retry)
                {
                    frmProgreso.ComunicacionFinalizada();
                }
                flgFin = true;
            }
        }
        /// <summary>
        /// En función de la operación que sea recoge los resultados y los muestra en la lista
        /// </summary>
        private void MostrarResultados(TipoResultado oTipoResultado, List<Balanza> lstBalanzasResultados)
        {
            try
            {
                // For every scale in the list, all scale rows are scanned and each matching row
                // gets the translated result text. Matching compares IdEmpresa, IdTienda and the
                // row's IdBalanza against the scale's IdBalanzaMaestra, all as strings. A null
                // list leaves the grid untouched.
                lock (dsGrid)
                {
                    if (lstBalanzasResultados != null)
                    {
                        foreach (Balanza oBalanza in lstBalanzasResultados)
                        {
                            //Buscar en las filas las que son iguales a las balanzas para añadir el resultado
                            foreach (DataRow oDr in dsGrid.Tables[1].Rows)
                            {
                                if (Convert.ToString(oDr["IdEmpresa"]) == Convert.ToString(oBalanza.IdEmpresa) && Convert.ToString(oDr["IdTienda"]) == Convert.ToString(oBalanza.IdTienda) && Convert.ToString(oDr["IdBalanza"]) == Convert.ToString(oBalanza.IdBalanzaMaestra))
                                {
                                    // Correcto, Cancelado and SinConexion each get their own text;
                                    // Erroneo and any other value get the NOK text.
                                    if (oTipoResultado == TipoResultado.Correcto)
                                    {
                                        oDr["Resultado"] = AccesoMensajes.ObtenerTraduccion("comunicaciones_OK");
                                    }
                                    else if (oTipoResultado == TipoResultado.Cancelado)
                                    {
                                        oDr["Resultado"] = AccesoMensajes.ObtenerTraduccion("comunicaciones_Cancelado");
                                    }
                                    else if (oTipoResultado == TipoResultado.SinConexion)
                                    {
                                        oDr["Resultado"] = AccesoMensajes.ObtenerTraduccion("comunicaciones_SinConexion");
                                    }
                                    else
                                    {
                                        oDr["Resultado"] = AccesoMensajes.ObtenerTraduccion("comunicaciones_NOK");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Besides the usual log line, a second entry records the method, line and column
                // of the throwing frame, read from a StackTrace built with file information.
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(ex, true);
                Log.EscribirError(ex.StackTrace, "Function: MostrarResultados --> " + ex.Message);
                Log.EscribirError(string.Empty, "Metodo: " + st.GetFrame(0).GetMethod().Name + " - Linea: " + st.GetFrame(0).GetFileLineNumber() + " - Columna: " + st.GetFrame(0).GetFileColumnNumber());
                throw ex;
            }
        }
        /// <summary>
        /// Hacer el ping en bucle para comprobar la comunicación.
        /// </summary>
        private void HacerPing(object dsGrid)
        {
            // Each pass pings every scale's Dir_IP_Publica with a 200 ms timeout and pauses 100 ms
            // after each row, then waits 2 s before the next pass. With 5 scales that do not
            // answer, one cycle takes about 5×300+2000 = 3.5 s. The parameter is the same DataSet
            // as the field, which is what the loop locks.
            while (!bParar)
            {
                //REcorremos tantas veces como columnas haya
                {
                    // bParar is also checked per row, so a stop request ends a pass part-way
                    // instead of waiting for all rows.
                    for (int i = 0; i < ((DataSet)dsGrid).Tables[1].Rows.Count && !bParar; i++)
                    {
                        try
                        {
                            // Any exception, for example from an address that cannot be parsed, is
                            // shown as a failed ping (0) for that row.
                            using (Ping ping = new Ping())
                            {
                                string Ip;
                                lock (this.dsGrid)
                                {
                                    Ip = Convert.ToString(((DataSet)dsGrid).Tables[1].Rows[i]["Dir_IP_Publica"]);
                                }
                                // FuncionesGenerales.IPSinCeros prepares the stored address text
                                // before Ping.Send uses it.
                                if (ping.Send(FuncionesGenerales.IPSinCeros(Ip), 200).Status == IPStatus.Success)
                                {
                                    // The row index i refers to Tables[1], the same index
                                    // SetResultPing uses. That call runs on the UI thread through
                                    // Invoke.
                                    SetResultPing(1, i);
                                }
                                else
                                {
                                    SetResultPing(0, i);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            SetResultPing(0, i);
                        }
                        finally
                        {
                            // no DoEvents on this thread: it owns no window, and on Mono it would take the form's window events
                            Thread.Sleep(100);
                        }
                    }
                }
                Thread.Sleep(2000);
            }
        }
        /// <summary>
        /// Parar el proceso de ping.
        /// </summary>
        private void PararPing()
        {
            // Sets the flag and waits for the thread to end. During the wait, messages are pumped
            // with DoEvents because the ping thread may be blocked in an Invoke to the UI thread;
            // without pumping, both threads would wait on each other.
            if (oThreadPing != null && oThreadPing.IsAlive)
            {
                bParar = true;
                while (oThreadPing != null && oThreadPing.IsAlive)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(5);
                }
            }
            oThreadPing = null;
        }
        /// <summary>
        /// Actualizar número de registros enviados.
        /// </summary>
        private void SetRegEnviados(string text)
        {
            // Events may arrive on another thread, so the call re-enters itself on the UI thread.
            // The label text must be an integer because btnAlternar parses it with
            // Convert.ToInt32.
            if (lblNumRegEnviados.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetRegEnviados);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lblNumRegEnviados.Text = text;
                // Sent records advance the progress bar for every operation except sales
                // collection and end of day. A data collection therefore advances on both sent and
                // received records.
                if (oOperacionActual != Operacion.RECOGIDA_VENTAS && oOperacionActual != Operacion.RECOGIDA_VENTAS_CONTINUA && oOperacionActual != Operacion.FIN_DIA)
                {
                    frmProgreso.AumentarRegistro();
                }
            }
        }
        /// <summary>
        /// Actualizar número de registros recibidos.
        /// </summary>
        private void SetRegRecibidos(string text)
        {
            if (lblNumRegRecibidos.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetRegRecibidos);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lblNumRegRecibidos.Text = text;
                // Received records advance the progress bar for sales collection, end of day and
                // data collection.
                if (oOperacionActual == Operacion.RECOGIDA_VENTAS || oOperacionActual == Operacion.RECOGIDA_VENTAS_CONTINUA || oOperacionActual == Operacion.FIN_DIA || oOperacionActual == Operacion.RECOGIDA_DATOS)
                {
                    frmProgreso.AumentarRegistro();
                }
            }
        }
        /// <summary>
        /// Actualizar la lista de registros enviados/recibidos.
        /// </summary>
        private void SetRegistro(string text)
        {
            // Replaces the whole log box text; Comunicador_RegistroChange builds the text,
            // including the line limit.
            if (txtListaRegistros.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetRegistro);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txtListaRegistros.Text = text;
            }
        }
        /// <summary>
        /// Habilitar el botón cancelar durante la comunicación.
        /// </summary>
        private void SetBotonCancelar(bool bEstado)
        {
            // Re-enters on the UI thread when needed. False (end of job) turns cancel off and
            // turns exit and print on; true does the reverse. The toggle button is enabled in both
            // cases.
            if (btnCancelar.InvokeRequired)
            {
                SetEnable d = new SetEnable(SetBotonCancelar);
                this.Invoke(d, new object[] { bEstado });
            }
            else
            {
                btnAlternar.Enabled = true;
                btnCancelar.Enabled = bEstado;
                btnSalir.Enabled = !bEstado;
                btnImprimir.Enabled = !bEstado;
            }
        }
        /// <summary>
        /// Cambiar el icono del resultado del ping.
        /// </summary>
        private void SetResultPing(int iResult, int iRow)
        {
            if (grdDatos.InvokeRequired)
            {
                SetResultado d = new SetResultado(SetResultPing);
                this.Invoke(d, new object[] { iResult, iRow });
            }
            else
            {
                // Writes only when the value changed or the cell is still empty. On the first pass
                // the cell is DBNull, whose text is empty and parses as 0, so a failed first ping
                // still writes 0 and shows the NOK icon. The DataSet is reached through the grid's
                // DataSource, which is the same dsGrid.
                int iPing;
                int.TryParse(Convert.ToString(((DataTable)grdDatos.DataSource).DataSet.Tables[1].Rows[iRow]["Ping"]), out iPing);
                if (iPing != iResult || string.IsNullOrEmpty(Convert.ToString(((DataTable)grdDatos.DataSource).DataSet.Tables[1].Rows[iRow]["Ping"])))
                {
                    ((DataTable)grdDatos.DataSource).DataSet.Tables[1].Rows[iRow]["Ping"] = iResult;
                }
            }
        }

        private void FrmComunicaciones_Load(object sender, EventArgs e)
        {
            try
            {
                // The named lock lives in the database and is shared with scheduled
                // communications. It is taken only after TraducirPantalla and CargarPantalla
                // succeed and before the job starts. Comunicador_Finalizado releases it in both of
                // its branches.
                if (SchedulerComs.ServicioProgramaciones.ComunicacionesLibres(AccesoDatosGenerico.Connection, SchedulerComs.ServicioProgramaciones.NOMBRE_SEMAFORO))
                {
                    this.TraducirPantalla();
                    this.CargarPantalla();
                    if (!SchedulerComs.ServicioProgramaciones.BloquearComunicaciones(AccesoDatosGenerico.Connection, SchedulerComs.ServicioProgramaciones.NOMBRE_SEMAFORO))
                    {
                        // Another session took the lock after the check above: as when it is held.
                        CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("ProgramacionEjecutando"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.btnSalir_Click(btnSalir, new EventArgs());
                        return;
                    }
                    // The first toggle sets mostrar to true, which shows the log box and
                    // subscribes it to RegistroChange.
                    btnMostrarEnvio_Click(btnMostrarEnvio, null);
                    string sql = "SELECT SalirCom FROM dat_configuracion_dfs WHERE IdEmpresa = " + Globales.IdEmpresa + ";";
                    DataSet ds = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);
                    // Reads the SalirCom setting of the first row for the current company into
                    // Saco.salirCom; btnAlternar later closes the screen when it is 0.
                    Saco.salirCom = Convert.ToInt32(ds.Tables[0].Rows[0]["SalirCom"]);

                    // The first progress form starts at 0 and not finished. Its FormClosed handler
                    // decides whether this form becomes visible or exits.
                    frmProgreso = new frmBarraProgreso(0, false);
                    frmProgreso.FormClosed += frmProgreso_FormClosed;
                    frmProgreso.Show(this);
                    // In offline mode both forms are made almost invisible and a wait clock is
                    // shown. Comunicador_Finalizado hides the clock when the file is written.
                    if (bOffline)
                    {
                        this.Opacity = 0.01f;
                        frmProgreso.Opacity = 0.01f;
                        frmEspera.MostrarReloj(AccesoMensajes.ObtenerTraduccion("_generando") + " " + AccesoMensajes.ObtenerTraduccion("_FicheroTX"));
                    }
                    ArrancarComunicacion();
                }
                else
                {
                    // Another communication holds the lock, so nothing is loaded or started. The
                    // exit handler stops the ping, which is not running here, and closes the form.
                    CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("ProgramacionEjecutando"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.btnSalir_Click(btnSalir, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                // A failure during load is shown and the form closes.
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        #endregion

        #region Eventos
        /// <summary>
        /// Detiene el ping y cierra la pantalla
        /// </summary>
        private void btnSalir_Click(object sender, EventArgs e)
        {
            try
            {
                // The ping thread must be stopped before closing because it invokes onto this
                // form's controls.
                PararPing();
                oThreadPing = null;
                this.Close();
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                // Only asks the Comunicador to cancel. The grid and buttons change later, through
                // the CANCELANDO state in Comunicador_EstadoCambiado and then the finished event.
                switch (oOperacionActual)
                {
                    case Operacion.COMIENZO_DIA:
                        oComunicador.CancelarOperacion(Comunicador.Operacion.COMIENZO_DIA);
                        break;
                    case Operacion.ENVIOS_ESPECIFICOS:
                        oComunicador.CancelarOperacion(Comunicador.Operacion.ENVIO_DATOS);
                        break;
                    case Operacion.FIN_DIA:
                        oComunicador.CancelarOperacion(Comunicador.Operacion.FIN_DIA);
                        break;
                    case Operacion.INICIALIZACION:
                        oComunicador.CancelarOperacion(Comunicador.Operacion.INICIALIZACION);
                        break;
                    case Operacion.RECOGIDA_VENTAS:
                    case Operacion.RECOGIDA_VENTAS_CONTINUA:
                        oComunicador.CancelarOperacion(Comunicador.Operacion.RECOGIDA_VENTAS);
                        break;
                    case Operacion.ENVIO_FICHEROTX:
                        oComunicador.CancelarOperacion(Comunicador.Operacion.ENVIO_FICHEROS);
                        break;
                    case Operacion.RECOGIDA_DATOS:
                        oComunicador.CancelarOperacion(Comunicador.Operacion.RECOGIDA_DATOS);
                        break;
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void grvBalanzas_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            try
            {
                // Negative handles are group or special rows, which have no data row to colour.
                if (e.RowHandle >= 0)
                {
                    GridView view = (GridView)sender;
                    DataRowView row = (DataRowView)view.GetRow(e.RowHandle);
                    if (row != null)
                    {
                        // The colour is chosen by comparing the Resultado text with the same
                        // translated strings MostrarResultados writes: OK is green, NOK red, no
                        // connection yellow and cancelled violet, each as a vertical gradient from
                        // white. Any other text leaves the row plain white.
                        if (AccesoMensajes.ObtenerTraduccion("comunicaciones_OK").Equals(Convert.ToString(row.Row["Resultado"])))
                        {
                            e.Appearance.BackColor = Color.White;
                            e.Appearance.BackColor2 = Color.LightGreen;
                            e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                        }
                        else if (AccesoMensajes.ObtenerTraduccion("comunicaciones_NOK").Equals(Convert.ToString(row.Row["Resultado"])))
                        {
                            e.Appearance.BackColor = Color.White;
                            e.Appearance.BackColor2 = Color.Red;
                            e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                        }
                        else if (AccesoMensajes.ObtenerTraduccion("comunicaciones_SinConexion").Equals(Convert.ToString(row.Row["Resultado"])))
                        {
                            e.Appearance.BackColor = Color.White;
                            e.Appearance.BackColor2 = Color.Yellow;
                            e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                        }
                        else if (AccesoMensajes.ObtenerTraduccion("comunicaciones_Cancelado").Equals(Convert.ToString(row.Row["Resultado"])))
                        {
                            e.Appearance.BackColor = Color.White;
                            e.Appearance.BackColor2 = Color.Violet;
                            e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.White;
                            e.Appearance.BackColor2 = Color.White;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Prints the whole grid control; grvTiendas has PrintDetails on, so scale rows are
                // printed under each shop. The header holds the translated summary title. The
                // footer uses XtraPrinting placeholders for print date, time and page numbers.
                DevExpress.XtraPrinting.PrintableComponentLink link1 = new DevExpress.XtraPrinting.PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem());
                link1.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(new DevExpress.XtraPrinting.PageHeaderArea(new string[] { "", AccesoMensajes.ObtenerTraduccion("comunicaciones_ResumenComunicacion"), "" }, new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204))), DevExpress.XtraPrinting.BrickAlignment.Center)
                , new DevExpress.XtraPrinting.PageFooterArea(new string[] { "[Date Printed][Time Printed]", "", "[Page # of Pages #]" }, new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204))), DevExpress.XtraPrinting.BrickAlignment.Center));
                link1.Component = this.grdDatos;
                link1.CreateDocument();
                // The preview is modal, so the screen waits until it is closed.
                link1.PrintingSystem.PreviewFormEx.ShowDialog();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnMostrarEnvio_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click adds or removes exactly one subscription to the static RegistroChange
                // event, keeping subscriptions in step with visibility. While hidden, the log box
                // gets no event-driven lines.
                mostrar = !mostrar;
                if (mostrar)
                {
                    btnMostrarEnvio.Text = AccesoMensajes.ObtenerTraduccion("ocultarComunicacion");
                    txtListaRegistros.Visible = true;
                    Comunicador.RegistroChange += Comunicador_RegistroChange;
                }
                else
                {
                    btnMostrarEnvio.Text = AccesoMensajes.ObtenerTraduccion("mostrarComunicacion");
                    txtListaRegistros.Visible = false;
                    Comunicador.RegistroChange -= Comunicador_RegistroChange;
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void frmProgreso_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // flgCerrarCom belongs to the progress form. When it is false, this form is shown
                // and re-laid-out. When it is true, the flag is reset and the screen exits through
                // btnSalir_Click, which stops the ping and closes.
                if (!frmProgreso.flgCerrarCom)
                {
                    this.Opacity = 1;
                    PosicionarControles();
                }
                else
                {
                    frmProgreso.flgCerrarCom = false;
                    btnSalir_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAlternar_Click(object sender, EventArgs e)
        {
            try
            {
                // The ping is stopped whenever the view switches to the progress form and is not
                // restarted afterwards.
                PararPing();

                // After the job ends, SalirCom 0 closes the screen directly. Otherwise a new
                // progress form opens in finished mode, seeded with the current counter: the
                // received count for sales and data collection, the sent count for everything
                // else.
                if (flgFin)
                {
                    if (Saco.salirCom == 0)
                    {
                        this.Close();
                        return;
                    }

                    if (oOperacionActual == Operacion.RECOGIDA_VENTAS || oOperacionActual == Operacion.RECOGIDA_VENTAS_CONTINUA || oOperacionActual == Operacion.RECOGIDA_DATOS)
                    { frmProgreso = new frmBarraProgreso(Convert.ToInt32(lblNumRegRecibidos.Text), true); }
                    else
                    { frmProgreso = new frmBarraProgreso(Convert.ToInt32(lblNumRegEnviados.Text), true); }
                }
                else if (oOperacionActual == Operacion.RECOGIDA_VENTAS || oOperacionActual == Operacion.RECOGIDA_VENTAS_CONTINUA || oOperacionActual == Operacion.RECOGIDA_DATOS)
                { frmProgreso = new frmBarraProgreso(Convert.ToInt32(lblNumRegRecibidos.Text), false); }
                else
                { frmProgreso = new frmBarraProgreso(Convert.ToInt32(lblNumRegEnviados.Text), false); }
                frmProgreso.FormClosed += frmProgreso_FormClosed;
                frmProgreso.Show(this);
                // This form becomes fully transparent again until the new progress form closes.
                this.Opacity = 0;
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Button btn = (Button)sender;
                // Shows the button's Tag text 16 px above the button for 2 seconds.
                toolTip.Show(Convert.ToString(btn.Tag), this, new Point(btn.Left, btn.Top - 16), 2000);
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                toolTip.Hide(this);
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Eventos del objeto Comunicador
        private void Comunicador_RegistrosRecibidosChange(object sender, EventArgs e)
        {
            try
            {
                // The event sender is the counter value itself and is shown as text.
                SetRegRecibidos(Convert.ToString(sender));
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, "Function: Comunicador_RegistrosRecibidosChange --> " + ex.Message);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void Comunicador_RegistrosEnviadosChange(object sender, EventArgs e)
        {
            try
            {
                SetRegEnviados(Convert.ToString(sender));
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, "Function: Comunicador_RegistrosEnviadosChange --> " + ex.Message);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void Comunicador_RegistroChange(object sender, EventArgs e)
        {
            try
            {
                // The box keeps at most nine lines: once it holds nine or more non-empty lines,
                // the next message replaces the whole text instead of being appended. For example,
                // with nine lines shown, the tenth message clears the box down to that one line.
                if (txtListaRegistros.InvokeRequired)
                {
                    this.Invoke(new EventHandler(Comunicador_RegistroChange), new object[] { sender, e });
                    return;
                }
                string[] aArray = new string[] { "\r\n" };
                if (txtListaRegistros.Text.Split(aArray, StringSplitOptions.RemoveEmptyEntries).Length >= 9)//si se supera el número de registros visualizados
                {
                    SetRegistro(Convert.ToString(sender));
                }
                else if (string.IsNullOrEmpty(txtListaRegistros.Text))
                {
                    SetRegistro(Convert.ToString(sender));
                }
                else
                {
                    SetRegistro(txtListaRegistros.Text + "\r\n" + Convert.ToString(sender));
                }
                // No DoEvents here: the job's threads raise this event, own no window, and on Mono
                // would take the form's window events.
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, "Function: Comunicador_RegistroChange --> " + ex.Message);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Evento final de todas las comunicaciones
        /// </summary>
        private void Comunicador_Finalizado(object sender, EventArgs e)
        {
            try
            {
                // Offline jobs write no per-scale results: the wait clock is hidden, the lock
                // released and bOfflineCreado set. The user is then asked whether to open the
                // folder of the generated file in Explorer.
                // the question and Close belong on the form's thread (Mono shows no window from the job's thread)
                if (bOffline && this.InvokeRequired) { this.Invoke(new EventHandler(Comunicador_Finalizado), sender, e); return; }
                if (bOffline)
                {
                    frmEspera.OcultarReloj();
                    SchedulerComs.ServicioProgramaciones.DesbloquearComunicaciones(AccesoDatosGenerico.Connection, SchedulerComs.ServicioProgramaciones.NOMBRE_SEMAFORO);
                    bOfflineCreado = true;
                    string strCarpeta = System.IO.Path.GetDirectoryName(Comunicador.RutaOffline);
                    string strFichero = System.IO.Path.GetFileName(Comunicador.RutaOffline);
                    if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("mnuConfiguracionDFS") + "-> " +
                                               AccesoMensajes.ObtenerTraduccion("GenerarFicheroTxOffline") + " = " +
                                               AccesoMensajes.ObtenerTraduccion("dat_configuracion_Activado") + "\n\n" +
                                               AccesoMensajes.ObtenerTraduccion("TxGenerado") + "-> " +
                                               strFichero + "\n\n" +
                                               "                              " +
                                               "¿" + AccesoMensajes.ObtenerTraduccion("AbrirCarpeta") + "?", AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start("explorer.exe", strCarpeta);
                    }
                    // The form is closed on its own UI thread.
                    this.Invoke(new MethodInvoker(this.Close));
                }
                else
                {
                    // The lock is released first, then the four result lists are taken from the
                    // results object that belongs to the current operation.
                    SchedulerComs.ServicioProgramaciones.DesbloquearComunicaciones(AccesoDatosGenerico.Connection, SchedulerComs.ServicioProgramaciones.NOMBRE_SEMAFORO);
                    SetBotonCancelar(false);
                    List<Balanza> lstBalanzasCorrectos = new List<Balanza>();
                    List<Balanza> lstBalanzasErroneos = new List<Balanza>();
                    List<Balanza> lstBalanzasSinConexion = new List<Balanza>();
                    List<Balanza> lstBalanzasCancelados = new List<Balanza>();
                    switch (oOperacionActual)
                    {
                        case Operacion.COMIENZO_DIA:
                            lstBalanzasCorrectos = oComunicador.ResultadosComienzoDia.ListaBalanzasCorrectos;
                            lstBalanzasErroneos = oComunicador.ResultadosComienzoDia.ListaBalanzasErrones;
                            lstBalanzasSinConexion = oComunicador.ResultadosComienzoDia.ListaBalanzasSinConexion;
                            lstBalanzasCancelados = oComunicador.ResultadosComienzoDia.ListaBalanzasCanceladas;
                            break;
                        case Operacion.ENVIOS_ESPECIFICOS:
                            lstBalanzasCorrectos = oComunicador.ResultadosEnvioDatos.ListaBalanzasCorrectos;
                            lstBalanzasErroneos = oComunicador.ResultadosEnvioDatos.ListaBalanzasErrones;
                            lstBalanzasSinConexion = oComunicador.ResultadosEnvioDatos.ListaBalanzasSinConexion;
                            lstBalanzasCancelados = oComunicador.ResultadosEnvioDatos.ListaBalanzasCanceladas;
                            // Only a specific data send with at least one successful scale marks
                            // the sent rows. DesmarcarDatos relies on this non-empty list.
                            if (lstBalanzasCorrectos != null && lstBalanzasCorrectos.Count > 0)//QUITAR MARCA TABLAS AVISOS Y SMG
                            {
                                DesmarcarDatos(oComunicador.ResultadosEnvioDatos.ListaBalanzasCorrectos);
                            }
                            break;
                        case Operacion.FIN_DIA:
                            lstBalanzasCorrectos = oComunicador.ResultadosFinDia.ListaBalanzasCorrectos;
                            lstBalanzasErroneos = oComunicador.ResultadosFinDia.ListaBalanzasErrones;
                            lstBalanzasSinConexion = oComunicador.ResultadosFinDia.ListaBalanzasSinConexion;
                            lstBalanzasCancelados = oComunicador.ResultadosFinDia.ListaBalanzasCanceladas;
                            break;
                        case Operacion.INICIALIZACION:
                            lstBalanzasCorrectos = oComunicador.ResultadosInicializacion.ListaBalanzasCorrectos;
                            lstBalanzasErroneos = oComunicador.ResultadosInicializacion.ListaBalanzasErrones;
                            lstBalanzasSinConexion = oComunicador.ResultadosInicializacion.ListaBalanzasSinConexion;
                            lstBalanzasCancelados = oComunicador.ResultadosInicializacion.ListaBalanzasCanceladas;
                            break;
                        case Operacion.RECOGIDA_VENTAS:
                        case Operacion.RECOGIDA_VENTAS_CONTINUA:
                            lstBalanzasCorrectos = oComunicador.ResultadosRecogidaVentas.ListaBalanzasCorrectos;
                            lstBalanzasErroneos = oComunicador.ResultadosRecogidaVentas.ListaBalanzasErrones;
                            lstBalanzasSinConexion = oComunicador.ResultadosRecogidaVentas.ListaBalanzasSinConexion;
                            lstBalanzasCancelados = oComunicador.ResultadosRecogidaVentas.ListaBalanzasCanceladas;
                            break;
                        case Operacion.ENVIO_FICHEROTX:
                            lstBalanzasCorrectos = oComunicador.ResultadosEnvioFicheros.ListaBalanzasCorrectos;
                            lstBalanzasErroneos = oComunicador.ResultadosEnvioFicheros.ListaBalanzasErrones;
                            lstBalanzasSinConexion = oComunicador.ResultadosEnvioFicheros.ListaBalanzasSinConexion;
                            lstBalanzasCancelados = oComunicador.ResultadosEnvioFicheros.ListaBalanzasCanceladas;
                            break;
                        case Operacion.RECOGIDA_DATOS:
                            lstBalanzasCorrectos = oComunicador.ResultadoRecogidaDatos.ListaBalanzasCorrectos;
                            lstBalanzasErroneos = oComunicador.ResultadoRecogidaDatos.ListaBalanzasErrones;
                            lstBalanzasSinConexion = oComunicador.ResultadoRecogidaDatos.ListaBalanzasSinConexion;
                            lstBalanzasCancelados = oComunicador.ResultadoRecogidaDatos.ListaBalanzasCanceladas;
                            break;
                    }
                    // Lists are written in this order, so a scale that appears in several lists
                    // keeps the last one written: cancelled beats no connection, which beats
                    // failed, which beats OK.
                    MostrarResultados(TipoResultado.Correcto, lstBalanzasCorrectos);
                    MostrarResultados(TipoResultado.Erroneo, lstBalanzasErroneos);
                    MostrarResultados(TipoResultado.SinConexion, lstBalanzasSinConexion);
                    MostrarResultados(TipoResultado.Cancelado, lstBalanzasCancelados);

                    // Same closing step as the worker failure path: the progress form is told the
                    // job ended unless it is in Retry, and flgFin is set for btnAlternar.
                    if (frmProgreso.DialogResult != DialogResult.Retry)
                    {
                        frmProgreso.ComunicacionFinalizada();
                    }
                    flgFin = true;
                }
                // Runs in both branches, so the ping loop always stops once a job finishes.
                PararPing();
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, "Function: Comunicador_Finalizado --> " + ex.Message);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Hay ciertas tablas a las que se tiene que añadir el campo enviado(como por ejemplo aviso y smg) y al enviarlo hay que marcarlas
        /// </summary>
        /// <param name="list"></param>
        private void DesmarcarDatos(List<Balanza> list)
        {
            // For dat_macro and dat_articulo_t_b, builds one DELETE that ORs a condition for every
            // scale × row pair and then trims the trailing " or". For example, two scales and one
            // item give "(…IdArticulo = 7) or(…IdArticulo = 7)". For dat_mensajes, the rows are
            // updated one by one. Other tables leave the builder empty, so nothing is run.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            switch (tabla)
            {
                case Comunicador.Tablas.Macros:
                    sb.Append("delete from dat_macro_t_b where ");
                    foreach (Balanza oBalanza in list)
                    {
                        foreach (DataRow oDr in drDatos)
                        {
                            sb.Append("(IdEmpresa = " + oBalanza.IdEmpresa + " and " +
                                      "IdTienda = " + oBalanza.IdTienda + " and " +
                                      "IdBalanza = " + oBalanza.IdBalanzaMaestra + " and " +
                                      "IdMacro = " + oDr["IdMacro"] + ") or");
                        }
                    }
                    //Borrar los 3 últimos caracteres
                    sb = sb.Remove(sb.Length - 3, 3);
                    break;
                case Comunicador.Tablas.Articulos:
                    sb.Append("delete from dat_articulo_t_b where ");
                    foreach (Balanza oBalanza in list)
                    {
                        foreach (DataRow oDr in drDatos)
                        {
                            sb.Append("(IdEmpresa = " + oBalanza.IdEmpresa + " and " +
                                      "IdTienda = " + oBalanza.IdTienda + " and " +
                                      "IdBalanza = " + oBalanza.IdBalanzaMaestra + " and " +
                                      "IdArticulo = " + oDr["IdArticulo"] + ") or");
                        }
                    }
                    //Borrar los 3 últimos caracteres
                    sb = sb.Remove(sb.Length - 3, 3);
                    break;
                case Comunicador.Tablas.Mensajes:
                    // Each message row carries its own target scale. It is marked only when one of
                    // the successful scales matches it on company, shop and master id.
                    foreach (DataRow oDr in drDatos)
                    {
                        int iIdEmpresa = 0;
                        int.TryParse(Convert.ToString(oDr["IdEmpresa"]), out iIdEmpresa);
                        int iIdTienda = 0;
                        int.TryParse(Convert.ToString(oDr["IdTienda"]), out iIdTienda);
                        int iIdBalanza = 0;
                        int.TryParse(Convert.ToString(oDr["IdBalanza"]), out iIdBalanza);
                        int iIdMensaje = 0;
                        int.TryParse(Convert.ToString(oDr["IdMensaje"]), out iIdMensaje);
                        foreach (Balanza oBalanza in list)
                        {
                            //Buscamos en las enviadas que balanza coincide con la de la fila
                            if (oBalanza.IdEmpresa == iIdEmpresa && oBalanza.IdTienda == iIdTienda && oBalanza.IdBalanzaMaestra == iIdBalanza)
                            {
                                string sql = "update dat_mensajes set Enviado = 1 " +
                                    " where IdEmpresa = " + iIdEmpresa +
                                    " and IdTienda = " + iIdTienda +
                                    " and IdBalanza = " + iIdBalanza +
                                    " and IdMensaje = " + iIdMensaje;
                                // The in-memory row is set to '1' only when the update touched a
                                // row. The break stops the scan at the first matching scale.
                                if (AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql) > 0)
                                {
                                    oDr["Enviado"] = '1';
                                }
                                break;
                            }
                        }
                    }
                    break;
            }
            // Runs the DELETE built for the macro or item tables; for other tables the builder is
            // empty and nothing is executed.
            if (sb.Length > 0)
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sb.ToString());
            }
        }
        private void Comunicador_EstadoCambiado(Comunicador.Operacion oOperacion, int iIdEmpresa, int iIdTienda, int iIdBalanza, int iEstado)
        {
            try
            {
                // Three cases. CANCELANDO relabels all unfinished rows. The start-of-day state
                // GESTIONANDOMODIFICACIONES only logs a line, and only when the log box is
                // visible; otherwise it falls through to the row lookup. Every other state updates
                // the single row found by company, shop and scale ids.
                lock (dsGrid)
                {
                    if (iEstado == (int)Comunicador.Estados.CANCELANDO)
                    {
                        if (txtListaRegistros.Visible)
                        {
                            Comunicador_RegistroChange(AccesoMensajes.ObtenerTraduccion("comunicaciones_Cancelando"), null);
                        }
                        //Cambiar todos los estados a cancelando
                        foreach (DataRow oDr in dsGrid.Tables[1].Rows)
                        {
                            if (Convert.ToString(oDr["Estado"]) != AccesoMensajes.ObtenerTraduccion("Finalizado"))
                            {
                                // During a continuous collection, rows still waiting for their
                                // turn are marked finished instead of cancelling; every other
                                // unfinished row shows cancelling.
                                if (Convert.ToString(oDr["Estado"]) == AccesoMensajes.ObtenerTraduccion("EstadoEsperando") && oOperacionActual == Operacion.RECOGIDA_VENTAS_CONTINUA)
                                {
                                    oDr["Estado"] = AccesoMensajes.ObtenerTraduccion("Finalizado");
                                }
                                else
                                {
                                    oDr["Estado"] = AccesoMensajes.ObtenerTraduccion("comunicaciones_Cancelando");
                                }
                            }
                        }
                    }
                    else if (oOperacion == Comunicador.Operacion.COMIENZO_DIA && iEstado == (int)Comunicador.Estados.GESTIONANDOMODIFICACIONES && txtListaRegistros.Visible)
                    {
                        Comunicador_RegistroChange(AccesoMensajes.ObtenerTraduccion("comunicaciones_BuscandoModificaciones"), null);
                    }
                    else
                    {
                        //Buscar en la fila
                        DataRow[] dr = dsGrid.Tables[1].Select("IdEmpresa=" + iIdEmpresa + " AND IdTienda=" + iIdTienda + " AND IdBalanza=" + iIdBalanza);
                        // Named states get their own text. Any other positive value is shown as a
                        // retry count, for example 2 gives the translated "Reintento: 2", except
                        // during continuous collection where it shows running.
                        if (dr.Length > 0)
                        {
                            if (iEstado == (int)Comunicador.Estados.EJECUTANDO)
                            {
                                dr[0]["Estado"] = AccesoMensajes.ObtenerTraduccion("EnCurso");
                            }
                            else if (iEstado == (int)Comunicador.Estados.FINALIZADO)
                            {
                                dr[0]["Estado"] = AccesoMensajes.ObtenerTraduccion("Finalizado");
                            }
                            else if (iEstado == (int)Comunicador.Estados.ESPERANDO_SIGUIENTE)
                            {
                                dr[0]["Estado"] = AccesoMensajes.ObtenerTraduccion("EstadoEsperando");
                            }
                            else if (iEstado > 0)
                            {
                                if (oOperacionActual == Operacion.RECOGIDA_VENTAS_CONTINUA)
                                {
                                    dr[0]["Estado"] = AccesoMensajes.ObtenerTraduccion("EnCurso");
                                }
                                else
                                {
                                    dr[0]["Estado"] = AccesoMensajes.ObtenerTraduccion("Reintento") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " " + Convert.ToString(iEstado);
                                }
                            }
                            // Any value of zero or more shows the running image in the Gif column;
                            // a negative value clears it.
                            if (iEstado >= 0)
                            {
                                dr[0]["Gif"] = Properties.Resources.encurso;
                            }
                            else
                            {
                                dr[0]["Gif"] = null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, "Function: Comunicador_EstadoCambiado --> " + ex.Message);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void Comunicador_EnvioMensajeEventHandler(object sender, EventArgs e)
        {
            try
            {
                // The sender carries the message type as a number. A type that is not in the
                // switch leaves the text empty, and nothing is logged.
                string sMensaje = string.Empty;
                int iTipoMensaje = 0;
                Int32.TryParse(Convert.ToString(sender), out iTipoMensaje);
                switch (iTipoMensaje) 
                {
                    case (int)Comunicador.msgTipo.INI_GUARDA_VENTAS:
                        sMensaje = AccesoMensajes.ObtenerTraduccion("inicioGuardadoVentas");
                        break;
                    case (int)Comunicador.msgTipo.GUARDANDO_VENTAS:
                        sMensaje = AccesoMensajes.ObtenerTraduccion("guardandoVentas");
                        break;
                    case (int)Comunicador.msgTipo.FIN_GUARDA_VENTAS:
                        sMensaje = AccesoMensajes.ObtenerTraduccion("finGuardadoVentas");
                        break;
                    case (int)Comunicador.msgTipo.INI_GENERACION_REGISTROS:
                        sMensaje = AccesoMensajes.ObtenerTraduccion("inicioGeneracionRegistros");
                        break;
                    case (int)Comunicador.msgTipo.FIN_GENERACION_REGISTROS:
                        sMensaje = AccesoMensajes.ObtenerTraduccion("finGeneracionRegistros");
                        break;

                    case (int)Comunicador.msgTipo.INI_TESTEOCONEXIONES:
                        sMensaje = AccesoMensajes.ObtenerTraduccion("inicioTesteoConexiones");
                        break;
                    case (int)Comunicador.msgTipo.FIN_TESTEOCONEXIONES:
                        sMensaje = AccesoMensajes.ObtenerTraduccion("finTesteoConexiones");
                        break;
                }

                if (!string.IsNullOrEmpty(sMensaje))
                {
                    // Calls the log handler directly instead of through the event, so the line is
                    // written to the box even while the box is hidden.
                    Comunicador_RegistroChange(sMensaje, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Log.EscribirError(ex.StackTrace, "Function: Comunicador_EnvioMensajeEventHandler --> " + ex.Message);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}

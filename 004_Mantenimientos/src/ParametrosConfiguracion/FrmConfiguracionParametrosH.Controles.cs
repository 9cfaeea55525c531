/*
 * Builds the layout for a settings editor. The editor inherits its title, operation panel, error
 * provider and auto-send checkbox from SolmeZo.frmHijoDetalle. It adds a configuration name box
 * above a twelve-page TabControl. Each page holds one or more GroupBoxes, with a numbered label at
 * x=34 and its editor at x=456, so rows line up across pages. InitializeComponent creates every
 * control, suspends layout, sets properties, nests controls page by page and then resumes layout.
 * Behaviour beyond layout comes from the handlers it wires to the EAN, QR, label format, display
 * interval, checkweigher and warning-threshold editors.
 */
using System;
using System.Windows.Forms;


namespace Mantenimientos.ParametrosConfiguracion
{
    public partial class FrmConfiguracionParametrosH: SolmeZo.frmHijoDetalle
    {

        private Label lblNombreConfiguracion;
        /// <summary>
        /// Pages appear in the order they are added to Controls, not in the order of their TabIndex
        /// or name numbers. The display page (TabIndex 10, text 3.8) sits between the miscellaneous
        /// page and the checkweigher page, and the data page (TabIndex 7) comes after the
        /// checkweigher page. Code that selects pages by SelectedIndex must follow this add order.
        /// </summary>
        private TabControl tabConfiguracion;
        private TabPage tab1_PC;
        private GroupBox gConfiguracionPC;
        private Label lblEnviarMovStock;
        /// <summary>
        /// Every ComboBox on the form uses DropDownList, so the user can only pick an existing
        /// item. InitializeComponent adds no items, so each list stays empty until items are put
        /// into it.
        /// </summary>
        private ComboBox cboEnviarMovimientosStock;
        private ComboBox cboRecibirParametrosImpresion;
        private Label lblRecibirParametrosImpresion;
        private ComboBox cboInformeComPC;
        private ComboBox cboRegTicketPC;
        private ComboBox cboMarcarMsgEtiqueta;
        private ComboBox cboFinDia;
        private ComboBox cboMovDia;
        private Label lblMovDia;
        private Label lblInformeComPC;
        private Label lblFinDia;
        private Label lblRegTicketPC;
        private Label lblMarcarMsgEtiqueta;
        private TabPage tab2_Teclado;
        private GroupBox gConfiguracionTeclado;
        private ComboBox cboConvertirNoPesado;
        private Label lblConvertirNoPesado;
        private ComboBox cboOperacionSubtotal;
        private ComboBox cboSuma;
        private ComboBox cboResta;
        private Label lblOperacionSubtotal;
        private Label lblSuma;
        private Label lblResta;
        private ComboBox cboMultiplicacion;
        private ComboBox cboPrecioDirecto;
        private ComboBox cboPermitirPrecioLibre;
        private ComboBox cboFijarPrecio;
        private ComboBox cboDevolucionPeso;
        private Label lblDevolucionPeso;
        private Label lblMultiplicacion;
        private Label lblFijarPrecio;
        private Label lblPrecioDirecto;
        private Label lblPermitirPrecioLibre;
        private TabPage tab3_Ticket;
        private GroupBox gConfiguracionTicket;
        private ComboBox cboRedondeoTicket;
        private ComboBox cboLineasAnuladas;
        private Label lblRedondeoTicket;
        private Label lblLineasAnuladas;
        private ComboBox cboTipoTicketEtiqueta;
        private ComboBox cboIVATicket;
        private ComboBox cboDescuentoLinea;
        private Label lblTipoTicketEtiqueta;
        private Label lblIVATicket;
        private Label lblDescuentoLinea;
        private ComboBox cboDescuentoEnTotal;
        private ComboBox cboTaraTicket;
        private ComboBox cboCodigoTicket;
        private ComboBox cboNumeroCliente;
        private ComboBox cboCalculoCambio;
        private Label lblCalculoCambio;
        private Label lblDescuentoEnTotal;
        private Label lblNumeroCliente;
        private Label lblTaraTicket;
        private Label lblCodigoTicket;
        private TabPage tab4_Etiqueta;
        private GroupBox gConfiguracionEtiqueta;
        private ComboBox cboConfirmarEtiqueta;
        private Label lblConfirmarEtiqueta;
        private ComboBox cboPapelAdhesivo;
        private Label lblPapelAdhesivo;
        private ComboBox cboTextoGeneral;
        private Label lblTextoGeneral;
        private ComboBox cboAcumularEtiquetaje;
        private ComboBox cboCentrarTextos;
        private ComboBox cboEtiquetaPorPesada;
        private ComboBox cboPesajeAutomatico;
        private ComboBox cboUnArticulo;
        private Label lblUnArticulo;
        private Label lblAcumularEtiquetaje;
        private Label lblPesajeAutomatico;
        private Label lblCentrarTextos;
        private Label lblEtiquetaPorPesada;
        private TabPage tab5_Impresion;
        private GroupBox gConfiguracionImpresion;
        private Label lblImprimirTrazaTicket;
        private ComboBox cboImprimirTrazaTicket;
        private Label lblImprimirEAN5;
        private ComboBox cboImprimirEAN5;
        private ComboBox cboDestacarTexto;
        private Label lblDestacarTexto;
        private ComboBox cboCodBarrasSeccTalon;
        private Label lblCodBarrasSeccTalon;
        private ComboBox cboDosModosPago;
        private ComboBox cboReaperturaTicket;
        private ComboBox cboCopiaTicket;
        private ComboBox cboTalonCaja2;
        private ComboBox cboTalonCaja;
        private Label lblTalonCaja;
        private Label lblDosModosPago;
        private Label lblTalonCaja2;
        private Label lblReaperturaTicket;
        private Label lblCopiaTicket;
        private TabPage tab6_EAN;
        private GroupBox gConfiguracionEAN;
        private ComboBox cboCheksum;
        /// <summary>
        /// This is the only EAN text box that has a KeyPress handler of its own,
        /// txtCODE25_KeyPress, and it has no TextChanged handler.
        /// </summary>
        private TextBox txtCODE25;
        private Label lblChecksum;
        private Label lblCode25;
        /// <summary>
        /// Both EAN 13 boxes get their own TextChanged and KeyPress handlers. The ticket box's
        /// KeyPress handler is also reused by the two QR format boxes.
        /// </summary>
        private TextBox txtEAN13Etiqueta;
        private TextBox txtEAN13Ticket;
        private ComboBox cboLetrasSustitucionPre;
        private Label lblLetrasSustitucionPre;
        private ComboBox cboLecturaEAN128;
        private Label lblLecturaEAN128;
        private ComboBox cboModoVentaScanner;
        private Label lblModoVentaScanner;
        private ComboBox cboFtoEAN128;
        private Label lblFtoEAN128;
        private Label lblEAN13Etiqueta;
        private ComboBox cboFtoEAN13Etiqueta;
        private Label lblFtoEAN13Etiqueta;
        private ComboBox cboFtoEAN13Ticket;
        private ComboBox cboLineaInterpretacion;
        private ComboBox cboCodBarrasEtiqueta;
        private ComboBox cboCodBarrasTicket;
        private Label lblCodBarrasTicket;
        private Label lblEAN13Ticket;
        private Label lblCodBarrasEtiqueta;
        private Label lblFtoEAN13Ticket;
        private Label lblLineaInterpretacion;
        private TabPage tab6_15_CodigoQR;
        private GroupBox gConfiguracionQR;
        private ComboBox cboIncluirEnter;
        private Label lblIncluirEnter;
        private ComboBox cboIncluirInfoECI;
        private Label lblIncluirInfoECI;
        private ComboBox cboMascaraQR;
        private Label lblMascaraQR;
        private ComboBox cboTamanoImpresionQR;
        private Label lblTamanoImpresionQR;
        private ComboBox cboFormatoQREtiqueta;
        private Label lblFormatoQREtiqueta;
        /// <summary>
        /// This box shares txtEAN13Ticket_KeyPress with the EAN 13 ticket box and
        /// txtFtoQRLineasVenta. Changing that handler's key filtering changes what can be typed in
        /// all three, while each QR box keeps its own TextChanged handler.
        /// </summary>
        private TextBox txtFtoQRTotalesTicket;
        private TextBox txtFtoQRLineasVenta;
        private ComboBox cboQRTodosEANsArticulos;
        private ComboBox cboAlineacionQRTicket;
        private ComboBox cboQRFtoFijoTicket;
        private Label lblQRFtoFijoTicket;
        private Label lblQRTodosEANsArticulos;
        private Label lblAlineacionQRTicket;
        private Label lblFtoQRTotalesTicket;
        private Label lblFtoQRLineasVenta;
        private TabPage tab7_Varios;
        private GroupBox gConfiguracionVarios;
        private ComboBox cboControlStock;
        private Label lblControlStock;
        private ComboBox cboModoPublicidad;
        private Label lblModoPublicidad;
        private ComboBox cboCifrasReferencia;
        private Label lblCifrasReferencia;
        private ComboBox cboControlPesoLote;
        private Label lblControlPesoLote;
        /// <summary>
        /// MaxLength 2 caps this at two characters, and ctrlNumerico_KeyPress filters its keys, the
        /// same handler used by txeLimiteMayoristas.
        /// </summary>
        private TextBox txtClaseCargaScan;
        private ComboBox cboCabeceraLineaListado;
        private Label lblCabeceraLineaListado;
        private Label lblClaseCargaScan;
        private ComboBox cboMemoPesoCero;
        private ComboBox cboMemoImporteCero;
        private Label lblMemoPesoCero;
        private Label lblMemoImporteCero;
        private ComboBox cboTempCodigoArticulo;
        private ComboBox cboModoAuto;
        private ComboBox cboIncrementoPrecio;
        private Label lblTempCodigoArticulo;
        private Label lblModoAuto;
        private Label lblIncrementoPrecio;
        private ComboBox cboControlCajon;
        private ComboBox cboPublicidad;
        private ComboBox cboCaducidad;
        private ComboBox cboCifrasCodigo;
        private ComboBox cboUnidadesx1000;
        private Label lblUnidadesx1000;
        private Label lblControlCajon;
        private Label lblCifrasCodigo;
        private Label lblPublicidad;
        private Label lblCaducidad;
        private TabPage tab11_Display;
        private GroupBox gDisplay;
        /// <summary>
        /// The numeric mask #0 accepts whole numbers only. NullText 5 is just what the editor shows
        /// while its value is null, not a stored value, so code reading it must handle null rather
        /// than expect 5.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtIntervaloTiempo;
        private Label lblIntervaloDeTiempo;
        private TabPage tab9_Checkweigher;
        private GroupBox gCheckweigher;
        /// <summary>
        /// Both margins use the numeric mask #0.000, so an entry such as 0.125 fits while a fourth
        /// decimal place is not accepted.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txeMargenSup;
        private DevExpress.XtraEditors.TextEdit txeMargenInf;
        private Label lblMargenSup;
        private Label lblMargenInf;
        /// <summary>
        /// This is the only control on the checkweigher page with a handler.
        /// cboCheckweigher_SelectedValueChanged runs whenever the chosen item changes, including
        /// changes made from code.
        /// </summary>
        private ComboBox cboCheckweigher;
        private Label lblModoCheckweigher;
        private TabPage tab8_Datos;
        private GroupBox gDatos;
        /// <summary>
        /// The numeric mask here has no EditMask pattern, and key filtering comes from
        /// ctrlNumerico_KeyPress.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txeLimiteMayoristas;
        private Label lblMayoristas;
        /// <summary>
        /// MaxLength 2 with a design-time Text of 50, so the box shows 50 until other code replaces
        /// it. It has no key or change handler.
        /// </summary>
        private TextBox txtGrupo;
        private Label lblGrupo;
        private TabPage tab10_ParamImpresion;
        private GroupBox gContadorEtiquetas;
        /// <summary>
        /// Maximum 99 with the default Minimum of 0 gives a threshold of 0 to 99 percent. The
        /// control clamps typed values into that range when it validates, and
        /// nudUmbralAviso_KeyPress sees keys before that.
        /// </summary>
        private NumericUpDown nudUmbralAviso;
        private Label lblUsarSalidaCajonParaAvisos;
        private Label lblUmbralDeAviso;
        private ComboBox cboSalidaCajonAvisos;
        private ComboBox cboContadorYAviso;
        private Label lblUsarContadorYAvisos;
        private GroupBox gParametrosTicket;
        private Label lblTicketPorEtiquetadora;
        private Label lblFormatoTicket;
        private ComboBox cboTicketPorEtiquetadora;
        private ComboBox cboLineasFinTicket;
        private ComboBox cboFormatoTicket;
        private Label lblLineasFinTicket;
        private GroupBox gParametrosEtiqueta;
        private ComboBox cboEtiquetaAutoextensible;
        private Label lblEtiquetaAutoextensible;
        private Label lblImprimirTextoDesbordado;
        private Label lblEstiloTablaNutricional;
        private ComboBox cboImprimirTextoDesbordado;
        private ComboBox cboEstiloTablaNutricional;
        private ComboBox cboRetardoEtiqueta2;
        private Label lblRetardoEtiqueta2;
        /// <summary>
        /// Label format 2 forms rows 19 to 21 of the label parameters group, together with the
        /// second-label combo above it and the delay combo below it. Like format 1, it has its own
        /// TextChanged handler.
        /// </summary>
        private TextBox txtFormatoEtiquetaGlobal2;
        private Label lblFormatoEtiquetaGlobal2;
        private Label lblSegundaEtiqueta;
        private ComboBox cboSegundaEtiqueta;
        private TextBox txtFormatoEtiquetaGlobal1;
        private Label lblFormatoEtiquetaGlobal1;
        /// <summary>
        /// MaxLength 30 caps the configuration name at 30 characters.
        /// </summary>
        private TextBox txtNombreConfiguracion;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        /// <summary>
        /// Although declared last, this combo is placed in the printing group at y=349, as row 8
        /// between rows 7 and 10.
        /// </summary>
        private ComboBox cboEtiquetaConjuntoArticulos;
        private Label lblEtiquetaConjuntoArticulos;

        /// <summary>
        /// Layout is suspended on every container before children are added and resumed only
        /// afterwards. The DevExpress Properties objects and the NumericUpDown are wrapped in
        /// BeginInit/EndInit so their settings apply together. Each SetChildIndex(..., 0) moves a
        /// control to the front, so the last call wins: from front to back, the final order is
        /// chkEnvioAutom, lblTitulo, panelOperacion, lblOperacionRegistro, txtNombreConfiguracion,
        /// lblNombreConfiguracion, tabConfiguracion.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNombreConfiguracion = new System.Windows.Forms.Label();
            this.tabConfiguracion = new System.Windows.Forms.TabControl();
            this.tab1_PC = new System.Windows.Forms.TabPage();
            this.gConfiguracionPC = new System.Windows.Forms.GroupBox();
            this.lblEnviarMovStock = new System.Windows.Forms.Label();
            this.cboEnviarMovimientosStock = new System.Windows.Forms.ComboBox();
            this.cboRecibirParametrosImpresion = new System.Windows.Forms.ComboBox();
            this.lblRecibirParametrosImpresion = new System.Windows.Forms.Label();
            this.cboInformeComPC = new System.Windows.Forms.ComboBox();
            this.cboRegTicketPC = new System.Windows.Forms.ComboBox();
            this.cboMarcarMsgEtiqueta = new System.Windows.Forms.ComboBox();
            this.cboFinDia = new System.Windows.Forms.ComboBox();
            this.cboMovDia = new System.Windows.Forms.ComboBox();
            this.lblMovDia = new System.Windows.Forms.Label();
            this.lblInformeComPC = new System.Windows.Forms.Label();
            this.lblFinDia = new System.Windows.Forms.Label();
            this.lblRegTicketPC = new System.Windows.Forms.Label();
            this.lblMarcarMsgEtiqueta = new System.Windows.Forms.Label();
            this.tab2_Teclado = new System.Windows.Forms.TabPage();
            this.gConfiguracionTeclado = new System.Windows.Forms.GroupBox();
            this.cboConvertirNoPesado = new System.Windows.Forms.ComboBox();
            this.lblConvertirNoPesado = new System.Windows.Forms.Label();
            this.cboOperacionSubtotal = new System.Windows.Forms.ComboBox();
            this.cboSuma = new System.Windows.Forms.ComboBox();
            this.cboResta = new System.Windows.Forms.ComboBox();
            this.lblOperacionSubtotal = new System.Windows.Forms.Label();
            this.lblSuma = new System.Windows.Forms.Label();
            this.lblResta = new System.Windows.Forms.Label();
            this.cboMultiplicacion = new System.Windows.Forms.ComboBox();
            this.cboPrecioDirecto = new System.Windows.Forms.ComboBox();
            this.cboPermitirPrecioLibre = new System.Windows.Forms.ComboBox();
            this.cboFijarPrecio = new System.Windows.Forms.ComboBox();
            this.cboDevolucionPeso = new System.Windows.Forms.ComboBox();
            this.lblDevolucionPeso = new System.Windows.Forms.Label();
            this.lblMultiplicacion = new System.Windows.Forms.Label();
            this.lblFijarPrecio = new System.Windows.Forms.Label();
            this.lblPrecioDirecto = new System.Windows.Forms.Label();
            this.lblPermitirPrecioLibre = new System.Windows.Forms.Label();
            this.tab3_Ticket = new System.Windows.Forms.TabPage();
            this.gConfiguracionTicket = new System.Windows.Forms.GroupBox();
            this.cboRedondeoTicket = new System.Windows.Forms.ComboBox();
            this.cboLineasAnuladas = new System.Windows.Forms.ComboBox();
            this.lblRedondeoTicket = new System.Windows.Forms.Label();
            this.lblLineasAnuladas = new System.Windows.Forms.Label();
            this.cboTipoTicketEtiqueta = new System.Windows.Forms.ComboBox();
            this.cboIVATicket = new System.Windows.Forms.ComboBox();
            this.cboDescuentoLinea = new System.Windows.Forms.ComboBox();
            this.lblTipoTicketEtiqueta = new System.Windows.Forms.Label();
            this.lblIVATicket = new System.Windows.Forms.Label();
            this.lblDescuentoLinea = new System.Windows.Forms.Label();
            this.cboDescuentoEnTotal = new System.Windows.Forms.ComboBox();
            this.cboTaraTicket = new System.Windows.Forms.ComboBox();
            this.cboCodigoTicket = new System.Windows.Forms.ComboBox();
            this.cboNumeroCliente = new System.Windows.Forms.ComboBox();
            this.cboCalculoCambio = new System.Windows.Forms.ComboBox();
            this.lblCalculoCambio = new System.Windows.Forms.Label();
            this.lblDescuentoEnTotal = new System.Windows.Forms.Label();
            this.lblNumeroCliente = new System.Windows.Forms.Label();
            this.lblTaraTicket = new System.Windows.Forms.Label();
            this.lblCodigoTicket = new System.Windows.Forms.Label();
            this.tab4_Etiqueta = new System.Windows.Forms.TabPage();
            this.gConfiguracionEtiqueta = new System.Windows.Forms.GroupBox();
            this.cboConfirmarEtiqueta = new System.Windows.Forms.ComboBox();
            this.lblConfirmarEtiqueta = new System.Windows.Forms.Label();
            this.cboPapelAdhesivo = new System.Windows.Forms.ComboBox();
            this.lblPapelAdhesivo = new System.Windows.Forms.Label();
            this.cboTextoGeneral = new System.Windows.Forms.ComboBox();
            this.lblTextoGeneral = new System.Windows.Forms.Label();
            this.cboAcumularEtiquetaje = new System.Windows.Forms.ComboBox();
            this.cboCentrarTextos = new System.Windows.Forms.ComboBox();
            this.cboEtiquetaPorPesada = new System.Windows.Forms.ComboBox();
            this.cboPesajeAutomatico = new System.Windows.Forms.ComboBox();
            this.cboUnArticulo = new System.Windows.Forms.ComboBox();
            this.lblUnArticulo = new System.Windows.Forms.Label();
            this.lblAcumularEtiquetaje = new System.Windows.Forms.Label();
            this.lblPesajeAutomatico = new System.Windows.Forms.Label();
            this.lblCentrarTextos = new System.Windows.Forms.Label();
            this.lblEtiquetaPorPesada = new System.Windows.Forms.Label();
            this.tab5_Impresion = new System.Windows.Forms.TabPage();
            this.gConfiguracionImpresion = new System.Windows.Forms.GroupBox();
            this.lblImprimirTrazaTicket = new System.Windows.Forms.Label();
            this.cboImprimirTrazaTicket = new System.Windows.Forms.ComboBox();
            this.lblImprimirEAN5 = new System.Windows.Forms.Label();
            this.cboImprimirEAN5 = new System.Windows.Forms.ComboBox();
            this.cboDestacarTexto = new System.Windows.Forms.ComboBox();
            this.lblDestacarTexto = new System.Windows.Forms.Label();
            this.cboCodBarrasSeccTalon = new System.Windows.Forms.ComboBox();
            this.lblCodBarrasSeccTalon = new System.Windows.Forms.Label();
            this.cboDosModosPago = new System.Windows.Forms.ComboBox();
            this.cboReaperturaTicket = new System.Windows.Forms.ComboBox();
            this.cboCopiaTicket = new System.Windows.Forms.ComboBox();
            this.cboTalonCaja2 = new System.Windows.Forms.ComboBox();
            this.cboTalonCaja = new System.Windows.Forms.ComboBox();
            this.lblTalonCaja = new System.Windows.Forms.Label();
            this.lblDosModosPago = new System.Windows.Forms.Label();
            this.lblTalonCaja2 = new System.Windows.Forms.Label();
            this.lblReaperturaTicket = new System.Windows.Forms.Label();
            this.lblCopiaTicket = new System.Windows.Forms.Label();
            this.tab6_EAN = new System.Windows.Forms.TabPage();
            this.gConfiguracionEAN = new System.Windows.Forms.GroupBox();
            this.cboCheksum = new System.Windows.Forms.ComboBox();
            this.txtCODE25 = new System.Windows.Forms.TextBox();
            this.lblChecksum = new System.Windows.Forms.Label();
            this.lblCode25 = new System.Windows.Forms.Label();
            this.txtEAN13Etiqueta = new System.Windows.Forms.TextBox();
            this.txtEAN13Ticket = new System.Windows.Forms.TextBox();
            this.cboLetrasSustitucionPre = new System.Windows.Forms.ComboBox();
            this.lblLetrasSustitucionPre = new System.Windows.Forms.Label();
            this.cboLecturaEAN128 = new System.Windows.Forms.ComboBox();
            this.lblLecturaEAN128 = new System.Windows.Forms.Label();
            this.cboModoVentaScanner = new System.Windows.Forms.ComboBox();
            this.lblModoVentaScanner = new System.Windows.Forms.Label();
            this.cboFtoEAN128 = new System.Windows.Forms.ComboBox();
            this.lblFtoEAN128 = new System.Windows.Forms.Label();
            this.lblEAN13Etiqueta = new System.Windows.Forms.Label();
            this.cboFtoEAN13Etiqueta = new System.Windows.Forms.ComboBox();
            this.lblFtoEAN13Etiqueta = new System.Windows.Forms.Label();
            this.cboFtoEAN13Ticket = new System.Windows.Forms.ComboBox();
            this.cboLineaInterpretacion = new System.Windows.Forms.ComboBox();
            this.cboCodBarrasEtiqueta = new System.Windows.Forms.ComboBox();
            this.cboCodBarrasTicket = new System.Windows.Forms.ComboBox();
            this.lblCodBarrasTicket = new System.Windows.Forms.Label();
            this.lblEAN13Ticket = new System.Windows.Forms.Label();
            this.lblCodBarrasEtiqueta = new System.Windows.Forms.Label();
            this.lblFtoEAN13Ticket = new System.Windows.Forms.Label();
            this.lblLineaInterpretacion = new System.Windows.Forms.Label();
            this.tab6_15_CodigoQR = new System.Windows.Forms.TabPage();
            this.gConfiguracionQR = new System.Windows.Forms.GroupBox();
            this.cboIncluirEnter = new System.Windows.Forms.ComboBox();
            this.lblIncluirEnter = new System.Windows.Forms.Label();
            this.cboIncluirInfoECI = new System.Windows.Forms.ComboBox();
            this.lblIncluirInfoECI = new System.Windows.Forms.Label();
            this.cboMascaraQR = new System.Windows.Forms.ComboBox();
            this.lblMascaraQR = new System.Windows.Forms.Label();
            this.cboTamanoImpresionQR = new System.Windows.Forms.ComboBox();
            this.lblTamanoImpresionQR = new System.Windows.Forms.Label();
            this.cboFormatoQREtiqueta = new System.Windows.Forms.ComboBox();
            this.lblFormatoQREtiqueta = new System.Windows.Forms.Label();
            this.txtFtoQRTotalesTicket = new System.Windows.Forms.TextBox();
            this.txtFtoQRLineasVenta = new System.Windows.Forms.TextBox();
            this.cboQRTodosEANsArticulos = new System.Windows.Forms.ComboBox();
            this.cboAlineacionQRTicket = new System.Windows.Forms.ComboBox();
            this.cboQRFtoFijoTicket = new System.Windows.Forms.ComboBox();
            this.lblQRFtoFijoTicket = new System.Windows.Forms.Label();
            this.lblQRTodosEANsArticulos = new System.Windows.Forms.Label();
            this.lblAlineacionQRTicket = new System.Windows.Forms.Label();
            this.lblFtoQRTotalesTicket = new System.Windows.Forms.Label();
            this.lblFtoQRLineasVenta = new System.Windows.Forms.Label();
            this.tab7_Varios = new System.Windows.Forms.TabPage();
            this.gConfiguracionVarios = new System.Windows.Forms.GroupBox();
            this.cboControlStock = new System.Windows.Forms.ComboBox();
            this.lblControlStock = new System.Windows.Forms.Label();
            this.cboModoPublicidad = new System.Windows.Forms.ComboBox();
            this.lblModoPublicidad = new System.Windows.Forms.Label();
            this.cboCifrasReferencia = new System.Windows.Forms.ComboBox();
            this.lblCifrasReferencia = new System.Windows.Forms.Label();
            this.cboControlPesoLote = new System.Windows.Forms.ComboBox();
            this.lblControlPesoLote = new System.Windows.Forms.Label();
            this.txtClaseCargaScan = new System.Windows.Forms.TextBox();
            this.cboCabeceraLineaListado = new System.Windows.Forms.ComboBox();
            this.lblCabeceraLineaListado = new System.Windows.Forms.Label();
            this.lblClaseCargaScan = new System.Windows.Forms.Label();
            this.cboMemoPesoCero = new System.Windows.Forms.ComboBox();
            this.cboMemoImporteCero = new System.Windows.Forms.ComboBox();
            this.lblMemoPesoCero = new System.Windows.Forms.Label();
            this.lblMemoImporteCero = new System.Windows.Forms.Label();
            this.cboTempCodigoArticulo = new System.Windows.Forms.ComboBox();
            this.cboModoAuto = new System.Windows.Forms.ComboBox();
            this.cboIncrementoPrecio = new System.Windows.Forms.ComboBox();
            this.lblTempCodigoArticulo = new System.Windows.Forms.Label();
            this.lblModoAuto = new System.Windows.Forms.Label();
            this.lblIncrementoPrecio = new System.Windows.Forms.Label();
            this.cboControlCajon = new System.Windows.Forms.ComboBox();
            this.cboPublicidad = new System.Windows.Forms.ComboBox();
            this.cboCaducidad = new System.Windows.Forms.ComboBox();
            this.cboCifrasCodigo = new System.Windows.Forms.ComboBox();
            this.cboUnidadesx1000 = new System.Windows.Forms.ComboBox();
            this.lblUnidadesx1000 = new System.Windows.Forms.Label();
            this.lblControlCajon = new System.Windows.Forms.Label();
            this.lblCifrasCodigo = new System.Windows.Forms.Label();
            this.lblPublicidad = new System.Windows.Forms.Label();
            this.lblCaducidad = new System.Windows.Forms.Label();
            this.tab11_Display = new System.Windows.Forms.TabPage();
            this.gDisplay = new System.Windows.Forms.GroupBox();
            this.txtIntervaloTiempo = new DevExpress.XtraEditors.TextEdit();
            this.lblIntervaloDeTiempo = new System.Windows.Forms.Label();
            this.tab9_Checkweigher = new System.Windows.Forms.TabPage();
            this.gCheckweigher = new System.Windows.Forms.GroupBox();
            this.txeMargenSup = new DevExpress.XtraEditors.TextEdit();
            this.txeMargenInf = new DevExpress.XtraEditors.TextEdit();
            this.lblMargenSup = new System.Windows.Forms.Label();
            this.lblMargenInf = new System.Windows.Forms.Label();
            this.cboCheckweigher = new System.Windows.Forms.ComboBox();
            this.lblModoCheckweigher = new System.Windows.Forms.Label();
            this.tab8_Datos = new System.Windows.Forms.TabPage();
            this.gDatos = new System.Windows.Forms.GroupBox();
            this.txeLimiteMayoristas = new DevExpress.XtraEditors.TextEdit();
            this.lblMayoristas = new System.Windows.Forms.Label();
            this.txtGrupo = new System.Windows.Forms.TextBox();
            this.lblGrupo = new System.Windows.Forms.Label();
            this.tab10_ParamImpresion = new System.Windows.Forms.TabPage();
            this.gContadorEtiquetas = new System.Windows.Forms.GroupBox();
            this.nudUmbralAviso = new System.Windows.Forms.NumericUpDown();
            this.lblUsarSalidaCajonParaAvisos = new System.Windows.Forms.Label();
            this.lblUmbralDeAviso = new System.Windows.Forms.Label();
            this.cboSalidaCajonAvisos = new System.Windows.Forms.ComboBox();
            this.cboContadorYAviso = new System.Windows.Forms.ComboBox();
            this.lblUsarContadorYAvisos = new System.Windows.Forms.Label();
            this.gParametrosTicket = new System.Windows.Forms.GroupBox();
            this.lblTicketPorEtiquetadora = new System.Windows.Forms.Label();
            this.lblFormatoTicket = new System.Windows.Forms.Label();
            this.cboTicketPorEtiquetadora = new System.Windows.Forms.ComboBox();
            this.cboLineasFinTicket = new System.Windows.Forms.ComboBox();
            this.cboFormatoTicket = new System.Windows.Forms.ComboBox();
            this.lblLineasFinTicket = new System.Windows.Forms.Label();
            this.gParametrosEtiqueta = new System.Windows.Forms.GroupBox();
            this.cboEtiquetaAutoextensible = new System.Windows.Forms.ComboBox();
            this.lblEtiquetaAutoextensible = new System.Windows.Forms.Label();
            this.lblImprimirTextoDesbordado = new System.Windows.Forms.Label();
            this.lblEstiloTablaNutricional = new System.Windows.Forms.Label();
            this.cboImprimirTextoDesbordado = new System.Windows.Forms.ComboBox();
            this.cboEstiloTablaNutricional = new System.Windows.Forms.ComboBox();
            this.cboRetardoEtiqueta2 = new System.Windows.Forms.ComboBox();
            this.lblRetardoEtiqueta2 = new System.Windows.Forms.Label();
            this.txtFormatoEtiquetaGlobal2 = new System.Windows.Forms.TextBox();
            this.lblFormatoEtiquetaGlobal2 = new System.Windows.Forms.Label();
            this.lblSegundaEtiqueta = new System.Windows.Forms.Label();
            this.cboSegundaEtiqueta = new System.Windows.Forms.ComboBox();
            this.txtFormatoEtiquetaGlobal1 = new System.Windows.Forms.TextBox();
            this.lblFormatoEtiquetaGlobal1 = new System.Windows.Forms.Label();
            this.txtNombreConfiguracion = new System.Windows.Forms.TextBox();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.cboEtiquetaConjuntoArticulos = new System.Windows.Forms.ComboBox();
            this.lblEtiquetaConjuntoArticulos = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.tabConfiguracion.SuspendLayout();
            this.tab1_PC.SuspendLayout();
            this.gConfiguracionPC.SuspendLayout();
            this.tab2_Teclado.SuspendLayout();
            this.gConfiguracionTeclado.SuspendLayout();
            this.tab3_Ticket.SuspendLayout();
            this.gConfiguracionTicket.SuspendLayout();
            this.tab4_Etiqueta.SuspendLayout();
            this.gConfiguracionEtiqueta.SuspendLayout();
            this.tab5_Impresion.SuspendLayout();
            this.gConfiguracionImpresion.SuspendLayout();
            this.tab6_EAN.SuspendLayout();
            this.gConfiguracionEAN.SuspendLayout();
            this.tab6_15_CodigoQR.SuspendLayout();
            this.gConfiguracionQR.SuspendLayout();
            this.tab7_Varios.SuspendLayout();
            this.gConfiguracionVarios.SuspendLayout();
            this.tab11_Display.SuspendLayout();
            this.gDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntervaloTiempo.Properties)).BeginInit();
            this.tab9_Checkweigher.SuspendLayout();
            this.gCheckweigher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeMargenSup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeMargenInf.Properties)).BeginInit();
            this.tab8_Datos.SuspendLayout();
            this.gDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeLimiteMayoristas.Properties)).BeginInit();
            this.tab10_ParamImpresion.SuspendLayout();
            this.gContadorEtiquetas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUmbralAviso)).BeginInit();
            this.gParametrosTicket.SuspendLayout();
            this.gParametrosEtiqueta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(940, 46);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelOperacion.Location = new System.Drawing.Point(0, 706);
            this.panelOperacion.Size = new System.Drawing.Size(734, 41);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Location = new System.Drawing.Point(772, 76);
            this.lblOperacionRegistro.Size = new System.Drawing.Size(161, 19);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Location = new System.Drawing.Point(731, 72);
            // 
            // lblNombreConfiguracion
            // 
            this.lblNombreConfiguracion.AutoEllipsis = true;
            this.lblNombreConfiguracion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreConfiguracion.Location = new System.Drawing.Point(22, 71);
            this.lblNombreConfiguracion.Name = "lblNombreConfiguracion";
            this.lblNombreConfiguracion.Size = new System.Drawing.Size(259, 24);
            this.lblNombreConfiguracion.TabIndex = 63;
            this.lblNombreConfiguracion.Text = "Nombre configuración:";
            // 
            // tabConfiguracion
            // 
            this.tabConfiguracion.Controls.Add(this.tab1_PC);
            this.tabConfiguracion.Controls.Add(this.tab2_Teclado);
            this.tabConfiguracion.Controls.Add(this.tab3_Ticket);
            this.tabConfiguracion.Controls.Add(this.tab4_Etiqueta);
            this.tabConfiguracion.Controls.Add(this.tab5_Impresion);
            this.tabConfiguracion.Controls.Add(this.tab6_EAN);
            this.tabConfiguracion.Controls.Add(this.tab6_15_CodigoQR);
            this.tabConfiguracion.Controls.Add(this.tab7_Varios);
            this.tabConfiguracion.Controls.Add(this.tab11_Display);
            this.tabConfiguracion.Controls.Add(this.tab9_Checkweigher);
            this.tabConfiguracion.Controls.Add(this.tab8_Datos);
            this.tabConfiguracion.Controls.Add(this.tab10_ParamImpresion);
            this.tabConfiguracion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabConfiguracion.Location = new System.Drawing.Point(21, 111);
            this.tabConfiguracion.Name = "tabConfiguracion";
            this.tabConfiguracion.SelectedIndex = 0;
            this.tabConfiguracion.Size = new System.Drawing.Size(907, 590);
            this.tabConfiguracion.TabIndex = 1;
            // 
            // tab1_PC
            // 
            this.tab1_PC.AutoScroll = true;
            this.tab1_PC.BackColor = System.Drawing.Color.LightGray;
            this.tab1_PC.Controls.Add(this.gConfiguracionPC);
            this.tab1_PC.Location = new System.Drawing.Point(4, 33);
            this.tab1_PC.Name = "tab1_PC";
            this.tab1_PC.Padding = new System.Windows.Forms.Padding(3);
            this.tab1_PC.Size = new System.Drawing.Size(899, 553);
            this.tab1_PC.TabIndex = 0;
            this.tab1_PC.Text = "3.1 PC";
            // 
            // gConfiguracionPC
            // 
            this.gConfiguracionPC.Controls.Add(this.lblEnviarMovStock);
            this.gConfiguracionPC.Controls.Add(this.cboEnviarMovimientosStock);
            this.gConfiguracionPC.Controls.Add(this.cboRecibirParametrosImpresion);
            this.gConfiguracionPC.Controls.Add(this.lblRecibirParametrosImpresion);
            this.gConfiguracionPC.Controls.Add(this.cboInformeComPC);
            this.gConfiguracionPC.Controls.Add(this.cboRegTicketPC);
            this.gConfiguracionPC.Controls.Add(this.cboMarcarMsgEtiqueta);
            this.gConfiguracionPC.Controls.Add(this.cboFinDia);
            this.gConfiguracionPC.Controls.Add(this.cboMovDia);
            this.gConfiguracionPC.Controls.Add(this.lblMovDia);
            this.gConfiguracionPC.Controls.Add(this.lblInformeComPC);
            this.gConfiguracionPC.Controls.Add(this.lblFinDia);
            this.gConfiguracionPC.Controls.Add(this.lblRegTicketPC);
            this.gConfiguracionPC.Controls.Add(this.lblMarcarMsgEtiqueta);
            this.gConfiguracionPC.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gConfiguracionPC.Location = new System.Drawing.Point(20, 16);
            this.gConfiguracionPC.Name = "gConfiguracionPC";
            this.gConfiguracionPC.Size = new System.Drawing.Size(865, 348);
            this.gConfiguracionPC.TabIndex = 116;
            this.gConfiguracionPC.TabStop = false;
            this.gConfiguracionPC.Text = "Configuración con PC ";
            // 
            // lblEnviarMovStock
            // 
            this.lblEnviarMovStock.AutoEllipsis = true;
            this.lblEnviarMovStock.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnviarMovStock.Location = new System.Drawing.Point(34, 251);
            this.lblEnviarMovStock.Name = "lblEnviarMovStock";
            this.lblEnviarMovStock.Size = new System.Drawing.Size(416, 27);
            this.lblEnviarMovStock.TabIndex = 147;
            this.lblEnviarMovStock.Text = "7- Envio movimentos de stock";
            // 
            // cboEnviarMovimientosStock
            // 
            this.cboEnviarMovimientosStock.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEnviarMovimientosStock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEnviarMovimientosStock.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEnviarMovimientosStock.FormattingEnabled = true;
            this.cboEnviarMovimientosStock.Location = new System.Drawing.Point(456, 249);
            this.cboEnviarMovimientosStock.Name = "cboEnviarMovimientosStock";
            this.cboEnviarMovimientosStock.Size = new System.Drawing.Size(387, 30);
            this.cboEnviarMovimientosStock.TabIndex = 146;
            // 
            // cboRecibirParametrosImpresion
            // 
            this.cboRecibirParametrosImpresion.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboRecibirParametrosImpresion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRecibirParametrosImpresion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRecibirParametrosImpresion.FormattingEnabled = true;
            this.cboRecibirParametrosImpresion.Location = new System.Drawing.Point(456, 288);
            this.cboRecibirParametrosImpresion.Name = "cboRecibirParametrosImpresion";
            this.cboRecibirParametrosImpresion.Size = new System.Drawing.Size(387, 30);
            this.cboRecibirParametrosImpresion.TabIndex = 116;
            // 
            // lblRecibirParametrosImpresion
            // 
            this.lblRecibirParametrosImpresion.AutoEllipsis = true;
            this.lblRecibirParametrosImpresion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecibirParametrosImpresion.Location = new System.Drawing.Point(34, 291);
            this.lblRecibirParametrosImpresion.Name = "lblRecibirParametrosImpresion";
            this.lblRecibirParametrosImpresion.Size = new System.Drawing.Size(416, 26);
            this.lblRecibirParametrosImpresion.TabIndex = 117;
            this.lblRecibirParametrosImpresion.Text = "8- Recibir parámetros impresión:";
            // 
            // cboInformeComPC
            // 
            this.cboInformeComPC.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboInformeComPC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInformeComPC.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInformeComPC.FormattingEnabled = true;
            this.cboInformeComPC.Location = new System.Drawing.Point(456, 211);
            this.cboInformeComPC.Name = "cboInformeComPC";
            this.cboInformeComPC.Size = new System.Drawing.Size(387, 30);
            this.cboInformeComPC.TabIndex = 5;
            // 
            // cboRegTicketPC
            // 
            this.cboRegTicketPC.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboRegTicketPC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRegTicketPC.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRegTicketPC.FormattingEnabled = true;
            this.cboRegTicketPC.Location = new System.Drawing.Point(456, 168);
            this.cboRegTicketPC.Name = "cboRegTicketPC";
            this.cboRegTicketPC.Size = new System.Drawing.Size(387, 30);
            this.cboRegTicketPC.TabIndex = 4;
            // 
            // cboMarcarMsgEtiqueta
            // 
            this.cboMarcarMsgEtiqueta.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMarcarMsgEtiqueta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMarcarMsgEtiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMarcarMsgEtiqueta.FormattingEnabled = true;
            this.cboMarcarMsgEtiqueta.Location = new System.Drawing.Point(456, 125);
            this.cboMarcarMsgEtiqueta.Name = "cboMarcarMsgEtiqueta";
            this.cboMarcarMsgEtiqueta.Size = new System.Drawing.Size(387, 30);
            this.cboMarcarMsgEtiqueta.TabIndex = 3;
            // 
            // cboFinDia
            // 
            this.cboFinDia.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFinDia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFinDia.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFinDia.FormattingEnabled = true;
            this.cboFinDia.Location = new System.Drawing.Point(456, 82);
            this.cboFinDia.Name = "cboFinDia";
            this.cboFinDia.Size = new System.Drawing.Size(387, 30);
            this.cboFinDia.TabIndex = 2;
            // 
            // cboMovDia
            // 
            this.cboMovDia.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMovDia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMovDia.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMovDia.FormattingEnabled = true;
            this.cboMovDia.Location = new System.Drawing.Point(456, 39);
            this.cboMovDia.Name = "cboMovDia";
            this.cboMovDia.Size = new System.Drawing.Size(387, 30);
            this.cboMovDia.TabIndex = 1;
            // 
            // lblMovDia
            // 
            this.lblMovDia.AutoEllipsis = true;
            this.lblMovDia.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMovDia.Location = new System.Drawing.Point(34, 42);
            this.lblMovDia.Name = "lblMovDia";
            this.lblMovDia.Size = new System.Drawing.Size(416, 26);
            this.lblMovDia.TabIndex = 111;
            this.lblMovDia.Text = "1- Movimiento de día:";
            // 
            // lblInformeComPC
            // 
            this.lblInformeComPC.AutoEllipsis = true;
            this.lblInformeComPC.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInformeComPC.Location = new System.Drawing.Point(34, 214);
            this.lblInformeComPC.Name = "lblInformeComPC";
            this.lblInformeComPC.Size = new System.Drawing.Size(416, 26);
            this.lblInformeComPC.TabIndex = 115;
            this.lblInformeComPC.Text = "5- Informe comunicación con PC:";
            // 
            // lblFinDia
            // 
            this.lblFinDia.AutoEllipsis = true;
            this.lblFinDia.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinDia.Location = new System.Drawing.Point(34, 85);
            this.lblFinDia.Name = "lblFinDia";
            this.lblFinDia.Size = new System.Drawing.Size(416, 26);
            this.lblFinDia.TabIndex = 112;
            this.lblFinDia.Text = "2- Fin de día:";
            // 
            // lblRegTicketPC
            // 
            this.lblRegTicketPC.AutoEllipsis = true;
            this.lblRegTicketPC.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegTicketPC.Location = new System.Drawing.Point(34, 171);
            this.lblRegTicketPC.Name = "lblRegTicketPC";
            this.lblRegTicketPC.Size = new System.Drawing.Size(416, 26);
            this.lblRegTicketPC.TabIndex = 114;
            this.lblRegTicketPC.Text = "4- Registro envío tickets PC:";
            // 
            // lblMarcarMsgEtiqueta
            // 
            this.lblMarcarMsgEtiqueta.AutoEllipsis = true;
            this.lblMarcarMsgEtiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarcarMsgEtiqueta.Location = new System.Drawing.Point(34, 128);
            this.lblMarcarMsgEtiqueta.Name = "lblMarcarMsgEtiqueta";
            this.lblMarcarMsgEtiqueta.Size = new System.Drawing.Size(416, 26);
            this.lblMarcarMsgEtiqueta.TabIndex = 113;
            this.lblMarcarMsgEtiqueta.Text = "3- Marcar mensaje etiqueta PC:";
            // 
            // tab2_Teclado
            // 
            this.tab2_Teclado.AutoScroll = true;
            this.tab2_Teclado.BackColor = System.Drawing.Color.LightGray;
            this.tab2_Teclado.Controls.Add(this.gConfiguracionTeclado);
            this.tab2_Teclado.Location = new System.Drawing.Point(4, 33);
            this.tab2_Teclado.Name = "tab2_Teclado";
            this.tab2_Teclado.Padding = new System.Windows.Forms.Padding(3);
            this.tab2_Teclado.Size = new System.Drawing.Size(899, 553);
            this.tab2_Teclado.TabIndex = 1;
            this.tab2_Teclado.Text = "3.2 Teclado";
            // 
            // gConfiguracionTeclado
            // 
            this.gConfiguracionTeclado.Controls.Add(this.cboConvertirNoPesado);
            this.gConfiguracionTeclado.Controls.Add(this.lblConvertirNoPesado);
            this.gConfiguracionTeclado.Controls.Add(this.cboOperacionSubtotal);
            this.gConfiguracionTeclado.Controls.Add(this.cboSuma);
            this.gConfiguracionTeclado.Controls.Add(this.cboResta);
            this.gConfiguracionTeclado.Controls.Add(this.lblOperacionSubtotal);
            this.gConfiguracionTeclado.Controls.Add(this.lblSuma);
            this.gConfiguracionTeclado.Controls.Add(this.lblResta);
            this.gConfiguracionTeclado.Controls.Add(this.cboMultiplicacion);
            this.gConfiguracionTeclado.Controls.Add(this.cboPrecioDirecto);
            this.gConfiguracionTeclado.Controls.Add(this.cboPermitirPrecioLibre);
            this.gConfiguracionTeclado.Controls.Add(this.cboFijarPrecio);
            this.gConfiguracionTeclado.Controls.Add(this.cboDevolucionPeso);
            this.gConfiguracionTeclado.Controls.Add(this.lblDevolucionPeso);
            this.gConfiguracionTeclado.Controls.Add(this.lblMultiplicacion);
            this.gConfiguracionTeclado.Controls.Add(this.lblFijarPrecio);
            this.gConfiguracionTeclado.Controls.Add(this.lblPrecioDirecto);
            this.gConfiguracionTeclado.Controls.Add(this.lblPermitirPrecioLibre);
            this.gConfiguracionTeclado.Location = new System.Drawing.Point(20, 16);
            this.gConfiguracionTeclado.Name = "gConfiguracionTeclado";
            this.gConfiguracionTeclado.Size = new System.Drawing.Size(865, 483);
            this.gConfiguracionTeclado.TabIndex = 117;
            this.gConfiguracionTeclado.TabStop = false;
            this.gConfiguracionTeclado.Text = "Configuración Teclado";
            // 
            // cboConvertirNoPesado
            // 
            this.cboConvertirNoPesado.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboConvertirNoPesado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConvertirNoPesado.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboConvertirNoPesado.FormattingEnabled = true;
            this.cboConvertirNoPesado.Location = new System.Drawing.Point(456, 385);
            this.cboConvertirNoPesado.Name = "cboConvertirNoPesado";
            this.cboConvertirNoPesado.Size = new System.Drawing.Size(387, 30);
            this.cboConvertirNoPesado.TabIndex = 124;
            // 
            // lblConvertirNoPesado
            // 
            this.lblConvertirNoPesado.AutoEllipsis = true;
            this.lblConvertirNoPesado.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConvertirNoPesado.Location = new System.Drawing.Point(34, 388);
            this.lblConvertirNoPesado.Name = "lblConvertirNoPesado";
            this.lblConvertirNoPesado.Size = new System.Drawing.Size(416, 27);
            this.lblConvertirNoPesado.TabIndex = 125;
            this.lblConvertirNoPesado.Text = "10- Convertir a no pesado";
            // 
            // cboOperacionSubtotal
            // 
            this.cboOperacionSubtotal.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboOperacionSubtotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOperacionSubtotal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOperacionSubtotal.FormattingEnabled = true;
            this.cboOperacionSubtotal.Location = new System.Drawing.Point(456, 342);
            this.cboOperacionSubtotal.Name = "cboOperacionSubtotal";
            this.cboOperacionSubtotal.Size = new System.Drawing.Size(387, 30);
            this.cboOperacionSubtotal.TabIndex = 7;
            // 
            // cboSuma
            // 
            this.cboSuma.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSuma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSuma.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSuma.FormattingEnabled = true;
            this.cboSuma.Location = new System.Drawing.Point(456, 299);
            this.cboSuma.Name = "cboSuma";
            this.cboSuma.Size = new System.Drawing.Size(387, 30);
            this.cboSuma.TabIndex = 6;
            // 
            // cboResta
            // 
            this.cboResta.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboResta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboResta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboResta.FormattingEnabled = true;
            this.cboResta.Location = new System.Drawing.Point(456, 256);
            this.cboResta.Name = "cboResta";
            this.cboResta.Size = new System.Drawing.Size(387, 30);
            this.cboResta.TabIndex = 5;
            // 
            // lblOperacionSubtotal
            // 
            this.lblOperacionSubtotal.AutoEllipsis = true;
            this.lblOperacionSubtotal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperacionSubtotal.Location = new System.Drawing.Point(34, 345);
            this.lblOperacionSubtotal.Name = "lblOperacionSubtotal";
            this.lblOperacionSubtotal.Size = new System.Drawing.Size(416, 27);
            this.lblOperacionSubtotal.TabIndex = 123;
            this.lblOperacionSubtotal.Text = "8- Operación de subtotal:";
            // 
            // lblSuma
            // 
            this.lblSuma.AutoEllipsis = true;
            this.lblSuma.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSuma.Location = new System.Drawing.Point(34, 302);
            this.lblSuma.Name = "lblSuma";
            this.lblSuma.Size = new System.Drawing.Size(416, 27);
            this.lblSuma.TabIndex = 122;
            this.lblSuma.Text = "7- Suma:";
            // 
            // lblResta
            // 
            this.lblResta.AutoEllipsis = true;
            this.lblResta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResta.Location = new System.Drawing.Point(34, 259);
            this.lblResta.Name = "lblResta";
            this.lblResta.Size = new System.Drawing.Size(416, 27);
            this.lblResta.TabIndex = 121;
            this.lblResta.Text = "6- Resta:";
            // 
            // cboMultiplicacion
            // 
            this.cboMultiplicacion.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMultiplicacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMultiplicacion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMultiplicacion.FormattingEnabled = true;
            this.cboMultiplicacion.Location = new System.Drawing.Point(456, 213);
            this.cboMultiplicacion.Name = "cboMultiplicacion";
            this.cboMultiplicacion.Size = new System.Drawing.Size(387, 30);
            this.cboMultiplicacion.TabIndex = 4;
            // 
            // cboPrecioDirecto
            // 
            this.cboPrecioDirecto.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPrecioDirecto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrecioDirecto.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPrecioDirecto.FormattingEnabled = true;
            this.cboPrecioDirecto.Location = new System.Drawing.Point(456, 170);
            this.cboPrecioDirecto.Name = "cboPrecioDirecto";
            this.cboPrecioDirecto.Size = new System.Drawing.Size(387, 30);
            this.cboPrecioDirecto.TabIndex = 3;
            // 
            // cboPermitirPrecioLibre
            // 
            this.cboPermitirPrecioLibre.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPermitirPrecioLibre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPermitirPrecioLibre.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPermitirPrecioLibre.FormattingEnabled = true;
            this.cboPermitirPrecioLibre.Location = new System.Drawing.Point(456, 127);
            this.cboPermitirPrecioLibre.Name = "cboPermitirPrecioLibre";
            this.cboPermitirPrecioLibre.Size = new System.Drawing.Size(387, 30);
            this.cboPermitirPrecioLibre.TabIndex = 2;
            // 
            // cboFijarPrecio
            // 
            this.cboFijarPrecio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFijarPrecio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFijarPrecio.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFijarPrecio.FormattingEnabled = true;
            this.cboFijarPrecio.Location = new System.Drawing.Point(456, 84);
            this.cboFijarPrecio.Name = "cboFijarPrecio";
            this.cboFijarPrecio.Size = new System.Drawing.Size(387, 30);
            this.cboFijarPrecio.TabIndex = 1;
            // 
            // cboDevolucionPeso
            // 
            this.cboDevolucionPeso.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDevolucionPeso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDevolucionPeso.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDevolucionPeso.FormattingEnabled = true;
            this.cboDevolucionPeso.Location = new System.Drawing.Point(456, 41);
            this.cboDevolucionPeso.Name = "cboDevolucionPeso";
            this.cboDevolucionPeso.Size = new System.Drawing.Size(387, 30);
            this.cboDevolucionPeso.TabIndex = 0;
            // 
            // lblDevolucionPeso
            // 
            this.lblDevolucionPeso.AutoEllipsis = true;
            this.lblDevolucionPeso.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDevolucionPeso.Location = new System.Drawing.Point(34, 44);
            this.lblDevolucionPeso.Name = "lblDevolucionPeso";
            this.lblDevolucionPeso.Size = new System.Drawing.Size(416, 27);
            this.lblDevolucionPeso.TabIndex = 111;
            this.lblDevolucionPeso.Text = "1- Devolución de peso:";
            // 
            // lblMultiplicacion
            // 
            this.lblMultiplicacion.AutoEllipsis = true;
            this.lblMultiplicacion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMultiplicacion.Location = new System.Drawing.Point(34, 216);
            this.lblMultiplicacion.Name = "lblMultiplicacion";
            this.lblMultiplicacion.Size = new System.Drawing.Size(416, 27);
            this.lblMultiplicacion.TabIndex = 115;
            this.lblMultiplicacion.Text = "5- Multiplicación:";
            // 
            // lblFijarPrecio
            // 
            this.lblFijarPrecio.AutoEllipsis = true;
            this.lblFijarPrecio.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFijarPrecio.Location = new System.Drawing.Point(34, 87);
            this.lblFijarPrecio.Name = "lblFijarPrecio";
            this.lblFijarPrecio.Size = new System.Drawing.Size(416, 27);
            this.lblFijarPrecio.TabIndex = 112;
            this.lblFijarPrecio.Text = "2- Fijar precio:";
            // 
            // lblPrecioDirecto
            // 
            this.lblPrecioDirecto.AutoEllipsis = true;
            this.lblPrecioDirecto.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrecioDirecto.Location = new System.Drawing.Point(34, 173);
            this.lblPrecioDirecto.Name = "lblPrecioDirecto";
            this.lblPrecioDirecto.Size = new System.Drawing.Size(416, 27);
            this.lblPrecioDirecto.TabIndex = 114;
            this.lblPrecioDirecto.Text = "4- Precio directo:";
            // 
            // lblPermitirPrecioLibre
            // 
            this.lblPermitirPrecioLibre.AutoEllipsis = true;
            this.lblPermitirPrecioLibre.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPermitirPrecioLibre.Location = new System.Drawing.Point(34, 130);
            this.lblPermitirPrecioLibre.Name = "lblPermitirPrecioLibre";
            this.lblPermitirPrecioLibre.Size = new System.Drawing.Size(416, 27);
            this.lblPermitirPrecioLibre.TabIndex = 113;
            this.lblPermitirPrecioLibre.Text = "3- Permitir precio libre:";
            // 
            // tab3_Ticket
            // 
            this.tab3_Ticket.BackColor = System.Drawing.Color.LightGray;
            this.tab3_Ticket.Controls.Add(this.gConfiguracionTicket);
            this.tab3_Ticket.Location = new System.Drawing.Point(4, 33);
            this.tab3_Ticket.Name = "tab3_Ticket";
            this.tab3_Ticket.Size = new System.Drawing.Size(899, 553);
            this.tab3_Ticket.TabIndex = 2;
            this.tab3_Ticket.Text = "3.3 Ticket";
            // 
            // gConfiguracionTicket
            // 
            this.gConfiguracionTicket.Controls.Add(this.cboRedondeoTicket);
            this.gConfiguracionTicket.Controls.Add(this.cboLineasAnuladas);
            this.gConfiguracionTicket.Controls.Add(this.lblRedondeoTicket);
            this.gConfiguracionTicket.Controls.Add(this.lblLineasAnuladas);
            this.gConfiguracionTicket.Controls.Add(this.cboTipoTicketEtiqueta);
            this.gConfiguracionTicket.Controls.Add(this.cboIVATicket);
            this.gConfiguracionTicket.Controls.Add(this.cboDescuentoLinea);
            this.gConfiguracionTicket.Controls.Add(this.lblTipoTicketEtiqueta);
            this.gConfiguracionTicket.Controls.Add(this.lblIVATicket);
            this.gConfiguracionTicket.Controls.Add(this.lblDescuentoLinea);
            this.gConfiguracionTicket.Controls.Add(this.cboDescuentoEnTotal);
            this.gConfiguracionTicket.Controls.Add(this.cboTaraTicket);
            this.gConfiguracionTicket.Controls.Add(this.cboCodigoTicket);
            this.gConfiguracionTicket.Controls.Add(this.cboNumeroCliente);
            this.gConfiguracionTicket.Controls.Add(this.cboCalculoCambio);
            this.gConfiguracionTicket.Controls.Add(this.lblCalculoCambio);
            this.gConfiguracionTicket.Controls.Add(this.lblDescuentoEnTotal);
            this.gConfiguracionTicket.Controls.Add(this.lblNumeroCliente);
            this.gConfiguracionTicket.Controls.Add(this.lblTaraTicket);
            this.gConfiguracionTicket.Controls.Add(this.lblCodigoTicket);
            this.gConfiguracionTicket.Location = new System.Drawing.Point(20, 16);
            this.gConfiguracionTicket.Name = "gConfiguracionTicket";
            this.gConfiguracionTicket.Size = new System.Drawing.Size(865, 505);
            this.gConfiguracionTicket.TabIndex = 0;
            this.gConfiguracionTicket.TabStop = false;
            this.gConfiguracionTicket.Text = "Configuración Ticket";
            // 
            // cboRedondeoTicket
            // 
            this.cboRedondeoTicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboRedondeoTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRedondeoTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRedondeoTicket.FormattingEnabled = true;
            this.cboRedondeoTicket.Location = new System.Drawing.Point(456, 410);
            this.cboRedondeoTicket.Name = "cboRedondeoTicket";
            this.cboRedondeoTicket.Size = new System.Drawing.Size(387, 30);
            this.cboRedondeoTicket.TabIndex = 9;
            // 
            // cboLineasAnuladas
            // 
            this.cboLineasAnuladas.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLineasAnuladas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLineasAnuladas.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLineasAnuladas.FormattingEnabled = true;
            this.cboLineasAnuladas.Location = new System.Drawing.Point(456, 369);
            this.cboLineasAnuladas.Name = "cboLineasAnuladas";
            this.cboLineasAnuladas.Size = new System.Drawing.Size(387, 30);
            this.cboLineasAnuladas.TabIndex = 8;
            // 
            // lblRedondeoTicket
            // 
            this.lblRedondeoTicket.AutoEllipsis = true;
            this.lblRedondeoTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRedondeoTicket.Location = new System.Drawing.Point(34, 413);
            this.lblRedondeoTicket.Name = "lblRedondeoTicket";
            this.lblRedondeoTicket.Size = new System.Drawing.Size(416, 27);
            this.lblRedondeoTicket.TabIndex = 128;
            this.lblRedondeoTicket.Text = "10- Redondeo ticket:";
            // 
            // lblLineasAnuladas
            // 
            this.lblLineasAnuladas.AutoEllipsis = true;
            this.lblLineasAnuladas.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineasAnuladas.Location = new System.Drawing.Point(34, 372);
            this.lblLineasAnuladas.Name = "lblLineasAnuladas";
            this.lblLineasAnuladas.Size = new System.Drawing.Size(416, 27);
            this.lblLineasAnuladas.TabIndex = 127;
            this.lblLineasAnuladas.Text = "9- Líneas anuladas:";
            // 
            // cboTipoTicketEtiqueta
            // 
            this.cboTipoTicketEtiqueta.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTipoTicketEtiqueta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoTicketEtiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTipoTicketEtiqueta.FormattingEnabled = true;
            this.cboTipoTicketEtiqueta.Location = new System.Drawing.Point(456, 328);
            this.cboTipoTicketEtiqueta.Name = "cboTipoTicketEtiqueta";
            this.cboTipoTicketEtiqueta.Size = new System.Drawing.Size(387, 30);
            this.cboTipoTicketEtiqueta.TabIndex = 7;
            // 
            // cboIVATicket
            // 
            this.cboIVATicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboIVATicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIVATicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboIVATicket.FormattingEnabled = true;
            this.cboIVATicket.Location = new System.Drawing.Point(456, 287);
            this.cboIVATicket.Name = "cboIVATicket";
            this.cboIVATicket.Size = new System.Drawing.Size(387, 30);
            this.cboIVATicket.TabIndex = 6;
            // 
            // cboDescuentoLinea
            // 
            this.cboDescuentoLinea.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDescuentoLinea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDescuentoLinea.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDescuentoLinea.FormattingEnabled = true;
            this.cboDescuentoLinea.Location = new System.Drawing.Point(456, 246);
            this.cboDescuentoLinea.Name = "cboDescuentoLinea";
            this.cboDescuentoLinea.Size = new System.Drawing.Size(387, 30);
            this.cboDescuentoLinea.TabIndex = 5;
            // 
            // lblTipoTicketEtiqueta
            // 
            this.lblTipoTicketEtiqueta.AutoEllipsis = true;
            this.lblTipoTicketEtiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoTicketEtiqueta.Location = new System.Drawing.Point(34, 331);
            this.lblTipoTicketEtiqueta.Name = "lblTipoTicketEtiqueta";
            this.lblTipoTicketEtiqueta.Size = new System.Drawing.Size(416, 27);
            this.lblTipoTicketEtiqueta.TabIndex = 123;
            this.lblTipoTicketEtiqueta.Text = "8- Tipo de ticket y etiqueta:";
            // 
            // lblIVATicket
            // 
            this.lblIVATicket.AutoEllipsis = true;
            this.lblIVATicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIVATicket.Location = new System.Drawing.Point(34, 290);
            this.lblIVATicket.Name = "lblIVATicket";
            this.lblIVATicket.Size = new System.Drawing.Size(416, 27);
            this.lblIVATicket.TabIndex = 122;
            this.lblIVATicket.Text = "7- IVA en ticket:";
            // 
            // lblDescuentoLinea
            // 
            this.lblDescuentoLinea.AutoEllipsis = true;
            this.lblDescuentoLinea.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescuentoLinea.Location = new System.Drawing.Point(34, 249);
            this.lblDescuentoLinea.Name = "lblDescuentoLinea";
            this.lblDescuentoLinea.Size = new System.Drawing.Size(416, 27);
            this.lblDescuentoLinea.TabIndex = 121;
            this.lblDescuentoLinea.Text = "6- Descuento en línea:";
            // 
            // cboDescuentoEnTotal
            // 
            this.cboDescuentoEnTotal.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDescuentoEnTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDescuentoEnTotal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDescuentoEnTotal.FormattingEnabled = true;
            this.cboDescuentoEnTotal.Location = new System.Drawing.Point(456, 205);
            this.cboDescuentoEnTotal.Name = "cboDescuentoEnTotal";
            this.cboDescuentoEnTotal.Size = new System.Drawing.Size(387, 30);
            this.cboDescuentoEnTotal.TabIndex = 4;
            // 
            // cboTaraTicket
            // 
            this.cboTaraTicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTaraTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTaraTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTaraTicket.FormattingEnabled = true;
            this.cboTaraTicket.Location = new System.Drawing.Point(456, 164);
            this.cboTaraTicket.Name = "cboTaraTicket";
            this.cboTaraTicket.Size = new System.Drawing.Size(387, 30);
            this.cboTaraTicket.TabIndex = 3;
            // 
            // cboCodigoTicket
            // 
            this.cboCodigoTicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCodigoTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCodigoTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCodigoTicket.FormattingEnabled = true;
            this.cboCodigoTicket.Location = new System.Drawing.Point(456, 123);
            this.cboCodigoTicket.Name = "cboCodigoTicket";
            this.cboCodigoTicket.Size = new System.Drawing.Size(387, 30);
            this.cboCodigoTicket.TabIndex = 2;
            // 
            // cboNumeroCliente
            // 
            this.cboNumeroCliente.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboNumeroCliente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNumeroCliente.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboNumeroCliente.FormattingEnabled = true;
            this.cboNumeroCliente.Location = new System.Drawing.Point(456, 82);
            this.cboNumeroCliente.Name = "cboNumeroCliente";
            this.cboNumeroCliente.Size = new System.Drawing.Size(387, 30);
            this.cboNumeroCliente.TabIndex = 1;
            // 
            // cboCalculoCambio
            // 
            this.cboCalculoCambio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCalculoCambio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalculoCambio.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCalculoCambio.FormattingEnabled = true;
            this.cboCalculoCambio.Location = new System.Drawing.Point(456, 41);
            this.cboCalculoCambio.Name = "cboCalculoCambio";
            this.cboCalculoCambio.Size = new System.Drawing.Size(387, 30);
            this.cboCalculoCambio.TabIndex = 0;
            // 
            // lblCalculoCambio
            // 
            this.lblCalculoCambio.AutoEllipsis = true;
            this.lblCalculoCambio.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalculoCambio.Location = new System.Drawing.Point(34, 44);
            this.lblCalculoCambio.Name = "lblCalculoCambio";
            this.lblCalculoCambio.Size = new System.Drawing.Size(416, 27);
            this.lblCalculoCambio.TabIndex = 111;
            this.lblCalculoCambio.Text = "1- Cálculo de cambio:";
            // 
            // lblDescuentoEnTotal
            // 
            this.lblDescuentoEnTotal.AutoEllipsis = true;
            this.lblDescuentoEnTotal.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescuentoEnTotal.Location = new System.Drawing.Point(34, 208);
            this.lblDescuentoEnTotal.Name = "lblDescuentoEnTotal";
            this.lblDescuentoEnTotal.Size = new System.Drawing.Size(416, 27);
            this.lblDescuentoEnTotal.TabIndex = 115;
            this.lblDescuentoEnTotal.Text = "5- Descuento en el total:";
            // 
            // lblNumeroCliente
            // 
            this.lblNumeroCliente.AutoEllipsis = true;
            this.lblNumeroCliente.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroCliente.Location = new System.Drawing.Point(34, 85);
            this.lblNumeroCliente.Name = "lblNumeroCliente";
            this.lblNumeroCliente.Size = new System.Drawing.Size(416, 27);
            this.lblNumeroCliente.TabIndex = 112;
            this.lblNumeroCliente.Text = "2- Número de cliente:";
            // 
            // lblTaraTicket
            // 
            this.lblTaraTicket.AutoEllipsis = true;
            this.lblTaraTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaraTicket.Location = new System.Drawing.Point(34, 167);
            this.lblTaraTicket.Name = "lblTaraTicket";
            this.lblTaraTicket.Size = new System.Drawing.Size(416, 27);
            this.lblTaraTicket.TabIndex = 114;
            this.lblTaraTicket.Text = "4- Tara en el ticket:";
            // 
            // lblCodigoTicket
            // 
            this.lblCodigoTicket.AutoEllipsis = true;
            this.lblCodigoTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoTicket.Location = new System.Drawing.Point(34, 126);
            this.lblCodigoTicket.Name = "lblCodigoTicket";
            this.lblCodigoTicket.Size = new System.Drawing.Size(416, 27);
            this.lblCodigoTicket.TabIndex = 113;
            this.lblCodigoTicket.Text = "3- Código en ticket:";
            // 
            // tab4_Etiqueta
            // 
            this.tab4_Etiqueta.BackColor = System.Drawing.Color.LightGray;
            this.tab4_Etiqueta.Controls.Add(this.gConfiguracionEtiqueta);
            this.tab4_Etiqueta.Location = new System.Drawing.Point(4, 33);
            this.tab4_Etiqueta.Name = "tab4_Etiqueta";
            this.tab4_Etiqueta.Size = new System.Drawing.Size(899, 553);
            this.tab4_Etiqueta.TabIndex = 3;
            this.tab4_Etiqueta.Text = "3.4 Etiqueta";
            // 
            // gConfiguracionEtiqueta
            // 
            this.gConfiguracionEtiqueta.Controls.Add(this.cboConfirmarEtiqueta);
            this.gConfiguracionEtiqueta.Controls.Add(this.lblConfirmarEtiqueta);
            this.gConfiguracionEtiqueta.Controls.Add(this.cboPapelAdhesivo);
            this.gConfiguracionEtiqueta.Controls.Add(this.lblPapelAdhesivo);
            this.gConfiguracionEtiqueta.Controls.Add(this.cboTextoGeneral);
            this.gConfiguracionEtiqueta.Controls.Add(this.lblTextoGeneral);
            this.gConfiguracionEtiqueta.Controls.Add(this.cboAcumularEtiquetaje);
            this.gConfiguracionEtiqueta.Controls.Add(this.cboCentrarTextos);
            this.gConfiguracionEtiqueta.Controls.Add(this.cboEtiquetaPorPesada);
            this.gConfiguracionEtiqueta.Controls.Add(this.cboPesajeAutomatico);
            this.gConfiguracionEtiqueta.Controls.Add(this.cboUnArticulo);
            this.gConfiguracionEtiqueta.Controls.Add(this.lblUnArticulo);
            this.gConfiguracionEtiqueta.Controls.Add(this.lblAcumularEtiquetaje);
            this.gConfiguracionEtiqueta.Controls.Add(this.lblPesajeAutomatico);
            this.gConfiguracionEtiqueta.Controls.Add(this.lblCentrarTextos);
            this.gConfiguracionEtiqueta.Controls.Add(this.lblEtiquetaPorPesada);
            this.gConfiguracionEtiqueta.Location = new System.Drawing.Point(20, 16);
            this.gConfiguracionEtiqueta.Name = "gConfiguracionEtiqueta";
            this.gConfiguracionEtiqueta.Size = new System.Drawing.Size(865, 495);
            this.gConfiguracionEtiqueta.TabIndex = 119;
            this.gConfiguracionEtiqueta.TabStop = false;
            this.gConfiguracionEtiqueta.Text = "Configuración Etiqueta";
            // 
            // cboConfirmarEtiqueta
            // 
            this.cboConfirmarEtiqueta.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboConfirmarEtiqueta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConfirmarEtiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboConfirmarEtiqueta.FormattingEnabled = true;
            this.cboConfirmarEtiqueta.Location = new System.Drawing.Point(456, 305);
            this.cboConfirmarEtiqueta.Name = "cboConfirmarEtiqueta";
            this.cboConfirmarEtiqueta.Size = new System.Drawing.Size(387, 30);
            this.cboConfirmarEtiqueta.TabIndex = 126;
            // 
            // lblConfirmarEtiqueta
            // 
            this.lblConfirmarEtiqueta.AutoEllipsis = true;
            this.lblConfirmarEtiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfirmarEtiqueta.Location = new System.Drawing.Point(34, 307);
            this.lblConfirmarEtiqueta.Name = "lblConfirmarEtiqueta";
            this.lblConfirmarEtiqueta.Size = new System.Drawing.Size(416, 27);
            this.lblConfirmarEtiqueta.TabIndex = 127;
            this.lblConfirmarEtiqueta.Text = "8- Confirmar Etiqueta:";
            // 
            // cboPapelAdhesivo
            // 
            this.cboPapelAdhesivo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPapelAdhesivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPapelAdhesivo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPapelAdhesivo.FormattingEnabled = true;
            this.cboPapelAdhesivo.Location = new System.Drawing.Point(456, 79);
            this.cboPapelAdhesivo.Name = "cboPapelAdhesivo";
            this.cboPapelAdhesivo.Size = new System.Drawing.Size(387, 30);
            this.cboPapelAdhesivo.TabIndex = 1;
            // 
            // lblPapelAdhesivo
            // 
            this.lblPapelAdhesivo.AutoEllipsis = true;
            this.lblPapelAdhesivo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPapelAdhesivo.Location = new System.Drawing.Point(34, 81);
            this.lblPapelAdhesivo.Name = "lblPapelAdhesivo";
            this.lblPapelAdhesivo.Size = new System.Drawing.Size(416, 27);
            this.lblPapelAdhesivo.TabIndex = 125;
            this.lblPapelAdhesivo.Text = "2- Papel adhesivo:";
            // 
            // cboTextoGeneral
            // 
            this.cboTextoGeneral.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTextoGeneral.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTextoGeneral.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTextoGeneral.FormattingEnabled = true;
            this.cboTextoGeneral.Location = new System.Drawing.Point(456, 269);
            this.cboTextoGeneral.Name = "cboTextoGeneral";
            this.cboTextoGeneral.Size = new System.Drawing.Size(387, 30);
            this.cboTextoGeneral.TabIndex = 6;
            // 
            // lblTextoGeneral
            // 
            this.lblTextoGeneral.AutoEllipsis = true;
            this.lblTextoGeneral.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextoGeneral.Location = new System.Drawing.Point(34, 271);
            this.lblTextoGeneral.Name = "lblTextoGeneral";
            this.lblTextoGeneral.Size = new System.Drawing.Size(416, 27);
            this.lblTextoGeneral.TabIndex = 121;
            this.lblTextoGeneral.Text = "7- Texto general:";
            // 
            // cboAcumularEtiquetaje
            // 
            this.cboAcumularEtiquetaje.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAcumularEtiquetaje.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAcumularEtiquetaje.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAcumularEtiquetaje.FormattingEnabled = true;
            this.cboAcumularEtiquetaje.Location = new System.Drawing.Point(456, 231);
            this.cboAcumularEtiquetaje.Name = "cboAcumularEtiquetaje";
            this.cboAcumularEtiquetaje.Size = new System.Drawing.Size(387, 30);
            this.cboAcumularEtiquetaje.TabIndex = 5;
            // 
            // cboCentrarTextos
            // 
            this.cboCentrarTextos.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCentrarTextos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCentrarTextos.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCentrarTextos.FormattingEnabled = true;
            this.cboCentrarTextos.Location = new System.Drawing.Point(456, 193);
            this.cboCentrarTextos.Name = "cboCentrarTextos";
            this.cboCentrarTextos.Size = new System.Drawing.Size(387, 30);
            this.cboCentrarTextos.TabIndex = 4;
            // 
            // cboEtiquetaPorPesada
            // 
            this.cboEtiquetaPorPesada.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEtiquetaPorPesada.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEtiquetaPorPesada.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEtiquetaPorPesada.FormattingEnabled = true;
            this.cboEtiquetaPorPesada.Location = new System.Drawing.Point(456, 155);
            this.cboEtiquetaPorPesada.Name = "cboEtiquetaPorPesada";
            this.cboEtiquetaPorPesada.Size = new System.Drawing.Size(387, 30);
            this.cboEtiquetaPorPesada.TabIndex = 3;
            // 
            // cboPesajeAutomatico
            // 
            this.cboPesajeAutomatico.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPesajeAutomatico.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPesajeAutomatico.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPesajeAutomatico.FormattingEnabled = true;
            this.cboPesajeAutomatico.Location = new System.Drawing.Point(456, 117);
            this.cboPesajeAutomatico.Name = "cboPesajeAutomatico";
            this.cboPesajeAutomatico.Size = new System.Drawing.Size(387, 30);
            this.cboPesajeAutomatico.TabIndex = 2;
            // 
            // cboUnArticulo
            // 
            this.cboUnArticulo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUnArticulo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnArticulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUnArticulo.FormattingEnabled = true;
            this.cboUnArticulo.Location = new System.Drawing.Point(456, 41);
            this.cboUnArticulo.Name = "cboUnArticulo";
            this.cboUnArticulo.Size = new System.Drawing.Size(387, 30);
            this.cboUnArticulo.TabIndex = 0;
            // 
            // lblUnArticulo
            // 
            this.lblUnArticulo.AutoEllipsis = true;
            this.lblUnArticulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnArticulo.Location = new System.Drawing.Point(34, 43);
            this.lblUnArticulo.Name = "lblUnArticulo";
            this.lblUnArticulo.Size = new System.Drawing.Size(416, 27);
            this.lblUnArticulo.TabIndex = 111;
            this.lblUnArticulo.Text = "1- Un artículo:";
            // 
            // lblAcumularEtiquetaje
            // 
            this.lblAcumularEtiquetaje.AutoEllipsis = true;
            this.lblAcumularEtiquetaje.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcumularEtiquetaje.Location = new System.Drawing.Point(34, 233);
            this.lblAcumularEtiquetaje.Name = "lblAcumularEtiquetaje";
            this.lblAcumularEtiquetaje.Size = new System.Drawing.Size(416, 27);
            this.lblAcumularEtiquetaje.TabIndex = 115;
            this.lblAcumularEtiquetaje.Text = "6- Acumular etiquetaje:";
            // 
            // lblPesajeAutomatico
            // 
            this.lblPesajeAutomatico.AutoEllipsis = true;
            this.lblPesajeAutomatico.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPesajeAutomatico.Location = new System.Drawing.Point(34, 119);
            this.lblPesajeAutomatico.Name = "lblPesajeAutomatico";
            this.lblPesajeAutomatico.Size = new System.Drawing.Size(416, 27);
            this.lblPesajeAutomatico.TabIndex = 112;
            this.lblPesajeAutomatico.Text = "3- Pesaje automático:";
            // 
            // lblCentrarTextos
            // 
            this.lblCentrarTextos.AutoEllipsis = true;
            this.lblCentrarTextos.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCentrarTextos.Location = new System.Drawing.Point(34, 195);
            this.lblCentrarTextos.Name = "lblCentrarTextos";
            this.lblCentrarTextos.Size = new System.Drawing.Size(416, 27);
            this.lblCentrarTextos.TabIndex = 114;
            this.lblCentrarTextos.Text = "5- Centrar textos:";
            // 
            // lblEtiquetaPorPesada
            // 
            this.lblEtiquetaPorPesada.AutoEllipsis = true;
            this.lblEtiquetaPorPesada.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEtiquetaPorPesada.Location = new System.Drawing.Point(34, 157);
            this.lblEtiquetaPorPesada.Name = "lblEtiquetaPorPesada";
            this.lblEtiquetaPorPesada.Size = new System.Drawing.Size(416, 27);
            this.lblEtiquetaPorPesada.TabIndex = 113;
            this.lblEtiquetaPorPesada.Text = "4- Etiqueta por pesada:";
            // 
            // tab5_Impresion
            // 
            this.tab5_Impresion.BackColor = System.Drawing.Color.LightGray;
            this.tab5_Impresion.Controls.Add(this.gConfiguracionImpresion);
            this.tab5_Impresion.Location = new System.Drawing.Point(4, 33);
            this.tab5_Impresion.Name = "tab5_Impresion";
            this.tab5_Impresion.Size = new System.Drawing.Size(899, 553);
            this.tab5_Impresion.TabIndex = 4;
            this.tab5_Impresion.Text = "3.5 Impresion";
            // 
            // gConfiguracionImpresion
            // 
            this.gConfiguracionImpresion.Controls.Add(this.cboEtiquetaConjuntoArticulos);
            this.gConfiguracionImpresion.Controls.Add(this.lblEtiquetaConjuntoArticulos);
            this.gConfiguracionImpresion.Controls.Add(this.lblImprimirTrazaTicket);
            this.gConfiguracionImpresion.Controls.Add(this.cboImprimirTrazaTicket);
            this.gConfiguracionImpresion.Controls.Add(this.lblImprimirEAN5);
            this.gConfiguracionImpresion.Controls.Add(this.cboImprimirEAN5);
            this.gConfiguracionImpresion.Controls.Add(this.cboDestacarTexto);
            this.gConfiguracionImpresion.Controls.Add(this.lblDestacarTexto);
            this.gConfiguracionImpresion.Controls.Add(this.cboCodBarrasSeccTalon);
            this.gConfiguracionImpresion.Controls.Add(this.lblCodBarrasSeccTalon);
            this.gConfiguracionImpresion.Controls.Add(this.cboDosModosPago);
            this.gConfiguracionImpresion.Controls.Add(this.cboReaperturaTicket);
            this.gConfiguracionImpresion.Controls.Add(this.cboCopiaTicket);
            this.gConfiguracionImpresion.Controls.Add(this.cboTalonCaja2);
            this.gConfiguracionImpresion.Controls.Add(this.cboTalonCaja);
            this.gConfiguracionImpresion.Controls.Add(this.lblTalonCaja);
            this.gConfiguracionImpresion.Controls.Add(this.lblDosModosPago);
            this.gConfiguracionImpresion.Controls.Add(this.lblTalonCaja2);
            this.gConfiguracionImpresion.Controls.Add(this.lblReaperturaTicket);
            this.gConfiguracionImpresion.Controls.Add(this.lblCopiaTicket);
            this.gConfiguracionImpresion.Location = new System.Drawing.Point(20, 16);
            this.gConfiguracionImpresion.Name = "gConfiguracionImpresion";
            this.gConfiguracionImpresion.Size = new System.Drawing.Size(865, 520);
            this.gConfiguracionImpresion.TabIndex = 120;
            this.gConfiguracionImpresion.TabStop = false;
            this.gConfiguracionImpresion.Text = "Configuración Impresión";
            // 
            // lblImprimirTrazaTicket
            // 
            this.lblImprimirTrazaTicket.AutoEllipsis = true;
            this.lblImprimirTrazaTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImprimirTrazaTicket.Location = new System.Drawing.Point(34, 439);
            this.lblImprimirTrazaTicket.Name = "lblImprimirTrazaTicket";
            this.lblImprimirTrazaTicket.Size = new System.Drawing.Size(416, 27);
            this.lblImprimirTrazaTicket.TabIndex = 264;
            this.lblImprimirTrazaTicket.Text = "11- Imprimir trazabilidad en ticket";
            // 
            // cboImprimirTrazaTicket
            // 
            this.cboImprimirTrazaTicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboImprimirTrazaTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImprimirTrazaTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboImprimirTrazaTicket.FormattingEnabled = true;
            this.cboImprimirTrazaTicket.Location = new System.Drawing.Point(456, 437);
            this.cboImprimirTrazaTicket.Name = "cboImprimirTrazaTicket";
            this.cboImprimirTrazaTicket.Size = new System.Drawing.Size(387, 30);
            this.cboImprimirTrazaTicket.TabIndex = 263;
            // 
            // lblImprimirEAN5
            // 
            this.lblImprimirEAN5.AutoEllipsis = true;
            this.lblImprimirEAN5.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImprimirEAN5.Location = new System.Drawing.Point(34, 395);
            this.lblImprimirEAN5.Name = "lblImprimirEAN5";
            this.lblImprimirEAN5.Size = new System.Drawing.Size(416, 27);
            this.lblImprimirEAN5.TabIndex = 262;
            this.lblImprimirEAN5.Text = "10- Imprimir EAN5";
            // 
            // cboImprimirEAN5
            // 
            this.cboImprimirEAN5.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboImprimirEAN5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImprimirEAN5.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboImprimirEAN5.FormattingEnabled = true;
            this.cboImprimirEAN5.Location = new System.Drawing.Point(456, 393);
            this.cboImprimirEAN5.Name = "cboImprimirEAN5";
            this.cboImprimirEAN5.Size = new System.Drawing.Size(387, 30);
            this.cboImprimirEAN5.TabIndex = 261;
            // 
            // cboDestacarTexto
            // 
            this.cboDestacarTexto.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDestacarTexto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDestacarTexto.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDestacarTexto.FormattingEnabled = true;
            this.cboDestacarTexto.Location = new System.Drawing.Point(456, 305);
            this.cboDestacarTexto.Name = "cboDestacarTexto";
            this.cboDestacarTexto.Size = new System.Drawing.Size(387, 30);
            this.cboDestacarTexto.TabIndex = 143;
            // 
            // lblDestacarTexto
            // 
            this.lblDestacarTexto.AutoEllipsis = true;
            this.lblDestacarTexto.BackColor = System.Drawing.Color.LightGray;
            this.lblDestacarTexto.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestacarTexto.Location = new System.Drawing.Point(34, 307);
            this.lblDestacarTexto.Name = "lblDestacarTexto";
            this.lblDestacarTexto.Size = new System.Drawing.Size(416, 27);
            this.lblDestacarTexto.TabIndex = 144;
            this.lblDestacarTexto.Text = "7- Destacar texto [ ]:";
            // 
            // cboCodBarrasSeccTalon
            // 
            this.cboCodBarrasSeccTalon.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCodBarrasSeccTalon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCodBarrasSeccTalon.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCodBarrasSeccTalon.FormattingEnabled = true;
            this.cboCodBarrasSeccTalon.Location = new System.Drawing.Point(456, 261);
            this.cboCodBarrasSeccTalon.Name = "cboCodBarrasSeccTalon";
            this.cboCodBarrasSeccTalon.Size = new System.Drawing.Size(387, 30);
            this.cboCodBarrasSeccTalon.TabIndex = 5;
            // 
            // lblCodBarrasSeccTalon
            // 
            this.lblCodBarrasSeccTalon.AutoEllipsis = true;
            this.lblCodBarrasSeccTalon.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodBarrasSeccTalon.Location = new System.Drawing.Point(34, 258);
            this.lblCodBarrasSeccTalon.Name = "lblCodBarrasSeccTalon";
            this.lblCodBarrasSeccTalon.Size = new System.Drawing.Size(416, 53);
            this.lblCodBarrasSeccTalon.TabIndex = 121;
            this.lblCodBarrasSeccTalon.Text = "6- Código de barras por sección en el talón de caja:";
            // 
            // cboDosModosPago
            // 
            this.cboDosModosPago.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDosModosPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDosModosPago.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDosModosPago.FormattingEnabled = true;
            this.cboDosModosPago.Location = new System.Drawing.Point(456, 217);
            this.cboDosModosPago.Name = "cboDosModosPago";
            this.cboDosModosPago.Size = new System.Drawing.Size(387, 30);
            this.cboDosModosPago.TabIndex = 4;
            // 
            // cboReaperturaTicket
            // 
            this.cboReaperturaTicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboReaperturaTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReaperturaTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReaperturaTicket.FormattingEnabled = true;
            this.cboReaperturaTicket.Location = new System.Drawing.Point(456, 173);
            this.cboReaperturaTicket.Name = "cboReaperturaTicket";
            this.cboReaperturaTicket.Size = new System.Drawing.Size(387, 30);
            this.cboReaperturaTicket.TabIndex = 3;
            // 
            // cboCopiaTicket
            // 
            this.cboCopiaTicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCopiaTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCopiaTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCopiaTicket.FormattingEnabled = true;
            this.cboCopiaTicket.Location = new System.Drawing.Point(456, 129);
            this.cboCopiaTicket.Name = "cboCopiaTicket";
            this.cboCopiaTicket.Size = new System.Drawing.Size(387, 30);
            this.cboCopiaTicket.TabIndex = 2;
            // 
            // cboTalonCaja2
            // 
            this.cboTalonCaja2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTalonCaja2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTalonCaja2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTalonCaja2.FormattingEnabled = true;
            this.cboTalonCaja2.Location = new System.Drawing.Point(456, 85);
            this.cboTalonCaja2.Name = "cboTalonCaja2";
            this.cboTalonCaja2.Size = new System.Drawing.Size(387, 30);
            this.cboTalonCaja2.TabIndex = 1;
            // 
            // cboTalonCaja
            // 
            this.cboTalonCaja.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTalonCaja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTalonCaja.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTalonCaja.FormattingEnabled = true;
            this.cboTalonCaja.Location = new System.Drawing.Point(456, 41);
            this.cboTalonCaja.Name = "cboTalonCaja";
            this.cboTalonCaja.Size = new System.Drawing.Size(387, 30);
            this.cboTalonCaja.TabIndex = 0;
            // 
            // lblTalonCaja
            // 
            this.lblTalonCaja.AutoEllipsis = true;
            this.lblTalonCaja.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTalonCaja.Location = new System.Drawing.Point(34, 43);
            this.lblTalonCaja.Name = "lblTalonCaja";
            this.lblTalonCaja.Size = new System.Drawing.Size(416, 27);
            this.lblTalonCaja.TabIndex = 111;
            this.lblTalonCaja.Text = "1- Talón de caja:";
            // 
            // lblDosModosPago
            // 
            this.lblDosModosPago.AutoEllipsis = true;
            this.lblDosModosPago.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDosModosPago.Location = new System.Drawing.Point(34, 219);
            this.lblDosModosPago.Name = "lblDosModosPago";
            this.lblDosModosPago.Size = new System.Drawing.Size(416, 27);
            this.lblDosModosPago.TabIndex = 115;
            this.lblDosModosPago.Text = "5- Dos modos de pago:";
            // 
            // lblTalonCaja2
            // 
            this.lblTalonCaja2.AutoEllipsis = true;
            this.lblTalonCaja2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTalonCaja2.Location = new System.Drawing.Point(34, 87);
            this.lblTalonCaja2.Name = "lblTalonCaja2";
            this.lblTalonCaja2.Size = new System.Drawing.Size(416, 27);
            this.lblTalonCaja2.TabIndex = 112;
            this.lblTalonCaja2.Text = "2- Talón de caja (2):";
            // 
            // lblReaperturaTicket
            // 
            this.lblReaperturaTicket.AutoEllipsis = true;
            this.lblReaperturaTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReaperturaTicket.Location = new System.Drawing.Point(34, 175);
            this.lblReaperturaTicket.Name = "lblReaperturaTicket";
            this.lblReaperturaTicket.Size = new System.Drawing.Size(416, 27);
            this.lblReaperturaTicket.TabIndex = 114;
            this.lblReaperturaTicket.Text = "4- Reapertura de ticket:";
            // 
            // lblCopiaTicket
            // 
            this.lblCopiaTicket.AutoEllipsis = true;
            this.lblCopiaTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopiaTicket.Location = new System.Drawing.Point(34, 131);
            this.lblCopiaTicket.Name = "lblCopiaTicket";
            this.lblCopiaTicket.Size = new System.Drawing.Size(416, 27);
            this.lblCopiaTicket.TabIndex = 113;
            this.lblCopiaTicket.Text = "3- Copia de ticket:";
            // 
            // tab6_EAN
            // 
            this.tab6_EAN.BackColor = System.Drawing.Color.LightGray;
            this.tab6_EAN.Controls.Add(this.gConfiguracionEAN);
            this.tab6_EAN.Location = new System.Drawing.Point(4, 33);
            this.tab6_EAN.Name = "tab6_EAN";
            this.tab6_EAN.Size = new System.Drawing.Size(899, 553);
            this.tab6_EAN.TabIndex = 5;
            this.tab6_EAN.Text = "3.6 EAN";
            // 
            // gConfiguracionEAN
            // 
            this.gConfiguracionEAN.Controls.Add(this.cboCheksum);
            this.gConfiguracionEAN.Controls.Add(this.txtCODE25);
            this.gConfiguracionEAN.Controls.Add(this.lblChecksum);
            this.gConfiguracionEAN.Controls.Add(this.lblCode25);
            this.gConfiguracionEAN.Controls.Add(this.txtEAN13Etiqueta);
            this.gConfiguracionEAN.Controls.Add(this.txtEAN13Ticket);
            this.gConfiguracionEAN.Controls.Add(this.cboLetrasSustitucionPre);
            this.gConfiguracionEAN.Controls.Add(this.lblLetrasSustitucionPre);
            this.gConfiguracionEAN.Controls.Add(this.cboLecturaEAN128);
            this.gConfiguracionEAN.Controls.Add(this.lblLecturaEAN128);
            this.gConfiguracionEAN.Controls.Add(this.cboModoVentaScanner);
            this.gConfiguracionEAN.Controls.Add(this.lblModoVentaScanner);
            this.gConfiguracionEAN.Controls.Add(this.cboFtoEAN128);
            this.gConfiguracionEAN.Controls.Add(this.lblFtoEAN128);
            this.gConfiguracionEAN.Controls.Add(this.lblEAN13Etiqueta);
            this.gConfiguracionEAN.Controls.Add(this.cboFtoEAN13Etiqueta);
            this.gConfiguracionEAN.Controls.Add(this.lblFtoEAN13Etiqueta);
            this.gConfiguracionEAN.Controls.Add(this.cboFtoEAN13Ticket);
            this.gConfiguracionEAN.Controls.Add(this.cboLineaInterpretacion);
            this.gConfiguracionEAN.Controls.Add(this.cboCodBarrasEtiqueta);
            this.gConfiguracionEAN.Controls.Add(this.cboCodBarrasTicket);
            this.gConfiguracionEAN.Controls.Add(this.lblCodBarrasTicket);
            this.gConfiguracionEAN.Controls.Add(this.lblEAN13Ticket);
            this.gConfiguracionEAN.Controls.Add(this.lblCodBarrasEtiqueta);
            this.gConfiguracionEAN.Controls.Add(this.lblFtoEAN13Ticket);
            this.gConfiguracionEAN.Controls.Add(this.lblLineaInterpretacion);
            this.gConfiguracionEAN.Location = new System.Drawing.Point(20, 16);
            this.gConfiguracionEAN.Name = "gConfiguracionEAN";
            this.gConfiguracionEAN.Size = new System.Drawing.Size(865, 551);
            this.gConfiguracionEAN.TabIndex = 121;
            this.gConfiguracionEAN.TabStop = false;
            this.gConfiguracionEAN.Text = "Configuración EAN";
            // 
            // cboCheksum
            // 
            this.cboCheksum.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCheksum.BackColor = System.Drawing.Color.White;
            this.cboCheksum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCheksum.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCheksum.FormattingEnabled = true;
            this.cboCheksum.Location = new System.Drawing.Point(456, 463);
            this.cboCheksum.Name = "cboCheksum";
            this.cboCheksum.Size = new System.Drawing.Size(387, 30);
            this.cboCheksum.TabIndex = 12;
            // 
            // txtCODE25
            // 
            this.txtCODE25.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCODE25.Location = new System.Drawing.Point(456, 428);
            this.txtCODE25.Name = "txtCODE25";
            this.txtCODE25.Size = new System.Drawing.Size(387, 29);
            this.txtCODE25.TabIndex = 11;
            this.txtCODE25.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCODE25_KeyPress);
            // 
            // lblChecksum
            // 
            this.lblChecksum.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblChecksum.AutoEllipsis = true;
            this.lblChecksum.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChecksum.Location = new System.Drawing.Point(34, 466);
            this.lblChecksum.Name = "lblChecksum";
            this.lblChecksum.Size = new System.Drawing.Size(416, 27);
            this.lblChecksum.TabIndex = 228;
            this.lblChecksum.Text = "13- Checksum:";
            // 
            // lblCode25
            // 
            this.lblCode25.AutoEllipsis = true;
            this.lblCode25.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCode25.Location = new System.Drawing.Point(34, 431);
            this.lblCode25.Name = "lblCode25";
            this.lblCode25.Size = new System.Drawing.Size(416, 27);
            this.lblCode25.TabIndex = 227;
            this.lblCode25.Text = "12- CODE 25:";
            // 
            // txtEAN13Etiqueta
            // 
            this.txtEAN13Etiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEAN13Etiqueta.Location = new System.Drawing.Point(456, 251);
            this.txtEAN13Etiqueta.Name = "txtEAN13Etiqueta";
            this.txtEAN13Etiqueta.Size = new System.Drawing.Size(387, 29);
            this.txtEAN13Etiqueta.TabIndex = 6;
            this.txtEAN13Etiqueta.TextChanged += new System.EventHandler(this.txtEAN13Etiqueta_TextChanged);
            this.txtEAN13Etiqueta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEAN13Etiqueta_KeyPress);
            // 
            // txtEAN13Ticket
            // 
            this.txtEAN13Ticket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEAN13Ticket.Location = new System.Drawing.Point(456, 181);
            this.txtEAN13Ticket.Name = "txtEAN13Ticket";
            this.txtEAN13Ticket.Size = new System.Drawing.Size(387, 29);
            this.txtEAN13Ticket.TabIndex = 4;
            this.txtEAN13Ticket.TextChanged += new System.EventHandler(this.txtEAN13Ticket_TextChanged);
            this.txtEAN13Ticket.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEAN13Ticket_KeyPress);
            // 
            // cboLetrasSustitucionPre
            // 
            this.cboLetrasSustitucionPre.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLetrasSustitucionPre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLetrasSustitucionPre.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLetrasSustitucionPre.FormattingEnabled = true;
            this.cboLetrasSustitucionPre.Location = new System.Drawing.Point(456, 392);
            this.cboLetrasSustitucionPre.Name = "cboLetrasSustitucionPre";
            this.cboLetrasSustitucionPre.Size = new System.Drawing.Size(387, 30);
            this.cboLetrasSustitucionPre.TabIndex = 10;
            // 
            // lblLetrasSustitucionPre
            // 
            this.lblLetrasSustitucionPre.AutoEllipsis = true;
            this.lblLetrasSustitucionPre.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLetrasSustitucionPre.Location = new System.Drawing.Point(34, 394);
            this.lblLetrasSustitucionPre.Name = "lblLetrasSustitucionPre";
            this.lblLetrasSustitucionPre.Size = new System.Drawing.Size(416, 29);
            this.lblLetrasSustitucionPre.TabIndex = 133;
            this.lblLetrasSustitucionPre.Text = "11- Letras sustitución preenvasado:";
            // 
            // cboLecturaEAN128
            // 
            this.cboLecturaEAN128.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLecturaEAN128.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLecturaEAN128.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLecturaEAN128.FormattingEnabled = true;
            this.cboLecturaEAN128.Location = new System.Drawing.Point(456, 356);
            this.cboLecturaEAN128.Name = "cboLecturaEAN128";
            this.cboLecturaEAN128.Size = new System.Drawing.Size(387, 30);
            this.cboLecturaEAN128.TabIndex = 9;
            // 
            // lblLecturaEAN128
            // 
            this.lblLecturaEAN128.AutoEllipsis = true;
            this.lblLecturaEAN128.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLecturaEAN128.Location = new System.Drawing.Point(34, 359);
            this.lblLecturaEAN128.Name = "lblLecturaEAN128";
            this.lblLecturaEAN128.Size = new System.Drawing.Size(416, 27);
            this.lblLecturaEAN128.TabIndex = 131;
            this.lblLecturaEAN128.Text = "10- Lectura EAN 128:";
            // 
            // cboModoVentaScanner
            // 
            this.cboModoVentaScanner.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboModoVentaScanner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModoVentaScanner.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboModoVentaScanner.FormattingEnabled = true;
            this.cboModoVentaScanner.Location = new System.Drawing.Point(456, 321);
            this.cboModoVentaScanner.Name = "cboModoVentaScanner";
            this.cboModoVentaScanner.Size = new System.Drawing.Size(387, 30);
            this.cboModoVentaScanner.TabIndex = 8;
            // 
            // lblModoVentaScanner
            // 
            this.lblModoVentaScanner.AutoEllipsis = true;
            this.lblModoVentaScanner.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModoVentaScanner.Location = new System.Drawing.Point(34, 324);
            this.lblModoVentaScanner.Name = "lblModoVentaScanner";
            this.lblModoVentaScanner.Size = new System.Drawing.Size(416, 27);
            this.lblModoVentaScanner.TabIndex = 129;
            this.lblModoVentaScanner.Text = "9- Modo venta scanner:";
            // 
            // cboFtoEAN128
            // 
            this.cboFtoEAN128.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFtoEAN128.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFtoEAN128.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFtoEAN128.FormattingEnabled = true;
            this.cboFtoEAN128.Location = new System.Drawing.Point(456, 286);
            this.cboFtoEAN128.Name = "cboFtoEAN128";
            this.cboFtoEAN128.Size = new System.Drawing.Size(387, 30);
            this.cboFtoEAN128.TabIndex = 7;
            // 
            // lblFtoEAN128
            // 
            this.lblFtoEAN128.AutoEllipsis = true;
            this.lblFtoEAN128.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFtoEAN128.Location = new System.Drawing.Point(34, 289);
            this.lblFtoEAN128.Name = "lblFtoEAN128";
            this.lblFtoEAN128.Size = new System.Drawing.Size(416, 27);
            this.lblFtoEAN128.TabIndex = 127;
            this.lblFtoEAN128.Text = "8- Formato EAN 128:";
            // 
            // lblEAN13Etiqueta
            // 
            this.lblEAN13Etiqueta.AutoEllipsis = true;
            this.lblEAN13Etiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEAN13Etiqueta.Location = new System.Drawing.Point(34, 254);
            this.lblEAN13Etiqueta.Name = "lblEAN13Etiqueta";
            this.lblEAN13Etiqueta.Size = new System.Drawing.Size(416, 27);
            this.lblEAN13Etiqueta.TabIndex = 125;
            this.lblEAN13Etiqueta.Text = "7- EAN 13 de etiqueta:";
            // 
            // cboFtoEAN13Etiqueta
            // 
            this.cboFtoEAN13Etiqueta.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFtoEAN13Etiqueta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFtoEAN13Etiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFtoEAN13Etiqueta.FormattingEnabled = true;
            this.cboFtoEAN13Etiqueta.Location = new System.Drawing.Point(456, 216);
            this.cboFtoEAN13Etiqueta.Name = "cboFtoEAN13Etiqueta";
            this.cboFtoEAN13Etiqueta.Size = new System.Drawing.Size(387, 30);
            this.cboFtoEAN13Etiqueta.TabIndex = 5;
            // 
            // lblFtoEAN13Etiqueta
            // 
            this.lblFtoEAN13Etiqueta.AutoEllipsis = true;
            this.lblFtoEAN13Etiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFtoEAN13Etiqueta.Location = new System.Drawing.Point(34, 219);
            this.lblFtoEAN13Etiqueta.Name = "lblFtoEAN13Etiqueta";
            this.lblFtoEAN13Etiqueta.Size = new System.Drawing.Size(416, 27);
            this.lblFtoEAN13Etiqueta.TabIndex = 121;
            this.lblFtoEAN13Etiqueta.Text = "6- Formato EAN 13 etiqueta:";
            // 
            // cboFtoEAN13Ticket
            // 
            this.cboFtoEAN13Ticket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFtoEAN13Ticket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFtoEAN13Ticket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFtoEAN13Ticket.FormattingEnabled = true;
            this.cboFtoEAN13Ticket.Location = new System.Drawing.Point(456, 146);
            this.cboFtoEAN13Ticket.Name = "cboFtoEAN13Ticket";
            this.cboFtoEAN13Ticket.Size = new System.Drawing.Size(387, 30);
            this.cboFtoEAN13Ticket.TabIndex = 3;
            // 
            // cboLineaInterpretacion
            // 
            this.cboLineaInterpretacion.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLineaInterpretacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLineaInterpretacion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLineaInterpretacion.FormattingEnabled = true;
            this.cboLineaInterpretacion.Location = new System.Drawing.Point(456, 111);
            this.cboLineaInterpretacion.Name = "cboLineaInterpretacion";
            this.cboLineaInterpretacion.Size = new System.Drawing.Size(387, 30);
            this.cboLineaInterpretacion.TabIndex = 2;
            // 
            // cboCodBarrasEtiqueta
            // 
            this.cboCodBarrasEtiqueta.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCodBarrasEtiqueta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCodBarrasEtiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCodBarrasEtiqueta.FormattingEnabled = true;
            this.cboCodBarrasEtiqueta.Location = new System.Drawing.Point(456, 76);
            this.cboCodBarrasEtiqueta.Name = "cboCodBarrasEtiqueta";
            this.cboCodBarrasEtiqueta.Size = new System.Drawing.Size(387, 30);
            this.cboCodBarrasEtiqueta.TabIndex = 1;
            // 
            // cboCodBarrasTicket
            // 
            this.cboCodBarrasTicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCodBarrasTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCodBarrasTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCodBarrasTicket.FormattingEnabled = true;
            this.cboCodBarrasTicket.Location = new System.Drawing.Point(456, 41);
            this.cboCodBarrasTicket.Name = "cboCodBarrasTicket";
            this.cboCodBarrasTicket.Size = new System.Drawing.Size(387, 30);
            this.cboCodBarrasTicket.TabIndex = 0;
            // 
            // lblCodBarrasTicket
            // 
            this.lblCodBarrasTicket.AutoEllipsis = true;
            this.lblCodBarrasTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodBarrasTicket.Location = new System.Drawing.Point(34, 44);
            this.lblCodBarrasTicket.Name = "lblCodBarrasTicket";
            this.lblCodBarrasTicket.Size = new System.Drawing.Size(416, 27);
            this.lblCodBarrasTicket.TabIndex = 111;
            this.lblCodBarrasTicket.Text = "1- Código de barras en ticket:";
            // 
            // lblEAN13Ticket
            // 
            this.lblEAN13Ticket.AutoEllipsis = true;
            this.lblEAN13Ticket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEAN13Ticket.Location = new System.Drawing.Point(34, 184);
            this.lblEAN13Ticket.Name = "lblEAN13Ticket";
            this.lblEAN13Ticket.Size = new System.Drawing.Size(416, 27);
            this.lblEAN13Ticket.TabIndex = 115;
            this.lblEAN13Ticket.Text = "5- EAN 13 de ticket:";
            // 
            // lblCodBarrasEtiqueta
            // 
            this.lblCodBarrasEtiqueta.AutoEllipsis = true;
            this.lblCodBarrasEtiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodBarrasEtiqueta.Location = new System.Drawing.Point(34, 79);
            this.lblCodBarrasEtiqueta.Name = "lblCodBarrasEtiqueta";
            this.lblCodBarrasEtiqueta.Size = new System.Drawing.Size(416, 27);
            this.lblCodBarrasEtiqueta.TabIndex = 112;
            this.lblCodBarrasEtiqueta.Text = "2- Código de barras en etiqueta:";
            // 
            // lblFtoEAN13Ticket
            // 
            this.lblFtoEAN13Ticket.AutoEllipsis = true;
            this.lblFtoEAN13Ticket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFtoEAN13Ticket.Location = new System.Drawing.Point(34, 149);
            this.lblFtoEAN13Ticket.Name = "lblFtoEAN13Ticket";
            this.lblFtoEAN13Ticket.Size = new System.Drawing.Size(416, 27);
            this.lblFtoEAN13Ticket.TabIndex = 114;
            this.lblFtoEAN13Ticket.Text = "4- Formato EAN 13 ticket:";
            // 
            // lblLineaInterpretacion
            // 
            this.lblLineaInterpretacion.AutoEllipsis = true;
            this.lblLineaInterpretacion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineaInterpretacion.Location = new System.Drawing.Point(34, 114);
            this.lblLineaInterpretacion.Name = "lblLineaInterpretacion";
            this.lblLineaInterpretacion.Size = new System.Drawing.Size(416, 27);
            this.lblLineaInterpretacion.TabIndex = 113;
            this.lblLineaInterpretacion.Text = "3- Línea de interpretación:";
            // 
            // tab6_15_CodigoQR
            // 
            this.tab6_15_CodigoQR.BackColor = System.Drawing.Color.LightGray;
            this.tab6_15_CodigoQR.Controls.Add(this.gConfiguracionQR);
            this.tab6_15_CodigoQR.Location = new System.Drawing.Point(4, 33);
            this.tab6_15_CodigoQR.Name = "tab6_15_CodigoQR";
            this.tab6_15_CodigoQR.Size = new System.Drawing.Size(899, 553);
            this.tab6_15_CodigoQR.TabIndex = 11;
            this.tab6_15_CodigoQR.Text = "3.6.15 QR";
            // 
            // gConfiguracionQR
            // 
            this.gConfiguracionQR.BackColor = System.Drawing.Color.LightGray;
            this.gConfiguracionQR.Controls.Add(this.cboIncluirEnter);
            this.gConfiguracionQR.Controls.Add(this.lblIncluirEnter);
            this.gConfiguracionQR.Controls.Add(this.cboIncluirInfoECI);
            this.gConfiguracionQR.Controls.Add(this.lblIncluirInfoECI);
            this.gConfiguracionQR.Controls.Add(this.cboMascaraQR);
            this.gConfiguracionQR.Controls.Add(this.lblMascaraQR);
            this.gConfiguracionQR.Controls.Add(this.cboTamanoImpresionQR);
            this.gConfiguracionQR.Controls.Add(this.lblTamanoImpresionQR);
            this.gConfiguracionQR.Controls.Add(this.cboFormatoQREtiqueta);
            this.gConfiguracionQR.Controls.Add(this.lblFormatoQREtiqueta);
            this.gConfiguracionQR.Controls.Add(this.txtFtoQRTotalesTicket);
            this.gConfiguracionQR.Controls.Add(this.txtFtoQRLineasVenta);
            this.gConfiguracionQR.Controls.Add(this.cboQRTodosEANsArticulos);
            this.gConfiguracionQR.Controls.Add(this.cboAlineacionQRTicket);
            this.gConfiguracionQR.Controls.Add(this.cboQRFtoFijoTicket);
            this.gConfiguracionQR.Controls.Add(this.lblQRFtoFijoTicket);
            this.gConfiguracionQR.Controls.Add(this.lblQRTodosEANsArticulos);
            this.gConfiguracionQR.Controls.Add(this.lblAlineacionQRTicket);
            this.gConfiguracionQR.Controls.Add(this.lblFtoQRTotalesTicket);
            this.gConfiguracionQR.Controls.Add(this.lblFtoQRLineasVenta);
            this.gConfiguracionQR.Location = new System.Drawing.Point(20, 16);
            this.gConfiguracionQR.Name = "gConfiguracionQR";
            this.gConfiguracionQR.Size = new System.Drawing.Size(860, 509);
            this.gConfiguracionQR.TabIndex = 119;
            this.gConfiguracionQR.TabStop = false;
            this.gConfiguracionQR.Text = "Configuración QR";
            // 
            // cboIncluirEnter
            // 
            this.cboIncluirEnter.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboIncluirEnter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIncluirEnter.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboIncluirEnter.FormattingEnabled = true;
            this.cboIncluirEnter.Location = new System.Drawing.Point(456, 453);
            this.cboIncluirEnter.Name = "cboIncluirEnter";
            this.cboIncluirEnter.Size = new System.Drawing.Size(387, 30);
            this.cboIncluirEnter.TabIndex = 130;
            // 
            // lblIncluirEnter
            // 
            this.lblIncluirEnter.AutoEllipsis = true;
            this.lblIncluirEnter.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIncluirEnter.Location = new System.Drawing.Point(34, 455);
            this.lblIncluirEnter.Name = "lblIncluirEnter";
            this.lblIncluirEnter.Size = new System.Drawing.Size(416, 26);
            this.lblIncluirEnter.TabIndex = 131;
            this.lblIncluirEnter.Text = "10- Incluir enter:";
            // 
            // cboIncluirInfoECI
            // 
            this.cboIncluirInfoECI.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboIncluirInfoECI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIncluirInfoECI.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboIncluirInfoECI.FormattingEnabled = true;
            this.cboIncluirInfoECI.Location = new System.Drawing.Point(456, 407);
            this.cboIncluirInfoECI.Name = "cboIncluirInfoECI";
            this.cboIncluirInfoECI.Size = new System.Drawing.Size(387, 30);
            this.cboIncluirInfoECI.TabIndex = 128;
            // 
            // lblIncluirInfoECI
            // 
            this.lblIncluirInfoECI.AutoEllipsis = true;
            this.lblIncluirInfoECI.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIncluirInfoECI.Location = new System.Drawing.Point(34, 409);
            this.lblIncluirInfoECI.Name = "lblIncluirInfoECI";
            this.lblIncluirInfoECI.Size = new System.Drawing.Size(416, 26);
            this.lblIncluirInfoECI.TabIndex = 129;
            this.lblIncluirInfoECI.Text = "9- Incluir info ECI:";
            // 
            // cboMascaraQR
            // 
            this.cboMascaraQR.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMascaraQR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMascaraQR.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMascaraQR.FormattingEnabled = true;
            this.cboMascaraQR.Location = new System.Drawing.Point(456, 315);
            this.cboMascaraQR.Name = "cboMascaraQR";
            this.cboMascaraQR.Size = new System.Drawing.Size(387, 30);
            this.cboMascaraQR.TabIndex = 126;
            // 
            // lblMascaraQR
            // 
            this.lblMascaraQR.AutoEllipsis = true;
            this.lblMascaraQR.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMascaraQR.Location = new System.Drawing.Point(34, 317);
            this.lblMascaraQR.Name = "lblMascaraQR";
            this.lblMascaraQR.Size = new System.Drawing.Size(416, 26);
            this.lblMascaraQR.TabIndex = 127;
            this.lblMascaraQR.Text = "7- Máscara QR:";
            // 
            // cboTamanoImpresionQR
            // 
            this.cboTamanoImpresionQR.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTamanoImpresionQR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTamanoImpresionQR.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTamanoImpresionQR.FormattingEnabled = true;
            this.cboTamanoImpresionQR.Location = new System.Drawing.Point(456, 269);
            this.cboTamanoImpresionQR.Name = "cboTamanoImpresionQR";
            this.cboTamanoImpresionQR.Size = new System.Drawing.Size(387, 30);
            this.cboTamanoImpresionQR.TabIndex = 124;
            // 
            // lblTamanoImpresionQR
            // 
            this.lblTamanoImpresionQR.AutoEllipsis = true;
            this.lblTamanoImpresionQR.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTamanoImpresionQR.Location = new System.Drawing.Point(34, 271);
            this.lblTamanoImpresionQR.Name = "lblTamanoImpresionQR";
            this.lblTamanoImpresionQR.Size = new System.Drawing.Size(416, 26);
            this.lblTamanoImpresionQR.TabIndex = 125;
            this.lblTamanoImpresionQR.Text = "6- Tamaño impresión QR:";
            // 
            // cboFormatoQREtiqueta
            // 
            this.cboFormatoQREtiqueta.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFormatoQREtiqueta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormatoQREtiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFormatoQREtiqueta.FormattingEnabled = true;
            this.cboFormatoQREtiqueta.Location = new System.Drawing.Point(456, 223);
            this.cboFormatoQREtiqueta.Name = "cboFormatoQREtiqueta";
            this.cboFormatoQREtiqueta.Size = new System.Drawing.Size(387, 30);
            this.cboFormatoQREtiqueta.TabIndex = 118;
            // 
            // lblFormatoQREtiqueta
            // 
            this.lblFormatoQREtiqueta.AutoEllipsis = true;
            this.lblFormatoQREtiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormatoQREtiqueta.Location = new System.Drawing.Point(34, 225);
            this.lblFormatoQREtiqueta.Name = "lblFormatoQREtiqueta";
            this.lblFormatoQREtiqueta.Size = new System.Drawing.Size(416, 26);
            this.lblFormatoQREtiqueta.TabIndex = 119;
            this.lblFormatoQREtiqueta.Text = "5- Formato QR etiqueta:";
            // 
            // txtFtoQRTotalesTicket
            // 
            this.txtFtoQRTotalesTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFtoQRTotalesTicket.Location = new System.Drawing.Point(456, 86);
            this.txtFtoQRTotalesTicket.Name = "txtFtoQRTotalesTicket";
            this.txtFtoQRTotalesTicket.Size = new System.Drawing.Size(387, 29);
            this.txtFtoQRTotalesTicket.TabIndex = 117;
            this.txtFtoQRTotalesTicket.TextChanged += new System.EventHandler(this.txtFtoQRTotalesTicket_TextChanged);
            this.txtFtoQRTotalesTicket.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEAN13Ticket_KeyPress);
            // 
            // txtFtoQRLineasVenta
            // 
            this.txtFtoQRLineasVenta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFtoQRLineasVenta.Location = new System.Drawing.Point(456, 41);
            this.txtFtoQRLineasVenta.Name = "txtFtoQRLineasVenta";
            this.txtFtoQRLineasVenta.Size = new System.Drawing.Size(387, 29);
            this.txtFtoQRLineasVenta.TabIndex = 116;
            this.txtFtoQRLineasVenta.TextChanged += new System.EventHandler(this.txtFtoQRLineasVenta_TextChanged);
            this.txtFtoQRLineasVenta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEAN13Ticket_KeyPress);
            // 
            // cboQRTodosEANsArticulos
            // 
            this.cboQRTodosEANsArticulos.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboQRTodosEANsArticulos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQRTodosEANsArticulos.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboQRTodosEANsArticulos.FormattingEnabled = true;
            this.cboQRTodosEANsArticulos.Location = new System.Drawing.Point(456, 361);
            this.cboQRTodosEANsArticulos.Name = "cboQRTodosEANsArticulos";
            this.cboQRTodosEANsArticulos.Size = new System.Drawing.Size(387, 30);
            this.cboQRTodosEANsArticulos.TabIndex = 5;
            // 
            // cboAlineacionQRTicket
            // 
            this.cboAlineacionQRTicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAlineacionQRTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlineacionQRTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAlineacionQRTicket.FormattingEnabled = true;
            this.cboAlineacionQRTicket.Location = new System.Drawing.Point(456, 131);
            this.cboAlineacionQRTicket.Name = "cboAlineacionQRTicket";
            this.cboAlineacionQRTicket.Size = new System.Drawing.Size(387, 30);
            this.cboAlineacionQRTicket.TabIndex = 2;
            // 
            // cboQRFtoFijoTicket
            // 
            this.cboQRFtoFijoTicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboQRFtoFijoTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQRFtoFijoTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboQRFtoFijoTicket.FormattingEnabled = true;
            this.cboQRFtoFijoTicket.Location = new System.Drawing.Point(456, 177);
            this.cboQRFtoFijoTicket.Name = "cboQRFtoFijoTicket";
            this.cboQRFtoFijoTicket.Size = new System.Drawing.Size(387, 30);
            this.cboQRFtoFijoTicket.TabIndex = 1;
            // 
            // lblQRFtoFijoTicket
            // 
            this.lblQRFtoFijoTicket.AutoEllipsis = true;
            this.lblQRFtoFijoTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQRFtoFijoTicket.Location = new System.Drawing.Point(34, 179);
            this.lblQRFtoFijoTicket.Name = "lblQRFtoFijoTicket";
            this.lblQRFtoFijoTicket.Size = new System.Drawing.Size(416, 26);
            this.lblQRFtoFijoTicket.TabIndex = 111;
            this.lblQRFtoFijoTicket.Text = "4- QR en formato fijo tck:";
            // 
            // lblQRTodosEANsArticulos
            // 
            this.lblQRTodosEANsArticulos.AutoEllipsis = true;
            this.lblQRTodosEANsArticulos.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQRTodosEANsArticulos.Location = new System.Drawing.Point(34, 363);
            this.lblQRTodosEANsArticulos.Name = "lblQRTodosEANsArticulos";
            this.lblQRTodosEANsArticulos.Size = new System.Drawing.Size(416, 26);
            this.lblQRTodosEANsArticulos.TabIndex = 115;
            this.lblQRTodosEANsArticulos.Text = "8- QR con todos los EANs de los artículos:";
            // 
            // lblAlineacionQRTicket
            // 
            this.lblAlineacionQRTicket.AutoEllipsis = true;
            this.lblAlineacionQRTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlineacionQRTicket.Location = new System.Drawing.Point(34, 133);
            this.lblAlineacionQRTicket.Name = "lblAlineacionQRTicket";
            this.lblAlineacionQRTicket.Size = new System.Drawing.Size(416, 26);
            this.lblAlineacionQRTicket.TabIndex = 112;
            this.lblAlineacionQRTicket.Text = "3- Alineación QR ticket:";
            // 
            // lblFtoQRTotalesTicket
            // 
            this.lblFtoQRTotalesTicket.AutoEllipsis = true;
            this.lblFtoQRTotalesTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFtoQRTotalesTicket.Location = new System.Drawing.Point(34, 87);
            this.lblFtoQRTotalesTicket.Name = "lblFtoQRTotalesTicket";
            this.lblFtoQRTotalesTicket.Size = new System.Drawing.Size(416, 26);
            this.lblFtoQRTotalesTicket.TabIndex = 114;
            this.lblFtoQRTotalesTicket.Text = "2- Formato QR totales ticket:";
            // 
            // lblFtoQRLineasVenta
            // 
            this.lblFtoQRLineasVenta.AutoEllipsis = true;
            this.lblFtoQRLineasVenta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFtoQRLineasVenta.Location = new System.Drawing.Point(34, 44);
            this.lblFtoQRLineasVenta.Name = "lblFtoQRLineasVenta";
            this.lblFtoQRLineasVenta.Size = new System.Drawing.Size(416, 26);
            this.lblFtoQRLineasVenta.TabIndex = 113;
            this.lblFtoQRLineasVenta.Text = "1- Formato QR líneas venta:";
            // 
            // tab7_Varios
            // 
            this.tab7_Varios.BackColor = System.Drawing.Color.LightGray;
            this.tab7_Varios.Controls.Add(this.gConfiguracionVarios);
            this.tab7_Varios.Location = new System.Drawing.Point(4, 33);
            this.tab7_Varios.Name = "tab7_Varios";
            this.tab7_Varios.Size = new System.Drawing.Size(899, 553);
            this.tab7_Varios.TabIndex = 6;
            this.tab7_Varios.Text = "3.7 Varios";
            // 
            // gConfiguracionVarios
            // 
            this.gConfiguracionVarios.Controls.Add(this.cboControlStock);
            this.gConfiguracionVarios.Controls.Add(this.lblControlStock);
            this.gConfiguracionVarios.Controls.Add(this.cboModoPublicidad);
            this.gConfiguracionVarios.Controls.Add(this.lblModoPublicidad);
            this.gConfiguracionVarios.Controls.Add(this.cboCifrasReferencia);
            this.gConfiguracionVarios.Controls.Add(this.lblCifrasReferencia);
            this.gConfiguracionVarios.Controls.Add(this.cboControlPesoLote);
            this.gConfiguracionVarios.Controls.Add(this.lblControlPesoLote);
            this.gConfiguracionVarios.Controls.Add(this.txtClaseCargaScan);
            this.gConfiguracionVarios.Controls.Add(this.cboCabeceraLineaListado);
            this.gConfiguracionVarios.Controls.Add(this.lblCabeceraLineaListado);
            this.gConfiguracionVarios.Controls.Add(this.lblClaseCargaScan);
            this.gConfiguracionVarios.Controls.Add(this.cboMemoPesoCero);
            this.gConfiguracionVarios.Controls.Add(this.cboMemoImporteCero);
            this.gConfiguracionVarios.Controls.Add(this.lblMemoPesoCero);
            this.gConfiguracionVarios.Controls.Add(this.lblMemoImporteCero);
            this.gConfiguracionVarios.Controls.Add(this.cboTempCodigoArticulo);
            this.gConfiguracionVarios.Controls.Add(this.cboModoAuto);
            this.gConfiguracionVarios.Controls.Add(this.cboIncrementoPrecio);
            this.gConfiguracionVarios.Controls.Add(this.lblTempCodigoArticulo);
            this.gConfiguracionVarios.Controls.Add(this.lblModoAuto);
            this.gConfiguracionVarios.Controls.Add(this.lblIncrementoPrecio);
            this.gConfiguracionVarios.Controls.Add(this.cboControlCajon);
            this.gConfiguracionVarios.Controls.Add(this.cboPublicidad);
            this.gConfiguracionVarios.Controls.Add(this.cboCaducidad);
            this.gConfiguracionVarios.Controls.Add(this.cboCifrasCodigo);
            this.gConfiguracionVarios.Controls.Add(this.cboUnidadesx1000);
            this.gConfiguracionVarios.Controls.Add(this.lblUnidadesx1000);
            this.gConfiguracionVarios.Controls.Add(this.lblControlCajon);
            this.gConfiguracionVarios.Controls.Add(this.lblCifrasCodigo);
            this.gConfiguracionVarios.Controls.Add(this.lblPublicidad);
            this.gConfiguracionVarios.Controls.Add(this.lblCaducidad);
            this.gConfiguracionVarios.Location = new System.Drawing.Point(20, 8);
            this.gConfiguracionVarios.Name = "gConfiguracionVarios";
            this.gConfiguracionVarios.Size = new System.Drawing.Size(865, 542);
            this.gConfiguracionVarios.TabIndex = 119;
            this.gConfiguracionVarios.TabStop = false;
            this.gConfiguracionVarios.Text = "Configuración Varios";
            // 
            // cboControlStock
            // 
            this.cboControlStock.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboControlStock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboControlStock.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboControlStock.FormattingEnabled = true;
            this.cboControlStock.Location = new System.Drawing.Point(456, 400);
            this.cboControlStock.Name = "cboControlStock";
            this.cboControlStock.Size = new System.Drawing.Size(387, 30);
            this.cboControlStock.TabIndex = 142;
            // 
            // lblControlStock
            // 
            this.lblControlStock.AutoEllipsis = true;
            this.lblControlStock.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblControlStock.Location = new System.Drawing.Point(34, 402);
            this.lblControlStock.Name = "lblControlStock";
            this.lblControlStock.Size = new System.Drawing.Size(416, 27);
            this.lblControlStock.TabIndex = 143;
            this.lblControlStock.Text = "13- Control de stock:";
            // 
            // cboCifrasReferencia
            // 
            this.cboCifrasReferencia.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCifrasReferencia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCifrasReferencia.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCifrasReferencia.FormattingEnabled = true;
            this.cboCifrasReferencia.Location = new System.Drawing.Point(456, 493);
            this.cboCifrasReferencia.Name = "cboCifrasReferencia";
            this.cboCifrasReferencia.Size = new System.Drawing.Size(387, 30);
            this.cboCifrasReferencia.TabIndex = 14;
            // 
            // lblCifrasReferencia
            // 
            this.lblCifrasReferencia.AutoEllipsis = true;
            this.lblCifrasReferencia.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCifrasReferencia.Location = new System.Drawing.Point(34, 495);
            this.lblCifrasReferencia.Name = "lblCifrasReferencia";
            this.lblCifrasReferencia.Size = new System.Drawing.Size(416, 27);
            this.lblCifrasReferencia.TabIndex = 139;
            this.lblCifrasReferencia.Text = "16- Cifras Referencia";
            // 
            // cboModoPublicidad
            // 
            this.cboModoPublicidad.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboModoPublicidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModoPublicidad.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboModoPublicidad.FormattingEnabled = true;
            this.cboModoPublicidad.Location = new System.Drawing.Point(456, 462);
            this.cboModoPublicidad.Name = "cboModoPublicidad";
            this.cboModoPublicidad.Size = new System.Drawing.Size(387, 30);
            this.cboModoPublicidad.TabIndex = 14;
            // 
            // lblModoPublicidad
            // 
            this.lblModoPublicidad.AutoEllipsis = true;
            this.lblModoPublicidad.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModoPublicidad.Location = new System.Drawing.Point(34, 464);
            this.lblModoPublicidad.Name = "lblModoPublicidad";
            this.lblModoPublicidad.Size = new System.Drawing.Size(416, 27);
            this.lblModoPublicidad.TabIndex = 139;
            this.lblModoPublicidad.Text = "15- Modo publicidad";
            // 
            // cboControlPesoLote
            // 
            this.cboControlPesoLote.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboControlPesoLote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboControlPesoLote.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboControlPesoLote.FormattingEnabled = true;
            this.cboControlPesoLote.Location = new System.Drawing.Point(456, 431);
            this.cboControlPesoLote.Name = "cboControlPesoLote";
            this.cboControlPesoLote.Size = new System.Drawing.Size(387, 30);
            this.cboControlPesoLote.TabIndex = 12;
            // 
            // lblControlPesoLote
            // 
            this.lblControlPesoLote.AutoEllipsis = true;
            this.lblControlPesoLote.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblControlPesoLote.Location = new System.Drawing.Point(34, 433);
            this.lblControlPesoLote.Name = "lblControlPesoLote";
            this.lblControlPesoLote.Size = new System.Drawing.Size(416, 27);
            this.lblControlPesoLote.TabIndex = 137;
            this.lblControlPesoLote.Text = "14- Control de peso lote:";
            // 
            // txtClaseCargaScan
            // 
            this.txtClaseCargaScan.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClaseCargaScan.Location = new System.Drawing.Point(456, 370);
            this.txtClaseCargaScan.MaxLength = 2;
            this.txtClaseCargaScan.Name = "txtClaseCargaScan";
            this.txtClaseCargaScan.Size = new System.Drawing.Size(387, 29);
            this.txtClaseCargaScan.TabIndex = 11;
            this.txtClaseCargaScan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // cboCabeceraLineaListado
            // 
            this.cboCabeceraLineaListado.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCabeceraLineaListado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCabeceraLineaListado.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCabeceraLineaListado.FormattingEnabled = true;
            this.cboCabeceraLineaListado.Location = new System.Drawing.Point(456, 338);
            this.cboCabeceraLineaListado.Name = "cboCabeceraLineaListado";
            this.cboCabeceraLineaListado.Size = new System.Drawing.Size(387, 30);
            this.cboCabeceraLineaListado.TabIndex = 10;
            // 
            // lblCabeceraLineaListado
            // 
            this.lblCabeceraLineaListado.AutoEllipsis = true;
            this.lblCabeceraLineaListado.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCabeceraLineaListado.Location = new System.Drawing.Point(34, 340);
            this.lblCabeceraLineaListado.Name = "lblCabeceraLineaListado";
            this.lblCabeceraLineaListado.Size = new System.Drawing.Size(416, 27);
            this.lblCabeceraLineaListado.TabIndex = 133;
            this.lblCabeceraLineaListado.Text = "11- Cabecera línea listado:";
            // 
            // lblClaseCargaScan
            // 
            this.lblClaseCargaScan.AutoEllipsis = true;
            this.lblClaseCargaScan.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClaseCargaScan.Location = new System.Drawing.Point(34, 371);
            this.lblClaseCargaScan.Name = "lblClaseCargaScan";
            this.lblClaseCargaScan.Size = new System.Drawing.Size(416, 27);
            this.lblClaseCargaScan.TabIndex = 131;
            this.lblClaseCargaScan.Text = "12- Clase carga scan:";
            // 
            // cboMemoPesoCero
            // 
            this.cboMemoPesoCero.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMemoPesoCero.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMemoPesoCero.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMemoPesoCero.FormattingEnabled = true;
            this.cboMemoPesoCero.Location = new System.Drawing.Point(456, 307);
            this.cboMemoPesoCero.Name = "cboMemoPesoCero";
            this.cboMemoPesoCero.Size = new System.Drawing.Size(387, 30);
            this.cboMemoPesoCero.TabIndex = 9;
            // 
            // cboMemoImporteCero
            // 
            this.cboMemoImporteCero.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMemoImporteCero.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMemoImporteCero.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMemoImporteCero.FormattingEnabled = true;
            this.cboMemoImporteCero.Location = new System.Drawing.Point(456, 276);
            this.cboMemoImporteCero.Name = "cboMemoImporteCero";
            this.cboMemoImporteCero.Size = new System.Drawing.Size(387, 30);
            this.cboMemoImporteCero.TabIndex = 8;
            // 
            // lblMemoPesoCero
            // 
            this.lblMemoPesoCero.AutoEllipsis = true;
            this.lblMemoPesoCero.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMemoPesoCero.Location = new System.Drawing.Point(34, 309);
            this.lblMemoPesoCero.Name = "lblMemoPesoCero";
            this.lblMemoPesoCero.Size = new System.Drawing.Size(416, 27);
            this.lblMemoPesoCero.TabIndex = 128;
            this.lblMemoPesoCero.Text = "10- Memorización peso cero:";
            // 
            // lblMemoImporteCero
            // 
            this.lblMemoImporteCero.AutoEllipsis = true;
            this.lblMemoImporteCero.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMemoImporteCero.Location = new System.Drawing.Point(34, 278);
            this.lblMemoImporteCero.Name = "lblMemoImporteCero";
            this.lblMemoImporteCero.Size = new System.Drawing.Size(416, 27);
            this.lblMemoImporteCero.TabIndex = 127;
            this.lblMemoImporteCero.Text = "9- Memorización importe cero:";
            // 
            // cboTempCodigoArticulo
            // 
            this.cboTempCodigoArticulo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTempCodigoArticulo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTempCodigoArticulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTempCodigoArticulo.FormattingEnabled = true;
            this.cboTempCodigoArticulo.Location = new System.Drawing.Point(456, 245);
            this.cboTempCodigoArticulo.Name = "cboTempCodigoArticulo";
            this.cboTempCodigoArticulo.Size = new System.Drawing.Size(387, 30);
            this.cboTempCodigoArticulo.TabIndex = 7;
            // 
            // cboModoAuto
            // 
            this.cboModoAuto.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboModoAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModoAuto.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboModoAuto.FormattingEnabled = true;
            this.cboModoAuto.Location = new System.Drawing.Point(456, 214);
            this.cboModoAuto.Name = "cboModoAuto";
            this.cboModoAuto.Size = new System.Drawing.Size(387, 30);
            this.cboModoAuto.TabIndex = 6;
            // 
            // cboIncrementoPrecio
            // 
            this.cboIncrementoPrecio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboIncrementoPrecio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIncrementoPrecio.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboIncrementoPrecio.FormattingEnabled = true;
            this.cboIncrementoPrecio.Location = new System.Drawing.Point(456, 183);
            this.cboIncrementoPrecio.Name = "cboIncrementoPrecio";
            this.cboIncrementoPrecio.Size = new System.Drawing.Size(387, 30);
            this.cboIncrementoPrecio.TabIndex = 5;
            // 
            // lblTempCodigoArticulo
            // 
            this.lblTempCodigoArticulo.AutoEllipsis = true;
            this.lblTempCodigoArticulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempCodigoArticulo.Location = new System.Drawing.Point(34, 247);
            this.lblTempCodigoArticulo.Name = "lblTempCodigoArticulo";
            this.lblTempCodigoArticulo.Size = new System.Drawing.Size(416, 27);
            this.lblTempCodigoArticulo.TabIndex = 123;
            this.lblTempCodigoArticulo.Text = "8- Temporización código artículo:";
            // 
            // lblModoAuto
            // 
            this.lblModoAuto.AutoEllipsis = true;
            this.lblModoAuto.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModoAuto.Location = new System.Drawing.Point(34, 216);
            this.lblModoAuto.Name = "lblModoAuto";
            this.lblModoAuto.Size = new System.Drawing.Size(416, 27);
            this.lblModoAuto.TabIndex = 122;
            this.lblModoAuto.Text = "7- Modo automático:";
            // 
            // lblIncrementoPrecio
            // 
            this.lblIncrementoPrecio.AutoEllipsis = true;
            this.lblIncrementoPrecio.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIncrementoPrecio.Location = new System.Drawing.Point(34, 185);
            this.lblIncrementoPrecio.Name = "lblIncrementoPrecio";
            this.lblIncrementoPrecio.Size = new System.Drawing.Size(416, 27);
            this.lblIncrementoPrecio.TabIndex = 121;
            this.lblIncrementoPrecio.Text = "6- Incremento del precio:";
            // 
            // cboControlCajon
            // 
            this.cboControlCajon.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboControlCajon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboControlCajon.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboControlCajon.FormattingEnabled = true;
            this.cboControlCajon.Location = new System.Drawing.Point(456, 152);
            this.cboControlCajon.Name = "cboControlCajon";
            this.cboControlCajon.Size = new System.Drawing.Size(387, 30);
            this.cboControlCajon.TabIndex = 4;
            // 
            // cboPublicidad
            // 
            this.cboPublicidad.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPublicidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPublicidad.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPublicidad.FormattingEnabled = true;
            this.cboPublicidad.Location = new System.Drawing.Point(456, 121);
            this.cboPublicidad.Name = "cboPublicidad";
            this.cboPublicidad.Size = new System.Drawing.Size(387, 30);
            this.cboPublicidad.TabIndex = 3;
            // 
            // cboCaducidad
            // 
            this.cboCaducidad.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCaducidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCaducidad.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCaducidad.FormattingEnabled = true;
            this.cboCaducidad.Location = new System.Drawing.Point(456, 90);
            this.cboCaducidad.Name = "cboCaducidad";
            this.cboCaducidad.Size = new System.Drawing.Size(387, 30);
            this.cboCaducidad.TabIndex = 2;
            // 
            // cboCifrasCodigo
            // 
            this.cboCifrasCodigo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCifrasCodigo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCifrasCodigo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCifrasCodigo.FormattingEnabled = true;
            this.cboCifrasCodigo.Location = new System.Drawing.Point(456, 59);
            this.cboCifrasCodigo.Name = "cboCifrasCodigo";
            this.cboCifrasCodigo.Size = new System.Drawing.Size(387, 30);
            this.cboCifrasCodigo.TabIndex = 1;
            // 
            // cboUnidadesx1000
            // 
            this.cboUnidadesx1000.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUnidadesx1000.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnidadesx1000.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboUnidadesx1000.FormattingEnabled = true;
            this.cboUnidadesx1000.Location = new System.Drawing.Point(456, 28);
            this.cboUnidadesx1000.Name = "cboUnidadesx1000";
            this.cboUnidadesx1000.Size = new System.Drawing.Size(387, 30);
            this.cboUnidadesx1000.TabIndex = 0;
            // 
            // lblUnidadesx1000
            // 
            this.lblUnidadesx1000.AutoEllipsis = true;
            this.lblUnidadesx1000.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnidadesx1000.Location = new System.Drawing.Point(34, 30);
            this.lblUnidadesx1000.Name = "lblUnidadesx1000";
            this.lblUnidadesx1000.Size = new System.Drawing.Size(416, 27);
            this.lblUnidadesx1000.TabIndex = 111;
            this.lblUnidadesx1000.Text = "1- Unidades x 1000:";
            // 
            // lblControlCajon
            // 
            this.lblControlCajon.AutoEllipsis = true;
            this.lblControlCajon.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblControlCajon.Location = new System.Drawing.Point(34, 154);
            this.lblControlCajon.Name = "lblControlCajon";
            this.lblControlCajon.Size = new System.Drawing.Size(416, 27);
            this.lblControlCajon.TabIndex = 115;
            this.lblControlCajon.Text = "5- Control de cajón:";
            // 
            // lblCifrasCodigo
            // 
            this.lblCifrasCodigo.AutoEllipsis = true;
            this.lblCifrasCodigo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCifrasCodigo.Location = new System.Drawing.Point(34, 61);
            this.lblCifrasCodigo.Name = "lblCifrasCodigo";
            this.lblCifrasCodigo.Size = new System.Drawing.Size(416, 27);
            this.lblCifrasCodigo.TabIndex = 112;
            this.lblCifrasCodigo.Text = "2- Cifras código:";
            // 
            // lblPublicidad
            // 
            this.lblPublicidad.AutoEllipsis = true;
            this.lblPublicidad.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPublicidad.Location = new System.Drawing.Point(34, 123);
            this.lblPublicidad.Name = "lblPublicidad";
            this.lblPublicidad.Size = new System.Drawing.Size(416, 27);
            this.lblPublicidad.TabIndex = 114;
            this.lblPublicidad.Text = "4- Publicidad:";
            // 
            // lblCaducidad
            // 
            this.lblCaducidad.AutoEllipsis = true;
            this.lblCaducidad.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaducidad.Location = new System.Drawing.Point(34, 92);
            this.lblCaducidad.Name = "lblCaducidad";
            this.lblCaducidad.Size = new System.Drawing.Size(416, 27);
            this.lblCaducidad.TabIndex = 113;
            this.lblCaducidad.Text = "3- Caducidad:";
            // 
            // tab11_Display
            // 
            this.tab11_Display.BackColor = System.Drawing.Color.LightGray;
            this.tab11_Display.Controls.Add(this.gDisplay);
            this.tab11_Display.Location = new System.Drawing.Point(4, 33);
            this.tab11_Display.Name = "tab11_Display";
            this.tab11_Display.Padding = new System.Windows.Forms.Padding(3);
            this.tab11_Display.Size = new System.Drawing.Size(899, 553);
            this.tab11_Display.TabIndex = 10;
            this.tab11_Display.Text = "3.8 Display";
            // 
            // gDisplay
            // 
            this.gDisplay.BackColor = System.Drawing.Color.LightGray;
            this.gDisplay.Controls.Add(this.txtIntervaloTiempo);
            this.gDisplay.Controls.Add(this.lblIntervaloDeTiempo);
            this.gDisplay.Location = new System.Drawing.Point(20, 16);
            this.gDisplay.Name = "gDisplay";
            this.gDisplay.Size = new System.Drawing.Size(865, 97);
            this.gDisplay.TabIndex = 118;
            this.gDisplay.TabStop = false;
            this.gDisplay.Text = "7 Publicidad display color";
            // 
            // txtIntervaloTiempo
            // 
            this.txtIntervaloTiempo.Location = new System.Drawing.Point(456, 43);
            this.txtIntervaloTiempo.Name = "txtIntervaloTiempo";
            this.txtIntervaloTiempo.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIntervaloTiempo.Properties.Appearance.Options.UseFont = true;
            this.txtIntervaloTiempo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtIntervaloTiempo.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtIntervaloTiempo.Properties.Mask.EditMask = "#0";
            this.txtIntervaloTiempo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtIntervaloTiempo.Properties.NullText = "5";
            this.txtIntervaloTiempo.Size = new System.Drawing.Size(387, 28);
            this.txtIntervaloTiempo.TabIndex = 143;
            this.txtIntervaloTiempo.TextChanged += new System.EventHandler(this.txtIntervaloTiempo_TextChanged);
            // 
            // lblIntervaloDeTiempo
            // 
            this.lblIntervaloDeTiempo.AutoEllipsis = true;
            this.lblIntervaloDeTiempo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntervaloDeTiempo.Location = new System.Drawing.Point(34, 44);
            this.lblIntervaloDeTiempo.Name = "lblIntervaloDeTiempo";
            this.lblIntervaloDeTiempo.Size = new System.Drawing.Size(416, 27);
            this.lblIntervaloDeTiempo.TabIndex = 142;
            this.lblIntervaloDeTiempo.Text = "16- Intervalo de tiempo de publicidad:";
            // 
            // tab9_Checkweigher
            // 
            this.tab9_Checkweigher.BackColor = System.Drawing.Color.LightGray;
            this.tab9_Checkweigher.Controls.Add(this.gCheckweigher);
            this.tab9_Checkweigher.Location = new System.Drawing.Point(4, 33);
            this.tab9_Checkweigher.Name = "tab9_Checkweigher";
            this.tab9_Checkweigher.Size = new System.Drawing.Size(899, 553);
            this.tab9_Checkweigher.TabIndex = 8;
            this.tab9_Checkweigher.Text = "3.9 Checkweigher";
            // 
            // gCheckweigher
            // 
            this.gCheckweigher.Controls.Add(this.txeMargenSup);
            this.gCheckweigher.Controls.Add(this.txeMargenInf);
            this.gCheckweigher.Controls.Add(this.lblMargenSup);
            this.gCheckweigher.Controls.Add(this.lblMargenInf);
            this.gCheckweigher.Controls.Add(this.cboCheckweigher);
            this.gCheckweigher.Controls.Add(this.lblModoCheckweigher);
            this.gCheckweigher.Location = new System.Drawing.Point(20, 16);
            this.gCheckweigher.Name = "gCheckweigher";
            this.gCheckweigher.Size = new System.Drawing.Size(865, 186);
            this.gCheckweigher.TabIndex = 117;
            this.gCheckweigher.TabStop = false;
            this.gCheckweigher.Text = "Configuración Checkweigher";
            // 
            // txeMargenSup
            // 
            this.txeMargenSup.Location = new System.Drawing.Point(458, 138);
            this.txeMargenSup.Name = "txeMargenSup";
            this.txeMargenSup.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F);
            this.txeMargenSup.Properties.Appearance.Options.UseFont = true;
            this.txeMargenSup.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeMargenSup.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txeMargenSup.Properties.Mask.EditMask = "#0.000";
            this.txeMargenSup.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeMargenSup.Size = new System.Drawing.Size(385, 31);
            this.txeMargenSup.TabIndex = 228;
            // 
            // txeMargenInf
            // 
            this.txeMargenInf.Location = new System.Drawing.Point(458, 88);
            this.txeMargenInf.Name = "txeMargenInf";
            this.txeMargenInf.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F);
            this.txeMargenInf.Properties.Appearance.Options.UseFont = true;
            this.txeMargenInf.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeMargenInf.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txeMargenInf.Properties.Mask.EditMask = "#0.000";
            this.txeMargenInf.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeMargenInf.Size = new System.Drawing.Size(385, 31);
            this.txeMargenInf.TabIndex = 227;
            // 
            // lblMargenSup
            // 
            this.lblMargenSup.AutoEllipsis = true;
            this.lblMargenSup.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMargenSup.Location = new System.Drawing.Point(66, 142);
            this.lblMargenSup.Name = "lblMargenSup";
            this.lblMargenSup.Size = new System.Drawing.Size(386, 27);
            this.lblMargenSup.TabIndex = 137;
            this.lblMargenSup.Text = "Margen Superior:";
            // 
            // lblMargenInf
            // 
            this.lblMargenInf.AutoEllipsis = true;
            this.lblMargenInf.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMargenInf.Location = new System.Drawing.Point(66, 92);
            this.lblMargenInf.Name = "lblMargenInf";
            this.lblMargenInf.Size = new System.Drawing.Size(386, 27);
            this.lblMargenInf.TabIndex = 136;
            this.lblMargenInf.Text = "Margen Inferior:";
            // 
            // cboCheckweigher
            // 
            this.cboCheckweigher.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCheckweigher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCheckweigher.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCheckweigher.FormattingEnabled = true;
            this.cboCheckweigher.Location = new System.Drawing.Point(456, 39);
            this.cboCheckweigher.Name = "cboCheckweigher";
            this.cboCheckweigher.Size = new System.Drawing.Size(387, 32);
            this.cboCheckweigher.TabIndex = 1;
            this.cboCheckweigher.SelectedValueChanged += new System.EventHandler(this.cboCheckweigher_SelectedValueChanged);
            // 
            // lblModoCheckweigher
            // 
            this.lblModoCheckweigher.AutoEllipsis = true;
            this.lblModoCheckweigher.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModoCheckweigher.Location = new System.Drawing.Point(34, 42);
            this.lblModoCheckweigher.Name = "lblModoCheckweigher";
            this.lblModoCheckweigher.Size = new System.Drawing.Size(416, 26);
            this.lblModoCheckweigher.TabIndex = 111;
            this.lblModoCheckweigher.Text = "1- Checkweigher:";
            // 
            // tab8_Datos
            // 
            this.tab8_Datos.BackColor = System.Drawing.Color.LightGray;
            this.tab8_Datos.Controls.Add(this.gDatos);
            this.tab8_Datos.Location = new System.Drawing.Point(4, 33);
            this.tab8_Datos.Name = "tab8_Datos";
            this.tab8_Datos.Padding = new System.Windows.Forms.Padding(3);
            this.tab8_Datos.Size = new System.Drawing.Size(899, 553);
            this.tab8_Datos.TabIndex = 7;
            this.tab8_Datos.Text = "7.1 Data";
            // 
            // gDatos
            // 
            this.gDatos.Controls.Add(this.txeLimiteMayoristas);
            this.gDatos.Controls.Add(this.lblMayoristas);
            this.gDatos.Controls.Add(this.txtGrupo);
            this.gDatos.Controls.Add(this.lblGrupo);
            this.gDatos.Location = new System.Drawing.Point(20, 16);
            this.gDatos.Name = "gDatos";
            this.gDatos.Size = new System.Drawing.Size(865, 126);
            this.gDatos.TabIndex = 117;
            this.gDatos.TabStop = false;
            this.gDatos.Text = "Datos";
            // 
            // txeLimiteMayoristas
            // 
            this.txeLimiteMayoristas.Location = new System.Drawing.Point(458, 78);
            this.txeLimiteMayoristas.Name = "txeLimiteMayoristas";
            this.txeLimiteMayoristas.Properties.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeLimiteMayoristas.Properties.Appearance.Options.UseFont = true;
            this.txeLimiteMayoristas.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeLimiteMayoristas.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txeLimiteMayoristas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeLimiteMayoristas.Size = new System.Drawing.Size(387, 28);
            this.txeLimiteMayoristas.TabIndex = 134;
            this.txeLimiteMayoristas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblMayoristas
            // 
            this.lblMayoristas.AutoEllipsis = true;
            this.lblMayoristas.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMayoristas.Location = new System.Drawing.Point(35, 79);
            this.lblMayoristas.Name = "lblMayoristas";
            this.lblMayoristas.Size = new System.Drawing.Size(386, 27);
            this.lblMayoristas.TabIndex = 133;
            this.lblMayoristas.Text = "7.1.2- Límite mayoristas:";
            // 
            // txtGrupo
            // 
            this.txtGrupo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrupo.Location = new System.Drawing.Point(458, 39);
            this.txtGrupo.MaxLength = 2;
            this.txtGrupo.Name = "txtGrupo";
            this.txtGrupo.Size = new System.Drawing.Size(387, 29);
            this.txtGrupo.TabIndex = 0;
            this.txtGrupo.Text = "50";
            // 
            // lblGrupo
            // 
            this.lblGrupo.AutoEllipsis = true;
            this.lblGrupo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrupo.Location = new System.Drawing.Point(35, 40);
            this.lblGrupo.Name = "lblGrupo";
            this.lblGrupo.Size = new System.Drawing.Size(386, 27);
            this.lblGrupo.TabIndex = 121;
            this.lblGrupo.Text = "7.1.1- Grupo:";
            // 
            // tab10_ParamImpresion
            // 
            this.tab10_ParamImpresion.BackColor = System.Drawing.Color.LightGray;
            this.tab10_ParamImpresion.Controls.Add(this.gContadorEtiquetas);
            this.tab10_ParamImpresion.Controls.Add(this.gParametrosTicket);
            this.tab10_ParamImpresion.Controls.Add(this.gParametrosEtiqueta);
            this.tab10_ParamImpresion.Location = new System.Drawing.Point(4, 33);
            this.tab10_ParamImpresion.Name = "tab10_ParamImpresion";
            this.tab10_ParamImpresion.Size = new System.Drawing.Size(899, 553);
            this.tab10_ParamImpresion.TabIndex = 9;
            this.tab10_ParamImpresion.Text = "7.4 Param. Impresión";
            // 
            // gContadorEtiquetas
            // 
            this.gContadorEtiquetas.Controls.Add(this.nudUmbralAviso);
            this.gContadorEtiquetas.Controls.Add(this.lblUsarSalidaCajonParaAvisos);
            this.gContadorEtiquetas.Controls.Add(this.lblUmbralDeAviso);
            this.gContadorEtiquetas.Controls.Add(this.cboSalidaCajonAvisos);
            this.gContadorEtiquetas.Controls.Add(this.cboContadorYAviso);
            this.gContadorEtiquetas.Controls.Add(this.lblUsarContadorYAvisos);
            this.gContadorEtiquetas.Location = new System.Drawing.Point(20, 416);
            this.gContadorEtiquetas.Name = "gContadorEtiquetas";
            this.gContadorEtiquetas.Size = new System.Drawing.Size(865, 125);
            this.gContadorEtiquetas.TabIndex = 122;
            this.gContadorEtiquetas.TabStop = false;
            this.gContadorEtiquetas.Text = "Contador de etiquetas";
            // 
            // nudUmbralAviso
            // 
            this.nudUmbralAviso.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.nudUmbralAviso.Location = new System.Drawing.Point(456, 55);
            this.nudUmbralAviso.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudUmbralAviso.Name = "nudUmbralAviso";
            this.nudUmbralAviso.Size = new System.Drawing.Size(387, 29);
            this.nudUmbralAviso.TabIndex = 246;
            this.nudUmbralAviso.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudUmbralAviso_KeyPress);
            // 
            // lblUsarSalidaCajonParaAvisos
            // 
            this.lblUsarSalidaCajonParaAvisos.AutoEllipsis = true;
            this.lblUsarSalidaCajonParaAvisos.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsarSalidaCajonParaAvisos.Location = new System.Drawing.Point(34, 86);
            this.lblUsarSalidaCajonParaAvisos.Name = "lblUsarSalidaCajonParaAvisos";
            this.lblUsarSalidaCajonParaAvisos.Size = new System.Drawing.Size(416, 27);
            this.lblUsarSalidaCajonParaAvisos.TabIndex = 132;
            this.lblUsarSalidaCajonParaAvisos.Text = "3- Usar salida de cajón para avisos:";
            // 
            // lblUmbralDeAviso
            // 
            this.lblUmbralDeAviso.AutoEllipsis = true;
            this.lblUmbralDeAviso.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUmbralDeAviso.Location = new System.Drawing.Point(34, 56);
            this.lblUmbralDeAviso.Name = "lblUmbralDeAviso";
            this.lblUmbralDeAviso.Size = new System.Drawing.Size(416, 27);
            this.lblUmbralDeAviso.TabIndex = 131;
            this.lblUmbralDeAviso.Text = "2- Umbral de aviso %:";
            // 
            // cboSalidaCajonAvisos
            // 
            this.cboSalidaCajonAvisos.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSalidaCajonAvisos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSalidaCajonAvisos.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSalidaCajonAvisos.FormattingEnabled = true;
            this.cboSalidaCajonAvisos.Location = new System.Drawing.Point(456, 84);
            this.cboSalidaCajonAvisos.Name = "cboSalidaCajonAvisos";
            this.cboSalidaCajonAvisos.Size = new System.Drawing.Size(387, 30);
            this.cboSalidaCajonAvisos.TabIndex = 129;
            // 
            // cboContadorYAviso
            // 
            this.cboContadorYAviso.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboContadorYAviso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboContadorYAviso.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboContadorYAviso.FormattingEnabled = true;
            this.cboContadorYAviso.Location = new System.Drawing.Point(456, 25);
            this.cboContadorYAviso.Name = "cboContadorYAviso";
            this.cboContadorYAviso.Size = new System.Drawing.Size(387, 30);
            this.cboContadorYAviso.TabIndex = 130;
            // 
            // lblUsarContadorYAvisos
            // 
            this.lblUsarContadorYAvisos.AutoEllipsis = true;
            this.lblUsarContadorYAvisos.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsarContadorYAvisos.Location = new System.Drawing.Point(34, 27);
            this.lblUsarContadorYAvisos.Name = "lblUsarContadorYAvisos";
            this.lblUsarContadorYAvisos.Size = new System.Drawing.Size(416, 27);
            this.lblUsarContadorYAvisos.TabIndex = 133;
            this.lblUsarContadorYAvisos.Text = "1- Usar contador y avisos:";
            // 
            // gParametrosTicket
            // 
            this.gParametrosTicket.Controls.Add(this.lblTicketPorEtiquetadora);
            this.gParametrosTicket.Controls.Add(this.lblFormatoTicket);
            this.gParametrosTicket.Controls.Add(this.cboTicketPorEtiquetadora);
            this.gParametrosTicket.Controls.Add(this.cboLineasFinTicket);
            this.gParametrosTicket.Controls.Add(this.cboFormatoTicket);
            this.gParametrosTicket.Controls.Add(this.lblLineasFinTicket);
            this.gParametrosTicket.Location = new System.Drawing.Point(20, 275);
            this.gParametrosTicket.Name = "gParametrosTicket";
            this.gParametrosTicket.Size = new System.Drawing.Size(865, 126);
            this.gParametrosTicket.TabIndex = 121;
            this.gParametrosTicket.TabStop = false;
            this.gParametrosTicket.Text = "Parámetros ticket";
            // 
            // lblTicketPorEtiquetadora
            // 
            this.lblTicketPorEtiquetadora.AutoEllipsis = true;
            this.lblTicketPorEtiquetadora.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTicketPorEtiquetadora.Location = new System.Drawing.Point(34, 87);
            this.lblTicketPorEtiquetadora.Name = "lblTicketPorEtiquetadora";
            this.lblTicketPorEtiquetadora.Size = new System.Drawing.Size(416, 27);
            this.lblTicketPorEtiquetadora.TabIndex = 132;
            this.lblTicketPorEtiquetadora.Text = "4- Ticket por etiquetadora:";
            // 
            // lblFormatoTicket
            // 
            this.lblFormatoTicket.AutoEllipsis = true;
            this.lblFormatoTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormatoTicket.Location = new System.Drawing.Point(34, 57);
            this.lblFormatoTicket.Name = "lblFormatoTicket";
            this.lblFormatoTicket.Size = new System.Drawing.Size(416, 27);
            this.lblFormatoTicket.TabIndex = 131;
            this.lblFormatoTicket.Text = "3- Formato ticket:";
            // 
            // cboTicketPorEtiquetadora
            // 
            this.cboTicketPorEtiquetadora.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTicketPorEtiquetadora.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTicketPorEtiquetadora.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTicketPorEtiquetadora.FormattingEnabled = true;
            this.cboTicketPorEtiquetadora.Location = new System.Drawing.Point(456, 85);
            this.cboTicketPorEtiquetadora.Name = "cboTicketPorEtiquetadora";
            this.cboTicketPorEtiquetadora.Size = new System.Drawing.Size(387, 30);
            this.cboTicketPorEtiquetadora.TabIndex = 129;
            // 
            // cboLineasFinTicket
            // 
            this.cboLineasFinTicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLineasFinTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLineasFinTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLineasFinTicket.FormattingEnabled = true;
            this.cboLineasFinTicket.Location = new System.Drawing.Point(456, 25);
            this.cboLineasFinTicket.Name = "cboLineasFinTicket";
            this.cboLineasFinTicket.Size = new System.Drawing.Size(387, 30);
            this.cboLineasFinTicket.TabIndex = 130;
            // 
            // cboFormatoTicket
            // 
            this.cboFormatoTicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFormatoTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormatoTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFormatoTicket.FormattingEnabled = true;
            this.cboFormatoTicket.Location = new System.Drawing.Point(456, 55);
            this.cboFormatoTicket.Name = "cboFormatoTicket";
            this.cboFormatoTicket.Size = new System.Drawing.Size(387, 30);
            this.cboFormatoTicket.TabIndex = 128;
            // 
            // lblLineasFinTicket
            // 
            this.lblLineasFinTicket.AutoEllipsis = true;
            this.lblLineasFinTicket.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineasFinTicket.Location = new System.Drawing.Point(34, 27);
            this.lblLineasFinTicket.Name = "lblLineasFinTicket";
            this.lblLineasFinTicket.Size = new System.Drawing.Size(416, 27);
            this.lblLineasFinTicket.TabIndex = 133;
            this.lblLineasFinTicket.Text = "2- Líneas fin ticket:";
            // 
            // gParametrosEtiqueta
            // 
            this.gParametrosEtiqueta.Controls.Add(this.cboEtiquetaAutoextensible);
            this.gParametrosEtiqueta.Controls.Add(this.lblEtiquetaAutoextensible);
            this.gParametrosEtiqueta.Controls.Add(this.lblImprimirTextoDesbordado);
            this.gParametrosEtiqueta.Controls.Add(this.lblEstiloTablaNutricional);
            this.gParametrosEtiqueta.Controls.Add(this.cboImprimirTextoDesbordado);
            this.gParametrosEtiqueta.Controls.Add(this.cboEstiloTablaNutricional);
            this.gParametrosEtiqueta.Controls.Add(this.cboRetardoEtiqueta2);
            this.gParametrosEtiqueta.Controls.Add(this.lblRetardoEtiqueta2);
            this.gParametrosEtiqueta.Controls.Add(this.txtFormatoEtiquetaGlobal2);
            this.gParametrosEtiqueta.Controls.Add(this.lblFormatoEtiquetaGlobal2);
            this.gParametrosEtiqueta.Controls.Add(this.lblSegundaEtiqueta);
            this.gParametrosEtiqueta.Controls.Add(this.cboSegundaEtiqueta);
            this.gParametrosEtiqueta.Controls.Add(this.txtFormatoEtiquetaGlobal1);
            this.gParametrosEtiqueta.Controls.Add(this.lblFormatoEtiquetaGlobal1);
            this.gParametrosEtiqueta.Location = new System.Drawing.Point(20, 7);
            this.gParametrosEtiqueta.Name = "gParametrosEtiqueta";
            this.gParametrosEtiqueta.Size = new System.Drawing.Size(865, 252);
            this.gParametrosEtiqueta.TabIndex = 120;
            this.gParametrosEtiqueta.TabStop = false;
            this.gParametrosEtiqueta.Text = "Parámetros etiqueta";
            // 
            // cboEtiquetaAutoextensible
            // 
            this.cboEtiquetaAutoextensible.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEtiquetaAutoextensible.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEtiquetaAutoextensible.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEtiquetaAutoextensible.FormattingEnabled = true;
            this.cboEtiquetaAutoextensible.Location = new System.Drawing.Point(456, 144);
            this.cboEtiquetaAutoextensible.Name = "cboEtiquetaAutoextensible";
            this.cboEtiquetaAutoextensible.Size = new System.Drawing.Size(387, 30);
            this.cboEtiquetaAutoextensible.TabIndex = 256;
            // 
            // lblEtiquetaAutoextensible
            // 
            this.lblEtiquetaAutoextensible.AutoEllipsis = true;
            this.lblEtiquetaAutoextensible.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEtiquetaAutoextensible.Location = new System.Drawing.Point(34, 146);
            this.lblEtiquetaAutoextensible.Name = "lblEtiquetaAutoextensible";
            this.lblEtiquetaAutoextensible.Size = new System.Drawing.Size(416, 27);
            this.lblEtiquetaAutoextensible.TabIndex = 255;
            this.lblEtiquetaAutoextensible.Text = "23- Etiqueta autoextensible";
            // 
            // lblImprimirTextoDesbordado
            // 
            this.lblImprimirTextoDesbordado.AutoEllipsis = true;
            this.lblImprimirTextoDesbordado.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImprimirTextoDesbordado.Location = new System.Drawing.Point(34, 176);
            this.lblImprimirTextoDesbordado.Name = "lblImprimirTextoDesbordado";
            this.lblImprimirTextoDesbordado.Size = new System.Drawing.Size(416, 27);
            this.lblImprimirTextoDesbordado.TabIndex = 253;
            this.lblImprimirTextoDesbordado.Text = "24- Imprimir texto desbordado:";
            // 
            // lblEstiloTablaNutricional
            // 
            this.lblEstiloTablaNutricional.AutoEllipsis = true;
            this.lblEstiloTablaNutricional.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstiloTablaNutricional.Location = new System.Drawing.Point(34, 206);
            this.lblEstiloTablaNutricional.Name = "lblEstiloTablaNutricional";
            this.lblEstiloTablaNutricional.Size = new System.Drawing.Size(416, 27);
            this.lblEstiloTablaNutricional.TabIndex = 254;
            this.lblEstiloTablaNutricional.Text = "25- Estilo de la tabla nutricional:";
            // 
            // cboImprimirTextoDesbordado
            // 
            this.cboImprimirTextoDesbordado.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboImprimirTextoDesbordado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImprimirTextoDesbordado.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboImprimirTextoDesbordado.FormattingEnabled = true;
            this.cboImprimirTextoDesbordado.Location = new System.Drawing.Point(456, 174);
            this.cboImprimirTextoDesbordado.Name = "cboImprimirTextoDesbordado";
            this.cboImprimirTextoDesbordado.Size = new System.Drawing.Size(387, 30);
            this.cboImprimirTextoDesbordado.TabIndex = 251;
            // 
            // cboEstiloTablaNutricional
            // 
            this.cboEstiloTablaNutricional.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEstiloTablaNutricional.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstiloTablaNutricional.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEstiloTablaNutricional.FormattingEnabled = true;
            this.cboEstiloTablaNutricional.Location = new System.Drawing.Point(456, 204);
            this.cboEstiloTablaNutricional.Name = "cboEstiloTablaNutricional";
            this.cboEstiloTablaNutricional.Size = new System.Drawing.Size(387, 30);
            this.cboEstiloTablaNutricional.TabIndex = 252;
            // 
            // cboRetardoEtiqueta2
            // 
            this.cboRetardoEtiqueta2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboRetardoEtiqueta2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRetardoEtiqueta2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRetardoEtiqueta2.FormattingEnabled = true;
            this.cboRetardoEtiqueta2.Location = new System.Drawing.Point(456, 114);
            this.cboRetardoEtiqueta2.Name = "cboRetardoEtiqueta2";
            this.cboRetardoEtiqueta2.Size = new System.Drawing.Size(387, 30);
            this.cboRetardoEtiqueta2.TabIndex = 249;
            // 
            // lblRetardoEtiqueta2
            // 
            this.lblRetardoEtiqueta2.AutoEllipsis = true;
            this.lblRetardoEtiqueta2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRetardoEtiqueta2.Location = new System.Drawing.Point(34, 116);
            this.lblRetardoEtiqueta2.Name = "lblRetardoEtiqueta2";
            this.lblRetardoEtiqueta2.Size = new System.Drawing.Size(416, 27);
            this.lblRetardoEtiqueta2.TabIndex = 250;
            this.lblRetardoEtiqueta2.Text = "21- Retardo etiqueta 2";
            // 
            // txtFormatoEtiquetaGlobal2
            // 
            this.txtFormatoEtiquetaGlobal2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFormatoEtiquetaGlobal2.Location = new System.Drawing.Point(456, 85);
            this.txtFormatoEtiquetaGlobal2.Name = "txtFormatoEtiquetaGlobal2";
            this.txtFormatoEtiquetaGlobal2.Size = new System.Drawing.Size(387, 29);
            this.txtFormatoEtiquetaGlobal2.TabIndex = 247;
            this.txtFormatoEtiquetaGlobal2.TextChanged += new System.EventHandler(this.txtFormatoEtiquetaGlobal2_TextChanged);
            // 
            // lblFormatoEtiquetaGlobal2
            // 
            this.lblFormatoEtiquetaGlobal2.AutoEllipsis = true;
            this.lblFormatoEtiquetaGlobal2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormatoEtiquetaGlobal2.Location = new System.Drawing.Point(34, 86);
            this.lblFormatoEtiquetaGlobal2.Name = "lblFormatoEtiquetaGlobal2";
            this.lblFormatoEtiquetaGlobal2.Size = new System.Drawing.Size(416, 27);
            this.lblFormatoEtiquetaGlobal2.TabIndex = 248;
            this.lblFormatoEtiquetaGlobal2.Text = "20- Formato etiqueta 2";
            // 
            // lblSegundaEtiqueta
            // 
            this.lblSegundaEtiqueta.AutoEllipsis = true;
            this.lblSegundaEtiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSegundaEtiqueta.Location = new System.Drawing.Point(34, 57);
            this.lblSegundaEtiqueta.Name = "lblSegundaEtiqueta";
            this.lblSegundaEtiqueta.Size = new System.Drawing.Size(416, 27);
            this.lblSegundaEtiqueta.TabIndex = 246;
            this.lblSegundaEtiqueta.Text = "19- Segunda etiqueta";
            // 
            // cboSegundaEtiqueta
            // 
            this.cboSegundaEtiqueta.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSegundaEtiqueta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSegundaEtiqueta.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSegundaEtiqueta.FormattingEnabled = true;
            this.cboSegundaEtiqueta.Location = new System.Drawing.Point(456, 55);
            this.cboSegundaEtiqueta.Name = "cboSegundaEtiqueta";
            this.cboSegundaEtiqueta.Size = new System.Drawing.Size(387, 30);
            this.cboSegundaEtiqueta.TabIndex = 245;
            // 
            // txtFormatoEtiquetaGlobal1
            // 
            this.txtFormatoEtiquetaGlobal1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFormatoEtiquetaGlobal1.Location = new System.Drawing.Point(456, 26);
            this.txtFormatoEtiquetaGlobal1.Name = "txtFormatoEtiquetaGlobal1";
            this.txtFormatoEtiquetaGlobal1.Size = new System.Drawing.Size(387, 29);
            this.txtFormatoEtiquetaGlobal1.TabIndex = 243;
            this.txtFormatoEtiquetaGlobal1.TextChanged += new System.EventHandler(this.txtFormatoEtiquetaGlobal1_TextChanged);
            // 
            // lblFormatoEtiquetaGlobal1
            // 
            this.lblFormatoEtiquetaGlobal1.AutoEllipsis = true;
            this.lblFormatoEtiquetaGlobal1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormatoEtiquetaGlobal1.Location = new System.Drawing.Point(34, 27);
            this.lblFormatoEtiquetaGlobal1.Name = "lblFormatoEtiquetaGlobal1";
            this.lblFormatoEtiquetaGlobal1.Size = new System.Drawing.Size(416, 27);
            this.lblFormatoEtiquetaGlobal1.TabIndex = 244;
            this.lblFormatoEtiquetaGlobal1.Text = "3- Formato etiqueta 1";
            // 
            // txtNombreConfiguracion
            // 
            this.txtNombreConfiguracion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreConfiguracion.Location = new System.Drawing.Point(287, 67);
            this.txtNombreConfiguracion.MaxLength = 30;
            this.txtNombreConfiguracion.Name = "txtNombreConfiguracion";
            this.txtNombreConfiguracion.Size = new System.Drawing.Size(381, 32);
            this.txtNombreConfiguracion.TabIndex = 65;
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(0, 0);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(100, 20);
            this.textEdit1.TabIndex = 0;
            // 
            // cboEtiquetaConjuntoArticulos
            // 
            this.cboEtiquetaConjuntoArticulos.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEtiquetaConjuntoArticulos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEtiquetaConjuntoArticulos.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEtiquetaConjuntoArticulos.FormattingEnabled = true;
            this.cboEtiquetaConjuntoArticulos.Location = new System.Drawing.Point(456, 349);
            this.cboEtiquetaConjuntoArticulos.Name = "cboEtiquetaConjuntoArticulos";
            this.cboEtiquetaConjuntoArticulos.Size = new System.Drawing.Size(387, 30);
            this.cboEtiquetaConjuntoArticulos.TabIndex = 265;
            // 
            // lblEtiquetaConjuntoArticulos
            // 
            this.lblEtiquetaConjuntoArticulos.AutoEllipsis = true;
            this.lblEtiquetaConjuntoArticulos.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEtiquetaConjuntoArticulos.Location = new System.Drawing.Point(34, 351);
            this.lblEtiquetaConjuntoArticulos.Name = "lblEtiquetaConjuntoArticulos";
            this.lblEtiquetaConjuntoArticulos.Size = new System.Drawing.Size(416, 26);
            this.lblEtiquetaConjuntoArticulos.TabIndex = 266;
            this.lblEtiquetaConjuntoArticulos.Text = "8- Etiqueta conjunto artículos:";
            // 
            // FrmConfiguracionParametrosH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 750);
            this.Controls.Add(this.txtNombreConfiguracion);
            this.Controls.Add(this.lblNombreConfiguracion);
            this.Controls.Add(this.tabConfiguracion);
            this.Name = "FrmConfiguracionParametrosH";
            this.Controls.SetChildIndex(this.tabConfiguracion, 0);
            this.Controls.SetChildIndex(this.lblNombreConfiguracion, 0);
            this.Controls.SetChildIndex(this.txtNombreConfiguracion, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.tabConfiguracion.ResumeLayout(false);
            this.tab1_PC.ResumeLayout(false);
            this.gConfiguracionPC.ResumeLayout(false);
            this.tab2_Teclado.ResumeLayout(false);
            this.gConfiguracionTeclado.ResumeLayout(false);
            this.tab3_Ticket.ResumeLayout(false);
            this.gConfiguracionTicket.ResumeLayout(false);
            this.tab4_Etiqueta.ResumeLayout(false);
            this.gConfiguracionEtiqueta.ResumeLayout(false);
            this.tab5_Impresion.ResumeLayout(false);
            this.gConfiguracionImpresion.ResumeLayout(false);
            this.tab6_EAN.ResumeLayout(false);
            this.gConfiguracionEAN.ResumeLayout(false);
            this.gConfiguracionEAN.PerformLayout();
            this.tab6_15_CodigoQR.ResumeLayout(false);
            this.gConfiguracionQR.ResumeLayout(false);
            this.gConfiguracionQR.PerformLayout();
            this.tab7_Varios.ResumeLayout(false);
            this.gConfiguracionVarios.ResumeLayout(false);
            this.gConfiguracionVarios.PerformLayout();
            this.tab11_Display.ResumeLayout(false);
            this.gDisplay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtIntervaloTiempo.Properties)).EndInit();
            this.tab9_Checkweigher.ResumeLayout(false);
            this.gCheckweigher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txeMargenSup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeMargenInf.Properties)).EndInit();
            this.tab8_Datos.ResumeLayout(false);
            this.gDatos.ResumeLayout(false);
            this.gDatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeLimiteMayoristas.Properties)).EndInit();
            this.tab10_ParamImpresion.ResumeLayout(false);
            this.gContadorEtiquetas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudUmbralAviso)).EndInit();
            this.gParametrosTicket.ResumeLayout(false);
            this.gParametrosEtiqueta.ResumeLayout(false);
            this.gParametrosEtiqueta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

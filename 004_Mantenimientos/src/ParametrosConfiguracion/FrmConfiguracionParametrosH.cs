/*
 * Defines a child detail form, derived from SolmeZo.frmHijoDetalle, that edits one scale
 * parameter configuration. Each constructor passes the operation, DataSet, data adapter, table
 * name and grid view to the base form and then builds the designer controls. The fields hold those
 * controls, grouped by tab page as a group box with combo boxes, text boxes and their matching
 * labels. The longer constructor also records a configuration id, configuration name and scale id
 * in private strings. Both constructors then create two extra text boxes for the configuration id
 * and scale id and add them to the form.
 */
using AqControles;
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;

using AqConstantes;
using Mantenimientos.Balanzas;
using DevExpress.XtraEditors.Repository;
using System.Data.Common;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace Mantenimientos.ParametrosConfiguracion
{
    public partial class FrmConfiguracionParametrosH : SolmeZo.frmHijoDetalle
    {
        /// <summary>
        /// Configuration id, name and scale id given to the longer constructor. They start empty
        /// and stay empty when the form is built with the shorter constructor.
        /// </summary>
        private string sIdConfiguracion = string.Empty;
        private string sNombreConfiguracion = string.Empty;
        private string sIdBalanza = string.Empty;

        private DataSet dsLetrasSustitutivas;
        /// <summary>
        /// Container for components that InitializeComponent creates, following the usual Windows
        /// Forms designer pattern.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label lblNombreConfiguracion;
        private TabControl tabConfiguracion;
        /// <summary>
        /// Controls for the PC communication page. Each setting is a combo box with a label whose
        /// name shares the same suffix, such as cboFinDia and lblFinDia.
        /// </summary>
        private TabPage tab1_PC;
        private GroupBox gConfiguracionPC;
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
        /// <summary>
        /// Keyboard page: combo boxes for the arithmetic keys (sum, subtraction, multiplication,
        /// subtotal), price handling and weight return, each paired with a label.
        /// </summary>
        private TabPage tab2_Teclado;
        private GroupBox gConfiguracionTeclado;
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
        /// <summary>
        /// Ticket page: rounding, cancelled lines, VAT, discounts, tare, ticket code, customer
        /// number and change calculation, each as a combo box with its label.
        /// </summary>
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
        /// <summary>
        /// Label page: general text, accumulation, text centring, one label per weighing, automatic
        /// weighing and single article, each as a combo box with its label.
        /// </summary>
        private TabPage tab4_Etiqueta;
        private GroupBox gConfiguracionEtiqueta;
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
        /// <summary>
        /// Printing page, covering checkout stubs, ticket copy and reopening, and two payment
        /// modes.
        /// </summary>
        private TabPage tab5_Impresion;
        private GroupBox gConfiguracionImpresion;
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
        /// <summary>
        /// Barcode page. Most settings are combo boxes, but the EAN13 ticket and label values, the
        /// class load scan value and the CODE25 value use plain text boxes.
        /// </summary>
        private TabPage tab6_EAN;
        private GroupBox gConfiguracionEAN;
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
        /// <summary>
        /// Miscellaneous page: listing header line, zero-weight and zero-amount memory, article
        /// code, auto mode, price increment, drawer control, advertising, expiry, code digits and
        /// units x1000.
        /// </summary>
        private TabPage tab7_Varios;
        private GroupBox gConfiguracionVarios;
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
        private ComboBox cboPapelAdhesivo;
        private Label lblPapelAdhesivo;
        private TextBox txtNombreConfiguracion;
        private TextBox txtClaseCargaScan;
        private TextEdit textEdit1;
        private TextBox txtEAN13Ticket;
        private TextBox txtEAN13Etiqueta;
        private ComboBox cboCheksum;
        private TextBox txtCODE25;
        private Label lblChecksum;
        private Label lblCode25;
        /// <summary>
        /// Data page. The wholesale limit uses a DevExpress TextEdit rather than a plain TextBox,
        /// and the group uses a plain TextBox.
        /// </summary>
        private TabPage tab8_Datos;
        private GroupBox gDatos;
        private TextEdit txeLimiteMayoristas;
        private Label lblMayoristas;
        private TextBox txtGrupo;
        private Label lblGrupo;
        private ComboBox cboControlPesoLote;
        private Label lblControlPesoLote;
        /// <summary>
        /// Checkweigher page: a mode combo box plus upper and lower margins entered in DevExpress
        /// TextEdit controls.
        /// </summary>
        private TabPage tab9_Checkweigher;
        private GroupBox gCheckweigher;
        private Label lblMargenSup;
        private Label lblMargenInf;
        private ComboBox cboCheckweigher;
        private Label lblModoCheckweigher;
        private TextEdit txeMargenSup;
        private TextEdit txeMargenInf;
        private ComboBox cboDestacarTexto;
        private Label lblDestacarTexto;
        /// <summary>
        /// Print parameters page, split into three group boxes: ticket parameters, label parameters
        /// (two global label formats and a delayed second label) and a label counter. The counter
        /// has a warning threshold in a NumericUpDown and a choice of drawer output for warnings.
        /// </summary>
        private TabPage tab10_ParamImpresion;
        private GroupBox gParametrosTicket;
        private Label lblFormatoTicket;
        private ComboBox cboFormatoTicket;
        private Label lblTicketPorEtiquetadora;
        private ComboBox cboLineasFinTicket;
        private ComboBox cboTicketPorEtiquetadora;
        private Label lblLineasFinTicket;
        private GroupBox gParametrosEtiqueta;
        private ComboBox cboRetardoEtiqueta2;
        private Label lblRetardoEtiqueta2;
        private TextBox txtFormatoEtiquetaGlobal2;
        private Label lblFormatoEtiquetaGlobal2;
        private Label lblSegundaEtiqueta;
        private ComboBox cboSegundaEtiqueta;
        private TextBox txtFormatoEtiquetaGlobal1;
        private Label lblFormatoEtiquetaGlobal1;
        private ComboBox cboModoPublicidad;
        private Label lblModoPublicidad;
        private ComboBox cboCifrasReferencia;
        private Label lblCifrasReferencia;
        private ComboBox cboRecibirParametrosImpresion;
        private Label lblRecibirParametrosImpresion;
        private ComboBox cboConfirmarEtiqueta;
        private Label lblConfirmarEtiqueta;
        private GroupBox gContadorEtiquetas;
        private Label lblUsarSalidaCajonParaAvisos;
        private Label lblUmbralDeAviso;
        private ComboBox cboSalidaCajonAvisos;
        private ComboBox cboContadorYAviso;
        private Label lblUsarContadorYAvisos;
        private NumericUpDown nudUmbralAviso;
        private ComboBox cboControlStock;
        private Label lblControlStock;
        private Label lblImprimirTextoDesbordado;
        private Label lblEstiloTablaNutricional;
        private ComboBox cboImprimirTextoDesbordado;
        private ComboBox cboEstiloTablaNutricional;
        private ComboBox cboEtiquetaAutoextensible;
        private Label lblEtiquetaAutoextensible;
        private Label lblImprimirEAN5;
        private ComboBox cboImprimirEAN5;
        private Label lblImprimirTrazaTicket;
        private ComboBox cboImprimirTrazaTicket;
        private ComboBox cboConvertirNoPesado;
        private Label lblConvertirNoPesado;
        /// <summary>
        /// Display page: a time interval in a DevExpress TextEdit and a choice about sending stock
        /// movements.
        /// </summary>
        private TabPage tab11_Display;
        private GroupBox gDisplay;
        private TextEdit txtIntervaloTiempo;
        private Label lblIntervaloDeTiempo;
        private Label lblEnviarMovStock;
        private ComboBox cboEnviarMovimientosStock;
        /// <summary>
        /// QR code page: fixed ticket format, all article EANs, alignment, sales-line and totals
        /// formats as free text, label format, mask, print size, Enter and ECI inclusion, and
        /// article set label.
        /// </summary>
        private TabPage tab6_15_CodigoQR;
        private GroupBox gConfiguracionQR;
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
        private ComboBox cboFormatoQREtiqueta;
        private Label lblFormatoQREtiqueta;
        private ComboBox cboMascaraQR;
        private Label lblMascaraQR;
        private ComboBox cboTamanoImpresionQR;
        private Label lblTamanoImpresionQR;
        private ComboBox cboIncluirEnter;
        private Label lblIncluirEnter;
        private ComboBox cboIncluirInfoECI;
        private Label lblIncluirInfoECI;
        private ComboBox cboEtiquetaConjuntoArticulos;
        private Label lblEtiquetaConjuntoArticulos;

        /// <summary>
        /// Instances created here are replaced in both constructors, so only the
        /// constructor-created text boxes are added to the form.
        /// </summary>
        TextBox txtIdConfiguracion = new TextBox() { };
        TextBox txtIdBalanza = new TextBox() { };

        /// <summary>
        /// Shorter constructor, used when no configuration is chosen in advance. The base form
        /// receives the binding objects first. Because sIdConfiguracion, sNombreConfiguracion and
        /// sIdBalanza are never set here, they keep their empty defaults.
        /// </summary>
        public FrmConfiguracionParametrosH(String Operacion, DataSet ds, DbDataAdapter da, String tabla, GridView vista) : base(Operacion, ds, da, tabla, vista)
        {
            // Designer controls must exist before the extra text boxes are added, so these two
            // come after every designer control in the Controls collection.
            this.InitializeComponent();

            txtIdConfiguracion = new TextBox() { };
            txtIdBalanza = new TextBox() { };

            // Adding the text boxes as child controls ties them to the form's control tree, so
            // Windows Forms disposes them when the form is disposed.
            this.Controls.Add(txtIdConfiguracion);
            this.Controls.Add(txtIdBalanza);
        }

        /// <summary>
        /// Longer constructor, used to open the form for a chosen configuration, its name and its
        /// scale. The base constructor runs before this body, so any base-class logic during
        /// construction still sees the three private strings as empty.
        /// </summary>
        public FrmConfiguracionParametrosH(String Operacion, DataSet ds, DbDataAdapter da, String tabla, GridView vista, String sIdConfiguracion_, String sNombreConfiguracion_, String sIdBalanza_) : base(Operacion, ds, da, tabla, vista)
        {
            this.InitializeComponent();

            // The three identifiers are stored before the text boxes are created. The text boxes
            // themselves receive no value here, so txtIdConfiguracion and txtIdBalanza start blank
            // even when sIdConfiguracion_ and sIdBalanza_ are given.
            this.sIdConfiguracion = sIdConfiguracion_;
            this.sIdBalanza = sIdBalanza_;
            this.sNombreConfiguracion = sNombreConfiguracion_;

            // As in the shorter constructor, fresh text boxes replace the field-initializer
            // instances and are then added to the form's Controls.
            txtIdConfiguracion = new TextBox() { };
            txtIdBalanza = new TextBox() { };

            this.Controls.Add(txtIdConfiguracion);
            this.Controls.Add(txtIdBalanza);
        }
    }
}

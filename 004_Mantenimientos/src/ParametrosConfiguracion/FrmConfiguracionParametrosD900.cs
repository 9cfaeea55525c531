/*
 * Declares the controls of a scale configuration form derived from frmHijoDetalle, and the two
 * ways of constructing it. Both constructors pass the operation, DataSet, data adapter, table name
 * and grid view unchanged to the base form. They then build the designer controls through
 * InitializeComponent and attach two freshly created text boxes for the configuration and scale
 * identifiers to the form's Controls collection. Only the second constructor records the
 * configuration id, its name and the scale id; otherwise those private strings keep their empty
 * defaults. The fields mix standard combo boxes, labels and text boxes with DevExpress TextEdit
 * editors and NumericUpDown controls, so code reading values must handle each editor type in its
 * own way.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using DevExpress.XtraBars;
using SolmeZo;

namespace Mantenimientos.ParametrosConfiguracion
{
    public partial class FrmConfiguracionParametrosD900 : frmHijoDetalle    
    {
        private DataSet dsLetrasSustitutivas;
        /// <summary>
        /// In the usual Windows Forms designer pattern, this container collects non-visual
        /// components so that they can be disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblImprimirTrazaTicket;
        private System.Windows.Forms.ComboBox cboImprimirTrazaTicket;
        private Label lblNombreConfiguracion;
        private TabControl tabConfiguracion;
        private TabPage tab1_Publicidad;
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
        private TabPage tab2_Etiqueta;
        private GroupBox gConfiguracionTeclado;
        private ComboBox cboSuma;
        private ComboBox cboResta;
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
        private GroupBox gImpresionTicket;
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
        private TabPage tab4_Ajustes;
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
        private GroupBox gImpresionTalonCaja;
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
        /// <summary>
        /// Holds the configuration identifier given to the second constructor; with the first
        /// constructor it stays string.Empty, so code using it must accept an empty value.
        /// </summary>
        private string sIdConfiguracion = string.Empty;
        /// <summary>
        /// Holds the configuration name from the second constructor and is likewise empty when the
        /// first constructor is used.
        /// </summary>
        private string sNombreConfiguracion = string.Empty;
        /// <summary>
        /// Holds the scale identifier from the second constructor; it defaults to string.Empty and
        /// is set in the same constructor call as the configuration id.
        /// </summary>
        private string sIdBalanza = string.Empty;
        /// <summary>
        /// This initializer runs before the base constructor, but both constructors assign a new
        /// TextBox after InitializeComponent. The instance added to Controls is therefore always
        /// the constructor's and never this one.
        /// </summary>
        private TextBox txtIdConfiguracion = new TextBox();
        /// <summary>
        /// Replaced in both constructors in the same way as txtIdConfiguracion, so only the
        /// constructor-created box is added to the form.
        /// </summary>
        private TextBox txtIdBalanza = new TextBox();
        private TextBox txtNombreConfiguracion;
        private TextBox txtClaseCargaScan;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private TextBox txtEAN13Ticket;
        private TextBox txtEAN13Etiqueta;
        /// <summary>
        /// A DevExpress TextEdit rather than a plain TextBox, so its content is read through
        /// EditValue, which is typed as object, or through Text. Callers must convert it before
        /// using it as a number.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txeLimiteMayoristas;
        private Label lblMayoristas;
        private TextBox txtGrupo;
        private Label lblGrupo;
        private TabControl tabTicket;
        private TabPage tab3_1_FormatosTicket;
        private TabPage tab3_2_ImpresionTicket;
        private TabControl tabEtiqueta;
        private TabPage tab2_1_FormatosEtiqueta;
        private TabPage tab2_2_AjustesImpresion;
        private GroupBox gFormatosEtiqueta;
        private TabPage tab2_3_AjustesEtiquetadora;
        private GroupBox gOtrosAjustesEtiquetadora;
        private TabControl tabAjustes;
        private TabPage tab4_1_PC;
        private TabPage tab4_2_Teclado;
        private TabPage tab4_3_Escaner;
        private TabPage tab4_4_ModosTrabajo;
        private TabPage tab4_4_ModosTrabajo2;
        private GroupBox gPublicidad;
        private GroupBox gEANTicket;
        private ComboBox cboModoTrabajo;
        private Label lblModoTrabajo;
        private ComboBox cboDestacarTexto;
        private Label lblDestacarTexto;
        private TextBox txtFormatoEtiquetaGlobal2;
        private Label lblFormatoEtiquetaGlobal2;
        private TextBox txtFormatoEtiquetaGlobal1;
        private Label lblFormatoEtiquetaGlobal1;
        private Label lblSegundaEtiqueta;
        private ComboBox cboSegundaEtiqueta;
        private ComboBox cboRetardoEtiqueta2;
        private Label lblRetardoEtiqueta2;
        private GroupBox gAjustesImpresora;
        private Label lblFormatoTicket;
        private ComboBox cboFormatoTicket;
        private Label lblTicketPorEtiquetadora;
        private ComboBox cboLineasFinTicket;
        private ComboBox cboTicketPorEtiquetadora;
        private Label lblLineasFinTicket;
        private Label lblIntervaloDeTiempo;
        private Label lblImagenPLU;
        private ComboBox cboImagenPLU;
        private Label lblDisplayPublicidad;
        private ComboBox cboDisplayPublicidad;
        private ComboBox cboRecibirParametrosImpresion;
        private Label lblRecibirParametrosImpresion;
        private Label lblNombreArticuloImpresion;
        private ComboBox cboNombreArticuloImpresion;
        private TextBox txtTiempoEntradaPublicidadDD;
        private Label lblTiempoEntradaPublicidadDD;
        private DevExpress.XtraEditors.TextEdit txtIntervaloTiempo;
        private Label lblSeccionActiva;
        private Label lblAutoservicio;        
        /// <summary>
        /// Unlike every other combo box here, this one is declared with a fully qualified type from
        /// System.Windows.Forms2, so the System.Windows.Forms using directive does not resolve it.
        /// </summary>
        private System.Windows.Forms2.ComboBox cboSeccion;
        private DevExpress.XtraEditors.TextEdit txtAutoservicio;
        private ComboBox cboCheksum;
        private Label lblCode25;
        private TextBox txtCODE25;
        private Label lblChecksum;
        private Label lblUsarSalidaCajonParaAvisos;
        private Label lblUmbralDeAviso;
        private Label lblUsarContadorYAvisos;
        /// <summary>
        /// A NumericUpDown keeps its decimal Value within Minimum and Maximum and corrects entries
        /// outside that range itself, so the threshold can never leave the range set on the
        /// control.
        /// </summary>
        private NumericUpDown nudUmbralAviso;
        private ComboBox cboSalidaCajonAvisos;
        private ComboBox cboContadorYAviso;
        /// <summary>
        /// Another DevExpress TextEdit, like txtUmbralAvisoStockUnitarios below, so the stock
        /// thresholds arrive as editor values that must be converted rather than as NumericUpDown
        /// decimals.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtUmbralAvisoStockPesados;
        private Label lblUmbralAvisoStockPesados;
        private Label lblAvisoStock;
        private ComboBox cboAvisoStock;
        private DevExpress.XtraEditors.TextEdit txtUmbralAvisoStockUnitarios;
        private Label lblUmbralAvisoStockUnitarios;
        private Label lblControlStock;
        private ComboBox cboControlStock;
        private Label lblImagenPublicidadArticulo;
        private ComboBox cboImagenPublicidadArticulos;
        private TabPage tab2_4_AjustesEtiquetadora;
        private Label lblImprimirTextoDesbordado;
        private ComboBox cboImprimirTextoDesbordado;
        private ComboBox cboEstiloTablaNutricional;
        private Label lblEstiloTablaNutricional;
        private GroupBox gOtrosAjustesEtiquetadora2;
        private ComboBox cboEtiquetaAutoextensible;
        private Label lblEtiquetaAutoextensible;
        private Label lblImprimirEAN5;
        private ComboBox cboImprimirEAN5;
        /// <summary>
        /// Its Value is clamped to the control's Minimum and Maximum in the same way as
        /// nudUmbralAviso, so the copy delay shown is always within that range.
        /// </summary>
        private NumericUpDown nudRetardoCopiaEtiqueta;
        private Label lblRetardoCopiaEtiqueta;
        private ComboBox cboTrazabilidadPDF417;
        private Label lblTrazabilidadPDF417;
        private Label lblControlPesoLote;
        private ComboBox cboControlPesoLote;
        private Label lblCifrasReferencia;
        private ComboBox cboCifrasReferencia;
        private TabPage tab4_5_ImpresionCodigoQR;
        private ComboBox cboIncluirEnter;
        private Label lblIncluirEnter;
        private ComboBox cboIncluirInfoECI;
        private Label lblIncluirInfoECI;
        private ComboBox cboMascaraQR;
        private Label lblMascaraQR;
        private ComboBox cboTamanoImpresionQR;
        private Label lblTamanoImpresionQR;
        private GroupBox gTicket;
        private ComboBox cboQRTodosEANsArticulos;
        private ComboBox cboAlineacionQRTicket;
        private ComboBox cboQRFtoFijoTicket;
        private Label lblQRFtoFijoTicket;
        private Label lblQRTodosEANsArticulos;
        private Label lblAlineacionQRTicket;
        private Label lblFtoQRTotalesTicket;
        private Label lblFtoQRLineasVenta;
        private GroupBox gEtiqueta;
        private ComboBox cboFormatoQREtiqueta;
        private Label lblFormatoQREtiqueta;
        private TextBox txtFtoQRTotalesTicket;
        private TextBox txtFtoQRLineasVenta;
        private ComboBox cboEtiquetaConjuntoArticulos;
        private Label lblEtiquetaConjuntoArticulos;

        #region Constructores

        /// <summary>
        /// Opens the form without a chosen configuration or scale, so the three identifier strings
        /// keep their string.Empty defaults. The base constructor receives the five arguments
        /// unchanged and runs before any designer control exists.
        /// </summary>
        public FrmConfiguracionParametrosD900(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista)
            : base(Operacion, ds, da, tabla, vista)
        {
            // Must come before the Controls.Add calls. The two text boxes are created afterwards,
            // so they replace whatever the fields held and are appended after the designer's
            // controls.
            InitializeComponent();
            txtIdConfiguracion = new TextBox();
            txtIdBalanza = new TextBox();
            // Adding the boxes to Controls parents them to the form, so they are laid out and
            // disposed with it. Because they are appended last, they sit behind earlier controls
            // in the z-order.
            Controls.Add(txtIdConfiguracion);
            Controls.Add(txtIdBalanza);
        }

        /// <summary>
        /// Builds the form in the same way as the first constructor but also stores the chosen
        /// configuration id, its name and the scale id. For example, passing "7" as the
        /// configuration id and "3" as the scale id leaves sIdConfiguracion = "7" and sIdBalanza =
        /// "3", with the name in sNombreConfiguracion. The new text boxes still start with empty
        /// Text here.
        /// </summary>
        public FrmConfiguracionParametrosD900(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista, string sIdConfiguracion_, string sNombreConfiguracion_, string sIdBalanza_)
            : base(Operacion, ds, da, tabla, vista)
        {
            InitializeComponent();
            // These values are stored only after InitializeComponent returns, so anything run
            // during designer setup sees the empty defaults rather than the values passed in.
            sIdConfiguracion = sIdConfiguracion_;
            sIdBalanza = sIdBalanza_;
            sNombreConfiguracion = sNombreConfiguracion_;
            // Repeats the replacement and ordering of the first constructor: the new boxes are
            // created after the designer controls and then appended to the form's Controls.
            txtIdConfiguracion = new TextBox();
            txtIdBalanza = new TextBox();
            Controls.Add(txtIdConfiguracion);
            Controls.Add(txtIdBalanza);
        }
        #endregion
    }
}

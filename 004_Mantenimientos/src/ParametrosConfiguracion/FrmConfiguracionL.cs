/*
 * Edits one configuration record for an L-series scale in a detail window derived from
 * frmHijoDetalle. Both constructors hand the operation name, DataSet, data adapter, table name and
 * grid view to the base class unchanged. One constructor is for a new record. The other is for
 * edit or delete, and it also stores the configuration id, name and scale id that the caller
 * passes in. Each constructor builds the designer controls first and then adds three extra id text
 * boxes to the form. TraducirPantalla overrides the base method and rewrites every tab, group box
 * and label caption from the translation catalogue, putting fixed number prefixes in front so each
 * setting keeps its numbered place.
 */
#region Using Directives

using System.ComponentModel;
using System.Windows.Forms;

using System.Data;
using System.Data.Common;

using GarbeLor;
using SolmeZo;

#endregion

namespace Mantenimientos.ParametrosConfiguracion
{
	public partial class FrmConfiguracionL:frmHijoDetalle
	{
		#region Declaración variables
		// Componentes de pantalla
		private System.Windows.Forms.Label lblNombreConfiguracion;
		private System.Windows.Forms.TextBox txtNombreConfiguracion;
		/// <summary>
		/// Datos tab. It holds the wholesaler, loyalty-points and stamp group boxes. Here the
		/// number prefix sits on each group box caption instead of on every label inside.
		/// </summary>
		private System.Windows.Forms.TabPage tab8_Datos;
		/// <summary>
		/// Stamp group. TraducirPantalla gives its caption the prefix "10- ", while its six inner
		/// labels get only translated text.
		/// </summary>
		private System.Windows.Forms.GroupBox grbSellos;
		private System.Windows.Forms.TextBox txtDiasSinActividad;
		private System.Windows.Forms.Label lblDiasSinActividad;
		private System.Windows.Forms.TextBox txtPuntosBonoRegalo;
		private System.Windows.Forms.Label lblPuntosBonoRegalo;
		private System.Windows.Forms.TextBox txtCodigoSello;
		private System.Windows.Forms.Label lblCodigoSello;
		private System.Windows.Forms.TextBox txtNombreSello;
		private System.Windows.Forms.Label lblNombreSello;
		/// <summary>
		/// The two stamp prices use DevExpress TextEdit editors, while the other stamp fields are
		/// plain WinForms TextBox controls.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit txtPrecioReferencia;
		private DevExpress.XtraEditors.TextEdit txtPrecioSello;
		private System.Windows.Forms.Label lblPrecioSello;
		private System.Windows.Forms.Label lblPrecioReferencia;
		/// <summary>
		/// Loyalty-points group. Its caption gets the prefix "8- ", and its two labels carry no
		/// number.
		/// </summary>
		private System.Windows.Forms.GroupBox grbPuntosFidelidad;
		private System.Windows.Forms.Button btnTrazabilidad;
		private System.Windows.Forms.TextBox txtTextosPuntosFidelid;
		private System.Windows.Forms.TextBox txtCantidadPuntosFidelid;
		private System.Windows.Forms.Label lblCantidadPuntosFidelid;
		private System.Windows.Forms.Label lblTextosPuntosFidelid;
		/// <summary>
		/// Wholesaler group. Its caption gets the prefix "1- " as the first item on the Datos tab.
		/// </summary>
		private System.Windows.Forms.GroupBox grbGrupoMayoristas;
		private System.Windows.Forms.TextBox txtGrupo;
		private System.Windows.Forms.Label lblGrupo;
		private System.Windows.Forms.Label lblLimiteMayoristas;
		private System.Windows.Forms.TabPage tab7_Varios;
		private System.Windows.Forms.GroupBox gConfiguracionVarios;
		private System.Windows.Forms.TextBox txtClaseDefecto;
		private System.Windows.Forms.TextBox txtTrazabilidadGenerica;
		private System.Windows.Forms.TextBox txtCifrasCodigo;
		private System.Windows.Forms.Label lblClaseDefecto;
		private System.Windows.Forms.Label lblTrazabilidadGenerica;
		private System.Windows.Forms.ComboBox cboTempCodigoArticulo;
		private System.Windows.Forms.ComboBox cboModoAuto;
		private System.Windows.Forms.ComboBox cboIncrementoPrecio;
		private System.Windows.Forms.Label lblTempCodigoArticulo;
		private System.Windows.Forms.Label lblModoAuto;
		private System.Windows.Forms.Label lblIncrementoPrecio;
		private System.Windows.Forms.ComboBox cboControlCajon;
		private System.Windows.Forms.ComboBox cboPublicidad;
		private System.Windows.Forms.ComboBox cboCaducidad;
		private System.Windows.Forms.ComboBox cboUnidadesx1000;
		private System.Windows.Forms.Label lblUnidadesx1000;
		private System.Windows.Forms.Label lblControlCajon;
		private System.Windows.Forms.Label lblCifrasCodigo;
		private System.Windows.Forms.Label lblPublicidad;
		private System.Windows.Forms.Label lblCaducidad;
		private System.Windows.Forms.TabPage tab6_EAN;
		private System.Windows.Forms.GroupBox gConfiguracionEAN;
		private System.Windows.Forms.Label lblEAN81;
		private System.Windows.Forms.ComboBox cboFtoEAN13Ticket;
		private System.Windows.Forms.ComboBox cboLineaInterpretacion;
		private System.Windows.Forms.ComboBox cboCodBarras;
		private System.Windows.Forms.Label lblCodBarras;
		private System.Windows.Forms.Label lblEAN80;
		private System.Windows.Forms.Label lblFtoEAN13;
		private System.Windows.Forms.Label lblLineaInterpretacion;
		private System.Windows.Forms.TabPage tab5_Impresion;
		private System.Windows.Forms.GroupBox gConfiguracionImpresion;
		private System.Windows.Forms.TextBox txtTalonCaja2;
		private System.Windows.Forms.ComboBox cboCodBarrasSeccTalon;
		private System.Windows.Forms.Label lblCodBarrasSeccTalon;
		private System.Windows.Forms.ComboBox cboDosModosPago;
		private System.Windows.Forms.ComboBox cboReaperturaTicket;
		private System.Windows.Forms.ComboBox cboCopiaTicket;
		private System.Windows.Forms.ComboBox cboTalonCaja;
		private System.Windows.Forms.Label lblTalonCaja;
		private System.Windows.Forms.Label lblDosModosPago;
		private System.Windows.Forms.Label lblTalonCaja2;
		private System.Windows.Forms.Label lblReaperturaTicket;
		private System.Windows.Forms.Label lblCopiaTicket;
		private System.Windows.Forms.TabPage tab4_Etiqueta;
		private System.Windows.Forms.GroupBox gConfiguracionEtiqueta;
		private System.Windows.Forms.ComboBox cboPapelAdhesivo;
		private System.Windows.Forms.Label lblPapelAdhesivo;
		private System.Windows.Forms.ComboBox cboTextoGeneral;
		private System.Windows.Forms.Label lblTextoGeneral;
		private System.Windows.Forms.ComboBox cboAcumularEtiquetaje;
		private System.Windows.Forms.ComboBox cboCentrarTextos;
		private System.Windows.Forms.ComboBox cboEtiquetaPorPesada;
		private System.Windows.Forms.ComboBox cboPesajeAutomatico;
		private System.Windows.Forms.ComboBox cboUnArticulo;
		private System.Windows.Forms.Label lblUnArticulo;
		private System.Windows.Forms.Label lblAcumularEtiquetaje;
		private System.Windows.Forms.Label lblPesajeAutomatico;
		private System.Windows.Forms.Label lblCentrarTextos;
		private System.Windows.Forms.Label lblEtiquetaPorPesada;
		private System.Windows.Forms.TabPage tab3_Ticket;
		private System.Windows.Forms.GroupBox gConfiguracionTicket;
		private System.Windows.Forms.ComboBox cboRedondeoTicket;
		private System.Windows.Forms.ComboBox cboLineasAnuladas;
		private System.Windows.Forms.Label lblRedondeoTicket;
		private System.Windows.Forms.Label lblLineasAnuladas;
		private System.Windows.Forms.ComboBox cboTipoTicketEtiqueta;
		private System.Windows.Forms.ComboBox cboIVATicket;
		private System.Windows.Forms.ComboBox cboDescuentoLinea;
		private System.Windows.Forms.Label lblTipoTicketEtiqueta;
		private System.Windows.Forms.Label lblIVATicket;
		private System.Windows.Forms.Label lblDescuentoLinea;
		private System.Windows.Forms.ComboBox cboDescuentoEnTotal;
		private System.Windows.Forms.ComboBox cboTaraTicket;
		private System.Windows.Forms.ComboBox cboCodigoTicket;
		private System.Windows.Forms.ComboBox cboNumeroCliente;
		private System.Windows.Forms.ComboBox cboCalculoCambio;
		private System.Windows.Forms.Label lblCalculoCambio;
		private System.Windows.Forms.Label lblDescuentoEnTotal;
		private System.Windows.Forms.Label lblNumeroCliente;
		private System.Windows.Forms.Label lblTaraTicket;
		private System.Windows.Forms.Label lblCodigoTicket;
		private System.Windows.Forms.TabPage tab2_Teclado;
		private System.Windows.Forms.GroupBox gConfiguracionTeclado;
		private System.Windows.Forms.ComboBox cboOperacionSubtotal;
		private System.Windows.Forms.ComboBox cboResta;
		private System.Windows.Forms.ComboBox cboSuma;
		private System.Windows.Forms.Label lblOperacionSubtotal;
		private System.Windows.Forms.Label lblResta;
		private System.Windows.Forms.ComboBox cboMultiplicacion;
		private System.Windows.Forms.ComboBox cboPrecioDirecto;
		private System.Windows.Forms.ComboBox cboPermitirPrecioLibre;
		private System.Windows.Forms.ComboBox cboFijarPrecio;
		private System.Windows.Forms.ComboBox cboDevolucionPeso;
		private System.Windows.Forms.Label lblDevolucionPeso;
		private System.Windows.Forms.Label lblMultiplicacion;
		private System.Windows.Forms.Label lblFijarPrecio;
		private System.Windows.Forms.Label lblPrecioDirecto;
		private System.Windows.Forms.Label lblPermitirPrecioLibre;
		private System.Windows.Forms.Label lblsuma;
		private System.Windows.Forms.TabPage tab1_PC;
		private System.Windows.Forms.GroupBox gConfiguracionPC;
		private System.Windows.Forms.ComboBox cboMovDia2;
		private System.Windows.Forms.Label lblMovDia2;
		private System.Windows.Forms.ComboBox cboInformeComPC;
		private System.Windows.Forms.ComboBox cboRegTicketPC;
		private System.Windows.Forms.ComboBox cboMarcarMsgEtiqueta;
		private System.Windows.Forms.ComboBox cboFinDia;
		private System.Windows.Forms.ComboBox cboMovDia;
		private System.Windows.Forms.Label lblMovDia;
		private System.Windows.Forms.Label lblInformeComPC;
		private System.Windows.Forms.Label lblFinDia;
		private System.Windows.Forms.Label lblRegTicketPC;
		private System.Windows.Forms.Label lblMarcarMsgEtiqueta;
		/// <summary>
		/// Holds the eight tab pages whose captions TraducirPantalla rebuilds with the literal
		/// prefixes "311. " to "317. " and "33. ".
		/// </summary>
		private System.Windows.Forms.TabControl tabConfParametros;
		/// <summary>
		/// Wholesaler limit editor, a DevExpress TextEdit, captioned through lblLimiteMayoristas.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit txeLimiteMayoristas;
		private System.Windows.Forms.Label lblChecksum;
		private System.Windows.Forms.Label lblCode25;
		private System.Windows.Forms.TextBox txtCODE25;
		private System.Windows.Forms.TextBox txtEAN81;
		private System.Windows.Forms.TextBox txtEAN80;
		private System.Windows.Forms.GroupBox gLetrasSustitutivas;
		private System.Windows.Forms.DataGridView grdDatos;
		private System.Windows.Forms.ComboBox cboCheksum;
		private System.Windows.Forms.ComboBox comboBox4;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		
		
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		#endregion
		
		#region Declaración de variables de objetos del negocio
		/// <summary>
		/// Identity of the record being edited or deleted, filled only by the second constructor.
		/// The new-record constructor leaves all three as string.Empty rather than null, so string
		/// calls on them do not throw a NullReferenceException.
		/// </summary>
		private string sIdConfiguracion = string.Empty;
		private string sNombreConfiguracion = string.Empty;
		private string sIdBalanza = string.Empty;
		
		/// <summary>
		/// Id holders created in code rather than declared with the other screen components. Both
		/// constructors replace these initializer instances with new ones before adding them to
		/// Controls, so any setting made on these first instances is lost.
		/// </summary>
		private System.Windows.Forms.TextBox txtIdConfiguracion = new System.Windows.Forms.TextBox();
		private System.Windows.Forms.TextBox txtIdBalanza = new System.Windows.Forms.TextBox();
		private System.Windows.Forms.TextBox txtIdPuntosFidelidad = new System.Windows.Forms.TextBox();
		#endregion
		
		// Constructor para nuevo elemento -Alta- en la base de datos
		public FrmConfiguracionL(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista):base(Operacion, ds, da, tabla, vista)
		{
			// InitializeComponent runs before the id boxes are created and added. The boxes
			// therefore join Controls after the designer controls and sit behind them in z-order,
			// because Windows Forms draws later indexes further back.
			InitializeComponent();
			
			// Replaces the instances made by the field initializers, so the boxes added below are
			// the ones the form keeps.
			this.txtIdConfiguracion = new System.Windows.Forms.TextBox();
			this.txtIdBalanza = new System.Windows.Forms.TextBox();
			this.txtIdPuntosFidelidad = new System.Windows.Forms.TextBox();
			
			// Adding the boxes to Controls makes them children of the form, so disposing the form
			// also disposes them.
			this.Controls.Add(this.txtIdConfiguracion);
			this.Controls.Add(this.txtIdBalanza);
			this.Controls.Add(this.txtIdPuntosFidelidad);
		}
		
		// Constructor para elemento -Edición o Baja- en la base de datos
		public FrmConfiguracionL(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView view, string sIdConfiguracion_, string sNombreConfiguracion_, string sIdBalanza_):base(Operacion, ds, da, tabla, view)
		{
			// Same control setup as the new-record constructor, in the same order. This
			// constructor differs only in storing the three identity strings at the end.
			InitializeComponent();
			
			this.txtIdConfiguracion = new System.Windows.Forms.TextBox();
			this.txtIdBalanza = new System.Windows.Forms.TextBox();
			this.txtIdPuntosFidelidad = new System.Windows.Forms.TextBox();
			
			this.Controls.Add(this.txtIdConfiguracion);
			this.Controls.Add(this.txtIdBalanza);
			this.Controls.Add(this.txtIdPuntosFidelidad);
			
			// The arguments arrive in the order configuration id, name, scale id. All three are
			// strings, so a caller passing them in a different order would swap values without any
			// compile error.
			this.sIdConfiguracion = sIdConfiguracion_;
			this.sIdBalanza = sIdBalanza_;
			this.sNombreConfiguracion = sNombreConfiguracion_;
		}
		
		#region TRADUCIR PANTALLA
		/// <summary>
		/// Rebuilds every caption in the current language. Each caption is assigned rather than
		/// appended to, so calling it again gives the same text.
		/// </summary>
		public override void TraducirPantalla()
		{
			// The base captions are set first. For any control that both the base and this
			// override set, the value assigned below is the one that stays.
			base.TraducirPantalla();
			
			// The title is the translated "Configuracion" entry followed by the fixed suffix " L
			// series", which is not translated.
			lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("Configuracion") + " L series";
						
			// Label captions follow one pattern: the translated key, then the translated
			// "dosPuntos" entry. For example, catalogue texts A and B give the caption "AB", so
			// the separator after each label also comes from the catalogue.
			this.lblNombreConfiguracion.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_NombreConfiguracion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			
			// Tab captions start with literal numbers that are not translated. Tabs one to seven
			// run from "311. " to "317. ", so inserting a tab among them means editing the later
			// literals by hand.
			this.tab1_PC.Text = "311. " + AccesoMensajes.ObtenerTraduccion("PC");
			this.tab2_Teclado.Text = "312. " + AccesoMensajes.ObtenerTraduccion("Teclado");
			this.tab3_Ticket.Text = "313. " + AccesoMensajes.ObtenerTraduccion("Ticket");
			this.tab4_Etiqueta.Text = "314. " + AccesoMensajes.ObtenerTraduccion("Etiqueta");
			this.tab5_Impresion.Text = "315. " + AccesoMensajes.ObtenerTraduccion("Impresion");
			this.tab6_EAN.Text = "316. " + AccesoMensajes.ObtenerTraduccion("EAN");
			this.tab7_Varios.Text = "317. " + AccesoMensajes.ObtenerTraduccion("Varios");
			// The Datos tab uses the literal "33. " instead of continuing the 31x run of the first
			// seven tabs.
			this.tab8_Datos.Text = "33. " + AccesoMensajes.ObtenerTraduccion("Datos");
			
			// PC
			this.gConfiguracionPC.Text = AccesoMensajes.ObtenerTraduccion("Configuracion_con_PC");
			// Within each group, items are numbered by the literal prefixes "1- ", "2- " and so
			// on, in the order assigned here. For example, lblMovDia becomes "1- " + translation
			// of dat_configuracion_MovDia + translation of dosPuntos.
			this.lblMovDia.Text = "1- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_MovDia") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			// The second PC item has its own key, dat_configuracion_MovDia2, so its text can
			// differ from item 1 in every language.
			this.lblMovDia2.Text = "2- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_MovDia2") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblFinDia.Text = "3- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FinDia") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblMarcarMsgEtiqueta.Text = "4- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_MsgEtiqueta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblRegTicketPC.Text = "5- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_RegTicketPC") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblInformeComPC.Text = "6- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_InformeComPC") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			
			// Teclado
			this.gConfiguracionTeclado.Text = AccesoMensajes.ObtenerTraduccion("Configuracion") + " " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Teclado");
			// The keyboard group caption above joins two translations with a plain space, while
			// the PC group caption uses a single key, Configuracion_con_PC.
			this.lblDevolucionPeso.Text = "1- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_DevolucionPeso") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblFijarPrecio.Text = "2- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FijarPrecio") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblPermitirPrecioLibre.Text = "3- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PermitirPrecioLibre") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblPrecioDirecto.Text = "4- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PrecioDirecto") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblMultiplicacion.Text = "5- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Multiplicacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblsuma.Text = "6- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Suma") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblResta.Text = "7- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Resta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblOperacionSubtotal.Text = "8- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_OperacionSubtotal") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			
			// Ticket
			this.gConfiguracionTicket.Text = AccesoMensajes.ObtenerTraduccion("Configuracion") + " " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Ticket");
			// The ticket group runs from "1- " to "10- ". The last prefix has two digits, so that
			// caption is one character longer than the others for the same translation length.
			this.lblCalculoCambio.Text = "1- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CalculoCambio") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblNumeroCliente.Text = "2- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NumeroCliente") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblCodigoTicket.Text = "3- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CodigoTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblTaraTicket.Text = "4- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TaraTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblDescuentoEnTotal.Text = "5- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_DescuentoEnTotal") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblDescuentoLinea.Text = "6- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_DescuentoLinea") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblIVATicket.Text = "7- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_IVATicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblTipoTicketEtiqueta.Text = "8- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TipoTicketEtiqueta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblLineasAnuladas.Text = "9- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_LineasAnuladas") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblRedondeoTicket.Text = "10- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_RedondeoTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			
			// Etiqueta
			this.gConfiguracionEtiqueta.Text = AccesoMensajes.ObtenerTraduccion("Configuracion") + " " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Etiqueta");
			// Label numbers follow this assignment order, not the field declaration order.
			// lblPapelAdhesivo is declared before lblUnArticulo but is captioned here as item 2.
			this.lblUnArticulo.Text = "1- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_UnArticulo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblPapelAdhesivo.Text = "2- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PapelAdhesivo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblPesajeAutomatico.Text = "3- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PesajeAutomatico") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblEtiquetaPorPesada.Text = "4- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_EtiquetaPorPesada") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblCentrarTextos.Text = "5- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CentrarTextos") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblAcumularEtiquetaje.Text = "6- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_AcumularEtiquetaje") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblTextoGeneral.Text = "7- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TextoGeneral") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			
			// Impresion
			this.gConfiguracionImpresion.Text = AccesoMensajes.ObtenerTraduccion("Configuracion") + " " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Impresion");
			// Items 1 and 3 to 6 of this group are matched with combo boxes, while item 2 labels
			// the free-text box txtTalonCaja2.
			this.lblTalonCaja.Text = "1- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonCaja") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblTalonCaja2.Text = "2- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonCaja2") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblCopiaTicket.Text = "3- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CopiaTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblReaperturaTicket.Text = "4- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblDosModosPago.Text = "5- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_DosModosPago") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblCodBarrasSeccTalon.Text = "6- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CodBarrasSeccTalon") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			
			// EAN
			this.gConfiguracionEAN.Text = AccesoMensajes.ObtenerTraduccion("Configuracion") + " EAN";
			// The EAN group caption above appends the fixed word " EAN" instead of a second
			// translated key, so that word is the same in every language.
			this.lblCodBarras.Text = "1- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CodBarrasTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblLineaInterpretacion.Text = "2- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_LineaInterpretacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblFtoEAN13.Text = "3- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoEAN13Ticket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblEAN80.Text = "4- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_EAN80") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblEAN81.Text = "5- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_EAN81") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

			// The checksum caption takes its text from the dat_cod_barras_ key family rather than
			// dat_configuracion_, and it is given the prefix "7- ".
			this.lblChecksum.Text = "7- " + AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Checksum") + AccesoMensajes.ObtenerTraduccion("dosPuntos") ;		
	
			// Varios
			this.gConfiguracionVarios.Text = AccesoMensajes.ObtenerTraduccion("Configuracion") + " " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Varios");
			// Numbering for the miscellaneous group starts again at "1- " and goes up to "10- ".
			// It is independent of the numbering on the other tabs.
			this.lblUnidadesx1000.Text = "1- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Unidadesx1000") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblCifrasCodigo.Text = "2- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CifrasCodigo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblCaducidad.Text = "3- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Caducidad") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblPublicidad.Text = "4- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Publicidad") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblControlCajon.Text = "5- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ControlCajon") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblIncrementoPrecio.Text = "6- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_IncrementoPrecio") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblModoAuto.Text = "7- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ModoAuto") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblTempCodigoArticulo.Text = "8- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TempCodigoArticulo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblTrazabilidadGenerica.Text = "9- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TrazabilidadGenerica") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			// The item 10 default-class caption pairs with the txtClaseDefecto text box, like item
			// 9 with txtTrazabilidadGenerica. Item 2 also uses a text box, txtCifrasCodigo, while
			// the other items use combo boxes.
			this.lblClaseDefecto.Text = "10- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ClaseDefecto") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

			// On the Datos tab the number sits on the group box caption. The labels inside then
			// get only their translated text and the dosPuntos suffix.
			this.grbGrupoMayoristas.Text = "1- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_GrupoMayoristas");
			this.lblGrupo.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_Grupo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblLimiteMayoristas.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_Mayoristas") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

			// The loyalty group gets the number "8- " in its own caption. Its quantity and text
			// labels follow the unnumbered Datos-tab pattern.
			this.grbPuntosFidelidad.Text = "8- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PuntosFidelidad");
			this.lblCantidadPuntosFidelid.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_CantidadPuntosFidelidad") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblTextosPuntosFidelid.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_TextoPuntosFidelidad") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

			// Sellos
			this.grbSellos.Text = "10- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Sellos");
			// The stamp labels also carry no number. The "10- " for this set sits on grbSellos,
			// captioned just above.
			this.lblPrecioSello.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_PrecioSello") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblPrecioReferencia.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_PrecioReferencia") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblNombreSello.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_NombreSello") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblCodigoSello.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_CodigoSello") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblPuntosBonoRegalo.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_PuntosBonoRegalo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			// Last caption set in this method. A new control that needs translated text must get
			// its own assignment in this method, because no code here walks the control tree to
			// translate captions.
			this.lblDiasSinActividad.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_DiasSinActividad") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
		}
		#endregion
	}
}

/*
 * Sets up the application's main ribbon window and decides, from a company data file read once
 * into a static cache, which customer variant it is running as. A chain of static checks on the
 * company name ends in a numeric customer code that the constructor uses to pick the icon, the
 * ribbon groups and the design panel size. The constructor's order matters: connection strings and
 * the translator are set first, the look and window layout are restored next, and only then are
 * articles, scales, communications and the IP loaded. One variant also adds missing label-field
 * rows to the database at startup, and only when they are not there yet.
 */
using BD;
using BackupConfig;
using ComunicacionesBalPC;
using ConfigCompany;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using JALNENOR.Config;
using JALNENOR.Traducciones;
using LN;
using LN.Designs;
using LN.Elementos;
using RibbonDemos;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using DevExpress.Tutorials;

namespace JALNENOR
{
    public partial class FrmPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        DataTable dtTiendas;
        ComunicationManager conManager;
		DataTable dtArticulos;
        DataTable dtCabeceras;
        DataTable dtFontVariables;
        FrmIntro frmInicio;
        SkinGalleryHelper skinGalleryHelper;
        Configuracion config;
        /// <summary>
        /// Static, so every instance of the form shares one wait-window reference.
        /// </summary>
        static FrmEspera frmEspera;
	    /// <summary>
	    /// Static and public; the constructor sets it first from the translated resource and then,
	    /// when the company file exists, to the company's program name, and it is used as the
	    /// caption of error boxes.
	    /// </summary>
	    public static string APP_NAME;
        GridHitInfo downHitInfo;
        TicketContenedor contenedor;
        /// <summary>
        /// Filled from config.MarginOffset in the constructor; stays 0 until then.
        /// </summary>
        int ajusteMargen;
        const int TAMANIO_SOPORTE = 16;
        RepositoryItemComboBox riFuenteLP;
        RepositoryItemComboBox riMagnificacionLP;
        RepositoryItemComboBox riFontVariables;
        RepositoryItemComboBox riMagnificacionWindows;
        RepositoryItemComboBox riMagnificacionWindowsCase5;
        RepositoryItemComboBox riMagnificacionWindowsCase6;
        RepositoryItemComboBox riMagnificacionWindowsCampoLP;
        RepositoryItemComboBox riMagnificacionWindowsCase8;

        /// <summary>
        /// Designer controls with no initializers: they are null until InitializeComponent runs in
        /// the constructor, so no code may reach them before that call.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage rPageDiseniador;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxDisenio;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl clientPanel;
        private DevExpress.XtraEditors.PanelControl panelLogo;
        private DevExpress.XtraEditors.PictureEdit pbLogo;
        private DevExpress.XtraBars.BarButtonItem btnNuevo;
        private DevExpress.XtraBars.BarButtonItem btnAbrir;
        private DevExpress.XtraBars.BarButtonItem btnGuardar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxEdicion;
        private DevExpress.XtraBars.BarButtonItem btnCopiar;
        private DevExpress.XtraBars.BarButtonItem btnPegar;
        private DevExpress.XtraBars.BarButtonItem btnDeshacer;
        private DevExpress.XtraBars.BarButtonItem btnRehacer;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxAyuda;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        private DevExpress.XtraBars.BarButtonItem btnAlinearIzquierda;
        private DevExpress.XtraBars.BarButtonItem btnAlinearDerecha;
        private DevExpress.XtraBars.BarButtonItem btnAlinearArriba;
        private DevExpress.XtraBars.BarButtonItem btnAlinearAbajo;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup2;
        private DevExpress.XtraBars.BarButtonItem btnIgualarAncho;
        private DevExpress.XtraBars.BarButtonItem btnIgualarAlto;
        private DevExpress.XtraBars.BarButtonItem btnIgualarTodo;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup3;
        private DevExpress.XtraBars.BarButtonItem btnQuitarEspaciosVerticales;
        private DevExpress.XtraBars.BarButtonItem btnQuitarEspaciosHorizontales;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup4;
        private DevExpress.XtraBars.BarButtonItem btnTraerAlFrente;
        private DevExpress.XtraBars.BarButtonItem btnEnviarAlFondo;
        private DevExpress.XtraBars.RibbonGalleryBarItem gallery;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxMascaras;
        private DevExpress.XtraEditors.SplitContainerControl splitControlesDisenio;
        private PanelDesign panelDesign1;
        private DevExpress.XtraBars.BarButtonItem btnSeleccionarTodo;
        private DevExpress.XtraBars.BarButtonItem btnImagenFondo;
        private DevExpress.XtraBars.BarButtonItem btnQuitarImagenFondo;
        private DevExpress.XtraBars.Ribbon.RibbonPage rPageEstilos;
        private DevExpress.XtraBars.BarCheckItem chkCuadricula;
        private DevExpress.XtraBars.BarCheckItem chkAjustarImagen;
        private Lyquidity.UtilityLibrary.Controls.RulerControl reglaVertical;
        private Lyquidity.UtilityLibrary.Controls.RulerControl reglaHorizontal;
        private DevExpress.XtraEditors.SplitContainerControl splitGeneral;
        private DevExpress.XtraEditors.SplitContainerControl splitPropiedadesPrevisualizacion;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitPropiedades;
        private DevExpress.XtraEditors.LabelControl lblUnidad;
        private DevExpress.XtraBars.BarListItem cboUnidad;
        private DevExpress.XtraBars.BarButtonItem btnBorrar;
        private DevExpress.XtraBars.BarButtonItem btnUp;
        private DevExpress.XtraBars.BarButtonItem btnDown;
        private DevExpress.XtraBars.BarButtonItem btnLeft;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxDesplazamiento;
        private DevExpress.XtraBars.BarButtonItem btnDer;
        private DevExpress.XtraBars.BarCheckItem chkAumento;
        private DevExpress.XtraBars.BarCheckItem chkDatosReales;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxDatosReales;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxConfiguracionFormato;
        private DevExpress.XtraBars.BarEditItem cboArticulos;
        private DevExpress.XtraEditors.PanelControl clientPanelBalanzas;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riCboArticulos;
        private DevExpress.XtraGrid.GridControl grdBalanzas;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riCboModelo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxOperaciones;
        private DevExpress.XtraGrid.Views.Card.CardView cardView;
        private DevExpress.XtraGrid.Columns.GridColumn gcNombre;
        private DevExpress.XtraGrid.Columns.GridColumn gcIp;
        private DevExpress.XtraGrid.Columns.GridColumn gcPuerto;
        private DevExpress.XtraGrid.Columns.GridColumn gcDirMaestra;
        private DevExpress.XtraGrid.Columns.GridColumn gcModelo;
        private DevExpress.XtraGrid.Columns.GridColumn gcIdEmpresa;
        private DevExpress.XtraGrid.Columns.GridColumn gcIdTienda;
        private DevExpress.XtraGrid.Columns.GridColumn gcIdMaestra;
        private DevExpress.XtraGrid.Columns.GridColumn gcPuertoTx;
        private DevExpress.XtraGrid.Columns.GridColumn gcIdConfiguracion;
        private DevExpress.XtraBars.BarButtonItem btnNuevaBalanza;
        private DevExpress.XtraBars.BarButtonItem btnBorrarBalanza;
        private DevExpress.XtraBars.BarButtonItem btnEnviar;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riIp;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riMaestra;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riPuerto;
        private DevExpress.XtraBars.BarEditItem txtFormato;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riFormato;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblDescripcion;
        private DevExpress.XtraEditors.LabelControl lblPropiedad;
        private DevExpress.XtraBars.BarEditItem txtIp;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riIpPc;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxConfiguracion;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riCboIp;
        private DevExpress.XtraBars.Ribbon.RibbonPage rPageEnvio;
        private DevExpress.XtraBars.PopupControlContainer pnlVersion;
        private DevExpress.XtraEditors.LabelControl lblCopyright;
        private DevExpress.XtraEditors.LabelControl lblVersionCom;
        private DevExpress.XtraEditors.LabelControl lblVersionComCore;
        private DevExpress.XtraEditors.LabelControl lblTitulo;
        private DevExpress.XtraEditors.LabelControl lblExtraInfo;
        private DevExpress.XtraGrid.GridControl grdElementos;
        private DevExpress.XtraGrid.Views.Grid.GridView grvElementos;
        private DevExpress.XtraGrid.Columns.GridColumn gcInfo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxEnvio;
        private DevExpress.XtraGrid.Columns.GridColumn gcGrupo;
        private DevExpress.XtraGrid.Columns.GridColumn gcApp;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riCboImagen;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.BarCheckItem chkVisible;
        private DevExpress.XtraBars.BarButtonItem btnRefrescar;
        private DevExpress.XtraBars.BarButtonItem btnFormato;
        private System.Windows.Forms.Panel pnlFondo;
        private DevExpress.XtraBars.BarButtonItem btnTamanio;
        private DevExpress.XtraGrid.GridControl grdCampos;
        private DevExpress.XtraGrid.Views.Grid.GridView grvCampos;
        private DevExpress.XtraGrid.Columns.GridColumn gcCampo;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit riLogo;
        private DevExpress.XtraBars.BarButtonItem btnGuardarComo;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riBotones;
        private DevExpress.XtraBars.BarButtonItem btnAsitente;
        private DevExpress.XtraBars.BarButtonItem btnGrupoNuevo;
        private DevExpress.XtraBars.PopupMenu mnuNew;
        private DevExpress.XtraBars.BarButtonItem btnNuevoTicket;
        private DevExpress.XtraBars.BarButtonItem btnEnviarVarios;
        private System.Windows.Forms.Panel pnlMargenes;
        private DevExpress.XtraEditors.HScrollBar hScrollBar;
        private DevExpress.XtraBars.PopupControlContainer popIconos;
        private DevExpress.XtraEditors.SimpleButton btnQuitarLogo;
        private DevExpress.XtraEditors.SimpleButton btnAniadirLogo;
        private DevExpress.XtraBars.BarButtonItem btnEnviarLogos;
        private DevExpress.XtraBars.BarEditItem chkTodos;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riChkTodos;
        private DevExpress.XtraBars.BarEditItem chkRotado180;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riChkRotado180;
        private DevExpress.XtraBars.BarEditItem txtFormatoRecepcion;
        private DevExpress.XtraBars.BarButtonItem btnRecibir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxRecepcion;
        private DevExpress.XtraBars.PopupControlContainer popCabeceras;
        private DevExpress.XtraEditors.SimpleButton btnQuitarGrupoCabeceras;
        private DevExpress.XtraEditors.SimpleButton btnAniadirGrupoCabeceras;
        private DevExpress.XtraEditors.RadioGroup radioGroup;
        private DevExpress.XtraEditors.PictureEdit picEmpresa;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxIdiomas;
        private DevExpress.XtraBars.BarEditItem cboIdioma;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riCboIdiomas;
        private DevExpress.XtraGrid.Views.Grid.GridView rowView;
        private DevExpress.XtraGrid.Columns.GridColumn gcNombre2;
        private DevExpress.XtraGrid.Columns.GridColumn gcIp2;
        private DevExpress.XtraGrid.Columns.GridColumn gcPuerto2;
        private DevExpress.XtraGrid.Columns.GridColumn gcPuertoTx2;
        private DevExpress.XtraGrid.Columns.GridColumn gcDirMaestra2;
        private DevExpress.XtraGrid.Columns.GridColumn gcGrupo2;
        private DevExpress.XtraGrid.Columns.GridColumn gcModelo2;
        private DevExpress.XtraGrid.Columns.GridColumn gcIdEmpresa2;
        private DevExpress.XtraGrid.Columns.GridColumn gcIdTienda2;
        private DevExpress.XtraGrid.Columns.GridColumn gcIdMaestra2;
        private DevExpress.XtraGrid.Columns.GridColumn gcIdConfiguracion2;
        private DevExpress.XtraGrid.Columns.GridColumn gcApp2;
        private DevExpress.XtraBars.BarButtonItem btnCambiarVista;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxCambioVista;
        private DevExpress.XtraBars.BarButtonItem btnLicencia;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxLicencias;
        private DevExpress.XtraBars.BarButtonItem btnGrupoGuardar2;
        private DevExpress.XtraBars.PopupMenu mnuGuardar;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerFont;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.ImageListBoxControl ilbFont;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.CheckedListBoxControl clbStyle;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.SpinEdit seSize;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerFormato;
        private System.Windows.Forms.Label lbl_d;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_hh;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lbl_h;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbl_dddd;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbl_ddd;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbl_dd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbl_MMMM;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lbl_MMM;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label lbl_MM;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lbl_M;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label lbl_ss;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lbl_s;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lbl_m2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lbl_m1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lbl_H2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lbl_H1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lbl_yyy;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lbl_yy;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label lbl_y;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label lbl_0;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label lblNumericos;
        private System.Windows.Forms.Label lblFechaHora;
        private System.Windows.Forms.Label lblInfoSeparador;
        private System.Windows.Forms.Label lblInfoEntero;
        private System.Windows.Forms.Label lbl_0punto000;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label lbl_0punto00;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label lbl_0punto0;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label lblInfoDecimal;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu1;
        private System.Windows.Forms.Panel pnlContenedor;
        private DevExpress.XtraBars.BarCheckItem chkMostrarEAN5;

        /// <summary>
        /// Read-only from outside; it just returns the static backing field, so its value is
        /// whatever the class last stored there.
        /// </summary>
        public static string Modelo500Cliente
        {
            get { return modelo500Cliente; }
        }

        /// <summary>
        /// Cache behind the Company property; it stays null until that property is first read.
        /// </summary>
        static Company company;
        /// <summary>
        /// Loads DataCompany.xml from the executable's folder on first access and returns the
        /// cached object afterwards. If Cargar returns null, the load is tried again on every read.
        /// </summary>
        public static Company Company
        {
            get
            {
                if (company == null)
                {
                    company = Company.Cargar(Application.StartupPath + @"\DataCompany.xml");
                }
                return company;
            }
        }

        /// <summary>
        /// Exact, case-insensitive match on the whole company name; each null is checked in order,
        /// so a missing file or name gives false rather than an exception. Reading Company here
        /// also triggers the lazy load.
        /// </summary>
        public static bool EsEvlanix
        {
            get
            {
                if (Company != null && Company.CompanyName != null && Company.CompanyName.ToLower() == "evlanix")
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Same exact-match rule as EsEvlanix, with the comparison nested inside the null check.
        /// </summary>
        public static bool EsJalvito
        {
            get
            {
                if (Company != null && Company.CompanyName != null)
                {
                    if (Company.CompanyName.ToLower() == "jalvito") return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Same exact-match rule; a name with extra characters around the expected one does not
        /// match.
        /// </summary>
        public static bool EsPrinotec
        {
            get
            {
                if (Company != null && Company.CompanyName != null)
                {
                    if (Company.CompanyName.ToLower() == "prinotec") return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The PC's IP address as saved in the configuration (empty when none was saved); the
        /// licence form offers it first.
        /// </summary>
        public static string IpEmpresa
        {
            get { return new Config.Configuracion().IP; }
        }

        /// <summary>
        /// Unlike the checks above, this reads the static field directly and matches a substring,
        /// so Company must have been read at least once before, as the constructor does when it
        /// tests Company.Existe. The company must also exist and have a non-empty name.
        /// </summary>
        public static bool EsValrorex
        {
            get
            {
                if(company.Existe && !string.IsNullOrEmpty(company.CompanyName) && company.CompanyName.ToLower().Contains("valrorex"))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Substring match with the same precondition as EsValrorex: the field must already be
        /// loaded by an earlier read of Company.
        /// </summary>
        public static bool EsDorretor
        {
            get
            {
                if (company.Existe && !string.IsNullOrEmpty(company.CompanyName) && company.CompanyName.ToLower().Contains("dorretor"))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Substring match, so any name that contains the word anywhere counts; same loaded-field
        /// precondition.
        /// </summary>
        public static bool EsIndutrial
        {
            get
            {
                if (company.Existe && !string.IsNullOrEmpty(company.CompanyName) && company.CompanyName.ToLower().Contains("industrial"))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Substring match on a longer token, with the same loaded-field precondition as the other
        /// substring checks.
        /// </summary>
        public static bool EsMelrabex
        {
            get
            {
                if (company.Existe && !string.IsNullOrEmpty(company.CompanyName) && company.CompanyName.ToLower().Contains("industrial_melrabex"))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Tests the checks in the written order and returns the code of the first that is true;
        /// when none match, it returns 0. For example, a name "Mi Industrial SL" lowercases to
        /// contain "industrial" and returns 1 before any later test is reached. A name that
        /// satisfies several checks gets the code of the earliest one, except that a name
        /// matching EsMelrabex skips code 1 and gets 7. No branch here returns 5.
        /// </summary>
        public static int CLIENTE
        {
            get
            {
                //deberia leerse de company.xml, pero como depende del programa compilado, se ha hecho manualmente
                if (EsIndutrial && !EsMelrabex)
                {
                    return 1;
                }
                if (EsEvlanix)
                {
                    return 2;
                }
                if (EsJalvito)
                {
                    return 3;
                }
                if (EsPrinotec)
                {
                    return 4;
                }
                if (EsDorretor)
                {
                    return 6;
                }

                if (EsMelrabex)
                {
                    return 7;
                }

                return 0;
            }
        }


        /// <summary>
        /// Built from the icon handle of an embedded resource image when the form instance is
        /// created, before the constructor body runs.
        /// </summary>
        private Cursor cManoAbierta = new Cursor(Properties.Resources.ManoAbierta.GetHicon());

        /// <summary>
        /// Receives the intro form and keeps it in frmInicio. Everything after the visibility
        /// settings runs only outside the designer, because it reads files, the database and
        /// configuration.
        /// </summary>
        public FrmPrincipal(FrmIntro frmIntro_)
        {
            Control.CheckForIllegalCrossThreadCalls = false;

            frmInicio = frmIntro_;
            InitializeComponent();
            // These three settings run even in design mode; the save group button stays hidden,
            // and New and the assistant are always shown.
            btnGrupoGuardar2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            btnNuevo.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            btnAsitente.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

            if (!DesignMode)
            {
                // The form starts fully transparent while it is being filled.
                Opacity = 0;
                config = new Configuracion();
                // The static data-access class needs both connection strings before anything below
                // queries the database, including CargarArticulos and the customer customization.
                AccesoDatosGenerico.ConnectionString = config.CadenaConexion;
                AccesoDatosGenerico.ConnectionStringAccess = config.CadenaConexionAccess;
                // Languages are loaded and the translator is assigned before TraducirPantalla, so
                // the screen is translated with the resource manager already in place.
                CargarIdiomas();
                Design.traductor = new ResourceManager("JALNENOR.Traducciones.MensajesNORVOVIK", typeof(MensajesNORVOVIK).Assembly);

                TraducirPantalla();
                // The saved quick-access toolbar layout is optional; without the file, the
                // designer layout stays.
                if (System.IO.File.Exists(Application.StartupPath + @"\ToolBar.xml"))
                {
                    ribbon.Toolbar.RestoreLayoutFromXml(Application.StartupPath + @"\ToolBar.xml");
                }
                RegisterExtension();
                SaveRestoreSkinSettings.LookAndFeelSettings.Load(Application.StartupPath +
                @"\LookAndFeelSettings.dat");
                skinGalleryHelper = new SkinGalleryHelper(gallery);
                // Subscribes to static events of Design; the handlers keep this form referenced
                // for as long as those events hold them.
                Design.CollectionChange +=
                    new Design.CollectionChangeEventHandler(Design_CollectionAccess);
                Design.SizeChanged +=
                    new Design.SizeChangeEventHandler(Design_SizeChanged);

                TutorialHelper.InitFont(ilbFont);

                // Defaults for logo, application name and title; the block below replaces them
                // when the company file exists.
                picEmpresa.Image = Properties.Resources.LOGO_DALBEBEX_LINEA;
	            APP_NAME = MensajesNORVOVIK.NORVOVIK;
                lblTitulo.Text = "NORVOVIK";

                // This is the first read of Company in the constructor, so it loads the company
                // file that EsValrorex, EsDorretor, EsIndutrial and EsMelrabex read through the
                // field later.
                if (Company.Existe)
                {
                    picEmpresa.Image = Company.CompanyImage;
                    APP_NAME = Company.ProgramName;
                    lblCopyright.Text = Company.CopyRight;
                    ribbon.ApplicationCaption = APP_NAME;
                    // The database seeding for this variant runs on every start, but it changes
                    // rows only when they are missing.
                    if (EsEvlanix)
                    {
                        AplicarPersonalizacionEvlanix();
                    }
                }

                // Appends the executable's version to the title label; the two comms labels read
                // their DLLs' versions from the startup folder, and the extra true argument
                // applies only to the core library.
                lblTitulo.Text = lblTitulo.Text + " " + ObtenerVersion(Application.ExecutablePath, false);
                lblVersionCom.Text = "Coms " + ObtenerVersion(Application.StartupPath + @"\ComunicacionesBalPC.dll", false);
                lblVersionComCore.Text = "Core coms " + ObtenerVersion(Application.StartupPath + @"\commL.dll", true);//el core esta en otro directorio

                // Caption and icon defaults; the customer switch below may replace the icon again.
                string titulo = "LABEL DESIGNER";
                Bitmap icono = new Bitmap(Properties.Resources.NORVOVIK_28x28);
                if (EsEvlanix)
                {
                    titulo = "NORVOVIK";
                    icono = new Bitmap(Company.ProgramIcon);
                }

                // Set on both branches so that the static flag always reflects the company loaded
                // now.
                if (EsMelrabex)
                {
                    SerieLP.MELRABEX = true;
                }
                else
                {
                    SerieLP.MELRABEX = false;
                }

                // Codes 1 and 6 force the built-in icon, and 2, 3 and 4 force the company icon.
                // Any other code, such as 0 or 7, keeps the icon chosen above. For code 2 the icon
                // is rebuilt from the same ProgramIcon already set a few lines up.
                switch (CLIENTE)
                { 
                    case 1:
                    case 6:
                        icono = new Bitmap(Properties.Resources.NORVOVIK_28x28);
                        break;
                    case 2:
                    case 3:
                    case 4:
                        icono = new Bitmap(Company.ProgramIcon);
                        break;
                }

                // This replaces the caption set from APP_NAME inside the company block, so the
                // title text plus the version is what the ribbon finally shows.
                ribbon.ApplicationCaption = titulo + " " + ObtenerVersion(Application.ExecutablePath, false);
                ribbon.ApplicationIcon = icono;

                // Restores the ribbon state, measuring unit, grid lines, splitter positions and
                // real-data toggle from the saved configuration. The measuring unit is cast from
                // the stored integer to Design.UNIDAD_MEDIDA.
                ribbon.Minimized = config.Minimize;
                EstablecerOffsetCuadroAyudaSeleccion();
                CambiarUnidadMedida((Design.UNIDAD_MEDIDA)config.Measure);
                chkCuadricula.Checked = config.GridLines;
                splitControlesDisenio.SplitterPosition = config.SplitterLeft;
                splitGeneral.SplitterPosition = config.SplitterRight;
                splitPropiedadesPrevisualizacion.SplitterPosition = config.SplitterPrevisualization;
                splitPropiedades.SplitterPosition = config.SplitterProperties;
                chkDatosReales.Checked = config.RealData;
                // Stored in ajusteMargen for the rest of the class.
                ajusteMargen = config.MarginOffset;

                // Data loads run only after the connection strings and configuration above are in
                // place; CambiarConfiguracion runs last, after articles, scales, communicator and
                // IP are loaded.
                CargarArticulos();
                CargarBalanzas();
                CargarComunicador();
                CargarIP();
                EsconderMenuControles(Controls);
                CambiarConfiguracion();

                // The EsIndutrial variant hides receiving and new-ticket creation and uses a tall
                // 832 by 3200 design panel; every other variant shows both and uses a 258 by 334
                // panel.
                if (EsIndutrial)
                {
                    gbxRecepcion.Visible = false;
                    btnNuevoTicket.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    panelDesign1.Size = new Size(832, 3200);
                }
                else
                {
                    gbxRecepcion.Visible = true;
                    btnNuevoTicket.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    panelDesign1.Size = new Size(258, 334);
                }

                // These two are hidden for every customer, whatever was set above.
                gbxCambioVista.Visible = false;
                rPageEstilos.Visible = false;

                // Forces the horizontal ruler to repaint before the form is maximized.
                reglaHorizontal.Invalidate();
                this.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Adds label-text field rows for company 1 and scale model 20 to sys_campos_etiqueta, in
        /// two passes that each first check whether a marker field is present. The new rows take
        /// order numbers after the current highest OrdenCampos in grouping 6. Any exception, from a
        /// query or the insert, is shown in a message box and startup goes on.
        /// </summary>
        private void AplicarPersonalizacionEvlanix()
        {
            try
            {
                int existe_16_1;
                // A NULL or unparsable scalar becomes an empty or invalid string, TryParse fails
                // and leaves 0, so the row is treated as missing.
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(@"SELECT count(*) FROM sys_campos_etiqueta WHERE IdEmpresa = 1 AND IdModeloBalanza = 20 AND IdCampo = 161;")), out existe_16_1);
                if (existe_16_1 == 0)
                    {
                    // The highest OrdenCampos in grouping 6 is the base for numbering the new
                    // rows.
                    object result = AccesoDatosGenerico.EjecutaScalar(@"SELECT max(OrdenCampos) FROM sys_campos_etiqueta WHERE IdEmpresa = 1 AND IdModeloBalanza = 20 AND OrdenAgrupacion = 6;");
                    int max = 0;
                    int.TryParse(Convert.ToString(result), out max);
                    // With no rows in grouping 6, or a NULL maximum, max stays 0 and nothing is
                    // inserted.
                    if (max > 0)
                    {
                        // All rows go into one multi-row INSERT, sent as a single statement.
                        StringBuilder query = new StringBuilder();
                        query.Append("INSERT INTO `sys_campos_etiqueta` (`IdEmpresa`, `IdModeloBalanza`, `IdCampo`, `NombreCampo`, `ValorEnBD`, `Agrupacion`, `OrdenAgrupacion`, `OrdenCampos`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
                        // Each row gets the next order number. For example, with a maximum of 40,
                        // field 161 gets 41 and field 179 gets 53, giving 13 consecutive values.
                        max = max + 1;
                        query.Append(@"(1,20,161,'txt_DEmbal',NULL,'TextosLiterales',6," + max + @",0,'A','adminLabels'), ");
                        max = max + 1;
                        query.Append(@"(1,20,162,'txt_DEmbalgem',NULL,'TextosLiterales',6," + max + @",0,'A','adminLabels'), ");
                        max = max + 1;
                        query.Append(@"(1,20,163,'txt_Lote',NULL,'TextosLiterales',6," + max + @",0,'A','adminLabels'), ");
                        max = max + 1;
                        query.Append(@"(1,20,164,'txt_LoteDosPuntos',NULL,'TextosLiterales',6," + max + @",0,'A','adminLabels'), ");
                        max = max + 1;
                        query.Append(@"(1,20,165,'txt_NdeLote',NULL,'TextosLiterales',6," + max + @",0,'A','adminLabels'), ");
                        max = max + 1;
                        query.Append(@"(1,20,166,'txt_NdeLoteDosPuntos',NULL,'TextosLiterales',6," + max + @",0,'A','adminLabels'), ");
                        max = max + 1;
                        query.Append(@"(1,20,167,'txt_Hora',NULL,'TextosLiterales',6," + max + @",0,'A','adminLabels'), ");
                        max = max + 1;
                        query.Append(@"(1,20,168,'txt_HoraDosPuntos',NULL,'TextosLiterales',6," + max + @",0,'A','adminLabels'), ");
                        max = max + 1;
                        query.Append(@"(1,20,169,'txt_METROSDosPuntos',NULL,'TextosLiterales',6," + max + @",0,'A','adminLabels'), ");
                        max = max + 1;
                        query.Append(@"(1,20,176,'txt_METROS',NULL,'TextosLiterales',6," + max + @",0,'A','adminLabels'),");
                        max = max + 1;
                        query.Append(@"(1,20,177,'txt_m',NULL,'TextosLiterales',6," + max + @",0,'A','adminLabels'),");
                        max = max + 1;
                        query.Append(@"(1,20,178,'txt_D_Embal',NULL,'TextosLiterales',6," + max + @",0,'A','adminLabels'),");
                        max = max + 1;
                        query.Append(@"(1,20,179,'txt_Realesmetro',NULL,'TextosLiterales',6," + max + @",0,'A','adminLabels');");
                        // Runs only when field 161 was absent.
                        AccesoDatosGenerico.EjecutaNonQuery(query.ToString());
                    }
                }
                // Reuses the same variable for a second check on field 177. When the first pass
                // has just inserted 177, this count is 1 and the second pass is skipped.
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(@"SELECT count(*) FROM sys_campos_etiqueta WHERE IdEmpresa = 1 AND IdModeloBalanza = 20 AND IdCampo = 177;")), out existe_16_1);
                if (existe_16_1 == 0)
                {
                    // The maximum is read again, so the numbering continues after any rows already
                    // added.
                    object result = AccesoDatosGenerico.EjecutaScalar(@"SELECT max(OrdenCampos) FROM sys_campos_etiqueta WHERE IdEmpresa = 1 AND IdModeloBalanza = 20 AND OrdenAgrupacion = 6;");
                    int max = 0;
                    int.TryParse(Convert.ToString(result), out max);
                    if (max > 0)
                    {
                        StringBuilder query = new StringBuilder();
                        // Only fields 177, 178 and 179 are added here, for a database that already
                        // has 161 but not 177.
                        query.Append("INSERT INTO `sys_campos_etiqueta` (`IdEmpresa`, `IdModeloBalanza`, `IdCampo`, `NombreCampo`, `ValorEnBD`, `Agrupacion`, `OrdenAgrupacion`, `OrdenCampos`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
                        max = max + 1;
                        // With a maximum of 53, for example, these three get 54, 55 and 56.
                        query.Append(@"(1,20,177,'txt_m',NULL,'TextosLiterales',6," + max + @",0,'A','adminLabels'),");
                        max = max + 1;
                        query.Append(@"(1,20,178,'txt_D_Embal',NULL,'TextosLiterales',6," + max + @",0,'A','adminLabels'),");
                        max = max + 1;
                        query.Append(@"(1,20,179,'txt_Realesmetro',NULL,'TextosLiterales',6," + max + @",0,'A','adminLabels');");
                        AccesoDatosGenerico.EjecutaNonQuery(query.ToString());
                    }
                }
            }
            catch (Exception e7)
            {
                // The message uses APP_NAME as the caption; at this point the constructor has
                // already set it to the company's program name.
                XtraMessageBox.Show(e7.Message, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

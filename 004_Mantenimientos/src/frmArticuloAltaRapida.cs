/*
 * Loads one company's articles with their tiered prices and tiered gifts into a single DataSet and
 * shows them in a master grid with two detail levels. The default constructor runs the steps in a
 * fixed order: build controls, load data, translate captions, apply formats, attach events.
 * CargarGrids copies each query result into the shared DataSet ds, links articles to their tier
 * rows through two relations named by translated text, binds the article table to the grid and
 * fills the type, section and VAT editors. The detail-view properties reach child views on demand
 * from the focused master row, so they return null until a row is focused and its detail exists.
 * Saved XML layouts are restored before user permissions are applied, and column formats are set
 * afterwards from the culture and the configured decimal counts.
 */
namespace Mantenimientos
{
    using SolmeZo;
    using GarbeLor;
    using DevExpress.Data;
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrintingLinks;
    using Formato;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public partial class frmArticuloAltaRapida : GarbeLor.OtherControls.Form
    {
        /// <summary>
        ///     Nombre de la entidad de los artículos
        /// </summary>
        protected const string ARTICULOS = "Articulos";

        /// <summary>
        ///     Nombre de la entidad de las tarifas
        /// </summary>
        protected const string TARIFAS = "Tarifas";

        /// <summary>
        ///     Nombre de la entidad de los precios por segmentos
        /// </summary>
        protected const string PRECIOSSEGMENTOS = "PreciosSegmentos";

        /// <summary>
        ///     Nombre de la entidad de los regalos por segmentos
        /// </summary>
        protected const string REGALOSSEGMENTOS = "RegalosSegmentos";

        /// <summary>
        ///     Nombre de la entidad de las ofertas
        /// </summary>
        protected const string OFERTAS = "Ofertas";

        /// <summary>
        ///     Nombre de la entidad de los precios por segmentos para un artículo
        /// </summary>
        protected const string PRECIOSSEGMENTOSARTICULO = "PreciosSegmentosArticulo";

        /// <summary>
        ///     Nombre de la entidad de los regalos por segmentos para un artículo
        /// </summary>
        protected const string REGALOSSEGMENTOSARTICULO = "RegalosSegmentosArticulo";

        /// <summary>
        /// Conjunto de datos que contiene toda la configuración del artículo
        /// </summary>
        protected DataSet ds;

        /// <summary>
        /// Conjunto de datos del IVA
        /// </summary>
        protected DataSet dsIVA;

        /// <summary>
        /// Separador decimal del grid de articulos
        /// </summary>
        protected char separadorDecimal;

        /// <summary>
        /// Identificador del artículo anterior
        /// </summary>
        private int IdArticuloAnterior;

        /// <summary>
        /// Colores los elementos de los grid.
        /// </summary>
        public Mantenimientos.Listados.ColoresListados coloresListados1;

        /// <summary>
        /// Para saber si está activado la visualización de los nombres de los artículos en 30 caracteres
        /// </summary>
        bool nombres30Caracteres;

        #region Controles
        private System.ComponentModel.IContainer components;
        private GridView grvPreciosPorSegmentosArticulo;
        private GridColumn psaCantidad;
        private GridColumn psaPrecio;
        private GridColumn psaOperacion;
        private GridView grvRegalosPorSegmentosArticulo;
        private GridColumn rsaCantidad;
        private GridColumn rsaCantidadRegalada;
        private GridColumn rsaOperacion;
        private System.Windows.Forms.Panel pnlHerramientas;
        protected System.Windows.Forms.Button bCancelar;
        private System.Windows.Forms.Button btnAniadirPrecioSegmento;
        private System.Windows.Forms.Button btnBorrarPrecioSegmento;
        private System.Windows.Forms.Button btnPrevisualizarInforme;
        private System.Windows.Forms.Button btnMaximizar;
        private System.Windows.Forms.Button btnRestaurar;
        private System.Windows.Forms.Button btnContraer;
        private System.Windows.Forms.Button btnExpandir;
        private System.Windows.Forms.GroupBox gbxVista;
        private System.Windows.Forms.GroupBox gbxInforme;
        private System.Windows.Forms.GroupBox gbxRegalosSegmentos;
        private System.Windows.Forms.Button btnAniadirRegaloSegmento;
        private System.Windows.Forms.Button btnBorrarRegaloSegmento;
        private System.Windows.Forms.GroupBox gbxPreciosSegmentos;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox txtModificarPreciosArticulos;
        private System.Windows.Forms.Button btnModificarPreciosArticulos;
        private System.Windows.Forms.Label lblModificarPreciosArticulos;
        private System.Windows.Forms.Label lblRegalosSegmentos;
        private System.Windows.Forms.Label lblPreciosSegmentos;
        private System.Windows.Forms.Label lblPorcentajePreciosArticulos;
        private System.Windows.Forms.PictureBox picInfo1;
        private System.Windows.Forms.Label lblInfo2;
        private System.Windows.Forms.Label lblInfo1;
        private System.Windows.Forms.PictureBox picInfo2;
        private GridColumn Descripcion1;
        private GridColumn Seccion;
        private GridColumn IdIva;
        private GridColumn DiasCaducidad;
        private GridColumn FtoEAN13;
        private GridColumn IVA;
        private GridColumn CodigoSmiley;
        private GridColumn TipoOferta;
        private GridColumn PrecioOferta;
        private GridColumn PrecioCosto;
        private GridColumn TaraPorcentaje;
        private GridColumn EANScanner;
        private GridColumn Clase;
        private GridColumn NRP;
        private GridColumn Logo;
        private GridColumn FormatoEtiqueta;
        private GridColumn AlterarPrecio;
        private GridColumn Texto1;
        private GridColumn Texto2;
        private GridColumn Texto3;
        private GridColumn Texto4;
        private GridColumn Texto5;
        private GridColumn Texto6;
        private GridColumn Texto7;
        private GridColumn Texto8;
        private GridColumn Texto9;
        private GridColumn Texto10;
        private GridColumn Texto11;
        private GridColumn Texto12;
        private GridColumn Texto13;
        private GridColumn Texto14;
        private GridColumn Texto15;
        private GridColumn Texto16;
        private GridColumn Texto17;
        private GridColumn Texto18;
        private GridColumn Texto19;
        private GridColumn Texto20;
        private GridColumn TextoG;
        private System.Windows.Forms.GroupBox gbxAltaArticulo;
        private System.Windows.Forms.Button btnAltaArticulo;
        private System.Windows.Forms.Button btnBajaArticulo;
        private DXErrorProvider error;
        private RepositoryItemTextEdit rit6Digitos;
        private RepositoryItemTextEdit rit20Digitos;
        private System.Windows.Forms.Label lblArticulos;
        /// <summary>
        /// Filled in CargarGrids with the raw IdTipo values from sys_tipo, not with the type names.
        /// </summary>
        private RepositoryItemComboBox ritComboBox;
        /// <summary>
        /// Filled in CargarGrids with the IdSeccion values of the company's sections.
        /// </summary>
        private RepositoryItemComboBox riCboSeccion;
        /// <summary>
        /// Bound in CargarGrids to the dat_iva rows. It shows PorcentajeIVA and stores IdIVA, so a
        /// row with IdIVA 2 and PorcentajeIVA 21 displays 21 while the cell value is 2.
        /// </summary>
        private RepositoryItemLookUpEdit riCboIdIva;
        private GridColumn PrecioAnterior;
        private GridColumn FechaModificacionPrecio;
        private GridColumn UsuarioModificacionPrecio;
        private RepositoryItemTextEdit ritTeclaDirecta;
        private RepositoryItemTextEdit ritDiasCaducidad;
        /// <summary>
        /// Master view over the Articulos table. All the detail-view properties below start from
        /// this view.
        /// </summary>
        private GridView grvArticulos;
        private GridControl grdDatos;
        private GridColumn IdArticulo;
        private GridColumn Descripcion;
        private GridColumn Precio;
        private GridColumn Operacion;
        private RepositoryItemSpinEdit risUpdown;
        private RepositoryItemCalcEdit ricCalculadora;
        /// <summary>
        /// Its items are cleared at the start of every CargarGrids call.
        /// </summary>
        private RepositoryItemComboBox cboIVA;
        private GridColumn Tipo;
        private GridColumn Tecladirecta;
        private GridColumn TaraFija;
        private RepositoryItemCalcEdit ricCalculadoraPeso;
        #endregion Controles

        /// <summary>
        /// Vista gráfica de los artículos
        /// </summary>
        protected virtual GridView Articulos
        {
            get
            {
                // Every detail getter below starts from this property, so a subclass that
                // overrides it also redirects all of them.
                return this.grvArticulos;
            }
        }

        /// <summary>
        /// Vista gráfica de las tarifas
        /// </summary>
        protected virtual GridView Tarifas
        {
            get
            {
                BaseView vista = null;

                // Detail views exist per master row, so the focused row decides which one is
                // returned. With no focused row the getter returns null without asking the grid.
                int rowFocusedArticulos = Articulos.FocusedRowHandle;

                if (rowFocusedArticulos != GridControl.InvalidRowHandle)
                {
                    // Takes relation index 0 of the focused article row. GetDetailView gives null
                    // when that detail view has not been created, for example while the row is
                    // collapsed.
                    vista = Articulos.GetDetailView(rowFocusedArticulos, 0);
                }

                // The as cast also yields null when the detail is not a GridView, so every caller
                // must check for null.
                return vista as GridView;
            }
        }

        /// <summary>
        /// Vista gráfica de los precios por segmentos del artículo
        /// </summary>
        private GridView PreciosSegmentosArticulo
        {
            get
            {
                BaseView vista = null;

                int rowFocusedArticulos = Articulos.FocusedRowHandle;

                if (rowFocusedArticulos != GridControl.InvalidRowHandle)
                {
                    // Same lookup as Tarifas, with relation index 0 of the focused article
                    // row, the price-tier relation.
                    vista = Articulos.GetDetailView(rowFocusedArticulos, 0);
                }

                return vista as GridView;
            }
        }

        /// <summary>
        /// Vista gráfica de los regalos por segmentos del artículo
        /// </summary>
        private GridView RegalosSegmentosArticulo
        {
            get
            {
                BaseView vista = null;

                int rowFocusedArticulos = Articulos.FocusedRowHandle;

                if (rowFocusedArticulos != GridControl.InvalidRowHandle)
                {
                    // Relation index 1 of the focused article row, the gift-tier relation. The
                    // getter returns null whenever that row has no detail view at this index.
                    vista = Articulos.GetDetailView(rowFocusedArticulos, 1);
                }

                return vista as GridView;
            }
        }

        /// <summary>
        /// Vista gráfica de los precios por segmentos de la tarifa
        /// </summary>
        private GridView PreciosSegmentos
        {
            get
            {
                BaseView vista = null;

                // Goes two levels deep. Each read of Tarifas repeats the focused-row lookup on the
                // master view, and a null there stops the chain.
                if (Tarifas != null)
                {
                    int rowFocusedTarifas = Tarifas.FocusedRowHandle;

                    if (rowFocusedTarifas != GridControl.InvalidRowHandle)
                    {
                        // Relation index 1 under the focused row of the Tarifas view.
                        vista = Tarifas.GetDetailView(rowFocusedTarifas, 1);
                    }
                }

                return vista as GridView;
            }
        }

        /// <summary>
        /// Vista gráfica de los regalos por segmentos de la tarifa
        /// </summary>
        private GridView RegalosSegmentos
        {
            get
            {
                BaseView vista = null;

                if (Tarifas != null)
                {
                    int rowFocusedTarifas = Tarifas.FocusedRowHandle;

                    if (rowFocusedTarifas != GridControl.InvalidRowHandle)
                    {
                        // Relation index 2 under the focused row of the Tarifas view. It stays
                        // null while that nested detail is not open.
                        vista = Tarifas.GetDetailView(rowFocusedTarifas, 2);
                    }
                }

                return vista as GridView;
            }
        }

        /// <summary>
        /// Vista gráfica de las ofertas
        /// </summary>
        protected GridView Ofertas
        {
            get
            {
                BaseView vista = null;

                if (Tarifas != null)
                {
                    int rowFocusedTarifas = Tarifas.FocusedRowHandle;

                    if (rowFocusedTarifas != GridControl.InvalidRowHandle)
                    {
                        // Relation index 0 under the focused row of the Tarifas view, reached
                        // through the same null checks as the two getters above.
                        vista = Tarifas.GetDetailView(rowFocusedTarifas, 0);
                    }
                }

                return vista as GridView;
            }
        }

        #region Atributos
        /// <summary>
        /// Layout file of the master article view, read by RestaurarDisenio. The path is the
        /// configured directory followed by a fixed file name.
        /// </summary>
        private readonly string rutaConfigArticulos = GarbeLor
            .Globales.RUTA_DIRECTORIO_CONFIG + "\\RateItem.xml";

        private readonly string rutaConfigTarifas = GarbeLor
            .Globales.RUTA_DIRECTORIO_CONFIG + "\\RateConfig.xml";

        private readonly string rutaConfigPrecios = GarbeLor
            .Globales.RUTA_DIRECTORIO_CONFIG + "\\RatePrice.xml";

        /// <summary>
        /// Layout file of the article price-tier detail view, restored only when the file exists.
        /// </summary>
        private readonly string rutaConfigPreciosArticulo = GarbeLor
            .Globales.RUTA_DIRECTORIO_CONFIG + "\\RateItemPrice.xml";

        private readonly string rutaConfigRegalos = GarbeLor
            .Globales.RUTA_DIRECTORIO_CONFIG + "\\RateGift.xml";

        /// <summary>
        /// Layout file of the article gift-tier detail view, restored only when the file exists.
        /// </summary>
        private readonly string rutaConfigRegalosArticulo = GarbeLor
            .Globales.RUTA_DIRECTORIO_CONFIG + "\\RateItemGift.xml";

        private readonly string rutaConfigOfertas = GarbeLor
            .Globales.RUTA_DIRECTORIO_CONFIG + "\\RateOffer.xml";

        /// <summary>
        /// Receives in CargarGrids a copy of the sys_tipo rows plus an added column with the
        /// translated type names.
        /// </summary>
        private DataSet dsTipo = new DataSet();
        /// <summary>
        /// Replaced by the query result in CargarGrids. The empty DataSet only covers the time
        /// before that call.
        /// </summary>
        private DataSet dsSecciones = new DataSet();
        /// <summary>
        /// Holds the dat_iva rows that riCboIdIva is bound to. Replacing it requires binding
        /// riCboIdIva.DataSource again, because the editor keeps a reference to the old table.
        /// </summary>
        private DataSet dsIdIVA = new DataSet();

        /// <summary>
        /// Número de decimales que están definidos en la configuración para mostrar los importes
        /// </summary>
        protected Int32 numeroDecimalesImporte = Int32.MinValue;

        /// <summary>
        /// Formato que establecido con el número de decimales de los importes
        /// </summary>
        protected String formatoImportes = String.Empty;

        /// <summary>
        /// Número de decimales que están definidos en la configuración
        /// </summary>
        protected Int32 numeroDecimalesPeso = Int32.MinValue;

        /// <summary>
        /// Formato que establecido con el número de decimales
        /// </summary>
        protected String formatoPeso = String.Empty;

        /// <summary>
        /// Consulta SQL para la carga de los precios por segmentos con descripción del segmento
        /// </summary>
        protected readonly String SqlCargaPreciosSegmentos = @"SELECT IdArticulo, IdSegmento, Cantidad, Precio, Operacion 
                                                                    FROM dat_articulo_segmentos
                                                                    WHERE IdTipo=1 AND IdEmpresa = " +
                                                                     GarbeLor.Globales.IdEmpresa +
                                                                    " ORDER BY Cantidad";

        /// <summary>
        /// Consulta SQL para la carga de los regalos por segmentos con descripción del segmento
        /// </summary>
        protected readonly String SqlCargaRegalosSegmentos = @"SELECT IdArticulo, IdSegmento, CAST(Cantidad AS DECIMAL(15,3)) as Cantidad, CAST(Precio AS DECIMAL(15,3)) as Precio, Operacion 
                                                                    FROM dat_articulo_segmentos
                                                                    WHERE IdTipo=2 AND IdEmpresa = " +
                                                                    GarbeLor.Globales.IdEmpresa +
                                                                    " ORDER BY Cantidad";

        /// <summary>
        /// Cadena de relación entre los artículos y las tarifas
        /// Se utiliza para los niveles del grid
        /// </summary>
        protected string rTarifasPorArticulo = string.Empty;

        /// <summary>
        /// Cadena de relación entre las tarifas y las ofertas
        /// Se utiliza para los niveles del grid
        /// </summary>
        protected string rOfertas = string.Empty;

        /// <summary>
        /// Cadena de relación entre las tarifas y los precios por segmentos
        /// Se utiliza para los niveles del grid
        /// </summary>
        protected string rPreciosPorSegmentos = string.Empty;

        /// <summary>
        /// Cadena de relación entre las tarifas y los regalos por segmentos
        /// Se utiliza para los niveles del grid
        /// </summary>
        protected string rRegalosPorSegmentos = string.Empty;

        /// <summary>
        /// Cadena de relación entre los artículos y los precios por segmentos
        /// Se utiliza para los niveles del grid
        /// </summary>
        private string rPreciosPorSegmentosArticulo = string.Empty;

        /// <summary>
        /// Cadena de relación entre los artículos y los regalos por segmentos
        /// Se utiliza para los niveles del grid
        /// </summary>
        private string rRegalosPorSegmentosArticulo = string.Empty;

        private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();

        #endregion Atributos

        #region Constructores

        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public frmArticuloAltaRapida()
        {
            // Must run first, because every later step reads controls, grid views and repository
            // items created here.
            this.InitializeComponent();
            // Runs before TraducirPantalla and CargarFormatos, so the grid already has its data
            // source and restored layout when captions and display formats are applied.
            // CargarFormatos in particular checks whether a PrecioAnterior column exists at that
            // point.
            this.CargarGrids();
            this.TraducirPantalla();
            this.CargarFormatos();
            // Runs last, so no handler it attaches can fire during the loading and formatting
            // above.
            this.AniadirEventos();

            this.Opacity = 0; //Utilizamos esta opcion de momento por un bug de traduccion de los idiomas usando tablas de memoria
        }

        /// <summary>
        /// Constructor que evita la inicialización de componentes.
        /// </summary>
        /// <param name="inicializarFormulario"></param>
        public frmArticuloAltaRapida(bool inicializarFormulario)
        { 
            // Only creates the controls. No load, translation or format step runs, so ds stays
            // null, the editors stay empty and numeroDecimalesImporte keeps Int32.MinValue.
            this.InitializeComponent();
        }
        #endregion Constructores
        
        #region Carga de datos
        /// <summary>
        /// Carga los grid con los datos del sistema
        /// </summary>
        protected virtual void CargarGrids()
        {

            //Primero liberamos todas las tablas que existan
            // Tabla del articulo
            if ( ds != null )
            {
                // Releases the previous DataSet before ds is reassigned below, so a repeated call
                // starts from a new set of tables and relations.
                ds.Dispose();
            }

            // Datos del iva
            if ( dsIVA != null )
            {
                // Same release for the VAT DataSet when one is held.
                dsIVA.Dispose();
            }

            //Borramos los items del editor que no nos interesen
            cboIVA.Items.Clear();

            // Carga todas las relaciones
            string sql = "select * from dat_articulo where IdEmpresa = " + Globales.IdEmpresa + " order by IdArticulo;";
            // The query returns a new DataSet. Its first table is renamed so that the entity
            // constants can address tables by name.
            ds = AccesoDatosGenerico.EjecutaQuery( AccesoDatosGenerico.Connection, sql );
            ds.Tables[ 0 ].TableName = ARTICULOS;

            // Copy is needed because a DataTable can belong to only one DataSet, and adding the
            // table the query's DataSet still owns would throw. Tables are appended in a fixed
            // order, so indexes 1 to 4 in the renames match the Add calls.
            ds.Tables.Add( AccesoDatosGenerico.EjecutaQuery( AccesoDatosGenerico.Connection, SqlCargaPreciosSegmentos ).Tables[ 0 ].Copy() );
            ds.Tables[ 1 ].TableName = PRECIOSSEGMENTOS;

            ds.Tables.Add( AccesoDatosGenerico.EjecutaQuery( AccesoDatosGenerico.Connection, SqlCargaRegalosSegmentos ).Tables[ 0 ].Copy() );
            ds.Tables[ 2 ].TableName = REGALOSSEGMENTOS;

            rPreciosPorSegmentos = AccesoMensajes.ObtenerTraduccion( "PreciosPorSegmentos" );
            rRegalosPorSegmentos = AccesoMensajes.ObtenerTraduccion( "RegalosPorSegmentos" );

            // Same filter as SqlCargaPreciosSegmentos: IdTipo 1, the current company, sorted by
            // Cantidad. This copy becomes the child table of the article price relation.
            sql = @"SELECT IdArticulo, IdSegmento, Cantidad, Precio, Operacion 
                    FROM dat_articulo_segmentos
                    WHERE IdTipo=1 AND IdEmpresa = " +
                    GarbeLor.Globales.IdEmpresa +
                    " ORDER BY Cantidad";
            ds.Tables.Add( AccesoDatosGenerico.EjecutaQuery( AccesoDatosGenerico.Connection, sql ).Tables[ 0 ].Copy() );
            ds.Tables[ 3 ].TableName = PRECIOSSEGMENTOSARTICULO;

            // Selects IdTipo 2 rows with Cantidad and Precio cast to DECIMAL(15,3). A stored 5
            // therefore comes back as 5.000, and values are rounded to three decimals. In these
            // rows the grid captions Precio as the gifted quantity.
            sql = @"SELECT IdArticulo, IdSegmento, CAST(Cantidad AS DECIMAL(15,3)) as Cantidad, CAST(Precio AS DECIMAL(15,3)) as Precio, Operacion 
                    FROM dat_articulo_segmentos
                    WHERE IdTipo=2 AND IdEmpresa = " +
                    GarbeLor.Globales.IdEmpresa +
                    " ORDER BY Cantidad";
            ds.Tables.Add( AccesoDatosGenerico.EjecutaQuery( AccesoDatosGenerico.Connection, sql ).Tables[ 0 ].Copy() );
            ds.Tables[ 4 ].TableName = REGALOSSEGMENTOSARTICULO;

            // These translated texts double as DataRelation names, so they must differ from each
            // other. Two equal translations would make Relations.Add throw DuplicateNameException.
            rPreciosPorSegmentosArticulo = AccesoMensajes.ObtenerTraduccion( "PreciosPorSegmentosArticulo" );
            rRegalosPorSegmentosArticulo = AccesoMensajes.ObtenerTraduccion( "RegalosPorSegmentosArticulo" );

            // XtraGrid matches level-tree nodes to relations by name, so each node gets exactly
            // the string later passed to Relations.Add. A mismatch would keep the configured
            // detail view from appearing under that level. Node 0 holds the price tiers and node 1
            // the gift tiers.
            grdDatos.LevelTree.Nodes[ 0 ].RelationName = rPreciosPorSegmentosArticulo;
            grdDatos.LevelTree.Nodes[ 1 ].RelationName = rRegalosPorSegmentosArticulo;

            // createConstraints is false, so IdArticulo need not be unique in the article table,
            // and tier rows with no matching article still load without a ConstraintException.
            // Example: article 12 with price rows for quantities 5 and 10 shows both as detail
            // rows, in the Cantidad order the SQL returned.
            ds.Relations.Add( rPreciosPorSegmentosArticulo, ds.Tables[ ARTICULOS ].Columns[ "IdArticulo" ], ds.Tables[ PRECIOSSEGMENTOSARTICULO ].Columns[ "IdArticulo" ], false );
            ds.Relations.Add( rRegalosPorSegmentosArticulo, ds.Tables[ ARTICULOS ].Columns[ "IdArticulo" ], ds.Tables[ REGALOSSEGMENTOSARTICULO ].Columns[ "IdArticulo" ], false );
            
            // Carga el grid
            grdDatos.DataSource = ds.Tables[ ARTICULOS ];

            
            #region Combo de Tipo
            // Esto es para poder cargar los literales del tipo del artículo de forma correcta
            StringBuilder sSQL = new StringBuilder();
            // Excludes rows that have Modificado = 1 and Operacion 'B'. Rows with Modificado = 0
            // pass whatever their Operacion is.
            sSQL.Append( "SELECT IdTipo, NombreTipo FROM sys_tipo WHERE IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ORDER BY IdTipo;" );
            DataSet dsD = AccesoDatosGenerico.EjecutaQuery( AccesoDatosGenerico.Connection, sSQL.ToString() );
            // Copied for the same reason as the article tables: the query's DataSet still owns the
            // original table. The one of a previous load goes first (the grids are reloaded).
            dsTipo.Tables.Clear();
            dsTipo.Tables.Add(dsD.Tables[0].Copy());

            // Añadimos la columna que nos traducirá el idioma correspondiente
            DataColumn dtTraduccion = new DataColumn( "NombreTipoTraducido", typeof( string ) );
            // Extra column that the loop below fills with the translated NombreTipo of each row.
            // The combo itself receives the IdTipo values.
            dsTipo.Tables[ 0 ].Columns.Add( dtTraduccion );
            
            foreach ( DataRow dr in dsTipo.Tables[ 0 ].Rows)
            {
                dr[ dtTraduccion ] = GarbeLor.AccesoMensajes.ObtenerTraduccion(dr["NombreTipo"].ToString());
                ritComboBox.Items.Add(dr["IdTipo"]);
            }
            #endregion Combo de Tipo

            #region Combo de secciones
            // Busca las secciones
            sql = "select * from dat_seccion where IdEmpresa = " + Globales.IdEmpresa + " and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B')) order by IdSeccion";
            // Uses the same Modificado/Operacion filter as the type query. The result replaces the
            // empty DataSet from the field initializer.
            dsSecciones = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sql);

            foreach (DataRow drSecciones in dsSecciones.Tables[0].Rows)
            {
                this.riCboSeccion.Items.Add(drSecciones["IdSeccion"]);
            }
            #endregion Combo de secciones
            // Buscamos todos los iva
            sql = "select * from dat_iva where IdEmpresa = " + Globales.IdEmpresa;
            // There is no Modificado filter here, so every VAT row of the company is offered in
            // the lookup.
            dsIdIVA = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sql);

            // Configuramos el editor del IVA
            this.riCboIdIva.DisplayMember = "PorcentajeIVA";
            this.riCboIdIva.ValueMember = "IdIVA";
            this.riCboIdIva.DataSource = dsIdIVA.Tables[0];

            // Propiedades del control numérico
            ricCalculadora.EditMask = GarbeLor.FuncionesGenerales.GetMascara(GarbeLor.FuncionesGenerales.TipoMascara.Importes);
            // Each calculator editor gets its mask from the shared configuration: amounts for
            // ricCalculadora, weights for ricCalculadoraPeso. Both editors use the same KeyPress
            // handler.
            ricCalculadora.KeyPress += new KeyPressEventHandler(ctrlNumerico_KeyPress);

            ricCalculadoraPeso.EditMask = GarbeLor.FuncionesGenerales.GetMascara(GarbeLor.FuncionesGenerales.TipoMascara.Peso);
            ricCalculadoraPeso.KeyPress += new KeyPressEventHandler(ctrlNumerico_KeyPress);

            // Convert.ToString turns a null or DBNull result into an empty string, so the ToLower
            // call below never runs on null.
            string nombres30CaracteresOK = Convert.ToString(GarbeLor.AccesoDatosGenerico.EjecutaScalar(GarbeLor.AccesoDatosGenerico.Connection, "SELECT NombresArticulo30Caracteres FROM dat_configuracion_dfs"));

            // Accepts "1", or "true" in any letter case, for example "True" from a boolean column.
            // Any other value, including an empty one, leaves the flag unchanged, which is false
            // on the first load.
            if (nombres30CaracteresOK == "1" || nombres30CaracteresOK.ToLower() == "true")
            {
                nombres30Caracteres = true;
            }
            // Runs after the data source is set, so the saved layouts are applied to a grid that
            // is already bound.
            RestaurarDisenio();
            // SelectRow marks row handle 0, the first row in the current sort. It adds that row to
            // the selection but does not move FocusedRowHandle, which is what the detail-view
            // properties read.
            grvArticulos.SelectRow(0);

            // Aplica permisos de usuario
            AplicarPermisosUsuario();
        }
        #endregion Carga de datos

        #region Traducción de pantalla
        /// <summary>
        /// Método para la traducción de la pantalla
        /// </summary>
        protected virtual void TraducirPantalla()
        {
            // Captions are looked up in AccesoMensajes by fixed keys. The same keys are used as
            // relation-name texts in CargarGrids.
            lblPreciosSegmentos.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("PreciosPorSegmentos");
            lblRegalosSegmentos.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("RegalosPorSegmentos");
            lblModificarPreciosArticulos.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("ModificarPreciosArticulos");
            lblPorcentajePreciosArticulos.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_tarifa_Tanto");
            lblInfo1.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("TarifasInfo1");
            lblInfo2.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("TarifasInfo2");

            // The caption key is "dat_articulo_" plus the column's FieldName, so a column bound to
            // Precio looks up "dat_articulo_Precio". Only columns present in the view when this
            // runs are visited.
            foreach (GridColumn columna in this.grvArticulos.Columns)
            {
                string contexto = "dat_articulo_";
                columna.Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion(contexto + columna.FieldName);
            }

            #region Columnas para los precios y regalos por segmentos del artículo
            // Columns[...] finds detail columns by field name. Renaming a field in the segment
            // queries makes this lookup return null, and setting Caption then fails.
            grvPreciosPorSegmentosArticulo.Columns["Cantidad"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("columnLCantidad");
            grvPreciosPorSegmentosArticulo.Columns["Precio"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("columnLPrecio");

            grvRegalosPorSegmentosArticulo.Columns["Cantidad"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("columnLCantidad");
            // The gift table's Precio field gets the gifted-quantity caption, so users see that
            // value as a quantity.
            grvRegalosPorSegmentosArticulo.Columns["Precio"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("columnLCantidadRegalada");
            #endregion

            lblArticulos.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("mnuArticulo");
            gbxVista.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("vista");
            gbxInforme.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Impresion");
        }
        #endregion Traduccion de pantalla

        #region Formato
        /// <summary>
        /// Establece los formatos de todos los controles en la pantalla
        /// </summary>
        protected virtual void CargarFormatos()
        {
            // Decimales y formatos
            this.separadorDecimal = Formato.Estilos.SeparadorDecimalMonedaCultura();
            // The decimal counts come from Formato.Estilos. DefineFormato writes a format string
            // for that count into the field passed by ref, replacing its empty initial value.
            this.numeroDecimalesImporte = Formato.Estilos.ObtenerDecimalesImporte();
            SolmeZo.FuncionesComunes.DefineFormato(out formatoImportes, numeroDecimalesImporte);

            // The same two steps build the weight format from its own decimal count.
            this.numeroDecimalesPeso = Formato.Estilos.ObtenerDecimalesPeso();
            SolmeZo.FuncionesComunes.DefineFormato(out formatoPeso, numeroDecimalesPeso);

            // Builds the date-time format from the current thread culture. Under en-US, "M/d/yyyy"
            // + " " + "h:mm:ss tt" gives "M/d/yyyy h:mm:ss tt".
            string cadenaFormato = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
                                   System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern;
            // If the view already has a PrecioAnterior column, only its formats are set. Otherwise
            // three audit columns are created. The first branch also formats
            // FechaModificacionPrecio, so it expects that column to exist alongside
            // PrecioAnterior.
            if (grvArticulos.Columns["PrecioAnterior"] != null)
            {
                this.grvArticulos.Columns["PrecioAnterior"].DisplayFormat.FormatType = FormatType.Numeric;
                this.grvArticulos.Columns["PrecioAnterior"].DisplayFormat.FormatString = this.formatoImportes;

                this.grvArticulos.Columns["FechaModificacionPrecio"].DisplayFormat.FormatType = FormatType.DateTime;
                this.grvArticulos.Columns["FechaModificacionPrecio"].DisplayFormat.FormatString = cadenaFormato;
            }
            else
            {
                // The created columns are read-only (AllowEdit false): price, date and user of the
                // last price change are shown but cannot be edited. One variable is reused for all
                // three new GridColumn objects.
                GridColumn gcFechaUltimaModificacionPrecio = new GridColumn();
                gcFechaUltimaModificacionPrecio.FieldName = "PrecioAnterior";
                // Formateamos los campos
                gcFechaUltimaModificacionPrecio.DisplayFormat.FormatType = FormatType.Numeric;
                gcFechaUltimaModificacionPrecio.DisplayFormat.FormatString = this.formatoImportes;
                gcFechaUltimaModificacionPrecio.OptionsColumn.AllowEdit = false;
                this.grvArticulos.Columns.Add(gcFechaUltimaModificacionPrecio);

                gcFechaUltimaModificacionPrecio = new GridColumn();
                gcFechaUltimaModificacionPrecio.FieldName = "FechaModificacionPrecio";
                // Formateamos los campos
                gcFechaUltimaModificacionPrecio.DisplayFormat.FormatType = FormatType.DateTime;
                gcFechaUltimaModificacionPrecio.DisplayFormat.FormatString = cadenaFormato;
                gcFechaUltimaModificacionPrecio.OptionsColumn.AllowEdit = false;
                this.grvArticulos.Columns.Add(gcFechaUltimaModificacionPrecio);

                gcFechaUltimaModificacionPrecio = new GridColumn();
                gcFechaUltimaModificacionPrecio.FieldName = "UsuarioModificacionPrecio";
                // Formateamos los campos
                gcFechaUltimaModificacionPrecio.OptionsColumn.AllowEdit = false;
                // UsuarioModificacionPrecio gets no display format, so it shows the raw value.
                this.grvArticulos.Columns.Add(gcFechaUltimaModificacionPrecio);
            }

            #region Columnas para los precios y regalos por segmentos del artículo
            // In both detail views Cantidad uses the weight decimal count and Precio the amount
            // decimal count, which are both computed above.
            grvPreciosPorSegmentosArticulo.Columns["Cantidad"].DisplayFormat.FormatType = FormatType.Numeric;
            grvPreciosPorSegmentosArticulo.Columns["Cantidad"].DisplayFormat.FormatString = this.formatoPeso;
            grvPreciosPorSegmentosArticulo.Columns["Precio"].DisplayFormat.FormatType = FormatType.Numeric;
            grvPreciosPorSegmentosArticulo.Columns["Precio"].DisplayFormat.FormatString = this.formatoImportes;

            grvRegalosPorSegmentosArticulo.Columns["Cantidad"].DisplayFormat.FormatType = FormatType.Numeric;
            grvRegalosPorSegmentosArticulo.Columns["Cantidad"].DisplayFormat.FormatString = this.formatoPeso;
            grvRegalosPorSegmentosArticulo.Columns["Precio"].DisplayFormat.FormatType = FormatType.Numeric;
            grvRegalosPorSegmentosArticulo.Columns["Precio"].DisplayFormat.FormatString = this.formatoImportes;
            #endregion
        }
        #endregion Formato

        #region Diseño
        /// <summary>
        /// Restaura el diseño de la pantalla
        /// </summary>
        protected virtual void RestaurarDisenio()
        {
            // Each view is restored only if its XML file exists; a missing file leaves the
            // designer layout in place. FullLayout restores all the saved layout options, not only
            // the columns.
            if (File.Exists(this.rutaConfigArticulos))
            {
                grvArticulos.RestoreLayoutFromXml(this.rutaConfigArticulos, OptionsLayoutBase.FullLayout);
            }

            // Same existence check for the price-tier and gift-tier detail views, each read from
            // its own file.
            if (File.Exists(this.rutaConfigPreciosArticulo))
            {
                grvPreciosPorSegmentosArticulo.RestoreLayoutFromXml(this.rutaConfigPreciosArticulo, OptionsLayoutBase.FullLayout);
            }

            if (File.Exists(this.rutaConfigRegalosArticulo))
            {
                grvRegalosPorSegmentosArticulo.RestoreLayoutFromXml(this.rutaConfigRegalosArticulo, OptionsLayoutBase.FullLayout);
            }
        }
        #endregion Diseño
    }
}

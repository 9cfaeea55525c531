/*
 * Sets up the form that edits one export definition row. It translates every label, tab, group and
 * grid caption, fills the option lists with fixed codes and translated texts, and binds the editor
 * controls to the current row of the table passed to the base form. TraducirPantalla and
 * CargarOtrosDatos build the lists whose value columns VincularDatos then binds to stored codes.
 * BloquearClaves locks the id field when the operation is an edit. The form also builds two
 * read-only guide grids: one lists the tokens of a preset file name, the other lists that format's
 * record fields with their lengths.
 */
using CommonClasses;
using System;
using System.Data;
using System.Windows.Forms;


namespace DORROREL
{
    public partial class FrmExportacion : FrmBase
    {
        int activoOriginal = 1;
        #region Atributos y propiedades
        /// <summary>
        /// This flag and the ones that follow share one pattern: a private field that starts false,
        /// behind a public read/write property. There is one per section: Nombre, Extension,
        /// Cabecera, Linea, FormaPago, FinDia, FinDiaArticulo, FinDiaArticuloVenta, Trazabilidad
        /// and Transformacion. Callers can set a flag and later read or reset it.
        /// </summary>
        private bool modificadoVinculadoExportacion = false;
        public bool ModificadoVinculadoExportacion
        {
            get { return modificadoVinculadoExportacion; }
            set { this.modificadoVinculadoExportacion = value; }
        }

        private bool modificadoCamposNombre = false;
        public bool ModificadoCamposNombre
        {
            get { return modificadoCamposNombre; }
            set { this.modificadoCamposNombre = value; }
        }
        private bool modificadoCamposExtension = false;
        public bool ModificadoCamposExtension
        {
            get { return modificadoCamposExtension; }
            set { this.modificadoCamposExtension = value; }
        }
        private bool modificadoCamposCabecera = false;
        public bool ModificadoCamposCabecera
        {
            get { return modificadoCamposCabecera; }
            set { this.modificadoCamposCabecera = value; }
        }
        private bool modificadoCamposLinea = false;
        public bool ModificadoCamposLinea
        {
            get { return modificadoCamposLinea; }
            set { this.modificadoCamposLinea = value; }
        }
        private bool modificadoCamposFormaPago = false;
        public bool ModificadoCamposFormaPago
        {
            get { return modificadoCamposFormaPago; }
            set { this.modificadoCamposFormaPago = value; }
        }
        private bool modificadoCamposFinDia = false;
        public bool ModificadoCamposFinDia
        {
            get { return modificadoCamposFinDia; }
            set { this.modificadoCamposFinDia = value; }
        }
        private bool modificadoCamposFinDiaArticulo = false;
        public bool ModificadoCamposFinDiaArticulo
        {
            get { return modificadoCamposFinDiaArticulo; }
            set { this.modificadoCamposFinDiaArticulo = value; }
        }
        private bool modificadoCamposFinDiaArticuloVenta = false;
        public bool ModificadoCamposFinDiaArticuloVenta
        {
            get { return modificadoCamposFinDiaArticuloVenta; }
            set { this.modificadoCamposFinDiaArticuloVenta = value; }
        }
         private bool modificadoCamposTrazabilidad = false;
        public bool ModificadoCamposTrazabilidad
        {
            get { return modificadoCamposTrazabilidad; }
            set { this.modificadoCamposTrazabilidad = value; }
        }
         private bool modificadoCamposTransformacion = false;
        public bool ModificadoCamposTransformacion
        {
            get { return modificadoCamposTransformacion; }
            set { this.modificadoCamposTransformacion = value; }
        }
        string TipoExportacionSeleccionada = string.Empty;
        private DataDesignManager dsm;
        private System.Data.IDbConnection conExport;
        private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo;
        private int iOpcionRegistro;
        private DataTable dtCamposNombre, dtCamposExtension, dtCamposCabecera, dtCamposLinea, dtCamposFormaPago, dtCamposFinDia, dtCamposFinDiaArticulo, dtCamposTrazabilidad, dtCamposFinDiaArticuloVenta, dtCamposTrans;
        private DataTable dtMaestroCamposCabecera, dtMaestroCamposLinea, dtMaestroCamposFormaPago, dtMaestroCamposFinDia, dtMaestroCamposFinDiaArticulo, dtMaestroCamposFinDiaArticuloVenta, dtMaestroCamposTrazabilidad;
        private DataTable dtTiposCampoNombre, dtTiposCampoExtension, dtTiposCampoCabecera, dtTiposCampoLinea, dtTiposCampoFormaPago, dtTiposCampoFinDia, dtTiposCampoFinDiaArticulo, dtTiposCampoFinDiaArticuloVenta, dtTiposCampoTrazabilidad;

        System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
        #endregion
        string especificoFinDia = "_FinDia";
        string especificoNombreFichero = "_NombreFichero";

        string especificoTrazabilidad = "_Trazabilidad";



        /// <summary>
        /// Builds the controls only; no operation, dataset, adapter or table is passed to the base
        /// form.
        /// </summary>
        public FrmExportacion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the operation name, dataset, data adapter, table name and current row index to
        /// FrmBasico, then builds the controls.
        /// </summary>
        public FrmExportacion(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, int filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            InitializeComponent();

        }
        /// <summary>
        /// Same as the previous constructor, but it also keeps the given connection in conExport
        /// once InitializeComponent has run.
        /// </summary>
        public FrmExportacion(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, int filaActual, System.Data.IDbConnection conexion)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            InitializeComponent();
            this.conExport = conexion;
        }

        /*
         * Método para traducir pantalla
         */
        public override void TraducirPantalla()
        {
            // The base translation runs first, so every caption assigned below takes effect after
            // whatever the base sets.
            base.TraducirPantalla();

            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Titulo");
            // Field labels are the translated text followed by the translated DosPuntos suffix
            // rather than a literal colon, so the separator can follow the language.
            // lblFormatoRegistro and lblTipoExportacion further down append a literal ':' instead.
            lblIdExportacion.Text = AccesoMensajes.ObtenerTraduccion("dat_exportacion_IdExportacion") +
                AccesoMensajes.ObtenerTraduccion("DosPuntos");
            chkActivo.Text = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Activo");
            lblDescripcion.Text = AccesoMensajes.ObtenerTraduccion("dat_exportacion_NombreExportacion") +
                AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblPathFichero.Text = AccesoMensajes.ObtenerTraduccion("dat_exportacion_FicheroExportacion") +
                AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblNumeroConsecutivo.Text = AccesoMensajes.ObtenerTraduccion("dat_exportacion_NumeroConsecutivo") +
                AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblFichero.Text = AccesoMensajes.ObtenerTraduccion("dat_exportacion_NombreFichero") +
                AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblExtension.Text = AccesoMensajes.ObtenerTraduccion("dat_exportacion_ExtensionFicheroExportacion") +
                AccesoMensajes.ObtenerTraduccion("DosPuntos");
            // The FTP check box shows its translated text converted to upper case.
            chkFtp.Text= AccesoMensajes.ObtenerTraduccion("Ftp").ToUpper();

            this.chkConcatenarLineaATotal.Text = AccesoMensajes.ObtenerTraduccion("dat_exportacion_ConcatenarLineaTotal");

            // Every gLetrasSustitutivas group uses the same translation key, so all of them show
            // the same caption.
            this.gLetrasSustitutivas.Text = AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Parametrizaciones");

            this.gLetrasSustitutivasCabecera.Text = AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Parametrizaciones");
            this.gLetrasSustitutivasLinea.Text = AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Parametrizaciones");
            this.gLetrasSustitutivasFormaPago.Text = AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Parametrizaciones");
            this.gLetrasSustitutivasFinDia.Text = AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Parametrizaciones");
            this.gLetrasSustitutivasFinDiaArticulo.Text = AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Parametrizaciones");
            this.gLetrasSustitutivasTrazabilidad.Text = AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Parametrizaciones");

            // Each section grid has its own five columns, captioned from the same five
            // dat_exportacion_* keys (Numero, Campo, Formato, Longitud, Valor). A new section grid
            // needs the same five assignments.
            this.gcPosicionInicialNombre.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Numero");
            this.gcCampoNombre.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Campo");
            this.gcFormatoNombre.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Formato");
            this.gcLongitudNombre.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Longitud");
            this.gcValorNombre.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Valor");

            this.gcPosicionInicialExtension.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Numero");
            this.gcCampoExtension.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Campo");
            this.gcFormatoExtension.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Formato");
            this.gcLongitudExtension.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Longitud");
            this.gcValorExtension.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Valor");

            this.gcPosicionInicial.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Numero");
            this.gcCampo.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Campo");
            this.gcFormato.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Formato");
            this.gcLongitud.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Longitud");
            this.gcValor.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Valor");

            this.gcPosicionInicialLinea.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Numero");
            this.gcCampoLinea.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Campo");
            this.gcFormatoLinea.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Formato");
            this.gcLongitudLinea.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Longitud");
            this.gcValorLinea.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Valor");

            this.gcPosicionInicialFormaPago.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Numero");
            this.gcCampoFormaPago.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Campo");
            this.gcFormatoFormaPago.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Formato");
            this.gcLongitudFormaPago.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Longitud");
            this.gcValorFormaPago.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Valor");

            this.gcPosicionInicialFinDia.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Numero");
            this.gcCampoFinDia.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Campo");
            this.gcFormatoFinDia.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Formato");
            this.gcLongitudFinDia.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Longitud");
            this.gcValorFinDia.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Valor");

            this.gcPosicionInicialFinDiaArticulo.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Numero");
            this.gcCampoFinDiaArticulo.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Campo");
            this.gcFormatoFinDiaArticulo.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Formato");
            this.gcLongitudFinDiaArticulo.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Longitud");
            this.gcValorFinDiaArticulo.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Valor");

            this.gcPosicionInicialFinDiaArticuloVenta.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Numero");
            this.gcCampoFinDiaArticuloVenta.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Campo");
            this.gcFormatoFinDiaArticuloVenta.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Formato");
            this.gcLongitudFinDiaArticuloVenta.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Longitud");
            this.gcValorFinDiaArticuloVenta.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Valor");

            this.tabFichero.Text = AccesoMensajes.ObtenerTraduccion("FileName");
            this.tabCampos.Text = AccesoMensajes.ObtenerTraduccion("FileLines");

            this.gbFichero.Text = AccesoMensajes.ObtenerTraduccion("File");
            this.gbRepresentacionFichero.Text = AccesoMensajes.ObtenerTraduccion("RepresentacionFichero");
            // tabTrazabilidad reuses the FileLines key, so it shows the same text as tabCampos.
            this.tabTrazabilidad.Text = AccesoMensajes.ObtenerTraduccion("FileLines");

           this.lblTipoLineaExportacion.Text = AccesoMensajes.ObtenerTraduccion("TipoLineasExportar") +
                AccesoMensajes.ObtenerTraduccion("DosPuntos");

            this.tabCabecera.Text = AccesoMensajes.ObtenerTraduccion("Cabecera");
            this.tabLine.Text = AccesoMensajes.ObtenerTraduccion("Linea");
            this.tabFormaPago.Text = AccesoMensajes.ObtenerTraduccion("FormaPago");
            // The three accumulated-total tabs put the '∑' sign in front of their translated text.
            this.tabAcumuladoTotal.Text = "∑" + AccesoMensajes.ObtenerTraduccion("AcumuladoTotal");
            this.tabAcumuladoArticulo.Text = "∑" + AccesoMensajes.ObtenerTraduccion("AcumuladoArticulo");
            this.tabAcumuladoArticuloVenta.Text = "∑" + AccesoMensajes.ObtenerTraduccion("AcumuladoArticuloVentas");
            this.tabRegistros.Text = AccesoMensajes.ObtenerTraduccion("dat_exportacion_Registros");

            // Each run of this method empties the preview boxes of these five sections.
            this.rtbCabecera.Text = string.Empty;
            this.rtbLinea.Text = string.Empty;
            this.rtbFormaPago.Text = string.Empty;
            this.rtbFinDia.Text = string.Empty;
            this.rtbFinDiaArticulo.Text = string.Empty;

            this.gbRepresentacion.Text = AccesoMensajes.ObtenerTraduccion("RepresentacionLineasFichero");
            this.gbxRedBalanza.Text = AccesoMensajes.ObtenerTraduccion("RedDeBalanzas");
            this.gbRepresentacionTrazabilidad.Text = AccesoMensajes.ObtenerTraduccion("RepresentacionTrazabilidadFichero");
            // Each transformations group gets the same title and the same original/transformed
            // value captions. Its field label starts empty.
            this.gbTransformacionesNombre.Text = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_Titulo");
            this.lblCampoTransformNombre.Text = string.Empty;
            this.gcValorOriginalNombre.Caption = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_ValorOriginal"); ;
            this.gcValorTransformadoNombre.Caption = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_ValorTransformado");


            this.gbTransformacionesCabecera.Text = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_Titulo");
            this.lblCampoTransformCabecera.Text = string.Empty;
            this.gcValorOriginalCabecera.Caption = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_ValorOriginal"); ;
            this.gcValorTransformadoCabecera.Caption = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_ValorTransformado");


            this.gbTransformacionesLinea.Text = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_Titulo");
            this.lblCampoTransformLinea.Text = string.Empty;
            this.gcValorOriginalLinea.Caption = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_ValorOriginal"); ;
            this.gcValorTransformadoLinea.Caption = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_ValorTransformado");


            this.gbTransformacionesFormaPago.Text = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_Titulo");
            this.lblCampoTransformFormaPago.Text = string.Empty;
            this.gcValorOriginalFormaPago.Caption = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_ValorOriginal"); ;
            this.gcValorTransformadoFormaPago.Caption = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_ValorTransformado");


            this.gbTransformacionesFinDia.Text = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_Titulo");
            this.lblCampoTransformFinDia.Text = string.Empty;
            this.gcValorOriginalFinDia.Caption = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_ValorOriginal"); ;
            this.gcValorTransformadoFinDia.Caption = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_ValorTransformado");


            this.gbTransformacionesFinDiaArticulo.Text = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_Titulo");
            this.lblCampoTransformFinDiaArticulo.Text = string.Empty;
            this.gcValorOriginalFinDiaArticulo.Caption = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_ValorOriginal"); ;
            this.gcValorTransformadoFinDiaArticulo.Caption = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_ValorTransformado");

            this.gbTransformacionesFinDiaArticuloVenta.Text = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_Titulo");
            this.lblCampoTransformFinDiaArticuloVenta.Text = string.Empty;
            this.gcValorOriginalFinDiaArticuloVenta.Caption = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_ValorOriginal"); ;
            this.gcValorTransformadoFinDiaArticuloVenta.Caption = AccesoMensajes.ObtenerTraduccion("dat_transformacion_campos_ValorTransformado");
            
            lblFormatoRegistro.Text = AccesoMensajes.ObtenerTraduccion("dat_exportacion_FormatoRegistro") + ":";
            lblTipoExportacion.Text = AccesoMensajes.ObtenerTraduccion("dat_exportacion_TipoExportacion") + ":";

            // Builds the export-type list in memory. Codes 0 and 1 are always added; code 2 is
            // added only when CommonClasses.Globales.CS_1000 is true. The codes are typed int here. A stored
            // TipoFicheroExportacion of 2 therefore has no matching entry when the flag is false.
            DataSet dsTraducciones = new DataSet();
            dsTraducciones.Tables.Add(new DataTable());
            dsTraducciones.Tables[0].Columns.Add("IdTipoExport", typeof(int));
            dsTraducciones.Tables[0].Columns.Add("NombreExport", typeof(string));
            DataRow NewRow = dsTraducciones.Tables[0].NewRow();
            NewRow["IdTipoExport"] = 0;
            NewRow["NombreExport"] = AccesoMensajes.ObtenerTraduccion("Programable");
            dsTraducciones.Tables[0].Rows.Add(NewRow);
            NewRow = dsTraducciones.Tables[0].NewRow();
            NewRow["IdTipoExport"] = 1;
            NewRow["NombreExport"] = AccesoMensajes.ObtenerTraduccion("VentasAFichero");
            dsTraducciones.Tables[0].Rows.Add(NewRow);
            if (CommonClasses.Globales.CS_1000)
            {
                NewRow = dsTraducciones.Tables[0].NewRow();
                NewRow["IdTipoExport"] = 2;
                NewRow["NombreExport"] = AccesoMensajes.ObtenerTraduccion("EstadoAnimal");
                dsTraducciones.Tables[0].Rows.Add(NewRow);
            }
            // DataColumn.ToString returns the column name, so ValueMember becomes IdTipoExport and
            // DisplayMember becomes NombreExport. DataSource is assigned last. SelectedIndex 0
            // then shows the first entry until a binding supplies another value.
            this.cboTipoExportacion.ValueMember = dsTraducciones.Tables[0].Columns["IdTipoExport"].ToString();
            this.cboTipoExportacion.DisplayMember = dsTraducciones.Tables[0].Columns["NombreExport"].ToString();
            this.cboTipoExportacion.DataSource = dsTraducciones.Tables[0];
            this.cboTipoExportacion.SelectedIndex = 0;


            // gcCampo already received the dat_exportacion_Campo caption above. This later
            // BL0_Campo assignment is the one that stays on screen.
            this.gcCampo.Caption = AccesoMensajes.ObtenerTraduccion("BL0_Campo");
            this.gcDescripcion.Caption = AccesoMensajes.ObtenerTraduccion("BL0_Descripcion");
            this.gcLongitudCampoEstructura.Caption = AccesoMensajes.ObtenerTraduccion("BL0_Longitud");
            this.gcCamposEstructura.Caption = AccesoMensajes.ObtenerTraduccion("BL0_Campo");
            // Texts for the BL0 panel. Its export-path label uses the same keys as lblPathFichero,
            // so both read the same.
            this.lblInfoEstructuraFichero.Text = AccesoMensajes.ObtenerTraduccion("BL0_EstructuraDatos");
            this.lblInfoNombreFichero.Text = AccesoMensajes.ObtenerTraduccion("FileName");
            this.lblPathFicheroBL0.Text = AccesoMensajes.ObtenerTraduccion("dat_exportacion_FicheroExportacion") +
                AccesoMensajes.ObtenerTraduccion("DosPuntos");


            // Guide to the preset file name. Each row pairs a literal token with its translated
            // meaning. Both columns are typed String through Type.GetType, and the grid is filled
            // only from this in-memory table.
            DataTable dtFicheroNombre = new DataTable();
            dtFicheroNombre.Columns.Add("Campo", System.Type.GetType("System.String"));
            dtFicheroNombre.Columns.Add("Descripcion", System.Type.GetType("System.String"));

            DataRow dRowFicheroNombre = dtFicheroNombre.NewRow();

            dRowFicheroNombre = dtFicheroNombre.NewRow();
            // The tokens are shown exactly as written, and case matters. DD and dd are separate
            // rows with separate translations.
            dRowFicheroNombre[0] = "BL0";
            dRowFicheroNombre[1] = AccesoMensajes.ObtenerTraduccion("BL0_Cabecera");
            dtFicheroNombre.Rows.Add(dRowFicheroNombre);

            dRowFicheroNombre = dtFicheroNombre.NewRow();
            dRowFicheroNombre[0] = "DD";
            dRowFicheroNombre[1] = AccesoMensajes.ObtenerTraduccion("BL0_DireccioonMaestraEntre2");
            dtFicheroNombre.Rows.Add(dRowFicheroNombre);

            dRowFicheroNombre = dtFicheroNombre.NewRow();
            dRowFicheroNombre[0] = "dd";
            dRowFicheroNombre[1] = AccesoMensajes.ObtenerTraduccion("BL0_Dias");
            dtFicheroNombre.Rows.Add(dRowFicheroNombre);

            dRowFicheroNombre = dtFicheroNombre.NewRow();
            dRowFicheroNombre[0] = "m";
            dRowFicheroNombre[1] = AccesoMensajes.ObtenerTraduccion("BL0_Mes");
            dtFicheroNombre.Rows.Add(dRowFicheroNombre);

             dRowFicheroNombre = dtFicheroNombre.NewRow();
            dRowFicheroNombre[0] = "TOT";
            dRowFicheroNombre[1] = AccesoMensajes.ObtenerTraduccion("BL0_ExtensiónFichero");
            dtFicheroNombre.Rows.Add(dRowFicheroNombre);


            this.grdInfoNombreFichero.DataSource = dtFicheroNombre;

            // Guide to the record layout. The first column holds the translated field name and the
            // second holds its length as text, in the order the rows are added.
            DataTable dtFicheroEstructura = new DataTable();
            dtFicheroEstructura.Columns.Add("Campo", System.Type.GetType("System.String"));
            dtFicheroEstructura.Columns.Add("Longitud", System.Type.GetType("System.String"));

            DataRow dRowFicheroEstructura = dtFicheroEstructura.NewRow();

            dRowFicheroEstructura = dtFicheroEstructura.NewRow();
            dRowFicheroEstructura[0] = AccesoMensajes.ObtenerTraduccion("BL0_DIreccioonMaestra");
            // The lengths listed below add up to 50 (2+5+3+6+6+9+2+8+4+5). This total gives a
            // quick check that no guide row was dropped or changed by accident.
            dRowFicheroEstructura[1] = "2";
            dtFicheroEstructura.Rows.Add(dRowFicheroEstructura);

            dRowFicheroEstructura = dtFicheroEstructura.NewRow();
            dRowFicheroEstructura[0] = AccesoMensajes.ObtenerTraduccion("BL0_NumeroTicket");
            dRowFicheroEstructura[1] = "5";
            dtFicheroEstructura.Rows.Add(dRowFicheroEstructura);

            dRowFicheroEstructura = dtFicheroEstructura.NewRow();
            dRowFicheroEstructura[0] = AccesoMensajes.ObtenerTraduccion("BL0_LineaTicket");
            dRowFicheroEstructura[1] = "3";       
            dtFicheroEstructura.Rows.Add(dRowFicheroEstructura);

            dRowFicheroEstructura = dtFicheroEstructura.NewRow();
            dRowFicheroEstructura[0] = AccesoMensajes.ObtenerTraduccion("BL0_CodigoArticulo");
            dRowFicheroEstructura[1] = "6";
            dtFicheroEstructura.Rows.Add(dRowFicheroEstructura);

            dRowFicheroEstructura = dtFicheroEstructura.NewRow();
            dRowFicheroEstructura[0] = AccesoMensajes.ObtenerTraduccion("BL0_Peso");
            dRowFicheroEstructura[1] = "6";
            dtFicheroEstructura.Rows.Add(dRowFicheroEstructura);

            dRowFicheroEstructura = dtFicheroEstructura.NewRow();
            dRowFicheroEstructura[0] = AccesoMensajes.ObtenerTraduccion("BL0_Importe");
            dRowFicheroEstructura[1] = "9";
            dtFicheroEstructura.Rows.Add(dRowFicheroEstructura);

            dRowFicheroEstructura = dtFicheroEstructura.NewRow();
            dRowFicheroEstructura[0] = AccesoMensajes.ObtenerTraduccion("BL0_Vendedor");
            dRowFicheroEstructura[1] ="2";
            dtFicheroEstructura.Rows.Add(dRowFicheroEstructura);

            dRowFicheroEstructura = dtFicheroEstructura.NewRow();
            dRowFicheroEstructura[0] = AccesoMensajes.ObtenerTraduccion("BL0_Fecha");
            dRowFicheroEstructura[1] ="8";
            dtFicheroEstructura.Rows.Add(dRowFicheroEstructura);

            dRowFicheroEstructura = dtFicheroEstructura.NewRow();
            dRowFicheroEstructura[0] = AccesoMensajes.ObtenerTraduccion("BL0_Hora");
            dRowFicheroEstructura[1] = "4";
            dtFicheroEstructura.Rows.Add(dRowFicheroEstructura);

            dRowFicheroEstructura = dtFicheroEstructura.NewRow();
            dRowFicheroEstructura[0] = AccesoMensajes.ObtenerTraduccion("BL0_Cliente");
            dRowFicheroEstructura[1] ="5";
            dtFicheroEstructura.Rows.Add(dRowFicheroEstructura);

            // Like the file-name guide, this table is rebuilt every time TraducirPantalla runs.
            this.grdInfoEstructuraBL0.DataSource = dtFicheroEstructura;
          }

        /// <summary>
        /// Fills four option lists with fixed codes and translated texts. VincularDatos later binds
        /// each list's SelectedValue to a column of the current row, so the codes here must equal
        /// the values stored in those columns.
        /// </summary>
        public override void CargarOtrosDatos()
        {
            try
            {
                // DataColumns created only with a name are typed string. The codes in these lists
                // are therefore the texts "0", "1" and "2", not numbers.
                DataSet dsTraducciones = new DataSet();
                dsTraducciones.Tables.Add(new DataTable());
                dsTraducciones.Tables[0].Columns.Add(new DataColumn("CamposExportacion"));
                dsTraducciones.Tables[0].Columns.Add(new DataColumn("TextoCamposExportacion"));


                // Code 0 maps to the CamposConfigurables text and code 1 to FicheroRx. The list is
                // bound to the FicheroRx column, whose default is "0".
                DataRow NewRow = dsTraducciones.Tables[0].NewRow();
                NewRow[0] = "0";
                NewRow[1] = AccesoMensajes.ObtenerTraduccion("FicheroExportacion_CamposConfigurables");
                dsTraducciones.Tables[0].Rows.Add(NewRow);

                NewRow = dsTraducciones.Tables[0].NewRow();
                NewRow[0] = "1";
                NewRow[1] = AccesoMensajes.ObtenerTraduccion("FicheroExportacion_FicheroRx");
                dsTraducciones.Tables[0].Rows.Add(NewRow);


                this.cboCamposFicheroSalida.ValueMember = dsTraducciones.Tables[0].Columns["CamposExportacion"].ToString();
                this.cboCamposFicheroSalida.DisplayMember = dsTraducciones.Tables[0].Columns["TextoCamposExportacion"].ToString();
                this.cboCamposFicheroSalida.DataSource = dsTraducciones.Tables[0];

                // Code 0 maps to the TodasAUno text and code 1 to FicheroPorTicket. The list is
                // bound to FicheroTicket, whose default is "0".
                DataSet dsTraducciones2 = new DataSet();
                dsTraducciones2.Tables.Add(new DataTable());
                dsTraducciones2.Tables[0].Columns.Add(new DataColumn("OpcionesExportacion"));
                dsTraducciones2.Tables[0].Columns.Add(new DataColumn("TextoOpcionesExportacion"));


                DataRow NewRow2 = dsTraducciones2.Tables[0].NewRow();
                NewRow2[0] = "0";
                NewRow2[1] = AccesoMensajes.ObtenerTraduccion("ExportacionOpciones_TodasAUno");
                dsTraducciones2.Tables[0].Rows.Add(NewRow2);

                NewRow2 = dsTraducciones2.Tables[0].NewRow();
                NewRow2[0] = "1";
                NewRow2[1] = AccesoMensajes.ObtenerTraduccion("ExportacionOpciones_FicheroPorTicket");
                dsTraducciones2.Tables[0].Rows.Add(NewRow2);

                this.cboOpcionesExportacion.ValueMember = dsTraducciones2.Tables[0].Columns["OpcionesExportacion"].ToString();
                this.cboOpcionesExportacion.DisplayMember = dsTraducciones2.Tables[0].Columns["TextoOpcionesExportacion"].ToString();
                this.cboOpcionesExportacion.DataSource = dsTraducciones2.Tables[0];



                // Codes 0, 1 and 2 map to the Ambos, Ticket and Etiqueta texts. TipoLineas
                // defaults to "0", so a new record starts on the first entry.
                DataSet dsTraducciones3 = new DataSet();
                dsTraducciones3.Tables.Add(new DataTable());
                dsTraducciones3.Tables[0].Columns.Add(new DataColumn("OpcionesExportacion"));
                dsTraducciones3.Tables[0].Columns.Add(new DataColumn("TextoOpcionesExportacion"));


                DataRow NewRow3 = dsTraducciones3.Tables[0].NewRow();
                NewRow3[0] = "0";
                NewRow3[1] = AccesoMensajes.ObtenerTraduccion("LineaExportacion_Ambos");
                dsTraducciones3.Tables[0].Rows.Add(NewRow3);

                NewRow3 = dsTraducciones3.Tables[0].NewRow();
                NewRow3[0] = "1";
                NewRow3[1] = AccesoMensajes.ObtenerTraduccion("LineaExportacion_Ticket");
                dsTraducciones3.Tables[0].Rows.Add(NewRow3);

                NewRow3 = dsTraducciones3.Tables[0].NewRow();
                NewRow3[0] = "2";
                NewRow3[1] = AccesoMensajes.ObtenerTraduccion("LineaExportacion_Etiqueta");
                dsTraducciones3.Tables[0].Rows.Add(NewRow3);

                this.cboTipoLineaExportacion.ValueMember = dsTraducciones3.Tables[0].Columns["OpcionesExportacion"].ToString();
                this.cboTipoLineaExportacion.DisplayMember = dsTraducciones3.Tables[0].Columns["TextoOpcionesExportacion"].ToString();
                this.cboTipoLineaExportacion.DataSource = dsTraducciones3.Tables[0];



                // The record-format list has only a value column. Its first row holds an empty
                // string, which gives a blank choice alongside LA and LY.
                DataSet dsTraducciones4 = new DataSet();
                dsTraducciones4.Tables.Add(new DataTable());
                dsTraducciones4.Tables[0].Columns.Add(new DataColumn("FormatoRegistro"));

                DataRow NewRow4 = dsTraducciones4.Tables[0].NewRow();
                NewRow4[0] = string.Empty;
                dsTraducciones4.Tables[0].Rows.Add(NewRow4);

                NewRow4 = dsTraducciones4.Tables[0].NewRow();
                NewRow4[0] = "LA";
                dsTraducciones4.Tables[0].Rows.Add(NewRow4);

                NewRow4 = dsTraducciones4.Tables[0].NewRow();
                NewRow4[0] = "LY";
                dsTraducciones4.Tables[0].Rows.Add(NewRow4);

                // Only ValueMember is set for this list. It is also the only bound list whose
                // column gets no default in VincularDatos.
                this.cboRegistros.ValueMember = dsTraducciones4.Tables[0].Columns["FormatoRegistro"].ToString();
                this.cboRegistros.DataSource = dsTraducciones4.Tables[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Creates a new binding source over the screen table and binds each editor to one column
        /// of it. DataBindings.Add throws when a property is already bound, so this method must run
        /// only once per form instance.
        /// </summary>
        public override void VincularDatos()
        {
      
            // All controls below share this one source, so they show and edit the same current row
            // and move together when its position changes.
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;

            txtIdExportacion.DataBindings.Add("Text", bmb, "IdExportacion");

            // Column defaults are set before the bindings, so a row added through the binding
            // source starts with these values. That means Activo "1", IdFtp "0", an empty
            // DirectorioFtp, NumeroConsecutivo "0" and code "0" for the lists that have defaults.
            dsPantalla.Tables[tablaPantalla].Columns["Activo"].DefaultValue = "1";
            this.chkActivo.DataBindings.Add("Checked", bmb, "Activo");

            txtNombreExportacion.DataBindings.Add("Text", bmb, "NombreExportacion");

            dsPantalla.Tables[tablaPantalla].Columns["IdFtp"].DefaultValue = "0";
            txtSitioFtp.DataBindings.Add("Text", bmb, "IdFtp");

            dsPantalla.Tables[tablaPantalla].Columns["DirectorioFtp"].DefaultValue = "";
            txtDirectorioFtp.DataBindings.Add("Text", bmb, "DirectorioFtp");



            dsPantalla.Tables[tablaPantalla].Columns["NumeroConsecutivo"].DefaultValue = "0";
            // The spin editor is bound through its Value property, not Text.
            this.seNumeroConsecutivo.DataBindings.Add("Value", bmb, "NumeroConsecutivo");

            // txtPathFichero, txtPathFicheroBL0 and txtPathFicheroBV all bind Text to
            // FicheroExportacion through the same source. A path typed on any of these panels is
            // written to the same column and shown on the others.
            this.txtPathFichero.DataBindings.Add("Text", bmb, "FicheroExportacion");



            dsPantalla.Tables[tablaPantalla].Columns["FicheroRx"].DefaultValue = "0";
            // The lists filled in CargarOtrosDatos and TraducirPantalla hold the codes 0, 1, 2 in
            // order, so each is bound by position: the stored code selects the entry at that index.
            this.cboCamposFicheroSalida.DataBindings.Add("SelectedIndex", bmb, "FicheroRx");

            dsPantalla.Tables[tablaPantalla].Columns["FicheroTicket"].DefaultValue = "0";
            this.cboOpcionesExportacion.DataBindings.Add("SelectedIndex", bmb, "FicheroTicket");


            dsPantalla.Tables[tablaPantalla].Columns["TipoLineas"].DefaultValue = "0";
            this.cboTipoLineaExportacion.DataBindings.Add("SelectedIndex", bmb, "TipoLineas");

            // FormatoRegistro gets no column default, unlike the other bound lists.
            this.cboRegistros.DataBindings.Add("SelectedValue", bmb, "FormatoRegistro");


            // The column is named ConcaternarLineaATotal exactly as written here. The default and
            // the binding both depend on that spelling matching the table's column.
            dsPantalla.Tables[tablaPantalla].Columns["ConcaternarLineaATotal"].DefaultValue = "0";
            this.chkConcatenarLineaATotal.DataBindings.Add("Checked", bmb, "ConcaternarLineaATotal");

            // TipoFicheroExportacion defaults to "0", the first export-type entry, which
            // TraducirPantalla always adds whatever CommonClasses.Globales.CS_1000 holds.
            dsPantalla.Tables[tablaPantalla].Columns["TipoFicheroExportacion"].DefaultValue = "0";
            this.cboTipoExportacion.DataBindings.Add("SelectedValue", bmb, "TipoFicheroExportacion");

            // The BL0 and BV path boxes edit the same FicheroExportacion value as txtPathFichero.
            this.txtPathFicheroBL0.DataBindings.Add("Text", bmb, "FicheroExportacion");

            this.txtPathFicheroBV.DataBindings.Add("Text", bmb, "FicheroExportacion");

            }
        public override void BloquearClaves()
        {
            // The operation string comes from the base form. The comparison is exact and
            // case-sensitive.
            string Operacion = OperacionPantalla;
            if (Operacion == "Modificacion")
            {
                // When editing an existing row, the key box is disabled so the id cannot be
                // changed. Any other operation leaves the box in its designer state.
                txtIdExportacion.Enabled = false;
            }
          }
    }
}

namespace DORROREL
{
    partial class FrmExportacion
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager i = new System.ComponentModel.ComponentResourceManager(typeof(DORROREL.FrmExportacion));
            this.ritValorOriginFinDiaArticuloVenta = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritValorTransformComboFinDiaArticuloVenta = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritValorTransformadoCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.chkActivo = new System.Windows.Forms.CheckBox();
            this.txtNombreExportacion = new System.Windows.Forms.TextBox();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.txtIdExportacion = new System.Windows.Forms.TextBox();
            this.lblIdExportacion = new System.Windows.Forms.Label();
            this.txtPathFichero = new System.Windows.Forms.TextBox();
            this.btnGuardarFichero = new System.Windows.Forms.Button();
            this.lblPathFichero = new System.Windows.Forms.Label();
            this.btnAltaCampoFinDiaArticuloVentas = new System.Windows.Forms.TabControl();
            this.tabCabecera = new System.Windows.Forms.TabPage();
            this.gbTransformacionesCabecera = new System.Windows.Forms.GroupBox();
            this.grdDatosTransformCabecera = new DevExpress.XtraGrid.GridControl();
            this.grvDatosTransformCabecera = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCampoCabecera = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValorOriginalCabecera = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritValorOriginComboCabecera = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcValorTransformadoCabecera = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritValorTransformComboCabecera = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnBajaCampoTransformCabecera = new System.Windows.Forms.Button();
            this.btnAltaCampoTransformCabecera = new System.Windows.Forms.Button();
            this.lblCampoTransformCabecera = new System.Windows.Forms.Label();
            this.chkConcatenarLineaATotal = new System.Windows.Forms.CheckBox();
            this.grdCabecera = new DevExpress.XtraGrid.GridControl();
            this.grvCabecera = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPosicionInicial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLongitud = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLongitud = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gcCampo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riCampo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcFormato = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riFormato = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcValor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riValor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gLetrasSustitutivasCabecera = new System.Windows.Forms.GroupBox();
            this.grdDatosCabecera = new System.Windows.Forms.DataGridView();
            this.btnAltaCampoCabecera = new System.Windows.Forms.Button();
            this.btnBajaCampoCabecera = new System.Windows.Forms.Button();
            this.gTransformaciones = new System.Windows.Forms.GroupBox();
            this.grdDatosTransformacion = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ritValorTransformado = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritValorOriginal = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblCampoTransformacion = new System.Windows.Forms.Label();
            this.tabLine = new System.Windows.Forms.TabPage();
            this.gbTransformacionesLinea = new System.Windows.Forms.GroupBox();
            this.grdDatosTransformLinea = new DevExpress.XtraGrid.GridControl();
            this.grvDatosTransformLinea = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCampoLineaa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValorOriginalLinea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritValorOriginComboLinea = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcValorTransformadoLinea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritValorTransformComboLinea = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnBajaCampoTransformLinea = new System.Windows.Forms.Button();
            this.btnAltaCampoTransformLinea = new System.Windows.Forms.Button();
            this.lblCampoTransformLinea = new System.Windows.Forms.Label();
            this.btnBajaCampoLinea = new System.Windows.Forms.Button();
            this.btnAltaCampoLinea = new System.Windows.Forms.Button();
            this.gLetrasSustitutivasLinea = new System.Windows.Forms.GroupBox();
            this.grdDatosLinea = new System.Windows.Forms.DataGridView();
            this.grdLinea = new DevExpress.XtraGrid.GridControl();
            this.grvLinea = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPosicionInicialLinea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLongitudLinea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLongitudLinea = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gcCampoLinea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riCampoLinea = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcFormatoLinea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riFormatoLinea = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcValorLinea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riValorLinea = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tabFormaPago = new System.Windows.Forms.TabPage();
            this.gbTransformacionesFormaPago = new System.Windows.Forms.GroupBox();
            this.grdDatosTransformFormaPago = new DevExpress.XtraGrid.GridControl();
            this.grvDatosTransformFormaPago = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCampoFormaPagoo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValorOriginalFormaPago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritValorOriginComboFormaPago = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcValorTransformadoFormaPago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritValorTransformComboFormaPago = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnBajaCampoTransformFormaPago = new System.Windows.Forms.Button();
            this.btnAltaCampoTransformFormaPago = new System.Windows.Forms.Button();
            this.lblCampoTransformFormaPago = new System.Windows.Forms.Label();
            this.grdFormaPago = new DevExpress.XtraGrid.GridControl();
            this.grvFormaPago = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPosicionInicialFormaPago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLongitudFormaPago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLongitudFormaPago = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gcCampoFormaPago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riCampoFormaPago = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcFormatoFormaPago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riFormatoFormaPago = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcValorFormaPago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riValorFormaPago = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gLetrasSustitutivasFormaPago = new System.Windows.Forms.GroupBox();
            this.grdDatosFormaPago = new System.Windows.Forms.DataGridView();
            this.btnAltaCampoFormaPago = new System.Windows.Forms.Button();
            this.btnBajaCampoFormaPago = new System.Windows.Forms.Button();
            this.tabAcumuladoTotal = new System.Windows.Forms.TabPage();
            this.gbTransformacionesFinDia = new System.Windows.Forms.GroupBox();
            this.grdDatosTransformFinDia = new DevExpress.XtraGrid.GridControl();
            this.grvDatosTransformFinDia = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCampoFinDiaa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValorOriginalFinDia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritValorOriginComboFinDia = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcValorTransformadoFinDia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritValorTransformComboFinDia = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnBajaCampoTransformFinDia = new System.Windows.Forms.Button();
            this.btnAltaCampoTransformFinDia = new System.Windows.Forms.Button();
            this.lblCampoTransformFinDia = new System.Windows.Forms.Label();
            this.gLetrasSustitutivasFinDia = new System.Windows.Forms.GroupBox();
            this.grdDatosFinDia = new System.Windows.Forms.DataGridView();
            this.grdFinDia = new DevExpress.XtraGrid.GridControl();
            this.grvFinDia = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPosicionInicialFinDia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLongitudFinDia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLongitudFinDia = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gcCampoFinDia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riCampoFinDia = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcFormatoFinDia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riFormatoFinDia = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcValorFinDia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riValorFinDia = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnBajaCampoFinDia = new System.Windows.Forms.Button();
            this.btnAltaCampoFinDia = new System.Windows.Forms.Button();
            this.tabAcumuladoArticulo = new System.Windows.Forms.TabPage();
            this.gbTransformacionesFinDiaArticulo = new System.Windows.Forms.GroupBox();
            this.grdDatosTransformFinDiaArticulo = new DevExpress.XtraGrid.GridControl();
            this.grvDatosTransformFinDiaArticulo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCampoFinDiaArticuloo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValorOriginalFinDiaArticulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritValorOriginComboFinDiaArticulo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcValorTransformadoFinDiaArticulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritValorTransformComboFinDiaArticulo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnBajaCampoTransformFinDiaArticulo = new System.Windows.Forms.Button();
            this.btnAltaCampoTransformFinDiaArticulo = new System.Windows.Forms.Button();
            this.lblCampoTransformFinDiaArticulo = new System.Windows.Forms.Label();
            this.btnBajaCampoFinDiaArticulo = new System.Windows.Forms.Button();
            this.btnAltaCampoFinDiaArticulo = new System.Windows.Forms.Button();
            this.gLetrasSustitutivasFinDiaArticulo = new System.Windows.Forms.GroupBox();
            this.grdDatosFinDiaArticulo = new System.Windows.Forms.DataGridView();
            this.grdFinDiaArticulo = new DevExpress.XtraGrid.GridControl();
            this.grvFinDiaArticulo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPosicionInicialFinDiaArticulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLongitudFinDiaArticulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLongitudFinDiaArticulo = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gcCampoFinDiaArticulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riCampoFinDiaArticulo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcFormatoFinDiaArticulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riFormatoFinDiaArticulo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcValorFinDiaArticulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riValorFinDiaArticulo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tabRegistros = new System.Windows.Forms.TabPage();
            this.lblFormatoRegistro = new System.Windows.Forms.Label();
            this.cboRegistros = new System.Windows.Forms.ComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabAcumuladoArticuloVenta = new System.Windows.Forms.TabPage();
            this.gbTransformacionesFinDiaArticuloVenta = new System.Windows.Forms.GroupBox();
            this.grdDatosTransformFinDiaArticuloVenta = new DevExpress.XtraGrid.GridControl();
            this.grvDatosTransformFinDiaArticuloVentas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValorOriginalFinDiaArticuloVenta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValorTransformadoFinDiaArticuloVenta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnBajaCampoTransformFinDiaArticuloVenta = new System.Windows.Forms.Button();
            this.btnAltaCampoTransformFinDiaArticuloVenta = new System.Windows.Forms.Button();
            this.lblCampoTransformFinDiaArticuloVenta = new System.Windows.Forms.Label();
            this.btnBajaCampoFinDiaArticuloVenta = new System.Windows.Forms.Button();
            this.btnAltaCampoFinDiaArticuloVenta = new System.Windows.Forms.Button();
            this.gLetrasSustitutivasFinDiaArticuloVentas = new System.Windows.Forms.GroupBox();
            this.grdDatosFinDiaArticuloVentas = new System.Windows.Forms.DataGridView();
            this.grdFinDiaArticuloVenta = new DevExpress.XtraGrid.GridControl();
            this.grvFinDiaArticuloVenta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPosicionInicialFinDiaArticuloVenta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLongitudFinDiaArticuloVenta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLongitudFinDiaArticuloVenta = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gcCampoFinDiaArticuloVenta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riCampoFinDiaArticuloVenta = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcFormatoFinDiaArticuloVenta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riFormatoFinDiaArticuloVenta = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcValorFinDiaArticuloVenta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riValorFinDiaArticuloVenta = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValorOriginal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValorTransformado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlCampos = new System.Windows.Forms.Panel();
            this.cboTipoLineaExportacion = new System.Windows.Forms.ComboBox();
            this.lblTipoLineaExportacion = new System.Windows.Forms.Label();
            this.gbRepresentacion = new System.Windows.Forms.GroupBox();
            this.rtbFinDiaArticuloVenta = new System.Windows.Forms.RichTextBox();
            this.rtbFormaPago = new System.Windows.Forms.RichTextBox();
            this.rtbFinDiaArticulo = new System.Windows.Forms.RichTextBox();
            this.rtbFinDia = new System.Windows.Forms.RichTextBox();
            this.rtbLinea = new System.Windows.Forms.RichTextBox();
            this.rtbCabecera = new System.Windows.Forms.RichTextBox();
            this.cboOpcionesExportacion = new System.Windows.Forms.ComboBox();
            this.lblOpcionesExportacion = new System.Windows.Forms.Label();
            this.cboCamposFicheroSalida = new System.Windows.Forms.ComboBox();
            this.lblCamposFicheroSalida = new System.Windows.Forms.Label();
            this.tabExport = new System.Windows.Forms.TabControl();
            this.tabFichero = new System.Windows.Forms.TabPage();
            this.seNumeroConsecutivo = new DevExpress.XtraEditors.SpinEdit();
            this.lblNumeroConsecutivo = new System.Windows.Forms.Label();
            this.chkFtp = new System.Windows.Forms.CheckBox();
            this.gbFichero = new System.Windows.Forms.GroupBox();
            this.gbTransformacionesNombre = new System.Windows.Forms.GroupBox();
            this.grdDatosTransformNombre = new DevExpress.XtraGrid.GridControl();
            this.grvDatosTransformNombre = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCampoNombree = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValorOriginalNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritValorOriginComboNombre = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcValorTransformadoNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritValorTransformComboNombre = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnBajaCampoTransformNombre = new System.Windows.Forms.Button();
            this.btnAltaCampoTransformNombre = new System.Windows.Forms.Button();
            this.lblCampoTransformNombre = new System.Windows.Forms.Label();
            this.gbRepresentacionFichero = new System.Windows.Forms.GroupBox();
            this.rtbFichero = new System.Windows.Forms.RichTextBox();
            this.grdExtension = new DevExpress.XtraGrid.GridControl();
            this.grvExtension = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPosicionInicialExtension = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLongitudExtension = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLongitudExtension = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gcCampoExtension = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riCampoExtension = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcFormatoExtension = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riFormatoExtension = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcValorExtension = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riValorExtension = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnBajaCampoExtension = new System.Windows.Forms.Button();
            this.btnAltaCampoExtension = new System.Windows.Forms.Button();
            this.lblExtension = new System.Windows.Forms.Label();
            this.btnBajaCampoNombre = new System.Windows.Forms.Button();
            this.btnAltaCampoNombre = new System.Windows.Forms.Button();
            this.grdNombre = new DevExpress.XtraGrid.GridControl();
            this.grvNombre = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPosicionInicialNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLongitudNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLongitudNombre = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gcCampoNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riCampoNombre = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcFormatoNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riFormatoNombre = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcValorNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riValorNombre = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.lblFichero = new System.Windows.Forms.Label();
            this.gLetrasSustitutivas = new System.Windows.Forms.GroupBox();
            this.grdDatos = new System.Windows.Forms.DataGridView();
            this.txtFtp = new System.Windows.Forms.TextBox();
            this.txtDirectorioFtp = new System.Windows.Forms.TextBox();
            this.txtSitioFtp = new System.Windows.Forms.TextBox();
            this.tabCampos = new System.Windows.Forms.TabPage();
            this.tabFicheroBL0 = new System.Windows.Forms.TabPage();
            this.lblInfoEstructuraFichero = new System.Windows.Forms.Label();
            this.lblInfoNombreFichero = new System.Windows.Forms.Label();
            this.grdInfoEstructuraBL0 = new DevExpress.XtraGrid.GridControl();
            this.grvInfoEstructuraBL0 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCamposEstructura = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLongitudCampoEstructura = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.grdInfoNombreFichero = new DevExpress.XtraGrid.GridControl();
            this.grvInfoNombreFichero = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcNombreCampo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDescripcion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.chkFTPBL0 = new System.Windows.Forms.CheckBox();
            this.lblPathFicheroBL0 = new System.Windows.Forms.Label();
            this.btnGuardarFicheroBL0 = new System.Windows.Forms.Button();
            this.txtPathFicheroBL0 = new System.Windows.Forms.TextBox();
            this.tabFicheroBV = new System.Windows.Forms.TabPage();
            this.chkFTPBV = new System.Windows.Forms.CheckBox();
            this.lblPathFicheroBV = new System.Windows.Forms.Label();
            this.btnPathFicheroBV = new System.Windows.Forms.Button();
            this.txtPathFicheroBV = new System.Windows.Forms.TextBox();
            this.tabTrazabilidad = new System.Windows.Forms.TabPage();
            this.gbTransformacionesTrazabilidad = new System.Windows.Forms.GroupBox();
            this.grdDatosTransformTrazabilidad = new DevExpress.XtraGrid.GridControl();
            this.grvDatosTransformTrazabilidad = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValorOriginalTrazabilidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritValorOriginComboTrazabilidad = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcValorTransformadoTrazabilidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritValorTransformComboTrazabilidad = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnBajaCampoTransformTrazabilidad = new System.Windows.Forms.Button();
            this.btnAltaCampoTransformTrazabilidad = new System.Windows.Forms.Button();
            this.lblCampoTransformTrazabilidad = new System.Windows.Forms.Label();
            this.grdTrazabilidad = new DevExpress.XtraGrid.GridControl();
            this.grvTrazabilidad = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPosicionInicialTrazabilidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLongitudTrazabilidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLongitudTrazabilidad = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gcCampoTrazabilidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riCampoTrazabilidad = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcFormatoTrazabilidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riFormatoTrazabilidad = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcValorTrazabilidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riValorTrazabilidad = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gLetrasSustitutivasTrazabilidad = new System.Windows.Forms.GroupBox();
            this.grdDatosTrazabilidad = new System.Windows.Forms.DataGridView();
            this.btnAltaCampoTrazabilidad = new System.Windows.Forms.Button();
            this.btnBajaCampoTrazabilidad = new System.Windows.Forms.Button();
            this.gbRepresentacionTrazabilidad = new System.Windows.Forms.GroupBox();
            this.rtbTrazabilidad = new System.Windows.Forms.RichTextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.formResizer = new Resizer.FormResizer(this.components);
            this.gbxRedBalanza = new DevExpress.XtraEditors.GroupControl();
            this.scalesTreeList1 = new GarbeLor.OtherControls.ScalesTreeList();
            this.cboTipoExportacion = new System.Windows.Forms.ComboBox();
            this.lblTipoExportacion = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox4 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox5 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridControl4 = new DevExpress.XtraGrid.GridControl();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox6 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox7 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox8 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox9 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.panelForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginFinDiaArticuloVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformComboFinDiaArticuloVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformadoCombo)).BeginInit();
            this.btnAltaCampoFinDiaArticuloVentas.SuspendLayout();
            this.tabCabecera.SuspendLayout();
            this.gbTransformacionesCabecera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginComboCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformComboCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvCabecera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValor)).BeginInit();
            this.gLetrasSustitutivasCabecera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosCabecera)).BeginInit();
            this.gTransformaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            this.tabLine.SuspendLayout();
            this.gbTransformacionesLinea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginComboLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformComboLinea)).BeginInit();
            this.gLetrasSustitutivasLinea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitudLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampoLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormatoLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValorLinea)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            this.tabFormaPago.SuspendLayout();
            this.gbTransformacionesFormaPago.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformFormaPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformFormaPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginComboFormaPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformComboFormaPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFormaPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvFormaPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitudFormaPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampoFormaPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormatoFormaPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValorFormaPago)).BeginInit();
            this.gLetrasSustitutivasFormaPago.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosFormaPago)).BeginInit();
            this.tabAcumuladoTotal.SuspendLayout();
            this.gbTransformacionesFinDia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformFinDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformFinDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginComboFinDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformComboFinDia)).BeginInit();
            this.gLetrasSustitutivasFinDia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosFinDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFinDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvFinDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitudFinDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampoFinDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormatoFinDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValorFinDia)).BeginInit();
            this.tabAcumuladoArticulo.SuspendLayout();
            this.gbTransformacionesFinDiaArticulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformFinDiaArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformFinDiaArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginComboFinDiaArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformComboFinDiaArticulo)).BeginInit();
            this.gLetrasSustitutivasFinDiaArticulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosFinDiaArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFinDiaArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvFinDiaArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitudFinDiaArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampoFinDiaArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormatoFinDiaArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValorFinDiaArticulo)).BeginInit();
            this.tabRegistros.SuspendLayout();
            this.tabAcumuladoArticuloVenta.SuspendLayout();
            this.gbTransformacionesFinDiaArticuloVenta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformFinDiaArticuloVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformFinDiaArticuloVentas)).BeginInit();
            this.gLetrasSustitutivasFinDiaArticuloVentas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosFinDiaArticuloVentas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFinDiaArticuloVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvFinDiaArticuloVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitudFinDiaArticuloVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampoFinDiaArticuloVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormatoFinDiaArticuloVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValorFinDiaArticuloVenta)).BeginInit();
            this.pnlCampos.SuspendLayout();
            this.gbRepresentacion.SuspendLayout();
            this.tabExport.SuspendLayout();
            this.tabFichero.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seNumeroConsecutivo.Properties)).BeginInit();
            this.gbFichero.SuspendLayout();
            this.gbTransformacionesNombre.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginComboNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformComboNombre)).BeginInit();
            this.gbRepresentacionFichero.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExtension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvExtension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitudExtension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampoExtension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormatoExtension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValorExtension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitudNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampoNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormatoNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValorNombre)).BeginInit();
            this.gLetrasSustitutivas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
            this.tabCampos.SuspendLayout();
            this.tabFicheroBL0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdInfoEstructuraBL0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvInfoEstructuraBL0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInfoNombreFichero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvInfoNombreFichero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.tabFicheroBV.SuspendLayout();
            this.tabTrazabilidad.SuspendLayout();
            this.gbTransformacionesTrazabilidad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformTrazabilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformTrazabilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginComboTrazabilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformComboTrazabilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTrazabilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvTrazabilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitudTrazabilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampoTrazabilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormatoTrazabilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValorTrazabilidad)).BeginInit();
            this.gLetrasSustitutivasTrazabilidad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTrazabilidad)).BeginInit();
            this.gbRepresentacionTrazabilidad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxRedBalanza)).BeginInit();
            this.gbxRedBalanza.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();

            this.SuspendLayout();
            this.lblTitulo.Size = new System.Drawing.Size(1023, 46);
            this.panelForm.Controls.Add(this.lblTipoExportacion);
            this.panelForm.Controls.Add(this.cboTipoExportacion);
            this.panelForm.Controls.Add(this.tabExport);
            this.panelForm.Controls.Add(this.chkActivo);
            this.panelForm.Controls.Add(this.txtNombreExportacion);
            this.panelForm.Controls.Add(this.lblDescripcion);
            this.panelForm.Controls.Add(this.txtIdExportacion);
            this.panelForm.Controls.Add(this.lblIdExportacion);
            this.panelForm.Controls.Add(this.gbxRedBalanza);
            this.panelForm.Location = new System.Drawing.Point(0, 43);
            this.panelForm.Size = new System.Drawing.Size(1024, 723);
            this.panelForm.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.panelForm.Controls.SetChildIndex(this.gbxRedBalanza, 0);
            this.panelForm.Controls.SetChildIndex(this.lblIdExportacion, 0);
            this.panelForm.Controls.SetChildIndex(this.txtIdExportacion, 0);
            this.panelForm.Controls.SetChildIndex(this.lblDescripcion, 0);
            this.panelForm.Controls.SetChildIndex(this.txtNombreExportacion, 0);
            this.panelForm.Controls.SetChildIndex(this.chkActivo, 0);
            this.panelForm.Controls.SetChildIndex(this.panelOperacion, 0);
            this.panelForm.Controls.SetChildIndex(this.btnDown, 0);
            this.panelForm.Controls.SetChildIndex(this.btnClose, 0);
            this.panelForm.Controls.SetChildIndex(this.btnUp, 0);
            this.panelForm.Controls.SetChildIndex(this.btnAceptar, 0);
            this.panelForm.Controls.SetChildIndex(this.panelOcultar, 0);
            this.panelForm.Controls.SetChildIndex(this.tabExport, 0);
            this.panelForm.Controls.SetChildIndex(this.cboTipoExportacion, 0);
            this.panelForm.Controls.SetChildIndex(this.lblTipoExportacion, 0);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(920, 677);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Location = new System.Drawing.Point(649, 3);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(966, 677);
            // 
            // btnDown
            // 
            this.btnDown.BackgroundImage = ((System.Drawing.Image)(i.GetObject("btnDown.BackgroundImage")));
            this.btnDown.Location = new System.Drawing.Point(856, 677);
            // 
            // btnUp
            // 
            this.btnUp.BackgroundImage = ((System.Drawing.Image)(i.GetObject("btnUp.BackgroundImage")));
            this.btnUp.Location = new System.Drawing.Point(809, 677);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Location = new System.Drawing.Point(465, 17);
            // 
            // panelOcultar
            // 
            this.panelOcultar.Location = new System.Drawing.Point(462, 9);
            // 
            // ritValorOriginFinDiaArticuloVenta
            // 
            this.ritValorOriginFinDiaArticuloVenta.AutoHeight = false;
            this.ritValorOriginFinDiaArticuloVenta.MaxLength = 20;
            this.ritValorOriginFinDiaArticuloVenta.Name = "ritValorOriginFinDiaArticuloVenta";
            // 
            // ritValorTransformComboFinDiaArticuloVenta
            // 
            this.ritValorTransformComboFinDiaArticuloVenta.AutoHeight = false;
            this.ritValorTransformComboFinDiaArticuloVenta.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ritValorTransformComboFinDiaArticuloVenta.MaxLength = 20;
            this.ritValorTransformComboFinDiaArticuloVenta.Name = "ritValorTransformComboFinDiaArticuloVenta";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.MaxLength = 20;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // ritValorTransformadoCombo
            // 
            this.ritValorTransformadoCombo.AutoHeight = false;
            this.ritValorTransformadoCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ritValorTransformadoCombo.MaxLength = 20;
            this.ritValorTransformadoCombo.Name = "ritValorTransformadoCombo";
            // 
            // chkActivo
            // 
            this.chkActivo.AutoSize = true;
            this.chkActivo.Checked = true;
            this.chkActivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActivo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkActivo.Location = new System.Drawing.Point(666, 12);
            this.chkActivo.Name = "chkActivo";
            this.chkActivo.Size = new System.Drawing.Size(93, 28);
            this.chkActivo.TabIndex = 289;
            this.chkActivo.Text = "Active";
            this.chkActivo.UseVisualStyleBackColor = true;
            this.chkActivo.CheckedChanged += new System.EventHandler(this.chkActivo_CheckedChanged);
            // 
            // txtNombreExportacion
            // 
            this.txtNombreExportacion.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtNombreExportacion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreExportacion.Location = new System.Drawing.Point(264, 51);
            this.txtNombreExportacion.MaxLength = 50;
            this.txtNombreExportacion.Name = "txtNombreExportacion";
            this.txtNombreExportacion.Size = new System.Drawing.Size(746, 32);
            this.txtNombreExportacion.TabIndex = 287;
            this.txtNombreExportacion.Text = "12312312301231231230123123123012312312301231231230";
            this.txtNombreExportacion.TextChanged += new System.EventHandler(this.txtNombreExportacion_TextChanged);
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoEllipsis = true;
            this.lblDescripcion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescripcion.Location = new System.Drawing.Point(24, 52);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(234, 27);
            this.lblDescripcion.TabIndex = 288;
            this.lblDescripcion.Text = "Name:";
            // 
            // txtIdExportacion
            // 
            this.txtIdExportacion.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdExportacion.Font = new System.Drawing.Font("Arial", 15.75F);
            this.txtIdExportacion.Location = new System.Drawing.Point(264, 10);
            this.txtIdExportacion.MaxLength = 6;
            this.txtIdExportacion.Name = "txtIdExportacion";
            this.txtIdExportacion.Size = new System.Drawing.Size(146, 32);
            this.txtIdExportacion.TabIndex = 286;
            this.txtIdExportacion.TextChanged += new System.EventHandler(this.txtIdExportacion_TextChanged);
            // 
            // lblIdExportacion
            // 
            this.lblIdExportacion.AutoEllipsis = true;
            this.lblIdExportacion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdExportacion.Location = new System.Drawing.Point(24, 13);
            this.lblIdExportacion.Name = "lblIdExportacion";
            this.lblIdExportacion.Size = new System.Drawing.Size(234, 27);
            this.lblIdExportacion.TabIndex = 285;
            this.lblIdExportacion.Text = "Code:";
            // 
            // txtPathFichero
            // 
            this.txtPathFichero.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtPathFichero.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPathFichero.Location = new System.Drawing.Point(256, 12);
            this.txtPathFichero.MaxLength = 1000;
            this.txtPathFichero.Name = "txtPathFichero";
            this.txtPathFichero.ReadOnly = true;
            this.txtPathFichero.Size = new System.Drawing.Size(613, 32);
            this.txtPathFichero.TabIndex = 283;
            this.txtPathFichero.TextChanged += new System.EventHandler(this.txtPathFichero_TextChanged);
            // 
            // btnGuardarFichero
            // 
            this.btnGuardarFichero.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardarFichero.Image = ((System.Drawing.Image)(DORROREL.Properties.Resources.Open));
            this.btnGuardarFichero.Location = new System.Drawing.Point(954, 12);
            this.btnGuardarFichero.Name = "btnGuardarFichero";
            this.btnGuardarFichero.Size = new System.Drawing.Size(32, 32);
            this.btnGuardarFichero.TabIndex = 290;
            this.btnGuardarFichero.UseVisualStyleBackColor = true;
            this.btnGuardarFichero.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnGuardarFichero_MouseMove);
            this.btnGuardarFichero.Click += new System.EventHandler(this.btnGuardarFichero_Click);
            // 
            // lblPathFichero
            // 
            this.lblPathFichero.AutoEllipsis = true;
            this.lblPathFichero.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPathFichero.Location = new System.Drawing.Point(20, 15);
            this.lblPathFichero.Name = "lblPathFichero";
            this.lblPathFichero.Size = new System.Drawing.Size(234, 24);
            this.lblPathFichero.TabIndex = 300;
            this.lblPathFichero.Text = "Path:";
            // 
            // btnAltaCampoFinDiaArticuloVentas
            // 
            this.btnAltaCampoFinDiaArticuloVentas.Controls.Add(this.tabCabecera);
            this.btnAltaCampoFinDiaArticuloVentas.Controls.Add(this.tabLine);
            this.btnAltaCampoFinDiaArticuloVentas.Controls.Add(this.tabFormaPago);
            this.btnAltaCampoFinDiaArticuloVentas.Controls.Add(this.tabAcumuladoTotal);
            this.btnAltaCampoFinDiaArticuloVentas.Controls.Add(this.tabAcumuladoArticulo);
            this.btnAltaCampoFinDiaArticuloVentas.Controls.Add(this.tabRegistros);
            this.btnAltaCampoFinDiaArticuloVentas.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnAltaCampoFinDiaArticuloVentas.ImageList = this.imageList1;
            this.btnAltaCampoFinDiaArticuloVentas.Location = new System.Drawing.Point(10, 43);
            this.btnAltaCampoFinDiaArticuloVentas.Name = "btnAltaCampoFinDiaArticuloVentas";
            this.btnAltaCampoFinDiaArticuloVentas.SelectedIndex = 0;
            this.btnAltaCampoFinDiaArticuloVentas.Size = new System.Drawing.Size(965, 330);
            this.btnAltaCampoFinDiaArticuloVentas.TabIndex = 304;
            this.btnAltaCampoFinDiaArticuloVentas.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabVenta_Selecting);
            this.btnAltaCampoFinDiaArticuloVentas.SelectedIndexChanged += new System.EventHandler(this.tabVenta_SelectedIndexChanged);
            // 
            // tabCabecera
            // 
            this.tabCabecera.BackColor = System.Drawing.Color.LightGray;
            this.tabCabecera.Controls.Add(this.gbTransformacionesCabecera);
            this.tabCabecera.Controls.Add(this.chkConcatenarLineaATotal);
            this.tabCabecera.Controls.Add(this.grdCabecera);
            this.tabCabecera.Controls.Add(this.gLetrasSustitutivasCabecera);
            this.tabCabecera.Controls.Add(this.btnAltaCampoCabecera);
            this.tabCabecera.Controls.Add(this.btnBajaCampoCabecera);
            this.tabCabecera.Controls.Add(this.gTransformaciones);
            this.tabCabecera.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabCabecera.ForeColor = System.Drawing.Color.PaleGoldenrod;
            this.tabCabecera.Location = new System.Drawing.Point(4, 31);
            this.tabCabecera.Name = "tabCabecera";
            this.tabCabecera.Padding = new System.Windows.Forms.Padding(3);
            this.tabCabecera.Size = new System.Drawing.Size(957, 295);
            this.tabCabecera.TabIndex = 0;
            this.tabCabecera.Text = "Header";
            // 
            // gbTransformacionesCabecera
            // 
            this.gbTransformacionesCabecera.BackColor = System.Drawing.Color.LightGray;
            this.gbTransformacionesCabecera.Controls.Add(this.grdDatosTransformCabecera);
            this.gbTransformacionesCabecera.Controls.Add(this.btnBajaCampoTransformCabecera);
            this.gbTransformacionesCabecera.Controls.Add(this.btnAltaCampoTransformCabecera);
            this.gbTransformacionesCabecera.Controls.Add(this.lblCampoTransformCabecera);
            this.gbTransformacionesCabecera.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbTransformacionesCabecera.Location = new System.Drawing.Point(640, 35);
            this.gbTransformacionesCabecera.Name = "gbTransformacionesCabecera";
            this.gbTransformacionesCabecera.Size = new System.Drawing.Size(311, 155);
            this.gbTransformacionesCabecera.TabIndex = 331;
            this.gbTransformacionesCabecera.TabStop = false;
            this.gbTransformacionesCabecera.Tag = "";
            this.gbTransformacionesCabecera.Text = "Transformations";
            // 
            // grdDatosTransformCabecera
            // 
            this.grdDatosTransformCabecera.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdDatosTransformCabecera.Location = new System.Drawing.Point(10, 58);
            this.grdDatosTransformCabecera.LookAndFeel.SkinName = "Black";
            this.grdDatosTransformCabecera.LookAndFeel.UseDefaultLookAndFeel = false;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
            this.InitializeComponentPart8();
        }
    }
}

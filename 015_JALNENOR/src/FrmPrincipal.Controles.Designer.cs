using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace JALNENOR
{
public partial class FrmPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm
{
    private void InitializeComponent()
    {
            components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrincipal));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.rowView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcNombre2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIp2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riIp = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcPuerto2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riPuerto = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcPuertoTx2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDirMaestra2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riMaestra = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcGrupo2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcModelo2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riCboModelo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcIdEmpresa2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIdTienda2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIdMaestra2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIdConfiguracion2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcApp2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdBalanzas = new DevExpress.XtraGrid.GridControl();
            this.cardView = new DevExpress.XtraGrid.Views.Card.CardView();
            this.gcNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPuerto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPuertoTx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDirMaestra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGrupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcModelo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIdEmpresa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIdTienda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIdMaestra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIdConfiguracion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcApp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riCboImagen = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnNuevo = new DevExpress.XtraBars.BarButtonItem();
            this.btnAbrir = new DevExpress.XtraBars.BarButtonItem();
            this.btnGuardar = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopiar = new DevExpress.XtraBars.BarButtonItem();
            this.btnPegar = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeshacer = new DevExpress.XtraBars.BarButtonItem();
            this.btnRehacer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
            this.btnAlinearIzquierda = new DevExpress.XtraBars.BarButtonItem();
            this.btnAlinearDerecha = new DevExpress.XtraBars.BarButtonItem();
            this.btnAlinearArriba = new DevExpress.XtraBars.BarButtonItem();
            this.btnAlinearAbajo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGroup2 = new DevExpress.XtraBars.BarButtonGroup();
            this.btnIgualarAncho = new DevExpress.XtraBars.BarButtonItem();
            this.btnIgualarAlto = new DevExpress.XtraBars.BarButtonItem();
            this.btnIgualarTodo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGroup3 = new DevExpress.XtraBars.BarButtonGroup();
            this.btnQuitarEspaciosVerticales = new DevExpress.XtraBars.BarButtonItem();
            this.btnQuitarEspaciosHorizontales = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGroup4 = new DevExpress.XtraBars.BarButtonGroup();
            this.btnTraerAlFrente = new DevExpress.XtraBars.BarButtonItem();
            this.btnEnviarAlFondo = new DevExpress.XtraBars.BarButtonItem();
            this.gallery = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.btnSeleccionarTodo = new DevExpress.XtraBars.BarButtonItem();
            this.btnImagenFondo = new DevExpress.XtraBars.BarButtonItem();
            this.btnQuitarImagenFondo = new DevExpress.XtraBars.BarButtonItem();
            this.chkCuadricula = new DevExpress.XtraBars.BarCheckItem();
            this.chkAjustarImagen = new DevExpress.XtraBars.BarCheckItem();
            this.cboUnidad = new DevExpress.XtraBars.BarListItem();
            this.btnBorrar = new DevExpress.XtraBars.BarButtonItem();
            this.btnUp = new DevExpress.XtraBars.BarButtonItem();
            this.btnDown = new DevExpress.XtraBars.BarButtonItem();
            this.btnLeft = new DevExpress.XtraBars.BarButtonItem();
            this.btnDer = new DevExpress.XtraBars.BarButtonItem();
            this.chkAumento = new DevExpress.XtraBars.BarCheckItem();
            this.chkDatosReales = new DevExpress.XtraBars.BarCheckItem();
            this.cboArticulos = new DevExpress.XtraBars.BarEditItem();
            this.riCboArticulos = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnNuevaBalanza = new DevExpress.XtraBars.BarButtonItem();
            this.btnBorrarBalanza = new DevExpress.XtraBars.BarButtonItem();
            this.btnEnviar = new DevExpress.XtraBars.BarButtonItem();
            this.txtFormato = new DevExpress.XtraBars.BarEditItem();
            this.riFormato = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtIp = new DevExpress.XtraBars.BarEditItem();
            this.riCboIp = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.chkVisible = new DevExpress.XtraBars.BarCheckItem();
            this.btnRefrescar = new DevExpress.XtraBars.BarButtonItem();
            this.btnFormato = new DevExpress.XtraBars.BarButtonItem();
            this.chkRotado180 = new DevExpress.XtraBars.BarEditItem();
            this.riChkRotado180 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.btnTamanio = new DevExpress.XtraBars.BarButtonItem();
            this.btnGuardarComo = new DevExpress.XtraBars.BarButtonItem();
            this.btnAsitente = new DevExpress.XtraBars.BarButtonItem();
            this.btnGrupoNuevo = new DevExpress.XtraBars.BarButtonItem();
            this.mnuNew = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnNuevoTicket = new DevExpress.XtraBars.BarButtonItem();
            this.btnEnviarVarios = new DevExpress.XtraBars.BarButtonItem();
            this.btnEnviarLogos = new DevExpress.XtraBars.BarButtonItem();
            this.chkTodos = new DevExpress.XtraBars.BarEditItem();
            this.riChkTodos = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.txtFormatoRecepcion = new DevExpress.XtraBars.BarEditItem();
            this.btnRecibir = new DevExpress.XtraBars.BarButtonItem();
            this.cboIdioma = new DevExpress.XtraBars.BarEditItem();
            this.riCboIdiomas = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnCambiarVista = new DevExpress.XtraBars.BarButtonItem();
            this.btnLicencia = new DevExpress.XtraBars.BarButtonItem();
            this.btnGrupoGuardar2 = new DevExpress.XtraBars.BarButtonItem();
            this.mnuGuardar = new DevExpress.XtraBars.PopupMenu(this.components);
            this.chkMostrarEAN5 = new DevExpress.XtraBars.BarCheckItem();
            this.rPageDiseniador = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.gbxDisenio = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gbxEdicion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gbxAyuda = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gbxDatosReales = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gbxConfiguracionFormato = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gbxIdiomas = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gbxLicencias = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gbxDesplazamiento = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rPageEnvio = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.gbxOperaciones = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gbxConfiguracion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gbxEnvio = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gbxRecepcion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gbxCambioVista = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rPageEstilos = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.riIpPc = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.applicationMenu1 = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.pnlVersion = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.lblCopyright = new DevExpress.XtraEditors.LabelControl();
            this.lblVersionComCore = new DevExpress.XtraEditors.LabelControl();
            this.lblVersionCom = new DevExpress.XtraEditors.LabelControl();
            this.lblTitulo = new DevExpress.XtraEditors.LabelControl();
            this.picEmpresa = new DevExpress.XtraEditors.PictureEdit();
            this.gbxMascaras = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.clientPanelBalanzas = new DevExpress.XtraEditors.PanelControl();
            this.clientPanel = new DevExpress.XtraEditors.PanelControl();
            this.splitGeneral = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitControlesDisenio = new DevExpress.XtraEditors.SplitContainerControl();
            this.radioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.grdCampos = new DevExpress.XtraGrid.GridControl();
            this.grvCampos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCampo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLogo = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.riBotones = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.popCabeceras = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.btnQuitarGrupoCabeceras = new DevExpress.XtraEditors.SimpleButton();
            this.btnAniadirGrupoCabeceras = new DevExpress.XtraEditors.SimpleButton();
            this.popIconos = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.btnQuitarLogo = new DevExpress.XtraEditors.SimpleButton();
            this.btnAniadirLogo = new DevExpress.XtraEditors.SimpleButton();
            this.hScrollBar = new DevExpress.XtraEditors.HScrollBar();
            this.lblUnidad = new DevExpress.XtraEditors.LabelControl();
            this.reglaHorizontal = new Lyquidity.UtilityLibrary.Controls.RulerControl();
            this.pnlContenedor = new System.Windows.Forms.Panel();
            this.pnlMargenes = new System.Windows.Forms.Panel();
            this.pnlFondo = new System.Windows.Forms.Panel();
            this.panelDesign1 = new PanelDesign();
            this.reglaVertical = new Lyquidity.UtilityLibrary.Controls.RulerControl();
            this.splitPropiedadesPrevisualizacion = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitPropiedades = new DevExpress.XtraEditors.SplitContainerControl();
            this.propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblDescripcion = new DevExpress.XtraEditors.LabelControl();
            this.lblPropiedad = new DevExpress.XtraEditors.LabelControl();
            this.lblExtraInfo = new DevExpress.XtraEditors.LabelControl();
            this.grdElementos = new DevExpress.XtraGrid.GridControl();
            this.grvElementos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelLogo = new DevExpress.XtraEditors.PanelControl();
            this.pbLogo = new DevExpress.XtraEditors.PictureEdit();
            this.popupContainerFont = new DevExpress.XtraEditors.PopupContainerControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.ilbFont = new DevExpress.XtraEditors.ImageListBoxControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.clbStyle = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.seSize = new DevExpress.XtraEditors.SpinEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.popupContainerFormato = new DevExpress.XtraEditors.PopupContainerControl();
            this.lblInfoDecimal = new System.Windows.Forms.Label();
            this.lblInfoEntero = new System.Windows.Forms.Label();
            this.lbl_0punto000 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.lbl_0punto00 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.lbl_0punto0 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.lbl_0 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.lblNumericos = new System.Windows.Forms.Label();
            this.lblFechaHora = new System.Windows.Forms.Label();
            this.lblInfoSeparador = new System.Windows.Forms.Label();
            this.lbl_yyy = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.lbl_yy = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.lbl_y = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.lbl_MMMM = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.lbl_MMM = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.lbl_MM = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lbl_M = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.lbl_ss = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lbl_s = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lbl_m2 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lbl_m1 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lbl_H2 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbl_H1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lbl_hh = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lbl_h = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbl_dddd = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_ddd = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_dd = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_d = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.rowView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riIp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riPuerto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riMaestra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCboModelo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBalanzas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCboImagen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCboArticulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCboIp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riChkRotado180)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riChkTodos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCboIdiomas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuGuardar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riIpPc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlVersion)).BeginInit();
            this.pnlVersion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanelBalanzas)).BeginInit();
            this.clientPanelBalanzas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            this.clientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitGeneral)).BeginInit();
            this.splitGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitControlesDisenio)).BeginInit();
            this.splitControlesDisenio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCampos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvCampos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBotones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popCabeceras)).BeginInit();
            this.popCabeceras.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popIconos)).BeginInit();
            this.popIconos.SuspendLayout();
            this.pnlContenedor.SuspendLayout();
            this.pnlMargenes.SuspendLayout();
            this.pnlFondo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPropiedadesPrevisualizacion)).BeginInit();
            this.splitPropiedadesPrevisualizacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPropiedades)).BeginInit();
            this.splitPropiedades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdElementos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvElementos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLogo)).BeginInit();
            this.panelLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerFont)).BeginInit();
            this.popupContainerFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ilbFont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerFormato)).BeginInit();
            this.popupContainerFormato.SuspendLayout();
            this.SuspendLayout();
            // 
            // rowView
            // 
            this.rowView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcNombre2,
            this.gcIp2,
            this.gcPuerto2,
            this.gcPuertoTx2,
            this.gcDirMaestra2,
            this.gcGrupo2,
            this.gcModelo2,
            this.gcIdEmpresa2,
            this.gcIdTienda2,
            this.gcIdMaestra2,
            this.gcIdConfiguracion2,
            this.gcApp2});
            this.rowView.GridControl = this.grdBalanzas;
            this.rowView.GroupCount = 2;
            this.rowView.Name = "rowView";
            this.rowView.OptionsCustomization.AllowQuickHideColumns = false;
            this.rowView.OptionsMenu.EnableColumnMenu = false;
            this.rowView.OptionsMenu.EnableFooterMenu = false;
            this.rowView.OptionsMenu.EnableGroupPanelMenu = false;
            this.rowView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.rowView.OptionsSelection.MultiSelect = true;
            this.rowView.OptionsView.ShowGroupPanel = false;
            this.rowView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcApp2, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcIdTienda2, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.rowView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.rowView_FocusedRowChanged);
            this.rowView.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.rowView_CustomDrawGroupRow);
            this.rowView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.view_CellValueChanging);
            this.rowView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.rowView_CustomColumnDisplayText);
            // 
            // gcNombre2
            // 
            this.gcNombre2.AppearanceCell.Options.UseTextOptions = true;
            this.gcNombre2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcNombre2.Caption = "Nombre";
            this.gcNombre2.FieldName = "Nombre";
            this.gcNombre2.Name = "gcNombre2";
            this.gcNombre2.Visible = true;
            this.gcNombre2.VisibleIndex = 0;
            // 
            // gcIp2
            // 
            this.gcIp2.AppearanceCell.Options.UseTextOptions = true;
            this.gcIp2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcIp2.Caption = "IP";
            this.gcIp2.ColumnEdit = this.riIp;
            this.gcIp2.FieldName = "Dir_IP_Publica";
            this.gcIp2.Name = "gcIp2";
            this.gcIp2.Visible = true;
            this.gcIp2.VisibleIndex = 1;
            // 
            // riIp
            // 
            this.riIp.AutoHeight = false;
            this.riIp.Mask.EditMask = "(\\(\\d\\d\\d\\))?\\d{1,3}\\.(\\(\\d\\d\\d\\))?\\d{1,3}\\.(\\(\\d\\d\\d\\))?\\d{1,3}\\.(\\(\\d" +
    "\\d\\d\\))?\\d{1,3}";
            this.riIp.Mask.IgnoreMaskBlank = false;
            this.riIp.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.riIp.Name = "riIp";
            // 
            // gcPuerto2
            // 
            this.gcPuerto2.AppearanceCell.Options.UseTextOptions = true;
            this.gcPuerto2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcPuerto2.Caption = "Puerto Rx";
            this.gcPuerto2.ColumnEdit = this.riPuerto;
            this.gcPuerto2.FieldName = "PuertoRecepcion_Rx";
            this.gcPuerto2.Name = "gcPuerto2";
            this.gcPuerto2.Visible = true;
            this.gcPuerto2.VisibleIndex = 2;
            // 
            // riPuerto
            // 
            this.riPuerto.AutoHeight = false;
            this.riPuerto.Mask.EditMask = "0000";
            this.riPuerto.Mask.IgnoreMaskBlank = false;
            this.riPuerto.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.riPuerto.Name = "riPuerto";
            // 
            // gcPuertoTx2
            // 
            this.gcPuertoTx2.AppearanceCell.Options.UseTextOptions = true;
            this.gcPuertoTx2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcPuertoTx2.Caption = "PuertoTx";
            this.gcPuertoTx2.ColumnEdit = this.riPuerto;
            this.gcPuertoTx2.FieldName = "PuertoEnvio_Tx";
            this.gcPuertoTx2.Name = "gcPuertoTx2";
            this.gcPuertoTx2.Visible = true;
            this.gcPuertoTx2.VisibleIndex = 3;
            // 
            // gcDirMaestra2
            // 
            this.gcDirMaestra2.AppearanceCell.Options.UseTextOptions = true;
            this.gcDirMaestra2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcDirMaestra2.Caption = "Dir maestra";
            this.gcDirMaestra2.ColumnEdit = this.riMaestra;
            this.gcDirMaestra2.FieldName = "DireccionLogica";
            this.gcDirMaestra2.Name = "gcDirMaestra2";
            this.gcDirMaestra2.Visible = true;
            this.gcDirMaestra2.VisibleIndex = 4;
            // 
            // riMaestra
            // 
            this.riMaestra.AutoHeight = false;
            this.riMaestra.Mask.EditMask = "00";
            this.riMaestra.Mask.IgnoreMaskBlank = false;
            this.riMaestra.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.riMaestra.Name = "riMaestra";
            // 
            // gcGrupo2
            // 
            this.gcGrupo2.AppearanceCell.Options.UseTextOptions = true;
            this.gcGrupo2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcGrupo2.Caption = "Grupo";
            this.gcGrupo2.ColumnEdit = this.riMaestra;
            this.gcGrupo2.FieldName = "Grupo";
            this.gcGrupo2.Name = "gcGrupo2";
            this.gcGrupo2.Visible = true;
            this.gcGrupo2.VisibleIndex = 5;
            // 
            // gcModelo2
            // 
            this.gcModelo2.AppearanceCell.Options.UseTextOptions = true;
            this.gcModelo2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcModelo2.Caption = "Modelo";
            this.gcModelo2.ColumnEdit = this.riCboModelo;
            this.gcModelo2.FieldName = "BalanzaTradicional";
            this.gcModelo2.Name = "gcModelo2";
            this.gcModelo2.Visible = true;
            this.gcModelo2.VisibleIndex = 6;
            // 
            // riCboModelo
            // 
            this.riCboModelo.Appearance.Options.UseTextOptions = true;
            this.riCboModelo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.riCboModelo.AutoHeight = false;
            this.riCboModelo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riCboModelo.Name = "riCboModelo";
            this.riCboModelo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.riCboModelo.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCboModelo_CustomDisplayText);
            this.riCboModelo.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCboModelo_DrawItem);
            this.riCboModelo.EditValueChanged += new System.EventHandler(this.riCboModelo_EditValueChanged);
            // 
            // gcIdEmpresa2
            // 
            this.gcIdEmpresa2.AppearanceCell.Options.UseTextOptions = true;
            this.gcIdEmpresa2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcIdEmpresa2.Caption = "IdEmpresa";
            this.gcIdEmpresa2.FieldName = "IdEmpresa";
            this.gcIdEmpresa2.Name = "gcIdEmpresa2";
            // 
            // gcIdTienda2
            // 
            this.gcIdTienda2.AppearanceCell.Options.UseTextOptions = true;
            this.gcIdTienda2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcIdTienda2.Caption = "IdTienda";
            this.gcIdTienda2.FieldName = "IdTienda";
            this.gcIdTienda2.Name = "gcIdTienda2";
            this.gcIdTienda2.Visible = true;
            this.gcIdTienda2.VisibleIndex = 7;
            // 
            // gcIdMaestra2
            // 
            this.gcIdMaestra2.AppearanceCell.Options.UseTextOptions = true;
            this.gcIdMaestra2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcIdMaestra2.Caption = "Id Maestra";
            this.gcIdMaestra2.FieldName = "IdMaestra";
            this.gcIdMaestra2.Name = "gcIdMaestra2";
            // 
            // gcIdConfiguracion2
            // 
            this.gcIdConfiguracion2.AppearanceCell.Options.UseTextOptions = true;
            this.gcIdConfiguracion2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcIdConfiguracion2.Caption = "Configuracion";
            this.gcIdConfiguracion2.FieldName = "IdConfiguracion";
            this.gcIdConfiguracion2.Name = "gcIdConfiguracion2";
            // 
            // gcApp2
            // 
            this.gcApp2.AppearanceCell.Options.UseTextOptions = true;
            this.gcApp2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcApp2.Caption = "App";
            this.gcApp2.FieldName = "App";
            this.gcApp2.Name = "gcApp2";
            this.gcApp2.OptionsColumn.AllowEdit = false;
            this.gcApp2.Visible = true;
            this.gcApp2.VisibleIndex = 9;
            // 
            // grdBalanzas
            // 
            this.grdBalanzas.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.rowView;
            gridLevelNode1.RelationName = "Level1";
            this.grdBalanzas.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdBalanzas.Location = new System.Drawing.Point(0, 0);
            this.grdBalanzas.MainView = this.cardView;
            this.grdBalanzas.MenuManager = this.ribbon;
            this.grdBalanzas.Name = "grdBalanzas";
            this.grdBalanzas.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riCboModelo,
            this.riIp,
            this.riMaestra,
            this.riPuerto,
            this.riCboImagen});
            this.grdBalanzas.Size = new System.Drawing.Size(1016, 572);
            this.grdBalanzas.TabIndex = 0;
            this.grdBalanzas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cardView,
            this.rowView});
            this.grdBalanzas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdBalanzas_MouseUp);
            // 
            // cardView
            // 
            this.cardView.Appearance.CardCaption.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cardView.Appearance.CardCaption.Options.UseFont = true;
            this.cardView.Appearance.FocusedCardCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.cardView.Appearance.FocusedCardCaption.Options.UseFont = true;
            this.cardView.Appearance.SelectedCardCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.cardView.Appearance.SelectedCardCaption.Options.UseFont = true;
            this.cardView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cardView.CardCaptionFormat = "{12}{1}";
            this.cardView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcNombre,
            this.gcIp,
            this.gcPuerto,
            this.gcPuertoTx,
            this.gcDirMaestra,
            this.gcGrupo,
            this.gcModelo,
            this.gcIdEmpresa,
            this.gcIdTienda,
            this.gcIdMaestra,
            this.gcIdConfiguracion,
            this.gcApp});
            this.cardView.FocusedCardTopFieldIndex = 0;
            this.cardView.GridControl = this.grdBalanzas;
            this.cardView.Images = this.imageList1;
            this.cardView.Name = "cardView";
            this.cardView.OptionsBehavior.FieldAutoHeight = true;
            this.cardView.OptionsSelection.MultiSelect = true;
            this.cardView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.cardView.OptionsView.ShowQuickCustomizeButton = false;
            this.cardView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.cardView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.cardView_FocusedRowChanged);
            this.cardView.CustomCardCaptionImage += new DevExpress.XtraGrid.Views.Card.CardCaptionImageEventHandler(this.cardView_CustomCardCaptionImage);
            this.cardView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.view_CellValueChanging);
            // 
            // gcNombre
            // 
            this.gcNombre.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gcNombre.AppearanceCell.Options.UseFont = true;
            this.gcNombre.AppearanceCell.Options.UseTextOptions = true;
            this.gcNombre.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcNombre.Caption = "Nombre";
            this.gcNombre.FieldName = "Nombre";
            this.gcNombre.Name = "gcNombre";
            this.gcNombre.Visible = true;
            this.gcNombre.VisibleIndex = 0;
            // 
            // gcIp
            // 
            this.gcIp.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gcIp.AppearanceCell.Options.UseFont = true;
            this.gcIp.AppearanceCell.Options.UseTextOptions = true;
            this.gcIp.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcIp.Caption = "Ip";
            this.gcIp.ColumnEdit = this.riIp;
            this.gcIp.FieldName = "Dir_IP_Publica";
            this.gcIp.Name = "gcIp";
            this.gcIp.Visible = true;
            this.gcIp.VisibleIndex = 1;
            // 
            // gcPuerto
            // 
            this.gcPuerto.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gcPuerto.AppearanceCell.Options.UseFont = true;
            this.gcPuerto.AppearanceCell.Options.UseTextOptions = true;
            this.gcPuerto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcPuerto.Caption = "Puerto RX";
            this.gcPuerto.ColumnEdit = this.riPuerto;
            this.gcPuerto.FieldName = "PuertoRecepcion_Rx";
            this.gcPuerto.Name = "gcPuerto";
            this.gcPuerto.Visible = true;
            this.gcPuerto.VisibleIndex = 2;
            // 
            // gcPuertoTx
            // 
            this.gcPuertoTx.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gcPuertoTx.AppearanceCell.Options.UseFont = true;
            this.gcPuertoTx.AppearanceCell.Options.UseTextOptions = true;
            this.gcPuertoTx.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcPuertoTx.Caption = "Puerto Tx";
            this.gcPuertoTx.ColumnEdit = this.riPuerto;
            this.gcPuertoTx.FieldName = "PuertoEnvio_Tx";
            this.gcPuertoTx.Name = "gcPuertoTx";
            this.gcPuertoTx.Visible = true;
            this.gcPuertoTx.VisibleIndex = 3;
            // 
            // gcDirMaestra
            // 
            this.gcDirMaestra.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gcDirMaestra.AppearanceCell.Options.UseFont = true;
            this.gcDirMaestra.AppearanceCell.Options.UseTextOptions = true;
            this.gcDirMaestra.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcDirMaestra.Caption = "Dir. maestra";
            this.gcDirMaestra.ColumnEdit = this.riMaestra;
            this.gcDirMaestra.FieldName = "DireccionLogica";
            this.gcDirMaestra.Name = "gcDirMaestra";
            this.gcDirMaestra.Visible = true;
            this.gcDirMaestra.VisibleIndex = 4;
            // 
            // gcGrupo
            // 
            this.gcGrupo.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gcGrupo.AppearanceCell.Options.UseFont = true;
            this.gcGrupo.AppearanceCell.Options.UseTextOptions = true;
            this.gcGrupo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcGrupo.Caption = "Grupo";
            this.gcGrupo.ColumnEdit = this.riMaestra;
            this.gcGrupo.FieldName = "Grupo";
            this.gcGrupo.Name = "gcGrupo";
            this.gcGrupo.Visible = true;
            this.gcGrupo.VisibleIndex = 5;
            // 
            // gcModelo
            // 
            this.gcModelo.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gcModelo.AppearanceCell.Options.UseFont = true;
            this.gcModelo.AppearanceCell.Options.UseTextOptions = true;
            this.gcModelo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcModelo.Caption = "Modelo";
            this.gcModelo.ColumnEdit = this.riCboModelo;
            this.gcModelo.FieldName = "BalanzaTradicional";
            this.gcModelo.Name = "gcModelo";
            this.gcModelo.Visible = true;
            this.gcModelo.VisibleIndex = 6;
            // 
            // gcIdEmpresa
            // 
            this.gcIdEmpresa.Caption = "IdEmpresa";
            this.gcIdEmpresa.FieldName = "IdEmpresa";
            this.gcIdEmpresa.Name = "gcIdEmpresa";
            // 
            // gcIdTienda
            // 
            this.gcIdTienda.Caption = "IdTienda";
            this.gcIdTienda.FieldName = "IdTienda";
            this.gcIdTienda.Name = "gcIdTienda";
            // 
            // gcIdMaestra
            // 
            this.gcIdMaestra.Caption = "IdMaestra";
            this.gcIdMaestra.FieldName = "IdMaestra";
            this.gcIdMaestra.Name = "gcIdMaestra";
            // 
            // gcIdConfiguracion
            // 
            this.gcIdConfiguracion.Caption = "Configuracion";
            this.gcIdConfiguracion.FieldName = "IdConfiguracion";
            this.gcIdConfiguracion.Name = "gcIdConfiguracion";
            // 
            // gcApp
            // 
            this.gcApp.AppearanceHeader.Options.UseTextOptions = true;
            this.gcApp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gcApp.Caption = "App";
            this.gcApp.ColumnEdit = this.riCboImagen;
            this.gcApp.FieldName = "App";
            this.gcApp.Name = "gcApp";
            this.gcApp.OptionsColumn.AllowEdit = false;
            // 
            // riCboImagen
            // 
            this.riCboImagen.AutoHeight = false;
            this.riCboImagen.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riCboImagen.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(JALNENOR.Traducciones.MensajesDLD.String1, "DFS", 0)});
            this.riCboImagen.Name = "riCboImagen";
            this.riCboImagen.SmallImages = this.imageList1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Empty;
            this.imageList1.Images.SetKeyName(0, "DFS.ico");
            this.imageList1.Images.SetKeyName(1, "DLD.ico");
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonAnimationLength = 1;
            this.ribbon.ApplicationButtonText = null;
            this.ribbon.ApplicationCaption = "Label Designer";
            this.ribbon.ApplicationIcon = global::JALNENOR.Properties.Resources.DLD_40x40;
            this.ribbon.GalleryAnimationLength = 1;
            this.ribbon.GroupAnimationLength = 1;
            this.ribbon.ItemAnimationLength = 1;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNuevo,
            this.btnAbrir,
            this.btnGuardar,
            this.btnCopiar,
            this.btnPegar,
            this.btnDeshacer,
            this.btnRehacer,
            this.barButtonGroup1,
            this.btnAlinearIzquierda,
            this.btnAlinearDerecha,
            this.btnAlinearArriba,
            this.btnAlinearAbajo,
            this.barButtonGroup2,
            this.btnIgualarAncho,
            this.btnIgualarAlto,
            this.btnIgualarTodo,
            this.barButtonGroup3,
            this.btnQuitarEspaciosVerticales,
            this.btnQuitarEspaciosHorizontales,
            this.barButtonGroup4,
            this.btnTraerAlFrente,
            this.btnEnviarAlFondo,
            this.gallery,
            this.btnSeleccionarTodo,
            this.btnImagenFondo,
            this.btnQuitarImagenFondo,
            this.chkCuadricula,
            this.chkAjustarImagen,
            this.cboUnidad,
            this.btnBorrar,
            this.btnUp,
            this.btnDown,
            this.btnLeft,
            this.btnDer,
            this.chkAumento,
            this.chkDatosReales,
            this.cboArticulos,
            this.btnNuevaBalanza,
            this.btnBorrarBalanza,
            this.btnEnviar,
            this.txtFormato,
            this.txtIp,
            this.chkVisible,
            this.btnRefrescar,
            this.btnFormato,
            this.chkRotado180,
            this.btnTamanio,
            this.btnGuardarComo,
            this.btnAsitente,
            this.btnGrupoNuevo,
            this.btnNuevoTicket,
            this.btnEnviarVarios,
            this.btnEnviarLogos,
            this.chkTodos,
            this.txtFormatoRecepcion,
            this.btnRecibir,
            this.cboIdioma,
            this.btnCambiarVista,
            this.btnLicencia,
            this.btnGrupoGuardar2,
            this.chkMostrarEAN5});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 168;
            this.ribbon.Name = "ribbon";
            this.ribbon.PageAnimationLength = 1;
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rPageDiseniador,
            this.rPageEnvio,
            this.rPageEstilos});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riFormato,
            this.riIpPc,
            this.riCboIp,
            this.riChkTodos,
            this.riChkRotado180,
            this.repositoryItemComboBox1,
            this.riCboIdiomas});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2007;
            this.ribbon.SelectedPage = this.rPageDiseniador;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(1016, 170);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Below;
            this.ribbon.SelectedPageChanging += new DevExpress.XtraBars.Ribbon.RibbonPageChangingEventHandler(this.ribbon_SelectedPageChanging);
            // 
            // btnNuevo
            // 
            this.btnNuevo.Caption = "Nuevo";
            this.btnNuevo.Glyph = global::JALNENOR.Properties.Resources.RibbonPrintPreview_PageOrientationLandscape;
            this.btnNuevo.Id = 1;
            this.btnNuevo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.btnNuevo.ShortcutKeyDisplayString = "Ctrl+N";
            this.btnNuevo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNuevo_ItemClick);
            // 
            // btnAbrir
            // 
            this.btnAbrir.Caption = "Abrir";
            this.btnAbrir.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_OpenFile;
            this.btnAbrir.Id = 2;
            this.btnAbrir.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.btnAbrir.LargeGlyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_OpenFileLarge;
            this.btnAbrir.Name = "btnAbrir";
            this.btnAbrir.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnAbrir.ShortcutKeyDisplayString = "Ctrl+O";
            this.btnAbrir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbrir_ItemClick);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Caption = "Guardar";
            this.btnGuardar.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_SaveFileLarge;
            this.btnGuardar.Id = 3;
            this.btnGuardar.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G));
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.btnGuardar.ShortcutKeyDisplayString = "Ctrl+G";
            this.btnGuardar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGuardar_ItemClick);
            // 
            // btnCopiar
            // 
            this.btnCopiar.Caption = "Copiar";
            this.btnCopiar.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_Copy;
            this.btnCopiar.Id = 4;
            this.btnCopiar.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.btnCopiar.LargeGlyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_CopyLarge;
            this.btnCopiar.Name = "btnCopiar";
            this.btnCopiar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.btnCopiar.ShortcutKeyDisplayString = "Ctrl+C";
            this.btnCopiar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopiar_ItemClick);
            // 
            // btnPegar
            // 
            this.btnPegar.Caption = "Pegar";
            this.btnPegar.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_Paste;
            this.btnPegar.Id = 5;
            this.btnPegar.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
            this.btnPegar.LargeGlyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_PasteLarge;
            this.btnPegar.Name = "btnPegar";
            this.btnPegar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.btnPegar.ShortcutKeyDisplayString = "Ctrl+V";
            this.btnPegar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPegar_ItemClick);
            // 
            // btnDeshacer
            // 
            this.btnDeshacer.Caption = "Deshacer";
            this.btnDeshacer.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_Undo;
            this.btnDeshacer.Id = 8;
            this.btnDeshacer.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z));
            this.btnDeshacer.LargeGlyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_UndoLarge;
            this.btnDeshacer.Name = "btnDeshacer";
            this.btnDeshacer.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.btnDeshacer.ShortcutKeyDisplayString = "Ctrl+Z";
            this.btnDeshacer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeshacer_ItemClick);
            // 
            // btnRehacer
            // 
            this.btnRehacer.Caption = "Rehacer";
            this.btnRehacer.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_Redo;
            this.btnRehacer.Id = 9;
            this.btnRehacer.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y));
            this.btnRehacer.LargeGlyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_RedoLarge;
            this.btnRehacer.Name = "btnRehacer";
            this.btnRehacer.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.btnRehacer.ShortcutKeyDisplayString = "Ctrl+Y";
            this.btnRehacer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRehacer_ItemClick);
            // 
            // barButtonGroup1
            // 
            this.barButtonGroup1.Caption = "barButtonGroup1";
            this.barButtonGroup1.Id = 10;
            this.barButtonGroup1.ItemLinks.Add(this.btnAlinearIzquierda);
            this.barButtonGroup1.ItemLinks.Add(this.btnAlinearDerecha);
            this.barButtonGroup1.ItemLinks.Add(this.btnAlinearArriba);
            this.barButtonGroup1.ItemLinks.Add(this.btnAlinearAbajo);
            this.barButtonGroup1.Name = "barButtonGroup1";
            this.barButtonGroup1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // btnAlinearIzquierda
            // 
            this.btnAlinearIzquierda.Caption = "barButtonItem1";
            this.btnAlinearIzquierda.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_AlignLeft;
            this.btnAlinearIzquierda.Id = 11;
            this.btnAlinearIzquierda.Name = "btnAlinearIzquierda";
            this.btnAlinearIzquierda.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAlinearIzquierda_ItemClick);
            // 
            // btnAlinearDerecha
            // 
            this.btnAlinearDerecha.Caption = "barButtonItem4";
            this.btnAlinearDerecha.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_AlignRight;
            this.btnAlinearDerecha.Id = 12;
            this.btnAlinearDerecha.Name = "btnAlinearDerecha";
            this.btnAlinearDerecha.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAlinearDerecha_ItemClick);
            // 
            // btnAlinearArriba
            // 
            this.btnAlinearArriba.Caption = "barButtonItem1";
            this.btnAlinearArriba.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_AlignTop;
            this.btnAlinearArriba.Id = 13;
            this.btnAlinearArriba.Name = "btnAlinearArriba";
            this.btnAlinearArriba.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAlinearArriba_ItemClick);
            // 
            // btnAlinearAbajo
            // 
            this.btnAlinearAbajo.Caption = "barButtonItem4";
            this.btnAlinearAbajo.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_AlignBottom;
            this.btnAlinearAbajo.Id = 14;
            this.btnAlinearAbajo.Name = "btnAlinearAbajo";
            this.btnAlinearAbajo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAlinearAbajo_ItemClick);
            // 
            // barButtonGroup2
            // 
            this.barButtonGroup2.Caption = "barButtonGroup2";
            this.barButtonGroup2.Id = 15;
            this.barButtonGroup2.ItemLinks.Add(this.btnIgualarAncho);
            this.barButtonGroup2.ItemLinks.Add(this.btnIgualarAlto);
            this.barButtonGroup2.ItemLinks.Add(this.btnIgualarTodo);
            this.barButtonGroup2.Name = "barButtonGroup2";
            this.barButtonGroup2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // btnIgualarAncho
            // 
            this.btnIgualarAncho.Caption = "barButtonItem1";
            this.btnIgualarAncho.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_SizeToControlWidth;
            this.btnIgualarAncho.Id = 16;
            this.btnIgualarAncho.Name = "btnIgualarAncho";
            this.btnIgualarAncho.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIgualarAncho_ItemClick);
            // 
            // btnIgualarAlto
            // 
            this.btnIgualarAlto.Caption = "barButtonItem4";
            this.btnIgualarAlto.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_SizeToControlHeight;
            this.btnIgualarAlto.Id = 17;
            this.btnIgualarAlto.Name = "btnIgualarAlto";
            this.btnIgualarAlto.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIgualarAlto_ItemClick);
            // 
            // btnIgualarTodo
            // 
            this.btnIgualarTodo.Caption = "barButtonItem5";
            this.btnIgualarTodo.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_SizeToControl;
            this.btnIgualarTodo.Id = 18;
            this.btnIgualarTodo.Name = "btnIgualarTodo";
            this.btnIgualarTodo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIgualarTodo_ItemClick);
            // 
            // barButtonGroup3
            // 
            this.barButtonGroup3.Caption = "barButtonGroup3";
            this.barButtonGroup3.Id = 19;
            this.barButtonGroup3.ItemLinks.Add(this.btnQuitarEspaciosVerticales);
            this.barButtonGroup3.ItemLinks.Add(this.btnQuitarEspaciosHorizontales);
            this.barButtonGroup3.Name = "barButtonGroup3";
            this.barButtonGroup3.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // btnQuitarEspaciosVerticales
            // 
            this.btnQuitarEspaciosVerticales.Caption = "barButtonItem1";
            this.btnQuitarEspaciosVerticales.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_VertSpaceConcatenate;
            this.btnQuitarEspaciosVerticales.Id = 20;
            this.btnQuitarEspaciosVerticales.Name = "btnQuitarEspaciosVerticales";
            this.btnQuitarEspaciosVerticales.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnQuitarEspaciosVerticales_ItemClick);
            // 
            // btnQuitarEspaciosHorizontales
            // 
            this.btnQuitarEspaciosHorizontales.Caption = "barButtonItem4";
            this.btnQuitarEspaciosHorizontales.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_HorizSpaceConcatenate;
            this.btnQuitarEspaciosHorizontales.Id = 21;
            this.btnQuitarEspaciosHorizontales.Name = "btnQuitarEspaciosHorizontales";
            this.btnQuitarEspaciosHorizontales.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnQuitarEspaciosHorizontales_ItemClick);
            // 
            // barButtonGroup4
            // 
            this.barButtonGroup4.Caption = "barButtonGroup4";
            this.barButtonGroup4.Id = 22;
            this.barButtonGroup4.ItemLinks.Add(this.btnTraerAlFrente);
            this.barButtonGroup4.ItemLinks.Add(this.btnEnviarAlFondo);
            this.barButtonGroup4.Name = "barButtonGroup4";
            this.barButtonGroup4.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // btnTraerAlFrente
            // 
            this.btnTraerAlFrente.Caption = "barButtonItem5";
            this.btnTraerAlFrente.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_BringToFront;
            this.btnTraerAlFrente.Id = 23;
            this.btnTraerAlFrente.Name = "btnTraerAlFrente";
            this.btnTraerAlFrente.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTraerAlFrente_ItemClick);
            // 
            // btnEnviarAlFondo
            // 
            this.btnEnviarAlFondo.Caption = "barButtonItem6";
            this.btnEnviarAlFondo.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_SendToBack;
            this.btnEnviarAlFondo.Id = 24;
            this.btnEnviarAlFondo.Name = "btnEnviarAlFondo";
            this.btnEnviarAlFondo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEnviarAlFondo_ItemClick);
            // 
            // gallery
            // 
            this.gallery.Caption = "ribbonGalleryBarItem1";
            this.gallery.Gallery.AllowHoverImages = true;
            this.gallery.Gallery.ShowItemText = true;
            this.gallery.Id = 25;
            this.gallery.Name = "gallery";
            this.gallery.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnSeleccionarTodo
            // 
            this.btnSeleccionarTodo.Caption = "Seleccionar todo";
            this.btnSeleccionarTodo.Glyph = global::JALNENOR.Properties.Resources.SeleccionarTodo;
            this.btnSeleccionarTodo.Id = 34;
            this.btnSeleccionarTodo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A));
            this.btnSeleccionarTodo.LargeGlyph = global::JALNENOR.Properties.Resources.SeleccionarTodo;
            this.btnSeleccionarTodo.Name = "btnSeleccionarTodo";
            this.btnSeleccionarTodo.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnSeleccionarTodo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSeleccionarTodo_ItemClick);
            // 
            // btnImagenFondo
            // 
            this.btnImagenFondo.Caption = "Imagen fondo";
            this.btnImagenFondo.Glyph = global::JALNENOR.Properties.Resources.imagen;
            this.btnImagenFondo.Id = 35;
            this.btnImagenFondo.LargeGlyph = global::JALNENOR.Properties.Resources.imagen;
            this.btnImagenFondo.Name = "btnImagenFondo";
            this.btnImagenFondo.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnImagenFondo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPonerImagenFondo_ItemClick);
            // 
            // btnQuitarImagenFondo
            // 
            this.btnQuitarImagenFondo.Caption = "Quitar";
            this.btnQuitarImagenFondo.Glyph = global::JALNENOR.Properties.Resources.quitar;
            this.btnQuitarImagenFondo.Id = 36;
            this.btnQuitarImagenFondo.LargeGlyph = global::JALNENOR.Properties.Resources.quitar;
            this.btnQuitarImagenFondo.Name = "btnQuitarImagenFondo";
            this.btnQuitarImagenFondo.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.btnQuitarImagenFondo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnQuitarImagenFondo_ItemClick);
            // 
            // chkCuadricula
            // 
            this.chkCuadricula.Caption = "Cuadricula";
            this.chkCuadricula.Checked = true;
            this.chkCuadricula.Glyph = global::JALNENOR.Properties.Resources.cuadricula;
            this.chkCuadricula.Id = 38;
            this.chkCuadricula.LargeGlyph = global::JALNENOR.Properties.Resources.cuadricula;
            this.chkCuadricula.Name = "chkCuadricula";
            this.chkCuadricula.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.chkCuadricula.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkCuadricula_CheckedChanged);
            // 
            // chkAjustarImagen
            // 
            this.chkAjustarImagen.Caption = "Ajustar imagen";
            this.chkAjustarImagen.Glyph = global::JALNENOR.Properties.Resources.RibbonPrintPreview_Scale;
            this.chkAjustarImagen.Id = 40;
            this.chkAjustarImagen.LargeGlyph = global::JALNENOR.Properties.Resources.ajustar;
            this.chkAjustarImagen.Name = "chkAjustarImagen";
            this.chkAjustarImagen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.chkAjustarImagen.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkAjustarImagen_CheckedChanged);
            // 
            // cboUnidad
            // 
            this.cboUnidad.Caption = "Milímetros";
            this.cboUnidad.Glyph = global::JALNENOR.Properties.Resources.RibbonPrintPreview_PaperSize;
            this.cboUnidad.Id = 42;
            this.cboUnidad.LargeGlyph = global::JALNENOR.Properties.Resources.unidad;
            this.cboUnidad.Name = "cboUnidad";
            this.cboUnidad.ShowChecks = true;
            this.cboUnidad.Strings.AddRange(new object[] {
            "milímetros",
            "pulgadas",
            "pixeles"});
            this.cboUnidad.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.cboUnidad_ListItemClick);
            // 
            // btnBorrar
            // 
            this.btnBorrar.Caption = "Eliminar";
            this.btnBorrar.Glyph = global::JALNENOR.Properties.Resources.Eliminar;
            this.btnBorrar.Id = 43;
            this.btnBorrar.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
            this.btnBorrar.LargeGlyph = global::JALNENOR.Properties.Resources.Eliminar;
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnBorrar.ShortcutKeyDisplayString = "Supr";
            this.btnBorrar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBorrar_ItemClick);
            // 
            // btnUp
            // 
            this.btnUp.Caption = "Up";
            this.btnUp.Id = 45;
            this.btnUp.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Up);
            this.btnUp.Name = "btnUp";
            this.btnUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUp_ItemClick);
            // 
            // btnDown
            // 
            this.btnDown.Caption = "Down";
            this.btnDown.Id = 46;
            this.btnDown.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Down);
            this.btnDown.Name = "btnDown";
            this.btnDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDown_ItemClick);
            // 
            // btnLeft
            // 
            this.btnLeft.Caption = "Left";
            this.btnLeft.Id = 47;
            this.btnLeft.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Left);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLeft_ItemClick);
            // 
            // btnDer
            // 
            this.btnDer.Caption = "Der";
            this.btnDer.Id = 52;
            this.btnDer.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Right);
            this.btnDer.Name = "btnDer";
            this.btnDer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDer_ItemClick);
            // 
            // chkAumento
            // 
            this.chkAumento.Caption = "Zoom";
            this.chkAumento.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_Zoom;
            this.chkAumento.Id = 55;
            this.chkAumento.LargeGlyph = global::JALNENOR.Properties.Resources.RibbonPrintPreview_ZoomLarge;
            this.chkAumento.Name = "chkAumento";
            this.chkAumento.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.chkAumento.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkAumento_CheckedChanged);
            // 
            // chkDatosReales
            // 
            this.chkDatosReales.Caption = "Datos reales";
            this.chkDatosReales.Glyph = ((System.Drawing.Image)(resources.GetObject("chkDatosReales.Glyph")));
            this.chkDatosReales.Id = 59;
            this.chkDatosReales.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("chkDatosReales.LargeGlyph")));
            this.chkDatosReales.Name = "chkDatosReales";
            this.chkDatosReales.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.chkDatosReales.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkDatosReales_CheckedChanged);
            // 
            // cboArticulos
            // 
            this.cboArticulos.Caption = "Artículo";
            this.cboArticulos.Edit = this.riCboArticulos;
            this.cboArticulos.Id = 66;
            this.cboArticulos.Name = "cboArticulos";
            this.cboArticulos.Width = 150;
            this.cboArticulos.EditValueChanged += new System.EventHandler(this.cboArticulos_EditValueChanged);
            // 
            // riCboArticulos
            // 
            this.riCboArticulos.Appearance.BackColor = System.Drawing.Color.White;
            this.riCboArticulos.Appearance.Options.UseBackColor = true;
            this.riCboArticulos.AutoHeight = false;
            this.riCboArticulos.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riCboArticulos.Name = "riCboArticulos";
            this.riCboArticulos.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.riCboArticulos.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCboArticulos_CustomDisplayText);
            this.riCboArticulos.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCboArticulos_DrawItem);
            // 
            // btnNuevaBalanza
            // 
            this.btnNuevaBalanza.Caption = "Alta";
            this.btnNuevaBalanza.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_NewReport;
            this.btnNuevaBalanza.Id = 109;
            this.btnNuevaBalanza.LargeGlyph = global::JALNENOR.Properties.Resources.Nueva;
            this.btnNuevaBalanza.Name = "btnNuevaBalanza";
            this.btnNuevaBalanza.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNuevaBalanza_ItemClick);
            // 
            // btnBorrarBalanza
            // 
            this.btnBorrarBalanza.Caption = "Eliminar";
            this.btnBorrarBalanza.Glyph = global::JALNENOR.Properties.Resources.quitar;
            this.btnBorrarBalanza.Id = 110;
            this.btnBorrarBalanza.LargeGlyph = global::JALNENOR.Properties.Resources.quitar;
            this.btnBorrarBalanza.Name = "btnBorrarBalanza";
            this.btnBorrarBalanza.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBorrarBalanza_ItemClick);
            // 
            // btnEnviar
            // 
            this.btnEnviar.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnEnviar.Appearance.Options.UseFont = true;
            this.btnEnviar.Caption = "Enviar";
            this.btnEnviar.Glyph = global::JALNENOR.Properties.Resources.RibbonPrintPreview_DocumentMap;
            this.btnEnviar.Id = 111;
            this.btnEnviar.LargeGlyph = global::JALNENOR.Properties.Resources.RibbonPrintPreview_DocumentMapLarge;
            this.btnEnviar.LargeWidth = 70;
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEnviar_ItemClick);
            // 
            // txtFormato
            // 
            this.txtFormato.Caption = "Formato";
            this.txtFormato.Edit = this.riFormato;
            this.txtFormato.Id = 113;
            this.txtFormato.Name = "txtFormato";
            // 
            // riFormato
            // 
            this.riFormato.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.riFormato.Appearance.BackColor = System.Drawing.Color.White;
            this.riFormato.Appearance.Options.UseBackColor = true;
            this.riFormato.Appearance.Options.UseTextOptions = true;
            this.riFormato.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.riFormato.AutoHeight = false;
            this.riFormato.Mask.EditMask = "\\d?\\d?";
            this.riFormato.Mask.IgnoreMaskBlank = false;
            this.riFormato.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.riFormato.Name = "riFormato";
            this.riFormato.EditValueChanged += new System.EventHandler(this.riFormato_EditValueChanged);
            // 
            // txtIp
            // 
            this.txtIp.Caption = "IP PC:";
            this.txtIp.Edit = this.riCboIp;
            this.txtIp.Id = 117;
            this.txtIp.Name = "txtIp";
            this.txtIp.Width = 100;
            // 
            // riCboIp
            // 
            this.riCboIp.Appearance.BackColor = System.Drawing.Color.White;
            this.riCboIp.Appearance.Options.UseBackColor = true;
            this.riCboIp.AutoHeight = false;
            this.riCboIp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riCboIp.Name = "riCboIp";
            // 
            // chkVisible
            // 
            this.chkVisible.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_Windows;
            this.chkVisible.Id = 125;
            this.chkVisible.Name = "chkVisible";
            this.chkVisible.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.chkVisible.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkVisible_CheckedChanged);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Caption = "barButtonItem1";
            this.btnRefrescar.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_HtmlRefresh;
            this.btnRefrescar.Id = 134;
            this.btnRefrescar.LargeGlyph = global::JALNENOR.Properties.Resources.CodigoBarras;
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.btnRefrescar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefrescar_ItemClick);
            // 
            // btnFormato
            // 
            this.btnFormato.Caption = "Formato";
            this.btnFormato.Glyph = global::JALNENOR.Properties.Resources.numeroFormato;
            this.btnFormato.Id = 165;
            this.btnFormato.Name = "btnFormato";
            this.btnFormato.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.btnFormato.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFormato_ItemClick);
            // 
            // chkRotado180
            // 
            this.chkRotado180.CanOpenEdit = false;
            this.chkRotado180.Caption = "180º";
            this.chkRotado180.Edit = this.riChkRotado180;
            this.chkRotado180.EditValue = false;
            this.chkRotado180.Id = 166;
            this.chkRotado180.Name = "chkRotado180";
            this.chkRotado180.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.chkRotado180_ItemPress);
            // 
            // riChkRotado180
            // 
            this.riChkRotado180.AllowFocused = false;
            this.riChkRotado180.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.riChkRotado180.Appearance.Options.UseBackColor = true;
            this.riChkRotado180.Name = "riChkRotado180";
            // 
            // btnTamanio
            // 
            this.btnTamanio.Caption = "Tamaño etiqueta";
            this.btnTamanio.Glyph = global::JALNENOR.Properties.Resources.ajustar;
            this.btnTamanio.Id = 135;
            this.btnTamanio.Name = "btnTamanio";
            this.btnTamanio.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnTamanio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTamanio_ItemClick);
            // 
            // btnGuardarComo
            // 
            this.btnGuardarComo.Caption = "Guardar como...";
            this.btnGuardarComo.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_SaveFileAsLarge;
            this.btnGuardarComo.Id = 144;
            this.btnGuardarComo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.G));
            this.btnGuardarComo.Name = "btnGuardarComo";
            this.btnGuardarComo.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.btnGuardarComo.ShortcutKeyDisplayString = "Ctrl+Mayús.+S";
            this.btnGuardarComo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGuardarComo_ItemClick);
            // 
            // btnAsitente
            // 
            this.btnAsitente.Caption = "Asistente";
            this.btnAsitente.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_NewReportWizardLarge;
            this.btnAsitente.Id = 145;
            this.btnAsitente.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.N));
            this.btnAsitente.Name = "btnAsitente";
            this.btnAsitente.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.btnAsitente.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAsitente_ItemClick);
            // 
            // btnGrupoNuevo
            // 
            this.btnGrupoNuevo.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnGrupoNuevo.Caption = "Nueva etiqueta";
            this.btnGrupoNuevo.DropDownControl = this.mnuNew;
            this.btnGrupoNuevo.Glyph = global::JALNENOR.Properties.Resources.RibbonPrintPreview_PageOrientationLandscape;
            this.btnGrupoNuevo.Id = 146;
            this.btnGrupoNuevo.Name = "btnGrupoNuevo";
            this.btnGrupoNuevo.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnGrupoNuevo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNuevo_ItemClick);
            // 
            // mnuNew
            // 
            this.mnuNew.ItemLinks.Add(this.btnNuevo);
            this.mnuNew.ItemLinks.Add(this.btnAsitente);
            this.mnuNew.ItemLinks.Add(this.btnNuevoTicket);
            this.mnuNew.Name = "mnuNew";
            this.mnuNew.Ribbon = this.ribbon;
            // 
            // btnNuevoTicket
            // 
            this.btnNuevoTicket.Caption = "barButtonItem2";
            this.btnNuevoTicket.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_NewReportLarge;
            this.btnNuevoTicket.Id = 147;
            this.btnNuevoTicket.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T));
            this.btnNuevoTicket.Name = "btnNuevoTicket";
            this.btnNuevoTicket.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNuevoTicket_ItemClick);
            // 
            // btnEnviarVarios
            // 
            this.btnEnviarVarios.Caption = "Enviar varios";
            this.btnEnviarVarios.Glyph = global::JALNENOR.Properties.Resources.EnviarVarios;
            this.btnEnviarVarios.Id = 151;
            this.btnEnviarVarios.LargeGlyph = global::JALNENOR.Properties.Resources.EnviarVarios;
            this.btnEnviarVarios.LargeWidth = 78;
            this.btnEnviarVarios.Name = "btnEnviarVarios";
            this.btnEnviarVarios.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEnviarVarios_ItemClick);
            // 
            // btnEnviarLogos
            // 
            this.btnEnviarLogos.Caption = "Enviar logos";
            this.btnEnviarLogos.Glyph = global::JALNENOR.Properties.Resources.SendLogos;
            this.btnEnviarLogos.Id = 154;
            this.btnEnviarLogos.LargeGlyph = global::JALNENOR.Properties.Resources.SendLogos;
            this.btnEnviarLogos.LargeWidth = 78;
            this.btnEnviarLogos.Name = "btnEnviarLogos";
            this.btnEnviarLogos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEnviarLogos_ItemClick);
            // 
            // chkTodos
            // 
            this.chkTodos.CanOpenEdit = false;
            this.chkTodos.Caption = "Todos";
            this.chkTodos.Edit = this.riChkTodos;
            this.chkTodos.EditValue = false;
            this.chkTodos.Id = 155;
            this.chkTodos.Name = "chkTodos";
            this.chkTodos.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.chkTodos_ItemPress);
            // 
            // riChkTodos
            // 
            this.riChkTodos.AllowFocused = false;
            this.riChkTodos.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.riChkTodos.Appearance.Options.UseBackColor = true;
            this.riChkTodos.Name = "riChkTodos";
            // 
            // txtFormatoRecepcion
            // 
            this.txtFormatoRecepcion.Caption = "Pedir formato";
            this.txtFormatoRecepcion.Edit = this.riFormato;
            this.txtFormatoRecepcion.Id = 156;
            this.txtFormatoRecepcion.Name = "txtFormatoRecepcion";
            // 
            // btnRecibir
            // 
            this.btnRecibir.Caption = "Recibir";
            this.btnRecibir.Glyph = global::JALNENOR.Properties.Resources.recepcion_large;
            this.btnRecibir.Id = 157;
            this.btnRecibir.LargeGlyph = global::JALNENOR.Properties.Resources.recepcion_large;
            this.btnRecibir.LargeWidth = 70;
            this.btnRecibir.Name = "btnRecibir";
            this.btnRecibir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRecibir_ItemClick);
            // 
            // cboIdioma
            // 
            this.cboIdioma.Edit = this.riCboIdiomas;
            this.cboIdioma.Id = 160;
            this.cboIdioma.Name = "cboIdioma";
            this.cboIdioma.Width = 150;
            // 
            // riCboIdiomas
            // 
            this.riCboIdiomas.AutoHeight = false;
            this.riCboIdiomas.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riCboIdiomas.Name = "riCboIdiomas";
            this.riCboIdiomas.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.riCboIdiomas.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCboIdiomas_CustomDisplayText);
            this.riCboIdiomas.SelectedValueChanged += new System.EventHandler(this.riCboIdiomas_SelectedValueChanged);
            this.riCboIdiomas.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCboIdiomas_DrawItem);
            // 
            // btnCambiarVista
            // 
            this.btnCambiarVista.Caption = "Cambiar vista";
            this.btnCambiarVista.Glyph = global::JALNENOR.Properties.Resources.CambiarVistaMini;
            this.btnCambiarVista.Id = 161;
            this.btnCambiarVista.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCambiarVista.LargeGlyph")));
            this.btnCambiarVista.LargeWidth = 75;
            this.btnCambiarVista.Name = "btnCambiarVista";
            this.btnCambiarVista.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCambiarVista_ItemClick);
            // 
            // btnLicencia
            // 
            this.btnLicencia.Caption = "Activar Desactivar";
            this.btnLicencia.Glyph = global::JALNENOR.Properties.Resources.license;
            this.btnLicencia.Id = 162;
            this.btnLicencia.LargeGlyph = global::JALNENOR.Properties.Resources.license_large;
            this.btnLicencia.Name = "btnLicencia";
            this.btnLicencia.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnLicencia.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLicencia_ItemClick);
            // 
            // btnGrupoGuardar2
            // 
            this.btnGrupoGuardar2.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnGrupoGuardar2.Caption = "Guardar";
            this.btnGrupoGuardar2.DropDownControl = this.mnuGuardar;
            this.btnGrupoGuardar2.Glyph = global::JALNENOR.Properties.Resources.RibbonUserDesigner_SaveFileLarge;
            this.btnGrupoGuardar2.Id = 164;
            this.btnGrupoGuardar2.Name = "btnGrupoGuardar2";
            this.btnGrupoGuardar2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnGrupoGuardar2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGuardar_ItemClick);
            // 
            // mnuGuardar
            // 
            this.mnuGuardar.ItemLinks.Add(this.btnGuardar);
            this.mnuGuardar.ItemLinks.Add(this.btnGuardarComo);
            this.mnuGuardar.Name = "mnuGuardar";
            this.mnuGuardar.Ribbon = this.ribbon;
            // 
            // chkMostrarEAN5
            // 
            this.chkMostrarEAN5.Caption = "EAN13 + EAN5";
            this.chkMostrarEAN5.Glyph = global::JALNENOR.Properties.Resources.CodigoBarras;
            this.chkMostrarEAN5.Id = 167;
            this.chkMostrarEAN5.LargeGlyph = global::JALNENOR.Properties.Resources.CodigoBarras;
            this.chkMostrarEAN5.Name = "chkMostrarEAN5";
            this.chkMostrarEAN5.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.chkMostrarEAN5.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkMostrarEAN5_CheckedChanged);
            // 
            // rPageDiseniador
            // 
            this.rPageDiseniador.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.gbxDisenio,
            this.gbxEdicion,
            this.gbxAyuda,
            this.gbxDatosReales,
            this.gbxConfiguracionFormato,
            this.gbxIdiomas,
            this.gbxLicencias,
            this.gbxDesplazamiento});
            this.rPageDiseniador.Name = "rPageDiseniador";
            this.rPageDiseniador.Text = "Diseñador";
            // 
            // gbxDisenio
            // 
            this.gbxDisenio.AllowMinimize = false;
            this.gbxDisenio.Glyph = global::JALNENOR.Properties.Resources.disenioMini;
            this.gbxDisenio.ItemLinks.Add(this.btnGrupoNuevo);
            this.gbxDisenio.ItemLinks.Add(this.btnGrupoGuardar2);
            this.gbxDisenio.ItemLinks.Add(this.btnAbrir);
            this.gbxDisenio.Name = "gbxDisenio";
            this.gbxDisenio.ShowCaptionButton = false;
            this.gbxDisenio.Text = "Archivo";
            // 
            // gbxEdicion
            // 
            this.gbxEdicion.AllowMinimize = false;
            this.gbxEdicion.Glyph = global::JALNENOR.Properties.Resources.edicionMini;
            this.gbxEdicion.ItemLinks.Add(this.btnCopiar);
            this.gbxEdicion.ItemLinks.Add(this.btnPegar);
            this.gbxEdicion.ItemLinks.Add(this.btnDeshacer, true);
            this.gbxEdicion.ItemLinks.Add(this.btnRehacer);
            this.gbxEdicion.ItemLinks.Add(this.btnSeleccionarTodo, true);
            this.gbxEdicion.ItemLinks.Add(this.btnBorrar, true);
            this.gbxEdicion.Name = "gbxEdicion";
            this.gbxEdicion.ShowCaptionButton = false;
            this.gbxEdicion.Text = "Edición";
            // 
            // gbxAyuda
            // 
            this.gbxAyuda.AllowMinimize = false;
            this.gbxAyuda.Glyph = global::JALNENOR.Properties.Resources.ayudasMini;
            this.gbxAyuda.ItemLinks.Add(this.barButtonGroup1);
            this.gbxAyuda.ItemLinks.Add(this.barButtonGroup2);
            this.gbxAyuda.ItemLinks.Add(this.barButtonGroup3);
            this.gbxAyuda.ItemLinks.Add(this.barButtonGroup4);
            this.gbxAyuda.ItemLinks.Add(this.btnImagenFondo, true);
            this.gbxAyuda.ItemLinks.Add(this.chkVisible);
            this.gbxAyuda.ItemLinks.Add(this.chkAjustarImagen);
            this.gbxAyuda.ItemLinks.Add(this.btnQuitarImagenFondo);
            this.gbxAyuda.ItemLinks.Add(this.chkCuadricula, true);
            this.gbxAyuda.ItemLinks.Add(this.btnTamanio);
            this.gbxAyuda.ItemLinks.Add(this.cboUnidad);
            this.gbxAyuda.ItemLinks.Add(this.chkAumento);
            this.gbxAyuda.Name = "gbxAyuda";
            this.gbxAyuda.ShowCaptionButton = false;
            this.gbxAyuda.Text = "Ayudas de diseñador";
            // 
            // gbxDatosReales
            // 
            this.gbxDatosReales.AllowMinimize = false;
            this.gbxDatosReales.Glyph = global::JALNENOR.Properties.Resources.visualizacionMini;
            this.gbxDatosReales.ItemLinks.Add(this.chkDatosReales);
            this.gbxDatosReales.ItemLinks.Add(this.cboArticulos);
            this.gbxDatosReales.ItemLinks.Add(this.btnRefrescar, false, JALNENOR.Traducciones.MensajesDLD.String1, JALNENOR.Traducciones.MensajesDLD.String1, true);
            this.gbxDatosReales.ItemLinks.Add(this.chkMostrarEAN5);
            this.gbxDatosReales.Name = "gbxDatosReales";
            this.gbxDatosReales.ShowCaptionButton = false;
            this.gbxDatosReales.Text = "Visualización";
            // 
            // gbxConfiguracionFormato
            // 
            this.gbxConfiguracionFormato.AllowMinimize = false;
            this.gbxConfiguracionFormato.Glyph = global::JALNENOR.Properties.Resources.numeroFormato;
            this.gbxConfiguracionFormato.ItemLinks.Add(this.chkRotado180, false, "ROTACION", JALNENOR.Traducciones.MensajesDLD.String1, true);
            this.gbxConfiguracionFormato.ItemLinks.Add(this.btnFormato, false, "FORMAT", "FORMAT", true);
            this.gbxConfiguracionFormato.Name = "gbxConfiguracionFormato";
            this.gbxConfiguracionFormato.ShowCaptionButton = false;
            this.gbxConfiguracionFormato.Text = "Global";
            this.gbxConfiguracionFormato.Visible = false;
            // 
            // gbxIdiomas
            // 
            this.gbxIdiomas.Glyph = global::JALNENOR.Properties.Resources.IdiomaMini;
            this.gbxIdiomas.ItemLinks.Add(this.cboIdioma);
            this.gbxIdiomas.Name = "gbxIdiomas";
            this.gbxIdiomas.ShowCaptionButton = false;
            this.gbxIdiomas.Text = "Idioma";
            // 
            // gbxLicencias
            // 
            this.gbxLicencias.Glyph = global::JALNENOR.Properties.Resources.license;
            this.gbxLicencias.ItemLinks.Add(this.btnLicencia);
            this.gbxLicencias.Name = "gbxLicencias";
            this.gbxLicencias.ShowCaptionButton = false;
            this.gbxLicencias.Text = "Licencias";
            // 
            // gbxDesplazamiento
            // 
            this.gbxDesplazamiento.ItemLinks.Add(this.btnUp);
            this.gbxDesplazamiento.ItemLinks.Add(this.btnDown);
            this.gbxDesplazamiento.ItemLinks.Add(this.btnLeft);
            this.gbxDesplazamiento.ItemLinks.Add(this.btnDer);
            this.gbxDesplazamiento.Name = "gbxDesplazamiento";
            this.gbxDesplazamiento.ShowCaptionButton = false;
            this.gbxDesplazamiento.Text = "Desplazamiento";
            this.gbxDesplazamiento.Visible = false;
            // 
            // rPageEnvio
            // 
            this.rPageEnvio.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.gbxOperaciones,
            this.gbxConfiguracion,
            this.gbxEnvio,
            this.gbxRecepcion,
            this.gbxCambioVista});
            this.rPageEnvio.Name = "rPageEnvio";
            this.rPageEnvio.Text = "Envio";
            // 
            // gbxOperaciones
            // 
            this.gbxOperaciones.Glyph = global::JALNENOR.Properties.Resources.balanzasMini;
            this.gbxOperaciones.ItemLinks.Add(this.btnNuevaBalanza);
            this.gbxOperaciones.ItemLinks.Add(this.btnBorrarBalanza);
            this.gbxOperaciones.Name = "gbxOperaciones";
            this.gbxOperaciones.ShowCaptionButton = false;
            this.gbxOperaciones.Text = "Operaciones";
            // 
            // gbxConfiguracion
            // 
            this.gbxConfiguracion.Glyph = ((System.Drawing.Image)(resources.GetObject("gbxConfiguracion.Glyph")));
            this.gbxConfiguracion.ItemLinks.Add(this.txtIp);
            this.gbxConfiguracion.Name = "gbxConfiguracion";
            this.gbxConfiguracion.ShowCaptionButton = false;
            this.gbxConfiguracion.Text = "Configuracion";
            // 
            // gbxEnvio
            // 
            this.gbxEnvio.Glyph = global::JALNENOR.Properties.Resources.envioMini;
            this.gbxEnvio.ItemLinks.Add(this.txtFormato);
            this.gbxEnvio.ItemLinks.Add(this.btnEnviar);
            this.gbxEnvio.ItemLinks.Add(this.btnEnviarVarios, true);
            this.gbxEnvio.ItemLinks.Add(this.btnEnviarLogos);
            this.gbxEnvio.Name = "gbxEnvio";
            this.gbxEnvio.ShowCaptionButton = false;
            this.gbxEnvio.Text = "Envio";
            // 
            // gbxRecepcion
            // 
            this.gbxRecepcion.Glyph = global::JALNENOR.Properties.Resources.recepcion_mini;
            this.gbxRecepcion.ItemLinks.Add(this.chkTodos);
            this.gbxRecepcion.ItemLinks.Add(this.txtFormatoRecepcion);
            this.gbxRecepcion.ItemLinks.Add(this.btnRecibir);
            this.gbxRecepcion.Name = "gbxRecepcion";
            this.gbxRecepcion.ShowCaptionButton = false;
            this.gbxRecepcion.Text = "Recepcion";
            // 
            // gbxCambioVista
            // 
            this.gbxCambioVista.Glyph = global::JALNENOR.Properties.Resources.CambiarVistaMini;
            this.gbxCambioVista.ItemLinks.Add(this.btnCambiarVista);
            this.gbxCambioVista.Name = "gbxCambioVista";
            this.gbxCambioVista.ShowCaptionButton = false;
            this.gbxCambioVista.Text = "Vista balanzas";
            // 
            // rPageEstilos
            // 
            this.rPageEstilos.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.gbxIdiomas,
            this.gbxLicencias});
            this.rPageEstilos.Name = "rPageEstilos";
            this.rPageEstilos.Text = "Estilos";
            // 
            // riIpPc
            // 
            this.riIpPc.Appearance.BackColor = System.Drawing.Color.White;
            this.riIpPc.Appearance.Options.UseBackColor = true;
            this.riIpPc.AutoHeight = false;
            this.riIpPc.Mask.EditMask = "(\\(\\d\\d\\d\\))?\\d{1,3}\\.(\\(\\d\\d\\d\\))?\\d{1,3}\\.(\\(\\d\\d\\d\\))?\\d{1,3}\\.(\\(\\d" +
    "\\d\\d\\))?\\d{1,3}";
            this.riIpPc.Mask.IgnoreMaskBlank = false;
            this.riIpPc.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.riIpPc.Name = "riIpPc";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 742);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1016, 25);
            this.ribbonStatusBar.Visible = false;
            // 
            // applicationMenu1
            // 
            this.applicationMenu1.BottomPaneControlContainer = null;
            this.applicationMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGrupoNuevo),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnGrupoGuardar2),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAbrir)});
            this.applicationMenu1.MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.LargeImagesText;
            this.applicationMenu1.Name = "applicationMenu1";
            this.applicationMenu1.RightPaneControlContainer = this.pnlVersion;
            // 
            // pnlVersion
            // 
            this.pnlVersion.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlVersion.Appearance.Options.UseBackColor = true;
            this.pnlVersion.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlVersion.Controls.Add(this.lblCopyright);
            this.pnlVersion.Controls.Add(this.lblVersionComCore);
            this.pnlVersion.Controls.Add(this.lblVersionCom);
            this.pnlVersion.Controls.Add(this.lblTitulo);
            this.pnlVersion.Controls.Add(this.picEmpresa);
            this.pnlVersion.Location = new System.Drawing.Point(0, 0);
            this.pnlVersion.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.pnlVersion.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlVersion.Name = "pnlVersion";
            this.pnlVersion.Ribbon = this.ribbon;
            this.pnlVersion.Size = new System.Drawing.Size(243, 129);
            this.pnlVersion.TabIndex = 9;
            this.pnlVersion.Visible = false;
            this.pnlVersion.Click += new System.EventHandler(this.pnlVersion_Click);
            // 
            // lblCopyright
            // 
            this.lblCopyright.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblCopyright.Appearance.Options.UseFont = true;
            this.lblCopyright.Appearance.Options.UseTextOptions = true;
            this.lblCopyright.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCopyright.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCopyright.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCopyright.Location = new System.Drawing.Point(0, 115);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(243, 14);
            this.lblCopyright.TabIndex = 1;
            this.lblCopyright.Text = "© Copyright DALBEBEX, S.A.";
            this.lblCopyright.Visible = false;
            this.lblCopyright.Click += new System.EventHandler(this.pnlVersion_Click);
            // 
            // lblVersionComCore
            // 
            this.lblVersionComCore.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblVersionComCore.Appearance.Options.UseFont = true;
            this.lblVersionComCore.Appearance.Options.UseTextOptions = true;
            this.lblVersionComCore.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblVersionComCore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblVersionComCore.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblVersionComCore.Location = new System.Drawing.Point(0, 95);
            this.lblVersionComCore.Name = "lblVersionComCore";
            this.lblVersionComCore.Size = new System.Drawing.Size(243, 0);
            this.lblVersionComCore.TabIndex = 2;
            this.lblVersionComCore.Click += new System.EventHandler(this.pnlVersion_Click);
            // 
            // lblVersionCom
            // 
            this.lblVersionCom.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblVersionCom.Appearance.Options.UseFont = true;
            this.lblVersionCom.Appearance.Options.UseTextOptions = true;
            this.lblVersionCom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblVersionCom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblVersionCom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblVersionCom.Location = new System.Drawing.Point(0, 95);
            this.lblVersionCom.Name = "lblVersionCom";
            this.lblVersionCom.Size = new System.Drawing.Size(243, 0);
            this.lblVersionCom.TabIndex = 3;
            this.lblVersionCom.Click += new System.EventHandler(this.pnlVersion_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.Appearance.Options.UseFont = true;
            this.lblTitulo.Appearance.Options.UseTextOptions = true;
            this.lblTitulo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitulo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Location = new System.Drawing.Point(0, 60);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(243, 35);
            this.lblTitulo.TabIndex = 2;
            this.lblTitulo.Text = "Dalbebex Label Designer";
            this.lblTitulo.Click += new System.EventHandler(this.pnlVersion_Click);
            // 
            // picEmpresa
            // 
            this.picEmpresa.Dock = System.Windows.Forms.DockStyle.Top;
            this.picEmpresa.Location = new System.Drawing.Point(0, 0);
            this.picEmpresa.Name = "picEmpresa";
            this.picEmpresa.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picEmpresa.Properties.Appearance.Options.UseBackColor = true;
            this.picEmpresa.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picEmpresa.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.picEmpresa.Size = new System.Drawing.Size(243, 60);
            this.picEmpresa.TabIndex = 0;
            // 
            // gbxMascaras
            // 
            this.gbxMascaras.ItemLinks.Add(this.gallery);
            this.gbxMascaras.Name = "gbxMascaras";
            this.gbxMascaras.ShowCaptionButton = false;
            this.gbxMascaras.Text = "Mascaras";
            // 
            // clientPanelBalanzas
            // 
            this.clientPanelBalanzas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanelBalanzas.Controls.Add(this.grdBalanzas);
            this.clientPanelBalanzas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanelBalanzas.Location = new System.Drawing.Point(0, 0);
            this.clientPanelBalanzas.Name = "clientPanelBalanzas";
            this.clientPanelBalanzas.Size = new System.Drawing.Size(1016, 572);
            this.clientPanelBalanzas.TabIndex = 5;
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this.splitGeneral);
            this.clientPanel.Controls.Add(this.clientPanelBalanzas);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 170);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(1016, 572);
            this.clientPanel.TabIndex = 2;
            this.clientPanel.LocationChanged += new System.EventHandler(this.clientPanel_LocationChanged);
            // 
            // splitGeneral
            // 
            this.splitGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitGeneral.Location = new System.Drawing.Point(0, 0);
            this.splitGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.splitGeneral.Name = "splitGeneral";
            this.splitGeneral.Panel1.Controls.Add(this.splitControlesDisenio);
            this.splitGeneral.Panel1.Text = "Panel1";
            this.splitGeneral.Panel2.Controls.Add(this.splitPropiedadesPrevisualizacion);
            this.splitGeneral.Size = new System.Drawing.Size(1016, 572);
            this.splitGeneral.SplitterPosition = 820;
            this.splitGeneral.TabIndex = 1;
            this.splitGeneral.Text = "splitContainerControl2";
            // 
            // splitControlesDisenio
            // 
            this.splitControlesDisenio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitControlesDisenio.FireScrollEventOnMouseWheel = true;
            this.splitControlesDisenio.Location = new System.Drawing.Point(0, 0);
            this.splitControlesDisenio.Margin = new System.Windows.Forms.Padding(0);
            this.splitControlesDisenio.Name = "splitControlesDisenio";
            this.splitControlesDisenio.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.splitControlesDisenio.Panel1.CaptionLocation = DevExpress.Utils.Locations.Left;
            this.splitControlesDisenio.Panel1.Controls.Add(this.radioGroup);
            this.splitControlesDisenio.Panel1.Controls.Add(this.grdCampos);
            this.splitControlesDisenio.Panel1.ShowCaption = true;
            this.splitControlesDisenio.Panel1.Text = "Controles";
            this.splitControlesDisenio.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.splitControlesDisenio.Panel2.CaptionLocation = DevExpress.Utils.Locations.Left;
            this.splitControlesDisenio.Panel2.Controls.Add(this.popCabeceras);
            this.splitControlesDisenio.Panel2.Controls.Add(this.popIconos);
            this.splitControlesDisenio.Panel2.Controls.Add(this.hScrollBar);
            this.splitControlesDisenio.Panel2.Controls.Add(this.lblUnidad);
            this.splitControlesDisenio.Panel2.Controls.Add(this.reglaHorizontal);
            this.splitControlesDisenio.Panel2.Controls.Add(this.pnlContenedor);
            this.splitControlesDisenio.Panel2.ShowCaption = true;
            this.splitControlesDisenio.Panel2.LocationChanged += new System.EventHandler(this.splitControlesDisenio_Panel2_LocationChanged);
            this.splitControlesDisenio.Panel2.Scroll += new DevExpress.XtraEditors.XtraScrollEventHandler(this.splitControlesDisenio_Panel2_Scroll);
            this.splitControlesDisenio.Size = new System.Drawing.Size(820, 572);
            this.splitControlesDisenio.SplitterPosition = 200;
            this.splitControlesDisenio.TabIndex = 0;
            // 
            // radioGroup
            // 
            this.radioGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioGroup.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.radioGroup.Location = new System.Drawing.Point(1, 81);
            this.radioGroup.MenuManager = this.ribbon;
            this.radioGroup.Name = "radioGroup";
            this.radioGroup.Properties.AllowFocused = false;
            this.radioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup.Size = new System.Drawing.Size(185, 437);
            this.radioGroup.TabIndex = 11;
            this.radioGroup.TabStop = false;
            this.radioGroup.Visible = false;
            this.radioGroup.SelectedIndexChanged += new System.EventHandler(this.radioGroup_SelectedIndexChanged);
            // 
            // grdCampos
            // 
            this.grdCampos.Location = new System.Drawing.Point(0, 81);
            this.grdCampos.MainView = this.grvCampos;
            this.grdCampos.MenuManager = this.ribbon;
            this.grdCampos.Name = "grdCampos";
            this.grdCampos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLogo,
            this.riBotones});
            this.grdCampos.Size = new System.Drawing.Size(186, 334);
            this.grdCampos.TabIndex = 10;
            this.grdCampos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvCampos});
            this.grdCampos.Visible = false;
            this.grdCampos.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.gcCampos_GiveFeedback);
            // 
            // grvCampos
            // 
            this.grvCampos.Appearance.ViewCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grvCampos.Appearance.ViewCaption.Options.UseFont = true;
            this.grvCampos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCampo});
            this.grvCampos.GridControl = this.grdCampos;
            this.grvCampos.Name = "grvCampos";
            this.grvCampos.OptionsBehavior.Editable = false;
            this.grvCampos.OptionsCustomization.AllowColumnMoving = false;
            this.grvCampos.OptionsCustomization.AllowColumnResizing = false;
            this.grvCampos.OptionsCustomization.AllowFilter = false;
            this.grvCampos.OptionsCustomization.AllowGroup = false;
            this.grvCampos.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvCampos.OptionsCustomization.AllowSort = false;
            this.grvCampos.OptionsDetail.AllowZoomDetail = false;
            this.grvCampos.OptionsDetail.EnableMasterViewMode = false;
            this.grvCampos.OptionsDetail.ShowDetailTabs = false;
            this.grvCampos.OptionsDetail.SmartDetailExpand = false;
            this.grvCampos.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvCampos.OptionsFilter.AllowFilterEditor = false;
            this.grvCampos.OptionsFilter.AllowMRUFilterList = false;
            this.grvCampos.OptionsMenu.EnableColumnMenu = false;
            this.grvCampos.OptionsMenu.EnableFooterMenu = false;
            this.grvCampos.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvCampos.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.grvCampos.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grvCampos.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.grvCampos.OptionsView.ShowColumnHeaders = false;
            this.grvCampos.OptionsView.ShowDetailButtons = false;
            this.grvCampos.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvCampos.OptionsView.ShowGroupPanel = false;
            this.grvCampos.OptionsView.ShowIndicator = false;
            this.grvCampos.OptionsView.ShowViewCaption = true;
            this.grvCampos.RowHeight = 18;
            this.grvCampos.ViewCaption = "asdf";
            this.grvCampos.ViewCaptionHeight = 27;
            this.grvCampos.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCampos_CellValueChanged);
            this.grvCampos.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvCampos_CustomDrawCell);
            this.grvCampos.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gvCampos_MouseMove);
            this.grvCampos.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvCampos_MouseUp);
            this.grvCampos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvCampos_MouseDown);
            // 
            // gcCampo
            // 
            this.gcCampo.Caption = "Representacion";
            this.gcCampo.FieldName = "Nombre";
            this.gcCampo.Name = "gcCampo";
            this.gcCampo.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gcCampo.Visible = true;
            this.gcCampo.VisibleIndex = 0;
            // 
            // riLogo
            // 
            this.riLogo.Name = "riLogo";
            // 
            // riBotones
            // 
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject1.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.riBotones.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, JALNENOR.Traducciones.MensajesDLD.String1, -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("riBotones.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, JALNENOR.Traducciones.MensajesDLD.String1, "center", ((DevExpress.Utils.SuperToolTip)(null)), true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, JALNENOR.Traducciones.MensajesDLD.String1, -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("riBotones.Buttons1"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, JALNENOR.Traducciones.MensajesDLD.String1, "edit", ((DevExpress.Utils.SuperToolTip)(null)), true)});
            this.riBotones.MaxLength = 56;
            this.riBotones.Name = "riBotones";
            this.riBotones.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riBotones_EditValueChanging);
            this.riBotones.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.riBotones_ButtonClick);
            // 
            // popCabeceras
            // 
            this.popCabeceras.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popCabeceras.Controls.Add(this.btnQuitarGrupoCabeceras);
            this.popCabeceras.Controls.Add(this.btnAniadirGrupoCabeceras);
            this.popCabeceras.Location = new System.Drawing.Point(392, 314);
            this.popCabeceras.Name = "popCabeceras";
            this.popCabeceras.Ribbon = this.ribbon;
            this.popCabeceras.Size = new System.Drawing.Size(173, 48);
            this.popCabeceras.TabIndex = 15;
            this.popCabeceras.Visible = false;
            // 
            // btnQuitarGrupoCabeceras
            // 
            this.btnQuitarGrupoCabeceras.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuitarGrupoCabeceras.Image = global::JALNENOR.Properties.Resources.borrar_cabecera;
            this.btnQuitarGrupoCabeceras.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnQuitarGrupoCabeceras.Location = new System.Drawing.Point(92, 6);
            this.btnQuitarGrupoCabeceras.Name = "btnQuitarGrupoCabeceras";
            this.btnQuitarGrupoCabeceras.Size = new System.Drawing.Size(75, 35);
            this.btnQuitarGrupoCabeceras.TabIndex = 2;
            this.btnQuitarGrupoCabeceras.Click += new System.EventHandler(this.btnQuitarGrupoCabeceras_Click);
            // 
            // btnAniadirGrupoCabeceras
            // 
            this.btnAniadirGrupoCabeceras.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAniadirGrupoCabeceras.Image = global::JALNENOR.Properties.Resources.aniadir_cabecera;
            this.btnAniadirGrupoCabeceras.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAniadirGrupoCabeceras.Location = new System.Drawing.Point(7, 6);
            this.btnAniadirGrupoCabeceras.Name = "btnAniadirGrupoCabeceras";
            this.btnAniadirGrupoCabeceras.Size = new System.Drawing.Size(75, 35);
            this.btnAniadirGrupoCabeceras.TabIndex = 1;
            this.btnAniadirGrupoCabeceras.Click += new System.EventHandler(this.btnAniadirGrupoCabeceras_Click);
            // 
            // popIconos
            // 
            this.popIconos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popIconos.Controls.Add(this.btnQuitarLogo);
            this.popIconos.Controls.Add(this.btnAniadirLogo);
            this.popIconos.Location = new System.Drawing.Point(392, 241);
            this.popIconos.Name = "popIconos";
            this.popIconos.Ribbon = this.ribbon;
            this.popIconos.Size = new System.Drawing.Size(173, 48);
            this.popIconos.TabIndex = 14;
            this.popIconos.Visible = false;
            // 
            // btnQuitarLogo
            // 
            this.btnQuitarLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuitarLogo.Image = global::JALNENOR.Properties.Resources.borrar_logo1;
            this.btnQuitarLogo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnQuitarLogo.Location = new System.Drawing.Point(92, 6);
            this.btnQuitarLogo.Name = "btnQuitarLogo";
            this.btnQuitarLogo.Size = new System.Drawing.Size(75, 35);
            this.btnQuitarLogo.TabIndex = 1;
            this.btnQuitarLogo.Click += new System.EventHandler(this.btnQuitarLogo_Click);
            // 
            // btnAniadirLogo
            // 
            this.btnAniadirLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAniadirLogo.Image = global::JALNENOR.Properties.Resources.aniadir_logo;
            this.btnAniadirLogo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAniadirLogo.Location = new System.Drawing.Point(7, 6);
            this.btnAniadirLogo.Name = "btnAniadirLogo";
            this.btnAniadirLogo.Size = new System.Drawing.Size(75, 35);
            this.btnAniadirLogo.TabIndex = 0;
            this.btnAniadirLogo.Click += new System.EventHandler(this.btnAniadirLogo_Click);
            // 
            // hScrollBar
            // 
            this.hScrollBar.LargeChange = 1;
            this.hScrollBar.Location = new System.Drawing.Point(22, 366);
            this.hScrollBar.Maximum = 10;
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(329, 17);
            this.hScrollBar.TabIndex = 13;
            this.hScrollBar.Value = 9;
            this.hScrollBar.Visible = false;
            this.hScrollBar.ValueChanged += new System.EventHandler(this.hScrollBar_ValueChanged);
            // 
            // lblUnidad
            // 
            this.lblUnidad.Location = new System.Drawing.Point(7, 12);
            this.lblUnidad.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblUnidad.Name = "lblUnidad";
            this.lblUnidad.Size = new System.Drawing.Size(13, 13);
            this.lblUnidad.TabIndex = 8;
            this.lblUnidad.Text = "mm";
            this.lblUnidad.Visible = false;
            // 
            // reglaHorizontal
            // 
            this.reglaHorizontal.ActualSize = false;
            this.reglaHorizontal.DivisionMarkFactor = 5;
            this.reglaHorizontal.Divisions = 10;
            this.reglaHorizontal.ForeColor = System.Drawing.Color.Black;
            this.reglaHorizontal.Location = new System.Drawing.Point(35, 2);
            this.reglaHorizontal.MajorInterval = 10;
            this.reglaHorizontal.MiddleMarkFactor = 3;
            this.reglaHorizontal.MouseTrackingOn = true;
            this.reglaHorizontal.Name = "reglaHorizontal";
            this.reglaHorizontal.Orientation = Lyquidity.UtilityLibrary.Controls.enumOrientation.Horizontal;
            this.reglaHorizontal.RulerAlignment = Lyquidity.UtilityLibrary.Controls.enumRulerAlignment.Near;
            this.reglaHorizontal.ScaleMode = Lyquidity.UtilityLibrary.Controls.enumScaleMode.Metric;
            this.reglaHorizontal.Size = new System.Drawing.Size(316, 23);
            this.reglaHorizontal.StartValue = 0D;
            this.reglaHorizontal.TabIndex = 6;
            this.reglaHorizontal.Text = "rulerControl1";
            this.reglaHorizontal.VerticalNumbers = false;
            this.reglaHorizontal.Visible = false;
            this.reglaHorizontal.ZoomFactor = 1D;
            // 
            // pnlContenedor
            // 
            this.pnlContenedor.AutoScroll = true;
            this.pnlContenedor.Controls.Add(this.pnlMargenes);
            this.pnlContenedor.Controls.Add(this.reglaVertical);
            this.pnlContenedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContenedor.Location = new System.Drawing.Point(0, 0);
            this.pnlContenedor.Name = "pnlContenedor";
            this.pnlContenedor.Size = new System.Drawing.Size(610, 548);
            this.pnlContenedor.TabIndex = 7;
            this.pnlContenedor.Visible = false;
            // 
            // pnlMargenes
            // 
            this.pnlMargenes.BackColor = System.Drawing.Color.Gold;
            this.pnlMargenes.Controls.Add(this.pnlFondo);
            this.pnlMargenes.Location = new System.Drawing.Point(36, 31);
            this.pnlMargenes.Name = "pnlMargenes";
            this.pnlMargenes.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.pnlMargenes.Size = new System.Drawing.Size(314, 334);
            this.pnlMargenes.TabIndex = 12;
            this.pnlMargenes.Visible = false;
            // 
            // pnlFondo
            // 
            this.pnlFondo.BackColor = System.Drawing.Color.White;
            this.pnlFondo.Controls.Add(this.panelDesign1);
            this.pnlFondo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFondo.Location = new System.Drawing.Point(4, 0);
            this.pnlFondo.Name = "pnlFondo";
            this.pnlFondo.Padding = new System.Windows.Forms.Padding(24, 0, 24, 0);
            this.pnlFondo.Size = new System.Drawing.Size(306, 334);
            this.pnlFondo.TabIndex = 9;
            this.pnlFondo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlFondo_Paint);
            // 
            // panelDesign1
            // 
            this.panelDesign1.AjustarImagen = false;
            this.panelDesign1.AllowDrop = true;
            this.panelDesign1.BackColor = System.Drawing.Color.Transparent;
            this.panelDesign1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.panelDesign1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelDesign1.DistanciaGrid = 40;
            this.panelDesign1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDesign1.ElementoInsertar = null;
            this.panelDesign1.EstiloBoli = System.Drawing.Drawing2D.DashStyle.Dash;
            this.panelDesign1.Grid = true;
            this.panelDesign1.ImagenVisible = false;
            this.panelDesign1.ImgFondo = null;
            this.panelDesign1.Location = new System.Drawing.Point(24, 0);
            this.panelDesign1.Name = "panelDesign1";
            this.panelDesign1.Operacion = PanelDesign.OPERACION.SELECCIONAR;
            this.panelDesign1.Size = new System.Drawing.Size(258, 334);
            this.panelDesign1.TabIndex = 0;
            this.panelDesign1.Visible = false;
            this.panelDesign1.LocationChanged += new System.EventHandler(this.panelDesign1_LocationChanged);
            this.panelDesign1.DoubleClick += new System.EventHandler(this.panelDesign1_DoubleClick);
            this.panelDesign1.DragOver += new System.Windows.Forms.DragEventHandler(this.panelDesign1_DragOver);
            this.panelDesign1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDesign1_MouseMove);
            this.panelDesign1.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelDesign1_DragDrop);
            this.panelDesign1.DragLeave += new System.EventHandler(this.panelDesign1_DragLeave);
            this.panelDesign1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelDesign1_MouseUp);
            this.panelDesign1.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelDesign1_DragEnter);
            // 
            // reglaVertical
            // 
            this.reglaVertical.ActualSize = false;
            this.reglaVertical.DivisionMarkFactor = 5;
            this.reglaVertical.Divisions = 10;
            this.reglaVertical.ForeColor = System.Drawing.Color.Black;
            this.reglaVertical.Location = new System.Drawing.Point(7, 30);
            this.reglaVertical.MajorInterval = 10;
            this.reglaVertical.MiddleMarkFactor = 3;
            this.reglaVertical.MouseTrackingOn = true;
            this.reglaVertical.Name = "reglaVertical";
            this.reglaVertical.Orientation = Lyquidity.UtilityLibrary.Controls.enumOrientation.Vertical;
            this.reglaVertical.RulerAlignment = Lyquidity.UtilityLibrary.Controls.enumRulerAlignment.Near;
            this.reglaVertical.ScaleMode = Lyquidity.UtilityLibrary.Controls.enumScaleMode.Metric;
            this.reglaVertical.Size = new System.Drawing.Size(30, 335);
            this.reglaVertical.StartValue = 0D;
            this.reglaVertical.TabIndex = 7;
            this.reglaVertical.Text = "rulerControl2";
            this.reglaVertical.VerticalNumbers = false;
            this.reglaVertical.ZoomFactor = 1D;
            // 
            // splitPropiedadesPrevisualizacion
            // 
            this.splitPropiedadesPrevisualizacion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitPropiedadesPrevisualizacion.Horizontal = false;
            this.splitPropiedadesPrevisualizacion.Location = new System.Drawing.Point(0, 0);
            this.splitPropiedadesPrevisualizacion.Name = "splitPropiedadesPrevisualizacion";
            this.splitPropiedadesPrevisualizacion.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.splitPropiedadesPrevisualizacion.Panel1.Controls.Add(this.splitPropiedades);
            this.splitPropiedadesPrevisualizacion.Panel1.ShowCaption = true;
            this.splitPropiedadesPrevisualizacion.Panel1.Text = "Propiedades";
            this.splitPropiedadesPrevisualizacion.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.splitPropiedadesPrevisualizacion.Panel2.Controls.Add(this.grdElementos);
            this.splitPropiedadesPrevisualizacion.Panel2.Text = "Panel2";
            this.splitPropiedadesPrevisualizacion.Size = new System.Drawing.Size(190, 572);
            this.splitPropiedadesPrevisualizacion.SplitterPosition = 328;
            this.splitPropiedadesPrevisualizacion.TabIndex = 0;
            this.splitPropiedadesPrevisualizacion.Text = "splitContainerControl3";
            // 
            // splitPropiedades
            // 
            this.splitPropiedades.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitPropiedades.Horizontal = false;
            this.splitPropiedades.Location = new System.Drawing.Point(0, 0);
            this.splitPropiedades.Margin = new System.Windows.Forms.Padding(0);
            this.splitPropiedades.Name = "splitPropiedades";
            this.splitPropiedades.Panel1.Controls.Add(this.propertyGridControl1);
            this.splitPropiedades.Panel1.Text = "Panel1";
            this.splitPropiedades.Panel2.Controls.Add(this.panelControl1);
            this.splitPropiedades.Panel2.Text = "Panel2";
            this.splitPropiedades.Size = new System.Drawing.Size(186, 304);
            this.splitPropiedades.SplitterPosition = 200;
            this.splitPropiedades.TabIndex = 0;
            this.splitPropiedades.Text = "splitContainerControl4";
            // 
            // propertyGridControl1
            // 
            this.propertyGridControl1.AutoGenerateRows = true;
            this.propertyGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridControl1.Location = new System.Drawing.Point(0, 0);
            this.propertyGridControl1.Margin = new System.Windows.Forms.Padding(0);
            this.propertyGridControl1.Name = "propertyGridControl1";
            this.propertyGridControl1.OptionsBehavior.AllowDynamicRowLoading = false;
            this.propertyGridControl1.OptionsBehavior.UseDefaultEditorsCollection = false;
            this.propertyGridControl1.OptionsView.ShowButtons = false;
            this.propertyGridControl1.OptionsView.ShowFocusedFrame = false;
            this.propertyGridControl1.Size = new System.Drawing.Size(186, 200);
            this.propertyGridControl1.TabIndex = 0;
            this.propertyGridControl1.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.propertyGridControl1_FocusedRowChanged);
            this.propertyGridControl1.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridControl1_CellValueChanged);
            this.propertyGridControl1.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.propertyGridControl1_InvalidValueException);
            this.propertyGridControl1.CustomDrawRowHeaderCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventHandler(this.propertyGridControl1_CustomDrawRowHeaderCell);
            this.propertyGridControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.propertyGridControl1_MouseMove);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblDescripcion);
            this.panelControl1.Controls.Add(this.lblPropiedad);
            this.panelControl1.Controls.Add(this.lblExtraInfo);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(186, 98);
            this.panelControl1.TabIndex = 0;
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.Location = new System.Drawing.Point(5, 19);
            this.lblDescripcion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(0, 13);
            this.lblDescripcion.TabIndex = 1;
            // 
            // lblPropiedad
            // 
            this.lblPropiedad.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPropiedad.Appearance.Options.UseFont = true;
            this.lblPropiedad.Location = new System.Drawing.Point(5, 4);
            this.lblPropiedad.Name = "lblPropiedad";
            this.lblPropiedad.Size = new System.Drawing.Size(0, 13);
            this.lblPropiedad.TabIndex = 0;
            // 
            // lblExtraInfo
            // 
            this.lblExtraInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblExtraInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblExtraInfo.Location = new System.Drawing.Point(2, 96);
            this.lblExtraInfo.Name = "lblExtraInfo";
            this.lblExtraInfo.Size = new System.Drawing.Size(182, 0);
            this.lblExtraInfo.TabIndex = 2;
            // 
            // grdElementos
            // 
            this.grdElementos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdElementos.Location = new System.Drawing.Point(0, 0);
            this.grdElementos.MainView = this.grvElementos;
            this.grdElementos.MenuManager = this.ribbon;
            this.grdElementos.Name = "grdElementos";
            this.grdElementos.Size = new System.Drawing.Size(186, 234);
            this.grdElementos.TabIndex = 0;
            this.grdElementos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvElementos});
            // 
            // grvElementos
            // 
            this.grvElementos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcInfo});
            this.grvElementos.GridControl = this.grdElementos;
            this.grvElementos.Name = "grvElementos";
            this.grvElementos.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvElementos.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvElementos.OptionsBehavior.AutoUpdateTotalSummary = false;
            this.grvElementos.OptionsBehavior.Editable = false;
            this.grvElementos.OptionsCustomization.AllowColumnMoving = false;
            this.grvElementos.OptionsCustomization.AllowFilter = false;
            this.grvElementos.OptionsCustomization.AllowGroup = false;
            this.grvElementos.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvElementos.OptionsDetail.AllowZoomDetail = false;
            this.grvElementos.OptionsDetail.EnableMasterViewMode = false;
            this.grvElementos.OptionsDetail.ShowDetailTabs = false;
            this.grvElementos.OptionsDetail.SmartDetailExpand = false;
            this.grvElementos.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvElementos.OptionsFilter.AllowFilterEditor = false;
            this.grvElementos.OptionsFilter.AllowMRUFilterList = false;
            this.grvElementos.OptionsMenu.EnableColumnMenu = false;
            this.grvElementos.OptionsMenu.EnableFooterMenu = false;
            this.grvElementos.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvElementos.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.grvElementos.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grvElementos.OptionsSelection.MultiSelect = true;
            this.grvElementos.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.grvElementos.OptionsView.ShowColumnHeaders = false;
            this.grvElementos.OptionsView.ShowDetailButtons = false;
            this.grvElementos.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvElementos.OptionsView.ShowGroupPanel = false;
            this.grvElementos.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grvElementos_SelectionChanged);
            this.grvElementos.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grvElementos_CustomColumnDisplayText);
            // 
            // gcInfo
            // 
            this.gcInfo.Caption = "gridColumn1";
            this.gcInfo.Name = "gcInfo";
            this.gcInfo.Visible = true;
            this.gcInfo.VisibleIndex = 0;
            // 
            // panelLogo
            // 
            this.panelLogo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLogo.Controls.Add(this.pbLogo);
            this.panelLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLogo.Location = new System.Drawing.Point(4, 52);
            this.panelLogo.Name = "panelLogo";
            this.panelLogo.Size = new System.Drawing.Size(80, 80);
            this.panelLogo.TabIndex = 0;
            // 
            // pbLogo
            // 
            this.pbLogo.EditValue = global::JALNENOR.Properties.Resources.LOGO_DALBEBEX_LINEA;
            this.pbLogo.Location = new System.Drawing.Point(0, 0);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(100, 96);
            this.pbLogo.TabIndex = 0;
            // 
            // popupContainerFont
            // 
            this.popupContainerFont.Controls.Add(this.splitContainerControl1);
            this.popupContainerFont.Location = new System.Drawing.Point(450, 550);
            this.popupContainerFont.Name = "popupContainerFont";
            this.popupContainerFont.Size = new System.Drawing.Size(316, 188);
            this.popupContainerFont.TabIndex = 5;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.ilbFont);
            this.splitContainerControl1.Panel1.Controls.Add(this.label2);
            this.splitContainerControl1.Panel1.Text = "splitContainerControl1_Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.clbStyle);
            this.splitContainerControl1.Panel2.Controls.Add(this.label3);
            this.splitContainerControl1.Panel2.Controls.Add(this.seSize);
            this.splitContainerControl1.Panel2.Controls.Add(this.label1);
            this.splitContainerControl1.Panel2.Text = "splitContainerControl1_Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(316, 188);
            this.splitContainerControl1.SplitterPosition = 107;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // ilbFont
            // 
            this.ilbFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ilbFont.ItemHeight = 13;
            this.ilbFont.Location = new System.Drawing.Point(0, 13);
            this.ilbFont.Name = "ilbFont";
            this.ilbFont.Size = new System.Drawing.Size(203, 175);
            this.ilbFont.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Font:";
            // 
            // clbStyle
            // 
            this.clbStyle.CheckOnClick = true;
            this.clbStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbStyle.ItemHeight = 13;
            this.clbStyle.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Bold"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Italic"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Strikeout"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Underline")});
            this.clbStyle.Location = new System.Drawing.Point(0, 13);
            this.clbStyle.Name = "clbStyle";
            this.clbStyle.Size = new System.Drawing.Size(107, 142);
            this.clbStyle.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label3.Location = new System.Drawing.Point(0, 155);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Size:";
            // 
            // seSize
            // 
            this.seSize.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.seSize.EditValue = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.seSize.Location = new System.Drawing.Point(0, 168);
            this.seSize.Name = "seSize";
            this.seSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seSize.Properties.IsFloatValue = false;
            this.seSize.Properties.Mask.EditMask = "N00";
            this.seSize.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.seSize.Properties.MinValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.seSize.Properties.ValidateOnEnterKey = true;
            this.seSize.Size = new System.Drawing.Size(107, 20);
            this.seSize.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Font Style:";
            // 
            // popupContainerFormato
            // 
            this.popupContainerFormato.Controls.Add(this.lblInfoDecimal);
            this.popupContainerFormato.Controls.Add(this.lblInfoEntero);
            this.popupContainerFormato.Controls.Add(this.lbl_0punto000);
            this.popupContainerFormato.Controls.Add(this.label53);
            this.popupContainerFormato.Controls.Add(this.lbl_0punto00);
            this.popupContainerFormato.Controls.Add(this.label51);
            this.popupContainerFormato.Controls.Add(this.lbl_0punto0);
            this.popupContainerFormato.Controls.Add(this.label49);
            this.popupContainerFormato.Controls.Add(this.label47);
            this.popupContainerFormato.Controls.Add(this.lbl_0);
            this.popupContainerFormato.Controls.Add(this.label45);
            this.popupContainerFormato.Controls.Add(this.lblNumericos);
            this.popupContainerFormato.Controls.Add(this.lblFechaHora);
            this.popupContainerFormato.Controls.Add(this.lblInfoSeparador);
            this.popupContainerFormato.Controls.Add(this.lbl_yyy);
            this.popupContainerFormato.Controls.Add(this.label37);
            this.popupContainerFormato.Controls.Add(this.lbl_yy);
            this.popupContainerFormato.Controls.Add(this.label39);
            this.popupContainerFormato.Controls.Add(this.lbl_y);
            this.popupContainerFormato.Controls.Add(this.label41);
            this.popupContainerFormato.Controls.Add(this.lbl_MMMM);
            this.popupContainerFormato.Controls.Add(this.label29);
            this.popupContainerFormato.Controls.Add(this.lbl_MMM);
            this.popupContainerFormato.Controls.Add(this.label31);
            this.popupContainerFormato.Controls.Add(this.lbl_MM);
            this.popupContainerFormato.Controls.Add(this.label33);
            this.popupContainerFormato.Controls.Add(this.lbl_M);
            this.popupContainerFormato.Controls.Add(this.label35);
            this.popupContainerFormato.Controls.Add(this.lbl_ss);
            this.popupContainerFormato.Controls.Add(this.label25);
            this.popupContainerFormato.Controls.Add(this.lbl_s);
            this.popupContainerFormato.Controls.Add(this.label27);
            this.popupContainerFormato.Controls.Add(this.lbl_m2);
            this.popupContainerFormato.Controls.Add(this.label23);
            this.popupContainerFormato.Controls.Add(this.lbl_m1);
            this.popupContainerFormato.Controls.Add(this.label21);
            this.popupContainerFormato.Controls.Add(this.lbl_H2);
            this.popupContainerFormato.Controls.Add(this.label19);
            this.popupContainerFormato.Controls.Add(this.lbl_H1);
            this.popupContainerFormato.Controls.Add(this.label17);
            this.popupContainerFormato.Controls.Add(this.lbl_hh);
            this.popupContainerFormato.Controls.Add(this.label15);
            this.popupContainerFormato.Controls.Add(this.lbl_h);
            this.popupContainerFormato.Controls.Add(this.label13);
            this.popupContainerFormato.Controls.Add(this.lbl_dddd);
            this.popupContainerFormato.Controls.Add(this.label11);
            this.popupContainerFormato.Controls.Add(this.lbl_ddd);
            this.popupContainerFormato.Controls.Add(this.label9);
            this.popupContainerFormato.Controls.Add(this.lbl_dd);
            this.popupContainerFormato.Controls.Add(this.label7);
            this.popupContainerFormato.Controls.Add(this.lbl_d);
            this.popupContainerFormato.Controls.Add(this.label4);
            this.popupContainerFormato.Location = new System.Drawing.Point(-282, 390);
            this.popupContainerFormato.LookAndFeel.SkinName = "Black";
            this.popupContainerFormato.Name = "popupContainerFormato";
            this.popupContainerFormato.Size = new System.Drawing.Size(484, 494);
            this.popupContainerFormato.TabIndex = 8;
            // 
            // lblInfoDecimal
            // 
            this.lblInfoDecimal.AutoSize = true;
            this.lblInfoDecimal.Location = new System.Drawing.Point(12, 470);
            this.lblInfoDecimal.Name = "lblInfoDecimal";
            this.lblInfoDecimal.Size = new System.Drawing.Size(459, 13);
            this.lblInfoDecimal.TabIndex = 51;
            this.lblInfoDecimal.Text = "Los ceros a la derecha del punto representan el número máximo de dígitos en la pa" +
    "rte decimal.";
            // 
            // lblInfoEntero
            // 
            this.lblInfoEntero.AutoSize = true;
            this.lblInfoEntero.Location = new System.Drawing.Point(12, 453);
            this.lblInfoEntero.Name = "lblInfoEntero";
            this.lblInfoEntero.Size = new System.Drawing.Size(456, 13);
            this.lblInfoEntero.TabIndex = 50;
            this.lblInfoEntero.Text = "Los ceros a la izquierda del punto representan el número mínimo de dígitos en la " +
    "parte entera.";
            // 
            // lbl_0punto000
            // 
            this.lbl_0punto000.AutoSize = true;
            this.lbl_0punto000.Location = new System.Drawing.Point(66, 436);
            this.lbl_0punto000.Name = "lbl_0punto000";
            this.lbl_0punto000.Size = new System.Drawing.Size(291, 13);
            this.lbl_0punto000.TabIndex = 49;
            this.lbl_0punto000.Text = "Númerico de uno o varios dígitos con tres dígitos decimales.";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label53.Location = new System.Drawing.Point(12, 434);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(44, 13);
            this.label53.TabIndex = 48;
            this.label53.Text = "0.000";
            // 
            // lbl_0punto00
            // 
            this.lbl_0punto00.AutoSize = true;
            this.lbl_0punto00.Location = new System.Drawing.Point(66, 419);
            this.lbl_0punto00.Name = "lbl_0punto00";
            this.lbl_0punto00.Size = new System.Drawing.Size(289, 13);
            this.lbl_0punto00.TabIndex = 47;
            this.lbl_0punto00.Text = "Númerico de uno o varios dígitos con dos dígitos decimales.";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label51.Location = new System.Drawing.Point(12, 417);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(36, 13);
            this.label51.TabIndex = 46;
            this.label51.Text = "0.00";
            // 
            // lbl_0punto0
            // 
            this.lbl_0punto0.AutoSize = true;
            this.lbl_0punto0.Location = new System.Drawing.Point(66, 402);
            this.lbl_0punto0.Name = "lbl_0punto0";
            this.lbl_0punto0.Size = new System.Drawing.Size(268, 13);
            this.lbl_0punto0.TabIndex = 45;
            this.lbl_0punto0.Text = "Númerico de uno o varios dígitos con un dígito decimal.";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label49.Location = new System.Drawing.Point(12, 400);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(28, 13);
            this.label49.TabIndex = 44;
            this.label49.Text = "0.0";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label47.Location = new System.Drawing.Point(12, 343);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(25, 13);
            this.label47.TabIndex = 43;
            this.label47.Text = "/ :";
            // 
            // lbl_0
            // 
            this.lbl_0.AutoSize = true;
            this.lbl_0.Location = new System.Drawing.Point(66, 385);
            this.lbl_0.Name = "lbl_0";
            this.lbl_0.Size = new System.Drawing.Size(231, 13);
            this.lbl_0.TabIndex = 42;
            this.lbl_0.Text = "Númerico de uno o varios dígitos sin decimales.";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label45.Location = new System.Drawing.Point(12, 382);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(13, 13);
            this.label45.TabIndex = 41;
            this.label45.Text = "0";
            // 
            // lblNumericos
            // 
            this.lblNumericos.AutoSize = true;
            this.lblNumericos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblNumericos.Location = new System.Drawing.Point(66, 367);
            this.lblNumericos.Name = "lblNumericos";
            this.lblNumericos.Size = new System.Drawing.Size(81, 13);
            this.lblNumericos.TabIndex = 40;
            this.lblNumericos.Text = "NUMÉRICOS";
            // 
            // lblFechaHora
            // 
            this.lblFechaHora.AutoSize = true;
            this.lblFechaHora.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblFechaHora.Location = new System.Drawing.Point(66, 3);
            this.lblFechaHora.Name = "lblFechaHora";
            this.lblFechaHora.Size = new System.Drawing.Size(101, 13);
            this.lblFechaHora.TabIndex = 39;
            this.lblFechaHora.Text = "FECHA / HORA";
            // 
            // lblInfoSeparador
            // 
            this.lblInfoSeparador.AutoSize = true;
            this.lblInfoSeparador.Location = new System.Drawing.Point(66, 345);
            this.lblInfoSeparador.Name = "lblInfoSeparador";
            this.lblInfoSeparador.Size = new System.Drawing.Size(339, 13);
            this.lblInfoSeparador.TabIndex = 38;
            this.lblInfoSeparador.Text = "Como separador de fecha u hora se puede utilizar cualquier caracter.";
            // 
            // lbl_yyy
            // 
            this.lbl_yyy.AutoSize = true;
            this.lbl_yyy.Location = new System.Drawing.Point(66, 192);
            this.lbl_yyy.Name = "lbl_yyy";
            this.lbl_yyy.Size = new System.Drawing.Size(76, 13);
            this.lbl_yyy.TabIndex = 37;
            this.lbl_yyy.Text = "Año completo.";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label37.Location = new System.Drawing.Point(12, 190);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(40, 13);
            this.label37.TabIndex = 36;
            this.label37.Text = "yyyy";
            // 
            // lbl_yy
            // 
            this.lbl_yy.AutoSize = true;
            this.lbl_yy.Location = new System.Drawing.Point(66, 175);
            this.lbl_yy.Name = "lbl_yy";
            this.lbl_yy.Size = new System.Drawing.Size(155, 13);
            this.lbl_yy.TabIndex = 35;
            this.lbl_yy.Text = "Los dos últimos dígitos del año.";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label39.Location = new System.Drawing.Point(12, 173);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(24, 13);
            this.label39.TabIndex = 34;
            this.label39.Text = "yy";
            // 
            // lbl_y
            // 
            this.lbl_y.AutoSize = true;
            this.lbl_y.Location = new System.Drawing.Point(66, 158);
            this.lbl_y.Name = "lbl_y";
            this.lbl_y.Size = new System.Drawing.Size(89, 13);
            this.lbl_y.TabIndex = 33;
            this.lbl_y.Text = "Año de un digito.";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label41.Location = new System.Drawing.Point(12, 156);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(13, 13);
            this.label41.TabIndex = 32;
            this.label41.Text = "y";
            // 
            // lbl_MMMM
            // 
            this.lbl_MMMM.AutoSize = true;
            this.lbl_MMMM.Location = new System.Drawing.Point(66, 141);
            this.lbl_MMMM.Name = "lbl_MMMM";
            this.lbl_MMMM.Size = new System.Drawing.Size(133, 13);
            this.lbl_MMMM.TabIndex = 31;
            this.lbl_MMMM.Text = "Nombre completo del mes.";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label29.Location = new System.Drawing.Point(12, 139);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(52, 13);
            this.label29.TabIndex = 30;
            this.label29.Text = "MMMM";
            // 
            // lbl_MMM
            // 
            this.lbl_MMM.AutoSize = true;
            this.lbl_MMM.Location = new System.Drawing.Point(66, 124);
            this.lbl_MMM.Name = "lbl_MMM";
            this.lbl_MMM.Size = new System.Drawing.Size(198, 13);
            this.lbl_MMM.TabIndex = 29;
            this.lbl_MMM.Text = "Abreviatura de tres caracteres del mes.";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label31.Location = new System.Drawing.Point(12, 122);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(41, 13);
            this.label31.TabIndex = 28;
            this.label31.Text = "MMM";
            // 
            // lbl_MM
            // 
            this.lbl_MM.AutoSize = true;
            this.lbl_MM.Location = new System.Drawing.Point(66, 107);
            this.lbl_MM.Name = "lbl_MM";
            this.lbl_MM.Size = new System.Drawing.Size(156, 13);
            this.lbl_MM.TabIndex = 27;
            this.lbl_MM.Text = "Número del mes de dos dígitos.";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label33.Location = new System.Drawing.Point(12, 105);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(30, 13);
            this.label33.TabIndex = 26;
            this.label33.Text = "MM";
            // 
            // lbl_M
            // 
            this.lbl_M.AutoSize = true;
            this.lbl_M.Location = new System.Drawing.Point(66, 90);
            this.lbl_M.Name = "lbl_M";
            this.lbl_M.Size = new System.Drawing.Size(182, 13);
            this.lbl_M.TabIndex = 25;
            this.lbl_M.Text = "Número del mes de uno o dos dígitos";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label35.Location = new System.Drawing.Point(12, 88);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(19, 13);
            this.label35.TabIndex = 24;
            this.label35.Text = "M";
            // 
            // lbl_ss
            // 
            this.lbl_ss.AutoSize = true;
            this.lbl_ss.Location = new System.Drawing.Point(66, 328);
            this.lbl_ss.Name = "lbl_ss";
            this.lbl_ss.Size = new System.Drawing.Size(122, 13);
            this.lbl_ss.TabIndex = 23;
            this.lbl_ss.Text = "Segundo de dos dígitos.";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label25.Location = new System.Drawing.Point(12, 326);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(22, 13);
            this.label25.TabIndex = 22;
            this.label25.Text = "ss";
            // 
            // lbl_s
            // 
            this.lbl_s.AutoSize = true;
            this.lbl_s.Location = new System.Drawing.Point(66, 311);
            this.lbl_s.Name = "lbl_s";
            this.lbl_s.Size = new System.Drawing.Size(152, 13);
            this.lbl_s.TabIndex = 21;
            this.lbl_s.Text = "Segundo de uno o dos dígitos.";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label27.Location = new System.Drawing.Point(12, 309);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(15, 13);
            this.label27.TabIndex = 20;
            this.label27.Text = "s";
            // 
            // lbl_m2
            // 
            this.lbl_m2.AutoSize = true;
            this.lbl_m2.Location = new System.Drawing.Point(66, 294);
            this.lbl_m2.Name = "lbl_m2";
            this.lbl_m2.Size = new System.Drawing.Size(117, 13);
            this.lbl_m2.TabIndex = 19;
            this.lbl_m2.Text = "Minutos de dos dígitos.";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label23.Location = new System.Drawing.Point(12, 292);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(30, 13);
            this.label23.TabIndex = 18;
            this.label23.Text = "mm";
            // 
            // lbl_m1
            // 
            this.lbl_m1.AutoSize = true;
            this.lbl_m1.Location = new System.Drawing.Point(66, 277);
            this.lbl_m1.Name = "lbl_m1";
            this.lbl_m1.Size = new System.Drawing.Size(142, 13);
            this.lbl_m1.TabIndex = 17;
            this.lbl_m1.Text = "Minuto de uno o dos dígitos.";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label21.Location = new System.Drawing.Point(12, 275);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(19, 13);
            this.label21.TabIndex = 16;
            this.label21.Text = "m";
            // 
            // lbl_H2
            // 
            this.lbl_H2.AutoSize = true;
            this.lbl_H2.Location = new System.Drawing.Point(66, 260);
            this.lbl_H2.Name = "lbl_H2";
            this.lbl_H2.Size = new System.Drawing.Size(219, 13);
            this.lbl_H2.TabIndex = 15;
            this.lbl_H2.Text = "Hora de dos dígitos en formato de 24 horas.";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label19.Location = new System.Drawing.Point(12, 258);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(26, 13);
            this.label19.TabIndex = 14;
            this.label19.Text = "HH";
            // 
            // lbl_H1
            // 
            this.lbl_H1.AutoSize = true;
            this.lbl_H1.Location = new System.Drawing.Point(66, 243);
            this.lbl_H1.Name = "lbl_H1";
            this.lbl_H1.Size = new System.Drawing.Size(249, 13);
            this.lbl_H1.TabIndex = 13;
            this.lbl_H1.Text = "Hora de uno o dos dígitos en formato de 24 horas.";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label17.Location = new System.Drawing.Point(12, 241);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(17, 13);
            this.label17.TabIndex = 12;
            this.label17.Text = "H";
            // 
            // lbl_hh
            // 
            this.lbl_hh.AutoSize = true;
            this.lbl_hh.Location = new System.Drawing.Point(66, 226);
            this.lbl_hh.Name = "lbl_hh";
            this.lbl_hh.Size = new System.Drawing.Size(219, 13);
            this.lbl_hh.TabIndex = 11;
            this.lbl_hh.Text = "Hora de dos dígitos en formato de 12 horas.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label15.Location = new System.Drawing.Point(12, 224);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(24, 13);
            this.label15.TabIndex = 10;
            this.label15.Text = "hh";
            // 
            // lbl_h
            // 
            this.lbl_h.AutoSize = true;
            this.lbl_h.Location = new System.Drawing.Point(66, 209);
            this.lbl_h.Name = "lbl_h";
            this.lbl_h.Size = new System.Drawing.Size(249, 13);
            this.lbl_h.TabIndex = 9;
            this.lbl_h.Text = "Hora de uno o dos dígitos en formato de 12 horas.";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(12, 207);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(13, 13);
            this.label13.TabIndex = 8;
            this.label13.Text = "h";
            // 
            // lbl_dddd
            // 
            this.lbl_dddd.AutoSize = true;
            this.lbl_dddd.Location = new System.Drawing.Point(66, 73);
            this.lbl_dddd.Name = "lbl_dddd";
            this.lbl_dddd.Size = new System.Drawing.Size(194, 13);
            this.lbl_dddd.TabIndex = 7;
            this.lbl_dddd.Text = "Nombre completo del día de la semana.";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(12, 71);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "dddd";
            // 
            // lbl_ddd
            // 
            this.lbl_ddd.AutoSize = true;
            this.lbl_ddd.Location = new System.Drawing.Point(66, 56);
            this.lbl_ddd.Name = "lbl_ddd";
            this.lbl_ddd.Size = new System.Drawing.Size(259, 13);
            this.lbl_ddd.TabIndex = 5;
            this.lbl_ddd.Text = "Abreviatura de tres caracteres del día de la semana.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(12, 54);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "ddd";
            // 
            // lbl_dd
            // 
            this.lbl_dd.AutoSize = true;
            this.lbl_dd.Location = new System.Drawing.Point(66, 39);
            this.lbl_dd.Name = "lbl_dd";
            this.lbl_dd.Size = new System.Drawing.Size(95, 13);
            this.lbl_dd.TabIndex = 3;
            this.lbl_dd.Text = "Día de dos dígitos.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(12, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "dd";
            // 
            // lbl_d
            // 
            this.lbl_d.AutoSize = true;
            this.lbl_d.Location = new System.Drawing.Point(66, 22);
            this.lbl_d.Name = "lbl_d";
            this.lbl_d.Size = new System.Drawing.Size(125, 13);
            this.lbl_d.TabIndex = 1;
            this.lbl_d.Text = "Día de uno o dos dígitos.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(12, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "d";
            // 
            // FrmPrincipal
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 767);
            this.Controls.Add(this.popupContainerFormato);
            this.Controls.Add(this.popupContainerFont);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPrincipal";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Label Designer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.FrmPrincipal_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPrincipal_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrincipal_FormClosing);
            this.LocationChanged += new System.EventHandler(this.FrmPrincipal_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.rowView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riIp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riPuerto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riMaestra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCboModelo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBalanzas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCboImagen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCboArticulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCboIp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riChkRotado180)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riChkTodos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCboIdiomas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuGuardar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riIpPc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlVersion)).EndInit();
            this.pnlVersion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanelBalanzas)).EndInit();
            this.clientPanelBalanzas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            this.clientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitGeneral)).EndInit();
            this.splitGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitControlesDisenio)).EndInit();
            this.splitControlesDisenio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCampos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvCampos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBotones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popCabeceras)).EndInit();
            this.popCabeceras.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popIconos)).EndInit();
            this.popIconos.ResumeLayout(false);
            this.pnlContenedor.ResumeLayout(false);
            this.pnlMargenes.ResumeLayout(false);
            this.pnlFondo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPropiedadesPrevisualizacion)).EndInit();
            this.splitPropiedadesPrevisualizacion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPropiedades)).EndInit();
            this.splitPropiedades.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdElementos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvElementos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLogo)).EndInit();
            this.panelLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerFont)).EndInit();
            this.popupContainerFont.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ilbFont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerFormato)).EndInit();
            this.popupContainerFormato.ResumeLayout(false);
            this.popupContainerFormato.PerformLayout();
            this.ResumeLayout(false);

    }
}
}

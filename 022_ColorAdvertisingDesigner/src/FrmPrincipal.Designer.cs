using ColorAdvertisingDesigner.Traducciones;
namespace ColorAdvertisingDesigner
{
	partial class FrmPrincipal
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrincipal));
			this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.applicationMenu1 = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
			this.btnNuevo = new DevExpress.XtraBars.BarButtonItem();
			this.btnAbrir = new DevExpress.XtraBars.BarButtonItem();
			this.btnGuardar = new DevExpress.XtraBars.BarButtonItem();
			this.popGuardar = new DevExpress.XtraBars.PopupMenu(this.components);
			this.mnuGuardar = new DevExpress.XtraBars.BarButtonItem();
			this.mnuGuardarComo = new DevExpress.XtraBars.BarButtonItem();
			this.btnSalir = new DevExpress.XtraBars.BarButtonItem();
			this.popVersion = new DevExpress.XtraBars.PopupControlContainer(this.components);
			this.lblCoreComsVersion = new DevExpress.XtraEditors.LabelControl();
			this.lblComsVersion = new DevExpress.XtraEditors.LabelControl();
			this.lblVersion = new DevExpress.XtraEditors.LabelControl();
			this.lblNombreAplicacion = new DevExpress.XtraEditors.LabelControl();
			this.btnAumentar = new DevExpress.XtraBars.BarButtonItem();
			this.btnDisminuir = new DevExpress.XtraBars.BarButtonItem();
			this.gallery = new DevExpress.XtraBars.RibbonGalleryBarItem();
			this.btnCheckAll = new DevExpress.XtraBars.BarButtonItem();
			this.btnDesCheckAll = new DevExpress.XtraBars.BarButtonItem();
			this.cboIdioma = new DevExpress.XtraBars.BarEditItem();
			this.riCboIdioma = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.btnLicencia = new DevExpress.XtraBars.BarButtonItem();
			this.chk7 = new DevExpress.XtraBars.BarEditItem();
			this.ricDisplay = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.chk12 = new DevExpress.XtraBars.BarEditItem();
			this.chk15 = new DevExpress.XtraBars.BarEditItem();
			this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.gbxDisplay = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.gbxArchivo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.gbxOpciones = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.gbxMascara = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.gbxIdioma = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.gbxLicencias = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
			this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
			this.dpPropiedades = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			this.lblOrden = new System.Windows.Forms.Label();
			this.pgImagen = new DevExpress.XtraVerticalGrid.PropertyGridControl();
			this.dpBalanzas = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			this.btnEnviarLogos = new DevExpress.XtraEditors.SimpleButton();
			this.btnEnviarSecuencia = new DevExpress.XtraEditors.SimpleButton();
			this.btnEnviarBorradoImagenes = new DevExpress.XtraEditors.SimpleButton();
			this.treeBalanzas = new DevExpress.XtraTreeList.TreeList();
			this.lstImgArbol = new System.Windows.Forms.ImageList(this.components);
			this.flpImagenes = new System.Windows.Forms.FlowLayoutPanel();
			this.flpSecuencia = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlDisenio = new DevExpress.XtraEditors.SplitContainerControl();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popGuardar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popVersion)).BeginInit();
			this.popVersion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.riCboIdioma)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ricDisplay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
			this.panelContainer1.SuspendLayout();
			this.dpPropiedades.SuspendLayout();
			this.dockPanel1_Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pgImagen)).BeginInit();
			this.dpBalanzas.SuspendLayout();
			this.dockPanel2_Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeBalanzas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlDisenio)).BeginInit();
			this.pnlDisenio.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbonControl1
			// 
			this.ribbonControl1.ApplicationButtonDropDownControl = this.applicationMenu1;
			this.ribbonControl1.ApplicationButtonText = null;
			this.ribbonControl1.ApplicationIcon = global::ColorAdvertisingDesigner.Properties.Resources.CDA_40x40;
			this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnAumentar,
            this.btnDisminuir,
            this.gallery,
            this.btnNuevo,
            this.btnAbrir,
            this.btnGuardar,
            this.btnSalir,
            this.mnuGuardar,
            this.mnuGuardarComo,
            this.btnCheckAll,
            this.btnDesCheckAll,
            this.cboIdioma,
            this.btnLicencia,
            this.chk7,
            this.chk12,
            this.chk15});
			this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
			this.ribbonControl1.MaxItemId = 21;
			this.ribbonControl1.Name = "ribbonControl1";
			this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
			this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riCboIdioma,
            this.repositoryItemCheckEdit1,
            this.ricDisplay,
            this.repositoryItemCheckEdit2});
			this.ribbonControl1.SelectedPage = this.ribbonPage1;
			this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages;
			this.ribbonControl1.ShowToolbarCustomizeItem = false;
			this.ribbonControl1.Size = new System.Drawing.Size(1016, 143);
			this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
			this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			// 
			// applicationMenu1
			// 
			this.applicationMenu1.BottomPaneControlContainer = null;
			this.applicationMenu1.ItemLinks.Add(this.btnNuevo);
			this.applicationMenu1.ItemLinks.Add(this.btnAbrir);
			this.applicationMenu1.ItemLinks.Add(this.btnGuardar);
			this.applicationMenu1.ItemLinks.Add(this.btnSalir, true);
			this.applicationMenu1.Name = "applicationMenu1";
			this.applicationMenu1.Ribbon = this.ribbonControl1;
			this.applicationMenu1.RightPaneControlContainer = this.popVersion;
			this.applicationMenu1.RightPaneWidth = 280;
			this.applicationMenu1.ShowRightPane = true;
			// 
			// btnNuevo
			// 
			this.btnNuevo.Caption = "Nuevo";
			this.btnNuevo.Id = 4;
			this.btnNuevo.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.Nuevo1;
			this.btnNuevo.Name = "btnNuevo";
			this.btnNuevo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNuevo_ItemClick);
			// 
			// btnAbrir
			// 
			this.btnAbrir.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnAbrir.Caption = "Abrir";
			this.btnAbrir.Id = 5;
			this.btnAbrir.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.abrir;
			this.btnAbrir.Name = "btnAbrir";
			this.btnAbrir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbrir_ItemClick);
			// 
			// btnGuardar
			// 
			this.btnGuardar.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnGuardar.Caption = "Guardar";
			this.btnGuardar.DropDownControl = this.popGuardar;
			this.btnGuardar.Id = 6;
			this.btnGuardar.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.Guardar;
			this.btnGuardar.Name = "btnGuardar";
			this.btnGuardar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGuardar_ItemClick);
			// 
			// popGuardar
			// 
			this.popGuardar.ItemLinks.Add(this.mnuGuardar);
			this.popGuardar.ItemLinks.Add(this.mnuGuardarComo);
			this.popGuardar.Name = "popGuardar";
			this.popGuardar.Ribbon = this.ribbonControl1;
			// 
			// mnuGuardar
			// 
			this.mnuGuardar.Caption = "Guardar";
			this.mnuGuardar.Glyph = global::ColorAdvertisingDesigner.Properties.Resources.Guardar;
			this.mnuGuardar.Id = 8;
			this.mnuGuardar.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G));
			this.mnuGuardar.Name = "mnuGuardar";
			this.mnuGuardar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuGuardar_ItemClick);
			// 
			// mnuGuardarComo
			// 
			this.mnuGuardarComo.Caption = "Guardar como...";
			this.mnuGuardarComo.Glyph = global::ColorAdvertisingDesigner.Properties.Resources.GuardarComo;
			this.mnuGuardarComo.Id = 9;
			this.mnuGuardarComo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.G));
			this.mnuGuardarComo.Name = "mnuGuardarComo";
			this.mnuGuardarComo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuGuardarComo_ItemClick);
			// 
			// btnSalir
			// 
			this.btnSalir.Caption = "Salir";
			this.btnSalir.Id = 7;
			this.btnSalir.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.Cerrar;
			this.btnSalir.Name = "btnSalir";
			this.btnSalir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSalir_ItemClick);
			// 
			// popVersion
			// 
			this.popVersion.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.popVersion.Controls.Add(this.lblCoreComsVersion);
			this.popVersion.Controls.Add(this.lblComsVersion);
			this.popVersion.Controls.Add(this.lblVersion);
			this.popVersion.Controls.Add(this.lblNombreAplicacion);
			this.popVersion.Location = new System.Drawing.Point(276, 62);
			this.popVersion.Name = "popVersion";
			this.popVersion.Ribbon = this.ribbonControl1;
			this.popVersion.Size = new System.Drawing.Size(278, 165);
			this.popVersion.TabIndex = 6;
			this.popVersion.Visible = false;
			// 
			// lblCoreComsVersion
			// 
			this.lblCoreComsVersion.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCoreComsVersion.Appearance.Options.UseFont = true;
			this.lblCoreComsVersion.Location = new System.Drawing.Point(49, 126);
			this.lblCoreComsVersion.Name = "lblCoreComsVersion";
			this.lblCoreComsVersion.Size = new System.Drawing.Size(155, 18);
			this.lblCoreComsVersion.TabIndex = 4;
			this.lblCoreComsVersion.Text = "Core coms V. 1.0.0.0";
			// 
			// lblComsVersion
			// 
			this.lblComsVersion.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblComsVersion.Appearance.Options.UseFont = true;
			this.lblComsVersion.Location = new System.Drawing.Point(72, 102);
			this.lblComsVersion.Name = "lblComsVersion";
			this.lblComsVersion.Size = new System.Drawing.Size(109, 18);
			this.lblComsVersion.TabIndex = 3;
			this.lblComsVersion.Text = "Coms V. 100-A";
			// 
			// lblVersion
			// 
			this.lblVersion.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVersion.Appearance.Options.UseFont = true;
			this.lblVersion.Location = new System.Drawing.Point(94, 55);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(65, 18);
			this.lblVersion.TabIndex = 2;
			this.lblVersion.Text = "V. 100-A";
			// 
			// lblNombreAplicacion
			// 
			this.lblNombreAplicacion.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombreAplicacion.Appearance.Options.UseFont = true;
			this.lblNombreAplicacion.Location = new System.Drawing.Point(22, 23);
			this.lblNombreAplicacion.Name = "lblNombreAplicacion";
			this.lblNombreAplicacion.Size = new System.Drawing.Size(237, 18);
			this.lblNombreAplicacion.TabIndex = 1;
			this.lblNombreAplicacion.Text = "COLOR DISPLAY ADVERTISING";
			// 
			// btnAumentar
			// 
			this.btnAumentar.Caption = "Aumentar zoom";
			this.btnAumentar.Id = 1;
			this.btnAumentar.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.ZoomAumentar;
			this.btnAumentar.Name = "btnAumentar";
			this.btnAumentar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAumentar_ItemClick);
			// 
			// btnDisminuir
			// 
			this.btnDisminuir.Caption = "Disminuir zoom";
			this.btnDisminuir.Id = 2;
			this.btnDisminuir.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.ZoomDisminuir;
			this.btnDisminuir.Name = "btnDisminuir";
			this.btnDisminuir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDisminuir_ItemClick);
			// 
			// gallery
			// 
			this.gallery.Caption = "ribbonGalleryBarItem1";
			this.gallery.Id = 3;
			this.gallery.Name = "gallery";
			// 
			// btnCheckAll
			// 
			this.btnCheckAll.Caption = "Seleccionar todos";
			this.btnCheckAll.Id = 10;
			this.btnCheckAll.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.chequear;
			this.btnCheckAll.Name = "btnCheckAll";
			this.btnCheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCheckAll_ItemClick);
			// 
			// btnDesCheckAll
			// 
			this.btnDesCheckAll.Caption = "Deseleccionar todos";
			this.btnDesCheckAll.Id = 11;
			this.btnDesCheckAll.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.dechequear;
			this.btnDesCheckAll.Name = "btnDesCheckAll";
			this.btnDesCheckAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDesCheckAll_ItemClick);
			// 
			// cboIdioma
			// 
			this.cboIdioma.Edit = this.riCboIdioma;
			this.cboIdioma.Id = 12;
			this.cboIdioma.Name = "cboIdioma";
			this.cboIdioma.VisibleWhenVertical = true;
			this.cboIdioma.Width = 140;
			// 
			// riCboIdioma
			// 
			this.riCboIdioma.AutoHeight = false;
			this.riCboIdioma.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.riCboIdioma.Name = "riCboIdioma";
			this.riCboIdioma.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.riCboIdioma.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCboIdioma_CustomDisplayText);
			this.riCboIdioma.SelectedValueChanged += new System.EventHandler(this.riCboIdioma_SelectedValueChanged);
			this.riCboIdioma.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCboIdioma_DrawItem);
			// 
			// btnLicencia
			// 
			this.btnLicencia.Caption = "Activar Desactivar";
			this.btnLicencia.Id = 13;
			this.btnLicencia.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.license_large;
			this.btnLicencia.Name = "btnLicencia";
			this.btnLicencia.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLicencia_ItemClick);
			// 
			// chk7
			// 
			this.chk7.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.chk7.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chk7.Appearance.Options.UseFont = true;
			this.chk7.CanOpenEdit = false;
			this.chk7.Caption = "TFT 7\'\'";
			this.chk7.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.chk7.Edit = this.ricDisplay;
			this.chk7.EditValue = false;
			this.chk7.Id = 18;
			this.chk7.Name = "chk7";
			this.chk7.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.chk7_ItemPress);
			// 
			// ricDisplay
			// 
			this.ricDisplay.AllowFocused = false;
			this.ricDisplay.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.ricDisplay.Appearance.Options.UseBackColor = true;
			this.ricDisplay.AutoHeight = false;
			this.ricDisplay.Caption = "";
			this.ricDisplay.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
			this.ricDisplay.Name = "ricDisplay";
			// 
			// chk12
			// 
			this.chk12.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.chk12.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chk12.Appearance.Options.UseFont = true;
			this.chk12.CanOpenEdit = false;
			this.chk12.Caption = "TFT 12\'\'";
			this.chk12.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.chk12.Edit = this.ricDisplay;
			this.chk12.EditValue = false;
			this.chk12.Id = 19;
			this.chk12.Name = "chk12";
			this.chk12.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.chk12_ItemPress);
			// 
			// chk15
			// 
			this.chk15.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.chk15.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.chk15.Appearance.Options.UseFont = true;
			this.chk15.CanOpenEdit = false;
			this.chk15.Caption = "TFT 15\'\'";
			this.chk15.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.chk15.Edit = this.ricDisplay;
			this.chk15.EditValue = true;
			this.chk15.Id = 20;
			this.chk15.Name = "chk15";
			this.chk15.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.chk15_ItemPress);
			// 
			// ribbonPage1
			// 
			this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.gbxDisplay,
            this.gbxArchivo,
            this.gbxOpciones,
            this.gbxMascara,
            this.gbxIdioma,
            this.gbxLicencias});
			this.ribbonPage1.Name = "ribbonPage1";
			this.ribbonPage1.Text = "ribbonPage1";
			// 
			// gbxDisplay
			// 
			this.gbxDisplay.ItemLinks.Add(this.chk15);
			this.gbxDisplay.ItemLinks.Add(this.chk12);
			this.gbxDisplay.ItemLinks.Add(this.chk7);
			this.gbxDisplay.Name = "gbxDisplay";
			this.gbxDisplay.ShowCaptionButton = false;
			this.gbxDisplay.Text = "Display";
			// 
			// gbxArchivo
			// 
			this.gbxArchivo.ItemLinks.Add(this.btnNuevo);
			this.gbxArchivo.ItemLinks.Add(this.btnAbrir);
			this.gbxArchivo.ItemLinks.Add(this.btnGuardar);
			this.gbxArchivo.ItemLinks.Add(this.btnSalir, true);
			this.gbxArchivo.Name = "gbxArchivo";
			this.gbxArchivo.ShowCaptionButton = false;
			this.gbxArchivo.Text = "Archivo";
			// 
			// gbxOpciones
			// 
			this.gbxOpciones.ItemLinks.Add(this.btnAumentar);
			this.gbxOpciones.ItemLinks.Add(this.btnDisminuir);
			this.gbxOpciones.ItemLinks.Add(this.btnCheckAll, true);
			this.gbxOpciones.ItemLinks.Add(this.btnDesCheckAll);
			this.gbxOpciones.Name = "gbxOpciones";
			this.gbxOpciones.ShowCaptionButton = false;
			this.gbxOpciones.Text = "Opciones";
			// 
			// gbxMascara
			// 
			this.gbxMascara.ItemLinks.Add(this.gallery);
			this.gbxMascara.Name = "gbxMascara";
			this.gbxMascara.ShowCaptionButton = false;
			this.gbxMascara.Text = "Mascara";
			// 
			// gbxIdioma
			// 
			this.gbxIdioma.ItemLinks.Add(this.cboIdioma);
			this.gbxIdioma.Name = "gbxIdioma";
			this.gbxIdioma.ShowCaptionButton = false;
			this.gbxIdioma.Text = "Idioma";
			// 
			// gbxLicencias
			// 
			this.gbxLicencias.ItemLinks.Add(this.btnLicencia);
			this.gbxLicencias.Name = "gbxLicencias";
			this.gbxLicencias.ShowCaptionButton = false;
			this.gbxLicencias.Text = "Licencias";
			// 
			// repositoryItemCheckEdit1
			// 
			this.repositoryItemCheckEdit1.AutoHeight = false;
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			// 
			// repositoryItemCheckEdit2
			// 
			this.repositoryItemCheckEdit2.AutoHeight = false;
			this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
			// 
			// dockManager1
			// 
			this.dockManager1.Form = this;
			this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer1});
			this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
			// 
			// panelContainer1
			// 
			this.panelContainer1.Controls.Add(this.dpPropiedades);
			this.panelContainer1.Controls.Add(this.dpBalanzas);
			this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
			this.panelContainer1.ID = new System.Guid("713166a6-5ee2-4e49-8e48-79e5d67732dc");
			this.panelContainer1.Location = new System.Drawing.Point(756, 143);
			this.panelContainer1.Name = "panelContainer1";
			this.panelContainer1.OriginalSize = new System.Drawing.Size(260, 200);
			this.panelContainer1.Size = new System.Drawing.Size(260, 621);
			this.panelContainer1.Text = "panelContainer1";
			// 
			// dpPropiedades
			// 
			this.dpPropiedades.Controls.Add(this.dockPanel1_Container);
			this.dpPropiedades.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dpPropiedades.FloatVertical = true;
			this.dpPropiedades.ID = new System.Guid("032d5d03-4ab4-4050-bbb9-40e36bbadc92");
			this.dpPropiedades.Location = new System.Drawing.Point(0, 0);
			this.dpPropiedades.Name = "dpPropiedades";
			this.dpPropiedades.Options.ShowCloseButton = false;
			this.dpPropiedades.OriginalSize = new System.Drawing.Size(260, 218);
			this.dpPropiedades.Size = new System.Drawing.Size(260, 109);
			this.dpPropiedades.Text = "Propiedades";
			// 
			// dockPanel1_Container
			// 
			this.dockPanel1_Container.Controls.Add(this.lblOrden);
			this.dockPanel1_Container.Controls.Add(this.pgImagen);
			this.dockPanel1_Container.Location = new System.Drawing.Point(3, 25);
			this.dockPanel1_Container.Name = "dockPanel1_Container";
			this.dockPanel1_Container.Size = new System.Drawing.Size(254, 81);
			this.dockPanel1_Container.TabIndex = 0;
			// 
			// lblOrden
			// 
			this.lblOrden.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblOrden.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblOrden.Location = new System.Drawing.Point(14, 0);
			this.lblOrden.Name = "lblOrden";
			this.lblOrden.Size = new System.Drawing.Size(240, 17);
			this.lblOrden.TabIndex = 1;
			this.lblOrden.Text = "Orden:";
			this.lblOrden.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pgImagen
			// 
			this.pgImagen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pgImagen.AutoGenerateRows = true;
			this.pgImagen.Location = new System.Drawing.Point(0, 20);
			this.pgImagen.Name = "pgImagen";
			this.pgImagen.OptionsBehavior.AllowDynamicRowLoading = false;
			this.pgImagen.OptionsBehavior.UseDefaultEditorsCollection = false;
			this.pgImagen.OptionsView.ShowRootCategories = false;
			this.pgImagen.Size = new System.Drawing.Size(254, 61);
			this.pgImagen.TabIndex = 0;
			this.pgImagen.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.pgImagen_CellValueChanged);
			this.pgImagen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pgImagen_MouseMove);
			this.pgImagen.CustomDrawRowHeaderCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventHandler(this.pgImagen_CustomDrawRowHeaderCell);
			// 
			// dpBalanzas
			// 
			this.dpBalanzas.Controls.Add(this.dockPanel2_Container);
			this.dpBalanzas.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dpBalanzas.ID = new System.Guid("e95256e6-f7bc-4150-8bb5-4ceff65d0efe");
			this.dpBalanzas.Location = new System.Drawing.Point(0, 109);
			this.dpBalanzas.Name = "dpBalanzas";
			this.dpBalanzas.Options.ShowCloseButton = false;
			this.dpBalanzas.OriginalSize = new System.Drawing.Size(200, 200);
			this.dpBalanzas.Size = new System.Drawing.Size(260, 512);
			this.dpBalanzas.Text = "Red de balanzas";
			// 
			// dockPanel2_Container
			// 
			this.dockPanel2_Container.Controls.Add(this.btnEnviarLogos);
			this.dockPanel2_Container.Controls.Add(this.btnEnviarSecuencia);
			this.dockPanel2_Container.Controls.Add(this.btnEnviarBorradoImagenes);
			this.dockPanel2_Container.Controls.Add(this.treeBalanzas);
			this.dockPanel2_Container.Location = new System.Drawing.Point(3, 25);
			this.dockPanel2_Container.Name = "dockPanel2_Container";
			this.dockPanel2_Container.Size = new System.Drawing.Size(254, 484);
			this.dockPanel2_Container.TabIndex = 0;
			// 
			// btnEnviarLogos
			// 
			this.btnEnviarLogos.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEnviarLogos.Appearance.Options.UseFont = true;
			this.btnEnviarLogos.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnEnviarLogos.Image = global::ColorAdvertisingDesigner.Properties.Resources.enviar;
			this.btnEnviarLogos.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.btnEnviarLogos.Location = new System.Drawing.Point(0, 394);
			this.btnEnviarLogos.Name = "btnEnviarLogos";
			this.btnEnviarLogos.Size = new System.Drawing.Size(254, 30);
			this.btnEnviarLogos.TabIndex = 3;
			this.btnEnviarLogos.Text = "Enviar imagenes";
			this.btnEnviarLogos.Click += new System.EventHandler(this.btnEnviarImagenes_Click);
			// 
			// btnEnviarSecuencia
			// 
			this.btnEnviarSecuencia.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEnviarSecuencia.Appearance.Options.UseFont = true;
			this.btnEnviarSecuencia.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnEnviarSecuencia.Image = global::ColorAdvertisingDesigner.Properties.Resources.enviar;
			this.btnEnviarSecuencia.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.btnEnviarSecuencia.Location = new System.Drawing.Point(0, 424);
			this.btnEnviarSecuencia.Name = "btnEnviarSecuencia";
			this.btnEnviarSecuencia.Size = new System.Drawing.Size(254, 30);
			this.btnEnviarSecuencia.TabIndex = 9;
			this.btnEnviarSecuencia.Text = "Enviar secuencia";
			this.btnEnviarSecuencia.Click += new System.EventHandler(this.btnEnviarSecuencia_Click);
			// 
			// btnEnviarBorradoImagenes
			// 
			this.btnEnviarBorradoImagenes.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEnviarBorradoImagenes.Appearance.Options.UseFont = true;
			this.btnEnviarBorradoImagenes.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnEnviarBorradoImagenes.Image = global::ColorAdvertisingDesigner.Properties.Resources.enviar;
			this.btnEnviarBorradoImagenes.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.btnEnviarBorradoImagenes.Location = new System.Drawing.Point(0, 454);
			this.btnEnviarBorradoImagenes.Name = "btnEnviarBorradoImagenes";
			this.btnEnviarBorradoImagenes.Size = new System.Drawing.Size(254, 30);
			this.btnEnviarBorradoImagenes.TabIndex = 9;
			this.btnEnviarBorradoImagenes.Text = "Enviar borrado imágenes";
			this.btnEnviarBorradoImagenes.Click += new System.EventHandler(this.btnEnviarBorradoImagenes_Click);
			// 
			// treeBalanzas
			// 
			this.treeBalanzas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeBalanzas.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
			this.treeBalanzas.Appearance.Empty.Options.UseBackColor = true;
			this.treeBalanzas.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
			this.treeBalanzas.Appearance.Row.Options.UseBackColor = true;
			this.treeBalanzas.Appearance.SelectedRow.BackColor = System.Drawing.Color.Transparent;
			this.treeBalanzas.Appearance.SelectedRow.Options.UseBackColor = true;
			this.treeBalanzas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.treeBalanzas.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.treeBalanzas.Location = new System.Drawing.Point(0, 0);
			this.treeBalanzas.Name = "treeBalanzas";
			this.treeBalanzas.OptionsBehavior.Editable = false;
			this.treeBalanzas.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.treeBalanzas.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.treeBalanzas.OptionsView.ShowCheckBoxes = true;
			this.treeBalanzas.OptionsView.ShowColumns = false;
			this.treeBalanzas.OptionsView.ShowHorzLines = false;
			this.treeBalanzas.OptionsView.ShowIndicator = false;
			this.treeBalanzas.OptionsView.ShowVertLines = false;
			this.treeBalanzas.RowHeight = 24;
			this.treeBalanzas.Size = new System.Drawing.Size(254, 418);
			this.treeBalanzas.TabIndex = 4;
			this.treeBalanzas.TreeLevelWidth = 27;
			this.treeBalanzas.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeBalanzas_AfterCheckNode);
			// 
			// lstImgArbol
			// 
			this.lstImgArbol.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstImgArbol.ImageStream")));
			this.lstImgArbol.TransparentColor = System.Drawing.Color.Transparent;
			this.lstImgArbol.Images.SetKeyName(0, "TIENDA2_24x24-32.png");
			this.lstImgArbol.Images.SetKeyName(1, "BALANZA GIRADA_24x24-32.png");
			// 
			// flpImagenes
			// 
			this.flpImagenes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flpImagenes.AutoSize = true;
			this.flpImagenes.Location = new System.Drawing.Point(3, 3);
			this.flpImagenes.Name = "flpImagenes";
			this.flpImagenes.Size = new System.Drawing.Size(745, 137);
			this.flpImagenes.TabIndex = 0;
			// 
			// flpSecuencia
			// 
			this.flpSecuencia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flpSecuencia.AutoSize = true;
			this.flpSecuencia.Location = new System.Drawing.Point(3, 3);
			this.flpSecuencia.Name = "flpSecuencia";
			this.flpSecuencia.Size = new System.Drawing.Size(745, 169);
			this.flpSecuencia.TabIndex = 2;
			// 
			// pnlDisenio
			// 
			this.pnlDisenio.CaptionLocation = DevExpress.Utils.Locations.Top;
			this.pnlDisenio.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDisenio.Horizontal = false;
			this.pnlDisenio.Location = new System.Drawing.Point(0, 143);
			this.pnlDisenio.Name = "pnlDisenio";
			// 
			// pnlDisenio.Panel1
			// 
			this.pnlDisenio.Panel1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlDisenio.Panel1.AppearanceCaption.Options.UseFont = true;
			this.pnlDisenio.Panel1.AutoScroll = true;
			this.pnlDisenio.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.pnlDisenio.Panel1.Controls.Add(this.popVersion);
			this.pnlDisenio.Panel1.Controls.Add(this.flpImagenes);
			this.pnlDisenio.Panel1.ShowCaption = true;
			this.pnlDisenio.Panel1.Text = "Imagenes de la base de datos";
			// 
			// pnlDisenio.Panel2
			// 
			this.pnlDisenio.Panel2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlDisenio.Panel2.AppearanceCaption.Options.UseFont = true;
			this.pnlDisenio.Panel2.AutoScroll = true;
			this.pnlDisenio.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.pnlDisenio.Panel2.Controls.Add(this.flpSecuencia);
			this.pnlDisenio.Panel2.ShowCaption = true;
			this.pnlDisenio.Panel2.Text = "Secuencia";
			this.pnlDisenio.Size = new System.Drawing.Size(756, 621);
			this.pnlDisenio.SplitterPosition = 313;
			this.pnlDisenio.TabIndex = 6;
			this.pnlDisenio.Text = "splitContainerControl1";
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.SkinName = "Darkroom";
			// 
			// ribbonPageGroup1
			// 
			this.ribbonPageGroup1.ItemLinks.Add(this.btnLicencia);
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			this.ribbonPageGroup1.ShowCaptionButton = false;
			this.ribbonPageGroup1.Text = "Licencias";
			// 
			// ribbonPageGroup2
			// 
			this.ribbonPageGroup2.ItemLinks.Add(this.btnLicencia);
			this.ribbonPageGroup2.Name = "ribbonPageGroup2";
			this.ribbonPageGroup2.ShowCaptionButton = false;
			this.ribbonPageGroup2.Text = "Licencias";
			// 
			// popupMenu1
			// 
			this.popupMenu1.Name = "popupMenu1";
			this.popupMenu1.Ribbon = this.ribbonControl1;
			// 
			// FrmPrincipal
			// 
			this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1016, 764);
			this.Controls.Add(this.pnlDisenio);
			this.Controls.Add(this.panelContainer1);
			this.Controls.Add(this.ribbonControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmPrincipal";
			this.Opacity = 0D;
			this.Ribbon = this.ribbonControl1;
			this.Text = "Form1";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Shown += new System.EventHandler(this.FrmPrincipal_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrincipal_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popGuardar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popVersion)).EndInit();
			this.popVersion.ResumeLayout(false);
			this.popVersion.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.riCboIdioma)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ricDisplay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
			this.panelContainer1.ResumeLayout(false);
			this.dpPropiedades.ResumeLayout(false);
			this.dockPanel1_Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pgImagen)).EndInit();
			this.dpBalanzas.ResumeLayout(false);
			this.dockPanel2_Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeBalanzas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlDisenio)).EndInit();
			this.pnlDisenio.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxArchivo;
        private DevExpress.XtraBars.BarButtonItem btnAumentar;
        private DevExpress.XtraBars.BarButtonItem btnDisminuir;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxOpciones;
		private DevExpress.XtraBars.Docking.DockManager dockManager1;
		private System.Windows.Forms.FlowLayoutPanel flpSecuencia;
		private System.Windows.Forms.FlowLayoutPanel flpImagenes;
		private DevExpress.XtraBars.Docking.DockPanel dpBalanzas;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
		private DevExpress.XtraTreeList.TreeList treeBalanzas;
		private System.Windows.Forms.ImageList lstImgArbol;
		private DevExpress.XtraEditors.SimpleButton btnEnviarLogos;
		private DevExpress.XtraEditors.SplitContainerControl pnlDisenio;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private DevExpress.XtraBars.RibbonGalleryBarItem gallery;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxMascara;
		private DevExpress.XtraBars.BarButtonItem btnNuevo;
		private DevExpress.XtraBars.BarButtonItem btnAbrir;
		private DevExpress.XtraBars.BarButtonItem btnGuardar;
		private DevExpress.XtraBars.BarButtonItem btnSalir;
		private DevExpress.XtraBars.PopupMenu popGuardar;
		private DevExpress.XtraBars.BarButtonItem mnuGuardar;
		private DevExpress.XtraBars.BarButtonItem mnuGuardarComo;
		private DevExpress.XtraEditors.SimpleButton btnEnviarSecuencia;
		private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu1;
		private DevExpress.XtraBars.PopupControlContainer popVersion;
		private DevExpress.XtraEditors.LabelControl lblCoreComsVersion;
		private DevExpress.XtraEditors.LabelControl lblComsVersion;
		private DevExpress.XtraEditors.LabelControl lblVersion;
		private DevExpress.XtraEditors.LabelControl lblNombreAplicacion;
		private DevExpress.XtraBars.BarButtonItem btnCheckAll;
		private DevExpress.XtraBars.BarButtonItem btnDesCheckAll;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxIdioma;
		private DevExpress.XtraBars.BarEditItem cboIdioma;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riCboIdioma;
		private DevExpress.XtraBars.BarButtonItem btnLicencia;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxLicencias;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxDisplay;
		private DevExpress.XtraBars.PopupMenu popupMenu1;
		private DevExpress.XtraBars.BarEditItem chk7;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraBars.BarEditItem chk12;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ricDisplay;
		private DevExpress.XtraBars.BarEditItem chk15;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
		private DevExpress.XtraBars.Docking.DockPanel dpPropiedades;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
		private DevExpress.XtraVerticalGrid.PropertyGridControl pgImagen;
		private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
		private System.Windows.Forms.Label lblOrden;
		private DevExpress.XtraEditors.SimpleButton btnEnviarBorradoImagenes;
	}
}

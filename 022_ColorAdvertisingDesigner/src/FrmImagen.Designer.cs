namespace ColorAdvertisingDesigner
{
   partial class FrmImagen
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
         this.btnNuevo = new DevExpress.XtraBars.BarButtonItem();
         this.popNuevo = new DevExpress.XtraBars.PopupMenu(this.components);
         this.mnuNuevo = new DevExpress.XtraBars.BarButtonItem();
         this.mnuNuevoAsistente = new DevExpress.XtraBars.BarButtonItem();
         this.btnAbrir = new DevExpress.XtraBars.BarButtonItem();
         this.btnGuardar = new DevExpress.XtraBars.BarButtonItem();
         this.popGuardar = new DevExpress.XtraBars.PopupMenu(this.components);
         this.mnuGuardar = new DevExpress.XtraBars.BarButtonItem();
         this.mnuGuardarComo = new DevExpress.XtraBars.BarButtonItem();
         this.btnTextoLibre = new DevExpress.XtraBars.BarButtonItem();
         this.btnImagen = new DevExpress.XtraBars.BarButtonItem();
         this.btnCampo = new DevExpress.XtraBars.BarButtonItem();
         this.btnWebCam = new DevExpress.XtraBars.BarButtonItem();
         this.btnBorrar = new DevExpress.XtraBars.BarButtonItem();
         this.btnSeleccionarTodo = new DevExpress.XtraBars.BarButtonItem();
         this.btnGuardarImagen = new DevExpress.XtraBars.BarButtonItem();
         this.chkAumento = new DevExpress.XtraBars.BarCheckItem();
         this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
         this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
         this.lblDisplay = new DevExpress.XtraBars.BarStaticItem();
         this.lblResolucion = new DevExpress.XtraBars.BarStaticItem();
         this.chkDisplayD900 = new DevExpress.XtraBars.BarEditItem();
         this.riChkDisplayD900 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
         this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
         this.rpgDisplay = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
         this.rpgArchivo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
         this.rpgControles = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
         this.rpgOpciones = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
         this.rpgImagen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
         this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
         this.cpArticulos = new DevExpress.XtraBars.Docking.DockPanel();
         this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
         this.grdArticulos = new DevExpress.XtraGrid.GridControl();
         this.grvArticulos = new DevExpress.XtraGrid.Views.Grid.GridView();
         this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
         this.cpPropiedades = new DevExpress.XtraBars.Docking.DockPanel();
         this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
         this.pgcPropiedades = new DevExpress.XtraVerticalGrid.PropertyGridControl();
         this.cpImagenesFondo = new DevExpress.XtraBars.Docking.DockPanel();
         this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
         this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
         this.flpFondos = new System.Windows.Forms.FlowLayoutPanel();
         this.pnlContenedorPrincipal = new DevExpress.XtraEditors.PanelControl();
         this.pnlDial = new DevExpress.XtraEditors.PanelControl();
         this.pnlDisplay = new ColorAdvertisingDesigner.Controls.PanelDisenio();
         ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.popNuevo)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.popGuardar)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.riChkDisplayD900)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
         this.cpArticulos.SuspendLayout();
         this.dockPanel1_Container.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.grdArticulos)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.grvArticulos)).BeginInit();
         this.panelContainer1.SuspendLayout();
         this.cpPropiedades.SuspendLayout();
         this.dockPanel2_Container.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pgcPropiedades)).BeginInit();
         this.cpImagenesFondo.SuspendLayout();
         this.controlContainer1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
         this.panelControl1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pnlContenedorPrincipal)).BeginInit();
         this.pnlContenedorPrincipal.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pnlDial)).BeginInit();
         this.pnlDial.SuspendLayout();
         this.SuspendLayout();
         // 
         // ribbonControl1
         // 
         this.ribbonControl1.ApplicationButtonText = null;
         this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNuevo,
            this.btnAbrir,
            this.mnuNuevo,
            this.mnuNuevoAsistente,
            this.btnGuardar,
            this.btnTextoLibre,
            this.btnImagen,
            this.btnCampo,
            this.btnWebCam,
            this.mnuGuardar,
            this.mnuGuardarComo,
            this.btnBorrar,
            this.btnSeleccionarTodo,
            this.btnGuardarImagen,
            this.chkAumento,
            this.barEditItem1,
            this.lblDisplay,
            this.lblResolucion,
            this.chkDisplayD900});
         this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
         this.ribbonControl1.MaxItemId = 29;
         this.ribbonControl1.Name = "ribbonControl1";
         this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
         this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRadioGroup1,
            this.riChkDisplayD900});
         this.ribbonControl1.SelectedPage = this.ribbonPage1;
         this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
         this.ribbonControl1.Size = new System.Drawing.Size(1018, 95);
         this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
         // 
         // btnNuevo
         // 
         this.btnNuevo.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
         this.btnNuevo.Caption = "Nuevo";
         this.btnNuevo.DropDownControl = this.popNuevo;
         this.btnNuevo.Id = 2;
         this.btnNuevo.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.Nuevo;
         this.btnNuevo.Name = "btnNuevo";
         this.btnNuevo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNuevo_ItemClick);
         // 
         // popNuevo
         // 
         this.popNuevo.ItemLinks.Add(this.mnuNuevo);
         this.popNuevo.ItemLinks.Add(this.mnuNuevoAsistente);
         this.popNuevo.Name = "popNuevo";
         this.popNuevo.Ribbon = this.ribbonControl1;
         // 
         // mnuNuevo
         // 
         this.mnuNuevo.Caption = "Nuevo";
         this.mnuNuevo.Glyph = global::ColorAdvertisingDesigner.Properties.Resources.Nuevo;
         this.mnuNuevo.Id = 4;
         this.mnuNuevo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
         this.mnuNuevo.Name = "mnuNuevo";
         this.mnuNuevo.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
         this.mnuNuevo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuNuevo_ItemClick);
         // 
         // mnuNuevoAsistente
         // 
         this.mnuNuevoAsistente.Caption = "Asistente";
         this.mnuNuevoAsistente.Glyph = global::ColorAdvertisingDesigner.Properties.Resources.NuevoConAsistente;
         this.mnuNuevoAsistente.Id = 5;
         this.mnuNuevoAsistente.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.N)));
         this.mnuNuevoAsistente.Name = "mnuNuevoAsistente";
         this.mnuNuevoAsistente.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
         this.mnuNuevoAsistente.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuNuevoAsistente_ItemClick);
         // 
         // btnAbrir
         // 
         this.btnAbrir.Caption = "Abrir";
         this.btnAbrir.Id = 3;
         this.btnAbrir.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.abrir;
         this.btnAbrir.Name = "btnAbrir";
         this.btnAbrir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbrir_ItemClick);
         // 
         // btnGuardar
         // 
         this.btnGuardar.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
         this.btnGuardar.Caption = "Guardar plantilla";
         this.btnGuardar.DropDownControl = this.popGuardar;
         this.btnGuardar.Id = 7;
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
         this.mnuGuardar.Id = 12;
         this.mnuGuardar.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G));
         this.mnuGuardar.Name = "mnuGuardar";
         this.mnuGuardar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuGuardar_ItemClick);
         // 
         // mnuGuardarComo
         // 
         this.mnuGuardarComo.Caption = "Guardar como...";
         this.mnuGuardarComo.Glyph = global::ColorAdvertisingDesigner.Properties.Resources.GuardarComo;
         this.mnuGuardarComo.Id = 13;
         this.mnuGuardarComo.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.G)));
         this.mnuGuardarComo.Name = "mnuGuardarComo";
         this.mnuGuardarComo.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
         this.mnuGuardarComo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuGuardarComo_ItemClick);
         // 
         // btnTextoLibre
         // 
         this.btnTextoLibre.Caption = "Texto libre";
         this.btnTextoLibre.Id = 8;
         this.btnTextoLibre.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.add_texto;
         this.btnTextoLibre.Name = "btnTextoLibre";
         this.btnTextoLibre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTextoLibre_ItemClick);
         // 
         // btnImagen
         // 
         this.btnImagen.Caption = "Imagen";
         this.btnImagen.Id = 9;
         this.btnImagen.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.add_logo;
         this.btnImagen.Name = "btnImagen";
         this.btnImagen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImagen_ItemClick);
         // 
         // btnCampo
         // 
         this.btnCampo.Caption = "Campo";
         this.btnCampo.Id = 10;
         this.btnCampo.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.add_campo;
         this.btnCampo.Name = "btnCampo";
         this.btnCampo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCampo_ItemClick);
         // 
         // btnWebCam
         // 
         this.btnWebCam.Caption = "Tomar foto";
         this.btnWebCam.Id = 11;
         this.btnWebCam.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.Webcam_32x32;
         this.btnWebCam.Name = "btnWebCam";
         this.btnWebCam.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWebCam_ItemClick);
         // 
         // btnBorrar
         // 
         this.btnBorrar.Caption = "Eliminar";
         this.btnBorrar.Id = 14;
         this.btnBorrar.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
         this.btnBorrar.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.eliminar;
         this.btnBorrar.Name = "btnBorrar";
         this.btnBorrar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBorrar_ItemClick);
         // 
         // btnSeleccionarTodo
         // 
         this.btnSeleccionarTodo.Caption = "Seleccionar todo";
         this.btnSeleccionarTodo.Id = 15;
         this.btnSeleccionarTodo.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.seleccionar_todo;
         this.btnSeleccionarTodo.Name = "btnSeleccionarTodo";
         this.btnSeleccionarTodo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSeleccionarTodo_ItemClick);
         // 
         // btnGuardarImagen
         // 
         this.btnGuardarImagen.Caption = "Guardar imagen";
         this.btnGuardarImagen.Id = 16;
         this.btnGuardarImagen.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.Guardar_Imagen;
         this.btnGuardarImagen.LargeWidth = 80;
         this.btnGuardarImagen.Name = "btnGuardarImagen";
         this.btnGuardarImagen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGuardarImagen_ItemClick);
         // 
         // chkAumento
         // 
         this.chkAumento.Caption = "Zoom";
         this.chkAumento.Id = 18;
         this.chkAumento.LargeGlyph = global::ColorAdvertisingDesigner.Properties.Resources.zoom;
         this.chkAumento.Name = "chkAumento";
         this.chkAumento.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkAumento_CheckedChanged);
         // 
         // barEditItem1
         // 
         this.barEditItem1.Caption = "barEditItem1";
         this.barEditItem1.Edit = this.repositoryItemRadioGroup1;
         this.barEditItem1.Id = 22;
         this.barEditItem1.Name = "barEditItem1";
         // 
         // repositoryItemRadioGroup1
         // 
         this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
         // 
         // lblDisplay
         // 
         this.lblDisplay.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblDisplay.Appearance.Options.UseFont = true;
         this.lblDisplay.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
         this.lblDisplay.Caption = "TFT 7\'\'";
         this.lblDisplay.Id = 24;
         this.lblDisplay.Name = "lblDisplay";
         this.lblDisplay.TextAlignment = System.Drawing.StringAlignment.Center;
         this.lblDisplay.Width = 80;
         // 
         // lblResolucion
         // 
         this.lblResolucion.Caption = "1024 x 768";
         this.lblResolucion.Id = 25;
         this.lblResolucion.Name = "lblResolucion";
         this.lblResolucion.TextAlignment = System.Drawing.StringAlignment.Center;
         this.lblResolucion.Width = 80;
         // 
         // chkDisplayD900
         // 
         this.chkDisplayD900.Edit = this.riChkDisplayD900;
         this.chkDisplayD900.EditValue = false;
         this.chkDisplayD900.Id = 27;
         this.chkDisplayD900.Name = "chkDisplayD900";
         this.chkDisplayD900.Width = 90;
         // 
         // riChkDisplayD900
         // 
         this.riChkDisplayD900.AllowFocused = false;
         this.riChkDisplayD900.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.riChkDisplayD900.Appearance.Options.UseBackColor = true;
         this.riChkDisplayD900.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
         this.riChkDisplayD900.AppearanceDisabled.Options.UseBackColor = true;
         this.riChkDisplayD900.AppearanceFocused.BackColor = System.Drawing.Color.Transparent;
         this.riChkDisplayD900.AppearanceFocused.Options.UseBackColor = true;
         this.riChkDisplayD900.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
         this.riChkDisplayD900.AppearanceReadOnly.Options.UseBackColor = true;
         this.riChkDisplayD900.Caption = "Display D900";
         this.riChkDisplayD900.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.riChkDisplayD900.Name = "riChkDisplayD900";
         this.riChkDisplayD900.CheckedChanged += new System.EventHandler(this.riChkDisplayD900_CheckedChanged);
         // 
         // ribbonPage1
         // 
         this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgDisplay,
            this.rpgArchivo,
            this.rpgControles,
            this.rpgOpciones,
            this.rpgImagen});
         this.ribbonPage1.Name = "ribbonPage1";
         this.ribbonPage1.Text = "ribbonPage1";
         // 
         // rpgDisplay
         // 
         this.rpgDisplay.ItemLinks.Add(this.lblDisplay);
         this.rpgDisplay.ItemLinks.Add(this.lblResolucion);
         this.rpgDisplay.Name = "rpgDisplay";
         this.rpgDisplay.ShowCaptionButton = false;
         this.rpgDisplay.Text = "Display";
         // 
         // rpgArchivo
         // 
         this.rpgArchivo.ItemLinks.Add(this.btnNuevo);
         this.rpgArchivo.ItemLinks.Add(this.btnAbrir);
         this.rpgArchivo.ItemLinks.Add(this.btnGuardar);
         this.rpgArchivo.Name = "rpgArchivo";
         this.rpgArchivo.ShowCaptionButton = false;
         this.rpgArchivo.Text = "Archivo";
         // 
         // rpgControles
         // 
         this.rpgControles.ItemLinks.Add(this.btnTextoLibre);
         this.rpgControles.ItemLinks.Add(this.btnImagen);
         this.rpgControles.ItemLinks.Add(this.btnCampo);
         this.rpgControles.ItemLinks.Add(this.btnSeleccionarTodo, true);
         this.rpgControles.ItemLinks.Add(this.btnBorrar);
         this.rpgControles.ItemLinks.Add(this.btnWebCam, true);
         this.rpgControles.Name = "rpgControles";
         this.rpgControles.ShowCaptionButton = false;
         this.rpgControles.Text = "Herramientas";
         // 
         // rpgOpciones
         // 
         this.rpgOpciones.ItemLinks.Add(this.chkAumento);
         this.rpgOpciones.ItemLinks.Add(this.chkDisplayD900, true);
         this.rpgOpciones.Name = "rpgOpciones";
         this.rpgOpciones.ShowCaptionButton = false;
         this.rpgOpciones.Text = "Opciones";
         // 
         // rpgImagen
         // 
         this.rpgImagen.ItemLinks.Add(this.btnGuardarImagen);
         this.rpgImagen.Name = "rpgImagen";
         this.rpgImagen.ShowCaptionButton = false;
         this.rpgImagen.Text = "Imagen";
         // 
         // dockManager1
         // 
         this.dockManager1.Form = this;
         this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.cpArticulos,
            this.panelContainer1});
         this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
         // 
         // cpArticulos
         // 
         this.cpArticulos.Controls.Add(this.dockPanel1_Container);
         this.cpArticulos.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
         this.cpArticulos.FloatVertical = true;
         this.cpArticulos.ID = new System.Guid("96e8ef4b-8d46-4b21-a415-823051898d7c");
         this.cpArticulos.Location = new System.Drawing.Point(0, 544);
         this.cpArticulos.Name = "cpArticulos";
         this.cpArticulos.Options.AllowFloating = false;
         this.cpArticulos.Options.FloatOnDblClick = false;
         this.cpArticulos.Options.ShowAutoHideButton = false;
         this.cpArticulos.Options.ShowCloseButton = false;
         this.cpArticulos.OriginalSize = new System.Drawing.Size(200, 200);
         this.cpArticulos.Size = new System.Drawing.Size(1018, 200);
         this.cpArticulos.Text = "Articulos";
         // 
         // dockPanel1_Container
         // 
         this.dockPanel1_Container.Controls.Add(this.grdArticulos);
         this.dockPanel1_Container.Location = new System.Drawing.Point(3, 25);
         this.dockPanel1_Container.Name = "dockPanel1_Container";
         this.dockPanel1_Container.Size = new System.Drawing.Size(1012, 172);
         this.dockPanel1_Container.TabIndex = 0;
         // 
         // grdArticulos
         // 
         this.grdArticulos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.grdArticulos.Location = new System.Drawing.Point(0, 0);
         this.grdArticulos.MainView = this.grvArticulos;
         this.grdArticulos.MenuManager = this.ribbonControl1;
         this.grdArticulos.Name = "grdArticulos";
         this.grdArticulos.Size = new System.Drawing.Size(1012, 172);
         this.grdArticulos.TabIndex = 0;
         this.grdArticulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvArticulos});
         // 
         // grvArticulos
         // 
         this.grvArticulos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.grvArticulos.GridControl = this.grdArticulos;
         this.grvArticulos.Name = "grvArticulos";
         this.grvArticulos.OptionsBehavior.Editable = false;
         this.grvArticulos.OptionsCustomization.AllowColumnMoving = false;
         this.grvArticulos.OptionsCustomization.AllowQuickHideColumns = false;
         this.grvArticulos.OptionsCustomization.AllowRowSizing = true;
         this.grvArticulos.OptionsMenu.EnableColumnMenu = false;
         this.grvArticulos.OptionsMenu.EnableFooterMenu = false;
         this.grvArticulos.OptionsMenu.EnableGroupPanelMenu = false;
         this.grvArticulos.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
         this.grvArticulos.OptionsMenu.ShowGroupSortSummaryItems = false;
         this.grvArticulos.OptionsSelection.EnableAppearanceFocusedCell = false;
         this.grvArticulos.OptionsView.ShowGroupPanel = false;
         this.grvArticulos.RowHeight = 24;
         this.grvArticulos.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvArticulos_FocusedRowChanged);
         this.grvArticulos.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grvArticulos_MouseMove);
         this.grvArticulos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grvArticulos_MouseDown);
         // 
         // panelContainer1
         // 
         this.panelContainer1.Controls.Add(this.cpPropiedades);
         this.panelContainer1.Controls.Add(this.cpImagenesFondo);
         this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
         this.panelContainer1.ID = new System.Guid("c14c703c-9c45-4eea-83b3-242db5dfa4dc");
         this.panelContainer1.Location = new System.Drawing.Point(818, 95);
         this.panelContainer1.Name = "panelContainer1";
         this.panelContainer1.OriginalSize = new System.Drawing.Size(200, 200);
         this.panelContainer1.Size = new System.Drawing.Size(200, 449);
         this.panelContainer1.Text = "panelContainer1";
         // 
         // cpPropiedades
         // 
         this.cpPropiedades.Controls.Add(this.dockPanel2_Container);
         this.cpPropiedades.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
         this.cpPropiedades.ID = new System.Guid("3fd8ceb5-e6c2-44a2-9355-45525e098891");
         this.cpPropiedades.Location = new System.Drawing.Point(0, 0);
         this.cpPropiedades.Name = "cpPropiedades";
         this.cpPropiedades.Options.AllowFloating = false;
         this.cpPropiedades.Options.FloatOnDblClick = false;
         this.cpPropiedades.Options.ShowAutoHideButton = false;
         this.cpPropiedades.Options.ShowCloseButton = false;
         this.cpPropiedades.Options.ShowMaximizeButton = false;
         this.cpPropiedades.OriginalSize = new System.Drawing.Size(200, 200);
         this.cpPropiedades.Size = new System.Drawing.Size(200, 224);
         this.cpPropiedades.Text = "Propiedades";
         // 
         // dockPanel2_Container
         // 
         this.dockPanel2_Container.Controls.Add(this.pgcPropiedades);
         this.dockPanel2_Container.Location = new System.Drawing.Point(3, 25);
         this.dockPanel2_Container.Name = "dockPanel2_Container";
         this.dockPanel2_Container.Size = new System.Drawing.Size(194, 196);
         this.dockPanel2_Container.TabIndex = 0;
         // 
         // pgcPropiedades
         // 
         this.pgcPropiedades.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.pgcPropiedades.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.pgcPropiedades.Location = new System.Drawing.Point(0, 0);
         this.pgcPropiedades.Name = "pgcPropiedades";
         this.pgcPropiedades.OptionsView.ShowRootCategories = false;
         this.pgcPropiedades.ShowButtonMode = DevExpress.XtraVerticalGrid.ShowButtonModeEnum.ShowAlways;
         this.pgcPropiedades.Size = new System.Drawing.Size(193, 196);
         this.pgcPropiedades.TabIndex = 0;
         this.pgcPropiedades.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.pgcPropiedades_CellValueChanged);
         this.pgcPropiedades.CustomPropertyDescriptors += new DevExpress.XtraVerticalGrid.Events.CustomPropertyDescriptorsEventHandler(this.pgcPropiedades_CustomPropertyDescriptors);
         this.pgcPropiedades.CustomDrawRowHeaderCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventHandler(this.pgcPropiedades_CustomDrawRowHeaderCell);
         // 
         // cpImagenesFondo
         // 
         this.cpImagenesFondo.Controls.Add(this.controlContainer1);
         this.cpImagenesFondo.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
         this.cpImagenesFondo.FloatVertical = true;
         this.cpImagenesFondo.ID = new System.Guid("da6c8a20-18ed-48c5-a7ce-29336db91815");
         this.cpImagenesFondo.Location = new System.Drawing.Point(0, 224);
         this.cpImagenesFondo.Name = "cpImagenesFondo";
         this.cpImagenesFondo.Options.AllowFloating = false;
         this.cpImagenesFondo.Options.FloatOnDblClick = false;
         this.cpImagenesFondo.Options.ShowAutoHideButton = false;
         this.cpImagenesFondo.Options.ShowCloseButton = false;
         this.cpImagenesFondo.Options.ShowMaximizeButton = false;
         this.cpImagenesFondo.OriginalSize = new System.Drawing.Size(200, 225);
         this.cpImagenesFondo.Size = new System.Drawing.Size(200, 225);
         this.cpImagenesFondo.Text = "Imagenes de fondo";
         this.cpImagenesFondo.ClientSizeChanged += new System.EventHandler(this.cpImagenesFondo_ClientSizeChanged);
         // 
         // controlContainer1
         // 
         this.controlContainer1.Controls.Add(this.panelControl1);
         this.controlContainer1.Location = new System.Drawing.Point(3, 25);
         this.controlContainer1.Name = "controlContainer1";
         this.controlContainer1.Size = new System.Drawing.Size(194, 197);
         this.controlContainer1.TabIndex = 0;
         // 
         // panelControl1
         // 
         this.panelControl1.Controls.Add(this.flpFondos);
         this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panelControl1.Location = new System.Drawing.Point(0, 0);
         this.panelControl1.Name = "panelControl1";
         this.panelControl1.Size = new System.Drawing.Size(194, 197);
         this.panelControl1.TabIndex = 0;
         // 
         // flpFondos
         // 
         this.flpFondos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.flpFondos.AutoSize = true;
         this.flpFondos.Location = new System.Drawing.Point(2, 2);
         this.flpFondos.Name = "flpFondos";
         this.flpFondos.Size = new System.Drawing.Size(176, 159);
         this.flpFondos.TabIndex = 0;
         this.flpFondos.SizeChanged += new System.EventHandler(this.flpFondos_SizeChanged);
         // 
         // pnlContenedorPrincipal
         // 
         this.pnlContenedorPrincipal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.pnlContenedorPrincipal.Controls.Add(this.pnlDial);
         this.pnlContenedorPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
         this.pnlContenedorPrincipal.Location = new System.Drawing.Point(0, 95);
         this.pnlContenedorPrincipal.Name = "pnlContenedorPrincipal";
         this.pnlContenedorPrincipal.Size = new System.Drawing.Size(818, 449);
         this.pnlContenedorPrincipal.TabIndex = 7;
         // 
         // pnlDial
         // 
         this.pnlDial.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.pnlDial.Controls.Add(this.pnlDisplay);
         this.pnlDial.Location = new System.Drawing.Point(0, 0);
         this.pnlDial.Name = "pnlDial";
         this.pnlDial.Size = new System.Drawing.Size(933, 581);
         this.pnlDial.TabIndex = 5;
         this.pnlDial.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDial_Paint);
         // 
         // pnlDisplay
         // 
         this.pnlDisplay.AllowDrop = true;
         this.pnlDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.pnlDisplay.BackColor = System.Drawing.Color.White;
         this.pnlDisplay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
         this.pnlDisplay.Factor = 1F;
         this.pnlDisplay.ImagenFondo = null;
         this.pnlDisplay.Location = new System.Drawing.Point(65, 22);
         this.pnlDisplay.Name = "pnlDisplay";
         this.pnlDisplay.Path = "";
         this.pnlDisplay.Size = new System.Drawing.Size(800, 480);
         this.pnlDisplay.TabIndex = 0;
         this.pnlDisplay.DragOver += new System.Windows.Forms.DragEventHandler(this.pnlDisplay_DragOver);
         this.pnlDisplay.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlDisplay_DragDrop);
         // 
         // FrmImagen
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(1018, 744);
         this.Controls.Add(this.pnlContenedorPrincipal);
         this.Controls.Add(this.panelContainer1);
         this.Controls.Add(this.cpArticulos);
         this.Controls.Add(this.ribbonControl1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
         this.Name = "FrmImagen";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "FrmImagen";
         this.Load += new System.EventHandler(this.FrmImagen_Load);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmImagen_FormClosing);
         ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.popNuevo)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.popGuardar)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.riChkDisplayD900)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
         this.cpArticulos.ResumeLayout(false);
         this.dockPanel1_Container.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.grdArticulos)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.grvArticulos)).EndInit();
         this.panelContainer1.ResumeLayout(false);
         this.cpPropiedades.ResumeLayout(false);
         this.dockPanel2_Container.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.pgcPropiedades)).EndInit();
         this.cpImagenesFondo.ResumeLayout(false);
         this.controlContainer1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
         this.panelControl1.ResumeLayout(false);
         this.panelControl1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pnlContenedorPrincipal)).EndInit();
         this.pnlContenedorPrincipal.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.pnlDial)).EndInit();
         this.pnlDial.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion

      private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
      private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
      private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgArchivo;
      private DevExpress.XtraBars.Docking.DockManager dockManager1;
      private DevExpress.XtraBars.Docking.DockPanel cpArticulos;
      private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
      private DevExpress.XtraBars.Docking.DockPanel cpPropiedades;
      private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
      private DevExpress.XtraBars.BarButtonItem btnNuevo;
      private DevExpress.XtraBars.BarButtonItem btnAbrir;
      private DevExpress.XtraBars.BarButtonItem mnuNuevo;
      private DevExpress.XtraBars.BarButtonItem mnuNuevoAsistente;
      private DevExpress.XtraBars.PopupMenu popNuevo;
      private DevExpress.XtraBars.BarButtonItem btnGuardar;
      private DevExpress.XtraBars.BarButtonItem btnTextoLibre;
      private DevExpress.XtraBars.BarButtonItem btnImagen;
      private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgControles;
      private DevExpress.XtraGrid.GridControl grdArticulos;
      private DevExpress.XtraGrid.Views.Grid.GridView grvArticulos;
      private DevExpress.XtraEditors.PanelControl pnlContenedorPrincipal;
      private DevExpress.XtraEditors.PanelControl pnlDial;
      private ColorAdvertisingDesigner.Controls.PanelDisenio pnlDisplay;
      private DevExpress.XtraVerticalGrid.PropertyGridControl pgcPropiedades;
      private DevExpress.XtraBars.BarButtonItem btnCampo;
      private DevExpress.XtraBars.BarButtonItem btnWebCam;
      private DevExpress.XtraBars.BarButtonItem mnuGuardar;
      private DevExpress.XtraBars.BarButtonItem mnuGuardarComo;
      private DevExpress.XtraBars.PopupMenu popGuardar;
      private DevExpress.XtraBars.BarButtonItem btnBorrar;
      private DevExpress.XtraBars.BarButtonItem btnSeleccionarTodo;
      private DevExpress.XtraBars.Docking.DockPanel cpImagenesFondo;
      private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
      private System.Windows.Forms.FlowLayoutPanel flpFondos;
      private DevExpress.XtraEditors.PanelControl panelControl1;
      private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
      private DevExpress.XtraBars.BarButtonItem btnGuardarImagen;
      private DevExpress.XtraBars.BarCheckItem chkAumento;
      private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgOpciones;
      private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgImagen;
      private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgDisplay;
      private DevExpress.XtraBars.BarEditItem barEditItem1;
      private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
      private DevExpress.XtraBars.BarStaticItem lblDisplay;
      private DevExpress.XtraBars.BarStaticItem lblResolucion;
      private DevExpress.XtraBars.BarEditItem chkDisplayD900;
      private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riChkDisplayD900;
   }
}

namespace SyvaDex
{
    partial class FrmPubliGrafica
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPubliGrafica));
            this.publicidad1 = new SyvaDex.Publicidad();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.applicationMenu1 = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.btnNuevo = new DevExpress.XtraBars.BarButtonItem();
            this.popNuevo = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuNuevo = new DevExpress.XtraBars.BarButtonItem();
            this.mnuWizard = new DevExpress.XtraBars.BarButtonItem();
            this.btnAbrir = new DevExpress.XtraBars.BarButtonItem();
            this.btnGuardar = new DevExpress.XtraBars.BarButtonItem();
            this.popGuardar = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuGuardar = new DevExpress.XtraBars.BarButtonItem();
            this.mnuGuardarComo = new DevExpress.XtraBars.BarButtonItem();
            this.btnCerrar = new DevExpress.XtraBars.BarButtonItem();
            this.popVersion = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.lblCoreComsVersion = new DevExpress.XtraEditors.LabelControl();
            this.lblComsVersion = new DevExpress.XtraEditors.LabelControl();
            this.lblVersion = new DevExpress.XtraEditors.LabelControl();
            this.lblNombreAplicacion = new DevExpress.XtraEditors.LabelControl();
            this.btnAniadirEscena = new DevExpress.XtraBars.BarButtonItem();
            this.btnBorrarScena = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddTexto = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddLogo = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddClip = new DevExpress.XtraBars.BarButtonItem();
            this.btnBorrarSeleccionados = new DevExpress.XtraBars.BarButtonItem();
            this.btnSeleccionarTodo = new DevExpress.XtraBars.BarButtonItem();
            this.chkAumento = new DevExpress.XtraBars.BarCheckItem();
            this.chkPlay = new DevExpress.XtraBars.BarCheckItem();
            this.gallery = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.cboIdioma = new DevExpress.XtraBars.BarEditItem();
            this.riCboIdioma = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnLicencia = new DevExpress.XtraBars.BarButtonItem();
            this.rpDisenio = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgDisenio = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgControles = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgOpciones = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgMascaras = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gbxLicencias = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rriCboAumento = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.cpRedBalanzas = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnEnviar = new DevExpress.XtraEditors.SimpleButton();
            this.treeBalanzas = new DevExpress.XtraTreeList.TreeList();
            this.lstImgArbol = new System.Windows.Forms.ImageList(this.components);
            this.cpPropiedades = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblDescripcion = new DevExpress.XtraEditors.LabelControl();
            this.lblPropiedad = new DevExpress.XtraEditors.LabelControl();
            this.pgPropiedades = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.cpEscenas = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.flpEscenas = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pbEscenaActual = new System.Windows.Forms.PictureBox();
            this.pnlDisplay = new System.Windows.Forms.Panel();
            this.pnlBalanzas = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popNuevo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popGuardar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popVersion)).BeginInit();
            this.popVersion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.riCboIdioma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rriCboAumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.panelContainer1.SuspendLayout();
            this.cpRedBalanzas.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeBalanzas)).BeginInit();
            this.cpPropiedades.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgPropiedades)).BeginInit();
            this.cpEscenas.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEscenaActual)).BeginInit();
            this.pnlDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // publicidad1
            // 
            this.publicidad1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(100)))), ((int)(((byte)(240)))));
            this.publicidad1.EscenaActual = null;
            this.publicidad1.Factor = 1;
            this.publicidad1.Location = new System.Drawing.Point(40, 15);
            this.publicidad1.Modelo = SyvaDex.Publicidad.MODELO.M_500;
            this.publicidad1.ModoDisenio = true;
            this.publicidad1.Name = "publicidad1";
            this.publicidad1.Path = "";
            this.publicidad1.Size = new System.Drawing.Size(244, 64);
            this.publicidad1.Stop = false;
            this.publicidad1.TabIndex = 3;
            this.publicidad1.EscenaActualChange += new SyvaDex.Publicidad.SceneChangedEventHandler(this.publicidad1_EscenaActualChange);
            this.publicidad1.RunFinish += new SyvaDex.Publicidad.RunFinishChangedEventHandler(this.publicidad1_RunFinish);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationButtonDropDownControl = this.applicationMenu1;
            this.ribbonControl1.ApplicationButtonText = null;
            this.ribbonControl1.ApplicationIcon = global::SyvaDex.Properties.Resources.PRISAVIA_40x40;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnAniadirEscena,
            this.btnBorrarScena,
            this.btnAddTexto,
            this.btnAddLogo,
            this.btnAddClip,
            this.btnBorrarSeleccionados,
            this.btnSeleccionarTodo,
            this.chkAumento,
            this.btnGuardar,
            this.mnuGuardar,
            this.mnuGuardarComo,
            this.btnAbrir,
            this.chkPlay,
            this.btnNuevo,
            this.mnuNuevo,
            this.mnuWizard,
            this.gallery,
            this.cboIdioma,
            this.btnCerrar,
            this.btnLicencia});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 44;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpDisenio});
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rriCboAumento,
            this.riCboIdioma});
            this.ribbonControl1.SelectedPage = this.rpDisenio;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1016, 148);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // applicationMenu1
            // 
            this.applicationMenu1.BottomPaneControlContainer = null;
            this.applicationMenu1.ItemLinks.Add(this.btnNuevo);
            this.applicationMenu1.ItemLinks.Add(this.btnAbrir);
            this.applicationMenu1.ItemLinks.Add(this.btnGuardar);
            this.applicationMenu1.ItemLinks.Add(this.btnCerrar, true);
            this.applicationMenu1.Name = "applicationMenu1";
            this.applicationMenu1.Ribbon = this.ribbonControl1;
            this.applicationMenu1.RightPaneControlContainer = this.popVersion;
            this.applicationMenu1.RightPaneWidth = 300;
            this.applicationMenu1.ShowRightPane = true;
            // 
            // btnNuevo
            // 
            this.btnNuevo.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnNuevo.Caption = "Nuevo";
            this.btnNuevo.DropDownControl = this.popNuevo;
            this.btnNuevo.Id = 37;
            this.btnNuevo.LargeGlyph = global::SyvaDex.Properties.Resources.nueva_publicidad;
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNuevo_ItemClick);
            // 
            // popNuevo
            // 
            this.popNuevo.ItemLinks.Add(this.mnuNuevo);
            this.popNuevo.ItemLinks.Add(this.mnuWizard);
            this.popNuevo.Name = "popNuevo";
            this.popNuevo.Ribbon = this.ribbonControl1;
            // 
            // mnuNuevo
            // 
            this.mnuNuevo.Caption = "Nuevo";
            this.mnuNuevo.Glyph = global::SyvaDex.Properties.Resources.nueva_publicidad;
            this.mnuNuevo.Id = 38;
            this.mnuNuevo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.mnuNuevo.Name = "mnuNuevo";
            this.mnuNuevo.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.mnuNuevo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNuevo_ItemClick);
            // 
            // mnuWizard
            // 
            this.mnuWizard.Caption = "Asistente";
            this.mnuWizard.Glyph = global::SyvaDex.Properties.Resources.asistente;
            this.mnuWizard.Id = 39;
            this.mnuWizard.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.N))));
            this.mnuWizard.Name = "mnuWizard";
            this.mnuWizard.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.mnuWizard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuWizard_ItemClick);
            // 
            // btnAbrir
            // 
            this.btnAbrir.Caption = "Abrir";
            this.btnAbrir.Id = 35;
            this.btnAbrir.LargeGlyph = global::SyvaDex.Properties.Resources.abrir;
            this.btnAbrir.Name = "btnAbrir";
            this.btnAbrir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbrir_ItemClick);
            // 
            // btnGuardar
            // 
            this.btnGuardar.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnGuardar.Caption = "Guardar";
            this.btnGuardar.DropDownControl = this.popGuardar;
            this.btnGuardar.Id = 32;
            this.btnGuardar.LargeGlyph = global::SyvaDex.Properties.Resources.guardar;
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
            this.mnuGuardar.Glyph = global::SyvaDex.Properties.Resources.guardar;
            this.mnuGuardar.Id = 33;
            this.mnuGuardar.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G));
            this.mnuGuardar.Name = "mnuGuardar";
            this.mnuGuardar.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.mnuGuardar.ShortcutKeyDisplayString = "Ctrl+G";
            this.mnuGuardar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGuardar_ItemClick);
            // 
            // mnuGuardarComo
            // 
            this.mnuGuardarComo.Caption = "Guardar como...";
            this.mnuGuardarComo.Glyph = global::SyvaDex.Properties.Resources.guardar_como;
            this.mnuGuardarComo.Id = 34;
            this.mnuGuardarComo.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.G))));
            this.mnuGuardarComo.Name = "mnuGuardarComo";
            this.mnuGuardarComo.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.mnuGuardarComo.ShortcutKeyDisplayString = "Ctrl+Mayús.+G";
            this.mnuGuardarComo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuGuardarComo_ItemClick);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Caption = "Salir";
            this.btnCerrar.Id = 42;
            this.btnCerrar.LargeGlyph = global::SyvaDex.Properties.Resources.Cerrar;
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCerrar_ItemClick);
            // 
            // popVersion
            // 
            this.popVersion.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popVersion.Controls.Add(this.lblCoreComsVersion);
            this.popVersion.Controls.Add(this.lblComsVersion);
            this.popVersion.Controls.Add(this.lblVersion);
            this.popVersion.Controls.Add(this.lblNombreAplicacion);
            this.popVersion.Location = new System.Drawing.Point(98, 230);
            this.popVersion.Name = "popVersion";
            this.popVersion.Ribbon = this.ribbonControl1;
            this.popVersion.Size = new System.Drawing.Size(300, 165);
            this.popVersion.TabIndex = 5;
            this.popVersion.Visible = false;
            // 
            // lblCoreComsVersion
            // 
            this.lblCoreComsVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCoreComsVersion.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCoreComsVersion.Appearance.Options.UseFont = true;
            this.lblCoreComsVersion.Appearance.Options.UseTextOptions = true;
            this.lblCoreComsVersion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCoreComsVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCoreComsVersion.Location = new System.Drawing.Point(0, 126);
            this.lblCoreComsVersion.Name = "lblCoreComsVersion";
            this.lblCoreComsVersion.Size = new System.Drawing.Size(297, 18);
            this.lblCoreComsVersion.TabIndex = 4;
            this.lblCoreComsVersion.Text = "Core coms V. 1.0.0.0";
            // 
            // lblComsVersion
            // 
            this.lblComsVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblComsVersion.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComsVersion.Appearance.Options.UseFont = true;
            this.lblComsVersion.Appearance.Options.UseTextOptions = true;
            this.lblComsVersion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblComsVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblComsVersion.Location = new System.Drawing.Point(0, 102);
            this.lblComsVersion.Name = "lblComsVersion";
            this.lblComsVersion.Size = new System.Drawing.Size(297, 18);
            this.lblComsVersion.TabIndex = 3;
            this.lblComsVersion.Text = "Coms V. 100-A";
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersion.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Appearance.Options.UseFont = true;
            this.lblVersion.Appearance.Options.UseTextOptions = true;
            this.lblVersion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblVersion.Location = new System.Drawing.Point(0, 55);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(297, 18);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "V. 100-A";
            // 
            // lblNombreAplicacion
            // 
            this.lblNombreAplicacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNombreAplicacion.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreAplicacion.Appearance.Options.UseFont = true;
            this.lblNombreAplicacion.Appearance.Options.UseTextOptions = true;
            this.lblNombreAplicacion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblNombreAplicacion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNombreAplicacion.Location = new System.Drawing.Point(0, 23);
            this.lblNombreAplicacion.Name = "lblNombreAplicacion";
            this.lblNombreAplicacion.Size = new System.Drawing.Size(297, 18);
            this.lblNombreAplicacion.TabIndex = 1;
            this.lblNombreAplicacion.Text = "SYVADEX";
            // 
            // btnAniadirEscena
            // 
            this.btnAniadirEscena.Caption = "Añadir escena";
            this.btnAniadirEscena.Id = 1;
            this.btnAniadirEscena.LargeGlyph = global::SyvaDex.Properties.Resources.aniadir_escena;
            this.btnAniadirEscena.Name = "btnAniadirEscena";
            this.btnAniadirEscena.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAniadirEscena_ItemClick);
            // 
            // btnBorrarScena
            // 
            this.btnBorrarScena.Caption = "Borrar escena";
            this.btnBorrarScena.Id = 2;
            this.btnBorrarScena.LargeGlyph = global::SyvaDex.Properties.Resources.borrar_escena;
            this.btnBorrarScena.Name = "btnBorrarScena";
            this.btnBorrarScena.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBorrarScena_ItemClick);
            // 
            // btnAddTexto
            // 
            this.btnAddTexto.Caption = "Añadir texto";
            this.btnAddTexto.Id = 4;
            this.btnAddTexto.LargeGlyph = global::SyvaDex.Properties.Resources.add_texto;
            this.btnAddTexto.Name = "btnAddTexto";
            this.btnAddTexto.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddTexto_ItemClick);
            // 
            // btnAddLogo
            // 
            this.btnAddLogo.Caption = "Añadir imagen";
            this.btnAddLogo.Id = 5;
            this.btnAddLogo.LargeGlyph = global::SyvaDex.Properties.Resources.add_logo;
            this.btnAddLogo.Name = "btnAddLogo";
            this.btnAddLogo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddLogo_ItemClick);
            // 
            // btnAddClip
            // 
            this.btnAddClip.Caption = "Añadir clip";
            this.btnAddClip.Id = 6;
            this.btnAddClip.LargeGlyph = global::SyvaDex.Properties.Resources.add_clip;
            this.btnAddClip.Name = "btnAddClip";
            this.btnAddClip.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddClip_ItemClick);
            // 
            // btnBorrarSeleccionados
            // 
            this.btnBorrarSeleccionados.Caption = "Eliminar";
            this.btnBorrarSeleccionados.Id = 27;
            this.btnBorrarSeleccionados.LargeGlyph = global::SyvaDex.Properties.Resources.eliminar;
            this.btnBorrarSeleccionados.Name = "btnBorrarSeleccionados";
            this.btnBorrarSeleccionados.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBorrarSeleccionados_ItemClick);
            // 
            // btnSeleccionarTodo
            // 
            this.btnSeleccionarTodo.Caption = "Seleccionar todo";
            this.btnSeleccionarTodo.Id = 28;
            this.btnSeleccionarTodo.LargeGlyph = global::SyvaDex.Properties.Resources.seleccionar_todo;
            this.btnSeleccionarTodo.Name = "btnSeleccionarTodo";
            this.btnSeleccionarTodo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSeleccionarTodo_ItemClick);
            // 
            // chkAumento
            // 
            this.chkAumento.Caption = "Zoom";
            this.chkAumento.Checked = true;
            this.chkAumento.Id = 29;
            this.chkAumento.LargeGlyph = global::SyvaDex.Properties.Resources.zoom;
            this.chkAumento.Name = "chkAumento";
            this.chkAumento.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkAumento_DownChanged);
            // 
            // chkPlay
            // 
            this.chkPlay.Caption = "Reproducir";
            this.chkPlay.Id = 36;
            this.chkPlay.LargeGlyph = global::SyvaDex.Properties.Resources.movie_run;
            this.chkPlay.LargeWidth = 60;
            this.chkPlay.Name = "chkPlay";
            this.chkPlay.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkPlay_CheckedChanged);
            // 
            // gallery
            // 
            this.gallery.Caption = "ribbonGalleryBarItem1";
            this.gallery.Id = 40;
            this.gallery.Name = "gallery";
            // 
            // cboIdioma
            // 
            this.cboIdioma.Caption = "Idioma:";
            this.cboIdioma.Edit = this.riCboIdioma;
            this.cboIdioma.Id = 41;
            this.cboIdioma.Name = "cboIdioma";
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
            this.btnLicencia.Id = 43;
            this.btnLicencia.LargeGlyph = global::SyvaDex.Properties.Resources.license_large;
            this.btnLicencia.Name = "btnLicencia";
            this.btnLicencia.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLicencia_ItemClick);
            // 
            // rpDisenio
            // 
            this.rpDisenio.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgDisenio,
            this.rpgControles,
            this.rpgOpciones,
            this.rpgMascaras,
            this.gbxLicencias});
            this.rpDisenio.Name = "rpDisenio";
            this.rpDisenio.Text = "Diseño";
            // 
            // rpgDisenio
            // 
            this.rpgDisenio.ItemLinks.Add(this.btnNuevo);
            this.rpgDisenio.ItemLinks.Add(this.btnGuardar);
            this.rpgDisenio.ItemLinks.Add(this.btnAbrir);
            this.rpgDisenio.ItemLinks.Add(this.btnCerrar);
            this.rpgDisenio.ItemLinks.Add(this.btnAniadirEscena, true);
            this.rpgDisenio.ItemLinks.Add(this.btnBorrarScena);
            this.rpgDisenio.ItemLinks.Add(this.chkPlay, true);
            this.rpgDisenio.Name = "rpgDisenio";
            this.rpgDisenio.ShowCaptionButton = false;
            this.rpgDisenio.Text = "Diseño";
            // 
            // rpgControles
            // 
            this.rpgControles.ItemLinks.Add(this.btnAddTexto);
            this.rpgControles.ItemLinks.Add(this.btnAddLogo);
            this.rpgControles.ItemLinks.Add(this.btnAddClip);
            this.rpgControles.ItemLinks.Add(this.btnBorrarSeleccionados, true);
            this.rpgControles.ItemLinks.Add(this.btnSeleccionarTodo);
            this.rpgControles.Name = "rpgControles";
            this.rpgControles.ShowCaptionButton = false;
            this.rpgControles.Text = "Herramientas";
            // 
            // rpgOpciones
            // 
            this.rpgOpciones.ItemLinks.Add(this.chkAumento);
            this.rpgOpciones.ItemLinks.Add(this.cboIdioma, true);
            this.rpgOpciones.Name = "rpgOpciones";
            this.rpgOpciones.ShowCaptionButton = false;
            this.rpgOpciones.Text = "Opciones";
            // 
            // rpgMascaras
            // 
            this.rpgMascaras.ItemLinks.Add(this.gallery);
            this.rpgMascaras.Name = "rpgMascaras";
            this.rpgMascaras.ShowCaptionButton = false;
            this.rpgMascaras.Text = "Mascara";
            // 
            // gbxLicencias
            // 
            this.gbxLicencias.ItemLinks.Add(this.btnLicencia);
            this.gbxLicencias.Name = "gbxLicencias";
            this.gbxLicencias.ShowCaptionButton = false;
            this.gbxLicencias.Text = "Licencias";
            // 
            // rriCboAumento
            // 
            this.rriCboAumento.AutoHeight = false;
            this.rriCboAumento.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rriCboAumento.Items.AddRange(new object[] {
            "100",
            "200"});
            this.rriCboAumento.Name = "rriCboAumento";
            this.rriCboAumento.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Black";
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer1,
            this.cpEscenas});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // panelContainer1
            // 
            this.panelContainer1.Controls.Add(this.cpRedBalanzas);
            this.panelContainer1.Controls.Add(this.cpPropiedades);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.panelContainer1.ID = new System.Guid("21aad9e8-fb32-4fcf-be1f-3e1fbc40fc7e");
            this.panelContainer1.Location = new System.Drawing.Point(816, 148);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.OriginalSize = new System.Drawing.Size(200, 200);
            this.panelContainer1.Size = new System.Drawing.Size(200, 503);
            this.panelContainer1.Text = "panelContainer1";
            // 
            // cpRedBalanzas
            // 
            this.cpRedBalanzas.Appearance.BackColor = System.Drawing.Color.White;
            this.cpRedBalanzas.Appearance.Options.UseBackColor = true;
            this.cpRedBalanzas.Controls.Add(this.controlContainer1);
            this.cpRedBalanzas.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.cpRedBalanzas.ID = new System.Guid("f98eb613-2661-445f-9391-f36a9c16cb41");
            this.cpRedBalanzas.Location = new System.Drawing.Point(0, 0);
            this.cpRedBalanzas.Name = "cpRedBalanzas";
            this.cpRedBalanzas.Options.ShowCloseButton = false;
            this.cpRedBalanzas.OriginalSize = new System.Drawing.Size(200, 251);
            this.cpRedBalanzas.Size = new System.Drawing.Size(200, 251);
            this.cpRedBalanzas.Text = "Red de balanzas";
            // 
            // controlContainer1
            // 
            this.controlContainer1.Controls.Add(this.panelControl2);
            this.controlContainer1.Location = new System.Drawing.Point(3, 29);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(194, 219);
            this.controlContainer1.TabIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnEnviar);
            this.panelControl2.Controls.Add(this.treeBalanzas);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(194, 219);
            this.panelControl2.TabIndex = 0;
            // 
            // btnEnviar
            // 
            this.btnEnviar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnviar.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnviar.Appearance.Options.UseFont = true;
            this.btnEnviar.Image = global::SyvaDex.Properties.Resources.enviar;
            this.btnEnviar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnEnviar.Location = new System.Drawing.Point(3, 186);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(188, 30);
            this.btnEnviar.TabIndex = 1;
            this.btnEnviar.Text = "Enviar";
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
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
            this.treeBalanzas.OptionsMenu.EnableColumnMenu = false;
            this.treeBalanzas.OptionsMenu.EnableFooterMenu = false;
            this.treeBalanzas.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeBalanzas.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeBalanzas.OptionsView.ShowCheckBoxes = true;
            this.treeBalanzas.OptionsView.ShowColumns = false;
            this.treeBalanzas.OptionsView.ShowHorzLines = false;
            this.treeBalanzas.OptionsView.ShowIndicator = false;
            this.treeBalanzas.OptionsView.ShowVertLines = false;
            this.treeBalanzas.RowHeight = 24;
            this.treeBalanzas.SelectImageList = this.lstImgArbol;
            this.treeBalanzas.Size = new System.Drawing.Size(193, 180);
            this.treeBalanzas.TabIndex = 2;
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
            // cpPropiedades
            // 
            this.cpPropiedades.Controls.Add(this.dockPanel2_Container);
            this.cpPropiedades.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.cpPropiedades.ID = new System.Guid("658c2a2a-20b5-43a1-84ad-4105353e9782");
            this.cpPropiedades.Location = new System.Drawing.Point(0, 251);
            this.cpPropiedades.Name = "cpPropiedades";
            this.cpPropiedades.Options.ShowCloseButton = false;
            this.cpPropiedades.OriginalSize = new System.Drawing.Size(200, 252);
            this.cpPropiedades.Size = new System.Drawing.Size(200, 252);
            this.cpPropiedades.Text = "Propiedades";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.panelControl1);
            this.dockPanel2_Container.Controls.Add(this.pgPropiedades);
            this.dockPanel2_Container.Location = new System.Drawing.Point(3, 29);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(194, 220);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.lblDescripcion);
            this.panelControl1.Controls.Add(this.lblPropiedad);
            this.panelControl1.Location = new System.Drawing.Point(0, 163);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(194, 57);
            this.panelControl1.TabIndex = 1;
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescripcion.Appearance.Options.UseTextOptions = true;
            this.lblDescripcion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblDescripcion.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblDescripcion.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblDescripcion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDescripcion.Location = new System.Drawing.Point(5, 22);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(187, 35);
            this.lblDescripcion.TabIndex = 1;
            this.lblDescripcion.Text = "labelControl2";
            // 
            // lblPropiedad
            // 
            this.lblPropiedad.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPropiedad.Appearance.Options.UseFont = true;
            this.lblPropiedad.Location = new System.Drawing.Point(4, 6);
            this.lblPropiedad.Name = "lblPropiedad";
            this.lblPropiedad.Size = new System.Drawing.Size(75, 13);
            this.lblPropiedad.TabIndex = 0;
            this.lblPropiedad.Text = "labelControl1";
            // 
            // pgPropiedades
            // 
            this.pgPropiedades.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgPropiedades.Location = new System.Drawing.Point(0, 0);
            this.pgPropiedades.Name = "pgPropiedades";
            this.pgPropiedades.OptionsView.ShowRootCategories = false;
            this.pgPropiedades.ShowButtonMode = DevExpress.XtraVerticalGrid.ShowButtonModeEnum.ShowAlways;
            this.pgPropiedades.Size = new System.Drawing.Size(194, 162);
            this.pgPropiedades.TabIndex = 0;
            this.pgPropiedades.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.pgPropiedades_FocusedRowChanged);
            this.pgPropiedades.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.pgPropiedades_CellValueChanged);
            this.pgPropiedades.CustomPropertyDescriptors += new DevExpress.XtraVerticalGrid.Events.CustomPropertyDescriptorsEventHandler(this.pgPropiedades_CustomPropertyDescriptors);
            this.pgPropiedades.CustomDrawRowHeaderCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventHandler(this.pgPropiedades_CustomDrawRowHeaderCell);
            // 
            // cpEscenas
            // 
            this.cpEscenas.Controls.Add(this.dockPanel1_Container);
            this.cpEscenas.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.cpEscenas.FloatSize = new System.Drawing.Size(270, 503);
            this.cpEscenas.ID = new System.Guid("0f778ffa-ac64-4208-8e80-93724cf6fa48");
            this.cpEscenas.Location = new System.Drawing.Point(0, 148);
            this.cpEscenas.Name = "cpEscenas";
            this.cpEscenas.Options.ShowCloseButton = false;
            this.cpEscenas.OriginalSize = new System.Drawing.Size(270, 200);
            this.cpEscenas.Size = new System.Drawing.Size(270, 503);
            this.cpEscenas.Text = "Escenas";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.flpEscenas);
            this.dockPanel1_Container.Location = new System.Drawing.Point(3, 29);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(264, 471);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // flpEscenas
            // 
            this.flpEscenas.AutoScroll = true;
            this.flpEscenas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpEscenas.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpEscenas.Location = new System.Drawing.Point(0, 0);
            this.flpEscenas.Name = "flpEscenas";
            this.flpEscenas.Size = new System.Drawing.Size(264, 471);
            this.flpEscenas.TabIndex = 0;
            this.flpEscenas.WrapContents = false;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.pbEscenaActual);
            this.panel2.Controls.Add(this.popVersion);
            this.panel2.Controls.Add(this.pnlDisplay);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(270, 148);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(546, 503);
            this.panel2.TabIndex = 5;
            // 
            // pbEscenaActual
            // 
            this.pbEscenaActual.BackColor = System.Drawing.Color.Transparent;
            this.pbEscenaActual.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbEscenaActual.BackgroundImage")));
            this.pbEscenaActual.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbEscenaActual.Location = new System.Drawing.Point(55, 118);
            this.pbEscenaActual.Name = "pbEscenaActual";
            this.pbEscenaActual.Size = new System.Drawing.Size(24, 24);
            this.pbEscenaActual.TabIndex = 6;
            this.pbEscenaActual.TabStop = false;
            // 
            // pnlDisplay
            // 
            this.pnlDisplay.BackgroundImage = global::SyvaDex.Properties.Resources.diplay;
            this.pnlDisplay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlDisplay.Controls.Add(this.publicidad1);
            this.pnlDisplay.Location = new System.Drawing.Point(6, 6);
            this.pnlDisplay.Name = "pnlDisplay";
            this.pnlDisplay.Size = new System.Drawing.Size(325, 96);
            this.pnlDisplay.TabIndex = 4;
            // 
            // pnlBalanzas
            // 
            this.pnlBalanzas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBalanzas.Location = new System.Drawing.Point(270, 148);
            this.pnlBalanzas.Name = "pnlBalanzas";
            this.pnlBalanzas.Size = new System.Drawing.Size(546, 503);
            this.pnlBalanzas.TabIndex = 9;
            // 
            // FrmPubliGrafica
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 651);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlBalanzas);
            this.Controls.Add(this.cpEscenas);
            this.Controls.Add(this.panelContainer1);
            this.Controls.Add(this.ribbonControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPubliGrafica";
            this.Ribbon = this.ribbonControl1;
            this.Text = "SyvaDex";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmPubliGrafica_Load);
            this.Shown += new System.EventHandler(this.FrmPubliGrafica_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPubliGrafica_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popNuevo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popGuardar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popVersion)).EndInit();
            this.popVersion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.riCboIdioma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rriCboAumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.panelContainer1.ResumeLayout(false);
            this.cpRedBalanzas.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeBalanzas)).EndInit();
            this.cpPropiedades.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgPropiedades)).EndInit();
            this.cpEscenas.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbEscenaActual)).EndInit();
            this.pnlDisplay.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Publicidad publicidad1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpDisenio;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgDisenio;
        private DevExpress.XtraBars.BarButtonItem btnAniadirEscena;
        private DevExpress.XtraBars.BarButtonItem btnBorrarScena;
        private DevExpress.XtraBars.BarButtonItem btnAddTexto;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgControles;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraBars.BarButtonItem btnAddLogo;
        private DevExpress.XtraBars.BarButtonItem btnAddClip;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgOpciones;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraBars.Docking.DockPanel cpEscenas;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.DockPanel cpPropiedades;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraVerticalGrid.PropertyGridControl pgPropiedades;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rriCboAumento;
        private System.Windows.Forms.Panel pnlDisplay;
        private System.Windows.Forms.FlowLayoutPanel flpEscenas;
        private DevExpress.XtraBars.BarButtonItem btnBorrarSeleccionados;
        private DevExpress.XtraBars.BarButtonItem btnSeleccionarTodo;
        private DevExpress.XtraBars.BarCheckItem chkAumento;
        private DevExpress.XtraBars.BarButtonItem btnGuardar;
        private DevExpress.XtraBars.PopupMenu popGuardar;
        private DevExpress.XtraBars.BarButtonItem mnuGuardar;
        private DevExpress.XtraBars.BarButtonItem mnuGuardarComo;
        private DevExpress.XtraBars.BarButtonItem btnAbrir;
        private DevExpress.XtraBars.BarCheckItem chkPlay;
        private DevExpress.XtraBars.BarButtonItem btnNuevo;
        private System.Windows.Forms.Panel pnlBalanzas;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        private DevExpress.XtraBars.Docking.DockPanel cpRedBalanzas;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private DevExpress.XtraEditors.SimpleButton btnEnviar;
        private System.Windows.Forms.ImageList lstImgArbol;
        private DevExpress.XtraBars.PopupMenu popNuevo;
        private DevExpress.XtraBars.BarButtonItem mnuNuevo;
        private DevExpress.XtraBars.BarButtonItem mnuWizard;
        private DevExpress.XtraBars.RibbonGalleryBarItem gallery;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgMascaras;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblDescripcion;
        private DevExpress.XtraEditors.LabelControl lblPropiedad;
        private DevExpress.XtraBars.BarEditItem cboIdioma;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riCboIdioma;
        private DevExpress.XtraBars.BarButtonItem btnCerrar;
        private DevExpress.XtraTreeList.TreeList treeBalanzas;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu1;
        private DevExpress.XtraBars.PopupControlContainer popVersion;
        private DevExpress.XtraEditors.LabelControl lblNombreAplicacion;
        private DevExpress.XtraEditors.LabelControl lblCoreComsVersion;
        private DevExpress.XtraEditors.LabelControl lblComsVersion;
        private DevExpress.XtraEditors.LabelControl lblVersion;
        private System.Windows.Forms.PictureBox pbEscenaActual;
        private DevExpress.XtraBars.BarButtonItem btnLicencia;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup gbxLicencias;
    }
}

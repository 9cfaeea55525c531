namespace Mantenimientos
{
    partial class FrmComunicaciones
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // the communicator's events are static: a disposed screen must not receive the next job's records
            ComunicacionesBalPC.Comunicador.RegistrosRecibidosChange -= Comunicador_RegistrosRecibidosChange;
            ComunicacionesBalPC.Comunicador.RegistrosEnviadosChange -= Comunicador_RegistrosEnviadosChange;
            ComunicacionesBalPC.Comunicador.RegistroChange -= Comunicador_RegistroChange;
            ComunicacionesBalPC.Comunicador.EnvioMensaje -= Comunicador_EnvioMensajeEventHandler;
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmComunicaciones));
            this.grvBalanzas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPing = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDireccionLogica = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPuertoTX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcNombreBalanza = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcEstado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcResultado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGif = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdDatos = new DevExpress.XtraGrid.GridControl();
            this.grvTiendas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcNombreTienda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.btnSalir = new System.Windows.Forms.Button();
            this.txtListaRegistros = new System.Windows.Forms.TextBox();
            this.lblNumRegRecibidos = new System.Windows.Forms.Label();
            this.lblNumRegEnviados = new System.Windows.Forms.Label();
            this.lblRegistrosRecibidos = new System.Windows.Forms.Label();
            this.lblNumRegistrosEnviados = new System.Windows.Forms.Label();
            this.grpComunicaciones = new System.Windows.Forms.GroupBox();
            this.btnMostrarEnvio = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.lblOperacion = new System.Windows.Forms.Label();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.lblDirIPPC = new System.Windows.Forms.Label();
            this.btnAlternar = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grvBalanzas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvTiendas)).BeginInit();
            this.grpComunicaciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // grvBalanzas
            // 
            this.grvBalanzas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcPing,
            this.gcDireccionLogica,
            this.gcIP,
            this.gcPuertoTX,
            this.gcNombreBalanza,
            this.gcEstado,
            this.gcResultado,
            this.gcGif});
            this.grvBalanzas.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.grvBalanzas.GridControl = this.grdDatos;
            this.grvBalanzas.Name = "grvBalanzas";
            this.grvBalanzas.OptionsDetail.AllowZoomDetail = false;
            this.grvBalanzas.OptionsDetail.ShowDetailTabs = false;
            this.grvBalanzas.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvBalanzas.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateAllContent;
            this.grvBalanzas.OptionsView.ShowGroupPanel = false;
            this.grvBalanzas.OptionsView.ShowIndicator = false;
            this.grvBalanzas.RowHeight = 24;
            this.grvBalanzas.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.grvBalanzas_RowStyle);
            // 
            // gcPing
            // 
            this.gcPing.Caption = "Ping";
            this.gcPing.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcPing.FieldName = "Ping";
            this.gcPing.Name = "gcPing";
            this.gcPing.OptionsColumn.AllowEdit = false;
            this.gcPing.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcPing.OptionsColumn.AllowMove = false;
            this.gcPing.OptionsColumn.AllowSize = false;
            this.gcPing.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcPing.Visible = true;
            this.gcPing.VisibleIndex = 0;
            this.gcPing.Width = 61;
            // 
            // gcDireccionLogica
            // 
            this.gcDireccionLogica.Caption = "DireccionLogica";
            this.gcDireccionLogica.FieldName = "DireccionLogica";
            this.gcDireccionLogica.Name = "gcDireccionLogica";
            this.gcDireccionLogica.OptionsColumn.AllowEdit = false;
            this.gcDireccionLogica.Visible = true;
            this.gcDireccionLogica.VisibleIndex = 1;
            this.gcDireccionLogica.Width = 115;
            // 
            // gcIP
            // 
            this.gcIP.Caption = "IP";
            this.gcIP.FieldName = "Dir_IP_Publica";
            this.gcIP.Name = "gcIP";
            this.gcIP.OptionsColumn.AllowEdit = false;
            this.gcIP.Visible = true;
            this.gcIP.VisibleIndex = 2;
            this.gcIP.Width = 206;
            // 
            // gcPuertoTX
            // 
            this.gcPuertoTX.Caption = "Puerto TX";
            this.gcPuertoTX.FieldName = "PuertoEnvio_Tx";
            this.gcPuertoTX.Name = "gcPuertoTX";
            this.gcPuertoTX.OptionsColumn.AllowEdit = false;
            this.gcPuertoTX.Visible = true;
            this.gcPuertoTX.VisibleIndex = 3;
            this.gcPuertoTX.Width = 119;
            // 
            // gcNombreBalanza
            // 
            this.gcNombreBalanza.Caption = "NombreBalanza";
            this.gcNombreBalanza.FieldName = "Nombre";
            this.gcNombreBalanza.Name = "gcNombreBalanza";
            this.gcNombreBalanza.OptionsColumn.AllowEdit = false;
            this.gcNombreBalanza.Visible = true;
            this.gcNombreBalanza.VisibleIndex = 4;
            this.gcNombreBalanza.Width = 150;
            // 
            // gcEstado
            // 
            this.gcEstado.Caption = "Estado";
            this.gcEstado.FieldName = "Estado";
            this.gcEstado.ImageIndex = 0;
            this.gcEstado.Name = "gcEstado";
            this.gcEstado.OptionsColumn.AllowEdit = false;
            this.gcEstado.Visible = true;
            this.gcEstado.VisibleIndex = 5;
            this.gcEstado.Width = 150;
            // 
            // gcResultado
            // 
            this.gcResultado.Caption = "Resultado";
            this.gcResultado.FieldName = "Resultado";
            this.gcResultado.Name = "gcResultado";
            this.gcResultado.OptionsColumn.AllowEdit = false;
            this.gcResultado.Visible = true;
            this.gcResultado.VisibleIndex = 6;
            this.gcResultado.Width = 165;
            // 
            // gcGif
            // 
            this.gcGif.Caption = "Gif";
            this.gcGif.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gcGif.FieldName = "Gif";
            this.gcGif.Name = "gcGif";
            this.gcGif.OptionsColumn.AllowEdit = false;
            this.gcGif.OptionsColumn.AllowFocus = false;
            this.gcGif.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcGif.OptionsColumn.FixedWidth = true;
            this.gcGif.OptionsColumn.ShowCaption = false;
            this.gcGif.Visible = true;
            this.gcGif.VisibleIndex = 7;
            this.gcGif.Width = 30;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.NullText = " ";
            this.repositoryItemPictureEdit1.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.Image;
            this.repositoryItemPictureEdit1.ShowMenu = false;
            // 
            // grdDatos
            // 
            this.grdDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            gridLevelNode1.LevelTemplate = this.grvBalanzas;
            gridLevelNode1.RelationName = "lineas";
            this.grdDatos.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdDatos.Location = new System.Drawing.Point(12, 92);
            this.grdDatos.LookAndFeel.SkinName = "Black";
            this.grdDatos.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdDatos.MainView = this.grvTiendas;
            this.grdDatos.Name = "grdDatos";
            this.grdDatos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.grdDatos.Size = new System.Drawing.Size(1000, 415);
            this.grdDatos.TabIndex = 104;
            this.grdDatos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvTiendas,
            this.grvBalanzas});
            // 
            // grvTiendas
            // 
            this.grvTiendas.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvTiendas.Appearance.HeaderPanel.Options.UseFont = true;
            this.grvTiendas.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvTiendas.Appearance.Row.Options.UseFont = true;
            this.grvTiendas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcNombreTienda});
            this.grvTiendas.GridControl = this.grdDatos;
            this.grvTiendas.Name = "grvTiendas";
            this.grvTiendas.OptionsBehavior.Editable = false;
            this.grvTiendas.OptionsDetail.AllowZoomDetail = false;
            this.grvTiendas.OptionsDetail.ShowDetailTabs = false;
            this.grvTiendas.OptionsPrint.PrintDetails = true;
            this.grvTiendas.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateAllContent;
            this.grvTiendas.OptionsView.GroupDrawMode = DevExpress.XtraGrid.Views.Grid.GroupDrawMode.Office2003;
            this.grvTiendas.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.grvTiendas.OptionsView.ShowGroupedColumns = true;
            this.grvTiendas.OptionsView.ShowGroupPanel = false;
            this.grvTiendas.OptionsView.ShowIndicator = false;
            this.grvTiendas.OptionsView.ShowVertLines = false;
            // 
            // gcNombreTienda
            // 
            this.gcNombreTienda.Caption = "NombreTienda";
            this.gcNombreTienda.FieldName = "Nombre";
            this.gcNombreTienda.Name = "gcNombreTienda";
            this.gcNombreTienda.Visible = true;
            this.gcNombreTienda.VisibleIndex = 0;
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(1022, 46);
            this.lblTitulo.TabIndex = 35;
            this.lblTitulo.Tag = "0";
            this.lblTitulo.Text = "Comunicaciones";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSalir.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSalir.BackgroundImage")));
            this.btnSalir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSalir.Enabled = false;
            this.btnSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalir.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnSalir.Image = ((System.Drawing.Image)(resources.GetObject("btnSalir.Image")));
            this.btnSalir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSalir.Location = new System.Drawing.Point(960, 706);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(40, 40);
            this.btnSalir.TabIndex = 34;
            this.btnSalir.Tag = "F";
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            this.btnSalir.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            // 
            // txtListaRegistros
            // 
            this.txtListaRegistros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtListaRegistros.BackColor = System.Drawing.SystemColors.Window;
            this.txtListaRegistros.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtListaRegistros.Location = new System.Drawing.Point(14, 39);
            this.txtListaRegistros.Multiline = true;
            this.txtListaRegistros.Name = "txtListaRegistros";
            this.txtListaRegistros.ReadOnly = true;
            this.txtListaRegistros.Size = new System.Drawing.Size(974, 129);
            this.txtListaRegistros.TabIndex = 7;
            // 
            // lblNumRegRecibidos
            // 
            this.lblNumRegRecibidos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumRegRecibidos.AutoSize = true;
            this.lblNumRegRecibidos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumRegRecibidos.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblNumRegRecibidos.Location = new System.Drawing.Point(903, 14);
            this.lblNumRegRecibidos.Name = "lblNumRegRecibidos";
            this.lblNumRegRecibidos.Size = new System.Drawing.Size(14, 15);
            this.lblNumRegRecibidos.TabIndex = 3;
            this.lblNumRegRecibidos.Text = "0";
            // 
            // lblNumRegEnviados
            // 
            this.lblNumRegEnviados.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumRegEnviados.AutoSize = true;
            this.lblNumRegEnviados.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumRegEnviados.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblNumRegEnviados.Location = new System.Drawing.Point(561, 14);
            this.lblNumRegEnviados.Name = "lblNumRegEnviados";
            this.lblNumRegEnviados.Size = new System.Drawing.Size(14, 15);
            this.lblNumRegEnviados.TabIndex = 2;
            this.lblNumRegEnviados.Text = "0";
            // 
            // lblRegistrosRecibidos
            // 
            this.lblRegistrosRecibidos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRegistrosRecibidos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegistrosRecibidos.Location = new System.Drawing.Point(709, 14);
            this.lblRegistrosRecibidos.Name = "lblRegistrosRecibidos";
            this.lblRegistrosRecibidos.Size = new System.Drawing.Size(188, 15);
            this.lblRegistrosRecibidos.TabIndex = 1;
            this.lblRegistrosRecibidos.Text = "Número registros recibidos:";
            // 
            // lblNumRegistrosEnviados
            // 
            this.lblNumRegistrosEnviados.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumRegistrosEnviados.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumRegistrosEnviados.Location = new System.Drawing.Point(367, 14);
            this.lblNumRegistrosEnviados.Name = "lblNumRegistrosEnviados";
            this.lblNumRegistrosEnviados.Size = new System.Drawing.Size(188, 22);
            this.lblNumRegistrosEnviados.TabIndex = 0;
            this.lblNumRegistrosEnviados.Text = "Número registros enviados:";
            // 
            // grpComunicaciones
            // 
            this.grpComunicaciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpComunicaciones.Controls.Add(this.btnMostrarEnvio);
            this.grpComunicaciones.Controls.Add(this.txtListaRegistros);
            this.grpComunicaciones.Controls.Add(this.lblNumRegRecibidos);
            this.grpComunicaciones.Controls.Add(this.lblNumRegistrosEnviados);
            this.grpComunicaciones.Controls.Add(this.lblNumRegEnviados);
            this.grpComunicaciones.Controls.Add(this.lblRegistrosRecibidos);
            this.grpComunicaciones.Location = new System.Drawing.Point(12, 513);
            this.grpComunicaciones.Name = "grpComunicaciones";
            this.grpComunicaciones.Size = new System.Drawing.Size(1000, 180);
            this.grpComunicaciones.TabIndex = 37;
            this.grpComunicaciones.TabStop = false;
            // 
            // btnMostrarEnvio
            // 
            this.btnMostrarEnvio.Location = new System.Drawing.Point(43, 15);
            this.btnMostrarEnvio.Name = "btnMostrarEnvio";
            this.btnMostrarEnvio.Size = new System.Drawing.Size(137, 20);
            this.btnMostrarEnvio.TabIndex = 8;
            this.btnMostrarEnvio.Text = "Mostrar envío";
            this.btnMostrarEnvio.UseVisualStyleBackColor = true;
            this.btnMostrarEnvio.Click += new System.EventHandler(this.btnMostrarEnvio_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.Image = global::Mantenimientos.Properties.Resources.cancelar_conexion;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCancelar.Location = new System.Drawing.Point(430, 699);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(192, 55);
            this.btnCancelar.TabIndex = 38;
            this.btnCancelar.Text = "Cancelar comunicación";
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            this.btnCancelar.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            // 
            // lblOperacion
            // 
            this.lblOperacion.AutoSize = true;
            this.lblOperacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperacion.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblOperacion.Location = new System.Drawing.Point(12, 55);
            this.lblOperacion.Name = "lblOperacion";
            this.lblOperacion.Size = new System.Drawing.Size(203, 18);
            this.lblOperacion.TabIndex = 105;
            this.lblOperacion.Text = "Operación: Comienzo Día";
            // 
            // btnImprimir
            // 
            this.btnImprimir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImprimir.BackColor = System.Drawing.Color.Transparent;
            this.btnImprimir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnImprimir.Enabled = false;
            this.btnImprimir.Image = global::Mantenimientos.Properties.Resources.printer;
            this.btnImprimir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnImprimir.Location = new System.Drawing.Point(967, 51);
            this.btnImprimir.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(45, 38);
            this.btnImprimir.TabIndex = 106;
            this.btnImprimir.Tag = "imprimir";
            this.btnImprimir.UseVisualStyleBackColor = false;
            this.btnImprimir.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            this.btnImprimir.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            // 
            // lblDirIPPC
            // 
            this.lblDirIPPC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDirIPPC.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDirIPPC.Location = new System.Drawing.Point(7, 55);
            this.lblDirIPPC.Name = "lblDirIPPC";
            this.lblDirIPPC.Size = new System.Drawing.Size(1005, 22);
            this.lblDirIPPC.TabIndex = 107;
            this.lblDirIPPC.Text = "Dir. IP PC: 10.1.6.95";
            this.lblDirIPPC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnAlternar
            // 
            this.btnAlternar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAlternar.BackgroundImage = global::Mantenimientos.Properties.Resources.AzulTecla80x401;
            this.btnAlternar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlternar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlternar.Image = global::Mantenimientos.Properties.Resources.regularizar_inventario;
            this.btnAlternar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAlternar.Location = new System.Drawing.Point(892, 706);
            this.btnAlternar.Name = "btnAlternar";
            this.btnAlternar.Size = new System.Drawing.Size(40, 40);
            this.btnAlternar.TabIndex = 108;
            this.btnAlternar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAlternar.UseVisualStyleBackColor = true;
            this.btnAlternar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnAlternar.Click += new System.EventHandler(this.btnAlternar_Click);
            this.btnAlternar.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblVersion.Location = new System.Drawing.Point(829, 55);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(63, 18);
            this.lblVersion.TabIndex = 109;
            this.lblVersion.Text = "version";
            // 
            // FrmComunicaciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1022, 766);
            this.ControlBox = false;
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnAlternar);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.lblOperacion);
            this.Controls.Add(this.grdDatos);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grpComunicaciones);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.lblDirIPPC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmComunicaciones";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmComunicaciones_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grvBalanzas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvTiendas)).EndInit();
            this.grpComunicaciones.ResumeLayout(false);
            this.grpComunicaciones.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label lblTitulo;
        protected System.Windows.Forms.Button btnSalir;
        public System.Windows.Forms.TextBox txtListaRegistros;
        public System.Windows.Forms.Label lblNumRegRecibidos;
        public System.Windows.Forms.Label lblNumRegEnviados;
        private System.Windows.Forms.Label lblRegistrosRecibidos;
        private System.Windows.Forms.Label lblNumRegistrosEnviados;
        private System.Windows.Forms.GroupBox grpComunicaciones;
        private System.Windows.Forms.Button btnCancelar;
        private DevExpress.XtraGrid.GridControl grdDatos;
        private DevExpress.XtraGrid.Views.Grid.GridView grvBalanzas;
        private DevExpress.XtraGrid.Views.Grid.GridView grvTiendas;
        private DevExpress.XtraGrid.Columns.GridColumn gcNombreTienda;
        private DevExpress.XtraGrid.Columns.GridColumn gcDireccionLogica;
        private DevExpress.XtraGrid.Columns.GridColumn gcPing;
        private System.Windows.Forms.Label lblOperacion;
        private DevExpress.XtraGrid.Columns.GridColumn gcIP;
        private DevExpress.XtraGrid.Columns.GridColumn gcNombreBalanza;
        private DevExpress.XtraGrid.Columns.GridColumn gcEstado;
        private DevExpress.XtraGrid.Columns.GridColumn gcResultado;
        private System.Windows.Forms.Button btnImprimir;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gcGif;
        private System.Windows.Forms.Label lblDirIPPC;
        private System.Windows.Forms.Button btnMostrarEnvio;
        private System.Windows.Forms.Button btnAlternar;
        private System.Windows.Forms.Label lblVersion;
        private DevExpress.XtraGrid.Columns.GridColumn gcPuertoTX;
    }
}

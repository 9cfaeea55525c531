namespace LBS.Controls
{
    partial class FrmBackgroundLBS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBackgroundLBS));
            this.grdBalanzas = new DevExpress.XtraGrid.GridControl();
            this.grvBalanzas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMaestra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritMaestra = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritIP = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcRx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritRx = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcTx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritTx = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcGrupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritGrupo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritModel = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.lblPathBackupFiles = new System.Windows.Forms.Label();
            this.grdDatos = new DevExpress.XtraGrid.GridControl();
            this.grvDatos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcFichero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTamano = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFecha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblBalanzas = new System.Windows.Forms.Label();
            this.lblBackups = new System.Windows.Forms.Label();
            this.fLPBotoneraPrincipal = new System.Windows.Forms.FlowLayoutPanel();
            this.btnModificar = new System.Windows.Forms.Button();
            this.btnBorrar = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.gbBackups = new System.Windows.Forms.GroupBox();
            this.gbBalanzas = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdBalanzas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvBalanzas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritMaestra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritIP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritRx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritTx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritGrupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatos)).BeginInit();
            this.fLPBotoneraPrincipal.SuspendLayout();
            this.gbBackups.SuspendLayout();
            this.gbBalanzas.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdBalanzas
            // 
            this.grdBalanzas.AllowDrop = true;
            this.grdBalanzas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdBalanzas.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdBalanzas.Location = new System.Drawing.Point(14, 42);
            this.grdBalanzas.LookAndFeel.SkinName = "Black";
            this.grdBalanzas.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdBalanzas.MainView = this.grvBalanzas;
            this.grdBalanzas.Name = "grdBalanzas";
            this.grdBalanzas.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTimeEdit1,
            this.ritMaestra,
            this.ritIP,
            this.ritRx,
            this.ritTx,
            this.ritGrupo});
            this.grdBalanzas.Size = new System.Drawing.Size(755, 115);
            this.grdBalanzas.TabIndex = 331;
            this.grdBalanzas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvBalanzas});
            // 
            // grvBalanzas
            // 
            this.grvBalanzas.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.grvBalanzas.Appearance.ViewCaption.Options.UseFont = true;
            this.grvBalanzas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCheck,
            this.gcMaestra,
            this.gcIP,
            this.gcRx,
            this.gcTx,
            this.gcGrupo,
            this.gcModel});
            this.grvBalanzas.GridControl = this.grdBalanzas;
            this.grvBalanzas.Name = "grvBalanzas";
            this.grvBalanzas.OptionsCustomization.AllowColumnMoving = false;
            this.grvBalanzas.OptionsCustomization.AllowFilter = false;
            this.grvBalanzas.OptionsCustomization.AllowGroup = false;
            this.grvBalanzas.OptionsCustomization.AllowSort = false;
            this.grvBalanzas.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvBalanzas.OptionsFilter.AllowFilterEditor = false;
            this.grvBalanzas.OptionsMenu.EnableColumnMenu = false;
            this.grvBalanzas.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvBalanzas.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvBalanzas.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.grvBalanzas.OptionsSelection.MultiSelect = true;
            this.grvBalanzas.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvBalanzas.OptionsView.ShowGroupPanel = false;
            this.grvBalanzas.ViewCaption = "Times";
            this.grvBalanzas.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvBalanzas_CellValueChanged);
            this.grvBalanzas.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvBalanzas_CellValueChanging);
            // 
            // gcCheck
            // 
            this.gcCheck.AppearanceHeader.Options.UseTextOptions = true;
            this.gcCheck.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcCheck.Caption = "Chequear";
            this.gcCheck.FieldName = "Check";
            this.gcCheck.Name = "gcCheck";
            this.gcCheck.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcCheck.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.gcCheck.Visible = true;
            this.gcCheck.VisibleIndex = 0;
            this.gcCheck.Width = 81;
            // 
            // gcMaestra
            // 
            this.gcMaestra.AppearanceHeader.Options.UseTextOptions = true;
            this.gcMaestra.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcMaestra.Caption = "Dirección maestra";
            this.gcMaestra.ColumnEdit = this.ritMaestra;
            this.gcMaestra.FieldName = "DireccionLogica";
            this.gcMaestra.Name = "gcMaestra";
            this.gcMaestra.Visible = true;
            this.gcMaestra.VisibleIndex = 1;
            this.gcMaestra.Width = 124;
            // 
            // ritMaestra
            // 
            this.ritMaestra.AutoHeight = false;
            this.ritMaestra.MaxLength = 2;
            this.ritMaestra.Name = "ritMaestra";
            // 
            // gcIP
            // 
            this.gcIP.AppearanceHeader.Options.UseTextOptions = true;
            this.gcIP.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcIP.Caption = "Dirección IP";
            this.gcIP.ColumnEdit = this.ritIP;
            this.gcIP.FieldName = "Dir_IP_Publica";
            this.gcIP.Name = "gcIP";
            this.gcIP.Visible = true;
            this.gcIP.VisibleIndex = 2;
            this.gcIP.Width = 159;
            // 
            // ritIP
            // 
            this.ritIP.AutoHeight = false;
            this.ritIP.MaxLength = 15;
            this.ritIP.Name = "ritIP";
            // 
            // gcRx
            // 
            this.gcRx.AppearanceHeader.Options.UseTextOptions = true;
            this.gcRx.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcRx.Caption = "Puerto Rx";
            this.gcRx.ColumnEdit = this.ritRx;
            this.gcRx.FieldName = "PuertoRecepcion_Rx";
            this.gcRx.Name = "gcRx";
            this.gcRx.Visible = true;
            this.gcRx.VisibleIndex = 3;
            this.gcRx.Width = 143;
            // 
            // ritRx
            // 
            this.ritRx.AutoHeight = false;
            this.ritRx.MaxLength = 5;
            this.ritRx.Name = "ritRx";
            // 
            // gcTx
            // 
            this.gcTx.AppearanceHeader.Options.UseTextOptions = true;
            this.gcTx.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcTx.Caption = "Puerto Tx";
            this.gcTx.ColumnEdit = this.ritTx;
            this.gcTx.FieldName = "PuertoEnvio_Tx";
            this.gcTx.Name = "gcTx";
            this.gcTx.Visible = true;
            this.gcTx.VisibleIndex = 4;
            this.gcTx.Width = 124;
            // 
            // ritTx
            // 
            this.ritTx.AutoHeight = false;
            this.ritTx.MaxLength = 5;
            this.ritTx.Name = "ritTx";
            // 
            // gcGrupo
            // 
            this.gcGrupo.Caption = "Grupo";
            this.gcGrupo.ColumnEdit = this.ritGrupo;
            this.gcGrupo.FieldName = "Grupo";
            this.gcGrupo.Name = "gcGrupo";
            this.gcGrupo.Visible = true;
            this.gcGrupo.VisibleIndex = 5;
            // 
            // ritGrupo
            // 
            this.ritGrupo.AutoHeight = false;
            this.ritGrupo.MaxLength = 2;
            this.ritGrupo.Name = "ritGrupo";
            // 
            // gcModel
            // 
            this.gcModel.AppearanceHeader.Options.UseTextOptions = true;
            this.gcModel.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcModel.Caption = "Modelo";
            this.gcModel.FieldName = "BalanzaTradicional";
            this.gcModel.Name = "gcModel";
            this.gcModel.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcModel.ColumnEdit = this.ritModel;
            this.gcModel.Visible = true;
            this.gcModel.VisibleIndex = 6;
            this.gcModel.Width = 81;
            // 
            // ritModel
            // 
            this.ritModel.AutoHeight = false;
            this.ritModel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ritModel.Name = "ritModel";
            // 
            // repositoryItemTimeEdit1
            // 
            this.repositoryItemTimeEdit1.AutoHeight = false;
            this.repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemTimeEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemTimeEdit1.EditFormat.FormatString = "HH:mm";
            this.repositoryItemTimeEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemTimeEdit1.Mask.EditMask = "HH:mm";
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            // 
            // lblPathBackupFiles
            // 
            this.lblPathBackupFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPathBackupFiles.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPathBackupFiles.ForeColor = System.Drawing.Color.Green;
            this.lblPathBackupFiles.Location = new System.Drawing.Point(15, 393);
            this.lblPathBackupFiles.Name = "lblPathBackupFiles";
            this.lblPathBackupFiles.Size = new System.Drawing.Size(758, 40);
            this.lblPathBackupFiles.TabIndex = 332;
            this.lblPathBackupFiles.Text = "Carpeta ficheros backup";
            // 
            // grdDatos
            // 
            this.grdDatos.AllowDrop = true;
            this.grdDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDatos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdDatos.Location = new System.Drawing.Point(15, 92);
            this.grdDatos.LookAndFeel.SkinName = "Black";
            this.grdDatos.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdDatos.MainView = this.grvDatos;
            this.grdDatos.Name = "grdDatos";
            this.grdDatos.Size = new System.Drawing.Size(753, 296);
            this.grdDatos.TabIndex = 330;
            this.grdDatos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatos});
            this.grdDatos.DoubleClick += new System.EventHandler(this.grdDatos_DoubleClick);
            // 
            // grvDatos
            // 
            this.grvDatos.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.grvDatos.Appearance.ViewCaption.Options.UseFont = true;
            this.grvDatos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcFichero,
            this.gcTamano,
            this.gcFecha});
            this.grvDatos.GridControl = this.grdDatos;
            this.grvDatos.Name = "grvDatos";
            this.grvDatos.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvDatos.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvDatos.OptionsCustomization.AllowColumnMoving = false;
            this.grvDatos.OptionsCustomization.AllowFilter = false;
            this.grvDatos.OptionsCustomization.AllowGroup = false;
            this.grvDatos.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvDatos.OptionsFilter.AllowFilterEditor = false;
            this.grvDatos.OptionsMenu.EnableColumnMenu = false;
            this.grvDatos.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvDatos.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvDatos.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvDatos.OptionsView.ShowGroupPanel = false;
            this.grvDatos.ViewCaption = "Times";
            // 
            // gcFichero
            // 
            this.gcFichero.AppearanceCell.BackColor = System.Drawing.Color.Honeydew;
            this.gcFichero.AppearanceCell.Options.UseBackColor = true;
            this.gcFichero.AppearanceHeader.Options.UseTextOptions = true;
            this.gcFichero.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcFichero.Caption = "Nombre";
            this.gcFichero.FieldName = "FileName";
            this.gcFichero.Name = "gcFichero";
            this.gcFichero.OptionsColumn.AllowEdit = false;
            this.gcFichero.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcFichero.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcFichero.Visible = true;
            this.gcFichero.VisibleIndex = 0;
            this.gcFichero.Width = 407;
            // 
            // gcTamano
            // 
            this.gcTamano.AppearanceCell.BackColor = System.Drawing.Color.Honeydew;
            this.gcTamano.AppearanceCell.Options.UseBackColor = true;
            this.gcTamano.AppearanceHeader.Options.UseTextOptions = true;
            this.gcTamano.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcTamano.Caption = "Tamaño";
            this.gcTamano.FieldName = "Size";
            this.gcTamano.Name = "gcTamano";
            this.gcTamano.OptionsColumn.AllowEdit = false;
            this.gcTamano.Visible = true;
            this.gcTamano.VisibleIndex = 1;
            this.gcTamano.Width = 124;
            // 
            // gcFecha
            // 
            this.gcFecha.AppearanceCell.BackColor = System.Drawing.Color.Honeydew;
            this.gcFecha.AppearanceCell.Options.UseBackColor = true;
            this.gcFecha.AppearanceHeader.Options.UseTextOptions = true;
            this.gcFecha.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcFecha.Caption = "Fecha";
            this.gcFecha.FieldName = "Date";
            this.gcFecha.Name = "gcFecha";
            this.gcFecha.OptionsColumn.AllowEdit = false;
            this.gcFecha.Visible = true;
            this.gcFecha.VisibleIndex = 2;
            this.gcFecha.Width = 215;
            // 
            // lblBalanzas
            // 
            this.lblBalanzas.AutoSize = true;
            this.lblBalanzas.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalanzas.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblBalanzas.Location = new System.Drawing.Point(11, 17);
            this.lblBalanzas.Name = "lblBalanzas";
            this.lblBalanzas.Size = new System.Drawing.Size(102, 22);
            this.lblBalanzas.TabIndex = 334;
            this.lblBalanzas.Text = "Balanzas:";
            // 
            // lblBackups
            // 
            this.lblBackups.AutoSize = true;
            this.lblBackups.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBackups.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblBackups.Location = new System.Drawing.Point(10, 16);
            this.lblBackups.Name = "lblBackups";
            this.lblBackups.Size = new System.Drawing.Size(99, 22);
            this.lblBackups.TabIndex = 335;
            this.lblBackups.Text = "Backups:";
            // 
            // fLPBotoneraPrincipal
            // 
            this.fLPBotoneraPrincipal.BackColor = System.Drawing.Color.Transparent;
            this.fLPBotoneraPrincipal.Controls.Add(this.btnModificar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnBorrar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnPrint);
            this.fLPBotoneraPrincipal.Location = new System.Drawing.Point(10, 41);
            this.fLPBotoneraPrincipal.Name = "fLPBotoneraPrincipal";
            this.fLPBotoneraPrincipal.Size = new System.Drawing.Size(663, 45);
            this.fLPBotoneraPrincipal.TabIndex = 336;
            // 
            // btnModificar
            // 
            this.btnModificar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnModificar.Image = global::LBS.Properties.Resources.document_view;
            this.btnModificar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnModificar.Location = new System.Drawing.Point(5, 0);
            this.btnModificar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnModificar.Name = "btnModificar";
            this.btnModificar.Size = new System.Drawing.Size(60, 41);
            this.btnModificar.TabIndex = 3;
            this.btnModificar.Tag = "editar";
            this.btnModificar.UseVisualStyleBackColor = true;
            this.btnModificar.Click += new System.EventHandler(this.btnModificar_Click);
            // 
            // btnBorrar
            // 
            this.btnBorrar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnBorrar.Image = global::LBS.Properties.Resources.document_error;
            this.btnBorrar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBorrar.Location = new System.Drawing.Point(70, 0);
            this.btnBorrar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(60, 41);
            this.btnBorrar.TabIndex = 4;
            this.btnBorrar.Tag = "Baja";
            this.btnBorrar.UseVisualStyleBackColor = true;
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPrint.Location = new System.Drawing.Point(135, 0);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(60, 41);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Tag = "imprimir";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // gbBackups
            // 
            this.gbBackups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbBackups.Controls.Add(this.lblBackups);
            this.gbBackups.Controls.Add(this.fLPBotoneraPrincipal);
            this.gbBackups.Controls.Add(this.grdDatos);
            this.gbBackups.Controls.Add(this.lblPathBackupFiles);
            this.gbBackups.Location = new System.Drawing.Point(6, 0);
            this.gbBackups.Name = "gbBackups";
            this.gbBackups.Size = new System.Drawing.Size(779, 436);
            this.gbBackups.TabIndex = 337;
            this.gbBackups.TabStop = false;
            // 
            // gbBalanzas
            // 
            this.gbBalanzas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbBalanzas.Controls.Add(this.lblBalanzas);
            this.gbBalanzas.Controls.Add(this.grdBalanzas);
            this.gbBalanzas.Location = new System.Drawing.Point(6, 442);
            this.gbBalanzas.Name = "gbBalanzas";
            this.gbBalanzas.Size = new System.Drawing.Size(779, 166);
            this.gbBalanzas.TabIndex = 338;
            this.gbBalanzas.TabStop = false;
            // 
            // FrmBackgroundLBS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(791, 612);
            this.ControlBox = false;
            this.Controls.Add(this.gbBalanzas);
            this.Controls.Add(this.gbBackups);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBackgroundLBS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Backups:";
            ((System.ComponentModel.ISupportInitialize)(this.grdBalanzas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvBalanzas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritMaestra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritIP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritRx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritTx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritGrupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatos)).EndInit();
            this.fLPBotoneraPrincipal.ResumeLayout(false);
            this.gbBackups.ResumeLayout(false);
            this.gbBackups.PerformLayout();
            this.gbBalanzas.ResumeLayout(false);
            this.gbBalanzas.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraGrid.GridControl grdBalanzas;
        private DevExpress.XtraGrid.Views.Grid.GridView grvBalanzas;
        private DevExpress.XtraGrid.Columns.GridColumn gcCheck;
        private DevExpress.XtraGrid.Columns.GridColumn gcMaestra;
        private DevExpress.XtraGrid.Columns.GridColumn gcIP;
        private DevExpress.XtraGrid.Columns.GridColumn gcRx;
        private DevExpress.XtraGrid.Columns.GridColumn gcTx;
        private DevExpress.XtraGrid.Columns.GridColumn gcModel;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private System.Windows.Forms.Label lblPathBackupFiles;
        private DevExpress.XtraGrid.GridControl grdDatos;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDatos;
        private DevExpress.XtraGrid.Columns.GridColumn gcFichero;
        private DevExpress.XtraGrid.Columns.GridColumn gcTamano;
        private DevExpress.XtraGrid.Columns.GridColumn gcFecha;
        private System.Windows.Forms.Label lblBalanzas;
        private System.Windows.Forms.Label lblBackups;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritMaestra;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritIP;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritRx;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritTx;
        protected System.Windows.Forms.FlowLayoutPanel fLPBotoneraPrincipal;
        protected System.Windows.Forms.Button btnModificar;
        protected System.Windows.Forms.Button btnBorrar;
        protected System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.GroupBox gbBackups;
        private System.Windows.Forms.GroupBox gbBalanzas;
        private DevExpress.XtraGrid.Columns.GridColumn gcGrupo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritGrupo;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ritModel;
    }
}

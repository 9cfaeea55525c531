namespace DORROREL
{
    partial class FrmExportacion
    {

#region Windows Form Designer generated code

/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponentPart7()
{
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExportacion));
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
this.gcNombreCampo.Caption = "Campo";
this.gcNombreCampo.FieldName = "Campo";
this.gcNombreCampo.MaxWidth = 150;
this.gcNombreCampo.Name = "gcNombreCampo";
this.gcNombreCampo.OptionsColumn.AllowEdit = false;
this.gcNombreCampo.OptionsColumn.AllowFocus = false;
this.gcNombreCampo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
this.gcNombreCampo.OptionsColumn.AllowIncrementalSearch = false;
this.gcNombreCampo.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
this.gcNombreCampo.OptionsColumn.AllowMove = false;
this.gcNombreCampo.OptionsColumn.AllowShowHide = false;
this.gcNombreCampo.OptionsColumn.AllowSize = false;
this.gcNombreCampo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
this.gcNombreCampo.OptionsColumn.FixedWidth = true;
this.gcNombreCampo.OptionsColumn.ReadOnly = true;
this.gcNombreCampo.OptionsFilter.AllowAutoFilter = false;
this.gcNombreCampo.OptionsFilter.AllowFilter = false;
this.gcNombreCampo.Visible = true;
this.gcNombreCampo.VisibleIndex = 0;
this.gcNombreCampo.Width = 150;
// 
// gcDescripcion
// 
this.gcDescripcion.AppearanceCell.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gcDescripcion.AppearanceCell.Options.UseFont = true;
this.gcDescripcion.AppearanceHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gcDescripcion.AppearanceHeader.Options.UseFont = true;
this.gcDescripcion.Caption = "Descripcion";
this.gcDescripcion.FieldName = "Descripcion";
this.gcDescripcion.Name = "gcDescripcion";
this.gcDescripcion.OptionsColumn.AllowEdit = false;
this.gcDescripcion.OptionsColumn.AllowFocus = false;
this.gcDescripcion.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
this.gcDescripcion.OptionsColumn.AllowIncrementalSearch = false;
this.gcDescripcion.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
this.gcDescripcion.OptionsColumn.AllowMove = false;
this.gcDescripcion.OptionsColumn.AllowShowHide = false;
this.gcDescripcion.OptionsColumn.AllowSize = false;
this.gcDescripcion.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
this.gcDescripcion.OptionsColumn.FixedWidth = true;
this.gcDescripcion.OptionsColumn.ReadOnly = true;
this.gcDescripcion.OptionsFilter.AllowAutoFilter = false;
this.gcDescripcion.OptionsFilter.AllowFilter = false;
this.gcDescripcion.Visible = true;
this.gcDescripcion.VisibleIndex = 1;
this.gcDescripcion.Width = 691;
// 
// repositoryItemTextEdit2
// 
this.repositoryItemTextEdit2.AutoHeight = false;
this.repositoryItemTextEdit2.MaxLength = 20;
this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
// 
// repositoryItemComboBox1
// 
this.repositoryItemComboBox1.AutoHeight = false;
this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
this.repositoryItemComboBox1.MaxLength = 20;
this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
// 
// chkFTPBL0
// 
this.chkFTPBL0.AutoSize = true;
this.chkFTPBL0.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.chkFTPBL0.Location = new System.Drawing.Point(881, 20);
this.chkFTPBL0.Name = "chkFTPBL0";
this.chkFTPBL0.Size = new System.Drawing.Size(68, 28);
this.chkFTPBL0.TabIndex = 327;
this.chkFTPBL0.Text = "FTP";
this.chkFTPBL0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.chkFTPBL0.UseVisualStyleBackColor = true;
// 
// lblPathFicheroBL0
// 
this.lblPathFicheroBL0.AutoEllipsis = true;
this.lblPathFicheroBL0.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lblPathFicheroBL0.Location = new System.Drawing.Point(21, 21);
this.lblPathFicheroBL0.Name = "lblPathFicheroBL0";
this.lblPathFicheroBL0.Size = new System.Drawing.Size(234, 24);
this.lblPathFicheroBL0.TabIndex = 326;
this.lblPathFicheroBL0.Text = "Path:";
// 
// btnGuardarFicheroBL0
// 
this.btnGuardarFicheroBL0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.btnGuardarFicheroBL0.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardarFicheroBL0.Image")));
this.btnGuardarFicheroBL0.Location = new System.Drawing.Point(955, 18);
this.btnGuardarFicheroBL0.Name = "btnGuardarFicheroBL0";
this.btnGuardarFicheroBL0.Size = new System.Drawing.Size(32, 32);
this.btnGuardarFicheroBL0.TabIndex = 325;
this.btnGuardarFicheroBL0.UseVisualStyleBackColor = true;
this.btnGuardarFicheroBL0.Click += new System.EventHandler(this.btnGuardarFicheroBL0_Click);
// 
// txtPathFicheroBL0
// 
this.txtPathFicheroBL0.BackColor = System.Drawing.Color.LightGoldenrodYellow;
this.txtPathFicheroBL0.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.txtPathFicheroBL0.Location = new System.Drawing.Point(257, 18);
this.txtPathFicheroBL0.MaxLength = 1000;
this.txtPathFicheroBL0.Name = "txtPathFicheroBL0";
this.txtPathFicheroBL0.ReadOnly = true;
this.txtPathFicheroBL0.Size = new System.Drawing.Size(613, 32);
this.txtPathFicheroBL0.TabIndex = 324;
this.txtPathFicheroBL0.TextChanged += new System.EventHandler(this.txtPathFicheroBL0_TextChanged);
// 
// tabFicheroBV
// 
this.tabFicheroBV.BackColor = System.Drawing.Color.LightGray;
this.tabFicheroBV.Controls.Add(this.chkFTPBV);
this.tabFicheroBV.Controls.Add(this.lblPathFicheroBV);
this.tabFicheroBV.Controls.Add(this.btnPathFicheroBV);
this.tabFicheroBV.Controls.Add(this.txtPathFicheroBV);
this.tabFicheroBV.Location = new System.Drawing.Point(4, 33);
this.tabFicheroBV.Name = "tabFicheroBV";
this.tabFicheroBV.Size = new System.Drawing.Size(1000, 510);
this.tabFicheroBV.TabIndex = 3;
this.tabFicheroBV.Text = "Estado Animal(BV)";
// 
// chkFTPBV
// 
this.chkFTPBV.AutoSize = true;
this.chkFTPBV.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.chkFTPBV.Location = new System.Drawing.Point(880, 26);
this.chkFTPBV.Name = "chkFTPBV";
this.chkFTPBV.Size = new System.Drawing.Size(68, 28);
this.chkFTPBV.TabIndex = 330;
this.chkFTPBV.Text = "FTP";
this.chkFTPBV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.chkFTPBV.UseVisualStyleBackColor = true;
this.chkFTPBV.Visible = false;
// 
// lblPathFicheroBV
// 
this.lblPathFicheroBV.AutoEllipsis = true;
this.lblPathFicheroBV.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lblPathFicheroBV.Location = new System.Drawing.Point(20, 25);
this.lblPathFicheroBV.Name = "lblPathFicheroBV";
this.lblPathFicheroBV.Size = new System.Drawing.Size(234, 24);
this.lblPathFicheroBV.TabIndex = 329;
this.lblPathFicheroBV.Text = "Path:";
// 
// btnPathFicheroBV
// 
this.btnPathFicheroBV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.btnPathFicheroBV.Image = ((System.Drawing.Image)(resources.GetObject("btnPathFicheroBV.Image")));
this.btnPathFicheroBV.Location = new System.Drawing.Point(954, 22);
this.btnPathFicheroBV.Name = "btnPathFicheroBV";
this.btnPathFicheroBV.Size = new System.Drawing.Size(32, 32);
this.btnPathFicheroBV.TabIndex = 328;
this.btnPathFicheroBV.UseVisualStyleBackColor = true;
this.btnPathFicheroBV.Click += new System.EventHandler(this.btnPathFicheroBV_Click);
// 
// txtPathFicheroBV
// 
this.txtPathFicheroBV.BackColor = System.Drawing.Color.LightGoldenrodYellow;
this.txtPathFicheroBV.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.txtPathFicheroBV.Location = new System.Drawing.Point(256, 22);
this.txtPathFicheroBV.MaxLength = 1000;
this.txtPathFicheroBV.Name = "txtPathFicheroBV";
this.txtPathFicheroBV.ReadOnly = true;
this.txtPathFicheroBV.Size = new System.Drawing.Size(613, 32);
this.txtPathFicheroBV.TabIndex = 327;
// 
// tabTrazabilidad
// 
this.tabTrazabilidad.BackColor = System.Drawing.Color.LightGray;
this.tabTrazabilidad.Controls.Add(this.gbTransformacionesTrazabilidad);
this.tabTrazabilidad.Controls.Add(this.grdTrazabilidad);
this.tabTrazabilidad.Controls.Add(this.gLetrasSustitutivasTrazabilidad);
this.tabTrazabilidad.Controls.Add(this.btnAltaCampoTrazabilidad);
this.tabTrazabilidad.Controls.Add(this.btnBajaCampoTrazabilidad);
this.tabTrazabilidad.Controls.Add(this.gbRepresentacionTrazabilidad);
this.tabTrazabilidad.Location = new System.Drawing.Point(4, 33);
this.tabTrazabilidad.Name = "tabTrazabilidad";
this.tabTrazabilidad.Padding = new System.Windows.Forms.Padding(3);
this.tabTrazabilidad.Size = new System.Drawing.Size(1000, 510);
this.tabTrazabilidad.TabIndex = 4;
this.tabTrazabilidad.Text = "File fields";
// 
// gbTransformacionesTrazabilidad
// 
this.gbTransformacionesTrazabilidad.BackColor = System.Drawing.Color.LightGray;
this.gbTransformacionesTrazabilidad.Controls.Add(this.grdDatosTransformTrazabilidad);
this.gbTransformacionesTrazabilidad.Controls.Add(this.btnBajaCampoTransformTrazabilidad);
this.gbTransformacionesTrazabilidad.Controls.Add(this.btnAltaCampoTransformTrazabilidad);
this.gbTransformacionesTrazabilidad.Controls.Add(this.lblCampoTransformTrazabilidad);
this.gbTransformacionesTrazabilidad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gbTransformacionesTrazabilidad.Location = new System.Drawing.Point(654, 39);
this.gbTransformacionesTrazabilidad.Name = "gbTransformacionesTrazabilidad";
this.gbTransformacionesTrazabilidad.Size = new System.Drawing.Size(311, 158);
this.gbTransformacionesTrazabilidad.TabIndex = 336;
this.gbTransformacionesTrazabilidad.TabStop = false;
this.gbTransformacionesTrazabilidad.Tag = "";
this.gbTransformacionesTrazabilidad.Text = "Transformations";
// 
// grdDatosTransformTrazabilidad
// 
this.grdDatosTransformTrazabilidad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.grdDatosTransformTrazabilidad.Location = new System.Drawing.Point(10, 58);
this.grdDatosTransformTrazabilidad.LookAndFeel.SkinName = "Black";
this.grdDatosTransformTrazabilidad.LookAndFeel.UseDefaultLookAndFeel = false;
this.grdDatosTransformTrazabilidad.MainView = this.grvDatosTransformTrazabilidad;
this.grdDatosTransformTrazabilidad.Name = "grdDatosTransformTrazabilidad";
this.grdDatosTransformTrazabilidad.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
this.ritValorOriginComboTrazabilidad,
this.ritValorTransformComboTrazabilidad});
this.grdDatosTransformTrazabilidad.Size = new System.Drawing.Size(295, 88);
this.grdDatosTransformTrazabilidad.TabIndex = 278;
this.grdDatosTransformTrazabilidad.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
this.grvDatosTransformTrazabilidad});
// 
// grvDatosTransformTrazabilidad
// 
this.grvDatosTransformTrazabilidad.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.grvDatosTransformTrazabilidad.Appearance.HeaderPanel.Options.UseFont = true;
this.grvDatosTransformTrazabilidad.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.grvDatosTransformTrazabilidad.Appearance.ViewCaption.Options.UseFont = true;
this.grvDatosTransformTrazabilidad.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
this.gridColumn22,
this.gcValorOriginalTrazabilidad,
this.gcValorTransformadoTrazabilidad});
this.grvDatosTransformTrazabilidad.GridControl = this.grdDatosTransformTrazabilidad;
this.grvDatosTransformTrazabilidad.Name = "grvDatosTransformTrazabilidad";
this.grvDatosTransformTrazabilidad.OptionsFilter.AllowColumnMRUFilterList = false;
this.grvDatosTransformTrazabilidad.OptionsFilter.AllowFilterEditor = false;
this.grvDatosTransformTrazabilidad.OptionsSelection.MultiSelect = true;
this.grvDatosTransformTrazabilidad.OptionsView.ShowDetailButtons = false;
this.grvDatosTransformTrazabilidad.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
this.grvDatosTransformTrazabilidad.OptionsView.ShowGroupExpandCollapseButtons = false;
this.grvDatosTransformTrazabilidad.OptionsView.ShowGroupPanel = false;
this.grvDatosTransformTrazabilidad.OptionsView.ShowIndicator = false;
this.grvDatosTransformTrazabilidad.RowHeight = 20;
this.grvDatosTransformTrazabilidad.ViewCaption = "Transformaciones del campo";
// 
// gridColumn22
// 
this.gridColumn22.AppearanceCell.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gridColumn22.AppearanceCell.Options.UseFont = true;
this.gridColumn22.Caption = "IdCampo";
this.gridColumn22.FieldName = "IdCampo";
this.gridColumn22.Name = "gridColumn22";
this.gridColumn22.OptionsColumn.AllowEdit = false;
this.gridColumn22.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
this.gridColumn22.OptionsFilter.AllowFilter = false;
// 
// gcValorOriginalTrazabilidad
// 
this.gcValorOriginalTrazabilidad.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gcValorOriginalTrazabilidad.AppearanceCell.Options.UseFont = true;
this.gcValorOriginalTrazabilidad.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gcValorOriginalTrazabilidad.AppearanceHeader.Options.UseFont = true;
this.gcValorOriginalTrazabilidad.Caption = "Original value";
this.gcValorOriginalTrazabilidad.ColumnEdit = this.ritValorOriginComboTrazabilidad;
this.gcValorOriginalTrazabilidad.FieldName = "ValorOriginal";
this.gcValorOriginalTrazabilidad.Name = "gcValorOriginalTrazabilidad";
this.gcValorOriginalTrazabilidad.OptionsFilter.AllowFilter = false;
this.gcValorOriginalTrazabilidad.UnboundType = DevExpress.Data.UnboundColumnType.String;
this.gcValorOriginalTrazabilidad.Visible = true;
this.gcValorOriginalTrazabilidad.VisibleIndex = 0;
this.gcValorOriginalTrazabilidad.Width = 157;
// 
// ritValorOriginComboTrazabilidad
// 
this.ritValorOriginComboTrazabilidad.AutoHeight = false;
this.ritValorOriginComboTrazabilidad.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
this.ritValorOriginComboTrazabilidad.MaxLength = 20;
this.ritValorOriginComboTrazabilidad.Name = "ritValorOriginComboTrazabilidad";
// 
// gcValorTransformadoTrazabilidad
// 
this.gcValorTransformadoTrazabilidad.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gcValorTransformadoTrazabilidad.AppearanceCell.Options.UseFont = true;
this.gcValorTransformadoTrazabilidad.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gcValorTransformadoTrazabilidad.AppearanceHeader.Options.UseFont = true;
this.gcValorTransformadoTrazabilidad.Caption = "Transformed value";
this.gcValorTransformadoTrazabilidad.ColumnEdit = this.ritValorTransformComboTrazabilidad;
this.gcValorTransformadoTrazabilidad.FieldName = "ValorTransformado";
this.gcValorTransformadoTrazabilidad.Name = "gcValorTransformadoTrazabilidad";
this.gcValorTransformadoTrazabilidad.OptionsFilter.AllowFilter = false;
this.gcValorTransformadoTrazabilidad.UnboundType = DevExpress.Data.UnboundColumnType.String;
this.gcValorTransformadoTrazabilidad.Visible = true;
this.gcValorTransformadoTrazabilidad.VisibleIndex = 1;
this.gcValorTransformadoTrazabilidad.Width = 143;
// 
// ritValorTransformComboTrazabilidad
// 
this.ritValorTransformComboTrazabilidad.AutoHeight = false;
this.ritValorTransformComboTrazabilidad.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
this.ritValorTransformComboTrazabilidad.MaxLength = 20;
this.ritValorTransformComboTrazabilidad.Name = "ritValorTransformComboTrazabilidad";
// 
// btnBajaCampoTransformTrazabilidad
// 
this.btnBajaCampoTransformTrazabilidad.Anchor = System.Windows.Forms.AnchorStyles.None;
this.btnBajaCampoTransformTrazabilidad.Enabled = false;
this.btnBajaCampoTransformTrazabilidad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.btnBajaCampoTransformTrazabilidad.Image = ((System.Drawing.Image)(resources.GetObject("btnBajaCampoTransformTrazabilidad.Image")));
this.btnBajaCampoTransformTrazabilidad.Location = new System.Drawing.Point(258, 16);
this.btnBajaCampoTransformTrazabilidad.Name = "btnBajaCampoTransformTrazabilidad";
this.btnBajaCampoTransformTrazabilidad.Size = new System.Drawing.Size(45, 37);
this.btnBajaCampoTransformTrazabilidad.TabIndex = 280;
this.btnBajaCampoTransformTrazabilidad.UseVisualStyleBackColor = true;
this.btnBajaCampoTransformTrazabilidad.Click += new System.EventHandler(this.btnBajaCampoTransformacion_Click);
// 
// btnAltaCampoTransformTrazabilidad
// 
this.btnAltaCampoTransformTrazabilidad.Enabled = false;
this.btnAltaCampoTransformTrazabilidad.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaCampoTransformTrazabilidad.Image")));
this.btnAltaCampoTransformTrazabilidad.Location = new System.Drawing.Point(207, 16);
this.btnAltaCampoTransformTrazabilidad.Name = "btnAltaCampoTransformTrazabilidad";
this.btnAltaCampoTransformTrazabilidad.Size = new System.Drawing.Size(45, 36);
this.btnAltaCampoTransformTrazabilidad.TabIndex = 279;
this.btnAltaCampoTransformTrazabilidad.UseVisualStyleBackColor = true;
this.btnAltaCampoTransformTrazabilidad.Click += new System.EventHandler(this.btnAltaCampoTransform_Click);
// 
// lblCampoTransformTrazabilidad
// 
this.lblCampoTransformTrazabilidad.AutoEllipsis = true;
this.lblCampoTransformTrazabilidad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lblCampoTransformTrazabilidad.ForeColor = System.Drawing.Color.DarkViolet;
this.lblCampoTransformTrazabilidad.Location = new System.Drawing.Point(6, 30);
this.lblCampoTransformTrazabilidad.Name = "lblCampoTransformTrazabilidad";
this.lblCampoTransformTrazabilidad.Size = new System.Drawing.Size(222, 22);
this.lblCampoTransformTrazabilidad.TabIndex = 275;
this.lblCampoTransformTrazabilidad.Text = "Field";
// 
// grdTrazabilidad
// 
this.grdTrazabilidad.AllowDrop = true;
this.grdTrazabilidad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.grdTrazabilidad.Location = new System.Drawing.Point(33, 54);
this.grdTrazabilidad.LookAndFeel.SkinName = "Black";
this.grdTrazabilidad.LookAndFeel.UseDefaultLookAndFeel = false;
this.grdTrazabilidad.MainView = this.grvTrazabilidad;
this.grdTrazabilidad.Name = "grdTrazabilidad";
this.grdTrazabilidad.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
this.riLongitudTrazabilidad,
this.riCampoTrazabilidad,
this.riFormatoTrazabilidad,
this.riValorTrazabilidad});
this.grdTrazabilidad.Size = new System.Drawing.Size(610, 354);
this.grdTrazabilidad.TabIndex = 334;
this.grdTrazabilidad.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
this.grvTrazabilidad});
this.grdTrazabilidad.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdCampo_DragDrop);
this.grdTrazabilidad.DragOver += new System.Windows.Forms.DragEventHandler(this.grdCampo_DragOver);
// 
// grvTrazabilidad
// 
this.grvTrazabilidad.Appearance.Row.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.grvTrazabilidad.Appearance.Row.Options.UseFont = true;
this.grvTrazabilidad.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
this.grvTrazabilidad.Appearance.ViewCaption.Options.UseFont = true;
this.grvTrazabilidad.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
this.gcPosicionInicialTrazabilidad,
this.gcLongitudTrazabilidad,
this.gcCampoTrazabilidad,
this.gcFormatoTrazabilidad,
this.gcValorTrazabilidad});
this.grvTrazabilidad.GridControl = this.grdTrazabilidad;
this.grvTrazabilidad.Name = "grvTrazabilidad";
this.grvTrazabilidad.OptionsCustomization.AllowFilter = false;
this.grvTrazabilidad.OptionsCustomization.AllowSort = false;
this.grvTrazabilidad.OptionsFilter.AllowColumnMRUFilterList = false;
this.grvTrazabilidad.OptionsFilter.AllowFilterEditor = false;
this.grvTrazabilidad.OptionsSelection.MultiSelect = true;
this.grvTrazabilidad.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
this.grvTrazabilidad.OptionsView.ShowGroupPanel = false;
this.grvTrazabilidad.ViewCaption = "Cabecera";
this.grvTrazabilidad.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvCampo_FocusedRowChanged);
this.grvTrazabilidad.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCampo_CellValueChanged);
this.grvTrazabilidad.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCampo_CellValueChanging);
this.grvTrazabilidad.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvCampo_CustomDrawCell);
this.grvTrazabilidad.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grvCampo_MouseDown);
this.grvTrazabilidad.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grvCampo_MouseMove);
// 
// gcPosicionInicialTrazabilidad
// 
this.gcPosicionInicialTrazabilidad.AppearanceCell.BackColor = System.Drawing.Color.Gray;
this.gcPosicionInicialTrazabilidad.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gcPosicionInicialTrazabilidad.AppearanceCell.ForeColor = System.Drawing.Color.White;
this.gcPosicionInicialTrazabilidad.AppearanceCell.Options.UseBackColor = true;
this.gcPosicionInicialTrazabilidad.AppearanceCell.Options.UseFont = true;
this.gcPosicionInicialTrazabilidad.AppearanceCell.Options.UseForeColor = true;
this.gcPosicionInicialTrazabilidad.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gcPosicionInicialTrazabilidad.AppearanceHeader.Options.UseFont = true;
this.gcPosicionInicialTrazabilidad.AppearanceHeader.Options.UseTextOptions = true;
this.gcPosicionInicialTrazabilidad.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
this.gcPosicionInicialTrazabilidad.Caption = "Field number";
this.gcPosicionInicialTrazabilidad.FieldName = "PosicionInicial";
this.gcPosicionInicialTrazabilidad.Name = "gcPosicionInicialTrazabilidad";
this.gcPosicionInicialTrazabilidad.OptionsColumn.AllowEdit = false;
this.gcPosicionInicialTrazabilidad.OptionsFilter.AllowFilter = false;
this.gcPosicionInicialTrazabilidad.UnboundType = DevExpress.Data.UnboundColumnType.String;
this.gcPosicionInicialTrazabilidad.Visible = true;
this.gcPosicionInicialTrazabilidad.VisibleIndex = 0;
this.gcPosicionInicialTrazabilidad.Width = 96;
// 
// gcLongitudTrazabilidad
// 
this.gcLongitudTrazabilidad.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gcLongitudTrazabilidad.AppearanceCell.Options.UseFont = true;
this.gcLongitudTrazabilidad.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gcLongitudTrazabilidad.AppearanceHeader.Options.UseFont = true;
this.gcLongitudTrazabilidad.AppearanceHeader.Options.UseTextOptions = true;
this.gcLongitudTrazabilidad.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
this.gcLongitudTrazabilidad.Caption = "Lenght";
this.gcLongitudTrazabilidad.ColumnEdit = this.riLongitudTrazabilidad;
this.gcLongitudTrazabilidad.FieldName = "Longitud";
this.gcLongitudTrazabilidad.Name = "gcLongitudTrazabilidad";
this.gcLongitudTrazabilidad.OptionsFilter.AllowFilter = false;
this.gcLongitudTrazabilidad.UnboundType = DevExpress.Data.UnboundColumnType.String;
this.gcLongitudTrazabilidad.Visible = true;
this.gcLongitudTrazabilidad.VisibleIndex = 3;
this.gcLongitudTrazabilidad.Width = 52;
// 
// riLongitudTrazabilidad
// 
this.riLongitudTrazabilidad.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.riLongitudTrazabilidad.Appearance.Options.UseFont = true;
this.riLongitudTrazabilidad.AutoHeight = false;
this.riLongitudTrazabilidad.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
new DevExpress.XtraEditors.Controls.EditorButton()});
this.riLongitudTrazabilidad.Mask.EditMask = "n0";
this.riLongitudTrazabilidad.Name = "riLongitudTrazabilidad";
this.riLongitudTrazabilidad.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riLongitud_EditValueChanging);
// 
// gcCampoTrazabilidad
// 
this.gcCampoTrazabilidad.AppearanceCell.BackColor = System.Drawing.Color.Thistle;
this.gcCampoTrazabilidad.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gcCampoTrazabilidad.AppearanceCell.Options.UseBackColor = true;
this.gcCampoTrazabilidad.AppearanceCell.Options.UseFont = true;
this.gcCampoTrazabilidad.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gcCampoTrazabilidad.AppearanceHeader.Options.UseFont = true;
this.gcCampoTrazabilidad.AppearanceHeader.Options.UseTextOptions = true;
this.gcCampoTrazabilidad.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
this.gcCampoTrazabilidad.Caption = "Field";
this.gcCampoTrazabilidad.ColumnEdit = this.riCampoTrazabilidad;
this.gcCampoTrazabilidad.FieldName = "CampoTraducido";
this.gcCampoTrazabilidad.Name = "gcCampoTrazabilidad";
this.gcCampoTrazabilidad.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
this.gcCampoTrazabilidad.Visible = true;
this.gcCampoTrazabilidad.VisibleIndex = 1;
this.gcCampoTrazabilidad.Width = 162;
// 
// riCampoTrazabilidad
// 
this.riCampoTrazabilidad.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.riCampoTrazabilidad.Appearance.Options.UseFont = true;
this.riCampoTrazabilidad.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.riCampoTrazabilidad.AppearanceDropDown.Options.UseFont = true;
this.riCampoTrazabilidad.AutoHeight = false;
this.riCampoTrazabilidad.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
this.riCampoTrazabilidad.Name = "riCampoTrazabilidad";
this.riCampoTrazabilidad.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
// 
// gcFormatoTrazabilidad
// 
this.gcFormatoTrazabilidad.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gcFormatoTrazabilidad.AppearanceCell.Options.UseFont = true;
this.gcFormatoTrazabilidad.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gcFormatoTrazabilidad.AppearanceHeader.Options.UseFont = true;
this.gcFormatoTrazabilidad.AppearanceHeader.Options.UseTextOptions = true;
this.gcFormatoTrazabilidad.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
this.gcFormatoTrazabilidad.Caption = "Format";
this.gcFormatoTrazabilidad.ColumnEdit = this.riFormatoTrazabilidad;
this.gcFormatoTrazabilidad.FieldName = "NombreFormato";
this.gcFormatoTrazabilidad.Name = "gcFormatoTrazabilidad";
this.gcFormatoTrazabilidad.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
this.gcFormatoTrazabilidad.Visible = true;
this.gcFormatoTrazabilidad.VisibleIndex = 2;
this.gcFormatoTrazabilidad.Width = 121;
// 
// riFormatoTrazabilidad
// 
this.riFormatoTrazabilidad.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.riFormatoTrazabilidad.Appearance.Options.UseFont = true;
this.riFormatoTrazabilidad.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.riFormatoTrazabilidad.AppearanceDropDown.Options.UseFont = true;
this.riFormatoTrazabilidad.AutoHeight = false;
this.riFormatoTrazabilidad.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
this.riFormatoTrazabilidad.Name = "riFormatoTrazabilidad";
this.riFormatoTrazabilidad.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
// 
// gcValorTrazabilidad
// 
this.gcValorTrazabilidad.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gcValorTrazabilidad.AppearanceCell.ForeColor = System.Drawing.Color.Goldenrod;
this.gcValorTrazabilidad.AppearanceCell.Options.UseFont = true;
this.gcValorTrazabilidad.AppearanceCell.Options.UseForeColor = true;
this.gcValorTrazabilidad.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gcValorTrazabilidad.AppearanceHeader.Options.UseFont = true;
this.gcValorTrazabilidad.AppearanceHeader.Options.UseTextOptions = true;
this.gcValorTrazabilidad.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
this.gcValorTrazabilidad.Caption = "Value";
this.gcValorTrazabilidad.ColumnEdit = this.riValorTrazabilidad;
this.gcValorTrazabilidad.FieldName = "Valor";
this.gcValorTrazabilidad.Name = "gcValorTrazabilidad";
this.gcValorTrazabilidad.Visible = true;
this.gcValorTrazabilidad.VisibleIndex = 4;
this.gcValorTrazabilidad.Width = 158;
// 
// riValorTrazabilidad
// 
this.riValorTrazabilidad.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.riValorTrazabilidad.Appearance.Options.UseFont = true;
this.riValorTrazabilidad.AutoHeight = false;
this.riValorTrazabilidad.Name = "riValorTrazabilidad";
// 
// gLetrasSustitutivasTrazabilidad
// 
this.gLetrasSustitutivasTrazabilidad.Controls.Add(this.grdDatosTrazabilidad);
this.gLetrasSustitutivasTrazabilidad.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gLetrasSustitutivasTrazabilidad.Location = new System.Drawing.Point(654, 203);
this.gLetrasSustitutivasTrazabilidad.Name = "gLetrasSustitutivasTrazabilidad";
this.gLetrasSustitutivasTrazabilidad.Size = new System.Drawing.Size(311, 205);
this.gLetrasSustitutivasTrazabilidad.TabIndex = 335;
this.gLetrasSustitutivasTrazabilidad.TabStop = false;
this.gLetrasSustitutivasTrazabilidad.Tag = "F";
this.gLetrasSustitutivasTrazabilidad.Text = "Letras Sustitutivas";
// 
// grdDatosTrazabilidad
// 
this.grdDatosTrazabilidad.AllowUserToAddRows = false;
this.grdDatosTrazabilidad.AllowUserToDeleteRows = false;
this.grdDatosTrazabilidad.AllowUserToResizeColumns = false;
this.grdDatosTrazabilidad.AllowUserToResizeRows = false;
this.grdDatosTrazabilidad.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
this.grdDatosTrazabilidad.BackgroundColor = System.Drawing.Color.LightGray;
this.grdDatosTrazabilidad.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.grdDatosTrazabilidad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
this.grdDatosTrazabilidad.EnableHeadersVisualStyles = false;
this.grdDatosTrazabilidad.Location = new System.Drawing.Point(10, 25);
this.grdDatosTrazabilidad.MultiSelect = false;
this.grdDatosTrazabilidad.Name = "grdDatosTrazabilidad";
this.grdDatosTrazabilidad.ReadOnly = true;
this.grdDatosTrazabilidad.RowHeadersVisible = false;
dataGridViewCellStyle1.BackColor = System.Drawing.Color.AntiqueWhite;
this.grdDatosTrazabilidad.RowsDefaultCellStyle = dataGridViewCellStyle1;
this.grdDatosTrazabilidad.RowTemplate.Height = 20;
this.grdDatosTrazabilidad.RowTemplate.ReadOnly = true;
this.grdDatosTrazabilidad.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
this.grdDatosTrazabilidad.Size = new System.Drawing.Size(295, 174);
this.grdDatosTrazabilidad.TabIndex = 14;
// 
// btnAltaCampoTrazabilidad
// 
this.btnAltaCampoTrazabilidad.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaCampoTrazabilidad.Image")));
this.btnAltaCampoTrazabilidad.Location = new System.Drawing.Point(33, 12);
this.btnAltaCampoTrazabilidad.Name = "btnAltaCampoTrazabilidad";
this.btnAltaCampoTrazabilidad.Size = new System.Drawing.Size(120, 36);
this.btnAltaCampoTrazabilidad.TabIndex = 332;
this.btnAltaCampoTrazabilidad.UseVisualStyleBackColor = true;
this.btnAltaCampoTrazabilidad.Click += new System.EventHandler(this.btnAltaCampo_Click);
this.btnAltaCampoTrazabilidad.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCampo_MouseMove);
// 
// btnBajaCampoTrazabilidad
// 
this.btnBajaCampoTrazabilidad.Enabled = false;
this.btnBajaCampoTrazabilidad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.btnBajaCampoTrazabilidad.Image = ((System.Drawing.Image)(resources.GetObject("btnBajaCampoTrazabilidad.Image")));
this.btnBajaCampoTrazabilidad.Location = new System.Drawing.Point(159, 12);
this.btnBajaCampoTrazabilidad.Name = "btnBajaCampoTrazabilidad";
this.btnBajaCampoTrazabilidad.Size = new System.Drawing.Size(120, 36);
this.btnBajaCampoTrazabilidad.TabIndex = 333;
this.btnBajaCampoTrazabilidad.UseVisualStyleBackColor = true;
this.btnBajaCampoTrazabilidad.Click += new System.EventHandler(this.btnBajaCampo_Click);
this.btnBajaCampoTrazabilidad.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCampo_MouseMove);
// 
// gbRepresentacionTrazabilidad
// 
this.gbRepresentacionTrazabilidad.Controls.Add(this.rtbTrazabilidad);
this.gbRepresentacionTrazabilidad.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gbRepresentacionTrazabilidad.Location = new System.Drawing.Point(16, 414);
this.gbRepresentacionTrazabilidad.Name = "gbRepresentacionTrazabilidad";
this.gbRepresentacionTrazabilidad.Size = new System.Drawing.Size(959, 73);
this.gbRepresentacionTrazabilidad.TabIndex = 330;
this.gbRepresentacionTrazabilidad.TabStop = false;
this.gbRepresentacionTrazabilidad.Text = "Representación fichero trazabilidad";
// 
// rtbTrazabilidad
// 
this.rtbTrazabilidad.BackColor = System.Drawing.Color.AntiqueWhite;
this.rtbTrazabilidad.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.rtbTrazabilidad.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.rtbTrazabilidad.ForeColor = System.Drawing.Color.ForestGreen;
this.rtbTrazabilidad.Location = new System.Drawing.Point(15, 27);
this.rtbTrazabilidad.Name = "rtbTrazabilidad";
this.rtbTrazabilidad.ReadOnly = true;
this.rtbTrazabilidad.Size = new System.Drawing.Size(926, 29);
this.rtbTrazabilidad.TabIndex = 332;
this.rtbTrazabilidad.Text = "";
// 
// formResizer
// 
this.formResizer.ControlExcluido = null;
this.formResizer.FormRedimensionar = this;
this.formResizer.RedondeoAltoFuente = false;
this.formResizer.TamanioMinimoFuente = 5;
this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
// 
// gbxRedBalanza
// 
this.gbxRedBalanza.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
| System.Windows.Forms.AnchorStyles.Right)));
this.gbxRedBalanza.Controls.Add(this.scalesTreeList1);
this.gbxRedBalanza.Location = new System.Drawing.Point(789, 59);
this.gbxRedBalanza.Name = "gbxRedBalanza";
this.gbxRedBalanza.Size = new System.Drawing.Size(217, 599);
this.gbxRedBalanza.TabIndex = 312;
this.gbxRedBalanza.Text = "Red de balanzas";
this.gbxRedBalanza.Visible = false;
// 
// scalesTreeList1
// 
this.scalesTreeList1.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.scalesTreeList1.CheckBoxes = true;
this.scalesTreeList1.Dock = System.Windows.Forms.DockStyle.Fill;
this.scalesTreeList1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.scalesTreeList1.HideSelection = false;
this.scalesTreeList1.ImageIndex = 0;
this.scalesTreeList1.ImageList = this.imageList1;
this.scalesTreeList1.Indent = 27;
this.scalesTreeList1.ItemHeight = 24;
this.scalesTreeList1.Location = new System.Drawing.Point(2, 22);
this.scalesTreeList1.Name = "scalesTreeList1";
this.scalesTreeList1.SelectedImageIndex = 0;
this.scalesTreeList1.Size = new System.Drawing.Size(213, 575);
this.scalesTreeList1.TabIndex = 0;
// 
// cboTipoExportacion
// 
this.cboTipoExportacion.BackColor = System.Drawing.Color.LightGoldenrodYellow;
this.cboTipoExportacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cboTipoExportacion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.cboTipoExportacion.FormattingEnabled = true;
this.cboTipoExportacion.Location = new System.Drawing.Point(264, 89);
this.cboTipoExportacion.Name = "cboTipoExportacion";
this.cboTipoExportacion.Size = new System.Drawing.Size(519, 32);
this.cboTipoExportacion.TabIndex = 313;
this.cboTipoExportacion.SelectedIndexChanged += new System.EventHandler(this.cboTipoExportacion_SelectedIndexChanged);
// 
// lblTipoExportacion
// 
this.lblTipoExportacion.AutoSize = true;
this.lblTipoExportacion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lblTipoExportacion.Location = new System.Drawing.Point(24, 91);
this.lblTipoExportacion.Name = "lblTipoExportacion";
this.lblTipoExportacion.Size = new System.Drawing.Size(187, 24);
this.lblTipoExportacion.TabIndex = 314;
this.lblTipoExportacion.Text = "Exportation Type:";
// 
// groupBox2
// 
this.groupBox2.BackColor = System.Drawing.Color.LightGray;
this.groupBox2.Controls.Add(this.gridControl2);
this.groupBox2.Controls.Add(this.button1);
this.groupBox2.Controls.Add(this.button2);
this.groupBox2.Controls.Add(this.label2);
this.groupBox2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.groupBox2.Location = new System.Drawing.Point(640, 35);
this.groupBox2.Name = "groupBox2";
this.groupBox2.Size = new System.Drawing.Size(311, 155);
this.groupBox2.TabIndex = 335;
this.groupBox2.TabStop = false;
this.groupBox2.Tag = "";
this.groupBox2.Text = "Transformations";
// 
// gridControl2
// 
this.gridControl2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gridControl2.Location = new System.Drawing.Point(10, 58);
this.gridControl2.LookAndFeel.SkinName = "Black";
this.gridControl2.LookAndFeel.UseDefaultLookAndFeel = false;
this.gridControl2.MainView = this.gridView3;
this.gridControl2.Name = "gridControl2";
this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
this.repositoryItemTextEdit6,
this.repositoryItemComboBox3});
this.gridControl2.Size = new System.Drawing.Size(295, 91);
this.gridControl2.TabIndex = 278;
this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
this.gridView3});
// 
// gridView3
// 
this.gridView3.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gridView3.Appearance.HeaderPanel.Options.UseFont = true;
this.gridView3.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gridView3.Appearance.ViewCaption.Options.UseFont = true;
this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
this.gridColumn1,
this.gridColumn2,
this.gridColumn3});
this.gridView3.GridControl = this.gridControl2;
this.gridView3.Name = "gridView3";
this.gridView3.OptionsFilter.AllowColumnMRUFilterList = false;
this.gridView3.OptionsFilter.AllowFilterEditor = false;
this.gridView3.OptionsSelection.MultiSelect = true;
this.gridView3.OptionsView.ShowDetailButtons = false;
this.gridView3.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
this.gridView3.OptionsView.ShowGroupExpandCollapseButtons = false;
this.gridView3.OptionsView.ShowGroupPanel = false;
this.gridView3.OptionsView.ShowIndicator = false;
this.gridView3.RowHeight = 20;
this.gridView3.ViewCaption = "Transformaciones del campo";
// 
// gridColumn1
// 
this.gridColumn1.AppearanceCell.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gridColumn1.AppearanceCell.Options.UseFont = true;
this.gridColumn1.Caption = "IdCampo";
this.gridColumn1.FieldName = "IdCampo";
this.gridColumn1.Name = "gridColumn1";
this.gridColumn1.OptionsColumn.AllowEdit = false;
this.gridColumn1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
this.gridColumn1.OptionsFilter.AllowFilter = false;
// 
// gridColumn2
// 
this.gridColumn2.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gridColumn2.AppearanceCell.Options.UseFont = true;
this.gridColumn2.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gridColumn2.AppearanceHeader.Options.UseFont = true;
this.gridColumn2.Caption = "Original value";
this.gridColumn2.ColumnEdit = this.repositoryItemTextEdit6;
this.gridColumn2.FieldName = "ValorOriginal";
this.gridColumn2.Name = "gridColumn2";
this.gridColumn2.OptionsFilter.AllowFilter = false;
this.gridColumn2.UnboundType = DevExpress.Data.UnboundColumnType.String;
this.gridColumn2.Visible = true;
this.gridColumn2.VisibleIndex = 0;
this.gridColumn2.Width = 157;
// 
// repositoryItemTextEdit6
// 
this.repositoryItemTextEdit6.AutoHeight = false;
this.repositoryItemTextEdit6.MaxLength = 20;
this.repositoryItemTextEdit6.Name = "repositoryItemTextEdit6";
// 
// gridColumn3
// 
this.gridColumn3.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gridColumn3.AppearanceCell.Options.UseFont = true;
this.gridColumn3.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.gridColumn3.AppearanceHeader.Options.UseFont = true;
this.gridColumn3.Caption = "Transformed value";
this.gridColumn3.ColumnEdit = this.repositoryItemComboBox3;
this.gridColumn3.FieldName = "ValorTransformado";
this.gridColumn3.Name = "gridColumn3";
this.gridColumn3.OptionsFilter.AllowFilter = false;
this.gridColumn3.UnboundType = DevExpress.Data.UnboundColumnType.String;
this.gridColumn3.Visible = true;
this.gridColumn3.VisibleIndex = 1;
this.gridColumn3.Width = 143;
// 
// repositoryItemComboBox3
// 
this.repositoryItemComboBox3.AutoHeight = false;
this.repositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
this.repositoryItemComboBox3.MaxLength = 20;
this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
// 
// button1
// 
this.button1.Anchor = System.Windows.Forms.AnchorStyles.None;
this.button1.Enabled = false;
this.button1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
this.button1.Location = new System.Drawing.Point(258, 15);
this.button1.Name = "button1";
this.button1.Size = new System.Drawing.Size(45, 37);
this.button1.TabIndex = 280;
this.button1.UseVisualStyleBackColor = true;
// 
// button2
// 
this.button2.Enabled = false;
this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
this.button2.Location = new System.Drawing.Point(207, 16);
this.button2.Name = "button2";
this.button2.Size = new System.Drawing.Size(45, 36);
this.button2.TabIndex = 279;
this.button2.UseVisualStyleBackColor = true;
// 
// label2
// 
this.label2.AutoEllipsis = true;
this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label2.ForeColor = System.Drawing.Color.DarkViolet;
this.label2.Location = new System.Drawing.Point(6, 30);
this.label2.Name = "label2";
this.label2.Size = new System.Drawing.Size(222, 22);
this.label2.TabIndex = 275;
this.label2.Text = "Field";
// 
// button5
// 
this.button5.Enabled = false;
this.button5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.button5.Image = ((System.Drawing.Image)(resources.GetObject("button5.Image")));
this.button5.Location = new System.Drawing.Point(145, 8);
this.button5.Name = "button5";
this.button5.Size = new System.Drawing.Size(120, 36);
this.button5.TabIndex = 332;
this.button5.UseVisualStyleBackColor = true;
// 
// button6
// 
this.button6.Image = ((System.Drawing.Image)(resources.GetObject("button6.Image")));
this.button6.Location = new System.Drawing.Point(19, 8);
this.button6.Name = "button6";
this.button6.Size = new System.Drawing.Size(120, 36);
this.button6.TabIndex = 331;
this.button6.UseVisualStyleBackColor = true;
// 
// groupBox3
// 
this.groupBox3.Controls.Add(this.dataGridView1);
this.groupBox3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.groupBox3.Location = new System.Drawing.Point(640, 196);
this.groupBox3.Name = "groupBox3";
this.groupBox3.Size = new System.Drawing.Size(305, 89);
this.groupBox3.TabIndex = 334;
this.groupBox3.TabStop = false;
this.groupBox3.Tag = "F";
this.groupBox3.Text = "Letras Sustitutivas";
// 
// dataGridView1
// 
this.dataGridView1.AllowUserToAddRows = false;
this.dataGridView1.AllowUserToDeleteRows = false;
this.dataGridView1.AllowUserToResizeColumns = false;
this.dataGridView1.AllowUserToResizeRows = false;
this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
this.dataGridView1.BackgroundColor = System.Drawing.Color.LightGray;
this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
this.dataGridView1.EnableHeadersVisualStyles = false;
this.dataGridView1.Location = new System.Drawing.Point(10, 20);
this.dataGridView1.MultiSelect = false;
this.dataGridView1.Name = "dataGridView1";
this.dataGridView1.ReadOnly = true;
this.dataGridView1.RowHeadersVisible = false;
dataGridViewCellStyle2.BackColor = System.Drawing.Color.AntiqueWhite;
this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
this.dataGridView1.RowTemplate.Height = 20;
}
#endregion
}
}

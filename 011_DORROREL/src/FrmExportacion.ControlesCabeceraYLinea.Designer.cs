namespace DORROREL
{
	partial class FrmExportacion
	{
		private void InitializeComponentPart2()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExportacion));
            this.grdDatosTransformCabecera.MainView = this.grvDatosTransformCabecera;
            this.grdDatosTransformCabecera.Name = "grdDatosTransformCabecera";
            this.grdDatosTransformCabecera.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ritValorOriginComboCabecera,
            this.ritValorTransformComboCabecera});
            this.grdDatosTransformCabecera.Size = new System.Drawing.Size(295, 91);
            this.grdDatosTransformCabecera.TabIndex = 278;
            this.grdDatosTransformCabecera.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatosTransformCabecera});
            // 
            // grvDatosTransformCabecera
            // 
            this.grvDatosTransformCabecera.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 11.25F);
            this.grvDatosTransformCabecera.Appearance.HeaderPanel.Options.UseFont = true;
            this.grvDatosTransformCabecera.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.grvDatosTransformCabecera.Appearance.ViewCaption.Options.UseFont = true;
            this.grvDatosTransformCabecera.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCampoCabecera,
            this.gcValorOriginalCabecera,
            this.gcValorTransformadoCabecera});
            this.grvDatosTransformCabecera.GridControl = this.grdDatosTransformCabecera;
            this.grvDatosTransformCabecera.Name = "grvDatosTransformCabecera";
            this.grvDatosTransformCabecera.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvDatosTransformCabecera.OptionsFilter.AllowFilterEditor = false;
            this.grvDatosTransformCabecera.OptionsSelection.MultiSelect = true;
            this.grvDatosTransformCabecera.OptionsView.ShowDetailButtons = false;
            this.grvDatosTransformCabecera.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvDatosTransformCabecera.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvDatosTransformCabecera.OptionsView.ShowGroupPanel = false;
            this.grvDatosTransformCabecera.OptionsView.ShowIndicator = false;
            this.grvDatosTransformCabecera.RowHeight = 20;
            this.grvDatosTransformCabecera.ViewCaption = "Transformaciones del campo";
            this.grvDatosTransformCabecera.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvDatosTransform_CellValueChanged);
            // 
            // gcCampoCabecera
            // 
            this.gcCampoCabecera.AppearanceCell.Font = new System.Drawing.Font("Arial", 12F);
            this.gcCampoCabecera.AppearanceCell.Options.UseFont = true;
            this.gcCampoCabecera.Caption = "IdCampo";
            this.gcCampoCabecera.FieldName = "IdCampo";
            this.gcCampoCabecera.Name = "gcCampoCabecera";
            this.gcCampoCabecera.OptionsColumn.AllowEdit = false;
            this.gcCampoCabecera.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gcCampoCabecera.OptionsFilter.AllowFilter = false;
            // 
            // gcValorOriginalCabecera
            // 
            this.gcValorOriginalCabecera.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F);
            this.gcValorOriginalCabecera.AppearanceCell.Options.UseFont = true;
            this.gcValorOriginalCabecera.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F);
            this.gcValorOriginalCabecera.AppearanceHeader.Options.UseFont = true;
            this.gcValorOriginalCabecera.Caption = "Original value";
            this.gcValorOriginalCabecera.ColumnEdit = this.ritValorOriginComboCabecera;
            this.gcValorOriginalCabecera.FieldName = "ValorOriginal";
            this.gcValorOriginalCabecera.Name = "gcValorOriginalCabecera";
            this.gcValorOriginalCabecera.OptionsFilter.AllowFilter = false;
            this.gcValorOriginalCabecera.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcValorOriginalCabecera.Visible = true;
            this.gcValorOriginalCabecera.VisibleIndex = 0;
            this.gcValorOriginalCabecera.Width = 157;

            // 
            // ritValorOriginComboCabecera
            // 
            this.ritValorOriginComboCabecera.AutoHeight = false;
            this.ritValorOriginComboCabecera.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ritValorOriginComboCabecera.MaxLength = 20;
            this.ritValorOriginComboCabecera.Name = "ritValorOriginComboCabecera";
            
            // 
            // gcValorTransformadoCabecera
            // 
            this.gcValorTransformadoCabecera.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F);
            this.gcValorTransformadoCabecera.AppearanceCell.Options.UseFont = true;
            this.gcValorTransformadoCabecera.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F);
            this.gcValorTransformadoCabecera.AppearanceHeader.Options.UseFont = true;
            this.gcValorTransformadoCabecera.Caption = "Transformed value";
            this.gcValorTransformadoCabecera.ColumnEdit = this.ritValorTransformComboCabecera;
            this.gcValorTransformadoCabecera.FieldName = "ValorTransformado";
            this.gcValorTransformadoCabecera.Name = "gcValorTransformadoCabecera";
            this.gcValorTransformadoCabecera.OptionsFilter.AllowFilter = false;
            this.gcValorTransformadoCabecera.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcValorTransformadoCabecera.Visible = true;
            this.gcValorTransformadoCabecera.VisibleIndex = 1;
            this.gcValorTransformadoCabecera.Width = 143;

            // 
            // ritValorTransformComboCabecera
            // 
            this.ritValorTransformComboCabecera.AutoHeight = false;
            this.ritValorTransformComboCabecera.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ritValorTransformComboCabecera.MaxLength = 20;
            this.ritValorTransformComboCabecera.Name = "ritValorTransformComboCabecera";
            // 
            // btnBajaCampoTransformCabecera
            // 
            this.btnBajaCampoTransformCabecera.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None)));
			this.btnBajaCampoTransformCabecera.Enabled = false;
			this.btnBajaCampoTransformCabecera.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.btnBajaCampoTransformCabecera.Image = ((System.Drawing.Image)(resources.GetObject("btnBajaCampoTransformCabecera.Image")));
			this.btnBajaCampoTransformCabecera.Location = new System.Drawing.Point(258, 15);
			this.btnBajaCampoTransformCabecera.Name = "btnBajaCampoTransformCabecera";
			this.btnBajaCampoTransformCabecera.Size = new System.Drawing.Size(45, 37);
			this.btnBajaCampoTransformCabecera.TabIndex = 280;
			this.btnBajaCampoTransformCabecera.UseVisualStyleBackColor = true;
			this.btnBajaCampoTransformCabecera.Click += new System.EventHandler(this.btnBajaCampoTransformacion_Click);
            // 
            // btnAltaCampoTransformCabecera
            // 
            this.btnAltaCampoTransformCabecera.Enabled = false;
            this.btnAltaCampoTransformCabecera.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaCampoTransformCabecera.Image")));
            this.btnAltaCampoTransformCabecera.Location = new System.Drawing.Point(207, 16);
            this.btnAltaCampoTransformCabecera.Name = "btnAltaCampoTransformCabecera";
            this.btnAltaCampoTransformCabecera.Size = new System.Drawing.Size(45, 36);
            this.btnAltaCampoTransformCabecera.TabIndex = 279;
            this.btnAltaCampoTransformCabecera.UseVisualStyleBackColor = true;
            this.btnAltaCampoTransformCabecera.Click += new System.EventHandler(this.btnAltaCampoTransform_Click);
            // 
            // lblCampoTransformCabecera
            // 
            this.lblCampoTransformCabecera.AutoEllipsis = true;
            this.lblCampoTransformCabecera.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblCampoTransformCabecera.ForeColor = System.Drawing.Color.DarkViolet;
            this.lblCampoTransformCabecera.Location = new System.Drawing.Point(6, 30);
            this.lblCampoTransformCabecera.Name = "lblCampoTransformCabecera";
            this.lblCampoTransformCabecera.Size = new System.Drawing.Size(222, 22);
            this.lblCampoTransformCabecera.TabIndex = 275;
            this.lblCampoTransformCabecera.Text = "Field";
            // 
            // chkConcatenarLineaATotal
            // 
			this.chkConcatenarLineaATotal.AutoSize = true;
			this.chkConcatenarLineaATotal.Font = new System.Drawing.Font("Arial", 11.25F);
			this.chkConcatenarLineaATotal.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkConcatenarLineaATotal.Location = new System.Drawing.Point(649, 8);
			this.chkConcatenarLineaATotal.Name = "chkConcatenarLineaATotal";
			this.chkConcatenarLineaATotal.Size = new System.Drawing.Size(197, 21);
			this.chkConcatenarLineaATotal.TabIndex = 330;
			this.chkConcatenarLineaATotal.Text = "Concatenar 1ª línea a total";
			this.chkConcatenarLineaATotal.UseVisualStyleBackColor = true;


            // 
            // grdCabecera
            // 
            this.grdCabecera.AllowDrop = true;
            this.grdCabecera.Font = new System.Drawing.Font("Arial", 12F);
            this.grdCabecera.Location = new System.Drawing.Point(19, 50);
            this.grdCabecera.LookAndFeel.SkinName = "Black";
            this.grdCabecera.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdCabecera.MainView = this.grvCabecera;
            this.grdCabecera.Name = "grdCabecera";
            this.grdCabecera.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLongitud,
            this.riCampo,
            this.riFormato,
            this.riValor});
            this.grdCabecera.Size = new System.Drawing.Size(610, 235);
            this.grdCabecera.TabIndex = 303;
            this.grdCabecera.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvCabecera});
            this.grdCabecera.DragOver += new System.Windows.Forms.DragEventHandler(this.grdCampo_DragOver);
            this.grdCabecera.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdCampo_DragDrop);
            // 
            // grvCabecera
            // 
            this.grvCabecera.Appearance.Row.Font = new System.Drawing.Font("Arial", 12F);
            this.grvCabecera.Appearance.Row.Options.UseFont = true;
            this.grvCabecera.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.grvCabecera.Appearance.ViewCaption.Options.UseFont = true;
            this.grvCabecera.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcPosicionInicial,
            this.gcLongitud,
            this.gcCampo,
            this.gcFormato,
            this.gcValor});
            this.grvCabecera.GridControl = this.grdCabecera;
            this.grvCabecera.Name = "grvCabecera";
            this.grvCabecera.OptionsCustomization.AllowFilter = false;
            this.grvCabecera.OptionsCustomization.AllowSort = false;
            this.grvCabecera.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvCabecera.OptionsFilter.AllowFilterEditor = false;
            this.grvCabecera.OptionsSelection.MultiSelect = true;
            this.grvCabecera.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvCabecera.OptionsView.ShowGroupPanel = false;
            this.grvCabecera.ViewCaption = "Cabecera";
            this.grvCabecera.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvCampo_FocusedRowChanged);
            this.grvCabecera.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCampo_CellValueChanged);
            this.grvCabecera.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCampo_CellValueChanging);
            this.grvCabecera.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvCampo_CustomDrawCell);
            this.grvCabecera.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grvCampo_MouseMove);
            this.grvCabecera.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grvCampo_MouseDown);
            // 
            // gcPosicionInicial
            // 
            this.gcPosicionInicial.AppearanceCell.BackColor = System.Drawing.Color.Gray;
            this.gcPosicionInicial.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F);
            this.gcPosicionInicial.AppearanceCell.ForeColor = System.Drawing.Color.White;
            this.gcPosicionInicial.AppearanceCell.Options.UseBackColor = true;
            this.gcPosicionInicial.AppearanceCell.Options.UseFont = true;
            this.gcPosicionInicial.AppearanceCell.Options.UseForeColor = true;
            this.gcPosicionInicial.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gcPosicionInicial.AppearanceHeader.Options.UseFont = true;
            this.gcPosicionInicial.AppearanceHeader.Options.UseTextOptions = true;
            this.gcPosicionInicial.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcPosicionInicial.Caption = "Field number";
            this.gcPosicionInicial.FieldName = "PosicionInicial";
            this.gcPosicionInicial.Name = "gcPosicionInicial";
            this.gcPosicionInicial.OptionsColumn.AllowEdit = false;
            this.gcPosicionInicial.OptionsFilter.AllowFilter = false;
            this.gcPosicionInicial.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcPosicionInicial.Visible = true;
            this.gcPosicionInicial.VisibleIndex = 0;
            this.gcPosicionInicial.Width = 49;
            // 
            // gcLongitud
            // 
            this.gcLongitud.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F);
            this.gcLongitud.AppearanceCell.Options.UseFont = true;
            this.gcLongitud.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gcLongitud.AppearanceHeader.Options.UseFont = true;
            this.gcLongitud.AppearanceHeader.Options.UseTextOptions = true;
            this.gcLongitud.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcLongitud.Caption = "Lenght";
            this.gcLongitud.ColumnEdit = this.riLongitud;
            this.gcLongitud.FieldName = "Longitud";
            this.gcLongitud.Name = "gcLongitud";
            this.gcLongitud.OptionsFilter.AllowFilter = false;
            this.gcLongitud.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcLongitud.Visible = true;
            this.gcLongitud.VisibleIndex = 3;
            this.gcLongitud.Width = 58;
            // 
            // riLongitud
            // 
            this.riLongitud.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.riLongitud.Appearance.Options.UseFont = true;
            this.riLongitud.AutoHeight = false;
            this.riLongitud.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riLongitud.Mask.EditMask = "n0";
            this.riLongitud.Name = "riLongitud";
            this.riLongitud.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riLongitud_EditValueChanging);
            // 
            // gcCampo
            // 
            this.gcCampo.AppearanceCell.BackColor = System.Drawing.Color.Thistle;
            this.gcCampo.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.gcCampo.AppearanceCell.Options.UseBackColor = true;
            this.gcCampo.AppearanceCell.Options.UseFont = true;
            this.gcCampo.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gcCampo.AppearanceHeader.Options.UseFont = true;
            this.gcCampo.AppearanceHeader.Options.UseTextOptions = true;
            this.gcCampo.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcCampo.Caption = "Field";
            this.gcCampo.ColumnEdit = this.riCampo;
            this.gcCampo.FieldName = "CampoTraducido";
            this.gcCampo.Name = "gcCampo";
            this.gcCampo.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gcCampo.Visible = true;
            this.gcCampo.VisibleIndex = 1;
            this.gcCampo.Width = 179;
            // 
            // riCampo
            // 
            this.riCampo.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.riCampo.Appearance.Options.UseFont = true;
            this.riCampo.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12F);
            this.riCampo.AppearanceDropDown.Options.UseFont = true;
            this.riCampo.AutoHeight = false;
            this.riCampo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riCampo.Name = "riCampo";
            this.riCampo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gcFormato
            // 
            this.gcFormato.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F);
            this.gcFormato.AppearanceCell.Options.UseFont = true;
            this.gcFormato.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gcFormato.AppearanceHeader.Options.UseFont = true;
            this.gcFormato.AppearanceHeader.Options.UseTextOptions = true;
            this.gcFormato.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcFormato.Caption = "Format";
            this.gcFormato.ColumnEdit = this.riFormato;
            this.gcFormato.FieldName = "NombreFormato";
            this.gcFormato.Name = "gcFormato";
            this.gcFormato.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gcFormato.Visible = true;
            this.gcFormato.VisibleIndex = 2;
            this.gcFormato.Width = 135;
            // 
            // riFormato
            // 
            this.riFormato.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.riFormato.Appearance.Options.UseFont = true;
            this.riFormato.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12F);
            this.riFormato.AppearanceDropDown.Options.UseFont = true;
            this.riFormato.AutoHeight = false;
            this.riFormato.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riFormato.Name = "riFormato";
            this.riFormato.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gcValor
            // 
            this.gcValor.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.gcValor.AppearanceCell.ForeColor = System.Drawing.Color.Goldenrod;
            this.gcValor.AppearanceCell.Options.UseFont = true;
            this.gcValor.AppearanceCell.Options.UseForeColor = true;
            this.gcValor.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gcValor.AppearanceHeader.Options.UseFont = true;
            this.gcValor.AppearanceHeader.Options.UseTextOptions = true;
            this.gcValor.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcValor.Caption = "Value";
            this.gcValor.ColumnEdit = this.riValor;
            this.gcValor.FieldName = "Valor";
            this.gcValor.Name = "gcValor";
            this.gcValor.Visible = true;
            this.gcValor.VisibleIndex = 4;
            this.gcValor.Width = 168;
            // 
            // riValor
            // 
            this.riValor.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.riValor.Appearance.Options.UseFont = true;
            this.riValor.AutoHeight = false;
            this.riValor.Name = "riValor";
            this.riValor.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riValor_EditValueChanging);
            // 
            // gLetrasSustitutivasCabecera
            // 
            this.gLetrasSustitutivasCabecera.Controls.Add(this.grdDatosCabecera);
            this.gLetrasSustitutivasCabecera.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.gLetrasSustitutivasCabecera.Location = new System.Drawing.Point(640, 196);
            this.gLetrasSustitutivasCabecera.Name = "gLetrasSustitutivasCabecera";
            this.gLetrasSustitutivasCabecera.Size = new System.Drawing.Size(311, 89);
            this.gLetrasSustitutivasCabecera.TabIndex = 329;
            this.gLetrasSustitutivasCabecera.TabStop = false;
            this.gLetrasSustitutivasCabecera.Tag = "F";
            this.gLetrasSustitutivasCabecera.Text = "Letras Sustitutivas";
            // 
            // grdDatosCabecera
            // 
            this.grdDatosCabecera.AllowUserToAddRows = false;
            this.grdDatosCabecera.AllowUserToDeleteRows = false;
            this.grdDatosCabecera.AllowUserToResizeColumns = false;
            this.grdDatosCabecera.AllowUserToResizeRows = false;
            this.grdDatosCabecera.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdDatosCabecera.BackgroundColor = System.Drawing.Color.LightGray;
            this.grdDatosCabecera.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdDatosCabecera.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDatosCabecera.EnableHeadersVisualStyles = false;
            this.grdDatosCabecera.Location = new System.Drawing.Point(10, 20);
            this.grdDatosCabecera.MultiSelect = false;
            this.grdDatosCabecera.Name = "grdDatosCabecera";
            this.grdDatosCabecera.ReadOnly = true;
            this.grdDatosCabecera.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.AntiqueWhite;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.grdDatosCabecera.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdDatosCabecera.RowTemplate.Height = 20;
            this.grdDatosCabecera.RowTemplate.ReadOnly = true;
            this.grdDatosCabecera.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDatosCabecera.Size = new System.Drawing.Size(295, 69);
            this.grdDatosCabecera.TabIndex = 13;

            // 
            // btnAltaCampoCabecera
            // 
            this.btnAltaCampoCabecera.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaCampoCabecera.Image")));
            this.btnAltaCampoCabecera.Location = new System.Drawing.Point(19, 8);
            this.btnAltaCampoCabecera.Name = "btnAltaCampoCabecera";
            this.btnAltaCampoCabecera.Size = new System.Drawing.Size(120, 36);
            this.btnAltaCampoCabecera.TabIndex = 293;
            this.btnAltaCampoCabecera.UseVisualStyleBackColor = true;
            this.btnAltaCampoCabecera.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCampo_MouseMove);
            this.btnAltaCampoCabecera.Click += new System.EventHandler(this.btnAltaCampo_Click);
            // 
            // btnBajaCampoCabecera
            // 
            this.btnBajaCampoCabecera.Enabled = false;
            this.btnBajaCampoCabecera.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnBajaCampoCabecera.Image = ((System.Drawing.Image)(resources.GetObject("btnBajaCampoCabecera.Image")));
            this.btnBajaCampoCabecera.Location = new System.Drawing.Point(145, 8);
            this.btnBajaCampoCabecera.Name = "btnBajaCampoCabecera";
            this.btnBajaCampoCabecera.Size = new System.Drawing.Size(120, 36);
            this.btnBajaCampoCabecera.TabIndex = 294;
            this.btnBajaCampoCabecera.UseVisualStyleBackColor = true;
            this.btnBajaCampoCabecera.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCampo_MouseMove);
            this.btnBajaCampoCabecera.Click += new System.EventHandler(this.btnBajaCampo_Click);
            // 
            // gTransformaciones
            // 
            this.gTransformaciones.BackColor = System.Drawing.Color.Gainsboro;
            this.gTransformaciones.Controls.Add(this.grdDatosTransformacion);
            this.gTransformaciones.Controls.Add(this.lblCampoTransformacion);
            this.gTransformaciones.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.gTransformaciones.Location = new System.Drawing.Point(154, 86);
            this.gTransformaciones.Name = "gTransformaciones";
            this.gTransformaciones.Size = new System.Drawing.Size(305, 159);
            this.gTransformaciones.TabIndex = 305;
            this.gTransformaciones.TabStop = false;
            this.gTransformaciones.Tag = "";
            this.gTransformaciones.Text = "Transformations";

            // 
            // grdDatosTransformacion
            // 
            this.grdDatosTransformacion.Font = new System.Drawing.Font("Arial", 12F);
            this.grdDatosTransformacion.Location = new System.Drawing.Point(11, 64);
            this.grdDatosTransformacion.LookAndFeel.SkinName = "Black";
            this.grdDatosTransformacion.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdDatosTransformacion.MainView = this.gridView1;
            this.grdDatosTransformacion.Name = "grdDatosTransformacion";
            this.grdDatosTransformacion.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ritValorTransformado,
            this.ritValorOriginal});
            this.grdDatosTransformacion.Size = new System.Drawing.Size(280, 89);
            this.grdDatosTransformacion.TabIndex = 278;
            this.grdDatosTransformacion.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView4});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.grdDatosTransformacion;
            this.gridView1.Name = "gridView1";
            // 
            // ritValorTransformado
            // 
            this.ritValorTransformado.AutoHeight = false;
            this.ritValorTransformado.MaxLength = 20;
            this.ritValorTransformado.Name = "ritValorTransformado";
            // 
            // ritValorOriginal
            // 
            this.ritValorOriginal.AutoHeight = false;
            this.ritValorOriginal.MaxLength = 20;
            this.ritValorOriginal.Name = "ritValorOriginal";
            // 
            // gridView4
            // 
            this.gridView4.GridControl = this.grdDatosTransformacion;
            this.gridView4.Name = "gridView4";
            // 
            // lblCampoTransformacion
            // 
            this.lblCampoTransformacion.AutoEllipsis = true;
            this.lblCampoTransformacion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblCampoTransformacion.ForeColor = System.Drawing.Color.DarkViolet;
            this.lblCampoTransformacion.Location = new System.Drawing.Point(7, 29);
            this.lblCampoTransformacion.Name = "lblCampoTransformacion";
            this.lblCampoTransformacion.Size = new System.Drawing.Size(185, 22);
            this.lblCampoTransformacion.TabIndex = 275;
            this.lblCampoTransformacion.Text = "Field";

   
            //			
			// tabLine
			// 
			this.tabLine.BackColor = System.Drawing.Color.LightGray;
			this.tabLine.Controls.Add(this.gbTransformacionesLinea);
			this.tabLine.Controls.Add(this.btnBajaCampoLinea);
			this.tabLine.Controls.Add(this.btnAltaCampoLinea);
			this.tabLine.Controls.Add(this.gLetrasSustitutivasLinea);
			this.tabLine.Controls.Add(this.grdLinea);
			this.tabLine.Controls.Add(this.groupBox1);
			this.tabLine.Location = new System.Drawing.Point(4, 31);
			this.tabLine.Name = "tabLine";
			this.tabLine.Padding = new System.Windows.Forms.Padding(3);
			this.tabLine.Size = new System.Drawing.Size(957, 295);
			this.tabLine.TabIndex = 1;
			this.tabLine.Text = "Line";
			// 
			// gbTransformacionesLinea
			// 
			this.gbTransformacionesLinea.BackColor = System.Drawing.Color.LightGray;
			this.gbTransformacionesLinea.Controls.Add(this.grdDatosTransformLinea);
			this.gbTransformacionesLinea.Controls.Add(this.btnBajaCampoTransformLinea);
			this.gbTransformacionesLinea.Controls.Add(this.btnAltaCampoTransformLinea);
			this.gbTransformacionesLinea.Controls.Add(this.lblCampoTransformLinea);
			this.gbTransformacionesLinea.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.gbTransformacionesLinea.Location = new System.Drawing.Point(640, 35);
			this.gbTransformacionesLinea.Name = "gbTransformacionesLinea";
			this.gbTransformacionesLinea.Size = new System.Drawing.Size(311, 155);
			this.gbTransformacionesLinea.TabIndex = 332;
			this.gbTransformacionesLinea.TabStop = false;
			this.gbTransformacionesLinea.Tag = "";
			this.gbTransformacionesLinea.Text = "Transformations";
			// 
			// grdDatosTransformLinea
			// 
			this.grdDatosTransformLinea.Font = new System.Drawing.Font("Arial", 12F);
			this.grdDatosTransformLinea.Location = new System.Drawing.Point(10, 58);
			this.grdDatosTransformLinea.LookAndFeel.SkinName = "Black";
			this.grdDatosTransformLinea.LookAndFeel.UseDefaultLookAndFeel = false;
			this.grdDatosTransformLinea.MainView = this.grvDatosTransformLinea;
			this.grdDatosTransformLinea.Name = "grdDatosTransformLinea";
			this.grdDatosTransformLinea.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ritValorOriginComboLinea,
            this.ritValorTransformComboLinea});
			this.grdDatosTransformLinea.Size = new System.Drawing.Size(295, 91);
			this.grdDatosTransformLinea.TabIndex = 278;
			this.grdDatosTransformLinea.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatosTransformLinea});
			// 
			// grvDatosTransformLinea
			// 
			this.grvDatosTransformLinea.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 11.25F);
			this.grvDatosTransformLinea.Appearance.HeaderPanel.Options.UseFont = true;
			this.grvDatosTransformLinea.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
			this.grvDatosTransformLinea.Appearance.ViewCaption.Options.UseFont = true;
			this.grvDatosTransformLinea.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCampoLineaa,
            this.gcValorOriginalLinea,
            this.gcValorTransformadoLinea});
			this.grvDatosTransformLinea.GridControl = this.grdDatosTransformLinea;
			this.grvDatosTransformLinea.Name = "grvDatosTransformLinea";
			this.grvDatosTransformLinea.OptionsFilter.AllowColumnMRUFilterList = false;
			this.grvDatosTransformLinea.OptionsFilter.AllowFilterEditor = false;
			this.grvDatosTransformLinea.OptionsSelection.MultiSelect = true;
			this.grvDatosTransformLinea.OptionsView.ShowDetailButtons = false;
			this.grvDatosTransformLinea.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.grvDatosTransformLinea.OptionsView.ShowGroupExpandCollapseButtons = false;
			this.grvDatosTransformLinea.OptionsView.ShowGroupPanel = false;
			this.grvDatosTransformLinea.OptionsView.ShowIndicator = false;
			this.grvDatosTransformLinea.RowHeight = 20;
			this.grvDatosTransformLinea.ViewCaption = "Transformaciones del campo";
			this.grvDatosTransformLinea.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvDatosTransform_CellValueChanged);
			// 
			// gcCampoLineaa
			// 
			this.gcCampoLineaa.AppearanceCell.Font = new System.Drawing.Font("Arial", 12F);
			this.gcCampoLineaa.AppearanceCell.Options.UseFont = true;
			this.gcCampoLineaa.Caption = "IdCampo";
			this.gcCampoLineaa.FieldName = "IdCampo";
			this.gcCampoLineaa.Name = "gcCampoLineaa";
			this.gcCampoLineaa.OptionsColumn.AllowEdit = false;
			this.gcCampoLineaa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
			this.gcCampoLineaa.OptionsFilter.AllowFilter = false;
			// 
			// gcValorOriginalLinea
			// 
			this.gcValorOriginalLinea.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F);
			this.gcValorOriginalLinea.AppearanceCell.Options.UseFont = true;
			this.gcValorOriginalLinea.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F);
			this.gcValorOriginalLinea.AppearanceHeader.Options.UseFont = true;
			this.gcValorOriginalLinea.Caption = "Original value";
			this.gcValorOriginalLinea.ColumnEdit = this.ritValorOriginComboLinea;
			this.gcValorOriginalLinea.FieldName = "ValorOriginal";
			this.gcValorOriginalLinea.Name = "gcValorOriginalLinea";
			this.gcValorOriginalLinea.OptionsFilter.AllowFilter = false;
			this.gcValorOriginalLinea.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.gcValorOriginalLinea.Visible = true;
			this.gcValorOriginalLinea.VisibleIndex = 0;
			this.gcValorOriginalLinea.Width = 157;
			// 
			// ritValorOriginComboLinea
			// 
			this.ritValorOriginComboLinea.AutoHeight = false;
			this.ritValorOriginComboLinea.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ritValorOriginComboLinea.MaxLength = 20;
			this.ritValorOriginComboLinea.Name = "ritValorOriginComboLinea";
			// 
			// gcValorTransformadoLinea
			// 
			this.gcValorTransformadoLinea.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F);
			this.gcValorTransformadoLinea.AppearanceCell.Options.UseFont = true;
			this.gcValorTransformadoLinea.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F);
			this.gcValorTransformadoLinea.AppearanceHeader.Options.UseFont = true;
			this.gcValorTransformadoLinea.Caption = "Transformed value";
			this.gcValorTransformadoLinea.ColumnEdit = this.ritValorTransformComboLinea;
			this.gcValorTransformadoLinea.FieldName = "ValorTransformado";
			this.gcValorTransformadoLinea.Name = "gcValorTransformadoLinea";
			this.gcValorTransformadoLinea.OptionsFilter.AllowFilter = false;
			this.gcValorTransformadoLinea.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.gcValorTransformadoLinea.Visible = true;
			this.gcValorTransformadoLinea.VisibleIndex = 1;
			this.gcValorTransformadoLinea.Width = 143;
			// 
			// ritValorTransformComboLinea
			// 
			this.ritValorTransformComboLinea.AutoHeight = false;
			this.ritValorTransformComboLinea.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ritValorTransformComboLinea.MaxLength = 20;
			this.ritValorTransformComboLinea.Name = "ritValorTransformComboLinea";
			// 
			// btnBajaCampoTransformLinea
			// 
			this.btnBajaCampoTransformLinea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None)));
			this.btnBajaCampoTransformLinea.Enabled = false;
			this.btnBajaCampoTransformLinea.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.btnBajaCampoTransformLinea.Image = ((System.Drawing.Image)(resources.GetObject("btnBajaCampoTransformLinea.Image")));
			this.btnBajaCampoTransformLinea.Location = new System.Drawing.Point(258, 15);
			this.btnBajaCampoTransformLinea.Name = "btnBajaCampoTransformLinea";
			this.btnBajaCampoTransformLinea.Size = new System.Drawing.Size(45, 37);
			this.btnBajaCampoTransformLinea.TabIndex = 280;
			this.btnBajaCampoTransformLinea.UseVisualStyleBackColor = true;
			this.btnBajaCampoTransformLinea.Click += new System.EventHandler(this.btnBajaCampoTransformacion_Click);
			// 
			// btnAltaCampoTransformLinea
			// 
			this.btnAltaCampoTransformLinea.Enabled = false;
			this.btnAltaCampoTransformLinea.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaCampoTransformLinea.Image")));
			this.btnAltaCampoTransformLinea.Location = new System.Drawing.Point(207, 16);
			this.btnAltaCampoTransformLinea.Name = "btnAltaCampoTransformLinea";
			this.btnAltaCampoTransformLinea.Size = new System.Drawing.Size(45, 36);
			this.btnAltaCampoTransformLinea.TabIndex = 279;
			this.btnAltaCampoTransformLinea.UseVisualStyleBackColor = true;
			this.btnAltaCampoTransformLinea.Click += new System.EventHandler(this.btnAltaCampoTransform_Click);
			// 
			// lblCampoTransformLinea
			// 
			this.lblCampoTransformLinea.AutoEllipsis = true;
			this.lblCampoTransformLinea.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblCampoTransformLinea.ForeColor = System.Drawing.Color.DarkViolet;
			this.lblCampoTransformLinea.Location = new System.Drawing.Point(6, 30);
			this.lblCampoTransformLinea.Name = "lblCampoTransformLinea";
			this.lblCampoTransformLinea.Size = new System.Drawing.Size(222, 22);
			this.lblCampoTransformLinea.TabIndex = 275;
			this.lblCampoTransformLinea.Text = "Field";
			// 
			// btnBajaCampoLinea
			// 
			this.btnBajaCampoLinea.Enabled = false;
			this.btnBajaCampoLinea.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.btnBajaCampoLinea.Image = ((System.Drawing.Image)(resources.GetObject("btnBajaCampoLinea.Image")));
			this.btnBajaCampoLinea.Location = new System.Drawing.Point(145, 8);
			this.btnBajaCampoLinea.Name = "btnBajaCampoLinea";
			this.btnBajaCampoLinea.Size = new System.Drawing.Size(120, 36);
			this.btnBajaCampoLinea.TabIndex = 307;
			this.btnBajaCampoLinea.UseVisualStyleBackColor = true;
			this.btnBajaCampoLinea.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCampo_MouseMove);
			this.btnBajaCampoLinea.Click += new System.EventHandler(this.btnBajaCampo_Click);
			// 
			// btnAltaCampoLinea
			// 
			this.btnAltaCampoLinea.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaCampoLinea.Image")));
			this.btnAltaCampoLinea.Location = new System.Drawing.Point(19, 8);
			this.btnAltaCampoLinea.Name = "btnAltaCampoLinea";
			this.btnAltaCampoLinea.Size = new System.Drawing.Size(120, 36);
			this.btnAltaCampoLinea.TabIndex = 306;
			this.btnAltaCampoLinea.UseVisualStyleBackColor = true;
			this.btnAltaCampoLinea.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCampo_MouseMove);
			this.btnAltaCampoLinea.Click += new System.EventHandler(this.btnAltaCampo_Click);
			// 
			// gLetrasSustitutivasLinea
			// 
			this.gLetrasSustitutivasLinea.Controls.Add(this.grdDatosLinea);
			this.gLetrasSustitutivasLinea.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.gLetrasSustitutivasLinea.Location = new System.Drawing.Point(640, 196);
			this.gLetrasSustitutivasLinea.Name = "gLetrasSustitutivasLinea";
			this.gLetrasSustitutivasLinea.Size = new System.Drawing.Size(311, 89);
			this.gLetrasSustitutivasLinea.TabIndex = 330;
			this.gLetrasSustitutivasLinea.TabStop = false;
			this.gLetrasSustitutivasLinea.Tag = "F";
			this.gLetrasSustitutivasLinea.Text = "Letras Sustitutivas";
			// 
			// grdDatosLinea
			// 
			this.grdDatosLinea.AllowUserToAddRows = false;
			this.grdDatosLinea.AllowUserToDeleteRows = false;
			this.grdDatosLinea.AllowUserToResizeColumns = false;
			this.grdDatosLinea.AllowUserToResizeRows = false;
			this.grdDatosLinea.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.grdDatosLinea.BackgroundColor = System.Drawing.Color.LightGray;
			this.grdDatosLinea.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.grdDatosLinea.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdDatosLinea.EnableHeadersVisualStyles = false;
			this.grdDatosLinea.Location = new System.Drawing.Point(10, 20);
			this.grdDatosLinea.MultiSelect = false;
			this.grdDatosLinea.Name = "grdDatosLinea";
			this.grdDatosLinea.ReadOnly = true;
			this.grdDatosLinea.RowHeadersVisible = false;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.AntiqueWhite;
			this.grdDatosLinea.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.grdDatosLinea.RowTemplate.Height = 20;
			this.grdDatosLinea.RowTemplate.ReadOnly = true;
			this.grdDatosLinea.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdDatosLinea.Size = new System.Drawing.Size(295, 69);
			this.grdDatosLinea.TabIndex = 13;
			// 
			// grdLinea
			// 
			this.grdLinea.AllowDrop = true;
			this.grdLinea.Font = new System.Drawing.Font("Arial", 12F);
			this.grdLinea.Location = new System.Drawing.Point(19, 50);
			this.grdLinea.LookAndFeel.SkinName = "Black";
			this.grdLinea.LookAndFeel.UseDefaultLookAndFeel = false;
			this.grdLinea.MainView = this.grvLinea;
			this.grdLinea.Name = "grdLinea";
			this.grdLinea.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riCampoLinea,
            this.riValorLinea,
            this.riLongitudLinea,
            this.riFormatoLinea});
			this.grdLinea.Size = new System.Drawing.Size(610, 235);
			this.grdLinea.TabIndex = 308;
			this.grdLinea.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvLinea});
			this.grdLinea.DragOver += new System.Windows.Forms.DragEventHandler(this.grdCampo_DragOver);
			this.grdLinea.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdCampo_DragDrop);
			// 
			// grvLinea
			// 
			this.grvLinea.Appearance.Row.Font = new System.Drawing.Font("Arial", 12F);
			this.grvLinea.Appearance.Row.Options.UseFont = true;
			this.grvLinea.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
			this.grvLinea.Appearance.ViewCaption.Options.UseFont = true;
			this.grvLinea.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcPosicionInicialLinea,
            this.gcLongitudLinea,
            this.gcCampoLinea,
            this.gcFormatoLinea,
            this.gcValorLinea});
			this.grvLinea.GridControl = this.grdLinea;
			this.grvLinea.Name = "grvLinea";
			this.grvLinea.OptionsCustomization.AllowFilter = false;
			this.grvLinea.OptionsCustomization.AllowSort = false;
			this.grvLinea.OptionsFilter.AllowColumnMRUFilterList = false;
			this.grvLinea.OptionsFilter.AllowFilterEditor = false;
			this.grvLinea.OptionsSelection.MultiSelect = true;
			this.grvLinea.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.grvLinea.OptionsView.ShowGroupPanel = false;
			this.grvLinea.ViewCaption = "Lineas";
			this.grvLinea.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvCampo_FocusedRowChanged);
			this.grvLinea.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCampo_CellValueChanged);
			this.grvLinea.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCampo_CellValueChanging);
			this.grvLinea.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvCampo_CustomDrawCell);
			this.grvLinea.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grvCampo_MouseMove);
			this.grvLinea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grvCampo_MouseDown);
			// 
			// gcPosicionInicialLinea
			// 
			this.gcPosicionInicialLinea.AppearanceCell.BackColor = System.Drawing.Color.Gray;
			this.gcPosicionInicialLinea.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F);
			this.gcPosicionInicialLinea.AppearanceCell.ForeColor = System.Drawing.Color.White;
			this.gcPosicionInicialLinea.AppearanceCell.Options.UseBackColor = true;
			this.gcPosicionInicialLinea.AppearanceCell.Options.UseFont = true;
			this.gcPosicionInicialLinea.AppearanceCell.Options.UseForeColor = true;
			this.gcPosicionInicialLinea.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.gcPosicionInicialLinea.AppearanceHeader.Options.UseFont = true;
			this.gcPosicionInicialLinea.AppearanceHeader.Options.UseTextOptions = true;
			this.gcPosicionInicialLinea.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.gcPosicionInicialLinea.Caption = "Field number";
			this.gcPosicionInicialLinea.FieldName = "PosicionInicial";
			this.gcPosicionInicialLinea.Name = "gcPosicionInicialLinea";
			this.gcPosicionInicialLinea.OptionsColumn.AllowEdit = false;
			this.gcPosicionInicialLinea.OptionsFilter.AllowFilter = false;
			this.gcPosicionInicialLinea.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.gcPosicionInicialLinea.Visible = true;
			this.gcPosicionInicialLinea.VisibleIndex = 0;
			this.gcPosicionInicialLinea.Width = 91;
			// 
			// gcLongitudLinea
			// 
			this.gcLongitudLinea.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F);
			this.gcLongitudLinea.AppearanceCell.Options.UseFont = true;
			this.gcLongitudLinea.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.gcLongitudLinea.AppearanceHeader.Options.UseFont = true;
			this.gcLongitudLinea.AppearanceHeader.Options.UseTextOptions = true;
			this.gcLongitudLinea.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.gcLongitudLinea.Caption = "Lenght";
			this.gcLongitudLinea.ColumnEdit = this.riLongitudLinea;
			this.gcLongitudLinea.FieldName = "Longitud";
			this.gcLongitudLinea.Name = "gcLongitudLinea";
			this.gcLongitudLinea.OptionsFilter.AllowFilter = false;
			this.gcLongitudLinea.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.gcLongitudLinea.Visible = true;
			this.gcLongitudLinea.VisibleIndex = 3;
			this.gcLongitudLinea.Width = 52;
			// 
			// riLongitudLinea
			// 
			this.riLongitudLinea.AutoHeight = false;
			this.riLongitudLinea.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.riLongitudLinea.Mask.EditMask = "n0";
			this.riLongitudLinea.Name = "riLongitudLinea";
			this.riLongitudLinea.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riLongitud_EditValueChanging);
			// 
			// gcCampoLinea
			// 
			this.gcCampoLinea.AppearanceCell.BackColor = System.Drawing.Color.Thistle;
			this.gcCampoLinea.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.gcCampoLinea.AppearanceCell.Options.UseBackColor = true;
			this.gcCampoLinea.AppearanceCell.Options.UseFont = true;
			this.gcCampoLinea.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.gcCampoLinea.AppearanceHeader.Options.UseFont = true;
			this.gcCampoLinea.AppearanceHeader.Options.UseTextOptions = true;
			this.gcCampoLinea.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.gcCampoLinea.Caption = "Field";
			this.gcCampoLinea.ColumnEdit = this.riCampoLinea;
			this.gcCampoLinea.FieldName = "CampoTraducido";
			this.gcCampoLinea.Name = "gcCampoLinea";
			this.gcCampoLinea.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			this.gcCampoLinea.Visible = true;
			this.gcCampoLinea.VisibleIndex = 1;
			this.gcCampoLinea.Width = 164;
			// 
			// riCampoLinea
			// 
			this.riCampoLinea.Appearance.Font = new System.Drawing.Font("Arial", 12F);
			this.riCampoLinea.Appearance.Options.UseFont = true;
			this.riCampoLinea.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12F);
			this.riCampoLinea.AppearanceDropDown.Options.UseFont = true;
			this.riCampoLinea.AutoHeight = false;
			this.riCampoLinea.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		}
	}
}

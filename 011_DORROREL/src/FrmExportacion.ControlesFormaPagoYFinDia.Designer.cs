namespace DORROREL
{
    partial class FrmExportacion
    {
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExportacion));
            this.riCampoLinea.Name = "riCampoLinea";
            this.riCampoLinea.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gcFormatoLinea
            // 
            this.gcFormatoLinea.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.gcFormatoLinea.AppearanceCell.Options.UseFont = true;
            this.gcFormatoLinea.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcFormatoLinea.AppearanceHeader.Options.UseFont = true;
            this.gcFormatoLinea.AppearanceHeader.Options.UseTextOptions = true;
            this.gcFormatoLinea.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcFormatoLinea.Caption = "Format";
            this.gcFormatoLinea.ColumnEdit = this.riFormatoLinea;
            this.gcFormatoLinea.FieldName = "NombreFormato";
            this.gcFormatoLinea.Name = "gcFormatoLinea";
            this.gcFormatoLinea.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gcFormatoLinea.Visible = true;
            this.gcFormatoLinea.VisibleIndex = 2;
            this.gcFormatoLinea.Width = 124;
            // 
            // riFormatoLinea
            // 
            this.riFormatoLinea.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riFormatoLinea.Appearance.Options.UseFont = true;
            this.riFormatoLinea.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riFormatoLinea.AppearanceDropDown.Options.UseFont = true;
            this.riFormatoLinea.AutoHeight = false;
            this.riFormatoLinea.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riFormatoLinea.Name = "riFormatoLinea";
            this.riFormatoLinea.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gcValorLinea
            // 
            this.gcValorLinea.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorLinea.AppearanceCell.ForeColor = System.Drawing.Color.Goldenrod;
            this.gcValorLinea.AppearanceCell.Options.UseFont = true;
            this.gcValorLinea.AppearanceCell.Options.UseForeColor = true;
            this.gcValorLinea.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorLinea.AppearanceHeader.Options.UseFont = true;
            this.gcValorLinea.AppearanceHeader.Options.UseTextOptions = true;
            this.gcValorLinea.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcValorLinea.Caption = "Value";
            this.gcValorLinea.ColumnEdit = this.riValorLinea;
            this.gcValorLinea.FieldName = "Valor";
            this.gcValorLinea.Name = "gcValorLinea";
            this.gcValorLinea.Visible = true;
            this.gcValorLinea.VisibleIndex = 4;
            this.gcValorLinea.Width = 158;
            // 
            // riValorLinea
            // 
            this.riValorLinea.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riValorLinea.Appearance.Options.UseFont = true;
            this.riValorLinea.AutoHeight = false;
            this.riValorLinea.Name = "riValorLinea";
            this.riValorLinea.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riValor_EditValueChanging);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Gainsboro;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.gridControl1);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(142, 87);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(305, 159);
            this.groupBox1.TabIndex = 305;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "";
            this.groupBox1.Text = "Transformations";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DarkViolet;
            this.label1.Location = new System.Drawing.Point(8, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(183, 22);
            this.label1.TabIndex = 275;
            this.label1.Text = "Field";
            // 
            // button3
            // 
            this.button3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button3.Enabled = false;
            this.button3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
            this.button3.Location = new System.Drawing.Point(248, 22);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(45, 36);
            this.button3.TabIndex = 280;
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Enabled = false;
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new System.Drawing.Point(197, 22);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(45, 36);
            this.button4.TabIndex = 279;
            this.button4.UseVisualStyleBackColor = true;
            // 
            // gridControl1
            // 
            this.gridControl1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridControl1.Location = new System.Drawing.Point(13, 64);
            this.gridControl1.LookAndFeel.SkinName = "Black";
            this.gridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl1.MainView = this.gridView2;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit4,
            this.repositoryItemTextEdit3});
            this.gridControl1.Size = new System.Drawing.Size(280, 89);
            this.gridControl1.TabIndex = 278;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView2.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView2.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView2.Appearance.ViewCaption.Options.UseFont = true;
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14});
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView2.OptionsFilter.AllowFilterEditor = false;
            this.gridView2.OptionsSelection.MultiSelect = true;
            this.gridView2.OptionsView.ShowDetailButtons = false;
            this.gridView2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView2.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowIndicator = false;
            this.gridView2.RowHeight = 20;
            this.gridView2.ViewCaption = "Transformaciones del campo";
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceCell.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn12.AppearanceCell.Options.UseFont = true;
            this.gridColumn12.Caption = "IdCampo";
            this.gridColumn12.FieldName = "IdCampo";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.AllowEdit = false;
            this.gridColumn12.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn12.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceCell.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn13.AppearanceCell.Options.UseFont = true;
            this.gridColumn13.AppearanceHeader.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn13.AppearanceHeader.Options.UseFont = true;
            this.gridColumn13.Caption = "Original value";
            this.gridColumn13.ColumnEdit = this.repositoryItemTextEdit3;
            this.gridColumn13.FieldName = "ValorOriginal";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsFilter.AllowFilter = false;
            this.gridColumn13.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 0;
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.MaxLength = 20;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceCell.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn14.AppearanceCell.Options.UseFont = true;
            this.gridColumn14.AppearanceHeader.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn14.AppearanceHeader.Options.UseFont = true;
            this.gridColumn14.Caption = "Transformed value";
            this.gridColumn14.ColumnEdit = this.repositoryItemTextEdit4;
            this.gridColumn14.FieldName = "ValorTransformado";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsFilter.AllowFilter = false;
            this.gridColumn14.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 1;
            // 
            // repositoryItemTextEdit4
            // 
            this.repositoryItemTextEdit4.AutoHeight = false;
            this.repositoryItemTextEdit4.MaxLength = 20;
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            //
            // tabFormaPago
            //
            this.tabFormaPago.BackColor = System.Drawing.Color.LightGray;
            this.tabFormaPago.Controls.Add(this.gbTransformacionesFormaPago);
            this.tabFormaPago.Controls.Add(this.grdFormaPago);
            this.tabFormaPago.Controls.Add(this.gLetrasSustitutivasFormaPago);
            this.tabFormaPago.Controls.Add(this.btnAltaCampoFormaPago);
            this.tabFormaPago.Controls.Add(this.btnBajaCampoFormaPago);
            this.tabFormaPago.Location = new System.Drawing.Point(4, 31);
            this.tabFormaPago.Name = "tabFormaPago";
            this.tabFormaPago.Size = new System.Drawing.Size(957, 295);
            this.tabFormaPago.TabIndex = 4;
            this.tabFormaPago.Text = "FormaPago";
            //
            // gbTransformacionesFormaPago
            //
            this.gbTransformacionesFormaPago.BackColor = System.Drawing.Color.LightGray;
            this.gbTransformacionesFormaPago.Controls.Add(this.grdDatosTransformFormaPago);
            this.gbTransformacionesFormaPago.Controls.Add(this.btnBajaCampoTransformFormaPago);
            this.gbTransformacionesFormaPago.Controls.Add(this.btnAltaCampoTransformFormaPago);
            this.gbTransformacionesFormaPago.Controls.Add(this.lblCampoTransformFormaPago);
            this.gbTransformacionesFormaPago.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbTransformacionesFormaPago.Location = new System.Drawing.Point(640, 35);
            this.gbTransformacionesFormaPago.Name = "gbTransformacionesFormaPago";
            this.gbTransformacionesFormaPago.Size = new System.Drawing.Size(311, 155);
            this.gbTransformacionesFormaPago.TabIndex = 334;
            this.gbTransformacionesFormaPago.TabStop = false;
            this.gbTransformacionesFormaPago.Tag = "";
            this.gbTransformacionesFormaPago.Text = "Transformations";
            //
            // grdDatosTransformFormaPago
            //
            this.grdDatosTransformFormaPago.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdDatosTransformFormaPago.Location = new System.Drawing.Point(10, 58);
            this.grdDatosTransformFormaPago.LookAndFeel.SkinName = "Black";
            this.grdDatosTransformFormaPago.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdDatosTransformFormaPago.MainView = this.grvDatosTransformFormaPago;
            this.grdDatosTransformFormaPago.Name = "grdDatosTransformFormaPago";
            this.grdDatosTransformFormaPago.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ritValorOriginComboFormaPago,
            this.ritValorTransformComboFormaPago});
            this.grdDatosTransformFormaPago.Size = new System.Drawing.Size(295, 91);
            this.grdDatosTransformFormaPago.TabIndex = 278;
            this.grdDatosTransformFormaPago.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatosTransformFormaPago});
            //
            // grvDatosTransformFormaPago
            //
            this.grvDatosTransformFormaPago.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatosTransformFormaPago.Appearance.HeaderPanel.Options.UseFont = true;
            this.grvDatosTransformFormaPago.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatosTransformFormaPago.Appearance.ViewCaption.Options.UseFont = true;
            this.grvDatosTransformFormaPago.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCampoFormaPagoo,
            this.gcValorOriginalFormaPago,
            this.gcValorTransformadoFormaPago});
            this.grvDatosTransformFormaPago.GridControl = this.grdDatosTransformFormaPago;
            this.grvDatosTransformFormaPago.Name = "grvDatosTransformFormaPago";
            this.grvDatosTransformFormaPago.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvDatosTransformFormaPago.OptionsFilter.AllowFilterEditor = false;
            this.grvDatosTransformFormaPago.OptionsSelection.MultiSelect = true;
            this.grvDatosTransformFormaPago.OptionsView.ShowDetailButtons = false;
            this.grvDatosTransformFormaPago.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvDatosTransformFormaPago.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvDatosTransformFormaPago.OptionsView.ShowGroupPanel = false;
            this.grvDatosTransformFormaPago.OptionsView.ShowIndicator = false;
            this.grvDatosTransformFormaPago.RowHeight = 20;
            this.grvDatosTransformFormaPago.ViewCaption = "Transformaciones del campo";
            this.grvDatosTransformFormaPago.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvDatosTransform_CellValueChanged);
            //
            // gcCampoFormaPagoo
            //
            this.gcCampoFormaPagoo.AppearanceCell.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcCampoFormaPagoo.AppearanceCell.Options.UseFont = true;
            this.gcCampoFormaPagoo.Caption = "IdCampo";
            this.gcCampoFormaPagoo.FieldName = "IdCampo";
            this.gcCampoFormaPagoo.Name = "gcCampoFormaPagoo";
            this.gcCampoFormaPagoo.OptionsColumn.AllowEdit = false;
            this.gcCampoFormaPagoo.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gcCampoFormaPagoo.OptionsFilter.AllowFilter = false;
            //
            // gcValorOriginalFormaPago
            //
            this.gcValorOriginalFormaPago.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorOriginalFormaPago.AppearanceCell.Options.UseFont = true;
            this.gcValorOriginalFormaPago.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorOriginalFormaPago.AppearanceHeader.Options.UseFont = true;
            this.gcValorOriginalFormaPago.Caption = "Original value";
            this.gcValorOriginalFormaPago.ColumnEdit = this.ritValorOriginComboFormaPago;
            this.gcValorOriginalFormaPago.FieldName = "ValorOriginal";
            this.gcValorOriginalFormaPago.Name = "gcValorOriginalFormaPago";
            this.gcValorOriginalFormaPago.OptionsFilter.AllowFilter = false;
            this.gcValorOriginalFormaPago.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcValorOriginalFormaPago.Visible = true;
            this.gcValorOriginalFormaPago.VisibleIndex = 0;
            this.gcValorOriginalFormaPago.Width = 157;
            //
            // ritValorOriginComboFormaPago
            //
            this.ritValorOriginComboFormaPago.AutoHeight = false;
            this.ritValorOriginComboFormaPago.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ritValorOriginComboFormaPago.MaxLength = 20;
            this.ritValorOriginComboFormaPago.Name = "ritValorOriginComboFormaPago";
            //
            // gcValorTransformadoFormaPago
            //
            this.gcValorTransformadoFormaPago.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorTransformadoFormaPago.AppearanceCell.Options.UseFont = true;
            this.gcValorTransformadoFormaPago.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorTransformadoFormaPago.AppearanceHeader.Options.UseFont = true;
            this.gcValorTransformadoFormaPago.Caption = "Transformed value";
            this.gcValorTransformadoFormaPago.ColumnEdit = this.ritValorTransformComboFormaPago;
            this.gcValorTransformadoFormaPago.FieldName = "ValorTransformado";
            this.gcValorTransformadoFormaPago.Name = "gcValorTransformadoFormaPago";
            this.gcValorTransformadoFormaPago.OptionsFilter.AllowFilter = false;
            this.gcValorTransformadoFormaPago.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcValorTransformadoFormaPago.Visible = true;
            this.gcValorTransformadoFormaPago.VisibleIndex = 1;
            this.gcValorTransformadoFormaPago.Width = 143;
            //
            // ritValorTransformComboFormaPago
            //
            this.ritValorTransformComboFormaPago.AutoHeight = false;
            this.ritValorTransformComboFormaPago.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ritValorTransformComboFormaPago.MaxLength = 20;
            this.ritValorTransformComboFormaPago.Name = "ritValorTransformComboFormaPago";
            //
            // btnBajaCampoTransformFormaPago
            //
            this.btnBajaCampoTransformFormaPago.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBajaCampoTransformFormaPago.Enabled = false;
            this.btnBajaCampoTransformFormaPago.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBajaCampoTransformFormaPago.Image = ((System.Drawing.Image)(resources.GetObject("btnBajaCampoTransformFormaPago.Image")));
            this.btnBajaCampoTransformFormaPago.Location = new System.Drawing.Point(258, 15);
            this.btnBajaCampoTransformFormaPago.Name = "btnBajaCampoTransformFormaPago";
            this.btnBajaCampoTransformFormaPago.Size = new System.Drawing.Size(45, 37);
            this.btnBajaCampoTransformFormaPago.TabIndex = 280;
            this.btnBajaCampoTransformFormaPago.UseVisualStyleBackColor = true;
            this.btnBajaCampoTransformFormaPago.Click += new System.EventHandler(this.btnBajaCampoTransformacion_Click);
            //
            // btnAltaCampoTransformFormaPago
            //
            this.btnAltaCampoTransformFormaPago.Enabled = false;
            this.btnAltaCampoTransformFormaPago.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaCampoTransformFormaPago.Image")));
            this.btnAltaCampoTransformFormaPago.Location = new System.Drawing.Point(207, 16);
            this.btnAltaCampoTransformFormaPago.Name = "btnAltaCampoTransformFormaPago";
            this.btnAltaCampoTransformFormaPago.Size = new System.Drawing.Size(45, 36);
            this.btnAltaCampoTransformFormaPago.TabIndex = 279;
            this.btnAltaCampoTransformFormaPago.UseVisualStyleBackColor = true;
            this.btnAltaCampoTransformFormaPago.Click += new System.EventHandler(this.btnAltaCampoTransform_Click);
            //
            // lblCampoTransformFormaPago
            //
            this.lblCampoTransformFormaPago.AutoEllipsis = true;
            this.lblCampoTransformFormaPago.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCampoTransformFormaPago.ForeColor = System.Drawing.Color.DarkViolet;
            this.lblCampoTransformFormaPago.Location = new System.Drawing.Point(6, 30);
            this.lblCampoTransformFormaPago.Name = "lblCampoTransformFormaPago";
            this.lblCampoTransformFormaPago.Size = new System.Drawing.Size(222, 22);
            this.lblCampoTransformFormaPago.TabIndex = 275;
            this.lblCampoTransformFormaPago.Text = "Field";
            //
            // grdFormaPago
            //
            this.grdFormaPago.AllowDrop = true;
            this.grdFormaPago.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdFormaPago.Location = new System.Drawing.Point(19, 50);
            this.grdFormaPago.LookAndFeel.SkinName = "Black";
            this.grdFormaPago.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdFormaPago.MainView = this.grvFormaPago;
            this.grdFormaPago.Name = "grdFormaPago";
            this.grdFormaPago.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLongitudFormaPago,
            this.riCampoFormaPago,
            this.riFormatoFormaPago,
            this.riValorFormaPago});
            this.grdFormaPago.Size = new System.Drawing.Size(610, 235);
            this.grdFormaPago.TabIndex = 332;
            this.grdFormaPago.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvFormaPago});
            this.grdFormaPago.DragOver += new System.Windows.Forms.DragEventHandler(this.grdCampo_DragOver);
            this.grdFormaPago.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdCampo_DragDrop);
            //
            // grvFormaPago
            //
            this.grvFormaPago.Appearance.Row.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvFormaPago.Appearance.Row.Options.UseFont = true;
            this.grvFormaPago.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.grvFormaPago.Appearance.ViewCaption.Options.UseFont = true;
            this.grvFormaPago.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcPosicionInicialFormaPago,
            this.gcLongitudFormaPago,
            this.gcCampoFormaPago,
            this.gcFormatoFormaPago,
            this.gcValorFormaPago});
            this.grvFormaPago.GridControl = this.grdFormaPago;
            this.grvFormaPago.Name = "grvFormaPago";
            this.grvFormaPago.OptionsCustomization.AllowFilter = false;
            this.grvFormaPago.OptionsCustomization.AllowSort = false;
            this.grvFormaPago.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvFormaPago.OptionsFilter.AllowFilterEditor = false;
            this.grvFormaPago.OptionsSelection.MultiSelect = true;
            this.grvFormaPago.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvFormaPago.OptionsView.ShowGroupPanel = false;
            this.grvFormaPago.ViewCaption = "FormaPagos";
            this.grvFormaPago.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvCampo_FocusedRowChanged);
            this.grvFormaPago.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCampo_CellValueChanged);
            this.grvFormaPago.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCampo_CellValueChanging);
            this.grvFormaPago.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvCampo_CustomDrawCell);
            this.grvFormaPago.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grvCampo_MouseMove);
            this.grvFormaPago.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grvCampo_MouseDown);
            //
            // gcPosicionInicialFormaPago
            //
            this.gcPosicionInicialFormaPago.AppearanceCell.BackColor = System.Drawing.Color.Gray;
            this.gcPosicionInicialFormaPago.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcPosicionInicialFormaPago.AppearanceCell.ForeColor = System.Drawing.Color.White;
            this.gcPosicionInicialFormaPago.AppearanceCell.Options.UseBackColor = true;
            this.gcPosicionInicialFormaPago.AppearanceCell.Options.UseFont = true;
            this.gcPosicionInicialFormaPago.AppearanceCell.Options.UseForeColor = true;
            this.gcPosicionInicialFormaPago.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcPosicionInicialFormaPago.AppearanceHeader.Options.UseFont = true;
            this.gcPosicionInicialFormaPago.AppearanceHeader.Options.UseTextOptions = true;
            this.gcPosicionInicialFormaPago.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcPosicionInicialFormaPago.Caption = "Field number";
            this.gcPosicionInicialFormaPago.FieldName = "PosicionInicial";
            this.gcPosicionInicialFormaPago.Name = "gcPosicionInicialFormaPago";
            this.gcPosicionInicialFormaPago.OptionsColumn.AllowEdit = false;
            this.gcPosicionInicialFormaPago.OptionsFilter.AllowFilter = false;
            this.gcPosicionInicialFormaPago.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcPosicionInicialFormaPago.Visible = true;
            this.gcPosicionInicialFormaPago.VisibleIndex = 0;
            this.gcPosicionInicialFormaPago.Width = 49;
            //
            // gcLongitudFormaPago
            //
            this.gcLongitudFormaPago.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcLongitudFormaPago.AppearanceCell.Options.UseFont = true;
            this.gcLongitudFormaPago.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcLongitudFormaPago.AppearanceHeader.Options.UseFont = true;
            this.gcLongitudFormaPago.AppearanceHeader.Options.UseTextOptions = true;
            this.gcLongitudFormaPago.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcLongitudFormaPago.Caption = "Lenght";
            this.gcLongitudFormaPago.ColumnEdit = this.riLongitudFormaPago;
            this.gcLongitudFormaPago.FieldName = "Longitud";
            this.gcLongitudFormaPago.Name = "gcLongitudFormaPago";
            this.gcLongitudFormaPago.OptionsFilter.AllowFilter = false;
            this.gcLongitudFormaPago.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcLongitudFormaPago.Visible = true;
            this.gcLongitudFormaPago.VisibleIndex = 3;
            this.gcLongitudFormaPago.Width = 58;
            //
            // riLongitudFormaPago
            //
            this.riLongitudFormaPago.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riLongitudFormaPago.Appearance.Options.UseFont = true;
            this.riLongitudFormaPago.AutoHeight = false;
            this.riLongitudFormaPago.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riLongitudFormaPago.Mask.EditMask = "n0";
            this.riLongitudFormaPago.Name = "riLongitudFormaPago";
            this.riLongitudFormaPago.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riLongitud_EditValueChanging);
            //
            // gcCampoFormaPago
            //
            this.gcCampoFormaPago.AppearanceCell.BackColor = System.Drawing.Color.Thistle;
            this.gcCampoFormaPago.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcCampoFormaPago.AppearanceCell.Options.UseBackColor = true;
            this.gcCampoFormaPago.AppearanceCell.Options.UseFont = true;
            this.gcCampoFormaPago.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcCampoFormaPago.AppearanceHeader.Options.UseFont = true;
            this.gcCampoFormaPago.AppearanceHeader.Options.UseTextOptions = true;
            this.gcCampoFormaPago.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcCampoFormaPago.Caption = "Field";
            this.gcCampoFormaPago.ColumnEdit = this.riCampoFormaPago;
            this.gcCampoFormaPago.FieldName = "CampoTraducido";
            this.gcCampoFormaPago.Name = "gcCampoFormaPago";
            this.gcCampoFormaPago.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gcCampoFormaPago.Visible = true;
            this.gcCampoFormaPago.VisibleIndex = 1;
            this.gcCampoFormaPago.Width = 179;
            //
            // riCampoFormaPago
            //
            this.riCampoFormaPago.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riCampoFormaPago.Appearance.Options.UseFont = true;
            this.riCampoFormaPago.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riCampoFormaPago.AppearanceDropDown.Options.UseFont = true;
            this.riCampoFormaPago.AutoHeight = false;
            this.riCampoFormaPago.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riCampoFormaPago.Name = "riCampoFormaPago";
            this.riCampoFormaPago.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            //
            // gcFormatoFormaPago
            //
            this.gcFormatoFormaPago.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcFormatoFormaPago.AppearanceCell.Options.UseFont = true;
            this.gcFormatoFormaPago.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcFormatoFormaPago.AppearanceHeader.Options.UseFont = true;
            this.gcFormatoFormaPago.AppearanceHeader.Options.UseTextOptions = true;
            this.gcFormatoFormaPago.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcFormatoFormaPago.Caption = "Format";
            this.gcFormatoFormaPago.ColumnEdit = this.riFormatoFormaPago;
            this.gcFormatoFormaPago.FieldName = "NombreFormato";
            this.gcFormatoFormaPago.Name = "gcFormatoFormaPago";
            this.gcFormatoFormaPago.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gcFormatoFormaPago.Visible = true;
            this.gcFormatoFormaPago.VisibleIndex = 2;
            this.gcFormatoFormaPago.Width = 135;
            //
            // riFormatoFormaPago
            //
            this.riFormatoFormaPago.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riFormatoFormaPago.Appearance.Options.UseFont = true;
            this.riFormatoFormaPago.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riFormatoFormaPago.AppearanceDropDown.Options.UseFont = true;
            this.riFormatoFormaPago.AutoHeight = false;
            this.riFormatoFormaPago.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riFormatoFormaPago.Name = "riFormatoFormaPago";
            this.riFormatoFormaPago.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            //
            // gcValorFormaPago
            //
            this.gcValorFormaPago.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorFormaPago.AppearanceCell.ForeColor = System.Drawing.Color.Goldenrod;
            this.gcValorFormaPago.AppearanceCell.Options.UseFont = true;
            this.gcValorFormaPago.AppearanceCell.Options.UseForeColor = true;
            this.gcValorFormaPago.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorFormaPago.AppearanceHeader.Options.UseFont = true;
            this.gcValorFormaPago.AppearanceHeader.Options.UseTextOptions = true;
            this.gcValorFormaPago.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcValorFormaPago.Caption = "Value";
            this.gcValorFormaPago.ColumnEdit = this.riValorFormaPago;
            this.gcValorFormaPago.FieldName = "Valor";
            this.gcValorFormaPago.Name = "gcValorFormaPago";
            this.gcValorFormaPago.Visible = true;
            this.gcValorFormaPago.VisibleIndex = 4;
            this.gcValorFormaPago.Width = 168;
            //
            // riValorFormaPago
            //
            this.riValorFormaPago.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riValorFormaPago.Appearance.Options.UseFont = true;
            this.riValorFormaPago.AutoHeight = false;
            this.riValorFormaPago.Name = "riValorFormaPago";
            this.riValorFormaPago.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riValor_EditValueChanging);
            //
            // gLetrasSustitutivasFormaPago
            //
            this.gLetrasSustitutivasFormaPago.Controls.Add(this.grdDatosFormaPago);
            this.gLetrasSustitutivasFormaPago.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gLetrasSustitutivasFormaPago.Location = new System.Drawing.Point(640, 196);
            this.gLetrasSustitutivasFormaPago.Name = "gLetrasSustitutivasFormaPago";
            this.gLetrasSustitutivasFormaPago.Size = new System.Drawing.Size(305, 89);
            this.gLetrasSustitutivasFormaPago.TabIndex = 333;
            this.gLetrasSustitutivasFormaPago.TabStop = false;
            this.gLetrasSustitutivasFormaPago.Tag = "F";
            this.gLetrasSustitutivasFormaPago.Text = "Letras Sustitutivas";
            //
            // grdDatosFormaPago
            //
            this.grdDatosFormaPago.AllowUserToAddRows = false;
            this.grdDatosFormaPago.AllowUserToDeleteRows = false;
            this.grdDatosFormaPago.AllowUserToResizeColumns = false;
            this.grdDatosFormaPago.AllowUserToResizeRows = false;
            this.grdDatosFormaPago.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdDatosFormaPago.BackgroundColor = System.Drawing.Color.LightGray;
            this.grdDatosFormaPago.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdDatosFormaPago.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDatosFormaPago.EnableHeadersVisualStyles = false;
            this.grdDatosFormaPago.Location = new System.Drawing.Point(10, 20);
            this.grdDatosFormaPago.MultiSelect = false;
            this.grdDatosFormaPago.Name = "grdDatosFormaPago";
            this.grdDatosFormaPago.ReadOnly = true;
            this.grdDatosFormaPago.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.AntiqueWhite;
            this.grdDatosFormaPago.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.grdDatosFormaPago.RowTemplate.Height = 20;
            this.grdDatosFormaPago.RowTemplate.ReadOnly = true;
            this.grdDatosFormaPago.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDatosFormaPago.Size = new System.Drawing.Size(295, 69);
            this.grdDatosFormaPago.TabIndex = 13;
            //
            // btnAltaCampoFormaPago
            //
            this.btnAltaCampoFormaPago.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaCampoFormaPago.Image")));
            this.btnAltaCampoFormaPago.Location = new System.Drawing.Point(19, 8);
            this.btnAltaCampoFormaPago.Name = "btnAltaCampoFormaPago";
            this.btnAltaCampoFormaPago.Size = new System.Drawing.Size(120, 36);
            this.btnAltaCampoFormaPago.TabIndex = 330;
            this.btnAltaCampoFormaPago.UseVisualStyleBackColor = true;
            this.btnAltaCampoFormaPago.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCampo_MouseMove);
            this.btnAltaCampoFormaPago.Click += new System.EventHandler(this.btnAltaCampo_Click);
            //
            // btnBajaCampoFormaPago
            //
            this.btnBajaCampoFormaPago.Enabled = false;
            this.btnBajaCampoFormaPago.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBajaCampoFormaPago.Image = ((System.Drawing.Image)(resources.GetObject("btnBajaCampoFormaPago.Image")));
            this.btnBajaCampoFormaPago.Location = new System.Drawing.Point(145, 8);
            this.btnBajaCampoFormaPago.Name = "btnBajaCampoFormaPago";
            this.btnBajaCampoFormaPago.Size = new System.Drawing.Size(120, 36);
            this.btnBajaCampoFormaPago.TabIndex = 331;
            this.btnBajaCampoFormaPago.UseVisualStyleBackColor = true;
            this.btnBajaCampoFormaPago.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCampo_MouseMove);
            this.btnBajaCampoFormaPago.Click += new System.EventHandler(this.btnBajaCampo_Click);
            //
            // tabAcumuladoTotal
            //
            this.tabAcumuladoTotal.BackColor = System.Drawing.Color.LightGray;
            this.tabAcumuladoTotal.Controls.Add(this.gbTransformacionesFinDia);
            this.tabAcumuladoTotal.Controls.Add(this.gLetrasSustitutivasFinDia);
            this.tabAcumuladoTotal.Controls.Add(this.grdFinDia);
            this.tabAcumuladoTotal.Controls.Add(this.btnBajaCampoFinDia);
            this.tabAcumuladoTotal.Controls.Add(this.btnAltaCampoFinDia);
            this.tabAcumuladoTotal.Location = new System.Drawing.Point(4, 31);
            this.tabAcumuladoTotal.Name = "tabAcumuladoTotal";
            this.tabAcumuladoTotal.Size = new System.Drawing.Size(957, 295);
            this.tabAcumuladoTotal.TabIndex = 2;
            this.tabAcumuladoTotal.Text = "Sum total";
            //
            // gbTransformacionesFinDia
            //
            this.gbTransformacionesFinDia.BackColor = System.Drawing.Color.LightGray;
            this.gbTransformacionesFinDia.Controls.Add(this.grdDatosTransformFinDia);
            this.gbTransformacionesFinDia.Controls.Add(this.btnBajaCampoTransformFinDia);
            this.gbTransformacionesFinDia.Controls.Add(this.btnAltaCampoTransformFinDia);
            this.gbTransformacionesFinDia.Controls.Add(this.lblCampoTransformFinDia);
            this.gbTransformacionesFinDia.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbTransformacionesFinDia.Location = new System.Drawing.Point(640, 35);
            this.gbTransformacionesFinDia.Name = "gbTransformacionesFinDia";
            this.gbTransformacionesFinDia.Size = new System.Drawing.Size(311, 155);
            this.gbTransformacionesFinDia.TabIndex = 332;
            this.gbTransformacionesFinDia.TabStop = false;
            this.gbTransformacionesFinDia.Tag = "";
            this.gbTransformacionesFinDia.Text = "Transformations";
            //
            // grdDatosTransformFinDia
            //
            this.grdDatosTransformFinDia.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdDatosTransformFinDia.Location = new System.Drawing.Point(10, 58);
            this.grdDatosTransformFinDia.LookAndFeel.SkinName = "Black";
            this.grdDatosTransformFinDia.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdDatosTransformFinDia.MainView = this.grvDatosTransformFinDia;
            this.grdDatosTransformFinDia.Name = "grdDatosTransformFinDia";
            this.grdDatosTransformFinDia.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ritValorOriginComboFinDia,
            this.ritValorTransformComboFinDia});
            this.grdDatosTransformFinDia.Size = new System.Drawing.Size(295, 91);
            this.grdDatosTransformFinDia.TabIndex = 278;
            this.grdDatosTransformFinDia.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatosTransformFinDia});
            //
            // grvDatosTransformFinDia
            //
            this.grvDatosTransformFinDia.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatosTransformFinDia.Appearance.HeaderPanel.Options.UseFont = true;
            this.grvDatosTransformFinDia.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatosTransformFinDia.Appearance.ViewCaption.Options.UseFont = true;
            this.grvDatosTransformFinDia.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCampoFinDiaa,
            this.gcValorOriginalFinDia,
            this.gcValorTransformadoFinDia});
            this.grvDatosTransformFinDia.GridControl = this.grdDatosTransformFinDia;
            this.grvDatosTransformFinDia.Name = "grvDatosTransformFinDia";
            this.grvDatosTransformFinDia.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvDatosTransformFinDia.OptionsFilter.AllowFilterEditor = false;
            this.grvDatosTransformFinDia.OptionsSelection.MultiSelect = true;
            this.grvDatosTransformFinDia.OptionsView.ShowDetailButtons = false;
            this.grvDatosTransformFinDia.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvDatosTransformFinDia.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvDatosTransformFinDia.OptionsView.ShowGroupPanel = false;
            this.grvDatosTransformFinDia.OptionsView.ShowIndicator = false;
            this.grvDatosTransformFinDia.RowHeight = 20;
            this.grvDatosTransformFinDia.ViewCaption = "Transformaciones del campo";
            this.grvDatosTransformFinDia.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvDatosTransform_CellValueChanged);
            //
            // gcCampoFinDiaa
            //
            this.gcCampoFinDiaa.AppearanceCell.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcCampoFinDiaa.AppearanceCell.Options.UseFont = true;
            this.gcCampoFinDiaa.Caption = "IdCampo";
            this.gcCampoFinDiaa.FieldName = "IdCampo";
            this.gcCampoFinDiaa.Name = "gcCampoFinDiaa";
            this.gcCampoFinDiaa.OptionsColumn.AllowEdit = false;
            this.gcCampoFinDiaa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gcCampoFinDiaa.OptionsFilter.AllowFilter = false;
            //
            // gcValorOriginalFinDia
            //
            this.gcValorOriginalFinDia.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorOriginalFinDia.AppearanceCell.Options.UseFont = true;
            this.gcValorOriginalFinDia.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorOriginalFinDia.AppearanceHeader.Options.UseFont = true;
            this.gcValorOriginalFinDia.Caption = "Original value";
            this.gcValorOriginalFinDia.ColumnEdit = this.ritValorOriginComboFinDia;
            this.gcValorOriginalFinDia.FieldName = "ValorOriginal";
            this.gcValorOriginalFinDia.Name = "gcValorOriginalFinDia";
            this.gcValorOriginalFinDia.OptionsFilter.AllowFilter = false;
            this.gcValorOriginalFinDia.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcValorOriginalFinDia.Visible = true;
            this.gcValorOriginalFinDia.VisibleIndex = 0;
            this.gcValorOriginalFinDia.Width = 157;
            //
            // ritValorOriginComboFinDia
            //
            this.ritValorOriginComboFinDia.AutoHeight = false;
            this.ritValorOriginComboFinDia.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ritValorOriginComboFinDia.MaxLength = 20;
            this.ritValorOriginComboFinDia.Name = "ritValorOriginComboFinDia";
            //
            // gcValorTransformadoFinDia
            //
            this.gcValorTransformadoFinDia.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorTransformadoFinDia.AppearanceCell.Options.UseFont = true;
            this.gcValorTransformadoFinDia.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorTransformadoFinDia.AppearanceHeader.Options.UseFont = true;
            this.gcValorTransformadoFinDia.Caption = "Transformed value";
            this.gcValorTransformadoFinDia.ColumnEdit = this.ritValorTransformComboFinDia;
            this.gcValorTransformadoFinDia.FieldName = "ValorTransformado";
            this.gcValorTransformadoFinDia.Name = "gcValorTransformadoFinDia";
            this.gcValorTransformadoFinDia.OptionsFilter.AllowFilter = false;
            this.gcValorTransformadoFinDia.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcValorTransformadoFinDia.Visible = true;
            this.gcValorTransformadoFinDia.VisibleIndex = 1;
            this.gcValorTransformadoFinDia.Width = 143;
            //
            // ritValorTransformComboFinDia
            //
            this.ritValorTransformComboFinDia.AutoHeight = false;
            this.ritValorTransformComboFinDia.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ritValorTransformComboFinDia.MaxLength = 20;
            this.ritValorTransformComboFinDia.Name = "ritValorTransformComboFinDia";
            //
            // btnBajaCampoTransformFinDia
            //
            this.btnBajaCampoTransformFinDia.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBajaCampoTransformFinDia.Enabled = false;
            this.btnBajaCampoTransformFinDia.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBajaCampoTransformFinDia.Image = ((System.Drawing.Image)(resources.GetObject("btnBajaCampoTransformFinDia.Image")));
            this.btnBajaCampoTransformFinDia.Location = new System.Drawing.Point(258, 15);
            this.btnBajaCampoTransformFinDia.Name = "btnBajaCampoTransformFinDia";
            this.btnBajaCampoTransformFinDia.Size = new System.Drawing.Size(45, 37);
            this.btnBajaCampoTransformFinDia.TabIndex = 280;
            this.btnBajaCampoTransformFinDia.UseVisualStyleBackColor = true;
            this.btnBajaCampoTransformFinDia.Click += new System.EventHandler(this.btnBajaCampoTransformacion_Click);
            //
            // btnAltaCampoTransformFinDia
            //
            this.btnAltaCampoTransformFinDia.Enabled = false;
            this.btnAltaCampoTransformFinDia.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaCampoTransformFinDia.Image")));
            this.btnAltaCampoTransformFinDia.Location = new System.Drawing.Point(207, 16);
            this.btnAltaCampoTransformFinDia.Name = "btnAltaCampoTransformFinDia";
            this.btnAltaCampoTransformFinDia.Size = new System.Drawing.Size(45, 36);
            this.btnAltaCampoTransformFinDia.TabIndex = 279;
            this.btnAltaCampoTransformFinDia.UseVisualStyleBackColor = true;
            this.btnAltaCampoTransformFinDia.Click += new System.EventHandler(this.btnAltaCampoTransform_Click);
            //
            // lblCampoTransformFinDia
            //
            this.lblCampoTransformFinDia.AutoEllipsis = true;
            this.lblCampoTransformFinDia.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCampoTransformFinDia.ForeColor = System.Drawing.Color.DarkViolet;
            this.lblCampoTransformFinDia.Location = new System.Drawing.Point(6, 30);
            this.lblCampoTransformFinDia.Name = "lblCampoTransformFinDia";
            this.lblCampoTransformFinDia.Size = new System.Drawing.Size(222, 22);
            this.lblCampoTransformFinDia.TabIndex = 275;
            this.lblCampoTransformFinDia.Text = "Field";
            //
            // gLetrasSustitutivasFinDia
            //
            this.gLetrasSustitutivasFinDia.Controls.Add(this.grdDatosFinDia);
            this.gLetrasSustitutivasFinDia.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gLetrasSustitutivasFinDia.Location = new System.Drawing.Point(640, 196);
            this.gLetrasSustitutivasFinDia.Name = "gLetrasSustitutivasFinDia";
            this.gLetrasSustitutivasFinDia.Size = new System.Drawing.Size(305, 89);
            this.gLetrasSustitutivasFinDia.TabIndex = 331;
            this.gLetrasSustitutivasFinDia.TabStop = false;
            this.gLetrasSustitutivasFinDia.Tag = "F";
            this.gLetrasSustitutivasFinDia.Text = "Letras Sustitutivas";
            //
            // grdDatosFinDia
            //
            this.grdDatosFinDia.AllowUserToAddRows = false;
            this.grdDatosFinDia.AllowUserToDeleteRows = false;
            this.grdDatosFinDia.AllowUserToResizeColumns = false;
            this.grdDatosFinDia.AllowUserToResizeRows = false;
        }
    }
}

/*
 * Builds the export screen's controls; the name and extension grids share the same event handlers.
 */
namespace DORROREL
{
    public partial class FrmExportacion : FrmBase
    {
        #region Inicialización de componentes
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExportacion));
            System.Windows.Forms.DataGridViewCellStyle gridDataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // btnAltaCampoTransformNombre
            //
            btnAltaCampoTransformNombre.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaCampoTransformNombre.Image")));
            btnAltaCampoTransformNombre.Location = new System.Drawing.Point(207, 16);
            btnAltaCampoTransformNombre.Name = "btnAltaCampoTransformNombre";
            btnAltaCampoTransformNombre.Size = new System.Drawing.Size(45, 36);
            btnAltaCampoTransformNombre.TabIndex = 279;
            btnAltaCampoTransformNombre.UseVisualStyleBackColor = true;
            btnAltaCampoTransformNombre.Click += new System.EventHandler(btnAltaCampoTransform_Click); 
            // 
            // lblCampoTransformNombre
            //
            lblCampoTransformNombre.AutoEllipsis = true;
            lblCampoTransformNombre.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            lblCampoTransformNombre.ForeColor = System.Drawing.Color.DarkViolet;
            lblCampoTransformNombre.Location = new System.Drawing.Point(6, 30);
            lblCampoTransformNombre.Name = "lblCampoTransformNombre";
            lblCampoTransformNombre.Size = new System.Drawing.Size(222, 22);
            lblCampoTransformNombre.TabIndex = 275;
            lblCampoTransformNombre.Text = "Field";
            // 
            // gbRepresentacionFichero
            //
            gbRepresentacionFichero.Controls.Add(this.rtbFichero);
            gbRepresentacionFichero.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            gbRepresentacionFichero.Location = new System.Drawing.Point(3, 363);
            gbRepresentacionFichero.Name = "gbRepresentacionFichero";
            gbRepresentacionFichero.Size = new System.Drawing.Size(961, 61);
            gbRepresentacionFichero.TabIndex = 330;
            gbRepresentacionFichero.TabStop = false;
            gbRepresentacionFichero.Text = "Representación nombre fichero";
            // 
            // rtbFichero
            //
            rtbFichero.BackColor = System.Drawing.Color.PaleGoldenrod;
            rtbFichero.BorderStyle = System.Windows.Forms.BorderStyle.None;
            rtbFichero.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            rtbFichero.ForeColor = System.Drawing.Color.ForestGreen;
            rtbFichero.Location = new System.Drawing.Point(15, 27);
            rtbFichero.Name = "rtbFichero";
            rtbFichero.Size = new System.Drawing.Size(950, 22);
            rtbFichero.TabIndex = 325;
            rtbFichero.Text = "prueba.dat";
            rtbFichero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbRepresentacion_KeyDown);
            //
            // grdExtension
            //
            grdExtension.AllowDrop = true;
            this.grdExtension.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            grdExtension.Location = new System.Drawing.Point(19, 285);
            this.grdExtension.LookAndFeel.SkinName = "Black";
            this.grdExtension.LookAndFeel.UseDefaultLookAndFeel = false;
            grdExtension.MainView = this.grvExtension;
            grdExtension.Name = "grdExtension";
            grdExtension.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.riLongitudExtension, this.riCampoExtension, this.riFormatoExtension, this.riValorExtension });
            grdExtension.Size = new System.Drawing.Size(628, 70);
            grdExtension.TabIndex = 321;
            grdExtension.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvExtension, this.gridView6 });
            grdExtension.DragOver += new System.Windows.Forms.DragEventHandler(this.grdCampo_DragOver);
            grdExtension.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdCampo_DragDrop);
            // 
            // grvExtension
            //
            this.grvExtension.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.grvExtension.Appearance.ViewCaption.Options.UseFont = true;
            this.grvExtension.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gcPosicionInicialExtension, this.gcLongitudExtension, this.gcCampoExtension, this.gcFormatoExtension, this.gcValorExtension });
            this.grvExtension.GridControl = grdExtension;
            this.grvExtension.Name = "grvExtension";
            this.grvExtension.OptionsCustomization.AllowFilter = false;
            this.grvExtension.OptionsCustomization.AllowSort = false;
            this.grvExtension.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvExtension.OptionsFilter.AllowFilterEditor = false;
            this.grvExtension.OptionsSelection.MultiSelect = true;
            this.grvExtension.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvExtension.OptionsView.ShowGroupPanel = false;
            this.grvExtension.ViewCaption = "Extension";
            this.grvExtension.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvCampo_FocusedRowChanged);
            this.grvExtension.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCampo_CellValueChanged);
            this.grvExtension.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCampo_CellValueChanging);
            this.grvExtension.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(grvCampo_CustomDrawCell);
            this.grvExtension.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grvCampo_MouseMove);
            this.grvExtension.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grvCampo_MouseDown);
            //
            // gcPosicionInicialExtension
            //
            this.gcPosicionInicialExtension.AppearanceCell.BackColor = System.Drawing.Color.Gray;
            this.gcPosicionInicialExtension.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcPosicionInicialExtension.AppearanceCell.ForeColor = System.Drawing.Color.White;
            this.gcPosicionInicialExtension.AppearanceCell.Options.UseBackColor = true;
            this.gcPosicionInicialExtension.AppearanceCell.Options.UseFont = true;
            this.gcPosicionInicialExtension.AppearanceCell.Options.UseForeColor = true;
            this.gcPosicionInicialExtension.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcPosicionInicialExtension.AppearanceHeader.Options.UseFont = true;
            this.gcPosicionInicialExtension.AppearanceHeader.Options.UseTextOptions = true;
            this.gcPosicionInicialExtension.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcPosicionInicialExtension.Caption = "Field number";
            this.gcPosicionInicialExtension.FieldName = "PosicionInicial";
            this.gcPosicionInicialExtension.Name = "gcPosicionInicialExtension";
            this.gcPosicionInicialExtension.OptionsColumn.AllowEdit = false;
            this.gcPosicionInicialExtension.OptionsFilter.AllowFilter = false;
            this.gcPosicionInicialExtension.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcPosicionInicialExtension.Visible = true;
            this.gcPosicionInicialExtension.VisibleIndex = 0;
            this.gcPosicionInicialExtension.Width = 44;
            //
            // gcLongitudExtension
            //
            this.gcLongitudExtension.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcLongitudExtension.AppearanceCell.Options.UseFont = true;
            this.gcLongitudExtension.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcLongitudExtension.AppearanceHeader.Options.UseFont = true;
            this.gcLongitudExtension.AppearanceHeader.Options.UseTextOptions = true;
            this.gcLongitudExtension.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcLongitudExtension.Caption = "Lenght";
            this.gcLongitudExtension.ColumnEdit = this.riLongitudExtension;
            this.gcLongitudExtension.FieldName = "Longitud";
            this.gcLongitudExtension.Name = "gcLongitudExtension";
            this.gcLongitudExtension.OptionsFilter.AllowFilter = false;
            this.gcLongitudExtension.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcLongitudExtension.Visible = true;
            this.gcLongitudExtension.VisibleIndex = 3;
            this.gcLongitudExtension.Width = 59;
            //
            // riLongitudExtension
            //
            this.riLongitudExtension.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.riLongitudExtension.Appearance.Options.UseFont = true;
            this.riLongitudExtension.AutoHeight = false;
            this.riLongitudExtension.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.riLongitudExtension.Mask.EditMask = "n0";
            this.riLongitudExtension.Name = "riLongitudExtension";
            this.riLongitudExtension.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riLongitud_EditValueChanging); 
            // 
            // gcCampoExtension
            //
            this.gcCampoExtension.AppearanceCell.BackColor = System.Drawing.Color.Thistle;
            this.gcCampoExtension.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcCampoExtension.AppearanceCell.Options.UseBackColor = true;
            this.gcCampoExtension.AppearanceCell.Options.UseFont = true;
            this.gcCampoExtension.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcCampoExtension.AppearanceHeader.Options.UseFont = true;
            this.gcCampoExtension.AppearanceHeader.Options.UseTextOptions = true;
            this.gcCampoExtension.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcCampoExtension.Caption = "Field";
            this.gcCampoExtension.ColumnEdit = this.riCampoExtension;
            this.gcCampoExtension.FieldName = "CampoTraducido";
            this.gcCampoExtension.Name = "gcCampoExtension";
            this.gcCampoExtension.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gcCampoExtension.Visible = true;
            this.gcCampoExtension.VisibleIndex = 1;
            this.gcCampoExtension.Width = 175;
            //
            // riCampoExtension
            //
            this.riCampoExtension.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.riCampoExtension.Appearance.Options.UseFont = true;
            this.riCampoExtension.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.riCampoExtension.AppearanceDropDown.Options.UseFont = true;
            this.riCampoExtension.AutoHeight = false;
            this.riCampoExtension.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.riCampoExtension.Name = "riCampoExtension";
            this.riCampoExtension.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            //
            // gcFormatoExtension
            //
            this.gcFormatoExtension.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcFormatoExtension.AppearanceCell.Options.UseFont = true;
            this.gcFormatoExtension.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcFormatoExtension.AppearanceHeader.Options.UseFont = true;
            this.gcFormatoExtension.AppearanceHeader.Options.UseTextOptions = true;
            this.gcFormatoExtension.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcFormatoExtension.Caption = "Format";
            this.gcFormatoExtension.ColumnEdit = this.riFormatoExtension;
            this.gcFormatoExtension.FieldName = "NombreFormato";
            this.gcFormatoExtension.Name = "gcFormatoExtension";
            this.gcFormatoExtension.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gcFormatoExtension.Visible = true;
            this.gcFormatoExtension.VisibleIndex = 2;
            this.gcFormatoExtension.Width = 133;
            //
            // riFormatoExtension
            //
            this.riFormatoExtension.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.riFormatoExtension.Appearance.Options.UseFont = true;
            this.riFormatoExtension.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.riFormatoExtension.AppearanceDropDown.Options.UseFont = true;
            this.riFormatoExtension.AutoHeight = false;
            this.riFormatoExtension.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.riFormatoExtension.Name = "riFormatoExtension";
            this.riFormatoExtension.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            //
            // gcValorExtension
            //
            this.gcValorExtension.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcValorExtension.AppearanceCell.ForeColor = System.Drawing.Color.Goldenrod;
            this.gcValorExtension.AppearanceCell.Options.UseFont = true;
            this.gcValorExtension.AppearanceCell.Options.UseForeColor = true;
            this.gcValorExtension.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcValorExtension.AppearanceHeader.Options.UseFont = true;
            this.gcValorExtension.AppearanceHeader.Options.UseTextOptions = true;
            this.gcValorExtension.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcValorExtension.Caption = "Value";
            this.gcValorExtension.ColumnEdit = this.riValorExtension;
            this.gcValorExtension.FieldName = "Valor";
            this.gcValorExtension.Name = "gcValorExtension";
            this.gcValorExtension.Visible = true;
            this.gcValorExtension.VisibleIndex = 4;
            this.gcValorExtension.Width = 150;
            //
            // riValorExtension
            //
            this.riValorExtension.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.riValorExtension.Appearance.Options.UseFont = true;
            this.riValorExtension.AutoHeight = false;
            this.riValorExtension.Name = "riValorExtension";
            this.riValorExtension.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riValor_EditValueChanging);
            // 
            // gridView6
            //
            this.gridView6.GridControl = grdExtension;
            this.gridView6.Name = "gridView6";
            // 
            // btnBajaCampoExtension
            //
            this.btnBajaCampoExtension.Enabled = false;
            this.btnBajaCampoExtension.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.btnBajaCampoExtension.Image = ((System.Drawing.Image)(resources.GetObject("btnBajaCampoExtension.Image")));
            this.btnBajaCampoExtension.Location = new System.Drawing.Point(527, 238);
            this.btnBajaCampoExtension.Name = "btnBajaCampoExtension";
            this.btnBajaCampoExtension.Size = new System.Drawing.Size(120, 36);
            this.btnBajaCampoExtension.TabIndex = 323;
            this.btnBajaCampoExtension.UseVisualStyleBackColor = true;
            this.btnBajaCampoExtension.Click += new System.EventHandler(this.btnBajaCampo_Click);
            //
            // btnAltaCampoExtension
            //
            this.btnAltaCampoExtension.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaCampoExtension.Image")));
            this.btnAltaCampoExtension.Location = new System.Drawing.Point(401, 238);
            this.btnAltaCampoExtension.Name = "btnAltaCampoExtension";
            this.btnAltaCampoExtension.Size = new System.Drawing.Size(120, 36);
            this.btnAltaCampoExtension.TabIndex = 322;
            this.btnAltaCampoExtension.UseVisualStyleBackColor = true;
            this.btnAltaCampoExtension.Click += new System.EventHandler(this.btnAltaCampo_Click);
            //
            // lblExtension
            //
            this.lblExtension.AutoEllipsis = true;
            this.lblExtension.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblExtension.Location = new System.Drawing.Point(15, 244);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.Size = new System.Drawing.Size(357, 24);
            this.lblExtension.TabIndex = 324;
            this.lblExtension.Text = "Extension";
            // 
            // btnBajaCampoNombre
            //
            this.btnBajaCampoNombre.Enabled = false;
            this.btnBajaCampoNombre.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.btnBajaCampoNombre.Image = ((System.Drawing.Image)(resources.GetObject("btnBajaCampoNombre.Image")));
            this.btnBajaCampoNombre.Location = new System.Drawing.Point(527, 31);
            this.btnBajaCampoNombre.Name = "btnBajaCampoNombre";
            this.btnBajaCampoNombre.Size = new System.Drawing.Size(120, 36);
            this.btnBajaCampoNombre.TabIndex = 320;
            this.btnBajaCampoNombre.UseVisualStyleBackColor = true;
            this.btnBajaCampoNombre.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCampo_MouseMove);
            this.btnBajaCampoNombre.Click += new System.EventHandler(this.btnBajaCampo_Click);
            //
            // btnAltaCampoNombre
            //
            this.btnAltaCampoNombre.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaCampoNombre.Image")));
            this.btnAltaCampoNombre.Location = new System.Drawing.Point(401, 31);
            this.btnAltaCampoNombre.Name = "btnAltaCampoNombre";
            this.btnAltaCampoNombre.Size = new System.Drawing.Size(120, 36);
            this.btnAltaCampoNombre.TabIndex = 319;
            this.btnAltaCampoNombre.UseVisualStyleBackColor = true;
            this.btnAltaCampoNombre.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCampo_MouseMove);
            this.btnAltaCampoNombre.Click += new System.EventHandler(this.btnAltaCampo_Click);
            //
            // grdNombre
            //
            grdNombre.AllowDrop = true;
            this.grdNombre.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            grdNombre.Location = new System.Drawing.Point(19, 77);
            this.grdNombre.LookAndFeel.SkinName = "Black";
            this.grdNombre.LookAndFeel.UseDefaultLookAndFeel = false;
            grdNombre.MainView = this.grvNombre;
            grdNombre.Name = "grdNombre";
            grdNombre.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.riLongitudNombre, this.riCampoNombre, this.riFormatoNombre, this.riValorNombre});
            grdNombre.Size = new System.Drawing.Size(628, 151);
            grdNombre.TabIndex = 317;
            grdNombre.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvNombre});
            grdNombre.DragOver += new System.Windows.Forms.DragEventHandler(this.grdCampo_DragOver);
            grdNombre.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdCampo_DragDrop);
            // 
            // grvNombre
            //
            this.grvNombre.Appearance.Empty.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.grvNombre.Appearance.Empty.Options.UseBackColor = true;
            this.grvNombre.Appearance.Row.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.grvNombre.Appearance.Row.Options.UseBackColor = true;
            this.grvNombre.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.grvNombre.Appearance.ViewCaption.Options.UseFont = true;
            this.grvNombre.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gcPosicionInicialNombre, this.gcLongitudNombre, this.gcCampoNombre, this.gcFormatoNombre, this.gcValorNombre });
            this.grvNombre.GridControl = grdNombre;
            this.grvNombre.Name = "grvNombre";
            this.grvNombre.OptionsCustomization.AllowFilter = false;
            this.grvNombre.OptionsCustomization.AllowSort = false;
            this.grvNombre.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvNombre.OptionsFilter.AllowFilterEditor = false;
            this.grvNombre.OptionsSelection.MultiSelect = true;
            this.grvNombre.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvNombre.OptionsView.ShowGroupPanel = false;
            this.grvNombre.ViewCaption = "Nombre";
            this.grvNombre.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvCampo_FocusedRowChanged);
            this.grvNombre.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCampo_CellValueChanged);
            this.grvNombre.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCampo_CellValueChanging);
            this.grvNombre.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(grvCampo_CustomDrawCell);
            this.grvNombre.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grvCampo_MouseMove);
            this.grvNombre.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grvCampo_MouseDown);
            // 
            // gcPosicionInicialNombre
            //
            this.gcPosicionInicialNombre.AppearanceCell.BackColor = System.Drawing.Color.Gray;
            this.gcPosicionInicialNombre.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcPosicionInicialNombre.AppearanceCell.ForeColor = System.Drawing.Color.White;
            this.gcPosicionInicialNombre.AppearanceCell.Options.UseBackColor = true;
            this.gcPosicionInicialNombre.AppearanceCell.Options.UseFont = true;
            this.gcPosicionInicialNombre.AppearanceCell.Options.UseForeColor = true;
            this.gcPosicionInicialNombre.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcPosicionInicialNombre.AppearanceHeader.Options.UseFont = true;
            this.gcPosicionInicialNombre.AppearanceHeader.Options.UseTextOptions = true;
            this.gcPosicionInicialNombre.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcPosicionInicialNombre.Caption = "Field number";
            this.gcPosicionInicialNombre.FieldName = "PosicionInicial";
            this.gcPosicionInicialNombre.Name = "gcPosicionInicialNombre";
            this.gcPosicionInicialNombre.OptionsColumn.AllowEdit = false;
            this.gcPosicionInicialNombre.OptionsFilter.AllowFilter = false;
            this.gcPosicionInicialNombre.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcPosicionInicialNombre.Visible = true;
            this.gcPosicionInicialNombre.VisibleIndex = 0;
            this.gcPosicionInicialNombre.Width = 44;
            //
            // gcLongitudNombre
            //
            this.gcLongitudNombre.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcLongitudNombre.AppearanceCell.Options.UseFont = true;
            this.gcLongitudNombre.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcLongitudNombre.AppearanceHeader.Options.UseFont = true;
            this.gcLongitudNombre.AppearanceHeader.Options.UseTextOptions = true;
            this.gcLongitudNombre.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcLongitudNombre.Caption = "Lenght";
            this.gcLongitudNombre.ColumnEdit = this.riLongitudNombre;
            this.gcLongitudNombre.FieldName = "Longitud";
            this.gcLongitudNombre.Name = "gcLongitudNombre";
            this.gcLongitudNombre.OptionsFilter.AllowFilter = false;
            this.gcLongitudNombre.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcLongitudNombre.Visible = true;
            this.gcLongitudNombre.VisibleIndex = 3;
            this.gcLongitudNombre.Width = 59;
            //
            // riLongitudNombre
            //
            this.riLongitudNombre.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.riLongitudNombre.Appearance.Options.UseFont = true;
            this.riLongitudNombre.AutoHeight = false;
            this.riLongitudNombre.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.riLongitudNombre.Mask.EditMask = "n0";
            this.riLongitudNombre.Name = "riLongitudNombre";
            this.riLongitudNombre.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riLongitud_EditValueChanging); 
            // 
            // gcCampoNombre
            //
            this.gcCampoNombre.AppearanceCell.BackColor = System.Drawing.Color.Thistle;
            this.gcCampoNombre.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcCampoNombre.AppearanceCell.Options.UseBackColor = true;
            this.gcCampoNombre.AppearanceCell.Options.UseFont = true;
            this.gcCampoNombre.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcCampoNombre.AppearanceHeader.Options.UseFont = true;
            this.gcCampoNombre.AppearanceHeader.Options.UseTextOptions = true;
            this.gcCampoNombre.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcCampoNombre.Caption = "Field";
            this.gcCampoNombre.ColumnEdit = this.riCampoNombre;
            this.gcCampoNombre.FieldName = "CampoTraducido";
            this.gcCampoNombre.Name = "gcCampoNombre";
            this.gcCampoNombre.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gcCampoNombre.Visible = true;
            this.gcCampoNombre.VisibleIndex = 1;
            this.gcCampoNombre.Width = 175;
            //
            // riCampoNombre
            //
            this.riCampoNombre.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.riCampoNombre.Appearance.Options.UseFont = true;
            this.riCampoNombre.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.riCampoNombre.AppearanceDropDown.Options.UseFont = true;
            this.riCampoNombre.AutoHeight = false;
            this.riCampoNombre.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.riCampoNombre.Name = "riCampoNombre";
            this.riCampoNombre.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            //
            // gcFormatoNombre
            //
            this.gcFormatoNombre.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcFormatoNombre.AppearanceCell.Options.UseFont = true;
            this.gcFormatoNombre.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcFormatoNombre.AppearanceHeader.Options.UseFont = true;
            this.gcFormatoNombre.AppearanceHeader.Options.UseTextOptions = true;
            this.gcFormatoNombre.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcFormatoNombre.Caption = "Format";
            this.gcFormatoNombre.ColumnEdit = this.riFormatoNombre;
            this.gcFormatoNombre.FieldName = "NombreFormato";
            this.gcFormatoNombre.Name = "gcFormatoNombre";
            this.gcFormatoNombre.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gcFormatoNombre.Visible = true;
            this.gcFormatoNombre.VisibleIndex = 2;
            this.gcFormatoNombre.Width = 133;
            //
            // riFormatoNombre
            //
            this.riFormatoNombre.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.riFormatoNombre.Appearance.Options.UseFont = true;
            this.riFormatoNombre.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.riFormatoNombre.AppearanceDropDown.Options.UseFont = true;
            this.riFormatoNombre.AutoHeight = false;
            this.riFormatoNombre.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.riFormatoNombre.Name = "riFormatoNombre";
            this.riFormatoNombre.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            //
            // gcValorNombre
            //
            this.gcValorNombre.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcValorNombre.AppearanceCell.ForeColor = System.Drawing.Color.Goldenrod;
            this.gcValorNombre.AppearanceCell.Options.UseFont = true;
            this.gcValorNombre.AppearanceCell.Options.UseForeColor = true;
            this.gcValorNombre.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcValorNombre.AppearanceHeader.Options.UseFont = true;
            this.gcValorNombre.AppearanceHeader.Options.UseTextOptions = true;
            this.gcValorNombre.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcValorNombre.Caption = "Value";
            this.gcValorNombre.ColumnEdit = this.riValorNombre;
            this.gcValorNombre.FieldName = "Valor";
            this.gcValorNombre.Name = "gcValorNombre";
            this.gcValorNombre.Visible = true;
            this.gcValorNombre.VisibleIndex = 4;
            this.gcValorNombre.Width = 150;
            //
            // riValorNombre
            //
            this.riValorNombre.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.riValorNombre.Appearance.Options.UseFont = true;
            this.riValorNombre.AutoHeight = false;
            this.riValorNombre.Name = "riValorNombre";
            this.riValorNombre.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riValor_EditValueChanging);
            // 
            // lblFichero
            //
            this.lblFichero.AutoEllipsis = true;
            this.lblFichero.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblFichero.Location = new System.Drawing.Point(15, 37);
            this.lblFichero.Name = "lblFichero";
            this.lblFichero.Size = new System.Drawing.Size(357, 24);
            this.lblFichero.TabIndex = 318;
            this.lblFichero.Text = "Name";
            //
            // gLetrasSustitutivas
            //
            gLetrasSustitutivas.BackColor = System.Drawing.Color.LightGray;
            gLetrasSustitutivas.Controls.Add(this.grdDatos);
            gLetrasSustitutivas.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            gLetrasSustitutivas.Location = new System.Drawing.Point(658, 192);
            gLetrasSustitutivas.Name = "gLetrasSustitutivas";
            gLetrasSustitutivas.Size = new System.Drawing.Size(312, 163);
            gLetrasSustitutivas.TabIndex = 327;
            gLetrasSustitutivas.TabStop = false;
            gLetrasSustitutivas.Tag = "F";
            gLetrasSustitutivas.Text = "Letras Sustitutivas";
            // 
            // grdDatos
            //
            grdDatos.AllowUserToAddRows = false;
            grdDatos.AllowUserToDeleteRows = false;
            grdDatos.AllowUserToResizeColumns = false;
            grdDatos.AllowUserToResizeRows = false;
            grdDatos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            grdDatos.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            grdDatos.BackgroundColor = System.Drawing.Color.LightGray;
            grdDatos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            grdDatos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdDatos.EnableHeadersVisualStyles = false;
            grdDatos.Location = new System.Drawing.Point(13, 22);
            grdDatos.MultiSelect = false;
            grdDatos.Name = "grdDatos";
            grdDatos.ReadOnly = true;
            grdDatos.RowHeadersVisible = false;
            gridDataGridViewCellStyle.BackColor = System.Drawing.Color.AntiqueWhite;
            grdDatos.RowsDefaultCellStyle = gridDataGridViewCellStyle;
            grdDatos.RowTemplate.Height = 20;
            grdDatos.RowTemplate.ReadOnly = true;
            grdDatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            grdDatos.Size = new System.Drawing.Size(287, 141);
            grdDatos.TabIndex = 14;
            // 
            // txtFtp
            //
            txtFtp.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            txtFtp.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            txtFtp.Location = new System.Drawing.Point(256, 12);
            txtFtp.MaxLength = 1000;
            txtFtp.Name = "txtFtp";
            txtFtp.ReadOnly = true;
            txtFtp.Size = new System.Drawing.Size(613, 32);
            txtFtp.TabIndex = 328;
            // 
            // txtDirectorioFtp
            //
            txtDirectorioFtp.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            txtDirectorioFtp.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            txtDirectorioFtp.Location = new System.Drawing.Point(681, 12);
            txtDirectorioFtp.MaxLength = 1000;
            txtDirectorioFtp.Name = "txtDirectorioFtp";
            txtDirectorioFtp.ReadOnly = true;
            txtDirectorioFtp.Size = new System.Drawing.Size(188, 32);
            txtDirectorioFtp.TabIndex = 324;
            txtDirectorioFtp.TextChanged += new System.EventHandler(this.txtDirectorioFtp_TextChanged);
            // 
            // txtSitioFtp
            //
            txtSitioFtp.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            txtSitioFtp.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            txtSitioFtp.Location = new System.Drawing.Point(256, 12);
            txtSitioFtp.MaxLength = 1000;
            txtSitioFtp.Name = "txtSitioFtp";
            txtSitioFtp.ReadOnly = true;
            txtSitioFtp.Size = new System.Drawing.Size(426, 32);
            txtSitioFtp.TabIndex = 327;
            txtSitioFtp.TextChanged += new System.EventHandler(this.txtSitioFtp_TextChanged);
            // 
            // tabCampos
            //
            tabCampos.BackColor = System.Drawing.Color.LightGray;
            tabCampos.Controls.Add(this.cboOpcionesExportacion);
            tabCampos.Controls.Add(this.lblOpcionesExportacion);
            tabCampos.Controls.Add(this.lblCamposFicheroSalida);
            tabCampos.Controls.Add(this.cboCamposFicheroSalida);
            tabCampos.Controls.Add(this.pnlCampos);
            tabCampos.Location = new System.Drawing.Point(4, 33);
            tabCampos.Name = "tabCampos";
            tabCampos.Padding = new System.Windows.Forms.Padding(3);
            tabCampos.Size = new System.Drawing.Size(1000, 510);
            tabCampos.TabIndex = 1;
            tabCampos.Text = "File fields";
            //
            // tabFicheroBL0
            //
            this.tabFicheroBL0.BackColor = System.Drawing.Color.LightGray;
            this.tabFicheroBL0.Controls.Add(this.lblInfoEstructuraFichero);
            this.tabFicheroBL0.Controls.Add(this.lblInfoNombreFichero);
            this.tabFicheroBL0.Controls.Add(this.grdInfoEstructuraBL0);
            this.tabFicheroBL0.Controls.Add(this.grdInfoNombreFichero);
            this.tabFicheroBL0.Controls.Add(this.chkFTPBL0);
            this.tabFicheroBL0.Controls.Add(this.lblPathFicheroBL0);
            this.tabFicheroBL0.Controls.Add(this.btnGuardarFicheroBL0);
            this.tabFicheroBL0.Controls.Add(this.txtPathFicheroBL0);
            this.tabFicheroBL0.Location = new System.Drawing.Point(4, 33);
            this.tabFicheroBL0.Name = "tabFicheroBL0";
            this.tabFicheroBL0.Size = new System.Drawing.Size(1000, 510);
            this.tabFicheroBL0.TabIndex = 2;
            this.tabFicheroBL0.Text = "BL0DDddm.TOT";

            // 
            // lblInfoEstructuraFichero
            //
            this.lblInfoEstructuraFichero.AutoSize = true;
            this.lblInfoEstructuraFichero.Location = new System.Drawing.Point(21, 230);
            this.lblInfoEstructuraFichero.Name = "lblInfoEstructuraFichero";
            this.lblInfoEstructuraFichero.Size = new System.Drawing.Size(181, 24);
            this.lblInfoEstructuraFichero.TabIndex = 332;
            this.lblInfoEstructuraFichero.Text = "Estructura Datos";
            //
            // lblInfoNombreFichero
            //
            this.lblInfoNombreFichero.AutoSize = true;
            this.lblInfoNombreFichero.Location = new System.Drawing.Point(21, 60);
            this.lblInfoNombreFichero.Name = "lblInfoNombreFichero";
            this.lblInfoNombreFichero.Size = new System.Drawing.Size(171, 24);
            this.lblInfoNombreFichero.TabIndex = 331;
            this.lblInfoNombreFichero.Text = "Nombre Fichero";
            // 
            // grdInfoEstructuraBL0
            //
            this.grdInfoEstructuraBL0.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.grdInfoEstructuraBL0.Location = new System.Drawing.Point(25, 257);
            this.grdInfoEstructuraBL0.LookAndFeel.SkinName = "Black";
            this.grdInfoEstructuraBL0.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdInfoEstructuraBL0.MainView = this.grvInfoEstructuraBL0;
            this.grdInfoEstructuraBL0.Name = "grdInfoEstructuraBL0";
            this.grdInfoEstructuraBL0.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemTextEdit5, this.repositoryItemComboBox2});
            this.grdInfoEstructuraBL0.Size = new System.Drawing.Size(845, 244);
            this.grdInfoEstructuraBL0.TabIndex = 330;
            this.grdInfoEstructuraBL0.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvInfoEstructuraBL0});
            // 
            // grvInfoEstructuraBL0
            //
            this.grvInfoEstructuraBL0.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.grvInfoEstructuraBL0.Appearance.HeaderPanel.Options.UseFont = true;
            this.grvInfoEstructuraBL0.Appearance.Row.BackColor = System.Drawing.Color.AntiqueWhite;
            this.grvInfoEstructuraBL0.Appearance.Row.Options.UseBackColor = true;
            this.grvInfoEstructuraBL0.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.grvInfoEstructuraBL0.Appearance.ViewCaption.Options.UseFont = true;
            this.grvInfoEstructuraBL0.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gcCamposEstructura, this.gcLongitudCampoEstructura});
            this.grvInfoEstructuraBL0.GridControl = this.grdInfoEstructuraBL0;
            this.grvInfoEstructuraBL0.Name = "grvInfoEstructuraBL0";
            this.grvInfoEstructuraBL0.OptionsBehavior.Editable = false;
            this.grvInfoEstructuraBL0.OptionsBehavior.ReadOnly = true;
            this.grvInfoEstructuraBL0.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvInfoEstructuraBL0.OptionsFilter.AllowFilterEditor = false;
            this.grvInfoEstructuraBL0.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvInfoEstructuraBL0.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.grvInfoEstructuraBL0.OptionsSelection.EnableAppearanceHideSelection = false;
            this.grvInfoEstructuraBL0.OptionsSelection.UseIndicatorForSelection = false;
            this.grvInfoEstructuraBL0.OptionsView.ShowDetailButtons = false;
            this.grvInfoEstructuraBL0.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvInfoEstructuraBL0.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvInfoEstructuraBL0.OptionsView.ShowGroupPanel = false;
            this.grvInfoEstructuraBL0.OptionsView.ShowIndicator = false;
            this.grvInfoEstructuraBL0.RowHeight = 20;
            this.grvInfoEstructuraBL0.ViewCaption = "Transformaciones del campo";
            //
            // gcCamposEstructura
            //
            this.gcCamposEstructura.AppearanceCell.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcCamposEstructura.AppearanceCell.Options.UseFont = true;
            this.gcCamposEstructura.AppearanceHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcCamposEstructura.AppearanceHeader.Options.UseFont = true;
            this.gcCamposEstructura.Caption = "Campo";
            this.gcCamposEstructura.FieldName = "Campo";
            this.gcCamposEstructura.Name = "gcCamposEstructura";
            this.gcCamposEstructura.OptionsColumn.AllowEdit = false;
            this.gcCamposEstructura.OptionsColumn.AllowFocus = false;
            this.gcCamposEstructura.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcCamposEstructura.OptionsColumn.AllowIncrementalSearch = false;
            this.gcCamposEstructura.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcCamposEstructura.OptionsColumn.AllowMove = false;
            this.gcCamposEstructura.OptionsColumn.AllowShowHide = false;
            this.gcCamposEstructura.OptionsColumn.AllowSize = false;
            this.gcCamposEstructura.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcCamposEstructura.OptionsColumn.FixedWidth = true;
            this.gcCamposEstructura.OptionsColumn.ReadOnly = true;
            this.gcCamposEstructura.OptionsFilter.AllowAutoFilter = false;
            this.gcCamposEstructura.OptionsFilter.AllowFilter = false;
            this.gcCamposEstructura.Visible = true;
            this.gcCamposEstructura.VisibleIndex = 0;
            this.gcCamposEstructura.Width = 800;
            //
            // gcLongitudCampoEstructura
            //
            this.gcLongitudCampoEstructura.AppearanceCell.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcLongitudCampoEstructura.AppearanceCell.Options.UseFont = true;
            this.gcLongitudCampoEstructura.AppearanceCell.Options.UseTextOptions = true;
            this.gcLongitudCampoEstructura.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcLongitudCampoEstructura.AppearanceHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcLongitudCampoEstructura.AppearanceHeader.Options.UseFont = true;
            this.gcLongitudCampoEstructura.AppearanceHeader.Options.UseTextOptions = true;
            this.gcLongitudCampoEstructura.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcLongitudCampoEstructura.Caption = "Longitud";
            this.gcLongitudCampoEstructura.FieldName = "Longitud";
            this.gcLongitudCampoEstructura.MaxWidth = 100;
            this.gcLongitudCampoEstructura.Name = "gcLongitudCampoEstructura";
            this.gcLongitudCampoEstructura.OptionsColumn.AllowEdit = false;
            this.gcLongitudCampoEstructura.OptionsColumn.AllowFocus = false;
            this.gcLongitudCampoEstructura.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcLongitudCampoEstructura.OptionsColumn.AllowIncrementalSearch = false;
            this.gcLongitudCampoEstructura.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcLongitudCampoEstructura.OptionsColumn.AllowMove = false;
            this.gcLongitudCampoEstructura.OptionsColumn.AllowShowHide = false;
            this.gcLongitudCampoEstructura.OptionsColumn.AllowSize = false;
            this.gcLongitudCampoEstructura.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcLongitudCampoEstructura.OptionsColumn.FixedWidth = true;
            this.gcLongitudCampoEstructura.OptionsColumn.ReadOnly = true;
            this.gcLongitudCampoEstructura.OptionsFilter.AllowAutoFilter = false;
            this.gcLongitudCampoEstructura.OptionsFilter.AllowFilter = false;
            this.gcLongitudCampoEstructura.Visible = true;
            this.gcLongitudCampoEstructura.VisibleIndex = 1;
            this.gcLongitudCampoEstructura.Width = 100;
            //
            // repositoryItemTextEdit5
            //
            this.repositoryItemTextEdit5.AutoHeight = false;
            this.repositoryItemTextEdit5.MaxLength = 20;
            this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";

            // 
            // repositoryItemComboBox2
            //
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.MaxLength = 20;
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // grdInfoNombreFichero
            //
            this.grdInfoNombreFichero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.grdInfoNombreFichero.Location = new System.Drawing.Point(25, 87);
            this.grdInfoNombreFichero.LookAndFeel.SkinName = "Black";
            this.grdInfoNombreFichero.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdInfoNombreFichero.MainView = this.grvInfoNombreFichero;
            this.grdInfoNombreFichero.Name = "grdInfoNombreFichero";
            this.grdInfoNombreFichero.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemTextEdit2, this.repositoryItemComboBox1});
            this.grdInfoNombreFichero.Size = new System.Drawing.Size(845, 140);
            this.grdInfoNombreFichero.TabIndex = 329;
            this.grdInfoNombreFichero.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvInfoNombreFichero});
            this.grdInfoNombreFichero.Click += new System.EventHandler(this.grdInfoNombreFichero_Click);
            // 
            // grvInfoNombreFichero
            //
            this.grvInfoNombreFichero.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.grvInfoNombreFichero.Appearance.HeaderPanel.Options.UseFont = true;
            this.grvInfoNombreFichero.Appearance.Row.BackColor = System.Drawing.Color.AntiqueWhite;
            this.grvInfoNombreFichero.Appearance.Row.Options.UseBackColor = true;
            this.grvInfoNombreFichero.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.grvInfoNombreFichero.Appearance.ViewCaption.Options.UseFont = true;
            this.grvInfoNombreFichero.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gcNombreCampo, this.gcDescripcion});
            this.grvInfoNombreFichero.GridControl = this.grdInfoNombreFichero;
            this.grvInfoNombreFichero.Name = "grvInfoNombreFichero";
            this.grvInfoNombreFichero.OptionsBehavior.Editable = false;
            this.grvInfoNombreFichero.OptionsBehavior.ReadOnly = true;
            this.grvInfoNombreFichero.OptionsCustomization.AllowColumnMoving = false;
            this.grvInfoNombreFichero.OptionsCustomization.AllowColumnResizing = false;
            this.grvInfoNombreFichero.OptionsCustomization.AllowFilter = false;
            this.grvInfoNombreFichero.OptionsCustomization.AllowGroup = false;
            this.grvInfoNombreFichero.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvInfoNombreFichero.OptionsCustomization.AllowSort = false;
            this.grvInfoNombreFichero.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvInfoNombreFichero.OptionsFilter.AllowFilterEditor = false;
            this.grvInfoNombreFichero.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvInfoNombreFichero.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.grvInfoNombreFichero.OptionsSelection.EnableAppearanceHideSelection = false;
            this.grvInfoNombreFichero.OptionsSelection.UseIndicatorForSelection = false;
            this.grvInfoNombreFichero.OptionsView.ShowDetailButtons = false;
            this.grvInfoNombreFichero.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvInfoNombreFichero.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvInfoNombreFichero.OptionsView.ShowGroupPanel = false;
            this.grvInfoNombreFichero.OptionsView.ShowIndicator = false;
            this.grvInfoNombreFichero.RowHeight = 20;
            this.grvInfoNombreFichero.ViewCaption = "Transformaciones del campo";
            //
            // gcNombreCampo
            //
            this.gcNombreCampo.AppearanceCell.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcNombreCampo.AppearanceCell.Options.UseFont = true;
            this.gcNombreCampo.AppearanceHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.gcNombreCampo.AppearanceHeader.Options.UseFont = true;
        }
        #endregion
    }
}

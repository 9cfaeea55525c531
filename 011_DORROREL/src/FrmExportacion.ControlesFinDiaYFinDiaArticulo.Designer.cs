/*
 * Sets up the section grids and the record-format tab, and wires every section grid to the same
 * drag, edit and button handlers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;

namespace DORROREL
{
    public partial class FrmExportacion : FrmBase
    {
        private void InitializeComponentPart4()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExportacion));
            //Inicializamos la grid FinDia
            //
            this.grdDatosFinDia.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdDatosFinDia.BackgroundColor = System.Drawing.Color.LightGray;
            this.grdDatosFinDia.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdDatosFinDia.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDatosFinDia.EnableHeadersVisualStyles = false;
            this.grdDatosFinDia.Location = new System.Drawing.Point(10, 20);
            this.grdDatosFinDia.MultiSelect = false;
            this.grdDatosFinDia.Name = "grdDatosFinDia";
            this.grdDatosFinDia.ReadOnly = true;
            this.grdDatosFinDia.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.AntiqueWhite;
            this.grdDatosFinDia.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.grdDatosFinDia.RowTemplate.Height = 20;
            this.grdDatosFinDia.RowTemplate.ReadOnly = true;
            this.grdDatosFinDia.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDatosFinDia.Size = new System.Drawing.Size(295, 69);
            this.grdDatosFinDia.TabIndex = 13;
            //
            // grdFinDia
            //
            this.grdFinDia.AllowDrop = true;
            this.grdFinDia.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdFinDia.Location = new System.Drawing.Point(19, 50);
            this.grdFinDia.LookAndFeel.SkinName = "Black";
            this.grdFinDia.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdFinDia.MainView = this.grvFinDia;
            this.grdFinDia.Name = "grdFinDia";
            this.grdFinDia.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                                        this.riCampoFinDia,
                                        this.riValorFinDia,
                                        this.riLongitudFinDia,
                                        this.riFormatoFinDia});
            this.grdFinDia.Size = new System.Drawing.Size(610, 235);
            this.grdFinDia.TabIndex = 309;
            this.grdFinDia.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                                        this.grvFinDia});
            this.grdFinDia.DragOver += new System.Windows.Forms.DragEventHandler(this.grdCampo_DragOver);
            this.grdFinDia.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdCampo_DragDrop);
            this.grvFinDia.Appearance.Row.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvFinDia.Appearance.Row.Options.UseFont = true;
            this.grvFinDia.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold);
            this.grvFinDia.Appearance.ViewCaption.Options.UseFont = true;
            this.grvFinDia.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                                        this.gcPosicionInicialFinDia,
                                        this.gcLongitudFinDia,
                                        this.gcCampoFinDia,
                                        this.gcFormatoFinDia,
                                        this.gcValorFinDia});
            this.grvFinDia.GridControl = this.grdFinDia;
            this.grvFinDia.Name = "grvFinDia";
            this.grvFinDia.OptionsCustomization.AllowFilter = false;
            this.grvFinDia.OptionsCustomization.AllowSort = false;
            this.grvFinDia.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvFinDia.OptionsFilter.AllowFilterEditor = false;
            this.grvFinDia.OptionsSelection.MultiSelect = true;
            this.grvFinDia.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvFinDia.OptionsView.ShowGroupPanel = false;
            this.grvFinDia.ViewCaption = "FinDia";
            this.grvFinDia.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvCampo_FocusedRowChanged);
            this.grvFinDia.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCampo_CellValueChanged);
            this.grvFinDia.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCampo_CellValueChanging);
            this.grvFinDia.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvCampo_CustomDrawCell);
            this.grvFinDia.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grvCampo_MouseMove);
            this.grvFinDia.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grvCampo_MouseDown);
            this.gcPosicionInicialFinDia.AppearanceCell.BackColor = System.Drawing.Color.Gray;
            this.gcPosicionInicialFinDia.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcPosicionInicialFinDia.AppearanceCell.ForeColor = System.Drawing.Color.White;
            this.gcPosicionInicialFinDia.AppearanceCell.Options.UseBackColor = true;
            this.gcPosicionInicialFinDia.AppearanceCell.Options.UseFont = true;
            this.gcPosicionInicialFinDia.AppearanceCell.Options.UseForeColor = true;
            this.gcPosicionInicialFinDia.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcPosicionInicialFinDia.AppearanceHeader.Options.UseFont = true;
            this.gcPosicionInicialFinDia.AppearanceHeader.Options.UseTextOptions = true;
            this.gcPosicionInicialFinDia.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcPosicionInicialFinDia.Caption = "Field number";
            this.gcPosicionInicialFinDia.FieldName = "PosicionInicial";
            this.gcPosicionInicialFinDia.Name = "gcPosicionInicialFinDia";
            this.gcPosicionInicialFinDia.OptionsColumn.AllowEdit = false;
            this.gcPosicionInicialFinDia.OptionsFilter.AllowFilter = false;
            this.gcPosicionInicialFinDia.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcPosicionInicialFinDia.Visible = true;
            this.gcPosicionInicialFinDia.VisibleIndex = 0;
            this.gcPosicionInicialFinDia.Width = 49;
            this.gcLongitudFinDia.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcLongitudFinDia.AppearanceCell.Options.UseFont = true;
            this.gcLongitudFinDia.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcLongitudFinDia.AppearanceHeader.Options.UseFont = true;
            this.gcLongitudFinDia.AppearanceHeader.Options.UseTextOptions = true;
            this.gcLongitudFinDia.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcLongitudFinDia.Caption = "Lenght";
            this.gcLongitudFinDia.ColumnEdit = this.riLongitudFinDia;
            this.gcLongitudFinDia.FieldName = "Longitud";
            this.gcLongitudFinDia.Name = "gcLongitudFinDia";
            this.gcLongitudFinDia.OptionsFilter.AllowFilter = false;
            this.gcLongitudFinDia.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcLongitudFinDia.Visible = true;
            this.gcLongitudFinDia.VisibleIndex = 3;
            this.gcLongitudFinDia.Width = 58;
            this.riLongitudFinDia.AutoHeight = false;
            this.riLongitudFinDia.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riLongitudFinDia.Mask.EditMask = "n0";
            this.riLongitudFinDia.Name = "riLongitudFinDia";
            this.riLongitudFinDia.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riLongitud_EditValueChanging);
            this.gcCampoFinDia.AppearanceCell.BackColor = System.Drawing.Color.Thistle;
            this.gcCampoFinDia.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcCampoFinDia.AppearanceCell.Options.UseBackColor = true;
            this.gcCampoFinDia.AppearanceCell.Options.UseFont = true;
            this.gcCampoFinDia.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcCampoFinDia.AppearanceHeader.Options.UseFont = true;
            this.gcCampoFinDia.AppearanceHeader.Options.UseTextOptions = true;
            this.gcCampoFinDia.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcCampoFinDia.Caption = "Field";
            this.gcCampoFinDia.ColumnEdit = this.riCampoFinDia;
            this.gcCampoFinDia.FieldName = "CampoTraducido";
            this.gcCampoFinDia.Name = "gcCampoFinDia";
            this.gcCampoFinDia.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gcCampoFinDia.Visible = true;
            this.gcCampoFinDia.VisibleIndex = 1;
            this.gcCampoFinDia.Width = 179;
            this.riCampoFinDia.Appearance.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riCampoFinDia.Appearance.Options.UseFont = true;
            this.riCampoFinDia.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riCampoFinDia.AppearanceDropDown.Options.UseFont = true;
            this.riCampoFinDia.AutoHeight = false;
            this.riCampoFinDia.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riCampoFinDia.Name = "riCampoFinDia";
            this.riCampoFinDia.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.gcFormatoFinDia.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcFormatoFinDia.AppearanceCell.Options.UseFont = true;
            this.gcFormatoFinDia.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcFormatoFinDia.AppearanceHeader.Options.UseFont = true;
            this.gcFormatoFinDia.AppearanceHeader.Options.UseTextOptions = true;
            this.gcFormatoFinDia.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcFormatoFinDia.Caption = "Format";
            this.gcFormatoFinDia.ColumnEdit = this.riFormatoFinDia;
            this.gcFormatoFinDia.FieldName = "NombreFormato";
            this.gcFormatoFinDia.Name = "gcFormatoFinDia";
            this.gcFormatoFinDia.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gcFormatoFinDia.Visible = true;
            this.gcFormatoFinDia.VisibleIndex = 2;
            this.gcFormatoFinDia.Width = 135;
            this.riFormatoFinDia.Appearance.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riFormatoFinDia.Appearance.Options.UseFont = true;
            this.riFormatoFinDia.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riFormatoFinDia.AppearanceDropDown.Options.UseFont = true;
            this.riFormatoFinDia.AutoHeight = false;
            this.riFormatoFinDia.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riFormatoFinDia.Name = "riFormatoFinDia";
            this.riFormatoFinDia.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.gcValorFinDia.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorFinDia.AppearanceCell.ForeColor = System.Drawing.Color.Goldenrod;
            this.gcValorFinDia.AppearanceCell.Options.UseFont = true;
            this.gcValorFinDia.AppearanceCell.Options.UseForeColor = true;
            this.gcValorFinDia.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorFinDia.AppearanceHeader.Options.UseFont = true;
            this.gcValorFinDia.AppearanceHeader.Options.UseTextOptions = true;
            this.gcValorFinDia.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcValorFinDia.Caption = "Value";
            this.gcValorFinDia.ColumnEdit = this.riValorFinDia;
            this.gcValorFinDia.FieldName = "Valor";
            this.gcValorFinDia.Name = "gcValorFinDia";
            this.gcValorFinDia.Visible = true;
            this.gcValorFinDia.VisibleIndex = 4;
            this.gcValorFinDia.Width = 168;
            this.riValorFinDia.Appearance.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riValorFinDia.Appearance.Options.UseFont = true;
            this.riValorFinDia.AutoHeight = false;
            this.riValorFinDia.Name = "riValorFinDia";
            this.riValorFinDia.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riValor_EditValueChanging);
            this.btnBajaCampoFinDia.Enabled = false;
            this.btnBajaCampoFinDia.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBajaCampoFinDia.Image = ((System.Drawing.Image)(resources.GetObject("btnBajaCampoFinDia.Image")));
            this.btnBajaCampoFinDia.Location = new System.Drawing.Point(145, 8);
            this.btnBajaCampoFinDia.Name = "btnBajaCampoFinDia";
            this.btnBajaCampoFinDia.Size = new System.Drawing.Size(120, 36);
            this.btnBajaCampoFinDia.TabIndex = 308;
            this.btnBajaCampoFinDia.UseVisualStyleBackColor = true;
            this.btnBajaCampoFinDia.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCampo_MouseMove);
            this.btnBajaCampoFinDia.Click += new System.EventHandler(this.btnBajaCampo_Click);
            this.btnAltaCampoFinDia.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaCampoFinDia.Image")));
            this.btnAltaCampoFinDia.Location = new System.Drawing.Point(19, 8);
            this.btnAltaCampoFinDia.Name = "btnAltaCampoFinDia";
            this.btnAltaCampoFinDia.Size = new System.Drawing.Size(120, 36);
            this.btnAltaCampoFinDia.TabIndex = 307;
            this.btnAltaCampoFinDia.UseVisualStyleBackColor = true;
            this.btnAltaCampoFinDia.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCampo_MouseMove);
            this.btnAltaCampoFinDia.Click += new System.EventHandler(this.btnAltaCampo_Click);
            //
            //tabAcumuladoArticulo
            //
            this.tabAcumuladoArticulo.BackColor = System.Drawing.Color.LightGray;
            this.tabAcumuladoArticulo.Controls.Add(this.gbTransformacionesFinDiaArticulo);
            this.tabAcumuladoArticulo.Controls.Add(this.btnBajaCampoFinDiaArticulo);
            this.tabAcumuladoArticulo.Controls.Add(this.btnAltaCampoFinDiaArticulo);
            this.tabAcumuladoArticulo.Controls.Add(this.gLetrasSustitutivasFinDiaArticulo);
            this.tabAcumuladoArticulo.Controls.Add(this.grdFinDiaArticulo);
            this.tabAcumuladoArticulo.Location = new System.Drawing.Point(4, 31);
            this.tabAcumuladoArticulo.Name = "tabAcumuladoArticulo";
            this.tabAcumuladoArticulo.Size = new System.Drawing.Size(957, 295);
            this.tabAcumuladoArticulo.TabIndex = 3;
            this.tabAcumuladoArticulo.Text = "Sum artículo";
            this.gbTransformacionesFinDiaArticulo.BackColor = System.Drawing.Color.LightGray;
            this.gbTransformacionesFinDiaArticulo.Controls.Add(this.grdDatosTransformFinDiaArticulo);
            this.gbTransformacionesFinDiaArticulo.Controls.Add(this.btnBajaCampoTransformFinDiaArticulo);
            this.gbTransformacionesFinDiaArticulo.Controls.Add(this.btnAltaCampoTransformFinDiaArticulo);
            this.gbTransformacionesFinDiaArticulo.Controls.Add(this.lblCampoTransformFinDiaArticulo);
            this.gbTransformacionesFinDiaArticulo.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbTransformacionesFinDiaArticulo.Location = new System.Drawing.Point(640, 35);
            this.gbTransformacionesFinDiaArticulo.Name = "gbTransformacionesFinDiaArticulo";
            this.gbTransformacionesFinDiaArticulo.Size = new System.Drawing.Size(311, 155);
            this.gbTransformacionesFinDiaArticulo.TabIndex = 335;
            this.gbTransformacionesFinDiaArticulo.TabStop = false;
            this.gbTransformacionesFinDiaArticulo.Tag = "";
            this.gbTransformacionesFinDiaArticulo.Text = "Transformations";
            this.grdDatosTransformFinDiaArticulo.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdDatosTransformFinDiaArticulo.Location = new System.Drawing.Point(10, 58);
            this.grdDatosTransformFinDiaArticulo.LookAndFeel.SkinName = "Black";
            this.grdDatosTransformFinDiaArticulo.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdDatosTransformFinDiaArticulo.MainView = this.grvDatosTransformFinDiaArticulo;
            this.grdDatosTransformFinDiaArticulo.Name = "grdDatosTransformFinDiaArticulo";
            this.grdDatosTransformFinDiaArticulo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                                        this.ritValorOriginComboFinDiaArticulo,
                                        this.ritValorTransformComboFinDiaArticulo});
            this.grdDatosTransformFinDiaArticulo.Size = new System.Drawing.Size(295, 91);
            this.grdDatosTransformFinDiaArticulo.TabIndex = 278;
            this.grdDatosTransformFinDiaArticulo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                                        this.grvDatosTransformFinDiaArticulo});
            this.grvDatosTransformFinDiaArticulo.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatosTransformFinDiaArticulo.Appearance.HeaderPanel.Options.UseFont = true;
            this.grvDatosTransformFinDiaArticulo.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatosTransformFinDiaArticulo.Appearance.ViewCaption.Options.UseFont = true;
            this.grvDatosTransformFinDiaArticulo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                                        this.gcCampoFinDiaArticuloo,
                                        this.gcValorOriginalFinDiaArticulo,
                                        this.gcValorTransformadoFinDiaArticulo});
            this.grvDatosTransformFinDiaArticulo.GridControl = this.grdDatosTransformFinDiaArticulo;
            this.grvDatosTransformFinDiaArticulo.Name = "grvDatosTransformFinDiaArticulo";
            this.grvDatosTransformFinDiaArticulo.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvDatosTransformFinDiaArticulo.OptionsFilter.AllowFilterEditor = false;
            this.grvDatosTransformFinDiaArticulo.OptionsSelection.MultiSelect = true;
            this.grvDatosTransformFinDiaArticulo.OptionsView.ShowDetailButtons = false;
            this.grvDatosTransformFinDiaArticulo.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvDatosTransformFinDiaArticulo.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvDatosTransformFinDiaArticulo.OptionsView.ShowGroupPanel = false;
            this.grvDatosTransformFinDiaArticulo.OptionsView.ShowIndicator = false;
            this.grvDatosTransformFinDiaArticulo.RowHeight = 20;
            this.grvDatosTransformFinDiaArticulo.ViewCaption = "Transformaciones del campo";
            this.grvDatosTransformFinDiaArticulo.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvDatosTransform_CellValueChanged);
            this.gcCampoFinDiaArticuloo.AppearanceCell.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcCampoFinDiaArticuloo.AppearanceCell.Options.UseFont = true;
            this.gcCampoFinDiaArticuloo.Caption = "IdCampo";
            this.gcCampoFinDiaArticuloo.FieldName = "IdCampo";
            this.gcCampoFinDiaArticuloo.Name = "gcCampoFinDiaArticuloo";
            this.gcCampoFinDiaArticuloo.OptionsColumn.AllowEdit = false;
            this.gcCampoFinDiaArticuloo.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gcCampoFinDiaArticuloo.OptionsFilter.AllowFilter = false;
            this.gcValorOriginalFinDiaArticulo.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorOriginalFinDiaArticulo.AppearanceCell.Options.UseFont = true;
            this.gcValorOriginalFinDiaArticulo.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorOriginalFinDiaArticulo.AppearanceHeader.Options.UseFont = true;
            this.gcValorOriginalFinDiaArticulo.Caption = "Original value";
            this.gcValorOriginalFinDiaArticulo.ColumnEdit = this.ritValorOriginComboFinDiaArticulo;
            this.gcValorOriginalFinDiaArticulo.FieldName = "ValorOriginal";
            this.gcValorOriginalFinDiaArticulo.Name = "gcValorOriginalFinDiaArticulo";
            this.gcValorOriginalFinDiaArticulo.OptionsFilter.AllowFilter = false;
            this.gcValorOriginalFinDiaArticulo.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcValorOriginalFinDiaArticulo.Visible = true;
            this.gcValorOriginalFinDiaArticulo.VisibleIndex = 0;
            this.gcValorOriginalFinDiaArticulo.Width = 157;
            this.ritValorOriginComboFinDiaArticulo.AutoHeight = false;
            this.ritValorOriginComboFinDiaArticulo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ritValorOriginComboFinDiaArticulo.MaxLength = 20;
            this.ritValorOriginComboFinDiaArticulo.Name = "ritValorOriginComboFinDiaArticulo";
            this.gcValorTransformadoFinDiaArticulo.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorTransformadoFinDiaArticulo.AppearanceCell.Options.UseFont = true;
            this.gcValorTransformadoFinDiaArticulo.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorTransformadoFinDiaArticulo.AppearanceHeader.Options.UseFont = true;
            this.gcValorTransformadoFinDiaArticulo.Caption = "Transformed value";
            this.gcValorTransformadoFinDiaArticulo.ColumnEdit = this.ritValorTransformComboFinDiaArticulo;
            this.gcValorTransformadoFinDiaArticulo.FieldName = "ValorTransformado";
            this.gcValorTransformadoFinDiaArticulo.Name = "gcValorTransformadoFinDiaArticulo";
            this.gcValorTransformadoFinDiaArticulo.OptionsFilter.AllowFilter = false;
            this.gcValorTransformadoFinDiaArticulo.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcValorTransformadoFinDiaArticulo.Visible = true;
            this.gcValorTransformadoFinDiaArticulo.VisibleIndex = 1;
            this.gcValorTransformadoFinDiaArticulo.Width = 143;
            this.ritValorTransformComboFinDiaArticulo.AutoHeight = false;
            this.ritValorTransformComboFinDiaArticulo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ritValorTransformComboFinDiaArticulo.MaxLength = 20;
            this.ritValorTransformComboFinDiaArticulo.Name = "ritValorTransformComboFinDiaArticulo";
            this.btnBajaCampoTransformFinDiaArticulo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBajaCampoTransformFinDiaArticulo.Enabled = false;
            this.btnBajaCampoTransformFinDiaArticulo.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBajaCampoTransformFinDiaArticulo.Image = ((System.Drawing.Image)(resources.GetObject("btnBajaCampoTransformFinDiaArticulo.Image")));
            this.btnBajaCampoTransformFinDiaArticulo.Location = new System.Drawing.Point(258, 15);
            this.btnBajaCampoTransformFinDiaArticulo.Name = "btnBajaCampoTransformFinDiaArticulo";
            this.btnBajaCampoTransformFinDiaArticulo.Size = new System.Drawing.Size(45, 37);
            this.btnBajaCampoTransformFinDiaArticulo.TabIndex = 280;
            this.btnBajaCampoTransformFinDiaArticulo.UseVisualStyleBackColor = true;
            this.btnBajaCampoTransformFinDiaArticulo.Click += new System.EventHandler(this.btnBajaCampoTransformacion_Click);
            this.btnAltaCampoTransformFinDiaArticulo.Enabled = false;
            this.btnAltaCampoTransformFinDiaArticulo.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaCampoTransformFinDiaArticulo.Image")));
            this.btnAltaCampoTransformFinDiaArticulo.Location = new System.Drawing.Point(207, 16);
            this.btnAltaCampoTransformFinDiaArticulo.Name = "btnAltaCampoTransformFinDiaArticulo";
            this.btnAltaCampoTransformFinDiaArticulo.Size = new System.Drawing.Size(45, 36);
            this.btnAltaCampoTransformFinDiaArticulo.TabIndex = 279;
            this.btnAltaCampoTransformFinDiaArticulo.UseVisualStyleBackColor = true;
            this.btnAltaCampoTransformFinDiaArticulo.Click += new System.EventHandler(this.btnAltaCampoTransform_Click);
            this.lblCampoTransformFinDiaArticulo.AutoEllipsis = true;
            this.lblCampoTransformFinDiaArticulo.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCampoTransformFinDiaArticulo.ForeColor = System.Drawing.Color.DarkViolet;
            this.lblCampoTransformFinDiaArticulo.Location = new System.Drawing.Point(6, 30);
            this.lblCampoTransformFinDiaArticulo.Name = "lblCampoTransformFinDiaArticulo";
            this.lblCampoTransformFinDiaArticulo.Size = new System.Drawing.Size(222, 22);
            this.lblCampoTransformFinDiaArticulo.TabIndex = 275;
            this.lblCampoTransformFinDiaArticulo.Text = "Field";
            this.btnBajaCampoFinDiaArticulo.Enabled = false;
            this.btnBajaCampoFinDiaArticulo.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBajaCampoFinDiaArticulo.Image = ((System.Drawing.Image)(resources.GetObject("btnBajaCampoFinDiaArticulo.Image")));
            this.btnBajaCampoFinDiaArticulo.Location = new System.Drawing.Point(145, 8);
            this.btnBajaCampoFinDiaArticulo.Name = "btnBajaCampoFinDiaArticulo";
            this.btnBajaCampoFinDiaArticulo.Size = new System.Drawing.Size(120, 36);
            this.btnBajaCampoFinDiaArticulo.TabIndex = 332;
            this.btnBajaCampoFinDiaArticulo.UseVisualStyleBackColor = true;
            this.btnBajaCampoFinDiaArticulo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCampo_MouseMove);
            this.btnBajaCampoFinDiaArticulo.Click += new System.EventHandler(this.btnBajaCampo_Click);
            this.btnAltaCampoFinDiaArticulo.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaCampoFinDiaArticulo.Image")));
            this.btnAltaCampoFinDiaArticulo.Location = new System.Drawing.Point(19, 8);
            this.btnAltaCampoFinDiaArticulo.Name = "btnAltaCampoFinDiaArticulo";
            this.btnAltaCampoFinDiaArticulo.Size = new System.Drawing.Size(120, 36);
            this.btnAltaCampoFinDiaArticulo.TabIndex = 331;
            this.btnAltaCampoFinDiaArticulo.UseVisualStyleBackColor = true;
            this.btnAltaCampoFinDiaArticulo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCampo_MouseMove);
            this.btnAltaCampoFinDiaArticulo.Click += new System.EventHandler(this.btnAltaCampo_Click);
            //
            //gLetrasSustitutivasFinDiaArticulo
            //
            this.gLetrasSustitutivasFinDiaArticulo.Controls.Add(this.grdDatosFinDiaArticulo);
            this.gLetrasSustitutivasFinDiaArticulo.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gLetrasSustitutivasFinDiaArticulo.Location = new System.Drawing.Point(640, 196);
            this.gLetrasSustitutivasFinDiaArticulo.Name = "gLetrasSustitutivasFinDiaArticulo";
            this.gLetrasSustitutivasFinDiaArticulo.Size = new System.Drawing.Size(305, 89);
            this.gLetrasSustitutivasFinDiaArticulo.TabIndex = 334;
            this.gLetrasSustitutivasFinDiaArticulo.TabStop = false;
            this.gLetrasSustitutivasFinDiaArticulo.Tag = "F";
            this.gLetrasSustitutivasFinDiaArticulo.Text = "Letras Sustitutivas";
            this.grdDatosFinDiaArticulo.AllowUserToAddRows = false;
            this.grdDatosFinDiaArticulo.AllowUserToDeleteRows = false;
            this.grdDatosFinDiaArticulo.AllowUserToResizeColumns = false;
            this.grdDatosFinDiaArticulo.AllowUserToResizeRows = false;
            this.grdDatosFinDiaArticulo.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdDatosFinDiaArticulo.BackgroundColor = System.Drawing.Color.LightGray;
            this.grdDatosFinDiaArticulo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdDatosFinDiaArticulo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDatosFinDiaArticulo.EnableHeadersVisualStyles = false;
            this.grdDatosFinDiaArticulo.Location = new System.Drawing.Point(10, 20);
            this.grdDatosFinDiaArticulo.MultiSelect = false;
            this.grdDatosFinDiaArticulo.Name = "grdDatosFinDiaArticulo";
            this.grdDatosFinDiaArticulo.ReadOnly = true;
            this.grdDatosFinDiaArticulo.RowHeadersVisible = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AntiqueWhite;
            this.grdDatosFinDiaArticulo.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdDatosFinDiaArticulo.RowTemplate.Height = 20;
            this.grdDatosFinDiaArticulo.RowTemplate.ReadOnly = true;
            this.grdDatosFinDiaArticulo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDatosFinDiaArticulo.Size = new System.Drawing.Size(295, 69);
            this.grdDatosFinDiaArticulo.TabIndex = 13;
            //
            // grdFinDiaArticulo
            //
            this.grdFinDiaArticulo.AllowDrop = true;
            this.grdFinDiaArticulo.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdFinDiaArticulo.Location = new System.Drawing.Point(19, 50);
            this.grdFinDiaArticulo.LookAndFeel.SkinName = "Black";
            this.grdFinDiaArticulo.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdFinDiaArticulo.MainView = this.grvFinDiaArticulo;
            this.grdFinDiaArticulo.Name = "grdFinDiaArticulo";
            this.grdFinDiaArticulo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                                        this.riCampoFinDiaArticulo,
                                        this.riValorFinDiaArticulo,
                                        this.riLongitudFinDiaArticulo,
                                        this.riFormatoFinDiaArticulo});
            this.grdFinDiaArticulo.Size = new System.Drawing.Size(610, 235);
            this.grdFinDiaArticulo.TabIndex = 333;
            this.grdFinDiaArticulo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                                        this.grvFinDiaArticulo});
            this.grdFinDiaArticulo.DragOver += new System.Windows.Forms.DragEventHandler(this.grdCampo_DragOver);
            this.grdFinDiaArticulo.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdCampo_DragDrop);
            this.grvFinDiaArticulo.Appearance.Row.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvFinDiaArticulo.Appearance.Row.Options.UseFont = true;
            this.grvFinDiaArticulo.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold);
            this.grvFinDiaArticulo.Appearance.ViewCaption.Options.UseFont = true;
            this.grvFinDiaArticulo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                                        this.gcPosicionInicialFinDiaArticulo,
                                        this.gcLongitudFinDiaArticulo,
                                        this.gcCampoFinDiaArticulo,
                                        this.gcFormatoFinDiaArticulo,
                                        this.gcValorFinDiaArticulo});
            this.grvFinDiaArticulo.GridControl = this.grdFinDiaArticulo;
            this.grvFinDiaArticulo.Name = "grvFinDiaArticulo";
            this.grvFinDiaArticulo.OptionsCustomization.AllowFilter = false;
            this.grvFinDiaArticulo.OptionsCustomization.AllowSort = false;
            this.grvFinDiaArticulo.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvFinDiaArticulo.OptionsFilter.AllowFilterEditor = false;
            this.grvFinDiaArticulo.OptionsSelection.MultiSelect = true;
            this.grvFinDiaArticulo.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvFinDiaArticulo.OptionsView.ShowGroupPanel = false;
            this.grvFinDiaArticulo.ViewCaption = "FinDiaArticulo";
            this.grvFinDiaArticulo.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvCampo_FocusedRowChanged);
            this.grvFinDiaArticulo.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCampo_CellValueChanged);
            this.grvFinDiaArticulo.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCampo_CellValueChanging);
            this.grvFinDiaArticulo.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvCampo_CustomDrawCell);
            this.grvFinDiaArticulo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grvCampo_MouseMove);
            this.grvFinDiaArticulo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grvCampo_MouseDown);
            this.gcPosicionInicialFinDiaArticulo.AppearanceCell.BackColor = System.Drawing.Color.Gray;
            this.gcPosicionInicialFinDiaArticulo.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcPosicionInicialFinDiaArticulo.AppearanceCell.ForeColor = System.Drawing.Color.White;
            this.gcPosicionInicialFinDiaArticulo.AppearanceCell.Options.UseBackColor = true;
            this.gcPosicionInicialFinDiaArticulo.AppearanceCell.Options.UseFont = true;
            this.gcPosicionInicialFinDiaArticulo.AppearanceCell.Options.UseForeColor = true;
            this.gcPosicionInicialFinDiaArticulo.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcPosicionInicialFinDiaArticulo.AppearanceHeader.Options.UseFont = true;
            this.gcPosicionInicialFinDiaArticulo.AppearanceHeader.Options.UseTextOptions = true;
            this.gcPosicionInicialFinDiaArticulo.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcPosicionInicialFinDiaArticulo.Caption = "Field number";
            this.gcPosicionInicialFinDiaArticulo.FieldName = "PosicionInicial";
            this.gcPosicionInicialFinDiaArticulo.Name = "gcPosicionInicialFinDiaArticulo";
            this.gcPosicionInicialFinDiaArticulo.OptionsColumn.AllowEdit = false;
            this.gcPosicionInicialFinDiaArticulo.OptionsFilter.AllowFilter = false;
            this.gcPosicionInicialFinDiaArticulo.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcPosicionInicialFinDiaArticulo.Visible = true;
            this.gcPosicionInicialFinDiaArticulo.VisibleIndex = 0;
            this.gcPosicionInicialFinDiaArticulo.Width = 49;
            this.gcLongitudFinDiaArticulo.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcLongitudFinDiaArticulo.AppearanceCell.Options.UseFont = true;
            this.gcLongitudFinDiaArticulo.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcLongitudFinDiaArticulo.AppearanceHeader.Options.UseFont = true;
            this.gcLongitudFinDiaArticulo.AppearanceHeader.Options.UseTextOptions = true;
            this.gcLongitudFinDiaArticulo.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcLongitudFinDiaArticulo.Caption = "Lenght";
            this.gcLongitudFinDiaArticulo.ColumnEdit = this.riLongitudFinDiaArticulo;
            this.gcLongitudFinDiaArticulo.FieldName = "Longitud";
            this.gcLongitudFinDiaArticulo.Name = "gcLongitudFinDiaArticulo";
            this.gcLongitudFinDiaArticulo.OptionsFilter.AllowFilter = false;
            this.gcLongitudFinDiaArticulo.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcLongitudFinDiaArticulo.Visible = true;
            this.gcLongitudFinDiaArticulo.VisibleIndex = 3;
            this.gcLongitudFinDiaArticulo.Width = 58;
            this.riLongitudFinDiaArticulo.AutoHeight = false;
            this.riLongitudFinDiaArticulo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riLongitudFinDiaArticulo.Mask.EditMask = "n0";
            this.riLongitudFinDiaArticulo.Name = "riLongitudFinDiaArticulo";
            this.riLongitudFinDiaArticulo.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riLongitud_EditValueChanging);
            this.gcCampoFinDiaArticulo.AppearanceCell.BackColor = System.Drawing.Color.Thistle;
            this.gcCampoFinDiaArticulo.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcCampoFinDiaArticulo.AppearanceCell.Options.UseBackColor = true;
            this.gcCampoFinDiaArticulo.AppearanceCell.Options.UseFont = true;
            this.gcCampoFinDiaArticulo.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcCampoFinDiaArticulo.AppearanceHeader.Options.UseFont = true;
            this.gcCampoFinDiaArticulo.AppearanceHeader.Options.UseTextOptions = true;
            this.gcCampoFinDiaArticulo.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcCampoFinDiaArticulo.Caption = "Field";
            this.gcCampoFinDiaArticulo.ColumnEdit = this.riCampoFinDiaArticulo;
            this.gcCampoFinDiaArticulo.FieldName = "CampoTraducido";
            this.gcCampoFinDiaArticulo.Name = "gcCampoFinDiaArticulo";
            this.gcCampoFinDiaArticulo.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gcCampoFinDiaArticulo.Visible = true;
            this.gcCampoFinDiaArticulo.VisibleIndex = 1;
            this.gcCampoFinDiaArticulo.Width = 179;
            this.riCampoFinDiaArticulo.Appearance.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riCampoFinDiaArticulo.Appearance.Options.UseFont = true;
            this.riCampoFinDiaArticulo.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riCampoFinDiaArticulo.AppearanceDropDown.Options.UseFont = true;
            this.riCampoFinDiaArticulo.AutoHeight = false;
            this.riCampoFinDiaArticulo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riCampoFinDiaArticulo.Name = "riCampoFinDiaArticulo";
            this.riCampoFinDiaArticulo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.gcFormatoFinDiaArticulo.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcFormatoFinDiaArticulo.AppearanceCell.Options.UseFont = true;
            this.gcFormatoFinDiaArticulo.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcFormatoFinDiaArticulo.AppearanceHeader.Options.UseFont = true;
            this.gcFormatoFinDiaArticulo.AppearanceHeader.Options.UseTextOptions = true;
            this.gcFormatoFinDiaArticulo.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcFormatoFinDiaArticulo.Caption = "Format";
            this.gcFormatoFinDiaArticulo.ColumnEdit = this.riFormatoFinDiaArticulo;
            this.gcFormatoFinDiaArticulo.FieldName = "NombreFormato";
            this.gcFormatoFinDiaArticulo.Name = "gcFormatoFinDiaArticulo";
            this.gcFormatoFinDiaArticulo.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gcFormatoFinDiaArticulo.Visible = true;
            this.gcFormatoFinDiaArticulo.VisibleIndex = 2;
            this.gcFormatoFinDiaArticulo.Width = 135;
            this.riFormatoFinDiaArticulo.Appearance.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riFormatoFinDiaArticulo.Appearance.Options.UseFont = true;
            this.riFormatoFinDiaArticulo.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riFormatoFinDiaArticulo.AppearanceDropDown.Options.UseFont = true;
            this.riFormatoFinDiaArticulo.AutoHeight = false;
            this.riFormatoFinDiaArticulo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riFormatoFinDiaArticulo.Name = "riFormatoFinDiaArticulo";
            this.riFormatoFinDiaArticulo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.gcValorFinDiaArticulo.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorFinDiaArticulo.AppearanceCell.ForeColor = System.Drawing.Color.Goldenrod;
            this.gcValorFinDiaArticulo.AppearanceCell.Options.UseFont = true;
            this.gcValorFinDiaArticulo.AppearanceCell.Options.UseForeColor = true;
            this.gcValorFinDiaArticulo.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValorFinDiaArticulo.AppearanceHeader.Options.UseFont = true;
            this.gcValorFinDiaArticulo.AppearanceHeader.Options.UseTextOptions = true;
            this.gcValorFinDiaArticulo.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcValorFinDiaArticulo.Caption = "Value";
            this.gcValorFinDiaArticulo.ColumnEdit = this.riValorFinDiaArticulo;
            this.gcValorFinDiaArticulo.FieldName = "Valor";
            this.gcValorFinDiaArticulo.Name = "gcValorFinDiaArticulo";
            this.gcValorFinDiaArticulo.Visible = true;
            this.gcValorFinDiaArticulo.VisibleIndex = 4;
            this.gcValorFinDiaArticulo.Width = 168;
            this.riValorFinDiaArticulo.Appearance.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.riValorFinDiaArticulo.Appearance.Options.UseFont = true;
            this.riValorFinDiaArticulo.AutoHeight = false;
            this.riValorFinDiaArticulo.Name = "riValorFinDiaArticulo";
            this.riValorFinDiaArticulo.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riValor_EditValueChanging);
            //
            //tabRegistros
            //
            this.tabRegistros.BackColor = System.Drawing.Color.LightGray;
            this.tabRegistros.Controls.Add(this.lblFormatoRegistro);
            this.tabRegistros.Controls.Add(this.cboRegistros);
            this.tabRegistros.Location = new System.Drawing.Point(4, 31);
            this.tabRegistros.Name = "tabRegistros";
            this.tabRegistros.Size = new System.Drawing.Size(957, 295);
            this.tabRegistros.TabIndex = 5;
            this.tabRegistros.Text = "Registros";
            //
            //lblFormatoRegistro
            //
            this.lblFormatoRegistro.AutoSize = true;
            this.lblFormatoRegistro.Location = new System.Drawing.Point(26, 22);
            this.lblFormatoRegistro.Name = "lblFormatoRegistro";
            this.lblFormatoRegistro.Size = new System.Drawing.Size(201, 22);
            this.lblFormatoRegistro.TabIndex = 1;
            this.lblFormatoRegistro.Text = "Formato de registro:";
            //
            //cboRegistros
            //
            this.cboRegistros.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRegistros.FormattingEnabled = true;
            this.cboRegistros.Location = new System.Drawing.Point(413, 14);
            this.cboRegistros.Name = "cboRegistros";
            this.cboRegistros.Size = new System.Drawing.Size(254, 30);
            this.cboRegistros.TabIndex = 0;
            this.cboRegistros.SelectedIndexChanged += new System.EventHandler(this.cboRegistros_SelectedIndexChanged);
            //
            //imageList1
            //
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "TIENDA2_24x24-32.png");
            this.imageList1.Images.SetKeyName(1, "BALANZA GIRADA_24x24-32.png");
            this.imageList1.Images.SetKeyName(2, "cabecera.PNG");
            //
            //tabAcumuladoArticuloVenta
            //
            this.tabAcumuladoArticuloVenta.BackColor = System.Drawing.Color.LightGray;
            this.tabAcumuladoArticuloVenta.Controls.Add(this.gbTransformacionesFinDiaArticuloVenta);
            this.tabAcumuladoArticuloVenta.Controls.Add(this.btnBajaCampoFinDiaArticuloVenta);
            this.tabAcumuladoArticuloVenta.Controls.Add(this.btnAltaCampoFinDiaArticuloVenta);
            this.tabAcumuladoArticuloVenta.Controls.Add(this.gLetrasSustitutivasFinDiaArticuloVentas);
            this.tabAcumuladoArticuloVenta.Controls.Add(this.grdFinDiaArticuloVenta);
            this.tabAcumuladoArticuloVenta.Location = new System.Drawing.Point(4, 31);
            this.tabAcumuladoArticuloVenta.Name = "tabAcumuladoArticuloVenta";
            this.tabAcumuladoArticuloVenta.Size = new System.Drawing.Size(957, 295);
            this.tabAcumuladoArticuloVenta.TabIndex = 6;
            this.tabAcumuladoArticuloVenta.Text = "Sum artículo venta";
            this.gbTransformacionesFinDiaArticuloVenta.BackColor = System.Drawing.Color.LightGray;
            this.gbTransformacionesFinDiaArticuloVenta.Controls.Add(this.grdDatosTransformFinDiaArticuloVenta);
            this.gbTransformacionesFinDiaArticuloVenta.Controls.Add(this.btnBajaCampoTransformFinDiaArticuloVenta);
            this.gbTransformacionesFinDiaArticuloVenta.Controls.Add(this.btnAltaCampoTransformFinDiaArticuloVenta);
            this.gbTransformacionesFinDiaArticuloVenta.Controls.Add(this.lblCampoTransformFinDiaArticuloVenta);
            this.gbTransformacionesFinDiaArticuloVenta.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbTransformacionesFinDiaArticuloVenta.Location = new System.Drawing.Point(640, 35);
            this.gbTransformacionesFinDiaArticuloVenta.Name = "gbTransformacionesFinDiaArticuloVenta";
            this.gbTransformacionesFinDiaArticuloVenta.Size = new System.Drawing.Size(311, 155);
            this.gbTransformacionesFinDiaArticuloVenta.TabIndex = 340;
            this.gbTransformacionesFinDiaArticuloVenta.TabStop = false;
            this.gbTransformacionesFinDiaArticuloVenta.Tag = "";
            this.gbTransformacionesFinDiaArticuloVenta.Text = "Transformations";
            this.grdDatosTransformFinDiaArticuloVenta.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.grdDatosTransformFinDiaArticuloVenta.Location = new System.Drawing.Point(10, 58);
            this.grdDatosTransformFinDiaArticuloVenta.LookAndFeel.SkinName = "Black";
            this.grdDatosTransformFinDiaArticuloVenta.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdDatosTransformFinDiaArticuloVenta.MainView = this.grvDatosTransformFinDiaArticuloVentas;
            this.grdDatosTransformFinDiaArticuloVenta.Name = "grdDatosTransformFinDiaArticuloVenta";
            this.grdDatosTransformFinDiaArticuloVenta.Size = new System.Drawing.Size(295, 91);
            this.grdDatosTransformFinDiaArticuloVenta.TabIndex = 278;
            this.grdDatosTransformFinDiaArticuloVenta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                                        this.grvDatosTransformFinDiaArticuloVentas});
            this.grvDatosTransformFinDiaArticuloVentas.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatosTransformFinDiaArticuloVentas.Appearance.HeaderPanel.Options.UseFont = true;
            this.grvDatosTransformFinDiaArticuloVentas.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatosTransformFinDiaArticuloVentas.Appearance.ViewCaption.Options.UseFont = true;
            this.grvDatosTransformFinDiaArticuloVentas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                                        this.gridColumn9,
                                        this.gcValorOriginalFinDiaArticuloVenta,
                                        this.gcValorTransformadoFinDiaArticuloVenta});
            this.grvDatosTransformFinDiaArticuloVentas.GridControl = this.grdDatosTransformFinDiaArticuloVenta;
            this.grvDatosTransformFinDiaArticuloVentas.Name = "grvDatosTransformFinDiaArticuloVentas";
            this.grvDatosTransformFinDiaArticuloVentas.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvDatosTransformFinDiaArticuloVentas.OptionsFilter.AllowFilterEditor = false;
        }
    }
}

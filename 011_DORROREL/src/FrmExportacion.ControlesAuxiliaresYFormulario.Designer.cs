using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Utils;
using System.Data.OleDb;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DORROREL;
using System.Security.Permissions;
using DevExpress.XtraEditors;

namespace DORROREL
{
    public partial class FrmExportacion : FrmBase
    {
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExportacion));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1.RowTemplate.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(295, 69);
            this.dataGridView1.TabIndex = 13;
            this.gridControl3.AllowDrop = true;
            this.gridControl3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridControl3.Location = new System.Drawing.Point(19, 50);
            this.gridControl3.LookAndFeel.SkinName = "Black";
            this.gridControl3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl3.MainView = this.gridView5;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox4,
            this.repositoryItemTextEdit7,
            this.repositoryItemSpinEdit1,
            this.repositoryItemComboBox5});
            this.gridControl3.Size = new System.Drawing.Size(610, 235);
            this.gridControl3.TabIndex = 333;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView5});
            this.gridView5.Appearance.Row.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView5.Appearance.Row.Options.UseFont = true;
            this.gridView5.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.gridView5.Appearance.ViewCaption.Options.UseFont = true;
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8});
            this.gridView5.GridControl = this.gridControl3;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsCustomization.AllowFilter = false;
            this.gridView5.OptionsCustomization.AllowSort = false;
            this.gridView5.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView5.OptionsFilter.AllowFilterEditor = false;
            this.gridView5.OptionsSelection.MultiSelect = true;
            this.gridView5.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            this.gridView5.ViewCaption = "FinDiaArticulo";
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.BackColor = System.Drawing.Color.Gray;
            this.gridColumn4.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn4.AppearanceCell.ForeColor = System.Drawing.Color.White;
            this.gridColumn4.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn4.AppearanceCell.Options.UseFont = true;
            this.gridColumn4.AppearanceCell.Options.UseForeColor = true;
            this.gridColumn4.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn4.AppearanceHeader.Options.UseFont = true;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gridColumn4.Caption = "Field number";
            this.gridColumn4.FieldName = "PosicionInicial";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsFilter.AllowFilter = false;
            this.gridColumn4.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 49;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn5.AppearanceCell.Options.UseFont = true;
            this.gridColumn5.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn5.AppearanceHeader.Options.UseFont = true;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gridColumn5.Caption = "Lenght";
            this.gridColumn5.ColumnEdit = this.repositoryItemSpinEdit1;
            this.gridColumn5.FieldName = "Longitud";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsFilter.AllowFilter = false;
            this.gridColumn5.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 58;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Mask.EditMask = "n0";
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.BackColor = System.Drawing.Color.Thistle;
            this.gridColumn6.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn6.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn6.AppearanceCell.Options.UseFont = true;
            this.gridColumn6.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn6.AppearanceHeader.Options.UseFont = true;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gridColumn6.Caption = "Field";
            this.gridColumn6.ColumnEdit = this.repositoryItemComboBox4;
            this.gridColumn6.FieldName = "CampoTraducido";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn6.Width = 179;
            // 
            // repositoryItemComboBox4
            // 
            this.repositoryItemComboBox4.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemComboBox4.Appearance.Options.UseFont = true;
            this.repositoryItemComboBox4.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemComboBox4.AppearanceDropDown.Options.UseFont = true;
            this.repositoryItemComboBox4.AutoHeight = false;
            this.repositoryItemComboBox4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox4.Name = "repositoryItemComboBox4";
            this.repositoryItemComboBox4.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn7.AppearanceCell.Options.UseFont = true;
            this.gridColumn7.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn7.AppearanceHeader.Options.UseFont = true;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gridColumn7.Caption = "Format";
            this.gridColumn7.ColumnEdit = this.repositoryItemComboBox5;
            this.gridColumn7.FieldName = "NombreFormato";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 2;
            this.gridColumn7.Width = 135;
            // 
            // repositoryItemComboBox5
            // 
            this.repositoryItemComboBox5.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemComboBox5.Appearance.Options.UseFont = true;
            this.repositoryItemComboBox5.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemComboBox5.AppearanceDropDown.Options.UseFont = true;
            this.repositoryItemComboBox5.AutoHeight = false;
            this.repositoryItemComboBox5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox5.Name = "repositoryItemComboBox5";
            this.repositoryItemComboBox5.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn8.AppearanceCell.ForeColor = System.Drawing.Color.Goldenrod;
            this.gridColumn8.AppearanceCell.Options.UseFont = true;
            this.gridColumn8.AppearanceCell.Options.UseForeColor = true;
            this.gridColumn8.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn8.AppearanceHeader.Options.UseFont = true;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gridColumn8.Caption = "Value";
            this.gridColumn8.ColumnEdit = this.repositoryItemTextEdit7;
            this.gridColumn8.FieldName = "Valor";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 4;
            this.gridColumn8.Width = 168;
            // 
            // repositoryItemTextEdit7
            // 
            this.repositoryItemTextEdit7.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemTextEdit7.Appearance.Options.UseFont = true;
            this.repositoryItemTextEdit7.AutoHeight = false;
            this.repositoryItemTextEdit7.Name = "repositoryItemTextEdit7";
            // 
            // gridControl4
            // 
            this.gridControl4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridControl4.Location = new System.Drawing.Point(10, 58);
            this.gridControl4.LookAndFeel.SkinName = "Black";
            this.gridControl4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl4.MainView = this.gridView7;
            this.gridControl4.Name = "gridControl4";
            this.gridControl4.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox6,
            this.repositoryItemComboBox7});
            this.gridControl4.Size = new System.Drawing.Size(295, 91);
            this.gridControl4.TabIndex = 278;
            this.gridControl4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView7});
            this.gridView7.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView7.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView7.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView7.Appearance.ViewCaption.Options.UseFont = true;
            this.gridView7.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn10,
            this.gridColumn15,
            this.gridColumn16});
            this.gridView7.GridControl = this.gridControl4;
            this.gridView7.Name = "gridView7";
            this.gridView7.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView7.OptionsFilter.AllowFilterEditor = false;
            this.gridView7.OptionsSelection.MultiSelect = true;
            this.gridView7.OptionsView.ShowDetailButtons = false;
            this.gridView7.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView7.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView7.OptionsView.ShowGroupPanel = false;
            this.gridView7.OptionsView.ShowIndicator = false;
            this.gridView7.RowHeight = 20;
            this.gridView7.ViewCaption = "Transformaciones del campo";
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn10.AppearanceCell.Options.UseFont = true;
            this.gridColumn10.Caption = "IdCampo";
            this.gridColumn10.FieldName = "IdCampo";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.AllowEdit = false;
            this.gridColumn10.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn10.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn15
            // 
            this.gridColumn15.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn15.AppearanceCell.Options.UseFont = true;
            this.gridColumn15.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn15.AppearanceHeader.Options.UseFont = true;
            this.gridColumn15.Caption = "Original value";
            this.gridColumn15.ColumnEdit = this.repositoryItemComboBox6;
            this.gridColumn15.FieldName = "ValorOriginal";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsFilter.AllowFilter = false;
            this.gridColumn15.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 0;
            this.gridColumn15.Width = 157;
            // 
            // repositoryItemComboBox6
            // 
            this.repositoryItemComboBox6.AutoHeight = false;
            this.repositoryItemComboBox6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox6.MaxLength = 20;
            this.repositoryItemComboBox6.Name = "repositoryItemComboBox6";
            // 
            // gridColumn16
            // 
            this.gridColumn16.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn16.AppearanceCell.Options.UseFont = true;
            this.gridColumn16.AppearanceHeader.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn16.AppearanceHeader.Options.UseFont = true;
            this.gridColumn16.Caption = "Transformed value";
            this.gridColumn16.ColumnEdit = this.repositoryItemComboBox7;
            this.gridColumn16.FieldName = "ValorTransformado";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsFilter.AllowFilter = false;
            this.gridColumn16.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 1;
            this.gridColumn16.Width = 143;
            // 
            // repositoryItemComboBox7
            // 
            this.repositoryItemComboBox7.AutoHeight = false;
            this.repositoryItemComboBox7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox7.MaxLength = 20;
            this.repositoryItemComboBox7.Name = "repositoryItemComboBox7";
            // 
            // button7
            // 
            this.button7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button7.Enabled = false;
            this.button7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button7.Image = ((System.Drawing.Image)(resources.GetObject("button7.Image")));
            this.button7.Location = new System.Drawing.Point(258, 15);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(45, 37);
            this.button7.TabIndex = 280;
            this.button7.UseVisualStyleBackColor = true;
            // 
            // button8
            // 
            this.button8.Enabled = false;
            this.button8.Image = ((System.Drawing.Image)(resources.GetObject("button8.Image")));
            this.button8.Location = new System.Drawing.Point(207, 16);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(45, 36);
            this.button8.TabIndex = 279;
            this.button8.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.DarkViolet;
            this.label3.Location = new System.Drawing.Point(6, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(222, 22);
            this.label3.TabIndex = 275;
            this.label3.Text = "Field";
            // 
            // gridView8
            // 
            this.gridView8.Appearance.Row.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView8.Appearance.Row.Options.UseFont = true;
            this.gridView8.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.gridView8.Appearance.ViewCaption.Options.UseFont = true;
            this.gridView8.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn21});
            this.gridView8.Name = "gridView8";
            this.gridView8.OptionsCustomization.AllowFilter = false;
            this.gridView8.OptionsCustomization.AllowSort = false;
            this.gridView8.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView8.OptionsFilter.AllowFilterEditor = false;
            this.gridView8.OptionsSelection.MultiSelect = true;
            this.gridView8.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView8.OptionsView.ShowGroupPanel = false;
            this.gridView8.ViewCaption = "Cabecera";
            // 
            // gridColumn17
            // 
            this.gridColumn17.AppearanceCell.BackColor = System.Drawing.Color.Gray;
            this.gridColumn17.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn17.AppearanceCell.ForeColor = System.Drawing.Color.White;
            this.gridColumn17.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn17.AppearanceCell.Options.UseFont = true;
            this.gridColumn17.AppearanceCell.Options.UseForeColor = true;
            this.gridColumn17.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn17.AppearanceHeader.Options.UseFont = true;
            this.gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn17.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gridColumn17.Caption = "Field number";
            this.gridColumn17.FieldName = "PosicionInicial";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.AllowEdit = false;
            this.gridColumn17.OptionsFilter.AllowFilter = false;
            this.gridColumn17.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 0;
            this.gridColumn17.Width = 49;
            // 
            // gridColumn18
            // 
            this.gridColumn18.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn18.AppearanceCell.Options.UseFont = true;
            this.gridColumn18.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn18.AppearanceHeader.Options.UseFont = true;
            this.gridColumn18.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn18.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gridColumn18.Caption = "Lenght";
            this.gridColumn18.ColumnEdit = this.repositoryItemSpinEdit2;
            this.gridColumn18.FieldName = "Longitud";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.OptionsFilter.AllowFilter = false;
            this.gridColumn18.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 3;
            this.gridColumn18.Width = 58;
            // 
            // repositoryItemSpinEdit2
            // 
            this.repositoryItemSpinEdit2.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemSpinEdit2.Appearance.Options.UseFont = true;
            this.repositoryItemSpinEdit2.AutoHeight = false;
            this.repositoryItemSpinEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit2.Mask.EditMask = "n0";
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            // 
            // gridColumn19
            // 
            this.gridColumn19.AppearanceCell.BackColor = System.Drawing.Color.Thistle;
            this.gridColumn19.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn19.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn19.AppearanceCell.Options.UseFont = true;
            this.gridColumn19.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn19.AppearanceHeader.Options.UseFont = true;
            this.gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn19.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gridColumn19.Caption = "Field";
            this.gridColumn19.ColumnEdit = this.repositoryItemComboBox8;
            this.gridColumn19.FieldName = "CampoTraducido";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 1;
            this.gridColumn19.Width = 179;
            // 
            // repositoryItemComboBox8
            // 
            this.repositoryItemComboBox8.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemComboBox8.Appearance.Options.UseFont = true;
            this.repositoryItemComboBox8.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemComboBox8.AppearanceDropDown.Options.UseFont = true;
            this.repositoryItemComboBox8.AutoHeight = false;
            this.repositoryItemComboBox8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox8.Name = "repositoryItemComboBox8";
            this.repositoryItemComboBox8.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn20
            // 
            this.gridColumn20.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn20.AppearanceCell.Options.UseFont = true;
            this.gridColumn20.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn20.AppearanceHeader.Options.UseFont = true;
            this.gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gridColumn20.Caption = "Format";
            this.gridColumn20.ColumnEdit = this.repositoryItemComboBox9;
            this.gridColumn20.FieldName = "NombreFormato";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 2;
            this.gridColumn20.Width = 135;
            // 
            // repositoryItemComboBox9
            // 
            this.repositoryItemComboBox9.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemComboBox9.Appearance.Options.UseFont = true;
            this.repositoryItemComboBox9.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemComboBox9.AppearanceDropDown.Options.UseFont = true;
            this.repositoryItemComboBox9.AutoHeight = false;
            this.repositoryItemComboBox9.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox9.Name = "repositoryItemComboBox9";
            this.repositoryItemComboBox9.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn21
            // 
            this.gridColumn21.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn21.AppearanceCell.ForeColor = System.Drawing.Color.Goldenrod;
            this.gridColumn21.AppearanceCell.Options.UseFont = true;
            this.gridColumn21.AppearanceCell.Options.UseForeColor = true;
            this.gridColumn21.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn21.AppearanceHeader.Options.UseFont = true;
            this.gridColumn21.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn21.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gridColumn21.Caption = "Value";
            this.gridColumn21.ColumnEdit = this.repositoryItemTextEdit8;
            this.gridColumn21.FieldName = "Valor";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 4;
            this.gridColumn21.Width = 168;
            // 
            // repositoryItemTextEdit8
            // 
            this.repositoryItemTextEdit8.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemTextEdit8.Appearance.Options.UseFont = true;
            this.repositoryItemTextEdit8.AutoHeight = false;
            this.repositoryItemTextEdit8.Name = "repositoryItemTextEdit8";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView2.BackgroundColor = System.Drawing.Color.LightGray;
            this.dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.EnableHeadersVisualStyles = false;
            this.dataGridView2.Location = new System.Drawing.Point(10, 20);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.AntiqueWhite;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            this.dataGridView2.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView2.RowTemplate.Height = 20;
            this.dataGridView2.RowTemplate.ReadOnly = true;
            this.dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(295, 69);
            this.dataGridView2.TabIndex = 13;
            // 
            // FrmExportacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1022, 766);
            this.Name = "FrmExportacion";
            this.panelForm.ResumeLayout(false);
            this.panelForm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.panelOperacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginFinDiaArticuloVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformComboFinDiaArticuloVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformadoCombo)).EndInit();
            this.btnAltaCampoFinDiaArticuloVentas.ResumeLayout(false);
            this.tabCabecera.ResumeLayout(false);
            this.tabCabecera.PerformLayout();
            this.gbTransformacionesCabecera.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformCabecera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformCabecera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginComboCabecera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformComboCabecera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCabecera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvCabecera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValor)).EndInit();
            this.gLetrasSustitutivasCabecera.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosCabecera)).EndInit();
            this.gTransformaciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            this.tabLine.ResumeLayout(false);
            this.gbTransformacionesLinea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginComboLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformComboLinea)).EndInit();
            this.gLetrasSustitutivasLinea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitudLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampoLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormatoLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValorLinea)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            this.tabFormaPago.ResumeLayout(false);
            this.gbTransformacionesFormaPago.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformFormaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformFormaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginComboFormaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformComboFormaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFormaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvFormaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitudFormaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampoFormaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormatoFormaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValorFormaPago)).EndInit();
            this.gLetrasSustitutivasFormaPago.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosFormaPago)).EndInit();
            this.tabAcumuladoTotal.ResumeLayout(false);
            this.gbTransformacionesFinDia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformFinDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformFinDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginComboFinDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformComboFinDia)).EndInit();
            this.gLetrasSustitutivasFinDia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosFinDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFinDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvFinDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitudFinDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampoFinDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormatoFinDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValorFinDia)).EndInit();
            this.tabAcumuladoArticulo.ResumeLayout(false);
            this.gbTransformacionesFinDiaArticulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformFinDiaArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformFinDiaArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginComboFinDiaArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformComboFinDiaArticulo)).EndInit();
            this.gLetrasSustitutivasFinDiaArticulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosFinDiaArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFinDiaArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvFinDiaArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitudFinDiaArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampoFinDiaArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormatoFinDiaArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValorFinDiaArticulo)).EndInit();
            this.tabRegistros.ResumeLayout(false);
            this.tabRegistros.PerformLayout();
            this.tabAcumuladoArticuloVenta.ResumeLayout(false);
            this.gbTransformacionesFinDiaArticuloVenta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformFinDiaArticuloVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformFinDiaArticuloVentas)).EndInit();
            this.gLetrasSustitutivasFinDiaArticuloVentas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosFinDiaArticuloVentas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFinDiaArticuloVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvFinDiaArticuloVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitudFinDiaArticuloVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampoFinDiaArticuloVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormatoFinDiaArticuloVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValorFinDiaArticuloVenta)).EndInit();
            this.pnlCampos.ResumeLayout(false);
            this.gbRepresentacion.ResumeLayout(false);
            this.tabExport.ResumeLayout(false);
            this.tabFichero.ResumeLayout(false);
            this.tabFichero.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seNumeroConsecutivo.Properties)).EndInit();
            this.gbFichero.ResumeLayout(false);
            this.gbTransformacionesNombre.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginComboNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformComboNombre)).EndInit();
            this.gbRepresentacionFichero.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdExtension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvExtension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitudExtension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampoExtension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormatoExtension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValorExtension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitudNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampoNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormatoNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValorNombre)).EndInit();
            this.gLetrasSustitutivas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
            this.tabCampos.ResumeLayout(false);
            this.tabFicheroBL0.ResumeLayout(false);
            this.tabFicheroBL0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdInfoEstructuraBL0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvInfoEstructuraBL0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInfoNombreFichero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvInfoNombreFichero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.tabFicheroBV.ResumeLayout(false);
            this.tabFicheroBV.PerformLayout();
            this.tabTrazabilidad.ResumeLayout(false);
            this.gbTransformacionesTrazabilidad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTransformTrazabilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatosTransformTrazabilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorOriginComboTrazabilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritValorTransformComboTrazabilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTrazabilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvTrazabilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLongitudTrazabilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCampoTrazabilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFormatoTrazabilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riValorTrazabilidad)).EndInit();
            this.gLetrasSustitutivasTrazabilidad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatosTrazabilidad)).EndInit();
            this.gbRepresentacionTrazabilidad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxRedBalanza)).EndInit();
            ((System.Windows.Forms.Control)(this.gbxRedBalanza)).ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

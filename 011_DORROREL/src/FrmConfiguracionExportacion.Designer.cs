namespace DORROREL
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraLayout;

    public partial class FrmConfiguracionExportacion : DORROREL.FrmBasicoSimple
    {
        private IContainer components;
        protected Button btnAceptar;
        private GridControl grdDatos;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDatos;
        private GridColumn gcIndice;
        private GridColumn gcHora;
        private RepositoryItemTimeEdit riHora;
        private RadioButton optExportacionContinua;
        private RadioButton optExportacion;
        private GarbeLor.OtherControls.Grouper gbGeneral;
        private Label lblExportacion;
        private CheckBox chkComunicarBalSel;
        private CheckBox chkFinDia;
        private DateTimePicker dtpHoraFinDia;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfiguracionExportacion));
            this.grdDatos = new DevExpress.XtraGrid.GridControl();
            this.grvDatos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcIndice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcHora = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riHora = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.optExportacionContinua = new System.Windows.Forms.RadioButton();
            this.optExportacion = new System.Windows.Forms.RadioButton();
            this.gbGeneral = new GarbeLor.OtherControls.Grouper();
            this.lblExportacion = new System.Windows.Forms.Label();
            this.chkComunicarBalSel = new System.Windows.Forms.CheckBox();
            this.chkFinDia = new System.Windows.Forms.CheckBox();
            this.dtpHoraFinDia = new System.Windows.Forms.DateTimePicker();
            this.panelForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riHora)).BeginInit();
            this.gbGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelForm
            // 
            this.panelForm.Controls.Add(this.dtpHoraFinDia);
            this.panelForm.Controls.Add(this.chkFinDia);
            this.panelForm.Controls.Add(this.chkComunicarBalSel);
            this.panelForm.Controls.Add(this.gbGeneral);
            this.panelForm.Controls.Add(this.btnAceptar);
            this.panelForm.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.panelForm.Location = new System.Drawing.Point(0, 46);
            this.panelForm.Size = new System.Drawing.Size(743, 486);
            this.panelForm.Controls.SetChildIndex(this.btnClose, 0);
            this.panelForm.Controls.SetChildIndex(this.btnAceptar, 0);
            this.panelForm.Controls.SetChildIndex(this.gbGeneral, 0);
            this.panelForm.Controls.SetChildIndex(this.chkComunicarBalSel, 0);
            this.panelForm.Controls.SetChildIndex(this.chkFinDia, 0);
            this.panelForm.Controls.SetChildIndex(this.dtpHoraFinDia, 0);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(690, 434);
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(743, 46);
            // 
            // grdDatos
            // 
            this.grdDatos.AllowDrop = true;
            this.grdDatos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            gridLevelNode1.RelationName = "Level1";
            this.grdDatos.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdDatos.Location = new System.Drawing.Point(104, 116);
            this.grdDatos.LookAndFeel.SkinName = "Black";
            this.grdDatos.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdDatos.MainView = this.grvDatos;
            this.grdDatos.Name = "grdDatos";
            this.grdDatos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riHora});
            this.grdDatos.Size = new System.Drawing.Size(416, 130);
            this.grdDatos.TabIndex = 322;
            this.grdDatos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatos});
            // 
            // grvDatos
            // 
            this.grvDatos.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.grvDatos.Appearance.ViewCaption.Options.UseFont = true;
            this.grvDatos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcIndice,
            this.gcHora});
            this.grvDatos.GridControl = this.grdDatos;
            this.grvDatos.Name = "grvDatos";
            this.grvDatos.OptionsCustomization.AllowFilter = false;
            this.grvDatos.OptionsCustomization.AllowSort = false;
            this.grvDatos.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvDatos.OptionsFilter.AllowFilterEditor = false;
            this.grvDatos.OptionsSelection.MultiSelect = true;
            this.grvDatos.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvDatos.OptionsView.ShowGroupPanel = false;
            this.grvDatos.ViewCaption = "Times";
            this.grvDatos.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvDatos_CellValueChanging);
            // 
            // gcIndice
            // 
            this.gcIndice.AppearanceCell.BackColor = System.Drawing.Color.Gray;
            this.gcIndice.AppearanceCell.ForeColor = System.Drawing.Color.White;
            this.gcIndice.AppearanceCell.Options.UseBackColor = true;
            this.gcIndice.AppearanceCell.Options.UseForeColor = true;
            this.gcIndice.AppearanceHeader.Options.UseTextOptions = true;
            this.gcIndice.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcIndice.Caption = "Code";
            this.gcIndice.FieldName = "IdParametro";
            this.gcIndice.Name = "gcIndice";
            this.gcIndice.OptionsColumn.AllowEdit = false;
            this.gcIndice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcIndice.OptionsFilter.AllowAutoFilter = false;
            this.gcIndice.OptionsFilter.AllowFilter = false;
            this.gcIndice.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcIndice.Visible = true;
            this.gcIndice.VisibleIndex = 0;
            this.gcIndice.Width = 182;
            // 
            // gcHora
            // 
            this.gcHora.AppearanceHeader.Options.UseTextOptions = true;
            this.gcHora.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcHora.Caption = "Time";
            this.gcHora.ColumnEdit = this.riHora;
            this.gcHora.FieldName = "Hora";
            this.gcHora.Name = "gcHora";
            this.gcHora.Visible = true;
            this.gcHora.VisibleIndex = 1;
            this.gcHora.Width = 207;
            // 
            // riHora
            // 
            this.riHora.AutoHeight = false;
            this.riHora.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riHora.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.riHora.EditFormat.FormatString = "HH:mm";
            this.riHora.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.riHora.Mask.EditMask = "HH:mm";
            this.riHora.Name = "riHora";
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAceptar.BackgroundImage")));
            this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Image = ((System.Drawing.Image)(resources.GetObject("btnAceptar.Image")));
            this.btnAceptar.Location = new System.Drawing.Point(644, 434);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(40, 40);
            this.btnAceptar.TabIndex = 230;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // optExportacionContinua
            // 
            this.optExportacionContinua.AutoSize = true;
            this.optExportacionContinua.Location = new System.Drawing.Point(23, 37);
            this.optExportacionContinua.Name = "optExportacionContinua";
            this.optExportacionContinua.Size = new System.Drawing.Size(244, 28);
            this.optExportacionContinua.TabIndex = 324;
            this.optExportacionContinua.Text = "Exportación continua";
            this.optExportacionContinua.UseVisualStyleBackColor = true;
            this.optExportacionContinua.CheckedChanged += new System.EventHandler(this.optExportacionContinua_CheckedChanged);
            // 
            // optExportacion
            // 
            this.optExportacion.AutoSize = true;
            this.optExportacion.Checked = true;
            this.optExportacion.Location = new System.Drawing.Point(23, 71);
            this.optExportacion.Name = "optExportacion";
            this.optExportacion.Size = new System.Drawing.Size(150, 28);
            this.optExportacion.TabIndex = 323;
            this.optExportacion.TabStop = true;
            this.optExportacion.Text = "Exportación";
            this.optExportacion.UseVisualStyleBackColor = true;
            this.optExportacion.CheckedChanged += new System.EventHandler(this.optExportacion_CheckedChanged);
            // 
            // gbGeneral
            // 
            this.gbGeneral.BackgroundColor = System.Drawing.Color.Transparent;
            this.gbGeneral.BackgroundGradientColor = System.Drawing.Color.Transparent;
            this.gbGeneral.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
            this.gbGeneral.BorderColor = System.Drawing.Color.White;
            this.gbGeneral.BorderThickness = 1F;
            this.gbGeneral.Controls.Add(this.grdDatos);
            this.gbGeneral.Controls.Add(this.lblExportacion);
            this.gbGeneral.Controls.Add(this.optExportacion);
            this.gbGeneral.Controls.Add(this.optExportacionContinua);
            this.gbGeneral.CustomGroupBoxColor = System.Drawing.Color.White;
            this.gbGeneral.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.gbGeneral.GroupImage = null;
            this.gbGeneral.GroupTitle = "";
            this.gbGeneral.Location = new System.Drawing.Point(28, 25);
            this.gbGeneral.Name = "gbGeneral";
            this.gbGeneral.Padding = new System.Windows.Forms.Padding(20);
            this.gbGeneral.PaintGroupBox = false;
            this.gbGeneral.RoundCorners = 10;
            this.gbGeneral.ShadowColor = System.Drawing.Color.DarkGray;
            this.gbGeneral.ShadowControl = false;
            this.gbGeneral.ShadowThickness = 3;
            this.gbGeneral.Size = new System.Drawing.Size(702, 259);
            this.gbGeneral.TabIndex = 325;
            // 
            // lblExportacion
            // 
            this.lblExportacion.AutoSize = true;
            this.lblExportacion.BackColor = System.Drawing.Color.LightGray;
            this.lblExportacion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExportacion.ForeColor = System.Drawing.Color.Blue;
            this.lblExportacion.Location = new System.Drawing.Point(19, 0);
            this.lblExportacion.Name = "lblExportacion";
            this.lblExportacion.Size = new System.Drawing.Size(297, 24);
            this.lblExportacion.TabIndex = 325;
            this.lblExportacion.Text = "Activación de la exportación";
            // 
            // chkComunicarBalSel
            // 
            this.chkComunicarBalSel.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkComunicarBalSel.Location = new System.Drawing.Point(51, 300);
            this.chkComunicarBalSel.Name = "chkComunicarBalSel";
            this.chkComunicarBalSel.Size = new System.Drawing.Size(679, 65);
            this.chkComunicarBalSel.TabIndex = 326;
            this.chkComunicarBalSel.Text = "Comunicar exportación con balanzas seleccionadas en DFS";
            this.chkComunicarBalSel.UseVisualStyleBackColor = true;
            this.chkComunicarBalSel.CheckedChanged += new System.EventHandler(this.chkComunicarBalSel_CheckedChanged);
            // 
            // chkFinDia
            // 
            this.chkFinDia.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFinDia.Location = new System.Drawing.Point(51, 371);
            this.chkFinDia.Name = "chkFinDia";
            this.chkFinDia.Size = new System.Drawing.Size(306, 27);
            this.chkFinDia.TabIndex = 327;
            this.chkFinDia.Text = "Realizar fin de día:";
            this.chkFinDia.UseVisualStyleBackColor = true;
            this.chkFinDia.CheckedChanged += new System.EventHandler(this.chkFinDia_CheckedChanged);
            // 
            // dtpHoraFinDia
            // 
            this.dtpHoraFinDia.CustomFormat = "HH:mm";
            this.dtpHoraFinDia.Enabled = false;
            this.dtpHoraFinDia.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpHoraFinDia.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpHoraFinDia.Location = new System.Drawing.Point(363, 368);
            this.dtpHoraFinDia.Name = "dtpHoraFinDia";
            this.dtpHoraFinDia.ShowUpDown = true;
            this.dtpHoraFinDia.Size = new System.Drawing.Size(86, 32);
            this.dtpHoraFinDia.TabIndex = 328;
            this.dtpHoraFinDia.Value = new System.DateTime(2014, 6, 30, 23, 0, 0, 0);
            this.dtpHoraFinDia.ValueChanged += new System.EventHandler(this.dtpHoraFinDia_ValueChanged);
            // 
            // FrmConfiguracionExportacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(743, 532);
            this.Name = "FrmConfiguracionExportacion";
            this.Load += new System.EventHandler(this.FrmConfiguracionExportacion_Load);
            this.panelForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riHora)).EndInit();
            this.gbGeneral.ResumeLayout(false);
            this.gbGeneral.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}

namespace JALNENOR
{
    partial class FrmEnviarVarios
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

        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.grdDisenios = new DevExpress.XtraGrid.GridControl();
            this.grvDisenios = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcRuta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFormato = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnEliminar = new DevExpress.XtraEditors.SimpleButton();
            this.btnAniadir = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDisenios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDisenios)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Location = new System.Drawing.Point(0, 384);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(587, 6);
            this.panelControl1.TabIndex = 41;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAceptar.Image = JALNENOR.Properties.Resources.check2;
            this.btnAceptar.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnAceptar.Location = new System.Drawing.Point(12, 403);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(85, 44);
            this.btnAceptar.TabIndex = 40;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Image = JALNENOR.Properties.Resources.RibbonUserDesigner_HtmlStopLarge;
            this.btnCancelar.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnCancelar.Location = new System.Drawing.Point(490, 403);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(85, 44);
            this.btnCancelar.TabIndex = 39;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // grdDisenios
            // 
            this.grdDisenios.Location = new System.Drawing.Point(12, 63);
            this.grdDisenios.MainView = this.grvDisenios;
            this.grdDisenios.Name = "grdDisenios";
            this.grdDisenios.Size = new System.Drawing.Size(563, 315);
            this.grdDisenios.TabIndex = 42;
            this.grdDisenios.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDisenios});
            // 
            // grvDisenios
            // 
            this.grvDisenios.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcRuta,
            this.gcTipo,
            this.gcFormato});
            this.grvDisenios.GridControl = this.grdDisenios;
            this.grvDisenios.Name = "grvDisenios";
            this.grvDisenios.OptionsCustomization.AllowColumnMoving = false;
            this.grvDisenios.OptionsCustomization.AllowFilter = false;
            this.grvDisenios.OptionsCustomization.AllowGroup = false;
            this.grvDisenios.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvDisenios.OptionsDetail.AllowZoomDetail = false;
            this.grvDisenios.OptionsDetail.EnableMasterViewMode = false;
            this.grvDisenios.OptionsDetail.ShowDetailTabs = false;
            this.grvDisenios.OptionsDetail.SmartDetailExpand = false;
            this.grvDisenios.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvDisenios.OptionsFilter.AllowFilterEditor = false;
            this.grvDisenios.OptionsFilter.AllowMRUFilterList = false;
            this.grvDisenios.OptionsMenu.EnableColumnMenu = false;
            this.grvDisenios.OptionsMenu.EnableFooterMenu = false;
            this.grvDisenios.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvDisenios.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.grvDisenios.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grvDisenios.OptionsSelection.MultiSelect = true;
            this.grvDisenios.OptionsView.RowAutoHeight = true;
            this.grvDisenios.OptionsView.ShowDetailButtons = false;
            this.grvDisenios.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvDisenios.OptionsView.ShowGroupPanel = false;
            this.grvDisenios.OptionsView.ShowViewCaption = true;
            this.grvDisenios.ViewCaption = "Diseños";
            this.grvDisenios.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.grvDisenios_ValidatingEditor);
            // 
            // gcRuta
            // 
            this.gcRuta.Caption = "Ruta";
            this.gcRuta.FieldName = "Path";
            this.gcRuta.Name = "gcRuta";
            this.gcRuta.OptionsColumn.AllowEdit = false;
            this.gcRuta.Visible = true;
            this.gcRuta.VisibleIndex = 2;
            this.gcRuta.Width = 481;
            // 
            // gcTipo
            // 
            this.gcTipo.Caption = "Tipo";
            this.gcTipo.FieldName = "Tipo";
            this.gcTipo.Name = "gcTipo";
            this.gcTipo.OptionsColumn.AllowEdit = false;
            this.gcTipo.Visible = true;
            this.gcTipo.VisibleIndex = 1;
            // 
            // gcFormato
            // 
            this.gcFormato.Caption = "Formato";
            this.gcFormato.FieldName = "IdFormato";
            this.gcFormato.Name = "gcFormato";
            this.gcFormato.Visible = true;
            this.gcFormato.VisibleIndex = 0;
            this.gcFormato.Width = 61;
            // 
            // btnEliminar
            // 
            this.btnEliminar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEliminar.Image = JALNENOR.Properties.Resources.quitar_disenio;
            this.btnEliminar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnEliminar.Location = new System.Drawing.Point(490, 12);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(85, 45);
            this.btnEliminar.TabIndex = 43;
            this.btnEliminar.Text = "Quitar diseño";
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // btnAniadir
            // 
            this.btnAniadir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAniadir.Image = JALNENOR.Properties.Resources.navigate_plus;
            this.btnAniadir.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnAniadir.Location = new System.Drawing.Point(12, 12);
            this.btnAniadir.Name = "btnAniadir";
            this.btnAniadir.Size = new System.Drawing.Size(85, 45);
            this.btnAniadir.TabIndex = 44;
            this.btnAniadir.Text = "Añadir diseño";
            this.btnAniadir.Click += new System.EventHandler(this.btnAniadir_Click);
            // 
            // FrmEnviarVarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 459);
            this.ControlBox = false;
            this.Controls.Add(this.btnAniadir);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.grdDisenios);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmEnviarVarios";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmEnviarVarios";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDisenios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDisenios)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraGrid.GridControl grdDisenios;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDisenios;
        private DevExpress.XtraGrid.Columns.GridColumn gcRuta;
        private DevExpress.XtraEditors.SimpleButton btnEliminar;
        private DevExpress.XtraEditors.SimpleButton btnAniadir;
        private DevExpress.XtraGrid.Columns.GridColumn gcFormato;
        private DevExpress.XtraGrid.Columns.GridColumn gcTipo;
    }
}

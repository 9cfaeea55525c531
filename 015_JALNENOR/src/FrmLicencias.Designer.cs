namespace ColorAdvertisingDesigner
{
    partial class FrmLicencias
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.TextEdit txtLicencias;        
        private System.Windows.Forms.Label lblLicencias;
        private DevExpress.XtraGrid.Views.Grid.GridView grvEstados;
        private DevExpress.XtraGrid.Columns.GridColumn cModulo;
        private DevExpress.XtraGrid.Columns.GridColumn cEstado;
        private DevExpress.XtraGrid.Columns.GridColumn cUsos;
        private DevExpress.XtraGrid.GridControl grdEstados;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraEditors.SimpleButton btnActivarDesactivar;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider error;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Label lblIp;
        private DevExpress.XtraEditors.ComboBoxEdit cboIp;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtLicencias = new DevExpress.XtraEditors.TextEdit();
            this.lblLicencias = new System.Windows.Forms.Label();
            this.grvEstados = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cModulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cEstado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cUsos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdEstados = new DevExpress.XtraGrid.GridControl();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.btnActivarDesactivar = new DevExpress.XtraEditors.SimpleButton();
            this.error = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.cboIp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblIp = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicencias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvEstados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdEstados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboIp.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtLicencias
            // 
            this.txtLicencias.Location = new System.Drawing.Point(117, 17);
            this.txtLicencias.Name = "txtLicencias";
            this.txtLicencias.Properties.MaxLength = 26;
            this.txtLicencias.Size = new System.Drawing.Size(312, 20);
            this.txtLicencias.TabIndex = 0;
            this.txtLicencias.Tag = "LICENSE_CODE_PLACEHOLDER";
            // 
            // lblLicencias
            // 
            this.lblLicencias.AutoSize = true;
            this.lblLicencias.Location = new System.Drawing.Point(11, 20);
            this.lblLicencias.Name = "lblLicencias";
            this.lblLicencias.Size = new System.Drawing.Size(84, 13);
            this.lblLicencias.TabIndex = 4;
            this.lblLicencias.Text = "Código Licencia:";
            // 
            // grvEstados
            // 
            this.grvEstados.ActiveFilterEnabled = false;
            this.grvEstados.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvEstados.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.grvEstados.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.grvEstados.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.grvEstados.Appearance.DetailTip.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.DetailTip.Options.UseFont = true;
            this.grvEstados.Appearance.Empty.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.Empty.Options.UseFont = true;
            this.grvEstados.Appearance.EvenRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.EvenRow.Options.UseFont = true;
            this.grvEstados.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.FilterCloseButton.Options.UseFont = true;
            this.grvEstados.Appearance.FilterPanel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.FilterPanel.Options.UseFont = true;
            this.grvEstados.Appearance.FixedLine.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.FixedLine.Options.UseFont = true;
            this.grvEstados.Appearance.FocusedCell.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.FocusedCell.Options.UseFont = true;
            this.grvEstados.Appearance.FocusedRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.FocusedRow.Options.UseFont = true;
            this.grvEstados.Appearance.FooterPanel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.FooterPanel.Options.UseFont = true;
            this.grvEstados.Appearance.GroupButton.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.GroupButton.Options.UseFont = true;
            this.grvEstados.Appearance.GroupFooter.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.GroupFooter.Options.UseFont = true;
            this.grvEstados.Appearance.GroupPanel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.GroupPanel.Options.UseFont = true;
            this.grvEstados.Appearance.GroupRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.GroupRow.Options.UseFont = true;
            this.grvEstados.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvEstados.Appearance.HeaderPanel.Options.UseFont = true;
            this.grvEstados.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.HideSelectionRow.Options.UseFont = true;
            this.grvEstados.Appearance.HorzLine.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.HorzLine.Options.UseFont = true;
            this.grvEstados.Appearance.OddRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.OddRow.Options.UseFont = true;
            this.grvEstados.Appearance.Preview.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.Preview.Options.UseFont = true;
            this.grvEstados.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.grvEstados.Appearance.Row.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvEstados.Appearance.Row.Options.UseBackColor = true;
            this.grvEstados.Appearance.Row.Options.UseFont = true;
            this.grvEstados.Appearance.RowSeparator.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.RowSeparator.Options.UseFont = true;
            this.grvEstados.Appearance.SelectedRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.SelectedRow.Options.UseFont = true;
            this.grvEstados.Appearance.TopNewRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.TopNewRow.Options.UseFont = true;
            this.grvEstados.Appearance.VertLine.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.VertLine.Options.UseFont = true;
            this.grvEstados.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.ViewCaption.Options.UseFont = true;
            this.grvEstados.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.cModulo,
            this.cEstado,
            this.cUsos});
            this.grvEstados.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.grvEstados.GridControl = this.grdEstados;
            this.grvEstados.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.grvEstados.Name = "grvEstados";
            this.grvEstados.OptionsBehavior.Editable = false;
            this.grvEstados.OptionsBehavior.SmartVertScrollBar = false;
            this.grvEstados.OptionsCustomization.AllowColumnMoving = false;
            this.grvEstados.OptionsCustomization.AllowColumnResizing = false;
            this.grvEstados.OptionsCustomization.AllowFilter = false;
            this.grvEstados.OptionsCustomization.AllowGroup = false;
            this.grvEstados.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvEstados.OptionsCustomization.AllowSort = false;
            this.grvEstados.OptionsFilter.AllowColumnMRUFilterList = false;            
            this.grvEstados.OptionsFilter.AllowFilterEditor = false;
            this.grvEstados.OptionsFilter.AllowMRUFilterList = false;            
            this.grvEstados.OptionsHint.ShowCellHints = false;
            this.grvEstados.OptionsHint.ShowColumnHeaderHints = false;
            this.grvEstados.OptionsHint.ShowFooterHints = false;
            this.grvEstados.OptionsMenu.EnableColumnMenu = false;
            this.grvEstados.OptionsMenu.EnableFooterMenu = false;
            this.grvEstados.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvEstados.OptionsNavigation.AutoMoveRowFocus = false;
            this.grvEstados.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvEstados.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.grvEstados.OptionsSelection.EnableAppearanceHideSelection = false;
            this.grvEstados.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateFocusedItem;
            this.grvEstados.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvEstados.OptionsView.ShowGroupPanel = false;
            this.grvEstados.OptionsView.ShowIndicator = false;
            this.grvEstados.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.grvEstados.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.grvEstados.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grvEstados_CustomColumnDisplayText);
            this.grvEstados.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.grvEstados_RowStyle);
            // 
            // cModulo
            // 
            this.cModulo.Caption = "Modulo";
            this.cModulo.FieldName = "Modulo";
            this.cModulo.Name = "cModulo";
            this.cModulo.Visible = true;
            this.cModulo.VisibleIndex = 0;
            // 
            // cEstado
            // 
            this.cEstado.Caption = "Estado";
            this.cEstado.FieldName = "Estado";
            this.cEstado.Name = "cEstado";
            this.cEstado.Visible = true;
            this.cEstado.VisibleIndex = 1;
            // 
            // cUsos
            // 
            this.cUsos.Caption = "Usos";
            this.cUsos.FieldName = "Usos";
            this.cUsos.Name = "cUsos";
            this.cUsos.Visible = true;
            this.cUsos.VisibleIndex = 2;
            // 
            // grdEstados
            // 
            this.grdEstados.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdEstados.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdEstados.Location = new System.Drawing.Point(11, 113);
            this.grdEstados.LookAndFeel.SkinName = "Black";
            this.grdEstados.MainView = this.grvEstados;
            this.grdEstados.Name = "grdEstados";
            this.grdEstados.Size = new System.Drawing.Size(418, 87);
            this.grdEstados.TabIndex = 5;
            this.grdEstados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvEstados});
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Image = global::JALNENOR.Properties.Resources.RibbonUserDesigner_HtmlStopLarge;
            this.btnCancelar.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnCancelar.Location = new System.Drawing.Point(344, 236);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(85, 44);
            this.btnCancelar.TabIndex = 40;
            // 
            // btnActivarDesactivar
            // 
            this.btnActivarDesactivar.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivarDesactivar.Appearance.Options.UseFont = true;
            this.btnActivarDesactivar.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnActivarDesactivar.Location = new System.Drawing.Point(11, 75);
            this.btnActivarDesactivar.Name = "btnActivarDesactivar";
            this.btnActivarDesactivar.Size = new System.Drawing.Size(418, 32);
            this.btnActivarDesactivar.TabIndex = 41;
            this.btnActivarDesactivar.Text = "ACTIVAR / DESACTIVAR";
            this.btnActivarDesactivar.Click += new System.EventHandler(this.btnActivarLicencia_Click);
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)); 
            this.panelControl1.Location = new System.Drawing.Point(0, 221);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(441, 6);
            this.panelControl1.TabIndex = 42;
            // 
            // cboIp
            // 
            this.cboIp.Location = new System.Drawing.Point(117, 43);
            this.cboIp.Name = "cboIp";
            this.cboIp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboIp.Size = new System.Drawing.Size(159, 20);
            this.cboIp.TabIndex = 43;
            // 
            // lblIp
            // 
            this.lblIp.AutoSize = true;
            this.lblIp.Location = new System.Drawing.Point(11, 46);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(45, 13);
            this.lblIp.TabIndex = 44;
            this.lblIp.Text = "I.P. PC:";
            // 
            // FrmLicencias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 292);
            this.ControlBox = false;
            this.Controls.Add(this.lblIp);
            this.Controls.Add(this.cboIp);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.btnActivarDesactivar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.grdEstados);
            this.Controls.Add(this.lblLicencias);
            this.Controls.Add(this.txtLicencias);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmLicencias";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Licencias";
            
            ((System.ComponentModel.ISupportInitialize)(this.txtLicencias.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvEstados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdEstados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboIp.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

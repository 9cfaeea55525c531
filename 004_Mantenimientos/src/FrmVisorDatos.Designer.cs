namespace Mantenimientos
{
    partial class FrmVisorDatos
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVisorDatos));
            this.grdDatos = new DevExpress.XtraGrid.GridControl();
            this.grvDatos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnCerrrar = new DevExpress.XtraEditors.SimpleButton();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.lblTitulo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatos)).BeginInit();
            this.SuspendLayout();
            // 
            // grdDatos
            // 
            this.grdDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDatos.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdDatos.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdDatos.Location = new System.Drawing.Point(0, 42);
            this.grdDatos.LookAndFeel.SkinName = "Black";
            this.grdDatos.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdDatos.MainView = this.grvDatos;
            this.grdDatos.Name = "grdDatos";
            this.grdDatos.Size = new System.Drawing.Size(613, 249);
            this.grdDatos.TabIndex = 159;
            this.grdDatos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatos});
            // 
            // grvDatos
            // 
            this.grvDatos.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatos.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.grvDatos.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.grvDatos.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.grvDatos.Appearance.DetailTip.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.DetailTip.Options.UseFont = true;
            this.grvDatos.Appearance.Empty.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.Empty.Options.UseFont = true;
            this.grvDatos.Appearance.EvenRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.EvenRow.Options.UseFont = true;
            this.grvDatos.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.FilterCloseButton.Options.UseFont = true;
            this.grvDatos.Appearance.FilterPanel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.FilterPanel.Options.UseFont = true;
            this.grvDatos.Appearance.FixedLine.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.FixedLine.Options.UseFont = true;
            this.grvDatos.Appearance.FocusedCell.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.FocusedCell.Options.UseFont = true;
            this.grvDatos.Appearance.FocusedRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.FocusedRow.Options.UseFont = true;
            this.grvDatos.Appearance.FooterPanel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.FooterPanel.Options.UseFont = true;
            this.grvDatos.Appearance.GroupButton.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.GroupButton.Options.UseFont = true;
            this.grvDatos.Appearance.GroupFooter.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.GroupFooter.Options.UseFont = true;
            this.grvDatos.Appearance.GroupPanel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.GroupPanel.Options.UseFont = true;
            this.grvDatos.Appearance.GroupRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.GroupRow.Options.UseFont = true;
            this.grvDatos.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.HeaderPanel.Options.UseFont = true;
            this.grvDatos.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.HideSelectionRow.Options.UseFont = true;
            this.grvDatos.Appearance.HorzLine.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.HorzLine.Options.UseFont = true;
            this.grvDatos.Appearance.OddRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.OddRow.Options.UseFont = true;
            this.grvDatos.Appearance.Preview.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.Preview.Options.UseFont = true;
            this.grvDatos.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.grvDatos.Appearance.Row.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.Row.Options.UseBackColor = true;
            this.grvDatos.Appearance.Row.Options.UseFont = true;
            this.grvDatos.Appearance.RowSeparator.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.RowSeparator.Options.UseFont = true;
            this.grvDatos.Appearance.SelectedRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.SelectedRow.Options.UseFont = true;
            this.grvDatos.Appearance.TopNewRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.TopNewRow.Options.UseFont = true;
            this.grvDatos.Appearance.VertLine.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvDatos.Appearance.VertLine.Options.UseFont = true;
            this.grvDatos.GridControl = this.grdDatos;
            this.grvDatos.Name = "grvDatos";
            this.grvDatos.OptionsBehavior.Editable = false;
            this.grvDatos.OptionsSelection.MultiSelect = true;
            this.grvDatos.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.NeverAnimate;
            this.grvDatos.OptionsView.ShowAutoFilterRow = true;
            this.grvDatos.OptionsView.ShowGroupPanel = false;
            this.grvDatos.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grvDatos_MouseMove);
            this.grvDatos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grvDatos_MouseDown);
            this.grvDatos.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.grvDatos_RowStyle);
            // 
            // btnCerrrar
            // 
            this.btnCerrrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCerrrar.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrrar.Appearance.Options.UseFont = true;
            this.btnCerrrar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCerrrar.Image = global::Mantenimientos.Properties.Resources.delete2;
            this.btnCerrrar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnCerrrar.Location = new System.Drawing.Point(459, 296);
            this.btnCerrrar.LookAndFeel.SkinName = "Black";
            this.btnCerrrar.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnCerrrar.Name = "btnCerrrar";
            this.btnCerrrar.Size = new System.Drawing.Size(154, 42);
            this.btnCerrrar.TabIndex = 161;
            this.btnCerrrar.Click += new System.EventHandler(this.btnCerrrar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAceptar.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAceptar.Appearance.Options.UseFont = true;
            this.btnAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAceptar.Image = global::Mantenimientos.Properties.Resources.check2_32x32;
            this.btnAceptar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnAceptar.Location = new System.Drawing.Point(0, 296);
            this.btnAceptar.LookAndFeel.SkinName = "Black";
            this.btnAceptar.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(154, 42);
            this.btnAceptar.TabIndex = 162;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(613, 39);
            this.lblTitulo.TabIndex = 163;
            this.lblTitulo.Tag = "0";
            this.lblTitulo.Text = "Visor datos";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitulo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitulo_MouseMove);
            // 
            // FrmVisorDatos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(613, 338);
            this.ControlBox = false;
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCerrrar);
            this.Controls.Add(this.grdDatos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVisorDatos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmVisorDatos_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmVisorDatos_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdDatos;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDatos;
        private DevExpress.XtraEditors.SimpleButton btnCerrrar;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        protected System.Windows.Forms.Label lblTitulo;
    }
}

namespace Mantenimientos
{
    partial class frmArticuloSegmento
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Label lblTitulo;
        protected System.Windows.Forms.Button btnAceptar;
        protected System.Windows.Forms.Button bCancelar;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnBorrar;
        private Resizer.FormResizer formResizer;
        private DevExpress.XtraGrid.GridControl grdOferta;
        private DevExpress.XtraGrid.Views.Grid.GridView grvOferta;
        private DevExpress.XtraGrid.Columns.GridColumn gcCantidad;
        private DevExpress.XtraGrid.Columns.GridColumn gcPrecio;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit riCalculadoraCantidad;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit riCalculadoraPrecio;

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
            this.components = new System.ComponentModel.Container();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.bCancelar = new System.Windows.Forms.Button();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnBorrar = new System.Windows.Forms.Button();
            this.formResizer = new Resizer.FormResizer(this.components);
            this.grdOferta = new DevExpress.XtraGrid.GridControl();
            this.grvOferta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCantidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riCalculadoraCantidad = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.gcPrecio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riCalculadoraPrecio = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOferta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvOferta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCalculadoraCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCalculadoraPrecio)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(547, 46);
            this.lblTitulo.TabIndex = 57;
            this.lblTitulo.Text = "SEGMENTOS";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.BackgroundImage = global::Mantenimientos.Properties.Resources.tecla_inicio_azul;
            this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAceptar.Location = new System.Drawing.Point(451, 276);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(40, 40);
            this.btnAceptar.TabIndex = 3;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // bCancelar
            // 
            this.bCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancelar.BackgroundImage = global::Mantenimientos.Properties.Resources.RojoTecla40x40;
            this.bCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancelar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.bCancelar.Image = global::Mantenimientos.Properties.Resources.ACruzBlanca27x27;
            this.bCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bCancelar.Location = new System.Drawing.Point(497, 276);
            this.bCancelar.Name = "bCancelar";
            this.bCancelar.Size = new System.Drawing.Size(40, 40);
            this.bCancelar.TabIndex = 4;
            this.bCancelar.UseVisualStyleBackColor = true;
            this.bCancelar.Click += new System.EventHandler(this.bCancelar_Click);
            // 
            // btnNuevo
            // 
            this.btnNuevo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNuevo.Image = global::Mantenimientos.Properties.Resources.row_add_after;
            this.btnNuevo.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNuevo.Location = new System.Drawing.Point(48, 188);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(140, 63);
            this.btnNuevo.TabIndex = 0;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNuevo.UseVisualStyleBackColor = true;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnBorrar
            // 
            this.btnBorrar.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBorrar.Image = global::Mantenimientos.Properties.Resources.row_delete;
            this.btnBorrar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBorrar.Location = new System.Drawing.Point(360, 188);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(140, 63);
            this.btnBorrar.TabIndex = 2;
            this.btnBorrar.Text = "Borrar";
            this.btnBorrar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBorrar.UseVisualStyleBackColor = true;
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 7;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // grdOferta
            // 
            this.grdOferta.AllowDrop = true;
            this.grdOferta.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdOferta.Location = new System.Drawing.Point(48, 82);
            this.grdOferta.LookAndFeel.SkinName = "Black";
            this.grdOferta.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdOferta.MainView = this.grvOferta;
            this.grdOferta.Name = "grdOferta";
            this.grdOferta.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riCalculadoraCantidad,
            this.riCalculadoraPrecio});
            this.grdOferta.Size = new System.Drawing.Size(452, 90);
            this.grdOferta.TabIndex = 318;
            this.grdOferta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvOferta});
            // 
            // grvOferta
            // 
            this.grvOferta.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.grvOferta.Appearance.ViewCaption.Options.UseFont = true;
            this.grvOferta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCantidad,
            this.gcPrecio});
            this.grvOferta.GridControl = this.grdOferta;
            this.grvOferta.Name = "grvOferta";
            this.grvOferta.OptionsCustomization.AllowFilter = false;
            this.grvOferta.OptionsCustomization.AllowSort = false;
            this.grvOferta.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvOferta.OptionsFilter.AllowFilterEditor = false;
            this.grvOferta.OptionsSelection.MultiSelect = true;
            this.grvOferta.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvOferta.OptionsView.ShowGroupPanel = false;
            this.grvOferta.ViewCaption = "Nombre";
            this.grvOferta.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvOferta_CellValueChanged);
            // 
            // gcCantidad
            // 
            this.gcCantidad.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F);
            this.gcCantidad.AppearanceCell.ForeColor = System.Drawing.Color.Black;
            this.gcCantidad.AppearanceCell.Options.UseFont = true;
            this.gcCantidad.AppearanceCell.Options.UseForeColor = true;
            this.gcCantidad.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gcCantidad.AppearanceHeader.Options.UseFont = true;
            this.gcCantidad.AppearanceHeader.Options.UseTextOptions = true;
            this.gcCantidad.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcCantidad.Caption = "Cantidad";
            this.gcCantidad.ColumnEdit = this.riCalculadoraCantidad;
            this.gcCantidad.FieldName = "Cantidad";
            this.gcCantidad.Name = "gcCantidad";
            this.gcCantidad.OptionsFilter.AllowFilter = false;
            this.gcCantidad.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcCantidad.Visible = true;
            this.gcCantidad.VisibleIndex = 0;
            this.gcCantidad.Width = 208;
            // 
            // riCalculadoraCantidad
            // 
            this.riCalculadoraCantidad.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.riCalculadoraCantidad.AutoHeight = false;
            this.riCalculadoraCantidad.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riCalculadoraCantidad.Mask.UseMaskAsDisplayFormat = true;
            this.riCalculadoraCantidad.Name = "riCalculadoraCantidad";
            this.riCalculadoraCantidad.Precision = 3;
            this.riCalculadoraCantidad.ValidateOnEnterKey = true;
            // 
            // gcPrecio
            // 
            this.gcPrecio.AppearanceCell.Font = new System.Drawing.Font("Arial", 11.25F);
            this.gcPrecio.AppearanceCell.ForeColor = System.Drawing.Color.Black;
            this.gcPrecio.AppearanceCell.Options.UseFont = true;
            this.gcPrecio.AppearanceCell.Options.UseForeColor = true;
            this.gcPrecio.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.gcPrecio.AppearanceHeader.Options.UseFont = true;
            this.gcPrecio.AppearanceHeader.Options.UseTextOptions = true;
            this.gcPrecio.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.gcPrecio.Caption = "Precio";
            this.gcPrecio.ColumnEdit = this.riCalculadoraPrecio;
            this.gcPrecio.FieldName = "Precio";
            this.gcPrecio.Name = "gcPrecio";
            this.gcPrecio.OptionsFilter.AllowFilter = false;
            this.gcPrecio.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcPrecio.Visible = true;
            this.gcPrecio.VisibleIndex = 1;
            this.gcPrecio.Width = 223;
            // 
            // riCalculadoraPrecio
            // 
            this.riCalculadoraPrecio.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.riCalculadoraPrecio.AutoHeight = false;
            this.riCalculadoraPrecio.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riCalculadoraPrecio.Mask.UseMaskAsDisplayFormat = true;
            this.riCalculadoraPrecio.Name = "riCalculadoraPrecio";
            this.riCalculadoraPrecio.Precision = 3;
            this.riCalculadoraPrecio.ValidateOnEnterKey = true;
            // 
            // frmArticuloSegmento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(547, 328);
            this.ControlBox = false;
            this.Controls.Add(this.grdOferta);
            this.Controls.Add(this.btnBorrar);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.bCancelar);
            this.Controls.Add(this.lblTitulo);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmArticuloSegmento";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmPrecioPorSegmento_Load);
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOferta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvOferta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCalculadoraCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCalculadoraPrecio)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

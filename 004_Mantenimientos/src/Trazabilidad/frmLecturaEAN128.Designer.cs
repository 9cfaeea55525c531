namespace Mantenimientos.Trazabilidad
{
    partial class frmLecturaEAN128
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmLecturaEAN128));
            this.lblTitulo = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.gbxDatos = new System.Windows.Forms.GroupBox();
            this.cboClase = new System.Windows.Forms.ComboBox();
            this.picEstado = new System.Windows.Forms.PictureBox();
            this.lblEstado = new System.Windows.Forms.Label();
            this.lblLectura = new System.Windows.Forms.Label();
            this.txtLectura = new System.Windows.Forms.TextBox();
            this.btnClases = new System.Windows.Forms.Button();
            this.lblClase = new System.Windows.Forms.Label();
            this.gbxLotes = new System.Windows.Forms.GroupBox();
            this.grdLotes = new DevExpress.XtraGrid.GridControl();
            this.grvLotes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcIdLote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcNombreLote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcClase = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnLimpiarLotes = new System.Windows.Forms.Button();
            this.gbxDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEstado)).BeginInit();
            this.gbxLotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvLotes)).BeginInit();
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
            this.lblTitulo.Size = new System.Drawing.Size(646, 46);
            this.lblTitulo.TabIndex = 34;
            this.lblTitulo.Tag = "0";
            this.lblTitulo.Text = "Título";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.BackgroundImage = ((System.Drawing.Image)(componentResourceManager.GetObject("btnCancelar.BackgroundImage")));
            this.btnCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(602, 606);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(40, 40);
            this.btnCancelar.TabIndex = 35;
            this.btnCancelar.Tag = "F";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // gbxDatos
            // 
            this.gbxDatos.Controls.Add(this.cboClase);
            this.gbxDatos.Controls.Add(this.picEstado);
            this.gbxDatos.Controls.Add(this.lblEstado);
            this.gbxDatos.Controls.Add(this.lblLectura);
            this.gbxDatos.Controls.Add(this.txtLectura);
            this.gbxDatos.Controls.Add(this.btnClases);
            this.gbxDatos.Controls.Add(this.lblClase);
            this.gbxDatos.Location = new System.Drawing.Point(12, 63);
            this.gbxDatos.Name = "gbxDatos";
            this.gbxDatos.Size = new System.Drawing.Size(626, 229);
            this.gbxDatos.TabIndex = 36;
            this.gbxDatos.TabStop = false;
            // 
            // cboClase
            // 
            this.cboClase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClase.Font = new System.Drawing.Font("Arial", 15.75F);
            this.cboClase.FormattingEnabled = true;
            this.cboClase.Location = new System.Drawing.Point(210, 26);
            this.cboClase.Name = "cboClase";
            this.cboClase.Size = new System.Drawing.Size(370, 32);
            this.cboClase.TabIndex = 243;
            this.cboClase.SelectedValueChanged += new System.EventHandler(this.cboClase_SelectedValueChanged);
            // 
            // picEstado
            // 
            this.picEstado.Location = new System.Drawing.Point(169, 182);
            this.picEstado.Name = "picEstado";
            this.picEstado.Size = new System.Drawing.Size(32, 32);
            this.picEstado.TabIndex = 242;
            this.picEstado.TabStop = false;
            // 
            // lblEstado
            // 
            this.lblEstado.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstado.ForeColor = System.Drawing.Color.Blue;
            this.lblEstado.Location = new System.Drawing.Point(207, 175);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(431, 44);
            this.lblEstado.TabIndex = 241;
            this.lblEstado.Text = "ESTADO";
            this.lblEstado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLectura
            // 
            this.lblLectura.AutoEllipsis = true;
            this.lblLectura.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLectura.Location = new System.Drawing.Point(6, 68);
            this.lblLectura.Name = "lblLectura";
            this.lblLectura.Size = new System.Drawing.Size(198, 24);
            this.lblLectura.TabIndex = 240;
            this.lblLectura.Text = "Lectura:";
            // 
            // txtLectura
            // 
            this.txtLectura.Font = new System.Drawing.Font("Arial", 15.75F);
            this.txtLectura.Location = new System.Drawing.Point(210, 65);
            this.txtLectura.Multiline = true;
            this.txtLectura.Name = "txtLectura";
            this.txtLectura.Size = new System.Drawing.Size(410, 99);
            this.txtLectura.TabIndex = 239;
            this.txtLectura.TextChanged += new System.EventHandler(this.txtLectura_TextChanged);
            this.txtLectura.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLectura_KeyPress);
            // 
            // btnClases
            // 
            this.btnClases.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("btnClases.Image")));
            this.btnClases.Location = new System.Drawing.Point(586, 28);
            this.btnClases.Name = "btnClases";
            this.btnClases.Size = new System.Drawing.Size(34, 31);
            this.btnClases.TabIndex = 236;
            this.btnClases.Tag = "";
            this.btnClases.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClases.UseVisualStyleBackColor = true;
            this.btnClases.Click += new System.EventHandler(this.btnClases_Click);
            // 
            // lblClase
            // 
            this.lblClase.AutoEllipsis = true;
            this.lblClase.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClase.Location = new System.Drawing.Point(6, 29);
            this.lblClase.Name = "lblClase";
            this.lblClase.Size = new System.Drawing.Size(180, 24);
            this.lblClase.TabIndex = 237;
            this.lblClase.Text = "Clase:";
            // 
            // gbxLotes
            // 
            this.gbxLotes.Controls.Add(this.grdLotes);
            this.gbxLotes.Controls.Add(this.btnLimpiarLotes);
            this.gbxLotes.Location = new System.Drawing.Point(12, 298);
            this.gbxLotes.Name = "gbxLotes";
            this.gbxLotes.Size = new System.Drawing.Size(626, 302);
            this.gbxLotes.TabIndex = 37;
            this.gbxLotes.TabStop = false;
            // 
            // grdLotes
            // 
            this.grdLotes.Location = new System.Drawing.Point(6, 46);
            this.grdLotes.MainView = this.grvLotes;
            this.grdLotes.Name = "grdLotes";
            this.grdLotes.Size = new System.Drawing.Size(614, 250);
            this.grdLotes.TabIndex = 1;
            this.grdLotes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvLotes});
            // 
            // grvLotes
            // 
            this.grvLotes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcIdLote,
            this.gcNombreLote,
            this.gcClase});
            this.grvLotes.GridControl = this.grdLotes;
            this.grvLotes.Name = "grvLotes";
            this.grvLotes.OptionsBehavior.Editable = false;
            this.grvLotes.OptionsCustomization.AllowColumnMoving = false;
            this.grvLotes.OptionsCustomization.AllowFilter = false;
            this.grvLotes.OptionsCustomization.AllowGroup = false;
            this.grvLotes.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvLotes.OptionsDetail.AllowZoomDetail = false;
            this.grvLotes.OptionsDetail.EnableMasterViewMode = false;
            this.grvLotes.OptionsDetail.ShowDetailTabs = false;
            this.grvLotes.OptionsDetail.SmartDetailExpand = false;
            this.grvLotes.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvLotes.OptionsFilter.AllowFilterEditor = false;
            this.grvLotes.OptionsFilter.AllowMRUFilterList = false;
            this.grvLotes.OptionsMenu.EnableColumnMenu = false;
            this.grvLotes.OptionsMenu.EnableFooterMenu = false;
            this.grvLotes.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvLotes.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.grvLotes.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grvLotes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvLotes.OptionsSelection.UseIndicatorForSelection = false;
            this.grvLotes.OptionsView.ShowDetailButtons = false;
            this.grvLotes.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvLotes.OptionsView.ShowGroupPanel = false;
            this.grvLotes.OptionsView.ShowIndicator = false;
            this.grvLotes.OptionsView.ShowViewCaption = true;
            // 
            // gcIdLote
            // 
            this.gcIdLote.Caption = "Código";
            this.gcIdLote.FieldName = "IdLote";
            this.gcIdLote.Name = "gcIdLote";
            this.gcIdLote.Visible = true;
            this.gcIdLote.VisibleIndex = 0;
            this.gcIdLote.Width = 102;
            // 
            // gcNombreLote
            // 
            this.gcNombreLote.Caption = "Nombre lote";
            this.gcNombreLote.FieldName = "NombreLote";
            this.gcNombreLote.Name = "gcNombreLote";
            this.gcNombreLote.Visible = true;
            this.gcNombreLote.VisibleIndex = 1;
            this.gcNombreLote.Width = 253;
            // 
            // gcClase
            // 
            this.gcClase.Caption = "Clase";
            this.gcClase.FieldName = "NombreClase";
            this.gcClase.Name = "gcClase";
            this.gcClase.Visible = true;
            this.gcClase.VisibleIndex = 2;
            this.gcClase.Width = 255;
            // 
            // btnLimpiarLotes
            // 
            this.btnLimpiarLotes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLimpiarLotes.Location = new System.Drawing.Point(6, 12);
            this.btnLimpiarLotes.Name = "btnLimpiarLotes";
            this.btnLimpiarLotes.Size = new System.Drawing.Size(131, 28);
            this.btnLimpiarLotes.TabIndex = 0;
            this.btnLimpiarLotes.Text = "Limpiar";
            this.btnLimpiarLotes.UseVisualStyleBackColor = true;
            this.btnLimpiarLotes.Click += new System.EventHandler(this.btnLimpiarLotes_Click);
            // 
            // frmLecturaEAN128
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(646, 650);
            this.ControlBox = false;
            this.Controls.Add(this.gbxLotes);
            this.Controls.Add(this.gbxDatos);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLecturaEAN128";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmLecturaEAN128_Load);
            this.gbxDatos.ResumeLayout(false);
            this.gbxDatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEstado)).EndInit();
            this.gbxLotes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvLotes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Label lblTitulo;
        protected System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.GroupBox gbxDatos;
        private System.Windows.Forms.Button btnClases;
        private System.Windows.Forms.Label lblClase;
        private System.Windows.Forms.PictureBox picEstado;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.Label lblLectura;
        private System.Windows.Forms.TextBox txtLectura;
        private System.Windows.Forms.GroupBox gbxLotes;
        private DevExpress.XtraGrid.GridControl grdLotes;
        private DevExpress.XtraGrid.Views.Grid.GridView grvLotes;
        private System.Windows.Forms.Button btnLimpiarLotes;
        private System.Windows.Forms.ComboBox cboClase;
        private DevExpress.XtraGrid.Columns.GridColumn gcIdLote;
        private DevExpress.XtraGrid.Columns.GridColumn gcNombreLote;
        private DevExpress.XtraGrid.Columns.GridColumn gcClase;
    }
}

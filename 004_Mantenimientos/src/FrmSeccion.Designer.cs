namespace Mantenimientos
{
    partial class frmSeccion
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSeccion));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboPermitirVenta = new System.Windows.Forms.ComboBox();
            this.lblPermitirVenta = new System.Windows.Forms.Label();
            this.lblPrefijo = new System.Windows.Forms.Label();
            this.txtPrefijo = new System.Windows.Forms.TextBox();
            this.lblTeclaDirecta = new System.Windows.Forms.Label();
            this.txtTeclaDirecta = new System.Windows.Forms.TextBox();
            this.btnLogo = new System.Windows.Forms.Button();
            this.lblLogo = new System.Windows.Forms.Label();
            this.txtIdSeccion = new System.Windows.Forms.TextBox();
            this.lblIdSeccion = new System.Windows.Forms.Label();
            this.lblNombreSeccion = new System.Windows.Forms.Label();
            this.txtNombreSeccion = new System.Windows.Forms.TextBox();
            this.grouper1 = new GarbeLor.OtherControls.Grouper();
            this.btnEAN128 = new System.Windows.Forms.Button();
            this.lblTipoCodigoBarras = new System.Windows.Forms.Label();
            this.btnTipoCodigoBarras = new System.Windows.Forms.Button();
            this.cboEAN128 = new System.Windows.Forms2.ComboBox();
            this.lblEAN128 = new System.Windows.Forms.Label();
            this.cboTipoCodigoBarras = new System.Windows.Forms2.ComboBox();
            this.lblModificadoCodBarras = new System.Windows.Forms.Label();
            this.lblModificadoPermitirVenta = new System.Windows.Forms.Label();
            this.cboLogos = new DevExpress.XtraEditors.GridLookUpEdit();
            this.riBmp = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.cboLogoView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gbNombreBN = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gcNombreLogo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gb500BN = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gcOrden500 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gcBmp500 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbLBN = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gcOrdenL = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gcBmpL = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbStar = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gcOrdenStar = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gcBmpStar = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.formResizer = new Resizer.FormResizer(this.components);
            this.lblModificadoEAN128 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grouper1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboLogos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLogoView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(804, 46);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOperacion.Location = new System.Drawing.Point(0, 551);
            this.panelOperacion.Size = new System.Drawing.Size(801, 41);
            this.panelOperacion.TabIndex = 1;
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Location = new System.Drawing.Point(431, 55);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Location = new System.Drawing.Point(691, 52);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cboPermitirVenta);
            this.groupBox1.Controls.Add(this.lblPermitirVenta);
            this.groupBox1.Controls.Add(this.lblPrefijo);
            this.groupBox1.Controls.Add(this.txtPrefijo);
            this.groupBox1.Controls.Add(this.lblTeclaDirecta);
            this.groupBox1.Controls.Add(this.txtTeclaDirecta);
            this.groupBox1.Controls.Add(this.btnLogo);
            this.groupBox1.Controls.Add(this.lblLogo);
            this.groupBox1.Controls.Add(this.txtIdSeccion);
            this.groupBox1.Controls.Add(this.lblIdSeccion);
            this.groupBox1.Controls.Add(this.lblNombreSeccion);
            this.groupBox1.Controls.Add(this.txtNombreSeccion);
            this.groupBox1.Controls.Add(this.grouper1);
            this.groupBox1.Controls.Add(this.cboLogos);
            this.groupBox1.Location = new System.Drawing.Point(13, 83);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(779, 460);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // cboPermitirVenta
            // 
            this.cboPermitirVenta.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPermitirVenta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPermitirVenta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPermitirVenta.FormattingEnabled = true;
            this.cboPermitirVenta.Location = new System.Drawing.Point(351, 410);
            this.cboPermitirVenta.Name = "cboPermitirVenta";
            this.cboPermitirVenta.Size = new System.Drawing.Size(380, 32);
            this.cboPermitirVenta.TabIndex = 240;
            this.cboPermitirVenta.SelectedIndexChanged += new System.EventHandler(this.cboPermitirVenta_SelectedIndexChanged);
            // 
            // lblPermitirVenta
            // 
            this.lblPermitirVenta.AutoEllipsis = true;
            this.lblPermitirVenta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPermitirVenta.Location = new System.Drawing.Point(21, 413);
            this.lblPermitirVenta.Name = "lblPermitirVenta";
            this.lblPermitirVenta.Size = new System.Drawing.Size(324, 27);
            this.lblPermitirVenta.TabIndex = 241;
            this.lblPermitirVenta.Text = "Permitir venta:";
            // 
            // lblPrefijo
            // 
            this.lblPrefijo.AutoEllipsis = true;
            this.lblPrefijo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrefijo.Location = new System.Drawing.Point(21, 175);
            this.lblPrefijo.Name = "lblPrefijo";
            this.lblPrefijo.Size = new System.Drawing.Size(324, 24);
            this.lblPrefijo.TabIndex = 239;
            this.lblPrefijo.Text = "Prefijo:";
            // 
            // txtPrefijo
            // 
            this.txtPrefijo.BackColor = System.Drawing.Color.White;
            this.txtPrefijo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrefijo.Location = new System.Drawing.Point(350, 172);
            this.txtPrefijo.MaxLength = 3;
            this.txtPrefijo.Name = "txtPrefijo";
            this.txtPrefijo.Size = new System.Drawing.Size(381, 32);
            this.txtPrefijo.TabIndex = 238;
            this.txtPrefijo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblTeclaDirecta
            // 
            this.lblTeclaDirecta.AutoEllipsis = true;
            this.lblTeclaDirecta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeclaDirecta.Location = new System.Drawing.Point(20, 126);
            this.lblTeclaDirecta.Name = "lblTeclaDirecta";
            this.lblTeclaDirecta.Size = new System.Drawing.Size(324, 24);
            this.lblTeclaDirecta.TabIndex = 237;
            this.lblTeclaDirecta.Text = "Tecla directa:";
            // 
            // txtTeclaDirecta
            // 
            this.txtTeclaDirecta.BackColor = System.Drawing.Color.White;
            this.txtTeclaDirecta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTeclaDirecta.Location = new System.Drawing.Point(350, 123);
            this.txtTeclaDirecta.MaxLength = 3;
            this.txtTeclaDirecta.Name = "txtTeclaDirecta";
            this.txtTeclaDirecta.Size = new System.Drawing.Size(381, 32);
            this.txtTeclaDirecta.TabIndex = 236;
            this.txtTeclaDirecta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // btnLogo
            // 
            this.btnLogo.Image = ((System.Drawing.Image)(resources.GetObject("btnLogo.Image")));
            this.btnLogo.Location = new System.Drawing.Point(698, 221);
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.Size = new System.Drawing.Size(34, 31);
            this.btnLogo.TabIndex = 3;
            this.btnLogo.Tag = "";
            this.btnLogo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLogo.UseVisualStyleBackColor = true;
            this.btnLogo.Click += new System.EventHandler(this.btnLogo_Click);
            // 
            // lblLogo
            // 
            this.lblLogo.AutoEllipsis = true;
            this.lblLogo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogo.Location = new System.Drawing.Point(21, 224);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(324, 24);
            this.lblLogo.TabIndex = 49;
            this.lblLogo.Text = "Logo:";
            // 
            // txtIdSeccion
            // 
            this.txtIdSeccion.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdSeccion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdSeccion.Location = new System.Drawing.Point(351, 25);
            this.txtIdSeccion.MaxLength = 2;
            this.txtIdSeccion.Name = "txtIdSeccion";
            this.txtIdSeccion.Size = new System.Drawing.Size(381, 32);
            this.txtIdSeccion.TabIndex = 0;
            this.txtIdSeccion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblIdSeccion
            // 
            this.lblIdSeccion.AutoEllipsis = true;
            this.lblIdSeccion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdSeccion.Location = new System.Drawing.Point(21, 28);
            this.lblIdSeccion.Name = "lblIdSeccion";
            this.lblIdSeccion.Size = new System.Drawing.Size(324, 24);
            this.lblIdSeccion.TabIndex = 46;
            this.lblIdSeccion.Text = "Id Sección:";
            // 
            // lblNombreSeccion
            // 
            this.lblNombreSeccion.AutoEllipsis = true;
            this.lblNombreSeccion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreSeccion.Location = new System.Drawing.Point(21, 77);
            this.lblNombreSeccion.Name = "lblNombreSeccion";
            this.lblNombreSeccion.Size = new System.Drawing.Size(324, 24);
            this.lblNombreSeccion.TabIndex = 47;
            this.lblNombreSeccion.Text = "Nombre Sección:";
            // 
            // txtNombreSeccion
            // 
            this.txtNombreSeccion.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtNombreSeccion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreSeccion.Location = new System.Drawing.Point(351, 74);
            this.txtNombreSeccion.MaxLength = 30;
            this.txtNombreSeccion.Name = "txtNombreSeccion";
            this.txtNombreSeccion.Size = new System.Drawing.Size(381, 32);
            this.txtNombreSeccion.TabIndex = 1;
            this.txtNombreSeccion.TextChanged += new System.EventHandler(this.txtNombreSeccion_TextChanged);
            // 
            // grouper1
            // 
            this.grouper1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grouper1.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.White;
            this.grouper1.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
            this.grouper1.BorderColor = System.Drawing.Color.DarkGray;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.btnEAN128);
            this.grouper1.Controls.Add(this.lblTipoCodigoBarras);
            this.grouper1.Controls.Add(this.btnTipoCodigoBarras);
            this.grouper1.Controls.Add(this.cboEAN128);
            this.grouper1.Controls.Add(this.lblEAN128);
            this.grouper1.Controls.Add(this.cboTipoCodigoBarras);
            this.grouper1.Controls.Add(this.lblModificadoCodBarras);
            this.grouper1.Controls.Add(this.lblModificadoPermitirVenta);
            this.grouper1.CustomGroupBoxColor = System.Drawing.Color.Gainsboro;
            this.grouper1.GroupImage = null;
            this.grouper1.GroupTitle = "";
            this.grouper1.Location = new System.Drawing.Point(6, 258);
            this.grouper1.Name = "grouper1";
            this.grouper1.Padding = new System.Windows.Forms.Padding(20);
            this.grouper1.PaintGroupBox = false;
            this.grouper1.PaintGroupBoxBorder = false;
            this.grouper1.RoundCorners = 10;
            this.grouper1.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouper1.ShadowControl = false;
            this.grouper1.ShadowThickness = 3;
            this.grouper1.Size = new System.Drawing.Size(745, 134);
            this.grouper1.TabIndex = 208;
            // 
            // btnEAN128
            // 
            this.btnEAN128.Image = global::Mantenimientos.Properties.Resources.replace2;
            this.btnEAN128.Location = new System.Drawing.Point(692, 83);
            this.btnEAN128.Name = "btnEAN128";
            this.btnEAN128.Size = new System.Drawing.Size(34, 31);
            this.btnEAN128.TabIndex = 3;
            this.btnEAN128.Tag = "";
            this.btnEAN128.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEAN128.UseVisualStyleBackColor = true;
            this.btnEAN128.Click += new System.EventHandler(this.btnEAN128_Click);
            // 
            // lblTipoCodigoBarras
            // 
            this.lblTipoCodigoBarras.AutoEllipsis = true;
            this.lblTipoCodigoBarras.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoCodigoBarras.Location = new System.Drawing.Point(15, 33);
            this.lblTipoCodigoBarras.Name = "lblTipoCodigoBarras";
            this.lblTipoCodigoBarras.Size = new System.Drawing.Size(324, 27);
            this.lblTipoCodigoBarras.TabIndex = 204;
            this.lblTipoCodigoBarras.Text = "Fto. EAN 13:";
            // 
            // btnTipoCodigoBarras
            // 
            this.btnTipoCodigoBarras.Image = global::Mantenimientos.Properties.Resources.replace2;
            this.btnTipoCodigoBarras.Location = new System.Drawing.Point(692, 31);
            this.btnTipoCodigoBarras.Name = "btnTipoCodigoBarras";
            this.btnTipoCodigoBarras.Size = new System.Drawing.Size(34, 31);
            this.btnTipoCodigoBarras.TabIndex = 1;
            this.btnTipoCodigoBarras.Tag = "";
            this.btnTipoCodigoBarras.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTipoCodigoBarras.UseVisualStyleBackColor = true;
            this.btnTipoCodigoBarras.Click += new System.EventHandler(this.btnTipoCodigoBarras_Click);
            // 
            // cboEAN128
            // 
            this.cboEAN128.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEAN128.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEAN128.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboEAN128.FormattingEnabled = true;
            this.cboEAN128.Location = new System.Drawing.Point(344, 82);
            this.cboEAN128.Name = "cboEAN128";
            this.cboEAN128.Size = new System.Drawing.Size(342, 32);
            this.cboEAN128.TabIndex = 2;
            this.cboEAN128.SelectedIndexChanged += new System.EventHandler(this.cboEAN128_SelectedIndexChanged);
            // 
            // lblEAN128
            // 
            this.lblEAN128.AutoEllipsis = true;
            this.lblEAN128.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEAN128.Location = new System.Drawing.Point(15, 85);
            this.lblEAN128.Name = "lblEAN128";
            this.lblEAN128.Size = new System.Drawing.Size(324, 27);
            this.lblEAN128.TabIndex = 207;
            this.lblEAN128.Text = "Fto. EAN 128:";
            // 
            // cboTipoCodigoBarras
            // 
            this.cboTipoCodigoBarras.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTipoCodigoBarras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoCodigoBarras.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTipoCodigoBarras.FormattingEnabled = true;
            this.cboTipoCodigoBarras.Location = new System.Drawing.Point(345, 30);
            this.cboTipoCodigoBarras.Name = "cboTipoCodigoBarras";
            this.cboTipoCodigoBarras.Size = new System.Drawing.Size(341, 32);
            this.cboTipoCodigoBarras.TabIndex = 0;
            this.cboTipoCodigoBarras.SelectedIndexChanged += new System.EventHandler(this.cboTipoCodigoBarras_SelectedIndexChanged);
            // 
            // lblModificadoCodBarras
            // 
            this.lblModificadoCodBarras.AutoSize = true;
            this.lblModificadoCodBarras.ForeColor = System.Drawing.Color.Green;
            this.lblModificadoCodBarras.Location = new System.Drawing.Point(467, 96);
            this.lblModificadoCodBarras.Name = "lblModificadoCodBarras";
            this.lblModificadoCodBarras.Size = new System.Drawing.Size(13, 13);
            this.lblModificadoCodBarras.TabIndex = 62;
            this.lblModificadoCodBarras.Text = "0";
            // 
            // lblModificadoPermitirVenta
            // 
            this.lblModificadoPermitirVenta.AutoSize = true;
            this.lblModificadoPermitirVenta.ForeColor = System.Drawing.Color.Green;
            this.lblModificadoPermitirVenta.Location = new System.Drawing.Point(386, 93);
            this.lblModificadoPermitirVenta.Name = "lblModificadoPermitirVenta";
            this.lblModificadoPermitirVenta.Size = new System.Drawing.Size(13, 13);
            this.lblModificadoPermitirVenta.TabIndex = 208;
            this.lblModificadoPermitirVenta.Text = "0";
            // 
            // cboLogos
            // 
            this.cboLogos.EditValue = "";
            this.cboLogos.Location = new System.Drawing.Point(351, 221);
            this.cboLogos.Name = "cboLogos";
            this.cboLogos.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F);
            this.cboLogos.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.cboLogos.Properties.Appearance.Options.UseFont = true;
            this.cboLogos.Properties.Appearance.Options.UseForeColor = true;
            this.cboLogos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboLogos.Properties.DisplayMember = "NombreLogo";
            this.cboLogos.Properties.LookAndFeel.SkinName = "Black";
            this.cboLogos.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cboLogos.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cboLogos.Properties.NullText = "";
            this.cboLogos.Properties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riBmp});
            this.cboLogos.Properties.ValueMember = "IdLogo";
            this.cboLogos.Properties.View = this.cboLogoView;
            this.cboLogos.Properties.ViewType = DevExpress.XtraEditors.Repository.GridLookUpViewType.AdvBandedView;
            this.cboLogos.Size = new System.Drawing.Size(341, 31);
            this.cboLogos.TabIndex = 235;
            // 
            // riBmp
            // 
            this.riBmp.Name = "riBmp";
            this.riBmp.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // cboLogoView
            // 
            this.cboLogoView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gbNombreBN,
            this.gb500BN,
            this.gbLBN,
            this.gbStar});
            this.cboLogoView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gcNombreLogo,
            this.gcOrden500,
            this.gcBmp500,
            this.gcOrdenL,
            this.gcBmpL,
            this.gcOrdenStar,
            this.gcBmpStar});
            this.cboLogoView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.cboLogoView.Name = "cboLogoView";
            this.cboLogoView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.cboLogoView.OptionsView.ColumnAutoWidth = true;
            this.cboLogoView.OptionsView.ShowColumnHeaders = false;
            this.cboLogoView.OptionsView.ShowGroupPanel = false;
            this.cboLogoView.PaintStyleName = "Skin";
            this.cboLogoView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cboLogoView_MouseMove);
            this.cboLogoView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboLogoView_MouseDown);
            // 
            // gbNombreBN
            // 
            this.gbNombreBN.Caption = "Nombre";
            this.gbNombreBN.Columns.Add(this.gcNombreLogo);
            this.gbNombreBN.Name = "gbNombreBN";
            this.gbNombreBN.Width = 75;
            // 
            // gcNombreLogo
            // 
            this.gcNombreLogo.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.gcNombreLogo.Caption = "Nombre";
            this.gcNombreLogo.FieldName = "NombreLogo";
            this.gcNombreLogo.Name = "gcNombreLogo";
            this.gcNombreLogo.RowCount = 2;
            this.gcNombreLogo.Visible = true;
            // 
            // gb500BN
            // 
            this.gb500BN.Caption = "Gama 500";
            this.gb500BN.Columns.Add(this.gcOrden500);
            this.gb500BN.Columns.Add(this.gcBmp500);
            this.gb500BN.Name = "gb500BN";
            this.gb500BN.Width = 75;
            // 
            // gcOrden500
            // 
            this.gcOrden500.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcOrden500.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.gcOrden500.AppearanceCell.Options.UseFont = true;
            this.gcOrden500.AppearanceCell.Options.UseTextOptions = true;
            this.gcOrden500.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcOrden500.Caption = "Orden 500";
            this.gcOrden500.FieldName = "Orden500";
            this.gcOrden500.Name = "gcOrden500";
            this.gcOrden500.Visible = true;
            // 
            // gcBmp500
            // 
            this.gcBmp500.Caption = "Bmp 500";
            this.gcBmp500.ColumnEdit = this.riBmp;
            this.gcBmp500.FieldName = "Bmp500";
            this.gcBmp500.Name = "gcBmp500";
            this.gcBmp500.RowIndex = 1;
            this.gcBmp500.Visible = true;
            // 
            // gbLBN
            // 
            this.gbLBN.Caption = "Serie L";
            this.gbLBN.Columns.Add(this.gcOrdenL);
            this.gbLBN.Columns.Add(this.gcBmpL);
            this.gbLBN.Name = "gbLBN";
            this.gbLBN.Width = 75;
            // 
            // gcOrdenL
            // 
            this.gcOrdenL.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcOrdenL.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.gcOrdenL.AppearanceCell.Options.UseFont = true;
            this.gcOrdenL.AppearanceCell.Options.UseTextOptions = true;
            this.gcOrdenL.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcOrdenL.Caption = "OrdenL";
            this.gcOrdenL.FieldName = "OrdenL";
            this.gcOrdenL.Name = "gcOrdenL";
            this.gcOrdenL.Visible = true;
            // 
            // gcBmpL
            // 
            this.gcBmpL.Caption = "Bmp L";
            this.gcBmpL.ColumnEdit = this.riBmp;
            this.gcBmpL.FieldName = "BmpL";
            this.gcBmpL.Name = "gcBmpL";
            this.gcBmpL.RowIndex = 1;
            this.gcBmpL.Visible = true;
            // 
            // gbStar
            // 
            this.gbStar.Caption = "Star";
            this.gbStar.Columns.Add(this.gcOrdenStar);
            this.gbStar.Columns.Add(this.gcBmpStar);
            this.gbStar.Name = "gbStar";
            this.gbStar.Width = 75;
            // 
            // gcOrdenStar
            // 
            this.gcOrdenStar.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcOrdenStar.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.gcOrdenStar.AppearanceCell.Options.UseFont = true;
            this.gcOrdenStar.AppearanceCell.Options.UseTextOptions = true;
            this.gcOrdenStar.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcOrdenStar.Caption = "Orden Star";
            this.gcOrdenStar.FieldName = "OrdenStar";
            this.gcOrdenStar.Name = "gcOrdenStar";
            this.gcOrdenStar.Visible = true;
            // 
            // gcBmpStar
            // 
            this.gcBmpStar.Caption = "Star";
            this.gcBmpStar.ColumnEdit = this.riBmp;
            this.gcBmpStar.FieldName = "BmpStar";
            this.gcBmpStar.Name = "gcBmpStar";
            this.gcBmpStar.RowIndex = 1;
            this.gcBmpStar.Visible = true;
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 7;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // lblModificadoEAN128
            // 
            this.lblModificadoEAN128.AutoSize = true;
            this.lblModificadoEAN128.ForeColor = System.Drawing.Color.Blue;
            this.lblModificadoEAN128.Location = new System.Drawing.Point(514, 431);
            this.lblModificadoEAN128.Name = "lblModificadoEAN128";
            this.lblModificadoEAN128.Size = new System.Drawing.Size(13, 13);
            this.lblModificadoEAN128.TabIndex = 63;
            this.lblModificadoEAN128.Text = "0";
            // 
            // frmSeccion
            // 
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(804, 595);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblModificadoEAN128);
            this.Name = "frmSeccion";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSeccion_FormClosed);
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblModificadoEAN128, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grouper1.ResumeLayout(false);
            this.grouper1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboLogos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLogoView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtIdSeccion;
        private System.Windows.Forms.Label lblIdSeccion;
        private System.Windows.Forms.Label lblNombreSeccion;
        private System.Windows.Forms.TextBox txtNombreSeccion;
        private Resizer.FormResizer formResizer;
        private System.Windows.Forms.Label lblLogo;
        private System.Windows.Forms.Button btnLogo;
        private System.Windows.Forms.Button btnTipoCodigoBarras;
        private System.Windows.Forms2.ComboBox cboTipoCodigoBarras;
        private System.Windows.Forms.Label lblTipoCodigoBarras;
        private System.Windows.Forms.Button btnEAN128;
        private System.Windows.Forms2.ComboBox cboEAN128;
        private System.Windows.Forms.Label lblEAN128;
        private GarbeLor.OtherControls.Grouper grouper1;
        private System.Windows.Forms.Label lblModificadoEAN128;
        private System.Windows.Forms.Label lblModificadoCodBarras;
        private DevExpress.XtraEditors.GridLookUpEdit cboLogos;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView cboLogoView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcNombreLogo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcOrden500;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcBmp500;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcOrdenL;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcBmpL;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcOrdenStar;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcBmpStar;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit riBmp;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbNombreBN;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gb500BN;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbLBN;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbStar;
        private System.Windows.Forms.Label lblPrefijo;
        private System.Windows.Forms.TextBox txtPrefijo;
        private System.Windows.Forms.Label lblTeclaDirecta;
        private System.Windows.Forms.TextBox txtTeclaDirecta;
        private System.Windows.Forms.ComboBox cboPermitirVenta;
        private System.Windows.Forms.Label lblPermitirVenta;
        private System.Windows.Forms.Label lblModificadoPermitirVenta;
    }
}

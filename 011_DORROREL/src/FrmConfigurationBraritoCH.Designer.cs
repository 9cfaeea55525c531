namespace DORROREL
{
    partial class FrmConfigurationBraritoCH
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfigurationBraritoCH));
            this.tbIntegraciones = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbPaths = new System.Windows.Forms.GroupBox();
            this.btnCargarDelete = new System.Windows.Forms.Button();
            this.lblPathMaster = new System.Windows.Forms.Label();
            this.btnCargarMaster = new System.Windows.Forms.Button();
            this.txtFicheroMaster = new System.Windows.Forms.TextBox();
            this.txtFicheroDelete = new System.Windows.Forms.TextBox();
            this.lblPathDelete = new System.Windows.Forms.Label();
            this.gbCampos = new System.Windows.Forms.GroupBox();
            this.cboLongitudDescripcion = new System.Windows.Forms.ComboBox();
            this.cboNDecimalesVenta = new System.Windows.Forms.ComboBox();
            this.cboNDecimalesCompra = new System.Windows.Forms.ComboBox();
            this.cboNDigitosPrecio = new System.Windows.Forms.ComboBox();
            this.cboformatoEANScanner = new System.Windows.Forms.ComboBox();
            this.lblLongitudDescripcion = new System.Windows.Forms.Label();
            this.lblformatoEANScanner = new System.Windows.Forms.Label();
            this.lblNDecimalesVenta = new System.Windows.Forms.Label();
            this.lblNDecimalesCompra = new System.Windows.Forms.Label();
            this.lblNDigitosPrecio = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gbPathsCombined = new System.Windows.Forms.GroupBox();
            this.btnCargarCombined = new System.Windows.Forms.Button();
            this.txtFicheroCombined = new System.Windows.Forms.TextBox();
            this.lblPathCombined = new System.Windows.Forms.Label();
            this.gbCamposCombined = new System.Windows.Forms.GroupBox();
            this.cboformatoEANScannerCombined = new System.Windows.Forms.ComboBox();
            this.lblformatoEANScannerCombined = new System.Windows.Forms.Label();
            this.cboformatoEANScanner2 = new System.Windows.Forms.ComboBox();
            this.lblformatoEANScanner2 = new System.Windows.Forms.Label();
            this.gbHoras = new System.Windows.Forms.GroupBox();
            this.optRangoHoras = new System.Windows.Forms.RadioButton();
            this.optTodoElDia = new System.Windows.Forms.RadioButton();
            this.dtpHoraHasta = new System.Windows.Forms.DateTimePicker();
            this.dtpHoraDesde = new System.Windows.Forms.DateTimePicker();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panelForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.tbIntegraciones.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbPaths.SuspendLayout();
            this.gbCampos.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gbPathsCombined.SuspendLayout();
            this.gbCamposCombined.SuspendLayout();
            this.gbHoras.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(823, 46);
            // 
            // panelForm
            // 
            this.panelForm.Controls.Add(this.gbHoras);
            this.panelForm.Controls.Add(this.tbIntegraciones);
            this.panelForm.Location = new System.Drawing.Point(0, 46);
            this.panelForm.Size = new System.Drawing.Size(832, 645);
            this.panelForm.Controls.SetChildIndex(this.panelOperacion, 0);
            this.panelForm.Controls.SetChildIndex(this.panelOcultar, 0);
            this.panelForm.Controls.SetChildIndex(this.btnDown, 0);
            this.panelForm.Controls.SetChildIndex(this.btnUp, 0);
            this.panelForm.Controls.SetChildIndex(this.btnClose, 0);
            this.panelForm.Controls.SetChildIndex(this.btnAceptar, 0);
            this.panelForm.Controls.SetChildIndex(this.tbIntegraciones, 0);
            this.panelForm.Controls.SetChildIndex(this.gbHoras, 0);
            this.panelForm.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(728, 598);
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Location = new System.Drawing.Point(451, 9);
            this.lblOperacionRegistro.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(774, 598);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDown.BackgroundImage")));
            this.btnDown.Location = new System.Drawing.Point(658, 598);
            this.btnDown.Visible = false;
            // 
            // btnUp
            // 
            this.btnUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp.BackgroundImage")));
            this.btnUp.Location = new System.Drawing.Point(611, 598);
            this.btnUp.Visible = false;
            // 
            // tbIntegraciones
            // 
            this.tbIntegraciones.Controls.Add(this.tabPage1);
            this.tbIntegraciones.Controls.Add(this.tabPage2);
            this.tbIntegraciones.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbIntegraciones.Location = new System.Drawing.Point(13, 122);
            this.tbIntegraciones.Name = "tbIntegraciones";
            this.tbIntegraciones.SelectedIndex = 0;
            this.tbIntegraciones.Size = new System.Drawing.Size(806, 470);
            this.tbIntegraciones.TabIndex = 220;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.LightGray;
            this.tabPage1.Controls.Add(this.gbPaths);
            this.tabPage1.Controls.Add(this.gbCampos);
            this.tabPage1.Location = new System.Drawing.Point(4, 33);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(798, 433);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Integration 1";
            // 
            // gbPaths
            // 
            this.gbPaths.Controls.Add(this.btnCargarDelete);
            this.gbPaths.Controls.Add(this.lblPathMaster);
            this.gbPaths.Controls.Add(this.btnCargarMaster);
            this.gbPaths.Controls.Add(this.txtFicheroMaster);
            this.gbPaths.Controls.Add(this.txtFicheroDelete);
            this.gbPaths.Controls.Add(this.lblPathDelete);
            this.gbPaths.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPaths.Location = new System.Drawing.Point(13, 227);
            this.gbPaths.Name = "gbPaths";
            this.gbPaths.Size = new System.Drawing.Size(771, 188);
            this.gbPaths.TabIndex = 217;
            this.gbPaths.TabStop = false;
            this.gbPaths.Text = "Paths files";
            // 
            // btnCargarDelete
            // 
            this.btnCargarDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCargarDelete.Image = global::DORROREL.Properties.Resources.Open;
            this.btnCargarDelete.Location = new System.Drawing.Point(719, 138);
            this.btnCargarDelete.Name = "btnCargarDelete";
            this.btnCargarDelete.Size = new System.Drawing.Size(31, 32);
            this.btnCargarDelete.TabIndex = 209;
            this.btnCargarDelete.UseVisualStyleBackColor = true;
            this.btnCargarDelete.Click += new System.EventHandler(this.btnCargarDelete_Click);
            // 
            // lblPathMaster
            // 
            this.lblPathMaster.AutoEllipsis = true;
            this.lblPathMaster.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPathMaster.Location = new System.Drawing.Point(18, 38);
            this.lblPathMaster.Name = "lblPathMaster";
            this.lblPathMaster.Size = new System.Drawing.Size(631, 24);
            this.lblPathMaster.TabIndex = 212;
            this.lblPathMaster.Text = "Master:";
            // 
            // btnCargarMaster
            // 
            this.btnCargarMaster.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCargarMaster.Image = global::DORROREL.Properties.Resources.Open;
            this.btnCargarMaster.Location = new System.Drawing.Point(719, 65);
            this.btnCargarMaster.Name = "btnCargarMaster";
            this.btnCargarMaster.Size = new System.Drawing.Size(31, 32);
            this.btnCargarMaster.TabIndex = 208;
            this.btnCargarMaster.UseVisualStyleBackColor = true;
            this.btnCargarMaster.Click += new System.EventHandler(this.btnCargarMaster_Click);
            // 
            // txtFicheroMaster
            // 
            this.txtFicheroMaster.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFicheroMaster.Location = new System.Drawing.Point(22, 65);
            this.txtFicheroMaster.MaxLength = 1000;
            this.txtFicheroMaster.Name = "txtFicheroMaster";
            this.txtFicheroMaster.Size = new System.Drawing.Size(677, 32);
            this.txtFicheroMaster.TabIndex = 210;
            this.txtFicheroMaster.TextChanged += new System.EventHandler(this.txtFicheroMaster_TextChanged);
            // 
            // txtFicheroDelete
            // 
            this.txtFicheroDelete.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFicheroDelete.Location = new System.Drawing.Point(22, 138);
            this.txtFicheroDelete.MaxLength = 1000;
            this.txtFicheroDelete.Name = "txtFicheroDelete";
            this.txtFicheroDelete.Size = new System.Drawing.Size(677, 32);
            this.txtFicheroDelete.TabIndex = 211;
            this.txtFicheroDelete.TextChanged += new System.EventHandler(this.txtFicheroDelete_TextChanged);
            // 
            // lblPathDelete
            // 
            this.lblPathDelete.AutoEllipsis = true;
            this.lblPathDelete.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPathDelete.Location = new System.Drawing.Point(18, 111);
            this.lblPathDelete.Name = "lblPathDelete";
            this.lblPathDelete.Size = new System.Drawing.Size(631, 24);
            this.lblPathDelete.TabIndex = 213;
            this.lblPathDelete.Text = "Delete:";
            // 
            // gbCampos
            // 
            this.gbCampos.Controls.Add(this.cboLongitudDescripcion);
            this.gbCampos.Controls.Add(this.cboNDecimalesVenta);
            this.gbCampos.Controls.Add(this.cboNDecimalesCompra);
            this.gbCampos.Controls.Add(this.cboNDigitosPrecio);
            this.gbCampos.Controls.Add(this.cboformatoEANScanner);
            this.gbCampos.Controls.Add(this.lblLongitudDescripcion);
            this.gbCampos.Controls.Add(this.lblformatoEANScanner);
            this.gbCampos.Controls.Add(this.lblNDecimalesVenta);
            this.gbCampos.Controls.Add(this.lblNDecimalesCompra);
            this.gbCampos.Controls.Add(this.lblNDigitosPrecio);
            this.gbCampos.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCampos.Location = new System.Drawing.Point(13, 21);
            this.gbCampos.Name = "gbCampos";
            this.gbCampos.Size = new System.Drawing.Size(771, 191);
            this.gbCampos.TabIndex = 216;
            this.gbCampos.TabStop = false;
            this.gbCampos.Text = "Fields configuration";
            // 
            // cboLongitudDescripcion
            // 
            this.cboLongitudDescripcion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLongitudDescripcion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLongitudDescripcion.FormattingEnabled = true;
            this.cboLongitudDescripcion.Location = new System.Drawing.Point(280, 84);
            this.cboLongitudDescripcion.MaxLength = 12;
            this.cboLongitudDescripcion.Name = "cboLongitudDescripcion";
            this.cboLongitudDescripcion.Size = new System.Drawing.Size(86, 32);
            this.cboLongitudDescripcion.TabIndex = 3;
            this.cboLongitudDescripcion.SelectedValueChanged += new System.EventHandler(this.cboLongitudDescripcion_SelectedValueChanged);
            // 
            // cboNDecimalesVenta
            // 
            this.cboNDecimalesVenta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNDecimalesVenta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboNDecimalesVenta.FormattingEnabled = true;
            this.cboNDecimalesVenta.Location = new System.Drawing.Point(661, 84);
            this.cboNDecimalesVenta.MaxLength = 12;
            this.cboNDecimalesVenta.Name = "cboNDecimalesVenta";
            this.cboNDecimalesVenta.Size = new System.Drawing.Size(86, 32);
            this.cboNDecimalesVenta.TabIndex = 2;
            this.cboNDecimalesVenta.SelectedValueChanged += new System.EventHandler(this.cboNDecimalesVenta_SelectedValueChanged);
            // 
            // cboNDecimalesCompra
            // 
            this.cboNDecimalesCompra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNDecimalesCompra.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboNDecimalesCompra.FormattingEnabled = true;
            this.cboNDecimalesCompra.Location = new System.Drawing.Point(661, 37);
            this.cboNDecimalesCompra.MaxLength = 12;
            this.cboNDecimalesCompra.Name = "cboNDecimalesCompra";
            this.cboNDecimalesCompra.Size = new System.Drawing.Size(86, 32);
            this.cboNDecimalesCompra.TabIndex = 1;
            this.cboNDecimalesCompra.SelectedValueChanged += new System.EventHandler(this.cboNDecimalesCompra_SelectedValueChanged);
            // 
            // cboNDigitosPrecio
            // 
            this.cboNDigitosPrecio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNDigitosPrecio.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboNDigitosPrecio.FormattingEnabled = true;
            this.cboNDigitosPrecio.Location = new System.Drawing.Point(280, 37);
            this.cboNDigitosPrecio.MaxLength = 12;
            this.cboNDigitosPrecio.Name = "cboNDigitosPrecio";
            this.cboNDigitosPrecio.Size = new System.Drawing.Size(86, 32);
            this.cboNDigitosPrecio.TabIndex = 0;
            this.cboNDigitosPrecio.SelectedValueChanged += new System.EventHandler(this.cboNDigitosPrecio_SelectedValueChanged);
            // 
            // cboformatoEANScanner
            // 
            this.cboformatoEANScanner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboformatoEANScanner.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboformatoEANScanner.FormattingEnabled = true;
            this.cboformatoEANScanner.Location = new System.Drawing.Point(280, 133);
            this.cboformatoEANScanner.MaxLength = 12;
            this.cboformatoEANScanner.Name = "cboformatoEANScanner";
            this.cboformatoEANScanner.Size = new System.Drawing.Size(257, 32);
            this.cboformatoEANScanner.TabIndex = 4;
            this.cboformatoEANScanner.SelectedValueChanged += new System.EventHandler(this.cboformatoEANScanner_SelectedValueChanged);
            // 
            // lblLongitudDescripcion
            // 
            this.lblLongitudDescripcion.AutoEllipsis = true;
            this.lblLongitudDescripcion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLongitudDescripcion.Location = new System.Drawing.Point(18, 88);
            this.lblLongitudDescripcion.Name = "lblLongitudDescripcion";
            this.lblLongitudDescripcion.Size = new System.Drawing.Size(268, 28);
            this.lblLongitudDescripcion.TabIndex = 213;
            this.lblLongitudDescripcion.Text = "Lenght item short name:";
            // 
            // lblformatoEANScanner
            // 
            this.lblformatoEANScanner.AutoEllipsis = true;
            this.lblformatoEANScanner.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblformatoEANScanner.Location = new System.Drawing.Point(18, 137);
            this.lblformatoEANScanner.Name = "lblformatoEANScanner";
            this.lblformatoEANScanner.Size = new System.Drawing.Size(256, 28);
            this.lblformatoEANScanner.TabIndex = 211;
            this.lblformatoEANScanner.Text = "Barcode format:";
            // 
            // lblNDecimalesVenta
            // 
            this.lblNDecimalesVenta.AutoEllipsis = true;
            this.lblNDecimalesVenta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNDecimalesVenta.Location = new System.Drawing.Point(399, 87);
            this.lblNDecimalesVenta.Name = "lblNDecimalesVenta";
            this.lblNDecimalesVenta.Size = new System.Drawing.Size(292, 28);
            this.lblNDecimalesVenta.TabIndex = 209;
            this.lblNDecimalesVenta.Text = "Selling price decimal:";
            // 
            // lblNDecimalesCompra
            // 
            this.lblNDecimalesCompra.AutoEllipsis = true;
            this.lblNDecimalesCompra.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNDecimalesCompra.Location = new System.Drawing.Point(399, 41);
            this.lblNDecimalesCompra.Name = "lblNDecimalesCompra";
            this.lblNDecimalesCompra.Size = new System.Drawing.Size(256, 28);
            this.lblNDecimalesCompra.TabIndex = 207;
            this.lblNDecimalesCompra.Text = "Purchase price decimal:";
            // 
            // lblNDigitosPrecio
            // 
            this.lblNDigitosPrecio.AutoEllipsis = true;
            this.lblNDigitosPrecio.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNDigitosPrecio.Location = new System.Drawing.Point(18, 41);
            this.lblNDigitosPrecio.Name = "lblNDigitosPrecio";
            this.lblNDigitosPrecio.Size = new System.Drawing.Size(256, 28);
            this.lblNDigitosPrecio.TabIndex = 205;
            this.lblNDigitosPrecio.Text = "Lenght of price:";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.LightGray;
            this.tabPage2.Controls.Add(this.gbPathsCombined);
            this.tabPage2.Controls.Add(this.gbCamposCombined);
            this.tabPage2.Location = new System.Drawing.Point(4, 33);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(798, 433);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Integration 2";
            // 
            // gbPathsCombined
            // 
            this.gbPathsCombined.Controls.Add(this.btnCargarCombined);
            this.gbPathsCombined.Controls.Add(this.txtFicheroCombined);
            this.gbPathsCombined.Controls.Add(this.lblPathCombined);
            this.gbPathsCombined.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPathsCombined.Location = new System.Drawing.Point(15, 230);
            this.gbPathsCombined.Name = "gbPathsCombined";
            this.gbPathsCombined.Size = new System.Drawing.Size(771, 173);
            this.gbPathsCombined.TabIndex = 220;
            this.gbPathsCombined.TabStop = false;
            this.gbPathsCombined.Text = "Paths files";
            // 
            // btnCargarCombined
            // 
            this.btnCargarCombined.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCargarCombined.Image = global::DORROREL.Properties.Resources.Open;
            this.btnCargarCombined.Location = new System.Drawing.Point(720, 84);
            this.btnCargarCombined.Name = "btnCargarCombined";
            this.btnCargarCombined.Size = new System.Drawing.Size(31, 32);
            this.btnCargarCombined.TabIndex = 219;
            this.btnCargarCombined.UseVisualStyleBackColor = true;
            this.btnCargarCombined.Click += new System.EventHandler(this.btnCargarCombined2_Click);
            // 
            // txtFicheroCombined
            // 
            this.txtFicheroCombined.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFicheroCombined.Location = new System.Drawing.Point(23, 84);
            this.txtFicheroCombined.MaxLength = 1000;
            this.txtFicheroCombined.Name = "txtFicheroCombined";
            this.txtFicheroCombined.Size = new System.Drawing.Size(677, 32);
            this.txtFicheroCombined.TabIndex = 220;
            this.txtFicheroCombined.TextChanged += new System.EventHandler(this.txtFicheroCombined2_TextChanged);
            // 
            // lblPathCombined
            // 
            this.lblPathCombined.AutoEllipsis = true;
            this.lblPathCombined.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPathCombined.Location = new System.Drawing.Point(19, 57);
            this.lblPathCombined.Name = "lblPathCombined";
            this.lblPathCombined.Size = new System.Drawing.Size(631, 24);
            this.lblPathCombined.TabIndex = 221;
            this.lblPathCombined.Text = "Combine:";
            // 
            // gbCamposCombined
            // 
            this.gbCamposCombined.Controls.Add(this.cboformatoEANScannerCombined);
            this.gbCamposCombined.Controls.Add(this.lblformatoEANScannerCombined);
            this.gbCamposCombined.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCamposCombined.Location = new System.Drawing.Point(15, 24);
            this.gbCamposCombined.Name = "gbCamposCombined";
            this.gbCamposCombined.Size = new System.Drawing.Size(771, 186);
            this.gbCamposCombined.TabIndex = 219;
            this.gbCamposCombined.TabStop = false;
            this.gbCamposCombined.Text = "Fields configuration";
            // 
            // cboformatoEANScannerCombined
            // 
            this.cboformatoEANScannerCombined.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboformatoEANScannerCombined.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboformatoEANScannerCombined.FormattingEnabled = true;
            this.cboformatoEANScannerCombined.Location = new System.Drawing.Point(276, 64);
            this.cboformatoEANScannerCombined.MaxLength = 12;
            this.cboformatoEANScannerCombined.Name = "cboformatoEANScannerCombined";
            this.cboformatoEANScannerCombined.Size = new System.Drawing.Size(257, 32);
            this.cboformatoEANScannerCombined.TabIndex = 4;
            this.cboformatoEANScannerCombined.SelectedValueChanged += new System.EventHandler(this.cboformatoEANScannerCombined_SelectedValueChanged);
            // 
            // lblformatoEANScannerCombined
            // 
            this.lblformatoEANScannerCombined.AutoEllipsis = true;
            this.lblformatoEANScannerCombined.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblformatoEANScannerCombined.Location = new System.Drawing.Point(14, 68);
            this.lblformatoEANScannerCombined.Name = "lblformatoEANScannerCombined";
            this.lblformatoEANScannerCombined.Size = new System.Drawing.Size(256, 28);
            this.lblformatoEANScannerCombined.TabIndex = 211;
            this.lblformatoEANScannerCombined.Text = "Barcode format:";
            // 
            // cboformatoEANScanner2
            // 
            this.cboformatoEANScanner2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboformatoEANScanner2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboformatoEANScanner2.FormattingEnabled = true;
            this.cboformatoEANScanner2.Location = new System.Drawing.Point(283, 30);
            this.cboformatoEANScanner2.MaxLength = 12;
            this.cboformatoEANScanner2.Name = "cboformatoEANScanner2";
            this.cboformatoEANScanner2.Size = new System.Drawing.Size(257, 32);
            this.cboformatoEANScanner2.TabIndex = 214;
            // 
            // lblformatoEANScanner2
            // 
            this.lblformatoEANScanner2.AutoEllipsis = true;
            this.lblformatoEANScanner2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblformatoEANScanner2.Location = new System.Drawing.Point(21, 34);
            this.lblformatoEANScanner2.Name = "lblformatoEANScanner2";
            this.lblformatoEANScanner2.Size = new System.Drawing.Size(256, 28);
            this.lblformatoEANScanner2.TabIndex = 215;
            this.lblformatoEANScanner2.Text = "Barcode format:";
            // 
            // gbHoras
            // 
            this.gbHoras.Controls.Add(this.optRangoHoras);
            this.gbHoras.Controls.Add(this.optTodoElDia);
            this.gbHoras.Controls.Add(this.dtpHoraHasta);
            this.gbHoras.Controls.Add(this.dtpHoraDesde);
            this.gbHoras.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbHoras.Location = new System.Drawing.Point(13, 10);
            this.gbHoras.Name = "gbHoras";
            this.gbHoras.Size = new System.Drawing.Size(806, 102);
            this.gbHoras.TabIndex = 224;
            this.gbHoras.TabStop = false;
            this.gbHoras.Text = "Times configuration";
            // 
            // optRangoHoras
            // 
            this.optRangoHoras.AutoSize = true;
            this.optRangoHoras.Checked = true;
            this.optRangoHoras.Location = new System.Drawing.Point(45, 60);
            this.optRangoHoras.Name = "optRangoHoras";
            this.optRangoHoras.Size = new System.Drawing.Size(153, 28);
            this.optRangoHoras.TabIndex = 227;
            this.optRangoHoras.TabStop = true;
            this.optRangoHoras.Text = "Times range";
            this.optRangoHoras.UseVisualStyleBackColor = true;
            this.optRangoHoras.CheckedChanged += new System.EventHandler(this.optRangoHoras_CheckedChanged);
            // 
            // optTodoElDia
            // 
            this.optTodoElDia.AutoSize = true;
            this.optTodoElDia.Location = new System.Drawing.Point(45, 28);
            this.optTodoElDia.Name = "optTodoElDia";
            this.optTodoElDia.Size = new System.Drawing.Size(102, 28);
            this.optTodoElDia.TabIndex = 226;
            this.optTodoElDia.Text = "All time";
            this.optTodoElDia.UseVisualStyleBackColor = true;
            this.optTodoElDia.CheckedChanged += new System.EventHandler(this.optTodoElDia_CheckedChanged);
            // 
            // dtpHoraHasta
            // 
            this.dtpHoraHasta.CustomFormat = "HH:mm";
            this.dtpHoraHasta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpHoraHasta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpHoraHasta.Location = new System.Drawing.Point(506, 58);
            this.dtpHoraHasta.Name = "dtpHoraHasta";
            this.dtpHoraHasta.ShowUpDown = true;
            this.dtpHoraHasta.Size = new System.Drawing.Size(86, 32);
            this.dtpHoraHasta.TabIndex = 225;
            this.dtpHoraHasta.ValueChanged += new System.EventHandler(this.dtpHoraHasta_ValueChanged);
            // 
            // dtpHoraDesde
            // 
            this.dtpHoraDesde.CustomFormat = "HH:mm";
            this.dtpHoraDesde.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpHoraDesde.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpHoraDesde.Location = new System.Drawing.Point(399, 58);
            this.dtpHoraDesde.Name = "dtpHoraDesde";
            this.dtpHoraDesde.ShowUpDown = true;
            this.dtpHoraDesde.Size = new System.Drawing.Size(86, 32);
            this.dtpHoraDesde.TabIndex = 224;
            this.dtpHoraDesde.ValueChanged += new System.EventHandler(this.dtpHoraDesde_ValueChanged);
            // 
            // FrmConfigurationBraritoCH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(830, 690);
            this.MinimizeBox = false;
            this.Name = "FrmConfigurationBraritoCH";
            this.panelForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.panelOperacion.PerformLayout();
            this.tbIntegraciones.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbPaths.ResumeLayout(false);
            this.gbPaths.PerformLayout();
            this.gbCampos.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.gbPathsCombined.ResumeLayout(false);
            this.gbPathsCombined.PerformLayout();
            this.gbCamposCombined.ResumeLayout(false);
            this.gbHoras.ResumeLayout(false);
            this.gbHoras.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbIntegraciones;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox gbPaths;
        private System.Windows.Forms.Button btnCargarDelete;
        private System.Windows.Forms.Label lblPathMaster;
        private System.Windows.Forms.Button btnCargarMaster;
        private System.Windows.Forms.TextBox txtFicheroMaster;
        private System.Windows.Forms.TextBox txtFicheroDelete;
        private System.Windows.Forms.Label lblPathDelete;
        private System.Windows.Forms.GroupBox gbCampos;
        private System.Windows.Forms.ComboBox cboLongitudDescripcion;
        private System.Windows.Forms.ComboBox cboNDecimalesVenta;
        private System.Windows.Forms.ComboBox cboNDecimalesCompra;
        private System.Windows.Forms.ComboBox cboNDigitosPrecio;
        private System.Windows.Forms.ComboBox cboformatoEANScanner;
        private System.Windows.Forms.Label lblLongitudDescripcion;
        private System.Windows.Forms.Label lblformatoEANScanner;
        private System.Windows.Forms.Label lblNDecimalesVenta;
        private System.Windows.Forms.Label lblNDecimalesCompra;
        private System.Windows.Forms.Label lblNDigitosPrecio;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ComboBox cboformatoEANScanner2;
        private System.Windows.Forms.Label lblformatoEANScanner2;
        private System.Windows.Forms.GroupBox gbPathsCombined;
        private System.Windows.Forms.Button btnCargarCombined;
        private System.Windows.Forms.TextBox txtFicheroCombined;
        private System.Windows.Forms.Label lblPathCombined;
        private System.Windows.Forms.GroupBox gbCamposCombined;
        private System.Windows.Forms.ComboBox cboformatoEANScannerCombined;
        private System.Windows.Forms.Label lblformatoEANScannerCombined;
        private System.Windows.Forms.GroupBox gbHoras;
        private System.Windows.Forms.RadioButton optRangoHoras;
        private System.Windows.Forms.RadioButton optTodoElDia;
        private System.Windows.Forms.DateTimePicker dtpHoraHasta;
        private System.Windows.Forms.DateTimePicker dtpHoraDesde;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}

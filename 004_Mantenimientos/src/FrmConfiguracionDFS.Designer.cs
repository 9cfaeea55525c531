namespace Mantenimientos
{
    partial class FrmConfiguracionDFS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfiguracionDFS));
            this.lblTitulo = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.tabConfiguracion = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkNoEnviarConf = new System.Windows.Forms.CheckBox();
            this.chkGenerarTxOffline = new System.Windows.Forms.CheckBox();
            this.chkGuardarSelBal = new System.Windows.Forms.CheckBox();
            this.chkActivarScanner = new System.Windows.Forms.CheckBox();
            this.cboModoFinCom = new System.Windows.Forms.ComboBox();
            this.chkNombresArticulo30Caracteres = new System.Windows.Forms.CheckBox();
            this.lblSalirCom = new System.Windows.Forms.Label();
            this.chkModificarTiendaBalanza = new System.Windows.Forms.CheckBox();
            this.tabConf2 = new System.Windows.Forms.TabPage();
            this.grouper2 = new GarbeLor.OtherControls.Grouper();
            this.lblRutaFicheroCambioPrecio = new System.Windows.Forms.Label();
            this.btnPathFicheroCambioPrecio = new System.Windows.Forms.Button();
            this.lblPathFicheroCambioPrecio = new System.Windows.Forms.Label();
            this.txtPathFicheroCambioPrecio = new System.Windows.Forms.TextBox();
            this.chkGenerarFicheroCambioPrecio = new System.Windows.Forms.CheckBox();
            this.grouper1 = new GarbeLor.OtherControls.Grouper();
            this.lblRutaFicheroInventario = new System.Windows.Forms.Label();
            this.btnPathFicheroInventario = new System.Windows.Forms.Button();
            this.lblPathFicheroInventario = new System.Windows.Forms.Label();
            this.txtPathFicheroInventario = new System.Windows.Forms.TextBox();
            this.chkModoInventario = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.chkFichasVendedor = new System.Windows.Forms.CheckBox();
            this.tabConfiguracion.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabConf2.SuspendLayout();
            this.grouper2.SuspendLayout();
            this.grouper1.SuspendLayout();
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
            this.lblTitulo.Size = new System.Drawing.Size(788, 46);
            this.lblTitulo.TabIndex = 37;
            this.lblTitulo.Tag = "0";
            this.lblTitulo.Text = "DFS Configuration";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancelar.BackgroundImage")));
            this.btnCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(734, 511);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(40, 40);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Tag = "F";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.BackgroundImage = global::Mantenimientos.Properties.Resources.AzulTecla80x40;
            this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.Image = global::Mantenimientos.Properties.Resources.OkBlanco;
            this.btnAceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAceptar.Location = new System.Drawing.Point(688, 511);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(40, 40);
            this.btnAceptar.TabIndex = 2;
            this.btnAceptar.Tag = "F";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // tabConfiguracion
            // 
            this.tabConfiguracion.Controls.Add(this.tabPage1);
            this.tabConfiguracion.Controls.Add(this.tabConf2);
            this.tabConfiguracion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.tabConfiguracion.Location = new System.Drawing.Point(12, 58);
            this.tabConfiguracion.Multiline = true;
            this.tabConfiguracion.Name = "tabConfiguracion";
            this.tabConfiguracion.SelectedIndex = 0;
            this.tabConfiguracion.Size = new System.Drawing.Size(762, 443);
            this.tabConfiguracion.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.LightGray;
            this.tabPage1.Controls.Add(this.chkFichasVendedor);
            this.tabPage1.Controls.Add(this.chkNoEnviarConf);
            this.tabPage1.Controls.Add(this.chkGenerarTxOffline);
            this.tabPage1.Controls.Add(this.chkGuardarSelBal);
            this.tabPage1.Controls.Add(this.chkActivarScanner);
            this.tabPage1.Controls.Add(this.cboModoFinCom);
            this.tabPage1.Controls.Add(this.chkNombresArticulo30Caracteres);
            this.tabPage1.Controls.Add(this.lblSalirCom);
            this.tabPage1.Controls.Add(this.chkModificarTiendaBalanza);
            this.tabPage1.Location = new System.Drawing.Point(4, 31);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(754, 408);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "  - 1 -";
            // 
            // chkNoEnviarConf
            // 
            this.chkNoEnviarConf.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkNoEnviarConf.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.chkNoEnviarConf.Location = new System.Drawing.Point(18, 295);
            this.chkNoEnviarConf.Name = "chkNoEnviarConf";
            this.chkNoEnviarConf.Size = new System.Drawing.Size(718, 29);
            this.chkNoEnviarConf.TabIndex = 58;
            this.chkNoEnviarConf.Text = "No enviar configuración en Envío Modificaciones";
            this.chkNoEnviarConf.UseVisualStyleBackColor = true;
            // 
            // chkGenerarTxOffline
            // 
            this.chkGenerarTxOffline.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGenerarTxOffline.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.chkGenerarTxOffline.Location = new System.Drawing.Point(18, 254);
            this.chkGenerarTxOffline.Name = "chkGenerarTxOffline";
            this.chkGenerarTxOffline.Size = new System.Drawing.Size(718, 24);
            this.chkGenerarTxOffline.TabIndex = 57;
            this.chkGenerarTxOffline.Text = "Generar fichero TxOffline";
            this.chkGenerarTxOffline.UseVisualStyleBackColor = true;
            // 
            // chkGuardarSelBal
            // 
            this.chkGuardarSelBal.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGuardarSelBal.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.chkGuardarSelBal.Location = new System.Drawing.Point(18, 213);
            this.chkGuardarSelBal.Name = "chkGuardarSelBal";
            this.chkGuardarSelBal.Size = new System.Drawing.Size(718, 24);
            this.chkGuardarSelBal.TabIndex = 56;
            this.chkGuardarSelBal.Text = "Guardar selección de balanzas";
            this.chkGuardarSelBal.UseVisualStyleBackColor = true;
            // 
            // chkActivarScanner
            // 
            this.chkActivarScanner.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkActivarScanner.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.chkActivarScanner.Location = new System.Drawing.Point(18, 172);
            this.chkActivarScanner.Name = "chkActivarScanner";
            this.chkActivarScanner.Size = new System.Drawing.Size(718, 24);
            this.chkActivarScanner.TabIndex = 54;
            this.chkActivarScanner.Text = "Activar escáner";
            this.chkActivarScanner.UseVisualStyleBackColor = true;
            // 
            // cboModoFinCom
            // 
            this.cboModoFinCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModoFinCom.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboModoFinCom.FormattingEnabled = true;
            this.cboModoFinCom.Location = new System.Drawing.Point(519, 38);
            this.cboModoFinCom.Name = "cboModoFinCom";
            this.cboModoFinCom.Size = new System.Drawing.Size(217, 32);
            this.cboModoFinCom.TabIndex = 1;
            // 
            // chkNombresArticulo30Caracteres
            // 
            this.chkNombresArticulo30Caracteres.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkNombresArticulo30Caracteres.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.chkNombresArticulo30Caracteres.Location = new System.Drawing.Point(18, 131);
            this.chkNombresArticulo30Caracteres.Name = "chkNombresArticulo30Caracteres";
            this.chkNombresArticulo30Caracteres.Size = new System.Drawing.Size(718, 24);
            this.chkNombresArticulo30Caracteres.TabIndex = 53;
            this.chkNombresArticulo30Caracteres.Text = "Nombres artículo 30 caracteres";
            this.chkNombresArticulo30Caracteres.UseVisualStyleBackColor = true;
            // 
            // lblSalirCom
            // 
            this.lblSalirCom.AutoSize = true;
            this.lblSalirCom.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSalirCom.Location = new System.Drawing.Point(18, 42);
            this.lblSalirCom.Name = "lblSalirCom";
            this.lblSalirCom.Size = new System.Drawing.Size(226, 24);
            this.lblSalirCom.TabIndex = 50;
            this.lblSalirCom.Text = "Salir comunicaciones";
            // 
            // chkModificarTiendaBalanza
            // 
            this.chkModificarTiendaBalanza.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkModificarTiendaBalanza.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.chkModificarTiendaBalanza.Location = new System.Drawing.Point(18, 90);
            this.chkModificarTiendaBalanza.Name = "chkModificarTiendaBalanza";
            this.chkModificarTiendaBalanza.Size = new System.Drawing.Size(718, 24);
            this.chkModificarTiendaBalanza.TabIndex = 55;
            this.chkModificarTiendaBalanza.Text = "Permitir edición Tienda / Balanza";
            this.chkModificarTiendaBalanza.UseVisualStyleBackColor = true;
            // 
            // tabConf2
            // 
            this.tabConf2.BackColor = System.Drawing.Color.LightGray;
            this.tabConf2.Controls.Add(this.grouper2);
            this.tabConf2.Controls.Add(this.grouper1);
            this.tabConf2.Location = new System.Drawing.Point(4, 31);
            this.tabConf2.Name = "tabConf2";
            this.tabConf2.Size = new System.Drawing.Size(754, 380);
            this.tabConf2.TabIndex = 1;
            this.tabConf2.Text = "  - 2 -";
            // 
            // grouper2
            // 
            this.grouper2.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.grouper2.BackgroundGradientColor = System.Drawing.Color.White;
            this.grouper2.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
            this.grouper2.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.grouper2.BorderThickness = 1F;
            this.grouper2.Controls.Add(this.lblRutaFicheroCambioPrecio);
            this.grouper2.Controls.Add(this.btnPathFicheroCambioPrecio);
            this.grouper2.Controls.Add(this.lblPathFicheroCambioPrecio);
            this.grouper2.Controls.Add(this.txtPathFicheroCambioPrecio);
            this.grouper2.Controls.Add(this.chkGenerarFicheroCambioPrecio);
            this.grouper2.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouper2.GroupImage = null;
            this.grouper2.GroupTitle = "";
            this.grouper2.Location = new System.Drawing.Point(17, 132);
            this.grouper2.Name = "grouper2";
            this.grouper2.Padding = new System.Windows.Forms.Padding(20);
            this.grouper2.PaintGroupBox = false;
            this.grouper2.PaintGroupBoxBorder = false;
            this.grouper2.RoundCorners = 10;
            this.grouper2.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouper2.ShadowControl = false;
            this.grouper2.ShadowThickness = 3;
            this.grouper2.Size = new System.Drawing.Size(718, 105);
            this.grouper2.TabIndex = 311;
            // 
            // lblRutaFicheroCambioPrecio
            // 
            this.lblRutaFicheroCambioPrecio.AutoSize = true;
            this.lblRutaFicheroCambioPrecio.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRutaFicheroCambioPrecio.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblRutaFicheroCambioPrecio.Location = new System.Drawing.Point(170, 85);
            this.lblRutaFicheroCambioPrecio.Name = "lblRutaFicheroCambioPrecio";
            this.lblRutaFicheroCambioPrecio.Size = new System.Drawing.Size(112, 17);
            this.lblRutaFicheroCambioPrecio.TabIndex = 314;
            this.lblRutaFicheroCambioPrecio.Text = "PriceChange.txt";
            // 
            // btnPathFicheroCambioPrecio
            // 
            this.btnPathFicheroCambioPrecio.Enabled = false;
            this.btnPathFicheroCambioPrecio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPathFicheroCambioPrecio.Image = ((System.Drawing.Image)(resources.GetObject("btnPathFicheroCambioPrecio.Image")));
            this.btnPathFicheroCambioPrecio.Location = new System.Drawing.Point(674, 50);
            this.btnPathFicheroCambioPrecio.Name = "btnPathFicheroCambioPrecio";
            this.btnPathFicheroCambioPrecio.Size = new System.Drawing.Size(32, 32);
            this.btnPathFicheroCambioPrecio.TabIndex = 313;
            this.btnPathFicheroCambioPrecio.UseVisualStyleBackColor = true;
            this.btnPathFicheroCambioPrecio.Click += new System.EventHandler(this.btnPathFicheroCambioPrecio_Click);
            // 
            // lblPathFicheroCambioPrecio
            // 
            this.lblPathFicheroCambioPrecio.AutoEllipsis = true;
            this.lblPathFicheroCambioPrecio.Enabled = false;
            this.lblPathFicheroCambioPrecio.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPathFicheroCambioPrecio.Location = new System.Drawing.Point(14, 58);
            this.lblPathFicheroCambioPrecio.Name = "lblPathFicheroCambioPrecio";
            this.lblPathFicheroCambioPrecio.Size = new System.Drawing.Size(153, 24);
            this.lblPathFicheroCambioPrecio.TabIndex = 312;
            this.lblPathFicheroCambioPrecio.Text = "Path:";
            // 
            // txtPathFicheroCambioPrecio
            // 
            this.txtPathFicheroCambioPrecio.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtPathFicheroCambioPrecio.Enabled = false;
            this.txtPathFicheroCambioPrecio.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPathFicheroCambioPrecio.Location = new System.Drawing.Point(173, 50);
            this.txtPathFicheroCambioPrecio.MaxLength = 1000;
            this.txtPathFicheroCambioPrecio.Name = "txtPathFicheroCambioPrecio";
            this.txtPathFicheroCambioPrecio.ReadOnly = true;
            this.txtPathFicheroCambioPrecio.Size = new System.Drawing.Size(488, 32);
            this.txtPathFicheroCambioPrecio.TabIndex = 311;
            this.txtPathFicheroCambioPrecio.TextChanged += new System.EventHandler(this.txtPathFicheroCambioPrecio_TextChanged);
            // 
            // chkGenerarFicheroCambioPrecio
            // 
            this.chkGenerarFicheroCambioPrecio.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkGenerarFicheroCambioPrecio.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.chkGenerarFicheroCambioPrecio.Location = new System.Drawing.Point(11, 11);
            this.chkGenerarFicheroCambioPrecio.Name = "chkGenerarFicheroCambioPrecio";
            this.chkGenerarFicheroCambioPrecio.Size = new System.Drawing.Size(695, 33);
            this.chkGenerarFicheroCambioPrecio.TabIndex = 310;
            this.chkGenerarFicheroCambioPrecio.Text = "Generar fichero cambio de precio";
            this.chkGenerarFicheroCambioPrecio.UseVisualStyleBackColor = true;
            this.chkGenerarFicheroCambioPrecio.CheckedChanged += new System.EventHandler(this.chkGenerarFicheroCambioPrecio_CheckedChanged);
            // 
            // grouper1
            // 
            this.grouper1.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.White;
            this.grouper1.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
            this.grouper1.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.lblRutaFicheroInventario);
            this.grouper1.Controls.Add(this.btnPathFicheroInventario);
            this.grouper1.Controls.Add(this.lblPathFicheroInventario);
            this.grouper1.Controls.Add(this.txtPathFicheroInventario);
            this.grouper1.Controls.Add(this.chkModoInventario);
            this.grouper1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouper1.GroupImage = null;
            this.grouper1.GroupTitle = "";
            this.grouper1.Location = new System.Drawing.Point(17, 21);
            this.grouper1.Name = "grouper1";
            this.grouper1.Padding = new System.Windows.Forms.Padding(20);
            this.grouper1.PaintGroupBox = false;
            this.grouper1.PaintGroupBoxBorder = false;
            this.grouper1.RoundCorners = 10;
            this.grouper1.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouper1.ShadowControl = false;
            this.grouper1.ShadowThickness = 3;
            this.grouper1.Size = new System.Drawing.Size(718, 105);
            this.grouper1.TabIndex = 310;
            // 
            // lblRutaFicheroInventario
            // 
            this.lblRutaFicheroInventario.AutoSize = true;
            this.lblRutaFicheroInventario.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRutaFicheroInventario.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblRutaFicheroInventario.Location = new System.Drawing.Point(170, 85);
            this.lblRutaFicheroInventario.Name = "lblRutaFicheroInventario";
            this.lblRutaFicheroInventario.Size = new System.Drawing.Size(84, 17);
            this.lblRutaFicheroInventario.TabIndex = 313;
            this.lblRutaFicheroInventario.Text = "Inventory.txt";
            // 
            // btnPathFicheroInventario
            // 
            this.btnPathFicheroInventario.Enabled = false;
            this.btnPathFicheroInventario.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPathFicheroInventario.Image = ((System.Drawing.Image)(resources.GetObject("btnPathFicheroInventario.Image")));
            this.btnPathFicheroInventario.Location = new System.Drawing.Point(676, 50);
            this.btnPathFicheroInventario.Name = "btnPathFicheroInventario";
            this.btnPathFicheroInventario.Size = new System.Drawing.Size(32, 32);
            this.btnPathFicheroInventario.TabIndex = 312;
            this.btnPathFicheroInventario.UseVisualStyleBackColor = true;
            this.btnPathFicheroInventario.Click += new System.EventHandler(this.btnPathFicheroInventario_Click);
            // 
            // lblPathFicheroInventario
            // 
            this.lblPathFicheroInventario.AutoEllipsis = true;
            this.lblPathFicheroInventario.Enabled = false;
            this.lblPathFicheroInventario.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPathFicheroInventario.Location = new System.Drawing.Point(16, 58);
            this.lblPathFicheroInventario.Name = "lblPathFicheroInventario";
            this.lblPathFicheroInventario.Size = new System.Drawing.Size(151, 24);
            this.lblPathFicheroInventario.TabIndex = 311;
            this.lblPathFicheroInventario.Text = "Path:";
            // 
            // txtPathFicheroInventario
            // 
            this.txtPathFicheroInventario.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtPathFicheroInventario.Enabled = false;
            this.txtPathFicheroInventario.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPathFicheroInventario.Location = new System.Drawing.Point(173, 50);
            this.txtPathFicheroInventario.MaxLength = 1000;
            this.txtPathFicheroInventario.Name = "txtPathFicheroInventario";
            this.txtPathFicheroInventario.ReadOnly = true;
            this.txtPathFicheroInventario.Size = new System.Drawing.Size(488, 32);
            this.txtPathFicheroInventario.TabIndex = 310;
            this.txtPathFicheroInventario.TextChanged += new System.EventHandler(this.txtPathFicheroInventario_TextChanged);
            // 
            // chkModoInventario
            // 
            this.chkModoInventario.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkModoInventario.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.chkModoInventario.Location = new System.Drawing.Point(13, 15);
            this.chkModoInventario.Name = "chkModoInventario";
            this.chkModoInventario.Size = new System.Drawing.Size(695, 29);
            this.chkModoInventario.TabIndex = 309;
            this.chkModoInventario.Text = "Generar fichero de inventario";
            this.chkModoInventario.UseVisualStyleBackColor = true;
            this.chkModoInventario.CheckedChanged += new System.EventHandler(this.chkModoInventario_CheckedChanged);
            // 
            // chkFichasVendedor
            // 
            this.chkFichasVendedor.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkFichasVendedor.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.chkFichasVendedor.Location = new System.Drawing.Point(18, 339);
            this.chkFichasVendedor.Name = "chkFichasVendedor";
            this.chkFichasVendedor.Size = new System.Drawing.Size(718, 24);
            this.chkFichasVendedor.TabIndex = 59;
            this.chkFichasVendedor.Text = "Fichas vendedor";
            this.chkFichasVendedor.UseVisualStyleBackColor = true;
            // 
            // FrmConfiguracionDFS
            // 
            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(788, 563);
            this.ControlBox = false;
            this.Controls.Add(this.tabConfiguracion);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmConfiguracionDFS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmConfiguracionDFS_Load);
            this.Activated += new System.EventHandler(this.FrmConfiguracionDFS_Activated);
            this.tabConfiguracion.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabConf2.ResumeLayout(false);
            this.grouper2.ResumeLayout(false);
            this.grouper2.PerformLayout();
            this.grouper1.ResumeLayout(false);
            this.grouper1.PerformLayout();
            this.ResumeLayout(false);

        }

        protected System.Windows.Forms.Label lblTitulo;
        protected System.Windows.Forms.Button btnCancelar;
        protected System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.TabControl tabConfiguracion;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label lblSalirCom;
        private System.Windows.Forms.ComboBox cboModoFinCom;
        private System.Windows.Forms.CheckBox chkNombresArticulo30Caracteres;
        private System.Windows.Forms.CheckBox chkActivarScanner;
        private System.Windows.Forms.CheckBox chkModificarTiendaBalanza;
        private System.Windows.Forms.CheckBox chkGuardarSelBal;
        private System.Windows.Forms.CheckBox chkGenerarTxOffline;
        private System.Windows.Forms.TabPage tabConf2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private GarbeLor.OtherControls.Grouper grouper2;
        private System.Windows.Forms.Label lblRutaFicheroCambioPrecio;
        private System.Windows.Forms.Button btnPathFicheroCambioPrecio;
        private System.Windows.Forms.Label lblPathFicheroCambioPrecio;
        private System.Windows.Forms.TextBox txtPathFicheroCambioPrecio;
        private System.Windows.Forms.CheckBox chkGenerarFicheroCambioPrecio;
        private GarbeLor.OtherControls.Grouper grouper1;
        private System.Windows.Forms.Label lblRutaFicheroInventario;
        private System.Windows.Forms.Button btnPathFicheroInventario;
        private System.Windows.Forms.Label lblPathFicheroInventario;
        private System.Windows.Forms.TextBox txtPathFicheroInventario;
        private System.Windows.Forms.CheckBox chkModoInventario;
        private System.Windows.Forms.CheckBox chkNoEnviarConf;
        private System.Windows.Forms.CheckBox chkFichasVendedor;
    }
}

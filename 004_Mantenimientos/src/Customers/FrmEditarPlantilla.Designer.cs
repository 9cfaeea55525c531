namespace Mantenimientos.Customers
{
    partial class FrmEditarPlantilla
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.riVisible = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.roundPanel1 = new GarbeLor.OtherControls.RoundPanel();
            this.grdDatos = new DevExpress.XtraGrid.GridControl();
            this.grvDatos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcIdArticulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDescripcion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTeclaDirecta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPrecio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCategoriaCompleta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.roundPanel2 = new GarbeLor.OtherControls.RoundPanel();
            this.filtroTodos = new System.Windows.Forms.PictureBox();
            this.filtroNoActivo = new System.Windows.Forms.PictureBox();
            this.filtroActivos = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.txtFiltro = new DevExpress.XtraEditors.TextEdit();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnTop = new GarbeLor.OtherControls.ImageButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnBottom = new GarbeLor.OtherControls.ImageButton();
            this.btnMoveDown = new GarbeLor.OtherControls.ImageButton();
            this.btnMoveUp = new GarbeLor.OtherControls.ImageButton();
            this.toolTipAccion = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.riVisible)).BeginInit();
            this.roundPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatos)).BeginInit();
            this.roundPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filtroTodos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filtroNoActivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filtroActivos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(1045, 46);
            // 
            // riVisible
            // 
            this.riVisible.AutoHeight = false;
            this.riVisible.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.riVisible.Name = "riVisible";
            this.riVisible.PictureChecked = global::Mantenimientos.Properties.Resources.led_verde_20x20;
            this.riVisible.PictureUnchecked = global::Mantenimientos.Properties.Resources.led_rojo_20x20;
            this.riVisible.ValueChecked = "1";
            this.riVisible.ValueUnchecked = "0";
            this.riVisible.CheckedChanged += new System.EventHandler(this.riVisible_CheckedChanged);
            // 
            // roundPanel1
            // 
            this.roundPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(220)))));
            this.roundPanel1.ColorFondo = System.Drawing.Color.White;
            this.roundPanel1.ColorLinea = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(153)))), ((int)(((byte)(152)))));
            this.roundPanel1.Controls.Add(this.grdDatos);
            this.roundPanel1.Efecto3D = false;
            this.roundPanel1.Location = new System.Drawing.Point(12, 92);
            this.roundPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.roundPanel1.Name = "roundPanel1";
            this.roundPanel1.Radio = 4;
            this.roundPanel1.Size = new System.Drawing.Size(935, 564);
            this.roundPanel1.TabIndex = 61;
            this.roundPanel1.TamLinea = 1;
            // 
            // grdDatos
            // 
            this.grdDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDatos.Location = new System.Drawing.Point(1, 37);
            this.grdDatos.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.grdDatos.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdDatos.MainView = this.grvDatos;
            this.grdDatos.Name = "grdDatos";
            this.grdDatos.Size = new System.Drawing.Size(933, 524);
            this.grdDatos.TabIndex = 0;
            this.grdDatos.TabStop = false;
            this.grdDatos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatos});
            // 
            // grvDatos
            // 
            this.grvDatos.Appearance.EvenRow.BackColor = System.Drawing.Color.Gainsboro;
            this.grvDatos.Appearance.EvenRow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatos.Appearance.EvenRow.Options.UseBackColor = true;
            this.grvDatos.Appearance.EvenRow.Options.UseFont = true;
            this.grvDatos.Appearance.GroupRow.BackColor = System.Drawing.Color.LightGray;
            this.grvDatos.Appearance.GroupRow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatos.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.grvDatos.Appearance.GroupRow.Options.UseBackColor = true;
            this.grvDatos.Appearance.GroupRow.Options.UseFont = true;
            this.grvDatos.Appearance.GroupRow.Options.UseForeColor = true;
            this.grvDatos.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.grvDatos.Appearance.OddRow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatos.Appearance.OddRow.Options.UseBackColor = true;
            this.grvDatos.Appearance.OddRow.Options.UseFont = true;
            this.grvDatos.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.grvDatos.Appearance.Row.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatos.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.grvDatos.Appearance.Row.Options.UseBackColor = true;
            this.grvDatos.Appearance.Row.Options.UseFont = true;
            this.grvDatos.Appearance.Row.Options.UseForeColor = true;
            this.grvDatos.Appearance.ViewCaption.BackColor = System.Drawing.Color.White;
            this.grvDatos.Appearance.ViewCaption.BorderColor = System.Drawing.Color.White;
            this.grvDatos.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatos.Appearance.ViewCaption.Options.UseBackColor = true;
            this.grvDatos.Appearance.ViewCaption.Options.UseBorderColor = true;
            this.grvDatos.Appearance.ViewCaption.Options.UseFont = true;
            this.grvDatos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grvDatos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcIdArticulo,
            this.gcDescripcion,
            this.gcTeclaDirecta,
            this.gcPrecio,
            this.gcVisible,
            this.gcCategoriaCompleta});
            this.grvDatos.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.grvDatos.GridControl = this.grdDatos;
            this.grvDatos.GroupCount = 1;
            this.grvDatos.GroupFormat = "{1}";
            this.grvDatos.GroupRowHeight = 30;
            this.grvDatos.LevelIndent = 0;
            this.grvDatos.Name = "grvDatos";
            this.grvDatos.OptionsBehavior.AutoExpandAllGroups = true;
            this.grvDatos.OptionsBehavior.ImmediateUpdateRowPosition = false;
            this.grvDatos.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.grvDatos.OptionsMenu.EnableColumnMenu = false;
            this.grvDatos.OptionsMenu.EnableFooterMenu = false;
            this.grvDatos.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvDatos.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvDatos.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.grvDatos.OptionsSelection.EnableAppearanceHideSelection = false;
            this.grvDatos.OptionsView.ShowChildrenInGroupPanel = true;
            this.grvDatos.OptionsView.ShowColumnHeaders = false;
            this.grvDatos.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvDatos.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvDatos.OptionsView.ShowGroupPanel = false;
            this.grvDatos.OptionsView.ShowIndicator = false;
            this.grvDatos.OptionsView.ShowVertLines = false;
            this.grvDatos.RowHeight = 30;
            this.grvDatos.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcCategoriaCompleta, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcIdArticulo, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grvDatos.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.grvDatos.ViewCaption = "Plantilla 1";
            this.grvDatos.TopRowChanged += new System.EventHandler(this.grvDatos_TopRowChanged);
            this.grvDatos.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvDatos_CellValueChanged);
            this.grvDatos.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grvDatos_CustomColumnDisplayText);
            // 
            // gcIdArticulo
            // 
            this.gcIdArticulo.Caption = "IdArticulo";
            this.gcIdArticulo.DisplayFormat.FormatString = "000000";
            this.gcIdArticulo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcIdArticulo.FieldName = "IdArticulo";
            this.gcIdArticulo.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gcIdArticulo.Name = "gcIdArticulo";
            this.gcIdArticulo.OptionsColumn.AllowEdit = false;
            this.gcIdArticulo.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gcIdArticulo.Visible = true;
            this.gcIdArticulo.VisibleIndex = 0;
            this.gcIdArticulo.Width = 100;
            // 
            // gcDescripcion
            // 
            this.gcDescripcion.Caption = "Descripcion";
            this.gcDescripcion.FieldName = "Categoria";
            this.gcDescripcion.Name = "gcDescripcion";
            this.gcDescripcion.OptionsColumn.AllowEdit = false;
            this.gcDescripcion.Visible = true;
            this.gcDescripcion.VisibleIndex = 1;
            this.gcDescripcion.Width = 583;
            // 
            // gcTeclaDirecta
            // 
            this.gcTeclaDirecta.Caption = "TeclaDirecta";
            this.gcTeclaDirecta.DisplayFormat.FormatString = "000";
            this.gcTeclaDirecta.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcTeclaDirecta.FieldName = "TeclaDirecta";
            this.gcTeclaDirecta.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gcTeclaDirecta.Name = "gcTeclaDirecta";
            this.gcTeclaDirecta.OptionsColumn.AllowEdit = false;
            this.gcTeclaDirecta.Visible = true;
            this.gcTeclaDirecta.VisibleIndex = 2;
            this.gcTeclaDirecta.Width = 100;
            // 
            // gcPrecio
            // 
            this.gcPrecio.Caption = "Precio";
            this.gcPrecio.DisplayFormat.FormatString = "0.00 €";
            this.gcPrecio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcPrecio.FieldName = "PrecioConIVA";
            this.gcPrecio.Name = "gcPrecio";
            this.gcPrecio.OptionsColumn.AllowEdit = false;
            this.gcPrecio.Visible = true;
            this.gcPrecio.VisibleIndex = 3;
            this.gcPrecio.Width = 100;
            // 
            // gcVisible
            // 
            this.gcVisible.Caption = "Visible";
            this.gcVisible.ColumnEdit = this.riVisible;
            this.gcVisible.FieldName = "SVisible";
            this.gcVisible.Name = "gcVisible";
            this.gcVisible.Visible = true;
            this.gcVisible.VisibleIndex = 4;
            this.gcVisible.Width = 70;
            // 
            // gcCategoriaCompleta
            // 
            this.gcCategoriaCompleta.Caption = "CategoriaCompleta";
            this.gcCategoriaCompleta.FieldName = "CategoriaCompleta";
            this.gcCategoriaCompleta.Name = "gcCategoriaCompleta";
            this.gcCategoriaCompleta.OptionsColumn.AllowEdit = false;
            // 
            // roundPanel2
            // 
            this.roundPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.roundPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(220)))));
            this.roundPanel2.ColorFondo = System.Drawing.Color.White;
            this.roundPanel2.ColorLinea = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(153)))), ((int)(((byte)(152)))));
            this.roundPanel2.Controls.Add(this.filtroTodos);
            this.roundPanel2.Controls.Add(this.filtroNoActivo);
            this.roundPanel2.Controls.Add(this.filtroActivos);
            this.roundPanel2.Controls.Add(this.pictureBox2);
            this.roundPanel2.Controls.Add(this.txtFiltro);
            this.roundPanel2.Controls.Add(this.pictureBox1);
            this.roundPanel2.Efecto3D = false;
            this.roundPanel2.Location = new System.Drawing.Point(12, 86);
            this.roundPanel2.Name = "roundPanel2";
            this.roundPanel2.Padding = new System.Windows.Forms.Padding(40, 7, 40, 5);
            this.roundPanel2.Radio = 4;
            this.roundPanel2.Size = new System.Drawing.Size(935, 42);
            this.roundPanel2.TabIndex = 124;
            this.roundPanel2.TamLinea = 1;
            // 
            // filtroTodos
            // 
            this.filtroTodos.Image = global::Mantenimientos.Properties.Resources.led_verde_rojo;
            this.filtroTodos.Location = new System.Drawing.Point(900, 3);
            this.filtroTodos.Name = "filtroTodos";
            this.filtroTodos.Size = new System.Drawing.Size(32, 32);
            this.filtroTodos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.filtroTodos.TabIndex = 125;
            this.filtroTodos.TabStop = false;
            this.toolTipAccion.SetToolTip(this.filtroTodos, "No filtrar por visibilidad");
            this.filtroTodos.Click += new System.EventHandler(this.filtroTodos_Click);
            // 
            // filtroNoActivo
            // 
            this.filtroNoActivo.Image = global::Mantenimientos.Properties.Resources.led_rojo_20x20;
            this.filtroNoActivo.Location = new System.Drawing.Point(865, 3);
            this.filtroNoActivo.Name = "filtroNoActivo";
            this.filtroNoActivo.Size = new System.Drawing.Size(32, 32);
            this.filtroNoActivo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.filtroNoActivo.TabIndex = 124;
            this.filtroNoActivo.TabStop = false;
            this.toolTipAccion.SetToolTip(this.filtroNoActivo, "Filtrar por no visibles");
            this.filtroNoActivo.Click += new System.EventHandler(this.filtroNoActivo_Click);
            // 
            // filtroActivos
            // 
            this.filtroActivos.Image = global::Mantenimientos.Properties.Resources.led_verde_20x20;
            this.filtroActivos.Location = new System.Drawing.Point(827, 3);
            this.filtroActivos.Name = "filtroActivos";
            this.filtroActivos.Size = new System.Drawing.Size(32, 32);
            this.filtroActivos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.filtroActivos.TabIndex = 123;
            this.filtroActivos.TabStop = false;
            this.toolTipAccion.SetToolTip(this.filtroActivos, "Filtrar por visibles");
            this.filtroActivos.Click += new System.EventHandler(this.filtroActivos_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Mantenimientos.Properties.Resources.arrow_left_blue;
            this.pictureBox2.Location = new System.Drawing.Point(789, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 122;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseDown);
            // 
            // txtFiltro
            // 
            this.txtFiltro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFiltro.EditValue = "";
            this.txtFiltro.Location = new System.Drawing.Point(40, 7);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.txtFiltro.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.txtFiltro.Properties.Appearance.Options.UseFont = true;
            this.txtFiltro.Properties.Appearance.Options.UseForeColor = true;
            this.txtFiltro.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtFiltro.Properties.NullValuePrompt = "Escriba aquí para filtrar";
            this.txtFiltro.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtFiltro.Size = new System.Drawing.Size(855, 29);
            this.txtFiltro.TabIndex = 1;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Mantenimientos.Properties.Resources.find24x24;
            this.pictureBox1.Location = new System.Drawing.Point(3, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 121;
            this.pictureBox1.TabStop = false;
            // 
            // btnTop
            // 
            this.btnTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(220)))));
            this.btnTop.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.SoloImagen;
            this.btnTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTop.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.PARPADEO;
            this.btnTop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(221)))));
            this.btnTop.FlatAppearance.BorderSize = 0;
            this.btnTop.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnTop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTop.Image = global::Mantenimientos.Properties.Resources.navigate_up;
            this.btnTop.Led = false;
            this.btnTop.Location = new System.Drawing.Point(3, 3);
            this.btnTop.Name = "btnTop";
            this.btnTop.Selectable = true;
            this.btnTop.Size = new System.Drawing.Size(51, 132);
            this.btnTop.TabIndex = 125;
            this.btnTop.TabStop = false;
            this.btnTop.UseVisualStyleBackColor = false;
            this.btnTop.Click += new System.EventHandler(this.btnTop_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(220)))));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.btnBottom, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnMoveDown, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnMoveUp, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnTop, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(955, 86);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(57, 570);
            this.tableLayoutPanel1.TabIndex = 126;
            // 
            // btnBottom
            // 
            this.btnBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(220)))));
            this.btnBottom.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.SoloImagen;
            this.btnBottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBottom.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.PARPADEO;
            this.btnBottom.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(221)))));
            this.btnBottom.FlatAppearance.BorderSize = 0;
            this.btnBottom.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnBottom.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBottom.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBottom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBottom.Image = global::Mantenimientos.Properties.Resources.navigate_down;
            this.btnBottom.Led = false;
            this.btnBottom.Location = new System.Drawing.Point(3, 429);
            this.btnBottom.Name = "btnBottom";
            this.btnBottom.Selectable = true;
            this.btnBottom.Size = new System.Drawing.Size(51, 134);
            this.btnBottom.TabIndex = 128;
            this.btnBottom.TabStop = false;
            this.btnBottom.UseVisualStyleBackColor = false;
            this.btnBottom.Click += new System.EventHandler(this.btnBottom_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(220)))));
            this.btnMoveDown.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.SoloImagen;
            this.btnMoveDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMoveDown.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.PARPADEO;
            this.btnMoveDown.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(221)))));
            this.btnMoveDown.FlatAppearance.BorderSize = 0;
            this.btnMoveDown.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnMoveDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMoveDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMoveDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveDown.Image = global::Mantenimientos.Properties.Resources.navigate_down2;
            this.btnMoveDown.Led = false;
            this.btnMoveDown.Location = new System.Drawing.Point(3, 287);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Selectable = true;
            this.btnMoveDown.Size = new System.Drawing.Size(51, 132);
            this.btnMoveDown.TabIndex = 127;
            this.btnMoveDown.TabStop = false;
            this.btnMoveDown.UseVisualStyleBackColor = false;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(220)))));
            this.btnMoveUp.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.SoloImagen;
            this.btnMoveUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMoveUp.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.PARPADEO;
            this.btnMoveUp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(221)))));
            this.btnMoveUp.FlatAppearance.BorderSize = 0;
            this.btnMoveUp.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnMoveUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMoveUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMoveUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoveUp.Image = global::Mantenimientos.Properties.Resources.navigate_up2;
            this.btnMoveUp.Led = false;
            this.btnMoveUp.Location = new System.Drawing.Point(3, 145);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Selectable = true;
            this.btnMoveUp.Size = new System.Drawing.Size(51, 132);
            this.btnMoveUp.TabIndex = 126;
            this.btnMoveUp.TabStop = false;
            this.btnMoveUp.UseVisualStyleBackColor = false;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // FrmEditarPlantilla
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(1045, 725);
            this.Controls.Add(this.roundPanel2);
            this.Controls.Add(this.roundPanel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmEditarPlantilla";
            this.Text = " ";
            this.Load += new System.EventHandler(this.FrmEditarPlantilla_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.roundPanel1, 0);
            this.Controls.SetChildIndex(this.roundPanel2, 0);
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.riVisible)).EndInit();
            this.roundPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatos)).EndInit();
            this.roundPanel2.ResumeLayout(false);
            this.roundPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filtroTodos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filtroNoActivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filtroActivos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GarbeLor.OtherControls.RoundPanel roundPanel1;
        private GarbeLor.OtherControls.RoundPanel roundPanel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraGrid.GridControl grdDatos;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDatos;
        private DevExpress.XtraGrid.Columns.GridColumn gcIdArticulo;
        private DevExpress.XtraGrid.Columns.GridColumn gcDescripcion;
        private DevExpress.XtraGrid.Columns.GridColumn gcTeclaDirecta;
        private DevExpress.XtraGrid.Columns.GridColumn gcPrecio;
        private DevExpress.XtraGrid.Columns.GridColumn gcVisible;
        private DevExpress.XtraGrid.Columns.GridColumn gcCategoriaCompleta;
        private GarbeLor.OtherControls.ImageButton btnTop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private GarbeLor.OtherControls.ImageButton btnBottom;
        private GarbeLor.OtherControls.ImageButton btnMoveDown;
        private GarbeLor.OtherControls.ImageButton btnMoveUp;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DevExpress.XtraEditors.TextEdit txtFiltro;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riVisible;
        private System.Windows.Forms.PictureBox filtroNoActivo;
        private System.Windows.Forms.PictureBox filtroActivos;
        private System.Windows.Forms.PictureBox filtroTodos;
        private System.Windows.Forms.ToolTip toolTipAccion;
    }
}

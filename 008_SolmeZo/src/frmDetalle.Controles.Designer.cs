using GarbeLor.OtherControls;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SolmeZo
{
    partial class frmDetalle
    {
        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetalle));
            this.bCancelar = new System.Windows.Forms.Button();
            this.fLPBotoneraPrincipal = new System.Windows.Forms.FlowLayoutPanel();
            this.btnVisualizar = new System.Windows.Forms.Button();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnModificar = new System.Windows.Forms.Button();
            this.btnBorrar = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.btnCopiar = new System.Windows.Forms.Button();
            this.btnExpandir = new System.Windows.Forms.Button();
            this.btnContraer = new System.Windows.Forms.Button();
            this.btnPrevisualizar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.btnAltaTrazabilidad = new System.Windows.Forms.Button();
            this.grdDatos = new DevExpress.XtraGrid.GridControl();
            this.grvDatos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.gbxRedBalanza = new DevExpress.XtraEditors.GroupControl();
            this.scalesTreeList = new GarbeLor.OtherControls.ScalesTreeList();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnFuncionSec = new GarbeLor.OtherControls.ImageButton();
            this.btnEnviar = new GarbeLor.OtherControls.ImageButton();
            this.pnlMenuExportar = new System.Windows.Forms.Panel();
            this.btnTxt = new System.Windows.Forms.Button();
            this.btnRtf = new System.Windows.Forms.Button();
            this.btnXls = new System.Windows.Forms.Button();
            this.btnPdf = new System.Windows.Forms.Button();
            this.fLPBotoneraPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxRedBalanza)).BeginInit();
            this.gbxRedBalanza.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlMenuExportar.SuspendLayout();
            this.SuspendLayout();
            // 
            // bCancelar
            // 
            this.bCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancelar.BackgroundImage = global::SolmeZo.Properties.Resources.RojoTecla40x40;
            this.bCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancelar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.bCancelar.Image = global::SolmeZo.Properties.Resources.ACruzBlanca27x27;
            this.bCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bCancelar.Location = new System.Drawing.Point(754, 12);
            this.bCancelar.Name = "bCancelar";
            this.bCancelar.Size = new System.Drawing.Size(40, 40);
            this.bCancelar.TabIndex = 2;
            this.bCancelar.UseVisualStyleBackColor = true;
            this.bCancelar.Click += new System.EventHandler(this.bCancelar_Click);
            // 
            // fLPBotoneraPrincipal
            // 
            this.fLPBotoneraPrincipal.BackColor = System.Drawing.Color.Transparent;
            this.fLPBotoneraPrincipal.Controls.Add(this.btnVisualizar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnNuevo);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnModificar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnBorrar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnRefrescar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnCopiar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnExpandir);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnContraer);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnPrevisualizar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnImprimir);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnExportar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnAltaTrazabilidad);
            this.fLPBotoneraPrincipal.Location = new System.Drawing.Point(12, 12);
            this.fLPBotoneraPrincipal.Name = "fLPBotoneraPrincipal";
            this.fLPBotoneraPrincipal.Size = new System.Drawing.Size(787, 45);
            this.fLPBotoneraPrincipal.TabIndex = 0;
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnVisualizar.Image = global::SolmeZo.Properties.Resources.document_view;
            this.btnVisualizar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnVisualizar.Location = new System.Drawing.Point(5, 0);
            this.btnVisualizar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnVisualizar.Name = "btnVisualizar";
            this.btnVisualizar.Size = new System.Drawing.Size(60, 41);
            this.btnVisualizar.TabIndex = 0;
            this.btnVisualizar.Tag = "Visualizar";
            this.btnVisualizar.UseVisualStyleBackColor = true;
            this.btnVisualizar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnVisualizar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnVisualizar.Click += new System.EventHandler(this.btnVisualizar_Click);
            // 
            // btnNuevo
            // 
            this.btnNuevo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnNuevo.Image = global::SolmeZo.Properties.Resources.document_add;
            this.btnNuevo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNuevo.Location = new System.Drawing.Point(70, 0);
            this.btnNuevo.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(60, 41);
            this.btnNuevo.TabIndex = 1;
            this.btnNuevo.Tag = "Alta";
            this.btnNuevo.UseVisualStyleBackColor = true;
            this.btnNuevo.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnNuevo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnModificar
            // 
            this.btnModificar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnModificar.Image = global::SolmeZo.Properties.Resources.document_edit;
            this.btnModificar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnModificar.Location = new System.Drawing.Point(135, 0);
            this.btnModificar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnModificar.Name = "btnModificar";
            this.btnModificar.Size = new System.Drawing.Size(60, 41);
            this.btnModificar.TabIndex = 2;
            this.btnModificar.Tag = "editar";
            this.btnModificar.UseVisualStyleBackColor = true;
            this.btnModificar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnModificar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnModificar.Click += new System.EventHandler(this.btnModificar_Click);
            // 
            // btnBorrar
            // 
            this.btnBorrar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnBorrar.Image = global::SolmeZo.Properties.Resources.document_error;
            this.btnBorrar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBorrar.Location = new System.Drawing.Point(200, 0);
            this.btnBorrar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(60, 41);
            this.btnBorrar.TabIndex = 3;
            this.btnBorrar.Tag = "Baja";
            this.btnBorrar.UseVisualStyleBackColor = true;
            this.btnBorrar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnBorrar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnRefrescar.Image = global::SolmeZo.Properties.Resources.document_refresh;
            this.btnRefrescar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRefrescar.Location = new System.Drawing.Point(265, 0);
            this.btnRefrescar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(60, 41);
            this.btnRefrescar.TabIndex = 4;
            this.btnRefrescar.Tag = "refrescar";
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnRefrescar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // btnCopiar
            // 
            this.btnCopiar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnCopiar.Image = global::SolmeZo.Properties.Resources.copy;
            this.btnCopiar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCopiar.Location = new System.Drawing.Point(330, 0);
            this.btnCopiar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnCopiar.Name = "btnCopiar";
            this.btnCopiar.Size = new System.Drawing.Size(60, 41);
            this.btnCopiar.TabIndex = 5;
            this.btnCopiar.Tag = "OperacionCopiar";
            this.btnCopiar.UseVisualStyleBackColor = true;
            this.btnCopiar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnCopiar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnCopiar.Click += new System.EventHandler(this.btnCopiar_Click);
            // 
            // btnExpandir
            // 
            this.btnExpandir.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnExpandir.Image = global::SolmeZo.Properties.Resources.text_tree;
            this.btnExpandir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExpandir.Location = new System.Drawing.Point(395, 0);
            this.btnExpandir.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnExpandir.Name = "btnExpandir";
            this.btnExpandir.Size = new System.Drawing.Size(60, 41);
            this.btnExpandir.TabIndex = 6;
            this.btnExpandir.Tag = "Expandir";
            this.btnExpandir.UseVisualStyleBackColor = true;
            this.btnExpandir.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnExpandir.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnExpandir.Click += new System.EventHandler(this.btnExpandir_Click);
            // 
            // btnContraer
            // 
            this.btnContraer.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnContraer.Image = global::SolmeZo.Properties.Resources.text_align_justified;
            this.btnContraer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnContraer.Location = new System.Drawing.Point(460, 0);
            this.btnContraer.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnContraer.Name = "btnContraer";
            this.btnContraer.Size = new System.Drawing.Size(60, 41);
            this.btnContraer.TabIndex = 7;
            this.btnContraer.Tag = "Contraer";
            this.btnContraer.UseVisualStyleBackColor = true;
            this.btnContraer.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnContraer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnContraer.Click += new System.EventHandler(this.btnContraer_Click);
            // 
            // btnPrevisualizar
            // 
            this.btnPrevisualizar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrevisualizar.Image = global::SolmeZo.Properties.Resources.printer_view;
            this.btnPrevisualizar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPrevisualizar.Location = new System.Drawing.Point(525, 0);
            this.btnPrevisualizar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnPrevisualizar.Name = "btnPrevisualizar";
            this.btnPrevisualizar.Size = new System.Drawing.Size(60, 41);
            this.btnPrevisualizar.TabIndex = 8;
            this.btnPrevisualizar.Tag = "chkPrevisualizar";
            this.btnPrevisualizar.UseVisualStyleBackColor = true;
            this.btnPrevisualizar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnPrevisualizar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnPrevisualizar.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnImprimir.Image = global::SolmeZo.Properties.Resources.printer;
            this.btnImprimir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnImprimir.Location = new System.Drawing.Point(590, 0);
            this.btnImprimir.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(60, 41);
            this.btnImprimir.TabIndex = 9;
            this.btnImprimir.Tag = "imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnImprimir.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnExportar.Image = global::SolmeZo.Properties.Resources.document_into;
            this.btnExportar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExportar.Location = new System.Drawing.Point(655, 0);
            this.btnExportar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(60, 41);
            this.btnExportar.TabIndex = 10;
            this.btnExportar.Tag = "Exportar";
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnExportar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // btnAltaTrazabilidad
            // 
            this.btnAltaTrazabilidad.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnAltaTrazabilidad.Image = ((System.Drawing.Image)(resources.GetObject("btnAltaTrazabilidad.Image")));
            this.btnAltaTrazabilidad.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAltaTrazabilidad.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAltaTrazabilidad.Location = new System.Drawing.Point(720, 0);
            this.btnAltaTrazabilidad.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnAltaTrazabilidad.Name = "btnAltaTrazabilidad";
            this.btnAltaTrazabilidad.Size = new System.Drawing.Size(60, 41);
            this.btnAltaTrazabilidad.TabIndex = 11;
            this.btnAltaTrazabilidad.Tag = "AltaLotesEAN128";
            this.btnAltaTrazabilidad.UseVisualStyleBackColor = true;
            this.btnAltaTrazabilidad.Visible = false;
            this.btnAltaTrazabilidad.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnAltaTrazabilidad.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnAltaTrazabilidad.Click += new System.EventHandler(this.btnAltaTrazabilidad_Click);
            // 
            // grdDatos
            // 
            this.grdDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDatos.Location = new System.Drawing.Point(11, 63);
            this.grdDatos.MainView = this.grvDatos;
            this.grdDatos.Name = "grdDatos";
            this.grdDatos.Size = new System.Drawing.Size(782, 512);
            this.grdDatos.TabIndex = 1;
            this.grdDatos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatos});
            // 
            // grvDatos
            // 
            this.grvDatos.Appearance.Empty.BackColor = System.Drawing.SystemColors.Window;
            this.grvDatos.Appearance.Empty.Options.UseBackColor = true;
            this.grvDatos.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatos.Appearance.FooterPanel.Options.UseFont = true;
            this.grvDatos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grvDatos.ColumnPanelRowHeight = 40;
            this.grvDatos.GridControl = this.grdDatos;
            this.grvDatos.IndicatorWidth = 17;
            this.grvDatos.Name = "grvDatos";
            this.grvDatos.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvDatos.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvDatos.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvDatos.OptionsCustomization.AllowRowSizing = true;
            this.grvDatos.OptionsDetail.AllowZoomDetail = false;
            this.grvDatos.OptionsDetail.EnableMasterViewMode = false;
            this.grvDatos.OptionsDetail.ShowDetailTabs = false;
            this.grvDatos.OptionsDetail.SmartDetailExpand = false;
            this.grvDatos.OptionsMenu.EnableFooterMenu = false;
            this.grvDatos.OptionsPrint.PrintFilterInfo = true;
            this.grvDatos.OptionsPrint.PrintFooter = false;
            this.grvDatos.OptionsPrint.PrintGroupFooter = false;
            this.grvDatos.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvDatos.OptionsView.ShowAutoFilterRow = true;
            this.grvDatos.OptionsView.ShowGroupPanel = false;
            this.grvDatos.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.grvDatos_CustomUnboundColumnData);
            this.grvDatos.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvDatos_FocusedRowChanged);
            this.grvDatos.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvDatos_CellValueChanged);
            this.grvDatos.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvDatos_CellValueChanging);
            this.grvDatos.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grvDatos_CustomColumnDisplayText);
            this.grvDatos.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvDatos_CustomDrawCell);
            this.grvDatos.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grvDatos_MouseMove);
            this.grvDatos.DoubleClick += new System.EventHandler(this.grvDatos_DoubleClick);
            this.grvDatos.CustomDrawFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grvDatos_CustomDrawFooter);
            this.grvDatos.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.grvDatos_RowStyle);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Black";
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 500;
            this.toolTipController.CloseOnClick = DevExpress.Utils.DefaultBoolean.True;
            this.toolTipController.Rounded = true;
            // 
            // gbxRedBalanza
            // 
            this.gbxRedBalanza.Controls.Add(this.scalesTreeList);
            this.gbxRedBalanza.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxRedBalanza.Location = new System.Drawing.Point(0, 0);
            this.gbxRedBalanza.Margin = new System.Windows.Forms.Padding(0);
            this.gbxRedBalanza.Name = "gbxRedBalanza";
            this.gbxRedBalanza.Size = new System.Drawing.Size(224, 434);
            this.gbxRedBalanza.TabIndex = 0;
            this.gbxRedBalanza.Text = "Red de balanzas";
            // 
            // scalesTreeList
            // 
            this.scalesTreeList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.scalesTreeList.CheckBoxes = true;
            this.scalesTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scalesTreeList.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scalesTreeList.HideSelection = false;
            this.scalesTreeList.ImageIndex = 0;
            this.scalesTreeList.ImageList = this.imageList1;
            this.scalesTreeList.Indent = 27;
            this.scalesTreeList.ItemHeight = 24;
            this.scalesTreeList.Location = new System.Drawing.Point(2, 22);
            this.scalesTreeList.Name = "scalesTreeList";
            this.scalesTreeList.SelectedImageIndex = 0;
            this.scalesTreeList.Size = new System.Drawing.Size(220, 410);
            this.scalesTreeList.TabIndex = 1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "TIENDA2_24x24-32.png");
            this.imageList1.Images.SetKeyName(1, "BALANZA GIRADA_24x24-32.png");
            this.imageList1.Images.SetKeyName(2, "BALANZA GIRADA_16x16-32_verde.png");
            this.imageList1.Images.SetKeyName(3, "BALANZA GIRADA_16x16-32_rojo.png");
            this.imageList1.Images.SetKeyName(4, "package.png");
            this.imageList1.Images.SetKeyName(5, "businessman.png");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.btnFuncionSec, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnEnviar, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbxRedBalanza, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(569, 63);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(224, 524);
            this.tableLayoutPanel1.TabIndex = 31;
            this.tableLayoutPanel1.Visible = false;
            // 
            // btnFuncionSec
            // 
            this.btnFuncionSec.BackColor = System.Drawing.Color.Transparent;
            this.btnFuncionSec.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.AzulCiruela;
            this.btnFuncionSec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFuncionSec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFuncionSec.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.Gris;
            this.btnFuncionSec.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnFuncionSec.FlatAppearance.BorderSize = 0;
            this.btnFuncionSec.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnFuncionSec.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFuncionSec.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFuncionSec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFuncionSec.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.btnFuncionSec.ForeColor = System.Drawing.Color.Black;
            this.btnFuncionSec.Image = global::SolmeZo.Properties.Resources.FLECHA_ABAJO_NEGRA;
            this.btnFuncionSec.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFuncionSec.Led = false;
            this.btnFuncionSec.Location = new System.Drawing.Point(3, 482);
            this.btnFuncionSec.Name = "btnFuncionSec";
            this.btnFuncionSec.Selectable = false;
            this.btnFuncionSec.Size = new System.Drawing.Size(218, 39);
            this.btnFuncionSec.TabIndex = 2;
            this.btnFuncionSec.Text = "Sec";
            this.btnFuncionSec.UseVisualStyleBackColor = true;
            this.btnFuncionSec.Visible = false;
            this.btnFuncionSec.Click += new System.EventHandler(this.btnFuncionSec_Click);
            // 
            // btnEnviar
            // 
            this.btnEnviar.BackColor = System.Drawing.Color.Transparent;
            this.btnEnviar.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.AzulCiruela;
            this.btnEnviar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEnviar.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.Gris;
            this.btnEnviar.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnEnviar.FlatAppearance.BorderSize = 0;
            this.btnEnviar.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnEnviar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEnviar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEnviar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnviar.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.btnEnviar.ForeColor = System.Drawing.Color.Black;
            this.btnEnviar.Image = global::SolmeZo.Properties.Resources.FLECHA_ARRIBA_NEGRA;
            this.btnEnviar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEnviar.Led = false;
            this.btnEnviar.Location = new System.Drawing.Point(3, 437);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Selectable = false;
            this.btnEnviar.Size = new System.Drawing.Size(218, 39);
            this.btnEnviar.TabIndex = 1;
            this.btnEnviar.Text = "Enviar";
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            this.btnEnviar.MouseHover += new System.EventHandler(this.control_MouseHover);
            // 
            // pnlMenuExportar
            // 
            this.pnlMenuExportar.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlMenuExportar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMenuExportar.Controls.Add(this.btnTxt);
            this.pnlMenuExportar.Controls.Add(this.btnRtf);
            this.pnlMenuExportar.Controls.Add(this.btnXls);
            this.pnlMenuExportar.Controls.Add(this.btnPdf);
            this.pnlMenuExportar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMenuExportar.Location = new System.Drawing.Point(338, 193);
            this.pnlMenuExportar.Name = "pnlMenuExportar";
            this.pnlMenuExportar.Size = new System.Drawing.Size(120, 200);
            this.pnlMenuExportar.TabIndex = 32;
            this.pnlMenuExportar.Visible = false;
            // 
            // btnTxt
            // 
            this.btnTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTxt.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnTxt.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnTxt.FlatAppearance.BorderSize = 0;
            this.btnTxt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LemonChiffon;
            this.btnTxt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTxt.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTxt.Image = global::SolmeZo.Properties.Resources.file_txt;
            this.btnTxt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTxt.Location = new System.Drawing.Point(0, 147);
            this.btnTxt.Name = "btnTxt";
            this.btnTxt.Size = new System.Drawing.Size(118, 49);
            this.btnTxt.TabIndex = 3;
            this.btnTxt.Text = "TXT    ";
            this.btnTxt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTxt.UseVisualStyleBackColor = true;
            this.btnTxt.Click += new System.EventHandler(this.btnTxt_Click);
            // 
            // btnRtf
            // 
            this.btnRtf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRtf.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRtf.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnRtf.FlatAppearance.BorderSize = 0;
            this.btnRtf.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LemonChiffon;
            this.btnRtf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRtf.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRtf.Image = global::SolmeZo.Properties.Resources.file_rtf;
            this.btnRtf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRtf.Location = new System.Drawing.Point(0, 98);
            this.btnRtf.Name = "btnRtf";
            this.btnRtf.Size = new System.Drawing.Size(118, 49);
            this.btnRtf.TabIndex = 2;
            this.btnRtf.Text = "RTF    ";
            this.btnRtf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRtf.UseVisualStyleBackColor = true;
            this.btnRtf.Click += new System.EventHandler(this.btnRtf_Click);
            // 
            // btnXls
            // 
            this.btnXls.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnXls.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnXls.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnXls.FlatAppearance.BorderSize = 0;
            this.btnXls.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LemonChiffon;
            this.btnXls.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnXls.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXls.Image = global::SolmeZo.Properties.Resources.file_xls;
            this.btnXls.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnXls.Location = new System.Drawing.Point(0, 49);
            this.btnXls.Name = "btnXls";
            this.btnXls.Size = new System.Drawing.Size(118, 49);
            this.btnXls.TabIndex = 1;
            this.btnXls.Text = "XLS    ";
            this.btnXls.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnXls.UseVisualStyleBackColor = true;
            this.btnXls.Click += new System.EventHandler(this.btnXls_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPdf.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPdf.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnPdf.FlatAppearance.BorderSize = 0;
            this.btnPdf.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LemonChiffon;
            this.btnPdf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPdf.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPdf.Image = global::SolmeZo.Properties.Resources.file_pdf;
            this.btnPdf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPdf.Location = new System.Drawing.Point(0, 0);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(118, 49);
            this.btnPdf.TabIndex = 0;
            this.btnPdf.Text = "PDF    ";
            this.btnPdf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPdf.UseVisualStyleBackColor = true;
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // frmDetalle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(806, 587);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMenuExportar);
            this.Controls.Add(this.bCancelar);
            this.Controls.Add(this.fLPBotoneraPrincipal);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.grdDatos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDetalle";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Deactivate += new System.EventHandler(this.frmDetalle_Deactivate);
            this.Load += new System.EventHandler(this.FrmDetalleExpress_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDetalleExpress_FormClosing);
            this.MouseHover += new System.EventHandler(this.control_MouseHover);
            this.fLPBotoneraPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxRedBalanza)).EndInit();
            this.gbxRedBalanza.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlMenuExportar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

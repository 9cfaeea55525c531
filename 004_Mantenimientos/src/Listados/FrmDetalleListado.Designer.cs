using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Mantenimientos.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Mask;
using System;

namespace Mantenimientos.Listados
{
    partial class FrmDetalleListado
    {
        #region Atributos

        private IContainer components;
        protected Button bCancelar;
        protected FlowLayoutPanel fLPBotoneraPrincipal;
        protected Button btnImprimir;
        protected Button btnExportar;
        private BarButtonItem btnGrupoGuardar2;
        private Panel pnlMenuExportar;
        private Button btnPdf;
        private Button btnTxt;
        private Button btnRtf;
        private Button btnXls;
        private ToolTipController toolTipController;
        protected ChartControl chartControl1;
        protected Button btnRefrescar;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupControl gbxFiltros;
        private Panel panel1;
        protected Panel pnlFiltro3;
        protected Label lblFiltro3;
        protected Panel pnlFiltro2;
        protected Label lblFiltro2;
        protected Panel pnlFiltro1;
        protected Label lblFiltro1;
        protected Button btnCargar;
        protected MySplitContainerControl splitContainer;
        protected CheckedComboBoxEdit cboFiltro1;
        protected CheckedComboBoxEdit cboFiltro3;
        protected CheckedComboBoxEdit cboFiltro2;
        protected Panel pnlFechaInicio;
        protected Label lblFechaInicio;
        protected Panel pnlFechaFin;
        protected Label lblFechaFin;
        protected Panel pnlFiltro4;
        protected Label lblFiltro4;
        protected CheckedComboBoxEdit cboFiltro4;
        protected GridControl grdDatos;
        protected GridView grvDatos;
        protected Button btnCambiarPosGrafica;
        protected Label lblTitulo;
        protected CustomDate dtpFechaInicio;
        protected CustomDate dtpFechaFin;
        protected Panel pnlFiltro5;
        protected CheckBox chkFiltro5;
        protected Panel pnlFiltro6;
        protected CheckBox chkFiltro6;
        protected TextEdit txtHoraDesde;
        protected TextEdit txtHoraHasta;
        #endregion Atributos

        #region Métodos

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDetalleListado));
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel1 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PiePointOptions piePointOptions1 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView1 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel2 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView2 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.bCancelar = new System.Windows.Forms.Button();
            this.fLPBotoneraPrincipal = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCargar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.btnCambiarPosGrafica = new System.Windows.Forms.Button();
            this.grdDatos = new DevExpress.XtraGrid.GridControl();
            this.grvDatos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnGrupoGuardar2 = new DevExpress.XtraBars.BarButtonItem();
            this.pnlMenuExportar = new System.Windows.Forms.Panel();
            this.btnTxt = new System.Windows.Forms.Button();
            this.btnRtf = new System.Windows.Forms.Button();
            this.btnXls = new System.Windows.Forms.Button();
            this.btnPdf = new System.Windows.Forms.Button();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.splitContainer = new MySplitContainerControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbxFiltros = new DevExpress.XtraEditors.GroupControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlFiltro5 = new System.Windows.Forms.Panel();
            this.chkFiltro5 = new System.Windows.Forms.CheckBox();
            this.pnlFiltro4 = new System.Windows.Forms.Panel();
            this.lblFiltro4 = new System.Windows.Forms.Label();
            this.cboFiltro4 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.pnlFiltro3 = new System.Windows.Forms.Panel();
            this.lblFiltro3 = new System.Windows.Forms.Label();
            this.cboFiltro3 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.pnlFiltro2 = new System.Windows.Forms.Panel();
            this.lblFiltro2 = new System.Windows.Forms.Label();
            this.cboFiltro2 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.pnlFiltro1 = new System.Windows.Forms.Panel();
            this.lblFiltro1 = new System.Windows.Forms.Label();
            this.cboFiltro1 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.pnlFiltro6 = new System.Windows.Forms.Panel();
            this.chkFiltro6 = new System.Windows.Forms.CheckBox();
            this.pnlFechaFin = new System.Windows.Forms.Panel();
            this.txtHoraHasta = new DevExpress.XtraEditors.TextEdit();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.dtpFechaFin = new Mantenimientos.Controls.CustomDate();
            this.pnlFechaInicio = new System.Windows.Forms.Panel();
            this.txtHoraDesde = new DevExpress.XtraEditors.TextEdit();
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.dtpFechaInicio = new Mantenimientos.Controls.CustomDate();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.fLPBotoneraPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatos)).BeginInit();
            this.pnlMenuExportar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxFiltros)).BeginInit();
            this.gbxFiltros.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlFiltro5.SuspendLayout();
            this.pnlFiltro4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro4.Properties)).BeginInit();
            this.pnlFiltro3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro3.Properties)).BeginInit();
            this.pnlFiltro2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro2.Properties)).BeginInit();
            this.pnlFiltro1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro1.Properties)).BeginInit();
            this.pnlFiltro6.SuspendLayout();
            this.pnlFechaFin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoraHasta.Properties)).BeginInit();
            this.pnlFechaInicio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoraDesde.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bCancelar
            // 
            this.bCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancelar.BackgroundImage = Mantenimientos.Properties.Resources.RojoTecla40x40;
            this.bCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancelar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.bCancelar.Image = Mantenimientos.Properties.Resources.ACruzBlanca27x27;
            this.bCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bCancelar.Location = new System.Drawing.Point(978, 55);
            this.bCancelar.Name = "bCancelar";
            this.bCancelar.Size = new System.Drawing.Size(41, 41);
            this.bCancelar.TabIndex = 1;
            this.bCancelar.UseVisualStyleBackColor = true;
            this.bCancelar.Click += new System.EventHandler(this.bCancelar_Click);
            // 
            // fLPBotoneraPrincipal
            // 
            this.fLPBotoneraPrincipal.BackColor = System.Drawing.Color.Transparent;
            this.fLPBotoneraPrincipal.Controls.Add(this.btnCargar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnImprimir);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnExportar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnRefrescar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnCambiarPosGrafica);
            this.fLPBotoneraPrincipal.Location = new System.Drawing.Point(6, 55);
            this.fLPBotoneraPrincipal.Name = "fLPBotoneraPrincipal";
            this.fLPBotoneraPrincipal.Size = new System.Drawing.Size(526, 45);
            this.fLPBotoneraPrincipal.TabIndex = 0;
            // 
            // btnCargar
            // 
            this.btnCargar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnCargar.Image = Mantenimientos.Properties.Resources.run;
            this.btnCargar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCargar.Location = new System.Drawing.Point(0, 0);
            this.btnCargar.Margin = new System.Windows.Forms.Padding(0);
            this.btnCargar.Name = "btnCargar";
            this.btnCargar.Size = new System.Drawing.Size(60, 41);
            this.btnCargar.TabIndex = 0;
            this.btnCargar.Tag = "cargar";
            this.btnCargar.UseVisualStyleBackColor = true;
            this.btnCargar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnCargar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnCargar.Click += new System.EventHandler(this.btnCargar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Enabled = false;
            this.btnImprimir.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnImprimir.Image = Mantenimientos.Properties.Resources.printer;
            this.btnImprimir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnImprimir.Location = new System.Drawing.Point(65, 0);
            this.btnImprimir.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(60, 41);
            this.btnImprimir.TabIndex = 1;
            this.btnImprimir.Tag = "imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnImprimir.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Enabled = false;
            this.btnExportar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnExportar.Image = ((System.Drawing.Image)(resources.GetObject("btnExportar.Image")));
            this.btnExportar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExportar.Location = new System.Drawing.Point(130, 0);
            this.btnExportar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(60, 41);
            this.btnExportar.TabIndex = 2;
            this.btnExportar.Tag = "Exportar";
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnExportar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Enabled = false;
            this.btnRefrescar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnRefrescar.Image = Mantenimientos.Properties.Resources.document_refresh;
            this.btnRefrescar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRefrescar.Location = new System.Drawing.Point(195, 0);
            this.btnRefrescar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(60, 41);
            this.btnRefrescar.TabIndex = 3;
            this.btnRefrescar.Tag = "refrescar";
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnRefrescar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // btnCambiarPosGrafica
            // 
            this.btnCambiarPosGrafica.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnCambiarPosGrafica.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCambiarPosGrafica.Location = new System.Drawing.Point(260, 0);
            this.btnCambiarPosGrafica.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnCambiarPosGrafica.Name = "btnCambiarPosGrafica";
            this.btnCambiarPosGrafica.Size = new System.Drawing.Size(60, 41);
            this.btnCambiarPosGrafica.TabIndex = 4;
            this.btnCambiarPosGrafica.Tag = "CambiarPosGrafica";
            this.btnCambiarPosGrafica.UseVisualStyleBackColor = true;
            this.btnCambiarPosGrafica.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btnCambiarPosGrafica.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            this.btnCambiarPosGrafica.Click += new System.EventHandler(this.btnCambiarPosGrafica_Click);
            // 
            // grdDatos
            // 
            this.grdDatos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDatos.Location = new System.Drawing.Point(0, 0);
            this.grdDatos.LookAndFeel.SkinName = "Black";
            this.grdDatos.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdDatos.MainView = this.grvDatos;
            this.grdDatos.Name = "grdDatos";
            this.grdDatos.Size = new System.Drawing.Size(414, 655);
            this.grdDatos.TabIndex = 0;
            this.grdDatos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatos});
            // 
            // grvDatos
            // 
            this.grvDatos.Appearance.Empty.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grvDatos.Appearance.Empty.Options.UseBackColor = true;
            this.grvDatos.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatos.Appearance.FooterPanel.Options.UseFont = true;
            this.grvDatos.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatos.Appearance.GroupRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.grvDatos.Appearance.GroupRow.Options.UseFont = true;
            this.grvDatos.Appearance.GroupRow.Options.UseForeColor = true;
            this.grvDatos.AppearancePrint.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatos.AppearancePrint.FooterPanel.Options.UseFont = true;
            this.grvDatos.AppearancePrint.GroupRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvDatos.AppearancePrint.GroupRow.Options.UseFont = true;
            this.grvDatos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grvDatos.ColumnPanelRowHeight = 20;
            this.grvDatos.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.grvDatos.FooterPanelHeight = 28;
            this.grvDatos.GridControl = this.grdDatos;
            this.grvDatos.GroupRowHeight = 20;
            this.grvDatos.IndicatorWidth = 17;
            this.grvDatos.LevelIndent = 20;
            this.grvDatos.Name = "grvDatos";
            this.grvDatos.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvDatos.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvDatos.OptionsBehavior.Editable = false;
            this.grvDatos.OptionsCustomization.AllowGroup = false;
            this.grvDatos.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvDatos.OptionsDetail.AllowZoomDetail = false;
            this.grvDatos.OptionsDetail.EnableMasterViewMode = false;
            this.grvDatos.OptionsDetail.ShowDetailTabs = false;
            this.grvDatos.OptionsDetail.SmartDetailExpand = false;
            this.grvDatos.OptionsMenu.EnableColumnMenu = false;
            this.grvDatos.OptionsMenu.EnableFooterMenu = false;
            this.grvDatos.OptionsNavigation.AutoMoveRowFocus = false;
            this.grvDatos.OptionsNavigation.UseTabKey = false;
            this.grvDatos.OptionsPrint.ExpandAllGroups = false;
            this.grvDatos.OptionsPrint.PrintGroupFooter = false;
            this.grvDatos.OptionsPrint.UsePrintStyles = true;
            this.grvDatos.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvDatos.OptionsSelection.EnableAppearanceHideSelection = false;
            this.grvDatos.OptionsSelection.UseIndicatorForSelection = false;
            this.grvDatos.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvDatos.OptionsView.ShowGroupPanel = false;
            this.grvDatos.OptionsView.ShowIndicator = false;
            this.grvDatos.PaintStyleName = "Skin";
            this.grvDatos.RowHeight = 20;
            this.grvDatos.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grvDatos_CustomDrawGroupRow);
            this.grvDatos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grvDatos_KeyDown);
            this.grvDatos.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grvDatos_CustomColumnDisplayText);
            this.grvDatos.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvDatos_CustomDrawCell);
            this.grvDatos.ColumnFilterChanged += new System.EventHandler(this.grvDatos_ColumnFilterChanged);
            // 
            // btnGrupoGuardar2
            // 
            this.btnGrupoGuardar2.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnGrupoGuardar2.Caption = "Guardar";
            this.btnGrupoGuardar2.Id = 164;
            this.btnGrupoGuardar2.Name = "btnGrupoGuardar2";
            this.btnGrupoGuardar2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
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
            this.pnlMenuExportar.Location = new System.Drawing.Point(433, 13);
            this.pnlMenuExportar.Name = "pnlMenuExportar";
            this.pnlMenuExportar.Size = new System.Drawing.Size(120, 200);
            this.pnlMenuExportar.TabIndex = 30;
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
            this.btnTxt.Image = global::Mantenimientos.Properties.Resources.file_txt;
            this.btnTxt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTxt.Location = new System.Drawing.Point(0, 147);
            this.btnTxt.Name = "btnTxt";
            this.btnTxt.Size = new System.Drawing.Size(118, 49);
            this.btnTxt.TabIndex = 7;
            this.btnTxt.TabStop = false;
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
            this.btnRtf.Image = global::Mantenimientos.Properties.Resources.file_rtf;
            this.btnRtf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRtf.Location = new System.Drawing.Point(0, 98);
            this.btnRtf.Name = "btnRtf";
            this.btnRtf.Size = new System.Drawing.Size(118, 49);
            this.btnRtf.TabIndex = 6;
            this.btnRtf.TabStop = false;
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
            this.btnXls.Image = global::Mantenimientos.Properties.Resources.file_xls;
            this.btnXls.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnXls.Location = new System.Drawing.Point(0, 49);
            this.btnXls.Name = "btnXls";
            this.btnXls.Size = new System.Drawing.Size(118, 49);
            this.btnXls.TabIndex = 5;
            this.btnXls.TabStop = false;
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
            this.btnPdf.Image = global::Mantenimientos.Properties.Resources.file_pdf;
            this.btnPdf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPdf.Location = new System.Drawing.Point(0, 0);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(118, 49);
            this.btnPdf.TabIndex = 4;
            this.btnPdf.TabStop = false;
            this.btnPdf.Text = "PDF    ";
            this.btnPdf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPdf.UseVisualStyleBackColor = true;
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 500;
            this.toolTipController.CloseOnClick = DevExpress.Utils.DefaultBoolean.True;
            this.toolTipController.Rounded = true;
            // 
            // chartControl1
            // 
            this.chartControl1.AppearanceName = "Pastel Kit";
            this.chartControl1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chartControl1.BorderOptions.Visible = false;
            this.chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl1.Location = new System.Drawing.Point(0, 0);
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Zoom;
            pieSeriesLabel1.LineVisible = true;
            pieSeriesLabel1.ResolveOverlappingMode = DevExpress.XtraCharts.ResolveOverlappingMode.Default;
            series1.Label = pieSeriesLabel1;
            series1.Name = "Series 1";
            piePointOptions1.PercentOptions.ValueAsPercent = false;
            piePointOptions1.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Fixed;
            series1.PointOptions = piePointOptions1;
            pieSeriesView1.RuntimeExploding = false;
            series1.View = pieSeriesView1;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            pieSeriesLabel2.LineVisible = true;
            this.chartControl1.SeriesTemplate.Label = pieSeriesLabel2;
            pieSeriesView2.RuntimeExploding = false;
            this.chartControl1.SeriesTemplate.View = pieSeriesView2;
            this.chartControl1.Size = new System.Drawing.Size(387, 655);
            this.chartControl1.TabIndex = 31;
            this.chartControl1.TabStop = false;
            chartTitle1.TextColor = System.Drawing.Color.Black;
            chartTitle1.Visible = false;
            this.chartControl1.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            this.chartControl1.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.chartControl1_CustomDrawSeriesPoint);
            this.chartControl1.CustomDrawAxisLabel += new DevExpress.XtraCharts.CustomDrawAxisLabelEventHandler(this.chartControl1_CustomDrawAxisLabel);
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            this.splitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainer.Location = new System.Drawing.Point(203, 3);
            this.splitContainer.LookAndFeel.SkinName = "The Asphalt World";
            this.splitContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.grdDatos);
            this.splitContainer.Panel2.Controls.Add(this.chartControl1);
            this.splitContainer.Size = new System.Drawing.Size(813, 655);
            this.splitContainer.SplitterPosition = 414;
            this.splitContainer.TabIndex = 33;
            this.splitContainer.SplitterMoved += new System.EventHandler(this.splitContainer_SplitterMoved);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.splitContainer, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbxFiltros, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 105);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1019, 661);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // gbxFiltros
            // 
            this.gbxFiltros.Controls.Add(this.panel1);
            this.gbxFiltros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxFiltros.Location = new System.Drawing.Point(3, 3);
            this.gbxFiltros.LookAndFeel.SkinName = "Black";
            this.gbxFiltros.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gbxFiltros.Name = "gbxFiltros";
            this.gbxFiltros.Size = new System.Drawing.Size(194, 655);
            this.gbxFiltros.TabIndex = 0;
            this.gbxFiltros.Text = "Filtros";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.pnlFiltro5);
            this.panel1.Controls.Add(this.pnlFiltro4);
            this.panel1.Controls.Add(this.pnlFiltro3);
            this.panel1.Controls.Add(this.pnlFiltro2);
            this.panel1.Controls.Add(this.pnlFiltro1);
            this.panel1.Controls.Add(this.pnlFiltro6);
            this.panel1.Controls.Add(this.pnlFechaFin);
            this.panel1.Controls.Add(this.pnlFechaInicio);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(190, 631);
            this.panel1.TabIndex = 0;
            // 
            // pnlFiltro5
            // 
            this.pnlFiltro5.Controls.Add(this.chkFiltro5);
            this.pnlFiltro5.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFiltro5.Location = new System.Drawing.Point(0, 380);
            this.pnlFiltro5.Name = "pnlFiltro5";
            this.pnlFiltro5.Size = new System.Drawing.Size(190, 44);
            this.pnlFiltro5.TabIndex = 0;
            this.pnlFiltro5.Visible = false;
            // 
            // chkFiltro5
            // 
            this.chkFiltro5.AutoSize = true;
            this.chkFiltro5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFiltro5.Location = new System.Drawing.Point(6, 12);
            this.chkFiltro5.Name = "chkFiltro5";
            this.chkFiltro5.Size = new System.Drawing.Size(86, 20);
            this.chkFiltro5.TabIndex = 2;
            this.chkFiltro5.Text = "checkBox1";
            this.chkFiltro5.UseVisualStyleBackColor = true;
            // 
            // pnlFiltro4
            // 
            this.pnlFiltro4.Controls.Add(this.lblFiltro4);
            this.pnlFiltro4.Controls.Add(this.cboFiltro4);
            this.pnlFiltro4.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFiltro4.Location = new System.Drawing.Point(0, 324);
            this.pnlFiltro4.Name = "pnlFiltro4";
            this.pnlFiltro4.Size = new System.Drawing.Size(190, 56);
            this.pnlFiltro4.TabIndex = 9;
            // 
            // lblFiltro4
            // 
            this.lblFiltro4.AutoSize = true;
            this.lblFiltro4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFiltro4.Location = new System.Drawing.Point(3, 8);
            this.lblFiltro4.Name = "lblFiltro4";
            this.lblFiltro4.Size = new System.Drawing.Size(42, 16);
            this.lblFiltro4.TabIndex = 1;
            this.lblFiltro4.Text = "label3";
            // 
            // cboFiltro4
            // 
            this.cboFiltro4.Location = new System.Drawing.Point(3, 27);
            this.cboFiltro4.Name = "cboFiltro4";
            this.cboFiltro4.Properties.AllowFocused = false;
            this.cboFiltro4.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboFiltro4.Properties.Appearance.Options.UseFont = true;
            this.cboFiltro4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("cboFiltro4.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.cboFiltro4.Properties.LookAndFeel.SkinName = "Black";
            this.cboFiltro4.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cboFiltro4.Size = new System.Drawing.Size(184, 22);
            this.cboFiltro4.TabIndex = 5;
            this.cboFiltro4.TabStop = false;
            this.cboFiltro4.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbo_CustomDisplayText);
            // 
            // pnlFiltro3
            // 
            this.pnlFiltro3.Controls.Add(this.lblFiltro3);
            this.pnlFiltro3.Controls.Add(this.cboFiltro3);
            this.pnlFiltro3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFiltro3.Location = new System.Drawing.Point(0, 268);
            this.pnlFiltro3.Name = "pnlFiltro3";
            this.pnlFiltro3.Size = new System.Drawing.Size(190, 56);
            this.pnlFiltro3.TabIndex = 6;
            // 
            // lblFiltro3
            // 
            this.lblFiltro3.AutoSize = true;
            this.lblFiltro3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFiltro3.Location = new System.Drawing.Point(3, 8);
            this.lblFiltro3.Name = "lblFiltro3";
            this.lblFiltro3.Size = new System.Drawing.Size(42, 16);
            this.lblFiltro3.TabIndex = 1;
            this.lblFiltro3.Text = "label3";
            // 
            // cboFiltro3
            // 
            this.cboFiltro3.Location = new System.Drawing.Point(3, 27);
            this.cboFiltro3.Name = "cboFiltro3";
            this.cboFiltro3.Properties.AllowFocused = false;
            this.cboFiltro3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboFiltro3.Properties.Appearance.Options.UseFont = true;
            this.cboFiltro3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("cboFiltro3.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.cboFiltro3.Properties.LookAndFeel.SkinName = "Black";
            this.cboFiltro3.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cboFiltro3.Size = new System.Drawing.Size(184, 22);
            this.cboFiltro3.TabIndex = 4;
            this.cboFiltro3.TabStop = false;
            this.cboFiltro3.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbo_CustomDisplayText);
            // 
            // pnlFiltro2
            // 
            this.pnlFiltro2.Controls.Add(this.lblFiltro2);
            this.pnlFiltro2.Controls.Add(this.cboFiltro2);
            this.pnlFiltro2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFiltro2.Location = new System.Drawing.Point(0, 212);
            this.pnlFiltro2.Name = "pnlFiltro2";
            this.pnlFiltro2.Size = new System.Drawing.Size(190, 56);
            this.pnlFiltro2.TabIndex = 5;
            // 
            // lblFiltro2
            // 
            this.lblFiltro2.AutoSize = true;
            this.lblFiltro2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFiltro2.Location = new System.Drawing.Point(3, 8);
            this.lblFiltro2.Name = "lblFiltro2";
            this.lblFiltro2.Size = new System.Drawing.Size(42, 16);
            this.lblFiltro2.TabIndex = 1;
            this.lblFiltro2.Text = "label2";
            // 
            // cboFiltro2
            // 
            this.cboFiltro2.Location = new System.Drawing.Point(3, 27);
            this.cboFiltro2.Name = "cboFiltro2";
            this.cboFiltro2.Properties.AllowFocused = false;
            this.cboFiltro2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboFiltro2.Properties.Appearance.Options.UseFont = true;
            this.cboFiltro2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("cboFiltro2.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.cboFiltro2.Properties.LookAndFeel.SkinName = "Black";
            this.cboFiltro2.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cboFiltro2.Size = new System.Drawing.Size(184, 22);
            this.cboFiltro2.TabIndex = 3;
            this.cboFiltro2.TabStop = false;
            this.cboFiltro2.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbo_CustomDisplayText);
            // 
            // pnlFiltro1
            // 
            this.pnlFiltro1.Controls.Add(this.lblFiltro1);
            this.pnlFiltro1.Controls.Add(this.cboFiltro1);
            this.pnlFiltro1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFiltro1.Location = new System.Drawing.Point(0, 156);
            this.pnlFiltro1.Name = "pnlFiltro1";
            this.pnlFiltro1.Size = new System.Drawing.Size(190, 56);
            this.pnlFiltro1.TabIndex = 1;
            // 
            // lblFiltro1
            // 
            this.lblFiltro1.AutoSize = true;
            this.lblFiltro1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFiltro1.Location = new System.Drawing.Point(3, 8);
            this.lblFiltro1.Name = "lblFiltro1";
            this.lblFiltro1.Size = new System.Drawing.Size(42, 16);
            this.lblFiltro1.TabIndex = 1;
            this.lblFiltro1.Text = "label1";
            // 
            // cboFiltro1
            // 
            this.cboFiltro1.Location = new System.Drawing.Point(3, 30);
            this.cboFiltro1.Name = "cboFiltro1";
            this.cboFiltro1.Properties.AllowFocused = false;
            this.cboFiltro1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cboFiltro1.Properties.Appearance.Options.UseFont = true;
            this.cboFiltro1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("cboFiltro1.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null, true)});
            this.cboFiltro1.Properties.LookAndFeel.SkinName = "Black";
            this.cboFiltro1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cboFiltro1.Size = new System.Drawing.Size(184, 22);
            this.cboFiltro1.TabIndex = 2;
            this.cboFiltro1.TabStop = false;
            this.cboFiltro1.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbo_CustomDisplayText);
            // 
            // pnlFiltro6
            // 
            this.pnlFiltro6.Controls.Add(this.chkFiltro6);
            this.pnlFiltro6.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFiltro6.Location = new System.Drawing.Point(0, 112);
            this.pnlFiltro6.Name = "pnlFiltro6";
            this.pnlFiltro6.Size = new System.Drawing.Size(190, 44);
            this.pnlFiltro6.TabIndex = 11;
            this.pnlFiltro6.Visible = false;
            // 
            // chkFiltro6
            // 
            this.chkFiltro6.AutoSize = true;
            this.chkFiltro6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFiltro6.Location = new System.Drawing.Point(6, 12);
            this.chkFiltro6.Name = "chkFiltro6";
            this.chkFiltro6.Size = new System.Drawing.Size(86, 20);
            this.chkFiltro6.TabIndex = 2;
            this.chkFiltro6.Text = "checkBox1";
            this.chkFiltro6.UseVisualStyleBackColor = true;
            this.chkFiltro6.CheckedChanged += new System.EventHandler(this.chkFiltro6_CheckedChanged);
            // 
            // pnlFechaFin
            // 
            this.pnlFechaFin.Controls.Add(this.txtHoraHasta);
            this.pnlFechaFin.Controls.Add(this.lblFechaFin);
            this.pnlFechaFin.Controls.Add(this.dtpFechaFin);
            this.pnlFechaFin.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFechaFin.Location = new System.Drawing.Point(0, 56);
            this.pnlFechaFin.Name = "pnlFechaFin";
            this.pnlFechaFin.Size = new System.Drawing.Size(190, 56);
            this.pnlFechaFin.TabIndex = 8;
            // 
            // txtHoraHasta
            // 
            this.txtHoraHasta.EditValue = "23:59";
            this.txtHoraHasta.Location = new System.Drawing.Point(134, 28);
            this.txtHoraHasta.Name = "txtHoraHasta";
            this.txtHoraHasta.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHoraHasta.Properties.Appearance.Options.UseFont = true;
            this.txtHoraHasta.Properties.Appearance.Options.UseTextOptions = true;
            this.txtHoraHasta.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtHoraHasta.Properties.LookAndFeel.SkinName = "Black";
            this.txtHoraHasta.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtHoraHasta.Properties.Mask.EditMask = "HH:mm";
            this.txtHoraHasta.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.txtHoraHasta.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHoraHasta.Size = new System.Drawing.Size(47, 22);
            this.txtHoraHasta.TabIndex = 110;
            this.txtHoraHasta.Visible = false;
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaFin.Location = new System.Drawing.Point(3, 8);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new System.Drawing.Size(42, 16);
            this.lblFechaFin.TabIndex = 1;
            this.lblFechaFin.Text = "label3";
            // 
            // dtpFechaFin
            // 
            this.dtpFechaFin.BackColor = System.Drawing.Color.Transparent;
            this.dtpFechaFin.Location = new System.Drawing.Point(3, 27);
            this.dtpFechaFin.Name = "dtpFechaFin";
            this.dtpFechaFin.PosicionaArriba = false;
            this.dtpFechaFin.Size = new System.Drawing.Size(178, 20);
            this.dtpFechaFin.TabIndex = 1;
            this.dtpFechaFin.TabStop = false;
            this.dtpFechaFin.Value = new System.DateTime(((long)(0)));
            // 
            // pnlFechaInicio
            // 
            this.pnlFechaInicio.Controls.Add(this.txtHoraDesde);
            this.pnlFechaInicio.Controls.Add(this.lblFechaInicio);
            this.pnlFechaInicio.Controls.Add(this.dtpFechaInicio);
            this.pnlFechaInicio.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFechaInicio.Location = new System.Drawing.Point(0, 0);
            this.pnlFechaInicio.Name = "pnlFechaInicio";
            this.pnlFechaInicio.Size = new System.Drawing.Size(190, 56);
            this.pnlFechaInicio.TabIndex = 7;
            // 
            // txtHoraDesde
            // 
            this.txtHoraDesde.EditValue = "00:00";
            this.txtHoraDesde.Location = new System.Drawing.Point(134, 26);
            this.txtHoraDesde.Name = "txtHoraDesde";
            this.txtHoraDesde.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHoraDesde.Properties.Appearance.Options.UseFont = true;
            this.txtHoraDesde.Properties.Appearance.Options.UseTextOptions = true;
            this.txtHoraDesde.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtHoraDesde.Properties.LookAndFeel.SkinName = "Black";
            this.txtHoraDesde.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtHoraDesde.Properties.Mask.EditMask = "HH:mm";
            this.txtHoraDesde.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.txtHoraDesde.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHoraDesde.Size = new System.Drawing.Size(47, 22);
            this.txtHoraDesde.TabIndex = 109;
            this.txtHoraDesde.Visible = false;
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaInicio.Location = new System.Drawing.Point(3, 8);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new System.Drawing.Size(42, 16);
            this.lblFechaInicio.TabIndex = 1;
            this.lblFechaInicio.Text = "label3";
            // 
            // dtpFechaInicio
            // 
            this.dtpFechaInicio.BackColor = System.Drawing.Color.Transparent;
            this.dtpFechaInicio.Location = new System.Drawing.Point(3, 27);
            this.dtpFechaInicio.Name = "dtpFechaInicio";
            this.dtpFechaInicio.PosicionaArriba = false;
            this.dtpFechaInicio.Size = new System.Drawing.Size(178, 20);
            this.dtpFechaInicio.TabIndex = 0;
            this.dtpFechaInicio.TabStop = false;
            this.dtpFechaInicio.Value = new System.DateTime(((long)(0)));
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(1022, 46);
            this.lblTitulo.TabIndex = 93;
            this.lblTitulo.Text = "Detalle tickets";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmDetalleListado
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1022, 766);
            this.ControlBox = false;
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.pnlMenuExportar);
            this.Controls.Add(this.bCancelar);
            this.Controls.Add(this.fLPBotoneraPrincipal);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDetalleListado";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmDetalleListado_Load);
            this.fLPBotoneraPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDatos)).EndInit();
            this.pnlMenuExportar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxFiltros)).EndInit();
            this.gbxFiltros.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlFiltro5.ResumeLayout(false);
            this.pnlFiltro5.PerformLayout();
            this.pnlFiltro4.ResumeLayout(false);
            this.pnlFiltro4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro4.Properties)).EndInit();
            this.pnlFiltro3.ResumeLayout(false);
            this.pnlFiltro3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro3.Properties)).EndInit();
            this.pnlFiltro2.ResumeLayout(false);
            this.pnlFiltro2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro2.Properties)).EndInit();
            this.pnlFiltro1.ResumeLayout(false);
            this.pnlFiltro1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFiltro1.Properties)).EndInit();
            this.pnlFiltro6.ResumeLayout(false);
            this.pnlFiltro6.PerformLayout();
            this.pnlFechaFin.ResumeLayout(false);
            this.pnlFechaFin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoraHasta.Properties)).EndInit();
            this.pnlFechaInicio.ResumeLayout(false);
            this.pnlFechaInicio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoraDesde.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion Métodos
    }
}

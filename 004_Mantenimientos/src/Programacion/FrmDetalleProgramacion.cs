/*
 * Lists the stored automatic communication schedules in a grid and lets the user toggle them or
 * open editor forms to add, change or remove them. It can also run up to four actions at once on
 * the scales ticked in a tree. CargarDatos queries each schedule joined with its per-scale rows
 * into a DataSet bound to the grid. FormatearColumnas must follow every load, because the grid
 * regenerates its columns from that data. Whether any schedule is active decides, through
 * ComprobarActivacionScheduler, whether the scheduler process is started and a shortcut to it kept
 * in the Startup folder. Immediate runs write a program file for the scheduler, and a timer keeps
 * the run button disabled until that file disappears.
 */
namespace Mantenimientos.Programacion {
	using System;
	using System.Data;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using SolmeZo;
	using GarbeLor;
	using System.Collections.Generic;
	using Microsoft.Win32;
	using DevExpress.Data;
	using DevExpress.XtraPrinting;
	using DevExpress.Utils;
	using System.Drawing;

	using SchedulerComs;

	using ComunicacionesBalPC.ComunicacionesL;
	using System.IO;
	using System.Drawing.Drawing2D;

	using System.Data.Common;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;
	using DevExpress.XtraGrid.Columns;
	using System.Threading;
using FuncionesComunes = SolmeZo.FuncionesComunes;

	/// <summary>
	/// Descripción breve de FrmDetalleProgramacion.
	/// </summary>
	public class FrmDetalleProgramacion : System.Windows.Forms.Form {
		#region Variables comunes
		/// <summary>
		/// The leading backslash lets the name be appended straight to Application.StartupPath. Its
		/// file name without extension also names the Startup shortcut, giving "SchedulerComs.url".
		/// </summary>
		private string nombreExe = "\\SchedulerComs.exe";
		#endregion

		#region Variables Propias
		/// <summary>
		/// Running count for the footer summary, reset at the start of each summary pass in
		/// grvAutomatico_CustomSummaryCalculate.
		/// </summary>
		private int filas;
		/// <summary>
		/// IdProgramacion of the previous row seen in the summary pass; a change from it counts one
		/// more schedule.
		/// </summary>
		private int ultimoId;
		/// <summary>
		/// Grid layout file for this screen. RefrescarDatos and the closing handler write it, and
		/// FormatearColumnas reads it when it exists.
		/// </summary>
		private string rutaConfig = Globales.RUTA_DIRECTORIO_CONFIG + "\\FrmProgramacionComs.xml";

		/// <summary>
		/// Adapter built on the same select as the grid. It is handed to the editor forms together
		/// with the bound DataSet.
		/// </summary>
		protected DbDataAdapter da;
		/// <summary>
		/// Check editor for the Activa column, created once and reused across reloads.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riActivada;

		#endregion Variables Propias

		#region Controles
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Button btnCancelar;
		private DevExpress.XtraEditors.GroupControl gbxManual;
		private DevExpress.XtraEditors.GroupControl gbxAutomatico;
		private DevExpress.XtraGrid.GridControl grdAutomatico;
		private DevExpress.XtraGrid.Views.Grid.GridView grvAutomatico;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private GarbeLor.OtherControls.ScalesTreeList scalesTreeList1;
		private System.Windows.Forms.ImageList imageList1;
		protected System.Windows.Forms.Button btnBorrar;
		protected System.Windows.Forms.Button btnNuevo;
		protected System.Windows.Forms.Button btnRefrescar;
		protected System.Windows.Forms.Button btnModificar;
		protected System.Windows.Forms.Button btnPrint;
		private DevExpress.XtraEditors.GroupControl gbxAcciones;
		private DevExpress.XtraEditors.GroupControl gbxRedBalanzas;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox comboBox4;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label lblCuarto;
		private System.Windows.Forms.Label lblTercero;
		private System.Windows.Forms.Label lblSegundo;
		private System.Windows.Forms.Label lblPrimero;
		private DevExpress.Utils.ToolTipController toolTipController;
		/// <summary>
		/// After an immediate run it ticks every 500 ms, the interval set in InitializeComponent,
		/// until the program file is gone.
		/// </summary>
		private System.Windows.Forms.Timer timerProgManual;
		private GarbeLor.OtherControls.ImageButton btnEjectuar;
		private System.Windows.Forms.Panel pnlMenuExportar;
		private System.Windows.Forms.Button btnTxt;
		private System.Windows.Forms.Button btnRtf;
		private System.Windows.Forms.Button btnXls;
		private System.Windows.Forms.Button btnPdf;
		protected System.Windows.Forms.Button btnImprimir;
		protected System.Windows.Forms.Button btnExportar;
		#endregion Controles
		
		#region Condtructores/Destructores

		/// <summary>
		/// Only builds the controls; translation and data loading happen in the Load handler.
		/// </summary>
		public FrmDetalleProgramacion() {
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// components owns the designer-created timer, image list, tooltip controller and
			// look-and-feel, so disposing it releases them with the form.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion Condtructores/Destructores

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Designer layout and event wiring. The timer ticks every 500 ms, and the preview button
		/// and the export panel start hidden. The grid merges cells and routes display text,
		/// drawing, summaries and double-clicks to the handlers below. The Activa MouseDown handler
		/// is attached later, in FormatearColumnas.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDetalleProgramacion));
			this.btnCancelar = new System.Windows.Forms.Button();
			this.gbxManual = new DevExpress.XtraEditors.GroupControl();
			this.gbxRedBalanzas = new DevExpress.XtraEditors.GroupControl();
			this.scalesTreeList1 = new GarbeLor.OtherControls.ScalesTreeList();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.gbxAcciones = new DevExpress.XtraEditors.GroupControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblCuarto = new System.Windows.Forms.Label();
			this.lblTercero = new System.Windows.Forms.Label();
			this.lblSegundo = new System.Windows.Forms.Label();
			this.lblPrimero = new System.Windows.Forms.Label();
			this.comboBox4 = new System.Windows.Forms.ComboBox();
			this.comboBox3 = new System.Windows.Forms.ComboBox();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.gbxAutomatico = new DevExpress.XtraEditors.GroupControl();
			this.grdAutomatico = new DevExpress.XtraGrid.GridControl();
			this.grvAutomatico = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this.btnBorrar = new System.Windows.Forms.Button();
			this.btnNuevo = new System.Windows.Forms.Button();
			this.btnRefrescar = new System.Windows.Forms.Button();
			this.btnModificar = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.timerProgManual = new System.Windows.Forms.Timer(this.components);
			this.btnEjectuar = new GarbeLor.OtherControls.ImageButton();
			this.pnlMenuExportar = new System.Windows.Forms.Panel();
			this.btnTxt = new System.Windows.Forms.Button();
			this.btnRtf = new System.Windows.Forms.Button();
			this.btnXls = new System.Windows.Forms.Button();
			this.btnPdf = new System.Windows.Forms.Button();
			this.btnImprimir = new System.Windows.Forms.Button();
			this.btnExportar = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.gbxManual)).BeginInit();
			this.gbxManual.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxRedBalanzas)).BeginInit();
			this.gbxRedBalanzas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxAcciones)).BeginInit();
			this.gbxAcciones.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxAutomatico)).BeginInit();
			this.gbxAutomatico.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdAutomatico)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvAutomatico)).BeginInit();
			this.pnlMenuExportar.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancelar
			// 
			this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancelar.BackgroundImage")));
			this.btnCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancelar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
			this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
			this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancelar.Location = new System.Drawing.Point(749, 12);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.Size = new System.Drawing.Size(40, 40);
			this.btnCancelar.TabIndex = 8;
			this.btnCancelar.Tag = "F";
			this.btnCancelar.UseVisualStyleBackColor = true;
			this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
			// 
			// gbxManual
			// 
			this.gbxManual.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.gbxManual.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbxManual.AppearanceCaption.Options.UseFont = true;
			this.gbxManual.Controls.Add(this.gbxRedBalanzas);
			this.gbxManual.Controls.Add(this.gbxAcciones);
			this.gbxManual.Location = new System.Drawing.Point(501, 63);
			this.gbxManual.Name = "gbxManual";
			this.gbxManual.Size = new System.Drawing.Size(288, 472);
			this.gbxManual.TabIndex = 9;
			this.gbxManual.Text = "Programacion manual";
			// 
			// gbxRedBalanzas
			// 
			this.gbxRedBalanzas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gbxRedBalanzas.Controls.Add(this.scalesTreeList1);
			this.gbxRedBalanzas.Location = new System.Drawing.Point(0, 156);
			this.gbxRedBalanzas.Name = "gbxRedBalanzas";
			this.gbxRedBalanzas.Size = new System.Drawing.Size(288, 316);
			this.gbxRedBalanzas.TabIndex = 2;
			this.gbxRedBalanzas.Text = "Red de balanzas";
			// 
			// scalesTreeList1
			// 
			this.scalesTreeList1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.scalesTreeList1.CheckBoxes = true;
			this.scalesTreeList1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scalesTreeList1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.scalesTreeList1.ImageIndex = 0;
			this.scalesTreeList1.ImageList = this.imageList1;
			this.scalesTreeList1.Indent = 24;
			this.scalesTreeList1.ItemHeight = 21;
			this.scalesTreeList1.Location = new System.Drawing.Point(2, 22);
			this.scalesTreeList1.Name = "scalesTreeList1";
			this.scalesTreeList1.SelectedImageIndex = 0;
			this.scalesTreeList1.Size = new System.Drawing.Size(284, 292);
			this.scalesTreeList1.TabIndex = 0;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "TIENDA2_24x24-32.png");
			this.imageList1.Images.SetKeyName(1, "BALANZA GIRADA_24x24-32.png");
			this.imageList1.Images.SetKeyName(2, "BALANZA GIRADA_16x16-32_verde.png");
			this.imageList1.Images.SetKeyName(3, "BALANZA GIRADA_16x16-32_rojo.png");
			// 
			// gbxAcciones
			// 
			this.gbxAcciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gbxAcciones.Controls.Add(this.panel1);
			this.gbxAcciones.Location = new System.Drawing.Point(0, 22);
			this.gbxAcciones.Name = "gbxAcciones";
			this.gbxAcciones.Size = new System.Drawing.Size(288, 132);
			this.gbxAcciones.TabIndex = 1;
			this.gbxAcciones.Text = "Acciones";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.lblCuarto);
			this.panel1.Controls.Add(this.lblTercero);
			this.panel1.Controls.Add(this.lblSegundo);
			this.panel1.Controls.Add(this.lblPrimero);
			this.panel1.Controls.Add(this.comboBox4);
			this.panel1.Controls.Add(this.comboBox3);
			this.panel1.Controls.Add(this.comboBox2);
			this.panel1.Controls.Add(this.comboBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(2, 22);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(284, 108);
			this.panel1.TabIndex = 0;
			// 
			// lblCuarto
			// 
			this.lblCuarto.AutoSize = true;
			this.lblCuarto.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCuarto.Location = new System.Drawing.Point(9, 87);
			this.lblCuarto.Name = "lblCuarto";
			this.lblCuarto.Size = new System.Drawing.Size(23, 16);
			this.lblCuarto.TabIndex = 7;
			this.lblCuarto.Text = "4º";
			// 
			// lblTercero
			// 
			this.lblTercero.AutoSize = true;
			this.lblTercero.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTercero.Location = new System.Drawing.Point(9, 60);
			this.lblTercero.Name = "lblTercero";
			this.lblTercero.Size = new System.Drawing.Size(23, 16);
			this.lblTercero.TabIndex = 6;
			this.lblTercero.Text = "3º";
			// 
			// lblSegundo
			// 
			this.lblSegundo.AutoSize = true;
			this.lblSegundo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSegundo.Location = new System.Drawing.Point(9, 33);
			this.lblSegundo.Name = "lblSegundo";
			this.lblSegundo.Size = new System.Drawing.Size(23, 16);
			this.lblSegundo.TabIndex = 5;
			this.lblSegundo.Text = "2º";
			// 
			// lblPrimero
			// 
			this.lblPrimero.AutoSize = true;
			this.lblPrimero.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPrimero.Location = new System.Drawing.Point(9, 6);
			this.lblPrimero.Name = "lblPrimero";
			this.lblPrimero.Size = new System.Drawing.Size(23, 16);
			this.lblPrimero.TabIndex = 4;
			this.lblPrimero.Text = "1º";
			// 
			// comboBox4
			// 
			this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBox4.FormattingEnabled = true;
			this.comboBox4.Location = new System.Drawing.Point(38, 84);
			this.comboBox4.Name = "comboBox4";
			this.comboBox4.Size = new System.Drawing.Size(243, 22);
			this.comboBox4.TabIndex = 3;
			// 
			// comboBox3
			// 
			this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBox3.FormattingEnabled = true;
			this.comboBox3.Location = new System.Drawing.Point(38, 57);
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.Size = new System.Drawing.Size(243, 22);
			this.comboBox3.TabIndex = 2;
			// 
			// comboBox2
			// 
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.Location = new System.Drawing.Point(38, 30);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(243, 22);
			this.comboBox2.TabIndex = 1;
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(38, 3);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(243, 22);
			this.comboBox1.TabIndex = 0;
			// 
			// gbxAutomatico
			// 
			this.gbxAutomatico.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gbxAutomatico.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbxAutomatico.AppearanceCaption.Options.UseFont = true;
			this.gbxAutomatico.Controls.Add(this.grdAutomatico);
			this.gbxAutomatico.Location = new System.Drawing.Point(12, 63);
			this.gbxAutomatico.Name = "gbxAutomatico";
			this.gbxAutomatico.Size = new System.Drawing.Size(483, 512);
			this.gbxAutomatico.TabIndex = 10;
			this.gbxAutomatico.Text = "Programacion automatica";
			// 
			// grdAutomatico
			// 
			this.grdAutomatico.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdAutomatico.Location = new System.Drawing.Point(2, 22);
			this.grdAutomatico.MainView = this.grvAutomatico;
			this.grdAutomatico.Name = "grdAutomatico";
			this.grdAutomatico.Size = new System.Drawing.Size(479, 488);
			this.grdAutomatico.TabIndex = 0;
			this.grdAutomatico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.grvAutomatico});
			// 
			// grvAutomatico
			// 
			this.grvAutomatico.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grvAutomatico.Appearance.FooterPanel.Options.UseFont = true;
			this.grvAutomatico.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grvAutomatico.GridControl = this.grdAutomatico;
			this.grvAutomatico.Name = "grvAutomatico";
			this.grvAutomatico.OptionsCustomization.AllowQuickHideColumns = false;
			this.grvAutomatico.OptionsDetail.AllowZoomDetail = false;
			this.grvAutomatico.OptionsDetail.EnableMasterViewMode = false;
			this.grvAutomatico.OptionsDetail.ShowDetailTabs = false;
			this.grvAutomatico.OptionsDetail.SmartDetailExpand = false;
			this.grvAutomatico.OptionsMenu.EnableColumnMenu = false;
			this.grvAutomatico.OptionsMenu.EnableFooterMenu = false;
			this.grvAutomatico.OptionsMenu.EnableGroupPanelMenu = false;
			this.grvAutomatico.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.grvAutomatico.OptionsView.AllowCellMerge = true;
			this.grvAutomatico.OptionsView.ShowGroupPanel = false;
			this.grvAutomatico.CellMerge += new DevExpress.XtraGrid.Views.Grid.CellMergeEventHandler(this.grvAutomatico_CellMerge);
			this.grvAutomatico.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grvAutomatico_CustomColumnDisplayText);
			this.grvAutomatico.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvAutomatico_CustomDrawCell);
			this.grvAutomatico.DoubleClick += new System.EventHandler(this.grvAutomatico_DoubleClick);
			this.grvAutomatico.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.grvAutomatico_CustomSummaryCalculate);
			this.grvAutomatico.CustomDrawFooter += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grvAutomatico_CustomDrawFooter);
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.SkinName = "Black";
			// 
			// btnBorrar
			// 
			this.btnBorrar.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnBorrar.Image = global::Mantenimientos.Properties.Resources.document_error;
			this.btnBorrar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnBorrar.Location = new System.Drawing.Point(147, 12);
			this.btnBorrar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.btnBorrar.Name = "btnBorrar";
			this.btnBorrar.Size = new System.Drawing.Size(60, 41);
			this.btnBorrar.TabIndex = 17;
			this.btnBorrar.Tag = "Baja";
			this.btnBorrar.UseVisualStyleBackColor = true;
			this.btnBorrar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			this.btnBorrar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
			this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
			// 
			// btnNuevo
			// 
			this.btnNuevo.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnNuevo.Image = global::Mantenimientos.Properties.Resources.document_add;
			this.btnNuevo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnNuevo.Location = new System.Drawing.Point(17, 12);
			this.btnNuevo.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.btnNuevo.Name = "btnNuevo";
			this.btnNuevo.Size = new System.Drawing.Size(60, 41);
			this.btnNuevo.TabIndex = 16;
			this.btnNuevo.Tag = "Alta";
			this.btnNuevo.UseVisualStyleBackColor = true;
			this.btnNuevo.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			this.btnNuevo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
			this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
			// 
			// btnRefrescar
			// 
			this.btnRefrescar.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnRefrescar.Image = global::Mantenimientos.Properties.Resources.document_refresh;
			this.btnRefrescar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnRefrescar.Location = new System.Drawing.Point(212, 12);
			this.btnRefrescar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.btnRefrescar.Name = "btnRefrescar";
			this.btnRefrescar.Size = new System.Drawing.Size(60, 41);
			this.btnRefrescar.TabIndex = 18;
			this.btnRefrescar.Tag = "refrescar";
			this.btnRefrescar.UseVisualStyleBackColor = true;
			this.btnRefrescar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			this.btnRefrescar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
			this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
			// 
			// btnModificar
			// 
			this.btnModificar.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnModificar.Image = global::Mantenimientos.Properties.Resources.document_edit;
			this.btnModificar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnModificar.Location = new System.Drawing.Point(82, 12);
			this.btnModificar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.btnModificar.Name = "btnModificar";
			this.btnModificar.Size = new System.Drawing.Size(60, 41);
			this.btnModificar.TabIndex = 19;
			this.btnModificar.Tag = "editar";
			this.btnModificar.UseVisualStyleBackColor = true;
			this.btnModificar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			this.btnModificar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
			this.btnModificar.Click += new System.EventHandler(this.btnModificar_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnPrint.Image = global::Mantenimientos.Properties.Resources.printer_view;
			this.btnPrint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnPrint.Location = new System.Drawing.Point(277, 12);
			this.btnPrint.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(60, 41);
			this.btnPrint.TabIndex = 20;
			this.btnPrint.Tag = "chkPrevisualizar";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Visible = false;
			this.btnPrint.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			this.btnPrint.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// toolTipController
			// 
			this.toolTipController.AutoPopDelay = 500;
			this.toolTipController.CloseOnClick = DevExpress.Utils.DefaultBoolean.True;
			this.toolTipController.Rounded = true;
			// 
			// timerProgManual
			// 
			this.timerProgManual.Interval = 500;
			this.timerProgManual.Tick += new System.EventHandler(this.timerProgManual_Tick);
			// 
			// btnEjectuar
			// 
			this.btnEjectuar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEjectuar.BackColor = System.Drawing.Color.Transparent;
			this.btnEjectuar.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Gris;
			this.btnEjectuar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnEjectuar.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.APAGADO;
			this.btnEjectuar.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
			this.btnEjectuar.FlatAppearance.BorderSize = 0;
			this.btnEjectuar.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.btnEjectuar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnEjectuar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnEjectuar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEjectuar.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.btnEjectuar.Image = global::Mantenimientos.Properties.Resources.FLECHA_ARRIBA_NEGRA;
			this.btnEjectuar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEjectuar.Led = false;
			this.btnEjectuar.Location = new System.Drawing.Point(503, 541);
			this.btnEjectuar.Name = "btnEjectuar";
			this.btnEjectuar.Selectable = false;
			this.btnEjectuar.Size = new System.Drawing.Size(286, 34);
			this.btnEjectuar.TabIndex = 22;
			this.btnEjectuar.Text = "Ejecutar inmediatamente";
			this.btnEjectuar.UseVisualStyleBackColor = true;
			this.btnEjectuar.Click += new System.EventHandler(this.btnEjectuar_Click);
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
			this.pnlMenuExportar.Location = new System.Drawing.Point(600, 26);
			this.pnlMenuExportar.Name = "pnlMenuExportar";
			this.pnlMenuExportar.Size = new System.Drawing.Size(120, 200);
			this.pnlMenuExportar.TabIndex = 31;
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
			this.btnPdf.Text = "PDF    ";
			this.btnPdf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPdf.UseVisualStyleBackColor = true;
			this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
			// 
			// btnImprimir
			// 
			this.btnImprimir.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnImprimir.Image = global::Mantenimientos.Properties.Resources.printer;
			this.btnImprimir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnImprimir.Location = new System.Drawing.Point(342, 12);
			this.btnImprimir.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.btnImprimir.Name = "btnImprimir";
			this.btnImprimir.Size = new System.Drawing.Size(60, 41);
			this.btnImprimir.TabIndex = 32;
			this.btnImprimir.Tag = "imprimir";
			this.btnImprimir.UseVisualStyleBackColor = true;
			this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
			// 
			// btnExportar
			// 
			this.btnExportar.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnExportar.Image = global::Mantenimientos.Properties.Resources.document_into;
			this.btnExportar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnExportar.Location = new System.Drawing.Point(407, 12);
			this.btnExportar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.btnExportar.Name = "btnExportar";
			this.btnExportar.Size = new System.Drawing.Size(60, 41);
			this.btnExportar.TabIndex = 33;
			this.btnExportar.Tag = "Exportar";
			this.btnExportar.UseVisualStyleBackColor = true;
			this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
			// 
			// FrmDetalleProgramacion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DarkGray;
			this.ClientSize = new System.Drawing.Size(801, 587);
			this.Controls.Add(this.pnlMenuExportar);
			this.Controls.Add(this.btnModificar);
			this.Controls.Add(this.btnRefrescar);
			this.Controls.Add(this.btnBorrar);
			this.Controls.Add(this.btnNuevo);
			this.Controls.Add(this.gbxManual);
			this.Controls.Add(this.btnCancelar);
			this.Controls.Add(this.gbxAutomatico);
			this.Controls.Add(this.btnEjectuar);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnExportar);
			this.Controls.Add(this.btnImprimir);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmDetalleProgramacion";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "FrmProgramacionComs";
			this.Deactivate += new System.EventHandler(this.FrmDetalleProgramacion_Deactivate);
			this.Load += new System.EventHandler(this.FrmProgramacionComs_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmProgramacionComs_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.gbxManual)).EndInit();
			this.gbxManual.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxRedBalanzas)).EndInit();
			this.gbxRedBalanzas.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxAcciones)).EndInit();
			this.gbxAcciones.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxAutomatico)).EndInit();
			this.gbxAutomatico.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdAutomatico)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvAutomatico)).EndInit();
			this.pnlMenuExportar.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Metodos Privados
		/// <summary>
		/// Traducir las etiquetas
		/// </summary>
		private void TraducirPantalla() {
			// Replaces the designer captions with texts from the translation table; it runs once
			// at load, before the data.
			gbxAutomatico.Text = AccesoMensajes.ObtenerTraduccion("Automatico");
			gbxManual.Text = AccesoMensajes.ObtenerTraduccion("Manual");
			gbxAcciones.Text = AccesoMensajes.ObtenerTraduccion("Acciones");
			gbxRedBalanzas.Text = AccesoMensajes.ObtenerTraduccion("RedDeBalanzas");
			btnEjectuar.Text = AccesoMensajes.ObtenerTraduccion("EjecutarAhora");
		}

		/// <summary>
		/// Mostrar columnas en el grid
		/// </summary>
		private void FormatearColumnas() {
			foreach (GridColumn column in grvAutomatico.Columns) {
				column.Visible = false;
				column.OptionsColumn.AllowEdit = false;
				column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			}
			grvAutomatico.Columns["Fecha"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// Dates follow the short date pattern of the current thread culture.
			grvAutomatico.Columns["Fecha"].DisplayFormat.FormatString = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
			grvAutomatico.Columns["IdAccion"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			grvAutomatico.Columns["Repeticion"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

			// The query selects Fecha a second time as Hora. This column replaces the generated Hora
			// column and shows only hours and minutes, so date and time appear in separate columns.
			grvAutomatico.Columns.Remove(grvAutomatico.Columns["Hora"]);
			GridColumn gridColumn = new GridColumn();
			gridColumn.Name = "gcHora";
			gridColumn.FieldName = "Hora";
			gridColumn.DisplayFormat.FormatType = FormatType.DateTime;
			gridColumn.DisplayFormat.FormatString = "HH:mm";
			gridColumn.Visible = true;
			gridColumn.OptionsColumn.AllowEdit = false;
				gridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			grvAutomatico.Columns.Add(gridColumn);
			grvAutomatico.Columns["Activa"].Visible = true;

			grvAutomatico.Columns["IdProgramacion"].Visible = true;
			grvAutomatico.Columns["NombreProgramacion"].Visible = true;
			grvAutomatico.Columns["Fecha"].Visible = true;
			grvAutomatico.Columns["Hora"].Visible = true;
			grvAutomatico.Columns["Repeticion"].Visible = true;
			grvAutomatico.Columns["NombreTienda"].Visible = true;
			grvAutomatico.Columns["NombreBalanza"].Visible = true;
			grvAutomatico.Columns["IdAccion"].Visible = true;
			grvAutomatico.Columns["Orden"].Visible = true;

			// Left-to-right display order, with Activa first and IdAccion last.
			grvAutomatico.Columns["Activa"].VisibleIndex = 0;
			grvAutomatico.Columns["IdProgramacion"].VisibleIndex = 1;
			grvAutomatico.Columns["NombreProgramacion"].VisibleIndex = 2;
			grvAutomatico.Columns["Fecha"].VisibleIndex = 3;
			grvAutomatico.Columns["Hora"].VisibleIndex = 4;
			grvAutomatico.Columns["Repeticion"].VisibleIndex = 5;
			grvAutomatico.Columns["NombreTienda"].VisibleIndex = 6;
			grvAutomatico.Columns["NombreBalanza"].VisibleIndex = 7;
			grvAutomatico.Columns["Orden"].VisibleIndex = 8;
			grvAutomatico.Columns["IdAccion"].VisibleIndex = 9;

			// Sorting by IdProgramacion first keeps each schedule's rows together. The row
			// colouring, cell merging and footer count all depend on that.
			grvAutomatico.Columns["IdProgramacion"].SortIndex = 0;
			grvAutomatico.Columns["NombreProgramacion"].SortIndex = 1;
			grvAutomatico.Columns["Fecha"].SortIndex = 2;
			grvAutomatico.Columns["Hora"].SortIndex = 3;
			grvAutomatico.Columns["Repeticion"].SortIndex = 4;
			grvAutomatico.Columns["NombreTienda"].SortIndex = 5;
			grvAutomatico.Columns["NombreBalanza"].SortIndex = 6;
			grvAutomatico.Columns["Orden"].SortIndex = 7;

			// The editor and its MouseDown subscription are created only on the first call.
			// FormatearColumnas runs on every reload, and subscribing each time would toggle
			// Activa several times per click.
			if (riActivada == null) {
				riActivada = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
				riActivada.AllowGrayed = false;
				riActivada.LookAndFeel.UseDefaultLookAndFeel = false;
				riActivada.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
				// The query casts Activa to char, so the checked and unchecked values must be the
				// strings "1" and "0".
				riActivada.ValueChecked = "1";
				riActivada.ValueUnchecked = "0";
				this.grvAutomatico.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grvAutomatico_MouseDown);
			}
			grvAutomatico.Columns["Activa"].ColumnEdit = riActivada;


			// A saved layout overrides the visibility and order set above. Best-fit widths are
			// used only while no layout file exists yet.
			if (System.IO.File.Exists(rutaConfig)) {
				grvAutomatico.RestoreLayoutFromXml(rutaConfig);
			}
			else {
				grvAutomatico.BestFitColumns();
			}
			//Resumen de columnas
			GridSummaryItem gridSummaryItem = new GridSummaryItem(DevExpress.Data.SummaryItemType.Custom, grvAutomatico.Columns[1].FieldName, string.Empty);
			// Custom summary on the second grid column, which is IdProgramacion in the query's
			// column order. Its value comes from grvAutomatico_CustomSummaryCalculate and counts
			// schedules, not rows.
			grvAutomatico.Columns[1].SummaryItem.Assign(gridSummaryItem);
			grvAutomatico.OptionsView.ShowFooter = true;

			// The audit columns are kept out of the column chooser, so the user cannot bring them
			// into view.
			grvAutomatico.Columns["Modificado"].OptionsColumn.ShowInCustomizationForm = false;
			grvAutomatico.Columns["Operacion"].OptionsColumn.ShowInCustomizationForm = false;
			grvAutomatico.Columns["Usuario"].OptionsColumn.ShowInCustomizationForm = false;
			grvAutomatico.Columns["TimeStamp"].OptionsColumn.ShowInCustomizationForm = false;

			//Traducimos las columnas del grid
			AccesoMensajes.TraducirColumnasGridDevExpress(grvAutomatico, "dat_programacion");
		} //FormatearColumnas

		/// <summary>
		/// Reloads the schedule grid, the scale tree and the four action lists from the database.
		/// Clearing the columns first lets the grid regenerate them from the new DataSet, and
		/// FormatearColumnas then formats them.
		/// </summary>
		private void CargarDatos() {
			grvAutomatico.Columns.Clear();

			// Returns one row per schedule and scale; a schedule with no scales still appears once
			// through the left join. Store and scale names are filled only for actions below 10,
			// so listing and backup actions show empty names.
			string selectCommand = "select a.IdEmpresa, a.IdProgramacion, a.NombreProgramacion, a.Fecha, a.Repeticion, a.TiempoRepeticion, a.Lunes, a.Martes, a.Miercoles, a.Jueves, a.Viernes, a.Sabado, a.Domingo, cast(a.Activa as char) as Activa, a.Modificado, a.Operacion, a.Usuario, a.TimeStamp, a.Fecha as Hora, " +
			"b.IdTienda, b.IdBalanza, b.IdAccion, b.Filtro, b.Orden, b.FicheroExportacion, if(b.IdAccion<10, c.Nombre, '') as NombreBalanza," +
			"if(b.IdAccion<10, d.Nombre, '')  as NombreTienda from dat_programacion a left join dat_programacion_balanzas b on a.IdProgramacion = b.IdProgramacion and a.IdEmpresa = b.IdEmpresa left join " +
			"dat_balanza c on b.IdEmpresa = c.IdEmpresa and b.IdTienda = c.IdTienda and b.IdBalanza = c.IdBalanza left join dat_tienda d on b.IdEmpresa = d.IdEmpresa and b.IdTienda = d.IdTienda";

			// When the license check for this key returns false, rows are limited to the single
			// store the subquery returns: the lowest IdTienda meeting its Modificado/Operacion
			// condition.
			if( !FuncionesGenerales.EstadoLicencia("LANLAREL_MTT",false)){
				selectCommand += " WHERE (d.IdTienda = (select IdTienda from dat_tienda where (d.Modificado = 0 OR (d.Modificado = 1 AND d.Operacion <> 'B')) ORDER BY IdTienda ASC LIMIT 1))";
			}

			DataSet dsTemporal = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection,selectCommand);
			// Renames the table so DataMember and the editor forms can refer to it as
			// "dat_programacion".
			dsTemporal.Tables[0].TableName = "dat_programacion";
			da = AccesoDatosGenerico.CreateDataAdapter(selectCommand,AccesoDatosGenerico.Connection, false);
			grdAutomatico.DataSource = dsTemporal;
			grdAutomatico.DataMember = dsTemporal.Tables[0].TableName;

			scalesTreeList1.CargarArbolBalanzas(true, true, string.Empty);

			//cargamos las acciones disponibles en las comboboxs
			DataTable dtAcciones = FrmProgramacionComs.GenerarTablaAcciones();

			comboBox1.DataSource = dtAcciones;
			comboBox1.ValueMember = "IdAccion";
			comboBox1.DisplayMember = "Descripcion";

			// Each combo gets its own copy of the action table. Combos bound to one shared
			// DataTable would share a binding position and always show the same action.
			comboBox2.DataSource = dtAcciones.Copy();
			comboBox2.ValueMember = "IdAccion";
			comboBox2.DisplayMember = "Descripcion";

			comboBox3.DataSource = dtAcciones.Copy();
			comboBox3.ValueMember = "IdAccion";
			comboBox3.DisplayMember = "Descripcion";

			comboBox4.DataSource = dtAcciones.Copy();
			comboBox4.ValueMember = "IdAccion";
			comboBox4.DisplayMember = "Descripcion";

			// The active flags just loaded decide whether the scheduler is started and its Startup
			// shortcut kept.
			ComprobarActivacionScheduler();
		}

		/// <summary>
		/// Saving before the reload keeps any column widths and order the user changed, because
		/// FormatearColumnas restores from the same file.
		/// </summary>
		private void RefrescarDatos() {
			grvAutomatico.SaveLayoutToXml(rutaConfig);

			CargarDatos();
			FormatearColumnas();
		}

		/// <summary>
		/// If any row is active, starts the scheduler process when it is not running and creates
		/// the Startup shortcut when it is missing. With no active rows it removes the shortcut but
		/// leaves a running process alone.
		/// </summary>
		private void ComprobarActivacionScheduler() {
			DataSet ds = grdAutomatico.DataSource as DataSet;
			// Relies on the grid being bound to the DataSet built by CargarDatos.
			DataRow[] rows = ds.Tables[0].Select("Activa = 1");
			if (rows.Length > 0) {
				// Arrancamos el Scheduler en caso de que no este cargado
				ArrancarScheduler();

				if (!SchedulerActivado()) {
					ActivarScheduler();
				}
			}
			else {

				if (SchedulerActivado()) {
					DesactivarScheduler();
				}

			}
		}

		/// <summary>
		/// ArrancarScheduler - Arrancamos un proceso concreto
		/// </summary>
		private void ArrancarScheduler() {
			//Comprobamos que el programa esta arrancado, si no arrancamos
			if (!SchedulerEnMarcha()) {
				// Reached only when no process named SchedulerComs is running, so repeated calls
				// launch at most one instance.
				System.Diagnostics.Process.Start(Application.StartupPath + nombreExe);
			}
		} //ArrancarScheduler

		/// <summary>A running scheduler, by its name or, under Mono (whose processes are named mono), by its command line.</summary>
		private static bool SchedulerEnMarcha() {
			if (System.Diagnostics.Process.GetProcessesByName("SchedulerComs").Length > 0) return true;
			foreach (System.Diagnostics.Process p in System.Diagnostics.Process.GetProcesses())
				try { if (File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains("SchedulerComs.exe")) return true; } catch (IOException) { } catch (UnauthorizedAccessException) { }
			return false;
		}

		/// <summary>The per-user Startup folder; Mono names none, so there the desktop's autostart folder (made if missing) stands for it.</summary>
		private static string CarpetaInicio {
			get {
				string carpeta = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
				return carpeta.Length > 0 ? carpeta : Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "autostart")).FullName;
			}
		}

		/// <summary>
		/// Activar Scheduler - Activa la ejecución del proceso automático para comunicaciones
		/// </summary>
		private void ActivarScheduler() {
			// A shortcut in the per-user Startup folder makes Windows launch the scheduler at
			// logon. Its presence is what SchedulerActivado reports.
			CreaAccesoDirecto(CarpetaInicio, Application.StartupPath + nombreExe);
		} //ActivarScheduler

		private void DesactivarScheduler() {
			//Borramos si el acceso directo existe
			string nombreAppSinExtension = "\\" + System.IO.Path.GetFileNameWithoutExtension(nombreExe) + ".url";
			if (System.IO.File.Exists(CarpetaInicio + nombreAppSinExtension)) {
				System.IO.File.Delete(CarpetaInicio + nombreAppSinExtension);
			}
		} //DesactivarScheduler

		/// <summary>
		/// Reports active only when the shortcut file exists; it does not look at whether the
		/// process is running.
		/// </summary>
		private bool SchedulerActivado() {
			bool scActivado = false;
			//Comprobamos que existe el acceso directo
			string nombreAppSinExtension = "\\" + System.IO.Path.GetFileNameWithoutExtension(nombreExe) + ".url";
			if (System.IO.File.Exists(CarpetaInicio + nombreAppSinExtension)) {
				scActivado = true;
			}
			return scActivado;
		} // SchedulerActivado

		/// <summary>
		/// Writes a minimal Internet shortcut, an INI-style .url file, that points at the
		/// executable. StreamWriter replaces any existing file with the same name.
		/// </summary>
		private void CreaAccesoDirecto(string directorio, string file) {
			string nombreAppSinExtension = System.IO.Path.GetFileNameWithoutExtension(file.Replace('\\', '/'));
			using (StreamWriter writer = new StreamWriter(directorio + "\\" + nombreAppSinExtension + ".url")) {
				writer.WriteLine("[InternetShortcut]");
				writer.WriteLine("URL=file:///" + file);
				writer.WriteLine("IconIndex=0");
				// The icon path uses forward slashes, while the URL line keeps the original
				// backslashes.
				string icon = file.Replace('\\', '/');
				writer.WriteLine("IconFile=" + icon);
				writer.Flush();
			}
		} //CreaAccesoDirecto

		/// <summary>
		/// Botón cancelar
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancelar_Click(object sender, System.EventArgs e) {
			//Invocar el metodo Play de la clase Beep
			if (Globales.Config.PitidosAplicacion) {
				// Beeps for 80 ms at the configured frequency, only when application beeps are
				// enabled.
				Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
			}
			// The MDI parent's navigator combo holds an entry keyed by this form's Tag, and that
			// entry is removed before closing. When the form has no MDI parent the cast yields
			// null and only Close runs.
			frmPrincipal frmprin = (frmPrincipal)this.MdiParent;
			if (frmprin != null) {
				frmprin.BorrarElementoComboNavegador(
					this.Tag.ToString());
			}
			this.Close();
		} // btnCancelar_Click
		#endregion Metodos Privados

		#region Eventos
		/// <summary>
		/// Order matters: translate, then load, then format, because FormatearColumnas needs the
		/// columns generated by binding the data.
		/// </summary>
		private void FrmProgramacionComs_Load(object sender, EventArgs e) {
			TraducirPantalla();

			CargarDatos();
			FormatearColumnas();
		}

		/// <summary>
		/// Stops the polling timer so it cannot tick on a closing form, then saves the layout for
		/// the next opening.
		/// </summary>
		private void FrmProgramacionComs_FormClosing(object sender, FormClosingEventArgs e) {
			timerProgManual.Stop();
			timerProgManual.Dispose();
			grvAutomatico.SaveLayoutToXml(rutaConfig);
		}

		/// <summary>
		/// Turns stored codes into translated labels. A value that does not parse, such as an empty
		/// IdAccion from the left join, becomes 0 and, like any unlisted code, keeps the default
		/// text.
		/// </summary>
		private void grvAutomatico_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e) {
			if ("IdAccion".Equals(e.Column.FieldName)) {

				int idAccion = 0;
				int.TryParse(Convert.ToString(e.Value), out idAccion);
				// Codes 1–4 are communication actions and 11–17 listings; these fall in the ranges
				// btnModificar_Click uses to pick an editor.
				switch (idAccion) {
					case (int)Accion.ACCIONES.ENVIO_MODIFICACIONES:
						e.DisplayText = AccesoMensajes.ObtenerTraduccion("btnEnvioModificaciones");
						break;
					case (int)Accion.ACCIONES.RECOGIDA_VENTAS:
						e.DisplayText = AccesoMensajes.ObtenerTraduccion("btnRecogidaVentas");
						break;
					case (int)Accion.ACCIONES.FIN_DE_DIA:
						e.DisplayText = AccesoMensajes.ObtenerTraduccion("comunicaciones_finDia");
						break;
					case (int)Accion.ACCIONES.INICIALIZACION:
						e.DisplayText = AccesoMensajes.ObtenerTraduccion("btnInicializacion");
						break;
					case (int)Accion.ACCIONESLISTADOS.FRMLISTADODETALLETICKETS:
						e.DisplayText = AccesoMensajes.ObtenerTraduccion("mnuLDetalleTickets");
						break;
					case (int)Accion.ACCIONESLISTADOS.FRMLISTADOPERSONALIZADO:
						e.DisplayText = AccesoMensajes.ObtenerTraduccion("mnuListadoPersonalizado");
						break;
					case (int)Accion.ACCIONESLISTADOS.FRMLISTADOFORMASPAGO:
						e.DisplayText = AccesoMensajes.ObtenerTraduccion("mnuLFormasPago");
						break;
					case (int)Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZA:
						e.DisplayText = AccesoMensajes.ObtenerTraduccion("mnuLArticulosPorBalanza");
						break;
					case (int)Accion.ACCIONESLISTADOS.FRMVENTASPORARTICULO:
						e.DisplayText = AccesoMensajes.ObtenerTraduccion("frmLBVentasArtlblTitulo");
						break;
					case (int)Accion.ACCIONESLISTADOS.FRMVENTASPORVENDEDOR:
						e.DisplayText = AccesoMensajes.ObtenerTraduccion("frmLBVentasEmplblTitulo");
						break;
					case (int)Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZABAARIA:
						e.DisplayText = AccesoMensajes.ObtenerTraduccion("mnuLArticulosTalretia");
						break;
				}
			}
			//Repeticion
			else if ("Repeticion".Equals(e.Column.FieldName)) {
				int cadaCuanto = 0;
				int.TryParse(Convert.ToString(e.Value), out cadaCuanto);

				// Both repetition enums are compared after conversion to Int16. Where each has a
				// member for the same period, either value gives the same label.
				if (cadaCuanto == Convert.ToInt16(Programacion.REPETICION.DIARIA) || cadaCuanto == Convert.ToInt16(Programacion.REPETICIONLISTADOS.DIARIA)) {
					e.DisplayText = AccesoMensajes.ObtenerTraduccion("Diaria");
				}
				else if (cadaCuanto == Convert.ToInt16(Programacion.REPETICION.LUNES_SABADO)) {
					e.DisplayText = AccesoMensajes.ObtenerTraduccion("LunesSabado");
				}
				else if (cadaCuanto == Convert.ToInt16(Programacion.REPETICION.LUNES_VIERNES)) {
					e.DisplayText = AccesoMensajes.ObtenerTraduccion("LunesViernes");
				}
				else if (cadaCuanto == Convert.ToInt16(Programacion.REPETICION.MENSUAL) || cadaCuanto == Convert.ToInt16(Programacion.REPETICIONLISTADOS.MENSUAL)) {
					e.DisplayText = AccesoMensajes.ObtenerTraduccion("Mensual");
				}
				else if (cadaCuanto == Convert.ToInt16(Programacion.REPETICION.SEMANAL) || cadaCuanto == Convert.ToInt16(Programacion.REPETICIONLISTADOS.SEMANAL)) {
					e.DisplayText = AccesoMensajes.ObtenerTraduccion("Semanal");
				}
				else if (cadaCuanto == Convert.ToInt16(Programacion.REPETICION.UNICA)) {
					e.DisplayText = AccesoMensajes.ObtenerTraduccion("NoRepetir");
				}
				else if (cadaCuanto == Convert.ToInt16(Programacion.REPETICION.ESPECIFICA) || cadaCuanto == Convert.ToInt16(Programacion.REPETICIONLISTADOS.ESPECIFICA)) {
					e.DisplayText = AccesoMensajes.ObtenerTraduccion("Especifica");
				}
				else if (cadaCuanto == Convert.ToInt16(Programacion.REPETICIONLISTADOS.MESES3)) {
					e.DisplayText = AccesoMensajes.ObtenerTraduccion("trimestral");
				}
				else if (cadaCuanto == Convert.ToInt16(Programacion.REPETICIONLISTADOS.MESES6)) {
					e.DisplayText = AccesoMensajes.ObtenerTraduccion("semestral");
				}
			}
		}

		/// <summary>
		/// Colours whole schedules rather than single rows. Every row with the focused row's
		/// IdProgramacion gets the highlight colours. Other schedules alternate by id parity, e.g.
		/// id 4 light blue and id 5 alice blue, so all scale rows of one schedule match.
		/// </summary>
		private void grvAutomatico_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
			if (grvAutomatico.IsValidRowHandle(e.RowHandle)) {
				DataRow row = grvAutomatico.GetDataRow(e.RowHandle);

				if (row != null) {
					DataRow currentRow = grvAutomatico.GetDataRow(grvAutomatico.FocusedRowHandle);

					int idProgramacionFocused = 0;
					// TryParse leaves 0 for an empty value, so two unparseable ids compare equal.
					int.TryParse(Convert.ToString(currentRow["IdProgramacion"]), out idProgramacionFocused);
					int idProgramacionRow = 0;
					int.TryParse(Convert.ToString(row["IdProgramacion"]), out idProgramacionRow);
					if (idProgramacionFocused == idProgramacionRow) {
						e.Appearance.BackColor = SystemColors.Highlight;
						e.Appearance.ForeColor = SystemColors.HighlightText;
					}
					else {
						if (idProgramacionRow % 2 == 0) {
							e.Appearance.BackColor = Color.LightBlue;
							e.Appearance.ForeColor = Color.Black;
						}
						else {
							e.Appearance.BackColor = Color.AliceBlue;
							e.Appearance.ForeColor = Color.Black;
						}
					}
				}
			}
		}

		private void btnRefrescar_Click(object sender, EventArgs e) {
			//Invocar el metodo Play de la clase Beep
			if (Globales.Config.PitidosAplicacion) {
				Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
			}
			// Saves the layout and reloads everything through RefrescarDatos.
			this.RefrescarDatos();
		}

		/// <summary>
		/// Allows merging only within one schedule. Rows with different IdProgramacion never merge;
		/// within a schedule the grid's default equal-value rule decides. Example: two rows of
		/// schedule 7 with the same Fecha merge that cell, while rows of schedules 7 and 8 with the
		/// same date stay separate.
		/// </summary>
		private void grvAutomatico_CellMerge(object sender, CellMergeEventArgs e) {
			var val1 = grvAutomatico.GetRowCellValue(e.RowHandle1, "IdProgramacion");
			var val2 = grvAutomatico.GetRowCellValue(e.RowHandle2, "IdProgramacion");

			int idprog1Int = 0;
			int idprog2Int = 0;
			int.TryParse(Convert.ToString(val1), out idprog1Int);
			int.TryParse(Convert.ToString(val2), out idprog2Int);

			if (idprog1Int != idprog2Int) {
				e.Handled = true;
				e.Merge = false;
			}
			else {
				e.Handled = false;
			}
		}

		/// <summary>
		/// Abrimos el registro para modificarlo
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void grvAutomatico_DoubleClick(object sender, EventArgs e) {
			// MousePosition is in screen coordinates, so it is converted to grid coordinates
			// before the hit test.
			Point p = grdAutomatico.PointToClient(MousePosition);
			GridHitInfo hitInfo = grvAutomatico.CalcHitInfo(p);
			// A double-click on the Activa cell is ignored, because a press there already toggles
			// the schedule in grvAutomatico_MouseDown.
			if (hitInfo.InRowCell &&
				hitInfo.RowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle &&
				!hitInfo.Column.FieldName.Equals("Activa")) {

				btnModificar_Click(btnModificar, new EventArgs());
			}
		}

		/// <summary>
		/// Toggles a schedule's Activa flag with one press on its cell, without opening the editor.
		/// The change is applied to every row of that schedule and written to dat_programacion for
		/// the current company; then the scheduler state is checked again.
		/// </summary>
		void grvAutomatico_MouseDown(object sender, MouseEventArgs e) {
			DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = view.CalcHitInfo(e.X, e.Y);
			if (hi.InRowCell && hi.Column.FieldName.Equals("Activa")) {
				if (view.IsValidRowHandle(hi.RowHandle)) {
					DataRow rowProg = view.GetDataRow(hi.RowHandle);
					int idProgramacion = 0;
					if (int.TryParse(Convert.ToString(rowProg["IdProgramacion"]), out idProgramacion)) {
						DataSet dsProgramaciones = view.GridControl.DataSource as DataSet;
						DataRow[] rows = dsProgramaciones.Tables[0].Select("IdProgramacion = " + idProgramacion);
						string nuevoValorActiva = "0";

						// Each row flips according to its own value and reports its own change to
						// the scheduler. nuevoValorActiva becomes "1" if any row was off. Rows of
						// one schedule come from the same dat_programacion row, so they normally
						// all flip the same way.
						foreach (DataRow row in rows) {
							if ("0".Equals(Convert.ToString(row["Activa"]))) {
								row["Activa"] = "1";
								nuevoValorActiva = "1";
								FrmProgramacionComs.GrabarActualizacionScheduler(true, idProgramacion);
							}
							else {
								row["Activa"] = "0";
								FrmProgramacionComs.GrabarActualizacionScheduler(false, idProgramacion);
							}
						}
						string queryUpdate = "update dat_programacion set Activa = " + nuevoValorActiva + " where IdProgramacion = " + idProgramacion + " and IdEmpresa = " + Globales.IdEmpresa;
						AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection,queryUpdate);

						// Marks the edited rows unchanged so the in-memory data matches what was
						// just written and carries no pending modifications.
						dsProgramaciones.AcceptChanges(); // marcamos como comprometidos los cambios
						view.RefreshEditor(true);

						// Turning off the last active schedule removes the Startup shortcut;
						// turning one on makes sure the scheduler runs.
						ComprobarActivacionScheduler();
					}

				}
			}
		}

		/// <summary>
		/// Botón nuevo
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnNuevo_Click(object sender, System.EventArgs e) {
			try {
				//Invocar el metodo Play de la clase Beep
				if (Globales.Config.PitidosAplicacion) {
					Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
				}

				// Gives the editor the bound DataSet, adapter, table name and view so it works on
				// the same data. The grid reloads only when the editor reports success.
				frmProgramacion formProgramacion = new frmProgramacion("Alta", grdAutomatico.DataSource as DataSet, da, "dat_programacion", grvAutomatico);
				formProgramacion.ShowDialog(this);

				if( formProgramacion.AceptarCorrectoProg ){
					RefrescarDatos();
				}
				formProgramacion.Dispose();

			}
			catch (Exception ex) {
				// The error is shown to the user and logged with the method, line and column of
				// the frame that threw.
				CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(ex, true);
				Log.EscribirError(ex.StackTrace, "Metodo: " + st.GetFrame(0).GetMethod().Name + "Error:" + ex.Message + " - Linea: " + st.GetFrame(0).GetFileLineNumber() + " - Columna: " + st.GetFrame(0).GetFileColumnNumber());
			}
		} // btnNuevo_Click

		/// <summary>
		/// Botón Modificar
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnModificar_Click(object sender, System.EventArgs e) {
			try {
				//Invocar el metodo Play de la clase Beep
				if (Globales.Config.PitidosAplicacion) {
					Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
				}

				// Does nothing when no valid row is focused, for example when the grid is empty.
				if (grvAutomatico.IsValidRowHandle(grvAutomatico.FocusedRowHandle) && grvAutomatico.FocusedRowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle) {
					DataSet dsDatos = grdAutomatico.DataSource as DataSet;
					int idAccion = 0;
					// The focused row's action picks the editor: 21 and above the backup editor,
					// 11–20 the listing editor, anything lower the communications editor. For
					// example, IdAccion 12 opens FrmProgramacionListados.
					int.TryParse(Convert.ToString(grvAutomatico.GetDataRow(grvAutomatico.FocusedRowHandle)["IdAccion"]), out idAccion);
					if (idAccion >= 21) {
						FrmProgramacionBackUp formProgramacion = new FrmProgramacionBackUp("Modificacion", dsDatos, da, "dat_programacion", grvAutomatico);
						formProgramacion.ShowDialog(this);
						//miramos si solo hay que refrescar el grid
						if (formProgramacion.AceptarCorrecto) {
							RefrescarDatos();
						}
					}
					else if (idAccion >= 11) {
						FrmProgramacionListados formProgramacion = new FrmProgramacionListados("Modificacion", dsDatos, da, "dat_programacion", grvAutomatico);
						formProgramacion.ShowDialog(this);
						//miramos si solo hay que refrescar el grid
						if (formProgramacion.AceptarCorrecto) {
							RefrescarDatos();
						}
					}
					else {
						FrmProgramacionComs formProgramacion = new FrmProgramacionComs("Modificacion", dsDatos, da, "dat_programacion", grvAutomatico);
						formProgramacion.ShowDialog(this);
						//miramos si solo hay que refrescar el grid
						if (formProgramacion.AceptarCorrecto) {
							RefrescarDatos();
						}
					}
				}
			}
			catch (Exception ex) {
				CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(ex, true);
				Log.EscribirError(ex.StackTrace, "Metodo: " + st.GetFrame(0).GetMethod().Name + "Error:" + ex.Message + " - Linea: " + st.GetFrame(0).GetFileLineNumber() + " - Columna: " + st.GetFrame(0).GetFileColumnNumber());
			}
		}  // btnModificar_Click

		/// <summary>
		/// Borrar Registro
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnBorrar_Click(object sender, System.EventArgs e) {
			try {
				//Invocar el metodo Play de la clase Beep
				if (Globales.Config.PitidosAplicacion) {
					Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
				}


				// Same focused-row guard as btnModificar_Click. The chosen editor opens in Baja
				// mode, and the grid reloads when it reports success.
				if (grvAutomatico.IsValidRowHandle(grvAutomatico.FocusedRowHandle) && grvAutomatico.FocusedRowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle ) {
					DataSet dsDatos = grdAutomatico.DataSource as DataSet;
					int idAccion = 0;
					idAccion = (int)grvAutomatico.GetDataRow(grvAutomatico.FocusedRowHandle)["Repeticion"];
					if (idAccion >= 21) {

						FrmProgramacionBackUp formProgramacion = new FrmProgramacionBackUp("Baja", dsDatos, da, "dat_programacion", grvAutomatico);
						formProgramacion.ShowDialog(this);

						if (formProgramacion.AceptarCorrectoListados) {
							RefrescarDatos();
						}

					}
					else if (idAccion >= 11) {

						FrmProgramacionListados formProgramacion = new FrmProgramacionListados("Baja", dsDatos, da, "dat_programacion", grvAutomatico);
						formProgramacion.ShowDialog(this);

						if (formProgramacion.AceptarCorrectoListados) {
							RefrescarDatos();
						}

					}
					else {
						FrmProgramacionComs formProgramacion = new FrmProgramacionComs("Baja", dsDatos, da, "dat_programacion", grvAutomatico);
						formProgramacion.ShowDialog(this);

						if (formProgramacion.AceptarCorrectoComs) {
							RefrescarDatos();
						}

					}
				}
			}
			catch (Exception ex) {
				CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(ex, true);
				Log.EscribirError(ex.StackTrace, "Metodo: " + st.GetFrame(0).GetMethod().Name + "Error:" + ex.Message + " - Linea: " + st.GetFrame(0).GetFileLineNumber() + " - Columna: " + st.GetFrame(0).GetFileColumnNumber());
			}
		} // btnBorrar_Click

		/// <summary>
		/// Ocultar el grid de personalización de las columnas del grid
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmDetalleProgramacion_Deactivate(object sender, EventArgs e) {
			// Closes the column chooser, if open, so it does not stay floating when the user
			// switches to another form.
			grvAutomatico.DestroyCustomization();
		}

		private void btn_MouseMove(object sender, MouseEventArgs e) {
			// The tooltip text is the translation of the button's Tag, e.g. "Alta" for the
			// new-record button.
			string texto = AccesoMensajes.ObtenerTraduccion(Convert.ToString(((System.Windows.Forms.Control)sender).Tag));
			this.toolTipController.ShowHint(texto, Control.MousePosition);
		}

		private void btn_MouseLeave(object sender, EventArgs e) {
			this.toolTipController.HideHint();
		}

		/// <summary>
		/// Hace una previsualizacion del listado de Programación para imprimir.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPrint_Click(object sender, EventArgs e) {
			if (Globales.Config.PitidosAplicacion) {
			    Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
			}
            // The wait indicator covers document generation and is hidden before the modal preview
            // opens.
            frmEspera.MostrarReloj(AccesoMensajes.ObtenerTraduccion("Generando"));

			// Creo sistema de de impresión
			PrintingSystem printingSystem = new PrintingSystem();
            printingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
			printingSystem.PreviewFormEx.TopMost = false;
			printingSystem.PreviewFormEx.WindowState = FormWindowState.Normal;
			printingSystem.PreviewFormEx.Size = this.Size;
			printingSystem.PreviewFormEx.ShowInTaskbar = false;

			PrintableComponentLink printableComponentLink = new PrintableComponentLink(printingSystem);

			Bitmap logoTienda = null;
			if (File.Exists(Globales.Config.CompanyLogo))
			    {
			    logoTienda = new System.Drawing.Bitmap(Globales.Config.CompanyLogo);
			    printableComponentLink.Images.Add(logoTienda);
			    }

            Listado listado = new Listado();
            // Stored header texts, footer texts and margins seed the page; entries 0–2 of both
            // text arrays are read.
            listado.config = Listado.Cargar(listado);

			printableComponentLink.PageHeaderFooter = new PageHeaderFooter(
			new PageHeaderArea(new string[] { listado.config.textosSuperiores[0], listado.config.textosSuperiores[1], listado.config.textosSuperiores[2] }, new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (System.Byte)(204)), DevExpress.XtraPrinting.BrickAlignment.Center),
				new PageFooterArea(new string[] { listado.config.textosInferiores[0], listado.config.textosInferiores[1], listado.config.textosInferiores[2] }, new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)(204)), DevExpress.XtraPrinting.BrickAlignment.Center));

			printableComponentLink.Margins = new System.Drawing.Printing.Margins(listado.config.left, listado.config.right, listado.config.top, listado.config.bottom);

			printableComponentLink.Component = grdAutomatico;

			printableComponentLink.CreateDocument(true);

			frmEspera.OcultarReloj();
			printableComponentLink.PrintingSystem.PreviewFormEx.ShowDialog(grdAutomatico.LookAndFeel);

            // After the preview closes, the margins and header and footer texts, which the user
            // may have changed there, are copied back and saved. The next preview starts from
            // them.
            listado.config.left = printableComponentLink.Margins.Left;
            listado.config.right = printableComponentLink.Margins.Right;
            listado.config.top = printableComponentLink.Margins.Top;
            listado.config.bottom = printableComponentLink.Margins.Bottom;
            listado.config.textosSuperiores[0] = ((PageHeaderFooter)printableComponentLink.PageHeaderFooter).Header.Content[0];
            listado.config.textosSuperiores[1] = ((PageHeaderFooter)printableComponentLink.PageHeaderFooter).Header.Content[1];
            listado.config.textosSuperiores[2] = ((PageHeaderFooter)printableComponentLink.PageHeaderFooter).Header.Content[2];
            listado.config.textosInferiores[0] = ((PageHeaderFooter)printableComponentLink.PageHeaderFooter).Footer.Content[0];
            listado.config.textosInferiores[1] = ((PageHeaderFooter)printableComponentLink.PageHeaderFooter).Footer.Content[1];
            listado.config.textosInferiores[2] = ((PageHeaderFooter)printableComponentLink.PageHeaderFooter).Footer.Content[2];
			listado.Guardar();

			printingSystem.Dispose();
			printableComponentLink.Dispose();
			if (logoTienda != null) {
				logoTienda.Dispose();
			}
		}

		/// <summary>
		/// Ejecuta un proceso de manera inmediata.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnEjectuar_Click(object sender, EventArgs e) {
			// Collects every ticked scale under every store node. The tree has two levels, stores
			// then scales, and each node carries its DataRow in Tag.
			List<Balanza> balanzas = new List<Balanza>();

			foreach (TreeNode nodoTienda in scalesTreeList1.Nodes) {
				DataRow rowTienda = nodoTienda.Tag as DataRow;
				foreach (TreeNode nodoBalanza in nodoTienda.Nodes) {
					if (nodoBalanza.Checked) {
						DataRow rowBalanza = nodoBalanza.Tag as DataRow;
						Balanza balanza = new Balanza();
						balanza.IdEmpresa = Globales.IdEmpresa;
						balanza.NombreEmpresa = Globales.NombreEmpresa;
						balanza.IdTienda = int.Parse(Convert.ToString(rowBalanza["IdTienda"]));
						balanza.NombreTienda = Convert.ToString(rowTienda["Nombre"]);
						balanza.IdBalanzaMaestra = int.Parse(Convert.ToString(rowBalanza["IdBalanza"]));
						balanza.NombreBalanzaMaestra = Convert.ToString(rowBalanza["Nombre"]);
						balanza.DireccionLogica = Convert.ToString(rowBalanza["DireccionLogica"]);
						balanza.DirIPBalanza = Convert.ToString(rowBalanza["Dir_Ip"]);
                        int balanzaTradicional=0;
                    int.TryParse(Convert.ToString(rowBalanza["BalanzaTradicional"]), out balanzaTradicional);
                        // Sets the scale type from BalanzaTradicional: 20 and above picks the
                        // first type below and 1–19 TRADICIONAL. 0 or an unparseable value keeps
                        // the type a new Balanza starts with.
                        if (balanzaTradicional >= 20) {
                            balanza.TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H;
                        }
						else if (balanzaTradicional >= 1) {
							balanza.TipoBalanza = Balanza.TIPO_BALANZA.SERIE_L;
						}
						balanzas.Add(balanza);
					}
				}
			}


			//comprobamos que no haya acciones repetidas
			bool repetido = FrmProgramacionComs.AccionesRepetidas(comboBox1, comboBox2, comboBox3, comboBox4);
			// Actions are gathered only when no action is chosen twice. Otherwise the list stays
			// empty and the duplicate message appears below.
			ListActions listaAcciones = new ListActions();

			if (!repetido) {
				// orden counts only combos with a selection (an empty choice is DBNull), so gaps
				// close up. For example, actions chosen only in combos 2 and 4 get orden 1 and 2.
				int orden = 1;
				if (comboBox1.SelectedValue != DBNull.Value) {
					Accion.ACCIONES iidAccion1 = (Accion.ACCIONES)comboBox1.SelectedValue;
					Accion accion1 = new Accion(orden, iidAccion1);
					listaAcciones.Add(accion1);
					orden++;
				}

				//Segunda posición
				if (comboBox2.SelectedValue != DBNull.Value) {
					Accion.ACCIONES iidAccion2 = (Accion.ACCIONES)comboBox2.SelectedValue;
					Accion accion2 = new Accion(orden, iidAccion2);
					listaAcciones.Add(accion2);
					orden++;
				}

				//Tercera posición
				if (comboBox3.SelectedValue != DBNull.Value) {
					Accion.ACCIONES iidAccion3 = (Accion.ACCIONES)comboBox3.SelectedValue;
					Accion accion3 = new Accion(orden, iidAccion3);
					listaAcciones.Add(accion3);
					orden++;
				}

				//Cuarta Posición
				if (comboBox4.SelectedValue != DBNull.Value) {
					Accion.ACCIONES iidAccion4 = (Accion.ACCIONES)comboBox4.SelectedValue;
					Accion accion4 = new Accion(orden, iidAccion4);
					listaAcciones.Add(accion4);
					orden++;
				}
			}

			// Needs at least one scale and one action. The scheduler is started before the program
			// file is written so that it is running to pick the file up. The button stays disabled
			// until the timer sees the file removed.
			if (balanzas.Count > 0 && listaAcciones.Count > 0) {
				// Arrancamos el Scheduler en caso de que no este cargado
				ArrancarScheduler();

				Programacion programacionManual = new SchedulerComs.Programacion(balanzas, listaAcciones, DateTime.Now);
				programacionManual.Guardar(ServicioProgramaciones.RUTA_PROGS);
				btnEjectuar.Enabled = false;
				timerProgManual.Start();
			}
			else if( repetido ) {
				GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("ErrorAccionesDuplicadas"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);

			}
			else {
				// With no duplicate but an empty scale or action list, the general error message
				// is shown.
				GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("errorProgramaciones1"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);

			}
		}

		private void timerProgManual_Tick(object sender, EventArgs e) {
			//Esperamos a que el programa haya borrado el fichero para activar de nuevo el envio manual
			if (!File.Exists(ServicioProgramaciones.RUTA_PROGS)) {
				// The file is gone once the scheduler has taken it; only then is a new immediate
				// run allowed.
				btnEjectuar.Enabled = true;
				timerProgManual.Stop();
			}

		}

		private void grvAutomatico_CustomDrawFooter(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e) {
			// Fills the footer with a vertical gradient from white to a translucent blue.
			LinearGradientBrush gradientBrush =
			new LinearGradientBrush(e.Bounds,
			Color.White,
			Color.FromArgb(200, 1, 119, 191), 90f);
			e.Graphics.FillRectangle(gradientBrush, e.Bounds);
			gradientBrush.Dispose();
			e.Handled = true; //Evitamos el dibujado por defecto
		}

		/// <summary>
		/// Counts schedules rather than rows by counting changes of IdProgramacion through the
		/// sorted rows: ids 3, 3, 5, 5, 8 give 3. This depends on the sort keeping each schedule's
		/// rows together. A first id that parses to 0 matches the starting ultimoId and is not
		/// counted.
		/// </summary>
		private void grvAutomatico_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e) {
			switch (e.SummaryProcess) {
				case CustomSummaryProcess.Start:
					filas = 0;
					ultimoId = 0;
					break;
				case CustomSummaryProcess.Calculate:
					int id = 0;
					int.TryParse(Convert.ToString(e.FieldValue), out id);
					if (id != ultimoId) {
						filas++;
						ultimoId = id;
					}
					break;
				case CustomSummaryProcess.Finalize:
					e.TotalValue = filas;
					break;
			}
		}
		/// <summary>
		/// Imprime el listado de programaciones
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnImprimir_Click(object sender, EventArgs e) {
			
			// Prints directly. The middle header text is replaced by the translated title, and the
			// settings are not saved back as they are in btnPrint_Click.
			PrintingSystem printingSystem = new PrintingSystem();
			printingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
			PrintableComponentLink printableComponentLink = new PrintableComponentLink(printingSystem);

			Bitmap logoTienda = null;
			if (File.Exists(Globales.Config.CompanyLogo))
			{
				logoTienda = new System.Drawing.Bitmap(Globales.Config.CompanyLogo);
				printableComponentLink.Images.Add(logoTienda);
			}

			string titulo = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_programacion_Titulo");
			Listado listado = new Listado();
			listado.config = Listado.Cargar(listado);

			printableComponentLink.PageHeaderFooter = new PageHeaderFooter(
			new PageHeaderArea(new string[] { listado.config.textosSuperiores[0], titulo, listado.config.textosSuperiores[2] }, new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (System.Byte)(204)), DevExpress.XtraPrinting.BrickAlignment.Center),
				new PageFooterArea(new string[] { listado.config.textosInferiores[0], listado.config.textosInferiores[1], listado.config.textosInferiores[2] }, new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)(204)), DevExpress.XtraPrinting.BrickAlignment.Center));

			printableComponentLink.Component = grdAutomatico;

			printableComponentLink.CreateDocument(); 

			// Shows the printer selection dialog before printing the generated document.
			printableComponentLink.PrintDlg(); 

			printingSystem.Dispose();
			printableComponentLink.Dispose();
			if (logoTienda != null) {
				logoTienda.Dispose();
			}
		}

		/// <summary>
		/// Botón exportar. Muestra el panel lateral para poder seleccionar el formato de exportación.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnExportar_Click(object sender, EventArgs e) {
			// Hace un efecto visual de despliegue del panel lateral
			if (pnlMenuExportar.Visible) {
				// A second click on the export button just closes the open panel.
				pnlMenuExportar.Hide();
			}
			else {
				// Places the panel just right of the export button, then grows it in 16-pixel
				// steps, width first and then height, repainting and pumping messages at each
				// step. With the designer size of 120×200, the width goes 0, 16, …, 112 and the
				// height 8, 24, …, 200.
				Point p0 = this.PointToScreen(btnExportar.Location);
				Point p1 = this.PointToClient(p0);
				p1.X += btnExportar.Width - 1;
				p1.Y += 1;
				this.pnlMenuExportar.Location = p1;

				int anchoDestino = pnlMenuExportar.Width;
				int altoDestino = pnlMenuExportar.Height;
				pnlMenuExportar.Size = new Size(0, 8);
				pnlMenuExportar.Show();
				for (int ii = 0; ii <= anchoDestino; ii += 16) {
					pnlMenuExportar.Width = ii;
					pnlMenuExportar.Refresh();
					System.Threading.Thread.Sleep(1);
					Application.DoEvents();
				}
				for (int ii = 8; ii <= altoDestino; ii += 16) {
					pnlMenuExportar.Height = ii;
					pnlMenuExportar.Refresh();
					System.Threading.Thread.Sleep(1);
					Application.DoEvents();
				}
			}
		} // btnExportar_Click

		/// <summary>
		/// Exportar a formato PDF
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPdf_Click(object sender, EventArgs e) {
			// Each format button hides the menu and passes the grid, the format and the translated
			// title to the shared exporter.
			pnlMenuExportar.Hide();
			FuncionesComunes.ExportarListado(grdAutomatico, FuncionesComunes.FORMATO_EXPORTACION.PDF,
				AccesoMensajes.ObtenerTraduccion("dat_programacion_Titulo"));
		} // btnPdf_Click

		/// <summary>
		/// Exportar a formato XLS
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnXls_Click(object sender, EventArgs e) {
			pnlMenuExportar.Hide();
			FuncionesComunes.ExportarListado(grdAutomatico, FuncionesComunes.FORMATO_EXPORTACION.XLS,
				AccesoMensajes.ObtenerTraduccion("dat_programacion_Titulo"));
		} // btnXls_Click

		/// <summary>
		/// Exportar a formato RTF
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRtf_Click(object sender, EventArgs e) {
			pnlMenuExportar.Hide();
			FuncionesComunes.ExportarListado(grdAutomatico, FuncionesComunes.FORMATO_EXPORTACION.RTF,
				AccesoMensajes.ObtenerTraduccion("dat_programacion_Titulo"));
		} // btnRtf_Click

		/// <summary>
		/// Exportar a formato TXT
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnTxt_Click(object sender, EventArgs e) {
			pnlMenuExportar.Hide();
			FuncionesComunes.ExportarListado(grdAutomatico, FuncionesComunes.FORMATO_EXPORTACION.TXT,
				AccesoMensajes.ObtenerTraduccion("dat_programacion_Titulo"));
		} // btnTxt_Click


		#endregion Eventos
	}
}

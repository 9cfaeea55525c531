/*
 * The designer piece of FrmListadoPersonalizado: it creates the controls the
 * other pieces declare and use (tool bar, title, filter, grouping and design boxes, the listing
 * grid with its chart, the export menu) and wires them to the handlers those pieces define.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Mantenimientos.Controls;

namespace Mantenimientos.Listados
{
    public partial class FrmListadoPersonalizado
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            printingSystem = new PrintingSystem();
            linkInforme = new PrintableComponentLink(printingSystem);
            linkGrafica = new PrintableComponentLink(printingSystem);
            toolTipController = new ToolTipController(components);
            timerBotonGuardar = new System.Windows.Forms.Timer(components) { Interval = 500 };

            // Botonera
            fLPBotoneraPrincipal = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 48, Name = "fLPBotoneraPrincipal" };
            btnNuevo = Boton("btnNuevo", Properties.Resources.document_add);
            btnAbrir = Boton("btnAbrir", Properties.Resources.Open);
            btnGuardar = Boton("btnGuardar", Properties.Resources.disk_blue);
            btnGuardarComo = Boton("btnGuardarComo", Properties.Resources.save_as);
            btnCargarListado = Boton("btnCargarListado", Properties.Resources.run);
            btnExpandir = Boton("btnExpandir", Properties.Resources.expandir);
            btnEstadisticas = Boton("btnEstadisticas", Properties.Resources.column_chart);
            btnColoresListado = Boton("btnColoresListado", Properties.Resources.colors);
            btnPrevisualizarInforme = Boton("btnPrevisualizarInforme", Properties.Resources.printer_view);
            btnImprimirListado = Boton("btnImprimirListado", Properties.Resources.printer);
            btnExportar = Boton("btnExportar", Properties.Resources.document_into);
            btnSalir = Boton("btnSalir", Properties.Resources.exit);
            botonGuardar = btnGuardar;
            fLPBotoneraPrincipal.Controls.AddRange(new Control[] { btnNuevo, btnAbrir, btnGuardar, btnGuardarComo, btnCargarListado, btnExpandir, btnEstadisticas,
                btnColoresListado, btnPrevisualizarInforme, btnImprimirListado, btnExportar, btnSalir });

            lblTitulo = new Label { Dock = DockStyle.Top, Height = 40, Font = new Font("Arial", 15.75F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter, Name = "lblTitulo" };

            // Filtros: fechas, tienda, balanza y vendedor
            flowLayoutPanel1 = new FlowLayoutPanel { Dock = DockStyle.Fill, Name = "flowLayoutPanel1" };
            gbxFiltro = new GroupControl { Dock = DockStyle.Top, Height = 110, Name = "gbxFiltro" };
            pnlFechaInicio = Panel("pnlFechaInicio", out lblDesde, "lblDesde");
            dtpFechaDesde = new CustomDate { Location = new Point(90, 2), Width = 120, Name = "dtpFechaDesde" };
            txtHoraDesde = new TextEdit { Location = new Point(215, 2), Width = 60, Name = "txtHoraDesde",
                Properties = { Mask = { MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime, EditMask = "HH:mm", UseMaskAsDisplayFormat = true } } };
            pnlFechaInicio.Controls.AddRange(new Control[] { dtpFechaDesde, txtHoraDesde });
            pnlFechaFin = Panel("pnlFechaFin", out lblHasta, "lblHasta");
            dtpFechaHasta = new CustomDate { Location = new Point(90, 2), Width = 120, Name = "dtpFechaHasta" };
            txtHoraHasta = new TextEdit { Location = new Point(215, 2), Width = 60, Name = "txtHoraHasta",
                Properties = { Mask = { MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime, EditMask = "HH:mm", UseMaskAsDisplayFormat = true } } };
            pnlFechaFin.Controls.AddRange(new Control[] { dtpFechaHasta, txtHoraHasta });
            pnlFiltroTienda = Panel("pnlFiltroTienda", out lblFiltroTienda, "lblFiltroTienda");
            cboFiltroTienda = Filtro("cboFiltroTienda", pnlFiltroTienda);
            pnlFiltroBalanza = Panel("pnlFiltroBalanza", out lblFiltroBalanza, "lblFiltroBalanza");
            cboFiltroBalanza = Filtro("cboFiltroBalanza", pnlFiltroBalanza);
            pnlFiltroVendedor = Panel("pnlFiltroVendedor", out lblFiltroVendedor, "lblFiltroVendedor");
            cboFiltroVendedor = Filtro("cboFiltroVendedor", pnlFiltroVendedor);
            flowLayoutPanel1.Controls.AddRange(new Control[] { pnlFechaInicio, pnlFechaFin, pnlFiltroTienda, pnlFiltroBalanza, pnlFiltroVendedor });
            gbxFiltro.Controls.Add(flowLayoutPanel1);

            // Agrupación y diseño
            panel1 = new Panel { Dock = DockStyle.Top, Height = 56, Name = "panel1" };
            gbxListado = new GroupControl { Location = new Point(0, 0), Size = new Size(330, 54), Name = "gbxListado" };
            lblAgruparPor = new Label { Location = new Point(6, 24), AutoSize = true, Name = "lblAgruparPor" };
            cboAgrupar = new ComboBoxEdit { Location = new Point(110, 22), Width = 210, Name = "cboAgrupar", Enabled = false };
            gbxListado.Controls.AddRange(new Control[] { lblAgruparPor, cboAgrupar });
            gbxDisenio = new GroupControl { Location = new Point(340, 0), Size = new Size(330, 54), Name = "gbxDisenio" };
            lblDisenios = new Label { Location = new Point(6, 24), AutoSize = true, Name = "lblDisenios" };
            gridLookUpEdit1View = new GridView { Name = "gridLookUpEdit1View" };
            gridColumn1 = new GridColumn { Name = "gridColumn1", FieldName = "Nombre", Visible = true };
            gridLookUpEdit1View.Columns.Add(gridColumn1);
            cboDisenios = new GridLookUpEdit { Location = new Point(110, 22), Width = 210, Name = "cboDisenios", Enabled = false };
            cboDisenios.Properties.View = gridLookUpEdit1View;
            gbxDisenio.Controls.AddRange(new Control[] { lblDisenios, cboDisenios });
            chkVerEtiquetas = new CheckBox { Location = new Point(680, 22), AutoSize = true, Name = "chkVerEtiquetas" };
            panel1.Controls.AddRange(new Control[] { gbxListado, gbxDisenio, chkVerEtiquetas });

            // Listado y gráfica
            panelControl1 = new PanelControl { Dock = DockStyle.Fill, Name = "panelControl1" };
            gridCntrlListado = new GridControl { Dock = DockStyle.Fill, Name = "gridCntrlListado" };
            gridViewListado = new GridView(gridCntrlListado) { Name = "gridViewListado" };
            gridCntrlListado.MainView = gridViewListado;
            chartBarras = new ChartControl { Dock = DockStyle.Bottom, Height = 250, Visible = false, Name = "chartBarras" };
            panelControl1.Controls.Add(gridCntrlListado);
            panelControl1.Controls.Add(chartBarras);
            linkInforme.Component = gridCntrlListado;
            linkGrafica.Component = chartBarras;

            // Menú de exportación
            pnlMenuExportar = new Panel { Size = new Size(90, 120), Visible = false, BorderStyle = BorderStyle.FixedSingle, Name = "pnlMenuExportar" };
            btnPdf = new Button { Dock = DockStyle.Top, Height = 28, Text = "PDF", Name = "btnPdf" };
            btnRtf = new Button { Dock = DockStyle.Top, Height = 28, Text = "RTF", Name = "btnRtf" };
            btnXls = new Button { Dock = DockStyle.Top, Height = 28, Text = "XLS", Name = "btnXls" };
            btnTxt = new Button { Dock = DockStyle.Top, Height = 28, Text = "TXT", Name = "btnTxt" };
            pnlMenuExportar.Controls.AddRange(new Control[] { btnTxt, btnXls, btnRtf, btnPdf });

            Controls.Add(pnlMenuExportar);
            Controls.Add(panelControl1);
            Controls.Add(panel1);
            Controls.Add(gbxFiltro);
            Controls.Add(lblTitulo);
            Controls.Add(fLPBotoneraPrincipal);
            pnlMenuExportar.BringToFront();
            ClientSize = new Size(1000, 680);
            Name = "FrmListadoPersonalizado";

            // Eventos
            Load += FrmListadoPersonalizado_Load;
            btnNuevo.Click += btnNuevo_Click; btnNuevo.MouseEnter += btnNuevo_MouseEnter;
            btnAbrir.Click += btnAbrir_Click; btnAbrir.MouseEnter += btnAbrir_MouseEnter;
            btnGuardar.Click += btnGuardar_Click; btnGuardar.MouseEnter += btnGuardar_MouseEnter;
            btnGuardarComo.Click += btnGuardarComo_Click; btnGuardarComo.MouseEnter += btnGuardarComo_MouseEnter;
            btnCargarListado.Click += btnCargarListado_Click; btnCargarListado.MouseEnter += btnCargarListado_MouseEnter;
            btnExpandir.Click += btnExpandir_Click; btnExpandir.MouseEnter += btnExpandir_MouseEnter;
            btnEstadisticas.Click += btnEstadisticas_Click; btnEstadisticas.MouseEnter += btnEstadisticas_MouseEnter;
            btnColoresListado.Click += btnColoresListado_Click; btnColoresListado.MouseEnter += btnColoresListado_MouseEnter;
            btnPrevisualizarInforme.Click += btnPrevisualizarInforme_Click; btnPrevisualizarInforme.MouseEnter += btnPrevisualizarInforme_MouseEnter;
            btnImprimirListado.Click += btnImprimirListado_Click; btnImprimirListado.MouseEnter += btnImprimirListado_MouseEnter;
            btnExportar.Click += btnExportar_Click; btnExportar.MouseEnter += btnExportar_MouseEnter;
            btnSalir.Click += btnSalir_Click;
            btnPdf.Click += btnPdf_Click; btnRtf.Click += btnRtf_Click; btnXls.Click += btnXls_Click; btnTxt.Click += btnTxt_Click;
            cboFiltroTienda.EditValueChanged += cboFiltroTienda_EditValueChanged;
            chkVerEtiquetas.CheckedChanged += chkVerEtiquetas_CheckedChanged;
            chartBarras.CustomDrawAxisLabel += chartBarras_CustomDrawAxisLabel;
            chartBarras.CustomDrawSeriesPoint += chartBarras_CustomDrawSeriesPoint;
            gridViewListado.CustomColumnDisplayText += gridViewListado_CustomColumnDisplayText;
            gridViewListado.CustomDrawCell += gridViewListado_CustomDrawCell;
            gridViewListado.CustomDrawFooter += gridViewListado_CustomDrawFooter;
            gridViewListado.CustomDrawGroupRow += gridViewListado_CustomDrawGroupRow;
            gridViewListado.CustomSummaryCalculate += gridViewListado_CustomSummaryCalculate;
            timerBotonGuardar.Tick += timerBotonGuardar_Tick;
            toolTipController.GetActiveObjectInfo += ttc_GetActiveObjectInfo;
            gridCntrlListado.ToolTipController = toolTipController;
        }

        private static Button Boton(string nombre, Image imagen)
        {
            return new Button { Size = new Size(44, 44), Name = nombre, FlatStyle = FlatStyle.Flat, BackgroundImageLayout = ImageLayout.Zoom, Image = imagen };
        }

        private static Panel Panel(string nombre, out Label etiqueta, string nombreEtiqueta)
        {
            Panel panel = new Panel { Size = new Size(290, 28), Name = nombre };
            etiqueta = new Label { Location = new Point(2, 6), Size = new Size(86, 18), Name = nombreEtiqueta };
            panel.Controls.Add(etiqueta);
            return panel;
        }

        private CheckedComboBoxEdit Filtro(string nombre, Panel panel)
        {
            CheckedComboBoxEdit cbo = new CheckedComboBoxEdit { Location = new Point(90, 2), Width = 190, Name = nombre };
            cbo.CustomDisplayText += cboFiltro_CustomDisplayText;
            panel.Controls.Add(cbo);
            return cbo;
        }
    }
}

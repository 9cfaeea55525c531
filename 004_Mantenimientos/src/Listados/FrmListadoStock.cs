/*
 * Builds the stock report: CargarFiltros offers only a store picker and a date range, and
 * CargarListado queries BusquedaBaseDatos.ListadoStock for those full days and stores. The
 * resulting table is bound to a grid grouped by store and to a pie series that sums StockActual
 * per item description. ConfigurarGrid limits how groups and details print and how many rows
 * best-fit measures.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GarbeLor;
using DevExpress.XtraCharts;
using Formato;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Card;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using CreateTicket;
using ComunicacionesBalPC;
using DevExpress.Data;

namespace Mantenimientos.Listados
{
    public partial class FrmListadoStock : FrmDetalleListado
    {
        #region Métodos
        public FrmListadoStock()
            : base(GarbeLor.AccesoMensajes.ObtenerTraduccion("mnuListadoStock"), true, true)
        {
            InitializeComponent();
        }

        protected override void CargarFiltros()
        {
            // Only the store filter and the dates apply here, so the other filter panels are
            // hidden.
            pnlFiltro2.Visible=false;
            pnlFiltro3.Visible=false;
            pnlFiltro4.Visible=false;
            pnlFiltro5.Visible=false;
            pnlFiltro6.Visible=false;

            //Fecha Inicio
            lblFechaInicio.Text = AccesoMensajes.ObtenerTraduccion("dat_tarifa_FechaInicio");
            // Defaults to the whole current year with all stores checked.
            dtpFechaInicio.Value = (new DateTime(DateTime.Now.Year, 01, 01));
            //Fecha Hasta
            lblFechaFin.Text = AccesoMensajes.ObtenerTraduccion("dat_tarifa_FechaFin");
            dtpFechaFin.Value = (new DateTime(DateTime.Now.Year, 12, 31));
            
            //***************** Tiendas ***************************
            //Lista de Tiendas
            lblFiltro1.Text = AccesoMensajes.ObtenerTraduccion("dat_tienda_Titulo");
            cboFiltro1.Properties.DataSource =ObtenerTiendas();
            cboFiltro1.Properties.DisplayMember = "Nombre";
            cboFiltro1.Properties.ValueMember = "IdTienda";
            cboFiltro1.CheckAll();
        }
             
        protected override void CargarListado()
        {
            #region Carga Listado

            // Only the date part of the pickers is used, and the range is widened to cover both
            // days completely, from 00:00:00 to 23:59:59.
            string fini = dtpFechaInicio.Value.ToString("yyyy-MM-dd")+ " 00:00:00";
            string ffin = dtpFechaFin.Value.ToString("yyyy-MM-dd")+ " 23:59:59";
            string filtro = ObtenerFiltro("aa.IdTienda", cboFiltro1);
            DataTable dt = BusquedaBaseDatos.ListadoStock(fini, ffin, filtro);
            grdDatos.DataSource = dt;

            // The "g" format shows the last purchase as a short date with time.
            grvDatos.Columns["FechaUltimaCompra"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            grvDatos.Columns["FechaUltimaCompra"].DisplayFormat.FormatString = "g";

            grvDatos.Columns["StockActual"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // Stock is shown with three decimals, the same precision the chart uses.
            grvDatos.Columns["StockActual"].DisplayFormat.FormatString = "{0:n3}";

            grvDatos.Columns["IdTienda"].Visible = false;

            // Grouping by store gives one block per shop, listing that shop's items.
            grvDatos.Columns["NombreTienda"].GroupIndex = 0;

            // Series are cleared so a reload replaces the slices instead of adding to them.
            chartControl1.Series.Clear();
            chartControl1.Titles[0].Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("StockPorArticulo");
            chartControl1.Titles[0].Visible = true;
            Series series1 = new Series(GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Titulo"), DevExpress.XtraCharts.ViewType.Pie);

            series1.DataSource = dt;
            series1.ArgumentScaleType = ScaleType.Qualitative;
            series1.ArgumentDataMember = "Descripcion";            
            series1.ValueScaleType = ScaleType.Numerical;
            // Rows with the same description are summed into one slice, so an item held in several
            // stores shows its combined stock.
            series1.SummaryFunction = "SUM([StockActual])";

            ((PiePointOptions)series1.PointOptions).PercentOptions.ValueAsPercent = false;
            series1.PointOptions.Pattern = "{a}: {V}";
            series1.PointOptions.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Number;
            series1.PointOptions.ValueNumericOptions.Precision = 3;
            
            series1.Label.ResolveOverlappingMode = DevExpress.XtraCharts.ResolveOverlappingMode.Default;
           
            chartControl1.Series.Add(series1);
            chartControl1.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            chartControl1.Update();
            chartControl1.RefreshData();


            #endregion
            #region diccionario

            grvDatos.Columns["IdArticulo"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_almacen_articulos_IdArticulo");
            grvDatos.Columns["Descripcion"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion");
            grvDatos.Columns["StockActual"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_almacen_articulos_StockActual");
            grvDatos.Columns["NombreTienda"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_tienda_Nombre");
            grvDatos.Columns["FechaUltimaCompra"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("columnLFechaUltimaCompra");
            #endregion            
        }
      
        protected override void ConfigurarGrid()
        {
            grvDatos.OptionsView.ShowGroupExpandCollapseButtons = true;
            // Printing keeps groups as they are on screen instead of expanding them all.
            grvDatos.OptionsPrint.ExpandAllGroups = false;
            grvDatos.OptionsPrint.ExpandAllDetails = false;
            grvDatos.OptionsPrint.PrintDetails = true;           
            // Best-fit widths are measured on at most 30 rows, which bounds the cost on long stock
            // lists.
            grvDatos.BestFitMaxRowCount = 30;
        }
        #endregion

    }

}

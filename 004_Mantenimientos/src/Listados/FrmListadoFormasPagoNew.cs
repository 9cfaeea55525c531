/*
 * Builds the sales-by-payment-method report. CargarFiltros fills the store, scale and
 * payment-method pickers, and CargarListado turns the chosen dates, hours and filters into a query
 * through BusquedaBaseDatos.ListadoFormaPago. The resulting DataTable feeds both the grid, grouped
 * by store, scale and payment method with totals, and a pie series that sums Importe per Chart
 * value. chartControl1CustomDrawSeriesPoint then rewrites each slice label, taking the currency
 * formatting from the label text itself. Changing the store filter reloads the scale list, and
 * expanding or collapsing a group recalculates the listing height.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using Formato;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Card;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;
using CreateTicket;
using ComunicacionesBalPC;

using System.Drawing.Drawing2D;


using DevExpress.XtraEditors;
using Mantenimientos.Listados;
using ComunicacionesBalPC;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using System.Drawing.Imaging;
using FuncionesCom;
using MoveGraphLibrary;
using SolmeZo;
using DevExpress.XtraGrid.Views.Grid;

namespace Mantenimientos.Listados
{
    public partial class FrmListadoFormasPagoNew : FrmDetalleListado
    {
        #region Métodos
        
        public FrmListadoFormasPagoNew()
            : base(GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_forma_pago_Titulo"), true, true)
        {
            InitializeComponent();
            // Group expand and collapse change how many rows are visible, so both events are wired
            // here to recompute the listing height.
            grvDatos.GroupRowExpanded += new DevExpress.XtraGrid.Views.Base.RowEventHandler(grvDatos_GroupRowExpanded);
            grvDatos.GroupRowCollapsed += new DevExpress.XtraGrid.Views.Base.RowEventHandler(grvDatos_GroupRowCollapsed);

            // Marks this report as one that takes hours as well as dates; CargarListado reads
            // txtHoraDesde and txtHoraHasta to build the time range.
            FechasConHoras = true;
        }

        void grvDatos_GroupRowCollapsed(object sender, RowEventArgs e)
        {
          // Details under the collapsed group are closed too before the height is measured again.
          grvDatos.CollapseAllDetails();
            CalcularAltoListado();
        }

        void grvDatos_GroupRowExpanded(object sender, RowEventArgs e)
        {
          CalcularAltoListado();
        }

       
        protected override void ConfigurarGrid()
        {            
            // Group buttons let the user fold stores and scales, and the footer holds the ticket
            // count and the grand total.
            grvDatos.OptionsView.ShowGroupExpandCollapseButtons = true;
            grvDatos.OptionsView.ShowFooter = true;
        }

        protected override void CargarListado()
        {
            #region Carga Listado
            // The hour boxes hold HH:mm; only the first two and the chars at index 3–4 are parsed
            // below, so the appended seconds do not affect the parsed value.
            string hdesde = txtHoraDesde.Text+":00";
            string hhasta = txtHoraHasta.Text+":59";
            // For an hour of 08:30 the start becomes that day at 08:30:00, and an end hour of
            // 23:59 gives 23:59:59. Together they make the range inclusive of the whole last
            // minute.
            string fdesde=(new DateTime(dtpFechaInicio.Value.Year, dtpFechaInicio.Value.Month, dtpFechaInicio.Value.Day, Convert.ToInt16(hdesde.Substring(0, 2)), Convert.ToInt16(hdesde.Substring(3, 2)), 0)).ToString("yyyy-MM-dd HH:mm:ss");
            string fhasta = (new DateTime(dtpFechaFin.Value.Year, dtpFechaFin.Value.Month, dtpFechaFin.Value.Day, Convert.ToInt16(hhasta.Substring(0, 2)), Convert.ToInt16(hhasta.Substring(3, 2)), 59)).ToString("yyyy-MM-dd HH:mm:ss");
            // The store filter is built together with the scale selection, and the payment-method
            // filter comes from cboFiltro3. The same table is then bound to the grid and to the
            // chart.
            DataTable dtVentas = BusquedaBaseDatos.ListadoFormaPago(fdesde, fhasta, ObtenerFiltroRedBalanzas("a.IdTienda",cboFiltro2, cboFiltro1), ObtenerFiltro("a.IdFormaPago", cboFiltro3));
            grdDatos.DataSource = dtVentas;
            // Series are cleared first, so repeated loads never stack slices from an earlier
            // query.
            chartControl1.Series.Clear();
            chartControl1.Titles[0].Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("TotalesFormaPago");
            chartControl1.Titles[0].Visible = true;
            Series series1 = new Series(GarbeLor.AccesoMensajes.ObtenerTraduccion("TotalesFormaPago"), DevExpress.XtraCharts.ViewType.Pie);
            series1.DataSource = dtVentas;
            series1.ArgumentScaleType = ScaleType.Qualitative;
            series1.ArgumentDataMember = "Chart";
            series1.ValueScaleType = ScaleType.Numerical;
            // Rows sharing the same Chart text are summed into one slice. A payment method sold
            // across several stores or scales shows once, unless its Chart text differs.
            series1.SummaryFunction = "SUM([Importe])";
            ((PiePointOptions)series1.PointOptions).PercentOptions.ValueAsPercent = false;
            series1.PointOptions.Pattern = "{A}: {V}";
            series1.PointOptions.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.Currency;
            series1.Label.ResolveOverlappingMode = DevExpress.XtraCharts.ResolveOverlappingMode.Default;
            chartControl1.Series.Add(series1);
            
            chartControl1.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            chartControl1.Update();
            chartControl1.RefreshData();


            //ensamblado del listado 
            grvDatos.Columns["IdFormaPago"].Visible = false;
            grvDatos.Columns["IdTienda"].Visible = false;
            grvDatos.Columns["DecimalesPrecio"].Visible = false;
            grvDatos.Columns["Moneda"].Visible = false;
            grvDatos.Columns["Chart"].Visible = false;

            // Visible order is payment method, ticket count, amount.
            grvDatos.Columns["Traduccion"].VisibleIndex = 0;
            grvDatos.Columns["Importe"].VisibleIndex = 2;
            grvDatos.Columns["NumTicket"].VisibleIndex = 1;

            // Nesting is store, then scale, then payment method, so each payment-method group
            // holds the tickets of one scale in one store.
            grvDatos.Columns["NombreTienda"].GroupIndex = 0;
            grvDatos.Columns["NombreBalanza"].GroupIndex = 1;
            grvDatos.Columns["Traduccion"].GroupIndex = 2;

            // Cleared before adding, since CargarListado runs on every reload and would otherwise
            // add a duplicate group total each time.
            grvDatos.GroupSummary.Clear();
            string columnLTotal = AccesoMensajes.ObtenerTraduccion("columnLTotal") + ": ";
            string formato_moneda = Estilos.FormatoMoneda();
            GridGroupSummaryItem groupSummaryItemTotalImporte = new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Importe", null, " | " + columnLTotal + formato_moneda);

            grvDatos.GroupSummary.Add(groupSummaryItemTotalImporte);
            // Counting NumTicket gives the number of rows, shown as the operation count in the
            // footer.
            grvDatos.Columns["NumTicket"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            grvDatos.Columns["NumTicket"].SummaryItem.DisplayFormat = AccesoMensajes.ObtenerTraduccion("Operaciones") + ": {0:n0}";
            if (FuncionesGenerales.TodosDecimalesIguales(dtVentas))
            {
                if (dtVentas.Rows.Count > 0)
                {
                    // Decimals and currency are read from the first row, because the branch above
                    // has already accepted the table as uniform.
                    string formatoTotal = "{0:" + Estilos.FormatoMoneda(Convert.ToInt16(Convert.ToString(dtVentas.Rows[0]["DecimalesPrecio"])), dtVentas.Rows[0]["Moneda"].ToString()) + "}";
                    grvDatos.Columns["Importe"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = columnLTotal + formatoTotal;
                }
                else
                {
                    // With no rows there is no DecimalesPrecio to read, so a plain number format
                    // is used instead.
                    grvDatos.Columns["Importe"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = columnLTotal + "{0:n}";
                }
            }
            else
            {
                grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = "";
                grvDatos.Columns["Importe"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
            }

            // Each cell uses the standard "c" currency format of the current culture.
            grvDatos.Columns["Importe"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            grvDatos.Columns["Importe"].DisplayFormat.FormatString = "c";


            #endregion

            #region diccionario
            // Captions are set before BestFitColumns so column widths account for the translated
            // text.
            grvDatos.Columns["Traduccion"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_forma_pago_FormaPago");
            grvDatos.Columns["Importe"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_ticket_cabecera_ImporteTotal");
            grvDatos.Columns["NombreTienda"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_tienda_Nombre");
            grvDatos.Columns["NombreBalanza"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_balanza_Nombre");

            #endregion

            //ajustamos la grafica a los datos
            CalcularAltoListado();

            //ajustamos las columnas a los datos
           
            grvDatos.BestFitColumns();
           

        }

        /// <summary>
        /// Traduce las formas de pago de la tabla
        /// </summary>
        private DataTable TraduceDataTable(DataTable dtVentas)
        {
            string contado = AccesoMensajes.ObtenerTraduccion("contado");
            string tarjeta = AccesoMensajes.ObtenerTraduccion("Tarjeta");
            string credito = AccesoMensajes.ObtenerTraduccion("Credito");
            string acuenta = AccesoMensajes.ObtenerTraduccion("aCuenta");
            string otros = AccesoMensajes.ObtenerTraduccion("Otros");
            string sinNombre = AccesoMensajes.ObtenerTraduccion("sinNombre");
            DataTable dt = dtVentas.Copy();
            foreach (DataRow r in dt.Rows)
            {
                int i = 0;
                int.TryParse(r["IdFormaPago"].ToString(), out i);

                string value = string.Empty;
                switch (i)
                {
                    case 1://Contado
                        r["Traduccion"] = contado;
                        value = r["Chart"].ToString();
                        if (value.Contains("Contado"))
                        {
                            r["Chart"] = value.Replace("Contado", contado);
                        }
                        break;
                    case 2://Tarjeta/Cheque
                        r["Traduccion"] = tarjeta;
                        value = r["Chart"].ToString();
                        if (value.Contains("Tarjeta/Cheque"))
                        {
                            r["Chart"] = value.Replace("Tarjeta/Cheque", tarjeta);
                        }
                        break;
                    case 3://Crédito
                        r["Traduccion"] = credito;
                        value = r["Chart"].ToString();
                        if (value.Contains("Credito"))
                        {
                            r["Chart"] = value.Replace("Credito", credito);
                        }
                        break;
                    case 4://A cuenta
                        r["Traduccion"] = acuenta;
                        value = r["Chart"].ToString();
                        if (value.Contains("A cuenta"))
                        {
                            r["Chart"] = value.Replace("A cuenta", acuenta);
                        }
                        break;
                    case 5:
                        r["Traduccion"] = otros;
                        value = r["Chart"].ToString();
                        if (value.Contains("Otros"))
                        {
                            r["Chart"] = value.Replace("Otros", otros);
                        }
                        break;
                    default:
                        string aux = r["Traduccion"].ToString();
                        if ("Sin nombre".Equals(aux))
                        {
                            r["Traduccion"] = sinNombre;
                        }
                        value = r["Chart"].ToString();
                        if (value.Contains("Sin nombre"))
                        {
                            r["Chart"] = value.Replace("Sin nombre", sinNombre);
                        }
                        break;
                }
            }
            return dt;
        }

        /// <summary>
        /// Defaults to the whole current year with every store, scale and payment method checked,
        /// so a first load shows everything.
        /// </summary>
        protected override void CargarFiltros()
        {                     
            // This report has only three filters, so the fourth panel is hidden.
            pnlFiltro4.Visible = false;
            //Fecha Inicio
            lblFechaInicio.Text = AccesoMensajes.ObtenerTraduccion("dat_tarifa_FechaInicio");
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

            //***************** Balanzas ***************************  
            lblFiltro2.Text = AccesoMensajes.ObtenerTraduccion("dat_balanza_Titulo");
            // Scales are listed only for the checked stores. If none are found, the scale panel is
            // hidden.
            cboFiltro2.Properties.DataSource = ObtenerBalanzas(cboFiltro1, "a.IdTienda", "a.IdBalanzaMaestra");
            cboFiltro2.Properties.DisplayMember = "Nombre";
            cboFiltro2.Properties.ValueMember = "IdBalanza";
            cboFiltro2.CheckAll();
            if (((DataTable)cboFiltro2.Properties.DataSource).Rows.Count <= 0)
            {
                pnlFiltro2.Visible = false;
            }


            //***************** Formas de pago ***************************
            //Lista de Formas de pago          
            lblFiltro3.Text = AccesoMensajes.ObtenerTraduccion("dat_forma_pago_FormaPago");
            cboFiltro3.Properties.DataSource = ObtenerFormasPago();
            cboFiltro3.Properties.DisplayMember = "Descripcion";
            cboFiltro3.Properties.ValueMember = "IdFormaPago";
            cboFiltro3.CheckAll();
          
        }

        /// <summary>
        /// The slice label arrives as "{A}: {V}", where the Chart argument is expected to carry
        /// name, decimals and currency separated by '-'. For "Cash-2-EUR: 150", splitting on '-'
        /// and ':' gives "Cash", "2", "EUR" and " 150". The value is then reformatted with two
        /// decimals in that currency.
        /// </summary>
        protected override void chartControl1CustomDrawSeriesPoint(CustomDrawSeriesPointEventArgs e)
        {
            string txt_labels = e.LabelText;
            char[] delimitadorChar = { '-', ':' };
            string[] labels = txt_labels.Split(delimitadorChar);
            double valor = e.SeriesPoint.Values[0];
            // A "NULL" currency part is passed on as null to Estilos.FormatoMoneda instead of as
            // text.
            if ("NULL".Equals(labels[2]))
                labels[2] = null;
            string formato_moneda = Estilos.FormatoMoneda(Convert.ToInt32(labels[1]), labels[2]);
            e.LabelText = labels[0] + ": " + valor.ToString(formato_moneda);
            // The legend repeats the reformatted label, so both show the same figure.
            e.LegendText = e.LabelText;
        }
        #endregion

        /// <summary>
        /// Wired to the store picker, this rebuilds the scale list for the new store selection and
        /// checks every scale again.
        /// </summary>
        private void cboFiltroTienda_EditValueChanged(object sender, EventArgs e)
        {
            //cargar las balanzas
            cboFiltro2.Properties.DataSource = ObtenerBalanzas(cboFiltro1, "a.IdTienda", "a.IdBalanzaMaestra");
            cboFiltro2.CheckAll();
        }
    }
}

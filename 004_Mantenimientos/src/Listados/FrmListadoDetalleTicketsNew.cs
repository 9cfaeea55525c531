/*
 * Builds a ticket sales listing on top of the FrmDetalleListado base form. ObtenerSql turns the
 * date pickers and the store, scale and seller checks into three semicolon-separated MySQL
 * queries, and CargarListado runs them in one call into a DataSet holding ticket headers, ticket
 * lines and chart rows. The first two tables are linked by a seven-column relation named Ventas,
 * which the detail level built in ConfigurarGrid binds to, so each header row expands into its
 * lines. Expand, collapse and splitter events recompute the grid height through
 * CalcularAltoListado, and the line grid's display handler formats amounts with the store id it
 * last saw.
 */
#region Using

using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;

using GarbeLor;
using Mantenimientos;
#endregion Using

namespace Mantenimientos.Listados {

  #region FrmListadoTicketsNew

  /// <summary>Clase para los detalles de ticket.</summary>
  public class FrmListadoDetalleTicketsNew : FrmDetalleListado {

    #region Variables Locales

    /// <summary>
    /// Detail view for ticket lines; created in ConfigurarGrid and given columns there, so
    /// CargarListado must run after it because it reads those columns by name.
    /// </summary>
    private GridView grvLineas;
    /// <summary>
    /// Last IdTienda value the line grid asked to display; grvLinea_CustomColumnDisplayText writes
    /// it and then reads it to pick the money format for Precio and Importe cells. It is 0 until an
    /// IdTienda cell has been formatted.
    /// </summary>
    private int idTienda;
    /// <summary>
    /// Holds the three result tables from the last load: index 0 headers, 1 lines, 2 chart rows, in
    /// the order the statements appear in ObtenerSql.
    /// </summary>
    private DataSet dsVentas;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Translated labels are resolved once per instance and reused as prefixes in the count and
    /// total summary formats.
    /// </summary>
    private string palabraVentas = AccesoMensajes.ObtenerTraduccion("Operaciones") + ": ";
    private string palabraTotal = AccesoMensajes.ObtenerTraduccion("columnLTotal") + ": ";

    #endregion Variables Locales

    #region Constructores

    /// <summary>
    /// Constructor para el listado de tickets
    /// </summary>
    public FrmListadoDetalleTicketsNew() : base(AccesoMensajes.ObtenerTraduccion("frmLDetalleTicketslblTitulo"), true, true) {

      // The handlers below are attached after InitializeComponent, so they are in place before any
      // data loads.
      InitializeComponent();


      // Fix para que funcione el colapsar del grid
      grvDatos.MasterRowCollapsed += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(grvDatos_MasterRowCollapsed);
      // Expanding a ticket grows the grid by the height of its lines and collapsing shrinks it
      // back; without these the grid keeps the height of the last layout.
      grvDatos.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(grvDatos_MasterRowExpanded);

      // Fix para que funcione el colapsar del grid de los detalles
      grvDatos.GroupRowExpanded += new DevExpress.XtraGrid.Views.Base.RowEventHandler(grvDatos_GroupRowExpanded);
      // Expanding or collapsing a store group changes the visible row count, so the height is
      // recomputed for both.
      grvDatos.GroupRowCollapsed += new DevExpress.XtraGrid.Views.Base.RowEventHandler(grvDatos_GroupRowCollapsed);


    }

    #endregion Constructores

    #region Metodos

    #region Metodos Públicos

    /// <summary>
    /// Método para conifgurar el grid
    /// </summary>
    protected override void ConfigurarGrid() {

      // Se configura el color de fila alternativo
      grvDatos.Appearance.Row.BackColor = Color.AliceBlue;

      // Se configuran los detalles del grid
      grvDatos.OptionsDetail.EnableMasterViewMode = true;
      // Only one ticket can be open at a time, which lets the height logic count the lines of a
      // single detail view.
      grvDatos.OptionsDetail.AllowOnlyOneMasterRowExpanded = true;

      // The group expand/collapse buttons raise GroupRowExpanded and GroupRowCollapsed, which
      // resize the grid.
      grvDatos.OptionsView.ShowGroupExpandCollapseButtons = true;

      // Se configuran los datos de impresión de los detalles
      grvDatos.OptionsPrint.ExpandAllGroups = false;
      // Printing keeps the current expand state of groups and details instead of opening
      // everything, but prints details that are open.
      grvDatos.OptionsPrint.ExpandAllDetails = false;
      grvDatos.OptionsPrint.PrintDetails = true;

      // Se configura su altura para que muestre algunas lineas en el grid principal
      grvDatos.BestFitMaxRowCount = 30;

      // Creamos los detalles de las ventas
      this.grvLineas = new GridView(this.grdDatos);
      // Assign copies the main view's settings into the line view; the overrides that follow
      // (colour, no footer, row count) must come after it or Assign would overwrite them.
      this.grvLineas.Assign(this.grvDatos, true);

      // Se configura el color de fila alternativo del grid de lineas de la venta
      this.grvLineas.Appearance.Row.BackColor = Color.LightYellow;

      // se configura el grid de las lineas de la venta
      this.grvLineas.OptionsView.ShowFooter = false;

      // Se configura su altura para que muestre algunas lineas en el grid principal
      this.grvLineas.BestFitMaxRowCount = 10;

      // Se añaden sus columnas
      this.grvLineas.Columns.Add(this.CrearColumna("IdTienda", 0));
      // Column field names must match the aliases of the lines query in ObtenerSql, and
      // CargarListado later reads Peso, Precio, Importe, Moneda and DecimalesPrecio by these
      // names.
      this.grvLineas.Columns.Add(this.CrearColumna("IdLineaTicket", 1));
      this.grvLineas.Columns.Add(this.CrearColumna("IdArticulo", 2));
      this.grvLineas.Columns.Add(this.CrearColumna("Descripcion", 3));
      this.grvLineas.Columns.Add(this.CrearColumna("Peso", 4));
      this.grvLineas.Columns.Add(this.CrearColumna("Precio", 5));
      this.grvLineas.Columns.Add(this.CrearColumna("Importe", 6));
      this.grvLineas.Columns.Add(this.CrearColumna("DecimalesPrecio", 7));
      this.grvLineas.Columns.Add(this.CrearColumna("Moneda", 8));

      // se borran los niveles
      this.grdDatos.LevelTree.Nodes.Clear();

      // Creamos el nivel
      this.grdDatos.LevelTree.Nodes.Add("Ventas", this.grvLineas);

      // Creamos el evento para formatear la lista de unidades de medida disponibles
      this.grvLineas.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(grvLinea_CustomColumnDisplayText);

      // Se define evento para el control las filas
      this.grvLineas.KeyDown += new KeyEventHandler(grvLineas_KeyDown);

    }

    /// <summary>
    /// Método para cargar el listado principla
    /// </summary>
    protected override void CargarListado() {

      // Se muestra la fila de totales
      this.grvDatos.OptionsView.ShowFooter = true;

      // One string carries three statements, so the single call below yields three tables in
      // statement order.
      string sql = ObtenerSql();

      // Obtenemos el dataset
      this.dsVentas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);

      // The seven key columns together pick out one ticket; a line belongs to a header only when
      // all seven values match.
      DataColumn[] in_pk = new DataColumn[7];
      in_pk[0] = this.dsVentas.Tables[0].Columns["IdEmpresa"];
      in_pk[1] = this.dsVentas.Tables[0].Columns["IdTienda"];
      in_pk[2] = this.dsVentas.Tables[0].Columns["IdBalanzaMaestra"];
      in_pk[3] = this.dsVentas.Tables[0].Columns["IdBalanzaEsclava"];
      in_pk[4] = this.dsVentas.Tables[0].Columns["TipoVenta"];
      in_pk[5] = this.dsVentas.Tables[0].Columns["IdTicket"];
      in_pk[6] = this.dsVentas.Tables[0].Columns["Moneda"];

      // Same seven columns in the lines table, in the same order, because DataRelation pairs the
      // arrays by position.
      DataColumn[] in_fk = new DataColumn[7];
      in_fk[0] = this.dsVentas.Tables[1].Columns["IdEmpresa"];
      in_fk[1] = this.dsVentas.Tables[1].Columns["IdTienda"];
      in_fk[2] = this.dsVentas.Tables[1].Columns["IdBalanzaMaestra"];
      in_fk[3] = this.dsVentas.Tables[1].Columns["IdBalanzaEsclava"];
      in_fk[4] = this.dsVentas.Tables[1].Columns["TipoVenta"];
      in_fk[5] = this.dsVentas.Tables[1].Columns["IdTicket"];
      in_fk[6] = this.dsVentas.Tables[1].Columns["Moneda"];

      // The name Ventas must equal the LevelTree node name from ConfigurarGrid so grvLineas shows
      // this relation's child rows. Passing false creates no unique or foreign key constraints, so
      // duplicate header keys or lines without a header don't throw here.
      this.dsVentas.Relations.Add("Ventas", in_pk, in_fk, false);

      // Se asigna el origen de datos del grid
      this.grdDatos.DataSource = this.dsVentas.Tables[0];

      // Ocluta columnas de configuración del grid
      this.grvDatos.Columns["IdEmpresa"].Visible = false;
      // Key and format columns stay in the data for the relation and formatting but are hidden
      // from the user.
      this.grvDatos.Columns["IdTienda"].Visible = false;
      this.grvDatos.Columns["Moneda"].Visible = false;
      this.grvDatos.Columns["DecimalesPrecio"].Visible = false;
      this.grvDatos.Columns["IdBalanzaMaestra"].Visible = false;
      this.grvDatos.Columns["IdBalanzaEsclava"].Visible = false;
      this.grvDatos.Columns["TipoVenta"].Visible = false;
      this.grvDatos.Columns["IdTicket"].Visible = false;
      // Grouping by NombreTienda, built as "Id-Name" in the query, puts each store's tickets under
      // one group row.
      this.grvDatos.Columns["NombreTienda"].GroupIndex = 0;

      // Cambiamos la columna del importe en función de la moneda
      this.grvDatos.GroupSummary.Clear();
      // Per store group: a count of NumTicket values and, below, a sum of ImporteTotal with the
      // generic money format. The leading "| " separates the count from the group caption in the
      // group row text.
      GridGroupSummaryItem siNumTickets = new GridGroupSummaryItem(SummaryItemType.Count, "NumTicket", null, "| " + this.palabraVentas + "{0:n0}");
      this.grvDatos.GroupSummary.Add(siNumTickets);
      string formatoMoneda = Formato.Estilos.FormatoMoneda();
      GridGroupSummaryItem siImporteTotal = new GridGroupSummaryItem(SummaryItemType.Sum, "ImporteTotal", null, this.palabraTotal + "{0:" + formatoMoneda + "}");
      this.grvDatos.GroupSummary.Add(siImporteTotal);

      // Configuramos el pie
      this.grvDatos.Columns["NumTicket"].SummaryItem.SummaryType = SummaryItemType.Count;
      // The footer always shows the ticket count; the footer total depends on the branch below.
      this.grvDatos.Columns["NumTicket"].SummaryItem.DisplayFormat = this.palabraVentas + "{0:n0}";
      if (FuncionesGenerales.TodosDecimalesIguales(this.dsVentas.Tables[0])) {

        // The format comes from the first row's DecimalesPrecio and Moneda wrapped as "{0:...}";
        // if FormatoMoneda returns X, the string is "{0:X}", prefixed with the translated total
        // label.
        if (this.dsVentas.Tables[0].Rows.Count > 0) {
          // Si existen tickets, se aplica el formato de su moneda
          String formato = "{0:" + Formato.Estilos.FormatoMoneda((Convert.ToInt16(Convert.ToString(dsVentas.Tables[0].Rows[0]["DecimalesPrecio"]))), dsVentas.Tables[0].Rows[0]["Moneda"].ToString()) + "}";
          // Convert.ToInt16 of the string throws if the first row's DecimalesPrecio is empty or
          // not a number.
          this.grvDatos.Columns["ImporteTotal"].SummaryItem.SummaryType = SummaryItemType.Sum;
          this.grvDatos.Columns["ImporteTotal"].SummaryItem.DisplayFormat = this.palabraTotal + formato;
        }
        else {
          // Si no hay tickets, dejamos siempre dos decimales
          this.grvDatos.Columns["ImporteTotal"].SummaryItem.SummaryType = SummaryItemType.Sum;
          // With no rows there is no row to read decimals and currency from, hence the fixed
          // "{0:n}".
          this.grvDatos.Columns["ImporteTotal"].SummaryItem.DisplayFormat = this.palabraTotal + "{0:n}";
        }
      }
      else {
        // Format is cleared before the type is set to None so no stale text from an earlier load
        // remains.
        this.grvDatos.Columns["ImporteTotal"].SummaryItem.DisplayFormat = "";
        this.grvDatos.Columns["ImporteTotal"].SummaryItem.SummaryType = SummaryItemType.None;
      }

      // Formato de las columnas
      this.grvDatos.Columns["ImporteTotal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      // Cell format for ImporteTotal uses the generic money format, independent of the footer
      // format chosen above.
      this.grvDatos.Columns["ImporteTotal"].DisplayFormat.FormatString = formatoMoneda;
      this.grvDatos.Columns["Fecha"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      // "g" is the general date and short time pattern of the current culture.
      this.grvDatos.Columns["Fecha"].DisplayFormat.FormatString = "g";

      this.grvLineas.Columns["Peso"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      // Weights show three decimals, e.g. 1.2 as 1.200.
      this.grvLineas.Columns["Peso"].DisplayFormat.FormatString = "{0:n3}";
      // Precio and Importe formats set here are replaced at display time by
      // grvLinea_CustomColumnDisplayText, which rewrites their text with the store's format.
      this.grvLineas.Columns["Precio"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.grvLineas.Columns["Precio"].DisplayFormat.FormatString = formatoMoneda;
      this.grvLineas.Columns["Importe"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.grvLineas.Columns["Importe"].DisplayFormat.FormatString = formatoMoneda;

      // These two columns come from the query for each line but are hidden in the detail grid.
      this.grvLineas.Columns["Moneda"].Visible = false;
      this.grvLineas.Columns["DecimalesPrecio"].Visible = false;

      // cargamos el grafico			
      this.chartControl1.Series.Clear();

      // Title index 0 is read and written directly, so the chart must already have a title.
      base.chartControl1.Titles[0].Text = AccesoMensajes.ObtenerTraduccion("TotalesPorBalanza");
      base.chartControl1.Titles[0].Visible = true;

      // Creamos la serie de los datos de balanza
      Series serieBalanza = new Series(AccesoMensajes.ObtenerTraduccion("dat_balanza_Titulo"), ViewType.Pie);
      // Points come from the chart table; the argument column NombreBalanzaMaestra is the
      // composite "address-name-decimals-currency" key, and SUM over ImporteTotal adds all tickets
      // with the same key into one pie slice.
      serieBalanza.DataSource = this.dsVentas.Tables[2];
      serieBalanza.ArgumentScaleType = ScaleType.Qualitative;
      serieBalanza.ArgumentDataMember = "NombreBalanzaMaestra";
      serieBalanza.ValueScaleType = ScaleType.Numerical;
      // SummaryFunction aggregates rows sharing an argument, so each scale gets one point even
      // though the table has one row per ticket.
      serieBalanza.SummaryFunction = "SUM([ImporteTotal])";
      // Se establece el formato de los labels
      ((PiePointOptions)serieBalanza.PointOptions).PercentOptions.ValueAsPercent = false;
      // ValueAsPercent off shows the summed amount, and "{A}: {V}" yields the text that
      // chartControl1CustomDrawSeriesPoint splits on '-' and ':'.
      serieBalanza.PointOptions.Pattern = "{A}: {V}";
      this.chartControl1.Series.Add(serieBalanza);

      // Si no tenemos la posibilidad de desmarcarlas, tenemos que forzar lo siguiente
      chartControl1.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Right;

      // Forzamos el redibujado de los datos
      chartControl1.Update();
      // Seleccionamos la serie para actualizarse correctamente.
      chartControl1.RefreshData();

      // Translation runs after all columns exist, so captions apply to both views.
      AccesoMensajes.TraducirColumnasGridDevExpress(this.grvDatos, "dat_ticket_cabecera");
      AccesoMensajes.TraducirColumnasGridDevExpress(this.grvLineas, "dat_ticket_linea");

      // Starts sized for no open ticket; BestFitColumns then widens columns to content within
      // BestFitMaxRowCount.
      CalcularAltoListado(0);
      grvDatos.BestFitColumns();

    }

    /// <summary>
    /// Método para cargar los filtros 
    /// </summary>
    protected override void CargarFiltros() {
      // El filtro de secciones debe estar invisible
      pnlFiltro4.Visible = false;

      // Filtro de fecha de inicio
      lblFechaInicio.Text = AccesoMensajes.ObtenerTraduccion("dat_tarifa_FechaInicio");
      // Defaults cover the whole current calendar year, 1 January to 31 December.
      dtpFechaInicio.Value = new DateTime(System.DateTime.Now.Year, 1, 1);

      // Filtro de fecha de fin
      lblFechaFin.Text = AccesoMensajes.ObtenerTraduccion("dat_tarifa_FechaFin");
      dtpFechaFin.Value = new DateTime(System.DateTime.Now.Year, 12, 31);

      // Configuramos el filtro de la tienda
      lblFiltro1.Text = AccesoMensajes.ObtenerTraduccion("dat_tienda_Titulo");
      // All stores start checked, and the scale list below is built from those checks, so this
      // must come first.
      cboFiltro1.Properties.DataSource = FrmDetalleListado.ObtenerTiendas();
      cboFiltro1.Properties.DisplayMember = "Nombre";
      cboFiltro1.Properties.ValueMember = "IdTienda";
      cboFiltro1.CheckAll();

      // Configuramos el filtro de la balanza
      lblFiltro2.Text = AccesoMensajes.ObtenerTraduccion("dat_balanza_Titulo");
      // Scale list depends on the stores checked in cboFiltro1; cboFiltroTienda_EditValueChanged
      // rebuilds it when they change.
      cboFiltro2.Properties.DataSource = FrmDetalleListado.ObtenerBalanzas(cboFiltro1, "c.IdTienda", "c.IdBalanzaMaestra");
      cboFiltro2.Properties.DisplayMember = "Nombre";
      cboFiltro2.Properties.ValueMember = "IdBalanza";
      cboFiltro2.CheckAll();
      // The cast assumes ObtenerBalanzas returns a DataTable; with no scales the filter panel is
      // hidden.
      if (((DataTable)cboFiltro2.Properties.DataSource).Rows.Count <= 0) {
        pnlFiltro2.Visible = false;
      }

      // Configuramos el filtro del vendedor
      lblFiltro3.Text = AccesoMensajes.ObtenerTraduccion("dat_vendedor_Titulo");
      // Sellers are loaded and all checked, and the panel is hidden if there are none, as with
      // scales.
      cboFiltro3.Properties.DataSource = FrmDetalleListado.ObtenerVendedores();
      cboFiltro3.Properties.DisplayMember = "Nombre";
      cboFiltro3.Properties.ValueMember = "IdVendedor";
      cboFiltro3.CheckAll();
      if (((DataTable)cboFiltro3.Properties.DataSource).Rows.Count <= 0) {
        pnlFiltro3.Visible = false;
      }

    }

    /// <summary>
    /// Método para cuando cambia el spliter
    /// </summary>
    protected override void OnSpliterPositionChanged() {

      // Relation index 0 is Ventas; GetDetailView returns null when the focused ticket isn't
      // expanded, leaving tamLineas at 0.
      GridView gv = (GridView)this.grvDatos.GetDetailView(this.grvDatos.FocusedRowHandle, 0);
      int tamLineas = 0;
      if (gv != null) {
        // Each line is counted as 21 pixels plus the header height, e.g. 5 lines with a 20-pixel
        // header give 125. No 16-line cap is applied here.
        tamLineas = (gv.RowCount * 21) + gv.ColumnPanelRowHeight;
      }
      this.CalcularAltoListado(tamLineas);
    }

    /// <summary>
    /// Para poder modificar los parámetros de la gráfica cuando se muestra
    /// </summary>
    /// <param name="e"></param>
    protected override void chartControl1CustomDrawSeriesPoint(CustomDrawSeriesPointEventArgs e) {
      // The label arrives as "{A}: {V}", e.g. "7-Main-2-EUR: 150"; splitting on '-' and ':' gives
      // ["7", "Main", "2", "EUR", " 150"]. The indexes hold only when the scale name itself has no
      // '-' or ':'.
      string label = e.LabelText;
      string argument = e.SeriesPoint.Argument.ToString();

      char[] delimiterChars = { '-', ':' };
      string[] labelParts = label.Split(delimiterChars);

      // The numeric value is taken from the point rather than from the label text, so the label's
      // own formatting is discarded.
      double oldValue = e.SeriesPoint.Values[0];

      // Porque pone "NULL" como un string y se no puede comprobar con el nulo real
      if ("NULL".Equals(labelParts[3])) {
        labelParts[3] = null;
      }

      // Convert.ToInt32 throws if the decimals part is not a number, as when DecimalesPrecio is
      // null and CONCAT yields no text.
      string formato = Formato.Estilos.FormatoMoneda(Convert.ToInt32(labelParts[2]), labelParts[3]);

      // Decimals and currency are dropped from the visible text, e.g. "7-Main: 150.00" for the
      // example above; the legend shows the same text.
      e.LabelText = labelParts[0] + "-" + labelParts[1] + ": " + oldValue.ToString(formato);
      e.LegendText = e.LabelText;
    }

    #endregion Metodos Públicos

    #region Metodos Privados

    /// <summary>
    /// Each column gets its field name and its position in visible order, e.g. index 0 is shown
    /// first.
    /// </summary>
    private GridColumn CrearColumna(string fieldName, int index) {
      return new GridColumn { FieldName = fieldName, Visible = true, VisibleIndex = index };
    }

    /// <summary>
    /// Método para obtener el sql de las ventas en función de un intervalo
    /// </summary>
    private string ObtenerSql() {

      /*
       * Select
       * Cabecera
       */

      // Fechas en formato mysql
      string fechaInicio = dtpFechaInicio.Value.ToString("yyyy-MM-dd") + " 00:00:00";
      // The end date is taken up to 23:59:59 so tickets from the whole last day are included.
      string fechaFin = dtpFechaFin.Value.ToString("yyyy-MM-dd") + " 23:59:59";

      // Se construye la consulta
      string sql = "";
      // Header query. NombreBalanzaMaestra becomes "[BORRADA]-name" when the scale row is missing
      // or its Operacion equals 'B' (STRCMP returns 0 on equality, so NOT STRCMP is true), else
      // "address-name". Vendedor is "id-name", with an empty name for unknown sellers.
      sql += "select " +
             "c.IdEmpresa, " +
             "c.IdTienda,  " +
             "CONCAT(c.IdTienda, '-',t.Nombre) as NombreTienda, " +
             "c.IdBalanzaMaestra, " +
             "c.IdBalanzaEsclava, " +
             "c.TipoVenta, " +
             "c.IdTicket, " +
             "IF((b.DireccionLogica IS NULL OR NOT STRCMP(b.Operacion , 'B')), CONCAT('[BORRADA]', '-', c.NombreBalanzaMaestra), CONCAT(b.DireccionLogica, '-', c.NombreBalanzaMaestra)) as NombreBalanzaMaestra, " +
             "c.NumTicket, " +
             "c.ImporteTotal, " +
             "t.DecimalesPrecio, " +
             "t.Moneda, " +
             "CONCAT(CAST(c.IdVendedor AS CHAR CHARACTER SET utf8), '-', IFNULL(v.Nombre, '')) as Vendedor, " +
             "c.Fecha " +
             "from dat_ticket_cabecera c " +
             "left join dat_balanza b on (c.IdEmpresa = b.IdEmpresa and c.IdTienda = b.IdTienda and c.IdBalanzaMaestra = b.IdBalanza) " +
             "left join dat_vendedor v on (c.IdEmpresa = v.IdEmpresa and c.IdVendedor = v.IdVendedor) " +
             "left join dat_tienda t on (c.IdEmpresa = t.IdEmpresa and c.IdTienda = t.IdTienda) " +
             "where c.Fecha >= ('" + fechaInicio + "') and c.Fecha <= ('" + fechaFin + "')";
      // Swaps the placeholder for its translation; at this point only the header query is in the
      // string.
      sql = sql.Replace("[BORRADA]", AccesoMensajes.ObtenerTraduccion("Borrada"));

      // Realizamos los filtros
      string filtro = FrmDetalleListado.ObtenerFiltroRedBalanzas("c.IdTienda", cboFiltro2, cboFiltro1);
      // Each filter helper returns SQL appended after the where clause; a null or empty result
      // adds nothing.
      if (!String.IsNullOrEmpty(filtro)) {
        sql += filtro;
      }
      filtro = FrmDetalleListado.ObtenerFiltro("c.IdVendedor", cboFiltro3);
      if (!String.IsNullOrEmpty(filtro)) {
        sql += filtro;
      }
      filtro = FrmDetalleListado.ObtenerFiltro("l.IdSeccion", cboFiltro4);
      if (!String.IsNullOrEmpty(filtro)) {
        sql += filtro;
      }

      // Ordenación por número de ticket
      sql += " order by c.NumTicket ASC;";

      /*
       * Select
       * Lineas
       */
      // Se construye la consulta
      sql += "select " +
             "l.IdEmpresa, " +
             "l.IdTienda, " +
             "l.IdBalanzaMaestra, " +
             "l.IdBalanzaEsclava, " +
             "l.TipoVenta, " +
             "l.IdTicket, " +
             "l.IdLineaTicket, " +
             "l.IdArticulo, " +
             "l.Descripcion, " +
             "l.Peso, " +
             "l.Precio, " +
             "l.ImporteConDtoTotal as Importe, " +
             "t.DecimalesPrecio, " +
             "t.Moneda " +
             "from dat_ticket_cabecera c " +
             "inner join dat_ticket_linea l on (c.IdEmpresa = l.IdEmpresa and c.IdTienda = l.IdTienda and c.IdBalanzaMaestra = l.IdBalanzaMaestra and c.IdBalanzaEsclava = l.IdBalanzaEsclava and c.TipoVenta = l.TipoVenta and c.IdTicket = l.IdTicket) " +
             "left join dat_tienda t on (c.IdEmpresa = t.IdEmpresa and c.IdTienda = t.IdTienda) " +
             "where c.Fecha >= ('" + fechaInicio + "') and c.Fecha <= ('" + fechaFin + "') and l.EstadoLinea = 0";

      // Realizamos los filtros

      filtro = FrmDetalleListado.ObtenerFiltroRedBalanzas("c.IdTienda", cboFiltro2, cboFiltro1);
      // Lines query filters, repeated so the lines match the same set of tickets as the headers;
      // the inner join and EstadoLinea = 0 further limit it to headers with lines in that state.
      if (!String.IsNullOrEmpty(filtro)) {
        sql += filtro;
      }
      filtro = FrmDetalleListado.ObtenerFiltro("c.IdVendedor", cboFiltro3);
      if (!String.IsNullOrEmpty(filtro)) {
        sql += filtro;
      }
      filtro = FrmDetalleListado.ObtenerFiltro("l.IdSeccion", cboFiltro4);
      if (!String.IsNullOrEmpty(filtro)) {
        sql += filtro;
      }

      // Ordenación por línea de ticket
      sql += " order by l.IdLineaTicket ASC;";


      /*
       * Select
       * Graficas
       */

      sql += "select " +
             "c.IdEmpresa, " +
             "c.IdTienda, " +
             "c.ImporteTotal, " +
             "IF((b.DireccionLogica IS NULL OR NOT STRCMP(b.Operacion , 'B') ), CONCAT('[BORRADA]', '-', c.NombreBalanzaMaestra), CONCAT(b.DireccionLogica, '-', c.NombreBalanzaMaestra)) as NombreBalanzaMaestra1, " +
             "IF(b.DireccionLogica IS NULL, (IF (t.Moneda IS NULL, CONCAT('Borrada', '-', c.NombreBalanzaMaestra , '-', CAST(t.DecimalesPrecio AS CHAR CHARACTER SET utf8),  '-', 'NULL'), CONCAT('Borrada', '-', c.NombreBalanzaMaestra , '-', CAST(t.DecimalesPrecio AS CHAR CHARACTER SET utf8),  '-', t.Moneda))), (IF (t.Moneda IS NULL, CONCAT(CAST(b.DireccionLogica AS CHAR CHARACTER SET utf8), '-', c.NombreBalanzaMaestra, '-', CAST(t.DecimalesPrecio AS CHAR CHARACTER SET utf8),  '-', 'NULL'), CONCAT(CAST(b.DireccionLogica AS CHAR CHARACTER SET utf8), '-', c.NombreBalanzaMaestra, '-', CAST(t.DecimalesPrecio AS CHAR CHARACTER SET utf8),  '-', t.Moneda)))) as NombreBalanzaMaestra " +
             "from dat_ticket_cabecera c " +
             "left join dat_balanza b on (c.IdEmpresa = b.IdEmpresa and c.IdTienda = b.IdTienda and c.IdBalanzaMaestra = b.IdBalanza) " +
             "left join dat_vendedor v on (c.IdEmpresa = v.IdEmpresa and c.IdVendedor = v.IdVendedor) " +
             "left join dat_tienda t on (c.IdEmpresa = t.IdEmpresa and c.IdTienda = t.IdTienda) " +
             "where c.Fecha >= ('" + fechaInicio + "') and c.Fecha <= ('" + fechaFin + "')";
      // Second replace, over the whole string, translates the placeholder in
      // NombreBalanzaMaestra1. The chart's NombreBalanzaMaestra column uses the literal 'Borrada',
      // so chart keys stay untranslated.
      sql = sql.Replace("[BORRADA]", AccesoMensajes.ObtenerTraduccion("Borrada"));

      // Realizamos los filtros
      filtro = FrmDetalleListado.ObtenerFiltroRedBalanzas("c.IdTienda", cboFiltro2, cboFiltro1);
      if (!String.IsNullOrEmpty(filtro)) {
        sql += filtro;
      }
      filtro = FrmDetalleListado.ObtenerFiltro("c.IdVendedor", cboFiltro3);
      if (!String.IsNullOrEmpty(filtro)) {
        sql += filtro;
      }
      filtro = FrmDetalleListado.ObtenerFiltro("l.IdSeccion", cboFiltro4);
      if (!String.IsNullOrEmpty(filtro)) {
        sql += filtro;
      }
      // Ordenación por número de ticket
      sql += " order by c.NumTicket ASC;";

      // Three statements: headers, lines, chart rows, matching Tables[0], [1] and [2] in
      // CargarListado.
      return sql;
    }

    /// <summary>
    /// Método para calcular el alto que debe tener el grid principal
    /// </summary>
    /// <param name="tamLineas"></param>
    private void CalcularAltoListado(int tamLineas) {
      // Se calcula la altura del listado principal en función de los ticket existentes
      int altoListado = 0;

      // Solo tenemos en cuenta lo que contiene la pie cuando no hay filtro.
      if (this.grvDatos.Columns.View.ActiveFilter.IsEmpty) {
        // Height is the header plus each row with a one-pixel gap plus the footer plus 7, e.g. 20
        // + 10 × (18 + 1) + 22 + 7 = 239.
        altoListado = this.grvDatos.ColumnPanelRowHeight + this.grvDatos.RowCount * (this.grvDatos.RowHeight + 1) + this.grvDatos.FooterPanelHeight + 7;
      }
      else {
        // With an active filter the margin is 30 instead of 7.
        altoListado = this.grvDatos.ColumnPanelRowHeight + this.grvDatos.RowCount * (this.grvDatos.RowHeight + 1) + this.grvDatos.FooterPanelHeight + 30;
      }

      // Se añaden las lineas en el caso de que se añadan
      altoListado += tamLineas;

      // Se calcula el ancho actual
      int width = this.grdDatos.Width;

      // Se quitan los anchors para poder configurar el ancho
      this.grdDatos.Dock = DockStyle.None;

      // Se modifica la altura
      if (altoListado > this.splitContainer.Panel1.Height) {
        // The grid never grows past the top panel of the splitter; taller content scrolls inside
        // it.
        this.grdDatos.Height = this.splitContainer.Panel1.Height;
      }
      else {
        // Se configura el alto del grid
        this.grdDatos.Height = altoListado;
      }

      // Se configura el ancho previo
      this.grdDatos.Width = width;

      // Se añaden los anchors
      this.grdDatos.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));

    }

    #endregion Metodos Privados

    #endregion Metodos

    #region Eventos

    #region Grid de lineas de las ventas

    /// <summary>
    /// Evento para formatear el texto mostrado en las celdas
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void grvLinea_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e) {

      // Si es precio tenemos que aplicar el formato monetario y los decimales
      if (e.Column.FieldName.Contains("Precio") || e.Column.FieldName.Contains("Importe")) {

        // Obtenemos el decimal de la columna correspondiente  
        decimal precio = Convert.ToDecimal(e.Value);

        // Y obtenemos el formato monetario con los decimales correspondientes aplicado
        string formato = Formato.Estilos.FormatoMoneda(this.idTienda);

        //Se aplica el formato al dato de texto mostrado en la celda
        String dato = precio.ToString(formato);
        // Both Precio and Importe fields (and any field whose name contains those words) get the
        // format of the store held in idTienda.
        e.DisplayText = dato;
      }
      else if (e.Column.FieldName.Contains("IdTienda")) {
        // Stores the row's store id for later price cells; the column was added at index 0, ahead
        // of Precio and Importe.
        idTienda = Convert.ToInt32(e.Value);
      }
    }

    #endregion Grid de lineas de las ventas

    #region Grid principal

    /// <summary>
    /// Evento que salta al expandir una línea de tienda
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void grvDatos_MasterRowExpanded(object sender, CustomMasterRowEventArgs e) {

      // The detail view exists only once the row is expanded, so it is fetched here rather than in
      // ConfigurarGrid.
      GridView view = (GridView)((GridView)sender).GetDetailView(e.RowHandle, e.RelationIndex);

      view.BestFitColumns();

      // Se calcula la altura del listado principal en función de los ticket existentes
      if (view.RowCount > 16) {
        // At most 16 lines are counted at 21 pixels each plus the header, e.g. 30 lines with a
        // 20-pixel header give 356.
        this.CalcularAltoListado((16 * 21) + view.ColumnPanelRowHeight);
      }
      else {
        this.CalcularAltoListado((view.RowCount * 21) + view.ColumnPanelRowHeight);
      }
    }

    /// <summary>
    /// Evento que salta al colpasar una línea de tienda
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void grvDatos_MasterRowCollapsed(object sender, CustomMasterRowEventArgs e) {
      // With the ticket closed, the height goes back to header rows only.
      this.CalcularAltoListado(0);
    }

    #endregion Grid principal

    #region Grid General

    /// <summary>
    /// Evento que salta al colapsar una línea
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void grvDatos_GroupRowCollapsed(object sender, DevExpress.XtraGrid.Views.Base.RowEventArgs e) {
      // Any open ticket is closed first, so the recalculation with zero extra lines matches what
      // is shown.
      this.grvDatos.CollapseAllDetails();
      this.CalcularAltoListado(0);

    }

    private void grvDatos_GroupRowExpanded(object sender, DevExpress.XtraGrid.Views.Base.RowEventArgs e) {
      // Group rows now reveal more tickets, so the height is recalculated with no detail lines.
      this.CalcularAltoListado(0);
    }

    #endregion Grid General

    #region Grid Ventas

    /// <summary>
    /// Evento que controla las pulsaciones de las flechas de los grids
    /// Se le ha otorgado el comportamiento de avanzar a la siguiente fila detalle.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void grvLineas_KeyDown(object sender, KeyEventArgs e) {

      GridView vista = (GridView)sender;

      // Se mira que no es una fila fantasma
      if (vista.IsValidRowHandle(vista.FocusedRowHandle)) {
        // Si la tecla es la flecha derecha
        if (e.KeyCode == Keys.Right) {
          // Si puede expandir
          if (vista.CanExpandMasterRow(vista.FocusedRowHandle)) {
            // Se expande la fila
            vista.ExpandMasterRow(vista.FocusedRowHandle);
          }
        }
        // Si la tecla es la flecha izquierda
        else if (e.KeyCode == Keys.Left) {
          // Si es una fila que se puede contraer
          if (vista.CanExpandMasterRow(vista.FocusedRowHandle)) {
            // Se contrae la fila
            vista.CollapseMasterRow(vista.FocusedRowHandle);
          }
        }
        // Si la tecla es el enter
        else if (e.KeyCode == Keys.Return) {
          // En el caso de que sea un nivel intermedio, colapsa el nivel
          if (vista.IsMasterRow(vista.FocusedRowHandle)) {
            // si esta expandido lo colpaso
            if (vista.GetMasterRowExpanded(vista.FocusedRowHandle)) {
              // Se colapsa, pasamos el GROUP_LEVEL
              vista.CollapseMasterRow(vista.FocusedRowHandle);
            }
            else {
              // Se expande
              vista.ExpandMasterRow(vista.FocusedRowHandle);
            }

          }
          else if (vista.IsGroupRow(vista.FocusedRowHandle)) {
            // si esta expandido lo colpaso
            if (vista.GetRowExpanded(vista.FocusedRowHandle)) {
              // Se colapsa, pasamos el GROUP_LEVEL
              vista.CollapseGroupRow(vista.FocusedRowHandle);
            }
            else {
              // Se expande
              vista.ExpandGroupRow(vista.FocusedRowHandle);
            }
          }

        }
      }
      else {
        // On an invalid focused row the key is marked handled, so the grid does not act on it.
        e.Handled = true;
      }
    }

    #endregion Grid Ventas

    #region Filtros

    /// <summary>
    /// Evento que salta al cambiar un valor de tiendas
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cboFiltroTienda_EditValueChanged(object sender, EventArgs e) {

          // Changing the store checks reloads the scale list for the stores now checked and checks
          // all of them, so earlier scale choices are reset.
          var dt = FrmDetalleListado.ObtenerBalanzas(cboFiltro1, "c.IdTienda", "c.IdBalanzaMaestra");

          cboFiltro2.Properties.DataSource = dt;
          cboFiltro2.CheckAll();
    }

    #endregion Filtros
    #endregion Eventos

    /// <summary>
    /// Libera los recursos utilizados
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing) {
      // Releases the designer container if it was created, then lets the base form dispose its own
      // controls.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer setup for controls declared in the base form; it also attaches
    /// cboFiltroTienda_EditValueChanged to cboFiltro1, linking store changes to the scale list.
    /// </summary>
    private void InitializeComponent() {
      ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
      this.pnlFiltro3.SuspendLayout();
      this.pnlFiltro2.SuspendLayout();
      this.pnlFiltro1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cboFiltro1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboFiltro3.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboFiltro2.Properties)).BeginInit();
      this.pnlFechaInicio.SuspendLayout();
      this.pnlFechaFin.SuspendLayout();
      this.pnlFiltro4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cboFiltro4.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // bCancelar
      // 
      this.bCancelar.Location = new System.Drawing.Point(965, 55);
      // 
      // chartControl1
      // 
      this.chartControl1.BorderOptions.Visible = false;
      this.chartControl1.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Stretch;
      // 
      // cboFiltro1
      // 
      this.cboFiltro1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this.cboFiltro1.Properties.Appearance.Options.UseFont = true;
      this.cboFiltro1.Properties.LookAndFeel.SkinName = "Black";
      this.cboFiltro1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.cboFiltro1.EditValueChanged += new System.EventHandler(this.cboFiltroTienda_EditValueChanged);
      // 
      // cboFiltro3
      // 
      this.cboFiltro3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this.cboFiltro3.Properties.Appearance.Options.UseFont = true;
      this.cboFiltro3.Properties.LookAndFeel.SkinName = "Black";
      this.cboFiltro3.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      // 
      // cboFiltro2
      // 
      this.cboFiltro2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this.cboFiltro2.Properties.Appearance.Options.UseFont = true;
      this.cboFiltro2.Properties.LookAndFeel.SkinName = "Black";
      this.cboFiltro2.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      // 
      // cboFiltro4
      // 
      this.cboFiltro4.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this.cboFiltro4.Properties.Appearance.Options.UseFont = true;
      this.cboFiltro4.Properties.LookAndFeel.SkinName = "Black";
      this.cboFiltro4.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      // 
      // FrmListadoDetalleTicketsNew
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1022, 766);
      this.Cursor = System.Windows.Forms.Cursors.Default;
      this.Name = "FrmListadoDetalleTicketsNew";
      ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
      this.pnlFiltro3.ResumeLayout(false);
      this.pnlFiltro3.PerformLayout();
      this.pnlFiltro2.ResumeLayout(false);
      this.pnlFiltro2.PerformLayout();
      this.pnlFiltro1.ResumeLayout(false);
      this.pnlFiltro1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cboFiltro1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboFiltro3.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboFiltro2.Properties)).EndInit();
      this.pnlFechaInicio.ResumeLayout(false);
      this.pnlFechaInicio.PerformLayout();
      this.pnlFechaFin.ResumeLayout(false);
      this.pnlFechaFin.PerformLayout();
      this.pnlFiltro4.ResumeLayout(false);
      this.pnlFiltro4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cboFiltro4.Properties)).EndInit();
      this.ResumeLayout(false);

    }
  }
  #endregion FrmListadoTicketsNew
}

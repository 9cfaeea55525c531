/*
 * Builds a customisable sales listing from scale ticket lines, filtered by date and time range,
 * store, scale and seller. On setup, CargarFechas seeds the date range and CargarFiltros fills the
 * filter lists, all items checked. TraducirPantalla sets the caption texts. A load is meant to run
 * ValidarFiltros and then CargarListado, which gets its query from ObtenerSQL. CargarListado binds
 * the result to the grid and restores the last saved XML layout when its file exists. It also
 * refreshes the chart, or only flags it as stale while the chart is hidden. Form fields hold the
 * current DataSet, layout state and printing objects shared across these steps.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Mantenimientos.Controls;
using System.Drawing.Imaging;
using GarbeLor;
using SolmeZo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraCharts;
using MySql.Data.MySqlClient;
using Standard = Formato.Estilos;

namespace Mantenimientos.Listados
{
    public partial class FrmListadoPersonalizado : GarbeLor.OtherControls.Form
    {
        /// <summary>
        /// Only builds the designer controls; dates, filters, captions and data are filled by the
        /// separate loading methods.
        /// </summary>
        public FrmListadoPersonalizado()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets caption texts through the translation lookup, then reapplies the last saved design
        /// name when its file is still on disk.
        /// </summary>
        private void TraducirPantalla()
        {
            try
            {
                this.lblTitulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("FrmListadoPersonalizado");
                this.lblDesde.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("desdeLafecha");
                this.lblHasta.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("hastaLaFecha");
                this.lblAgruparPor.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AgruparPor");
                this.lblDisenios.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("disenos");
                this.chkVerEtiquetas.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("VerEtiquetas");
                this.gbxDisenio.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("OperacionesDisenio");
                this.gbxListado.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("OperacionesListado");
                this.gbxFiltro.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Filtros");
                this.lblFiltroTienda.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("columnLTienda");
                this.lblFiltroBalanza.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("balanza");
                this.lblFiltroVendedor.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("vendedor");

                // The configured design path may point at a file that was moved or deleted, so the
                // design name only replaces the title when the file exists.
                if (File.Exists(GarbeLor.Globales.Config.RutaUltimoDisenioListadoPersonalizado))
                {
                    // The title shows the design file name without folder or extension, so a path
                    // ending in Ventas.xml shows Ventas.
                    this.lblTitulo.Text = Path.GetFileNameWithoutExtension(GarbeLor.Globales.Config.RutaUltimoDisenioListadoPersonalizado);
                    this.lblTitulo.Invalidate();

                    CargarDisenios(GarbeLor.Globales.Config.RutaUltimoDisenioListadoPersonalizado);
                }

            }
            catch (System.Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Styles both date editors the same way, then seeds the range from the configured origin
        /// date (or now) up to today at 23:59.
        /// </summary>
        private void CargarFechas()
        { 
            try
            {

                dtpFechaDesde.ButtonEdit.Properties.LookAndFeel.UseWindowsXPTheme = false;
                dtpFechaDesde.ButtonEdit.Properties.LookAndFeel.Style =DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
                dtpFechaDesde.ButtonEdit.Properties.LookAndFeel.SkinName = "Black";
                dtpFechaDesde.ButtonEdit.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
                dtpFechaDesde.ButtonEdit.Properties.Buttons[0].Image = Properties.Resources.flecha_down;
                dtpFechaDesde.ButtonEdit.Font = new Font("Tahoma", 10, FontStyle.Regular);
                dtpFechaDesde.Height = 25;

                dtpFechaHasta.ButtonEdit.Properties.LookAndFeel.UseWindowsXPTheme = false;
                dtpFechaHasta.ButtonEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
                dtpFechaHasta.ButtonEdit.Properties.LookAndFeel.SkinName = "Black";
                dtpFechaHasta.ButtonEdit.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
                dtpFechaHasta.ButtonEdit.Properties.Buttons[0].Image = Properties.Resources.flecha_down;
                dtpFechaHasta.ButtonEdit.Font = new Font("Tahoma", 10, FontStyle.Regular);
                dtpFechaHasta.Height = 25;

                DateTime lastDate = DateTime.Now;
                DateTimeConverter conv = new DateTimeConverter();
                // The configured origin is parsed with the invariant culture; when it is null or
                // empty the start falls back to the current moment.
                if (!String.IsNullOrEmpty(GarbeLor.Globales.Config.FechaOrigenListados))
                {
                    lastDate = (DateTime)conv.ConvertFromInvariantString(GarbeLor.Globales.Config.FechaOrigenListados);
                }

                // Formatting the date with the culture's short pattern and parsing it back drops
                // the time part. An origin of 14:30:00 puts midnight of that day in the date
                // editor and "14:30:00" in the hour box.
                this.dtpFechaDesde.Value = (DateTime)conv.ConvertFromString(lastDate.Date.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
                this.txtHoraDesde.Text = lastDate.TimeOfDay.ToString();
                // Handlers are attached only after the initial values are assigned, so seeding the
                // start date and hour does not raise them.
                this.dtpFechaDesde.ValueChanged +=
                    new Mantenimientos.Controls.CustomDate.ValueChangedEventArgs(this.dtpFechaDesde_ValueChanged);
                this.txtHoraDesde.TextChanged +=
                    new EventHandler(this.timeDesde_ValueChanged);

                // The end date is always today; no change handlers are attached to the end date or
                // hour here.
                this.dtpFechaHasta.Value = (DateTime)conv.ConvertFromString(DateTime.Now.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern));
                // ObtenerSQL appends ":59" to this text, so the default end of the range is
                // 23:59:59 inclusive.
                this.txtHoraHasta.Text = "23:59";
            }
            catch (System.Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Fills the three checked filter lists with every item selected. Stores must be loaded and
        /// checked before scales, because the scale list is built from the store combo's current
        /// selection.
        /// </summary>
        private void CargarFiltros()
        {
            // Cargamos las tiendas
            this.cboFiltroTienda.Properties.DataSource = FrmDetalleListado.ObtenerTiendas();
            this.cboFiltroTienda.Properties.ValueMember = "IdTienda";
            this.cboFiltroTienda.Properties.DisplayMember = "Nombre";
            this.cboFiltroTienda.CheckAll();

            // Cargamos las balanzas
            this.cboFiltroBalanza.Properties.DataSource = FrmDetalleListado.ObtenerBalanzas(cboFiltroTienda, "dat_ticket_cabecera.IdTienda", "dat_ticket_cabecera.IdBalanzaMaestra");
            this.cboFiltroBalanza.Properties.ValueMember = "IdBalanza";
            this.cboFiltroBalanza.Properties.DisplayMember = "Nombre";
            this.cboFiltroBalanza.CheckAll();

            // With no scales the whole scale filter is hidden, and ValidarFiltros then skips the
            // empty-selection check for it.
            if (((DataTable)cboFiltroBalanza.Properties.DataSource).Rows.Count <= 0)
            {
                this.pnlFiltroBalanza.Visible = false;
            }

            // Cargamos los vendedores
            this.cboFiltroVendedor.Properties.DataSource = FrmDetalleListado.ObtenerVendedores();
            this.cboFiltroVendedor.Properties.ValueMember = "IdVendedor";
            this.cboFiltroVendedor.Properties.DisplayMember = "Nombre";
            this.cboFiltroVendedor.CheckAll();

            // Same rule for sellers: an empty list hides the panel and disables its validation.
            if (((DataTable)cboFiltroVendedor.Properties.DataSource).Rows.Count <= 0)
            {
                this.pnlFiltroVendedor.Visible = false;
            }
        }

        /// <summary>
        /// Runs the query, binds the grid and then picks one of three layout paths: saved design
        /// file, fresh default design on first load, or keep the current columns.
        /// </summary>
        private void CargarListado()
        {
            try
            {
                // Resets the expand position so a new result set starts from the first group
                // level.
                indiceExpandir = 0;
                bool inicializar = false;
                // No columns means the grid has never been bound, which marks a first load needing
                // a default design and translated captions.
                if (gridViewListado.Columns.Count == 0)
                {
                    inicializar = true;
                }
                string sql = this.ObtenerSQL();
                // The MySQL session variable sql_big_selects allows joins that exceed the server's
                // join-size limit. It is set on the same shared connection just before the
                // multi-join listing query.
                string setbigselects = "set sql_big_selects = 1";
                AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, setbigselects);
                this.dsTicketsDetalle = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);

                gridCntrlListado.DataSource = dsTicketsDetalle; 
                gridCntrlListado.DataMember = dsTicketsDetalle.Tables[0].TableName;
                // Forcing initialisation creates the grid columns from the bound table
                // immediately, so the column lookup by name on the next line finds them.
                gridCntrlListado.ForceInitialize();
                this.gridViewListado.Columns["NombreTiendaMoneda"].Visible = false; //esta columna no la muestro pero la necesito a la hora de calcular campos

                if (File.Exists(GarbeLor.Globales.Config.RutaUltimoDisenioListadoPersonalizado))
                {
                    this.lblTitulo.Text = Path.GetFileNameWithoutExtension(GarbeLor.Globales.Config.RutaUltimoDisenioListadoPersonalizado);
                    this.lblTitulo.Invalidate();
                    // The full saved layout replaces columns, grouping and summaries, and the
                    // design is then marked unchanged because it matches the file.
                    gridViewListado.RestoreLayoutFromXml(GarbeLor.Globales.Config.RutaUltimoDisenioListadoPersonalizado, DevExpress.Utils.OptionsLayoutBase.FullLayout);
                    disenioModificado = false;
                    CargarDisenios(GarbeLor.Globales.Config.RutaUltimoDisenioListadoPersonalizado);
                }
                else if(inicializar)
                {
                     this.lblTitulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Nuevo");
                     InicializarDisenio();
                }
                else
                {
                    // When no design file exists and the grid already has columns, the current
                    // layout is kept and only CargarSumatorioImporte runs.
                    CargarSumatorioImporte();
                }

                this.btnEstadisticas.Enabled = true;
                this.cboAgrupar.Enabled = true;
                this.cboDisenios.Enabled = true;
                // Column captions are translated only on first load, so a restored or user-edited
                // caption is not overwritten later.
                if (inicializar)
                {

                    GarbeLor.AccesoMensajes.TraducirColumnasGridDevExpress(this.gridViewListado, "dat_ticket_cabecera");
                    disenioModificado = false;
                }

                // While the chart is hidden it is not rebuilt; the flag records that its data is
                // out of date.
                if (!this.chartBarras.Visible)
                {
                    actualizarGrafica = true;
                }
                else
                {
                    // The chart gets its own copy of the table, with structure and rows, so it is
                    // not bound to the same DataTable instance as the grid.
                    this.chartBarras.DataSource = dsTicketsDetalle.Tables[0].Copy();
                    CargarGrafica();
                    ActualizarFiltro();
                }

                this.gridViewListado.CustomizationFormBounds = new Rectangle(0, 0, 290, 700);
               

            }
            catch (System.Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Builds the tipos map from the company's sys_tipo rows not marked with Operacion 'B',
        /// keyed by the numeric Valor with the translated NombreTipo as value.
        /// </summary>
        private void CargarTipos()
        {
            string sql = "select IdTipo, NombreTipo, Valor from sys_tipo where IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " and Operacion <> 'B'";
            DataTable dt = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sql).Tables[0];
            tipos = new Hashtable();
            foreach (DataRow dr in dt.Rows)
            {
                int valorNumerico = 0;
                // A Valor that is null or not an integer leaves valorNumerico at 0, so such rows
                // all map to key 0.
                Int32.TryParse(Convert.ToString(dr["Valor"]), out valorNumerico);
                string nombreTraducido = GarbeLor.AccesoMensajes.ObtenerTraduccion(Convert.ToString(dr["NombreTipo"]));
                // Hashtable.Add throws ArgumentException when two rows yield the same numeric key.
                this.tipos.Add(valorNumerico, nombreTraducido);
            }
        }

        /// <summary>
        /// Builds the listing query over ticket lines and headers between the chosen start and end
        /// times, inclusive. The RIGHT OUTER JOIN keeps every header in range even without lines,
        /// so those rows have null line columns. Store, scale and seller filters are appended last.
        /// </summary>
        private string ObtenerSQL()
        {
            // The hour boxes hold "HH:mm" text; appending seconds makes the start 08:30:00 and the
            // end 17:45:59 for inputs "08:30" and "17:45".
            string horaDesde = this.txtHoraDesde.Text + ":00";
            string horaHasta = this.txtHoraHasta.Text + ":59";

            // Hours and minutes are read by fixed position, characters 0-1 and 3-4, so the text
            // must have at least five characters in that layout or Substring throws.
            DateTime fecha = new DateTime(dtpFechaDesde.Value.Year, dtpFechaDesde.Value.Month, dtpFechaDesde.Value.Day,
                Convert.ToInt16(horaDesde.Substring(0, 2)), Convert.ToInt16(horaDesde.Substring(3, 2)), 0);
            string fechaDesde = fecha.ToString("yyyy-MM-dd HH:mm:ss");

            fecha = new DateTime(dtpFechaHasta.Value.Year, dtpFechaHasta.Value.Month, dtpFechaHasta.Value.Day,
                Convert.ToInt16(horaHasta.Substring(0, 2)), Convert.ToInt16(horaHasta.Substring(3, 2)), 59);
            string fechaHasta = fecha.ToString("yyyy-MM-dd HH:mm:ss");

            // Formato de fecha corta de la cultura actual traducido a DATE_FORMAT de MySQL
            string formatoFecha = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
            // Maps the .NET short date pattern to MySQL DATE_FORMAT codes, longest tokens first so
            // "yyyy" becomes one %Y instead of four. For example "dd/MM/yyyy" becomes "%e/%m/%Y"
            // and "M/d/yyyy" becomes "%m/%e/%Y".
            formatoFecha = formatoFecha.Replace("yyyy", "%Y");
            formatoFecha = formatoFecha.Replace("yy", "%Y");
            formatoFecha = formatoFecha.Replace("y", "%Y");
            formatoFecha = formatoFecha.Replace("MM", "%m");
            formatoFecha = formatoFecha.Replace("M", "%m");
            formatoFecha = formatoFecha.Replace("dd", "%e");
            formatoFecha = formatoFecha.Replace("d", "%e");

            // Translations are placed inside SQL string literals, so they are escaped to keep a
            // quote in the text from ending the literal.
            string sinNombre = MySqlHelper.EscapeString(GarbeLor.AccesoMensajes.ObtenerTraduccion("sinNombre"));
            string precioDirecto = MySqlHelper.EscapeString(GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_PrecioDirecto"));

            // A line with IdArticulo 0 is shown with the translated direct-price label. A null or
            // empty description is shown with the translated no-name label, and otherwise the
            // stored description is used.
            string sql = "SELECT IF (dat_ticket_linea.IdArticulo = 0, '" + precioDirecto + "',   IF(dat_ticket_linea.Descripcion is null or dat_ticket_linea.Descripcion = '', '" + sinNombre + "', dat_ticket_linea.Descripcion)) as Descripcion, ";

            // Descripcion1 is selected only when Globales.EsValrorex is false, so the result has a
            // different column set in each case.
            if (!GarbeLor.Globales.EsValrorex)
            {
                sql += sTablaDetalleTicket + ".Descripcion1,";
            }

            // Several amount columns use IF(... IS NULL, 0, ...) so nulls come back as 0.
            // FechaGrafica is the ticket date in the culture's short format for the chart.
            // NombreBalanzaMaestra is prefixed with the deleted marker when the scale is missing
            // or has Operacion 'B': STRCMP('B','B') is 0, NOT 0 is 1. Comportamiento falls back to
            // sys_tipo IdTipo 1 when the line's Comportamiento is 1, else IdTipo 2, when the
            // article has no type.
            sql += sTablaDetalleTicket + ".Descuento," +
                   sTablaDetalleTicket + ".EstadoLinea," +
                   sTablaDetalleTicket + ".IdArticulo," +
                   sTablaDetalleTicket + ".IdClase," +
                   sTablaDetalleTicket + ".IdElemAsociado," +
                   sTablaDetalleTicket + ".LoteAnimal," +
                   sTablaDetalleTicket + ".IdIVA," +
                   sTablaDetalleTicket + ".IdLineaTicket," +
                   sTablaDetalleTicket + ".IdSeccion," +
                   sTablaDetalleTicket + ".IdTienda," +
                   sTablaDetalleTicket + ".ImporteConDtoTotal," +
                   "IF(" + sTablaDetalleTicket + ".ImporteDelDescuento IS NULL, 0, dat_ticket_linea.ImporteDelDescuento) as ImporteDelDescuento," +
                   "IF(" + sTablaDetalleTicket + ".ImporteDelIVAConDtoL IS NULL, 0, dat_ticket_linea.ImporteDelIVAConDtoL) as ImporteDelIVAConDtoL," +
                   "IF(" + sTablaDetalleTicket + ".ImporteDelIVAConDtoLConDtoTotal IS NULL, 0, dat_ticket_linea.ImporteDelIVAConDtoLConDtoTotal) as ImporteDelIVAConDtoLConDtoTotal," +
                   "IF(" + sTablaDetalleTicket + ".ImporteSinIVAConDtoL IS NULL, 0, dat_ticket_linea.ImporteSinIVAConDtoL) as ImporteSinIVAConDtoL," +
                   sTablaDetalleTicket + ".ImporteSinIVAConDtoLConDtoTotal," +
                   "IF(" + sTablaDetalleTicket + ".ImporteSinIVASinDtoL IS NULL, 0, dat_ticket_linea.ImporteSinIVASinDtoL) as ImporteSinIVASinDtoL," +
                   sTablaDetalleTicket + ".NombreClase," +
                   sTablaDetalleTicket + ".NombreElemAsociado," +
                   sTablaDetalleTicket + ".NombreSeccion," +
                   sTablaDetalleTicket + ".Peso," +
                   sTablaDetalleTicket + ".PorcentajeIVA," +
                   sTablaDetalleTicket + ".Precio," +
                   "IF(" + sTablaDetalleTicket + ".PrecioConIVASinDtoL IS NULL, 0, dat_ticket_linea.PrecioConIVASinDtoL) as PrecioConIVASinDtoL," +
                   sTablaDetalleTicket + ".PrecioPorCienGramos," +
                   sTablaDetalleTicket + ".PrecioSinOferta," +
                   sTablaCabeceraTicket + ".Fecha," +
                   "DATE_FORMAT(" + sTablaCabeceraTicket + ".Fecha, '" + formatoFecha + "') as FechaGrafica, " +
                   sTablaCabeceraTicket + ".DuracionTicket," +
                   sTablaCabeceraTicket + ".IdCliente," +
                   sTablaCabeceraTicket + ".IdVendedor," +
                   sTablaCabeceraTicket + ".ImporteDescuento," +
                   sTablaCabeceraTicket + ".ImporteDtoTotalSinIVA," +
                   sTablaCabeceraTicket + ".ImporteLineas," +
                   sTablaCabeceraTicket + ".ImporteTotal," +
                   sTablaCabeceraTicket + ".ImporteTotalDelIVAConDtoLConDtoTotal," +
                   "IF(" + sTablaCabeceraTicket + ".ImporteTotalSinIVAConDtoL IS NULL, 0, dat_ticket_cabecera.ImporteTotalSinIVAConDtoL) as ImporteTotalSinIVAConDtoL," +
                   sTablaCabeceraTicket + ".ImporteTotalSinIVAConDtoLConDtoTotal," +
                   "dat_tienda.DecimalesPrecio, dat_tienda.Moneda," +
                   "IF((dat_balanza.DireccionLogica IS NULL OR NOT STRCMP(dat_balanza.Operacion , 'B') ), CONCAT('[BORRADA]', '-', dat_ticket_cabecera.NombreBalanzaMaestra), CONCAT(dat_balanza.DireccionLogica, '-', dat_ticket_cabecera.NombreBalanzaMaestra)) as NombreBalanzaMaestra," +
                   "IF(dat_tienda.Moneda IS NULL, CONCAT(dat_tienda.Nombre, '- NULL'), CONCAT(dat_tienda.Nombre, '-', dat_tienda.Moneda)) as NombreTiendaMoneda," +
                   "CONCAT(" + sTablaDetalleTicket + ".IdTienda, '-', dat_tienda.Nombre) as NombreTienda," +
                   "dat_vendedor.Nombre as NombreVendedor," +
                   sTablaCabeceraTicket + ".NumLineas," +
                   sTablaCabeceraTicket + ".IdTicket," +
                   sTablaCabeceraTicket + ".NumTicket," +
                   sTablaCabeceraTicket + ".PorcDescuento," +
                   sTablaCabeceraTicket + ".Tipo, dat_balanza.DireccionLogica, " +
                   "IF (`sys_tipo`.`NombreTipo`is NULL, IF(" + sTablaDetalleTicket + " .Comportamiento=1,   (SELECT `sys_tipo`.`NombreTipo` FROM `sys_tipo` where `sys_tipo`.`IdTipo`=1),   (SELECT `sys_tipo`.`NombreTipo` FROM `sys_tipo` where `sys_tipo`.`IdTipo`=2) ),  `sys_tipo`.`NombreTipo`) as Comportamiento, " +
                   "dat_articulo.PrecioEstandar FROM " + sTablaDetalleTicket +
                   " RIGHT OUTER JOIN " + sTablaCabeceraTicket + " ON (" +
                   sTablaDetalleTicket + ".IdTicket = " + sTablaCabeceraTicket + ".IdTicket  and " +
                   sTablaDetalleTicket + ".IdEmpresa = " + sTablaCabeceraTicket + ".IdEmpresa  and " +
                   sTablaDetalleTicket + ".IdTienda = " + sTablaCabeceraTicket + ".IdTienda  and " +
                   sTablaDetalleTicket + ".IdBalanzaMaestra = " + sTablaCabeceraTicket + ".IdBalanzaMaestra  and " +
                   sTablaDetalleTicket + ".IdBalanzaEsclava = " + sTablaCabeceraTicket + ".IdBalanzaEsclava  and " +
                   sTablaDetalleTicket + ".TipoVenta = " + sTablaCabeceraTicket + ".TipoVenta) " +
                   " LEFT JOIN dat_vendedor ON (" + sTablaCabeceraTicket + ".IdEmpresa = dat_vendedor.IdEmpresa and " + sTablaCabeceraTicket + ".IdVendedor = dat_vendedor.IdVendedor) " +
                   " LEFT JOIN dat_tienda ON (" + sTablaCabeceraTicket + ".IdEmpresa = dat_tienda.IdEmpresa and " + sTablaCabeceraTicket + ".IdTienda = dat_tienda.IdTienda) " +
                   " LEFT JOIN dat_balanza ON (" + sTablaCabeceraTicket + ".IdEmpresa = dat_balanza.IdEmpresa and " + sTablaCabeceraTicket + ".IdTienda = dat_balanza.IdTienda and " + sTablaCabeceraTicket + ".IdBalanzaMaestra = dat_balanza.IdBalanza)" +
                   " LEFT JOIN `dat_articulo` ON (" + sTablaDetalleTicket + ".IdEmpresa = dat_articulo.IdEmpresa and " + sTablaDetalleTicket + ".`IdArticulo`=`dat_articulo`.`IdArticulo`)" +
                   " LEFT JOIN `sys_tipo` ON (dat_articulo.IdEmpresa = sys_tipo.IdEmpresa and `dat_articulo`.`IdTipo`=`sys_tipo`.`IdTipo`)" +
                   " WHERE " + sTablaCabeceraTicket + ".Fecha >=('" + fechaDesde + "') and " + sTablaCabeceraTicket + ".Fecha <=('" + fechaHasta + "')";

            // [BORRADA] is a marker inside the SQL text, swapped here for the escaped translated
            // "Borrada" word, giving values such as "<translation>-ScaleName".
            sql = sql.Replace("[BORRADA]", MySqlHelper.EscapeString(GarbeLor.AccesoMensajes.ObtenerTraduccion("Borrada")));

            // The store and scale condition is built from both checked combos and appended to the
            // WHERE clause.
            string filtro = FrmDetalleListado.ObtenerFiltroRedBalanzas("dat_ticket_cabecera.IdTienda", cboFiltroBalanza, cboFiltroTienda);
            sql += filtro;
            // The seller condition is appended after the store and scale condition.
            filtro = FrmDetalleListado.ObtenerFiltro("dat_ticket_cabecera.IdVendedor", cboFiltroVendedor);
            sql += filtro;

            return sql;
        }

        /// <summary>
        /// Checks the range order and that each visible filter has at least one item checked. On
        /// failure it shows a message, opens the failing combo's popup where there is one, and
        /// returns false.
        /// </summary>
        private bool ValidarFiltros()
        {
            // Both ends use seconds 0 here, so a range with equal start and end date and time
            // passes, and only a start later than the end is rejected.
            DateTime desde = new DateTime(dtpFechaDesde.Value.Year, dtpFechaDesde.Value.Month, dtpFechaDesde.Value.Day,
                Convert.ToInt16(this.txtHoraDesde.Text.Substring(0, 2)), Convert.ToInt16(this.txtHoraDesde.Text.Substring(3, 2)), 0);
            DateTime hasta = new DateTime(dtpFechaHasta.Value.Year, dtpFechaHasta.Value.Month, dtpFechaHasta.Value.Day,
                Convert.ToInt16(this.txtHoraHasta.Text.Substring(0, 2)), Convert.ToInt16(this.txtHoraHasta.Text.Substring(3, 2)), 0);

            if (desde > hasta)
            {
                GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_FechaErronea"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // EditValue is the checked values joined by the separator character; splitting with
            // RemoveEmptyEntries yields zero entries when nothing is checked.
            if (this.cboFiltroTienda.EditValue.ToString().Split(new char[] { cboFiltroTienda.Properties.SeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Length == 0)
            {
                GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("SeleccioneAlgunaTienda"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboFiltroTienda.ShowPopup();
                return false;
            }

            // The scale check runs only when its panel is visible, because CargarFiltros hides the
            // panel when there are no scales.
            if (this.pnlFiltroBalanza.Visible && this.cboFiltroBalanza.EditValue.ToString().Split(new char[] { cboFiltroBalanza.Properties.SeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Length == 0)
            {
                GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("SeleccioneBalanza"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboFiltroBalanza.ShowPopup();
                return false;
            }

            if (this.pnlFiltroVendedor.Visible && this.cboFiltroVendedor.EditValue.ToString().Split(new char[] { cboFiltroVendedor.Properties.SeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Length == 0)
            {
                GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("SeleccioneAlgunVendedor"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboFiltroVendedor.ShowPopup();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Column-name constants matching the query aliases and table fields, used when columns are
        /// looked up by name.
        /// </summary>
        protected string ID_EMPRESA = "IdEmpresa";
        protected string ID_LINEATICKET = "IdLineaTicket";
        protected string TIPO = "Tipo";
        protected string ID_TIENDA = "IdTienda";
        protected string ID_VENDEDOR = "IdVendedor";
        protected string ID_TICKET = "IdTicket";
        protected string FECHA = "Fecha";
        protected string TIPO_VENTA = "TipoVenta"; // Balanza propia o ajena
        protected string ID_IVA = "IdIVA";
        protected string PORCENTAJE_IVA = "PorcentajeIVA";
        protected string ID_CLIENTE = "IdCliente";
        protected string DESCUENTO = "Descuento";
        protected string ID_MAESTRA = "IdBalanzaMaestra";
        protected string ID_ESCLAVA = "IdBalanzaEsclava";
        protected string NUM_TICKET = "NumTicket";
        protected string PESO = "Peso";
        protected string PESO_REGALADO = "PesoRegalado";
        protected string IMPORTE = "ImporteConDtoTotal"; // con descuento total
        protected string IMPORTE_DEL_IVA_CON_DESCUENTOS = "ImporteIVA";
        protected string ID_ARTICULO = "IdArticulo";
        protected string DESCRIPCION = "Descripcion"; // descripcion para mostrar
        protected string NOMBRE_MAESTRA = "NombreBalanzaMaestra";
        protected string ID_SECCION = "IdSeccion";
        protected string NOMBRE_SECCION = "NombreSeccion";
        protected string NOMBRE_TIENDA = "NombreTienda";
        protected string NOMBRE_VENDEDOR = "NombreVendedor";
        /// <summary>
        /// This value contains spaces, unlike the other column-name constants.
        /// </summary>
        protected string FORMA_PAGO = "Forma de Pago";
        protected string ESTADO_LINEA = "EstadoLinea";
        protected string TIENDA = "Tienda";
        protected string VENDEDOR = "Vendedor";
        protected string SECCION = "Seccion";
        protected string CLIENTE = "Cliente";
        protected string PRECIO = "Precio";
        protected string PRECIO_SIN_IVA = "PrecioSinIVA";
        protected string TARA = "Tara";
        protected string TARA_PREPROGRAMADA = "TaraPreprogramada";
        protected string TARA_PORCENTUAL = "TaraPorcentual";
        protected string TARA_FIJA = "TaraFija";
        protected string PORC_DESCUENTO = "PorcDescuento";

        /// <summary>
        /// Table names spliced into ObtenerSQL; changing them also changes every qualified column
        /// name in the query.
        /// </summary>
        private string sTablaCabeceraTicket = "dat_ticket_cabecera";
        private string sTablaDetalleTicket = "dat_ticket_linea";

        /// <summary>
        /// Stays empty unless assigned elsewhere.
        /// </summary>
        private string sFormatoFechaHora = string.Empty;
        /// <summary>
        /// Currency symbol and decimal counts are read once, from the Formato.Estilos helpers, when
        /// the form is constructed.
        /// </summary>
        private string sDivisa = Standard.ObtenerSimboloMoneda();
        private int iNumDecimalesImporte = Standard.ObtenerDecimalesImporte();
        private int iNumDecimalesPeso = Standard.ObtenerDecimalesPeso();

        ToolTip toolTip = new ToolTip();

        //El disenio ha cambiado?
        private bool disenioModificado = false;

        //Has modificado el disenio y falta guardarlo
        private Button botonGuardar;

        /// <summary>
        /// Result of the last CargarListado query; the grid binds to it directly and the chart
        /// receives a copy of its first table.
        /// </summary>
        private DataSet dsTicketsDetalle;

        /// <summary>
        /// Numeric Valor to translated type name, filled by CargarTipos.
        /// </summary>
        private Hashtable tipos;

        /// <summary>
        /// Reset to 0 at the start of every CargarListado.
        /// </summary>
        private int indiceExpandir = 0;

        /// <summary>
        /// Printing system with separate printable links for the report and the chart.
        /// </summary>
        private PrintingSystem printingSystem;
        private PrintableComponentLink linkInforme;
        private PrintableComponentLink linkGrafica;
        // Control listado.
        private SolmeZo.Listado oListado;

        //Colores
        public ColoresListados coloresListados;

        /// <summary>
        /// Running amount and quantity totals, both starting at 0.
        /// </summary>
        private decimal dSumImporte = 0;
        private decimal dSumCantidad = 0;
        private bool pintarRectangulo = true;
        private bool listadoPersonalizado = true;

        /// <summary>
        /// File dialog filter limiting design files to XML, the same format RestoreLayoutFromXml
        /// reads.
        /// </summary>
        private string filtroCuadroDialogo = "xml files (*.xml)|*.xml";

        /// <summary>
        /// Set by CargarListado when new data arrives while the chart is hidden, marking the chart
        /// as stale.
        /// </summary>
        private bool actualizarGrafica = false;

        /// <summary>
        /// Designer-created controls; the grid, filters and date editors below are the ones the
        /// loading methods read and write.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button btnNuevo;
        private Button btnAbrir;
        private Button btnGuardar;
        private Button btnGuardarComo;
        protected Button btnSalir;
        protected Button btnExpandir;
        protected Button btnPrevisualizarInforme;
        protected Button btnImprimirListado;
        protected Label lblTitulo;
        protected Button btnColoresListado;
        protected Button btnCargarListado;
        /// <summary>
        /// Grid control and its view; the view's columns come from the query result and its layout
        /// can be restored from a design file.
        /// </summary>
        private GridControl gridCntrlListado;
        protected GridView gridViewListado;
        private System.Windows.Forms.Timer timerBotonGuardar;
        /// <summary>
        /// Custom date editors whose button look is restyled in CargarFechas.
        /// </summary>
        private Mantenimientos.Controls.CustomDate dtpFechaHasta;
        private Mantenimientos.Controls.CustomDate dtpFechaDesde;
        private ToolTipController toolTipController;
        private PanelControl panelControl1;
        private Label lblAgruparPor;
        private ChartControl chartBarras;
        protected Button btnEstadisticas;
        private CheckBox chkVerEtiquetas;
        private Label lblDisenios;
        protected FlowLayoutPanel fLPBotoneraPrincipal;
        protected FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Filter group holding the store, scale and seller panels, each of which can be hidden
        /// independently.
        /// </summary>
        private GroupControl gbxFiltro;
        private Panel panel1;
        protected Panel pnlFiltroVendedor;
        protected Label lblFiltroVendedor;
        protected CheckedComboBoxEdit cboFiltroVendedor;
        protected Panel pnlFiltroBalanza;
        protected Label lblFiltroBalanza;
        protected CheckedComboBoxEdit cboFiltroBalanza;
        protected Panel pnlFiltroTienda;
        protected Label lblFiltroTienda;
        protected CheckedComboBoxEdit cboFiltroTienda;
        protected Panel pnlFechaFin;
        protected Label lblHasta;
        protected Panel pnlFechaInicio;
        protected Label lblDesde;
        private GroupControl gbxListado;
        private GroupControl gbxDisenio;
        /// <summary>
        /// Free-text hour boxes; their text is parsed by fixed character position in ObtenerSQL and
        /// ValidarFiltros.
        /// </summary>
        private TextEdit txtHoraHasta;
        private TextEdit txtHoraDesde;
        /// <summary>
        /// Export button and the panel holding the text, RTF, spreadsheet and PDF buttons.
        /// </summary>
        protected Button btnExportar;
        private Panel pnlMenuExportar;
        private Button btnTxt;
        private Button btnRtf;
        private Button btnXls;
        private Button btnPdf;
        /// <summary>
        /// Grouping and design selectors, enabled by CargarListado once data has been loaded.
        /// </summary>
        private ComboBoxEdit cboAgrupar;
        private GridLookUpEdit cboDisenios;
        private GridView gridLookUpEdit1View;
        private GridColumn gridColumn1;
    }
}

/*
 * Builds one MySQL query that lists each ticket payment with a translated payment-method name, its
 * store and its balanza, then shapes a grid grouped by store, balanza and payment method with
 * currency totals. ObtenerSql translates and escapes the method names, derives the date range from
 * the action's filter the same way as the ticket-detail listing, and appends the rest of the
 * filter. ConfigurarGrid only sets view and print options. CargarListado expects grvDatos to
 * already hold columns named after the query's aliases, then orders, groups, sums, captions and
 * widens them against anchuraPapel.
 */
using GarbeLor;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using UpgradeDB;

namespace SchedulerComs.Listados
{
    internal class ListadoFormasPago : Listados
    {

        #region Constructor
        /// <summary>
        /// Constructor de objeto de listado de formas de pago con los valores de repetición del listado y acción 
        /// actual pasados como parámetros.
        /// </summary>
        /// <param name="repeticionListados_">Un valor de repetición de listado.</param>
        /// <param name="accionActual_">Una acción actual.</param>
        public ListadoFormasPago(Programacion.REPETICIONLISTADOS repeticionListados_, Accion accionActual_)
            : base(repeticionListados_, accionActual_)
        {
        }
        #endregion Constructor


        #region SQL
        /// <summary>
        /// Método para obtener la consulta SQL que se responsabilizará de la búsqueda de datos para 
        /// el listado de formas de pago.
        /// </summary>
        /// <returns>Devuelve la consulta SQL para el listado de formas de pago.</returns>
        public override string ObtenerSql()
        {
            // Each translated name is escaped because it is spliced between single quotes inside
            // the IF chain of the query.
            string formaPagoContado = EscaparCadenaSql(GarbeLor.AccesoMensajes.ObtenerTraduccion("contado"));
            string formaPagoTarjeta = EscaparCadenaSql(GarbeLor.AccesoMensajes.ObtenerTraduccion("Tarjeta"));
            string formaPagoCredito = EscaparCadenaSql(GarbeLor.AccesoMensajes.ObtenerTraduccion("Credito"));
            string formaPagoCuenta = EscaparCadenaSql(GarbeLor.AccesoMensajes.ObtenerTraduccion("aCuenta"));
            string formaPagoOtros = EscaparCadenaSql(GarbeLor.AccesoMensajes.ObtenerTraduccion("Otros"));
            string formaPagoProg1 = EscaparCadenaSql(GarbeLor.AccesoMensajes.ObtenerTraduccion("Prog1"));
            string formaPagoProg2 = EscaparCadenaSql(GarbeLor.AccesoMensajes.ObtenerTraduccion("Prog2"));
            string formaPagoProg3 = EscaparCadenaSql(GarbeLor.AccesoMensajes.ObtenerTraduccion("Prog3"));
            string formaPagoProg4 = EscaparCadenaSql(GarbeLor.AccesoMensajes.ObtenerTraduccion("Prog4"));
            string formaPagoSinNombre = EscaparCadenaSql(GarbeLor.AccesoMensajes.ObtenerTraduccion("sinNombre"));

            string filtro = accionActual.Filtro;
            string fDesde = string.Empty;
            string fHasta = string.Empty;

            // Same filter convention as the ticket-detail listing: a leading "(from-to)" supplies
            // the range and the remainder is the extra condition; otherwise FechaDesde and
            // FechaHasta are used.
            if (!filtro.StartsWith(" AND"))
            {
                int offset = filtro.IndexOf(')');
                string fechaPropuesto = filtro.Substring(1, offset - 1);
                filtro = filtro.Substring(offset + 1);

                string[] fechas = fechaPropuesto.Split('-');
                fDesde = fechas[0] + " 00:00:00";
                fHasta = fechas[1] + " 23:59:59";
            }
            else
            {
                fDesde = FechaDesde().ToString("yyyy-MM-dd") + " 00:00:00";
                fHasta = FechaHasta().ToString("yyyy-MM-dd") + " 23:59:59";
            }

            // The nested IF maps IdFormaPago 1 to 9 onto the translated names, for example 7 gives
            // the "Prog2" text; any other value, including NULL, falls through to "sinNombre".
            // Payments without a matching header are dropped, since a NULL b.Fecha never satisfies
            // the date comparison.
            string sql = "" +
                "SELECT a.ImporteFormaPago as Importe, a.NumTicket, " +
                "IF (IdFormaPago = 1, '" + formaPagoContado + "', IF (IdFormaPago = 2, '" + formaPagoTarjeta + "', IF (IdFormaPago = 3, '" + formaPagoCredito + "', " +
                "IF (IdFormaPago = 4, '" + formaPagoCuenta + "', IF (IdFormaPago = 5, '" + formaPagoOtros + "', IF (IdFormaPago = 6, '" + formaPagoProg1 + "', IF (IdFormaPago = 7, '" + formaPagoProg2 + "', " +
                "IF (IdFormaPago = 8, '" + formaPagoProg3 + "', IF (IdFormaPago = 9, '" + formaPagoProg4 + "', '" + formaPagoSinNombre + "'))))))))) as Traduccion," +
                "a.IdTienda, c.DecimalesPrecio, c.Moneda, CONCAT(a.IdTienda, '-', c.Nombre) as NombreTienda, IF((d.DireccionLogica IS NULL OR NOT STRCMP(d.Operacion , 'B') ), " +
                "	CONCAT('[BORRADA]', '-', b.NombreBalanzaMaestra), 	CONCAT(d.DireccionLogica, '-', b.NombreBalanzaMaestra)) as NombreBalanza " +
                "FROM dat_ticket_forma_pago a " +
                "LEFT JOIN dat_ticket_cabecera b " +
                "ON a.IdEmpresa = b.IdEmpresa " +
                "AND a.IdTienda = b.IdTienda " +
                "AND a.IdBalanzaMaestra = b.IdBalanzaMaestra " +
                "AND a.IdTicket = b.IdTicket " +
                "LEFT JOIN dat_tienda c " +
                "ON a.IdEmpresa = c.IdEmpresa " +
                "AND a.IdTienda = c.IdTienda " +
                "LEFT JOIN dat_balanza d ON " +
                "a.IdEmpresa = d.IdEmpresa " +
                "AND a.IdTienda = d.IdTienda " +
                "AND a.IdBalanzaMaestra = d.IdBalanza " +
                "WHERE b.Fecha >=('" + fDesde + "') " +
                "AND b.Fecha <=('" + fHasta + "')";

            // Replaces the [BORRADA] placeholder used when the balanza has no dat_balanza row or
            // its Operacion equals 'B'.
            sql = sql.Replace("[BORRADA]", EscaparCadenaSql(GarbeLor.AccesoMensajes.ObtenerTraduccion("Borrada")));
            // Filter columns qualified with dat_ticket_forma_pago are rewritten to the alias a;
            // the query has no ORDER BY, so row order is left to the grid's grouping.
            filtro = filtro.Replace("dat_ticket_forma_pago", "a");
            if (!string.IsNullOrEmpty(filtro)) { sql += filtro; }
            return sql;
        }

        /// <summary>
        /// Escapa una cadena para poder incluirla entre comillas simples en una sentencia SQL.
        /// </summary>
        /// <param name="valor">La cadena a escapar.</param>
        /// <returns>La cadena escapada.</returns>
        private static string EscaparCadenaSql(string valor)
        {
            // Null and empty come back unchanged; otherwise backslashes and single quotes are
            // doubled for use inside a quoted literal.
            if (string.IsNullOrEmpty(valor)) { return valor; }
            return valor.Replace("\\", "\\\\").Replace("'", "''");
        }
        #endregion SQL

        #region ConfigurarGrid
        /// <summary>
        /// Va a configurar el grid con el listado de formas de pago.
        /// </summary>
        /// <param name="grdDatos">El grid a configurar.</param>
        /// <param name="grvDatos">La vista del grid.</param>
        /// <param name="grvLineas">La vista de las líneas del ticket.</param>
        public override void ConfigurarGrid(ref GridControl grdDatos, ref GridView grvDatos, ref GridView grvLineas)
        {
            // Group buttons, a footer and fully expanded groups when printing; no columns or
            // detail view are created here.
            grvDatos.OptionsView.ShowGroupExpandCollapseButtons = true;
            grvDatos.OptionsView.ShowFooter = true;
            grvDatos.OptionsPrint.ExpandAllGroups = true;
            grvDatos.OptionsPrint.PrintDetails = true;
        }
        #endregion ConfigurarGrid

        #region CargarListado
        /// <summary>
        /// Carga un listado de formas de pago.
        /// </summary>
        /// <param name="dtFormasPago">El listado de formas de pago.</param>
        /// <param name="grdDatos">El grid a configurar.</param>
        /// <param name="grvDatos">La vista del grid.</param>
        /// <param name="grvLineas">La vista de las líneas del ticket.</param>
        public override void CargarListado(DataTable dtFormasPago, ref GridControl grdDatos, ref GridView grvDatos, ref GridView grvLineas)
        {
            // Store id and the format fields stay hidden; they are only read to build currency
            // formats.
            grvDatos.Columns["IdTienda"].Visible = false;
            grvDatos.Columns["DecimalesPrecio"].Visible = false;
            grvDatos.Columns["Moneda"].Visible = false; 
            // Visible order is payment method, ticket number, amount.
            grvDatos.Columns["Traduccion"].VisibleIndex = 0;
            grvDatos.Columns["Importe"].VisibleIndex = 2;
            grvDatos.Columns["NumTicket"].VisibleIndex = 1;
            // Three grouping levels nest store, then balanza, then payment method.
            grvDatos.Columns["NombreTienda"].GroupIndex = 0;
            grvDatos.Columns["NombreBalanza"].GroupIndex = 1;
            grvDatos.Columns["Traduccion"].GroupIndex = 2;

            grvDatos.GroupSummary.Clear();

            //Calcula el total de cada grupo y lo muestra en el título del grupo.
            string totalColumnLTotal = GarbeLor.AccesoMensajes.ObtenerTraduccion("columnLTotal") + ": ";
            string monedaSimbolo = string.Empty;
            
            // Currency format from the first row's store, or from the current culture when the
            // table is empty; TryParse leaves 0 when IdTienda is not an integer.
            if (dtFormasPago.Rows.Count > 0)
            {
                int temporal = 1;
                int.TryParse(dtFormasPago.Rows[0]["IdTienda"].ToString(), out temporal);
                monedaSimbolo = "{0:" + Formato.Estilos.FormatoMoneda(temporal) + "}";
            }
            else
            {
                monedaSimbolo = "{0:" + Formato.Estilos.FormatoMoneda(System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits,
                                                                      System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol) + "}";
            }

            // Every group row shows its amount sum as " | Total: value" in that format.
            DevExpress.XtraGrid.GridGroupSummaryItem gridImporte = new DevExpress.XtraGrid.GridGroupSummaryItem(SummaryItemType.Sum, "Importe", null, " | " + totalColumnLTotal + monedaSimbolo);
            grvDatos.GroupSummary.Add(gridImporte);

            // Footer counts the payment rows under the translated "Operaciones" label.
            grvDatos.Columns["NumTicket"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            grvDatos.Columns["NumTicket"].SummaryItem.DisplayFormat = GarbeLor.AccesoMensajes.ObtenerTraduccion("Operaciones") + ": {0:n0}";
            
            if (FuncionesGenerales.TodosDecimalesIguales(dtFormasPago))
            {
                if (dtFormasPago.Rows.Count > 0)
                {
                    string formatoMoneda = "{0:" + Formato.Estilos.FormatoMoneda((Convert.ToInt16(Convert.ToString(dtFormasPago.Rows[0]["DecimalesPrecio"]))), dtFormasPago.Rows[0]["Moneda"].ToString()) + "}";
                    grvDatos.Columns["Importe"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = totalColumnLTotal + formatoMoneda;
                }
                else
                {
                    grvDatos.Columns["Importe"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = totalColumnLTotal + "{0:n}";
                }
            }
            else
            {
                grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = "";
                grvDatos.Columns["Importe"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
            }

            grvDatos.Columns["Importe"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // Cells use "c", the current culture's currency, while group and footer sums use the
            // store-based formats built above.
            grvDatos.Columns["Importe"].DisplayFormat.FormatString = "c";
            // Captions are translated individually because the columns carry query aliases rather
            // than table names.
            grvDatos.Columns["Traduccion"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_forma_pago_FormaPago");
            grvDatos.Columns["Importe"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_ticket_cabecera_ImporteTotal");
            grvDatos.Columns["NombreTienda"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_tienda_Nombre");
            grvDatos.Columns["NombreBalanza"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_balanza_Nombre");
            grvDatos.Columns["NumTicket"].BestFit();
            // NumTicket is kept at least 200 wide after best fit.
            if (grvDatos.Columns["NumTicket"].Width < 200)
            {
                grvDatos.Columns["NumTicket"].Width = 200;
            }
            grvDatos.Columns["Importe"].BestFit();
            // Importe fills the rest of the paper width. Example: anchuraPapel 700 and NumTicket
            // 200 make Importe at least 500.
            if (grvDatos.Columns["Importe"].Width < (anchuraPapel - grvDatos.Columns["NumTicket"].Width))
            {
                grvDatos.Columns["Importe"].Width = anchuraPapel - grvDatos.Columns["NumTicket"].Width;
            }
        }
        #endregion CargarListado
    } //Fin de la clase ListadoFormasPago
}

/*
 * Builds a three-statement MySQL batch for ticket detail and lays its results out as a
 * master-detail XtraGrid. ObtenerSql splits the action's filter into a date range and an extra
 * condition, then emits the header, line and balanza-name queries in that order. ConfigurarGrid
 * creates the master columns from the bound DataTable and a separate detail view for lines.
 * CargarListado links the header and line tables through the "Ventas" relation, hides key columns,
 * groups by store, adds count and currency summaries and stretches the balanza column to fill
 * anchuraPapel. The relation name and the level-tree node name must stay identical for lines to
 * show under each ticket.
 */
using System.Data;
using System.Linq;
using System.Threading;
using GarbeLor;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using UpgradeDB;
using System;
using DevExpress.XtraGrid.Views.Base;

namespace SchedulerComs.Listados
{
    /// <summary>
    /// Listing of ticket headers with their lines; accionActual, FechaDesde, FechaHasta and
    /// anchuraPapel are not declared here, so they come from the Listados base class.
    /// </summary>
    internal class ListadoDetalleTicket : Listados
    {

        /// <summary>
        /// Constructor de objeto de listado de detalle de ticket con los valores de repetición del listado y acción 
        /// actual pasados como parámetros
        /// </summary>
        /// <param name="repeticionListados_">Un valor de repetición de listado</param>
        /// <param name="accionActual_">Una acción actual</param>
        public ListadoDetalleTicket(Programacion.REPETICIONLISTADOS repeticionListados_, Accion accionActual_)
            : base(repeticionListados_, accionActual_)
        {
        }

        /// <summary>
        /// Método para obtener la consulta SQL que se responsabilizará de la búsqueda de datos para el listado de detalle de ticket. En ella se englobará tres sentencias SQL con las 
        /// consultas correspondientes a las tablas dat_ticket_cabecera, dat_ticket_línea y tabla auxiliar con datos adicionales.
        /// </summary>
        /// <returns></returns>
        public override string ObtenerSql()
        {
            // A filter that does not start with " AND" must begin with a parenthesised range
            // "(from-to)" followed by the rest of the condition; otherwise the range comes from
            // FechaDesde and FechaHasta and the whole filter is kept as the extra condition.
            string filtro = accionActual.Filtro;
            string fDesde = string.Empty;
            string fHasta = string.Empty;
            if (!filtro.StartsWith(" AND"))
            {
                // Example: for "(A-B) AND x=1", offset is 4, fechaPropuesto becomes "A-B" and filtro
                // keeps " AND x=1"; the filter must contain ')' for the Substring calls to
                // succeed.
                int offset = filtro.IndexOf(')');
                string fechaPropuesto = filtro.Substring(1, offset - 1);
                filtro = filtro.Substring(offset + 1);

                // Only the first two pieces of the split are used as from and to, so the dates
                // inside the parentheses cannot themselves contain '-'; the appended times widen
                // the range to cover both whole days.
                string[] fechas = fechaPropuesto.Split('-');
                fDesde = fechas[0] + " 00:00:00";
                fHasta = fechas[1] + " 23:59:59";
            }
            else
            {
                // Formatted as yyyy-MM-dd with a time so the literal compares directly against
                // c.Fecha in the WHERE clauses.
                fDesde = FechaDesde().ToString("yyyy-MM-dd") + " 00:00:00";
                fHasta = FechaHasta().ToString("yyyy-MM-dd") + " 23:59:59";
            }

            //Se carga el valor de la primera tabla que devolverá la consulta, la de la cabecera de tickets
            string sql = "select c.IdEmpresa, c.IdTienda,  CONCAT(c.IdTienda, '-',t.Nombre) as NombreTienda, c.IdBalanzaMaestra, c.IdBalanzaEsclava, c.TipoVenta, c.IdTicket, " +
                "IF((b.DireccionLogica IS NULL OR NOT STRCMP(b.Operacion , 'B')), CONCAT('[BORRADA]', '-', c.NombreBalanzaMaestra), CONCAT(b.DireccionLogica, '-', c.NombreBalanzaMaestra)) as NombreBalanzaMaestra, c.NumTicket, c.ImporteTotal, t.DecimalesPrecio, t.Moneda, " +
                "CONCAT(CAST(c.IdVendedor AS CHAR CHARACTER SET utf8), '-', IFNULL(v.Nombre, '')) as Vendedor, c.Fecha " +
                "from dat_ticket_cabecera c " +
                    "left join dat_balanza b on (c.IdEmpresa = b.IdEmpresa and c.IdTienda = b.IdTienda and c.IdBalanzaMaestra = b.IdBalanza) " +
                    "left join dat_vendedor v on (c.IdEmpresa = v.IdEmpresa and c.IdVendedor = v.IdVendedor) " +
                    "left join dat_tienda t on (c.IdEmpresa = t.IdEmpresa and c.IdTienda = t.IdTienda) " +
                "where c.Fecha >= ('" + fDesde + "') and c.Fecha <= ('" + fHasta + "')";

            // [BORRADA] marks where a balanza with no dat_balanza row, or whose Operacion equals
            // 'B' (STRCMP gives 0, NOT makes it true), gets the translated "Borrada" text; the
            // translation is escaped because it is placed inside a quoted SQL literal.
            sql = sql.Replace("[BORRADA]", EscaparCadenaSql(GarbeLor.AccesoMensajes.ObtenerTraduccion("Borrada")));
            // The filter may qualify columns with dat_ticket_cabecera; all three statements alias
            // that table as c, so the prefix is rewritten once and the same filtro is appended to
            // every statement.
            filtro = filtro.Replace("dat_ticket_cabecera", "c");
            if (!string.IsNullOrEmpty(filtro)) sql += filtro;
            // Each statement ends with ';' so the batch yields three result sets in order;
            // CargarListado reads them by position, headers as Tables[0] and lines as Tables[1].
            sql += " order by c.NumTicket ASC;";

            //Ahora se carga la tabla que devolverá la consulta, la de líneas de tickets, que podrá ser filtrada mediante la expresión filtro
            sql = sql + ("select l.IdEmpresa, l.IdTienda, l.IdBalanzaMaestra, l.IdBalanzaEsclava, l.TipoVenta, l.IdTicket, l.IdLineaTicket, " +
                "l.IdArticulo, l.Descripcion, l.Peso, l.Precio, l.ImporteConDtoTotal as Importe, t.DecimalesPrecio, t.Moneda " +
                "from dat_ticket_cabecera c " +
                    "inner join dat_ticket_linea l on (c.IdEmpresa = l.IdEmpresa and c.IdTienda = l.IdTienda and c.IdBalanzaMaestra = l.IdBalanzaMaestra and " +
                        "c.IdBalanzaEsclava = l.IdBalanzaEsclava and c.TipoVenta = l.TipoVenta and c.IdTicket = l.IdTicket) " +
                    "left join dat_tienda t on (c.IdEmpresa = t.IdEmpresa and c.IdTienda = t.IdTienda) " +
                "where c.Fecha >= ('" + fDesde + "') and c.Fecha <= ('" + fHasta + "') and l.EstadoLinea = 0");
            // Lines are filtered through their header's date and the same extra condition, and
            // only lines with EstadoLinea 0 are returned.
            if (!string.IsNullOrEmpty(filtro)) sql += filtro;
            sql += " order by l.IdLineaTicket ASC;";

            //Por último se carga el dataset de nombreBalanza que será relacionado con el dataset principal de listado. Este dataset auxiliar
            //contiene la relación entre los campos clave de ticket y el nombre de la balanza con el objeto de poder mostrar la cadena de caracteres
            //concatenada courresponcdiente al campo: nombreBalanza. Esta consulta asociará el nombre de balanza a su correspondiente formato 
            //definido en la tabla dat_tienda
            sql = sql + ("select c.IdEmpresa, c.IdTienda, c.ImporteTotal, " +
                "IF((b.DireccionLogica IS NULL OR NOT STRCMP(b.Operacion , 'B') ), CONCAT('[BORRADA]', '-', c.NombreBalanzaMaestra), CONCAT(b.DireccionLogica, '-', c.NombreBalanzaMaestra)) as NombreBalanzaMaestra1, " +
                "IF(b.DireccionLogica IS NULL, " +
                    "(IF (t.Moneda IS NULL, CONCAT('Borrada', '-', c.NombreBalanzaMaestra , '-', CAST(t.DecimalesPrecio AS CHAR CHARACTER SET utf8),  '-', 'NULL'), " +
                        "CONCAT('Borrada', '-', c.NombreBalanzaMaestra , '-', CAST(t.DecimalesPrecio AS CHAR CHARACTER SET utf8),  '-', t.Moneda))), " +
                    "(IF (t.Moneda IS NULL, CONCAT(CAST(b.DireccionLogica AS CHAR CHARACTER SET utf8), '-', c.NombreBalanzaMaestra, '-', CAST(t.DecimalesPrecio AS CHAR CHARACTER SET utf8),  '-', 'NULL'), " +
                        "CONCAT(CAST(b.DireccionLogica AS CHAR CHARACTER SET utf8), '-', c.NombreBalanzaMaestra, '-', CAST(t.DecimalesPrecio AS CHAR CHARACTER SET utf8),  '-', t.Moneda)))) as NombreBalanzaMaestra " +
                "from dat_ticket_cabecera c " +
                "left join dat_balanza b on (c.IdEmpresa = b.IdEmpresa and c.IdTienda = b.IdTienda and c.IdBalanzaMaestra = b.IdBalanza) " +
                "left join dat_vendedor v on (c.IdEmpresa = v.IdEmpresa and c.IdVendedor = v.IdVendedor) " +
                "left join dat_tienda t on (c.IdEmpresa = t.IdEmpresa and c.IdTienda = t.IdTienda) " +
                "where c.Fecha >= ('" + fDesde + "') and c.Fecha <= ('" + fHasta + "')");

            // This second replacement reaches the third statement's placeholder; the first
            // statement's placeholder was already replaced, so running it again changes nothing
            // there.
            sql = sql.Replace("[BORRADA]", EscaparCadenaSql(GarbeLor.AccesoMensajes.ObtenerTraduccion("Borrada")));
            if (!string.IsNullOrEmpty(filtro)) sql += filtro;

            sql += " order by c.NumTicket ASC;";

            return sql;
        }

        /// <summary>
        /// Escapa una cadena para poder incluirla entre comillas simples en una sentencia SQL.
        /// </summary>
        /// <param name="valor">La cadena a escapar</param>
        /// <returns>La cadena escapada</returns>
        private static string EscaparCadenaSql(string valor)
        {
            // Null and empty come back unchanged. Backslashes are doubled and single quotes
            // doubled, so d'x becomes d''x and a\b becomes a\\b inside the quoted literal.
            if (string.IsNullOrEmpty(valor)) return valor;
            return valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Método auxiliar para configurar el grid que contendrá el listado con las tablas generadas por la consulta SQL de detalle de ticket y sus tablas asociadas.
        /// </summary>
        /// <param name="grdDatos">El grid a configurar</param>
        /// <param name="grvDatos">La vista del grid</param>
        /// <param name="grvLineas">La vista de las líneas del ticket</param>
        public override void ConfigurarGrid(ref GridControl grdDatos, ref GridView grvDatos, ref GridView grvLineas)
        {
            /* Método para configurar el grid que contendrá el listado con las tablas generadas por la sentencia SQL devuelta 
             * por el método ObtenerSql()*/
            grvDatos.OptionsDetail.EnableMasterViewMode = true;
            // On screen only one ticket can be expanded at a time, but the print options expand
            // every group and detail so the printed report shows all lines of all tickets.
            grvDatos.OptionsDetail.AllowOnlyOneMasterRowExpanded = true;
            grvDatos.OptionsView.ShowGroupExpandCollapseButtons = true;
            grvDatos.OptionsPrint.ExpandAllGroups = true;
            grvDatos.OptionsPrint.ExpandAllDetails = true;
            grvDatos.OptionsPrint.PrintDetails = true;
            // Best-fit widths are measured on at most 30 master rows.
            grvDatos.BestFitMaxRowCount = 30;

            int numColumna = 0;
            // grdDatos.DataSource must already be a DataTable here; one grid column is created per
            // data column, in table order, with numColumna as its position.
            foreach (DataColumn dataColumn in ((DataTable)grdDatos.DataSource).Columns)
            {
                grvDatos.Columns.Add(CrearColumna(dataColumn.ColumnName, numColumna));
                numColumna++;
            }
            // The view passed in through the ref parameter is replaced by a new one; Assign copies
            // the master view's options so the detail view inherits master and print settings
            // before its footer is switched off.
            grvLineas = new GridView(grdDatos);
            grvLineas.Assign(grvDatos, true);
            grvLineas.OptionsView.ShowFooter = false;
            grvLineas.BestFitMaxRowCount = 10;

            // These field names must match the aliases of the line statement, for example Importe
            // is the alias of ImporteConDtoTotal.
            grvLineas.Columns.Add(CrearColumna("IdTienda", 0));
            grvLineas.Columns.Add(CrearColumna("IdLineaTicket", 1));
            grvLineas.Columns.Add(CrearColumna("IdArticulo", 2));
            grvLineas.Columns.Add(CrearColumna("Descripcion", 3));
            grvLineas.Columns.Add(CrearColumna("Peso", 4));
            grvLineas.Columns.Add(CrearColumna("Precio", 5));
            grvLineas.Columns.Add(CrearColumna("Importe", 6));
            grvLineas.Columns.Add(CrearColumna("DecimalesPrecio", 7));
            grvLineas.Columns.Add(CrearColumna("Moneda", 8));

            // The node name "Ventas" must equal the DataRelation name added in CargarListado,
            // otherwise the grid finds no detail level for the header rows.
            grdDatos.LevelTree.Nodes.Clear();
            grdDatos.LevelTree.Nodes.Add("Ventas", grvLineas);
        } //Fin del método ConfigurarGrid


        /// <summary>
        /// Método auxiliar que cargará el listado de detalle de ticket mediante el dataset obtenido por la función ObtenerSql() y la correspondiente relación para la agrupación
        /// de datos del listado entre tablas padre e hijo.
        /// </summary>
        /// <param name="dsDetalleTicket">El dataset o conjunto de datos que contiene las tablas con los resultados de la consulta de detalle de ticket. Este dataset 
        /// está formado por tres tablas, la primera con la cabecera de tickets, la segunda con líneas y la última con la configuración de tienda.</param>
        /// <param name="grdDatos">Grid a emplear</param>
        /// <param name="grvDatos">Vista del grid a emplear</param>
        /// <param name="grvLineas">Vista de líneas</param>
        public override void CargarListado(DataSet dsDetalleTicket, ref GridControl grdDatos, ref GridView grvDatos, ref GridView grvLineas)
        {
            grvDatos.OptionsView.ShowFooter = true;

            //Para establecer la relación correcta entre las tablas, hay que identificar las columnas del ticket que a su vez vemos en la tabla de líneas
            DataColumn[] colId = { dsDetalleTicket.Tables[0].Columns["IdEmpresa"], dsDetalleTicket.Tables[0].Columns["IdTienda"], dsDetalleTicket.Tables[0].Columns["IdBalanzaMaestra"], dsDetalleTicket.Tables[0].Columns["IdBalanzaEsclava"], dsDetalleTicket.Tables[0].Columns["TipoVenta"], dsDetalleTicket.Tables[0].Columns["IdTicket"], dsDetalleTicket.Tables[0].Columns["Moneda"] };
            DataColumn[] colLinea = { dsDetalleTicket.Tables[1].Columns["IdEmpresa"], dsDetalleTicket.Tables[1].Columns["IdTienda"], dsDetalleTicket.Tables[1].Columns["IdBalanzaMaestra"], dsDetalleTicket.Tables[1].Columns["IdBalanzaEsclava"], dsDetalleTicket.Tables[1].Columns["TipoVenta"], dsDetalleTicket.Tables[1].Columns["IdTicket"], dsDetalleTicket.Tables[1].Columns["Moneda"] };
            // Seven columns pair each header with its lines, including Moneda taken from
            // dat_tienda on both sides; passing false creates no constraints, so no unique key is
            // imposed on the header table.
            dsDetalleTicket.Relations.Add("Ventas", colId, colLinea, false);

            // Binding Tables[0] makes the headers the master rows; their lines are reached through
            // the relation.
            grdDatos.DataSource = dsDetalleTicket.Tables[0];
            grvDatos.Columns["IdEmpresa"].Visible = false;
            grvDatos.Columns["IdTienda"].Visible = false;
            grvDatos.Columns["Moneda"].Visible = false;
            grvDatos.Columns["DecimalesPrecio"].Visible = false;
            grvDatos.Columns["IdBalanzaMaestra"].Visible = false;
            grvDatos.Columns["IdBalanzaEsclava"].Visible = false;
            grvDatos.Columns["TipoVenta"].Visible = false;
            grvDatos.Columns["IdTicket"].Visible = false;
            // Grouping by NombreTienda puts each store's tickets under one group row.
            grvDatos.Columns["NombreTienda"].GroupIndex = 0;

            grvDatos.GroupSummary.Clear();

            string tradOperaciones = GarbeLor.AccesoMensajes.ObtenerTraduccion("Operaciones") + ": ";
            // Each store group row shows the count of NumTicket values as "| Operaciones: n".
            GridGroupSummaryItem gridIdTicket1 = new GridGroupSummaryItem(SummaryItemType.Count, "NumTicket", null, "| " + tradOperaciones + "{0:n0}");
            grvDatos.GroupSummary.Add(gridIdTicket1);
            string formatoMonedaSimbolo;
            // The currency format comes from the first row's store and is used for the group sums;
            // ImporteTotal cells and line Precio and Importe are shown in their own row's store
            // format by FormatoMonedaTienda. TryParse overwrites temporal, leaving 0 when IdTienda
            // is not an integer.
            if (dsDetalleTicket.Tables[0].Rows.Count > 0)
            {
                int temporal = 1;
                int.TryParse(dsDetalleTicket.Tables[0].Rows[0]["IdTienda"].ToString(), out temporal);
                formatoMonedaSimbolo = "{0:" + Formato.Estilos.FormatoMoneda(temporal) + "}";
            }
            else
            {
                // With no rows there is no store to read, so the current culture's currency digits
                // and symbol are used instead.
                formatoMonedaSimbolo = Formato.Estilos.FormatoMoneda(
                                     Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits,
                                     Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol);
            }
            string tradImporteTotal = GarbeLor.AccesoMensajes.ObtenerTraduccion("columnLTotal") + ": ";
            GridGroupSummaryItem gridImporteTotal1 = new GridGroupSummaryItem(SummaryItemType.Sum, "ImporteTotal", null, tradImporteTotal + formatoMonedaSimbolo);
            grvDatos.GroupSummary.Add(gridImporteTotal1);

            // Footer shows the total number of tickets with the translated "Operaciones" label.
            grvDatos.Columns["NumTicket"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            grvDatos.Columns["NumTicket"].SummaryItem.DisplayFormat = tradOperaciones + "{0:n0}";

            if (FuncionesGenerales.TodosDecimalesIguales(dsDetalleTicket.Tables[0]))
            {
                if (dsDetalleTicket.Tables[0].Rows.Count > 0)
                {
                    string formatoMoneda = "{0:" + Formato.Estilos.FormatoMoneda((Convert.ToInt16(Convert.ToString(dsDetalleTicket.Tables[0].Rows[0]["DecimalesPrecio"]))),
                                            dsDetalleTicket.Tables[0].Rows[0]["Moneda"].ToString()) + "}";
                    grvDatos.Columns["ImporteTotal"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    grvDatos.Columns["ImporteTotal"].SummaryItem.DisplayFormat = tradImporteTotal + formatoMoneda;
                }
                else
                {
                    grvDatos.Columns["ImporteTotal"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    grvDatos.Columns["ImporteTotal"].SummaryItem.DisplayFormat = tradImporteTotal + "{0:n}";
                }
            }
            else
            {
                // Otherwise the footer total is neither computed nor displayed, while per-store
                // group sums remain.
                grvDatos.Columns["ImporteTotal"].SummaryItem.DisplayFormat = "";
                grvDatos.Columns["ImporteTotal"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
            }

            grvDatos.Columns["ImporteTotal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            grvDatos.Columns["ImporteTotal"].DisplayFormat.FormatString = formatoMonedaSimbolo;

            grvDatos.Columns["Fecha"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // "g" shows the culture's short date with short time.
            grvDatos.Columns["Fecha"].DisplayFormat.FormatString = "g";

            //Ahora se configura la tabla de líneas (Cabecera de líneas)
            foreach (GridColumn gridColumn in grvLineas.Columns)
            {
                // Every line column is hidden first and only seven are shown again, so
                // DecimalesPrecio, Moneda and any columns copied by Assign stay out of view.
                gridColumn.Visible = false;
            }

            grvLineas.Columns["IdTienda"].Visible = true;
            grvLineas.Columns["IdLineaTicket"].Visible = true;
            grvLineas.Columns["IdArticulo"].Visible = true;
            grvLineas.Columns["Descripcion"].Visible = true;
            grvLineas.Columns["Peso"].Visible = true;
            grvLineas.Columns["Precio"].Visible = true;
            grvLineas.Columns["Importe"].Visible = true;

            grvLineas.Columns["Peso"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // Weight is shown with three decimals and thousands separators.
            grvLineas.Columns["Peso"].DisplayFormat.FormatString = "{0:n3}";
            grvLineas.Columns["Precio"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            grvLineas.Columns["Precio"].DisplayFormat.FormatString = formatoMonedaSimbolo;
            grvLineas.Columns["Importe"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            grvLineas.Columns["Importe"].DisplayFormat.FormatString = formatoMonedaSimbolo;
            grvDatos.CustomColumnDisplayText += FormatoMonedaTienda;
            grvLineas.CustomColumnDisplayText += FormatoMonedaTienda;

            //Y se traducen las columnas del grid según la tabla o tablas a las que están asociadas (dat_ticket_cabecera y dat_ticket_linea) y su idioma
            GarbeLor.AccesoMensajes.TraducirColumnasGridDevExpress(grvDatos, "dat_ticket_cabecera");
            GarbeLor.AccesoMensajes.TraducirColumnasGridDevExpress(grvLineas, "dat_ticket_linea");
            
            //Se termina configurando la anchura de las columnas que aparecerán en pantalla o en la previsualización de impresión
            grvDatos.Columns["NumTicket"].BestFit();
            // After best fit, NumTicket gets 20 extra units and ImporteTotal 50, leaving room
            // beside the summary text.
            grvDatos.Columns["NumTicket"].Width += 20;
            grvDatos.Columns["ImporteTotal"].BestFit();
            grvDatos.Columns["ImporteTotal"].Width += 50;
            grvDatos.Columns["Vendedor"].BestFit();
            grvDatos.Columns["Fecha"].BestFit();
            grvDatos.Columns["NombreBalanzaMaestra"].BestFit();
            
            // Fecha is kept at least 100 wide even when its best-fit width is smaller.
            if (grvDatos.Columns["Fecha"].Width < 100)
            {
                grvDatos.Columns["Fecha"].Width = 100;
            }

            // The balanza column takes the width left over on the paper. Example: anchuraPapel
            // 800, NumTicket 80, ImporteTotal 120, Vendedor 150, Fecha 100 gives 350; a best-fit
            // width of 200 grows to 350, while 400 is kept.
            int xanchura = (anchuraPapel - grvDatos.Columns["NumTicket"].Width - grvDatos.Columns["ImporteTotal"].Width -
                                            grvDatos.Columns["Vendedor"].Width - grvDatos.Columns["Fecha"].Width);
            if (grvDatos.Columns["NombreBalanzaMaestra"].Width < xanchura)
            {
                grvDatos.Columns["NombreBalanzaMaestra"].Width = xanchura;
            }
        } //Fin del método CargarListado

        /// <summary>
        /// Muestra el importe total y el precio e importe de línea con los decimales y la moneda de la tienda de su fila.
        /// </summary>
        private void FormatoMonedaTienda(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if ((e.Column.FieldName != "ImporteTotal" && e.Column.FieldName != "Precio" && e.Column.FieldName != "Importe") || e.Value == null || e.Value is DBNull)
            {
                return;
            }
            ColumnView vista = (ColumnView)sender;
            int decimales = 0;
            int.TryParse(Convert.ToString(vista.GetListSourceRowCellValue(e.ListSourceRowIndex, "DecimalesPrecio")), out decimales);
            e.DisplayText = Convert.ToDecimal(e.Value).ToString(Formato.Estilos.FormatoMoneda(decimales, Convert.ToString(vista.GetListSourceRowCellValue(e.ListSourceRowIndex, "Moneda"))));
        }
    } //Fin de la clase ListadoDetalleTicket
}

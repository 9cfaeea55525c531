/*
 * Builds and displays a per-article sales listing. ObtenerSql works out a date range, either from
 * a parenthesised range at the front of the action's filter or from the repetition period in the
 * base class. It then returns a MySQL query that totals ticket lines per store and article.
 * CargarListado then formats the grid that receives the query's DataSet: it hides helper columns,
 * groups rows by store, sets group and footer totals with store- or culture-based currency
 * formats, and widens the description column to fill the paper. ConfigurarGrid turns group
 * expansion back on for screen and print.
 */
using System;
using System.Linq;
using System.Threading;
using Formato;
using DevExpress.XtraGrid.Views.Grid;
using GarbeLor;
using DevExpress.XtraGrid;
using System.Data;
using DevExpress.Data;

namespace SchedulerComs.Listados
{
    /// <summary>
    /// Per-article sales report; the store grouping and the paper width it relies on come from the
    /// grid setup and from the base class's CargarPapel.
    /// </summary>
    class ListadoVentasPorArticulo : Listados
    {
        public ListadoVentasPorArticulo(Programacion.REPETICIONLISTADOS repeticionListados_, Accion accionActual_)
            : base (repeticionListados_, accionActual_)
        {
        }

        /// <summary>
        /// Returns the report query; the filter's date prefix, if any, takes priority over the
        /// scheduled period.
        /// </summary>
        public override string ObtenerSql()
        {
            string filtro = accionActual.Filtro;
            string desde = string.Empty;
            string hasta = string.Empty;

            // Any filter that does not start with " AND" must begin with "(from-to)". For "(A-B)
            // AND x" the text between the parentheses, "A-B", is split on '-', which gives desde
            // "A 00:00:00" and hasta "B 23:59:59", and " AND x" is kept as the remaining filter.
            if (filtro.StartsWith(" AND") == false)
            {
                int end = filtro.IndexOf(')');
                string valores = filtro.Substring(1, end - 1);
                filtro = filtro.Substring(end + 1);

                string[] fechas = valores.Split('-');
                desde = fechas[0] + " 00:00:00";
                hasta = fechas[1] + " 23:59:59";
            }
            else
            {
                // With no explicit range, the scheduled repetition gives the period; only the date
                // part of each boundary is used, widened to cover the whole day.
                desde = FechaDesde().ToString("yyyy-MM-dd") + " 00:00:00";
                hasta = FechaHasta().ToString("yyyy-MM-dd") + " 23:59:59";
            }

            string sql = "select CONCAT(CAST(l.IdArticulo AS CHAR CHARACTER SET utf8), '-', l.Descripcion) as Descripcion, ";
            sql += "c.NombreTienda, ";
            // Descripcion and Seccion join each id to its name with '-'. Chart joins the section
            // id, section name, price decimals and currency with a '!#%' separator; the IF puts an
            // empty currency when Moneda is NULL, because CONCAT with a NULL argument yields NULL
            // in MySQL. Because the WHERE clause tests l.EstadoLinea, headers with no matching
            // line are dropped despite the left join, and count(c.IdTicket) counts joined line
            // rows.
            sql += "CONCAT(CAST(l.IdSeccion AS CHAR CHARACTER SET utf8), '-', l.NombreSeccion) as Seccion, count(c.IdTicket) as Operaciones, sum(l.Peso) as Peso, sum(l.ImporteConDtoTotal) as Importe, c.IdTienda, t.DecimalesPrecio, t.Moneda, IF(t.Moneda IS NULL, CONCAT(CAST(l.IdSeccion AS CHAR CHARACTER SET utf8), '!#%', l.NombreSeccion, '!#%', CAST(t.DecimalesPrecio AS CHAR CHARACTER SET utf8), '!#%', ''), CONCAT(CAST(l.IdSeccion AS CHAR CHARACTER SET utf8), '!#%', l.NombreSeccion, '!#%', CAST(t.DecimalesPrecio AS CHAR CHARACTER SET utf8), '!#%', t.Moneda)) as Chart from dat_ticket_cabecera c left join dat_ticket_linea l on (c.IdEmpresa = l.IdEmpresa and c.IdTienda = l.IdTienda and c.IdBalanzaMaestra = l.IdBalanzaMaestra and c.IdBalanzaEsclava = l.IdBalanzaEsclava and c.TipoVenta = l.TipoVenta and c.IdTicket = l.IdTicket) left join dat_tienda t on (c.`IdTienda`=t.`IdTienda` and c.`IdEmpresa`=t.`IdEmpresa`) where c.IdEmpresa = " + idEmpresa + " and l.EstadoLinea = 0";

            // Both boundaries are inclusive, so a one-day range runs from 00:00:00 to 23:59:59 of
            // that day.
            sql += " and (c.Fecha >= '" + desde + "' and c.Fecha <= '" + hasta + "')";

            // The caller's filter may name the header table in full; this rewrites it to the
            // query's alias c, so the extra conditions still bind after being appended.
            filtro = filtro.Replace("dat_ticket_cabecera", "c");
            if (!string.IsNullOrEmpty(filtro))
            {
                sql += filtro;
            }

            // Grouping by store and article gives one row per article per store; DecimalesPrecio
            // is included because it is also selected.
            sql += " group by ";
            sql += "c.IdTienda, ";
            sql += "l.IdArticulo, t.DecimalesPrecio order by l.IdArticulo";
            return sql;
        }

        /// <summary>
        /// Reverses InicializaGRV's collapsed-group defaults, so store groups can be expanded and
        /// are printed fully expanded with their details.
        /// </summary>
        public override void ConfigurarGrid(ref GridControl grdDatos, ref GridView grvDatos, ref GridView grvLineas)
        {
            grvDatos.OptionsView.ShowGroupExpandCollapseButtons = true;
            grvDatos.OptionsPrint.ExpandAllGroups = true;
            grvDatos.OptionsPrint.PrintDetails = true;
        }
        /// <summary>
        /// Expects the DataSet from ObtenerSql, since it indexes columns by the query's aliases; a
        /// missing column would throw here.
        /// </summary>
        public override void CargarListado(DataSet ds, ref GridControl grdDatos, ref GridView grvDatos, ref GridView grvLineas)
        {
            grvDatos.Columns["IdTienda"].Visible = false;
            grvDatos.Columns["DecimalesPrecio"].Visible = false;
            grvDatos.Columns["Moneda"].Visible = false;
            grvDatos.Columns["Chart"].Visible = false;
            grvDatos.Columns["NombreTienda"].GroupIndex = 0;

            // Group rows show an article count and a summed amount per store, after any earlier
            // group summaries are cleared.
            grvDatos.GroupSummary.Clear();
            string linkCantidad = GarbeLor.AccesoMensajes.ObtenerTraduccion("Articulos") + ": ";
            var GroupSummaryItem2 = new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "Descripcion", null, "| " + linkCantidad + "{0:n0}");
            grvDatos.GroupSummary.Add(GroupSummaryItem2);
            string formatoMoneda = string.Empty;
            if (ds.Tables[0].Rows.Count > 0)
            {
                int idTienda = 1;
                // TryParse sets idTienda to 0 when the first row's store id does not parse, so the
                // initial 1 only matters on success.
                Int32.TryParse(ds.Tables[0].Rows[0]["IdTienda"].ToString(), out idTienda);
                formatoMoneda = "{0:" + Estilos.FormatoMoneda(idTienda) + "}";
            }
            else
            {
                // With no rows there is no store to take a format from, so the current culture's
                // currency digits and symbol are used.
                formatoMoneda = Estilos.FormatoMoneda(Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits, Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol);
            }

            string linkImporte = GarbeLor.AccesoMensajes.ObtenerTraduccion("columnLTotal") + ": ";
            var GroupSummaryItem3 = new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Importe", null, linkImporte + formatoMoneda);
            grvDatos.GroupSummary.Add(GroupSummaryItem3);

            grvDatos.Columns["Operaciones"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            grvDatos.Columns["Peso"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            grvDatos.Columns["Importe"].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            grvDatos.OptionsView.ShowFooter = true;
            grvDatos.Columns["Descripcion"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            grvDatos.Columns["Descripcion"].SummaryItem.DisplayFormat = "{0:n0}";

            grvDatos.Columns["Operaciones"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            grvDatos.Columns["Operaciones"].SummaryItem.DisplayFormat = "{0:n0}";

            grvDatos.Columns["Peso"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            grvDatos.Columns["Peso"].SummaryItem.DisplayFormat = "{0:n3}";

            if (GarbeLor.FuncionesGenerales.TodosDecimalesIguales(ds.Tables[0]))
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    string formatoImporte = "{0:" + Estilos.FormatoMoneda(Convert.ToInt16(Convert.ToString(ds.Tables[0].Rows[0]["DecimalesPrecio"])), ds.Tables[0].Rows[0]["Moneda"].ToString()) + "}";
                    grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = formatoImporte;
                    grvDatos.Columns["Importe"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                }
                else
                {
                    grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = "{0:n}";
                    grvDatos.Columns["Importe"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                }
            }
            else
            {
                grvDatos.Columns["Importe"].SummaryItem.DisplayFormat = "";
                grvDatos.Columns["Importe"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
            }

            grvDatos.Columns["Peso"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            grvDatos.Columns["Peso"].DisplayFormat.FormatString = "{0:n3}";

            grvDatos.Columns["Importe"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // Cell values use the standard "c" currency format of the current culture, apart from
            // the footer and group formats set above.
            grvDatos.Columns["Importe"].DisplayFormat.FormatString = "c";

            grvDatos.Columns["NombreTienda"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_tienda_Nombre");
            grvDatos.Columns["Descripcion"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion");
            grvDatos.Columns["Seccion"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("seccion");
            grvDatos.Columns["Operaciones"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("Operaciones");
            grvDatos.Columns["Peso"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("peso");
            grvDatos.Columns["Importe"].Caption = GarbeLor.AccesoMensajes.ObtenerTraduccion("columnLImporte");

            // Peso and Seccion get 20 extra units after best fit; these widths are then subtracted
            // from the paper width below.
            grvDatos.Columns["Operaciones"].BestFit();
            grvDatos.Columns["Peso"].BestFit();
            grvDatos.Columns["Peso"].Width += 20;
            grvDatos.Columns["Importe"].BestFit();
            grvDatos.Columns["Seccion"].BestFit();
            grvDatos.Columns["Seccion"].Width += 20;
            grvDatos.Columns["Descripcion"].BestFit();

            // Descripcion takes whatever paper width is left. With anchuraPapel 1000 and other
            // columns at 100, 120, 110 and 150, it is widened to at least 520; it is never
            // narrowed. This relies on CargarPapel having set anchuraPapel first.
            int anchuraColumnaDescripcion = anchuraPapel - grvDatos.Columns["Operaciones"].Width - grvDatos.Columns["Peso"].Width - grvDatos.Columns["Importe"].Width - grvDatos.Columns["Seccion"].Width;
            if (grvDatos.Columns["Descripcion"].Width < anchuraColumnaDescripcion)
            {
                grvDatos.Columns["Descripcion"].Width = anchuraColumnaDescripcion;
            }
        }
    }
}

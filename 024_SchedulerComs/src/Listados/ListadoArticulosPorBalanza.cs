/*
 * Builds the articles-per-scale listing: one row per article whose section is assigned to a scale,
 * with its store, section, group, price and direct key, leaving out articles marked 'B'.
 * ObtenerSql turns the caller's filter into extra WHERE terms and uses it to choose how the
 * article-group table is joined. ConfigurarGrid sets view and print options. CargarListado then
 * groups the returned data by store and scale, adds article counts per group, formats prices and
 * sizes the columns to the paper width.
 */
using GarbeLor;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Text;

namespace SchedulerComs.Listados
{
    #region Listados

    class ListadoArticulosPorBalanza : Listados
    {
        public ListadoArticulosPorBalanza(Programacion.REPETICIONLISTADOS repeticionListados_, Accion accionActual_) :
            base(repeticionListados_, accionActual_)
        {
        }

        #region métodos virtuales

        /// <summary>
        /// Obtiene la consulta en Sql del listado
        /// </summary>
        public override string ObtenerSql()
        {
            // Precondition: filtro is not null and ends with INNER JOIN or LEFT JOIN, because that
            // many characters are cut off its end; e.g. ' AND dat_balanza.IdTienda=3 LEFT JOIN'
            // becomes ' AND dat_balanza.IdTienda=3 ', and a shorter filter makes that Substring
            // throw.
            string filtro = accionActual.Filtro;

            // el filtro viene con el problema de ser un where, sacamos hasta el ) primero
            if (!filtro.StartsWith(" AND"))
            {
                // With no ')' IndexOf gives -1, and Substring(0) keeps the whole filter.
                int inicioMenos = filtro.IndexOf(')');
                filtro = filtro.Substring(inicioMenos + 1);
            }

            // obtenemos el INNER o LEFT JOIN desde el principio del filtro
            string join = string.Empty;
            // Any LEFT JOIN in the filter gives a left join to dat_articulo_grupos, which keeps
            // articles with no row in the scale's group; otherwise only grouped articles are
            // listed.
            if (filtro.Contains("LEFT JOIN"))
            {
                join = "LEFT JOIN";
            }
            else
            {
                join = "INNER JOIN";
            }

            // le quitamos el INNER o LEFT JOIN al final
            filtro = filtro.Substring(0, filtro.Length - join.Length);

            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT dat_articulo.IdArticulo, dat_articulo.Descripcion, dat_seccion.NombreSeccion, ");
            // Group values win only when their _Marcado flag is 1; under a left join with no group
            // row the flag is NULL, so the article's own price and direct key are used.
            sql.Append("IF(dat_articulo_grupos.PrecioConIVA_Marcado=1, dat_articulo_grupos.PrecioConIVA, dat_articulo.PrecioConIVA) as PrecioConIVA, ");
            sql.Append("IF(dat_articulo_grupos.TeclaDirecta_Marcado=1, dat_articulo_grupos.TeclaDirecta, dat_articulo.TeclaDirecta) as TeclaDirecta, ");
            sql.Append("dat_grupo_articulos.NombreGrupo, CONCAT(dat_balanza.IdTienda, '-', dat_tienda.Nombre) as NombreTienda, ");
            sql.Append("dat_balanza.IdTienda, dat_balanza.IdBalanza, dat_tienda.DecimalesPrecio, dat_tienda.Moneda, ");
            sql.Append("CONCAT(dat_balanza.DireccionLogica, '-', dat_balanza.Nombre) as NombreBalanza, ");
            sql.Append("CONCAT(dat_balanza.IdTienda, '-', dat_balanza.DireccionLogica, '-', dat_balanza.Nombre) as NombreBalanzaGrafica ");
            // dat_balanzas_secciones limits each scale to the articles of its assigned sections,
            // so an article appears once for every scale that carries its section.
            sql.Append("FROM dat_balanza inner join dat_balanzas_secciones on ");
            sql.Append("dat_balanza.Idempresa=dat_balanzas_secciones.IdEmpresa and dat_balanza.IdTienda=dat_balanzas_secciones.IdTienda and dat_balanza.IdBalanza=dat_balanzas_secciones.IdBalanza ");
            sql.Append("left join dat_tienda on dat_balanza.IdEmpresa = dat_tienda.IdEmpresa and dat_balanza.IdTienda = dat_tienda.IdTienda ");
            sql.Append("INNER JOIN dat_articulo on dat_articulo.idempresa=dat_balanzas_secciones.idempresa and dat_articulo.idseccion=dat_balanzas_secciones.idseccion ");
            sql.Append("LEFT JOIN dat_seccion on dat_articulo.IdEmpresa = dat_seccion.IdEmpresa and dat_articulo.IdSeccion = dat_seccion.IdSeccion ");
            sql.Append(join + " dat_articulo_grupos ON dat_balanza.idempresa=dat_articulo_grupos.idempresa and dat_balanza.IdGrupoArticulos=dat_articulo_grupos.idgrupo and dat_articulo_grupos.idarticulo=dat_articulo.idarticulo ");
            sql.Append("LEFT JOIN dat_grupo_articulos ON dat_articulo_grupos.IdEmpresa = dat_grupo_articulos.IdEmpresa AND dat_articulo_grupos.IdGrupo = dat_grupo_articulos.IdGrupo ");
            sql.Append("WHERE dat_articulo.Operacion!='B' ");

            // The filter is appended straight after the base condition, so it must begin with AND
            // and keep the trailing space that separates it from the ORDER BY.
            if (!string.IsNullOrEmpty(filtro))
            {
                sql.Append(filtro);
            }
            sql.Append("order by dat_tienda.IdTienda, dat_balanza.IdBalanza, dat_articulo.IdArticulo");

            return sql.ToString();
        }

        /// <summary>
        /// Configura el grid del listado
        /// </summary>
        public override void ConfigurarGrid(ref GridControl grdDatos, ref GridView grvDatos, ref GridView grvLineas)
        {
            // Groups print expanded; BestFitMaxRowCount limits best-fit measuring to 30 rows.
            grvDatos.OptionsView.ShowFooter = true;
            grvDatos.OptionsView.ShowGroupExpandCollapseButtons = true;
            grvDatos.OptionsPrint.ExpandAllGroups = true;
            grvDatos.OptionsPrint.ExpandAllDetails = false;
            grvDatos.OptionsPrint.PrintDetails = true;
            grvDatos.BestFitMaxRowCount = 30;

        }

        /// <summary>
        /// Carga el listado
        /// </summary>
        public override void CargarListado(DataSet ds, ref GridControl grdDatos, ref GridView grvDatos, ref GridView grvLineas)
        {
            // Helper columns are hidden; DecimalesPrecio and Moneda are read from the data below
            // to format prices, not shown.
            grvDatos.Columns["NombreGrupo"].Visible = false;
            grvDatos.Columns["IdTienda"].Visible = false;
            grvDatos.Columns["IdBalanza"].Visible = false;
            grvDatos.Columns["DecimalesPrecio"].Visible = false;
            grvDatos.Columns["Moneda"].Visible = false;
            grvDatos.Columns["NombreBalanzaGrafica"].Visible = false;

            // Groups by store, then by scale, so each scale's articles sit under its store.
            grvDatos.Columns["NombreTienda"].GroupIndex = 0;
            grvDatos.Columns["NombreBalanza"].GroupIndex = 1;

            grvDatos.GroupSummary.Clear();
            string msg = AccesoMensajes.ObtenerTraduccion("Articulos") + ": ";
            // Each group row shows its article count after a '|' separator, and the footer repeats
            // the count for all rows; {0:n0} prints 1250 with a thousands separator and no
            // decimals.
            GridGroupSummaryItem item = new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "IdArticulo", null, "| " + msg + "{0:n0}");
            grvDatos.GroupSummary.Add(item);
            grvDatos.Columns["IdArticulo"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            grvDatos.Columns["IdArticulo"].SummaryItem.DisplayFormat = msg + "{0:n0}";

            if (FuncionesGenerales.TodosDecimalesIguales(ds.Tables[0]))
            {
                string formatoMoneda;
                if (ds.Tables[0].Rows.Count > 0)
                {
                    formatoMoneda = "{0:" + Formato.Estilos.FormatoMoneda(Convert.ToInt16(Convert.ToString(ds.Tables[0].Rows[0]["DecimalesPrecio"])),
                    ds.Tables[0].Rows[0]["Moneda"].ToString()) + "}";
                }
                else
                {
                    formatoMoneda = "c";
                }

                grvDatos.Columns["PrecioConIVA"].DisplayFormat.FormatType = FormatType.Numeric;
                grvDatos.Columns["PrecioConIVA"].DisplayFormat.FormatString = formatoMoneda;
            }

            grvDatos.Columns["IdArticulo"].Caption = AccesoMensajes.ObtenerTraduccion("dat_articulo_IdArticulo");
            grvDatos.Columns["Descripcion"].Caption = AccesoMensajes.ObtenerTraduccion("dat_articulo_Descripcion");
            grvDatos.Columns["NombreSeccion"].Caption = AccesoMensajes.ObtenerTraduccion("dat_articulo_NombreSeccion");
            grvDatos.Columns["NombreTienda"].Caption= AccesoMensajes.ObtenerTraduccion("dat_tienda_Nombre");
            grvDatos.Columns["NombreBalanza"].Caption = AccesoMensajes.ObtenerTraduccion("dat_balanza_Nombre");
            grvDatos.Columns["TeclaDirecta"].Caption = AccesoMensajes.ObtenerTraduccion("dat_articulo_TeclaDirecta");
            grvDatos.Columns["PrecioConIVA"].Caption = AccesoMensajes.ObtenerTraduccion("dat_articulo_PrecioConIVA");

            // Columns are best-fitted first and then adjusted: price gets 20 extra pixels, and id
            // and section get a minimum of 100.
            grvDatos.Columns["IdArticulo"].BestFit();
            grvDatos.Columns["TeclaDirecta"].BestFit();
            grvDatos.Columns["PrecioConIVA"].BestFit();
            grvDatos.Columns["PrecioConIVA"].Width += 20;
            grvDatos.Columns["NombreSeccion"].BestFit();
            grvDatos.Columns["Descripcion"].BestFit();

            if (grvDatos.Columns["IdArticulo"].Width < 100)
            {
                grvDatos.Columns["IdArticulo"].Width = 100;
            }
            if (grvDatos.Columns["NombreSeccion"].Width < 100)
            {
                grvDatos.Columns["NombreSeccion"].Width = 100;
            }

            // Description takes the paper width left by the other four visible columns and is only
            // ever widened: with anchuraPapel 1000 and widths 100, 60, 90 and 100 it gets 650,
            // while a best fit of 700 is kept.
            int anchuraDescripcion = anchuraPapel
                - grvDatos.Columns["IdArticulo"].Width
                - grvDatos.Columns["TeclaDirecta"].Width
                - grvDatos.Columns["PrecioConIVA"].Width
                - grvDatos.Columns["NombreSeccion"].Width;

            if (grvDatos.Columns["Descripcion"].Width < anchuraDescripcion)
            {
                grvDatos.Columns["Descripcion"].Width = anchuraDescripcion;
            }
        }

        #endregion

    }

    #endregion
}

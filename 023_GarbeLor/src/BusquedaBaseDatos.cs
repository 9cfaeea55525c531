/*
 * Builds report tables from the store database by joining MySQL query text together, running it
 * with AccesoDatosGenerico.EjecutaQuery on AccesoDatosGenerico.Connection, and returning the first
 * result table. The payment report then passes through TraduceDataTable, which replaces the
 * Spanish literals the query produces with translations from AccesoMensajes. The stock report is
 * returned exactly as read. Date bounds are escaped and quoted, while filter strings are appended
 * verbatim after the date condition.
 */
using System;
using System.Linq;
using System.Data;
using MySql.Data.MySqlClient;

namespace GarbeLor
{
    public class BusquedaBaseDatos
    {
        /// <summary>
        /// Returns one row per joined dat_ticket_forma_pago row, with amount, ticket number,
        /// payment method, shop, scale, the shop's price decimals and currency, and a Chart key.
        /// The filters follow the date condition directly, so each must begin with its own
        /// conjunction, such as " AND a.IdTienda = 3".
        /// </summary>
        public static DataTable ListadoFormaPago(string fechaDesde, string fechaHasta, string filtroTienda, string filtroFormaPago)
        {


            // NombreBalanza is "[BORRADA]-" plus the master scale name when the scale has no
            // DireccionLogica or its Operacion equals 'B', since NOT STRCMP is true only for equal
            // strings. Chart joins description, price decimals and currency, as in
            // "Contado-2-EUR", using 'Sin nombre' for a missing description and the literal NULL
            // for a missing currency.
            string sql = "SELECT a.ImporteFormaPago as Importe, a.NumTicket, a.IdFormaPago,IF(f.Descripcion IS NULL, 'Sin nombre', f.Descripcion) as Traduccion, a.IdTienda, c.DecimalesPrecio, c.Moneda, CONCAT(a.IdTienda, '-', c.Nombre) as NombreTienda, IF((d.DireccionLogica IS NULL OR NOT STRCMP(d.Operacion , 'B') ), 	CONCAT('[BORRADA]', '-', b.NombreBalanzaMaestra),     CONCAT(d.DireccionLogica, '-', b.NombreBalanzaMaestra)) as NombreBalanza, IF(c.Moneda IS NULL, 	IF(f.Descripcion IS NULL,     	CONCAT('Sin nombre', '-', CAST(c.DecimalesPrecio AS CHAR CHARACTER SET utf8), '-', 'NULL'),     	CONCAT(f.Descripcion, '-', CAST(c.DecimalesPrecio AS CHAR CHARACTER SET utf8), '-', 'NULL')),     IF(f.Descripcion IS NULL,     	CONCAT('Sin nombre', '-', CAST(c.DecimalesPrecio AS CHAR CHARACTER SET utf8), '-', c.Moneda),     	CONCAT(f.Descripcion, '-', CAST(c.DecimalesPrecio AS CHAR CHARACTER SET utf8), '-', c.Moneda))) as Chart ";
            // Every join is a LEFT JOIN, but the WHERE on b.Fecha still drops payments whose
            // ticket header is missing, because a NULL Fecha fails both comparisons.
            sql += " FROM dat_ticket_forma_pago a LEFT JOIN dat_ticket_cabecera b ON a.IdEmpresa = b.IdEmpresa AND a.IdTienda = b.IdTienda AND a.IdBalanzaMaestra = b.IdBalanzaMaestra AND a.IdTicket = b.IdTicket LEFT JOIN dat_tienda c ON a.IdEmpresa = c.IdEmpresa AND a.IdTienda = c.IdTienda LEFT JOIN dat_balanza d ON a.IdEmpresa = d.IdEmpresa AND a.IdTienda = d.IdTienda AND a.IdBalanzaMaestra = d.IdBalanza LEFT JOIN dat_forma_pago f ON a.IdEmpresa = f.IdEmpresa AND a.IdFormaPago=f.IdFormaPago ";
            sql += " WHERE b.Fecha >=('" + EscaparValor(fechaDesde) + "') AND b.Fecha <=('" + EscaparValor(fechaHasta) + "')";
            // The [BORRADA] marker is replaced with the translation of "Borrada" before the
            // filters are appended, so text inside the filters is never changed.
            sql = sql.Replace("[BORRADA]", GarbeLor.AccesoMensajes.ObtenerTraduccion("Borrada"));
            if (!string.IsNullOrEmpty(filtroTienda))
            {
                sql += filtroTienda;
            }
            if (!string.IsNullOrEmpty(filtroFormaPago))
            {
                sql += filtroFormaPago;
            }

            return TraduceDataTable(AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql).Tables[0]);
        } //ListadoFormaPago

        /// <summary>
        /// Traduce el nombre de forma de pago dependiendo del codigo del mismo y del lenguaje
        /// </summary>
        private static DataTable TraduceDataTable(DataTable dtVentas)
        {
            // The six translations are read once per call rather than once per row.
            string contado = GarbeLor.AccesoMensajes.ObtenerTraduccion("contado");
            string tarjeta = GarbeLor.AccesoMensajes.ObtenerTraduccion("Tarjeta");
            string credito = GarbeLor.AccesoMensajes.ObtenerTraduccion("Credito");
            string aCuenta = GarbeLor.AccesoMensajes.ObtenerTraduccion("aCuenta");
            string otros = GarbeLor.AccesoMensajes.ObtenerTraduccion("Otros");
            string sinNombre = GarbeLor.AccesoMensajes.ObtenerTraduccion("sinNombre");

            // Works on a copy, so the table returned by the query keeps the database text.
            DataTable dtTraducido = dtVentas.Copy();

            //Tipo (1-Contado; 2-Tarjeta; 3-Credito; 4-a Cuenta; 5-Otros)
            foreach (DataRow drow in dtTraducido.Rows)
            {
                int idFormaPago = 0;
                // A DBNull or non-numeric IdFormaPago leaves idFormaPago at 0, which takes the
                // default branch.
                int.TryParse(drow["IdFormaPago"].ToString(), out idFormaPago);

                string cadena = string.Empty;
                switch (idFormaPago)
                {
                    // For codes 1 to 5, Traduccion is always overwritten with the translation,
                    // whatever description the database holds. Chart changes only where it
                    // contains the exact Spanish text; for code 2, "Tarjeta/Cheque-2-EUR" becomes
                    // the translation of "Tarjeta" followed by "-2-EUR".
                    case 1:
                        drow["Traduccion"] = contado;
                        //cambio de la cadena del chart
                        cadena = drow["Chart"].ToString();
                        if (cadena.Contains("Contado"))
                        {
                            drow["Chart"] = cadena.Replace("Contado", contado);
                        }
                        break;
                    case 2:
                        drow["Traduccion"] = tarjeta;
                        cadena = drow["Chart"].ToString();
                        if (cadena.Contains("Tarjeta/Cheque"))
                        {
                            drow["Chart"] = cadena.Replace("Tarjeta/Cheque", tarjeta);
                        }
                        break;
                    case 3:
                        drow["Traduccion"] = credito;
                        cadena = drow["Chart"].ToString();
                        if (cadena.Contains("Credito"))
                        {
                            drow["Chart"] = cadena.Replace("Credito", credito);
                        }
                        break;
                    case 4:
                        drow["Traduccion"] = aCuenta;
                        cadena = drow["Chart"].ToString();
                        if (cadena.Contains("A cuenta"))
                        {
                            drow["Chart"] = cadena.Replace("A cuenta", aCuenta);
                        }
                        break;
                    case 5:
                        drow["Traduccion"] = otros;
                        cadena = drow["Chart"].ToString();
                        if (cadena.Contains("Otros"))
                        {
                            drow["Chart"] = cadena.Replace("Otros", otros);
                        }
                        break;
                    // Any other code keeps its database description; only the query's "Sin nombre"
                    // placeholder is translated, in both Traduccion and Chart.
                    default://Sin Nombre
                        string dato = drow["Traduccion"].ToString();
                        if ("Sin nombre".Equals(dato))
                        {
                            drow["Traduccion"] = sinNombre;
                        }
                        cadena = drow["Chart"].ToString();
                        if (cadena.Contains("Sin nombre"))
                        {
                            drow["Chart"] = cadena.Replace("Sin nombre", sinNombre);
                        }
                        break;
                }
            }
            return dtTraducido;
        }

        /// <summary>
        /// Lists current stock per article and shop, with description, shop name and last purchase
        /// date, for articles whose FechaUltimaCompra lies within the bounds. As in
        /// ListadoFormaPago, the filter must begin with its own conjunction, and it is placed
        /// before GROUP BY.
        /// </summary>
        public static DataTable ListadoStock(string fechaDesde, string fechaHasta, string filtroTiendaBalanza)
        {
            string sql = "SELECT aa.`IdArticulo`, ma.`Descripcion`, aa.`StockActual`, aa.`IdTienda`, t.`Nombre` as NombreTienda, aa.`FechaUltimaCompra` ";
            sql+="FROM `dat_almacen_articulos` aa ";
            // The INNER JOINs keep only articles that have at least one stock movement for the
            // same shop and company and a matching shop row.
            sql+="INNER JOIN `dat_movimientos_almacen` ma ON ma.`IdArticulo`=aa.`IdArticulo` AND ma.`CodTienda`=aa.`IdTienda` AND ma.`CodEmpresa`=aa.`IdEmpresa` ";
            sql+="INNER JOIN `dat_tienda` t on ma.`CodTienda`=t.`IdTienda` AND ma.`CodEmpresa`=t.`IdEmpresa` ";

            sql += "WHERE (aa.`FechaUltimaCompra` >= '" + EscaparValor(fechaDesde) + "' and aa.`FechaUltimaCompra` <= '" + EscaparValor(fechaHasta) + "')";
            if (!string.IsNullOrEmpty(filtroTiendaBalanza))
            {
                sql += filtroTiendaBalanza;
            }

            // Grouping by article and shop collapses the movement rows to one row each.
            // Descripcion comes from the movement table and is not grouped, so MySQL returns it
            // from one of the grouped rows.
            sql += " GROUP BY aa.`IdArticulo`, aa.`IdTienda` ORDER BY aa.`IdArticulo`;";

            return AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql).Tables[0];


        }//ListadoStock

        /// <summary>
        /// Escapa un valor para insertarlo entre comillas en una sentencia SQL
        /// </summary>
        private static string EscaparValor(string valor)
        {
            // MySqlHelper.EscapeString escapes quotes and backslashes so the value can sit inside
            // single quotes. Null passes through and becomes empty text when concatenated, giving
            // ''.
            return valor == null ? null : MySqlHelper.EscapeString(valor);
        }

    }
}

/*
 * Turns a selected tree node into three things: a site identity, SQL text that reads that site's
 * sales, and SQL text that clears their pending flags. It then creates a connection to the site's
 * database. The node's depth decides how many ancestor ids go into every WHERE clause; each id is
 * column 0 of a node's DataRow Tag. The form fields bTodasVentas, dtpDesde and dtpHasta choose
 * between a date-range filter and a Modificado=1 filter. The SELECT text comes back through one
 * ref builder as eight result sets in a fixed order, and the UPDATE text is appended to the
 * caller's second builder. The connection is created only after the server port passes
 * DatosComunes.TestearConexion.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using FuncionesCom;
using System.Drawing.Printing;
using ComunicacionesBalPC.ComunicacionesCS1000;
using System.Net.Sockets;
using System.Security.Principal;

namespace ComunicacionesBalPC
{
    public partial class Comunicador
    {
		#region Private Methods

        /// <summary>
        /// sSqlCambiarModificados is appended to, never replaced, so any text already in it is
        /// kept. A null builder throws NullReferenceException once a level 1–3 node is given.
        /// sSqlConsultaVentas is always replaced with a fresh builder, so whatever the caller
        /// passed is dropped. The result is null when no connection string is found. A missing
        /// server or port, or a failed reachability test, throws AbrirConexionException instead.
        /// </summary>
        private IDbConnection ObtenerConexion(TreeNode oNodo, IDbConnection oConexionDestino,
            ref StringBuilder sSqlConsultaVentas, ref StringBuilder sSqlCambiarModificados, bool pooling)
        {
            IDbConnection connection = null;
            string sIdentidad = string.Empty;
            // A fresh builder here means a second call never carries over SELECTs built for an
            // earlier node.
            sSqlConsultaVentas = new StringBuilder();

            // identidad stays 0 and sIdentidad stays empty when the node level is not 1, 2 or 3,
            // because no case below assigns them. Both are still handed to CrearCadenaConexion,
            // and neither builder gets any statements.
            ConfiguracionApp.IDENTIDAD identidad = 0;
            string sWhereComandTicket;
            string sWhereComandTicketDetalle;
            string sWhereComandAlbaran;
            string sWhereComandAlbaranCabecera;
            string sWhereComandFactura;

            string sWhereComandAlbaranDetalle;
            string sWhereComandFacturaDetalle;

            // bTodasVentas chooses between two modes: re-reading everything in the picked day
            // range, sent or not, or reading only rows still flagged Modificado=1, with no date
            // limit.
            if (bTodasVentas)
            {
                // The picker times are dropped: Desde starts at 00:00:00 and Hasta ends at
                // 23:59:59 of their days. Picking the same day in both pickers therefore covers
                // that whole day.
                DateTime dttHasta = new DateTime(dtpHasta.Value.Year, dtpHasta.Value.Month, dtpHasta.Value.Day, 23, 59, 59);
                DateTime dttDesde = new DateTime(dtpDesde.Value.Year, dtpDesde.Value.Month, dtpDesde.Value.Day, 0, 0, 0);
                // A day D gives the bounds 'D 00:00:00' and 'D 23:59:59', embedded as quoted
                // literals in the filters below.
                string sHasta = dttHasta.ToString("yyyy-MM-dd HH:mm:ss");
                string sDesde = dttDesde.ToString("yyyy-MM-dd HH:mm:ss");

                // Ticket headers need a positive NumTicket in both modes. The Detalle variant
                // repeats the same tests with a c. prefix because it runs against the header
                // aliased c, joined to a line or payment table aliased l.
                sWhereComandTicket = " AND Fecha<='" + sHasta + "' AND Fecha>='" + sDesde + "' AND NumTicket > 0";
                sWhereComandTicketDetalle = " AND c.Fecha<='" + sHasta + "' AND c.Fecha>='" + sDesde + "' AND c.NumTicket > 0";
                // The plain Albaran filter has no number test and is used for the cash-drawer
                // operation table. The Cabecera variant adds NumAlbaran > 0 for delivery note
                // headers.
                sWhereComandAlbaran = " AND Fecha<='" + sHasta + "' AND Fecha>='" + sDesde + "'";
                sWhereComandAlbaranCabecera = " AND Fecha<='" + sHasta + "' AND Fecha>='" + sDesde + "' AND NumAlbaran > 0";

                sWhereComandAlbaranDetalle = " AND c.Fecha<='" + sHasta + "' AND c.Fecha>='" + sDesde + "' AND c.NumAlbaran > 0";

                // Invoice headers and their lines are both bounded on the header's Fecha column.
                sWhereComandFactura = " AND Fecha<='" + sHasta + "' AND Fecha>='" + sDesde + "' AND NumFactura > 0";
                sWhereComandFacturaDetalle = " AND c.Fecha<='" + sHasta + "' AND c.Fecha>='" + sDesde + "' AND c.NumFactura > 0";
            }
            else
            {
                // Unsent tickets must also have a non-null EstadoTicket and Operacion 'A'. Rows
                // that fail these tests stay Modificado=1, because the header UPDATE reuses this
                // same filter.
                sWhereComandTicket = " AND Modificado=1 AND NumTicket > 0 AND EstadoTicket IS NOT NULL AND Operacion='A'";
                // A ticket line or payment is read only when both it and its header are still
                // Modificado=1 and both have Operacion 'A'.
                sWhereComandTicketDetalle = " AND l.Modificado=1 AND c.Modificado=1 AND c.NumTicket > 0 AND c.EstadoTicket IS NOT NULL AND c.Operacion='A' AND l.Operacion='A'";
                sWhereComandAlbaran = " AND Modificado=1";
                sWhereComandAlbaranCabecera = " AND Modificado=1 AND NumAlbaran > 0";
                // For delivery notes and invoices only the line's own flag is tested. A flagged
                // line is therefore read even when its header is already cleared, as long as the
                // header number is positive.
                sWhereComandAlbaranDetalle = " AND l.Modificado=1 AND c.NumAlbaran > 0";
                // Invoice headers need only the flag and a positive NumFactura; no date or state
                // test applies in this mode.
                sWhereComandFactura = " AND Modificado=1 AND NumFactura > 0";
                sWhereComandFacturaDetalle = " AND l.Modificado=1 AND c.NumFactura > 0";
            }
            // The join keys match all four site ids plus the document id, so a line pairs only
            // with a header from the same company, store, master scale and slave scale. The
            // delivery note and invoice joins below use the same key set.
            string datTicketCabeceraOn = " ON (l.IdEmpresa = c.IdEmpresa AND l.IdTienda = c.IdTienda AND l.IdBalanzaMaestra = c.IdBalanzaMaestra AND l.IdBalanzaEsclava = c.IdBalanzaEsclava AND c.IdTicket = l.IdTicket)";

            string datAlbaranCabeceraOn = " ON (l.IdEmpresa = c.IdEmpresa AND l.IdTienda = c.IdTienda AND l.IdBalanzaMaestra = c.IdBalanzaMaestra AND l.IdBalanzaEsclava = c.IdBalanzaEsclava AND c.IdAlbaran = l.IdAlbaran)";
            string datFacturaCabeceraOn = " ON (l.IdEmpresa = c.IdEmpresa AND l.IdTienda = c.IdTienda AND l.IdBalanzaMaestra = c.IdBalanzaMaestra AND l.IdBalanzaEsclava = c.IdBalanzaEsclava AND c.IdFactura = l.IdFactura)";

            // The node depth sets the scope: level 1 is a store under a company node, level 2 a
            // master scale under a store, and level 3 a slave scale under a master. Each deeper
            // level adds one more id equality to every statement. Every node on the path must
            // carry a DataRow Tag whose column 0 holds its id.
            switch (oNodo.Level)
            {
                case 1:
                    // Example: store 7 under company 3 gives sIdentidad '3-7', which is later
                    // split back into {"3","7"} for CrearCadenaConexion. An id whose text
                    // contained '-' would split into extra parts.
                    sIdentidad = ((DataRow)oNodo.Parent.Tag)[0].ToString() + "-" + ((DataRow)oNodo.Tag)[0].ToString();
                    identidad = ConfiguracionApp.IDENTIDAD.Shop;
                    // The eight SELECTs come out in a fixed order: ticket headers, ticket lines,
                    // ticket payments, cash-drawer operations, delivery note headers, delivery
                    // note lines, invoice headers, invoice lines. Moving one shifts the position
                    // of every later result set.
                    sSqlConsultaVentas.Append("SELECT * FROM dat_ticket_cabecera where IdEmpresa=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandTicket + "; ");
                    // Only l.* is returned, so the joined header columns serve just for filtering
                    // and never appear in the line result set.
                    sSqlConsultaVentas.Append("SELECT l.* FROM dat_ticket_linea l INNER JOIN dat_ticket_cabecera c " + datTicketCabeceraOn + " where c.IdEmpresa=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND c.IdTienda= " + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandTicketDetalle + "; ");
                    sSqlConsultaVentas.Append("SELECT l.* FROM dat_ticket_forma_pago l INNER JOIN dat_ticket_cabecera c " + datTicketCabeceraOn + " where c.IdEmpresa=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND c.IdTienda= " + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandTicketDetalle + "; ");
                    sSqlConsultaVentas.Append("SELECT * FROM dat_operacion_contra_cajon where IdEmpresa=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandAlbaran + "; ");
                    sSqlConsultaVentas.Append("SELECT * FROM dat_albaran_cabecera where IdEmpresa=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandAlbaranCabecera + "; ");
                    sSqlConsultaVentas.Append("SELECT l.* FROM dat_albaran_linea l INNER JOIN dat_albaran_cabecera c " + datAlbaranCabeceraOn + " where c.IdEmpresa=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND c.IdTienda= " + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandAlbaranDetalle + "; ");
                    sSqlConsultaVentas.Append("SELECT * FROM dat_factura_cabecera where IdEmpresa=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandFactura + "; ");
                    sSqlConsultaVentas.Append("SELECT l.* FROM dat_factura_linea l INNER JOIN dat_factura_cabecera c " + datFacturaCabeceraOn + " where c.IdEmpresa=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND c.IdTienda= " + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandFacturaDetalle + "; ");

                    // Header updates reuse the exact SELECT filter. In unsent mode they clear just
                    // the headers that were read. In date-range mode they set Modificado=0 on
                    // every header in the range, flagged or not.
                    sSqlCambiarModificados.Append("UPDATE dat_ticket_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandTicket + "; ");
                    // Line and payment updates filter only on the site ids and Modificado = 1,
                    // with no date range and no header join; the caller appends the ids of the
                    // headers that were read.
                    sSqlCambiarModificados.Append("UPDATE dat_ticket_linea SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Tag)[0].ToString() + " AND Modificado = 1;");
                    sSqlCambiarModificados.Append("UPDATE dat_ticket_forma_pago SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Tag)[0].ToString() + " AND Modificado = 1;");
                    // Cash-drawer operations use the plain Albaran filter, matching their SELECT,
                    // so in date-range mode every operation in the range is cleared.
                    sSqlCambiarModificados.Append("UPDATE dat_operacion_contra_cajon SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandAlbaran + "; ");
                    sSqlCambiarModificados.Append("UPDATE dat_albaran_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandAlbaranCabecera + "; ");
                    sSqlCambiarModificados.Append("UPDATE dat_albaran_linea SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Tag)[0].ToString() + " AND Modificado = 1;");
                    sSqlCambiarModificados.Append("UPDATE dat_factura_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandFactura + "; ");
                    sSqlCambiarModificados.Append("UPDATE dat_factura_linea SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Tag)[0].ToString() + " AND Modificado = 1;");
                    break;

                // Same statements as level 1, with the company id taken from the grandparent, the
                // store id from the parent and IdBalanzaMaestra from this node.
                case 2:
                    // For example, company 3, store 7 and master 2 give '3-7-2'.
                    sIdentidad = ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + "-" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + "-" + ((DataRow)oNodo.Tag)[0].ToString();
                    identidad = ConfiguracionApp.IDENTIDAD.Master;
                    sSqlConsultaVentas.Append("SELECT * FROM dat_ticket_cabecera where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandTicket + "; ");
                    sSqlConsultaVentas.Append("SELECT l.* FROM dat_ticket_linea l INNER JOIN dat_ticket_cabecera c " + datTicketCabeceraOn + " where c.IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND c.IdTienda= " + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND c.IdBalanzaMaestra=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandTicketDetalle + "; ");
                    sSqlConsultaVentas.Append("SELECT l.* FROM dat_ticket_forma_pago l INNER JOIN dat_ticket_cabecera c " + datTicketCabeceraOn + " where c.IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND c.IdTienda= " + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND c.IdBalanzaMaestra=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandTicketDetalle + "; ");
                    sSqlConsultaVentas.Append("SELECT * FROM dat_operacion_contra_cajon where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandAlbaran + "; ");
                    sSqlConsultaVentas.Append("SELECT * FROM dat_albaran_cabecera where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandAlbaranCabecera + "; ");
                    sSqlConsultaVentas.Append("SELECT l.* FROM dat_albaran_linea l INNER JOIN dat_albaran_cabecera c " + datAlbaranCabeceraOn + " where c.IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND c.IdTienda= " + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND c.IdBalanzaMaestra=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandAlbaranDetalle + "; ");
                    sSqlConsultaVentas.Append("SELECT * FROM dat_factura_cabecera where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandFactura + "; ");
                    sSqlConsultaVentas.Append("SELECT l.* FROM dat_factura_linea l INNER JOIN dat_factura_cabecera c " + datFacturaCabeceraOn + " where c.IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND c.IdTienda= " + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND c.IdBalanzaMaestra=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandFacturaDetalle + "; ");

                    sSqlCambiarModificados.Append("UPDATE dat_ticket_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandTicket + "; ");
                    // As at store level, line updates ignore the date range and the header filter;
                    // here they are limited to this master scale.
                    sSqlCambiarModificados.Append("UPDATE dat_ticket_linea SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Tag)[0].ToString() + " AND Modificado = 1;");
                    sSqlCambiarModificados.Append("UPDATE dat_ticket_forma_pago SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Tag)[0].ToString() + " AND Modificado = 1;");
                    sSqlCambiarModificados.Append("UPDATE dat_operacion_contra_cajon SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandAlbaran + "; ");
                    sSqlCambiarModificados.Append("UPDATE dat_albaran_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandAlbaranCabecera + "; ");
                    sSqlCambiarModificados.Append("UPDATE dat_albaran_linea SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Tag)[0].ToString() + " AND Modificado = 1;");
                    sSqlCambiarModificados.Append("UPDATE dat_factura_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandFactura + "; ");
                    sSqlCambiarModificados.Append("UPDATE dat_factura_linea SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Tag)[0].ToString() + " AND Modificado = 1;");
                    break;
                // A slave scale node reaches the company through three parents. Every statement
                // filters on all four ids, so it touches only rows of this one scale.
                case 3:
                    // For example '3-7-2-5', which gives four parts after the split.
                    sIdentidad = ((DataRow)oNodo.Parent.Parent.Parent.Tag)[0].ToString() + "-" + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + "-" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + "-" + ((DataRow)oNodo.Tag)[0].ToString();
                    identidad = ConfiguracionApp.IDENTIDAD.Slave;
                    sSqlConsultaVentas.Append("SELECT * FROM dat_ticket_cabecera where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaEsclava=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandTicket + "; ");
                    sSqlConsultaVentas.Append("SELECT l.* FROM dat_ticket_linea l INNER JOIN dat_ticket_cabecera c " + datTicketCabeceraOn + " where c.IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Parent.Tag)[0].ToString() + " AND c.IdTienda= " + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND c.IdBalanzaMaestra=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND c.IdBalanzaEsclava=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandTicketDetalle + "; ");
                    sSqlConsultaVentas.Append("SELECT l.* FROM dat_ticket_forma_pago l INNER JOIN dat_ticket_cabecera c " + datTicketCabeceraOn + " where c.IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Parent.Tag)[0].ToString() + " AND c.IdTienda= " + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND c.IdBalanzaMaestra=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND c.IdBalanzaEsclava=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandTicketDetalle + "; ");
                    sSqlConsultaVentas.Append("SELECT * FROM dat_operacion_contra_cajon where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaEsclava=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandAlbaran + "; ");
                    sSqlConsultaVentas.Append("SELECT * FROM dat_albaran_cabecera where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaEsclava=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandAlbaranCabecera + "; ");
                    sSqlConsultaVentas.Append("SELECT l.* FROM dat_albaran_linea l INNER JOIN dat_albaran_cabecera c " + datAlbaranCabeceraOn + " where c.IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Parent.Tag)[0].ToString() + " AND c.IdTienda= " + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND c.IdBalanzaMaestra=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND c.IdBalanzaEsclava=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandAlbaranDetalle + "; ");
                    sSqlConsultaVentas.Append("SELECT * FROM dat_factura_cabecera where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaEsclava=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandFactura + "; ");
                    sSqlConsultaVentas.Append("SELECT l.* FROM dat_factura_linea l INNER JOIN dat_factura_cabecera c " + datFacturaCabeceraOn + " where c.IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Parent.Tag)[0].ToString() + " AND c.IdTienda= " + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND c.IdBalanzaMaestra=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND c.IdBalanzaEsclava=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandFacturaDetalle + "; ");

                    sSqlCambiarModificados.Append("UPDATE dat_ticket_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaEsclava=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandTicket + "; ");
                    // These line updates match the four scale ids and Modificado = 1 only, as at
                    // the other levels.
                    sSqlCambiarModificados.Append("UPDATE dat_ticket_linea SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaEsclava=" + ((DataRow)oNodo.Tag)[0].ToString() + " AND Modificado = 1;");
                    sSqlCambiarModificados.Append("UPDATE dat_ticket_forma_pago SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaEsclava=" + ((DataRow)oNodo.Tag)[0].ToString() + " AND Modificado = 1;");
                    sSqlCambiarModificados.Append("UPDATE dat_operacion_contra_cajon SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaEsclava=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandAlbaran + "; ");
                    sSqlCambiarModificados.Append("UPDATE dat_albaran_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaEsclava=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandAlbaranCabecera + "; ");
                    sSqlCambiarModificados.Append("UPDATE dat_albaran_linea SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaEsclava=" + ((DataRow)oNodo.Tag)[0].ToString() + " AND Modificado = 1;");
                    sSqlCambiarModificados.Append("UPDATE dat_factura_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaEsclava=" + ((DataRow)oNodo.Tag)[0].ToString() + sWhereComandFactura + "; ");
                    sSqlCambiarModificados.Append("UPDATE dat_factura_linea SET Modificado=0 where IdEmpresa=" + ((DataRow)oNodo.Parent.Parent.Parent.Tag)[0].ToString() + " AND IdTienda= " + ((DataRow)oNodo.Parent.Parent.Tag)[0].ToString() + " AND IdBalanzaMaestra=" + ((DataRow)oNodo.Parent.Tag)[0].ToString() + " AND IdBalanzaEsclava=" + ((DataRow)oNodo.Tag)[0].ToString() + " AND Modificado = 1;");
                    break;
            }

            // CrearCadenaConexion receives the identity level, the ids split back out of
            // sIdentidad, and oConexionDestino. The SQL text built above is not passed to it and
            // reaches the caller only through the ref builders.
            CadenaConexion cadenaConexion = Ordenes.CrearCadenaConexion(identidad, sIdentidad.Split('-'),
                true, oConexionDestino);

            // A null result skips connection creation without an exception, so the method then
            // returns null and callers must check for it.
            if (cadenaConexion != null)
            {
                // The && order matters. Puerto is converted with Convert.ToInt32 only after both
                // strings are known to be non-empty, and the network test runs last. A non-numeric
                // port throws FormatException rather than AbrirConexionException.
                if (!string.IsNullOrEmpty(cadenaConexion.Servidor) && !string.IsNullOrEmpty(cadenaConexion.Puerto) &&
                    DatosComunes.TestearConexion(cadenaConexion.Servidor, Convert.ToInt32(cadenaConexion.Puerto)))
                {
                    // With pooling false, '; pooling=false' is added to the connection string.
                    // MySQL Connector/NET reads this as turning off its connection pool, so
                    // closing this connection ends the physical link instead of returning it to a
                    // pool.
                    if (!pooling)
                    {
                        connection = AccesoDatosGenerico.CreateConnection(null, cadenaConexion.ConnectionString + "; pooling=false");
                    }
                    else
                    {
                        // Otherwise the stored string is used unchanged, so pooling follows
                        // whatever that string already says.
                        connection = AccesoDatosGenerico.CreateConnection(null, cadenaConexion.ConnectionString);
                    }
                }
                else
                {
                    // A reachable-looking setup is required here: a missing server, a missing port
                    // or a failed test is an error. A missing connection string, by contrast,
                    // yields null.
                    throw new AbrirConexionException();
                }
            }

            // Null here means CrearCadenaConexion returned null. The SQL builders are filled
            // either way, so a caller that gets null still holds the statements for the node.
            return connection;
        }

        #endregion
    }
}

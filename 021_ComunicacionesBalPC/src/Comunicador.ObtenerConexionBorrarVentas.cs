/*
 * Builds two batches of SQL text for one selected node of a company, store and scale tree, then
 * creates a connection to the database that serves that node. The first batch reads eight sales
 * tables. The second clears their Modificado flags. The node's depth sets the scope and the
 * connection identity, and the Tag row of each ancestor supplies one id for the WHERE clauses. The
 * form state bTodasVentas, dtpDesde and dtpHasta decides whether rows are picked by date range or
 * by their Modificado flag. Running the update batch before the read batch would, in changed-only
 * mode, leave the read with nothing to find.
 */
using System;
using System.Text;
using System.Data;
using FuncionesCom;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Net.Sockets;

namespace ComunicacionesBalPC
{
	public partial class Comunicador
	{
		/// <summary>
		/// Returns a connection for the node's database, or null when CrearCadenaConexion returns
		/// null. sSqlConsultaVentas is replaced with a fresh builder, but sSqlCambiarModificados
		/// must already be non-null and is only appended to, so statements from earlier calls stay
		/// in it. A false pooling turns pooling off in the connection string, and borrarVentas adds
		/// a reset of the stored ticket counter.
		/// </summary>
		private IDbConnection ObtenerConexion(TreeNode oNodo, IDbConnection oConexionDestino, ref StringBuilder sSqlConsultaVentas, ref StringBuilder sSqlCambiarModificados, bool pooling, bool borrarVentas)
		{
			IDbConnection oConexion = null;
			string sPath = string.Empty;
			// Discards whatever the caller passed in, so the read batch never carries statements
			// from a previous node.
			sSqlConsultaVentas = new StringBuilder();
			// Stays CCO only when the node depth matches none of the cases below.
			ConfiguracionApp.IDENTIDAD identidad = ConfiguracionApp.IDENTIDAD.Enterprise;
			string filtroCabecera;
			string filtroLineas;
			string filtroCabecera2;
			string filtroCabecera3;
			string filtroLineas2;
			string filtroLineas3;
			string filtroCabecera4;
			string filtroLineas4;
			string filtroCabecera5;
			string filtroLineas5;
			
			// Date-range mode picks headers by date and applies no Modificado test, so rows
			// already sent inside the range are read again.
			if (bTodasVentas) {
				// The upper bound is pushed to 23:59:59 and the lower bound to 00:00:00, so
				// choosing the same day in both pickers still covers that whole day; only the date
				// part of each picker is used.
				DateTime dtmHasta = new DateTime(dtpHasta.Value.Year, dtpHasta.Value.Month, dtpHasta.Value.Day, 23, 59, 59);
				DateTime dtmDesde = new DateTime(dtpDesde.Value.Year, dtpDesde.Value.Month, dtpDesde.Value.Day, 0, 0, 0);
				// This layout is the plain MySQL datetime literal, so the quoted value compares
				// directly against the date columns.
				string sHasta = dtmHasta.ToString("yyyy-MM-dd HH:mm:ss");
				string sDesde = dtmDesde.ToString("yyyy-MM-dd HH:mm:ss");
				// Header filters require a positive document number (NumTicket, NumAlbaran or
				// NumFactura), so rows whose number is zero or below are neither read nor marked.
				filtroCabecera = " AND Fecha<='" + sHasta + "' AND Fecha>='" + sDesde + "' AND NumTicket > 0";
				// Line filters test the joined header c, so lines are picked by their header's
				// date and number, not by their own.
				filtroLineas = " AND c.Fecha<='" + sHasta + "' AND c.Fecha>='" + sDesde + "' AND c.NumTicket > 0";
				// Cash-drawer operations carry no document-number test, so they are filtered only
				// by date or by flag.
				filtroCabecera2 = " AND Fecha<='" + sHasta + "' AND Fecha>='" + sDesde + "'";
				filtroCabecera4 = " AND Fecha<='" + sHasta + "' AND Fecha>='" + sDesde + "' AND NumAlbaran > 0";
				filtroLineas4 = " AND c.Fecha<='" + sHasta + "' AND c.Fecha>='" + sDesde + "' AND c.NumAlbaran > 0";
				filtroCabecera5 = " AND Fecha<='" + sHasta + "' AND Fecha>='" + sDesde + "' AND NumFactura > 0";
				filtroLineas5 = " AND c.Fecha<='" + sHasta + "' AND c.Fecha>='" + sDesde + "' AND c.NumFactura > 0";
			} else {
				// Changed-only mode reads only rows still flagged Modificado=1.
				filtroCabecera = " AND Modificado=1 AND NumTicket > 0";
				// Here the flag is tested on the line row l itself, so a changed line under an
				// unchanged header is still read, as long as its header number is positive.
				filtroLineas = " AND l.Modificado=1 AND c.NumTicket > 0";
				filtroCabecera2 = " AND Modificado=1";
				filtroCabecera4 = " AND Modificado=1 AND NumAlbaran > 0";
				filtroLineas4 = " AND l.Modificado=1 AND c.NumAlbaran > 0";
				filtroCabecera5 = " AND Modificado=1 AND NumFactura > 0";
				filtroLineas5 = " AND l.Modificado=1 AND c.NumFactura > 0";
			}
			// Despite their names, these three strings are JOIN ON clauses, not filters:
			// filtroCabecera3 pairs ticket lines and payments with their header, filtroLineas2
			// does the same for delivery-note lines and filtroLineas3 for invoice lines. Every key
			// column from company down to slave scale must match, along with the document id, so a
			// line is paired only with a header of the same scale.
			filtroCabecera3 = " ON (l.IdEmpresa = c.IdEmpresa AND l.IdTienda = c.IdTienda AND l.IdBalanzaMaestra = c.IdBalanzaMaestra AND l.IdBalanzaEsclava = c.IdBalanzaEsclava AND c.IdTicket = l.IdTicket)";
			filtroLineas2 = " ON (l.IdEmpresa = c.IdEmpresa AND l.IdTienda = c.IdTienda AND l.IdBalanzaMaestra = c.IdBalanzaMaestra AND l.IdBalanzaEsclava = c.IdBalanzaEsclava AND c.IdAlbaran = l.IdAlbaran)";
			filtroLineas3 = " ON (l.IdEmpresa = c.IdEmpresa AND l.IdTienda = c.IdTienda AND l.IdBalanzaMaestra = c.IdBalanzaMaestra AND l.IdBalanzaEsclava = c.IdBalanzaEsclava AND c.IdFactura = l.IdFactura)";
			
			// Depth in the tree sets the scope. Each Tag is a DataRow whose first column holds
			// that level's id, read from the node and its ancestors. Any other depth, including
			// root level 0, appends no statements, leaves sPath empty and keeps the identity at
			// CCO.
			switch (oNodo.Level)
			{
				// Store node: covers the rows of every scale in the store.
				case 1:
					// Example: company row id 3 and store row id 7 give "3-7", which is later
					// split back into its ids for the connection string.
					sPath = ((DataRow) oNodo.Parent.Tag)[0] + "-" + ((DataRow) oNodo.Tag)[0];
					identidad = ConfiguracionApp.IDENTIDAD.Shop;
					// The eight SELECTs are appended in a fixed order: tickets, ticket lines,
					// payments, cash drawer, delivery-note headers, delivery-note lines, invoice
					// headers and invoice lines. A reader of the batch therefore gets eight result
					// sets in that order.
					sSqlConsultaVentas.Append("SELECT * FROM dat_ticket_cabecera where IdEmpresa=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Tag)[0] + filtroCabecera + "; ");
					// Only l.* is selected, so the joined header's columns do not appear in the
					// line and payment result sets.
					sSqlConsultaVentas.Append("SELECT l.* FROM dat_ticket_linea l INNER JOIN dat_ticket_cabecera c " + filtroCabecera3 + " where c.IdEmpresa=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND c.IdTienda= " + ((DataRow) oNodo.Tag)[0] + filtroLineas + "; ");
					sSqlConsultaVentas.Append("SELECT l.* FROM dat_ticket_forma_pago l INNER JOIN dat_ticket_cabecera c " + filtroCabecera3 + " where c.IdEmpresa=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND c.IdTienda= " + ((DataRow) oNodo.Tag)[0] + filtroLineas + "; ");
					// Cash-drawer rows come straight from their own table, with no join.
					sSqlConsultaVentas.Append("SELECT * FROM dat_operacion_contra_cajon where IdEmpresa=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Tag)[0] + filtroCabecera2 + "; ");
					
					sSqlConsultaVentas.Append("SELECT * FROM dat_albaran_cabecera where IdEmpresa=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Tag)[0] + filtroCabecera4 + "; ");
					sSqlConsultaVentas.Append("SELECT l.* FROM dat_albaran_linea l INNER JOIN dat_albaran_cabecera c " + filtroLineas2 + " where c.IdEmpresa=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND c.IdTienda= " + ((DataRow) oNodo.Tag)[0] + filtroLineas4 + "; ");
					
					sSqlConsultaVentas.Append("SELECT * FROM dat_factura_cabecera where IdEmpresa=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Tag)[0] + filtroCabecera5 + "; ");
					sSqlConsultaVentas.Append("SELECT l.* FROM dat_factura_linea l INNER JOIN dat_factura_cabecera c " + filtroLineas3 + " where c.IdEmpresa=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND c.IdTienda= " + ((DataRow) oNodo.Tag)[0] + filtroLineas5 + "; ");
					
					// Header updates reuse the filters of the matching SELECTs. In changed-only
					// mode they clear the flagged headers the read selected, if none changed in
					// between. In date mode they clear every header in the range.
					sSqlCambiarModificados.Append("UPDATE dat_ticket_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Tag)[0] + filtroCabecera + "; ");
					// Line and payment updates ignore date and header number, so they clear every
					// flagged row in the scope whichever mode built the read.
					sSqlCambiarModificados.Append("UPDATE dat_ticket_linea SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Tag)[0] + " AND Modificado = 1;");
					sSqlCambiarModificados.Append("UPDATE dat_ticket_forma_pago SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Tag)[0] + " AND Modificado = 1;");
					sSqlCambiarModificados.Append("UPDATE dat_operacion_contra_cajon SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Tag)[0] + filtroCabecera2 + "; ");
					
					sSqlCambiarModificados.Append("UPDATE dat_albaran_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Tag)[0] + filtroCabecera4 + "; ");
					sSqlCambiarModificados.Append("UPDATE dat_albaran_linea SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Tag)[0] + " AND Modificado = 1;");
					
					sSqlCambiarModificados.Append("UPDATE dat_factura_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Tag)[0] + filtroCabecera5 + "; ");
					sSqlCambiarModificados.Append("UPDATE dat_factura_linea SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Tag)[0] + " AND Modificado = 1;");
					// Optional reset of NumTIcket in dat_ticket_max_num_ticket for the whole
					// store.
					if (borrarVentas)
					{
						sSqlCambiarModificados.Append("UPDATE dat_ticket_max_num_ticket SET NumTIcket=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Tag)[0] + ";");
					}
					break;
				
				// Master scale node: covers that master scale and every slave under it, since
				// IdBalanzaEsclava is not tested.
				case 2:
					// Three ids, for example "3-7-2": grandparent company, parent store, then this
					// master scale.
					sPath = ((DataRow) oNodo.Parent.Parent.Tag)[0] + "-" + ((DataRow) oNodo.Parent.Tag)[0] + "-" + ((DataRow) oNodo.Tag)[0];
					identidad = ConfiguracionApp.IDENTIDAD.Master;
					// These are the same eight reads and the same updates as in the store case,
					// each narrowed by IdBalanzaMaestra; the statement order must stay in step
					// with the other cases.
					sSqlConsultaVentas.Append("SELECT * FROM dat_ticket_cabecera where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Tag)[0] + filtroCabecera + "; ");
					sSqlConsultaVentas.Append("SELECT l.* FROM dat_ticket_linea l INNER JOIN dat_ticket_cabecera c " + filtroCabecera3 + " where c.IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND c.IdTienda= " + ((DataRow) oNodo.Parent.Tag)[0] + " AND c.IdBalanzaMaestra=" + ((DataRow) oNodo.Tag)[0] + filtroLineas + "; ");
					sSqlConsultaVentas.Append("SELECT l.* FROM dat_ticket_forma_pago l INNER JOIN dat_ticket_cabecera c " + filtroCabecera3 + " where c.IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND c.IdTienda= " + ((DataRow) oNodo.Parent.Tag)[0] + " AND c.IdBalanzaMaestra=" + ((DataRow) oNodo.Tag)[0] + filtroLineas + "; ");
					sSqlConsultaVentas.Append("SELECT * FROM dat_operacion_contra_cajon where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Tag)[0] + filtroCabecera2 + "; ");
					
					sSqlConsultaVentas.Append("SELECT * FROM dat_albaran_cabecera where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Tag)[0] + filtroCabecera4 + "; ");
					sSqlConsultaVentas.Append("SELECT l.* FROM dat_albaran_linea l INNER JOIN dat_albaran_cabecera c " + filtroLineas2 + " where c.IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND c.IdTienda= " + ((DataRow) oNodo.Parent.Tag)[0] + " AND c.IdBalanzaMaestra=" + ((DataRow) oNodo.Tag)[0] + filtroLineas4 + "; ");
					
					sSqlConsultaVentas.Append("SELECT * FROM dat_factura_cabecera where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Tag)[0] + filtroCabecera5 + "; ");
					sSqlConsultaVentas.Append("SELECT l.* FROM dat_factura_linea l INNER JOIN dat_factura_cabecera c " + filtroLineas3 + " where c.IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND c.IdTienda= " + ((DataRow) oNodo.Parent.Tag)[0] + " AND c.IdBalanzaMaestra=" + ((DataRow) oNodo.Tag)[0] + filtroLineas5 + "; ");
					
					sSqlCambiarModificados.Append("UPDATE dat_ticket_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Tag)[0] + filtroCabecera + "; ");
					sSqlCambiarModificados.Append("UPDATE dat_ticket_linea SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Tag)[0] + " AND Modificado = 1;");
					sSqlCambiarModificados.Append("UPDATE dat_ticket_forma_pago SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Tag)[0] + " AND Modificado = 1;");
					sSqlCambiarModificados.Append("UPDATE dat_operacion_contra_cajon SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Tag)[0] + filtroCabecera2 + "; ");
					
					sSqlCambiarModificados.Append("UPDATE dat_albaran_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Tag)[0] + filtroCabecera4 + "; ");
					sSqlCambiarModificados.Append("UPDATE dat_albaran_linea SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Tag)[0] + " AND Modificado = 1;");
					
					sSqlCambiarModificados.Append("UPDATE dat_factura_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Tag)[0] + filtroCabecera5 + "; ");
					sSqlCambiarModificados.Append("UPDATE dat_factura_linea SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Tag)[0] + " AND Modificado = 1;");
					if (borrarVentas)
					{
						// Resets the counter only for rows of this master scale.
						sSqlCambiarModificados.Append("UPDATE dat_ticket_max_num_ticket SET NumTIcket=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Tag)[0] + ";");
					}
					break;
				
				// Slave scale node: narrowed further by IdBalanzaEsclava, so only this one scale's
				// rows are read and marked.
				case 3:
					// Four ids, for example "3-7-2-5", from the great-grandparent company down to
					// this slave scale.
					sPath = ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + "-" + ((DataRow) oNodo.Parent.Parent.Tag)[0] + "-" + ((DataRow) oNodo.Parent.Tag)[0] + "-" + ((DataRow) oNodo.Tag)[0];
					identidad = ConfiguracionApp.IDENTIDAD.Slave;
					sSqlConsultaVentas.Append("SELECT * FROM dat_ticket_cabecera where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaEsclava=" + ((DataRow) oNodo.Tag)[0] + filtroCabecera + "; ");
					sSqlConsultaVentas.Append("SELECT l.* FROM dat_ticket_linea l INNER JOIN dat_ticket_cabecera c " + filtroCabecera3 + " where c.IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + " AND c.IdTienda= " + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND c.IdBalanzaMaestra=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND c.IdBalanzaEsclava=" + ((DataRow) oNodo.Tag)[0] + filtroLineas + "; ");
					sSqlConsultaVentas.Append("SELECT l.* FROM dat_ticket_forma_pago l INNER JOIN dat_ticket_cabecera c " + filtroCabecera3 + " where c.IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + " AND c.IdTienda= " + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND c.IdBalanzaMaestra=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND c.IdBalanzaEsclava=" + ((DataRow) oNodo.Tag)[0] + filtroLineas + "; ");
					sSqlConsultaVentas.Append("SELECT * FROM dat_operacion_contra_cajon where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaEsclava=" + ((DataRow) oNodo.Tag)[0] + filtroCabecera2 + "; ");
					
					sSqlConsultaVentas.Append("SELECT * FROM dat_albaran_cabecera where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaEsclava=" + ((DataRow) oNodo.Tag)[0] + filtroCabecera4 + "; ");
					sSqlConsultaVentas.Append("SELECT l.* FROM dat_albaran_linea l INNER JOIN dat_albaran_cabecera c " + filtroLineas2 + " where c.IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + " AND c.IdTienda= " + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND c.IdBalanzaMaestra=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND c.IdBalanzaEsclava=" + ((DataRow) oNodo.Tag)[0] + filtroLineas4 + "; ");
					
					sSqlConsultaVentas.Append("SELECT * FROM dat_factura_cabecera where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaEsclava=" + ((DataRow) oNodo.Tag)[0] + filtroCabecera5 + "; ");
					sSqlConsultaVentas.Append("SELECT l.* FROM dat_factura_linea l INNER JOIN dat_factura_cabecera c " + filtroLineas3 + " where c.IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + " AND c.IdTienda= " + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND c.IdBalanzaMaestra=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND c.IdBalanzaEsclava=" + ((DataRow) oNodo.Tag)[0] + filtroLineas5 + "; ");
					
					sSqlCambiarModificados.Append("UPDATE dat_ticket_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaEsclava=" + ((DataRow) oNodo.Tag)[0] + filtroCabecera + "; ");
					sSqlCambiarModificados.Append("UPDATE dat_ticket_linea SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaEsclava=" + ((DataRow) oNodo.Tag)[0] + " AND Modificado = 1;");
					sSqlCambiarModificados.Append("UPDATE dat_ticket_forma_pago SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaEsclava=" + ((DataRow) oNodo.Tag)[0] + " AND Modificado = 1;");
					sSqlCambiarModificados.Append("UPDATE dat_operacion_contra_cajon SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaEsclava=" + ((DataRow) oNodo.Tag)[0] + filtroCabecera2 + "; ");
					
					sSqlCambiarModificados.Append("UPDATE dat_albaran_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaEsclava=" + ((DataRow) oNodo.Tag)[0] + filtroCabecera4 + "; ");
					sSqlCambiarModificados.Append("UPDATE dat_albaran_linea SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaEsclava=" + ((DataRow) oNodo.Tag)[0] + " AND Modificado = 1;");
					
					sSqlCambiarModificados.Append("UPDATE dat_factura_cabecera SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaEsclava=" + ((DataRow) oNodo.Tag)[0] + filtroCabecera5 + "; ");
					sSqlCambiarModificados.Append("UPDATE dat_factura_linea SET Modificado=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaEsclava=" + ((DataRow) oNodo.Tag)[0] + " AND Modificado = 1;");
					if (borrarVentas)
					{
						// Counter reset limited to this single slave scale.
						sSqlCambiarModificados.Append("UPDATE dat_ticket_max_num_ticket SET NumTIcket=0 where IdEmpresa=" + ((DataRow) oNodo.Parent.Parent.Parent.Tag)[0] + " AND IdTienda= " + ((DataRow) oNodo.Parent.Parent.Tag)[0] + " AND IdBalanzaMaestra=" + ((DataRow) oNodo.Parent.Tag)[0] + " AND IdBalanzaEsclava=" + ((DataRow) oNodo.Tag)[0] + ";");
					}
					break;
			}
			// sPath is split back into its separate ids for CrearCadenaConexion, and this round
			// trip holds only while no id contains '-'. The ids and the identity chosen by depth
			// are passed together with oConexionDestino.
			CadenaConexion cadena = ComunicacionesCS1000.Ordenes.CrearCadenaConexion(identidad, sPath.Split('-'), true, oConexionDestino);
			// A null connection string is not treated as an error here: the method returns null
			// and the caller must check for it.
			if (cadena != null)
			{
				// Server and port must both be present and must pass TestearConexion before any
				// connection object is made. Because of the && order, Convert.ToInt32 runs only on
				// a non-empty port, and a non-numeric port still throws FormatException.
				if (!string.IsNullOrEmpty(cadena.Servidor) && !string.IsNullOrEmpty(cadena.Puerto) && DatosComunes.TestearConexion(cadena.Servidor, Convert.ToInt32(cadena.Puerto)))
				{
					// Adding pooling=false makes the MySQL provider open a fresh physical
					// connection instead of taking one from its pool.
					if (!pooling) {
						oConexion = FuncionesCom.AccesoDatosGenerico.CreateConnection(null, cadena.ConnectionString + "; pooling=false");
					} else {
						oConexion = FuncionesCom.AccesoDatosGenerico.CreateConnection(null, cadena.ConnectionString);
					}
				}
				else
				{
					// A missing server or port, or a failed reachability test, surfaces as
					// AbrirConexionException rather than a null return, so callers can tell it
					// apart from the null case.
					throw new AbrirConexionException();
				}
			}
			// Null here means no connection string was produced. Both SQL builders are filled
			// either way, because they are built before the connection is attempted.
			return oConexion;
		}
	}
}

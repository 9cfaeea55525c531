/*
 * Copies one scale's pending sales into the local database and then marks them as collected on the
 * scale. The thread gets a TreeNode, builds a per-scale key, and opens a local connection and a
 * remote one through ObtenerConexion. It runs one query batch on the scale and copies eight tables
 * inside a single local transaction. After commit it runs update statements on the scale, filtered
 * to the rows it just read, and then gathers traceability data. The outcome is never returned: it
 * goes into shared result lists, retry counters and thread counters that the scheduler reads, with
 * a status file marking the work in progress.
 */
using System;
using System.Data;

using System.IO;

using System.Threading;
using System.Windows.Forms;

using FuncionesCom;

using System.Security.Cryptography;
using System.Text;

using NetFwTypeLib;

using SendMail;
using MySql.Data.MySqlClient;

namespace ComunicacionesBalPC
{
    public partial class Comunicador
    {
#region Métodos de Recogida de Ventas

        /// <summary>
        /// Runs once per scale thread. oNodo must be a TreeNode whose Tag, and its parent's Tag,
        /// hold DataRows; the first column of each becomes part of the scale's identity. Callers
        /// learn the outcome only from oResultadosRecogidaVentas, oHashEstados and the two thread
        /// counters updated in the finally block.
        /// </summary>
        private void RecogerVentasBalanzaPC(object oNodo)
        {
            // Set only after a full pass of copy, commit, remote update and traceability; the
            // finally block uses it to count the scale as done.
            bool bActualizada                                                           = false;
            // Set by a cancellation, or by a stop request during a failure; it ends the loop and
            // keeps the scale from being queued again.
            bool bCancelado                                                             = false;
            // Despite the name, it holds whether any of the first six data tables brought rows in
            // the last pass; it helps decide whether NewTicketBalPC is raised.
            bool bError                                                                 = false;

            // Passed by ref to ObtenerConexion and then extended with eight schema queries, so one
            // batch returns both data and schema; the order of its statements fixes every
            // ds.Tables index used below.
            StringBuilder sUpdate                                                       = new StringBuilder();
            // Also filled through ObtenerConexion; it is later split on ';' into eight statement
            // prefixes, which must line up with data tables 0 to 7.
            StringBuilder sMostradores                                                  = new StringBuilder();
            #region Variables de Procesamiento

            // Key for the retry counter in oHashEstados. With a grandparent, DataRow ids 2, 5 and
            // 7 give "2-5-7-" plus the RECOGIDA_VENTAS value; without one, parent 5 and node 7
            // give "5-7--1-" plus that value.
            string sKey                                                                 = (((TreeNode)oNodo).Parent.Parent != null)?((DataRow)((TreeNode)(oNodo)).Parent.Parent.Tag)[0].ToString() + "-" + ((DataRow)((TreeNode)(oNodo)).Parent.Tag)[0].ToString() + "-" + ((DataRow)((TreeNode)(oNodo)).Tag)[0].ToString() + "-" + Convert.ToString(Convert.ToInt32(Operacion.RECOGIDA_VENTAS)):((DataRow)((TreeNode)(oNodo)).Parent.Tag)[0].ToString()+"-"+((DataRow)((TreeNode)(oNodo)).Tag)[0].ToString()+"--1-"+Convert.ToString(Convert.ToInt32(Operacion.RECOGIDA_VENTAS));
            // The log name follows the same id pattern as the key, in parentheses after the node's
            // text, so each scale writes its own log.
            LogApp  oLogApp                                                             = (((TreeNode)oNodo).Parent.Parent != null)? new LogApp(PATH_LOG_RECOGIDA_VENTAS, ((TreeNode)(oNodo)).Text + "(" + ((DataRow)((TreeNode)(oNodo)).Parent.Parent.Tag)[0].ToString() + "-" + ((DataRow)((TreeNode)(oNodo)).Parent.Tag)[0].ToString() + "-" + ((DataRow)((TreeNode)(oNodo)).Tag)[0].ToString() + ")"):new LogApp(PATH_LOG_RECOGIDA_VENTAS, ((TreeNode)(oNodo)).Text + "(" + ((DataRow)((TreeNode)(oNodo)).Parent.Tag)[0].ToString()+"-"+((DataRow)((TreeNode)(oNodo)).Tag)[0].ToString()+"--1)"); 
            // The status file lives under tmp next to the executable and uses the same id pattern,
            // so it is unique per scale.
            string sPathStatus                                                          = (((TreeNode)oNodo).Parent.Parent != null)?Application.StartupPath + @"\tmp\" + ((DataRow)((TreeNode)(oNodo)).Parent.Parent.Tag)[0].ToString() + "-" + ((DataRow)((TreeNode)(oNodo)).Parent.Tag)[0].ToString() + "-" + ((DataRow)((TreeNode)(oNodo)).Tag)[0].ToString() + "_export.status":Application.StartupPath + @"\tmp\" + ((DataRow)((TreeNode)(oNodo)).Parent.Tag)[0].ToString()+"-"+((DataRow)((TreeNode)(oNodo)).Tag)[0].ToString()+"--1_export.status";
            // Scale identity for log messages, in the same id pattern as the log name.
            string sIdBalanza                                                           = (((TreeNode)oNodo).Parent.Parent != null)?((DataRow)((TreeNode)(oNodo)).Parent.Parent.Tag)[0].ToString() + "-" + ((DataRow)((TreeNode)(oNodo)).Parent.Tag)[0].ToString() + "-" + ((DataRow)((TreeNode)(oNodo)).Tag)[0].ToString():((DataRow)((TreeNode)(oNodo)).Parent.Tag)[0].ToString()+"-"+((DataRow)((TreeNode)(oNodo)).Tag)[0].ToString()+"--1";
            // Old log files are purged on every run, before any new entries are written.
            oLogApp.BorraLogsDiasAnteriores();

            #region CONEXION

            // Declared outside the try so every catch can roll back. A null value means no local
            // transaction is pending.
            IDbTransaction           trans                                              = null;

            IDbConnection            oConnLocal                                         = null;
            IDbConnection            oConnRemota                                         = null;
            #endregion

#endregion
            try
            {
                // Written before any work and deleted in finally, so the file exists only while
                // this scale is being processed.
                DatosComunes.escribirFicheroControl(sPathStatus);

                #region Comprobador de Intentos Fallidos
                
                // Este bloque comprueba el número de intentos que han habido para sacar la conexión base de datos válida
                if (oHashEstados[sKey] == null)
                {
                    // The first run for a key stores 0 and each later run adds one, so the counter
                    // reaches REINTENTOS_FIN_DIA on run number REINTENTOS_FIN_DIA + 1. The catch
                    // and finally blocks compare against that limit.
                    oHashEstados.Add(sKey, 0);
                }
                else
                {
                    // The Hashtable stores boxed values, so the count is read, incremented and
                    // written back instead of being changed in place.
                    int iContador = Convert.ToInt32(oHashEstados[sKey]);
                    iContador++;
                    oHashEstados[sKey] = iContador;
                }

                #endregion
                // GENERAMOS LAS CONEXIONES DE BASE DE DATOS PREPARADAS PARA TRABAJAR
                oConnLocal                              = AccesoDatosGenerico.CreateConnection(null, ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion);
                // A null result means the scale could not be reached; that case is handled at the
                // else branch, with no exception.
                oConnRemota                             = ObtenerConexion(((TreeNode)oNodo), oConnLocal, ref sUpdate, ref sMostradores, false);

                #region Esquemas de tablas
                // These eight schema queries come after whatever sUpdate already holds, so their
                // results land at Tables[8] to Tables[15]. They keep the same table order as data
                // Tables[0] to [7], so each data table pairs with the schema table eight places
                // later. Adding or removing a statement on either side shifts every index.
                sUpdate.Append("SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = 'dat_ticket_cabecera' and Table_Schema = '" + ConfiguracionApp.UPDATES_PICKER_DB.Database +"'; ");
                sUpdate.Append("SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = 'dat_ticket_linea' and Table_Schema = '" + ConfiguracionApp.UPDATES_PICKER_DB.Database +"'; ");
                sUpdate.Append("SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = 'dat_ticket_forma_pago' and Table_Schema = '" + ConfiguracionApp.UPDATES_PICKER_DB.Database +"'; ");
                sUpdate.Append("SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = 'dat_operacion_contra_cajon' and Table_Schema = '" + ConfiguracionApp.UPDATES_PICKER_DB.Database +"'; ");
                sUpdate.Append("SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = 'dat_albaran_cabecera' and Table_Schema = '" + ConfiguracionApp.UPDATES_PICKER_DB.Database +"'; ");
                sUpdate.Append("SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = 'dat_albaran_linea' and Table_Schema = '" + ConfiguracionApp.UPDATES_PICKER_DB.Database +"'; ");
                sUpdate.Append("SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = 'dat_factura_cabecera' and Table_Schema = '" + ConfiguracionApp.UPDATES_PICKER_DB.Database + "'; ");
                sUpdate.Append("SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = 'dat_factura_linea' and Table_Schema = '" + ConfiguracionApp.UPDATES_PICKER_DB.Database +"'; ");
                #endregion
                // With no remote connection, nothing is copied and no result list is touched; the
                // finally block then decides between a retry and giving up.
                if (oConnRemota != null)
                {
                    // Counts completed passes; only single-run mode uses it, to stop after the
                    // first pass.
                    int iRepeticiones = 0;
                    // Example: with continuous mode off, the loop runs exactly once (iRepeticiones
                    // 0, then 1). With it on, the loop runs until a stop flag, a cancellation or a
                    // change of Estado away from ARRANCADO.
                    while (!bPararRecogidaVentas && !bCancelado && (bRecogidaVentasContinua || (!bRecogidaVentasContinua && iRepeticiones == 0))
                        && oResultadosRecogidaVentas.Estado == Estado.ARRANCADO)
                    {
                        // Rewritten on every pass, so the control file is refreshed for as long as
                        // continuous collection runs.
                        DatosComunes.escribirFicheroControl(sPathStatus); 
                        oLogApp.GuardaLog("Conexiones obtenidas");
                        #region ticket_cabecera

                        // Filter over the schema rows: any column with one of these four blob
                        // types sends that table through the binary insert path.
                        string sIfBlob = "DATA_TYPE='longblob' OR DATA_TYPE='tinyblob' OR DATA_TYPE='blob' OR DATA_TYPE='mediumblob'";

                        // sUpdate is built once before the loop, so each continuous pass sends the
                        // same batch again and reads whatever is still pending on the scale.
                        DataSet  ds = AccesoDatosGenerico.EjecutaQuery(oConnRemota, sUpdate.ToString());
                        // The transaction begins after the remote read and covers all eight
                        // inserts, so the tables are committed or rolled back together.
                        trans = oConnLocal.BeginTransaction();

                        // The insert helpers get no table-name argument, so the destination name
                        // rides on the schema table's TableName.
                        ds.Tables[8].TableName = "dat_ticket_cabecera";
                        // The logged count comes from the data table (index 0), not from its
                        // schema partner.
                        oLogApp.GuardaLog(Convert.ToString(ds.Tables[0].Rows.Count) + " registros");

                        // If even one blob column exists, the whole table uses CrearInsertBinaria;
                        // otherwise it uses CrearInsert. Both work on the shared transaction.
                        if (ds.Tables[8].Select(sIfBlob).Length > 0)
                            CrearInsertBinaria(ds.Tables[0], ds.Tables[8], ref trans, oConnLocal, oLogApp);
                        else
                            CrearInsert(ds.Tables[0], ds.Tables[8], ref trans, oConnLocal, oLogApp);
                        oLogApp.GuardaLog("dat_ticket_cabecera FINALIZADO");
                        #endregion

                        #region ticket_linea
                        // Same pattern: data Tables[1] pairs with schema Tables[9].
                        ds.Tables[9].TableName = "dat_ticket_linea";

                        oLogApp.GuardaLog(Convert.ToString(ds.Tables[1].Rows.Count) + " registros");
                        if (ds.Tables[9].Select(sIfBlob).Length > 0)
                            CrearInsertBinaria(ds.Tables[1], ds.Tables[9], ref trans, oConnLocal, oLogApp);
                        else
                            CrearInsert(ds.Tables[1], ds.Tables[9], ref trans, oConnLocal, oLogApp);
                        oLogApp.GuardaLog("dat_ticket_linea FINALIZADO");
                        #endregion

                        #region ticket_forma_pago
                        // Data Tables[2] pairs with schema Tables[10].
                        ds.Tables[10].TableName = "dat_ticket_forma_pago";


                        oLogApp.GuardaLog(Convert.ToString(ds.Tables[2].Rows.Count) + " registros");
                        if (ds.Tables[10].Select(sIfBlob).Length > 0)
                            CrearInsertBinaria(ds.Tables[2], ds.Tables[10], ref trans, oConnLocal, oLogApp);
                        else
                            CrearInsert(ds.Tables[2], ds.Tables[10], ref trans, oConnLocal, oLogApp);
                        oLogApp.GuardaLog("dat_ticket_forma_pago FINALIZADO");
                        #endregion

                        #region operciones_caja
                        // Data Tables[3] pairs with schema Tables[11].
                        ds.Tables[11].TableName = "dat_operacion_contra_cajon";


                        oLogApp.GuardaLog(Convert.ToString(ds.Tables[3].Rows.Count) + " registros");
                        if (ds.Tables[11].Select(sIfBlob).Length > 0)
                            CrearInsertBinaria(ds.Tables[3], ds.Tables[11], ref trans, oConnLocal, oLogApp);
                        else
                            CrearInsert(ds.Tables[3], ds.Tables[11], ref trans, oConnLocal, oLogApp);
                        oLogApp.GuardaLog("dat_operacion_contra_cajon FINALIZADO");
                        #endregion


                        #region albaran

                        // Data Tables[4] pairs with schema Tables[12].
                        ds.Tables[12].TableName = "dat_albaran_cabecera";

                        oLogApp.GuardaLog(Convert.ToString(ds.Tables[4].Rows.Count) + " registros");
                        if (ds.Tables[12].Select(sIfBlob).Length > 0)
                            CrearInsertBinaria(ds.Tables[4], ds.Tables[12], ref trans, oConnLocal, oLogApp);
                        else
                            CrearInsert(ds.Tables[4], ds.Tables[12], ref trans, oConnLocal, oLogApp);
                        oLogApp.GuardaLog("dat_albaran_cabecera FINALIZADO");
                        #endregion

                        #region albaran_linea
                        // Data Tables[5] pairs with schema Tables[13].
                        ds.Tables[13].TableName = "dat_albaran_linea";


                        oLogApp.GuardaLog(Convert.ToString(ds.Tables[5].Rows.Count) + " registros");
                        if (ds.Tables[13].Select(sIfBlob).Length > 0)
                            CrearInsertBinaria(ds.Tables[5], ds.Tables[13], ref trans, oConnLocal, oLogApp);
                        else
                            CrearInsert(ds.Tables[5], ds.Tables[13], ref trans, oConnLocal, oLogApp);
                        oLogApp.GuardaLog("dat_albaran_linea FINALIZADO");
                        #endregion

                        #region factura
                        // Facturación (Factura Cabecera)
                        ds.Tables[14].TableName = "dat_factura_cabecera";

                        // Data Tables[6] pairs with schema Tables[14].
                        oLogApp.GuardaLog(Convert.ToString(ds.Tables[6].Rows.Count) + " registros");
                        if (ds.Tables[14].Select(sIfBlob).Length > 0)
                            CrearInsertBinaria(ds.Tables[6], ds.Tables[14], ref trans, oConnLocal, oLogApp);
                        else
                            CrearInsert(ds.Tables[6], ds.Tables[14], ref trans, oConnLocal, oLogApp);
                        oLogApp.GuardaLog("dat_factura_cabecera FINALIZADO");
                        #endregion

                        #region factura_linea
                        // Facturacion (Factura Linea)
                        ds.Tables[15].TableName = "dat_factura_linea";

                        // Data Tables[7] pairs with schema Tables[15].
                        oLogApp.GuardaLog(Convert.ToString(ds.Tables[7].Rows.Count) + " registros");
                        if (ds.Tables[15].Select(sIfBlob).Length > 0)
                            CrearInsertBinaria(ds.Tables[7], ds.Tables[15], ref trans, oConnLocal, oLogApp);
                        else
                            CrearInsert(ds.Tables[7], ds.Tables[15], ref trans, oConnLocal, oLogApp);
                        oLogApp.GuardaLog("dat_factura_linea FINALIZADO");
                        #endregion

                        // Reset on each pass and set if any of data tables 0 to 5 has rows. The
                        // two invoice tables (6 and 7) are left out of this check.
                        bError = false;
                        for (int k = 0; k < 6; k++)
                        {
                            if (ds.Tables[k].Rows.Count > 0)
                            {
                                bError = true;
                                break;
                            }
                        }

                        // The rows become durable locally before the scale is told to mark them,
                        // so a failure during the copy leaves them pending on the scale for the
                        // next pass.
                        trans.Commit();
                        oLogApp.GuardaLog("Transaccion comiteada");
                        // Cleared right after commit, so a later exception in the remote update or
                        // traceability step does not call Rollback on a finished transaction.
                        trans = null;

                        #region Modificacion Parametros

                        // One filter per key family: 0 for tickets, 1 for drawer operations, 2 for
                        // delivery notes, 3 for invoices. A slot stays null when its source table
                        // is empty.
                        string[] whereUpdate = new string[4];

                        #region comunes
                        // Builds the ticket filter from the ticket-header rows only. Example at
                        // level 1, with rows (IdTicket 10, TipoVenta 1, IdBalanzaMaestra 3) and
                        // (11, 1, 3): " AND ( (IdTicket = 10 AND  TipoVenta = 1 AND
                        // IdBalanzaMaestra=3) OR ( IdTicket = 11 AND  TipoVenta = 1 AND
                        // IdBalanzaMaestra=3))".
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // Level 1 is a node directly under a root, the same case that gives
                            // "-1" in the key. Only this case adds IdBalanzaMaestra to each term.
                            if (((TreeNode)oNodo).Level == 1)
                            {
                                // CON IDBALANZA EN EL WHERE
                                if (i == 0)
                                {
                                    whereUpdate[0] = " AND ( " +
                                                        "(IdTicket = " + Convert.ToString(ds.Tables[0].Rows[i]["IdTicket"]) + " AND  TipoVenta = " + Convert.ToString(ds.Tables[0].Rows[i]["TipoVenta"]) + " AND IdBalanzaMaestra=" + Convert.ToString(ds.Tables[0].Rows[i]["IdBalanzaMaestra"]) + ")";
                                }
                                else
                                {
                                     whereUpdate[0] += " OR ( IdTicket = " + Convert.ToString(ds.Tables[0].Rows[i]["IdTicket"]) + " AND  TipoVenta = " + Convert.ToString(ds.Tables[0].Rows[i]["TipoVenta"]) + " AND IdBalanzaMaestra=" + Convert.ToString(ds.Tables[0].Rows[i]["IdBalanzaMaestra"]) + ")";
                                }
                                // The outer parenthesis opened on the first row is closed only on
                                // the last row. With a single row, both steps happen in the same
                                // iteration.
                                if ((i + 1) == ds.Tables[0].Rows.Count)
                                    whereUpdate[0] += ")";
                            }
                            else
                            {
                                // SIN IDBALANZA EN EL WHERE
                                if (i == 0)
                                {
                                    // Without IdBalanzaMaestra, each term is (IdTicket AND
                                    // TipoVenta); two tickets 10 and 11 of type 1 give " AND (
                                    // (IdTicket = 10 AND  TipoVenta = 1)  OR ( IdTicket = 11 AND
                                    // TipoVenta = 1) )".
                                    whereUpdate[0] = " AND ( " +
                                                     "(IdTicket = " + Convert.ToString(ds.Tables[0].Rows[i]["IdTicket"]) + " AND  TipoVenta = " + Convert.ToString(ds.Tables[0].Rows[i]["TipoVenta"]) + ") ";
                                }
                                else
                                {
                                        whereUpdate[0] += " OR ( IdTicket = " + Convert.ToString(ds.Tables[0].Rows[i]["IdTicket"]) + " AND  TipoVenta = " + Convert.ToString(ds.Tables[0].Rows[i]["TipoVenta"]) + ") ";
                                }
                                if ((i + 1) == ds.Tables[0].Rows.Count)
                                    whereUpdate[0] += ")";
                            }
                        }
                        #endregion

                        #region contra_cajon
                        // Builds the drawer-operation filter from data Tables[3]. Outside level 1
                        // it is a plain list, e.g. ids 4 and 9 give " AND ( IdOperacion = 4 OR
                        // IdOperacion = 9)".
                        for (int i = 0; i < ds.Tables[3].Rows.Count; i++)
                        {
                            if (((TreeNode)oNodo).Level == 1)
                            {
                                // CON IDBALANZA EN EL WHERE
                                if (i == 0)
                                {
                                    whereUpdate[1] = " AND (" +
                                                       "( IdOperacion = " + Convert.ToString(ds.Tables[3].Rows[i]["IdOperacion"]) + " AND IdBalanzaMaestra=" + Convert.ToString(ds.Tables[3].Rows[i]["IdBalanzaMaestra"]) + ")";
                                }
                                else
                                {
                                        whereUpdate[1] += " OR (IdOperacion = " + Convert.ToString(ds.Tables[3].Rows[i]["IdOperacion"]) + " AND IdBalanzaMaestra=" + Convert.ToString(ds.Tables[3].Rows[i]["IdBalanzaMaestra"]) + ")";
                                }

                                if ((i + 1) == ds.Tables[3].Rows.Count)
                                    whereUpdate[1] += ")";
                            }
                            else
                            {
                                // SIN IDBALANZA EN EL WHERE
                                if (i == 0)
                                {
                                    whereUpdate[1] = " AND (" +
                                                        " IdOperacion = " + Convert.ToString(ds.Tables[3].Rows[i]["IdOperacion"]) ;
                                }
                                else
                                {
                                        whereUpdate[1] += " OR IdOperacion = " + Convert.ToString(ds.Tables[3].Rows[i]["IdOperacion"]);
                                }
                                if ((i + 1) == ds.Tables[3].Rows.Count)
                                    whereUpdate[1] += ")";
                            }
                        }
                        #endregion
                        #region albaran
                        // Builds the delivery-note filter from the header table only. Starting
                        // with += on a null slot gives the same string as = would, because C#
                        // treats null as empty in string concatenation.
                        for (int i = 0; i < ds.Tables[4].Rows.Count; i++)
                        {

                            if (((TreeNode)oNodo).Level == 1)
                            {
                                // CON IDBALANZA EN EL WHERE
                                if (i == 0)
                                {
                                    whereUpdate[2] +=" AND (" +
                                                         "( IdAlbaran = " + Convert.ToString(ds.Tables[4].Rows[i]["IdAlbaran"]) + " AND IdBalanzaMaestra=" + Convert.ToString(ds.Tables[4].Rows[i]["IdBalanzaMaestra"]) + ")";
                                }
                                else
                                {
                                        whereUpdate[2] += " OR (IdAlbaran = " + Convert.ToString(ds.Tables[4].Rows[i]["IdAlbaran"]) + " AND IdBalanzaMaestra=" + Convert.ToString(ds.Tables[4].Rows[i]["IdBalanzaMaestra"]) + ")";
                                }
                                if ((i + 1) == ds.Tables[4].Rows.Count)
                                    whereUpdate[2] += ")";
                            }
                            else
                            {
                                // SIN IDBALANZA EN EL WHERE
                                if (i == 0)
                                {
                                    whereUpdate[2] +=" AND (" +
                                                         " IdAlbaran = " + Convert.ToString(ds.Tables[4].Rows[i]["IdAlbaran"]) ;
                                }
                                else
                                {
                                        whereUpdate[2] += " OR IdAlbaran = " + Convert.ToString(ds.Tables[4].Rows[i]["IdAlbaran"]) ;
                                }
                                if ((i + 1) == ds.Tables[4].Rows.Count)
                                    whereUpdate[2] += ")";
                            }
                        }

                        #endregion
                        #region factura
                        // Builds the invoice filter from the invoice-header table only; the same
                        // filter is later applied to the invoice-line statement.
                        for (int i = 0; i < ds.Tables[6].Rows.Count; i++)
                        {
                            if (((TreeNode)oNodo).Level == 1)
                            {
                                // CON IDBALANZA EN EL WHERE
                                if (i == 0)
                                {
                                    whereUpdate[3] += " AND (" +
                                                         "( IdFactura = " + Convert.ToString(ds.Tables[6].Rows[i]["IdFactura"]) + " AND IdBalanzaMaestra=" + Convert.ToString(ds.Tables[6].Rows[i]["IdBalanzaMaestra"]) + ")";
                                }
                                else
                                {
                                        whereUpdate[3] += " OR (IdFactura = " + Convert.ToString(ds.Tables[6].Rows[i]["IdFactura"]) + " AND IdBalanzaMaestra=" + Convert.ToString(ds.Tables[6].Rows[i]["IdBalanzaMaestra"]) + ")";
                                }
                                if ((i + 1) == ds.Tables[6].Rows.Count)
                                    whereUpdate[3] += ")";
                            }
                            else
                            {
                                // SIN IDBALANZA EN EL WHERE
                                if (i == 0)
                                {
                                    whereUpdate[3] += " AND (" +
                                                         " IdFactura = " + Convert.ToString(ds.Tables[6].Rows[i]["IdFactura"]) ;
                                }
                                else
                                {
                                        whereUpdate[3] += " OR IdFactura = " + Convert.ToString(ds.Tables[6].Rows[i]["IdFactura"]) ;
                                }
                                if ((i + 1) == ds.Tables[6].Rows.Count)
                                    whereUpdate[3] += ")";
                            }
                        }
                        
                        #endregion
                        #region new 
                        // The split must yield at least eight pieces. Each piece gets the filter
                        // for its family; the order matches data Tables[0] to [7].
                        string[] separador = sMostradores.ToString().Split(';');

                        // Header, lines and payments (pieces 0 to 2) are all narrowed by the
                        // ticket-header filter.
                        for (int i = 0; i < 3; i++ )
                            separador[i] = separador[i] + whereUpdate[0];
                        // Piece 3 gets the drawer-operation filter.
                        separador[3] = separador[3] + whereUpdate[1];
                        // Delivery-note header and lines (pieces 4 and 5) share the header filter.
                        for (int i = 4; i < 6; i++)
                            separador[i] = separador[i] + whereUpdate[2];
                        // Invoice header and lines (pieces 6 and 7) share the header filter.
                        for (int i = 6; i < 8; i++)
                            separador[i] = separador[i] + whereUpdate[3];

                        StringBuilder strUpdates = new StringBuilder();

                        // A statement is sent only when its own data table brought rows. Example:
                        // if only tickets and payments came back, only pieces 0 and 2 are sent,
                        // each ending in ';'.
                        for (int i = 0; i < 8; i++)
                        {
                            if (ds.Tables[i].Rows.Count > 0)
                                strUpdates.Append(separador[i] + ";");
                        }

                        // The marking runs on the scale connection as one batch, outside the local
                        // transaction, which is already committed at this point; a pass that brought
                        // no rows has nothing to mark.
                        if (strUpdates.Length > 0)
                            AccesoDatosGenerico.EjecutaNonQuery(oConnRemota, strUpdates.ToString());
                        #endregion
                        oLogApp.GuardaLog("Modificados a 0");
                        #endregion

                        #region Trazabilidad
                        // Runs after the sales are marked, on the same pair of connections. Its
                        // boolean result joins bError in deciding whether the new-ticket event
                        // fires.
                        bool bTrazas = RecogerDatosTrazabilidad(oConnRemota, oConnLocal, oLogApp);
                        #endregion

                        // Reached only after a pass completes with no exception; the finally block
                        // treats it as success.
                        bActualizada = true;

                        // Raised on this worker thread, so handlers that touch controls must
                        // marshal to the UI thread themselves.
                        if (bError || bTrazas)
                            NewTicketBalPC(1, new EventArgs());

                        // In continuous mode, waits one second between passes so the scale is not
                        // polled in a tight loop.
                        if (bRecogidaVentasContinua)
                            Thread.Sleep(1000);
                        else
                            iRepeticiones++;
                    }
                    
                    // Hemos terminado la balanza todo correcto
                    lock (oResultadosRecogidaVentas.ListaBalanzasCorrectos)
                    {
                        // Reached whenever the loop ends without an exception, including a stop
                        // through bPararRecogidaVentas or Estado. The shared list is locked
                        // because several scale threads add to it.
                        oResultadosRecogidaVentas.ListaBalanzasCorrectos.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                    }
                }
                else
                {
                    // Only logged: no result list gets the scale here, so the finally block either
                    // queues it again or, once the retry limit is reached, counts it as finished.
                    oLogApp.GuardaLog("No se ha podido obtener conexion con " + ((TreeNode)(oNodo)).Text + " (" + sIdBalanza + ")");
                }
            }
            #region Catch de cancelación de Error

            // Hemos cancelado la recogida de datos
            catch (ComunicacionesBalPC.Excepciones.CancelarException ex)
            {
                // Prevents another pass and, in finally, keeps the scale from being queued again.
                bCancelado = true;
                // A pending local transaction is undone, so nothing partial from this pass stays
                // committed locally.
                if (trans != null)
                    trans.Rollback();

                // Each result list is locked on its own instance, the same as the other scale
                // threads do.
                lock (oResultadosRecogidaVentas.ListaBalanzasCanceladas)
                {
                    oResultadosRecogidaVentas.ListaBalanzasCanceladas.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                }

                oLogApp.GuardaLog("CANCELADA la recogida de las ventas de " + ((TreeNode)(oNodo)).Text + " (" + sIdBalanza + ")");
                oLogApp.GuardaLog(ex.Message);
            }

            #endregion
            #region Catch de AbrirConexionException
            // Error abriendo conexiones en concreto
            catch (AbrirConexionException ex)
            {
                // Only in single-run mode, and only after the counter reaches REINTENTOS_FIN_DIA,
                // is the scale recorded as both failed and unreachable. Earlier attempts record
                // nothing, so finally queues them again.
                if (oHashEstados[sKey] != null && Convert.ToInt32(oHashEstados[sKey]) >= REINTENTOS_FIN_DIA && !bRecogidaVentasContinua)
                {
                    lock (oResultadosRecogidaVentas.ListaBalanzasErrones)
                    {
                        oResultadosRecogidaVentas.ListaBalanzasErrones.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                    }
                    lock (oResultadosRecogidaVentas.ListaBalanzasSinConexion)
                    {
                        oResultadosRecogidaVentas.ListaBalanzasSinConexion.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                    }
                }
                else if (bPararRecogidaVentas)
                {
                    // With a stop requested and retries left, the failure counts as a
                    // cancellation, which also keeps finally from queuing the scale again.
                    lock (oResultadosRecogidaVentas.ListaBalanzasCanceladas)
                    {
                        oResultadosRecogidaVentas.ListaBalanzasCanceladas.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                    }

                    bCancelado = true;

                }
                // Undoes a pending local copy. After commit trans is null, so a failure in the
                // remote marking leaves the local rows as they are.
                if (trans != null)
                    trans.Rollback();

                oLogApp.GuardaLog("Error recogiendo las ventas de " + ((TreeNode)(oNodo)).Text + " (" + sIdBalanza + ")");
                // The stack trace goes to the log along with the message, for later diagnosis.
                oLogApp.GuardaLog("Error Function: RecogerVentasBalanzaPC --> " + ex.Message, ex.StackTrace);
                oLogApp.GuardaLog("Se ha finalizado de recoger las ventas de " + ((TreeNode)(oNodo)).Text + " (" + sIdBalanza + ")");
            

            }
            #endregion
            #region Catch Exceptioon
            // Cualquier otro error
            catch (Exception ex)
            {

                
                // Same decision as for connection errors, but a general failure is recorded only
                // in the error list, not in the unreachable list.
                if (oHashEstados[sKey] != null && Convert.ToInt32(oHashEstados[sKey]) >= REINTENTOS_FIN_DIA && !bRecogidaVentasContinua)
                {
                    lock (oResultadosRecogidaVentas.ListaBalanzasErrones)
                    {
                        oResultadosRecogidaVentas.ListaBalanzasErrones.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                    }

                }
                else if (bPararRecogidaVentas)
                {
                    lock (oResultadosRecogidaVentas.ListaBalanzasCanceladas)
                    {
                        oResultadosRecogidaVentas.ListaBalanzasCanceladas.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                    }

                    bCancelado = true;
                    
                }
                // Same rollback rule as above: only a transaction not yet committed is undone.
                if (trans != null)
                    trans.Rollback();

                oLogApp.GuardaLog("Error recogiendo las ventas de " + ((TreeNode)(oNodo)).Text + " (" + sIdBalanza + ")");
                oLogApp.GuardaLog("Error Function: RecogerVentasBalanzaPC --> " + ex.Message, ex.StackTrace);
                oLogApp.GuardaLog("Se ha finalizado de recoger las ventas de " + ((TreeNode)(oNodo)).Text + " (" + sIdBalanza + ")"); 
            

            }
            #endregion
            #region Finally
            finally
            {
                // Removes the in-progress marker however the method ended, including on
                // cancellation.
                if (File.Exists(sPathStatus))
                {
                    DatosComunes.eliminarFicheroControl(sPathStatus);
                }
                // Cerramos todas las conexiones si siguen abiertas
                if (oConnRemota != null && oConnRemota.State != ConnectionState.Closed)
                    oConnRemota.Close();
                // The local connection is closed and disposed here; the remote one is only closed.
                if (oConnLocal != null && oConnLocal.State != ConnectionState.Closed)
                {
                    oConnLocal.Close();
                    oConnLocal.Dispose();
                }
                // The log is closed last so that every message above is written.
                oLogApp.CerrarLog();
                
                // Decides whether this scale is done for now. The conditions are a completed pass,
                // a cancellation, or a counter at the retry limit; any other outcome counts as a
                // failure to retry.
                if (bActualizada || bCancelado || (oHashEstados[sKey] != null && Convert.ToInt32(oHashEstados[sKey]) >= REINTENTOS_FIN_DIA))
                {
                    // The worker slot is freed on both branches; the branches differ only in
                    // whether the scale goes back into the queue.
                    Interlocked.Increment(ref iNumHilosLibresRecogidaVentas);

                    // In continuous mode a scale that has not been cancelled goes back to the
                    // queue to be collected again. oHashEstados[sKey] is set at the start of the
                    // try, so it is null only if writing the status file threw first.
                    if (!bCancelado && oHashEstados[sKey] != null && bRecogidaVentasContinua)
                    {
                        lock (oResultadosRecogidaVentas.ListaBalanzasAComunicar)
                        {
                            // Checked with Contains before adding, so a scale already waiting in
                            // the queue is not added a second time.
                            if (!oResultadosRecogidaVentas.ListaBalanzasAComunicar.Contains(ConvertirTreeNodeABalanza((TreeNode)oNodo)))
                                oResultadosRecogidaVentas.ListaBalanzasAComunicar.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                        }
                    }
                    else
                        Interlocked.Increment(ref iNumBalanzasFinalizadasRecogidaVentas); 
                }
                else
                {
                    // The failure path frees the slot and always queues the scale again, so it is
                    // retried until it succeeds, is cancelled or reaches REINTENTOS_FIN_DIA.
                    Interlocked.Increment(ref iNumHilosLibresRecogidaVentas);

                    // Locked the same way as the other queue writer, since several scale threads
                    // can finish at once.
                    lock (oResultadosRecogidaVentas.ListaBalanzasAComunicar)
                    {
                        if (!oResultadosRecogidaVentas.ListaBalanzasAComunicar.Contains(ConvertirTreeNodeABalanza((TreeNode)oNodo)))
                            oResultadosRecogidaVentas.ListaBalanzasAComunicar.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                    }
                }
            }
            #endregion

        }
#endregion
    }
}

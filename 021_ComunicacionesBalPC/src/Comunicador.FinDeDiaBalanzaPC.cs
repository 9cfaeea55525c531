/*
 * Runs the end-of-day close for one scale taken from a tree node. It reads eight sales tables from
 * the scale together with the column lists of the matching central tables, and copies the rows
 * into the central database inside one transaction. Only after the commit does it mark those rows
 * on the scale, using update statements built from their keys. It then stores a day-close row
 * numbered by GetIdFinDeDia and, while holding a shared mutex, issues the close and delete-sales
 * orders. The per-scale attempt count in oHashEstados, a control file under tmp, the shared result
 * lists guarded by Monitor and the thread counters updated in the finally block tie each run into
 * the wider collection.
 */
using System;
using System.Text;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

using FuncionesCom;
using ComunicacionesBalPC.Excepciones;

namespace ComunicacionesBalPC
{
    public partial class Comunicador
    {
        /// <summary>
        /// Thread body for one scale. oNodo must be a TreeNode whose Tag and ancestor Tags are
        /// DataRows holding the id in column 0. The node's depth decides the id layout: a node
        /// directly under the root has two ids, a deeper node three.
        /// </summary>
        private void FinDeDiaBalanzaPC(Object oNodo)
        {
            // Set when any of the first six data tables returned rows; it decides whether
            // NewTicketBalPC is raised after the commit.
            bool bRegistros = false;
            // Set by a cancellation, or by an error while the stop flag is raised; the finally
            // block then treats the scale as finished and does not queue it again.
            bool bCancelada = false;

            // Becomes true once rows are both copied and marked on the scale; from then on a later
            // failure still counts as finished in the finally block.
            bool bRecogidaCorrecto = false;
            // Passed by ref to ObtenerConexion, then extended here with eight schema queries. The
            // batch result is read as data tables 0-7 followed by column tables 8-15, so eight
            // result-producing statements must come before the schema queries.
            StringBuilder sbQueryComun = new StringBuilder();
            // Filled by ObtenerConexion with semicolon-separated update statements; entry i must
            // target the same table as data table i, because each entry later gets the WHERE tail
            // built from that table's keys.
            StringBuilder sbCamposFin = new StringBuilder();

            // Key of this scale's attempt counter in oHashEstados; it includes the FIN_DIA
            // operation number, so repeated calls for the same scale share one counter.
            string sKey;
            string sIdBalanza;
            LogApp oLog;
            string pathRecogidaVen;

            if (((TreeNode)oNodo).Parent.Parent == null)    // Si el nodo padre es la raiz del arbol no le pongo IdTienda
            {
                // With no store level, "-1" takes the store's place: ids 2 and 7 give "2-7--1-"
                // followed by the FIN_DIA value.
                sKey = ((DataRow)((TreeNode)oNodo).Parent.Tag)[0].ToString()
                   + "-" + ((DataRow)((TreeNode)oNodo).Tag)[0].ToString() + "--1-" + Convert.ToString((int)Operacion.FIN_DIA);
                sIdBalanza = ((DataRow)((TreeNode)oNodo).Parent.Tag)[0].ToString() + "-" + ((DataRow)((TreeNode)oNodo).Tag)[0].ToString() + "--1";

                oLog = new LogApp(PATH_LOG_FIN_DIA, ((TreeNode)oNodo).Text + "(" + ((DataRow)((TreeNode)oNodo).Parent.Tag)[0].ToString()
                   + "-" + ((DataRow)((TreeNode)oNodo).Tag)[0].ToString() + "--1)");

                // Control file that exists only while this scale is being processed; with ids 2
                // and 7 it is tmp\2-7--1_endofday.status under the startup folder.
                pathRecogidaVen = Application.StartupPath + @"\tmp\" + ((DataRow)((TreeNode)oNodo).Parent.Tag)[0].ToString()
                   + "-" + ((DataRow)((TreeNode)oNodo).Tag)[0].ToString() + "--1" + "_endofday.status";
            }
            else
            {
                // Three-level key: grandparent, parent and node ids, then the operation number.
                sKey = ((DataRow)((TreeNode)oNodo).Parent.Parent.Tag)[0].ToString()
                    + "-" + ((DataRow)((TreeNode)oNodo).Parent.Tag)[0].ToString()
                    + "-" + ((DataRow)((TreeNode)oNodo).Tag)[0].ToString() + "-" + Convert.ToString((int)Operacion.FIN_DIA);
                sIdBalanza = ((DataRow)((TreeNode)oNodo).Parent.Parent.Tag)[0].ToString() + "-" + ((DataRow)((TreeNode)oNodo).Parent.Tag)[0].ToString()
                    + "-" + ((DataRow)((TreeNode)oNodo).Tag)[0].ToString();

                oLog = new LogApp(PATH_LOG_FIN_DIA, ((TreeNode)oNodo).Text + "(" + ((DataRow)((TreeNode)oNodo).Parent.Parent.Tag)[0].ToString()
                    + "-" + ((DataRow)((TreeNode)oNodo).Parent.Tag)[0].ToString()
                    + "-" + ((DataRow)((TreeNode)oNodo).Tag)[0].ToString() + ")");

                pathRecogidaVen = Application.StartupPath + @"\tmp\" + ((DataRow)((TreeNode)oNodo).Parent.Parent.Tag)[0].ToString()
                    + "-" + ((DataRow)((TreeNode)oNodo).Parent.Tag)[0].ToString()
                    + "-" + ((DataRow)((TreeNode)oNodo).Tag)[0].ToString() + "_endofday.status";

            }
            // Runs before any connection attempt, so it happens even when the scale cannot be
            // reached.
            oLog.BorraLogsDiasAnteriores();

            // Non-null only while the central copy transaction is open, so the catch blocks roll
            // back only uncommitted work.
            IDbTransaction Trans = null;
            IDbConnection oConnTemporal = null;
            IDbConnection oConn = null;
            // Records that the mutex is held, so the finally block releases it when FinDia or
            // CrearOrden throws.
            bool mutexLocked = false;

            try
            {
                // Written before connecting and again once the scale connection is obtained; the
                // finally block deletes it on every path.
                DatosComunes.escribirFicheroControl(pathRecogidaVen);

                // The first call for a key stores 0 and each later call adds one. If
                // REINTENTOS_FIN_DIA were 2, successive calls would store 0, 1 and 2, and an error
                // on the third call would be treated as final.
                if (oHashEstados[sKey] == null)
                {
                    //No existe.
                    oHashEstados.Add(sKey, 0);
                }
                else
                {
                    int iNumReintentos = Convert.ToInt32(oHashEstados[sKey]);
                    iNumReintentos++;
                    oHashEstados[sKey] = iNumReintentos;
                }

                // Central connection; it receives the copied rows, the GetIdFinDeDia query and the
                // day-close row.
                oConnTemporal = AccesoDatosGenerico.CreateConnection(null, ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion);

                //Primero recogemos los tickets/albaranes/operaciones que tendriamos que 
                //recoger y se los mandamos a la masterPC.

                oConn = ObtenerConexion((TreeNode)oNodo, oConnTemporal, ref sbQueryComun,
                    ref sbCamposFin, false, true);


                // Each schema query reads the column name, key type and data type of one central
                // table. Their order must mirror the data queries, because column table i+8 is
                // paired with data table i below.
                sbQueryComun.Append("SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = 'dat_ticket_cabecera' and Table_Schema = '"
                    + ConfiguracionApp.UPDATES_PICKER_DB.Database + "'; ");
                sbQueryComun.Append("SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = 'dat_ticket_linea' and Table_Schema = '"
                    + ConfiguracionApp.UPDATES_PICKER_DB.Database + "'; ");
                sbQueryComun.Append("SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = 'dat_ticket_forma_pago' and Table_Schema = '"
                    + ConfiguracionApp.UPDATES_PICKER_DB.Database + "'; ");
                sbQueryComun.Append("SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = 'dat_operacion_contra_cajon' and Table_Schema = '"
                    + ConfiguracionApp.UPDATES_PICKER_DB.Database + "'; ");
                sbQueryComun.Append("SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = 'dat_albaran_cabecera' and Table_Schema = '"
                    + ConfiguracionApp.UPDATES_PICKER_DB.Database + "'; ");
                sbQueryComun.Append("SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = 'dat_albaran_linea' and Table_Schema = '"
                    + ConfiguracionApp.UPDATES_PICKER_DB.Database + "'; ");
                sbQueryComun.Append("SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = 'dat_factura_cabecera' and Table_Schema = '"
                    + ConfiguracionApp.UPDATES_PICKER_DB.Database + "'; ");
                sbQueryComun.Append("SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns WHERE TABLE_NAME = 'dat_factura_linea' and Table_Schema = '"
                    + ConfiguracionApp.UPDATES_PICKER_DB.Database + "'; ");


                // A null scale connection throws nothing. bRecogidaCorrecto then stays false, and
                // the finally block queues the scale for another attempt.
                if (oConn != null)
                {
                    DatosComunes.escribirFicheroControl(pathRecogidaVen);

                    oLog.GuardaLog("Conexiones obtenidas");
                    // Filter applied to a column table; any match sends that table through
                    // CrearInsertBinaria instead of CrearInsert.
                    string sQueryWhere = "DATA_TYPE='longblob' OR DATA_TYPE='tinyblob' OR DATA_TYPE='blob' OR DATA_TYPE='mediumblob'";

                    // The whole batch runs on the scale connection; the copy transaction is opened
                    // afterwards, on the central connection only.
                    DataSet dsCampos = AccesoDatosGenerico.EjecutaQuery(oConn, sbQueryComun.ToString());

                    //ABRIMOS LA TRANSACCION.
                    Trans = oConnTemporal.BeginTransaction();


                    // The column table is renamed to its target table before being passed with its
                    // data table. Both insert helpers get the transaction by ref and the central
                    // connection, so all eight copies commit or roll back together.
                    dsCampos.Tables[8].TableName = "dat_ticket_cabecera";
                    // Logs the number of data rows about to be copied, not the number of columns.
                    oLog.GuardaLog(Convert.ToString(dsCampos.Tables[0].Rows.Count) + " registros");

                    // The same rename, check and copy step repeats for all eight pairs, always
                    // data table i with column table i+8.
                    if (dsCampos.Tables[8].Select(sQueryWhere).Length != 0)
                        CrearInsertBinaria(dsCampos.Tables[0], dsCampos.Tables[8], ref Trans, oConnTemporal, oLog);
                    else
                        CrearInsert(dsCampos.Tables[0], dsCampos.Tables[8], ref Trans, oConnTemporal, oLog);

                    oLog.GuardaLog("dat_ticket_cabecera FINALIZADO");

                    //----                    
                    dsCampos.Tables[9].TableName = "dat_ticket_linea";
                    oLog.GuardaLog(Convert.ToString(dsCampos.Tables[1].Rows.Count) + " registros");

                    if (dsCampos.Tables[9].Select(sQueryWhere).Length != 0)
                        CrearInsertBinaria(dsCampos.Tables[1], dsCampos.Tables[9], ref Trans, oConnTemporal, oLog);
                    else
                        CrearInsert(dsCampos.Tables[1], dsCampos.Tables[9], ref Trans, oConnTemporal, oLog);

                    oLog.GuardaLog("dat_ticket_linea FINALIZADO");

                    //                 
                    dsCampos.Tables[10].TableName = "dat_ticket_forma_pago";
                    oLog.GuardaLog(Convert.ToString(dsCampos.Tables[2].Rows.Count) + " registros");

                    if (dsCampos.Tables[10].Select(sQueryWhere).Length != 0)
                        CrearInsertBinaria(dsCampos.Tables[2], dsCampos.Tables[10], ref Trans, oConnTemporal, oLog);
                    else
                        CrearInsert(dsCampos.Tables[2], dsCampos.Tables[10], ref Trans, oConnTemporal, oLog);

                    oLog.GuardaLog("dat_ticket_forma_pago FINALIZADO");

                    //                  
                    dsCampos.Tables[11].TableName = "dat_operacion_contra_cajon";
                    oLog.GuardaLog(Convert.ToString(dsCampos.Tables[3].Rows.Count) + " registros");

                    if (dsCampos.Tables[11].Select(sQueryWhere).Length != 0)
                        CrearInsertBinaria(dsCampos.Tables[3], dsCampos.Tables[11], ref Trans, oConnTemporal, oLog);
                    else
                        CrearInsert(dsCampos.Tables[3], dsCampos.Tables[11], ref Trans, oConnTemporal, oLog);

                    oLog.GuardaLog("dat_operacion_contra_cajon FINALIZADO");

                    //               
                    dsCampos.Tables[12].TableName = "dat_albaran_cabecera";
                    oLog.GuardaLog(Convert.ToString(dsCampos.Tables[4].Rows.Count) + " registros");

                    if (dsCampos.Tables[12].Select(sQueryWhere).Length != 0)
                        CrearInsertBinaria(dsCampos.Tables[4], dsCampos.Tables[12], ref Trans, oConnTemporal, oLog);
                    else
                        CrearInsert(dsCampos.Tables[4], dsCampos.Tables[12], ref Trans, oConnTemporal, oLog);

                    oLog.GuardaLog("dat_albaran_cabecera FINALIZADO");

                    //                 
                    dsCampos.Tables[13].TableName = "dat_albaran_linea";
                    oLog.GuardaLog(Convert.ToString(dsCampos.Tables[5].Rows.Count) + " registros");

                    if (dsCampos.Tables[13].Select(sQueryWhere).Length != 0)
                        CrearInsertBinaria(dsCampos.Tables[5], dsCampos.Tables[13], ref Trans, oConnTemporal, oLog);
                    else
                        CrearInsert(dsCampos.Tables[5], dsCampos.Tables[13], ref Trans, oConnTemporal, oLog);

                    oLog.GuardaLog("dat_albaran_linea FINALIZADO");

                    //                  
                    dsCampos.Tables[14].TableName = "dat_factura_cabecera";
                    oLog.GuardaLog(Convert.ToString(dsCampos.Tables[6].Rows.Count) + " registros");

                    if (dsCampos.Tables[14].Select(sQueryWhere).Length != 0)
                        CrearInsertBinaria(dsCampos.Tables[6], dsCampos.Tables[14], ref Trans, oConnTemporal, oLog);
                    else
                        CrearInsert(dsCampos.Tables[6], dsCampos.Tables[14], ref Trans, oConnTemporal, oLog);

                    oLog.GuardaLog("dat_factura_cabecera FINALIZADO");

                    //                
                    dsCampos.Tables[15].TableName = "dat_factura_linea";
                    oLog.GuardaLog(Convert.ToString(dsCampos.Tables[7].Rows.Count) + " registros");

                    if (dsCampos.Tables[15].Select(sQueryWhere).Length != 0)
                        CrearInsertBinaria(dsCampos.Tables[7], dsCampos.Tables[15], ref Trans, oConnTemporal, oLog);
                    else
                        CrearInsert(dsCampos.Tables[7], dsCampos.Tables[15], ref Trans, oConnTemporal, oLog);
                    oLog.GuardaLog("dat_factura_linea FINALIZADO");

                    //Comprobamos que hayan registros de tickets para generar bien la cabecera(TRAZA y demás)
                    bRegistros = false;
                    int i;
                    // Only tables 0-5 are checked: ticket headers, lines and payments, drawer
                    // operations, and delivery note headers and lines. Invoice rows alone leave
                    // bRegistros false.
                    for (i = 0; i < 6; i++)
                    {
                        if (dsCampos.Tables[i].Rows.Count > 0)
                        {
                            bRegistros = true;
                            break;
                        }
                    }

                    //COMITEAMOS LA TRANSACCION.
                    Trans.Commit();
                    oLog.GuardaLog("Transaccion comiteada");
                    // Cleared right after the commit, so a later error does not roll back a
                    // committed transaction.
                    Trans = null;

                    // A partir de aki , modificamos los registros leidos a 0 en la BBDD de la posBalanza

                    string[] sWhererVentas = new string[4];
                    // Builds one WHERE tail per header kind from the rows just copied: [0]
                    // tickets, [1] drawer operations, [2] delivery notes, [3] invoices. At level 1
                    // every key also carries IdBalanzaMaestra. At a deeper level, tickets 5/1 and
                    // 6/1 give " AND ( (IdTicket = 5 AND  TipoVenta = 1)  OR ( IdTicket = 6 AND
                    // TipoVenta = 1) )".
                    for (i = 0; i < dsCampos.Tables[0].Rows.Count; i++)
                    {
                        // Level is 1 for a node directly under the root, the same case as the
                        // two-id key above.
                        if (((TreeNode)oNodo).Level == 1)
                        {
                            if (i == 0)
                                sWhererVentas[0] = " AND ( (IdTicket = " + Convert.ToString(dsCampos.Tables[0].Rows[i]["IdTicket"]) +
                                " AND  TipoVenta = " + Convert.ToString(dsCampos.Tables[0].Rows[i]["TipoVenta"]) + " AND IdBalanzaMaestra=" +
                                Convert.ToString(dsCampos.Tables[0].Rows[i]["IdBalanzaMaestra"]) + ")";
                            else
                                sWhererVentas[0] += (" OR ( IdTicket = " + Convert.ToString(dsCampos.Tables[0].Rows[i]["IdTicket"]) +
                                " AND  TipoVenta = " + Convert.ToString(dsCampos.Tables[0].Rows[i]["TipoVenta"]) + " AND IdBalanzaMaestra=" +
                                Convert.ToString(dsCampos.Tables[0].Rows[i]["IdBalanzaMaestra"]) + ")");

                            // The outer parenthesis opened by the first row is closed only after
                            // the last row; with no rows the entry stays null.
                            if (i + 1 == dsCampos.Tables[0].Rows.Count)
                                sWhererVentas[0] = sWhererVentas[0] + ")";
                        }
                        else
                        {
                            if (i == 0)
                                sWhererVentas[0] = " AND ( (IdTicket = " + Convert.ToString(dsCampos.Tables[0].Rows[i]["IdTicket"]) +
                                " AND  TipoVenta = " + Convert.ToString(dsCampos.Tables[0].Rows[i]["TipoVenta"]) + ") ";
                            else
                                sWhererVentas[0] += (" OR ( IdTicket = " + Convert.ToString(dsCampos.Tables[0].Rows[i]["IdTicket"]) +
                                " AND  TipoVenta = " + Convert.ToString(dsCampos.Tables[0].Rows[i]["TipoVenta"]) + ") ");

                            if (i + 1 == dsCampos.Tables[0].Rows.Count)
                                sWhererVentas[0] = sWhererVentas[0] + ")";

                        }

                    }
                    for (i = 0; i < dsCampos.Tables[3].Rows.Count; i++)
                    {
                        if (((TreeNode)oNodo).Level == 1)
                        {
                            if (i == 0)
                                sWhererVentas[1] = " AND (( IdOperacion = " +
                                Convert.ToString(dsCampos.Tables[3].Rows[i]["IdOperacion"]) +
                                " AND IdBalanzaMaestra=" +
                                Convert.ToString(dsCampos.Tables[3].Rows[i]["IdBalanzaMaestra"]) + ")";
                            else
                                sWhererVentas[1] += " OR (IdOperacion = " +
                                Convert.ToString(dsCampos.Tables[3].Rows[i]["IdOperacion"]) +
                                " AND IdBalanzaMaestra=" +
                                Convert.ToString(dsCampos.Tables[3].Rows[i]["IdBalanzaMaestra"]) + ")";


                            if (i + 1 == dsCampos.Tables[3].Rows.Count)
                                sWhererVentas[1] = sWhererVentas[1] + ")";

                        }
                        else
                        {
                            // Deeper nodes filter by IdOperacion alone; ids 3 and 4 give " AND (
                            // IdOperacion = 3 OR IdOperacion = 4)".
                            if (i == 0)
                                sWhererVentas[1] += " AND ( IdOperacion = " +
                                Convert.ToString(dsCampos.Tables[3].Rows[i]["IdOperacion"]);
                            else
                                sWhererVentas[1] += " OR IdOperacion = " +
                                Convert.ToString(dsCampos.Tables[3].Rows[i]["IdOperacion"]);
                            if (i + 1 == dsCampos.Tables[3].Rows.Count)
                                sWhererVentas[1] = sWhererVentas[1] + ")";

                        }


                    }
                    for (i = 0; i < dsCampos.Tables[4].Rows.Count; i++)
                    {
                        if (((TreeNode)oNodo).Level == 1)
                        {
                            // Using += on a null entry yields just the right-hand text, so for the
                            // first row this behaves like a plain assignment.
                            if (i == 0)
                                sWhererVentas[2] += " AND (( IdAlbaran = " +
                                Convert.ToString(dsCampos.Tables[4].Rows[i]["IdAlbaran"]) +
                                " AND IdBalanzaMaestra=" +
                                Convert.ToString(dsCampos.Tables[4].Rows[i]["IdBalanzaMaestra"]) + ")";
                            else
                                sWhererVentas[2] += " OR (IdAlbaran = " +
                                Convert.ToString(dsCampos.Tables[4].Rows[i]["IdAlbaran"]) +
                                " AND IdBalanzaMaestra=" +
                                Convert.ToString(dsCampos.Tables[4].Rows[i]["IdBalanzaMaestra"]) + ")";

                            if (i + 1 == dsCampos.Tables[4].Rows.Count)
                                sWhererVentas[2] = sWhererVentas[2] + ")";

                        }
                        else
                        {
                            if (i == 0)
                                sWhererVentas[2] += " AND ( IdAlbaran = " +
                                Convert.ToString(dsCampos.Tables[4].Rows[i]["IdAlbaran"]);
                            else
                                sWhererVentas[2] += " OR IdAlbaran = " +
                                Convert.ToString(dsCampos.Tables[4].Rows[i]["IdAlbaran"]);

                            if (i + 1 == dsCampos.Tables[4].Rows.Count)
                                sWhererVentas[2] = sWhererVentas[2] + ")";

                        }

                    }
                    for (i = 0; i < dsCampos.Tables[6].Rows.Count; i++)
                    {
                        if (((TreeNode)oNodo).Level == 1)
                        {
                            if (i == 0)
                                sWhererVentas[3] += " AND (( IdFactura = " +
                                Convert.ToString(dsCampos.Tables[6].Rows[i]["IdFactura"]) +
                                " AND IdBalanzaMaestra=" +
                                Convert.ToString(dsCampos.Tables[6].Rows[i]["IdBalanzaMaestra"]) + ")";
                            else
                                sWhererVentas[3] += " OR (IdFactura = " +
                                Convert.ToString(dsCampos.Tables[6].Rows[i]["IdFactura"]) +
                                " AND IdBalanzaMaestra=" +
                                Convert.ToString(dsCampos.Tables[6].Rows[i]["IdBalanzaMaestra"]) + ")";

                            if (i + 1 == dsCampos.Tables[6].Rows.Count)

                                sWhererVentas[3] = sWhererVentas[3] + ")";

                        }
                        else
                        {
                            if (i == 0)
                                sWhererVentas[3] += " AND ( IdFactura = " +
                                Convert.ToString(dsCampos.Tables[6].Rows[i]["IdFactura"]);
                            else
                                sWhererVentas[3] += " OR IdFactura = " +
                                Convert.ToString(dsCampos.Tables[6].Rows[i]["IdFactura"]);

                            if (i + 1 == dsCampos.Tables[6].Rows.Count)
                                sWhererVentas[3] = sWhererVentas[3] + ")";

                        }

                    }

                    // Splitting on ';' gives one update per table, in data-table order. Entries
                    // 0-2 get the ticket filter, 3 the drawer filter, 4-5 the delivery note filter
                    // and 6-7 the invoice filter.
                    string[] sUpdateVentas = sbCamposFin.ToString().Split(';');
                    for (i = 0; i < 3; i++)
                    {
                        sUpdateVentas[i] = sUpdateVentas[i] + sWhererVentas[0];
                    }
                    sUpdateVentas[3] = sUpdateVentas[3] + sWhererVentas[1];
                    for (i = 4; i < 6; i++)
                    {
                        sUpdateVentas[i] = sUpdateVentas[i] + sWhererVentas[2];
                    }
                    for (i = 6; i < 8; i++)
                    {
                        sUpdateVentas[i] = sUpdateVentas[i] + sWhererVentas[3];
                    }

                    StringBuilder sQueryUpdate = new StringBuilder();

                    // An entry is sent only when the data table at the same index has rows. A
                    // table with nothing new therefore gets no update, and ticket lines are marked
                    // only when lines were read.
                    for (i = 0; i < sUpdateVentas.Length; i++)
                    {
                        if (dsCampos.Tables[i].Rows.Count > 0)
                        {
                            // Each statement is terminated with ';' so all of them run as one
                            // batch on the scale.
                            sQueryUpdate.Append(sUpdateVentas[i] + ";");
                        }
                    }
                    // Marking on the scale happens only after the central commit, so rows are
                    // never flagged there before they are stored centrally. If this step throws,
                    // bRecogidaCorrecto stays false and the scale is queued again.
                    AccesoDatosGenerico.EjecutaNonQuery(oConn, sQueryUpdate.ToString());

                    oLog.GuardaLog("Modificados a 0");
                    bRecogidaCorrecto = true;

                    // Raised with 1 only when ticket-side rows were collected in this attempt.
                    if (bRegistros)
                        NewTicketBalPC(1, new EventArgs());

                    //Ahora lanzamos la emulación del fin de dia a la balanza CS1K y esperamos a obtener la respuesta.
                    //Aqui tenemos realizada la recogida de las ventas.


                    int intIdEmpresa = 1;
                    int intIdTienda = int.MinValue;
                    int intIdBalanzaMaestra = int.MinValue;
                    // int.TryParse writes 0 to its out argument when parsing fails, so the
                    // starting values above are always replaced. The ids come from the
                    // grandparent, parent and node tags; a node directly under the root is the
                    // store itself, with the company in its parent and -1 as the scale.
                    int.TryParse(((DataRow)(((TreeNode)oNodo).Parent.Parent ?? ((TreeNode)oNodo).Parent).Tag)[0].ToString(), out intIdEmpresa);
                    int.TryParse(((DataRow)(((TreeNode)oNodo).Parent.Parent != null ? ((TreeNode)oNodo).Parent : (TreeNode)oNodo).Tag)[0].ToString(), out intIdTienda);
                    if (((TreeNode)oNodo).Parent.Parent != null)
                        int.TryParse(((DataRow)((TreeNode)oNodo).Tag)[0].ToString(), out intIdBalanzaMaestra);
                    else
                        intIdBalanzaMaestra = -1;

                    //Nos conectamos a la base de datos y obtenemos los datos necesarios para recoger la venta.
                    //Obtenemos el idfindedia.
                    //------------------------
                    int idFinDeDia = GetIdFinDeDia(oConnTemporal, intIdEmpresa, intIdTienda, intIdBalanzaMaestra);
                    // The day-close number is the highest one stored for this company, store and
                    // scale plus one. The row is flagged correct and modified, not exported, and
                    // is written on the central connection outside the committed copy transaction.
                    string sSql = "insert into dat_fin_de_dia (IdEmpresa, IdTienda, IdBalanzaMaestra, IdFinDeDia, " +
                        "Correcto, Modificado, Operacion, Usuario, Fecha, TimeStamp, Exportado) VALUES (" +
                        intIdEmpresa.ToString() + ", " + intIdTienda.ToString() + ", " + intIdBalanzaMaestra.ToString() + ", " +
                        idFinDeDia.ToString() + ",1 ,1 ,'A' ,'rgi' , CURRENT_TIMESTAMP(), CURRENT_TIMESTAMP(),0);";

                    AccesoDatosGenerico.EjecutaNonQuery(oConnTemporal, sSql);

                    //Bloqueamos para controlar que solo se seteee una vez la variable estatica de FIN DE DIA
                    mutexFinDia.WaitOne();
                    // WaitOne waits until the mutex is free. The flag is set right away, so a throw in the
                    // order calls still leads to a release in the finally block.
                    mutexLocked = true;

                    //Enviamos orden de FIN DE DIA a la balanza a traves del ComunicacionDriversCS1000
                    string sKeyOrder = intIdEmpresa.ToString() + "-" + intIdTienda.ToString() + "-" + intIdBalanzaMaestra.ToString();
                    // The order key is company-store-scale without the operation number, unlike
                    // sKey.
                    ComunicacionesCS1000.Ordenes.FinDia(sKeyOrder);

                    // Creates a BORRAR_VENTAS_FINDIA order for the same key, with the scale
                    // connection passed along.
                    ComunicacionesCS1000.Ordenes.CrearOrden(ComunicacionesCS1000.Ordenes.TIPO_ORDENES.BORRAR_VENTAS_FINDIA,
                            "MASTER", sKeyOrder, "400",oConn);

                    // Released before the result lists are touched; clearing mutexLocked stops the
                    // finally block from releasing it a second time.
                    mutexFinDia.ReleaseMutex();
                    mutexLocked = false;

                    // The result lists are shared by all scale threads, so each add takes a
                    // Monitor lock on the list itself and exits in a finally.
                    Monitor.Enter(oResultadosFinDia.ListaBalanzasCorrectos);
                    try
                    {
                        oResultadosFinDia.ListaBalanzasCorrectos.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                    }
                    finally
                    {
                        Monitor.Exit(oResultadosFinDia.ListaBalanzasCorrectos);
                    }

                }
                else
                {
                    //FALLO PROBAR OTRO
                    oLog.GuardaLog("No se ha podido obtener conexion con " + ((TreeNode)oNodo).Text + " ("
                        + sIdBalanza + ")");
                }
            
            }
            catch (CancelarException eCancelar)
            {
                //Se ha cancelado el fin de dia.
                bCancelada = true;

                // Rolls back only if the cancellation arrived while the copy transaction was open;
                // after the commit Trans is null.
                if (Trans != null)
                    Trans.Rollback();

                Monitor.Enter(oResultadosFinDia.ListaBalanzasCanceladas);
                try
                {
                    oResultadosFinDia.ListaBalanzasCanceladas.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                }
                finally
                {
                    Monitor.Exit(oResultadosFinDia.ListaBalanzasCanceladas);
                }

                oLog.GuardaLog("CANCELADA la recogida de las ventas de " + ((TreeNode)oNodo).Text + " ("
                    + sIdBalanza + ")");

                oLog.GuardaLog(eCancelar.Message);
                }
            catch (AbrirConexionException eAbrirConnection)
            {
                // The failure counts as final only once the attempt count reaches
                // REINTENTOS_FIN_DIA and continuous collection is off; such a scale goes to both
                // the error and the unreachable lists. With attempts left, it is listed as
                // cancelled only when the stop flag is set; otherwise nothing is listed and the
                // finally block queues it again.
                if (oHashEstados[sKey] != null &&
                    Convert.ToInt32(oHashEstados[sKey]) >= REINTENTOS_FIN_DIA
                    && !this.bRecogidaVentasContinua)
                {
                    Monitor.Enter(oResultadosFinDia.ListaBalanzasErrones);
                    try
                    {
                        oResultadosFinDia.ListaBalanzasErrones.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                    }
                    finally
                    {
                        Monitor.Exit(oResultadosFinDia.ListaBalanzasErrones);
                    }

                    Monitor.Enter(oResultadosFinDia.ListaBalanzasSinConexion);
                    try
                    {
                        oResultadosFinDia.ListaBalanzasSinConexion.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                    }
                    finally
                    {
                        Monitor.Exit(oResultadosFinDia.ListaBalanzasSinConexion);
                    }
                }
                else if (bPararRecogidaVentas)
                {
                    Monitor.Enter(oResultadosFinDia.ListaBalanzasCanceladas);
                    try
                    {
                        oResultadosFinDia.ListaBalanzasCanceladas.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                    }
                    finally
                    {
                        Monitor.Exit(oResultadosFinDia.ListaBalanzasCanceladas);
                    }
                    bCancelada = true;

                }
    
                // Rollback comes after the lists are updated and discards the rows copied in this
                // attempt.
                if (Trans != null)
                    Trans.Rollback();

                oLog.GuardaLog("Error recogiendo las ventas de " + ((TreeNode)oNodo).Text + " ("
                    + sIdBalanza + ")");

                oLog.GuardaLog("Error Function: RecogerVentasBalanzaPC --> " + eAbrirConnection.Message, eAbrirConnection.StackTrace);

                oLog.GuardaLog("Se ha finalizado de recoger las ventas de " + ((TreeNode)oNodo).Text + " ("
                    + sIdBalanza + ")");

            }
            catch (Exception ex)
            {
                // Same rule as the connection case, but a final failure goes only to the error
                // list. This branch also handles failures after the rows were marked, such as
                // writing the day-close row or issuing the orders; such a scale is finished and
                // goes to the error list too.
                if (bRecogidaCorrecto || oHashEstados[sKey] != null &&
                    Convert.ToInt32(oHashEstados[sKey]) >= REINTENTOS_FIN_DIA &&
                    !this.bRecogidaVentasContinua)
                {
                    Monitor.Enter(oResultadosFinDia.ListaBalanzasErrones);
                    try
                    {
                        oResultadosFinDia.ListaBalanzasErrones.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                    }
                    finally
                    {
                        Monitor.Exit(oResultadosFinDia.ListaBalanzasErrones);
                    }
                }
                else if (bPararRecogidaVentas)
                {
                    Monitor.Enter(oResultadosFinDia.ListaBalanzasCanceladas);
                    try
                    {
                        oResultadosFinDia.ListaBalanzasCanceladas.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                    }
                    finally
                    {
                        Monitor.Exit(oResultadosFinDia.ListaBalanzasCanceladas);
                    }
                    bCancelada = true;
                }
  

                if (Trans != null)
                    Trans.Rollback();

                oLog.GuardaLog("Error recogiendo las ventas de " + ((TreeNode)oNodo).Text + " ("
                    + sIdBalanza + ")");

                oLog.GuardaLog("Error Function: RecogerVentasBalanzaPC --> " + ex.Message, ex.StackTrace);

                oLog.GuardaLog("Se ha finalizado de recoger las ventas de " + ((TreeNode)oNodo).Text + " ("
                    + sIdBalanza + ")");

            }
            finally
            {

                // Runs on every path, so the control file never outlives the attempt.
                FuncionesCom.DatosComunes.eliminarFicheroControl(pathRecogidaVen);

                // The scale connection is only closed. The central one is closed and disposed, and
                // only when it is not already closed.
                if (oConn != null && oConn.State != ConnectionState.Closed)
                {
                    oConn.Close();
                }
                //Si el conn que se ha creado a parte (donde se guardarán los registros recogidos) esta abierto lo cerramos.
                if (oConnTemporal != null && oConnTemporal.State != ConnectionState.Closed)
                {
                    oConnTemporal.Close();
                    oConnTemporal.Dispose();
                }

                oLog.CerrarLog();

                // Still set only if an order call threw while the mutex was held.
                if (mutexLocked)
                {
                    mutexFinDia.ReleaseMutex();
                }


                //Incrementamos el numero de hilos que ya han finalizado.
                if (bRecogidaCorrecto || bCancelada || (oHashEstados[sKey] != null && Convert.ToInt32(oHashEstados[sKey]) >= REINTENTOS_FIN_DIA))
                {
                    // An attempt is finished when it succeeded, was cancelled or used up its
                    // attempts; the thread slot is freed on every path.
                    Interlocked.Increment(ref iNumHilosLibresFinDia);

                    // In continuous mode a finished scale that was not cancelled goes back into
                    // ListaBalanzasANotificar instead of counting as finished, so the next pass
                    // collects it again.
                    if (!bCancelada && oHashEstados[sKey] != null && this.bRecogidaVentasContinua)
                    {
                        //Si el hilo ha finalizado de recoger las ventas de manera correcta y seguimos cargando balanzas cada vez
                        //que se lanza este método, se comprueba que la balanza que se envia a ANotificar no se encuentre ya en la lista.
                        Monitor.Enter(oResultadosFinDia.ListaBalanzasANotificar);
                        try
                        {
                            // ConvertirTreeNodeABalanza is called once for the check and again for
                            // the add; whether Contains finds a match depends on how those entries
                            // compare.
                            if (!this.oResultadosFinDia.ListaBalanzasANotificar.Contains(ConvertirTreeNodeABalanza((TreeNode)oNodo)))
                            {
                                oResultadosFinDia.ListaBalanzasANotificar.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                            }
                        }
                        finally
                        {
                            Monitor.Exit(oResultadosFinDia.ListaBalanzasANotificar);
                        }

                    }
                    else
                    {
                        //Incrementamos el numero de hilos que ya han finalizado.
                        Interlocked.Increment(ref iNumBalanzasFinalizadasFinDia);
                    }

                }//Si el hilo ha finalizado de recoger las ventas con un error, lo añadimos para reintentar la recogida.
                else
                {
                    // A failure with attempts left frees the slot and queues the scale in
                    // ListaBalanzasANotificar. The oHashEstados counter is kept, so the next
                    // attempt continues the count.
                    Interlocked.Increment(ref iNumHilosLibresFinDia);


                    Monitor.Enter(oResultadosFinDia.ListaBalanzasANotificar);
                    try
                    {
                        if (!oResultadosFinDia.ListaBalanzasANotificar.Contains(ConvertirTreeNodeABalanza((TreeNode)oNodo)))
                        {
                            oResultadosFinDia.ListaBalanzasANotificar.Add(ConvertirTreeNodeABalanza((TreeNode)oNodo));
                        }

                    }
                    finally
                    {
                        Monitor.Exit(oResultadosFinDia.ListaBalanzasANotificar);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the next day-close number for one company, store and scale: MAX(IdFinDeDia) plus
        /// one, or 1 when none is stored yet.
        /// </summary>
        private int GetIdFinDeDia(IDbConnection connection, int IdEmpresa, int IdTienda, int IdBalanzaMaestra)
        {

            StringBuilder sSql = new StringBuilder();
            int idFinDeDia = 1;
            sSql.Append("SELECT MAX(IdFinDeDia) FROM dat_fin_de_dia ");
            sSql.Append(" WHERE IdEmpresa=" + IdEmpresa + " AND IdTienda=" + IdTienda);
            sSql.Append(" AND IdBalanzaMaestra=" + IdBalanzaMaestra);
            object oResult = AccesoDatosGenerico.EjecutaScalar(connection, sSql.ToString());

            // With no matching rows MAX returns NULL, and Convert.ToString turns that (or a null
            // result) into an empty string, so idFinDeDia keeps its default 1. An existing maximum
            // of 3 gives 4.
            if (!string.IsNullOrEmpty(Convert.ToString(oResult)))
            {
                idFinDeDia = Convert.ToInt32(oResult) + 1;
            }

            return idFinDeDia;
        }
    }
}

/*
 * Copies DataTable rows into a MySQL database using parameterised multi-row upserts, tracks scale
 * outcomes during sales collection, syncs changed traceability records between two connections,
 * and drives the start-of-day run across many scales. The insert builders read a column
 * description table with one row per column (COLUMN_NAME, COLUMN_KEY, DATA_TYPE) and turn each
 * data row into placeholders named ?valorN. NuevoParametro collects the values for those
 * placeholders and AgregarParametros binds them in the same order. The start-of-day dispatcher and
 * the sniffer handlers share result lists, counters of free thread slots and counters of finished
 * scales, which worker threads and events update while the dispatcher polls them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FuncionesCom;
using MySql.Data.MySqlClient;
using System.Data;
using ComunicacionesBalPC.ComunicacionesL;
using ComunicacionesBalPC.ComunicacionesCS1000;
using System.Collections;
using System.Windows.Forms.VisualStyles;

namespace ComunicacionesBalPC
{
    public partial class Comunicador
    {
        #region Funciones generales

        /// <summary>
        /// Upserts every row of dtDatos into the table named by dtEstructura.TableName, several
        /// rows per statement. Columns are taken in dtEstructura row order, both for the column
        /// list and for each VALUES tuple, so the two stay aligned. All commands are attached to
        /// oTransaccion, and nothing here opens, commits or rolls back, so the caller owns the
        /// connection and the transaction. An empty dtDatos sends no command at all.
        /// </summary>
        private void CrearInsert(DataTable dtDatos, DataTable dtEstructura, ref IDbTransaction oTransaccion, IDbConnection oConexionDestino, LogApp oLogThread)
        {
            Boolean blEsPrimero = true;
            Boolean blEsPrimeroRegistro = true;
            StringBuilder strInsert = new StringBuilder();
            String strComienzoInsert = string.Empty;
            String strFinInsert = string.Empty;
            if (dtDatos.Rows.Count > 0)
            {

                // The statement head is kept twice: strComienzoInsert as a reusable prefix for
                // later batches, and strInsert as the buffer of the first batch.
                strComienzoInsert = "INSERT INTO " + dtEstructura.TableName + " (";
                strInsert.Append("INSERT INTO " + dtEstructura.TableName + " (");

                foreach (DataRow foila in dtEstructura.Rows)
                {
                    if (!blEsPrimero)
                    {
                        strComienzoInsert += ", ";
                        strInsert.Append(", ");
                    }
                    else
                    {
                        blEsPrimero = false;
                    }

                    strComienzoInsert += foila["COLUMN_NAME"].ToString();
                    strInsert.Append(foila["COLUMN_NAME"].ToString());
                }
                strComienzoInsert += ") VALUES ";
                strInsert.Append(") VALUES ");

                // Builds the update clause from the non-primary-key columns only, so an existing
                // row keeps its key and takes the new values. For columns Id (PRI), Nombre and
                // Precio this gives " ON DUPLICATE KEY UPDATE Nombre=VALUES(Nombre),
                // Precio=VALUES(Precio)".
                strFinInsert = " ON DUPLICATE KEY UPDATE ";
                blEsPrimero = true;
                foreach (DataRow foila in dtEstructura.Rows)
                {
                    if (Convert.ToString(foila["COLUMN_KEY"]) != "PRI")
                    {
                        if (!blEsPrimero)
                        {
                            strFinInsert += ", ";
                        }
                        else
                        {
                            blEsPrimero = false;
                        }

                        strFinInsert += foila["COLUMN_NAME"].ToString() + "=VALUES(" + foila["COLUMN_NAME"].ToString() + ")";
                    }
                }

                // The counter starts at 1 and the flush check runs before the current row is
                // appended. With 1200 rows, the first flush happens at row 500 and sends 499 rows.
                // The second flush, at row 1000, sends rows 500 to 999, and the final statement
                // sends the last 201 rows.
                Int32 iContadorGlobal = 1;
                List<Object> lstValores = new List<Object>();
                foreach (DataRow foikla in dtDatos.Rows)
                {
                    // Flushing clears the statement text and the parameter list together, so the
                    // ?valorN numbering restarts at 0 in every batch and always matches the bound
                    // parameters.
                    if (iContadorGlobal % 500 == 0)
                    {
                        //se ha superado las 500 filas paramos e insertamos
                        strInsert.Append(strFinInsert + ";");
                        IDbCommand cmdComando = AccesoDatosGenerico.CreateCommand(oConexionDestino, strInsert.ToString());
                        AgregarParametros(cmdComando, lstValores);
                        cmdComando.Transaction = oTransaccion;
                        cmdComando.ExecuteNonQuery();

                        strInsert = new StringBuilder();
                        strInsert.Append(strComienzoInsert);
                        lstValores = new List<Object>();
                        blEsPrimeroRegistro = true;
                    }

                    // The first tuple of each batch must not be preceded by a comma.
                    // blEsPrimeroRegistro is set back to true after each flush for this reason.
                    if (blEsPrimeroRegistro)
                    {
                        strInsert.Append("(");
                        blEsPrimeroRegistro = false;
                    }
                    else
                    {
                        strInsert.Append(", (");
                    }
                    
                    blEsPrimero = true;
                    foreach (DataRow foila in dtEstructura.Rows)
                    {
                        if (!blEsPrimero)
                        {
                            strInsert.Append(", ");
                        }
                        else
                        {
                            blEsPrimero = false;
                        }
                        
                        // A cell whose text form is empty, which covers DBNull and empty strings,
                        // is written as the SQL literal null whatever the column type. This check
                        // also keeps empty text out of Convert.ToDateTime below.
                        if (foikla[foila["COLUMN_NAME"].ToString()].ToString() == String.Empty)
                        {
                            strInsert.Append("null");
                        }
                        else if (foila["DATA_TYPE"].ToString() == "char" || foila["DATA_TYPE"].ToString() == "varchar" || foila["DATA_TYPE"].ToString() == "tinytext" || foila["DATA_TYPE"].ToString() == "text" || foila["DATA_TYPE"].ToString() == "mediumtext" || foila["DATA_TYPE"].ToString() == "longtext")
                        {
                            // Text columns are bound as strings, so quotes or commas inside the
                            // data never reach the SQL text.
                            strInsert.Append(NuevoParametro(lstValores, foikla[foila["COLUMN_NAME"].ToString()].ToString()));
                        }
                        else if (foila["DATA_TYPE"].ToString() == "datetime" || foila["DATA_TYPE"].ToString() == "timestamp" || foila["DATA_TYPE"].ToString() == "date" || foila["DATA_TYPE"].ToString() == "time")
                        {

                            // Date and time values go through their string form and are parsed
                            // back with Convert.ToDateTime, which uses the current culture, before
                            // being bound as DateTime.
                            DateTime dtFecha = Convert.ToDateTime(foikla[foila["COLUMN_NAME"].ToString()].ToString());
                            strInsert.Append(NuevoParametro(lstValores, dtFecha));
                        }
                        else if (foila["DATA_TYPE"].ToString() == "longblob" || foila["DATA_TYPE"].ToString() == "tinyblob" || foila["DATA_TYPE"].ToString() == "blob" || foila["DATA_TYPE"].ToString() == "mediumblob")
                        {
                            // Binary columns are always sent as NULL here. Rows carrying blobs go
                            // through CrearInsertBinaria instead.
                            strInsert.Append("NULL");
                        }
                        else
                        {
                            // Any other type, such as numeric columns, is bound as the raw cell
                            // value. Only string cells have their decimal commas turned into dots,
                            // so "12,5" becomes "12.5".
                            Object oValor = foikla[foila["COLUMN_NAME"].ToString()];
                            if (oValor is String)
                            {
                                oValor = ((String)oValor).Replace(",", ".");
                            }
                            strInsert.Append(NuevoParametro(lstValores, oValor));
                        }
                    }
                    strInsert.Append(") ");
                    iContadorGlobal++;
                }

                // Sends whatever remains after the last flush. Because dtDatos is known to be
                // non-empty, this batch always holds at least one tuple.
                strInsert.Append(strFinInsert + ";");
                IDbCommand cmdComand = AccesoDatosGenerico.CreateCommand(oConexionDestino, strInsert.ToString());
                AgregarParametros(cmdComand, lstValores);
                cmdComand.Transaction = oTransaccion;
                cmdComand.ExecuteNonQuery();                   
            }
        }

        /// <summary>
        /// Upserts each row of dtDatos with its own statement, so blob columns can be bound as real
        /// binary parameters. The column list and the update clause are built the same way as in
        /// CrearInsert. Each statement carries only one row's parameters and binaries, since the
        /// Hashtable, the value list and the builder are created fresh for every row.
        /// </summary>
        private void CrearInsertBinaria(DataTable dtDatos, DataTable dtEstructura, ref IDbTransaction oTransaccion, IDbConnection oConexionDestino, LogApp oLogThread)
        {
            Boolean blEsPrimero = true;
            string strComienzoInsert = string.Empty;
            string strFinInsert = string.Empty;
            if (dtDatos.Rows.Count > 0)
            {
                
                strComienzoInsert = "INSERT INTO " + dtEstructura.TableName + " (";
                foreach (DataRow foila in dtEstructura.Rows)
                {
                    if (!blEsPrimero)
                    {
                        strComienzoInsert += ", ";
                    }
                    else
                    {
                        blEsPrimero = false;
                    }

                    strComienzoInsert += foila["COLUMN_NAME"].ToString();
                }
                strComienzoInsert += ") VALUES ";

                strFinInsert = " ON DUPLICATE KEY UPDATE ";
                blEsPrimero = true;
                foreach (DataRow foila in dtEstructura.Rows)
                {
                    if (Convert.ToString(foila["COLUMN_KEY"]) != "PRI")
                    {
                        if (!blEsPrimero)
                        {
                            strFinInsert += ", ";
                        }
                        else
                        {
                            blEsPrimero = false;
                        }

                        strFinInsert += foila["COLUMN_NAME"].ToString() + "=VALUES(" + foila["COLUMN_NAME"].ToString() + ")";
                    }
                }

                // One command per row, all sharing oTransaccion, so a failure in any row throws
                // out of the loop. The rows already sent remain part of the caller's transaction.
                foreach (DataRow foila in dtDatos.Rows)
                {
                    Hashtable hasBinario = new Hashtable();
                    List<Object> lstValores = new List<Object>();
                    StringBuilder strInsert = new StringBuilder();
                    strInsert.Append(strComienzoInsert + "(");
                    blEsPrimero = true;
                    foreach (DataRow foila2 in dtEstructura.Rows)
                    {
                        if (!blEsPrimero)
                        {
                            strInsert.Append(", ");
                        }
                        else
                        {
                            blEsPrimero = false;
                        }

                        // Empty cells become null before the type checks, so the byte[] cast in
                        // the blob branch only runs on non-empty values.
                        if (foila[foila2["COLUMN_NAME"].ToString()].ToString() == String.Empty)
                        {
                            strInsert.Append("null");
                        }
                        else if (foila2["DATA_TYPE"].ToString() == "char" || foila2["DATA_TYPE"].ToString() == "varchar" || foila2["DATA_TYPE"].ToString() == "tinytext" || foila2["DATA_TYPE"].ToString() == "text" || foila2["DATA_TYPE"].ToString() == "mediumtext" || foila2["DATA_TYPE"].ToString() == "longtext")
                        {
                            strInsert.Append(NuevoParametro(lstValores, foila[foila2["COLUMN_NAME"].ToString()].ToString()));
                        } 
                        else if (foila2["DATA_TYPE"].ToString() == "datetime" || foila2["DATA_TYPE"].ToString() == "timestamp" || foila2["DATA_TYPE"].ToString() == "date" || foila2["DATA_TYPE"].ToString() == "time")
                        {
                            DateTime dtFecha = Convert.ToDateTime(foila[foila2["COLUMN_NAME"].ToString()].ToString());
                            strInsert.Append(NuevoParametro(lstValores, dtFecha));
                        }
                        else if (foila2["DATA_TYPE"].ToString() == "longblob" || foila2["DATA_TYPE"].ToString() == "tinyblob" || foila2["DATA_TYPE"].ToString() == "blob" || foila2["DATA_TYPE"].ToString() == "mediumblob")
                        {
                            // Blob placeholders are named after the column, as in ?Foto, instead
                            // of ?valorN. Their bytes are stored as Base64 in hasBinario and
                            // decoded back into a LongBlob parameter once the statement text is
                            // complete.
                            String strBinary = Convert.ToBase64String((byte[])foila[foila2["COLUMN_NAME"].ToString()]);
                            strInsert.Append("?" + Convert.ToString(foila2["COLUMN_NAME"]));
                            hasBinario.Add(Convert.ToString(foila2["COLUMN_NAME"]), strBinary);
                        }


                        else
                        {
                            Object oValor = foila[foila2["COLUMN_NAME"].ToString()];
                            if (oValor is String)
                            {
                                oValor = ((String)oValor).Replace(",", ".");
                            }
                            strInsert.Append(NuevoParametro(lstValores, oValor));
                        }
                    }
                    strInsert.Append(") ");
                    strInsert.Append(strFinInsert + ";");
                    IDbCommand cmdComand = AccesoDatosGenerico.CreateCommand(oConexionDestino, strInsert.ToString());
                    AgregarParametros(cmdComand, lstValores);
                    // Adds one LongBlob parameter for each blob column that had data, after the
                    // ?valorN parameters. Binding is by name, so the order of the Hashtable does
                    // not matter.
                    IEnumerator iteradorHash = hasBinario.Keys.GetEnumerator();
                    while (iteradorHash.MoveNext())
                    {
                        String strKeyActual = Convert.ToString(iteradorHash.Current);
                        MySqlParameter parImagen = new MySqlParameter(strKeyActual, MySqlDbType.LongBlob);
                        byte[] binario2 = Convert.FromBase64String(Convert.ToString(hasBinario[strKeyActual]));
                        parImagen.Value = binario2;
                        cmdComand.Parameters.Add(parImagen);
                    }
                    cmdComand.Transaction = oTransaccion;
                    cmdComand.ExecuteNonQuery();
                }
            }

        }

        /// <summary>
        /// Appends oValor and returns the placeholder for its index. The first value gives
        /// "?valor0", the second "?valor1", and so on. The caller must bind the list with
        /// AgregarParametros on the same command.
        /// </summary>
        private static String NuevoParametro(List<Object> lstValores, Object oValor)
        {
            lstValores.Add(oValor);
            return "?valor" + (lstValores.Count - 1).ToString();
        }

        /// <summary>
        /// Creates a parameter named "valor" + index for each collected value, matching the ?valorN
        /// placeholders. A null entry is bound as DBNull.Value.
        /// </summary>
        private static void AgregarParametros(IDbCommand cmdComando, List<Object> lstValores)
        {
            for (Int32 i = 0; i < lstValores.Count; i++)
            {
                IDbDataParameter parValor = cmdComando.CreateParameter();
                parValor.ParameterName = "valor" + i.ToString();
                parValor.Value = lstValores[i] ?? DBNull.Value;
                cmdComando.Parameters.Add(parValor);
            }
        }

        /// <summary>
        /// Runs when a scale reports no sales. It counts the scale as correct unless it is already
        /// counted as correct or as having no connection. It then raises EstadoCambiado for that
        /// scale with -1, marks one more scale finished and gives one thread slot back to sales
        /// collection.
        /// </summary>
        private void sniffer_NoSales(Object sender, EventArgs e)
        {
            try
            {
                Balanza balUsada = (Balanza)sender;

                // The check and the add happen under the same lock, so two events for the same
                // scale cannot both add it.
                lock (oResultadosRecogidaVentas.ListaBalanzasCorrectos)
                {
                    if (!oResultadosRecogidaVentas.ListaBalanzasCorrectos.Contains(balUsada) && !oResultadosRecogidaVentas.ListaBalanzasSinConexion.Contains(balUsada))
                    {
                        oResultadosRecogidaVentas.ListaBalanzasCorrectos.Add(balUsada);
                    }
                }

                if (EstadoCambiado != null)
                {
                    EstadoCambiado(Operacion.RECOGIDA_VENTAS, balUsada.IdEmpresa, balUsada.IdTienda, balUsada.IdBalanzaMaestra, -1);
                }

                // Both counters are read by the sales-collection dispatcher. Not incrementing them
                // would leave it waiting for this scale.
                Interlocked.Increment(ref iNumBalanzasFinalizadasRecogidaVentas);

                //liberamos hilo
                Interlocked.Increment(ref iNumHilosLibresRecogidaVentas);
            }
            catch (Exception exce)
            {
                oLog.GuardaLog("Error Function: sniffer_NoSales --> Error: " + exce.Message, exce.StackTrace);
            }
        }

        /// <summary>
        /// Runs when a scale asks to connect during sales collection. The scale is taken out of the
        /// no-connection and error lists and queued in ListaBalanzasAComunicar to be contacted
        /// again. Nothing happens once bPararRecogidaVentas is set.
        /// </summary>
        private void sniffer_ConnectionRequest(Object sender, EventArgs e)
        {
            try
            {
                if (!bPararRecogidaVentas)
                {
                    if (oResultadosRecogidaVentas.ListaBalanzasSinConexion.Contains((Balanza)sender))
                    {
                        lock (oResultadosRecogidaVentas.ListaBalanzasSinConexion)
                        {
                            oResultadosRecogidaVentas.ListaBalanzasSinConexion.Remove((Balanza)sender);
                        }
                    }

                    // A scale in the error list was already counted as finished. Decrementing
                    // iNumBalanzasFinalizadasRecogidaVentas makes it count as pending again, so
                    // collection does not end before this scale is retried.
                    if (oResultadosRecogidaVentas.ListaBalanzasErrones.Contains((Balanza)sender))
                    {
                        lock (oResultadosRecogidaVentas.ListaBalanzasErrones)
                        {
                            oResultadosRecogidaVentas.ListaBalanzasErrones.Remove((Balanza)sender);
                            Interlocked.Decrement(ref iNumBalanzasFinalizadasRecogidaVentas);
                        }
                    }

                    lock (oResultadosRecogidaVentas.ListaBalanzasAComunicar)
                    {
                        oResultadosRecogidaVentas.ListaBalanzasAComunicar.Add((Balanza)sender);
                    }
                }
            }
            catch (Exception exce)
            {
                oLog.GuardaLog("Error Function: sniffer_ConnectionRequest --> Error: " + exce.Message, exce.StackTrace);
            }
        }

        /// <summary>
        /// Marks guardadoVentas as having sales whenever a ticket completes. If guardadoVentas is
        /// null, nothing is marked.
        /// </summary>
        private void oFinDeDia_TicketCompletado(object sender, EventArgs e)
        {
            if (guardadoVentas != null)
            {
                guardadoVentas.HayVentas = true;
            }
        }

        /// <summary>
        /// Forwards the event to NewTicketNewEndDay subscribers with the original sender and
        /// arguments.
        /// </summary>
        private void event_NewTicketNewEndDay(object sender, EventArgs e)
        {
            if (NewTicketNewEndDay != null)
            {
                NewTicketNewEndDay(sender, e);
            }

        }

        /// <summary>
        /// Copies traceability rows flagged Modificado = 1 from oOrigen into oDestino, then clears
        /// the flag in oOrigen. It returns true only when rows were found and written. It returns
        /// false when there was nothing to copy or when any step threw; the exception is logged
        /// through the oLog parameter, which hides the field of the same name.
        /// </summary>
        private Boolean RecogerDatosTrazabilidad(IDbConnection oOrigen, IDbConnection oDestino, LogApp oLog)
        {
            try
            {
                Boolean resultado = false;
                // Only rows with a logical address, changed by any user other than 'rgi', are
                // taken. The UPDATE further down uses the same filter, kept to the rows read.
                String strQueryOrigen = "Select * from dat_elem_asociado where Modificado = 1 and Usuario <> 'rgi' and DireccionLogica IS NOT NULL;";
                DataTable dtDatos = AccesoDatosGenerico.EjecutaQuery(oOrigen, strQueryOrigen).Tables[0];
                String strIdDynamicsInsert = "INSERT INTO dat_elem_asociado (IdElemAsociado, NombreElemAsociado, IdClase, EstadoAnimal, DireccionLogica, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) VALUES ";
                String strIdDynamicsFinInsert = " ON DUPLICATE KEY UPDATE NombreElemAsociado=VALUES(NombreElemAsociado), EstadoAnimal=VALUES(EstadoAnimal), DireccionLogica=VALUES(DireccionLogica), Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), Usuario=VALUES(Usuario), TimeStamp=VALUES(TimeStamp);";
                StringBuilder sbValoresIdDynamicsInsert = new StringBuilder();
                StringBuilder sbIdDynamicsInsert = new StringBuilder();
                List<Object> lstValores = new List<Object>();
                StringBuilder sbFilasLeidas = new StringBuilder();
                List<Object> lstValoresLeidos = new List<Object>();
                if (dtDatos.Rows.Count > 0)
                {
                    foreach (DataRow foila in dtDatos.Rows)
                    {
                        String direccionLogica = String.Empty;
                        // The address is trimmed before it is sent. A value that is blank after
                        // trimming is sent as an empty string.
                        if (!string.IsNullOrEmpty(Convert.ToString(foila["DireccionLogica"]).Trim()))
                        {
                            direccionLogica = Convert.ToString(foila["DireccionLogica"]).Trim();
                        }

                        if (sbValoresIdDynamicsInsert.Length > 0)
                        {
                            sbValoresIdDynamicsInsert.Append(", ");
                        }

                        // Every row adds nine ?valorN parameters, and Modificado is always written
                        // as the literal 1. For two rows, the first tuple uses ?valor0 to ?valor8
                        // and the second starts at ?valor9. TimeStamp is parsed from its string
                        // form into a DateTime.
                        sbValoresIdDynamicsInsert.Append("( " + NuevoParametro(lstValores, foila["IdElemAsociado"]) + ", " + NuevoParametro(lstValores, Convert.ToString(foila["NombreElemAsociado"]))
                            + ", " + NuevoParametro(lstValores, foila["IdClase"]) + ", " + NuevoParametro(lstValores, Convert.ToString(foila["EstadoAnimal"])) + ", " + NuevoParametro(lstValores, direccionLogica)
                            + ", " + NuevoParametro(lstValores, foila["IdEmpresa"]) + ", 1, " + NuevoParametro(lstValores, Convert.ToString(foila["Operacion"]))
                            + ", " + NuevoParametro(lstValores, Convert.ToString(foila["Usuario"])) + ", (" + NuevoParametro(lstValores, Convert.ToDateTime(Convert.ToString(foila["TimeStamp"]))) + ")) ");
                        sbFilasLeidas.Append((sbFilasLeidas.Length > 0 ? " OR " : "") + "(IdEmpresa=" + NuevoParametro(lstValoresLeidos, foila["IdEmpresa"]) + " AND IdElemAsociado=" + NuevoParametro(lstValoresLeidos, foila["IdElemAsociado"]) + " AND TimeStamp=" + NuevoParametro(lstValoresLeidos, foila["TimeStamp"]) + ")");
                    }
                }
                //si hay algo actualizamos la BBDD
                if (sbValoresIdDynamicsInsert.Length > 0)
                {
                    // All rows go in one multi-row statement, with the update clause covering
                    // every column except IdElemAsociado, IdClase and IdEmpresa.
                    sbIdDynamicsInsert.Append(strIdDynamicsInsert + sbValoresIdDynamicsInsert.ToString() + strIdDynamicsFinInsert);
                    IDbCommand cmdComando = AccesoDatosGenerico.CreateCommand(oDestino, sbIdDynamicsInsert.ToString());
                    AgregarParametros(cmdComando, lstValores);
                    // The destination is opened only if it was closed, and it is closed again only
                    // in that case. A caller that passed an open connection gets it back open.
                    Boolean bConexionAbierta = oDestino.State == ConnectionState.Open;
                    if (!bConexionAbierta)
                    {
                        oDestino.Open();
                    }
                    try
                    {
                        cmdComando.ExecuteNonQuery();
                    }
                    finally
                    {
                        if (!bConexionAbierta)
                        {
                            oDestino.Close();
                        }
                    }
                    resultado = true;

                    // Clears the flag only after the destination write succeeded, and only on the
                    // rows read with their TimeStamp: a row changed or added since the select stays
                    // flagged, as do all rows if the write throws, for the next call.
                    strQueryOrigen = "UPDATE dat_elem_asociado set Modificado=0 where Modificado=1 and Usuario <> 'rgi' and DireccionLogica IS NOT NULL and (" + sbFilasLeidas.ToString() + ")";
                    IDbCommand cmdLeidos = AccesoDatosGenerico.CreateCommand(oOrigen, strQueryOrigen);
                    AgregarParametros(cmdLeidos, lstValoresLeidos);
                    AccesoDatosGenerico.EjecutaNonQuery(oOrigen, cmdLeidos);
                }
                return resultado;
            }
            catch (Exception exce)
            {
                oLog.GuardaLog("Error Recogiendo datos de trazabilidad -> " + exce.Message, exce.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Runs the start of day for a list of scales and returns only after every scale has ended
        /// as correct, failed or cancelled. The steps run in this order: optional sales collection
        /// first, optional gathering of updates, then a dispatcher loop that starts one thread per
        /// scale up to ConfiguracionApp.NUMBER_THREADS and then re-runs scales queued for retry. It
        /// then e-mails a summary and raises ComienzoDiaFinalizado. A call made while Estado is not
        /// PARADO only logs that the run has already started.
        /// </summary>
        private void ComienzoDeDia(List<Balanza> lstBalanzas, Boolean bRecogidaVentasPrevia_, Boolean bRecogidaActualizacionesPrevia_, Boolean bOffline_)
        {
            // In DFS mode the log is recreated on every run. Older days' log files are removed
            // each time a log is created.
            if (oLog == null || DatosComunes.DFS)
            {
                oLog = new LogApp(PATH_LOG_COMIENZO_DIA);
                oLog.BorraLogsDiasAnteriores();
            }


            bool bArrancado = false;
            try
            {
                if (oResultadosComienzoDia.Estado == Estado.PARADO)
                {
                    if (lstBalanzas.Count > 0)
                    {
                        if (bRecogidaVentasPrevia_)
                        {
                            // Sales are collected before Estado is set to ARRANCADO, so this step
                            // runs outside the started state.
                            RecogerVentas(lstBalanzas);
                        }

                        oResultadosComienzoDia.Estado = Estado.ARRANCADO;
                        bArrancado = true;
                        oLog.GuardaLog("INICIO COMIENZO DE DIA");

                        if (bRecogidaActualizacionesPrevia_)
                        {
                            if (EstadoCambiado != null)
                            {
                                EstadoCambiado(Operacion.COMIENZO_DIA, 0, 0, 0, -5); //Ponemos al resumen con -5 todas
                            }

                            if (DatosComunes.DFS)
                            {
                                ComunicacionesL.ComienzoDeDia.GenerarRegistrosComienzoDia(lstBalanzas, oLog, envioLogosColor);
                            }
                            else
                            {
                                // The picker gets a new, unsignalled stop event, and
                                // PickerThread(true) runs on this thread before any scale thread
                                // is started.
                                ManualResetEvent sStopEvent = new ManualResetEvent(false);
                                sStopEvent.Reset();
                                cUpdatesPicker oUPL = new cUpdatesPicker(oLog);
                                oUPL.StopEvent = sStopEvent;
                                oUPL.PickerThread(true);
                            }

                            
                        }

                        // These fields, like envioConfiguracion, envioLogosColor and
                        // bEsIntegracion set by the overloads, are how the per-scale threads learn
                        // the options, so they must be assigned before the loop starts any thread.
                        bRecogidaVentasPrevia = bRecogidaVentasPrevia_;
                        bComienzoDiaOffline = bOffline_;

                        // Fresh lists for each run. The exit condition and the e-mail summary only
                        // count results from this run.
                        oResultadosComienzoDia.ListaBalanzasErrones = new List<Balanza>();
                        oResultadosComienzoDia.ListaBalanzasSinConexion = new List<Balanza>();
                        oResultadosComienzoDia.ListaBalanzasCorrectos = new List<Balanza>();
                        oResultadosComienzoDia.ListaBalanzasCanceladas = new List<Balanza>();
                        oResultadosComienzoDia.ListaBalanzasAReintentar = new List<Balanza>();
                        lstComienzoDia = new List<ComunicacionesL.ComienzoDeDia>();

                        // Each started thread takes one slot. This loop never gives slots back, so
                        // one only returns when something else increments
                        // iNumHilosLibresComienzoDia. With 4 slots and 10 scales, four threads
                        // start and the loop then polls every 16 ms until a slot frees.
                        iNumHilosLibresComienzoDia = ConfiguracionApp.NUMBER_THREADS;
                        oLog.GuardaLog("Numero de hilos libres " + iNumHilosLibresComienzoDia.ToString());
                        //A la vez se pueden hacer varias balanzas
                        iNumBalanzasFinalizadasComienzoDia = 0; //Al principio son 0, cuando terminan se sumara+1.

                        //si el numero de balanzas que ha pasado (ok, error, cancelada) es menor a todas las balanzas

                        Int32 iContBalanzasNuevas = 0;
                        Int32 iContBalanzasReintentos = 0;
                        // The loop ends on either count reaching the total. For example, with 10
                        // scales, 7 correct, 2 failed and 1 cancelled give 10 and end the loop
                        // even if iNumBalanzasFinalizadasComienzoDia lags behind.
                        while (iNumBalanzasFinalizadasComienzoDia < lstBalanzas.Count && (oResultadosComienzoDia.ListaBalanzasCanceladas.Count + oResultadosComienzoDia.ListaBalanzasCorrectos.Count + oResultadosComienzoDia.ListaBalanzasErrones.Count) < lstBalanzas.Count)
                        {
                            if (iNumHilosLibresComienzoDia > 0)
                            {
                                //Procesamos las balanzas totales aque aun no he conectado
                                if (iContBalanzasNuevas < lstBalanzas.Count)
                                {
                                    //si no se ha cancelado
                                    if (!bPararComienzoDia)
                                    {
                                        //Quitamos 1 hilo a los libres 
                                        Interlocked.Decrement(ref iNumHilosLibresComienzoDia);
                                        oLog.GuardaLog("Se va a realizar el comienzo de día de " + lstBalanzas[iContBalanzasNuevas].NombreBalanzaMaestra + " (" + lstBalanzas[iContBalanzasNuevas].IdEmpresa + "-" + lstBalanzas[iContBalanzasNuevas].IdTienda + "-" + lstBalanzas[iContBalanzasNuevas].IdBalanzaMaestra + ")");
                                        // Each thread runs the ComienzoDeDia overload that takes
                                        // one object, receiving the scale as its argument. A stack
                                        // size of 0 means the default size.
                                        Thread thrComienzo = new Thread(new ParameterizedThreadStart(ComienzoDeDia), 0);
                                        // Copies the UI culture so text produced on the worker
                                        // thread uses the same language as the caller.
                                        thrComienzo.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                                        thrComienzo.Start(lstBalanzas[iContBalanzasNuevas]);
                                    }
                                    else //está cancelado -> lo añadimos a las canceladas
                                    {
                                        //agregamos la balanza a las canceladas
                                        lock (oResultadosComienzoDia.ListaBalanzasCanceladas)
                                        {
                                            // After cancellation, the scales not yet started are
                                            // only recorded as cancelled and counted as finished,
                                            // with a -1 status event for each. They take no thread
                                            // slot.
                                            oResultadosComienzoDia.ListaBalanzasCanceladas.Add(lstBalanzas[iContBalanzasNuevas]);
                                        }
                                        //se suma uno para que termine el proceso
                                        Interlocked.Increment(ref iNumBalanzasFinalizadasComienzoDia);


                                        if (EstadoCambiado != null)
                                        {
                                            EstadoCambiado(Operacion.COMIENZO_DIA, lstBalanzas[iContBalanzasNuevas].IdEmpresa, lstBalanzas[iContBalanzasNuevas].IdTienda, lstBalanzas[iContBalanzasNuevas].IdBalanzaMaestra, -1);
                                        }
                                    }

                                    //se sube el contador
                                    iContBalanzasNuevas++;
                                }
                                else if (iContBalanzasReintentos < ContarBalanzas(oResultadosComienzoDia.ListaBalanzasAReintentar))
                                {
                                    Balanza oReintento;
                                    lock (oResultadosComienzoDia.ListaBalanzasAReintentar) oReintento = oResultadosComienzoDia.ListaBalanzasAReintentar[iContBalanzasReintentos];
                                    //sino se ha cancelado

                                    if (!bPararComienzoDia)
                                    {
                                        //Quitamos 1 hilo a los libres 
                                        Interlocked.Decrement(ref iNumHilosLibresComienzoDia);
                                        oLog.GuardaLog("Se va a realizar el comienzo de día de " + oReintento.NombreBalanzaMaestra + " (" + oReintento.IdEmpresa + "-" + oReintento.IdTienda + "-" + oReintento.IdBalanzaMaestra + ")");
                                        Thread thrComienzo = new Thread(new ParameterizedThreadStart(ComienzoDeDia), 0);
                                        thrComienzo.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                                        // Retries are started only after every new scale has been
                                        // handed out. ListaBalanzasAReintentar is read by index,
                                        // so entries appended while the loop runs are picked up in
                                        // order.
                                        thrComienzo.Start(oReintento);
                                    }
                                    else //está cancelado -> lo añadimos a las canceladas
                                    {
                                        lock (oResultadosComienzoDia.ListaBalanzasCanceladas)
                                        {
                                            //agregamos la balanza a las canceladas
                                            oResultadosComienzoDia.ListaBalanzasCanceladas.Add(oReintento);
                                        }

                                        // A cancelled retry is counted as finished but, unlike a
                                        // new scale, raises no status event.
                                        Interlocked.Increment(ref iNumBalanzasFinalizadasComienzoDia);
                                    }

                                    //se sube el contador
                                    iContBalanzasReintentos++;
                                }
                                else
                                {
                                    //No se han lanzado, o bien han fallado o bien se estan ejecutando, esperamos un poco antes de ir a por la siguiente
                                    Application.DoEvents();
                                    // Pumps the message queue and sleeps briefly, so a caller on
                                    // the UI thread keeps the window responsive while waiting for
                                    // running scales.
                                    Thread.Sleep(16);
                                }
                            }
                            else
                            {
                                //Si no hay hilos libres esperamos a que se liberen.
                                Application.DoEvents();
                                Thread.Sleep(16);
                            }
                        }

                        try
                        {                            
                            oLog.GuardaLog("Inicio envío emails");
                                // Enviamos email con resumen errores
                            Avisos.EnviarEmailResultados(this.bEsIntegracion, this.hayErrorProcesarIntegracion, Avisos.TipoResultado.COMIENZODIA, oResultadosComienzoDia.ListaBalanzasErrones, oResultadosComienzoDia.ListaBalanzasSinConexion, oResultadosComienzoDia.ListaBalanzasCanceladas, oResultadosComienzoDia.ListaBalanzasCorrectos);
                        }
                        catch (Exception exce)
                        {
                            oLog.GuardaLog("Error enviando emails: " + exce.Message, exce.StackTrace);

                        }
                        finally
                        {
                            oLog.GuardaLog("Fin envío emails");
                        }
                    }

                    if (ComienzoDiaFinalizado != null)
                    {
                        // Listeners receive oResultadosComienzoDia as the sender before
                        // InicializarResultados runs.
                        ComienzoDiaFinalizado(oResultadosComienzoDia, new EventArgs());
                    }

                    InicializarResultados();
                }
                else
                {
                    oLog.GuardaLog("Comienzo dia ya arrancado");
                }
            }
            finally
            {
                // Runs on every exit, including exceptions. A call that started a run returns the
                // state to PARADO, so the next call can start again.
                oLog.GuardaLog("FIN COMIENZO DE DIA");
                if (bArrancado)
                    oResultadosComienzoDia.Estado = Estado.PARADO;
            }
        }

        /// <summary>
        /// Envia lo datos necesarios
        /// </summary>
        /// <param name="envioLogosColor_">Se envian imágenes y logos en color.</param>
        private void ComienzoDeDia(List<Balanza> lstBalanzas, Boolean bRecogidaVentasPrevia_, Boolean bRecogidaActualizacionesPrevia_, Boolean bOffline_, Boolean bEsIntegracion_, Boolean envioConfiguracion_, Boolean envioLogosColor_)
        {
            // Stores the configuration, colour-logo and integration flags in fields for the worker
            // threads, then runs the four-argument start of day.
            envioConfiguracion = envioConfiguracion_;
            envioLogosColor = envioLogosColor_;
            bEsIntegracion = bEsIntegracion_;
            ComienzoDeDia(lstBalanzas, bRecogidaVentasPrevia_, bRecogidaActualizacionesPrevia_, bOffline_);
        }

        /// <summary>
        /// Comando con todos los datos para comienzo de día.
        /// </summary>
        private void ComienzoDeDia(List<Balanza> lstBalanzas, Boolean bRecogidaVentasPrevia_, Boolean bRecogidaActualizacionesPrevia_, Boolean bOffline_, Boolean bEsIntegracion_, Boolean envioConfiguracion_)
        {
            // Stores only the configuration and integration flags. envioLogosColor keeps whatever
            // value an earlier call left, and that value is the one passed to
            // GenerarRegistrosComienzoDia and read by the workers.
            envioConfiguracion = envioConfiguracion_;            
            bEsIntegracion = bEsIntegracion_;
            ComienzoDeDia(lstBalanzas, bRecogidaVentasPrevia_, bRecogidaActualizacionesPrevia_, bOffline_);
        }
 
        #endregion
    }
}

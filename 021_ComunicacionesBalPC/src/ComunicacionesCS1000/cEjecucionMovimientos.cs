/*
 * Polls dat_movimientos_almacen for rows still flagged Modificado=1 whose Operacion is not 'B'. It
 * applies each one, oldest movement date first, to the item totals in dat_articulo, the
 * per-warehouse totals in dat_almacen_articulos or the customer balances in dat_cliente.
 * MovimientosThread runs the loop: it reads the pending rows, locks the four tables, hands each
 * row to EjecutarMovimiento (which picks a Movimiento_* method from the Tipo column), then unlocks
 * and waits on the stop event for the configured number of seconds. Each Movimiento_* method opens
 * its own transaction on the shared connection, reads current stock and prices, and writes the
 * recomputed values with Modificado=1. Its last write stores the resulting figures on the movement
 * row with Modificado=0, so the next poll no longer selects it. Any exception rolls back that
 * movement's transaction and propagates up, which ends the loop for good.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using MySql.Data.MySqlClient;

using FuncionesCom;

namespace ComunicacionesBalPC.ComunicacionesCS1000
{
    /// <summary>
    /// All methods share the conexion field, so the polling loop, the table locks and every
    /// movement's transaction run on the same connection held by one instance.
    /// </summary>
    public class cEjecucionMovimientos
    {
        #region Variables privadas

        #region Variables de Uniones - Hilo

        /// <summary>
        /// Loop flag, checked at the top of each pass and again before the wait. MovimientosThread
        /// resets it to false on entry, so setting it before the call has no effect. Setting it
        /// while a batch is running skips the wait and ends the loop once the current batch has
        /// been applied.
        /// </summary>
        public bool Parar;
        /// <summary>
        /// Event the loop waits on between passes; signalling it ends the wait early and stops the
        /// loop. It is only assigned through StopEvent, so StopEvent must be set before
        /// MovimientosThread reaches its first wait; otherwise the wait call throws and the catch
        /// in MovimientosThread handles it.
        /// </summary>
        ManualResetEvent m_EventStop;

        #endregion
        
        #region Variables de Log

        /// <summary>
        /// Log that receives the start and stop messages and the message and stack trace of any
        /// exception that ends the loop.
        /// </summary>
        private LogApp log;
        /// <summary>
        /// Path prefix handed to LogApp for this worker's log files.
        /// </summary>
        private const string PATH_LOG = "Logs\\EjecucionMovimientos_log";

        #endregion

        #region Conexion de Datos

        /// <summary>
        /// Connection used by every query, command, table lock and transaction in this class; it is
        /// refreshed through CONEXION and closed in the finally block of MovimientosThread.
        /// </summary>
        private IDbConnection conexion;

        #endregion

        #endregion

        #region Variables Publicas

        #region Metodos de Uniones - Hilo

        /// <summary>
        /// Write-only setter with no getter, so the caller keeps its own reference to the event in
        /// order to signal it.
        /// </summary>
        public ManualResetEvent StopEvent
        {
            set { this.m_EventStop = value; }
        }

        #endregion

        #region Conexion de Datos

        /// <summary>
        /// Every access hands the current field to AccesoDatosGenerico.CreateConnection with the
        /// UPDATES_PICKER_DB connection string and stores the result back in conexion. Inside a
        /// movement method, each command is given the transaction begun through an earlier access,
        /// so within one movement every access has to yield the connection that transaction belongs
        /// to.
        /// </summary>
        private IDbConnection CONEXION
        {
            get 
            {
                conexion = AccesoDatosGenerico.CreateConnection(conexion, ConfiguracionApp.UPDATES_PICKER_DB.CadenaConexion);
                return conexion; 
            }
        }

        #endregion

        #endregion

        #region Funciones Publicas
        /// <summary>
        /// Creates the log with PATH_LOG and calls BorraLogsDiasAnteriores on it before any
        /// processing starts.
        /// </summary>
        public cEjecucionMovimientos()
        {
            log = new LogApp(PATH_LOG);
            log.BorraLogsDiasAnteriores();
        }


        /// <summary>
        /// Runs the polling loop on the calling thread until Parar becomes true or the stop event
        /// is signalled. Each pass applies every pending movement inside a LOCK TABLES block, then
        /// waits IntervaloTiempo seconds. A single exception from any query or movement leaves the
        /// while loop for good: it is logged and shown in a message box, then the finally block
        /// closes the connection and logs the stop.
        /// </summary>
        public void MovimientosThread()
        {
            try 
            {
                // Start message built from two translated keys, upper-cased and joined by a space.
                this.log.GuardaLog(Traduccion.ObtenerTraduccion("_EjecucionMovimientosProcess").ToUpper() + " " + Traduccion.ObtenerTraduccion("_inicializado").ToUpper());
                // Clears any earlier stop request so that a repeated call runs the loop again.
                this.Parar = false;
                while (!Parar)
                {
                    // Movements are applied only when the configured ticket destination equals
                    // DESTINO_NULO. With any other destination, each pass goes straight to the
                    // wait and the rows stay pending.
                    if (ConfiguracionApp.TICKETS_TIPO_ORIGEN_DESTINO.Destino == FuncionesComunes.DESTINO_NULO)
                    {
                        // Pending rows are those with Modificado=1 and an Operacion other than
                        // 'B'. The order by fechamovimiento matters because averages are built
                        // step by step. Starting from 10 units at 2.000, an entry of 10 at 4.000
                        // followed by an exit of 10 leaves an average of 3.000, but applying the
                        // exit first leaves 4.000.
                        DataSet dsMovimientos = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "select * from dat_movimientos_almacen where Modificado=1 and Operacion != 'B' order by fechamovimiento");
                        // Nothing is locked when there is nothing to apply.
                        if (dsMovimientos.Tables[0].Rows.Count > 0)
                        {
                            // Takes write locks on the four tables that the movement methods read
                            // and write before the batch is applied.
                            AccesoDatosGenerico.EjecutaNonQuery(this.CONEXION, "LOCK TABLES dat_movimientos_almacen WRITE, dat_articulo WRITE, dat_almacen_articulos WRITE, dat_cliente WRITE");

                            // Rows are applied one at a time, each in its own transaction, so a
                            // failure rolls back only the current movement. Earlier rows of the
                            // same batch stay committed with Modificado=0.
                            foreach (DataRow drMovimiento in dsMovimientos.Tables[0].Rows)
                            {
                                EjecutarMovimiento(drMovimiento);        
                            }

                            // Reached only when every movement in the batch succeeded; an
                            // exception jumps to the catch instead, and the connection is then
                            // closed in finally.
                            AccesoDatosGenerico.EjecutaNonQuery(this.CONEXION, "UNLOCK TABLES");

                        }
                    }

                    // When a stop was requested during the batch, the message pumping and the wait
                    // are skipped and the while condition ends the loop. Otherwise
                    // Application.DoEvents processes pending window messages on this thread before
                    // the wait.
                    if (!Parar)
                    {
                        // Do other stuff.
                        Application.DoEvents();

                        // Si se ha activado el evento de finalización, paramos el hilo.
                        if (m_EventStop.WaitOne(ConfiguracionApp.UPDATES_PICKER_DB.IntervaloTiempo * 1000, true))
                        {
                            // WaitOne returned true, meaning the event was signalled before
                            // IntervaloTiempo*1000 milliseconds ran out. A timeout returns false
                            // and the loop polls again; an interval of 30 waits up to 30000 ms.
                            this.Parar = true;
                        }
                    }
                }
            }
            catch (Exception ex) 
            {
                // Any exception from the loop lands here, so the worker stops after logging the
                // message and stack trace; there is no retry.
                this.log.GuardaLog("Function: MovimientosThread --> " + ex.Message, ex.StackTrace);
                // The message box is modal and blocks this thread until it is dismissed, so the
                // connection close and the stop message in finally run only afterwards.
                MessageBox.Show(ex.Message, DatosComunes.NOMBRE_APP, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the shared connection only if it exists and is not already closed;
                // conexion is still null when CONEXION was never read.
                if (conexion != null && conexion.State != ConnectionState.Closed)
                {
                    conexion.Close();
                }
                // Stop message, written on every exit path including after an exception.
                this.log.GuardaLog(Traduccion.ObtenerTraduccion("_EjecucionMovimientosProcess").ToUpper() + " " + Traduccion.ObtenerTraduccion("_parado").ToUpper());
            }
        }

        #endregion

        /// <summary>
        /// Chooses the handler from the Tipo column. An 'I' row is split further by TipoDocumento,
        /// with 'TV' going to the reopening variant. A Tipo not listed here matches no case and the
        /// row is left untouched, so it keeps Modificado=1 and is selected again on every later
        /// pass.
        /// </summary>
        private void EjecutarMovimiento(DataRow drMovimiento)
        {
            switch (Convert.ToString(drMovimiento["Tipo"]))
            {
                case "I":
                    if (Convert.ToString(drMovimiento["TipoDocumento"]) == "TV")
                    {
                        Movimiento_I_Reapertura(drMovimiento);
                    }
                    else
                    {
                        Movimiento_I(drMovimiento);
                    }
                    break;
                case "O":
                    Movimiento_O(drMovimiento);
                    break;
                case "II":
                    Movimiento_II(drMovimiento);
                    break;
                case "TI":
                    Movimiento_TI(drMovimiento);
                    break;
                case "TO":
                    Movimiento_TO(drMovimiento);
                    break;
                case "RS":
                    Movimiento_RS(drMovimiento);
                    break;
                case "RP":
                    Movimiento_RP(drMovimiento);
                    break;
                case "RI":
                    Movimiento_RI(drMovimiento);
                    break;
                case "PF":
                    Movimiento_PF(drMovimiento);
                    break;
                case "CC":
                    Movimiento_CC(drMovimiento);
                    break;
            }
        }

        #region Ejecutar Movimientos

        /// <summary>
        /// Applies a stock entry. It adds Cantidad and Cantidad2 to the item and warehouse stock,
        /// folds PrecioMovimiento into the weighted average price, and updates the last purchase
        /// price and date when the document is newer. The item row is only updated if it exists,
        /// while the warehouse row is updated or inserted. All writes share one transaction, and
        /// the last one records the resulting stock, average and amount on the movement row and
        /// clears its Modificado flag.
        /// </summary>
        private void Movimiento_I(DataRow drMovimiento)
        {
            // Declared outside the try so that the catch can roll back whatever part of the
            // movement has already run.
            IDbTransaction dbTransaction = null;
            try
            {
                // The transaction is assigned to each command below; the SELECTs issued through
                // EjecutaQuery are given no transaction object.
                dbTransaction = this.CONEXION.BeginTransaction();

                // Prices and amounts are rounded to 3 decimals, stock quantities to 2, throughout
                // the movement methods.
                int iRedondeoArticulo = 3;
                int iRedondeoStockActual = 2;

                decimal decPrecioMovimiento;
                // decimal.TryParse, using the current culture, leaves 0 when the column is null or
                // not parseable. A missing price or quantity is therefore treated as zero instead
                // of failing the movement.
                decimal.TryParse(Convert.ToString(drMovimiento["PrecioMovimiento"]), out decPrecioMovimiento);
                decimal decCantidad;
                decimal.TryParse(Convert.ToString(drMovimiento["Cantidad"]), out decCantidad);
                decimal decCantidad2;
                decimal.TryParse(Convert.ToString(drMovimiento["Cantidad2"]), out decCantidad2);


                // Ahora actualizamos los valores en el Stock + PrecioMedio.
                DateTime dateFechaUltimaCompra;
                DateTime dateFechaDocumento;
                decimal decPrecioUltimaCompra;
                decimal decPrecioMedio = 0;
                decimal decStockActualViejo;
                decimal decStockActual2Viejo;
                IDbCommand dbCommand;
                // A document date that fails to parse becomes DateTime.MinValue, which never
                // compares later than a stored purchase date, so such a movement leaves the last
                // purchase price and date as they were.
                DateTime.TryParse(Convert.ToString(drMovimiento["FechaDocumento"]), out dateFechaDocumento);

                // Item-level totals for the company across all warehouses. If the item has no row,
                // this level is skipped and only the warehouse row is written.
                DataSet dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT StockActual, StockActual2, PrecioMedio, PrecioUltimaCompra, FechaUltimaCompra FROM dat_articulo WHERE IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]) + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]));
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    // The update text is built before the values are computed. Only the computed
                    // values go in as parameters; the keys are concatenated from the movement row.
                    String strQueryUpdate = "update dat_articulo set PrecioUltimaCompra=?PrecioUltimaCompra, FechaUltimaCompra=?FechaUltimaCompra, PrecioMedio=?PrecioMedio, StockActual=?StockActual, StockActual2=?StockActual2, Modificado=1, Operacion='M' "
                                            + " where IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"])
                                            + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]);
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    // An empty or null FechaUltimaCompra parses to DateTime.MinValue, so any valid
                    // document date replaces it.
                    DateTime.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["FechaUltimaCompra"]), out dateFechaUltimaCompra);

                    // The last purchase price moves to this movement only when its document date
                    // is strictly later. An older or same-dated movement keeps the stored price
                    // and date.
                    if (DateTime.Compare(dateFechaDocumento, dateFechaUltimaCompra) > 0)
                    {
                        dateFechaUltimaCompra = dateFechaDocumento;
                        decPrecioUltimaCompra = decPrecioMovimiento;
                    }
                    else
                    {
                        decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioUltimaCompra"]), out decPrecioUltimaCompra);
                    }

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedio);
                    // An item with no average yet starts from this movement's price, so the
                    // weighted formula below yields that price instead of being pulled toward
                    // zero.
                    if (decPrecioMedio == 0) decPrecioMedio = decPrecioMovimiento;

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActualViejo);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual2"]), out decStockActual2Viejo);
                    // Weighted average over the old and incoming stock. With 10 in stock at 2.000
                    // and an entry of 5 at 3.000: (10*2 + 5*3)/15 = 35/15 = 2.3333..., stored as
                    // 2.333. When old stock plus entry is zero, the division is skipped and the
                    // average stays as read or seeded.
                    if (decStockActualViejo + decCantidad != 0)
                    {
                        decPrecioMedio = ((decStockActualViejo * decPrecioMedio) + (decCantidad * decPrecioMovimiento)) / (decStockActualViejo + decCantidad);
                    }

                    // The stock is increased only after the average has used the old quantity;
                    // reversing the two steps would weight the old average by the new stock.
                    decStockActualViejo += decCantidad;
                    decStockActual2Viejo += decCantidad2;

                    // Redondeamos.
                    decPrecioUltimaCompra = Math.Round(decPrecioUltimaCompra, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                    // MidpointRounding.AwayFromZero moves halves away from zero. A stock of 1.005
                    // becomes 1.01 instead of the 1.00 that the default to-even rounding gives,
                    // and -1.005 becomes -1.01.
                    decPrecioMedio = Math.Round(decPrecioMedio, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                    decStockActualViejo = Math.Round(decStockActualViejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                    decStockActual2Viejo = Math.Round(decStockActual2Viejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                    // Rellenamos parametros
                    AccesoDatosGenerico.LimpiarParametros(dbCommand);
                    AccesoDatosGenerico.AddParametro(dbCommand, "PrecioUltimaCompra", decPrecioUltimaCompra);
                    // The date is passed as formatted text tagged DbType.DateTime; in a .NET
                    // custom format string the '/' stands for the current culture's date
                    // separator.
                    AccesoDatosGenerico.AddParametro(dbCommand, "FechaUltimaCompra", dateFechaUltimaCompra.ToString("yyyy/MM/dd HH:mm:ss"), DbType.DateTime);
                    AccesoDatosGenerico.AddParametro(dbCommand, "PrecioMedio", decPrecioMedio);
                    AccesoDatosGenerico.AddParametro(dbCommand, "StockActual", decStockActualViejo);
                    AccesoDatosGenerico.AddParametro(dbCommand, "StockActual2", decStockActual2Viejo);
                    // Attaches the update to the movement's transaction, so a later failure in
                    // this method rolls it back along with the rest.
                    dbCommand.Transaction = dbTransaction;
                    // Ejecutamos.
                    dbCommand.ExecuteNonQuery();
                }

                // Warehouse-level row for the same item, keyed by company, warehouse and item.
                // Unlike the item level, a missing row is created.
                dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT StockActual, StockActual2, PrecioMedio, PrecioUltimaCompra, FechaUltimaCompra FROM dat_almacen_articulos WHERE IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) +
                                                                                               " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"]) +
                                                                                               " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]));
                // In this branch the stock is only read; the increment and rounding come after the
                // if/else, so the update and the insert share them.
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    String strQueryUpdate = "update dat_almacen_articulos set PrecioUltimaCompra=?PrecioUltimaCompra, FechaUltimaCompra=?FechaUltimaCompra, PrecioMedio=?PrecioMedio, StockActual=?StockActual, StockActual2=?StockActual2, Modificado=1, Operacion='M' "
                                            + " where IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"])
                                            + " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"])
                                            + " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]);
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    // Same last-purchase rule as at item level, applied to the warehouse's own
                    // stored date and price.
                    DateTime.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["FechaUltimaCompra"]), out dateFechaUltimaCompra);

                    if (DateTime.Compare(dateFechaDocumento, dateFechaUltimaCompra) > 0)
                    {
                        dateFechaUltimaCompra = dateFechaDocumento;
                        decPrecioUltimaCompra = decPrecioMovimiento;
                    }
                    else
                    {
                        decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioUltimaCompra"]), out decPrecioUltimaCompra);
                    }

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedio);
                    // Same seeding and weighted formula as at item level, but using the
                    // warehouse's own stock and average.
                    if (decPrecioMedio == 0) decPrecioMedio = decPrecioMovimiento;

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActualViejo);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual2"]), out decStockActual2Viejo);
                    if (decStockActualViejo + decCantidad != 0)
                    {
                        decPrecioMedio = ((decStockActualViejo * decPrecioMedio) + (decCantidad * decPrecioMovimiento)) / (decStockActualViejo + decCantidad);
                    }

                }
                else
                {
                    // New warehouse row with Operacion 'A'. Usuario is copied from the movement
                    // after MySqlHelper.EscapeString because it is placed inside the SQL text
                    // between quotes.
                    String strQueryInsert = "insert into dat_almacen_articulos (IdAlmacen, IdArticulo, IdEmpresa, StockActual, StockActual2, PrecioMedio, PrecioUltimaCompra, FechaUltimaCompra, Modificado, Operacion, Usuario) values ("
                                            + Convert.ToString(drMovimiento["IdAlmacen"]) + ", "
                                            + Convert.ToString(drMovimiento["IdArticulo"]) + ", "
                                            + Convert.ToString(drMovimiento["CodEmpresa"]) + ", ?StockActual, ?StockActual2, ?PrecioMedio, ?PrecioUltimaCompra, ?FechaUltimaCompra, 1, 'A', '" + MySqlHelper.EscapeString(Convert.ToString(drMovimiento["Usuario"])) + "')";
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryInsert);
                    dateFechaUltimaCompra = dateFechaDocumento;
                    decPrecioUltimaCompra = decPrecioMovimiento;
                    decPrecioMedio = 0;
                    decPrecioMedio = decPrecioMovimiento;
                    decStockActualViejo = 0;
                    decStockActual2Viejo = 0;
                    // With zero starting stock the formula gives (0 + q*P)/q = P, so a new row's
                    // average is the movement price whether or not Cantidad is zero. The last
                    // purchase price and date also come from this movement.
                    if (decCantidad != 0)
                    {
                        decPrecioMedio = ((decStockActualViejo * decPrecioMedio) + (decCantidad * decPrecioMovimiento)) / (decStockActualViejo + decCantidad);
                    }
                }

                // Actualizamos Stock
                decStockActualViejo += decCantidad;
                // Shared by both warehouse branches: an existing row with 7 units and an entry of
                // 5 stores 12.00, and a new row stores the entry itself.
                decStockActual2Viejo += decCantidad2;

                // Redondeamos.
                decPrecioUltimaCompra = Math.Round(decPrecioUltimaCompra, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                decPrecioMedio = Math.Round(decPrecioMedio, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                decStockActualViejo = Math.Round(decStockActualViejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                decStockActual2Viejo = Math.Round(decStockActual2Viejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);

                // Rellenamos parametros
                AccesoDatosGenerico.LimpiarParametros(dbCommand);
                AccesoDatosGenerico.AddParametro(dbCommand, "PrecioUltimaCompra", decPrecioUltimaCompra);
                AccesoDatosGenerico.AddParametro(dbCommand, "FechaUltimaCompra", dateFechaUltimaCompra.ToString("yyyy/MM/dd HH:mm:ss"), DbType.DateTime);
                AccesoDatosGenerico.AddParametro(dbCommand, "PrecioMedio", decPrecioMedio);
                AccesoDatosGenerico.AddParametro(dbCommand, "StockActual", decStockActualViejo);
                AccesoDatosGenerico.AddParametro(dbCommand, "StockActual2", decStockActual2Viejo);
                // Executes either the warehouse update or the insert built above, depending on
                // whether the row existed.
                dbCommand.Transaction = dbTransaction;
                // Ejecutamos
                dbCommand.ExecuteNonQuery();
                
                // Añadimos el nuevo movimiento a dat_movimientos_almacen                

                String strQuery = "update dat_movimientos_almacen set StockActual=?StockActual, StockActual2=?StockActual2, PrecioMedioCalculado=?PrecioMedioCalculado, ImporteMovimiento=?ImporteMovimiento, Modificado=0, Operacion='M' where CodEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) + " and CodTienda=" + Convert.ToString(drMovimiento["CodTienda"]) + " and CodBalanzaMaestra=" + Convert.ToString(drMovimiento["CodBalanzaMaestra"]) + " and CodBalanzaEsclava=" + Convert.ToString(drMovimiento["CodBalanzaEsclava"]) + " and IdMovimiento=" + Convert.ToString(drMovimiento["IdMovimiento"]);
                // Records the outcome on the movement itself, keyed by company, store, master
                // scale, slave scale and IdMovimiento. Setting Modificado=0 is what keeps the row
                // out of the next poll. The stock and average written here are the warehouse-level
                // values, not the item totals.
                IDbCommand dbCommand3 = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQuery);

                AccesoDatosGenerico.LimpiarParametros(dbCommand3);
                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual", decStockActualViejo);
                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual2", decStockActual2Viejo);
                AccesoDatosGenerico.AddParametro(dbCommand3, "PrecioMedioCalculado", decPrecioMedio);

                // Redondeamos el Importe.
                decimal m_decImporteMovimiento = decCantidad * decPrecioMovimiento;
                // The amount is the quantity times the movement's own price, not the average: 5
                // units at 3.000 give 15.000.
                m_decImporteMovimiento = Math.Round(m_decImporteMovimiento, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                AccesoDatosGenerico.AddParametro(dbCommand3, "ImporteMovimiento", m_decImporteMovimiento);

                dbCommand3.Transaction = dbTransaction;
                dbCommand3.ExecuteNonQuery();

                // Terminamos
                dbTransaction.Commit();
            }
            catch (Exception ex)
            {
                if (dbTransaction != null)
                {
                    // Undoes every write of this movement, including a warehouse insert. The
                    // rethrow then carries the error to MovimientosThread, which stops the loop.
                    dbTransaction.Rollback();
                }
                throw ex;
            }

        }

        /// <summary>
        /// Handles an 'I' movement whose TipoDocumento is 'TV'. Stock goes back in without touching
        /// the average or the last purchase price. The current warehouse average is recorded on the
        /// movement as both its price and its calculated average, and the amount is the quantity
        /// times that average.
        /// </summary>
        private void Movimiento_I_Reapertura(DataRow drMovimiento)
        {
            IDbTransaction dbTransaction = null;
            try
            {
                dbTransaction = this.CONEXION.BeginTransaction();

                int iRedondeoArticulo = 3;
                int iRedondeoStockActual = 2;

                decimal decCantidad;
                decimal.TryParse(Convert.ToString(drMovimiento["Cantidad"]), out decCantidad);
                decimal decCantidad2;
                decimal.TryParse(Convert.ToString(drMovimiento["Cantidad2"]), out decCantidad2);

                // Impacto sobre el Precio Medio nulo.
                decimal decPrecioMedio = 0;
                decimal decStockActualViejo;
                decimal decStockActual2Viejo;
                IDbCommand dbCommand;

                // Ahora actualizamos los StocksActuales.
                DataSet dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT StockActual, StockActual2, PrecioMedio FROM dat_articulo WHERE IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]) + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]));
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    // Only the two stock columns are updated at item level. PrecioMedio is read
                    // here, but the value recorded on the movement is the warehouse average read
                    // below.
                    String strQueryUpdate = "update dat_articulo set StockActual=?StockActual, StockActual2=?StockActual2, Modificado=1, Operacion='M' "
                                            + " where IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"])
                                            + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]);
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedio);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActualViejo);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual2"]), out decStockActual2Viejo);

                    // Adds the quantity back: 8 in stock plus a reopened 2 gives 10.00.
                    decStockActualViejo += decCantidad;
                    decStockActual2Viejo += decCantidad2;

                    // Redondeamos.
                    decStockActualViejo = Math.Round(decStockActualViejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                    decStockActual2Viejo = Math.Round(decStockActual2Viejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                    // Rellenamos parametros
                    AccesoDatosGenerico.LimpiarParametros(dbCommand);
                    AccesoDatosGenerico.AddParametro(dbCommand, "StockActual", decStockActualViejo);
                    AccesoDatosGenerico.AddParametro(dbCommand, "StockActual2", decStockActual2Viejo);
                    dbCommand.Transaction = dbTransaction;
                    // Ejecutamos.
                    dbCommand.ExecuteNonQuery();
                }

                // The average from this read is the one recorded on the movement. When the
                // warehouse row is missing it is zero, so the movement's price and amount come out
                // as zero too.
                dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT StockActual, StockActual2, PrecioMedio FROM dat_almacen_articulos WHERE IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) +
                                                                                               " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"]) +
                                                                                               " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]));
                // Existing warehouse row: the stock and average are read here, and the increment
                // happens after the if/else.
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    String strQueryUpdate = "update dat_almacen_articulos set StockActual=?StockActual, StockActual2=?StockActual2, Modificado=1, Operacion='M' "
                                            + " where IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"])
                                            + " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"])
                                            + " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]);
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedio);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActualViejo);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual2"]), out decStockActual2Viejo);
                }
                else
                {
                    // A new warehouse row starts at zero stock and a zero average. PrecioMedio is
                    // the only parameter added inside this branch, ahead of the shared stock
                    // parameters.
                    String strQueryInsert = "insert into dat_almacen_articulos (IdAlmacen, IdArticulo, IdEmpresa, StockActual, StockActual2, PrecioMedio, Modificado, Operacion, Usuario) values ("
                                            + Convert.ToString(drMovimiento["IdAlmacen"]) + ", "
                                            + Convert.ToString(drMovimiento["IdArticulo"]) + ", "
                                            + Convert.ToString(drMovimiento["CodEmpresa"]) + ", ?StockActual, ?StockActual2, ?PrecioMedio, 1, 'A', '" + MySqlHelper.EscapeString(Convert.ToString(drMovimiento["Usuario"])) + "')";
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryInsert);
                    decPrecioMedio = 0;
                    decStockActualViejo = 0;
                    decStockActual2Viejo = 0;
                    // Redondeamos el PrecioMedio.
                    decPrecioMedio = Math.Round(decPrecioMedio, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                    AccesoDatosGenerico.AddParametro(dbCommand, "PrecioMedio", decPrecioMedio);
                }

                // Actualizamos Stock
                decStockActualViejo += decCantidad;
                // Shared increment for both warehouse branches. No LimpiarParametros is called
                // before the stock parameters are added, so the insert keeps its PrecioMedio
                // parameter.
                decStockActual2Viejo += decCantidad2;

                // Redondeamos.
                decStockActualViejo = Math.Round(decStockActualViejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                decStockActual2Viejo = Math.Round(decStockActual2Viejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);

                // Rellenamos parametros
                AccesoDatosGenerico.AddParametro(dbCommand, "StockActual", decStockActualViejo);
                AccesoDatosGenerico.AddParametro(dbCommand, "StockActual2", decStockActual2Viejo);
                dbCommand.Transaction = dbTransaction;
                // Ejecutamos
                dbCommand.ExecuteNonQuery();

                // Añadimos el nuevo movimiento a dat_movimientos_almacen                
                String strQuery = "update dat_movimientos_almacen set StockActual=?StockActual, StockActual2=?StockActual2, PrecioMedioCalculado=?PrecioMedioCalculado, PrecioMovimiento=?PrecioMovimiento, ImporteMovimiento=?ImporteMovimiento, Modificado=0, Operacion='M' where CodEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) + " and CodTienda=" + Convert.ToString(drMovimiento["CodTienda"]) + " and CodBalanzaMaestra=" + Convert.ToString(drMovimiento["CodBalanzaMaestra"]) + " and CodBalanzaEsclava=" + Convert.ToString(drMovimiento["CodBalanzaEsclava"]) + " and IdMovimiento=" + Convert.ToString(drMovimiento["IdMovimiento"]);
                // Writes the warehouse stock, the average as both PrecioMedioCalculado and
                // PrecioMovimiento, and the amount, and clears Modificado.
                IDbCommand dbCommand3 = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQuery);

                AccesoDatosGenerico.LimpiarParametros(dbCommand3);
                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual", decStockActualViejo);
                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual2", decStockActual2Viejo);
                AccesoDatosGenerico.AddParametro(dbCommand3, "PrecioMedioCalculado", decPrecioMedio);

                AccesoDatosGenerico.AddParametro(dbCommand3, "PrecioMovimiento", decPrecioMedio);

                // Redondeamos el Importe.
                decimal m_decImporteMovimiento = decCantidad * decPrecioMedio;
                // For 2 units reopened at an average of 1.2345 the amount is 2.469. The average
                // itself is stored as read, without rounding in this method.
                m_decImporteMovimiento = Math.Round(m_decImporteMovimiento, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                AccesoDatosGenerico.AddParametro(dbCommand3, "ImporteMovimiento", m_decImporteMovimiento);

                dbCommand3.Transaction = dbTransaction;
                dbCommand3.ExecuteNonQuery();
                
                dbTransaction.Commit();
            }
            catch (Exception ex)
            {
                if (dbTransaction != null)
                {
                    dbTransaction.Rollback();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Applies a stock exit. It subtracts Cantidad and Cantidad2 from the item and warehouse
        /// stock and leaves the averages unchanged. The warehouse's current average values the
        /// exit, so the movement is recorded with that average as its price and a negative amount.
        /// </summary>
        private void Movimiento_O(DataRow drMovimiento)
        {
            IDbTransaction dbTransaction = null;
            try
            {
                dbTransaction = this.CONEXION.BeginTransaction();

                int iRedondeoArticulo = 3;
                int iRedondeoStockActual = 2;

                decimal decCantidad;
                decimal.TryParse(Convert.ToString(drMovimiento["Cantidad"]), out decCantidad);
                decimal decCantidad2;
                decimal.TryParse(Convert.ToString(drMovimiento["Cantidad2"]), out decCantidad2);

                decimal decStockActualViejo;
                decimal decStockActual2Viejo;
                // Stays zero when the warehouse row is missing, which makes the recorded price and
                // amount zero.
                decimal decPrecioMedioViejo = 0;
                IDbCommand dbCommand;

                // Ahora actualizamos los StocksActuales.
                DataSet dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT StockActual, StockActual2 FROM dat_articulo WHERE IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]) + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]));
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    // Among the stock updates, only this one also sets Usuario to 'Stock' on the
                    // item row.
                    String strQueryUpdate = "update dat_articulo set StockActual=?StockActual, StockActual2=?StockActual2, Modificado=1, Operacion='M', Usuario='Stock'"
                                            + " where IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"])
                                            + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]);
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActualViejo);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual2"]), out decStockActual2Viejo);

                    // No lower bound is applied: 2 in stock minus an exit of 5 stores -3.00.
                    decStockActualViejo -= decCantidad;
                    decStockActual2Viejo -= decCantidad2;

                    // Redondeamos.
                    decStockActualViejo = Math.Round(decStockActualViejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                    decStockActual2Viejo = Math.Round(decStockActual2Viejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                    // Rellenamos parametros
                    AccesoDatosGenerico.LimpiarParametros(dbCommand);
                    AccesoDatosGenerico.AddParametro(dbCommand, "StockActual", decStockActualViejo);
                    AccesoDatosGenerico.AddParametro(dbCommand, "StockActual2", decStockActual2Viejo);
                    dbCommand.Transaction = dbTransaction;
                    // Ejecutamos.
                    dbCommand.ExecuteNonQuery();
                }

                dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT StockActual, StockActual2, PrecioMedio FROM dat_almacen_articulos WHERE IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) +
                                                                                               " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"]) +
                                                                                               " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]));
                // Existing warehouse row: the old stock and the average that values the exit are
                // read here, and the subtraction happens after the if/else.
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    String strQueryUpdate = "update dat_almacen_articulos set StockActual=?StockActual, StockActual2=?StockActual2, Modificado=1, Operacion='M' "
                                            + " where IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"])
                                            + " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"])
                                            + " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]);
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActualViejo);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual2"]), out decStockActual2Viejo);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedioViejo);
                }
                else
                {
                    // A missing warehouse row is created with a zero average. After the shared
                    // subtraction below, its stock equals minus the exit.
                    String strQueryInsert = "insert into dat_almacen_articulos (IdAlmacen, IdArticulo, IdEmpresa, StockActual, StockActual2, PrecioMedio, Modificado, Operacion, Usuario) values ("
                                            + Convert.ToString(drMovimiento["IdAlmacen"]) + ", "
                                            + Convert.ToString(drMovimiento["IdArticulo"]) + ", "
                                            + Convert.ToString(drMovimiento["CodEmpresa"]) + ", ?StockActual, ?StockActual2, ?PrecioMedio, 1, 'A', '" + MySqlHelper.EscapeString(Convert.ToString(drMovimiento["Usuario"])) + "')";
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryInsert);
                    decPrecioMedioViejo = 0;
                    decStockActualViejo = 0;
                    decStockActual2Viejo = 0;
                    AccesoDatosGenerico.AddParametro(dbCommand, "PrecioMedio", decPrecioMedioViejo);
                }

                // Actualizamos Stock
                decStockActualViejo -= decCantidad;
                // Shared by both branches: 7 in the warehouse minus an exit of 3 stores 4.00.
                decStockActual2Viejo -= decCantidad2;

                // Redondeamos.
                decStockActualViejo = Math.Round(decStockActualViejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                decStockActual2Viejo = Math.Round(decStockActual2Viejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);

                // Rellenamos parametros
                AccesoDatosGenerico.AddParametro(dbCommand, "StockActual", decStockActualViejo);
                AccesoDatosGenerico.AddParametro(dbCommand, "StockActual2", decStockActual2Viejo);
                dbCommand.Transaction = dbTransaction;
                // Ejecutamos
                dbCommand.ExecuteNonQuery();
                
                // Añadimos el nuevo movimiento a dat_movimientos_almacen
                String strQuery = "update dat_movimientos_almacen set StockActual=?StockActual, StockActual2=?StockActual2, PrecioMedioCalculado=?PrecioMedioCalculado, PrecioMovimiento=?PrecioMovimiento, ImporteMovimiento=?ImporteMovimiento, Modificado=0, Operacion='M' where CodEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) + " and CodTienda=" + Convert.ToString(drMovimiento["CodTienda"]) + " and CodBalanzaMaestra=" + Convert.ToString(drMovimiento["CodBalanzaMaestra"]) + " and CodBalanzaEsclava=" + Convert.ToString(drMovimiento["CodBalanzaEsclava"]) + " and IdMovimiento=" + Convert.ToString(drMovimiento["IdMovimiento"]);
                // Same movement-row update as the other stock types. PrecioMedioCalculado and
                // PrecioMovimiento both carry the warehouse average read before the exit.
                IDbCommand dbCommand3 = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQuery);

                AccesoDatosGenerico.LimpiarParametros(dbCommand3);
                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual", decStockActualViejo);
                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual2", decStockActual2Viejo);
                AccesoDatosGenerico.AddParametro(dbCommand3, "PrecioMedioCalculado", decPrecioMedioViejo);

                AccesoDatosGenerico.AddParametro(dbCommand3, "PrecioMovimiento", decPrecioMedioViejo);

                // Redondeamos el Importe.
                decimal m_decImporteMovimiento = -decCantidad * decPrecioMedioViejo;
                // The negative sign records the exit as an outflow of value: 3 units at an average
                // of 2.500 give -7.500.
                m_decImporteMovimiento = Math.Round(m_decImporteMovimiento, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                AccesoDatosGenerico.AddParametro(dbCommand3, "ImporteMovimiento", m_decImporteMovimiento);
                
                dbCommand3.Transaction = dbTransaction;
                dbCommand3.ExecuteNonQuery();

                dbTransaction.Commit();
            }
            catch (Exception ex)
            {
                if (dbTransaction != null)
                {
                    dbTransaction.Rollback();
                }
                throw ex;
            }

        }

        /// <summary>
        /// Adjusts the average price without changing stock. Cantidad times PrecioMovimiento is
        /// spread over the current stock at item and warehouse level. Neither stock column is
        /// written back; the movement row receives the stock that was read, the new average and the
        /// amount.
        /// </summary>
        private void Movimiento_II(DataRow drMovimiento)
        {
            IDbTransaction dbTransaction = null;
            try
            {
                dbTransaction = this.CONEXION.BeginTransaction();

                int iRedondeoArticulo = 3;

                decimal decPrecioMovimiento;
                decimal.TryParse(Convert.ToString(drMovimiento["PrecioMovimiento"]), out decPrecioMovimiento);
                decimal decCantidad;
                decimal.TryParse(Convert.ToString(drMovimiento["Cantidad"]), out decCantidad);

                // Ahora actualizamos el precio medio.
                decimal decPrecioMedio = 0;
                // These start at zero, so the movement row receives zeros when neither the item
                // nor the warehouse row exists.
                decimal decStockActual = 0;
                decimal decStockActual2 = 0;

                DataSet dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT StockActual, PrecioMedio FROM dat_articulo WHERE IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]) + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]));
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    String strQueryUpdate = "update dat_articulo set PrecioMedio=?PrecioMedio, Modificado=1, Operacion='M' "
                                            + " where IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"])
                                            + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]);
                    IDbCommand dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActual);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedio);
                    // Divides by the unchanged stock, not stock plus Cantidad. With 10 units at
                    // 2.000, Cantidad 5 and PrecioMovimiento 0.200: (20 + 1)/10 = 2.100. With zero
                    // stock the stored average is written back as read.
                    if (decStockActual != 0)
                    {
                        decPrecioMedio = ((decStockActual * decPrecioMedio) + (decCantidad * decPrecioMovimiento)) / decStockActual;
                    }

                    // Redondeamos.
                    decPrecioMedio = Math.Round(decPrecioMedio, iRedondeoArticulo, MidpointRounding.AwayFromZero);

                    // Rellenamos parametros
                    AccesoDatosGenerico.LimpiarParametros(dbCommand);
                    AccesoDatosGenerico.AddParametro(dbCommand, "PrecioMedio", decPrecioMedio);
                    dbCommand.Transaction = dbTransaction;

                    // Ejecutamos
                    dbCommand.ExecuteNonQuery();
                }

                                
                dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT StockActual, StockActual2, PrecioMedio FROM dat_almacen_articulos WHERE IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) +
                                                                                               " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"]) +
                                                                                               " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]));
                // There is no insert here. Without a warehouse row only the item average is
                // adjusted, and the movement row carries the item-level stock and average;
                // StockActual2 then stays zero because the item read does not fetch it.
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    String strQueryUpdate = "update dat_almacen_articulos set PrecioMedio=?PrecioMedio, Modificado=1, Operacion='M' "
                                            + " where IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"])
                                            + " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"])
                                            + " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]);
                    IDbCommand dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActual);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual2"]), out decStockActual2);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedio);
                    if (decStockActual != 0)
                    {
                        decPrecioMedio = ((decStockActual * decPrecioMedio) + (decCantidad * decPrecioMovimiento)) / decStockActual;
                    }

                    // Redondeamos.
                    decPrecioMedio = Math.Round(decPrecioMedio, iRedondeoArticulo, MidpointRounding.AwayFromZero);

                    // Rellenamos parametros
                    AccesoDatosGenerico.LimpiarParametros(dbCommand);
                    AccesoDatosGenerico.AddParametro(dbCommand, "PrecioMedio", decPrecioMedio);
                    dbCommand.Transaction = dbTransaction;

                    // Ejecutamos.
                    dbCommand.ExecuteNonQuery();
                }

                // Añadimos el nuevo movimiento a dat_movimientos_almacen
                String strQuery = "update dat_movimientos_almacen set StockActual=?StockActual, StockActual2=?StockActual2, PrecioMedioCalculado=?PrecioMedioCalculado, ImporteMovimiento=?ImporteMovimiento, Modificado=0, Operacion='M' where CodEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) + " and CodTienda=" + Convert.ToString(drMovimiento["CodTienda"]) + " and CodBalanzaMaestra=" + Convert.ToString(drMovimiento["CodBalanzaMaestra"]) + " and CodBalanzaEsclava=" + Convert.ToString(drMovimiento["CodBalanzaEsclava"]) + " and IdMovimiento=" + Convert.ToString(drMovimiento["IdMovimiento"]);
                // When the warehouse row exists, the values recorded here are the warehouse stock
                // and average, because they overwrote the item values read earlier.
                IDbCommand dbCommand3 = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQuery);

                AccesoDatosGenerico.LimpiarParametros(dbCommand3);
                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual", decStockActual);
                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual2", decStockActual2);
                AccesoDatosGenerico.AddParametro(dbCommand3, "PrecioMedioCalculado", decPrecioMedio);

                // Redondeamos el Importe.
                decimal m_decImporteMovimiento = decCantidad * decPrecioMovimiento;
                // The amount is Cantidad times PrecioMovimiento: 5 at 0.200 give 1.000.
                m_decImporteMovimiento = Math.Round(m_decImporteMovimiento, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                AccesoDatosGenerico.AddParametro(dbCommand3, "ImporteMovimiento", m_decImporteMovimiento);

                dbCommand3.Transaction = dbTransaction;
                dbCommand3.ExecuteNonQuery();

                dbTransaction.Commit();
            }
            catch (Exception ex)
            {
                if (dbTransaction != null)
                {
                    dbTransaction.Rollback();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Applies a stock count that resets the warehouse stock to Cantidad and Cantidad2. The
        /// item total moves by the same difference. The movement row is rewritten so that Cantidad
        /// and Cantidad2 hold the difference instead of the counted figures, valued at the
        /// warehouse average.
        /// </summary>
        private void Movimiento_RS(DataRow drMovimiento)
        {
            IDbTransaction dbTransaction = null;
            try
            {
                dbTransaction = this.CONEXION.BeginTransaction();

                int iRedondeoArticulo = 3;
                int iRedondeoStockActual = 2;

                decimal decCantidad;
                decimal.TryParse(Convert.ToString(drMovimiento["Cantidad"]), out decCantidad);
                decimal decCantidad2;
                decimal.TryParse(Convert.ToString(drMovimiento["Cantidad2"]), out decCantidad2);

                // Impacto sobre el Precio Medio nulo.
                decimal decPrecioMedio = 0;
                decimal decStockActual = 0;
                decimal decStockActual2 = 0;
                IDbCommand dbCommand;

                //Primero descontamos el stock viejo y añadimos el stock nuevo.
                DataSet dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT StockActual, StockActual2 FROM dat_articulo WHERE IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]) + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]));
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    // Warehouse stock before the count. It is zero when the warehouse row is
                    // missing, in which case the full counted amount is added to the item total.
                    decimal decCantidadVieja = 0;
                    decimal decCantidad2Vieja = 0;
                    DataSet dsStockArticuloOld = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "select StockActual, StockActual2 FROM dat_almacen_articulos WHERE IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) +
                                                                                               " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"]) +
                                                                                               " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]));
                    
                    if (dsStockArticuloOld.Tables[0].Rows.Count > 0)
                    {
                        decimal.TryParse(Convert.ToString(dsStockArticuloOld.Tables[0].Rows[0]["StockActual"]), out decCantidadVieja);
                        decimal.TryParse(Convert.ToString(dsStockArticuloOld.Tables[0].Rows[0]["StockActual2"]), out decCantidad2Vieja);
                    }

                    String strQueryUpdate = "update dat_articulo set StockActual=?StockActual, StockActual2=?StockActual2, Modificado=1, Operacion='M' "
                                            + " where IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"])
                                            + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]);
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActual);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual2"]), out decStockActual2);

                    // Swaps this warehouse's old stock for the counted stock inside the item
                    // total. With 50 for the item, 20 in this warehouse and a count of 18, the
                    // item gets 50 - 20 + 18 = 48.00.
                    decStockActual = decStockActual - decCantidadVieja + decCantidad;
                    decStockActual2 = decStockActual2 - decCantidad2Vieja + decCantidad2;

                    // Redondeamos.
                    decStockActual = Math.Round(decStockActual, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                    decStockActual2 = Math.Round(decStockActual2, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                    // Rellenamos parametros
                    AccesoDatosGenerico.LimpiarParametros(dbCommand);
                    AccesoDatosGenerico.AddParametro(dbCommand, "StockActual", decStockActual);
                    AccesoDatosGenerico.AddParametro(dbCommand, "StockActual2", decStockActual2);
                    dbCommand.Transaction = dbTransaction;
                    // Ejecutamos.
                    dbCommand.ExecuteNonQuery();
                }

                dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT StockActual, StockActual2, PrecioMedio FROM dat_almacen_articulos WHERE IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) +
                                                                                               " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"]) +
                                                                                               " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]));
                // Nothing in this method has written the warehouse row yet, so this read returns
                // the same old stock that the item step subtracted.
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    String strQueryUpdate = "update dat_almacen_articulos set StockActual=?StockActual, StockActual2=?StockActual2, Modificado=1, Operacion='M' "
                                            + " where IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"])
                                            + " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"])
                                            + " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]);
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedio);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActual);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual2"]), out decStockActual2);
                }
                else
                {
                    // A new warehouse row is inserted without a PrecioMedio, so the average used
                    // to value the movement below is zero.
                    String strQueryInsert = "insert into dat_almacen_articulos (IdAlmacen, IdArticulo, IdEmpresa, StockActual, StockActual2, Modificado, Operacion, Usuario) values ("
                                            + Convert.ToString(drMovimiento["IdAlmacen"]) + ", "
                                            + Convert.ToString(drMovimiento["IdArticulo"]) + ", "
                                            + Convert.ToString(drMovimiento["CodEmpresa"]) + ", ?StockActual, ?StockActual2, 1, 'A', '" + MySqlHelper.EscapeString(Convert.ToString(drMovimiento["Usuario"])) + "')";
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryInsert);
                    decPrecioMedio = 0;
                    decStockActual = 0;
                    decStockActual2 = 0;
                }

                // Turns the counted figure into the change from the old stock: a count of 18
                // against 20 makes Cantidad -2, and the next step adds it back to restore 18.00 as
                // the new warehouse stock.
                decCantidad -= decStockActual;
                decCantidad2 -= decStockActual2;

                // Actualizamos Stock
                decStockActual += decCantidad;
                decStockActual2 += decCantidad2;

                // Redondeamos.
                decStockActual = Math.Round(decStockActual, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                decStockActual2 = Math.Round(decStockActual2, iRedondeoStockActual, MidpointRounding.AwayFromZero);

                // Rellenamos parametros
                AccesoDatosGenerico.AddParametro(dbCommand, "StockActual", decStockActual);
                AccesoDatosGenerico.AddParametro(dbCommand, "StockActual2", decStockActual2);
                dbCommand.Transaction = dbTransaction;
                // Ejecutamos
                dbCommand.ExecuteNonQuery();

                // Añadimos el nuevo movimiento a dat_movimientos_almacen
                String strQuery = "update dat_movimientos_almacen set StockActual=?StockActual, StockActual2=?StockActual2, PrecioMedioCalculado=?PrecioMedioCalculado, PrecioMovimiento=?PrecioMovimiento, Cantidad=?Cantidad, Cantidad2=?Cantidad2, ImporteMovimiento=?ImporteMovimiento, Modificado=0, Operacion='M' where CodEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) + " and CodTienda=" + Convert.ToString(drMovimiento["CodTienda"]) + " and CodBalanzaMaestra=" + Convert.ToString(drMovimiento["CodBalanzaMaestra"]) + " and CodBalanzaEsclava=" + Convert.ToString(drMovimiento["CodBalanzaEsclava"]) + " and IdMovimiento=" + Convert.ToString(drMovimiento["IdMovimiento"]);
                IDbCommand dbCommand3 = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQuery);

                AccesoDatosGenerico.LimpiarParametros(dbCommand3);

                // The difference, rounded to 2 decimals, replaces the movement's Cantidad and
                // Cantidad2, so afterwards the row describes the adjustment that was applied.
                decCantidad = Math.Round(decCantidad, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                decCantidad2 = Math.Round(decCantidad2, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                AccesoDatosGenerico.AddParametro(dbCommand3, "Cantidad", decCantidad);
                AccesoDatosGenerico.AddParametro(dbCommand3, "Cantidad2", decCantidad2);

                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual", decStockActual);
                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual2", decStockActual2);
                AccesoDatosGenerico.AddParametro(dbCommand3, "PrecioMedioCalculado", decPrecioMedio);

                AccesoDatosGenerico.AddParametro(dbCommand3, "PrecioMovimiento", decPrecioMedio);

                // Redondeamos el Importe.
                decimal m_decImporteMovimiento = decCantidad * decPrecioMedio;
                // Values the difference at the warehouse average: -2 at 2.500 give -5.000.
                m_decImporteMovimiento = Math.Round(m_decImporteMovimiento, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                AccesoDatosGenerico.AddParametro(dbCommand3, "ImporteMovimiento", m_decImporteMovimiento);

                dbCommand3.Transaction = dbTransaction;
                dbCommand3.ExecuteNonQuery();

                dbTransaction.Commit();
            }
            catch (Exception ex)
            {
                if (dbTransaction != null)
                {
                    dbTransaction.Rollback();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Applies a new average price, taken from PrecioMedioCalculado, to one warehouse. The
        /// warehouse average is set to it outright. The item average moves by the price change
        /// weighted by the warehouse's share of item stock. The movement row records the price
        /// difference and its value over the warehouse stock, and stock is never changed.
        /// </summary>
        private void Movimiento_RP(DataRow drMovimiento)
        {
            IDbTransaction dbTransaction = null;
            try
            {
                dbTransaction = this.CONEXION.BeginTransaction();

                int iRedondeoArticulo = 3;

                decimal decPrecioMedio;
                // The target average comes from the movement's PrecioMedioCalculado column, which
                // the final update below leaves as it is.
                decimal.TryParse(Convert.ToString(drMovimiento["PrecioMedioCalculado"]), out decPrecioMedio);

                // Ahora actualizamos los el precio medio en dat_articulo,dat_almacen_articulos.
                decimal decPrecioMedioViejo = 0;
                decimal decPrecioMedioViejoAlm = 0;
                decimal decStockActual = 0;
                decimal decStockActual2 = 0;
                IDbCommand dbCommand;

                DataSet dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT PrecioMedio, StockActual FROM dat_articulo WHERE IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]) + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]));
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    // This warehouse read goes through ConfiguracionApp.CONEXION_UPICKER instead
                    // of CONEXION and is given no transaction. It supplies the warehouse's average
                    // and stock before the change, or zeros when the row is missing.
                    DataSet dsStockArticulo2 = AccesoDatosGenerico.EjecutaQuery(ConfiguracionApp.CONEXION_UPICKER, "SELECT PrecioMedio, StockActual FROM dat_almacen_articulos WHERE IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) + " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"]) + " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]));
                    decimal decPrecioMedioViejoAlmVIEJO = 0;
                    decimal decStockActualAlmacenVIEJO = 0;
                    if (dsStockArticulo2.Tables[0].Rows.Count > 0)
                    {
                        decimal.TryParse(Convert.ToString(dsStockArticulo2.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedioViejoAlmVIEJO);
                        decimal.TryParse(Convert.ToString(dsStockArticulo2.Tables[0].Rows[0]["StockActual"]), out decStockActualAlmacenVIEJO);
                    }

                    String strQueryUpdate = "update dat_articulo set PrecioMedio=?PrecioMedio, Modificado=1, Operacion='M' "
                                            + " where IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"])
                                            + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]);
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedioViejo);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActual);

                    // Shifts the item average by the warehouse price change times warehouse stock
                    // over item stock. With the item at 100 units and 2.000, the warehouse at 40
                    // units and 2.000, and a new price of 2.500: 2 + 0.5*40/100 = 2.200. When item
                    // stock is not positive, the stored average is written back as read.
                    if (decStockActual > 0)
                    {
                        decPrecioMedioViejo = decPrecioMedioViejo + (decPrecioMedio - decPrecioMedioViejoAlmVIEJO) * decStockActualAlmacenVIEJO / decStockActual;
                        decPrecioMedioViejo = Math.Round(decPrecioMedioViejo, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                    }

                    // Rellenamos parametros
                    AccesoDatosGenerico.LimpiarParametros(dbCommand);
                    AccesoDatosGenerico.AddParametro(dbCommand, "PrecioMedio", decPrecioMedioViejo);
                    dbCommand.Transaction = dbTransaction;
                    // Ejecutamos.
                    dbCommand.ExecuteNonQuery();
                }

                dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT StockActual, StockActual2, PrecioMedio FROM dat_almacen_articulos WHERE IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) +
                                                                                               " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"]) +
                                                                                               " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]));
                // Both old-average variables take the warehouse's stored average.
                // decPrecioMedioViejoAlm keeps it for the difference below, while
                // decPrecioMedioViejo is overwritten by the target after the if/else.
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    String strQueryUpdate = "update dat_almacen_articulos set PrecioMedio=?PrecioMedio, Modificado=1, Operacion='M' "
                                            + " where IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"])
                                            + " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"])
                                            + " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]);
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedioViejo);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedioViejoAlm);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActual);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual2"]), out decStockActual2);
                }
                else
                {
                    // A missing warehouse row is inserted with only the new average. Its stock is
                    // not set in the insert and counts as zero for the movement row.
                    String strQueryInsert = "insert into dat_almacen_articulos (IdAlmacen, IdArticulo, IdEmpresa, PrecioMedio, Modificado, Operacion, Usuario) values ("
                                            + Convert.ToString(drMovimiento["IdAlmacen"]) + ", "
                                            + Convert.ToString(drMovimiento["IdArticulo"]) + ", "
                                            + Convert.ToString(drMovimiento["CodEmpresa"]) + ", ?PrecioMedio, 1, 'A', '" + MySqlHelper.EscapeString(Convert.ToString(drMovimiento["Usuario"])) + "')";
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryInsert);
                    decPrecioMedioViejo = 0;
                    decPrecioMedioViejoAlm = 0;
                    decStockActual = 0;
                    decStockActual2 = 0;
                }

                // Redondeamos el PrecioMedio.
                decPrecioMedioViejo = Math.Round(decPrecioMedio, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                
                // Rellenamos parametros
                AccesoDatosGenerico.LimpiarParametros(dbCommand);
                // On both the update and the insert path, the warehouse average is replaced by the
                // rounded target, whatever it was before.
                AccesoDatosGenerico.AddParametro(dbCommand, "PrecioMedio", decPrecioMedioViejo);
                dbCommand.Transaction = dbTransaction;
                // Ejecutamos.
                dbCommand.ExecuteNonQuery();

                // Añadimos el nuevo movimiento a dat_movimientos_almacen

                String strQuery = "update dat_movimientos_almacen set StockActual=?StockActual, StockActual2=?StockActual2, PrecioMovimiento=?PrecioMovimiento, ImporteMovimiento=?ImporteMovimiento, Modificado=0, Operacion='M' where CodEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) + " and CodTienda=" + Convert.ToString(drMovimiento["CodTienda"]) + " and CodBalanzaMaestra=" + Convert.ToString(drMovimiento["CodBalanzaMaestra"]) + " and CodBalanzaEsclava=" + Convert.ToString(drMovimiento["CodBalanzaEsclava"]) + " and IdMovimiento=" + Convert.ToString(drMovimiento["IdMovimiento"]);
                IDbCommand dbCommand3 = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQuery);

                AccesoDatosGenerico.LimpiarParametros(dbCommand3);
                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual", decStockActual);
                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual2", decStockActual2);

                // Price change per unit: 2.500 new minus 2.000 old gives 0.500. For a new
                // warehouse row the old value is zero, so the whole target price is recorded.
                decimal decPrecioMovimiento = decPrecioMedioViejo - decPrecioMedioViejoAlm;
                decPrecioMovimiento = Math.Round(decPrecioMovimiento, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                AccesoDatosGenerico.AddParametro(dbCommand3, "PrecioMovimiento", decPrecioMovimiento);

                // Redondeamos el Importe.
                decimal m_decImporteMovimiento = decStockActual * (decPrecioMedioViejo - decPrecioMedioViejoAlm);
                // Value of the change over the warehouse stock: 40 units times 0.500 give 20.000.
                // For a new row the stock is zero, and so is the amount.
                m_decImporteMovimiento = Math.Round(m_decImporteMovimiento, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                AccesoDatosGenerico.AddParametro(dbCommand3, "ImporteMovimiento", m_decImporteMovimiento);

                dbCommand3.Transaction = dbTransaction;
                dbCommand3.ExecuteNonQuery();

                dbTransaction.Commit();
            }
            catch (Exception ex)
            {
                if (dbTransaction != null)
                {
                    dbTransaction.Rollback();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Revalues one warehouse's stock to a total amount given in ImporteMovimiento. The
        /// warehouse average becomes that amount divided by its stock. The item average is shifted
        /// by the same per-unit change, weighted by the warehouse's share of item stock. The
        /// movement row records the new average and the increase in value.
        /// </summary>
        private void Movimiento_RI(DataRow drMovimiento)
        {
            IDbTransaction dbTransaction = null;
            try
            {
                dbTransaction = this.CONEXION.BeginTransaction();

                int iRedondeoArticulo = 3;

                decimal decImporteMovimiento;
                decimal.TryParse(Convert.ToString(drMovimiento["ImporteMovimiento"]), out decImporteMovimiento);

                // Ahora actualizamos los el precio medio en dat_articulo,dat_almacen_articulos.
                decimal decPrecioMedioViejo = 0;
                decimal decPrecioMedioViejoAlm = 0;
                decimal decImporteStockActual = 0;
                decimal decStockActual = 0;
                decimal decStockActual2 = 0;
                IDbCommand dbCommand;

                DataSet dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT PrecioMedio, StockActual FROM dat_articulo WHERE IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]) + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]));
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    // As in Movimiento_RP, the warehouse's average and stock before the change are
                    // read through CONEXION_UPICKER, outside the movement's transaction.
                    DataSet dsStockArticulo2 = AccesoDatosGenerico.EjecutaQuery(ConfiguracionApp.CONEXION_UPICKER, "SELECT PrecioMedio, StockActual FROM dat_almacen_articulos WHERE IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) + " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"]) + " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]));
                    decimal decPrecioMedioViejoAlmVIEJO = 0;
                    decimal decStockActualAlmacenVIEJO = 0;
                    if (dsStockArticulo2.Tables[0].Rows.Count > 0)
                    {
                        decimal.TryParse(Convert.ToString(dsStockArticulo2.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedioViejoAlmVIEJO);
                        decimal.TryParse(Convert.ToString(dsStockArticulo2.Tables[0].Rows[0]["StockActual"]), out decStockActualAlmacenVIEJO);
                    }

                    String strQueryUpdate = "update dat_articulo set PrecioMedio=?PrecioMedio, Modificado=1, Operacion='M' "
                                            + " where IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"])
                                            + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]);
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedioViejo);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActual);

                    // The amount divided by the old warehouse stock is the new unit value; its gap
                    // from the old warehouse average, times warehouse stock over item stock, moves
                    // the item average. With the item at 100 units and 2.000, the warehouse at 40
                    // units and 2.000, and an amount of 100.000: 100/40 = 2.5, then 2 + 0.5*40/100
                    // = 2.200.
                    if (decStockActual != 0 && decStockActualAlmacenVIEJO != 0)
                    {
                        decPrecioMedioViejo = decPrecioMedioViejo + ((decImporteMovimiento / decStockActualAlmacenVIEJO) - decPrecioMedioViejoAlmVIEJO) * decStockActualAlmacenVIEJO / decStockActual;
                    }

                    // Rounded on every path, including when item stock is zero and the stored
                    // average is written back.
                    decPrecioMedioViejo = Math.Round(decPrecioMedioViejo, iRedondeoArticulo, MidpointRounding.AwayFromZero);

                    // Rellenamos parametros
                    AccesoDatosGenerico.LimpiarParametros(dbCommand);
                    AccesoDatosGenerico.AddParametro(dbCommand, "PrecioMedio", decPrecioMedioViejo);
                    dbCommand.Transaction = dbTransaction;
                    // Ejecutamos.
                    dbCommand.ExecuteNonQuery();
                }

                dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT StockActual, StockActual2, PrecioMedio FROM dat_almacen_articulos WHERE IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) +
                                                                                               " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"]) +
                                                                                               " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]));
                // Existing warehouse row: both average variables take its stored average.
                // decPrecioMedioViejoAlm becomes the basis for the stock value subtracted below.
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    String strQueryUpdate = "update dat_almacen_articulos set PrecioMedio=?PrecioMedio, Modificado=1, Operacion='M' "
                                            + " where IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"])
                                            + " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"])
                                            + " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]);
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedioViejo);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedioViejoAlm);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActual);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual2"]), out decStockActual2);
                }
                else
                {
                    // A missing warehouse row is inserted with only an average, and its stock
                    // counts as zero, so the average computed below stays zero.
                    String strQueryInsert = "insert into dat_almacen_articulos (IdAlmacen, IdArticulo, IdEmpresa, PrecioMedio, Modificado, Operacion, Usuario) values ("
                                            + Convert.ToString(drMovimiento["IdAlmacen"]) + ", "
                                            + Convert.ToString(drMovimiento["IdArticulo"]) + ", "
                                            + Convert.ToString(drMovimiento["CodEmpresa"]) + ", ?PrecioMedio, 1, 'A', '" + MySqlHelper.EscapeString(Convert.ToString(drMovimiento["Usuario"])) + "')";
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryInsert);
                    decPrecioMedioViejo = 0;
                    decPrecioMedioViejoAlm = 0;
                    decStockActual = 0;
                    decStockActual2 = 0;
                }


                // Calculamos el nuevo precio medio del almacen.
                if (decStockActual != 0)
                {
                    // Current stock value at the old warehouse average: 40 units at 2.000 give
                    // 80.000.
                    decImporteStockActual = decStockActual * decPrecioMedioViejoAlm;
                    // The stock value cancels out, so this equals the amount over the stock: (80 +
                    // (100 - 80))/40 = 2.500. With zero stock the old average is kept and
                    // decImporteStockActual stays zero.
                    decPrecioMedioViejo = (decStockActual * decPrecioMedioViejo + (decImporteMovimiento - decImporteStockActual)) / decStockActual;
                }

                // Redondeamos el PrecioMedio.
                decPrecioMedioViejo = Math.Round(decPrecioMedioViejo, iRedondeoArticulo, MidpointRounding.AwayFromZero);

                // Rellenamos parametros
                AccesoDatosGenerico.LimpiarParametros(dbCommand);
                AccesoDatosGenerico.AddParametro(dbCommand, "PrecioMedio", decPrecioMedioViejo);
                dbCommand.Transaction = dbTransaction;
                // Ejecutamos.
                dbCommand.ExecuteNonQuery();

                // Añadimos el nuevo movimiento a dat_movimientos_almacen
                String strQuery = "update dat_movimientos_almacen set StockActual=?StockActual, StockActual2=?StockActual2, PrecioMedioCalculado=?PrecioMedioCalculado, PrecioMovimiento=?PrecioMovimiento, ImporteMovimiento=?ImporteMovimiento, Modificado=0, Operacion='M' where CodEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) + " and CodTienda=" + Convert.ToString(drMovimiento["CodTienda"]) + " and CodBalanzaMaestra=" + Convert.ToString(drMovimiento["CodBalanzaMaestra"]) + " and CodBalanzaEsclava=" + Convert.ToString(drMovimiento["CodBalanzaEsclava"]) + " and IdMovimiento=" + Convert.ToString(drMovimiento["IdMovimiento"]);
                IDbCommand dbCommand3 = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQuery);

                AccesoDatosGenerico.LimpiarParametros(dbCommand3);
                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual", decStockActual);
                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual2", decStockActual2);
                // The new warehouse average is written both as PrecioMedioCalculado and as
                // PrecioMovimiento.
                AccesoDatosGenerico.AddParametro(dbCommand3, "PrecioMedioCalculado", decPrecioMedioViejo);

                AccesoDatosGenerico.AddParametro(dbCommand3, "PrecioMovimiento", decPrecioMedioViejo);

                // Redondeamos el Importe.
                decImporteMovimiento = decImporteMovimiento - decImporteStockActual;
                // The recorded amount is the increase in value, not the new total: 100 - 80 =
                // 20.000. With zero stock the whole ImporteMovimiento is recorded.
                decimal m_decImporteMovimiento = Math.Round(decImporteMovimiento, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                AccesoDatosGenerico.AddParametro(dbCommand3, "ImporteMovimiento", m_decImporteMovimiento);

                dbCommand3.Transaction = dbTransaction;
                dbCommand3.ExecuteNonQuery();

                dbTransaction.Commit();
            }
            catch (Exception ex)
            {
                if (dbTransaction != null)
                {
                    dbTransaction.Rollback();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Applies a transfer out of a warehouse. Quantities are subtracted from the item and
        /// warehouse stock as for an exit, averages are left alone, and the movement records the
        /// warehouse average with a negative amount. Unlike Movimiento_O, it does not set Usuario
        /// on the item row.
        /// </summary>
        private void Movimiento_TO(DataRow drMovimiento)
        {
            IDbTransaction dbTransaction = null;
            try
            {
                dbTransaction = this.CONEXION.BeginTransaction();

                int iRedondeoArticulo = 3;
                int iRedondeoStockActual = 2;

                decimal decCantidad;
                decimal.TryParse(Convert.ToString(drMovimiento["Cantidad"]), out decCantidad);
                decimal decCantidad2;
                decimal.TryParse(Convert.ToString(drMovimiento["Cantidad2"]), out decCantidad2);

                decimal decStockActualViejo = 0;
                decimal decStockActual2Viejo = 0;
                decimal decPrecioMedioViejo = 0;
                IDbCommand dbCommand;

                // Ahora actualizamos los StocksActuales.
                DataSet dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT StockActual, StockActual2 FROM dat_articulo WHERE IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]) + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]));
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    String strQueryUpdate = "update dat_articulo set StockActual=?StockActual, StockActual2=?StockActual2, Modificado=1, Operacion='M' "
                                            + " where IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"])
                                            + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]);
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActualViejo);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual2"]), out decStockActual2Viejo);

                    // The item total drops by the transferred quantity: 30 minus 4 stores 26.00.
                    decStockActualViejo -= decCantidad;
                    decStockActual2Viejo -= decCantidad2;

                    // Redondeamos.
                    decStockActualViejo = Math.Round(decStockActualViejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                    decStockActual2Viejo = Math.Round(decStockActual2Viejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                    // Rellenamos parametros
                    AccesoDatosGenerico.LimpiarParametros(dbCommand);
                    AccesoDatosGenerico.AddParametro(dbCommand, "StockActual", decStockActualViejo);
                    AccesoDatosGenerico.AddParametro(dbCommand, "StockActual2", decStockActual2Viejo);
                    dbCommand.Transaction = dbTransaction;
                    // Ejecutamos.
                    dbCommand.ExecuteNonQuery();
                }

                dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT StockActual, StockActual2, PrecioMedio FROM dat_almacen_articulos WHERE IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) +
                                                                                               " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"]) +
                                                                                               " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]));
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    String strQueryUpdate = "update dat_almacen_articulos set StockActual=?StockActual, StockActual2=?StockActual2, Modificado=1, Operacion='M' "
                                            + " where IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"])
                                            + " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"])
                                            + " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]);
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActualViejo);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual2"]), out decStockActual2Viejo);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedioViejo);
                }
                else
                {
                    // A missing warehouse row is inserted with a zero average, so the transfer is
                    // valued at zero. After the subtraction below, its stock equals minus the
                    // quantity.
                    String strQueryInsert = "insert into dat_almacen_articulos (IdAlmacen, IdArticulo, IdEmpresa, StockActual, StockActual2, PrecioMedio, Modificado, Operacion, Usuario) values ("
                                            + Convert.ToString(drMovimiento["IdAlmacen"]) + ", "
                                            + Convert.ToString(drMovimiento["IdArticulo"]) + ", "
                                            + Convert.ToString(drMovimiento["CodEmpresa"]) + ", ?StockActual, ?StockActual2, ?PrecioMedio, 1, 'A', '" + MySqlHelper.EscapeString(Convert.ToString(drMovimiento["Usuario"])) + "')";
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryInsert);
                    decPrecioMedioViejo = 0;
                    decStockActualViejo = 0;
                    decStockActual2Viejo = 0;
                    decPrecioMedioViejo = Math.Round(decPrecioMedioViejo, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                    AccesoDatosGenerico.AddParametro(dbCommand, "PrecioMedio", decPrecioMedioViejo);
                }

                // Actualizamos Stock
                decStockActualViejo -= decCantidad;
                decStockActual2Viejo -= decCantidad2;

                // Redondeamos.
                decStockActualViejo = Math.Round(decStockActualViejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                decStockActual2Viejo = Math.Round(decStockActual2Viejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                
                // Rellenamos parametros
                AccesoDatosGenerico.AddParametro(dbCommand, "StockActual", decStockActualViejo);
                AccesoDatosGenerico.AddParametro(dbCommand, "StockActual2", decStockActual2Viejo);
                dbCommand.Transaction = dbTransaction;
                // Ejecutamos
                dbCommand.ExecuteNonQuery();

                // Añadimos el nuevo movimiento a dat_movimientos_almacen
                String strQuery = "update dat_movimientos_almacen set StockActual=?StockActual, StockActual2=?StockActual2, PrecioMedioCalculado=?PrecioMedioCalculado, PrecioMovimiento=?PrecioMovimiento, ImporteMovimiento=?ImporteMovimiento, Modificado=0, Operacion='M' where CodEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) + " and CodTienda=" + Convert.ToString(drMovimiento["CodTienda"]) + " and CodBalanzaMaestra=" + Convert.ToString(drMovimiento["CodBalanzaMaestra"]) + " and CodBalanzaEsclava=" + Convert.ToString(drMovimiento["CodBalanzaEsclava"]) + " and IdMovimiento=" + Convert.ToString(drMovimiento["IdMovimiento"]);
                IDbCommand dbCommand3 = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQuery);

                AccesoDatosGenerico.LimpiarParametros(dbCommand3);
                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual", decStockActualViejo);
                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual2", decStockActual2Viejo);
                AccesoDatosGenerico.AddParametro(dbCommand3, "PrecioMedioCalculado", decPrecioMedioViejo);

                AccesoDatosGenerico.AddParametro(dbCommand3, "PrecioMovimiento", decPrecioMedioViejo);
                
                // Redondeamos el Importe.
                decimal m_decImporteMovimiento = -decCantidad * decPrecioMedioViejo;
                // Negative value of the transfer at the warehouse average: 4 units at 1.750 give
                // -7.000.
                m_decImporteMovimiento = Math.Round(m_decImporteMovimiento, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                AccesoDatosGenerico.AddParametro(dbCommand3, "ImporteMovimiento", m_decImporteMovimiento);

                dbCommand3.Transaction = dbTransaction;
                dbCommand3.ExecuteNonQuery();

                dbTransaction.Commit();
            }
            catch (Exception ex)
            {
                if (dbTransaction != null)
                {
                    dbTransaction.Rollback();
                }
                throw ex;
            }

        }

        /// <summary>
        /// Applies a transfer into a warehouse. It adds the quantities to item and warehouse stock
        /// and recomputes both averages with the same weighted formula as an entry, using
        /// decPrecioMovimiento as the incoming price. It then records the resulting warehouse
        /// average as the movement's price and values the amount with it. The last purchase price
        /// and date are not touched.
        /// </summary>
        private void Movimiento_TI(DataRow drMovimiento)
        {
            IDbTransaction dbTransaction = null;
            try
            {
                dbTransaction = this.CONEXION.BeginTransaction();

                int iRedondeoArticulo = 3;
                int iRedondeoStockActual = 2;

                decimal decCantidad;
                decimal.TryParse(Convert.ToString(drMovimiento["Cantidad"]), out decCantidad);
                decimal decCantidad2;
                decimal.TryParse(Convert.ToString(drMovimiento["Cantidad2"]), out decCantidad2);

                decimal decStockActualViejo = 0;
                decimal decStockActual2Viejo = 0;
                decimal decPrecioMovimiento = 0;
                decimal.TryParse(Convert.ToString(drMovimiento["PrecioMovimiento"]), out decPrecioMovimiento);
                decimal decPrecioMedio = 0;
                IDbCommand dbCommand;

                // Ahora actualizamos los StocksActuales.
                DataSet dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT StockActual, StockActual2, PrecioMedio FROM dat_articulo WHERE IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]) + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]));
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    String strQueryUpdate = "update dat_articulo set PrecioMedio=?PrecioMedio, StockActual=?StockActual, StockActual2=?StockActual2, Modificado=1, Operacion='M' "
                    + " where IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"])
                    + " and IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]);
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedio);
                    if (decPrecioMedio == 0) decPrecioMedio = decPrecioMovimiento;
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActualViejo);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual2"]), out decStockActual2Viejo);
                    // Same weighted formula as in Movimiento_I. It is skipped when the resulting
                    // stock would be zero, which keeps the stored or seeded average.
                    if (decStockActualViejo + decCantidad != 0)
                    {
                        decPrecioMedio = ((decStockActualViejo * decPrecioMedio) + (decCantidad * decPrecioMovimiento)) / (decStockActualViejo + decCantidad);
                    }

                    // Item stock rises only after the average has used the old quantity: 12 plus 3
                    // stores 15.00.
                    decStockActualViejo += decCantidad;
                    decStockActual2Viejo += decCantidad2;

                    // Redondeamos.
                    decPrecioMedio = Math.Round(decPrecioMedio, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                    decStockActualViejo = Math.Round(decStockActualViejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                    decStockActual2Viejo = Math.Round(decStockActual2Viejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                    // Rellenamos parametros
                    AccesoDatosGenerico.LimpiarParametros(dbCommand);
                    AccesoDatosGenerico.AddParametro(dbCommand, "PrecioMedio", decPrecioMedio);
                    AccesoDatosGenerico.AddParametro(dbCommand, "StockActual", decStockActualViejo);
                    AccesoDatosGenerico.AddParametro(dbCommand, "StockActual2", decStockActual2Viejo);
                    dbCommand.Transaction = dbTransaction;
                    // Ejecutamos.
                    dbCommand.ExecuteNonQuery();
                }

                dsStockArticulo = AccesoDatosGenerico.EjecutaQuery(this.CONEXION, "SELECT StockActual, StockActual2, PrecioMedio FROM dat_almacen_articulos WHERE IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) +
                                                                                               " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"]) +
                                                                                               " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]));
                if (dsStockArticulo.Tables[0].Rows.Count > 0)
                {
                    String strQueryUpdate = "update dat_almacen_articulos set PrecioMedio=?PrecioMedio, StockActual=?StockActual, StockActual2=?StockActual2, Modificado=1, Operacion='M' "
                                            + " where IdEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"])
                                            + " and IdAlmacen=" + Convert.ToString(drMovimiento["IdAlmacen"])
                                            + " and IdArticulo=" + Convert.ToString(drMovimiento["IdArticulo"]);
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);

                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["PrecioMedio"]), out decPrecioMedio);
                    if (decPrecioMedio == 0) decPrecioMedio = decPrecioMovimiento;
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual"]), out decStockActualViejo);
                    decimal.TryParse(Convert.ToString(dsStockArticulo.Tables[0].Rows[0]["StockActual2"]), out decStockActual2Viejo);
                    if (decStockActualViejo + decCantidad != 0)
                    {
                        decPrecioMedio = ((decStockActualViejo * decPrecioMedio) + (decCantidad * decPrecioMovimiento)) / (decStockActualViejo + decCantidad);
                    }
                }
                else
                {
                    // A new warehouse row starts from zero stock and, through the formula below,
                    // an average equal to decPrecioMovimiento.
                    String strQueryInsert = "insert into dat_almacen_articulos (IdAlmacen, IdArticulo, IdEmpresa, StockActual, StockActual2, PrecioMedio, Modificado, Operacion, Usuario) values ("
                                            + Convert.ToString(drMovimiento["IdAlmacen"]) + ", "
                                            + Convert.ToString(drMovimiento["IdArticulo"]) + ", "
                                            + Convert.ToString(drMovimiento["CodEmpresa"]) + ", ?StockActual, ?StockActual2, ?PrecioMedio, 1, 'A', '" + MySqlHelper.EscapeString(Convert.ToString(drMovimiento["Usuario"])) + "')";
                    dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryInsert);
                    decPrecioMedio = decPrecioMovimiento;
                    decStockActualViejo = 0;
                    decStockActual2Viejo = 0;
                    if (decCantidad != 0)
                    {
                        decPrecioMedio = ((decStockActualViejo * decPrecioMedio) + (decCantidad * decPrecioMovimiento)) / (decStockActualViejo + decCantidad);
                    }
                }

                // Actualizamos Stock
                decStockActualViejo += decCantidad;
                decStockActual2Viejo += decCantidad2;

                // Redondeamos.
                decPrecioMedio = Math.Round(decPrecioMedio, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                decStockActualViejo = Math.Round(decStockActualViejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                decStockActual2Viejo = Math.Round(decStockActual2Viejo, iRedondeoStockActual, MidpointRounding.AwayFromZero);
                
                // Rellenamos parametros
                AccesoDatosGenerico.LimpiarParametros(dbCommand);
                // Unlike the other stock types, both the warehouse update and the insert set
                // PrecioMedio here, after any earlier parameters have been cleared.
                AccesoDatosGenerico.AddParametro(dbCommand, "PrecioMedio", decPrecioMedio);
                AccesoDatosGenerico.AddParametro(dbCommand, "StockActual", decStockActualViejo);
                AccesoDatosGenerico.AddParametro(dbCommand, "StockActual2", decStockActual2Viejo);
                dbCommand.Transaction = dbTransaction;
                // Ejecutamos
                dbCommand.ExecuteNonQuery();

                // Añadimos el nuevo movimiento a dat_movimientos_almacen
                String strQuery = "update dat_movimientos_almacen set StockActual=?StockActual, StockActual2=?StockActual2, PrecioMedioCalculado=?PrecioMedioCalculado, PrecioMovimiento=?PrecioMovimiento, ImporteMovimiento=?ImporteMovimiento, Modificado=0, Operacion='M' where CodEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) + " and CodTienda=" + Convert.ToString(drMovimiento["CodTienda"]) + " and CodBalanzaMaestra=" + Convert.ToString(drMovimiento["CodBalanzaMaestra"]) + " and CodBalanzaEsclava=" + Convert.ToString(drMovimiento["CodBalanzaEsclava"]) + " and IdMovimiento=" + Convert.ToString(drMovimiento["IdMovimiento"]);
                IDbCommand dbCommand3 = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQuery);

                AccesoDatosGenerico.LimpiarParametros(dbCommand3);
                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual", decStockActualViejo);
                AccesoDatosGenerico.AddParametro(dbCommand3, "StockActual2", decStockActual2Viejo);
                AccesoDatosGenerico.AddParametro(dbCommand3, "PrecioMedioCalculado", decPrecioMedio);

                AccesoDatosGenerico.AddParametro(dbCommand3, "PrecioMovimiento", decPrecioMedio);
                
                // Redondeamos el Importe.
                decimal m_decImporteMovimiento = decCantidad * decPrecioMedio;
                // The amount is the transferred quantity at the new warehouse average: 3 units at
                // 2.000 give 6.000.
                m_decImporteMovimiento = Math.Round(m_decImporteMovimiento, iRedondeoArticulo, MidpointRounding.AwayFromZero);
                AccesoDatosGenerico.AddParametro(dbCommand3, "ImporteMovimiento", m_decImporteMovimiento);

                dbCommand3.Transaction = dbTransaction;
                dbCommand3.ExecuteNonQuery();

                dbTransaction.Commit();
            }
            catch (Exception ex)
            {
                if (dbTransaction != null)
                {
                    dbTransaction.Rollback();
                }
                throw ex;
            }

        }

        /// <summary>
        /// Adds Cantidad as loyalty points to one customer and marks the movement done; no stock is
        /// involved. The customer is chosen by the movement's IdEmpresa and CodigoCPA columns,
        /// while the movement row itself is keyed by CodEmpresa like every other type.
        /// </summary>
        private void Movimiento_PF(DataRow drMovimiento)
        {
            IDbTransaction dbTransaction = null;
            try
            {
                dbTransaction = this.CONEXION.BeginTransaction();

                decimal decPuntos;
                // Cantidad carries the points. Null or unparseable values add 0, and negative
                // values subtract.
                decimal.TryParse(Convert.ToString(drMovimiento["Cantidad"]), out decPuntos);
                int iCodigoCPA;
                int.TryParse(Convert.ToString(drMovimiento["CodigoCPA"]), out iCodigoCPA);
                int iEmpresa;
                int.TryParse(Convert.ToString(drMovimiento["IdEmpresa"]), out iEmpresa);
                
                // IFNULL makes a customer with no points start from zero, so null plus 15 stores
                // 15. If no customer matches, the update changes no row and the movement is still
                // marked done.
                String strQueryUpdate = ""
                        + "update dat_cliente set PuntosFidelidad = (IFNULL(PuntosFidelidad,0) + ?Puntos), Modificado=?Modificado, Operacion='M'"
                        + " where IdEmpresa = ?IdEmpresa and IdCliente = ?IdCliente";
                IDbCommand dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);
                AccesoDatosGenerico.LimpiarParametros(dbCommand);
                AccesoDatosGenerico.AddParametro(dbCommand, "Puntos", decPuntos);
                AccesoDatosGenerico.AddParametro(dbCommand, "IdCliente", iCodigoCPA);
                AccesoDatosGenerico.AddParametro(dbCommand, "IdEmpresa", iEmpresa);
                // Flags the customer row as changed, as the stock methods do with Modificado=1.
                AccesoDatosGenerico.AddParametro(dbCommand, "Modificado", "1");
                dbCommand.Transaction = dbTransaction;
                dbCommand.ExecuteNonQuery();

                strQueryUpdate = ""
                    + "update dat_movimientos_almacen set Modificado=?Modificado, Operacion='M' "
                    + "where CodEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) 
                        + " and CodTienda=" + Convert.ToString(drMovimiento["CodTienda"]) 
                        + " and CodBalanzaMaestra=" + Convert.ToString(drMovimiento["CodBalanzaMaestra"]) 
                        + " and CodBalanzaEsclava=" + Convert.ToString(drMovimiento["CodBalanzaEsclava"]) 
                        + " and IdMovimiento=" + Convert.ToString(drMovimiento["IdMovimiento"]);
                // Marks the movement row with Operacion 'M' through a parameterised Modificado;
                // the key columns are concatenated into the text as in the stock methods.
                IDbCommand dbCommand3 = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);
                AccesoDatosGenerico.LimpiarParametros(dbCommand3);
                AccesoDatosGenerico.AddParametro(dbCommand3, "Modificado", DbType.AnsiString);
                dbCommand3.Transaction = dbTransaction;
                dbCommand3.ExecuteNonQuery();

                dbTransaction.Commit();
            }
            catch (Exception ex)
            {
                if (dbTransaction != null)
                {
                    dbTransaction.Rollback();
                }
                throw ex;
            }

        }

        /// <summary>
        /// Adds ImporteMovimiento to one customer's open account in CuentaPendiente and marks the
        /// movement done. It has the same shape as Movimiento_PF, with the amount column in place
        /// of the points.
        /// </summary>
        private void Movimiento_CC(DataRow drMovimiento)
        {
            IDbTransaction dbTransaction = null;
            try
            {
                dbTransaction = this.CONEXION.BeginTransaction();

                decimal decImporte;
                decimal.TryParse(Convert.ToString(drMovimiento["ImporteMovimiento"]), out decImporte);
                int iCodigoCPA;
                int.TryParse(Convert.ToString(drMovimiento["CodigoCPA"]), out iCodigoCPA);
                int iEmpresa;
                int.TryParse(Convert.ToString(drMovimiento["IdEmpresa"]), out iEmpresa);
                
                // IFNULL treats an empty account as zero, so null plus 12.50 stores 12.50; a
                // negative amount reduces the balance.
                String strQueryUpdate = ""
                        + "update dat_cliente set CuentaPendiente = (IFNULL(CuentaPendiente,0) + ?Cuenta), Modificado=?Modificado, Operacion='M'"
                        + " where IdEmpresa = ?IdEmpresa and IdCliente = ?IdCliente";
                IDbCommand dbCommand = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);
                AccesoDatosGenerico.LimpiarParametros(dbCommand);
                AccesoDatosGenerico.AddParametro(dbCommand, "Cuenta", decImporte);
                AccesoDatosGenerico.AddParametro(dbCommand, "IdCliente", iCodigoCPA);
                AccesoDatosGenerico.AddParametro(dbCommand, "IdEmpresa", iEmpresa);
                AccesoDatosGenerico.AddParametro(dbCommand, "Modificado", "1");
                dbCommand.Transaction = dbTransaction;
                dbCommand.ExecuteNonQuery();

                strQueryUpdate = ""
                    + "update dat_movimientos_almacen set Modificado=?Modificado, Operacion='M' "
                    + "where CodEmpresa=" + Convert.ToString(drMovimiento["CodEmpresa"]) 
                        + " and CodTienda=" + Convert.ToString(drMovimiento["CodTienda"]) 
                        + " and CodBalanzaMaestra=" + Convert.ToString(drMovimiento["CodBalanzaMaestra"]) 
                        + " and CodBalanzaEsclava=" + Convert.ToString(drMovimiento["CodBalanzaEsclava"]) 
                        + " and IdMovimiento=" + Convert.ToString(drMovimiento["IdMovimiento"]);
                IDbCommand dbCommand3 = AccesoDatosGenerico.CreateCommand(this.CONEXION, strQueryUpdate);
                AccesoDatosGenerico.LimpiarParametros(dbCommand3);
                AccesoDatosGenerico.AddParametro(dbCommand3, "Modificado", DbType.AnsiString);
                dbCommand3.Transaction = dbTransaction;
                dbCommand3.ExecuteNonQuery();

                dbTransaction.Commit();
            }
            catch (Exception ex)
            {
                if (dbTransaction != null)
                {
                    dbTransaction.Rollback();
                }
                throw ex;
            }

        }

        #endregion
    }
}

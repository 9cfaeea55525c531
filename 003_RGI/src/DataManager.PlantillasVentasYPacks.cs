/*
 * Keeps scale-related data in the database in step with configuration and sales collection, inside
 * the static partial DataManager. On a master identity, it queues template-regeneration orders in
 * sys_com_ordenes for a scale and its slaves. It builds the shared list of scales to collect sales
 * from, either from dat_balanza or from the findia.ord file that the same loader can write. It
 * also writes startup users, a barcode row with id 20, pack contents and pack prices, and imports
 * template sections (dat_plantilla_plu) and templates (dat_plantilla) in 500-entry batches.
 * listaBalanzasRecibirVentas is filled under a lock, and listaBalanzasEnviarModificaciones is
 * cleared whenever an import or user update fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GeneralIntegration;
using System.Windows.Forms;
using ComunicacionesBalPC.ComunicacionesL;
using CommonClasses;
using System.IO;
using FuncionesCom;
using System.Text;
using System.Linq;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using System.Data.Odbc;
using AccesoDatosGenerico = GeneralIntegration.AccesoDatosGenerico;
using DatosComunes = GeneralIntegration.DatosComunes;
using FuncionesComunes = GeneralIntegration.FuncionesComunes;

namespace RGI
{
    public static partial class DataManager
    {
        #region funciones privadas


        /// <summary>
        /// Queues REGENERAR_PLANTILLAS orders for the given scale and for each of its slaves in
        /// dat_esclava. It does this only when this instance passes IdentidadBalanzaMaestra and
        /// some sys_seg_usuario row has RegenerarPlantilla=1. The inserts join the caller's
        /// transaction. Any exception is logged and not rethrown, so the caller carries on.
        /// </summary>
        private static void CrearOrdenGeneracionPlantillas(IDbConnection conexion, IDbTransaction transaccion, int idempresa, int idtienda, int idbalanza)
        {
            try
            {
                if (IdentidadBalanzaMaestra())
                {
                    int num = 0;
                    // A null or non-numeric count leaves num at 0, so no orders are created.
                    int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, "select count(*) from sys_seg_usuario where RegenerarPlantilla=1")), out num);
                    if (num > 0)
                    {
                        // The destination key is empresa-tienda-balanza. For example, empresa 1,
                        // tienda 2, balanza 5 gives "1-2-5", and slave 3 of that scale later
                        // becomes "1-2-5-3".
                        string destino = idempresa + "-" + idtienda + "-" + idbalanza;
                        string mensaje = "Master";
                        LogApl.GuardaLog("(RGI-I) Orden de regenerar plantillas para " + Convert.ToString(destino));
                        string sql = "select count(*) from sys_com_ordenes where idDestino='" + destino + "' and Realizado=0";
                        int num2;
                        int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, sql)), out num2);
                        // The slave loop sits inside this check, so when the master already has a
                        // pending (Realizado=0) order, its slaves get no new orders either.
                        if (num2 == 0)
                        {
                            int num3 = 0;
                            // The next id is MAX(IdOrden)+1. An empty table returns null, which
                            // parses to 0, giving id 1. Slaves keep counting from here: with a max
                            // of 41, the master gets 42 and the slaves get 43, 44 and so on.
                            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, "SELECT MAX(IdOrden) FROM sys_com_ordenes")), out num3);
                            num3++;
                            string cmdText = "INSERT INTO sys_com_ordenes (IdOrden, TipoOrden, IdDestino, Destino, Prioridad, Enviado, NIntentos, Realizado, Modificado, Usuario) VALUES (?IdOrden, ?TipoOrden, ?IdDestino, ?Destino, ?Prioridad, ?Enviado, ?NIntentos, ?Realizado, ?Modificado, ?Usuario)";
                            IDbCommand iDbCommand = AccesoDatosGenerico.CreateCommand(conexion, cmdText);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "IdOrden", Convert.ToString(num3), DbType.Int32);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "TipoOrden", "REGENERAR_PLANTILLAS", DbType.String);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "IdDestino", destino, DbType.String);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "Destino", mensaje, DbType.String);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "Prioridad", "100", DbType.String);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "Enviado", "1", DbType.Int16);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "NIntentos", "0", DbType.Int32);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "Realizado", "0", DbType.Int32);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "Modificado", "1", DbType.Int16);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "Usuario", "rgi", DbType.String);
                            iDbCommand.Transaction = transaccion;
                            iDbCommand.ExecuteNonQuery();
                            // From here on, the Destino column holds "Slave" for every row written
                            // in the loop.
                            mensaje = "Slave";
                            // The slave list is read through AccesoDatosGenerico.Connection, not
                            // the connection and transaction passed in.
                            DataTable dataTable = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT * FROM dat_esclava WHERE IdEmpresa=" + idempresa + " AND IdTienda=" + idtienda + " AND IdBalanza=" + idbalanza).Tables[0];
                            foreach (DataRow dataRow in dataTable.Rows)
                            {
                                string destino2 = destino + "-" + dataRow["IdEsclava"];
                                sql = "select count(*) from sys_com_ordenes where idDestino='" + destino2 + "' and Realizado=0";
                                // If this count fails to parse, TryParse sets num2 to 0 and the
                                // slave order is inserted.
                                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, sql)), out num2);
                                if (num2 == 0)
                                {
                                    // The id counter advances only when a slave order is actually
                                    // written, so ids stay consecutive.
                                    num3++;
                                    cmdText = "INSERT INTO sys_com_ordenes (IdOrden, TipoOrden, IdDestino, Destino, Prioridad, Enviado, NIntentos, Realizado, Modificado, Usuario) VALUES (?IdOrden, ?TipoOrden, ?IdDestino, ?Destino, ?Prioridad, ?Enviado, ?NIntentos, ?Realizado, ?Modificado, ?Usuario)";
                                    IDbCommand iDbCommand2 = AccesoDatosGenerico.CreateCommand(conexion, cmdText);
                                    AccesoDatosGenerico.AddParametro(iDbCommand2, "IdOrden", Convert.ToString(num3), DbType.Int32);
                                    AccesoDatosGenerico.AddParametro(iDbCommand2, "TipoOrden", "REGENERAR_PLANTILLAS", DbType.String);
                                    AccesoDatosGenerico.AddParametro(iDbCommand2, "IdDestino", destino2, DbType.String);
                                    AccesoDatosGenerico.AddParametro(iDbCommand2, "Destino", mensaje, DbType.String);
                                    AccesoDatosGenerico.AddParametro(iDbCommand2, "Prioridad", "100", DbType.String);
                                    AccesoDatosGenerico.AddParametro(iDbCommand2, "Enviado", "1", DbType.Int16);
                                    AccesoDatosGenerico.AddParametro(iDbCommand2, "NIntentos", "0", DbType.Int32);
                                    AccesoDatosGenerico.AddParametro(iDbCommand2, "Realizado", "0", DbType.Int32);
                                    AccesoDatosGenerico.AddParametro(iDbCommand2, "Modificado", "1", DbType.Int16);
                                    AccesoDatosGenerico.AddParametro(iDbCommand2, "Usuario", "rgi", DbType.String);
                                    iDbCommand2.Transaction = transaccion;
                                    iDbCommand2.ExecuteNonQuery();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("Function: CrearOrdenGeneracionPlantillas, Error; " + ex.Message + "; " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Loads DatosMemorizados on every call. Returns true only for empresa 1, tienda 1, master
        /// scale 1 and slave -1; any other combination gives false.
        /// </summary>
        public static bool IdentidadBalanzaMaestra()
        {
            bool result = false;
            DatosMemorizados datosMemorizados = DatosMemorizados.Cargar();
            if (datosMemorizados.idEmpresa == 1 && datosMemorizados.idTienda == 1 && datosMemorizados.idBalanzaMaestra == 1 && datosMemorizados.idBalanzaEsclava == -1)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Fills the shared list and writes no file.
        /// </summary>
        public static int CargarBalanzasRecibirVentas(IDbConnection conexion)
        {
            return DataManager.CargarBalanzasRecibirVentas(conexion, true, false);
        }

        /// <summary>
        /// Selects active scales (Operacion not 'B', ActivedScale 1), adding extra filters when
        /// Globales.CS_1000 is false. Returns -2 if nothing matched while the selected-scales
        /// filter was on, -1 if nothing matched otherwise, and 0 on success. The two flags choose
        /// whether to refill the shared list and whether to rewrite findia.ord.
        /// </summary>
        public static int CargarBalanzasRecibirVentas(IDbConnection conexion, bool addListaBalanzasRecibirVentas, bool addFicheroFinDiaManual)
        {
            bool usedBalSel = false;
            string sql = "SELECT * from dat_balanza WHERE Operacion != 'B' AND ActivedScale = 1";

            if (!Globales.CS_1000)
            {
                // Without the DFS_MTT licence, only scales of Globales.idTiendaMono are taken.
                if (!FuncionesComunes.EstadoLicencia("DFS_MTT", false))
                    sql += " AND IdTienda= " + Globales.idTiendaMono;
                if (Globales.exportarSeleccionadas)
                {
                    string sqlDfs = "Select * FROM dat_configuracion_dfs";
                    DataTable dtConfigDfs = AccesoDatosGenerico.EjecutaQuery(conexion, sqlDfs).Tables[0];
                    // The selection filter is added only when the column exists, the config has a
                    // row and its first row holds 1. usedBalSel records that this happened, so an
                    // empty result can be told apart as -2.
                    if (dtConfigDfs.Columns.Contains("GuardarSeleccionBalanzas") && dtConfigDfs.Rows.Count > 0 && Convert.ToInt32(dtConfigDfs.Rows[0]["GuardarSeleccionBalanzas"]) == 1)
                    {
                        sql += " AND Balanza_Seleccionada= 1";
                        usedBalSel = true;
                    }
                }

                sql += " AND BalanzaTradicional != 0";
            }

            // Grouping by the scale key yields one row per IdEmpresa/IdTienda/IdBalanza.
            sql += " GROUP BY IdEmpresa, IdTienda, IdBalanza";
            DataTable dtBalanzas = AccesoDatosGenerico.EjecutaQuery(conexion, sql).Tables[0];
            // Returning here leaves the previous list contents and the previous findia.ord
            // untouched.
            if (dtBalanzas.Rows.Count == 0)
            {
                if (usedBalSel)
                    return -2;
                else
                    return -1;
            }
            if (addListaBalanzasRecibirVentas)
            {
                // Clear and refill happen under one lock, so other holders of the lock never see a
                // half-built list.
                lock (listaBalanzasRecibirVentas)
                {
                    listaBalanzasRecibirVentas.Clear();
                    foreach (DataRow oRow in dtBalanzas.Rows)
                    {
                        listaBalanzasRecibirVentas.Add(DataManager.CargarBalanza(oRow));
                    }
                }
            }
            if (addFicheroFinDiaManual)
            {
                // Overwrites findia.ord (append false) in the startup folder with one line per
                // scale in the form IdEmpresa-IdTienda-IdBalanzaMaestra-DireccionLogica, for
                // example "1-1-3-12". CargarBalanzasRecibirVentasFicheroFinDia parses this format.
                StreamWriter sw = new StreamWriter(Application.StartupPath + "\\findia.ord", false, Encoding.ASCII);
                ////Actualizar la variable cada vez que se escriba en el fichero, asi no haria falta cerrar el fichero.
                sw.AutoFlush = true;
                foreach (DataRow oRow in dtBalanzas.Rows)
                {
                    Balanza oBalanza = CargarBalanza(oRow);
                    sw.WriteLine(oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra + "-" + oBalanza.DireccionLogica);
                }

                sw.Close();
                sw.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds the shared list from findia.ord, re-reading each listed scale from dat_balanza.
        /// Returns -1 when the list ends empty and 0 otherwise. A missing file makes the
        /// StreamReader constructor throw before the list is cleared.
        /// </summary>
        public static int CargarBalanzasRecibirVentasFicheroFinDia(IDbConnection conexion)
        {
            StreamReader sr = new StreamReader(Application.StartupPath + "\\findia.ord", Encoding.ASCII);
            lock (ListaBalanzasRecibirVentas)
            {
                ListaBalanzasRecibirVentas.Clear();
            }

            while (!sr.EndOfStream)
            {
                string lstBalanza = sr.ReadLine();
                // "1-1-3-12" splits into four fields. Lines with a different field count, or whose
                // first three fields are not integers such as "a-1-3-12", are skipped without
                // notice. The fourth field is never used.
                string[] cadenaSplit = lstBalanza.Split('-');
                int idEmpresa;
                int idTienda;
                int idBalanza;

                if (cadenaSplit.Length == 4 && int.TryParse(cadenaSplit[0], out idEmpresa) && int.TryParse(cadenaSplit[1], out idTienda) && int.TryParse(cadenaSplit[2], out idBalanza))
                {
                    // The re-query drops scales that were deleted or deactivated after the file
                    // was written.
                    string sql = "SELECT * from dat_balanza WHERE Operacion != 'B' AND ActivedScale = 1 AND IdEmpresa=" + idEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";";
                    DataTable dtBalanzas = AccesoDatosGenerico.EjecutaQuery(conexion, sql).Tables[0];
                    if (dtBalanzas.Rows.Count > 0)
                    {
                        lock (ListaBalanzasRecibirVentas)
                        {
                            foreach (DataRow oRow in dtBalanzas.Rows)
                            {
                                listaBalanzasRecibirVentas.Add(DataManager.CargarBalanza(oRow));
                            }
                        }
                    }
                }

            }
            sr.Close();
            sr.Dispose();
            if (ListaBalanzasRecibirVentas.Count == 0)
            {
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// Sets IdUsuarioArranque for each user's scale and marks the row modified with Operacion
        /// 'M', all inside the caller's transaction. On any failure it clears
        /// listaBalanzasEnviarModificaciones and rethrows.
        /// </summary>
        internal static void ActualizarUsuariosBalanzas(IDbConnection connection, IDbTransaction oTransaccion, List<FileConfig.User> lstUsuarios)
        {
            try
            {
                string sql = "update dat_balanza set IdUsuarioArranque = ?IdUsuarioArranque, Modificado = ?Modificado, Operacion = ?Operacion," +
                    " Usuario = ?Usuario, TimeStamp = CURRENT_TIMESTAMP() where IdEmpresa = ?IdEmpresa and IdTienda = ?IdTienda and IdBalanza = ?IdBalanza";
                sql = AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);
                foreach (FileConfig.User oUsuario in lstUsuarios)
                {
                    // Each user gets a fresh command bound to the same transaction; an empty list
                    // executes nothing.
                    IDbCommand command = AccesoDatosGenerico.CreateCommand(connection, sql);
                    AccesoDatosGenerico.AddParametro(command, "IdUsuarioArranque", oUsuario.IdUsuario);
                    AccesoDatosGenerico.AddParametro(command, "IdEmpresa", oUsuario.IdEmpresa);
                    AccesoDatosGenerico.AddParametro(command, "IdTienda", oUsuario.IdTienda);
                    AccesoDatosGenerico.AddParametro(command, "IdBalanza", oUsuario.IdBalanza);
                    AccesoDatosGenerico.AddParametro(command, "Modificado", 1);
                    AccesoDatosGenerico.AddParametro(command, "Operacion", "M");
                    AccesoDatosGenerico.AddParametro(command, "Usuario", "RGI");
                    command.Transaction = oTransaccion;
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }
                throw ex;
            }
        }

        //////CARGAMOS EL CÓDIGO REDUCIDO A 20
        private static void CrearCodigoBarras20(System.Data.IDbCommand comando, System.Data.IDbConnection conexion, System.Data.IDbTransaction transaccion)
        {
            // Inserts barcode row IdCodBarras 20 with format 1 when no non-deleted row exists for
            // empresa 1, then reports the outcome through Report. The comando argument is
            // replaced, so the value passed in is never used.
            try
            {
                StringBuilder sb = new StringBuilder();
                int id = 20;

                // Comprobación de IdCodBarras = 20
                string sql = "select count(IdCodBarras) from dat_cod_barras where IdCodBarras = " + id + " and IdEmpresa = 1" +
                             " and IdFormatosBarras = 1 and Operacion != 'B'";

                object result = GeneralIntegration.AccesoDatosGenerico.EjecutaScalar(conexion, sql);
                int existencias = 0;
                int.TryParse(Convert.ToString(result), out existencias);

                // When the row already exists, sb stays empty. The check below then skips
                // execution, and no report line is added.
                if (existencias < 1)
                {
                    // Si no existe la insertamos.
                    sb.Append("insert into dat_cod_barras (IdCodBarras, IdFormatosBarras, NombreCodBarras, Plantilla, Modificado, Operacion, Usuario, TimeStamp) values ");
                    // Both the name and the template column are set to the text "20".
                    sb.Append("(" + id + ", 1, '" + id + "', '" + id + "', 1, 'A', 'rgi', CURRENT_TIMESTAMP());");
                }
                if (!string.IsNullOrEmpty(sb.ToString()))
                {
                    comando = AccesoDatosGenerico.CreateCommand(conexion, sb.ToString());
                    comando.Transaction = transaccion;
                    int filasAfectadas = comando.ExecuteNonQuery();

                    if (filasAfectadas > 0)
                    {
                        CommonClasses.Report.AddLineaReport(CommonClasses.AccesoMensajes.ObtenerTraduccion("CodBarras20Inserted"));
                    }
                    else
                    {
                        CommonClasses.Report.AddLineaReport(CommonClasses.AccesoMensajes.ObtenerTraduccion("ErrorCodBarras20"));
                    }

                }

            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Upserts a pack line in the in-memory table, keyed on IdArticulo and IdPack. With no
        /// match it adds a new row; otherwise it overwrites Unidades and PrecioConIVA of the first
        /// match only.
        /// </summary>
        private static void AddDatosArticuloPack(ref DataTable dtArticuloPack, object idArticulo, object idPack, object cantidad, string precio)
        {
            // The filter is built from the raw values, for example "IdArticulo=15 AND idPack=3",
            // so both ids must format as valid expression literals.
            DataRow[] filas = dtArticuloPack.Select("IdArticulo=" + idArticulo + " AND idPack=" + idPack);
            if (filas.Length == 0)
            {
                DataRow oRow = dtArticuloPack.NewRow();
                oRow["IdArticulo"] = idArticulo;
                oRow["IdPack"] = idPack;
                oRow["Unidades"] = cantidad;
                oRow["PrecioConIVA"] = precio;
                dtArticuloPack.Rows.Add(oRow);
            }
            else
            {
                filas[0]["Unidades"] = cantidad;
                filas[0]["PrecioConIVA"] = precio;
                // AcceptChanges marks every row of the table as unchanged, including rows added
                // earlier.
                dtArticuloPack.AcceptChanges();
            }
        }

        /// <summary>
        /// Writes all rows of dtArticulosPack in one REPLACE statement and collects the distinct
        /// pack ids. For each pack it then sums Unidades*PrecioConIVA over all of that pack's
        /// dat_articulo_pack rows, including rows saved earlier, and stores the sum as the pack
        /// article's price. Everything runs on the caller's transaction.
        /// </summary>
        private static void GuardaArticulosPack(System.Data.IDbCommand comando, System.Data.IDbConnection conexion, System.Data.IDbTransaction transaccion, DataTable dtArticulosPack)
        {
            StringBuilder sb = new StringBuilder();
            List<int> cod_articulo = new List<int>();

            // Company 1's amount decimals are used only for the length check on each pack total.
            int decimalesImporte = DatosComunes.NumeroDecimalesImporteEmpresa(1, conexion);
            sb.Append("REPLACE INTO dat_articulo_pack (IdPack, IdArticulo, Unidades, PrecioConIVA, Modificado, Operacion, Usuario, TimeStamp) VALUES ");

            string mmm = string.Empty;

            #region foreach pack
            foreach (DataRow oRow in dtArticulosPack.Rows)
            {
                sb.Append("(");
                sb.Append(oRow["IdPack"].ToString());
                sb.Append(", ");
                sb.Append(oRow["IdArticulo"].ToString());
                sb.Append(", ");
                sb.Append(oRow["Unidades"].ToString());
                sb.Append(", ");
                sb.Append(oRow["PrecioConIVA"].ToString());
                sb.Append(", 1, 'M', 'rgi', CURRENT_TIMESTAMP()), ");
                int idArticulo = 0;
                // Despite its name, idArticulo holds IdPack: the pack id is also the dat_articulo
                // id updated below.
                int.TryParse(oRow["IdPack"].ToString(), out idArticulo);

                if (!cod_articulo.Contains(idArticulo))
                {
                    cod_articulo.Add(idArticulo);
                }
            }

            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                string sSql = sb.ToString();
                // Drops the trailing ", " after the last tuple and ends the statement with ";".
                sSql = sSql.Substring(0, sSql.Length - 2) + ";";
                comando = AccesoDatosGenerico.CreateCommand(conexion, sSql);
                comando.Transaction = transaccion;
                comando.ExecuteNonQuery();
            }
            #endregion

            #region actualiza el precio del articulo pack

            foreach (int A in cod_articulo)
            {
                string sql = "SELECT * FROM dat_articulo_pack where idPack = " + A.ToString() + ";";
                DataTable dtPack = AccesoDatosGenerico.EjecutaQuery(conexion, sql).Tables[0];

                double suma = 0.0;

                #region sumar precios articulos pack
                foreach (DataRow oRow in dtPack.Rows)
                {
                    int unidades = 0;
                    // Units parse as an int, so text such as "1.5" gives 0 and the line adds
                    // nothing. For example, lines (2, 1.50) and (1, 3.00) sum to 2*1.5 + 1*3 = 6.
                    int.TryParse(oRow["Unidades"].ToString(), out unidades);

                    double precio = 0;
                    // double.TryParse uses the current culture; unparsable prices count as 0.
                    double.TryParse(oRow["PrecioConIVA"].ToString(), out precio);
                    double resultado = unidades * precio;

                    suma += resultado;
                }
                #endregion

                string sumaString = suma.ToString();
                // A decimal comma from culture-formatted output, such as "6,5", becomes "6.5" so
                // the SQL literal is numeric.
                sumaString = sumaString.Replace(',', '.');
                // If the total formatted with decimalesImporte decimals is longer than 7
                // characters, the price is written as 0.0. With 2 decimals, "12345.67" has 8
                // characters and becomes 0.0.
                if (FuncionesComunes.FormateaFloat(sumaString, decimalesImporte).Length > 7)
                {
                    sumaString = "0.0";
                }

                // All updates are joined into one multi-statement string and executed with a
                // single command below.
                mmm += "UPDATE dat_articulo SET PrecioConIVA = " + sumaString + ", Modificado = 1, Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP() WHERE IdArticulo = " + A.ToString() + ";";
            }

            comando = AccesoDatosGenerico.CreateCommand(conexion, mmm);
            comando.Transaction = transaccion;
            comando.ExecuteNonQuery();

            #endregion
        }

        /// <summary>
        /// Null passes through as null. Callers wrap the result in quotes, and concatenating null
        /// yields '' in the SQL. Other values go through MySqlHelper.EscapeString.
        /// </summary>
        private static string EscaparValorSql(string valor)
        {
            if (valor == null)
            {
                return null;
            }
            return MySqlHelper.EscapeString(valor);
        }

        /// <summary>
        /// Permite actualizar las secciones de un articulo para particionar la base de datos que envia a la balanza.
        /// </summary>
        /// <param name="iDbConnection"></param>
        /// <param name="lstArticulos"></param>
        internal static bool ActualizarSeccionesArticulo(IDbConnection iDbConnection, List<FileConfig.Item> lstArticulos)
        {
            // Runs in its own transaction. Items whose IdPlantilla exists in dat_plantilla become
            // rows of a multi-row REPLACE into dat_plantilla_plu; other items become fixed-width
            // lines in FrmMain.LstLineasErrorBrarito. Deletion entries also queue soft-delete
            // updates that run after the REPLACEs, and then the transaction commits. Returns true
            // if any item took either path. On failure it rolls back, clears
            // listaBalanzasEnviarModificaciones and rethrows.
            IDbTransaction viDbTransaction = null;
            try
            {
                bool actualizaSeccionArticulo = false;
                viDbTransaction = iDbConnection.BeginTransaction();
                //Insertamos en la secciones la informacion.
                string sqlInsert = "REPLACE INTO dat_plantilla_plu(IdEmpresa, IdPlantilla , IdArticulo, Categoria, Nivel1, Nivel2, Visible, Imagen, TeclaDirecta, EANScaner, Modificado, Operacion, Usuario) values ";
                StringBuilder sbInsert = new StringBuilder();
                StringBuilder SbDEL = new StringBuilder();
                // Obtenemos todas las plantillas que hay en la base de datos. 
                DataTable dtPlantilla = AccesoDatosGenerico.EjecutaQuery(iDbConnection, "SELECT * FROM dat_plantilla").Tables[0];
                sbInsert.Append(sqlInsert);
                for (int x = 0; x < lstArticulos.Count; x++)
                {

                    bool existePlantilla = false;
                    // Evaluamos que plantilla debemos de actualizar
                    if (x % 500 == 0 && x > 0 && sbInsert.ToString().EndsWith(","))
                    {
                        sbInsert.Remove(sbInsert.Length - 1, 1);
                        sbInsert.Append(";");
                        IDbCommand comandoA = AccesoDatosGenerico.CreateCommand(iDbConnection, sbInsert.ToString());
                        comandoA.Transaction = viDbTransaction;
                        comandoA.ExecuteNonQuery();
                        sbInsert = new StringBuilder();
                        sbInsert.Append(sqlInsert);

                    }


                    foreach (DataRow filaTabla in dtPlantilla.Rows)
                    {

                        /// Verificar que la plantilla existe en la BBDD. 
                        if (lstArticulos[x].IdPlantilla.ToString() == System.Convert.ToString(int.Parse(filaTabla["IdPlantilla"].ToString())))
                        {
                            existePlantilla = true;
                        }

                    }
                    if (existePlantilla)
                    {
                        //Articulos y codigo de articulos normalpuede venir sin formatear pero lo guardamos
                        string sql = "(?IdEmpresa, ?IdPlantilla , ?IdArticulo, ?Categoria, ?Nivel1, ?Nivel2, ?Visible, ?Imagen, ?TeclaDirecta, ?EANScaner, ?Modificado, ?Operacion, ?Usuario),";
                        sql = sql.Replace("?IdEmpresa", lstArticulos[x].IdEmpresa.ToString());
                        sql = sql.Replace("?IdPlantilla", lstArticulos[x].IdPlantilla.ToString());
                        sql = sql.Replace("?IdArticulo", lstArticulos[x].IdArticulo.ToString());
                        // Text fields are escaped and quoted; numeric fields are inserted unquoted
                        // through ToString.
                        sql = sql.Replace("?Categoria", "'" + EscaparValorSql(lstArticulos[x].TextoBoton.ToString()) + "'");
                        sql = sql.Replace("?Nivel1", lstArticulos[x].Nivel1.ToString());
                        sql = sql.Replace("?Nivel2", lstArticulos[x].Nivel2.ToString());
                        sql = sql.Replace("?Visible", "1");
                        // Backslashes in RUTA_DESTINO_BMP are doubled for the SQL literal. A
                        // folder C:\img and image a.bmp become 'C:\\img\\a.bmp', which MySQL
                        // stores as C:\img\a.bmp.
                        sql = sql.Replace("?Imagen", "'" + FrmMain.RUTA_DESTINO_BMP.Replace(@"\", @"\\") + @"\\" + EscaparValorSql(lstArticulos[x].Imagen) + @"'");
                        sql = sql.Replace("?EANScaner", "'" + EscaparValorSql(lstArticulos[x].Ean) + "'");
                        sql = sql.Replace("?TeclaDirecta", lstArticulos[x].TeclaDirecta.ToString());
                        sql = sql.Replace("?Modificado", "1");
                        sql = sql.Replace("?Operacion", "'" + EscaparValorSql(lstArticulos[x].Operacion) + "'");
                        sql = sql.Replace("?Usuario", "'RGI'");
                      

                        sbInsert.Append(sql);
                        LogBrarito.FicheroTEC.NumRegProcesados++;
                        actualizaSeccionArticulo = true;
                        // A 'B' entry with IdArticulo of zero or less marks a whole button group
                        // as deleted. With Nivel2 0, that is every row at that Nivel1 of the
                        // template; otherwise only the rows with matching Nivel1 and Nivel2. The
                        // item's own REPLACE row is still added above.
                        if (lstArticulos[x].IdArticulo <= 0 && "B".Equals(lstArticulos[x].Operacion))
                        {
                            if (Convert.ToInt32(lstArticulos[x].Nivel2) == 0)
                            {
                                SbDEL.Append("UPDATE dat_plantilla_plu SET Operacion = 'B',Usuario = 'RGI',Modificado = 1 WHERE idPlantilla = " + lstArticulos[x].IdPlantilla + " AND Nivel1 = " + lstArticulos[x].Nivel1 + " AND IdEmpresa = " + lstArticulos[x].IdEmpresa + ";");
                            }
                            else
                            {
                                SbDEL.Append("UPDATE dat_plantilla_plu SET Operacion = 'B',Usuario = 'RGI',Modificado = 1 WHERE idPlantilla = " + lstArticulos[x].IdPlantilla + " AND Nivel1 = " + lstArticulos[x].Nivel1 + " AND Nivel2 = " + lstArticulos[x].Nivel2 + " AND IdEmpresa = " + lstArticulos[x].IdEmpresa + ";");
                            }


                        }
                    }
                    else
                    {
                        int ssppaa = 0;
                        int.TryParse(lstArticulos[x].Ean, out ssppaa);
                        // Builds a fixed-width line: operation, template, levels, "00", the EAN as
                        // a 14-digit zero-padded number, the text padded to 15, "N", the image
                        // padded to 12, the article as 6 digits, the key as 3 digits and "|01|".
                        // Ean "123" gives "00000000000123"; an EAN that does not parse as an int
                        // gives all zeros.
                        FrmMain.LstLineasErrorBrarito.Add(lstArticulos[x].Operacion + lstArticulos[x].IdPlantilla + lstArticulos[x].Nivel1 + lstArticulos[x].Nivel2 + "00" + ssppaa.ToString("00000000000000") + lstArticulos[x].TextoBoton.PadRight(15) + "N" + lstArticulos[x].Imagen.PadRight(12) + lstArticulos[x].IdArticulo.ToString("000000") + lstArticulos[x].TeclaDirecta.ToString("000") + "|01|");
                        actualizaSeccionArticulo = true;
                    }
                }
                // sbInsert always holds at least the statement prefix. The trailing-comma test
                // decides whether any tuple is waiting to be sent.
                if (sbInsert.Length > 0)
                {
                    if (sbInsert.ToString().EndsWith(","))
                    {
                        sbInsert.Remove(sbInsert.Length - 1, 1);
                        sbInsert.Append(";");
                        IDbCommand comando = AccesoDatosGenerico.CreateCommand(iDbConnection, sbInsert.ToString());
                        comando.Transaction = viDbTransaction;
                        comando.ExecuteNonQuery();
                    }
                }
                /// Evaluamos si hay que borrar algun articulo de la tabla secciones.
                //// Borramos datos de la tabla sesion

                if (SbDEL.Length > 0)
                {
                    IDbCommand comandoS = AccesoDatosGenerico.CreateCommand(iDbConnection, SbDEL.ToString());
                    comandoS.Transaction = viDbTransaction;
                    comandoS.ExecuteNonQuery();
                }

                viDbTransaction.Commit();

                return actualizaSeccionArticulo;
            }
            catch (Exception ex)
            {
                // Rollback errors are swallowed so that the original exception is the one
                // rethrown.
                if (viDbTransaction != null)
                {
                    try { viDbTransaction.Rollback(); } catch { }
                    viDbTransaction.Dispose();
                }
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Permite actualizar las plantillas de la Base de datos. 
        /// </summary> 
        /// <param name="iDbConnection"></param>
        /// <param name="lstPlantillas"></param>
        internal static bool ActualizarPlantillasBrarito(IDbConnection iDbConnection, List<FileConfig.Template> lstPlantillas)
        {  
            // Runs in its own transaction and upserts each template with INSERT ... ON DUPLICATE
            // KEY UPDATE, flushing the accumulated statements before every 500th entry. Returns
            // true only when the final batch is non-empty; batches sent inside the loop do not set
            // the flag. On failure it rolls back, clears listaBalanzasEnviarModificaciones and
            // rethrows.
            IDbTransaction viDbTransaction = null;
            try
            {
                bool actualizaPlantilla = false;
                viDbTransaction = iDbConnection.BeginTransaction();
                //Insertamos en la tabla plantillas
                string sql = "INSERT INTO dat_plantilla (IdPlantilla,IdEmpresa,Nombre,Modificado,Operacion,Usuario,TimeStamp)" +
                            " VALUES (?IdPlantilla,?IdEmpresa,?Nombre,?Modificado,?Operacion,"+ 
                            " ?Usuario,?TimeStamp) "+
                            " ON DUPLICATE KEY UPDATE " +
                            "IdPlantilla = VALUES(IdPlantilla)," +
                            "IdEmpresa = VALUES(IdEmpresa)," +
                            "Nombre = VALUES(Nombre), " +
                            "Modificado = VALUES(Modificado)," +
                            "Operacion = VALUES(Operacion)," +
                            "Usuario = VALUES(Usuario)," +
                            "TimeStamp = VALUES(TimeStamp);" ;

                StringBuilder sbInsert = new StringBuilder();
                // A single timestamp is taken once and shared by every row written in this call.
                DateTime Dtime = DateTime.Now;
                int numeroRegistros = 0;
                // Obtenemos todas las plantillas que hay en la base de datos. 
                DataTable dtPlantilla = AccesoDatosGenerico.EjecutaQuery(iDbConnection, "SELECT * from dat_plantilla;").Tables[0];
                // Starts from the number of templates already stored and grows as new ones are
                // accepted; it limits how many new templates can be added.
                numeroRegistros = dtPlantilla.Rows.Count;

                for (int x = 0; x < lstPlantillas.Count; x++)
                {
                    bool existePlantilla = false;
                    // At x = 0 the builder is empty, so the first flush happens at x = 500 if
                    // anything was queued.
                    if (x % 500 == 0 && sbInsert.Length > 0)
                    {
                
                        IDbCommand comando = AccesoDatosGenerico.CreateCommand(iDbConnection, sbInsert.ToString());
                        comando.Transaction = viDbTransaction;
                        comando.ExecuteNonQuery();
                        sbInsert = new StringBuilder();
                    }
                    string sqlIns = new string(sql.ToCharArray());
                    sqlIns = sqlIns.Replace("?IdPlantilla", lstPlantillas[x].IdPlantilla.ToString());
                    sqlIns = sqlIns.Replace("?IdEmpresa", lstPlantillas[x].IdEmpresa.ToString());
                    sqlIns = sqlIns.Replace("?Nombre", "'" + EscaparValorSql(lstPlantillas[x].Nombre) + "'");
                    sqlIns = sqlIns.Replace("?Modificado", "1");
                    sqlIns = sqlIns.Replace("?Operacion", "'" + EscaparValorSql(lstPlantillas[x].Operacion.ToString()) + "'");
                    sqlIns = sqlIns.Replace("?Usuario", "'RGI'");
                    sqlIns = sqlIns.Replace("?TimeStamp", "'" + Dtime.ToString("yyyy-MM-dd HH:mm:ss") + "'");

                    //Evaluamos que plantilla debemos de actualizar
                    for (int i = 0; i < dtPlantilla.Rows.Count; i++)
                    {
                        if (lstPlantillas[x].IdPlantilla.ToString().Equals(dtPlantilla.Rows[i]["IdPlantilla"].ToString()))
                        {
                            existePlantilla = true;
                            // Setting i to Count ends the scan after the first match.
                            i = dtPlantilla.Rows.Count;
                        }
                    }
                    if ("A".Equals(lstPlantillas[x].Operacion.ToString())){
                        // Existing templates are always upserted. A new one is accepted only while
                        // the count is 10 or less, checked before incrementing. With 10 stored,
                        // one new template is added (count 11) and later new ones are ignored;
                        // with 11 or more stored, no new template is added.
                        if (numeroRegistros <= 10 || existePlantilla)
                        {
                            sbInsert.Append(sqlIns);
                            if (!existePlantilla)
                            {
                                numeroRegistros++;
                            }

                            LogBrarito.FicheroGPO.NumRegProcesados++;
                        }
}
                    else if ("B".Equals(lstPlantillas[x].Operacion.ToString()))
                    {  
                        sbInsert.Append(sqlIns);
                        sbInsert.Append("UPDATE dat_plantilla_plu SET Usuario = 'RGI',Operacion = 'B',Modificado = 1 WHERE idPlantilla = " + lstPlantillas[x].IdPlantilla + ";");
                    }
                }
                    if (sbInsert.Length > 0)
                    {
                        IDbCommand comandoA = AccesoDatosGenerico.CreateCommand(iDbConnection, sbInsert.ToString());
                        comandoA.Transaction = viDbTransaction;
                        comandoA.ExecuteNonQuery();
                        actualizaPlantilla = true;
                    }

                viDbTransaction.Commit();

                return actualizaPlantilla;
            }
            catch (Exception ex)
            {
                // Rollback errors are swallowed so that the original exception is rethrown after
                // the modifications list is cleared.
                if (viDbTransaction != null)
                {
                    try { viDbTransaction.Rollback(); } catch { }
                    viDbTransaction.Dispose();
                }
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }
                throw ex;
            }
        }
        #endregion funciones privadas
    }
}

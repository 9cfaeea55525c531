/*
 * Saves product-class traceability data from an imported file, marks classes, their questions and
 * lots as deleted, removes them for good, and queues every changed class and question for each
 * active scale. Deletion runs in three steps on the same transaction: update statements set
 * Modificado = 1 (and usually Operacion = 'B'); the CargarAsociaciones methods then copy every row
 * with Modificado = 1 into per-scale queue tables; EliminarTotalmente physically deletes the 'B'
 * rows. InsertarLotes shows this order for lots. If any step fails,
 * listaBalanzasEnviarModificaciones is cleared under its lock so no scale is told about changes
 * that were never stored.
 */
using System;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.Threading;
using System.Collections.Generic;
using GeneralIntegration;
using CommonClasses;
using System.Windows.Forms;
using UpgradeDB;
using ComunicacionesBalPC;
using System.Drawing.Imaging;

namespace RGI
{
    public static partial class DataManager
    {
        #region TratarPreguntas
        
        #region Preguntas
        /// <summary>
        /// Actualiza en la base de datos, las preguntas descritas en el dt.
        /// </summary>
        private static void GuardarPreguntas(IDbCommand comando, IDbConnection conexion, IDbTransaction transaccion, DataTable dtPreguntas)
        {
            // All rows go into one multi-statement script, and valoresPreguntas collects the
            // question texts for the whole DataTable, so its index doubles as the parameter number
            // across rows.
            StringBuilder lstPreguntas = new StringBuilder();
            List<string> valoresPreguntas = new List<string>();
            string insert = string.Empty;
            int idClaseActual;
            
            // When no transaction is open, the connection is closed and reopened so the command
            // built later runs on a freshly opened connection.
            if (transaccion == null)
            {
                conexion.Close();
                conexion.Open();
            }
            
            foreach (DataRow row in dtPreguntas.Rows)
            {
                // An IdClase that does not parse leaves 0, so that row's delete and insert then
                // target class 0.
                idClaseActual = 0;
                int.TryParse(Convert.ToString(row["IdClase"]), out idClaseActual);

                // The class's whole question set is deleted first and then re-inserted, so a slot
                // switched off in the file disappears instead of keeping its old text.
                insert = "Delete FROM dat_param_clase WHERE IdEmpresa = 1 AND IdClase = " + idClaseActual + ";";
                insert += "INSERT INTO dat_param_clase(IdClase, IdParametro, Parametro, Orden, IdEmpresa, Modificado, Operacion, Usuario)VALUES ";

                // Orden counts only the slots that are present, while IdParametro keeps the slot
                // number, so slots 1 and 3 are stored with Orden 1 and 2.
                int contOrden = 1;
                for (int i = 1; i <= 20; i++)
                {
                    // A slot is used only when its hayPregunta value is non-empty and converts to
                    // true; an empty cell is treated as false.
                    if (!string.IsNullOrEmpty(Convert.ToString(row["hayPregunta" + i.ToString()]))
                        && Convert.ToBoolean(row["hayPregunta" + i.ToString()]))
                    {
                        // Parameter names continue numbering across rows: if the first class used
                        // @pregunta0 and @pregunta1, the next class's first question is
                        // @pregunta2, so names in the combined batch never clash.
                        insert += "(" + idClaseActual + ", " + i + ", @pregunta" + valoresPreguntas.Count + ", " +
                            contOrden + ", 1, 1, 'A', 'rgi')";
                        valoresPreguntas.Add(Convert.ToString(row["Pregunta" + i.ToString()]));
                        contOrden++;
                        // A comma follows every tuple except one written for slot 20, which closes
                        // the statement directly with the upsert clause.
                        insert += i < 20 ? "," : "ON DUPLICATE KEY UPDATE Orden=VALUES(Orden), Parametro=VALUES(Parametro), IdEmpresa = 1" +
                            ", Modificado = 1, Operacion = 'A', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP();";
                    }
                    else if (i == 20 && contOrden == 1)
                    {
                        // No slot is present, so only the delete is kept.
                        insert = insert.Substring(0, insert.IndexOf("INSERT INTO"));
                    }
                    else if (i == 20)
                    {
                        // When slot 20 is empty, the trailing comma left after the last tuple is
                        // cut before the upsert clause is added. For example, IdClase 7 with slots
                        // 1 and 3 gives "(7, 1, @pregunta0, 1, …),(7, 3, @pregunta1, 2, …)"
                        // followed by ON DUPLICATE KEY UPDATE.
                        insert = insert.Substring(0, insert.Length - 1);
                        insert += "ON DUPLICATE KEY UPDATE Orden=VALUES(Orden), Parametro=VALUES(Parametro), IdEmpresa = 1" +
                                    ", Modificado = 1, Operacion = 'A', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP();";
                    }
                }

                // Each row adds its own delete-plus-insert pair to the shared script.
                lstPreguntas.Append(insert);
            }

            // An empty DataTable leaves the script empty, so nothing is sent to the database.
            if (!string.IsNullOrEmpty(lstPreguntas.ToString()))
            {
                // The texts are bound as parameters in the same order they were collected, which
                // matches the @preguntaN numbers written into the script.
                comando = AccesoDatosGenerico.CreateCommand(conexion, lstPreguntas.ToString());
                for (int p = 0; p < valoresPreguntas.Count; p++)
                {
                    IDbDataParameter parametro = comando.CreateParameter();
                    parametro.ParameterName = "@pregunta" + p;
                    parametro.Value = valoresPreguntas[p];
                    comando.Parameters.Add(parametro);
                }
                comando.Transaction = transaccion;
                comando.ExecuteNonQuery();
            }
        }
        #endregion
        #endregion

        #region trazabilidad clases

        /// <summary>
        /// Builds the column list of a dat_clase insert from the file configuration.
        /// InsertarOnDuplicateTrazabilidadClases must apply the same filter so the update list
        /// names the same columns.
        /// </summary>
        private static void InsertarCabeceraTrazabilidadClases(StringBuilder sbOfertaTemporal, FileConfig fc)
        {
            sbOfertaTemporal.Append("insert into dat_clase (");
            foreach (GeneralIntegration.FileConfig.Field field in fc.listFields)
            {
                if (field.name != "Operacion")
                {
                    // A column is skipped when it is typed ignore, is one of the Pregunta1 to
                    // Pregunta20 fields, or has notInsert set; the Operacion field is skipped
                    // above because a fixed value is added at the end.
                    if (field.type != GeneralIntegration.FileConfig.TipoDato.ignore.ToString() && !EsCampoVirtualTrazabilidadClases(field.name) && field.notInsert == null)
                    {
                        sbOfertaTemporal.Append(field.name + ",");
                    }
                }
            }

            // These five columns are always appended last, so every value tuple must end with
            // values for them in this order.
            sbOfertaTemporal.Append("IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) values ");
        }

        /// <summary>
        /// Returns true only for the exact names Pregunta1 through Pregunta20. These file fields
        /// have no dat_clase column; GuardarPreguntas stores their texts as rows in
        /// dat_param_clase.
        /// </summary>
        private static Boolean EsCampoVirtualTrazabilidadClases(string nombreCampo)
        {
            Boolean encontrado = false;
            if (nombreCampo == "Pregunta1" || nombreCampo == "Pregunta2" || nombreCampo == "Pregunta3" || nombreCampo == "Pregunta4"
                    || nombreCampo == "Pregunta5" || nombreCampo == "Pregunta6" || nombreCampo == "Pregunta7" || nombreCampo ==
                    "Pregunta8" || nombreCampo == "Pregunta9" || nombreCampo == "Pregunta10" || nombreCampo == "Pregunta11" ||
                    nombreCampo == "Pregunta12" || nombreCampo == "Pregunta13" || nombreCampo == "Pregunta14" || nombreCampo ==
                    "Pregunta15" || nombreCampo == "Pregunta16" || nombreCampo == "Pregunta17" || nombreCampo == "Pregunta18" ||
                    nombreCampo == "Pregunta19" || nombreCampo == "Pregunta20")
            {
                encontrado = true;
            }

            return encontrado;
        }

        /// <summary>
        /// Closes a dat_clase insert with an upsert clause, so a class that already exists gets its
        /// columns overwritten from the file instead of causing a key error.
        /// </summary>
        private static void InsertarOnDuplicateTrazabilidadClases(StringBuilder sbTrazabilidadClase, FileConfig fc, string Operacion)
        {
            // Cuts the last two characters that the builder ends with after the final value tuple,
            // before the upsert clause is added.
            sbTrazabilidadClase.Remove(sbTrazabilidadClase.Length - 2, 2);
            // Operacion is concatenated into the SQL as-is, so the caller must pass it already
            // quoted, for example 'A'.
            sbTrazabilidadClase.Append(" ON DUPLICATE KEY UPDATE IdEmpresa = 1, Modificado = 1, Operacion = " + Operacion + ", Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP(), ");
            foreach (GeneralIntegration.FileConfig.Field field in fc.listFields)
            {
                if (field.name != "Operacion")
                {
                    if (field.type != GeneralIntegration.FileConfig.TipoDato.ignore.ToString() && !EsCampoVirtualTrazabilidadClases(field.name) && field.notInsert == null)
                    {
                        // Each kept column is overwritten with the value from the insert, using
                        // the same filter as the header so both lists match.
                        sbTrazabilidadClase.Append(field.name + " = VALUES(" + field.name + "), ");
                    }
                }
            }

            // Removes the ", " left after the last assignment and ends the statement.
            sbTrazabilidadClase.Remove(sbTrazabilidadClase.Length - 2, 2);
            sbTrazabilidadClase.Append(";");
        }

        /// <summary>
        /// Physically deletes every dat_clase and dat_elem_asociado row marked Operacion = 'B'. The
        /// rows in lstFilas only decide whether this runs; their ids are not used, so it also
        /// removes 'B' rows left by earlier imports.
        /// </summary>
        public static void EliminarTotalmenteTrazabilidadClases(IDbConnection conexion, IDbTransaction transaccion, List<FileConfig> lstFilas, FrmMain form)
        {
            try
            {
                if (lstFilas.Count > 0)
                {
                    StringBuilder sbClases = new StringBuilder();
                    // This must run after the CargarAsociaciones methods have queued the 'B' rows
                    // for the scales; deleting them earlier would leave nothing to queue.
                    sbClases.Append("DELETE FROM dat_clase WHERE Operacion = 'B';");
                    sbClases.Append("DELETE FROM dat_elem_asociado WHERE Operacion = 'B';");

                    // Lets the form process pending events so a close request can set
                    // CerrarAplicacion before the delete is sent.
                    Application.DoEvents();
                    Thread.Sleep(1);
                    if (FrmMain.CerrarAplicacion)
                    {
                        throw new Exception(LogApl.userClosed);
                    }


                    // Both deletes go in one command on the caller's transaction.
                    IDbCommand cmdInsert = AccesoDatosGenerico.CreateCommand(conexion, sbClases.ToString());
                    cmdInsert.Transaction = transaccion;
                    cmdInsert.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Pending scale notifications are dropped so nothing is sent for a deletion that
                // did not complete.
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Marks each class in lstFilas as deleted in dat_clase with a single update. The rows stay
        /// in place with Modificado = 1 so CargarAsociacionesTrazabilidadClases can queue the
        /// deletion, and EliminarTotalmenteTrazabilidadClases removes them afterwards.
        /// </summary>
        public static void EliminarTrazabilidadClases(System.Data.IDbConnection conexion, System.Data.IDbTransaction transaccion, List<FileConfig> lstFilas, FrmMain form)
        {
            // When no transaction is open, the connection is reopened here, as in GuardarPreguntas,
            // before the update is built.
            if (transaccion == null)
            {
                conexion.Close();
                conexion.Open();
            }

            int idx = 0;
            try
            {
                if (lstFilas.Count > 0)
                {
                    StringBuilder sbOfertaTemporal = new StringBuilder();
                    List<object> valoresIdClase = new List<object>();
                    InsertarCabeceraEliminarTrazabilidadClases(sbOfertaTemporal);

                    foreach (FileConfig fila in lstFilas)
                    {
                        // A row without an IdClase field keeps an empty string, and that empty
                        // value is bound as the parameter.
                        object idClase = string.Empty;
                        string nombreClase = string.Empty;

                        foreach (FileConfig.Field field in fila.listFields)
                        {
                            //cargamos las variables para comparar con la base de datos
                            if ("IdClase".Equals(field.name))
                            {
                                idClase = field.value;
                            }
                            if ("NombreClase".Equals(field.name))
                            {
                                nombreClase = Convert.ToString(field.value);
                            }
                            // The scan over the row's fields stops as soon as both id and name are
                            // found. A row with no name scans every field.
                            if (!string.IsNullOrEmpty(Convert.ToString(idClase)) && !string.IsNullOrEmpty(nombreClase))
                            {
                                break;
                            }
                        }
                        // Each class adds one OR term. Classes 5 and 9 produce "(IdClase =
                        // @idClase0 and IdEmpresa = 1) or (IdClase = @idClase1 and IdEmpresa = 1)
                        // or ", and the trailing "or " is cut before execution.
                        sbOfertaTemporal.Append("(IdClase = @idClase" + valoresIdClase.Count + " and IdEmpresa = 1) or ");
                        valoresIdClase.Add(idClase);

                        string registro = Convert.ToString(idClase);
                        if (!string.IsNullOrEmpty(nombreClase))
                        {
                            registro += " - " + nombreClase;
                        }

                        // Shows the id, or "id - name", on the form as the row being processed.
                        form.RegArticulo = registro;
                        Application.DoEvents();
                        // Yields the thread once every FrecuenciaSleep rows; events are still
                        // processed on every row.
                        if (idx % FrmMain.FrecuenciaSleep == 0)
                        {
                            Thread.Sleep(1);
                        }
                        // A close request stops the loop with the userClosed exception, before any
                        // update has been sent.
                        if (FrmMain.CerrarAplicacion)
                        {
                            throw new Exception(LogApl.userClosed);
                        }
                        idx++;
                    }
                    //Eliminamos el último 'or'
                    sbOfertaTemporal = sbOfertaTemporal.Remove(sbOfertaTemporal.Length - 3, 3);

                    // The statement is only executed after every row has been read, so one call
                    // covers the whole list.
                    IDbCommand cmdInsert = AccesoDatosGenerico.CreateCommand(conexion, sbOfertaTemporal.ToString());
                    // Binds @idClase0…N in list order, matching the numbers written into the WHERE
                    // clause.
                    AgregarParametrosIdClase(cmdInsert, valoresIdClase);
                    cmdInsert.Transaction = transaccion;
                    int cantidad = cmdInsert.ExecuteNonQuery();

                    // Reports the row count returned by ExecuteNonQuery by putting it in place of
                    // the "*" in the translated ItemsDeleted message.
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ItemsDeleted").Replace("*", cantidad.ToString()));
                }
            }
            catch (Exception ex)
            {
                //Limpiamos la cola de balanzas a enviar ante cualquier error 
                //pq no se ha eliminado nada en la base de datos
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }

                // The exception is rethrown after the queue is cleared, so the caller still sees
                // the failure.
                throw ex;
            }
        }

        /// <summary>
        /// Same flow as EliminarTrazabilidadClases, but it marks every question row of each listed
        /// class in dat_param_clase as deleted, so CargarAsociacionesPreguntasTrazabilidadClases
        /// can queue them per scale.
        /// </summary>
        public static void EliminarTrazabilidadClasesPreguntas(IDbConnection conexion, IDbTransaction transaccion, List<FileConfig> lstFilas, FrmMain form)
        {
            if (transaccion == null)
            {
                conexion.Close();
                conexion.Open();
            }

            int idx = 0;
            try
            {
                if (lstFilas.Count > 0)
                {
                    StringBuilder sbOfertaTemporal = new StringBuilder();
                    List<object> valoresIdClase = new List<object>();
                    // Only the update header differs from the class variant; the WHERE terms and
                    // parameters are built the same way.
                    InsertarCabeceraEliminarTrazabilidadClasesPreguntas(sbOfertaTemporal);

                    foreach (FileConfig fila in lstFilas)
                    {
                        object idClase = string.Empty;
                        string nombreClase = string.Empty;

                        foreach (FileConfig.Field field in fila.listFields)
                        {
                            //cargamos las variables para comparar con la base de datos
                            if ("IdClase".Equals(field.name))
                            {
                                idClase = field.value;
                            }
                            if ("NombreClase".Equals(field.name))
                            {
                                nombreClase = Convert.ToString(field.value);
                            }
                            if (!string.IsNullOrEmpty(Convert.ToString(idClase)) && !string.IsNullOrEmpty(nombreClase))
                            {
                                break;
                            }
                        }
                        sbOfertaTemporal.Append("(IdClase = @idClase" + valoresIdClase.Count + " and IdEmpresa = 1) or ");
                        valoresIdClase.Add(idClase);

                        string registro = Convert.ToString(idClase);
                        if (!string.IsNullOrEmpty(nombreClase))
                        {
                            registro += " - " + nombreClase;
                        }

                        form.RegArticulo = registro;
                        Application.DoEvents();
                        if (idx % FrmMain.FrecuenciaSleep == 0)
                        {
                            Thread.Sleep(1);
                        }
                        if (FrmMain.CerrarAplicacion)
                        {
                            throw new Exception(LogApl.userClosed);
                        }
                        idx++;
                    }
                    //Eliminamos el último 'or'
                    sbOfertaTemporal = sbOfertaTemporal.Remove(sbOfertaTemporal.Length - 3, 3);

                    // Runs in the caller's transaction, so these marks are undone together with
                    // the other steps if the transaction is rolled back.
                    IDbCommand cmdInsert = AccesoDatosGenerico.CreateCommand(conexion, sbOfertaTemporal.ToString());
                    AgregarParametrosIdClase(cmdInsert, valoresIdClase);
                    cmdInsert.Transaction = transaccion;
                    int cantidad = cmdInsert.ExecuteNonQuery();

                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ItemsDeleted").Replace("*", cantidad.ToString()));
                }
            }
            catch (Exception ex)
            {
                //Limpiamos la cola de balanzas a enviar ante cualquier error 
                //pq no se ha eliminado nada en la base de datos
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }

                throw ex;
            }
        }

        /// <summary>
        /// For each listed class, blanks Parametro and sets Modificado = 1 in
        /// dat_detalle_elem_asociado. Operacion is not changed, so the rows are flagged but not
        /// marked 'B'. Unlike the class variants, it neither reopens the connection nor adds a
        /// report line.
        /// </summary>
        public static void EliminarTrazabilidadClasesLotes(IDbConnection conexion, IDbTransaction transaccion, List<FileConfig> lstFilas, FrmMain form)
        {
            int idx = 0;
            try
            {
                if (lstFilas.Count > 0)
                {
                    StringBuilder sbOfertaTemporal = new StringBuilder();
                    List<object> valoresIdClase = new List<object>();
                    // The header sets Parametro to an empty string; the per-class WHERE terms are
                    // built as in the other deletion methods.
                    InsertarCabeceraEliminarTrazabilidadClasesLotes(sbOfertaTemporal);

                    foreach (FileConfig fila in lstFilas)
                    {
                        object idClase = string.Empty;
                        string nombreClase = string.Empty;

                        foreach (FileConfig.Field field in fila.listFields)
                        {
                            //cargamos las variables para comparar con la base de datos
                            if ("IdClase".Equals(field.name))
                            {
                                idClase = field.value;
                            }
                            if ("NombreClase".Equals(field.name))
                            {
                                nombreClase = Convert.ToString(field.value);
                            }
                            if (!string.IsNullOrEmpty(Convert.ToString(idClase)) && !string.IsNullOrEmpty(nombreClase))
                            {
                                break;
                            }
                        }
                        sbOfertaTemporal.Append("(IdClase = @idClase" + valoresIdClase.Count + " and IdEmpresa = 1) or ");
                        valoresIdClase.Add(idClase);

                        string registro = Convert.ToString(idClase);
                        if (!string.IsNullOrEmpty(nombreClase))
                        {
                            registro += " - " + nombreClase;
                        }

                        form.RegArticulo = registro;
                        Application.DoEvents();
                        if (idx % FrmMain.FrecuenciaSleep == 0)
                        {
                            Thread.Sleep(1);
                        }
                        if (FrmMain.CerrarAplicacion)
                        {
                            throw new Exception(LogApl.userClosed);
                        }
                        idx++;
                    }
                    //Eliminamos el último 'or'
                    sbOfertaTemporal = sbOfertaTemporal.Remove(sbOfertaTemporal.Length - 3, 3);

                    IDbCommand cmdInsert = AccesoDatosGenerico.CreateCommand(conexion, sbOfertaTemporal.ToString());
                    AgregarParametrosIdClase(cmdInsert, valoresIdClase);
                    cmdInsert.Transaction = transaccion;
                    // The affected count is not used here.
                    cmdInsert.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                //Limpiamos la cola de balanzas a enviar ante cualquier error 
                //pq no se ha eliminado nada en la base de datos
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }

                throw ex;
            }
        }

        /// <summary>
        /// Marks the dat_elem_asociado rows of each listed class with operacion 'B'.
        /// EliminarTotalmenteTrazabilidadClases later deletes these rows together with the 'B'
        /// classes.
        /// </summary>
        public static void EliminarTrazabilidadClasesLote(IDbConnection conexion, IDbTransaction transaccion, List<FileConfig> lstFilas, FrmMain form)
        {
            int idx = 0;
            try
            {
                if (lstFilas.Count > 0)
                {
                    StringBuilder sbOfertaTemporal = new StringBuilder();
                    List<object> valoresIdClase = new List<object>();
                    // Matches by IdClase, so every associated element of the class is marked, not
                    // a single lot.
                    InsertarCabeceraEliminarTrazabilidadClasesLote(sbOfertaTemporal);

                    foreach (FileConfig fila in lstFilas)
                    {
                        object idClase = string.Empty;
                        string nombreClase = string.Empty;

                        foreach (FileConfig.Field field in fila.listFields)
                        {
                            //cargamos las variables para comparar con la base de datos
                            if ("IdClase".Equals(field.name))
                            {
                                idClase = field.value;
                            }
                            if ("NombreClase".Equals(field.name))
                            {
                                nombreClase = Convert.ToString(field.value);
                            }
                            if (!string.IsNullOrEmpty(Convert.ToString(idClase)) && !string.IsNullOrEmpty(nombreClase))
                            {
                                break;
                            }
                        }
                        sbOfertaTemporal.Append("(IdClase = @idClase" + valoresIdClase.Count + " and IdEmpresa = 1) or ");
                        valoresIdClase.Add(idClase);

                        string registro = Convert.ToString(idClase);
                        if (!string.IsNullOrEmpty(nombreClase))
                        {
                            registro += " - " + nombreClase;
                        }

                        form.RegArticulo = registro;
                        Application.DoEvents();
                        if (idx % FrmMain.FrecuenciaSleep == 0)
                        {
                            Thread.Sleep(1);
                        }
                        if (FrmMain.CerrarAplicacion)
                        {
                            throw new Exception(LogApl.userClosed);
                        }
                        idx++;
                    }
                    //Eliminamos el último 'or'
                    sbOfertaTemporal = sbOfertaTemporal.Remove(sbOfertaTemporal.Length - 3, 3);

                    IDbCommand cmdInsert = AccesoDatosGenerico.CreateCommand(conexion, sbOfertaTemporal.ToString());
                    AgregarParametrosIdClase(cmdInsert, valoresIdClase);
                    cmdInsert.Transaction = transaccion;
                    cmdInsert.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                //Limpiamos la cola de balanzas a enviar ante cualquier error 
                //pq no se ha eliminado nada en la base de datos
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }

                throw ex;
            }
        }

        /// <summary>
        /// Detaches articles from the listed classes by setting IdClase and idElemAsociado to 0 in
        /// dat_articulo. The articles themselves are kept.
        /// </summary>
        public static void EliminarTrazabilidadClasesArticulos(IDbConnection conexion, IDbTransaction transaccion, List<FileConfig> lstFilas, FrmMain form)
        {
            int idx = 0;
            try
            {
                if (lstFilas.Count > 0)
                {
                    StringBuilder sbOfertaTemporal = new StringBuilder();
                    List<object> valoresIdClase = new List<object>();
                    // The WHERE clause matches on the article's current IdClase, so this must run
                    // before anything else changes that column.
                    InsertarCabeceraEliminarTrazabilidadClasesArticulos(sbOfertaTemporal);

                    foreach (FileConfig fila in lstFilas)
                    {
                        object idClase = string.Empty;
                        string nombreClase = string.Empty;

                        foreach (FileConfig.Field field in fila.listFields)
                        {
                            //cargamos las variables para comparar con la base de datos
                            if ("IdClase".Equals(field.name))
                            {
                                idClase = field.value;
                            }
                            if ("NombreClase".Equals(field.name))
                            {
                                nombreClase = Convert.ToString(field.value);
                            }
                            if (!string.IsNullOrEmpty(Convert.ToString(idClase)) && !string.IsNullOrEmpty(nombreClase))
                            {
                                break;
                            }
                        }
                        // The OR terms are built the same way as in the other variants, so one
                        // update covers every article of every listed class.
                        sbOfertaTemporal.Append("(IdClase = @idClase" + valoresIdClase.Count + " and IdEmpresa = 1) or ");
                        valoresIdClase.Add(idClase);

                        string registro = Convert.ToString(idClase);
                        if (!string.IsNullOrEmpty(nombreClase))
                        {
                            registro += " - " + nombreClase;
                        }

                        form.RegArticulo = registro;
                        Application.DoEvents();
                        if (idx % FrmMain.FrecuenciaSleep == 0)
                        {
                            Thread.Sleep(1);
                        }
                        if (FrmMain.CerrarAplicacion)
                        {
                            throw new Exception(LogApl.userClosed);
                        }
                        idx++;
                    }
                    //Eliminamos el último 'or'
                    sbOfertaTemporal = sbOfertaTemporal.Remove(sbOfertaTemporal.Length - 3, 3);

                    IDbCommand cmdInsert = AccesoDatosGenerico.CreateCommand(conexion, sbOfertaTemporal.ToString());
                    AgregarParametrosIdClase(cmdInsert, valoresIdClase);
                    cmdInsert.Transaction = transaccion;
                    cmdInsert.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                //Limpiamos la cola de balanzas a enviar ante cualquier error 
                //pq no se ha eliminado nada en la base de datos
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }

                throw ex;
            }
        }

        /// <summary>
        /// Marks question rows as deleted: Operacion 'B' plus Modificado = 1, so they are picked up
        /// by the question queue insert.
        /// </summary>
        private static void InsertarCabeceraEliminarTrazabilidadClasesPreguntas(StringBuilder sbOfertaTemporal)
        {
            sbOfertaTemporal.Append("update dat_param_clase set Modificado = 1, Operacion = 'B', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP() where ");
        }

        /// <summary>
        /// Marks class rows with Operacion 'B' and Modificado = 1; the same pair of flags is what
        /// the queue insert and the final physical delete select on.
        /// </summary>
        private static void InsertarCabeceraEliminarTrazabilidadClases(StringBuilder sbOfertaTemporal)
        {
            sbOfertaTemporal.Append("update dat_clase set Modificado = 1, Operacion = 'B', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP() where ");
        }

        /// <summary>
        /// Blanks Parametro without changing Operacion.
        /// </summary>
        private static void InsertarCabeceraEliminarTrazabilidadClasesLotes(StringBuilder sbOfertaTemporal)
        {
            sbOfertaTemporal.Append("update dat_detalle_elem_asociado set Modificado = 1, Parametro = '', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP() where ");
        }

        /// <summary>
        /// Sets operacion to 'B', which EliminarTotalmenteTrazabilidadClases later selects for
        /// deletion.
        /// </summary>
        private static void InsertarCabeceraEliminarTrazabilidadClasesLote(StringBuilder sbOfertaTemporal)
        {
            sbOfertaTemporal.Append("update dat_elem_asociado set Modificado = 1, operacion='B', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP() where ");
        }

        /// <summary>
        /// Resets the article's class and associated-element references to 0.
        /// </summary>
        private static void InsertarCabeceraEliminarTrazabilidadClasesArticulos(StringBuilder sbOfertaTemporal)
        {
            sbOfertaTemporal.Append("update dat_articulo set Modificado = 1, IdClase=0,idElemAsociado=0, Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP() where ");
        }

        private static void AgregarParametrosIdClase(IDbCommand comando, List<object> valoresIdClase)
        {
            for (int p = 0; p < valoresIdClase.Count; p++)
            {
                IDbDataParameter parametro = comando.CreateParameter();
                parametro.ParameterName = "@idClase" + p;
                // A null id becomes DBNull. In SQL, a comparison with NULL matches no row, so that
                // term selects nothing.
                parametro.Value = valoresIdClase[p] ?? DBNull.Value;
                comando.Parameters.Add(parametro);
            }
        }


        /// <summary>
        /// Queues every class with Modificado = 1 for every scale not marked 'B' in the same
        /// company by inserting rows into dat_clase_t_b. The class's Operacion is copied, so both
        /// new classes and deletions reach the scales: 2 changed classes and 3 active scales give 6
        /// rows.
        /// </summary>
        public static void CargarAsociacionesTrazabilidadClases(IDbConnection conexion, IDbTransaction transaccion, string sqlListaBalanzasFichero)
        {
            string sqlInsert = "INSERT INTO dat_clase_t_b "
                    + "SELECT D.IdClase, A.IdEmpresa, A.IdTienda, A.IdBalanza, 1, D.Operacion, 'rgi', "
                    + "CURRENT_TIMESTAMP() FROM dat_Clase D inner join dat_balanza A ON D.IdEmpresa = A.IdEmpresa "
                    + "WHERE D.Modificado = 1 AND A.Operacion<>'B'";

            // Without the DFS_MTT licence, only scales of the single store in
            // Globales.idTiendaMono are queued.
            if (!FuncionesComunes.EstadoLicencia("DFS_MTT", false))
            {
                sqlInsert += " and A.IdTienda= " + Globales.idTiendaMono;
            }

            //Necesitamos saber a qué balanzas mandar la información de la tabla 'delete'
            //por tanto en este punto filtramos exactamente la información que nos interesa para
            //dat_clase_t_b
            if (!string.IsNullOrEmpty(sqlListaBalanzasFichero))
            {
                // The fragment is appended as-is after the existing WHERE conditions, so it must
                // continue them, starting with its own connector.
                sqlInsert += sqlListaBalanzasFichero;
            }

            // A class already queued for a scale keeps one row, with its Operacion and TimeStamp
            // refreshed to the latest change.
            sqlInsert += " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp)";

            IDbCommand cmdInsert = AccesoDatosGenerico.CreateCommand(conexion, sqlInsert.ToString());
            cmdInsert.Transaction = transaccion;
            cmdInsert.ExecuteNonQuery();
        }

        /// <summary>
        /// Same queuing as CargarAsociacionesTrazabilidadClases, but per question: each (IdClase,
        /// IdParametro) row with Modificado = 1 goes into dat_param_clase_t_b for every active
        /// scale.
        /// </summary>
        public static void CargarAsociacionesPreguntasTrazabilidadClases(IDbConnection conexion, IDbTransaction transaccion, string sqlListaBalanzasFichero)
        {
            // Copying D.Operacion queues questions marked 'B' by
            // EliminarTrazabilidadClasesPreguntas as deletions, as long as this runs before those
            // rows are physically removed.
            string sqlInsert = "INSERT INTO dat_param_clase_t_b "
                    + "SELECT D.IdClase, D.IdParametro, A.IdEmpresa, A.IdTienda, A.IdBalanza, 1, D.Operacion, 'rgi', "
                    + "CURRENT_TIMESTAMP() FROM dat_param_clase D inner join dat_balanza A ON D.IdEmpresa = A.IdEmpresa "
                    + "WHERE D.Modificado = 1 AND A.Operacion<>'B'";

            if (!FuncionesComunes.EstadoLicencia("DFS_MTT", false))
            {
                sqlInsert += " and A.IdTienda= " + Globales.idTiendaMono;
            }

            //Necesitamos saber a qué balanzas mandar la información de la tabla 'delete'
            //por tanto en este punto filtramos exactamente la información que nos interesa para
            //dat_param_clase_t_b
            if (!string.IsNullOrEmpty(sqlListaBalanzasFichero))
            {
                sqlInsert += sqlListaBalanzasFichero;
            }

            sqlInsert += " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp)";

            IDbCommand cmdInsert = AccesoDatosGenerico.CreateCommand(conexion, sqlInsert.ToString());
            cmdInsert.Transaction = transaccion;
            cmdInsert.ExecuteNonQuery();
        }

        /// <summary>
        /// Applies one lots file in a fixed order: mark deletions, apply inserts and updates, queue
        /// everything flagged Modificado for the scales, then physically delete. Queuing has to
        /// come before the final delete, or the scales would never receive the deletions.
        /// </summary>
        internal static void InsertarLotes(IDbConnection iDbConnection, IDbTransaction oTransaccion, GeneralIntegration.GeneralConfig fichero, FrmMain form, GeneralIntegration.FileConfig.TypeDataFile tipoFichero, string sqlListaBalanzasFichero)
        {
            try
            {
                // Deletion steps run only when the file has rows to delete; a null list is treated
                // like an empty one.
                if (fichero.lstDelete != null && fichero.lstDelete.Count > 0)
                {
                    EliminarLotes(iDbConnection, oTransaccion, fichero.lstDelete, form);

                    // Runs after EliminarLotes, using the same delete list.
                    EliminarLotesClase(iDbConnection, oTransaccion, fichero.lstDelete, form);

                }

                if (form.ContieneLineasInsertar)
                {
                    // The error and warning lists are reset right before ActualizarLotes runs.
                    lstError = new List<FileError>();
                    lstWarning = new List<FileWarning>();

                    // Receives lstDeleteForInsert, not lstDelete.
                    ActualizarLotes(iDbConnection, oTransaccion, fichero.lstDeleteForInsert, form);
                }

               // Runs whether or not anything was inserted or deleted, and queues every row
               // flagged Modificado = 1 for the selected scales.
               CargarAsociacionesLotes(iDbConnection, oTransaccion, sqlListaBalanzasFichero);

                if (fichero.lstDelete != null && fichero.lstDelete.Count > 0)
                {
                    // The physical delete comes last, after the deleted rows have been queued.
                    EliminarTotalmenteLotes(iDbConnection, oTransaccion, fichero.lstDelete, form);
                }
            }
            catch (Exception e)
            {
                // The exception is rethrown so the caller can handle the transaction.
                throw e;
            }
        }
        #endregion
    }
}

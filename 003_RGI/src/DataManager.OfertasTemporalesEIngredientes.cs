/*
 * Writes imported temporary offers and ingredients to the database and prepares article text
 * updates, all through the caller's connection and transaction. The offer and ingredient updaters
 * first queue delete statements for the incoming keys. They then group the rows of
 * form.dtInsertImport by CamposNoInsertar and send each group as INSERT ... ON DUPLICATE KEY
 * UPDATE statements, built in 500-row batches by the header and closing helpers. Other methods
 * mark offers as deleted, purge them and rebuild their scale associations. The AddSi helpers fill
 * DataTables that the Guardar methods turn into parameterised UPDATEs of dat_articulo. Any failure
 * clears the shared listaBalanzasEnviarModificaciones before rethrowing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using ComunicacionesBalPC;

using CommonClasses;
using System.Threading;
using ComunicacionesL = ComunicacionesBalPC.ComunicacionesL;

namespace RGI
{
    /// <summary>
    /// Responsable de guardar los datos en la base de datos.
    /// Esta clase es especifica para el uso con la herramienta General Integration.
    /// </summary>
    public static partial class DataManager
    {
        /// <summary>
        /// Actualizacion de Ofertas temporales
        /// </summary>
        public static void ActualizarOfertaTemporal(System.Data.IDbConnection conexion, System.Data.IDbTransaction transaccion
          , List<GeneralIntegration.FileConfig> lstFilasDeleteForInsert, FrmMain form)
        {
            // Counts the rows handled so far. It drives the DoEvents and Sleep pacing and is reset
            // to zero at the start of each insert group.
            int registrosGestionados = 0;
            try
            {
                // Sum of the affected-row counts returned by every executed command. It is
                // compared with the total row count of dtInsertImport for the final report line.
                int registrosInsertados = 0;

                // Crea las listas, ya que en estos tipos de guardados los inserta del tiron y no se queda en cola como el resto de migraciones.
                lstError = new List<GeneralIntegration.FileError>();
                lstWarning = new List<GeneralIntegration.FileWarning>();

                // When the form has no rows to insert, nothing runs at all, not even the deletes
                // for lstFilasDeleteForInsert.
                if (form.ContieneLineasInsertar == true)
                {

                    // Collects the delete statements and, right after them, the first group's
                    // insert batches, so the deletes reach the database in the same command as
                    // that first group.
                    StringBuilder sbOfertaTemporal = new StringBuilder();

                    //Montamos los deletes para ofertas temporales
                    for (int i = 0; i < lstFilasDeleteForInsert.Count; i++)
                    {
                        GeneralIntegration.FileConfig fc = lstFilasDeleteForInsert[i];

                        // Stays an empty string if the row has no IdOfertaTemporal field. The
                        // value is spliced into the SQL as it is, so it must already be written as
                        // a SQL literal.
                        Object keyOfertaTemporal = string.Empty;

                        foreach (GeneralIntegration.FileConfig.Field f in fc.listFields)
                        {
                            if ("IdOfertaTemporal".Equals(f.name))
                            {
                                // Stops at the first IdOfertaTemporal field, so a later field with
                                // the same name is ignored.
                                keyOfertaTemporal = f.value;
                                break;
                            }
                        }

                        // Removes the offer and its scale association rows in
                        // dat_ofertas_temporales_t_b. CargarAsociacionesOfertasTemporales can
                        // rebuild the association rows later from offers with Modificado = 1.
                        // IdEmpresa is fixed at 1 here and in every statement built below.
                        sbOfertaTemporal.Append("Delete FROM dat_ofertas_temporales WHERE IdEmpresa = " + 1 + " AND " + "IdOfertaTemporal" + " = " + keyOfertaTemporal + ";");
                        sbOfertaTemporal.Append("Delete FROM dat_ofertas_temporales_t_b WHERE IdEmpresa = " + 1 + " AND " + "IdOfertaTemporal" + " = " + keyOfertaTemporal + ";");

                        // Shows the key being processed on the form. DoEvents lets the form handle
                        // pending messages, so the displayed value refreshes during the loop.
                        form.RegArticulo = Convert.ToString(keyOfertaTemporal);

                        System.Windows.Forms.Application.DoEvents();
                        // The counter starts at 0, so the first record sleeps 1 ms and after that
                        // every FrecuenciaSleep-th record does. With FrecuenciaSleep 100, records
                        // 0, 100 and 200 sleep.
                        if (registrosGestionados % FrmMain.FrecuenciaSleep == 0)
                        {
                            System.Threading.Thread.Sleep(1);
                        }

                        registrosGestionados++;
                    }

                    // Default Operacion values: 'A' goes into new rows and 'M' into rows updated
                    // through ON DUPLICATE KEY. Both are reset for each row and replaced by the
                    // row's own Operacion field when it has a non-virtual one.
                    string camposADmodificadosOfertaTemporal = "'A'";
                    string camposOADModificadosOfertaTemporal = "'M'";

                    //=======================================================
                    //Agrupamos por los datos a insertar y eliminamos repetidos
                    DataView viewInsertar = new DataView(form.dtInsertImport);
                    // The distinct CamposNoInsertar values define the groups. Each group gets its
                    // own INSERT header built from its first row, so every row in a group must
                    // carry the same insertable fields in the same order.
                    DataTable tablaCamposNoInsertar = viewInsertar.ToTable(true, "CamposNoInsertar");//Eliminamos duplicados

                    //Recorremos los Agrupados
                    for (int i = 0; i < tablaCamposNoInsertar.Rows.Count; i++)
                    {
                        DataRow[] arrInsertarARTICULO_PLU = form.dtInsertImport.Select("CamposNoInsertar = '" + tablaCamposNoInsertar.Rows[i]["CamposNoInsertar"] + "'");
                        int respuestaInsertInfoVenta;

                        if (arrInsertarARTICULO_PLU.Length > 0)
                        {
                            #region Insertamos Ofertas Temporales

                            // Opens the group's first batch with the column list taken from the
                            // group's first row.
                            InsertarCabeceraOfertaTemporal(sbOfertaTemporal, (GeneralIntegration.FileConfig)arrInsertarARTICULO_PLU[0]["LstInsert"]);

                            // The pacing counter restarts for each group.
                            registrosGestionados = 0;

                            // k counts the rows in the current batch. It starts at 1 so that it
                            // equals 500 exactly when the 500th row has been appended.
                            int k = 1;
                            for (int j = 0; j < arrInsertarARTICULO_PLU.Length; j++)
                            {
                                GeneralIntegration.FileConfig fc = (GeneralIntegration.FileConfig)arrInsertarARTICULO_PLU[j]["LstInsert"];

                                sbOfertaTemporal.Append("(");

                                Object keyOfertaTemporal = string.Empty;
                                string strNombre = string.Empty;

                                // Reset for each row so that one row's Operacion field does not
                                // carry over to the next row.
                                camposADmodificadosOfertaTemporal = "'A'";
                                camposOADModificadosOfertaTemporal = "'M'";

                                foreach (GeneralIntegration.FileConfig.Field f in fc.listFields)
                                {
                                    // Uses the same filter as InsertarCabeceraOfertaTemporal, so
                                    // the values line up with the header columns. VIRTUAL-typed
                                    // fields, the date and time part names from
                                    // EsCampoVirtualOfertaTemporal and fields with notInsert set
                                    // are skipped. Operacion feeds the fixed trailing column
                                    // instead of the field list.
                                    if (f.type != GeneralIntegration.FileConfig.TipoDato.VIRTUAL.ToString())
                                    {
                                        if (f.name != "Operacion")
                                        {
                                            if (!EsCampoVirtualOfertaTemporal(f.name) && f.notInsert == null)
                                            {
                                                // The value is written without quotes, so it must
                                                // already be formatted as a SQL literal, with quotes
                                                // included for text.
                                                sbOfertaTemporal.Append(f.value + ",");

                                                if ("IdOfertaTemporal".Equals(f.name))
                                                {
                                                    keyOfertaTemporal = f.value;
                                                }
                                                if ("NombreOfertaTemporal".Equals(f.name))
                                                {
                                                    strNombre = Convert.ToString(f.value);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The Operacion value is also used verbatim, so it has
                                            // to carry its own quotes, as in 'A'.
                                            camposADmodificadosOfertaTemporal = Convert.ToString(f.value);
                                            camposOADModificadosOfertaTemporal = Convert.ToString(f.value);
                                        }
                                    }
                                }

                                // Closes the tuple with the five fixed columns IdEmpresa,
                                // Modificado, Operacion, Usuario and TimeStamp. For a row with
                                // fields 12 and 'Promo' and no Operacion field this gives
                                // (12,'Promo',1, 1, 'A', 'rgi', CURRENT_TIMESTAMP()), followed by
                                // a comma and space that the closing helper strips.
                                sbOfertaTemporal.Append("" + 1 + ", " + 1 + ", " + camposADmodificadosOfertaTemporal + ", '" + "rgi" + "', CURRENT_TIMESTAMP()), ");

                                //Evitamos fallo de tamaño de Query
                                if (k == 500)
                                {
                                    // Ends the batch after 500 rows. With 1200 rows, batches are
                                    // closed here after rows 500 and 1000, and the last 200 rows
                                    // are closed after the loop because 1200 % 500 is 200.
                                    InsertarOnDuplicateOfertaTemporal(sbOfertaTemporal, (GeneralIntegration.FileConfig)arrInsertarARTICULO_PLU[0]["LstInsert"], camposOADModificadosOfertaTemporal);

                                    // A new header is opened only if rows remain. With exactly
                                    // 1000 rows, the second close happens on the last row, no
                                    // header follows, and the check after the loop is skipped
                                    // because 1000 % 500 is 0.
                                    if (j < arrInsertarARTICULO_PLU.Length - 1)
                                    {
                                        InsertarCabeceraOfertaTemporal(sbOfertaTemporal, (GeneralIntegration.FileConfig)arrInsertarARTICULO_PLU[0]["LstInsert"]);
                                    }
                                    // Set to 0 because it is incremented to 1 at the end of this
                                    // iteration, ready for the next batch's first row.
                                    k = 0;
                                }

                                form.RegArticulo = keyOfertaTemporal + " - " + strNombre;

                                System.Windows.Forms.Application.DoEvents();
                                if (registrosGestionados % FrmMain.FrecuenciaSleep == 0)
                                {
                                    System.Threading.Thread.Sleep(1);
                                }

                                // Cancellation is checked once per inserted row. The exception
                                // leaves before ExecuteNonQuery, so none of this group's
                                // statements are sent, and for the first group neither are the
                                // queued deletes.
                                if (FrmMain.CerrarAplicacion)
                                {
                                    throw new Exception(LogApl.userClosed);
                                }

                                registrosGestionados++;
                                k = k + 1;
                            }

                            //Evitamos errores de querys excesivamente cortas
                            if (arrInsertarARTICULO_PLU.Length % 500 != 0)
                            {
                                // Closes the final partial batch. When the group size is a
                                // multiple of 500, the loop has already closed it and left no
                                // header open.
                                InsertarOnDuplicateOfertaTemporal(sbOfertaTemporal, (GeneralIntegration.FileConfig)arrInsertarARTICULO_PLU[0]["LstInsert"], camposOADModificadosOfertaTemporal);
                            }

                            // A single command carries every batch of the group, plus the queued
                            // deletes for the first group, and runs inside the caller's
                            // transaction.
                            System.Data.IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbOfertaTemporal.ToString());
                            comando.Transaction = transaccion;

                            respuestaInsertInfoVenta = comando.ExecuteNonQuery();
                            // Affected-row counts are summed across groups. They include rows
                            // removed by the deletes, and with MySQL upserts an updated row can be
                            // counted twice.
                            registrosInsertados += respuestaInsertInfoVenta;
                            // Empties the builder so the next group starts with a fresh header and
                            // the deletes are not sent twice.
                            sbOfertaTemporal.Length = 0;
                            #endregion
                        }
                    }

                        // Success is reported when the summed count reaches the number of imported
                        // rows. The * in the translated text is replaced with that number.
                        int contInsert = form.dtInsertImport.Rows.Count;
                        if (registrosInsertados >= contInsert)
                        {
                            Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ItemsInserted").Replace("*", contInsert.ToString()));
                        }
                        else
                        {
                            Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorItemsInserted"));
                        }
                }
            }
            catch (Exception e2)
            {
                // On any failure, the shared list of scales awaiting changes is emptied under its
                // lock before the exception is rethrown.
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }
                throw e2;
            }
        }

        /// <summary>
        /// Builds the INSERT prefix for dat_ofertas_temporales from fc's field names, using the
        /// same exclusions as the value loop in ActualizarOfertaTemporal, followed by the five
        /// fixed columns. Each field name is followed by a comma, so the fixed list needs no
        /// separator. Fields IdOfertaTemporal and NombreOfertaTemporal give 'insert into
        /// dat_ofertas_temporales (IdOfertaTemporal,NombreOfertaTemporal,IdEmpresa, Modificado,
        /// Operacion, Usuario, TimeStamp) values '.
        /// </summary>
        private static void InsertarCabeceraOfertaTemporal(StringBuilder sbOfertaTemporal, GeneralIntegration.FileConfig fc)
        {
            sbOfertaTemporal.Append("insert into " + "dat_ofertas_temporales" + " (");

            foreach (GeneralIntegration.FileConfig.Field f in fc.listFields)
            {
                if (f.name != "Operacion")
                {
                    if (f.type != GeneralIntegration.FileConfig.TipoDato.VIRTUAL.ToString() && !EsCampoVirtualOfertaTemporal(f.name) && f.notInsert == null)
                    {
                        sbOfertaTemporal.Append(f.name + ",");
                    }
                }
            }

            sbOfertaTemporal.Append("IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) values ");
        }

        /// <summary>
        /// Returns true for exactly 14 names: the date, time, day, month, year, hours and minutes
        /// parts of an offer's start and end. Matching is exact and case-sensitive. Fields with
        /// these names are kept out of the column list, the values and the update list.
        /// </summary>
        private static bool EsCampoVirtualOfertaTemporal(string nombreCampo)
        {
            bool esVirtual = false;
            if (nombreCampo == "FechaInicioOfertaTemporal" || nombreCampo == "FechaFinOfertaTemporal"
                || nombreCampo == "HoraInicioOfertaTemporal" || nombreCampo == "HoraFinOfertaTemporal")
            {
                esVirtual = true;
            }
            else if (nombreCampo == "DiaInicioOfertaTemporal" || nombreCampo == "MesInicioOfertaTemporal"
                || nombreCampo == "AnioInicioOfertaTemporal" || nombreCampo == "HorasInicioOfertaTemporal"
                || nombreCampo == "MinutosInicioOfertaTemporal")
            {
                esVirtual = true;
            }
            else if (nombreCampo == "DiaFinOfertaTemporal" || nombreCampo == "MesFinOfertaTemporal"
                || nombreCampo == "AnioFinOfertaTemporal" || nombreCampo == "HorasFinOfertaTemporal"
                || nombreCampo == "MinutosFinOfertaTemporal")
            {
                esVirtual = true;
            }

            return esVirtual;
        }

        /// <summary>
        /// Actualiza todos los campos de la tabla dat_ofertas_temporales si existe la primary key IdOfertaTemporal.
        /// </summary>
        /// <param name="sbOfertaTemporal"></param>
        private static void InsertarOnDuplicateOfertaTemporal(StringBuilder sbOfertaTemporal, GeneralIntegration.FileConfig fc, string Operacion)
        {
            // If the group's field list has a non-virtual Operacion field, existing rows take the
            // Operacion being inserted through VALUES(Operacion). Otherwise they get the value
            // passed in, which is 'M' from the caller.
            foreach (GeneralIntegration.FileConfig.Field f in fc.listFields)
            {
                if (f.name == "Operacion" && f.type != GeneralIntegration.FileConfig.TipoDato.VIRTUAL.ToString()) { Operacion = "VALUES(Operacion)"; }
            }
            // Drops the ', ' left after the last value tuple so the clause follows its closing
            // parenthesis.
            sbOfertaTemporal.Remove(sbOfertaTemporal.Length - 2, 2);
            // Existing rows always get IdEmpresa 1, Modificado 1, user rgi and a new timestamp.
            // Every inserted column listed below is then overwritten with its new value.
            sbOfertaTemporal.Append(" ON DUPLICATE KEY UPDATE IdEmpresa = 1, Modificado = 1, Operacion = " + Operacion + ", Usuario = '" + "rgi" + "', TimeStamp = CURRENT_TIMESTAMP(), ");

            foreach (GeneralIntegration.FileConfig.Field f in fc.listFields)
            {
                if (f.name != "Operacion")
                {
                    if (f.type != GeneralIntegration.FileConfig.TipoDato.VIRTUAL.ToString() && !EsCampoVirtualOfertaTemporal(f.name) && f.notInsert == null)
                    {
                        // Uses the same field filter as the header, so only inserted columns are
                        // updated, for example 'NombreOfertaTemporal =
                        // VALUES(NombreOfertaTemporal), '.
                        sbOfertaTemporal.Append(f.name + " = VALUES(" + f.name + "), ");
                    }
                }
            }

            // Eliminamos la coma de la ultima iteracion
            sbOfertaTemporal.Remove(sbOfertaTemporal.Length - 2, 2);
            // The semicolon lets the next batch or the next group statement share the same command
            // text.
            sbOfertaTemporal.Append(";");
        }

        /// <summary>
        /// Physically deletes every offer row whose Operacion is 'B', such as the rows marked by
        /// EliminarOfertasTemporales. lstFilas only decides whether the statement runs, which
        /// happens when the list is non-empty; its contents are not read, and the delete is not
        /// limited by IdEmpresa.
        /// </summary>
        public static void EliminarTotalmenteOfertasTemporales(System.Data.IDbConnection conexion, System.Data.IDbTransaction transaccion
          , List<GeneralIntegration.FileConfig> lstFilas, FrmMain form)
        {
            try
            {
                if (lstFilas.Count > 0)
                {
                    StringBuilder sbEliminarTemporalmenteOfertasTemporales = new StringBuilder();

                    sbEliminarTemporalmenteOfertasTemporales.Append("DELETE FROM dat_ofertas_temporales WHERE Operacion = 'B'");

                    // Lets the form handle pending messages and checks for cancellation once,
                    // before the single delete is sent.
                    Application.DoEvents();
                    Thread.Sleep(1);
                    if (FrmMain.CerrarAplicacion)
                    {
                        throw new Exception(LogApl.userClosed);
                    }

                    System.Data.IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbEliminarTemporalmenteOfertasTemporales.ToString());
                    comando.Transaction = transaccion;
                    comando.ExecuteNonQuery();
                }
            }
            catch (Exception e2)
            {
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }
                throw e2;
            }
        }

        /// <summary>
        /// Marks offers as deleted instead of removing them. One UPDATE sets Modificado 1,
        /// Operacion 'B', the user and the timestamp on every listed key, with the keys joined by
        /// OR. Keys 5 and 7 give '... where (IdOfertaTemporal = 5 and IdEmpresa = 1) or
        /// (IdOfertaTemporal = 7 and IdEmpresa = 1) '.
        /// </summary>
        public static void EliminarOfertasTemporales(System.Data.IDbConnection conexion, System.Data.IDbTransaction transaccion
          , List<GeneralIntegration.FileConfig> lstFilas, FrmMain form)
        {
            int registrosGestionados = 0;
            try
            {
                // An empty list sends nothing and writes no report line. Otherwise the builder
                // always holds at least one condition, so the trimming below never cuts into the
                // prefix.
                if (lstFilas.Count > 0)
                {
                    StringBuilder sbEliminarOfertaTemporal = new StringBuilder();

                    InsertarCabeceraEliminarOfertaTemporal(sbEliminarOfertaTemporal);

                    foreach (GeneralIntegration.FileConfig fc in lstFilas)
                    {
                        Object keyOfertaTemporal = string.Empty;
                        string strDesOfertaTemporal = string.Empty;

                        foreach (GeneralIntegration.FileConfig.Field f in fc.listFields)
                        {
                            if ("IdOfertaTemporal".Equals(f.name))
                            {
                                keyOfertaTemporal = f.value;
                            }
                            if ("Descripcion".Equals(f.name))
                            {
                                strDesOfertaTemporal = Convert.ToString(f.value);
                            }
                            // The scan stops as soon as both the key and Descripcion are
                            // non-empty. A row without Descripcion is scanned to its last field.
                            if (!string.IsNullOrEmpty(Convert.ToString(keyOfertaTemporal)) && !string.IsNullOrEmpty(strDesOfertaTemporal))
                            {
                                break;
                            }
                        }

                        // The key is spliced in without quotes, so it must already be a SQL
                        // literal. Each condition ends in ' or ' to join it to the next one.
                        sbEliminarOfertaTemporal.Append("(" + "IdOfertaTemporal" + " = " + keyOfertaTemporal + " and IdEmpresa = 1" + ") or ");

                        // The form shows the key alone, or 'key - Descripcion' when a description
                        // was found.
                        string camposPantalla = Convert.ToString(keyOfertaTemporal);
                        if (!string.IsNullOrEmpty(strDesOfertaTemporal))
                        {
                            camposPantalla += " - " + strDesOfertaTemporal;
                        }

                        form.RegArticulo = camposPantalla;

                        System.Windows.Forms.Application.DoEvents();
                        if (registrosGestionados % FrmMain.FrecuenciaSleep == 0)
                        {
                            System.Threading.Thread.Sleep(1);
                        }

                        if (FrmMain.CerrarAplicacion)
                        {
                            throw new Exception(LogApl.userClosed);
                        }

                        registrosGestionados++;
                    }

                    // Removes the last 'or ' (three characters), leaving the final ')' and a
                    // space, so the statement ends after the last condition.
                    sbEliminarOfertaTemporal = sbEliminarOfertaTemporal.Remove(sbEliminarOfertaTemporal.Length - 3, 3);

                    System.Data.IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbEliminarOfertaTemporal.ToString());
                    comando.Transaction = transaccion;
                    // The affected-row count replaces '*' in the translated ItemsDeleted text.
                    int contInsert = comando.ExecuteNonQuery();
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ItemsDeleted").Replace("*", contInsert.ToString()));
                }
            }
            catch (Exception e2)
            {
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }
                throw e2;
            }
        }

        /// <summary>
        /// Opens the soft-delete UPDATE. EliminarOfertasTemporales appends the WHERE conditions.
        /// </summary>
        private static void InsertarCabeceraEliminarOfertaTemporal(StringBuilder sbOfertaTemporal)
        {
            sbOfertaTemporal.Append("update dat_ofertas_temporales set Modificado = 1, Operacion = 'B', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP() where ");
        }

        /// <summary>
        /// Rebuilds the links between offers and scales. Every offer with Modificado = 1 is paired
        /// with every scale of the same IdEmpresa whose BalanzaTradicional differs from the PC
        /// scale type, so 3 offers and 4 such scales insert or refresh 12 rows. The SELECT has no
        /// column list, so its column order must match dat_ofertas_temporales_t_b.
        /// </summary>
        public static void CargarAsociacionesOfertasTemporales(System.Data.IDbConnection conexion, System.Data.IDbTransaction transaccion, string sqlListaBalanzasFichero)
        {
            string query = "INSERT INTO dat_ofertas_temporales_t_b " +
                           "SELECT D.IdOfertaTemporal, A.IdEmpresa, A.IdTienda, A.IdBalanza, 1, D.Operacion, 'rgi', CURRENT_TIMESTAMP() " +
                           "FROM dat_ofertas_temporales D " +
                           "inner join dat_balanza A ON D.IdEmpresa = A.IdEmpresa " +
                           "WHERE D.Modificado = 1 AND A.BalanzaTradicional != " + Convert.ToInt32(ComunicacionesL.Balanza.TIPO_BALANZA.PC);

            // Without the DFS_MTT licence, the pairing is limited to the store in
            // Globales.idTiendaMono.
            if (!GeneralIntegration.FuncionesComunes.EstadoLicencia("DFS_MTT", false))
            {
                query += " and A.IdTienda= " + Globales.idTiendaMono;
            }

            // The caller's fragment is appended directly after the WHERE conditions, so it must
            // begin with its own connector.
            if (!string.IsNullOrEmpty(sqlListaBalanzasFichero))
            {
                query += sqlListaBalanzasFichero;
            }

            // Existing links keep their other columns and only take the offer's current Operacion
            // and the new timestamp.
            query += " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp)";

            System.Data.IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, query.ToString());
            comando.Transaction = transaccion;
            comando.ExecuteNonQuery();
        }

        /// <summary>
        /// Actualizacion de Ingredientes
        /// </summary>
        public static void ActualizarIngrediente(System.Data.IDbConnection conexion, System.Data.IDbTransaction transaccion
          , List<GeneralIntegration.FileConfig> lstFilasDeleteForInsert, FrmMain form)
        {
            // Counts handled rows for pacing. It is reset to zero at the start of each group.
            int registrosGestionados = 0;
            try
            {      

                        // With no rows to insert, nothing runs, not even the queued deletes.
                        if (form.ContieneLineasInsertar == true)
                        {
                            StringBuilder sbIngredientes = new StringBuilder();

                            // Montamos los delete
                            for (int i = 0; i < lstFilasDeleteForInsert.Count; i++)
                            {
                                GeneralIntegration.FileConfig fc = lstFilasDeleteForInsert[i];

                                int keyIngredientes = 0;

                                foreach (GeneralIntegration.FileConfig.Field f in fc.listFields)
                                {
                                    if ("CodigoIngrediente".Equals(f.name))
                                    {
                                        // A missing or non-numeric CodigoIngrediente leaves the
                                        // key at 0. No delete is then queued for the row, though
                                        // it is still shown on the form.
                                        int.TryParse(Convert.ToString(f.value), out keyIngredientes);
                                        break;
                                    }
                                }

                                // Si CodigoIngrediente es mayor que 0
                                if (keyIngredientes > 0)
                                {
                                    // Removes all existing lines of the ingredient, so the import
                                    // replaces its whole set of lines. These deletes travel in the
                                    // first group's command.
                                    sbIngredientes.Append("Delete FROM dat_ingrediente WHERE CodigoIngrediente = " + keyIngredientes + ";");
                                }

                                form.RegArticulo = Convert.ToString(keyIngredientes);

                                System.Windows.Forms.Application.DoEvents();
                                if (registrosGestionados % FrmMain.FrecuenciaSleep == 0)
                                {
                                    System.Threading.Thread.Sleep(1);
                                }

                                registrosGestionados++;
                            }

                            // Shared flag, cleared here and set to true by any group whose
                            // affected count reaches its row count. It is never set back to false
                            // inside the loop, so one successful group is enough to leave it true.
                            importacionArticulosCorrecta = false;

                            //=======================================================
                            // Agrupamos por los datos a insertar y eliminamos repetidos
                            DataView viewInsertar = new DataView(form.dtInsertImport);
                            // Groups the rows by their distinct CamposNoInsertar value. Each group
                            // gets its own INSERT header built from its first row.
                            DataTable tablaCamposNoInsertar = viewInsertar.ToTable(true, "CamposNoInsertar");   //Eliminamos duplicados

                            //Recorremos los Agrupados
                            for (int i = 0; i < tablaCamposNoInsertar.Rows.Count; i++)
                            {
                                DataRow[] arrInsertarIngrediente = form.dtInsertImport.Select("CamposNoInsertar = '" + tablaCamposNoInsertar.Rows[i]["CamposNoInsertar"] + "'");

                                if (arrInsertarIngrediente.Length > 0)
                                {
                                    #region Insertamos Ingredientes                                                                                                         

                                    registrosGestionados = 0;
                                    String nombreTablaIngrediente = "dat_ingrediente";
                                    // Opens the first batch. The header adds a
                                    // NumeroLineaIngrediente column when the fields lack one,
                                    // which matches the '1,' added to such tuples below.
                                    InsertarCabeceraIngredientes(sbIngredientes, (GeneralIntegration.FileConfig)arrInsertarIngrediente[0]["LstInsert"], nombreTablaIngrediente);
                                    // k counts the rows in the current batch and reaches 500 on
                                    // the 500th row, as in ActualizarOfertaTemporal.
                                    int k = 1;

                                    for (int j = 0; j < arrInsertarIngrediente.Length; j++)
                                    {
                                        // Int32.MinValue marks that the row had no insertable
                                        // NumeroLineaIngrediente field.
                                        int numeroLinea = Int32.MinValue;
                                        GeneralIntegration.FileConfig fc = (GeneralIntegration.FileConfig)arrInsertarIngrediente[j]["LstInsert"];
                                        sbIngredientes.Append("(");

                                        Object keyIngredientes = string.Empty;
                                        string strIngrediente = string.Empty;

                                        foreach (GeneralIntegration.FileConfig.Field f in fc.listFields)
                                        {
                                            // Unlike the offer loop, every field without notInsert
                                            // is written, VIRTUAL fields and Operacion included,
                                            // in the order the header used. Each value is spliced
                                            // in without quotes and must already be a SQL literal.
                                            if (f.notInsert == null)
                                            {
                                                sbIngredientes.Append(f.value + ",");

                                                if ("CodigoIngrediente".Equals(f.name))
                                                {
                                                    keyIngredientes = f.value;
                                                }
                                                if ("TextoIngrediente".Equals(f.name))
                                                {
                                                    strIngrediente = Convert.ToString(f.value);
                                                }
                                                if ("NumeroLineaIngrediente".Equals(f.name))
                                                {
                                                    // A non-numeric line number sets numeroLinea to 1.
                                                    // The original value has already been appended to
                                                    // the tuple, so only the local variable changes.
                                                    if (!int.TryParse(Convert.ToString(f.value), out numeroLinea))
                                                    {
                                                        numeroLinea = 1;
                                                    }
                                                }

                                            }
                                        }

                                        //Si no me sale el número de línea, lo envío obligatoriamente a uno
                                        if (numeroLinea == Int32.MinValue)
                                        {
                                            // Supplies the value for the NumeroLineaIngrediente
                                            // column that InsertarCabeceraIngredientes appended to
                                            // the header when it found no such field.
                                            sbIngredientes.Append("1" + ",");
                                            numeroLinea = 1;
                                        }

                                        // Drops the last comma before closing the tuple with '),
                                        // '. The closing helper later strips that ', '.
                                        sbIngredientes.Remove(sbIngredientes.Length - 1, 1);
                                        sbIngredientes.Append("), ");

                                        //Evitamos fallo de tamaño de Query
                                        if (k == 500)
                                        {
                                            // Closes the batch at 500 rows and reopens a header
                                            // only if rows remain, with the same arithmetic as the
                                            // offer batches.
                                            InsertarOnDuplicateIngredientes(sbIngredientes, (GeneralIntegration.FileConfig)arrInsertarIngrediente[0]["LstInsert"]);

                                            if (j < arrInsertarIngrediente.Length - 1)
                                            {
                                                InsertarCabeceraIngredientes(sbIngredientes, (GeneralIntegration.FileConfig)arrInsertarIngrediente[0]["LstInsert"], nombreTablaIngrediente);
                                            }
                                            k = 0;
                                        }

                                        form.RegArticulo = Convert.ToString(keyIngredientes) + " - " + strIngrediente;

                                        System.Windows.Forms.Application.DoEvents();
                                        if (registrosGestionados % FrmMain.FrecuenciaSleep == 0)
                                        {
                                            System.Threading.Thread.Sleep(1);
                                        }

                                        // A cancellation thrown here prevents this group's command
                                        // from running, and for the first group the queued deletes
                                        // as well.
                                        if (FrmMain.CerrarAplicacion)
                                        {
                                            throw new Exception(LogApl.userClosed);
                                        }

                                        registrosGestionados++;
                                        k = k + 1;
                                    }
                                    #endregion
                                }

                                //Evitamos errores de querys excesivamente cortas
                                if (arrInsertarIngrediente.Length % 500 != 0)
                                {
                                    // Unlike the offer code, closing and executing sit outside the
                                    // Length > 0 check and run for every group. The final partial
                                    // batch is closed here unless the group size is a multiple of
                                    // 500.
                                    InsertarOnDuplicateIngredientes(sbIngredientes, (GeneralIntegration.FileConfig)arrInsertarIngrediente[0]["LstInsert"]);
                                }                                 

                                // Sends one command per group inside the caller's transaction. The
                                // first command also carries the delete statements.
                                System.Data.IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbIngredientes.ToString());
                                comando.Transaction = transaccion;

                                int respuestaInsertIngredientes = comando.ExecuteNonQuery();
                                // Clears the builder for the next group.
                                sbIngredientes.Length = 0;

                                // Reports each group separately. The count can exceed the group
                                // size because it also includes deleted rows and upserts that
                                // updated a row.
                                if (respuestaInsertIngredientes >= arrInsertarIngrediente.Length)
                                {
                                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ItemsInserted").Replace("*", arrInsertarIngrediente.Length.ToString()));
                                    importacionArticulosCorrecta = true;
                                }
                                else
                                {
                                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorItemsInserted"));
                                }
                            }
                        }                    
            }
            catch (Exception e2)
            {
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }
                throw e2;
            }

        }

        /// <summary>
        /// Builds 'insert into &lt;NombreTabla&gt; (' followed by every field whose notInsert is
        /// null, then NumeroLineaIngrediente if none of those fields had that name, then drops the
        /// last comma. CodigoIngrediente and TextoIngrediente give 'insert into dat_ingrediente
        /// (CodigoIngrediente,TextoIngrediente,NumeroLineaIngrediente) values '.
        /// </summary>
        private static void InsertarCabeceraIngredientes(StringBuilder sb, GeneralIntegration.FileConfig fc, String NombreTabla)
        {
            Boolean tenemosNumeroLinea = false;

            sb.Append("insert into " + NombreTabla + " (");

            foreach (GeneralIntegration.FileConfig.Field f in fc.listFields)
            {
                {
                    if (f.notInsert == null)
                    {
                        sb.Append(f.name + ",");

                        if (!tenemosNumeroLinea && "NumeroLineaIngrediente".Equals(f.name))
                        {
                            tenemosNumeroLinea = true;
                        }
                    }
                }
            }

            //Sino tenemos numero de linea, creamos el campo numero linea 
            if (!tenemosNumeroLinea)
            {
                sb.Append("NumeroLineaIngrediente,");
            }

            // Every name, including the optional one, ends in a comma, so exactly one trailing
            // comma is removed.
            sb.Remove(sb.Length - 1, 1);
            sb.Append(") values ");
        }


        /// <summary>
        /// Closes a batch by stripping the ', ' after the last tuple and adding an update of every
        /// field with notInsert null from its inserted value. A NumeroLineaIngrediente column that
        /// only the header added is not in this list, so an existing row keeps its line number.
        /// </summary>
        private static void InsertarOnDuplicateIngredientes(StringBuilder sb, GeneralIntegration.FileConfig fc)
        {
            sb.Remove(sb.Length - 2, 2);
            sb.Append(" ON DUPLICATE KEY UPDATE ");

            foreach (GeneralIntegration.FileConfig.Field f in fc.listFields)
            {
                if (f.notInsert == null)
                {
                    sb.Append(f.name + " = VALUES(" + f.name + "), ");
                }
            }

            // Eliminamos la coma de la ultima iteracion
            sb.Remove(sb.Length - 2, 2);
            sb.Append(";");
        }

        /// <summary>
        /// Copies each row's TextoLibre into dat_articulo for its IdArticulo and sets Modificado
        /// and ModificadoTextoG. The text goes in as a numbered parameter while the id is spliced
        /// in, and a non-numeric IdArticulo becomes 0. Each row produces its own UPDATE, run in row
        /// order, so an article with several rows ends up with the text of the row applied last.
        /// </summary>
        private static void GuardarIngredientesCodigoIngredienteArticulo(System.Data.IDbCommand comando, System.Data.IDbConnection conexion, System.Data.IDbTransaction transaccion
                                                                            , System.Data.DataTable dtIngredientes)
        {
            StringBuilder sb = new StringBuilder();
            List<object> valores = new List<object>();

            foreach (DataRow item in dtIngredientes.Rows)
            {
                Int32 idArticulo = 0;
                string strIngre = string.Empty;

                Int32.TryParse(Convert.ToString(item["IdArticulo"]), out idArticulo);
                strIngre = Convert.ToString(item["TextoLibre"]);

                // The placeholder index is the list size before the add, so row 0 uses @p0 and row
                // 1 uses @p1, matching the names that AgregarParametros gives.
                sb.Append("UPDATE dat_articulo SET TextoLibre= @p" + valores.Count + ", Modificado = 1, ModificadoTextoG = 1 WHERE IdArticulo = " + idArticulo + " AND IdEmpresa = 1;");
                valores.Add(strIngre);

            }

            // With no rows, nothing is sent and no report line is written. The comando argument is
            // replaced by a new command, and the caller's variable does not change because it is
            // passed by value.
            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sb.ToString());
                AgregarParametros(comando, valores);
                comando.Transaction = transaccion;
                int respuesta = comando.ExecuteNonQuery();
                // The sum of affected rows across all the UPDATEs decides the report. Zero means
                // no article matched.
                if (respuesta > 0)
                {
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("IngredientesArticulosInsertados") + ": " + respuesta.ToString());
                }
                else
                {
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorIngredientesArticulo"));
                }
            }
        }

        private static void AgregarParametros(System.Data.IDbCommand comando, List<object> valores)
        {
            for (int i = 0; i < valores.Count; i++)
            {
                System.Data.IDbDataParameter parametro = comando.CreateParameter();
                parametro.ParameterName = "@p" + i;
                parametro.Value = valores[i];
                comando.Parameters.Add(parametro);
            }
        }

        private static void GuardarTextosUnidos(System.Data.IDbCommand comando, System.Data.IDbConnection conexion, System.Data.IDbTransaction transaccion
                                                                            , System.Data.DataTable dtTextosUnidos)
        {
            StringBuilder sb = new StringBuilder();
            List<object> valores = new List<object>();

            foreach (DataRow item in dtTextosUnidos.Rows)
            {
                Int32 idArticulo = 0;
                string updateLinea = string.Empty;

                Int32.TryParse(Convert.ToString(item["IdArticulo"]), out idArticulo);

                for (int i = 1; i < 11; i++)
                {
                    // The empty check comes first because Convert.ToBoolean throws on DBNull or an
                    // empty string, so such a value counts as not flagged.
                    if (!string.IsNullOrEmpty(Convert.ToString(item["hayTexto" + i.ToString()])) && Convert.ToBoolean(item["hayTexto" + i.ToString()]))
                    {
                        //Montamos el query de update
                        if (string.IsNullOrEmpty(updateLinea))
                        {
                            updateLinea = "UPDATE dat_articulo SET Modificado=1, ModificadoTextos = 1, " + "Texto" + i.ToString() + "" + "=@p" + valores.Count;
                        }
                        else
                        {
                            updateLinea += ", " + "Texto" + i.ToString() + "" + "=@p" + valores.Count;
                        }
                        // Doubled quotes are turned back into single ones because the text is
                        // bound as a parameter rather than written as a SQL literal.
                        valores.Add(Convert.ToString(item["Texto" + i.ToString()]).Replace("''", "'"));
                    }
                }

                if (!string.IsNullOrEmpty(updateLinea))
                {
                    updateLinea = updateLinea + " WHERE IdArticulo = " + idArticulo + " AND IdEmpresa = 1;";

                    sb.Append(updateLinea);
                }

            }

            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sb.ToString());
                AgregarParametros(comando, valores);
                comando.Transaction = transaccion;
                comando.ExecuteNonQuery();
            }
        }

        private static void GuardarNombresUnidos(System.Data.IDbCommand comando, System.Data.IDbConnection conexion, System.Data.IDbTransaction transaccion
                                                                            , System.Data.DataTable dtNombresUnidos)
        {
            StringBuilder sb = new StringBuilder();
            List<object> valores = new List<object>();

            foreach (DataRow item in dtNombresUnidos.Rows)
            {
                Int32 idArticulo = 0;
                string updateLinea = string.Empty;

                Int32.TryParse(Convert.ToString(item["IdArticulo"]), out idArticulo);

                updateLinea = "UPDATE dat_articulo SET Modificado = 1, " + "Descripcion" + "" + "=@p" + valores.Count
                    + " , " + "Descripcion1" + "" + "=@p" + (valores.Count + 1);
                // As in GuardarTextosUnidos, doubled quotes are restored to single quotes before
                // binding.
                valores.Add(Convert.ToString(item["Descripcion"]).Replace("''", "'"));
                valores.Add(Convert.ToString(item["Descripcion1"]).Replace("''", "'"));

                updateLinea = updateLinea + " WHERE IdArticulo = " + idArticulo + " AND IdEmpresa = 1;";
                sb.Append(updateLinea);
            }

            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sb.ToString());
                AgregarParametros(comando, valores);
                comando.Transaction = transaccion;
                comando.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// Calls AddIngrediente for each of the ten codes that converts to a non-empty string, then
        /// calls JuntarIngredientesArticulo once for the article. The result only says whether any
        /// code was present, so it is true even when AddIngrediente added no row, as for a zero or
        /// non-numeric code. dtIngredientes is passed by ref so the caller sees the table the
        /// helpers return.
        /// </summary>
        private static Boolean AddSiCodigoIngrediente(System.Data.IDbConnection conexion, ref System.Data.DataTable dtIngredientes, Object idArticulo, Object codigoIngrediente1, Object codigoIngrediente2, Object codigoIngrediente3, Object codigoIngrediente4, Object codigoIngrediente5, Object codigoIngrediente6, Object codigoIngrediente7, Object codigoIngrediente8, Object codigoIngrediente9, Object codigoIngrediente10)
        {
            Boolean hayCodigoIngrediente = false;

            if (!string.IsNullOrEmpty(Convert.ToString(codigoIngrediente1)))
            {
                hayCodigoIngrediente = true;
                dtIngredientes = AddIngrediente(conexion, dtIngredientes, idArticulo, codigoIngrediente1);
            }
            if (!string.IsNullOrEmpty(Convert.ToString(codigoIngrediente2)))
            {
                hayCodigoIngrediente = true;
                dtIngredientes = AddIngrediente(conexion, dtIngredientes, idArticulo, codigoIngrediente2);
            }
            if (!string.IsNullOrEmpty(Convert.ToString(codigoIngrediente3)))
            {
                hayCodigoIngrediente = true;
                dtIngredientes = AddIngrediente(conexion, dtIngredientes, idArticulo, codigoIngrediente3);
            }
            if (!string.IsNullOrEmpty(Convert.ToString(codigoIngrediente4)))
            {
                hayCodigoIngrediente = true;
                dtIngredientes = AddIngrediente(conexion, dtIngredientes, idArticulo, codigoIngrediente4);
            }
            if (!string.IsNullOrEmpty(Convert.ToString(codigoIngrediente5)))
            {
                hayCodigoIngrediente = true;
                dtIngredientes = AddIngrediente(conexion, dtIngredientes, idArticulo, codigoIngrediente5);
            }
            if (!string.IsNullOrEmpty(Convert.ToString(codigoIngrediente6)))
            {
                hayCodigoIngrediente = true;
                dtIngredientes = AddIngrediente(conexion, dtIngredientes, idArticulo, codigoIngrediente6);
            }
            if (!string.IsNullOrEmpty(Convert.ToString(codigoIngrediente7)))
            {
                hayCodigoIngrediente = true;
                dtIngredientes = AddIngrediente(conexion, dtIngredientes, idArticulo, codigoIngrediente7);
            }
            if (!string.IsNullOrEmpty(Convert.ToString(codigoIngrediente8)))
            {
                hayCodigoIngrediente = true;
                dtIngredientes = AddIngrediente(conexion, dtIngredientes, idArticulo, codigoIngrediente8);
            }
            if (!string.IsNullOrEmpty(Convert.ToString(codigoIngrediente9)))
            {
                hayCodigoIngrediente = true;
                dtIngredientes = AddIngrediente(conexion, dtIngredientes, idArticulo, codigoIngrediente9);
            }
            if (!string.IsNullOrEmpty(Convert.ToString(codigoIngrediente10)))
            {
                hayCodigoIngrediente = true;
                dtIngredientes = AddIngrediente(conexion, dtIngredientes, idArticulo, codigoIngrediente10);
            }
            if (hayCodigoIngrediente)
            {
                dtIngredientes = JuntarIngredientesArticulo(dtIngredientes, idArticulo);
            }

            return hayCodigoIngrediente;
        }

        /// <summary>
        /// Fills one row of dtTextosUnidos from the first five slots of texto and hayTextoUnido.
        /// Slot i feeds Texto(2i+1) and Texto(2i+2), so slot 0 gives Texto1/Texto2 and slot 4 gives
        /// Texto9/Texto10. Both hayTexto flags of a flagged slot are set even when its text is
        /// empty. The row is added only if at least one slot is flagged, and the cleaned text is
        /// written back into the caller's texto array.
        /// </summary>
        private static Boolean AddSiTextosUnidos(System.Data.IDbConnection conexion, ref System.Data.DataTable dtTextosUnidos, Object idArticulo
                                                , Object[] texto, Boolean[] hayTextoUnido)
        {
            Boolean hayTextosUnidos = false;
            int i = 0;

            DataRow nuevoROW = dtTextosUnidos.NewRow();

            // Only five slots are read, so both arrays must hold at least five elements.
            for (i = 0; i < 5; i++)
            {
                if (hayTextoUnido[i])
                {
                    nuevoROW["IdArticulo"] = idArticulo;
                    hayTextosUnidos = true;
                    nuevoROW["hayTexto" + Convert.ToString(i * 2 + 1)] = true;
                    nuevoROW["hayTexto" + Convert.ToString(i * 2 + 2)] = true;
                    //Si la longitud de cadena que tenemos es superior a la que entrara en los campos le restamos el espacio al final y aqui desataria error
                    if (!string.IsNullOrEmpty(Convert.ToString(texto[i])))
                    {
                        /*La forma de actuar de una cadena que se le ha pasado '', en el String.Replace solo se borra un ',
                        es equivalente a que en la cadena se hubiera pasado solo . estos if corrigen ese fallo.*/
                        if (Convert.ToString(texto[i]) != "''")
                        {
                            // Keeps doubled quotes and drops single ones, so O''Neil's becomes
                            // O''Neils. The temporary marker protects each doubled pair while
                            // single quotes are removed. A text that is exactly two quotes is
                            // emptied by the else branch instead.
                            texto[i] = Convert.ToString(texto[i]).Replace("''", "@#%!");
                            texto[i] = Convert.ToString(texto[i]).Replace("'", "");
                            texto[i] = Convert.ToString(texto[i]).Replace("@#%!", "''");
                        }
                        else
                        {
                            texto[i] = Convert.ToString(texto[i]).Replace("'", "");
                        }

                        // The length is measured after cleaning, and a doubled quote counts as two
                        // characters. A 30-character text puts its first 24 characters in the odd
                        // column and the remaining 6 in the even one. Shorter texts fill the odd
                        // column and leave the even one empty.
                        if (Convert.ToString(texto[i]).Length > 24)
                        {
                            nuevoROW["Texto" + Convert.ToString(i * 2 + 1)] = Convert.ToString(texto[i]).Substring(0, 24);
                            nuevoROW["Texto" + Convert.ToString(i * 2 + 2)] = Convert.ToString(texto[i]).Substring(24, Convert.ToString(texto[i]).Length - 24);
                        }
                        else
                        {
                            nuevoROW["Texto" + Convert.ToString(i * 2 + 1)] = Convert.ToString(texto[i]);
                            nuevoROW["Texto" + Convert.ToString(i * 2 + 2)] = string.Empty;
                        }
                    }
                    else
                    {
                        nuevoROW["Texto" + Convert.ToString(i * 2 + 1)] = string.Empty;
                        nuevoROW["Texto" + Convert.ToString(i * 2 + 2)] = string.Empty;
                    }
                }
            }

            if (hayTextosUnidos)
            {
                dtTextosUnidos.Rows.Add(nuevoROW);
            }

            return hayTextosUnidos;
        }


        /// <summary>
        /// Splits the article name into Descripcion and Descripcion1 at 20 characters, or at 30
        /// when NombresArticulo30Caracteres is 1, after the same quote cleaning as
        /// AddSiTextosUnidos. Both branches set the flag, so a row is always added and true is
        /// always returned, even for an empty name. At 20, a 26-character name puts 20 characters
        /// in Descripcion and 6 in Descripcion1.
        /// </summary>
        private static Boolean AddSiNombresUnidos(System.Data.IDbConnection conexion, ref System.Data.DataTable dtNombresUnidos, Object idArticulo
                                                , Object nombre)
        {
            int longitudNombre = 20;

            if (GeneralIntegration.Article.NombresArticulo30Caracteres == 1)
            {
                longitudNombre = 30;
            }

            Boolean hayNombreCorrecto = false;

            DataRow nuevoROW = dtNombresUnidos.NewRow();

            //Si la longitud de cadena que tenemos es superior a la que entrara en los campos le restamos el espacio al final y aqui desataria error
            //=====================================================
            /*La forma de actuar de una cadena que se le ha pasado '', en el String.Replace solo se borra un ,
            es equivalente a que en la cadena se hubiera pasado solo .
            estos if corrigen ese fallo.*/
            if (Convert.ToString(nombre) != "''")
            {
                nombre = Convert.ToString(nombre).Replace("''", "@#%!");
                nombre = Convert.ToString(nombre).Replace("'", "");
                nombre = Convert.ToString(nombre).Replace("@#%!", "''");
            }
            else
            {
                nombre = Convert.ToString(nombre).Replace("'", "");
            }
            //=====================================================
            //Primero añadimos las cadenas que constaran en el primer registro
            if (Convert.ToString(nombre).Length > longitudNombre)
            {
                nuevoROW["IdArticulo"] = idArticulo;
                nuevoROW["Descripcion"] = Convert.ToString(nombre).Substring(0, longitudNombre);
                nuevoROW["Descripcion1"] = Convert.ToString(nombre).Substring(longitudNombre);
                hayNombreCorrecto = true;
            }
            else
            {
                nuevoROW["IdArticulo"] = idArticulo;
                nuevoROW["Descripcion"] = Convert.ToString(nombre);
                nuevoROW["Descripcion1"] = string.Empty;
                hayNombreCorrecto = true;
            }

            if (hayNombreCorrecto)
            {
                dtNombresUnidos.Rows.Add(nuevoROW);
            }

            return hayNombreCorrecto;
        }
        /// <summary>
        /// Loads the lines of one ingredient from dat_ingrediente in NumeroLineaIngrediente order
        /// and joins their TextoIngrediente values, each followed by a space, so lines A and B give
        /// 'A B '. A row for the article is added only when ChequeaIngredienteArticulo returns
        /// false. Its TextoLibre is then the value that call returned in its out argument, not the
        /// joined text. Codes that are not positive integers are ignored.
        /// </summary>
        private static System.Data.DataTable AddIngrediente(System.Data.IDbConnection conexion, System.Data.DataTable dtIngredientes, Object idArticulo, Object codigoIngrediente)
        {
            string ingrediente = string.Empty;
            Object error = string.Empty;
            int codigoIngr = 0;

            Int32.TryParse(Convert.ToString(codigoIngrediente), out codigoIngr);

            if (codigoIngr > 0)
            {
                string ObtenerIngredientes = "SELECT * from dat_ingrediente WHERE CodigoIngrediente = " + codigoIngr + " ORDER BY NumeroLineaIngrediente";
                DataSet dsObtenerIngredientes = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(conexion, ObtenerIngredientes);

                foreach (DataRow dr in dsObtenerIngredientes.Tables[0].Rows)
                {
                    ingrediente = ingrediente + Convert.ToString(dr["TextoIngrediente"]) + " ";
                }

                if (!ChequeaIngredienteArticulo(new GeneralIntegration.Article(), ingrediente, out error))
                {
                    ingrediente = Convert.ToString(error);

                    DataRow nuevoROW = dtIngredientes.NewRow();
                    nuevoROW["IdArticulo"] = idArticulo;
                    nuevoROW["CodigoIngrediente"] = codigoIngr;
                    nuevoROW["TextoLibre"] = ingrediente;

                    dtIngredientes.Rows.Add(nuevoROW);
                }
            }

            return dtIngredientes;
        }
        /// <summary>
        /// Joins the TextoLibre of every row for the article, each followed by a space, and runs
        /// ChequeaIngredienteArticulo on the result. When that call returns false, its out value
        /// replaces the TextoLibre of the last selected row, and the other rows are left unchanged.
        /// idArticulo is placed in the filter expression without quotes.
        /// </summary>
        private static System.Data.DataTable JuntarIngredientesArticulo(System.Data.DataTable dtIngredientes, Object idArticulo)
        {
            string textFinal = string.Empty;
            Object error = string.Empty;

            DataRow[] dr = dtIngredientes.Select("IdArticulo = " + idArticulo);
            string texto = string.Empty;

            if (dr.Length > 0)
            {
                foreach (DataRow temp in dr)
                {
                    texto = texto + Convert.ToString(temp["TextoLibre"]) + " ";
                }

                if (!ChequeaIngredienteArticulo(new GeneralIntegration.Article(), texto, out error))
                {
                    textFinal = Convert.ToString(error);
                    dr[dr.Length - 1]["TextoLibre"] = textFinal;
                }
            }

            return dtIngredientes;
        }

    }
}

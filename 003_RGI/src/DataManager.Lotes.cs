/*
 * Replaces, marks and propagates associated-element ("lote") rows by building MySQL statement text
 * and running it on a caller-supplied connection and transaction. ActualizarLotes first adds two
 * DELETEs for each row it receives. It then groups form.dtInsertImport by CamposNoInsertar and
 * emits chunked multi-row INSERT ... ON DUPLICATE KEY UPDATE statements, with answer rows written
 * per element through AddSiRespuestas and GuardarRespuestas. The Eliminar methods each build one
 * UPDATE or DELETE whose WHERE clause ORs one condition per input row, and the CargarAsociaciones
 * methods copy modified rows into per-scale tables. Any public method with a catch clears the
 * shared listaBalanzasEnviarModificaciones under a lock before rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using CommonClasses;
using System.Threading;
using ComunicacionesBalPC.ComunicacionesL;

namespace RGI
{
    public static partial class DataManager
    {
        #region Lotes

        /// <summary>
        /// Recorre todas las lineas a insertar e irá insertando (o ejecutando instrucciones de la lista del import filter insert)
        /// </summary>
        /// <param name="conexion">Conexión de la base de datos</param>
        /// <param name="transaccion">Transacción abierta</param>
        /// <param name="lstFilasDeleteForInsert">Lista con las lineas a insertar</param>
        /// <param name="form">Referencia del formulario</param>
        public static void ActualizarLotes(IDbConnection conexion, IDbTransaction transaccion,
            List<GeneralIntegration.FileConfig> lstFilasDeleteForInsert, FrmMain form)
        {
            // Handed to the lookup helpers, then replaced by the command built for each
            // CamposNoInsertar group.
            IDbCommand comando = null;
            // Row counter that drives the periodic Sleep(1). It runs across the delete loop and is
            // reset to zero at the start of each insert group.
            int test = 0;
            try
            {
                int contador = 0;

                // Set by the delete scan, but the insert loop resets it for each row before it
                // decides whether to generate an id.
                bool tengoID = false;

                // The shared error and warning lists start empty on every call; nothing in this
                // method adds to them.
                RGI.DataManager.lstError = new List<GeneralIntegration.FileError>();
                RGI.DataManager.lstWarning = new List<GeneralIntegration.FileWarning>();

                // When the form reports no lines to insert, nothing is executed, nothing is
                // reported, and the method returns after resetting the lists.
                if (form.ContieneLineasInsertar)
                {
                    // A single builder first collects the deletes and then the first group's
                    // INSERT text. The deletes therefore run in the same command as the first
                    // group and are only sent if at least one group exists.
                    StringBuilder sb = new StringBuilder();

                    // Each row yields two DELETE statements for company 1, keyed by its
                    // IdElemAsociado field when present, otherwise by its NombreElemAsociado
                    // field.
                    for (int k = 0; k < lstFilasDeleteForInsert.Count; k++)
                    {
                        GeneralIntegration.FileConfig GPF = lstFilasDeleteForInsert[k];

                        // string.Empty is used as a "not found" marker that is compared by
                        // reference below; any field value found replaces it.
                        object IdElemAsociado = string.Empty;

                        foreach (GeneralIntegration.FileConfig.Field f in GPF.listFields)
                        {
                            if ("IdElemAsociado".Equals(f.name))
                            {
                                IdElemAsociado = f.value;

                                tengoID = true;

                                break;
                            }
                        }

                        // A reference comparison, true once a field value was assigned. Values are
                        // spliced into the SQL as text, so an id of 12 yields "... AND
                        // IdElemAsociado = 12;". A name must already carry its own quotes to be
                        // valid SQL.
                        if (IdElemAsociado != string.Empty)
                        {
                            // Both the element row and its per-scale copies in
                            // dat_elem_asociado_t_b are removed.
                            sb.Append("Delete FROM dat_elem_asociado WHERE IdEmpresa = 1 AND IdElemAsociado = " + IdElemAsociado + ";");
                            sb.Append("Delete FROM dat_elem_asociado_t_b WHERE IdEmpresa = 1 AND IdElemAsociado = " + IdElemAsociado + ";");
                        }
                        else
                        {
                            // No id field was found, so the element is matched by its name field
                            // instead.
                            foreach (GeneralIntegration.FileConfig.Field f in GPF.listFields)
                            {
                                if ("NombreElemAsociado".Equals(f.name))
                                {
                                    IdElemAsociado = f.value;
                                    break;
                                }
                            }

                            // The per-scale rows go first because their subquery looks up the id
                            // in dat_elem_asociado, and the next statement deletes that row.
                            sb.Append("Delete FROM dat_elem_asociado_t_b where IdEmpresa = 1 AND IdElemAsociado=(Select IdElemAsociado from dat_elem_asociado where NombreElemAsociado like " + IdElemAsociado + ");");
                            sb.Append("Delete FROM dat_elem_asociado WHERE IdEmpresa = 1 AND NombreElemAsociado like " + IdElemAsociado + ";");
                        }

                        // Shows the current key in the form's progress display.
                        form.RegArticulo = Convert.ToString(IdElemAsociado);

                        // DoEvents keeps the window responsive during long loops. With
                        // FrecuenciaSleep at 50, for example, rows 0, 50, 100 and so on also yield
                        // with Sleep(1).
                        Application.DoEvents();

                        if (test % FrmMain.FrecuenciaSleep == 0)
                        {
                            System.Threading.Thread.Sleep(1);
                        }

                        test = test + 1;
                    }
                    //Modificaciones

                    string OperacionImport = "'A'";
                    // Default operation codes. Every insert row resets them, and an Operacion
                    // field overrides both for that row.
                    string OperacionImportLinea = "'M'";

                    //Recogemos los campos no Inserter distintos, ya que serán los Inserter que sacaremos en grupos

                    #region inserts

                    DataView viewMembers = new DataView(form.dtInsertImport);
                    // Distinct CamposNoInsertar values. Rows that share a value have the same
                    // column set, so one INSERT header serves the whole group.
                    DataTable dtMembersPhoneDistinct = viewMembers.ToTable(true, new string[] { "CamposNoInsertar" });
                    // Lower bound for the free-id search. It is moved past each id assigned so
                    // that two new names in one run get different ids, and it carries over between
                    // groups.
                    int IdElemAsociado2 = 1;
                    for (int i = 0; i < dtMembersPhoneDistinct.Rows.Count; i++)
                    {
                        // Rows of the current group. The value is wrapped in single quotes inside
                        // the DataTable filter expression.
                        DataRow[] rowsImportadas = form.dtInsertImport.Select("CamposNoInsertar = '" + dtMembersPhoneDistinct.Rows[i]["CamposNoInsertar"] + "'");

                        // The group's header is built from its first row because all rows in the
                        // group insert the same columns.
                        if (rowsImportadas.Length > 0)
                        {
                            //Cogemos la cabecera de cualquiera de ellas...son los mismos campos insertados con lo que da igual de cual cojamos la cabecera
                            InsertarCabeceraLotes(sb, (GeneralIntegration.FileConfig)rowsImportadas[0]["LstInsert"]);

                            // The sleep counter restarts for each group.
                            test = 0;
                            // Counts tuples in the current INSERT chunk. At 500 the chunk is
                            // closed with its ON DUPLICATE clause and a new header is started.
                            int uniqueArray = 1;

                            for (int j = 0; j < rowsImportadas.Length; j++)
                            {
                                // A fresh table per row with IdElemAsociado, Respuesta1..20 (text)
                                // and hayRespuesta1..20 (flags). AddSiRespuestas adds at most one
                                // row to it.
                                DataTable dtPreguntas = new DataTable();
                                dtPreguntas.Columns.Add("IdElemAsociado", typeof(int));

                                for (int p = 1; p <= 20; p++)
                                {
                                    dtPreguntas.Columns.Add(("Respuesta" + p.ToString()), typeof(string));
                                }

                                for (int p = 1; p <= 20; p++)
                                {
                                    dtPreguntas.Columns.Add(("hayRespuesta" + p.ToString()), typeof(bool));
                                }

                                GeneralIntegration.FileConfig GPF;

                                GPF = (GeneralIntegration.FileConfig)rowsImportadas[j]["LstInsert"];

                                // Opens this row's VALUES tuple. The fixed trailing columns close
                                // it after the field loop.
                                sb.Append("(");

                                // Stays Int32.MinValue unless the name lookup, a generated id or
                                // an IdElemAsociado field sets it.
                                int idClase = Int32.MinValue;

                                object Clase = string.Empty;
                                string NombreElemAsociado = string.Empty;

                                OperacionImport = "'A'";
                                OperacionImportLinea = "'M'";

                                // Slot k holds the value of field Respuesta(k+1), and
                                // hayPregunta[k] records that the field was present at all.
                                object[] preguntas = new object[20];
                                for (int k = 0; k < 20; k++)
                                {
                                    preguntas[k] = string.Empty;
                                }

                                bool[] hayPregunta = new bool[20];
                                for (int k = 0; k < 20; k++)
                                {
                                    hayPregunta[k] = false;
                                }

                                // Overwritten by ExisteClase before it is used.
                                int idClaseExiste = 1;
                                //Para sacar los campos que voy a meter, sacando cabeceras

                                tengoID = false;
                                // Mirrors InsertarCabeceraLotes. When the row has no
                                // IdElemAsociado field, the header gets a leading IdElemAsociado
                                // column, and the loop below must supply that value first.
                                foreach (GeneralIntegration.FileConfig.Field f in GPF.listFields)
                                {
                                    if ("IdElemAsociado".Equals(f.name))
                                    {
                                        tengoID = true;
                                        break;
                                    }
                                }

                                if (!tengoID)
                                {
                                    foreach (GeneralIntegration.FileConfig.Field f in GPF.listFields)
                                    {
                                        // For a non-virtual name field, the existing id for that
                                        // name is reused. Otherwise GetElemAsociado returns the
                                        // first free id at or above IdElemAsociado2. Example: ids
                                        // 1, 2, 3 and 5 exist and the bound is 1, so 4 is taken,
                                        // the bound becomes 5, and the next new name gets 6.
                                        if (f.type != GeneralIntegration.FileConfig.TipoDato.VIRTUAL.ToString() && "NombreElemAsociado".Equals(f.name))
                                        {
                                            string LogLoteNombre = f.value.ToString();
                                            idClase = ExisteLoteNombre(comando, conexion, transaccion, LogLoteNombre);
                                            if (idClase == -1)
                                            {
                                                idClase = GetElemAsociado(comando, conexion, transaccion, IdElemAsociado2);
                                                IdElemAsociado2 = idClase + 1;
                                            }

                                            // Written ahead of all other values so it lines up
                                            // with the leading IdElemAsociado header column.
                                            sb.Append(idClase + ",");
                                        }
                                    }
                                }
                                //Metemos los valores
                                foreach (GeneralIntegration.FileConfig.Field f in GPF.listFields)
                                {
                                    // The filters here (not VIRTUAL type, not Operacion, not
                                    // Respuesta1..20, notInsert null) match those of
                                    // InsertarCabeceraLotes, so each value lands under its own
                                    // header column.
                                    if (f.type != GeneralIntegration.FileConfig.TipoDato.VIRTUAL.ToString())
                                    {
                                        //nuca meto lo que me indiquen como columnas a no meter
                                        if (f.name != "Operacion")
                                        {
                                            // Respuesta fields fail this test and fall through to
                                            // the else-if chain, which keeps them in the answer
                                            // arrays instead of the INSERT.
                                            if (!EsCampoVirtualLotes(f.name))
                                            {
                                                if (f.notInsert == null)
                                                {
                                                    // Appended raw with a trailing comma, so text values
                                                    // must arrive already quoted.
                                                    sb.Append(f.value + ",");

                                                    // IdClase is kept for ExisteClase and as the class
                                                    // key of the answer rows. An IdElemAsociado field
                                                    // overrides idClase, and a non-numeric value makes
                                                    // Int32.Parse throw into the catch.
                                                    if ("IdClase".Equals(f.name))
                                                    {
                                                        Clase = f.value;
                                                    }
                                                    if ("NombreElemAsociado".Equals(f.name))
                                                    {
                                                        NombreElemAsociado = Convert.ToString(f.value);
                                                    }
                                                    if ("IdElemAsociado".Equals(f.name))
                                                    {
                                                        idClase = Int32.Parse(f.value.ToString());
                                                    }
                                                }
                                            }

                                            //campos virtuales
                                            else if ("Respuesta1".Equals(f.name))
                                            {
                                                // Field RespuestaN goes into slot N-1; for example,
                                                // Respuesta7 fills preguntas[6] and hayPregunta[6].
                                                hayPregunta[0] = true;

                                                preguntas[0] = f.value;
                                            }
                                            else if ("Respuesta2".Equals(f.name))
                                            {
                                                hayPregunta[1] = true;

                                                preguntas[1] = f.value;
                                            }
                                            else if ("Respuesta3".Equals(f.name))
                                            {
                                                hayPregunta[2] = true;

                                                preguntas[2] = f.value;
                                            }
                                            else if ("Respuesta4".Equals(f.name))
                                            {
                                                hayPregunta[3] = true;

                                                preguntas[3] = f.value;
                                            }
                                            else if ("Respuesta5".Equals(f.name))
                                            {
                                                hayPregunta[4] = true;

                                                preguntas[4] = f.value;
                                            }
                                            else if ("Respuesta6".Equals(f.name))
                                            {
                                                hayPregunta[5] = true;

                                                preguntas[5] = f.value;
                                            }
                                            else if ("Respuesta7".Equals(f.name))
                                            {
                                                hayPregunta[6] = true;

                                                preguntas[6] = f.value;
                                            }
                                            else if ("Respuesta8".Equals(f.name))
                                            {
                                                hayPregunta[7] = true;

                                                preguntas[7] = f.value;
                                            }
                                            else if ("Respuesta9".Equals(f.name))
                                            {
                                                hayPregunta[8] = true;

                                                preguntas[8] = f.value;
                                            }
                                            else if ("Respuesta10".Equals(f.name))
                                            {
                                                hayPregunta[9] = true;

                                                preguntas[9] = f.value;
                                            }
                                            else if ("Respuesta11".Equals(f.name))
                                            {
                                                hayPregunta[10] = true;

                                                preguntas[10] = f.value;
                                            }
                                            else if ("Respuesta12".Equals(f.name))
                                            {
                                                hayPregunta[11] = true;

                                                preguntas[11] = f.value;
                                            }
                                            else if ("Respuesta13".Equals(f.name))
                                            {
                                                hayPregunta[12] = true;

                                                preguntas[12] = f.value;
                                            }
                                            else if ("Respuesta14".Equals(f.name))
                                            {
                                                hayPregunta[13] = true;

                                                preguntas[13] = f.value;
                                            }
                                            else if ("Respuesta15".Equals(f.name))
                                            {
                                                hayPregunta[14] = true;

                                                preguntas[14] = f.value;
                                            }
                                            else if ("Respuesta16".Equals(f.name))
                                            {
                                                hayPregunta[15] = true;

                                                preguntas[15] = f.value;
                                            }
                                            else if ("Respuesta17".Equals(f.name))
                                            {
                                                hayPregunta[16] = true;

                                                preguntas[16] = f.value;
                                            }
                                            else if ("Respuesta18".Equals(f.name))
                                            {
                                                hayPregunta[17] = true;

                                                preguntas[17] = f.value;
                                            }
                                            else if ("Respuesta19".Equals(f.name))
                                            {
                                                hayPregunta[18] = true;

                                                preguntas[18] = f.value;
                                            }
                                            else if ("Respuesta20".Equals(f.name))
                                            {
                                                hayPregunta[19] = true;

                                                preguntas[19] = f.value;
                                            }
                                        }
                                        else
                                        {
                                            // An Operacion field sets this row's code.
                                            // OperacionImportLinea is only read when a chunk is
                                            // closed, so the last row before a flush decides the
                                            // ON DUPLICATE clause.
                                            OperacionImport = Convert.ToString(f.value);
                                            OperacionImportLinea = Convert.ToString(f.value);

                                        }
                                    }
                                }
                                // Fills the fixed tail in header order: IdEmpresa 1, then
                                // Modificado (set to ExisteClase's result), Operacion, Usuario
                                // 'rgi' and TimeStamp. The trailing "), " is trimmed to ")" when
                                // the chunk is closed.
                                idClaseExiste = ExisteClase(comando, conexion, transaccion, Clase);
                                sb.Append("1, " + idClaseExiste + ", " + OperacionImport + ", 'rgi', CURRENT_TIMESTAMP()), ");

                                // Answers are only stored when at least one Respuesta field was
                                // present. They are executed right away on their own command,
                                // before this group's INSERT is sent.
                                if (AddSiRespuestas(conexion, ref dtPreguntas, idClase, preguntas, hayPregunta))
                                {
                                    GuardarRespuestas(comando, conexion, transaccion, dtPreguntas, Clase, idClase);
                                }

                                // With 1200 rows, chunks close after rows 500 and 1000. The last
                                // 200 are closed after the loop because 1200 % 500 is 200. The
                                // counter is reset to 0 and then incremented, so the next chunk
                                // counts from 1 again.
                                if (uniqueArray == 500)
                                {
                                    InsertarOnDuplicateLotes(sb, (GeneralIntegration.FileConfig)rowsImportadas[0]["LstInsert"], OperacionImportLinea);

                                    //Si no es el último proceso, vuelvo a fabricar la cabecera, no hay necesidad del último
                                    if (j < rowsImportadas.Length - 1)
                                    {
                                        InsertarCabeceraLotes(sb, (GeneralIntegration.FileConfig)rowsImportadas[0]["LstInsert"]);
                                    }
                                    uniqueArray = 0;
                                }

                                // Progress text as "id - name".
                                form.RegArticulo = idClase + " - " + NombreElemAsociado;

                                Application.DoEvents();

                                if (test % FrmMain.FrecuenciaSleep == 0)
                                {
                                    System.Threading.Thread.Sleep(1);
                                }

                                //Si el user ha sacado el ratón de esta ventana y ha pulsado el botón de cerrar
                                if (FrmMain.CerrarAplicacion)
                                {
                                    throw new Exception(LogApl.userClosed);
                                }

                                test = test + 1;

                                uniqueArray = uniqueArray + 1;
                            }

                            // Closes the last partial chunk. Full chunks were already closed
                            // inside the loop.
                            if (rowsImportadas.Length % 500 != 0)
                            {
                                InsertarOnDuplicateLotes(sb, (GeneralIntegration.FileConfig)rowsImportadas[0]["LstInsert"], OperacionImportLinea);
                            }

                            // The whole group text, possibly several statements, runs as one
                            // command in the caller's transaction. Its affected-row count is added
                            // to the total.
                            comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sb.ToString());
                            comando.Transaction = transaccion;
                            int contadorFilasTratadas = comando.ExecuteNonQuery();
                            contador = contador + contadorFilasTratadas;
                            // Empties the builder so the next group starts from a new header.
                            sb.Length = 0;
                        }

                        #endregion

                        //Si lo que me has metido es igual o menos a lo que me ha cascado el ExecuteNonQuery pues todo bien
                        //Si no, repasamos la lista de lotes para ver cuales han fallado
                        //Y si lo has modificado solo no me lo cuentas

                        int totalrows = form.dtInsertImport.Rows.Count;

                        // The total includes deletes from the first batch, and MySQL counts an
                        // updated duplicate as 2 rows. The total can therefore exceed the imported
                        // row count, which is why >= is used.
                        if (contador >= totalrows)
                        {
                            CommonClasses.Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ItemsInserted").Replace("*", totalrows.ToString()));
                        }
                        else
                        {
                            CommonClasses.Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorItemsInserted"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure the pending scale list is cleared under its lock so no partial
                // changes are sent to scales, then the exception is rethrown.
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }              

                throw ex;
            }
        }

        /// <summary>
        /// Returns the first IdElemAsociado whose name matches the given text, or -1 when none
        /// does. The name is appended straight after "like", so it must bring its own quotes, and
        /// the cast expects the column to come back as Int32.
        /// </summary>
        private static int ExisteLoteNombre(IDbCommand comando, IDbConnection conexion, IDbTransaction transaccion, string nombreElemAsociado)
        {
            string Sql = "Select IdElemAsociado from dat_elem_asociado where NombreElemAsociado like" + nombreElemAsociado + ";";

            DataTable dtIdClase = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(conexion, Sql).Tables[0];

            if (dtIdClase.Rows.Count > 0)
            {
                return (int)(dtIdClase.Rows[0][0]);
            }

            return -1;
        }

        /// <summary>
        /// Loads every existing id for company 1 once, then tests candidates from ultimo upward and
        /// returns the first one absent from the table. Returns -1 when all ids up to 99999 are
        /// taken.
        /// </summary>
        private static int GetElemAsociado(IDbCommand comando, IDbConnection conexion, IDbTransaction transaccion, int ultimo)
        {
            string Sql = "SELECT DISTINCT(IdElemAsociado) FROM dat_elem_asociado where IdEmpresa = 1";

            DataTable dtIdClase = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(conexion, Sql).Tables[0];

            int ultimaColision = -1;

            //Del 1 al máximo de módulos

            for (int i = ultimo; i <= 99999; i++)
            {
                // Each candidate is checked with a DataTable filter over the loaded ids rather
                // than with a new query.
                if (dtIdClase.Select("IdElemAsociado=" + i).Length == 0)
                {
                    ultimaColision = i;
                    break;
                }
            }

            return ultimaColision;
        }

        /// <summary>
        /// Builds one answer row keyed by idClase. Each answer present is flagged true and its
        /// value has single quotes stripped while doubled quotes are kept. Returns, and adds the
        /// row only when, at least one answer was present.
        /// </summary>
        private static bool AddSiRespuestas(IDbConnection conexion, ref DataTable dtPreguntas, object idClase, object[] preguntas, bool[] hayPregunta)
        {
            bool hayRespuesta = false;
            DataRow dr = dtPreguntas.NewRow();
            for (int i = 0; i < 20; i++)
            {
                if (hayPregunta[i])
                {
                    dr["IdElemAsociado"] = idClase;
                    hayRespuesta = true;

                    dr["hayRespuesta" + Convert.ToString(i + 1)] = true;

                    if (!string.IsNullOrEmpty(Convert.ToString(preguntas[i])))
                    {
                        if (Convert.ToString(preguntas[i]) != "''")
                        {
                            // The marker protects doubled quotes during the strip. For example,
                            // 'O''Brien' becomes 'O@#%!Brien', then O@#%!Brien, then O''Brien.
                            preguntas[i] = Convert.ToString(preguntas[i]).Replace("''", "@#%!");
                            preguntas[i] = Convert.ToString(preguntas[i]).Replace("'", "");
                            preguntas[i] = Convert.ToString(preguntas[i]).Replace("@#%!", "''");
                        }

                        else
                        {
                            // A value that is exactly '' (an empty quoted literal) becomes an
                            // empty string, and its flag is cleared so GuardarRespuestas does not
                            // write it.
                            preguntas[i] = Convert.ToString(preguntas[i]).Replace("'", "");
                            dr["hayRespuesta" + Convert.ToString(i + 1)] = false;
                        }
                        dr["Respuesta" + Convert.ToString(i + 1)] = Convert.ToString(preguntas[i]);
                    }
                    else
                    {
                        // A null or empty value is stored as empty text but keeps its flag set.
                        dr["Respuesta" + Convert.ToString(i + 1)] = string.Empty;
                    }
                }
            }

            if (hayRespuesta)
            {
                dtPreguntas.Rows.Add(dr);
            }

            return hayRespuesta;
        }

        /// <summary>
        /// ActualizarLotes passes the row's IdClase value as idClase and the element id as
        /// idElemAsociado. Each flagged answer becomes one dat_detalle_elem_asociado tuple inside
        /// one INSERT ... ON DUPLICATE KEY UPDATE statement.
        /// </summary>
        private static void GuardarRespuestas(IDbCommand comando, IDbConnection conexion, IDbTransaction transaccion, DataTable dtRespuestas, object idClase, object idElemAsociado)
        {
            //Inserción a dat_detalle_elem_asociado
            StringBuilder sbParam = new StringBuilder();
            string instruccionSql = "";
            string Parametros = string.Empty;

            // With no transaction, the connection is closed and reopened before the class
            // parameters are read.
            if (transaccion == null)
            {
                conexion.Close();
                conexion.Open();
            }
            // The class's parameters, in the order the query returns them. The j-th row of this
            // result is paired with answer j.
            string sql = "Select IdParametro,Parametro from dat_param_clase where idClase = " + idClase + ";";
            DataTable dtParametrosClase = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(conexion, sql).Tables[0];

            // One statement is built per answer row. ActualizarLotes always supplies a table with
            // a single row.
            foreach (DataRow rP in dtRespuestas.Rows)
            {
                instruccionSql = "INSERT INTO dat_detalle_elem_asociado(IdElemAsociado, IdClase, IdParametro, Parametro,IdDatAdicional, Valor1, IdEmpresa, Modificado, Operacion, Usuario)VALUES ";
                Parametros = string.Empty;
                int pos = 1;
                // A flagged answer with a matching parameter row gets that parameter's id and name
                // and Modificado 1. A flagged answer beyond the parameter count gets j as
                // IdParametro, an empty name and Modificado 0. Each tuple is followed by a comma,
                // or by the ON DUPLICATE clause when j is 20.
                for (int j = 1; j <= 20; j++)
                {
                    //Si hay pregunta virtual, sacamos el paramvalue, y si no 0
                    if (!string.IsNullOrEmpty(Convert.ToString(rP["hayRespuesta" + j.ToString()]))
                        && Convert.ToBoolean(rP["hayRespuesta" + j.ToString()]) && dtParametrosClase.Rows.Count >= j)
                    {
                        instruccionSql += "(" + idElemAsociado + ", " + idClase + ", " + dtParametrosClase.Rows[j - 1][0] + ", '" + dtParametrosClase.Rows[j - 1][1] + "'," +
                                          "'', '" + Convert.ToString(rP["Respuesta" + j.ToString()]) + "', 1, 1, 'A', 'rgi')";
                        pos++;
                        instruccionSql += (j < 20)
                            ? "," :
                            "ON DUPLICATE KEY UPDATE IdClase=VALUES(IdClase), Parametro=VALUES(Parametro), Valor1=VALUES(Valor1), IdEmpresa = 1, Modificado = (Modificado), Operacion = 'A', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP();";
                    }
                    //En caso de que no haya pregunta lo metemos a cero
                    else if (!string.IsNullOrEmpty(Convert.ToString(rP["hayRespuesta" + j.ToString()])) && Convert.ToBoolean(rP["hayRespuesta" + j.ToString()]))
                    {
                        instruccionSql += "(" + idElemAsociado + ", " + idClase + ", " + j + ", ''," +
                                           "'', '" + Convert.ToString(rP["Respuesta" + j.ToString()]) + "', 1, 0, 'A', 'rgi')";
                        pos++;
                        instruccionSql += (j < 20) ? "," : "ON DUPLICATE KEY UPDATE IdClase=VALUES(IdClase), Parametro=VALUES(Parametro), Valor1=VALUES(Valor1), IdEmpresa = 1, Modificado = (Modificado), Operacion = 'A', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP();";

                    }
                    //En el caso de modificar, no existe alta de parametro, solo modificación, no tenemos que meter nada en OnDup del insert
                    else if (j == 20 && pos == 1)
                    {
                        instruccionSql = string.Empty;
                    }
                    else if (j == 20)
                    {
                        instruccionSql = instruccionSql.Substring(0, instruccionSql.Length - 1);
                        instruccionSql += "ON DUPLICATE KEY UPDATE  IdClase=VALUES(IdClase), Parametro=VALUES(Parametro), Valor1=VALUES(Valor1),IdEmpresa = 1, Modificado = (Modificado), Operacion = 'A', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP();";
                    }
                }
                sbParam.Append(instruccionSql);
            }
            // Runs the statement built for the last answer row in the caller's transaction. An
            // empty statement means no answer was written and nothing runs.
            if (!string.IsNullOrEmpty(instruccionSql.ToString()))
            {
                comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, instruccionSql.ToString());
                comando.Transaction = transaccion;
                comando.ExecuteNonQuery();
            }
        }

        //-------------------------------------------------------- INSERT LOTES ---------------------------------------------------------------
        /// <summary>
        /// Le ajunté todo lo necesario para el insert a partir de lo que viene en lsit<FileConfig>
        /// </summary>
        /// <param name="sbOfertaTemporal">sbLote</param>
        /// <param name="fc">fc</param>
        private static void InsertarCabeceraLotes(StringBuilder sbOfertaTemporal, GeneralIntegration.FileConfig fc)
        {
            // The column order must match the value order written by ActualizarLotes. Example: for
            // fields IdClase, NombreElemAsociado and Operacion it yields "insert into
            // dat_elem_asociado (IdElemAsociado,IdClase,NombreElemAsociado,IdEmpresa, Modificado,
            // Operacion, Usuario, TimeStamp) values ".
            bool tengoID = false;
            sbOfertaTemporal.Append("insert into dat_elem_asociado (");

            foreach (GeneralIntegration.FileConfig.Field f in fc.listFields)
            {
                if ("IdElemAsociado".Equals(f.name))
                {
                    tengoID = true;
                    break;
                }
            }

            if (!tengoID)
            {
                // Only added when the file supplies no id, matching the generated id that
                // ActualizarLotes writes first in each tuple.
                sbOfertaTemporal.Append("IdElemAsociado,");
            }

            foreach (GeneralIntegration.FileConfig.Field f in fc.listFields)
            {
                //nunca voy a insertar operacion
                if (f.name != "Operacion")
                {
                    //Se inserta todo salvo si es virtual o si no se inserta
                    if (f.type != GeneralIntegration.FileConfig.TipoDato.VIRTUAL.ToString() && !EsCampoVirtualLotes(f.name) && f.notInsert == null)
                    {
                        // Each column name is followed by a comma; the fixed tail columns close
                        // the list.
                        sbOfertaTemporal.Append(f.name + ",");
                    }
                }
            }
            sbOfertaTemporal.Append("IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) values ");
        }

        /// <summary>
        /// True only for the exact, case-sensitive names Respuesta1 through Respuesta20. Those
        /// fields hold answers and are kept out of the element INSERT.
        /// </summary>
        private static bool EsCampoVirtualLotes(string nombreCampo)
        {
            bool esCampoVirtual = false;
            if (nombreCampo == "Respuesta1" || nombreCampo == "Respuesta2" || nombreCampo == "Respuesta3" || nombreCampo == "Respuesta4" || nombreCampo == "Respuesta5" || nombreCampo == "Respuesta6" ||
                nombreCampo == "Respuesta7" || nombreCampo == "Respuesta8" || nombreCampo == "Respuesta9" || nombreCampo == "Respuesta10" || nombreCampo == "Respuesta11" || nombreCampo == "Respuesta12" ||
                nombreCampo == "Respuesta13" || nombreCampo == "Respuesta14" || nombreCampo == "Respuesta15" || nombreCampo == "Respuesta16" || nombreCampo == "Respuesta17" || nombreCampo == "Respuesta18" ||
                nombreCampo == "Respuesta19" || nombreCampo == "Respuesta20")
            {
                esCampoVirtual = true;
            }

            return esCampoVirtual;
        }

        /// <summary>
        /// No hay que meter las columnas que vienen a no insertar, estas aparecen en el NotInsert de la fileConfig
        /// por eso las borramos
        /// </summary>
        /// <param name="sbLote"></param>
        /// <param name="fc"></param>
        private static void InsertarOnDuplicateLotes(StringBuilder sbLote, GeneralIntegration.FileConfig fc, string Operacion)
        {
            // Cuts the ", " left after the last tuple's ")". The fixed update columns use the
            // given operation text as-is, so it must already be quoted, for example 'A'.
            sbLote.Remove(sbLote.Length - 2, 2);
            sbLote.Append(" ON DUPLICATE KEY UPDATE IdEmpresa = 1, Modificado = 1, Operacion = " + Operacion + ", Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP(), ");
            foreach (GeneralIntegration.FileConfig.Field f in fc.listFields)
            {
                if (f.name != "Operacion")
                {
                    if (f.type != GeneralIntegration.FileConfig.TipoDato.VIRTUAL.ToString() && !EsCampoVirtualLotes(f.name) && f.notInsert == null)
                    {
                        // Every inserted file column is refreshed from the incoming row, using the
                        // same filters as the header. A generated IdElemAsociado is not in this
                        // list and keeps its key role.
                        sbLote.Append(f.name + " = VALUES(" + f.name + "), ");
                    }
                }
            }

            //Remove del último salto de línea, comilla y last chance para el ;
            sbLote.Remove(sbLote.Length - 2, 2);
            // The second cut removes the last ", " even when no file column passed the filter. In
            // that case it trims the one after CURRENT_TIMESTAMP().
            sbLote.Append(";");

        }

        //------------------------------- ELIMINAR TOTALMENTE LOTES ----------------------------------

        /// <summary>
        /// Hay que eliminar sí o sí de las tablas de base de datos las que se modifican.
        /// Acaso, las que solo pasan de "A" a "M" y de "M" a "A" no hay que borrarlas de la base de datos, hay que marcarlas como "B", de boorado
        /// </summary>
        /// <param name="conexion">compe</param>
        /// <param name="transaccion">compañero de baile</param>
        /// <param name="lstFilas">lista de filas</param>
        /// <param name="form">referencia del formulario</param>
        public static void EliminarTotalmenteLotes(IDbConnection conexion, IDbTransaction transaccion,
            List<GeneralIntegration.FileConfig> lstFilas, FrmMain form)
        {
            // The list only triggers the work. When it is not empty, every row marked 'B' is
            // deleted from both tables in one command, whatever its company or key.
            try
            {
                if (lstFilas.Count > 0)
                {
                    StringBuilder sbOfertaTemporal = new StringBuilder();

                    sbOfertaTemporal.Append("DELETE FROM dat_elem_asociado WHERE Operacion = 'B';");
                    sbOfertaTemporal.Append("DELETE FROM dat_detalle_elem_asociado WHERE Operacion = 'B';");

                    // Yields to the UI once and checks for a close request before anything is
                    // executed.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1);

                    //Si el user ha sacado el ratón de esta ventana y ha pulsado el botón de cerrar
                    if (FrmMain.CerrarAplicacion)
                    {
                        throw new Exception(LogApl.userClosed);
                    }

                    IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbOfertaTemporal.ToString());
                    comando.Transaction = transaccion;
                    comando.ExecuteNonQuery();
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

        //------------------------------ ELIMINACION LOTES CLASE -------------------------------

        /// <summary>
        /// Mete las instrucciones del Delete queremos que se ejecute
        /// </summary>
        /// <param name="conexion">Conexión de la base de datos</param>
        /// <param name="transaccion">Transacción abierta</param>
        /// <param name="lstFilas">Lista con la filas a eliminar</param>
        /// <param name="form">Referencia del formulario</param>
        public static void EliminarLotesClase(IDbConnection conexion, IDbTransaction transaccion,
            List<GeneralIntegration.FileConfig> lstFilas, FrmMain form)
        {
            // Builds a single UPDATE on dat_detalle_elem_asociado that marks matching rows 'B'. It
            // has one OR-ed condition per input row, keyed by id or, failing that, by a name
            // subquery.
            List<int> LstIdLote = new List<int>();
            int test = 0;
            try
            {
                if (lstFilas.Count > 0)
                {
                    StringBuilder sbOfertaTemporal = new StringBuilder();

                    InsertarCabeceraEliminarLotesClase(sbOfertaTemporal);

                    foreach (GeneralIntegration.FileConfig GPF in lstFilas)
                    {
                        object Lote = string.Empty;
                        string NombreElemAsociado = string.Empty;

                        // Takes the last IdElemAsociado and NombreElemAsociado fields seen and
                        // stops scanning once both are non-empty.
                        foreach (GeneralIntegration.FileConfig.Field f in GPF.listFields)
                        {
                            if ("IdElemAsociado".Equals(f.name))
                            {
                                Lote = f.value;
                            }

                            if ("NombreElemAsociado".Equals(f.name))
                            {
                                NombreElemAsociado = Convert.ToString(f.value);
                            }


                            if (!string.IsNullOrEmpty(Convert.ToString(Lote)) && !string.IsNullOrEmpty(NombreElemAsociado))
                            {
                                break;
                            }
                        }

                        // A reference comparison with the "not found" marker, so any id value
                        // found selects the id condition.
                        if (Lote != string.Empty)
                        {
                            sbOfertaTemporal.Append("(IdElemAsociado = " + Lote + " and IdEmpresa = 1) or ");
                        }

                        else
                        {
                            Lote = NombreElemAsociado;
                            // Without an id, the element id is looked up by exact name match, and
                            // the name must arrive quoted.
                            sbOfertaTemporal.Append("(IdElemAsociado = (SELECT IdElemAsociado FROM dat_elem_asociado d where NombreElemAsociado=" + Lote + ") and IdEmpresa = 1) or ");
                        }

                        // Progress text is the key, followed by " - name" when a name exists.
                        string logDescripcion = Convert.ToString(Lote);

                        if (!string.IsNullOrEmpty(NombreElemAsociado))
                        {
                            logDescripcion += " - " + NombreElemAsociado;
                        }

                        form.RegArticulo = logDescripcion;

                        Application.DoEvents();

                        if (test % FrmMain.FrecuenciaSleep == 0)
                        {
                            System.Threading.Thread.Sleep(1);
                        }

                        //Si el user ha sacado el ratón de esta ventana y ha pulsado el botón de cerrar
                        if (FrmMain.CerrarAplicacion)
                        {
                            throw new Exception(LogApl.userClosed);
                        }

                        test = test + 1;
                    }

                    //Last chance para cargarme el ultimo or
                    sbOfertaTemporal = sbOfertaTemporal.Remove(sbOfertaTemporal.Length - 3, 3);

                    IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbOfertaTemporal.ToString());
                    comando.Transaction = transaccion;
                    comando.ExecuteNonQuery();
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

        /// <summary>
        /// Mete las instrucciones del Delete queremos que se ejecute
        /// </summary>
        /// <param name="conexion">Conexión de la base de datos</param>
        /// <param name="transaccion">Transacción abierta</param>
        /// <param name="lstFilas">Lista con la filas a eliminar</param>
        /// <param name="form">Referencia del formulario</param>
        public static void EliminarLotesArticulo(IDbConnection conexion, IDbTransaction transaccion,
            List<GeneralIntegration.FileConfig> lstFilas, FrmMain form)
        {
            // Same scheme as EliminarLotesClase, but it updates dat_articulo, unlinking matched
            // articles by setting idelemasociado to 0 instead of marking them 'B'.
            List<int> LstIdLote = new List<int>();
            int test = 0;
            try
            {
                if (lstFilas.Count > 0)
                {
                    StringBuilder sbOfertaTemporal = new StringBuilder();

                    InsertarCabeceraEliminarLotesArticulo(sbOfertaTemporal);

                    foreach (GeneralIntegration.FileConfig GPF in lstFilas)
                    {
                        object Lote = string.Empty;
                        string NombreElemAsociado = string.Empty;

                        foreach (GeneralIntegration.FileConfig.Field f in GPF.listFields)
                        {
                            if ("IdElemAsociado".Equals(f.name))
                            {
                                Lote = f.value;
                            }

                            if ("NombreElemAsociado".Equals(f.name))
                            {
                                NombreElemAsociado = Convert.ToString(f.value);
                            }


                            if (!string.IsNullOrEmpty(Convert.ToString(Lote)) && !string.IsNullOrEmpty(NombreElemAsociado))
                            {
                                break;
                            }
                        }

                        if (Lote != string.Empty)
                        {
                            sbOfertaTemporal.Append("(IdElemAsociado = " + Lote + " and IdEmpresa = 1) or ");
                        }

                        else
                        {
                            Lote = NombreElemAsociado;
                            // The subquery resolves the name against dat_elem_asociado, and the
                            // outer condition compares the result with dat_articulo's
                            // IdElemAsociado column.
                            sbOfertaTemporal.Append("(IdElemAsociado = (SELECT IdElemAsociado FROM dat_elem_asociado d where NombreElemAsociado=" + Lote + ") and IdEmpresa = 1) or ");
                        }

                        string logDescripcion = Convert.ToString(Lote);

                        if (!string.IsNullOrEmpty(NombreElemAsociado))
                        {
                            logDescripcion += " - " + NombreElemAsociado;
                        }

                        form.RegArticulo = logDescripcion;

                        Application.DoEvents();

                        if (test % FrmMain.FrecuenciaSleep == 0)
                        {
                            System.Threading.Thread.Sleep(1);
                        }

                        //Si el user ha sacado el ratón de esta ventana y ha pulsado el botón de cerrar
                        if (FrmMain.CerrarAplicacion)
                        {
                            throw new Exception(LogApl.userClosed);
                        }

                        test = test + 1;
                    }

                    //Last chance para cargarme el ultimo or
                    sbOfertaTemporal = sbOfertaTemporal.Remove(sbOfertaTemporal.Length - 3, 3);

                    IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbOfertaTemporal.ToString());
                    comando.Transaction = transaccion;
                    comando.ExecuteNonQuery();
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

        /// <summary>
        /// Mete las instrucciones del Delete queremos que se ejecute
        /// </summary>
        /// <param name="conexion">Conexión de la base de datos</param>
        /// <param name="transaccion">Transacción abierta</param>
        /// <param name="lstFilas">Lista con la filas a eliminar</param>
        /// <param name="form">Referencia del formulario</param>
        public static void EliminarLotes(IDbConnection conexion, IDbTransaction transaccion,
            List<GeneralIntegration.FileConfig> lstFilas, FrmMain form)
        {
            // With no transaction, the connection is closed and reopened before the statement is
            // built and run.
            if (transaccion == null)
            {
                conexion.Close();
                conexion.Open();
            }
            List<int> LstIdLote = new List<int>();
            int test = 0;
            try
            {
                if (lstFilas.Count > 0)
                {
                    StringBuilder sbOfertaTemporal = new StringBuilder();

                    //Metemos en stringbuilder el delete
                    InsertarCabeceraEliminarLotes(sbOfertaTemporal);

                    foreach (GeneralIntegration.FileConfig GPF in lstFilas)
                    {
                        object Lote = string.Empty;
                        string NombreElemAsociado = string.Empty;

                        foreach (GeneralIntegration.FileConfig.Field f in GPF.listFields)
                        {
                            if ("IdElemAsociado".Equals(f.name))
                            {
                                Lote = f.value;
                            }

                            if ("NombreElemAsociado".Equals(f.name))
                            {
                                NombreElemAsociado = Convert.ToString(f.value);
                            }

                            if (!string.IsNullOrEmpty(Convert.ToString(Lote)) && !string.IsNullOrEmpty(NombreElemAsociado))
                            {
                                break;
                            }
                        }

                        if (Lote != string.Empty)
                        {
                            sbOfertaTemporal.Append("(IdElemAsociado = " + Lote + " and IdEmpresa = 1) or ");
                        }

                        else
                        {
                            Lote = NombreElemAsociado;
                            // Unlike the other two Eliminar methods, a row without an id matches
                            // on its own NombreElemAsociado column directly, with no subquery.
                            sbOfertaTemporal.Append("(NombreElemAsociado = " + Lote + " and IdEmpresa = 1) or ");
                        }

                        string logDescripcion = Convert.ToString(Lote);

                        if (!string.IsNullOrEmpty(NombreElemAsociado))
                        {
                            logDescripcion += " - " + NombreElemAsociado;
                        }

                        form.RegArticulo = logDescripcion;

                        Application.DoEvents();

                        if (test % FrmMain.FrecuenciaSleep == 0)
                        {
                            System.Threading.Thread.Sleep(1);
                        }

                        //Si el user ha sacado el ratón de esta ventana y ha pulsado el botón de cerrar
                        if (FrmMain.CerrarAplicacion)
                        {
                            throw new Exception(LogApl.userClosed);
                        }

                        test = test + 1;
                    }

                    //Last chance para cargarme el ultimo or
                    sbOfertaTemporal = sbOfertaTemporal.Remove(sbOfertaTemporal.Length - 3, 3);

                    IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbOfertaTemporal.ToString());
                    comando.Transaction = transaccion;
                    int numItemsEliminados = comando.ExecuteNonQuery();
                    // Reports the affected-row count by replacing the '*' in the translated
                    // ItemsDeleted message.
                    CommonClasses.Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ItemsDeleted").Replace("*", numItemsEliminados.ToString()));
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

        private static void InsertarCabeceraEliminarLotes(StringBuilder sbOfertaTemporal)
        {
            // Ends in "where " so the OR-ed conditions can be appended directly.
            sbOfertaTemporal.Append("update dat_elem_asociado set Modificado = 1, Operacion = 'B', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP() where ");
        }

        /// <summary>
        /// Same ending as the element header, but it marks detail rows.
        /// </summary>
        private static void InsertarCabeceraEliminarLotesClase(StringBuilder sbOfertaTemporal)
        {
            sbOfertaTemporal.Append("update dat_detalle_elem_asociado set Modificado = 1, Operacion = 'B', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP() where ");
        }

        private static void InsertarCabeceraEliminarLotesArticulo(StringBuilder sbOfertaTemporal)
        {
            // Unlinks articles and sets Modificado, but does not change their Operacion.
            sbOfertaTemporal.Append("update dat_articulo set Modificado = 1, idelemasociado=0, Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP() where ");
        }

        #endregion

        #region Asociaciones

        /// <summary>
        /// Recorre la tabla de parametro_clase cargando los últimos datos en dat_elem_asociado_t_b
        /// </summary>
        /// <param name="conexion">conexión de la base de datos</param>
        /// <param name="transaccion">Transacción abierta</param>
        /// <param name="sqlListaBalanzasFichero">Lista de balanza a las cuales propagar los datos</param>
        public static void CargarAsociacionesLotes(IDbConnection conexion, IDbTransaction transaccion, string sqlListaBalanzasFichero)
        {
            // Pairs every modified element with every non-deleted scale of the same company. The
            // SELECT list has no column names, so its order must match the column order of
            // dat_elem_asociado_t_b.
            string instruccionSql;

            //Importaciones de elementos asociados
            instruccionSql = "INSERT INTO dat_elem_asociado_t_b " +
                             "SELECT D.IdElemAsociado, A.IdEmpresa, A.IdTienda, A.IdBalanza, 1, D.Operacion, 'rgi', CURRENT_TIMESTAMP() " +
                             "FROM dat_elem_asociado D inner join dat_balanza A ON D.IdEmpresa = A.IdEmpresa WHERE D.Modificado = 1 AND A.Operacion<>'B'";

            // When EstadoLicencia("DFS_MTT", false) returns false, only scales of the single store
            // in Globales.idTiendaMono are targeted.
            if (!GeneralIntegration.FuncionesComunes.EstadoLicencia("DFS_MTT", false))
            {
                instruccionSql += " and A.IdTienda= " + CommonClasses.Globales.idTiendaMono;
            }

            if (!string.IsNullOrEmpty(sqlListaBalanzasFichero))
            {
                // The scale filter is appended as raw text, so it must begin with its own
                // connector such as " and ...".
                instruccionSql += sqlListaBalanzasFichero;
            }

            // Existing per-scale rows keep their key and only take the new Operacion and
            // TimeStamp.
            instruccionSql += " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp)";

            IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, instruccionSql.ToString());
            comando.Transaction = transaccion;
            comando.ExecuteNonQuery();


        }

        /// <summary>
        /// Recorre la tabla de parametro_clase cargando los últimos datos en dat_param_clase_t_b
        /// </summary>
        /// <param name="conexion">conexión de la base de datos</param>
        /// <param name="transaccion">Transacción abierta</param>
        /// <param name="sqlListaBalanzasFichero">Lista de balanza a las cuales propagar los datos</param>
        public static void CargarAsociacionesPreguntasLotes(IDbConnection conexion, IDbTransaction transaccion, string sqlListaBalanzasFichero)
        {
            // Pairs every modified class parameter with every scale of the company. Scales are
            // filtered by BalanzaTradicional not equal to the PC type's integer value, rather than
            // by Operacion.
            string instruccionSql;

            //Importaciones de asociaciones
            instruccionSql = "INSERT INTO dat_param_clase_t_b " +
                             "SELECT D.IdClase, D.IdParametro, A.IdEmpresa, A.IdTienda, A.IdBalanza, 1, D.Operacion, 'rgi', CURRENT_TIMESTAMP() " +
                             "FROM dat_param_clase D inner join dat_balanza A ON D.IdEmpresa = A.IdEmpresa WHERE D.Modificado = 1 AND A.BalanzaTradicional != " + Convert.ToInt32(Balanza.TIPO_BALANZA.PC);

            // Same store restriction as for elements when the DFS_MTT check returns false.
            if (!GeneralIntegration.FuncionesComunes.EstadoLicencia("DFS_MTT", false))
            {
                instruccionSql += " and A.IdTienda= " + CommonClasses.Globales.idTiendaMono;
            }

            if (!string.IsNullOrEmpty(sqlListaBalanzasFichero))
            {
                instruccionSql += sqlListaBalanzasFichero;
            }

            // Refreshes Operacion and TimeStamp on rows that already exist for that parameter and
            // scale.
            instruccionSql += " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp)";


            IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, instruccionSql.ToString());
            comando.Transaction = transaccion;
            comando.ExecuteNonQuery();


        }

        #endregion
    }
}

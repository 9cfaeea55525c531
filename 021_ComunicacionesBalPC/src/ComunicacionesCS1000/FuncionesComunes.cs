/*
 * Turns changed rows of an origin MySQL database into work for destination databases and
 * traditional scales, and replays that work later. GeneraTransacciones reads the changed rows plus
 * the table's column metadata and converts each row into an SQL value tuple, a full upsert or a
 * set of Registros record strings. It queues the results as rows of a transaction table behind
 * InsertSql, flushing in batches of about 500, and then clears the change flags in the origin.
 * TraspasarDatos instead copies the rows straight into a destination through CrearInsert, while
 * EjecutaSqlTransaccion replays a stored statement on a target and the ObtenerConexion overloads
 * supply tested, version-checked target connections. The two transaction id counters and the
 * IdBalanzas scale cache are static and shared; the group cache belongs to the instance; the
 * remaining statics queue files in sys_com_ficheros and append fixed-width lines to a control
 * file.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using ComunicacionesBalPC.ComunicacionesL;
using FuncionesCom;
using MySql.Data.MySqlClient;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ComunicacionesBalPC.ComunicacionesCS1000
{
    /// <summary>
    /// The instance members (InsertSql, the group cache and the record builders) serve
    /// GeneraTransacciones and TraspasarDatos; the rest is static, so the transaction id counters
    /// and the IdBalanzas cache are shared by every instance in the process.
    /// </summary>
    public class FuncionesComunes
    {
        #region TiposFicheros

        /// <summary>
        /// Chooses how GuardarFichero fills the stored file: Imagen re-encodes the picture into the
        /// Imagen blob and leaves Formato empty, while Formato reads the file as text into Formato
        /// and binds Imagen as an empty binary value.
        /// </summary>
        public enum TiposFicheros
        {
            Imagen,
            Formato
        };

        #endregion

        /// <summary>
        /// Cache from IdConfiguracion (int key) to the group text. ObtenerGrupo adds an entry only
        /// when the query returns a non-empty group, and CrearRegistroTradicional looks here before
        /// calling it, so Hashtable.Add is not reached twice for the same key on that path. A new
        /// FuncionesComunes starts with this cache empty.
        /// </summary>
        private Hashtable oGruposPorConfiguracion = new Hashtable();
        /// <summary>
        /// Operation letter for additions. The checks below compare OperacionReal with the literal
        /// "A" directly, so changing this constant alone does not change them.
        /// </summary>
        public const string LETRA_ALTA = "A";
        /// <summary>
        /// Operation letter for deletions; CrearSqlValores and the dat_tarifa branches compare it
        /// with OperacionReal or Operacion to emit a key condition, an empty record or nothing in
        /// place of data.
        /// </summary>
        const string LETRA_BAJA = "B";
        const string LETRA_MODIFICACION = "M";

        /// <summary>
        /// Tabla de transacciones
        /// </summary>
        public static string TABLA_TRANSACCIONES
        {
            // Compared with the sNombreTablaTransacciones argument: for this table
            // GeneraTransacciones stores CrearSqlValores tuples and resets the change flags in one
            // pass at the end, and GetMaxIdTransaccion draws ids from the data counter.
            get{return "dat_transacciones";}
        }
        /// <summary>
        /// Tabla de tickets
        /// </summary>
        public static string TABLA_TICKETS
        {
            // For this table GetMaxIdTransaccion draws ids from the ticket counter; any other
            // table name gets long.MinValue back.
            get { return "dat_tick_transacciones"; }
        }
        /// <summary>
        /// Destino nulo 
        /// </summary>
        public static string DESTINO_NULO
        {
            // When the destination equals this text, GeneraTransacciones emits no transaction
            // rows, although its flag cleanup still runs, and TraspasarDatos copies nothing but
            // still counts the table as initialised.
            get { return "None"; }
        }
        /// <summary>
        /// Prioridad por defecto para las transacciones
        /// </summary>
        public static string PRIORIDAD_DEFECTO
        {
            // Text form of the default priority; GuardarFichero binds it with DbType.Int32, so it
            // has to stay an integer string.
            get { return "100"; }
        }

        #region ATRIBUTOS

       /// <summary>
        /// Sentencia insert para la insercion en tablas dat_transacciones y tick_transacciones
        /// </summary>
        private string sInsertSql;

        /// <summary>
        /// Sentencia insert para la insercion en tablas dat_transacciones y tick_transacciones
        /// </summary>
        public string InsertSql
        {
            // GeneraTransacciones writes this text at the start of each batch and appends the
            // first tuple right after it with no separator, so it has to end where a VALUES list
            // can begin, and its column list has to match the nineteen values each tuple carries.
            get
            {
                return sInsertSql;
            }
            set
            {
                sInsertSql = value;
            }
        }
        /// <summary>
        /// Id Transacción de datos
        /// </summary>
        static object idTransaccionDatos = long.MinValue;
        /// <summary>
        /// Id Transacción de tickets
        /// </summary>
        static object idTransaccionTickets = long.MinValue;
        /// <summary>
        /// Bloqueo para el id de transacción de datos
        /// </summary>
        static readonly object lockIdTransaccionDatos = new object();
        /// <summary>
        /// Bloqueo para el id de transacción de tickets
        /// </summary>
        static readonly object lockIdTransaccionTickets = new object();
        /// <summary>
        /// Establece id transaccion datos
        /// </summary>
        public static object IdTransaccionDatos
        {
            // Overwrites the cached last data transaction id; assigning long.MinValue makes the
            // next GetMaxIdTransaccion for dat_transacciones reread max(IdTransaccion) from the
            // database. Any value stored here must convert with Convert.ToInt64, because that is
            // how it is read back.
            set
            {
                idTransaccionDatos = value;
            }
        }
        /// <summary>
        /// Establece id transaccion tickets
        /// </summary>
        public static object IdTransaccionTickets
        {
            // Same as IdTransaccionDatos but for the ticket counter; long.MinValue forces the next
            // ticket id to be seeded from the table again.
            set
            {
                idTransaccionTickets = value;
            }
        }
        /// <summary>
        /// Tabla temporal con los datos de las balanzas
        /// </summary>
        static DataTable IdBalanzas = new DataTable();
               
        #endregion


        #region FUNCIONES_ESTATICAS

        /// <summary>
        /// Ejecuta una sentencia
        /// </summary>
        /// <param name="conHijo">Conexión</param>
        /// <param name="MyDataRow">Fila</param>
        /// <param name="sqlInsert">Sentencia</param>
        /// <param name="log">Log</param>
        public static bool EjecutaSqlTransaccion(ref IDbConnection conHijo, DataRow MyDataRow, string sqlInsert, LogApp log)
        {
            // The table name is taken as the third space-separated word, so the text must start
            // "INSERT INTO <table> " with single spaces; for "INSERT INTO dat_iva (IdIVA, ...)"
            // that word is dat_iva. Any exception in this block is logged and turned into false,
            // and the statement is not run when the failure comes before execution.
            try
            {
                // Column names and types of the target table in the connection's own schema; they
                // decide whether blob rebinding is needed and give the type of each listed column.
                DataTable columnas = AccesoDatosGenerico.EjecutaQuery(conHijo, "SELECT COLUMN_NAME, DATA_TYPE, ORDINAL_POSITION FROM Information_Schema.Columns " +
                                    " WHERE TABLE_NAME = '" + sqlInsert.Split(' ')[2] +"' and Table_Schema = '" + conHijo.Database + "' " +
                                    " ORDER BY ORDINAL_POSITION").Tables[0];
                string sNuevaSentencia = string.Empty;
                Hashtable htParametros = new Hashtable();

                string tablename = sqlInsert.Split(' ')[2];
                // A statement built by CrearSql with the same flag carries the IdElemAsociado
                // column name but only an empty ", ," slot in place of its value; these
                // replacements drop the name, any update entry for it and that empty slot so
                // columns and values line up again.
                if (tablename == "dat_articulo" && Comunicador.BNoEnviarLoteAsociado == 1)
                {
                    sqlInsert = sqlInsert.Replace("IdElemAsociado,", "").Replace("IdElemAsociado=VALUES(IdElemAsociado),", "").Replace(", ,", ", ");
                }

                // The blob rewrite runs only when the table has at least one blob-type column;
                // otherwise sNuevaSentencia stays empty and the text is executed as it stands
                // further down.
                if (columnas.Select("DATA_TYPE='longblob' OR DATA_TYPE='tinyblob' OR DATA_TYPE='blob' OR DATA_TYPE='mediumblob'").Length > 0)
                {
                    int iNumeroColumnasPK = 0;

                    // Despite the variable name, this counts every column of the table in the
                    // schema; a count of 1 means the first value is also the last, so the tuple is
                    // closed right after it.
                    int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conHijo,
                                "SELECT COUNT(*) FROM Information_Schema.Columns " +
                                " WHERE TABLE_NAME = '" + tablename + "' and Table_Schema = '" + conHijo.Database + "' ")), out iNumeroColumnasPK);


                    int IndexOfValues = sqlInsert.IndexOf("VALUES");
                    // Column names are read between the first '(' and the first ')' of the text,
                    // giving "a, b, c" for "INSERT INTO t (a, b, c) VALUES ...".
                    string[] arrNombreColumnas = sqlInsert.Substring(sqlInsert.IndexOf("(") + 1, sqlInsert.IndexOf(")") - sqlInsert.IndexOf("(") - 1).Split(',');
                    // ObtenerValores splits from VALUES on unquoted commas. For "... VALUES (1,
                    // 'QUJD', 2) ON DUPLICATE KEY UPDATE b=VALUES(b), c=VALUES(c)" it returns
                    // "ALUES (1", " 'QUJD'" and " 2) ON DUPLICATE KEY UPDATE b=VALUES(b)"; the
                    // branches below remove these leftovers by position.
                    string[] arrValorColumnas = ObtenerValores(sqlInsert, log);
                    // Everything before VALUES (INSERT INTO, the table and the column list) is
                    // kept verbatim; only the value tuple is rebuilt.
                    sNuevaSentencia = sqlInsert.Substring(0, IndexOfValues) + "VALUES ";

                    for(int x = 0; x < arrNombreColumnas.Length; x++)
                    {
                        string nombreColumna = arrNombreColumnas[x].Trim();
                        // A listed column missing from the metadata is skipped, so no value is
                        // written for it in the rebuilt tuple.
                        DataRow[] resColumnas = columnas.Select("COLUMN_NAME='" + nombreColumna + "'");
                        if (resColumnas.Length == 0)
                        {
                            continue;
                        }

                        DataRow rFila = resColumnas[0];
                        // Blob columns get a ?Column placeholder in the SQL, while their Base64
                        // text is kept in htParametros to be bound as bytes.
                        if (Convert.ToString(rFila["DATA_TYPE"]) == "longblob" ||
                                Convert.ToString(rFila["DATA_TYPE"]) == "tinyblob" ||
                                Convert.ToString(rFila["DATA_TYPE"]) == "blob" ||
                                Convert.ToString(rFila["DATA_TYPE"]) == "mediumblob")
                        {
                            string sValor = string.Empty;

                            // First value: everything after the first '(' is kept, which removes
                            // the "ALUES (" leftover; "ALUES (null" gives "null".
                            if (x == 0)
                            {
                                //primer valor
                                sValor = arrValorColumnas[x];
                                int dejarComillas = sValor.IndexOf("(");
                                sValor = sValor.Substring(dejarComillas + 1, sValor.Length - dejarComillas - 1);
                                sNuevaSentencia = sNuevaSentencia + "(?" + Convert.ToString(rFila["COLUMN_NAME"]);
                                if (iNumeroColumnasPK == 1)
                                {
                                    sNuevaSentencia = sNuevaSentencia + ")";
                                }
                            }
                            else if (x < arrNombreColumnas.Length - 1)
                            {
                                //valores intermedios
                                sValor = arrValorColumnas[x];

                                // Middle value: the opening quote and the last character are
                                // dropped, so " 'QUJD'" (length 7, quote at index 1) becomes
                                // Substring(2, 4) = "QUJD"; an unquoted value such as " null" is
                                // kept as it is.
                                int posicionComilla = sValor.IndexOf("'");
                                if (posicionComilla != -1)
                                {
                                    sValor = sValor.Substring(posicionComilla + 1, sValor.Length - posicionComilla - 2);
                                }
                                sNuevaSentencia = sNuevaSentencia + ", ?" + Convert.ToString(rFila["COLUMN_NAME"]);
                            }
                            else
                            {
                                //ultimo valor
                                sValor = arrValorColumnas[x];
                                // The last element also carries the start of the update clause, so
                                // a quoted value is cut between its first quote and the first
                                // "')", and an unquoted one at the first ")": " 'QUJD') ON
                                // DUPLICATE ..." gives "QUJD", and " null) ON ..." gives " null".
                                int posicionComilla = sValor.IndexOf("'");
                                if (posicionComilla != -1)
                                {
                                    int posicionComillaFin = sValor.IndexOf("')");
                                    sValor = sValor.Substring(posicionComilla + 1, posicionComillaFin - posicionComilla - 1);
                                }
                                else
                                {
                                    int posicionParentesis = sValor.IndexOf(")");
                                    sValor = sValor.Substring(0, posicionParentesis);
                                }
                                sNuevaSentencia = sNuevaSentencia + ", ?" + Convert.ToString(rFila["COLUMN_NAME"]) + ") ";
                            }
                            // Keyed by column name; a column listed twice makes Add throw, which
                            // the general catch turns into false.
                            htParametros.Add(Convert.ToString(rFila["COLUMN_NAME"]), sValor);
                        }
                        else
                        {
                            // Non-blob values are copied back into the tuple as the same literal
                            // text they had in the original statement.
                            if (x == 0)
                            {
                                string sValor = arrValorColumnas[x];
                                int dejarComillas = sValor.IndexOf("(");
                                sValor = sValor.Substring(dejarComillas + 1, sValor.Length - dejarComillas - 1);
                                sNuevaSentencia = sNuevaSentencia + "(" + sValor;
                                if (iNumeroColumnasPK == 1)
                                {
                                    sNuevaSentencia = sNuevaSentencia + ")";
                                }
                            }
                            else if (x < arrNombreColumnas.Length - 1)
                            {
                                string sValor = arrValorColumnas[x];
                                sNuevaSentencia = sNuevaSentencia + "," + sValor;
                            }
                            else
                            {
                                string sValor = arrValorColumnas[x];
                                // The last non-blob element also carries ") ON DUPLICATE KEY
                                // UPDATE ...", so it is cut at its first ")"; when there is no ")"
                                // the whole element is used.
                                int posicionParentesis = sValor.IndexOf(")");
                                if (posicionParentesis != -1)
                                {
                                    sValor = sValor.Substring(0, posicionParentesis);
                                }
                                sNuevaSentencia = sNuevaSentencia + ", " + sValor + ") ";
                            }
                        }
                    }
                    // The original update clause is appended unchanged; if the text has no "ON
                    // DUPLICATE KEY UPDATE", IndexOf gives -1, Substring throws and the method
                    // returns false.
                    int IndexOfUpdate = sqlInsert.IndexOf("ON DUPLICATE KEY UPDATE");
                    sNuevaSentencia = sNuevaSentencia + sqlInsert.Substring(IndexOfUpdate, sqlInsert.Length - IndexOfUpdate);
                }
                // Only the plain-text path and its log line see this rewrite; sNuevaSentencia was
                // already built from the text as it was before this replacement.
                sqlInsert = sqlInsert.Replace("!='B'", "!=''B''");
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("----SENDER----");
                // These row columns are read before execution; a row lacking any of them makes the
                // indexer throw, so the statement is not run and false is returned.
                sb.AppendLine("Transaction ID: " + MyDataRow["IdTransaccion"].ToString());
                sb.AppendLine("Table name: " + MyDataRow["Tabla"].ToString());
                sb.AppendLine("Origin: " + MyDataRow["Origen"].ToString());
                sb.AppendLine("Origin DB Version: " + MyDataRow["VersionBDOrigen"].ToString());
                sb.AppendLine("Destination: " + MyDataRow["Destino"].ToString());
                if (string.IsNullOrEmpty(sNuevaSentencia))
                {
                    // sql_big_selects is a session setting, so it is set on the same connection
                    // right before the statement runs.
                    AccesoDatosGenerico.EjecutaNonQuery(conHijo, "set sql_big_selects = 1");
                    AccesoDatosGenerico.EjecutaNonQuery(conHijo, sqlInsert);
                    sb.AppendLine("SQL Executed: " + sqlInsert);
                }
                else
                {
                    // Parameterised path: the placeholders in sNuevaSentencia are bound from
                    // htParametros as LongBlob values, in the Hashtable's key order, which does
                    // not matter because MySQL parameters are matched by name.
                    IDbCommand commandInsert = AccesoDatosGenerico.CreateCommand(conHijo, sNuevaSentencia);
                    IEnumerator enumHt = htParametros.Keys.GetEnumerator();
                    while (enumHt.MoveNext())
                    {
                        string key = Convert.ToString(enumHt.Current);
                        MySqlParameter param = new MySqlParameter(key, MySqlDbType.LongBlob);
                        // The text "null" (after trimming) binds DBNull; anything else must be
                        // valid Base64, otherwise FromBase64String throws a FormatException and
                        // false is returned before the command runs.
                        if (Convert.ToString(htParametros[key]).Trim() != "null")
                        {
                            byte[] vBinaryValue = Convert.FromBase64String(Convert.ToString(htParametros[key]));
                            param.Value = vBinaryValue;
                        }
                        else
                        {
                            param.Value = DBNull.Value;
                        }
                        commandInsert.Parameters.Add(param);
                    }
                    commandInsert.ExecuteNonQuery();
                    sb.AppendLine("SQL Executed: " + sNuevaSentencia);
                }
                // The SENDER block is logged only after a successful execution; failures are
                // logged by the catch blocks instead.
                log.GuardaLog(sb.ToString());
                return true;
            }
            catch (MySqlException ex)
            {
                // For server errors the row's Operacion column and the full statement text are
                // also logged, which the generic catch below does not do.
                log.GuardaLog("Function: EjecutaSqlTransaccion --> " + MyDataRow["Operacion"].ToString() + " sqlInsert: " + sqlInsert);
                log.GuardaLog("Function: EjecutaSqlTransaccion --> " + ex.Message, ex.StackTrace);
                return false;
            }
            catch (Exception ex)
            {
                log.GuardaLog("Function: EjecutaSqlTransaccion --> " + ex.Message, ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Ejecuta una sentencia
        /// </summary>
        /// <param name="conHijo">Conexión</param>
        /// <param name="MyDataRow">Fila</param>
        /// <param name="sqlInsert">Sentencia</param>
        /// <param name="log">Log</param>
        /// <param name="lanzarExcepcion">Lanza la excepcion</param>
        /// <returns></returns>
        public static bool EjecutaSqlTransaccion(ref IDbConnection conHijo, DataRow MyDataRow, string sqlInsert, LogApp log, bool lanzarExcepcion)
        {
            // Performs the same steps as the four-argument overload; lanzarExcepcion changes only
            // the catch blocks, which rethrow after logging instead of returning false.
            try
            {
                DataTable columnas = AccesoDatosGenerico.EjecutaQuery(conHijo, "SELECT COLUMN_NAME, DATA_TYPE, ORDINAL_POSITION FROM Information_Schema.Columns " +
                                    " WHERE TABLE_NAME = '" + sqlInsert.Split(' ')[2] +"' and Table_Schema = '" + conHijo.Database + "' " +
                                    " ORDER BY ORDINAL_POSITION").Tables[0];
                string sNuevaSentencia = string.Empty;
                Hashtable htParametros = new Hashtable();

                if (sqlInsert.Split(' ')[2] == "dat_articulo" && Comunicador.BNoEnviarLoteAsociado == 1)
                {
                    sqlInsert = sqlInsert.Replace("IdElemAsociado,", "").Replace("IdElemAsociado=VALUES(IdElemAsociado),", "").Replace(", ,", ", ");
                }

                if (columnas.Select("DATA_TYPE='longblob' OR DATA_TYPE='tinyblob' OR DATA_TYPE='blob' OR DATA_TYPE='mediumblob'").Length > 0)
			    {
			         int iNumeroColumnasPK = 0;

		            // Counts every column of the table, as in the other overload; a count of 1
		            // closes the tuple after the first value.
		            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conHijo, 
		                        "SELECT COUNT(*) FROM Information_Schema.Columns " +
		                        " WHERE TABLE_NAME = '" + sqlInsert.Split(' ')[2] + "' and Table_Schema = '" + conHijo.Database + "' ")), out iNumeroColumnasPK);

				    int IndexOfValues = sqlInsert.IndexOf("VALUES");
				    string[] arrNombreColumnas = sqlInsert.Substring(sqlInsert.IndexOf("(") + 1, sqlInsert.IndexOf(")") - sqlInsert.IndexOf("(") - 1).Split(',');
				    // Returns the value pieces as described for the other overload, with the
				    // "ALUES (" leftover on the first piece and the start of the update clause on
				    // the last one used.
				    string[] arrValorColumnas = ObtenerValores(sqlInsert, log);
				    sNuevaSentencia = sqlInsert.Substring(0, IndexOfValues) + "VALUES ";

                    for (int x = 0; x < arrNombreColumnas.Length; x = x + 1)
                    {
                        string nombreColumna = arrNombreColumnas[x].Trim();
                        DataRow[] resColumnas = columnas.Select("COLUMN_NAME='" + nombreColumna + "'");
                        if (resColumnas.Length == 0)
                        {
                            continue;
                        }

                        DataRow dr = resColumnas[0];

                        if (Convert.ToString(dr["DATA_TYPE"]) == "longblob" ||
                            Convert.ToString(dr["DATA_TYPE"]) == "tinyblob" ||
                            Convert.ToString(dr["DATA_TYPE"]) == "blob" ||
                            Convert.ToString(dr["DATA_TYPE"]) == "mediumblob")
                        {
                            string sValor = string.Empty;

                            if (x == 0)
                            {
                                //primer valor
                                sValor = arrValorColumnas[x];
                                int dejarComillas = sValor.IndexOf("(");
                                sValor = sValor.Substring(dejarComillas + 1, sValor.Length - dejarComillas - 1);
                                sNuevaSentencia = sNuevaSentencia + "(?" + Convert.ToString(dr["COLUMN_NAME"]);
                                if (iNumeroColumnasPK == 1)
                                {
                                    sNuevaSentencia = sNuevaSentencia + ")";
                                }
                            }
                            else if (x < arrNombreColumnas.Length - 1)
                            {
                                //valores intermedios
                                sValor = arrValorColumnas[x];
                                int posicionComilla = sValor.IndexOf("'");
                                if (posicionComilla != -1)
                                {
                                    // Middle blob values lose the opening quote and the last
                                    // character, so " 'QUJD'" becomes "QUJD".
                                    sValor = sValor.Substring(posicionComilla + 1, sValor.Length - posicionComilla - 2);
                                }
                                sNuevaSentencia = sNuevaSentencia + ", ?" + Convert.ToString(dr["COLUMN_NAME"]);
                            }
                            else
                            {
                                //ultimo valor
                                sValor = arrValorColumnas[x];
                                int posicionComilla = sValor.IndexOf("'");
                                if (posicionComilla != -1)
                                {
                                    int posicionComillaFin = sValor.IndexOf("')");
                                    // The last blob value is cut between its first quote and the
                                    // "')" that closes the tuple.
                                    sValor = sValor.Substring(posicionComilla + 1, posicionComillaFin - posicionComilla - 1);
                                }
                                else
                                {
                                    int posicionParentesis = sValor.IndexOf(")");
                                    sValor = sValor.Substring(0, posicionParentesis);
                                }
                                sNuevaSentencia = sNuevaSentencia + ", ?" + Convert.ToString(dr["COLUMN_NAME"]) + ") ";
                            }
                            htParametros.Add(Convert.ToString(dr["COLUMN_NAME"]), sValor);
                        }
                        else
                        {
                            if (x == 0)
                            {
                                string sValor = arrValorColumnas[x];
                                int dejarComillas = sValor.IndexOf("(");
                                sValor = sValor.Substring(dejarComillas + 1, sValor.Length - dejarComillas - 1);
                                sNuevaSentencia = sNuevaSentencia + "(" + sValor;
                                if (iNumeroColumnasPK == 1)
                                {
                                    sNuevaSentencia = sNuevaSentencia + ")";
                                }
                            }
                            else if (x < arrNombreColumnas.Length - 1)
                            {
                                string sValor = arrValorColumnas[x];
                                sNuevaSentencia = sNuevaSentencia + "," + sValor;
                            }
                            else
                            {
                                string sValor = arrValorColumnas[x];
                                int posicionParentesis = sValor.IndexOf(")");
                                if (posicionParentesis != -1)
                                {
                                    sValor = sValor.Substring(0, posicionParentesis);
                                }
                                sNuevaSentencia = sNuevaSentencia + ", " + sValor + ") ";
                            }
                        }
                    }
				    int IndexOfUpdate = sqlInsert.IndexOf("ON DUPLICATE KEY UPDATE");
				    sNuevaSentencia = sNuevaSentencia + sqlInsert.Substring(IndexOfUpdate, sqlInsert.Length - IndexOfUpdate);
			    }
			    // Affects only the plain-text path and its log line, not the sNuevaSentencia
			    // already built above.
			    sqlInsert = sqlInsert.Replace("!='B'", "!=''B''");
			    StringBuilder sb = new StringBuilder();
			    sb.AppendLine("----SENDER----");
                sb.AppendLine("Transaction ID: " + MyDataRow["IdTransaccion"].ToString());
                sb.AppendLine("Table name: " + MyDataRow["Tabla"].ToString());
                sb.AppendLine("Origin: " + MyDataRow["Origen"].ToString());
                sb.AppendLine("Origin DB Version: " + MyDataRow["VersionBDOrigen"].ToString());
                sb.AppendLine("Destination: " + MyDataRow["Destino"].ToString());

                if (string.IsNullOrEmpty(sNuevaSentencia))
                {
                    AccesoDatosGenerico.EjecutaNonQuery(conHijo, "set sql_big_selects = 1");
                    AccesoDatosGenerico.EjecutaNonQuery(conHijo, sqlInsert);
                    sb.AppendLine("SQL Executed: " + sqlInsert);
                }
                else
                {
                    // Blob placeholders are bound as LongBlob; the text "null" binds DBNull and
                    // any other text is decoded from Base64.
                    IDbCommand commandInsert = AccesoDatosGenerico.CreateCommand(conHijo, sNuevaSentencia);
                    IEnumerator enumHt = htParametros.Keys.GetEnumerator();
                    while (enumHt.MoveNext())
                    {
                        string key = Convert.ToString(enumHt.Current);
                        MySqlParameter param = new MySqlParameter(key, MySqlDbType.LongBlob);
                        if (Convert.ToString(htParametros[key]).Trim() != "null")
                        {
                            byte[] vBinaryValue = Convert.FromBase64String(Convert.ToString(htParametros[key]));
                            param.Value = vBinaryValue;
                        }
                        else
                        {
                            param.Value = DBNull.Value;
                        }
                        commandInsert.Parameters.Add(param);
                    }
                    commandInsert.ExecuteNonQuery();
                    sb.AppendLine("SQL Executed: " + sNuevaSentencia);
                }
                log.GuardaLog(sb.ToString());
                return true;
                
            }
            catch (MySqlException ex)
            {
                log.GuardaLog("Function: EjecutaSqlTransaccion --> " + MyDataRow["Operacion"].ToString() + " sqlInsert: " + sqlInsert);
                log.GuardaLog("Function: EjecutaSqlTransaccion --> " + ex.Message, ex.StackTrace);
                // With lanzarExcepcion true the MySqlException propagates to the caller after both
                // log lines, so the caller sees the server error instead of a false result.
                if (lanzarExcepcion){throw ex;}
                return false;
            }
            catch (Exception ex)
            {
                log.GuardaLog("Function: EjecutaSqlTransaccion --> " + ex.Message, ex.StackTrace);
                // Any other exception is likewise logged and then rethrown when lanzarExcepcion is
                // true.
                if (lanzarExcepcion){throw ex;}
                return false;
            }
        }

        /// <summary>
        /// Obtiene los valores de una consulta insert
        /// </summary>
        /// <param name="sql">Insert</param>
        /// <param name="log">Log</param>
        /// <returns>Lista de valores de insert</returns>
        private static string[] ObtenerValores(string sql, LogApp log)
        {
            // Splits INSERT text into value pieces at commas outside single-quoted strings,
            // scanning from the first "VALUES", or from index 0 when there is none. Each piece
            // runs from the character after the previous split point up to the comma, so the first
            // piece loses its first character and the text after the last unquoted comma is not
            // returned: "(a, b, c)" gives "a" and " b". GrabarFicheroControl relies on this shape
            // for column names and values.
            int iNumero = 0;
            // Starts empty and grows by one slot per split; when no unquoted comma follows VALUES
            // the result is an empty array.
            string[] arrTemp = new string[iNumero];
            int iPosicion = sql.IndexOf("VALUES");
            if (iPosicion < 0)
            {
                iPosicion = 0;
            }
            int punto = iPosicion;
            Boolean bEstado = false;

            for (int x = iPosicion; x < sql.Length; x++)
            {
                char caracter = sql[x];

                if (!bEstado)
                {
                    if (caracter == '\'')
                    {
                        bEstado = true;
                    }
                    else if (caracter == ',')
                    {
                        iNumero = iNumero + 1;
                        Array.Resize(ref arrTemp, iNumero);
                        arrTemp[iNumero - 1] = sql.Substring(punto + 1, x - punto - 1);
                        punto = x;
                    }
                }
                else
                {
                    // Inside a string a quote ends it unless the next character is also a quote,
                    // so the first quote of a doubled pair does not end the string.
                    if (caracter == '\'' && sql[x + 1] != '\'')
                    {
                        bEstado = false;
                    }
                }
            }
            return arrTemp;
        }

        /// <summary>
        /// Returns true with conexion set when a usable connection for cadena is cached in
        /// lstConexiones or can be opened. The first cached entry with an equal connection string
        /// is reused if it is open and answers Ping; otherwise it is closed and removed. A new
        /// connection is opened after a TCP test of server and port, and when sVersionOrigen is
        /// given the destination's database version must equal it before the connection is cached.
        /// </summary>
        public static bool ObtenerConexion(ref IDbConnection conexion, ref List<Conexion> lstConexiones, CadenaConexion cadena, string sVersionOrigen, LogApp log)
        {
            bool bhayConexion = false;
            conexion = null;

            for (int i = 0; i < lstConexiones.Count; i++)
            {
                if (CadenaConexion.CadenasIguales(lstConexiones[i].CadenaConexion, cadena))
                {
                    try
                    {
                        conexion = lstConexiones[i].Connection;
                        if (conexion.State == ConnectionState.Open)
                        {
                            if (((MySqlConnection)conexion).Ping())
                            {
                                bhayConexion = true;
                            }
                            else
                            {
                                if (conexion != null && conexion.State != ConnectionState.Closed)
                                {
                                    conexion.Close();
                                }
                                conexion = null;
                                // The loop breaks right after this, so removing at index i does
                                // not make it skip another entry.
                                lstConexiones.RemoveAt(i);
                            }
                        }
                        else
                        {
                            if (conexion != null && conexion.State != ConnectionState.Closed)
                            {
                                conexion.Close();
                            }
                            conexion = null;
                            lstConexiones.RemoveAt(i);
                        }
                    }
                    catch (Exception)
                    {
                        if (conexion != null && conexion.State != ConnectionState.Closed)
                        {
                            conexion.Close();
                        }
                        conexion = null;
                        lstConexiones.RemoveAt(i);
                    }
                    // Only the first matching entry is examined, whether it was reused or
                    // discarded.
                    break;
                }
            }
            if (conexion == null)
            {
                try
                {
                    // Convert.ToInt32 throws for a non-numeric port; the catch below logs it and
                    // returns false.
                    if (!DatosComunes.TestearConexion(cadena.Servidor, Convert.ToInt32(cadena.Puerto)))
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + cadena.Servidor + " Puerto:" + cadena.Puerto);
                        return false;
                    }
                    log.GuardaLog("Testeo de conexion correcto, IP:" + cadena.Servidor + " Puerto:" + cadena.Puerto);
                    conexion = AccesoDatosGenerico.CreateConnection((IDbConnection)null, cadena.ConnectionString, false);

                    // With an empty sVersionOrigen the version check is skipped and the new
                    // connection is cached straight away.
                    if (!string.IsNullOrEmpty(sVersionOrigen))
                    {
                        string sVersionDestino = DatosComunes.ObtenerVersionBD(conexion, log);

                        // Versions are compared as integers and text that does not parse becomes
                        // 0, so "12" and "12.0" differ (12 against 0) while two unparsable
                        // versions compare equal.
                        int iVersionOrigen = 0;
                        int.TryParse(sVersionOrigen, out iVersionOrigen);
                        int iVersionDestino = 0;
                        int.TryParse(sVersionDestino, out iVersionDestino);

                        if (iVersionDestino == iVersionOrigen)
                        {
                            lstConexiones.Add(new Conexion(cadena, conexion));
                            bhayConexion = true;
                        }
                        else
                        {
                            // On a version mismatch the connection is disposed and not cached, but
                            // the ref parameter still points at it, so callers have to rely on the
                            // return value rather than on conexion being non-null.
                            log.GuardaLog(Traduccion.ObtenerTraduccion("_errVersionesDistintas"));
                            conexion.Dispose();
                            bhayConexion = false;
                        }
                    }
                    else
                    {
                        lstConexiones.Add(new Conexion(cadena, conexion));
                        bhayConexion = true;
                    }
                }
                catch (Exception ex)
                {
                    log.GuardaLog("Error ObtenerConexion destino,  Servidor :" + cadena.Servidor + " Puerto:" + cadena.Puerto + " BaseDatos:" + cadena.BaseDatos);
                    log.GuardaLog(ex.Message, ex.StackTrace);
                    bhayConexion = false;
                }
            }
            return bhayConexion;
        }
        /// <summary>
        /// Same as the five-argument overload without a version check: passing an empty version
        /// string makes that overload skip the comparison and cache the new connection.
        /// </summary>
        public static bool ObtenerConexion(ref IDbConnection conexion, ref List<Conexion> lstConexiones, CadenaConexion cadena, LogApp log)
        {
            bool bhayConexion = false;
            try
            {
                bhayConexion = ObtenerConexion(ref conexion, ref lstConexiones, cadena, string.Empty, log);
                return bhayConexion;
            }
            catch (Exception ex)
            {
                log.GuardaLog("Error ObtenerConexion destino,  Servidor :" + cadena.Servidor + " Puerto:" + cadena.Puerto + " BaseDatos:" + cadena.BaseDatos);
                log.GuardaLog(ex.Message, ex.StackTrace);
                bhayConexion = false;
            }
            return bhayConexion;
        }
        /// <summary>
        /// Opens a fresh connection on each call, with no cache. Unlike the cached overload, the
        /// version comparison is not skipped for an empty sVersionOrigen: that parses to 0, so the
        /// destination's version then has to be 0 or unparsable.
        /// </summary>
        public static bool ObtenerConexion(ref IDbConnection conexion, CadenaConexion cadena, string sVersionOrigen, LogApp log)
        {
            bool bhayConexion = false;
            conexion = null;

            try
            {
                if (!DatosComunes.TestearConexion(cadena.Servidor, Convert.ToInt32(cadena.Puerto)))
                {
                    log.GuardaLog("Error al testear la conexion con la balanza, IP:" + cadena.Servidor + " Puerto:" + cadena.Puerto);
                    return false;
                }
                log.GuardaLog("Testeo de conexion correcto, IP:" + cadena.Servidor + " Puerto:" + cadena.Puerto);
                conexion = AccesoDatosGenerico.CreateConnection((IDbConnection)null, cadena.ConnectionString);
                string sVersionDestino = DatosComunes.ObtenerVersionBD(conexion, log);

                int iVersionOrigen = 0;
                int.TryParse(sVersionOrigen, out iVersionOrigen);
                int iVersionDestino = 0;
                int.TryParse(sVersionDestino, out iVersionDestino);
                if (iVersionDestino == iVersionOrigen)
                {
                    bhayConexion = true;
                }
                else
                {
                    // On a mismatch the connection is disposed but stays assigned to conexion; the
                    // false result is what signals the failure.
                    log.GuardaLog(Traduccion.ObtenerTraduccion("_errVersionesDistintas"));
                    conexion.Dispose();
                    bhayConexion = false;
                }
            }
            catch (Exception ex)
            {
                log.GuardaLog("Error ObtenerConexion destino,  Servidor :" + cadena.Servidor + " Puerto:" + cadena.Puerto + " BaseDatos:" + cadena.BaseDatos);
                log.GuardaLog(ex.Message, ex.StackTrace);
                bhayConexion = false;
            }
            return bhayConexion;
        }
        /// <summary>
        /// Reuses the caller's connection when it is open and answers Ping; otherwise closes it and
        /// opens a new one with the same version comparison as the overload above. The TCP test
        /// runs only when testeo is false; when testeo is true no test is made and the success
        /// message is logged instead.
        /// </summary>
        public static bool ObtenerConexion(ref IDbConnection conexion, CadenaConexion cadena, string sVersionOrigen, LogApp log, bool testeo)
        {
            bool bhayConexion = false;
            try
            {
                if (conexion != null)
                {
                    try
                    {
                        if (conexion.State == ConnectionState.Open)
                        {
                            if (((MySqlConnection)conexion).Ping())
                            {
                                bhayConexion = true;
                            }
                            else
                            {
                                if (conexion != null && conexion.State != ConnectionState.Closed)
                                {
                                    conexion.Close();
                                }
                                // A connection that fails Ping is closed and set to null, so a new
                                // one is created further down in the same call.
                                conexion = null;
                            }
                        }
                        else
                        {
                            if (conexion != null && conexion.State != ConnectionState.Closed)
                            {
                                conexion.Close();
                            }
                            conexion = null;
                        }
                    }
                    catch (Exception)
                    {
                        if (conexion != null && conexion.State != ConnectionState.Closed)
                        {
                            conexion.Close();
                        }
                        conexion = null;
                    }
                }

                if (conexion == null)
                {
                    if (!testeo && !DatosComunes.TestearConexion(cadena.Servidor, Convert.ToInt32(cadena.Puerto)))
                    {
                        log.GuardaLog("Error al testear la conexion con la balanza, IP:" + cadena.Servidor + " Puerto:" + cadena.Puerto);
                        return false;
                    }
                    if (testeo)
                    {
                        log.GuardaLog("Testeo de conexion correcto, IP:" + cadena.Servidor + " Puerto:" + cadena.Puerto);
                    }
                    conexion = AccesoDatosGenerico.CreateConnection((IDbConnection)null, cadena.ConnectionString);

                    string sVersionDestino = DatosComunes.ObtenerVersionBD(conexion, log);

                    int iVersionOrigen = 0;
                    int.TryParse(sVersionOrigen, out iVersionOrigen);
                    int iVersionDestino = 0;
                    int.TryParse(sVersionDestino, out iVersionDestino);
                    if (iVersionDestino == iVersionOrigen)
                    {
                        bhayConexion = true;
                    }
                    else
                    {
                        log.GuardaLog(Traduccion.ObtenerTraduccion("_errVersionesDistintas"));
                        conexion.Dispose();
                        bhayConexion = false;
                    }
                }
            }
            catch (Exception ex)
            {
                log.GuardaLog("Error ObtenerConexion destino,  Servidor :" + cadena.Servidor + " Puerto:" + cadena.Puerto + " BaseDatos:" + cadena.BaseDatos);
                log.GuardaLog(ex.Message, ex.StackTrace);
                bhayConexion = false;
            }
            return bhayConexion;
        }
        /// <summary>
        /// Returns true as soon as one query yields a row. Each query is wrapped as "select 1 from
        /// sys_version where exists (&lt;query&gt;) limit 0,1", so sys_version needs at least one
        /// row for any result to come back. Every tenth query, starting with the first (i = 0, 10,
        /// 20, ...), calls Application.DoEvents and sleeps 100 ms before running.
        /// </summary>
        public static bool ExistenModificaciones(ArrayList Sqls, IDbConnection con, LogApp log)
        {
            bool bModificaciones = false;

            for (int i = 0; i < Sqls.Count && (!bModificaciones); i++)
            {
                if (i % 10 == 0)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                if (AccesoDatosGenerico.EjecutaScalar(con, "select 1 from sys_version where exists (" + Sqls[i].ToString() + ") limit 0,1") != null)
                {
                    bModificaciones = true;
                }
            }
            return bModificaciones;
        }

        #endregion

        #region FUNCIONES_INSTANCIA



        /// <summary>
        /// Devuelve la sentencia insert para la tabla dat_transaccion
        /// </summary>
        /// <param name="ds">El DataSet conteniendo los datos y todos los campos de la tabla</param>
        /// <param name="log">Log</param>
        /// <param name="sSentencia">La sentencia insert</param>
        private void CrearSql(DataSet ds, DataRow drDatos, ref string sSentencia, LogApp log)
        {
            // Builds one complete upsert for a single row, taking columns and types from
            // ds.Tables[1]: for key Id and columns Nombre and Modificado the result is "INSERT
            // INTO t (Id, Nombre, Modificado) VALUES (5, 'A', 1) ON DUPLICATE KEY UPDATE
            // Nombre=VALUES(Nombre), Modificado=VALUES(Modificado);". GeneraTransacciones uses it
            // for transaction tables other than dat_transacciones.
            bool bFirst = true;
            bool bPrimeraVez = true;
            StringBuilder sbInsert = new StringBuilder();
            StringBuilder sbValues = new StringBuilder();
            StringBuilder sbOnDuplicate = new StringBuilder();

            // Montamos el insert
            sbInsert.Append("INSERT INTO " + ds.Tables[0].TableName + " (");
            // The update clause collects the non-key columns; key columns are left out so that a
            // duplicate key updates the existing row instead of rewriting its key.
            sbOnDuplicate.Append("ON DUPLICATE KEY UPDATE ");
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                if (!bFirst)
                {
                    sbInsert.Append(", ");
                    sbValues.Append(", ");
                }
                else
                {
                    bFirst = false;
                }

                sbInsert.Append(dr["COLUMN_NAME"].ToString());

               
                // Modificado is forced to 1 and Operacion takes the row's OperacionReal, whatever
                // the stored values are.
                if (dr["COLUMN_NAME"].ToString() == "Modificado")
                {
                    sbValues.Append("1");
                }
                else if (dr["COLUMN_NAME"].ToString() == "Operacion")
                {
                    sbValues.Append("'");
                    sbValues.Append(drDatos["OperacionReal"].ToString());
                    sbValues.Append("'");
                }
                else
                {
                    // The column name and the ", " separator are already written at this point, so
                    // the skip leaves the column listed with an empty value slot (", ,") and no
                    // update entry; EjecutaSqlTransaccion removes that name and slot when the same
                    // flag is set there.
                    if (Comunicador.BNoEnviarLoteAsociado == 1 && (ds.Tables[0].TableName == "dat_articulo" && dr["COLUMN_NAME"].ToString() == "IdElemAsociado"))
                    {
                        continue;
                    }

                    // Empty text, including DBNull, which converts to "", becomes SQL null before
                    // any type check, so a null blob or date never reaches the conversions below.
                    if (drDatos[dr["COLUMN_NAME"].ToString()].ToString() == string.Empty)
                    {
                        sbValues.Append("null");
                    }
                    else if (dr["DATA_TYPE"].ToString() == "char" ||
                        dr["DATA_TYPE"].ToString() == "varchar" ||
                        dr["DATA_TYPE"].ToString() == "tinytext" ||
                        dr["DATA_TYPE"].ToString() == "text" ||
                        dr["DATA_TYPE"].ToString() == "mediumtext" ||
                        dr["DATA_TYPE"].ToString() == "longtext")
                    {
                        // Backslashes are doubled first and single quotes second, so it's\x is
                        // written as 'it''s\\x'.
                        sbValues.Append("'" + drDatos[dr["COLUMN_NAME"].ToString()].ToString().Replace("\\", "\\\\").Replace("'", "''") + "'");
                    }
                    else if (dr["DATA_TYPE"].ToString() == "datetime" ||
                        dr["DATA_TYPE"].ToString() == "timestamp" ||
                        dr["DATA_TYPE"].ToString() == "date" ||
                        dr["DATA_TYPE"].ToString() == "time")
                    {
                        // The stored value is turned into text, parsed back with
                        // Convert.ToDateTime under the current culture and written as 'yyyy/MM/dd
                        // HH:mm:ss'; text that does not parse throws.
                        DateTime fecha = Convert.ToDateTime(drDatos[dr["COLUMN_NAME"].ToString()].ToString());
                        sbValues.Append("'" + fecha.ToString("yyyy/MM/dd HH:mm:ss") + "'");
                    }
                    else if (dr["DATA_TYPE"].ToString() == "longblob" ||
                        dr["DATA_TYPE"].ToString() == "tinyblob" ||
                        dr["DATA_TYPE"].ToString() == "blob" ||
                        dr["DATA_TYPE"].ToString() == "mediumblob")
                    {
                        // Blob bytes are embedded as quoted Base64; EjecutaSqlTransaccion later
                        // turns them back into LongBlob parameters.
                        string sValor = Convert.ToBase64String((byte[])drDatos[dr["COLUMN_NAME"].ToString()]);
                        sbValues.Append("'" + sValor + "'");
                    }
                    else
                    {
                        // Other values are written from their text with commas turned into dots,
                        // so a decimal printed as "12,5" under a comma culture becomes 12.5.
                        sbValues.Append(drDatos[dr["COLUMN_NAME"].ToString()].ToString().Replace(",", "."));
                    }
                }

               

                // Si es PK, no se actualiza en el On duplicate key update
                if (Convert.ToString(dr["COLUMN_KEY"]) != "PRI")
                {
                    if (!bPrimeraVez)
                    {
                        sbOnDuplicate.Append(", ");
                        
                    }
                    else
                    {
                        bPrimeraVez = false;
                    }

                    sbOnDuplicate.Append(dr["COLUMN_NAME"].ToString() + "=VALUES(" + dr["COLUMN_NAME"].ToString() + ")");
                    
                }
            }
            sbInsert.Append(") VALUES (");
            sbValues.Append(") ");
            // The statement ends with ";" and reaches the caller through sSentencia.
            sSentencia = sbInsert.ToString() + sbValues.ToString() + sbOnDuplicate.ToString() + ";";
        }

        /// <summary>
        /// Devuelve la sentencia insert para la tabla dat_transaccion
        /// </summary>
        /// <param name="ds">El DataSet conteniendo los datos y todos los campos de la tabla</param>
        /// <returns>La sentencia insert</returns>
        private string CrearSqlValores(DataSet ds, DataRow drDatos, LogApp log)
        {
            // Produces only the parenthesised value tuple for one row, or, in the deletion case
            // selected below, a key condition; GeneraTransacciones stores this as the statement of
            // a dat_transacciones row.
            bool bFirst = true;
            StringBuilder sbInsert = new StringBuilder();

            // The value tuple is built when EnviaRecibe is off, when the identity is Master or
            // Slave, or when it is Enterprise or Shop and the row is not a deletion; every other
            // case goes to the key-condition branch.
            if (!ConfiguracionApp.EnviaRecibe || (ConfiguracionApp.EnviaRecibe && ((ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Master) || (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Slave))) || (ConfiguracionApp.EnviaRecibe && ((ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Enterprise) || (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Shop)) && !LETRA_BAJA.Equals(drDatos["OperacionReal"].ToString())))
            {
                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    // Unlike CrearSql, the skip happens before the separator is written, so the
                    // column simply disappears from the tuple.
                    if (Comunicador.BNoEnviarLoteAsociado == 1 && (ds.Tables[0].TableName == "dat_articulo" && dr["COLUMN_NAME"].ToString() == "IdElemAsociado"))
                    {
                        continue;
                    }

                    if (!bFirst)
                    {
                        sbInsert.Append(", ");
                    }
                    else
                    {
                        sbInsert.Append("(");
                        bFirst = false;
                    }

                    // Under EnviaRecibe the row's own Modificado is kept, and GeneraTransacciones
                    // has already zeroed it in memory, so tuples built there carry 0; without
                    // EnviaRecibe it is forced to 1.
                    if (dr["COLUMN_NAME"].ToString() == "Modificado" && ConfiguracionApp.EnviaRecibe)
                    {
                        sbInsert.Append(drDatos[dr["COLUMN_NAME"].ToString()].ToString().Replace(",", "."));
                    }
                    else if (dr["COLUMN_NAME"].ToString() == "Modificado" && !ConfiguracionApp.EnviaRecibe)
                    {
                        sbInsert.Append("1");
                    }
                    else if (dr["COLUMN_NAME"].ToString() == "Operacion")
                    {
                        sbInsert.Append("'");
                        sbInsert.Append(drDatos["OperacionReal"].ToString());
                        sbInsert.Append("'");
                    }
                    else if (drDatos[dr["COLUMN_NAME"].ToString()].ToString() == string.Empty)
                    {
                        // As in CrearSql, an empty value becomes null before its data type is
                        // looked at.
                        sbInsert.Append("null");
                    }
                    else if (dr["DATA_TYPE"].ToString() == "char" ||
                        dr["DATA_TYPE"].ToString() == "varchar" ||
                        dr["DATA_TYPE"].ToString() == "tinytext" ||
                        dr["DATA_TYPE"].ToString() == "text" ||
                        dr["DATA_TYPE"].ToString() == "mediumtext" ||
                        dr["DATA_TYPE"].ToString() == "longtext")
                    {
                        sbInsert.Append("'" + drDatos[dr["COLUMN_NAME"].ToString()].ToString().Replace("\\", "\\\\").Replace("'", "''") + "'");
                    }
                    else if (dr["DATA_TYPE"].ToString() == "datetime" ||
                        dr["DATA_TYPE"].ToString() == "timestamp" ||
                        dr["DATA_TYPE"].ToString() == "date" ||
                        dr["DATA_TYPE"].ToString() == "time")
                    {
                        DateTime fecha = Convert.ToDateTime(drDatos[dr["COLUMN_NAME"].ToString()].ToString());
                        sbInsert.Append("'" + fecha.ToString("yyyy/MM/dd HH:mm:ss") + "'");
                    }
                    else if (dr["DATA_TYPE"].ToString() == "longblob" ||
                        dr["DATA_TYPE"].ToString() == "tinyblob" ||
                        dr["DATA_TYPE"].ToString() == "blob" ||
                        dr["DATA_TYPE"].ToString() == "mediumblob")
                    {
                        string sValor = Convert.ToBase64String((byte[])drDatos[dr["COLUMN_NAME"].ToString()]);
                        sbInsert.Append("'" + sValor + "'");
                    }
                    else if (ds.Tables[0].TableName == "dat_balanza" && Convert.ToString(dr["COLUMN_NAME"]) == "BalanzaTradicional" && drDatos.Table.Columns.Contains(Convert.ToString(dr["COLUMN_NAME"]) + "1"))
                    {
                        // For dat_balanza a BalanzaTradicional1 column in the source row replaces
                        // BalanzaTradicional; since the empty check runs earlier, an empty
                        // BalanzaTradicional still gives null.
                        sbInsert.Append(drDatos[dr["COLUMN_NAME"].ToString() + "1"].ToString().Replace(",", "."));
                    }
                    else
                    {
                        sbInsert.Append(drDatos[dr["COLUMN_NAME"].ToString()].ToString().Replace(",", "."));
                    }
                }
                sbInsert.Append(")");
                return sbInsert.ToString();
            }
            else
            {
                // Key condition: each column with a non-empty COLUMN_KEY, not only PRI, adds "Col
                // = value AND " with the value unquoted. For keys IdEmpresa = 1 and IdArticulo = 7
                // the text "(IdEmpresa = 1 AND IdArticulo = 7 AND " loses its last five characters
                // and gets ")", giving "(IdEmpresa = 1 AND IdArticulo = 7)".
                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    if (bFirst)
                    {
                        sbInsert.Append("(");
                        bFirst = false;
                    }
                    if (!string.IsNullOrEmpty(dr["COLUMN_KEY"].ToString()))
                    {
                        sbInsert.Append(dr["COLUMN_NAME"].ToString() + " = " + drDatos[dr["COLUMN_NAME"].ToString()] + " AND ");
                    }
                }
                string sql = sbInsert.ToString();
                // With no key column only "(" was written, so Substring gets a negative length and
                // throws ArgumentOutOfRangeException.
                sql = sql.Substring(0, sql.Length - 5) + ")";
                return sql;
            }
        }

        /// <summary>
        /// Devuelve las sentencias para representar un registro de tabla en una balanza tradicional
        /// </summary>
        /// <param name="drDatos">Los datos del registro</param>
        /// <returns>Las sentencias</returns>
        private List<String> CrearRegistroTradicional(IDbConnection con, string sNombreTabla, string sNombreTablaChange, DataRow drDatos, LogApp log, List<string> lstAlergenos)
        {           
            // Collects the record strings for one row bound to a traditional scale; the list stays
            // empty for tables not handled below or rows filtered out by their checks.
            List<String> lstSql = new List<string>();
            try
            {
                string sGrupo = string.Empty;
                bool bEditarTextosMercancias = false;

                // Text records are built in edit mode only for additions (OperacionReal "A").
                if (Convert.ToString(drDatos["OperacionReal"]) == "A")
                {
                    bEditarTextosMercancias = true;
                }
                string sDireccionLogica = Convert.ToString(drDatos["col_DireccionLogica"]);
                // A DataRow indexer returns DBNull rather than null, so this test in effect only
                // checks that the column exists; a DBNull value fails to parse and looks up
                // configuration 0.
                if (drDatos.Table.Columns.Contains("IdConfiguracion") && drDatos["IdConfiguracion"] != null)
                {
                    int iConfiguracion;
                    int.TryParse(Convert.ToString(drDatos["IdConfiguracion"]), out iConfiguracion);
                    // The instance cache is consulted first; ObtenerGrupo queries
                    // dat_configuracion and falls back to "50" when no group is stored.
                    if (this.oGruposPorConfiguracion[iConfiguracion] != null)
                    {
                        sGrupo = Convert.ToString(this.oGruposPorConfiguracion[iConfiguracion]);
                    }
                    else
                    {
                        sGrupo = ObtenerGrupo(iConfiguracion, con);
                    }
                }
                else
                {
                    // Without an IdConfiguracion column the group comes from the row's col_Grupo,
                    // again defaulting to "50".
                    sGrupo = Convert.ToString(drDatos["col_Grupo"]);
                    if (string.IsNullOrEmpty(sGrupo))
                    {
                        sGrupo = "50";
                    }
                }

                // These defaults (-1 ids, alphanumeric display) are kept when the scale is found
                // neither in the cache nor in dat_balanza.
                int iIdEmpresa = -1;
                int iIdTienda = -1;
                int iIdBalanzaMaestra = -1;
                ComunicacionesL.Balanza.TIPO_DISPLAY tipoDisplay = ComunicacionesL.Balanza.TIPO_DISPLAY.ALFANUMERICA;

                ComunicacionesL.Balanza balanza = new ComunicacionesL.Balanza();
                DataRow[] arBalanza = null;

                // IdBalanzas caches scale ids per logical address and destination IP for the
                // current GeneraTransacciones call; quotes are doubled because both values go into
                // a DataTable.Select filter.
                if (IdBalanzas != null && IdBalanzas.Rows.Count > 0)
                {
                    arBalanza = IdBalanzas.Select("Direccion='" + sDireccionLogica.Replace("'", "''") + "' and IP='" + Convert.ToString(drDatos["col_dir_IPDestino"]).Replace("'", "''") + "'");
                }
                if (arBalanza != null && arBalanza.Length > 0)
                {
                    int.TryParse(Convert.ToString(arBalanza[0]["IdEmpresa"]), out iIdEmpresa);
                    int.TryParse(Convert.ToString(arBalanza[0]["IdTienda"]), out iIdTienda);
                    int.TryParse(Convert.ToString(arBalanza[0]["IdBalanza"]), out iIdBalanzaMaestra);
                    // The cached TipoDisplay integer is cast back to the display enum.
                    tipoDisplay = (ComunicacionesL.Balanza.TIPO_DISPLAY)Convert.ToInt32(Convert.ToString(arBalanza[0]["TipoDisplay"]));
                }
                else
                {
                    // On a miss the database is queried and the result is cached even when no
                    // scale was found, so later rows for the same address and IP reuse the -1
                    // defaults without querying again.
                    ObtenerIdsDeBalanza(sDireccionLogica, Convert.ToString(drDatos["col_dir_IPDestino"]), ref iIdEmpresa, ref iIdTienda, ref iIdBalanzaMaestra, ref tipoDisplay, con);
                    DataRow drBalanza = IdBalanzas.NewRow();
                    drBalanza["Direccion"] = sDireccionLogica;
                    drBalanza["IP"] = Convert.ToString(drDatos["col_dir_IPDestino"]);
                    drBalanza["IdEmpresa"] = iIdEmpresa;
                    drBalanza["IdTienda"] = iIdTienda;
                    drBalanza["IdBalanza"] = iIdBalanzaMaestra;
                    drBalanza["TipoDisplay"] = tipoDisplay;
                    IdBalanzas.Rows.Add(drBalanza);
                }


                balanza.IdEmpresa = iIdEmpresa;
                balanza.IdTienda = iIdTienda;
                balanza.IdBalanzaMaestra = iIdBalanzaMaestra;

                // The row's BalanzaTradicional value selects the scale type, which decides which
                // Registros generators apply below.
                ComunicacionesL.Balanza.TIPO_BALANZA tipoBalanza = ComunicacionesL.FuncionesComunes.ObtenerTipoBalanza(Convert.ToInt32(drDatos["BalanzaTradicional"]));
                balanza.TipoBalanza = tipoBalanza;
                balanza.TipoDisplay = tipoDisplay;
                switch (sNombreTabla)
                {
                    // With an IdLogo column, SERIE_L scales get Z9 and SERIE_H or D900 get ZS,
                    // other types get nothing; without that column every type gets Z1.
                    case "dat_seccion":                        
                        if(drDatos.Table.Columns.Contains("IdLogo"))
                        {
                            if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L)
                            {
                                lstSql.Add(Registros.GenerarZ9(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, con, log));
                            }
                            else if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H || tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.D900)
                            {
                                lstSql.Add(Registros.GenerarZS(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, con, log));
                            }

                        }
                        else
                        {
                            lstSql.Add(Registros.GenerarZ1(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, con, log));
                        }
                        break;
                    // Deleted departments produce no record.
                    case "dat_departamento":
                        if (Convert.ToString(drDatos["OperacionReal"]) != "B")
                        {
                            lstSql.Add(Registros.GenerarZ2(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, con, log));
                        }
                        break;
                    // Rows with IdArticulo above 0 are handled by tariff type: offer tariffs ("O")
                    // go to the OT or OL generators, and other tariffs rebuild the article records
                    // when the tariff applies to the scale's store.
                    case "dat_tarifa":
                        if (Convert.ToInt32(drDatos["IdArticulo"]) > 0)
                        {
                            // Offer on a non-SERIE_L scale: a deletion produces nothing here;
                            // otherwise the article's current offer for this company and store is
                            // sent as OT, only to SERIE_H and D900 scales and only when such an
                            // offer exists.
                            if ("O".Equals(drDatos["TipoTarifa"]) && tipoBalanza != ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L)
                            {
                                if (LETRA_BAJA.Equals(drDatos["Operacion"]))
                                {
                                    break;
                                }
                                else
                                {
                                    DataRow offerFila = ObtenerOfertaArticulo(con, Convert.ToInt32(drDatos["IdArticulo"]), balanza.IdEmpresa, balanza.IdTienda);
                                    if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H || tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.D900)
                                    {
                                        if (offerFila != null)
                                        {
                                            lstSql.Add(Registros.GenerarOT(tipoBalanza, sDireccionLogica, sGrupo, offerFila, con, log));
                                        }
                                    }
                                }
                            }
                            else if ("O".Equals(drDatos["TipoTarifa"]) && tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L)
                            {
                                // Offer on a SERIE_L scale: a deletion sends an empty OL, anything
                                // else sends OL with the current offer when there is one.
                                if (LETRA_BAJA.Equals(drDatos["Operacion"]))
                                {
                                    lstSql.Add(Registros.GenerarOLVacio(tipoBalanza, sDireccionLogica, sGrupo, drDatos, con, log));
                                }
                                else
                                {
                                    DataRow offerFila = ObtenerOfertaArticulo(con, Convert.ToInt32(drDatos["IdArticulo"]), balanza.IdEmpresa, balanza.IdTienda);
                                    if (offerFila != null)
                                    {
                                        lstSql.Add(Registros.GenerarOL(tipoBalanza, sDireccionLogica, sGrupo, drDatos, offerFila, con, log));
                                    }
                                }
                            }
                            else
                            {
                                if (PerteneceTarifaATienda(con, drDatos, false))
                                {
                                    // The article is read from dat_articulo for the configured
                                    // company, leaving out rows flagged as modified deletions;
                                    // with no such row nothing is sent.
                                    DataSet dsArticulo = new DataSet();
                                    StringBuilder sbQuery = new StringBuilder();
                                    sbQuery.Append("SELECT dat_articulo.*, Operacion as OperacionReal ");
                                    sbQuery.Append("FROM dat_articulo WHERE IdEmpresa=" + ConfiguracionApp.ID_EMPRESA);
                                    sbQuery.Append(" AND IdArticulo=" + Convert.ToString(drDatos["IdArticulo"]));
                                    sbQuery.Append(" AND (Modificado = 0 OR (Modificado = 1 and Operacion <> 'B'))");
                                    dsArticulo = AccesoDatosGenerico.EjecutaQuery(con, sbQuery.ToString());
                                    // For a deleted tariff row, drDatos is replaced by the tariff
                                    // the scale's store currently uses for the article, which is
                                    // null when there is none; the generators below receive that
                                    // row.
                                    if(Convert.ToString(drDatos["OperacionReal"]) == "B") 
                                    {
                                        drDatos = ObtenerTarifaArticulo(con, Convert.ToInt32(drDatos["IdArticulo"]), balanza.IdTienda);
                                    }
                                    if (dsArticulo.Tables[0].Rows.Count > 0)
                                    {
                                        DataRow dArticulo = dsArticulo.Tables[0].Rows[0];
                                        if (DatosComunes.PC_CHINO)
                                        {
                                            lstSql.Add(Registros.GenerarL2_C(balanza, sDireccionLogica, sGrupo, dArticulo, drDatos, con, log));
                                        }
                                        else
                                        {
                                            // ObtenerLongitudNombre returns the negation of the
                                            // store's NombreArticuloLargo, so L2 is used for
                                            // SERIE_L scales or when NombreArticuloLargo is true,
                                            // and H2 for other types when it is false.
                                            if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L || !ObtenerLongitudNombre(balanza.IdTienda, balanza.IdEmpresa, con))
                                            {
                                                lstSql.Add(Registros.GenerarL2(balanza, sDireccionLogica, sGrupo, dArticulo, drDatos, null, con, log));
                                            }
                                            else
                                            {
                                                lstSql.Add(Registros.GenerarH2(balanza, sDireccionLogica, sGrupo, dArticulo, drDatos, null, con, log));
                                            }
                                        }
                                        // The price record follows: L3 for SERIE_L, H3 for SERIE_H
                                        // and D900, nothing for other types.
                                        if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L)
                                        {
                                            lstSql.Add(Registros.GenerarL3(tipoBalanza, sDireccionLogica, sGrupo, dArticulo, drDatos, con, log));
                                        }
                                        else if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H || tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.D900)
                                        {
                                            lstSql.Add(Registros.GenerarH3(tipoBalanza, sDireccionLogica, sGrupo, dArticulo, drDatos, null, con, log));
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Rows with IdArticulo 0 or below are handled only for offer tariffs;
                            // a deletion on a non-SERIE_L scale sends an empty OT and leaves the
                            // switch.
                            if ("O".Equals(drDatos["TipoTarifa"]) && tipoBalanza != ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L)
                            {
                                if (LETRA_BAJA.Equals(drDatos["Operacion"]))
                                {
                                    lstSql.Add(Registros.GenerarOTVacio(tipoBalanza, sDireccionLogica, sGrupo, drDatos, con, log));
                                    break;
                                }
                                else
                                {
                                    DataRow offerFila = ObtenerOfertaArticulo(con, Convert.ToInt32(drDatos["IdArticulo"]), balanza.IdEmpresa, balanza.IdTienda);
                                    if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H || tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.D900)
                                    {
                                        if (offerFila != null)
                                        {
                                            lstSql.Add(Registros.GenerarOT(tipoBalanza, sDireccionLogica, sGrupo, offerFila, con, log));
                                        }
                                    }
                                }
                            }
                            else if ("O".Equals(drDatos["TipoTarifa"]) && tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L)
                            {
                                if (LETRA_BAJA.Equals(drDatos["Operacion"]))
                                {
                                    lstSql.Add(Registros.GenerarOLVacio(tipoBalanza, sDireccionLogica, sGrupo, drDatos, con, log));
                                }
                                else
                                {
                                    DataRow offerFila = ObtenerOfertaArticulo(con, Convert.ToInt32(drDatos["IdArticulo"]), balanza.IdEmpresa, balanza.IdTienda);
                                    if (offerFila != null)
                                    {
                                        lstSql.Add(Registros.GenerarOL(tipoBalanza, sDireccionLogica, sGrupo, drDatos, offerFila, con, log));
                                    }
                                }
                            }
                        }
                        break;
                    case "dat_cod_barras":
                        // Barcodes are sent only when the row is not deleted and IdCodBarras lies
                        // within the range LimitacionesDatos gives for this scale type.
                        if (Convert.ToString(drDatos["OperacionReal"]) != "B" &&
                            Convert.ToInt32(drDatos["IdCodBarras"]) >= LimitacionesDatos.Obtener(tipoBalanza, con, log).CodigosBarra.Primero &&
                            Convert.ToInt32(drDatos["IdCodBarras"]) <= LimitacionesDatos.Obtener(tipoBalanza, con, log).CodigosBarra.Ultimo)
                        {
                            lstSql.Add(Registros.GenerarZ3(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, con, log));
                        }
                        break;
                    case "dat_iva":
                        // VAT rates likewise need a non-deleted row and an IdIVA within the range
                        // for the scale type.
                        if (Convert.ToString(drDatos["OperacionReal"]) != "B" &&
                            Convert.ToInt32(drDatos["IdIVA"]) >= LimitacionesDatos.Obtener(tipoBalanza, con, log).IVAS.Primero &&
                            Convert.ToInt32(drDatos["IdIVA"]) <= LimitacionesDatos.Obtener(tipoBalanza, con, log).IVAS.Ultimo)
                        {
                            lstSql.Add(Registros.GenerarZ6(Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, log));
                        }
                        break;
                    case "dat_articulo":
                        if (Convert.ToInt32(drDatos["IdArticulo"]) > 0)
                        {
                            // Offer and store tariff are looked up once and passed to the
                            // generators below; either can be null.
                            DataRow offerFila = ObtenerOfertaArticulo(con, Convert.ToInt32(drDatos["IdArticulo"]), balanza.IdEmpresa, balanza.IdTienda);
                            DataRow drTarifa = ObtenerTarifaArticulo(con, Convert.ToInt32(drDatos["IdArticulo"]), balanza.IdTienda);
                            // The article record (L2_C, L2 or H2, chosen as for tariffs) is sent
                            // for deletions, additions, rows whose Modificado is "1" or "true",
                            // and whenever the row came through a change table other than the
                            // article table itself.
                            if (Convert.ToString(drDatos["OperacionReal"]) == "B" || Convert.ToString(drDatos["Modificado"]) == "1" || Convert.ToString(drDatos["Modificado"]).ToLower() == "true" || Convert.ToString(drDatos["OperacionReal"]) == "A" || sNombreTabla != sNombreTablaChange)
                            {
                                if (DatosComunes.PC_CHINO)
                                {
                                    lstSql.Add(Registros.GenerarL2_C(balanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, drTarifa, con, log));
                                }
                                else
                                {
                                    if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L || !ObtenerLongitudNombre(balanza.IdTienda, balanza.IdEmpresa, con))
                                    {
                                        lstSql.Add(Registros.GenerarL2(balanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, drTarifa, offerFila, con, log));
                                    }
                                    else
                                    {
                                        lstSql.Add(Registros.GenerarH2(balanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, drTarifa, offerFila, con, log));
                                    }                                    
                                }
                            }
                            if (Convert.ToString(drDatos["OperacionReal"]) != "B")
                            {
                                // bEnviarDatosArticulo turns false only when H3 is sent, which
                                // suppresses the AS record further down.
                                bool bEnviarDatosArticulo = true;
                                List<string> lstSqlTextos = new List<string>();
                                if (Convert.ToString(drDatos["Modificado"]) == "1" || Convert.ToString(drDatos["Modificado"]).ToLower() == "true" || Convert.ToString(drDatos["OperacionReal"]) == "A" || sNombreTabla != sNombreTablaChange)
                                {
                                    if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L || tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.LP)
                                    {
                                        lstSql.Add(Registros.GenerarL3(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, drTarifa, con, log));
                                    }
                                    else if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H || tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.D900)
                                    {
                                        bEnviarDatosArticulo = false;
                                        lstSql.Add(Registros.GenerarH3(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, drTarifa, offerFila, con, log));
                                    }
                                }
                                // Text records (L4 for SERIE_L and LP, H4 for SERIE_H and D900) go
                                // out when ModificadoTextos is set or the article is new.
                                if (Convert.ToString(drDatos["ModificadoTextos"]) == "1" || Convert.ToString(drDatos["ModificadoTextos"]).ToLower() == "true" || Convert.ToString(drDatos["OperacionReal"]) == "A")
                                {
                                    if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L || tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.LP)
                                    {
                                        lstSqlTextos = Registros.GenerarL4(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, bEditarTextosMercancias, con, log);
                                        lstSql.AddRange(lstSqlTextos);
                                    }
                                    else if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H || tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.D900)
                                    {
                                        lstSqlTextos = Registros.GenerarH4(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, bEditarTextosMercancias, con, log);
                                        lstSql.AddRange(lstSqlTextos);
                                    }
                                }
                                // X4 records, built with the allergen list read at the start of
                                // GeneraTransacciones, go out for any scale type when
                                // ModificadoTextoG is set or the article is new.
                                if (Convert.ToString(drDatos["ModificadoTextoG"]) == "1" || Convert.ToString(drDatos["ModificadoTextoG"]).ToLower() == "true" || Convert.ToString(drDatos["OperacionReal"]) == "A")
                                {
                                    lstSqlTextos = Registros.GenerarX4(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, bEditarTextosMercancias, con, log, lstAlergenos);
                                    lstSql.AddRange(lstSqlTextos);
                                }

                                // The AS record comes from the article row only when H3 was not
                                // sent and DatosComunes.Existe_dat_articulo_eanscanner returns
                                // false; rows of dat_articulo_eanscanner produce AS records
                                // through their own case below.
                                if (bEnviarDatosArticulo && !DatosComunes.Existe_dat_articulo_eanscanner(con))
                                {
                                    lstSql.Add(Registros.GenerarAS(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, bEditarTextosMercancias, con, log));
                                }
                                // LP scales also receive an MG record for each non-deleted article
                                // row that reaches this point.
                                if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.LP)
                                {
                                    lstSql.Add(Registros.GenerarMG(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, bEditarTextosMercancias, con, log));
                                }
                            }
                        }
                        break;
                    // Each row of this table produces one AS record, whatever the scale type or
                    // operation.
                    case "dat_articulo_eanscanner":
                        lstSql.Add(Registros.GenerarAS(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, bEditarTextosMercancias, con, log));
                        break;
                    case "dat_articulo_segmentos":
                        // Segment prices from dat_articulo_segmentos are sent only when
                        // TieneTarifaAsignada finds no tariff for the article in the scale's
                        // store; otherwise the dat_tarifa_segmentos case drives L5.
                        if (!TieneTarifaAsignada(con, Convert.ToString(drDatos["col_DireccionLogica"]), Convert.ToInt32(drDatos["IdArticulo"]), Convert.ToString(drDatos["col_dir_IPDestino"])))
                        {
                            int iTipoOfertaSegmentos;
                            // The article's TipoOferta selects which segment type is read; a
                            // missing article leaves it at 0.
                            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con,
                                "SELECT TipoOferta FROM dat_articulo" +
                                " WHERE IdEmpresa=" + Convert.ToInt32(drDatos["IdEmpresa"]) +
                                " AND IdArticulo=" + Convert.ToString(drDatos["IdArticulo"]))), out iTipoOfertaSegmentos);

                            // At most three segments are read, ordered by IdSegmento and excluding
                            // deletions.
                            DataTable dtSegmentos = AccesoDatosGenerico.EjecutaQuery(con,
                            "SELECT IdArticulo, Precio, Cantidad FROM dat_articulo_segmentos" +
                            " WHERE IdEmpresa=" + ConfiguracionApp.ID_EMPRESA +
                            " AND IdArticulo=" + Convert.ToString(drDatos["IdArticulo"]) +
                            " AND IdTipo=" + iTipoOfertaSegmentos +
                            " AND Operacion!='B'" +
                            " ORDER BY IdSegmento" +
                            " LIMIT 3").Tables[0];

                            int iIdArticulo;
                            int.TryParse(Convert.ToString(drDatos["IdArticulo"]), out iIdArticulo);

                            lstSql.Add(Registros.GenerarL5(Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, iIdArticulo, dtSegmentos, iTipoOfertaSegmentos, con, false, log));
                        }
                        break;
                    case "dat_tarifa_segmentos":
                        // Tariff segments are sent when PerteneceTarifaATienda says the tariff
                        // applies to the scale's store; ObtenerSegmentosTarifaArticulo reads the
                        // store tariff's segments or falls back to the article's own.
                        if (PerteneceTarifaATienda(con, drDatos, true))
                        {
                            int iTipoOfertaSegmentos;
                            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con,
                                "SELECT TipoOferta FROM dat_articulo" +
                                " WHERE IdEmpresa=" + Convert.ToInt32(drDatos["IdEmpresa"]) +
                                " AND IdArticulo=" + Convert.ToString(drDatos["IdArticulo"]))), out iTipoOfertaSegmentos);

                            DataTable dtSegmentos = ObtenerSegmentosTarifaArticulo(con, drDatos, balanza.IdTienda, iTipoOfertaSegmentos);
                            int iIdArticulo;
                            int.TryParse(Convert.ToString(drDatos["IdArticulo"]), out iIdArticulo);

                            lstSql.Add(Registros.GenerarL5(Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, iIdArticulo, dtSegmentos, iTipoOfertaSegmentos, con, false, log));
                        }
                        break;
                    case "dat_publicidad_alfanumerica":
                        // Alphanumeric publicity is sent only when ModificadoPublicidad is "1" or
                        // "true".
                        if (Convert.ToString(drDatos["ModificadoPublicidad"]) == "1" || Convert.ToString(drDatos["ModificadoPublicidad"]).ToLower() == "true")
                        {
                            lstSql.AddRange(Registros.Generar38(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, con, log));
                        }
                        break;
                    case "dat_grupo_publicidad_grafica":
                        // The break happens only when the column exists and its value is neither
                        // "1" nor "true"; when the row has no ModificadoPublicidad column the
                        // first test is false and processing goes on.
                        if (drDatos.Table.Columns.Contains("ModificadoPublicidad") && (!drDatos.Table.Columns.Contains("ModificadoPublicidad") || Convert.ToString(drDatos["ModificadoPublicidad"]) != "1") &&
                        Convert.ToString(drDatos["ModificadoPublicidad"]).ToLower() != "true")
                        {
                            break;
                        }
                        string sQuery = "SELECT dat_grupo_pantallas.IdPantalla, dat_publicidad_grafica.*, dat_publicidad_grafica.Operacion as OperacionReal FROM dat_publicidad_grafica INNER JOIN dat_grupo_pantallas " +
                        "ON dat_publicidad_grafica.IdEmpresa=dat_grupo_pantallas.IdEmpresa AND dat_publicidad_grafica.IdNumeroPantalla=dat_grupo_pantallas.IdPublicidad " +
                        "WHERE dat_grupo_pantallas.IdGrupo=" + Convert.ToString(drDatos["IdGrupo"]) + " ORDER BY dat_grupo_pantallas.IdPantalla";
                        DataTable dtPublicidad = AccesoDatosGenerico.EjecutaQuery(con, sQuery).Tables[0];
                        // When the group has at least one screen, all ten positions are sent: the
                        // stored screen, or for an empty position a row holding only IdPantalla =
                        // x and OperacionReal = "B". A group with no screens sends nothing.
                        if (dtPublicidad.Rows.Count > 0)
                        {
                            for (int x = 1; x <= 10; x++)
                            {
                                DataRow[] drPublicidadGrafica = dtPublicidad.Select("IdPantalla=" + x);
                                if (drPublicidadGrafica.Length != 0)
                                {
                                    lstSql.AddRange(Registros.GenerarLH(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drPublicidadGrafica[0], con, log));
                                }
                                else
                                {
                                    DataTable dtVacia = new DataTable();
                                    dtVacia.Columns.Add("IdPantalla");
                                    dtVacia.Columns.Add("OperacionReal");
                                    DataRow drVacio = dtVacia.NewRow();
                                    drVacio[0] = x;
                                    drVacio[1] = "B";
                                    lstSql.AddRange(Registros.GenerarLH(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drVacio, con, log));
                                }
                            }
                        }
                        break;
                    case "dat_taras":
                        // Tares are resent as a whole table: non-deleted tares in the id range for
                        // the scale type, capped at CantidadTotal rows.
                        string sTaras = "SELECT * FROM dat_taras WHERE Operacion != 'B' " +
                            " AND IdTara>=" + LimitacionesDatos.Obtener(tipoBalanza, con, log).Taras.Primero +
                            " AND IdTara<=" + LimitacionesDatos.Obtener(tipoBalanza, con, log).Taras.Ultimo +
                            " LIMIT " + LimitacionesDatos.Obtener(tipoBalanza, con, log).Taras.CantidadTotal;
                        DataTable dtTaras = AccesoDatosGenerico.EjecutaQuery(con, sTaras).Tables[0];
                        DataTable dtTemporal = dtTaras.Clone();
                        // One row per id from 1 up to Ultimo, starting at 1 whatever Primero is,
                        // with tare 0 for ids that have no stored tare.
                        for (int x = 1; x <= LimitacionesDatos.Obtener(tipoBalanza, con, log).Taras.Ultimo; x++)
                        {
                            DataRow[] drTaras = dtTaras.Select("IdTara=" + x.ToString());
                            DataRow drTemporal = dtTemporal.NewRow();
                            if (drTaras.Length == 0)
                            {
                                drTemporal["IdTara"] = x.ToString();
                                drTemporal["Tara"] = 0.ToString();
                            }
                            else
                            {
                                drTemporal["IdTara"] = drTaras[0]["IdTara"].ToString();
                                drTemporal["Tara"] = drTaras[0]["Tara"].ToString();
                            }
                            dtTemporal.Rows.Add(drTemporal);
                        }

                        DataTable dtAux = new DataTable();
                        dtAux = dtTemporal.Clone();
                        // Rows go to GenerarZ5 in groups of ten; with Ultimo 25 that makes three
                        // records of 10, 10 and 5 rows.
                        foreach (DataRow dr in dtTemporal.Rows)
                        {
                            dtAux.ImportRow(dr);
                            if (dtAux.Rows.Count >= 10)
                            {
                                lstSql.Add(Registros.GenerarZ5(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, dtAux, log));
                                dtAux.Clear();
                            }
                        }
                        if (dtAux.Rows.Count > 0)
                        {
                            lstSql.Add(Registros.GenerarZ5(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, dtAux, log));
                        }
                        break;
                    case "dat_divisas":
                        // A changed, non-deleted currency in range triggers a resend of every
                        // non-deleted currency in the range, ordered by IdDivisa and capped at
                        // CantidadTotal; nothing is sent when PC_CHINO is set.
                        if (Convert.ToString(drDatos["OperacionReal"]) != "B" && !DatosComunes.PC_CHINO &&
                            Convert.ToInt32(drDatos["IdDivisa"]) >= LimitacionesDatos.Obtener(tipoBalanza, con, log).Divisas.Primero &&
                            Convert.ToInt32(drDatos["IdDivisa"]) <= LimitacionesDatos.Obtener(tipoBalanza, con, log).Divisas.Ultimo)
                        {
                            string sDivisas = "SELECT * FROM dat_divisas WHERE Operacion!='B' " +
                            " AND IdDivisa>=" + LimitacionesDatos.Obtener(tipoBalanza, con, log).Divisas.Primero +
                            " AND IdDivisa<=" + LimitacionesDatos.Obtener(tipoBalanza, con, log).Divisas.Ultimo +
                            " ORDER BY IdDivisa" +
                            " LIMIT " + LimitacionesDatos.Obtener(tipoBalanza, con, log).Divisas.CantidadTotal;
                            DataTable dtDivisas = AccesoDatosGenerico.EjecutaQuery(con, sDivisas).Tables[0];
                            lstSql.AddRange(Registros.GenerarLP(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, dtDivisas, con, log));
                        }
                        break;
                    case "dat_logos":
                        if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L || tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.LP)
                        {
                            // Start logos (TipoLogo 2) on SERIE_L or LP send L0 and, unless
                            // deleted, the LD records.
                            if (Convert.ToInt32(drDatos["TipoLogo"]) == 2) // logo de inicio
                            {
                                lstSql.Add(Registros.GenerarL0(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, false, log));
                                if (Convert.ToString(drDatos["OperacionReal"]) != "B")
                                {
                                    lstSql.AddRange(Registros.GenerarLD(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, log));
                                }
                            }
                            else
                            {
                                // Any other logo type on SERIE_L resends the display logos from
                                // dat_logos_display_l_t_b, D1 then D0, when at least one exists;
                                // on LP it sends nothing.
                                if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L)
                                {
                                    string sLogos = "SELECT * FROM dat_logos_display_l_t_b WHERE Operacion!='B' ORDER BY NumRegistro";
                                    DataTable dtLogos = AccesoDatosGenerico.EjecutaQuery(con, sLogos).Tables[0];
                                    
                                    if (dtLogos.Rows.Count > 0)
                                    {
                                        lstSql.AddRange(Registros.GenerarD1(Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, log));
                                        lstSql.AddRange(Registros.GenerarD0(Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, dtLogos, log));
                                    }
                                }
                            }
                        }
                        else if ((tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H || tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.D900) &&
                            !(tipoDisplay == ComunicacionesL.Balanza.TIPO_DISPLAY.ALFANUMERICA && Convert.ToInt32(drDatos["TipoLogo"]) == 3))
                        {
                            // SERIE_H and D900 regenerate their logos through GL, except for
                            // TipoLogo 3 on an alphanumeric display.
                            lstSql.AddRange(Registros.GenerarGL(tipoBalanza, tipoDisplay, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, con, log));
                        }
                        break;
                    case "dat_clase":
                        // Classes are sent only when IdClase lies within the traceability class
                        // range for the scale type.
                        if(Convert.ToInt32(drDatos["IdClase"]) >= LimitacionesDatos.Obtener(tipoBalanza, con, log).Trazabilidad.ClasePrimera &&
                            Convert.ToInt32(drDatos["IdClase"]) <= LimitacionesDatos.Obtener(tipoBalanza, con, log).Trazabilidad.ClaseUltima)
                        {
                            if (tipoBalanza != ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L)
                            {
                                lstSql.AddRange(Registros.Generar4V(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, con, Convert.ToInt32(drDatos["IdClase"]), log));
                            }
                            if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L || tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.LP)
                            {
                                // The user variable @i lives in the connection session, so
                                // resetting it here numbers the next query's rows 1, 2, 3, ... as
                                // IdIndice; both queries have to run on the same connection.
                                AccesoDatosGenerico.EjecutaQuery(con, "SELECT @i:=0;"); // Para crear columna IdIndice
                                string sqlParamClase = "SELECT @i:=@i+1 AS IdIndice, IdClase, IdParametro, Parametro FROM dat_param_clase where operacion!='B' ORDER BY idempresa, idclase, idparametro";
                                DataTable dtParametrosClase = AccesoDatosGenerico.EjecutaQuery(con, sqlParamClase).Tables[0];
                                if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L)
                                {
                                    lstSql.AddRange(Registros.GenerarLM(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, dtParametrosClase, con, log));
                                }

                                sqlParamClase = "select dat_detalle_elem_asociado.IdElemAsociado, dat_detalle_elem_asociado.IdClase, dat_detalle_elem_asociado.IdParametro from dat_elem_asociado inner join dat_detalle_elem_asociado on dat_elem_asociado.IdEmpresa=dat_detalle_elem_asociado.IdEmpresa and dat_elem_asociado.IdElemAsociado=dat_detalle_elem_asociado.IdElemAsociado " +
                                    "where dat_elem_asociado.Modificado!=1 " +
                                    " AND dat_elem_asociado.Operacion!='B' AND dat_detalle_elem_asociado.Operacion!='B'";
                                DataTable dtElemClase = AccesoDatosGenerico.EjecutaQuery(con, sqlParamClase).Tables[0];
                                // Element rows are grouped by IdElemAsociado: an LK record is
                                // emitted whenever the id differs from the previous row's, and
                                // Select hands that id's rows from the whole table to the
                                // generator.
                                int iElem = -1;
                                foreach (DataRow r in dtElemClase.Rows)
                                {
                                    if (Convert.ToString(iElem) != Convert.ToString(r["IdElemAsociado"]))
                                    {
                                        int.TryParse(Convert.ToString(r["IdElemAsociado"]), out iElem);
                                        lstSql.AddRange(Registros.GenerarLK(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, con, iElem, dtElemClase.Select("IdElemAsociado=" + iElem), dtParametrosClase, log));
                                    }
                                }
                            }
                        }
                        break;
                    case "dat_elem_asociado":
                        // Associated elements are sent only within the animals range; B0 goes out
                        // for deletions too.
                        if (Convert.ToInt32(drDatos["IdElemAsociado"]) >= LimitacionesDatos.Obtener(tipoBalanza, con, log).Trazabilidad.AnimalesPrimero &&
                            Convert.ToInt32(drDatos["IdElemAsociado"]) <= LimitacionesDatos.Obtener(tipoBalanza, con, log).Trazabilidad.AnimalesUltimo)
                        {
                            lstSql.Add(Registros.GenerarB0(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, con, log));
                            if (Convert.ToString(drDatos["OperacionReal"]) != "B")
                            {
                                if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.LP)
                                {
                                    lstSql.Add(Registros.GenerarB4(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, con, log));
                                }

                                AccesoDatosGenerico.EjecutaQuery(con, "SELECT @i:=0;"); // Para crear columna IdIndice
                                // Each answer is the stored Valor or, when IdDatAdicional is set,
                                // the matching ValorDatAdicional from dat_datadicional; at most
                                // CantidadRespuestasAnimal answers are read.
                                string sqlRespuestas = "SELECT dat_detalle_elem_asociado.IdClase, dat_detalle_elem_asociado.IdParametro, " +
                                    "IF(dat_detalle_elem_asociado.IdDatAdicional='', dat_detalle_elem_asociado.Valor, (select valordatadicional from dat_datadicional " +
                                    "where iddatadicional=dat_detalle_elem_asociado.IdDatAdicional AND ClaveDatAdicional=dat_detalle_elem_asociado.Valor)) as Respuesta " +
                                    "FROM dat_detalle_elem_asociado WHERE dat_detalle_elem_asociado.IdElemAsociado=" + Convert.ToInt32(drDatos["IdElemAsociado"]) +
                                    " AND dat_detalle_elem_asociado.Operacion!='B' LIMIT " +
                                    LimitacionesDatos.Obtener(tipoBalanza, con, log).Trazabilidad.CantidadRespuestasAnimal;
                                DataTable dtRespuestas = AccesoDatosGenerico.EjecutaQuery(con, sqlRespuestas).Tables[0];
                                if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L ||
                                    tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.LP)
                                {
                                    // SERIE_L and LP take up to ten answers in LI and the rest in
                                    // LJ: 14 answers give an LI with rows 0 to 9 and an LJ with
                                    // rows 10 to 13.
                                    if (dtRespuestas.Rows.Count <= 10)
                                    {
                                        lstSql.AddRange(Registros.GenerarLI(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, con, Convert.ToInt32(drDatos["IdElemAsociado"]), dtRespuestas.Select(), log));
                                    }
                                    else
                                    {
                                        DataRow[] dtTemp = new DataRow[10];
                                        for (int i = 0; i < 10; i++)
                                        {
                                            dtTemp[i] = dtRespuestas.Rows[i];                                           
                                        }
                                        
                                        lstSql.AddRange(Registros.GenerarLI(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, con, Convert.ToInt32(drDatos["IdElemAsociado"]), dtTemp, log));

                                        dtTemp = new DataRow[dtRespuestas.Rows.Count - 10];
                                        for (int i = 0; i < dtRespuestas.Rows.Count - 10; i++)
                                        {
                                            dtTemp[i] = dtRespuestas.Rows[i + 10];
                                        }
                                        
                                        lstSql.AddRange(Registros.GenerarLJ(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, con, Convert.ToInt32(drDatos["IdElemAsociado"]), dtTemp, log));                                                  
                                    }

                                    if (dtRespuestas.Rows.Count > 0)
                                    {
                                        // Class parameters are numbered through @i again so that
                                        // GenerarLK receives IdIndice values starting at 1.
                                        AccesoDatosGenerico.EjecutaQuery(con, "SELECT @i:=0;"); // Para crear columna IdIndice
                                        string sqlParamClaseTemp = "SELECT @i:=@i+1 AS IdIndice, IdClase, IdParametro FROM dat_param_clase where operacion!='B' ORDER BY idempresa, idclase, idparametro";
                                        DataTable dtParametrosClaseTemp = AccesoDatosGenerico.EjecutaQuery(con, sqlParamClaseTemp).Tables[0];
                                        lstSql.AddRange(Registros.GenerarLK(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, con, Convert.ToInt32(drDatos["IdElemAsociado"]), dtRespuestas.Select(), dtParametrosClaseTemp, log));
                                    }
                                }
                                else
                                {
                                    // Other scale types receive all answers in a single LJ call.
                                    lstSql.AddRange(Registros.GenerarLJ(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, con, Convert.ToInt32(drDatos["IdElemAsociado"]), dtRespuestas.Select(), log));
                                }
                            }
                        }
                        break;
                    case "dat_puntos_fidelidad":
                        if (tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H || tipoBalanza == ComunicacionesL.Balanza.TIPO_BALANZA.D900)
                        {
                            lstSql.Add(Registros.GenerarZP(tipoBalanza, Convert.ToString(drDatos["col_DireccionLogica"]), sGrupo, drDatos, con, log));
                        }
                        break;
                    // Tables not listed produce no records.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown, so GeneraTransacciones stops processing
                // the table.
                log.GuardaLog("Function: CrearRegistroTradicional --> " + ex.Message, ex.StackTrace);
                throw;
            }
            return lstSql;
        }

        /// <summary>
        /// Ejecuta la sentencia insert para los registros de la tabla
        /// </summary>
        /// <param name="ds">El DataSet conteniendo los datos y todos los campos de la tabla</param>
        /// <param name="sModificado">Modificado</param>
        /// <param name="log">Log</param>
        /// <param name="oConexion">La conexion a la base de datos</param>
        private void CrearInsert(DataSet ds, string sModificado, LogApp log, ref IDbConnection oConexion)
        {
            // Copies the rows of ds.Tables[0] into the destination as multi-row upserts built from
            // ds.Tables[1]. A batch is sent before row 500, 1000, ... is added, so 1200 rows go
            // out as 499, 500 and 201. Values are formatted as in CrearSql, except that Modificado
            // and Operacion keep their stored values and blobs are bound as parameters.
            bool bFirst = true; // para hacer el insert
            bool bPrimeraVez = true;// para la primera fila de cada insert
            StringBuilder sbInsert = new StringBuilder();
            string sSql = string.Empty;
            string sSqlValues = string.Empty;
            string sFinalOnDuplicateKey = string.Empty;

            // Montamos el insert
            sSql = "INSERT INTO " + ds.Tables[0].TableName + " (";
            // sSql holds the same header text, so each batch after a flush restarts with "INSERT
            // INTO t (cols) VALUES ".
            sbInsert.Append("INSERT INTO " + ds.Tables[0].TableName + " (");
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                if (!bFirst)
                {
                    sSql += ", ";
                    sbInsert.Append(", ");
                }
                else
                {
                    bFirst = false;
                }
                sSql += dr["COLUMN_NAME"].ToString();
                sbInsert.Append(dr["COLUMN_NAME"].ToString());
            }
            sSql += ") VALUES ";
            sbInsert.Append(") VALUES ");

            // Montamos on duplicate key update
            sFinalOnDuplicateKey = " ON DUPLICATE KEY UPDATE ";
            // The update clause is built once, excludes key columns and is appended to each batch.
            bFirst = true;
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                // Si es PK, no se actualiza en el On duplicate key update
                if (Convert.ToString(dr["COLUMN_KEY"]) != "PRI")
                {
                    if (!bFirst)
                    {
                        sFinalOnDuplicateKey += ", ";
                    }
                    else
                    {
                        bFirst = false;
                    }
                    sFinalOnDuplicateKey = sFinalOnDuplicateKey + dr["COLUMN_NAME"].ToString() + "=VALUES(" + dr["COLUMN_NAME"].ToString() + ")";
                }
            }

            Hashtable htParametros = new Hashtable();
            int i = 1;
            // Recorremos el dataset para recoger los datos
            foreach (DataRow drDatos in ds.Tables[0].Rows)
            {
                // The check runs before row i is appended, so the flushed batch holds the rows up
                // to i - 1.
                if (i % 500 == 0)
                {
                    sbInsert.Append(sFinalOnDuplicateKey + ";");

                    if (htParametros.Count > 0)
                    {
                        // A batch containing blob placeholders is sent as a command with one
                        // LongBlob parameter per placeholder; the table is then cleared so the
                        // next batch starts with none.
                        IDbCommand commandLote = AccesoDatosGenerico.CreateCommand(oConexion, sbInsert.ToString());
                        foreach (DictionaryEntry entry in htParametros)
                        {
                            MySqlParameter paramLote = new MySqlParameter(Convert.ToString(entry.Key), MySqlDbType.LongBlob);
                            paramLote.Value = Convert.FromBase64String(Convert.ToString(entry.Value));
                            commandLote.Parameters.Add(paramLote);
                        }
                        commandLote.ExecuteNonQuery();
                        htParametros.Clear();
                    }
                    else
                    {
                        AccesoDatosGenerico.EjecutaNonQuery(oConexion, sbInsert.ToString());
                    }

                    sbInsert = new StringBuilder();
                    sbInsert.Append(sSql);
                    bPrimeraVez = true;
                }
                // bPrimeraVez decides whether the tuple needs a ", " before it; it is set again
                // after each flush.
                if (bPrimeraVez)
                {
                    sbInsert.Append("(");
                    bPrimeraVez = false;
                }
                else
                {
                    sbInsert.Append(", (");
                }

                bFirst = true;
                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    if (!bFirst)
                    {
                        sbInsert.Append(", ");
                    }
                    else
                    {
                        bFirst = false;
                    }

                    // Empty and DBNull values become null, so a null blob creates no parameter.
                    if (drDatos[dr["COLUMN_NAME"].ToString()].ToString() == string.Empty)
                    {
                        sbInsert.Append("null");
                    }
                    else if (dr["DATA_TYPE"].ToString() == "char" ||
                        dr["DATA_TYPE"].ToString() == "varchar" ||
                        dr["DATA_TYPE"].ToString() == "tinytext" ||
                        dr["DATA_TYPE"].ToString() == "text" ||
                        dr["DATA_TYPE"].ToString() == "mediumtext" ||
                        dr["DATA_TYPE"].ToString() == "longtext")
                    {
                        sbInsert.Append("'" + drDatos[dr["COLUMN_NAME"].ToString()].ToString().Replace("\\", "\\\\").Replace("'", "''") + "'");
                    }
                    else if (dr["DATA_TYPE"].ToString() == "datetime" ||
                        dr["DATA_TYPE"].ToString() == "timestamp" ||
                        dr["DATA_TYPE"].ToString() == "date" ||
                        dr["DATA_TYPE"].ToString() == "time")
                    {
                        DateTime fecha = Convert.ToDateTime(drDatos[dr["COLUMN_NAME"].ToString()].ToString());
                        sbInsert.Append("'" + fecha.ToString("yyyy/MM/dd HH:mm:ss") + "'");
                    }
                    else if (dr["DATA_TYPE"].ToString() == "longblob" ||
                        dr["DATA_TYPE"].ToString() == "tinyblob" ||
                        dr["DATA_TYPE"].ToString() == "blob" ||
                        dr["DATA_TYPE"].ToString() == "mediumblob")
                    {
                        string sValor = Convert.ToBase64String((byte[])drDatos[dr["COLUMN_NAME"].ToString()]);
                        // Blob placeholders carry the row number, such as ?Imagen3 for the third
                        // row, so names stay unique within a batch; the Base64 round trip through
                        // htParametros gives back the original bytes.
                        sbInsert.Append("?" + Convert.ToString(dr["COLUMN_NAME"]) + i);
                        htParametros.Add(Convert.ToString(dr["COLUMN_NAME"]) + i, sValor);
                    }
                    else if ((ds.Tables[0].TableName == "dat_balanza" && Convert.ToString(dr["COLUMN_NAME"]) == "BalanzaTradicional") && drDatos.Table.Columns.Contains(Convert.ToString(dr["COLUMN_NAME"]) + "1"))
                    {
                        // dat_balanza rows with a BalanzaTradicional1 column send that value for
                        // BalanzaTradicional, as CrearSqlValores does.
                        sbInsert.Append(drDatos[Convert.ToString(dr["COLUMN_NAME"]) + "1"].ToString().Replace(",", "."));
                    }
                    else
                    {
                        sbInsert.Append(drDatos[dr["COLUMN_NAME"].ToString()].ToString().Replace(",", "."));
                    }

                }
                sbInsert.Append(") ");
                i++;
            }
            // The last batch holds the rows left after the final flush and is sent the same way,
            // with or without blob parameters.
            sbInsert.Append(sFinalOnDuplicateKey + ";");

            if (htParametros.Count > 0)
            {
                IDbCommand commandInsert = AccesoDatosGenerico.CreateCommand(oConexion, sbInsert.ToString());
                IEnumerator htEnum = htParametros.Keys.GetEnumerator();
                while (htEnum.MoveNext())
                {
                    string key = Convert.ToString(htEnum.Current);
                    MySqlParameter param = new MySqlParameter(key, MySqlDbType.LongBlob);
                    byte[] vBinaryValue = Convert.FromBase64String(Convert.ToString(htParametros[key]));
                    param.Value = vBinaryValue;
                    commandInsert.Parameters.Add(param);
                }
                commandInsert.ExecuteNonQuery();
            }
            else
            {
                AccesoDatosGenerico.EjecutaNonQuery(oConexion, sbInsert.ToString());
            }
        }

        /// <summary>
        /// Genera las transacciones de los datos modificados
        /// </summary>
        /// <param name="sqlCambios">Sentencia identificativa de datos modificados</param>
        /// <param name="sNombreTabla">El nombre de la tabla</param>
        /// <param name="sOrigen">La zona origen</param>
        /// <param name="sDestino">La zona destino</param>
        /// <param name="iPrioridad">Prioridad</param>
        /// <param name="con">Conexion origen</param>
        /// <param name="conTran">Conexion destino</param>
        /// <param name="sVersionDBOrigen">Versión de la bd origen</param>
        /// <param name="log"></param>
        public void GeneraTransacciones(string sqlCambios, string sNombreTabla, string sNombreTablaChange, string sNombreTablaTransacciones,
                                        string sOrigen, string sDestino, int iPrioridad, IDbConnection con, IDbConnection conTran, string sDBOrigen,
                                        string sVersionDBOrigen, LogApp log, string sSqlLock, string sSqlUnLock)
        {
            // Converts each changed row into one or more statements, wraps each as a tuple of the
            // transaction table, inserts the tuples in batches through conTran and then clears the
            // change flags in the origin through con. sNuevaSentencia carries the latest statement
            // across iterations.
            string sNuevaSentencia = string.Empty;
            long lIdTransaccion = -1;
            StringBuilder sbInserts = new StringBuilder();
            int dwInsertacciones = 0;
            // Host addresses are resolved once and reused for every row's destination comparison.
            IPAddress[] direcciones = Dns.GetHostAddresses(Dns.GetHostName());
            CadenaConexion cadena = new CadenaConexion(con.ConnectionString);
            // True while the tables count as locked by sSqlLock; it is cleared when sSqlUnLock
            // runs during a wait on 'semaforo_rgi' and set again once the tables are relocked.
            bool bEspera = true;
            // Allergens are read once per call and handed to each X4 record.
            List<string> lstAlergenos = ComunicacionesL.Registros.ObtenerListaAlergenos(con);

            // Reset on each call so scale ids cached by an earlier run are not reused; the field
            // is static, so any other instance using it at the same time sees the reset too.
            IdBalanzas = new DataTable();
            IdBalanzas.Columns.Add("Direccion", typeof(string));
            IdBalanzas.Columns.Add("IP", typeof(string));
            IdBalanzas.Columns.Add("IdEmpresa", typeof(int));
            IdBalanzas.Columns.Add("IdTienda", typeof(int));
            IdBalanzas.Columns.Add("IdBalanza", typeof(int));
            IdBalanzas.Columns.Add("TipoDisplay", typeof(int));


            // Registros state is set before any record is generated: the type table is reloaded
            // and the allergen flag cleared.
            Registros.DtTipo = DatosComunes.ObtenerTablaTipos(con);
            Registros.BAlergenosObtenidos = false;

            // Keys "<destination IP>-<logical address>" of scales that already received a
            // once-per-scale table in this call.
            List<string> lstCreados = new List<string>();

            // Ponemos los colums_names y el column_key en sqlCambios
            sqlCambios += "; SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns " +
                "WHERE TABLE_NAME = '" + sNombreTabla + "' and Table_Schema = '" + sDBOrigen + "'";

            // Recogemos los cambios
            DataSet ds = AccesoDatosGenerico.EjecutaQuery(con, sqlCambios);
            // The changes query must return the rows as its first result set; the metadata query
            // appended to it becomes ds.Tables[1], which the builders and PreparaSentencia read as
            // COLUMN_NAME, COLUMN_KEY and DATA_TYPE. Naming Tables[0] lets the builders use it as
            // the target table and compare it with sNombreTablaChange.
            ds.Tables[0].TableName = sNombreTabla;
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Under EnviaRecibe the change flags are zeroed in the in-memory rows, so the
                // generated statements carry 0; AcceptChanges only marks the rows unchanged and
                // nothing is written back.
                if (ConfiguracionApp.EnviaRecibe)
                {
                    if (sNombreTabla == "dat_articulo")
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            dr["Modificado"] = 0;
                            dr["ModificadoTextos"] = 0;
                            dr["ModificadoTextoG"] = 0;
                        }
                    }
                    else if (sNombreTabla == "dat_balanza")
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            dr["Modificado"] = 0;
                            dr["ModificadoPublicidad"] = 0;
                        }
                    }
                    else
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            dr["Modificado"] = 0;
                        }
                    }
                    ds.AcceptChanges();
                }

                // Preparamos las sentencias que despues se van a usar varias veces,
                // para no volver a llamar a prepare para cada registro y para que
                // el comportamiento del 'cache' de Connector/Net sea consistente
                string sqlUpdate;
                // The update and delete commands are prepared once with key parameters and reused
                // for each row; the cleanup below only swaps their parameter values.
                if (sNombreTabla == "dat_articulo")
                {
                    sqlUpdate = "Update " + sNombreTabla + " set Modificado = 0, ModificadoTextos=0, ModificadoTextoG=0 where ";
                }
                else if (sNombreTabla == "dat_balanza")
                {
                    sqlUpdate = "Update " + sNombreTabla + " set Modificado = 0, ModificadoPublicidad=0 where ";
                }
                else
                {
                    sqlUpdate = "Update " + sNombreTabla + " set Modificado = 0 where ";
                }
                IDbCommand updateCommand = PreparaSentencia(ref sqlUpdate, ds, con, log);
                string sqlDelete = "Delete from " + sNombreTabla + " where ";
                IDbCommand deleteCommand = PreparaSentencia(ref sqlDelete, ds, con, log);

                int contador = 1;
                int iSemaforo = 1;
                int iMostrarAviso = 0;
                foreach (DataRow MyDataRow in ds.Tables[0].Rows)
                {
                    // When a lock statement is given, each row first waits while 'semaforo_rgi' is
                    // held: is_used_lock returns the holder's connection id, or NULL when free,
                    // which parses to 0 and ends the loop. The first wait runs sSqlUnLock once,
                    // and after the wait sSqlLock runs again.
                    if (!string.IsNullOrEmpty(sSqlLock))
                    {
                        iSemaforo = 1;
                        while (iSemaforo > 0)
                        {
                            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con,
                                "select is_used_lock('semaforo_rgi')")), out iSemaforo);
                            if (iSemaforo > 0)
                            {
                                // The waiting message is logged at most once per call because
                                // iMostrarAviso is never reset.
                                if (iMostrarAviso == 0)
                                {
                                    log.GuardaLog("RGI esta importando");
                                }
                                iMostrarAviso = 1;
                                if (bEspera)
                                {
                                    AccesoDatosGenerico.EjecutaNonQuery(con, sSqlUnLock);
                                    bEspera = false;
                                    log.GuardaLog("Tablas desbloqueadas porque rgi está importando");
                                }
                                Application.DoEvents();
                                Thread.Sleep(100);
                            }
                        }

                        if (!bEspera)
                        {
                            AccesoDatosGenerico.EjecutaNonQuery(con, sSqlLock);
                            bEspera = true;
                            log.GuardaLog("Tablas bloqueadas");
                        }
                    }
                    // Every 500th row calls Application.DoEvents and sleeps 1 ms.
                    if (contador % 500 == 0)
                    {
                        Application.DoEvents();
                        Thread.Sleep(1);
                    }

                    // Comprobamos la direccion de destino
                    if (sDestino != DESTINO_NULO && DestinoDistintoAEntidad(con, MyDataRow, direcciones, cadena))
                    {
                        // Rows with a null destination, or whose destination IP, database and port
                        // match the origin connection, produce no transactions but still reach the
                        // flag cleanup below.
                        List<String> lstSqls = new List<string>();
                        int iIdFilaTradicional = 0;
                        // A positive BalanzaTradicional routes the row to traditional-scale
                        // records; 0 or non-numeric text uses the SQL builders.
                        int.TryParse(Convert.ToString(MyDataRow["BalanzaTradicional"]), out iIdFilaTradicional);
                        if (iIdFilaTradicional > 0)
                        {
                            string sTipoLogo = string.Empty;
                            if (sNombreTabla == "dat_logos")
                            {
                                sTipoLogo = Convert.ToString(MyDataRow["TipoLogo"]);
                            }
                            
							    // These tables are rebuilt whole for a scale (logos of the listed
							    // types, currencies, loyalty points, tares and graphic publicity),
							    // so their records are generated once per destination IP and
							    // logical address instead of once per changed row.
							    if ((sNombreTabla == "dat_logos" && (iIdFilaTradicional == Convert.ToInt32(ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H) ||
                            iIdFilaTradicional == Convert.ToInt32(ComunicacionesL.Balanza.TIPO_BALANZA.D900) ||
                            (iIdFilaTradicional == Convert.ToInt32(ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L) && (sTipoLogo == "1" || sTipoLogo == "3")) ||
                            (iIdFilaTradicional == Convert.ToInt32(ComunicacionesL.Balanza.TIPO_BALANZA.LP) && sTipoLogo == "2"))) ||
                            (sNombreTabla == "dat_divisas" || sNombreTabla == "dat_puntos_fidelidad" || sNombreTabla == "dat_taras" || sNombreTabla == "dat_grupo_publicidad_grafica"))
                            // Estas tablas solo se transfieren 1 vez por balanza, no 1 vez por cada articulo que haya en balanza por lo que el segmento de abajo no vale.
                            {
                                string sKeyUnique = Convert.ToString(MyDataRow["col_Dir_IPDestino"]) + "-" + Convert.ToString(MyDataRow["col_DireccionLogica"]);

                                if (!lstCreados.Contains(sKeyUnique))
                                {
                                    lstSqls = CrearRegistroTradicional(con, ds.Tables[0].TableName, sNombreTablaChange, MyDataRow, log, lstAlergenos);
                                    lstCreados.Add(sKeyUnique);
                                }
                            }
                            else
                            {
                                lstSqls = CrearRegistroTradicional(con, ds.Tables[0].TableName, sNombreTablaChange, MyDataRow, log, lstAlergenos);
                            }
                        }
                        else
                        {
                            // dat_transacciones stores bare tuples from CrearSqlValores; other
                            // transaction tables store complete upserts from CrearSql.
                            if (sNombreTablaTransacciones == TABLA_TRANSACCIONES)
                            {
                                sNuevaSentencia = CrearSqlValores(ds, MyDataRow, log);
                            }
                            else
                            {
                                CrearSql(ds, MyDataRow, ref sNuevaSentencia, log);
                            }
                            lstSqls.Add(sNuevaSentencia);
                        }

                        foreach (string sSql in lstSqls)
                        {
                            // Empty record strings are dropped without taking a transaction id.
                            if (!string.IsNullOrEmpty(sSql))
                            {
                                sNuevaSentencia = Convert.ToString(sSql);

                                // Each statement takes its own id from the in-memory counter of
                                // the transaction table.
                                lIdTransaccion = GetMaxIdTransaccion(sNombreTablaTransacciones, conTran);

                                StringBuilder sbAux = new StringBuilder();
                                // Tuple order: id, priority, table, operation, statement, 1, 0,
                                // user, origin, origin version, "destination: name", IP, port,
                                // database, user, password, timeout, BalanzaTradicional and
                                // IdDALBEBEX; it has to match the column list in InsertSql.
                                sbAux.Append("(" + Convert.ToString(lIdTransaccion) + ", " + Convert.ToString(iPrioridad) + ", ");
                                // OperacionReal is used when the changes query supplies it;
                                // otherwise the stored Operacion is used.
                                if (MyDataRow.Table.Columns.Contains("OperacionReal"))
                                {
                                    sbAux.Append("'" + ds.Tables[0].TableName + "', '" + Convert.ToString(MyDataRow["OperacionReal"]) + "', ");
                                }
                                else
                                {
                                    sbAux.Append("'" + ds.Tables[0].TableName + "', '" + Convert.ToString(MyDataRow["Operacion"]) + "', ");
                                }
                                // The statement is stored as a string literal, so its backslashes
                                // and quotes are doubled once more here.
                                sbAux.Append("'" + Convert.ToString(sSql).Replace("\\", "\\\\").Replace("'", "''") + "', 1, 0, ");
                                // sVersionDBOrigen is written without quotes, so it has to be a
                                // numeric literal for the batch to parse.
                                sbAux.Append("'" + Convert.ToString(MyDataRow["Usuario"]).Replace("\\", "\\\\").Replace("'", "''") + "', '" + sOrigen + "', " + sVersionDBOrigen + ", ");
                                sbAux.Append("'" + sDestino + ": " + Convert.ToString(MyDataRow["Destino"]).Replace("\\", "\\\\").Replace("'", "''") + "', ");
                                sbAux.Append("'" + Convert.ToString(MyDataRow["col_Dir_IPDestino"]).Replace("\\", "\\\\").Replace("'", "''") + "', ");

                                // An empty port or timeout is stored as SQL null; other values are
                                // written unquoted.
                                if (MyDataRow["col_Port"].ToString() == string.Empty)
                                {
                                    sbAux.Append("null, ");
                                }
                                else
                                {
                                    sbAux.Append(Convert.ToString(MyDataRow["col_Port"]) + ", ");
                                }

                                sbAux.Append("'" + Convert.ToString(MyDataRow["col_BaseDatos"]).Replace("\\", "\\\\").Replace("'", "''") + "', '" + Convert.ToString(MyDataRow["col_UserDB"]).Replace("\\", "\\\\").Replace("'", "''") + "', ");
                                sbAux.Append("'" + Convert.ToString(MyDataRow["col_PasswDB"]).Replace("\\", "\\\\").Replace("'", "''") + "', ");

                                if (MyDataRow["col_TimeOutConnection"].ToString() == string.Empty)
                                {
                                    sbAux.Append("null, ");
                                }
                                else
                                {
                                    sbAux.Append(Convert.ToString(MyDataRow["col_TimeOutConnection"]) + ", ");
                                }

                                sbAux.Append("'" + Convert.ToString(MyDataRow["BalanzaTradicional"]).Replace("\\", "\\\\").Replace("'", "''") + "', '" + Convert.ToString(MyDataRow["IdDALBEBEX"]).Replace("\\", "\\\\").Replace("'", "''") + "')");

                                string sTotalAux = string.Empty;
                                try
                                {
                                    // sTotalAux is a snapshot of the batch taken before this tuple
                                    // is appended.
                                    sTotalAux = sbInserts.ToString();
                                    if (string.IsNullOrEmpty(sbInserts.ToString()))
                                    {
                                        sbInserts.Append(sInsertSql);
                                    }
                                    else
                                    {
                                        sbInserts.Append(", ");
                                    }
                                    sbInserts.Append(sbAux.ToString());
                                    dwInsertacciones = dwInsertacciones + 1;
                                }
                                catch (Exception ex)
                                {
                                    // If appending fails with earlier tuples buffered, those are
                                    // executed as captured and a new batch starts with this tuple,
                                    // counted as 1; with nothing buffered the exception is
                                    // rethrown.
                                    if (!string.IsNullOrEmpty(sTotalAux))
                                    {
                                        log.GuardaLog("Error al hacer el append: " + ex.Message, ex.StackTrace);
                                        AccesoDatosGenerico.EjecutaNonQuery(conTran, "set sql_big_selects = 1");
                                        AccesoDatosGenerico.EjecutaNonQuery(conTran, sTotalAux);
                                        sbInserts = new StringBuilder();
                                        sbInserts.Append(sInsertSql);
                                        sbInserts.Append(sbAux.ToString());
                                        dwInsertacciones = 1;
                                    }
                                    else
                                    {
                                        throw ex;
                                    }
                                }
                            }
                        }
                    }

                    // Limpiamos la tabla de cambios
                    if (ds.Tables[0].TableName == sNombreTablaChange && sNombreTablaTransacciones != TABLA_TRANSACCIONES)
                    {
                        // For transaction tables other than dat_transacciones, each processed row
                        // of the change table is cleaned at once: a deletion removes the origin
                        // row, anything else resets its flags, matched on its primary key values
                        // bound as strings.
                        IDbCommand command;
                        if (MyDataRow["OperacionReal"].ToString() == "B")
                        {
                            command = deleteCommand;
                        }
                        else
                        {
                            command = updateCommand;
                        }

                        // The prepared command is shared by all rows, so the previous row's
                        // parameters are cleared first.
                        AccesoDatosGenerico.LimpiarParametros(command);
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            if (Convert.ToString(dr["COLUMN_KEY"]) == "PRI")
                            {
                                AccesoDatosGenerico.AddParametro(command, dr["COLUMN_NAME"].ToString(), MyDataRow[dr["COLUMN_NAME"].ToString()].ToString(), DbType.String);
                            }
                        }
                        AccesoDatosGenerico.EjecutaNonQuery(con, command);

                        // The log records the command text followed by each parameter name and its
                        // value.
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("----MODIFICADO=1----");
                        sb.AppendLine(command.CommandText);
                        for (int i = 0; i < command.Parameters.Count; i++)
                        {
                            sb.Append(((MySqlParameter)command.Parameters[i]).ParameterName + "=" + ((MySqlParameter)command.Parameters[i]).Value + " ");
                        }
                        log.GuardaLog(sb.ToString());
                    }

                    // The batch is flushed once 500 or more tuples are buffered; the check runs
                    // after each source row, so a row producing many records can push a batch past
                    // 500.
                    if (dwInsertacciones >= 500 && !string.IsNullOrEmpty(sbInserts.ToString()))
                    {
                        // cada 500 registros añadidos un insert en la transacciones
                        AccesoDatosGenerico.EjecutaNonQuery(conTran, "set sql_big_selects = 1");
                        AccesoDatosGenerico.EjecutaNonQuery(conTran, sbInserts.ToString());
                        sbInserts = new StringBuilder();
                        dwInsertacciones = 0;
                    }
                    contador = contador + 1;
                }
                // Tuples left after the last row are sent here, with sql_big_selects set on
                // conTran first as for the other batches.
                if (dwInsertacciones > 0 && !string.IsNullOrEmpty(sbInserts.ToString()))
                {
                    AccesoDatosGenerico.EjecutaNonQuery(conTran, "set sql_big_selects = 1");
                    AccesoDatosGenerico.EjecutaNonQuery(conTran, sbInserts.ToString());
                }

                // Limpiamos la tabla de cambios
                if (ds.Tables[0].TableName == sNombreTablaChange && sNombreTablaTransacciones == TABLA_TRANSACCIONES)
                {
                    // Limpiar cambios dependiendo de la tabla
                    string sSqlLimpiar;
                    // For dat_transacciones the cleanup runs once after all rows and covers the
                    // whole table, not only the rows read: rows flagged "B" are deleted and the
                    // change flags reset; sys_com_ordenes only has Modificado reset, with no
                    // deletions.
                    if (sNombreTabla == "dat_articulo")
                    {
                        sSqlLimpiar = "DELETE FROM " + sNombreTabla + " WHERE Operacion='B'; UPDATE " + sNombreTabla + " SET Modificado=0, ModificadoTextos=0, ModificadoTextoG=0;";
                    }
                    else if (sNombreTabla == "dat_balanza")
                    {
                        sSqlLimpiar = "DELETE FROM " + sNombreTabla + " WHERE Operacion='B'; UPDATE " + sNombreTabla + " SET Modificado=0, ModificadoPublicidad=0;";
                    }
                    else if (sNombreTabla == "sys_com_ordenes")
                    {
                        sSqlLimpiar = "UPDATE " + sNombreTabla + " SET Modificado=0;";
                    }
                    else
                    {
                        sSqlLimpiar = "DELETE FROM " + sNombreTabla + " WHERE Operacion='B'; UPDATE " + sNombreTabla + " SET Modificado=0;";
                    }
                    AccesoDatosGenerico.EjecutaNonQuery(con, sSqlLimpiar);
                    log.GuardaLog("Modificados reseteados, Tabla: " + sNombreTabla);
                }
            }
        }

        /// <summary>
        /// Retorna el siguiente id de la transaccion
        /// </summary>
        /// <param name="nombreTabla">Tabla</param>
        /// <param name="conexion">Conexión</param>
        /// <returns>Id siguiente de transacción</returns>
        public static long GetMaxIdTransaccion(string nombreTabla, IDbConnection conexion)
        {
            // long.MinValue is returned for any table other than the two transaction tables, and
            // the counters are left untouched.
            long idTransaccion = long.MinValue;

            // The first call reads max(IdTransaccion) and later calls only increment the cached
            // value: with a stored maximum of 41 the calls return 42, 43 and so on without
            // querying. An empty table gives NULL, which fails to parse, so the first id is 1.
            if (nombreTabla == TABLA_TRANSACCIONES)
            {
                object lockAux = lockIdTransaccionDatos;
                bool lockTaken = false;
                try
                {
                    // Enter sets lockTaken, so the finally block releases the lock only when it
                    // was acquired; concurrent callers wait here and so receive distinct ids.
                    Monitor.Enter(lockAux, ref lockTaken);

                    idTransaccion = 0;
                    // long.MinValue marks the counter as not yet seeded; IdTransaccionDatos can
                    // set it back to force a reread.
                    if (Convert.ToInt64(idTransaccionDatos) == long.MinValue)
                    {
                        string sSql = "select max(IdTransaccion) from " + nombreTabla;
                        long.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, sSql)), out idTransaccion);
                    }
                    else
                    {
                        idTransaccion = Convert.ToInt64(idTransaccionDatos);
                    }

                    idTransaccion++;
                    idTransaccionDatos = idTransaccion;
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(lockAux);
                    }
                }
            }
            else if (nombreTabla == TABLA_TICKETS)
            {
                object lockAux = lockIdTransaccionTickets;
                bool lockTaken = false;

                try
                {
                    Monitor.Enter(lockAux, ref lockTaken);
                    idTransaccion = 0;
                    // The ticket counter follows the same rule: reread from the table while it
                    // holds long.MinValue, otherwise continue from the cached value.
                    if (Convert.ToInt64(idTransaccionTickets) == long.MinValue)
                    {
                        string sSql = "select max(IdTransaccion) from " + nombreTabla;
                        long.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, sSql)), out idTransaccion);
                    }
                    else
                    {
                        idTransaccion = Convert.ToInt64(idTransaccionTickets);
                    }
                    idTransaccion++;
                    idTransaccionTickets = idTransaccion;
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(lockAux);
                    }
                }
            }
            return idTransaccion;
        }

        /// <summary>
        /// Traspasa los datos de las tablas
        /// </summary>
        /// <param name="sqlCambios">Sentencia identificadora de datos modificados</param>
        /// <param name="NombreTabla">El nombre de la tabla</param>
        /// <param name="sDBOrigen">Base de datos origen</param>
        /// <param name="log"></param>
        /// <param name="iTablasInicializadas"></param>
        /// <param name="oConexionDestino"></param>
        public void TraspasarDatos(string sqlCambios, string NombreTabla, string NombreTablaChange,
                                   string Origen, string Destino, int Prioridad, IDbConnection con, string sDBOrigen,
                                   string sVersionDBOrigen, string sModificado, LogApp log, ref int iTablasInicializadas, ref IDbConnection oConexionDestino)
        {
            // Copies the changed rows of one table directly into the destination described by the
            // first row's col_ fields. A connection passed in oConexionDestino is reused;
            // otherwise one is opened through ObtenerConexion with the version check.
            // iTablasInicializadas counts tables reported as copied, including those with no rows
            // or a null destination; an exception is logged and leaves the counter as it was.
            try
            {
                // Comprobamos la direccion de destino
                bool bHiAConexion = false;

                // Ponemos los colums_names y el column_key en sqlCambios
                sqlCambios += "; SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns " +
                    " WHERE TABLE_NAME = '" + NombreTabla + "' and Table_Schema = '" + sDBOrigen + "'";

                // Tables[0] holds the rows and Tables[1] the column metadata that CrearInsert
                // reads.
                DataSet ds = AccesoDatosGenerico.EjecutaQuery(con, sqlCambios);
                ds.Tables[0].TableName = NombreTabla;
                // Only the first row's destination columns are read, so all rows go to that one
                // destination.
                if (ds.Tables[0].Rows.Count > 0 && Destino != DESTINO_NULO)
                {
                    if (oConexionDestino == null)
                    {
                        CadenaConexion cadena = new CadenaConexion(con.ConnectionString);

                        IPAddress[] direcciones = Dns.GetHostAddresses(Dns.GetHostName());

                        string sLocalIP = string.Empty;
                        int iIndex;
                        // The first address accepted by DatosComunes.IsValidIP stands in for
                        // "localhost" on either side of the comparison.
                        for (iIndex = 0; iIndex < direcciones.Length; iIndex++)
                        {
                            if (DatosComunes.IsValidIP(direcciones[iIndex].ToString()))
                            {
                                sLocalIP = direcciones[iIndex].ToString();
                                break;
                            }
                        }

                        string strIP;
                        string strIPDestino;
                        if (cadena.Servidor.ToLower() == "localhost" && !string.IsNullOrEmpty(sLocalIP))
                        {
                            strIP = sLocalIP;
                        }
                        else
                        {
                            strIP = cadena.Servidor;
                        }

                        if (ds.Tables[0].Rows[0]["col_Dir_IPDestino"].ToString().ToLower() == "localhost" && !string.IsNullOrEmpty(sLocalIP))
                        {
                            strIPDestino = sLocalIP;
                        }
                        else
                        {
                            strIPDestino = ds.Tables[0].Rows[0]["col_Dir_IPDestino"].ToString();
                        }

                        // A connection is opened only when the first row's IP, database or port
                        // differ from the origin's; when they match, bHiAConexion stays false and
                        // the table is logged as not copied.
                        if ((strIP.Trim() != strIPDestino.Trim()) ||
                            (cadena.BaseDatos.ToLower() != ds.Tables[0].Rows[0]["col_BaseDatos"].ToString().ToLower()) || (Convert.ToString(cadena.Puerto) != ds.Tables[0].Rows[0]["col_Port"].ToString()))
                        {
                            bHiAConexion = ObtenerConexion(ref oConexionDestino, new CadenaConexion(ds.Tables[0].Rows[0]["col_Dir_IPDestino"].ToString(),
                                                                                   ds.Tables[0].Rows[0]["col_Port"].ToString(), ds.Tables[0].Rows[0]["col_BaseDatos"].ToString(),
                                                                                    ds.Tables[0].Rows[0]["col_UserDB"].ToString(), ds.Tables[0].Rows[0]["col_PasswDB"].ToString(),
                                                                                    ds.Tables[0].Rows[0]["col_TimeOutConnection"].ToString(), string.Empty),
                                                                 sVersionDBOrigen, log);
                        }
                    }
                    else
                    {
                        // A connection passed in by the caller is used as it is, without a Ping or
                        // version check.
                        bHiAConexion = true;
                    }

                    if (bHiAConexion)
                    {
                        // When the table is its own change table, dat_control is copied in full
                        // first and counted as a separate table.
                        if (NombreTabla == NombreTablaChange)
                        {
                            DataSet ds1 = AccesoDatosGenerico.EjecutaQuery(con,
                                "select * from dat_control;SELECT COLUMN_NAME, COLUMN_KEY, DATA_TYPE FROM Information_Schema.Columns " +
                                " WHERE TABLE_NAME = 'dat_control' and Table_Schema = '" + sDBOrigen + "'");
                            ds1.Tables[0].TableName = "dat_control";
                            CrearInsert(ds1, sModificado, log, ref oConexionDestino);
                            ds1.Dispose();
                            ds1 = null;
                            log.GuardaLog("Insert correcta de tabla: " + "dat_control");
                            iTablasInicializadas = iTablasInicializadas + 1;
                        }

                        CrearInsert(ds, sModificado, log, ref oConexionDestino);
                        log.GuardaLog("Insert correcta de tabla: " + NombreTabla);
                        iTablasInicializadas = iTablasInicializadas + 1;
                    }
                    else
                    {
                        log.GuardaLog("No se ha podido obtener conexion para realizar insert de tabla: " + NombreTabla);
                    }
                }
                else
                {
                    log.GuardaLog("Insert correcta de tabla: " + NombreTabla);
                    iTablasInicializadas = iTablasInicializadas + 1;
                }
            }
            catch (Exception ex)
            {
                log.GuardaLog("Function: TraspasarDatos en tabla: " + NombreTabla + " --> " + ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Preparar sentencias update y delete
        /// </summary>
        /// <param name="sql">Sentencia</param>
        /// <param name="ds">Dataset con las columnas de la tabla</param>
        /// <param name="con">Conexión</param>
        /// <param name="log">Log</param>
        private IDbCommand PreparaSentencia(ref string sql, DataSet ds, IDbConnection con, LogApp log)
        {
            // Appends "Col = ?Col" for each primary key column, joined by " and ": with keys
            // IdEmpresa and IdArticulo the text ends "where IdEmpresa = ?IdEmpresa and IdArticulo
            // = ?IdArticulo". GeneraTransacciones binds each row's values under those names.
            bool bFirst = true;
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                // Solo los que son PRI
                if (Convert.ToString(dr["COLUMN_KEY"]) == "PRI")
                {
                    if (!bFirst)
                    {
                        sql = sql + " and ";
                    }
                    else
                    {
                        bFirst = false;
                    }
                    sql = sql + dr["COLUMN_NAME"].ToString();
                    sql = sql + " = ?" + dr["COLUMN_NAME"].ToString();
                }
            }
            AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);
            return AccesoDatosGenerico.CreateCommand(con, sql);
        }

        /// <summary>
        /// Retorna el precio con iva del artículo
        /// </summary>
        /// <param name="con">Conexión</param>
        /// <param name="iIdArticulo">Id del artículo</param>
        /// <param name="idTienda">IdTienda</param>
        /// <returns>Precio con iva</returns>
        public static DataRow ObtenerTarifaArticulo(IDbConnection con, int iIdArticulo, int idTienda)
        {
            // Returns the first row of the tariff assigned to the store through
            // dat_tienda.IdTarifa for the article, with IdTarifa, PrecioConIVA, PrecioOferta and
            // IdIVA, leaving out rows pending deletion. Null when DatosComunes.Existe_dat_tarifa
            // returns false or no row matches.
            DataSet data = new DataSet();

            if (DatosComunes.Existe_dat_tarifa(con))
            { 
                StringBuilder sbQuery = new StringBuilder();
                sbQuery.Append("SELECT dat_tarifa.IdTarifa, dat_tarifa.PrecioConIVA, dat_tarifa.PrecioOferta, dat_tarifa.IdIVA ");
                sbQuery.Append("FROM dat_tarifa INNER JOIN dat_tienda ON dat_tarifa.IdTarifa=dat_tienda.Idtarifa ");
                sbQuery.Append("WHERE dat_tarifa.IdArticulo=" + iIdArticulo + " AND dat_tienda.IdTienda=" + idTienda);
                sbQuery.Append(" AND (dat_tarifa.Modificado = 0 OR (dat_tarifa.Modificado = 1 and dat_tarifa.Operacion <> 'B'))");
                data = AccesoDatosGenerico.EjecutaQuery(con, sbQuery.ToString());
                if (data.Tables.Count == 0 || data.Tables[0].Rows.Count == 0)
                {
                    return null;
                }
                else
                {
                    return data.Tables[0].Rows[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Retorna el precio con iva del artículo
        /// </summary>
        /// <param name="con">Conexión</param>
        /// <param name="iIdArticulo">Id del artículo</param>
        /// <param name="idEmpresa">IdEmpresa</param>
        /// <param name="idTienda">IdTienda</param>
        /// <returns>Precio con iva</returns>
        public static DataRow ObtenerOfertaArticulo(IDbConnection con, int iIdArticulo, int idEmpresa, int idTienda)
        {
            // Returns the first offer tariff ("O") linked to the company and store through
            // dat_tarifa_tienda whose FechaFin is later than the local clock, skipping links and
            // tariffs pending deletion. FechaInicio is returned but not filtered on. Null when
            // none matches or when DatosComunes.Existe_dat_tarifa returns false.
            DataSet data = new DataSet();
            if (DatosComunes.Existe_dat_tarifa(con))
            {
                StringBuilder sbQuery = new StringBuilder();
                sbQuery.Append("SELECT dat_tarifa.IdTarifa, dat_tarifa.IdIVA, dat_tarifa.PrecioConIVA, dat_tarifa.PrecioOferta, dat_tarifa.FechaInicio, dat_tarifa.FechaFin, dat_tarifa.Descuento ");
                sbQuery.Append("FROM dat_tienda inner join dat_tarifa_tienda ON dat_tienda.IdEmpresa=dat_tarifa_tienda.IdEmpresa AND dat_tienda.IdTienda=dat_tarifa_tienda.IdTienda ");
                sbQuery.Append("INNER JOIN dat_tarifa ON dat_tarifa_tienda.IdTarifa = dat_tarifa.IdTarifa AND dat_tarifa_tienda.IdEmpresa = dat_tarifa.IdEmpresa ");
                sbQuery.Append("WHERE dat_tarifa_tienda.IdEmpresa=" + idEmpresa + " AND dat_tarifa_tienda.IdTienda=" + idTienda);
                sbQuery.Append(" AND dat_tarifa.IdArticulo=" + iIdArticulo + " AND dat_tarifa.TipoTarifa = 'O' ");
                // The current time is written as 'yyyy/MM/dd HH:mm:ss' in local time, the same
                // format the builders use for dates.
                sbQuery.Append("AND dat_tarifa.FechaFin > '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "' ");
                sbQuery.Append("AND (dat_tarifa_tienda.Modificado = 0 OR (dat_tarifa_tienda.Modificado = 1 and dat_tarifa_tienda.Operacion <> 'B'))");
                sbQuery.Append("AND (dat_tarifa.Modificado = 0 OR (dat_tarifa.Modificado = 1 and dat_tarifa.Operacion <> 'B'))");
                data = AccesoDatosGenerico.EjecutaQuery(con, sbQuery.ToString());
                if (data.Tables.Count == 0 || data.Tables[0].Rows.Count == 0)
                {
                    return null;
                }
                else
                {
                    return data.Tables[0].Rows[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Retorna los segmentos de la tarifa del articulo
        /// </summary>
        /// <param name="con">Conexión</param>
        /// <param name="drDatos">Datos del artículo</param>
        /// <param name="idTienda">IdTienda</param>
        /// <returns>Segmentos de la tarifa del articulo</returns>
        private static DataTable ObtenerSegmentosTarifaArticulo(IDbConnection con, DataRow drDatos, int idTienda, int iTipoOferta)
        {
            // Returns up to three segments of type iTipoOferta ordered by IdSegmento: from the
            // store's tariff when ObtenerTarifaArticulo finds one, otherwise from the article's
            // own segments.
            DataTable data;
            DataRow drTarifa = ObtenerTarifaArticulo(con, Convert.ToInt32(drDatos["IdArticulo"]), idTienda);

            if (drTarifa != null)
            {
                data = AccesoDatosGenerico.EjecutaQuery(con,
                "SELECT IdArticulo, Precio, Cantidad FROM dat_tarifa_segmentos" +
                " WHERE IdEmpresa=" + ConfiguracionApp.ID_EMPRESA +
                " AND IdTarifa=" + Convert.ToString(drTarifa["IdTarifa"]) +
                " AND IdArticulo=" + Convert.ToString(drDatos["IdArticulo"]) +
                " AND IdTipo=" + iTipoOferta +
                " AND Operacion!='B'" +
                " ORDER BY IdSegmento" +
                " LIMIT 3").Tables[0];
            }
            else
            {
                string sQuery = "SELECT IdArticulo, Precio, Cantidad FROM dat_articulo_segmentos" +
                        " WHERE IdEmpresa=" + ConfiguracionApp.ID_EMPRESA +
                        " AND IdArticulo=" + Convert.ToString(drDatos["IdArticulo"]) +
                        " AND IdTipo=" + iTipoOferta +
                        " AND Operacion!='B'" +
                        " ORDER BY IdSegmento" +
                        " LIMIT 3";
                data = AccesoDatosGenerico.EjecutaQuery(con, sQuery).Tables[0];
            }
            return data;
        }

        /// <summary>
        /// Si la tarifa es del tipo descripcion corta y larga y tiene tarifa asignada, entonces puede sobreescribir articulo
        /// </summary>
        /// <param name="con">Conexion</param>
        /// <param name="sDireccionLogica">Direccion logica</param>
        /// <param name="iIdArticulo">Id del articulo</param>
        /// <param name="sIpBalanza">Ip</param>
        /// <returns></returns>
        private static bool TieneTarifaAsignada(IDbConnection con, string sDireccionLogica, int iIdArticulo, string sIpBalanza)
        {
            // True when the scale is found and either a tariff linked to its store through
            // dat_tarifa_tienda is active now for the article (FechaInicio before now, FechaFin
            // after, store Ofertas = 1) or the store's own tariff has a row for the article. False
            // when DatosComunes.Existe_dat_tarifa returns false or the scale is not found.
            bool bTarifaAsignada = false;

            if (DatosComunes.Existe_dat_tarifa(con))
            {
                StringBuilder sbQuery = new StringBuilder();
                DataSet dataBalanza = ConsultarBalanza(con, "IdEmpresa, IdTienda", sDireccionLogica, sIpBalanza);
                if (dataBalanza.Tables[0].Rows.Count > 0)
                {
                    DataRow drBalanza = dataBalanza.Tables[0].Rows[0];
                    sbQuery = new StringBuilder();
                    sbQuery.Append("SELECT count(*) FROM dat_tarifa_tienda INNER JOIN dat_tarifa ON ");
                    sbQuery.Append("dat_tarifa_tienda.IdEmpresa=dat_tarifa.IdEmpresa AND dat_tarifa_tienda.IdTarifa=dat_tarifa.IdTarifa ");
                    sbQuery.Append("INNER JOIN dat_tienda ON dat_tarifa_tienda.IdEmpresa=dat_tienda.IdEmpresa AND ");
                    sbQuery.Append("dat_tarifa_tienda.IdTienda=dat_tienda.IdTienda ");
                    sbQuery.Append("WHERE dat_tarifa_tienda.IdEmpresa=" + Convert.ToString(drBalanza["IdEmpresa"]));
                    sbQuery.Append(" AND dat_tarifa_tienda.IdTienda=" + Convert.ToString(drBalanza["IdTienda"]));
                    sbQuery.Append(" AND dat_tarifa.IdArticulo=" + iIdArticulo);
                    sbQuery.Append(" AND dat_tarifa.FechaInicio < '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "' ");
                    sbQuery.Append(" AND dat_tarifa.FechaFin > '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "' ");
                    sbQuery.Append(" AND dat_tienda.Ofertas=1");
                    int iNumeroTiendas;
                    int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, sbQuery.ToString())), out iNumeroTiendas);
                    if (iNumeroTiendas > 0)
                    {
                        bTarifaAsignada = true;
                    }
                    else
                    {
                        sbQuery = new StringBuilder();
                        sbQuery.Append("SELECT count(*) FROM dat_tarifa INNER JOIN dat_tienda ON ");
                        sbQuery.Append("dat_tarifa.IdEmpresa=dat_tienda.IdEmpresa AND dat_tarifa.IdTarifa=dat_tienda.IdTarifa ");
                        sbQuery.Append("WHERE dat_tarifa.IdEmpresa=" + Convert.ToString(drBalanza["IdEmpresa"]));
                        sbQuery.Append(" AND dat_tienda.IdTienda=" + Convert.ToString(drBalanza["IdTienda"]));
                        sbQuery.Append(" AND dat_tarifa.IdArticulo=" + iIdArticulo);
                        int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, sbQuery.ToString())), out iNumeroTiendas);
                        if (iNumeroTiendas > 0)
                        {
                            bTarifaAsignada = true;
                        }
                    }
                }
            }
            return bTarifaAsignada;
        }

        /// <summary>
        /// Verifica si la tarifa de la balanza esta asignada a una tienda
        /// </summary>
        /// <param name="con">Conexión</param>
        /// <param name="drDatos">Datos</param>
        /// <param name="bEsSegmento">Es segmento</param>
        /// <returns>La tarifa esta en una tienda o no</returns>
        private bool PerteneceTarifaATienda(IDbConnection con, DataRow drDatos, bool bEsSegmento)
        {
            // Decides whether the tariff of drDatos applies to the store of the scale addressed by
            // the row; false when that scale is not found in dat_balanza.
            bool bEstaTarifaEnTienda = false;
            StringBuilder sbQuery = new StringBuilder();
            DataSet ds = ConsultarBalanza(con, "IdEmpresa, IdTienda", Convert.ToString(drDatos["col_DireccionLogica"]), Convert.ToString(drDatos["col_dir_IPDestino"]));
            if (ds.Tables[0].Rows.Count > 0)
            {
                string sTipoTarifa = string.Empty;
                // For segment rows the tariff type is read from dat_tarifa; when that tariff row
                // is gone and the segment is a deletion, the answer comes directly from the
                // store's own tariff or from an offers-enabled link, and the type checks below do
                // not match.
                if (bEsSegmento)
                {
                    sbQuery = new StringBuilder();
                    sbQuery.Append("SELECT TipoTarifa FROM dat_tarifa WHERE ");
                    sbQuery.Append("IdEmpresa=" + Convert.ToString(ds.Tables[0].Rows[0]["IdEmpresa"]));
                    sbQuery.Append(" AND IdTarifa=" + Convert.ToString(drDatos["IdTarifa"]));
                    sbQuery.Append(" AND IdArticulo=" + Convert.ToString(drDatos["IdArticulo"]));
                    DataSet dsTarifa = AccesoDatosGenerico.EjecutaQuery(con, sbQuery.ToString());
                    if (dsTarifa.Tables[0].Rows.Count > 0)
                    {
                        sTipoTarifa = Convert.ToString(dsTarifa.Tables[0].Rows[0]["TipoTarifa"]);
                    }
                    else if (Convert.ToString(drDatos["OperacionReal"]) == "B")
                    {
                        sbQuery = new StringBuilder();
                        sbQuery.Append("SELECT COUNT(*) FROM dat_tienda ");
                        sbQuery.Append("WHERE IdEmpresa=" + Convert.ToString(ds.Tables[0].Rows[0]["IdEmpresa"]));
                        sbQuery.Append(" AND IdTienda=" + Convert.ToString(ds.Tables[0].Rows[0]["IdTienda"]));
                        sbQuery.Append(" AND IdTarifa=" + Convert.ToString(drDatos["IdTarifa"]));
                        int iNumeroTiendas;
                        int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, sbQuery.ToString())), out iNumeroTiendas);
                        if (iNumeroTiendas > 0)
                        {
                            bEstaTarifaEnTienda = true;
                        }
                        else
                        {
                            sbQuery = new StringBuilder();
                            sbQuery.Append("SELECT COUNT(*) FROM dat_tienda INNER JOIN dat_tarifa_tienda ON ");
                            sbQuery.Append("dat_tienda.IdEmpresa=dat_tarifa_tienda.IdEmpresa AND ");
                            sbQuery.Append("dat_tienda.IdTienda=dat_tarifa_tienda.IdTienda ");
                            sbQuery.Append("WHERE dat_tienda.Ofertas=1 AND dat_tarifa_tienda.IdEmpresa=" + Convert.ToString(ds.Tables[0].Rows[0]["IdEmpresa"]));
                            sbQuery.Append(" AND dat_tarifa_tienda.IdTarifa=" + Convert.ToString(drDatos["IdTarifa"]));
                            sbQuery.Append(" AND dat_tarifa_tienda.IdTienda=" + Convert.ToString(ds.Tables[0].Rows[0]["IdTienda"]));
                            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, sbQuery.ToString())), out iNumeroTiendas);
                            if (iNumeroTiendas > 0)
                            {
                                bEstaTarifaEnTienda = true;
                            }
                        }
                    }
                }
                else
                {
                    // Tariff rows carry their own TipoTarifa.
                    sTipoTarifa = Convert.ToString(drDatos["TipoTarifa"]);
                }
                // A store tariff ("T") applies only when it is the store's own tariff and no offer
                // is active for the article in an offers-enabled store, so an active offer takes
                // precedence over it.
                if (sTipoTarifa == "T")
                {
                    sbQuery = new StringBuilder();
                    sbQuery.Append("SELECT COUNT(*) FROM dat_tienda ");
                    sbQuery.Append("WHERE IdEmpresa=" + Convert.ToString(ds.Tables[0].Rows[0]["IdEmpresa"]));
                    sbQuery.Append(" AND IdTienda=" + Convert.ToString(ds.Tables[0].Rows[0]["IdTienda"]));
                    sbQuery.Append(" AND IdTarifa=" + Convert.ToString(drDatos["IdTarifa"]));
                    int iNumeroTiendas;
                    int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, sbQuery.ToString())), out iNumeroTiendas);
                    if (iNumeroTiendas > 0)
                    {
                        sbQuery = new StringBuilder();
                        sbQuery.Append("SELECT COUNT(*) FROM dat_tienda INNER JOIN dat_tarifa_tienda ON ");
                        sbQuery.Append("dat_tienda.IdEmpresa=dat_tarifa_tienda.IdEmpresa AND ");
                        sbQuery.Append("dat_tienda.IdTienda=dat_tarifa_tienda.IdTienda INNER JOIN dat_tarifa ON ");
                        sbQuery.Append("dat_tarifa_tienda.IdTarifa=dat_tarifa.IdTarifa AND dat_tarifa_tienda.IdEmpresa=dat_tarifa.IdEmpresa ");
                        sbQuery.Append("WHERE dat_tienda.Ofertas=1 AND dat_tarifa_tienda.IdEmpresa=" + Convert.ToString(ds.Tables[0].Rows[0]["IdEmpresa"]));
                        sbQuery.Append(" AND dat_tarifa_tienda.IdTienda=" + Convert.ToString(ds.Tables[0].Rows[0]["IdTienda"]));
                        sbQuery.Append(" AND dat_tarifa.IdArticulo=" + Convert.ToString(drDatos["IdArticulo"]));
                        sbQuery.Append(" AND dat_tarifa.FechaInicio < '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "' ");
                        sbQuery.Append(" AND dat_tarifa.FechaFin > '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "' ");
                        int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, sbQuery.ToString())), out iNumeroTiendas);
                        if (iNumeroTiendas == 0)
                        {
                            bEstaTarifaEnTienda = true;
                        }
                    }
                }
                else if (sTipoTarifa == "O")
                {
                    // An offer ("O") applies when it is linked to the store, the store has Ofertas
                    // = 1 and the current time lies between FechaInicio and FechaFin; any other
                    // type leaves the result false.
                    sbQuery = new StringBuilder();
                    sbQuery.Append("SELECT COUNT(*) FROM dat_tienda INNER JOIN dat_tarifa_tienda ON ");
                    sbQuery.Append("dat_tienda.IdEmpresa=dat_tarifa_tienda.IdEmpresa AND ");
                    sbQuery.Append("dat_tienda.IdTienda=dat_tarifa_tienda.IdTienda INNER JOIN dat_tarifa ON ");
                    sbQuery.Append("dat_tarifa_tienda.IdTarifa=dat_tarifa.IdTarifa AND dat_tarifa_tienda.IdEmpresa=dat_tarifa.IdEmpresa ");
                    sbQuery.Append("WHERE dat_tienda.Ofertas=1 AND dat_tarifa_tienda.IdEmpresa=" + Convert.ToString(ds.Tables[0].Rows[0]["IdEmpresa"]));
                    sbQuery.Append(" AND dat_tarifa_tienda.IdTarifa=" + Convert.ToString(drDatos["IdTarifa"]));
                    sbQuery.Append(" AND dat_tarifa_tienda.IdTienda=" + Convert.ToString(ds.Tables[0].Rows[0]["IdTienda"]));
                    sbQuery.Append(" AND dat_tarifa.IdArticulo=" + Convert.ToString(drDatos["IdArticulo"]));
                    sbQuery.Append(" AND dat_tarifa.FechaInicio < '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "' ");
                    sbQuery.Append(" AND dat_tarifa.FechaFin > '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "' ");
                    int iNumeroTiendas;
                    int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(con, sbQuery.ToString())), out iNumeroTiendas);
                    if (iNumeroTiendas > 0)
                    {
                        bEstaTarifaEnTienda = true;
                    }
                }
            }
            return bEstaTarifaEnTienda;
        }

        /// <summary>
        /// Verifica si el destino es la entidad
        /// </summary>
        /// <param name="con">Conexión</param>
        /// <param name="fila">DataRow</param>
        /// <returns>Direccion destino distinta a balanza</returns>
        private bool DestinoDistintoAEntidad(IDbConnection con, DataRow fila)
        {
            bool bDestinoDistintoAEntidad = false;
            CadenaConexion cadena = new CadenaConexion(con.ConnectionString);

            IPAddress[] direcciones = Dns.GetHostAddresses(Dns.GetHostName());

            string sLocalIP = string.Empty;
            int iIndex;
            for (iIndex = 0; iIndex < direcciones.Length; iIndex++)
            {
                if (DatosComunes.IsValidIP(direcciones[iIndex].ToString()))
                {
                    sLocalIP = direcciones[iIndex].ToString();
                    break;
                }
            }
            string strIP;
            if (cadena.Servidor.ToLower() == "localhost" && !string.IsNullOrEmpty(sLocalIP))
            {
                strIP = sLocalIP;
            }
            else
            {
                strIP = cadena.Servidor;
            }
            string strIPDestino;
            if (fila["col_Dir_IPDestino"].ToString().ToLower() == "localhost" && !string.IsNullOrEmpty(sLocalIP))
            {
                strIPDestino = sLocalIP;
            }
            else
            {
                strIPDestino = fila["col_Dir_IPDestino"].ToString();
            }
            if (strIP.Trim() != strIPDestino.Trim() || cadena.BaseDatos.ToLower() != fila["col_BaseDatos"].ToString().ToLower() || Convert.ToString(cadena.Puerto) != fila["col_Port"].ToString())
            {
                bDestinoDistintoAEntidad = true;
            }
            return bDestinoDistintoAEntidad;
        }

        /// <summary>
        /// Verifica si el destino es la entidad para un datarow y un array de direcciones
        /// </summary>
        /// <param name="con">Conexión</param>
        /// <param name="fila">DataRow</param>
        /// <returns>Direccion destino distinta a balanza</returns>
        private bool DestinoDistintoAEntidad(IDbConnection con, DataRow fila, IPAddress[] Direcciones, CadenaConexion cadena)
        {
            // True when the row's destination differs from the connection in cadena by IP,
            // database name (case-insensitive) or port text; "localhost" on either side is
            // replaced by the first local address that DatosComunes.IsValidIP accepts. Ports are
            // compared as text, so "3306" and "03306" count as different.
            bool bDestinoDistintoAEntidad = false;
            string sLocalIP = string.Empty;
            int iIndex;
            for (iIndex = 0; iIndex < Direcciones.Length; iIndex++)
            {
                if (DatosComunes.IsValidIP(Direcciones[iIndex].ToString()))
                {
                    sLocalIP = Direcciones[iIndex].ToString();
                    break;
                }
            }
            string strIP;
            if (cadena.Servidor.ToLower() == "localhost" && !string.IsNullOrEmpty(sLocalIP))
            {
                strIP = sLocalIP;
            }
            else
            {
                strIP = cadena.Servidor;
            }
            string strIPDestino;
            if (fila["col_Dir_IPDestino"].ToString().ToLower() == "localhost" && !string.IsNullOrEmpty(sLocalIP))
            {
                strIPDestino = sLocalIP;
            }
            else
            {
                strIPDestino = fila["col_Dir_IPDestino"].ToString();
            }
            if (strIP.Trim() != strIPDestino.Trim() || cadena.BaseDatos.ToLower() != fila["col_BaseDatos"].ToString().ToLower() || Convert.ToString(cadena.Puerto) != fila["col_Port"].ToString())
            {
                bDestinoDistintoAEntidad = true;
            }
            return bDestinoDistintoAEntidad;
        }

        /// <summary>
        /// Retorna el grupo de una configuracion
        /// </summary>
        /// <param name="iIdConfiguracion">Id de la configuracion</param>
        /// <returns>Grupo</returns>
        private string ObtenerGrupo(int iIdConfiguracion, IDbConnection oConexion)
        {
            // An empty or missing group is not cached, so a configuration without a group queries
            // dat_configuracion again on its next row.
            string sGrupo = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(oConexion,
                            "SELECT Grupo FROM dat_configuracion WHERE IdConfiguracion=" + iIdConfiguracion));
            if (string.IsNullOrEmpty(sGrupo))
            {
                sGrupo = "50";
            }
            else
            {
                this.oGruposPorConfiguracion.Add(iIdConfiguracion, sGrupo);
            }
            return sGrupo;
        }

        /// <summary>
        /// Obtiene los Id de la balanza conectada o de la maestra si es esclava
        /// </summary>
        /// <param name="direccionlogica">Dirección lógica de la balanza</param>
        /// <param name="ipbalanza">Ip de la balanza</param>
        /// <param name="idempresa">Id empresa</param>
        /// <param name="idtienda">Id tienda</param>
        /// <param name="idbalanza">Id balanza maestra</param>
        /// <param name="tipoDisplay">Tipo de display</param>
        /// <param name="conexion">Conexión</param>
        private void ObtenerIdsDeBalanza(string direccionlogica, string ipbalanza, ref int idempresa, ref int idtienda,
                                         ref int idbalanza, ref ComunicacionesL.Balanza.TIPO_DISPLAY tipoDisplay, IDbConnection conexion)
        {
            // When the first query returns nothing, the identical query runs once more; if it
            // still finds nothing the ref values keep what the caller passed.
            DataTable dtBalanzas = ConsultarBalanza(conexion, "IdEmpresa, IdTienda, IdBalanza, TipoDisplay", direccionlogica, ipbalanza).Tables[0];
            if (dtBalanzas.Rows.Count == 0)
            {
                dtBalanzas = ConsultarBalanza(conexion, "IdEmpresa, IdTienda, IdBalanza, TipoDisplay", direccionlogica, ipbalanza).Tables[0];
            }

            if (dtBalanzas.Rows.Count > 0)
            {
                idempresa = Convert.ToInt32(dtBalanzas.Rows[0]["IdEmpresa"]);
                idtienda = Convert.ToInt32(dtBalanzas.Rows[0]["IdTienda"]);
                idbalanza = Convert.ToInt32(dtBalanzas.Rows[0]["IdBalanza"]);
                tipoDisplay = (ComunicacionesL.Balanza.TIPO_DISPLAY)Convert.ToInt32(dtBalanzas.Rows[0]["TipoDisplay"]);
            }
        }

        /// <summary>
        /// Consulta la balanza tradicional activa por dirección lógica e IP
        /// </summary>
        private static DataSet ConsultarBalanza(IDbConnection con, string sColumnas, string sDireccionLogica, string sIpBalanza)
        {
            // Only active traditional scales of the configured company match, with logical address
            // and IP bound as parameters; Enterprise matches the public IP column, other
            // identities the local Dir_IP.
            string sSql = "SELECT " + sColumnas + " FROM dat_balanza WHERE IdEmpresa=" + ConfiguracionApp.ID_EMPRESA +
                " AND DireccionLogica=?DireccionLogica AND BalanzaTradicional>0 and ActivedScale=1";
            if (ConfiguracionApp.Identidad == ConfiguracionApp.IDENTIDAD.Enterprise)
            {
                sSql += " AND Dir_IP_Publica=?DirIPBalanza";
            }
            else
            {
                sSql += " AND Dir_IP=?DirIPBalanza";
            }
            IDbCommand command = AccesoDatosGenerico.CreateCommand(con, sSql);
            AccesoDatosGenerico.AddParametro(command, "DireccionLogica", sDireccionLogica, DbType.String);
            AccesoDatosGenerico.AddParametro(command, "DirIPBalanza", sIpBalanza, DbType.String);
            DataSet data = new DataSet();
            // The command is cast to MySqlCommand for the adapter, so the connection has to be a
            // MySQL one.
            using (MySqlDataAdapter adapter = new MySqlDataAdapter((MySqlCommand)command))
            {
                adapter.Fill(data);
            }
            return data;
        }

        /// <summary>
        /// Retorna si la longitud del nombre del artículo largo es falso o true
        /// </summary>
        /// <param name="IdEmpresa">Id de la empresa</param>
        /// <param name="IdTienda">id de la tienda</param>
        /// <returns>True si lo es, false si no lo es</returns>
        private bool ObtenerLongitudNombre(int IdTienda, int IdEmpresa, IDbConnection conexion)
        {
            // Returns the negation of dat_tienda.NombreArticuloLargo, false when it is true; a
            // missing store row makes Rows[0] throw.
            string Query = "Select NombreArticuloLargo from dat_tienda where IdTienda = " + IdTienda + " and IdEmpresa = " + IdEmpresa;
            if (Convert.ToBoolean(AccesoDatosGenerico.EjecutaQuery(conexion, Query).Tables[0].Rows[0]["NombreArticuloLargo"]))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region METODOS_COMUNES

        /// <summary>
        /// For each path and each child destination from ObtenerHijos, inserts one sys_com_ficheros
        /// row holding the file and the destination's connection data, marked created, unsent,
        /// modified and with zero attempts. The file is read and encoded again for each
        /// destination.
        /// </summary>
        public static void GuardarFichero(string[] sRutas, TiposFicheros tipoFichero)
        {
            foreach (string ruta in sRutas)
            {
                FileInfo fichero = new FileInfo(ruta);
                string sNombre = fichero.Name;

                // ObtenerHijos runs once per path, so a list of paths queries the destinations
                // repeatedly.
                foreach (DataRow fila in ObtenerHijos().Tables[0].Rows)
                {
                    int iID = 0;
                    // The Id is max(Id) + 1 read right before each insert; an empty table gives
                    // NULL, which fails to parse, so the first Id is 1.
                    int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(ConfiguracionApp.CONEXION_FICHEROS,
                        "select max(Id) from sys_com_ficheros")), out iID);
                    iID = iID + 1;
                    string sSql = "insert into sys_com_ficheros(Id, Tipo, Ruta, Nombre, Imagen, Formato, " +
                                    "Origen, Prioridad, IdDestino, Destino, Dir_IPDestino, Port, BaseDatos, " +
                                    "UserDB, PasswDB, TimeOutConnection, Creado, Enviado, NIntentos, " +
                                    "Modificado, Usuario) values(?Id, ?Tipo, ?Ruta, ?Nombre, ?Imagen, ?Formato, " +
                                    "?Origen, ?Prioridad, ?IdDestino, ?Destino, ?Dir_IPDestino, " +
                                    "?Port, ?BaseDatos, ?UserDB, ?PasswDB, ?TimeOutConnection, ?Creado, ?Enviado, " +
                                    "?NIntentos, ?Modificado, ?Usuario)";

                    IDbCommand commandInsert = AccesoDatosGenerico.CreateCommand(ConfiguracionApp.CONEXION_FICHEROS, sSql);
                    AccesoDatosGenerico.AddParametro(commandInsert, "Id", iID.ToString(), DbType.Int32);
                    AccesoDatosGenerico.AddParametro(commandInsert, "Tipo", Convert.ToString(tipoFichero), DbType.String);
                    AccesoDatosGenerico.AddParametro(commandInsert, "Ruta", ruta, DbType.String);
                    AccesoDatosGenerico.AddParametro(commandInsert, "Nombre", sNombre, DbType.String);
                    AccesoDatosGenerico.AddParametro(commandInsert, "Origen", Convert.ToString(ConfiguracionApp.Identidad), DbType.String);
                    AccesoDatosGenerico.AddParametro(commandInsert, "Prioridad", FuncionesComunes.PRIORIDAD_DEFECTO, DbType.Int32);
                    string sPref = string.Empty;
                    // The destination label is "Master: <name>" when updates go to Master;
                    // otherwise it uses the IDENTIDAD member whose value is one above the current
                    // identity, followed by the name.
                    if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Master))
                    {
                        sPref = Convert.ToString(ConfiguracionApp.IDENTIDAD.Master) + ": " + fila["Nombre"].ToString();
                    }
                    else
                    {
                        sPref = Convert.ToString((ConfiguracionApp.IDENTIDAD)(Convert.ToInt32(ConfiguracionApp.Identidad) + 1)) + ": " + fila["Nombre"].ToString();
                    }

                    AccesoDatosGenerico.AddParametro(commandInsert, "IdDestino", fila["ID"].ToString(), DbType.String);
                    AccesoDatosGenerico.AddParametro(commandInsert, "Destino", sPref, DbType.String);
                    AccesoDatosGenerico.AddParametro(commandInsert, "Dir_IPDestino", fila["IP"].ToString(), DbType.String);
                    AccesoDatosGenerico.AddParametro(commandInsert, "Port", fila["Port"].ToString(), DbType.Int32);
                    AccesoDatosGenerico.AddParametro(commandInsert, "BaseDatos", fila["BaseDatos"].ToString(), DbType.String);
                    AccesoDatosGenerico.AddParametro(commandInsert, "UserDB", fila["UserDB"].ToString(), DbType.String);
                    AccesoDatosGenerico.AddParametro(commandInsert, "PasswDB", fila["PasswDB"].ToString(), DbType.String);
                    AccesoDatosGenerico.AddParametro(commandInsert, "TimeOutConnection", fila["TimeOutConnection"].ToString(), DbType.Int32);
                    AccesoDatosGenerico.AddParametro(commandInsert, "Creado", "1", DbType.Int16);
                    AccesoDatosGenerico.AddParametro(commandInsert, "Enviado", "0", DbType.Int16);
                    AccesoDatosGenerico.AddParametro(commandInsert, "NIntentos", "0", DbType.Int32);
                    AccesoDatosGenerico.AddParametro(commandInsert, "Modificado", "1", DbType.Int16);
                    AccesoDatosGenerico.AddParametro(commandInsert, "Usuario", "Admin", DbType.String);
                    // The helper for the file type adds the content parameters and executes the
                    // insert.
                    switch (tipoFichero)
                    {
                        case TiposFicheros.Imagen:
                            GuardarImagen(commandInsert, ruta, fichero.Extension);
                            break;
                        case TiposFicheros.Formato:
                            GuardarFormato(commandInsert, ruta);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Obtiene los hijos
        /// </summary>
        /// <returns>El dataset con los hijos</returns>
        static DataSet ObtenerHijos()
        {
            // Destinations depend on identity: Enterprise sending to Master lists active
            // non-traditional scales of the company by public IP, Enterprise otherwise lists the
            // company's stores, Shop lists active non-traditional scales of its store by local IP,
            // and Master lists the slaves of its scale. ID joins the key parts with '-', as in
            // "1-3-7".
            String sSql = string.Empty;
            switch (ConfiguracionApp.Identidad)
            {
                case ConfiguracionApp.IDENTIDAD.Enterprise:
                    if (ConfiguracionApp.UPDATES_TIPO_ORIGEN_DESTINO.Destino == Convert.ToString(ConfiguracionApp.IDENTIDAD.Master))
                    {
                        sSql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', " +
                               "CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8)) as ID, " +
                               "Nombre, Dir_IP_Publica as IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_balanza where " +
                                "IdEmpresa=" + Convert.ToString(ConfiguracionApp.ID_EMPRESA) + " and Operacion != 'B' and BalanzaTradicional=0 and ActivedScale=1";
                    }
                    else
                    {
                        sSql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', " +
                                "CAST(IdTienda AS CHAR CHARACTER SET utf8)) as ID, Nombre, Dir_IP_Publica as IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_tienda where " +
                                 "IdEmpresa=" + Convert.ToString(ConfiguracionApp.ID_EMPRESA) + " and Operacion != 'B'";
                    }
                    break;
                case ConfiguracionApp.IDENTIDAD.Shop:
                    sSql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', " +
                                "CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', CAST(IdBalanza AS CHAR CHARACTER SET utf8)) as ID, " +
                                 "Nombre, Dir_IP as IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_balanza where " +
                                 "IdEmpresa=" + Convert.ToString(ConfiguracionApp.ID_EMPRESA) + " and IdTienda=" +
                                  Convert.ToString(ConfiguracionApp.ID_TIENDA) + " and Operacion != 'B' and BalanzaTradicional=0 and ActivedScale=1";
                    break;
                case ConfiguracionApp.IDENTIDAD.Master:
                    sSql = "select concat(CAST(IdEmpresa AS CHAR CHARACTER SET utf8), '-', CAST(IdTienda AS CHAR CHARACTER SET utf8), '-', " +
                                "CAST(IdBalanza AS CHAR CHARACTER SET utf8), '-', CAST(IdEsclava AS CHAR CHARACTER SET utf8)) as ID, " +
                                "Nombre, Dir_IP as IP, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, TipoBase from dat_esclava where " +
                                 "IdEmpresa=" + Convert.ToString(ConfiguracionApp.ID_EMPRESA) + " and IdTienda=" + Convert.ToString(ConfiguracionApp.ID_TIENDA) +
                                 " and IdBalanza= " + Convert.ToString(ConfiguracionApp.ID_MAESTRA) + " and Operacion != 'B'";
                    break;
            }
            DataSet oData;
            if (!string.IsNullOrEmpty(sSql))
            {
                oData = AccesoDatosGenerico.EjecutaQuery(ConfiguracionApp.CONEXION_FICHEROS, sSql);
            }
            else
            {
                // Other identities get a DataSet with one empty table, so GuardarFichero inserts
                // nothing for them.
                oData = new DataSet();
                oData.Tables.Add(new DataTable());
            }

            return oData;
        }

        /// <summary>
        /// Guarda una imagen 
        /// </summary>
        /// <param name="sRuta">Ruta</param>
        private static void GuardarImagen(IDbCommand cmd, string sRuta, String sExtension)
        {
            // Formato is stored as an empty string and the image bytes go into Imagen as a
            // LongBlob before the insert runs.
            AccesoDatosGenerico.AddParametro(cmd, "Formato", string.Empty, DbType.String);
            MySqlParameter xParam = new MySqlParameter("Imagen", MySqlDbType.LongBlob);
            xParam.Value = ObtenerBytes(sRuta, sExtension);
            cmd.Parameters.Add(xParam);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Obtiene los bytes de la imagen
        /// </summary>
        /// <param name="sRuta">La ruta de la imagen</param>
        /// <returns>Un array de bytes con la imagen</returns>
        private static byte[] ObtenerBytes(string sRuta, String sExtension)
        {
            // The file is decoded with System.Drawing and re-encoded by its extension, compared
            // case-insensitively; unknown extensions use JPEG, and a failed save is attempted
            // again as JPEG.
            Bitmap bitmap = new Bitmap(sRuta);
            MemoryStream ms = new MemoryStream();

            try
            {
                switch (sExtension.ToLower())
                {
                    case ".jpg":
                        bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                    case ".jpeg":
                        bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                    case ".jpe":
                        bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                    case ".gif":
                        bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                        break;
                    case ".bmp":
                        bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        break;
                    case ".png":
                        bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                        break;
                    case ".ico":
                        bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Icon);
                        break;
                    default:
                        bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                }
            }
            catch (Exception)
            {
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            bitmap.Dispose();

            return ms.ToArray();
        }

        /// <summary>
        /// Guarda un fichero pdf o txt
        /// </summary>
        /// <param name="sRuta">Ruta</param>
        private static void GuardarFormato(IDbCommand cmd, string sRuta)
        {
            // The file is read as text with the ANSI code page of the current culture and stored
            // in Formato, with Imagen bound as an empty binary value.
            StreamReader reader = new StreamReader(sRuta, System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
            String sFichero = reader.ReadToEnd();
            reader.Close();
            reader.Dispose();

            AccesoDatosGenerico.AddParametro(cmd, "Formato", sFichero, DbType.String);
            AccesoDatosGenerico.AddParametro(cmd, "Imagen", string.Empty, DbType.Binary);
            cmd.ExecuteNonQuery();
        }


        /// <summary>
        /// Inserta la última linea de cierre en el fichero de control
        /// </summary>
        /// <param name="log">Log</param>
        public static void FinFicheroControl(LogApp log)
        {
            // When control-file writing is on and the file exists, appends a closing line unless
            // the last line already ends with sTextoAceptado followed by two sTextoResto. The
            // closing line is the first nine characters of the last line plus that same ending; a
            // partial last line is padded first, with two sTextoResto after one record and one
            // after two.
            try
            {
                if (DatosComunes.GrabarFicheroControlBeltalix)
                {
                    string sPath = string.Empty;

                    if (string.IsNullOrEmpty(DatosComunes.PathFicheroControlBeltalix))
                    {
                        sPath = Application.StartupPath;
                    }
                    else
                    {
                        sPath = DatosComunes.PathFicheroControlBeltalix;
                    }

                    // The control file is CONTROL\BALANZAS.RES under the configured folder or,
                    // when none is set, under the application's startup folder.
                    sPath = sPath + "\\CONTROL\\BALANZAS.RES";

                    if (File.Exists(sPath))
                    {
                        string sTextoUltimaLinea = string.Empty;
                        int iTotalRegistrosUltimaLinea = ContarRegistrosUltimaLinea(out sTextoUltimaLinea, log);

                        string sTextoAceptado = "AAAAA---------------------------------S";
                        string sTextoResto = "---------------------------------------S";

                        if (!sTextoUltimaLinea.EndsWith(sTextoAceptado + sTextoResto + sTextoResto))
                        {
                            // A last line shorter than nine characters makes Substring throw; the
                            // catch logs it and nothing is written.
                            string sPrimeraParte = sTextoUltimaLinea.Substring(0, 9);
                            string sTextoCompleto = sPrimeraParte + sTextoAceptado + sTextoResto + sTextoResto;
                            string sRelleno = string.Empty;

                            if (iTotalRegistrosUltimaLinea == 1)
                            {
                                sRelleno = sTextoResto + sTextoResto;
                            }
                            else if (iTotalRegistrosUltimaLinea == 2)
                            {
                                sRelleno = sTextoResto;
                            }

                            StreamWriter resultado = new StreamWriter(sPath, true, System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));

                            if (!string.IsNullOrEmpty(sRelleno))
                            {
                                resultado.Write(sRelleno);
                            }

                            // With zero records counted no newline is written, so the closing line
                            // continues the current last line.
                            if (iTotalRegistrosUltimaLinea != 0)
                            {
                                resultado.Write(resultado.NewLine);
                            }

                            resultado.Write(sTextoCompleto);

                            resultado.Close();
                            resultado.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.GuardaLog("Function: FinFicheroControl --> " + ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Cuenta los registros de la última línea
        /// </summary>
        /// <param name="ultimaLinea">Ultima línea del fichero</param>
        /// <param name="log">Log</param>
        /// <returns>Cuántos registros contiene</returns>
        private static int ContarRegistrosUltimaLinea(out string ultimaLinea, LogApp log)
        {
            // Reads to the last line of the control file and counts its records from its length. A
            // missing file gives 0 and an empty line; exceptions are logged and also give 0.
            int iTotalRegistrosUltimaLinea = 0;
            ultimaLinea = string.Empty;

            try
            {
                string sPath = string.Empty;
                if (string.IsNullOrEmpty(DatosComunes.PathFicheroControlBeltalix))
                {
                    sPath = Application.StartupPath;
                }
                else
                {
                    sPath = DatosComunes.PathFicheroControlBeltalix;
                }

                sPath = sPath + "\\CONTROL\\BALANZAS.RES";

                if (File.Exists(sPath))
                {
                    StreamReader reader = new StreamReader(sPath, System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));

                    while (!reader.EndOfStream)
                    {
                        ultimaLinea = reader.ReadLine();
                    }
                    reader.Close();
                    reader.Dispose();

                    // The thresholds follow the sizes GrabarFicheroControl writes: an 8-character
                    // header (2 + 4 + 2) and 40-character records (1 + 4 + 6 + 4 + 18 + 5 + 1 +
                    // 1). Under 48 characters gives 0, exactly 48 gives 1, 49 to 88 gives 2 and
                    // anything longer gives 3.
                    const int RIndiceInicioRegistrosUltimaLinea = 8;
                    const int RLongitudRegistro = 40;

                    if (ultimaLinea.Length < RIndiceInicioRegistrosUltimaLinea + RLongitudRegistro)
                    {
                        iTotalRegistrosUltimaLinea = 0;
                    }
                    else if (ultimaLinea.Length == RIndiceInicioRegistrosUltimaLinea + RLongitudRegistro)
                    {
                        iTotalRegistrosUltimaLinea = 1;
                    }
                    else if (ultimaLinea.Length <= RIndiceInicioRegistrosUltimaLinea + 2 * RLongitudRegistro)
                    {
                        iTotalRegistrosUltimaLinea = 2;
                    }
                    else
                    {
                        iTotalRegistrosUltimaLinea = 3;
                    }
                }
            }
            catch (Exception ex)
            {
                log.GuardaLog("Function: ContarRegistrosUltimaLinea --> " + ex.Message, ex.StackTrace);
            }
            return iTotalRegistrosUltimaLinea;
        }

        /// <summary>
        /// Graba el fichero de control
        /// </summary>
        /// <param name="sqlInsert">Sentencia insert</param>
        /// <param name="correcto">Correcto</param>
        /// <param name="log">Log</param>
        public static void GrabarFicheroControl(string sqlInsert, bool correcto, LogApp log)
        {
            // Works only on statements whose third word is dat_articulo; appends one 40-character
            // record per value tuple to the control file, three records per line. Errors are
            // logged and not thrown, so a failed write does not reach the caller.
            try
            {
                if (DatosComunes.GrabarFicheroControlBeltalix && sqlInsert.Split(' ')[2].Equals("dat_articulo"))
                {
                    // For "INSERT INTO dat_articulo (IdArticulo, IdSeccion, X) VALUES (5, 2, 0),
                    // (6, 3, 0) ON DUPLICATE ..." the splits give "(IdArticulo, IdSeccion, X) ",
                    // "5, 2, 0" and "6, 3, 0) ": element 0 is the column list and each later
                    // element one tuple.
                    string[] arrDatosControl = sqlInsert.Split(new string[] { "ON DUPLICATE KEY UPDATE" }, StringSplitOptions.RemoveEmptyEntries)[0].Split(new string[] { "dat_articulo " }, StringSplitOptions.RemoveEmptyEntries)[1].Split(new string[] { "VALUES (", "), (" }, StringSplitOptions.RemoveEmptyEntries);

                    string sOperacion = "A";
                    // The operation is "B" only when the text starts with DELETE, otherwise "A".
                    if (sqlInsert.StartsWith("DELETE"))
                    {
                        sOperacion = "B";
                    }

                    string sAccion = "S";
                    if (!correcto)
                    {
                        sAccion = "N";
                    }

                    string sMayorA99 = "00";

                    const string RPositions48 = "0022";

                    int iIdSeccion = 0;

                    // ObtenerValores drops the first character and the text after the last comma,
                    // so names come back as "IdArticulo", " IdSeccion", ...: the first without a
                    // leading space and the rest with one, which the lookups include; the last
                    // listed column is not among them.
                    List<string> lstValue = new List<string>(ObtenerValores(arrDatosControl[0], log));
                    int iIndexIdArticulo = lstValue.IndexOf("IdArticulo");
                    int iIndexIdSeccion = lstValue.IndexOf(" IdSeccion");
                    int iIndexCodInterno = lstValue.IndexOf(" CodInterno");
                    int iIndexTeclaDirecta = lstValue.IndexOf(" TeclaDirecta");
                    int iIndexDescripcion = lstValue.IndexOf(" Descripcion");
                    int iIndexPrecioConIVA = lstValue.IndexOf(" PrecioConIVA");
                    int iIndexIdTipo = lstValue.IndexOf(" IdTipo");


                    string sPath = string.Empty;
                    if (string.IsNullOrEmpty(DatosComunes.PathFicheroControlBeltalix))
                    {
                        sPath = Application.StartupPath;
                    }
                    else
                    {
                        sPath = DatosComunes.PathFicheroControlBeltalix;
                    }

                    sPath = sPath + "\\CONTROL\\BALANZAS.RES";
                    // The CONTROL folder is created when missing, so the first write starts a new
                    // file.
                    if (!Directory.Exists(Path.GetDirectoryName(sPath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(sPath));
                    }

                    // CONTAR LOS REGISTROS DE LA ÚLTIMA LÍNEA
                    string sTextoUltimaLinea1 = string.Empty;
                    int iEscritasEnUltimaLinea = ContarRegistrosUltimaLinea(out sTextoUltimaLinea1, log);

                    using (StreamWriter resultado = new StreamWriter(sPath, true, System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage)))
                    {
                    for (int i = 1; i < arrDatosControl.Length; i++)
                    {
                        // The leading space added here is the character ObtenerValores drops, so "
                        // 5, 2, 0)" gives "5" and " 2", aligned with the name indexes; the value
                        // after the last comma is dropped, like the last column name.
                        string[] arr = ObtenerValores(" " + arrDatosControl[i] + ")", log);
                        int.TryParse(arr[iIndexIdSeccion], out iIdSeccion);
                        int iIdArticulo = 0;
                        int.TryParse(arr[iIndexIdArticulo], out iIdArticulo);
                        int iCodInterno = 0;
                        int.TryParse(arr[iIndexCodInterno], out iCodInterno);
                        int iTeclaDirecta = 0;
                        int.TryParse(arr[iIndexTeclaDirecta], out iTeclaDirecta);
                        string sDescription = arr[iIndexDescripcion];
                        // Spaces and quotes are trimmed, "null" becomes empty, and the text is cut
                        // or padded to 18 characters: "'Pera'" becomes "Pera" plus 14 spaces.
                        sDescription = sDescription.TrimStart(' ', '\'');
                        sDescription = sDescription.TrimEnd(' ', '\'');
                        if (sDescription == "null")
                        {
                            sDescription = string.Empty;
                        }
                        if (sDescription.Length > 18)
                        {
                            sDescription = sDescription.Substring(0, 18);
                        }
                        sDescription = sDescription.Insert(sDescription.Length, new string(' ', 18 - sDescription.Length));
                        decimal dPrecioConIVA = 0;
                        // decimal.TryParse uses the current culture, and the price is written
                        // rounded to five digits, so 1234 becomes "01234".
                        decimal.TryParse(arr[iIndexPrecioConIVA], out dPrecioConIVA);
                        int iIdTipo = 0;
                        int.TryParse(arr[iIndexIdTipo], out iIdTipo);
                        // IdTipo 2 writes "N", any other value "P".
                        string sTipo = "P";
                        if (iIdTipo == 2)
                        {
                            sTipo = "N";
                        }

                        // Total registros última linea igual a 0(se pueden escribir 3)
                        // Total registros última linea igual a 1(se pueden escribir 2)
                        // Total registros última linea igual a 2(se puede escribir 1)
                        // Total registros última linea igual a 3(no se puede escribir nada más)

                        if (iEscritasEnUltimaLinea % 3 == 0)
                        {
                            // A line holds three records after a header of sMayorA99, RPositions48
                            // and the two-digit section of the record that opens the line.
                            // Starting from 2 records on the last line, the first tuple completes
                            // it (count 3) and the second opens a new line.
                            if (iEscritasEnUltimaLinea != 0)
                            {
                                resultado.Write(resultado.NewLine);
                            }
                            resultado.Write(sMayorA99);
                            resultado.Write(RPositions48);
                            resultado.Write(iIdSeccion.ToString("00"));
                            iEscritasEnUltimaLinea = 1;
                        }
                        else
                        {
                            iEscritasEnUltimaLinea++;
                        }
                        // Record layout, 40 characters: operation, 4-digit article, 6-digit
                        // internal code, 4-digit direct key, 18-character description, 5-digit
                        // price, type letter and the S/N result taken from correcto.
                        resultado.Write(sOperacion);
                        resultado.Write(iIdArticulo.ToString("0000"));
                        resultado.Write(iCodInterno.ToString("000000"));
                        resultado.Write(iTeclaDirecta.ToString("0000"));
                        resultado.Write(sDescription);
                        resultado.Write(dPrecioConIVA.ToString("00000"));
                        resultado.Write(sTipo);
                        resultado.Write(sAccion);
                    }
                    resultado.Close();
                    resultado.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                log.GuardaLog("Function: GuardarFicheroControl --> " + ex.Message, ex.StackTrace);
            }
        }
        #endregion
    }
}

/*
 * Deletes imported articles together with their group and pack links, fills the article-to-scale
 * table dat_articulo_t_b from articles flagged Modificado = 1, and loads the list of scales that
 * must receive changes. EliminarArticulosBalanza sets the shared flags eliminarArticuloGeneral and
 * importacionArticulosCorrecta. CargarAsociacionesArticulo reads eliminarArticuloGeneral to choose
 * between physically deleting articles with Operacion 'B' and resetting them to 'M'.
 * CargarBalanzasEnviarModificaciones refills the shared listaBalanzasEnviarModificaciones under a
 * lock, and the deletion method clears that same list when it fails. The smaller helpers run
 * single lookups through AccesoDatosGenerico, and EjecutarPaqueteSql runs a batch with a second
 * attempt after raising the server packet limit.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Threading;
using GeneralIntegration;
using System.Collections.Generic;
using ComunicacionesBalPC;
using System.Data.SqlClient;
using CommonClasses;

namespace RGI {
    public static partial class DataManager {

        /// <summary>
        /// Comprueba la existencia del articulo
        /// </summary>
        /// <param name="conexion"></param>
        /// <param name="idArticulo"></param>
        /// <returns></returns>
        private static bool ExisteArticulo(IDbConnection conexion, object idArticulo) {
            // The article id is concatenated into the SQL text as given, and the company is fixed
            // at 1. COUNT(*) always returns exactly one row, so Rows[0][0] is always present.
            string query = "Select count(*) from dat_articulo where idEmpresa=1 and idArticulo=" + idArticulo + ";";
            // The count comes back as an object and is parsed through its string form. Any
            // positive count gives true, so two duplicate rows still give true.
            if (Int32.Parse(AccesoDatosGenerico.EjecutaQuery(conexion, query).Tables[0].Rows[0][0].ToString()) > 0) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Comprueba si el texto debe modificar el texto
        /// </summary>
        /// <param name="conexion"></param>
        /// <param name="idArticulo"></param>
        /// <param name="campo"></param>
        /// <returns></returns>
        private static bool ComprobarModificadoTextos(IDbConnection conexion, object idArticulo, FileConfig.Field campo) {
            string valor = "";
            bool encontrado = false;
            // The position of each column in this SELECT is the index used by the switch below.
            // Texto1 to Texto20 map to indexes 0 to 19, and the five combined text columns map to
            // 20 to 24.
            string query = "Select Texto1, Texto2, Texto3, Texto4, Texto5, Texto6, Texto7, Texto8, Texto9, Texto10, Texto11, Texto12, Texto13, Texto14, Texto15, Texto16, Texto17, Texto18, Texto19, Texto20, texto1_texto2, texto3_texto4, texto5_texto6, texto7_texto8, texto9_texto10 from dat_articulo where idEmpresa=1 and idArticulo=" + idArticulo + ";";
            DataTable dt = AccesoDatosGenerico.EjecutaQuery(conexion, query).Tables[0];
            // When no article row exists the method returns true, so an article not yet stored
            // counts as having modified texts.
            if (dt.Rows.Count > 0) {
                // Field names are matched case-sensitively. A name outside this list returns
                // false, so such a field never marks texts as modified.
                switch (campo.name) {
                    case "Texto1": valor = dt.Rows[0][0].ToString(); encontrado = true; break;
                    case "Texto2": valor = dt.Rows[0][1].ToString(); encontrado = true; break;
                    case "Texto3": valor = dt.Rows[0][2].ToString(); encontrado = true; break;
                    case "Texto4": valor = dt.Rows[0][3].ToString(); encontrado = true; break;
                    case "Texto5": valor = dt.Rows[0][4].ToString(); encontrado = true; break;
                    case "Texto6": valor = dt.Rows[0][5].ToString(); encontrado = true; break;
                    case "Texto7": valor = dt.Rows[0][6].ToString(); encontrado = true; break;
                    case "Texto8": valor = dt.Rows[0][7].ToString(); encontrado = true; break;
                    case "Texto9": valor = dt.Rows[0][8].ToString(); encontrado = true; break;
                    case "Texto10": valor = dt.Rows[0][9].ToString(); encontrado = true; break;
                    case "Texto11": valor = dt.Rows[0][10].ToString(); encontrado = true; break;
                    case "Texto12": valor = dt.Rows[0][11].ToString(); encontrado = true; break;
                    case "Texto13": valor = dt.Rows[0][12].ToString(); encontrado = true; break;
                    case "Texto14": valor = dt.Rows[0][13].ToString(); encontrado = true; break;
                    case "Texto15": valor = dt.Rows[0][14].ToString(); encontrado = true; break;
                    case "Texto16": valor = dt.Rows[0][15].ToString(); encontrado = true; break;
                    case "Texto17": valor = dt.Rows[0][16].ToString(); encontrado = true; break;
                    case "Texto18": valor = dt.Rows[0][17].ToString(); encontrado = true; break;
                    case "Texto19": valor = dt.Rows[0][18].ToString(); encontrado = true; break;
                    case "Texto20": valor = dt.Rows[0][19].ToString(); encontrado = true; break;
                    case "Texto1_Texto2": valor = dt.Rows[0][20].ToString(); encontrado = true; break;
                    case "Texto3_Texto4": valor = dt.Rows[0][21].ToString(); encontrado = true; break;
                    case "Texto5_Texto6": valor = dt.Rows[0][22].ToString(); encontrado = true; break;
                    case "Texto7_Texto8": valor = dt.Rows[0][23].ToString(); encontrado = true; break;
                    case "Texto9_Texto10": valor = dt.Rows[0][24].ToString(); encontrado = true; break;
                    default: return false;
                }
            } else {
                return true;
            }

            // The field value is compared against the stored text wrapped in single quotes, which
            // means campo.value is expected to already hold the SQL-quoted literal. For example,
            // stored ABC and a field value of 'ABC' compare equal, and the method returns false.
            if (!campo.value.Equals("'" + valor + "'") && encontrado) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Devuelve el iva de un artiuclo
        /// </summary>
        /// <param name="comando"></param>
        /// <param name="conexion"></param>
        /// <param name="transaccion"></param>
        /// <param name="PorcentajeIVA"></param>
        /// <returns></returns>
        private static object IdIVAArticulo(IDbCommand comando, IDbConnection conexion, IDbTransaction transaccion, object PorcentajeIVA) {
            // Looks up the VAT id by percentage, with the value concatenated into the SQL text.
            string query = "Select IdIVA from dat_iva where PorcentajeIVA = " + PorcentajeIVA + ";";
            DataTable dt = AccesoDatosGenerico.EjecutaQuery(conexion, query).Tables[0];
            // If several VAT rows share the percentage, the first row returned is used.
            if (dt.Rows.Count > 0) {
                return dt.Rows[0][0];
            } else {
                // When no VAT row matches, the result is the string "null". Concatenated into SQL
                // text, that string reads as a NULL literal rather than as a quoted value.
                return "null";
            }
        }

        /// <summary>
        /// Ejecuta un paquete de sentencias
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="conexion"></param>
        /// <param name="transaccion"></param>
        /// <returns></returns>
        private static int EjecutarPaqueteSql(string sql, IDbConnection conexion, IDbTransaction transaccion, FrmReport report) {
            int filasAfectadas = 0;
            IDbCommand comando = null;
            // The command is bound to the caller's transaction, so the batch is committed or
            // rolled back together with the rest of the work.
            comando = AccesoDatosGenerico.CreateCommand(conexion, sql);
            comando.Transaction = transaccion;
            try {
                filasAfectadas = comando.ExecuteNonQuery();
            } catch (Exception error) {
                // Only an error whose message contains "Unable to write to stream" triggers the
                // second attempt. Every other error is rethrown unchanged.
                if (error.Message.Contains("Unable to write to stream")) {

                    // This statement raises the server's global max_allowed_packet. It runs on a
                    // separate connection, not on the caller's connection.
                    string sqlCommand = @"set global max_allowed_packet=8589934592;";
                    // The separate connection reuses the shared connection string, switches to the
                    // current connection's database and sets a long connection timeout.
                    string ConexionString = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(AccesoDatosGenerico.ConnectionString) { Database = conexion.Database, ConnectionTimeout = 10000 }.ConnectionString;
                    MySql.Data.MySqlClient.MySqlConnection connection = null;
                    try {
                        connection = new MySql.Data.MySqlClient.MySqlConnection(ConexionString);
                        MySql.Data.MySqlClient.MySqlCommand comand = new MySql.Data.MySqlClient.MySqlCommand();
                        comand.Connection = connection;
                        comand.CommandType = System.Data.CommandType.Text;
                        comand.CommandText = (sqlCommand);

                        if (connection.State != System.Data.ConnectionState.Open) {
                            connection.Open();
                        }

                        comand.CommandText = sqlCommand;
                        // Runs the SET GLOBAL statement. Its return value is overwritten straight
                        // away by the next line.
                        filasAfectadas = Convert.ToInt32(comand.ExecuteNonQuery());
                        // Re-executes the original batch on the original command and transaction.
                        // The row count from this run is the value the method returns.
                        filasAfectadas = comando.ExecuteNonQuery();
                        comand.Dispose();
                    } catch (Exception ex) {
                        throw ex;
                    } finally {
                        // The side connection is disposed whether or not the second attempt
                        // succeeded.
                        if (connection != null) {
                            connection.Dispose();
                        }
                    }
                    // The two-second pause happens only on the path that retried successfully.
                    System.Threading.Thread.Sleep(2000);
                } else {
                    throw error;
                }
            }

            return filasAfectadas;
        }

        /// <summary>
        /// Eliminar articulos
        /// </summary>
        /// <param name="conexion"></param>
        /// <param name="transaccion"></param>
        /// <param name="lstFilas"></param>
        public static void EliminarArticulosBalanza(IDbConnection conexion, IDbTransaction transaccion, List<FileConfig> lstFilas, FrmMain form) {
            int numLinea = 0;
            string operaciones = string.Empty;
            // The flag starts true for every call. The first row whose Operacion field carries a
            // group list switches it to false, and it stays false for the rest of the batch.
            // CargarAsociacionesArticulo reads it afterwards.
            eliminarArticuloGeneral = true;
            // Collects the distinct section ids seen in the rows, with 0 standing for a missing or
            // unparseable section.
            List<int> seccionesSinCortar = new List<int>();
            try {
                // An empty list does nothing and leaves importacionArticulosCorrecta as it was.
                if (lstFilas.Count > 0) {
                    // The flag is cleared before any work starts and set again only after the
                    // delete batch has run, so an exception leaves it false.
                    importacionArticulosCorrecta = false;
                    bool hayPacks = false;
                    bool hayArticulos = false;
                    StringBuilder sbArticulos = new StringBuilder();
                    StringBuilder sbArticuloGrupo = new StringBuilder();
                    StringBuilder sbArticuloPack = new StringBuilder();
                    StringBuilder sbModificaPack = new StringBuilder();
                    // Holds the article ids bound as @idArticulo0, @idArticulo1 and so on. An id's
                    // position in the list is its parameter suffix.
                    List<object> valoresArticulo = new List<object>();
                    // Each builder starts with its statement header. Every condition is then
                    // appended as "(...) or ", and the trailing "or " is cut off after the loop.
                    InsertarCabeceraEliminarArticulo(sbArticulos);
                    InsertarCabeceraEliminarArticuloGrupo(sbArticuloGrupo);
                    InsertarCabeceraElininarArticuloPack(sbArticuloPack);
                    InsertarCabeceraModificarPack(sbModificaPack);
                    foreach (FileConfig fila in lstFilas) {
                        // int.MinValue marks "no IdSeccion field seen" and is turned into 0 after
                        // the field loop.
                        int idSecccion = int.MinValue;
                        object idArticulo = string.Empty;
                        string descripcion = string.Empty;
                        operaciones = string.Empty;
                        int pluPack = int.MinValue;
                        bool eliminacionArticulo = true;
                        foreach (FileConfig.Field campo in fila.listFields) {
                            // An IdSeccion value that cannot be parsed becomes section 0.
                            if ("IdSeccion".Equals(campo.name) && !int.TryParse(Convert.ToString(campo.value), out idSecccion)) {
                                idSecccion = 0;
                            }

                            if ("IdArticulo".Equals(campo.name)) {
                                idArticulo = campo.value;
                            }

                            if ("Descripcion".Equals(campo.name)) {
                                descripcion = Convert.ToString(campo.value);
                            }

                            if ("Operacion".Equals(campo.name)) {
                                // The operation text is taken from groupArticle, not from the
                                // field's value.
                                operaciones = campo.groupArticle;
                                if (!String.IsNullOrEmpty(Convert.ToString(operaciones)) && eliminarArticuloGeneral) {
                                    eliminarArticuloGeneral = false;
                                }
                            }

                            // The article id is parsed from the IdArticulo value read so far, so
                            // this only compares correctly when IdArticulo comes before PluPack in
                            // listFields; otherwise the id is 0. For example, article 100 with
                            // PluPack 500 is treated as a pack link: the link (100, 500) is
                            // deleted, pack 500 is marked modified, and article 100 itself is
                            // kept.
                            if ("PluPack".Equals(campo.name)) {
                                if (!int.TryParse(Convert.ToString(campo.value), out pluPack)) {
                                    pluPack = 0;
                                }

                                int id;
                                if (!int.TryParse(Convert.ToString(idArticulo), out id)) {
                                    id = 0;
                                }

                                // A PluPack equal to the article id, or one that is 0 or negative,
                                // leaves the row as an ordinary article deletion.
                                if (pluPack != id && pluPack > 0) {
                                    eliminacionArticulo = false;
                                    hayPacks = true;
                                    sbArticuloPack.Append("(IdArticulo = " + id + " and IdPack = " + pluPack + ") or ");
                                    sbModificaPack.Append("(IdArticulo = " + pluPack + " and IdEmpresa = 1) or ");
                                }
                            }

                            // The field loop stops as soon as id, description and operation are
                            // all known. Fields after that point, including a later PluPack, are
                            // not read.
                            if (idSecccion != -1 && !String.IsNullOrEmpty(Convert.ToString(idArticulo)) && !String.IsNullOrEmpty(descripcion) && !string.IsNullOrEmpty(operaciones)) {
                                break;
                            }
                        }

                        if (idSecccion == int.MinValue) {
                            idSecccion = 0;
                        }
                        if (!seccionesSinCortar.Contains(idSecccion)) {
                            seccionesSinCortar.Add(idSecccion);
                        }

                        if (eliminacionArticulo) {
                            hayArticulos = true;
                            // The parameter name is built from the current count before the id is
                            // added, so the name matches the id's position in valoresArticulo.
                            string nombreParametro = "@idArticulo" + valoresArticulo.Count;
                            valoresArticulo.Add(idArticulo);
                            sbArticulos.Append("(IdArticulo = " + nombreParametro + " and IdEmpresa = 1) or ");
                            // While the general flag is still true, the article's links are
                            // deleted in every group. Once the flag is false, only the groups
                            // listed in operaciones are deleted. Rows processed before the flag
                            // flipped keep the general form. A row with the flag false and no
                            // operations adds no group condition.
                            if (eliminarArticuloGeneral) {
                                sbArticuloGrupo.Append("(IdEmpresa = 1 AND IdArticulo = " + nombreParametro + ") or ");
                            } else if (!string.IsNullOrEmpty(Convert.ToString(operaciones))) {
                                List<int> grupos = new List<int>();
                                AddGrupoLista(grupos, operaciones);
                                string filtroGrupos = string.Empty;
                                // If AddGrupoLista yields groups 3 and 7, this builds "AND
                                // (IdGrupo = 3 OR IdGrupo = 7". The closing parenthesis is added
                                // below.
                                for (int index = 0; index < grupos.Count; index++) {
                                    if (index == 0) {
                                        filtroGrupos = "AND (IdGrupo = " + grupos[index];
                                    } else {
                                        filtroGrupos += " OR IdGrupo = " + grupos[index];
                                    }
                                }
                                // With no groups parsed, the filter stays empty and the condition
                                // covers every group of that article.
                                if (!string.IsNullOrEmpty(filtroGrupos)) {
                                    filtroGrupos += ")";
                                }
                                sbArticuloGrupo.Append("(IdEmpresa = 1 " + filtroGrupos + " AND IdArticulo = " + nombreParametro + ") or ");
                            }
                        }
                        string strTraduccion = Convert.ToString(idArticulo);
                        if (!string.IsNullOrEmpty(descripcion)) {
                            strTraduccion = strTraduccion + " - " + descripcion;
                        }
                        // Shows the deleted article's id and description in the main form while
                        // the loop runs.
                        form.RegArticulo = AccesoMensajes.ObtenerTraduccion("ArticuloBorrado") + " " + strTraduccion;

                        // DoEvents keeps the form responsive. A 1 ms sleep runs on every
                        // FrecuenciaSleep-th row, starting with the first row because numLinea
                        // begins at 0.
                        System.Windows.Forms.Application.DoEvents();
                        if (numLinea % FrmMain.FrecuenciaSleep == 0) {
                            Thread.Sleep(1);
                        }
                        // Closing the application aborts the deletion by throwing. The catch below
                        // then clears the scale list.
                        if (FrmMain.CerrarAplicacion) {
                            throw new Exception(LogApl.userClosed);
                        }
                        ++numLinea;
                    }

                    string query = string.Empty;
                    if (hayArticulos) {
                        // Dropping the last three characters removes "or " and leaves a space
                        // before the semicolon, for example "... = @idArticulo0) ;".
                        sbArticulos = sbArticulos.Remove(sbArticulos.Length - 3, 3);
                        sbArticulos.Append(";");

                        // This test is made before trimming, because the header alone never ends
                        // with ") or ". When no group condition was added, the group DELETE is
                        // left out of the batch.
                        bool hayGrupos = sbArticuloGrupo.ToString().EndsWith(") or ");
                        sbArticuloGrupo = sbArticuloGrupo.Remove(sbArticuloGrupo.Length - 3, 3);
                        sbArticuloGrupo.Append(";");

                        if (hayGrupos) {
                            sbArticulos.Append(sbArticuloGrupo);
                        }

                        query += sbArticulos.ToString();
                    }

                    // Pack statements go after the article statements: first the UPDATE that marks
                    // the pack articles modified, then the DELETE of the pack links.
                    if (hayPacks) {
                        if (hayPacks) {
                            sbModificaPack = sbModificaPack.Remove(sbModificaPack.Length - 3, 3);
                            sbModificaPack.Append(";");
                            query += sbModificaPack.ToString();
                        }

                        sbArticuloPack = sbArticuloPack.Remove(sbArticuloPack.Length - 3, 3);
                        sbArticuloPack.Append(";");

                        query += sbArticuloPack.ToString();
                    }

                    // All statements run as one command inside the caller's transaction. The
                    // article DELETE and the group DELETE share the same @idArticuloN parameters.
                    IDbCommand comando = AccesoDatosGenerico.CreateCommand(conexion, query);
                    comando.Transaction = transaccion;
                    for (int index = 0; index < valoresArticulo.Count; index++) {
                        IDbDataParameter parametro = comando.CreateParameter();
                        parametro.ParameterName = "@idArticulo" + index;
                        parametro.Value = valoresArticulo[index];
                        comando.Parameters.Add(parametro);
                    }
                    // Whatever affected-row count the provider reports for the whole batch is the
                    // number written to the report, where it replaces the "*" in the translated
                    // text.
                    int columnasAfectadas = comando.ExecuteNonQuery();

                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ItemsDeleted").Replace("*", columnasAfectadas.ToString()));
                    importacionArticulosCorrecta = true;
                }
            } catch (Exception ex) {
                // On any failure the shared scale list is emptied under its lock, leaving no
                // scales queued for sending, and the exception is rethrown.
                lock (listaBalanzasEnviarModificaciones) {
                    listaBalanzasEnviarModificaciones.Clear();
                }
                throw ex;
            }
        }

        #region Cargar Asociaciones

        /// <summary>
        /// Inserta la cabecera del eliminar articulo grupos
        /// </summary>
        /// <param name="sbArticuloGrupo"></param>
        private static void InsertarCabeceraEliminarArticuloGrupo(StringBuilder sbArticuloGrupo) {
            sbArticuloGrupo.Append("DELETE FROM dat_articulo_grupos WHERE ");
        }

        /// <summary>
        /// Inserta la cabecera del elimnar articulo pack
        /// </summary>
        /// <param name="sbArticuloPack"></param>
        private static void InsertarCabeceraElininarArticuloPack(StringBuilder sbArticuloPack) {
            sbArticuloPack.Append("DELETE FROM dat_articulo_pack WHERE ");
        }

        /// <summary>
        /// Inserta la cabecera del modificar pack
        /// </summary>
        /// <param name="sbModificaPack"></param>
        private static void InsertarCabeceraModificarPack(StringBuilder sbModificaPack) {
            // Pack articles are marked Modificado = 1 with user 'rgi', so the association load,
            // which selects articles with Modificado = 1, picks them up.
            sbModificaPack.Append("UPDATE dat_articulo SET Modificado = 1, Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP() WHERE ");
        }

        /// <summary>
        /// Carga las asociaciones de los articulos a enviar en la tabla t_b
        /// </summary>
        /// <param name="conexion"></param>
        /// <param name="transaccion"></param>
        /// <param name="sqlListaBalanzas"></param>
        public static void CargarAsociacionesArticulo(IDbConnection conexion, IDbTransaction transaccion, string sqlListaBalanzas, GeneralConfig fichero) {
            // buscar todos los articulos a modificar
            string query = "INSERT INTO dat_articulo_t_b ";
            // The INSERT has no column list. The order of the selected values must therefore
            // follow the column order of dat_articulo_t_b, with the constant 1 in the Modificado
            // position.
            query += "SELECT D.IdArticulo, A.IdEmpresa, A.IdTienda, A.IdBalanza, 1, ";
            // The EAN flag is a constant 1 or 0 taken from the configuration. The three flags
            // below copy the article's own flag when enabled and are 0 otherwise.
            if (fichero.GetModificadoEANScanner()) {
                query += "1, ";
            } else {
                query += "0, ";
            }
            if (fichero.GetModificadoTextos()) {
                query += "D.ModificadoTextos, ";
            } else {
                query += "0, ";
            }
            if (fichero.GetModificadoTextoG()) {
                query += "D.ModificadoTextoG, ";
            } else {
                query += "0, ";
            }
            if (fichero.GetModificadoNutricionales()) {
                query += "D.ModificadoNutricionales, ";
            } else {
                query += "0, ";
            }
            query += "D.Operacion, 'usuario', CURRENT_TIMESTAMP() FROM dat_articulo D ";

            // When sending only by groups and the import carried groups, scales are reached
            // through modified article-group links and the scale's IdGrupoArticulos, skipping
            // scales with Operacion 'B'. Otherwise scales are reached through the sections linked
            // to each scale.
            if ("1".Equals(FrmMain.SEND_ONLY_GROUPS) && importacionConGrupo) {
                query += " inner join dat_articulo_grupos G ON D.IdEmpresa = G.IdEmpresa AND D.IdArticulo = G.IdArticulo " +
                    " inner join dat_balanza A ON A.IdGrupoArticulos = G.IdGrupo " +
                    " WHERE D.Modificado = 1  and G.Modificado=1 and A.Operacion<>'B' ";
            } else {
                query += " inner join dat_balanzas_secciones A ON D.IdEmpresa = A.IdEmpresa AND D.IdSeccion = A.IdSeccion " +
                    " WHERE D.Modificado = 1 ";
            }

            // Without the license, only scales of the store in Globales.idTiendaMono are
            // associated.
            if (!FuncionesComunes.EstadoLicencia("DFS_MTT", false)) { //si no tiene la licencia mtt solo tenemos acceso a la tienda especificada en conf
                query += " and A.IdTienda= " + Globales.idTiendaMono;
            }
            // The scale filter is appended directly after the WHERE conditions, so it must be text
            // that continues that clause.
            if (!string.IsNullOrEmpty(sqlListaBalanzas)) {
                query += sqlListaBalanzas;
            }

            // An existing article/scale row is updated in place instead of producing a
            // duplicate-key error.
            query += " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), ModificadoTextos=VALUES(ModificadoTextos),"
                 + "  ModificadoTextoG=VALUES(ModificadoTextoG), ModificadoEAN=VALUES(ModificadoEAN), ModificadoNutricionales=VALUES(ModificadoNutricionales), TimeStamp=VALUES(TimeStamp);";

            // Se recuperan los articulos eliminados
            if (eliminarArticuloGeneral) {
                // Finds every scale that receives each article marked 'B', along with its type and
                // extended text. Those texts and pack links are then queued for deletion.
                string sqlDeleteArticulos = "SELECT A.IdArticulo, A.IdTipo, A.IdTextoExtendido, B.IdEmpresa, B.IdTienda, B.IdBalanza FROM dat_articulo A ";
                if ("1".Equals(FrmMain.SEND_ONLY_GROUPS) && importacionConGrupo) {
                    sqlDeleteArticulos += "inner join dat_articulo_grupos G ON A.IdEmpresa = G.IdEmpresa AND A.IdArticulo = G.IdArticulo " +
                        "inner join dat_balanza B ON B.IdGrupoArticulos = G.IdGrupo ";
                } else {
                    sqlDeleteArticulos += "inner join dat_balanzas_secciones B ON B.IdEmpresa = A.IdEmpresa AND B.IdSeccion = A.IdSeccion ";
                }
                sqlDeleteArticulos += "where A.Operacion = 'B';";
                // This SELECT runs immediately, before the batch being built here is executed, so
                // it still sees the 'B' articles.
                DataTable dtArticulosDelete = AccesoDatosGenerico.EjecutaQuery(conexion, sqlDeleteArticulos).Tables[0];
                if (dtArticulosDelete.Rows.Count > 0) {
                    foreach (DataRow fila in dtArticulosDelete.Rows) {
                        // Textos extendidos
                        string idTextoExtendido = Convert.ToString(fila["IdTextoExtendido"]);
                        // Each scale row queues a 'B' operation for the extended text on that
                        // scale and deletes the text. An extended text reached through several
                        // scales produces these statements once per scale.
                        if (!string.IsNullOrEmpty(idTextoExtendido)) {
                            query += "INSERT INTO dat_txtextendido_t_b (IdTextoExtendido, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) VALUES";
                            query += "(" + idTextoExtendido + ", " + Convert.ToString(fila["IdEmpresa"]) + ", " + Convert.ToString(fila["IdTienda"]) + ", " + Convert.ToString(fila["IdBalanza"]) + ", 1, 'B', 'rgi' ) ON DUPLICATE KEY UPDATE Modificado=1, Operacion='B', TimeStamp=VALUES(TimeStamp);";
                            query += "DELETE FROM dat_txtextendido WHERE IdTextoExtendido = " + idTextoExtendido + ";";
                        }

                        // Packs
                        string tipoArticulo = Convert.ToString(fila["IdTipo"]);
                        // Articles whose IdTipo is "9" have every pack link in which they are the
                        // pack removed.
                        if (!string.IsNullOrEmpty(tipoArticulo) && "9".Equals(tipoArticulo)) {
                            query += "DELETE FROM dat_articulo_pack WHERE IdPack= " + Convert.ToString(fila["IdArticulo"]) + ";";
                        }
                    }
                }
                // This DELETE comes after the INSERT into dat_articulo_t_b in the same batch, so
                // the 'B' operation has already been copied to the scale associations before the
                // articles are removed.
                query += "DELETE FROM dat_articulo where Operacion = 'B';";
            } else {
                // When only specific groups were affected, 'B' articles are not deleted. They are
                // reset to 'M' and unflagged after their 'B' operation has been copied to the
                // associations.
                query += @"UPDATE dat_articulo set Modificado = 0, Operacion = 'M' WHERE Modificado = 1 AND Operacion = 'B';";
            }

            // The association insert and the deletion statements run as a single batch inside the
            // caller's transaction.
            IDbCommand comando = AccesoDatosGenerico.CreateCommand(conexion, query.ToString());
            comando.Transaction = transaccion;
            comando.ExecuteNonQuery();

            // For this client, every modified extended text is also queued for each scale that
            // already has an association row for an article using that text.
            if (FrmMain.CLIENTE_ACTUAL == Globales.Cliente.SYTANIA) {
                string sql2 = "Select t.IdTextoExtendido, b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, t.Operacion, 'rgi' " +
                    "from dat_txtextendido t inner join dat_articulo a on t.IdTextoExtendido=a.IdTextoExtendido " +
                    "inner join dat_articulo_t_b b on a.IdArticulo=b.IdArticulo where t.Modificado=1";
                DataTable dt = AccesoDatosGenerico.EjecutaQuery(conexion, sql2).Tables[0];
                if (dt.Rows.Count > 0) {
                    query = "insert into dat_txtextendido_t_b (IdTextoExtendido, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) VALUES ";
                    foreach (DataRow fila in dt.Rows) {
                        // Each row becomes one VALUES tuple. Operacion is quoted, and the other
                        // values are concatenated as they are.
                        query += " (" + fila["IdTextoExtendido"] + ", " + fila["IdEmpresa"] + ", " + fila["IdTienda"] + ", " + fila["IdBalanza"] + ", 1, '" + fila["Operacion"] + "', 'rgi'),";
                    }
                    // Removes the comma left after the last tuple.
                    query = query.Substring(0, query.Length-1);
                    query += " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado);";
                    IDbCommand comando2 = AccesoDatosGenerico.CreateCommand(conexion, query);
                    comando2.Transaction = transaccion;
                    comando2.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Carga las asociaciones de los articulos a enviar en la tabla t_b
        /// </summary>
        /// <param name="conexion"></param>
        /// <param name="transaccion"></param>
        /// <param name="sqlListaBalanzasFichero"></param>
        /// <param name="idImportacion"></param>
        public static void CargarAsociacionesImportacion(IDbConnection conexion, IDbTransaction transaccion, string sqlListaBalanzasFichero, GeneralConfig ficheroImportacion_, int idImportacion) {
            // Checks whether this import has its own scale list in dat_balanzas_dorrorel. If it
            // does, associations are limited to those scales; if not, every scale of the article's
            // section is used.
            string query = "SELECT * from dat_balanzas_dorrorel WHERE IdIntegracion = " + idImportacion + " AND IdTipoIntegracion = " + Convert.ToInt32(FuncionesComunes.TipoIntegracion.Importacion);
            DataTable dataTable = AccesoDatosGenerico.EjecutaQuery(conexion, query).Tables[0];

            query = @"INSERT INTO dat_articulo_t_b " +
                    @"SELECT D.IdArticulo, A.IdEmpresa, A.IdTienda, A.IdBalanza, 1, ";
            // Unlike CargarAsociacionesArticulo, all four flags here are constants taken from the
            // import configuration, not copied from the article's own flags.
            if (ficheroImportacion_.GetModificadoEANScanner()) {
                query += "1, ";
            } else {
                query += "0, ";
            }
            if (ficheroImportacion_.GetModificadoTextos()) {
                query += "1, ";
            } else {
                query += "0, ";
            }
            if (ficheroImportacion_.GetModificadoTextoG()) {
                query += "1, ";
            } else {
                query += "0, ";
            }
            if (ficheroImportacion_.GetModificadoNutricionales()) {
                query += "1, ";
            } else {
                query += "0, ";
            }
            query += "D.Operacion, 'usuario', CURRENT_TIMESTAMP() " +
                    @"FROM dat_articulo D inner join dat_balanzas_secciones A ON D.IdEmpresa = A.IdEmpresa AND D.IdSeccion = A.IdSeccion ";
            // The extra join restricts associations to the scales registered for this import id
            // and for the import integration type.
            if (dataTable.Rows.Count > 0) {
                query += " INNER JOIN dat_balanzas_dorrorel C ON (A.IdEmpresa = C.IdEmpresa) AND (A.IdTienda = C.IdTienda) AND (A.IdBalanza = C.IdBalanza) " +
                " WHERE C.IdIntegracion = " + idImportacion + " AND C.IdTipoIntegracion = " + Convert.ToInt32(FuncionesComunes.TipoIntegracion.Importacion) + " AND D.Modificado = 1 ";
            } else {
                query += " WHERE D.Modificado = 1 ";
            }
            if (!FuncionesComunes.EstadoLicencia("DFS_MTT", false)) { //si no tiene la licencia mtt solo tenemos acceso a la tienda especificada en conf
                query += " and A.IdTienda= " + Globales.idTiendaMono;
            }
            if (!string.IsNullOrEmpty(sqlListaBalanzasFichero)) {
                query += sqlListaBalanzasFichero;
            }
            // An existing article/scale row is updated rather than duplicated, so repeated imports
            // refresh the flags and operation.
            query += " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), ModificadoTextos=VALUES(ModificadoTextos),"
                 + "  ModificadoTextoG=VALUES(ModificadoTextoG), ModificadoEAN=VALUES(ModificadoEAN), ModificadoNutricionales=VALUES(ModificadoNutricionales), TimeStamp=VALUES(TimeStamp);";

            IDbCommand comando = AccesoDatosGenerico.CreateCommand(conexion, query.ToString());
            comando.Transaction = transaccion;
            comando.ExecuteNonQuery();
        }

        #endregion Cargar Asociaciones

        /// <summary>
        /// Carga las balanzas a enviar las modificaciones
        /// </summary>
        /// <param name="conexion"></param>
        /// <param name="sqlListaBalanzas"></param>
        /// <param name="soloModificado"></param>
        public static void CargarBalanzasEnviarModificaciones(IDbConnection conexion, string sqlListaBalanzas, bool soloModificado) {
            string sql = string.Empty;
            // There are three modes. With CS_1000, every active scale not marked 'B' is loaded.
            // With soloModificado, the scales with pending rows in any of the seven association
            // tables are loaded. Otherwise, every active scale not marked 'B' is loaded, with the
            // license and list filters applied.
            if (Globales.CS_1000) {
                sql = "select B.IdEmpresa, B.IdTienda, B.IdBalanza, B.* FROM dat_balanza B WHERE Operacion != 'B' and ActivedScale = 1";
                if (!string.IsNullOrEmpty(sqlListaBalanzas)) {
                    // The incoming filter is written against alias A, so it is rewritten to alias
                    // B. The UNION parts below rewrite it the same way for their own aliases.
                    sql += sqlListaBalanzas.Replace("A.IdBalanza", "B.IdBalanza").Replace("A.IdTienda", "B.IdTienda");
                }
            } else if (soloModificado) {
                sql = "SELECT A.IdEmpresa, A.IdTienda, A.IdBalanza, B.*  " +
                        "FROM dat_articulo_t_b A INNER JOIN dat_balanza B ON A.IdEmpresa = B.IdEmpresa AND A.IdTienda = B.IdTienda AND A.IdBalanza = B.IdBalanza  " +
                        "WHERE A.Modificado = 1 OR A.ModificadoEAN = 1 OR A.ModificadoTextos = 1 OR A.ModificadoTextoG = 1 OR A.ModificadoNutricionales = 1";
                if (!string.IsNullOrEmpty(sqlListaBalanzas)) {
                    sql += sqlListaBalanzas;
                }
                if (!FuncionesComunes.EstadoLicencia("DFS_MTT", false)) { //si no tiene la licencia mtt solo tenemos acceso a la tienda especificada en conf
                    sql += " AND A.IdTienda= " + Globales.idTiendaMono;
                }
                // GROUP BY gives one row per scale in each part. Because every column comes from
                // dat_balanza, UNION then removes repeats, and a scale with pending data in
                // several tables appears once.
                sql += " GROUP BY A.IdEmpresa, A.IdTienda, A.IdBalanza";

                sql += " UNION select C.IdEmpresa, C.IdTienda, C.IdBalanza, D.*  " +
                    "FROM dat_logos_articulo_t_b C INNER JOIN dat_balanza D ON C.IdEmpresa = D.IdEmpresa AND C.IdTienda = D.IdTienda AND C.IdBalanza = D.IdBalanza  " +
                    "WHERE C.Modificado = 1 ";
                if (!string.IsNullOrEmpty(sqlListaBalanzas)) {
                    sql += sqlListaBalanzas.Replace("A.IdBalanza", "C.IdBalanza").Replace("A.IdTienda", "C.IdTienda");
                }
                if (!FuncionesComunes.EstadoLicencia("DFS_MTT", false)) { //si no tiene la licencia mtt solo tenemos acceso a la tienda especificada en conf
                    sql += " AND C.IdTienda= " + Globales.idTiendaMono;
                }
                sql += " GROUP BY C.IdEmpresa, C.IdTienda, C.IdBalanza";

                sql += " UNION select E.IdEmpresa, E.IdTienda, E.IdBalanza, F.*  " +
                    "FROM dat_ofertas_temporales_t_b E INNER JOIN dat_balanza F ON E.IdEmpresa = F.IdEmpresa AND E.IdTienda = F.IdTienda AND E.IdBalanza = F.IdBalanza  " +
                    "WHERE E.Modificado = 1 ";
                if (!string.IsNullOrEmpty(sqlListaBalanzas)) {
                    sql += sqlListaBalanzas.Replace("A.IdBalanza", "E.IdBalanza").Replace("A.IdTienda", "E.IdTienda");
                }
                if (!FuncionesComunes.EstadoLicencia("DFS_MTT", false)) { //si no tiene la licencia mtt solo tenemos acceso a la tienda especificada en conf
                    sql += " AND E.IdTienda= " + Globales.idTiendaMono;
                }
                sql += " GROUP BY E.IdEmpresa, E.IdTienda, E.IdBalanza";

                sql += " UNION select G.IdEmpresa, G.IdTienda, G.IdBalanza, H.*  " +
                    "FROM dat_clase_t_b G INNER JOIN dat_balanza H ON G.IdEmpresa = H.IdEmpresa AND G.IdTienda = H.IdTienda AND G.IdBalanza = H.IdBalanza  " +
                    "WHERE G.Modificado = 1";
                if (!string.IsNullOrEmpty(sqlListaBalanzas)) {
                    sql += sqlListaBalanzas.Replace("A.IdBalanza", "G.IdBalanza").Replace("A.IdTienda", "G.IdTienda");
                }
                if (!FuncionesComunes.EstadoLicencia("DFS_MTT", false)) { //si no tiene la licencia mtt solo tenemos acceso a la tienda especificada en conf
                    sql += " AND G.IdTienda= " + Globales.idTiendaMono;
                }
                sql += " GROUP BY G.IdEmpresa, G.IdTienda, G.IdBalanza";

                sql += " UNION select I.IdEmpresa, I.IdTienda, I.IdBalanza, J.*  " +
                    "FROM dat_elem_asociado_t_b I INNER JOIN dat_balanza J ON I.IdEmpresa = J.IdEmpresa AND I.IdTienda = J.IdTienda AND I.IdBalanza = J.IdBalanza  " +
                    "WHERE I.Modificado = 1";
                if (!string.IsNullOrEmpty(sqlListaBalanzas)) {
                    sql += sqlListaBalanzas.Replace("A.IdBalanza", "I.IdBalanza").Replace("A.IdTienda", "I.IdTienda");
                }
                if (!FuncionesComunes.EstadoLicencia("DFS_MTT", false)) { //si no tiene la licencia mtt solo tenemos acceso a la tienda especificada en conf
                    sql += " AND I.IdTienda= " + Globales.idTiendaMono;
                }
                sql += " GROUP BY I.IdEmpresa, I.IdTienda, I.IdBalanza";

                // The seller and VAT parts apply neither the scale-list filter nor the
                // single-store restriction.
                sql += " UNION select K.IdEmpresa, L.IdTienda, L.IdBalanza, L.*  " +
                    "FROM dat_vendedor_t_b K INNER JOIN dat_balanza L ON K.IdEmpresa = L.IdEmpresa AND K.IdTienda = L.IdTienda AND K.IdBalanza = L.IdBalanza  " +
                    "WHERE K.Modificado = 1";
                sql += " GROUP BY K.IdEmpresa, K.IdTienda, K.IdBalanza";

                sql += " UNION select M.IdEmpresa, N.IdTienda, N.IdBalanza, N.*  " +
                    "FROM dat_iva_t_b M INNER JOIN dat_balanza N ON M.IdEmpresa = N.IdEmpresa AND M.IdTienda = N.IdTienda AND M.IdBalanza = N.IdBalanza  " +
                    "WHERE M.Modificado = 1";
                sql += " GROUP BY M.IdEmpresa, M.IdTienda, M.IdBalanza";
            } else {
                // Every active scale not marked 'B' is loaded, narrowed by the license and by the
                // optional scale list.
                sql = "SELECT A.IdEmpresa, A.IdTienda, A.IdBalanza, A.* FROM dat_balanza A WHERE Operacion != 'B' and ActivedScale = 1";

                if (!FuncionesComunes.EstadoLicencia("DFS_MTT", false)) { //si no tiene la licencia mtt solo tenemos acceso a la tienda especificada en conf
                    sql += " AND IdTienda= " + Globales.idTiendaMono;
                }
                if (!string.IsNullOrEmpty(sqlListaBalanzas)) {
                    sql += sqlListaBalanzas;
                }
                sql += " GROUP BY A.IdEmpresa, A.IdTienda, A.IdBalanza";
            }

            // The list is cleared and refilled inside the lock, so readers taking the same lock
            // see either the old list or the complete new one. If the query throws, the list stays
            // empty.
            lock (listaBalanzasEnviarModificaciones) {
                listaBalanzasEnviarModificaciones.Clear();
                DataSet ds = AccesoDatosGenerico.EjecutaQuery(conexion, sql);
                foreach (DataRow fila in ds.Tables[0].Rows) {
                    listaBalanzasEnviarModificaciones.Add(CargarBalanza(fila));
                }
            }
        }

        /// <summary>
        /// Carga los datos de los grupos de las balanzas a un datatable
        /// </summary>
        /// <param name="conexion"></param>
        /// <returns></returns>
        public static DataTable CargarGruposBalanzas(IDbConnection conexion) {
            DataTable dtGrupos = null;
            string query = string.Empty;
            // The method returns null unless CS_1000 is off, result-file writing is on and the
            // result file type is 2, so callers must handle a null table.
            if (!Globales.CS_1000 && Result.GrabarFicheroResultados && FrmMain.TIPO_FICHERO_RESULTADOS == 2) {
                // One row per distinct store and article group of the non-deleted scales.
                // PathResultado starts empty and ResultadoTienda starts at -1.
                query = "SELECT distinct IdTienda, IdGrupoArticulos, PathCompletoFicheroIntegracion, '' as PathResultado, -1 as ResultadoTienda from dat_balanza LEFT JOIN dat_grupo_articulos on dat_balanza.IdGrupoArticulos = dat_grupo_articulos.IdGrupo WHERE dat_balanza.Operacion!='B'";
                dtGrupos = AccesoDatosGenerico.EjecutaQuery(conexion, query).Tables[0];
            }
            return dtGrupos;
        }
    }
}

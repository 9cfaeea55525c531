/*
 * Prepares article-related reference data for an import run inside the static DataManager. It
 * resets the shared association lists, then builds and runs batched MySQL-style INSERT ... ON
 * DUPLICATE KEY UPDATE statements for sections, article groups, per-group prices and direct keys,
 * offer segments, and logo links to stores and scales. Group ids gather through AddGrupoLista, and
 * per-article group values gather in a DataTable through AddDatosGrupoLista; CrearGruposArticulo
 * then writes both. Offers follow the same pattern: AddDatosOfertasArticulo and
 * AddDatoOfertaArticulo fill a table, GuardarOfertasArticulo writes it, and
 * CargarAsociacionesOfertasArticulo fans modified segments out to scales. Most writers run on the
 * caller's connection and transaction, but AsociarImagenBalanza uses the shared
 * AccesoDatosGenerico.Connection with no transaction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using CommonClasses;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Threading;
using GeneralIntegration;
using System.Windows.Forms;
using FuncionesCom;
using AccesoDatosGenerico = GeneralIntegration.AccesoDatosGenerico;

namespace RGI
{
    /// <summary>
    /// Clase que maneja los datos de entrada
    /// </summary>
    public static partial class DataManager
    {
        #region Defines
        #endregion Defines

        /// <summary>
        /// Resets per-run state. It reloads dtArticulos with every article id and section whose
        /// Operacion is not 'B', blanks the two article text fragments, and empties each shared
        /// collection while holding that collection's own lock.
        /// </summary>
        internal static void IniciarListasAsociaciones(IDbConnection conexion)
        {
            // Carga con las secciones de los artículos
            dtArticulos = AccesoDatosGenerico.EjecutaQuery(conexion,
                        "SELECT IdArticulo, IdSeccion FROM dat_articulo where Operacion!='B'").Tables[0];

            // Both fragments are emptied so nothing built in a previous run carries into this one.
            cabeceraArticulo = string.Empty;
            onDuplicateArticulo = string.Empty;

            // Each collection is locked and cleared on its own and no two locks are held at once,
            // so this method imposes no lock order on other code.
            lock (lstArticulos)
            {
                lstArticulos.Clear();
            }

            lock (seccionesarticulos)
            {
                seccionesarticulos.Clear();
            }

            lock (lstSecciones)
            {
                lstSecciones.Clear();
            }

            lock (lstFamilias)
            {
                lstFamilias.Clear();
            }

            lock (eanscannerArticulos)
            {
                eanscannerArticulos.Clear();
            }

            lock (lstArticulosQuitarVip)
            {
                lstArticulosQuitarVip.Clear();
            }

            lock (lstVendedores)
            {
                lstVendedores.Clear();
            }

            lock (lstOfertas)
            {
                lstOfertas.Clear();
            }

            lock (lstAutoImagenes)
            {
                lstAutoImagenes.Clear();
            }
        }

        /// <summary>
        /// Marks an extended text on every store and scale that can show it, then deletes the text,
        /// all in one command under the caller's transaction. Scales are found through the sections
        /// of the articles that reference the text, and each scale gets a row in
        /// dat_txtextendido_t_b with Operacion 'B' and Modificado 1. For example, text 7 reached
        /// through scales (1,2,3) and (1,2,4) yields one INSERT with two value tuples, followed by
        /// the DELETE.
        /// </summary>
        public static void EliminarTextoExtendido(System.Data.IDbConnection conexion, System.Data.IDbTransaction transaccion, int idTextoExtendido)
        {
            // 1.- Miramos si se ha mirado en la tienda/balanza
            string sql = string.Concat("Select b.IdEmpresa, b.IdTienda, b.IdBalanza from dat_articulo a ",
                        " inner join dat_balanzas_secciones b on a.IdSeccion=b.IdSeccion WHERE a.IdTextoExtendido=", idTextoExtendido, ";");
            DataTable dt = AccesoDatosGenerico.EjecutaQuery(conexion, sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                sql = "insert into dat_txtextendido_t_b (IdTextoExtendido, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) VALUES ";
                foreach (DataRow row in dt.Rows)
                {
                    sql += " (" + idTextoExtendido + ", " + row["IdEmpresa"] + ", " + row["IdTienda"] + ", " + row["IdBalanza"] + ", 1, 'B', 'rgi'),";
                }
                // Drops the comma left after the last tuple so the VALUES list is well formed.
                sql = sql.Substring(0, sql.Length - 1);
                // A tuple that hits an existing key only refreshes Operacion and Modificado
                // instead of failing the batch.
                sql += " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado);";
            }
            else
            {
                // sql still holds the lookup SELECT at this point. Emptying it keeps that query
                // from being prefixed to the DELETE when no scale is found.
                sql = string.Empty;
            }

            {
                // The DELETE is appended after the insert, so both run as one multi-statement
                // command. This relies on the connection accepting several statements in one
                // command.
                sql += "delete from dat_txtextendido where IdTextoExtendido=" + idTextoExtendido + ";";

                IDbCommand comandoAux = AccesoDatosGenerico.CreateCommand(conexion, sql);
                // With the caller's transaction attached, the marks and the delete commit or roll
                // back together.
                comandoAux.Transaction = transaccion;
                comandoAux.ExecuteNonQuery();
            }                
        }

        /// <summary>
        /// Metodo que crea las secciones que no estan creadas
        /// </summary>
        /// <param name="comando"></param>
        /// <param name="conexion"></param>
        /// <param name="transaccion"></param>
        /// <param name="lstSecciones"></param>
        private static void CrearSeccionesArticulo(IDbCommand comando, IDbConnection conexion, IDbTransaction transaccion, List<int> lstSecciones)
        {
            // For each section id, counts active rows (IdEmpresa 1, Operacion not 'B') in
            // dat_seccion. When there are none, it queues an INSERT named 'Section <id>'. All
            // queued inserts then run as one command under the transaction. For example, ids [3,
            // 5] with only 3 present produce a single INSERT for 5, named 'Section 5'.
            try
            {
                // Validar que exista la seccion a la que se quieren relacionar los articulos
                StringBuilder sbSecciones = new StringBuilder();
                foreach (int item in lstSecciones)
                {
                    string sql = string.Concat("select count(IdSeccion) from dat_seccion where IdSeccion = ", item, " and IdEmpresa = 1 and Operacion != 'B'");
                    object count = AccesoDatosGenerico.EjecutaScalar(conexion, sql);
                    int countReg = 0;

                    // A null or non-numeric scalar leaves countReg at 0, which counts as missing
                    // and leads to an insert.
                    int.TryParse(Convert.ToString(count), out countReg);

                    if (countReg < 1)
                    {
                        sbSecciones.Append("insert into dat_seccion (IdSeccion, NombreSeccion, Modificado, Operacion, Usuario, TimeStamp) values ");
                        // Each missing id gets its own complete statement ending in ';', so the
                        // builder becomes a multi-statement batch.
                        sbSecciones.Append("(" + item + ", 'Section " + item + "', 1, 'A', 'rgi', CURRENT_TIMESTAMP());");
                    }
                }

                // Si hay que crear secciones 
                if (!string.IsNullOrEmpty(sbSecciones.ToString()))
                {
                    comando = AccesoDatosGenerico.CreateCommand(conexion, sbSecciones.ToString());
                    comando.Transaction = transaccion;
                    // ejecutamos el comando
                    int result = comando.ExecuteNonQuery();

                    // The affected-row total of the batch replaces the '*' in the translated
                    // message. A total of zero is reported with the error message instead.
                    if (result > 0)
                        Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("SectionsInserted").Replace("*", result.ToString()));
                    else
                        Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorSections"));
                }

            }
            catch (Exception ex)
            {
                // The exception goes back to the caller, and nothing is rolled back here; that is
                // left to whoever owns the transaction.
                throw ex;
            }
        }

        /// <summary>
        /// Metodo que crea los grupos que no estan creados
        /// </summary>
        /// <param name="comando"></param>
        /// <param name="conexion"></param>
        /// <param name="transaccion"></param>
        /// <param name="lstGrupos"></param>
        private static void CrearGruposArticulo(IDbCommand comando, IDbConnection conexion, IDbTransaction transaccion, List<int> lstGrupos, DataTable dtGrupos, bool grupoPrecioArticulo, bool grupoTeclaDirecta, string pathCompletoFicheroIntegracion)
        {
            // Works in three stages. First it ensures every id in lstGrupos exists in
            // dat_grupo_articulos, creating 'Group <id>' rows. Next it optionally stores the
            // integration file path on those groups. Last, when prices or direct keys are assigned
            // per group, it upserts one dat_articulo_grupos row per dtGrupos row. dtGrupos must
            // carry the columns AddDatosGrupoLista fills: IdArticulo, IdGrupoArticulo,
            // EsGrupoPrecioArticulo, PrecioArticulo, EsGrupoTeclaDirecta and TeclaDirecta.
            try
            {
                // Validar que exista el grupo al que se quieren relacionar los artículos
                StringBuilder sbGrupos = new StringBuilder();
                StringBuilder sbUpdateResultados = new StringBuilder();
                // Backslashes and single quotes are doubled so the path fits inside a quoted SQL
                // literal. For example, C:\in\a'b.txt is written as C:\\in\\a''b.txt.
                pathCompletoFicheroIntegracion = pathCompletoFicheroIntegracion.Replace(@"\", @"\\");
                pathCompletoFicheroIntegracion = pathCompletoFicheroIntegracion.Replace("'", "''"); ;
                foreach (int item in lstGrupos)
                {

                    string sql = string.Concat("select * from dat_grupo_articulos where IdGrupo = ", item, " and IdEmpresa = 1 and Operacion != 'B'");
                    DataSet ds = AccesoDatosGenerico.EjecutaQuery(conexion, sql);
                    
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        sbGrupos.Append("insert into dat_grupo_articulos (IdGrupo, NombreGrupo, Modificado, Operacion, Usuario, TimeStamp) values ");
                        sbGrupos.Append("(" + item + ", 'Group " + item + "', 1, 'A', 'rgi', CURRENT_TIMESTAMP());");
                    }

                    // The path update is queued for every listed group, whether it exists already
                    // or not. This happens only when results files are written and
                    // TIPO_FICHERO_RESULTADOS is 2.
                    if (Result.GrabarFicheroResultados && FrmMain.TIPO_FICHERO_RESULTADOS == 2)
                    {
                        sbUpdateResultados.Append("update dat_grupo_articulos set PathCompletoFicheroIntegracion = '" + pathCompletoFicheroIntegracion + "'");
                        sbUpdateResultados.Append(" WHERE IdGrupo = " + item + " and IdEmpresa = 1 and Operacion != 'B';");
                    }
                }
                // Si hay que crear grupo
                if (!string.IsNullOrEmpty(sbGrupos.ToString()))
                {
                    comando = AccesoDatosGenerico.CreateCommand(conexion, sbGrupos.ToString());
                    comando.Transaction = transaccion;
                    // ejecutamos el comando
                    int result = comando.ExecuteNonQuery();

                    if (result > 0)
                        Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("GruposInsertados") + ": " + result.ToString());
                    else
                        Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorGrupos"));
                }

                // Se graban los campos de post proceso con el fichero de integración
                if (!string.IsNullOrEmpty(sbUpdateResultados.ToString()))
                {
                    // Runs after the inserts, so groups created just above get the path too.
                    comando = AccesoDatosGenerico.CreateCommand(conexion, sbUpdateResultados.ToString());
                    comando.Transaction = transaccion;
                    comando.ExecuteNonQuery();
                }

                // Se guardan los campos de grupo/articulo
                if (grupoPrecioArticulo || grupoTeclaDirecta)
                {
                    // These values are declared once and overwritten for each row. Each
                    // int.TryParse that fails sets its target to 0.
                    int item = 0;
                    int idArticulo = 0;
                    int esGrupoPrecioArticulo = 0;
                    string precioArticulo;
                    int esGrupoTeclaDirecta = 0;
                    object teclaDirecta = 0;
                    int teclaDirectaVal = 0;
                    int numDecimales = 0;
                    decimal precioValidado;

                    StringBuilder sbGruposArticulo = new StringBuilder();
                    foreach (DataRow row in dtGrupos.Rows)
                    {
                        int.TryParse(Convert.ToString(row["IdGrupoArticulo"]), out item);
                        int.TryParse(Convert.ToString(row["IdArticulo"]), out idArticulo);
                        int.TryParse(Convert.ToString(row["EsGrupoPrecioArticulo"]), out esGrupoPrecioArticulo);

                        // An empty price becomes "0", and commas become dots, so "1,25" is read as
                        // 1.25 in invariant culture. Text that still does not parse is replaced by
                        // "0" before it reaches the statement.
                        if (string.IsNullOrEmpty(Convert.ToString(row["PrecioArticulo"])))
                            precioArticulo = "0";
                        else
                            precioArticulo = Convert.ToString(row["PrecioArticulo"]).Replace(",", ".");

                        // Solo se admiten valores numéricos en la sentencia
                        if (!decimal.TryParse(precioArticulo, NumberStyles.Float, CultureInfo.InvariantCulture, out precioValidado))
                            precioArticulo = "0";

                        int.TryParse(Convert.ToString(row["EsGrupoTeclaDirecta"]), out esGrupoTeclaDirecta);

                        // The literal text "NULL" passes through so the column is set to SQL NULL.
                        // Any other value is parsed as an integer, and non-numeric text gives 0.
                        if (Convert.ToString(row["TeclaDirecta"]) == "NULL")
                            teclaDirecta = "NULL";
                        else
                        {
                            int.TryParse(Convert.ToString(row["TeclaDirecta"]), out teclaDirectaVal);
                            teclaDirecta = teclaDirectaVal;
                        }

                        // INSERT ... SELECT takes IdEmpresa and IdArticulo from the article's own
                        // row in dat_articulo. If that article is not present for company 1, the
                        // SELECT returns nothing and no row is written.
                        sbGruposArticulo.Append("INSERT INTO dat_articulo_grupos (IdGrupo, IdEmpresa, IdArticulo, PrecioConIVA_Marcado, PrecioConIVA, TeclaDirecta_Marcado, TeclaDirecta, Modificado, Operacion, Usuario) ");
                        sbGruposArticulo.Append("SELECT " + item + ", IdEmpresa, IdArticulo");

                        // The decimal count is looked up per row for this group and company 1.
                        // When FormateaFloat with that count returns more than six characters, the
                        // double 0.0 is written instead, which concatenates as "0".
                        numDecimales = FuncionesCom.DatosComunes.NumeroDecimalesImporteGrupo(item, 1, conexion);
                        if (grupoPrecioArticulo && esGrupoPrecioArticulo == 1)
                        {
                            if (GeneralIntegration.FuncionesComunes.FormateaFloat(precioArticulo, numDecimales).Length > 6)
                                sbGruposArticulo.Append(", 1, " + 0.0);
                            else
                                sbGruposArticulo.Append(", 1, " + precioArticulo);
                        }
                        else
                            sbGruposArticulo.Append(", 0, PrecioConIVA");

                        // Direct keys follow the same rule: a flagged group writes its own key
                        // with marker 1; otherwise the article's TeclaDirecta is copied with
                        // marker 0.
                        if (grupoTeclaDirecta && esGrupoTeclaDirecta == 1)
                            sbGruposArticulo.Append(", 1, " + teclaDirecta);
                        else
                            sbGruposArticulo.Append(", 0, TeclaDirecta");

                        sbGruposArticulo.Append(", 1, 'A', 'rgi' from dat_articulo WHERE IdArticulo = " + idArticulo + " AND IdEmpresa = 1 ");

                        // On an existing key the row is set to Operacion 'M'. Only the price and
                        // key columns flagged below are overwritten, so unflagged ones keep their
                        // current group values.
                        sbGruposArticulo.Append("ON DUPLICATE KEY UPDATE IdEmpresa = 1, Modificado = 1, Operacion = 'M', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP() ");
                        sbGruposArticulo.Append(", IdGrupo=" + item + ", IdArticulo=VALUES(IdArticulo)");


                        if (grupoPrecioArticulo && esGrupoPrecioArticulo == 1)
                        {
                            if (GeneralIntegration.FuncionesComunes.FormateaFloat(precioArticulo, numDecimales).Length > 6)
                                sbGruposArticulo.Append(", PrecioConIVA_Marcado = 1, PrecioConIVA = " + 0.0);
                            else
                                sbGruposArticulo.Append(", PrecioConIVA_Marcado = 1, PrecioConIVA = " + precioArticulo);
                        }
                        if (grupoTeclaDirecta && esGrupoTeclaDirecta == 1)
                            sbGruposArticulo.Append(", TeclaDirecta_Marcado = 1, TeclaDirecta = " + teclaDirecta);

                        // Each dtGrupos row closes its own statement, so the command holds one
                        // upsert per row.
                        sbGruposArticulo.Append(" ;");
                    }

                    // Si hay que crear grupo
                    if (!string.IsNullOrEmpty(sbGruposArticulo.ToString()))
                    {
                        comando = AccesoDatosGenerico.CreateCommand(conexion, sbGruposArticulo.ToString());
                        comando.Transaction = transaccion;
                        // ejecutamos el comando
                        int result = comando.ExecuteNonQuery();

                        // The affected-row total over all statements is reported; a total of 0 is
                        // reported with the error message.
                        if (result > 0)
                            Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("GruposArticulosInsertados") + ": " + result.ToString());
                        else
                            Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorGruposArticulo"));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Records a price or direct-key value for one article against each numeric group id in a
        /// comma-separated list. The value merges into any row the table already holds for that
        /// article and group. It acts only when the article id is non-empty and grupo is true. For
        /// example, idGrupoArticulo "2, x,5" with nombreCampo "PrecioConIVA" and valor "1,99" adds
        /// or updates rows for groups 2 and 5 with EsGrupoPrecioArticulo 1, and "x" is skipped.
        /// </summary>
        private static DataTable AddDatosGrupoLista(DataTable dtGrupos, object idArticulo, bool grupo, object idGrupoArticulo, object valor, string nombreCampo)
        {
            if (Convert.ToString(idArticulo) != string.Empty && grupo)
            {

                string[] items = Convert.ToString(idGrupoArticulo).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string idGrupoArt in items)
                {
                    // Si es un número lo que está en el campo grupo lo añadimos, sino no
                    string idGrupoArtAux = idGrupoArt.Trim();
                    int idGrupoArt2 = 0;
                    // Non-numbers and int.MinValue are skipped. idArticulo is placed unquoted in
                    // the Select filter, so it has to be text the filter expression can read as a
                    // number.
                    if (int.TryParse(idGrupoArtAux, out idGrupoArt2) && idGrupoArt2 != int.MinValue)
                    {
                        DataRow[] dRows = dtGrupos.Select("IdArticulo=" + idArticulo + " AND IdGrupoArticulo=" + idGrupoArt2);
                        // Any other nombreCampo leaves the table untouched. A new row gives the
                        // other field flag 0 and empty text, which CrearGruposArticulo turns into
                        // "copy the article's own value".
                        switch (nombreCampo)
                        {
                            case "PrecioConIVA":
                                if (dRows.Length == 0)
                                {
                                    DataRow newRow = dtGrupos.NewRow();
                                    newRow["IdArticulo"] = idArticulo;
                                    newRow["IdGrupoArticulo"] = idGrupoArt2;
                                    newRow["EsGrupoPrecioArticulo"] = 1;
                                    newRow["PrecioArticulo"] = valor;
                                    newRow["EsGrupoTeclaDirecta"] = 0;
                                    newRow["TeclaDirecta"] = string.Empty;
                                    dtGrupos.Rows.Add(newRow);
                                }
                                else
                                {
                                    dRows[0]["EsGrupoPrecioArticulo"] = 1;
                                    dRows[0]["PrecioArticulo"] = valor;
                                    // AcceptChanges commits the row states of the whole table, not
                                    // just this row.
                                    dtGrupos.AcceptChanges();
                                }
                                break;
                            case "TeclaDirecta":
                                if (dRows.Length == 0)
                                {
                                    DataRow newRow = dtGrupos.NewRow();
                                    newRow["IdArticulo"] = idArticulo;
                                    newRow["IdGrupoArticulo"] = idGrupoArt2;
                                    newRow["EsGrupoPrecioArticulo"] = 0;
                                    newRow["PrecioArticulo"] = string.Empty;
                                    newRow["EsGrupoTeclaDirecta"] = 1;
                                    newRow["TeclaDirecta"] = valor;
                                    dtGrupos.Rows.Add(newRow);
                                }
                                else
                                {
                                    dRows[0]["EsGrupoTeclaDirecta"] = 1;
                                    dRows[0]["TeclaDirecta"] = valor;
                                    dtGrupos.AcceptChanges();
                                }
                                break;
                        }
                    }
                }
            }
            return dtGrupos;
        }

        /// <summary>
        /// Adds each distinct numeric id from a comma-separated value to lstGrupos, trimming spaces
        /// and skipping non-numbers, int.MinValue and ids already present. The same list instance
        /// is changed and returned. For example, "4, 7,4,a" applied to [7] gives [7, 4].
        /// </summary>
        private static List<int> AddGrupoLista(List<int> lstGrupos, object idGrupo)
        {
            if (!string.IsNullOrEmpty(Convert.ToString(idGrupo)))
            {
                string[] items = Convert.ToString(idGrupo).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string idGrupoArt in items)
                {
                    // Si es un número lo que está en el campo grupo lo añadimos, sino no
                    string idGrupoArtAux = idGrupoArt.Trim();
                    int idGrupoArt2 = 0;
                    if (int.TryParse(idGrupoArtAux, out idGrupoArt2) && idGrupoArt2 != int.MinValue && !lstGrupos.Contains(idGrupoArt2))
                        lstGrupos.Add(idGrupoArt2);
                }
            }
            
            return lstGrupos;
        }

        /// <summary>
        /// Reads the field layout in linea0 to decide whether prices and direct keys are assigned
        /// per group. A PrecioConIVA or TeclaDirecta field with a non-blank groupArticle sets its
        /// main flag directly. An IdGrupoArticulo field whose groupArticle names those fields sets
        /// the matching ...Linea flag, and that flag raises the main flag only if the named field
        /// is in the layout. For example, an IdGrupoArticulo groupArticle of
        /// "PrecioConIVA,TeclaDirecta" with only PrecioConIVA present makes grupoTeclaDirecta
        /// false.
        /// </summary>
        private static void ObtenerAsignacionesGrupo(FileConfig linea0, out bool grupoPrecioArticulo, out bool grupoPrecioArticuloLinea, out bool grupoTeclaDirecta, out bool grupoTeclaDirectaLinea)
        {
            grupoPrecioArticulo = false;
            grupoTeclaDirecta = false;
            grupoPrecioArticuloLinea = false;
            grupoTeclaDirectaLinea = false;

            bool precioArticulo = false;
            bool teclaDirecta = false;

            foreach (FileConfig.Field field in linea0.listFields)
            {
                if (field.name == "PrecioConIVA")
                {
                    precioArticulo = true;
                    if (field.groupArticle != null && field.groupArticle.Trim() != string.Empty) 
                        grupoPrecioArticulo = true;
                }
		        if (field.name == "TeclaDirecta")
                {
                    teclaDirecta = true;
                    if (field.groupArticle != null && field.groupArticle.Trim() != string.Empty) 
                        grupoTeclaDirecta = true;
                }

                if (field.name == "IdGrupoArticulo")
                {
                    // Entries are compared exactly, with no trimming or case folding, so "
                    // TeclaDirecta" does not match.
                    string[] arrAux = Convert.ToString(field.groupArticle).Split(new[] { ','});
                    for (int t = 0; t < arrAux.Length; t++)
                    {
                        if (arrAux[t].Equals("PrecioConIVA")) grupoPrecioArticuloLinea = true;
                        if (arrAux[t].Equals("TeclaDirecta")) grupoTeclaDirectaLinea = true;
                    }    
                }
            }
            if (grupoPrecioArticuloLinea && precioArticulo) grupoPrecioArticulo = true;
            if (grupoTeclaDirectaLinea && teclaDirecta) grupoTeclaDirecta = true;
        }

        /// <summary>
        /// Merges every distinct group id in dat_articulo_grupos for Globales.IdEmpresa into
        /// lstGrupos_, sorts that list in place and returns its ids as strings. For example, a list
        /// of [5] and stored groups 2 and 5 give ["2", "5"].
        /// </summary>
        private static string[] BuscarTodosGrupos(IDbConnection conexion, List<int> lstGrupos_)
        {
            string sql = "SELECT DISTINCT IdGrupo from dat_articulo_grupos where IdEmpresa = " + Globales.IdEmpresa + ";";
            DataSet ds = AccesoDatosGenerico.EjecutaQuery(conexion, sql);
            string[] arrGrupos = null;

            if (ds.Tables[0].Rows.Count > 0)
            {
                // Coger todos los grupos del artículo
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    lstGrupos_ = DataManager.AddGrupoLista(lstGrupos_, row["IdGrupo"]);
                }
            }

            lstGrupos_.Sort();

            // Array.Resize on a null reference allocates a new array, so an empty list yields an
            // empty array rather than null.
            Array.Resize(ref arrGrupos, lstGrupos_.Count);

            int cont = 0;
            foreach (int idGrupoArt in lstGrupos_)
            {
                arrGrupos[cont] = idGrupoArt.ToString();
                cont++;
            }

            return arrGrupos;
        }

        /// <summary>
        /// Turns the six quantity/price pairs of one article into offer-segment rows. In each
        /// parameter name, the digit after the underscore is IdTipo and the leading digit is
        /// IdSegmento (1 to 3). A pair is stored when its quantity or its price is non-empty, and
        /// nothing is stored for an empty article id. For example, cantidad2_2 "3" with an empty
        /// precio2_2 stores IdTipo 2, IdSegmento 2, Cantidad "3" and an empty Precio.
        /// </summary>
        private static void AddDatosOfertasArticulo(ref DataTable dtOfertasArticulo, object idArticulo, object cantidad1_1, object cantidad2_1, object cantidad3_1, object cantidad1_2, object cantidad2_2, object cantidad3_2, object precio1_1, object precio2_1, object precio3_1, object precio1_2, object precio2_2, object precio3_2)
        {
            if (Convert.ToString(idArticulo) != string.Empty)
            {
                int idTipo = 1;
                int idSegmento = 1;

                if (Convert.ToString(cantidad1_1) != string.Empty || Convert.ToString(precio1_1) != string.Empty)
                {
                    idSegmento = 1;
                    DataManager.AddDatoOfertaArticulo(ref dtOfertasArticulo, idArticulo, idTipo, idSegmento, cantidad1_1, precio1_1);
                }

                if (Convert.ToString(cantidad2_1) != string.Empty || Convert.ToString(precio2_1) != string.Empty)
                {
                    idSegmento = 2;
                    DataManager.AddDatoOfertaArticulo(ref dtOfertasArticulo, idArticulo, idTipo, idSegmento, cantidad2_1, precio2_1);
                }

                if (Convert.ToString(cantidad3_1) != string.Empty || Convert.ToString(precio3_1) != string.Empty)
                {
                    idSegmento = 3;
                    DataManager.AddDatoOfertaArticulo(ref dtOfertasArticulo, idArticulo, idTipo, idSegmento, cantidad3_1, precio3_1);
                }

                // From here on, pairs are stored as type 2.
                idTipo = 2;

                if (Convert.ToString(cantidad1_2) != string.Empty || Convert.ToString(precio1_2) != string.Empty)
                {
                    idSegmento = 1;
                    DataManager.AddDatoOfertaArticulo(ref dtOfertasArticulo, idArticulo, idTipo, idSegmento, cantidad1_2, precio1_2);
                }

                if (Convert.ToString(cantidad2_2) != string.Empty || Convert.ToString(precio2_2) != string.Empty)
                {
                    idSegmento = 2;
                    DataManager.AddDatoOfertaArticulo(ref dtOfertasArticulo, idArticulo, idTipo, idSegmento, cantidad2_2, precio2_2);
                }

                if (Convert.ToString(cantidad3_2) != string.Empty || Convert.ToString(precio3_2) != string.Empty)
                {
                    idSegmento = 3;
                    DataManager.AddDatoOfertaArticulo(ref dtOfertasArticulo, idArticulo, idTipo, idSegmento, cantidad3_2, precio3_2);
                }
            }
        }

        /// <summary>
        /// Upserts one row keyed by article, type and segment in the in-memory table, so a later
        /// pair for the same key overwrites the earlier quantity and price. The ref parameter is
        /// never reassigned; the caller's table itself is changed.
        /// </summary>
        private static void AddDatoOfertaArticulo(ref DataTable dtOfertasArticulo, object idArticulo, int idTipo, int idSegmento, object cantidad, object precio)
        {
            DataRow[] dRows = dtOfertasArticulo.Select("IdArticulo=" + idArticulo + " AND IdTipo=" + idTipo + " AND IdSegmento=" + idSegmento);

            if (dRows.Length == 0)
            {
                DataRow newRow = dtOfertasArticulo.NewRow();
                newRow["IdArticulo"] = idArticulo;
                newRow["IdTipo"] = idTipo;
                newRow["IdSegmento"] = idSegmento;
                newRow["Cantidad"] = cantidad;
                newRow["Precio"] = precio;
                dtOfertasArticulo.Rows.Add(newRow);
            }
            else
            {
                dRows[0]["Cantidad"] = cantidad;
                dRows[0]["Precio"] = precio;                    
                // Commits row states for the whole table, as in AddDatosGrupoLista.
                dtOfertasArticulo.AcceptChanges();
            }
        }

        /// <summary>
        /// Writes every offer row into one text of INSERT ... VALUES statements for
        /// dat_articulo_segmentos. Each statement holds up to 500 tuples and ends with its ON
        /// DUPLICATE KEY clause, and the whole text runs as one command in the transaction. An
        /// empty quantity or price becomes 0, and every value passes through ValorNumericoOferta
        /// before it is written.
        /// </summary>
        private static void GuardarOfertasArticulo(IDbCommand comando, IDbConnection conexion, IDbTransaction transaccion, DataTable dtOfertasArticulo, FrmMain form)
        {
            try
            {
                if (dtOfertasArticulo.Rows.Count > 0)
                {
                    // Insert principal en ofertas de artículos
                    object idArticulo = string.Empty;
                    string tipoOferta = string.Empty;
                    object cantidad;
                    object precio;

                    StringBuilder sqlOfertasArticulo = new StringBuilder();
                    // Se inserta la cabecera de la oferta de artículo
                    DataManager.InsertarCabeceraOfertasArticulo(ref sqlOfertasArticulo);

                    // cont counts tuples in the current statement and contReg counts rows overall,
                    // both starting at 1 for the row being added. With 1000 rows, row 500 closes
                    // the first statement and opens a new header because 500 < 1000. Row 1000
                    // closes the second without a header, and the final close below is skipped
                    // since 1000 % 500 is 0.
                    int cont = 1;
                    int contReg = 1;
                    foreach (DataRow row in dtOfertasArticulo.Rows)
                    {
                        idArticulo = row["IdArticulo"];

                        cantidad = row["Cantidad"];
                        if (Convert.ToString(cantidad) == string.Empty)
                            cantidad = 0;

                        precio = row["Precio"];
                        if (Convert.ToString(precio) == string.Empty)
                            precio = 0;

                        tipoOferta = DataManager.ObtenerTextoTipoOferta(row["IdTipo"]);

                        sqlOfertasArticulo.Append("(" + idArticulo + ", " + row["IdTipo"] + ", " + row["IdSegmento"] + ", " + ValorNumericoOferta(cantidad) + ", " + ValorNumericoOferta(precio));
                        // Every tuple ends in ", ", which InsertarOnDuplicateOfertasArticulo
                        // strips by removing the last two characters.
                        sqlOfertasArticulo.Append(", 1, 1, 'A', 'rgi', CURRENT_TIMESTAMP()), ");

                        // Si son 500 líneas insertamos el grupo en la tabla principal
                        if (cont == 500)
                        {
                            // Actualizar
                            DataManager.InsertarOnDuplicateOfertasArticulo(ref sqlOfertasArticulo);
                            if (contReg < dtOfertasArticulo.Rows.Count) DataManager.InsertarCabeceraOfertasArticulo(ref sqlOfertasArticulo);
                            cont = 0;
                        }

                        // Mostrar registro actual
                        form.RegArticulo = Convert.ToString(idArticulo) + " - " + tipoOferta;
                        Application.DoEvents();
                        Thread.Sleep(1);

                        cont++;
                        contReg++;
                    }

                    // Closes the last, partly filled statement; a multiple of 500 rows was already
                    // closed inside the loop.
                    if (dtOfertasArticulo.Rows.Count % 500 != 0)
                    {
                        DataManager.InsertarOnDuplicateOfertasArticulo(ref sqlOfertasArticulo);
                    }

                    comando = AccesoDatosGenerico.CreateCommand(conexion, sqlOfertasArticulo.ToString());
                    comando.Transaction = transaccion;

                    // ejecutamos el comando
                    int result = comando.ExecuteNonQuery();

                    // Any non-negative result is reported with the affected-row total.
                    if (result >= 0)
                        Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("LineasOfertasArticulosInsertadas") + " " + result);
                    else
                        Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorLineasOfertasArticuloInsertadas"));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // Solo se admiten valores numéricos en la sentencia
        private static string ValorNumericoOferta(object valor)
        {
            // Turns a comma separator into a dot and reformats the parsed value in invariant
            // culture. So "2,5" becomes "2.5" and "1e3" becomes "1000". Null, empty or unparsable
            // text such as "1.234,5" returns "0".
            string texto = Convert.ToString(valor).Replace(",", ".");
            decimal numero;
            if (!decimal.TryParse(texto, NumberStyles.Float, CultureInfo.InvariantCulture, out numero))
                return "0";
            return numero.ToString(CultureInfo.InvariantCulture);
        }

        private static void InsertarCabeceraOfertasArticulo(ref StringBuilder sbOfertaArticulo)
        {
            // The column order must match the tuples built in GuardarOfertasArticulo: article,
            // type, segment, quantity and price, then company, modified flag, operation, user and
            // timestamp.
            sbOfertaArticulo.Append("insert into dat_articulo_segmentos (IdArticulo, IdTipo, IdSegmento, Cantidad, Precio ");
            sbOfertaArticulo.Append(", IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) VALUES ");
        }

        private static void InsertarOnDuplicateOfertasArticulo(ref StringBuilder sbOfertaArticulo)
        {
            // Removes the trailing ", " of the last tuple. This assumes at least one tuple was
            // appended after the header; otherwise the header's own last characters would be cut.
            sbOfertaArticulo.Remove(sbOfertaArticulo.Length - 2, 2);
            // A tuple that hits an existing key overwrites quantity and price and is set to
            // Operacion 'M'.
            sbOfertaArticulo.Append(" ON DUPLICATE KEY UPDATE IdEmpresa = 1, Modificado = 1, Operacion = 'M', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP(), ");
            sbOfertaArticulo.Append("IdArticulo = VALUES(IdArticulo), IdTipo = VALUES(IdTipo), IdSegmento = VALUES(IdSegmento), Cantidad = VALUES(Cantidad), Precio = VALUES(Precio);");
        }

        /// <summary>
        /// Copies every offer segment with Modificado 1 to each scale of the same company in
        /// dat_articulo_segmentos_t_b, carrying over the segment's Operacion. Store/scale rows that
        /// already exist only get Operacion and TimeStamp refreshed.
        /// </summary>
        public static void CargarAsociacionesOfertasArticulo(IDbConnection conexion, IDbTransaction transaccion, string sqlListaBalanzasFichero)
        {
            // Ahora se recargan los artículos - tienda - balanza
            string sqlTiendasBalanzasArticulo = "INSERT INTO dat_articulo_segmentos_t_b "
                + "SELECT D.IdArticulo, D.IdTipo, D.IdSegmento, A.IdEmpresa, A.IdTienda, A.IdBalanza, 1, D.Operacion, "
                + "'rgi', CURRENT_TIMESTAMP() FROM dat_articulo_segmentos D inner join dat_balanza A "
                + "ON D.IdEmpresa = A.IdEmpresa WHERE D.Modificado = 1";

            // When EstadoLicencia for "DFS_MTT" returns false, only scales of
            // Globales.idTiendaMono are targeted.
            if (!GeneralIntegration.FuncionesComunes.EstadoLicencia("DFS_MTT", false))
                sqlTiendasBalanzasArticulo += " and A.IdTienda= " + Globales.idTiendaMono;

            // Si se ha seleccionado alguna balanza o tienda para la importación filtramos los datos
            if (!string.IsNullOrEmpty(sqlListaBalanzasFichero)) sqlTiendasBalanzasArticulo += sqlListaBalanzasFichero;

            // The INSERT has no column list, so the selected values must follow the column order
            // of dat_articulo_segmentos_t_b.
            sqlTiendasBalanzasArticulo += " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp)";
            IDbCommand comandoOfrTiendaBalanza = AccesoDatosGenerico.CreateCommand(conexion, sqlTiendasBalanzasArticulo.ToString());
            comandoOfrTiendaBalanza.Transaction = transaccion;

            // ejecutamos el comando
            comandoOfrTiendaBalanza.ExecuteNonQuery();
        }

        /// <summary>
        /// Maps the offer type to a translated label for the progress display. Types 1 and 2 have
        /// labels; any other value gives an empty string.
        /// </summary>
        private static string ObtenerTextoTipoOferta(object idTipo)
        {
            string retorno = string.Empty;
            switch (Convert.ToString(idTipo))
            {
                case "1":
                    retorno = AccesoMensajes.ObtenerTraduccion("TipoOferta_PesoPrecio");
                    break;
                case "2":
                    retorno = AccesoMensajes.ObtenerTraduccion("TipoOferta_CantidadGratis");
                    break;
            }
            return retorno;
        }

        /// <param name="ordenImagen">Orden de la imagen en el proceso de integración</param>
        /// <param name="lg">Objeto Logo que contiene la imagen y los datos para guardar</param>
        internal static void GuardarImagen(int ordenImagen, Logo lg, bool asociarArticuloImagen, string sqlListaBalanzas)
        {
            // ObtenerIdLogo returns the logo id and whether the logo is new, so it is inserted or
            // updated; an id of 0 or less skips all the rest. Section images are linked to
            // articles only when asociarArticuloImagen is set but are always pushed to scales.
            // Advertising images are linked and pushed only when asociarArticuloImagen is set.
            bool insertar = true;
            bool imagenArticuloPublicidad = false;

            int idLogoColor = ObtenerIdLogo(ordenImagen, lg.TipoLogo, out insertar);

            if (idLogoColor > 0)
            {
                if (insertar) InsertarLogo(idLogoColor, ordenImagen, lg);
                else ActualizarLogo(idLogoColor, ordenImagen, lg);

                if (lg.TipoLogo == Logo.TipoImagen.Seccion)
                {
                    // Actualización de la tabla dat_articulotiendabalanza, dat_txtextendido
                    if (asociarArticuloImagen) GuardarArticuloImagen(ordenImagen, idLogoColor, imagenArticuloPublicidad);
                    AsociarImagenBalanza(asociarArticuloImagen, idLogoColor, sqlListaBalanzas, imagenArticuloPublicidad);
                }
                else if (lg.TipoLogo == Logo.TipoImagen.Publicidad)
                {
                    // Only advertising images get the resolved id stored on lg, where the holder
                    // of that object can read it after the call.
                    lg.IdLogo = idLogoColor;

                    // Actualización de la tabla dat_articulotiendabalanza, dat_txtextendido
                    if (asociarArticuloImagen)
                    {
                        // The flag makes AsociarImagenBalanza read IdImagenPublicidad and join
                        // dat_logos_publicidad instead of the colour-logo columns.
                        imagenArticuloPublicidad = true;
                        GuardarArticuloImagen(ordenImagen, idLogoColor, imagenArticuloPublicidad);
                        AsociarImagenBalanza(asociarArticuloImagen, idLogoColor, sqlListaBalanzas, imagenArticuloPublicidad);
                    }
                }
                LogApl.GuardaLog("(RGI-I) Imagen importada a BD");
                
            }
        }

        private static void AsociarImagenBalanza(bool asociarArticuloImagen, int idLogoColor, string sqlListaBalanzasSeleccionadas, bool imagenArticuloPublicidad)
        {
            // Pushes one logo to scales by inserting into dat_logos_articulo_t_b. With article
            // association, each modified article that uses the logo contributes the scales
            // carrying its section. Such articles are matched on IdImagenPublicidad against
            // dat_logos_publicidad for advertising images, or on IdLogoColor against
            // dat_logos_articulo otherwise.
            try
            {
                string sqlTiendasBalanzasLogos = string.Empty;
                if (asociarArticuloImagen)
                {
                    // imagen de articulo - imagen de publicidad
                    if (imagenArticuloPublicidad)
                    {
                        sqlTiendasBalanzasLogos = "INSERT INTO dat_logos_articulo_t_b "
                        + "SELECT distinct D.IdImagenPublicidad, A.IdEmpresa, A.IdTienda, A.IdBalanza, 1, D.Operacion, "
                        + "'rgi', CURRENT_TIMESTAMP() FROM dat_articulo D inner join dat_balanzas_secciones A ON (D.IdEmpresa = A.IdEmpresa "
                        + "AND D.IdSeccion = A.IdSeccion) INNER join dat_logos_publicidad C ON (D.IdEmpresa = C.IdEmpresa "
                        + "AND D.IdImagenPublicidad = C.IdLogo) "
                        + "WHERE C.IdLogo = " + idLogoColor + " AND D.Modificado = 1 ";
                    }
                    else
                    {
                        sqlTiendasBalanzasLogos = "INSERT INTO dat_logos_articulo_t_b "
                        + "SELECT distinct D.IdLogoColor, A.IdEmpresa, A.IdTienda, A.IdBalanza, 1, D.Operacion, "
                        + "'rgi', CURRENT_TIMESTAMP() FROM dat_articulo D inner join dat_balanzas_secciones A ON (D.IdEmpresa = A.IdEmpresa "
                        + "AND D.IdSeccion = A.IdSeccion) INNER join dat_logos_articulo C ON (D.IdEmpresa = C.IdEmpresa "
                        + "AND D.IdLogoColor = C.IdLogo) "
                        + "WHERE C.IdLogo = " + idLogoColor + " AND D.Modificado = 1 ";
                    }
                }
                else
                {
                    // categoría
                    sqlTiendasBalanzasLogos = "INSERT INTO dat_logos_articulo_t_b "
                       + "SELECT C.IdLogo, A.IdEmpresa, A.IdTienda, A.IdBalanza, 1, C.Operacion, "
                       + "'rgi', CURRENT_TIMESTAMP() FROM dat_logos_articulo C inner join dat_balanzas_secciones A ON (c.IdEmpresa = A.IdEmpresa) "
                       + "WHERE C.IdLogo = " + idLogoColor + " AND C.Modificado = 1 ";
                }

                if (!GeneralIntegration.FuncionesComunes.EstadoLicencia("DFS_MTT", false))
                    sqlTiendasBalanzasLogos += " and A.IdTienda= " + Globales.idTiendaMono;

                // Si se ha seleccionado alguna balanza o tienda para la importación filtramos los datos
                if (!string.IsNullOrEmpty(sqlListaBalanzasSeleccionadas)) sqlTiendasBalanzasLogos += sqlListaBalanzasSeleccionadas;

                // Store/scale rows that already exist only get Operacion and TimeStamp refreshed.
                sqlTiendasBalanzasLogos += " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp)";

                // No transaction is attached here; the command runs on the shared connection on
                // its own.
                IDbCommand comandoLogo = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sqlTiendasBalanzasLogos);
                comandoLogo.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failure here does not stop the image
                // import.
                LogApl.GuardaLog("(RGI-I) Funcion: AsociarImagenBalanza, Error: " + ex.Message);
            }
        }
    }
}

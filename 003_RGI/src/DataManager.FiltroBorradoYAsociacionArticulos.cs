/*
 * Filters, deletes and links imported articles inside the caller's database transaction, keeping
 * import state in static collections shared across the partial DataManager class. InicializarDatos
 * resets those collections, reloads the dat_articulo column list and detects whether the per-scale
 * sections table exists. As lines are read, GuardarIdArticulo collects article ids and, on CS1000,
 * groups them by section. AsociarArticulosCS1100 then writes store links, scale links, sections,
 * sellers and template regeneration orders, in that order. BorrarArticulos removes articles or
 * marks them deleted in batches of about 500. The Zalreno and Brarito_Polonia branches apply
 * customer rules, and long loops report progress to the form and abort with an exception when the
 * application is closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Data;
using GeneralIntegration;
using ComunicacionesBalPC.ComunicacionesL;
using ComunicacionesBalPC;
using CommonClasses;
using System.Security.Cryptography;
using System.Threading;

namespace RGI
{
    public static partial class DataManager
    {
        /// <summary>
        /// For Brarito_Polonia only, prunes rows from the pending import table and then hands the
        /// rest to the four-argument overload. Every other customer, and an empty or null table,
        /// goes straight to the overload unfiltered.
        /// </summary>
        private static void ActualizarArticuloCS1000(IDbConnection conexion, IDbTransaction transaccion, GeneralConfig fichero, FrmMain form, FileConfig.TypeDataFile tipoFichero_)
        {
            try
            {
                if ((FrmMain.CLIENTE_ACTUAL == Globales.Cliente.Brarito_Polonia) &&
                    form.dtInsertImport != null &&
                    form.dtInsertImport.Rows.Count > 0)
                {
                    // irow is the position of the current row in dtInsertImport, so the queued
                    // values can be passed directly to RemoveAt later.
                    int irow = 0;
                    List<int> lstDelete = new List<int>();
                    // Loaded once so each row can be checked against the stored articles without a
                    // query per row.
                    DataSet dsExiste = AccesoDatosGenerico.EjecutaQuery(conexion, "SELECT IdArticulo FROM dat_articulo");
                    foreach (DataRow row in form.dtInsertImport.Rows)
                    {
                        // Each import row carries its parsed line as a FileConfig in the LstInsert
                        // column. Only its IdArticulo and EANScanner fields affect the filter.
                        foreach (FileConfig.Field field in ((FileConfig)row["LstInsert"]).listFields)
                        {
                            switch (field.name)
                            {
                                case "IdArticulo":
                                    if (tipoFichero_ != FileConfig.TypeDataFile.ARTICLES)
                                    {
                                        // Inside the switch, continue moves on to the next field
                                        // of the same row. With any other file type the IdArticulo
                                        // check is skipped, and only the EANScanner rule can drop
                                        // the row.
                                        continue;
                                    }
                                    int idArticulo = Convert.ToInt32(field.value.ToString());
                                    // existe starts true and becomes false when the id is found
                                    // among the stored articles. A false value therefore means the
                                    // article is already in dat_articulo, and the row is queued
                                    // for removal.
                                    bool existe = true;
                                    foreach (DataRow rW in dsExiste.Tables[0].Rows)
                                    {
                                        int existeArt = Convert.ToInt32(rW["IdArticulo"]);
                                        if (idArticulo == existeArt)
                                        {
                                            existe = false;
                                        }
                                    }
                                    // The Contains check keeps a row from being queued twice when
                                    // both rules match. A duplicate index would remove an extra,
                                    // unrelated row.
                                    if (!existe && !lstDelete.Contains(irow))
                                    {
                                        lstDelete.Add(irow);
                                    }
                                    break;
                                // Reads the characters at positions 1 and 2. For example, the
                                // value 2281234567890 gives "28", so the row is dropped. A value
                                // shorter than three characters makes Substring throw, which ends
                                // in the catch below. A non-numeric pair leaves regular at 0 and
                                // keeps the row.
                                case "EANScanner":
                                    //Si el EANScanner no es regular 
                                    //28 = $, 29 = peso o unidades
                                    string numero = field.value.ToString().Substring(1, 2);
                                    int regular = 0;
                                    int.TryParse(numero, out regular);
                                    if (regular == 28 && !lstDelete.Contains(irow))
                                    {
                                        lstDelete.Add(irow);
                                    }
                                    break;
                            }
                        }
                        irow++;
                    }

                    if (lstDelete.Count > 0)
                    {
                        // Indices were queued in ascending row order, so removing from the last
                        // one backwards keeps the earlier indices valid. With [1, 3], row 3 goes
                        // first and index 1 still points at the same row.
                        for (int i = lstDelete.Count; i > 0; i--)
                        {
                            form.dtInsertImport.Rows.RemoveAt(lstDelete[i - 1]);
                        }
                    }
                    // Runs even when nothing was removed, so every remaining row is in the
                    // Unchanged state before the insert.
                    form.dtInsertImport.AcceptChanges();

                    //Una vez eliminados los que tengan un número regular
                    //Hago el insert normal
                    ActualizarArticuloCS1000(conexion, transaccion, fichero, form);
                }
                else
                {
                    // Path for other customers or an empty import table: no filtering.
                    ActualizarArticuloCS1000(conexion, transaccion, fichero, form);
                }
            }
            catch (Exception e)
            {
                // On any failure, the shared list of scales waiting for modifications is emptied
                // under its lock before the exception is rethrown, so a failed pass leaves that
                // list empty.
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }
                throw e;
            }
        }

        /// <summary>
        /// Creates one template generation order per scale that is not marked 'b' and has
        /// balanzatradicional set to 0. Each order is keyed by that row's company, store and scale
        /// ids and written on the given transaction.
        /// </summary>
        public static void InsertarOrdenesRegenerarPlantillas(IDbConnection conexion, IDbTransaction transaccion)
        {
            string sql = "select * from dat_balanza where operacion!='b' and balanzatradicional=0";
            DataSet ds = AccesoDatosGenerico.EjecutaQuery(conexion, sql);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                CrearOrdenGeneracionPlantillas(conexion, transaccion, Convert.ToInt32(row["IdEmpresa"])
                    , Convert.ToInt32(row["IdTienda"]), Convert.ToInt32(row["IdBalanza"]));
            }
        }

        internal static void AsociarArticulosCS1100(IDbConnection conexion, IDbTransaction transaccion, FrmMain form)
        {
            // When no article ids were collected since InicializarDatos, nothing is written,
            // reported or logged.
            if (lstArticulos.Count > 0)
            {
                // existeSeccion tells the scale-linking step whether any sections were collected
                // in this run.
                bool existeSeccion = false;
                if (lstSecciones.Count > 0)
                {
                    existeSeccion = true;
                }
                // Runs store and scale links first, then sections and sellers, and the template
                // regeneration orders last, all on the caller's transaction.
                AsociarArticulos(conexion, transaccion, form, existeSeccion);
                InsertarSecciones(conexion, transaccion, form);
                AsociarVendedores(conexion, transaccion, form);
                InsertarOrdenesRegenerarPlantillas(conexion, transaccion);
                // The translated text holds a '*' placeholder, which is replaced with the number
                // of collected ids, e.g. 120.
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ArticulosInsertados").Replace("*", lstArticulos.Count.ToString()));
                LogApl.GuardaLog("(RGI-I) Articulos insertados: " + lstArticulos.Count.ToString());
            }
        }

        /// <summary>
        /// Applies only to Zalreno extended article files. It writes the direct key number for this
        /// article, and when tecladirecta is set it also records the id once, under its lock, in
        /// lstArticulosQuitarVip. Example: idArticulo 42 and iTeclaDirecta 7 give UPDATE
        /// dat_articulo SET TeclaDirecta=7 WHERE IdArticulo=42;
        /// </summary>
        private static void ActualizarTeclaDirectaZalreno(IDbConnection conexion, IDbTransaction transaccion, bool tecladirecta, int idArticulo, int iTeclaDirecta, FileConfig.TypeDataFile tipoFichero)
        {
            string sql;
            if ((FrmMain.CLIENTE_ACTUAL == Globales.Cliente.ZALRENO) && (tipoFichero == FileConfig.TypeDataFile.ArticuloAmpliado))
            {
                sql = "UPDATE dat_articulo SET TeclaDirecta=" + iTeclaDirecta + " WHERE IdArticulo=" + idArticulo + ";";
                if (tecladirecta)
                {
                    lock (lstArticulosQuitarVip)
                    {
                        if (!lstArticulosQuitarVip.Contains(idArticulo))
                        {
                            lstArticulosQuitarVip.Add(idArticulo);
                        }
                    }
                }
                IDbCommand cmd = AccesoDatosGenerico.CreateCommand(conexion, sql);
                // Attaching the transaction keeps this update in the same unit of work as the rest
                // of the import.
                cmd.Transaction = transaccion;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the section part of an SQL value list, including its trailing comma and space.
        /// The result is the section id or NULL for Zalreno, and an empty string for every other
        /// customer.
        /// </summary>
        private static string ValorSeccionZalreno(int idSeccion, ref int idArticulo, FileConfig linea)
        {
            string salida = string.Empty;
            if (FrmMain.CLIENTE_ACTUAL == Globales.Cliente.ZALRENO)
            {
                // When the scales configuration has an entry for this section, its boolean value
                // decides: true keeps the id and false writes NULL.
                if (balanzas.listaSecciones[idSeccion] != null)
                {
                    if (Convert.ToBoolean(balanzas.listaSecciones[idSeccion]))
                    {
                        salida += Convert.ToString(idSeccion) + ", ";
                    }
                    else
                    {
                        salida += "NULL, ";
                    }
                }
                else
                {
                    // int.MinValue means the caller has no article id yet. The id is read from the
                    // line and, because it is passed by ref, handed back for the caller to reuse.
                    // An unparsable value leaves 0.
                    if (idArticulo == int.MinValue)
                    {
                        foreach (FileConfig.Field field in linea.listFields)
                        {
                            if (field.name == "IdArticulo")
                            {
                                int.TryParse(Convert.ToString(field.value), out idArticulo);
                                break;
                            }
                        }
                    }
                    // Without a configured entry, only an article absent from dtArticulos gets the
                    // section, and one already listed gets NULL. Example: section 5 and new
                    // article 100 give "5, ".
                    if (dtArticulos.Select("IdArticulo=" + idArticulo).Length == 0)
                    {
                        salida += Convert.ToString(idSeccion) + ", ";
                    }
                    else
                    {
                        salida += "NULL, ";
                    }
                }
            }
            return salida;
        }

        /// <summary>
        /// Deletes the articles in lstDelete. With bajaPrevia they are removed from dat_articulo;
        /// otherwise they are marked Operacion='B' there. In both modes their store, scale, EAN
        /// scanner, segment, tariff, VIP group and direct key rows are marked 'B'. Ids are
        /// collected into IN lists and sent as one combined command per batch.
        /// </summary>
        private static void BorrarArticulos(List<FileConfig> lstDelete, IDbConnection conexion, IDbTransaction transaccion, FrmMain form, bool bajaPrevia)
        {
            try
            {
                // registros counts the accepted ids for the report, repeats included. pendientes
                // counts the ids in the current batch and decides whether a flush has anything to
                // send.
                int registros = 0;
                int pendientes = 0;
                StringBuilder bld = new StringBuilder();
                StringBuilder bldOp = new StringBuilder();
                StringBuilder bldArtT = new StringBuilder();
                StringBuilder bldArtTB = new StringBuilder();
                StringBuilder bldEANscanner = new StringBuilder();
                StringBuilder bldSegmentos = new StringBuilder();
                StringBuilder bldTarifa = new StringBuilder();
                StringBuilder bldVIP = new StringBuilder();
                StringBuilder bldTeclasDirectas = new StringBuilder();
                // bld and bldOp hold the two alternative statements for dat_articulo. Only one of
                // them is sent, chosen by bajaPrevia at flush time.
                bld.Append("DELETE FROM dat_articulo WHERE IdArticulo in (");
                bldOp.Append("UPDATE dat_articulo SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo in (");
                bldArtT.Append("UPDATE dat_articulo_t SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo in (");
                bldArtTB.Append("UPDATE dat_articulo_t_b SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo in (");
                bldEANscanner.Append("UPDATE dat_articulo_eanscanner SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo in (");
                bldSegmentos.Append("UPDATE dat_articulo_segmentos SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo in (");
                bldTarifa.Append("UPDATE dat_tarifa SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo in (");
                bldVIP.Append("UPDATE dat_grupos_vip_articulos SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo in (");
                bldTeclasDirectas.Append("UPDATE dat_articulos_teclas_directas SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo in (");
                for (int i = 0; i < lstDelete.Count; i++)
                {
                    int idArticulo = 0;
                    FileConfig linea = lstDelete[i];
                    bool existePrecioDescuento = false;
                    foreach (FileConfig.Field field in linea.listFields)
                    {
                        if (field.name == "IdArticulo")
                        {
                            // If several IdArticulo fields appear, the last one wins. An
                            // unparsable value leaves 0, and the line is then skipped below.
                            int.TryParse(Convert.ToString(field.value), out idArticulo);
                        }
                        else if (field.name == "PrecioDescuento")
                        {
                            existePrecioDescuento = true;
                        }
                    }
                    // Lines without a positive id add nothing to any list, but they still count
                    // toward the batch index, progress display and close check.
                    if (idArticulo > 0)
                    {
                        if (bajaPrevia)
                        {
                            bld.Append(Convert.ToString(idArticulo) + ", ");
                        }
                        else
                        {
                            bldOp.Append(Convert.ToString(idArticulo) + ", ");
                        }
                        // Related tables are always marked 'B' rather than deleted, whichever mode
                        // is used.
                        bldArtT.Append(Convert.ToString(idArticulo) + ", ");
                        bldArtTB.Append(Convert.ToString(idArticulo) + ", ");
                        bldEANscanner.Append(Convert.ToString(idArticulo) + ", ");
                        bldSegmentos.Append(Convert.ToString(idArticulo) + ", ");
                        bldTarifa.Append(Convert.ToString(idArticulo) + ", ");
                        bldVIP.Append(Convert.ToString(idArticulo) + ", ");
                        bldTeclasDirectas.Append(Convert.ToString(idArticulo) + ", ");
                        if (existePrecioDescuento)
                        {
                            string sqlTar = "select IdTarifa from dat_tarifa where IdArticulo = " + idArticulo;
                            object objResult = AccesoDatosGenerico.EjecutaScalar(conexion, sqlTar);
                            int idTarifa = 0;
                            if (int.TryParse(Convert.ToString(objResult), out idTarifa))
                            {
                                string sqlBajaTarifa = "UPDATE dat_tarifa SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo=" + Convert.ToString(idArticulo) + " AND IdTarifa=" + Convert.ToString(idTarifa) + ";"
                                    + "UPDATE dat_tarifa SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo=0 AND IdTarifa=" + Convert.ToString(idTarifa) + ";"
                                    + "UPDATE dat_tarifa_tienda SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdTarifa=" + Convert.ToString(idTarifa) + ";";
                                IDbCommand cmdTar = AccesoDatosGenerico.CreateCommand(conexion, sqlBajaTarifa);
                                cmdTar.Transaction = transaccion;
                                cmdTar.ExecuteNonQuery();
                            }
                        }
                        if (!bajaPrevia)
                        {
                            form.RegArticulo = AccesoMensajes.ObtenerTraduccion("BorrandoArticulo") + Convert.ToString(idArticulo);
                        }
                        registros++;
                        pendientes++;
                    }
                    if (i > 0 && i % 500 == 0 && pendientes > 0 && !string.IsNullOrEmpty(bld.ToString()))
                    {
                        // Remove(Length - 2, 1) drops the comma of the trailing ", ", and ");"
                        // closes the list. For example, "... in (7, 9, " becomes "... in (7, 9
                        // );".
                        bld.Remove(bld.Length - 2, 1);
                        bld.Append(");");
                        bldOp.Remove(bldOp.Length - 2, 1);
                        bldOp.Append(");");
                        bldArtT.Remove(bldArtT.Length - 2, 1);
                        bldArtT.Append(");");
                        bldArtTB.Remove(bldArtTB.Length - 2, 1);
                        bldArtTB.Append(");");
                        bldEANscanner.Remove(bldEANscanner.Length - 2, 1);
                        bldEANscanner.Append(");");
                        bldSegmentos.Remove(bldSegmentos.Length - 2, 1);
                        bldSegmentos.Append(");");
                        bldTarifa.Remove(bldTarifa.Length - 2, 1);
                        bldTarifa.Append(");");
                        bldVIP.Remove(bldVIP.Length - 2, 1);
                        bldVIP.Append(");");
                        bldTeclasDirectas.Remove(bldTeclasDirectas.Length - 2, 1);
                        bldTeclasDirectas.Append(");");
                        // Without bajaPrevia, the DELETE is discarded and bld restarts from the
                        // marking UPDATE. With bajaPrevia, bldOp is never sent.
                        if (!bajaPrevia)
                        {
                            bld = new StringBuilder();
                            bld.Append(bldOp.ToString());
                        }
                        bld.Append(bldArtT.ToString());
                        bld.Append(bldArtTB.ToString());
                        bld.Append(bldEANscanner.ToString());
                        bld.Append(bldSegmentos.ToString());
                        bld.Append(bldTarifa.ToString());
                        bld.Append(bldVIP.ToString());
                        bld.Append(bldTeclasDirectas.ToString());
                        // All statements for the batch run as one command on the caller's
                        // transaction.
                        IDbCommand cmd = AccesoDatosGenerico.CreateCommand(conexion, bld.ToString());
                        cmd.Transaction = transaccion;
                        cmd.ExecuteNonQuery();
                        // The counter and every builder are reset to their prefixes, so the next
                        // batch starts with empty IN lists.
                        pendientes = 0;
                        bld = new StringBuilder("DELETE FROM dat_articulo WHERE IdArticulo in (");
                        bldOp = new StringBuilder("UPDATE dat_articulo SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo in (");
                        bldArtT = new StringBuilder("UPDATE dat_articulo_t SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo in (");
                        bldArtTB = new StringBuilder("UPDATE dat_articulo_t_b SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo in (");
                        bldEANscanner = new StringBuilder("UPDATE dat_articulo_eanscanner SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo in (");
                        bldSegmentos = new StringBuilder("UPDATE dat_articulo_segmentos SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo in (");
                        bldTarifa = new StringBuilder("UPDATE dat_tarifa SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo in (");
                        bldVIP = new StringBuilder("UPDATE dat_grupos_vip_articulos SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo in (");
                        bldTeclasDirectas = new StringBuilder("UPDATE dat_articulos_teclas_directas SET Modificado=1, Operacion='B', TimeStamp=CURRENT_TIMESTAMP() WHERE IdArticulo in (");
                    }
                    string sIdArt = Convert.ToString(idArticulo);
                    form.RegArticulo = AccesoMensajes.ObtenerTraduccion("ArticuloBorrado") + " " + sIdArt;
                    // DoEvents lets the form repaint and register a close request during long
                    // deletions. The close flag is then checked, and an exception aborts the loop.
                    Application.DoEvents();
                    Thread.Sleep(1);
                    if (FrmMain.CerrarAplicacion)
                    {
                        throw new Exception(LogApl.userClosed);
                    }
                }

                // Sends the ids left after the last flush, closed and combined exactly as in the
                // loop. When pendientes is 0, nothing is sent.
                if (pendientes > 0 && (!string.IsNullOrEmpty(bld.ToString()) || !string.IsNullOrEmpty(bldOp.ToString())))
                {
                    bld.Remove(bld.Length - 2, 1);
                    bld.Append(");");
                    bldOp.Remove(bldOp.Length - 2, 1);
                    bldOp.Append(");");
                    bldArtT.Remove(bldArtT.Length - 2, 1);
                    bldArtT.Append(");");
                    bldArtTB.Remove(bldArtTB.Length - 2, 1);
                    bldArtTB.Append(");");
                    bldEANscanner.Remove(bldEANscanner.Length - 2, 1);
                    bldEANscanner.Append(");");
                    bldSegmentos.Remove(bldSegmentos.Length - 2, 1);
                    bldSegmentos.Append(");");
                    bldTarifa.Remove(bldTarifa.Length - 2, 1);
                    bldTarifa.Append(");");
                    bldVIP.Remove(bldVIP.Length - 2, 1);
                    bldVIP.Append(");");
                    bldTeclasDirectas.Remove(bldTeclasDirectas.Length - 2, 1);
                    bldTeclasDirectas.Append(");");
                    if (!bajaPrevia)
                    {
                        bld = new StringBuilder();
                        bld.Append(bldOp.ToString());
                    }
                    bld.Append(bldArtT.ToString());
                    bld.Append(bldArtTB.ToString());
                    bld.Append(bldEANscanner.ToString());
                    bld.Append(bldSegmentos.ToString());
                    bld.Append(bldTarifa.ToString());
                    bld.Append(bldVIP.ToString());
                    bld.Append(bldTeclasDirectas.ToString());
                    IDbCommand cmd = AccesoDatosGenerico.CreateCommand(conexion, bld.ToString());
                    cmd.Transaction = transaccion;
                    cmd.ExecuteNonQuery();
                }
                // Only the marking mode reports a count; for 35 ids the '*' becomes 35. The
                // bajaPrevia mode adds no report line.
                if (!bajaPrevia)
                {
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ArticulosBorrados").Replace("*", Convert.ToString(registros)));
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Prepares a new import run. It builds the scales set for this connection, empties every
        /// collection the previous run filled, reloads the column list and checks for the
        /// dat_balanzas_secciones table. It has to run before GuardarIdArticulo and the association
        /// steps, or ids from an earlier run would be processed again.
        /// </summary>
        public static void InicializarDatos(IDbConnection conexion)
        {
            try
            {
                balanzas = new BalanzasAComunicar(conexion);
                //Variables
                lock (lstArticulos)
                {
                    // Each collection is cleared under its own lock, the same object that the
                    // adding methods lock.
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
                CargarColumnas(conexion);
                // Counts base tables named dat_balanzas_secciones in the schema named by this
                // connection's database. Any count above zero turns on the several-sections mode.
                string sql = "SELECT count(table_name) FROM Information_Schema.Tables where Table_Type = 'BASE TABLE' and Table_Schema = '" + conexion.Database + "' and table_name='dat_balanzas_secciones'";
                int existe = 0;
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sql))
                , out existe);
                // versionVariasSecciones is only ever set to true here. A missing table leaves
                // whatever value it already had.
                if (existe > 0)
                {
                    versionVariasSecciones = true;
                }
            }
            catch (Exception e)
            {
                // The error is logged with the method name before being rethrown to the caller.
                LogApl.GuardaLog("Funcion: InicializarDatos, Error: " + e.Message);
                throw e;
            }
        }
        private static void CargarColumnas(IDbConnection conexion)
        {
            try
            {
                // Stores the column names of dat_articulo for the current schema in dtColumnas,
                // one row per column.
                string sql = "SELECT COLUMN_NAME FROM Information_Schema.Columns WHERE TABLE_NAME = 'dat_articulo' and Table_Schema = '" + conexion.Database + "'";
                dtColumnas = AccesoDatosGenerico.EjecutaQuery(conexion, sql).Tables[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Collects an article id for the later association steps and, on CS1000, groups it under
        /// its section. Example: calls with (100, 3) and (101, 3) leave section 3 mapped to [100,
        /// 101], with both ids in lstArticulos.
        /// </summary>
        public static void GuardarIdArticulo(int idarticulo, int idseccion, decimal precio)
        {
            try
            {
                //Guardamos en un array de articulos
                lock (lstArticulos)
                {
                    // The Contains check keeps each id once, so repeated lines for one article are
                    // associated a single time.
                    if (lstArticulos != null && !lstArticulos.Contains(idarticulo))
                    {
                        lstArticulos.Add(idarticulo);
                    }
                }
                //Solo lo guardamos si estamos en 1000, aún así, si el idseccion es int.MinValue, no lo guardamos
                if (seccionesarticulos != null && idseccion != int.MinValue && Globales.CS_1000 && idseccion >= 0)
                {
                    // Sections with a negative id are skipped too, and nothing is grouped outside
                    // CS1000.
                    lock (seccionesarticulos)
                    {
                        // A missing key reads as null and starts a new one-element list. An
                        // existing list receives the id only once.
                        if (seccionesarticulos[idseccion] != null)
                        {
                            List<int> aux = (List<int>)seccionesarticulos[idseccion];
                            if (!aux.Contains(idarticulo))
                            {
                                aux.Add(idarticulo);
                            }
                            seccionesarticulos[idseccion] = aux;
                        }
                        else
                        {
                            List<int> lstaux = new List<int>();
                            lstaux.Add(idarticulo);
                            seccionesarticulos.Add(idseccion, lstaux);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Links every collected article to every store not marked 'B' by upserting dat_articulo_t
        /// rows. It then links each article to the scales through AsociarArticuloABalanzas, passing
        /// its section, seller value, operation and whether it is new.
        /// </summary>
        public static void AsociarArticulos(IDbConnection conexion, IDbTransaction transaccion, FrmMain form, bool existeSeccion)
        {
            try
            {
                string operacion = "A";
                StringBuilder bld = new StringBuilder();
                // registros numbers the tuple about to be added to the current statement, from 1
                // to 500. At 1, a new INSERT header is written first.
                int registros = 1;

                DataTable dtTiendas = AccesoDatosGenerico.EjecutaQuery(conexion, "SELECT IdTienda FROM dat_tienda WHERE Operacion!='B'").Tables[0];
                // dtArt holds dat_articulo as it is now in the database. dtArticulos, filled
                // elsewhere, is used below to decide whether the article is new and which section
                // it has.
                DataTable dtArt = AccesoDatosGenerico.EjecutaQuery(conexion, "SELECT IdArticulo, Operacion FROM dat_articulo").Tables[0];

                foreach (int idarticulo in lstArticulos)
                {
                    for (int i = 0; i < dtTiendas.Rows.Count; i++)
                    {
                        DataRow row = dtTiendas.Rows[i];
                        if (string.IsNullOrEmpty(bld.ToString()) || registros == 1)
                        {
                            bld.Append("insert into dat_articulo_t (IdArticulo, IdEmpresa, IdTienda, Modificado, Operacion, Usuario, Timestamp) values ");
                        }
                        operacion = "A";
                        // The stored Operacion is copied onto the store link only while
                        // dtArticulos has rows. Otherwise every link is written with 'A'.
                        if (dtArticulos.Rows.Count > 0)
                        {
                            DataRow[] arrRow = dtArt.Select("IdArticulo=" + idarticulo);
                            if (arrRow.Length > 0)
                            {
                                operacion = Convert.ToString(arrRow[0]["Operacion"]);
                            }
                        }
                        // IdEmpresa is always 1 and Usuario is always 'rgi'. Example: article 100
                        // in store 2 with Operacion 'A' adds "(100, 1, 2, 1, 'A', 'rgi',
                        // CURRENT_TIMESTAMP()), ".
                        bld.Append(String.Format("({0}, 1, {1}, 1, '{2}', 'rgi', CURRENT_TIMESTAMP()), ", Convert.ToString(idarticulo), Convert.ToString(row["IdTienda"]), operacion));
                        if (registros == 500)
                        {
                            // Remove(Length - 2, 2) drops the final ", ". The ON DUPLICATE KEY
                            // UPDATE clause refreshes Modificado, Operacion, user and time on
                            // existing article-store pairs instead of failing.
                            bld.Remove(bld.Length - 2, 2);
                            bld.Append(" ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), Usuario='rgi', TimeStamp=CURRENT_TIMESTAMP();");
                            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(conexion, bld.ToString());
                            cmd.Transaction = transaccion;
                            cmd.ExecuteNonQuery();
                            bld = new StringBuilder();
                            // Set to 0 so that the increment below numbers the next tuple 1, which
                            // starts a fresh header.
                            registros = 0;
                        }
                        registros++;
                    }
                    // noexiste is true when the article is absent from dtArticulos. idSeccion
                    // stays int.MinValue when the row is absent or its IdSeccion is empty, and
                    // becomes 0 when the value cannot be parsed.
                    bool noexiste = false;
                    int idSeccion = int.MinValue;
                    DataRow[] rows = dtArticulos.Select("IdArticulo=" + idarticulo);
                    if (rows.Length == 0)
                    {
                        noexiste = true;
                    }
                    if (rows.Length != 0 && !string.IsNullOrEmpty(Convert.ToString(rows[0]["IdSeccion"])))
                    {
                        int.TryParse(Convert.ToString(rows[0]["IdSeccion"]), out idSeccion);
                    }
                    operacion = "A";
                    // Operacion is read again from dtArt here, without the dtArticulos row check
                    // used for the store links.
                    rows = dtArt.Select("IdArticulo=" + idarticulo);
                    if (rows.Length > 0)
                    {
                        operacion = Convert.ToString(rows[0]["Operacion"]);
                    }

                    // The value returned by ObtenerSeccionArticulo is passed on as the seller id.
                    int idVendedor = ObtenerSeccionArticulo(Convert.ToInt32(idarticulo));
                    AsociarArticuloABalanzas(conexion, transaccion, Convert.ToInt32(idarticulo), idSeccion, idVendedor, noexiste, operacion, existeSeccion);
                    form.RegArticulo = AccesoMensajes.ObtenerTraduccion("AsociacionArticulo") +
                    " " + Convert.ToString(idarticulo);
                    // A close request aborts the association with an exception once the current
                    // article's scale links have been written.
                    if (FrmMain.CerrarAplicacion)
                    {
                        throw new Exception(LogApl.userClosed);
                    }
                }

                // Closes the leftover statement. When the store count is a multiple of 500, every
                // batch ends exactly at 500 tuples and bld is already empty. Example: 3 stores and
                // 2 articles give 6 tuples, all closed here as one statement.
                if (dtTiendas.Rows.Count % 500 != 0 && !string.IsNullOrEmpty(bld.ToString()))
                {
                    bld.Remove(bld.Length - 2, 2);
                    bld.Append(" ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), Usuario='rgi', TimeStamp=CURRENT_TIMESTAMP();");
                }
                // Sends the leftover statement only when tuples remain in it.
                if (!string.IsNullOrEmpty(bld.ToString()))
                {
                    IDbCommand cmd = AccesoDatosGenerico.CreateCommand(conexion, bld.ToString());
                    cmd.Transaction = transaccion;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}

/*
 * Writes imported scale data into the database on a connection and transaction supplied by the
 * caller. It creates sections that do not exist yet, stores EAN scanner codes, and links products
 * and salespeople to stores and to the scales that serve them. Each routine builds multi-row
 * INSERT ... ON DUPLICATE KEY UPDATE statements in a StringBuilder, sends a statement once a batch
 * counter reaches its limit, and sends the remainder after the loop. No row is deleted here: a
 * link is retired by setting Modificado=1 and Operacion='B', and the scale filters skip rows in
 * that state. The routines read shared collections of the partial class, lock the ones they
 * enumerate, report progress through the form, and stop by throwing when FrmMain.CerrarAplicacion
 * is set.
 */
#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Net.Mail;
using System.Text;
using GeneralIntegration;
using CommonClasses;

#endregion

namespace RGI
{
    public static partial class DataManager
    {
        /// <summary>
        /// Links one product to scales in dat_articulo_t_b from its old and new section, where
        /// int.MinValue means "no section". With alta set, it only adds links. When the section
        /// changed and existeSeccion is set, it first marks links 'B' for the old section's scales
        /// and then adds links for the new one. Otherwise, with existeSeccion and a real new
        /// section, it only adds links. versionVariasSecciones chooses between the scale-to-section
        /// table dat_balanzas_secciones and the single dat_balanza.IdSeccion column. All statements
        /// are joined into one string and sent as a single command.
        /// </summary>
        private static void AsociarArticuloABalanzas(IDbConnection conexion, IDbTransaction transaccion, int idArticulo, int idSeccionVieja, int idSeccionNueva, bool alta, string operacion, bool existeSeccion)
        {
            string query = string.Empty;
            // Timestamps come from the database server's clock, so every row written by this call
            // carries the same server time.
            string fechaActualizacion = AccesoDatosGenerico.ObtenerFechaBD(conexion).ToString("yyyy/MM/dd HH:mm:ss");

            if (alta)
            {
                // A new product without a section goes to every active scale that has no section
                // of its own.
                if (idSeccionNueva == int.MinValue)
                {
                    // The INSERT has no column list, so the eight SELECT values must match
                    // dat_articulo_t_b's column order: product, company, store, scale, Modificado,
                    // Operacion, user, timestamp. The WHERE clause keeps only scales that are not
                    // pending deletion.
                    query += "INSERT INTO dat_articulo_t_b SELECT " + idArticulo + ", b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, '" + operacion + "', 'tormenex', '" + fechaActualizacion + "' FROM dat_balanza b WHERE (b.Modificado = 0 OR (b.Modificado = 1 AND b.Operacion <> 'B')) ";

                    // In the multi-section layout, "without section" means no active
                    // dat_balanzas_secciones row for the scale; in the single-section layout it
                    // means a NULL IdSeccion.
                    if (versionVariasSecciones)
                    {
                        query += "AND 0 = (SELECT COUNT(*) FROM dat_balanzas_secciones bs WHERE bs.IdEmpresa=b.IdEmpresa AND bs.IdTienda=b.IdTienda AND bs.IdBalanza=b.IdBalanza AND (bs.Modificado = 0 OR (bs.Modificado = 1 AND bs.Operacion <> 'B')))";
                    }
                    else
                    {
                        query += " AND b.IdSeccion IS NULL";
                    }

                    // An existing link, including one marked 'B', gets the new operation, user and
                    // timestamp instead of failing on the key.
                    query += " ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp), Usuario=VALUES(Usuario);";
                }
                else
                {
                    if (versionVariasSecciones)
                    {
                        // The UNION combines active scales that hold the new section with active
                        // scales that have no active section at all, and it drops duplicate rows.
                        // Example: product 10 in section 5 reaches every scale assigned to section
                        // 5 plus every scale with no section.
                        query += "INSERT INTO dat_articulo_t_b SELECT " + idArticulo + ", b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, '" + operacion + "', 'tormenex', '" + fechaActualizacion + "' FROM dat_balanza b INNER JOIN dat_balanzas_secciones bs ON b.IdEmpresa=bs.IdEmpresa AND b.IdTienda=bs.IdTienda AND b.IdBalanza=bs.IdBalanza WHERE (b.Modificado = 0 OR (b.Modificado = 1 AND b.Operacion <> 'B')) AND (bs.Modificado = 0 OR (bs.Modificado = 1 AND bs.Operacion <> 'B')) AND bs.IdSeccion=" + idSeccionNueva + " UNION SELECT " + idArticulo + ", b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, '" + operacion + "', 'tormenex', '" + fechaActualizacion + "' FROM dat_balanza b WHERE (b.Modificado = 0 OR (b.Modificado = 1 AND b.Operacion <> 'B')) AND 0 = (SELECT COUNT(*) FROM dat_balanzas_secciones bs WHERE bs.IdEmpresa=b.IdEmpresa AND bs.IdTienda=b.IdTienda AND bs.IdBalanza=b.IdBalanza AND (bs.Modificado = 0 OR (bs.Modificado = 1 AND bs.Operacion <> 'B'))) ";
                        query += " ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp), Usuario=VALUES(Usuario);";
                    }
                    else
                    {
                        // The single-section form of the same rule: scales whose IdSeccion is NULL
                        // or equals the new section.
                        query += "INSERT INTO dat_articulo_t_b SELECT " + idArticulo + ", b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, '" + operacion + "', 'tormenex', '" + fechaActualizacion + "' FROM dat_balanza b WHERE (b.Modificado = 0 OR (b.Modificado = 1 AND b.Operacion <> 'B')) AND (b.IdSeccion IS NULL OR b.IdSeccion=" + idSeccionNueva + ") ";
                        query += " ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp), Usuario=VALUES(Usuario);";
                    }
                }
            }
            else if (idSeccionVieja != idSeccionNueva && existeSeccion)
            {
                //Borrado/actualizacion de las secciones antiguas que no tenga la nueva
                if (idSeccionNueva > int.MinValue)
                {
                    if (versionVariasSecciones)
                    {
                        if (idSeccionVieja > int.MinValue)
                        {
                            // Example with old section 3 and new section 5: this product's links
                            // on scales in section 3 are marked 'B', except on scales that also
                            // hold section 5, which keep the link.
                            query += "UPDATE dat_articulo_t_b atb INNER JOIN dat_balanzas_secciones bs ON atb.IdEmpresa=bs.IdEmpresa AND atb.IdTienda=bs.IdTienda AND atb.IdBalanza=bs.IdBalanza SET atb.Modificado=1, atb.Operacion='B', atb.Usuario ='tormenex', atb.TimeStamp = '" + fechaActualizacion + "' WHERE atb.IdArticulo=" + idArticulo + " AND bs.IdSeccion=" + idSeccionVieja + " AND 0=(SELECT COUNT(*) FROM dat_balanzas_secciones bs2 WHERE bs2.IdEmpresa=bs.IdEmpresa AND bs2.IdTienda=bs.IdTienda AND bs2.IdBalanza=bs.IdBalanza AND bs2.IdSeccion=" + idSeccionNueva + ");";
                        }
                        else
                        {
                            // With no old section, every link of the product on a sectioned scale
                            // that lacks the new section is marked 'B'.
                            query += "UPDATE dat_articulo_t_b atb INNER JOIN dat_balanzas_secciones bs ON atb.IdEmpresa=bs.IdEmpresa AND atb.IdTienda=bs.IdTienda AND atb.IdBalanza=bs.IdBalanza SET atb.Modificado=1, atb.Operacion='B', atb.Usuario ='tormenex', atb.TimeStamp = '" + fechaActualizacion + "' WHERE atb.IdArticulo=" + idArticulo + " AND 0=(SELECT COUNT(*) FROM dat_balanzas_secciones bs2 WHERE bs2.IdEmpresa=bs.IdEmpresa AND bs2.IdTienda=bs.IdTienda AND bs2.IdBalanza=bs.IdBalanza AND bs2.IdSeccion=" + idSeccionNueva + ");";
                        }
                    }
                    else
                    {
                        // Single-section layout: a link on any scale assigned to a different,
                        // non-null section is marked 'B', while links on scales without a section
                        // are left alone.
                        query += "UPDATE dat_articulo_t_b atb INNER JOIN dat_balanza b ON atb.IdEmpresa=b.IdEmpresa AND atb.IdTienda=b.IdTienda AND atb.IdBalanza=b.IdBalanza SET atb.Modificado=1, atb.Operacion='B', atb.Usuario ='tormenex', atb.TimeStamp = '" + fechaActualizacion + "' WHERE atb.IdArticulo=" + idArticulo + " AND b.IdSeccion IS NOT NULL AND b.IdSeccion!=" + idSeccionNueva + ";";
                    }
                }
                else
                {
                    if (versionVariasSecciones)
                    {
                        // The product loses its section, so its links on every scale of the old
                        // section are marked 'B'.
                        query += "UPDATE dat_articulo_t_b atb INNER JOIN dat_balanzas_secciones bs ON atb.IdEmpresa=bs.IdEmpresa AND atb.IdTienda=bs.IdTienda AND atb.IdBalanza=bs.IdBalanza SET atb.Modificado=1, atb.Operacion='B', atb.Usuario ='tormenex', atb.TimeStamp = '" + fechaActualizacion + "' WHERE atb.IdArticulo=" + idArticulo + " AND bs.IdSeccion=" + idSeccionVieja + ";";
                    }
                    else
                    {
                        query += "UPDATE dat_articulo_t_b atb INNER JOIN dat_balanza b ON atb.IdEmpresa=b.IdEmpresa AND atb.IdTienda=b.IdTienda AND atb.IdBalanza=b.IdBalanza SET atb.Modificado=1, atb.Operacion='B', atb.Usuario ='tormenex', atb.TimeStamp = '" + fechaActualizacion + "' WHERE atb.IdArticulo=" + idArticulo + " AND b.IdSeccion IS NOT NULL AND b.IdSeccion=" + idSeccionVieja + ";";
                    }
                }

                //Alta de las nuevas secciones
                if (idSeccionNueva > int.MinValue)
                {
                    // These inserts follow the 'B' updates in the same string, so a link touched
                    // by both ends with the new operation rather than 'B'.
                    if (versionVariasSecciones)
                    {
                        // Unlike the alta branch, only the new section's scales are linked here;
                        // scales without sections are not added.
                        query += "INSERT INTO dat_articulo_t_b SELECT " + idArticulo + ", b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, '" + operacion + "', 'tormenex', '" + fechaActualizacion + "' FROM dat_balanza b INNER JOIN dat_balanzas_secciones bs ON b.IdEmpresa=bs.IdEmpresa AND b.IdTienda=bs.IdTienda AND b.IdBalanza=bs.IdBalanza WHERE (b.Modificado = 0 OR (b.Modificado = 1 AND b.Operacion <> 'B')) AND (bs.Modificado = 0 OR (bs.Modificado = 1 AND bs.Operacion <> 'B')) AND bs.IdSeccion=" + idSeccionNueva + " ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp), Usuario=VALUES(Usuario);";
                    }
                    else
                    {
                        query += "INSERT INTO dat_articulo_t_b SELECT " + idArticulo + ", b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, '" + operacion + "', 'tormenex', '" + fechaActualizacion + "' FROM dat_balanza b WHERE (b.Modificado = 0 OR (b.Modificado = 1 AND b.Operacion <> 'B')) AND b.IdSeccion=" + idSeccionNueva + " ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp), Usuario=VALUES(Usuario);";
                    }
                }
                else
                {
                    if (versionVariasSecciones)
                    {
                        // A product left without a section is linked to the scales that have no
                        // active section.
                        query += "INSERT INTO dat_articulo_t_b SELECT " + idArticulo + ", b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, '" + operacion + "', 'tormenex', '" + fechaActualizacion + "' FROM dat_balanza b WHERE (b.Modificado = 0 OR (b.Modificado = 1 AND b.Operacion <> 'B')) AND 0 = (SELECT COUNT(*) FROM dat_balanzas_secciones bs WHERE bs.IdEmpresa=b.IdEmpresa AND bs.IdTienda=b.IdTienda AND bs.IdBalanza=b.IdBalanza AND (bs.Modificado = 0 OR (bs.Modificado = 1 AND bs.Operacion <> 'B')))  ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp), Usuario=VALUES(Usuario);";
                    }
                    else
                    {
                        query += "INSERT INTO dat_articulo_t_b SELECT " + idArticulo + ", b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, '" + operacion + "', 'tormenex', '" + fechaActualizacion + "' FROM dat_balanza b WHERE (b.Modificado = 0 OR (b.Modificado = 1 AND b.Operacion <> 'B')) AND b.IdSeccion IS NULL ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp), Usuario=VALUES(Usuario);";
                    }
                }
            }
            else if (existeSeccion && idSeccionNueva > int.MinValue)
            {
                // Same section as before: the links for that section's scales are upserted again
                // with the given operation, and nothing is marked 'B'.
                if (versionVariasSecciones)
                {
                    query += "INSERT INTO dat_articulo_t_b SELECT " + idArticulo + ", b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, '" + operacion + "', 'tormenex', '" + fechaActualizacion + "' FROM dat_balanza b INNER JOIN dat_balanzas_secciones bs ON b.IdEmpresa=bs.IdEmpresa AND b.IdTienda=bs.IdTienda AND b.IdBalanza=bs.IdBalanza WHERE (b.Modificado = 0 OR (b.Modificado = 1 AND b.Operacion <> 'B')) AND (bs.Modificado = 0 OR (bs.Modificado = 1 AND bs.Operacion <> 'B')) AND bs.IdSeccion=" + idSeccionNueva + " ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp), Usuario=VALUES(Usuario);";
                }
                else
                {
                    query += "INSERT INTO dat_articulo_t_b SELECT " + idArticulo + ", b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, '" + operacion + "', 'tormenex', '" + fechaActualizacion + "' FROM dat_balanza b WHERE (b.Modificado = 0 OR (b.Modificado = 1 AND b.Operacion <> 'B')) AND b.IdSeccion=" + idSeccionNueva + " ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp), Usuario=VALUES(Usuario);";
                }
            }

            // When no branch applies, for example alta false and existeSeccion false, the query
            // stays empty and nothing is sent.
            if (!string.IsNullOrEmpty(query))
            {
                IDbCommand command = AccesoDatosGenerico.CreateCommand(conexion, query);
                command.Transaction = transaccion;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// For every scale in a freshly loaded BalanzasAComunicar and every section that scale
        /// serves, takes the products listed for that section in seccionesarticulos. For each
        /// product it upserts a product–store row into dat_articulo_t and a product–store–scale row
        /// into dat_articulo_t_b. When dtArticulos shows that the product had a different real
        /// section, links on scales that carry the old section are marked 'B'. Both insert kinds
        /// are batched at 500 rows, and the leftovers are sent after the loops.
        /// </summary>
        private static void AsociarArticulosZalreno(IDbConnection conexion, IDbTransaction transaccion, FrmMain form)
        {
            try
            {
                // Reassigns the shared balanzas field, so later code sees the scales loaded here.
                balanzas = new BalanzasAComunicar(conexion);

                List<string> lstArticulosProcesados = new List<string>();
                StringBuilder queryA = new StringBuilder();
                StringBuilder queryAB = new StringBuilder();
                int filasA = 0;
                int filasAB = 0;

                for (int i = 0; i < balanzas.listaBalanzas.Count; i++)
                {
                    BalanzaCS1000 balanza = balanzas.listaBalanzas[i];

                    for (int j = 0; j < balanza.lstSecciones.Count; j++)
                    {
                        // A section with no product list (a null lookup) is skipped.
                        if (seccionesarticulos[balanza.lstSecciones[j]] != null)
                        {
                            List<int> lstArticulos = (List<int>)seccionesarticulos[balanza.lstSecciones[j]];

                            for (int k = 0; k < lstArticulos.Count; k++)
                            {
                                int idSeccionVieja = int.MinValue;
                                int idSeccionNueva = ObtenerSeccionArticulo(lstArticulos[k]);
                                bool existeSeccion = false;

                                // The previous section comes from dtArticulos. A product missing
                                // there keeps existeSeccion false and idSeccionVieja at
                                // int.MinValue, so no 'B' marking happens for it; a blank
                                // IdSeccion also leaves int.MinValue.
                                DataRow[] filasArticulos = dtArticulos.Select("IdArticulo=" + Convert.ToString(lstArticulos[k]));

                                if (filasArticulos.Length > 0)
                                {
                                    existeSeccion = true;

                                    if (!string.IsNullOrEmpty(Convert.ToString(filasArticulos[0]["IdSeccion"])))
                                    {
                                        int.TryParse(Convert.ToString(filasArticulos[0]["IdSeccion"]), out idSeccionVieja);
                                    }
                                }

                                //Inserta en la tabla de articulos la combinacion empresa-tienda-articulo 
                                if (!lstArticulosProcesados.Contains(balanza.idtienda + "-" + Convert.ToString(lstArticulos[k])))
                                {
                                    // Several scales of one store share a product, so
                                    // lstArticulosProcesados keeps a single dat_articulo_t row per
                                    // store and product key, such as "4-1020". A new statement
                                    // starts with the INSERT header when the builder is empty or
                                    // the counter was reset.
                                    if (string.IsNullOrEmpty(queryA.ToString()) || filasA == 0)
                                    {
                                        queryA.Append("insert into dat_articulo_t (IdArticulo, IdEmpresa, IdTienda, Modificado, Operacion, Usuario, Timestamp) values ");
                                    }

                                    queryA.Append("(" + Convert.ToString(lstArticulos[k]) + ", " + balanza.idempresa + ", " + balanza.idtienda + ", 1, 'A', 'tormenex', CURRENT_TIMESTAMP()), ");
                                    
                                    filasA++;
                                    
                                    // The 500th tuple triggers the send: the trailing ", " is cut,
                                    // the upsert clause is added and the statement runs. The 501st
                                    // tuple then starts a new statement with a new header.
                                    if (filasA == 500)
                                    {
                                        queryA.Remove(queryA.Length - 2, 2);
                                        queryA.Append(" ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion='M', Usuario='tormenex', TimeStamp=CURRENT_TIMESTAMP();");
                                        IDbCommand command = AccesoDatosGenerico.CreateCommand(conexion, queryA.ToString());
                                        command.Transaction = transaccion;
                                        command.ExecuteNonQuery();

                                        queryA = new StringBuilder();
                                        filasA = 0;
                                    }
                                    lstArticulosProcesados.Add(balanza.idtienda + "-" + Convert.ToString(lstArticulos[k]));
                                }

                                //Inserta en la tabla de articulos la combinacion empresa-tienda-balanza-articulo
                                if (string.IsNullOrEmpty(queryAB.ToString()) || filasAB == 0)
                                {
                                    // Product–scale rows are not deduplicated. A product listed
                                    // under two sections of the same scale is added twice, and the
                                    // repeat is handled by the ON DUPLICATE KEY UPDATE clause when
                                    // it hits the table key.
                                    queryAB.Append("insert into dat_articulo_t_b (IdArticulo, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario, Timestamp) values ");
                                }
                                queryAB.Append("(" + Convert.ToString(lstArticulos[k]) + ", " + balanza.idempresa + ", " + balanza.idtienda + ", " + balanza.idbalanza + ", 1, 'A', 'tormenex', CURRENT_TIMESTAMP()), ");
                                filasAB++;
                                
                                if (filasAB == 500)
                                {
                                    queryAB.Remove(queryAB.Length - 2, 2);
                                    queryAB.Append(" ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion='M', Usuario='tormenex', TimeStamp=CURRENT_TIMESTAMP();");
                                    IDbCommand command = AccesoDatosGenerico.CreateCommand(conexion, queryAB.ToString());
                                    command.Transaction = transaccion;
                                    command.ExecuteNonQuery();

                                    queryAB = new StringBuilder();
                                    filasAB = 0;
                                }

                                //Actualizar todos los demás registros como Borrados
                                if (existeSeccion && idSeccionNueva != idSeccionVieja && idSeccionVieja > int.MinValue)
                                {
                                    // The marking runs for every client except the one named in
                                    // this condition, and for that client only when tipoFichero is
                                    // XML.
                                    if (FrmMain.CLIENTE_ACTUAL != Globales.Cliente.ZALRENO || (FrmMain.CLIENTE_ACTUAL == Globales.Cliente.ZALRENO && form.dtInsertImport.Rows.Count > 0 && ((FileConfig)form.dtInsertImport.Rows[0]["LstInsert"]).typeFile == FileConfig.TypeDataFile.XML))
                                    {
                                        string queryBorrado = string.Empty;

                                        for (int y = 0; y < balanzas.listaBalanzas.Count; y++)
                                        {
                                            // Example with old section 3 and new section 5: a
                                            // scale serving 3 but not 5 gets this product's link
                                            // marked 'B', and a scale serving both keeps it. With
                                            // no new section, every scale serving section 3
                                            // matches.
                                            if (idSeccionNueva > int.MinValue && balanzas.listaBalanzas[y].lstSecciones.Contains(idSeccionVieja) && !balanzas.listaBalanzas[y].lstSecciones.Contains(idSeccionNueva))
                                            {
                                                // Unlike the inserts, these updates do not set
                                                // TimeStamp.
                                                queryBorrado = "UPDATE dat_articulo_t_b SET Operacion='B', Modificado=1, Usuario = 'tormenex' WHERE IdEmpresa=" + balanzas.listaBalanzas[y].idempresa + " AND IdTienda=" + balanzas.listaBalanzas[y].idtienda + " AND IdBalanza=" + balanzas.listaBalanzas[y].idbalanza + " AND IdArticulo=" + Convert.ToString(lstArticulos[k]) + ";";
                                            }
                                            else if (idSeccionNueva == int.MinValue && balanzas.listaBalanzas[y].lstSecciones.Contains(idSeccionVieja))
                                            {
                                                queryBorrado = "UPDATE dat_articulo_t_b SET Operacion='B', Modificado=1, Usuario = 'tormenex' WHERE IdEmpresa=" + balanzas.listaBalanzas[y].idempresa + " AND IdTienda=" + balanzas.listaBalanzas[y].idtienda + " AND IdBalanza=" + balanzas.listaBalanzas[y].idbalanza + " AND IdArticulo=" + Convert.ToString(lstArticulos[k]) + ";";
                                            }

                                            if (!string.IsNullOrEmpty(queryBorrado))
                                            {
                                                IDbCommand command = AccesoDatosGenerico.CreateCommand(conexion, queryBorrado);
                                                command.Transaction = transaccion;
                                                command.ExecuteNonQuery();
                                            }
                                        }
                                    }
                                }

                                //Informar de progreso
                                form.RegArticulo = AccesoMensajes.ObtenerTraduccion("AsociacionArticulo") + " " + Convert.ToString(lstArticulos[k]);

                                //Parar comunicación si se ha recibido aviso
                                if (FrmMain.CerrarAplicacion)
                                {
                                    // Throwing aborts the whole pass. Statements already executed
                                    // stay in the caller's transaction.
                                    throw new Exception(LogApl.userClosed);
                                }
                            }
                        }
                    }
                }

                // Sends the last partial batches. As in the full ones, an existing row is set to
                // Operacion='M'.
                if (!string.IsNullOrEmpty(queryA.ToString()) && filasA > 0)
                {
                    queryA.Remove(queryA.Length - 2, 2);
                    queryA.Append(" ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion='M', Usuario='tormenex', TimeStamp=CURRENT_TIMESTAMP();");
                    IDbCommand command = AccesoDatosGenerico.CreateCommand(conexion, queryA.ToString());
                    command.Transaction = transaccion;
                    command.ExecuteNonQuery();
                }

                if (!string.IsNullOrEmpty(queryAB.ToString()) && filasAB > 0)
                {
                    queryAB.Remove(queryAB.Length - 2, 2);
                    queryAB.Append(" ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion='M', Usuario='tormenex', TimeStamp=CURRENT_TIMESTAMP();");
                    IDbCommand command = AccesoDatosGenerico.CreateCommand(conexion, queryAB.ToString());
                    command.Transaction = transaccion;
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For each salesperson in lstVendedores, upserts a dat_vendedor_t row for every store not
        /// marked 'B', with the company fixed at 1. It then links the salesperson to all active
        /// scales through AsociarVendedorABalanzas. Store rows are batched across salespeople at
        /// 500 rows, while the scale links go out as one statement per salesperson.
        /// </summary>
        public static void AsociarVendedores(IDbConnection conexion, IDbTransaction transaccion, FrmMain form)
        {
            try
            {
                StringBuilder queryV = new StringBuilder();
                // aux counts the row being added, so the header goes in before row 1 and the
                // statement is sent right after row 500. After a send, aux is set to 0 and the
                // increment below brings it back to 1. Example: with 3 salespeople and 200 stores,
                // rows 1–500 form the first statement and rows 501–600 the last.
                int aux = 1;

                // The store list is read once, before the loop.
                DataTable tiendas = AccesoDatosGenerico.EjecutaQuery(conexion, "SELECT IdTienda FROM dat_tienda WHERE Operacion!='B'").Tables[0];

                // Other code that locks lstVendedores waits until this whole pass, including all
                // inserts, finishes.
                lock (lstVendedores)
                {
                    for (IEnumerator Enumerator = lstVendedores.GetEnumerator(); Enumerator.MoveNext(); )
                    {
                        for (int i = 0; i < tiendas.Rows.Count; i++)
                        {
                            DataRow row = tiendas.Rows[i];

                            if (string.IsNullOrEmpty(queryV.ToString()) || aux == 1)
                            {
                                queryV.Append("insert into dat_vendedor_t (IdVendedor, IdEmpresa, IdTienda, Modificado, Operacion, Usuario, Timestamp) values ");
                            }

                            queryV.Append("(" + Convert.ToString(Enumerator.Current) + ", 1, " + Convert.ToString(row["IdTienda"]) + ", 1, 'A', 'tormenex', CURRENT_TIMESTAMP()), ");

                            if (aux == 500)
                            {
                                queryV.Remove(queryV.Length - 2, 2);
                                queryV.Append(" ON DUPLICATE KEY UPDATE Operacion='M', Usuario='tormenex', TimeStamp=CURRENT_TIMESTAMP();");

                                IDbCommand command = AccesoDatosGenerico.CreateCommand(conexion, queryV.ToString());
                                command.Transaction = transaccion;
                                command.ExecuteNonQuery();

                                queryV = new StringBuilder();
                                aux = 0;
                            }

                            aux++;
                        }

                        // Scale links are written per salesperson, while that salesperson's store
                        // rows may still sit in the unsent batch.
                        AsociarVendedorABalanzas(conexion, transaccion, Convert.ToInt32(Enumerator.Current));

                        //Informar de progreso
                        form.RegArticulo = AccesoMensajes.ObtenerTraduccion("AsociacionVendedor") + " " + Convert.ToString(Enumerator.Current);

                        //Parar comunicación si se ha recibido aviso
                        if (FrmMain.CerrarAplicacion)
                        {
                            throw new Exception(LogApl.userClosed);
                        }
                    }
                }

                if (tiendas.Rows.Count % 500 != 0 && !string.IsNullOrEmpty(queryV.ToString()))
                {
                    queryV.Remove(queryV.Length - 2, 2);
                    queryV.Append(" ON DUPLICATE KEY UPDATE Operacion='M', Usuario='tormenex', TimeStamp=CURRENT_TIMESTAMP();");
                }

                // Sends whatever batch remains.
                if (!string.IsNullOrEmpty(queryV.ToString()))
                {
                    IDbCommand command = AccesoDatosGenerico.CreateCommand(conexion, queryV.ToString());
                    command.Transaction = transaccion;
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Upserts one dat_vendedor_t_b row for each scale that is not pending deletion, linking
        /// the salesperson to every such scale in every store regardless of section. The positional
        /// insert fills salesperson, company, store, scale, Modificado, Operacion, user and
        /// timestamp. An existing link keeps its Modificado but gets 'A', the user and the new
        /// timestamp.
        /// </summary>
        private static void AsociarVendedorABalanzas(IDbConnection conexion, IDbTransaction transaccion, int idVendedor)
        {
            string query = string.Empty;
            // Uses the server clock, as the other scale-link writers do.
            string fechaActualizacion = AccesoDatosGenerico.ObtenerFechaBD(conexion).ToString("yyyy/MM/dd HH:mm:ss");

            //Alta de los vendedores en el panel de balanzas
            query += "INSERT INTO dat_vendedor_t_b SELECT " + idVendedor + ", b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, 'A', 'tormenex', '" + fechaActualizacion + "' FROM dat_balanza b WHERE (b.Modificado = 0 OR (b.Modificado = 1 AND b.Operacion <> 'B')) ";
            query += " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp), Usuario=VALUES(Usuario);";

            // The query is always non-empty at this point, so the command is always sent.
            if (!string.IsNullOrEmpty(query))
            {
                IDbCommand command = AccesoDatosGenerico.CreateCommand(conexion, query);
                command.Transaction = transaccion;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes the product-to-EAN scanner code map from eanscannerArticulos into
        /// dat_articulo_eanscanner, one record per product with IdRegistro 1 and company 1. A
        /// non-empty code is upserted, with the code itself passed as a command parameter. An empty
        /// code marks the product's record 'B'. Inserts and deletions are built side by side and
        /// flushed together, inserts first.
        /// </summary>
        private static void InsertarEANScanner(IDbConnection conexion, IDbTransaction transaccion)
        {
            try
            {
                StringBuilder queryI = new StringBuilder();
                StringBuilder queryD = new StringBuilder();
                List<string> valoresEAN = new List<string>();
                // aux is 1 plus the number of rows in the current insert batch, so a statement is
                // sent after 499 codes; deletions do not advance it.
                int aux = 1;
                DateTime fecha = AccesoDatosGenerico.ObtenerFechaBD(conexion);
                string fechaActualizacion = fecha.ToString("yyyy/MM/dd HH:mm:ss");

                lock (eanscannerArticulos)
                {
                    foreach (DictionaryEntry Enumerator in eanscannerArticulos)
                    {
                        int idArticulo;
                        // A key that does not parse as an integer gives idArticulo 0, because
                        // TryParse sets its out value to 0 on failure.
                        int.TryParse(Convert.ToString(Enumerator.Key), out idArticulo);
                        string eanScanner = Convert.ToString(Enumerator.Value);

                        // Emptiness is tested with every quote removed, so a value made only of
                        // quote characters counts as empty and leads to a 'B' update.
                        if (aux == 1 && !string.IsNullOrEmpty(eanScanner.Replace("'", string.Empty)))
                        {
                            queryI.Append("INSERT INTO dat_articulo_eanscanner (IdRegistro, IdArticulo, EANScanner, Activo, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) VALUES ");
                        }

                        if (string.IsNullOrEmpty(eanScanner.Replace("'", string.Empty)))
                        {
                            queryD.Append("UPDATE dat_articulo_eanscanner SET Operacion='B', Modificado=1 WHERE IdEmpresa=1 AND IdArticulo=" + idArticulo + " AND IdRegistro=1;");
                        }
                        else
                        {
                            // The placeholder index equals valoresEAN.Count before the Add below,
                            // so @ean0, @ean1 and so on line up with the list positions that
                            // AgregarParametrosEAN binds. The stored code has its enclosing quotes
                            // trimmed, so '123' becomes 123.
                            queryI.Append("(1, " + idArticulo + ", @ean" + valoresEAN.Count + ", 1, 1, 1, 'A', 'tormenex', '" + fechaActualizacion + "'), ");
                            valoresEAN.Add(eanScanner.Trim('\''));
                            aux++;
                        }

                        // On send, the parameter list is reset together with the builder, so
                        // numbering restarts at @ean0 in the next statement. Pending deletions are
                        // sent right after the inserts.
                        if (aux == 500)
                        {
                            queryI.Remove(queryI.Length - 2, 2);
                            queryI.Append(" ON DUPLICATE KEY UPDATE EANScanner=VALUES(EANScanner), Modificado=VALUES(Modificado), Operacion='M', Usuario=VALUES(Usuario), TimeStamp=VALUES(TimeStamp);");
                            IDbCommand command = AccesoDatosGenerico.CreateCommand(conexion, queryI.ToString());
                            AgregarParametrosEAN(command, valoresEAN);
                            command.Transaction = transaccion;
                            command.ExecuteNonQuery();

                            queryI = new StringBuilder();
                            valoresEAN = new List<string>();

                            if (!string.IsNullOrEmpty(queryD.ToString()))
                            {
                                IDbCommand commandD = AccesoDatosGenerico.CreateCommand(conexion, queryD.ToString());
                                commandD.Transaction = transaccion;
                                commandD.ExecuteNonQuery();
                            }

                            queryD = new StringBuilder();
                            aux = 1;
                        }

                        //Parar comunicación si se ha recibido aviso
                        if (FrmMain.CerrarAplicacion)
                        {
                            throw new Exception(LogApl.userClosed);
                        }
                    }
                }

                // Closes the final partial insert batch with the upsert clause.
                if (aux > 1 && !string.IsNullOrEmpty(queryI.ToString()))
                {
                    queryI.Remove(queryI.Length - 2, 2);
                    queryI.Append(" ON DUPLICATE KEY UPDATE EANScanner=VALUES(EANScanner), Modificado=VALUES(Modificado), Operacion='M', Usuario=VALUES(Usuario), TimeStamp=VALUES(TimeStamp);");
                }

                if (!string.IsNullOrEmpty(queryI.ToString()))
                {
                    IDbCommand command = AccesoDatosGenerico.CreateCommand(conexion, queryI.ToString());
                    AgregarParametrosEAN(command, valoresEAN);
                    command.Transaction = transaccion;
                    command.ExecuteNonQuery();
                }

                // Leftover deletions run after the final inserts.
                if (!string.IsNullOrEmpty(queryD.ToString()))
                {
                    IDbCommand commandD = AccesoDatosGenerico.CreateCommand(conexion, queryD.ToString());
                    commandD.Transaction = transaccion;
                    commandD.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static void AgregarParametrosEAN(IDbCommand command, List<string> valores)
        {
            for (int i = 0; i < valores.Count; i++)
            {
                IDbDataParameter parametro = command.CreateParameter();
                parametro.ParameterName = "@ean" + i;
                parametro.Value = valores[i];
                command.Parameters.Add(parametro);
            }
        }

        /// <summary>
        /// Adds to dat_seccion every ID in lstSecciones that is not already an active section,
        /// named "Section N" with company 1, then reports how many were added. Existing IDs are
        /// checked against a DataTable read once before the loop.
        /// </summary>
        public static void InsertarSecciones(IDbConnection conexion, IDbTransaction transaccion, FrmMain form)
        {
            try
            {
                StringBuilder querySections = new StringBuilder();
                // Counting works as in the EAN batches: aux starts at 1, so each statement carries
                // up to 499 sections.
                int aux = 1;
                int numSecciones = 0;
                DataTable secciones = AccesoDatosGenerico.EjecutaQuery(conexion, "SELECT IdSeccion FROM dat_seccion WHERE Operacion!='B'").Tables[0];

                lock (lstSecciones)
                {
                    for (IEnumerator Enumerator = lstSecciones.GetEnumerator(); Enumerator.MoveNext(); )
                    {
                        int idSeccion = Convert.ToInt32(Enumerator.Current);

                        // Only rows not marked 'B' were loaded, so a section marked 'B' counts as
                        // missing. Its insert can then hit the table key, and the ON DUPLICATE KEY
                        // UPDATE revives it with Operacion='M'.
                        if (secciones.Select("IdSeccion=" + idSeccion).Length == 0)
                        {
                            if (aux == 1)
                            {
                                querySections.Append("INSERT INTO dat_seccion (IdSeccion, NombreSeccion, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) VALUES ");
                            }

                            // Example: an absent ID 7 becomes the tuple (7, 'Section 7', 1, 1,
                            // 'A', ...).
                            querySections.Append("(" + idSeccion + ", 'Section " + idSeccion + "', 1, 1, 'A', 'tormenex', CURRENT_TIMESTAMP()), ");
                            aux++;

                            if (aux == 500)
                            {
                                querySections.Remove(querySections.Length - 2, 2);
                                querySections.Append(" ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion='M', Usuario=VALUES(Usuario), TimeStamp=VALUES(TimeStamp);");
                                IDbCommand command = AccesoDatosGenerico.CreateCommand(conexion, querySections.ToString());
                                command.Transaction = transaccion;
                                command.ExecuteNonQuery();

                                querySections = new StringBuilder();
                                aux = 1;
                            }

                            //Informar de progreso
                            form.RegArticulo = AccesoMensajes.ObtenerTraduccion("Seccion") + Convert.ToString(idSeccion);

                            // numSecciones counts every section sent for insert, including ones
                            // revived through the duplicate-key branch.
                            numSecciones++;
                        }

                        //Parar comunicación si se ha recibido aviso
                        if (FrmMain.CerrarAplicacion)
                        {
                            throw new Exception(LogApl.userClosed);
                        }
                    }
                }

                if (aux > 1 && !string.IsNullOrEmpty(querySections.ToString()))
                {
                    querySections.Remove(querySections.Length - 2, 2);
                    querySections.Append(" ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion='M', Usuario=VALUES(Usuario), TimeStamp=VALUES(TimeStamp);");
                }

                if (!string.IsNullOrEmpty(querySections.ToString()))
                {
                    IDbCommand command = AccesoDatosGenerico.CreateCommand(conexion, querySections.ToString());
                    command.Transaction = transaccion;
                    command.ExecuteNonQuery();
                }

                // The translated message holds '*' where the count goes; with 3 new sections, '*'
                // becomes 3.
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("SectionsInserted").Replace("*", numSecciones.ToString()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

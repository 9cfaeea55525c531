/*
 * Imports families, offers, image links and VIP removals into the scale database by building
 * multi-row MySQL statements as text and running them on the caller's connection and transaction.
 * The import steps read static collections of DataManager (lstFamilias, lstOfertas,
 * lstAutoImagenes, lstArticulosQuitarVip, lstArticulos, dtArticulos) and lock most of those lists
 * while walking them. Three of the loops check FrmMain.CerrarAplicacion and abort by throwing. The
 * batched steps share one pattern: append rows, strip the trailing separator, add an ON DUPLICATE
 * KEY UPDATE clause, send every few hundred rows, then send the remainder. InsertarOfertas must
 * write dat_tarifa before its dat_tarifa_tienda inserts, because those inserts find tarifas by
 * their Modificado flag. For images, AsociarImagenArticulo stores a file's path on the article
 * named by the file, and InsertarBmp queues the file for each image-enabled scale through
 * InsertarEnSysComFicheros.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using GeneralIntegration;
using CommonClasses;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;

namespace RGI
{
    public static partial class DataManager
    {
        /// <summary>
        /// Adds to dat_familia every family id from lstFamilias that has no live row, giving each a
        /// placeholder name built from its id, and reports how many were added. The list stays
        /// locked for the whole pass.
        /// </summary>
        private static void InsertarFamilias(IDbConnection conexion, IDbTransaction transaccion, FrmMain form)
        {
            try
            {
                StringBuilder sbSql = new StringBuilder();
                int iContador = 1;
                int iNumFamilias = 0;
                // Deleted families ('B') are left out of this lookup, so their ids count as
                // missing and are written again; the duplicate-key clause then revives the
                // existing row with Operacion='M' instead of failing.
                DataTable tblFamilias = AccesoDatosGenerico.EjecutaQuery(conexion, "SELECT IdFamilia FROM dat_familia WHERE Operacion!='B'").Tables[0];

                lock (lstFamilias)
                {
                    foreach(int familia in lstFamilias)
                    {
                        // The lookup table is never updated inside the loop, so an id repeated in
                        // lstFamilias is appended twice, and within one statement the second copy
                        // falls to the duplicate-key clause.
                        if (tblFamilias.Select("IdFamilia=" + familia).Length == 0) // No existe, se inserta                        
                        {
                            // iContador is 1 only at the start of a batch, so the INSERT header is
                            // written once per statement.
                            if (iContador == 1)
                            {
                                sbSql.Append("INSERT INTO dat_familia (IdFamilia, NombreFamilia, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) VALUES ");
                            }
                            sbSql.Append("(" + familia + ", 'Family " + familia + "', 1, 1, 'A', 'rgi', CURRENT_TIMESTAMP()), ");
                            iContador++;

                            // The counter starts at 1 and rises after each row, so it reaches 500
                            // after the 499th row: each full statement carries 499 rows.
                            if (iContador == 500) // Cada 500 registros, se lanza el comando
                            {
                                // Drops the trailing ", " left by the last row, which would
                                // otherwise leave the VALUES list ending in a separator.
                                sbSql.Remove(sbSql.Length - 2, 2);
                                sbSql.Append(" ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion='M', Usuario=VALUES(Usuario), TimeStamp=VALUES(TimeStamp);");
                                IDbCommand cmd = AccesoDatosGenerico.CreateCommand(conexion, sbSql.ToString());
                                cmd.Transaction = transaccion;
                                cmd.ExecuteNonQuery();
                                // A fresh builder and a counter back at 1 make the next missing
                                // family write a new INSERT header.
                                sbSql = new StringBuilder();
                                iContador = 1;
                            }
                            form.RegArticulo = AccesoMensajes.ObtenerTraduccion("Familia") + Convert.ToString(familia);
                            iNumFamilias++;
                        }
                        // Checked after every family, so closing the main window stops the import
                        // mid-batch; the batches already executed remain in the given transaction.
                        if (FrmMain.CerrarAplicacion) { throw new Exception(LogApl.userClosed); }
                    }
                }


                // Aunque no se llegue a las 500... lo enviamos igual.
                if (iContador > 1 && !string.IsNullOrEmpty(sbSql.ToString()))
                {
                    // After a full batch is sent the builder is empty and iContador is 1, so this
                    // tail is only completed when rows are pending.
                    sbSql.Remove(sbSql.Length - 2, 2);
                    sbSql.Append(" ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion='M', Usuario=VALUES(Usuario), TimeStamp=VALUES(TimeStamp);");
                }
                // An empty builder here means every row already went out in full batches, or no
                // family was missing; nothing is sent then.
                if (!string.IsNullOrEmpty(sbSql.ToString()))
                {
                    IDbCommand cmd = AccesoDatosGenerico.CreateCommand(conexion, sbSql.ToString());
                    cmd.Transaction = transaccion;
                    cmd.ExecuteNonQuery();
                }
                // The "*" in the translated message is replaced by the number of families added.
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("FamiliasInsertadas").Replace("*", iNumFamilias.ToString()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes each offer into dat_tarifa as a pair of rows sharing one IdTarifa, then links the
        /// affected tarifas to every store through dat_tarifa_tienda. An offer reuses the IdTarifa
        /// of an existing row for its article; otherwise it takes the lowest id not yet in
        /// dat_tarifa, scanning upwards from the previous pick.
        /// </summary>
        private static void InsertarOfertas(IDbConnection conexion, IDbTransaction transaccion, FrmMain form)
        {
            try
            {
                StringBuilder sbSql = new StringBuilder();

                lock (lstOfertas)
                {
                    // One timestamp for the whole run, so every dat_tarifa row of this import
                    // carries the same TimeStamp.
                    DateTime moment = DateTime.Now;
                    int iContador = 1;
                    int newid = 1;
                    // idTarifaLibre is where the search for an unused IdTarifa resumes;
                    // articuloLibre marks that the previous offer consumed it.
                    int idTarifaLibre = 1;
                    // Counts offers marked 'B' that matched an existing tarifa; it only decides
                    // whether the store-deletion statement runs.
                    int newidTariffWithOutPriceTickets = 0;
                    bool existe = false;
                    bool encontrado = false;
                    bool articuloLibre = false;

                    // Snapshot of all tarifas taken once; rows written by this method are not
                    // added to it, which is why a consumed free id has to be skipped explicitly at
                    // the next offer.
                    DataTable tblTarifas = AccesoDatosGenerico.EjecutaQuery(conexion, "select IdTarifa, IdArticulo from dat_tarifa order by IdTarifa ASC").Tables[0];

                    sbSql.Append("insert into dat_tarifa(IdTarifa, NombreTarifa, Descuento, TipoTarifa, FechaInicio, FechaFin, IdArticulo, Descripcion1, PrecioSinIVA, IdIVA, PrecioConIVA, IdDivisa, PrecioOferta, PrecioOferta2, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) values ");

                    foreach (FileConfig.Oferta oferta in lstOfertas)
                    {
                        // Steps past the id given to the previous offer, since the snapshot still
                        // shows it as free.
                        if (articuloLibre)
                        {
                            idTarifaLibre++;
                            articuloLibre = false;
                        }

                        // When the article already has several tarifa rows, the one with the
                        // lowest IdTarifa wins because of the ORDER BY in the snapshot query.
                        DataRow[] tarifas = tblTarifas.Select("IdArticulo = " + oferta.IdArticulo);
                        if (tarifas != null && tarifas.Length > 0)
                        {
                            newid = Convert.ToInt16(tarifas[0]["IdTarifa"].ToString());
                            encontrado = true;
                        }
                        else if (!"B".Equals(oferta.Operacion))
                        {
                            // Worked example: with IdTarifa 1, 2 and 4 in the table and
                            // idTarifaLibre at 1, the loop skips 1 and 2 and picks 3; the next new
                            // offer starts at 4, skips it and picks 5. A 'B' offer whose article
                            // has no tarifa gets no id.
                            do
                            {
                                DataRow[] tarifa = tblTarifas.Select("IdTarifa = " + idTarifaLibre);
                                if (tarifa != null && tarifa.Length > 0)
                                {
                                    idTarifaLibre++;
                                }
                                else
                                {
                                    newid = idTarifaLibre;
                                    articuloLibre = true;
                                }
                            }
                            while (!articuloLibre);
                        }

                        // Tarifa en la que se añade el artículo en el registro cabecera en dat_tickets
                        // Siempre que no esté en estado B, es decir se mantiene aunque ya no tenga precio.
                        string nombreOferta = AccesoMensajes.ObtenerTraduccion("Oferta") + " " + oferta.Descripcion.Replace("'", String.Empty);

                        // Only new offers ('A') and deletions of existing tarifas write rows; any
                        // other operation, and a 'B' with no match, appends nothing.
                        if ("A".Equals(oferta.Operacion) || ("B".Equals(oferta.Operacion) && encontrado))
                        {
                            // First row of the pair is the header: IdArticulo 0 and null prices,
                            // holding the name, type 'O', the validity dates and the offer's
                            // operation.
                            sbSql.Append("(" + newid + ",'" + nombreOferta.Replace("\\", "\\\\").Replace("'", "''") + "', 0, 'O', " +
                                "'" + oferta.FechaInicio.ToString("yyyy-MM-dd HH:mm:ss") + "'," +
                                "'" + oferta.FechaFin.ToString("yyyy-MM-dd HH:mm:ss") + "'" + ",0" +
                                ", null, null, null" + ", null" + ", null" + ", null" + ", null, 1, 1, '" + oferta.Operacion + "', 'rgi', '" +
                                moment.ToString("yyyy-MM-dd HH:mm:ss") + "'), ");

                            // Second row carries the article: the offer price sits in the
                            // PrecioConIVA position of the column list while PrecioOferta stays
                            // null, and a decimal comma from the current culture becomes the dot
                            // MySQL expects. Backslashes and single quotes are doubled so the text
                            // stays inside its literal.
                            sbSql.Append("(" + newid + ", '" + nombreOferta.Replace("\\", "\\\\").Replace("'", "''") + "', 0, 'O', " +
                                "'" + oferta.FechaInicio.ToString("yyyy-MM-dd HH:mm:ss") + "'," +
                                "'" + oferta.FechaFin.ToString("yyyy-MM-dd HH:mm:ss") + "'" + "," + oferta.IdArticulo +
                                ",'" + oferta.Descripcion.Replace("\\", "\\\\").Replace("'", "''") + "', null" + ", null" + ", " + oferta.PrecioOferta.ToString().Replace(",", ".") + ", null" + ", null" + ", null, 1, 1, '" + oferta.Operacion + "', 'rgi', '" +
                                moment.ToString("yyyy-MM-dd HH:mm:ss") + "'),");

                            // existe records that at least one row has been appended since the
                            // last send; both sends below require it.
                            existe = true;

                            // Solo se cuentan las tarifas que ya existian y se van a borrar (B)
                            if ("B".Equals(oferta.Operacion) && encontrado)
                            {
                                newidTariffWithOutPriceTickets++;
                            }
                        }

                        // iContador counts offers, not rows: it is 1 for the first offer of a
                        // batch, so the 250th offer triggers the send and a statement holds up to
                        // 500 rows.
                        if (iContador == 250 && existe)       // Cada 250 registros, se lanza el comando
                        {
                            // The line row ends in "," with no space, so only one character is
                            // removed, unlike the families batch.
                            sbSql = sbSql.Remove(sbSql.Length - 1, 1); // eliminamos la ultima coma
                            // On a duplicate key every column except IdTarifa, IdArticulo and
                            // IdEmpresa is overwritten, so a re-imported offer refreshes its
                            // dates, price and operation in place.
                            sbSql.Append(" on duplicate key update NombreTarifa=values(NombreTarifa), " +
                            "Descuento=values(Descuento), TipoTarifa=values(TipoTarifa), FechaInicio=values(FechaInicio), FechaFin=values(FechaFin), Descripcion1=values(Descripcion1), " +
                            "PrecioSinIVA=values(PrecioSinIVA), IdIVA=values(IdIVA), PrecioConIVA=values(PrecioConIVA), IdDivisa=values(IdDivisa), " +
                            "PrecioOferta=values(PrecioOferta), PrecioOferta2=values(PrecioOferta2), Modificado=values(Modificado), Operacion=values(Operacion), " +
                            "Usuario=values(Usuario), TimeStamp=values(TimeStamp)");

                            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(conexion, sbSql.ToString());
                            if (transaccion != null)
                            {
                                cmd.Transaction = transaccion;
                            }
                            cmd.ExecuteNonQuery();

                            sbSql = new StringBuilder();

                            sbSql.Append("insert into dat_tarifa(IdTarifa, NombreTarifa, Descuento, TipoTarifa, FechaInicio, FechaFin, IdArticulo, Descripcion1, PrecioSinIVA, IdIVA, PrecioConIVA, IdDivisa, PrecioOferta, PrecioOferta2, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) values ");
                            // Set to 0 because the increment at the end of this iteration brings
                            // it back to 1 for the next offer.
                            iContador = 0;
                            existe = false;
                        }

                        form.RegArticulo = nombreOferta;
                        // Reset so the next offer's 'B' test does not see this offer's match.
                        encontrado = false;
                        iContador++;
                        if (FrmMain.CerrarAplicacion) { throw new Exception(LogApl.userClosed); }
                    }

                    // Aunque no se llegue a las 250... lo enviamos igual.
                    if (iContador > 1 && !String.IsNullOrEmpty(sbSql.ToString()) && existe)
                    {
                        // Reached only when rows were appended and at least one offer came after
                        // the last send.
                        sbSql = sbSql.Remove(sbSql.Length - 1, 1); // eliminamos la ultima coma
                        sbSql.Append(" on duplicate key update NombreTarifa=values(NombreTarifa), " +
                        "Descuento=values(Descuento), TipoTarifa=values(TipoTarifa), FechaInicio=values(FechaInicio), FechaFin=values(FechaFin), Descripcion1=values(Descripcion1), " +
                        "PrecioSinIVA=values(PrecioSinIVA), IdIVA=values(IdIVA), PrecioConIVA=values(PrecioConIVA), IdDivisa=values(IdDivisa), " +
                        "PrecioOferta=values(PrecioOferta), PrecioOferta2=values(PrecioOferta2), Modificado=values(Modificado), Operacion=values(Operacion), " +
                        "Usuario=values(Usuario), TimeStamp=values(TimeStamp)");

                        IDbCommand cmd = AccesoDatosGenerico.CreateCommand(conexion, sbSql.ToString());
                        if (transaccion != null)
                        {
                            cmd.Transaction = transaccion;
                        }
                        cmd.ExecuteNonQuery();
                    }

                    // Reports the size of lstOfertas, which includes offers that wrote no row.
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("OfertasInsertadas").Replace("*", lstOfertas.Count.ToString()));

                    if (lstOfertas.Count > 0)
                    {
                        IDbCommand oCmd = null;

                        #region Tarifas y que deben tener todos los articulos se añaden a todos los articulos a los que se les vaya aplicar tarifa - Operacion='B'
                        // The statement below pairs every store with every dat_tarifa row of the
                        // same company still flagged Modificado=1 and Operacion 'B', from this run
                        // or any earlier one, and writes each store link as deleted.
                        if (newidTariffWithOutPriceTickets > 0)
                        {
                            // The LEFT JOIN acts as an inner join because the WHERE filters on
                            // tarifa columns; a store with no qualifying tarifa produces no row.
                            string sSQL = "insert into dat_tarifa_tienda (" +
                                "IdTarifa, IdTienda, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) " +
                                "select tarifa.IdTarifa, tienda.IdTienda, 1, 1, 'B', 'rgi', " +
                                "CURRENT_TIMESTAMP() " +
                                "from dat_tienda tienda " +
                                "left join dat_tarifa tarifa " +
                                "on tienda.IdEmpresa = tarifa.IdEmpresa " +
                                "where tarifa.operacion = 'B' and tarifa.modificado = 1 " +
                                "on duplicate key update " +
                                "Modificado=values(Modificado), " +
                                "Operacion=values(Operacion), " +
                                "Usuario=values(Usuario), " +
                                "TimeStamp=values(TimeStamp)";
                            oCmd = AccesoDatosGenerico.CreateCommand(conexion, sSQL);
                            if (transaccion != null)
                            {
                                oCmd.Transaction = transaccion;
                            }
                            oCmd.ExecuteNonQuery();
                        }
                        #endregion

                        #region Tarifas que se van asociar a todos los articulos a traves de tiendas... Operacion='A'
                        // Same pairing for live tarifas; since a tarifa has both a header row and
                        // a line row, each store meets the same IdTarifa twice within one
                        // statement.
                        string sSQL2 = "insert into dat_tarifa_tienda (" +
                                        "IdTarifa, IdTienda, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) " +
                                        "select tarifa.IdTarifa, tienda.IdTienda, 1, 1, 'A', 'rgi', " +
                                        "CURRENT_TIMESTAMP() " +
                                        "from dat_tienda tienda " +
                                        "left join dat_tarifa tarifa " +
                                        "on tienda.IdEmpresa = tarifa.IdEmpresa " +
                                        "where tarifa.operacion != 'B' and tarifa.modificado = 1 " +
                                        "on duplicate key update " +
                                        "Modificado=values(Modificado), " +
                                        "Operacion=values(Operacion), " +
                                        "Usuario=values(Usuario), " +
                                        "TimeStamp=values(TimeStamp)";
                        oCmd = AccesoDatosGenerico.CreateCommand(conexion, sSQL2);
                        if (transaccion != null)
                        {
                            oCmd.Transaction = transaccion;
                        }
                        oCmd.ExecuteNonQuery();
                        Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("OfertasAsociadas"));
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Marks as deleted ('B') every tarifa of company 1 whose FechaFin is now or earlier, in
        /// dat_tarifa and in its store and client link tables. Rows already deleted still pass the
        /// date test, so they are rewritten and counted again on every run.
        /// </summary>
        private static void EliminarOfertasCaducadas(IDbConnection conexion, IDbTransaction transaccion, FrmMain form)
        {
            IDbCommand cmd = null;
            try
            {
                // Operación B: Borrado
                string sSql = "SELECT DISTINCT idTarifa FROM `dat_tarifa` t WHERE t.`IdEmpresa`=1 AND t.`FechaFin`<= '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "';";
                // The cut-off is taken from the local clock and uses '/' separators, which MySQL
                // accepts as datetime delimiters.
                DataTable dtTarifasConFechaFinCaducada = AccesoDatosGenerico.EjecutaQuery(conexion, sSql).Tables[0];
                if (dtTarifasConFechaFinCaducada.Rows.Count > 0)
                {
                    string sCabeceraSql = String.Empty;
                    string sIdTarifas = String.Empty;

                    foreach (DataRow dr in dtTarifasConFechaFinCaducada.Rows)
                    {
                        // Builds an OR chain such as "idTarifa = 3 or idTarifa = 9 or " covering
                        // every expired id.
                        sIdTarifas += "idTarifa = ";
                        sIdTarifas += dr["idTarifa"].ToString();
                        sIdTarifas += " or ";
                    }
                    // Cuts the trailing " or " (four characters), giving "idTarifa = 3 or idTarifa
                    // = 9"; the Rows.Count test above guarantees the string is long enough.
                    sIdTarifas = sIdTarifas.Substring(0, sIdTarifas.Length - 4);

                    // The same condition is applied to the three tables in turn within the given
                    // transaction, so a tarifa and its store and client links are flagged
                    // together.
                    sCabeceraSql = CabeceraDeleteTarifasCaducadas("dat_tarifa", sIdTarifas);
                    cmd = AccesoDatosGenerico.CreateCommand(conexion, sCabeceraSql);
                    if (transaccion != null)
                    {
                        cmd.Transaction = transaccion;
                    }
                    cmd.ExecuteNonQuery();

                    sCabeceraSql = CabeceraDeleteTarifasCaducadas("dat_tarifa_tienda", sIdTarifas);
                    cmd = AccesoDatosGenerico.CreateCommand(conexion, sCabeceraSql);
                    if (transaccion != null)
                    {
                        cmd.Transaction = transaccion;
                    }
                    cmd.ExecuteNonQuery();
                    
                    sCabeceraSql = CabeceraDeleteTarifasCaducadas("dat_tarifa_cliente", sIdTarifas);
                    cmd = AccesoDatosGenerico.CreateCommand(conexion, sCabeceraSql);
                    if (transaccion != null)
                    {
                        cmd.Transaction = transaccion;
                    }
                    cmd.ExecuteNonQuery();
                    
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("OfertasEliminadas").Replace("*", dtTarifasConFechaFinCaducada.Rows.Count.ToString()));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds an UPDATE that flags rows as modified and deleted. The id chain is wrapped in
        /// parentheses so its ORs cannot escape the idEmpresa filter: without them "idEmpresa = 1
        /// AND idTarifa = 3 or idTarifa = 9" would match id 9 in every company.
        /// </summary>
        private static string CabeceraDeleteTarifasCaducadas(string nombreTabla, string idTarifas)
        {
            return "UPDATE " + nombreTabla + " SET Modificado = 1, Operacion = 'B' WHERE idEmpresa = " + Globales.IdEmpresa + " AND (" + idTarifas + ");";
        }

        /// <summary>
        /// Writes the image path into LogoPantalla of dat_articulo for each entry of
        /// lstAutoImagenes, in statements of up to 500 rows. Rows carry only the id, path and
        /// flags, so other columns of a newly created article take the table defaults.
        /// </summary>
        private static void InsertarAutoAsignacionImagen(IDbConnection conexion, IDbTransaction transaccion, FrmMain form)
        {
            try
            {
                lock (lstAutoImagenes)
                {
                    string sCabeceraSql = String.Empty;
                    IDbCommand cmd = null;
                    StringBuilder sbSql = new StringBuilder();
                    int iImagenesA = 0;

                    sCabeceraSql = "INSERT INTO dat_articulo(IdArticulo, LogoPantalla, Modificado, Operacion, Usuario, TimeStamp) VALUES ";
                    sbSql.Append(sCabeceraSql);

                    foreach (FileConfig.AutoImagen ficheroAuto in lstAutoImagenes)
                    {
                        // An 'M' entry is written only when its article is absent from
                        // dtArticulos, and then as a row with Operacion 'M'; an 'M' for a known
                        // article adds nothing. Every other operation is written as 'A'.
                        if ("M".Equals(ficheroAuto.Operacion))
                        {
                            if (dtArticulos.Select("IdArticulo = " + ficheroAuto.IdArticulo).Length == 0)
                            {
                                sbSql.Append("(" + ficheroAuto.IdArticulo + ", '" + ficheroAuto.Ruta.Replace("\\", "\\\\").Replace("'", "''") + "', 1, 'M', 'rgi',CURRENT_TIMESTAMP()),");
                                iImagenesA++;
                            }
                        }
                        else
                        {
                            sbSql.Append("(" + ficheroAuto.IdArticulo + ", '" + ficheroAuto.Ruta.Replace("\\", "\\\\").Replace("'", "''") + "', 1, 'A', 'rgi',CURRENT_TIMESTAMP()),");
                            iImagenesA++;
                        }
                        // The counter is reset after each send, so a send happens at exactly 500
                        // pending rows; the > 0 test keeps a skipped 'M' entry at count 0 from
                        // sending a statement with no rows.
                        if (iImagenesA % 500 == 0 && iImagenesA > 0)
                        {
                            // Removes the comma after the last row.
                            sbSql.Remove(sbSql.Length - 1, 1);
                            sbSql.Append(" ON DUPLICATE KEY UPDATE LogoPantalla=values(LogoPantalla), Modificado=values(Modificado), Operacion=values(Operacion), Usuario=values(Usuario), TimeStamp=values(TimeStamp);");
                            cmd = AccesoDatosGenerico.CreateCommand(conexion, sbSql.ToString());
                            if (transaccion != null)
                            {
                                cmd.Transaction = transaccion;
                            }
                            cmd.ExecuteNonQuery();
                            sbSql = new StringBuilder();
                            // The header kept in sCabeceraSql opens every new batch.
                            sbSql.Append(sCabeceraSql);
                            iImagenesA = 0;
                        }
                    }
                    // Sends the remainder; at 0 the builder holds only the header and is not run.
                    if (iImagenesA > 0)
                    {
                        sbSql.Remove(sbSql.Length - 1, 1);
                        sbSql.Append(" ON DUPLICATE KEY UPDATE LogoPantalla=values(LogoPantalla), Modificado=values(Modificado), Operacion=values(Operacion), Usuario=values(Usuario), TimeStamp=values(TimeStamp);");
                        cmd = AccesoDatosGenerico.CreateCommand(conexion, sbSql.ToString());
                        if (transaccion != null)
                        {
                            cmd.Transaction = transaccion;
                        }
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Marks as deleted every dat_grupos_vip_articulos row of company 1 whose article is in
        /// lstArticulosQuitarVip, up to 50 ids per UPDATE, then empties the list.
        /// </summary>
        private static void DesasociarArticulosVip(IDbConnection conexion, IDbTransaction transaccion)
        {
            try
            {
                int iNumRegistros = 0;
                StringBuilder sbSql = new StringBuilder();

                for (int iCont = 0; iCont < lstArticulosQuitarVip.Count; iCont++)
                {
                    // An empty builder means a new statement begins; the parenthesis opened here
                    // is closed only when the batch is sent. Example: ids 10 and 11 give "... AND
                    // (IdArticulo=10 OR IdArticulo=11);".
                    if (String.IsNullOrEmpty(sbSql.ToString()))
                    {
                        sbSql.Append("UPDATE dat_grupos_vip_articulos SET Modificado=1, Operacion='B' WHERE IdEmpresa=1 AND (IdArticulo=" + lstArticulosQuitarVip[iCont]);
                    }
                    else
                    {
                        sbSql.Append(" OR IdArticulo=" + lstArticulosQuitarVip[iCont]);
                    }
                    iNumRegistros++;

                    // Once 50 ids are pending the statement is closed and sent, and the builder
                    // emptied so the next id opens a new one.
                    if (iNumRegistros >= 50)
                    {
                        sbSql.Append(");");
                        IDbCommand cmd = AccesoDatosGenerico.CreateCommand(conexion, sbSql.ToString());
                        cmd.Transaction = transaccion;
                        cmd.ExecuteNonQuery();
                        sbSql = new StringBuilder();
                        iNumRegistros = 0;
                    }
                    if (FrmMain.CerrarAplicacion) { throw new Exception(LogApl.userClosed); }
                }

                // Sends the last partial batch; with an empty list nothing runs but the report
                // line still shows 0.
                if (iNumRegistros > 0)
                {
                    sbSql.Append(");");
                    IDbCommand cmd = AccesoDatosGenerico.CreateCommand(conexion, sbSql.ToString());
                    cmd.Transaction = transaccion;
                    cmd.ExecuteNonQuery();
                }

                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ArticulosDesasociadosGruposVip").Replace("*", Convert.ToString(lstArticulosQuitarVip.Count)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs whether the updates succeeded or threw, so ids never carry over into a
                // later call, including ids whose update did not go through.
                lock (lstArticulosQuitarVip)
                {
                    lstArticulosQuitarVip.Clear();
                }
            }
        }

        /// <summary>
        /// Returns the key of the first entry in seccionesarticulos whose article list contains
        /// idArticulo, in the collection's enumeration order, or Int32.MinValue when no entry holds
        /// it or the collection is null. Callers have to test for that sentinel before using the
        /// result as a section.
        /// </summary>
        private static int ObtenerSeccionArticulo(int idArticulo)
        {
            int iSeccion = Int32.MinValue;

            if (seccionesarticulos != null)
            {
                lock (seccionesarticulos)
                {
                    foreach (DictionaryEntry deSeccionArticulos in seccionesarticulos)
                    {
                        // Each value is cast to List<int>; a value of another type would throw
                        // here.
                        if (((List<int>)deSeccionArticulos.Value).Contains(idArticulo))
                        {
                            iSeccion = Convert.ToInt32(deSeccionArticulos.Key);
                            break;
                        }
                    }
                }
            }
            return iSeccion;
        }

        /// <summary>
        /// Inserta la imagen en la tabla sys_com_ficheros para enviarla a las balanzas que tenga asignadas
        /// </summary>
        /// <param name="conexion">BBDD a acutalizar</param>
        /// <param name="transaccion">Transaccion o null</param>
        /// <param name="filename">Nombre del fichero (imagen.jpg)</param>
        /// <returns>Hashtable lleno si la imagen no se ha asociado a alguna balanza</returns>
        public static Hashtable InsertarBmp(IDbConnection conexion, IDbTransaction transaccion, string filename)
        {
            Hashtable hImagenesError = new Hashtable();
            try
            {
                // Imagen en todas las balanzas CS1000 que tengan enviar Foto
                string SQLBalanzas = "select * from dat_balanza where operacion!='b' and balanzatradicional=0 and ActivedScale=1 and EnviarImagenes=1";
                // Each matching scale gets its own queue row, with its company, store, scale,
                // address and database details copied from dat_balanza and Creado passed as 1.
                foreach (DataRow rBalanza in AccesoDatosGenerico.EjecutaQuery(conexion, SQLBalanzas).Tables[0].Rows)
                {
                    // InsertarEnSysComFicheros catches its own errors and returns false, so a bad
                    // file or failed insert adds a key here instead of stopping the loop.
                    if (!InsertarEnSysComFicheros(conexion, transaccion, filename, Convert.ToInt32(rBalanza["IdEmpresa"]), Convert.ToInt32(rBalanza["IdTienda"]), Convert.ToInt32(rBalanza["IdBalanza"]), Convert.ToString(rBalanza["Nombre"]), Convert.ToString(rBalanza["Dir_Ip_Publica"]), Convert.ToString(rBalanza["Port"]), Convert.ToString(rBalanza["BaseDatos"]), Convert.ToString(rBalanza["UserDB"]), Convert.ToString(rBalanza["PasswDB"]), "1"))
                    {
                        // Example: company 1, store 2, scale 3 and file C:\img\6004.jpg give the
                        // key "1-2-3*6004.jpg", stored with value false.
                        string nombreimagen = Convert.ToString(rBalanza["IdEmpresa"]) + "-" + Convert.ToString(rBalanza["IdTienda"]) + "-" + Convert.ToString(rBalanza["IdBalanza"]);
                        nombreimagen = nombreimagen + "*" + Path.GetFileName(filename);
                        hImagenesError.Add(nombreimagen, false);
                    }
                }

                // Logged and reported once per file even when some scales failed; failures show
                // only in the returned table.
                LogApl.GuardaLog("(RGI-I) Imagen CS1000 importada a BD");
                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ImagenImportada"));
            }
            catch (Exception ex)
            {
                // Errors outside the per-scale insert, such as the scale query failing, are logged
                // and rethrown.
                LogApl.GuardaLog("Funcion: InsertarBmp, Error: " + ex.Message);
                throw ex;
            }
            return hImagenesError;
        }

        /// <summary>Asocia la imagen con un artículo el cual debe tener el mismo nombre siendo el nombre la clave primaria del articulo</summary>
        public static void AsociarImagenArticulo(IDbConnection conexion, IDbTransaction transaccion, FrmMain form, string filename, string rutaCompleta)
        {
            // "6004.jpg" splits into "6004" and "jpg"; a name with no dot or with more than one
            // dot is ignored.
            string[] arrayCodigoNombreImg = filename.Split('.');

            if (arrayCodigoNombreImg.Length != 2) { return; } // No puede tener nombre compuesto ej "6004.20.jpg"

            // Si no es un numero, detenemos el proceso: No es un cód de artículo
            int idArticulo;
            // A failed parse leaves idArticulo at 0, which the test below rejects along with zero
            // and negative codes.
            int.TryParse(arrayCodigoNombreImg[0], out idArticulo);

            if (idArticulo > 0)
            {
                // Only articles present in dtArticulos are linked; any other image is just logged.
                if (dtArticulos.Select("idArticulo = " + idArticulo).Length > 0)
                {
                    int idSeccion;
                    // The section comes from the second column of the matching row; if it does not
                    // parse, idSeccion is 0.
                    int.TryParse(dtArticulos.Select("idArticulo = " + idArticulo)[0][1].ToString(), out idSeccion);
                    // Doubling backslashes and single quotes keeps a Windows path intact inside
                    // the MySQL literal.
                    rutaCompleta = rutaCompleta.Replace("\\", "\\\\").Replace("'", "''");
                    
                    // A new row gets the id's digits as Descripcion; on a duplicate key only logo,
                    // company, section and flags change, so an existing description is kept and
                    // Operacion becomes 'M'.
                    string sqlArticulo = "INSERT INTO dat_articulo (IdArticulo, Descripcion, LogoPantalla, IdEmpresa, IdSeccion, Modificado, Operacion, Usuario, TimeStamp) values ("
                        + idArticulo + ", " + idArticulo.ToString() + ", '" + rutaCompleta + "', 1, " + idSeccion + ", 1, 'A', 'rgi', CURRENT_TIMESTAMP()) ON DUPLICATE KEY UPDATE LogoPantalla = '" + rutaCompleta + "', IdEmpresa = 1, IdSeccion = " + idSeccion + ", Modificado = 1, Operacion = 'M', Usuario = 'rgi', TimeStamp = CURRENT_TIMESTAMP()";

                    IDbCommand cmd = AccesoDatosGenerico.CreateCommand(conexion, sqlArticulo);
                    cmd.Transaction = transaccion;
                    cmd.ExecuteNonQuery();

                    // In CS1000 mode the article id is added once to lstArticulos under its lock,
                    // then AsociarArticulos runs with the same connection and transaction.
                    if (Globales.CS_1000)
                    {
                        if (lstArticulos != null) // Para poder enviar la imagen a las basculas CS1000
                        {
                            lock (lstArticulos)
                            {
                                if (!lstArticulos.Contains(idArticulo))
                                {
                                    lstArticulos.Add(idArticulo);
                                }
                            }
                        }
                        if (lstArticulos.Count > 0)
                        {
                            AsociarArticulos(conexion, transaccion, form, false); // Asociar las imagenes insertadas en sys_com_ficheros con los articulos
                        }
                    }
                }
                else
                {
                    LogApl.GuardaLog("(RGI-I) Funcion: ProcesarImagenCS1000, La imagen " + filename + " no tiene artículo asociado");
                }
            }
        }

        /// <summary>
        /// Queues one image for one scale by inserting a sys_com_ficheros row with the scale's
        /// address and database details and the image bytes, returning true when a row was written.
        /// Every exception is logged and turned into false, so callers never see it.
        /// </summary>
        private static bool InsertarEnSysComFicheros(IDbConnection conexion, IDbTransaction transaccion, string filename, int idempresa, int idtienda, int idbalanza, string nombre, string ip, string puerto, string nombrebd, string usuario, string contrasenia, string creado)
        {
            bool resultado = false;
            Bitmap bmpImage = null;
            Bitmap bmpImage2 = null;
            Graphics g = null;
            try
            {
                FileInfo fi = new FileInfo(filename);
                // Ruta is RUTA_DESTINO_BMP plus the bare file name, e.g. "...\6004.jpg", not the
                // source folder.
                string ruta = FrmMain.RUTA_DESTINO_BMP + "\\" + fi.Name;
                int maximo;
                // The next Id is max(Id)+1. On an empty table max returns NULL, which converts to
                // an empty string, TryParse leaves 0, and the first row gets Id 1.
                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(conexion, "select max(Id) from sys_com_ficheros")), out maximo);
                maximo++;
                // The ?-prefixed placeholders are MySql.Data parameter markers; values are bound
                // by name below, so paths and names need no escaping here.
                string sql = "insert into sys_com_ficheros(Id, Tipo, Ruta, Nombre, Imagen, Formato, Origen, Prioridad, IdDestino, Destino, Dir_IPDestino, Port, BaseDatos, UserDB, PasswDB, TimeOutConnection, Creado, Enviado, NIntentos, Modificado, Usuario) values(?Id, ?Tipo, ?Ruta, ?Nombre, ?Imagen, ?Formato, ?Origen, ?Prioridad, ?IdDestino, ?Destino, ?Dir_IPDestino, ?Port, ?BaseDatos, ?UserDB, ?PasswDB, ?TimeOutConnection, ?Creado, ?Enviado, ?NIntentos, ?Modificado, ?Usuario)";

                IDbCommand cmd = AccesoDatosGenerico.CreateCommand(conexion, sql);
                // Values are passed as text together with a DbType, e.g. "100" as Int32 for
                // Prioridad.
                AccesoDatosGenerico.AddParametro(cmd, "Id", Convert.ToString(maximo), DbType.Int32);
                AccesoDatosGenerico.AddParametro(cmd, "Tipo", "Imagen", DbType.String);
                AccesoDatosGenerico.AddParametro(cmd, "Ruta", ruta, DbType.String);
                AccesoDatosGenerico.AddParametro(cmd, "Nombre", fi.Name, DbType.String);
                AccesoDatosGenerico.AddParametro(cmd, "Origen", "Enterprise", DbType.String);
                AccesoDatosGenerico.AddParametro(cmd, "Prioridad", "100", DbType.Int32);
                // IdDestino joins company, store and scale as "1-2-3", the same triple InsertarBmp
                // uses in its error keys.
                AccesoDatosGenerico.AddParametro(cmd, "IdDestino", idempresa + "-" + idtienda + "-" + idbalanza, DbType.String);
                AccesoDatosGenerico.AddParametro(cmd, "Destino", "Master: " + nombre, DbType.String);
                AccesoDatosGenerico.AddParametro(cmd, "Dir_IPDestino", ip, DbType.String);
                AccesoDatosGenerico.AddParametro(cmd, "Port", puerto, DbType.Int32);
                AccesoDatosGenerico.AddParametro(cmd, "BaseDatos", nombrebd, DbType.String);
                AccesoDatosGenerico.AddParametro(cmd, "UserDB", usuario, DbType.String);
                AccesoDatosGenerico.AddParametro(cmd, "PasswDB", contrasenia, DbType.String);
                AccesoDatosGenerico.AddParametro(cmd, "TimeOutConnection", "0", DbType.Int32);
                AccesoDatosGenerico.AddParametro(cmd, "Creado", creado, DbType.Int16);
                AccesoDatosGenerico.AddParametro(cmd, "Enviado", "0", DbType.Int16);
                AccesoDatosGenerico.AddParametro(cmd, "NIntentos", "0", DbType.Int32);
                AccesoDatosGenerico.AddParametro(cmd, "Modificado", "1", DbType.Int16);
                AccesoDatosGenerico.AddParametro(cmd, "Usuario", "rgi", DbType.String);
                AccesoDatosGenerico.AddParametro(cmd, "Formato", String.Empty, DbType.String);

                // The image goes in through a MySQL LongBlob parameter rather than AddParametro,
                // because it carries bytes instead of text.
                var imageParameter = new MySql.Data.MySqlClient.MySqlParameter("Imagen", MySql.Data.MySqlClient.MySqlDbType.LongBlob);

                bmpImage = new Bitmap(filename);
                // The source is redrawn onto a 32-bit ARGB canvas of the same size, first cleared
                // to transparent, so the PNG gets an alpha channel whatever the source pixel
                // format; the target rectangle matches the canvas, so no scaling happens.
                bmpImage2 = new Bitmap(bmpImage.Width, bmpImage.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                g = Graphics.FromImage(bmpImage2);

                g.FillRectangle(Brushes.Transparent, new System.Drawing.Rectangle(0, 0, bmpImage2.Width, bmpImage2.Height));
                g.DrawImage(bmpImage, new System.Drawing.Rectangle(0, 0, bmpImage2.Width, bmpImage2.Height));

                MemoryStream ms = new MemoryStream();

                try
                {
                    // Si da un Error "not valid GIF image" o "not valid Png image" es porque en el fichero hay un par de lineas iniciales en las que no guarda la info relativa a la imagen
                    bmpImage2.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                }
                catch (Exception)
                {
                    // If PNG encoding throws, the original bitmap is written as BMP into the same
                    // stream instead.
                    bmpImage.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                }

                bmpImage.Dispose();
                g.Dispose();
                bmpImage2.Dispose();

                imageParameter.Value = ms.ToArray();
                cmd.Parameters.Add(imageParameter);
                cmd.Transaction = transaccion;
                // Zero affected rows leaves resultado false, the same as a failure.
                if (cmd.ExecuteNonQuery() > 0)
                {
                    resultado = true;
                }
            }
            catch (Exception ex)
            {
                // Logged and returned as false, so InsertarBmp records this scale as failed and
                // moves on to the next.
                LogApl.GuardaLog("Funcion: InsertarEnSysComFicheros, Error: " + ex.Message);
                return resultado;
            }
            finally
            {
                if (g != null) { g.Dispose(); }
                if (bmpImage2 != null) { bmpImage2.Dispose(); }
                if (bmpImage != null) { bmpImage.Dispose(); }
            }
            return resultado;
        }
    }
}

/*
 * Creates, deletes and prices weighing-scale items directly in the database through the GarbeLor
 * generic access layer, using one parameterised SQL command per step. Every statement uses ?Name
 * placeholders, is passed through AdaptarSentenciaProveedor and runs on the shared
 * AccesoDatosGenerico connection, scoped to Globales.IdEmpresa and stamped with the current user's
 * name. Creating an item writes a bare dat_articulo row and then one dat_articulo_t_b row per
 * scale, flagged with operation 'A'; deleting removes the item and its segments, groups, extended
 * texts and packs, and writes 'B' rows for the scales. Offers are only staged in the in-memory
 * DataSet. Tariffs are inserted only when no row for the same item, tariff and company exists, and
 * segment rows are inserted, physically deleted or marked 'B', matched by item, segment and
 * segment type.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GarbeLor;

using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;


namespace Mantenimientos
{
    public partial class frmArticuloAltaRapida : GarbeLor.OtherControls.Form
    {
        #region Métodos

        /// <summary>
        /// Graba la información del artículo en la BBDD
        ///
        /// CUIDADO!!! GRABA POR EL IDEMPRESA O HAY QUE PASARLE EL IDEMPRESA
        /// </summary>
        /// <param name="idArticulo">IdArticulo del artículo a guardar</param>
        protected void AltaArticulo(string idArticulo)
        {
            // Only the identifier, company, user and bookkeeping columns get real values here.
            // Every descriptive, price and offset column starts as an empty string or null, and
            // both dates start at the current time, so the item is created bare and is filled in
            // later.
            try
            {
                #region Grabación del artículo
                // The WHERE on IdArticulo and IdEmpresa shows that the pair identifies an item
                // row, so the same identifier can exist once for each company.
                string strSQL = @"INSERT INTO dat_articulo
                                             (IdArticulo, Descripcion, Descripcion1, IdTipo, LogoPantalla, 
                                              IdSeccion, TaraFija, TaraPorcentual, FechaCaducidad, FechaCaducidadActivada, DiasCaducidad, HorasCaducidad, MinutosCaducidad, 
                                              FechaExtra, FechaExtraActivada, DiasExtra, HorasExtra, MinutosExtra, FormatoEtiquetaSerieL, IdClase, IdElemAsociado, 
                                              Texto1,Texto2, Texto3, Texto4, Texto5, Texto6, Texto7, Texto8, Texto9, Texto10, 
                                              Texto11, Texto12, Texto13, Texto14, Texto15, Texto16, Texto17, Texto18, Texto19, Texto20, TextoLibre, PrecioEstandar, 
                                              IdLogo, ModificaPV, IdIVA, PrecioConIVA, PrecioOferta, TipoOferta, IdCodBarras, TeclaDirecta, EANScanner, CodSmiley, IdEmpresa,
                                              Modificado, Operacion, Usuario, 
                                              TimeStamp, ModificadoTextos, ModificadoTextoG, ModificadoEAN, ModificadoNutricionales)  
	                                   VALUES (?IdArticulo, ?Descripcion, ?Descripcion1, ?IdTipo, ?LogoPantalla,  
                                              ?IdSeccion, ?TaraFija, ?TaraPorcentual, ?FechaCaducidad, ?FechaCaducidadActivada, ?DiasCaducidad, ?HorasCaducidad, ?MinutosCaducidad, 
                                              ?FechaExtra, ?FechaExtraActivada, ?DiasExtra, ?HorasExtra, ?MinutosExtra ,?FormatoEtiquetaSerieL, ?IdClase, ?IdElemAsociado,  
                                              ?Texto1, ?Texto2, ?Texto3, ?Texto4, ?Texto5, ?Texto6, ?Texto7, ?Texto8, ?Texto9, ?Texto10, 
                                              ?Texto11, ?Texto12, ?Texto13, ?Texto14, ?Texto15, ?Texto16, ?Texto17, ?Texto18, ?Texto19, ?Texto20, ?TextoLibre, ?PrecioEstandar, 
                                              ?IdLogo, ?ModificaPV, ?IdIVA, ?PrecioConIVA, ?PrecioOferta, ?TipoOferta, ?IdCodBarras, ?TeclaDirecta, ?EANScanner, ?CodSmiley, ?IdEmpresa, 
                                              ?Modificado, ?Operacion, ?Usuario,
                                              ?TimeStamp, ?ModificadoTextos, ?ModificadoTextoG, ?ModificadoEAN, ?ModificadoNutricionales) ;SELECT * FROM dat_articulo 
                                         WHERE 
	                                        IdArticulo = ?IdArticulo 
                                         AND 
                                            IdEmpresa= ?IdEmpresa";

                // The placeholders are adapted to the active provider before the command is built,
                // so each parameter added below must keep exactly the name used in this text.
                strSQL = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQL);
                IDbCommand idbComando = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);
                // Clearing the collection first means the command carries only the parameters
                // added in this method.
                AccesoDatosGenerico.LimpiarParametros(idbComando);

                // Definición de parámetros
                AccesoDatosGenerico.AddParametro(idbComando, "Descripcion", "");
                // Text columns receive empty strings and optional numeric columns receive null, so
                // the row satisfies the full column list without any data from the caller.
                AccesoDatosGenerico.AddParametro(idbComando, "Descripcion1", "");
                AccesoDatosGenerico.AddParametro(idbComando, "LogoPantalla", "");
                AccesoDatosGenerico.AddParametro(idbComando, "TaraFija", null);
                AccesoDatosGenerico.AddParametro(idbComando, "TaraPorcentual", null);
                AccesoDatosGenerico.AddParametro(idbComando, "FormatoEtiquetaSerieL", "");
                AccesoDatosGenerico.AddParametro(idbComando, "IdClase", null);
                AccesoDatosGenerico.AddParametro(idbComando, "IdElemAsociado", null);
                AccesoDatosGenerico.AddParametro(idbComando, "Texto1", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto2", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto3", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto4", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto5", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto6", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto7", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto8", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto9", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto10", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto11", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto12", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto13", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto14", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto15", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto16", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto17", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto18", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto19", "");
                AccesoDatosGenerico.AddParametro(idbComando, "Texto20", "");
                AccesoDatosGenerico.AddParametro(idbComando, "TextoLibre", "");
                AccesoDatosGenerico.AddParametro(idbComando, "PrecioConIva", null);
                AccesoDatosGenerico.AddParametro(idbComando, "PrecioEstandar", null);
                AccesoDatosGenerico.AddParametro(idbComando, "IdIva", null);
                AccesoDatosGenerico.AddParametro(idbComando, "PrecioOferta", null);
                AccesoDatosGenerico.AddParametro(idbComando, "IdCodBarras", null);
                AccesoDatosGenerico.AddParametro(idbComando, "TeclaDirecta", null);
                AccesoDatosGenerico.AddParametro(idbComando, "CodSmiley", null);
                // ModificaPV and both date-activation flags are set to 1, and both dates take the
                // creation moment, while their day, hour and minute offsets stay null.
                AccesoDatosGenerico.AddParametro(idbComando, "ModificaPV", 1);
                AccesoDatosGenerico.AddParametro(idbComando, "FechaCaducidadActivada", 1);
                AccesoDatosGenerico.AddParametro(idbComando, "FechaCaducidad", DateTime.Now);
                AccesoDatosGenerico.AddParametro(idbComando, "DiasCaducidad", null);
                AccesoDatosGenerico.AddParametro(idbComando, "HorasCaducidad", null);
                AccesoDatosGenerico.AddParametro(idbComando, "MinutosCaducidad", null);
                AccesoDatosGenerico.AddParametro(idbComando, "FechaExtraActivada", 1);
                AccesoDatosGenerico.AddParametro(idbComando, "FechaExtra", DateTime.Now);
                AccesoDatosGenerico.AddParametro(idbComando, "DiasExtra", null);
                AccesoDatosGenerico.AddParametro(idbComando, "HorasExtra", null);
                AccesoDatosGenerico.AddParametro(idbComando, "MinutosExtra", null);
                AccesoDatosGenerico.AddParametro(idbComando, "TipoOferta", DbType.AnsiString);
                AccesoDatosGenerico.AddParametro(idbComando, "EANScanner", "");
                AccesoDatosGenerico.AddParametro(idbComando, "IdLogo", null);
                AccesoDatosGenerico.AddParametro(idbComando, "ModificadoTextos", DbType.AnsiString);
                AccesoDatosGenerico.AddParametro(idbComando, "ModificadoTextoG", DbType.AnsiString);
                AccesoDatosGenerico.AddParametro(idbComando, "ModificadoEAN", DbType.AnsiString);
                AccesoDatosGenerico.AddParametro(idbComando, "ModificadoNutricionales", DbType.AnsiString);

                // These values identify and audit the row: the caller's identifier, type 1,
                // Modificado 1 with operation "A" to mark a pending addition, the current company
                // and the logged-in user's name.
                AccesoDatosGenerico.AddParametro(idbComando, "IdArticulo", idArticulo);
                AccesoDatosGenerico.AddParametro(idbComando, "IdSeccion", DbType.AnsiString);
                AccesoDatosGenerico.AddParametro(idbComando, "IdTipo", 1);
                AccesoDatosGenerico.AddParametro(idbComando, "Modificado", 1);
                AccesoDatosGenerico.AddParametro(idbComando, "Operacion", "A");
                AccesoDatosGenerico.AddParametro(idbComando, "IdEmpresa", Globales.IdEmpresa);
                AccesoDatosGenerico.AddParametro(idbComando, "Usuario", Globales.UsuarioActual.NombreUsuario);
                // This timestamp comes from the client clock, whereas the scale rows below take
                // CURRENT_TIMESTAMP() from the database server.
                AccesoDatosGenerico.AddParametro(idbComando, "TimeStamp", DateTime.Now);


                // Ejecución de la sentencia
                idbComando.ExecuteNonQuery();
                #endregion

                #region Grabación del artículo en todas las balanzas

                string strInsertSinonimosBalanzas = String.Empty;

                // One row is produced for each company scale in dat_balanza, except scales already
                // pending removal (Modificado = 1 with Operacion 'B'). The fixed literals fill the
                // remaining columns of dat_articulo_t_b by position, so this SELECT list must
                // follow that table's column order. If the item is already linked to a scale, ON
                // DUPLICATE KEY rewrites only Operacion, Modificado and TimeStamp on that link.
                // For example, an earlier 'B' for that link becomes 'A' again, Modificado becomes
                // 1 and the timestamp is refreshed.
                strInsertSinonimosBalanzas = "INSERT INTO dat_articulo_t_b " +
                                             "SELECT ?IdArticulo, ?IdEmpresa, IdTienda, IdBalanza, 1, 0, 0, 0, 0, 'A', ?Usuario, CURRENT_TIMESTAMP() " +
                                             "FROM dat_balanza " +
                                             "WHERE IdEmpresa = ?IdEmpresa AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) " + 
                                             "ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                // This is a separate command, so it needs its own adapted text and its own
                // parameter set.
                strInsertSinonimosBalanzas = AccesoDatosGenerico.AdaptarSentenciaProveedor(strInsertSinonimosBalanzas);
                IDbCommand idbComandoBalanzas = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strInsertSinonimosBalanzas);
                AccesoDatosGenerico.LimpiarParametros(idbComandoBalanzas);
                AccesoDatosGenerico.AddParametro(idbComandoBalanzas, "IdArticulo", idArticulo);
                AccesoDatosGenerico.AddParametro(idbComandoBalanzas, "IdEmpresa", Convert.ToString(Globales.IdEmpresa));
                AccesoDatosGenerico.AddParametro(idbComandoBalanzas, "Usuario", Globales.UsuarioActual.NombreUsuario);

                idbComandoBalanzas.ExecuteNonQuery();

                #endregion
            }
            catch (AbrirConexionException ex)
            {
                // Only the connection-opening exception is caught here, and it is passed straight
                // back. Any other database error also leaves the method, so the caller sees every
                // failure.
                throw ex;
            }
        }

        /// <summary>
        /// Borra los artículos indicados del sistema
        /// </summary>
        protected void BajaArticulo(DataRow[] drArticulos)
        {
            // Varios
            string strSQL = string.Empty;
            // Six commands run in sequence, each covering the whole batch rather than one item at
            // a time. They write 'B' rows for the scales, delete segments, delete groups, handle
            // extended texts, delete the item rows and delete packs. Each command gets one clause
            // per row, with a parameter numbered by iFila, so the batch reaches the server in one
            // call per command.
            IDbCommand idbComando;
            int iFila;

            // The WHERE starts empty and is filled in by the loop. The command is created from
            // this partial text only so that parameters can be attached, and CommandText is
            // replaced once the clause list is complete.
            strSQL = "DELETE FROM dat_articulo " +
                     "WHERE ";
            idbComando = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);
            AccesoDatosGenerico.LimpiarParametros(idbComando);
            // IdEmpresa is added once and reused by every clause. Each row gets its own parameter,
            // named IdArticulo0, IdArticulo1 and so on, so the names never collide within the
            // command.
            AccesoDatosGenerico.AddParametro(idbComando, "IdEmpresa", Globales.IdEmpresa);
            iFila = 0;
            foreach (DataRow dr in drArticulos)
            {
                // With two rows the text grows to "(IdEmpresa = ?IdEmpresa AND IdArticulo =
                // ?IdArticulo0) OR (IdEmpresa = ?IdEmpresa AND IdArticulo = ?IdArticulo1) OR ".
                strSQL += "(IdEmpresa = ?IdEmpresa AND IdArticulo = ?IdArticulo" + iFila + ") OR ";
                AccesoDatosGenerico.AddParametro(idbComando, "IdArticulo" + iFila, Convert.ToString(dr["IdArticulo"]));
                iFila++;
            }
            // Cutting the last three characters removes the trailing "OR " and leaves a space
            // before the semicolon. This expects drArticulos to hold at least one row; with none,
            // the cut would bite into "WHERE " itself.
            strSQL = strSQL.Substring(0, strSQL.Length - 3);
            strSQL += ";";
            // The text is adapted only once it is finished, because the clause list is not known
            // until the loop ends.
            idbComando.CommandText = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQL);
            IDbCommand idbComandoArticulos = idbComando;

            // This command joins one complete INSERT ... SELECT statement per item, each ending in
            // its own semicolon, and runs them all in a single ExecuteNonQuery.
            strSQL = "";
            idbComando = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);
            AccesoDatosGenerico.LimpiarParametros(idbComando);
            // IdEmpresa is bound as a string here, as in the scale insert of AltaArticulo, and
            // Usuario is shared by every statement in the batch.
            AccesoDatosGenerico.AddParametro(idbComando, "IdEmpresa", Convert.ToString(Globales.IdEmpresa));
            AccesoDatosGenerico.AddParametro(idbComando, "Usuario", Globales.UsuarioActual.NombreUsuario);
            iFila = 0;
            foreach (DataRow dr in drArticulos)
            {
                // Scale rows of the company come from dat_balanza joined with dat_balanzas_secciones
                // on company, shop and scale, and the item's section is bound per row. Each resulting
                // dat_articulo_t_b row carries operation 'B', so the scale is told to drop the
                // item. Where a link already exists, ON DUPLICATE KEY switches its Operacion to
                // 'B' and refreshes Modificado and TimeStamp instead of adding a second row.
                strSQL += "INSERT INTO dat_articulo_t_b " +
                          "SELECT ?IdArticulo" + iFila + ", " +
                                 "?IdEmpresa, " +
                                 "dat_balanza.IdTienda, " +
                                 "dat_balanza.IdBalanza, " +
                                 "1, 0, 0, 0, 0, " +
                                 "'B', " +
                                 "?Usuario, " +
                                 "CURRENT_TIMESTAMP() " +
                          "FROM dat_balanza inner join dat_balanzas_secciones on dat_balanza.IdEmpresa=dat_balanzas_secciones.IdEmpresa and dat_balanza.IdTienda=dat_balanzas_secciones.IdTienda and dat_balanza.IdBalanza=dat_balanzas_secciones.IdBalanza " +
                          "WHERE (dat_balanza.Modificado = 0 OR (dat_balanza.Modificado = 1 AND dat_balanza.Operacion <> 'B')) AND dat_balanzas_secciones.IdEmpresa=?IdEmpresa AND dat_balanzas_secciones.IdSeccion=?IdSeccion" + iFila + " " +
                          "ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                // Identifier and section are both read from the caller's rows, so each DataRow
                // passed in must contain the IdArticulo and IdSeccion columns.
                AccesoDatosGenerico.AddParametro(idbComando, "IdArticulo" + iFila, Convert.ToString(dr["IdArticulo"]));
                AccesoDatosGenerico.AddParametro(idbComando, "IdSeccion" + iFila, Convert.ToString(dr["IdSeccion"]));
                iFila++;
            }
            // All per-item statements go to the server as one command text, after adaptation to
            // the provider.
            idbComando.CommandText = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQL);
            idbComando.ExecuteNonQuery();

            // Segment rows of the deleted items are removed outright, with the same clause
            // building and trailing "OR " cut as the item delete.
            strSQL = "DELETE FROM dat_articulo_segmentos " +
                     "WHERE ";
            idbComando = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);
            AccesoDatosGenerico.LimpiarParametros(idbComando);
            AccesoDatosGenerico.AddParametro(idbComando, "IdEmpresa", Globales.IdEmpresa);
            iFila = 0;
            foreach (DataRow dr in drArticulos)
            {
                strSQL += "(IdEmpresa = ?IdEmpresa AND IdArticulo = ?IdArticulo" + iFila + ") OR ";
                AccesoDatosGenerico.AddParametro(idbComando, "IdArticulo" + iFila, Convert.ToString(dr["IdArticulo"]));
                iFila++;
            }
            strSQL = strSQL.Substring(0, strSQL.Length - 3);
            strSQL += ";";
            idbComando.CommandText = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQL);
            idbComando.ExecuteNonQuery();

            // Group memberships of the deleted items are removed the same way, keyed by company
            // and item.
            strSQL = "DELETE FROM dat_articulo_grupos " +
                     "WHERE ";
            idbComando = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);
            AccesoDatosGenerico.LimpiarParametros(idbComando);
            AccesoDatosGenerico.AddParametro(idbComando, "IdEmpresa", Globales.IdEmpresa);
            iFila = 0;
            foreach (DataRow dr in drArticulos)
            {
                strSQL += "(IdEmpresa = ?IdEmpresa AND IdArticulo = ?IdArticulo" + iFila + ") OR ";
                AccesoDatosGenerico.AddParametro(idbComando, "IdArticulo" + iFila, Convert.ToString(dr["IdArticulo"]));
                iFila++;
            }
            strSQL = strSQL.Substring(0, strSQL.Length - 3);
            strSQL += ";";
            idbComando.CommandText = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQL);
            idbComando.ExecuteNonQuery();



            // The command is created with the previous statement text only so it can hold
            // parameters. The text is reset and rebuilt by the loop before CommandText is set.
            idbComando = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);
            AccesoDatosGenerico.LimpiarParametros(idbComando);
            AccesoDatosGenerico.AddParametro(idbComando, "IdEmpresa", Globales.IdEmpresa);
            AccesoDatosGenerico.AddParametro(idbComando, "Usuario", Globales.UsuarioActual.NombreUsuario);
            // iFila restarts at 0, so the numbered parameters in this new command begin again from
            // IdArticulo0 and IdSeccion0.
            iFila = 0;
            strSQL = "";
            foreach (DataRow dr in drArticulos)
            {
                #region Borrar textos extendidos
                // This statement writes rows to dat_txtextendido_t_b for the extended text of the
                // company's item, on the company's scales through dat_balanzas_secciones. Each row has
                // Modificado 1 and operation 'B'. Any existing row takes the new operation, flag
                // and timestamp through ON DUPLICATE KEY.
                strSQL += "INSERT INTO dat_txtextendido_t_b (IdTextoExtendido, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) " +
                         "(SELECT dat_articulo.IdTextoExtendido, " +
                         "dat_balanza.IdEmpresa, " +
                         "dat_balanza.IdTienda, " +
                         "dat_balanza.IdBalanza, " +
                         "1, " +
                         "'B', " +
                         "?Usuario " +
                         "FROM dat_articulo " +
                         "INNER JOIN dat_balanzas_secciones on dat_balanzas_secciones.IdEmpresa=dat_articulo.IdEmpresa and dat_balanzas_secciones.idSeccion=dat_articulo.IdSeccion " +
                         "INNER JOIN dat_balanza on dat_balanza.IdEmpresa=dat_balanzas_secciones.IdEmpresa and dat_balanza.IdTienda=dat_balanzas_secciones.IdTienda and dat_balanza.IdBalanza=dat_balanzas_secciones.IdBalanza " +
                         "WHERE dat_articulo.IdEmpresa=?IdEmpresa AND dat_articulo.IdArticulo=?IdArticulo" + iFila + " AND dat_articulo.IdSeccion=?IdSeccion" + iFila + " AND `dat_articulo`.IdTextoExtendido IS NOT NULL) " +
                         "ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp); ";

                // The company's extended text rows are deleted by looking up IdTextoExtendido in
                // dat_articulo for the given item and company.
                strSQL += "DELETE FROM dat_txtextendido " +
                          "where IdEmpresa = ?IdEmpresa AND IdTextoExtendido IN (SELECT a.IdTextoExtendido FROM dat_articulo a WHERE a.IdArticulo = ?IdArticulo" + iFila + " AND a.IdEmpresa = ?IdEmpresa );";
                AccesoDatosGenerico.AddParametro(idbComando, "IdArticulo" + iFila, Convert.ToString(dr["IdArticulo"]));
                AccesoDatosGenerico.AddParametro(idbComando, "IdSeccion" + iFila, Convert.ToString(dr["IdSeccion"]));
                iFila++;
                #endregion
            }
            // Both text statements run together in one call.
            idbComando.CommandText = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQL);
            idbComando.ExecuteNonQuery();
            idbComandoArticulos.ExecuteNonQuery();

            // Pack rows are matched only by idPack against the item identifier, with no company
            // condition, so any pack whose pack identifier equals a deleted item is removed.
            strSQL = "DELETE FROM dat_articulo_pack " +
                     "WHERE ";
            idbComando = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);
            AccesoDatosGenerico.LimpiarParametros(idbComando);
            iFila = 0;
            foreach (DataRow dr in drArticulos)
            {
                // Parameters in this command are named IdPack0, IdPack1 and so on, and each holds
                // the item identifier of that row.
                strSQL += "idPack = ?IdPack" + iFila + " OR ";
                AccesoDatosGenerico.AddParametro(idbComando, "IdPack" + iFila, Convert.ToString(dr["IdArticulo"]));
                iFila++;
            }
            strSQL = strSQL.Substring(0, strSQL.Length - 3);
            strSQL += ";";
            idbComando.CommandText = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQL);
            idbComando.ExecuteNonQuery();

        }

        /// <summary>
        /// Ajusta el ancho de cada columna a su contenido en las cuadrículas
        /// </summary>
        protected void AjustarColumnas()
        {
            // BestFitColumns sizes each column of the three views to its header and cell content.
            // It measures only what is loaded when it runs, so it has to be called again after the
            // data changes.
            grvArticulos.BestFitColumns();
            grvPreciosPorSegmentosArticulo.BestFitColumns();
            grvRegalosPorSegmentosArticulo.BestFitColumns();
        }

        /// <summary>
        /// Añide los Eventos de la pantalla
        /// </summary>
        protected virtual void AniadirEventos()
        {
            // Both segment views share one MouseDown handler, which receives whichever view was
            // clicked as its sender. Each call to this method adds another subscription, so it
            // should run once per form or the handlers will fire more than once.
            grvPreciosPorSegmentosArticulo.MouseDown += new System.Windows.Forms.MouseEventHandler(grv_MouseDown);
            grvRegalosPorSegmentosArticulo.MouseDown += new System.Windows.Forms.MouseEventHandler(grv_MouseDown);

            // FocusedViewChanged fires when focus moves from one view of grdDatos to another.
            grdDatos.FocusedViewChanged += new ViewFocusEventHandler(grdDatos_FocusedViewChanged);
        }

        /// <summary>
        /// Añade una nueva oferta a la lista de Ofertas por Artículo
        /// </summary>
        /// <param name="idArticulo">Id del artículo a añadir a la oferta</param>
        /// <param name="idTarifa">Id de la tarifa a añadir a la oferta</param>
        /// <param name="precioOferta">Precio de la oferta del artículo</param>
        protected void AniadirOfertas(int idArticulo, int idTarifa, object precioOferta, object precioOferta2)
        {
            // Crear el registro
            DataRow drNueva = ds.Tables[OFERTAS].NewRow();
            // NewRow only creates a detached row with the table's schema. LoadDataRow below copies
            // its ItemArray with fAcceptChanges set to false. If the table has a primary key and a
            // row with the same key exists, that row is updated; otherwise a new row is added. In
            // both cases the change stays pending in the DataSet and nothing is written to the
            // database here.
            drNueva["IdArticulo"] = idArticulo;
            drNueva["IdTarifa"] = idTarifa;
            // 'A' marks the offer as a pending addition, matching the operation code the inserts
            // in this file use.
            drNueva["Operacion"] = 'A';
            // Both offer prices are typed as object, so DBNull.Value is accepted as well as a
            // number.
            drNueva["PrecioOferta"] = precioOferta;
            drNueva["PrecioOferta2"] = precioOferta2;

            // Cargarlo en la DataTable
            ds.Tables[OFERTAS].LoadDataRow(drNueva.ItemArray, false);
        }

        /// <summary>
        /// Graba los datos de la tarifa delartículo en la BBDD
        /// </summary>
        /// <param name="articulo">Datos del artículo</param>
        /// <param name="tarifa">Datos de la tarifa</param>
        protected bool Grabar(DataRowView articulo, DataRowView tarifa)
        {
            bool todoBien = true;

          

            // Convert.ToInt32 requires a numeric IdArticulo. DBNull throws InvalidCastException
            // and non-numeric text throws FormatException, in either case before any query runs.
            int idArticulo = Convert.ToInt32(articulo["IdArticulo"]);

            // Comprobar que no existe ya la misma tarifa 
            string strSQL = "select Count(*) from dat_tarifa where IdArticulo = ?IdArticulo" +
                            " and IdTarifa = ?IdTarifa and IdEmpresa = ?IdEmpresa";

            // The duplicate check uses the same three keys that the insert below writes.
            strSQL = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQL);
            IDbCommand idbConsulta = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);
            AccesoDatosGenerico.LimpiarParametros(idbConsulta);
            AccesoDatosGenerico.AddParametro(idbConsulta, "IdArticulo", idArticulo);
            AccesoDatosGenerico.AddParametro(idbConsulta, "IdTarifa", tarifa.Row["IdTarifa"]);
            AccesoDatosGenerico.AddParametro(idbConsulta, "IdEmpresa", Globales.IdEmpresa);

            // The type of the COUNT(*) scalar depends on the provider, so it is converted to text
            // and parsed instead of being cast directly.
            Object count = idbConsulta.ExecuteScalar();
            int iResultado = 0;
            // If the scalar is null or cannot be parsed, iResultado stays 0 and the insert goes
            // ahead. For example, a count of 1 shows the message and returns false, while a count
            // of 0 inserts the row.
            Int32.TryParse(Convert.ToString(count), out iResultado);
            if (iResultado == 0)
            {

                #region Grabar nuevos datos

                // Sentencia de la inserción del artículo
                strSQL = "" + 
	                "insert into " + 
	                "dat_tarifa " + 
	                "(IdTarifa, NombreTarifa, Descuento, TipoTarifa, FechaInicio, FechaFin, IdArticulo, PrecioConIVA, PrecioSinIVA, IdIVA, IdDivisa, " +
                    "PrecioOferta, PrecioOferta2, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) values " + 
	                "(?IdTarifa, ?NombreTarifa, ?Descuento, ?TipoTarifa, ?FechaInicio, ?FechaFin, ?IdArticulo, ?PrecioConIVA, ?PrecioSinIVA, ?IdIVA, ?IdDivisa, " +
                    "?PrecioOferta, ?PrecioOferta2, ?IdEmpresa, ?Modificado, ?Operacion, ?Usuario, ?TimeStamp)";

                strSQL = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQL);
                IDbCommand idbComando = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);
                AccesoDatosGenerico.LimpiarParametros(idbComando);

                // Definición de parámetros
                AccesoDatosGenerico.AddParametro(idbComando, "IdTarifa", tarifa["IdTarifa"]);
                AccesoDatosGenerico.AddParametro(idbComando, "NombreTarifa", tarifa["NombreTarifa"]);
                AccesoDatosGenerico.AddParametro(idbComando, "Descuento", tarifa["Descuento"]);
                AccesoDatosGenerico.AddParametro(idbComando, "TipoTarifa", tarifa["TipoTarifa"]);
                AccesoDatosGenerico.AddParametro(idbComando, "FechaInicio", tarifa["FechaInicio"]);
                AccesoDatosGenerico.AddParametro(idbComando, "FechaFin", tarifa["FechaFin"]);
                AccesoDatosGenerico.AddParametro(idbComando, "IdArticulo", idArticulo);
                AccesoDatosGenerico.AddParametro(idbComando, "PrecioConIVA", articulo["PrecioConIVA"]);
                AccesoDatosGenerico.AddParametro(idbComando, "IdIVA", articulo["IdIVA"]);
                AccesoDatosGenerico.AddParametro(idbComando, "PrecioSinIVA", articulo["PrecioSinIVA"]);
                AccesoDatosGenerico.AddParametro(idbComando, "IdDivisa", tarifa["IdDivisa"]);
                AccesoDatosGenerico.AddParametro(idbComando, "PrecioOferta", articulo["PrecioOferta"]);
                AccesoDatosGenerico.AddParametro(idbComando, "PrecioOferta2", articulo["PrecioOferta2"]);
                AccesoDatosGenerico.AddParametro(idbComando, "IdEmpresa", Globales.IdEmpresa);
                // Modificado 1 with operation "A" marks the new tariff as a pending addition, as
                // the other inserts in this file do.
                AccesoDatosGenerico.AddParametro(idbComando, "Modificado", 1);
                AccesoDatosGenerico.AddParametro(idbComando, "Operacion", "A");
                AccesoDatosGenerico.AddParametro(idbComando, "Usuario", Globales.UsuarioActual.NombreUsuario);
                AccesoDatosGenerico.AddParametro(idbComando, "TimeStamp", DateTime.Now);

                // Ejecución de la sentencia
                idbComando.ExecuteNonQuery();
                #endregion
            }
            else
            {
                todoBien = false;
                // The translated "ArticuloDadoAlta" text has its "[]" marker replaced by the
                // tariff name and is shown with an error icon. Nothing is written in this branch.
                CustomMessageBox.Show(
                AccesoMensajes.ObtenerTraduccion("ArticuloDadoAlta").Replace("[]", Convert.ToString(tarifa["NombreTarifa"])),
                        AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return todoBien;
        }
        /// <summary>
        /// Da de alta el especificado en la tabla de segmentos de una tarifa
        /// </summary>
        /// <param name="drSegmento">Segmento a grabar</param>
        /// <param name="tipo">Tipo de segmento</param>
        private void GrabarSegmentoTarifa(DataRow drSegmento, TIPOSEGMENTO tipo)
        {
            // Operacion 'A' and Modificado 1 are written as literals in the SQL rather than as
            // parameters, so every inserted tariff segment starts as a pending addition.
            // drSegmento must supply IdArticulo, IdTarifa, IdSegmento, Cantidad and Precio.
            string strSQL = "insert into dat_tarifa_segmentos " +
                            "(IdArticulo, IdTarifa, IdSegmento, IdTipo, Cantidad, Precio, IdEmpresa, Operacion, Modificado, Usuario, TimeStamp) values " +
                            "(?IdArticulo, ?IdTarifa, ?IdSegmento, ?IdTipo, ?Cantidad, ?Precio, ?IdEmpresa, 'A', 1, ?Usuario, ?TimeStamp)";
            strSQL = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQL);
            IDbCommand idbComando = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);

            AccesoDatosGenerico.LimpiarParametros(idbComando);

            // Parámetros de la sentencia
            AccesoDatosGenerico.AddParametro(idbComando, "IdArticulo", drSegmento["IdArticulo"]);
            AccesoDatosGenerico.AddParametro(idbComando, "IdTarifa", drSegmento["IdTarifa"]);
            AccesoDatosGenerico.AddParametro(idbComando, "IdSegmento", drSegmento["IdSegmento"]);
            // The segment type is stored in IdTipo as a 16-bit number, and Convert.ToInt16 throws
            // OverflowException if the enum's underlying value is out of that range. IdTipo is
            // also matched in every delete and mark below, so two segments with the same
            // IdSegmento but different types stay separate rows.
            AccesoDatosGenerico.AddParametro(idbComando, "IdTipo", Convert.ToInt16(tipo));
            AccesoDatosGenerico.AddParametro(idbComando, "Cantidad", drSegmento["Cantidad"]);
            AccesoDatosGenerico.AddParametro(idbComando, "Precio", drSegmento["Precio"]);
            AccesoDatosGenerico.AddParametro(idbComando, "IdEmpresa", Globales.IdEmpresa);
            AccesoDatosGenerico.AddParametro(idbComando, "Usuario", Globales.UsuarioActual.NombreUsuario);
            AccesoDatosGenerico.AddParametro(idbComando, "TimeStamp", DateTime.Now);

            // Ejecutar la sentencia
            idbComando.ExecuteNonQuery();
        }

        /// <summary>
        /// Da de alta el especificado en la tabla de segmentos de un artículo
        /// </summary>
        /// <param name="drSegmento">Segmento a grabar</param>
        /// <param name="tipo">Tipo de segmento</param>
        private void GrabarSegmentoArticulo(DataRow drSegmento, TIPOSEGMENTO tipo)
        {
            // This is the tariff-segment insert without IdTarifa, so these segments belong to the
            // item itself, again starting with operation 'A' and Modificado 1.
            string strSQL = "insert into dat_articulo_segmentos " +
                            "(IdArticulo, IdSegmento, IdTipo, Cantidad, Precio, IdEmpresa, Operacion, Modificado, Usuario, TimeStamp) values " +
                            "(?IdArticulo, ?IdSegmento, ?IdTipo, ?Cantidad, ?Precio, ?IdEmpresa, 'A', 1, ?Usuario, ?TimeStamp)";
            strSQL = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQL);
            IDbCommand idbComando = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);

            AccesoDatosGenerico.LimpiarParametros(idbComando);

            // Parámetros de la sentencia
            AccesoDatosGenerico.AddParametro(idbComando, "IdArticulo", drSegmento["IdArticulo"]);
            AccesoDatosGenerico.AddParametro(idbComando, "IdSegmento", drSegmento["IdSegmento"]);
            // The enum is converted the same way as for tariff segments, so a segment saved here
            // is later found by the delete and mark methods with the same type.
            AccesoDatosGenerico.AddParametro(idbComando, "IdTipo", Convert.ToInt16(tipo));
            AccesoDatosGenerico.AddParametro(idbComando, "Cantidad", drSegmento["Cantidad"]);
            AccesoDatosGenerico.AddParametro(idbComando, "Precio", drSegmento["Precio"]);
            AccesoDatosGenerico.AddParametro(idbComando, "IdEmpresa", Globales.IdEmpresa);
            AccesoDatosGenerico.AddParametro(idbComando, "Usuario", Globales.UsuarioActual.NombreUsuario);
            AccesoDatosGenerico.AddParametro(idbComando, "TimeStamp", DateTime.Now);

            // Ejecutar la sentencia
            idbComando.ExecuteNonQuery();
        }

        /// <summary>
        /// Boora los segmentos de una tarifa de la tabla de segmentos de tarifas
        /// </summary>
        /// <param name="drSegmento">Segmento a borrar</param>
        /// <param name="tipo">Tipo de tarifa</param>
        private void BorrarSegmentoTarifa(DataRow drSegmento, TIPOSEGMENTO tipo)
        {
            // This physically removes the matching row and leaves no 'B' record behind, whereas
            // MarcarBorradoSegmentoTarifa keeps the row and flags it. Only a row matching all five
            // keys (item, tariff, segment, company and type) is removed; if none matches, nothing
            // changes and no error is raised.
            string strSQL = "delete from dat_tarifa_segmentos " +
                            "where IdArticulo = ?IdArticulo" +
                            " and IdTarifa = ?IdTarifa" +
                            " and IdSegmento = ?IdSegmento" +
                            " and IdEmpresa = ?IdEmpresa" +
                            " and IdTipo = ?IdTipo";
            strSQL = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQL);
            IDbCommand idbComando = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);

            AccesoDatosGenerico.LimpiarParametros(idbComando);
            AccesoDatosGenerico.AddParametro(idbComando, "IdArticulo", drSegmento["IdArticulo"]);
            AccesoDatosGenerico.AddParametro(idbComando, "IdTarifa", drSegmento["IdTarifa"]);
            AccesoDatosGenerico.AddParametro(idbComando, "IdSegmento", drSegmento["IdSegmento"]);
            AccesoDatosGenerico.AddParametro(idbComando, "IdEmpresa", Globales.IdEmpresa);
            // The type takes part in the match, so deleting a segment of one type leaves a segment
            // of the other type with the same IdSegmento untouched.
            AccesoDatosGenerico.AddParametro(idbComando, "IdTipo", Convert.ToInt16(tipo));

            idbComando.ExecuteNonQuery();
        }

        /// <summary>
        /// Boora los segmentos de un artículo de la tabla de segmentos de artículos
        /// </summary>
        /// <param name="drSegmento">Segmento a borrar</param>
        /// <param name="tipo">Tipo de segmento</param>
        private void BorrarSegmentoArticulo(DataRow drSegmento, TIPOSEGMENTO tipo)
        {
            // This removes only the item segment that matches item, segment, company and type,
            // with no tariff involved. No 'B' record is kept, and nothing happens if no row
            // matches.
            string strSQL = "delete from dat_articulo_segmentos " +
                            "where IdArticulo = ?IdArticulo" +
                            " and IdSegmento = ?IdSegmento" +
                            " and IdEmpresa = ?IdEmpresa" +
                            " and IdTipo = ?IdTipo";
            strSQL = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQL);
            IDbCommand idbComando = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);

            AccesoDatosGenerico.LimpiarParametros(idbComando);
            AccesoDatosGenerico.AddParametro(idbComando, "IdArticulo", drSegmento["IdArticulo"]);
            AccesoDatosGenerico.AddParametro(idbComando, "IdSegmento", drSegmento["IdSegmento"]);
            AccesoDatosGenerico.AddParametro(idbComando, "IdEmpresa", Globales.IdEmpresa);
            AccesoDatosGenerico.AddParametro(idbComando, "IdTipo", Convert.ToInt16(tipo));

            idbComando.ExecuteNonQuery();
        }

        /// <summary>
        /// Marca como a borrar los segmentos de una tarifa de la tabla de segmentos de tarifas
        /// </summary>
        /// <param name="drSegmento">Segmento a borrar</param>
        /// <param name="tipo">Tipo de tarifa</param>
        private void MarcarBorradoSegmentoTarifa(DataRow drSegmento, TIPOSEGMENTO tipo)
        {
            // The row is kept and set to Operacion 'B' with Modificado 1, the current user and a
            // client-side timestamp, so the removal stays recorded as pending. If no row matches
            // the five keys, the update affects nothing and raises no error.
            string strSQL = "update dat_tarifa_segmentos " +
                            "set Operacion = 'B', Modificado = 1, Usuario = ?Usuario, TimeStamp = ?TimeStamp " +
                            "where IdArticulo = ?IdArticulo and IdEmpresa = ?IdEmpresa and IdTarifa = ?IdTarifa and IdSegmento = ?IdSegmento and IdTipo = ?IdTipo";
            strSQL = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQL);
            IDbCommand idbComando = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);

            AccesoDatosGenerico.LimpiarParametros(idbComando);

            // Parámetros de la sentencia
            AccesoDatosGenerico.AddParametro(idbComando, "IdArticulo", drSegmento["IdArticulo"]);
            AccesoDatosGenerico.AddParametro(idbComando, "IdTarifa", drSegmento["IdTarifa"]);
            AccesoDatosGenerico.AddParametro(idbComando, "IdSegmento", drSegmento["IdSegmento"]);
            AccesoDatosGenerico.AddParametro(idbComando, "IdTipo", Convert.ToInt16(tipo));
            AccesoDatosGenerico.AddParametro(idbComando, "IdEmpresa", Globales.IdEmpresa);
            AccesoDatosGenerico.AddParametro(idbComando, "Usuario", Globales.UsuarioActual.NombreUsuario);
            AccesoDatosGenerico.AddParametro(idbComando, "TimeStamp", DateTime.Now);

            // Ejecutar la sentencia
            idbComando.ExecuteNonQuery();
        }

        /// <summary>
        /// Marca como a borrar los segmentos de un artículo de la tabla de segmentos de artículos
        /// </summary>
        /// <param name="drSegmento">Segmento a borrar</param>
        /// <param name="tipo">Tipo de segmento</param>
        private void MarcarBorradoSegmentoArticulo(DataRow drSegmento, TIPOSEGMENTO tipo)
        {
            // This is the item-segment counterpart of the tariff mark. It flags the row matched by
            // item, company, segment and type as a pending 'B' and leaves it in place rather than
            // deleting it.
            string strSQL = "update dat_articulo_segmentos " +
                            "set Operacion = 'B', Modificado = 1, Usuario = ?Usuario, TimeStamp = ?TimeStamp " +
                            "where IdArticulo = ?IdArticulo and IdEmpresa = ?IdEmpresa and IdSegmento = ?IdSegmento and IdTipo = ?IdTipo";
            strSQL = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQL);
            IDbCommand idbComando = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);

            AccesoDatosGenerico.LimpiarParametros(idbComando);

            // Parámetros de la sentencia
            AccesoDatosGenerico.AddParametro(idbComando, "IdArticulo", drSegmento["IdArticulo"]);
            AccesoDatosGenerico.AddParametro(idbComando, "IdSegmento", drSegmento["IdSegmento"]);
            AccesoDatosGenerico.AddParametro(idbComando, "IdTipo", Convert.ToInt16(tipo));
            AccesoDatosGenerico.AddParametro(idbComando, "IdEmpresa", Globales.IdEmpresa);
            AccesoDatosGenerico.AddParametro(idbComando, "Usuario", Globales.UsuarioActual.NombreUsuario);
            AccesoDatosGenerico.AddParametro(idbComando, "TimeStamp", DateTime.Now);

            // Ejecutar la sentencia
            idbComando.ExecuteNonQuery();
        }


        #endregion Métodos
    }
}

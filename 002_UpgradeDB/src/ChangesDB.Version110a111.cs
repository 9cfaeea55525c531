/*
 * Builds the SQL script for the 110-to-111 schema step as one string and returns it without
 * running any of it. Several tables are dropped and recreated. Rows from old tables are copied
 * into new ones, and then the old columns and tables are removed. Menu, user, label-field and
 * question seed rows are inserted. Before each column change, the code queries information_schema
 * right away, while the text is still being built. It emits a DROP only when that column already
 * exists, and the ADD that follows is always emitted. The statements depend on each other's order,
 * so they must stay in sequence.
 */
using System;
using System.Text;

namespace UpgradeDB
{
    /// <summary>
    /// Holds only the static builder below. Because no access modifier is given, the class is
    /// internal to its assembly. It keeps no state between calls.
    /// </summary>
    partial class ChangesDB
    {
        /// <summary>
        /// Returns every statement concatenated, each ending in its own semicolon, with no line
        /// breaks between them. Each call repeats the information_schema probes against the current
        /// database. The conditional DROPs therefore follow the schema as it was when the text was
        /// built, not as it is when the text later runs. Two calls give identical text only if the
        /// schema did not change in between.
        /// </summary>
        public static string GetChanges_110_to_111()
        {
            // Statements are appended in the order they must execute. Nothing but the trailing
            // semicolon separates one from the next, so every appended fragment must end with one.
            StringBuilder sSql = new StringBuilder();

            // Añadir lista grupos de articulos y modificar lista de teclas directas
            sSql.Append("DROP TABLE IF EXISTS dat_grupo_articulos;");
            // Recreated empty every time, so any groups already stored here are discarded. Its
            // rows come only from the copy of dat_articulos_teclas_directas further down. The key
            // (IdEmpresa, IdGrupo) makes a group number unique per company. IdEmpresa falls back
            // to 1 when an insert leaves it out.
            sSql.Append("CREATE TABLE `dat_grupo_articulos` ( " +
                        "`IdGrupo` int(11) NOT NULL, " +
                        "`NombreGrupo` varchar(50) NOT NULL, " +
                        "`IdEmpresa` int(11) NOT NULL default '1', " +
                        "`Modificado` tinyint(1) default NULL, " +
                        "`Operacion` char(1) default NULL, " +
                        "`Usuario` varchar(20) default NULL, " +
                        "`TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP, " +
                        "PRIMARY KEY  (`IdEmpresa`,`IdGrupo`) " +
                        ") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // Like the group table, this link table is dropped and rebuilt on every run, so it
            // only ever holds what the migration below copies into it.
            sSql.Append("DROP TABLE IF EXISTS dat_articulo_grupos;");
            // Each row ties one article to one group and carries a per-group price and direct key,
            // each paired with a _Marcado flag. The key (IdEmpresa, IdGrupo, IdArticulo) lets an
            // article belong to many groups, but only once per group. The extra IdArticulo index
            // serves lookups by article alone.
            sSql.Append("CREATE TABLE `dat_articulo_grupos` ( " +
                        "`IdEmpresa` int(11) NOT NULL, " +
                        "`IdGrupo` int(11) NOT NULL, " +
                        "`IdArticulo` int(11) NOT NULL, " +
                        "`PrecioConIVA_Marcado` int(11) default '1', " +
                        "`PrecioConIVA` double(15,6) default '0.000000', " +
                        "`TeclaDirecta_Marcado` int(11) default '1', " +
                        "`TeclaDirecta` int(11) default NULL, " +
                        "`Modificado` tinyint(1) default NULL, " +
                        "`Operacion` char(1) default NULL, " +
                        "`Usuario` varchar(20) default NULL, " +
                        "`TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP, " +
                        "PRIMARY KEY  (`IdEmpresa`,`IdGrupo`,`IdArticulo`), " +
                        "KEY `IdArticulo` (`IdArticulo`) " +
                        ") ENGINE=InnoDB DEFAULT CHARSET=utf8;");
            
            #region Uodate dat_balanza (IdGrupoArticulos)

            // Shared by every existence probe in the method. Each TryParse overwrites it, so it
            // only ever holds the count from the most recent query.
            Int32 iNumFilasColumna;
            // Counts information_schema rows for this column in the database named by
            // AccesoDatosGenerico.Cadenaconexion.Database. The TABLE_SCHEMA filter keeps
            // same-named tables in other databases out of the count. EjecutaScalar runs now, not
            // when the script runs. If it returns null or something non-numeric, TryParse fails
            // and sets the count to 0, so only the ADD is emitted.
            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_balanza' AND COLUMN_NAME='IdGrupoArticulos'")), out iNumFilasColumna);
            // A count above 0 means the column is already there, for example after a partly
            // applied run. The column is then dropped, so the unconditional ADD below always
            // recreates it with exactly this definition. Any values it held are lost.
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_balanza DROP IdGrupoArticulos;");
            }
            // Placed after IdGrupoMacros and added before the data copy. The UPDATE further down
            // writes IdTeclado into this column, and that statement would fail if the column did
            // not exist yet.
            sSql.Append("ALTER TABLE dat_balanza ADD IdGrupoArticulos INT(11) DEFAULT NULL AFTER IdGrupoMacros;");

            #endregion

            // Rellenar dat_grupos_articulos a partir de dat_articulos_teclas_directas
            sSql.Append("INSERT INTO dat_grupo_articulos (IdGrupo, NombreGrupo, IdEmpresa, Modificado, Operacion, Usuario) " +
                        "SELECT IdTeclado, NombreTeclado, IdEmpresa, 1, 'A', Usuario FROM dat_articulos_teclas_directas WHERE IdArticulo=-2 AND TeclaDirecta=-2;");

            // Rellenar dat_articulo_grupos a partir de dat_articulos_teclas_directas
            sSql.Append("INSERT INTO dat_articulo_grupos (IdEmpresa, IdGrupo, IdArticulo, PrecioConIVA_Marcado, PrecioConIVA, TeclaDirecta_Marcado, TeclaDirecta, Modificado, Operacion, Usuario) " +
                        "SELECT at.IdEmpresa, at.IdTeclado, at.IdArticulo, 0, a.PrecioConIVA, 1, at.TeclaDirecta, 1, 'A', at.Usuario " +
                        "FROM dat_articulos_teclas_directas at INNER JOIN dat_articulo a ON at.IdEmpresa=a.IdEmpresa AND at.IdArticulo=a.IdArticulo WHERE at.IdArticulo>=0 AND at.TeclaDirecta>=0;");

            // Copiar IdTeclado en dat_balanza para recuperarlo más tarde
            sSql.Append("UPDATE dat_balanza SET IdGrupoArticulos=IdTeclado;");
            // Borrar campo en dat_balanza
            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_balanza' AND COLUMN_NAME='IdTeclado'")), out iNumFilasColumna);
            // The two INSERTs above split dat_articulos_teclas_directas into two kinds of rows. A
            // row with IdArticulo=-2 and TeclaDirecta=-2 becomes a group, with IdTeclado as
            // IdGrupo and NombreTeclado as NombreGrupo. A row with both values at least 0 becomes
            // an article link, but only if the INNER JOIN finds that article in dat_articulo,
            // whose PrecioConIVA is then copied. For example, (empresa 1, teclado 3, articulo 17,
            // tecla 5) with article 17 present yields link (1, 3, 17) with price flag 0, key flag
            // 1 and TeclaDirecta 5. Rows matching neither filter are not copied.
            if (iNumFilasColumna > 0)
            {
                // This DROP comes after the UPDATE above has copied IdTeclado into
                // IdGrupoArticulos, so each scale keeps its former keyboard number as its article
                // group id. If it were moved ahead of that UPDATE, the UPDATE would reference a
                // missing column. The table drop that follows must likewise stay after both
                // INSERTs that read it.
                sSql.Append("ALTER TABLE dat_balanza DROP IdTeclado;");
            }

            // Borrar dat_articulos_teclas_directas
            sSql.Append("DROP TABLE IF EXISTS dat_articulos_teclas_directas;");

            // Insertar opción de menú
            sSql.Append("INSERT INTO sys_seg_menu (IdPerfilSeguridad, IdMenu, IdNombre, IdPadre, IdClaveTraduccion, Orden, Visible, Accion, IdEmpresa, Modificado, Operacion, Usuario) " +
                        "VALUES ('AdminDFS', 'Mantenimiento', 'ArticulosPorBalanza', 'Asoc articulos', 'ArticulosPorBalanza', 20, 1 , 'FrmArticulosPorBalanza', 1, 0, 'A', 'admindfs');");

            // Borrar antiguo FrmTablasTeclasArticulo
            sSql.Append("DELETE FROM sys_seg_menu WHERE IdPerfilSeguridad='AdminDFS' AND IdMenu='Mantenimiento' AND IdNombre='TablasTeclasArticulo';");

            #region Logos de inicio

            // Start logos get their own table, recreated empty on every run with the key
            // (IdEmpresa, IdLogo). Besides a generic Bmp, each row holds three image sets, the
            // 500, L and Star sets, each with its own order, width and height fields.
            sSql.Append("DROP TABLE IF EXISTS dat_logos_inicio;");
            sSql.Append("CREATE TABLE `dat_logos_inicio` (");
            sSql.Append("`IdEmpresa` int(11) NOT NULL,");
            sSql.Append("`IdLogo` int(11) NOT NULL,");
            sSql.Append("`TipoLogo` int(11) default NULL,");
            sSql.Append("`NombreLogo` varchar(100) default NULL,");
            sSql.Append("`Bmp` longblob,");
            sSql.Append("`Orden500` int(11) default NULL,");
            // Only the 500 and L sets carry an Ajuste field. The Star set has order, bitmap and
            // size but no Ajuste.
            sSql.Append("`Bmp500` longblob,");
            sSql.Append("`AjusteBmp500` int(11) default NULL,");
            sSql.Append("`Ancho500` int(11) default NULL,");
            sSql.Append("`Alto500` int(11) default NULL,");
            sSql.Append("`OrdenL` int(11) default NULL,");
            sSql.Append("`BmpL` longblob,");
            sSql.Append("`AjusteBmpL` int(11) default NULL,");
            sSql.Append("`AnchoL` int(11) default NULL,");
            sSql.Append("`AltoL` int(11) default NULL,");
            sSql.Append("`OrdenStar` int(11) default NULL,");
            sSql.Append("`BmpStar` longblob,");
            sSql.Append("`AnchoStar` int(11) default NULL,");
            sSql.Append("`AltoStar` int(11) default NULL,");
            sSql.Append("`Modificado` tinyint(1) default NULL,");
            sSql.Append("`Operacion` char(1) default NULL,");
            sSql.Append("`Usuario` varchar(20) default NULL,");
            // Unlike the first two tables in this script, TimeStamp here is declared NULL, though
            // it still defaults to and updates with the current time.
            sSql.Append("`TimeStamp` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,");
            sSql.Append("PRIMARY KEY  (`IdEmpresa`,`IdLogo`)");
            sSql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");
            // Has no WHERE clause, so it changes every row of dat_logos_publicidad. TipoLogo
            // becomes 4 and all five L-set fields are set to NULL, while columns not named here
            // keep their values. Nothing in this script adds these columns to
            // dat_logos_publicidad, so they must already exist there.
            sSql.Append("UPDATE dat_logos_publicidad set TipoLogo = 4, OrdenL = NULL, BmpL = NULL, AjusteBmpL = NULL, AnchoL = NULL, AltoL = NULL;");
            #endregion

            #region Tabla de configuración FTP

            // Dropping dat_ftp removes any stored FTP entries, which are replaced by the single
            // placeholder row inserted below. The key (IdFtp, IdEmpresa) allows the same IdFtp
            // under different companies.
            sSql.Append("DROP TABLE IF EXISTS dat_ftp;");
            sSql.Append("CREATE TABLE `dat_ftp` (");
            sSql.Append("`IdFtp` int(11) NOT NULL,");
            sSql.Append("`IdEmpresa` int(11) NOT NULL,");
            sSql.Append("`NombreFtp` varchar(100) NOT NULL,");
            sSql.Append("`ServidorFtp` varchar(100) NOT NULL,");
            // The port defaults to 21 when an insert omits it. The seed row below still passes 21
            // explicitly.
            sSql.Append("`PuertoFtp` int(11) default '21',");
            sSql.Append("`UsuarioFtp` varchar(100) NOT NULL,");
            sSql.Append("`Password` varchar(100) NOT NULL,");
            // The \r\n inside these column comments is a C# escape, so a real line break ends up
            // inside each SQL comment literal, separating its two language versions.
            sSql.Append("`Modificado` tinyint(1) default NULL COMMENT '0 No modificado, 1 Modificado\r\n0 Not modified , 1 Modified',");
            sSql.Append("`Operacion` char(1) default NULL COMMENT 'A=Alta, M=Modificado, B=Borrado\r\nA=New, M=Modified, B=Deleted',");
            sSql.Append("`Usuario` varchar(20) default NULL COMMENT 'Usuario de creacion del ticket.\r\nUser creation of the receipt.',");
            sSql.Append("`TimeStamp` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP COMMENT 'Fecha y hora de la ultima modificacion del registro.\r\nDate and time of the last change of the register.',");
            sSql.Append("PRIMARY KEY  (`IdFtp`,`IdEmpresa`)");
            sSql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");
            // Seeds IdFtp 0 for company 1, with port 21, Modificado 0, Operacion 'A' and the
            // remaining text fields left blank. The IdFtp columns added to dat_importacion,
            // dat_exportacion and dat_ftp_carpeta below all default to 0, so their default matches
            // this row's key.
            sSql.Append("INSERT INTO dat_ftp " +
                       "(IdFtp, IdEmpresa, NombreFtp, ServidorFtp, " +
                       "PuertoFtp, UsuarioFtp, Password, Modificado, Operacion, Usuario) values " +
                       "(0, 1, '', '', 21, '', '', 0, 'A', 'dorrorel');");
            #endregion

            #region Modificar dat_importacion

            // Uses the same probe, DROP and ADD pattern as for dat_balanza. These three FTP
            // columns have no AFTER clause, so each is appended at the end of dat_importacion in
            // the order written.
            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_importacion' AND COLUMN_NAME='IdFtp'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_importacion DROP IdFtp;");
            }
            // Existing import rows receive 0 in IdFtp from the column default.
            sSql.Append("ALTER TABLE dat_importacion ADD `IdFtp` int(11) default '0';");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_importacion' AND COLUMN_NAME='DirectorioFtp'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_importacion DROP DirectorioFtp;");
            }
            // Declared NOT NULL with no DEFAULT clause, unlike the other two FTP columns added
            // here. It is 300 characters wide, while FicheroFtp below has 100.
            sSql.Append("ALTER TABLE dat_importacion ADD `DirectorioFtp` varchar(300) NOT NULL;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_importacion' AND COLUMN_NAME='FicheroFtp'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_importacion DROP FicheroFtp;");
            }
            // FicheroFtp is nullable and defaults to NULL, so rows without a file name stay NULL.
            sSql.Append("ALTER TABLE dat_importacion ADD `FicheroFtp` varchar(100) default NULL;");

            #endregion

            #region Modificar dat_exportacion

            // dat_exportacion gets only IdFtp and DirectorioFtp, with the same definitions as in
            // dat_importacion but no FicheroFtp.
            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_exportacion' AND COLUMN_NAME='IdFtp'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_exportacion DROP IdFtp;");
            }
            // Quoting the table name with backticks here means the same as the unquoted form in
            // the neighbouring statements.
            sSql.Append("ALTER TABLE `dat_exportacion` ADD `IdFtp` int(11) default '0';");
            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_exportacion' AND COLUMN_NAME='DirectorioFtp'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_exportacion DROP DirectorioFtp;");
            }
            sSql.Append("ALTER TABLE dat_exportacion ADD `DirectorioFtp` varchar(300) NOT NULL;");

            #endregion

            #region Modificar dat_usuario

            // Inserts one fixed row into sys_seg_usuario with explicit values for all listed
            // columns, including TimeStamp, so that column's default is not used. The insert is
            // emitted every time, with no check for an existing row with the same IdUsuario. If
            // either list is edited, the column list and the VALUES list must keep the same count
            // and order.
            sSql.Append("INSERT INTO `sys_seg_usuario` (`IdUsuario`, `NombreUsuario`, `PassWord`, `RecorPassword`, `IdPerfilSeguridad`, `IdMenuArranque`, `IdiomaVendedor`, " +
                                                        "`IdiomaCliente`, `VendedorUnico`, `IdVendedorUnico`, `IdEmpresa`, `IdPlantillaPantalla`, `PesajeAutomatico`, `CalculoCambio`, " +
                                                        "`FormaPago`, `IdFormaPago`, `ControlarCajon`, `AbrirCajon`, `VisionArtificial`, `AnularLineas`, `PrevCierreCaja`, `CierreCajaPorVendedor`, " +
                                                        "`Clientes`, `Descuentos`, `IdDivisa`, `IdDivisaSecundaria`, `ModoTrabajo`, `TalonCaja`, `RetardoTalonCaja`, `CodBarrasEtiquetas`, `CodBarrasTickets`, " +
                                                        "`CodBarrasPreenvasado`, `CodBarrasTalonCaja`, `FormatoEtiquetasUnitarias`, `FormatoEtiquetasPesadas`, `FormatoTickets`, `FormatoTalonCaja`, `FicheroDisenoImportacion`, " +
                                                        "`FicheroDisenoExportacion`, `Modificado`, `Operacion`, `Usuario`, `TimeStamp`) VALUES " +
                                                        "(62, 'Scales', 'Scales', NULL, NULL, NULL, NULL, NULL, NULL, NULL, 1, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 0, 0, 0, NULL, NULL, NULL, 0, 0, NULL, NULL, NULL, NULL, NULL, NULL, " +
                                                        "NULL, NULL, NULL, NULL, 0, 'A', 'admindfs', '2012-10-23 15:01:20');");
	    #endregion
	    
            #region cfg_ftp_carpeta

            // Maps a local folder id to an FTP entry and a remote directory. IdCarpetaLocal alone
            // is the key, so each local folder has at most one mapping. Unlike the other new
            // tables, this one has no IdEmpresa column and no audit columns.
            sSql.Append("DROP TABLE IF EXISTS dat_ftp_carpeta;");
            sSql.Append("CREATE TABLE `dat_ftp_carpeta` (");
            sSql.Append("`IdCarpetaLocal` int(11) NOT NULL,");
            sSql.Append("`IdFtp` int(11) default '0',");
            sSql.Append("`DirectorioFtp` varchar(300) NOT NULL,");
            sSql.Append("PRIMARY KEY  (`IdCarpetaLocal`)");
            sSql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            #endregion
	    
            #region dat_vendedor_tabla_teclas

            // Seller key assignments move into their own link table, with one row per (IdEmpresa,
            // IdTabla, IdVendedor). An extra IdVendedor index serves lookups by seller.
            sSql.Append("DROP TABLE IF EXISTS dat_vendedor_tabla_teclas;");
            sSql.Append("CREATE TABLE dat_vendedor_tabla_teclas ( " +
                        "`IdEmpresa` int(11) NOT NULL, " +
                        "`IdTabla` int(11) NOT NULL, " +
                        "`IdVendedor` int(11) NOT NULL, " +
                        "`MemoriaSerieL` int(11) default NULL, " +
                        "`Modificado` tinyint(1) default NULL, " +
                        "`Operacion` char(1) default NULL, " +
                        "`Usuario` varchar(20) default NULL, " +
                        "`TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP, " +
                        "PRIMARY KEY  (`IdEmpresa`,`IdTabla`,`IdVendedor`), " +
                        "KEY `IdVendedor` (`IdVendedor`) " +
                        ") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // Copies each seller assignment, moving TeclaVendedor into MemoriaSerieL and marking
            // the row Modificado 1, Operacion 'A'. The INNER JOIN with dat_vendedor keeps only
            // sellers that exist there. Rows with a negative IdVendedor or TeclaVendedor are
            // skipped. For example, (1, 2, 7, 4) with seller 7 present becomes (1, 2, 7,
            // MemoriaSerieL 4).
            sSql.Append("INSERT INTO dat_vendedor_tabla_teclas (IdEmpresa, IdTabla, IdVendedor, MemoriaSerieL, Modificado, Operacion, Usuario) SELECT vt.IdEmpresa, vt.IdTabla, vt.IdVendedor, vt.TeclaVendedor, 1, 'A', vt.Usuario " +
                        "FROM dat_tabla_teclas_vendedor vt INNER JOIN dat_vendedor v ON vt.IdEmpresa=v.IdEmpresa AND vt.IdVendedor=v.IdVendedor WHERE vt.IdVendedor>=0 AND vt.TeclaVendedor>=0;");

            // Empties dat_tabla_teclas_vendedor only after the INSERT above has read it. Reversing
            // the two statements would leave the new table empty. The table itself is kept, and
            // only its rows and, below, two of its columns are removed.
            sSql.Append("DELETE FROM dat_tabla_teclas_vendedor;");
            #endregion
	    
            #region dat_tabla_teclas_vendedor

            // Borrar campo 
            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_tabla_teclas_vendedor' AND COLUMN_NAME='TeclaVendedor'")), out iNumFilasColumna);
            // These probes run while the text is being built, so they still see TeclaVendedor and
            // IdVendedor. The DROPs land after the INSERT and DELETE above, so when the script
            // executes, the data has already been copied out.
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_tabla_teclas_vendedor DROP TeclaVendedor;");
            }
            // Borrar campo 
            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_tabla_teclas_vendedor' AND COLUMN_NAME='IdVendedor'")), out iNumFilasColumna);
            // Once IdVendedor is also dropped, dat_tabla_teclas_vendedor has no seller column
            // left, and seller links exist only in dat_vendedor_tabla_teclas.
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_tabla_teclas_vendedor DROP IdVendedor;");
            }

            // Nutricionales dat_articulo
            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional1_1'")), out iNumFilasColumna);
            // Adds fourteen numbered pairs of nutrition text columns to dat_articulo,
            // TextoNutricional1_1 through TextoNutricional14_2. Each is a nullable varchar(100),
            // and each follows the probe, DROP and ADD pattern, so any of them found beforehand is
            // recreated empty.
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional1_1;");
            }
            // The AFTER clauses chain these columns. 1_1 goes after TextoLibre, and every later
            // column goes after the one added just before it. They must therefore run in this
            // order, because an ADD placed ahead of its AFTER target would name a column that does
            // not exist yet.
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional1_1` varchar(100) AFTER TextoLibre;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional1_2'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional1_2;");
            }
            // After this statement the column order reads TextoLibre, TextoNutricional1_1,
            // TextoNutricional1_2, and the next pair continues from 1_2.
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional1_2` varchar(100) AFTER TextoNutricional1_1;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional2_1'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional2_1;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional2_1` varchar(100) AFTER TextoNutricional1_2;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional2_2'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional2_2;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional2_2` varchar(100) AFTER TextoNutricional2_1;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional3_1'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional3_1;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional3_1` varchar(100) AFTER TextoNutricional2_2;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional3_2'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional3_2;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional3_2` varchar(100) AFTER TextoNutricional3_1;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional4_1'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional4_1;");
            }
            // The suffix _1 or _2 picks the first or second column of a pair, and the pair number
            // rises after each _2. For example, 3_2 is followed by 4_1 and 4_2.
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional4_1` varchar(100) AFTER TextoNutricional3_2;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional4_2'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional4_2;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional4_2` varchar(100) AFTER TextoNutricional4_1;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional5_1'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional5_1;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional5_1` varchar(100) AFTER TextoNutricional4_2;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional5_2'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional5_2;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional5_2` varchar(100) AFTER TextoNutricional5_1;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional6_1'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional6_1;");
            }
            // If a pair is ever removed from this sequence, the next ADD's AFTER clause must name
            // the last column still being added. Otherwise the chain points at a column that is
            // never created.
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional6_1` varchar(100) AFTER TextoNutricional5_2;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional6_2'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional6_2;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional6_2` varchar(100) AFTER TextoNutricional6_1;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional7_1'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional7_1;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional7_1` varchar(100) AFTER TextoNutricional6_2;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional7_2'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional7_2;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional7_2` varchar(100) AFTER TextoNutricional7_1;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional8_1'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional8_1;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional8_1` varchar(100) AFTER TextoNutricional7_2;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional8_2'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional8_2;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional8_2` varchar(100) AFTER TextoNutricional8_1;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional9_1'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional9_1;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional9_1` varchar(100) AFTER TextoNutricional8_2;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional9_2'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional9_2;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional9_2` varchar(100) AFTER TextoNutricional9_1;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional10_1'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional10_1;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional10_1` varchar(100) AFTER TextoNutricional9_2;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional10_2'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional10_2;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional10_2` varchar(100) AFTER TextoNutricional10_1;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional11_1'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional11_1;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional11_1` varchar(100) AFTER TextoNutricional10_2;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional11_2'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional11_2;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional11_2` varchar(100) AFTER TextoNutricional11_1;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional12_1'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional12_1;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional12_1` varchar(100) AFTER TextoNutricional11_2;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional12_2'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional12_2;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional12_2` varchar(100) AFTER TextoNutricional12_1;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional13_1'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional13_1;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional13_1` varchar(100) AFTER TextoNutricional12_2;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional13_2'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional13_2;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional13_2` varchar(100) AFTER TextoNutricional13_1;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional14_1'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional14_1;");
            }
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional14_1` varchar(100) AFTER TextoNutricional13_2;");

            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='TextoNutricional14_2'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP TextoNutricional14_2;");
            }
            // The chain ends at TextoNutricional14_2, so columns placed after this block should
            // use that as their AFTER target.
            sSql.Append("ALTER TABLE dat_articulo ADD `TextoNutricional14_2` varchar(100) AFTER TextoNutricional14_1;");

            
            // Recreated and reseeded on every run, so edited question texts are replaced by the
            // defaults below. The key is (IdEmpresa, IdPregunta).
            sSql.Append("DROP TABLE IF EXISTS dat_nutricionales_preguntas;");
            sSql.Append("CREATE TABLE dat_nutricionales_preguntas ( " +
                        "`IdEmpresa` int(11) NOT NULL, " +
                        "`IdPregunta` int(11) NOT NULL, " +
                        "`Pregunta` varchar(100) default NULL, " +
                        "`Modificado` tinyint(1) default NULL, " +
                        "`Operacion` char(1) default NULL, " +
                        "`Usuario` varchar(20) default NULL, " +
                        "`TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP, " +
                        "PRIMARY KEY  (`IdEmpresa`,`IdPregunta`) " +
                        ") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // Seeds IdPregunta 1 to 14 for company 1 only, all with Modificado 0 and Operacion
            // 'A'. Other companies get no questions from this script. The number of rows equals
            // the number of TextoNutricional pairs added above.
            sSql.Append("INSERT INTO dat_nutricionales_preguntas (IdEmpresa, IdPregunta, Pregunta, Modificado, Operacion, Usuario) VALUES " +
                        "(1, 1, 'Informacion Nutricional', 0, 'A', 'admindfs'), " +
                        "(1, 2, 'Valor Energetico', 0, 'A', 'admindfs'), " +
                        "(1, 3, 'Grasas', 0, 'A', 'admindfs'), " +
                        "(1, 4, 'Acidos Grasos Saturados', 0, 'A', 'admindfs'), " +
                        "(1, 5, 'Hidratos de carbono', 0, 'A', 'admindfs'), " +
                        "(1, 6, 'Azucares', 0, 'A', 'admindfs'), " +
                        "(1, 7, 'Proteinas', 0, 'A', 'admindfs'), " +
                        "(1, 8, 'Sal', 0, 'A', 'admindfs'), " +
                        "(1, 9, 'Fibra alimentaria', 0, 'A', 'admindfs'), " +
                        "(1, 10, 'Vitamina A', 0, 'A', 'admindfs'), " +
                        "(1, 11, 'Vitamina C', 0, 'A', 'admindfs'), " +
                        "(1, 12, 'Calcio', 0, 'A', 'admindfs'), " +
                        "(1, 13, 'Hierro', 0, 'A', 'admindfs'), " +
                        "(1, 14, 'Vitamina', 0, 'A', 'admindfs');");

            // ModificadoTextoG dat_articulo_t_b
            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo_t_b' AND COLUMN_NAME='ModificadoNutricionales'")), out iNumFilasColumna);
            // ModificadoNutricionales goes into both dat_articulo_t_b and dat_articulo, each time
            // right after ModificadoTextoG, which must already exist in both tables.
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo_t_b DROP ModificadoNutricionales;");
            }
            // With DEFAULT '0', every existing row starts with this flag at 0.
            sSql.Append("ALTER TABLE dat_articulo_t_b ADD `ModificadoNutricionales` tinyint(1) DEFAULT '0' AFTER ModificadoTextoG;");

            // ModificadoTextoG dat_articulo
            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_articulo' AND COLUMN_NAME='ModificadoNutricionales'")), out iNumFilasColumna);
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_articulo DROP ModificadoNutricionales;");
            }
            // Because a column that is found gets dropped first, any earlier values of this flag
            // in dat_articulo are lost, just as in dat_articulo_t_b above.
            sSql.Append("ALTER TABLE dat_articulo ADD `ModificadoNutricionales` tinyint(1) DEFAULT '0' AFTER ModificadoTextoG;");

            #endregion dat_vendedor_tabla_teclas

            #region Más nutricionales

            // Borrar Publicidad General
            sSql.Append("DELETE FROM sys_seg_menu WHERE IdNombre = 'Publicidad';");
            // These DELETEs are not limited to a security profile. Every sys_seg_menu row named
            // Publicidad, or whose parent is Publicidad or PubliGrafica, is removed in every
            // profile before the menu entries below are inserted. The new Nutricionales entry
            // hangs under 'Menu Textos', and it is the only inserted row marked Operacion 'A'.
            sSql.Append("DELETE FROM sys_seg_menu WHERE IdPadre = 'Publicidad';");
            // The insert below rebuilds the tree through IdPadre. Publicidad is the root (IdPadre
            // NULL, Orden 120), with SerieL (10) and Gama500 (20) under it. SerieL holds
            // PubliAlfaSerieL, PubliGraficaSerieL and PlantillasPubliGraficaSerieL. Gama500 holds PubliAlfaGama500,
            // PubliGraficaGama500 and CDA. PubliGraficaGama500 holds PubliGraficaSimple and PRISAVIA.
            // Rows with a NULL Accion open no form. No entry named PubliGrafica is inserted again.
            sSql.Append("DELETE FROM sys_seg_menu WHERE IdPadre = 'PubliGrafica';");
            
            // Insertar opciones de menú
            sSql.Append("INSERT INTO sys_seg_menu (IdPerfilSeguridad, IdMenu, IdNombre, IdPadre, IdClaveTraduccion, Orden, Visible, Accion, IdEmpresa, Modificado, Operacion, Usuario) VALUES " +
                        "('AdminDFS', 'Mantenimiento', 'Nutricionales', 'Menu Textos', 'dat_articulo_Nutricionales', 60, 1 , 'FrmPreguntasNutricionales', 1, 0, 'A', 'admindfs')," +
                        "('AdminDFS','Mantenimiento','CDA','Gama500','mnuCDA',30,1,'FrmCDA',1,0,'M','admindfs')," +
                        "('AdminDFS','Mantenimiento','Gama500','Publicidad','Gama500',20,1,NULL,1,0,'M','admindfs')," +
                        "('AdminDFS','Mantenimiento','PRISAVIA','PubliGraficaGama500','mnuPRISAVIA',20,1,'FrmPRISAVIA',1,0,'M','admindfs')," +
                        "('AdminDFS','Mantenimiento','PubliAlfaGama500','Gama500','mnuBalanzaAlfanumerica',10,1,'FrmPublicidadAlfanumerica',1,0,'M','admindfs')," +
                        "('AdminDFS','Mantenimiento','PubliAlfaSerieL','SerieL','mnuBalanzaAlfanumerica',10,1,'FrmPublicidadAlfanumerica',1,0,'M','admindfs')," +
                        "('AdminDFS','Mantenimiento','Publicidad',NULL,'mnuPublicidad',120,1,NULL,1,0,'M','admindfs')," +
                        "('AdminDFS','Mantenimiento','PubliGraficaGama500','Gama500','mnuBalanzaGrafica',20,1,NULL,1,0,'M','admindfs')," +
                        "('AdminDFS','Mantenimiento','PubliGraficaSerieL','SerieL','mnuBalanzaGrafica',20,1,'FrmPubliGrafica',1,0,'M','admindfs')," +
                        "('AdminDFS','Mantenimiento','PlantillasPubliGraficaSerieL','SerieL','mnuPlantillasPubliGrafica',30,1,'FrmPublicidadGrafica',1,0,'M','admindfs')," +
                        "('AdminDFS','Mantenimiento','PubliGraficaSimple','PubliGraficaGama500','mnuSimple',10,1,'FrmPublicidadAzul',1,0,'M','admindfs')," +
                        "('AdminDFS','Mantenimiento','SerieL','Publicidad','SerieL',10,1,NULL,1,0,'M','admindfs');");
            

            // Stores question selections per scale, one row per (IdEmpresa, IdTienda, IdBalanza,
            // IdPregunta), with only the audit columns beside the key. It is created empty.
            sSql.Append("DROP TABLE IF EXISTS dat_nutricionales_preguntas_t_b;");
            sSql.Append("CREATE TABLE `dat_nutricionales_preguntas_t_b` ( " +
                        "`IdEmpresa` int(11) NOT NULL, " +
                        "`IdTienda` int(11) NOT NULL, " +
                        "`IdBalanza` int(11) NOT NULL, " +
                        "`IdPregunta` int(11) NOT NULL, " +
                        "`Modificado` tinyint(1) default NULL, " +
                        "`Operacion` char(1) default NULL, " +
                        "`Usuario` varchar(20) default NULL, " +
                        "`TimeStamp` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP, " +
                        "PRIMARY KEY  (`IdEmpresa`,`IdTienda`,`IdBalanza`,`IdPregunta`) " +
                        ") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // Inserts two fixed rows into sys_campos_etiqueta for one IdModeloBalanza value, one
            // with a ValorEnBD string and one with NULL. Nothing checks for existing rows first.
            sSql.Append("INSERT INTO sys_campos_etiqueta (IdEmpresa, IdModeloBalanza, IdCampo, NombreCampo, ValorEnBD, Agrupacion, OrdenAgrupacion, OrdenCampos, Modificado, Operacion, Usuario) VALUES " +
                        "(1,20,242,'TaraNoEscurrida','000.080','Peso',5,7,0,'A','adminDFS')," +
                        "(1,20,245,'TextoNutricional',NULL,'Articulos',2,27,0,'A','adminDFS');");

            #endregion Más nutricionales

            #region Introducción GRUPO_ARTICULOS en dat_importacion_campos

            // Añadir nueva columna
            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_importacion_campos' AND COLUMN_NAME='IdGrupoArticulo'")), out iNumFilasColumna);
            // Same probe, DROP and ADD pattern. IdGrupoArticulo is declared varchar(1000) rather
            // than an int, and is placed after IdCodigoTipoCampo.
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_importacion_campos DROP IdGrupoArticulo;");
            }
            sSql.Append("ALTER TABLE dat_importacion_campos ADD IdGrupoArticulo varchar(1000) DEFAULT NULL AFTER IdCodigoTipoCampo;");

            #endregion

            #region NombreArticulos60Caracteres

            // Añadir nueva columna
            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_configuracion_dfs' AND COLUMN_NAME='NombresArticulo30Caracteres'")), out iNumFilasColumna);
            // A tinyint(1) flag in dat_configuracion_dfs placed after
            // PermitirEdicionTiendaBalanza. Existing configuration rows start at 0 through the
            // default, and a previously present column is recreated, losing its value.
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_configuracion_dfs DROP NombresArticulo30Caracteres;");
            }
            sSql.Append("ALTER TABLE dat_configuracion_dfs ADD NombresArticulo30Caracteres tinyint(1) default '0' AFTER PermitirEdicionTiendaBalanza;");
            #endregion

            #region Tablas de teclas por vendedor

            // Añadir nueva columna
            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_teclado_tradicional' AND COLUMN_NAME='IdTablaTeclasVendedor'")), out iNumFilasColumna);
            // IdTablaTeclasVendedor is an int with no DEFAULT clause, so existing
            // dat_teclado_tradicional rows get NULL. It is placed right after IdTablaTeclas.
            if (iNumFilasColumna > 0)
            {
                sSql.Append("ALTER TABLE dat_teclado_tradicional DROP IdTablaTeclasVendedor;");
            }
            sSql.Append("ALTER TABLE dat_teclado_tradicional ADD IdTablaTeclasVendedor int(11) AFTER IdTablaTeclas;");

            #endregion

            // Every information_schema probe has already run at this point. The returned text only
            // performs its DDL and DML when the caller executes it.
            return sSql.ToString();
        }

    }
}

/*
 * Builds, for each step between two consecutive client database versions, one string of MySQL
 * statements ending in semicolons, returned so the whole step can run as a single script. Each
 * method appends fragments to one StringBuilder in execution order. That order matters because
 * later ALTER TABLE ... AFTER clauses and menu, user and link rows refer to columns and rows
 * created earlier, within the same step or an earlier one. Every column added to dat_articulo is
 * placed between BorrarTriggerChangePrice and CrearTriggerChangePrice, which append to the same
 * builder. The steps must be applied in version order.
 */
using System.Text;

namespace UpgradeDB
{
    partial class ChangesDB
    {
        #region [INFORMACION EXTRA EN ARTICULOS]

        /// <summary>
        /// Función que recoge los cambios en la Base de datos Cliente entre la versión 1.6.4 y la 1.6.5
        /// </summary>
        public static string GetChanges_164_to_165()
        {
            // The builder gathers every statement of the step. Fragments are joined with no
            // separator, so each fragment must end with the comma, space or semicolon the SQL
            // needs at that point.
            StringBuilder SB = new StringBuilder();

            // Se crea la tabla de información extra de artículos
            SB.Append("DROP TABLE IF EXISTS dat_infor_extra;");
            // Because the DROP above runs first, applying this step again discards any extra
            // information already stored. Articles point at rows here through
            // dat_articulo.CodigoInforExtra, added below, but no foreign key is declared between
            // the two tables.
            SB.Append("CREATE TABLE `dat_infor_extra` (");
            SB.Append("`CodigoInforExtra` int(11) NOT NULL,");
            SB.Append("`Texto1` text,");
            SB.Append("`Texto2` text,");
            SB.Append("`Texto3` text,");
            SB.Append("`Texto4` text,");
            SB.Append("`Texto5` text,");
            SB.Append("`Texto6` text,");
            SB.Append("`Texto7` text,");
            SB.Append("`Texto8` text,");
            SB.Append("`Texto9` text,");
            SB.Append("`Texto10` text,");
            SB.Append("`TextoLibre` text,");
            SB.Append("`Modificado` int(11) default '0',");
            SB.Append("PRIMARY KEY  (`CodigoInforExtra`)");
            SB.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // Se borran los triggers para modificar los campos nuevos en la tabla de artículos
            BorrarTriggerChangePrice(SB);

            // Se añade el nuevo campo a la tabla de artículos si no existe
            ComprobarCampo("dat_articulo", "CodigoInforExtra");
            // The column is nullable with default NULL, so every existing article starts with no
            // extra-information code. AFTER `Color` requires that column to exist already. The
            // statement sits between the trigger drop and the trigger re-creation, and any new
            // dat_articulo column should be added the same way.
            SB.Append("ALTER TABLE dat_articulo ADD `CodigoInforExtra` int(11) default NULL AFTER `Color`;");

            // Se reinsertan los triggers de modificación de artículos
            CrearTriggerChangePrice(SB);
            // The result holds the statements in append order: drop table, create table, the
            // trigger drop output, the ALTER, then the trigger creation output.
            return SB.ToString();
        }

        #endregion

        #region [ALMACENES + HTTP PARA ENVIAR SRVDFS]

        /// <summary>
        /// Función que recoge los cambios en la Base de datos Cliente entre la versión 1.6.5 y la 1.6.6
        /// </summary>
        public static string GetChanges_165_to_166()
        {
            // Builds the stock step: two new tables, one menu row, one configuration column, label
            // fields and substitution letters.
            StringBuilder SB = new StringBuilder();

            // Se crea la tabla de movimientos de almacen
            SB.Append("DROP TABLE IF EXISTS dat_movimientos_almacen;");
            // IdMovimiento is unique only together with company, store and master scale. The same
            // movement number can therefore appear once for each (CodEmpresa, CodTienda,
            // CodBalanzaMaestra) combination.
            SB.Append("CREATE TABLE `dat_movimientos_almacen` (");
            SB.Append("`IdMovimiento` int(11) NOT NULL,");
            SB.Append("`CodEmpresa` int(11) NOT NULL COMMENT 'Código empresa para la clave primaria del movimiento',");
            SB.Append("`CodTienda` int(11) NOT NULL COMMENT 'Código tienda para la clave primaria del movimiento',");
            SB.Append("`CodBalanzaMaestra` int(11) NOT NULL COMMENT 'Código balanza maestra para la clave primaria del movimiento',");
            SB.Append("`FechaMovimiento` datetime default NULL,");
            // char(2) holds both the one-letter and the two-letter type codes listed in the
            // column's SQL comment.
            SB.Append("`Tipo` char(2) NOT NULL COMMENT 'Tipo de movimiento (I:Entradas, O:Salidas, RS:Regularización stock, RP:Regularización de precio, RI:Regularización de importe, II:Entrada de importe, T:Traspaso entre almacenes)',");
            // In MySQL the (2) in int(2) is only a display width; the column still accepts the
            // full INT range.
            SB.Append("`Movimiento` int(2) NOT NULL COMMENT 'Movimiento (1:Añadir stock, 2:Venta Ticket/Etiqueta, 3:Sustraer Stock, 4:Devolución Ticket/Etiqueta, 5:Regularización Stock; 1:Check-Inn (Add stock), 2:Sold Ticket/Label, 3:Write off (Sustract Stock), 4:Return Ticket/Etiqueta, 5:Regularization (Stock))',");
            SB.Append("`IdArticulo` int(11) default NULL,");
            SB.Append("`Descripcion` varchar(100) default NULL,");
            // double(15,3) keeps 15 digits in total, 3 of them after the point. A quantity of
            // 1234.5678 is stored as 1234.568.
            SB.Append("`Cantidad` double(15,3) default NULL,");
            SB.Append("`StockActual` double(15,3) default NULL,");
            SB.Append("`Modificado` tinyint(1) default NULL,");
            SB.Append("`Operacion` char(1) default NULL,");
            SB.Append("`Usuario` varchar(20) default NULL,");
            // With no ON UPDATE clause, TimeStamp is filled only when a row is inserted and does
            // not change on later updates.
            SB.Append("`TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP,");
            SB.Append("PRIMARY KEY  (`CodEmpresa`,`CodTienda`,`CodBalanzaMaestra`,`IdMovimiento`)");
            SB.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // Se crea la tabla de artículos por almacen
            SB.Append("DROP TABLE IF EXISTS dat_almacen_articulos;");
            // The key (IdEmpresa, IdTienda, IdAlmacen, IdArticulo) allows exactly one stock row
            // per article in each warehouse of each store and company.
            SB.Append("CREATE TABLE `dat_almacen_articulos` (");
            SB.Append("`IdAlmacen` int(11) NOT NULL,");
            SB.Append("`IdArticulo` int(11) NOT NULL,");
            SB.Append("`IdTienda` int(11) NOT NULL,");
            SB.Append("`IdEmpresa` int(11) NOT NULL,");
            SB.Append("`StockActual` double(15,3) default NULL,");
            SB.Append("`FechaUltimaCompra` datetime default NULL,");
            SB.Append("`Modificado` tinyint(1) default NULL,");
            SB.Append("`Operacion` char(1) default NULL,");
            SB.Append("`Usuario` varchar(20) default NULL,");
            SB.Append("`TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP,");
            SB.Append("PRIMARY KEY  (`IdEmpresa`,`IdTienda`,`IdAlmacen`,`IdArticulo`)");
            SB.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // Se añade la ventana de listado del stock
            SB.Append("REPLACE INTO `sys_seg_menu` (`IdPerfilSeguridad`, `IdMenu`, `IdNombre`, `IdPadre`, `IdClaveTraduccion`, `Icono`, `Orden`, `Visible`, ");
            // This continues the column list. The previous fragment ends with ", ", so the list
            // stays valid when the two are joined.
            SB.Append("`Accion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            // The row hangs under the parent named 'Listados' in the AdminDFS profile, with Orden
            // 80 and Visible 0.
            SB.Append("('AdminDFS', 'Mantenimiento', 'Listado stock', 'Listados', 'mnuListadoStock', NULL, 80, 0, ");
            SB.Append("'FrmListadoStock', 1, 0, 'A', 'admindfs');");

            // Se añade el campo que indica si deben exportarse los movimientos de stock si no existe
            ComprobarCampo("dat_configuracion", "EnviarMovimientosStock");
            // The column defaults to 0, so existing configuration rows do not export stock
            // movements until the value is changed.
            SB.Append("ALTER TABLE dat_configuracion ADD `EnviarMovimientosStock` tinyint(1) default '0' AFTER `UmbralAvisoStockUnitarios`;");

            // Adds three label fields for scale model 20 in company 1. ValorEnBD holds a
            // table.column reference in the first row and plain literal text in the other two.
            SB.Append("REPLACE INTO `sys_campos_etiqueta` (`IdEmpresa`, `IdModeloBalanza`, `IdCampo`, `NombreCampo`, `ValorEnBD`, `Agrupacion`, `OrdenAgrupacion`, `OrdenCampos`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            SB.Append("(1,20,143,'PesoPieza','dat_articulo.PesoPieza','Peso',5,10,0,'A','adminDFS'), ");
            SB.Append("(1,20,144,'NumeroPiezas','17 un','Peso',5,11,0,'A','adminDFS'), ");
            SB.Append("(1,20,148,'PesoSinSimbolo','01.527','Peso',5,12,0,'A','adminDFS'); ");

            // The same letter row is written to both sys_letras_sustitucion and
            // sys_letras_sustitucion_ean128, so the letter is defined in both tables. Later
            // changes to it should update both.
            SB.Append("REPLACE INTO `sys_letras_sustitucion` (`IdLetra`, `Representacion`, `ClaveTraduccion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            SB.Append("('p', 'Precio peso / precio variable', 'precioPeso_precioVar', 1, 0, 'A', 'admindfs'); ");

            SB.Append("REPLACE INTO `sys_letras_sustitucion_ean128` (`IdLetra`, `Representacion`, `ClaveTraduccion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            SB.Append("('p', 'Precio peso / precio variable', 'precioPeso_precioVar', 1, 0, 'A', 'admindfs'); ");

            return SB.ToString();
        }

        #endregion

        #region [CONSERVANTES Y FORMACION EXTRA]

        /// <summary>
        /// Función que recoge los cambios en la Base de datos Cliente entre la versión 1.6.6 y la 1.6.7
        /// </summary>
        public static string GetChanges_166_to_167()
        {
            // Builds two extra-information tables with the same layout as dat_infor_extra, links
            // articles to them and adds a weight-decimals setting per scale.
            StringBuilder SB = new StringBuilder();

            // Se crea la tabla de información extra de formación
            SB.Append("DROP TABLE IF EXISTS dat_infor_forn;");
            // The layout copies dat_infor_extra: ten text columns, a free text column and a
            // Modificado flag, keyed by a single code.
            SB.Append("CREATE TABLE `dat_infor_forn` (");
            SB.Append("`CodigoForn` int(11) NOT NULL,");
            SB.Append("`Texto1` text,");
            SB.Append("`Texto2` text,");
            SB.Append("`Texto3` text,");
            SB.Append("`Texto4` text,");
            SB.Append("`Texto5` text,");
            SB.Append("`Texto6` text,");
            SB.Append("`Texto7` text,");
            SB.Append("`Texto8` text,");
            SB.Append("`Texto9` text,");
            SB.Append("`Texto10` text,");
            SB.Append("`TextoLibre` text,");
            SB.Append("`Modificado` int(11) default '0',");
            SB.Append("PRIMARY KEY  (`CodigoForn`)");
            SB.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // Se crea la tabla de información extra de conservantes
            SB.Append("DROP TABLE IF EXISTS dat_infor_conserva;");
            // As with the other two information tables, the DROP before the CREATE discards stored
            // rows if the step runs again.
            SB.Append("CREATE TABLE `dat_infor_conserva` (");
            SB.Append("`CodigoConserva` int(11) NOT NULL,");
            SB.Append("`Texto1` text,");
            SB.Append("`Texto2` text,");
            SB.Append("`Texto3` text,");
            SB.Append("`Texto4` text,");
            SB.Append("`Texto5` text,");
            SB.Append("`Texto6` text,");
            SB.Append("`Texto7` text,");
            SB.Append("`Texto8` text,");
            SB.Append("`Texto9` text,");
            SB.Append("`Texto10` text,");
            SB.Append("`TextoLibre` text,");
            SB.Append("`Modificado` int(11) default '0',");
            SB.Append("PRIMARY KEY  (`CodigoConserva`)");
            SB.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // Se borran los triggers para modificar los campos nuevos en la tabla de artículos
            BorrarTriggerChangePrice(SB);

            // Se añade el nuevo campo de código de formación a la tabla de artículos si no existe
            ComprobarCampo("dat_articulo", "CodigoForn");
            // AFTER `CodigoInforExtra` depends on the column that GetChanges_164_to_165 adds. This
            // step therefore fails on a database that skipped the previous one.
            SB.Append("ALTER TABLE dat_articulo ADD `CodigoForn` int(11) default NULL AFTER `CodigoInforExtra`;");

            // Se añade el nuevo campo de código del conservante a la tabla de artículos si no existe
            ComprobarCampo("dat_articulo", "CodigoConserva");
            // This is positioned after CodigoForn, which the line above adds, so these two ALTER
            // statements must stay in this order.
            SB.Append("ALTER TABLE dat_articulo ADD `CodigoConserva` int(11) default NULL AFTER `CodigoForn`;");

            // Se reinsertan los triggers de modificación de artículos
            CrearTriggerChangePrice(SB);

            // Se añaden los decimales para los pesos en las configuraciones de cada balanza
            ComprobarCampo("dat_balanza", "DecimalesPeso");
            // Because the column is NOT NULL with default '3', MySQL fills every existing scale
            // row with 3 when the column is added.
            SB.Append("ALTER TABLE dat_balanza ADD `DecimalesPeso` int(11) NOT NULL default '3' AFTER `ImportarClientes`;");
            return SB.ToString();
        }

        #endregion

        #region [PERFIL COMPATIBLE RGI Y OTROS]

        /// <summary>
        /// Función que recoge los cambios en la Base de datos Cliente entre la versión 1.6.7 y la 1.6.8
        /// </summary>
        public static string GetChanges_167_to_168()
        {
            // Adds an integration path to article groups and seeds a complete 'Associations'
            // profile: its menu tree, the profile row, one user and that user's scale models.
            StringBuilder SB = new StringBuilder();

            // PATH DE INTEGRACION PARA LOS GRUPOS DE ARTICULOS
            ComprobarCampo("dat_grupo_articulos", "PathCompletoFicheroIntegracion");
            // The column is nullable with room for 1000 characters, so existing groups start with
            // no integration path.
            SB.Append("ALTER TABLE dat_grupo_articulos ADD `PathCompletoFicheroIntegracion` varchar(1000) default NULL AFTER `NombreGrupo`;");

            // AÑADIR NUEVOS MENUS DE ASOCIACION A LAS BASES DE DATOS *****************************************************************************
            SB.Append("REPLACE INTO `sys_seg_menu` (`IdPerfilSeguridad`, `IdMenu`, `IdNombre`, `IdPadre`, `IdClaveTraduccion`, `Icono`, `Orden`, `Visible`, `Accion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            // Each row's IdPadre names the IdNombre of another row in the same profile, and NULL
            // marks a top-level entry. Orden sorts siblings, for example 'Asoc Articulos' (10)
            // before 'Asoc Vendedores' (20) under 'Asociaciones'. This first row carries Operacion
            // 'M'; the others carry 'A'.
            SB.Append("('Associations','Mantenimiento','Menu Vendedores',NULL,'mnuVendedor',NULL,60,1,'frmVendedor',1,0,'M','admindfs'),");
            SB.Append("('Associations','Mantenimiento','Separador2',NULL,NULL,NULL,130,1,NULL,1,0,'A','admindfs'),");
            // 'Asociaciones' has no Accion and is the parent of the five 'Asoc ...' rows below. It
            // is the only row here with Modificado 1.
            SB.Append("('Associations','Mantenimiento','Asociaciones',NULL,'mnuAsociaciones',NULL,150,1,NULL,1,1,'A','admindfs'),");

            // The three-level part of the tree starts here: 'Asociaciones' > 'Asoc Articulos' >
            // the two article windows.
            SB.Append("('Associations','Mantenimiento','Asoc Articulos','Asociaciones','mnuAsocArticulos',NULL,10,1,NULL,1,0,'A','admindfs'),");
            SB.Append("('Associations','Mantenimiento','ArticulosPorBalanza','Asoc articulos','ArticulosPorBalanza',NULL,20,1,'FrmArticulosPorBalanza',1,0,'A','admindfs'),");
            SB.Append("('Associations','Mantenimiento','GruposArticulo','Asoc articulos','mnuGruposArticulo',NULL,10,1,'FrmGrupoArticulos',1,0,'A','admindfs'),");

            // 'Asoc Vendedores' groups the two vendor windows that follow, ordered 10 and 20.
            SB.Append("('Associations','Mantenimiento','Asoc Vendedores','Asociaciones','mnuAsocVendedores',NULL,20,1,NULL,1,0,'A','admindfs'),");
            SB.Append("('Associations','Mantenimiento','GruposVendedor','Asoc Vendedores','mnuGruposVendedor',NULL,10,1,'FrmGrupoVendedores',1,0,'A','admindfs'),");
            SB.Append("('Associations','Mantenimiento','TablasTeclasVendedor','Asoc Vendedores','mnuTablasTeclasVendedor',NULL,20,1,'FrmTablaTeclasVendedor',1,0,'A','admindfs'),");

            SB.Append("('Associations','Mantenimiento','Asoc Configuracion Parametros','Asociaciones','mnuAsocConfiguracionParametros',NULL,30,1,'FrmAsocConfiguracionParametros',1,0,'A','admindfs'),");
            SB.Append("('Associations','Mantenimiento','Asoc Publicidad','Asociaciones','mnuPublicidad',NULL,40,1,NULL,1,0,'A','admindfs'),");

            // Under 'Asoc Publicidad', 'Grupos grafica' adds a fourth level whose two children are
            // sorted by Orden 1 and 2.
            SB.Append("('Associations','Mantenimiento','Asoc Balanza Alfanumerica','Asoc Publicidad','mnuBalanzaAlfanumerica',NULL,10,1,'FrmAsocPublicidadAlfanumerica',1,0,'A','admindfs'),");
            SB.Append("('Associations','Mantenimiento','Grupos grafica','Asoc Publicidad','mnuBalanzaGrafica',NULL,20,1,NULL,1,0,'A','admindfs'),");
            SB.Append("('Associations','Mantenimiento','GraficaSerieL','Grupos grafica','SerieL',NULL,1,1,'FrmGruposPublicidadGrafica',1,0,'A','admindfs'),");
            SB.Append("('Associations','Mantenimiento','Grafica500Simple','Grupos grafica','Gama500',NULL,2,1,'FrmAsocPublicidadGraficaSimple',1,0,'A','admindfs'),");

            // The semicolon here closes the multi-row REPLACE. A new menu row must go before it,
            // and the comma and semicolon must be moved so the statement stays valid.
            SB.Append("('Associations','Mantenimiento','Asoc Macros','Asociaciones','mnuAsocMacros',NULL,50,1,'FrmGrupoMacros',1,0,'A','admindfs');");

            // AÑADIR PERFILES DE SEGURIDAD A LAS BASES DE DATOS *****************************************************************************
            SB.Append("REPLACE INTO `sys_seg_perfil` (`IdPerfilSeguridad`, `DescripcionPerfil`, `ModificarPrecios`, `ModificarTiendaBalanza`, `ModificarAsociaciones`, `EnviarModificaciones`, `PedirVentas`, `FinDeDia`, `Inicializacion`, `EnviarFicheros`, `Visible`, `Administrador`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`, `Fecha`) VALUES ");
            // Values map to columns by position. For 'Associations', only ModificarAsociaciones
            // and EnviarModificaciones are 1 among the permission flags, Visible is 1 and
            // Administrador is 0.
            SB.Append("('Associations', 'Asociaciones y vendedores', 0, 0, 1, 1, 0, 0, 0, 0, 1, 0, 1, 0, 'A', 'admindfs', NULL);");

            // AÑADIR USUARIOS A LAS BASES DE DATOS *****************************************************************************
            SB.Append("REPLACE INTO `sys_seg_usuario` (`IdUsuario`, `NombreUsuario`, `PassWord`, `RecorPassword`, `IdPerfilSeguridad`, `IdMenuArranque`, `IdiomaVendedor`, `IdiomaCliente`, `VendedorUnico`, `IdVendedorUnico`, `IdEmpresa`, `IdPlantillaPantalla`, `PesajeAutomatico`, `CalculoCambio`, `FormaPago`, `IdFormaPago`, `ControlarCajon`, `AbrirCajon`, `VisionArtificial`, `AnularLineas`, `PrevCierreCaja`, `CierreCajaPorVendedor`, `Clientes`, `Descuentos`, `IdDivisa`, `IdDivisaSecundaria`, `ModoTrabajo`, `TalonCaja`, `RetardoTalonCaja`, `CodBarrasEtiquetas`, `CodBarrasTickets`, `CodBarrasPreenvasado`, `CodBarrasTalonCaja`, `FormatoEtiquetasUnitarias`, `FormatoEtiquetasPesadas`, `FormatoTickets`, `FormatoTalonCaja`, `FicheroDisenoImportacion`, `FicheroDisenoExportacion`, `TipoDisplay`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            // The tuple has 43 values for the 43 listed columns, matched by position. For example,
            // 'Associations' falls in IdPerfilSeguridad, 'Mantenimiento' in IdMenuArranque, 2 in
            // ModoTrabajo and 5 in TipoDisplay. The profile name must match the profile row
            // inserted above.
            SB.Append("(66, 'operario', '<OPERARIO_PASSWORD_HASH>', 1, 'Associations', 'Mantenimiento', NULL, NULL, 0, NULL, 1, NULL, 0, 0, 0, NULL, 0, 0, 0, 0, 0, 0, 0, 0, NULL, NULL, 2, 0, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 5, 1, 'M', 'admindfs');");

            // AÑADIR RELACION ENTRE LOS USUARIOS, LAS BALANZAS Y EL PERFIL A LAS BASES DE DATOS *****************************************************************************
            SB.Append("REPLACE INTO `sys_usuarios_balanzas` (`IdUsuario`, `IdModeloBalanza`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            // Links user 66 to scale models 1, 20 and 40. These rows record 'operario' in Usuario,
            // whereas the profile and menu rows record 'admindfs'.
            SB.Append("(66,1,0,'A','operario'),");
            SB.Append("(66,20,0,'A','operario'),");
            SB.Append("(66,40,0,'A','operario');");
            return SB.ToString();
        }

        #endregion

        #region SEGURIDADES DE INICIALIZACION
        /// <summary>
        /// Función que recoge los cambios en la Base de datos Cliente entre la versión 1.6.8 y la 1.6.9
        /// </summary>
        public static string GetChanges_168_to_169()
        {
            // Adds a serial number to each scale and a table that records downloaded file names
            // per serial number.
            StringBuilder SB = new StringBuilder();

            ComprobarCampo("dat_balanza", "NumSerie");
            // bigint(20) matches the type of dat_ficheros_descarga.NumSerie created below, so
            // serial numbers up to 9223372036854775807 fit in both.
            SB.Append("ALTER TABLE dat_balanza ADD `NumSerie` bigint(20) default NULL AFTER `Balanza_Seleccionada`;");

            SB.Append("DROP TABLE IF EXISTS dat_ficheros_descarga;");
            // The table declares no primary key, so the same NumSerie can appear in any number of
            // rows, one per recorded file.
            SB.Append("CREATE TABLE `dat_ficheros_descarga` (");
            SB.Append(" `NumSerie` bigint(20) NOT NULL,");
            SB.Append(" `NombreFichero` text,");
            SB.Append(" `FechaDescarga` datetime default NULL,");
            SB.Append(" `TimeStamp` timestamp NULL default '0000-00-00 00:00:00'");
            SB.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");
            return SB.ToString();
        }
        #endregion

        #region [DURACION DEL TIQUET]
        /// <summary>
        /// Función que recoge los cambios en la Base de datos Cliente entre la versión 1.6.9 y la 1.7.0
        /// </summary>
        public static string GetChanges_169_to_170()
        {
            // Adds a ticket duration column to both ticket header tables, an import flag, and two
            // substitution letters.
            StringBuilder SB = new StringBuilder();

            ComprobarCampo("dat_ticket_cabecera", "DuracionTicket");
            // Because the column is NOT NULL DEFAULT 0, every existing ticket header receives 0.
            // The same definition is repeated on the historical table below so the two tables keep
            // matching columns.
            SB.Append("ALTER TABLE dat_ticket_cabecera ADD COLUMN DuracionTicket INTEGER NOT NULL DEFAULT 0 AFTER Fecha;");

            ComprobarCampo("dat_ticket_cabecera_historico", "DuracionTicket");
            SB.Append("ALTER TABLE dat_ticket_cabecera_historico ADD COLUMN DuracionTicket INTEGER NOT NULL DEFAULT 0 AFTER Fecha;");
            
            ComprobarCampo("dat_importacion_parametros", "EnviarRegistrosPorMaestra");
            // tinyint(1) unsigned stores 0 to 255; the (1) is only a display width. Existing rows
            // receive 0.
            SB.Append("ALTER TABLE dat_importacion_parametros ADD COLUMN EnviarRegistrosPorMaestra tinyint(1) unsigned NOT NULL default '0' after ImportarBalanzasSeleccionadas;");

            // Unlike the earlier letter rows, these two letters are written only to
            // sys_letras_sustitucion.
            SB.Append("REPLACE INTO sys_letras_sustitucion (IdLetra, Representacion, ClaveTraduccion, IdEmpresa, Modificado, Operacion, Usuario ) VALUES ");
            SB.Append("('S', 'Numero de divisiones del importe', 'divisionesImporte', 1, 0, 'A', 'admindfs'), ");
            SB.Append("('Z', 'Importe segun el numero de divisiones','importeDepDivisiones', 1, 0, 'A', 'admindfs'); ");
            return SB.ToString();
        }
        #endregion

        #region [Programacion con un filtro imposible de borrar]
        /// <summary>
        /// Función que recoge los cambios en la Base de datos Cliente entre la versión 1.7.0 y la 1.7.1
        /// </summary>
        public static string GetChanges_170_to_171()
        {
            // Widens the programming filter and creates and fills the font table for scales.
            StringBuilder SB = new StringBuilder();

            // MODIFY replaces the whole column definition, so any NOT NULL, DEFAULT or comment
            // previously on Filtro that is not restated here is removed. A text column holds up to
            // 65,535 bytes.
            SB.Append("ALTER TABLE `dat_programacion_balanzas`  MODIFY `Filtro` text;");

            SB.Append("DROP TABLE IF EXISTS sys_tipo_fuente;");
            // The key includes Representacion, so the same IdFuente could be stored twice under
            // different representations within one company.
            SB.Append("CREATE TABLE `sys_tipo_fuente` (");
            SB.Append("`IdFuente` INTEGER(11) NOT NULL,");
            SB.Append("`Representacion` VARCHAR(50) NOT NULL,");
            SB.Append("`Monoespaciada` tinyint(1) NOT NULL default '1',");
            SB.Append("`IdEmpresa` int(11) NOT NULL default '1',");
            SB.Append("`Modificado` tinyint(1) default NULL,");
            SB.Append("`Operacion` char(1) default NULL,");
            SB.Append("`Usuario` varchar(20) default NULL,");
            // Unlike the stock tables, this TimeStamp also refreshes on every update of the row.
            SB.Append("`TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,");
            SB.Append("PRIMARY KEY  (`IdEmpresa`, `IdFuente`, `Representacion`)");
            SB.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8 COMMENT='Tabla donde se guarda el tipo de letra que se envía a la balanza';");

            // A plain INSERT cannot clash here because the table was dropped and recreated empty
            // just above. Ids 0 to 5 are marked Monoespaciada 1; ids 6 to 16 are marked 0.
            SB.Append("INSERT INTO `sys_tipo_fuente` (`IdFuente`, `Representacion`, `Monoespaciada`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            SB.Append("(0, '12x17', 1, 1, 0, 'A', 'Admin'),");
            SB.Append("(1, '16x28', 1, 1, 0, 'A', 'Admin'),");
            SB.Append("(2, '9x14', 1, 1, 0, 'A', 'Admin'),");
            SB.Append("(3, '16x32', 1, 1, 0, 'A', 'Admin'),");
            SB.Append("(4, '6x9', 1, 1, 0, 'A', 'Admin'),");
            SB.Append("(5, '8x17', 1, 1, 0, 'A', 'Admin'),");
            SB.Append("(6, 'Arial_Narrow_14', 0, 1, 0, 'A', 'Admin'),");
            SB.Append("(7, 'Arial_14', 0, 1, 0, 'A', 'Admin'),");
            SB.Append("(8, 'Arial_18', 0, 1, 0, 'A', 'Admin'),");
            SB.Append("(9, 'Arial_30', 0, 1, 0, 'A', 'Admin'),");
            SB.Append("(10, 'Times_14', 0, 1, 0, 'A', 'Admin'),");
            SB.Append("(11, 'Times_22', 0, 1, 0, 'A', 'Admin'),");
            SB.Append("(12, 'Times_32', 0, 1, 0, 'A', 'Admin'),");
            SB.Append("(13, 'Cookie_16', 0, 1, 0, 'A', 'Admin'),");
            SB.Append("(14, 'Cookie_24', 0, 1, 0, 'A', 'Admin'),");
            SB.Append("(15, 'Liberation_6', 0, 1, 0, 'A', 'Admin'),");
            // The last tuple ends with a semicolon instead of a comma, closing the INSERT.
            SB.Append("(16, 'Monospace_5', 0, 1, 0, 'A', 'Admin');");
            return SB.ToString();
        }
        #endregion

        #region [QR]
        /// <summary>
        /// Función que recoge los cambios en la Base de datos Cliente entre la versión 1.7.1 y la 1.7.2
        /// </summary>
        public static string GetChanges_171_to_172()
        {
            // Adds the QR settings to dat_configuracion, an article reference column, two
            // substitution letters in both letter tables and two label fields.
            StringBuilder SB = new StringBuilder();

            // Each QR column is placed AFTER the one added just before it, starting from
            // TrazabilidadPDF417. Reordering these ALTER statements would make an AFTER clause
            // name a column that does not exist yet.
            ComprobarCampo("dat_configuracion", "FormatoQREtiqueta");
            SB.Append("ALTER TABLE dat_configuracion ADD `FormatoQREtiqueta` tinyint(1) default '0' AFTER `TrazabilidadPDF417`;");
            ComprobarCampo("dat_configuracion", "QRFtoFijoTicket");
            SB.Append("ALTER TABLE dat_configuracion ADD `QRFtoFijoTicket` tinyint(1) default '0' AFTER `FormatoQREtiqueta`;");
            ComprobarCampo("dat_configuracion", "AlineacionQRTicket");
            SB.Append("ALTER TABLE dat_configuracion ADD `AlineacionQRTicket` tinyint(1) default '1' AFTER `QRFtoFijoTicket`;");
            ComprobarCampo("dat_configuracion", "FtoQRLineasVenta");
            // The default is stored as text in a varchar(32). The 12-character default leaves room
            // for longer formats.
            SB.Append("ALTER TABLE dat_configuracion ADD `FtoQRLineasVenta` varchar(32) default '2AABBBBJJJJJ' AFTER `AlineacionQRTicket`;");
            ComprobarCampo("dat_configuracion", "FtoQRTotalesTicket");
            SB.Append("ALTER TABLE dat_configuracion ADD `FtoQRTotalesTicket` varchar(32) default '2AABBBBEEEEE' AFTER `FtoQRLineasVenta`;");
            ComprobarCampo("dat_configuracion", "QRTodosEANsArticulos");
            SB.Append("ALTER TABLE dat_configuracion ADD `QRTodosEANsArticulos` tinyint(1) default '0' AFTER `FtoQRTotalesTicket`;");
            ComprobarCampo("dat_configuracion", "TamanoImpresionQR");
            // tinyint(1) still stores -128 to 127 in MySQL, so the defaults 4 here and 5 for
            // MascaraQR fit.
            SB.Append("ALTER TABLE dat_configuracion ADD `TamanoImpresionQR` tinyint(1) default '4' AFTER `QRTodosEANsArticulos`;");
            ComprobarCampo("dat_configuracion", "MascaraQR");
            SB.Append("ALTER TABLE dat_configuracion ADD `MascaraQR` tinyint(1) default '5' AFTER `TamanoImpresionQR`;");
            ComprobarCampo("dat_configuracion", "IncluirInfoECI");
            SB.Append("ALTER TABLE dat_configuracion ADD `IncluirInfoECI` tinyint(1) default '1' AFTER `MascaraQR`;");
            ComprobarCampo("dat_configuracion", "IncluirEnter");
            SB.Append("ALTER TABLE dat_configuracion ADD `IncluirEnter` tinyint(1) default '1' AFTER `IncluirInfoECI`;");
            ComprobarCampo("dat_configuracion", "EtiquetaConjuntoArticulos");
            SB.Append("ALTER TABLE dat_configuracion ADD `EtiquetaConjuntoArticulos` tinyint(1) default '0' AFTER `IncluirEnter`;");
            ComprobarCampo("dat_configuracion", "CifrasReferencia");
            // Unlike the flags above, CifrasReferencia is a full INT, NOT NULL with default 4.
            SB.Append("ALTER TABLE dat_configuracion ADD CifrasReferencia INT(11) NOT NULL Default 4 After EtiquetaConjuntoArticulos;");

            // Se borran los triggers para modificar los campos nuevos en la tabla de artículos
            BorrarTriggerChangePrice(SB);

            ComprobarCampo("dat_articulo", "Referencia");
            // Existing articles receive 0 because the column is NOT NULL with default 0. AFTER
            // CodigoConserva depends on GetChanges_166_to_167 having run.
            SB.Append("ALTER TABLE dat_articulo ADD Referencia INT(11) NOT NULL Default 0  After CodigoConserva;");

            // Se reinsertan los triggers de modificación de artículos
            CrearTriggerChangePrice(SB);

            // This is a plain INSERT, not a REPLACE. It raises an error if a row with the same key
            // is already present, and it sets TimeStamp explicitly instead of leaving it to the
            // column default.
            SB.Append("INSERT INTO `sys_letras_sustitucion` (`IdLetra`, `Representacion`, `ClaveTraduccion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`, `TimeStamp`) VALUES ");
            SB.Append("('J','Importe de linea','importeDeLinea',1,0,'A','admindfs','2018-07-09 12:14:35'),");
            SB.Append("('r','Referencia','referencia',1,0,'A','admindfs','2018-07-02 12:14:35');");

            // The same two letters go into the EAN-128 table so both letter tables stay in step.
            SB.Append("INSERT INTO `sys_letras_sustitucion_ean128` (`IdLetra`, `Representacion`, `ClaveTraduccion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`, `TimeStamp`) VALUES ");
            SB.Append("('J','Importe de linea','importeDeLinea',1,0,'A','admindfs','2018-07-09 12:14:35'),");
            SB.Append("('r','Referencia','referencia',1,0,'A','admindfs','2018-07-02 12:14:35');");

            // Both fields belong to scale model 20. Referencia reads dat_articulo.Referencia,
            // while CodigoQR has a NULL ValorEnBD and sits in the 'CodigoBarras' group with
            // OrdenCampos 9.
            SB.Append("INSERT INTO `sys_campos_etiqueta` (`IdEmpresa`, `IdModeloBalanza`, `IdCampo`, `NombreCampo`, `ValorEnBD`, `Agrupacion`, `OrdenAgrupacion`, `OrdenCampos`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            SB.Append("(1,20,171,'Referencia','dat_articulo.Referencia','Articulos',2,32,0,'A','adminDFS'),");
            SB.Append("(1,20,199,'CodigoQR',NULL,'CodigoBarras', 1,9,0,'A','adminDFS');");
            return SB.ToString();
        }
        #endregion

        #region [COMPATIBLE RGI]
        /// <summary>
        /// Función que recoge los cambios en la Base de datos Cliente entre la versión 1.7.2 y la 1.7.3
        /// </summary>
        public static string GetChanges_172_to_173()
        {
            // Seeds the 'CompatibleRGI' profile, its user, the user's scale models and its menus.
            // It also adds a vendor flag and creates the vendor-per-scale and programming backup
            // tables.
            StringBuilder SB = new StringBuilder();

            // AÑADIR PERFILES DE SEGURIDAD A LAS BASES DE DATOS *****************************************************************************
            SB.Append("REPLACE INTO `sys_seg_perfil` (`IdPerfilSeguridad`, `DescripcionPerfil`, `ModificarPrecios`, `ModificarTiendaBalanza`, `ModificarAsociaciones`, `EnviarModificaciones`, `PedirVentas`, `FinDeDia`, `Inicializacion`, `EnviarFicheros`, `Visible`, `Administrador`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`, `Fecha`) VALUES ");
            // By position, this profile has ModificarPrecios 1 and EnviarModificaciones 1, while
            // ModificarAsociaciones is 0. That is the reverse of the 'Associations' profile on the
            // asociaciones flag.
            SB.Append("('CompatibleRGI', 'Compatible con RGI', 1, 0, 0, 1, 0, 0, 0, 0, 1, 0, 1, 0, 'A', 'admindfs', NULL);");

            // AÑADIR USUARIOS A LAS BASES DE DATOS *****************************************************************************
            SB.Append("REPLACE INTO `sys_seg_usuario` (`IdUsuario`, `NombreUsuario`, `PassWord`, `RecorPassword`, `IdPerfilSeguridad`, `IdMenuArranque`, `IdiomaVendedor`, `IdiomaCliente`, `VendedorUnico`, `IdVendedorUnico`, `IdEmpresa`, `IdPlantillaPantalla`, `PesajeAutomatico`, `CalculoCambio`, `FormaPago`, `IdFormaPago`, `ControlarCajon`, `AbrirCajon`, `VisionArtificial`, `AnularLineas`, `PrevCierreCaja`, `CierreCajaPorVendedor`, `Clientes`, `Descuentos`, `IdDivisa`, `IdDivisaSecundaria`, `ModoTrabajo`, `TalonCaja`, `RetardoTalonCaja`, `CodBarrasEtiquetas`, `CodBarrasTickets`, `CodBarrasPreenvasado`, `CodBarrasTalonCaja`, `FormatoEtiquetasUnitarias`, `FormatoEtiquetasPesadas`, `FormatoTickets`, `FormatoTalonCaja`, `FicheroDisenoImportacion`, `FicheroDisenoExportacion`, `TipoDisplay`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            // This uses the same 43-column layout as user 66, with id 67, profile 'CompatibleRGI'
            // and the same positional values elsewhere.
            SB.Append("(67, 'operariorgi', '<OPERARIORGI_PASSWORD_HASH>', 1, 'CompatibleRGI', 'Mantenimiento', NULL, NULL, 0, NULL, 1, NULL, 0, 0, 0, NULL, 0, 0, 0, 0, 0, 0, 0, 0, NULL, NULL, 2, 0, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 5, 1, 'M', 'admindfs');");

            // AÑADIR RELACION ENTRE LOS USUARIOS, LAS BALANZAS Y EL PERFIL A LAS BASES DE DATOS *****************************************************************************
            SB.Append("REPLACE INTO `sys_usuarios_balanzas` (`IdUsuario`, `IdModeloBalanza`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            // Links user 67 to the same three scale models, 1, 20 and 40, as user 66.
            SB.Append("(67,1,0,'A','operariorgi'),");
            SB.Append("(67,20,0,'A','operariorgi'),");
            SB.Append("(67,40,0,'A','operariorgi');");

            // Se crean los menús del perfil compatible
            CrearMenuCompatibleRGI(ref SB);

            // The UPDATE targets the same three model ids used in the user links and sets
            // clasesultimo to 20 for each.
            SB.Append("UPDATE sys_balanzas SET clasesultimo=20 where IdModeloBalanza=1  OR IdModeloBalanza=20 OR IdModeloBalanza=40;");

            // AÑADIR CAMPO DE FICHAS_VENDEDOR EN configuraciones_dfs clientes
            ComprobarCampo("dat_configuracion_dfs", "FichasVendedor");
            // The default is 0, so existing DFS configuration rows start with the vendor flag off.
            SB.Append("ALTER TABLE dat_configuracion_dfs ADD `FichasVendedor` tinyint(1) default '0' After NoEnviarConfiguracion;");

            // CREAR NUEVA TABLA DE ASOCIACIONES DE VENDEDORES ********************************************************************
            SB.Append("DROP TABLE IF EXISTS dat_vendedor_t_b;");
            // One row per vendor per scale within a store and company. IdBalanza defaults to 0
            // when an insert does not supply it.
            SB.Append("CREATE TABLE `dat_vendedor_t_b` (");
            SB.Append("`IdVendedor` int(6) NOT NULL,");
            SB.Append("`IdEmpresa` int(11) NOT NULL default '1',");
            SB.Append("`IdTienda` int(11) NOT NULL default '1',");
            SB.Append("`IdBalanza` int(11) NOT NULL default '0',");
            SB.Append("`Modificado` tinyint(1) default NULL,");
            SB.Append("`Operacion` char(1) default NULL,");
            SB.Append("`Usuario` varchar(20) default NULL,");
            SB.Append("`TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP,");
            SB.Append("PRIMARY KEY(`IdEmpresa`,`IdTienda`,`IdBalanza`,`IdVendedor`)");
            SB.Append(") ENGINE = InnoDB DEFAULT CHARSET = utf8;");

            // Se crea la tabla de copia de la programación
            SB.Append("DROP TABLE IF EXISTS dat_programacion_backup;");
            // Keyed by company and programming id, so each programming keeps at most one backup
            // target of server, port and database name.
            SB.Append("CREATE TABLE `dat_programacion_backup` (");
            SB.Append("`IdEmpresa` int(11) NOT NULL,");
            SB.Append("`IdProgramacion` int(11) NOT NULL,");
            SB.Append("`Servidor` varchar(50) default NULL,");
            SB.Append("`Puerto` int(11) NOT NULL,");
            SB.Append("`NombreBD` varchar(50) NOT NULL,");
            SB.Append("PRIMARY KEY  (`IdEmpresa`,`IdProgramacion`)");
            SB.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");
            // The string returned covers, in order: profile, user, links, menus, the UPDATE, the
            // ALTER and the two table re-creations.
            return SB.ToString();
        }
        #endregion
    }
}

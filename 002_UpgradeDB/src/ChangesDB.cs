/*
 * Builds the SQL that moves a MySQL database from one schema version to the next, with one static
 * method per step. Each method returns all of its step's statements as a single string, joined
 * only by their semicolons and with no line breaks, so the caller must run each string as a
 * multi-statement batch. The version pair in each method name is the only thing that orders the
 * steps. Nothing in the code checks which version the database is at before a step's statements
 * run.
 */
#region Usings

using System.Text;

#endregion

namespace UpgradeDB
{
    /// <summary>
    /// Holds no state. Every method is static and builds its own StringBuilder, so the calls don't
    /// depend on each other, while running their output is what must follow version order.
    /// </summary>
    internal partial class ChangesDB
    {
        /// <summary>
        /// Adds one nullable column, so existing rows of dat_importacion_campos get NULL. Running
        /// the script a second time fails in MySQL with a duplicate column error.
        /// </summary>
        public static string GetChanges_101_to_102()
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("ALTER TABLE dat_importacion_campos ADD IdCodigoTipoCampo INTEGER(11) DEFAULT NULL;");

            return sql.ToString();
        }

        /// <summary>
        /// The two statements must stay in this order, because the second places SSL AFTER PortSMTP
        /// and fails if PortSMTP doesn't exist yet. SSL is quoted with backticks because it is a
        /// reserved word in MySQL, and its default of 1 means every existing row starts with SSL
        /// set to 1.
        /// </summary>
        public static string GetChanges_102_to_103()
        {
            StringBuilder sql = new StringBuilder();

            // Añadimos PortSMTP (añadido el Puerto SMPT)
            sql.Append("ALTER TABLE dat_avisos_email ADD PortSMTP INTEGER(6) DEFAULT NULL AFTER SMTP;");
            // Añadimos SSL (añadido el SSL para el SMPT)
            sql.Append("ALTER TABLE dat_avisos_email ADD `SSL` tinyint(1) DEFAULT '1' AFTER `PortSMTP`;");
            return sql.ToString();
        }

        /// <summary>
        /// Works in blocks: keyboard tables, menu entries, export tables, date letters, the
        /// Exportado flag, users and program menus, sales deletion, and the active-scale column.
        /// Each table is dropped before it is created, so a rerun rebuilds it empty and loses its
        /// rows, while the ALTER TABLE ADD statements fail on a second run because their columns
        /// already exist. MySQL commits implicitly after each DDL statement, so a failure partway
        /// leaves the earlier blocks applied.
        /// </summary>
        public static string GetChanges_103_to_104()
        {
            StringBuilder sql = new StringBuilder();

            // Teclas directas de artículos
            sql.Append("DROP TABLE IF EXISTS dat_articulos_teclas_directas;");
            // The primary key leaves out TeclaDirecta, so an article has at most one direct key
            // per keyboard and company. A second key for the same article on the same keyboard is
            // a duplicate-key error.
            sql.Append("CREATE TABLE `dat_articulos_teclas_directas` (");
            sql.Append("`IdEmpresa` int(11) NOT NULL,");
            sql.Append("`IdTeclado` int(11) NOT NULL,");
            sql.Append("`TeclaDirecta` bigint(20) NOT NULL,");
            sql.Append("`IdArticulo` int(11) NOT NULL,");
            sql.Append("`NombreTeclado` varchar(100) default NULL,");
            sql.Append("`Modificado` tinyint(1) default NULL,");
            sql.Append("`Operacion` char(1) default NULL,");
            sql.Append("`Usuario` varchar(20) default NULL,");
            sql.Append("`TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,");
            sql.Append("PRIMARY KEY  (`IdEmpresa`,`IdTeclado`,`IdArticulo`)");
            sql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // Teclados tradicionales
            sql.Append("DROP TABLE IF EXISTS dat_teclado_tradicional;");
            // Keyed by company and keyboard. The dat_balanza column added just below has the same
            // name, IdTeclado, but no foreign key ties the two together.
            sql.Append("CREATE TABLE `dat_teclado_tradicional` (");
            sql.Append("`IdEmpresa` int(11) NOT NULL,");
            sql.Append("`IdTeclado` int(11) NOT NULL,");
            sql.Append("`NombreTeclado` varchar(100) default NULL,");
            sql.Append("`TipoTeclado` int(11) NOT NULL,");
            sql.Append("`MargenSuperior` decimal(11,3) default NULL,");
            sql.Append("`MargenInferior` decimal(11,3) default NULL,");
            sql.Append("`MargenIzquierdo` decimal(11,3) default NULL,");
            sql.Append("`MargenDerecho` decimal(11,3) default NULL,");
            sql.Append("`FuenteTecla` varchar(100) default NULL,");
            sql.Append("`ColorFuente` varchar(100) default NULL,");
            sql.Append("`ImagenTeclado` varchar(250) default NULL,");
            sql.Append("`TextoPLU` int(11) default '1',");
            sql.Append("`PintarVendedores` tinyint(1) default '1',");
            sql.Append("`Modificado` tinyint(1) default NULL,");
            sql.Append("`Operacion` char(1) default NULL,");
            sql.Append("`Usuario` varchar(20) default NULL,");
            sql.Append("`TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,");
            sql.Append("PRIMARY KEY  (`IdEmpresa`,`IdTeclado`)");
            sql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");
            // The column named in AFTER, IdTablaTeclaVendedor, must already exist in dat_balanza.
            // Existing scales get NULL for IdTeclado.
            sql.Append("ALTER TABLE dat_balanza ADD`IdTeclado` int(11) default NULL AFTER IdTablaTeclaVendedor;");

            // Menús de asociaciones
            sql.Append("INSERT INTO sys_seg_menu (IdPerfilSeguridad, IdMenu, IdNombre, IdPadre, IdClaveTraduccion, Icono, Orden, Visible, Accion, IdEmpresa, Modificado, Operacion, Usuario) values ");
            // The menu is a tree: IdPadre holds the IdNombre of the parent entry and Orden sorts
            // siblings. So Asociaciones holds Asoc Articulos at 1, Asoc Vendedores at 2, Asoc
            // Configuracion Parametros at 3 and Asoc Publicidad at 4. Accion is NULL for these
            // grouping entries and for Separador2.
            sql.Append("('AdminDFS','Mantenimiento','Asoc Articulos','Asociaciones','mnuAsocArticulos',NULL,1,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Asoc Balanza Alfanumerica','Asoc Publicidad','mnuBalanzaAlfanumerica',NULL,1,1,'FrmAsocPublicidadAlfanumerica',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Asoc Configuracion Parametros','Asociaciones','mnuAsocConfiguracionParametros',NULL,3,1,'FrmAsocConfiguracionParametros',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Asoc Publicidad','Asociaciones','mnuPublicidad',NULL,4,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Asoc Vendedores','Asociaciones','mnuAsocVendedores',NULL,2,1,NULL,1,0,'A','admindfs'),");
            // Asociaciones and Separador2 have no IdPadre, which puts them at the top level with
            // Orden 22 and 21, so the separator sorts just ahead of the new submenu.
            sql.Append("('AdminDFS','Mantenimiento','Asociaciones',NULL,'mnuAsociaciones',NULL,22,1,NULL,1,1,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','GruposArticulo','Asoc articulos','mnuGruposArticulo',NULL,1,1,'FrmGrupoArticulos',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Separador2',NULL,NULL,NULL,21,1,NULL,1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','TablasTeclasArticulo','Asoc articulos','mnuTablasTeclasArticulo',NULL,2,1,'FrmTablaTeclasArticulo',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Teclados tradicionales','Configuracion','mnuTecladosTradicionales',NULL,3,1,'FrmTecladosTradicionales',1,0,'A','admindfs'),");
            sql.Append("('AdminDFS','Mantenimiento','Idioma','Configuracion','mnuIdioma',NULL,4,1,'FrmIdioma',1,0,'A','admindfs');");
            // Removes the Vendedores entry and then moves existing entries into the new tree.
            // GruposVendedor and TablasTeclasVendedor go under Asoc Vendedores, which gets no
            // children from the inserts above, and Grupos grafica joins Asoc Balanza Alfanumerica
            // under Asoc Publicidad.
            sql.Append("DELETE FROM sys_seg_menu WHERE IdNombre = 'Vendedores';");
            sql.Append("UPDATE sys_seg_menu SET Orden = 3 where IdNombre = 'Separador';");
            sql.Append("UPDATE sys_seg_menu SET Accion = 'frmVendedor' where IdNombre = 'Menu Vendedores';");
            sql.Append("UPDATE sys_seg_menu SET IdPadre = 'Asoc Vendedores', Orden = 1 where IdNombre = 'GruposVendedor';");
            sql.Append("UPDATE sys_seg_menu SET IdPadre = 'Asoc Vendedores' where IdNombre = 'TablasTeclasVendedor';");
            sql.Append("UPDATE sys_seg_menu SET IdPadre = 'Asoc Publicidad' where IdNombre = 'Grupos grafica';");

            // Exportación
            sql.Append("DROP TABLE IF EXISTS dat_exportacion;");
            // Keyed by export and company. FicheroRx, FicheroTicket and TipoLineas are small codes
            // explained in their column COMMENTs, and Activo defaults to 1, so a new export is
            // active unless set otherwise.
            sql.Append("CREATE TABLE `dat_exportacion` (");
            sql.Append("`IdExportacion` int(11) NOT NULL,");
            sql.Append("`IdEmpresa` int(11) NOT NULL,");
            sql.Append("`NombreExportacion` varchar(50) default NULL,");
            sql.Append("`Activo` tinyint(1) NOT NULL default '1',");
            sql.Append("`FicheroExportacion` varchar(1000) default NULL,");
            sql.Append("`FicheroRx` tinyint(1) default '0' COMMENT '0: Fichero configurable, 1: FicheroRx',");
            sql.Append("`FicheroTicket` tinyint(1) default '0' COMMENT '0: Todos los tickets a un fichero, 1: Cada ticket a un fichero.',");
            sql.Append("`TipoLineas` tinyint(1) default '0' COMMENT '0:Ambos, 1:Ticket, 2:Etiqueta',");
            sql.Append("PRIMARY KEY  (`IdExportacion`,`IdEmpresa`)");
            sql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");
            sql.Append("DROP TABLE IF EXISTS dat_exportacion_campos;");
            // Each row places one field of an export: PosicionInicial and Longitud say where it
            // goes, IdTipo matches an IdTipo of dat_exportacion_tipo_campo, and IdLugar says which
            // part of the output it belongs to. Because the key includes PosicionInicial and
            // IdLugar, two fields of one export can't start at the same position in the same
            // place, but one position can be used once in the header and once in the lines.
            sql.Append("CREATE TABLE `dat_exportacion_campos` (");
            sql.Append("`IdExportacion` int(11) default NULL,");
            sql.Append("`IdEmpresa` int(11) NOT NULL default '1',");
            sql.Append("`PosicionInicial` int(11) default NULL,");
            sql.Append("`Longitud` int(11) default NULL,");
            sql.Append("`IdCampo` varchar(50) default NULL,");
            sql.Append("`IdTipo` int(11) default NULL,");
            sql.Append("`Valor` varchar(50) default NULL COMMENT 'Valor no reemplazable',");
            sql.Append("`IdLugar` int(11) default '0' COMMENT '0:Cabecera, 1: Líneas, 2: Nombre fichero, 3: Extensión del fichero',");
            sql.Append("PRIMARY KEY  (`IdExportacion`,`IdEmpresa`,`PosicionInicial`,`IdLugar`)");
            sql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");
            sql.Append("DROP TABLE IF EXISTS dat_exportacion_parametros;");
            // Seeded right after creation with IdParametro 1 to 5 and no Hora. Each parameter
            // therefore already has a row, and setting a time needs an UPDATE rather than an
            // INSERT.
            sql.Append("CREATE TABLE `dat_exportacion_parametros` (");
            sql.Append("`IdParametro` int(11) NOT NULL,");
            sql.Append("`Hora` datetime default NULL,");
            sql.Append("PRIMARY KEY  (`IdParametro`),");
            sql.Append("UNIQUE KEY `IdParametro` (`IdParametro`)");
            sql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");
            sql.Append("INSERT INTO `dat_exportacion_parametros` (`IdParametro`, `Hora`) VALUES ");
            sql.Append("(1,NULL),");
            sql.Append("(2,NULL),");
            sql.Append("(3,NULL),");
            sql.Append("(4,NULL),");
            sql.Append("(5,NULL);");
            sql.Append("DROP TABLE IF EXISTS dat_exportacion_tipo_campo;");
            // Rows with a negative IdTipo are the basic defaults for text, integer, decimal and
            // no-replace fields, and all of them have Basico 1; positive ids are date formats.
            // Formato is '#' for the STRING, INTEGER and NOREPLACE rows, a digit for the DECIMAL
            // rows and a letter pattern for the DATE rows.
            sql.Append("CREATE TABLE `dat_exportacion_tipo_campo` (");
            sql.Append("`IdTipo` int(11) NOT NULL,");
            sql.Append("`GrupoTipo` varchar(50) NOT NULL,");
            sql.Append("`GrupoNombre` varchar(50) NOT NULL default 'DATE',");
            sql.Append("`IdEmpresa` int(11) NOT NULL default '1',");
            sql.Append("`Formato` varchar(20) default '#',");
            sql.Append("`Nombre` varchar(50) default NULL,");
            sql.Append("`Basico` tinyint(1) NOT NULL default '0',");
            sql.Append("PRIMARY KEY  (`IdTipo`,`IdEmpresa`)");
            sql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");
            sql.Append("INSERT INTO `dat_exportacion_tipo_campo` (`IdTipo`, `GrupoTipo`, `GrupoNombre`, `IdEmpresa`, `Formato`, `Nombre`, `Basico`) VALUES ");
            sql.Append("(-6,'decimal_percentage','DECIMAL',1,'2','Default',1),");
            sql.Append("(-5,'no_replace','NOREPLACE',1,'#','Default',1),");
            sql.Append("(-4,'decimal_weight','DECIMAL',1,'3','Default',1),");
            sql.Append("(-3,'decimal_price','DECIMAL',1,'2','Default',1),");
            sql.Append("(-2,'numeric_format','INTEGER',1,'#','Default',1),");
            sql.Append("(-1,'text_format','STRING',1,'#','Default',1),");
            // The date patterns use letters defined in sys_letras_sustitucion_fecha below. DDMMYY
            // uses D, M and Y (Día, Mes, Año), and JJJ uses J (Día juliano).
            sql.Append("(1,'date_format','DATE',1,'DDMMYY','Short date',1),");
            sql.Append("(2,'date_format','DATE',1,'JJJ','Julian date',1);");

            // Letras de sustitución de fecha
            sql.Append("DROP TABLE IF EXISTS sys_letras_sustitucion_fecha;");
            // Holds one row per letter and company, mapping each letter to a Representacion and a
            // ClaveTraduccion. Every seeded row gives its TimeStamp explicitly instead of letting
            // the column default fill it in.
            sql.Append("CREATE TABLE `sys_letras_sustitucion_fecha` (");
            sql.Append("`IdLetra` char(1) NOT NULL default '',");
            sql.Append("`Representacion` varchar(50) default NULL,");
            sql.Append("`ClaveTraduccion` varchar(20) default NULL,");
            sql.Append("`IdEmpresa` int(11) NOT NULL default '1',");
            sql.Append("`Modificado` tinyint(1) default NULL,");
            sql.Append("`Operacion` char(1) default NULL,");
            sql.Append("`Usuario` varchar(20) default NULL,");
            sql.Append("`TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,");
            sql.Append("PRIMARY KEY  (`IdEmpresa`,`IdLetra`)");
            sql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8 COMMENT='Tabla donde se guarda el significado de cada letra';");
            sql.Append("INSERT INTO `sys_letras_sustitucion_fecha` (`IdLetra`, `Representacion`, `ClaveTraduccion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`, `TimeStamp`) VALUES ");
            sql.Append("('','Espacio','Espacio',1,0,'A','admindfs','2011-08-25 12:14:35'),");
            sql.Append("('-','Guión','Guion',1,0,'A','admindfs','2011-08-25 12:11:42'),");
            sql.Append("('D','Día','Dia',1,0,'A','admindfs','2011-08-25 09:23:00'),");
            sql.Append("('H','Horas','Horas',1,0,'A','admindfs','2011-08-25 09:23:08'),");
            sql.Append("('J','Día juliano','DiaJuliano',1,0,'A','admindfs','2011-08-25 09:23:44'),");
            sql.Append("('M','Mes','Mes',1,0,'A','admindfs','2011-08-25 09:23:13'),");
            sql.Append("('N','Minutos','Minutos',1,0,'A','admindfs','2011-08-25 09:23:20'),");
            sql.Append("('Y','Año','Anio',1,0,'A','admindfs','2011-08-25 09:23:27'),");
            sql.Append("('_','Subrayado','Subrayado',1,0,'A','admindfs','2011-08-25 12:13:50');");
            // Because the column is added NOT NULL with a default of 0, MySQL fills every existing
            // ticket header with 0, so all stored tickets start out as not exported.
            sql.Append("ALTER TABLE dat_ticket_cabecera ADD `Exportado` tinyint(1) NOT NULL default '0' COMMENT 'Ventas no exportadas. Se pone a 1 al exportarlas el RGI';");

            // Usuarios y menús de los programas DORROREL y RGI
            sql.Append("INSERT INTO sys_seg_usuario (IdUsuario, IdEmpresa, NombreUsuario, PassWord, Modificado, Operacion, Usuario) values ");
            sql.Append("(58, 1, 'DLD', 'DLD', 0, 'A', 'admindfs'),");
            sql.Append("(59, 1, 'DORROREL', 'DORROREL', 0, 'A', 'admindfs');");
            sql.Append("INSERT INTO sys_seg_menu (IdPerfilSeguridad, IdMenu, IdNombre, IdPadre, IdClaveTraduccion, Icono, Orden, Visible, Accion, IdEmpresa, Modificado, Operacion, Usuario) values ");
            sql.Append("('AdminDFS', 'Mantenimiento', 'DORROREL', 'Programas', 'mnuDORROREL', NULL, 2, 1, 'FrmDORROREL', 1, 0, 'A', 'admindfs' ),");
            sql.Append("('AdminDFS', 'Mantenimiento', 'RGI', 'Programas', 'mnuRGI', NULL, 2, 1, 'FrmRGI', 1, 0, 'A', 'admindfs' );");

            // Configuración general y borrado de ventas
            sql.Append("DROP TABLE IF EXISTS dat_configuracion_general;");
            // Created with no rows, unlike dat_borrado_ventas below.
            sql.Append("CREATE TABLE `dat_configuracion_general` (");
            sql.Append("`Indice` int(11) NOT NULL,");
            sql.Append("`DiasBorradoVentas` int(11) default NULL,");
            sql.Append("`FechaBorradoVentas` datetime default NULL,");
            sql.Append("PRIMARY KEY  (`Indice`)");
            sql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");
            sql.Append("DROP TABLE IF EXISTS dat_borrado_ventas;");
            sql.Append("CREATE TABLE `dat_borrado_ventas` (");
            sql.Append("`Indice` int(11) NOT NULL,");
            sql.Append("`DiasBorradoVentasAuto` int(11) default NULL,");
            sql.Append("`FechaUltimoBorradoAuto` datetime default NULL,");
            sql.Append("`FechaBorradoInicio` datetime default NULL,");
            sql.Append("`FechaBorradoFin` datetime default NULL,");
            sql.Append("`DiasBorradoVentasManual` int(11) default NULL,");
            sql.Append("`CheckBorradoManual` int(11) default NULL,");
            sql.Append("`HoraBorradoAuto` time default NULL,");
            sql.Append("`CheckBorradoAuto` tinyint(1) default NULL,");
            sql.Append("PRIMARY KEY  (`Indice`)");
            sql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");
            // Seeds the single row, Indice 1, with every setting NULL, so both automatic and
            // manual deletion start with all options unset.
            sql.Append("INSERT INTO `dat_borrado_ventas` (`Indice`, `DiasBorradoVentasAuto`, `FechaUltimoBorradoAuto`, `FechaBorradoInicio`, `FechaBorradoFin`, `DiasBorradoVentasManual`, `CheckBorradoManual`, `HoraBorradoAuto`, `CheckBorradoAuto`) VALUES ");
            sql.Append("(1,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL);");
            sql.Append("INSERT INTO sys_seg_menu (IdPerfilSeguridad, IdMenu, IdNombre, IdPadre, IdClaveTraduccion, Icono, Orden, Visible, Accion, IdEmpresa, Modificado, Operacion, Usuario) values ");
            // An Orden of 5 places Borrado Ventas under Configuracion after Teclados tradicionales
            // at 3 and Idioma at 4, both inserted earlier in this method.
            sql.Append("('AdminDFS', 'Mantenimiento', 'Borrado Ventas', 'Configuracion', 'mnuBorradoVentas', NULL, 5, 1, 'FrmBorradoVentas', 1, 0, 'A', 'admindfs' );");

            // Balanza activa
            sql.Append("ALTER TABLE dat_balanza ADD`ActivedScale` int(11) default '1' COMMENT 'Se utiliza para debuggear Comunicaciones simulando DFS' AFTER IdPublicidad;");

            // The ActivedScale statement above needs IdPublicidad to exist in dat_balanza, and its
            // default of 1 gives every existing scale the value 1.
            return sql.ToString();
        }
    }
}

/*
 * Builds, for each step between consecutive schema versions of the scale database, one string that
 * holds a batch of semicolon-terminated MySQL statements; nothing here opens a connection or runs
 * them. The methods share no state, and each call returns a fresh script. The scripts must still
 * be applied in version order, because later ones alter tables and rows that earlier ones create
 * or rename. For example, dat_logos is rebuilt in the 106 step, widened in the 108 step, and split
 * and renamed in GetChanges_109_to_110. Many statements are DDL, so MySQL commits as it goes, and
 * a script that fails part way leaves its earlier statements applied.
 */
using System.Text;
using System.Windows.Forms;

namespace UpgradeDB
{
    /// <summary>
    /// Every member is static and takes no input. Each returned script depends on the exact prior
    /// schema: columns named in AFTER clauses, columns being dropped, and the old sys_logos columns
    /// read during the copy.
    /// </summary>
    internal partial class ChangesDB
    {
        /// <summary>
        /// Returns the 106→107 script. It swaps two maintenance menu entries, adds a keyboard
        /// column, rebuilds sys_logos and dat_logos from temporary copies, clears every logo
        /// reference, purges rows whose Operacion is 'B' across the data tables, and rebuilds the
        /// import/export menu tree. Because dat_logos_temp is never filled, dat_logos ends up empty
        /// after the rename, and only sys_logos rows are carried over.
        /// </summary>
        public static string GetChanges_106_to_107()
        {
            StringBuilder sb = new StringBuilder();

            // The ExportBD and ImportBD rows inserted just below are deleted again by the IdNombre
            // deletes near the end of this script and re-created under the Basedatos parent. Their
            // final parent is therefore the one set at the end.
            sb.Append("DELETE FROM sys_seg_menu WHERE IdPerfilSeguridad='AdminDFS' AND IdMenu='Mantenimiento' AND IdNombre='DBM';");
            sb.Append("DELETE FROM sys_seg_menu WHERE IdPerfilSeguridad='AdminDFS' AND IdMenu='Mantenimiento' AND IdNombre='Base Datos';");
            sb.Append("INSERT INTO `sys_seg_menu` (`IdPerfilSeguridad`, `IdMenu`, `IdNombre`, `IdPadre`, `IdClaveTraduccion`, `Icono`, `Orden`, `Visible`, `Accion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            sb.Append("('AdminDFS','Mantenimiento','ExportBD','Importar Exportar','ExportBD_Titulo',NULL,1,1,'FrmExportBD',1,1,'A','admindfs'),");
            sb.Append("('AdminDFS','Mantenimiento','ImportBD','Importar Exportar','ImportBD_Titulo',NULL,2,1,'FrmImportBD',1,1,'M','admindfs');");
            // Fails unless PintarVendedores already exists in dat_teclado_tradicional; the new
            // IdTablaTeclas column is NULL on every existing row.
            sb.Append("ALTER TABLE dat_teclado_tradicional ADD IdTablaTeclas int(11) AFTER PintarVendedores;");

            // Cambiar logos
            sb.Append("DROP TABLE IF EXISTS dat_logos_temp;");
            // Holds one column set per display family (500, L and Star), each with its own order,
            // bitmap and size. Both temporary tables share this layout and the key (IdEmpresa,
            // IdLogo).
            sb.Append("CREATE TABLE `dat_logos_temp` (");
            sb.Append("`IdEmpresa` int(11) NOT NULL,");
            sb.Append("`IdLogo` int(11) NOT NULL,");
            sb.Append("`TipoLogo` int(11) default NULL,");
            sb.Append("`NombreLogo` varchar(50) default NULL,");
            sb.Append("`Bmp` longblob,");
            sb.Append("`Orden500` int(11) default NULL,");
            sb.Append("`Bmp500` longblob,");
            sb.Append("`AjusteBmp500` int(11) default NULL,");
            sb.Append("`Ancho500` int(11) default NULL,"); //MIN: 1
            sb.Append("`Alto500` int(11) default NULL,");  //MIN: 1
            sb.Append("`OrdenL` int(11) default NULL,");
            sb.Append("`BmpL` longblob,");
            sb.Append("`AjusteBmpL` int(11) default NULL,");
            sb.Append("`AnchoL` int(11) default NULL,"); //MIN: 1
            sb.Append("`AltoL` int(11) default NULL,");  //MIN: 1
            sb.Append("`OrdenStar` int(11) default NULL,");
            sb.Append("`BmpStar` longblob,");
            sb.Append("`AnchoStar` int(11) default NULL,"); //MIN: 1
            sb.Append("`AltoStar` int(11) default NULL,");  //MIN: 1
            sb.Append("`Modificado` tinyint(1) default NULL,");
            sb.Append("`Operacion` char(1) default NULL,");
            sb.Append("`Usuario` varchar(20) default NULL,");
            // Set when a row is inserted and refreshed on every update of that row.
            sb.Append("`TimeStamp` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,");
            sb.Append("PRIMARY KEY  (`IdEmpresa`,`IdLogo`)");
            sb.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // Built under a temporary name so the old sys_logos stays readable for the copy below;
            // the old table is only dropped after the copy has run.
            sb.Append("DROP TABLE IF EXISTS sys_logos_temp;");
            sb.Append("CREATE TABLE `sys_logos_temp` (");
            sb.Append("`IdEmpresa` int(11) NOT NULL,");
            sb.Append("`IdLogo` int(11) NOT NULL,");
            sb.Append("`TipoLogo` int(11) default NULL,");
            sb.Append("`NombreLogo` varchar(50) default NULL,");
            sb.Append("`Bmp` longblob,");
            sb.Append("`Orden500` int(11) default NULL,");
            sb.Append("`Bmp500` longblob,");
            sb.Append("`AjusteBmp500` int(11) default NULL,");
            sb.Append("`Ancho500` int(11) default NULL,"); //MIN: 1
            sb.Append("`Alto500` int(11) default NULL,");  //MIN: 1
            sb.Append("`OrdenL` int(11) default NULL,");
            sb.Append("`BmpL` longblob,");
            sb.Append("`AjusteBmpL` int(11) default NULL,");
            sb.Append("`AnchoL` int(11) default NULL,"); //MIN: 1
            sb.Append("`AltoL` int(11) default NULL,");  //MIN: 1
            sb.Append("`OrdenStar` int(11) default NULL,");
            sb.Append("`BmpStar` longblob,");
            sb.Append("`AnchoStar` int(11) default NULL,"); //MIN: 1
            sb.Append("`AltoStar` int(11) default NULL,");  //MIN: 1
            sb.Append("`Modificado` tinyint(1) default NULL,");
            sb.Append("`Operacion` char(1) default NULL,");
            sb.Append("`Usuario` varchar(20) default NULL,");
            sb.Append("`TimeStamp` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,");
            sb.Append("PRIMARY KEY  (`IdEmpresa`,`IdLogo`)");
            sb.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            //Borramos posibles te·ricas
            //UPDATEs de los logos que los cambiaremos, los borramos y luego insertamos
            //En vez de truncate(No se si es compatible con SQL Server) usamos un delete
            //un delete a piÚn es mas lento que el truncate pero quizas no tenemos tantos registros
            //en la tabla de teÛricas como para preocuparnos, en este caso no 
            sb.Append("DELETE FROM sys_logos WHERE TipoLogo = 3;");
            // Copies every old row left after the TipoLogo 3 delete. NombreBmp maps to NombreLogo,
            // and the old Orden, Bmp, AnchoBmp and AltoBmp fill both the 500 and L families, with
            // 63 written to both adjust columns; the Star columns stay NULL. For example, an old
            // TipoLogo 1 row with Orden 5 first gets Orden500 5 and OrdenL 5, then the following
            // update clears its L columns. A row with Orden 13 keeps both families.
            sb.Append("insert into sys_logos_temp (IdEmpresa, IdLogo, TipoLogo, NombreLogo, Bmp, Orden500, Bmp500, AjusteBmp500, Ancho500, Alto500, OrdenL, BmpL, AjusteBmpL, AnchoL, AltoL, Modificado, Operacion, Usuario)");
            // Needs the pre-upgrade sys_logos columns NombreBmp, Orden, AnchoBmp and AltoBmp, so
            // on an already upgraded table, where the name column is NombreLogo, this select
            // fails.
            sb.Append("(select IdEmpresa, IdLogo, TipoLogo, NombreBmp, Bmp, Orden, Bmp, 63, AnchoBmp, AltoBmp, Orden, Bmp, 63, AnchoBmp, AltoBmp, Modificado, Operacion, Usuario from sys_logos);");
            
            // S500, como el tamaÒo en M y L varÌa con respecto a las dimensiones originales.
            // De esta manera le reseteamos los tamaÒos y le asignaremos el formateado que 
            // corresponda mas adelante.
            sb.Append("UPDATE sys_logos_temp SET OrdenL = null, BmpL = null, AjusteBmpL = null, AnchoL = null, AltoL = null where OrdenL >= 1 and OrdenL <= 12 and TipoLogo = 1;");
            // These drops must come after the copy above and before the renames below, since the
            // rename targets must be free. Any rows still in the old dat_logos are lost here.
            sb.Append("DROP TABLE IF EXISTS dat_logos;");
            sb.Append("DROP TABLE IF EXISTS sys_logos;");

            // These association tables are removed, and this script creates nothing to replace
            // them.
            sb.Append("DROP TABLE IF EXISTS dat_logos_aux_t_b;");
            sb.Append("DROP TABLE IF EXISTS dat_logos_display_l_t_b;");
            
            // Destruir 3 tablas aÒadidas que no utilizaremos
            sb.Append("DROP TABLE IF EXISTS dat_logos_t_b;");
            
            // Renombras las tablas temporales al nombre de las tablas que utilizar·n
            sb.Append("ALTER TABLE dat_logos_temp RENAME dat_logos;");
            // After this rename sys_logos holds the copied rows and dat_logos is empty. The
            // updates below therefore reset every logo reference on all rows, which would
            // otherwise point at logos that no longer exist.
            sb.Append("ALTER TABLE sys_logos_temp RENAME sys_logos;");

            //A sys_articulo no le verificamos la existencia porque siempre estar· presente,
            //Es de empresa 1 pero no asignamos nada que no tengamos, la PK es la correcta,
            //los campos son la representaciÛn actual, no los de antes
            sb.Append("UPDATE dat_articulo SET IdLogo = null, IdLogoColor = null;");

            //Ponemos todos los logos en dat_seccion a null sin comprobar la existencia porque
            //siempre existirÂn estos registros
            sb.Append("UPDATE dat_seccion SET IdLogo = null;");
            // Like the two resets above, these run with no WHERE clause and touch every row of the
            // table.
            sb.Append("UPDATE dat_receta SET IdLogo = null;");
            sb.Append("UPDATE dat_publicidad_grafica SET IdLogo = null;");

            // Physically removes rows whose Operacion is exactly 'B' in each table listed. Rows
            // with any other value, including NULL, stay.
            sb.Append("DELETE FROM dat_articulo WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_articulo_segmentos WHERE Operacion='B';");

            sb.Append("DELETE FROM dat_articulos_teclas_directas WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_clase WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_cliente WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_cod_barras WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_configuracion WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_datadicional WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_divisas WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_elem_asociado WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_cabecera_etiqueta WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_cabecera_ticket WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_grupo_cabeceras WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_grupo_macros WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_grupo_publicidad_grafica WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_grupo_vendedores WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_iva WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_logos WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_macro WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_param_clase WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_publicidad_alfanumerica WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_publicidad_grafica WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_puntos_fidelidad WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_receta WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_receta WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_seccion WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_tabla_teclas_vendedor WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_taras WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_teclado_tradicional WHERE Operacion='B';");
            sb.Append("DELETE FROM dat_vendedor WHERE Operacion='B';");

            // Cambios en sistema de integraciones
            sb.Append("DELETE FROM sys_seg_menu WHERE IdNombre = 'ExportBD';");
            sb.Append("DELETE FROM sys_seg_menu WHERE IdNombre = 'ImportBD';");
            sb.Append("DELETE FROM sys_seg_menu WHERE IdNombre = 'Integraciones';");
            sb.Append("DELETE FROM sys_seg_menu WHERE IdNombre = 'DORROREL';");
            sb.Append("DELETE FROM sys_seg_menu WHERE IdNombre = 'RGI';");
            sb.Append("DELETE FROM sys_seg_menu WHERE IdNombre = 'Balanza Fichero';");
            sb.Append("DELETE FROM sys_seg_menu WHERE IdNombre = 'LBS';");
            sb.Append("DELETE FROM sys_seg_menu WHERE IdNombre = 'Fichero Base Datos';");

            // Basedatos and Balanza have no Accion and sit under Importar Exportar at Orden 10 and
            // 30. ExportBD, ImportBD and Fichero Base Datos name Basedatos as IdPadre, and DORROREL,
            // RGI and LBS name Balanza, ordered 10, 20 and 30.
            sb.Append("INSERT INTO `sys_seg_menu` (`IdPerfilSeguridad`, `IdMenu`, `IdNombre`, `IdPadre`, `IdClaveTraduccion`, `Icono`, `Orden`, `Visible`, `Accion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES " + 
                        "('AdminDFS','Mantenimiento','Basedatos','Importar Exportar','mnuBaseDatosImportar','',10,1,NULL,1,0,'A','admindfs'),"+
                        "('AdminDFS','Mantenimiento','ExportBD','Basedatos','ExportBD_Titulo',NULL,1,1,'FrmExportBD',1,1,'A','admindfs'),"+
                        "('AdminDFS','Mantenimiento','ImportBD','Basedatos','ImportBD_Titulo',NULL,2,1,'FrmImportBD',1,1,'M','admindfs'),"+
                        "('AdminDFS','Mantenimiento','Fichero Base Datos','Basedatos','mnuFicheroBaseDatos',NULL,40,1,'FrmImportarFicheroBD',1,0,'A','admindfs'),"+
                        "('AdminDFS','Mantenimiento','Balanza','Importar Exportar','mnuBalanzaImportar',NULL,30,1,NULL,1,0,'A','admindfs'),"+
                        "('AdminDFS','Mantenimiento','DORROREL','Balanza','mnuDORROREL',NULL,10,1,'FrmDORROREL',1,0,'A','admindfs'),"+
                        "('AdminDFS','Mantenimiento','RGI','Balanza','mnuRGI',NULL,20,1,'FrmRGI',1,0,'A','admindfs'),"+
                        "('AdminDFS','Mantenimiento','LBS','Balanza','mnuLBS',NULL,30,1,'FrmLBS',1,0,'A','admindfs');");

            // The statements are joined with nothing but their own semicolons, so every appended
            // statement must keep its trailing semicolon or it merges with the next one.
            return sb.ToString();
        }


        /// <summary>
        /// Returns the 107→108 script: a single menu row for the colour advert screen, under
        /// EdicionGeneral at Orden 20. The next step hides both this row and its parent again.
        /// </summary>
        public static string GetChanges_107_to_108()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("INSERT INTO `sys_seg_menu` (`IdPerfilSeguridad`, `IdMenu`, `IdNombre`, `IdPadre`, `IdClaveTraduccion`, `Icono`, `Orden`, `Visible`, `Accion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES " +
                        "('AdminDFS','Mantenimiento','PantallaPublicidadColor','EdicionGeneral','mnuPantallaPublicidadColor',NULL,20,1,'FrmPantallaPublicidadColor',1,1,'A','admindfs');");

            return sb.ToString();
        }


        /// <summary>
        /// Returns the 108→109 script. It hides the colour advert entry, widens NombreLogo in
        /// dat_logos, sets logo and text limits only for sys_balanzas rows with IdModeloBalanza 20,
        /// and drops IdSeccion from dat_balanza, discarding its values; that drop fails if the
        /// column is already gone. It then makes PubliGrafica a parent with no Accion over SerieL
        /// (Orden 10) and Gama500 (Orden 20), and creates dat_publicidad_grafica_simple.
        /// </summary>
        public static string GetChanges_108_to_109()
        {
            StringBuilder sb = new StringBuilder();

            // Matches by IdNombre alone, so that row is hidden for every profile; the row itself
            // is kept.
            sb.Append("UPDATE sys_seg_menu SET Visible = 0 WHERE IdNombre = 'PantallaPublicidadColor';");

            // Modificar el tamaÒo del NombreLogo a 100 dÌgitos (se almacenaba como un dir)
            sb.Append("ALTER TABLE dat_logos CHANGE `NombreLogo` `NombreLogo` varchar(100) default NULL;");

            // Balanza FX5 
            // LogosUltimoArticulo: Lo ponemos a 2000 ya que los logos estarÂn reservados perfectamente
            // para ser modificados o comprobados por el operario desde la pantalla de comprobaciÛn
            // TextosTotal: Lo ponemos a 20 (5 escenas ( 4 renglones + 1 espacio vacÌo * 4))
            sb.Append("UPDATE sys_balanzas SET LogosUltimoArticulo = 2000, TextosTotal = 20 where IdModeloBalanza = 20;");

            // SeccionesEnBalanza ya no se utilizarÁ. Ahora todas las secciones del sistema se consideran visibles
            sb.Append("ALTER TABLE dat_balanza DROP IdSeccion;");

            // Aniadir las opciones especificas de la balanza azul del menu de mantenimientos
            // Editar pÛs. PublicaciÛn azul y color
            sb.Append("INSERT INTO `sys_seg_menu` (`IdPerfilSeguridad`, `IdMenu`, `IdNombre`, `IdPadre`, `IdClaveTraduccion`, `Icono`, `Orden`, `Visible`, `Accion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES " +
                        "('AdminDFS','Mantenimiento','PublicidadAzul','PubliGrafica','Gama500',NULL,20,1,'FrmPublicidadAzul',1,0,'A','admindfs'),"+
                        "('AdminDFS','Mantenimiento','PublicidadGraficaSerieL','PubliGrafica','SerieL',NULL,10,1,'FrmPubliGrafica',1,0,'A','admindfs');");

            // Ordenar visualmente. Dejar Menu Logos en tercera posiciÛn
            sb.Append("UPDATE `sys_seg_menu` SET Orden = 131 where IdNombre = 'Menu Logos';");

            // Deshabilitar la visibilidad de la pantalla de Edicion General
            sb.Append("UPDATE `sys_seg_menu` SET Visible = 0 where IdNombre = 'EdicionGeneral';");

            // Deshabilitar el acceso clase de publicidad graficar por no formar parte de los menus dinamicos (se ponen en /ajustes)
            sb.Append("UPDATE `sys_seg_menu` SET Accion = null where IdNombre = 'PubliGrafica';");

            // Crear la tabla de publicidad grafica simple
            sb.Append("DROP TABLE IF EXISTS dat_publicidad_grafica_simple;");
            // Five scenes with three text fields each, giving 15 nullable varchar(50) columns and
            // no logo column. The 109→110 script inserts a default row here, so this table must
            // exist before that script runs.
            sb.Append("  CREATE TABLE `dat_publicidad_grafica_simple` (");
            sb.Append("`IdEmpresa` int(11) NOT NULL,");
            sb.Append("`IdPublicidad` int(11) NOT NULL,");
            sb.Append("`NombrePublicidad` varchar(50) default NULL,");
            sb.Append("`IdTipo` int(11) default NULL,");
            sb.Append("`Escena1Texto1` varchar(50) default NULL,");
            sb.Append("`Escena1Texto2` varchar(50) default NULL,");
            sb.Append("`Escena1Texto3` varchar(50) default NULL,");
            sb.Append("`Escena2Texto1` varchar(50) default NULL,");
            sb.Append("`Escena2Texto2` varchar(50) default NULL,");
            sb.Append("`Escena2Texto3` varchar(50) default NULL,");
            sb.Append("`Escena3Texto1` varchar(50) default NULL,");
            sb.Append("`Escena3Texto2` varchar(50) default NULL,");
            sb.Append("`Escena3Texto3` varchar(50) default NULL,");
            sb.Append("`Escena4Texto1` varchar(50) default NULL,");
            sb.Append("`Escena4Texto2` varchar(50) default NULL,");
            sb.Append("`Escena4Texto3` varchar(50) default NULL,");
            sb.Append("`Escena5Texto1` varchar(50) default NULL,");
            sb.Append("`Escena5Texto2` varchar(50) default NULL,");
            sb.Append("`Escena5Texto3` varchar(50) default NULL,");
            sb.Append("`Modificado` tinyint(1) default NULL,");
            sb.Append("`Operacion` char(1) default NULL,");
            sb.Append("`Usuario` varchar(20) default NULL,");
            sb.Append("`TimeStamp` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,");
            // One advert per (IdEmpresa, IdPublicidad) pair; inserting a pair that already exists
            // fails.
            sb.Append("PRIMARY KEY  (`IdEmpresa`,`IdPublicidad`)");
            sb.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            return sb.ToString();
        }


        /// <summary>
        /// Returns the 109→110 script. It adds per-article end-of-day totals and an export flag on
        /// dat_fin_de_dia, two template path columns for users, a serial-register flag, two date
        /// substitution letters, users 60 and 61, and five label fields for scale model 20. It then
        /// splits dat_logos by TipoLogo, creates the scale and simple-advert association table,
        /// reworks the graphics menu, seeds a default simple advert and adds an export column.
        /// </summary>
        public static string GetChanges_109_to_110()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("DROP TABLE IF EXISTS dat_fin_de_dia_articulo;");
            // One row per article for each end-of-day run of a master scale in a shop of a
            // company. Writing a second row for the same article in the same run fails on the
            // five-column key. IdArticulo is declared default NULL, but it is part of the primary
            // key, which MySQL makes NOT NULL.
            sb.Append("CREATE TABLE  `dat_fin_de_dia_articulo` (");
            sb.Append("`IdEmpresa` int(11) NOT NULL default '1',");
            sb.Append("`IdTienda` int(11) NOT NULL default '1',");
            sb.Append("`IdBalanzaMaestra` int(11) NOT NULL default '0',");
            sb.Append("`IdFinDeDia` bigint(20) NOT NULL default '0',");
            sb.Append("`NumFinDeDia` bigint(20) default NULL,");
            sb.Append("`IdArticulo` int(11) default NULL,");
            // Weight, price and amount are doubles kept to three decimals, so 1.2346 is stored as
            // 1.235.
            sb.Append("`Peso` double(15,3) default NULL,");
            sb.Append("`Precio` double(15,3) default NULL,");
            sb.Append("`Importe` double(15,3) default NULL,");
            sb.Append("`NumeroOperaciones` int(11) default NULL,");
            sb.Append("`Modificado` tinyint(1) default NULL,");
            sb.Append("`Operacion` char(1) default NULL,"); 
            sb.Append("`Usuario` varchar(20) default NULL,");
            // This timestamp has no ON UPDATE clause, unlike the logo tables, so it keeps the time
            // the row was inserted.
            sb.Append("`TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP,");
            sb.Append("PRIMARY KEY  (`IdEmpresa`,`IdTienda`,`IdBalanzaMaestra`,`IdFinDeDia`,`IdArticulo`)");
            // The next statement's NOT NULL default gives every existing dat_fin_de_dia row
            // Exportado 0, so all earlier totals start as not exported.
            sb.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // ACUMULADO ARTICULOS ------------------------------------------
            sb.Append("ALTER TABLE dat_fin_de_dia ADD `Exportado` tinyint(1) NOT NULL default '0' COMMENT 'Acumulados no exportados. Se pone a 1 al exportarlos el RGI';");

            // APLICANDO PLANTILLAS EXCEL ------------------------------------
            sb.Append("ALTER TABLE sys_seg_usuario ADD `FicheroDisenoImportacion` varchar(1000) default NULL AFTER `FormatoTalonCaja`;");
            // Must follow the previous statement, because it is placed AFTER
            // FicheroDisenoImportacion, which that statement creates. Both paths hold up to 1000
            // characters and start NULL for existing users.
            sb.Append("ALTER TABLE sys_seg_usuario ADD `FicheroDisenoExportacion` varchar(1000) default NULL AFTER `FicheroDisenoImportacion`;");
            
            // ACTIVAR SERIEL ------------------------------------------------
            sb.Append("ALTER TABLE dat_seriel_registros_tmp ADD TicketCompleto tinyint(1) default 0 AFTER Registro;");

            // SUSTITUCIONES DE FECHA ---------------------------------------
            sb.Append("INSERT INTO `sys_letras_sustitucion_fecha` (`IdLetra`, `Representacion`, `ClaveTraduccion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`, `TimeStamp`) VALUES " + 
                      "(':','Dos puntos','DosPuntos',1,0,'A','admindfs','2012-07-25 12:13:50')," + 
                      "('/','Barra','Barra',1,0,'A','admindfs','2012-07-25 12:13:50');");

            // USUARIOS PRISAVIA/CDA
            sb.Append("INSERT INTO sys_seg_usuario (IdUsuario, IdEmpresa, NombreUsuario, PassWord, Modificado, Operacion, Usuario) values " + 
                "(60, 1, 'PRISAVIA', 'PRISAVIA', 0, 'A', 'admindfs')," +
                "(61, 1, 'CDA', 'CDA', 0, 'A', 'admindfs');");

            // Aniadir campos propios de TB5
            sb.Append("INSERT INTO `sys_campos_etiqueta` (`IdEmpresa`, `IdModeloBalanza`, `IdCampo`, `NombreCampo`, `ValorEnBD`, `Agrupacion`, `OrdenAgrupacion`, `OrdenCampos`, `Modificado`, `Operacion`, `Usuario`) VALUES " +
                      "(1,20,48,'txt_DataEmbalagem',NULL,'TextosLiterales',6,39,0,'A','adminDFS')," +
                      "(1,20,49,'txt_EmbaladoEm',NULL,'TextosLiterales',6,40,0,'A','adminDFS')," +
                      "(1,20,50,'txt_ConsumirAte',NULL,'TextosLiterales',6,41,0,'A','adminDFS')," +
                      "(1,20,153,'txt_TotalSinRedondear',NULL,'TextosLiterales',6,42,0,'A','adminDFS')," +
                      "(1,20,154,'txt_Redondeo',NULL,'TextosLiterales',6,43,0,'A','adminDFS');");

            // Rows with TipoLogo 2 are copied to dat_logos_impresion and rows with TipoLogo 3 to
            // dat_logos_publicidad. They are then deleted from dat_logos, which is renamed
            // dat_logos_articulo and keeps every other type. The copies must run before the
            // DELETE, or those rows are lost.
            sb.Append("DROP TABLE IF EXISTS dat_logos_impresion;");
            // CREATE TABLE ... SELECT copies columns and rows but not the primary key or every
            // column attribute. The ALTERs below add the key back and restore the timestamp's
            // default and ON UPDATE behaviour.
            sb.Append("CREATE TABLE dat_logos_impresion SELECT * FROM dat_logos where TipoLogo = 2;");
            sb.Append("DROP TABLE IF EXISTS dat_logos_publicidad;");
            sb.Append("CREATE TABLE dat_logos_publicidad SELECT * FROM dat_logos where TipoLogo = 3;");
            // Adding the key fails if the copied rows contain a duplicate (IdEmpresa, IdLogo)
            // pair. They come from dat_logos, which has that same key.
            sb.Append("ALTER TABLE dat_logos_impresion ADD PRIMARY KEY (IdEmpresa, IdLogo);");
            sb.Append("ALTER TABLE dat_logos_publicidad ADD PRIMARY KEY (IdEmpresa, IdLogo);");
            sb.Append("ALTER TABLE dat_logos_impresion CHANGE `TimeStamp` `TimeStamp` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP;");
            sb.Append("ALTER TABLE dat_logos_publicidad CHANGE `TimeStamp` `TimeStamp` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP;");
            sb.Append("DELETE FROM dat_logos WHERE TipoLogo = 2 or TipoLogo = 3;");
            // After this rename no table called dat_logos remains, so statements run later must
            // use dat_logos_articulo.
            sb.Append("ALTER TABLE dat_logos RENAME dat_logos_articulo;");

            // Crear la tabla de asociaciones grupo balanza - publicidad grafica simple
            sb.Append("DROP TABLE IF EXISTS dat_publicidad_grafica_simple_t_b;");
            // Links a simple advert to a scale in a shop. Because IdPublicidad is part of the key,
            // one scale can hold several adverts, and the BusquedaPublicidad index covers lookups
            // by advert without shop or scale.
            sb.Append("CREATE TABLE `dat_publicidad_grafica_simple_t_b` ( `IdPublicidad` int(11) NOT NULL, `IdEmpresa` int(11) NOT NULL, `IdTienda` int(11) NOT NULL, `IdBalanza` int(11) NOT NULL, `Modificado` tinyint(1) default NULL, `Operacion` char(1) default NULL, `Usuario` varchar(20) default NULL, `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP, PRIMARY KEY  (`IdEmpresa`,`IdTienda`,`IdBalanza`,`IdPublicidad`), KEY `BusquedaPublicidad` (`IdEmpresa`,`IdPublicidad`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8 ROW_FORMAT=DYNAMIC;");

            // Actualizar menu (quitar acceso a gama 500 de grupos de grafica)
            sb.Append("UPDATE sys_seg_menu SET Accion=NULL, IdClaveTraduccion='mnuBalanzaGrafica' WHERE IdPerfilSeguridad='AdminDFS' AND IdMenu='Mantenimiento' AND IdNombre='Grupos grafica';");
            // Grupos grafica, which the update just above leaves with no Accion, becomes the
            // parent of GraficaSerieL (Orden 1) and Grafica500Simple (Orden 2). CDA goes under
            // Publicidad at Orden 30.
            sb.Append("INSERT INTO sys_seg_menu (IdPerfilSeguridad, IdMenu, IdNombre, IdPadre, IdClaveTraduccion, Orden, Visible, Accion, IdEmpresa, Modificado, Operacion, Usuario) VALUES ('AdminDFS', 'Mantenimiento', 'GraficaSerieL', 'Grupos grafica', 'SerieL', 1, 1 , 'FrmGruposPublicidadGrafica', 1, 0, 'A', 'admindfs'), " +
                      "('AdminDFS', 'Mantenimiento', 'Grafica500Simple', 'Grupos grafica', 'Gama500', 2, 1 , 'FrmAsocPublicidadGraficaSimple', 1, 0, 'A', 'admindfs'), " +
                      "('AdminDFS', 'Mantenimiento', 'CDA', 'Publicidad', 'mnuCDA', 30, 1, 'FrmCDA', 1, 0, 'A', 'admindfs');");

            // Insertar publicidad grafica simple por defecto
            sb.Append("INSERT INTO dat_publicidad_grafica_simple (IdEmpresa, IdPublicidad, NombrePublicidad, IdTipo, Modificado, Operacion, Usuario) VALUES (1, 0, 'Default g.', 1, 0, 'A', 'admindfs');");

            // Adds the column with default 0 and places it after TipoLineas, which must already
            // exist in dat_exportacion. The default simple advert inserted just before has
            // IdPublicidad 0 and NULL scene texts, and that insert fails if the key is already
            // taken.
            sb.Append("ALTER TABLE dat_exportacion ADD `ConcaternarLineaATotal` int(11) default '0' AFTER `TipoLineas`;");

            return sb.ToString();
        }
    }
}

/*
 * Builds, for each version step from 117 to 123, one string of semicolon-terminated MySQL
 * statements that the caller runs against the database. Each static method starts an empty
 * StringBuilder, appends statements in the order they must execute, and returns the text. Later
 * steps place new columns after columns that earlier steps create (CicloCompletoFichero,
 * CHKW_MargenSuperior), so the steps must run in ascending order. Only the 117 to 118 step touches
 * the file system, deleting two layout files at the moment it is called.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace UpgradeDB
{
    partial class ChangesDB
    {
        /// <summary>
        /// Adds the display type column, a menu entry and a D900_15 logo set to five logo tables,
        /// fills empty logo slots from older columns, and rebuilds the temporary-offer table for
        /// scales.
        /// </summary>
        public static string GetChanges_117_to_118()
        {
            // All statements go into one string, so their order here is their execution order.
            StringBuilder query = new StringBuilder();
            // Worked example: StartupPath "C:\App\Bin" gives strBaseDir "Bin", LastIndexOf("\Bin")
            // is 6, Remove(6, 4) leaves "C:\App", so strPathDFS becomes "C:\App\DFS" and
            // strPathCDA "C:\App\CDA".
            string strAppDir = Application.StartupPath;
            string strBaseDir = new DirectoryInfo(strAppDir).Name;
            string strPathSinBin = strAppDir.Remove(strAppDir.LastIndexOf(Path.DirectorySeparatorChar + strBaseDir), strBaseDir.Length + 1);
            string strPathDFS = strPathSinBin + @"\DFS";
            string strPathCDA = strPathSinBin + @"\CDA";


            // Each ComprobarCampo call names the same table and column as the ALTER appended right
            // after it, so keep each pair in step when adding or renaming a column.
            ComprobarCampo("sys_seg_usuario", "TipoDisplay");
            // The default of 5 matches the TipoDisplay value written explicitly in the user rows
            // of the 118 to 119 and 120 to 121 steps.
            query.Append("ALTER TABLE sys_seg_usuario ADD `TipoDisplay` int(11) default '5' AFTER `FicheroDisenoExportacion`;");

            query.Append("INSERT INTO `sys_seg_menu` (`IdPerfilSeguridad`, `IdMenu`, `IdNombre`, `IdPadre`, `IdClaveTraduccion`, `Icono`, `Orden`, `Visible`, `Accion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            // Adds the FrmCDA entry to the AdminDFS profile under the Publicidad parent, at
            // position 60.
            query.Append("('AdminDFS','Mantenimiento','CDA_D900','Publicidad','mnuD900',NULL,60,1,'FrmCDA',1,0,'A','admindfs');");

            //Logos
            //articulos
            ComprobarCampo("dat_logos_articulo", "OrdenD900_15");
            // Each new column is placed AFTER the one added just before it (Orden, then Bmp,
            // Ancho, Alto), so within a table these four appends must keep this order. The first
            // one requires AltoD900_12 to exist already.
            query.Append("ALTER TABLE dat_logos_articulo ADD `OrdenD900_15` int(11) default NULL AFTER AltoD900_12;");
            ComprobarCampo("dat_logos_articulo", "BmpD900_15");
            query.Append("ALTER TABLE dat_logos_articulo ADD `BmpD900_15` longblob AFTER OrdenD900_15;");
            ComprobarCampo("dat_logos_articulo", "AnchoD900_15");
            query.Append("ALTER TABLE dat_logos_articulo ADD `AnchoD900_15` int(11) default NULL AFTER BmpD900_15;");
            ComprobarCampo("dat_logos_articulo", "AltoD900_15");
            query.Append("ALTER TABLE dat_logos_articulo ADD `AltoD900_15` int(11) default NULL AFTER AnchoD900_15;");
            //impresion
            ComprobarCampo("dat_logos_impresion", "OrdenD900_15");
            query.Append("ALTER TABLE dat_logos_impresion ADD `OrdenD900_15` int(11) default NULL AFTER AltoD900_12;");
            ComprobarCampo("dat_logos_impresion", "BmpD900_15");
            query.Append("ALTER TABLE dat_logos_impresion ADD `BmpD900_15` longblob AFTER OrdenD900_15;");
            ComprobarCampo("dat_logos_impresion", "AnchoD900_15");
            query.Append("ALTER TABLE dat_logos_impresion ADD `AnchoD900_15` int(11) default NULL AFTER BmpD900_15;");
            ComprobarCampo("dat_logos_impresion", "AltoD900_15");
            query.Append("ALTER TABLE dat_logos_impresion ADD `AltoD900_15` int(11) default NULL AFTER AnchoD900_15;");
            //inicio
            ComprobarCampo("dat_logos_inicio", "OrdenD900_15");
            query.Append("ALTER TABLE dat_logos_inicio ADD `OrdenD900_15` int(11) default NULL AFTER AltoD900_12;");
            ComprobarCampo("dat_logos_inicio", "BmpD900_15");
            query.Append("ALTER TABLE dat_logos_inicio ADD `BmpD900_15` longblob AFTER OrdenD900_15;");
            ComprobarCampo("dat_logos_inicio", "AnchoD900_15");
            query.Append("ALTER TABLE dat_logos_inicio ADD `AnchoD900_15` int(11) default NULL AFTER BmpD900_15;");
            ComprobarCampo("dat_logos_inicio", "AltoD900_15");
            query.Append("ALTER TABLE dat_logos_inicio ADD `AltoD900_15` int(11) default NULL AFTER AnchoD900_15;");
            //publicidad
            ComprobarCampo("dat_logos_publicidad", "OrdenD900_15");
            query.Append("ALTER TABLE dat_logos_publicidad ADD `OrdenD900_15` int(11) default NULL AFTER AltoD900_12;");
            ComprobarCampo("dat_logos_publicidad", "BmpD900_15");
            query.Append("ALTER TABLE dat_logos_publicidad ADD `BmpD900_15` longblob AFTER OrdenD900_15;");
            ComprobarCampo("dat_logos_publicidad", "AnchoD900_15");
            query.Append("ALTER TABLE dat_logos_publicidad ADD `AnchoD900_15` int(11) default NULL AFTER BmpD900_15;");
            ComprobarCampo("dat_logos_publicidad", "AltoD900_15");
            query.Append("ALTER TABLE dat_logos_publicidad ADD `AltoD900_15` int(11) default NULL AFTER AnchoD900_15;");
            //sys
            ComprobarCampo("sys_logos", "OrdenD900_15");
            query.Append("ALTER TABLE sys_logos ADD `OrdenD900_15` int(11) default NULL AFTER AltoD900_12;");
            ComprobarCampo("sys_logos", "BmpD900_15");
            query.Append("ALTER TABLE sys_logos ADD `BmpD900_15` longblob AFTER OrdenD900_15;");
            ComprobarCampo("sys_logos", "AnchoD900_15");
            query.Append("ALTER TABLE sys_logos ADD `AnchoD900_15` int(11) default NULL AFTER BmpD900_15;");
            ComprobarCampo("sys_logos", "AltoD900_15");
            query.Append("ALTER TABLE sys_logos ADD `AltoD900_15` int(11) default NULL AFTER AnchoD900_15;");

            // The WHERE on a null bitmap fills only empty D900 slots, so a rerun leaves logos that
            // were already set alone. Articulo and publicidad copy from the Star columns.
            query.Append("UPDATE dat_logos_articulo set OrdenD900_12 = OrdenStar, BmpD900_12 = BmpStar, AnchoD900_12 = AnchoStar, AltoD900_12 = AltoStar WHERE BmpD900_12 is null;");
            query.Append("UPDATE dat_logos_articulo set OrdenD900_15 = OrdenStar, BmpD900_15 = BmpStar, AnchoD900_15 = AnchoStar, AltoD900_15 = AltoStar WHERE BmpD900_15 is null;");
            // Impresion copies from the 500 columns instead of the Star columns. dat_logos_inicio
            // gets its new columns but no copy.
            query.Append("UPDATE dat_logos_impresion set OrdenD900_12 = Orden500, BmpD900_12 = Bmp500, AnchoD900_12 = Ancho500, AltoD900_12 = Alto500 WHERE BmpD900_12 is null;");
            query.Append("UPDATE dat_logos_impresion set OrdenD900_15 = Orden500, BmpD900_15 = Bmp500, AnchoD900_15 = Ancho500, AltoD900_15 = Alto500 WHERE BmpD900_15 is null;");
            query.Append("UPDATE dat_logos_publicidad set OrdenD900_12 = OrdenStar, BmpD900_12 = BmpStar, AnchoD900_12 = AnchoStar, AltoD900_12 = AltoStar WHERE BmpD900_12 is null;");
            query.Append("UPDATE dat_logos_publicidad set OrdenD900_15 = OrdenStar, BmpD900_15 = BmpStar, AnchoD900_15 = AnchoStar, AltoD900_15 = AltoStar WHERE BmpD900_15 is null;");

            //Borro fichero con posiciones
            if (File.Exists(strPathDFS + @"\Config\FrmDetalleLogo.xml"))
            {
                // These deletions happen as soon as the method is called, before the returned SQL
                // is run, and they do not depend on whether that SQL later succeeds.
                File.Delete(strPathDFS + @"\Config\FrmDetalleLogo.xml");
            }

            if (File.Exists(strPathCDA + @"\FormDesignPanels.xml"))
            {
                File.Delete(strPathCDA + @"\FormDesignPanels.xml");
            }

            //Datos Gestion ofertas temporales
            query.Append("ALTER TABLE dat_ofertas_temporales CHANGE COLUMN `NombreOfertaTemporal` `NombreOfertaTemporal` varchar(50) NOT NULL default '';");

            //Borrado de fichero incremental
            ComprobarCampo("dat_importacion_parametros", "CicloCompletoFichero");
            // Without an AFTER clause, the column goes at the end of the table. The 121 to 122
            // step positions ImportarBalanzasSeleccionadas after it.
            query.Append("ALTER TABLE dat_importacion_parametros ADD `CicloCompletoFichero` int(11) NOT NULL default '0';");

            // Dropping first lets the CREATE below succeed on a rerun, but any rows already in the
            // table are lost.
            query.Append("DROP TABLE IF EXISTS dat_ofertas_temporales_t_b;");

            query.Append("CREATE TABLE `dat_ofertas_temporales_t_b` (");
            query.Append("`IdOfertaTemporal` int(11) NOT NULL,");
            query.Append("`IdEmpresa` int(11) NOT NULL default '1',");
            query.Append("`IdTienda` int(11) NOT NULL default '1',");
            query.Append("`IdBalanza` int(11) NOT NULL default '0',");
            query.Append("`Modificado` tinyint(1) default NULL,");
            query.Append("`Operacion` char(1) default NULL,");
            query.Append("`Usuario` varchar(20) default NULL,");
            query.Append("`TimeStamp` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,");
            // One row per offer for each company, shop and scale triple, so the same offer can be
            // recorded once per scale.
            query.Append("PRIMARY KEY  (`IdEmpresa`,`IdTienda`,`IdBalanza`,`IdOfertaTemporal`)");
            query.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            return query.ToString();
        }

        /// <summary>
        /// Creates the NoPrice profile with its user 63, menus, disabled controls and scale models,
        /// adds the scale password menu, and creates dat_pwd_balanza.
        /// </summary>
        public static string GetChanges_118_to_119()
        {
            StringBuilder query = new StringBuilder();
            // Each row for this profile is deleted before it is inserted, so running the step
            // again does not fail on a duplicate key. The same applies to user 63 and its scale
            // rows below.
            query.Append("DELETE from sys_seg_perfil where IdPerfilSeguridad = 'NoPrice';");
            query.Append("INSERT INTO `sys_seg_perfil` (`IdPerfilSeguridad`, `DescripcionPerfil`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`, `Fecha`) VALUES ");
            query.Append("('NoPrice','Precios no',1,0,'A','admindfs',NULL);");

            query.Append("DELETE from sys_seg_usuario where IdUsuario = 63;");
            query.Append("INSERT INTO `sys_seg_usuario` (`IdUsuario`, `NombreUsuario`, `PassWord`, `RecorPassword`, `IdPerfilSeguridad`, `IdMenuArranque`, `IdiomaVendedor`, `IdiomaCliente`, `VendedorUnico`, `IdVendedorUnico`, `IdEmpresa`, `IdPlantillaPantalla`, `PesajeAutomatico`, `CalculoCambio`, `FormaPago`, `IdFormaPago`, `ControlarCajon`, `AbrirCajon`, `VisionArtificial`, `AnularLineas`, `PrevCierreCaja`, `CierreCajaPorVendedor`, `Clientes`, `Descuentos`, `IdDivisa`, `IdDivisaSecundaria`, `ModoTrabajo`, `TalonCaja`, `RetardoTalonCaja`, `CodBarrasEtiquetas`, `CodBarrasTickets`, `CodBarrasPreenvasado`, `CodBarrasTalonCaja`, `FormatoEtiquetasUnitarias`, `FormatoEtiquetasPesadas`, `FormatoTickets`, `FormatoTalonCaja`, `FicheroDisenoImportacion`, `FicheroDisenoExportacion`, `TipoDisplay`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            // Values follow the column list on the previous append one by one. TipoDisplay is 5,
            // and the user is created by admindfs for the NoPrice profile, starting in
            // Mantenimiento.
            query.Append("(63,'noprice','ENCRYPTED_PASSWORD_PLACEHOLDER',1,'NoPrice','Mantenimiento',NULL,NULL,0,NULL,1,NULL,0,0,0,NULL,0,0,0,0,0,0,0,0,NULL,NULL,2,0,0,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,5,0,'A','admindfs');");

            // Both helpers receive the builder by ref, so whatever they add lands after the user
            // insert and before the scale assignments.
            CrearMenuNoPrice(ref query);
            DeshabilitarControlesNoPrice(ref query);

            query.Append("DELETE from sys_usuarios_balanzas where IdUsuario = 63;");
            query.Append("INSERT INTO `sys_usuarios_balanzas` (`IdUsuario`, `IdModeloBalanza`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            // Gives user 63 the scale models 1, 20 and 40. The 120 to 121 step gives user 64 the
            // same three.
            query.Append("(63,1,0,'A','noprice'),");
            query.Append("(63,20,0,'A','noprice'),");
            query.Append("(63,40,0,'A','noprice');");

            query.Append("INSERT INTO `sys_seg_menu` (`IdPerfilSeguridad`, `IdMenu`, `IdNombre`, `IdPadre`, `IdClaveTraduccion`, `Icono`, `Orden`, `Visible`, `Accion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            // Adds FrmClavesBalanza for AdminDFS under the Menu Datos parent, at position 110.
            query.Append("('AdminDFS','Mantenimiento','Claves Balanza','Menu Datos','mnuClavesBalanza',NULL,110,1,'FrmClavesBalanza',1,0,'A','admindfs');");

            query.Append("DROP TABLE IF EXISTS dat_pwd_balanza;");
            query.Append("CREATE TABLE `dat_pwd_balanza` (");
            query.Append("`IdPwd` int(11) NOT NULL,");
            query.Append("`Tipo` int(11) NOT NULL default '1',");
            query.Append("`PwdActual` varchar(10) default NULL,");
            query.Append("`PwdNuevo` varchar(10) default NULL,");
            query.Append("`IdEmpresa` int(11) NOT NULL default '1',");
            query.Append("`Modificado` tinyint(1) default NULL,");
            query.Append("`Operacion` char(1) default NULL,");
            query.Append("`Usuario` varchar(20) default NULL,");
            query.Append("`TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,");
            // One row per IdPwd within a company. Tipo defaults to 1, and the current and new
            // values are each limited to 10 characters.
            query.Append("PRIMARY KEY  (`IdEmpresa`,`IdPwd`)");
            query.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            return query.ToString();
        }

        /// <summary>
        /// Adds the user password menu for AdminDFS and sets the stored password of the noprice
        /// user.
        /// </summary>
        public static string GetChanges_119_to_120()
        {
            StringBuilder query = new StringBuilder();

            query.Append("INSERT INTO `sys_seg_menu` (`IdPerfilSeguridad`, `IdMenu`, `IdNombre`, `IdPadre`, `IdClaveTraduccion`, `Icono`, `Orden`, `Visible`, `Accion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            query.Append("('AdminDFS','Mantenimiento','Password Usuario','Configuracion','mnuPassUsuario',NULL,30,1,'frmPasswordUsuario',1,0,'A','admindfs' );");            

            // This matches the user by NombreUsuario rather than by IdUsuario 63, so it updates
            // whichever rows carry that name.
            query.Append("UPDATE sys_seg_usuario SET PassWord = 'ENCRYPTED_PASSWORD_PLACEHOLDER' where NombreUsuario = 'noprice';");
            
            return query.ToString();
        }

        /// <summary>
        /// Adds a repeat time, eight permission flags per profile and checkweigher margins, widens
        /// the scale barcode key, and seeds the Items profile, the price user, menus and EAN128
        /// label data.
        /// </summary>
        public static string GetChanges_120_to_121()
        {
            StringBuilder query = new StringBuilder();

            //Programacion modo repeticion li ponemos HH:MM:SS
            ComprobarCampo("dat_programacion", "TiempoRepeticion");
            // The time type holds the repeat interval as HH:MM:SS, next to the existing Repeticion
            // column.
            query.Append("ALTER TABLE dat_programacion ADD `TiempoRepeticion` time default NULL AFTER `Repeticion`;");


            //Perfil Usuario
            ComprobarCampo("sys_seg_perfil", "ModificarPrecios");
            // Every flag defaults to 1, so existing profiles keep every permission unless a later
            // UPDATE clears it, as is done for NoPrice below.
            query.Append("ALTER TABLE sys_seg_perfil ADD `ModificarPrecios` tinyint(1) default '1' AFTER `DescripcionPerfil`;");
            ComprobarCampo("sys_seg_perfil", "ModificarTiendaBalanza");
            query.Append("ALTER TABLE sys_seg_perfil ADD `ModificarTiendaBalanza` tinyint(1) default '1' AFTER `ModificarPrecios`;");
            ComprobarCampo("sys_seg_perfil", "ModificarAsociaciones");
            query.Append("ALTER TABLE sys_seg_perfil ADD `ModificarAsociaciones` tinyint(1) default '1' AFTER `ModificarTiendaBalanza`;");
            ComprobarCampo("sys_seg_perfil", "EnviarModificaciones");
            query.Append("ALTER TABLE sys_seg_perfil ADD `EnviarModificaciones` tinyint(1) default '1' AFTER `ModificarAsociaciones`;");
            ComprobarCampo("sys_seg_perfil", "PedirVentas");
            query.Append("ALTER TABLE sys_seg_perfil ADD `PedirVentas` tinyint(1) default '1' AFTER `EnviarModificaciones`;");
            ComprobarCampo("sys_seg_perfil", "FinDeDia");
            query.Append("ALTER TABLE sys_seg_perfil ADD `FinDeDia` tinyint(1) default '1' AFTER `PedirVentas`;");
            ComprobarCampo("sys_seg_perfil", "Inicializacion");
            query.Append("ALTER TABLE sys_seg_perfil ADD `Inicializacion` tinyint(1) default '1' AFTER `FinDeDia`;");
            ComprobarCampo("sys_seg_perfil", "EnviarFicheros");
            query.Append("ALTER TABLE sys_seg_perfil ADD `EnviarFicheros` tinyint(1) default '1' AFTER `Inicializacion`;");

            //Ajustes para checkweigher.
            ComprobarCampo("dat_articulo", "CHKW_MargenInferior");
            // The margins use decimal(11,3), for example 0.125, and are added both per article and
            // globally in dat_configuracion.
            query.Append("ALTER TABLE dat_articulo ADD `CHKW_MargenInferior` decimal(11,3) default '0.000' AFTER `Usuario`;");
            ComprobarCampo("dat_articulo", "CHKW_MargenSuperior");
            query.Append("ALTER TABLE dat_articulo ADD `CHKW_MargenSuperior` decimal(11,3) default '0.000' AFTER `CHKW_MargenInferior`;");
            ComprobarCampo("dat_articulo", "PesoPieza");
            query.Append("ALTER TABLE dat_articulo ADD `PesoPieza` int(11) default '0' AFTER `CHKW_MargenSuperior`;");
            ComprobarCampo("dat_configuracion", "ModoCheckweigher");
            // Placing this after Code25Checksum requires that column to exist in
            // dat_configuracion.
            query.Append("ALTER TABLE dat_configuracion ADD `ModoCheckweigher` tinyint(1) default '0' AFTER `Code25Checksum`;");
            ComprobarCampo("dat_configuracion", "CHKW_MargenInferior");
            query.Append("ALTER TABLE dat_configuracion ADD `CHKW_MargenInferior` decimal(11,3) default '0.000' AFTER `ModoCheckweigher`;");
            ComprobarCampo("dat_configuracion", "CHKW_MargenSuperior");
            query.Append("ALTER TABLE dat_configuracion ADD `CHKW_MargenSuperior` decimal(11,3) default '0.000' AFTER `CHKW_MargenInferior`;");

            // A table can have only one primary key, so the old key must be dropped before the
            // wider key that includes IdFormatosBarras is added.
            query.Append("ALTER TABLE dat_cod_barras_t_b DROP PRIMARY KEY; ");
            query.Append("ALTER TABLE dat_cod_barras_t_b ADD PRIMARY KEY (IdEmpresa, IdTienda, IdBalanza, IdCodBarras, IdFormatosBarras); ");

            //Nuevo perfil de modificacion de items
            query.Append("INSERT INTO sys_seg_perfil VALUES ");
            // This INSERT has no column list, so it relies on the eight flags added above sitting
            // right after DescripcionPerfil. Read that way, Items gets ModificarPrecios 1,
            // ModificarTiendaBalanza 0, ModificarAsociaciones 0, EnviarModificaciones 1 and the
            // other four flags 0.
            query.Append("('Items','Only items',1,0,0,1,0,0,0,0,1,0,'A','admindfs','2013-10-03 15:18:58',NULL);");

            //Actualizamos el perfil de usuarios sin precios.
            query.Append("UPDATE sys_seg_perfil SET ModificarPrecios = 0, ModificarTiendaBalanza = 0 WHERE IdPerfilSeguridad = 'NoPrice';");

            //nuevo usuario
            query.Append("INSERT INTO sys_seg_usuario VALUES ");
            // Positional like the profile row, so it must match the current column order of
            // sys_seg_usuario. The user gets id 64, the Items profile and TipoDisplay 5.
            query.Append("(64,'price','ENCRYPTED_PASSWORD_PLACEHOLDER',1,'Items','Mantenimiento',NULL,NULL,0,NULL,1,NULL,0,0,0,NULL,0,0,0,0,0,0,0,0,NULL,NULL,NULL,0,0,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,5,0,'A','admindfs','2013-10-03 15:26:46');");

            //Nueva entrada de mantenimiento
            query.Append("INSERT INTO sys_seg_menu VALUES ");
            // Items gets the article and quick article menus at the top level. AdminDFS and
            // NoPrice each get the per-scale article listing under Listados.
            query.Append("('Items','Mantenimiento','Articulo Alta rapida',NULL,'dat_articulo_AltaRapida',NULL,20,1,'frmArticuloAltaRapida',1,0,'A','admindfs','2013-10-03 15:34:40'),");
            query.Append("('Items','Mantenimiento','Articulos',NULL,'dat_articulo_Titulo',NULL,10,1,'frmArticulo',1,0,'A','admindfs','2013-10-03 15:25:23'),");
            query.Append("('AdminDFS','Mantenimiento','Listado articulos por balanza','Listados','mnuLArticulosPorBalanza',NULL,40,1,'FrmListadoArticulosPorBalanza',1,0,'A','admindfs','2013-10-09 12:12:26'),");
            query.Append("('NoPrice','Mantenimiento','Listado articulos por balanza','Listados','mnuLArticulosPorBalanza',NULL,40,1,'FrmListadoArticulosPorBalanza',1,0,'A','admindfs','2013-10-09 12:12:26');");

            //Ajustes de balanza para nuevo usuario.
            query.Append("INSERT INTO sys_usuarios_balanzas VALUES ");
            // Same scale models 1, 20 and 40 as user 63 in the 118 to 119 step, recorded under the
            // user name price.
            query.Append("(64,1,0,'A','price','2013-10-03 16:12:29'),");
            query.Append("(64,20,0,'A','price','2013-10-03 16:12:43'),");
            query.Append("(64,40,0,'A','price','2013-10-03 16:13:07');");

            //EAN128
            query.Append("INSERT INTO sys_campos_etiqueta VALUES ");
            // Adds two DataBar barcode fields with ids 97 and 98 to the label field catalogue.
            query.Append("(1,20,97,'CodigoDataBar',NULL,'CodigoBarras',1,4,0,'A','adminDFS','2013-09-09 16:25:55'),");
            query.Append("(1,20,98,'CodigoDataBarExpandido',NULL,'CodigoBarras',1,5,0,'A','adminDFS','2013-09-10 10:51:25');");

            query.Append("INSERT INTO sys_tipo VALUES ");
            // Registers type 6, whose key is sys_tipo_cuentapiezas.
            query.Append("(6,'sys_tipo_cuentapiezas',1,5,0,'A','Admin','2013-09-03 17:02:57',1);");

            query.Append("INSERT INTO sys_letras_sustitucion_ean128 VALUES ");
            // Maps the substitution letters O and P to the expiry date and the extra date fields.
            query.Append("('O','Fecha de caducidad','fechaCaducidad',1,0,'A','admindfs','2013-10-02 17:09:17'),");
            query.Append("('P','Fecha extra','columnLFechaExtra',1,0,'A','admindfs','2013-10-03 08:52:52');");

            return query.ToString();
        }

        /// <summary>
        /// Adds per-scale selection flags, the import and export options that use them, and a
        /// one-row general export settings table.
        /// </summary>
        public static string GetChanges_121_to_122()
        {
            StringBuilder query = new StringBuilder();

            ComprobarCampo("dat_balanza", "Balanza_Seleccionada");
            // Balanza_Seleccionada stores the per-scale selection. GuardarSeleccionBalanzas and
            // the two *BalanzasSeleccionadas flags all default to 0.
            query.Append("ALTER TABLE dat_balanza ADD `Balanza_Seleccionada` tinyint(1) default '0' AFTER `ImportarClientes`;");
            ComprobarCampo("dat_configuracion_dfs", "GuardarSeleccionBalanzas");
            query.Append("ALTER TABLE dat_configuracion_dfs ADD `GuardarSeleccionBalanzas` tinyint(1) default '0' AFTER `ActivarScanner`;");

            ComprobarCampo("dat_importacion_parametros", "ImportarBalanzasSeleccionadas");
            // This needs CicloCompletoFichero from the 117 to 118 step to exist already.
            query.Append("ALTER TABLE dat_importacion_parametros ADD `ImportarBalanzasSeleccionadas` tinyint(1) default '0' AFTER `CicloCompletoFichero`;");

            query.Append("DROP TABLE IF EXISTS dat_exportacion_parametros_general;");
            // The table has no key and holds a single settings row. Per the column comment,
            // tipoExportacion 0 means continuous and 1 means by hours.
            query.Append("CREATE TABLE `dat_exportacion_parametros_general` (");
            query.Append("`tipoExportacion` tinyint(1) default '0' COMMENT '0- Continua 1- Por horas',");
            query.Append("`ExportarBalanzasSeleccionadas` tinyint(1) default '0'");
            query.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8 ROW_FORMAT=COMPACT;");

            // Seeds that single row with continuous export and no selected-scales filter, so
            // readers find exactly one row.
            query.Append("INSERT INTO `dat_exportacion_parametros_general` (`tipoExportacion`, `ExportarBalanzasSeleccionadas`) VALUES (0,0);");

            return query.ToString();
        }

        /// <summary>
        /// Adds price history, nutrition and export format columns, rekeys dat_datadicional,
        /// creates the nutrition table, registers a decimal price import type and installs the
        /// ChangePrice trigger.
        /// </summary>
        public static string GetChanges_122_to_123()
        {
            StringBuilder query = new StringBuilder();

            ComprobarCampo("dat_articulo", "PrecioAnterior");
            // These three columns are filled by the ChangePrice trigger at the end of this step.
            // They are added first because the trigger body refers to them.
            query.Append("ALTER TABLE dat_articulo ADD `PrecioAnterior` double(15,6) default NULL AFTER `PesoFijo`;");
            ComprobarCampo("dat_articulo", "FechaModificacionPrecio");
            query.Append("ALTER TABLE dat_articulo ADD `FechaModificacionPrecio` datetime default NULL AFTER `PrecioAnterior`;");
            ComprobarCampo("dat_articulo", "UsuarioModificacionPrecio");
            query.Append("ALTER TABLE dat_articulo ADD `UsuarioModificacionPrecio` varchar(20) default NULL AFTER `FechaModificacionPrecio`;");

            ComprobarCampo("dat_exportacion", "FormatoRegistro");
            query.Append("ALTER TABLE dat_exportacion ADD `FormatoRegistro` varchar(10) default NULL AFTER FechaUltimaExportacion;");

            ComprobarCampo("dat_datadicional", "IdIndice");
            // IdIndice is placed FIRST but is not part of the new key. The key is dropped and then
            // rebuilt over company, record and key, because only one primary key can exist at a
            // time.
            query.Append("ALTER TABLE dat_datadicional ADD `IdIndice` int(11) default NULL FIRST;");
            query.Append("ALTER TABLE dat_datadicional DROP PRIMARY KEY;");
            query.Append("ALTER TABLE dat_datadicional ADD PRIMARY KEY (`IdEmpresa`,`IdDatAdicional`,`ClaveDatAdicional`);");

            ComprobarCampo("dat_configuracion", "ModoTrabajo");
            // This needs CHKW_MargenSuperior from the 120 to 121 step.
            query.Append("ALTER TABLE dat_configuracion ADD `ModoTrabajo` int(11) default '0' AFTER CHKW_MargenSuperior;");

            // MODIFY redefines NombreSeccion as varchar(50) NOT NULL with an empty-string default.
            query.Append("ALTER TABLE dat_seccion MODIFY `NombreSeccion` varchar(50) NOT NULL default '';");

            ComprobarCampo("dat_articulo", "CodigoNutricional");
            query.Append("ALTER TABLE dat_articulo ADD `CodigoNutricional` int(11) default NULL AFTER `UsuarioModificacionPrecio`;");

            // Dropping first lets the CREATE succeed on a rerun, but any stored nutrition rows are
            // lost.
            query.Append("DROP TABLE IF EXISTS `dat_nutricional_inter`;");

            query.Append("CREATE TABLE `dat_nutricional_inter` (");
            // Keyed by CodigoNutricional alone, the same value that dat_articulo now carries in
            // its CodigoNutricional column.
            query.Append("`CodigoNutricional` int(11) NOT NULL,");
            query.Append("`Cantidad` double(15,3) default '0.000',");
            query.Append("`Unidad` varchar(20) default '',");
            query.Append("`ParteEnteraMedida` int(11) default '0',");
            query.Append("`ParteDecimalMedida` varchar(20) default '',");
            query.Append("`Medida` varchar(50) default '',");
            query.Append("`ValorEnergetico` double(15,3) default '0.000',");
            query.Append("`ValorEnergeticoPorcentual` double(15,3) default '0.000',");
            query.Append("`Carbohidratos` double(15,3) default '0.000',");
            query.Append("`CarbohidratosPorcentual` double(15,3) default '0.000',");
            query.Append("`Proteinas` double(15,3) default '0.000',");
            query.Append("`ProteinasPorcentual` double(15,3) default '0.000',");
            query.Append("`GrasasTotales` double(15,3) default '0.000',");
            query.Append("`GrasasTotalesPorcentual` double(15,3) default '0.000',");
            query.Append("`GrasasSaturadas` double(15,3) default '0.000',");
            query.Append("`GrasasSaturadasPorcentual` double(15,3) default '0.000',");
            query.Append("`GrasasTrans` double(15,3) default '0.000',");
            query.Append("`GrasasTransPorcentual` double(15,3) default '0.000',");
            query.Append("`FibraAlimentar` double(15,3) default '0.000',");
            query.Append("`FibraAlimentarPorcentual` double(15,3) default '0.000',");
            query.Append("`Sodio` double(15,3) default '0.000',");
            query.Append("`SodioPorcentual` double(15,3) default '0.000',");
            query.Append("`Modificado` int(11) default '0',");
            query.Append("`TextoNutricional1_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional1_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional2_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional2_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional3_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional3_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional4_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional4_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional5_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional5_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional6_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional6_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional7_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional7_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional8_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional8_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional9_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional9_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional10_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional10_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional11_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional11_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional12_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional12_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional13_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional13_2` varchar(100) default NULL,");
            query.Append("`TextoNutricional14_1` varchar(100) default NULL,");
            query.Append("`TextoNutricional14_2` varchar(100) default NULL,");
            query.Append("PRIMARY KEY  (`CodigoNutricional`)");
            query.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            query.Append("INSERT INTO `dat_importacion_tipo_campo` (`IdCodigo`, `GrupoTipo`, `IdTipo`, `IdEmpresa`, `Basico`, `Nombre`) VALUES ");
            // The negative IdCodigo -14 marks a basic import field type in the decimal_price group
            // for company 1.
            query.Append("(-14,'decimal_price','DECIMAL_1',1,1,NULL);");
            
            // BEFORE UPDATE lets the trigger rewrite NEW before the row is stored, so history
            // columns change in the same write as the price. It is created without DROP IF EXISTS,
            // so a trigger with this name must not already exist.
            query.Append("CREATE DEFINER = 'root'@'localhost' TRIGGER `ChangePrice` BEFORE UPDATE ON `dat_articulo` ");
            query.Append("FOR EACH ROW ");
            query.Append("BEGIN ");
            // With SQL NULL logic, the comparison is not true when either price is NULL, so no
            // history is recorded in that case. Example: 2.50 changed to 2.75 sets PrecioAnterior
            // to 2.50 and stamps the time, and the user comes from the row's own Usuario value in
            // the update.
            query.Append("IF (OLD.PrecioConIVA <> NEW.PrecioConIVA) THEN ");
            query.Append("SET NEW.PrecioAnterior = OLD.PrecioConIVA; ");
            query.Append("SET NEW.FechaModificacionPrecio = CURRENT_TIMESTAMP(); ");
            query.Append("SET NEW.UsuarioModificacionPrecio = NEW.Usuario; ");
            query.Append("END IF; ");
            query.Append("END; ");

            return query.ToString();
        }
    }
}

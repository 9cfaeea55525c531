/*
 * Builds, for each step from schema version 127 to 142, one MySQL script string that moves the
 * scale database up a single version. Every GetChanges method fills its own StringBuilder with
 * semicolon-terminated statements and returns the text; statements are joined with no newlines, so
 * each must end in ';' for the script to split correctly. Helpers such as ComprobarCampo,
 * BorrarTriggerChangePrice, CrearTriggerChangePrice and CrearMenuUser are called in between, and
 * the builder is passed to the latter three so their output lands at that exact point. The steps
 * must run in version order, because many AFTER clauses name columns added by earlier steps.
 */
using System.Linq;
using System.Text;
namespace UpgradeDB
{
    internal partial class ChangesDB
    {

        /// <summary>
        /// Step 127→128: creates two per-section lookup tables, widens a column, and adds seven
        /// text and id columns to dat_articulo. The additions are placed between the two
        /// price-trigger helper calls.
        /// </summary>
        public static string GetChanges_127_to_128()
        {
            // One builder per call, so scripts from different steps never mix.
            System.Text.StringBuilder cambios = new System.Text.StringBuilder();
            #region DB FIELDS, TABLES AND TRIGGERS

            #region CREATE NEW TABLES

            // IF NOT EXISTS lets this step run again without failing on an existing table, and it
            // leaves any rows already there untouched.
            cambios.Append("CREATE TABLE IF NOT EXISTS `dat_ingredientes_seccion` (");
            cambios.Append("  `IdSeccion` int(11) NOT NULL,");
            cambios.Append("  `IdIngredienteSeccion` int(11) NOT NULL,");
            cambios.Append("  `Descripcion` text,");
            cambios.Append("  `TextoIngrediente` text,");
            // The composite key numbers ingredient entries per section: (1,1) and (2,1) are
            // distinct rows, and a second (1,1) is rejected.
            cambios.Append("  PRIMARY KEY  (`IdSeccion`,`IdIngredienteSeccion`)");
            cambios.Append("  ) ENGINE=InnoDB DEFAULT CHARSET=utf8;");
            cambios.Append("CREATE TABLE IF NOT EXISTS `dat_taras_seccion` (");
            cambios.Append("  `IdSeccion` int(11) NOT NULL,");
            cambios.Append("  `IdTaraSeccion` int(11) NOT NULL,");
            // decimal(11,3) keeps three decimals and up to 8 integer digits, so the largest value
            // is 99999999.999.
            cambios.Append("  `TaraFija` decimal(11,3) default NULL,");
            cambios.Append("   PRIMARY KEY  (`IdSeccion`,`IdTaraSeccion`)");
            cambios.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8 ROW_FORMAT=COMPACT;");

            #endregion

            #region CHANGE TABLE FIELDS

            // CHANGE COLUMN repeats the same name, so only the type and default change. Existing
            // values longer than 50 characters are truncated or rejected, depending on the
            // server's SQL mode.
            cambios.Append("ALTER TABLE `dat_transformacion_campos` CHANGE COLUMN `ValorTransformado` `ValorTransformado` varchar(50) default NULL;");

            #endregion

            #region CHANGE TRIGGERS

            // Appended before the dat_articulo ALTERs, and paired with CrearTriggerChangePrice at
            // the end of this region. Any new dat_articulo column for this step belongs between
            // the two calls.
            BorrarTriggerChangePrice(cambios);

            #endregion

            #region ADD FIELDS AND TABLE

            // ComprobarCampo receives the same table and column that the next ALTER adds, but the
            // ALTER is appended on every call regardless. MySQL rejects ADD for a column that
            // already exists.
            ComprobarCampo("dat_articulo", "Texto1_Texto2");
            // Each of these AFTER clauses names the column added just before it, so the seven ADD
            // statements only succeed in this order. Example: Texto3_Texto4 needs Texto1_Texto2 to
            // exist already.
            cambios.Append("ALTER TABLE dat_articulo ADD `Texto1_Texto2` text AFTER `CodigoNutricional`;");

            ComprobarCampo("dat_articulo", "Texto3_Texto4");
            cambios.Append("ALTER TABLE dat_articulo ADD `Texto3_Texto4` text AFTER `Texto1_Texto2`;");

            ComprobarCampo("dat_articulo", "Texto5_Texto6");
            cambios.Append("ALTER TABLE dat_articulo ADD `Texto5_Texto6` text AFTER `Texto3_Texto4`;");

            ComprobarCampo("dat_articulo", "Texto7_Texto8");
            cambios.Append("ALTER TABLE dat_articulo ADD `Texto7_Texto8` text AFTER `Texto5_Texto6`;");

            ComprobarCampo("dat_articulo", "Texto9_Texto10");
            cambios.Append("ALTER TABLE dat_articulo ADD `Texto9_Texto10` text AFTER `Texto7_Texto8`;");

            ComprobarCampo("dat_articulo", "IdTaraSeccion");
            cambios.Append("ALTER TABLE dat_articulo ADD `IdTaraSeccion` int(11) default NULL AFTER `Texto9_Texto10`;");
            
            ComprobarCampo("dat_articulo", "IdIngredienteSeccion");
            cambios.Append("ALTER TABLE dat_articulo ADD `IdIngredienteSeccion` int(11) default NULL AFTER `IdTaraSeccion`;");

            // Appended last, so the trigger text is created after every column it might reference
            // has been added.
            CrearTriggerChangePrice(cambios);

            #endregion

            #endregion DB FIELDS AND TABLES
            return cambios.ToString();
        }


        /// <summary>
        /// Step 128→129: adds one dat_articulo column, placed after IdIngredienteSeccion from the
        /// previous step. The trigger helpers bracket it as in the previous step.
        /// </summary>
        public static string GetChanges_128_to_129()
        {
            System.Text.StringBuilder cambios = new System.Text.StringBuilder();
            #region DB FIELDS, TABLES AND TRIGGERS

            #region CHANGE TRIGGERS

            BorrarTriggerChangePrice(cambios);

            #endregion

            #region ADD FIELDS

            ComprobarCampo("dat_articulo", "Descripcion_Descripcion1");
            // Depends on GetChanges_127_to_128 having added IdIngredienteSeccion; without it the
            // AFTER clause fails.
            cambios.Append("ALTER TABLE dat_articulo ADD `Descripcion_Descripcion1` text AFTER `IdIngredienteSeccion`;");

            CrearTriggerChangePrice(cambios);

            #endregion

            #endregion DB FIELDS AND TABLES

            return cambios.ToString();
        }

        /// <summary>
        /// Step 129→130: adds an export file-type column with NOT NULL default 0, so existing
        /// export rows read as type 0.
        /// </summary>
        public static string GetChanges_129_to_130()
        {
            System.Text.StringBuilder cambios = new System.Text.StringBuilder();
            #region DB FIELDS, TABLES AND TRIGGERS

            #region ADD FIELDS

            // The name passed here differs in letter case from the column the next line adds; the
            // ALTER is appended either way.
            ComprobarCampo("dat_exportacion", "TipoFIcheroExportacion");
            cambios.Append("ALTER TABLE dat_exportacion ADD `TipoFicheroExportacion` int(11) NOT NULL default '0' AFTER FormatoRegistro;");

            #endregion

            #endregion DB FIELDS AND TABLES

            return cambios.ToString();
        }

        /// <summary>
        /// Step 130→131: adds price-decimal and currency fields to dat_tienda, inventory and
        /// price-change file settings to dat_configuracion_dfs, and seeds one import type and one
        /// substitution letter.
        /// </summary>
        public static string GetChanges_130_to_131()
        {
            System.Text.StringBuilder cambios = new System.Text.StringBuilder();
            #region DB FIELDS, TABLES AND TRIGGERS

            #region ADD FIELDS

            ComprobarCampo("dat_tienda", "DecimalesPrecio");
            // int(1) only sets display width; the column still stores a full int. Existing stores
            // get 0 decimals.
            cambios.Append("ALTER TABLE dat_tienda ADD `DecimalesPrecio` int(1) default '0' AFTER Importe;");
            
            ComprobarCampo("dat_tienda", "Moneda");
            cambios.Append("ALTER TABLE dat_tienda ADD `Moneda` text AFTER DecimalesPrecio;");

            // INSERT IGNORE skips the row if key -15 is already present, so re-running this step
            // leaves an existing row as it is.
            cambios.Append("INSERT IGNORE INTO `dat_importacion_tipo_campo` (`IdCodigo`, `GrupoTipo`, `IdTipo`, `IdEmpresa`, `Basico`, `Nombre`) VALUES "); 
            cambios.Append("(-15, 'decimal_price', 'DECIMAL_3', 1, 1, NULL);");

            ComprobarCampo("dat_configuracion_dfs", "GenerarFicheroInventario");
            // Each of the four dat_configuracion_dfs columns is placed after the one added before
            // it, so they must stay in this order.
            cambios.Append("ALTER TABLE dat_configuracion_dfs ADD `GenerarFicheroInventario` tinyint(1) default '0' AFTER GenerarFicheroTxOffline;");

            ComprobarCampo("dat_configuracion_dfs", "PathFicheroInventario");
            cambios.Append("ALTER TABLE dat_configuracion_dfs ADD `PathFicheroInventario` text AFTER GenerarFicheroInventario;");

            ComprobarCampo("dat_configuracion_dfs", "GenerarFicheroCambioPrecio");
            cambios.Append("ALTER TABLE dat_configuracion_dfs ADD `GenerarFicheroCambioPrecio` tinyint(1) default '0' AFTER PathFicheroInventario;");

            ComprobarCampo("dat_configuracion_dfs", "PathFicheroCambioPrecio");
            cambios.Append("ALTER TABLE dat_configuracion_dfs ADD `PathFicheroCambioPrecio` text AFTER GenerarFicheroCambioPrecio;");

            cambios.Append("INSERT INTO `sys_letras_sustitucion` (`IdLetra`, `Representacion`, `ClaveTraduccion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`, `TimeStamp`) VALUES ");
            // ON DUPLICATE KEY UPDATE turns this into an upsert: if letter 'M' already exists, its
            // other columns are overwritten with these values instead of the insert failing.
            cambios.Append("('M', 'Número de equipo', 'numeroEquipo', 1, 0, 'A', 'admindfs', '2015-02-11 15:33:25') ON DUPLICATE KEY UPDATE Representacion=VALUES(Representacion), ");
            cambios.Append("ClaveTraduccion=VALUES(ClaveTraduccion), Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), Usuario=VALUES(Usuario), TimeStamp=VALUES(TimeStamp);");

            #endregion

            #endregion DB FIELDS AND TABLES

            return cambios.ToString();
        }

        /// <summary>
        /// Step 131→132: inserts user 55 with an administrative profile, then links that user to
        /// three scale models.
        /// </summary>
        public static string GetChanges_131_to_132()
        {
            System.Text.StringBuilder cambios = new System.Text.StringBuilder();
            #region DB FIELDS, TABLES AND TRIGGERS

            #region ADD FIELDS

            // Plain INSERT with no IGNORE or upsert, so MySQL rejects the statement when IdUsuario
            // 55 already exists. The values in the next line map to these columns by position;
            // adding a column means adding a value at the same index.
            cambios.Append("INSERT INTO `sys_seg_usuario` (`IdUsuario`, `NombreUsuario`, `PassWord`, `RecorPassword`, `IdPerfilSeguridad`, `IdMenuArranque`, `IdiomaVendedor`, `IdiomaCliente`, `VendedorUnico`, `IdVendedorUnico`, `IdEmpresa`, `IdPlantillaPantalla`, `PesajeAutomatico`, `CalculoCambio`, `FormaPago`, `IdFormaPago`, `ControlarCajon`, `AbrirCajon`, `VisionArtificial`, `AnularLineas`, `PrevCierreCaja`, `CierreCajaPorVendedor`, `Clientes`, `Descuentos`, `IdDivisa`, `IdDivisaSecundaria`, `ModoTrabajo`, `TalonCaja`, `RetardoTalonCaja`, `CodBarrasEtiquetas`, `CodBarrasTickets`, `CodBarrasPreenvasado`, `CodBarrasTalonCaja`, `FormatoEtiquetasUnitarias`, `FormatoEtiquetasPesadas`, `FormatoTickets`, `FormatoTalonCaja`, `FicheroDisenoImportacion`, `FicheroDisenoExportacion`, `TipoDisplay`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            cambios.Append("(55,'admin','PASSWORD_HASH_PLACEHOLDER',1,'AdminDFS','Mantenimiento',NULL,NULL,0,NULL,1,NULL,0,0,0,NULL,0,0,0,0,0,0,0,0,NULL,NULL,2,0,0,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,5,0,'M','admin');");

            cambios.Append("INSERT INTO `sys_usuarios_balanzas` (`IdUsuario`, `IdModeloBalanza`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            // These rows reuse IdUsuario 55 from the insert above, so they must follow it in the
            // script. Each model id gets one row.
            cambios.Append("(55,1,0,'A','admin'),");
            cambios.Append("(55,20,0,'A','admin'),");
            cambios.Append("(55,40,0,'A','admin');");
            #endregion

            #endregion DB FIELDS AND TABLES

            return cambios.ToString();
        }

        /// <summary>
        /// Step 132→133: removes one menu entry, widens three price columns, adds Visible and
        /// Administrador flags to security profiles, and rebuilds one profile with its window
        /// permissions. It then appends the menu/user helper output and deletes one user by name.
        /// </summary>
        public static string GetChanges_132_to_133()
        {
            System.Text.StringBuilder cambios = new System.Text.StringBuilder();

            #region DB FIELDS, TABLES AND TRIGGERS

            #region CHANGE TABLE FIELDS

            cambios.Append("DELETE FROM sys_seg_menu WHERE IdNombre = 'RGI';");
            
            // decimal(13,4) allows 9 integer digits and 4 decimals, up to 999999999.9999. MODIFY
            // also resets the default to 0.0000.
            cambios.Append("ALTER TABLE dat_configuracion MODIFY `LimiteMayoristas` decimal(13,4) default '0.0000';");

            cambios.Append("ALTER TABLE dat_configuracion MODIFY `PrecioSello` decimal(13,4) default '0.0000';");

            cambios.Append("ALTER TABLE dat_configuracion MODIFY `PrecioReferencia` decimal(13,4) default '0.0000';");

            ComprobarCampo("sys_seg_perfil", "Visible");
            // Visible defaults to 1 and Administrador to 0, so profiles not named in the UPDATEs
            // below stay visible and non-administrative.
            cambios.Append("ALTER TABLE sys_seg_perfil ADD `Visible` tinyint(1) NOT NULL default '1' AFTER EnviarFicheros;");

            ComprobarCampo("sys_seg_perfil", "Administrador");
            cambios.Append("ALTER TABLE sys_seg_perfil ADD `Administrador` tinyint(1) NOT NULL default '0' AFTER Visible;");

            // Deleting before inserting makes the profile row re-creatable: a second run removes
            // the old row instead of failing on a duplicate key.
            cambios.Append("DELETE FROM sys_seg_perfil WHERE IdPerfilSeguridad = 'Keyboard_Item_List';");
            cambios.Append("INSERT INTO `sys_seg_perfil` (`IdPerfilSeguridad`, `DescripcionPerfil`, `ModificarPrecios`, `ModificarTiendaBalanza`, `ModificarAsociaciones`, `EnviarModificaciones`, `PedirVentas`, `FinDeDia`, `Inicializacion`, `EnviarFicheros`, `Visible`, `Administrador`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`, `TimeStamp`, `Fecha`) VALUES ");
            cambios.Append("('Keyboard_Item_List','Teclados_Articulos_Listados',1,0,0,1,1,1,1,1,1,0,1,0,'A','admindfs','2015-02-26 17:22:43',NULL);");

            // Explicit flags for the four known profiles override the column defaults just added;
            // this must run after both ADD statements.
            cambios.Append("UPDATE sys_seg_perfil SET Visible = 1, Administrador = 1 where IdPerfilSeguridad = 'AdminDFS';");
            cambios.Append("UPDATE sys_seg_perfil SET Visible = 0, Administrador = 0 where IdPerfilSeguridad = 'dibalc';");
            cambios.Append("UPDATE sys_seg_perfil SET Visible = 1, Administrador = 0 where IdPerfilSeguridad = 'Items';");
            cambios.Append("UPDATE sys_seg_perfil SET Visible = 1, Administrador = 0 where IdPerfilSeguridad = 'NoPrice';");

            // Clears this profile's window rows first so the block below can be inserted again
            // without duplicate-key errors.
            cambios.Append("DELETE FROM `sys_seg_ventana` WHERE IdPerfilSeguridad = 'Keyboard_Item_List';");
            cambios.Append("INSERT INTO `sys_seg_ventana` (`IdVentana`, `IdPerfilSeguridad`, `Visualizar`, `Insertar`, `Modificar`, `Borrar`, `Filtrar`, `Imprimir`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            // Column order: window, profile, then Visualizar, Insertar, Modificar, Borrar, Filtrar
            // and Imprimir. Every window is view/filter/print only, except the password window,
            // which also grants Modificar.
            cambios.Append("('FrmArticulosPorBalanza', 'Keyboard_Item_List', 1, 0, 0, 0, 1, 1, 1, 1, 'A', 'admindfs'), ");
            cambios.Append("('FrmAsocConfiguracionParametros', 'Keyboard_Item_List', 1, 0, 0, 0, 1, 1, 1, 1, 'A', 'admindfs'), ");
            cambios.Append("('FrmAsocPublicidadAlfanumerica', 'Keyboard_Item_List', 1, 0, 0, 0, 1, 1, 1, 1, 'A', 'admindfs'), ");
            cambios.Append("('FrmAsocPublicidadGraficaSimple', 'Keyboard_Item_List', 1, 0, 0, 0, 1, 1, 1, 1, 'A', 'admindfs'), ");
            cambios.Append("('FrmConfiguracionParametros', 'Keyboard_Item_List', 1, 0, 0, 0, 1, 1, 1, 1, 'A', 'admindfs'), ");
            cambios.Append("('FrmGrupoArticulos', 'Keyboard_Item_List', 1, 0, 0, 0, 1, 1, 1, 1, 'A', 'admindfs'), ");
            cambios.Append("('FrmGrupoMacros', 'Keyboard_Item_List', 1, 0, 0, 0, 1, 1, 1, 1, 'A', 'admindfs'), ");
            cambios.Append("('FrmGruposPublicidadGrafica', 'Keyboard_Item_List', 1, 0, 0, 0, 1, 1, 1, 1, 'A', 'admindfs'), ");
            cambios.Append("('FrmGrupoVendedores', 'Keyboard_Item_List', 1, 0, 0, 0, 1, 1, 1, 1, 'A', 'admindfs'), ");
            cambios.Append("('frmPasswordUsuario', 'Keyboard_Item_List', 1, 0, 1, 0, 1, 1, 1, 1, 'A', 'admindfs'), ");
            cambios.Append("('FrmTablaTeclasVendedor', 'Keyboard_Item_List', 1, 0, 0, 0, 1, 1, 1, 1, 'A', 'admindfs');");

            // The builder is passed by ref, so the helper's statements are appended here, after
            // the permission rows and before the user deletion.
            CrearMenuUser(ref cambios);
            cambios.Append("DELETE FROM sys_seg_usuario WHERE NombreUsuario = 'china';");
            #endregion

            #endregion DB FIELDS AND TABLES

            return cambios.ToString();
        }

        /// <summary>
        /// Step 133→134: seeds import type -16 next to -15 from step 130→131. INSERT IGNORE leaves
        /// an existing row unchanged.
        /// </summary>
        public static string GetChanges_133_to_134()
        {
            System.Text.StringBuilder cambios = new System.Text.StringBuilder();
            #region DB FIELDS, TABLES AND TRIGGERS

            #region ADD FIELDS

            cambios.Append("INSERT IGNORE INTO `dat_importacion_tipo_campo` (`IdCodigo`, `GrupoTipo`, `IdTipo`, `IdEmpresa`, `Basico`, `Nombre`) VALUES ");
            cambios.Append("(-16, 'decimal_price', 'DECIMAL_0', 1, 1, NULL);");

            #endregion

            #endregion DB FIELDS AND TABLES

            return cambios.ToString();
        }

        /// <summary>
        /// Step 134→135: adds a one-character code-length field to import column definitions, NULL
        /// for existing rows.
        /// </summary>
        public static string GetChanges_134_to_135()
        {
            System.Text.StringBuilder cambios = new System.Text.StringBuilder();
            #region DB FIELDS, TABLES AND TRIGGERS

            #region ADD FIELDS

            ComprobarCampo("dat_importacion_campos", "LongitudCodigo");
            cambios.Append("ALTER TABLE dat_importacion_campos ADD `LongitudCodigo` varchar(1) default NULL AFTER Orden;");

            #endregion

            #endregion DB FIELDS AND TABLES

            return cambios.ToString();
        }

        /// <summary>
        /// Step 135→136: adds a per-vendor flag that defaults to 0 for existing vendors.
        /// </summary>
        public static string GetChanges_135_to_136()
        {
            System.Text.StringBuilder cambios = new System.Text.StringBuilder();
            #region DB FIELDS, TABLES AND TRIGGERS

            #region ADD FIELDS
            
            ComprobarCampo("dat_vendedor", "SoloTicket");
            cambios.Append("ALTER TABLE dat_vendedor ADD `SoloTicket` tinyint(1) default '0' AFTER Comision;");

            #endregion

            #endregion DB FIELDS AND TABLES

            return cambios.ToString();
        }

        /// <summary>
        /// Step 136→137: adds advertising and print settings, two nutrition label fields for model
        /// 20, and a lot column on ticket lines. It then changes three dat_articulo date defaults
        /// between the trigger helper calls.
        /// </summary>
        public static string GetChanges_136_to_137()
        {
            System.Text.StringBuilder cambios = new System.Text.StringBuilder();
            #region DB FIELDS, TABLES AND TRIGGERS

            #region ADD FIELDS

            ComprobarCampo("dat_configuracion", "DisplayPublicidad");
            cambios.Append("ALTER TABLE dat_configuracion ADD `DisplayPublicidad` tinyint(1) default '0' AFTER ModoPublicidad;");

            ComprobarCampo("dat_configuracion", "ImagenPLU");
            cambios.Append("ALTER TABLE dat_configuracion ADD `ImagenPLU` tinyint(1) default '0' AFTER DisplayPublicidad;");

            ComprobarCampo("dat_configuracion", "TiempoEntradaPublicidadDD");
            // TiempoEntradaPublicidadDD defaults to 5 for existing rows; later steps place new
            // columns after it.
            cambios.Append("ALTER TABLE dat_configuracion ADD `TiempoEntradaPublicidadDD` int(11) default '5' AFTER ImagenPLU;");

            ComprobarCampo("dat_configuracion", "RecibirParametrosImpresion");
            cambios.Append("ALTER TABLE dat_configuracion ADD `RecibirParametrosImpresion` tinyint(1) default '0' AFTER TiempoEntradaPublicidadDD;");

            // Plain INSERT, so the statement fails if either (1, 20, 243) or (1, 20, 244) already
            // exists under the table's key.
            cambios.Append("INSERT INTO `sys_campos_etiqueta` (`IdEmpresa`, `IdModeloBalanza`, `IdCampo`, `NombreCampo`, `ValorEnBD`, `Agrupacion`, `OrdenAgrupacion`, `OrdenCampos`, `Modificado`, `Operacion`, `Usuario`) VALUES ");
            cambios.Append("(1,20,243,'PreguntaNutricional','dat_nutricionales_preguntas.Pregunta','Articulos',2,28,0,'A','adminDFS'),");
            cambios.Append("(1,20,244,'RespuestaNutricional','dat_articulo.TextoNutricional','Articulos',2,29,0,'A','adminDFS');");

            ComprobarCampo("dat_ticket_linea", "LoteAnimal");
            cambios.Append("ALTER TABLE dat_ticket_linea ADD `LoteAnimal` varchar(20) default NULL AFTER NombreElemAsociado;");

            #endregion

            #region CHANGE TRIGGERS

            BorrarTriggerChangePrice(cambios);

            #endregion

            #region CHANGE TABLE FIELDS

            // MODIFY changes only the default for new rows to 1; existing dat_articulo rows keep
            // their stored values.
            cambios.Append("ALTER TABLE dat_articulo MODIFY `FechaCaducidadActivada` tinyint(1) default '1';");

            cambios.Append("ALTER TABLE dat_articulo MODIFY `FechaExtraActivada` tinyint(1) default '1';");

            cambios.Append("ALTER TABLE dat_articulo MODIFY `FechaCongelacionActivada` tinyint(1) default '1';");

            #endregion

            #region TRIGGERS

            CrearTriggerChangePrice(cambios);

            #endregion

            #endregion DB FIELDS AND TABLES

            return cambios.ToString();
        }

        /// <summary>
        /// Step 137→138: adds a secondary amount, section id and scanner code to per-article
        /// end-of-day totals.
        /// </summary>
        public static string GetChanges_137_to_138()
        {
            System.Text.StringBuilder cambios = new System.Text.StringBuilder();
            #region DB FIELDS, TABLES AND TRIGGERS

            #region ADD FIELDS

            ComprobarCampo("dat_fin_de_dia_articulo", "ImporteSecundario");
            cambios.Append("ALTER TABLE dat_fin_de_dia_articulo ADD `ImporteSecundario` double(15,3) default NULL AFTER Importe;");

            ComprobarCampo("dat_fin_de_dia_articulo", "IdSeccion");
            // In C#, '\\r\\n' becomes the SQL escape \r\n, which MySQL stores in the column
            // comment as carriage return plus line feed.
            cambios.Append("ALTER TABLE dat_fin_de_dia_articulo ADD `IdSeccion` int(11) default NULL COMMENT 'Id Seccion del articulo.\\r\\nSection ID of the article.' AFTER NumeroOperaciones;");

            ComprobarCampo("dat_fin_de_dia_articulo", "EANScanner");
            cambios.Append("ALTER TABLE dat_fin_de_dia_articulo ADD `EANScanner` varchar(20) default NULL COMMENT 'Codigo EANScanner del articulo.\\r\\nEANScanner code of the article.' AFTER IdSeccion;");

            #endregion

            #endregion DB FIELDS AND TABLES

            return cambios.ToString();
        }

        /// <summary>
        /// Step 138→139: seeds two sys_tipo rows, renumbers Valor for types 1–8, and adds a label
        /// id to current and historical ticket lines.
        /// </summary>
        public static string GetChanges_138_to_139()
        {
            System.Text.StringBuilder cambios = new System.Text.StringBuilder();
            #region DB FIELDS, TABLES AND TRIGGERS

            #region CREATE NEW TABLE ROWS

            // INSERT IGNORE keeps existing rows 7 and 8. That is why the UPDATEs below set Valor
            // explicitly for them as well.
            cambios.Append("INSERT IGNORE INTO `sys_tipo` (`IdTipo`, `NombreTipo`, `IdEmpresa`, `Valor`, `Modificado`, `Operacion`, `Usuario`, `Comportamiento`) VALUES ");
            cambios.Append("(7, 'sys_tipo_pesofijounitario', 1, 6, 0, 'A', 'Admin', 0), ");
            cambios.Append("(8, 'sys_tipo_multiplicadounit', 1, 7, 0, 'A', 'Admin', 0);");

            // Valor is set to IdTipo minus one for every type. Example: IdTipo 7 gets Valor 6,
            // matching the value seeded above, and IdTipo 1 gets 0.
            cambios.Append("UPDATE `sys_tipo` SET Valor=0 WHERE IdTipo=1;");
            cambios.Append("UPDATE `sys_tipo` SET Valor=1 WHERE IdTipo=2;");
            cambios.Append("UPDATE `sys_tipo` SET Valor=2 WHERE IdTipo=3;");
            cambios.Append("UPDATE `sys_tipo` SET Valor=3 WHERE IdTipo=4;");
            cambios.Append("UPDATE `sys_tipo` SET Valor=4 WHERE IdTipo=5;");
            cambios.Append("UPDATE `sys_tipo` SET Valor=5 WHERE IdTipo=6;");
            cambios.Append("UPDATE `sys_tipo` SET Valor=6 WHERE IdTipo=7;");
            cambios.Append("UPDATE `sys_tipo` SET Valor=7 WHERE IdTipo=8;");

            #endregion

            #region ADD FIELDS

            ComprobarCampo("dat_ticket_linea", "IdEtiqueta");
            cambios.Append("ALTER TABLE dat_ticket_linea ADD `IdEtiqueta` int(5) default NULL AFTER Facturada;");

            // The same column goes into the historical table with the same type and position, so
            // both tables keep parallel layouts.
            ComprobarCampo("dat_ticket_linea_historico", "IdEtiqueta");
            cambios.Append("ALTER TABLE dat_ticket_linea_historico ADD `IdEtiqueta` int(5) default NULL AFTER Facturada;");

            #endregion

            #endregion DB FIELDS AND TABLES

            return cambios.ToString();
        }

        /// <summary>
        /// Step 139→140: adds two label confirmation and print settings, then seeds substitution
        /// letters 'V' and 'W' into both letter tables.
        /// </summary>
        public static string GetChanges_139_to_140()
        {
            System.Text.StringBuilder cambios = new System.Text.StringBuilder();
            #region DB FIELDS, TABLES AND TRIGGERS

            #region ADD FIELDS

            ComprobarCampo("dat_configuracion", "ConfirmarEtiqueta");
            cambios.Append("ALTER TABLE dat_configuracion ADD `ConfirmarEtiqueta` tinyint(1) default '0' AFTER RecibirParametrosImpresion;");

            ComprobarCampo("dat_configuracion", "NombreArticuloImpresion");
            cambios.Append("ALTER TABLE dat_configuracion ADD `NombreArticuloImpresion` tinyint(1) default '0' AFTER ConfirmarEtiqueta;");

            // INSERT IGNORE skips letters already present in this table.
            cambios.Append("INSERT IGNORE INTO `sys_letras_sustitucion` (IdLetra, Representacion, ClaveTraduccion, IdEmpresa, Modificado, Operacion, Usuario ) VALUES ");
            cambios.Append("('V', 'Numero de animal de la operacion', 'NumAnimalOpeEAN13', 1, 0, 'A', 'admindfs'), ");
            cambios.Append("('W', 'Numero de formato de etiqueta', 'NumFormatoEtiEAN13', 1, 0, 'A', 'admindfs'); ");

            // This second table uses a plain INSERT, so the statement fails if 'V' or 'W' already
            // exists there.
            cambios.Append("INSERT INTO `sys_letras_sustitucion_ean128` (IdLetra, Representacion, ClaveTraduccion, IdEmpresa, Modificado, Operacion, Usuario ) VALUES ");
            cambios.Append("('V', 'Numero de animal de la operacion', 'NumAnimalOpeEAN13', 1, 0, 'A', 'admindfs'), ");
            cambios.Append("('W', 'Numero de formato de etiqueta', 'NumFormatoEtiEAN13', 1, 0, 'A', 'admindfs');");

            #endregion

            #endregion DB FIELDS AND TABLES

            return cambios.ToString();
        }

        /// <summary>
        /// Step 140→141: adds an advertising interval with per-model values, a fixed-code
        /// self-service setting and an active-section field to dat_configuracion.
        /// </summary>
        public static string GetChanges_140_to_141()
        {
            System.Text.StringBuilder cambios = new System.Text.StringBuilder();
            #region DB FIELDS, TABLES AND TRIGGERS

            #region ADD FIELDS

            ComprobarCampo("dat_configuracion", "IntervaloTiempoPublicidad");
            // Placed after TiempoEntradaPublicidadDD from step 136→137, so that step must have run
            // first.
            cambios.Append("ALTER TABLE dat_configuracion ADD `IntervaloTiempoPublicidad` decimal(11,1) default '0.0' AFTER TiempoEntradaPublicidadDD;");

            // Each UPDATE sets the interval for one scale model; rows of other models keep the 0.0
            // default. Example: model 40 gets 2.0.
            cambios.Append("UPDATE dat_configuracion SET IntervaloTiempoPublicidad = 0 WHERE IdModeloBalanza=1;");
            cambios.Append("UPDATE dat_configuracion SET IntervaloTiempoPublicidad = 5 WHERE IdModeloBalanza=20;");
            cambios.Append("UPDATE dat_configuracion SET IntervaloTiempoPublicidad = 2.0 WHERE IdModeloBalanza=40;");

            ComprobarCampo("dat_configuracion", "AutoservicioCodFijo");
            cambios.Append("ALTER TABLE dat_configuracion ADD `AutoservicioCodFijo` int(11) default '0' AFTER DestacarTexto;");

            // Sets every configuration row to 0. That matches the new column's default, so this
            // forces the value even for rows whose column already existed.
            cambios.Append("UPDATE `dat_configuracion` SET AutoservicioCodFijo = 0;");

            ComprobarCampo("dat_configuracion", "SeccionActiva");
            cambios.Append("ALTER TABLE dat_configuracion ADD `SeccionActiva` int(2) default NULL AFTER AutoservicioCodFijo;");

            #endregion

            #endregion DB FIELDS AND TABLES

            return cambios.ToString();
        }

        /// <summary>
        /// Step 141→142: recreates three tables from scratch, makes substitution letters
        /// case-sensitive and seeds 'd' and 'w', adds counter and stock warning settings, adds two
        /// dat_articulo columns between the trigger helpers, and increments a payment-mode value
        /// for model 40.
        /// </summary>
        public static string GetChanges_141_to_142()
        {
            System.Text.StringBuilder cambios = new System.Text.StringBuilder();
            #region DB FIELDS, TABLES AND TRIGGERS
            #region NEW TABLES

            // DROP then CREATE means each run of this step empties sys_com_ficheros, unlike the IF
            // NOT EXISTS tables of step 127→128.
            cambios.Append("DROP TABLE IF EXISTS sys_com_ficheros;");
            cambios.Append("CREATE TABLE `sys_com_ficheros` (");
            cambios.Append("`Id` int(11) NOT NULL,");
            cambios.Append("`Tipo` varchar(20) NOT NULL,");
            cambios.Append("`Ruta` varchar(1000) default NULL,");
            cambios.Append("`Nombre` varchar(50) default NULL,");
            cambios.Append("`Imagen` longblob,");
            cambios.Append("`Formato` longtext,");
            cambios.Append("`Origen` varchar(20) default NULL,");
            cambios.Append("`Prioridad` int(11) default NULL,");
            cambios.Append("`IdDestino` varchar(50) default NULL,");
            cambios.Append("`Destino` varchar(50) default NULL,");
            cambios.Append("`Dir_IPDestino` varchar(20) default NULL,");
            cambios.Append("`Port` int(11) default NULL,");
            cambios.Append("`BaseDatos` varchar(50) default NULL,");
            cambios.Append("`UserDB` varchar(50) default NULL,");
            cambios.Append("`PasswDB` varchar(50) default NULL,");
            cambios.Append("`TimeOutConnection` int(11) default NULL,");
            cambios.Append("`Proveedor` varchar(20) default NULL,");
            cambios.Append("`Creado` tinyint(1) default NULL,");
            cambios.Append("`Enviado` tinyint(1) default NULL,");
            cambios.Append("`NIntentos` int(11) default NULL,");
            cambios.Append("`Modificado` tinyint(1) default NULL,");
            cambios.Append("`Usuario` varchar(20) default NULL,");
            // NOT NULL with CURRENT_TIMESTAMP as the default stamps each new row with its insert
            // time.
            cambios.Append("`Fecha` timestamp NOT NULL default CURRENT_TIMESTAMP,");
            cambios.Append("PRIMARY KEY  (`Id`)");
            cambios.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            cambios.Append("DROP TABLE IF EXISTS dat_plantilla;");
            cambios.Append("CREATE TABLE `dat_plantilla` (");
            cambios.Append("`IdEmpresa` int(11) NOT NULL,");
            cambios.Append("`IdPlantilla` int(11) NOT NULL,");
            cambios.Append("`Nombre` varchar(50) default NULL,");
            cambios.Append("`Modificado` tinyint(1) default NULL,");
            cambios.Append("`Operacion` char(1) default NULL,");
            cambios.Append("`Usuario` varchar(20) default NULL,");
            // NULL-able, and refreshed on every update of the row as well as on insert.
            cambios.Append("`TimeStamp` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,");
            cambios.Append("PRIMARY KEY  (`IdEmpresa`,`IdPlantilla`)");
            cambios.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            cambios.Append("DROP TABLE IF EXISTS dat_plantilla_plu;");
            cambios.Append("CREATE TABLE `dat_plantilla_plu` (");
            cambios.Append("`IdEmpresa` int(11) NOT NULL,");
            cambios.Append("`IdPlantilla` int(11) NOT NULL,");
            cambios.Append("`IdArticulo` int(11) NOT NULL,");
            cambios.Append("`Categoria` varchar(50) default NULL,");
            cambios.Append("`Nivel1` int(11) NOT NULL,");
            cambios.Append("`Nivel2` int(11) NOT NULL,");
            cambios.Append("`Modificado` tinyint(1) default NULL,");
            cambios.Append("`Operacion` char(1) default NULL,");
            cambios.Append("`Usuario` varchar(20) default NULL,");
            cambios.Append("`TimeStmap` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,");
            // Nivel1 and Nivel2 are part of the key, so one article can appear in the same
            // template at several level positions.
            cambios.Append("PRIMARY KEY  (`IdEmpresa`,`IdPlantilla`,`IdArticulo`,`Nivel1`,`Nivel2`)");
            cambios.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            #endregion
            #region CHANGES IN TABLES

            // utf8_bin compares bytes, which makes IdLetra case-sensitive, so 'd' and 'w' become
            // keys separate from 'D' and 'W'. It must run before the REPLACE statements below.
            cambios.Append("ALTER TABLE sys_letras_sustitucion MODIFY IdLetra CHAR(1) CHARACTER set utf8 COLLATE utf8_bin NOT NULL DEFAULT '';");
            cambios.Append("ALTER TABLE sys_letras_sustitucion_ean128 MODIFY IdLetra CHAR(3) CHARACTER set utf8 COLLATE utf8_bin NOT NULL DEFAULT '';");
            
            // REPLACE deletes any row with the same key and inserts these values, so re-running it
            // rewrites 'd' and 'w' rather than failing.
            cambios.Append("REPLACE INTO sys_letras_sustitucion (IdLetra, Representacion, ClaveTraduccion, IdEmpresa, Modificado, Operacion, Usuario ) VALUES ");
            cambios.Append("('d', 'Numero de decimales del peso', 'DecimalesPeso', 1, 0, 'A', 'admindfs'), ");
            cambios.Append("('w', 'Unidades del peso', 'UnidadesPeso', 1, 0, 'A', 'admindfs'); ");

            cambios.Append("REPLACE INTO sys_letras_sustitucion_ean128 (IdLetra, Representacion, ClaveTraduccion, IdEmpresa, Modificado, Operacion, Usuario ) VALUES ");
            cambios.Append("('d', 'Numero de decimales del peso', 'DecimalesPeso', 1, 0, 'A', 'admindfs'), ");
            cambios.Append("('w', 'Unidades del peso', 'UnidadesPeso', 1, 0, 'A', 'admindfs');");


            #endregion
            #region ADD FIELDS

            ComprobarCampo("dat_configuracion", "UsarContadorYAvisos");
            cambios.Append("ALTER TABLE dat_configuracion ADD `UsarContadorYAvisos` int(11) NOT NULL default '0' AFTER NombreArticuloImpresion;");

            ComprobarCampo("dat_configuracion", "UmbralAviso");
            // The default '00' is stored as integer 0.
            cambios.Append("ALTER TABLE dat_configuracion ADD `UmbralAviso` int(11) NOT NULL default '00' AFTER UsarContadorYAvisos;");

            ComprobarCampo("dat_configuracion", "UsarSalidaCajonAvisos");
            cambios.Append("ALTER TABLE dat_configuracion ADD `UsarSalidaCajonAvisos` int(11) NOT NULL default '0' AFTER UmbralAviso;");

            ComprobarCampo("dat_configuracion", "AvisoStock");
            cambios.Append("ALTER TABLE dat_configuracion ADD `AvisoStock` int(11) NOT NULL default '0' AFTER UsarSalidaCajonAvisos;");

            ComprobarCampo("dat_configuracion", "UmbralAvisoStockPesados");
            cambios.Append("ALTER TABLE dat_configuracion ADD `UmbralAvisoStockPesados` decimal(11,3) NOT NULL default '0' AFTER AvisoStock;");

            ComprobarCampo("dat_configuracion", "UmbralAvisoStockUnitarios");
            cambios.Append("ALTER TABLE dat_configuracion ADD `UmbralAvisoStockUnitarios` int(6) NOT NULL default '0' AFTER UmbralAvisoStockPesados;");

            #endregion
            #region CHANGE TRIGGERS

            BorrarTriggerChangePrice(cambios);

            #endregion
            #region ADD FIELDS TO TABLES
            ComprobarCampo("dat_articulo", "AvisoStock");
            cambios.Append("ALTER TABLE dat_articulo ADD `AvisoStock` tinyint(1) NOT NULL default '0' AFTER PesoPieza;");

            ComprobarCampo("dat_articulo", "TextoBoton");
            cambios.Append("ALTER TABLE dat_articulo ADD `TextoBoton` varchar(50) default NULL AFTER TextoLibre;");
            #endregion
            #region TRIGGERS

            CrearTriggerChangePrice(cambios);

            #endregion
            #region ADD FIELDS

            // Inserted after UsarSalidaCajonAvisos, which was added earlier in this same script.
            // The column therefore lands between UsarSalidaCajonAvisos and AvisoStock.
            ComprobarCampo("dat_configuracion", "ControlStock");
            cambios.Append("ALTER TABLE dat_configuracion ADD `ControlStock` int(11) NOT NULL default '0' AFTER UsarSalidaCajonAvisos;");

            ComprobarCampo("dat_balanza", "EnviarImagenes");
            cambios.Append("ALTER TABLE dat_balanza ADD `EnviarImagenes` tinyint(1) default '1' AFTER ActivedScale;");

            // Adds 1 on every run. Applying this step twice raises DosModosPago by 2 for model 40
            // rows.
            cambios.Append("UPDATE `dat_configuracion` SET DosModosPago = DosModosPago + 1 WHERE IdModeloBalanza = 40;");
            #endregion
            #endregion DB FIELDS AND TABLES
            
            // All statements from this step are returned as one string for a single execution.
            return cambios.ToString();
        }

    }
}

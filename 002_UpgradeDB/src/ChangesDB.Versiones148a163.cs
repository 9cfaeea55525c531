/*
 * Builds, for each revision step from 148 to 163, one string of semicolon-terminated MySQL
 * statements. The statements alter tables and seed rows for label fields, configuration flags,
 * customers, packs, schedules and access profiles. Each GetChanges method creates its own
 * StringBuilder, appends statements in the order they must run and returns them joined. The
 * methods share no state; they only call ComprobarCampo, ExisteTabla and the trigger helpers.
 * Several ALTER statements place a column AFTER one that an earlier step adds, so the steps assume
 * they are applied in ascending revision order. One step also deletes a file on disk while it
 * builds its string.
 */
namespace UpgradeDB
{
    partial class ChangesDB
    {
        #region From rev. 148 to 149

        /// <summary>
        /// Adds three configuration flags and reseeds label fields 94–96 for model 20. The three
        /// ALTERs chain their AFTER clauses: ImprimirTextoDesbordado goes after
        /// EtiquetaAutoextensible, and EstiloTablaNutricional goes after ImprimirTextoDesbordado.
        /// If the appends were reordered, a statement would name a column that does not exist yet.
        /// </summary>
        public static string GetChanges_148_to_149()
        {
            // The returned string is every appended statement in order, each ended by its own
            // semicolon, with nothing between them.
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            // In every step, ComprobarCampo is called with the same table and column names just
            // before the ALTER that adds that column.
            ComprobarCampo("dat_configuracion", "EtiquetaAutoextensible");
            sbSQL.Append("ALTER TABLE dat_configuracion ADD `EtiquetaAutoextensible` tinyint(1) default '0' AFTER `UmbralAvisoStockUnitarios`;");
            ComprobarCampo("dat_configuracion", "ImprimirTextoDesbordado");
            sbSQL.Append("ALTER TABLE dat_configuracion ADD `ImprimirTextoDesbordado` tinyint(1) default '0' AFTER `EtiquetaAutoextensible`;");
            ComprobarCampo("dat_configuracion", "EstiloTablaNutricional");
            sbSQL.Append("ALTER TABLE dat_configuracion ADD `EstiloTablaNutricional` int(11) default '0' AFTER `ImprimirTextoDesbordado`;");
			
			// Removes any rows for fields 94, 95 and 96 of company 1 and model 20 before the
			// REPLACE below. Those three fields then hold exactly the values listed there,
			// whatever was stored before.
			sbSQL.Append("DELETE FROM sys_campos_etiqueta WHERE IdEmpresa = 1 AND IdModeloBalanza= 20 AND (IdCampo = 94 OR IdCampo = 95 OR IdCampo = 96);");

            // REPLACE overwrites a row that collides on a unique key instead of failing.
            // OrdenAgrupacion and OrdenCampos place each field inside its Agrupacion group. For
            // example, PesoConSimbolo sits in group 'Peso' with group order 5 and field order 9.
            sbSQL.Append("REPLACE INTO sys_campos_etiqueta (IdEmpresa, IdModeloBalanza, IdCampo, NombreCampo, ValorEnBD, Agrupacion, OrdenAgrupacion, OrdenCampos, Modificado, Operacion, Usuario) VALUES ");
            sbSQL.Append("(1,20,94,'PesoConSimbolo','dat_articulo.PesoConSimbolo','Peso',5,9,0,'A','adminDFS'),");
            sbSQL.Append("(1,20,95,'PrecioConSimbolo','dat_articulo.PrecioConIvaConSimbolo','Precio',4,9,0,'A','adminDFS'),");
            sbSQL.Append("(1,20,96,'ImporteConSimbolo','dat_articulo.ImporteConSimbolo','Importe',3,17,0,'A','adminDFS');");
			
			// Widens TextoExtendido to MySQL text, which holds up to 65,535 bytes per value.
			sbSQL.Append("ALTER TABLE dat_txtextendido MODIFY TextoExtendido text;");

            return sbSQL.ToString();
        }

        #endregion

        #region From rev. 149 to 150

        public static string GetChanges_149_to_150()
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            // Nuevo campo rango fechas para la etiqueta
            sbSQL.Append("INSERT INTO sys_campos_etiqueta (IdEmpresa, IdModeloBalanza, IdCampo, NombreCampo, ValorEnBD, Agrupacion, OrdenAgrupacion, OrdenCampos, Modificado, Operacion, Usuario) VALUES ");
            // The offer date-range field is id 192 for model 20, in group 'Fechas' with group
            // order 8 and field order 12, and reads dat_ofertas_temporales.Fechas.
            sbSQL.Append("(1,20,192,'RangoOferta','dat_ofertas_temporales.Fechas','Fechas',8,12,0,'A','adminDFS');");

            return sbSQL.ToString();
        }

        #endregion

        #region From rev. 150 to 151

        public static string GetChanges_150_to_151()
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            // Nuevo campo en la etiqueta
            sbSQL.Append("REPLACE INTO sys_campos_etiqueta (IdEmpresa, IdModeloBalanza, IdCampo, NombreCampo, ValorEnBD, Agrupacion, OrdenAgrupacion, OrdenCampos, Modificado, Operacion, Usuario) VALUES ");
            // Field 180 for model 20 goes into group 'Articulos' with group order 2 and field
            // order 31, and reads dat_nutricionales_preguntas.TextoVertical.
            sbSQL.Append("(1,20,180,'TextoNutricionalVertical','dat_nutricionales_preguntas.TextoVertical','Articulos',2,31,0,'A','adminDFS');");

            return sbSQL.ToString();
        }

        #endregion

        #region From rev. 151 to 152

        /// <summary>
        /// Seeds the symbol-formatted weight, price and amount fields for model 1 under ids 94–96,
        /// which model 20 received in the 148→149 step. It also adds ids 146–148 for offer price,
        /// amount after offer and offer range. IdModeloBalanza tells rows apart, so the same field
        /// can carry a different id per model: RangoOferta is 148 here but 192 for model 20.
        /// </summary>
        public static string GetChanges_151_to_152()
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();
			
			// Nuevo campo PesoConSimbol
			sbSQL.Append("REPLACE INTO sys_campos_etiqueta (IdEmpresa, IdModeloBalanza, IdCampo, NombreCampo, ValorEnBD, Agrupacion, OrdenAgrupacion, OrdenCampos, Modificado, Operacion, Usuario) VALUES ");
            // Rows 94–96 repeat the group, group order and field order values used for model 20,
            // so both models list these fields in the same positions.
            sbSQL.Append("(1, 1, 94, 'PesoConSimbolo', 'dat_articulo.PesoConSimbolo', 'Peso', 5, 9, 0, 'A', 'adminDFS'),");
            sbSQL.Append("(1, 1, 95, 'PrecioConSimbolo', 'dat_articulo.PrecioConIvaConSimbolo', 'Precio', 4, 9, 0, 'A', 'adminDFS'),");
            sbSQL.Append("(1, 1, 96, 'ImporteConSimbolo', 'dat_articulo.ImporteConSimbolo', 'Importe', 3, 17, 0, 'A', 'adminDFS'),");
			sbSQL.Append("(1, 1, 146, 'PrecioOfertaConSimbolo', 'dat_articulo.PrecioOfertaConSimbolo', 'Precio', 4, 8, 0, 'A', 'adminDFS'),");
            sbSQL.Append("(1, 1, 147, 'ImporteDespuesOfertaConSimbolo', 'dat_articulo.ImporteDespuesOfertaConSimbolo', 'Importe', 3, 16, 0, 'A', 'adminDFS'),");
            sbSQL.Append("(1, 1, 148, 'RangoOferta', 'dat_ofertas_temporales.Fechas', 'Fechas', 8, 12, 0, 'A', 'adminDFS');");

            return sbSQL.ToString();
        }

        #endregion

        #region From rev. 152 to 153

        public static string GetChanges_152_to_153()
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            // Eliminamos el trigger
            BorrarTriggerChangePrice(sbSQL);

            // IncrementoPrecioEstandar in dat_articulo
            ComprobarCampo("dat_articulo", "IncrementoPrecioEstandar");
            // This ALTER sits between BorrarTriggerChangePrice and CrearTriggerChangePrice, and
            // both calls receive this same builder. Whatever they append therefore lands before
            // and after the column addition. Moving this line outside that pair changes that
            // order. Existing articles take 0.000.
            sbSQL.Append("ALTER TABLE dat_articulo ADD `IncrementoPrecioEstandar` double(15,3) default '0.000' AFTER `PrecioEstandar`;");

            // Creamos el trigger
            CrearTriggerChangePrice(sbSQL);

            // MargenPrecio in dat_ticket_linea
            ComprobarCampo("dat_ticket_linea", "MargenPrecio");
            // MargenPrecio is decimal(15,3), so ticket lines keep an exact three-decimal value,
            // while the article column above is a double.
            sbSQL.Append("ALTER TABLE dat_ticket_linea ADD `MargenPrecio` decimal(15,3) default '0.000' AFTER `Precio`;");

            return sbSQL.ToString();
        }

        #endregion

        #region From rev. 153 to 154

        public static string GetChanges_153_to_154()
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            ComprobarCampo("dat_configuracion", "ImprimirEAN5");
            // EstiloTablaNutricional is added in the 148→149 step, so this statement depends on
            // that step having run first.
            sbSQL.Append("ALTER TABLE dat_configuracion ADD `ImprimirEAN5` tinyint(1) default '0' AFTER `EstiloTablaNutricional`;");

            ComprobarCampo("dat_importacion", "CodePage");
            // CodePage defaults to NULL rather than 0, so existing import rows read NULL, which no
            // numeric code page can be confused with.
            sbSQL.Append("ALTER TABLE dat_importacion ADD `CodePage` int(11) default NULL AFTER `SeparadorCampos`;");

            return sbSQL.ToString();
        }

        #endregion

        #region From rev. 154 to 155

        /// <summary>
        /// Combines schema changes, seed data and a file-system side effect. The NoPrice profile
        /// gets view-only margin controls on frmArticulo, and customers get label columns. The
        /// increment column from the 152→153 step is renamed to Margen with the full definition
        /// double(15,3) default '0.000', and customer label fields are seeded for model 20.
        /// </summary>
        public static string GetChanges_154_to_155()
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            // Controles del margen
            sbSQL.Append("REPLACE INTO `sys_seg_controles` (`IdVentana`, `IdControl`, `IdPerfilSeguridad`, `Visible`, `Modificable`, `Texto`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES");
            // Each row gives the NoPrice profile Visible 1 and Modificable 0 for one frmArticulo
            // control. Under that profile the margin controls are shown but not editable.
            sbSQL.Append("('frmArticulo', 'txtIncremento', 'NoPrice', 1, 0, null, 1, 0, 'A', 'admindfs'),");
            sbSQL.Append("('frmArticulo', 'lblIvamargen', 'NoPrice', 1, 0, null, 1, 0, 'A', 'admindfs'),");
            sbSQL.Append("('frmArticulo', 'lblPorcIncremento', 'NoPrice', 1, 0, null, 1, 0, 'A', 'admindfs'),");
            sbSQL.Append("('frmArticulo', 'lblIgualInc', 'NoPrice', 1, 0, null, 1, 0, 'A', 'admindfs'),");
            sbSQL.Append("('frmArticulo', 'lblResultado', 'NoPrice', 1, 0, null, 1, 0, 'A', 'admindfs'),");
            sbSQL.Append("('frmArticulo', 'lblIncremento', 'NoPrice', 1, 0, null, 1, 0, 'A', 'admindfs');");

            // Borrar fichero rateitem.xml por si acaso
			if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\Config\\RateItem.xml"))
			{
                // The deletion happens when this method is called, not when the returned SQL is
                // executed. Building the string for this step therefore removes the file even if
                // the statements never run. The Exists check limits the delete to when the file is
                // present.
                System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + "\\Config\\RateItem.xml");
			}

            // Datos adicionales del cliente para su posible etiqueta
            ComprobarCampo("dat_cliente", "FormatoEtiqueta");
            // Existing customers get label format 0 and a NULL EAN. EAN is placed AFTER
            // FormatoEtiqueta, so these two appends must stay in this order.
            sbSQL.Append("ALTER TABLE dat_cliente ADD `FormatoEtiqueta` int(11) default '0' AFTER `NIF`;");
            ComprobarCampo("dat_cliente", "EAN");
            sbSQL.Append("ALTER TABLE dat_cliente ADD `EAN` varchar(20) default NULL AFTER `FormatoEtiqueta`;");

            // Cambio nombre del campo Incremento por margen
            sbSQL.Append("ALTER TABLE dat_articulo CHANGE `IncrementoPrecioEstandar` `Margen` double(15,3) default '0.000';");


            // Campos nuevos de cliente y articulo en la etiqueta
            sbSQL.Append("REPLACE INTO sys_campos_etiqueta (IdEmpresa, IdModeloBalanza, IdCampo, NombreCampo, ValorEnBD, Agrupacion, OrdenAgrupacion, OrdenCampos, Modificado, Operacion, Usuario) VALUES ");
            // Fields 186–191 all go into group 'Miscelaneas' with group order 11 and field orders
            // 8 to 13. Each field reads one dat_cliente column.
            sbSQL.Append("(1,20,186,'NumeroCliente','dat_cliente.IdCliente','Miscelaneas',11,8,0,'A','adminDFS'),");
            sbSQL.Append("(1,20,187,'NombreCliente','dat_cliente.Nombre','Miscelaneas',11,9,0,'A','adminDFS'),");
            sbSQL.Append("(1,20,188,'Direccion','dat_cliente.Direccion','Miscelaneas',11,10,0,'A','adminDFS'),");
            sbSQL.Append("(1,20,189,'CodigoPostal','dat_cliente.CodPostal','Miscelaneas',11,11,0,'A','adminDFS'),");
            sbSQL.Append("(1,20,190,'Localidad','dat_cliente.Localidad','Miscelaneas',11,12,0,'A','adminDFS'),");
            sbSQL.Append("(1,20,191,'NIF','dat_cliente.NIF','Miscelaneas',11,13,0,'A','adminDFS');");
			
            return sbSQL.ToString();
        }

        #endregion

        #region From rev. 155 to 156

        /// <summary>
        /// Chained after ImprimirEAN5 from the 153→154 step. NOT NULL with default '0' means every
        /// existing configuration row receives 0.
        /// </summary>
        public static string GetChanges_155_to_156()
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            ComprobarCampo("dat_configuracion", "RetardoCopiaEtiqueta");
            sbSQL.Append("ALTER TABLE dat_configuracion ADD `RetardoCopiaEtiqueta` int(11) NOT NULL default '0' AFTER `ImprimirEAN5`;");

            return sbSQL.ToString();
        }

        #endregion

        #region From rev. 156 to 157

        /// <summary>
        /// Two non-nullable flags are chained after RetardoCopiaEtiqueta from the previous step, so
        /// existing rows get 0 in both.
        /// </summary>
        public static string GetChanges_156_to_157()
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            ComprobarCampo("dat_configuracion", "ImprimirTrazaTicket");
            sbSQL.Append("ALTER TABLE dat_configuracion ADD `ImprimirTrazaTicket` tinyint(1) NOT NULL default '0' AFTER `RetardoCopiaEtiqueta`;");
            ComprobarCampo("dat_configuracion", "ConvertirNoPesado");
            sbSQL.Append("ALTER TABLE dat_configuracion ADD `ConvertirNoPesado` tinyint(1) NOT NULL default '0' AFTER `ImprimirTrazaTicket`;");

            return sbSQL.ToString();
        }
        #endregion

        #region From rev. 157 to 158

        /// <summary>
        /// Creates two access profiles and their menu entries, then adds a configuration flag to
        /// dat_configuracion_dfs.
        /// </summary>
        public static string GetChanges_157_to_158()
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            // Perfiles en el control de acceso
            sbSQL.Append("REPLACE INTO `sys_seg_perfil` (`IdPerfilSeguridad`, `DescripcionPerfil`, `ModificarPrecios`, `ModificarTiendaBalanza`, `ModificarAsociaciones`, `EnviarModificaciones`, `PedirVentas`, `FinDeDia`, `Inicializacion`, `EnviarFicheros`, `Visible`, `Administrador`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`, `TimeStamp`, `Fecha`) VALUES");
            // Item_List has ModificarPrecios and EnviarModificaciones set to 1 and every other
            // permission flag set to 0. List has every permission flag set to 0 and only Visible
            // set to 1. Neither profile is Administrador.
            sbSQL.Append("('Item_List','Cliente Tienda Ejemplo',1,0,0,1,0,0,0,0,1,0,1,0,'A','admindfs','2017-03-22 13:06:52',NULL),");
            sbSQL.Append("('List','Solo ver y exportar Listados',0,0,0,0,0,0,0,0,1,0,1,0,'A','admindfs','2017-03-22 13:15:51',NULL);");

		// A menu row hangs under the row whose IdNombre equals its IdPadre; rows with IdPadre NULL
		// are top level and are sorted by Orden. For Item_List the top level is Separador (40),
		// Menu Articulos (50), Separador2 (130), Separador3 (160) and Listados (170). Accion names
		// the form an entry opens and is NULL for parents and separators.
		sbSQL.Append("REPLACE INTO `sys_seg_menu` (`IdPerfilSeguridad`, `IdMenu`, `IdNombre`, `IdPadre`, `IdClaveTraduccion`, `Icono`, `Orden`, `Visible`, `Accion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`, `TimeStamp`) VALUES ");
            // Articulos (Orden 10) and Articulo Alta rapida (Orden 20) are the two children of
            // Menu Articulos for this profile.
            sbSQL.Append("('Item_List','Mantenimiento','Articulo Alta rapida','Menu Articulos','dat_articulo_AltaRapida',NULL,20,1,'frmArticuloAltaRapida',1,0,'A','admindfs','2015-02-26 09:43:00'),");
            sbSQL.Append("('Item_List','Mantenimiento','Articulos','Menu Articulos','dat_articulo_Titulo',NULL,10,1,'frmArticulo',1,0,'A','admindfs','2015-03-02 09:56:26'),");
            sbSQL.Append("('Item_List','Mantenimiento','Grafica500Simple','Grupos grafica','Gama500',NULL,2,1,'FrmAsocPublicidadGraficaSimple',1,0,'A','admindfs','2015-02-26 12:43:52'),");
            sbSQL.Append("('Item_List','Mantenimiento','GraficaSerieL','Grupos grafica','SerieL',NULL,1,1,'FrmGruposPublicidadGrafica',1,0,'A','admindfs','2015-02-26 12:43:57'),");
            sbSQL.Append("('Item_List','Mantenimiento','Listado articulos por balanza','Listados','mnuLArticulosPorBalanza',NULL,40,1,'FrmListadoArticulosPorBalanza',1,0,'A','admindfs','2015-02-26 09:52:27'),");
            sbSQL.Append("('Item_List','Mantenimiento','Listado detalle tickets','Listados','mnuLDetalleTickets',NULL,10,1,'FrmListadoDetalleTickets',1,0,'A','admindfs','2015-02-26 09:52:30'),");
            sbSQL.Append("('Item_List','Mantenimiento','Listado formas pago','Listados','mnuLFormasPago',NULL,30,1,'FrmListadoFormasPago',1,0,'A','admindfs','2015-02-26 09:52:33'),");
            sbSQL.Append("('Item_List','Mantenimiento','Listado personalizado','Listados','mnuListadoPersonalizado',NULL,20,1,'FrmListadoPersonalizado',1,0,'A','admindfs','2015-02-26 09:52:36'),");
            sbSQL.Append("('Item_List','Mantenimiento','Listado ventas por articulo','Listados','frmLBVentasArtlblTitulo',NULL,50,1,'FrmVentasPorArticulo',1,0,'A','admindfs','2015-02-26 09:52:43'),");
            sbSQL.Append("('Item_List','Mantenimiento','Listado ventas por vendedor','Listados','frmLBVentasEmplblTitulo',NULL,60,1,'FrmVentasPorVendedor',1,0,'A','admindfs','2015-02-26 09:52:45'),");
            sbSQL.Append("('Item_List','Mantenimiento','Listados',NULL,'mnuMListados',NULL,170,1,NULL,1,0,'A','admindfs','2015-02-26 09:52:48'),");
            sbSQL.Append("('Item_List','Mantenimiento','Menu Articulos',NULL,'mnuMArticulo',NULL,50,1,NULL,1,0,'A','admindfs','2015-03-02 09:56:58'),");
            sbSQL.Append("('Item_List','Mantenimiento','Separador',NULL,NULL,NULL,40,1,NULL,1,0,'A','admindfs','2015-02-26 14:45:19'),");
            sbSQL.Append("('Item_List','Mantenimiento','Separador2',NULL,NULL,NULL,130,1,NULL,1,0,'A','admindfs','2015-02-26 14:45:21'),");
            sbSQL.Append("('Item_List','Mantenimiento','Separador3',NULL,NULL,NULL,160,1,NULL,1,0,'A','admindfs','2015-02-26 14:45:27'),");
            // The List profile receives only the Listados parent and its six report entries, with
            // the same orders 10 to 60 as Item_List. It gets no article or graphic entries.
            sbSQL.Append("('List','Mantenimiento','Listado articulos por balanza','Listados','mnuLArticulosPorBalanza',NULL,40,1,'FrmListadoArticulosPorBalanza',1,0,'A','admindfs','2015-02-26 09:52:27'),");
            sbSQL.Append("('List','Mantenimiento','Listado detalle tickets','Listados','mnuLDetalleTickets',NULL,10,1,'FrmListadoDetalleTickets',1,0,'A','admindfs','2015-02-26 09:52:30'),");
            sbSQL.Append("('List','Mantenimiento','Listado formas pago','Listados','mnuLFormasPago',NULL,30,1,'FrmListadoFormasPago',1,0,'A','admindfs','2015-02-26 09:52:33'),");
            sbSQL.Append("('List','Mantenimiento','Listado personalizado','Listados','mnuListadoPersonalizado',NULL,20,1,'FrmListadoPersonalizado',1,0,'A','admindfs','2015-02-26 09:52:36'),");
            sbSQL.Append("('List','Mantenimiento','Listado ventas por articulo','Listados','frmLBVentasArtlblTitulo',NULL,50,1,'FrmVentasPorArticulo',1,0,'A','admindfs','2015-02-26 09:52:43'),");
            sbSQL.Append("('List','Mantenimiento','Listado ventas por vendedor','Listados','frmLBVentasEmplblTitulo',NULL,60,1,'FrmVentasPorVendedor',1,0,'A','admindfs','2015-02-26 09:52:45'),");
            sbSQL.Append("('List','Mantenimiento','Listados',NULL,'mnuMListados',NULL,170,1,NULL,1,0,'A','admindfs','2015-02-26 09:52:48');");

            ComprobarCampo("dat_configuracion_dfs", "NoEnviarConfiguracion");
            // Existing rows take 0 for this new integer flag.
            sbSQL.Append("ALTER TABLE dat_configuracion_dfs ADD `NoEnviarConfiguracion` int(11) default '0' AFTER `GenerarFicheroInventario`;");

            return sbSQL.ToString();
        }

        #endregion

        #region From rev. 158 to 159

        public static string GetChanges_158_to_159()
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            // Moves eight existing model-80 fields to OrdenCampos 34–41; for example, field 16
            // becomes 34 and field 256 becomes 41. The ten new text fields below take 24–33, so
            // they sort ahead of the moved fields without overlapping them.
            sbSQL.Append("UPDATE sys_campos_etiqueta SET OrdenCampos =34  where IdCampo = 16 and IdModeloBalanza=80;");
            sbSQL.Append("UPDATE sys_campos_etiqueta SET OrdenCampos =35  where IdCampo = 73 and IdModeloBalanza=80;");
            sbSQL.Append("UPDATE sys_campos_etiqueta SET OrdenCampos =36  where IdCampo = 74 and IdModeloBalanza=80;");
            sbSQL.Append("UPDATE sys_campos_etiqueta SET OrdenCampos =37  where IdCampo = 75 and IdModeloBalanza=80;");
            sbSQL.Append("UPDATE sys_campos_etiqueta SET OrdenCampos =38  where IdCampo = 278 and IdModeloBalanza=80;");
            sbSQL.Append("UPDATE sys_campos_etiqueta SET OrdenCampos =39  where IdCampo = 94 and IdModeloBalanza=80;");
            sbSQL.Append("UPDATE sys_campos_etiqueta SET OrdenCampos =40  where IdCampo = 154 and IdModeloBalanza=80;");
            sbSQL.Append("UPDATE sys_campos_etiqueta SET OrdenCampos =41  where IdCampo = 256 and IdModeloBalanza=80;");
            // All ten rows use group 'Articulos' with group order 2, and OrdenCampos rises with
            // the text number as N+3. For example, Texto21 gets 24 and Texto30 gets 33.
            sbSQL.Append("REPLACE INTO `sys_campos_etiqueta` (`IdEmpresa`, `IdModeloBalanza`, `IdCampo`, `NombreCampo`, `ValorEnBD`, `Agrupacion`, `OrdenAgrupacion`, `OrdenCampos`, `Modificado`, `Operacion`, `Usuario` ) VALUES ");
            sbSQL.Append("(1,80,285,'Texto21','Articulo.Texto21','Articulos',2,24,0,'A','admindfs'),");
            sbSQL.Append("(1,80,286,'Texto22','Articulo.Texto22','Articulos',2,25,0,'A','admindfs'),");
            sbSQL.Append("(1,80,287,'Texto23','Articulo.Texto23','Articulos',2,26,0,'A','admindfs'),");
            sbSQL.Append("(1,80,288,'Texto24','Articulo.Texto24','Articulos',2,27,0,'A','admindfs'),");
            sbSQL.Append("(1,80,289,'Texto25','Articulo.Texto25','Articulos',2,28,0,'A','admindfs'),");
            sbSQL.Append("(1,80,290,'Texto26','Articulo.Texto26','Articulos',2,29,0,'A','admindfs'),");
            sbSQL.Append("(1,80,291,'Texto27','Articulo.Texto27','Articulos',2,30,0,'A','admindfs'),");
            sbSQL.Append("(1,80,292,'Texto28','Articulo.Texto28','Articulos',2,31,0,'A','admindfs'),");
            sbSQL.Append("(1,80,293,'Texto29','Articulo.Texto29','Articulos',2,32,0,'A','admindfs'),");
            sbSQL.Append("(1,80,294,'Texto30','Articulo.Texto30','Articulos',2,33,0,'A','admindfs');");

            return sbSQL.ToString();
        }

		#endregion

        #region From rev. 159 to 160

        /// <summary>
        /// Creates the pack composition table if it is absent, registers a pack type and adds an
        /// IdPack column to both current and historic ticket lines.
        /// </summary>
        public static string GetChanges_159_to_160()
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            // Tabla de composicion del pack
            if (!ExisteTabla("dat_articulo_pack"))
            {
                // This block runs only when ExisteTabla reports the table missing, so a repeated
                // run appends no CREATE TABLE. The composite primary key (IdPack, IdArticulo)
                // allows one row per article within a pack, and Unidades holds its quantity.
                sbSQL.Append("CREATE TABLE `dat_articulo_pack` (");
                sbSQL.Append("`IdPack` int(11) NOT NULL,");
                sbSQL.Append("`IdArticulo` int(11) default NULL,");
                sbSQL.Append("`Unidades` int(11) default NULL,");
                sbSQL.Append("`PrecioConIVA` double(15,6) default '0.000000' COMMENT 'Precio con IVA.\r\nPrice with VAT.',");
                sbSQL.Append("PRIMARY KEY  (`IdPack`, `IdArticulo`)");
                sbSQL.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");
            }

            // Nuevo tipo sys_tipo_pack
            sbSQL.Append("INSERT IGNORE INTO `sys_tipo` (`IdTipo`, `NombreTipo`, `IdEmpresa`, `Valor`, `Modificado`, `Operacion`, `Usuario`, `Comportamiento`) VALUES ");
            // INSERT IGNORE skips the row when it collides with an existing unique key, so a type
            // row that is already stored stays unchanged.
            sbSQL.Append("(9, 'sys_tipo_pack', 1, 8, 0, 'A', 'Admin', 0);");

            // Campo IdPack en la tabla dat_ticket_linea
            ComprobarCampo("dat_ticket_linea", "IdPack");
            // IdPack is NOT NULL with default 0, so every existing ticket line gets 0. The
            // historic table receives the same column at the same position after IdEtiqueta.
            sbSQL.Append("ALTER TABLE dat_ticket_linea ADD `IdPack` int(11) NOT NULL default '0' AFTER `IdEtiqueta`;");
            ComprobarCampo("dat_ticket_linea_historico", "IdPack");
            sbSQL.Append("ALTER TABLE dat_ticket_linea_historico ADD `IdPack` int(11) NOT NULL default '0' AFTER `IdEtiqueta`;");

            return sbSQL.ToString();
        }
        #endregion

        #region From rev. 160 to 161

        /// <summary>
        /// Adds the company and change-tracking columns to dat_articulo_pack, a table that exists
        /// only after the 159→160 step. The columns are chained one AFTER another, starting from
        /// PrecioConIVA, so their appends must keep this order.
        /// </summary>
        public static string GetChanges_160_to_161()
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            // Campos de control de modificacion en la tabla dat_articulo_pack
            ComprobarCampo("dat_articulo_pack", "IdEmpresa");
            // The NOT NULL default assigns company 1 to every pack row already stored.
            sbSQL.Append("ALTER TABLE dat_articulo_pack ADD `IdEmpresa` int(11) NOT NULL default '1' COMMENT 'Id Empresa del articulo.\r\nCompany ID of the article.' AFTER `PrecioConIVA`;");
            ComprobarCampo("dat_articulo_pack", "Modificado");
            sbSQL.Append("ALTER TABLE dat_articulo_pack ADD `Modificado` tinyint(1) default NULL COMMENT '0 No modificado, 1 Modificado\r\n0 Not modified , 1 Modified' AFTER `IdEmpresa`;");
            ComprobarCampo("dat_articulo_pack", "Operacion");
            sbSQL.Append("ALTER TABLE dat_articulo_pack ADD `Operacion` char(1) default NULL COMMENT 'A=Alta, M=Modificado, B=Borrado\r\nA=New, M=Modified, B=Deleted' AFTER `Modificado`;");
            ComprobarCampo("dat_articulo_pack", "Usuario");
            sbSQL.Append("ALTER TABLE dat_articulo_pack ADD `Usuario` varchar(20) default NULL COMMENT 'Usuario de creacion o modificacion.\r\nCreation or modification user.' AFTER `Operacion`;");
            ComprobarCampo("dat_articulo_pack", "TimeStamp");
            // With default CURRENT_TIMESTAMP an insert records its time. Because there is no ON
            // UPDATE clause, MySQL does not refresh this value when a row changes.
            sbSQL.Append("ALTER TABLE dat_articulo_pack ADD `TimeStamp` timestamp NULL default CURRENT_TIMESTAMP COMMENT 'Fecha y hora de la ultima modificacion del registro.' AFTER `Usuario`;");

            return sbSQL.ToString();
        }
        #endregion

        #region From rev. 161 to 162

        /// <summary>
        /// Adds a PDF417 traceability setting, a filter and an export file path for scale
        /// schedules, and seven weekday flags on dat_programacion.
        /// </summary>
        public static string GetChanges_161_to_162()
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            ComprobarCampo("dat_configuracion", "TrazabilidadPDF417");
            // In MySQL, int(1) only sets a display width; the column still stores a full int
            // range.
            sbSQL.Append("ALTER TABLE dat_configuracion ADD `TrazabilidadPDF417` int(1) NOT NULL default '0' AFTER `ConvertirNoPesado`;");

            ComprobarCampo("dat_programacion_balanzas", "Filtro");
            sbSQL.Append("ALTER TABLE dat_programacion_balanzas ADD `Filtro` varchar(255) default NULL AFTER `IdAccion`;");
            ComprobarCampo("dat_programacion_balanzas", "FicheroExportacion");
            sbSQL.Append("ALTER TABLE dat_programacion_balanzas ADD `FicheroExportacion` varchar(1000) default NULL AFTER `Orden`;");

            // Dias de la semana
            ComprobarCampo("dat_programacion", "Lunes");
            // The weekday columns are chained Lunes to Domingo, each AFTER the one before, so they
            // follow TiempoRepeticion in week order. Existing schedules get 0 in all seven.
            sbSQL.Append("ALTER TABLE dat_programacion ADD `Lunes` tinyint(1) default '0' AFTER `TiempoRepeticion`;");
            ComprobarCampo("dat_programacion", "Martes");
            sbSQL.Append("ALTER TABLE dat_programacion ADD `Martes` tinyint(1) default '0' AFTER `Lunes`;");
            ComprobarCampo("dat_programacion", "Miercoles");
            sbSQL.Append("ALTER TABLE dat_programacion ADD `Miercoles` tinyint(1) default '0' AFTER `Martes`;");
            ComprobarCampo("dat_programacion", "Jueves");
            sbSQL.Append("ALTER TABLE dat_programacion ADD `Jueves` tinyint(1) default '0' AFTER `Miercoles`;");
            ComprobarCampo("dat_programacion", "Viernes");
            sbSQL.Append("ALTER TABLE dat_programacion ADD `Viernes` tinyint(1) default '0' AFTER `Jueves`;");
            ComprobarCampo("dat_programacion", "Sabado");
            sbSQL.Append("ALTER TABLE dat_programacion ADD `Sabado` tinyint(1) default '0' AFTER `Viernes`;");
            ComprobarCampo("dat_programacion", "Domingo");
            sbSQL.Append("ALTER TABLE dat_programacion ADD `Domingo` tinyint(1) default '0' AFTER `Sabado`;");


            return sbSQL.ToString();
        }
        #endregion

        #region From rev. 162 to 163

        public static string GetChanges_162_to_163()
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            // Libras
            sbSQL.Append("REPLACE INTO `sys_campos_etiqueta` (`IdEmpresa`, `IdModeloBalanza`, `IdCampo`, `NombreCampo`, `ValorEnBD`, `Agrupacion`, `OrdenAgrupacion`, `OrdenCampos`, `Modificado`, `Operacion`, `Usuario` ) VALUES ");
            // Field 295, PesoBrutoLibras, is added for model 80 in group 'Peso' with group order 5
            // and field order 19. Its ValorEnBD is stored as the literal shown, not as a
            // table.column reference like the other fields.
            sbSQL.Append("(1,80,295,'PesoBrutoLibras','0,159','Peso',5,19,0,'A','admindfs');");

            return sbSQL.ToString();
        }
        #endregion
    }
}

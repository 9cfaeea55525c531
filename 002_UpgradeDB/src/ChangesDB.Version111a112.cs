/*
 * Builds the SQL script that moves the database from schema version 111 to 112 and returns it as
 * one string. Two things happen at once, while the text is still being built: a lookup in
 * information_schema, the ComprobarCampo calls, and the deletion of layout XML files under the
 * Config folder. The returned text creates and fills the application identifier table
 * `sys_tabla_ias`, adds columns to several existing tables, recreates the ticket numbering and
 * scale-lot tables, and adds two menu rows. Order matters inside the text, because several ALTER
 * statements place a new column AFTER a column that an earlier statement in the same script adds.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace UpgradeDB
{
    partial class ChangesDB
    {
        /// <summary>
        /// Returns every statement joined with no separator other than the trailing semicolon that
        /// each one carries, so the text only works when run as one multi-statement batch. Apart
        /// from the information_schema query, no statement is run here. Side effects on disk happen
        /// before the string is returned, so they stay in place even if the script later fails. If
        /// a file deletion throws, no script is returned at all, but any earlier deletions and
        /// ComprobarCampo calls have already taken effect.
        /// </summary>
        public static string GetChanges_111_to_112()
        {
            // Collects the whole script. Every Append must end in a semicolon, or it would merge
            // with the next statement.
            StringBuilder sbSql = new StringBuilder();
            // Receives the column count from the information_schema lookup and is not used after
            // that check.
            int aux;

            // Counts columns named PosicionInicialPadre in the connected schema, giving 0 or 1. A
            // null scalar becomes an empty string through Convert.ToString, so TryParse fails and
            // leaves aux at 0. That case is treated the same as a missing column.
            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT COUNT(*) FROM information_schema.columns WHERE TABLE_SCHEMA='" + AccesoDatosGenerico.Cadenaconexion.Database + "' AND TABLE_NAME='dat_importacion_campos' AND COLUMN_NAME='PosicionInicialPadre'")), out aux);
            // The check reflects the database as it is now, while the script is being built, and
            // not when the script runs.
            if (aux > 0)
            {
                // Dropping first lets the unconditional ADD below succeed on a database that
                // already has the column. Any values stored in it are lost, and the column comes
                // back empty in its fixed position.
                sbSql.Append("ALTER TABLE dat_importacion_campos DROP PosicionInicialPadre;");
            }
            // Runs whether or not the column existed, so after the script it always sits right
            // after IdGrupoArticulo. If the column exists and the DROP above was not emitted, this
            // ADD fails with a duplicate column error.
            sbSql.Append("ALTER TABLE dat_importacion_campos ADD PosicionInicialPadre int(11) AFTER IdGrupoArticulo;");

            // Drop-and-create makes the table start empty on every run, so the INSERT below never
            // collides with leftover rows. Any rows edited in an existing copy are discarded.
            sbSql.Append("DROP TABLE IF EXISTS `sys_tabla_ias`;");
            // Codigo is varchar(20), wide enough for the longest code inserted below, such as
            // '7030(4-30)' at 10 characters.
            sbSql.Append("CREATE TABLE `sys_tabla_ias` (");
            sbSql.Append("`Codigo` varchar(20) NOT NULL,");
            sbSql.Append("`Nombre` varchar(50) default NULL,");
            sbSql.Append("`Descripcion` text,");
            sbSql.Append("`Formato` varchar(20) default NULL,");
            sbSql.Append("`Longitud` int(11) default NULL,");
            sbSql.Append("`Numerico` tinyint(1) default NULL,");
            sbSql.Append("`TamFijo` tinyint(1) default NULL,");
            // Every seeded row sets IdEmpresa to 1 explicitly. The default only applies to rows
            // inserted later without it.
            sbSql.Append("`IdEmpresa` int(11) NOT NULL default '1',");
            sbSql.Append("`Modificado` tinyint(1) default NULL,");
            sbSql.Append("`Operacion` char(1) default NULL,");
            sbSql.Append("`Usuario` varchar(20) default NULL,");
            // Holds only the insert time. Unlike `dat_numero_ticket`, there is no ON UPDATE clause
            // here, so later edits do not refresh the value.
            sbSql.Append("`TimeStamp` timestamp NULL default CURRENT_TIMESTAMP,");
            // The key is the pair (IdEmpresa, Codigo). All seed rows share IdEmpresa 1, so every
            // Codigo in the INSERT must be unique, or the whole multi-row INSERT fails.
            sbSql.Append("PRIMARY KEY  (`IdEmpresa`,`Codigo`)");
            // InnoDB with utf8 is needed here, because the descriptions contain accented
            // characters such as 'Código'.
            sbSql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");
            // Seeds GS1 application identifiers. Formato uses the GS1 notation: n is a numeric
            // digit, an is alphanumeric, a plain count means fixed length and '..' means up to
            // that many. Longitud is the data length without the identifier. For example, '391y'
            // 'n4+n3+n..15' gives 3 + 15 = 18. Numerico is 1 only when every data part is n, and
            // TamFijo is 1 only when no part uses '..'. So '310y' 'n4+n6' is stored as 6,1,1,
            // while '10' 'n2+an..20' is stored as 20,0,0. Codes ending in y keep the literal
            // letter, and entries such as '7030(1-3)' and '7030(4-30)' are separate rows of their
            // own.
            sbSql.Append(
                "INSERT INTO `sys_tabla_ias` (`Codigo`, `Nombre`, `Descripcion`, `Formato`, `Longitud`, `Numerico`, `TamFijo`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES " +
                "('00','SSCC-18','Código Seriado del Envase/Unidad de Envío','n2+n18',18,1,1,1,1,'A','admindfsdfs')," +
                "('01','SCC-14 (GTIN)','Número Mundial del Artículo EAN/Código Comercial de la Unidad de Expedición','n2+n14',14,1,1,1,1,'A','admindfs')," +
                "('02','CONTENIDO','Número Mundial del Artículo Comercial Contenido en otra Unidad de la Unidad Logística','n2+n14',14,1,1,1,1,'A','admindfs')," +
                "('10','LOTE','Número de Lote / Partida','n2+an..20',20,0,0,1,1,'A','admindfs')," +
                "('11','FECHA PRODUCCION / FABRICACION','Fecha de Producción o Fabricación','n2+n6',6,1,1,1,1,'A','admindfs')," +
                "('12','FECHA DE PAGO (VENCIMIENTO)','Fecha de Pago (Vencimiento de Pago)','n2+n6',6,1,1,1,1,'A','admindfs')," +
                "('13','FECHA ENVASADO','Fecha de Envasado','n2+n6',6,1,1,1,1,'A','admindfs')," +
                "('15','CONSUMIR PREF. ANTES DE (FECHA MÍN. DURACION)','Fecha de Mínima Duración - Consumir Pref. Antes de','n2+n6',6,1,1,1,1,'A','admindfs')," +
                "('17','UTILIZAR HASTA O VENCIMIENTO','Fecha de Máxima Duración - Fecha de Caducidad - Utilizar hasta (Vencimiento)','n2+n6',6,1,1,1,1,'A','admindfs')," +
                "('20','VARIANTE','Variante del Producto','n2+n2',2,1,1,1,1,'A','admindfs')," +
                "('21','SERIE','Número de Serie','n2+an..20',20,0,0,1,1,'A','admindfs')," +
                "('22','HIBCC','HIBCC - Cantidad, Fecha, Lote y Conexión','n2+an..29',29,0,0,1,1,'A','admindfs')," +
                "('23X','LOTE (TRANSITORIO)','Número de Lote / Partida (Uso Transitorio)','n3+n..19',19,1,0,1,1,'A','admindfs')," +
                "('240','IDENTIFICACION ADICIONAL','Identificación Adicional del Producto','n3+an..30',30,0,0,1,1,'A','admindfs')," +
                "('241','NUMERO PRODUCTO ASIGNADO POR CLIENTE','Número de Producto asignado por el Cliente','n3+an..30',30,0,0,1,1,'A','admindfs')," +
                "('250','SERIE SECUNDARIO','Número de Serie Secundario','n3+an..30',30,0,0,1,1,'A','admindfs')," +
                "('251','REFERENCIA A ORIGEN (CROTAL)','Número de Referencia a Origen de la Entidad / Número de Crotal','n3+an..30',30,0,0,1,1,'A','admindfs')," +
                "('30','CANTIDAD VARIABLE','Cantidad variable','n2+n..8',8,1,0,1,1,'A','admindfs')," +
                "('310y','PESO NETO (KG.)','Peso Neto (Kg.)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('311y','LONGITUD (m.)','Longitud ó 1ª Dimensión comercial (m.)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('312y','ANCHO (m.)','Anchura, Diámetro ó 2ª Dimensión comercial (m.)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('313y','ALTURA (m.)','Profundidad, Espesor, Altura ó 3ª Dimensión comercial (m.)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('314y','AREA (m2.)','Área comercial (m2.)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('315y','VOLUMEN NETO (l.)','Volumen Neto (l.)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('316y','VOLUMEN NETO (m3.)','Volumen Neto (m3.)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('320y','PESO NETO (lb.)','Peso Neto (lb.)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('321y','LONGITUD (pulg.)','Longitud ó 1ª Dimensión comercial (pulg.)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('322y','LONGITUD (pies)','Longitud ó 1ª Dimensión comercial (pies)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('323y','LONGITUD (yard.)','Longitud ó 1ª Dimensión comercial (yard.)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('324y','ANCHO (pulg.)','Anchura, Diámetro ó 2ª Dimensión comercial (pulg.)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('325y','ANCHO (pies)','Anchura, Diámetro ó 2ª Dimensión comercial (pies)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('326y','ANCHO (yard.)','Anchura, Diámetro ó 2ª Dimensión comercial (yard.)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('327y','ALTURA (pulg.)','Profundidad, Espesor, Altura ó 3ª Dimensión comercial (pulg.)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('328y','ALTURA (pies)','Profundidad, Espesor, Altura ó 3ª Dimensión comercial(pies)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('329y','ALTURA (yard.)','Profundidad, Espesor, Altura ó 3ª Dimensión comercial(yard.)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('330y','PESO BRUTO (Kg.)','Peso Bruto (Kg.)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('331y','LONGITUD (m.), log','Longitud ó 1ª Dimensión logística (m.), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('332y','ANCHO (m.), log','Anchura, Diámetro ó 2ª Dimensión logística (m.), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('333y','ALTURA (m.), log','Profundidad, Espesor, Altura ó 3ª Dimensión logística (m.), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('334y','AREA (m2.), log','Área logística (m2.), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('335y','VOLUMEN (l.), log','Volumen Bruto (l.), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('336y','VOLUMEN (m3.), log','Volumen Bruto (m3.), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('337y','KILOGRAMOS POR M2.','Kilogramos por metro cuadrado','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('340y','PESO BRUTO (lb.)','Peso Bruto (lb.)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('341y','LONGITUD (pulg.), log','Longitud ó 1ª Dimensión logística (pulg.), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('342y','LONGITUD (pies), log','Longitud ó 1ª Dimensión logística (pies.), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('343y','LONGITUD (y), log','Longitud ó 1ª Dimensión logística (yard.), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('344y','ANCHO (pulg.), log','Anchura, Diámetro ó 2ª Dimensión logística (pulg.), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('345y','ANCHO (pies), log','Anchura, Diámetro ó 2ª Dimensión logística (pies), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('346y','ANCHO (y), log','Anchura, Diámetro ó 2ª Dimensión logística (yard.), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('347y','ALTURA (pulg.), log','Profundidad, Espesor, Altura ó 3ª Dimensión logística (pulg.), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('348y','ALTURA (pies), log','Profundidad, Espesor, Altura ó 3ª Dimensión logística (pies), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('349y','ALTURA (y), log','Profundidad, Espesor, Altura ó 3ª Dimensión logística (yard.), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('350y','AREA (pulg.2)','Área comercial (pulg.2)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('351y','AREA (pies 2)','Área comercial (pies 2)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('352y','AREA (y.2)','Área comercial (yard.2)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('353y','AREA (pulg.2), log','Área logística (pulg.2), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('354y','AREA (pies.2), log','Área logística (pies 2), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('355y','AREA (y.2), log','Área logística (yard.2), log','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('356y','PESO NETO (ozt.)','Peso Neto (Onza Troy)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('357y','PESO NETO (oz.)','Peso Neto (Onza U.S.) (Volumen Neto)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('360y','VOLUMEN NETO (c.)','Volumen Neto (cuartos )','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('361y','VOLUMEN NETO (g)','Volumen Neto (galones ) (U.S.)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('362y','VOLUMEN BRUTO (c.), log','Volumen Bruto (c )','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('363y','VOLUMEN BRUTO (g), log','Volumen Bruto (g )','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('364y','VOLUMEN NETO (pulg.3)','Volumen Neto (pulg.3)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('365y','VOLUMEN NETO (pies 3)','Volumen Neto (pies 3)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('366y','VOLUMEN NETO (y.3)','Volumen Neto (yard.3)','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('367y','VOLUMEN BRUTO (pulg.3), log','Volumen Bruto (pulg.3), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('368y','VOLUMEN BRUTO (pies 3), log','Volumen Bruto (pies 3), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('369y','VOLUMEN BRUTO (y.3), log','Volumen Bruto (yard.3), log.','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('37','CANTIDAD LOGISTICA','Cantidad de Artículos Comerciales en la Unidad Logística','n2+n..8',8,1,0,1,1,'A','admindfs')," +
                "('390y','IMPORTE 1 (IMPORTE MONEDA ÚNICA)','Importe a Pagar   - Área Monetaria única -','n4+n..15',15,1,0,1,1,'A','admindfs')," +
                "('391y','IMPORTE 2 (IMPORTE CÓDIGO ISO)','Importe a Pagar   - Código Monetario ISO -','n4+n3+n..15',18,1,0,1,1,'A','admindfs')," +
                "('392y','PRECIO 1 (PRECIO MONEDA ÚNICA)','Precio a Pagar por Artículo Comercial de Medida Variable - Área Monetaria única -','n4+n..15',15,1,0,1,1,'A','admindfs')," +
                "('393y','PRECIO 2 (PRECIO CÓDIGO ISO)','Precio a Pagar por Artículo Comercial de Medida Variable  - Código Monetario ISO -','n4+n3+n..15',18,1,0,1,1,'A','admindfs')," +
                "('400','NUMERO DE PEDIDO CLIENTE','Número de Pedido / Orden del Cliente','n3+an..30',30,0,0,1,1,'A','admindfs')," +
                "('401','CONSIGNACION','Número de Consignación','n3+an..30',30,0,0,1,1,'A','admindfs')," +
                "('402','NUMERO ID. ENVIO - EMBARQUE','Número de Identificación del Envío','n3+n17',17,1,1,1,1,'A','admindfs')," +
                "('403','RUTA - ITINERARIO','Código de Ruta - Itinerario','n3+an..30',30,0,0,1,1,'A','admindfs')," +
                "('410','EXPEDIR A - ENTREGAR A','Expedir a, Entregar a, Enviar a (punto operacional empleando GTIN-13)','n3+n13',13,1,1,1,1,'A','admindfs')," +
                "('411','FACTURAR A','Facturar a, Cargar en cuenta a (punto operacional empleando GTIN-13)','n3+n13',13,1,1,1,1,'A','admindfs')," +
                "('412','COMPRADO A','Comprado a (punto operacional empleando GTIN-13)','n3+n13',13,1,1,1,1,'A','admindfs')," +
                "('413','EXPEDIR PARA - ENTREGAR PARA','Expedir para, Entregar para, Remitir a (punto operacional empleando GTIN-13)','n3+n13',13,1,1,1,1,'A','admindfs')," +
                "('414','NUMERO LOCALIZACIÓN','Número de Localización (punto operacional empleando GTIN-13)','n3+n13',13,1,1,1,1,'A','admindfs')," +
                "('415','PAGAR A (GLN - FACTURA)','Pagar a (punto operacional GLN - Global Location Number - de la línea de la factura)','n3+n13',13,1,1,1,1,'A','admindfs')," +
                "('420','EXPEDIR A - EMBARCAR A POST (9)','Expedir a (entregar a) Código Postal dentro de una única Autoridad Postal.','n3+n..20',20,1,0,1,1,'A','admindfs')," +
                "('421','EXPEDIR A - EMBARCAR A POST (12)','Expedir a (entregar a) Código Postal precedido del Código del País ISO (3 dígitos).','n3+n3+an..9',12,0,0,1,1,'A','admindfs')," +
                "('422','PAIS NACIMIENTO - ORIGEN','País de Nacimiento - Origen del Animal','n3+n3',3,1,1,1,1,'A','admindfs')," +
                "('423','PAIS DE CEBO - PROCESO INICIAL','País de Cebo  (procesamiento inicial)','n3+n3',3,1,1,1,1,'A','admindfs')," +
                "('424','PAIS DE PRODUCCIÓN','País de Producción - Procesamiento del producto','n3+n3',3,1,1,1,1,'A','admindfs')," +
                "('425','PAIS DE DESPIECE - DESENSAMBLAJE','País de Despiece - Desensamblaje','n3+n3',3,1,1,1,1,'A','admindfs')," +
                "('426','PAIS PROCESO COMPLETO','País de Proceso Completo (nacido, cebado y sacrificado en un mismo país)','n3+n3',3,1,1,1,1,'A','admindfs')," +
                "('7001','NUMERO STOCK','Número de Stock','n4+n13',13,1,1,1,1,'A','admindfs')," +
                "('7002','CORTE CARNE','Clasificación UN/ENE de Cortes y Despieces CARNE y la Carcasa.','n4+an..30',30,0,0,1,1,'A','admindfs')," +
                "('7030','PAIS SACRIFICIO (CARNE)','País de Sacrificio y Número RSI del Matadero','n4+n3+an..27',30,0,0,1,1,'A','admindfs')," +
                "('7030(1-3)','PAIS SACRIFICIO','País de sacrificio','n4+n3+an..27',30,0,0,1,0,'A','admindfs')," +
                "('7030(4-30)','MATADERO','Número RSI del Matadero','n4+n3+an..27',30,0,0,1,0,'A','admindfs')," +
                "('703Y','PAIS DESPIECE (CARNE)','País de Despiece y Número Registro Sanitario de Despiece','n4+n3+an..27',30,0,0,1,1,'A','admindfs')," +
                "('8001','BOBINADO (DIMENSIONES)','Productos Bobinados (Cilindro) Dimensiones - Anchura, Longitud, Diámetro de núcleo, Dirección y Empalmes.','n4+n14',14,1,1,1,1,'A','admindfs')," +
                "('8002','SERIE ELECTRONICA TELEFONOS','Número de Serie Electrónico para Teléfono Móvil Celular','n4+an..20',20,0,0,1,1,'A','admindfs')," +
                "('8003','GRAI','Identificación Mundial del Artículo Retornables (Número GTIN y Número de Serie de Retornables)','n4+n14+an..16',30,0,0,1,1,'A','admindfs')," +
                "('8004','GIAI','Identificación Mundial del Artículo Individual (Número GTIN seriado del Activo)','n4+an..30',30,0,0,1,1,'A','admindfs')," +
                "('8005','PRECIO POR UNIDAD DE MEDIDA','Precio por Unidad de Medida','n4+n6',6,1,1,1,1,'A','admindfs')," +
                "('8006','GCTIN','Identificación de los Componentes del Artículo Comercial','n4+n14+n2+n2',18,1,1,1,1,'A','admindfs')," +
                "('8007','CUENTA BANCO (IBAN)','Número de Cuenta del Banco Internacional','n4+an..30',30,0,0,1,1,'A','admindfs')," +
                "('8008','FECHA - TIEMPO DE PRODUCCION','Fecha y Tiempo de Producción','n4+n8+n..4',12,1,0,1,1,'A','admindfs')," +
                "('8018','GSRN','Número Mundial de identificación de Relación de Servicio individualizado','n4+n18',18,1,1,1,1,'A','admindfs')," +
                "('8020','NUMERO REFERENCIA PAGO','Número de Referencia del Pago (talón)','n4+an..25',25,0,0,1,1,'A','admindfs')," +
                "('8100','CUPON (NSC-OFERTA)','Código Cupón Extendido - NSC + Código Oferta','n4+n1+n5',6,1,1,1,1,'A','admindfs')," +
                "('8101','CUPON (NSC-OFERTA-FIN)','Código Cupón Extendido - NSC + Código Oferta + Fin Código Oferta','n4+n1+n5+n4',10,1,1,1,1,'A','admindfs')," +
                "('8102','CUPON (NSC)','Código Cupón Extendido - NSC','n4+n1+n1',2,1,1,1,1,'A','admindfs')," +
                "('90','INTERNO (FACT Dis)','Aplicaciones Internas mutuamente acordadas.','n2+an..30',30,0,0,1,1,'A','admindfs')," +
                "('91','INTERNO 1','Interno (Materias Primas, Envases, Componentes)','n2+an..30',30,0,0,1,1,'A','admindfs')," +
                "('92','INTERNO 1','Interno (Materias Primas, Envases, Componentes)','n2+an..30',30,0,0,1,1,'A','admindfs')," +
                "('93','INTERNO 2','Interno (Fabricantes de Producto)','n2+an..30',30,0,0,1,1,'A','admindfs')," +
                "('94','INTERNO 2','Interno (Fabricantes de Producto)','n2+an..30',30,0,0,1,1,'A','admindfs')," +
                "('950','TRAZABILIDAD','Trazabilidad Francia','n3+n9',9,1,1,1,0,'A','admindfs')," +
                "('950(1)','TRAZABILIDAD (1)','Trazabilidad Francia','n3+n9',9,1,1,1,1,'A','admindfs')," +
                "('950(2)','TRAZABILIDAD (2)','Trazabilidad Francia','n3+n9',9,1,1,1,1,'A','admindfs')," +
                "('950(3)','TRAZABILIDAD (3)','Trazabilidad Francia','n3+n9',9,1,1,1,1,'A','admindfs')," +
                "('950(4-5)','TRAZABILIDAD (4-5)','Trazabilidad Francia','n3+n9',9,1,1,1,1,'A','admindfs')," +
                "('950(6-7)','TRAZABILIDAD (6-7)','Trazabilidad Francia','n3+n9',9,1,1,1,1,'A','admindfs')," +
                "('950(8-9)','TRAZABILIDAD (8-9)','Trazabilidad Francia','n3+n9',9,1,1,1,1,'A','admindfs')," +
                "('953','ESPECIFICACIONES','Especificaciones','n3+an..29',29,0,0,1,0,'A','admindfs')," +
                "('96','INTERNO 3','Interno (Transportistas)','n2+an..30',30,0,0,1,1,'A','admindfs')," +
                "('97','INTERNO 4','Interno (Mayoristas y Detallistas)','n2+an..30',30,0,0,1,1,'A','admindfs')," +
                "('98','INTERNO 4','Interno (Mayoristas y Detallistas)','n2+an..30',30,0,0,1,1,'A','admindfs')," +
                "('99','INTERNO (TEXTO LIBRE)','Interno (Texto Libre)','n2+an..30',30,0,0,1,1,'A','admindfs');");

            //Modificaciones en la estructura de las tablas.

            ComprobarCampo("dat_param_clase", "CodigoIA");
            // varchar(10) is exactly wide enough for the longest seeded code, '7030(4-30)', which
            // has 10 characters. ComprobarCampo is called at build time and its result is
            // discarded, while this ADD is emitted unconditionally. So the script expects the
            // column to be absent when it runs.
            sbSql.Append("ALTER TABLE dat_param_clase ADD CodigoIA varchar(10) default NULL AFTER Orden;");
            // The two `dat_clase` columns must be added in this order, because CodigoIAPeso is
            // placed AFTER CodigoIALote.
            ComprobarCampo("dat_clase", "CodigoIALote");
            // Same 10-character width as CodigoIA, so it holds any seeded identifier code.
            sbSql.Append("ALTER TABLE dat_clase ADD CodigoIALote varchar(10) default NULL AFTER NombreClase;");
            ComprobarCampo("dat_clase", "CodigoIAPeso");
            sbSql.Append("ALTER TABLE dat_clase ADD CodigoIAPeso varchar(10) default NULL AFTER CodigoIALote;");

            // The block below forms a chain. Each new column is placed AFTER the one added by the
            // previous statement, starting from the existing IdClase. Moving or removing any
            // statement breaks every later one that names its column.
            ComprobarCampo("dat_elem_asociado", "Peso");
            // double(15,3) allows 15 digits with 3 after the point, so the largest value is
            // 999999999999.999. Existing rows get NULL.
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD Peso double(15,3) default NULL AFTER IdClase;");
            ComprobarCampo("dat_elem_asociado", "FechaCreacion");
            // The three date columns are NULL on existing rows, because no default is given.
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD FechaCreacion datetime default NULL AFTER Peso;");
            ComprobarCampo("dat_elem_asociado", "FechaCaducidad");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD FechaCaducidad datetime default NULL AFTER FechaCreacion;");
            ComprobarCampo("dat_elem_asociado", "FechaMaduracion");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD FechaMaduracion datetime default NULL AFTER FechaCaducidad;");
            ComprobarCampo("dat_elem_asociado", "Texto1");
            // Text columns are declared without a default, so existing rows get NULL. The four
            // Texto, Peso and Porcentaje triplets repeat this pattern.
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD Texto1 text AFTER FechaMaduracion;");
            ComprobarCampo("dat_elem_asociado", "Peso1");
            // Same precision as Peso, 15 digits with 3 decimals.
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD Peso1 double(15,3) default NULL AFTER Texto1;");
            ComprobarCampo("dat_elem_asociado", "Porcentaje1");
            // double(9,3) caps the value at 999999.999. Wider values are rejected or clipped
            // depending on the server's SQL mode.
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD Porcentaje1 double(9,3) default NULL AFTER Peso1;");
            ComprobarCampo("dat_elem_asociado", "Texto2");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD Texto2 text AFTER Porcentaje1;");
            ComprobarCampo("dat_elem_asociado", "Peso2");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD Peso2 double(15,3) default NULL AFTER Texto2;");
            ComprobarCampo("dat_elem_asociado", "Porcentaje2");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD Porcentaje2 double(9,3) default NULL AFTER Peso2;");
            ComprobarCampo("dat_elem_asociado", "Texto3");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD Texto3 text AFTER Porcentaje2;");
            ComprobarCampo("dat_elem_asociado", "Peso3");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD Peso3 double(15,3) default NULL AFTER Texto3;");
            ComprobarCampo("dat_elem_asociado", "Porcentaje3");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD Porcentaje3 double(9,3) default NULL AFTER Peso3;");
            ComprobarCampo("dat_elem_asociado", "Texto4");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD Texto4 text AFTER Porcentaje3;");
            ComprobarCampo("dat_elem_asociado", "Peso4");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD Peso4 double(15,3) default NULL AFTER Texto4;");
            ComprobarCampo("dat_elem_asociado", "Porcentaje4");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD Porcentaje4 double(9,3) default NULL AFTER Peso4;");

            // PesoLote continues the chain from Porcentaje4, so it must come after the fourth
            // triplet.
            ComprobarCampo("dat_elem_asociado", "PesoLote");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD PesoLote double(15,3) default NULL AFTER Porcentaje4;");
            ComprobarCampo("dat_elem_asociado", "BandejasT");
            // Unlike the columns above, the counters default to 0. Existing rows are therefore
            // filled with 0 rather than NULL, and sums over them do not skip those rows.
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD BandejasT int(11) default '0' AFTER PesoLote;");
            ComprobarCampo("dat_elem_asociado", "BandejasE");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD BandejasE int(11) default '0' AFTER BandejasT;");
            ComprobarCampo("dat_elem_asociado", "BandejasTE");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD BandejasTE int(11) default '0' AFTER BandejasE;");
            ComprobarCampo("dat_elem_asociado", "PesoVendidoT");
            // The three sold-weight totals default to 0.000 on existing rows, with the same 15,3
            // precision as the other weights.
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD PesoVendidoT double(15,3) default '0.000' AFTER BandejasTE;");
            ComprobarCampo("dat_elem_asociado", "PesoVendidoE");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD PesoVendidoE double(15,3) default '0.000' AFTER PesoVendidoT;");
            ComprobarCampo("dat_elem_asociado", "PesoVendidoTE");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD PesoVendidoTE double(15,3) default '0.000' AFTER PesoVendidoE;");
            ComprobarCampo("dat_elem_asociado", "ImporteVendidoT");
            // Sold amounts reuse the weight type double(15,3), so they keep three decimals and
            // default to 0.000.
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD ImporteVendidoT double(15,3) default '0.000' AFTER PesoVendidoTE;");
            ComprobarCampo("dat_elem_asociado", "ImporteVendidoE");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD ImporteVendidoE double(15,3) default '0.000' AFTER ImporteVendidoT;");
            ComprobarCampo("dat_elem_asociado", "ImporteVendidoTE");
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD ImporteVendidoTE double(15,3) default '0.000' AFTER ImporteVendidoE;");
            // Activo is the last link in the chain and is placed after ImporteVendidoTE.
            ComprobarCampo("dat_elem_asociado", "Activo");
            // NOT NULL with default 1 marks every existing row active as the column is added.
            // Inserts that leave it out also get 1.
            sbSql.Append("ALTER TABLE dat_elem_asociado ADD Activo tinyint(1) NOT NULL default '1' AFTER ImporteVendidoTE;");

            // Resizes IdLetra to char(3) before the INSERT below, because 't60' and 't61' are
            // three characters long. Running the INSERT first would fail or truncate, depending on
            // the old width.
            sbSql.Append("ALTER TABLE sys_letras_sustitucion_ean128 MODIFY IdLetra char(3) NOT NULL default '';");
            // No existence check comes before this insert. Running the script a second time on an
            // upgraded database repeats it, and whether that fails depends on the table's keys.
            sbSql.Append("INSERT INTO sys_letras_sustitucion_ean128 (IdLetra, Representacion, ClaveTraduccion, IdEmpresa, Modificado, Operacion, Usuario) VALUES " +
                "('t60','Peso acumulado animal 2','pesoAcumuladoAnimal2',1,0,'A','admindfs')," +
                "('t61','Peso acumulado animal 3','pesoAcumuladoAnimal3',1,0,'A','admindfs');");
            
            // ControlPesoLote is placed after the existing ClaseDefecto. Existing configuration
            // rows get 0.
            ComprobarCampo("dat_configuracion", "ControlPesoLote");
            sbSql.Append("ALTER TABLE dat_configuracion ADD ControlPesoLote int(11) default '0' AFTER ClaseDefecto;");
            // Recreated from scratch, like `sys_tabla_ias`, so any ticket counters already stored
            // there are cleared and no rows are seeded.
            sbSql.Append("DROP TABLE IF EXISTS `dat_numero_ticket`;");
            sbSql.Append("CREATE TABLE `dat_numero_ticket` (");
            sbSql.Append("`IdEmpresa` int(11) NOT NULL,");
            sbSql.Append("`IdNumTicket` int(11) NOT NULL,");
            sbSql.Append("`NombreNumTicket` varchar(50) default NULL,");
            // NumeroFinDia and NumeroTicket are nullable and have no default, so new rows without
            // them hold NULL rather than 0.
            sbSql.Append("`NumeroFinDia` int(11) default NULL,");
            sbSql.Append("`NumeroTicket` int(11) default NULL,");
            sbSql.Append("`Modificado` tinyint(1) default NULL,");
            sbSql.Append("`Operacion` char(1) default NULL,");
            sbSql.Append("`Usuario` varchar(20) default NULL,");
            // Unlike `sys_tabla_ias`, TimeStamp here also refreshes on every update, so it records
            // the last change to a counter.
            sbSql.Append("`TimeStamp` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,");
            // One row per company and ticket number id. A second row with the same pair is
            // rejected.
            sbSql.Append("PRIMARY KEY  (`IdEmpresa`,`IdNumTicket`)");
            sbSql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // The parent row 'Ajustes' comes first in the same statement. The child 'NumeroTicket'
            // points to it through IdPadre and opens 'FrmNumTicket'. Both rows belong to the
            // single profile 'AdminLANLAREL', and there is no existence check, so a rerun inserts
            // them again.
            sbSql.Append("INSERT INTO `sys_seg_menu` (`IdPerfilSeguridad`, `IdMenu`, `IdNombre`, `IdPadre`, `IdClaveTraduccion`, `Icono`, `Orden`, `Visible`, `Accion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES " +
                "('AdminLANLAREL','Mantenimiento','Ajustes',NULL,'mnuAjustes',NULL,121,1,NULL,1,0,'A','admindfs')," +
                "('AdminLANLAREL','Mantenimiento','NumeroTicket','Ajustes','mnuNumTicket',NULL,10,1,'FrmNumTicket',1,0,'A','admindfs');");

            // Prefijo is placed AFTER TeclaDirecta, so these two ADD statements must stay in this
            // order.
            ComprobarCampo("dat_seccion", "TeclaDirecta");
            // Existing sections get NULL for the direct key, because no default is given.
            sbSql.Append("ALTER TABLE dat_seccion ADD TeclaDirecta int(11) default NULL AFTER NombreSeccion;");
            ComprobarCampo("dat_seccion", "Prefijo");
            sbSql.Append("ALTER TABLE dat_seccion ADD Prefijo int(11) default NULL AFTER TeclaDirecta;");

            // Dropped and recreated empty on every run, so existing scale-lot links are lost.
            sbSql.Append("DROP TABLE IF EXISTS `dat_balanzas_lotes`;");
            sbSql.Append("CREATE TABLE `dat_balanzas_lotes` (");
            sbSql.Append("`IdEmpresa` int(11) NOT NULL,");
            sbSql.Append("`IdTienda` int(11) NOT NULL,");
            sbSql.Append("`IdBalanza` int(11) NOT NULL,");
            sbSql.Append("`IdLote` int(11) NOT NULL,");
            // Every column is part of the key, so each store, scale and lot combination can appear
            // only once, and a duplicate link is rejected.
            sbSql.Append("PRIMARY KEY  (`IdEmpresa`,`IdTienda`,`IdBalanza`,`IdLote`)");
            sbSql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            //Se eliminan ficheros xml sobrantes del directorio \Config
            if (File.Exists(Application.StartupPath + @"\Config\frmArticulo.xml"))
            {
                // Paths are built from Application.StartupPath, the folder of the running
                // executable, and not from the current directory. Each file is checked before it
                // is deleted, so a missing file is skipped. A locked or read-only file throws,
                // which aborts the method before any SQL is returned.
                File.Delete(Application.StartupPath + @"\Config\frmArticulo.xml");
            }
            if (File.Exists(Application.StartupPath + @"\Config\frmClase.xml"))
            {
                // Windows file names are case-insensitive, so the mixed 'frm' and 'Frm' prefixes
                // in these paths still match files saved with either casing.
                File.Delete(Application.StartupPath + @"\Config\frmClase.xml");
            }
            if (File.Exists(Application.StartupPath + @"\Config\frmCodBarras.xml"))
            {
                // Like every deletion here, this runs when the method is called, not when the SQL
                // is executed. The file is gone even if the script later fails.
                File.Delete(Application.StartupPath + @"\Config\frmCodBarras.xml");
            }            
            if (File.Exists(Application.StartupPath + @"\Config\FrmConfiguracionParametros.xml"))
            {
                File.Delete(Application.StartupPath + @"\Config\FrmConfiguracionParametros.xml");
            }
            if (File.Exists(Application.StartupPath + @"\Config\frmDatosAdicionales.xml"))
            {
                // Each block stands alone, so deleting one file has no effect on whether the
                // others are tried. Only an exception stops the rest.
                File.Delete(Application.StartupPath + @"\Config\frmDatosAdicionales.xml");
            }            
            if (File.Exists(Application.StartupPath + @"\Config\FrmDetalleLogo.xml"))
            {
                File.Delete(Application.StartupPath + @"\Config\FrmDetalleLogo.xml");
            }
            if (File.Exists(Application.StartupPath + @"\Config\frmDivisas.xml"))
            {
                File.Delete(Application.StartupPath + @"\Config\frmDivisas.xml");
            }
            if (File.Exists(Application.StartupPath + @"\Config\frmElemAsociado.xml"))
            {
                // Deleted at the same point as the other layout files. If the whole step is run
                // again, the Exists check makes this a no-op.
                File.Delete(Application.StartupPath + @"\Config\frmElemAsociado.xml");
            }            
            if (File.Exists(Application.StartupPath + @"\Config\FrmGrupoCabeceras.xml"))
            {
                File.Delete(Application.StartupPath + @"\Config\FrmGrupoCabeceras.xml");
            }
            if (File.Exists(Application.StartupPath + @"\Config\frmIVA.xml"))
            {
                File.Delete(Application.StartupPath + @"\Config\frmIVA.xml");
            }
            if (File.Exists(Application.StartupPath + @"\Config\FrmMacro.xml"))
            {
                File.Delete(Application.StartupPath + @"\Config\FrmMacro.xml");
            }
            if (File.Exists(Application.StartupPath + @"\Config\FrmPreguntasNutricionales.xml"))
            {
                File.Delete(Application.StartupPath + @"\Config\FrmPreguntasNutricionales.xml");
            }            
            if (File.Exists(Application.StartupPath + @"\Config\FrmProgramacionComs.xml"))
            {
                // Same Exists-then-Delete pattern. A file that appears between the two calls is
                // left alone, and one removed in between makes Delete a no-op.
                File.Delete(Application.StartupPath + @"\Config\FrmProgramacionComs.xml");
            }            
            if (File.Exists(Application.StartupPath + @"\Config\FrmPublicidadAlfanumerica.xml"))
            {
                File.Delete(Application.StartupPath + @"\Config\FrmPublicidadAlfanumerica.xml");
            }
            if (File.Exists(Application.StartupPath + @"\Config\FrmPublicidadAzul.xml"))
            {
                File.Delete(Application.StartupPath + @"\Config\FrmPublicidadAzul.xml");
            }                        
            if (File.Exists(Application.StartupPath + @"\Config\FrmPubliGrafica.xml"))
            {
                File.Delete(Application.StartupPath + @"\Config\FrmPubliGrafica.xml");
            }
            if (File.Exists(Application.StartupPath + @"\Config\FrmPuntosFidelidad.xml"))
            {
                File.Delete(Application.StartupPath + @"\Config\FrmPuntosFidelidad.xml");
            }
            if (File.Exists(Application.StartupPath + @"\Config\FrmRecetas.xml"))
            {
                File.Delete(Application.StartupPath + @"\Config\FrmRecetas.xml");
            }
            if (File.Exists(Application.StartupPath + @"\Config\frmSeccion.xml"))
            {
                File.Delete(Application.StartupPath + @"\Config\frmSeccion.xml");
            }
            if (File.Exists(Application.StartupPath + @"\Config\FrmTaras.xml"))
            {
                File.Delete(Application.StartupPath + @"\Config\FrmTaras.xml");
            }
            if (File.Exists(Application.StartupPath + @"\Config\FrmTecladosTradicionales.xml"))
            {
                File.Delete(Application.StartupPath + @"\Config\FrmTecladosTradicionales.xml");
            }
            if (File.Exists(Application.StartupPath + @"\Config\frmVendedor.xml"))
            {
                File.Delete(Application.StartupPath + @"\Config\frmVendedor.xml");
            }
            if (File.Exists(Application.StartupPath + @"\Config\send_sms.xml"))
            {
                // The last deletion, and not a form layout file like the others. It follows the
                // same rule: it is deleted only if it exists under Config.
                File.Delete(Application.StartupPath + @"\Config\send_sms.xml");
            }            

            // Reached only after every deletion succeeds. The caller receives the complete script,
            // and none of its statements have run yet.
            return sbSql.ToString();
        }
    }
}

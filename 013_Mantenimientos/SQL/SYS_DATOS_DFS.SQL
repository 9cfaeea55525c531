-- Base de datos de la gestión de balanzas (sys_datos_dfs), versión 101.
-- La carga el programa de creación de la base de datos (013) y la restaura UpgradeDB como
-- DBSQL\SYS_DATOS_LANLAREL_V101.SQL; al arrancar, cada programa la lleva de la versión 101 a la de
-- UpgradeDB (174) con los pasos de ChangesDB, que crean y cambian lo que aquí falta.
-- Tablas y columnas: las que leen y escriben los programas, menos lo que añaden esos pasos.
-- Se carga dentro de la base de datos ya elegida (no lleva CREATE DATABASE ni USE).

SET NAMES utf8;
SET FOREIGN_KEY_CHECKS = 0;

DROP TABLE IF EXISTS `dat_albaran_cabecera`;
CREATE TABLE `dat_albaran_cabecera` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanzaMaestra` int(11) NOT NULL,
  `IdAlbaran` int(11) NOT NULL,
  `Fecha` datetime default NULL,
  `IdBalanzaEsclava` int(11) default NULL,
  `NumAlbaran` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanzaMaestra`, `IdAlbaran`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_albaran_cabecera_historico`;
CREATE TABLE `dat_albaran_cabecera_historico` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanzaMaestra` int(11) NOT NULL,
  `IdAlbaran` int(11) NOT NULL,
  `Fecha` datetime default NULL,
  `IdBalanzaEsclava` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanzaMaestra`, `IdAlbaran`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_albaran_linea`;
CREATE TABLE `dat_albaran_linea` (
  `IdAlbaran` int(11) default NULL,
  `IdBalanzaEsclava` int(11) default NULL,
  `IdBalanzaMaestra` int(11) default NULL,
  `IdEmpresa` int(11) default NULL,
  `IdTienda` int(11) default NULL,
  `Modificado` tinyint(1) default '0'
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_albaran_linea_historico`;
CREATE TABLE `dat_albaran_linea_historico` (
  `IdAlbaran` int(11) default NULL,
  `IdBalanzaEsclava` int(11) default NULL,
  `IdBalanzaMaestra` int(11) default NULL,
  `IdEmpresa` int(11) default NULL,
  `IdTienda` int(11) default NULL,
  `Modificado` tinyint(1) default '0'
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_articulo`;
CREATE TABLE `dat_articulo` (
  `IdEmpresa` int(11) NOT NULL,
  `IdArticulo` int(11) NOT NULL,
  `CodSmiley` varchar(255) default NULL,
  `Descripcion` varchar(255) default NULL,
  `Descripcion1` varchar(255) default NULL,
  `Descripcion2` varchar(255) default NULL,
  `DiasCaducidad` int(11) default NULL,
  `DiasExtra` int(11) default NULL,
  `DiaSemanaOferta` int(11) default NULL,
  `EANScanner` varchar(255) default NULL,
  `FechaCaducidad` datetime default NULL,
  `FechaCaducidadActivada` tinyint(1) default '0',
  `FechaExtra` datetime default NULL,
  `FechaExtraActivada` tinyint(1) default '0',
  `FechaUltimaCompra` datetime default NULL,
  `FormatoEtiquetaSerieL` int(11) default NULL,
  `HorasCaducidad` int(11) default NULL,
  `HorasExtra` int(11) default NULL,
  `IdBalanza` int(11) default NULL,
  `IdClase` int(11) default NULL,
  `IdCodBarras` int(11) default NULL,
  `IdEAN128` int(11) default NULL,
  `IdElemAsociado` int(11) default NULL,
  `IdEtiqueta` int(11) default NULL,
  `IdFamilia` int(11) default NULL,
  `IdIVA` int(11) default NULL,
  `IdLogo` int(11) default NULL,
  `IdLogoColor` int(11) default NULL,
  `IdOfertaTemporal` int(11) default NULL,
  `IdReceta` int(11) default NULL,
  `IdSeccion` int(11) default NULL,
  `IdSubFamilia` int(11) default NULL,
  `IdTienda` int(11) default NULL,
  `IdTipo` int(11) default '1',
  `LogoPantalla` varchar(255) default NULL,
  `MinutosCaducidad` int(11) default NULL,
  `MinutosExtra` int(11) default NULL,
  `ModificaPV` int(11) default '1',
  `ModificadoEAN` tinyint(1) default '0',
  `ModificadoTextoG` tinyint(1) default '0',
  `ModificadoTextos` tinyint(1) default '0',
  `PrecioConIVA` decimal(15,4) default NULL,
  `PrecioSinIVA` decimal(15,4) default NULL,
  `PrecioEstandar` decimal(15,4) default NULL,
  `PrecioMedio` decimal(15,4) default NULL,
  `PrecioOferta` decimal(15,4) default NULL,
  `PrecioOferta2` decimal(15,4) default NULL,
  `PrecioUltimaCompra` decimal(15,4) default NULL,
  `StockActual` decimal(15,4) default NULL,
  `StockActual2` decimal(15,4) default NULL,
  `TaraFija` decimal(15,4) default NULL,
  `TaraPorcentual` decimal(15,4) default NULL,
  `TeclaDirecta` varchar(255) default NULL,
  `Texto1` text,
  `Texto10` text,
  `Texto11` text,
  `Texto12` text,
  `Texto13` text,
  `Texto14` text,
  `Texto15` text,
  `Texto16` text,
  `Texto17` text,
  `Texto18` text,
  `Texto19` text,
  `Texto2` text,
  `Texto20` text,
  `Texto3` text,
  `Texto4` text,
  `Texto5` text,
  `Texto6` text,
  `Texto7` text,
  `Texto8` text,
  `Texto9` text,
  `TextoLibre` text,
  `TextosEAN128` int(11) default NULL,
  `TipoOferta` int(11) default NULL,
  `PesoFijo` decimal(15,4) default NULL,
  `FechaEnvasadoActivada` tinyint(1) default '0',
  `FechaEnvasado` datetime default NULL,
  `DiasEnvasado` int(11) default '0',
  `HorasEnvasado` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdArticulo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_articulo_eanscanner`;
CREATE TABLE `dat_articulo_eanscanner` (
  `IdEmpresa` int(11) NOT NULL,
  `IdArticulo` int(11) NOT NULL,
  `IdRegistro` int(11) NOT NULL,
  `Activo` varchar(255) default NULL,
  `EANScanner` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdArticulo`, `IdRegistro`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_articulo_segmentos`;
CREATE TABLE `dat_articulo_segmentos` (
  `IdEmpresa` int(11) NOT NULL,
  `IdArticulo` int(11) NOT NULL,
  `IdSegmento` int(11) NOT NULL,
  `Cantidad` decimal(15,4) default NULL,
  `IdTipo` int(11) default NULL,
  `Precio` decimal(15,4) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdArticulo`, `IdSegmento`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_articulo_segmentos_t_b`;
CREATE TABLE `dat_articulo_segmentos_t_b` (
  `IdArticulo` int(11) NOT NULL,
  `IdTipo` int(11) NOT NULL default '0',
  `IdSegmento` int(11) NOT NULL default '0',
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdArticulo`, `IdTipo`, `IdSegmento`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_articulo_t`;
CREATE TABLE `dat_articulo_t` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdArticulo` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdArticulo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_articulo_t_b`;
CREATE TABLE `dat_articulo_t_b` (
  `IdArticulo` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `ModificadoEAN` tinyint(1) default '0',
  `ModificadoTextos` tinyint(1) default '0',
  `ModificadoTextoG` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdArticulo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_avisos_email`;
CREATE TABLE `dat_avisos_email` (
  `IdEmpresa` int(11) NOT NULL NOT NULL,
  `SMTP` varchar(255) default NULL,
  `Importacion` varchar(255) default NULL,
  `EnvioModificaciones` tinyint(1) default '0',
  `RecogidaVentas` tinyint(1) default '0',
  `FinDia` tinyint(1) default '0',
  `Inicializacion` tinyint(1) default '0',
  `EnvioFicheros` tinyint(1) default '0',
  `OpcionesEnvio` int(11) default '0',
  `Texto` text,
  `Asunto` varchar(255) default NULL,
  `NombreUsuario` varchar(255) default NULL,
  `Contrasenia` varchar(255) default NULL,
  `Email` varchar(255) default NULL,
  `Destinatarios` text,
  `CC` text,
  `CCO` text,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  PRIMARY KEY (`IdEmpresa`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_balanza`;
CREATE TABLE `dat_balanza` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Alto` int(11) default NULL,
  `Ancho` int(11) default NULL,
  `BalanzaTradicional` int(11) default NULL,
  `BaseDatos` varchar(255) default NULL,
  `CaducidadGlobal` varchar(255) default NULL,
  `ColorFondo` varchar(255) default NULL,
  `Dias` int(11) default NULL,
  `Dir_IP` varchar(255) default NULL,
  `Dir_IP_Publica` varchar(255) default NULL,
  `DireccionLogica` varchar(255) default NULL,
  `EtiquetasGestionStock` decimal(15,4) default NULL,
  `FechaActivada` datetime default NULL,
  `FechaCaducidad` datetime default NULL,
  `Grupo` varchar(255) default NULL,
  `Horas` int(11) default NULL,
  `IdConfiguracion` int(11) default NULL,
  `IdGrupoCabecerasFormato0` int(11) default NULL,
  `IdGrupoCabecerasFormato1` int(11) default NULL,
  `IdGrupoCabecerasFormato2` int(11) default NULL,
  `IdGrupoCabecerasFormato3` int(11) default NULL,
  `IdGrupoMacros` int(11) default NULL,
  `IdPublicidad` int(11) default NULL,
  `IdSeccion` int(11) default NULL,
  `IdTablaTeclaVendedor` int(11) default NULL,
  `IdUsuarioArranque` int(11) default NULL,
  `ImportarClientes` int(11) default NULL,
  `ListadoFinDeDia` tinyint(1) default '0',
  `Nombre` varchar(255) default NULL,
  `PasswDB` varchar(255) default NULL,
  `Port` varchar(255) default NULL,
  `PuertoEnvio_Tx` int(11) default NULL,
  `PuertoRecepcion_Rx` int(11) default NULL,
  `TimeOutConnection` int(11) default NULL,
  `TipoBase` varchar(255) default NULL,
  `TipoDisplay` int(11) default NULL,
  `TrazabilidadPDF417` varchar(255) default NULL,
  `UserDB` varchar(255) default NULL,
  `XPosition` varchar(255) default NULL,
  `YPosition` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanza`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_balanzas_clientes`;
CREATE TABLE `dat_balanzas_clientes` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `IdCliente` int(11) NOT NULL,
  `Nombre` varchar(255) default NULL,
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanza`, `IdCliente`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_balanzas_dld`;
CREATE TABLE `dat_balanzas_dld` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `BalanzaTradicional` int(11) default NULL,
  `Dir_IP_Publica` varchar(255) default NULL,
  `DireccionLogica` varchar(255) default NULL,
  `Grupo` varchar(255) default NULL,
  `IdConfiguracion` int(11) default NULL,
  `Nombre` varchar(255) default NULL,
  `PuertoEnvio_Tx` int(11) default NULL,
  `PuertoRecepcion_RX` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanza`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_balanzas_dorrorel`;
CREATE TABLE `dat_balanzas_dorrorel` (
  `IdIntegracion` int(11) default NULL,
  `IdTipoIntegracion` int(11) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_balanzas_grupos_vendedores`;
CREATE TABLE `dat_balanzas_grupos_vendedores` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `IdGrupo` int(11) NOT NULL,
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanza`, `IdGrupo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_balanzas_secciones`;
CREATE TABLE `dat_balanzas_secciones` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `IdSeccion` int(11) NOT NULL,
  `SeccionPrincipal` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanza`, `IdSeccion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_cabecera_etiqueta`;
CREATE TABLE `dat_cabecera_etiqueta` (
  `IdEmpresa` int(11) NOT NULL,
  `IdCabecera` int(11) NOT NULL,
  `Descripcion` varchar(255) default NULL,
  `IdModeloBalanza` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdCabecera`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_cabecera_ticket`;
CREATE TABLE `dat_cabecera_ticket` (
  `IdEmpresa` int(11) NOT NULL,
  `IdGrupo` int(11) NOT NULL,
  `IdCabecera` int(11) NOT NULL,
  `Ubicacion` int(11) default NULL,
  `Descripcion` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdGrupo`, `IdCabecera`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_clase`;
CREATE TABLE `dat_clase` (
  `IdEmpresa` int(11) NOT NULL,
  `IdClase` int(11) NOT NULL,
  `Activo` tinyint(1) default '0',
  `NombreClase` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdClase`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_clase_t_b`;
CREATE TABLE `dat_clase_t_b` (
  `IdClase` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdClase`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_cliente`;
CREATE TABLE `dat_cliente` (
  `IdEmpresa` int(11) NOT NULL,
  `IdCliente` int(11) NOT NULL,
  `Activo` tinyint(1) default '0',
  `CodPostal` varchar(255) default NULL,
  `CuentaPendiente` varchar(255) default NULL,
  `DNI` varchar(255) default NULL,
  `Direccion` varchar(255) default NULL,
  `FormatoAlbaran` int(11) default NULL,
  `ImporteDebido` decimal(15,4) default NULL,
  `ImportePagado` decimal(15,4) default NULL,
  `Localidad` varchar(255) default NULL,
  `NIF` varchar(255) default NULL,
  `Nombre` varchar(255) default NULL,
  `NombreLargo` varchar(255) default NULL,
  `Poblacion` varchar(255) default NULL,
  `Provincia` varchar(255) default NULL,
  `PuntosFidelidad` varchar(255) default NULL,
  `Telefono1` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdCliente`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_cod_barras`;
CREATE TABLE `dat_cod_barras` (
  `IdEmpresa` int(11) NOT NULL,
  `IdCodBarras` int(11) NOT NULL,
  `AEnviar` int(11) default NULL,
  `IdFormatosBarras` int(11) NOT NULL,
  `NombreCodBarras` varchar(255) default NULL,
  `Plantilla` text,
  `TratamientoNegativos` varchar(255) default NULL,
  `UsarEAN` tinyint(1) default '0',
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdCodBarras`, `IdFormatosBarras`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_cod_barras_t_b`;
CREATE TABLE `dat_cod_barras_t_b` (
  `IdCodBarras` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `IdFormatosBarras` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdCodBarras`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_configuracion`;
CREATE TABLE `dat_configuracion` (
  `IdEmpresa` int(11) NOT NULL,
  `IdConfiguracion` int(11) NOT NULL,
  `AcumularEnEtiqueta` varchar(255) default NULL,
  `AnalisisComodines` varchar(255) default NULL,
  `CabeceraListados` varchar(255) default NULL,
  `Caducidad` varchar(255) default NULL,
  `CalculoCambio` tinyint(1) default '0',
  `CentradoTextos` varchar(255) default NULL,
  `CifrasCodigo` varchar(255) default NULL,
  `ClaseDefecto` varchar(255) default NULL,
  `Code25` varchar(255) default NULL,
  `Code25Checksum` varchar(255) default NULL,
  `CodigoBarrasEtiqueta` varchar(255) default NULL,
  `CodigoBarrasSeccion` varchar(255) default NULL,
  `CodigoBarrasTicket` varchar(255) default NULL,
  `CodigoEnTicket` varchar(255) default NULL,
  `CodigoSello` varchar(255) default NULL,
  `ConfiguracionTicket` varchar(255) default NULL,
  `ControlCajon` varchar(255) default NULL,
  `CopiaTicket` varchar(255) default NULL,
  `DescuentoEnLinea` decimal(15,4) default NULL,
  `DescuentoEnTicket` decimal(15,4) default NULL,
  `DevolucionPeso` decimal(15,4) default NULL,
  `DiasSinActividad` int(11) default NULL,
  `DosModosPago` varchar(255) default NULL,
  `EAN13Etiqueta` varchar(255) default NULL,
  `EAN13Ticket` varchar(255) default NULL,
  `EtiquetaPorPesada` varchar(255) default NULL,
  `FijarPrecio` decimal(15,4) default NULL,
  `FinDia` varchar(255) default NULL,
  `FormatoEAN128` int(11) default NULL,
  `FormatoEAN13Etiqueta` int(11) default NULL,
  `FormatoEAN13Ticket` int(11) default NULL,
  `Grupo` varchar(255) default NULL,
  `IVAEnTicket` varchar(255) default NULL,
  `IdModeloBalanza` int(11) default NULL,
  `IdPuntosFidelidad` int(11) default NULL,
  `ImprimirTextoG` tinyint(1) default '0',
  `InformeComunicaciones` varchar(255) default NULL,
  `LecturaEAN128` varchar(255) default NULL,
  `LimiteMayoristas` varchar(255) default NULL,
  `LineaInterpretacionEAN` varchar(255) default NULL,
  `LineasAnuladas` varchar(255) default NULL,
  `MarcarMensajeEtiqueta` text,
  `MemorizarImporteCero` decimal(15,4) default NULL,
  `MemorizarPesoCero` decimal(15,4) default NULL,
  `ModoAutomatico` varchar(255) default NULL,
  `MovimientoDia` varchar(255) default NULL,
  `Multiplicacion` varchar(255) default NULL,
  `NombreConfiguracion` varchar(255) default NULL,
  `NombreSello` varchar(255) default NULL,
  `NumeroCliente` int(11) default NULL,
  `PapelAdhesivo` varchar(255) default NULL,
  `PesajeAutomatico` tinyint(1) default '0',
  `PrecioDirecto` decimal(15,4) default NULL,
  `PrecioLibre` decimal(15,4) default NULL,
  `PrecioPorcentaje` decimal(15,4) default NULL,
  `PrecioReferencia` decimal(15,4) default NULL,
  `PrecioSello` decimal(15,4) default NULL,
  `Publicidad` varchar(255) default NULL,
  `PuntosBonoRegalo` varchar(255) default NULL,
  `Reapertura` varchar(255) default NULL,
  `RedondeoTicket` decimal(15,4) default NULL,
  `RegistroCompletoVentas` varchar(255) default NULL,
  `Resta` varchar(255) default NULL,
  `Subtotal` decimal(15,4) default NULL,
  `Suma` varchar(255) default NULL,
  `TalonCaja` varchar(255) default NULL,
  `TalonCaja2` varchar(255) default NULL,
  `TaraEnTicket` decimal(15,4) default NULL,
  `TemporizacionCodigo` varchar(255) default NULL,
  `TrazabilidadGenerica` varchar(255) default NULL,
  `UnArticulo` varchar(255) default NULL,
  `UnidadesX1000` decimal(15,4) default NULL,
  `VentaEscaner` varchar(255) default NULL,
  `config` varchar(255) default NULL,
  `AperturaCajonCero` int(11) default '0',
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdConfiguracion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_configuracion_dfs`;
CREATE TABLE `dat_configuracion_dfs` (
  `ActivarScanner` varchar(255) default NULL,
  `IdEmpresa` int(11) NOT NULL,
  `SalirCom` varchar(255) default NULL,
  `PermitirEdicionTiendaBalanza` tinyint(1) default '0',
  `Usuario` varchar(50) default NULL,
  PRIMARY KEY (`IdEmpresa`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_configuracion_lanlarel`;
CREATE TABLE `dat_configuracion_lanlarel` (
  `IdEmpresa` int(11) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_control`;
CREATE TABLE `dat_control` (
  `IdEmpresa` int(11) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_datadicional`;
CREATE TABLE `dat_datadicional` (
  `IdEmpresa` int(11) NOT NULL,
  `IdDatAdicional` int(11) NOT NULL,
  `ClaveDatAdicional` varchar(255) NOT NULL,
  `ValorDatAdicional` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdDatAdicional`, `ClaveDatAdicional`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_departamento`;
CREATE TABLE `dat_departamento` (
  `IdDepartamento` int(11) NOT NULL,
  `NombreDepartamento` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  PRIMARY KEY (`IdDepartamento`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_detalle_elem_asociado`;
CREATE TABLE `dat_detalle_elem_asociado` (
  `IdClase` int(11) default NULL,
  `IdDatAdicional` int(11) default NULL,
  `IdElemAsociado` int(11) default NULL,
  `IdEmpresa` int(11) default NULL,
  `IdParametro` int(11) default NULL,
  `Parametro` varchar(255) default NULL,
  `Valor` varchar(255) default NULL,
  `Valor1` decimal(15,4) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_disenios_facturacion`;
CREATE TABLE `dat_disenios_facturacion` (
  `IdEmpresa` int(11) NOT NULL,
  `IdDisenio` int(11) NOT NULL,
  `NombreDisenio` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  PRIMARY KEY (`IdEmpresa`, `IdDisenio`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_divisas`;
CREATE TABLE `dat_divisas` (
  `IdEmpresa` int(11) NOT NULL,
  `IdDivisa` int(11) NOT NULL,
  `DivisaActiva` int(11) default NULL,
  `Simbolo` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Nombre` varchar(255) default NULL,
  `Cambio` decimal(15,4) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdDivisa`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_divisas_t_b`;
CREATE TABLE `dat_divisas_t_b` (
  `IdDivisa` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdDivisa`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_ean_programable`;
CREATE TABLE `dat_ean_programable` (
  `IdEmpresa` int(11) NOT NULL NOT NULL,
  `IdCodBarras1` int(11) default NULL,
  `IdCodBarras2` int(11) default NULL,
  `IdCodBarras3` int(11) default NULL,
  `IdCodBarras4` int(11) default NULL,
  `IdCodBarras5` int(11) default NULL,
  `IdCodBarras6` int(11) default NULL,
  `IdCodBarras7` int(11) default NULL,
  `IdCodBarras8` int(11) default NULL,
  `IdCodBarras9` int(11) default NULL,
  `IdCodBarras10` int(11) default NULL,
  `IdEAN128` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_elem_asociado`;
CREATE TABLE `dat_elem_asociado` (
  `IdEmpresa` int(11) NOT NULL,
  `IdElemAsociado` int(11) NOT NULL,
  `DireccionLogica` varchar(255) default NULL,
  `EstadoAnimal` int(11) default NULL,
  `Exportado` int(11) default NULL,
  `IdClase` int(11) default NULL,
  `NombreElemAsociado` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdElemAsociado`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_elem_asociado_t_b`;
CREATE TABLE `dat_elem_asociado_t_b` (
  `IdElemAsociado` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdElemAsociado`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_empresa`;
CREATE TABLE `dat_empresa` (
  `IdEmpresa` int(11) NOT NULL,
  `BaseDatos` varchar(255) default NULL,
  `CIF_VAT` varchar(255) default NULL,
  `Dir_IP` varchar(255) default NULL,
  `Dir_IP_Publica` varchar(255) default NULL,
  `Direccion` varchar(255) default NULL,
  `EnviarConfiguracionTradicional` tinyint(1) default '0',
  `FinAlergenos` varchar(255) default NULL,
  `FormatoAlbaran` int(11) default NULL,
  `FormatoEtiquetasPesadas` int(11) default NULL,
  `FormatoEtiquetasUnitarias` int(11) default NULL,
  `FormatoTickets` int(11) default NULL,
  `IniAlergenos` varchar(255) default NULL,
  `NombreEmpresa` varchar(255) default NULL,
  `NumReintentosComunicaciones` int(11) default NULL,
  `PasswDB` varchar(255) default NULL,
  `Port` int(11) default NULL,
  `TimeOutConnection` int(11) default NULL,
  `TipoBase` varchar(255) default NULL,
  `UserDB` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_esclava`;
CREATE TABLE `dat_esclava` (
  `IdEmpresa` int(11) NOT NULL,
  `IdEsclava` int(11) NOT NULL,
  `BaseDatos` decimal(15,4) default NULL,
  `CaducidadGlobal` varchar(255) default NULL,
  `Dias` int(11) default NULL,
  `Dir_IP` varchar(255) default NULL,
  `EtiquetasGestionStock` decimal(15,4) default NULL,
  `FechaActivada` datetime default NULL,
  `FechaCaducidad` datetime default NULL,
  `Horas` int(11) default NULL,
  `IdBalanza` int(11) default NULL,
  `IdTienda` int(11) default NULL,
  `Nombre` varchar(255) default NULL,
  `PasswDB` varchar(255) default NULL,
  `Port` varchar(255) default NULL,
  `TimeOutConnection` int(11) default NULL,
  `TipoBase` int(11) default NULL,
  `UserDB` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  PRIMARY KEY (`IdEmpresa`, `IdEsclava`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_esl_matchings`;
CREATE TABLE `dat_esl_matchings` (
  `Formato` int(11) default NULL,
  `IdArticulo` int(11) default NULL,
  `IdEmpresa` int(11) default NULL,
  `IdLabel` int(11) default NULL,
  `IdTienda` int(11) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_estado`;
CREATE TABLE `dat_estado` (
  `IdEmpresa` int(11) NOT NULL,
  `IdEstado` int(11) NOT NULL,
  `NombreEstado` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdEstado`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_etiqueta`;
CREATE TABLE `dat_etiqueta` (
  `IdEmpresa` int(11) NOT NULL,
  `IdEtiqueta` int(11) NOT NULL,
  PRIMARY KEY (`IdEmpresa`, `IdEtiqueta`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_factura_cabecera`;
CREATE TABLE `dat_factura_cabecera` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanzaMaestra` int(11) NOT NULL,
  `IdFactura` int(11) NOT NULL,
  `Fecha` datetime default NULL,
  `IdBalanzaEsclava` int(11) default NULL,
  `IdTiendaCreacion` int(11) default NULL,
  `NumFactura` int(11) default NULL,
  `Timestamp` timestamp NULL default NULL,
  `Modificado` tinyint(1) default '0',
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanzaMaestra`, `IdFactura`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_factura_cabecera_historico`;
CREATE TABLE `dat_factura_cabecera_historico` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanzaMaestra` int(11) NOT NULL,
  `IdFactura` int(11) NOT NULL,
  `Fecha` datetime default NULL,
  `IdBalanzaEsclava` int(11) default NULL,
  `IdTiendaCreacion` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanzaMaestra`, `IdFactura`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_factura_linea`;
CREATE TABLE `dat_factura_linea` (
  `IdBalanzaEsclava` int(11) default NULL,
  `IdBalanzaMaestra` int(11) default NULL,
  `IdEmpresa` int(11) default NULL,
  `IdFactura` int(11) default NULL,
  `IdTienda` int(11) default NULL,
  `IdTiendaCreacion` int(11) default NULL,
  `Modificado` tinyint(1) default '0'
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_factura_linea_historico`;
CREATE TABLE `dat_factura_linea_historico` (
  `IdBalanzaEsclava` int(11) default NULL,
  `IdBalanzaMaestra` int(11) default NULL,
  `IdEmpresa` int(11) default NULL,
  `IdFactura` int(11) default NULL,
  `IdTienda` int(11) default NULL,
  `IdTiendaCreacion` int(11) default NULL,
  `Modificado` tinyint(1) default '0'
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_factura_vencimientos`;
CREATE TABLE `dat_factura_vencimientos` (
  `IdBalanzaEsclava` int(11) default NULL,
  `IdBalanzaMaestra` int(11) default NULL,
  `IdEmpresa` int(11) default NULL,
  `IdFactura` int(11) default NULL,
  `IdTienda` int(11) default NULL,
  `IdTiendaCreacion` int(11) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_factura_vencimientos_historico`;
CREATE TABLE `dat_factura_vencimientos_historico` (
  `IdBalanzaEsclava` int(11) default NULL,
  `IdBalanzaMaestra` int(11) default NULL,
  `IdEmpresa` int(11) default NULL,
  `IdFactura` int(11) default NULL,
  `IdTienda` int(11) default NULL,
  `IdTiendaCreacion` int(11) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_familia`;
CREATE TABLE `dat_familia` (
  `IdEmpresa` int(11) NOT NULL,
  `IdFamilia` int(11) NOT NULL,
  `NombreFamilia` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdFamilia`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_fin_de_dia`;
CREATE TABLE `dat_fin_de_dia` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanzaMaestra` int(11) NOT NULL,
  `IdFinDeDia` int(11) NOT NULL,
  `Correcto` int(11) default NULL,
  `Fecha` datetime default NULL,
  `ImporteTotal` decimal(15,4) default NULL,
  `NumFinDeDia` int(11) default NULL,
  `Grupo` varchar(2) default NULL,
  `Borrado` tinyint(1) default '0',
  `Clientes` int(11) default '0',
  `ClientesMayoristas` int(11) default '0',
  `ImporteMayoristas` decimal(15,4) default '0',
  `ClientesNegativos` int(11) default '0',
  `ImporteNegativos` decimal(15,4) default '0',
  `ProductosPesados` int(11) default '0',
  `ImportePesados` decimal(15,4) default '0',
  `ProductosNoPesados` int(11) default '0',
  `ImporteNoPesados` decimal(15,4) default '0',
  `ProductosDevueltos` int(11) default '0',
  `ImporteDevueltos` decimal(15,4) default '0',
  `Libres` varchar(19) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanzaMaestra`, `IdFinDeDia`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_fontsvariablesbalanza`;
CREATE TABLE `dat_fontsvariablesbalanza` (
  `Cod_Font` varchar(255) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_forma_pago`;
CREATE TABLE `dat_forma_pago` (
  `IdEmpresa` int(11) NOT NULL,
  `IdFormaPago` int(11) NOT NULL,
  `AperturaCajon` tinyint(1) default '0',
  `Contado` varchar(255) default NULL,
  `Descripcion` varchar(255) default NULL,
  `Descripcion2` varchar(255) default NULL,
  `IdLogo` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdFormaPago`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_forma_pago_t_b`;
CREATE TABLE `dat_forma_pago_t_b` (
  `IdFormaPago` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanza`, `IdFormaPago`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_grupo_cabeceras`;
CREATE TABLE `dat_grupo_cabeceras` (
  `IdEmpresa` int(11) NOT NULL,
  `IdGrupo` int(11) NOT NULL,
  `Descripcion` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdGrupo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_grupo_cabeceras_t_b`;
CREATE TABLE `dat_grupo_cabeceras_t_b` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `IdFormato` int(11) NOT NULL default '0',
  `IdGrupo` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdFormato`, `IdGrupo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_grupo_macros`;
CREATE TABLE `dat_grupo_macros` (
  `IdEmpresa` int(11) NOT NULL,
  `IdGrupo` int(11) NOT NULL,
  `NombreGrupo` varchar(255) default NULL,
  `Operacion` char(1) default NULL,
  `Modificado` tinyint(1) default '0',
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdGrupo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_grupo_pantallas`;
CREATE TABLE `dat_grupo_pantallas` (
  `IdEmpresa` int(11) NOT NULL,
  `IdGrupo` int(11) NOT NULL,
  `IdPantalla` int(11) NOT NULL,
  `IdPublicidad` int(11) default NULL,
  PRIMARY KEY (`IdEmpresa`, `IdGrupo`, `IdPantalla`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_grupo_publicidad_grafica`;
CREATE TABLE `dat_grupo_publicidad_grafica` (
  `IdEmpresa` int(11) NOT NULL,
  `IdGrupo` int(11) NOT NULL,
  `NombreGrupo` varchar(255) default NULL,
  `Operacion` char(1) default NULL,
  `Modificado` tinyint(1) default '0',
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdGrupo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_grupo_vendedores`;
CREATE TABLE `dat_grupo_vendedores` (
  `IdEmpresa` int(11) NOT NULL default '1',
  `IdGrupo` int(11) NOT NULL,
  `NombreGrupo` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdGrupo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_grupos_vip_articulos`;
CREATE TABLE `dat_grupos_vip_articulos` (
  `IdArticulo` int(11) default NULL,
  `IdEmpresa` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_importacion`;
CREATE TABLE `dat_importacion` (
  `IdEmpresa` int(11) NOT NULL,
  `IdImportacion` int(11) NOT NULL,
  `Activo` tinyint(1) default '0',
  `FicheroImportacion` varchar(255) default NULL,
  `NombreImportacion` varchar(255) default NULL,
  `SeparadorCampos` varchar(255) default NULL,
  `LineaInicio` int(11) default '0',
  `TipoFichero` varchar(50) default NULL,
  `TipoOperacion` varchar(20) default NULL,
  `FicheroRegular` varchar(255) default NULL,
  `DirectorioProcesado` varchar(255) default NULL,
  `FicheroProcesado` varchar(255) default NULL,
  `DefectoProcesado` tinyint(1) default '0',
  `SeccionMasCodigo` tinyint(1) default '0',
  `NivelXml` int(11) default '0',
  `TipoImagen` varchar(50) default NULL,
  `TextoImportacion` longtext,
  PRIMARY KEY (`IdEmpresa`, `IdImportacion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_importacion_campos`;
CREATE TABLE `dat_importacion_campos` (
  `IdEmpresa` int(11) NOT NULL,
  `IdImportacion` int(11) NOT NULL,
  `IdCampo` varchar(100) NOT NULL,
  `IdTipo` varchar(50) default NULL,
  `Orden` int(11) default NULL,
  `PosicionInicial` int(11) default NULL,
  `Longitud` int(11) default NULL,
  `CampoInicial` varchar(255) default NULL,
  `CampoInicialPadre` varchar(255) default NULL,
  PRIMARY KEY (`IdEmpresa`, `IdImportacion`, `IdCampo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_importacion_imagenes`;
CREATE TABLE `dat_importacion_imagenes` (
  `DireccionLogica` varchar(255) default NULL,
  `IdEmpresa` int(11) default NULL,
  `IdImportacion` int(11) default NULL,
  `IdTienda` int(11) default NULL,
  `Orden` int(11) default NULL,
  `PathImagen` varchar(255) default NULL,
  `NombreBalanza` varchar(255) default NULL,
  `TipoImagen` varchar(50) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_importacion_parametros`;
CREATE TABLE `dat_importacion_parametros` (
  `HoraFin` varchar(20) default NULL,
  `HoraInicio` varchar(20) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;
INSERT INTO `dat_importacion_parametros` (`HoraFin`, `HoraInicio`) VALUES (NULL, NULL);

DROP TABLE IF EXISTS `dat_importacion_tipo_campo`;
CREATE TABLE `dat_importacion_tipo_campo` (
  `Basico` varchar(255) default NULL,
  `GrupoTipo` varchar(255) default NULL,
  `IdCodigo` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTipo` varchar(50) default NULL,
  `Nombre` varchar(255) default NULL,
  PRIMARY KEY (`IdEmpresa`, `IdCodigo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;
INSERT INTO `dat_importacion_tipo_campo` (`IdCodigo`, `GrupoTipo`, `IdTipo`, `IdEmpresa`, `Basico`) VALUES (-13,'numeric_format','INTEGER',1,1),(-12,'numeric_format','INTEGER_NO_NULL',1,1),(-11,'numeric_format','INTEGER_CERO_NULL',1,1),(-10,'text_format','STRING',1,1),(-9,'decimal_price','DECIMAL_PRICE',1,1),(-8,'decimal_price','DECIMAL_PRICE_NO_NULL',1,1),(-7,'decimal_price','DECIMAL_REGIONAL',1,1),(-6,'decimal_weight','DECIMAL_WEIGHT',1,1),(-5,'decimal_weight','DECIMAL_WEIGHT_NO_NULL',1,1),(-4,'decimal_percentage','DECIMAL_CERO_DECIMAL',1,1),(-3,'date_format','DATE',1,1),(-2,'time_format','TIME',1,1),(-1,'ean_format','EAN',1,1),(-17,'no_replace','NO_CHECK',1,1);

DROP TABLE IF EXISTS `dat_ingrediente`;
CREATE TABLE `dat_ingrediente` (
  `CodigoIngrediente` text,
  `NumeroLineaIngrediente` int(11) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_iva`;
CREATE TABLE `dat_iva` (
  `IdEmpresa` int(11) NOT NULL,
  `IdIVA` int(11) NOT NULL,
  `PorcentajeIVA` decimal(15,4) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdIVA`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_iva_t_b`;
CREATE TABLE `dat_iva_t_b` (
  `IdIVA` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdIVA`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_logos`;
CREATE TABLE `dat_logos` (
  `NombreLogo` varchar(255) default NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdLogo` int(11) NOT NULL,
  `TipoLogo` int(11) default NULL,
  `NombreBmp` varchar(255) default NULL,
  `Bmp` longblob,
  `Orden` int(11) default NULL,
  `AnchoBmp` int(11) default NULL,
  `AltoBmp` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  PRIMARY KEY (`IdEmpresa`, `IdLogo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_logos_articulo_t_b`;
CREATE TABLE `dat_logos_articulo_t_b` (
  `IdLogo` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanza`, `IdLogo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_logos_aux_t_b`;
CREATE TABLE `dat_logos_aux_t_b` (
  `IdLogo` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `DirMemoria` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdLogo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_logos_display_l_t_b`;
CREATE TABLE `dat_logos_display_l_t_b` (
  `IdBalanza` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `NumRegistro` int(11) default NULL,
  `Registro` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_logos_display_t_b`;
CREATE TABLE `dat_logos_display_t_b` (
  `IdBalanza` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_logos_t_b`;
CREATE TABLE `dat_logos_t_b` (
  `IdLogo` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Orden` int(11) default NULL,
  `TipoLogo` int(11) default NULL,
  `idModeloBalanza` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdLogo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_macro`;
CREATE TABLE `dat_macro` (
  `IdEmpresa` int(11) NOT NULL,
  `IdMacro` int(11) NOT NULL,
  `Combinacion` varchar(255) default NULL,
  `NombreMacro` varchar(255) default NULL,
  `Password` varchar(255) default NULL,
  `Tecla` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdMacro`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_macro_inter`;
CREATE TABLE `dat_macro_inter` (
  `IdEmpresa` int(11) default NULL,
  `IdGrupo` int(11) default NULL,
  `IdMacro` int(11) default NULL,
  `NumeroMacro` int(11) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_macro_t_b`;
CREATE TABLE `dat_macro_t_b` (
  `IdMacro` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdMacro`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_mensajes`;
CREATE TABLE `dat_mensajes` (
  `IdEmpresa` int(11) NOT NULL,
  `IdMensaje` int(11) NOT NULL,
  `Enviado` int(11) default NULL,
  `Fecha` datetime default NULL,
  `IdBalanza` int(11) default NULL,
  `IdTienda` int(11) default NULL,
  `Recibido` varchar(255) default NULL,
  `Texto` text,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  PRIMARY KEY (`IdEmpresa`, `IdMensaje`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_multilote`;
CREATE TABLE `dat_multilote` (
  `IdEmpresa` int(11) NOT NULL,
  `IdMultilote` int(11) NOT NULL,
  `IdClase` int(11) default NULL,
  `IdLote` int(11) default NULL,
  `Peso` decimal(15,4) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdMultilote`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_ofertas_temporales`;
CREATE TABLE `dat_ofertas_temporales` (
  `FechaFin` datetime default NULL,
  `FechaInicio` datetime default NULL,
  `IdEmpresa` int(11) default NULL,
  `IdOfertaTemporal` int(11) default NULL,
  `NombreOfertaTemporal` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_operacion_contra_cajon`;
CREATE TABLE `dat_operacion_contra_cajon` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanzaMaestra` int(11) NOT NULL,
  `IdOperacion` int(11) NOT NULL,
  `Concepto` varchar(255) default NULL,
  `IdBalanzaEsclava` int(11) default NULL,
  `IdVendedor` int(11) default NULL,
  `Importe` decimal(15,4) default NULL,
  `NombreVendedor` varchar(255) default NULL,
  `Tipo` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanzaMaestra`, `IdOperacion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_operacion_contra_cajon_inter`;
CREATE TABLE `dat_operacion_contra_cajon_inter` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanzaMaestra` int(11) NOT NULL,
  `IdOperacion` int(11) NOT NULL,
  `Cantidad` decimal(15,4) default NULL,
  `IdMoneda` int(11) default NULL,
  `IdVendedor` int(11) default NULL,
  `NombreVendedor` varchar(255) default NULL,
  `Valor` decimal(15,4) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanzaMaestra`, `IdOperacion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_operacion_contra_cajon_inter_tmp`;
CREATE TABLE `dat_operacion_contra_cajon_inter_tmp` (
  `IdBalanzaMaestra` int(11) default NULL,
  `IdEmpresa` int(11) default NULL,
  `IdTienda` int(11) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_operacion_contra_cajon_tmp`;
CREATE TABLE `dat_operacion_contra_cajon_tmp` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanzaMaestra` int(11) NOT NULL,
  `IdOperacion` int(11) NOT NULL,
  `Concepto` varchar(255) default NULL,
  `IdVendedor` int(11) default NULL,
  `Importe` decimal(15,4) default NULL,
  `NombreVendedor` varchar(255) default NULL,
  `Tipo` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanzaMaestra`, `IdOperacion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_param_clase`;
CREATE TABLE `dat_param_clase` (
  `IdEmpresa` int(11) NOT NULL,
  `IdClase` int(11) NOT NULL,
  `IdParametro` int(11) NOT NULL,
  `IdDatAdicional` int(11) default NULL,
  `Orden` int(11) default NULL,
  `Parametro` varchar(255) default NULL,
  `c` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdClase`, `IdParametro`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_param_clase_t_b`;
CREATE TABLE `dat_param_clase_t_b` (
  `IdClase` int(11) NOT NULL,
  `IdParametro` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdClase`, `IdParametro`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_programacion`;
CREATE TABLE `dat_programacion` (
  `IdEmpresa` int(11) NOT NULL,
  `IdProgramacion` int(11) NOT NULL,
  `Activa` tinyint(1) default '0',
  `Fecha` datetime default NULL,
  `NombreProgramacion` varchar(255) default NULL,
  `Repeticion` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdProgramacion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_programacion_balanzas`;
CREATE TABLE `dat_programacion_balanzas` (
  `IdEmpresa` int(11) NOT NULL,
  `IdProgramacion` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `IdAccion` int(11) NOT NULL,
  `Orden` int(11) default NULL,
  PRIMARY KEY (`IdEmpresa`, `IdProgramacion`, `IdTienda`, `IdBalanza`, `IdAccion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_publicidad_alfanumerica`;
CREATE TABLE `dat_publicidad_alfanumerica` (
  `IdEmpresa` int(11) NOT NULL,
  `IdPublicidad` int(11) NOT NULL,
  `NombrePublicidad` varchar(255) default NULL,
  `Texto1` varchar(255) default NULL,
  `Texto2` varchar(255) default NULL,
  `Texto3` varchar(255) default NULL,
  `Texto4` varchar(255) default NULL,
  `Ritmo1` int(11) default NULL,
  `Ritmo2` int(11) default NULL,
  `Ritmo3` int(11) default NULL,
  `Ritmo4` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdPublicidad`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_publicidad_alfanumerica_t_b`;
CREATE TABLE `dat_publicidad_alfanumerica_t_b` (
  `IdPublicidad` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdPublicidad`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_publicidad_grafica`;
CREATE TABLE `dat_publicidad_grafica` (
  `IdEmpresa` int(11) NOT NULL,
  `IdLogo` int(11) default NULL,
  `IdNumeroPantalla` int(11) NOT NULL,
  `NombrePublicidad` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdNumeroPantalla`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_publicidad_grafica_t_b`;
CREATE TABLE `dat_publicidad_grafica_t_b` (
  `IdPublicidad` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdPublicidad`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_puntos_fidelidad`;
CREATE TABLE `dat_puntos_fidelidad` (
  `IdEmpresa` int(11) NOT NULL,
  `IdPuntosFidelidad` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `PuntosFidelidad` int(11) default NULL,
  `TextoPuntosFidelidad` varchar(255) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdPuntosFidelidad`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_puntos_fidelidad_t_b`;
CREATE TABLE `dat_puntos_fidelidad_t_b` (
  `IdPuntosFidelidad` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdPuntosFidelidad`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_receta`;
CREATE TABLE `dat_receta` (
  `IdEmpresa` int(11) NOT NULL,
  `IdReceta` int(11) NOT NULL,
  `IdLogo` int(11) default NULL,
  `TextoTitulo` text,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `ModoTitulo` int(11) default NULL,
  `FuenteTitulo` int(11) default NULL,
  `MagnificacionTitulo` int(11) default NULL,
  `ModoLineas` int(11) default NULL,
  `FuenteLineas` int(11) default NULL,
  `MagnificacionLineas` int(11) default NULL,
  `ModoLogo` int(11) default NULL,
  `RotacionLogo` int(11) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdReceta`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_receta_lineas`;
CREATE TABLE `dat_receta_lineas` (
  `IdEmpresa` int(11) NOT NULL,
  `IdReceta` int(11) NOT NULL,
  `NumeroLinea` int(11) NOT NULL,
  `TextoLinea` text,
  PRIMARY KEY (`IdEmpresa`, `IdReceta`, `NumeroLinea`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_receta_t_b`;
CREATE TABLE `dat_receta_t_b` (
  `IdReceta` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdReceta`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_seccion`;
CREATE TABLE `dat_seccion` (
  `IdEmpresa` int(11) NOT NULL default '1',
  `IdSeccion` int(11) NOT NULL,
  `IdCodBarras` int(11) default NULL,
  `IdEAN128` int(11) default NULL,
  `IdLogo` int(11) default NULL,
  `IdSeccionCliente` int(11) default NULL,
  `ModificadoCodBarras` tinyint(1) default '0',
  `ModificadoEAN128` tinyint(1) default '0',
  `NombreSeccion` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdSeccion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_seccion_t_b`;
CREATE TABLE `dat_seccion_t_b` (
  `IdSeccion` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `ModificadoCodBarras` tinyint(1) default '0',
  `ModificadoEAN128` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdSeccion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_seriel_registros_tmp`;
CREATE TABLE `dat_seriel_registros_tmp` (
  `IdEmpresa` int(11) default NULL,
  `Registro` varchar(255) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_subfamilia`;
CREATE TABLE `dat_subfamilia` (
  `IdEmpresa` int(11) NOT NULL,
  `IdSubFamilia` int(11) NOT NULL,
  `IdFamilia` int(11) default NULL,
  `NombreSubFamilia` varchar(255) default NULL,
  PRIMARY KEY (`IdSubFamilia`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_tabla_alergenos`;
CREATE TABLE `dat_tabla_alergenos` (
  `IdEmpresa` int(11) default NULL,
  `Alergeno` varchar(255) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_tabla_teclas_vendedor`;
CREATE TABLE `dat_tabla_teclas_vendedor` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTabla` int(11) NOT NULL,
  `IdVendedor` int(11) default NULL,
  `NombreTabla` varchar(255) default NULL,
  `TeclaVendedor` varchar(255) default NULL,
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `Modificado` tinyint(1) default '0',
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdTabla`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_taras`;
CREATE TABLE `dat_taras` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTara` int(11) NOT NULL,
  `Tara` decimal(15,4) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdTara`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_taras_t_b`;
CREATE TABLE `dat_taras_t_b` (
  `IdTara` int(11) NOT NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanza` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdBalanza`, `IdEmpresa`, `IdTienda`, `IdTara`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_tarifa`;
CREATE TABLE `dat_tarifa` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTarifa` int(11) NOT NULL,
  `Descripcion1` varchar(255) default NULL,
  `Descuento` decimal(15,4) default NULL,
  `FechaFin` datetime default NULL,
  `FechaInicio` datetime default NULL,
  `IdArticulo` int(11) default NULL,
  `IdDivisa` int(11) default NULL,
  `IdIVA` int(11) default NULL,
  `NombreTarifa` varchar(255) default NULL,
  `PrecioConIVA` decimal(15,4) default NULL,
  `PrecioOferta` decimal(15,4) default NULL,
  `PrecioOferta2` decimal(15,4) default NULL,
  `PrecioSinIVA` decimal(15,4) default NULL,
  `TipoTarifa` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdTarifa`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_tarifa_cliente`;
CREATE TABLE `dat_tarifa_cliente` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTarifa` int(11) NOT NULL,
  `IdCliente` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdTarifa`, `IdCliente`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_tarifa_segmentos`;
CREATE TABLE `dat_tarifa_segmentos` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTarifa` int(11) NOT NULL,
  `IdArticulo` int(11) NOT NULL,
  `IdSegmento` int(11) NOT NULL,
  `Cantidad` decimal(15,4) default NULL,
  `IdTipo` int(11) default NULL,
  `Precio` decimal(15,4) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdTarifa`, `IdArticulo`, `IdSegmento`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_tarifa_tienda`;
CREATE TABLE `dat_tarifa_tienda` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTarifa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdTarifa`, `IdTienda`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_textos_cod`;
CREATE TABLE `dat_textos_cod` (
  `IdEmpresa` int(11) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_ticket_cabecera`;
CREATE TABLE `dat_ticket_cabecera` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanzaMaestra` int(11) NOT NULL,
  `IdTicket` int(11) NOT NULL,
  `Fecha` datetime default NULL,
  `IdBalanzaEsclava` int(11) default NULL,
  `IdCliente` int(11) default NULL,
  `IdVendedor` int(11) default NULL,
  `ImporteTotal` decimal(15,4) default NULL,
  `NombreBalanzaMaestra` varchar(255) default NULL,
  `NombreTienda` varchar(255) default NULL,
  `NumLineas` int(11) default NULL,
  `NumTicket` int(11) default NULL,
  `PorcDescuento` decimal(15,4) default NULL,
  `SerieLIdFinDeDia` varchar(255) default NULL,
  `Tipo` char(1) default NULL,
  `TipoVenta` int(11) default NULL,
  `CPCliente` varchar(255) default NULL,
  `CodPostalCliente` varchar(255) default NULL,
  `CodigoBarras` varchar(255) default NULL,
  `DNICliente` varchar(255) default NULL,
  `DireccionCliente` varchar(255) default NULL,
  `IdSeccion` int(11) default NULL,
  `ImporteDelRedondeo` decimal(15,4) default NULL,
  `ImporteDescuento` decimal(15,4) default NULL,
  `ImporteDescuento2` decimal(15,4) default NULL,
  `ImporteDescuento3` decimal(15,4) default NULL,
  `ImporteDtoTotalSinIVA` decimal(15,4) default NULL,
  `ImporteLineas` decimal(15,4) default NULL,
  `ImporteLineas2` decimal(15,4) default NULL,
  `ImporteLineas3` decimal(15,4) default NULL,
  `ImporteSinRedondeo` decimal(15,4) default NULL,
  `ImporteTotal2` decimal(15,4) default NULL,
  `ImporteTotal3` decimal(15,4) default NULL,
  `ImporteTotalAbsoluto` decimal(15,4) default NULL,
  `ImporteTotalDelIVAConDtoLConDtoTotal` decimal(15,4) default NULL,
  `ImporteTotalSinIVAConDtoL` decimal(15,4) default NULL,
  `ImporteTotalSinIVAConDtoLConDtoTotal` decimal(15,4) default NULL,
  `LocalidadCliente` varchar(255) default NULL,
  `NIFCliente` varchar(255) default NULL,
  `NombreCliente` varchar(255) default NULL,
  `NombreEmpresa` varchar(255) default NULL,
  `NombreLargoCliente` varchar(255) default NULL,
  `NombreVendedor` varchar(255) default NULL,
  `Operacion` char(1) default NULL,
  `PoblacionCliente` varchar(255) default NULL,
  `PorcDescuento2` decimal(15,4) default NULL,
  `PorcDescuento3` decimal(15,4) default NULL,
  `ProvinciaCliente` varchar(255) default NULL,
  `SerieLTicketErroneo` int(11) default NULL,
  `SignoTotal` int(11) default NULL,
  `TelefonoCliente` varchar(255) default NULL,
  `Usuario` varchar(255) default NULL,
  `TimeStamp` timestamp NULL default NULL,
  `EstadoTicket` char(1) default NULL,
  `ImporteEntregado` decimal(15,4) default NULL,
  `ImporteDevuelto` decimal(15,4) default NULL,
  `PuntosFidelidad` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanzaMaestra`, `IdTicket`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_ticket_cabecera_historico`;
CREATE TABLE `dat_ticket_cabecera_historico` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanzaMaestra` int(11) NOT NULL,
  `IdTicket` int(11) NOT NULL,
  `Exportado` varchar(255) default NULL,
  `Fecha` datetime default NULL,
  `IdBalanzaEsclava` int(11) default NULL,
  `IdCliente` int(11) default NULL,
  `IdVendedor` int(11) default NULL,
  `ImporteTotal` decimal(15,4) default NULL,
  `NombreBalanzaMaestra` varchar(255) default NULL,
  `NombreTienda` varchar(255) default NULL,
  `NumLineas` int(11) default NULL,
  `NumTicket` int(11) default NULL,
  `PorcDescuento` decimal(15,4) default NULL,
  `SerieLIdFinDeDia` varchar(255) default NULL,
  `Tipo` char(1) default NULL,
  `TipoVenta` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanzaMaestra`, `IdTicket`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_ticket_forma_pago`;
CREATE TABLE `dat_ticket_forma_pago` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanzaMaestra` int(11) NOT NULL,
  `IdTicket` int(11) NOT NULL,
  `IdFormaPago` int(11) NOT NULL,
  `IdBalanzaEsclava` int(11) default NULL,
  `ImporteFormaPago` decimal(15,4) default NULL,
  `NumTicket` int(11) default NULL,
  `TipoVenta` int(11) default NULL,
  `Contado` decimal(15,4) default NULL,
  `Descripcion` varchar(255) default NULL,
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NULL default NULL,
  `Modificado` tinyint(1) default '0',
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanzaMaestra`, `IdTicket`, `IdFormaPago`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_ticket_forma_pago_historico`;
CREATE TABLE `dat_ticket_forma_pago_historico` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanzaMaestra` int(11) NOT NULL,
  `IdTicket` int(11) NOT NULL,
  `IdFormaPago` int(11) NOT NULL,
  `IdBalanzaEsclava` int(11) default NULL,
  `ImporteFormaPago` decimal(15,4) default NULL,
  `NumTicket` int(11) default NULL,
  `TipoVenta` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanzaMaestra`, `IdTicket`, `IdFormaPago`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_ticket_linea`;
CREATE TABLE `dat_ticket_linea` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanzaMaestra` int(11) NOT NULL,
  `IdTicket` int(11) NOT NULL,
  `IdLineaTicket` int(11) NOT NULL,
  `ComportamientoDevolucion` varchar(255) default NULL,
  `Descripcion` varchar(255) default NULL,
  `EstadoLinea` int(11) default NULL,
  `IdArticulo` int(11) default NULL,
  `IdBalanzaEsclava` int(11) default NULL,
  `IdSeccion` int(11) default NULL,
  `Importe` decimal(15,4) default NULL,
  `ImporteConDtoTotal` decimal(15,4) default NULL,
  `ImporteDelDescuento` decimal(15,4) default NULL,
  `NombreSeccion` varchar(255) default NULL,
  `Peso` decimal(15,4) default NULL,
  `PesoUnitarioEntreMilParaPesados` decimal(15,4) default NULL,
  `PesoUnitarioEntreMilParaUnitarios` decimal(15,4) default NULL,
  `Precio` decimal(15,4) default NULL,
  `TaraFija` decimal(15,4) default NULL,
  `TipoVenta` int(11) default NULL,
  `NombreElemAsociado` varchar(255) default NULL,
  `Facturada` varchar(255) default NULL,
  `CodInterno` varchar(255) default NULL,
  `Comportamiento` int(11) default NULL,
  `Descripcion1` varchar(255) default NULL,
  `Descuento` decimal(15,4) default NULL,
  `DescuentoTotalEnLinea` int(11) default NULL,
  `EANScannerArticulo` varchar(255) default NULL,
  `IdClase` int(11) default NULL,
  `IdElemAsociado` int(11) default NULL,
  `IdFamilia` int(11) default NULL,
  `IdIVA` int(11) default NULL,
  `IdSubFamilia` int(11) default NULL,
  `ImporteAbsoluto` decimal(15,4) default NULL,
  `ImporteConIVASinDtoL` decimal(15,4) default NULL,
  `ImporteDelIVAConDtoL` decimal(15,4) default NULL,
  `ImporteDelIVAConDtoLConDtoTotal` decimal(15,4) default NULL,
  `ImporteSinIVAConDtoL` decimal(15,4) default NULL,
  `ImporteSinIVAConDtoLConDtoTotal` decimal(15,4) default NULL,
  `ImporteSinIVASinDtoL` decimal(15,4) default NULL,
  `NombreClase` varchar(255) default NULL,
  `NombreFamilia` varchar(255) default NULL,
  `NombreSubFamilia` varchar(255) default NULL,
  `PesoAbsoluto` decimal(15,4) default NULL,
  `PesoRegalado` decimal(15,4) default NULL,
  `PesoUnitarioEntreMil` decimal(15,4) default NULL,
  `PorcentajeIVA` decimal(15,4) default NULL,
  `PrecioConIVASinDtoL` decimal(15,4) default NULL,
  `PrecioSinIVA` decimal(15,4) default NULL,
  `PrecioPorCienGramos` tinyint(1) default NULL,
  `PrecioSinOferta` decimal(15,4) default NULL,
  `Signo` int(11) default NULL,
  `Tara` decimal(15,4) default NULL,
  `TaraPorcentual` decimal(15,4) default NULL,
  `Texto2` varchar(255) default NULL,
  `IdDepartamento` int(11) default NULL,
  `NombreDepartamento` varchar(255) default NULL,
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NULL default NULL,
  `Modificado` tinyint(1) default '0',
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanzaMaestra`, `IdTicket`, `IdLineaTicket`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_ticket_linea_historico`;
CREATE TABLE `dat_ticket_linea_historico` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdBalanzaMaestra` int(11) NOT NULL,
  `IdTicket` int(11) NOT NULL,
  `IdLineaTicket` int(11) NOT NULL,
  `ComportamientoDevolucion` varchar(255) default NULL,
  `Descripcion` varchar(255) default NULL,
  `EstadoLinea` int(11) default NULL,
  `IdArticulo` int(11) default NULL,
  `IdBalanzaEsclava` int(11) default NULL,
  `IdSeccion` int(11) default NULL,
  `Importe` decimal(15,4) default NULL,
  `ImporteConDtoTotal` decimal(15,4) default NULL,
  `ImporteDelDescuento` decimal(15,4) default NULL,
  `NombreSeccion` varchar(255) default NULL,
  `Peso` decimal(15,4) default NULL,
  `PesoUnitarioEntreMilParaPesados` decimal(15,4) default NULL,
  `PesoUnitarioEntreMilParaUnitarios` decimal(15,4) default NULL,
  `Precio` decimal(15,4) default NULL,
  `TaraFija` decimal(15,4) default NULL,
  `TipoVenta` int(11) default NULL,
  `Facturada` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdBalanzaMaestra`, `IdTicket`, `IdLineaTicket`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_ticket_max_num_ticket`;
CREATE TABLE `dat_ticket_max_num_ticket` (
  `IdBalanzaEsclava` int(11) default NULL,
  `IdBalanzaMaestra` int(11) default NULL,
  `IdEmpresa` int(11) default NULL,
  `IdTienda` int(11) default NULL,
  `NumTIcket` int(11) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_tienda`;
CREATE TABLE `dat_tienda` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `BaseDatos` varchar(255) default NULL,
  `Dir_IP` varchar(255) default NULL,
  `Dir_IP_Publica` varchar(255) default NULL,
  `FormatoAlbaran` int(11) default NULL,
  `FormatoEtiquetasPesadas` int(11) default NULL,
  `FormatoEtiquetasUnitarias` int(11) default NULL,
  `FormatoTickets` int(11) default NULL,
  `GestionStock` tinyint(1) default '0',
  `IdAlmacen` int(11) default NULL,
  `Idtarifa` int(11) default NULL,
  `Nombre` varchar(255) default NULL,
  `NombreArticuloLargo` varchar(255) default NULL,
  `PasswDB` varchar(255) default NULL,
  `Port` varchar(255) default NULL,
  `TimeOutConnection` int(11) default NULL,
  `TipoBase` varchar(255) default NULL,
  `UserDB` varchar(255) default NULL,
  `PathImagen` varchar(255) default NULL,
  `DisenoImagen` int(11) default '0',
  `Importe` decimal(15,4) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdTienda`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_tipo`;
CREATE TABLE `dat_tipo` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTipo` int(11) NOT NULL,
  `Comportamiento` varchar(255) default NULL,
  `Devolucion` tinyint(1) default '0',
  `PesoFijo` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  PRIMARY KEY (`IdEmpresa`, `IdTipo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_transformacion_campos`;
CREATE TABLE `dat_transformacion_campos` (
  `IdCampo` varchar(255) default NULL,
  `IdEmpresa` int(11) default NULL,
  `IdImportacion` int(11) default NULL,
  `ValorTransformado` decimal(15,4) default NULL,
  `ValorOriginal` varchar(255) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_transformacion_campos_exportacion`;
CREATE TABLE `dat_transformacion_campos_exportacion` (
  `IdEmpresa` int(11) NOT NULL,
  `IdExportacion` int(11) NOT NULL,
  `IdCampo` varchar(100) NOT NULL,
  `ValorOriginal` varchar(255) NOT NULL,
  `ValorTransformado` varchar(255) default NULL,
  PRIMARY KEY (`IdEmpresa`, `IdExportacion`, `IdCampo`, `ValorOriginal`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_vendedor`;
CREATE TABLE `dat_vendedor` (
  `IdEmpresa` int(11) NOT NULL,
  `IdVendedor` int(11) NOT NULL,
  `IdEstado` int(11) default NULL,
  `IdGrupo` int(11) default NULL,
  `MemoriaSerieL` int(11) default NULL,
  `Nombre` varchar(255) default NULL,
  `Comision` varchar(255) default NULL,
  `Foto` longblob,
  `IdImagen` int(11) default NULL,
  `Visible` tinyint(1) default '1',
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdVendedor`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_vendedor_t`;
CREATE TABLE `dat_vendedor_t` (
  `IdEmpresa` int(11) NOT NULL,
  `IdTienda` int(11) NOT NULL,
  `IdVendedor` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `Timestamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdTienda`, `IdVendedor`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_balanzas`;
CREATE TABLE `sys_balanzas` (
  `IdModeloBalanza` int(11) NOT NULL,
  `AnimalesPrimero` varchar(255) default NULL,
  `AnimalesTotal` decimal(15,4) default NULL,
  `AnimalesUltimo` varchar(255) default NULL,
  `ArticulosTotal` decimal(15,4) default NULL,
  `ClasesPrimero` varchar(255) default NULL,
  `ClasesTotal` decimal(15,4) default NULL,
  `ClasesUltimo` int(11) default NULL,
  `CodigosBarraPrimero` varchar(255) default NULL,
  `CodigosBarraTotal` decimal(15,4) default NULL,
  `CodigosBarraUltimo` varchar(255) default NULL,
  `Descripcion` varchar(255) default NULL,
  `DivisasPrimero` varchar(255) default NULL,
  `DivisasTotal` decimal(15,4) default NULL,
  `DivisasUltimo` varchar(255) default NULL,
  `IVASPrimero` varchar(255) default NULL,
  `IVASTotal` decimal(15,4) default NULL,
  `IVASUltimo` varchar(255) default NULL,
  `LogosPrimeroArticulo` varchar(255) default NULL,
  `LogosPrimeroImpresion` varchar(255) default NULL,
  `LogosPrimeroInicio` varchar(255) default NULL,
  `LogosPrimeroSeccion` varchar(255) default NULL,
  `LogosTotal` decimal(15,4) default NULL,
  `LogosUltimoArticulo` int(11) default NULL,
  `LogosUltimoImpresion` varchar(255) default NULL,
  `LogosUltimoInicio` varchar(255) default NULL,
  `LogosUltimoSeccion` varchar(255) default NULL,
  `Modelo` int(11) default NULL,
  `RespuestasAnimal` varchar(255) default NULL,
  `SeccionesTotal` decimal(15,4) default NULL,
  `TarasPrimero` decimal(15,4) default NULL,
  `TarasTotal` decimal(15,4) default NULL,
  `TarasUltimo` decimal(15,4) default NULL,
  `TextosClase` text,
  `TextosTotal` decimal(15,4) default NULL,
  `VendedoresTotal` decimal(15,4) default NULL,
  PRIMARY KEY (`IdModeloBalanza`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_campos_etiqueta`;
CREATE TABLE `sys_campos_etiqueta` (
  `IdEmpresa` int(11) NOT NULL,
  `IdModeloBalanza` int(11) NOT NULL,
  `IdCampo` int(11) NOT NULL,
  `NombreCampo` varchar(255) default NULL,
  `ValorEnBD` varchar(255) default NULL,
  `Agrupacion` varchar(255) default NULL,
  `OrdenAgrupacion` int(11) default NULL,
  `OrdenCampos` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdEmpresa`, `IdModeloBalanza`, `IdCampo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_com_ordenes`;
CREATE TABLE `sys_com_ordenes` (
  `Destino` varchar(255) default NULL,
  `Enviado` int(11) default NULL,
  `Fecha` datetime default NULL,
  `IDOrden` int(11) default NULL,
  `IdDestino` int(11) default NULL,
  `IdOrdenPadre` int(11) default NULL,
  `NIntentos` int(11) default NULL,
  `Prioridad` int(11) default NULL,
  `Realizado` int(11) default NULL,
  `TipoOrden` varchar(255) default NULL,
  `TipoPadre` varchar(255) default NULL,
  `Valor` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Usuario` varchar(50) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_com_select`;
CREATE TABLE `sys_com_select` (
  `TipoDestino` varchar(255) default NULL,
  `NombreTablaPpal` varchar(100) default NULL,
  `Sentencia` text,
  `NombreTablaChange` varchar(100) default NULL,
  `TipoOrigen` int(11) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_com_ticket_select`;
CREATE TABLE `sys_com_ticket_select` (
  `NombreTablaPpal` varchar(255) default NULL,
  `TipoDestino` int(11) default NULL,
  `Sentencia` text,
  `NombreTablaChange` varchar(100) default NULL,
  `TipoOrigen` int(11) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_importacion_campos`;
CREATE TABLE `sys_importacion_campos` (
  `Campo` varchar(255) default NULL,
  `Tipo` int(11) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_letras_sustitucion`;
CREATE TABLE `sys_letras_sustitucion` (
  `IdLetra` varchar(100) NOT NULL,
  `Representacion` varchar(255) default NULL,
  `ClaveTraduccion` varchar(255) default NULL,
  `IdEmpresa` int(11) default '1',
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdLetra`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_letras_sustitucion_ean128`;
CREATE TABLE `sys_letras_sustitucion_ean128` (
  `IdLetra` varchar(100) NOT NULL,
  `Representacion` varchar(255) default NULL,
  `ClaveTraduccion` varchar(255) default NULL,
  `IdEmpresa` int(11) default '1',
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdLetra`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_logos`;
CREATE TABLE `sys_logos` (
  `AltoD900_12` int(11) default NULL,
  `IdEmpresa` int(11) NOT NULL,
  `IdLogo` int(11) NOT NULL,
  `TipoLogo` int(11) default NULL,
  `NombreBmp` varchar(255) default NULL,
  `Bmp` longblob,
  `Orden` int(11) default NULL,
  `AnchoBmp` int(11) default NULL,
  `AltoBmp` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  PRIMARY KEY (`IdEmpresa`, `IdLogo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_logos_forma_pago`;
CREATE TABLE `sys_logos_forma_pago` (
  `IdLogo` int(11) NOT NULL,
  `Bmp` longblob,
  `NombreLogo` varchar(255) default NULL,
  PRIMARY KEY (`IdLogo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_paises_trazabilidad`;
CREATE TABLE `sys_paises_trazabilidad` (
  `IdPais` int(11) default NULL,
  `NombrePais` varchar(255) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_registra_version`;
CREATE TABLE `sys_registra_version` (
  `Id` int(11) NOT NULL AUTO_INCREMENT,
  `Descripcion` varchar(255) default NULL,
  `Ok` tinyint(1) default '0',
  `Fecha` timestamp NOT NULL default CURRENT_TIMESTAMP,
  PRIMARY KEY (`Id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_seg_aplicacion`;
CREATE TABLE `sys_seg_aplicacion` (
  `IdAplicacion` int(11) NOT NULL,
  `ClaveTraduccion` varchar(255) default NULL,
  `NombreAplicacion` varchar(255) default NULL,
  PRIMARY KEY (`IdAplicacion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_seg_controles`;
CREATE TABLE `sys_seg_controles` (
  `IdVentana` varchar(100) NOT NULL,
  `IdControl` varchar(100) NOT NULL,
  `IdPerfilSeguridad` varchar(100) NOT NULL,
  `IdEmpresa` int(11) default NULL,
  `Modificable` varchar(255) default NULL,
  `Texto` text,
  `Visible` tinyint(1) default '0',
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdVentana`, `IdControl`, `IdPerfilSeguridad`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_seg_listado`;
CREATE TABLE `sys_seg_listado` (
  `IdTabla` int(11) NOT NULL,
  `IdCampo` int(11) NOT NULL,
  `IdPerfilSeguridad` int(11) NOT NULL,
  `IdEmpresa` int(11) default NULL,
  `Visible` tinyint(1) default '0',
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdTabla`, `IdCampo`, `IdPerfilSeguridad`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_seg_menu`;
CREATE TABLE `sys_seg_menu` (
  `IdPerfilSeguridad` varchar(50) NOT NULL,
  `IdMenu` varchar(50) NOT NULL,
  `IdNombre` varchar(100) NOT NULL,
  `IdPadre` varchar(100) default NULL,
  `IdClaveTraduccion` varchar(100) default NULL,
  `Icono` varchar(255) default NULL,
  `Orden` int(11) default NULL,
  `Visible` tinyint(1) default '0',
  `Accion` varchar(100) default NULL,
  `IdEmpresa` int(11) default '1',
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdPerfilSeguridad`, `IdMenu`, `IdNombre`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_seg_perfil`;
CREATE TABLE `sys_seg_perfil` (
  `DescripcionPerfil` varchar(255) default NULL,
  `IdPerfilSeguridad` varchar(50) NOT NULL,
  `IdEmpresa` int(11) default '1',
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  `Fecha` datetime default NULL,
  PRIMARY KEY (`IdPerfilSeguridad`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_seg_usuario`;
CREATE TABLE `sys_seg_usuario` (
  `FormatoTalonCaja` decimal(15,4) default NULL,
  `IdUsuario` int(11) NOT NULL,
  `NombreUsuario` varchar(255) default NULL,
  `PassWord` varchar(255) default NULL,
  `RecorPassword` tinyint(1) default '0',
  `IdPerfilSeguridad` varchar(50) default NULL,
  `IdMenuArranque` varchar(50) default NULL,
  `IdiomaVendedor` varchar(255) default NULL,
  `IdiomaCliente` varchar(255) default NULL,
  `VendedorUnico` tinyint(1) default '0',
  `IdVendedorUnico` int(11) default NULL,
  `IdEmpresa` int(11) default '1',
  `IdPlantillaPantalla` int(11) default NULL,
  `PesajeAutomatico` tinyint(1) default '0',
  `CalculoCambio` tinyint(1) default '0',
  `FormaPago` tinyint(1) default '0',
  `IdFormaPago` int(11) default NULL,
  `ControlarCajon` tinyint(1) default '0',
  `AbrirCajon` tinyint(1) default '0',
  `VisionArtificial` tinyint(1) default '0',
  `AnularLineas` tinyint(1) default '0',
  `PrevCierreCaja` tinyint(1) default '0',
  `CierreCajaPorVendedor` tinyint(1) default '0',
  `Clientes` tinyint(1) default '0',
  `Descuentos` tinyint(1) default '0',
  `IdDivisa` int(11) default NULL,
  `IdDivisaSecundaria` int(11) default NULL,
  `ModoTrabajo` int(11) default NULL,
  `TalonCaja` tinyint(1) default '0',
  `RetardoTalonCaja` int(11) default NULL,
  `CodBarrasEtiquetas` int(11) default NULL,
  `CodBarrasTickets` int(11) default NULL,
  `CodBarrasPreenvasado` int(11) default NULL,
  `CodBarrasTalonCaja` int(11) default NULL,
  `FormatoEtiquetasUnitarias` varchar(255) default NULL,
  `FormatoEtiquetasPesadas` varchar(255) default NULL,
  `FormatoTickets` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdUsuario`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_seg_ventana`;
CREATE TABLE `sys_seg_ventana` (
  `IdVentana` varchar(100) NOT NULL,
  `IdPerfilSeguridad` varchar(100) NOT NULL,
  `Borrar` tinyint(1) default '0',
  `Filtrar` varchar(255) default NULL,
  `IdEmpresa` int(11) default NULL,
  `Imprimir` tinyint(1) default '0',
  `Insertar` varchar(255) default NULL,
  `Modificar` tinyint(1) default '0',
  `Visualizar` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdVentana`, `IdPerfilSeguridad`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_tipo`;
CREATE TABLE `sys_tipo` (
  `IdTipo` int(11) NOT NULL,
  `NombreTipo` varchar(255) default NULL,
  `IdEmpresa` int(11) default '1',
  `Valor` int(11) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  `Comportamiento` int(11) default NULL,
  PRIMARY KEY (`IdTipo`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_unicodetolc`;
CREATE TABLE `sys_unicodetolc` (
  `LC` varchar(255) default NULL,
  `Unicode` varchar(255) default NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_usuarios_balanzas`;
CREATE TABLE `sys_usuarios_balanzas` (
  `IdUsuario` int(11) NOT NULL,
  `IdModeloBalanza` int(11) NOT NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  `Usuario` varchar(50) default NULL,
  `TimeStamp` timestamp NOT NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdUsuario`, `IdModeloBalanza`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_version`;
CREATE TABLE `sys_version` (
  `Id` int(11) NOT NULL,
  `Version` int(11) default NULL,
  PRIMARY KEY (`Id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

-- Filas que necesita el primer arranque
INSERT INTO `sys_version` (`Id`, `Version`) VALUES (1, 101);
INSERT INTO `dat_empresa` (`IdEmpresa`, `NombreEmpresa`, `Direccion`, `CIF_VAT`, `Modificado`, `Operacion`, `Usuario`) VALUES (1, 'Empresa', NULL, NULL, 0, 'A', 'admindfs');
INSERT INTO `dat_tienda` (`IdEmpresa`, `IdTienda`, `Nombre`, `Modificado`, `Operacion`, `Usuario`) VALUES (1, 1, 'Tienda 1', 0, 'A', 'admindfs');
INSERT INTO `dat_balanza` (`IdEmpresa`, `IdTienda`, `IdBalanza`, `Nombre`, `Dir_IP`, `Port`, `PuertoRecepcion_Rx`, `PuertoEnvio_Tx`, `DireccionLogica`, `BalanzaTradicional`, `IdSeccion`, `TipoDisplay`, `XPosition`, `YPosition`, `Ancho`, `Alto`, `Modificado`, `Operacion`, `Usuario`) VALUES (1, 1, 1, 'Balanza 1', '127.0.0.2', '3000', 3000, 3001, '01', 1, 0, 1, 20, 60, 250, 40, 0, 'A', 'admindfs');
INSERT INTO `sys_seg_perfil` (`IdPerfilSeguridad`, `DescripcionPerfil`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES ('AdminDFS', 'Administrador', 1, 0, 'A', 'admindfs');
INSERT INTO `sys_seg_aplicacion` (`IdAplicacion`, `ClaveTraduccion`, `NombreAplicacion`) VALUES (0, 'Mantenimiento', 'Mantenimiento');
-- Usuario admindfs, contraseña admin (MD5 en Base64, como la guarda el acceso)
INSERT INTO `sys_seg_usuario` (`IdUsuario`, `NombreUsuario`, `PassWord`, `RecorPassword`, `IdPerfilSeguridad`, `IdMenuArranque`, `IdEmpresa`, `ModoTrabajo`, `Modificado`, `Operacion`, `Usuario`) VALUES (1, 'admindfs', 'ISMvKXpXpadDiUoOSoAfww==', 0, 'AdminDFS', 'Mantenimiento', 1, 2, 0, 'A', 'admindfs');
INSERT INTO `sys_usuarios_balanzas` (`IdUsuario`, `IdModeloBalanza`, `Modificado`, `Operacion`, `Usuario`) VALUES (1, 1, 0, 'A', 'admindfs'), (1, 20, 0, 'A', 'admindfs'), (1, 40, 0, 'A', 'admindfs');
-- Modelos de balanza a los que el usuario está asociado (capacidades: las de ComunicacionesL.LimitacionesBalanza)
INSERT INTO `sys_balanzas` (`IdModeloBalanza`, `Modelo`, `Descripcion`, `ArticulosTotal`, `VendedoresTotal`, `SeccionesTotal`, `IVASTotal`, `IVASPrimero`, `IVASUltimo`, `TarasTotal`, `TarasPrimero`, `TarasUltimo`, `DivisasTotal`, `DivisasPrimero`, `DivisasUltimo`, `CodigosBarraTotal`, `CodigosBarraPrimero`, `CodigosBarraUltimo`, `LogosTotal`, `LogosPrimeroSeccion`, `LogosUltimoSeccion`, `LogosPrimeroImpresion`, `LogosUltimoImpresion`, `LogosPrimeroInicio`, `LogosUltimoInicio`, `ClasesTotal`, `ClasesPrimero`, `ClasesUltimo`, `TextosClase`, `RespuestasAnimal`, `AnimalesTotal`, `AnimalesPrimero`, `AnimalesUltimo`, `TextosTotal`) VALUES (1,'SerieL','Serie L',8000,30,0,5,1,5,5,1,5,10,0,9,10,1,10,100,101,200,0,0,0,0,10,1,10,20,20,20,1,20,10), (20,'500Range','Serie 500',8000,30,0,5,1,5,5,1,5,10,0,9,10,1,10,100,101,200,0,0,0,0,10,1,10,20,20,20,1,20,10), (40,'D900','D900',8000,30,0,5,1,5,5,1,5,10,0,9,10,1,10,100,101,200,0,0,0,0,10,1,10,20,20,20,1,20,10);
-- Ajustes del programa de la empresa 1 (FrmConfiguracionDFS y FrmComunicaciones leen su fila): fin de comunicaciones automático
INSERT INTO `dat_configuracion_dfs` (`IdEmpresa`, `SalirCom`, `ActivarScanner`, `PermitirEdicionTiendaBalanza`, `Usuario`) VALUES (1, '0', '0', 1, 'admindfs');
-- Tipo de artículo que da el editor (IdTipo 1, pesado: Comportamiento 1); las comunicaciones lo leen de dat_tipo
INSERT INTO `dat_tipo` (`IdEmpresa`, `IdTipo`, `Comportamiento`, `Devolucion`, `PesoFijo`, `Operacion`) VALUES (1, 1, '1', 0, 0, 'A');
-- Menú del programa de mantenimiento: una fila por acción de frmPrincipalManten.CargarFormulario
INSERT INTO `sys_seg_menu` (`IdPerfilSeguridad`, `IdMenu`, `IdNombre`, `IdPadre`, `IdClaveTraduccion`, `Icono`, `Orden`, `Visible`, `Accion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES
('AdminDFS','Mantenimiento','AccesoBD','Configuracion','mnuAccesoBD',NULL,20,1,'FrmReAccesoBD',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Articulo Alta rapida','Menu Articulos','dat_articulo_AltaRapida',NULL,20,1,'frmArticuloAltaRapida',1,1,'M','admindfs'),
('AdminDFS','Mantenimiento','Articulos','Menu Articulos','dat_articulo_Titulo',NULL,10,1,'frmArticulo',1,1,'A','admindfs'),
('AdminDFS','Mantenimiento','Asoc Macros','Asociaciones','mnuAsocMacros',NULL,50,1,'FrmGrupoMacros',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Avisos Email','Configuracion','mnuAvisosEmail',NULL,50,1,'FrmAvisosEmail',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Balanza Alfanumerica','Publicidad','mnuBalanzaAlfanumerica',NULL,10,1,'FrmPublicidadAlfanumerica',1,1,'A','china'),
('AdminDFS','Mantenimiento','Balanza Fichero','Importar Exportar','mnuBalanzaFichero',NULL,30,1,NULL,1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Balanza Grafica','EdicionGeneral','mnuPlantillasPubliGrafica',NULL,10,1,'FrmPublicidadGrafica',1,1,'A','china'),
('AdminDFS','Mantenimiento','Base Datos','Importar Exportar','mnuBaseDatos',NULL,20,1,NULL,1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Cabeceras ticket','Formatos','mnuCabecerasTicket',NULL,10,1,'FrmGrupoCabeceras',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Codigos Barras General','Menu Datos','mnuCodBarras',NULL,40,1,'frmCodBarras',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Configuracion',NULL,'mnuConfiguracion',NULL,10,1,NULL,1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Configuracion DFS','Configuracion','mnuConfiguracionDFS',NULL,10,1,'FrmConfiguracionDFS',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','DBM','Base Datos','mnuDBM',NULL,10,1,'FrmDBM',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Divisas','Menu Datos','mnuDivisas',NULL,30,1,'frmDivisas',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','DLD','Editor Etiquetas','mnuDLD',NULL,10,1,'FrmDLD',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','EdicionGeneral',NULL,'mnuEdicionGeneral',NULL,140,1,NULL,1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Editor Etiquetas',NULL,'mnuEditorEtiquetas',NULL,20,1,NULL,1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Formatos',NULL,'mnuFormatos',NULL,90,1,NULL,1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Grupos grafica','Asoc Publicidad','mnuGruposPublicidadGrafica',NULL,20,1,'FrmGruposPublicidadGrafica',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','GruposVendedor','Asoc Vendedores','mnuGruposVendedor',NULL,10,1,'FrmGrupoVendedores',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Importar Exportar',NULL,'mnuImportarExportar',NULL,30,1,NULL,1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Integraciones','Importar Exportar','mnuIntegraciones','',10,1,NULL,1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','IVAs','Menu Datos','mnuIVA',NULL,10,1,'frmIVA',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Licencias','Configuracion','mnuLicencias',NULL,80,1,'FrmLicencias',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Listado detalle tickets','Listados','mnuLDetalleTickets',NULL,10,1,'FrmListadoDetalleTickets',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Listado formas pago','Listados','mnuLFormasPago',NULL,30,1,'FrmListadoFormasPago',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Listado personalizado','Listados','mnuListadoPersonalizado',NULL,20,1,'FrmListadoPersonalizado',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Listados',NULL,'mnuMListados',NULL,170,1,NULL,1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Mensajes','Menu Textos','mnuMensajes',NULL,40,1,'FrmEnvioSMS',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Menu Articulos',NULL,'mnuMArticulo',NULL,50,1,'',1,1,'M','admindfs'),
('AdminDFS','Mantenimiento','Menu Configuracion Parametros',NULL,'mnuConfiguracionParametros',NULL,70,1,'FrmConfiguracionParametros',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Menu Datos',NULL,'mnuDatos',NULL,100,1,'',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Menu Logos',NULL,'mnuLogos',NULL,120,1,'FrmLogos',1,0,'M','admindfs'),
('AdminDFS','Mantenimiento','Menu Macros',NULL,'mnuMacro',NULL,110,1,'FrmMacro',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Menu Textos',NULL,'mnuTextos',NULL,80,1,'',1,0,'M','admindfs'),
('AdminDFS','Mantenimiento','Menu Vendedores',NULL,'mnuVendedor',NULL,60,1,'frmVendedor',1,0,'M','admindfs'),
('AdminDFS','Mantenimiento','Productos','Trazabilidad','mnuElemAsociado',NULL,30,1,'frmElemAsociado',1,0,'M','admindfs'),
('AdminDFS','Mantenimiento','Programaciones','Configuracion','mnuProgramaciones',NULL,40,1,'FrmDetalleProgramacion',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','PubliGrafica','Publicidad','mnuBalanzaGrafica',NULL,20,1,'FrmPubliGrafica',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Puntos Fidelidad','Menu Datos','mnuPuntosFidelidad',NULL,50,1,'FrmPuntosFidelidad',1,0,'M','admindfs'),
('AdminDFS','Mantenimiento','Recetas','Menu Textos','mnuRecetas',NULL,50,1,'FrmRecetas',1,1,'A','admindfs'),
('AdminDFS','Mantenimiento','Secciones','Menu Textos','mnuSeccion',NULL,20,1,'frmSeccion',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Separador',NULL,NULL,NULL,40,1,NULL,1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Separador3',NULL,NULL,NULL,160,1,NULL,1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Tabla Textos (Clases)','Trazabilidad','mnuClase',NULL,20,1,'frmClase',1,0,'M','admindfs'),
('AdminDFS','Mantenimiento','TablasTeclasVendedor','Asoc Vendedores','mnuTablasTeclasVendedor',NULL,20,1,'FrmTablaTeclasVendedor',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Taras','Menu Datos','mnuTaras',NULL,20,1,'FrmTaras',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Textos Animal (Respuestas)','Trazabilidad','mnuDatosAdicionales',NULL,10,1,'frmDatosAdicionales',1,0,'M','admindfs'),
('AdminDFS','Mantenimiento','Trazabilidad','Menu Textos','mnuMTrazabilidad',NULL,30,1,'',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Clientes','Menu Textos','mnuCliente',NULL,90,1,'FrmCliente',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Plantillas','Formatos','mnuPlantillas',NULL,20,1,'FrmEditarPlantillas',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Modos pago','Menu Datos','mnuModosPago',NULL,70,1,'FrmModosPago',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Numero ticket','Configuracion','mnuNumTicket',NULL,90,1,'FrmNumTicket',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Ofertas','Menu Articulos','mnuOfertas',NULL,30,1,'FrmOfertas',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Texto extendido','Menu Textos','mnuTxtExtendido',NULL,70,1,'FrmtxtExtendido',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Estados','Menu Datos','mnuEstado',NULL,80,1,'frmEstado',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Formas pago','Menu Datos','mnuFormaPago',NULL,60,1,'frmFormaPago',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Textos codificados','Menu Textos','mnuTextosCod',NULL,80,1,'frmTextosCod',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Tipos','Menu Datos','mnuTipo',NULL,90,1,'frmTipo',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Seguridad','Configuracion','mnuSeguridad',NULL,100,1,NULL,1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Usuarios','Seguridad','mnuUsuarios',NULL,10,1,'frmUsuario',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Perfiles','Seguridad','mnuPerfiles',NULL,20,1,'frmPerfil',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Menus','Seguridad','mnuMenus',NULL,30,1,'frmMenu',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Permisos ventanas','Seguridad','mnuPermisosVentana',NULL,40,1,'frmPermisosVentana',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Permisos controles','Seguridad','mnuPermisosControles',NULL,50,1,'frmPermisosControles',1,0,'A','admindfs'),
('AdminDFS','Mantenimiento','Permisos listados','Seguridad','mnuPermisosListados',NULL,60,1,'frmPermisosListados',1,0,'A','admindfs');

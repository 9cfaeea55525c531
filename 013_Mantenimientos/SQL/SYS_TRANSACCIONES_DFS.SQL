-- Base de datos de transacciones (sys_transacciones_dfs, la que nombra USenderDB): las colas de
-- cambios (dat_transacciones) y de tickets (dat_tick_transacciones) que envía ComunicacionesBalPC,
-- en la versión 100; FuncionesCom.ActualizarBD la lleva a la versión del programa (104).

SET NAMES utf8;

DROP TABLE IF EXISTS `dat_transacciones`;
CREATE TABLE `dat_transacciones` (
  `IdTransaccion` bigint(20) NOT NULL,
  `Prioridad` int(11) default NULL,
  `Tabla` varchar(255) default NULL,
  `Operacion` char(1) default NULL,
  `SentenciaInsert` longtext,
  `Modificado` tinyint(1) default '0',
  `Enviado` tinyint(1) default '0',
  `NIntentos` int(11) default NULL,
  `Usuario` varchar(50) default NULL,
  `Origen` varchar(255) default NULL,
  `VersionBDOrigen` int(11) default NULL,
  `Destino` varchar(255) default NULL,
  `Dir_IPDestino` varchar(255) default NULL,
  `Port` int(11) default NULL,
  `BaseDatos` varchar(255) default NULL,
  `UserDB` varchar(255) default NULL,
  `PasswDB` varchar(255) default NULL,
  `TimeOutConnection` int(11) default NULL,
  `BalanzaTradicional` tinyint(1) default NULL,
  `IdDALBEBEX` int(11) default NULL,
  `Fecha` timestamp NOT NULL default CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdTransaccion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `dat_tick_transacciones`;
CREATE TABLE `dat_tick_transacciones` (
  `IdTransaccion` bigint(20) NOT NULL,
  `Prioridad` int(11) default NULL,
  `Tabla` varchar(255) default NULL,
  `Operacion` char(1) default NULL,
  `SentenciaInsert` longtext,
  `Modificado` tinyint(1) default '0',
  `Enviado` tinyint(1) default '0',
  `NIntentos` int(11) default NULL,
  `Usuario` varchar(50) default NULL,
  `Origen` varchar(255) default NULL,
  `VersionBDOrigen` int(11) default NULL,
  `Destino` varchar(255) default NULL,
  `Dir_IPDestino` varchar(255) default NULL,
  `Port` int(11) default NULL,
  `BaseDatos` varchar(255) default NULL,
  `UserDB` varchar(255) default NULL,
  `PasswDB` varchar(255) default NULL,
  `TimeOutConnection` int(11) default NULL,
  `BalanzaTradicional` tinyint(1) default NULL,
  `IdDALBEBEX` int(11) default NULL,
  `Fecha` timestamp NOT NULL default CURRENT_TIMESTAMP,
  PRIMARY KEY (`IdTransaccion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

DROP TABLE IF EXISTS `sys_version`;
CREATE TABLE `sys_version` (
  `Id` int(11) NOT NULL,
  `Version` int(11) default NULL,
  PRIMARY KEY (`Id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

INSERT INTO `sys_version` (`Id`, `Version`) VALUES (1, 100);

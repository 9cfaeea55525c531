-- Base de datos de facturación (sys_datos_facturacion): facturas, albaranes y sus diseños.
-- La carga el programa de creación de la base de datos (013).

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

DROP TABLE IF EXISTS `dat_disenios_facturacion`;
CREATE TABLE `dat_disenios_facturacion` (
  `IdEmpresa` int(11) NOT NULL,
  `IdDisenio` int(11) NOT NULL,
  `NombreDisenio` varchar(255) default NULL,
  `Modificado` tinyint(1) default '0',
  `Operacion` char(1) default NULL,
  PRIMARY KEY (`IdEmpresa`, `IdDisenio`)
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

CREATE TABLE dat_empresa (IdEmpresa INT PRIMARY KEY, Nombre VARCHAR(50), Dir_IP VARCHAR(20), Dir_IP_Publica VARCHAR(20),
  Port INT, BaseDatos VARCHAR(50), UserDB VARCHAR(20), PasswDB VARCHAR(20), TimeOutConnection INT, TipoBase INT,
  Operacion CHAR(1) DEFAULT 'A', Modificado TINYINT DEFAULT 0);
INSERT INTO dat_empresa (IdEmpresa, Nombre, Dir_IP) VALUES (1, 'Empresa', '127.0.0.1');
CREATE TABLE dat_tienda (IdEmpresa INT, IdTienda INT, Nombre VARCHAR(50), DecimalesImporte INT DEFAULT 2, NombreArticuloLargo TINYINT DEFAULT 0,
  Dir_IP VARCHAR(20), Dir_IP_Publica VARCHAR(20), Port INT, BaseDatos VARCHAR(50), UserDB VARCHAR(20), PasswDB VARCHAR(20),
  TimeOutConnection INT, TipoBase INT, Operacion CHAR(1) DEFAULT 'A', Modificado TINYINT DEFAULT 0, PRIMARY KEY (IdEmpresa, IdTienda));
INSERT INTO dat_tienda (IdEmpresa, IdTienda, Nombre) VALUES (1, 1, 'Tienda');
CREATE TABLE dat_balanza (IdEmpresa INT, IdTienda INT, IdBalanza INT, Nombre VARCHAR(50), Dir_IP VARCHAR(20), Dir_IP_Publica VARCHAR(20),
  DireccionLogica VARCHAR(2), PuertoEnvio_Tx INT, PuertoRecepcion_Rx INT, BalanzaTradicional INT, TipoDisplay INT DEFAULT 1,
  IdConfiguracion INT, IdPublicidad INT, IdGrupoMacros INT, IdReceta INT, ActivedScale TINYINT DEFAULT 1,
  Port INT, BaseDatos VARCHAR(50), UserDB VARCHAR(20), PasswDB VARCHAR(20), TimeOutConnection INT, TipoBase INT,
  Operacion CHAR(1) DEFAULT 'A', Modificado TINYINT DEFAULT 0, PRIMARY KEY (IdEmpresa, IdTienda, IdBalanza));
INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, Dir_IP, DireccionLogica, PuertoEnvio_Tx, PuertoRecepcion_Rx, BalanzaTradicional)
  VALUES (1, 1, 1, 'Balanza 1', '127.0.0.2', '01', 3001, 3000, 20), (1, 1, 2, 'Balanza 2', '127.0.0.3', '02', 3002, 3000, 20);
CREATE TABLE dat_avisos_email (IdAviso INT AUTO_INCREMENT PRIMARY KEY, SMTP VARCHAR(100), PortSMTP INT, `SSL` TINYINT DEFAULT 1,
  NombreUsuario VARCHAR(100), Contrasenia VARCHAR(100), Email VARCHAR(100), Destinatarios VARCHAR(500), CC VARCHAR(500), CCO VARCHAR(500),
  Asunto VARCHAR(200), Texto TEXT, OpcionesEnvio INT, Importacion TINYINT DEFAULT 0, Exportacion TINYINT DEFAULT 0,
  EnvioModificaciones TINYINT DEFAULT 0, RecogidaVentas TINYINT DEFAULT 0, FinDia TINYINT DEFAULT 0, Inicializacion TINYINT DEFAULT 0,
  EnvioFicheros TINYINT DEFAULT 0);
CREATE TABLE sys_tipo (IdTipo INT, NombreTipo VARCHAR(50), IdEmpresa INT, Valor INT, Modificado TINYINT, Operacion CHAR(1), Usuario VARCHAR(20),
  TimeStamp TIMESTAMP NULL DEFAULT CURRENT_TIMESTAMP, Comportamiento INT);
INSERT INTO sys_tipo VALUES (1,'sys_tipo_pesable',1,0,0,'A','Admin',NULL,0), (2,'sys_tipo_unidades',1,1,0,'A','Admin',NULL,1);

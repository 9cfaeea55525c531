/*
 * Produces a MySQL script as plain text and never opens a connection itself. The single static
 * method appends its statements, in a fixed order, to one StringBuilder and returns the joined
 * result. The order is: redefine a header column, upsert two substitution letters, then clear and
 * refill one scale model's field catalogue in a delete-then-insert pair. The statements share no
 * state beyond that builder, and the text does not vary between calls, so whichever caller
 * executes it decides on connection, batching and error handling. Executing it twice leaves the
 * tables in the same end state as executing it once.
 */
namespace UpgradeDB
{
    partial class ChangesDB
    {
        /// <summary>
        /// Takes no input and reads nothing from outside, so every call returns an identical
        /// string, and a caller may fetch it early or more than once without side effects. The
        /// method only builds text; whether the statements succeed depends entirely on the target
        /// database when the caller runs them. The returned script holds five statements separated
        /// by semicolons, so the code that executes it must accept several statements in one
        /// command text or split them itself. Splitting naively on every semicolon is not a concern
        /// here, because no literal in the script contains one.
        /// </summary>
        public static string GetChanges_145_to_146()
        {
            // Every later line appends to this one builder, and nothing inserts a newline or space
            // between statements, so each statement relies on its own closing semicolon to stay
            // separate from the next. The letter upsert is deliberately spread over three
            // consecutive Append calls, with the header on one call and one row on each of the
            // next two. Those three calls must stay adjacent and in this order, or the VALUES list
            // would be split by another statement and fail to parse. A new builder is created per
            // call, so concurrent callers never share or corrupt each other's text.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // MODIFY rewrites the whole column definition, not only its length, so NOT NULL has to
            // be repeated here or the column would become nullable. Running it on a database that
            // already has varchar(55) simply reapplies the same definition, which keeps the script
            // repeatable. In MySQL, a DDL statement such as ALTER TABLE commits any open
            // transaction implicitly. Wrapping the whole script in a transaction therefore cannot
            // roll this change back together with the data statements that follow. It runs first,
            // so if it fails, a caller that stops at the first error leaves the letters and field
            // catalogue untouched.
            sb.Append("ALTER TABLE dat_cabecera_etiqueta MODIFY `Descripcion` varchar(55) NOT NULL;");
            // REPLACE INTO in MySQL deletes any existing row that clashes on a primary or unique
            // key and then inserts the new one. When IdLetra is covered by such a key, rerunning
            // the script overwrites the two letters with these exact values instead of failing on
            // a duplicate. Without such a key, the statement behaves like a plain INSERT and
            // repeated runs could add copies. The column list fixes the order of the values in the
            // next two appends: letter, representation text, translation key, company, the
            // Modificado flag, the Operacion code, and the user name.
            sb.Append("REPLACE INTO sys_letras_sustitucion_ean128 (IdLetra, Representacion, ClaveTraduccion, IdEmpresa, Modificado, Operacion, Usuario ) VALUES ");
            // Registers letter N with translation key numeroTicket for company 1. Modificado is 0
            // and Operacion is 'A', the same pair every inserted row in this script carries. The
            // row ends with a comma and a trailing space because the statement continues on the
            // next append. If this row were removed, the comma would have to move with it, or the
            // VALUES list would end in a dangling separator and the whole statement would be
            // rejected. Only IdLetra differs in kind between the two rows, so adding a third
            // letter means adding a similarly shaped tuple here, before the terminating row below.
            sb.Append("('N', 'Numero de ticket', 'numeroTicket', 1, 0, 'A', 'admindfs'), ");
            // The closing semicolon ends the REPLACE statement that began two appends earlier, and
            // only this row carries it. The representation text contains an accented letter, so it
            // reaches the table intact only if the client and connection character sets can carry
            // that character. A mismatch would store a mangled description rather than raise an
            // error. Letter M maps to translation key numeroEquipo under the same company, flag
            // and operation values as the N row. Unlike the first row, this one has no space after
            // the comma between its first two values, which SQL ignores.
            sb.Append("('M', 'Número de equipo','numeroEquipo', 1, 0, 'A', 'admindfs');");

            // Clears the catalogue for model 80 so that the INSERT below lands on an empty slice.
            // Rerunning the script then never hits duplicate keys, and fields left out of the new
            // list simply disappear. The filter uses only IdModeloBalanza, so rows for model 80
            // are removed under every IdEmpresa value. The INSERT below, however, writes them back
            // only under company 1. This DELETE must stay ahead of the INSERT; reversing them
            // would delete the freshly inserted rows. If the INSERT then fails, model 80 is left
            // without field rows, because nothing here wraps the pair in a transaction.
            sb.Append("DELETE FROM `sys_campos_etiqueta` WHERE IdModeloBalanza = 80;");
            // Each tuple describes one printable field of model 80. It gives the field id, its
            // name, and ValorEnBD, which holds a dotted table.column reference, a sample text such
            // as '00,345', or NULL. Agrupacion names the group, OrdenAgrupacion orders the groups
            // and OrdenCampos orders fields within a group. For example,
            // (1,80,6,'Precio','Articulo.Precio','Precio',4,1,...) places field 6 first inside the
            // Precio group, which is fourth. Group names pair with fixed numbers, such as
            // CodigoBarras 1, Articulos 2, Importe 3, Peso 5, Fechas 6, TextosFijos 7,
            // TextosLiterales 8, Cliente 9, Pedido 10, Miscelaneas 11 and Trazabilidad 12. IdCampo
            // values are not contiguous, so readers must not assume a dense range.
            sb.Append("INSERT INTO `sys_campos_etiqueta` (`IdEmpresa`, `IdModeloBalanza`, `IdCampo`, `NombreCampo`, `ValorEnBD`, `Agrupacion`, `OrdenAgrupacion`, `OrdenCampos`, `Modificado`, `Operacion`, `Usuario`, `TimeStamp`) VALUES " +
               "(1,80,1,'CodigoBarrasGlobal',NULL,'CodigoBarras',1,1,0,'A','adminLANLAREL','2016-02-05 08:15:54')," +
               "(1,80,2,'Importe','000045,67','Importe',3,1,0,'A','adminLANLAREL','2016-01-22 12:34:00'),"+
               "(1,80,3,'Peso','00,345','Peso',5,1,0,'A','adminLANLAREL','2016-01-24 15:46:00'),"+
               "(1,80,4,'Hora',NULL,'Fechas',6,1,0,'A','adminLANLAREL','2016-01-26 17:12:29'),"+
               "(1,80,5,'Contador',NULL,'Miscelaneas',11,2,0,'A','adminLANLAREL','2016-02-16 12:43:39'),"+
               "(1,80,6,'Precio','Articulo.Precio','Precio',4,1,0,'A','adminLANLAREL','2016-01-22 12:34:00'),"+
               "(1,80,7,'FechaActual',NULL,'Fechas',6,2,0,'A','adminLANLAREL','2016-01-26 17:12:29')," +
               "(1,80,8,'FechaCaducidad','Articulo.Caducidad','Fechas',6,3,0,'A','adminLANLAREL','2016-01-25 17:12:29'),"+
               "(1,80,9,'FechaExtra',NULL,'Fechas',6,5,0,'A','adminLANLAREL','2016-01-25 15:53:37'),"+
               "(1,80,10,'Departamento',NULL,'Miscelaneas',11,3,0,'A','adminLANLAREL','2016-02-16 12:44:04'),"+ 
               "(1,80,11,'Cantidad',NULL,'Miscelaneas',11,4,0,'A','adminLANLAREL','2016-02-16 12:44:32'),"+ 
               "(1,80,12,'NombreArticulo','Articulo.Nombre','Articulos',2,1,0,'A','adminLANLAREL','2016-01-14 12:34:00'),"+ 
               "(1,80,13,'Texto1','Articulo.Texto1','Articulos',2,4,0,'A','adminLANLAREL','2016-01-14 12:34:00'),"+ 
               "(1,80,14,'Texto2','Articulo.Texto2','Articulos',2,5,0,'A','adminLANLAREL','2016-01-14 12:34:00'),"+ 
               "(1,80,15,'Texto3','Articulo.Texto3','Articulos',2,6,0,'A','adminLANLAREL','2016-01-14 12:34:00'),"+ 
               "(1,80,16,'CodigoPLU','Articulo.Cod_Articulo','Articulos',2,25,0,'A','adminLANLAREL','2016-01-14 12:34:00')," +
               "(1,80,17,'Cabecera1',NULL,'TextosFijos',7,1,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,18,'Cabecera2',NULL,'TextosFijos',7,2,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,19,'Cabecera3',NULL,'TextosFijos',7,3,0,'A','adminLANLAREL','2016-01-25 16:02:13')," +
               "(1,80,20,'Cabecera4',NULL,'TextosFijos',7,4,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,21,'Cabecera5',NULL,'TextosFijos',7,5,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,22,'Cabecera6',NULL,'TextosFijos',7,6,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,23,'Cabecera7',NULL,'TextosFijos',7,7,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,24,'Cabecera8',NULL,'TextosFijos',7,8,0,'A','adminLANLAREL','2016-02-05 08:15:54')," +
               "(1,80,25,'Tara','dat_articulo.Tara','Peso',5,2,0,'A','adminLANLAREL','2016-01-24 15:57:50'),"+
               "(1,80,26,'PesoBruto','0.2345','Peso',5,3,0,'A','adminLANLAREL','2016-01-24 15:57:50'),"+
               "(1,80,27,'CodigoVendedor','dat_vendedor.IdVendedor','Miscelaneas',11,1,0,'A','adminLANLAREL','2016-01-25 16:08:08'),"+
               "(1,80,28,'Fabricante',NULL,'Miscelaneas',11,5,0,'A','adminLANLAREL','2016-02-16 12:45:33'),"+
               "(1,80,29,'NumOrden',NULL,'Miscelaneas',11,7,0,'A','adminLANLAREL','2016-02-16 12:35:23'),"+
               "(1,80,30,'NumeroBultos',NULL,'Miscelaneas',11,17,0,'A','adminLANLAREL','2016-02-17 15:18:02'),"+
               "(1,80,31,'TotalBultos',NULL,'Miscelaneas',11,18,0,'A','adminLANLAREL','2016-02-17 15:18:37'),"+
               "(1,80,32,'Nombre2','Articulo.Nombre2','Articulos',2,2,0,'A','adminLANLAREL','2016-01-14 12:34:00')," +
               "(1,80,33,'CodigoBarrasArticulo',NULL,'CodigoBarras',1,3,0,'A','adminLANLAREL','2016-02-18 09:52:46')," +
               "(1,80,34,'ImporteConDec','1234,oo','Importe',3,9,0,'A','adminLANLAREL','2016-04-25 12:49:02')," +
               "(1,80,35,'Texto4','dat_articulo.Texto4','Articulos',2,7,0,'A','adminLANLAREL','2016-01-14 12:34:00'),"+
               "(1,80,36,'Texto5','dat_articulo.Texto5','Articulos',2,8,0,'A','adminLANLAREL','2016-01-14 12:34:00')," +
               "(1,80,37,'Texto6','dat_articulo.Texto6','Articulos',2,9,0,'A','adminLANLAREL','2016-01-14 12:34:00'),"+
               "(1,80,38,'Texto7','dat_articulo.Texto7','Articulos',2,10,0,'A','adminLANLAREL','2016-01-14 12:34:00'),"+
               "(1,80,39,'Texto8','dat_articulo.Texto8','Articulos',2,11,0,'A','adminLANLAREL','2016-01-14 12:34:00')," +
               "(1,80,40,'CodigoBarrasGlobal2',NULL,'CodigoBarras',1,2,0,'A','adminLANLAREL','2016-02-18 10:35:24')," +
               "(1,80,41,'Texto9','dat_articulo.Texto9','Articulos',2,12,0,'A','adminLANLAREL','2016-01-14 12:34:00'),"+
               "(1,80,42,'Texto10','dat_articulo.Texto10','Articulos',2,13,0,'A','adminLANLAREL','2016-01-14 12:34:00'),"+
               "(1,80,43,'Texto11','dat_articulo.Texto11','Articulos',2,14,0,'A','adminLANLAREL','2016-01-14 12:34:00'),"+
               "(1,80,44,'LogoImpresion',NULL,'Grafico',14,2,0,'A','adminLANLAREL','2016-02-09 11:10:50')," +
               "(1,80,45,'PesoPieza','00,345','Peso',5,9,0,'A','adminLANLAREL','2016-04-25 14:18:56')," +
               "(1,80,46,'NumeroPiezas','123456','Peso',5,10,0,'A','adminLANLAREL','2016-04-25 14:20:36'),"+ 
               "(1,80,47,'NumOperaciones',NULL,'Miscelaneas',11,9,0,'A','adminLANLAREL','2016-02-16 12:36:45')," +
               "(1,80,48,'FechaConsumo','Articulo.Fecha_Extra','Fechas',6,6,0,'A','adminLANLAREL','2016-02-09 09:52:52')," +
               "(1,80,49,'FechaCongelacion',NULL,'Fechas',6,7,0,'A','adminLANLAREL','2016-02-09 09:53:38')," +
               "(1,80,50,'EtiquetasNivelInferior',NULL,'Miscelaneas',11,8,0,'A','adminLANLAREL','2016-02-16 12:35:59')," +
               "(1,80,51,'PesoRedMedKg','000,345','Peso',5,14,0,'A','adminLANLAREL','2016-04-25 14:25:12')," +
               "(1,80,52,'PrecioMonedaSecundaria','012,34','Precio',4,3,0,'A','adminLANLAREL','2016-02-16 12:16:01')," +
               "(1,80,53,'Importe2','000045,67','Importe',3,3,0,'A','adminLANLAREL','2016-02-16 12:01:36'),"+
               "(1,80,54,'PrecioMoneda2','012,34','Precio',4,4,0,'A','adminLANLAREL','2016-02-16 12:16:27')," +
               "(1,80,55,'EuroPta',NULL,'Importe',3,8,0,'A','adminLANLAREL','2016-04-25 12:47:19')," +
               "(1,80,56,'ImporteSecundario','1234567','Importe',3,2,0,'A','adminLANLAREL','2016-02-16 12:00:58')," +
               "(1,80,57,'TotalesPedido',NULL,'Pedido',10,6,0,'A','adminLANLAREL','2016-02-16 11:53:53'),"+
               "(1,80,58,'ImporteTotalPedido',NULL,'Pedido',10,7,0,'A','adminLANLAREL','2016-02-16 11:54:21')," +
               "(1,80,59,'PesoTotalPedido',NULL,'Pedido',10,8,0,'A','adminLANLAREL','2016-02-16 11:55:17')," +
               "(1,80,60,'OpTotalPedido',NULL,'Pedido',10,9,0,'A','adminLANLAREL','2016-02-16 11:55:49'),"+
               "(1,80,61,'PesoNetoNoEscurrido','00.567','Peso',5,4,0,'A','adminLANLAREL','2011-02-15 10:54:10'),"+
               "(1,80,62,'PrecioNetoNoEscurrido','001100','Precio',4,2,0,'A','adminLANLAREL','2016-02-04 11:43:58')," +
               "(1,80,63,'Glaseado',NULL,'Peso',5,5,0,'A','adminLANLAREL','2016-02-16 12:23:54')," +
               "(1,80,64,'LineaInterpretacion',NULL,'Miscelaneas',11,19,0,'A','adminLANLAREL','2016-02-22 08:08:34'),"+
               "(1,80,65,'txt_NumIdentificacion','90034666216','Trazabilidad',12,1,0,'A','adminLANLAREL','2016-01-25 11:57:48'),"+
               "(1,80,66,'CtrlPesoAnimal','00,357','Trazabilidad',12,53,0,'A','adminLANLAREL','2016-04-25 15:28:22')," +
               "(1,80,67,'PesoNRA','00,769','Trazabilidad',12,54,0,'A','adminLANLAREL','2016-04-25 15:28:55')," +
               "(1,80,68,'UnidadesIA37','12345678','Trazabilidad',12,55,0,'A','adminLANLAREL','2016-04-25 15:29:31')," +
               "(1,80,69,'TextoClasificado',NULL,'Trazabilidad',12,56,0,'A','adminLANLAREL','2016-04-25 15:30:39'),"+
               "(1,80,70,'txt_TipoAnimal',NULL,'Trazabilidad',12,2,0,'A','adminLANLAREL','2016-01-25 12:04:05'),"+
               "(1,80,71,'LineaInterpretacion910',NULL,'Miscelaneas',11,20,0,'A','adminLANLAREL','2016-02-22 13:19:52'),"+
               "(1,80,72,'PesoLibras','0,159','Peso',5,11,0,'A','adminLANLAREL','2016-04-25 14:21:33')," +
               "(1,80,73,'Texto8Interpretado',NULL,'Articulos',2,26,0,'A','adminLANLAREL','2016-02-08 12:34:00')," +
               "(1,80,74,'Texto9Interpretado',NULL,'Articulos',2,27,0,'A','adminLANLAREL','2016-02-08 12:21:43')," +
               "(1,80,75,'Texto10Interpretado',NULL,'Articulos',2,28,0,'A','adminLANLAREL','2016-02-08 12:23:18')," +
               "(1,80,76,'ImporteBruto','000045,67','Importe',3,10,0,'A','adminLANLAREL','2016-04-25 12:50:01')," +
               "(1,80,77,'ImporteMonedaSecundaria','000045,67','Importe',3,11,0,'A','adminLANLAREL','2016-04-25 12:50:36')," +
               "(1,80,78,'Peso1Decimal','00123,4','Peso',5,6,0,'A','adminLANLAREL','2016-02-16 12:24:32')," +
               "(1,80,79,'CodigoBarrasArticulo2',NULL,'CodigoBarras',1,4,0,'A','adminLANLAREL','2016-02-18 10:37:01')," +
               "(1,80,80,'TaraLibras','1,234','Peso',5,12,0,'A','adminLANLAREL','2016-04-25 14:22:27')," +
               "(1,80,81,'Texto1Animal',NULL,'Trazabilidad',12,3,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,82,'Texto2Animal',NULL,'Trazabilidad',12,4,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,83,'Texto3Animal',NULL,'Trazabilidad',12,5,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,84,'Texto4Animal',NULL,'Trazabilidad',12,6,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,85,'Texto5Animal',NULL,'Trazabilidad',12,7,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,86,'Contador2',NULL,'Miscelaneas',11,11,0,'A','adminLANLAREL','2016-02-16 12:37:50'),"+
               "(1,80,87,'NumLote','000996','Miscelaneas',11,6,0,'A','adminLANLAREL','2016-02-16 12:46:16'),"+
               "(1,80,88,'EtiquetasArticulo',NULL,'Miscelaneas',11,12,0,'A','adminLANLAREL','2016-02-16 12:38:19')," +
               "(1,80,89,'EtiquetasN1',NULL,'Miscelaneas',11,13,0,'A','adminLANLAREL','2016-02-16 12:38:45'),"+
               "(1,80,90,'NumEtiqueta',NULL,'Miscelaneas',11,10,0,'A','adminLANLAREL','2016-02-16 12:37:20'),"+
               "(1,80,91,'Peso2Decimales','0564,25','Peso',5,7,0,'A','adminLANLAREL','2016-02-16 12:25:00')," +
               "(1,80,92,'OrdenCliente',NULL,'Cliente',9,15,0,'A','adminLANLAREL','2016-02-16 11:06:21')," +
               "(1,80,93,'Importe2Libras','000045,67','Importe',3,4,0,'A','adminLANLAREL','2016-02-16 12:02:13')," +
               "(1,80,94,'TiempoCoccion',NULL,'Articulos',2,30,0,'A','adminLANLAREL','2016-04-25 11:01:10')," +
               "(1,80,95,'PesoGramos','000,154','Peso',5,13,0,'A','adminLANLAREL','2016-04-25 14:24:28')," +
               "(1,80,96,'Texto6Animal',NULL,'Trazabilidad',12,8,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,97,'Texto7Animal',NULL,'Trazabilidad',12,9,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,98,'Texto8Animal',NULL,'Trazabilidad',12,10,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,99,'Texto9Animal',NULL,'Trazabilidad',12,11,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,100,'Texto10Animal',NULL,'Trazabilidad',12,12,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,101,'Texto11Animal',NULL,'Trazabilidad',12,13,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,102,'Texto12Animal',NULL,'Trazabilidad',12,14,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,103,'Texto13Animal',NULL,'Trazabilidad',12,15,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,104,'Texto14Animal',NULL,'Trazabilidad',12,16,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,105,'Texto15Animal',NULL,'Trazabilidad',12,17,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,106,'Texto16Animal',NULL,'Trazabilidad',12,18,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,107,'Texto17Animal',NULL,'Trazabilidad',12,19,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,108,'Texto18Animal',NULL,'Trazabilidad',12,20,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,109,'Texto19Animal',NULL,'Trazabilidad',12,21,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,110,'Texto20Animal',NULL,'Trazabilidad',12,22,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,111,'Texto21Animal',NULL,'Trazabilidad',12,23,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,112,'Texto22Animal',NULL,'Trazabilidad',12,24,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,113,'Texto23Animal',NULL,'Trazabilidad',12,25,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,114,'Texto24Animal',NULL,'Trazabilidad',12,26,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,115,'Texto25Animal',NULL,'Trazabilidad',12,27,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,116,'Texto26Animal',NULL,'Trazabilidad',12,28,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,117,'Texto27Animal',NULL,'Trazabilidad',12,29,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,118,'Texto28Animal',NULL,'Trazabilidad',12,30,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,119,'Texto29Animal',NULL,'Trazabilidad',12,31,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,120,'Texto30Animal',NULL,'Trazabilidad',12,32,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,121,'Texto31Animal',NULL,'Trazabilidad',12,33,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,122,'Texto32Animal',NULL,'Trazabilidad',12,34,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,123,'Texto33Animal',NULL,'Trazabilidad',12,35,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,124,'Texto34Animal',NULL,'Trazabilidad',12,36,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,125,'Texto35Animal',NULL,'Trazabilidad',12,37,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,126,'Texto36Animal',NULL,'Trazabilidad',12,38,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,127,'Texto37Animal',NULL,'Trazabilidad',12,39,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,128,'Texto38Animal',NULL,'Trazabilidad',12,40,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,129,'Texto39Animal',NULL,'Trazabilidad',12,41,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,130,'Texto40Animal',NULL,'Trazabilidad',12,42,0,'A','adminLANLAREL','2016-01-25 08:52:31'),"+
               "(1,80,131,'Texto41Animal',NULL,'Trazabilidad',12,43,0,'A','adminLANLAREL','2016-02-16 13:12:43'),"+
               "(1,80,132,'Texto42Animal',NULL,'Trazabilidad',12,44,0,'A','adminLANLAREL','2016-02-16 13:13:11'),"+
               "(1,80,133,'Texto43Animal',NULL,'Trazabilidad',12,45,0,'A','adminLANLAREL','2016-02-16 13:13:37'),"+
               "(1,80,134,'Texto44Animal',NULL,'Trazabilidad',12,46,0,'A','adminLANLAREL','2016-02-16 13:14:06'),"+
               "(1,80,135,'Texto45Animal',NULL,'Trazabilidad',12,47,0,'A','adminLANLAREL','2016-02-16 13:14:30'),"+
               "(1,80,136,'Texto46Animal',NULL,'Trazabilidad',12,48,0,'A','adminLANLAREL','2016-02-16 13:14:57'),"+
               "(1,80,137,'Texto47Animal',NULL,'Trazabilidad',12,49,0,'A','adminLANLAREL','2016-02-16 13:18:08'),"+
               "(1,80,138,'Texto48Animal',NULL,'Trazabilidad',12,50,0,'A','adminLANLAREL','2016-02-16 13:18:38'),"+
               "(1,80,139,'Texto49Animal',NULL,'Trazabilidad',12,51,0,'A','adminLANLAREL','2016-02-16 13:19:07'),"+
               "(1,80,140,'Texto50Animal',NULL,'Trazabilidad',12,52,0,'A','adminLANLAREL','2016-02-16 13:19:44'),"+
               "(1,80,141,'Cabecera9',NULL,'TextosFijos',7,9,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,142,'Cabecera10',NULL,'TextosFijos',7,10,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,143,'Cabecera11',NULL,'TextosFijos',7,11,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,144,'Cabecera12',NULL,'TextosFijos',7,12,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,145,'Cabecera13',NULL,'TextosFijos',7,13,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,146,'Cabecera14',NULL,'TextosFijos',7,14,0,'A','adminLANLAREL','2016-02-05 08:15:54')," +
               "(1,80,147,'Cabecera15',NULL,'TextosFijos',7,15,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,148,'IDPedido',NULL,'Pedido',10,1,0,'A','adminLANLAREL','2016-02-16 11:30:12')," +
               "(1,80,149,'FechaPedido',NULL,'Pedido',10,2,0,'A','adminLANLAREL','2016-02-16 11:52:07')," +
               "(1,80,150,'CodigoPedido',NULL,'Pedido',10,3,0,'A','adminLANLAREL','2016-02-16 11:51:10'),"+
               "(1,80,151,'BandejasPerdidasPedido',NULL,'Pedido',10,4,0,'A','adminLANLAREL','2016-02-16 11:52:47')," +
               "(1,80,152,'BandejasEtiquetadasPedido',NULL,'Pedido',10,5,0,'A','adminLANLAREL','2016-02-16 11:53:17')," +
               "(1,80,153,'Transporte',NULL,'Formas',13,4,0,'A','adminLANLAREL','2016-02-12 11:00:30')," +
               "(1,80,154,'TipoIVA','Articulo.IVA','Articulos',2,31,0,'A','adminLANLAREL','2016-04-25 12:23:46')," +
               "(1,80,155,'IVAImporte','000045,67','Importe',3,7,0,'A','adminLANLAREL','2016-02-16 12:03:21'),"+
               "(1,80,156,'CodigoCliente',NULL,'Cliente',9,2,0,'A','adminLANLAREL','2016-02-16 10:54:24'),"+
               "(1,80,157,'Linea',NULL,'Formas',13,1,0,'A','adminLANLAREL','2016-01-25 12:11:46'),"+
               "(1,80,158,'Rectangulo',NULL,'Formas',13,2,0,'A','adminLANLAREL','2016-01-25 12:11:45'),"+

               "(1,80,161,'txt_Peso',NULL,'TextosLiterales',8,1,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,162,'txt_Precio',NULL,'TextosLiterales',8,2,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,163,'txt_Importe',NULL,'TextosLiterales',8,3,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,164,'txt_kg',NULL,'TextosLiterales',8,4,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,165,'txt_Ekg',NULL,'TextosLiterales',8,5,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,166,'txt_E',NULL,'TextosLiterales',8,6,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,167,'txt_Unidades',NULL,'TextosLiterales',8,7,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,168,'txt_EUnidad',NULL,'TextosLiterales',8,8,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,169,'txt_FEnvasado',NULL,'TextosLiterales',8,9,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,170,'txt_FCaducidad',NULL,'TextosLiterales',8,10,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,171,'txt_ConsumirPreferentemente',NULL,'TextosLiterales',8,11,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,172,'txt_TalonCaja',NULL,'TextosLiterales',8,12,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,173,'txt_Total',NULL,'TextosLiterales',8,13,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,174,'txt_PesoKg',NULL,'TextosLiterales',8,14,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,175,'txt_TotalE',NULL,'TextosLiterales',8,15,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,176,'txt_FEnv',NULL,'TextosLiterales',8,27,0,'A','adminLANLAREL','2016-02-09 09:27:20'),"+
               "(1,80,177,'txt_FCad',NULL,'TextosLiterales',8,28,0,'A','adminLANLAREL','2016-02-09 09:30:08'),"+
               "(1,80,178,'txt_Tara',NULL,'TextosLiterales',8,16,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,179,'txt_NumeroLote',NULL,'TextosLiterales',8,29,0,'A','adminLANLAREL','2016-02-09 09:31:46'),"+
               "(1,80,180,'txt_Conservar',NULL,'TextosLiterales',8,17,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,181,'txt_A18C',NULL,'TextosLiterales',8,18,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,182,'txt_EnFrio',NULL,'TextosLiterales',8,19,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,183,'txt_Oferta',NULL,'TextosLiterales',8,20,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,184,'txt_Ahorro',NULL,'TextosLiterales',8,21,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,185,'txt_Descuento',NULL,'TextosLiterales',8,22,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,186,'txt_Pta',NULL,'TextosLiterales',8,23,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,187,'txt_PtaKg',NULL,'TextosLiterales',8,24,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,188,'txt_PtaUnidad',NULL,'TextosLiterales',8,25,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,189,'txt_Entre05C',NULL,'TextosLiterales',8,26,0,'A','adminLANLAREL','2016-01-25 08:51:51'),"+
               "(1,80,190,'txt_EnLugar',NULL,'TextosLiterales',8,30,0,'A','adminLANLAREL','2016-02-09 09:32:58'),"+

               "(1,80,201,'NombreCliente',NULL,'Cliente',9,1,0,'A','adminLANLAREL','2016-02-16 10:51:42')," +
               "(1,80,202,'DireccionCliente',NULL,'Cliente',9,4,0,'A','adminLANLAREL','2016-02-16 10:57:47'),"+
               "(1,80,203,'PoblacionCliente',NULL,'Cliente',9,5,0,'A','adminLANLAREL','2016-02-16 10:58:19'),"+
               "(1,80,204,'ProvinciaCliente',NULL,'Cliente',9,6,0,'A','adminLANLAREL','2016-02-16 10:58:50'),"+
               "(1,80,205,'PaisCliente',NULL,'Cliente',9,12,0,'A','adminLANLAREL','2016-02-16 11:03:10'),"+
               "(1,80,206,'TelefonoCliente',NULL,'Cliente',9,8,0,'A','adminLANLAREL','2016-02-16 11:00:44'),"+
               "(1,80,207,'FaxCliente',NULL,'Cliente',9,9,0,'A','adminLANLAREL','2016-02-16 11:01:18'),"+
               "(1,80,208,'EncargadoCliente',NULL,'Cliente',9,10,0,'A','adminLANLAREL','2016-02-16 11:01:55'),"+
               "(1,80,209,'TextoCliente',NULL,'Cliente',9,11,0,'A','adminLANLAREL','2016-02-16 11:02:31'),"+
               "(1,80,210,'ImporteTotalCliente',NULL,'Cliente',9,12,0,'A','adminLANLAREL','2016-02-16 11:03:48')," +
               "(1,80,211,'PesoTotalCliente',NULL,'Cliente',9,13,0,'A','adminLANLAREL','2016-02-16 11:04:50')," +
               "(1,80,212,'EtiquetasCliente',NULL,'Cliente',9,14,0,'A','adminLANLAREL','2016-02-16 11:05:38')," +
               "(1,80,213,'RutaCliente',NULL,'Cliente',9,3,0,'A','adminLANLAREL','2016-02-16 10:57:11')," +
               "(1,80,214,'CodigoPostalCliente',NULL,'Cliente',9,7,0,'A','adminLANLAREL','2016-02-16 10:59:23')," +
               "(1,80,215,'ImporteSinIVA','000045,67','Importe',3,5,0,'A','adminLANLAREL','2016-02-16 12:02:52')," +
               "(1,80,216,'CodigoBarrasCliente',NULL,'CodigoBarras',1,5,0,'A','adminLANLAREL','2016-02-18 10:12:44')," +
               "(1,80,217,'Receta',NULL,'Recetas',13,1,0,'A','adminLANLAREL','2016-02-09 09:39:57')," +
               "(1,80,218,'Conservacion',NULL,'Recetas',13,2,0,'A','adminLANLAREL','2016-02-09 09:40:48'),"+
               "(1,80,219,'Cabecera16',NULL,'TextosFijos',7,16,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,220,'Cabecera17',NULL,'TextosFijos',7,17,0,'A','adminLANLAREL','2016-02-05 08:15:54')," +
               "(1,80,221,'Cabecera18',NULL,'TextosFijos',7,18,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,222,'Cabecera19',NULL,'TextosFijos',7,19,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,223,'Cabecera20',NULL,'TextosFijos',7,20,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,224,'Cabecera21',NULL,'TextosFijos',7,21,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,225,'Cabecera22',NULL,'TextosFijos',7,22,0,'A','adminLANLAREL','2016-02-05 08:15:54')," +
               "(1,80,226,'Cabecera23',NULL,'TextosFijos',7,23,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,227,'Cabecera24',NULL,'TextosFijos',7,24,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,228,'Cabecera25',NULL,'TextosFijos',7,25,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,229,'Cabecera26',NULL,'TextosFijos',7,26,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,230,'Cabecera27',NULL,'TextosFijos',7,27,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,231,'Cabecera28',NULL,'TextosFijos',7,28,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,232,'Cabecera29',NULL,'TextosFijos',7,29,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,233,'Cabecera30',NULL,'TextosFijos',7,30,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,234,'Cabecera31',NULL,'TextosFijos',7,31,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,235,'Cabecera32',NULL,'TextosFijos',7,32,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,236,'Cabecera33',NULL,'TextosFijos',7,33,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,237,'Cabecera34',NULL,'TextosFijos',7,34,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,238,'Cabecera35',NULL,'TextosFijos',7,35,0,'A','adminLANLAREL','2016-02-05 08:15:54'),"+
               "(1,80,239,'Cabecera36',NULL,'TextosFijos',7,36,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,240,'Cabecera37',NULL,'TextosFijos',7,37,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,241,'Cabecera38',NULL,'TextosFijos',7,38,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,242,'Cabecera39',NULL,'TextosFijos',7,39,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,243,'Cabecera40',NULL,'TextosFijos',7,40,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,244,'Cabecera41',NULL,'TextosFijos',7,41,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,245,'Cabecera42',NULL,'TextosFijos',7,42,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,246,'Cabecera43',NULL,'TextosFijos',7,43,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,247,'Cabecera44',NULL,'TextosFijos',7,44,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,248,'Cabecera45',NULL,'TextosFijos',7,45,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,249,'Cabecera46',NULL,'TextosFijos',7,46,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,250,'Cabecera47',NULL,'TextosFijos',7,47,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,251,'Cabecera48',NULL,'TextosFijos',7,48,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,252,'Cabecera49',NULL,'TextosFijos',7,49,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,253,'Cabecera50',NULL,'TextosFijos',7,50,0,'A','adminLANLAREL','2016-01-25 16:02:13'),"+
               "(1,80,254,'ImporteNetoNoEscurrido','000045,67','Importe',3,12,0,'A','adminLANLAREL','2016-04-25 12:51:38'),"+
               "(1,80,255,'NumPiezasSinRed','0001,25','Peso',5,15,0,'A','adminLANLAREL','2016-04-25 14:25:51'),"+
               "(1,80,256,'TextoFLote','Articulo.Texto9','Articulos',2,32,0,'A','adminLANLAREL','2016-04-25 12:36:13'),"+
               "(1,80,257,'PesoBruto2Decimales','0001,25','Peso',5,8,0,'A','adminLANLAREL','2016-02-16 12:25:41'),"+
               "(1,80,258,'PesoNetoNoEscurridoLB','000,345','Peso',5,16,0,'A','adminLANLAREL','2016-04-25 14:27:01'),"+
               "(1,80,259,'Peso2DecRed','0001,25','Peso',5,17,0,'A','adminLANLAREL','2016-04-25 14:27:56'),"+
               "(1,80,260,'NumOrdenN1',NULL,'Miscelaneas',11,14,0,'A','adminLANLAREL','2016-02-16 12:39:16'),"+
               "(1,80,261,'Cont1Cont2',NULL,'Miscelaneas',11,15,0,'A','adminLANLAREL','2016-02-16 12:39:46'),"+
               "(1,80,262,'NumPalets',NULL,'Miscelaneas',11,16,0,'A','adminLANLAREL','2016-02-16 12:40:16'),"+

               "(1,80,263,'Texto12','Articulo.Texto12','Articulos',2,15,0,'A','adminLANLAREL','2016-01-14 12:34:00'),"+
               "(1,80,264,'Texto13','Articulo.Texto13','Articulos',2,16,0,'A','adminLANLAREL','2016-01-14 12:34:00'),"+
               "(1,80,265,'Texto14','Articulo.Texto14','Articulos',2,17,0,'A','adminLANLAREL','2016-01-14 12:34:00')," +
               "(1,80,266,'Texto15','Articulo.Texto15','Articulos',2,18,0,'A','adminLANLAREL','2016-01-14 12:34:00')," +
               "(1,80,267,'Texto16','Articulo.Texto16','Articulos',2,19,0,'A','adminLANLAREL','2016-01-14 12:34:00'),"+
               "(1,80,268,'Texto17','Articulo.Texto17','Articulos',2,20,0,'A','adminLANLAREL','2016-01-14 12:34:00'),"+
               "(1,80,269,'Texto18','Articulo.Texto18','Articulos',2,21,0,'A','adminLANLAREL','2016-01-14 12:34:00'),"+
               "(1,80,270,'Texto19','Articulo.Texto19','Articulos',2,22,0,'A','adminLANLAREL','2011-02-15 10:25:42'),"+
               "(1,80,271,'Texto20','Articulo.Texto20','Articulos',2,23,0,'A','adminLANLAREL','2011-02-15 10:25:42')," +
               "(1,80,272,'ImportePeniques','000045,67','Importe',3,13,0,'A','adminLANLAREL','2016-04-25 12:52:15'),"+
               "(1,80,273,'PesoGrKg','000,345','Peso',5,18,0,'A','adminLANLAREL','2016-04-25 14:28:34'),"+
               "(1,80,274,'Texto1Cliente',NULL,'Cliente',9,16,0,'A','adminLANLAREL','2016-02-16 11:06:58'),"+
               "(1,80,275,'Texto2Cliente',NULL,'Cliente',9,17,0,'A','adminLANLAREL','2016-02-16 11:07:26'),"+
               "(1,80,276,'Texto3Cliente',NULL,'Cliente',9,18,0,'A','adminLANLAREL','2016-02-16 11:07:52'),"+
               "(1,80,277,'Texto4Cliente',NULL,'Cliente',9,19,0,'A','adminLANLAREL','2016-02-16 11:08:17'),"+
               "(1,80,278,'T10','Articulo.Texto10','Articulos',2,29,0,'A','adminLANLAREL','2016-04-21 12:27:18'),"+
               "(1,80,279,'ImporteConPrecio2','000045,67','Importe',3,14,0,'A','adminLANLAREL','2016-04-28 14:59:43'),"+
               "(1,80,280,'Precio2','Articulo.Precio2','Precio',4,5,0,'A','adminLANLAREL','2016-04-28 15:31:12');");

               // Returns the accumulated script as one string with no trailing newline; the final
               // character is the semicolon that closes the field INSERT. Nothing here reports or
               // checks success: the string is valid only if every append above kept its commas,
               // quotes and semicolons balanced. Any malformed tuple surfaces only when the caller
               // executes the text against the database. The statements appear in the string in
               // the same order they were appended, so the column change always comes first, then
               // the letter upsert, then the delete and the insert for model 80.
               return sb.ToString();
        }
    }
}

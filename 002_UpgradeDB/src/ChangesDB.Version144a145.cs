/*
 * Produces one SQL script as text. The script registers scale model 80 in sys_balanzas, then
 * replaces every label-field row for that model in sys_campos_etiqueta. The statements are
 * appended to a single StringBuilder in a fixed order: model insert, delete of the model's field
 * rows, then one multi-row insert of the whole catalogue. Nothing is read from or written to
 * shared state, so every call returns identical text. Running the script is left to the caller,
 * which must accept several semicolon-separated statements in one string, because no line breaks
 * or batch separators are added between them.
 */
using System.Linq;
using System.Text;

namespace UpgradeDB
{
    partial class ChangesDB
    {
        /// <summary>
        /// Every statement ends in a semicolon and none is followed by a newline. The returned
        /// string is one continuous run of SQL, e.g. the model insert ends with ");" and "DELETE
        /// FROM" follows it directly.
        /// </summary>
        public static string GetChanges_144_to_145()
        {
            // Several hundred appends go into one builder, so the text is copied once by ToString
            // at the end instead of on every concatenation.
            StringBuilder sb = new System.Text.StringBuilder();

            // The column list has 36 names, and the VALUES tuple on the next line must supply
            // exactly 36 values in the same positions. Adding or removing a column here without
            // changing the tuple makes the insert fail. The backtick quoting is MySQL identifier
            // syntax.
            sb.Append("INSERT INTO `sys_balanzas` (`IdModeloBalanza`, `Modelo`, `Descripcion`, `ArticulosTotal`, `VendedoresTotal`, `SeccionesTotal`, `IVASTotal`, `IVASPrimero`, `IVASUltimo`, `TarasTotal`, `TarasPrimero`, `TarasUltimo`, `DivisasTotal`, `DivisasPrimero`, `DivisasUltimo`, `CodigosBarraTotal`, `CodigosBarraPrimero`, `CodigosBarraUltimo`, `LogosTotal`, `LogosPrimeroSeccion`, `LogosUltimoSeccion`, `LogosPrimeroImpresion`, `LogosUltimoImpresion`, `LogosPrimeroInicio`, `LogosUltimoInicio`, `LogosPrimeroArticulo`, `LogosUltimoArticulo`, `ClasesTotal`, `ClasesPrimero`, `ClasesUltimo`, `TextosClase`, `RespuestasAnimal`, `AnimalesTotal`, `AnimalesPrimero`, `AnimalesUltimo`, `TextosTotal`) VALUES ");
            // The Total/Primero/Ultimo triples in this tuple fit Total = Ultimo − Primero + 1.
            // IVAs run 1..5 giving 5, bar codes 1..10 giving 10, and each logo pair 11..94 gives
            // 84. The 80 in first position is the model key that the following delete and every
            // field row below repeat, so changing it means changing all of them together.
            sb.Append("(80,'SerieLP','SerieLP',8000,30,99,5,1,5,5,NULL,NULL,NULL,NULL,NULL,10,1,10,84,11,94,11,94,11,94,11,94,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL);");

            // This delete must run before the insert that follows. It empties the model's existing
            // field rows so the insert replaces the catalogue instead of adding a second copy, or
            // clashing with rows already there. It only touches sys_campos_etiqueta; the
            // sys_balanzas row above is inserted with no matching delete.
            sb.Append("DELETE FROM `sys_campos_etiqueta` WHERE IdModeloBalanza = 80;");
            // Twelve columns, so each tuple below carries twelve values in this order. In every
            // row IdEmpresa is 1, IdModeloBalanza is 80, Modificado is 0 and Operacion is 'A'.
            // Agrupacion names a group and OrdenAgrupacion gives that group's number, e.g. Peso
            // goes with 5 and Fechas with 6. OrdenCampos places the field inside its group. Rows
            // are listed by ascending IdCampo, not by those display orders.
            sb.Append("INSERT INTO `sys_campos_etiqueta` (`IdEmpresa`, `IdModeloBalanza`, `IdCampo`, `NombreCampo`, `ValorEnBD`, `Agrupacion`, `OrdenAgrupacion`, `OrdenCampos`, `Modificado`, `Operacion`, `Usuario`, `TimeStamp`) VALUES ");
            // Within CodigoBarras the order comes from OrdenCampos, not from list position. The
            // IdCampo sequence 1, 40, 33, 79, 216 carries positions 1 to 5, so CodigoBarrasGlobal2
            // (IdCampo 40) shows second although it appears much later in the list.
            sb.Append("(1,80,1,'CodigoBarrasGlobal',NULL,'CodigoBarras',1,1,0,'A','adminDFS','2016-02-05 08:15:54'),");
            // ValorEnBD is a quoted string, so the comma inside it belongs to the text and does
            // not split the tuple. The Importe group is ordered 2, 56, 53, 93, 215, 155 by
            // OrdenCampos 1, 2, 3, 4, 5, 7.
            sb.Append("(1,80,2,'Importe','0001,85','Importe',3,1,0,'A','adminDFS','2016-01-22 12:34:00'),");
            sb.Append("(1,80,3,'Peso','00,345','Peso',5,1,0,'A','adminDFS','2016-01-24 15:46:00'),");
            // Fechas members in OrdenCampos order are Hora (1), FechaActual (2), FechaCaducidad
            // (3), FechaExtra (5), FechaConsumo (6) and FechaCongelacion (7), all carrying group
            // number 6.
            sb.Append("(1,80,4,'Hora',NULL,'Fechas',6,1,0,'A','adminDFS','2016-01-26 17:12:29'),");
            // Miscelaneas rows are scattered through the list. Position 1 belongs to
            // CodigoVendedor (IdCampo 27) further down, so Contador sorts second, followed by
            // Departamento, Cantidad, Fabricante and NumLote at 3 to 6.
            sb.Append("(1,80,5,'Contador',NULL,'Miscelaneas',11,2,0,'A','adminDFS','2016-02-16 12:43:39'),");
            // A dotted reference such as Articulo.Precio is stored as plain text. The SQL does not
            // check that any such table or column exists, so a misspelling here is inserted
            // without error.
            sb.Append("(1,80,6,'Precio','Articulo.Precio','Precio',4,1,0,'A','adminDFS','2016-01-22 12:34:00'),");
            sb.Append("(1,80,7,'FechaActual',NULL,'Fechas',6,2,0,'A','adminDFS','2016-01-26 17:12:29'),");
            // FechaCaducidad is the only Fechas row whose ValorEnBD is a reference; the other date
            // rows store NULL or the quoted text shown.
            sb.Append("(1,80,8,'FechaCaducidad','Articulo.Caducidad','Fechas',6,3,0,'A','adminDFS','2016-01-25 17:12:29'),");
            sb.Append("(1,80,9,'FechaExtra','Null','Fechas',6,5,0,'A','adminDFS','2016-01-25 15:53:37'),");
            sb.Append("(1,80,10,'Departamento',NULL,'Miscelaneas',11,3,0,'A','adminDFS','2016-02-16 12:44:04'),");
            sb.Append("(1,80,11,'Cantidad',NULL,'Miscelaneas',11,4,0,'A','adminDFS','2016-02-16 12:44:32'),");
            // Articulos opens with NombreArticulo at 1 and Nombre2 (IdCampo 32) at 2. The Texto
            // rows start at 4, because each article TextoN sits at OrdenCampos N + 3: Texto1 at 4,
            // Texto11 at 14.
            sb.Append("(1,80,12,'NombreArticulo','Articulo.Nombre','Articulos',2,1,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,13,'Texto1','Articulo.Texto1','Articulos',2,4,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,14,'Texto2','Articulo.Texto2','Articulos',2,5,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,15,'Texto3','Articulo.Texto3','Articulos',2,6,0,'A','adminDFS','2016-01-14 12:34:00'),");
            // OrdenCampos 25 puts CodigoPLU after Texto20, which sits at 23. The three
            // Interpretado rows take 26 to 28.
            sb.Append("(1,80,16,'CodigoPLU','Articulo.Cod_Articulo','Articulos',2,25,0,'A','adminDFS','2016-01-14 12:34:00'),");
            // TextosFijos rows keep OrdenCampos equal to the number in the name: Cabecera1 is 1
            // and Cabecera50 is 50. Cabecera1 to Cabecera8 store a literal caption, while the
            // later ones store a shared reference string.
            sb.Append("(1,80,17,'Cabecera1','FECHA DE CADUCIDAD:','TextosFijos',7,1,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,18,'Cabecera2','R','TextosFijos',7,2,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,19,'Cabecera3','PESO NETO:','TextosFijos',7,3,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,20,'Cabecera4','PRECIO KILO:','TextosFijos',7,4,0,'A','adminDFS','2016-01-25 16:02:13'),");
            // Captions are quoted literals, so the periods and colons inside them are stored as
            // text, not read as SQL.
            sb.Append("(1,80,21,'Cabecera5','P.V.P.','TextosFijos',7,5,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,22,'Cabecera6','Trazabilidad:','TextosFijos',7,6,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,23,'Cabecera7','Lote:','TextosFijos',7,7,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,24,'Cabecera8','Peso Neto:','TextosFijos',7,8,0,'A','adminDFS','2016-02-05 08:15:54'),");
            // Both Articulo. and dat_articulo. prefixes occur in ValorEnBD. Each is stored exactly
            // as written, so a reader of the column receives whichever prefix appears in the row.
            sb.Append("(1,80,25,'Tara','dat_articulo.Tara','Peso',5,2,0,'A','adminDFS','2016-01-24 15:57:50'),");
            // The C# escapes \r\n become real carriage-return and line-feed characters in the
            // built string. This ValorEnBD therefore holds a multi-line value inside one SQL
            // string literal.
            sb.Append("(1,80,26,'PesoBruto','0.2345\r\n\r\n02.345','Peso',5,3,0,'A','adminDFS','2016-01-24 15:57:50'),");
            // OrdenCampos 1 makes this the first Miscelaneas field, even though rows for the same
            // group with lower IdCampo come earlier in the list.
            sb.Append("(1,80,27,'CodigoVendedor','dat_vendedor.IdVendedor','Miscelaneas',11,1,0,'A','adminDFS','2016-01-25 16:08:08'),");
            sb.Append("(1,80,28,'Fabricante',NULL,'Miscelaneas',11,5,0,'A','adminDFS','2016-02-16 12:45:33'),");
            sb.Append("(1,80,29,'NumOrden',NULL,'Miscelaneas',11,7,0,'A','adminDFS','2016-02-16 12:35:23'),");
            sb.Append("(1,80,30,'NumeroBultos',NULL,'Miscelaneas',11,17,0,'A','adminDFS','2016-02-17 15:18:02'),");
            sb.Append("(1,80,31,'TotalBultos',NULL,'Miscelaneas',11,18,0,'A','adminDFS','2016-02-17 15:18:37'),");
            sb.Append("(1,80,32,'Nombre2','Articulo.Nombre2','Articulos',2,2,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,33,'CodigoBarrasArticulo',NULL,'CodigoBarras',1,3,0,'A','adminDFS','2016-02-18 09:52:46'),");
            // IdCampo goes from 33 to 35 here. The field ids are not contiguous, so an IdCampo
            // never equals a row's position or a row count.
            sb.Append("(1,80,35,'Texto4','dat_articulo.Texto4','Articulos',2,7,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,36,'Texto5','dat_articulo.Texto5','Articulos',2,8,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,37,'Texto6','dat_articulo.Texto6','Articulos',2,9,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,38,'Texto7','dat_articulo.Texto7','Articulos',2,10,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,39,'Texto8','dat_articulo.Texto8','Articulos',2,11,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,40,'CodigoBarrasGlobal2',NULL,'CodigoBarras',1,2,0,'A','adminDFS','2016-02-18 10:35:24'),");
            sb.Append("(1,80,41,'Texto9','dat_articulo.Texto9','Articulos',2,12,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,42,'Texto10','dat_articulo.Texto10','Articulos',2,13,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,43,'Texto11','dat_articulo.Texto11','Articulos',2,14,0,'A','adminDFS','2016-01-14 12:34:00'),");
            // LogoImpresion is the only Grafico row; it uses group number 14 and OrdenCampos 2.
            sb.Append("(1,80,44,'LogoImpresion',NULL,'Grafico',14,2,0,'A','adminDFS','2016-02-09 11:10:50'),");
            sb.Append("(1,80,47,'NumOperaciones',NULL,'Miscelaneas',11,9,0,'A','adminDFS','2016-02-16 12:36:45'),");
            sb.Append("(1,80,48,'FechaConsumo','Articulo.Fecha_Extra','Fechas',6,6,0,'A','adminDFS','2016-02-09 09:52:52'),");
            sb.Append("(1,80,49,'FechaCongelacion',NULL,'Fechas',6,7,0,'A','adminDFS','2016-02-09 09:53:38'),");
            sb.Append("(1,80,50,'EtiquetasNivelInferior',NULL,'Miscelaneas',11,8,0,'A','adminDFS','2016-02-16 12:35:59'),");
            // Precio is ordered Precio (IdCampo 6) at 1, PrecioNetoNoEscurrido (62) at 2, this row
            // at 3 and Precio2 (54) at 4.
            sb.Append("(1,80,52,'PrecioMonedaSecundaria',NULL,'Precio',4,3,0,'A','adminDFS','2016-02-16 12:16:01'),");
            sb.Append("(1,80,53,'Importe2',NULL,'Importe',3,3,0,'A','adminDFS','2016-02-16 12:01:36'),");
            sb.Append("(1,80,54,'Precio2',NULL,'Precio',4,4,0,'A','adminDFS','2016-02-16 12:16:27'),");
            sb.Append("(1,80,56,'ImporteSecundario',NULL,'Importe',3,2,0,'A','adminDFS','2016-02-16 12:00:58'),");
            // The Pedido order totals come before IDPedido in the list but sort after it. Rows 148
            // to 152 hold OrdenCampos 1 to 5, and 57 to 60 hold 6 to 9.
            sb.Append("(1,80,57,'TotalesPedido',NULL,'Pedido',10,6,0,'A','adminDFS','2016-02-16 11:53:53'),");
            sb.Append("(1,80,58,'ImporteTotalPedido',NULL,'Pedido',10,7,0,'A','adminDFS','2016-02-16 11:54:21'),");
            sb.Append("(1,80,59,'PesoTotalPedido',NULL,'Pedido',10,8,0,'A','adminDFS','2016-02-16 11:55:17'),");
            sb.Append("(1,80,60,'OpTotalPedido',NULL,'Pedido',10,9,0,'A','adminDFS','2016-02-16 11:55:49'),");
            // This Peso value is quoted text, so its separator character is stored as typed. Here
            // it is a point, while the Peso row above uses a comma.
            sb.Append("(1,80,61,'PesoNetoNoEscurrido','00.567','Peso',5,4,0,'A','adminDFS','2011-02-15 10:54:10'),");
            sb.Append("(1,80,62,'PrecioNetoNoEscurrido','012.77','Precio',4,2,0,'A','adminDFS','2016-02-04 11:43:58'),");
            // Peso runs Peso 1, Tara 2, PesoBruto 3, PesoNetoNoEscurrido 4, Glaseado 5,
            // Peso1Decimal 6, Peso2Decimales 7 and PesoBruto2Decimales 8, all under group number
            // 5.
            sb.Append("(1,80,63,'Glaseado',NULL,'Peso',5,5,0,'A','adminDFS','2016-02-16 12:23:54'),");
            sb.Append("(1,80,64,'LineaInterpretacion',NULL,'Miscelaneas',11,19,0,'A','adminDFS','2016-02-22 08:08:34'),");
            // Trazabilidad (group 12) opens with txt_NumIdentificacion at 1 and txt_TipoAnimal at
            // 2. Every TextoNAnimal then sits at OrdenCampos N + 2, e.g. Texto1Animal at 3 and
            // Texto50Animal at 52.
            sb.Append("(1,80,65,'txt_NumIdentificacion','90034666216','Trazabilidad',12,1,0,'A','adminDFS','2016-01-25 11:57:48'),");
            sb.Append("(1,80,70,'txt_TipoAnimal',NULL,'Trazabilidad',12,2,0,'A','adminDFS','2016-01-25 12:04:05'),");
            sb.Append("(1,80,71,'LineaInterpretacion910',NULL,'Miscelaneas',11,20,0,'A','adminDFS','2016-02-22 13:19:52'),");
            sb.Append("(1,80,73,'Texto8Interpretado','Null','Articulos',2,26,0,'A','adminDFS','2016-02-08 12:34:00'),");
            sb.Append("(1,80,74,'Texto9Interpretado',NULL,'Articulos',2,27,0,'A','adminDFS','2016-02-08 12:21:43'),");
            sb.Append("(1,80,75,'Texto10Interpretado',NULL,'Articulos',2,28,0,'A','adminDFS','2016-02-08 12:23:18'),");
            sb.Append("(1,80,78,'Peso1Decimal',NULL,'Peso',5,6,0,'A','adminDFS','2016-02-16 12:24:32'),");
            sb.Append("(1,80,79,'CodigoBarrasArticulo2',NULL,'CodigoBarras',1,4,0,'A','adminDFS','2016-02-18 10:37:01'),");
            // Ñ is a non-ASCII character, so how it is stored depends on the text encoding used
            // between this string and the database.
            sb.Append("(1,80,81,'Texto1Animal','ESPAÑA','Trazabilidad',12,3,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,82,'Texto2Animal','ESPAÑA','Trazabilidad',12,4,0,'A','adminDFS','2016-01-25 08:52:31'),");
            // Many Animal rows share the same ValorEnBD reference text, so that column alone
            // cannot tell them apart; their IdCampo and NombreCampo do. From Texto6Animal on,
            // IdCampo is N + 90, e.g. Texto6Animal is 96 and Texto50Animal is 140. Texto1Animal to
            // Texto5Animal use N + 80, giving 81 to 85.
            sb.Append("(1,80,83,'Texto3Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,5,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,84,'Texto4Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,6,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,85,'Texto5Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,7,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,86,'Contador2',NULL,'Miscelaneas',11,11,0,'A','adminDFS','2016-02-16 12:37:50'),");
            sb.Append("(1,80,87,'NumLote','69','Miscelaneas',11,6,0,'A','adminDFS','2016-02-16 12:46:16'),");
            sb.Append("(1,80,88,'EtiquetasArticulo',NULL,'Miscelaneas',11,12,0,'A','adminDFS','2016-02-16 12:38:19'),");
            sb.Append("(1,80,89,'EtiquetasN1',NULL,'Miscelaneas',11,13,0,'A','adminDFS','2016-02-16 12:38:45'),");
            sb.Append("(1,80,90,'NumEtiqueta',NULL,'Miscelaneas',11,10,0,'A','adminDFS','2016-02-16 12:37:20'),");
            sb.Append("(1,80,91,'Peso2Decimales',NULL,'Peso',5,7,0,'A','adminDFS','2016-02-16 12:25:00'),");
            sb.Append("(1,80,92,'OrdenCliente',NULL,'Cliente',9,15,0,'A','adminDFS','2016-02-16 11:06:21'),");
            sb.Append("(1,80,93,'Importe2Libras',NULL,'Importe',3,4,0,'A','adminDFS','2016-02-16 12:02:13'),");
            sb.Append("(1,80,96,'Texto6Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,8,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,97,'Texto7Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,9,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,98,'Texto8Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,10,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,99,'Texto9Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,11,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,100,'Texto10Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,12,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,101,'Texto11Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,13,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,102,'Texto12Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,14,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,103,'Texto13Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,15,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,104,'Texto14Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,16,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,105,'Texto15Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,17,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,106,'Texto16Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,18,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,107,'Texto17Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,19,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,108,'Texto18Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,20,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,109,'Texto19Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,21,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,110,'Texto20Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,22,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,111,'Texto21Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,23,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,112,'Texto22Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,24,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,113,'Texto23Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,25,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,114,'Texto24Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,26,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,115,'Texto25Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,27,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,116,'Texto26Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,28,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,117,'Texto27Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,29,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,118,'Texto28Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,30,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,119,'Texto29Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,31,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,120,'Texto30Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,32,0,'A','adminDFS','2016-01-25 08:52:31'),");
            // Texto31Animal and Texto32Animal break the run of references with fixed captions, and
            // Texto33Animal returns to the shared reference.
            sb.Append("(1,80,121,'Texto31Animal','CRIADO EN:','Trazabilidad',12,33,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,122,'Texto32Animal','SACRIFICADO EN:','Trazabilidad',12,34,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,123,'Texto33Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,35,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,124,'Texto34Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,36,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,125,'Texto35Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,37,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,126,'Texto36Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,38,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,127,'Texto37Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,39,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,128,'Texto38Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,40,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,129,'Texto39Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,41,0,'A','adminDFS','2016-01-25 08:52:31'),");
            sb.Append("(1,80,130,'Texto40Animal','dat_datadicional.ValorDatAdicional','Trazabilidad',12,42,0,'A','adminDFS','2016-01-25 08:52:31'),");
            // Texto41Animal to Texto50Animal store NULL in ValorEnBD, which gives positions 43 to
            // 52 no stored value.
            sb.Append("(1,80,131,'Texto41Animal',NULL,'Trazabilidad',12,43,0,'A','adminDFS','2016-02-16 13:12:43'),");
            sb.Append("(1,80,132,'Texto42Animal',NULL,'Trazabilidad',12,44,0,'A','adminDFS','2016-02-16 13:13:11'),");
            sb.Append("(1,80,133,'Texto43Animal',NULL,'Trazabilidad',12,45,0,'A','adminDFS','2016-02-16 13:13:37'),");
            sb.Append("(1,80,134,'Texto44Animal',NULL,'Trazabilidad',12,46,0,'A','adminDFS','2016-02-16 13:14:06'),");
            sb.Append("(1,80,135,'Texto45Animal',NULL,'Trazabilidad',12,47,0,'A','adminDFS','2016-02-16 13:14:30'),");
            sb.Append("(1,80,136,'Texto46Animal',NULL,'Trazabilidad',12,48,0,'A','adminDFS','2016-02-16 13:14:57'),");
            sb.Append("(1,80,137,'Texto47Animal',NULL,'Trazabilidad',12,49,0,'A','adminDFS','2016-02-16 13:18:08'),");
            sb.Append("(1,80,138,'Texto48Animal',NULL,'Trazabilidad',12,50,0,'A','adminDFS','2016-02-16 13:18:38'),");
            sb.Append("(1,80,139,'Texto49Animal',NULL,'Trazabilidad',12,51,0,'A','adminDFS','2016-02-16 13:19:07'),");
            sb.Append("(1,80,140,'Texto50Animal',NULL,'Trazabilidad',12,52,0,'A','adminDFS','2016-02-16 13:19:44'),");
            // From Cabecera9 on, the caption rows store the reference text
            // Cabeceras_Balanzas.NumCabecera instead of a literal. OrdenCampos still tracks the
            // name's number, 9 here.
            sb.Append("(1,80,141,'Cabecera9','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,9,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,142,'Cabecera10','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,10,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,143,'Cabecera11','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,11,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,144,'Cabecera12','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,12,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,145,'Cabecera13','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,13,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,146,'Cabecera14','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,14,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,147,'Cabecera15','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,15,0,'A','adminDFS','2016-02-05 08:15:54'),");
            // Formas sorts Linea (157) at 1, Rectangulo (158) at 2 and Transporte at 4, so this
            // row shows last in its group although it is listed first.
            sb.Append("(1,80,148,'IDPedido',NULL,'Pedido',10,1,0,'A','adminDFS','2016-02-16 11:30:12'),");
            sb.Append("(1,80,149,'FechaPedido',NULL,'Pedido',10,2,0,'A','adminDFS','2016-02-16 11:52:07'),");
            sb.Append("(1,80,150,'CodigoPedido',NULL,'Pedido',10,3,0,'A','adminDFS','2016-02-16 11:51:10'),");
            sb.Append("(1,80,151,'BandejasPerdidasPedido',NULL,'Pedido',10,4,0,'A','adminDFS','2016-02-16 11:52:47'),");
            sb.Append("(1,80,152,'BandejasEtiquetadasPedido',NULL,'Pedido',10,5,0,'A','adminDFS','2016-02-16 11:53:17'),");
            sb.Append("(1,80,153,'Transporte',NULL,'Formas',13,4,0,'A','adminDFS','2016-02-12 11:00:30'),");
            sb.Append("(1,80,155,'IVAImporte',NULL,'Importe',3,7,0,'A','adminDFS','2016-02-16 12:03:21'),");
            sb.Append("(1,80,156,'CodigoCliente',NULL,'Cliente',9,2,0,'A','adminDFS','2016-02-16 10:54:24'),");
            // TextosLiterales (group 8) store NULL in every row. txt_Peso to txt_TotalE, IdCampo
            // 161 to 175, take OrdenCampos IdCampo − 160, giving 1 to 15; txt_Tara takes 16.
            sb.Append("(1,80,157,'Linea',NULL,'Formas',13,1,0,'A','adminDFS','2016-01-25 12:11:46'),");
            sb.Append("(1,80,158,'Rectangulo',NULL,'Formas',13,2,0,'A','adminDFS','2016-01-25 12:11:45'),");
            sb.Append("(1,80,161,'txt_Peso',NULL,'TextosLiterales',8,1,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,162,'txt_Precio',NULL,'TextosLiterales',8,2,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,163,'txt_Importe',NULL,'TextosLiterales',8,3,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,164,'txt_kg',NULL,'TextosLiterales',8,4,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,165,'txt_Ekg',NULL,'TextosLiterales',8,5,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,166,'txt_E',NULL,'TextosLiterales',8,6,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,167,'txt_Unidades',NULL,'TextosLiterales',8,7,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,168,'txt_EUnidad',NULL,'TextosLiterales',8,8,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,169,'txt_FEnvasado',NULL,'TextosLiterales',8,9,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,170,'txt_FCaducidad',NULL,'TextosLiterales',8,10,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,171,'txt_ConsumirPreferentemente',NULL,'TextosLiterales',8,11,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,172,'txt_TalonCaja',NULL,'TextosLiterales',8,12,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,173,'txt_Total',NULL,'TextosLiterales',8,13,0,'A','adminDFS','2016-01-25 08:51:51'),");
            // txt_FEnv and txt_FCad are listed between 175 and 178 but take OrdenCampos 27 and 28.
            // That places them after txt_Entre05C at 26.
            sb.Append("(1,80,174,'txt_PesoKg',NULL,'TextosLiterales',8,14,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,175,'txt_TotalE',NULL,'TextosLiterales',8,15,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,176,'txt_FEnv',NULL,'TextosLiterales',8,27,0,'A','adminDFS','2016-02-09 09:27:20'),");
            // txt_NumeroLote at 29 and txt_EnLugar at 30 complete the group. Rows 180 to 189 fill
            // positions 17 to 26 between them.
            sb.Append("(1,80,177,'txt_FCad',NULL,'TextosLiterales',8,28,0,'A','adminDFS','2016-02-09 09:30:08'),");
            sb.Append("(1,80,178,'txt_Tara',NULL,'TextosLiterales',8,16,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,179,'txt_NumeroLote',NULL,'TextosLiterales',8,29,0,'A','adminDFS','2016-02-09 09:31:46'),");
            sb.Append("(1,80,180,'txt_Conservar',NULL,'TextosLiterales',8,17,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,181,'txt_A18C',NULL,'TextosLiterales',8,18,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,182,'txt_EnFrio',NULL,'TextosLiterales',8,19,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,183,'txt_Oferta',NULL,'TextosLiterales',8,20,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,184,'txt_Ahorro',NULL,'TextosLiterales',8,21,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,185,'txt_Descuento',NULL,'TextosLiterales',8,22,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,186,'txt_Pta',NULL,'TextosLiterales',8,23,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,187,'txt_PtaKg',NULL,'TextosLiterales',8,24,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,188,'txt_PtaUnidad',NULL,'TextosLiterales',8,25,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,189,'txt_Entre05C',NULL,'TextosLiterales',8,26,0,'A','adminDFS','2016-01-25 08:51:51'),");
            sb.Append("(1,80,190,'txt_EnLugar',NULL,'TextosLiterales',8,30,0,'A','adminDFS','2016-02-09 09:32:58'),");
            // Cliente (group 9) starts with NombreCliente at 1 and CodigoCliente (IdCampo 156) at
            // 2, followed by RutaCliente 3, DireccionCliente 4, PoblacionCliente 5 and
            // ProvinciaCliente 6.
            sb.Append("(1,80,201,'NombreCliente',NULL,'Cliente',9,1,0,'A','adminDFS','2016-02-16 10:51:42'),");
            sb.Append("(1,80,202,'DireccionCliente',NULL,'Cliente',9,4,0,'A','adminDFS','2016-02-16 10:57:47'),");
            sb.Append("(1,80,203,'PoblacionCliente',NULL,'Cliente',9,5,0,'A','adminDFS','2016-02-16 10:58:19'),");
            sb.Append("(1,80,204,'ProvinciaCliente',NULL,'Cliente',9,6,0,'A','adminDFS','2016-02-16 10:58:50'),");
            sb.Append("(1,80,205,'PaisCliente',NULL,'Cliente',9,12,0,'A','adminDFS','2016-02-16 11:03:10'),");
            sb.Append("(1,80,206,'TelefonoCliente',NULL,'Cliente',9,8,0,'A','adminDFS','2016-02-16 11:00:44'),");
            sb.Append("(1,80,207,'FaxCliente',NULL,'Cliente',9,9,0,'A','adminDFS','2016-02-16 11:01:18'),");
            sb.Append("(1,80,208,'EncargadoCliente',NULL,'Cliente',9,10,0,'A','adminDFS','2016-02-16 11:01:55'),");
            sb.Append("(1,80,209,'TextoCliente',NULL,'Cliente',9,11,0,'A','adminDFS','2016-02-16 11:02:31'),");
            sb.Append("(1,80,210,'ImporteTotalCliente',NULL,'Cliente',9,12,0,'A','adminDFS','2016-02-16 11:03:48'),");
            sb.Append("(1,80,211,'PesoTotalCliente',NULL,'Cliente',9,13,0,'A','adminDFS','2016-02-16 11:04:50'),");
            sb.Append("(1,80,212,'EtiquetasCliente',NULL,'Cliente',9,14,0,'A','adminDFS','2016-02-16 11:05:38'),");
            sb.Append("(1,80,213,'RutaCliente',NULL,'Cliente',9,3,0,'A','adminDFS','2016-02-16 10:57:11'),");
            // CodigoPostalCliente (214) fills position 7 ahead of this row at 8, so address fields
            // appear before contact fields.
            sb.Append("(1,80,214,'CodigoPostalCliente',NULL,'Cliente',9,7,0,'A','adminDFS','2016-02-16 10:59:23'),");
            sb.Append("(1,80,215,'ImporteSinIVA',NULL,'Importe',3,5,0,'A','adminDFS','2016-02-16 12:02:52'),");
            sb.Append("(1,80,216,'CodigoBarrasCliente',NULL,'CodigoBarras',1,5,0,'A','adminDFS','2016-02-18 10:12:44'),");
            // Receta and Conservacion make up the Recetas group at positions 1 and 2, carrying
            // group number 13.
            sb.Append("(1,80,217,'Receta',NULL,'Recetas',13,1,0,'A','adminDFS','2016-02-09 09:39:57'),");
            sb.Append("(1,80,218,'Conservacion',NULL,'Recetas',13,2,0,'A','adminDFS','2016-02-09 09:40:48'),");
            // Cabecera16 to Cabecera49 repeat the same reference text with OrdenCampos 16 to 49.
            // Cabecera50 is the only later caption row that stores a different value.
            sb.Append("(1,80,219,'Cabecera16','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,16,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,220,'Cabecera17','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,17,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,221,'Cabecera18','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,18,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,222,'Cabecera19','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,19,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,223,'Cabecera20','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,20,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,224,'Cabecera21','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,21,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,225,'Cabecera22','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,22,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,226,'Cabecera23','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,23,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,227,'Cabecera24','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,24,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,228,'Cabecera25','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,25,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,229,'Cabecera26','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,26,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,230,'Cabecera27','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,27,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,231,'Cabecera28','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,28,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,232,'Cabecera29','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,29,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,233,'Cabecera30','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,30,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,234,'Cabecera31','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,31,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,235,'Cabecera32','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,32,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,236,'Cabecera33','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,33,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,237,'Cabecera34','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,34,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,238,'Cabecera35','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,35,0,'A','adminDFS','2016-02-05 08:15:54'),");
            sb.Append("(1,80,239,'Cabecera36','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,36,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,240,'Cabecera37','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,37,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,241,'Cabecera38','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,38,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,242,'Cabecera39','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,39,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,243,'Cabecera40','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,40,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,244,'Cabecera41','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,41,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,245,'Cabecera42','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,42,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,246,'Cabecera43','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,43,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,247,'Cabecera44','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,44,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,248,'Cabecera45','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,45,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,249,'Cabecera46','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,46,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,250,'Cabecera47','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,47,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,251,'Cabecera48','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,48,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,252,'Cabecera49','Cabeceras_Balanzas.NumCabecera','TextosFijos',7,49,0,'A','adminDFS','2016-01-25 16:02:13'),");
            sb.Append("(1,80,253,'Cabecera50','Null','TextosFijos',7,50,0,'A','adminDFS','2016-01-25 16:02:13'),");
            // OrdenCampos 8 makes PesoBruto2Decimales the last Peso field.
            sb.Append("(1,80,257,'PesoBruto2Decimales',NULL,'Peso',5,8,0,'A','adminDFS','2016-02-16 12:25:41'),");
            // NumOrdenN1, Cont1Cont2 and NumPalets fill Miscelaneas positions 14 to 16.
            // NumeroBultos and TotalBultos come next at 17 and 18, and the two LineaInterpretacion
            // rows at 19 and 20.
            sb.Append("(1,80,260,'NumOrdenN1',NULL,'Miscelaneas',11,14,0,'A','adminDFS','2016-02-16 12:39:16'),");
            sb.Append("(1,80,261,'Cont1Cont2',NULL,'Miscelaneas',11,15,0,'A','adminDFS','2016-02-16 12:39:46'),");
            sb.Append("(1,80,262,'NumPalets',NULL,'Miscelaneas',11,16,0,'A','adminDFS','2016-02-16 12:40:16'),");
            // Texto12 to Texto20 continue the article rule OrdenCampos = N + 3, e.g. Texto12 at 15
            // and Texto20 at 23. Their IdCampo is N + 251, 263 to 271.
            sb.Append("(1,80,263,'Texto12','Articulo.Texto12','Articulos',2,15,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,264,'Texto13','Articulo.Texto13','Articulos',2,16,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,265,'Texto14','Articulo.Texto14','Articulos',2,17,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,266,'Texto15','Articulo.Texto15','Articulos',2,18,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,267,'Texto16','Articulo.Texto16','Articulos',2,19,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,268,'Texto17','Articulo.Texto17','Articulos',2,20,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,269,'Texto18','Articulo.Texto18','Articulos',2,21,0,'A','adminDFS','2016-01-14 12:34:00'),");
            sb.Append("(1,80,270,'Texto19','Articulo.Texto19','Articulos',2,22,0,'A','adminDFS','2011-02-15 10:25:42'),");
            sb.Append("(1,80,271,'Texto20','Articulo.Texto20','Articulos',2,23,0,'A','adminDFS','2011-02-15 10:25:42'),");
            // The four customer free texts take Cliente positions 16 to 19, which is N + 15 for
            // TextoNCliente.
            sb.Append("(1,80,274,'Texto1Cliente',NULL,'Cliente',9,16,0,'A','adminDFS','2016-02-16 11:06:58'),");
            sb.Append("(1,80,275,'Texto2Cliente',NULL,'Cliente',9,17,0,'A','adminDFS','2016-02-16 11:07:26'),");
            sb.Append("(1,80,276,'Texto3Cliente',NULL,'Cliente',9,18,0,'A','adminDFS','2016-02-16 11:07:52'),");
            // Only this final tuple ends with ");", which closes the statement; every earlier
            // tuple ends with "),". Appending a row means moving the semicolon to the new last
            // tuple and giving this one a comma, or the SQL will not parse.
            sb.Append("(1,80,277,'Texto4Cliente',NULL,'Cliente',9,19,0,'A','adminDFS','2016-02-16 11:08:17');");
            // Only the text is built here; nothing is executed against a database.
            return sb.ToString();
        }
    }
}

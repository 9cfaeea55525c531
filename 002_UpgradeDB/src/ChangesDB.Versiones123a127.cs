/*
 * Produces, for each step between two schema versions, one string of MySQL statements for a caller
 * to run as a single batch. Statements are joined with no separator, so each one ends in a
 * semicolon. Every GetChanges method starts its own StringBuilder and appends statements in the
 * order they must execute. BorrarTriggerChangePrice and CrearTriggerChangePrice write into that
 * same builder, so their output lands exactly where they are called. Steps build on each other:
 * AFTER clauses name columns added by an earlier step, and the 125 to 126 step reissues objects
 * from the 124 to 125 step in forms that tolerate rows and tables that already exist.
 */
using System;
using System.Linq;
using System.Text;

namespace UpgradeDB
{
    internal partial class ChangesDB
    {
        /// <summary>
        /// Builds the 123 to 124 statements. They add columns to dat_seccion, dat_seccion_t_b,
        /// dat_articulo, dat_configuracion, dat_ofertas_temporales and dat_configuracion_dfs,
        /// repoint two label field rows and insert six label field rows. Of those six rows, five
        /// belong to scale model 20 and one, IdCampo 246 at OrdenCampos 39, to model 1. Every
        /// appended string must end in ';', or it runs into the next statement in the batch.
        /// </summary>
        public static String GetChanges_123_to_124()
        {                   
            // The builder is local to this step and shared only with the trigger helpers called
            // below.
            StringBuilder strScripts = new StringBuilder();

            // Campo PermitirVenta de dat_seccion
            ComprobarCampo("dat_seccion", "PermitirVenta");
            // NOT NULL with default '0' makes MySQL write 0 into every existing dat_seccion row
            // when the column is added. AFTER `IdEAN128` requires that column to exist already.
            strScripts.Append("ALTER TABLE dat_seccion ADD `PermitirVenta` int(11) NOT NULL default '0' AFTER `IdEAN128`;");
            
            ComprobarCampo("dat_seccion", "ModificadoPermitirVenta");
            // This nullable tinyint is placed after ModificadoEAN128. The same definition goes
            // into dat_seccion_t_b below, so both tables get the ModificadoPermitirVenta column at
            // the same position.
            strScripts.Append("ALTER TABLE dat_seccion ADD `ModificadoPermitirVenta` tinyint(1) default NULL AFTER `ModificadoEAN128`;");            

            // dat_seccion_t_b receives only this Modificado column, not PermitirVenta itself.
            ComprobarCampo("dat_seccion_t_b", "ModificadoPermitirVenta");
            strScripts.Append("ALTER TABLE dat_seccion_t_b ADD `ModificadoPermitirVenta` tinyint(1) default NULL AFTER `ModificadoEAN128`;");

            // There is no IdModeloBalanza filter, so the row with IdCampo 16 at OrdenCampos 25 is
            // repointed to dat_articulo.IdArticulo for every scale model of company 1.
            strScripts.Append("UPDATE sys_campos_etiqueta set ValorEnBD = 'dat_articulo.IdArticulo' " +
                       "where IdEmpresa = 1 and IdCampo = 16 and OrdenCampos = 25;");

            // This update is also restricted to IdModeloBalanza 20 and IdCampo 158, so only that
            // model's field at OrdenCampos 26 changes to read dat_articulo.PLUNumber.
            strScripts.Append("UPDATE sys_campos_etiqueta set ValorEnBD = 'dat_articulo.PLUNumber' " +
                       "where IdEmpresa = 1 and IdModeloBalanza = 20 and IdCampo = 158 and OrdenCampos = 26;");

            // All dat_articulo column additions in this step sit between this call and
            // CrearTriggerChangePrice. Both helpers append to strScripts, so their statements run
            // immediately before and after those ALTERs. Put any new dat_articulo change inside
            // the same pair to keep that bracket.
            BorrarTriggerChangePrice(strScripts);

            // Campo FechaCongelacionActivada de dat_articulo
            ComprobarCampo("dat_articulo", "FechaCongelacionActivada");
            // This starts a chain in which each congelacion column is placed AFTER the one added
            // just before it: FechaCongelacionActivada, FechaCongelacion, DiasCongelacion,
            // HorasCongelacion, MinutosCongelacion. Reordering these statements makes MySQL reject
            // an AFTER that names a column not yet created.
            strScripts.Append("ALTER TABLE dat_articulo ADD `FechaCongelacionActivada` tinyint(1) default '0' AFTER `MinutosExtra`;");

            // Campo FechaCongelacion de dat_articulo
            ComprobarCampo("dat_articulo", "FechaCongelacion");
            // FechaCongelacion is a nullable datetime, so existing articles start with NULL here.
            // Their FechaCongelacionActivada reads 0 from its default.
            strScripts.Append("ALTER TABLE dat_articulo ADD `FechaCongelacion` datetime default NULL AFTER `FechaCongelacionActivada`;");
                       
            // Campo DiasCongelacion de dat_articulo
            ComprobarCampo("dat_articulo", "DiasCongelacion");
            strScripts.Append("ALTER TABLE dat_articulo ADD `DiasCongelacion` int(5) default NULL AFTER `FechaCongelacion`;");

            // Campo HorasCongelacion de dat_articulo
            ComprobarCampo("dat_articulo", "HorasCongelacion");
            strScripts.Append("ALTER TABLE dat_articulo ADD `HorasCongelacion` int(5) default NULL AFTER `DiasCongelacion`;");

            // Campo MinutosCongelacion de dat_articulo
            ComprobarCampo("dat_articulo", "MinutosCongelacion");
            // MinutosCongelacion ends the chain after HorasCongelacion. The three counters are
            // nullable int(5) with default NULL, so existing articles get NULL rather than 0.
            strScripts.Append("ALTER TABLE dat_articulo ADD `MinutosCongelacion` int(5) default NULL AFTER `HorasCongelacion`;");

            // Campo FormatoEtiquetaSerieL2 de dat_articulo
            ComprobarCampo("dat_articulo", "FormatoEtiquetaSerieL2");
            // This varchar(2) column follows the existing FormatoEtiquetaSerieL. It is not part of
            // the congelacion chain, but it is still inside the trigger bracket.
            strScripts.Append("ALTER TABLE dat_articulo ADD `FormatoEtiquetaSerieL2` varchar(2) default NULL AFTER `FormatoEtiquetaSerieL`;");

            // Closes the bracket opened by BorrarTriggerChangePrice, once every dat_articulo
            // column of this step has been appended.
            CrearTriggerChangePrice(strScripts);

            // Campo SegundaEtiqueta de dat_configuracion
            ComprobarCampo("dat_configuracion", "SegundaEtiqueta");
            // A second AFTER chain starts on dat_configuracion. SegundaEtiqueta follows
            // ModoTrabajo, then FormatoEtiqueta, FormatoEtiqueta2, RetardoEtiqueta2,
            // FormatoTicket, LineasFinTicket, TicketPorEtiquetadora and DestacarTexto each follow
            // the column added just before.
            strScripts.Append("ALTER TABLE dat_configuracion ADD `SegundaEtiqueta` int(11) default '0' AFTER `ModoTrabajo`;");

            // Campo FormatoEtiqueta de dat_configuracion
            ComprobarCampo("dat_configuracion", "FormatoEtiqueta");
            // All of these dat_configuracion columns are nullable int(11) with default '0', so
            // existing configuration rows read 0 after the upgrade.
            strScripts.Append("ALTER TABLE dat_configuracion ADD `FormatoEtiqueta` int(11) default '0' AFTER `SegundaEtiqueta`;");

            // Campo FormatoEtiqueta2 de dat_configuracion
            ComprobarCampo("dat_configuracion", "FormatoEtiqueta2");
            strScripts.Append("ALTER TABLE dat_configuracion ADD `FormatoEtiqueta2` int(11) default '0' AFTER `FormatoEtiqueta`;");

            // Campo RetardoEtiqueta2 de dat_configuracion
            ComprobarCampo("dat_configuracion", "RetardoEtiqueta2");
            strScripts.Append("ALTER TABLE dat_configuracion ADD `RetardoEtiqueta2` int(11) default '0' AFTER `FormatoEtiqueta2`;");

            // Campo FormatoTicket de dat_configuracion
            ComprobarCampo("dat_configuracion", "FormatoTicket");
            strScripts.Append("ALTER TABLE dat_configuracion ADD `FormatoTicket` int(11) default '0' AFTER `RetardoEtiqueta2`;");

            // Campo LineasFinTicket de dat_configuracion
            ComprobarCampo("dat_configuracion", "LineasFinTicket");
            strScripts.Append("ALTER TABLE dat_configuracion ADD `LineasFinTicket` int(11) default '0' AFTER `FormatoTicket`;");

            // Campo TicketPorEtiquetadora de dat_configuracion
            ComprobarCampo("dat_configuracion", "TicketPorEtiquetadora");
            strScripts.Append("ALTER TABLE dat_configuracion ADD `TicketPorEtiquetadora` int(11) default '0' AFTER `LineasFinTicket`;");
            
            // Campo DestacarTexto de dat_configuracion
            ComprobarCampo("dat_configuracion", "DestacarTexto");
            // DestacarTexto closes this chain. It is also the anchor the 124 to 125 step uses for
            // ModoPublicidad, so that step fails on a schema that lacks it.
            strScripts.Append("ALTER TABLE dat_configuracion ADD `DestacarTexto` int(11) default '0' AFTER `TicketPorEtiquetadora`;");

            // Campo Dias de dat_ofertas_temporales
            ComprobarCampo("dat_ofertas_temporales", "Dias");
            // The default is the text '1, 2, 3, 4, 5, 6, 7', which lists all seven values
            // separated by a comma and a space. Existing offer rows receive it as well, because
            // MySQL writes a new column's default into them.
            strScripts.Append("ALTER TABLE dat_ofertas_temporales ADD `Dias` varchar(20) default '1, 2, 3, 4, 5, 6, 7' AFTER `FechaFin`;");

            // sys_campos_etiqueta para congelacion
            strScripts.Append("INSERT INTO `sys_campos_etiqueta` (`IdEmpresa`, `IdModeloBalanza`, `IdCampo`, `NombreCampo`, `ValorEnBD`, `Agrupacion`, `OrdenAgrupacion`, `OrdenCampos`, `Modificado`, `Operacion`, `Usuario`) VALUES " + 
                                                                    "(1,20,246,'txt_FCongelacion',NULL,'TextosLiterales',6,44,0,'A','adminDFS')," +
                                                                    "(1,20,247,'txt_FCon',NULL,'TextosLiterales',6,45,0,'A','adminDFS')," +
                                                                    "(1,20,248,'FechaCongelacion','dat_articulo.FechaCongelacion','Fechas',8,11,0,'A','adminDFS')," +
                                                                    "(1,1,246,'txt_FCongelacion',NULL,'TextosLiterales',6,39,0,'A','adminDFS')," +
                                                                    "(1,20,106,'ImporteIVA','00012.34','Importe',3,15,0,'A','adminDFS')," +
                                                                    "(1,20,249,'PorcentajeIVA','dat_iva.PorcentajeIVA','Importe',3,14,0,'A','adminDFS');");

            // This column goes into dat_configuracion_dfs after GuardarSeleccionBalanzas.
            ComprobarCampo("dat_configuracion_dfs", "GenerarFicheroTxOffline");
            // The tinyint default '0' leaves every existing dat_configuracion_dfs row at 0.
            strScripts.Append("ALTER TABLE dat_configuracion_dfs ADD `GenerarFicheroTxOffline` tinyint(1) default '0' AFTER `GuardarSeleccionBalanzas`;");

            // Returns the whole batch, in which statements follow each other on one line with only
            // their semicolons between them.
            return strScripts.ToString();
        }

        /// <summary>
        /// Builds the 124 to 125 statements. They insert the full label field set for scale model
        /// 60, add a Color column to dat_articulo inside the trigger bracket, and add new
        /// dat_configuracion and export parameter columns. They also insert menu entries, create
        /// two order tables, and insert the dibalc profile, its user and that user's scale models.
        /// The CREATE TABLE statements here have no IF NOT EXISTS, so they error if the tables
        /// already exist.
        /// </summary>
        public static String GetChanges_124_to_125()
        {
            // The first statement appended is the model 60 label field set, IdCampo 1 to 99.
            // Within each Agrupacion, OrdenCampos steps by 10; for example, Empresa runs from 10
            // to 70 for IdCampo 15 to 21. ValorEnBD holds a table.column reference, a sample
            // literal such as '99.99', or NULL.
            StringBuilder strScripts = new StringBuilder();

            // Anyadir campos para listado de tickets
            strScripts.Append("INSERT INTO `sys_campos_etiqueta` (`IdEmpresa`, `IdModeloBalanza`, `IdCampo`, `NombreCampo`, `ValorEnBD`, `Agrupacion`, `OrdenAgrupacion`, `OrdenCampos`, `Modificado`, `Operacion`, `Usuario`) VALUES " +
                                                                    "(1,60,1,'IdTicket','1','Miscelaneas',11,10,0,'A','adminDFS')," +
                                                                    "(1,60,2,'NumTicket','1','Miscelaneas',11,20,0,'A','adminDFS')," +
                                                                    "(1,60,3,'IdTienda','dat_tienda.IdTienda','Miscelaneas',11,30,0,'A','adminDFS')," +
                                                                    "(1,60,4,'NombreTienda','dat_tienda.Nombre','Miscelaneas',11,40,0,'A','adminDFS')," +
                                                                    "(1,60,5,'IdBalanzaMaestra','dat_balanza.IdBalanza','Miscelaneas',11,50,0,'A','adminDFS')," +
                                                                    "(1,60,6,'NombreBalanzaMaestra','dat_balanza.Nombre','Miscelaneas',11,60,0,'A','adminDFS')," +
                                                                    "(1,60,7,'IdBalanzaEsclava','dat_esclava.IdEsclava','Miscelaneas',11,70,0,'A','adminDFS')," +
                                                                    "(1,60,8,'NombreBalanzaEsclava','dat_esclava.Nombre','Miscelaneas',11,80,0,'A','adminDFS')," +
                                                                    "(1,60,9,'IdVendedor','dat_vendedor.IdVendedor','Miscelaneas',11,90,0,'A','adminDFS')," +
                                                                    "(1,60,10,'NombreVendedor','dat_vendedor.Nombre','Miscelaneas',11,100,0,'A','adminDFS')," +
                                                                    "(1,60,11,'NumLineas','10','Miscelaneas',11,110,0,'A','adminDFS')," +
                                                                    "(1,60,12,'IdTarifa','1','Miscelaneas',11,120,0,'A','adminDFS')," +
                                                                    "(1,60,13,'NombreTarifa',NULL,'Miscelaneas',11,130,0,'A','adminDFS')," +
                                                                    "(1,60,14,'PuntosFidelidad','10','Miscelaneas',11,140,0,'A','adminDFS')," +
                                                                    "(1,60,15,'NombreEmpresa','dat_empresa.NombreEmpresa','Empresa',9,10,0,'A','adminDFS')," +
                                                                    "(1,60,16,'CIF_VAT_Empresa','dat_empresa.CIF_VAT','Empresa',9,20,0,'A','adminDFS')," +
                                                                    "(1,60,17,'DireccionEmpresa','dat_empresa.Direccion','Empresa',9,30,0,'A','adminDFS')," +
                                                                    "(1,60,18,'PoblacionEmpresa','dat_empresa.Poblacion','Empresa',9,40,0,'A','adminDFS')," +
                                                                    "(1,60,19,'CPEmpresa','dat_empresa.CodPostal','Empresa',9,50,0,'A','adminDFS')," +
                                                                    "(1,60,20,'TelefonoEmpresa',NULL,'Empresa',9,60,0,'A','adminDFS')," +
                                                                    "(1,60,21,'ProvinciaEmpresa','dat_empresa.Provincia','Empresa',9,70,0,'A','adminDFS')," +
                                                                    "(1,60,22,'IdCliente','dat_cliente.IdCliente','Cliente',10,10,0,'A','adminDFS')," +
                                                                    "(1,60,23,'NombreCliente','dat_cliente.Nombre','Cliente',10,20,0,'A','adminDFS')," +
                                                                    "(1,60,24,'DNICliente','dat_cliente.NIF','Cliente',10,30,0,'A','adminDFS')," +
                                                                    "(1,60,25,'DireccionCliente',NULL,'Cliente',10,40,0,'A','adminDFS')," +
                                                                    "(1,60,26,'PoblacionCliente','dat_cliente.Localidad','Cliente',10,50,0,'A','adminDFS')," +
                                                                    "(1,60,27,'ProvinciaCliente',NULL,'Cliente',10,60,0,'A','adminDFS')," +
                                                                    "(1,60,28,'PaisCliente',NULL,'Cliente',10,70,0,'A','adminDFS')," +
                                                                    "(1,60,29,'CPCliente','dat_cliente.CodPostal','Cliente',10,80,0,'A','adminDFS')," +
                                                                    "(1,60,30,'TelefonoCliente',NULL,'Cliente',10,90,0,'A','adminDFS')," +
                                                                    "(1,60,31,'ImporteLineas','99.99','Importe',4,10,0,'A','adminDFS')," +
                                                                    "(1,60,32,'PorcDescuento','10','Importe',4,20,0,'A','adminDFS')," +
                                                                    "(1,60,33,'ImporteDescuento','9.99','Importe',4,30,0,'A','adminDFS')," +
                                                                    "(1,60,34,'ImporteTotal','99.99','Importe',4,40,0,'A','adminDFS')," +
                                                                    "(1,60,35,'ImporteTotalDelIVAConDtoLConDtoTotal','9.99','Importe',4,50,0,'A','adminDFS')," +
                                                                    "(1,60,36,'FechaCreacion',NULL,'Fechas',7,10,0,'A','adminDFS')," +
                                                                    "(1,60,37,'FechaCaducidad',NULL,'Fechas',7,20,0,'A','adminDFS')," +
                                                                    "(1,60,38,'FechaExtra',NULL,'Fechas',7,30,0,'A','adminDFS')," +
                                                                    "(1,60,39,'FechaEnvasado',NULL,'Fechas',7,40,0,'A','adminDFS')," +
                                                                    "(1,60,40,'FechaCongelacion',NULL,'Fechas',7,50,0,'A','adminDFS')," +
                                                                    "(1,60,41,'CodigoBarras',NULL,'CodigoBarras',2,10,0,'A','adminDFS')," +
                                                                    "(1,60,42,'CodigoBarras2',NULL,'CodigoBarras',2,20,0,'A','adminDFS')," +
                                                                    "(1,60,43,'CodBarrasTalonCaja',NULL,'CodigoBarras',2,30,0,'A','adminDFS')," +
                                                                    "(1,60,44,'Linea',NULL,'Formas',12,10,0,'A','adminDFS')," +
                                                                    "(1,60,45,'Circulo',NULL,'Formas',12,20,0,'A','adminDFS')," +
                                                                    "(1,60,46,'Rectangulo',NULL,'Formas',12,30,0,'A','adminDFS')," +
                                                                    "(1,60,47,'IdArticulo','dat_articulo.IdArticulo','Articulos',3,10,0,'A','adminDFS')," +
                                                                    "(1,60,48,'Descripcion','dat_articulo.Descripcion','Articulos',3,20,0,'A','adminDFS')," +
                                                                    "(1,60,49,'Descripcion1','dat_articulo.Descripcion1','Articulos',3,30,0,'A','adminDFS')," +
                                                                    "(1,60,50,'PrecioSinIVA','dat_articulo.PrecioSinIVA','Articulos',3,40,0,'A','adminDFS')," +
                                                                    "(1,60,51,'PrecioConIVASinDtoL','dat_articulo.PrecioConIVA','Articulos',3,50,0,'A','adminDFS')," +
                                                                    "(1,60,52,'IdIVA','dat_articulo.IdIVA','Articulos',3,60,0,'A','adminDFS')," +
                                                                    "(1,60,53,'PorcentajeIVA','dat_articulo.PorcentajeIVA','Articulos',3,70,0,'A','adminDFS')," +
                                                                    "(1,60,54,'Descuento','dat_articulo.Descuento','Articulos',3,80,0,'A','adminDFS')," +
                                                                    "(1,60,55,'Precio','dat_articulo.PrecioConIVA','Articulos',3,90,0,'A','adminDFS')," +
                                                                    "(1,60,56,'CodInterno','dat_articulo.CodInterno','Articulos',3,100,0,'A','adminDFS')," +
                                                                    "(1,60,57,'IdClase','dat_articulo.IdClase','Articulos',3,110,0,'A','adminDFS')," +
                                                                    "(1,60,58,'NombreClase','dat_articulo.NombreClase','Articulos',3,120,0,'A','adminDFS')," +
                                                                    "(1,60,59,'IdElemAsociado','dat_articulo.IdElemAsociado','Articulos',3,130,0,'A','adminDFS')," +
                                                                    "(1,60,60,'NombreElemAsociado','dat_articulo.NombreElemAsociado','Articulos',3,140,0,'A','adminDFS')," +
                                                                    "(1,60,61,'IdFamilia','dat_articulo.IdFamilia','Articulos',3,150,0,'A','adminDFS')," +
                                                                    "(1,60,62,'NombreFamilia','dat_articulo.NombreFamilia','Articulos',3,160,0,'A','adminDFS')," +
                                                                    "(1,60,63,'IdSeccion','dat_articulo.IdSeccion','Articulos',3,170,0,'A','adminDFS')," +
                                                                    "(1,60,64,'NombreSeccion','dat_articulo.NombreSeccion','Articulos',3,180,0,'A','adminDFS')," +
                                                                    "(1,60,65,'IdSubFamilia','dat_articulo.IdSubFamilia','Articulos',3,190,0,'A','adminDFS')," +
                                                                    "(1,60,66,'NombreSubFamilia','dat_articulo.NombreSubFamilia','Articulos',3,200,0,'A','adminDFS')," +
                                                                    "(1,60,67,'IdDepartamento','dat_articulo.IdDepartamento','Articulos',3,210,0,'A','adminDFS')," +
                                                                    "(1,60,68,'NombreDepartamento','dat_articulo.NombreDepartamento','Articulos',3,220,0,'A','adminDFS')," +
                                                                    "(1,60,69,'Texto1','dat_articulo.Texto1','Articulos',3,230,0,'A','adminDFS')," +
                                                                    "(1,60,70,'Texto2','dat_articulo.Texto2','Articulos',3,240,0,'A','adminDFS')," +
                                                                    "(1,60,71,'Texto3','dat_articulo.Texto3','Articulos',3,250,0,'A','adminDFS')," +
                                                                    "(1,60,72,'Texto4','dat_articulo.Texto4','Articulos',3,260,0,'A','adminDFS')," +
                                                                    "(1,60,73,'Texto5','dat_articulo.Texto5','Articulos',3,270,0,'A','adminDFS')," +
                                                                    "(1,60,74,'Texto6','dat_articulo.Texto6','Articulos',3,280,0,'A','adminDFS')," +
                                                                    "(1,60,75,'Texto7','dat_articulo.Texto7','Articulos',3,290,0,'A','adminDFS')," +
                                                                    "(1,60,76,'Texto8','dat_articulo.Texto8','Articulos',3,300,0,'A','adminDFS')," +
                                                                    "(1,60,77,'Texto9','dat_articulo.Texto9','Articulos',3,310,0,'A','adminDFS')," +
                                                                    "(1,60,78,'Texto10','dat_articulo.Texto10','Articulos',3,320,0,'A','adminDFS')," +
                                                                    "(1,60,79,'Texto11','dat_articulo.Texto11','Articulos',3,330,0,'A','adminDFS')," +
                                                                    "(1,60,80,'Texto12','dat_articulo.Texto12','Articulos',3,340,0,'A','adminDFS')," +
                                                                    "(1,60,81,'Texto13','dat_articulo.Texto13','Articulos',3,350,0,'A','adminDFS')," +
                                                                    "(1,60,82,'Texto14','dat_articulo.Texto14','Articulos',3,360,0,'A','adminDFS')," +
                                                                    "(1,60,83,'Texto15','dat_articulo.Texto15','Articulos',3,370,0,'A','adminDFS')," +
                                                                    "(1,60,84,'Texto16','dat_articulo.Texto16','Articulos',3,380,0,'A','adminDFS')," +
                                                                    "(1,60,85,'Texto17','dat_articulo.Texto17','Articulos',3,390,0,'A','adminDFS')," +
                                                                    "(1,60,86,'Texto18','dat_articulo.Texto18','Articulos',3,400,0,'A','adminDFS')," +
                                                                    "(1,60,87,'Texto19','dat_articulo.Texto19','Articulos',3,410,0,'A','adminDFS')," +
                                                                    "(1,60,88,'Texto20','dat_articulo.Texto20','Articulos',3,420,0,'A','adminDFS')," +
                                                                    "(1,60,89,'TextoLibre','dat_articulo.TextoLibre','Articulos',3,430,0,'A','adminDFS')," +
                                                                    "(1,60,90,'Tara','1.000','Peso',5,10,0,'A','adminDFS')," +
                                                                    "(1,60,91,'Peso','2.000','Peso',5,20,0,'A','adminDFS')," +
                                                                    "(1,60,92,'PesoRegalado','0.500','Peso',5,30,0,'A','adminDFS')," +
                                                                    "(1,60,93,'Comportamiento',NULL,'Peso',5,40,0,'A','adminDFS')," +
                                                                    "(1,60,94,'PalabraTara',NULL,'Peso',5,50,0,'A','adminDFS')," +
                                                                    "(1,60,95,'PalabraNeto',NULL,'Peso',5,60,0,'A','adminDFS')," +
                                                                    "(1,60,96,'Imagen',NULL,'Imagenes',1,10,0,'A','adminDFS')," +
                                                                    "(1,60,97,'TextoLibre',NULL,'TextosLibres',6,10,0,'A','adminDFS')," +
                                                                    "(1,60,98,'Trazabilidad',NULL,'Trazabilidad',8,10,0,'A','adminDFS')," +
                                                                    "(1,60,99,'SimboloMoneda',NULL,'Importe',4,60,0,'A','adminDFS');");

            // As in the previous step, the dat_articulo change below is wrapped between the two
            // trigger helpers.
            BorrarTriggerChangePrice(strScripts);

            ComprobarCampo("dat_articulo", "Color");
            // With no AFTER clause, Color is appended as the last column of dat_articulo. NOT NULL
            // with default '0' gives every existing article 0.
            strScripts.Append("ALTER TABLE dat_articulo ADD `Color` int(11) NOT NULL default '0';");

            // Closes the trigger bracket right after the only dat_articulo change of this step.
            CrearTriggerChangePrice(strScripts);

            ComprobarCampo("dat_configuracion", "ModoPublicidad");
            // AFTER `DestacarTexto` depends on the column added at the end of the 123 to 124
            // dat_configuracion chain.
            strScripts.Append("ALTER TABLE dat_configuracion ADD `ModoPublicidad` int(11) default '0' AFTER `DestacarTexto`;");

            ComprobarCampo("dat_exportacion_parametros_general", "FinDia");
            // FinDia and HoraFinDia have no AFTER clause, so they land at the end of
            // dat_exportacion_parametros_general in this order. FinDia is NOT NULL, so existing
            // rows take 0.
            strScripts.Append("ALTER TABLE dat_exportacion_parametros_general ADD `FinDia` tinyint(1) NOT NULL default '0';");

            ComprobarCampo("dat_exportacion_parametros_general", "HoraFinDia");
            // HoraFinDia is a nullable datetime with default NULL, so existing export parameter
            // rows start without a value.
            strScripts.Append("ALTER TABLE dat_exportacion_parametros_general ADD `HoraFinDia` datetime default NULL;");

            // Inserts six menu rows. AdminDFS and NoPrice each get the two sales listings under
            // parent 'Listados' at Orden 50 and 60. The dibalc profile, inserted further down,
            // gets two top-level entries (IdPadre NULL) at Orden 10 and 20.
            strScripts.Append("INSERT INTO `sys_seg_menu` (`IdPerfilSeguridad`, `IdMenu`, `IdNombre`, `IdPadre`, `IdClaveTraduccion`, `Icono`, `Orden`, `Visible`, `Accion`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`) VALUES " +
                                                                            "('AdminDFS','Mantenimiento','Listado ventas por articulo','Listados','frmLBVentasArtlblTitulo',NULL,50,1,'FrmVentasPorArticulo',1,0,'A','admindfs')," +
                                                                            "('AdminDFS','Mantenimiento','Listado ventas por vendedor','Listados','frmLBVentasEmplblTitulo',NULL,60,1,'FrmVentasPorVendedor',1,0,'A','admindfs')," +
                                                                            "('NoPrice','Mantenimiento','Listado ventas por articulo','Listados','frmLBVentasArtlblTitulo',NULL,50,1,'FrmVentasPorArticulo',1,0,'A','admindfs')," +
                                                                            "('NoPrice','Mantenimiento','Listado ventas por vendedor','Listados','frmLBVentasEmplblTitulo',NULL,60,1,'FrmVentasPorVendedor',1,0,'A','admindfs')," +
                                                                            "('dibalc','Mantenimiento','Articulos',NULL,'dat_articulo_Titulo',NULL,10,1,'frmArticulo',1,0,'A','admindfs')," +
                                                                            "('dibalc','Mantenimiento','Listado articulos por balanza',NULL,'ListadoDeArticulos',NULL,20,1,'FrmListadoArticulosPorBalanza',1,0,'A','admindfs');");

            // Exportacion is placed right after the existing Importacion column of
            // dat_avisos_email, with default '0'.
            strScripts.Append("ALTER TABLE dat_avisos_email ADD `Exportacion` tinyint(1) default '0' AFTER `Importacion`;");

            // The primary key lets each company, store and scale hold a given IdOrden only once.
            // MySQL sets TimeStamp on insert and refreshes it on every update.
            strScripts.Append("CREATE TABLE `sys_ordenes_balanzas` (" +
                                                                 "  `IdEmpresa` int(11) NOT NULL," +
                                                                 "  `IdTienda` int(11) NOT NULL," +
                                                                 "  `IdBalanza` int(11) NOT NULL," +
                                                                 "  `IdOrden` int(11) NOT NULL," +
                                                                 "  `Modificado` tinyint(1) default NULL," +
                                                                 "  `Operacion` char(1) default NULL," +
                                                                 "  `Usuario` varchar(20) default NULL," +
                                                                 "  `TimeStamp` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP," +
                                                                 "  PRIMARY KEY  (`IdEmpresa`,`IdTienda`,`IdBalanza`,`IdOrden`)" +
                                                               ") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // This table is keyed by IdEmpresa and IdOrden alone, so each company holds at most
            // one row per order value. The column comment lists the order values 1, 2 and 3.
            strScripts.Append("CREATE TABLE `sys_ordenes_rgi` (" +
                                                            "  `IdEmpresa` int(11) NOT NULL," +
                                                            "  `IdOrden` int(11) NOT NULL COMMENT '1=Parar,2=Reanudar,3=EnvioModificaciones'," +
                                                            "  `Modificado` tinyint(1) default NULL," +
                                                            "  `Operacion` char(1) default NULL," +
                                                            "  `Usuario` varchar(20) default NULL," +
                                                            "  `TimeStamp` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP," +
                                                            "  PRIMARY KEY  (`IdEmpresa`,`IdOrden`)" +
                                                          ") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // Creates the dibalc profile with EnviarModificaciones as the only one of its eight
            // permission flags set to 1. The user row below names this profile in
            // IdPerfilSeguridad.
            strScripts.Append("INSERT INTO `sys_seg_perfil` (`IdPerfilSeguridad`, `DescripcionPerfil`, `ModificarPrecios`, `ModificarTiendaBalanza`, `ModificarAsociaciones`, `EnviarModificaciones`, `PedirVentas`, `FinDeDia`, `Inicializacion`, `EnviarFicheros`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`, `Fecha`) VALUES " +
                                                            "('dibalc','Cliente Brarito',0,0,0,1,0,0,0,0,1,0,'A','admindfs', NULL);");

            // Inserts user 65, named dibalc, under profile 'dibalc' with 'Mantenimiento' as its
            // start menu. The fixed IdUsuario 65 is what the scale-model links below refer to, so
            // changing it here means changing them too.
            strScripts.Append("INSERT INTO `sys_seg_usuario` (`IdUsuario`, `NombreUsuario`, `PassWord`, `RecorPassword`, `IdPerfilSeguridad`, `IdMenuArranque`, `IdiomaVendedor`, `IdiomaCliente`, `VendedorUnico`, `IdVendedorUnico`, `IdEmpresa`, `IdPlantillaPantalla`, `PesajeAutomatico`, `CalculoCambio`, `FormaPago`, `IdFormaPago`, `ControlarCajon`, `AbrirCajon`, `VisionArtificial`, `AnularLineas`, `PrevCierreCaja`, `CierreCajaPorVendedor`, `Clientes`, `Descuentos`, `IdDivisa`, `IdDivisaSecundaria`, `ModoTrabajo`, `TalonCaja`, `RetardoTalonCaja`, `CodBarrasEtiquetas`, `CodBarrasTickets`, `CodBarrasPreenvasado`, `CodBarrasTalonCaja`, `FormatoEtiquetasUnitarias`, `FormatoEtiquetasPesadas`, `FormatoTickets`, `FormatoTalonCaja`, `FicheroDisenoImportacion`, `FicheroDisenoExportacion`, `TipoDisplay`, `Modificado`, `Operacion`, `Usuario`) VALUES " +
                                                          "(65,'dibalc','PASSWORD_PLACEHOLDER',1,'dibalc','Mantenimiento',NULL,NULL,0,NULL,1,NULL,0,0,0,NULL,0,0,0,0,0,0,0,0,NULL,NULL,2,0,0,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,5,0,'A','admindfs');");

            // Links user 65 to scale models 1, 20 and 40 in one multi-row INSERT. Unlike the other
            // inserts, these rows carry 'dibalc' in Usuario instead of 'admindfs'.
            strScripts.Append("INSERT INTO `sys_usuarios_balanzas` (`IdUsuario`, `IdModeloBalanza`, `Modificado`, `Operacion`, `Usuario`) VALUES " +
                                         "(65,1,0,'A','dibalc')," +
                                         "(65,20,0,'A','dibalc'),"+
                                         "(65,40,0,'A','dibalc');");

            // Returns this step's batch, which begins with the model 60 label rows and ends with
            // the scale-model links.
            return strScripts.ToString();
        }

        /// <summary>
        /// Builds the 125 to 126 statements. It first reissues the two order tables and the dibalc
        /// profile, user and scale links from the previous step, using CREATE TABLE IF NOT EXISTS
        /// and INSERT IGNORE. Where those objects already exist they are left as they are, and
        /// where they are missing they are created. It then adds two dat_configuracion_dfs columns
        /// and one export field type.
        /// </summary>
        public static String GetChanges_125_to_126()
        {
             StringBuilder strScripts = new StringBuilder();

            // Ordenes por balanza
            strScripts.Append("CREATE TABLE IF NOT EXISTS `sys_ordenes_balanzas` (" +
                             "  `IdEmpresa` int(11) NOT NULL," +
                             "  `IdTienda` int(11) NOT NULL," +
                             "  `IdBalanza` int(11) NOT NULL," +
                             "  `IdOrden` int(11) NOT NULL," +
                             "  `Modificado` tinyint(1) default NULL," +
                             "  `Operacion` char(1) default NULL," +
                             "  `Usuario` varchar(20) default NULL," +
                             "  `TimeStamp` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP," +
                             "  PRIMARY KEY  (`IdEmpresa`,`IdTienda`,`IdBalanza`,`IdOrden`)" +
                           ") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // Ordenes RGI
            strScripts.Append("CREATE TABLE IF NOT EXISTS `sys_ordenes_rgi` (" +
                            "  `IdEmpresa` int(11) NOT NULL," +
                            "  `IdOrden` int(11) NOT NULL COMMENT '1=Parar,2=Reanudar,3=EnvioModificaciones'," +
                            "  `Modificado` tinyint(1) default NULL," +
                            "  `Operacion` char(1) default NULL," +
                            "  `Usuario` varchar(20) default NULL," +
                            "  `TimeStamp` timestamp NULL default CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP," +
                            "  PRIMARY KEY  (`IdEmpresa`,`IdOrden`)" +
                          ") ENGINE=InnoDB DEFAULT CHARSET=utf8;");

            // Usuario dibalc
            strScripts.Append("INSERT IGNORE INTO `sys_seg_perfil` (`IdPerfilSeguridad`, `DescripcionPerfil`, `ModificarPrecios`, `ModificarTiendaBalanza`, `ModificarAsociaciones`, `EnviarModificaciones`, `PedirVentas`, `FinDeDia`, `Inicializacion`, `EnviarFicheros`, `IdEmpresa`, `Modificado`, `Operacion`, `Usuario`, `Fecha`) VALUES " +
                                                            "('dibalc','Cliente Brarito',0,0,0,1,0,0,0,0,1,0,'A','admindfs', NULL);");

            // INSERT IGNORE turns a duplicate key into a warning, so if user 65 already exists the
            // row is skipped and the stored values are kept, not overwritten.
            strScripts.Append("INSERT IGNORE INTO `sys_seg_usuario` (`IdUsuario`, `NombreUsuario`, `PassWord`, `RecorPassword`, `IdPerfilSeguridad`, `IdMenuArranque`, `IdiomaVendedor`, `IdiomaCliente`, `VendedorUnico`, `IdVendedorUnico`, `IdEmpresa`, `IdPlantillaPantalla`, `PesajeAutomatico`, `CalculoCambio`, `FormaPago`, `IdFormaPago`, `ControlarCajon`, `AbrirCajon`, `VisionArtificial`, `AnularLineas`, `PrevCierreCaja`, `CierreCajaPorVendedor`, `Clientes`, `Descuentos`, `IdDivisa`, `IdDivisaSecundaria`, `ModoTrabajo`, `TalonCaja`, `RetardoTalonCaja`, `CodBarrasEtiquetas`, `CodBarrasTickets`, `CodBarrasPreenvasado`, `CodBarrasTalonCaja`, `FormatoEtiquetasUnitarias`, `FormatoEtiquetasPesadas`, `FormatoTickets`, `FormatoTalonCaja`, `FicheroDisenoImportacion`, `FicheroDisenoExportacion`, `TipoDisplay`, `Modificado`, `Operacion`, `Usuario`) VALUES " +
                                        "(65,'dibalc','PASSWORD_PLACEHOLDER',1,'dibalc','Mantenimiento',NULL,NULL,0,NULL,1,NULL,0,0,0,NULL,0,0,0,0,0,0,0,0,NULL,NULL,2,0,0,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL,5,0,'A','admindfs');");

            // Same three scale-model links as before. Any row that collides with an existing key
            // is skipped instead of aborting the batch.
            strScripts.Append("INSERT IGNORE INTO `sys_usuarios_balanzas` (`IdUsuario`, `IdModeloBalanza`, `Modificado`, `Operacion`, `Usuario`) VALUES " +
                                         "(65,1,0,'A','dibalc')," +
                                         "(65,20,0,'A','dibalc'),"+
                                         "(65,40,0,'A','dibalc');");

            // dat_configuracion_dfs
            ComprobarCampo("dat_configuracion_dfs", "TextosArticulo48Caracteres");
            // AFTER `NombresArticulo30Caracteres` requires that column to exist.
            // TextoLibre3000Caracteres is then placed after this new column, so the two ALTERs
            // must stay in this order.
            strScripts.Append("ALTER TABLE dat_configuracion_dfs ADD `TextosArticulo48Caracteres` tinyint(1) default '0' AFTER `NombresArticulo30Caracteres`;");

            ComprobarCampo("dat_configuracion_dfs", "TextoLibre3000Caracteres");
            strScripts.Append("ALTER TABLE dat_configuracion_dfs ADD `TextoLibre3000Caracteres` tinyint(1) default '0' AFTER `TextosArticulo48Caracteres`;");

            // dat_exportacion_tipo_campo
            strScripts.Append("INSERT INTO `dat_exportacion_tipo_campo` (`IdTipo`, `GrupoTipo`, `GrupoNombre`, `IdEmpresa`, `Formato`, `Nombre`, `Basico`) VALUES " +
                                         "(-7,'ean_format','EAN',1,'#','2CCCCCCEEEEEQ',1)");
            // The returned batch ends with the dat_exportacion_tipo_campo row for IdTipo -7 in
            // group 'ean_format', which is a plain INSERT, not INSERT IGNORE.
            return strScripts.ToString();
        }

        /// <summary>
        /// Appends nothing, so the builder stays empty and the 126 to 127 step returns an empty
        /// string with no SQL in it.
        /// </summary>
        public static String GetChanges_126_to_127()
        {
            StringBuilder strScripts = new StringBuilder();

            return strScripts.ToString();
        }
    }
}

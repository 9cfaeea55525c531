namespace GarbeLor.Traducciones {
    public partial class MensajesDFS {

        internal static string IA_313y {
            get {
                return ResourceManager.GetString("IA_313y", resourceCulture);
            }
        }

        internal static string IA_314y {
            get {
                return ResourceManager.GetString("IA_314y", resourceCulture);
            }
        }

        internal static string IA_315y {
            get {
                return ResourceManager.GetString("IA_315y", resourceCulture);
            }
        }

        internal static string IA_316y {
            get {
                return ResourceManager.GetString("IA_316y", resourceCulture);
            }
        }

        internal static string IA_320y {
            get {
                return ResourceManager.GetString("IA_320y", resourceCulture);
            }
        }

        internal static string IA_321y {
            get {
                return ResourceManager.GetString("IA_321y", resourceCulture);
            }
        }

        internal static string IA_322y {
            get {
                return ResourceManager.GetString("IA_322y", resourceCulture);
            }
        }

        internal static string IA_323y {
            get {
                return ResourceManager.GetString("IA_323y", resourceCulture);
            }
        }

        internal static string IA_324y {
            get {
                return ResourceManager.GetString("IA_324y", resourceCulture);
            }
        }

        internal static string IA_325y {
            get {
                return ResourceManager.GetString("IA_325y", resourceCulture);
            }
        }

        internal static string IA_326y {
            get {
                return ResourceManager.GetString("IA_326y", resourceCulture);
            }
        }

        internal static string IA_327y {
            get {
                return ResourceManager.GetString("IA_327y", resourceCulture);
            }
        }

        internal static string IA_328y {
            get {
                return ResourceManager.GetString("IA_328y", resourceCulture);
            }
        }

        internal static string IA_329y {
            get {
                return ResourceManager.GetString("IA_329y", resourceCulture);
            }
        }

        internal static string IA_330y {
            get {
                return ResourceManager.GetString("IA_330y", resourceCulture);
            }
        }

        internal static string IA_331y {
            get {
                return ResourceManager.GetString("IA_331y", resourceCulture);
            }
        }

        internal static string IA_332y {
            get {
                return ResourceManager.GetString("IA_332y", resourceCulture);
            }
        }

        internal static string IA_333y {
            get {
                return ResourceManager.GetString("IA_333y", resourceCulture);
            }
        }

        internal static string IA_334y {
            get {
                return ResourceManager.GetString("IA_334y", resourceCulture);
            }
        }

        internal static string IA_335y {
            get {
                return ResourceManager.GetString("IA_335y", resourceCulture);
            }
        }

        internal static string IA_336y {
            get {
                return ResourceManager.GetString("IA_336y", resourceCulture);
            }
        }

        internal static string IA_337y {
            get {
                return ResourceManager.GetString("IA_337y", resourceCulture);
            }
        }

        internal static string IA_340y {
            get {
                return ResourceManager.GetString("IA_340y", resourceCulture);
            }
        }

        internal static string IA_341y {
            get {
                return ResourceManager.GetString("IA_341y", resourceCulture);
            }
        }

        internal static string IA_342y {
            get {
                return ResourceManager.GetString("IA_342y", resourceCulture);
            }
        }

        internal static string IA_343y {
            get {
                return ResourceManager.GetString("IA_343y", resourceCulture);
            }
        }

        internal static string IA_344y {
            get {
                return ResourceManager.GetString("IA_344y", resourceCulture);
            }
        }

        internal static string IA_345y {
            get {
                return ResourceManager.GetString("IA_345y", resourceCulture);
            }
        }

        internal static string IA_346y {
            get {
                return ResourceManager.GetString("IA_346y", resourceCulture);
            }
        }

        internal static string IA_347y {
            get {
                return ResourceManager.GetString("IA_347y", resourceCulture);
            }
        }

        internal static string IA_348y {
            get {
                return ResourceManager.GetString("IA_348y", resourceCulture);
            }
        }

        internal static string IA_349y {
            get {
                return ResourceManager.GetString("IA_349y", resourceCulture);
            }
        }

        internal static string IA_350y {
            get {
                return ResourceManager.GetString("IA_350y", resourceCulture);
            }
        }

        internal static string IA_351y {
            get {
                return ResourceManager.GetString("IA_351y", resourceCulture);
            }
        }

        internal static string IA_352y {
            get {
                return ResourceManager.GetString("IA_352y", resourceCulture);
            }
        }

        internal static string IA_353y {
            get {
                return ResourceManager.GetString("IA_353y", resourceCulture);
            }
        }

        internal static string IA_354y {
            get {
                return ResourceManager.GetString("IA_354y", resourceCulture);
            }
        }

        internal static string IA_355y {
            get {
                return ResourceManager.GetString("IA_355y", resourceCulture);
            }
        }

        internal static string IA_356y {
            get {
                return ResourceManager.GetString("IA_356y", resourceCulture);
            }
        }

        internal static string IA_357y {
            get {
                return ResourceManager.GetString("IA_357y", resourceCulture);
            }
        }

        internal static string IA_360y {
            get {
                return ResourceManager.GetString("IA_360y", resourceCulture);
            }
        }

        internal static string IA_361y {
            get {
                return ResourceManager.GetString("IA_361y", resourceCulture);
            }
        }

        internal static string IA_362y {
            get {
                return ResourceManager.GetString("IA_362y", resourceCulture);
            }
        }

        internal static string IA_363y {
            get {
                return ResourceManager.GetString("IA_363y", resourceCulture);
            }
        }

        internal static string IA_364y {
            get {
                return ResourceManager.GetString("IA_364y", resourceCulture);
            }
        }

        internal static string IA_365y {
            get {
                return ResourceManager.GetString("IA_365y", resourceCulture);
            }
        }

        internal static string IA_366y {
            get {
                return ResourceManager.GetString("IA_366y", resourceCulture);
            }
        }

        internal static string IA_367y {
            get {
                return ResourceManager.GetString("IA_367y", resourceCulture);
            }
        }

        internal static string IA_368y {
            get {
                return ResourceManager.GetString("IA_368y", resourceCulture);
            }
        }

        internal static string IA_369y {
            get {
                return ResourceManager.GetString("IA_369y", resourceCulture);
            }
        }

        internal static string IA_37 {
            get {
                return ResourceManager.GetString("IA_37", resourceCulture);
            }
        }

        internal static string IA_390y {
            get {
                return ResourceManager.GetString("IA_390y", resourceCulture);
            }
        }

        internal static string IA_391y {
            get {
                return ResourceManager.GetString("IA_391y", resourceCulture);
            }
        }

        internal static string IA_392y {
            get {
                return ResourceManager.GetString("IA_392y", resourceCulture);
            }
        }

        internal static string IA_393y {
            get {
                return ResourceManager.GetString("IA_393y", resourceCulture);
            }
        }

        internal static string IA_400 {
            get {
                return ResourceManager.GetString("IA_400", resourceCulture);
            }
        }

        internal static string IA_401 {
            get {
                return ResourceManager.GetString("IA_401", resourceCulture);
            }
        }

        internal static string IA_402 {
            get {
                return ResourceManager.GetString("IA_402", resourceCulture);
            }
        }

        internal static string IA_403 {
            get {
                return ResourceManager.GetString("IA_403", resourceCulture);
            }
        }

        internal static string IA_410 {
            get {
                return ResourceManager.GetString("IA_410", resourceCulture);
            }
        }

        internal static string IA_411 {
            get {
                return ResourceManager.GetString("IA_411", resourceCulture);
            }
        }

        internal static string IA_412 {
            get {
                return ResourceManager.GetString("IA_412", resourceCulture);
            }
        }

        internal static string IA_413 {
            get {
                return ResourceManager.GetString("IA_413", resourceCulture);
            }
        }

        internal static string IA_414 {
            get {
                return ResourceManager.GetString("IA_414", resourceCulture);
            }
        }

        internal static string IA_415 {
            get {
                return ResourceManager.GetString("IA_415", resourceCulture);
            }
        }

        internal static string IA_420 {
            get {
                return ResourceManager.GetString("IA_420", resourceCulture);
            }
        }

        internal static string IA_421 {
            get {
                return ResourceManager.GetString("IA_421", resourceCulture);
            }
        }

        internal static string IA_422 {
            get {
                return ResourceManager.GetString("IA_422", resourceCulture);
            }
        }

        internal static string IA_423 {
            get {
                return ResourceManager.GetString("IA_423", resourceCulture);
            }
        }

        internal static string IA_424 {
            get {
                return ResourceManager.GetString("IA_424", resourceCulture);
            }
        }

        internal static string IA_425 {
            get {
                return ResourceManager.GetString("IA_425", resourceCulture);
            }
        }

        internal static string IA_426 {
            get {
                return ResourceManager.GetString("IA_426", resourceCulture);
            }
        }

        internal static string IA_7001 {
            get {
                return ResourceManager.GetString("IA_7001", resourceCulture);
            }
        }

        internal static string IA_7002 {
            get {
                return ResourceManager.GetString("IA_7002", resourceCulture);
            }
        }

        internal static string IA_7030 {
            get {
                return ResourceManager.GetString("IA_7030", resourceCulture);
            }
        }

        internal static string IA_7030_1_3 {
            get {
                return ResourceManager.GetString("IA_7030_1_3", resourceCulture);
            }
        }

        internal static string IA_7030_4_30 {
            get {
                return ResourceManager.GetString("IA_7030_4_30", resourceCulture);
            }
        }

        internal static string IA_703Y {
            get {
                return ResourceManager.GetString("IA_703Y", resourceCulture);
            }
        }

        internal static string IA_8001 {
            get {
                return ResourceManager.GetString("IA_8001", resourceCulture);
            }
        }

        internal static string IA_8002 {
            get {
                return ResourceManager.GetString("IA_8002", resourceCulture);
            }
        }

        internal static string IA_8003 {
            get {
                return ResourceManager.GetString("IA_8003", resourceCulture);
            }
        }

        internal static string IA_8004 {
            get {
                return ResourceManager.GetString("IA_8004", resourceCulture);
            }
        }

        internal static string IA_8005 {
            get {
                return ResourceManager.GetString("IA_8005", resourceCulture);
            }
        }

        internal static string IA_8006 {
            get {
                return ResourceManager.GetString("IA_8006", resourceCulture);
            }
        }

        internal static string IA_8007 {
            get {
                return ResourceManager.GetString("IA_8007", resourceCulture);
            }
        }

        internal static string IA_8008 {
            get {
                return ResourceManager.GetString("IA_8008", resourceCulture);
            }
        }

        internal static string IA_8018 {
            get {
                return ResourceManager.GetString("IA_8018", resourceCulture);
            }
        }

        internal static string IA_8020 {
            get {
                return ResourceManager.GetString("IA_8020", resourceCulture);
            }
        }

        internal static string IA_8100 {
            get {
                return ResourceManager.GetString("IA_8100", resourceCulture);
            }
        }

        internal static string IA_8101 {
            get {
                return ResourceManager.GetString("IA_8101", resourceCulture);
            }
        }

        internal static string IA_8102 {
            get {
                return ResourceManager.GetString("IA_8102", resourceCulture);
            }
        }

        internal static string IA_90 {
            get {
                return ResourceManager.GetString("IA_90", resourceCulture);
            }
        }

        internal static string IA_91 {
            get {
                return ResourceManager.GetString("IA_91", resourceCulture);
            }
        }

        internal static string IA_92 {
            get {
                return ResourceManager.GetString("IA_92", resourceCulture);
            }
        }

        internal static string IA_93 {
            get {
                return ResourceManager.GetString("IA_93", resourceCulture);
            }
        }

        internal static string IA_94 {
            get {
                return ResourceManager.GetString("IA_94", resourceCulture);
            }
        }

        internal static string IA_95 {
            get {
                return ResourceManager.GetString("IA_95", resourceCulture);
            }
        }

        internal static string IA_950 {
            get {
                return ResourceManager.GetString("IA_950", resourceCulture);
            }
        }

        internal static string IA_950_1 {
            get {
                return ResourceManager.GetString("IA_950_1", resourceCulture);
            }
        }

        internal static string IA_950_2 {
            get {
                return ResourceManager.GetString("IA_950_2", resourceCulture);
            }
        }

        internal static string IA_950_3 {
            get {
                return ResourceManager.GetString("IA_950_3", resourceCulture);
            }
        }

        internal static string IA_950_4_5 {
            get {
                return ResourceManager.GetString("IA_950_4_5", resourceCulture);
            }
        }

        internal static string IA_950_6_7 {
            get {
                return ResourceManager.GetString("IA_950_6_7", resourceCulture);
            }
        }

        internal static string IA_950_8_9 {
            get {
                return ResourceManager.GetString("IA_950_8_9", resourceCulture);
            }
        }

        internal static string IA_953 {
            get {
                return ResourceManager.GetString("IA_953", resourceCulture);
            }
        }

        internal static string IA_96 {
            get {
                return ResourceManager.GetString("IA_96", resourceCulture);
            }
        }

        internal static string IA_97 {
            get {
                return ResourceManager.GetString("IA_97", resourceCulture);
            }
        }

        internal static string IA_98 {
            get {
                return ResourceManager.GetString("IA_98", resourceCulture);
            }
        }

        internal static string IA_99 {
            get {
                return ResourceManager.GetString("IA_99", resourceCulture);
            }
        }

        internal static string IdArticuloNombre {
            get {
                return ResourceManager.GetString("IdArticuloNombre", resourceCulture);
            }
        }

        internal static string IdConfiguracion {
            get {
                return ResourceManager.GetString("IdConfiguracion", resourceCulture);
            }
        }

        internal static string IdGrupoMacros {
            get {
                return ResourceManager.GetString("IdGrupoMacros", resourceCulture);
            }
        }

        internal static string IdiomaFichero {
            get {
                return ResourceManager.GetString("IdiomaFichero", resourceCulture);
            }
        }

        internal static string IdPublicidad {
            get {
                return ResourceManager.GetString("IdPublicidad", resourceCulture);
            }
        }

        internal static string IdUsuarioRepetido {
            get {
                return ResourceManager.GetString("IdUsuarioRepetido", resourceCulture);
            }
        }

        internal static string ilimitado {
            get {
                return ResourceManager.GetString("ilimitado", resourceCulture);
            }
        }

        internal static string imagen {
            get {
                return ResourceManager.GetString("imagen", resourceCulture);
            }
        }

        internal static string ImagenDeFondo {
            get {
                return ResourceManager.GetString("ImagenDeFondo", resourceCulture);
            }
        }

        internal static string imagenFondo {
            get {
                return ResourceManager.GetString("imagenFondo", resourceCulture);
            }
        }

        internal static string imagenFondoComponente {
            get {
                return ResourceManager.GetString("imagenFondoComponente", resourceCulture);
            }
        }

        internal static string ImagenOriginal {
            get {
                return ResourceManager.GetString("ImagenOriginal", resourceCulture);
            }
        }

        internal static string ImagenPLU {
            get {
                return ResourceManager.GetString("ImagenPLU", resourceCulture);
            }
        }

        internal static string impAlbaran {
            get {
                return ResourceManager.GetString("impAlbaran", resourceCulture);
            }
        }

        internal static string impNotaEntrega {
            get {
                return ResourceManager.GetString("impNotaEntrega", resourceCulture);
            }
        }

        internal static string ImportacionCorrecta {
            get {
                return ResourceManager.GetString("ImportacionCorrecta", resourceCulture);
            }
        }

        internal static string ImportacionIncorrecta {
            get {
                return ResourceManager.GetString("ImportacionIncorrecta", resourceCulture);
            }
        }

        internal static string ImportandoBD {
            get {
                return ResourceManager.GetString("ImportandoBD", resourceCulture);
            }
        }

        internal static string ImportandoDatos {
            get {
                return ResourceManager.GetString("ImportandoDatos", resourceCulture);
            }
        }

        internal static string ImportandoVentas {
            get {
                return ResourceManager.GetString("ImportandoVentas", resourceCulture);
            }
        }

        internal static string Importar {
            get {
                return ResourceManager.GetString("Importar", resourceCulture);
            }
        }

        internal static string ImportarClientes {
            get {
                return ResourceManager.GetString("ImportarClientes", resourceCulture);
            }
        }

        internal static string ImportarDatos {
            get {
                return ResourceManager.GetString("ImportarDatos", resourceCulture);
            }
        }

        internal static string ImportarRegistros {
            get {
                return ResourceManager.GetString("ImportarRegistros", resourceCulture);
            }
        }

        internal static string ImportBD_Titulo {
            get {
                return ResourceManager.GetString("ImportBD_Titulo", resourceCulture);
            }
        }

        internal static string importeDeLinea {
            get {
                return ResourceManager.GetString("importeDeLinea", resourceCulture);
            }
        }

        internal static string importeDepDivisiones {
            get {
                return ResourceManager.GetString("importeDepDivisiones", resourceCulture);
            }
        }

        internal static string importeEntre10 {
            get {
                return ResourceManager.GetString("importeEntre10", resourceCulture);
            }
        }

        internal static string importeEntre100 {
            get {
                return ResourceManager.GetString("importeEntre100", resourceCulture);
            }
        }

        internal static string importes1Decimal {
            get {
                return ResourceManager.GetString("importes1Decimal", resourceCulture);
            }
        }

        internal static string importeSegundaDivisa {
            get {
                return ResourceManager.GetString("importeSegundaDivisa", resourceCulture);
            }
        }

        internal static string ImporteTickets {
            get {
                return ResourceManager.GetString("ImporteTickets", resourceCulture);
            }
        }

        internal static string importeTotalTicket {
            get {
                return ResourceManager.GetString("importeTotalTicket", resourceCulture);
            }
        }

        internal static string ImporteVendidoTE {
            get {
                return ResourceManager.GetString("ImporteVendidoTE", resourceCulture);
            }
        }

        internal static string Impresion {
            get {
                return ResourceManager.GetString("Impresion", resourceCulture);
            }
        }

        internal static string ImpresionTalonCaja {
            get {
                return ResourceManager.GetString("ImpresionTalonCaja", resourceCulture);
            }
        }

        internal static string ImpresionTicket {
            get {
                return ResourceManager.GetString("ImpresionTicket", resourceCulture);
            }
        }

        internal static string impresoraDalbebex {
            get {
                return ResourceManager.GetString("impresoraDalbebex", resourceCulture);
            }
        }

        internal static string impresoraExterna {
            get {
                return ResourceManager.GetString("impresoraExterna", resourceCulture);
            }
        }

        internal static string impresoras {
            get {
                return ResourceManager.GetString("impresoras", resourceCulture);
            }
        }

        internal static string imprimir {
            get {
                return ResourceManager.GetString("imprimir", resourceCulture);
            }
        }

        internal static string imprimirActual {
            get {
                return ResourceManager.GetString("imprimirActual", resourceCulture);
            }
        }

        internal static string ImprimirImpresoraExt {
            get {
                return ResourceManager.GetString("ImprimirImpresoraExt", resourceCulture);
            }
        }

        internal static string imprimirListado {
            get {
                return ResourceManager.GetString("imprimirListado", resourceCulture);
            }
        }

        internal static string imprimirListadoMovimientos {
            get {
                return ResourceManager.GetString("imprimirListadoMovimientos", resourceCulture);
            }
        }

        internal static string ImprimirPLU {
            get {
                return ResourceManager.GetString("ImprimirPLU", resourceCulture);
            }
        }

        internal static string ImprimirTeclado {
            get {
                return ResourceManager.GetString("ImprimirTeclado", resourceCulture);
            }
        }

        internal static string imprimirTodos {
            get {
                return ResourceManager.GetString("imprimirTodos", resourceCulture);
            }
        }

        internal static string ImprmirTodo {
            get {
                return ResourceManager.GetString("ImprmirTodo", resourceCulture);
            }
        }

        internal static string IncluirEnter {
            get {
                return ResourceManager.GetString("IncluirEnter", resourceCulture);
            }
        }

        internal static string IncluirInfoECI {
            get {
                return ResourceManager.GetString("IncluirInfoECI", resourceCulture);
            }
        }

        internal static string IncompatibleVersionBD {
            get {
                return ResourceManager.GetString("IncompatibleVersionBD", resourceCulture);
            }
        }

        internal static string InfoCodigoBarras {
            get {
                return ResourceManager.GetString("InfoCodigoBarras", resourceCulture);
            }
        }

        internal static string InfoCodInterno {
            get {
                return ResourceManager.GetString("InfoCodInterno", resourceCulture);
            }
        }

        internal static string InfoComportamiento {
            get {
                return ResourceManager.GetString("InfoComportamiento", resourceCulture);
            }
        }

        internal static string InfoCPCliente {
            get {
                return ResourceManager.GetString("InfoCPCliente", resourceCulture);
            }
        }

        internal static string InfoCuboPintura {
            get {
                return ResourceManager.GetString("InfoCuboPintura", resourceCulture);
            }
        }

        internal static string InfoDescripcion {
            get {
                return ResourceManager.GetString("InfoDescripcion", resourceCulture);
            }
        }

        internal static string InfoDescripcion1 {
            get {
                return ResourceManager.GetString("InfoDescripcion1", resourceCulture);
            }
        }

        internal static string InfoDescuento {
            get {
                return ResourceManager.GetString("InfoDescuento", resourceCulture);
            }
        }

        internal static string InfoDeshacer {
            get {
                return ResourceManager.GetString("InfoDeshacer", resourceCulture);
            }
        }

        internal static string InfoDiasCaducidad {
            get {
                return ResourceManager.GetString("InfoDiasCaducidad", resourceCulture);
            }
        }

        internal static string InfoDiasEnvasado {
            get {
                return ResourceManager.GetString("InfoDiasEnvasado", resourceCulture);
            }
        }

        internal static string InfoDiasExtra {
            get {
                return ResourceManager.GetString("InfoDiasExtra", resourceCulture);
            }
        }

        internal static string InfoDireccionCliente {
            get {
                return ResourceManager.GetString("InfoDireccionCliente", resourceCulture);
            }
        }

        internal static string InfoDireccionLogica {
            get {
                return ResourceManager.GetString("InfoDireccionLogica", resourceCulture);
            }
        }

        internal static string InfoDNICliente {
            get {
                return ResourceManager.GetString("InfoDNICliente", resourceCulture);
            }
        }

        internal static string InfoEANScannerArticulo {
            get {
                return ResourceManager.GetString("InfoEANScannerArticulo", resourceCulture);
            }
        }

        internal static string InfoEliminarTexto {
            get {
                return ResourceManager.GetString("InfoEliminarTexto", resourceCulture);
            }
        }

        internal static string InfoEstadoLinea {
            get {
                return ResourceManager.GetString("InfoEstadoLinea", resourceCulture);
            }
        }

        internal static string InfoFacturada {
            get {
                return ResourceManager.GetString("InfoFacturada", resourceCulture);
            }
        }

        internal static string InfoFecha {
            get {
                return ResourceManager.GetString("InfoFecha", resourceCulture);
            }
        }

        internal static string InfoFechaCaducidad {
            get {
                return ResourceManager.GetString("InfoFechaCaducidad", resourceCulture);
            }
        }

        internal static string InfoFechaEnvasado {
            get {
                return ResourceManager.GetString("InfoFechaEnvasado", resourceCulture);
            }
        }

        internal static string InfoFechaExtra {
            get {
                return ResourceManager.GetString("InfoFechaExtra", resourceCulture);
            }
        }

        internal static string InfoFormaPagoContado {
            get {
                return ResourceManager.GetString("InfoFormaPagoContado", resourceCulture);
            }
        }

        internal static string InfoFormaPagoDescripcion {
            get {
                return ResourceManager.GetString("InfoFormaPagoDescripcion", resourceCulture);
            }
        }

        internal static string InfoFormaPagoDireccionLogica {
            get {
                return ResourceManager.GetString("InfoFormaPagoDireccionLogica", resourceCulture);
            }
        }

        internal static string InfoFormaPagoFecha {
            get {
                return ResourceManager.GetString("InfoFormaPagoFecha", resourceCulture);
            }
        }

        internal static string InfoFormaPagoIdFormaPago {
            get {
                return ResourceManager.GetString("InfoFormaPagoIdFormaPago", resourceCulture);
            }
        }

        internal static string InfoFormaPagoIdTienda {
            get {
                return ResourceManager.GetString("InfoFormaPagoIdTienda", resourceCulture);
            }
        }

        internal static string InfoFormaPagoImporteFormaPago {
            get {
                return ResourceManager.GetString("InfoFormaPagoImporteFormaPago", resourceCulture);
            }
        }

        internal static string InfoFormaPagoNombreBalanza {
            get {
                return ResourceManager.GetString("InfoFormaPagoNombreBalanza", resourceCulture);
            }
        }

        internal static string InfoFormaPagoNombreTienda {
            get {
                return ResourceManager.GetString("InfoFormaPagoNombreTienda", resourceCulture);
            }
        }

        internal static string InfoFormPagoNumTicket {
            get {
                return ResourceManager.GetString("InfoFormPagoNumTicket", resourceCulture);
            }
        }

        internal static string InfoHorasCaducidad {
            get {
                return ResourceManager.GetString("InfoHorasCaducidad", resourceCulture);
            }
        }

        internal static string InfoHorasEnvasado {
            get {
                return ResourceManager.GetString("InfoHorasEnvasado", resourceCulture);
            }
        }

        internal static string InfoHorasExtra {
            get {
                return ResourceManager.GetString("InfoHorasExtra", resourceCulture);
            }
        }

        internal static string InfoIdArticulo {
            get {
                return ResourceManager.GetString("InfoIdArticulo", resourceCulture);
            }
        }

        internal static string InfoIdBalanzaEsclava {
            get {
                return ResourceManager.GetString("InfoIdBalanzaEsclava", resourceCulture);
            }
        }

        internal static string InfoIdBalanzaMaestra {
            get {
                return ResourceManager.GetString("InfoIdBalanzaMaestra", resourceCulture);
            }
        }

        internal static string InfoIdClase {
            get {
                return ResourceManager.GetString("InfoIdClase", resourceCulture);
            }
        }

        internal static string InfoIdCliente {
            get {
                return ResourceManager.GetString("InfoIdCliente", resourceCulture);
            }
        }

        internal static string InfoIdDepartamento {
            get {
                return ResourceManager.GetString("InfoIdDepartamento", resourceCulture);
            }
        }

        internal static string InfoIdElemAsociado {
            get {
                return ResourceManager.GetString("InfoIdElemAsociado", resourceCulture);
            }
        }

        internal static string InfoIdEmpresa {
            get {
                return ResourceManager.GetString("InfoIdEmpresa", resourceCulture);
            }
        }

        internal static string InfoIdFamilia {
            get {
                return ResourceManager.GetString("InfoIdFamilia", resourceCulture);
            }
        }

        internal static string InfoIdIVA {
            get {
                return ResourceManager.GetString("InfoIdIVA", resourceCulture);
            }
        }

        internal static string InfoIdLineaTicket {
            get {
                return ResourceManager.GetString("InfoIdLineaTicket", resourceCulture);
            }
        }

        internal static string InfoIdSeccion {
            get {
                return ResourceManager.GetString("InfoIdSeccion", resourceCulture);
            }
        }

        internal static string InfoIdSubFamilia {
            get {
                return ResourceManager.GetString("InfoIdSubFamilia", resourceCulture);
            }
        }

        internal static string InfoIdTicket {
            get {
                return ResourceManager.GetString("InfoIdTicket", resourceCulture);
            }
        }

        internal static string InfoIdTienda {
            get {
                return ResourceManager.GetString("InfoIdTienda", resourceCulture);
            }
        }

        internal static string InfoIdVendedor {
            get {
                return ResourceManager.GetString("InfoIdVendedor", resourceCulture);
            }
        }

        internal static string InfoImporte {
            get {
                return ResourceManager.GetString("InfoImporte", resourceCulture);
            }
        }

        internal static string InfoImporteConDtoTotal {
            get {
                return ResourceManager.GetString("InfoImporteConDtoTotal", resourceCulture);
            }
        }

        internal static string InfoImporteConIVASinDtoL {
            get {
                return ResourceManager.GetString("InfoImporteConIVASinDtoL", resourceCulture);
            }
        }

        internal static string InfoImporteDelDescuento {
            get {
                return ResourceManager.GetString("InfoImporteDelDescuento", resourceCulture);
            }
        }

        internal static string InfoImporteDelIVAConDtoL {
            get {
                return ResourceManager.GetString("InfoImporteDelIVAConDtoL", resourceCulture);
            }
        }

        internal static string InfoImporteDelIVAConDtoLConDtoTotal {
            get {
                return ResourceManager.GetString("InfoImporteDelIVAConDtoLConDtoTotal", resourceCulture);
            }
        }

        internal static string InfoImporteDescuento {
            get {
                return ResourceManager.GetString("InfoImporteDescuento", resourceCulture);
            }
        }

        internal static string InfoImporteDevuelto {
            get {
                return ResourceManager.GetString("InfoImporteDevuelto", resourceCulture);
            }
        }

        internal static string InfoImporteDtoTotalSinIVA {
            get {
                return ResourceManager.GetString("InfoImporteDtoTotalSinIVA", resourceCulture);
            }
        }

        internal static string InfoImporteEntregado {
            get {
                return ResourceManager.GetString("InfoImporteEntregado", resourceCulture);
            }
        }

        internal static string InfoImporteLineas {
            get {
                return ResourceManager.GetString("InfoImporteLineas", resourceCulture);
            }
        }

        internal static string InfoImporteSinIVAConDtoL {
            get {
                return ResourceManager.GetString("InfoImporteSinIVAConDtoL", resourceCulture);
            }
        }

        internal static string InfoImporteSinIVAConDtoLConDtoTotal {
            get {
                return ResourceManager.GetString("InfoImporteSinIVAConDtoLConDtoTotal", resourceCulture);
            }
        }

        internal static string InfoImporteSinIVASinDtoL {
            get {
                return ResourceManager.GetString("InfoImporteSinIVASinDtoL", resourceCulture);
            }
        }

        internal static string InfoImporteSinOferta {
            get {
                return ResourceManager.GetString("InfoImporteSinOferta", resourceCulture);
            }
        }

        internal static string InfoImporteTotal {
            get {
                return ResourceManager.GetString("InfoImporteTotal", resourceCulture);
            }
        }

        internal static string InfoImporteTotalDelIVAConDtoLConDtoTotal {
            get {
                return ResourceManager.GetString("InfoImporteTotalDelIVAConDtoLConDtoTotal", resourceCulture);
            }
        }

        internal static string InfoImporteTotalSinIVAConDtoL {
            get {
                return ResourceManager.GetString("InfoImporteTotalSinIVAConDtoL", resourceCulture);
            }
        }

        internal static string InfoImporteTotalSinIVAConDtoLConDtoTotal {
            get {
                return ResourceManager.GetString("InfoImporteTotalSinIVAConDtoLConDtoTotal", resourceCulture);
            }
        }

        internal static string InfoInsertarTexto {
            get {
                return ResourceManager.GetString("InfoInsertarTexto", resourceCulture);
            }
        }

        internal static string InfoLogoEtiqueta {
            get {
                return ResourceManager.GetString("InfoLogoEtiqueta", resourceCulture);
            }
        }

        internal static string InfoModificado {
            get {
                return ResourceManager.GetString("InfoModificado", resourceCulture);
            }
        }

        internal static string InfoMoneda {
            get {
                return ResourceManager.GetString("InfoMoneda", resourceCulture);
            }
        }

        internal static string InfoNombreBalanzaEsclava {
            get {
                return ResourceManager.GetString("InfoNombreBalanzaEsclava", resourceCulture);
            }
        }

        internal static string InfoNombreBalanzaMaestra {
            get {
                return ResourceManager.GetString("InfoNombreBalanzaMaestra", resourceCulture);
            }
        }

        internal static string InfoNombreClase {
            get {
                return ResourceManager.GetString("InfoNombreClase", resourceCulture);
            }
        }

        internal static string InfoNombreCliente {
            get {
                return ResourceManager.GetString("InfoNombreCliente", resourceCulture);
            }
        }
    }
}

namespace GarbeLor.Traducciones {
    public partial class MensajesDFS {
        
        internal static string dis_dat_albaran_linea {
            get {
                return ResourceManager.GetString("dis_dat_albaran_linea", resourceCulture);
            }
        }
        
        internal static string dis_dat_factura_cabecera {
            get {
                return ResourceManager.GetString("dis_dat_factura_cabecera", resourceCulture);
            }
        }
        
        internal static string dis_dat_factura_linea {
            get {
                return ResourceManager.GetString("dis_dat_factura_linea", resourceCulture);
            }
        }
        
        internal static string dis_dat_factura_vencimientos {
            get {
                return ResourceManager.GetString("dis_dat_factura_vencimientos", resourceCulture);
            }
        }
        
        internal static string dis_dat_ticket_cabecera {
            get {
                return ResourceManager.GetString("dis_dat_ticket_cabecera", resourceCulture);
            }
        }
        
        internal static string dis_dat_ticket_forma_pago {
            get {
                return ResourceManager.GetString("dis_dat_ticket_forma_pago", resourceCulture);
            }
        }
        
        internal static string dis_dat_ticket_linea {
            get {
                return ResourceManager.GetString("dis_dat_ticket_linea", resourceCulture);
            }
        }
        
        internal static string dis_DatosTablas {
            get {
                return ResourceManager.GetString("dis_DatosTablas", resourceCulture);
            }
        }
        
        internal static string diseno {
            get {
                return ResourceManager.GetString("diseno", resourceCulture);
            }
        }
        
        internal static string disenos {
            get {
                return ResourceManager.GetString("disenos", resourceCulture);
            }
        }
        
        internal static string display {
            get {
                return ResourceManager.GetString("display", resourceCulture);
            }
        }
        
        internal static string DisplayPublicidad {
            get {
                return ResourceManager.GetString("DisplayPublicidad", resourceCulture);
            }
        }
        
        internal static string Disponibles {
            get {
                return ResourceManager.GetString("Disponibles", resourceCulture);
            }
        }
        
        internal static string divisionesImporte {
            get {
                return ResourceManager.GetString("divisionesImporte", resourceCulture);
            }
        }
        
        internal static string DobleCuerpoColgante {
            get {
                return ResourceManager.GetString("DobleCuerpoColgante", resourceCulture);
            }
        }
        
        internal static string DobleCuerpoColgantePos {
            get {
                return ResourceManager.GetString("DobleCuerpoColgantePos", resourceCulture);
            }
        }
        
        internal static string dosPuntos {
            get {
                return ResourceManager.GetString("dosPuntos", resourceCulture);
            }
        }
        
        internal static string driverNoInstalado {
            get {
                return ResourceManager.GetString("driverNoInstalado", resourceCulture);
            }
        }
        
        internal static string EAN128 {
            get {
                return ResourceManager.GetString("EAN128", resourceCulture);
            }
        }
        
        internal static string editar {
            get {
                return ResourceManager.GetString("editar", resourceCulture);
            }
        }
        
        internal static string editarImagen {
            get {
                return ResourceManager.GetString("editarImagen", resourceCulture);
            }
        }
        
        internal static string EditorTeclado {
            get {
                return ResourceManager.GetString("EditorTeclado", resourceCulture);
            }
        }
        
        internal static string ejecutando {
            get {
                return ResourceManager.GetString("ejecutando", resourceCulture);
            }
        }
        
        internal static string EjecutarAhora {
            get {
                return ResourceManager.GetString("EjecutarAhora", resourceCulture);
            }
        }
        
        internal static string elCampo {
            get {
                return ResourceManager.GetString("elCampo", resourceCulture);
            }
        }
        
        internal static string elCampoEsObligatorio {
            get {
                return ResourceManager.GetString("elCampoEsObligatorio", resourceCulture);
            }
        }
        
        internal static string eliminarImagen {
            get {
                return ResourceManager.GetString("eliminarImagen", resourceCulture);
            }
        }
        
        internal static string EliminarTexto {
            get {
                return ResourceManager.GetString("EliminarTexto", resourceCulture);
            }
        }
        
        internal static string Empresa {
            get {
                return ResourceManager.GetString("Empresa", resourceCulture);
            }
        }
        
        internal static string en {
            get {
                return ResourceManager.GetString("en", resourceCulture);
            }
        }
        
        internal static string EnCurso {
            get {
                return ResourceManager.GetString("EnCurso", resourceCulture);
            }
        }
        
        internal static string enCurso_ {
            get {
                return ResourceManager.GetString("enCurso_", resourceCulture);
            }
        }
        
        internal static string enviando {
            get {
                return ResourceManager.GetString("enviando", resourceCulture);
            }
        }
        
        internal static string enviar {
            get {
                return ResourceManager.GetString("enviar", resourceCulture);
            }
        }
        
        internal static string enviarFichero {
            get {
                return ResourceManager.GetString("enviarFichero", resourceCulture);
            }
        }
        
        internal static string enviarLicencia {
            get {
                return ResourceManager.GetString("enviarLicencia", resourceCulture);
            }
        }
        
        internal static string EnviarNumTicket {
            get {
                return ResourceManager.GetString("EnviarNumTicket", resourceCulture);
            }
        }
        
        internal static string enviarSeleccion {
            get {
                return ResourceManager.GetString("enviarSeleccion", resourceCulture);
            }
        }
        
        internal static string EnvioNumTicket1 {
            get {
                return ResourceManager.GetString("EnvioNumTicket1", resourceCulture);
            }
        }
        
        internal static string EnvioNumTicket2 {
            get {
                return ResourceManager.GetString("EnvioNumTicket2", resourceCulture);
            }
        }
        
        internal static string envioOnline {
            get {
                return ResourceManager.GetString("envioOnline", resourceCulture);
            }
        }
        
        internal static string envioOnlineOK {
            get {
                return ResourceManager.GetString("envioOnlineOK", resourceCulture);
            }
        }
        
        internal static string errCampoPar {
            get {
                return ResourceManager.GetString("errCampoPar", resourceCulture);
            }
        }
        
        internal static string errEnvioOnline {
            get {
                return ResourceManager.GetString("errEnvioOnline", resourceCulture);
            }
        }
        
        internal static string errFicheroTX {
            get {
                return ResourceManager.GetString("errFicheroTX", resourceCulture);
            }
        }
        
        internal static string error_borrar_conteos {
            get {
                return ResourceManager.GetString("error_borrar_conteos", resourceCulture);
            }
        }
        
        internal static string ErrorAcciones {
            get {
                return ResourceManager.GetString("ErrorAcciones", resourceCulture);
            }
        }
        
        internal static string ErrorAccionesDuplicadas {
            get {
                return ResourceManager.GetString("ErrorAccionesDuplicadas", resourceCulture);
            }
        }
        
        internal static string ErrorAlActualizarDB {
            get {
                return ResourceManager.GetString("ErrorAlActualizarDB", resourceCulture);
            }
        }
        
        internal static string ErrorArchivoOffline {
            get {
                return ResourceManager.GetString("ErrorArchivoOffline", resourceCulture);
            }
        }
        
        internal static string errorClaveConfirmar {
            get {
                return ResourceManager.GetString("errorClaveConfirmar", resourceCulture);
            }
        }
        
        internal static string errorClaveLongitud {
            get {
                return ResourceManager.GetString("errorClaveLongitud", resourceCulture);
            }
        }
        
        internal static string ErrorConfiguracion {
            get {
                return ResourceManager.GetString("ErrorConfiguracion", resourceCulture);
            }
        }
        
        internal static string ErrorDatosCom1 {
            get {
                return ResourceManager.GetString("ErrorDatosCom1", resourceCulture);
            }
        }
        
        internal static string ErrorDatosCom2 {
            get {
                return ResourceManager.GetString("ErrorDatosCom2", resourceCulture);
            }
        }
        
        internal static string ErrorDatosCom3 {
            get {
                return ResourceManager.GetString("ErrorDatosCom3", resourceCulture);
            }
        }
        
        internal static string ErrorDFSAbierto {
            get {
                return ResourceManager.GetString("ErrorDFSAbierto", resourceCulture);
            }
        }
        
        internal static string ErrorEnConsulta {
            get {
                return ResourceManager.GetString("ErrorEnConsulta", resourceCulture);
            }
        }
        
        internal static string ErrorEnvioMensaje {
            get {
                return ResourceManager.GetString("ErrorEnvioMensaje", resourceCulture);
            }
        }
        
        internal static string ErroresRegistros {
            get {
                return ResourceManager.GetString("ErroresRegistros", resourceCulture);
            }
        }
        
        internal static string ErrorFecha {
            get {
                return ResourceManager.GetString("ErrorFecha", resourceCulture);
            }
        }
        
        internal static string ErrorFormatoImagen {
            get {
                return ResourceManager.GetString("ErrorFormatoImagen", resourceCulture);
            }
        }
        
        internal static string errorGenerarFichero {
            get {
                return ResourceManager.GetString("errorGenerarFichero", resourceCulture);
            }
        }
        
        internal static string ErrorGrafica1 {
            get {
                return ResourceManager.GetString("ErrorGrafica1", resourceCulture);
            }
        }
        
        internal static string errorImpNotaEntrega {
            get {
                return ResourceManager.GetString("errorImpNotaEntrega", resourceCulture);
            }
        }
        
        internal static string ErrorLinea {
            get {
                return ResourceManager.GetString("ErrorLinea", resourceCulture);
            }
        }
        
        internal static string ErrorLineaFichero {
            get {
                return ResourceManager.GetString("ErrorLineaFichero", resourceCulture);
            }
        }
        
        internal static string ErrorLotesAsociados {
            get {
                return ResourceManager.GetString("ErrorLotesAsociados", resourceCulture);
            }
        }
        
        internal static string errorMacrosLimite {
            get {
                return ResourceManager.GetString("errorMacrosLimite", resourceCulture);
            }
        }
        
        internal static string errorMacrosTecla {
            get {
                return ResourceManager.GetString("errorMacrosTecla", resourceCulture);
            }
        }
        
        internal static string ErrorNumeroMacro {
            get {
                return ResourceManager.GetString("ErrorNumeroMacro", resourceCulture);
            }
        }
        
        internal static string errorProgramaciones1 {
            get {
                return ResourceManager.GetString("errorProgramaciones1", resourceCulture);
            }
        }
        
        internal static string ErrorRecepcionMensajes {
            get {
                return ResourceManager.GetString("ErrorRecepcionMensajes", resourceCulture);
            }
        }
        
        internal static string errorRecogidaVentas {
            get {
                return ResourceManager.GetString("errorRecogidaVentas", resourceCulture);
            }
        }
        
        internal static string Escaner {
            get {
                return ResourceManager.GetString("Escaner", resourceCulture);
            }
        }
        
        internal static string EscribaAqui {
            get {
                return ResourceManager.GetString("EscribaAqui", resourceCulture);
            }
        }
        
        internal static string EscribaMensaje {
            get {
                return ResourceManager.GetString("EscribaMensaje", resourceCulture);
            }
        }
        
        internal static string escribir {
            get {
                return ResourceManager.GetString("escribir", resourceCulture);
            }
        }
        
        internal static string Especifica {
            get {
                return ResourceManager.GetString("Especifica", resourceCulture);
            }
        }
        
        internal static string Espera {
            get {
                return ResourceManager.GetString("Espera", resourceCulture);
            }
        }
        
        internal static string esperando {
            get {
                return ResourceManager.GetString("esperando", resourceCulture);
            }
        }
        
        internal static string estado {
            get {
                return ResourceManager.GetString("estado", resourceCulture);
            }
        }
        
        internal static string EstadoEsperando {
            get {
                return ResourceManager.GetString("EstadoEsperando", resourceCulture);
            }
        }
        
        internal static string estarEntre {
            get {
                return ResourceManager.GetString("estarEntre", resourceCulture);
            }
        }
        
        internal static string estaSeguro {
            get {
                return ResourceManager.GetString("estaSeguro", resourceCulture);
            }
        }
        
        internal static string estaSeguroBorrarFilaSeleccionada {
            get {
                return ResourceManager.GetString("estaSeguroBorrarFilaSeleccionada", resourceCulture);
            }
        }
        
        internal static string esteEquipo {
            get {
                return ResourceManager.GetString("esteEquipo", resourceCulture);
            }
        }
        
        internal static string Etiqueta {
            get {
                return ResourceManager.GetString("Etiqueta", resourceCulture);
            }
        }
        
        internal static string Etiqueta1 {
            get {
                return ResourceManager.GetString("Etiqueta1", resourceCulture);
            }
        }
        
        internal static string Etiqueta2 {
            get {
                return ResourceManager.GetString("Etiqueta2", resourceCulture);
            }
        }
        
        internal static string etiquetadora {
            get {
                return ResourceManager.GetString("etiquetadora", resourceCulture);
            }
        }
        
        internal static string EtiquetasGestionStocks {
            get {
                return ResourceManager.GetString("EtiquetasGestionStocks", resourceCulture);
            }
        }
        
        internal static string excelNoArrancaExcel {
            get {
                return ResourceManager.GetString("excelNoArrancaExcel", resourceCulture);
            }
        }
        
        internal static string ExceptionNegativeWeight {
            get {
                return ResourceManager.GetString("ExceptionNegativeWeight", resourceCulture);
            }
        }
        
        internal static string ExceptionStorage {
            get {
                return ResourceManager.GetString("ExceptionStorage", resourceCulture);
            }
        }
        
        internal static string ExceptionTimeoutExceeded {
            get {
                return ResourceManager.GetString("ExceptionTimeoutExceeded", resourceCulture);
            }
        }
        
        internal static string ExceptionZeroWeight {
            get {
                return ResourceManager.GetString("ExceptionZeroWeight", resourceCulture);
            }
        }
        
        internal static string existenDatosDependientes {
            get {
                return ResourceManager.GetString("existenDatosDependientes", resourceCulture);
            }
        }
        
        internal static string Expandir {
            get {
                return ResourceManager.GetString("Expandir", resourceCulture);
            }
        }
        
        internal static string ExportacionCorrecta {
            get {
                return ResourceManager.GetString("ExportacionCorrecta", resourceCulture);
            }
        }
        
        internal static string ExportacionIncorrecta {
            get {
                return ResourceManager.GetString("ExportacionIncorrecta", resourceCulture);
            }
        }
        
        internal static string ExportandoBD {
            get {
                return ResourceManager.GetString("ExportandoBD", resourceCulture);
            }
        }
        
        internal static string Exportar {
            get {
                return ResourceManager.GetString("Exportar", resourceCulture);
            }
        }
        
        internal static string ExportBD_Titulo {
            get {
                return ResourceManager.GetString("ExportBD_Titulo", resourceCulture);
            }
        }
        
        internal static string fecha_desde {
            get {
                return ResourceManager.GetString("fecha_desde", resourceCulture);
            }
        }
        
        internal static string fecha_hasta {
            get {
                return ResourceManager.GetString("fecha_hasta", resourceCulture);
            }
        }
        
        internal static string fecha_inventario {
            get {
                return ResourceManager.GetString("fecha_inventario", resourceCulture);
            }
        }
        
        internal static string fechaCaducidad {
            get {
                return ResourceManager.GetString("fechaCaducidad", resourceCulture);
            }
        }
        
        internal static string FechaCaducidadGlobal {
            get {
                return ResourceManager.GetString("FechaCaducidadGlobal", resourceCulture);
            }
        }
        
        internal static string fechaExportacion {
            get {
                return ResourceManager.GetString("fechaExportacion", resourceCulture);
            }
        }
        
        internal static string FechaMenor3 {
            get {
                return ResourceManager.GetString("FechaMenor3", resourceCulture);
            }
        }
        
        internal static string FechaNoValida {
            get {
                return ResourceManager.GetString("FechaNoValida", resourceCulture);
            }
        }
        
        internal static string FechaSuperada {
            get {
                return ResourceManager.GetString("FechaSuperada", resourceCulture);
            }
        }
        
        internal static string FichasVendedor {
            get {
                return ResourceManager.GetString("FichasVendedor", resourceCulture);
            }
        }
        
        internal static string Fichero {
            get {
                return ResourceManager.GetString("Fichero", resourceCulture);
            }
        }
        
        internal static string FicheroAImportar {
            get {
                return ResourceManager.GetString("FicheroAImportar", resourceCulture);
            }
        }
        
        internal static string FicheroCaracteresNoValidos {
            get {
                return ResourceManager.GetString("FicheroCaracteresNoValidos", resourceCulture);
            }
        }
        
        internal static string FicheroImportado {
            get {
                return ResourceManager.GetString("FicheroImportado", resourceCulture);
            }
        }
        
        internal static string FicheroNoValido {
            get {
                return ResourceManager.GetString("FicheroNoValido", resourceCulture);
            }
        }
        
        internal static string FicheroSQL {
            get {
                return ResourceManager.GetString("FicheroSQL", resourceCulture);
            }
        }
        
        internal static string filtrar {
            get {
                return ResourceManager.GetString("filtrar", resourceCulture);
            }
        }
        
        internal static string Filtro {
            get {
                return ResourceManager.GetString("Filtro", resourceCulture);
            }
        }
        
        internal static string FiltroListado {
            get {
                return ResourceManager.GetString("FiltroListado", resourceCulture);
            }
        }
        
        internal static string Filtros {
            get {
                return ResourceManager.GetString("Filtros", resourceCulture);
            }
        }
        
        internal static string Finalizado {
            get {
                return ResourceManager.GetString("Finalizado", resourceCulture);
            }
        }
        
        internal static string FinFontAlergenos {
            get {
                return ResourceManager.GetString("FinFontAlergenos", resourceCulture);
            }
        }
        
        internal static string finGeneracionRegistros {
            get {
                return ResourceManager.GetString("finGeneracionRegistros", resourceCulture);
            }
        }
        
        internal static string finGuardadoVentas {
            get {
                return ResourceManager.GetString("finGuardadoVentas", resourceCulture);
            }
        }
        
        internal static string finTesteoConexiones {
            get {
                return ResourceManager.GetString("finTesteoConexiones", resourceCulture);
            }
        }
        
        internal static string folder {
            get {
                return ResourceManager.GetString("folder", resourceCulture);
            }
        }
        
        internal static string FondosRecientes {
            get {
                return ResourceManager.GetString("FondosRecientes", resourceCulture);
            }
        }
        
        internal static string Formato0 {
            get {
                return ResourceManager.GetString("Formato0", resourceCulture);
            }
        }
        
        internal static string Formato1 {
            get {
                return ResourceManager.GetString("Formato1", resourceCulture);
            }
        }
        
        internal static string Formato1Nuevo {
            get {
                return ResourceManager.GetString("Formato1Nuevo", resourceCulture);
            }
        }
        
        internal static string Formato2 {
            get {
                return ResourceManager.GetString("Formato2", resourceCulture);
            }
        }
        
        internal static string Formato3 {
            get {
                return ResourceManager.GetString("Formato3", resourceCulture);
            }
        }
        
        internal static string formatoFiltroIncorrecto {
            get {
                return ResourceManager.GetString("formatoFiltroIncorrecto", resourceCulture);
            }
        }
        
        internal static string FormatoQREtiqueta {
            get {
                return ResourceManager.GetString("FormatoQREtiqueta", resourceCulture);
            }
        }
        
        internal static string FormatosEtiqueta {
            get {
                return ResourceManager.GetString("FormatosEtiqueta", resourceCulture);
            }
        }
        
        internal static string FormatosTicket {
            get {
                return ResourceManager.GetString("FormatosTicket", resourceCulture);
            }
        }
        
        internal static string FormatTicket {
            get {
                return ResourceManager.GetString("FormatTicket", resourceCulture);
            }
        }
        
        internal static string FrmAppConfig_lblPuerto {
            get {
                return ResourceManager.GetString("FrmAppConfig_lblPuerto", resourceCulture);
            }
        }
        
        internal static string FrmAppConfig_lblServidor {
            get {
                return ResourceManager.GetString("FrmAppConfig_lblServidor", resourceCulture);
            }
        }
        
        internal static string frmColoresListadoslblColoresTitulo {
            get {
                return ResourceManager.GetString("frmColoresListadoslblColoresTitulo", resourceCulture);
            }
        }
        
        internal static string frmFiltroPedido {
            get {
                return ResourceManager.GetString("frmFiltroPedido", resourceCulture);
            }
        }
        
        internal static string frmFiltroTicketPedidoCompraInventario {
            get {
                return ResourceManager.GetString("frmFiltroTicketPedidoCompraInventario", resourceCulture);
            }
        }
        
        internal static string frmFiltroTodos {
            get {
                return ResourceManager.GetString("frmFiltroTodos", resourceCulture);
            }
        }
        
        internal static string frmLBClientCuentlblTitulo {
            get {
                return ResourceManager.GetString("frmLBClientCuentlblTitulo", resourceCulture);
            }
        }
        
        internal static string FrmLBDetalleIVAlblTitulo {
            get {
                return ResourceManager.GetString("FrmLBDetalleIVAlblTitulo", resourceCulture);
            }
        }
        
        internal static string frmLBGranTotallblTitulo {
            get {
                return ResourceManager.GetString("frmLBGranTotallblTitulo", resourceCulture);
            }
        }
        
        internal static string frmLBMovCuentalblTitulo {
            get {
                return ResourceManager.GetString("frmLBMovCuentalblTitulo", resourceCulture);
            }
        }
        
        internal static string FrmLBTotalesSeccionlblTitulo {
            get {
                return ResourceManager.GetString("FrmLBTotalesSeccionlblTitulo", resourceCulture);
            }
        }
        
        internal static string FrmLBUltimasVentaslblTitulo {
            get {
                return ResourceManager.GetString("FrmLBUltimasVentaslblTitulo", resourceCulture);
            }
        }
        
        internal static string frmLBUltmPLUlblTitulo {
            get {
                return ResourceManager.GetString("frmLBUltmPLUlblTitulo", resourceCulture);
            }
        }
        
        internal static string frmLBVentasArtlblTitulo {
            get {
                return ResourceManager.GetString("frmLBVentasArtlblTitulo", resourceCulture);
            }
        }
        
        internal static string frmLBVentasEmplblTitulo {
            get {
                return ResourceManager.GetString("frmLBVentasEmplblTitulo", resourceCulture);
            }
        }
        
        internal static string frmLDetalleTicketsConAnuladaslblTitulo {
            get {
                return ResourceManager.GetString("frmLDetalleTicketsConAnuladaslblTitulo", resourceCulture);
            }
        }
        
        internal static string frmLDetalleTicketslblTitulo {
            get {
                return ResourceManager.GetString("frmLDetalleTicketslblTitulo", resourceCulture);
            }
        }
        
        internal static string frmLEstadClientelblTitulo {
            get {
                return ResourceManager.GetString("frmLEstadClientelblTitulo", resourceCulture);
            }
        }
        
        internal static string frmLEstadisticasArtlblTitulo {
            get {
                return ResourceManager.GetString("frmLEstadisticasArtlblTitulo", resourceCulture);
            }
        }
        
        internal static string frmLEstadLote {
            get {
                return ResourceManager.GetString("frmLEstadLote", resourceCulture);
            }
        }
        
        internal static string frmLEstadVendedorlblTitulo {
            get {
                return ResourceManager.GetString("frmLEstadVendedorlblTitulo", resourceCulture);
            }
        }
        
        internal static string frmLFinDeDialblTitulo {
            get {
                return ResourceManager.GetString("frmLFinDeDialblTitulo", resourceCulture);
            }
        }
        
        internal static string frmListadoHistoricoslblTitulo {
            get {
                return ResourceManager.GetString("frmListadoHistoricoslblTitulo", resourceCulture);
            }
        }
        
        internal static string FrmListadoPersonalizado {
            get {
                return ResourceManager.GetString("FrmListadoPersonalizado", resourceCulture);
            }
        }
        
        internal static string frmLTicketsFormaPagolblTitulo {
            get {
                return ResourceManager.GetString("frmLTicketsFormaPagolblTitulo", resourceCulture);
            }
        }
        
        internal static string frmLVentasHorariaslblTitulo {
            get {
                return ResourceManager.GetString("frmLVentasHorariaslblTitulo", resourceCulture);
            }
        }
        
        internal static string frmTraspasoslblTitulo {
            get {
                return ResourceManager.GetString("frmTraspasoslblTitulo", resourceCulture);
            }
        }
        
        internal static string FtoQRLineasVenta {
            get {
                return ResourceManager.GetString("FtoQRLineasVenta", resourceCulture);
            }
        }
        
        internal static string FtoQRTotalesTicket {
            get {
                return ResourceManager.GetString("FtoQRTotalesTicket", resourceCulture);
            }
        }
        
        internal static string Gama500 {
            get {
                return ResourceManager.GetString("Gama500", resourceCulture);
            }
        }
        
        internal static string gbComunicaciones {
            get {
                return ResourceManager.GetString("gbComunicaciones", resourceCulture);
            }
        }
        
        internal static string gbConfiguracion {
            get {
                return ResourceManager.GetString("gbConfiguracion", resourceCulture);
            }
        }
        
        internal static string gbDatosEmpresa {
            get {
                return ResourceManager.GetString("gbDatosEmpresa", resourceCulture);
            }
        }
        
        internal static string gbEstructura {
            get {
                return ResourceManager.GetString("gbEstructura", resourceCulture);
            }
        }
        
        internal static string gbxCampos {
            get {
                return ResourceManager.GetString("gbxCampos", resourceCulture);
            }
        }
        
        internal static string gbxColores {
            get {
                return ResourceManager.GetString("gbxColores", resourceCulture);
            }
        }
        
        internal static string gbxModoVisualizacion {
            get {
                return ResourceManager.GetString("gbxModoVisualizacion", resourceCulture);
            }
        }
        
        internal static string gbxOrden {
            get {
                return ResourceManager.GetString("gbxOrden", resourceCulture);
            }
        }
        
        internal static string gbxTipoDocumento {
            get {
                return ResourceManager.GetString("gbxTipoDocumento", resourceCulture);
            }
        }
        
        internal static string Generando {
            get {
                return ResourceManager.GetString("Generando", resourceCulture);
            }
        }
        
        internal static string generandoLicenciaOffLine {
            get {
                return ResourceManager.GetString("generandoLicenciaOffLine", resourceCulture);
            }
        }
        
        internal static string generarFichero {
            get {
                return ResourceManager.GetString("generarFichero", resourceCulture);
            }
        }
        
        internal static string GenerarFicheroCambioPrecio {
            get {
                return ResourceManager.GetString("GenerarFicheroCambioPrecio", resourceCulture);
            }
        }
        
        internal static string GenerarFicheroInventario {
            get {
                return ResourceManager.GetString("GenerarFicheroInventario", resourceCulture);
            }
        }
        
        internal static string GenerarFicheroLicenciaOffLine {
            get {
                return ResourceManager.GetString("GenerarFicheroLicenciaOffLine", resourceCulture);
            }
        }
        
        internal static string GenerarFicheroTxOffline {
            get {
                return ResourceManager.GetString("GenerarFicheroTxOffline", resourceCulture);
            }
        }
        
        internal static string generartxtLicencia {
            get {
                return ResourceManager.GetString("generartxtLicencia", resourceCulture);
            }
        }
        
        internal static string Global {
            get {
                return ResourceManager.GetString("Global", resourceCulture);
            }
        }
        
        internal static string grafica {
            get {
                return ResourceManager.GetString("grafica", resourceCulture);
            }
        }
        
        internal static string grafico {
            get {
                return ResourceManager.GetString("grafico", resourceCulture);
            }
        }
        
        internal static string gran_total {
            get {
                return ResourceManager.GetString("gran_total", resourceCulture);
            }
        }
        
        internal static string GrupoArticulosAsociado {
            get {
                return ResourceManager.GetString("GrupoArticulosAsociado", resourceCulture);
            }
        }
        
        internal static string GrupoCabecerasAsociado {
            get {
                return ResourceManager.GetString("GrupoCabecerasAsociado", resourceCulture);
            }
        }
        
        internal static string GrupoMacrosAsociado {
            get {
                return ResourceManager.GetString("GrupoMacrosAsociado", resourceCulture);
            }
        }
        
        internal static string Grupos {
            get {
                return ResourceManager.GetString("Grupos", resourceCulture);
            }
        }
        
        internal static string GrupoVendedoresAsociado {
            get {
                return ResourceManager.GetString("GrupoVendedoresAsociado", resourceCulture);
            }
        }
        
        internal static string GS1_DB14 {
            get {
                return ResourceManager.GetString("GS1_DB14", resourceCulture);
            }
        }
        
        internal static string GS1_DBEXP {
            get {
                return ResourceManager.GetString("GS1_DBEXP", resourceCulture);
            }
        }
        
        internal static string guardandoVentas {
            get {
                return ResourceManager.GetString("guardandoVentas", resourceCulture);
            }
        }
        
        internal static string guardar {
            get {
                return ResourceManager.GetString("guardar", resourceCulture);
            }
        }
        
        internal static string guardarBDTodos {
            get {
                return ResourceManager.GetString("guardarBDTodos", resourceCulture);
            }
        }
        
        internal static string GuardarCambios {
            get {
                return ResourceManager.GetString("GuardarCambios", resourceCulture);
            }
        }
        
        internal static string guardarComo {
            get {
                return ResourceManager.GetString("guardarComo", resourceCulture);
            }
        }
        
        internal static string GuardarDisenio {
            get {
                return ResourceManager.GetString("GuardarDisenio", resourceCulture);
            }
        }
        
        internal static string GuardarSeleccionBalanzas {
            get {
                return ResourceManager.GetString("GuardarSeleccionBalanzas", resourceCulture);
            }
        }
        
        internal static string HaciendoBackupDB {
            get {
                return ResourceManager.GetString("HaciendoBackupDB", resourceCulture);
            }
        }
        
        internal static string HardwareDesconectado {
            get {
                return ResourceManager.GetString("HardwareDesconectado", resourceCulture);
            }
        }
        
        internal static string hastaLaFecha {
            get {
                return ResourceManager.GetString("hastaLaFecha", resourceCulture);
            }
        }
        
        internal static string hijosAsociadosAPadres {
            get {
                return ResourceManager.GetString("hijosAsociadosAPadres", resourceCulture);
            }
        }
        
        internal static string horaDeBorrado {
            get {
                return ResourceManager.GetString("horaDeBorrado", resourceCulture);
            }
        }
        
        internal static string horaExportacion {
            get {
                return ResourceManager.GetString("horaExportacion", resourceCulture);
            }
        }
        
        internal static string i_v_a {
            get {
                return ResourceManager.GetString("i_v_a", resourceCulture);
            }
        }
        
        internal static string IA_00 {
            get {
                return ResourceManager.GetString("IA_00", resourceCulture);
            }
        }
        
        internal static string IA_01 {
            get {
                return ResourceManager.GetString("IA_01", resourceCulture);
            }
        }
        
        internal static string IA_02 {
            get {
                return ResourceManager.GetString("IA_02", resourceCulture);
            }
        }
        
        internal static string IA_10 {
            get {
                return ResourceManager.GetString("IA_10", resourceCulture);
            }
        }
        
        internal static string IA_11 {
            get {
                return ResourceManager.GetString("IA_11", resourceCulture);
            }
        }
        
        internal static string IA_12 {
            get {
                return ResourceManager.GetString("IA_12", resourceCulture);
            }
        }
        
        internal static string IA_13 {
            get {
                return ResourceManager.GetString("IA_13", resourceCulture);
            }
        }
        
        internal static string IA_15 {
            get {
                return ResourceManager.GetString("IA_15", resourceCulture);
            }
        }
        
        internal static string IA_17 {
            get {
                return ResourceManager.GetString("IA_17", resourceCulture);
            }
        }
        
        internal static string IA_20 {
            get {
                return ResourceManager.GetString("IA_20", resourceCulture);
            }
        }
        
        internal static string IA_21 {
            get {
                return ResourceManager.GetString("IA_21", resourceCulture);
            }
        }
        
        internal static string IA_22 {
            get {
                return ResourceManager.GetString("IA_22", resourceCulture);
            }
        }
        
        internal static string IA_23X {
            get {
                return ResourceManager.GetString("IA_23X", resourceCulture);
            }
        }
        
        internal static string IA_240 {
            get {
                return ResourceManager.GetString("IA_240", resourceCulture);
            }
        }
        
        internal static string IA_241 {
            get {
                return ResourceManager.GetString("IA_241", resourceCulture);
            }
        }
        
        internal static string IA_250 {
            get {
                return ResourceManager.GetString("IA_250", resourceCulture);
            }
        }
        
        internal static string IA_251 {
            get {
                return ResourceManager.GetString("IA_251", resourceCulture);
            }
        }
        
        internal static string IA_30 {
            get {
                return ResourceManager.GetString("IA_30", resourceCulture);
            }
        }
        
        internal static string IA_310y {
            get {
                return ResourceManager.GetString("IA_310y", resourceCulture);
            }
        }
        
        internal static string IA_311y {
            get {
                return ResourceManager.GetString("IA_311y", resourceCulture);
            }
        }
        
        internal static string IA_312y {
            get {
                return ResourceManager.GetString("IA_312y", resourceCulture);
            }
        }
    }
}

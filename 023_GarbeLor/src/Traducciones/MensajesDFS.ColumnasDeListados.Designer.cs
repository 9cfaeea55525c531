namespace GarbeLor.Traducciones {
    public partial class MensajesDFS {
        
        internal static string chkPrevisualizar {
            get {
                return ResourceManager.GetString("chkPrevisualizar", resourceCulture);
            }
        }
        
        internal static string CierreAplicaciones {
            get {
                return ResourceManager.GetString("CierreAplicaciones", resourceCulture);
            }
        }
        
        internal static string ClaseAsociada {
            get {
                return ResourceManager.GetString("ClaseAsociada", resourceCulture);
            }
        }
        
        internal static string ClaseSinIA {
            get {
                return ResourceManager.GetString("ClaseSinIA", resourceCulture);
            }
        }
        
        internal static string clave_comunicaciones {
            get {
                return ResourceManager.GetString("clave_comunicaciones", resourceCulture);
            }
        }
        
        internal static string Clave_de_Acceso {
            get {
                return ResourceManager.GetString("Clave_de_Acceso", resourceCulture);
            }
        }
        
        internal static string clave_listados_borrados {
            get {
                return ResourceManager.GetString("clave_listados_borrados", resourceCulture);
            }
        }
        
        internal static string clave_master {
            get {
                return ResourceManager.GetString("clave_master", resourceCulture);
            }
        }
        
        internal static string clave_menu {
            get {
                return ResourceManager.GetString("clave_menu", resourceCulture);
            }
        }
        
        internal static string clave_programaciones {
            get {
                return ResourceManager.GetString("clave_programaciones", resourceCulture);
            }
        }
        
        internal static string clave_vendedores {
            get {
                return ResourceManager.GetString("clave_vendedores", resourceCulture);
            }
        }
        
        internal static string claveIgual {
            get {
                return ResourceManager.GetString("claveIgual", resourceCulture);
            }
        }
        
        internal static string codeNumber {
            get {
                return ResourceManager.GetString("codeNumber", resourceCulture);
            }
        }
        
        internal static string CodigoBarras {
            get {
                return ResourceManager.GetString("CodigoBarras", resourceCulture);
            }
        }
        
        internal static string CodigoBarrasAsociado1 {
            get {
                return ResourceManager.GetString("CodigoBarrasAsociado1", resourceCulture);
            }
        }
        
        internal static string CodigoBarrasAsociado2 {
            get {
                return ResourceManager.GetString("CodigoBarrasAsociado2", resourceCulture);
            }
        }
        
        internal static string CodigoBarrasAsociado3 {
            get {
                return ResourceManager.GetString("CodigoBarrasAsociado3", resourceCulture);
            }
        }
        
        internal static string codigoDeArticulo {
            get {
                return ResourceManager.GetString("codigoDeArticulo", resourceCulture);
            }
        }
        
        internal static string codigoDeEmpleado {
            get {
                return ResourceManager.GetString("codigoDeEmpleado", resourceCulture);
            }
        }
        
        internal static string CodigoIA {
            get {
                return ResourceManager.GetString("CodigoIA", resourceCulture);
            }
        }
        
        internal static string codigoNoValido {
            get {
                return ResourceManager.GetString("codigoNoValido", resourceCulture);
            }
        }
        
        internal static string CodigoQR {
            get {
                return ResourceManager.GetString("CodigoQR", resourceCulture);
            }
        }
        
        internal static string codLicencia {
            get {
                return ResourceManager.GetString("codLicencia", resourceCulture);
            }
        }
        
        internal static string coleccion {
            get {
                return ResourceManager.GetString("coleccion", resourceCulture);
            }
        }
        
        internal static string color {
            get {
                return ResourceManager.GetString("color", resourceCulture);
            }
        }
        
        internal static string colorearFilas {
            get {
                return ResourceManager.GetString("colorearFilas", resourceCulture);
            }
        }
        
        internal static string colorIncorrectoException {
            get {
                return ResourceManager.GetString("colorIncorrectoException", resourceCulture);
            }
        }
        
        internal static string ColorSumatorioParcial {
            get {
                return ResourceManager.GetString("ColorSumatorioParcial", resourceCulture);
            }
        }
        
        internal static string ColorSumatorioSubtotal {
            get {
                return ResourceManager.GetString("ColorSumatorioSubtotal", resourceCulture);
            }
        }
        
        internal static string ColorSumatorioTotal {
            get {
                return ResourceManager.GetString("ColorSumatorioTotal", resourceCulture);
            }
        }
        
        internal static string columnLArticulo {
            get {
                return ResourceManager.GetString("columnLArticulo", resourceCulture);
            }
        }
        
        internal static string columnLBase {
            get {
                return ResourceManager.GetString("columnLBase", resourceCulture);
            }
        }
        
        internal static string columnLBorrado {
            get {
                return ResourceManager.GetString("columnLBorrado", resourceCulture);
            }
        }
        
        internal static string columnLBorrar {
            get {
                return ResourceManager.GetString("columnLBorrar", resourceCulture);
            }
        }
        
        internal static string columnLCantidad {
            get {
                return ResourceManager.GetString("columnLCantidad", resourceCulture);
            }
        }
        
        internal static string columnLCantidad2 {
            get {
                return ResourceManager.GetString("columnLCantidad2", resourceCulture);
            }
        }
        
        internal static string columnLCantidadCompras {
            get {
                return ResourceManager.GetString("columnLCantidadCompras", resourceCulture);
            }
        }
        
        internal static string columnLCantidadFacturada {
            get {
                return ResourceManager.GetString("columnLCantidadFacturada", resourceCulture);
            }
        }
        
        internal static string columnLCantidadFacturada2 {
            get {
                return ResourceManager.GetString("columnLCantidadFacturada2", resourceCulture);
            }
        }
        
        internal static string columnLCantidadRegalada {
            get {
                return ResourceManager.GetString("columnLCantidadRegalada", resourceCulture);
            }
        }
        
        internal static string columnLCantidadReguralizacion {
            get {
                return ResourceManager.GetString("columnLCantidadReguralizacion", resourceCulture);
            }
        }
        
        internal static string columnLCantidadVentas {
            get {
                return ResourceManager.GetString("columnLCantidadVentas", resourceCulture);
            }
        }
        
        internal static string columnLCliente {
            get {
                return ResourceManager.GetString("columnLCliente", resourceCulture);
            }
        }
        
        internal static string columnLClienteProv {
            get {
                return ResourceManager.GetString("columnLClienteProv", resourceCulture);
            }
        }
        
        internal static string columnLClientes {
            get {
                return ResourceManager.GetString("columnLClientes", resourceCulture);
            }
        }
        
        internal static string columnLClientesMayoristas {
            get {
                return ResourceManager.GetString("columnLClientesMayoristas", resourceCulture);
            }
        }
        
        internal static string columnLClientesNegativos {
            get {
                return ResourceManager.GetString("columnLClientesNegativos", resourceCulture);
            }
        }
        
        internal static string columnLCobrado {
            get {
                return ResourceManager.GetString("columnLCobrado", resourceCulture);
            }
        }
        
        internal static string columnLCodBarrasTalonCaja {
            get {
                return ResourceManager.GetString("columnLCodBarrasTalonCaja", resourceCulture);
            }
        }
        
        internal static string columnLCodigo {
            get {
                return ResourceManager.GetString("columnLCodigo", resourceCulture);
            }
        }
        
        internal static string columnLCodigoBarras {
            get {
                return ResourceManager.GetString("columnLCodigoBarras", resourceCulture);
            }
        }
        
        internal static string columnLCodigoCuenta {
            get {
                return ResourceManager.GetString("columnLCodigoCuenta", resourceCulture);
            }
        }
        
        internal static string columnLCodInterno {
            get {
                return ResourceManager.GetString("columnLCodInterno", resourceCulture);
            }
        }
        
        internal static string columnLComportamiento {
            get {
                return ResourceManager.GetString("columnLComportamiento", resourceCulture);
            }
        }
        
        internal static string columnLConcepto {
            get {
                return ResourceManager.GetString("columnLConcepto", resourceCulture);
            }
        }
        
        internal static string columnLContado {
            get {
                return ResourceManager.GetString("columnLContado", resourceCulture);
            }
        }
        
        internal static string columnLCorrecto {
            get {
                return ResourceManager.GetString("columnLCorrecto", resourceCulture);
            }
        }
        
        internal static string columnLCosteSubfamilia {
            get {
                return ResourceManager.GetString("columnLCosteSubfamilia", resourceCulture);
            }
        }
        
        internal static string columnLCPCliente {
            get {
                return ResourceManager.GetString("columnLCPCliente", resourceCulture);
            }
        }
        
        internal static string columnLCuentaPendiente {
            get {
                return ResourceManager.GetString("columnLCuentaPendiente", resourceCulture);
            }
        }
        
        internal static string columnLDecimalesPrecio {
            get {
                return ResourceManager.GetString("columnLDecimalesPrecio", resourceCulture);
            }
        }
        
        internal static string columnLDescripcion {
            get {
                return ResourceManager.GetString("columnLDescripcion", resourceCulture);
            }
        }
        
        internal static string columnLDescripcion1 {
            get {
                return ResourceManager.GetString("columnLDescripcion1", resourceCulture);
            }
        }
        
        internal static string columnLDescuento {
            get {
                return ResourceManager.GetString("columnLDescuento", resourceCulture);
            }
        }
        
        internal static string columnLDia {
            get {
                return ResourceManager.GetString("columnLDia", resourceCulture);
            }
        }
        
        internal static string columnLDiasCaducidad {
            get {
                return ResourceManager.GetString("columnLDiasCaducidad", resourceCulture);
            }
        }
        
        internal static string columnLDiasCongelacion {
            get {
                return ResourceManager.GetString("columnLDiasCongelacion", resourceCulture);
            }
        }
        
        internal static string columnLDiasEntreVencimientos {
            get {
                return ResourceManager.GetString("columnLDiasEntreVencimientos", resourceCulture);
            }
        }
        
        internal static string columnLDiasEnvasado {
            get {
                return ResourceManager.GetString("columnLDiasEnvasado", resourceCulture);
            }
        }
        
        internal static string columnLDiasExtra {
            get {
                return ResourceManager.GetString("columnLDiasExtra", resourceCulture);
            }
        }
        
        internal static string columnLDireccionCliente {
            get {
                return ResourceManager.GetString("columnLDireccionCliente", resourceCulture);
            }
        }
        
        internal static string columnLDNI {
            get {
                return ResourceManager.GetString("columnLDNI", resourceCulture);
            }
        }
        
        internal static string columnLDNICliente {
            get {
                return ResourceManager.GetString("columnLDNICliente", resourceCulture);
            }
        }
        
        internal static string columnLDocumento {
            get {
                return ResourceManager.GetString("columnLDocumento", resourceCulture);
            }
        }
        
        internal static string columnLDtoProntoPago {
            get {
                return ResourceManager.GetString("columnLDtoProntoPago", resourceCulture);
            }
        }
        
        internal static string columnLDtoTotal {
            get {
                return ResourceManager.GetString("columnLDtoTotal", resourceCulture);
            }
        }
        
        internal static string columnLEANScannerArticulo {
            get {
                return ResourceManager.GetString("columnLEANScannerArticulo", resourceCulture);
            }
        }
        
        internal static string columnLEnviado {
            get {
                return ResourceManager.GetString("columnLEnviado", resourceCulture);
            }
        }
        
        internal static string columnLEstado {
            get {
                return ResourceManager.GetString("columnLEstado", resourceCulture);
            }
        }
        
        internal static string columnLEstadoFactura {
            get {
                return ResourceManager.GetString("columnLEstadoFactura", resourceCulture);
            }
        }
        
        internal static string columnLEstadoLinea {
            get {
                return ResourceManager.GetString("columnLEstadoLinea", resourceCulture);
            }
        }
        
        internal static string columnLEstadoTicket {
            get {
                return ResourceManager.GetString("columnLEstadoTicket", resourceCulture);
            }
        }
        
        internal static string columnLFacturada {
            get {
                return ResourceManager.GetString("columnLFacturada", resourceCulture);
            }
        }
        
        internal static string columnLFamilia {
            get {
                return ResourceManager.GetString("columnLFamilia", resourceCulture);
            }
        }
        
        internal static string columnLFDocumento {
            get {
                return ResourceManager.GetString("columnLFDocumento", resourceCulture);
            }
        }
        
        internal static string columnLFecha {
            get {
                return ResourceManager.GetString("columnLFecha", resourceCulture);
            }
        }
        
        internal static string columnLFechaCaducidad {
            get {
                return ResourceManager.GetString("columnLFechaCaducidad", resourceCulture);
            }
        }
        
        internal static string columnLFechaCongelacion {
            get {
                return ResourceManager.GetString("columnLFechaCongelacion", resourceCulture);
            }
        }
        
        internal static string columnLFechaEnvasado {
            get {
                return ResourceManager.GetString("columnLFechaEnvasado", resourceCulture);
            }
        }
        
        internal static string columnLFechaExtra {
            get {
                return ResourceManager.GetString("columnLFechaExtra", resourceCulture);
            }
        }
        
        internal static string columnLFechaUltimaCompra {
            get {
                return ResourceManager.GetString("columnLFechaUltimaCompra", resourceCulture);
            }
        }
        
        internal static string columnLFechaUltimoInventario {
            get {
                return ResourceManager.GetString("columnLFechaUltimoInventario", resourceCulture);
            }
        }
        
        internal static string columnLFechaVencimiento {
            get {
                return ResourceManager.GetString("columnLFechaVencimiento", resourceCulture);
            }
        }
        
        internal static string columnLFormaPago {
            get {
                return ResourceManager.GetString("columnLFormaPago", resourceCulture);
            }
        }
        
        internal static string columnLFPago {
            get {
                return ResourceManager.GetString("columnLFPago", resourceCulture);
            }
        }
        
        internal static string columnLFraccionTramo {
            get {
                return ResourceManager.GetString("columnLFraccionTramo", resourceCulture);
            }
        }
        
        internal static string columnLGrupo {
            get {
                return ResourceManager.GetString("columnLGrupo", resourceCulture);
            }
        }
        
        internal static string columnLHorasCaducidad {
            get {
                return ResourceManager.GetString("columnLHorasCaducidad", resourceCulture);
            }
        }
        
        internal static string columnLHorasCongelacion {
            get {
                return ResourceManager.GetString("columnLHorasCongelacion", resourceCulture);
            }
        }
        
        internal static string columnLHorasEnvasado {
            get {
                return ResourceManager.GetString("columnLHorasEnvasado", resourceCulture);
            }
        }
        
        internal static string columnLHorasExtra {
            get {
                return ResourceManager.GetString("columnLHorasExtra", resourceCulture);
            }
        }
        
        internal static string columnLHorasVencimiento {
            get {
                return ResourceManager.GetString("columnLHorasVencimiento", resourceCulture);
            }
        }
        
        internal static string columnLIdAlbaran {
            get {
                return ResourceManager.GetString("columnLIdAlbaran", resourceCulture);
            }
        }
        
        internal static string columnLIdAlmacen {
            get {
                return ResourceManager.GetString("columnLIdAlmacen", resourceCulture);
            }
        }
        
        internal static string columnLIdArticulo {
            get {
                return ResourceManager.GetString("columnLIdArticulo", resourceCulture);
            }
        }
        
        internal static string columnLIdBalanzaEsclava {
            get {
                return ResourceManager.GetString("columnLIdBalanzaEsclava", resourceCulture);
            }
        }
        
        internal static string columnLIdBalanzaMaestra {
            get {
                return ResourceManager.GetString("columnLIdBalanzaMaestra", resourceCulture);
            }
        }
        
        internal static string columnLIdClase {
            get {
                return ResourceManager.GetString("columnLIdClase", resourceCulture);
            }
        }
        
        internal static string columnLIdCliente {
            get {
                return ResourceManager.GetString("columnLIdCliente", resourceCulture);
            }
        }
        
        internal static string columnLIdDepartamento {
            get {
                return ResourceManager.GetString("columnLIdDepartamento", resourceCulture);
            }
        }
        
        internal static string columnLIdElemAsociado {
            get {
                return ResourceManager.GetString("columnLIdElemAsociado", resourceCulture);
            }
        }
        
        internal static string columnLIdEmpresa {
            get {
                return ResourceManager.GetString("columnLIdEmpresa", resourceCulture);
            }
        }
        
        internal static string columnLIdFactura {
            get {
                return ResourceManager.GetString("columnLIdFactura", resourceCulture);
            }
        }
        
        internal static string columnLIdFamilia {
            get {
                return ResourceManager.GetString("columnLIdFamilia", resourceCulture);
            }
        }
        
        internal static string columnLIdFinDeDia {
            get {
                return ResourceManager.GetString("columnLIdFinDeDia", resourceCulture);
            }
        }
        
        internal static string columnLIdFormaPago {
            get {
                return ResourceManager.GetString("columnLIdFormaPago", resourceCulture);
            }
        }
        
        internal static string columnLIdIngredienteSeccion {
            get {
                return ResourceManager.GetString("columnLIdIngredienteSeccion", resourceCulture);
            }
        }
        
        internal static string columnLIdIVA {
            get {
                return ResourceManager.GetString("columnLIdIVA", resourceCulture);
            }
        }
        
        internal static string columnLIdLineaAlbaran {
            get {
                return ResourceManager.GetString("columnLIdLineaAlbaran", resourceCulture);
            }
        }
        
        internal static string columnLIdLineaFactura {
            get {
                return ResourceManager.GetString("columnLIdLineaFactura", resourceCulture);
            }
        }
        
        internal static string columnLIdLineaOrigen {
            get {
                return ResourceManager.GetString("columnLIdLineaOrigen", resourceCulture);
            }
        }
        
        internal static string columnLIdLineaTicket {
            get {
                return ResourceManager.GetString("columnLIdLineaTicket", resourceCulture);
            }
        }
        
        internal static string columnLIdOfertaTemporal {
            get {
                return ResourceManager.GetString("columnLIdOfertaTemporal", resourceCulture);
            }
        }
        
        internal static string columnLIdOrigen {
            get {
                return ResourceManager.GetString("columnLIdOrigen", resourceCulture);
            }
        }
        
        internal static string columnLIdProveedor {
            get {
                return ResourceManager.GetString("columnLIdProveedor", resourceCulture);
            }
        }
        
        internal static string columnLIdSeccion {
            get {
                return ResourceManager.GetString("columnLIdSeccion", resourceCulture);
            }
        }
        
        internal static string columnLIdSubFamilia {
            get {
                return ResourceManager.GetString("columnLIdSubFamilia", resourceCulture);
            }
        }
        
        internal static string columnLIdTaraSeccion {
            get {
                return ResourceManager.GetString("columnLIdTaraSeccion", resourceCulture);
            }
        }
        
        internal static string columnLIdTextoExtendido {
            get {
                return ResourceManager.GetString("columnLIdTextoExtendido", resourceCulture);
            }
        }
        
        internal static string columnLIdTicket {
            get {
                return ResourceManager.GetString("columnLIdTicket", resourceCulture);
            }
        }
        
        internal static string columnLIdTienda {
            get {
                return ResourceManager.GetString("columnLIdTienda", resourceCulture);
            }
        }
        
        internal static string columnLIdVencimiento {
            get {
                return ResourceManager.GetString("columnLIdVencimiento", resourceCulture);
            }
        }
        
        internal static string columnLIdVendedor {
            get {
                return ResourceManager.GetString("columnLIdVendedor", resourceCulture);
            }
        }
        
        internal static string columnLImporte {
            get {
                return ResourceManager.GetString("columnLImporte", resourceCulture);
            }
        }
        
        internal static string columnLImporte_Tickets {
            get {
                return ResourceManager.GetString("columnLImporte_Tickets", resourceCulture);
            }
        }
        
        internal static string columnLImporteCobrado {
            get {
                return ResourceManager.GetString("columnLImporteCobrado", resourceCulture);
            }
        }
        
        internal static string columnLImporteCompras {
            get {
                return ResourceManager.GetString("columnLImporteCompras", resourceCulture);
            }
        }
        
        internal static string columnLImporteConDtoTotal {
            get {
                return ResourceManager.GetString("columnLImporteConDtoTotal", resourceCulture);
            }
        }
        
        internal static string columnLImporteConIVASinDtoL {
            get {
                return ResourceManager.GetString("columnLImporteConIVASinDtoL", resourceCulture);
            }
        }
        
        internal static string columnLImporteDelDescuento {
            get {
                return ResourceManager.GetString("columnLImporteDelDescuento", resourceCulture);
            }
        }
        
        internal static string columnLImporteDelIVAConDtoL {
            get {
                return ResourceManager.GetString("columnLImporteDelIVAConDtoL", resourceCulture);
            }
        }
        
        internal static string columnLImporteDelIVAConDtoLConDtoTotal {
            get {
                return ResourceManager.GetString("columnLImporteDelIVAConDtoLConDtoTotal", resourceCulture);
            }
        }
        
        internal static string columnLImporteDelRedondeo {
            get {
                return ResourceManager.GetString("columnLImporteDelRedondeo", resourceCulture);
            }
        }
        
        internal static string columnLImporteDescuento {
            get {
                return ResourceManager.GetString("columnLImporteDescuento", resourceCulture);
            }
        }
        
        internal static string columnLImporteDescuento2 {
            get {
                return ResourceManager.GetString("columnLImporteDescuento2", resourceCulture);
            }
        }
        
        internal static string columnLImporteDescuento3 {
            get {
                return ResourceManager.GetString("columnLImporteDescuento3", resourceCulture);
            }
        }
        
        internal static string columnLImporteDevuelto {
            get {
                return ResourceManager.GetString("columnLImporteDevuelto", resourceCulture);
            }
        }
        
        internal static string columnLImporteDtoTotalSinIVA {
            get {
                return ResourceManager.GetString("columnLImporteDtoTotalSinIVA", resourceCulture);
            }
        }
        
        internal static string columnLImporteEntregado {
            get {
                return ResourceManager.GetString("columnLImporteEntregado", resourceCulture);
            }
        }
        
        internal static string columnLImporteFormaPago {
            get {
                return ResourceManager.GetString("columnLImporteFormaPago", resourceCulture);
            }
        }
        
        internal static string columnLImporteIVA {
            get {
                return ResourceManager.GetString("columnLImporteIVA", resourceCulture);
            }
        }
        
        internal static string columnLImporteLineas {
            get {
                return ResourceManager.GetString("columnLImporteLineas", resourceCulture);
            }
        }
        
        internal static string columnLImporteLineas2 {
            get {
                return ResourceManager.GetString("columnLImporteLineas2", resourceCulture);
            }
        }
        
        internal static string columnLImporteLineas3 {
            get {
                return ResourceManager.GetString("columnLImporteLineas3", resourceCulture);
            }
        }
        
        internal static string columnLImporteMayoristas {
            get {
                return ResourceManager.GetString("columnLImporteMayoristas", resourceCulture);
            }
        }
        
        internal static string columnLImporteMedio {
            get {
                return ResourceManager.GetString("columnLImporteMedio", resourceCulture);
            }
        }
        
        internal static string columnLImporteNegativos {
            get {
                return ResourceManager.GetString("columnLImporteNegativos", resourceCulture);
            }
        }
        
        internal static string columnLImporteNoPesados {
            get {
                return ResourceManager.GetString("columnLImporteNoPesados", resourceCulture);
            }
        }
        
        internal static string columnLImportePesados {
            get {
                return ResourceManager.GetString("columnLImportePesados", resourceCulture);
            }
        }
        
        internal static string columnLImportePteSaldar {
            get {
                return ResourceManager.GetString("columnLImportePteSaldar", resourceCulture);
            }
        }
        
        internal static string columnLImporteSinIVAConDtoL {
            get {
                return ResourceManager.GetString("columnLImporteSinIVAConDtoL", resourceCulture);
            }
        }
        
        internal static string columnLImporteSinIVAConDtoLConDtoTotal {
            get {
                return ResourceManager.GetString("columnLImporteSinIVAConDtoLConDtoTotal", resourceCulture);
            }
        }
        
        internal static string columnLImporteSinIVASinDtoL {
            get {
                return ResourceManager.GetString("columnLImporteSinIVASinDtoL", resourceCulture);
            }
        }
        
        internal static string columnLImporteSinOferta {
            get {
                return ResourceManager.GetString("columnLImporteSinOferta", resourceCulture);
            }
        }
        
        internal static string columnLImporteSinRedondeo {
            get {
                return ResourceManager.GetString("columnLImporteSinRedondeo", resourceCulture);
            }
        }
        
        internal static string columnLImporteTotal {
            get {
                return ResourceManager.GetString("columnLImporteTotal", resourceCulture);
            }
        }
        
        internal static string columnLImporteTotal2 {
            get {
                return ResourceManager.GetString("columnLImporteTotal2", resourceCulture);
            }
        }
        
        internal static string columnLImporteTotal3 {
            get {
                return ResourceManager.GetString("columnLImporteTotal3", resourceCulture);
            }
        }
        
        internal static string columnLImporteTotalDelIVAConDtoLConDtoTotal {
            get {
                return ResourceManager.GetString("columnLImporteTotalDelIVAConDtoLConDtoTotal", resourceCulture);
            }
        }
        
        internal static string columnLImporteTotalSinIVAConDtoL {
            get {
                return ResourceManager.GetString("columnLImporteTotalSinIVAConDtoL", resourceCulture);
            }
        }
        
        internal static string columnLImporteTotalSinIVAConDtoLConDtoTotal {
            get {
                return ResourceManager.GetString("columnLImporteTotalSinIVAConDtoLConDtoTotal", resourceCulture);
            }
        }
        
        internal static string columnLImporteUltimaCompra {
            get {
                return ResourceManager.GetString("columnLImporteUltimaCompra", resourceCulture);
            }
        }
        
        internal static string columnLImporteVencimiento {
            get {
                return ResourceManager.GetString("columnLImporteVencimiento", resourceCulture);
            }
        }
        
        internal static string columnLImporteVentas {
            get {
                return ResourceManager.GetString("columnLImporteVentas", resourceCulture);
            }
        }
        
        internal static string columnLImpRegularizacion {
            get {
                return ResourceManager.GetString("columnLImpRegularizacion", resourceCulture);
            }
        }
        
        internal static string columnLIncrementoPrecioEstandar {
            get {
                return ResourceManager.GetString("columnLIncrementoPrecioEstandar", resourceCulture);
            }
        }
        
        internal static string columnLLibres {
            get {
                return ResourceManager.GetString("columnLLibres", resourceCulture);
            }
        }
        
        internal static string columnLLiquidado {
            get {
                return ResourceManager.GetString("columnLLiquidado", resourceCulture);
            }
        }
        
        internal static string columnLLogoEtiqueta {
            get {
                return ResourceManager.GetString("columnLLogoEtiqueta", resourceCulture);
            }
        }
        
        internal static string columnLLoteAnimal {
            get {
                return ResourceManager.GetString("columnLLoteAnimal", resourceCulture);
            }
        }
        
        internal static string columnLMargen1 {
            get {
                return ResourceManager.GetString("columnLMargen1", resourceCulture);
            }
        }
        
        internal static string columnLMargen2 {
            get {
                return ResourceManager.GetString("columnLMargen2", resourceCulture);
            }
        }
        
        internal static string columnLMargen3 {
            get {
                return ResourceManager.GetString("columnLMargen3", resourceCulture);
            }
        }
        
        internal static string columnLMargen4 {
            get {
                return ResourceManager.GetString("columnLMargen4", resourceCulture);
            }
        }
        
        internal static string columnLMinutosCaducidad {
            get {
                return ResourceManager.GetString("columnLMinutosCaducidad", resourceCulture);
            }
        }
        
        internal static string columnLMinutosCongelacion {
            get {
                return ResourceManager.GetString("columnLMinutosCongelacion", resourceCulture);
            }
        }
        
        internal static string columnLMinutosExtra {
            get {
                return ResourceManager.GetString("columnLMinutosExtra", resourceCulture);
            }
        }
        
        internal static string columnLModificado {
            get {
                return ResourceManager.GetString("columnLModificado", resourceCulture);
            }
        }
        
        internal static string columnLMoneda {
            get {
                return ResourceManager.GetString("columnLMoneda", resourceCulture);
            }
        }
        
        internal static string columnLNºFactura {
            get {
                return ResourceManager.GetString("columnLNºFactura", resourceCulture);
            }
        }
        
        internal static string columnLNombreBalanzaEsclava {
            get {
                return ResourceManager.GetString("columnLNombreBalanzaEsclava", resourceCulture);
            }
        }
        
        internal static string columnLNombreBalanzaMaestra {
            get {
                return ResourceManager.GetString("columnLNombreBalanzaMaestra", resourceCulture);
            }
        }
        
        internal static string columnLNombreBanco {
            get {
                return ResourceManager.GetString("columnLNombreBanco", resourceCulture);
            }
        }
        
        internal static string columnLNombreClase {
            get {
                return ResourceManager.GetString("columnLNombreClase", resourceCulture);
            }
        }
        
        internal static string columnLNombreCliente {
            get {
                return ResourceManager.GetString("columnLNombreCliente", resourceCulture);
            }
        }
        
        internal static string columnLNombreDepartamento {
            get {
                return ResourceManager.GetString("columnLNombreDepartamento", resourceCulture);
            }
        }
        
        internal static string columnLNombreElemAsociado {
            get {
                return ResourceManager.GetString("columnLNombreElemAsociado", resourceCulture);
            }
        }
        
        internal static string columnLNombreEmpresa {
            get {
                return ResourceManager.GetString("columnLNombreEmpresa", resourceCulture);
            }
        }
        
        internal static string columnLNombreEsclava {
            get {
                return ResourceManager.GetString("columnLNombreEsclava", resourceCulture);
            }
        }
        
        internal static string columnLNombreFamilia {
            get {
                return ResourceManager.GetString("columnLNombreFamilia", resourceCulture);
            }
        }
        
        internal static string columnLNombreMaestra {
            get {
                return ResourceManager.GetString("columnLNombreMaestra", resourceCulture);
            }
        }
        
        internal static string columnLNombreSeccion {
            get {
                return ResourceManager.GetString("columnLNombreSeccion", resourceCulture);
            }
        }
        
        internal static string columnLNombreSubFamilia {
            get {
                return ResourceManager.GetString("columnLNombreSubFamilia", resourceCulture);
            }
        }
        
        internal static string columnLNombreTexto {
            get {
                return ResourceManager.GetString("columnLNombreTexto", resourceCulture);
            }
        }
        
        internal static string columnLNombreTienda {
            get {
                return ResourceManager.GetString("columnLNombreTienda", resourceCulture);
            }
        }
        
        internal static string columnLNombreVendedor {
            get {
                return ResourceManager.GetString("columnLNombreVendedor", resourceCulture);
            }
        }
        
        internal static string columnLNumAlbaran {
            get {
                return ResourceManager.GetString("columnLNumAlbaran", resourceCulture);
            }
        }
        
        internal static string columnLNumeroLineas {
            get {
                return ResourceManager.GetString("columnLNumeroLineas", resourceCulture);
            }
        }
        
        internal static string columnLNumeroOrigen {
            get {
                return ResourceManager.GetString("columnLNumeroOrigen", resourceCulture);
            }
        }
        
        internal static string columnLNumeroVencimientos {
            get {
                return ResourceManager.GetString("columnLNumeroVencimientos", resourceCulture);
            }
        }
        
        internal static string columnLNumFactura {
            get {
                return ResourceManager.GetString("columnLNumFactura", resourceCulture);
            }
        }
        
        internal static string columnLNumFinDeDia {
            get {
                return ResourceManager.GetString("columnLNumFinDeDia", resourceCulture);
            }
        }
        
        internal static string columnLNumLineas {
            get {
                return ResourceManager.GetString("columnLNumLineas", resourceCulture);
            }
        }
        
        internal static string columnLNumTicket {
            get {
                return ResourceManager.GetString("columnLNumTicket", resourceCulture);
            }
        }
        
        internal static string columnLOperacion {
            get {
                return ResourceManager.GetString("columnLOperacion", resourceCulture);
            }
        }
        
        internal static string columnLOperacionesDevueltos {
            get {
                return ResourceManager.GetString("columnLOperacionesDevueltos", resourceCulture);
            }
        }
        
        internal static string columnLOperacionesNoPesados {
            get {
                return ResourceManager.GetString("columnLOperacionesNoPesados", resourceCulture);
            }
        }
        
        internal static string columnLOperacionesPesados {
            get {
                return ResourceManager.GetString("columnLOperacionesPesados", resourceCulture);
            }
        }
        
        internal static string columnLPagosACuenta {
            get {
                return ResourceManager.GetString("columnLPagosACuenta", resourceCulture);
            }
        }
        
        internal static string columnLPeso {
            get {
                return ResourceManager.GetString("columnLPeso", resourceCulture);
            }
        }
        
        internal static string columnLPesoFijo {
            get {
                return ResourceManager.GetString("columnLPesoFijo", resourceCulture);
            }
        }
        
        internal static string columnLPesoPieza {
            get {
                return ResourceManager.GetString("columnLPesoPieza", resourceCulture);
            }
        }
        
        internal static string columnLPesoRegalado {
            get {
                return ResourceManager.GetString("columnLPesoRegalado", resourceCulture);
            }
        }
    }
}

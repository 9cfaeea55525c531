namespace GarbeLor.Traducciones {
    public partial class MensajesDFS {
        
        internal static string dat_ticket_cabecera_DatosFiscales {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_DatosFiscales", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_DireccionLogica {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_DireccionLogica", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_DuracionTicket {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_DuracionTicket", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_Fecha {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_Fecha", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_IdBalanzaMaestra {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_IdBalanzaMaestra", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_IdCliente {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_IdCliente", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_IdTienda {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_IdTienda", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_IdVendedor {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_IdVendedor", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_ImporteLineas {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_ImporteLineas", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_ImporteTotal {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_ImporteTotal", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_ImporteTotalSinIVAConDtoLConDtoTotal {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_ImporteTotalSinIVAConDtoLConDtoTotal", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_NombreBalanzaMaestra {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_NombreBalanzaMaestra", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_NombreCliente {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_NombreCliente", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_NombreTienda {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_NombreTienda", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_NombreVendedor {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_NombreVendedor", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_NumTicket {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_NumTicket", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_PorcDescuento {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_PorcDescuento", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_PrecioEstandar {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_PrecioEstandar", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_SerieLIdFinDeDia {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_SerieLIdFinDeDia", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_Tipo {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_Tipo", resourceCulture);
            }
        }
        
        internal static string dat_ticket_cabecera_TipoVenta {
            get {
                return ResourceManager.GetString("dat_ticket_cabecera_TipoVenta", resourceCulture);
            }
        }
        
        internal static string dat_ticket_forma_pago_IdFormaPago {
            get {
                return ResourceManager.GetString("dat_ticket_forma_pago_IdFormaPago", resourceCulture);
            }
        }
        
        internal static string dat_tienda_Almacen {
            get {
                return ResourceManager.GetString("dat_tienda_Almacen", resourceCulture);
            }
        }
        
        internal static string dat_tienda_BaseDatos {
            get {
                return ResourceManager.GetString("dat_tienda_BaseDatos", resourceCulture);
            }
        }
        
        internal static string dat_tienda_CIF_VAT {
            get {
                return ResourceManager.GetString("dat_tienda_CIF_VAT", resourceCulture);
            }
        }
        
        internal static string dat_tienda_CodBarrasEtiquetas {
            get {
                return ResourceManager.GetString("dat_tienda_CodBarrasEtiquetas", resourceCulture);
            }
        }
        
        internal static string dat_tienda_CodBarrasPreenvasado {
            get {
                return ResourceManager.GetString("dat_tienda_CodBarrasPreenvasado", resourceCulture);
            }
        }
        
        internal static string dat_tienda_CodBarrasTickets {
            get {
                return ResourceManager.GetString("dat_tienda_CodBarrasTickets", resourceCulture);
            }
        }
        
        internal static string dat_tienda_Dir_IP {
            get {
                return ResourceManager.GetString("dat_tienda_Dir_IP", resourceCulture);
            }
        }
        
        internal static string dat_tienda_Direccion {
            get {
                return ResourceManager.GetString("dat_tienda_Direccion", resourceCulture);
            }
        }
        
        internal static string dat_tienda_FormatoEtiquetasPesadas {
            get {
                return ResourceManager.GetString("dat_tienda_FormatoEtiquetasPesadas", resourceCulture);
            }
        }
        
        internal static string dat_tienda_FormatoEtiquetasUnitarias {
            get {
                return ResourceManager.GetString("dat_tienda_FormatoEtiquetasUnitarias", resourceCulture);
            }
        }
        
        internal static string dat_tienda_Formatos {
            get {
                return ResourceManager.GetString("dat_tienda_Formatos", resourceCulture);
            }
        }
        
        internal static string dat_tienda_FormatosCodBarras {
            get {
                return ResourceManager.GetString("dat_tienda_FormatosCodBarras", resourceCulture);
            }
        }
        
        internal static string dat_tienda_FormatosImpresion {
            get {
                return ResourceManager.GetString("dat_tienda_FormatosImpresion", resourceCulture);
            }
        }
        
        internal static string dat_tienda_FormatoTalonCaja {
            get {
                return ResourceManager.GetString("dat_tienda_FormatoTalonCaja", resourceCulture);
            }
        }
        
        internal static string dat_tienda_FormatoTickets {
            get {
                return ResourceManager.GetString("dat_tienda_FormatoTickets", resourceCulture);
            }
        }
        
        internal static string dat_tienda_IdTarifa {
            get {
                return ResourceManager.GetString("dat_tienda_IdTarifa", resourceCulture);
            }
        }
        
        internal static string dat_tienda_IdTienda {
            get {
                return ResourceManager.GetString("dat_tienda_IdTienda", resourceCulture);
            }
        }
        
        internal static string dat_tienda_Importe {
            get {
                return ResourceManager.GetString("dat_tienda_Importe", resourceCulture);
            }
        }
        
        internal static string dat_tienda_mostrarVentanaError {
            get {
                return ResourceManager.GetString("dat_tienda_mostrarVentanaError", resourceCulture);
            }
        }
        
        internal static string dat_tienda_Nombre {
            get {
                return ResourceManager.GetString("dat_tienda_Nombre", resourceCulture);
            }
        }
        
        internal static string dat_tienda_Ofertas {
            get {
                return ResourceManager.GetString("dat_tienda_Ofertas", resourceCulture);
            }
        }
        
        internal static string dat_tienda_PasswDB {
            get {
                return ResourceManager.GetString("dat_tienda_PasswDB", resourceCulture);
            }
        }
        
        internal static string dat_tienda_Poblacion {
            get {
                return ResourceManager.GetString("dat_tienda_Poblacion", resourceCulture);
            }
        }
        
        internal static string dat_tienda_Port {
            get {
                return ResourceManager.GetString("dat_tienda_Port", resourceCulture);
            }
        }
        
        internal static string dat_tienda_Provincia {
            get {
                return ResourceManager.GetString("dat_tienda_Provincia", resourceCulture);
            }
        }
        
        internal static string dat_tienda_PuntosActivados {
            get {
                return ResourceManager.GetString("dat_tienda_PuntosActivados", resourceCulture);
            }
        }
        
        internal static string dat_tienda_PuntosFidelidad {
            get {
                return ResourceManager.GetString("dat_tienda_PuntosFidelidad", resourceCulture);
            }
        }
        
        internal static string dat_tienda_TimeOutConnection {
            get {
                return ResourceManager.GetString("dat_tienda_TimeOutConnection", resourceCulture);
            }
        }
        
        internal static string dat_tienda_TipoBase {
            get {
                return ResourceManager.GetString("dat_tienda_TipoBase", resourceCulture);
            }
        }
        
        internal static string dat_tienda_Titulo {
            get {
                return ResourceManager.GetString("dat_tienda_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_tienda_UserDB {
            get {
                return ResourceManager.GetString("dat_tienda_UserDB", resourceCulture);
            }
        }
        
        internal static string dat_tipo_Comportamiento {
            get {
                return ResourceManager.GetString("dat_tipo_Comportamiento", resourceCulture);
            }
        }
        
        internal static string dat_tipo_Devolucion {
            get {
                return ResourceManager.GetString("dat_tipo_Devolucion", resourceCulture);
            }
        }
        
        internal static string dat_tipo_IdTipo {
            get {
                return ResourceManager.GetString("dat_tipo_IdTipo", resourceCulture);
            }
        }
        
        internal static string dat_tipo_NombreTipo {
            get {
                return ResourceManager.GetString("dat_tipo_NombreTipo", resourceCulture);
            }
        }
        
        internal static string dat_tipo_PesoFijo {
            get {
                return ResourceManager.GetString("dat_tipo_PesoFijo", resourceCulture);
            }
        }
        
        internal static string dat_tipo_Titulo {
            get {
                return ResourceManager.GetString("dat_tipo_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_txtextendido_IdTxtExtendido {
            get {
                return ResourceManager.GetString("dat_txtextendido_IdTxtExtendido", resourceCulture);
            }
        }
        
        internal static string dat_txtextendido_Titulo {
            get {
                return ResourceManager.GetString("dat_txtextendido_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_txtextendido_TxtExtendido {
            get {
                return ResourceManager.GetString("dat_txtextendido_TxtExtendido", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_CodInterno {
            get {
                return ResourceManager.GetString("dat_vendedor_CodInterno", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_CodPostal {
            get {
                return ResourceManager.GetString("dat_vendedor_CodPostal", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_Comision {
            get {
                return ResourceManager.GetString("dat_vendedor_Comision", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_Direccion {
            get {
                return ResourceManager.GetString("dat_vendedor_Direccion", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_DNI {
            get {
                return ResourceManager.GetString("dat_vendedor_DNI", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_Foto {
            get {
                return ResourceManager.GetString("dat_vendedor_Foto", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_IdDepartamento {
            get {
                return ResourceManager.GetString("dat_vendedor_IdDepartamento", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_IdEstado {
            get {
                return ResourceManager.GetString("dat_vendedor_IdEstado", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_IdGrupo {
            get {
                return ResourceManager.GetString("dat_vendedor_IdGrupo", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_IdVendedor {
            get {
                return ResourceManager.GetString("dat_vendedor_IdVendedor", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_MemoriaSerieL {
            get {
                return ResourceManager.GetString("dat_vendedor_MemoriaSerieL", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_Nombre {
            get {
                return ResourceManager.GetString("dat_vendedor_Nombre", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_NombreGrupo {
            get {
                return ResourceManager.GetString("dat_vendedor_NombreGrupo", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_Observaciones {
            get {
                return ResourceManager.GetString("dat_vendedor_Observaciones", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_Poblacion {
            get {
                return ResourceManager.GetString("dat_vendedor_Poblacion", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_Provincia {
            get {
                return ResourceManager.GetString("dat_vendedor_Provincia", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_Telefono1 {
            get {
                return ResourceManager.GetString("dat_vendedor_Telefono1", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_Telefono2 {
            get {
                return ResourceManager.GetString("dat_vendedor_Telefono2", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_Telefono3 {
            get {
                return ResourceManager.GetString("dat_vendedor_Telefono3", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_Titulo {
            get {
                return ResourceManager.GetString("dat_vendedor_Titulo", resourceCulture);
            }
        }
        
        internal static string Datos {
            get {
                return ResourceManager.GetString("Datos", resourceCulture);
            }
        }
        
        internal static string Datos1 {
            get {
                return ResourceManager.GetString("Datos1", resourceCulture);
            }
        }
        
        internal static string Datos2 {
            get {
                return ResourceManager.GetString("Datos2", resourceCulture);
            }
        }
        
        internal static string Datos3 {
            get {
                return ResourceManager.GetString("Datos3", resourceCulture);
            }
        }
        
        internal static string Datos4 {
            get {
                return ResourceManager.GetString("Datos4", resourceCulture);
            }
        }
        
        internal static string DatosAdicionalesUtilizados {
            get {
                return ResourceManager.GetString("DatosAdicionalesUtilizados", resourceCulture);
            }
        }
        
        internal static string datosAImportar {
            get {
                return ResourceManager.GetString("datosAImportar", resourceCulture);
            }
        }
        
        internal static string DatosArticulos {
            get {
                return ResourceManager.GetString("DatosArticulos", resourceCulture);
            }
        }
        
        internal static string DatosBasicos {
            get {
                return ResourceManager.GetString("DatosBasicos", resourceCulture);
            }
        }
        
        internal static string datosBorradosCorrectamente {
            get {
                return ResourceManager.GetString("datosBorradosCorrectamente", resourceCulture);
            }
        }
        
        internal static string DatosGenerales {
            get {
                return ResourceManager.GetString("DatosGenerales", resourceCulture);
            }
        }
        
        internal static string datosInsertadosCorrectamente {
            get {
                return ResourceManager.GetString("datosInsertadosCorrectamente", resourceCulture);
            }
        }
        
        internal static string datosModificadosCorrectamente {
            get {
                return ResourceManager.GetString("datosModificadosCorrectamente", resourceCulture);
            }
        }
        
        internal static string DatosTecnicos {
            get {
                return ResourceManager.GetString("DatosTecnicos", resourceCulture);
            }
        }
        
        internal static string DatosVendedores {
            get {
                return ResourceManager.GetString("DatosVendedores", resourceCulture);
            }
        }
        
        internal static string DebeInsertarQ {
            get {
                return ResourceManager.GetString("DebeInsertarQ", resourceCulture);
            }
        }
        
        internal static string Decimal1 {
            get {
                return ResourceManager.GetString("Decimal1", resourceCulture);
            }
        }
        
        internal static string decimales {
            get {
                return ResourceManager.GetString("decimales", resourceCulture);
            }
        }
        
        internal static string Decimales2 {
            get {
                return ResourceManager.GetString("Decimales2", resourceCulture);
            }
        }
        
        internal static string Decimales3 {
            get {
                return ResourceManager.GetString("Decimales3", resourceCulture);
            }
        }
        
        internal static string DecimalesNoValidos {
            get {
                return ResourceManager.GetString("DecimalesNoValidos", resourceCulture);
            }
        }
        
        internal static string DecimalesPeso {
            get {
                return ResourceManager.GetString("DecimalesPeso", resourceCulture);
            }
        }
        
        internal static string DecimalesPesoBalanza {
            get {
                return ResourceManager.GetString("DecimalesPesoBalanza", resourceCulture);
            }
        }
        
        internal static string defecto {
            get {
                return ResourceManager.GetString("defecto", resourceCulture);
            }
        }
        
        internal static string Delantero {
            get {
                return ResourceManager.GetString("Delantero", resourceCulture);
            }
        }
        
        internal static string desactivar {
            get {
                return ResourceManager.GetString("desactivar", resourceCulture);
            }
        }
        
        internal static string desactivarTesteo {
            get {
                return ResourceManager.GetString("desactivarTesteo", resourceCulture);
            }
        }
        
        internal static string Desconectado {
            get {
                return ResourceManager.GetString("Desconectado", resourceCulture);
            }
        }
        
        internal static string Desconectar {
            get {
                return ResourceManager.GetString("Desconectar", resourceCulture);
            }
        }
        
        internal static string Descuento {
            get {
                return ResourceManager.GetString("Descuento", resourceCulture);
            }
        }
        
        internal static string DescuentoLinea {
            get {
                return ResourceManager.GetString("DescuentoLinea", resourceCulture);
            }
        }
        
        internal static string descuentoNoSuperiorAl100 {
            get {
                return ResourceManager.GetString("descuentoNoSuperiorAl100", resourceCulture);
            }
        }
        
        internal static string DescuentoTicket {
            get {
                return ResourceManager.GetString("DescuentoTicket", resourceCulture);
            }
        }
        
        internal static string desdeLafecha {
            get {
                return ResourceManager.GetString("desdeLafecha", resourceCulture);
            }
        }
        
        internal static string deseaContinuar {
            get {
                return ResourceManager.GetString("deseaContinuar", resourceCulture);
            }
        }
        
        internal static string Deshacer {
            get {
                return ResourceManager.GetString("Deshacer", resourceCulture);
            }
        }
        
        internal static string Desmarcar {
            get {
                return ResourceManager.GetString("Desmarcar", resourceCulture);
            }
        }
        
        internal static string desmarcarTodos {
            get {
                return ResourceManager.GetString("desmarcarTodos", resourceCulture);
            }
        }
        
        internal static string Destino {
            get {
                return ResourceManager.GetString("Destino", resourceCulture);
            }
        }
        
        internal static string Detalle {
            get {
                return ResourceManager.GetString("Detalle", resourceCulture);
            }
        }
        
        internal static string Diaria {
            get {
                return ResourceManager.GetString("Diaria", resourceCulture);
            }
        }
        
        internal static string dias {
            get {
                return ResourceManager.GetString("dias", resourceCulture);
            }
        }
        
        internal static string dibal_500_selfservice_100 {
            get {
                return ResourceManager.GetString("dibal_500_selfservice_100", resourceCulture);
            }
        }
        
        internal static string dibal_500_selfservice_150 {
            get {
                return ResourceManager.GetString("dibal_500_selfservice_150", resourceCulture);
            }
        }
        
        internal static string dibal_500_selfservice_208 {
            get {
                return ResourceManager.GetString("dibal_500_selfservice_208", resourceCulture);
            }
        }
        
        internal static string dibal_l_850_70 {
            get {
                return ResourceManager.GetString("dibal_l_850_70", resourceCulture);
            }
        }
        
        internal static string dibal_l_860 {
            get {
                return ResourceManager.GetString("dibal_l_860", resourceCulture);
            }
        }
        
        internal static string dibal_l_864 {
            get {
                return ResourceManager.GetString("dibal_l_864", resourceCulture);
            }
        }
        
        internal static string dibal_l_865 {
            get {
                return ResourceManager.GetString("dibal_l_865", resourceCulture);
            }
        }
        
        internal static string dibal_l_selfservice_100 {
            get {
                return ResourceManager.GetString("dibal_l_selfservice_100", resourceCulture);
            }
        }
        
        internal static string dibal_l_selfservice_150 {
            get {
                return ResourceManager.GetString("dibal_l_selfservice_150", resourceCulture);
            }
        }
        
        internal static string dibal_l_selfservice_150_15 {
            get {
                return ResourceManager.GetString("dibal_l_selfservice_150_15", resourceCulture);
            }
        }
        
        internal static string dibal_l5_75_10 {
            get {
                return ResourceManager.GetString("dibal_l5_75_10", resourceCulture);
            }
        }
        
        internal static string dibal_l5_864 {
            get {
                return ResourceManager.GetString("dibal_l5_864", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_105_10 {
            get {
                return ResourceManager.GetString("dibal_mistral_105_10", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_105_10_torre {
            get {
                return ResourceManager.GetString("dibal_mistral_105_10_torre", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_105_4 {
            get {
                return ResourceManager.GetString("dibal_mistral_105_4", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_105_4_torre {
            get {
                return ResourceManager.GetString("dibal_mistral_105_4_torre", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_75_5 {
            get {
                return ResourceManager.GetString("dibal_mistral_75_5", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_75_5_torre {
            get {
                return ResourceManager.GetString("dibal_mistral_75_5_torre", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_76_10 {
            get {
                return ResourceManager.GetString("dibal_mistral_76_10", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_76_4 {
            get {
                return ResourceManager.GetString("dibal_mistral_76_4", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_76_5 {
            get {
                return ResourceManager.GetString("dibal_mistral_76_5", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_alphanumeric_75_10 {
            get {
                return ResourceManager.GetString("dibal_mistral_alphanumeric_75_10", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_alphanumeric_75_4 {
            get {
                return ResourceManager.GetString("dibal_mistral_alphanumeric_75_4", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_alphanumeric_75_5 {
            get {
                return ResourceManager.GetString("dibal_mistral_alphanumeric_75_5", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_alphanumeric_76_10 {
            get {
                return ResourceManager.GetString("dibal_mistral_alphanumeric_76_10", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_alphanumeric_76_4 {
            get {
                return ResourceManager.GetString("dibal_mistral_alphanumeric_76_4", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_alphanumeric_76_5 {
            get {
                return ResourceManager.GetString("dibal_mistral_alphanumeric_76_5", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_bluegraphic_75_10 {
            get {
                return ResourceManager.GetString("dibal_mistral_bluegraphic_75_10", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_bluegraphic_75_4 {
            get {
                return ResourceManager.GetString("dibal_mistral_bluegraphic_75_4", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_bluegraphic_76_10 {
            get {
                return ResourceManager.GetString("dibal_mistral_bluegraphic_76_10", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_bluegraphic_76_4 {
            get {
                return ResourceManager.GetString("dibal_mistral_bluegraphic_76_4", resourceCulture);
            }
        }
        
        internal static string dibal_mistral_pos_105_4 {
            get {
                return ResourceManager.GetString("dibal_mistral_pos_105_4", resourceCulture);
            }
        }
        
        internal static string dibal_star_105_20 {
            get {
                return ResourceManager.GetString("dibal_star_105_20", resourceCulture);
            }
        }
        
        internal static string dibal_star_105_4 {
            get {
                return ResourceManager.GetString("dibal_star_105_4", resourceCulture);
            }
        }
        
        internal static string dibal_star_135_20 {
            get {
                return ResourceManager.GetString("dibal_star_135_20", resourceCulture);
            }
        }
        
        internal static string dibal_star_140_20 {
            get {
                return ResourceManager.GetString("dibal_star_140_20", resourceCulture);
            }
        }
        
        internal static string dibal_star_alphanumeric_75_20 {
            get {
                return ResourceManager.GetString("dibal_star_alphanumeric_75_20", resourceCulture);
            }
        }
        
        internal static string dibal_star_bluegraphic_75_20 {
            get {
                return ResourceManager.GetString("dibal_star_bluegraphic_75_20", resourceCulture);
            }
        }
        
        internal static string dibal_star_selfservice_150_20 {
            get {
                return ResourceManager.GetString("dibal_star_selfservice_150_20", resourceCulture);
            }
        }
        
        internal static string dibal_star_selfservice_208_20 {
            get {
                return ResourceManager.GetString("dibal_star_selfservice_208_20", resourceCulture);
            }
        }
        
        internal static string dibal_tornado_105_20 {
            get {
                return ResourceManager.GetString("dibal_tornado_105_20", resourceCulture);
            }
        }
        
        internal static string dibal_tornado_135_20 {
            get {
                return ResourceManager.GetString("dibal_tornado_135_20", resourceCulture);
            }
        }
        
        internal static string dibal_tornado_140_20 {
            get {
                return ResourceManager.GetString("dibal_tornado_140_20", resourceCulture);
            }
        }
        
        internal static string dibal_tornado_alphanumeric_75_20 {
            get {
                return ResourceManager.GetString("dibal_tornado_alphanumeric_75_20", resourceCulture);
            }
        }
        
        internal static string dibal_tornado_bluegraphic_75_20 {
            get {
                return ResourceManager.GetString("dibal_tornado_bluegraphic_75_20", resourceCulture);
            }
        }
        
        internal static string dibal_tornado_selfservice_150_20 {
            get {
                return ResourceManager.GetString("dibal_tornado_selfservice_150_20", resourceCulture);
            }
        }
        
        internal static string dibal_tornado_selfservice_208_20 {
            get {
                return ResourceManager.GetString("dibal_tornado_selfservice_208_20", resourceCulture);
            }
        }
        
        internal static string dibal_wind_76_10 {
            get {
                return ResourceManager.GetString("dibal_wind_76_10", resourceCulture);
            }
        }
        
        internal static string dibal_wind_76_4 {
            get {
                return ResourceManager.GetString("dibal_wind_76_4", resourceCulture);
            }
        }
        
        internal static string dibal_wind_76_5 {
            get {
                return ResourceManager.GetString("dibal_wind_76_5", resourceCulture);
            }
        }
        
        internal static string dibal_wind_alphanumeric_76_10 {
            get {
                return ResourceManager.GetString("dibal_wind_alphanumeric_76_10", resourceCulture);
            }
        }
        
        internal static string dibal_wind_alphanumeric_76_4 {
            get {
                return ResourceManager.GetString("dibal_wind_alphanumeric_76_4", resourceCulture);
            }
        }
        
        internal static string dibal_wind_alphanumeric_76_5 {
            get {
                return ResourceManager.GetString("dibal_wind_alphanumeric_76_5", resourceCulture);
            }
        }
        
        internal static string dibal_wind_bluegraphic_76_10 {
            get {
                return ResourceManager.GetString("dibal_wind_bluegraphic_76_10", resourceCulture);
            }
        }
        
        internal static string dibal_wind_bluegraphic_76_4 {
            get {
                return ResourceManager.GetString("dibal_wind_bluegraphic_76_4", resourceCulture);
            }
        }
        
        internal static string dina_m_105_10 {
            get {
                return ResourceManager.GetString("dina_m_105_10", resourceCulture);
            }
        }
        
        internal static string dina_m_75_5 {
            get {
                return ResourceManager.GetString("dina_m_75_5", resourceCulture);
            }
        }
        
        internal static string dina_m_76_10 {
            get {
                return ResourceManager.GetString("dina_m_76_10", resourceCulture);
            }
        }
        
        internal static string dina_m_76_5 {
            get {
                return ResourceManager.GetString("dina_m_76_5", resourceCulture);
            }
        }
        
        internal static string dina_m_alphanumeric_76_10 {
            get {
                return ResourceManager.GetString("dina_m_alphanumeric_76_10", resourceCulture);
            }
        }
        
        internal static string dina_m_alphanumeric_76_5 {
            get {
                return ResourceManager.GetString("dina_m_alphanumeric_76_5", resourceCulture);
            }
        }
        
        internal static string dina_m_bluegraphic_76_10 {
            get {
                return ResourceManager.GetString("dina_m_bluegraphic_76_10", resourceCulture);
            }
        }
        
        internal static string dina_s_105_20 {
            get {
                return ResourceManager.GetString("dina_s_105_20", resourceCulture);
            }
        }
        
        internal static string dina_s_140_20 {
            get {
                return ResourceManager.GetString("dina_s_140_20", resourceCulture);
            }
        }
        
        internal static string dina_t_105_20 {
            get {
                return ResourceManager.GetString("dina_t_105_20", resourceCulture);
            }
        }
        
        internal static string dina_t_140_20 {
            get {
                return ResourceManager.GetString("dina_t_140_20", resourceCulture);
            }
        }
        
        internal static string dina_w_76_10 {
            get {
                return ResourceManager.GetString("dina_w_76_10", resourceCulture);
            }
        }
        
        internal static string dina_w_76_5 {
            get {
                return ResourceManager.GetString("dina_w_76_5", resourceCulture);
            }
        }
        
        internal static string dina_w_alphanumeric_76_10 {
            get {
                return ResourceManager.GetString("dina_w_alphanumeric_76_10", resourceCulture);
            }
        }
        
        internal static string dina_w_alphanumeric_76_5 {
            get {
                return ResourceManager.GetString("dina_w_alphanumeric_76_5", resourceCulture);
            }
        }
        
        internal static string dina_w_bluegraphic_76_10 {
            get {
                return ResourceManager.GetString("dina_w_bluegraphic_76_10", resourceCulture);
            }
        }
        
        internal static string Dir_IP_Privada {
            get {
                return ResourceManager.GetString("Dir_IP_Privada", resourceCulture);
            }
        }
        
        internal static string Dir_IP_Publica {
            get {
                return ResourceManager.GetString("Dir_IP_Publica", resourceCulture);
            }
        }
        
        internal static string direccionMaestraNoValida {
            get {
                return ResourceManager.GetString("direccionMaestraNoValida", resourceCulture);
            }
        }
        
        internal static string direccionMaestraOcupada {
            get {
                return ResourceManager.GetString("direccionMaestraOcupada", resourceCulture);
            }
        }
        
        internal static string direccionNoValida {
            get {
                return ResourceManager.GetString("direccionNoValida", resourceCulture);
            }
        }
        
        internal static string dirIP {
            get {
                return ResourceManager.GetString("dirIP", resourceCulture);
            }
        }
        
        internal static string dirIPBalanza {
            get {
                return ResourceManager.GetString("dirIPBalanza", resourceCulture);
            }
        }
        
        internal static string dirMaestra {
            get {
                return ResourceManager.GetString("dirMaestra", resourceCulture);
            }
        }
        
        internal static string dirMaestraDeBalanza {
            get {
                return ResourceManager.GetString("dirMaestraDeBalanza", resourceCulture);
            }
        }
        
        internal static string dis_dat_albaran_cabecera {
            get {
                return ResourceManager.GetString("dis_dat_albaran_cabecera", resourceCulture);
            }
        }
    }
}

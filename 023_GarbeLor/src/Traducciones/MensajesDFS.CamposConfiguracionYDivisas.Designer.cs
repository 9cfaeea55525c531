namespace GarbeLor.Traducciones {
    public partial class MensajesDFS {

        internal static string dat_configuracion_ModoPublicidad {
            get {
                return ResourceManager.GetString("dat_configuracion_ModoPublicidad", resourceCulture);
            }
        }
        
        internal static string dat_configuracion_ModosPago {
            get {
                return ResourceManager.GetString("dat_configuracion_ModosPago", resourceCulture);
            }
        }
        
        internal static string dat_configuracion_ModoTrabajo {
            get {
                return ResourceManager.GetString("dat_configuracion_ModoTrabajo", resourceCulture);
            }
        }
        
        internal static string dat_configuracion_ModoVentaScanner {
            get {
                return ResourceManager.GetString("dat_configuracion_ModoVentaScanner", resourceCulture);
            }
        }
        
        internal static string dat_configuracion_MovDia {
            get {
                return ResourceManager.GetString("dat_configuracion_MovDia", resourceCulture);
            }
        }

        internal static string dat_configuracion_MovDia2 {
            get {
                return ResourceManager.GetString("dat_configuracion_MovDia2", resourceCulture);
            }
        }

        internal static string dat_configuracion_MsgEtiqueta {
            get {
                return ResourceManager.GetString("dat_configuracion_MsgEtiqueta", resourceCulture);
            }
        }

        internal static string dat_configuracion_Multiplicacion {
            get {
                return ResourceManager.GetString("dat_configuracion_Multiplicacion", resourceCulture);
            }
        }

        internal static string dat_configuracion_Negrita {
            get {
                return ResourceManager.GetString("dat_configuracion_Negrita", resourceCulture);
            }
        }

        internal static string dat_configuracion_Ninguna {
            get {
                return ResourceManager.GetString("dat_configuracion_Ninguna", resourceCulture);
            }
        }

        internal static string dat_configuracion_No {
            get {
                return ResourceManager.GetString("dat_configuracion_No", resourceCulture);
            }
        }

        internal static string dat_configuracion_NoImprimeAnuladaEnviaPC {
            get {
                return ResourceManager.GetString("dat_configuracion_NoImprimeAnuladaEnviaPC", resourceCulture);
            }
        }

        internal static string dat_configuracion_NoImprimir {
            get {
                return ResourceManager.GetString("dat_configuracion_NoImprimir", resourceCulture);
            }
        }

        internal static string dat_configuracion_NoImprimirArtFto99 {
            get {
                return ResourceManager.GetString("dat_configuracion_NoImprimirArtFto99", resourceCulture);
            }
        }

        internal static string dat_configuracion_NoIVANoCabecerasListados {
            get {
                return ResourceManager.GetString("dat_configuracion_NoIVANoCabecerasListados", resourceCulture);
            }
        }

        internal static string dat_configuracion_NoIVASiCabecerasListados {
            get {
                return ResourceManager.GetString("dat_configuracion_NoIVASiCabecerasListados", resourceCulture);
            }
        }

        internal static string dat_configuracion_NoJustifica {
            get {
                return ResourceManager.GetString("dat_configuracion_NoJustifica", resourceCulture);
            }
        }

        internal static string dat_configuracion_NoJustiSepPalabras {
            get {
                return ResourceManager.GetString("dat_configuracion_NoJustiSepPalabras", resourceCulture);
            }
        }

        internal static string dat_configuracion_NoJustiSepSilabas {
            get {
                return ResourceManager.GetString("dat_configuracion_NoJustiSepSilabas", resourceCulture);
            }
        }

        internal static string dat_configuracion_NombreArticuloImpresion {
            get {
                return ResourceManager.GetString("dat_configuracion_NombreArticuloImpresion", resourceCulture);
            }
        }

        internal static string dat_configuracion_NombreConfiguracion {
            get {
                return ResourceManager.GetString("dat_configuracion_NombreConfiguracion", resourceCulture);
            }
        }

        internal static string dat_configuracion_NombreSello {
            get {
                return ResourceManager.GetString("dat_configuracion_NombreSello", resourceCulture);
            }
        }

        internal static string dat_configuracion_NoPermiteAnular {
            get {
                return ResourceManager.GetString("dat_configuracion_NoPermiteAnular", resourceCulture);
            }
        }

        internal static string dat_configuracion_NoPermiteYNoPermiteImporteCero {
            get {
                return ResourceManager.GetString("dat_configuracion_NoPermiteYNoPermiteImporteCero", resourceCulture);
            }
        }

        internal static string dat_configuracion_NoPermiteYPermiteImporteCero {
            get {
                return ResourceManager.GetString("dat_configuracion_NoPermiteYPermiteImporteCero", resourceCulture);
            }
        }

        internal static string dat_configuracion_NoPermiteYPermiteImporteCeroNew {
            get {
                return ResourceManager.GetString("dat_configuracion_NoPermiteYPermiteImporteCeroNew", resourceCulture);
            }
        }

        internal static string dat_configuracion_NoPermitido {
            get {
                return ResourceManager.GetString("dat_configuracion_NoPermitido", resourceCulture);
            }
        }

        internal static string dat_configuracion_NoPublicidad {
            get {
                return ResourceManager.GetString("dat_configuracion_NoPublicidad", resourceCulture);
            }
        }

        internal static string dat_configuracion_Normal {
            get {
                return ResourceManager.GetString("dat_configuracion_Normal", resourceCulture);
            }
        }

        internal static string dat_configuracion_NormalAcumulaCopia {
            get {
                return ResourceManager.GetString("dat_configuracion_NormalAcumulaCopia", resourceCulture);
            }
        }

        internal static string dat_configuracion_NormalNoAcumulaCopia {
            get {
                return ResourceManager.GetString("dat_configuracion_NormalNoAcumulaCopia", resourceCulture);
            }
        }

        internal static string dat_configuracion_NormalTotalLineasMonSec {
            get {
                return ResourceManager.GetString("dat_configuracion_NormalTotalLineasMonSec", resourceCulture);
            }
        }

        internal static string dat_configuracion_NormTotalMonSec {
            get {
                return ResourceManager.GetString("dat_configuracion_NormTotalMonSec", resourceCulture);
            }
        }
        
        internal static string dat_configuracion_NoSalidaCajon {
            get {
                return ResourceManager.GetString("dat_configuracion_NoSalidaCajon", resourceCulture);
            }
        }

        internal static string dat_configuracion_NoSepPNiS {
            get {
                return ResourceManager.GetString("dat_configuracion_NoSepPNiS", resourceCulture);
            }
        }

        internal static string dat_configuracion_NoSiFto99 {
            get {
                return ResourceManager.GetString("dat_configuracion_NoSiFto99", resourceCulture);
            }
        }

        internal static string dat_configuracion_NoUsarContador {
            get {
                return ResourceManager.GetString("dat_configuracion_NoUsarContador", resourceCulture);
            }
        }

        internal static string dat_configuracion_NTExtendidoDesgloseIVA {
            get {
                return ResourceManager.GetString("dat_configuracion_NTExtendidoDesgloseIVA", resourceCulture);
            }
        }

        internal static string dat_configuracion_NTicket {
            get {
                return ResourceManager.GetString("dat_configuracion_NTicket", resourceCulture);
            }
        }

        internal static string dat_configuracion_NTicketNCliente {
            get {
                return ResourceManager.GetString("dat_configuracion_NTicketNCliente", resourceCulture);
            }
        }

        internal static string dat_configuracion_NTicketNClienteACuenta {
            get {
                return ResourceManager.GetString("dat_configuracion_NTicketNClienteACuenta", resourceCulture);
            }
        }

        internal static string dat_configuracion_NTicketNClienteOClienteACuenta {
            get {
                return ResourceManager.GetString("dat_configuracion_NTicketNClienteOClienteACuenta", resourceCulture);
            }
        }

        internal static string dat_configuracion_NumeroCliente {
            get {
                return ResourceManager.GetString("dat_configuracion_NumeroCliente", resourceCulture);
            }
        }

        internal static string dat_configuracion_NVendedor {
            get {
                return ResourceManager.GetString("dat_configuracion_NVendedor", resourceCulture);
            }
        }

        internal static string dat_configuracion_NVendedorNCliente {
            get {
                return ResourceManager.GetString("dat_configuracion_NVendedorNCliente", resourceCulture);
            }
        }

        internal static string dat_configuracion_NVendedorNClienteACuenta {
            get {
                return ResourceManager.GetString("dat_configuracion_NVendedorNClienteACuenta", resourceCulture);
            }
        }

        internal static string dat_configuracion_NVendedorNClienteOClienteACuenta {
            get {
                return ResourceManager.GetString("dat_configuracion_NVendedorNClienteOClienteACuenta", resourceCulture);
            }
        }

        internal static string dat_configuracion_Obligado {
            get {
                return ResourceManager.GetString("dat_configuracion_Obligado", resourceCulture);
            }
        }

        internal static string dat_configuracion_ObligaUnArticulo {
            get {
                return ResourceManager.GetString("dat_configuracion_ObligaUnArticulo", resourceCulture);
            }
        }

        internal static string dat_configuracion_OperacionSubtotal {
            get {
                return ResourceManager.GetString("dat_configuracion_OperacionSubtotal", resourceCulture);
            }
        }

        internal static string dat_configuracion_Origen {
            get {
                return ResourceManager.GetString("dat_configuracion_Origen", resourceCulture);
            }
        }

        internal static string dat_configuracion_PapelAdhesivo {
            get {
                return ResourceManager.GetString("dat_configuracion_PapelAdhesivo", resourceCulture);
            }
        }

        internal static string dat_configuracion_parametros_IdConfiguracion {
            get {
                return ResourceManager.GetString("dat_configuracion_parametros_IdConfiguracion", resourceCulture);
            }
        }

        internal static string dat_configuracion_parametros_NombreConfiguracion {
            get {
                return ResourceManager.GetString("dat_configuracion_parametros_NombreConfiguracion", resourceCulture);
            }
        }

        internal static string dat_configuracion_parametros_Titulo {
            get {
                return ResourceManager.GetString("dat_configuracion_parametros_Titulo", resourceCulture);
            }
        }

        internal static string dat_configuracion_PermiteFijarPD {
            get {
                return ResourceManager.GetString("dat_configuracion_PermiteFijarPD", resourceCulture);
            }
        }

        internal static string dat_configuracion_PermiteLecturaEscanerSiImporteExcedidoNoCB {
            get {
                return ResourceManager.GetString("dat_configuracion_PermiteLecturaEscanerSiImporteExcedidoNoCB", resourceCulture);
            }
        }

        internal static string dat_configuracion_PermiteLecturaEscanerSiImporteExcedidoNoCBSiLineaInterpretacion {
            get {
                return ResourceManager.GetString("dat_configuracion_PermiteLecturaEscanerSiImporteExcedidoNoCBSiLineaInterpretac" +
                        "ion", resourceCulture);
            }
        }

        internal static string dat_configuracion_PermiteYNoPermiteImporteCero {
            get {
                return ResourceManager.GetString("dat_configuracion_PermiteYNoPermiteImporteCero", resourceCulture);
            }
        }

        internal static string dat_configuracion_PermiteYPermiteImporteCero {
            get {
                return ResourceManager.GetString("dat_configuracion_PermiteYPermiteImporteCero", resourceCulture);
            }
        }

        internal static string dat_configuracion_PermiteYPermiteImporteCeroNew {
            get {
                return ResourceManager.GetString("dat_configuracion_PermiteYPermiteImporteCeroNew", resourceCulture);
            }
        }

        internal static string dat_configuracion_Permitido {
            get {
                return ResourceManager.GetString("dat_configuracion_Permitido", resourceCulture);
            }
        }

        internal static string dat_configuracion_PermitirModoEtiqueta {
            get {
                return ResourceManager.GetString("dat_configuracion_PermitirModoEtiqueta", resourceCulture);
            }
        }

        internal static string dat_configuracion_PermitirPrecioLibre {
            get {
                return ResourceManager.GetString("dat_configuracion_PermitirPrecioLibre", resourceCulture);
            }
        }

        internal static string dat_configuracion_PesajeAutomatico {
            get {
                return ResourceManager.GetString("dat_configuracion_PesajeAutomatico", resourceCulture);
            }
        }

        internal static string dat_configuracion_porArticuloEnLinea {
            get {
                return ResourceManager.GetString("dat_configuracion_porArticuloEnLinea", resourceCulture);
            }
        }

        internal static string dat_configuracion_PrecioDirecto {
            get {
                return ResourceManager.GetString("dat_configuracion_PrecioDirecto", resourceCulture);
            }
        }

        internal static string dat_configuracion_PrecioReferencia {
            get {
                return ResourceManager.GetString("dat_configuracion_PrecioReferencia", resourceCulture);
            }
        }

        internal static string dat_configuracion_PrecioSello {
            get {
                return ResourceManager.GetString("dat_configuracion_PrecioSello", resourceCulture);
            }
        }

        internal static string dat_configuracion_PrevaleceCArticulo {
            get {
                return ResourceManager.GetString("dat_configuracion_PrevaleceCArticulo", resourceCulture);
            }
        }

        internal static string dat_configuracion_PrevaleceCGlobal {
            get {
                return ResourceManager.GetString("dat_configuracion_PrevaleceCGlobal", resourceCulture);
            }
        }

        internal static string dat_configuracion_Publicidad {
            get {
                return ResourceManager.GetString("dat_configuracion_Publicidad", resourceCulture);
            }
        }

        internal static string dat_configuracion_PublicidadDurante {
            get {
                return ResourceManager.GetString("dat_configuracion_PublicidadDurante", resourceCulture);
            }
        }

        internal static string dat_configuracion_PublicidadModoCompleto {
            get {
                return ResourceManager.GetString("dat_configuracion_PublicidadModoCompleto", resourceCulture);
            }
        }

        internal static string dat_configuracion_PublicidadModoParcial {
            get {
                return ResourceManager.GetString("dat_configuracion_PublicidadModoParcial", resourceCulture);
            }
        }

        internal static string dat_configuracion_PublicidadPermanente {
            get {
                return ResourceManager.GetString("dat_configuracion_PublicidadPermanente", resourceCulture);
            }
        }

        internal static string dat_configuracion_PuntosBonoRegalo {
            get {
                return ResourceManager.GetString("dat_configuracion_PuntosBonoRegalo", resourceCulture);
            }
        }

        internal static string dat_configuracion_PuntosFidelidad {
            get {
                return ResourceManager.GetString("dat_configuracion_PuntosFidelidad", resourceCulture);
            }
        }

        internal static string dat_configuracion_ReabrirCualquierTicket {
            get {
                return ResourceManager.GetString("dat_configuracion_ReabrirCualquierTicket", resourceCulture);
            }
        }

        internal static string dat_configuracion_ReaperturaNormal {
            get {
                return ResourceManager.GetString("dat_configuracion_ReaperturaNormal", resourceCulture);
            }
        }

        internal static string dat_configuracion_ReaperturaTemp {
            get {
                return ResourceManager.GetString("dat_configuracion_ReaperturaTemp", resourceCulture);
            }
        }

        internal static string dat_configuracion_ReaperturaTicket {
            get {
                return ResourceManager.GetString("dat_configuracion_ReaperturaTicket", resourceCulture);
            }
        }

        internal static string dat_configuracion_RedondeoTicket {
            get {
                return ResourceManager.GetString("dat_configuracion_RedondeoTicket", resourceCulture);
            }
        }

        internal static string dat_configuracion_RedTotalLineasMonSec {
            get {
                return ResourceManager.GetString("dat_configuracion_RedTotalLineasMonSec", resourceCulture);
            }
        }

        internal static string dat_configuracion_RedTotalMonSec {
            get {
                return ResourceManager.GetString("dat_configuracion_RedTotalMonSec", resourceCulture);
            }
        }

        internal static string dat_configuracion_RegTicketPC {
            get {
                return ResourceManager.GetString("dat_configuracion_RegTicketPC", resourceCulture);
            }
        }

        internal static string dat_configuracion_Resta {
            get {
                return ResourceManager.GetString("dat_configuracion_Resta", resourceCulture);
            }
        }

        internal static string dat_configuracion_RetardoCopiaEtiqueta {
            get {
                return ResourceManager.GetString("dat_configuracion_RetardoCopiaEtiqueta", resourceCulture);
            }
        }

        internal static string dat_configuracion_RetardoEtiqueta2 {
            get {
                return ResourceManager.GetString("dat_configuracion_RetardoEtiqueta2", resourceCulture);
            }
        }

        internal static string dat_configuracion_Seccion {
            get {
                return ResourceManager.GetString("dat_configuracion_Seccion", resourceCulture);
            }
        }

        internal static string dat_configuracion_SeccionActiva {
            get {
                return ResourceManager.GetString("dat_configuracion_SeccionActiva", resourceCulture);
            }
        }

        internal static string dat_configuracion_SegundaEtiqueta {
            get {
                return ResourceManager.GetString("dat_configuracion_SegundaEtiqueta", resourceCulture);
            }
        }

        internal static string dat_configuracion_SelecPorPesada {
            get {
                return ResourceManager.GetString("dat_configuracion_SelecPorPesada", resourceCulture);
            }
        }

        internal static string dat_configuracion_Selectivo {
            get {
                return ResourceManager.GetString("dat_configuracion_Selectivo", resourceCulture);
            }
        }

        internal static string dat_configuracion_SelectivoFalta {
            get {
                return ResourceManager.GetString("dat_configuracion_SelectivoFalta", resourceCulture);
            }
        }

        internal static string dat_configuracion_Sellos {
            get {
                return ResourceManager.GetString("dat_configuracion_Sellos", resourceCulture);
            }
        }

        internal static string dat_configuracion_SeparaPalabra {
            get {
                return ResourceManager.GetString("dat_configuracion_SeparaPalabra", resourceCulture);
            }
        }

        internal static string dat_configuracion_Si {
            get {
                return ResourceManager.GetString("dat_configuracion_Si", resourceCulture);
            }
        }

        internal static string dat_configuracion_SiempreValorAbsoluto {
            get {
                return ResourceManager.GetString("dat_configuracion_SiempreValorAbsoluto", resourceCulture);
            }
        }

        internal static string dat_configuracion_SiExceptFto0 {
            get {
                return ResourceManager.GetString("dat_configuracion_SiExceptFto0", resourceCulture);
            }
        }

        internal static string dat_configuracion_SiImporteExcedidoNoCBSiLineaInterpretacion {
            get {
                return ResourceManager.GetString("dat_configuracion_SiImporteExcedidoNoCBSiLineaInterpretacion", resourceCulture);
            }
        }

        internal static string dat_configuracion_SiImporteExcedidoNoTicketNoEtiqueta {
            get {
                return ResourceManager.GetString("dat_configuracion_SiImporteExcedidoNoTicketNoEtiqueta", resourceCulture);
            }
        }

        internal static string dat_configuracion_SiIVANoCabecerasListados {
            get {
                return ResourceManager.GetString("dat_configuracion_SiIVANoCabecerasListados", resourceCulture);
            }
        }

        internal static string dat_configuracion_SiIVASiCabecerasListados {
            get {
                return ResourceManager.GetString("dat_configuracion_SiIVASiCabecerasListados", resourceCulture);
            }
        }

        internal static string dat_configuracion_SinCB {
            get {
                return ResourceManager.GetString("dat_configuracion_SinCB", resourceCulture);
            }
        }

        internal static string dat_configuracion_SinControlStock {
            get {
                return ResourceManager.GetString("dat_configuracion_SinControlStock", resourceCulture);
            }
        }

        internal static string dat_configuracion_SinModosPago {
            get {
                return ResourceManager.GetString("dat_configuracion_SinModosPago", resourceCulture);
            }
        }

        internal static string dat_configuracion_SinPreseleccionMemoria {
            get {
                return ResourceManager.GetString("dat_configuracion_SinPreseleccionMemoria", resourceCulture);
            }
        }

        internal static string dat_configuracion_SinTalon {
            get {
                return ResourceManager.GetString("dat_configuracion_SinTalon", resourceCulture);
            }
        }

        internal static string dat_configuracion_SiSalidaCajon {
            get {
                return ResourceManager.GetString("dat_configuracion_SiSalidaCajon", resourceCulture);
            }
        }

        internal static string dat_configuracion_SiSinEspacios {
            get {
                return ResourceManager.GetString("dat_configuracion_SiSinEspacios", resourceCulture);
            }
        }

        internal static string dat_configuracion_SiSinScanner {
            get {
                return ResourceManager.GetString("dat_configuracion_SiSinScanner", resourceCulture);
            }
        }

        internal static string dat_configuracion_SiTotPosTotNegImport0 {
            get {
                return ResourceManager.GetString("dat_configuracion_SiTotPosTotNegImport0", resourceCulture);
            }
        }

        internal static string dat_configuracion_SiUsarContador {
            get {
                return ResourceManager.GetString("dat_configuracion_SiUsarContador", resourceCulture);
            }
        }

        internal static string dat_configuracion_SoloFechaCArt {
            get {
                return ResourceManager.GetString("dat_configuracion_SoloFechaCArt", resourceCulture);
            }
        }

        internal static string dat_configuracion_SoloRespuestas {
            get {
                return ResourceManager.GetString("dat_configuracion_SoloRespuestas", resourceCulture);
            }
        }

        internal static string dat_configuracion_SoloSiTotalPositivo {
            get {
                return ResourceManager.GetString("dat_configuracion_SoloSiTotalPositivo", resourceCulture);
            }
        }

        internal static string dat_configuracion_SoloStTemporal {
            get {
                return ResourceManager.GetString("dat_configuracion_SoloStTemporal", resourceCulture);
            }
        }

        internal static string dat_configuracion_SoloTotales {
            get {
                return ResourceManager.GetString("dat_configuracion_SoloTotales", resourceCulture);
            }
        }

        internal static string dat_configuracion_StstTemporal {
            get {
                return ResourceManager.GetString("dat_configuracion_StstTemporal", resourceCulture);
            }
        }

        internal static string dat_configuracion_Subrayado {
            get {
                return ResourceManager.GetString("dat_configuracion_Subrayado", resourceCulture);
            }
        }

        internal static string dat_configuracion_Suma {
            get {
                return ResourceManager.GetString("dat_configuracion_Suma", resourceCulture);
            }
        }

        internal static string dat_configuracion_TalonAdheEtiCont {
            get {
                return ResourceManager.GetString("dat_configuracion_TalonAdheEtiCont", resourceCulture);
            }
        }

        internal static string dat_configuracion_TalonCaja {
            get {
                return ResourceManager.GetString("dat_configuracion_TalonCaja", resourceCulture);
            }
        }

        internal static string dat_configuracion_TalonCaja2 {
            get {
                return ResourceManager.GetString("dat_configuracion_TalonCaja2", resourceCulture);
            }
        }

        internal static string dat_configuracion_TalonCBEnTicket {
            get {
                return ResourceManager.GetString("dat_configuracion_TalonCBEnTicket", resourceCulture);
            }
        }

        internal static string dat_configuracion_TalonCBTalonNoTicket {
            get {
                return ResourceManager.GetString("dat_configuracion_TalonCBTalonNoTicket", resourceCulture);
            }
        }

        internal static string dat_configuracion_TalonCBTalonSiTicket {
            get {
                return ResourceManager.GetString("dat_configuracion_TalonCBTalonSiTicket", resourceCulture);
            }
        }

        internal static string dat_configuracion_TalonContiEtiAdhesivo {
            get {
                return ResourceManager.GetString("dat_configuracion_TalonContiEtiAdhesivo", resourceCulture);
            }
        }

        internal static string dat_configuracion_TalonEtiAdhesivo {
            get {
                return ResourceManager.GetString("dat_configuracion_TalonEtiAdhesivo", resourceCulture);
            }
        }

        internal static string dat_configuracion_TalonEtiContinuo {
            get {
                return ResourceManager.GetString("dat_configuracion_TalonEtiContinuo", resourceCulture);
            }
        }

        internal static string dat_configuracion_TaraTicket {
            get {
                return ResourceManager.GetString("dat_configuracion_TaraTicket", resourceCulture);
            }
        }

        internal static string dat_configuracion_Teclado {
            get {
                return ResourceManager.GetString("dat_configuracion_Teclado", resourceCulture);
            }
        }

        internal static string dat_configuracion_Temp10seg {
            get {
                return ResourceManager.GetString("dat_configuracion_Temp10seg", resourceCulture);
            }
        }

        internal static string dat_configuracion_Temp5seg {
            get {
                return ResourceManager.GetString("dat_configuracion_Temp5seg", resourceCulture);
            }
        }

        internal static string dat_configuracion_TempCodigoArticulo {
            get {
                return ResourceManager.GetString("dat_configuracion_TempCodigoArticulo", resourceCulture);
            }
        }

        internal static string dat_configuracion_TemporizacionTalonCaja {
            get {
                return ResourceManager.GetString("dat_configuracion_TemporizacionTalonCaja", resourceCulture);
            }
        }

        internal static string dat_configuracion_TextoG {
            get {
                return ResourceManager.GetString("dat_configuracion_TextoG", resourceCulture);
            }
        }

        internal static string dat_configuracion_TextoGeneral {
            get {
                return ResourceManager.GetString("dat_configuracion_TextoGeneral", resourceCulture);
            }
        }

        internal static string dat_configuracion_TextoPuntosFidelidad {
            get {
                return ResourceManager.GetString("dat_configuracion_TextoPuntosFidelidad", resourceCulture);
            }
        }

        internal static string dat_configuracion_Ticket {
            get {
                return ResourceManager.GetString("dat_configuracion_Ticket", resourceCulture);
            }
        }

        internal static string dat_configuracion_TicketNoEquiteSiempreVAImporte {
            get {
                return ResourceManager.GetString("dat_configuracion_TicketNoEquiteSiempreVAImporte", resourceCulture);
            }
        }

        internal static string dat_configuracion_TicketNoEtiquetaSiempreSiTotalNegativoCero {
            get {
                return ResourceManager.GetString("dat_configuracion_TicketNoEtiquetaSiempreSiTotalNegativoCero", resourceCulture);
            }
        }

        internal static string dat_configuracion_TicketNoEtiquetaSiPositivoNegativosNo {
            get {
                return ResourceManager.GetString("dat_configuracion_TicketNoEtiquetaSiPositivoNegativosNo", resourceCulture);
            }
        }

        internal static string dat_configuracion_TicketPorEtiquetadora {
            get {
                return ResourceManager.GetString("dat_configuracion_TicketPorEtiquetadora", resourceCulture);
            }
        }

        internal static string dat_configuracion_TicketReducido {
            get {
                return ResourceManager.GetString("dat_configuracion_TicketReducido", resourceCulture);
            }
        }

        internal static string dat_configuracion_TicketSeccion {
            get {
                return ResourceManager.GetString("dat_configuracion_TicketSeccion", resourceCulture);
            }
        }

        internal static string dat_configuracion_TicketTalonSeccion {
            get {
                return ResourceManager.GetString("dat_configuracion_TicketTalonSeccion", resourceCulture);
            }
        }

        internal static string dat_configuracion_TicketTalonSecciones {
            get {
                return ResourceManager.GetString("dat_configuracion_TicketTalonSecciones", resourceCulture);
            }
        }

        internal static string dat_configuracion_TicketYEtiquetaSiempreSiTotalNegativoImporteCero {
            get {
                return ResourceManager.GetString("dat_configuracion_TicketYEtiquetaSiempreSiTotalNegativoImporteCero", resourceCulture);
            }
        }

        internal static string dat_configuracion_TicketYEtiquetaSiTotalPositivo {
            get {
                return ResourceManager.GetString("dat_configuracion_TicketYEtiquetaSiTotalPositivo", resourceCulture);
            }
        }

        internal static string dat_configuracion_TipoTicketEtiqueta {
            get {
                return ResourceManager.GetString("dat_configuracion_TipoTicketEtiqueta", resourceCulture);
            }
        }

        internal static string dat_configuracion_Titulo {
            get {
                return ResourceManager.GetString("dat_configuracion_Titulo", resourceCulture);
            }
        }

        internal static string dat_configuracion_TrazabilidadGenerica {
            get {
                return ResourceManager.GetString("dat_configuracion_TrazabilidadGenerica", resourceCulture);
            }
        }

        internal static string dat_configuracion_TrazabilidadPDF417 {
            get {
                return ResourceManager.GetString("dat_configuracion_TrazabilidadPDF417", resourceCulture);
            }
        }

        internal static string dat_configuracion_UmbralAviso {
            get {
                return ResourceManager.GetString("dat_configuracion_UmbralAviso", resourceCulture);
            }
        }

        internal static string dat_configuracion_UnArticulo {
            get {
                return ResourceManager.GetString("dat_configuracion_UnArticulo", resourceCulture);
            }
        }

        internal static string dat_configuracion_Unidadesx1000 {
            get {
                return ResourceManager.GetString("dat_configuracion_Unidadesx1000", resourceCulture);
            }
        }

        internal static string dat_configuracion_UnModoPago {
            get {
                return ResourceManager.GetString("dat_configuracion_UnModoPago", resourceCulture);
            }
        }

        internal static string dat_configuracion_UsarContadorYAvisos {
            get {
                return ResourceManager.GetString("dat_configuracion_UsarContadorYAvisos", resourceCulture);
            }
        }

        internal static string dat_configuracion_UsarSalidaCajonParaAvisos {
            get {
                return ResourceManager.GetString("dat_configuracion_UsarSalidaCajonParaAvisos", resourceCulture);
            }
        }

        internal static string dat_configuracion_Varios {
            get {
                return ResourceManager.GetString("dat_configuracion_Varios", resourceCulture);
            }
        }

        internal static string dat_datadicional_ClaveDatAdicional {
            get {
                return ResourceManager.GetString("dat_datadicional_ClaveDatAdicional", resourceCulture);
            }
        }

        internal static string dat_datadicional_IdDatAdicional {
            get {
                return ResourceManager.GetString("dat_datadicional_IdDatAdicional", resourceCulture);
            }
        }

        internal static string dat_datadicional_IdIndice {
            get {
                return ResourceManager.GetString("dat_datadicional_IdIndice", resourceCulture);
            }
        }

        internal static string dat_datadicional_Titulo {
            get {
                return ResourceManager.GetString("dat_datadicional_Titulo", resourceCulture);
            }
        }

        internal static string dat_datadicional_ValorDatAdicional {
            get {
                return ResourceManager.GetString("dat_datadicional_ValorDatAdicional", resourceCulture);
            }
        }

        internal static string dat_departamento_IdDepartamento {
            get {
                return ResourceManager.GetString("dat_departamento_IdDepartamento", resourceCulture);
            }
        }

        internal static string dat_departamento_NombreDepartamento {
            get {
                return ResourceManager.GetString("dat_departamento_NombreDepartamento", resourceCulture);
            }
        }

        internal static string dat_departamento_Titulo {
            get {
                return ResourceManager.GetString("dat_departamento_Titulo", resourceCulture);
            }
        }

        internal static string dat_detalle_elem_asociado_IdParametro {
            get {
                return ResourceManager.GetString("dat_detalle_elem_asociado_IdParametro", resourceCulture);
            }
        }

        internal static string dat_detalle_elem_asociado_Valor {
            get {
                return ResourceManager.GetString("dat_detalle_elem_asociado_Valor", resourceCulture);
            }
        }

        internal static string dat_detalle_elem_asociado_Valor1 {
            get {
                return ResourceManager.GetString("dat_detalle_elem_asociado_Valor1", resourceCulture);
            }
        }

        internal static string dat_divisas_Cambio {
            get {
                return ResourceManager.GetString("dat_divisas_Cambio", resourceCulture);
            }
        }

        internal static string dat_divisas_Decimales {
            get {
                return ResourceManager.GetString("dat_divisas_Decimales", resourceCulture);
            }
        }

        internal static string dat_divisas_Delante {
            get {
                return ResourceManager.GetString("dat_divisas_Delante", resourceCulture);
            }
        }

        internal static string dat_divisas_Detras {
            get {
                return ResourceManager.GetString("dat_divisas_Detras", resourceCulture);
            }
        }
    }
}

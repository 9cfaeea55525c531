namespace GarbeLor.Traducciones {
    public partial class MensajesDFS {
        
        internal static string dat_articulo_columnLBorrar {
            get {
                return ResourceManager.GetString("dat_articulo_columnLBorrar", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Datos {
            get {
                return ResourceManager.GetString("dat_articulo_Datos", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Descripcion {
            get {
                return ResourceManager.GetString("dat_articulo_Descripcion", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Descripcion_Descripcion1 {
            get {
                return ResourceManager.GetString("dat_articulo_Descripcion_Descripcion1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Descripcion1 {
            get {
                return ResourceManager.GetString("dat_articulo_Descripcion1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Descripcion2 {
            get {
                return ResourceManager.GetString("dat_articulo_Descripcion2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Descuento {
            get {
                return ResourceManager.GetString("dat_articulo_Descuento", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Dias {
            get {
                return ResourceManager.GetString("dat_articulo_Dias", resourceCulture);
            }
        }
        
        internal static string dat_articulo_DiasCaducidad {
            get {
                return ResourceManager.GetString("dat_articulo_DiasCaducidad", resourceCulture);
            }
        }
        
        internal static string dat_articulo_DiaSemanaOferta {
            get {
                return ResourceManager.GetString("dat_articulo_DiaSemanaOferta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_DiasEnvasado {
            get {
                return ResourceManager.GetString("dat_articulo_DiasEnvasado", resourceCulture);
            }
        }
        
        internal static string dat_articulo_DiasExtra {
            get {
                return ResourceManager.GetString("dat_articulo_DiasExtra", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Domingo {
            get {
                return ResourceManager.GetString("dat_articulo_Domingo", resourceCulture);
            }
        }
        
        internal static string dat_articulo_EANScanner {
            get {
                return ResourceManager.GetString("dat_articulo_EANScanner", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Etiquetado {
            get {
                return ResourceManager.GetString("dat_articulo_Etiquetado", resourceCulture);
            }
        }
        
        internal static string dat_articulo_EtiquetaPorPesada {
            get {
                return ResourceManager.GetString("dat_articulo_EtiquetaPorPesada", resourceCulture);
            }
        }
        
        internal static string dat_articulo_FactorPrecio {
            get {
                return ResourceManager.GetString("dat_articulo_FactorPrecio", resourceCulture);
            }
        }
        
        internal static string dat_articulo_FechaErronea {
            get {
                return ResourceManager.GetString("dat_articulo_FechaErronea", resourceCulture);
            }
        }
        
        internal static string dat_articulo_FechaFinOferta {
            get {
                return ResourceManager.GetString("dat_articulo_FechaFinOferta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_FechaInicioOferta {
            get {
                return ResourceManager.GetString("dat_articulo_FechaInicioOferta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_FechaModificacionPrecio {
            get {
                return ResourceManager.GetString("dat_articulo_FechaModificacionPrecio", resourceCulture);
            }
        }
        
        internal static string dat_articulo_filtro1 {
            get {
                return ResourceManager.GetString("dat_articulo_filtro1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_filtro2 {
            get {
                return ResourceManager.GetString("dat_articulo_filtro2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_FormatoEtiquetaSerieL {
            get {
                return ResourceManager.GetString("dat_articulo_FormatoEtiquetaSerieL", resourceCulture);
            }
        }
        
        internal static string dat_articulo_FormatoEtiquetaSerieL2 {
            get {
                return ResourceManager.GetString("dat_articulo_FormatoEtiquetaSerieL2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_HoraErronea {
            get {
                return ResourceManager.GetString("dat_articulo_HoraErronea", resourceCulture);
            }
        }
        
        internal static string dat_articulo_HoraFinOferta {
            get {
                return ResourceManager.GetString("dat_articulo_HoraFinOferta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_HoraInicioOferta {
            get {
                return ResourceManager.GetString("dat_articulo_HoraInicioOferta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Horas {
            get {
                return ResourceManager.GetString("dat_articulo_Horas", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdArticulo {
            get {
                return ResourceManager.GetString("dat_articulo_IdArticulo", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdClase {
            get {
                return ResourceManager.GetString("dat_articulo_IdClase", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdCodBarras {
            get {
                return ResourceManager.GetString("dat_articulo_IdCodBarras", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdEAN128 {
            get {
                return ResourceManager.GetString("dat_articulo_IdEAN128", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdElemAsociado {
            get {
                return ResourceManager.GetString("dat_articulo_IdElemAsociado", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdEtiqueta {
            get {
                return ResourceManager.GetString("dat_articulo_IdEtiqueta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdFamilia {
            get {
                return ResourceManager.GetString("dat_articulo_IdFamilia", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdImagenPublicidad {
            get {
                return ResourceManager.GetString("dat_articulo_IdImagenPublicidad", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdIVA {
            get {
                return ResourceManager.GetString("dat_articulo_IdIVA", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdLogo {
            get {
                return ResourceManager.GetString("dat_articulo_IdLogo", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdLogoColor {
            get {
                return ResourceManager.GetString("dat_articulo_IdLogoColor", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdReceta {
            get {
                return ResourceManager.GetString("dat_articulo_IdReceta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdSeccion {
            get {
                return ResourceManager.GetString("dat_articulo_IdSeccion", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdSubFamilia {
            get {
                return ResourceManager.GetString("dat_articulo_IdSubFamilia", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdTipo {
            get {
                return ResourceManager.GetString("dat_articulo_IdTipo", resourceCulture);
            }
        }
        
        internal static string dat_articulo_ImagenDisplay {
            get {
                return ResourceManager.GetString("dat_articulo_ImagenDisplay", resourceCulture);
            }
        }
        
        internal static string dat_articulo_ImagenImpresion {
            get {
                return ResourceManager.GetString("dat_articulo_ImagenImpresion", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Jueves {
            get {
                return ResourceManager.GetString("dat_articulo_Jueves", resourceCulture);
            }
        }
        
        internal static string dat_articulo_lblTarifas {
            get {
                return ResourceManager.GetString("dat_articulo_lblTarifas", resourceCulture);
            }
        }
        
        internal static string dat_articulo_lblTarifasPorArticulo {
            get {
                return ResourceManager.GetString("dat_articulo_lblTarifasPorArticulo", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Logo {
            get {
                return ResourceManager.GetString("dat_articulo_Logo", resourceCulture);
            }
        }
        
        internal static string dat_articulo_LogoEtiqueta {
            get {
                return ResourceManager.GetString("dat_articulo_LogoEtiqueta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_LogoPantalla {
            get {
                return ResourceManager.GetString("dat_articulo_LogoPantalla", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Lunes {
            get {
                return ResourceManager.GetString("dat_articulo_Lunes", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Margen {
            get {
                return ResourceManager.GetString("dat_articulo_Margen", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Martes {
            get {
                return ResourceManager.GetString("dat_articulo_Martes", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Miercoles {
            get {
                return ResourceManager.GetString("dat_articulo_Miercoles", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Minutos {
            get {
                return ResourceManager.GetString("dat_articulo_Minutos", resourceCulture);
            }
        }
        
        internal static string dat_articulo_ModificaPV {
            get {
                return ResourceManager.GetString("dat_articulo_ModificaPV", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Ninguno {
            get {
                return ResourceManager.GetString("dat_articulo_Ninguno", resourceCulture);
            }
        }
        
        internal static string dat_articulo_NombreSeccion {
            get {
                return ResourceManager.GetString("dat_articulo_NombreSeccion", resourceCulture);
            }
        }
        
        internal static string dat_articulo_NombreTipo {
            get {
                return ResourceManager.GetString("dat_articulo_NombreTipo", resourceCulture);
            }
        }

        internal static string dat_articulo_Nutricionales {
            get {
                return ResourceManager.GetString("dat_articulo_Nutricionales", resourceCulture);
            }
        }

        internal static string dat_articulo_OfertaTemporal {
            get {
                return ResourceManager.GetString("dat_articulo_OfertaTemporal", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PesoPieza {
            get {
                return ResourceManager.GetString("dat_articulo_PesoPieza", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PLUNumber {
            get {
                return ResourceManager.GetString("dat_articulo_PLUNumber", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PrecioAnterior {
            get {
                return ResourceManager.GetString("dat_articulo_PrecioAnterior", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PrecioConIVA {
            get {
                return ResourceManager.GetString("dat_articulo_PrecioConIVA", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PrecioEstandar {
            get {
                return ResourceManager.GetString("dat_articulo_PrecioEstandar", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PrecioOferta {
            get {
                return ResourceManager.GetString("dat_articulo_PrecioOferta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Precios {
            get {
                return ResourceManager.GetString("dat_articulo_Precios", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Referencia {
            get {
                return ResourceManager.GetString("dat_articulo_Referencia", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Sabado {
            get {
                return ResourceManager.GetString("dat_articulo_Sabado", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TaraFija {
            get {
                return ResourceManager.GetString("dat_articulo_TaraFija", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TaraPorcentual {
            get {
                return ResourceManager.GetString("dat_articulo_TaraPorcentual", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Tarifas {
            get {
                return ResourceManager.GetString("dat_articulo_Tarifas", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TeclaDirecta {
            get {
                return ResourceManager.GetString("dat_articulo_TeclaDirecta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto1 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto1_Texto2 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto1_Texto2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto10 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto10", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto11 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto11", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto12 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto12", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto13 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto13", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto14 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto14", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto15 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto15", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto16 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto16", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto17 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto17", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto18 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto18", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto19 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto19", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto2 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto20 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto20", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto3 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto3", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto3_Texto4 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto3_Texto4", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto4 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto4", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto5 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto5", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto5_Texto6 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto5_Texto6", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto6 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto6", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto7 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto7", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto7_Texto8 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto7_Texto8", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto8 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto8", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto9 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto9", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Texto9_Texto10 {
            get {
                return ResourceManager.GetString("dat_articulo_Texto9_Texto10", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoG {
            get {
                return ResourceManager.GetString("dat_articulo_TextoG", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoLibre {
            get {
                return ResourceManager.GetString("dat_articulo_TextoLibre", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Textos {
            get {
                return ResourceManager.GetString("dat_articulo_Textos", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Textos1_10 {
            get {
                return ResourceManager.GetString("dat_articulo_Textos1_10", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Textos1_5 {
            get {
                return ResourceManager.GetString("dat_articulo_Textos1_5", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Textos1_7_EAN72c {
            get {
                return ResourceManager.GetString("dat_articulo_Textos1_7_EAN72c", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Textos1_8_EAN48c {
            get {
                return ResourceManager.GetString("dat_articulo_Textos1_8_EAN48c", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Textos1_9_EAN24c {
            get {
                return ResourceManager.GetString("dat_articulo_Textos1_9_EAN24c", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextosEAN {
            get {
                return ResourceManager.GetString("dat_articulo_TextosEAN", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TipoCalculo {
            get {
                return ResourceManager.GetString("dat_articulo_TipoCalculo", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TipoOferta {
            get {
                return ResourceManager.GetString("dat_articulo_TipoOferta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Titulo {
            get {
                return ResourceManager.GetString("dat_articulo_Titulo", resourceCulture);
            }
        }

        internal static string dat_articulo_Trazabilidad {
            get {
                return ResourceManager.GetString("dat_articulo_Trazabilidad", resourceCulture);
            }
        }
        
        internal static string dat_articulo_UsuarioModificacionPrecio {
            get {
                return ResourceManager.GetString("dat_articulo_UsuarioModificacionPrecio", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Viernes {
            get {
                return ResourceManager.GetString("dat_articulo_Viernes", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Yuan100g {
            get {
                return ResourceManager.GetString("dat_articulo_Yuan100g", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Yuan500g {
            get {
                return ResourceManager.GetString("dat_articulo_Yuan500g", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Yuankg {
            get {
                return ResourceManager.GetString("dat_articulo_Yuankg", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_Asunto {
            get {
                return ResourceManager.GetString("dat_avisos_email_Asunto", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_CC {
            get {
                return ResourceManager.GetString("dat_avisos_email_CC", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_CCO {
            get {
                return ResourceManager.GetString("dat_avisos_email_CCO", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_ConCadaComunicacion {
            get {
                return ResourceManager.GetString("dat_avisos_email_ConCadaComunicacion", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_Contrasenia {
            get {
                return ResourceManager.GetString("dat_avisos_email_Contrasenia", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_DatosCorreo {
            get {
                return ResourceManager.GetString("dat_avisos_email_DatosCorreo", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_Destinatarios {
            get {
                return ResourceManager.GetString("dat_avisos_email_Destinatarios", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_Email {
            get {
                return ResourceManager.GetString("dat_avisos_email_Email", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_EmailDePrueba {
            get {
                return ResourceManager.GetString("dat_avisos_email_EmailDePrueba", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_EmailEnviadoOK {
            get {
                return ResourceManager.GetString("dat_avisos_email_EmailEnviadoOK", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_Envio {
            get {
                return ResourceManager.GetString("dat_avisos_email_Envio", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_EnvioDFS {
            get {
                return ResourceManager.GetString("dat_avisos_email_EnvioDFS", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_EnvioEmailPrueba {
            get {
                return ResourceManager.GetString("dat_avisos_email_EnvioEmailPrueba", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_EnvioFicheros {
            get {
                return ResourceManager.GetString("dat_avisos_email_EnvioFicheros", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_EnvioIntegracion {
            get {
                return ResourceManager.GetString("dat_avisos_email_EnvioIntegracion", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_EnvioModificaciones {
            get {
                return ResourceManager.GetString("dat_avisos_email_EnvioModificaciones", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_Exportacion {
            get {
                return ResourceManager.GetString("dat_avisos_email_Exportacion", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_FinDia {
            get {
                return ResourceManager.GetString("dat_avisos_email_FinDia", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_Importacion {
            get {
                return ResourceManager.GetString("dat_avisos_email_Importacion", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_Inicializacion {
            get {
                return ResourceManager.GetString("dat_avisos_email_Inicializacion", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_MostrarContrasenia {
            get {
                return ResourceManager.GetString("dat_avisos_email_MostrarContrasenia", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_NoHayDestinatarios {
            get {
                return ResourceManager.GetString("dat_avisos_email_NoHayDestinatarios", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_NombreUsuario {
            get {
                return ResourceManager.GetString("dat_avisos_email_NombreUsuario", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_Nunca {
            get {
                return ResourceManager.GetString("dat_avisos_email_Nunca", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_OpcionesEnvio {
            get {
                return ResourceManager.GetString("dat_avisos_email_OpcionesEnvio", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_Para {
            get {
                return ResourceManager.GetString("dat_avisos_email_Para", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_PortSMTP {
            get {
                return ResourceManager.GetString("dat_avisos_email_PortSMTP", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_RecogidaVentas {
            get {
                return ResourceManager.GetString("dat_avisos_email_RecogidaVentas", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_SeleccionarTodos {
            get {
                return ResourceManager.GetString("dat_avisos_email_SeleccionarTodos", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_ServidorCorreo {
            get {
                return ResourceManager.GetString("dat_avisos_email_ServidorCorreo", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_Siempre {
            get {
                return ResourceManager.GetString("dat_avisos_email_Siempre", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_SMTP {
            get {
                return ResourceManager.GetString("dat_avisos_email_SMTP", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_SoloSiError {
            get {
                return ResourceManager.GetString("dat_avisos_email_SoloSiError", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_SoloSiErrorErroneas {
            get {
                return ResourceManager.GetString("dat_avisos_email_SoloSiErrorErroneas", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_SSL {
            get {
                return ResourceManager.GetString("dat_avisos_email_SSL", resourceCulture);
            }
        }
        
        internal static string dat_avisos_email_Texto {
            get {
                return ResourceManager.GetString("dat_avisos_email_Texto", resourceCulture);
            }
        }
        
        internal static string dat_balanza_BalanzaTradicional {
            get {
                return ResourceManager.GetString("dat_balanza_BalanzaTradicional", resourceCulture);
            }
        }
        
        internal static string dat_balanza_BaseDatos {
            get {
                return ResourceManager.GetString("dat_balanza_BaseDatos", resourceCulture);
            }
        }
        
        internal static string dat_balanza_Descripcion {
            get {
                return ResourceManager.GetString("dat_balanza_Descripcion", resourceCulture);
            }
        }
        
        internal static string dat_balanza_Dir_IP {
            get {
                return ResourceManager.GetString("dat_balanza_Dir_IP", resourceCulture);
            }
        }
        
        internal static string dat_balanza_DireccionLogica {
            get {
                return ResourceManager.GetString("dat_balanza_DireccionLogica", resourceCulture);
            }
        }
        
        internal static string dat_balanza_FicheroTX {
            get {
                return ResourceManager.GetString("dat_balanza_FicheroTX", resourceCulture);
            }
        }
        
        internal static string dat_balanza_Grupo {
            get {
                return ResourceManager.GetString("dat_balanza_Grupo", resourceCulture);
            }
        }
        
        internal static string dat_balanza_IdBalanza {
            get {
                return ResourceManager.GetString("dat_balanza_IdBalanza", resourceCulture);
            }
        }
        
        internal static string dat_balanza_IdDALBEBEX {
            get {
                return ResourceManager.GetString("dat_balanza_IdDALBEBEX", resourceCulture);
            }
        }
        
        internal static string dat_balanza_IdSeccion {
            get {
                return ResourceManager.GetString("dat_balanza_IdSeccion", resourceCulture);
            }
        }
        
        internal static string dat_balanza_IdTienda {
            get {
                return ResourceManager.GetString("dat_balanza_IdTienda", resourceCulture);
            }
        }
        
        internal static string dat_balanza_Nombre {
            get {
                return ResourceManager.GetString("dat_balanza_Nombre", resourceCulture);
            }
        }
        
        internal static string dat_balanza_NombreConfiguracion {
            get {
                return ResourceManager.GetString("dat_balanza_NombreConfiguracion", resourceCulture);
            }
        }
        
        internal static string dat_balanza_NombreGrupo {
            get {
                return ResourceManager.GetString("dat_balanza_NombreGrupo", resourceCulture);
            }
        }
        
        internal static string dat_balanza_NombreGrupoMacros {
            get {
                return ResourceManager.GetString("dat_balanza_NombreGrupoMacros", resourceCulture);
            }
        }
        
        internal static string dat_balanza_NombrePublicidad {
            get {
                return ResourceManager.GetString("dat_balanza_NombrePublicidad", resourceCulture);
            }
        }
        
        internal static string dat_balanza_NombreTabla {
            get {
                return ResourceManager.GetString("dat_balanza_NombreTabla", resourceCulture);
            }
        }
        
        internal static string dat_balanza_NombreTeclado {
            get {
                return ResourceManager.GetString("dat_balanza_NombreTeclado", resourceCulture);
            }
        }
        
        internal static string dat_balanza_PasswDB {
            get {
                return ResourceManager.GetString("dat_balanza_PasswDB", resourceCulture);
            }
        }
        
        internal static string dat_balanza_Port {
            get {
                return ResourceManager.GetString("dat_balanza_Port", resourceCulture);
            }
        }
        
        internal static string dat_balanza_PuertoEnvio_Tx {
            get {
                return ResourceManager.GetString("dat_balanza_PuertoEnvio_Tx", resourceCulture);
            }
        }
        
        internal static string dat_balanza_PuertoRecepcion_Rx {
            get {
                return ResourceManager.GetString("dat_balanza_PuertoRecepcion_Rx", resourceCulture);
            }
        }
        
        internal static string dat_balanza_TimeOutConnection {
            get {
                return ResourceManager.GetString("dat_balanza_TimeOutConnection", resourceCulture);
            }
        }
        
        internal static string dat_balanza_TipoBase {
            get {
                return ResourceManager.GetString("dat_balanza_TipoBase", resourceCulture);
            }
        }
        
        internal static string dat_balanza_TipoDisplay {
            get {
                return ResourceManager.GetString("dat_balanza_TipoDisplay", resourceCulture);
            }
        }
        
        internal static string dat_balanza_Titulo {
            get {
                return ResourceManager.GetString("dat_balanza_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_balanza_UserDB {
            get {
                return ResourceManager.GetString("dat_balanza_UserDB", resourceCulture);
            }
        }
        
        internal static string dat_balanza_Z0 {
            get {
                return ResourceManager.GetString("dat_balanza_Z0", resourceCulture);
            }
        }
        
        internal static string dat_balanza_ZA {
            get {
                return ResourceManager.GetString("dat_balanza_ZA", resourceCulture);
            }
        }
        
        internal static string dat_borrado_ventas_AnterioresA {
            get {
                return ResourceManager.GetString("dat_borrado_ventas_AnterioresA", resourceCulture);
            }
        }
        
        internal static string dat_borrado_ventas_auto {
            get {
                return ResourceManager.GetString("dat_borrado_ventas_auto", resourceCulture);
            }
        }
        
        internal static string dat_borrado_ventas_entre {
            get {
                return ResourceManager.GetString("dat_borrado_ventas_entre", resourceCulture);
            }
        }
        
        internal static string dat_borrado_ventas_fin {
            get {
                return ResourceManager.GetString("dat_borrado_ventas_fin", resourceCulture);
            }
        }
        
        internal static string dat_borrado_ventas_inicio {
            get {
                return ResourceManager.GetString("dat_borrado_ventas_inicio", resourceCulture);
            }
        }
        
        internal static string dat_borrado_ventas_manual {
            get {
                return ResourceManager.GetString("dat_borrado_ventas_manual", resourceCulture);
            }
        }
        
        internal static string dat_cabecera_Descripcion {
            get {
                return ResourceManager.GetString("dat_cabecera_Descripcion", resourceCulture);
            }
        }
        
        internal static string dat_cabecera_IdCabecera {
            get {
                return ResourceManager.GetString("dat_cabecera_IdCabecera", resourceCulture);
            }
        }
        
        internal static string dat_cabecera_IdModeloBalanza {
            get {
                return ResourceManager.GetString("dat_cabecera_IdModeloBalanza", resourceCulture);
            }
        }
        
        internal static string dat_cabecera_ticket_Ubicacion {
            get {
                return ResourceManager.GetString("dat_cabecera_ticket_Ubicacion", resourceCulture);
            }
        }
        
        internal static string dat_cabecera_Titulo {
            get {
                return ResourceManager.GetString("dat_cabecera_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_clase_CodigoIALote {
            get {
                return ResourceManager.GetString("dat_clase_CodigoIALote", resourceCulture);
            }
        }
        
        internal static string dat_clase_CodigoIAPeso {
            get {
                return ResourceManager.GetString("dat_clase_CodigoIAPeso", resourceCulture);
            }
        }
    }
}

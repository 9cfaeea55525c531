namespace JALNENOR.Traducciones {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MensajesDLD {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal MensajesDLD() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JALNENOR.Traducciones.MensajesDLD", typeof(MensajesDLD).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string abajo {
            get {
                return ResourceManager.GetString("abajo", resourceCulture);
            }
        }
        
        public static string Abrir {
            get {
                return ResourceManager.GetString("Abrir", resourceCulture);
            }
        }
        
        public static string Activar {
            get {
                return ResourceManager.GetString("Activar", resourceCulture);
            }
        }
        
        public static string AjustarImagenFondo {
            get {
                return ResourceManager.GetString("AjustarImagenFondo", resourceCulture);
            }
        }
        
        public static string AlinearDerechos {
            get {
                return ResourceManager.GetString("AlinearDerechos", resourceCulture);
            }
        }
        
        public static string AlinearInferiores {
            get {
                return ResourceManager.GetString("AlinearInferiores", resourceCulture);
            }
        }
        
        public static string AlinearIzquierdos {
            get {
                return ResourceManager.GetString("AlinearIzquierdos", resourceCulture);
            }
        }
        
        public static string AlinearSuperiores {
            get {
                return ResourceManager.GetString("AlinearSuperiores", resourceCulture);
            }
        }
        
        public static string alta {
            get {
                return ResourceManager.GetString("alta", resourceCulture);
            }
        }
        
        public static string Alto {
            get {
                return ResourceManager.GetString("Alto", resourceCulture);
            }
        }
        
        public static string AltoNoValido {
            get {
                return ResourceManager.GetString("AltoNoValido", resourceCulture);
            }
        }
        
        public static string Ancho {
            get {
                return ResourceManager.GetString("Ancho", resourceCulture);
            }
        }
        
        public static string AnchoNoValido {
            get {
                return ResourceManager.GetString("AnchoNoValido", resourceCulture);
            }
        }
        
        public static string Archivo {
            get {
                return ResourceManager.GetString("Archivo", resourceCulture);
            }
        }
        
        public static string arriba {
            get {
                return ResourceManager.GetString("arriba", resourceCulture);
            }
        }
        
        public static string Articulo {
            get {
                return ResourceManager.GetString("Articulo", resourceCulture);
            }
        }
        
        public static string AtajoAsistente {
            get {
                return ResourceManager.GetString("AtajoAsistente", resourceCulture);
            }
        }
        
        public static string AtajoGuardar {
            get {
                return ResourceManager.GetString("AtajoGuardar", resourceCulture);
            }
        }
        
        public static string AyudasDiseniador {
            get {
                return ResourceManager.GetString("AyudasDiseniador", resourceCulture);
            }
        }
        
        public static string baja {
            get {
                return ResourceManager.GetString("baja", resourceCulture);
            }
        }
        
        public static string Balanza {
            get {
                return ResourceManager.GetString("Balanza", resourceCulture);
            }
        }
        
        public static string Balanzas {
            get {
                return ResourceManager.GetString("Balanzas", resourceCulture);
            }
        }
        
        public static string BalanzasDistintas {
            get {
                return ResourceManager.GetString("BalanzasDistintas", resourceCulture);
            }
        }
        
        public static string BalanzasDistintasEnviarVarios {
            get {
                return ResourceManager.GetString("BalanzasDistintasEnviarVarios", resourceCulture);
            }
        }
        
        public static string BorrarGrupo1 {
            get {
                return ResourceManager.GetString("BorrarGrupo1", resourceCulture);
            }
        }
        
        public static string BorrarGrupo2 {
            get {
                return ResourceManager.GetString("BorrarGrupo2", resourceCulture);
            }
        }
        
        public static string BorrarGrupoError {
            get {
                return ResourceManager.GetString("BorrarGrupoError", resourceCulture);
            }
        }
        
        public static string CabecerasBorradas1 {
            get {
                return ResourceManager.GetString("CabecerasBorradas1", resourceCulture);
            }
        }
        
        public static string CabecerasBorradas2 {
            get {
                return ResourceManager.GetString("CabecerasBorradas2", resourceCulture);
            }
        }
        
        public static string CabecerasModificadas1 {
            get {
                return ResourceManager.GetString("CabecerasModificadas1", resourceCulture);
            }
        }
        
        public static string CabecerasModificadas2 {
            get {
                return ResourceManager.GetString("CabecerasModificadas2", resourceCulture);
            }
        }
        
        public static string CambiarVista {
            get {
                return ResourceManager.GetString("CambiarVista", resourceCulture);
            }
        }
        
        public static string centradoetiqueta {
            get {
                return ResourceManager.GetString("centradoetiqueta", resourceCulture);
            }
        }
        
        public static string centraretiqueta {
            get {
                return ResourceManager.GetString("centraretiqueta", resourceCulture);
            }
        }
        
        public static string CodLicencia {
            get {
                return ResourceManager.GetString("CodLicencia", resourceCulture);
            }
        }
        
        public static string CodLicenciaObligatorio {
            get {
                return ResourceManager.GetString("CodLicenciaObligatorio", resourceCulture);
            }
        }
        
        public static string Config {
            get {
                return ResourceManager.GetString("Config", resourceCulture);
            }
        }
        
        public static string Configuracion {
            get {
                return ResourceManager.GetString("Configuracion", resourceCulture);
            }
        }
        
        public static string contraste {
            get {
                return ResourceManager.GetString("contraste", resourceCulture);
            }
        }
        
        public static string Copiar {
            get {
                return ResourceManager.GetString("Copiar", resourceCulture);
            }
        }
        
        public static string CrearGrupo {
            get {
                return ResourceManager.GetString("CrearGrupo", resourceCulture);
            }
        }
        
        public static string CS1100W {
            get {
                return ResourceManager.GetString("CS1100W", resourceCulture);
            }
        }
        
        public static string Cuadricula {
            get {
                return ResourceManager.GetString("Cuadricula", resourceCulture);
            }
        }
        
        public static string D900 {
            get {
                return ResourceManager.GetString("D900", resourceCulture);
            }
        }
        
        public static string DatosReales {
            get {
                return ResourceManager.GetString("DatosReales", resourceCulture);
            }
        }
        
        public static string derecha {
            get {
                return ResourceManager.GetString("derecha", resourceCulture);
            }
        }
        
        public static string Desactivar {
            get {
                return ResourceManager.GetString("Desactivar", resourceCulture);
            }
        }
        
        public static string DeseaContinuar {
            get {
                return ResourceManager.GetString("DeseaContinuar", resourceCulture);
            }
        }
        
        public static string Deshacer {
            get {
                return ResourceManager.GetString("Deshacer", resourceCulture);
            }
        }
        
        public static string Dias {
            get {
                return ResourceManager.GetString("Dias", resourceCulture);
            }
        }
        
        public static string Diseniador {
            get {
                return ResourceManager.GetString("Diseniador", resourceCulture);
            }
        }
        
        public static string Disenio {
            get {
                return ResourceManager.GetString("Disenio", resourceCulture);
            }
        }
        
        public static string DisenioVacio {
            get {
                return ResourceManager.GetString("DisenioVacio", resourceCulture);
            }
        }
        
        public static string distanciasalida {
            get {
                return ResourceManager.GetString("distanciasalida", resourceCulture);
            }
        }
        
        public static string Edicion {
            get {
                return ResourceManager.GetString("Edicion", resourceCulture);
            }
        }
        
        public static string Eliminar {
            get {
                return ResourceManager.GetString("Eliminar", resourceCulture);
            }
        }
        
        public static string encabezamiento {
            get {
                return ResourceManager.GetString("encabezamiento", resourceCulture);
            }
        }
        
        public static string Enviar {
            get {
                return ResourceManager.GetString("Enviar", resourceCulture);
            }
        }
        
        public static string EnviarFondo {
            get {
                return ResourceManager.GetString("EnviarFondo", resourceCulture);
            }
        }
        
        public static string EnviarLogos {
            get {
                return ResourceManager.GetString("EnviarLogos", resourceCulture);
            }
        }
        
        public static string EnviarVarios {
            get {
                return ResourceManager.GetString("EnviarVarios", resourceCulture);
            }
        }
        
        public static string Envio {
            get {
                return ResourceManager.GetString("Envio", resourceCulture);
            }
        }
        
        public static string EnvioRecepcion {
            get {
                return ResourceManager.GetString("EnvioRecepcion", resourceCulture);
            }
        }
        
        public static string ErrorBalanzaRecepcion {
            get {
                return ResourceManager.GetString("ErrorBalanzaRecepcion", resourceCulture);
            }
        }
        
        public static string ErrorBorrar {
            get {
                return ResourceManager.GetString("ErrorBorrar", resourceCulture);
            }
        }
        
        public static string ErrorFormato {
            get {
                return ResourceManager.GetString("ErrorFormato", resourceCulture);
            }
        }
        
        public static string ErrorFormato999 {
            get {
                return ResourceManager.GetString("ErrorFormato999", resourceCulture);
            }
        }
        
        public static string ErrorFormatoTicket {
            get {
                return ResourceManager.GetString("ErrorFormatoTicket", resourceCulture);
            }
        }
        
        public static string ErrorGrupo0 {
            get {
                return ResourceManager.GetString("ErrorGrupo0", resourceCulture);
            }
        }
        
        public static string ErrorGuardar {
            get {
                return ResourceManager.GetString("ErrorGuardar", resourceCulture);
            }
        }
        
        public static string ErrorIP {
            get {
                return ResourceManager.GetString("ErrorIP", resourceCulture);
            }
        }
        
        public static string Estado {
            get {
                return ResourceManager.GetString("Estado", resourceCulture);
            }
        }
        
        public static string Estilos {
            get {
                return ResourceManager.GetString("Estilos", resourceCulture);
            }
        }
        
        public static string EtiquetaEvolis {
            get {
                return ResourceManager.GetString("EtiquetaEvolis", resourceCulture);
            }
        }
        
        public static string F_0 {
            get {
                return ResourceManager.GetString("F_0", resourceCulture);
            }
        }
        
        public static string F_0punto0 {
            get {
                return ResourceManager.GetString("F_0punto0", resourceCulture);
            }
        }
        
        public static string F_0punto00 {
            get {
                return ResourceManager.GetString("F_0punto00", resourceCulture);
            }
        }
        
        public static string F_0punto000 {
            get {
                return ResourceManager.GetString("F_0punto000", resourceCulture);
            }
        }
        
        public static string F_d {
            get {
                return ResourceManager.GetString("F_d", resourceCulture);
            }
        }
        
        public static string F_dd {
            get {
                return ResourceManager.GetString("F_dd", resourceCulture);
            }
        }
        
        public static string F_ddd {
            get {
                return ResourceManager.GetString("F_ddd", resourceCulture);
            }
        }
        
        public static string F_dddd {
            get {
                return ResourceManager.GetString("F_dddd", resourceCulture);
            }
        }
        
        public static string F_FechaHora {
            get {
                return ResourceManager.GetString("F_FechaHora", resourceCulture);
            }
        }
        
        public static string F_h {
            get {
                return ResourceManager.GetString("F_h", resourceCulture);
            }
        }
        
        public static string F_H1 {
            get {
                return ResourceManager.GetString("F_H1", resourceCulture);
            }
        }
        
        public static string F_hh {
            get {
                return ResourceManager.GetString("F_hh", resourceCulture);
            }
        }
        
        public static string F_HH1 {
            get {
                return ResourceManager.GetString("F_HH1", resourceCulture);
            }
        }
        
        public static string F_InfoDecimal {
            get {
                return ResourceManager.GetString("F_InfoDecimal", resourceCulture);
            }
        }
        
        public static string F_InfoEntera {
            get {
                return ResourceManager.GetString("F_InfoEntera", resourceCulture);
            }
        }
        
        public static string F_InfoSeparador {
            get {
                return ResourceManager.GetString("F_InfoSeparador", resourceCulture);
            }
        }
        
        public static string F_M {
            get {
                return ResourceManager.GetString("F_M", resourceCulture);
            }
        }
        
        public static string F_m1 {
            get {
                return ResourceManager.GetString("F_m1", resourceCulture);
            }
        }
        
        public static string F_MM {
            get {
                return ResourceManager.GetString("F_MM", resourceCulture);
            }
        }
        
        public static string F_mm1 {
            get {
                return ResourceManager.GetString("F_mm1", resourceCulture);
            }
        }
        
        public static string F_MMM {
            get {
                return ResourceManager.GetString("F_MMM", resourceCulture);
            }
        }
        
        public static string F_MMMM {
            get {
                return ResourceManager.GetString("F_MMMM", resourceCulture);
            }
        }
        
        public static string F_Numericos {
            get {
                return ResourceManager.GetString("F_Numericos", resourceCulture);
            }
        }
        
        public static string F_s {
            get {
                return ResourceManager.GetString("F_s", resourceCulture);
            }
        }
        
        public static string F_ss {
            get {
                return ResourceManager.GetString("F_ss", resourceCulture);
            }
        }
        
        public static string F_y {
            get {
                return ResourceManager.GetString("F_y", resourceCulture);
            }
        }
        
        public static string F_yy {
            get {
                return ResourceManager.GetString("F_yy", resourceCulture);
            }
        }
        
        public static string F_yyyy {
            get {
                return ResourceManager.GetString("F_yyyy", resourceCulture);
            }
        }
        
        public static string Formato {
            get {
                return ResourceManager.GetString("Formato", resourceCulture);
            }
        }
        
        public static string FormatoEtiqueta {
            get {
                return ResourceManager.GetString("FormatoEtiqueta", resourceCulture);
            }
        }
        
        public static string frontera {
            get {
                return ResourceManager.GetString("frontera", resourceCulture);
            }
        }
        
        public static string Grupo {
            get {
                return ResourceManager.GetString("Grupo", resourceCulture);
            }
        }
        
        public static string GuardadoPrevio {
            get {
                return ResourceManager.GetString("GuardadoPrevio", resourceCulture);
            }
        }
        
        public static string Guardar {
            get {
                return ResourceManager.GetString("Guardar", resourceCulture);
            }
        }
        
        public static string GuardarComo {
            get {
                return ResourceManager.GetString("GuardarComo", resourceCulture);
            }
        }
        
        public static string Idioma {
            get {
                return ResourceManager.GetString("Idioma", resourceCulture);
            }
        }
        
        public static string IgualarAlto {
            get {
                return ResourceManager.GetString("IgualarAlto", resourceCulture);
            }
        }
        
        public static string IgualarTodo {
            get {
                return ResourceManager.GetString("IgualarTodo", resourceCulture);
            }
        }
        
        public static string IgularAncho {
            get {
                return ResourceManager.GetString("IgularAncho", resourceCulture);
            }
        }
        
        public static string InfoAjustarFondo {
            get {
                return ResourceManager.GetString("InfoAjustarFondo", resourceCulture);
            }
        }
        
        public static string InfoAlinarDerechos {
            get {
                return ResourceManager.GetString("InfoAlinarDerechos", resourceCulture);
            }
        }
        
        public static string InfoAlinearInferiores {
            get {
                return ResourceManager.GetString("InfoAlinearInferiores", resourceCulture);
            }
        }
        
        public static string InfoAlinearIzquierdos {
            get {
                return ResourceManager.GetString("InfoAlinearIzquierdos", resourceCulture);
            }
        }
        
        public static string InfoAlinearSuperiores {
            get {
                return ResourceManager.GetString("InfoAlinearSuperiores", resourceCulture);
            }
        }
        
        public static string InfoEnviarFondo {
            get {
                return ResourceManager.GetString("InfoEnviarFondo", resourceCulture);
            }
        }
        
        public static string InfoIgualarAlto {
            get {
                return ResourceManager.GetString("InfoIgualarAlto", resourceCulture);
            }
        }
        
        public static string InfoIgualarTodo {
            get {
                return ResourceManager.GetString("InfoIgualarTodo", resourceCulture);
            }
        }
        
        public static string InfoIgularAncho {
            get {
                return ResourceManager.GetString("InfoIgularAncho", resourceCulture);
            }
        }
        
        public static string InfoQuitarFondo {
            get {
                return ResourceManager.GetString("InfoQuitarFondo", resourceCulture);
            }
        }
        
        public static string InfoQuitarHorizontal {
            get {
                return ResourceManager.GetString("InfoQuitarHorizontal", resourceCulture);
            }
        }
        
        public static string InfoQuitarVerical {
            get {
                return ResourceManager.GetString("InfoQuitarVerical", resourceCulture);
            }
        }
        
        public static string InfoTraerFrente {
            get {
                return ResourceManager.GetString("InfoTraerFrente", resourceCulture);
            }
        }
        
        public static string InfoVisible {
            get {
                return ResourceManager.GetString("InfoVisible", resourceCulture);
            }
        }
        
        public static string IntroduzcaValor {
            get {
                return ResourceManager.GetString("IntroduzcaValor", resourceCulture);
            }
        }
        
        public static string inverso {
            get {
                return ResourceManager.GetString("inverso", resourceCulture);
            }
        }
        
        public static string Ip {
            get {
                return ResourceManager.GetString("Ip", resourceCulture);
            }
        }
        
        public static string IpPublica {
            get {
                return ResourceManager.GetString("IpPublica", resourceCulture);
            }
        }
        
        public static string izquierda {
            get {
                return ResourceManager.GetString("izquierda", resourceCulture);
            }
        }
        
        public static string Licencias {
            get {
                return ResourceManager.GetString("Licencias", resourceCulture);
            }
        }
        
        public static string Logos {
            get {
                return ResourceManager.GetString("Logos", resourceCulture);
            }
        }
        
        public static string LogosNoValidos {
            get {
                return ResourceManager.GetString("LogosNoValidos", resourceCulture);
            }
        }
        
        public static string Maestra {
            get {
                return ResourceManager.GetString("Maestra", resourceCulture);
            }
        }
        
        public static string MaxLogos {
            get {
                return ResourceManager.GetString("MaxLogos", resourceCulture);
            }
        }
        
        public static string media {
            get {
                return ResourceManager.GetString("media", resourceCulture);
            }
        }
        
        public static string Milimetros {
            get {
                return ResourceManager.GetString("Milimetros", resourceCulture);
            }
        }
        
        public static string mm {
            get {
                return ResourceManager.GetString("mm", resourceCulture);
            }
        }
        
        public static string Modelo {
            get {
                return ResourceManager.GetString("Modelo", resourceCulture);
            }
        }
        
        public static string Modo {
            get {
                return ResourceManager.GetString("Modo", resourceCulture);
            }
        }
        
        public static string modoopto {
            get {
                return ResourceManager.GetString("modoopto", resourceCulture);
            }
        }
        
        public static string Modulo {
            get {
                return ResourceManager.GetString("Modulo", resourceCulture);
            }
        }
        
        public static string NoLogosProgramables {
            get {
                return ResourceManager.GetString("NoLogosProgramables", resourceCulture);
            }
        }
        
        public static string Nombre {
            get {
                return ResourceManager.GetString("Nombre", resourceCulture);
            }
        }
        
        public static string normal {
            get {
                return ResourceManager.GetString("normal", resourceCulture);
            }
        }
        
        public static string Nueva {
            get {
                return ResourceManager.GetString("Nueva", resourceCulture);
            }
        }
        
        public static string NuevaEtiqueta {
            get {
                return ResourceManager.GetString("NuevaEtiqueta", resourceCulture);
            }
        }
        
        public static string Nuevo {
            get {
                return ResourceManager.GetString("Nuevo", resourceCulture);
            }
        }
        
        public static string NuevoAlto {
            get {
                return ResourceManager.GetString("NuevoAlto", resourceCulture);
            }
        }
        
        public static string NuevoAncho {
            get {
                return ResourceManager.GetString("NuevoAncho", resourceCulture);
            }
        }
        
        public static string NuevoTicket {
            get {
                return ResourceManager.GetString("NuevoTicket", resourceCulture);
            }
        }
        
        public static string PedirFormato {
            get {
                return ResourceManager.GetString("PedirFormato", resourceCulture);
            }
        }
        
        public static string Pegar {
            get {
                return ResourceManager.GetString("Pegar", resourceCulture);
            }
        }
        
        public static string Pixeles {
            get {
                return ResourceManager.GetString("Pixeles", resourceCulture);
            }
        }
        
        public static string Plantillas {
            get {
                return ResourceManager.GetString("Plantillas", resourceCulture);
            }
        }
        
        public static string PonerImagenFondo {
            get {
                return ResourceManager.GetString("PonerImagenFondo", resourceCulture);
            }
        }
        
        public static string Propiedades {
            get {
                return ResourceManager.GetString("Propiedades", resourceCulture);
            }
        }
        
        public static string PuertoRx {
            get {
                return ResourceManager.GetString("PuertoRx", resourceCulture);
            }
        }
        
        public static string PuertoTx {
            get {
                return ResourceManager.GetString("PuertoTx", resourceCulture);
            }
        }
        
        public static string px {
            get {
                return ResourceManager.GetString("px", resourceCulture);
            }
        }
        
        public static string QuitarHorizontal {
            get {
                return ResourceManager.GetString("QuitarHorizontal", resourceCulture);
            }
        }
        
        public static string QuitarImagenFondo {
            get {
                return ResourceManager.GetString("QuitarImagenFondo", resourceCulture);
            }
        }
        
        public static string QuitarVertical {
            get {
                return ResourceManager.GetString("QuitarVertical", resourceCulture);
            }
        }
        
        public static string Recepcion {
            get {
                return ResourceManager.GetString("Recepcion", resourceCulture);
            }
        }
        
        public static string Recibir {
            get {
                return ResourceManager.GetString("Recibir", resourceCulture);
            }
        }
        
        public static string recogedorpapel {
            get {
                return ResourceManager.GetString("recogedorpapel", resourceCulture);
            }
        }
        
        public static string recogedorribbon {
            get {
                return ResourceManager.GetString("recogedorribbon", resourceCulture);
            }
        }
        
        public static string Rehacer {
            get {
                return ResourceManager.GetString("Rehacer", resourceCulture);
            }
        }
        
        public static string SalirSinGuardar {
            get {
                return ResourceManager.GetString("SalirSinGuardar", resourceCulture);
            }
        }
        
        public static string SeguroContinuar {
            get {
                return ResourceManager.GetString("SeguroContinuar", resourceCulture);
            }
        }
        
        public static string SeleccionarTodo {
            get {
                return ResourceManager.GetString("SeleccionarTodo", resourceCulture);
            }
        }
        
        public static string SeleccioneBalanza {
            get {
                return ResourceManager.GetString("SeleccioneBalanza", resourceCulture);
            }
        }
        
        public static string SeleccioneBalazaCorrespondiente {
            get {
                return ResourceManager.GetString("SeleccioneBalazaCorrespondiente", resourceCulture);
            }
        }
        
        public static string SeleccioneModelo {
            get {
                return ResourceManager.GetString("SeleccioneModelo", resourceCulture);
            }
        }
        
        public static string SeleccioneUnidad {
            get {
                return ResourceManager.GetString("SeleccioneUnidad", resourceCulture);
            }
        }
        
        public static string Serie500 {
            get {
                return ResourceManager.GetString("Serie500", resourceCulture);
            }
        }
        
        public static string Serie500D900 {
            get {
                return ResourceManager.GetString("Serie500D900", resourceCulture);
            }
        }
        
        public static string SerieL {
            get {
                return ResourceManager.GetString("SerieL", resourceCulture);
            }
        }
        
        public static string SerieLP {
            get {
                return ResourceManager.GetString("SerieLP", resourceCulture);
            }
        }
        
        public static string si {
            get {
                return ResourceManager.GetString("si", resourceCulture);
            }
        }
        
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        public static string TamanioEtiqueta {
            get {
                return ResourceManager.GetString("TamanioEtiqueta", resourceCulture);
            }
        }
        
        public static string Tienda {
            get {
                return ResourceManager.GetString("Tienda", resourceCulture);
            }
        }
        
        public static string Todos {
            get {
                return ResourceManager.GetString("Todos", resourceCulture);
            }
        }
        
        public static string TraerFrente {
            get {
                return ResourceManager.GetString("TraerFrente", resourceCulture);
            }
        }
        
        public static string Unidad {
            get {
                return ResourceManager.GetString("Unidad", resourceCulture);
            }
        }
        
        public static string Usos {
            get {
                return ResourceManager.GetString("Usos", resourceCulture);
            }
        }
        
        public static string ValorNoValido {
            get {
                return ResourceManager.GetString("ValorNoValido", resourceCulture);
            }
        }
        
        public static string velocidad {
            get {
                return ResourceManager.GetString("velocidad", resourceCulture);
            }
        }
        
        public static string Visible {
            get {
                return ResourceManager.GetString("Visible", resourceCulture);
            }
        }
        
        public static string VistaBalanzas {
            get {
                return ResourceManager.GetString("VistaBalanzas", resourceCulture);
            }
        }
        
        public static string Visualizacion {
            get {
                return ResourceManager.GetString("Visualizacion", resourceCulture);
            }
        }
        
        public static string Zoom {
            get {
                return ResourceManager.GetString("Zoom", resourceCulture);
            }
        }
    }
}

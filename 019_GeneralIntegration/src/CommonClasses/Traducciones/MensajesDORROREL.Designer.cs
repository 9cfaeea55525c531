namespace CommonClasses.Traducciones {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MensajesDORROREL {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MensajesDORROREL() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CommonClasses.Traducciones.MensajesDORROREL", typeof(MensajesDORROREL).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AbreFicheroDesign {
            get {
                return ResourceManager.GetString("AbreFicheroDesign", resourceCulture);
            }
        }
        
        internal static string AbreFicheroImportacion {
            get {
                return ResourceManager.GetString("AbreFicheroImportacion", resourceCulture);
            }
        }
        
        internal static string Acercade {
            get {
                return ResourceManager.GetString("Acercade", resourceCulture);
            }
        }
        
        internal static string ActivarDesignImportados {
            get {
                return ResourceManager.GetString("ActivarDesignImportados", resourceCulture);
            }
        }
        
        internal static string ActivarExportacion {
            get {
                return ResourceManager.GetString("ActivarExportacion", resourceCulture);
            }
        }
        
        internal static string ActivarExportacionContinua {
            get {
                return ResourceManager.GetString("ActivarExportacionContinua", resourceCulture);
            }
        }
        
        internal static string ActivarExportaciones {
            get {
                return ResourceManager.GetString("ActivarExportaciones", resourceCulture);
            }
        }
        
        internal static string ActivarImportaciones {
            get {
                return ResourceManager.GetString("ActivarImportaciones", resourceCulture);
            }
        }
        
        internal static string Activo {
            get {
                return ResourceManager.GetString("Activo", resourceCulture);
            }
        }
        
        internal static string ActualizaAlAbrirRGI {
            get {
                return ResourceManager.GetString("ActualizaAlAbrirRGI", resourceCulture);
            }
        }
        
        internal static string ActualizableDB {
            get {
                return ResourceManager.GetString("ActualizableDB", resourceCulture);
            }
        }
        
        internal static string Actualizando {
            get {
                return ResourceManager.GetString("Actualizando", resourceCulture);
            }
        }
        
        internal static string ActualizandoDB {
            get {
                return ResourceManager.GetString("ActualizandoDB", resourceCulture);
            }
        }
        
        internal static string Acumulado {
            get {
                return ResourceManager.GetString("Acumulado", resourceCulture);
            }
        }
        
        internal static string AcumuladoArticulo {
            get {
                return ResourceManager.GetString("AcumuladoArticulo", resourceCulture);
            }
        }
        
        internal static string AcumuladoTotal {
            get {
                return ResourceManager.GetString("AcumuladoTotal", resourceCulture);
            }
        }
        
        internal static string AdaptandoFichero {
            get {
                return ResourceManager.GetString("AdaptandoFichero", resourceCulture);
            }
        }
        
        internal static string AllTime {
            get {
                return ResourceManager.GetString("AllTime", resourceCulture);
            }
        }
        
        internal static string Alta {
            get {
                return ResourceManager.GetString("Alta", resourceCulture);
            }
        }
        
        internal static string AltaCampoCabecera {
            get {
                return ResourceManager.GetString("AltaCampoCabecera", resourceCulture);
            }
        }
        
        internal static string AltaCampoExtension {
            get {
                return ResourceManager.GetString("AltaCampoExtension", resourceCulture);
            }
        }
        
        internal static string AltaCampoFinDia {
            get {
                return ResourceManager.GetString("AltaCampoFinDia", resourceCulture);
            }
        }
        
        internal static string AltaCampoFinDiaArticulo {
            get {
                return ResourceManager.GetString("AltaCampoFinDiaArticulo", resourceCulture);
            }
        }
        
        internal static string AltaCampoFormaPago {
            get {
                return ResourceManager.GetString("AltaCampoFormaPago", resourceCulture);
            }
        }
        
        internal static string AltaCampoLinea {
            get {
                return ResourceManager.GetString("AltaCampoLinea", resourceCulture);
            }
        }
        
        internal static string AltaCampoNombre {
            get {
                return ResourceManager.GetString("AltaCampoNombre", resourceCulture);
            }
        }
        
        internal static string AltaCampoTrazabilidad {
            get {
                return ResourceManager.GetString("AltaCampoTrazabilidad", resourceCulture);
            }
        }
        
        internal static string AnterioresA {
            get {
                return ResourceManager.GetString("AnterioresA", resourceCulture);
            }
        }
        
        internal static string aplicacionYaAbierta {
            get {
                return ResourceManager.GetString("aplicacionYaAbierta", resourceCulture);
            }
        }
        
        internal static string Articulo {
            get {
                return ResourceManager.GetString("Articulo", resourceCulture);
            }
        }
        
        internal static string ArticuloBorrado {
            get {
                return ResourceManager.GetString("ArticuloBorrado", resourceCulture);
            }
        }
        
        internal static string Articulos {
            get {
                return ResourceManager.GetString("Articulos", resourceCulture);
            }
        }
        
        internal static string ArticulosBorrados {
            get {
                return ResourceManager.GetString("ArticulosBorrados", resourceCulture);
            }
        }
        
        internal static string ArticulosDesasociadosGruposVip {
            get {
                return ResourceManager.GetString("ArticulosDesasociadosGruposVip", resourceCulture);
            }
        }
        
        internal static string ArticulosInsertados {
            get {
                return ResourceManager.GetString("ArticulosInsertados", resourceCulture);
            }
        }
        
        internal static string AsociacionArticulo {
            get {
                return ResourceManager.GetString("AsociacionArticulo", resourceCulture);
            }
        }
        
        internal static string AsociacionVendedor {
            get {
                return ResourceManager.GetString("AsociacionVendedor", resourceCulture);
            }
        }
        
        internal static string AvisoLinea {
            get {
                return ResourceManager.GetString("AvisoLinea", resourceCulture);
            }
        }
        
        internal static string Baja {
            get {
                return ResourceManager.GetString("Baja", resourceCulture);
            }
        }
        
        internal static string BajaCampoCabecera {
            get {
                return ResourceManager.GetString("BajaCampoCabecera", resourceCulture);
            }
        }
        
        internal static string BajaCampoExtension {
            get {
                return ResourceManager.GetString("BajaCampoExtension", resourceCulture);
            }
        }
        
        internal static string BajaCampoFinDia {
            get {
                return ResourceManager.GetString("BajaCampoFinDia", resourceCulture);
            }
        }
        
        internal static string BajaCampoFinDiaArticulo {
            get {
                return ResourceManager.GetString("BajaCampoFinDiaArticulo", resourceCulture);
            }
        }
        
        internal static string BajaCampoFormaPago {
            get {
                return ResourceManager.GetString("BajaCampoFormaPago", resourceCulture);
            }
        }
        
        internal static string BajaCampoLinea {
            get {
                return ResourceManager.GetString("BajaCampoLinea", resourceCulture);
            }
        }
        
        internal static string BajaCampoNombre {
            get {
                return ResourceManager.GetString("BajaCampoNombre", resourceCulture);
            }
        }
        
        internal static string BajaCampoTrazabilidad {
            get {
                return ResourceManager.GetString("BajaCampoTrazabilidad", resourceCulture);
            }
        }
        
        internal static string BalanzasNoValidas {
            get {
                return ResourceManager.GetString("BalanzasNoValidas", resourceCulture);
            }
        }
        
        internal static string BarcodeFormat {
            get {
                return ResourceManager.GetString("BarcodeFormat", resourceCulture);
            }
        }
        
        internal static string Basedatos {
            get {
                return ResourceManager.GetString("Basedatos", resourceCulture);
            }
        }
        
        internal static string BaseDeDatos {
            get {
                return ResourceManager.GetString("BaseDeDatos", resourceCulture);
            }
        }
        
        internal static string BL0_Cabecera {
            get {
                return ResourceManager.GetString("BL0_Cabecera", resourceCulture);
            }
        }
        
        internal static string BL0_Campo {
            get {
                return ResourceManager.GetString("BL0_Campo", resourceCulture);
            }
        }
        
        internal static string BL0_Cliente {
            get {
                return ResourceManager.GetString("BL0_Cliente", resourceCulture);
            }
        }
        
        internal static string BL0_CodigoArticulo {
            get {
                return ResourceManager.GetString("BL0_CodigoArticulo", resourceCulture);
            }
        }
        
        internal static string BL0_Descripcion {
            get {
                return ResourceManager.GetString("BL0_Descripcion", resourceCulture);
            }
        }
        
        internal static string BL0_Dias {
            get {
                return ResourceManager.GetString("BL0_Dias", resourceCulture);
            }
        }
        
        internal static string BL0_DIreccioonMaestra {
            get {
                return ResourceManager.GetString("BL0_DIreccioonMaestra", resourceCulture);
            }
        }
        
        internal static string BL0_DireccioonMaestraEntre2 {
            get {
                return ResourceManager.GetString("BL0_DireccioonMaestraEntre2", resourceCulture);
            }
        }
        
        internal static string BL0_EstructuraDatos {
            get {
                return ResourceManager.GetString("BL0_EstructuraDatos", resourceCulture);
            }
        }
        
        internal static string BL0_ExtensiónFichero {
            get {
                return ResourceManager.GetString("BL0_ExtensiónFichero", resourceCulture);
            }
        }
        
        internal static string BL0_Fecha {
            get {
                return ResourceManager.GetString("BL0_Fecha", resourceCulture);
            }
        }
        
        internal static string BL0_Hora {
            get {
                return ResourceManager.GetString("BL0_Hora", resourceCulture);
            }
        }
        
        internal static string BL0_Importe {
            get {
                return ResourceManager.GetString("BL0_Importe", resourceCulture);
            }
        }
        
        internal static string BL0_LineaTicket {
            get {
                return ResourceManager.GetString("BL0_LineaTicket", resourceCulture);
            }
        }
        
        internal static string BL0_Longitud {
            get {
                return ResourceManager.GetString("BL0_Longitud", resourceCulture);
            }
        }
        
        internal static string BL0_Mes {
            get {
                return ResourceManager.GetString("BL0_Mes", resourceCulture);
            }
        }
        
        internal static string BL0_NumeroTicket {
            get {
                return ResourceManager.GetString("BL0_NumeroTicket", resourceCulture);
            }
        }
        
        internal static string BL0_Peso {
            get {
                return ResourceManager.GetString("BL0_Peso", resourceCulture);
            }
        }
        
        internal static string BL0_Vendedor {
            get {
                return ResourceManager.GetString("BL0_Vendedor", resourceCulture);
            }
        }
        
        internal static string BorradoVentas {
            get {
                return ResourceManager.GetString("BorradoVentas", resourceCulture);
            }
        }
        
        internal static string BorrandoArticulo {
            get {
                return ResourceManager.GetString("BorrandoArticulo", resourceCulture);
            }
        }
        
        internal static string BorrarCamposSeleccionados {
            get {
                return ResourceManager.GetString("BorrarCamposSeleccionados", resourceCulture);
            }
        }
        
        internal static string Cabecera {
            get {
                return ResourceManager.GetString("Cabecera", resourceCulture);
            }
        }
        
        internal static string Campo {
            get {
                return ResourceManager.GetString("Campo", resourceCulture);
            }
        }
        
        internal static string CampoObligatorio {
            get {
                return ResourceManager.GetString("CampoObligatorio", resourceCulture);
            }
        }
        
        internal static string Campos {
            get {
                return ResourceManager.GetString("Campos", resourceCulture);
            }
        }
        
        internal static string CamposArticulo {
            get {
                return ResourceManager.GetString("CamposArticulo", resourceCulture);
            }
        }
        
        internal static string CamposNoDefinidos {
            get {
                return ResourceManager.GetString("CamposNoDefinidos", resourceCulture);
            }
        }
        
        internal static string CamposTransformados {
            get {
                return ResourceManager.GetString("CamposTransformados", resourceCulture);
            }
        }
        
        internal static string CancelaComienzoDia {
            get {
                return ResourceManager.GetString("CancelaComienzoDia", resourceCulture);
            }
        }
        
        internal static string Cancelado {
            get {
                return ResourceManager.GetString("Cancelado", resourceCulture);
            }
        }
        
        internal static string CanceladoReintentarRVC {
            get {
                return ResourceManager.GetString("CanceladoReintentarRVC", resourceCulture);
            }
        }
        
        internal static string CancelaEnvioDatos {
            get {
                return ResourceManager.GetString("CancelaEnvioDatos", resourceCulture);
            }
        }
        
        internal static string CancelaEnvioFicheros {
            get {
                return ResourceManager.GetString("CancelaEnvioFicheros", resourceCulture);
            }
        }
        
        internal static string CancelaFinDia {
            get {
                return ResourceManager.GetString("CancelaFinDia", resourceCulture);
            }
        }
        
        internal static string CancelaRecepcion {
            get {
                return ResourceManager.GetString("CancelaRecepcion", resourceCulture);
            }
        }
        
        internal static string CancelledScales {
            get {
                return ResourceManager.GetString("CancelledScales", resourceCulture);
            }
        }
        
        internal static string CargaBalanzasExportacion {
            get {
                return ResourceManager.GetString("CargaBalanzasExportacion", resourceCulture);
            }
        }
        
        internal static string CargaBalanzasFinDia {
            get {
                return ResourceManager.GetString("CargaBalanzasFinDia", resourceCulture);
            }
        }
        
        internal static string Carpeta {
            get {
                return ResourceManager.GetString("Carpeta", resourceCulture);
            }
        }
        
        internal static string CarpetaFtp {
            get {
                return ResourceManager.GetString("CarpetaFtp", resourceCulture);
            }
        }
        
        internal static string CeroLines {
            get {
                return ResourceManager.GetString("CeroLines", resourceCulture);
            }
        }
        
        internal static string CerrandoPing {
            get {
                return ResourceManager.GetString("CerrandoPing", resourceCulture);
            }
        }
        
        internal static string Clave {
            get {
                return ResourceManager.GetString("Clave", resourceCulture);
            }
        }
        
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        internal static string CodBarras20Inserted {
            get {
                return ResourceManager.GetString("CodBarras20Inserted", resourceCulture);
            }
        }
        
        internal static string CodePageFichero {
            get {
                return ResourceManager.GetString("CodePageFichero", resourceCulture);
            }
        }
        
        internal static string CodePageNoValido {
            get {
                return ResourceManager.GetString("CodePageNoValido", resourceCulture);
            }
        }
        
        internal static string Codigo {
            get {
                return ResourceManager.GetString("Codigo", resourceCulture);
            }
        }
        
        internal static string CodigoTara {
            get {
                return ResourceManager.GetString("CodigoTara", resourceCulture);
            }
        }
        
        internal static string ComienzoDiaManual {
            get {
                return ResourceManager.GetString("ComienzoDiaManual", resourceCulture);
            }
        }
        
        internal static string ComprobarOtroFichero {
            get {
                return ResourceManager.GetString("ComprobarOtroFichero", resourceCulture);
            }
        }
        
        internal static string ComunicarExportacionBalSel {
            get {
                return ResourceManager.GetString("ComunicarExportacionBalSel", resourceCulture);
            }
        }
        
        internal static string ComunicarImportacionBalSel {
            get {
                return ResourceManager.GetString("ComunicarImportacionBalSel", resourceCulture);
            }
        }
        
        internal static string Comunication {
            get {
                return ResourceManager.GetString("Comunication", resourceCulture);
            }
        }
        
        internal static string ComunicationReceive {
            get {
                return ResourceManager.GetString("ComunicationReceive", resourceCulture);
            }
        }
        
        internal static string Concatenar {
            get {
                return ResourceManager.GetString("Concatenar", resourceCulture);
            }
        }
        
        internal static string Conectado {
            get {
                return ResourceManager.GetString("Conectado", resourceCulture);
            }
        }
        
        internal static string Conectando {
            get {
                return ResourceManager.GetString("Conectando", resourceCulture);
            }
        }
        
        internal static string Configuracion {
            get {
                return ResourceManager.GetString("Configuracion", resourceCulture);
            }
        }
        
        internal static string ConfiguracionDORROREL {
            get {
                return ResourceManager.GetString("ConfiguracionDORROREL", resourceCulture);
            }
        }
        
        internal static string ConfiguracionGeneralExportacion {
            get {
                return ResourceManager.GetString("ConfiguracionGeneralExportacion", resourceCulture);
            }
        }
        
        internal static string ConfiguracionGeneralImportacion {
            get {
                return ResourceManager.GetString("ConfiguracionGeneralImportacion", resourceCulture);
            }
        }
        
        internal static string Copiado {
            get {
                return ResourceManager.GetString("Copiado", resourceCulture);
            }
        }
        
        internal static string Copiando {
            get {
                return ResourceManager.GetString("Copiando", resourceCulture);
            }
        }
        
        internal static string Correcto {
            get {
                return ResourceManager.GetString("Correcto", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Aviso {
            get {
                return ResourceManager.GetString("dat_articulo_Aviso", resourceCulture);
            }
        }
        
        internal static string dat_articulo_AvisoActivo {
            get {
                return ResourceManager.GetString("dat_articulo_AvisoActivo", resourceCulture);
            }
        }
        
        internal static string dat_articulo_AvisoStock {
            get {
                return ResourceManager.GetString("dat_articulo_AvisoStock", resourceCulture);
            }
        }
        
        internal static string dat_articulo_BarCode {
            get {
                return ResourceManager.GetString("dat_articulo_BarCode", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Cantidad1_1 {
            get {
                return ResourceManager.GetString("dat_articulo_Cantidad1_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Cantidad1_2 {
            get {
                return ResourceManager.GetString("dat_articulo_Cantidad1_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Cantidad2_1 {
            get {
                return ResourceManager.GetString("dat_articulo_Cantidad2_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Cantidad2_2 {
            get {
                return ResourceManager.GetString("dat_articulo_Cantidad2_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Cantidad3_1 {
            get {
                return ResourceManager.GetString("dat_articulo_Cantidad3_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Cantidad3_2 {
            get {
                return ResourceManager.GetString("dat_articulo_Cantidad3_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CHKW_MargenInferior {
            get {
                return ResourceManager.GetString("dat_articulo_CHKW_MargenInferior", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CHKW_MargenSuperior {
            get {
                return ResourceManager.GetString("dat_articulo_CHKW_MargenSuperior", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CodigoConserva {
            get {
                return ResourceManager.GetString("dat_articulo_CodigoConserva", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CodigoForn {
            get {
                return ResourceManager.GetString("dat_articulo_CodigoForn", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CodigoInforExtra {
            get {
                return ResourceManager.GetString("dat_articulo_CodigoInforExtra", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CodigoIngrediente1 {
            get {
                return ResourceManager.GetString("dat_articulo_CodigoIngrediente1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CodigoIngrediente10 {
            get {
                return ResourceManager.GetString("dat_articulo_CodigoIngrediente10", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CodigoIngrediente2 {
            get {
                return ResourceManager.GetString("dat_articulo_CodigoIngrediente2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CodigoIngrediente3 {
            get {
                return ResourceManager.GetString("dat_articulo_CodigoIngrediente3", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CodigoIngrediente4 {
            get {
                return ResourceManager.GetString("dat_articulo_CodigoIngrediente4", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CodigoIngrediente5 {
            get {
                return ResourceManager.GetString("dat_articulo_CodigoIngrediente5", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CodigoIngrediente6 {
            get {
                return ResourceManager.GetString("dat_articulo_CodigoIngrediente6", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CodigoIngrediente7 {
            get {
                return ResourceManager.GetString("dat_articulo_CodigoIngrediente7", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CodigoIngrediente8 {
            get {
                return ResourceManager.GetString("dat_articulo_CodigoIngrediente8", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CodigoIngrediente9 {
            get {
                return ResourceManager.GetString("dat_articulo_CodigoIngrediente9", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CodigoNutricional {
            get {
                return ResourceManager.GetString("dat_articulo_CodigoNutricional", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CodInterno {
            get {
                return ResourceManager.GetString("dat_articulo_CodInterno", resourceCulture);
            }
        }
        
        internal static string dat_articulo_CodSmiley {
            get {
                return ResourceManager.GetString("dat_articulo_CodSmiley", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Color {
            get {
                return ResourceManager.GetString("dat_articulo_Color", resourceCulture);
            }
        }
        
        internal static string dat_articulo_DeleteFlag {
            get {
                return ResourceManager.GetString("dat_articulo_DeleteFlag", resourceCulture);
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
        
        internal static string dat_articulo_DescripcionPreenvasados {
            get {
                return ResourceManager.GetString("dat_articulo_DescripcionPreenvasados", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Descuento {
            get {
                return ResourceManager.GetString("dat_articulo_Descuento", resourceCulture);
            }
        }
        
        internal static string dat_articulo_DiasCaducidad {
            get {
                return ResourceManager.GetString("dat_articulo_DiasCaducidad", resourceCulture);
            }
        }
        
        internal static string dat_articulo_DiasCongelacion {
            get {
                return ResourceManager.GetString("dat_articulo_DiasCongelacion", resourceCulture);
            }
        }
        
        internal static string dat_articulo_DiaSemanaOferta {
            get {
                return ResourceManager.GetString("dat_articulo_DiaSemanaOferta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_DiasExtra {
            get {
                return ResourceManager.GetString("dat_articulo_DiasExtra", resourceCulture);
            }
        }
        
        internal static string dat_articulo_EANScanner {
            get {
                return ResourceManager.GetString("dat_articulo_EANScanner", resourceCulture);
            }
        }
        
        internal static string dat_articulo_EANScannerParte1 {
            get {
                return ResourceManager.GetString("dat_articulo_EANScannerParte1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_EANScannerParte2 {
            get {
                return ResourceManager.GetString("dat_articulo_EANScannerParte2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_EnVenta {
            get {
                return ResourceManager.GetString("dat_articulo_EnVenta", resourceCulture);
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
        
        internal static string dat_articulo_FechaCaducidad {
            get {
                return ResourceManager.GetString("dat_articulo_FechaCaducidad", resourceCulture);
            }
        }
        
        internal static string dat_articulo_FechaCongelacion {
            get {
                return ResourceManager.GetString("dat_articulo_FechaCongelacion", resourceCulture);
            }
        }
        
        internal static string dat_articulo_FechaExtra {
            get {
                return ResourceManager.GetString("dat_articulo_FechaExtra", resourceCulture);
            }
        }
        
        internal static string dat_articulo_FechaFinOferta {
            get {
                return ResourceManager.GetString("dat_articulo_FechaFinOferta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_FechaFinPrecioOferta {
            get {
                return ResourceManager.GetString("dat_articulo_FechaFinPrecioOferta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_FechaInicioOferta {
            get {
                return ResourceManager.GetString("dat_articulo_FechaInicioOferta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_FechaInicioPrecioOferta {
            get {
                return ResourceManager.GetString("dat_articulo_FechaInicioPrecioOferta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_FechaUltimaCompra {
            get {
                return ResourceManager.GetString("dat_articulo_FechaUltimaCompra", resourceCulture);
            }
        }
        
        internal static string dat_articulo_FormatoEtiquetaSerieL {
            get {
                return ResourceManager.GetString("dat_articulo_FormatoEtiquetaSerieL", resourceCulture);
            }
        }
        
        internal static string dat_articulo_FormatoEtiquetaSerieL_noCS1000 {
            get {
                return ResourceManager.GetString("dat_articulo_FormatoEtiquetaSerieL_noCS1000", resourceCulture);
            }
        }
        
        internal static string dat_articulo_FormatoEtiquetaSerieL2 {
            get {
                return ResourceManager.GetString("dat_articulo_FormatoEtiquetaSerieL2", resourceCulture);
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
        
        internal static string dat_articulo_HorasCaducidad {
            get {
                return ResourceManager.GetString("dat_articulo_HorasCaducidad", resourceCulture);
            }
        }
        
        internal static string dat_articulo_HorasCongelacion {
            get {
                return ResourceManager.GetString("dat_articulo_HorasCongelacion", resourceCulture);
            }
        }
        
        internal static string dat_articulo_HorasExtra {
            get {
                return ResourceManager.GetString("dat_articulo_HorasExtra", resourceCulture);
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
        
        internal static string dat_articulo_IdCodBarras1 {
            get {
                return ResourceManager.GetString("dat_articulo_IdCodBarras1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdCodBarras2 {
            get {
                return ResourceManager.GetString("dat_articulo_IdCodBarras2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdDepartamento {
            get {
                return ResourceManager.GetString("dat_articulo_IdDepartamento", resourceCulture);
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
        
        internal static string dat_articulo_IdEtiquetaAlergenos {
            get {
                return ResourceManager.GetString("dat_articulo_IdEtiquetaAlergenos", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdFamilia {
            get {
                return ResourceManager.GetString("dat_articulo_IdFamilia", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdGrupoArticulo {
            get {
                return ResourceManager.GetString("dat_articulo_IdGrupoArticulo", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdIngredienteSeccion {
            get {
                return ResourceManager.GetString("dat_articulo_IdIngredienteSeccion", resourceCulture);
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
        
        internal static string dat_articulo_IdLogo1 {
            get {
                return ResourceManager.GetString("dat_articulo_IdLogo1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdLogo2 {
            get {
                return ResourceManager.GetString("dat_articulo_IdLogo2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdLogo3 {
            get {
                return ResourceManager.GetString("dat_articulo_IdLogo3", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdLogo4 {
            get {
                return ResourceManager.GetString("dat_articulo_IdLogo4", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdLogo5 {
            get {
                return ResourceManager.GetString("dat_articulo_IdLogo5", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdLogoColor {
            get {
                return ResourceManager.GetString("dat_articulo_IdLogoColor", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdOfertaTemporal {
            get {
                return ResourceManager.GetString("dat_articulo_IdOfertaTemporal", resourceCulture);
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
        
        internal static string dat_articulo_IdTaraSeccion {
            get {
                return ResourceManager.GetString("dat_articulo_IdTaraSeccion", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IdTipo {
            get {
                return ResourceManager.GetString("dat_articulo_IdTipo", resourceCulture);
            }
        }
        
        internal static string dat_articulo_IncluirGestionStock {
            get {
                return ResourceManager.GetString("dat_articulo_IncluirGestionStock", resourceCulture);
            }
        }
        
        internal static string dat_articulo_LogoPantalla {
            get {
                return ResourceManager.GetString("dat_articulo_LogoPantalla", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Margen {
            get {
                return ResourceManager.GetString("dat_articulo_Margen", resourceCulture);
            }
        }
        
        internal static string dat_articulo_MargenEstandar {
            get {
                return ResourceManager.GetString("dat_articulo_MargenEstandar", resourceCulture);
            }
        }
        
        internal static string dat_articulo_MargenMedio {
            get {
                return ResourceManager.GetString("dat_articulo_MargenMedio", resourceCulture);
            }
        }
        
        internal static string dat_articulo_MargenUltimaCompra {
            get {
                return ResourceManager.GetString("dat_articulo_MargenUltimaCompra", resourceCulture);
            }
        }
        
        internal static string dat_articulo_MinutosCaducidad {
            get {
                return ResourceManager.GetString("dat_articulo_MinutosCaducidad", resourceCulture);
            }
        }
        
        internal static string dat_articulo_MinutosExtra {
            get {
                return ResourceManager.GetString("dat_articulo_MinutosExtra", resourceCulture);
            }
        }
        
        internal static string dat_articulo_ModificaPV {
            get {
                return ResourceManager.GetString("dat_articulo_ModificaPV", resourceCulture);
            }
        }
        
        internal static string dat_articulo_NumUnidadesDto {
            get {
                return ResourceManager.GetString("dat_articulo_NumUnidadesDto", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Operacion {
            get {
                return ResourceManager.GetString("dat_articulo_Operacion", resourceCulture);
            }
        }
        
        internal static string dat_articulo_OrdenImagenPublicidad {
            get {
                return ResourceManager.GetString("dat_articulo_OrdenImagenPublicidad", resourceCulture);
            }
        }
        
        internal static string dat_articulo_OrdenLogo {
            get {
                return ResourceManager.GetString("dat_articulo_OrdenLogo", resourceCulture);
            }
        }
        
        internal static string dat_articulo_OrdenLogoColor {
            get {
                return ResourceManager.GetString("dat_articulo_OrdenLogoColor", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PesoFijo {
            get {
                return ResourceManager.GetString("dat_articulo_PesoFijo", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PesoFijoUnitario {
            get {
                return ResourceManager.GetString("dat_articulo_PesoFijoUnitario", resourceCulture);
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
        
        internal static string dat_articulo_PluPack {
            get {
                return ResourceManager.GetString("dat_articulo_PluPack", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PorcentajeIVA {
            get {
                return ResourceManager.GetString("dat_articulo_PorcentajeIVA", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Precio1_1 {
            get {
                return ResourceManager.GetString("dat_articulo_Precio1_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Precio1_2 {
            get {
                return ResourceManager.GetString("dat_articulo_Precio1_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Precio2_1 {
            get {
                return ResourceManager.GetString("dat_articulo_Precio2_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Precio2_2 {
            get {
                return ResourceManager.GetString("dat_articulo_Precio2_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Precio3_1 {
            get {
                return ResourceManager.GetString("dat_articulo_Precio3_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Precio3_2 {
            get {
                return ResourceManager.GetString("dat_articulo_Precio3_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PrecioConIVA {
            get {
                return ResourceManager.GetString("dat_articulo_PrecioConIVA", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PrecioDescuento {
            get {
                return ResourceManager.GetString("dat_articulo_PrecioDescuento", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PrecioEstandar {
            get {
                return ResourceManager.GetString("dat_articulo_PrecioEstandar", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PrecioMedio {
            get {
                return ResourceManager.GetString("dat_articulo_PrecioMedio", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PrecioOferta {
            get {
                return ResourceManager.GetString("dat_articulo_PrecioOferta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PrecioOferta2 {
            get {
                return ResourceManager.GetString("dat_articulo_PrecioOferta2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PrecioPorCienGramos {
            get {
                return ResourceManager.GetString("dat_articulo_PrecioPorCienGramos", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PrecioSinIVA {
            get {
                return ResourceManager.GetString("dat_articulo_PrecioSinIVA", resourceCulture);
            }
        }
        
        internal static string dat_articulo_PrecioUltimaCompra {
            get {
                return ResourceManager.GetString("dat_articulo_PrecioUltimaCompra", resourceCulture);
            }
        }
        
        internal static string dat_articulo_Referencia {
            get {
                return ResourceManager.GetString("dat_articulo_Referencia", resourceCulture);
            }
        }
        
        internal static string dat_articulo_StockActual {
            get {
                return ResourceManager.GetString("dat_articulo_StockActual", resourceCulture);
            }
        }
        
        internal static string dat_articulo_StockActual2 {
            get {
                return ResourceManager.GetString("dat_articulo_StockActual2", resourceCulture);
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
        
        internal static string dat_articulo_TextoLibre {
            get {
                return ResourceManager.GetString("dat_articulo_TextoLibre", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional1 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional1_1 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional1_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional1_2 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional1_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional10 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional10", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional10_1 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional10_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional10_2 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional10_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional11 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional11", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional11_1 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional11_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional11_2 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional11_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional12 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional12", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional12_1 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional12_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional12_2 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional12_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional13 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional13", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional13_1 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional13_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional13_2 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional13_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional14 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional14", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional14_1 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional14_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional14_2 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional14_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional2 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional2_1 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional2_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional2_2 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional2_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional3 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional3", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional3_1 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional3_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional3_2 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional3_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional4 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional4", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional4_1 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional4_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional4_2 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional4_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional5 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional5", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional5_1 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional5_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional5_2 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional5_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional6 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional6", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional6_1 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional6_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional6_2 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional6_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional7 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional7", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional7_1 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional7_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional7_2 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional7_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional8 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional8", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional8_1 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional8_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional8_2 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional8_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional9 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional9", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional9_1 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional9_1", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextoNutricional9_2 {
            get {
                return ResourceManager.GetString("dat_articulo_TextoNutricional9_2", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TextosEAN128 {
            get {
                return ResourceManager.GetString("dat_articulo_TextosEAN128", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TipoCalculo {
            get {
                return ResourceManager.GetString("dat_articulo_TipoCalculo", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TipoDescuento {
            get {
                return ResourceManager.GetString("dat_articulo_TipoDescuento", resourceCulture);
            }
        }
        
        internal static string dat_articulo_TipoOferta {
            get {
                return ResourceManager.GetString("dat_articulo_TipoOferta", resourceCulture);
            }
        }
        
        internal static string dat_articulo_UnidadesCaja {
            get {
                return ResourceManager.GetString("dat_articulo_UnidadesCaja", resourceCulture);
            }
        }
        
        internal static string dat_articulo_UnidadesEnPack {
            get {
                return ResourceManager.GetString("dat_articulo_UnidadesEnPack", resourceCulture);
            }
        }
        
        internal static string dat_articulo_UploadFlag {
            get {
                return ResourceManager.GetString("dat_articulo_UploadFlag", resourceCulture);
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
        
        internal static string dat_clase_IdClase {
            get {
                return ResourceManager.GetString("dat_clase_IdClase", resourceCulture);
            }
        }
        
        internal static string dat_clase_NombreClase {
            get {
                return ResourceManager.GetString("dat_clase_NombreClase", resourceCulture);
            }
        }
        
        internal static string dat_clase_Operacion {
            get {
                return ResourceManager.GetString("dat_clase_Operacion", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta1 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta1", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta10 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta10", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta11 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta11", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta12 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta12", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta13 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta13", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta14 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta14", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta15 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta15", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta16 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta16", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta17 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta17", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta18 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta18", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta19 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta19", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta2 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta2", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta20 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta20", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta3 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta3", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta4 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta4", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta5 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta5", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta6 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta6", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta7 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta7", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta8 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta8", resourceCulture);
            }
        }
        
        internal static string dat_clase_Pregunta9 {
            get {
                return ResourceManager.GetString("dat_clase_Pregunta9", resourceCulture);
            }
        }
        
        internal static string dat_cod_barras_Parametrizaciones {
            get {
                return ResourceManager.GetString("dat_cod_barras_Parametrizaciones", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Activo {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Activo", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_BandejasE {
            get {
                return ResourceManager.GetString("dat_elem_asociado_BandejasE", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_BandejasT {
            get {
                return ResourceManager.GetString("dat_elem_asociado_BandejasT", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_BandejasTE {
            get {
                return ResourceManager.GetString("dat_elem_asociado_BandejasTE", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_DireccionLogica {
            get {
                return ResourceManager.GetString("dat_elem_asociado_DireccionLogica", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_EstadoAnimal {
            get {
                return ResourceManager.GetString("dat_elem_asociado_EstadoAnimal", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_FechaCaducidad {
            get {
                return ResourceManager.GetString("dat_elem_asociado_FechaCaducidad", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_FechaCreacion {
            get {
                return ResourceManager.GetString("dat_elem_asociado_FechaCreacion", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_FechaMaduracion {
            get {
                return ResourceManager.GetString("dat_elem_asociado_FechaMaduracion", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_IdClase {
            get {
                return ResourceManager.GetString("dat_elem_asociado_IdClase", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_IdElemAsociado {
            get {
                return ResourceManager.GetString("dat_elem_asociado_IdElemAsociado", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_IdMultilote {
            get {
                return ResourceManager.GetString("dat_elem_asociado_IdMultilote", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_ImporteVendidoE {
            get {
                return ResourceManager.GetString("dat_elem_asociado_ImporteVendidoE", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_ImporteVendidoT {
            get {
                return ResourceManager.GetString("dat_elem_asociado_ImporteVendidoT", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_ImporteVendidoTE {
            get {
                return ResourceManager.GetString("dat_elem_asociado_ImporteVendidoTE", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_NombreElemAsociado {
            get {
                return ResourceManager.GetString("dat_elem_asociado_NombreElemAsociado", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Operacion {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Operacion", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Peso {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Peso", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Peso1 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Peso1", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Peso2 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Peso2", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Peso3 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Peso3", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Peso4 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Peso4", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_PesoLote {
            get {
                return ResourceManager.GetString("dat_elem_asociado_PesoLote", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_PesoVendidoE {
            get {
                return ResourceManager.GetString("dat_elem_asociado_PesoVendidoE", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_PesoVendidoT {
            get {
                return ResourceManager.GetString("dat_elem_asociado_PesoVendidoT", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_PesoVendidoTE {
            get {
                return ResourceManager.GetString("dat_elem_asociado_PesoVendidoTE", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Porcentaje1 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Porcentaje1", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Porcentaje2 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Porcentaje2", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Porcentaje3 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Porcentaje3", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Porcentaje4 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Porcentaje4", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta1 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta1", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta10 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta10", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta11 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta11", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta12 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta12", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta13 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta13", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta14 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta14", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta15 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta15", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta16 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta16", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta17 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta17", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta18 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta18", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta19 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta19", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta2 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta2", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta20 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta20", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta3 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta3", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta4 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta4", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta5 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta5", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta6 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta6", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta7 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta7", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta8 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta8", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Respuesta9 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Respuesta9", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Texto1 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Texto1", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Texto2 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Texto2", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Texto3 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Texto3", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Texto4 {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Texto4", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Valor {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Valor", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_Activo {
            get {
                return ResourceManager.GetString("dat_exportacion_Activo", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_Campo {
            get {
                return ResourceManager.GetString("dat_exportacion_Campo", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Borrado {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Borrado", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ChecksumEAN13 {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ChecksumEAN13", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Clientes {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Clientes", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ClientesMayoristas {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ClientesMayoristas", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ClientesNegativos {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ClientesNegativos", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_CodigoBarras {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_CodigoBarras", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Comportamiento {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Comportamiento", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ComportamientoDevolucion {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ComportamientoDevolucion", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Contado {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Contado", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Descripcion {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Descripcion", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Descuento {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Descuento", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Dir_IP {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Dir_IP", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_DireccionLogica {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_DireccionLogica", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_DuracionTicket {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_DuracionTicket", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_EANScanner {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_EANScanner", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_EANScannerArticulo {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_EANScannerArticulo", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_EstadoAnimal {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_EstadoAnimal", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_EstadoLinea {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_EstadoLinea", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Fecha {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Fecha", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Fecha_FinDia {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Fecha_FinDia", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Fecha_NombreFichero {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Fecha_NombreFichero", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Fecha_Trazabilidad {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Fecha_Trazabilidad", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Grupo {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Grupo", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_IdArticulo {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_IdArticulo", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_IdBalanzaMaestra {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_IdBalanzaMaestra", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_IdClase {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_IdClase", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_IdCliente {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_IdCliente", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_IdElemAsociado {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_IdElemAsociado", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_IdEtiqueta {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_IdEtiqueta", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_IdEtiquetaExtra {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_IdEtiquetaExtra", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_IdFormaPago {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_IdFormaPago", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_IdLineaTicket {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_IdLineaTicket", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_IdMultilote {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_IdMultilote", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_IdPack {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_IdPack", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_IdSeccion {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_IdSeccion", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_IdTienda {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_IdTienda", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_IdVendedor {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_IdVendedor", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Importe {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Importe", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ImporteAbsoluto {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ImporteAbsoluto", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ImporteConDtoTotal {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ImporteConDtoTotal", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ImporteDelDescuento {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ImporteDelDescuento", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ImporteDescuento {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ImporteDescuento", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ImporteDevueltos {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ImporteDevueltos", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ImporteFormaPago {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ImporteFormaPago", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ImporteMayoristas {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ImporteMayoristas", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ImporteNegativos {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ImporteNegativos", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ImporteNoPesados {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ImporteNoPesados", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ImportePesados {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ImportePesados", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ImporteSecundario {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ImporteSecundario", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ImporteTotal {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ImporteTotal", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ImporteTotal_FinDia {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ImporteTotal_FinDia", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ImporteTotal_NombreFichero {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ImporteTotal_NombreFichero", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ImporteTotalAbsoluto {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ImporteTotalAbsoluto", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_IPBalanza {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_IPBalanza", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_NombreCliente {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_NombreCliente", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_NombreElemAsociado {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_NombreElemAsociado", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_NombreTienda {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_NombreTienda", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_NoReemplazable {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_NoReemplazable", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_NumeroConsecutivo {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_NumeroConsecutivo", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_NumeroOperaciones {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_NumeroOperaciones", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_NumFinDeDia {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_NumFinDeDia", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_NumLineas {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_NumLineas", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_NumTicket {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_NumTicket", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_NumTicket_NombreFichero {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_NumTicket_NombreFichero", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_NumTicket_NumFinDeDia {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_NumTicket_NumFinDeDia", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Operacion {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Operacion", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Peso {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Peso", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_PesoAbsoluto {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_PesoAbsoluto", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_PesoUnitarioEntreMil {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_PesoUnitarioEntreMil", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_PesoUnitarioEntreMilParaPesados {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_PesoUnitarioEntreMilParaPesados", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_PesoUnitarioEntreMilParaUnitarios {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_PesoUnitarioEntreMilParaUnitarios", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_PorcDescuento {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_PorcDescuento", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_PorcentajeIVA {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_PorcentajeIVA", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Precio {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Precio", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_PrecioArticulo {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_PrecioArticulo", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ProductosDevueltos {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ProductosDevueltos", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ProductosNoPesados {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ProductosNoPesados", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_ProductosPesados {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_ProductosPesados", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Signo {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Signo", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_SignoDelImporte {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_SignoDelImporte", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_SignoTotal {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_SignoTotal", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Texto2 {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Texto2", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_TimeStamp {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_TimeStamp", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Tipo {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Tipo", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_TipoOperacion {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_TipoOperacion", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campo_Valor {
            get {
                return ResourceManager.GetString("dat_exportacion_campo_Valor", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_campos_Titulo {
            get {
                return ResourceManager.GetString("dat_exportacion_campos_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_ConcatenarLineaTotal {
            get {
                return ResourceManager.GetString("dat_exportacion_ConcatenarLineaTotal", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_DirectorioFtp {
            get {
                return ResourceManager.GetString("dat_exportacion_DirectorioFtp", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_ExtensionFicheroExportacion {
            get {
                return ResourceManager.GetString("dat_exportacion_ExtensionFicheroExportacion", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_FicheroExportacion {
            get {
                return ResourceManager.GetString("dat_exportacion_FicheroExportacion", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_Formato {
            get {
                return ResourceManager.GetString("dat_exportacion_Formato", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_FormatoRegistro {
            get {
                return ResourceManager.GetString("dat_exportacion_FormatoRegistro", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_IdExportacion {
            get {
                return ResourceManager.GetString("dat_exportacion_IdExportacion", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_IdFtp {
            get {
                return ResourceManager.GetString("dat_exportacion_IdFtp", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_Longitud {
            get {
                return ResourceManager.GetString("dat_exportacion_Longitud", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_NombreExportacion {
            get {
                return ResourceManager.GetString("dat_exportacion_NombreExportacion", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_NombreFichero {
            get {
                return ResourceManager.GetString("dat_exportacion_NombreFichero", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_Numero {
            get {
                return ResourceManager.GetString("dat_exportacion_Numero", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_NumeroConsecutivo {
            get {
                return ResourceManager.GetString("dat_exportacion_NumeroConsecutivo", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_Path {
            get {
                return ResourceManager.GetString("dat_exportacion_Path", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_Registros {
            get {
                return ResourceManager.GetString("dat_exportacion_Registros", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_tipo_campo_GrupoTipoTraducido {
            get {
                return ResourceManager.GetString("dat_exportacion_tipo_campo_GrupoTipoTraducido", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_tipo_campo_IdCodigo {
            get {
                return ResourceManager.GetString("dat_exportacion_tipo_campo_IdCodigo", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_tipo_campo_IdTipo {
            get {
                return ResourceManager.GetString("dat_exportacion_tipo_campo_IdTipo", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_tipo_campo_Nombre {
            get {
                return ResourceManager.GetString("dat_exportacion_tipo_campo_Nombre", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_tipo_campo_Parametrizaciones {
            get {
                return ResourceManager.GetString("dat_exportacion_tipo_campo_Parametrizaciones", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_tipo_campo_Plantilla {
            get {
                return ResourceManager.GetString("dat_exportacion_tipo_campo_Plantilla", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_tipo_campo_Titulo {
            get {
                return ResourceManager.GetString("dat_exportacion_tipo_campo_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_TipoExportacion {
            get {
                return ResourceManager.GetString("dat_exportacion_TipoExportacion", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_TipoLineas {
            get {
                return ResourceManager.GetString("dat_exportacion_TipoLineas", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_Titulo {
            get {
                return ResourceManager.GetString("dat_exportacion_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_exportacion_Valor {
            get {
                return ResourceManager.GetString("dat_exportacion_Valor", resourceCulture);
            }
        }
        
        internal static string dat_ftp_IdFtp {
            get {
                return ResourceManager.GetString("dat_ftp_IdFtp", resourceCulture);
            }
        }
        
        internal static string dat_ftp_NombreFtp {
            get {
                return ResourceManager.GetString("dat_ftp_NombreFtp", resourceCulture);
            }
        }
        
        internal static string dat_ftp_ServidorFtp {
            get {
                return ResourceManager.GetString("dat_ftp_ServidorFtp", resourceCulture);
            }
        }
        
        internal static string dat_ftp_Titulo {
            get {
                return ResourceManager.GetString("dat_ftp_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_Activo {
            get {
                return ResourceManager.GetString("dat_importacion_Activo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_AddCampo {
            get {
                return ResourceManager.GetString("dat_importacion_AddCampo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_AddSubcampo {
            get {
                return ResourceManager.GetString("dat_importacion_AddSubcampo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_BuscarEnCarpeta {
            get {
                return ResourceManager.GetString("dat_importacion_BuscarEnCarpeta", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campo_IdCampo {
            get {
                return ResourceManager.GetString("dat_importacion_campo_IdCampo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campo_IdCampoBalanza {
            get {
                return ResourceManager.GetString("dat_importacion_campo_IdCampoBalanza", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campo_IdGrupoArticulo {
            get {
                return ResourceManager.GetString("dat_importacion_campo_IdGrupoArticulo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campo_IdTipo {
            get {
                return ResourceManager.GetString("dat_importacion_campo_IdTipo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_CampoNoSeleccionado {
            get {
                return ResourceManager.GetString("dat_importacion_CampoNoSeleccionado", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_CampoXml {
            get {
                return ResourceManager.GetString("dat_importacion_campos_CampoXml", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_IdTipo_DATE_DDMMYY {
            get {
                return ResourceManager.GetString("dat_importacion_campos_IdTipo_DATE_DDMMYY", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_IdTipo_DATE_YYYYMMDD {
            get {
                return ResourceManager.GetString("dat_importacion_campos_IdTipo_DATE_YYYYMMDD", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_IdTipo_DATE_YYYYMMDDHHmmss {
            get {
                return ResourceManager.GetString("dat_importacion_campos_IdTipo_DATE_YYYYMMDDHHmmss", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_IdTipo_DECIMAL_0 {
            get {
                return ResourceManager.GetString("dat_importacion_campos_IdTipo_DECIMAL_0", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_IdTipo_DECIMAL_1 {
            get {
                return ResourceManager.GetString("dat_importacion_campos_IdTipo_DECIMAL_1", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_IdTipo_DECIMAL_2 {
            get {
                return ResourceManager.GetString("dat_importacion_campos_IdTipo_DECIMAL_2", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_IdTipo_DECIMAL_3 {
            get {
                return ResourceManager.GetString("dat_importacion_campos_IdTipo_DECIMAL_3", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_IdTipo_DECIMAL_REGIONAL {
            get {
                return ResourceManager.GetString("dat_importacion_campos_IdTipo_DECIMAL_REGIONAL", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_IdTipo_FLAG_DELETE {
            get {
                return ResourceManager.GetString("dat_importacion_campos_IdTipo_FLAG_DELETE", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_IdTipo_FLAG_UPLOAD {
            get {
                return ResourceManager.GetString("dat_importacion_campos_IdTipo_FLAG_UPLOAD", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_IdTipo_INTEGER {
            get {
                return ResourceManager.GetString("dat_importacion_campos_IdTipo_INTEGER", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_IdTipo_STRING {
            get {
                return ResourceManager.GetString("dat_importacion_campos_IdTipo_STRING", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_IdTipo_TIME {
            get {
                return ResourceManager.GetString("dat_importacion_campos_IdTipo_TIME", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_Longitud {
            get {
                return ResourceManager.GetString("dat_importacion_campos_Longitud", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_PosicionInicial {
            get {
                return ResourceManager.GetString("dat_importacion_campos_PosicionInicial", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_Titulo {
            get {
                return ResourceManager.GetString("dat_importacion_campos_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_campos_ValorXml {
            get {
                return ResourceManager.GetString("dat_importacion_campos_ValorXml", resourceCulture);
            }
        }
        
        internal static string dat_importacion_CarpetaImportacion {
            get {
                return ResourceManager.GetString("dat_importacion_CarpetaImportacion", resourceCulture);
            }
        }
        
        internal static string dat_importacion_DefectoProcesado {
            get {
                return ResourceManager.GetString("dat_importacion_DefectoProcesado", resourceCulture);
            }
        }
        
        internal static string dat_importacion_DirectorioFtp {
            get {
                return ResourceManager.GetString("dat_importacion_DirectorioFtp", resourceCulture);
            }
        }
        
        internal static string dat_importacion_DividirFicheroCampos {
            get {
                return ResourceManager.GetString("dat_importacion_DividirFicheroCampos", resourceCulture);
            }
        }
        
        internal static string dat_importacion_EliminarCampo {
            get {
                return ResourceManager.GetString("dat_importacion_EliminarCampo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_EliminarParciales {
            get {
                return ResourceManager.GetString("dat_importacion_EliminarParciales", resourceCulture);
            }
        }
        
        internal static string dat_importacion_EliminarSubcampo {
            get {
                return ResourceManager.GetString("dat_importacion_EliminarSubcampo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_FicheroCargado {
            get {
                return ResourceManager.GetString("dat_importacion_FicheroCargado", resourceCulture);
            }
        }
        
        internal static string dat_importacion_FicheroCargar {
            get {
                return ResourceManager.GetString("dat_importacion_FicheroCargar", resourceCulture);
            }
        }
        
        internal static string dat_importacion_FicheroExistente {
            get {
                return ResourceManager.GetString("dat_importacion_FicheroExistente", resourceCulture);
            }
        }
        
        internal static string dat_importacion_FicheroFtp {
            get {
                return ResourceManager.GetString("dat_importacion_FicheroFtp", resourceCulture);
            }
        }
        
        internal static string dat_importacion_FicheroImportacion {
            get {
                return ResourceManager.GetString("dat_importacion_FicheroImportacion", resourceCulture);
            }
        }
        
        internal static string dat_Importacion_FicheroNoCargado {
            get {
                return ResourceManager.GetString("dat_Importacion_FicheroNoCargado", resourceCulture);
            }
        }
        
        internal static string dat_importacion_FicheroNoEncontrado {
            get {
                return ResourceManager.GetString("dat_importacion_FicheroNoEncontrado", resourceCulture);
            }
        }
        
        internal static string dat_importacion_FicheroNoValido {
            get {
                return ResourceManager.GetString("dat_importacion_FicheroNoValido", resourceCulture);
            }
        }
        
        internal static string dat_importacion_FicheroProcesado {
            get {
                return ResourceManager.GetString("dat_importacion_FicheroProcesado", resourceCulture);
            }
        }
        
        internal static string dat_importacion_FicheroRegular {
            get {
                return ResourceManager.GetString("dat_importacion_FicheroRegular", resourceCulture);
            }
        }
        
        internal static string dat_importacion_GenerarCampos {
            get {
                return ResourceManager.GetString("dat_importacion_GenerarCampos", resourceCulture);
            }
        }
        
        internal static string dat_importacion_GenerarListaCampos {
            get {
                return ResourceManager.GetString("dat_importacion_GenerarListaCampos", resourceCulture);
            }
        }
        
        internal static string dat_importacion_IdFtp {
            get {
                return ResourceManager.GetString("dat_importacion_IdFtp", resourceCulture);
            }
        }
        
        internal static string dat_importacion_IdImportacion {
            get {
                return ResourceManager.GetString("dat_importacion_IdImportacion", resourceCulture);
            }
        }
        
        internal static string dat_importacion_LineaInicio {
            get {
                return ResourceManager.GetString("dat_importacion_LineaInicio", resourceCulture);
            }
        }
        
        internal static string dat_importacion_NivelNodo {
            get {
                return ResourceManager.GetString("dat_importacion_NivelNodo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_NombreImagen {
            get {
                return ResourceManager.GetString("dat_importacion_NombreImagen", resourceCulture);
            }
        }
        
        internal static string dat_importacion_NombreImagen_CodigoArticulo {
            get {
                return ResourceManager.GetString("dat_importacion_NombreImagen_CodigoArticulo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_NombreImagen_IdImagen {
            get {
                return ResourceManager.GetString("dat_importacion_NombreImagen_IdImagen", resourceCulture);
            }
        }
        
        internal static string dat_importacion_NombreImportacion {
            get {
                return ResourceManager.GetString("dat_importacion_NombreImportacion", resourceCulture);
            }
        }
        
        internal static string dat_importacion_NumeroColumnas {
            get {
                return ResourceManager.GetString("dat_importacion_NumeroColumnas", resourceCulture);
            }
        }
        
        internal static string dat_importacion_SeparadorCampos {
            get {
                return ResourceManager.GetString("dat_importacion_SeparadorCampos", resourceCulture);
            }
        }
        
        internal static string dat_importacion_SeparadorCampos_Coma {
            get {
                return ResourceManager.GetString("dat_importacion_SeparadorCampos_Coma", resourceCulture);
            }
        }
        
        internal static string dat_importacion_SeparadorCampos_Espacio {
            get {
                return ResourceManager.GetString("dat_importacion_SeparadorCampos_Espacio", resourceCulture);
            }
        }
        
        internal static string dat_importacion_SeparadorCampos_Guion {
            get {
                return ResourceManager.GetString("dat_importacion_SeparadorCampos_Guion", resourceCulture);
            }
        }
        
        internal static string dat_importacion_SeparadorCampos_Punto {
            get {
                return ResourceManager.GetString("dat_importacion_SeparadorCampos_Punto", resourceCulture);
            }
        }
        
        internal static string dat_importacion_SeparadorCampos_PuntoYComa {
            get {
                return ResourceManager.GetString("dat_importacion_SeparadorCampos_PuntoYComa", resourceCulture);
            }
        }
        
        internal static string dat_importacion_SeparadorCampos_Tabulador {
            get {
                return ResourceManager.GetString("dat_importacion_SeparadorCampos_Tabulador", resourceCulture);
            }
        }
        
        internal static string dat_importacion_SeparadorCampos_Vacio {
            get {
                return ResourceManager.GetString("dat_importacion_SeparadorCampos_Vacio", resourceCulture);
            }
        }
        
        internal static string dat_importacion_SoloFicheroTexto {
            get {
                return ResourceManager.GetString("dat_importacion_SoloFicheroTexto", resourceCulture);
            }
        }
        
        internal static string dat_importacion_tipo_campo_GrupoTipo {
            get {
                return ResourceManager.GetString("dat_importacion_tipo_campo_GrupoTipo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_tipo_campo_GrupoTipo_ean_format {
            get {
                return ResourceManager.GetString("dat_importacion_tipo_campo_GrupoTipo_ean_format", resourceCulture);
            }
        }
        
        internal static string dat_importacion_tipo_campo_GrupoTipoTraducido {
            get {
                return ResourceManager.GetString("dat_importacion_tipo_campo_GrupoTipoTraducido", resourceCulture);
            }
        }
        
        internal static string dat_importacion_tipo_campo_IdCodigo {
            get {
                return ResourceManager.GetString("dat_importacion_tipo_campo_IdCodigo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_tipo_campo_IdTipo {
            get {
                return ResourceManager.GetString("dat_importacion_tipo_campo_IdTipo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_tipo_campo_Nombre {
            get {
                return ResourceManager.GetString("dat_importacion_tipo_campo_Nombre", resourceCulture);
            }
        }
        
        internal static string dat_importacion_tipo_campo_Parametrizaciones {
            get {
                return ResourceManager.GetString("dat_importacion_tipo_campo_Parametrizaciones", resourceCulture);
            }
        }
        
        internal static string dat_importacion_tipo_campo_Plantilla {
            get {
                return ResourceManager.GetString("dat_importacion_tipo_campo_Plantilla", resourceCulture);
            }
        }
        
        internal static string dat_importacion_tipo_campo_Titulo {
            get {
                return ResourceManager.GetString("dat_importacion_tipo_campo_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_Articulos {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_Articulos", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_Clases {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_Clases", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_Conservaciones {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_Conservaciones", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_Grupos_Plantillas {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_Grupos_Plantillas", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_Imagenes {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_Imagenes", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_ImagenesArticulo {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_ImagenesArticulo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_ImagenesArticuloPublicidad {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_ImagenesArticuloPublicidad", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_ImagenesPublicidad {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_ImagenesPublicidad", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_InformacionExtra {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_InformacionExtra", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_Ingredientes {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_Ingredientes", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_Lotes {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_Lotes", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_Nutricionales {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_Nutricionales", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_OfertasArticulo {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_OfertasArticulo", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_OfertasTemporales {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_OfertasTemporales", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_Plantillas {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_Plantillas", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_Proveedores {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_Proveedores", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_Registros {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_Registros", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_Trazabilidad {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_Trazabilidad", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_Usuarios {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_Usuarios", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoFichero_Vendedores {
            get {
                return ResourceManager.GetString("dat_importacion_TipoFichero_Vendedores", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoImagen {
            get {
                return ResourceManager.GetString("dat_importacion_TipoImagen", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoOperacion {
            get {
                return ResourceManager.GetString("dat_importacion_TipoOperacion", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoOperacion_Combine {
            get {
                return ResourceManager.GetString("dat_importacion_TipoOperacion_Combine", resourceCulture);
            }
        }
        
        internal static string dat_importacion_TipoOperacion_Delete {
            get {
                return ResourceManager.GetString("dat_importacion_TipoOperacion_Delete", resourceCulture);
            }
        }
        
        internal static string dat_importacion_Titulo {
            get {
                return ResourceManager.GetString("dat_importacion_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_importacionEliminarCamposImportacion {
            get {
                return ResourceManager.GetString("dat_importacionEliminarCamposImportacion", resourceCulture);
            }
        }
        
        internal static string dat_importacionEliminarCamposImportacion2 {
            get {
                return ResourceManager.GetString("dat_importacionEliminarCamposImportacion2", resourceCulture);
            }
        }
        
        internal static string dat_importacionMantenerCamposImportacion {
            get {
                return ResourceManager.GetString("dat_importacionMantenerCamposImportacion", resourceCulture);
            }
        }
        
        internal static string dat_infor_conserva_CodigoConserva {
            get {
                return ResourceManager.GetString("dat_infor_conserva_CodigoConserva", resourceCulture);
            }
        }
        
        internal static string dat_infor_conserva_Texto1 {
            get {
                return ResourceManager.GetString("dat_infor_conserva_Texto1", resourceCulture);
            }
        }
        
        internal static string dat_infor_conserva_Texto10 {
            get {
                return ResourceManager.GetString("dat_infor_conserva_Texto10", resourceCulture);
            }
        }
        
        internal static string dat_infor_conserva_Texto2 {
            get {
                return ResourceManager.GetString("dat_infor_conserva_Texto2", resourceCulture);
            }
        }
        
        internal static string dat_infor_conserva_Texto3 {
            get {
                return ResourceManager.GetString("dat_infor_conserva_Texto3", resourceCulture);
            }
        }
        
        internal static string dat_infor_conserva_Texto4 {
            get {
                return ResourceManager.GetString("dat_infor_conserva_Texto4", resourceCulture);
            }
        }
        
        internal static string dat_infor_conserva_Texto5 {
            get {
                return ResourceManager.GetString("dat_infor_conserva_Texto5", resourceCulture);
            }
        }
        
        internal static string dat_infor_conserva_Texto6 {
            get {
                return ResourceManager.GetString("dat_infor_conserva_Texto6", resourceCulture);
            }
        }
        
        internal static string dat_infor_conserva_Texto7 {
            get {
                return ResourceManager.GetString("dat_infor_conserva_Texto7", resourceCulture);
            }
        }
        
        internal static string dat_infor_conserva_Texto8 {
            get {
                return ResourceManager.GetString("dat_infor_conserva_Texto8", resourceCulture);
            }
        }
        
        internal static string dat_infor_conserva_Texto9 {
            get {
                return ResourceManager.GetString("dat_infor_conserva_Texto9", resourceCulture);
            }
        }
        
        internal static string dat_infor_conserva_TextoLibre {
            get {
                return ResourceManager.GetString("dat_infor_conserva_TextoLibre", resourceCulture);
            }
        }
        
        internal static string dat_infor_extra_CodigoInforExtra {
            get {
                return ResourceManager.GetString("dat_infor_extra_CodigoInforExtra", resourceCulture);
            }
        }
        
        internal static string dat_infor_extra_Texto1 {
            get {
                return ResourceManager.GetString("dat_infor_extra_Texto1", resourceCulture);
            }
        }
        
        internal static string dat_infor_extra_Texto10 {
            get {
                return ResourceManager.GetString("dat_infor_extra_Texto10", resourceCulture);
            }
        }
        
        internal static string dat_infor_extra_Texto2 {
            get {
                return ResourceManager.GetString("dat_infor_extra_Texto2", resourceCulture);
            }
        }
        
        internal static string dat_infor_extra_Texto3 {
            get {
                return ResourceManager.GetString("dat_infor_extra_Texto3", resourceCulture);
            }
        }
        
        internal static string dat_infor_extra_Texto4 {
            get {
                return ResourceManager.GetString("dat_infor_extra_Texto4", resourceCulture);
            }
        }
        
        internal static string dat_infor_extra_Texto5 {
            get {
                return ResourceManager.GetString("dat_infor_extra_Texto5", resourceCulture);
            }
        }
        
        internal static string dat_infor_extra_Texto6 {
            get {
                return ResourceManager.GetString("dat_infor_extra_Texto6", resourceCulture);
            }
        }
        
        internal static string dat_infor_extra_Texto7 {
            get {
                return ResourceManager.GetString("dat_infor_extra_Texto7", resourceCulture);
            }
        }
        
        internal static string dat_infor_extra_Texto8 {
            get {
                return ResourceManager.GetString("dat_infor_extra_Texto8", resourceCulture);
            }
        }
        
        internal static string dat_infor_extra_Texto9 {
            get {
                return ResourceManager.GetString("dat_infor_extra_Texto9", resourceCulture);
            }
        }
        
        internal static string dat_infor_extra_TextoLibre {
            get {
                return ResourceManager.GetString("dat_infor_extra_TextoLibre", resourceCulture);
            }
        }
        
        internal static string dat_infor_forn_CodigoForn {
            get {
                return ResourceManager.GetString("dat_infor_forn_CodigoForn", resourceCulture);
            }
        }
        
        internal static string dat_infor_forn_Texto1 {
            get {
                return ResourceManager.GetString("dat_infor_forn_Texto1", resourceCulture);
            }
        }
        
        internal static string dat_infor_forn_Texto10 {
            get {
                return ResourceManager.GetString("dat_infor_forn_Texto10", resourceCulture);
            }
        }
        
        internal static string dat_infor_forn_Texto2 {
            get {
                return ResourceManager.GetString("dat_infor_forn_Texto2", resourceCulture);
            }
        }
        
        internal static string dat_infor_forn_Texto3 {
            get {
                return ResourceManager.GetString("dat_infor_forn_Texto3", resourceCulture);
            }
        }
        
        internal static string dat_infor_forn_Texto4 {
            get {
                return ResourceManager.GetString("dat_infor_forn_Texto4", resourceCulture);
            }
        }
        
        internal static string dat_infor_forn_Texto5 {
            get {
                return ResourceManager.GetString("dat_infor_forn_Texto5", resourceCulture);
            }
        }
        
        internal static string dat_infor_forn_Texto6 {
            get {
                return ResourceManager.GetString("dat_infor_forn_Texto6", resourceCulture);
            }
        }
        
        internal static string dat_infor_forn_Texto7 {
            get {
                return ResourceManager.GetString("dat_infor_forn_Texto7", resourceCulture);
            }
        }
        
        internal static string dat_infor_forn_Texto8 {
            get {
                return ResourceManager.GetString("dat_infor_forn_Texto8", resourceCulture);
            }
        }
        
        internal static string dat_infor_forn_Texto9 {
            get {
                return ResourceManager.GetString("dat_infor_forn_Texto9", resourceCulture);
            }
        }
        
        internal static string dat_infor_forn_TextoLibre {
            get {
                return ResourceManager.GetString("dat_infor_forn_TextoLibre", resourceCulture);
            }
        }
        
        internal static string dat_ingrediente_CodigoIngrediente {
            get {
                return ResourceManager.GetString("dat_ingrediente_CodigoIngrediente", resourceCulture);
            }
        }
        
        internal static string dat_ingrediente_NumeroLineaIngrediente {
            get {
                return ResourceManager.GetString("dat_ingrediente_NumeroLineaIngrediente", resourceCulture);
            }
        }
        
        internal static string dat_ingrediente_TextoIngrediente {
            get {
                return ResourceManager.GetString("dat_ingrediente_TextoIngrediente", resourceCulture);
            }
        }
        
        internal static string dat_nutricional_inter_Cantidad {
            get {
                return ResourceManager.GetString("dat_nutricional_inter_Cantidad", resourceCulture);
            }
        }
        
        internal static string dat_nutricional_inter_Carbohidratos {
            get {
                return ResourceManager.GetString("dat_nutricional_inter_Carbohidratos", resourceCulture);
            }
        }
        
        internal static string dat_nutricional_inter_CodigoNutricional {
            get {
                return ResourceManager.GetString("dat_nutricional_inter_CodigoNutricional", resourceCulture);
            }
        }
        
        internal static string dat_nutricional_inter_FibraAlimentar {
            get {
                return ResourceManager.GetString("dat_nutricional_inter_FibraAlimentar", resourceCulture);
            }
        }
        
        internal static string dat_nutricional_inter_GrasasSaturadas {
            get {
                return ResourceManager.GetString("dat_nutricional_inter_GrasasSaturadas", resourceCulture);
            }
        }
        
        internal static string dat_nutricional_inter_GrasasTotales {
            get {
                return ResourceManager.GetString("dat_nutricional_inter_GrasasTotales", resourceCulture);
            }
        }
        
        internal static string dat_nutricional_inter_GrasasTrans {
            get {
                return ResourceManager.GetString("dat_nutricional_inter_GrasasTrans", resourceCulture);
            }
        }
        
        internal static string dat_nutricional_inter_Medida {
            get {
                return ResourceManager.GetString("dat_nutricional_inter_Medida", resourceCulture);
            }
        }
        
        internal static string dat_nutricional_inter_ParteDecimalMedida {
            get {
                return ResourceManager.GetString("dat_nutricional_inter_ParteDecimalMedida", resourceCulture);
            }
        }
        
        internal static string dat_nutricional_inter_ParteEnteraMedida {
            get {
                return ResourceManager.GetString("dat_nutricional_inter_ParteEnteraMedida", resourceCulture);
            }
        }
        
        internal static string dat_nutricional_inter_Proteinas {
            get {
                return ResourceManager.GetString("dat_nutricional_inter_Proteinas", resourceCulture);
            }
        }
        
        internal static string dat_nutricional_inter_Sodio {
            get {
                return ResourceManager.GetString("dat_nutricional_inter_Sodio", resourceCulture);
            }
        }
        
        internal static string dat_nutricional_inter_Unidad {
            get {
                return ResourceManager.GetString("dat_nutricional_inter_Unidad", resourceCulture);
            }
        }
        
        internal static string dat_nutricional_inter_ValorEnergetico {
            get {
                return ResourceManager.GetString("dat_nutricional_inter_ValorEnergetico", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_AnioFinOfertaTemporal {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_AnioFinOfertaTemporal", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_AnioInicioOfertaTemporal {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_AnioInicioOfertaTemporal", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_Descripcion {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_Descripcion", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_DiaFinOfertaTemporal {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_DiaFinOfertaTemporal", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_DiaInicioOfertaTemporal {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_DiaInicioOfertaTemporal", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_FechaFin {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_FechaFin", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_FechaFinOfertaTemporal {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_FechaFinOfertaTemporal", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_FechaInicio {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_FechaInicio", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_FechaInicioOfertaTemporal {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_FechaInicioOfertaTemporal", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_HoraFinOfertaTemporal {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_HoraFinOfertaTemporal", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_HoraInicioOfertaTemporal {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_HoraInicioOfertaTemporal", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_HorasFinOfertaTemporal {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_HorasFinOfertaTemporal", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_HorasInicioOfertaTemporal {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_HorasInicioOfertaTemporal", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_IdOfertaTemporal {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_IdOfertaTemporal", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_MesFinOfertaTemporal {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_MesFinOfertaTemporal", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_MesInicioOfertaTemporal {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_MesInicioOfertaTemporal", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_MinutosFinOfertaTemporal {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_MinutosFinOfertaTemporal", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_MinutosInicioOfertaTemporal {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_MinutosInicioOfertaTemporal", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_NombreOfertaTemporal {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_NombreOfertaTemporal", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_Operacion {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_Operacion", resourceCulture);
            }
        }
        
        internal static string dat_ofertas_temporales_UploadFlag {
            get {
                return ResourceManager.GetString("dat_ofertas_temporales_UploadFlag", resourceCulture);
            }
        }
        
        internal static string dat_transformacion_campos_AddTransformacion {
            get {
                return ResourceManager.GetString("dat_transformacion_campos_AddTransformacion", resourceCulture);
            }
        }
        
        internal static string dat_transformacion_campos_EliminarTransformacion {
            get {
                return ResourceManager.GetString("dat_transformacion_campos_EliminarTransformacion", resourceCulture);
            }
        }
        
        internal static string dat_transformacion_campos_Titulo {
            get {
                return ResourceManager.GetString("dat_transformacion_campos_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_transformacion_campos_ValorOriginal {
            get {
                return ResourceManager.GetString("dat_transformacion_campos_ValorOriginal", resourceCulture);
            }
        }
        
        internal static string dat_transformacion_campos_ValorTransformado {
            get {
                return ResourceManager.GetString("dat_transformacion_campos_ValorTransformado", resourceCulture);
            }
        }
        
        internal static string dat_transformacion_IdTransformacion {
            get {
                return ResourceManager.GetString("dat_transformacion_IdTransformacion", resourceCulture);
            }
        }
        
        internal static string dat_transformacion_NombreTransformacion {
            get {
                return ResourceManager.GetString("dat_transformacion_NombreTransformacion", resourceCulture);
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
        
        internal static string dat_vendedor_IdImagen {
            get {
                return ResourceManager.GetString("dat_vendedor_IdImagen", resourceCulture);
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
        
        internal static string dat_vendedor_Observaciones {
            get {
                return ResourceManager.GetString("dat_vendedor_Observaciones", resourceCulture);
            }
        }
        
        internal static string dat_vendedor_Operacion {
            get {
                return ResourceManager.GetString("dat_vendedor_Operacion", resourceCulture);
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
        
        internal static string dat_vendedor_SoloTicket {
            get {
                return ResourceManager.GetString("dat_vendedor_SoloTicket", resourceCulture);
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
        
        internal static string dat_vendedor_Visible {
            get {
                return ResourceManager.GetString("dat_vendedor_Visible", resourceCulture);
            }
        }
        
        internal static string DatosBorradosCorrectamente {
            get {
                return ResourceManager.GetString("DatosBorradosCorrectamente", resourceCulture);
            }
        }
        
        internal static string DatosInsertadosCorrectamente {
            get {
                return ResourceManager.GetString("DatosInsertadosCorrectamente", resourceCulture);
            }
        }
        
        internal static string DatosModificadosCorrectamente {
            get {
                return ResourceManager.GetString("DatosModificadosCorrectamente", resourceCulture);
            }
        }
        
        internal static string Descargado {
            get {
                return ResourceManager.GetString("Descargado", resourceCulture);
            }
        }
        
        internal static string Descargando {
            get {
                return ResourceManager.GetString("Descargando", resourceCulture);
            }
        }
        
        internal static string DescuentoMayorAlPrecio {
            get {
                return ResourceManager.GetString("DescuentoMayorAlPrecio", resourceCulture);
            }
        }
        
        internal static string Design {
            get {
                return ResourceManager.GetString("Design", resourceCulture);
            }
        }
        
        internal static string DesignGeneralIntegration {
            get {
                return ResourceManager.GetString("DesignGeneralIntegration", resourceCulture);
            }
        }
        
        internal static string DesignTitle {
            get {
                return ResourceManager.GetString("DesignTitle", resourceCulture);
            }
        }
        
        internal static string DetectadaImagen {
            get {
                return ResourceManager.GetString("DetectadaImagen", resourceCulture);
            }
        }
        
        internal static string DetectadaImagenArticuloPublicidad {
            get {
                return ResourceManager.GetString("DetectadaImagenArticuloPublicidad", resourceCulture);
            }
        }
        
        internal static string DetectadaImagenCS1000 {
            get {
                return ResourceManager.GetString("DetectadaImagenCS1000", resourceCulture);
            }
        }
        
        internal static string DetectadaImagenPublicidad {
            get {
                return ResourceManager.GetString("DetectadaImagenPublicidad", resourceCulture);
            }
        }
        
        internal static string DetectadoFicheroArticulos {
            get {
                return ResourceManager.GetString("DetectadoFicheroArticulos", resourceCulture);
            }
        }
        
        internal static string DetectadoFicheroBalanzas {
            get {
                return ResourceManager.GetString("DetectadoFicheroBalanzas", resourceCulture);
            }
        }
        
        internal static string DetectadoFicheroClases {
            get {
                return ResourceManager.GetString("DetectadoFicheroClases", resourceCulture);
            }
        }
        
        internal static string DetectadoFicheroFichasVendedor {
            get {
                return ResourceManager.GetString("DetectadoFicheroFichasVendedor", resourceCulture);
            }
        }
        
        internal static string DetectadoFicheroInformacionExtra {
            get {
                return ResourceManager.GetString("DetectadoFicheroInformacionExtra", resourceCulture);
            }
        }
        
        internal static string DetectadoFicheroIngredientes {
            get {
                return ResourceManager.GetString("DetectadoFicheroIngredientes", resourceCulture);
            }
        }
        
        internal static string DetectadoFicheroLotes {
            get {
                return ResourceManager.GetString("DetectadoFicheroLotes", resourceCulture);
            }
        }
        
        internal static string DetectadoFicheroNutricionales {
            get {
                return ResourceManager.GetString("DetectadoFicheroNutricionales", resourceCulture);
            }
        }
        
        internal static string DetectadoFicheroOfertasArticulo {
            get {
                return ResourceManager.GetString("DetectadoFicheroOfertasArticulo", resourceCulture);
            }
        }
        
        internal static string DetectadoFicheroOfertasTemporales {
            get {
                return ResourceManager.GetString("DetectadoFicheroOfertasTemporales", resourceCulture);
            }
        }
        
        internal static string DetectadoFicheroRegistros {
            get {
                return ResourceManager.GetString("DetectadoFicheroRegistros", resourceCulture);
            }
        }
        
        internal static string DetectadoFicheroRMS {
            get {
                return ResourceManager.GetString("DetectadoFicheroRMS", resourceCulture);
            }
        }
        
        internal static string DetectadoFicheroTaras {
            get {
                return ResourceManager.GetString("DetectadoFicheroTaras", resourceCulture);
            }
        }
        
        internal static string DetectadoFicheroTrazabilidad {
            get {
                return ResourceManager.GetString("DetectadoFicheroTrazabilidad", resourceCulture);
            }
        }
        
        internal static string DetectedFile {
            get {
                return ResourceManager.GetString("DetectedFile", resourceCulture);
            }
        }
        
        internal static string DFSAbierto {
            get {
                return ResourceManager.GetString("DFSAbierto", resourceCulture);
            }
        }
        
        internal static string DFSRunning {
            get {
                return ResourceManager.GetString("DFSRunning", resourceCulture);
            }
        }
        
        internal static string Dias {
            get {
                return ResourceManager.GetString("Dias", resourceCulture);
            }
        }
        
        internal static string direccionNoValida {
            get {
                return ResourceManager.GetString("direccionNoValida", resourceCulture);
            }
        }
        
        internal static string DirectorioRemoto {
            get {
                return ResourceManager.GetString("DirectorioRemoto", resourceCulture);
            }
        }
        
        internal static string DirectoryNotExist {
            get {
                return ResourceManager.GetString("DirectoryNotExist", resourceCulture);
            }
        }
        
        internal static string DosPuntos {
            get {
                return ResourceManager.GetString("DosPuntos", resourceCulture);
            }
        }
        
        internal static string dst_ftp_Titulo {
            get {
                return ResourceManager.GetString("dst_ftp_Titulo", resourceCulture);
            }
        }
        
        internal static string ElCampoEsObligatorio {
            get {
                return ResourceManager.GetString("ElCampoEsObligatorio", resourceCulture);
            }
        }
        
        internal static string en {
            get {
                return ResourceManager.GetString("en", resourceCulture);
            }
        }
        
        internal static string End {
            get {
                return ResourceManager.GetString("End", resourceCulture);
            }
        }
        
        internal static string EndDayLines {
            get {
                return ResourceManager.GetString("EndDayLines", resourceCulture);
            }
        }
        
        internal static string EndFinDia {
            get {
                return ResourceManager.GetString("EndFinDia", resourceCulture);
            }
        }
        
        internal static string EndOfDay {
            get {
                return ResourceManager.GetString("EndOfDay", resourceCulture);
            }
        }
        
        internal static string EnteroNoValido {
            get {
                return ResourceManager.GetString("EnteroNoValido", resourceCulture);
            }
        }
        
        internal static string EnvioModificaciones {
            get {
                return ResourceManager.GetString("EnvioModificaciones", resourceCulture);
            }
        }
        
        internal static string ErrAbrirConexion {
            get {
                return ResourceManager.GetString("ErrAbrirConexion", resourceCulture);
            }
        }
        
        internal static string ErrAbrirConexion2 {
            get {
                return ResourceManager.GetString("ErrAbrirConexion2", resourceCulture);
            }
        }
        
        internal static string ErrAbrirConexion3 {
            get {
                return ResourceManager.GetString("ErrAbrirConexion3", resourceCulture);
            }
        }
        
        internal static string ErrLineaFichero {
            get {
                return ResourceManager.GetString("ErrLineaFichero", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string ErrorAlActualizarDB {
            get {
                return ResourceManager.GetString("ErrorAlActualizarDB", resourceCulture);
            }
        }
        
        internal static string ErrorAplicacion {
            get {
                return ResourceManager.GetString("ErrorAplicacion", resourceCulture);
            }
        }
        
        internal static string ErrorBorrandoDatosArticulos {
            get {
                return ResourceManager.GetString("ErrorBorrandoDatosArticulos", resourceCulture);
            }
        }
        
        internal static string ErrorCodBarras20 {
            get {
                return ResourceManager.GetString("ErrorCodBarras20", resourceCulture);
            }
        }
        
        internal static string ErrorContenidoPicturesDalbebex {
            get {
                return ResourceManager.GetString("ErrorContenidoPicturesDalbebex", resourceCulture);
            }
        }
        
        internal static string ErrorDirectorioImagen {
            get {
                return ResourceManager.GetString("ErrorDirectorioImagen", resourceCulture);
            }
        }
        
        internal static string ErrorDirectory {
            get {
                return ResourceManager.GetString("ErrorDirectory", resourceCulture);
            }
        }
        
        internal static string ErroresExport {
            get {
                return ResourceManager.GetString("ErroresExport", resourceCulture);
            }
        }
        
        internal static string ErrorExportacion {
            get {
                return ResourceManager.GetString("ErrorExportacion", resourceCulture);
            }
        }
        
        internal static string ErrorGrupos {
            get {
                return ResourceManager.GetString("ErrorGrupos", resourceCulture);
            }
        }
        
        internal static string ErrorGruposArticulo {
            get {
                return ResourceManager.GetString("ErrorGruposArticulo", resourceCulture);
            }
        }
        
        internal static string ErrorInformacionExtraArticulo {
            get {
                return ResourceManager.GetString("ErrorInformacionExtraArticulo", resourceCulture);
            }
        }
        
        internal static string ErrorIngredientesArticulo {
            get {
                return ResourceManager.GetString("ErrorIngredientesArticulo", resourceCulture);
            }
        }
        
        internal static string errorIniciarSniffer {
            get {
                return ResourceManager.GetString("errorIniciarSniffer", resourceCulture);
            }
        }
        
        internal static string ErrorItemsDeleted {
            get {
                return ResourceManager.GetString("ErrorItemsDeleted", resourceCulture);
            }
        }
        
        internal static string ErrorItemsInserted {
            get {
                return ResourceManager.GetString("ErrorItemsInserted", resourceCulture);
            }
        }
        
        internal static string ErrorLeyendoFicheroFtp {
            get {
                return ResourceManager.GetString("ErrorLeyendoFicheroFtp", resourceCulture);
            }
        }
        
        internal static string ErrorLinea {
            get {
                return ResourceManager.GetString("ErrorLinea", resourceCulture);
            }
        }
        
        internal static string ErrorLineasOfertasArticuloInsertadas {
            get {
                return ResourceManager.GetString("ErrorLineasOfertasArticuloInsertadas", resourceCulture);
            }
        }
        
        internal static string ErrorLineasTicket {
            get {
                return ResourceManager.GetString("ErrorLineasTicket", resourceCulture);
            }
        }
        
        internal static string ErrorLineData {
            get {
                return ResourceManager.GetString("ErrorLineData", resourceCulture);
            }
        }
        
        internal static string ErrorNutricionalesArticulo {
            get {
                return ResourceManager.GetString("ErrorNutricionalesArticulo", resourceCulture);
            }
        }
        
        internal static string ErrorScales {
            get {
                return ResourceManager.GetString("ErrorScales", resourceCulture);
            }
        }
        
        internal static string ErrorSections {
            get {
                return ResourceManager.GetString("ErrorSections", resourceCulture);
            }
        }
        
        internal static string ErrorSectionsToSend {
            get {
                return ResourceManager.GetString("ErrorSectionsToSend", resourceCulture);
            }
        }
        
        internal static string ErrorTarasArticulo {
            get {
                return ResourceManager.GetString("ErrorTarasArticulo", resourceCulture);
            }
        }
        
        internal static string EsperandoBaseDatos {
            get {
                return ResourceManager.GetString("EsperandoBaseDatos", resourceCulture);
            }
        }
        
        internal static string Estado {
            get {
                return ResourceManager.GetString("Estado", resourceCulture);
            }
        }
        
        internal static string EstadoAnimal {
            get {
                return ResourceManager.GetString("EstadoAnimal", resourceCulture);
            }
        }
        
        internal static string ExistenDatosAsociados {
            get {
                return ResourceManager.GetString("ExistenDatosAsociados", resourceCulture);
            }
        }
        
        internal static string ExistenDatosDependientes {
            get {
                return ResourceManager.GetString("ExistenDatosDependientes", resourceCulture);
            }
        }
        
        internal static string Exportacion {
            get {
                return ResourceManager.GetString("Exportacion", resourceCulture);
            }
        }
        
        internal static string ExportacionError {
            get {
                return ResourceManager.GetString("ExportacionError", resourceCulture);
            }
        }
        
        internal static string Exportaciones {
            get {
                return ResourceManager.GetString("Exportaciones", resourceCulture);
            }
        }
        
        internal static string ExportacionOpciones_FicheroPorTicket {
            get {
                return ResourceManager.GetString("ExportacionOpciones_FicheroPorTicket", resourceCulture);
            }
        }
        
        internal static string ExportacionOpciones_TodasAUno {
            get {
                return ResourceManager.GetString("ExportacionOpciones_TodasAUno", resourceCulture);
            }
        }
        
        internal static string ExportacionXMLCorrecta {
            get {
                return ResourceManager.GetString("ExportacionXMLCorrecta", resourceCulture);
            }
        }
        
        internal static string Exportando {
            get {
                return ResourceManager.GetString("Exportando", resourceCulture);
            }
        }
        
        internal static string ExportandoVentas {
            get {
                return ResourceManager.GetString("ExportandoVentas", resourceCulture);
            }
        }
        
        internal static string ExportationError {
            get {
                return ResourceManager.GetString("ExportationError", resourceCulture);
            }
        }
        
        internal static string ExportationOk {
            get {
                return ResourceManager.GetString("ExportationOk", resourceCulture);
            }
        }
        
        internal static string Exporting {
            get {
                return ResourceManager.GetString("Exporting", resourceCulture);
            }
        }
        
        internal static string FaltanCamposFecha {
            get {
                return ResourceManager.GetString("FaltanCamposFecha", resourceCulture);
            }
        }
        
        internal static string Familia {
            get {
                return ResourceManager.GetString("Familia", resourceCulture);
            }
        }
        
        internal static string FamiliasInsertadas {
            get {
                return ResourceManager.GetString("FamiliasInsertadas", resourceCulture);
            }
        }
        
        internal static string FechaInicioMayorFechaFin {
            get {
                return ResourceManager.GetString("FechaInicioMayorFechaFin", resourceCulture);
            }
        }
        
        internal static string FicheroAdaptado {
            get {
                return ResourceManager.GetString("FicheroAdaptado", resourceCulture);
            }
        }
        
        internal static string FicheroDescargado {
            get {
                return ResourceManager.GetString("FicheroDescargado", resourceCulture);
            }
        }
        
        internal static string FicheroEliminado {
            get {
                return ResourceManager.GetString("FicheroEliminado", resourceCulture);
            }
        }
        
        internal static string FicheroExportacion_CamposConfigurables {
            get {
                return ResourceManager.GetString("FicheroExportacion_CamposConfigurables", resourceCulture);
            }
        }
        
        internal static string FicheroExportacion_FicheroRx {
            get {
                return ResourceManager.GetString("FicheroExportacion_FicheroRx", resourceCulture);
            }
        }
        
        internal static string FicheroFtp {
            get {
                return ResourceManager.GetString("FicheroFtp", resourceCulture);
            }
        }
        
        internal static string FicheroNoDefinido {
            get {
                return ResourceManager.GetString("FicheroNoDefinido", resourceCulture);
            }
        }
        
        internal static string FicheroNoExiste {
            get {
                return ResourceManager.GetString("FicheroNoExiste", resourceCulture);
            }
        }
        
        internal static string FicheroZalrenoNoEncontrado {
            get {
                return ResourceManager.GetString("FicheroZalrenoNoEncontrado", resourceCulture);
            }
        }
        
        internal static string FieldsConfiguration {
            get {
                return ResourceManager.GetString("FieldsConfiguration", resourceCulture);
            }
        }
        
        internal static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        internal static string FileCreated {
            get {
                return ResourceManager.GetString("FileCreated", resourceCulture);
            }
        }
        
        internal static string FileFields {
            get {
                return ResourceManager.GetString("FileFields", resourceCulture);
            }
        }
        
        internal static string FileLines {
            get {
                return ResourceManager.GetString("FileLines", resourceCulture);
            }
        }
        
        internal static string FileName {
            get {
                return ResourceManager.GetString("FileName", resourceCulture);
            }
        }
        
        internal static string FinDia {
            get {
                return ResourceManager.GetString("FinDia", resourceCulture);
            }
        }
        
        internal static string FinDiaCancelado {
            get {
                return ResourceManager.GetString("FinDiaCancelado", resourceCulture);
            }
        }
        
        internal static string FinFontAlergenos {
            get {
                return ResourceManager.GetString("FinFontAlergenos", resourceCulture);
            }
        }
        
        internal static string FinTestComBalanzas {
            get {
                return ResourceManager.GetString("FinTestComBalanzas", resourceCulture);
            }
        }
        
        internal static string FinTestComBalanzasFinDia {
            get {
                return ResourceManager.GetString("FinTestComBalanzasFinDia", resourceCulture);
            }
        }
        
        internal static string FormaPago {
            get {
                return ResourceManager.GetString("FormaPago", resourceCulture);
            }
        }
        
        internal static string Formato {
            get {
                return ResourceManager.GetString("Formato", resourceCulture);
            }
        }
        
        internal static string FrmConfiguracion_EnviarRegistrosPorMaestra {
            get {
                return ResourceManager.GetString("FrmConfiguracion_EnviarRegistrosPorMaestra", resourceCulture);
            }
        }
        
        internal static string FrmConfigurationCaption {
            get {
                return ResourceManager.GetString("FrmConfigurationCaption", resourceCulture);
            }
        }
        
        internal static string Ftp {
            get {
                return ResourceManager.GetString("Ftp", resourceCulture);
            }
        }
        
        internal static string GenerandoExportacion {
            get {
                return ResourceManager.GetString("GenerandoExportacion", resourceCulture);
            }
        }
        
        internal static string GenerateFile {
            get {
                return ResourceManager.GetString("GenerateFile", resourceCulture);
            }
        }
        
        internal static string GenerateRecords {
            get {
                return ResourceManager.GetString("GenerateRecords", resourceCulture);
            }
        }
        
        internal static string GruposArticulosInsertados {
            get {
                return ResourceManager.GetString("GruposArticulosInsertados", resourceCulture);
            }
        }
        
        internal static string GruposInsertados {
            get {
                return ResourceManager.GetString("GruposInsertados", resourceCulture);
            }
        }
        
        internal static string GrupoTipo_date_format {
            get {
                return ResourceManager.GetString("GrupoTipo_date_format", resourceCulture);
            }
        }
        
        internal static string GrupoTipo_decimal_percentage {
            get {
                return ResourceManager.GetString("GrupoTipo_decimal_percentage", resourceCulture);
            }
        }
        
        internal static string GrupoTipo_decimal_price {
            get {
                return ResourceManager.GetString("GrupoTipo_decimal_price", resourceCulture);
            }
        }
        
        internal static string GrupoTipo_decimal_weight {
            get {
                return ResourceManager.GetString("GrupoTipo_decimal_weight", resourceCulture);
            }
        }
        
        internal static string GrupoTipo_ean_format {
            get {
                return ResourceManager.GetString("GrupoTipo_ean_format", resourceCulture);
            }
        }
        
        internal static string GrupoTipo_no_replace {
            get {
                return ResourceManager.GetString("GrupoTipo_no_replace", resourceCulture);
            }
        }
        
        internal static string GrupoTipo_numeric_format {
            get {
                return ResourceManager.GetString("GrupoTipo_numeric_format", resourceCulture);
            }
        }
        
        internal static string GrupoTipo_text_format {
            get {
                return ResourceManager.GetString("GrupoTipo_text_format", resourceCulture);
            }
        }
        
        internal static string GrupoTipo_time_format {
            get {
                return ResourceManager.GetString("GrupoTipo_time_format", resourceCulture);
            }
        }
        
        internal static string GuardaCarpetaExportacion {
            get {
                return ResourceManager.GetString("GuardaCarpetaExportacion", resourceCulture);
            }
        }
        
        internal static string GuardaConfigGral {
            get {
                return ResourceManager.GetString("GuardaConfigGral", resourceCulture);
            }
        }
        
        internal static string GuardaFicheroExportacion {
            get {
                return ResourceManager.GetString("GuardaFicheroExportacion", resourceCulture);
            }
        }
        
        internal static string GuardaFicheroImportacion {
            get {
                return ResourceManager.GetString("GuardaFicheroImportacion", resourceCulture);
            }
        }
        
        internal static string GuardarXml {
            get {
                return ResourceManager.GetString("GuardarXml", resourceCulture);
            }
        }
        
        internal static string GuargarTodasOEsta {
            get {
                return ResourceManager.GetString("GuargarTodasOEsta", resourceCulture);
            }
        }
        
        internal static string HaciendoBackupDB {
            get {
                return ResourceManager.GetString("HaciendoBackupDB", resourceCulture);
            }
        }
        
        internal static string HijosAsociadosAPadres {
            get {
                return ResourceManager.GetString("HijosAsociadosAPadres", resourceCulture);
            }
        }
        
        internal static string Hora {
            get {
                return ResourceManager.GetString("Hora", resourceCulture);
            }
        }
        
        internal static string IdBalanza {
            get {
                return ResourceManager.GetString("IdBalanza", resourceCulture);
            }
        }
        
        internal static string Idiomas {
            get {
                return ResourceManager.GetString("Idiomas", resourceCulture);
            }
        }
        
        internal static string Imagen {
            get {
                return ResourceManager.GetString("Imagen", resourceCulture);
            }
        }
        
        internal static string ImagenesEnviadas {
            get {
                return ResourceManager.GetString("ImagenesEnviadas", resourceCulture);
            }
        }
        
        internal static string ImagenImportada {
            get {
                return ResourceManager.GetString("ImagenImportada", resourceCulture);
            }
        }
        
        internal static string Importacion {
            get {
                return ResourceManager.GetString("Importacion", resourceCulture);
            }
        }
        
        internal static string Importaciones {
            get {
                return ResourceManager.GetString("Importaciones", resourceCulture);
            }
        }
        
        internal static string ImportacionXMLCorrecta {
            get {
                return ResourceManager.GetString("ImportacionXMLCorrecta", resourceCulture);
            }
        }
        
        internal static string ImportacionXMLIncorrecta {
            get {
                return ResourceManager.GetString("ImportacionXMLIncorrecta", resourceCulture);
            }
        }
        
        internal static string ImportandoDisenos {
            get {
                return ResourceManager.GetString("ImportandoDisenos", resourceCulture);
            }
        }
        
        internal static string ImportarDesign {
            get {
                return ResourceManager.GetString("ImportarDesign", resourceCulture);
            }
        }
        
        internal static string ImportationError {
            get {
                return ResourceManager.GetString("ImportationError", resourceCulture);
            }
        }
        
        internal static string ImportationOk {
            get {
                return ResourceManager.GetString("ImportationOk", resourceCulture);
            }
        }
        
        internal static string ImportedScale {
            get {
                return ResourceManager.GetString("ImportedScale", resourceCulture);
            }
        }
        
        internal static string Importing {
            get {
                return ResourceManager.GetString("Importing", resourceCulture);
            }
        }
        
        internal static string InformacionExtraArticulosInsertada {
            get {
                return ResourceManager.GetString("InformacionExtraArticulosInsertada", resourceCulture);
            }
        }
        
        internal static string Ingredientes {
            get {
                return ResourceManager.GetString("Ingredientes", resourceCulture);
            }
        }
        
        internal static string IngredientesArticulosInsertados {
            get {
                return ResourceManager.GetString("IngredientesArticulosInsertados", resourceCulture);
            }
        }
        
        internal static string InicioEnvioFicheroPlano {
            get {
                return ResourceManager.GetString("InicioEnvioFicheroPlano", resourceCulture);
            }
        }
        
        internal static string InicioEnvioLogos {
            get {
                return ResourceManager.GetString("InicioEnvioLogos", resourceCulture);
            }
        }
        
        internal static string InicioEnvioModificaciones {
            get {
                return ResourceManager.GetString("InicioEnvioModificaciones", resourceCulture);
            }
        }
        
        internal static string InicioFinDia {
            get {
                return ResourceManager.GetString("InicioFinDia", resourceCulture);
            }
        }
        
        internal static string InicioFontAlergenos {
            get {
                return ResourceManager.GetString("InicioFontAlergenos", resourceCulture);
            }
        }
        
        internal static string InicioProcesoExportacion {
            get {
                return ResourceManager.GetString("InicioProcesoExportacion", resourceCulture);
            }
        }
        
        internal static string InicioRecepcionVentas {
            get {
                return ResourceManager.GetString("InicioRecepcionVentas", resourceCulture);
            }
        }
        
        internal static string InicioRecepcionVentasFinDia {
            get {
                return ResourceManager.GetString("InicioRecepcionVentasFinDia", resourceCulture);
            }
        }
        
        internal static string InicioTestComBalanzas {
            get {
                return ResourceManager.GetString("InicioTestComBalanzas", resourceCulture);
            }
        }
        
        internal static string InicioTestComBalanzasFinDia {
            get {
                return ResourceManager.GetString("InicioTestComBalanzasFinDia", resourceCulture);
            }
        }
        
        internal static string Integration1 {
            get {
                return ResourceManager.GetString("Integration1", resourceCulture);
            }
        }
        
        internal static string Integration2 {
            get {
                return ResourceManager.GetString("Integration2", resourceCulture);
            }
        }
        
        internal static string Ip {
            get {
                return ResourceManager.GetString("Ip", resourceCulture);
            }
        }
        
        internal static string IpBalanza {
            get {
                return ResourceManager.GetString("IpBalanza", resourceCulture);
            }
        }
        
        internal static string IPPcNoValida {
            get {
                return ResourceManager.GetString("IPPcNoValida", resourceCulture);
            }
        }
        
        internal static string ItemsDeleted {
            get {
                return ResourceManager.GetString("ItemsDeleted", resourceCulture);
            }
        }
        
        internal static string ItemsInserted {
            get {
                return ResourceManager.GetString("ItemsInserted", resourceCulture);
            }
        }
        
        internal static string LeidaImagen {
            get {
                return ResourceManager.GetString("LeidaImagen", resourceCulture);
            }
        }
        
        internal static string LeidaImagenErronea {
            get {
                return ResourceManager.GetString("LeidaImagenErronea", resourceCulture);
            }
        }
        
        internal static string LeidoFicheroFtp {
            get {
                return ResourceManager.GetString("LeidoFicheroFtp", resourceCulture);
            }
        }
        
        internal static string LenFija {
            get {
                return ResourceManager.GetString("LenFija", resourceCulture);
            }
        }
        
        internal static string LenghtItemShortName {
            get {
                return ResourceManager.GetString("LenghtItemShortName", resourceCulture);
            }
        }
        
        internal static string LenghtPrice {
            get {
                return ResourceManager.GetString("LenghtPrice", resourceCulture);
            }
        }
        
        internal static string LeyendoFicheroFtp {
            get {
                return ResourceManager.GetString("LeyendoFicheroFtp", resourceCulture);
            }
        }
        
        internal static string LeyendoImagen {
            get {
                return ResourceManager.GetString("LeyendoImagen", resourceCulture);
            }
        }
        
        internal static string LimiteAlcanzado {
            get {
                return ResourceManager.GetString("LimiteAlcanzado", resourceCulture);
            }
        }
        
        internal static string LimiteAlcanzado1 {
            get {
                return ResourceManager.GetString("LimiteAlcanzado1", resourceCulture);
            }
        }
        
        internal static string LimiteBalanzasSuperado {
            get {
                return ResourceManager.GetString("LimiteBalanzasSuperado", resourceCulture);
            }
        }
        
        internal static string Linea {
            get {
                return ResourceManager.GetString("Linea", resourceCulture);
            }
        }
        
        internal static string LineaExportacion_Ambos {
            get {
                return ResourceManager.GetString("LineaExportacion_Ambos", resourceCulture);
            }
        }
        
        internal static string LineaExportacion_Etiqueta {
            get {
                return ResourceManager.GetString("LineaExportacion_Etiqueta", resourceCulture);
            }
        }
        
        internal static string LineaExportacion_Ticket {
            get {
                return ResourceManager.GetString("LineaExportacion_Ticket", resourceCulture);
            }
        }
        
        internal static string LineasAcumulados {
            get {
                return ResourceManager.GetString("LineasAcumulados", resourceCulture);
            }
        }
        
        internal static string LineasAviso {
            get {
                return ResourceManager.GetString("LineasAviso", resourceCulture);
            }
        }
        
        internal static string LineasError {
            get {
                return ResourceManager.GetString("LineasError", resourceCulture);
            }
        }
        
        internal static string LineasOfertasArticulosInsertadas {
            get {
                return ResourceManager.GetString("LineasOfertasArticulosInsertadas", resourceCulture);
            }
        }
        
        internal static string LineaTicket {
            get {
                return ResourceManager.GetString("LineaTicket", resourceCulture);
            }
        }
        
        internal static string LongitudFija {
            get {
                return ResourceManager.GetString("LongitudFija", resourceCulture);
            }
        }
        
        internal static string LoteSinClase {
            get {
                return ResourceManager.GetString("LoteSinClase", resourceCulture);
            }
        }
        
        internal static string LotesRepetidos {
            get {
                return ResourceManager.GetString("LotesRepetidos", resourceCulture);
            }
        }
        
        internal static string Maestra {
            get {
                return ResourceManager.GetString("Maestra", resourceCulture);
            }
        }
        
        internal static string MarcandoExportados {
            get {
                return ResourceManager.GetString("MarcandoExportados", resourceCulture);
            }
        }
        
        internal static string MarcandoVentas {
            get {
                return ResourceManager.GetString("MarcandoVentas", resourceCulture);
            }
        }
        
        internal static string MaximaLongitud {
            get {
                return ResourceManager.GetString("MaximaLongitud", resourceCulture);
            }
        }
        
        internal static string MaximaLongitudBytes {
            get {
                return ResourceManager.GetString("MaximaLongitudBytes", resourceCulture);
            }
        }
        
        internal static string MaximoValor {
            get {
                return ResourceManager.GetString("MaximoValor", resourceCulture);
            }
        }
        
        internal static string MinimoValor {
            get {
                return ResourceManager.GetString("MinimoValor", resourceCulture);
            }
        }
        
        internal static string Modificacion {
            get {
                return ResourceManager.GetString("Modificacion", resourceCulture);
            }
        }
        
        internal static string ModificaPV {
            get {
                return ResourceManager.GetString("ModificaPV", resourceCulture);
            }
        }
        
        internal static string ModificaPV_No {
            get {
                return ResourceManager.GetString("ModificaPV_No", resourceCulture);
            }
        }
        
        internal static string ModificaPV_Si {
            get {
                return ResourceManager.GetString("ModificaPV_Si", resourceCulture);
            }
        }
        
        internal static string MostrarPassword {
            get {
                return ResourceManager.GetString("MostrarPassword", resourceCulture);
            }
        }
        
        internal static string MsgError {
            get {
                return ResourceManager.GetString("MsgError", resourceCulture);
            }
        }
        
        internal static string Multitienda {
            get {
                return ResourceManager.GetString("Multitienda", resourceCulture);
            }
        }
        
        internal static string MySQLNoArrancado {
            get {
                return ResourceManager.GetString("MySQLNoArrancado", resourceCulture);
            }
        }
        
        internal static string NewScale {
            get {
                return ResourceManager.GetString("NewScale", resourceCulture);
            }
        }
        
        internal static string NivelNoValido {
            get {
                return ResourceManager.GetString("NivelNoValido", resourceCulture);
            }
        }
        
        internal static string NoBalanzasRecibirVentas {
            get {
                return ResourceManager.GetString("NoBalanzasRecibirVentas", resourceCulture);
            }
        }
        
        internal static string NoCabeceras {
            get {
                return ResourceManager.GetString("NoCabeceras", resourceCulture);
            }
        }
        
        internal static string NoCentrar {
            get {
                return ResourceManager.GetString("NoCentrar", resourceCulture);
            }
        }
        
        internal static string NoDecimal {
            get {
                return ResourceManager.GetString("NoDecimal", resourceCulture);
            }
        }
        
        internal static string NoEliminarFichero {
            get {
                return ResourceManager.GetString("NoEliminarFichero", resourceCulture);
            }
        }
        
        internal static string NoExisteFicheroIntegracion {
            get {
                return ResourceManager.GetString("NoExisteFicheroIntegracion", resourceCulture);
            }
        }
        
        internal static string NoExportacionActiva {
            get {
                return ResourceManager.GetString("NoExportacionActiva", resourceCulture);
            }
        }
        
        internal static string NoExportaciones {
            get {
                return ResourceManager.GetString("NoExportaciones", resourceCulture);
            }
        }
        
        internal static string NoFecha {
            get {
                return ResourceManager.GetString("NoFecha", resourceCulture);
            }
        }
        
        internal static string NoFinDia {
            get {
                return ResourceManager.GetString("NoFinDia", resourceCulture);
            }
        }
        
        internal static string NoFinDiaArticulo {
            get {
                return ResourceManager.GetString("NoFinDiaArticulo", resourceCulture);
            }
        }
        
        internal static string NoHorasExportacion {
            get {
                return ResourceManager.GetString("NoHorasExportacion", resourceCulture);
            }
        }
        
        internal static string NoImportaciones {
            get {
                return ResourceManager.GetString("NoImportaciones", resourceCulture);
            }
        }
        
        internal static string NoImportar {
            get {
                return ResourceManager.GetString("NoImportar", resourceCulture);
            }
        }
        
        internal static string NoLineas {
            get {
                return ResourceManager.GetString("NoLineas", resourceCulture);
            }
        }
        
        internal static string NoMarcaDFS {
            get {
                return ResourceManager.GetString("NoMarcaDFS", resourceCulture);
            }
        }
        
        internal static string Nombre {
            get {
                return ResourceManager.GetString("Nombre", resourceCulture);
            }
        }
        
        internal static string NoMultitienda {
            get {
                return ResourceManager.GetString("NoMultitienda", resourceCulture);
            }
        }
        
        internal static string NoNumerico {
            get {
                return ResourceManager.GetString("NoNumerico", resourceCulture);
            }
        }
        
        internal static string NoReconoceTipo {
            get {
                return ResourceManager.GetString("NoReconoceTipo", resourceCulture);
            }
        }
        
        internal static string noScaleSelected {
            get {
                return ResourceManager.GetString("noScaleSelected", resourceCulture);
            }
        }
        
        internal static string noScaleSelectedExp {
            get {
                return ResourceManager.GetString("noScaleSelectedExp", resourceCulture);
            }
        }
        
        internal static string NoSectionsAsociated {
            get {
                return ResourceManager.GetString("NoSectionsAsociated", resourceCulture);
            }
        }
        
        internal static string NoSeleccionadoFtp {
            get {
                return ResourceManager.GetString("NoSeleccionadoFtp", resourceCulture);
            }
        }
        
        internal static string NoSubido {
            get {
                return ResourceManager.GetString("NoSubido", resourceCulture);
            }
        }
        
        internal static string NoSubirFichero {
            get {
                return ResourceManager.GetString("NoSubirFichero", resourceCulture);
            }
        }
        
        internal static string NotaFechas {
            get {
                return ResourceManager.GetString("NotaFechas", resourceCulture);
            }
        }
        
        internal static string NoValor {
            get {
                return ResourceManager.GetString("NoValor", resourceCulture);
            }
        }
        
        internal static string NoValorCero {
            get {
                return ResourceManager.GetString("NoValorCero", resourceCulture);
            }
        }
        
        internal static string NoVentasExport {
            get {
                return ResourceManager.GetString("NoVentasExport", resourceCulture);
            }
        }
        
        internal static string NuevaLinea {
            get {
                return ResourceManager.GetString("NuevaLinea", resourceCulture);
            }
        }
        
        internal static string NumeroCampo {
            get {
                return ResourceManager.GetString("NumeroCampo", resourceCulture);
            }
        }
        
        internal static string NutricionalesArticulosInsertados {
            get {
                return ResourceManager.GetString("NutricionalesArticulosInsertados", resourceCulture);
            }
        }
        
        internal static string Oferta {
            get {
                return ResourceManager.GetString("Oferta", resourceCulture);
            }
        }
        
        internal static string OfertaCantidadGratis {
            get {
                return ResourceManager.GetString("OfertaCantidadGratis", resourceCulture);
            }
        }
        
        internal static string OfertaPesoPrecio {
            get {
                return ResourceManager.GetString("OfertaPesoPrecio", resourceCulture);
            }
        }
        
        internal static string OfertasAsociadas {
            get {
                return ResourceManager.GetString("OfertasAsociadas", resourceCulture);
            }
        }
        
        internal static string OfertasEliminadas {
            get {
                return ResourceManager.GetString("OfertasEliminadas", resourceCulture);
            }
        }
        
        internal static string OfertasInsertadas {
            get {
                return ResourceManager.GetString("OfertasInsertadas", resourceCulture);
            }
        }
        
        internal static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        internal static string Operacion_AltaArticulo {
            get {
                return ResourceManager.GetString("Operacion_AltaArticulo", resourceCulture);
            }
        }
        
        internal static string Operacion_BajaArticulo {
            get {
                return ResourceManager.GetString("Operacion_BajaArticulo", resourceCulture);
            }
        }
        
        internal static string Operacion_ModificacionArticulo {
            get {
                return ResourceManager.GetString("Operacion_ModificacionArticulo", resourceCulture);
            }
        }
        
        internal static string Parado {
            get {
                return ResourceManager.GetString("Parado", resourceCulture);
            }
        }
        
        internal static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        internal static string PathCombined {
            get {
                return ResourceManager.GetString("PathCombined", resourceCulture);
            }
        }
        
        internal static string PathDelete {
            get {
                return ResourceManager.GetString("PathDelete", resourceCulture);
            }
        }
        
        internal static string PathFiles {
            get {
                return ResourceManager.GetString("PathFiles", resourceCulture);
            }
        }
        
        internal static string PathMaster {
            get {
                return ResourceManager.GetString("PathMaster", resourceCulture);
            }
        }
        
        internal static string PesosNoConcuerdan {
            get {
                return ResourceManager.GetString("PesosNoConcuerdan", resourceCulture);
            }
        }
        
        internal static string PilaDeLlamadas {
            get {
                return ResourceManager.GetString("PilaDeLlamadas", resourceCulture);
            }
        }
        
        internal static string Port {
            get {
                return ResourceManager.GetString("Port", resourceCulture);
            }
        }
        
        internal static string Procesado {
            get {
                return ResourceManager.GetString("Procesado", resourceCulture);
            }
        }
        
        internal static string Progamable {
            get {
                return ResourceManager.GetString("Progamable", resourceCulture);
            }
        }
        
        internal static string Programacion {
            get {
                return ResourceManager.GetString("Programacion", resourceCulture);
            }
        }
        
        internal static string ProveedorIncorrecto {
            get {
                return ResourceManager.GetString("ProveedorIncorrecto", resourceCulture);
            }
        }
        
        internal static string puerto {
            get {
                return ResourceManager.GetString("puerto", resourceCulture);
            }
        }
        
        internal static string PurchasePriceDecimal {
            get {
                return ResourceManager.GetString("PurchasePriceDecimal", resourceCulture);
            }
        }
        
        internal static string Readed {
            get {
                return ResourceManager.GetString("Readed", resourceCulture);
            }
        }
        
        internal static string ReadFile {
            get {
                return ResourceManager.GetString("ReadFile", resourceCulture);
            }
        }
        
        internal static string Reading {
            get {
                return ResourceManager.GetString("Reading", resourceCulture);
            }
        }
        
        internal static string RealizarFinDia {
            get {
                return ResourceManager.GetString("RealizarFinDia", resourceCulture);
            }
        }
        
        internal static string ReanudaRecepcionVentas {
            get {
                return ResourceManager.GetString("ReanudaRecepcionVentas", resourceCulture);
            }
        }
        
        internal static string ReceivedRecord {
            get {
                return ResourceManager.GetString("ReceivedRecord", resourceCulture);
            }
        }
        
        internal static string ReceptionCancelled {
            get {
                return ResourceManager.GetString("ReceptionCancelled", resourceCulture);
            }
        }
        
        internal static string RecibidoFinDia {
            get {
                return ResourceManager.GetString("RecibidoFinDia", resourceCulture);
            }
        }
        
        internal static string RecibidoTicket {
            get {
                return ResourceManager.GetString("RecibidoTicket", resourceCulture);
            }
        }
        
        internal static string RecordSended {
            get {
                return ResourceManager.GetString("RecordSended", resourceCulture);
            }
        }
        
        internal static string RecortaEAN {
            get {
                return ResourceManager.GetString("RecortaEAN", resourceCulture);
            }
        }
        
        internal static string RecortaTexto {
            get {
                return ResourceManager.GetString("RecortaTexto", resourceCulture);
            }
        }
        
        internal static string RecorUsuario {
            get {
                return ResourceManager.GetString("RecorUsuario", resourceCulture);
            }
        }
        
        internal static string RecoverConnection {
            get {
                return ResourceManager.GetString("RecoverConnection", resourceCulture);
            }
        }
        
        internal static string RedDeBalanzas {
            get {
                return ResourceManager.GetString("RedDeBalanzas", resourceCulture);
            }
        }
        
        internal static string RegenerarListaCampos {
            get {
                return ResourceManager.GetString("RegenerarListaCampos", resourceCulture);
            }
        }
        
        internal static string RegistroYaExiste {
            get {
                return ResourceManager.GetString("RegistroYaExiste", resourceCulture);
            }
        }
        
        internal static string Repetido {
            get {
                return ResourceManager.GetString("Repetido", resourceCulture);
            }
        }
        
        internal static string Report {
            get {
                return ResourceManager.GetString("Report", resourceCulture);
            }
        }
        
        internal static string RepresentacionCabeceraLinea {
            get {
                return ResourceManager.GetString("RepresentacionCabeceraLinea", resourceCulture);
            }
        }
        
        internal static string RepresentacionFichero {
            get {
                return ResourceManager.GetString("RepresentacionFichero", resourceCulture);
            }
        }
        
        internal static string RepresentacionLineasFichero {
            get {
                return ResourceManager.GetString("RepresentacionLineasFichero", resourceCulture);
            }
        }
        
        internal static string RepresentacionTrazabilidadFichero {
            get {
                return ResourceManager.GetString("RepresentacionTrazabilidadFichero", resourceCulture);
            }
        }
        
        internal static string ResulComienzoDia {
            get {
                return ResourceManager.GetString("ResulComienzoDia", resourceCulture);
            }
        }
        
        internal static string ResulEnvio {
            get {
                return ResourceManager.GetString("ResulEnvio", resourceCulture);
            }
        }
        
        internal static string ResulEnvioDatos {
            get {
                return ResourceManager.GetString("ResulEnvioDatos", resourceCulture);
            }
        }
        
        internal static string ResulEnvioFicheroTx {
            get {
                return ResourceManager.GetString("ResulEnvioFicheroTx", resourceCulture);
            }
        }
        
        internal static string ResulFinDia {
            get {
                return ResourceManager.GetString("ResulFinDia", resourceCulture);
            }
        }
        
        internal static string ResulPeticionVentas {
            get {
                return ResourceManager.GetString("ResulPeticionVentas", resourceCulture);
            }
        }
        
        internal static string Resultado {
            get {
                return ResourceManager.GetString("Resultado", resourceCulture);
            }
        }
        
        internal static string ResultadoEnvio {
            get {
                return ResourceManager.GetString("ResultadoEnvio", resourceCulture);
            }
        }
        
        internal static string ResulTestExportacion {
            get {
                return ResourceManager.GetString("ResulTestExportacion", resourceCulture);
            }
        }
        
        internal static string RetryScales {
            get {
                return ResourceManager.GetString("RetryScales", resourceCulture);
            }
        }
        
        internal static string SaveConfiguration {
            get {
                return ResourceManager.GetString("SaveConfiguration", resourceCulture);
            }
        }
        
        internal static string scaleInvalid {
            get {
                return ResourceManager.GetString("scaleInvalid", resourceCulture);
            }
        }
        
        internal static string ScalesNoConnection {
            get {
                return ResourceManager.GetString("ScalesNoConnection", resourceCulture);
            }
        }
        
        internal static string ScalesOk {
            get {
                return ResourceManager.GetString("ScalesOk", resourceCulture);
            }
        }
        
        internal static string ScalesToSend {
            get {
                return ResourceManager.GetString("ScalesToSend", resourceCulture);
            }
        }
        
        internal static string ScalesWithoutConnection {
            get {
                return ResourceManager.GetString("ScalesWithoutConnection", resourceCulture);
            }
        }
        
        internal static string Seccion {
            get {
                return ResourceManager.GetString("Seccion", resourceCulture);
            }
        }
        
        internal static string SeccionArticulo {
            get {
                return ResourceManager.GetString("SeccionArticulo", resourceCulture);
            }
        }
        
        internal static string SeccionMasCodigo {
            get {
                return ResourceManager.GetString("SeccionMasCodigo", resourceCulture);
            }
        }
        
        internal static string SectionsInserted {
            get {
                return ResourceManager.GetString("SectionsInserted", resourceCulture);
            }
        }
        
        internal static string SeguroActualizarDB {
            get {
                return ResourceManager.GetString("SeguroActualizarDB", resourceCulture);
            }
        }
        
        internal static string SeguroActualizarDB1 {
            get {
                return ResourceManager.GetString("SeguroActualizarDB1", resourceCulture);
            }
        }
        
        internal static string SeguroActualizarDB2 {
            get {
                return ResourceManager.GetString("SeguroActualizarDB2", resourceCulture);
            }
        }
        
        internal static string SeleccionarCarpeta {
            get {
                return ResourceManager.GetString("SeleccionarCarpeta", resourceCulture);
            }
        }
        
        internal static string SeleccionarFichero {
            get {
                return ResourceManager.GetString("SeleccionarFichero", resourceCulture);
            }
        }
        
        internal static string SelectFileDelete {
            get {
                return ResourceManager.GetString("SelectFileDelete", resourceCulture);
            }
        }
        
        internal static string SelectFileImport {
            get {
                return ResourceManager.GetString("SelectFileImport", resourceCulture);
            }
        }
        
        internal static string SellingPriceDecimal {
            get {
                return ResourceManager.GetString("SellingPriceDecimal", resourceCulture);
            }
        }
        
        internal static string SendRecord {
            get {
                return ResourceManager.GetString("SendRecord", resourceCulture);
            }
        }
        
        internal static string SePerderanLosCambios {
            get {
                return ResourceManager.GetString("SePerderanLosCambios", resourceCulture);
            }
        }
        
        internal static string Servidor {
            get {
                return ResourceManager.GetString("Servidor", resourceCulture);
            }
        }
        
        internal static string ShowReport {
            get {
                return ResourceManager.GetString("ShowReport", resourceCulture);
            }
        }
        
        internal static string ShowStatus {
            get {
                return ResourceManager.GetString("ShowStatus", resourceCulture);
            }
        }
        
        internal static string SinCodigosLibres {
            get {
                return ResourceManager.GetString("SinCodigosLibres", resourceCulture);
            }
        }
        
        internal static string SinConexion {
            get {
                return ResourceManager.GetString("SinConexion", resourceCulture);
            }
        }
        
        internal static string SitioFtp {
            get {
                return ResourceManager.GetString("SitioFtp", resourceCulture);
            }
        }
        
        internal static string SitiosFtp {
            get {
                return ResourceManager.GetString("SitiosFtp", resourceCulture);
            }
        }
        
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_checkDeControl {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_checkDeControl", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_codeNumber {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_codeNumber", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_codigoDeArticulo {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_codigoDeArticulo", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_codigoDeEmpleado {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_codigoDeEmpleado", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_D0000000255 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_D0000000255", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_D0000000256 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_D0000000256", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_D0000000257 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_D0000000257", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_D0000000258 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_D0000000258", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_D0000000259 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_D0000000259", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_D0000000260 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_D0000000260", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_D0000000261 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_D0000000261", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_D0000000262 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_D0000000262", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_D0000000263 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_D0000000263", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_D0000000264 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_D0000000264", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_D0000000265 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_D0000000265", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_D0000000266 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_D0000000266", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_D0000000267 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_D0000000267", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_D0000000268 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_D0000000268", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_D0000000701 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_D0000000701", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_DecimalesPeso {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_DecimalesPeso", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_divisionesImporte {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_divisionesImporte", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_fecha_Anio {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_fecha_Anio", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_fecha_Barra {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_fecha_Barra", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_fecha_Dia {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_fecha_Dia", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_fecha_DiaJuliano {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_fecha_DiaJuliano", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_fecha_DosPuntos {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_fecha_DosPuntos", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_fecha_Espacio {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_fecha_Espacio", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_fecha_Guion {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_fecha_Guion", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_fecha_Horas {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_fecha_Horas", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_fecha_IdLetra1 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_fecha_IdLetra1", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_fecha_Mes {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_fecha_Mes", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_fecha_MesH {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_fecha_MesH", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_fecha_Minutos {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_fecha_Minutos", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_fecha_Subrayado {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_fecha_Subrayado", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_IdLetra {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_IdLetra", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_importeDeLinea {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_importeDeLinea", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_importeDepDivisiones {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_importeDepDivisiones", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_importeEntre10 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_importeEntre10", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_importeEntre100 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_importeEntre100", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_importes1Decimal {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_importes1Decimal", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_importeSegundaDivisa {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_importeSegundaDivisa", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_importeTotalTicket {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_importeTotalTicket", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_letraCero {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_letraCero", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_letraCinco {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_letraCinco", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_letraCuatro {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_letraCuatro", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_letraDos {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_letraDos", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_letraNoLeer {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_letraNoLeer", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_letraNueve {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_letraNueve", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_letraOcho {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_letraOcho", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_letraSeis {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_letraSeis", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_letraSiete {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_letraSiete", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_letraSinSustitucion {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_letraSinSustitucion", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_letraTres {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_letraTres", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_letraUno {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_letraUno", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_NumAnimalOpeEAN13 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_NumAnimalOpeEAN13", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_numeroDeArticulos {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_numeroDeArticulos", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_numeroDeCliente {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_numeroDeCliente", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_numeroDeGrupo {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_numeroDeGrupo", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_numeroEquipo {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_numeroEquipo", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_numeroTicket {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_numeroTicket", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_NumFormatoEtiEAN13 {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_NumFormatoEtiEAN13", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_peso {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_peso", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_pesoCon2Decimales {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_pesoCon2Decimales", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_precioEnEscanner {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_precioEnEscanner", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_precioPeso_precioVar {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_precioPeso_precioVar", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_referencia {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_referencia", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_Representacion {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_Representacion", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_seccion {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_seccion", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_signoDelImporte {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_signoDelImporte", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_tara {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_tara", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_tipoDeIVA {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_tipoDeIVA", resourceCulture);
            }
        }
        
        internal static string sys_letras_sustitucion_UnidadesPeso {
            get {
                return ResourceManager.GetString("sys_letras_sustitucion_UnidadesPeso", resourceCulture);
            }
        }
        
        internal static string Taras {
            get {
                return ResourceManager.GetString("Taras", resourceCulture);
            }
        }
        
        internal static string TarasArticulosInsertados {
            get {
                return ResourceManager.GetString("TarasArticulosInsertados", resourceCulture);
            }
        }
        
        internal static string TeclaDirecta_Borrar {
            get {
                return ResourceManager.GetString("TeclaDirecta_Borrar", resourceCulture);
            }
        }
        
        internal static string TeclaDirecta_Mantener {
            get {
                return ResourceManager.GetString("TeclaDirecta_Mantener", resourceCulture);
            }
        }
        
        internal static string TeclasDirectasActualizadas {
            get {
                return ResourceManager.GetString("TeclasDirectasActualizadas", resourceCulture);
            }
        }
        
        internal static string Texto {
            get {
                return ResourceManager.GetString("Texto", resourceCulture);
            }
        }
        
        internal static string Ticket {
            get {
                return ResourceManager.GetString("Ticket", resourceCulture);
            }
        }
        
        internal static string TicketLines {
            get {
                return ResourceManager.GetString("TicketLines", resourceCulture);
            }
        }
        
        internal static string TicketsExportados {
            get {
                return ResourceManager.GetString("TicketsExportados", resourceCulture);
            }
        }
        
        internal static string TicketsGenerados {
            get {
                return ResourceManager.GetString("TicketsGenerados", resourceCulture);
            }
        }
        
        internal static string Tienda {
            get {
                return ResourceManager.GetString("Tienda", resourceCulture);
            }
        }
        
        internal static string TimesConfiguration {
            get {
                return ResourceManager.GetString("TimesConfiguration", resourceCulture);
            }
        }
        
        internal static string TimesRange {
            get {
                return ResourceManager.GetString("TimesRange", resourceCulture);
            }
        }
        
        internal static string Tipo_Cuentapiezas {
            get {
                return ResourceManager.GetString("Tipo_Cuentapiezas", resourceCulture);
            }
        }
        
        internal static string Tipo_Devolucion {
            get {
                return ResourceManager.GetString("Tipo_Devolucion", resourceCulture);
            }
        }
        
        internal static string Tipo_MultiplicadoUnitario {
            get {
                return ResourceManager.GetString("Tipo_MultiplicadoUnitario", resourceCulture);
            }
        }
        
        internal static string Tipo_Pack {
            get {
                return ResourceManager.GetString("Tipo_Pack", resourceCulture);
            }
        }
        
        internal static string Tipo_Pesado {
            get {
                return ResourceManager.GetString("Tipo_Pesado", resourceCulture);
            }
        }
        
        internal static string Tipo_PesoFijo {
            get {
                return ResourceManager.GetString("Tipo_PesoFijo", resourceCulture);
            }
        }
        
        internal static string Tipo_PesoFijoUnitario {
            get {
                return ResourceManager.GetString("Tipo_PesoFijoUnitario", resourceCulture);
            }
        }
        
        internal static string Tipo_TaraPorcentual {
            get {
                return ResourceManager.GetString("Tipo_TaraPorcentual", resourceCulture);
            }
        }
        
        internal static string Tipo_Unitario {
            get {
                return ResourceManager.GetString("Tipo_Unitario", resourceCulture);
            }
        }
        
        internal static string TipoArticuloNoEncontrado {
            get {
                return ResourceManager.GetString("TipoArticuloNoEncontrado", resourceCulture);
            }
        }
        
        internal static string TipoLineasExportar {
            get {
                return ResourceManager.GetString("TipoLineasExportar", resourceCulture);
            }
        }
        
        internal static string TipoOferta_CantidadGratis {
            get {
                return ResourceManager.GetString("TipoOferta_CantidadGratis", resourceCulture);
            }
        }
        
        internal static string TipoOferta_PesoPrecio {
            get {
                return ResourceManager.GetString("TipoOferta_PesoPrecio", resourceCulture);
            }
        }
        
        internal static string TiposDatos {
            get {
                return ResourceManager.GetString("TiposDatos", resourceCulture);
            }
        }
        
        internal static string TiposDatosExportacion {
            get {
                return ResourceManager.GetString("TiposDatosExportacion", resourceCulture);
            }
        }
        
        internal static string Titulo_Aplicacion {
            get {
                return ResourceManager.GetString("Titulo_Aplicacion", resourceCulture);
            }
        }
        
        internal static string TituloSeparadorCampos {
            get {
                return ResourceManager.GetString("TituloSeparadorCampos", resourceCulture);
            }
        }
        
        internal static string TodasImportacionesRenFichero {
            get {
                return ResourceManager.GetString("TodasImportacionesRenFichero", resourceCulture);
            }
        }
        
        internal static string Total {
            get {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }
        
        internal static string UploadFlag_No {
            get {
                return ResourceManager.GetString("UploadFlag_No", resourceCulture);
            }
        }
        
        internal static string UploadFlag_Si {
            get {
                return ResourceManager.GetString("UploadFlag_Si", resourceCulture);
            }
        }
        
        internal static string UserClosed {
            get {
                return ResourceManager.GetString("UserClosed", resourceCulture);
            }
        }
        
        internal static string Usuario {
            get {
                return ResourceManager.GetString("Usuario", resourceCulture);
            }
        }
        
        internal static string UsuPassIncorrecto {
            get {
                return ResourceManager.GetString("UsuPassIncorrecto", resourceCulture);
            }
        }
        
        internal static string VacioEnNombreFichero {
            get {
                return ResourceManager.GetString("VacioEnNombreFichero", resourceCulture);
            }
        }
        
        internal static string Valor {
            get {
                return ResourceManager.GetString("Valor", resourceCulture);
            }
        }
        
        internal static string ValoresNoPermitidos {
            get {
                return ResourceManager.GetString("ValoresNoPermitidos", resourceCulture);
            }
        }
        
        internal static string ValoresPosibles {
            get {
                return ResourceManager.GetString("ValoresPosibles", resourceCulture);
            }
        }
        
        internal static string ValorNoPosible {
            get {
                return ResourceManager.GetString("ValorNoPosible", resourceCulture);
            }
        }
        
        internal static string Vendedor {
            get {
                return ResourceManager.GetString("Vendedor", resourceCulture);
            }
        }
        
        internal static string Venta {
            get {
                return ResourceManager.GetString("Venta", resourceCulture);
            }
        }
        
        internal static string VentaExportada {
            get {
                return ResourceManager.GetString("VentaExportada", resourceCulture);
            }
        }
        
        internal static string VentaNoExportada {
            get {
                return ResourceManager.GetString("VentaNoExportada", resourceCulture);
            }
        }
        
        internal static string VentasAFichero {
            get {
                return ResourceManager.GetString("VentasAFichero", resourceCulture);
            }
        }
        
        internal static string VentasBorradas {
            get {
                return ResourceManager.GetString("VentasBorradas", resourceCulture);
            }
        }
        
        internal static string VersionComunicaciones {
            get {
                return ResourceManager.GetString("VersionComunicaciones", resourceCulture);
            }
        }
        
        internal static string Versiones {
            get {
                return ResourceManager.GetString("Versiones", resourceCulture);
            }
        }
        
        internal static string versionInstalacion {
            get {
                return ResourceManager.GetString("versionInstalacion", resourceCulture);
            }
        }
        
        internal static string VersionNucleoComunicaciones {
            get {
                return ResourceManager.GetString("VersionNucleoComunicaciones", resourceCulture);
            }
        }
        
        internal static string VersionPrograma {
            get {
                return ResourceManager.GetString("VersionPrograma", resourceCulture);
            }
        }
        
        internal static string VersionRGI {
            get {
                return ResourceManager.GetString("VersionRGI", resourceCulture);
            }
        }
        
        internal static string Waiting {
            get {
                return ResourceManager.GetString("Waiting", resourceCulture);
            }
        }
        
        internal static string WaitingConnection {
            get {
                return ResourceManager.GetString("WaitingConnection", resourceCulture);
            }
        }
        
        internal static string Writed {
            get {
                return ResourceManager.GetString("Writed", resourceCulture);
            }
        }
        
        internal static string Writing {
            get {
                return ResourceManager.GetString("Writing", resourceCulture);
            }
        }
        
        internal static string YaExisteElRegistro {
            get {
                return ResourceManager.GetString("YaExisteElRegistro", resourceCulture);
            }
        }
    }
}

namespace ColorAdvertisingDesigner.Traducciones {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Esta clase fue generada automáticamente por la clase StronglyTypedResourceBuilder
    // a través de una herramienta como ResGen o Visual Studio.
    // Para agregar o quitar un miembro, edite el archivo .ResX y, a continuación, vuelva a ejecutar ResGen
    // con la opción /str o recompile su proyecto de VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MensajesCDA {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MensajesCDA() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ColorAdvertisingDesigner.Traducciones.MensajesCDA", typeof(MensajesCDA).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} viene de abrir.
        /// </summary>
        internal static string Abrir {
            get {
                return ResourceManager.GetString("Abrir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ACTIVADO.
        /// </summary>
        internal static string ACTIVADO {
            get {
                return ResourceManager.GetString("ACTIVADO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activar herramienta.
        /// </summary>
        internal static string Activar {
            get {
                return ResourceManager.GetString("Activar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Su base de datos es actualizable..
        /// </summary>
        internal static string ActualizableDB {
            get {
                return ResourceManager.GetString("ActualizableDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Estamos actualizando los archivos..
        /// </summary>
        internal static string Actualizando {
            get {
                return ResourceManager.GetString("Actualizando", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Estamos actualizando la base de datos..
        /// </summary>
        internal static string ActualizandoDB {
            get {
                return ResourceManager.GetString("ActualizandoDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alineación:.
        /// </summary>
        internal static string Alineacion {
            get {
                return ResourceManager.GetString("Alineacion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alto:.
        /// </summary>
        internal static string Alto {
            get {
                return ResourceManager.GetString("Alto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ancho:.
        /// </summary>
        internal static string Ancho {
            get {
                return ResourceManager.GetString("Ancho", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¡Añada la imagen seleccionada al diseño!.
        /// </summary>
        internal static string AniadirImagen {
            get {
                return ResourceManager.GetString("AniadirImagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Archivo.
        /// </summary>
        internal static string Archivo {
            get {
                return ResourceManager.GetString("Archivo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El archivo &apos;{0}&apos; está en uso por otro usuario..
        /// </summary>
        internal static string ArchivoEnUso {
            get {
                return ResourceManager.GetString("ArchivoEnUso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arrastre una imagen del logo a la cuadrícula de vista previa..
        /// </summary>
        internal static string ArrastreImagen {
            get {
                return ResourceManager.GetString("ArrastreImagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Artículos.
        /// </summary>
        internal static string Articulos {
            get {
                return ResourceManager.GetString("Articulos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitorizar con la cámara.
        /// </summary>
        internal static string Asistente {
            get {
                return ResourceManager.GetString("Asistente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aumentar Zoom.
        /// </summary>
        internal static string AumentarZoom {
            get {
                return ResourceManager.GetString("AumentarZoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BackColor.
        /// </summary>
        internal static string BackColor {
            get {
                return ResourceManager.GetString("BackColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ImagenFondo.
        /// </summary>
        internal static string BackgroundImageLayout {
            get {
                return ResourceManager.GetString("BackgroundImageLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to c:\D900_12.bmp.
        /// </summary>
        internal static string BmpD900_12 {
            get {
                return ResourceManager.GetString("BmpD900_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to c:\Star.bmp.
        /// </summary>
        internal static string BmpStar {
            get {
                return ResourceManager.GetString("BmpStar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Borde:.
        /// </summary>
        internal static string Borde {
            get {
                return ResourceManager.GetString("Borde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cámara.
        /// </summary>
        internal static string Camara {
            get {
                return ResourceManager.GetString("Camara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to La cámara no está conectada..
        /// </summary>
        internal static string CamaraNoConectada {
            get {
                return ResourceManager.GetString("CamaraNoConectada", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campo.
        /// </summary>
        internal static string Campo {
            get {
                return ResourceManager.GetString("Campo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cargando..
        /// </summary>
        internal static string Cargando {
            get {
                return ResourceManager.GetString("Cargando", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cargando imágenes..
        /// </summary>
        internal static string CargandoImagenes {
            get {
                return ResourceManager.GetString("CargandoImagenes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cód. Licencia.
        /// </summary>
        internal static string CodLicencia {
            get {
                return ResourceManager.GetString("CodLicencia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El código de licencia es obligatorio..
        /// </summary>
        internal static string CodLicenciaObligatorio {
            get {
                return ResourceManager.GetString("CodLicenciaObligatorio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Color {
            get {
                return ResourceManager.GetString("Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apariencia.
        /// </summary>
        internal static string ConfigBorde {
            get {
                return ResourceManager.GetString("ConfigBorde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apariencia.
        /// </summary>
        internal static string ConfigDesign {
            get {
                return ResourceManager.GetString("ConfigDesign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fuente.
        /// </summary>
        internal static string ConfigFont {
            get {
                return ResourceManager.GetString("ConfigFont", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DESACTIVADO.
        /// </summary>
        internal static string DESACTIVADO {
            get {
                return ResourceManager.GetString("DESACTIVADO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desactivar herramienta.
        /// </summary>
        internal static string Desactivar {
            get {
                return ResourceManager.GetString("Desactivar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Descripcion.
        /// </summary>
        internal static string Descripcion {
            get {
                return ResourceManager.GetString("Descripcion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Descripción 1.
        /// </summary>
        internal static string Descripcion1 {
            get {
                return ResourceManager.GetString("Descripcion1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Descripcion 2.
        /// </summary>
        internal static string Descripcion2 {
            get {
                return ResourceManager.GetString("Descripcion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deseleccionar todos.
        /// </summary>
        internal static string DeseleccionarTodos {
            get {
                return ResourceManager.GetString("DeseleccionarTodos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Días.
        /// </summary>
        internal static string Dias {
            get {
                return ResourceManager.GetString("Dias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diseño Secuencia.
        /// </summary>
        internal static string DisenieSecuencia {
            get {
                return ResourceManager.GetString("DisenieSecuencia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diseño Imagen.
        /// </summary>
        internal static string DisenioImagen {
            get {
                return ResourceManager.GetString("DisenioImagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¡El diseño está vacío!.
        /// </summary>
        internal static string DisenioVacio {
            get {
                return ResourceManager.GetString("DisenioVacio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disminuir Zoom.
        /// </summary>
        internal static string DisminuirZoom {
            get {
                return ResourceManager.GetString("DisminuirZoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display.
        /// </summary>
        internal static string Display {
            get {
                return ResourceManager.GetString("Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enviar a Display D900.
        /// </summary>
        internal static string DisplayD900 {
            get {
                return ResourceManager.GetString("DisplayD900", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar.
        /// </summary>
        internal static string Eliminar {
            get {
                return ResourceManager.GetString("Eliminar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enviado.
        /// </summary>
        internal static string Enviado {
            get {
                return ResourceManager.GetString("Enviado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enviando..
        /// </summary>
        internal static string Enviando {
            get {
                return ResourceManager.GetString("Enviando", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enviar borrado de imágenes.
        /// </summary>
        internal static string EnviarBorradoImagenes {
            get {
                return ResourceManager.GetString("EnviarBorradoImagenes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enviar imágenes.
        /// </summary>
        internal static string EnviarImagenes {
            get {
                return ResourceManager.GetString("EnviarImagenes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enviar Secuencia.
        /// </summary>
        internal static string EnviarSecuencia {
            get {
                return ResourceManager.GetString("EnviarSecuencia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Estado:.
        /// </summary>
        internal static string Estado {
            get {
                return ResourceManager.GetString("Estado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fuente.
        /// </summary>
        internal static string Fuente {
            get {
                return ResourceManager.GetString("Fuente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generando registros..
        /// </summary>
        internal static string GenerandoRegistros {
            get {
                return ResourceManager.GetString("GenerandoRegistros", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardando..
        /// </summary>
        internal static string Guardando {
            get {
                return ResourceManager.GetString("Guardando", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar.
        /// </summary>
        internal static string Guardar {
            get {
                return ResourceManager.GetString("Guardar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar como.
        /// </summary>
        internal static string GuardarComo {
            get {
                return ResourceManager.GetString("GuardarComo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar Imagen.
        /// </summary>
        internal static string GuardarImagen {
            get {
                return ResourceManager.GetString("GuardarImagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar Plantilla.
        /// </summary>
        internal static string GuardarPlantilla {
            get {
                return ResourceManager.GetString("GuardarPlantilla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar Plantilla como.
        /// </summary>
        internal static string GuardarPlantillaComo {
            get {
                return ResourceManager.GetString("GuardarPlantillaComo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Realizando backup de la base de datos..
        /// </summary>
        internal static string HaciendoBackupDB {
            get {
                return ResourceManager.GetString("HaciendoBackupDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Herramientas.
        /// </summary>
        internal static string Herramientas {
            get {
                return ResourceManager.GetString("Herramientas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id. artículo:.
        /// </summary>
        internal static string IdArticulo {
            get {
                return ResourceManager.GetString("IdArticulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Idioma.
        /// </summary>
        internal static string Idioma {
            get {
                return ResourceManager.GetString("Idioma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ilimitado.
        /// </summary>
        internal static string ilimitado {
            get {
                return ResourceManager.GetString("ilimitado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image.
        /// </summary>
        internal static string Image {
            get {
                return ResourceManager.GetString("Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imagen:.
        /// </summary>
        internal static string Imagen {
            get {
                return ResourceManager.GetString("Imagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imágenes.
        /// </summary>
        internal static string Imagenes {
            get {
                return ResourceManager.GetString("Imagenes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imágenes de fondo.
        /// </summary>
        internal static string ImagenesFondo {
            get {
                return ResourceManager.GetString("ImagenesFondo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imagen de fondo.
        /// </summary>
        internal static string ImagenFondo {
            get {
                return ResourceManager.GetString("ImagenFondo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ip.
        /// </summary>
        internal static string Ip {
            get {
                return ResourceManager.GetString("Ip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Licencia DLD.
        /// </summary>
        internal static string licenciaDLD {
            get {
                return ResourceManager.GetString("licenciaDLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Licencia.
        /// </summary>
        internal static string Licencias {
            get {
                return ResourceManager.GetString("Licencias", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listados.
        /// </summary>
        internal static string listados {
            get {
                return ResourceManager.GetString("listados", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Máscara:.
        /// </summary>
        internal static string Mascara {
            get {
                return ResourceManager.GetString("Mascara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Módulo.
        /// </summary>
        internal static string Modulo {
            get {
                return ResourceManager.GetString("Modulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multitienda.
        /// </summary>
        internal static string multitienda {
            get {
                return ResourceManager.GetString("multitienda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo.
        /// </summary>
        internal static string Nuevo {
            get {
                return ResourceManager.GetString("Nuevo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opciones.
        /// </summary>
        internal static string Opciones {
            get {
                return ResourceManager.GetString("Opciones", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orden:.
        /// </summary>
        internal static string Orden {
            get {
                return ResourceManager.GetString("Orden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BottomCenter.
        /// </summary>
        internal static string P_BottomCenter {
            get {
                return ResourceManager.GetString("P_BottomCenter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BottomLeft.
        /// </summary>
        internal static string P_BottomLeft {
            get {
                return ResourceManager.GetString("P_BottomLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BottomRight.
        /// </summary>
        internal static string P_BottomRight {
            get {
                return ResourceManager.GetString("P_BottomRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to center.
        /// </summary>
        internal static string P_center {
            get {
                return ResourceManager.GetString("P_center", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to codigo.
        /// </summary>
        internal static string P_codigo {
            get {
                return ResourceManager.GetString("P_codigo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to descripcion.
        /// </summary>
        internal static string P_descripcion {
            get {
                return ResourceManager.GetString("P_descripcion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to descripcion_1.
        /// </summary>
        internal static string P_descripcion_1 {
            get {
                return ResourceManager.GetString("P_descripcion_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to descripcion_2.
        /// </summary>
        internal static string P_descripcion_2 {
            get {
                return ResourceManager.GetString("P_descripcion_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to foto.
        /// </summary>
        internal static string P_foto {
            get {
                return ResourceManager.GetString("P_foto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MiddleCenter.
        /// </summary>
        internal static string P_MiddleCenter {
            get {
                return ResourceManager.GetString("P_MiddleCenter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MiddleLeft.
        /// </summary>
        internal static string P_MiddleLeft {
            get {
                return ResourceManager.GetString("P_MiddleLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MiddleRight.
        /// </summary>
        internal static string P_MiddleRight {
            get {
                return ResourceManager.GetString("P_MiddleRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to none.
        /// </summary>
        internal static string P_none {
            get {
                return ResourceManager.GetString("P_none", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to precio_con_iva.
        /// </summary>
        internal static string P_precio_con_iva {
            get {
                return ResourceManager.GetString("P_precio_con_iva", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to precio_oferta.
        /// </summary>
        internal static string P_precio_oferta {
            get {
                return ResourceManager.GetString("P_precio_oferta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to stretch.
        /// </summary>
        internal static string P_stretch {
            get {
                return ResourceManager.GetString("P_stretch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to tile.
        /// </summary>
        internal static string P_tile {
            get {
                return ResourceManager.GetString("P_tile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TopCenter.
        /// </summary>
        internal static string P_TopCenter {
            get {
                return ResourceManager.GetString("P_TopCenter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TopLeft.
        /// </summary>
        internal static string P_TopLeft {
            get {
                return ResourceManager.GetString("P_TopLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TopRight.
        /// </summary>
        internal static string P_TopRight {
            get {
                return ResourceManager.GetString("P_TopRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to zoom.
        /// </summary>
        internal static string P_zoom {
            get {
                return ResourceManager.GetString("P_zoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precio con IVA.
        /// </summary>
        internal static string PrecioConIVA {
            get {
                return ResourceManager.GetString("PrecioConIVA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precio oferta.
        /// </summary>
        internal static string PrecioOferta {
            get {
                return ResourceManager.GetString("PrecioOferta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Propiedades.
        /// </summary>
        internal static string Propiedades {
            get {
                return ResourceManager.GetString("Propiedades", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radio:.
        /// </summary>
        internal static string Radio {
            get {
                return ResourceManager.GetString("Radio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SII] Red de Balanzas.
        /// </summary>
        internal static string RedDeBalanzas {
            get {
                return ResourceManager.GetString("RedDeBalanzas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Redondeo:.
        /// </summary>
        internal static string Redondeo {
            get {
                return ResourceManager.GetString("Redondeo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se han generado *registros..
        /// </summary>
        internal static string RegistrosGenerados {
            get {
                return ResourceManager.GetString("RegistrosGenerados", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rounded.
        /// </summary>
        internal static string Rounded {
            get {
                return ResourceManager.GetString("Rounded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Salir.
        /// </summary>
        internal static string Salir {
            get {
                return ResourceManager.GetString("Salir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Secuencia:.
        /// </summary>
        internal static string Secuencia {
            get {
                return ResourceManager.GetString("Secuencia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Estás seguro de querer actualizar la base de datos?.
        /// </summary>
        internal static string SeguroActualizarDB1 {
            get {
                return ResourceManager.GetString("SeguroActualizarDB1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se necesita actualizar la base de datos para poder ejecutar esta versión del programa.
        ///
        ///La base de datos se actualizará a la versión {0}..
        /// </summary>
        internal static string SeguroActualizarDB2 {
            get {
                return ResourceManager.GetString("SeguroActualizarDB2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Está usted seguro de que desea eliminar lo seleccionado?.
        /// </summary>
        internal static string SeguroBorrar {
            get {
                return ResourceManager.GetString("SeguroBorrar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccionar cámara.
        /// </summary>
        internal static string SeleccionarCamara {
            get {
                return ResourceManager.GetString("SeleccionarCamara", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccionar todos.
        /// </summary>
        internal static string SeleccionarTodos {
            get {
                return ResourceManager.GetString("SeleccionarTodos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccione una balanza..
        /// </summary>
        internal static string SeleccioneBalanza {
            get {
                return ResourceManager.GetString("SeleccioneBalanza", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccione una imagen de fondo..
        /// </summary>
        internal static string SeleccioneImagen {
            get {
                return ResourceManager.GetString("SeleccioneImagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se perderán todos los cambios no guardados. ¿Está seguro?.
        /// </summary>
        internal static string SePerderanCambios {
            get {
                return ResourceManager.GetString("SePerderanCambios", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sin borde.
        /// </summary>
        internal static string SinBorde {
            get {
                return ResourceManager.GetString("SinBorde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sin redondeo.
        /// </summary>
        internal static string SinRedondeo {
            get {
                return ResourceManager.GetString("SinRedondeo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sin sombra.
        /// </summary>
        internal static string SinSombra {
            get {
                return ResourceManager.GetString("SinSombra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solicitando licencia..
        /// </summary>
        internal static string SolicitandoLicencia {
            get {
                return ResourceManager.GetString("SolicitandoLicencia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sombra.
        /// </summary>
        internal static string Sombra {
            get {
                return ResourceManager.GetString("Sombra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sombreado.
        /// </summary>
        internal static string Sombreado {
            get {
                return ResourceManager.GetString("Sombreado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tamaño:.
        /// </summary>
        internal static string Tamanio {
            get {
                return ResourceManager.GetString("Tamanio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        internal static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Texto libre.
        /// </summary>
        internal static string TextoLibre {
            get {
                return ResourceManager.GetString("TextoLibre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 12&quot;TFT.
        /// </summary>
        internal static string TFT12 {
            get {
                return ResourceManager.GetString("TFT12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 15&quot;TFT.
        /// </summary>
        internal static string TFT15 {
            get {
                return ResourceManager.GetString("TFT15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 7&quot;TFT.
        /// </summary>
        internal static string TFT7 {
            get {
                return ResourceManager.GetString("TFT7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tipo campo.
        /// </summary>
        internal static string TipoCampo {
            get {
                return ResourceManager.GetString("TipoCampo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Color Advertising Designer.
        /// </summary>
        internal static string TituloAplicacion {
            get {
                return ResourceManager.GetString("TituloAplicacion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mensaje.
        /// </summary>
        internal static string TituloMensaje {
            get {
                return ResourceManager.GetString("TituloMensaje", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tomar foto.
        /// </summary>
        internal static string TomarFoto {
            get {
                return ResourceManager.GetString("TomarFoto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Usos.
        /// </summary>
        internal static string Usos {
            get {
                return ResourceManager.GetString("Usos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom.
        /// </summary>
        internal static string Zoom {
            get {
                return ResourceManager.GetString("Zoom", resourceCulture);
            }
        }
    }
}

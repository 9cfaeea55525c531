namespace JALNENOR.Traducciones {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MensajesNORVOVIK {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal MensajesNORVOVIK() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JALNENOR.Traducciones.MensajesNORVOVIK", typeof(MensajesNORVOVIK).Assembly);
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
        
        public static string Actualizando {
            get {
                return ResourceManager.GetString("Actualizando", resourceCulture);
            }
        }
        
        public static string Aniadir {
            get {
                return ResourceManager.GetString("Aniadir", resourceCulture);
            }
        }
        
        public static string Asistente {
            get {
                return ResourceManager.GetString("Asistente", resourceCulture);
            }
        }
        
        public static string Cabeceras {
            get {
                return ResourceManager.GetString("Cabeceras", resourceCulture);
            }
        }
        
        public static string CAD {
            get {
                return ResourceManager.GetString("CAD", resourceCulture);
            }
        }
        
        public static string CS1100W {
            get {
                return ResourceManager.GetString("CS1100W", resourceCulture);
            }
        }
        
        public static string Disenios {
            get {
                return ResourceManager.GetString("Disenios", resourceCulture);
            }
        }
        
        public static string ENV {
            get {
                return ResourceManager.GetString("ENV", resourceCulture);
            }
        }
        
        public static string EnviarVarios {
            get {
                return ResourceManager.GetString("EnviarVarios", resourceCulture);
            }
        }
        
        public static string ErrorAbrir {
            get {
                return ResourceManager.GetString("ErrorAbrir", resourceCulture);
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
        
        public static string ErrorMaxElementos {
            get {
                return ResourceManager.GetString("ErrorMaxElementos", resourceCulture);
            }
        }
        
        public static string FicherosModelosDistintos {
            get {
                return ResourceManager.GetString("FicherosModelosDistintos", resourceCulture);
            }
        }
        
        public static string InfoCode128 {
            get {
                return ResourceManager.GetString("InfoCode128", resourceCulture);
            }
        }
        
        public static string Logos {
            get {
                return ResourceManager.GetString("Logos", resourceCulture);
            }
        }
        
        public static string MaxElementos {
            get {
                return ResourceManager.GetString("MaxElementos", resourceCulture);
            }
        }
        
        public static string Modelo {
            get {
                return ResourceManager.GetString("Modelo", resourceCulture);
            }
        }
        
        public static string Nombre {
            get {
                return ResourceManager.GetString("Nombre", resourceCulture);
            }
        }
        
        public static string NORVOVIK {
            get {
                return ResourceManager.GetString("NORVOVIK", resourceCulture);
            }
        }
        
        public static string Numero {
            get {
                return ResourceManager.GetString("Numero", resourceCulture);
            }
        }
        
        public static string Quitar {
            get {
                return ResourceManager.GetString("Quitar", resourceCulture);
            }
        }
        
        public static string Representacion {
            get {
                return ResourceManager.GetString("Representacion", resourceCulture);
            }
        }
        
        public static string Ruta {
            get {
                return ResourceManager.GetString("Ruta", resourceCulture);
            }
        }
        
        public static string SeguroBorrar {
            get {
                return ResourceManager.GetString("SeguroBorrar", resourceCulture);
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
        
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        public static string TextoFechaOferta {
            get {
                return ResourceManager.GetString("TextoFechaOferta", resourceCulture);
            }
        }
        
        public static string Tipo {
            get {
                return ResourceManager.GetString("Tipo", resourceCulture);
            }
        }
    }
}

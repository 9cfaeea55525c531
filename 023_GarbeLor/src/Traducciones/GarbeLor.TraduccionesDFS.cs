/*
 * Exposes every caption as a read-only static string property of MensajesDFS, so a screen can read
 * MensajesDFS.dat_iva_Titulo instead of handling a raw resource key. Each getter passes its own
 * name, written as a string literal, to the class's ResourceManager.GetString together with
 * resourceCulture. The lookup runs again on every read, and none of these properties caches its
 * result. A culture change therefore takes effect the next time a property is read. Keys follow a
 * dat_<table>_<field> pattern that groups captions by the data screen they label, and no property
 * depends on another, so they can be read in any order.
 */
namespace GarbeLor.Traducciones {
    public partial class MensajesDFS {
        
        /// <summary>
        /// The literal handed to GetString must match a resource name exactly, because
        /// ResourceManager compares names case-sensitively unless IgnoreCase is set. Renaming only
        /// the property leaves the lookup unchanged. Changing only the literal makes the getter
        /// return null whenever no culture holds a resource under the new name.
        /// </summary>
        internal static string dat_divisas_DivisaActiva {
            get {
                // GetString searches resourceCulture first, then its parent cultures, then the
                // neutral resources, and it uses the thread's current UI culture when
                // resourceCulture is null. For example, with resourceCulture set to es-ES and this
                // key present only in the neutral set, the neutral text is returned. If no
                // resource set can be found at all, the call throws
                // MissingManifestResourceException instead of returning null.
                return ResourceManager.GetString("dat_divisas_DivisaActiva", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a separate key from dat_divisas_DivisaActiva, so the two strings are stored and
        /// translated independently. Nothing here keeps the description consistent with the shorter
        /// caption.
        /// </summary>
        internal static string dat_divisas_DivisaActivaDescripcion {
            get {
                return ResourceManager.GetString("dat_divisas_DivisaActivaDescripcion", resourceCulture);
            }
        }
        
        /// <summary>
        /// dat_moneda_IdDivisa further down is a different key. The same field can therefore carry
        /// one caption on the dat_divisas screen and another on the dat_moneda screen, and editing
        /// one entry leaves the other untouched.
        /// </summary>
        internal static string dat_divisas_IdDivisa {
            get {
                return ResourceManager.GetString("dat_divisas_IdDivisa", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nombre also appears under dat_moneda, dat_esclava and dat_logos. Only the table prefix
        /// keeps these keys apart, so copying a getter between groups without updating the literal
        /// would silently show the other screen's caption.
        /// </summary>
        internal static string dat_divisas_Nombre {
            get {
                return ResourceManager.GetString("dat_divisas_Nombre", resourceCulture);
            }
        }
        
        /// <summary>
        /// The result is whatever text is stored under the key. The getter applies no formatting,
        /// trimming or fallback of its own, so an empty resource value comes back as an empty
        /// string rather than null.
        /// </summary>
        internal static string dat_divisas_Posicion {
            get {
                return ResourceManager.GetString("dat_divisas_Posicion", resourceCulture);
            }
        }
        
        internal static string dat_divisas_Redondeo {
            get {
                return ResourceManager.GetString("dat_divisas_Redondeo", resourceCulture);
            }
        }
        
        internal static string dat_divisas_Simbolo {
            get {
                return ResourceManager.GetString("dat_divisas_Simbolo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Every group ends with a Titulo key, for example dat_divisas_Titulo and
        /// dat_moneda_Titulo. Each one is independent, so a screen's title and its column captions
        /// can be translated separately.
        /// </summary>
        internal static string dat_divisas_Titulo {
            get {
                return ResourceManager.GetString("dat_divisas_Titulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the dat_ean_programable group. Its properties, like all the others, are listed in
        /// case-insensitive alphabetical order of key, which is why Codigo comes before the EAN and
        /// Formato entries.
        /// </summary>
        internal static string dat_ean_programable_Codigo {
            get {
                return ResourceManager.GetString("dat_ean_programable_Codigo", resourceCulture);
            }
        }
        
        /// <summary>
        /// EAN128 is listed before EAN13 because the keys are compared character by character:
        /// after the shared "EAN1", the character '2' sorts before '3'. Numeric order would reverse
        /// the pair. Position has no effect on lookup, which is by key alone.
        /// </summary>
        internal static string dat_ean_programable_EAN128 {
            get {
                return ResourceManager.GetString("dat_ean_programable_EAN128", resourceCulture);
            }
        }
        
        internal static string dat_ean_programable_EAN13 {
            get {
                return ResourceManager.GetString("dat_ean_programable_EAN13", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Formato keys run from 1 to 10, but Formato10 is listed straight after Formato1 and
        /// before Formato2. Character-wise ordering compares "1" and "10" as prefixes, so the
        /// shorter key comes first and "10" sorts before "2".
        /// </summary>
        internal static string dat_ean_programable_Formato1 {
            get {
                return ResourceManager.GetString("dat_ean_programable_Formato1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Formato10 is an ordinary key that sits between Formato1 and Formato2 only because of
        /// string ordering. Adding a Formato11 would likewise sort it before Formato2, yet its
        /// lookup would work wherever it was placed.
        /// </summary>
        internal static string dat_ean_programable_Formato10 {
            get {
                return ResourceManager.GetString("dat_ean_programable_Formato10", resourceCulture);
            }
        }
        
        internal static string dat_ean_programable_Formato2 {
            get {
                return ResourceManager.GetString("dat_ean_programable_Formato2", resourceCulture);
            }
        }
        
        internal static string dat_ean_programable_Formato3 {
            get {
                return ResourceManager.GetString("dat_ean_programable_Formato3", resourceCulture);
            }
        }
        
        internal static string dat_ean_programable_Formato4 {
            get {
                return ResourceManager.GetString("dat_ean_programable_Formato4", resourceCulture);
            }
        }
        
        internal static string dat_ean_programable_Formato5 {
            get {
                return ResourceManager.GetString("dat_ean_programable_Formato5", resourceCulture);
            }
        }
        
        internal static string dat_ean_programable_Formato6 {
            get {
                return ResourceManager.GetString("dat_ean_programable_Formato6", resourceCulture);
            }
        }
        
        internal static string dat_ean_programable_Formato7 {
            get {
                return ResourceManager.GetString("dat_ean_programable_Formato7", resourceCulture);
            }
        }
        
        internal static string dat_ean_programable_Formato8 {
            get {
                return ResourceManager.GetString("dat_ean_programable_Formato8", resourceCulture);
            }
        }
        
        internal static string dat_ean_programable_Formato9 {
            get {
                return ResourceManager.GetString("dat_ean_programable_Formato9", resourceCulture);
            }
        }
        
        /// <summary>
        /// IdCodBarras1 is the only numbered Id key in this group. No plain IdCodBarras key is read
        /// here, so code that builds the name without the trailing digit would not match this
        /// entry.
        /// </summary>
        internal static string dat_ean_programable_IdCodBarras1 {
            get {
                return ResourceManager.GetString("dat_ean_programable_IdCodBarras1", resourceCulture);
            }
        }
        
        internal static string dat_ean_programable_IdEAN {
            get {
                return ResourceManager.GetString("dat_ean_programable_IdEAN", resourceCulture);
            }
        }
        
        /// <summary>
        /// IdEAN128 and EAN128 are distinct keys in the same group. One does not fall back to the
        /// other, so each must exist in the resources for its caption to appear.
        /// </summary>
        internal static string dat_ean_programable_IdEAN128 {
            get {
                return ResourceManager.GetString("dat_ean_programable_IdEAN128", resourceCulture);
            }
        }
        
        internal static string dat_ean_programable_Nombre {
            get {
                return ResourceManager.GetString("dat_ean_programable_Nombre", resourceCulture);
            }
        }
        
        internal static string dat_ean_programable_Titulo {
            get {
                return ResourceManager.GetString("dat_ean_programable_Titulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the dat_elem_asociado group, the largest in the class. Its keys mix single fields
        /// with numbered series (Peso, Porcentaje, Texto) and E/T/TE suffix triples, and every
        /// entry is read independently.
        /// </summary>
        internal static string dat_elem_asociado_Activo {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Activo", resourceCulture);
            }
        }
        
        /// <summary>
        /// BandejasE, BandejasT and BandejasTE are three separate keys. The suffixes are kept as
        /// they stand and share no lookup, so the TE text is not assembled from the E and T texts.
        /// </summary>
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
        
        internal static string dat_elem_asociado_Datos {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Datos", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_Detalle {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Detalle", resourceCulture);
            }
        }
        
        /// <summary>
        /// FechaCaducidad, FechaCreacion and FechaMaduracion supply caption text only. The getters
        /// return strings and carry no date value or date format, so any date formatting happens
        /// wherever the field itself is displayed.
        /// </summary>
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
        
        /// <summary>
        /// ImporteVendidoE, ImporteVendidoT and ImporteVendidoTE repeat the E/T/TE suffix pattern
        /// used by Bandejas and PesoVendido. Each triple forms three unrelated resource entries.
        /// </summary>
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
        
        internal static string dat_elem_asociado_NombreClase {
            get {
                return ResourceManager.GetString("dat_elem_asociado_NombreClase", resourceCulture);
            }
        }
        
        internal static string dat_elem_asociado_NombreElemAsociado {
            get {
                return ResourceManager.GetString("dat_elem_asociado_NombreElemAsociado", resourceCulture);
            }
        }
        
        /// <summary>
        /// Peso and Peso1 through Peso4 are five distinct keys. The unnumbered Peso is not an alias
        /// for Peso1, and it sorts first because it is a prefix of the numbered keys.
        /// </summary>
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
        
        /// <summary>
        /// PesoLote comes after Peso4 because, after the shared "Peso", the letter 'L' sorts after
        /// any digit when case is ignored. PesoVendidoE/T/TE follow it for the same reason.
        /// </summary>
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
        
        /// <summary>
        /// Porcentaje, like Texto below, exists only for the numbers 1 through 4, with no 0 or 5
        /// entry. A caller indexing a series beyond that range gets no property here, and building
        /// the key by hand would return null.
        /// </summary>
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
        
        /// <summary>
        /// Texto1 to Texto4 are single digits, so their listed order matches numeric order. This
        /// differs from the Formato and Pantalla series, where a two-digit key is listed out of
        /// numeric sequence.
        /// </summary>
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
        
        internal static string dat_elem_asociado_Titulo {
            get {
                return ResourceManager.GetString("dat_elem_asociado_Titulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the dat_empresa group, which holds captions for company identity, connection
        /// fields and label, ticket and barcode format choices. Each value is display text only.
        /// </summary>
        internal static string dat_empresa_BaseDatos {
            get {
                return ResourceManager.GetString("dat_empresa_BaseDatos", resourceCulture);
            }
        }
        
        internal static string dat_empresa_CIF_VAT {
            get {
                return ResourceManager.GetString("dat_empresa_CIF_VAT", resourceCulture);
            }
        }
        
        internal static string dat_empresa_CodBarrasEtiquetas {
            get {
                return ResourceManager.GetString("dat_empresa_CodBarrasEtiquetas", resourceCulture);
            }
        }
        
        internal static string dat_empresa_CodBarrasPreenvasado {
            get {
                return ResourceManager.GetString("dat_empresa_CodBarrasPreenvasado", resourceCulture);
            }
        }
        
        internal static string dat_empresa_CodBarrasTickets {
            get {
                return ResourceManager.GetString("dat_empresa_CodBarrasTickets", resourceCulture);
            }
        }
        
        internal static string dat_empresa_CodPostal {
            get {
                return ResourceManager.GetString("dat_empresa_CodPostal", resourceCulture);
            }
        }
        
        /// <summary>
        /// Dir_IP is listed before Direccion, which shows that the ordering folds letters to lower
        /// case. The character '_' (95) falls before 'e' (101) but after 'E' (69), so an ordinal
        /// comparison would put Direccion first.
        /// </summary>
        internal static string dat_empresa_Dir_IP {
            get {
                return ResourceManager.GetString("dat_empresa_Dir_IP", resourceCulture);
            }
        }
        
        internal static string dat_empresa_Direccion {
            get {
                return ResourceManager.GetString("dat_empresa_Direccion", resourceCulture);
            }
        }
        
        internal static string dat_empresa_FormatoEtiquetasPesadas {
            get {
                return ResourceManager.GetString("dat_empresa_FormatoEtiquetasPesadas", resourceCulture);
            }
        }
        
        internal static string dat_empresa_FormatoEtiquetasUnitarias {
            get {
                return ResourceManager.GetString("dat_empresa_FormatoEtiquetasUnitarias", resourceCulture);
            }
        }
        
        /// <summary>
        /// Formatos is listed before FormatoTalonCaja because, with case ignored, 's' comes before
        /// 't'. An ordinal comparison would put 'T' (84) ahead of 's' (115) and move
        /// FormatoTalonCaja and FormatoTickets above this entry.
        /// </summary>
        internal static string dat_empresa_Formatos {
            get {
                return ResourceManager.GetString("dat_empresa_Formatos", resourceCulture);
            }
        }
        
        internal static string dat_empresa_FormatosCodBarras {
            get {
                return ResourceManager.GetString("dat_empresa_FormatosCodBarras", resourceCulture);
            }
        }
        
        internal static string dat_empresa_FormatosImpresion {
            get {
                return ResourceManager.GetString("dat_empresa_FormatosImpresion", resourceCulture);
            }
        }
        
        internal static string dat_empresa_FormatoTalonCaja {
            get {
                return ResourceManager.GetString("dat_empresa_FormatoTalonCaja", resourceCulture);
            }
        }
        
        internal static string dat_empresa_FormatoTickets {
            get {
                return ResourceManager.GetString("dat_empresa_FormatoTickets", resourceCulture);
            }
        }
        
        internal static string dat_empresa_IdEmpresa {
            get {
                return ResourceManager.GetString("dat_empresa_IdEmpresa", resourceCulture);
            }
        }
        
        internal static string dat_empresa_NombreEmpresa {
            get {
                return ResourceManager.GetString("dat_empresa_NombreEmpresa", resourceCulture);
            }
        }
        
        /// <summary>
        /// PasswDB returns the caption text stored under this key and nothing else. The getter
        /// opens no connection and reads no configuration, so the string holds whatever label the
        /// resources contain.
        /// </summary>
        internal static string dat_empresa_PasswDB {
            get {
                return ResourceManager.GetString("dat_empresa_PasswDB", resourceCulture);
            }
        }
        
        internal static string dat_empresa_Poblacion {
            get {
                return ResourceManager.GetString("dat_empresa_Poblacion", resourceCulture);
            }
        }
        
        internal static string dat_empresa_Port {
            get {
                return ResourceManager.GetString("dat_empresa_Port", resourceCulture);
            }
        }
        
        internal static string dat_empresa_Provincia {
            get {
                return ResourceManager.GetString("dat_empresa_Provincia", resourceCulture);
            }
        }
        
        /// <summary>
        /// TimeOutConnection and TimeOutConnection1 are two keys in the empresa group, while
        /// dat_esclava has only TimeOutConnection. A screen that needs the second caption for a
        /// slave record has no matching entry under that prefix.
        /// </summary>
        internal static string dat_empresa_TimeOutConnection {
            get {
                return ResourceManager.GetString("dat_empresa_TimeOutConnection", resourceCulture);
            }
        }
        
        internal static string dat_empresa_TimeOutConnection1 {
            get {
                return ResourceManager.GetString("dat_empresa_TimeOutConnection1", resourceCulture);
            }
        }
        
        internal static string dat_empresa_TipoBase {
            get {
                return ResourceManager.GetString("dat_empresa_TipoBase", resourceCulture);
            }
        }
        
        internal static string dat_empresa_Titulo {
            get {
                return ResourceManager.GetString("dat_empresa_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_empresa_UserDB {
            get {
                return ResourceManager.GetString("dat_empresa_UserDB", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the dat_esclava group. It repeats the empresa connection fields (BaseDatos,
        /// Dir_IP, Port, UserDB, PasswDB, TipoBase, TimeOutConnection) under its own prefix, so the
        /// two screens can label the same kind of field differently.
        /// </summary>
        internal static string dat_esclava_BalanzaTradicional {
            get {
                return ResourceManager.GetString("dat_esclava_BalanzaTradicional", resourceCulture);
            }
        }
        
        internal static string dat_esclava_BaseDatos {
            get {
                return ResourceManager.GetString("dat_esclava_BaseDatos", resourceCulture);
            }
        }
        
        internal static string dat_esclava_Dir_IP {
            get {
                return ResourceManager.GetString("dat_esclava_Dir_IP", resourceCulture);
            }
        }
        
        internal static string dat_esclava_IdBalanza {
            get {
                return ResourceManager.GetString("dat_esclava_IdBalanza", resourceCulture);
            }
        }
        
        /// <summary>
        /// The IdDIBAL key keeps its capitals as written. A literal spelled IdDibal would not match
        /// it under the default case-sensitive lookup.
        /// </summary>
        internal static string dat_esclava_IdDIBAL {
            get {
                return ResourceManager.GetString("dat_esclava_IdDIBAL", resourceCulture);
            }
        }
        
        internal static string dat_esclava_IdEsclava {
            get {
                return ResourceManager.GetString("dat_esclava_IdEsclava", resourceCulture);
            }
        }
        
        internal static string dat_esclava_IdTienda {
            get {
                return ResourceManager.GetString("dat_esclava_IdTienda", resourceCulture);
            }
        }
        
        internal static string dat_esclava_Nombre {
            get {
                return ResourceManager.GetString("dat_esclava_Nombre", resourceCulture);
            }
        }
        
        internal static string dat_esclava_PasswDB {
            get {
                return ResourceManager.GetString("dat_esclava_PasswDB", resourceCulture);
            }
        }
        
        internal static string dat_esclava_Port {
            get {
                return ResourceManager.GetString("dat_esclava_Port", resourceCulture);
            }
        }
        
        internal static string dat_esclava_TimeOutConnection {
            get {
                return ResourceManager.GetString("dat_esclava_TimeOutConnection", resourceCulture);
            }
        }
        
        internal static string dat_esclava_TipoBase {
            get {
                return ResourceManager.GetString("dat_esclava_TipoBase", resourceCulture);
            }
        }
        
        internal static string dat_esclava_Titulo {
            get {
                return ResourceManager.GetString("dat_esclava_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_esclava_UserDB {
            get {
                return ResourceManager.GetString("dat_esclava_UserDB", resourceCulture);
            }
        }
        
        /// <summary>
        /// dat_estado holds the minimal Id, Nombre and Titulo triple that dat_etiqueta and
        /// dat_familia repeat. Adding a column caption to one of these screens means adding both a
        /// resource entry and a getter with the same name.
        /// </summary>
        internal static string dat_estado_IdEstado {
            get {
                return ResourceManager.GetString("dat_estado_IdEstado", resourceCulture);
            }
        }
        
        internal static string dat_estado_NombreEstado {
            get {
                return ResourceManager.GetString("dat_estado_NombreEstado", resourceCulture);
            }
        }
        
        internal static string dat_estado_Titulo {
            get {
                return ResourceManager.GetString("dat_estado_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_etiqueta_IdEtiqueta {
            get {
                return ResourceManager.GetString("dat_etiqueta_IdEtiqueta", resourceCulture);
            }
        }
        
        internal static string dat_etiqueta_NombreEtiqueta {
            get {
                return ResourceManager.GetString("dat_etiqueta_NombreEtiqueta", resourceCulture);
            }
        }
        
        internal static string dat_etiqueta_Titulo {
            get {
                return ResourceManager.GetString("dat_etiqueta_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_familia_IdFamilia {
            get {
                return ResourceManager.GetString("dat_familia_IdFamilia", resourceCulture);
            }
        }
        
        internal static string dat_familia_NombreFamilia {
            get {
                return ResourceManager.GetString("dat_familia_NombreFamilia", resourceCulture);
            }
        }
        
        internal static string dat_familia_Titulo {
            get {
                return ResourceManager.GetString("dat_familia_Titulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the dat_forma_pago group. It comes after dat_familia because "fa" sorts before
        /// "fo", which keeps all keys under one prefix together.
        /// </summary>
        internal static string dat_forma_pago_AperturaCajon {
            get {
                return ResourceManager.GetString("dat_forma_pago_AperturaCajon", resourceCulture);
            }
        }
        
        internal static string dat_forma_pago_Contado {
            get {
                return ResourceManager.GetString("dat_forma_pago_Contado", resourceCulture);
            }
        }
        
        internal static string dat_forma_pago_Descripcion {
            get {
                return ResourceManager.GetString("dat_forma_pago_Descripcion", resourceCulture);
            }
        }
        
        /// <summary>
        /// Descripcion2 is its own key, not a continuation of Descripcion. A missing Descripcion2
        /// entry returns null even when Descripcion exists, so code that calls string methods on it
        /// would throw NullReferenceException.
        /// </summary>
        internal static string dat_forma_pago_Descripcion2 {
            get {
                return ResourceManager.GetString("dat_forma_pago_Descripcion2", resourceCulture);
            }
        }
        
        internal static string dat_forma_pago_FormaPago {
            get {
                return ResourceManager.GetString("dat_forma_pago_FormaPago", resourceCulture);
            }
        }
        
        internal static string dat_forma_pago_IdFormaPago {
            get {
                return ResourceManager.GetString("dat_forma_pago_IdFormaPago", resourceCulture);
            }
        }
        
        /// <summary>
        /// dat_forma_pago_IdLogo and dat_logos_IdLogo are separate keys. The same column can
        /// therefore be captioned differently on the payment screen and on the logo screen.
        /// </summary>
        internal static string dat_forma_pago_IdLogo {
            get {
                return ResourceManager.GetString("dat_forma_pago_IdLogo", resourceCulture);
            }
        }
        
        internal static string dat_forma_pago_Titulo {
            get {
                return ResourceManager.GetString("dat_forma_pago_Titulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// The dat_grupo_ keys split into articulos, cabeceras, macros, publicidad_grafica and
        /// vendedores subgroups, listed in that alphabetical order. Each subgroup has its own
        /// Titulo and IdGrupo, and all of them are independent entries.
        /// </summary>
        internal static string dat_grupo_articulos_IdGrupo {
            get {
                return ResourceManager.GetString("dat_grupo_articulos_IdGrupo", resourceCulture);
            }
        }
        
        internal static string dat_grupo_articulos_NombreGrupo {
            get {
                return ResourceManager.GetString("dat_grupo_articulos_NombreGrupo", resourceCulture);
            }
        }
        
        internal static string dat_grupo_articulos_Titulo {
            get {
                return ResourceManager.GetString("dat_grupo_articulos_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_grupo_cabeceras_Descripcion {
            get {
                return ResourceManager.GetString("dat_grupo_cabeceras_Descripcion", resourceCulture);
            }
        }
        
        internal static string dat_grupo_cabeceras_IdGrupo {
            get {
                return ResourceManager.GetString("dat_grupo_cabeceras_IdGrupo", resourceCulture);
            }
        }
        
        internal static string dat_grupo_cabeceras_Titulo {
            get {
                return ResourceManager.GetString("dat_grupo_cabeceras_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_grupo_macros_IdGrupo {
            get {
                return ResourceManager.GetString("dat_grupo_macros_IdGrupo", resourceCulture);
            }
        }
        
        internal static string dat_grupo_macros_NombreGrupo {
            get {
                return ResourceManager.GetString("dat_grupo_macros_NombreGrupo", resourceCulture);
            }
        }
        
        internal static string dat_grupo_macros_Titulo {
            get {
                return ResourceManager.GetString("dat_grupo_macros_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_grupo_publicidad_grafica_IdGrupo {
            get {
                return ResourceManager.GetString("dat_grupo_publicidad_grafica_IdGrupo", resourceCulture);
            }
        }
        
        internal static string dat_grupo_publicidad_grafica_NombreGrupo {
            get {
                return ResourceManager.GetString("dat_grupo_publicidad_grafica_NombreGrupo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Pantalla1 through Pantalla10 repeat the Formato ordering: Pantalla10 is listed directly
        /// after Pantalla1 and before Pantalla2. Adding Pantalla11 would place it there too, with
        /// no effect on lookup.
        /// </summary>
        internal static string dat_grupo_publicidad_grafica_Pantalla1 {
            get {
                return ResourceManager.GetString("dat_grupo_publicidad_grafica_Pantalla1", resourceCulture);
            }
        }
        
        internal static string dat_grupo_publicidad_grafica_Pantalla10 {
            get {
                return ResourceManager.GetString("dat_grupo_publicidad_grafica_Pantalla10", resourceCulture);
            }
        }
        
        internal static string dat_grupo_publicidad_grafica_Pantalla2 {
            get {
                return ResourceManager.GetString("dat_grupo_publicidad_grafica_Pantalla2", resourceCulture);
            }
        }
        
        internal static string dat_grupo_publicidad_grafica_Pantalla3 {
            get {
                return ResourceManager.GetString("dat_grupo_publicidad_grafica_Pantalla3", resourceCulture);
            }
        }
        
        internal static string dat_grupo_publicidad_grafica_Pantalla4 {
            get {
                return ResourceManager.GetString("dat_grupo_publicidad_grafica_Pantalla4", resourceCulture);
            }
        }
        
        internal static string dat_grupo_publicidad_grafica_Pantalla5 {
            get {
                return ResourceManager.GetString("dat_grupo_publicidad_grafica_Pantalla5", resourceCulture);
            }
        }
        
        internal static string dat_grupo_publicidad_grafica_Pantalla6 {
            get {
                return ResourceManager.GetString("dat_grupo_publicidad_grafica_Pantalla6", resourceCulture);
            }
        }
        
        internal static string dat_grupo_publicidad_grafica_Pantalla7 {
            get {
                return ResourceManager.GetString("dat_grupo_publicidad_grafica_Pantalla7", resourceCulture);
            }
        }
        
        internal static string dat_grupo_publicidad_grafica_Pantalla8 {
            get {
                return ResourceManager.GetString("dat_grupo_publicidad_grafica_Pantalla8", resourceCulture);
            }
        }
        
        internal static string dat_grupo_publicidad_grafica_Pantalla9 {
            get {
                return ResourceManager.GetString("dat_grupo_publicidad_grafica_Pantalla9", resourceCulture);
            }
        }
        
        /// <summary>
        /// Publicidad sorts after all the Pantalla entries because, with case ignored, "pu" comes
        /// after "pa". Titulo then closes the subgroup.
        /// </summary>
        internal static string dat_grupo_publicidad_grafica_Publicidad {
            get {
                return ResourceManager.GetString("dat_grupo_publicidad_grafica_Publicidad", resourceCulture);
            }
        }
        
        internal static string dat_grupo_publicidad_grafica_Titulo {
            get {
                return ResourceManager.GetString("dat_grupo_publicidad_grafica_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_grupo_vendedores_IdGrupo {
            get {
                return ResourceManager.GetString("dat_grupo_vendedores_IdGrupo", resourceCulture);
            }
        }
        
        internal static string dat_grupo_vendedores_NombreGrupo {
            get {
                return ResourceManager.GetString("dat_grupo_vendedores_NombreGrupo", resourceCulture);
            }
        }
        
        internal static string dat_grupo_vendedores_Titulo {
            get {
                return ResourceManager.GetString("dat_grupo_vendedores_Titulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// dat_iva has only Id, percentage and title captions. PorcentajeIVA returns label text,
        /// not a rate, so nothing here can be parsed as a number.
        /// </summary>
        internal static string dat_iva_IdIVA {
            get {
                return ResourceManager.GetString("dat_iva_IdIVA", resourceCulture);
            }
        }
        
        internal static string dat_iva_PorcentajeIVA {
            get {
                return ResourceManager.GetString("dat_iva_PorcentajeIVA", resourceCulture);
            }
        }
        
        internal static string dat_iva_Titulo {
            get {
                return ResourceManager.GetString("dat_iva_Titulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the dat_logos group, where Alto precedes Ancho because "al" sorts before "an".
        /// This group mixes field captions with action captions such as CargarLogo and
        /// VisualizarLogo.
        /// </summary>
        internal static string dat_logos_Alto {
            get {
                return ResourceManager.GetString("dat_logos_Alto", resourceCulture);
            }
        }
        
        internal static string dat_logos_Ancho {
            get {
                return ResourceManager.GetString("dat_logos_Ancho", resourceCulture);
            }
        }
        
        internal static string dat_logos_Balanza {
            get {
                return ResourceManager.GetString("dat_logos_Balanza", resourceCulture);
            }
        }
        
        internal static string dat_logos_BmpL {
            get {
                return ResourceManager.GetString("dat_logos_BmpL", resourceCulture);
            }
        }
        
        internal static string dat_logos_BmpStar {
            get {
                return ResourceManager.GetString("dat_logos_BmpStar", resourceCulture);
            }
        }
        
        /// <summary>
        /// BmpTFT12, BmpTFT15 and BmpTFT7 are listed in that order because the first differing
        /// characters are '1' and '7'. Numeric order would be 7, 12, 15. The names are kept exactly
        /// as they stand.
        /// </summary>
        internal static string dat_logos_BmpTFT12 {
            get {
                return ResourceManager.GetString("dat_logos_BmpTFT12", resourceCulture);
            }
        }
        
        internal static string dat_logos_BmpTFT15 {
            get {
                return ResourceManager.GetString("dat_logos_BmpTFT15", resourceCulture);
            }
        }
        
        internal static string dat_logos_BmpTFT7 {
            get {
                return ResourceManager.GetString("dat_logos_BmpTFT7", resourceCulture);
            }
        }
        
        internal static string dat_logos_CargarLogo {
            get {
                return ResourceManager.GetString("dat_logos_CargarLogo", resourceCulture);
            }
        }
        
        internal static string dat_logos_IdLogo {
            get {
                return ResourceManager.GetString("dat_logos_IdLogo", resourceCulture);
            }
        }
        
        internal static string dat_logos_IdModeloBalanza {
            get {
                return ResourceManager.GetString("dat_logos_IdModeloBalanza", resourceCulture);
            }
        }
        
        internal static string dat_logos_Logo {
            get {
                return ResourceManager.GetString("dat_logos_Logo", resourceCulture);
            }
        }
        
        /// <summary>
        /// LogoLimites follows Logo because a key that is a prefix of another sorts first.
        /// NombreBmp after Nombre and OrdenLogo after Orden follow the same rule.
        /// </summary>
        internal static string dat_logos_LogoLimites {
            get {
                return ResourceManager.GetString("dat_logos_LogoLimites", resourceCulture);
            }
        }
        
        internal static string dat_logos_Multiplo {
            get {
                return ResourceManager.GetString("dat_logos_Multiplo", resourceCulture);
            }
        }
        
        internal static string dat_logos_Nombre {
            get {
                return ResourceManager.GetString("dat_logos_Nombre", resourceCulture);
            }
        }
        
        internal static string dat_logos_NombreBmp {
            get {
                return ResourceManager.GetString("dat_logos_NombreBmp", resourceCulture);
            }
        }
        
        internal static string dat_logos_Orden {
            get {
                return ResourceManager.GetString("dat_logos_Orden", resourceCulture);
            }
        }
        
        internal static string dat_logos_OrdenLogo {
            get {
                return ResourceManager.GetString("dat_logos_OrdenLogo", resourceCulture);
            }
        }
        
        internal static string dat_logos_Proporcion {
            get {
                return ResourceManager.GetString("dat_logos_Proporcion", resourceCulture);
            }
        }
        
        internal static string dat_logos_Tamano {
            get {
                return ResourceManager.GetString("dat_logos_Tamano", resourceCulture);
            }
        }
        
        internal static string dat_logos_TipoLogo {
            get {
                return ResourceManager.GetString("dat_logos_TipoLogo", resourceCulture);
            }
        }
        
        /// <summary>
        /// TipoLogoDescripcion and TipoLogo are separate entries. The description is not derived
        /// from the shorter caption, so both must be translated for a culture to show them.
        /// </summary>
        internal static string dat_logos_TipoLogoDescripcion {
            get {
                return ResourceManager.GetString("dat_logos_TipoLogoDescripcion", resourceCulture);
            }
        }
        
        internal static string dat_logos_Titulo {
            get {
                return ResourceManager.GetString("dat_logos_Titulo", resourceCulture);
            }
        }
        
        internal static string dat_logos_VisualizarLogo {
            get {
                return ResourceManager.GetString("dat_logos_VisualizarLogo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the dat_macro group. These entries caption fields such as key, combination and
        /// password, and each getter still returns only stored text.
        /// </summary>
        internal static string dat_macro_Combinacion {
            get {
                return ResourceManager.GetString("dat_macro_Combinacion", resourceCulture);
            }
        }
        
        internal static string dat_macro_IdMacro {
            get {
                return ResourceManager.GetString("dat_macro_IdMacro", resourceCulture);
            }
        }
        
        internal static string dat_macro_NombreMacro {
            get {
                return ResourceManager.GetString("dat_macro_NombreMacro", resourceCulture);
            }
        }
        
        /// <summary>
        /// dat_macro_Password returns a caption string from resources, like every other getter
        /// here. It holds no secret and checks nothing, and a missing entry yields null.
        /// </summary>
        internal static string dat_macro_Password {
            get {
                return ResourceManager.GetString("dat_macro_Password", resourceCulture);
            }
        }
        
        internal static string dat_macro_Tecla {
            get {
                return ResourceManager.GetString("dat_macro_Tecla", resourceCulture);
            }
        }
        
        internal static string dat_macro_Titulo {
            get {
                return ResourceManager.GetString("dat_macro_Titulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the dat_mensajes group. It carries its own IdBalanza, IdTienda and name captions
        /// instead of reusing the dat_esclava keys, so message columns can be relabelled without
        /// touching the slave screen.
        /// </summary>
        internal static string dat_mensajes_DireccionLogica {
            get {
                return ResourceManager.GetString("dat_mensajes_DireccionLogica", resourceCulture);
            }
        }
        
        internal static string dat_mensajes_Enviado {
            get {
                return ResourceManager.GetString("dat_mensajes_Enviado", resourceCulture);
            }
        }
        
        internal static string dat_mensajes_Fecha {
            get {
                return ResourceManager.GetString("dat_mensajes_Fecha", resourceCulture);
            }
        }
        
        /// <summary>
        /// dat_mensajes_IdBalanza and dat_esclava_IdBalanza are two keys for a similarly named
        /// field. Changing the text of one leaves the other as it was.
        /// </summary>
        internal static string dat_mensajes_IdBalanza {
            get {
                return ResourceManager.GetString("dat_mensajes_IdBalanza", resourceCulture);
            }
        }
        
        internal static string dat_mensajes_IdMensaje {
            get {
                return ResourceManager.GetString("dat_mensajes_IdMensaje", resourceCulture);
            }
        }
        
        internal static string dat_mensajes_IdTienda {
            get {
                return ResourceManager.GetString("dat_mensajes_IdTienda", resourceCulture);
            }
        }
        
        internal static string dat_mensajes_NombreBalanza {
            get {
                return ResourceManager.GetString("dat_mensajes_NombreBalanza", resourceCulture);
            }
        }
        
        internal static string dat_mensajes_NombreTienda {
            get {
                return ResourceManager.GetString("dat_mensajes_NombreTienda", resourceCulture);
            }
        }
        
        internal static string dat_mensajes_Recibido {
            get {
                return ResourceManager.GetString("dat_mensajes_Recibido", resourceCulture);
            }
        }
        
        internal static string dat_mensajes_Texto {
            get {
                return ResourceManager.GetString("dat_mensajes_Texto", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the dat_moneda group. It follows dat_mensajes because "me" sorts before "mo", and
        /// its IdDivisa and Nombre keys stay separate from the dat_divisas entries of the same
        /// field names.
        /// </summary>
        internal static string dat_moneda_Cantidad {
            get {
                return ResourceManager.GetString("dat_moneda_Cantidad", resourceCulture);
            }
        }
        
        internal static string dat_moneda_Foto {
            get {
                return ResourceManager.GetString("dat_moneda_Foto", resourceCulture);
            }
        }
        
        internal static string dat_moneda_IdDivisa {
            get {
                return ResourceManager.GetString("dat_moneda_IdDivisa", resourceCulture);
            }
        }
        
        internal static string dat_moneda_IdMoneda {
            get {
                return ResourceManager.GetString("dat_moneda_IdMoneda", resourceCulture);
            }
        }
        
        internal static string dat_moneda_Nombre {
            get {
                return ResourceManager.GetString("dat_moneda_Nombre", resourceCulture);
            }
        }
        
        internal static string dat_moneda_Titulo {
            get {
                return ResourceManager.GetString("dat_moneda_Titulo", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the only dat_movimientos_almacen entry in the class, and it sits last because
        /// "mov" sorts after "mon". Like every getter above, it returns the resource text for its
        /// exact key, or null when no culture defines it.
        /// </summary>
        internal static string dat_movimientos_almacen_CodBalanzaMaestra {
            get {
                return ResourceManager.GetString("dat_movimientos_almacen_CodBalanzaMaestra", resourceCulture);
            }
        }
    }
}

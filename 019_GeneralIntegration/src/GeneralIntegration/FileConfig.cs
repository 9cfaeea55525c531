/*
 * Turns one record of an import file into a list of typed fields, then converts every field into
 * SQL literal text (NULL, a number or a quoted string), collecting errors and warnings per line. A
 * FileConfig loaded from the import design is the base. CargarDatosLineaFichero, or
 * CargarDatosLineaFicheroTalretia for records spread over several lines, copies the raw values
 * into a new FileConfig for each record. One of the TratarDatosLineaFichero methods then merges
 * repeated text fields, applies value transformations, fixes tares and validates each field
 * through ChequearValorCampo or ChequearValorCampoTrazabilidad before derived fields are appended.
 * Checking records date and nutritional state on the instance, and the append steps read it
 * afterwards, so the order of steps inside those methods matters. Field.notInsert marks fields
 * left out of the insert, and the nested classes are small holders for ingredients, tares, users,
 * items, templates, offers, images and direct keys.
 */
using CommonClasses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.IO;
using System.Text;
using System.Threading;

namespace GeneralIntegration
{
    /// <summary>
    /// An instance plays two roles. The base instance holds the design: listFields without values,
    /// transformationsConfig and the file-level settings. The per-record instance, created by
    /// CargarDatosLineaFichero, holds listFields with values, and its private flags fill up while
    /// ChequearValorCampo runs. Keep one per-record instance per record, because the flags and
    /// minute texts are never reset.
    /// </summary>
    public class FileConfig
    {
        #region Campos
        /// <summary>
        /// Names below are compared with Field.name, almost always with exact, case-sensitive
        /// equality. A design must use exactly this spelling for the special handling in this class
        /// to apply.
        /// </summary>
        public const string CAMPO_OPERACION = "Operacion";
        /// <summary>Separa las líneas de un texto de la balanza; los ficheros lo escriben como "|".</summary>
        public static char CHAR_SEPARADOR = FuncionesComunes.CHAR_CAMBIO_LINEA;
        /// <summary>Tipos de artículo de sys_tipo (IdTipo) que llevan peso por unidad: los de Article.ArticleTypeString.</summary>
        public enum TipoArticulo { PesoMedioFijo = Article.ArticleTypeString.ArticleFixedTareDecimals3, PesoMedioVariable = Article.ArticleTypeString.ArticleFixedTareDecimals0 }
        public const string CAMPO_EANSCANNERPARTE1 = "EANScannerParte1";
        public const string CAMPO_EANSCANNERPARTE2 = "EANScannerParte2";
        public const string CAMPO_IDGRUPOARTICULO = "IdGrupoArticulo"; 
        /// <summary>
        /// ChequearValorCampo passes this price to Article.ValidatePrice. Records built by
        /// CargarDatosLineaFicheroTalretia take it from positions 44 to 48 of the LineaArtibal
        /// text, typed DECIMAL_2.
        /// </summary>
        public const string CAMPO_PRECIOARTICULO = "PrecioConIVA";
        /// <summary>
        /// Direct-key field. ChequearValorCampo passes it to Article.ValidateDigitosMaximo with 3,
        /// or with 10 when Globales.CS_1000 is set, and turns an empty value into NULL.
        /// TratarDatosLineaFicheroTormelia leaves it untrimmed.
        /// </summary>
        public const string CAMPO_TECLADIRECTA= "TeclaDirecta"; 
        /// <summary>
        /// JuntarCamposTextoRepetidos skips every STRING field whose name contains this text, so
        /// repeated nutritional fields are never concatenated.
        /// </summary>
        public const string CAMPO_TEXTONUTRICIONALGENERAL = "TextoNutricional";
        /// <summary>
        /// An empty ModificaPV becomes "0" in ChequearValorCampo, and a filled one goes to
        /// Article.Validate1MaximoPositivo.
        /// </summary>
        public const string CAMPO_MODIFICAPV = "ModificaPV";
        public const string CAMPO_CODIGOINGREDIENTE = "CodigoIngrediente";
        /// <summary>
        /// Article code. An empty value is reported as not numeric. AplicarSeccionMasCodigo
        /// prefixes it with the section, and TratarDatosLineaFicheroTormelia builds it as two
        /// section digits plus four article digits.
        /// </summary>
        public const string CAMPO_IDARTICULO = "IdArticulo";
        /// <summary>
        /// Description field. CargarDescripcionArtibal fills it from DescripcionLineaArtibal when
        /// no line set it, and ChequearValorCampo passes it to Article.ValidateName with 0.
        /// </summary>
        public const string CAMPO_NOMBRE = "Descripcion";
        public const string CAMPO_NOMBRE2 = "Decripcion2";
        /// <summary>
        /// Barcode field. ObtenerValorTransformadoCampo applies its pattern rules with n positions
        /// only to this name, and TratarDatosLineaFicheroTormelia rewrites it before quoting.
        /// </summary>
        public const string CAMPO_EANSCANNER= "EANScanner";
        /// <summary>
        /// Section field. Without CS_1000 an empty value becomes "0". With CS_1000 it may have six
        /// digits, and for the MITEVIA client it is mapped through ObtenerSeccionEquivalente
        /// instead of the transformations.
        /// </summary>
        public const string CAMPO_IDSECCION= "IdSeccion";
        public const string CAMPO_PORCENTAJEIVA= "PorcentajeIVA";
        /// <summary>
        /// A temporary offer start or end can arrive as a whole date, a time, or as separate day,
        /// month, year, hours and minutes fields. GuardarCampoParcialFechaOfertaTemporal gathers
        /// all these forms into one row.
        /// </summary>
        public const string CAMPO_FECHAINICIOOFERTATEMPORAL = "FechaInicioOfertaTemporal";
        public const string CAMPO_FECHAFINOFERTATEMPORAL = "FechaFinOfertaTemporal";
        public const string CAMPO_HORAINICIOOFERTATEMPORAL = "HoraInicioOfertaTemporal";
        public const string CAMPO_HORAFINOFERTATEMPORAL = "HoraFinOfertaTemporal";
        public const string CAMPO_DIAINICIOOFERTATEMPORAL = "DiaInicioOfertaTemporal";
        public const string CAMPO_MESINICIOOFERTATEMPORAL = "MesInicioOfertaTemporal";
        public const string CAMPO_ANIOINICIOOFERTATEMPORAL = "AnioInicioOfertaTemporal";
        public const string CAMPO_HORASINICIOOFERTATEMPORAL = "HorasInicioOfertaTemporal";
        public const string CAMPO_MINUTOSINICIOOFERTATEMPORAL = "MinutosInicioOfertaTemporal";
        public const string CAMPO_DIAFINOFERTATEMPORAL = "DiaFinOfertaTemporal";
        public const string CAMPO_MESFINOFERTATEMPORAL = "MesFinOfertaTemporal";
        public const string CAMPO_ANIOFINOFERTATEMPORAL = "AnioFinOfertaTemporal";
        public const string CAMPO_HORASFINOFERTATEMPORAL = "HorasFinOfertaTemporal";
        public const string CAMPO_MINUTOSFINOFERTATEMPORAL = "MinutosFinOfertaTemporal";
        /// <summary>
        /// ChequearValorCampo passes each quantity tier to Article.ValidateDecimal with 6 and
        /// Article.NumDecimalesPesoImportacion.
        /// </summary>
        public const string CAMPO_CANTIDAD1_1 = "Cantidad1_1";
        public const string CAMPO_CANTIDAD2_1 = "Cantidad2_1";
        public const string CAMPO_CANTIDAD3_1 = "Cantidad3_1";
        public const string CAMPO_CANTIDAD1_2 = "Cantidad1_2";
        public const string CAMPO_CANTIDAD2_2 = "Cantidad2_2";
        public const string CAMPO_CANTIDAD3_2 = "Cantidad3_2";
        /// <summary>
        /// The *_1 price tiers go to Article.ValidatePrice. The *_2 tiers go to
        /// Article.ValidateDecimal, like the quantities.
        /// </summary>
        public const string CAMPO_PRECIO1_1 = "Precio1_1";
        public const string CAMPO_PRECIO2_1 = "Precio2_1";
        public const string CAMPO_PRECIO3_1 = "Precio3_1";
        public const string CAMPO_PRECIO1_2 = "Precio1_2";
        public const string CAMPO_PRECIO2_2 = "Precio2_2";
        public const string CAMPO_PRECIO3_2 = "Precio3_2";
        /// <summary>
        /// ErrorImportacionPack compares PluPack with IdArticulo and IdTipo. ChequearValorCampo
        /// passes PluPack to ValidateDigitosMaximo with 6 and UnidadesEnPack with 5.
        /// </summary>
        public const string CAMPO_IDPACK = "PluPack";
        public const string CAMPO_CANTIDAD_PACK = "UnidadesEnPack";
        public const string CAMPO_PRECIO_PACK = "Precio_Pack";
        public const string CAMPO_PREGUNTA_1 = "Pregunta1";
        public const string CAMPO_PREGUNTA_2 = "Pregunta2";
        public const string CAMPO_PREGUNTA_3 = "Pregunta3";
        public const string CAMPO_PREGUNTA_4 = "Pregunta4";
        public const string CAMPO_PREGUNTA_5 = "Pregunta5";
        public const string CAMPO_PREGUNTA_6 = "Pregunta6";
        public const string CAMPO_PREGUNTA_7 = "Pregunta7";
        public const string CAMPO_PREGUNTA_8 = "Pregunta8";
        public const string CAMPO_PREGUNTA_9 = "Pregunta9";
        public const string CAMPO_PREGUNTA_10 = "Pregunta10";
        public const string CAMPO_PREGUNTA_11 = "Pregunta11";
        public const string CAMPO_PREGUNTA_12 = "Pregunta12";
        public const string CAMPO_PREGUNTA_13 = "Pregunta13";
        public const string CAMPO_PREGUNTA_14 = "Pregunta14";
        public const string CAMPO_PREGUNTA_15 = "Pregunta15";
        public const string CAMPO_PREGUNTA_16 = "Pregunta16";
        public const string CAMPO_PREGUNTA_17 = "Pregunta17";
        public const string CAMPO_PREGUNTA_18 = "Pregunta18";
        public const string CAMPO_PREGUNTA_19 = "Pregunta19";
        public const string CAMPO_PREGUNTA_20 = "Pregunta20";
        public const string CAMPO_RESPUESTA_1 = "Respuesta1";
        public const string CAMPO_RESPUESTA_2 = "Respuesta2";
        public const string CAMPO_RESPUESTA_3 = "Respuesta3";
        public const string CAMPO_RESPUESTA_4 = "Respuesta4";
        public const string CAMPO_RESPUESTA_5 = "Respuesta5";
        public const string CAMPO_RESPUESTA_6 = "Respuesta6";
        public const string CAMPO_RESPUESTA_7 = "Respuesta7";
        public const string CAMPO_RESPUESTA_8 = "Respuesta8";
        public const string CAMPO_RESPUESTA_9 = "Respuesta9";
        public const string CAMPO_RESPUESTA_10 = "Respuesta10";
        public const string CAMPO_RESPUESTA_11 = "Respuesta11";
        public const string CAMPO_RESPUESTA_12 = "Respuesta12";
        public const string CAMPO_RESPUESTA_13 = "Respuesta13";
        public const string CAMPO_RESPUESTA_14 = "Respuesta14";
        public const string CAMPO_RESPUESTA_15 = "Respuesta15";
        public const string CAMPO_RESPUESTA_16 = "Respuesta16";
        public const string CAMPO_RESPUESTA_17 = "Respuesta17";
        public const string CAMPO_RESPUESTA_18 = "Respuesta18";
        public const string CAMPO_RESPUESTA_19 = "Respuesta19";
        public const string CAMPO_RESPUESTA_20 = "Respuesta20";
        #endregion

        #region Enums
        public enum OPERATION_FLAG
        {
            INSERT = 0,
            DELETE = 1,
            COMBINE = 2
        }

        /// <summary>
        /// Kind of data a design imports. This class acts on ARTICLES, which gets the date and
        /// minute fields, the pack check and the Evlanix nutritional fields, and on
        /// TEMPORARYOFFERS, which gets the start and end date composition.
        /// </summary>
        public enum TypeDataFile
        {
            ARTICLES = 0,
            INGREDIENTS = 1,
            DIRECTKEYS = 2,
            REGISTERS = 3,
            IMAGES = 4,
            TICKETS = 5,
            IMAGESARTICLE = 6,
            IMAGESARTICLEADVERT = 7,
            IMAGESADVERTISING = 8,
            TEMPORARYOFFERS = 9,
            RMS = 10,
            IMAGESCS1000 = 11,
            NUTRITIONALS = 12,
            TARES = 13,
            USERS = 14,
            ARTICLES_TEMPLATES = 15,
            TEMPLATES = 16,
            CONTROL_LOG = 17,
            EXTRA_INFORMATION = 18,
            PROVIDER_INFORMATION = 19,
            CONSERVA_INFORMATION = 20,
            TRACEABILITY = 21,
            TRACEABILITY_CLASSES = 22,
            BATCHES = 23,
            VENDORS = 24,
            // Kinds that only RGI names (customer formats, image extensions, its own lists); the
            // designer (011) offers none of them, so they never come from LineData.xml.
            None = -1,
            RVC = 100, FicheroRetenidaTormelia = 101, FicheroBrarito = 102, FicheroBraritoCabecera = 103,
            Ingrediente_Variable = 104, FicheroLogos = 105, Balanzas = 106, Composition = 107,
            CustomerOrders = 108, DFViewer = 109, DatPtipText_InsertProductos = 110,
            DatPtipNut_InsertProductos = 111, DatPtipInfo_InsertProductos = 112,
            DatTaraFij_InserProductos = 113, DiseniosReg = 114, DiseniosTarifa = 115, Tarifas = 116,
            FILE_SERVER = 117, IMAGENES_ENVASADO = 118, ImagesES = 119, Modelos_Balanza_BLS = 120,
            Other = 121, XML = 122, expand = 127, general = 128,
            // the image-folder kinds RGI reads image by image are the image designs 011 writes
            bmp = IMAGES, jpg = IMAGESARTICLE, gif = IMAGESADVERTISING, png = IMAGESARTICLEADVERT,
            ArticuloAmpliado = 129
        }

        /// <summary>
        /// Field.type holds one of these names as text. The checks compare it with ToString() of a
        /// member, partly through Contains, so STRING also matches STRING_20 and DECIMAL matches
        /// DECIMAL_2. A type may also be DECIMAL_ followed by the separator the file itself uses,
        /// such as DECIMAL_, for a comma.
        /// </summary>
        public enum TipoDato
        {
            /// <summary>
            /// Only the exact text INTEGER reaches the integer branch of ChequearValorCampo. The
            /// Tormelia zero default tests with Contains instead.
            /// </summary>
            INTEGER,
            DECIMAL,
            /// <summary>
            /// DECIMAL_n means n implied decimals and no separator in the file. With DECIMAL_2, the
            /// text 1250 becomes 12.50, because the value is divided by 10^2.
            /// </summary>
            DECIMAL_2,
            DECIMAL_3,
            /// <summary>
            /// Uses the current culture's CurrencyDecimalDigits as the number of implied decimals.
            /// </summary>
            DECIMAL_REGIONAL,
            DECIMAL_1,
            STRING,
            /// <summary>
            /// STRING_n keeps the first n characters without trimming. Plain STRING is only
            /// right-trimmed.
            /// </summary>
            STRING_1000,
            STRING_100,
            STRING_20,
            STRING_2,
            STRING_1,
            BOOL,
            /// <summary>
            /// The date branch needs the DATE_ prefix, so a field typed only DATE produces NULL.
            /// </summary>
            DATE,
            /// <summary>
            /// Characters 0-1 are the day and 2-3 the month. Characters 4-5 are a two-digit year,
            /// prefixed with the first two digits of the current year.
            /// </summary>
            DATE_DDMMYY,
            DATE_YYYYMMDD,
            /// <summary>
            /// Needs at least 14 digits. The output keeps the time as 'yyyy-MM-dd HH:mm:ss'.
            /// </summary>
            DATE_YYYYMMDDHHmmss,
            /// <summary>
            /// The first four characters are read as HHmm and written back as 'HH:mm'. A shorter
            /// value raises an exception, which ChequearValorCampo records as an error.
            /// </summary>
            TIME,
            /// <summary>
            /// The EAN branch needs the EAN_ prefix, so a field typed only EAN produces NULL.
            /// </summary>
            EAN,
            /// <summary>
            /// The text after EAN_ is a pattern. ReemplazaValorEAN puts the value's characters into
            /// its n positions, then the result goes to Article.ValidateEAN13 with the same
            /// pattern.
            /// </summary>
            EAN_nnCCCCEEEEEE,
            EAN_nnKKCCCEEEEE,
            EAN_nCCCCCEEEEEE,
            /// <summary>
            /// A value of 1 drops the whole line while loading (HayTratarLineaUploadFlag) and is
            /// output as false by ChequearValorCampo. Any other accepted value is output as true.
            /// </summary>
            FLAG_UPLOAD,
            DECIMAL_0,
            // Field kinds RGI checks for (fields with no column of their own, column types of the
            // customer tables); the designer (011) writes none of them.
            VIRTUAL, MemoryStream, SINRELACION, ignore, transparent, campoOperacion, datetime, nvarchar, varchar
        }

        public enum TypeImageImport
        {
            ARTICLE = 0,
            ORDER = 1,
            Seccion = 2
        }
        #endregion

        #region Variables publicas
        public string PATH_FILE;
        public string importName;
        public string regularFile;
        public int initialLine;
        /// <summary>
        /// A new FileConfig keeps the default ARTICLES (0) here unless it is assigned. The
        /// per-record copies made by CargarDatosLineaFichero are in that state.
        /// </summary>
        public TypeDataFile typeFile;
        public OPERATION_FLAG operation;
        public int xmlLevel;
        public TypeImageImport typeImage;
        public int sectionPlusCode;
        /// <summary>
        /// Folder under pathRGI that ObtenerProcessedFile uses when processedFolder is empty.
        /// </summary>
        public string sRenamedDirectory = "Processed files";
        /// <summary>
        /// Format of the timestamp prefixed to a processed file's name. With this default the
        /// prefix is twelve digits for year, month, day, hour and minute, followed by '_'.
        /// </summary>
        public string sRenamedFileNameDateFormat = "yyyyMMddHHmm";
        /// <summary>
        /// ObtenerProcessedFile combines this folder with pathRGI through Path.Combine, while
        /// ObtenerErrorProcessedFile uses the text as given.
        /// </summary>
        public string processedFolder;
        /// <summary>
        /// Name pattern used only when processedDefault is 0. A '*' in the name stands for the
        /// original name without its extension, and an extension written '.*' keeps the original
        /// one.
        /// </summary>
        public string processedFile;
        /// <summary>
        /// 0 selects the processedFile pattern and any other number keeps the timestamp prefix. It
        /// is read only while processedFile is not null.
        /// </summary>
        public int processedDefault;
        /// <summary>
        /// Column separator for delimited files, where empty selects fixed-width or XML reading.
        /// The two-character text \t stored here is replaced by a real tab on the base instance the
        /// first time a line is read.
        /// </summary>
        public string separator = string.Empty;
        public string codePage = string.Empty;
        /// <summary>
        /// Field layout in design order. Each record gets a new array of the same length holding
        /// that record's values.
        /// </summary>
        public Field[] listFields;
        /// <summary>
        /// Names of fields left out of the insert, each followed by ';'. The writers test
        /// Contains(name + ";") first so a name is listed once.
        /// </summary>
        public string sFieldsNoInsert = string.Empty;
        /// <summary>
        /// Substitution rules per field name, read by ObtenerValorTransformadoCampo and
        /// TieneTransformacion. HayTratarLineaUploadFlag copies the base's rules onto each record
        /// before applying them.
        /// </summary>
        public TransformationsConfig transformationsConfig;
        public ScaleImage[] listScaleImages;
        public struct ScaleImage
        {
            public string scale;
            public string pathImage;
            public string typeImage;
        }
        #endregion

        #region Variables privadas
        #region Privadas de la clase
        /// <summary>
        /// Codes written as FechaCaducidadActivada, FechaExtraActivada and
        /// FechaCongelacionActivada. 1 is the start, 0 means an explicit date field was read, 2
        /// means an hours value was given, and a nonzero Dias* value moves 0 back to 1.
        /// </summary>
        private int fechaCaducidadActivada = 1;
        private int fechaExtraActivada = 1;
        private int fechaCongelacionActivada = 1;
        /// <summary>
        /// ChequearValorCampo sets these when a related Dias*, Horas* or Fecha* field is read.
        /// AddCamposFechasYMinutos then appends the matching *Activada field.
        /// </summary>
        private bool hayCampoCaducidad = false;
        private bool hayCampoExtra = false;
        private bool hayCampoCongelacion = false;
        /// <summary>
        /// Set when an Horas* field is read. AddCamposFechasYMinutos then appends the matching
        /// Minutos* field.
        /// </summary>
        private bool hayHorasMinutosCaducidad = false;
        private bool hayHorasMinutosExtra = false;
        private bool hayHorasMinutosCongelacion = false;
        /// <summary>
        /// Minutes split off an Horas* value, stored as text, or "NULL" when the hours value was 0
        /// or never read.
        /// </summary>
        private string minutosCaducidad = "NULL";
        private string minutosExtra = "NULL";
        private string minutosCongelacion = "NULL";
        /// <summary>
        /// Set by PorcentajeVDEvlanix(string, string). It gates AddCamposNutricionalesEvlanix for
        /// ARTICLES files.
        /// </summary>
        private bool hayNutricionales = false;
        private string textoNutricional2_2 = "NULL";
        private string textoNutricional3_2 = "NULL";
        private string textoNutricional4_2 = "NULL";
        private string textoNutricional5_2 = "NULL";
        private string textoNutricional6_2 = "NULL";
        private string textoNutricional7_2 = "NULL";
        private string textoNutricional8_2 = "NULL";
        private string textoNutricional9_2 = "NULL";
        /// <summary>
        /// Last Talretia field code written by AsignarValorCampo, used to decide whether a line
        /// break goes between text pieces. It is static, so it carries over between records and
        /// between FileConfig instances.
        /// </summary>
        public static int ultimoTextoEscrito = 0;
        public static int codigoIngredienteAnterior = 0;
        #endregion
        #endregion

        #region Structs
        /// <summary>
        /// One column or slice of a record: where to read it, how to type it, and, on a per-record
        /// copy, its value and whether it is excluded from the insert.
        /// </summary>
        public struct Field
        {
            public string name;
            /// <summary>
            /// In fixed-width lines, the character offset. In delimited lines without a parent, the
            /// column index. With a parent, the offset inside the parent column or XML element.
            /// </summary>
            public int initialLocation;
            /// <summary>
            /// XML element name searched in the record element when no parent element is set.
            /// </summary>
            public string initialField;
            /// <summary>
            /// Number of characters to read. Reads that run past the end of the source are
            /// shortened to what is left.
            /// </summary>
            public int lenght;
            /// <summary>
            /// TipoDato name as text, or DECIMAL_ followed by a separator character, read by the
            /// checks.
            /// </summary>
            public string type;
            public string groupArticle;
            /// <summary>
            /// Optional width as text. When it parses to a positive number, AplicarSeccionMasCodigo
            /// uses it instead of lenght to format IdArticulo.
            /// </summary>
            public string lenghtCode;
            /// <summary>
            /// Raw text while loading. After checking it holds the SQL literal text, or a bool for
            /// BOOL and FLAG_UPLOAD fields.
            /// </summary>
            public object value; 
            /// <summary>
            /// Column index, as text, of the delimited column this field is cut from.
            /// </summary>
            public string initialLocationParent; /* XML */
            /// <summary>
            /// Element name the field is cut from, using initialLocation and lenght inside its
            /// text.
            /// </summary>
            public string initialFieldParent; /* XML */
            /// <summary>
            /// null means the field is inserted. "1" means it is left out, either merged into
            /// another field, marked by a no-import rule, or never received.
            /// </summary>
            public object notInsert;
        }
        #endregion

        #region Clases
        /// <summary>
        /// Plain holder for one ingredient row: operation code, ids, description, ingredient text,
        /// eleven pairs of nutritional texts and eleven nutritional questions.
        /// </summary>
        public class Ingrediente
        {
            private char operacion;
            private int idIngrediente;
            private int idSeccion;
            private string descripcion;
            private string textoIngrediente;
            private string textoNutricional1_1;
            private string textoNutricional1_2;
            private string textoNutricional2_1;
            private string textoNutricional2_2;
            private string textoNutricional3_1;
            private string textoNutricional3_2;
            private string textoNutricional4_1;
            private string textoNutricional4_2;
            private string textoNutricional5_1;
            private string textoNutricional5_2;
            private string textoNutricional6_1;
            private string textoNutricional6_2;
            private string textoNutricional7_1;
            private string textoNutricional7_2;
            private string textoNutricional8_1;
            private string textoNutricional8_2;
            private string textoNutricional9_1;
            private string textoNutricional9_2;
            private string textoNutricional10_1;
            private string textoNutricional10_2;
            private string textoNutricional11_1;
            private string textoNutricional11_2;
            private string preguntaNutricional1;
            private string preguntaNutricional2;
            private string preguntaNutricional3;
            private string preguntaNutricional4;
            private string preguntaNutricional5;
            private string preguntaNutricional6;
            private string preguntaNutricional7;
            private string preguntaNutricional8;
            private string preguntaNutricional9;
            private string preguntaNutricional10;
            private string preguntaNutricional11;

            public char Operacion
            {
                get { return operacion; }
                set { operacion = value; }
            }

            public int IdIngrediente
            {
                get { return idIngrediente; }
                set { idIngrediente = value; }
            }

            public int IdSeccion
            {
                get { return idSeccion; }
                set { idSeccion = value; }
            }

            public string Descripcion
            {
                get { return descripcion; }
                set { descripcion = value; }
            }

            public string TextoIngrediente
            {
                get { return textoIngrediente; }
                set { textoIngrediente = value; }
            }

            public string TextoNutricional1_1
            {
                get { return textoNutricional1_1; }
                set { textoNutricional1_1 = value; }
            }

            public string TextoNutricional1_2
            {
                get { return textoNutricional1_2; }
                set { textoNutricional1_2 = value; }
            }

            public string TextoNutricional2_1
            {
                get { return textoNutricional2_1; }
                set { textoNutricional2_1 = value; }
            }

            public string TextoNutricional2_2
            {
                get { return textoNutricional2_2; }
                set { textoNutricional2_2 = value; }
            }

            public string TextoNutricional3_1
            {
                get { return textoNutricional3_1; }
                set { textoNutricional3_1 = value; }
            }

            public string TextoNutricional3_2
            {
                get { return textoNutricional3_2; }
                set { textoNutricional3_2 = value; }
            }

            public string TextoNutricional4_1
            {
                get { return textoNutricional4_1; }
                set { textoNutricional4_1 = value; }
            }

            public string TextoNutricional4_2
            {
                get { return textoNutricional4_2; }
                set { textoNutricional4_2 = value; }
            }

            public string TextoNutricional5_1
            {
                get { return textoNutricional5_1; }
                set { textoNutricional5_1 = value; }
            }

            public string TextoNutricional5_2
            {
                get { return textoNutricional5_2; }
                set { textoNutricional5_2 = value; }
            }

            public string TextoNutricional6_1
            {
                get { return textoNutricional6_1; }
                set { textoNutricional6_1 = value; }
            }

            public string TextoNutricional6_2
            {
                get { return textoNutricional6_2; }
                set { textoNutricional6_2 = value; }
            }

            public string TextoNutricional7_1
            {
                get { return textoNutricional7_1; }
                set { textoNutricional7_1 = value; }
            }

            public string TextoNutricional7_2
            {
                get { return textoNutricional7_2; }
                set { textoNutricional7_2 = value; }
            }

            public string TextoNutricional8_1
            {
                get { return textoNutricional8_1; }
                set { textoNutricional8_1 = value; }
            }

            public string TextoNutricional8_2
            {
                get { return textoNutricional8_2; }
                set { textoNutricional8_2 = value; }
            }

            public string TextoNutricional9_1
            {
                get { return textoNutricional9_1; }
                set { textoNutricional9_1 = value; }
            }

            public string TextoNutricional9_2
            {
                get { return textoNutricional9_2; }
                set { textoNutricional9_2 = value; }
            }

            public string TextoNutricional10_1
            {
                get { return textoNutricional10_1; }
                set { textoNutricional10_1 = value; }
            }

            public string TextoNutricional10_2
            {
                get { return textoNutricional10_2; }
                set { textoNutricional10_2 = value; }
            }

            public string TextoNutricional11_1
            {
                get { return textoNutricional11_1; }
                set { textoNutricional11_1 = value; }
            }

            public string TextoNutricional11_2
            {
                get { return textoNutricional11_2; }
                set { textoNutricional11_2 = value; }
            }

            public string PreguntaNutricional1
            {
                get { return preguntaNutricional1; }
                set { preguntaNutricional1 = value; }
            }

            public string PreguntaNutricional2
            {
                get { return preguntaNutricional2; }
                set { preguntaNutricional2 = value; }
            }

            public string PreguntaNutricional3
            {
                get { return preguntaNutricional3; }
                set { preguntaNutricional3 = value; }
            }

            public string PreguntaNutricional4
            {
                get { return preguntaNutricional4; }
                set { preguntaNutricional4 = value; }
            }

            public string PreguntaNutricional5
            {
                get { return preguntaNutricional5; }
                set { preguntaNutricional5 = value; }
            }

            public string PreguntaNutricional6
            {
                get { return preguntaNutricional6; }
                set { preguntaNutricional6 = value; }
            }

            public string PreguntaNutricional7
            {
                get { return preguntaNutricional7; }
                set { preguntaNutricional7 = value; }
            }

            public string PreguntaNutricional8
            {
                get { return preguntaNutricional8; }
                set { preguntaNutricional8 = value; }
            }

            public string PreguntaNutricional9
            {
                get { return preguntaNutricional9; }
                set { preguntaNutricional9 = value; }
            }

            public string PreguntaNutricional10
            {
                get { return preguntaNutricional10; }
                set { preguntaNutricional10 = value; }
            }

            public string PreguntaNutricional11
            {
                get { return preguntaNutricional11; }
                set { preguntaNutricional11 = value; }
            }

            /// <summary>
            /// Arguments are assigned one to one in declaration order, so callers pass the eleven
            /// _1/_2 text pairs before the eleven questions.
            /// </summary>
            public Ingrediente(char _operacion, int _IdIngrediente, int _IdSeccion, string _Descripcion, string _TextoIngrediente, string _TextoNutricional1_1, string _TextoNutricional1_2, string _TextoNutricional2_1, string _TextoNutricional2_2, string _TextoNutricional3_1, string _TextoNutricional3_2, string _TextoNutricional4_1, string _TextoNutricional4_2, string _TextoNutricional5_1, string _TextoNutricional5_2, string _TextoNutricional6_1, string _TextoNutricional6_2, string _TextoNutricional7_1, string _TextoNutricional7_2, string _TextoNutricional8_1, string _TextoNutricional8_2, string _TextoNutricional9_1, string _TextoNutricional9_2, string _TextoNutricional10_1, string _TextoNutricional10_2, string _TextoNutricional11_1, string _TextoNutricional11_2, string _preguntaNutricional1, string _preguntaNutricional2, string _preguntaNutricional3, string _preguntaNutricional4, string _preguntaNutricional5, string _preguntaNutricional6, string _preguntaNutricional7, string _preguntaNutricional8, string _preguntaNutricional9, string _preguntaNutricional10, string _preguntaNutricional11)
            {
                this.operacion = _operacion;
                this.idIngrediente = _IdIngrediente;
                this.idSeccion = _IdSeccion;
                this.descripcion = _Descripcion;
                this.textoIngrediente = _TextoIngrediente;
                this.textoNutricional1_1 = _TextoNutricional1_1;
                this.textoNutricional1_2 = _TextoNutricional1_2;
                this.textoNutricional2_1 = _TextoNutricional2_1;
                this.textoNutricional2_2 = _TextoNutricional2_2;
                this.textoNutricional3_1 = _TextoNutricional3_1;
                this.textoNutricional3_2 = _TextoNutricional3_2;
                this.textoNutricional4_1 = _TextoNutricional4_1;
                this.textoNutricional4_2 = _TextoNutricional4_2;
                this.textoNutricional5_1 = _TextoNutricional5_1;
                this.textoNutricional5_2 = _TextoNutricional5_2;
                this.textoNutricional6_1 = _TextoNutricional6_1;
                this.textoNutricional6_2 = _TextoNutricional6_2;
                this.textoNutricional7_1 = _TextoNutricional7_1;
                this.textoNutricional7_2 = _TextoNutricional7_2;
                this.textoNutricional8_1 = _TextoNutricional8_1;
                this.textoNutricional8_2 = _TextoNutricional8_2;
                this.textoNutricional9_1 = _TextoNutricional9_1;
                this.textoNutricional9_2 = _TextoNutricional9_2;
                this.textoNutricional10_1 = _TextoNutricional10_1;
                this.textoNutricional10_2 = _TextoNutricional10_2;
                this.textoNutricional11_1 = _TextoNutricional11_1;
                this.textoNutricional11_2 = _TextoNutricional11_2;
                this.preguntaNutricional1 = _preguntaNutricional1;
                this.preguntaNutricional2 = _preguntaNutricional2;
                this.preguntaNutricional3 = _preguntaNutricional3;
                this.preguntaNutricional4 = _preguntaNutricional4;
                this.preguntaNutricional5 = _preguntaNutricional5;
                this.preguntaNutricional6 = _preguntaNutricional6;
                this.preguntaNutricional7 = _preguntaNutricional7;
                this.preguntaNutricional8 = _preguntaNutricional8;
                this.preguntaNutricional9 = _preguntaNutricional9;
                this.preguntaNutricional10 = _preguntaNutricional10;
                this.preguntaNutricional11 = _preguntaNutricional11;
            }
        }

        /// <summary>
        /// Holder for one tare row: operation code, tare id, section and tare value.
        /// </summary>
        public class Tara
        {
            private char operacion;
            private int idTara;
            private int idSeccion;
            private int valorTara;

            public char Operacion
            {
                get { return operacion; }
                set { operacion = value; }
            }

            public int IdTara
            {
                get { return idTara; }
                set { idTara = value; }
            }

            public int IdSeccion
            {
                get { return idSeccion; }
                set { idSeccion = value; }
            }

            public int ValorTara
            {
                get { return valorTara; }
                set { valorTara = value; }
            }

            public Tara(char _operacion, int _IdTara, int _IdSeccion, int _valorTara)
            {
                this.operacion = _operacion;
                this.idTara = _IdTara;
                this.idSeccion = _IdSeccion;
                this.valorTara = _valorTara;
            }
        }

        /// <summary>
        /// The four ids are set only through the constructor and are read-only afterwards.
        /// </summary>
        public class User
        {
            private int idEmpresa;
            private int idTienda;
            private int idBalanza;
            private int idUsuario;

            public int IdEmpresa
            {
                get { return idEmpresa; }
            }

            public int IdTienda
            {
                get { return idTienda; }
            }

            public int IdBalanza
            {
                get { return idBalanza; }
            }

            public int IdUsuario
            {
                get { return idUsuario; }
            }

            public User(int idEmpresa_, int idTienda_, int idBalanza_, int idUsuario_)
            {
                this.idEmpresa = idEmpresa_;
                this.idTienda = idTienda_;
                this.idBalanza = idBalanza_;
                this.idUsuario = idUsuario_;
            }
        }

        /// <summary>
        /// Holder for one item shown on a template or key: company, article, the two level texts,
        /// template, barcode, button text, image, direct key and operation.
        /// </summary>
        public class Item
        {
            private int idEmpresa;
            private long idArticulo;
            private string nivel1;
            private string idPlantilla;
            private string nivel2;
            private string ean;
            private string textoBoton;
            private string imagen;
            private string operacion;
            private int teclaDirecta;

            public int IdEmpresa
            {
                get { return idEmpresa; }
                set { idEmpresa = value; }
            }

            public long IdArticulo
            {
                get { return idArticulo; }
                set { idArticulo = value; }
            }

            public string Nivel1
            {
                get { return nivel1; }
                set { nivel1 = value; }
            }

            public string IdPlantilla
            {
                get { return idPlantilla; }
                set { idPlantilla = value; }
            }

            public string Nivel2
            {
                get { return nivel2; }
                set { nivel2 = value; }
            }

            public string Ean
            {
                get { return ean; }
                set { ean = value; }
            }

            public string TextoBoton
            {
                get { return textoBoton; }
                set { textoBoton = value; }
            }

            public string Imagen
            {
                get { return imagen; }
                set { imagen = value; }
            }

            public string Operacion
            {
                get { return operacion; }
                set { operacion = value; }
            }

            public int TeclaDirecta
            {
                get { return teclaDirecta; }
                set { teclaDirecta = value; }
            }

            /// <summary>
            /// idSeccion_ is stored as Nivel1 and categoria_ as Nivel2.
            /// </summary>
            public Item(int idEmpresa_, long idArticulo_, string idSeccion_, string idPlantilla_, string categoria_, string ean_, string textoBoton_, string imagen_, int teclaDirecta_, int idCodBarras_, string operacion_)
            {
                this.idEmpresa = idEmpresa_;
                this.idArticulo = idArticulo_;
                this.nivel1 = idSeccion_;
                this.idPlantilla = idPlantilla_;
                this.nivel2 = categoria_;
                this.ean = ean_;
                this.textoBoton = textoBoton_;
                this.imagen = imagen_;
                this.teclaDirecta = teclaDirecta_;
                this.operacion = operacion_;
            }
        }

        /// <summary>
        /// Holder for a template row: company, template id, name and operation text.
        /// </summary>
        public class Template
        {
            private int idEmpresa;
            private int idPlantilla;
            private string nombre;
            private string operacion;

            public int IdPlantilla
            {
                get { return idPlantilla; }
                set { idPlantilla = value; }
            }

            public int IdEmpresa
            {
                get { return idEmpresa; }
                set { idEmpresa = value; }
            }

            public string Nombre
            {
                get { return nombre; }
                set { nombre = value; }
            }

            public string Operacion
            {
                get { return operacion; }
                set { operacion = value; }
            }

            public Template(int idEmpresa_, int idPlantilla_, string nombre_, string operacion_)
            {
                this.idEmpresa = idEmpresa_;
                this.idPlantilla = idPlantilla_;
                this.nombre = nombre_;
                this.operacion = operacion_;
            }
        }

        /// <summary>
        /// Read-only offer data: every value comes through one of the two constructors.
        /// </summary>
        public class Oferta
        {
            private int idArticulo;
            private string descripcion;
            private string operacion;
            private decimal descuento;
            private decimal precioOferta;
            private decimal precioConIVA;
            private DateTime fechaInicio;
            private DateTime fechaFin;

            public int IdArticulo
            {
                get { return idArticulo; }
            }

            public string Descripcion
            {
                get { return descripcion; }
            }

            public decimal Descuento
            {
                get { return descuento; }
            }

            public decimal PrecioOferta
            {
                get { return descuento; }
            }

            public DateTime FechaInicio
            {
                get { return fechaInicio; }
            }

            public DateTime FechaFin
            {
                get { return fechaFin; }
            }

            public string Operacion
            {
                get { return operacion; }
            }

            /// <summary>
            /// This overload leaves Operacion null, and the seven-argument overload also sets it.
            /// </summary>
            public Oferta(int idArticulo_, string descripcion_, decimal precioConIVA_, decimal descuento_, DateTime fechaInicio_, DateTime fechaFin_)
            {
                this.idArticulo = idArticulo_;
                this.descripcion = descripcion_;
                this.precioConIVA = precioConIVA_;
                this.descuento = descuento_;
                this.fechaInicio = fechaInicio_;
                this.fechaFin = fechaFin_;
            }

            public Oferta(int idArticulo_, string descripcion_, decimal precioConIVA_, decimal descuento_, DateTime fechaInicio_, DateTime fechaFin_, string operacion_)
            {
                this.idArticulo = idArticulo_;
                this.descripcion = descripcion_;
                this.precioConIVA = precioConIVA_;
                this.descuento = descuento_;
                this.fechaInicio = fechaInicio_;
                this.fechaFin = fechaFin_;
                this.operacion = operacion_;
            }
        }

        /// <summary>
        /// Holder linking an article id to an image path with an operation text.
        /// </summary>
        public class AutoImagen
        {
            private int idArticulo;
            private string ruta;
            private string operacion;

            public string Operacion
            {
                get { return operacion; }
                set { operacion = value; }
            }

            public int IdArticulo
            {
                get { return idArticulo; }
                set { idArticulo = value; }
            }

            public string Ruta
            {
                get { return ruta; }
                set { ruta = value; }
            }

            /// <summary>
            /// Lets callers fill the three properties one by one.
            /// </summary>
            public AutoImagen()
            {
            }

            public AutoImagen(int idArticulo_, string ruta_, string operacion_)
            {
                this.idArticulo = idArticulo_;
                this.ruta = ruta_;
                this.operacion = operacion_;
            }
        }

        /// <summary>
        /// Holds a direct-key number with, optionally, an article id and a section id. Values not
        /// passed to a constructor stay 0.
        /// </summary>
        public class TeclaDirectaRepetida
        {
            private int idArticulo;
            private int idSeccion;
            private int teclaDirecta;

            public TeclaDirectaRepetida()
            {
            }

            public TeclaDirectaRepetida(int idArticulo, int idSeccion, int teclaDirecta)
            {
                this.idArticulo = idArticulo;
                this.idSeccion = idSeccion;
                this.teclaDirecta = teclaDirecta;
            }

            /// <summary>
            /// Takes the key first and the article second, the reverse of the three-argument
            /// overload, which starts with the article.
            /// </summary>
            public TeclaDirectaRepetida(int teclaDirecta, int idArticulo)
            {
                this.idArticulo = idArticulo;
                this.teclaDirecta = teclaDirecta;
            }

            public TeclaDirectaRepetida(int teclaDirecta)
            {
                this.teclaDirecta = teclaDirecta;
            }

            public int IdArticulo
            {
                get { return idArticulo; }
                set { idArticulo = value; }
            }

            public int IdSeccion
            {
                get { return idSeccion; }
                set { idSeccion = value; }
            }

            public int TeclaDirecta
            {
                get { return teclaDirecta; }
                set { teclaDirecta = value; }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Called by ChequearValorCampo with 0, 1 or 2 while it reads date-related fields. The last
        /// call before AddCamposFechasYMinutos decides the appended value.
        /// </summary>
        public void SetFechaCaducidadActivada(int valor)
        {
            this.fechaCaducidadActivada = valor;
        }

        public void SetFechaExtraActivada(int valor)
        {
            this.fechaExtraActivada = valor;
        }

        public void SetFechaCongelacionActivada(int valor)
        {
            this.fechaCongelacionActivada = valor;
        }
        #endregion

        #region Public funtions
        /// <summary>
        /// Static entry point that reads one record into a new FileConfig whose listFields match
        /// dlBase.listFields by index. The source is chosen in this order: elemLinea when not null
        /// (XML), otherwise dlBase.separator when set (delimited), otherwise fixed positions in
        /// clinea or linea. tratar is updated after each field and reading stops at the first
        /// false. Errors are not thrown: hayError is set and a FileError is added to
        /// ficheroDiseniosImportacion.lstError.
        /// </summary>
        public static FileConfig CargarDatosLineaFichero(string linea, XmlElement elemLinea, ref FileConfig dlBase, out bool hayError, int numLinea, string fileName, ref bool tratar, bool existeFlagCargarLinea, ref GeneralConfig ficheroDiseniosImportacion, char[] clinea)
        {
            hayError = false;
            string nombreCampo = string.Empty;
            string tipoCampo = string.Empty;
            string sValor = string.Empty;
            int longLineaBytes = 0;
            // A fresh instance, so its private flags, sFieldsNoInsert and typeFile start at their
            // defaults for every record.
            FileConfig dlinea = new FileConfig();
            // Slots after a break below keep default Field values, with a null name and type.
            dlinea.listFields = new Field[dlBase.listFields.Length];

            try
            {
                if (elemLinea != null)
                {
                    // Turns the literal two characters \t from configuration into a tab on the
                    // shared base, so later records see the tab. It has no effect on XML reading
                    // itself.
                    if (dlBase.separator == "\\t")
                    {
                        dlBase.separator = "\t";
                    }
                    // Table of child element names and inner texts, so each design field can be
                    // looked up by name.
                    DataTable dtCamposXML = new DataTable();
                    dtCamposXML.Columns.Add(new DataColumn("CampoInicial", typeof(string)));
                    dtCamposXML.Columns.Add(new DataColumn("ValorXML", typeof(string)));

                    // Only direct children of the record element are read, and nested elements
                    // contribute their InnerText as one string.
                    foreach (XmlElement elemCampo in elemLinea)
                    {
                        DataRow drNuevaLineaXML = dtCamposXML.NewRow();
                        drNuevaLineaXML["CampoInicial"] = elemCampo.Name;
                        drNuevaLineaXML["ValorXML"] = elemCampo.InnerText;

                        dtCamposXML.Rows.Add(drNuevaLineaXML);
                    }

                    for(int i=0; i<dlBase.listFields.Length; i++)
                    {
                        Field campoDlInicial = new Field();
                        nombreCampo = dlBase.listFields[i].name;
                        campoDlInicial.initialField = dlBase.listFields[i].initialField;//Campo por el que se busca en la base del idioma
                        campoDlInicial.initialFieldParent = dlBase.listFields[i].initialFieldParent;
                        string bPrimerBusqueda = string.Empty;
                        // A field with a parent element is searched under the parent's name and
                        // then cut out of that element's text. Without a parent it is searched
                        // under its own name and used whole.
                        if (string.IsNullOrEmpty(campoDlInicial.initialFieldParent))
                        {
                            bPrimerBusqueda = campoDlInicial.initialField;
                        }
                        else
                        {
                            bPrimerBusqueda = campoDlInicial.initialFieldParent;
                        }

                        // Only the first element with the searched name is used. Later elements
                        // with the same name are ignored.
                        DataRow[] drBusqueda = dtCamposXML.Select("CampoInicial = '" + bPrimerBusqueda + "'");

                        if (drBusqueda.Length > 0)
                        {
                            if (string.IsNullOrEmpty(campoDlInicial.initialFieldParent))
                            {
                                // The whole element text is taken. When no element matches, value
                                // stays null.
                                campoDlInicial.value = drBusqueda[0]["ValorXML"];
                            }
                            else
                            {
                                campoDlInicial.initialLocation = dlBase.listFields[i].initialLocation;//Posición inicial del campo en la cadena
                                campoDlInicial.lenght = dlBase.listFields[i].lenght;//Longitud del campo
                                /*Obtenemos los valores de su posición y longitudo*/
                                int initialLocation = campoDlInicial.initialLocation;//Posicion inicial
                                int lenght = campoDlInicial.lenght;//Longitud

                                string valorXML = System.Convert.ToString(drBusqueda[0]["ValorXML"]);
                                // Shortens a slice that runs past the element text. For the text
                                // ABCDEF, offset 2 and length 10, the length becomes 4 and the
                                // value is CDEF.
                                if (initialLocation + lenght > valorXML.Length)
                                {
                                    lenght = valorXML.Length - initialLocation;
                                }
                                // An offset at or past the end makes the length 0 or negative, and
                                // the value is then left null.
                                if (lenght > 0)
                                {
                                    campoDlInicial.value = valorXML.Substring(initialLocation, lenght);
                                }
                            }
                        }
                        campoDlInicial.type = dlBase.listFields[i].type;
                        campoDlInicial.name = dlBase.listFields[i].name;
                        // groupArticle is copied only outside CS_1000 mode.
                        if (!Globales.CS_1000)
                        {
                            campoDlInicial.groupArticle = dlBase.listFields[i].groupArticle;
                        }
                        dlinea.listFields[i] = campoDlInicial;

                        // Checks after each field whether it is the upload flag with value 1. If
                        // so, the remaining fields are not read.
                        tratar = dlBase.HayTratarLineaUploadFlag(existeFlagCargarLinea, dlinea, i);
                        if (!tratar)
                        {
                            break;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(dlBase.separator))
                {
                    if (dlBase.separator == "\\t")
                    {
                        dlBase.separator = "\t";
                    }
                    // StringSplitOptions.None keeps empty columns, so two separators in a row
                    // still count as a column and later indexes stay aligned.
                    string[] arrCampos = linea.Split(new string[] { dlBase.separator }, StringSplitOptions.None);

                    for (int i = 0; i < dlBase.listFields.Length; i++)
                    {
                        Field campoDl = new Field();

                        nombreCampo = dlBase.listFields[i].name;

                        campoDl.initialLocationParent = dlBase.listFields[i].initialLocationParent;
                        campoDl.initialLocation = dlBase.listFields[i].initialLocation;
                        // With a parent column, initialLocation is a character offset inside that
                        // column. Without one, it is the column index itself.
                        if (!string.IsNullOrEmpty(campoDl.initialLocationParent))
                        {
                            /*Obtenemos los valores de su posición y longitudo*/
                            int initialLocation = campoDl.initialLocation;//Posicion inicial
                            campoDl.lenght = dlBase.listFields[i].lenght;//Longitud
                            int lenght = campoDl.lenght;//Longitud

                            // initialLocationParent is the column index as text. With parent 2,
                            // offset 3 and length 4 on a column holding ABCDEFG, the value is
                            // DEFG, and with length 6 the length is shortened to 4.
                            string valorParte = arrCampos[System.Convert.ToInt32(campoDl.initialLocationParent)];
                            if (initialLocation + lenght > valorParte.Length)
                            {
                                lenght = valorParte.Length - initialLocation;
                            }
                            if (lenght > 0)
                            {
                                campoDl.value = valorParte.Substring(initialLocation, lenght);
                            }
                        }
                        else
                        {
                            // A design column index beyond the split count raises an index
                            // exception. The catch below turns it into an error naming this field.
                            campoDl.value = arrCampos[campoDl.initialLocation];
                        }
                        campoDl.type = dlBase.listFields[i].type;
                        campoDl.name = dlBase.listFields[i].name;
                        campoDl.lenght = dlBase.listFields[i].lenght;
                        // lenghtCode is copied only in delimited mode and outside CS_1000.
                        // AplicarSeccionMasCodigo reads it later.
                        if (!Globales.CS_1000)
                        {
                            campoDl.groupArticle = dlBase.listFields[i].groupArticle;
                            campoDl.lenghtCode = dlBase.listFields[i].lenghtCode;
                        }
                        dlinea.listFields[i] = campoDl;

                        tratar = dlBase.HayTratarLineaUploadFlag(existeFlagCargarLinea, dlinea, i);
                        if (!tratar)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Fixed-width mode. Each field is a substring at initialLocation of lenght
                    // characters, shortened at the line end.
                    for (int i = 0; i < dlBase.listFields.Length; i++)
                    {
                        bool bAnadir = true;
                        Field campoDl = new Field();

                        nombreCampo = dlBase.listFields[i].name;
                        tipoCampo = dlBase.listFields[i].type;
                        campoDl.initialLocation = dlBase.listFields[i].initialLocation;//Posición inicial del campo en la cadena
                        campoDl.lenght = dlBase.listFields[i].lenght;//Longitud del campo

                        /*Obtenemos los valores de su posición y longitudo*/
                        int initialLocation = campoDl.initialLocation;//Posicion inicial
                        // When clinea is given, values are cut from its bytes in the
                        // Encoding.Default encoding and decoded by TransformarBytesMiteviaAValor.
                        // Otherwise they are cut from the linea string.
                        if (clinea != null)
                        {
                            // The bound is the number of chars in clinea, while the copy below
                            // works on the encoded bytes.
                            longLineaBytes = clinea.GetLength(0);
                            if (initialLocation < longLineaBytes)
                            {
                                int lenght = campoDl.lenght;//Longitud
                                if (initialLocation + lenght > longLineaBytes)
                                {
                                    lenght = longLineaBytes - initialLocation;
                                }
                                if (lenght > 0)
                                {
                                      byte[] bTextoCampo = new byte[lenght];
                                      // Encodes the whole clinea again for each field, then copies
                                      // lenght bytes starting at initialLocation.
                                      Buffer.BlockCopy(Encoding.Default.GetBytes(clinea), initialLocation, bTextoCampo, 0, lenght);
                                      sValor = dlBase.TransformarBytesMiteviaAValor(nombreCampo, tipoCampo, bTextoCampo);
                                      campoDl.value = sValor;
                                }
                            }
                        }
                        else
                        {
                            longLineaBytes = linea.Length;
                            if (initialLocation < longLineaBytes)
                            {
                                int lenght = campoDl.lenght;//Longitud
                                if (initialLocation + lenght > longLineaBytes)
                                {
                                    lenght = longLineaBytes - initialLocation;
                                }
                                if (lenght > 0)
                                {
                                    sValor = linea.Substring(initialLocation, lenght);
                                    // Only STRING types lose trailing padding. Numbers and dates
                                    // keep their spaces for the checks to handle.
                                    if (tipoCampo.Contains(TipoDato.STRING.ToString()))
                                    {
                                        sValor = sValor.TrimEnd();
                                    }
                                    campoDl.value = sValor;
                                }
                            }
                            else
                            {
                                // The line ends before this field starts. By default reading stops
                                // here (tratar false), with two exceptions handled below.
                                bAnadir = false;
                                if (tipoCampo.Contains(TipoDato.STRING.ToString()))
                                {
                                    // A STRING field whose name already appeared earlier in the
                                    // design gets an empty value and does not stop reading.
                                    // JuntarCamposTextoRepetidos concatenates such repeats later.
                                    for (int j = 0; j < i; j++)
                                    {
                                        if (dlBase.listFields[j].name.Equals(nombreCampo))
                                        {
                                            bAnadir = true;
                                            break;
                                        }
                                    }
                                    campoDl.value = string.Empty;
                                }
                                if (!bAnadir)
                                {
                                    // The last design field may be missing: it is kept but marked
                                    // excluded and listed in sFieldsNoInsert. dlinea is new, so
                                    // its typeFile still holds the default ARTICLES.
                                    if (dlinea.typeFile == TypeDataFile.ARTICLES && i == (dlBase.listFields.Length - 1))
                                    {
                                        campoDl.notInsert = "1";
                                        if (!dlinea.sFieldsNoInsert.Contains(nombreCampo + ";"))
                                        {
                                            dlinea.sFieldsNoInsert += nombreCampo + ";";
                                        }
                                        bAnadir = true;
                                    }
                                }
                            }
                        }

                        // A kept field receives its name, type and, outside CS_1000, groupArticle,
                        // and then the upload-flag check runs on it.
                        if (bAnadir)
                        {
                            campoDl.name = nombreCampo;
                            campoDl.type = dlBase.listFields[i].type;
                            if (!Globales.CS_1000)
                            {
                                campoDl.groupArticle = dlBase.listFields[i].groupArticle;
                            }
                            dlinea.listFields[i] = campoDl;
                            tratar = dlBase.HayTratarLineaUploadFlag(existeFlagCargarLinea, dlinea, i);
                        }
                        else
                        {
                            // A field that cannot be placed ends reading of this record with
                            // tratar false.
                            tratar = false;
                        }
                        if (!tratar)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading, such as a bad index or Substring range, becomes one
                // FileError carrying the name of the field being read. The partly filled dlinea is
                // still returned.
                hayError = true;
                FileError fError = new FileError();
                // DevuelveLineaFichero turns the zero-based counter into a one-based line number.
                fError.line = dlBase.DevuelveLineaFichero(numLinea, fileName);
                fError.name = nombreCampo;
                fError.value = string.Empty;
                fError.descriptionError = "Cargar datos fichero -> " + ex.Message;
                ficheroDiseniosImportacion.lstError.Add(fError);
            }

            return dlinea;
        }

        /// <summary>
        /// Decodes a fixed-width byte slice. Text fields are decoded as characters, and everything
        /// else is written as hexadecimal digits, two per byte. Because &amp;&amp; binds tighter
        /// than ||, the text path is taken for (STRING type and name not TEXTO1) or name IDTIPO,
        /// compared without case.
        /// </summary>
        private string TransformarBytesMiteviaAValor(string nombreCampo, string tipoCampo, byte[] bTextoCampo)
        {
            string sValor = string.Empty;
            if (tipoCampo.Contains(TipoDato.STRING.ToString()) && nombreCampo.ToUpper() != "TEXTO1" || nombreCampo.ToUpper() == "IDTIPO")
            {
                sValor = new string(Encoding.Default.GetChars(bTextoCampo));
            }
            else
            {
                // Each byte becomes two uppercase hex digits. The bytes 0x01, 0x23, 0x4F give
                // 01234F.
                for (int i = 0; i < bTextoCampo.GetLength(0); i++)
                {
                    int aux = 0;
                    // Parsing the byte's decimal text always succeeds, so aux is the byte value
                    // itself.
                    int.TryParse(System.Convert.ToString(bTextoCampo[i]), out aux);
                    string valor = aux.ToString("X");
                    if (valor.Length == 1)
                    {
                        valor = "0" + valor;
                    }
                    sValor = sValor + valor;
                }
                // A trailing F is dropped, so 01234F becomes 01234. Only one F is removed, and
                // only from the end.
                if (sValor.LastIndexOf('F') == (sValor.Length - 1))
                {
                    sValor = sValor.Substring(0, sValor.Length - 1);
                }
            }
            return sValor;
        }

        /// <summary>
        /// Builds the full path a processed file is moved to. The name is a timestamp plus '_' plus
        /// the original name, unless processedDefault is 0 with a processedFile pattern. The folder
        /// is pathRGI\sRenamedDirectory, unless processedFolder is set. Errors are logged through
        /// LogApl and rethrown.
        /// </summary>
        public string ObtenerProcessedFile(string fileName, string pathRGI)
        {
            string sProcessedFile = string.Empty;
            try
            {
                //Data de la importación
                string sDate = DateTime.Now.ToString(sRenamedFileNameDateFormat) + "_" + Path.GetFileName(fileName);
                // sExtension includes the dot, for example .txt, and is cut out of the name to get
                // the bare name for the '*' pattern.
                string sExtension = Path.GetExtension(fileName);
                string sFileWithoutExtension = Path.GetFileName(fileName);
                if (!string.IsNullOrEmpty(sExtension))
                {
                    sFileWithoutExtension = sFileWithoutExtension.Replace(sExtension, "");
                }

                //Por defecto el directorio de RGI
                string sProcessedFolder = pathRGI + "\\" + sRenamedDirectory;

                // Starts at 1, so the timestamp name is used unless a processedFile pattern exists
                // and processedDefault is 0.
                int intProcessedDefault = 1;
                if (processedFile != null)
                {
                    // processedDefault is an int, so its text is never empty and the parse always
                    // succeeds.
                    if (!string.IsNullOrEmpty(System.Convert.ToString(processedDefault)))
                    {
                        int.TryParse(System.Convert.ToString(processedDefault), out intProcessedDefault);
                    }
                }
                if (intProcessedDefault == 0)
                {
                    string processedExtension = Path.GetExtension(processedFile);
                    // For the pattern OK_*.* and the file precios.txt, the bare part OK_* becomes
                    // OK_precios and the extension .* becomes .txt, giving OK_precios.txt with no
                    // timestamp.
                    sDate = Path.GetFileNameWithoutExtension(processedFile).Replace("*", sFileWithoutExtension) + processedExtension.Replace(".*", sExtension); 
                }

                if (!string.IsNullOrEmpty(processedFolder))
                {
                    // Path.Combine returns processedFolder unchanged when it is rooted, so an
                    // absolute folder overrides pathRGI.
                    sProcessedFolder = Path.Combine(pathRGI, processedFolder);
                }
                // The result is the folder joined with the chosen name. Nothing is created or
                // moved here.
                sProcessedFile = Path.Combine(sProcessedFolder, sDate);
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("Funcion: ObtenerProcessedFile, Error: " + ex.Message);
                throw ex;
            }
            return sProcessedFile;
        }

        /// <summary>
        /// Builds the same name as ObtenerProcessedFile, but places it under an imgError subfolder.
        /// Here a set processedFolder replaces pathRGI\sRenamedDirectory as given, without being
        /// combined with pathRGI.
        /// </summary>
        public string ObtenerErrorProcessedFile(string fileName, string pathRGI)
        {
            string sProcessedFile = string.Empty;
            try
            {
                //Data de la importación
                string sDate = DateTime.Now.ToString(sRenamedFileNameDateFormat) + "_" + Path.GetFileName(fileName);
                string sExtension = Path.GetExtension(fileName);
                string sFileWithoutExtension = Path.GetFileName(fileName);
                if (!string.IsNullOrEmpty(sExtension))
                {
                    sFileWithoutExtension = sFileWithoutExtension.Replace(sExtension, "");
                }

                //Por defecto el directorio de RGI
                string sProcessedFolder = pathRGI + "\\" + sRenamedDirectory;

                int intProcessedDefault = 1;
                if (processedFile != null)
                {
                    if (!string.IsNullOrEmpty(System.Convert.ToString(processedDefault)))
                    {
                        int.TryParse(System.Convert.ToString(processedDefault), out intProcessedDefault);
                    }
                }
                if (intProcessedDefault == 0)
                {
                    string processedExtension = Path.GetExtension(processedFile);
                    sDate = Path.GetFileNameWithoutExtension(processedFile).Replace("*", sFileWithoutExtension) + processedExtension.Replace(".*", sExtension);
                }

                if (!string.IsNullOrEmpty(processedFolder))
                {
                    sProcessedFolder = processedFolder;
                }
                // Joined with backslashes rather than Path.Combine. For the folder D and the name
                // N, the result is D\imgError\N.
                sProcessedFile = sProcessedFolder + "\\imgError\\" + sDate;
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog("Funcion: ObtenerProcessedFile, Error: " + ex.Message);
                throw ex;
            }
            return sProcessedFile;
        }

        /// <summary>
        /// Returns false, meaning the record is not to be processed, only when the flag feature is
        /// on and field i is a FLAG_UPLOAD field whose transformed value reads "1". Every other
        /// field returns true.
        /// </summary>
        private bool HayTratarLineaUploadFlag(bool existeFlagCargarLinea, FileConfig dLinea, int i)
        {
            bool ret = true;
            if (existeFlagCargarLinea)
            {
                if (dLinea.listFields[i].type.Equals(TipoDato.FLAG_UPLOAD.ToString()))
                {
                    // The per-record copy has no rules of its own yet, so the base's
                    // transformationsConfig is attached before transforming.
                    dLinea.transformationsConfig = this.transformationsConfig;
                    // Passed by ref, so a no-import rule may mark the record's field excluded
                    // during this check.
                    if (System.Convert.ToString(dLinea.ObtenerValorTransformadoCampo(ref dLinea.listFields[i])) == "1")
                    {
                        ret = false;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// True when any design field has type FLAG_UPLOAD. The result is meant for the
        /// existeFlagCargarLinea argument of CargarDatosLineaFichero.
        /// </summary>
        public bool HayFlagCargarLinea()
        {
            bool ret = false;
            foreach (Field campo in this.listFields)
            {
                if (campo.type.Equals(TipoDato.FLAG_UPLOAD.ToString()))
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Processes one record loaded by CargarDatosLineaFichero and returns true when any error
        /// was added to lstError. Every field is checked even after a failure, so one line can
        /// report several errors. The later steps (section prefix, offer dates, pack check) run
        /// only while no error has occurred. Field values end up as SQL literal text or bools.
        /// </summary>
        public bool TratarDatosLineaFichero(List<FileError> lstError, List<FileWarning> lstWarning, int contLinea, string fileName, TypeDataFile tipoFichero, int seccionMasCodigo, Globales.Cliente CLIENTE_ACTUAL, DataTable dtSeccionesEquivalentes)
        {
            Article articleUtils = new Article();
            bool hayError = false;
            DataRow drFechaOfertaTemporal = null;
            // Merging runs first, so only the last of several same-named text fields keeps the
            // combined text, and the transformations see the full text.
            JuntarCamposTextoRepetidos();
            // Offer dates are only collected outside CS_1000, and only for TEMPORARYOFFERS files.
            if (!Globales.CS_1000 && tipoFichero == TypeDataFile.TEMPORARYOFFERS)
            {
                drFechaOfertaTemporal = NuevaTablaOfertasTemporales();
            }
            
            for (int i = 0; i < listFields.Length; i++)
            {
                // For the MITEVIA client on CS_1000, IdSeccion is mapped through
                // dtSeccionesEquivalentes and the transformations are skipped for it. Every other
                // field goes through ObtenerValorTransformadoCampo.
                if (Globales.CS_1000 && CLIENTE_ACTUAL == Globales.Cliente.MITEVIA && listFields[i].name.ToUpper() == FileConfig.CAMPO_IDSECCION.ToUpper())
                {
                    int idSeccionClienteMITEVIA = 0;
                    int.TryParse(System.Convert.ToString(listFields[i].value), out idSeccionClienteMITEVIA);
                    listFields[i].value = ObtenerSeccionEquivalente(idSeccionClienteMITEVIA, dtSeccionesEquivalentes);
                }
                else
                {
                    listFields[i].value = ObtenerValorTransformadoCampo(ref listFields[i]);
                }
            }

            // The tare is fixed after the transformations, so a transformed IdTipo counts, and
            // before the checks, so a TaraFija changed to DECIMAL_0 is parsed with that type.
            TrataTaraArticulo();

            // ChequearValorCampo receives each Field by value, so its result comes back through
            // valorCampoSalida. Its side effects on the date flags are what
            // AddCamposFechasYMinutos uses below.
            for (int i = 0; i < listFields.Length; i++)
            {
                /*verificar todos los campos*/
                object valorCampoSalida;
                if (!ChequearValorCampo(articleUtils, listFields[i], lstError, lstWarning, contLinea, out valorCampoSalida, fileName))
                {
                    listFields[i].value = valorCampoSalida;
                    if (!Globales.CS_1000 && tipoFichero == TypeDataFile.TEMPORARYOFFERS)
                    {
                        // Uses the checked text, for example 'yyyy-MM-dd' for a date or a plain
                        // number for a day, which GuardarCampoParcialFechaOfertaTemporal then
                        // parses.
                        GuardarCampoParcialFechaOfertaTemporal(listFields[i].name, valorCampoSalida, i, ref drFechaOfertaTemporal);
                    }
                }
                else
                {
                    // The failed field keeps its unchecked value.
                    hayError = true;
                }
            }

            if (!hayError)
            {
                // Runs after the checks, so IdSeccion already holds its output text and IdArticulo
                // is checked again after prefixing.
                hayError = AplicarSeccionMasCodigo(seccionMasCodigo, articleUtils, lstError, lstWarning, contLinea, fileName);
            }

            if (!Globales.CS_1000)
            {
                if (!hayError && tipoFichero == TypeDataFile.TEMPORARYOFFERS)
                {
                    hayError = AplicarFechaOfertaTemporal(drFechaOfertaTemporal, lstError, contLinea, fileName);
                }

                if (!hayError)
                {
                    // Only outside CS_1000. It may set IdTipo to Pack with a warning, or fail the
                    // line when a Pack article's id differs from its PluPack.
                    hayError = ErrorImportacionPack(lstError, lstWarning, contLinea, fileName);
                }
            }

            // Appends Minutos* and *Activada fields only when the matching fields were seen during
            // checking. These appended values are not checked again.
            if (!hayError && tipoFichero == TypeDataFile.ARTICLES)
            {
                this.AddCamposFechasYMinutos(this.hayHorasMinutosCaducidad, this.hayHorasMinutosExtra, this.hayHorasMinutosCongelacion, this.hayCampoCaducidad, this.hayCampoExtra, this.hayCampoCongelacion);
            }
            // The eight extra nutritional fields are added only when EsEvlanix is set and some
            // nutritional *_1 value was checked.
            if (!hayError && Globales.EsEvlanix && tipoFichero == TypeDataFile.ARTICLES && this.hayNutricionales)
            {
                this.AddCamposNutricionalesEvlanix();
            }
            return hayError;
        }

        /// <summary>
        /// Simpler path for traceability records: the transformations, then
        /// ChequearValorCampoTrazabilidad for every field. Returns true when any field failed, with
        /// no tare, merge, section or appended fields.
        /// </summary>
        public bool TratarDatosLineaFicheroTrazabilidad(List<FileError> lstError, List<FileWarning> lstWarning, int contLinea, string fileName, TypeDataFile tipoFichero, int seccionMasCodigo)
        {
            bool hayError = false;

            for (int i = 0; i < listFields.Length; i++)
            {
                // Unlike the other paths, repeated text fields are not merged here before
                // transforming.
                listFields[i].value = ObtenerValorTransformadoCampo(ref listFields[i]);
            }

            for (int i = 0; i < listFields.Length; i++)
            {
                /*verificar todos los campos*/
                object valorCampoSalida;
                if (!ChequearValorCampoTrazabilidad(listFields[i], lstError, lstWarning, contLinea, out valorCampoSalida, fileName))
                {
                    listFields[i].value = valorCampoSalida;
                }
                else
                {
                    hayError = true;
                }
            }
            return hayError;
        }

        /// <summary>
        /// Appends TextoNutricional2_2 to TextoNutricional9_2 at the end of listFields, one resize
        /// per field. Each value is the quoted percentage computed during checking, or "NULL", and
        /// is used as it stands without another check.
        /// </summary>
        private void AddCamposNutricionalesEvlanix()
        {
            // Appended even when the design already has a field with the same name.
            System.Array.Resize(ref this.listFields, this.listFields.Length + 1);
            Field campoNuevo = new Field();
            campoNuevo.name = "TextoNutricional2_2";
            campoNuevo.value = this.textoNutricional2_2;
            campoNuevo.type = "STRING";
            campoNuevo.lenght = 0;
            this.listFields[this.listFields.Length - 1] = campoNuevo;

            System.Array.Resize(ref this.listFields, this.listFields.Length + 1);
            campoNuevo = new Field();
            campoNuevo.name = "TextoNutricional3_2";
            campoNuevo.value = this.textoNutricional3_2;
            campoNuevo.type = "STRING";
            campoNuevo.lenght = 0;
            this.listFields[this.listFields.Length - 1] = campoNuevo;

            System.Array.Resize(ref this.listFields, this.listFields.Length + 1);
            campoNuevo = new Field();
            campoNuevo.name = "TextoNutricional4_2";
            campoNuevo.value = this.textoNutricional4_2;
            campoNuevo.type = "STRING";
            campoNuevo.lenght = 0;
            this.listFields[this.listFields.Length - 1] = campoNuevo;

            System.Array.Resize(ref this.listFields, this.listFields.Length + 1);
            campoNuevo = new Field();
            campoNuevo.name = "TextoNutricional5_2";
            campoNuevo.value = this.textoNutricional5_2;
            campoNuevo.type = "STRING";
            campoNuevo.lenght = 0;
            this.listFields[this.listFields.Length - 1] = campoNuevo;

            System.Array.Resize(ref this.listFields, this.listFields.Length + 1);
            campoNuevo = new Field();
            campoNuevo.name = "TextoNutricional6_2";
            campoNuevo.value = this.textoNutricional6_2;
            campoNuevo.type = "STRING";
            campoNuevo.lenght = 0;
            this.listFields[this.listFields.Length - 1] = campoNuevo;

            System.Array.Resize(ref this.listFields, this.listFields.Length + 1);
            campoNuevo = new Field();
            campoNuevo.name = "TextoNutricional7_2";
            campoNuevo.value = this.textoNutricional7_2;
            campoNuevo.type = "STRING";
            campoNuevo.lenght = 0;
            this.listFields[this.listFields.Length - 1] = campoNuevo;

            System.Array.Resize(ref this.listFields, this.listFields.Length + 1);
            campoNuevo = new Field();
            campoNuevo.name = "TextoNutricional8_2";
            campoNuevo.value = this.textoNutricional8_2;
            campoNuevo.type = "STRING";
            campoNuevo.lenght = 0;
            this.listFields[this.listFields.Length - 1] = campoNuevo;

            System.Array.Resize(ref this.listFields, this.listFields.Length + 1);
            campoNuevo = new Field();
            campoNuevo.name = "TextoNutricional9_2";
            campoNuevo.value = this.textoNutricional9_2;
            campoNuevo.type = "STRING";
            campoNuevo.lenght = 0;
            this.listFields[this.listFields.Length - 1] = campoNuevo;
        }

        /// <summary>
        /// Variant of TratarDatosLineaFichero for Tormelia files. Transformations apply only to
        /// full-length values. The text pairs Texto1/2, Texto3/4 and Texto5/6 are each joined and
        /// split again at 24 characters, IdArticulo is rebuilt from the section, and some EAN
        /// values get placeholder tails. Returns true on any error, and has no pack check and no
        /// nutritional fields.
        /// </summary>
        public bool TratarDatosLineaFicheroTormelia(List<FileError> lstError, List<FileWarning> lstWarning, int contLinea, string fileName, TypeDataFile tipoFichero, int seccionMasCodigo)
        {
            Article articleUtils = new Article();
            bool hayError = false;

            DataRow drFechaOfertaTemporal = null;

            int idArticulo = 0;
            int idSeccion = 0;
            string texto = string.Empty;
            string texto2 = string.Empty;
            string texto3 = string.Empty;
            string eanScanner = string.Empty;

            // Repeated text fields are merged before the pairs are joined below.
            JuntarCamposTextoRepetidos();

            if (!Globales.CS_1000 && tipoFichero == TypeDataFile.TEMPORARYOFFERS)
            {
                drFechaOfertaTemporal = NuevaTablaOfertasTemporales();
            }

            for (int i = 0; i < listFields.Length; i++)
            {
                // A rule is applied only when the value's length equals the design length. A value
                // that is shorter or longer stays as read.
                if (TieneTransformacion(listFields[i]))
                {
                    // value.ToString() needs a non-null value. A field left null by loading would
                    // throw here.
                    if (listFields[i].value.ToString().Length == listFields[i].lenght)
                    {
                        listFields[i].value = ObtenerValorTransformadoCampo(ref listFields[i]);
                    }
                }
            }

            TrataTaraArticulo();

            // Collects the values used to rebuild fields after checking. The Texto pairs are
            // joined in list order, so Texto1 text comes before Texto2 text when Texto1 is listed
            // first.
            for (int i = 0; i < listFields.Length; i++)
            {
                if (listFields[i].name.Equals(CAMPO_IDARTICULO))
                {
                    int.TryParse(System.Convert.ToString(listFields[i].value), out idArticulo);
                }
                else if (listFields[i].name.Equals(CAMPO_IDSECCION))
                {
                    int.TryParse(System.Convert.ToString(listFields[i].value), out idSeccion);
                }
                else if (listFields[i].name.Equals("Texto1") || listFields[i].name.Equals("Texto2"))
                {
                    texto += System.Convert.ToString(listFields[i].value);
                }
                else if (listFields[i].name.Equals("Texto3") || listFields[i].name.Equals("Texto4"))
                {
                    texto2 += System.Convert.ToString(listFields[i].value);
                }
                else if (listFields[i].name.Equals("Texto5") || listFields[i].name.Equals("Texto6"))
                {
                    texto3 += System.Convert.ToString(listFields[i].value);
                }
                else if (listFields[i].name.Equals(CAMPO_EANSCANNER))
                {
                    eanScanner = System.Convert.ToString(listFields[i].value);
                    // A blank barcode becomes thirteen zeros, which later counts as no barcode to
                    // rewrite.
                    if (string.IsNullOrEmpty(eanScanner.Trim()))
                    {
                        eanScanner = new string('0', 13);
                    }
                }
                else if (!listFields[i].name.Equals(CAMPO_TECLADIRECTA))
                {
                    // All other fields except TeclaDirecta are right-trimmed here. Then empty
                    // INTEGER fields, other than IdTipo, and empty DECIMAL types become 0 instead
                    // of NULL.
                    listFields[i].value = System.Convert.ToString(listFields[i].value).TrimEnd();
                    if (listFields[i].type.Contains(TipoDato.INTEGER.ToString())
                        && string.IsNullOrEmpty(System.Convert.ToString(listFields[i].value)) && !"IdTipo".Equals(listFields[i].name))
                    {
                        listFields[i].value = 0;
                    }
                    else if (listFields[i].type.Contains(TipoDato.DECIMAL.ToString()) && string.IsNullOrEmpty(System.Convert.ToString(listFields[i].value)))
                    {
                        listFields[i].value = 0;
                    }
                }
            }

            // Builds IdArticulo as two section digits followed by four article digits. Section 3
            // with article 45 gives 030045, stored as 30045. An article of 12345 gives 312345,
            // because ToString("0000") never truncates.
            if (idSeccion > 0 && idArticulo > 0)
            {
                idArticulo = System.Convert.ToInt32(idSeccion.ToString("00") + idArticulo.ToString("0000"));
            }

            // Only full barcodes that are not the all-zero placeholder are rewritten.
            if (!string.IsNullOrEmpty(eanScanner) && eanScanner != new string('0', 13) && eanScanner.Length >= 13)
            {
                // A 13-digit value starting 02 with six zeros from position 7 keeps its first
                // seven characters and gets the literal tail YYYYYQ, so 0212345000000 becomes
                // 0212345YYYYYQ. A 26 prefix gets the tail EEEEEQ.
                if (eanScanner.Substring(0, 2) == "02" && eanScanner.Substring(7, 6) == "000000")
                {
                    eanScanner = eanScanner.Substring(0, 7) + "YYYYYQ";
                }
                if (eanScanner.Substring(0, 2) == "26" && eanScanner.Substring(7, 6) == "000000")
                {
                    eanScanner = eanScanner.Substring(0, 7) + "EEEEEQ";
                }
            }

            // A joined text longer than 24 characters gets char 8 inserted at index 23. A
            // 28-character text becomes 29 characters: 23 characters, char 8, then the other 5.
            texto = texto.TrimEnd();
            if (!string.IsNullOrEmpty(texto) && texto.TrimEnd().Length > 24)
            {
                texto = texto.Substring(0, 23) + System.Convert.ToChar(8).ToString() + texto.Substring(23);
            }

            texto2 = texto2.TrimEnd();
            if (!string.IsNullOrEmpty(texto2) && texto2.Length > 24)
            {
                texto2 = texto2.Substring(0, 23) + System.Convert.ToChar(8).ToString() + texto2.Substring(23);
            }

            texto3 = texto3.TrimEnd();
            if (!string.IsNullOrEmpty(texto3) && texto3.Length > 24)
            {
                texto3 = texto3.Substring(0, 23) + System.Convert.ToChar(8).ToString() + texto3.Substring(23);
            }

            for (int i = 0; i < listFields.Length; i++)
            {
                /*verificar todos los campos*/
                object valorCampoSalida;
                // The value from ChequearValorCampo is only a pass or fail signal for the fields
                // rebuilt below. Their output is built here, with the same quoting, instead.
                if (!ChequearValorCampo(articleUtils, listFields[i], lstError, lstWarning, contLinea, out valorCampoSalida, fileName))
                {
                    // A positive idArticulo replaces the checked value, as an int, whether or not
                    // the section prefix was applied.
                    if (listFields[i].name.Equals(CAMPO_IDARTICULO) && idArticulo > 0)
                    {
                        listFields[i].value = idArticulo;
                    }
                    else if (listFields[i].name.Equals(CAMPO_EANSCANNER) && !string.IsNullOrEmpty(eanScanner))
                    {
                        // Quoted like the other text: backslashes doubled, single quotes doubled,
                        // and single quotes around it.
                        listFields[i].value = "'" + eanScanner.Replace("\\", "\\\\").Replace("'", "''") + "'";
                    }
                    else if (listFields[i].name.Equals("Texto1") && !string.IsNullOrEmpty(texto))
                    {
                        // The first field of a pair gets the first 24 characters, so with the char
                        // 8 at index 23 it holds 23 visible characters plus char 8. A text of
                        // exactly 24 characters fits whole, and its partner gets ''.
                        if (texto.Length > 24)
                        {
                            listFields[i].value = "'" + texto.Substring(0, 24).Replace("\\", "\\\\").Replace("'", "''") + "'";
                        }
                        else
                        {
                            listFields[i].value = "'" + texto.Replace("\\", "\\\\").Replace("'", "''") + "'";
                        }
                    }
                    else if (listFields[i].name.Equals("Texto2") && !string.IsNullOrEmpty(texto))
                    {
                        // The second field of the pair gets everything from index 24, or '' when
                        // the joined text fits in 24.
                        listFields[i].value = "'" + (texto.Length > 24 ? texto.Substring(24) : string.Empty).Replace("\\", "\\\\").Replace("'", "''") + "'";
                    }
                    else if (listFields[i].name.Equals("Texto3") && !string.IsNullOrEmpty(texto2))
                    {
                        if (texto2.Length > 24)
                        {
                            listFields[i].value = "'" + texto2.Substring(0, 24).Replace("\\", "\\\\").Replace("'", "''") + "'";
                        }
                        else
                        {
                            listFields[i].value = "'" + texto2.Replace("\\", "\\\\").Replace("'", "''") + "'";
                        }
                    }
                    else if (listFields[i].name.Equals("Texto4") && !string.IsNullOrEmpty(texto2))
                    {
                        listFields[i].value = "'" + (texto2.Length > 24 ? texto2.Substring(24) : string.Empty).Replace("\\", "\\\\").Replace("'", "''") + "'";
                    }
                    else if (listFields[i].name.Equals("Texto5") && !string.IsNullOrEmpty(texto3))
                    {
                        if (texto3.Length > 24)
                        {
                            listFields[i].value = "'" + texto3.Substring(0, 24).Replace("\\", "\\\\").Replace("'", "''") + "'";
                        }
                        else
                        {
                            listFields[i].value = "'" + texto3.Replace("\\", "\\\\").Replace("'", "''") + "'";
                        }
                    }
                    else if (listFields[i].name.Equals("Texto6") && !string.IsNullOrEmpty(texto3))
                    {
                        listFields[i].value = "'" + (texto3.Length > 24 ? texto3.Substring(24) : string.Empty).Replace("\\", "\\\\").Replace("'", "''") + "'";
                    }
                    else
                    {
                        listFields[i].value = valorCampoSalida;
                    }

                    // Offer date parts are taken from the check output, not from the rebuilt
                    // values above.
                    if (!Globales.CS_1000 && tipoFichero == TypeDataFile.TEMPORARYOFFERS)
                    {
                        GuardarCampoParcialFechaOfertaTemporal(listFields[i].name, valorCampoSalida, i, ref drFechaOfertaTemporal);
                    }
                }
                else
                {
                    hayError = true;
                }
            }

            if (!hayError)
            {
                hayError = AplicarSeccionMasCodigo(seccionMasCodigo, articleUtils, lstError, lstWarning, contLinea, fileName);
            }

            // Outside CS_1000, ARTICLES records still get the Minutos* and *Activada fields. There
            // is no Evlanix step in this path.
            if (!Globales.CS_1000)
            {
                if (!hayError && tipoFichero == TypeDataFile.TEMPORARYOFFERS)
                {
                    hayError = AplicarFechaOfertaTemporal(drFechaOfertaTemporal, lstError, contLinea, fileName);
                }

                if (!hayError && tipoFichero == TypeDataFile.ARTICLES)
                {
                    this.AddCamposFechasYMinutos(this.hayHorasMinutosCaducidad, this.hayHorasMinutosExtra, this.hayHorasMinutosCongelacion, this.hayCampoCaducidad, this.hayCampoExtra, this.hayCampoCongelacion);
                }
            }

            return hayError;
        }

        /// <summary>
        /// Applies the first matching FieldTransformation for campo.name and returns the new value,
        /// or the original one when no rule applies. It may mark campo excluded (a no-import rule)
        /// through ref and the sFieldsNoInsert list. INTEGER fields use whole-value matching. Other
        /// types replace substrings or patterns inside the value.
        /// </summary>
        public object ObtenerValorTransformadoCampo(ref Field campo)
        {
            object valor = campo.value;
            // Fields already excluded are returned unchanged.
            if (campo.notInsert == null)
            {
                if (transformationsConfig != null)
                {
                    foreach (TransformationsConfig.FieldTransformation ft in transformationsConfig.listFields)
                    {
                        if (ft != null)
                        {
                            // Only the first FieldTransformation with this name is used. Both
                            // branches leave the outer loop with break.
                            if (ft.name.Equals(campo.name))
                            {
                                // Integer rules replace the whole value. The first rule whose
                                // original equals the trimmed text, or equals it as an integer
                                // (007 matches 7), wins, and the result is text.
                                if (campo.type == TipoDato.INTEGER.ToString())
                                {
                                    string sValor = System.Convert.ToString(campo.value);
                                    foreach (TransformationsConfig.Transformation T in ft.Transformations)
                                    {
                                        string sValTransformado = System.Convert.ToString(T.transformationvalue);
                                        string sValOriginal = System.Convert.ToString(T.originalvalue);
                                        // Rules whose original and replacement are equal are
                                        // skipped, in both branches.
                                        if (sValTransformado != sValOriginal)
                                        {
                                            if (sValor.Trim() == sValOriginal)
                                            {
                                                sValor = sValTransformado;
                                                break;
                                            }
                                            else
                                            {
                                                int iValorImportado = int.MinValue;
                                                int iValorOriginal = int.MinValue;
                                                if (int.TryParse(sValor, out iValorImportado) && int.TryParse(sValOriginal, out iValorOriginal) && iValorImportado == iValorOriginal)
                                                {
                                                    sValor = sValTransformado;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // When no rule matched, the value comes back as its text form.
                                    valor = sValor;
                                    break;
                                }
                                else
                                {
                                    String sValor = System.Convert.ToString(campo.value);
                                    int iLongitud = sValor.Length;
                                    // Picks a filler character that does not occur in the value:
                                    // '_', else '-', else '*', else 'Ç'. Matched spans are
                                    // overwritten with it so later rules cannot match inside text
                                    // already replaced.
                                    char cCharEspecial = '_';
                                    if (sValor.IndexOf(cCharEspecial) >= 0)
                                    {
                                        cCharEspecial = '-';
                                        if (sValor.IndexOf(cCharEspecial) >= 0)
                                        {
                                            cCharEspecial = '*';
                                            if (sValor.IndexOf(cCharEspecial) >= 0)
                                            {
                                                cCharEspecial = 'Ç';
                                            }
                                        }
                                    }
                                    // One row per original character. A match stores its
                                    // replacement on its first row and flags every row it covers,
                                    // so positions stay fixed even when the replacement's length
                                    // differs.
                                    DataTable dtTextoTransformado = new DataTable();
                                    dtTextoTransformado.Columns.Add("CampoTransformado", typeof(string));
                                    dtTextoTransformado.Columns.Add("Transformado", typeof(int));
                                    for (int x = 0; x < iLongitud; x++)
                                    {
                                        DataRow drNueva = dtTextoTransformado.NewRow();
                                        drNueva["CampoTransformado"] = string.Empty;
                                        drNueva["Transformado"] = 0;
                                        dtTextoTransformado.Rows.Add(drNueva);
                                    }
                                    bool yaTransformado = false;
                                    foreach (TransformationsConfig.Transformation T in ft.Transformations)
                                    {
                                        if (campo.notInsert == null)
                                        {
                                            // yaTransformado is set again for each rule. Paths
                                            // that leave the result as plain text (no-import,
                                            // default text, pattern EAN, too-short value) reset it
                                            // to false.
                                            yaTransformado = true;
                                            String sValTransformado = System.Convert.ToString(T.transformationvalue);
                                            // Rules may store special characters in their
                                            // hexadecimal form, and they are decoded before
                                            // comparing and inserting.
                                            sValTransformado = SustituirHexadecimalPorChar(sValTransformado, campo.name);
                                            String sValOriginal = System.Convert.ToString(T.originalvalue);
                                            if (sValTransformado != sValOriginal)
                                            {
                                                #region Si el valor a insertar es * -> no importar y el campo a tratar plu.PLUNumber coincide ok, no se inserta el campo, en otro caso sí
                                                // A no-import replacement on a value equal to the
                                                // original excludes the field from the insert. The
                                                // value itself is returned unchanged.
                                                if (sValTransformado == FuncionesComunes.CHAR_NO_IMPORTAR.ToString() && sValor.Trim() == sValOriginal)
                                                {
                                                    yaTransformado = false;
                                                    campo.notInsert = "1";
                                                    if (!this.sFieldsNoInsert.Contains(campo.name + ";"))
                                                    {
                                                        this.sFieldsNoInsert += campo.name + ";";
                                                    }
                                                    break;
                                                }
                                                #endregion

                                                #region Campo de texto por defecto que queremos que se recorte a la longitud de la etiqueta
                                                // An empty value with an empty original takes the
                                                // replacement whole, which gives empty fields a
                                                // default text.
                                                if (sValor == string.Empty && sValOriginal == string.Empty)
                                                {
                                                    yaTransformado = false;
                                                    sValor = sValTransformado;
                                                    break;
                                                }
                                                #endregion
                                                #region Longitud menor que campo a compara no se transforma
                                                // A value shorter than the original is skipped. This
                                                // also keeps the pattern walk below from reading
                                                // past the value's end.
                                                if (sValor.Length < sValOriginal.Length)
                                                {
                                                    yaTransformado = false;
                                                    continue;
                                                }
                                                #endregion

                                                if (!string.IsNullOrEmpty(sValor))
                                                {
                                                    // For EANScanner, an original containing n is a
                                                    // pattern: n copies a character from the value, and
                                                    // runs of other characters must match literally to
                                                    // be swapped for the replacement's run at the same
                                                    // place.
                                                    if (campo.name.Equals("EANScanner") && sValOriginal.Contains("n"))
                                                    {
                                                        #region El campo a compara es un EAN y tiene n en una parte del código -> Evaluación del código de barras en cada caracter
                                                        yaTransformado = false;
                                                        String strTemp = string.Empty;
                                                        // Example: value 2112345, original 21nnnnn,
                                                        // replacement 29nnnnn. The run 21 matches and
                                                        // becomes 29, then the five n positions copy 12345,
                                                        // giving 2912345.
                                                        do
                                                        {
                                                            // An n position copies one character of the value
                                                            // and drops one character from both the pattern and
                                                            // the replacement, keeping them in step.
                                                            if (sValOriginal.StartsWith("n"))
                                                            {
                                                                sValOriginal = sValOriginal.Substring(1, sValOriginal.Length - 1);
                                                                strTemp += sValor.Substring(0, 1);
                                                                sValor = sValor.Substring(1, sValor.Length - 1);
                                                                sValTransformado = sValTransformado.Substring(1, sValTransformado.Length - 1);
                                                            }
                                                            else
                                                            {
                                                                // Gathers the literal run of the pattern up to the
                                                                // next n or the pattern's end.
                                                                string strAux = string.Empty;
                                                                string strAuxPrecio = string.Empty;
                                                                do
                                                                {
                                                                    strAux += sValOriginal.Substring(0, 1);
                                                                    sValOriginal = sValOriginal.Substring(1, sValOriginal.Length - 1);
                                                                } while (!sValOriginal.StartsWith("n") && sValOriginal.Length > 0);
                                                                // A matching run takes the replacement's characters
                                                                // up to its next n. A run that does not match copies
                                                                // the value's own characters.
                                                                if (sValor.Substring(0, strAux.Length).Equals(strAux))
                                                                {
                                                                    do
                                                                    {
                                                                        strAuxPrecio += sValTransformado.Substring(0, 1);
                                                                        sValTransformado = sValTransformado.Substring(1);
                                                                    } while (!sValTransformado.StartsWith("n") && sValTransformado.Length > 0);
                                                                    strTemp += strAuxPrecio;
                                                                }
                                                                else
                                                                {
                                                                    strTemp += sValor.Substring(0, strAux.Length);
                                                                }
                                                                sValor = sValor.Substring(strAux.Length);
                                                            }
                                                        } while (sValOriginal.Length > 0);
                                                        // The pattern result replaces the value directly,
                                                        // without the rebuild from the per-character table.
                                                        sValor = strTemp;
                                                        #endregion
                                                    }
                                                    else
                                                    {
                                                        #region Cálculo de caracteres a cambiar por el char especial que no está en uso en la descripción del artículo
                                                        // Every occurrence of the original is recorded, left
                                                        // to right and without overlaps, then blanked with
                                                        // the filler character.
                                                        int lrTransformacion = sValOriginal.Length;
                                                        if (lrTransformacion > 0)
                                                        {
                                                            String sTextoCambioEspecial = new string(cCharEspecial, lrTransformacion);
                                                            int iPos = sValor.IndexOf(sValOriginal);
                                                            bool yaTrans = false;
                                                            while (iPos >= 0)
                                                            {
                                                                yaTrans = true;
                                                                // The replacement is stored on the row where the
                                                                // match starts, and the other covered rows keep an
                                                                // empty text.
                                                                dtTextoTransformado.Rows[iPos]["CampoTransformado"] = sValor.Substring(iPos, lrTransformacion).Replace(sValOriginal, sValTransformado);
                                                                for (int z = iPos; z < iPos + lrTransformacion; z++)
                                                                {
                                                                    dtTextoTransformado.Rows[z]["Transformado"] = 1;
                                                                }
                                                                // The search resumes after the match, so overlapping
                                                                // occurrences are not counted: in AAA with original
                                                                // AA only index 0 matches.
                                                                iPos = sValor.IndexOf(sValOriginal, iPos + lrTransformacion);
                                                            }
                                                            if (yaTrans)
                                                            {
                                                                sValor = sValor.Replace(sValOriginal, sTextoCambioEspecial);
                                                            }
                                                        }
                                                        #endregion
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Rebuilds the value row by row. Flagged rows contribute their
                                    // stored text, which is empty after a match's first row, and
                                    // other rows contribute their own character. For XYZW with the
                                    // rule YZ to Q, the result is XQW.
                                    if (yaTransformado)
                                    {
                                        valor = string.Empty;
                                        for (int x = 0; x < dtTextoTransformado.Rows.Count; x++)
                                        {
                                            DataRow drCampo = dtTextoTransformado.Rows[x];
                                            string sTransformado = System.Convert.ToString(drCampo["Transformado"]);
                                            if (sTransformado == "1")
                                            {
                                                valor += System.Convert.ToString(drCampo["CampoTransformado"]);
                                            }
                                            else
                                            {
                                                valor += sValor.Substring(x, 1);
                                            }
                                        }
                                        break;
                                    }
                                    else
                                    {
                                        // Without a rebuild, the last text form (default text, EAN
                                        // pattern result or the unchanged value) is returned.
                                        valor = sValor;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return valor;
        }

        /// <summary>
        /// Maps a value that is exactly one of the four special characters to the hexadecimal form
        /// kept in rule files. Any other value, including longer text containing those characters,
        /// is returned unchanged.
        /// </summary>
        public static string SustituirCharPorHexadecimal(string valor)
        {
            string valorTransformado = valor;
            if (valor == FuncionesComunes.CHAR_CAMBIO_LINEA.ToString() || valor == FuncionesComunes.CHAR_NO_CENTRAR.ToString() || valor == FuncionesComunes.CHAR_CONCATENAR.ToString() || valor == FuncionesComunes.CHAR_NO_IMPORTAR.ToString())
            {
                #region Sustituir CHAR con valor hexadecimal
                if (valor == FuncionesComunes.CHAR_CAMBIO_LINEA.ToString())
                {
                    valorTransformado = FuncionesComunes.HEX_CAMBIO_LINEA;
                }
                if (valor == FuncionesComunes.CHAR_NO_CENTRAR.ToString())
                {
                    valorTransformado = FuncionesComunes.HEX_NO_CENTRAR;
                }
                if (valor == FuncionesComunes.CHAR_CONCATENAR.ToString())
                {
                    valorTransformado = FuncionesComunes.HEX_CONCATENAR;
                }
                if (valor == FuncionesComunes.CHAR_NO_IMPORTAR.ToString())
                {
                    valorTransformado = FuncionesComunes.HEX_NO_IMPORTAR;
                }
                #endregion
            }
            return valorTransformado;
        }

        /// <summary>
        /// Reverse of SustituirCharPorHexadecimal for rule replacements. On CS_1000 the exact
        /// string \x0004 becomes a newline before the other checks run.
        /// </summary>
        public static string SustituirHexadecimalPorChar(string valor, string nombreCampo)
        {
            string valorTransformado = valor;
            if (Globales.CS_1000 && valor.Equals("\x0004"))
            {
                valorTransformado = "\n";
            }
            else if (valor == FuncionesComunes.HEX_CAMBIO_LINEA || valor == FuncionesComunes.HEX_NO_CENTRAR || valor == FuncionesComunes.HEX_CONCATENAR || valor == FuncionesComunes.HEX_NO_IMPORTAR)
            {
                #region Sustituir CHAR con valor hexadecimal
                if (valor == FuncionesComunes.HEX_CAMBIO_LINEA)
                {
                    // For the TextoLibre field a line-change marker becomes CAMBIO_LINEA_CRLF. For
                    // other fields it becomes CHAR_CAMBIO_LINEA.
                    if (nombreCampo.ToUpper().Equals("TEXTOLIBRE"))
                    {
                        valorTransformado = FuncionesComunes.CAMBIO_LINEA_CRLF;
                    }
                    else
                    {
                        valorTransformado = FuncionesComunes.CHAR_CAMBIO_LINEA.ToString();
                    }
                }
                if (valor == FuncionesComunes.HEX_NO_CENTRAR)
                {
                    valorTransformado = FuncionesComunes.CHAR_NO_CENTRAR.ToString();
                }
                if (valor == FuncionesComunes.HEX_CONCATENAR)
                {
                    valorTransformado = FuncionesComunes.CHAR_CONCATENAR.ToString();
                }
                if (valor == FuncionesComunes.HEX_NO_IMPORTAR)
                {
                    valorTransformado = FuncionesComunes.CHAR_NO_IMPORTAR.ToString();
                }
                #endregion
            }
            return valorTransformado;
        }

        /// <summary>
        /// Concatenates the values of text fields that share a name, in list order, into the last
        /// of them, and excludes the earlier ones. Texto1 at indexes 2, 5 and 7 with AB, CD and EF
        /// gives ABCD at 5, then ABCDEF at 7, with 2 and 5 excluded.
        /// </summary>
        private void JuntarCamposTextoRepetidos()
        {
            /*crear un dataTable con los campos del tipo texto*/
            DataTable dtTextoRepetido = new DataTable();
            dtTextoRepetido.Columns.Add("Name", typeof(System.String));
            dtTextoRepetido.Columns.Add("Value", typeof(System.String));
            dtTextoRepetido.Columns.Add("IndiceRepetido", typeof(int));

            for (int i = 0; i < listFields.Length; i++)
            {
                Field dField = listFields[i];              
                // Fields already excluded are not part of any concatenation.
                if (dField.notInsert == null)
                {
                    // Nutritional text fields are left out of merging even when repeated.
                    if (dField.type.Contains(TipoDato.STRING.ToString()) && !dField.name.Contains(FileConfig.CAMPO_TEXTONUTRICIONALGENERAL))
                    {
                        // The DataTable keeps one row per name, holding the running text and the
                        // index that currently carries it.
                        DataRow[] drCampoTexto = dtTextoRepetido.Select("Name='" + dField.name.ToString() + "'");
                        if (drCampoTexto.Length > 0)
                        {
                            // dField.value must not be null here, because ToString() is called on
                            // it directly.
                            string sValor = System.Convert.ToString(drCampoTexto[0]["Value"]) + dField.value.ToString();
                            int iIndice = System.Convert.ToInt32(drCampoTexto[0]["IndiceRepetido"]);
                            drCampoTexto[0]["Value"] = sValor;
                            // The newest index takes over, so the next repeat excludes this one in
                            // turn.
                            drCampoTexto[0]["IndiceRepetido"] = i;
                            listFields[i].value = sValor;//nueva concatenación de campos de texto
                            listFields[iIndice].notInsert = "1";
                        }
                        else
                        {
                            DataRow drNueva = dtTextoRepetido.NewRow();
                            drNueva["Name"] = dField.name.ToString();
                            drNueva["Value"] = System.Convert.ToString(dField.value);
                            drNueva["IndiceRepetido"] = i;
                            dtTextoRepetido.Rows.Add(drNueva);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When seccionMasCodigo is 1, replaces IdArticulo with the IdSeccion text followed by the
        /// article number formatted by FuncionesComunes.FormateaNumero, then checks the new value
        /// again. Returns true when that check fails, and otherwise false, including when either
        /// field is missing.
        /// </summary>
        private bool AplicarSeccionMasCodigo(int seccionMasCodigo, Article article, List<FileError> lstError, List<FileWarning> lstWarning, int contLinea, string fileName)
        {
            bool ret = false;
            if (seccionMasCodigo == 1)
            {
                int indiceIdArticulo = int.MinValue;
                object valorSeccion = null;
                // Takes the first active IdSeccion and the first active IdArticulo, and stops once
                // both are found.
                for (int i = 0; i < listFields.Length; i++)
                {
                    Field dField = listFields[i];
                    if (dField.notInsert == null)
                    {
                        if (FileConfig.CAMPO_IDSECCION.Equals(dField.name))
                        {
                            valorSeccion = dField.value;
                            if (indiceIdArticulo != int.MinValue)
                            {
                                break;
                            }
                        }

                        if (FileConfig.CAMPO_IDARTICULO.Equals(this.listFields[i].name))
                        {
                            indiceIdArticulo = i;
                            if (valorSeccion != null)
                            {
                                break;
                            }
                        }
                    }
                }
                if (indiceIdArticulo != int.MinValue && valorSeccion != null)
                {
                    // The formatting width is lenght unless lenghtCode parses to a positive
                    // number. Length 6 with lenghtCode 4 formats with width 4.
                    int iLengthIdArticulo = this.listFields[indiceIdArticulo].lenght;
                    int iLengthGroupIdArticulo;
                    int.TryParse(this.listFields[indiceIdArticulo].lenghtCode, out iLengthGroupIdArticulo);
                    if (iLengthGroupIdArticulo > 0)
                    {
                        iLengthIdArticulo = iLengthGroupIdArticulo;
                    }
                    int iIdArticulo;
                    // A value that does not parse, such as NULL, gives article number 0.
                    int.TryParse(System.Convert.ToString(this.listFields[indiceIdArticulo].value), out iIdArticulo);
                    this.listFields[indiceIdArticulo].value = System.Convert.ToString(valorSeccion) + FuncionesComunes.FormateaNumero(iIdArticulo, iLengthIdArticulo);

                    object valorCampoSalida;
                    // The combined code goes through the same IdArticulo check as any other field,
                    // and its output replaces the field's value.
                    if (!ChequearValorCampo(article, this.listFields[indiceIdArticulo], lstError, lstWarning, contLinea, out valorCampoSalida, fileName))
                    {
                        this.listFields[indiceIdArticulo].value = valorCampoSalida;
                    }
                    else
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Appends derived columns at the end of listFields. Minutos* fields (INTEGER, length 2)
        /// are appended when the hours field was seen, and *Activada fields (INTEGER, length 1)
        /// when any related field was seen. The values come from the state ChequearValorCampo left
        /// on this instance.
        /// </summary>
        private void AddCamposFechasYMinutos(bool hayHorasMinutosCaducidad, bool hayHorasMinutosExtra, bool hayHorasMinutosCongelacion, bool hayCampoCaducidad, bool hayCampoExtra, bool hayCampoCongelacion)
        {
            // Each append resizes the array by one. Calling this twice on the same record would
            // append the fields twice.
            if (hayHorasMinutosCaducidad)
            {
                System.Array.Resize(ref this.listFields, this.listFields.Length + 1);
                Field campoMinutosCaducidad = new Field();
                campoMinutosCaducidad.name = "MinutosCaducidad";
                campoMinutosCaducidad.value = this.minutosCaducidad;
                campoMinutosCaducidad.type = "INTEGER";
                campoMinutosCaducidad.lenght = 2;
                this.listFields[this.listFields.Length - 1] = campoMinutosCaducidad;
            }
            if (hayHorasMinutosExtra)
            {
                System.Array.Resize(ref this.listFields, this.listFields.Length + 1);
                Field campoMinutosExtra = new Field();
                campoMinutosExtra.name = "MinutosExtra";
                campoMinutosExtra.value = this.minutosExtra;
                campoMinutosExtra.type = "INTEGER";
                campoMinutosExtra.lenght = 2;
                this.listFields[this.listFields.Length - 1] = campoMinutosExtra;
            }
            if (hayHorasMinutosCongelacion)
            {
                System.Array.Resize(ref this.listFields, this.listFields.Length + 1);
                Field campoMinutosCongelacion = new Field();
                campoMinutosCongelacion.name = "MinutosCongelacion";
                campoMinutosCongelacion.value = this.minutosCongelacion;
                campoMinutosCongelacion.type = "INTEGER";
                campoMinutosCongelacion.lenght = 2;
                this.listFields[this.listFields.Length - 1] = campoMinutosCongelacion;
            }
            // *Activada holds 1, 0 or 2 following the rules described on fechaCaducidadActivada.
            if (hayCampoCaducidad)
            {
                System.Array.Resize(ref this.listFields, this.listFields.Length + 1);
                Field campoFechaCaducidadActivada = new Field();
                campoFechaCaducidadActivada.name = "FechaCaducidadActivada";
                campoFechaCaducidadActivada.value = this.fechaCaducidadActivada;
                campoFechaCaducidadActivada.type = "INTEGER";
                campoFechaCaducidadActivada.lenght = 1;
                this.listFields[this.listFields.Length - 1] = campoFechaCaducidadActivada;
            }
            if (hayCampoExtra)
            {
                System.Array.Resize(ref this.listFields, this.listFields.Length + 1);
                Field campoFechaExtraActivada = new Field();
                campoFechaExtraActivada.name = "FechaExtraActivada";
                campoFechaExtraActivada.value = this.fechaExtraActivada;
                campoFechaExtraActivada.type = "INTEGER";
                campoFechaExtraActivada.lenght = 1;
                this.listFields[this.listFields.Length - 1] = campoFechaExtraActivada;
            }
            if (hayCampoCongelacion)
            {
                System.Array.Resize(ref this.listFields, this.listFields.Length + 1);
                Field campoFechaCongelacionActivada = new Field();
                campoFechaCongelacionActivada.name = "FechaCongelacionActivada";
                campoFechaCongelacionActivada.value = this.fechaCongelacionActivada;
                campoFechaCongelacionActivada.type = "INTEGER";
                campoFechaCongelacionActivada.lenght = 1;
                this.listFields[this.listFields.Length - 1] = campoFechaCongelacionActivada;
            }
        }

        /// <summary>
        /// Validates one field by its type and writes its SQL literal form to valorCampoSalida.
        /// Returns true, after adding a FileError, when anything throws. Types without a branch
        /// (plain DECIMAL, DATE or EAN, VIRTUAL and the like) and excluded fields give "NULL"
        /// without error. Some fields also update this instance's date state.
        /// </summary>
        public bool ChequearValorCampo(Article article, Field campo, List<FileError> lstError, List<FileWarning> lstWarning, int contLinea, out object valorCampoSalida, string fileName)
        {
            bool ret = false;
            // Default output for every path that sets nothing else.
            valorCampoSalida = "NULL";

            // Exceptions from the Article validators, from LanzaExcepcion and from Substring or
            // DateTime are all caught below and turned into one error for this field.
            try
            {
                if (campo.notInsert == null)
                {
                    int iValor = 0;
                    if (campo.type == TipoDato.INTEGER.ToString())
                    {
                        if (!string.IsNullOrEmpty(System.Convert.ToString(campo.value).Trim()))
                        {
                            // IdElemAsociado is read as a long with at most 12 digits, and a
                            // negative number is output as NULL. A value that does not parse as a
                            // long stays NULL without an error.
                            if ("IdElemAsociado".Equals(campo.name))
                            {
                                long lValor = 0;
                                if (long.TryParse(System.Convert.ToString(campo.value), out lValor))
                                {
                                    if (lValor > 999999999999)
                                    {
                                        throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitud") + " " + System.Convert.ToString(12));
                                    }
                                    else if (lValor < 0)
                                    {
                                        valorCampoSalida = "NULL";
                                    }
                                    else
                                    {
                                        valorCampoSalida = System.Convert.ToString(lValor);
                                    }
                                }
                            }
                            else
                            {
                                // FuncionesComunes.IsNumeric screens the text first, and
                                // int.TryParse then rejects numbers outside the int range.
                                if (!FuncionesComunes.IsNumeric(System.Convert.ToString(campo.value)))
                                {
                                    article.LanzaExcepcion("NoNumerico");
                                }
                                else if (int.TryParse(System.Convert.ToString(campo.value), out iValor))
                                {
                                    string strName = campo.name;
                                    // Chooses the Article validator and limit by field name. Names
                                    // not listed are passed to ValidateDigitosMaximo with 6.
                                    switch (strName)
                                    {
                                        case CAMPO_IDARTICULO:
                                        case "NumeroLineaIngrediente":
                                        case "OrdenLogoColor":
                                            Article.Validate6DigitosMaximoPositivo(iValor);
                                            break;
                                        // The limit passed depends on the CS_1000 mode: 3
                                        // normally, 10 on CS_1000.
                                        case FileConfig.CAMPO_TECLADIRECTA:
                                            if (!Globales.CS_1000)
                                            {
                                                Article.ValidateDigitosMaximo(iValor, 3);
                                            }
                                            else
                                            {
                                                Article.ValidateDigitosMaximo(iValor, 10);
                                            }
                                            break;
                                        case CAMPO_IDGRUPOARTICULO:
                                        case CAMPO_ANIOINICIOOFERTATEMPORAL:
                                        case CAMPO_ANIOFINOFERTATEMPORAL:
                                            Article.ValidateDigitosMaximo(iValor, 4);
                                            break;
                                        case CAMPO_CANTIDAD_PACK:
                                            Article.ValidateDigitosMaximo(iValor, 5);
                                            break;
                                        case CAMPO_IDPACK:
                                            Article.ValidateDigitosMaximo(iValor, 6);
                                            break;
                                        case "PesoPieza":
                                        case "UnidadesCaja":
                                            Article.ValidateDigitosMaximo(iValor, 8);
                                            break;
                                        // Barcode type ids go to ValidateNumeroMaximo with 20
                                        // normally, and to ValidateDigitosMaximo with 6 on
                                        // CS_1000.
                                        case "IdCodBarras":
                                        case "IdCodBarras2":
                                            if (!Globales.CS_1000)
                                            {
                                                Article.ValidateNumeroMaximo(iValor, 20);
                                            }
                                            else
                                            {
                                                Article.ValidateDigitosMaximo(iValor, 6);
                                            }
                                            break;
                                        case "Referencia":
                                            Article.ValidateDigitosMaximo(iValor, 9);
                                            break;
                                        case "PLUNumber":
                                            Article.ValidateDigitosMaximo(iValor, 9);
                                            break;
                                        case CAMPO_IDSECCION:
                                        case "IdOfertaTemporal":
                                        case "TaraPorcentual":
                                        case "IdClase":
                                            // IdSeccion may have six digits on CS_1000. The other
                                            // names in this group always get 2.
                                            if (FileConfig.CAMPO_IDSECCION.Equals(campo.name) && Globales.CS_1000)
                                            {
                                                Article.ValidateDigitosMaximo(iValor, 6);
                                            }
                                            else
                                            {
                                                Article.ValidateDigitosMaximo(iValor, 2);
                                            }
                                            break;
                                        case "FactorPrecio":
                                            Article.ValidateNumeroMaximo(iValor, 2);
                                            break;
                                        case CAMPO_MODIFICAPV:
                                        case "EnVenta":
                                        case "AvisoActivo":
                                        case "PrecioPorCienGramos":
                                        case "IncluirGestionStock":
                                        case "EtiquetaPorPesada":
                                            Article.Validate1MaximoPositivo(iValor);
                                            break;
                                        case "TipoDescuento":
                                            Article.ValidateNumeroMaximo(iValor, 3);
                                            break;
                                        case "IdIVA":
                                            Article.ValidateNumeroMaximo(iValor, 5);
                                            break;
                                        case "CodSmiley":
                                        case "Color":
                                            Article.ValidateNumeroMaximo(iValor, 9);
                                            break;
                                        case "IdTipo":
                                            Article.ValidateType(iValor);
                                            break;
                                        case "NumUnidadesDto":
                                            Article.ValidateNumeroMaximo(iValor, 10);
                                            break;
                                        case CAMPO_MESINICIOOFERTATEMPORAL:
                                        case CAMPO_MESFINOFERTATEMPORAL:
                                            Article.ValidateNumeroMaximo(iValor, 12);
                                            break;
                                        case CAMPO_HORASINICIOOFERTATEMPORAL:
                                        case CAMPO_HORASFINOFERTATEMPORAL:
                                            Article.ValidateNumeroMaximo(iValor, 24);
                                            break;
                                        case CAMPO_DIAINICIOOFERTATEMPORAL:
                                        case CAMPO_DIAFINOFERTATEMPORAL:
                                            Article.ValidateNumeroMaximo(iValor, 31);
                                            break;
                                        case "IdReceta":
                                            Article.ValidateNumeroMaximo(iValor, 50);
                                            break;
                                        case CAMPO_MINUTOSINICIOOFERTATEMPORAL:
                                        case CAMPO_MINUTOSFINOFERTATEMPORAL:
                                            Article.ValidateNumeroMaximo(iValor, 60);
                                            break;
                                        case "IdLogo1":
                                        case "IdLogo2":
                                        case "IdLogo3":
                                        case "IdLogo4":
                                        case "IdLogo5":
                                            Article.ValidateNumeroMaximo(iValor, 94);
                                            break;
                                        case "OrdenImagenPublicidad":
                                            Article.ValidateNumeroMaximo(iValor, 100);
                                            break;
                                        case "OrdenLogo":
                                            Article.ValidateNumeroMaximo(iValor, 200);
                                            break;
                                        // A nonzero day count switches an activation of 0, set by
                                        // an earlier date field, back to 1. A value of 1 or 2 is
                                        // kept.
                                        case "DiasCaducidad":
                                            Article.ValidateDays(iValor);
                                            this.hayCampoCaducidad = true;
                                            if (fechaCaducidadActivada == 0)
                                            {
                                                if (iValor != 0)
                                                {
                                                    this.SetFechaCaducidadActivada(1);
                                                }
                                            }
                                            break;
                                        // HHmm packed into an integer. 130 is padded to 0130 and
                                        // split into hours 1 and minutes 30, so the output is "1"
                                        // and minutosCaducidad becomes "30". A value of 0 outputs
                                        // NULL for both and leaves the activation unchanged.
                                        case "HorasCaducidad":
                                            Article.ValidateHourMinutes(iValor);
                                            this.hayHorasMinutosCaducidad = true;
                                            this.hayCampoCaducidad = true;
                                            if (iValor == 0)
                                            {
                                                valorCampoSalida = "NULL";
                                                this.minutosCaducidad = "NULL";
                                            }
                                            else
                                            {
                                                this.SetFechaCaducidadActivada(2);
                                                // Padding to four digits makes values under 1000
                                                // split correctly, so 45 becomes 00 hours and 45
                                                // minutes.
                                                string sHoraValor = iValor.ToString("0000");
                                                int iHoras = System.Convert.ToInt32(sHoraValor.Substring(0, 2));
                                                int iMinutos = System.Convert.ToInt32(sHoraValor.Substring(2, 2));
                                                valorCampoSalida = System.Convert.ToString(iHoras);
                                                this.minutosCaducidad = System.Convert.ToString(iMinutos);
                                            }
                                            break;
                                        case "DiasExtra":
                                            Article.ValidateDays(iValor);
                                            this.hayCampoExtra = true;
                                            if (fechaExtraActivada == 0)
                                            {
                                                if (iValor != 0)
                                                {
                                                    this.SetFechaExtraActivada(1);
                                                }
                                            }
                                            break;
                                        case "HorasExtra":
                                            Article.ValidateHourMinutes(iValor);
                                            this.hayHorasMinutosExtra = true;
                                            this.hayCampoExtra = true;
                                            if (iValor == 0)
                                            {
                                                valorCampoSalida = "NULL";
                                                this.minutosExtra = "NULL";
                                            }
                                            else
                                            {
                                                this.SetFechaExtraActivada(2);
                                                string sHoraValor = iValor.ToString("0000");
                                                int iHoras = System.Convert.ToInt32(sHoraValor.Substring(0, 2));
                                                int iMinutos = System.Convert.ToInt32(sHoraValor.Substring(2, 2));
                                                valorCampoSalida = System.Convert.ToString(iHoras);
                                                this.minutosExtra = System.Convert.ToString(iMinutos);
                                            }
                                            break;
                                        case "DiasCongelacion":
                                            Article.ValidateDays(iValor);
                                            this.hayCampoCongelacion = true;
                                            if (fechaCongelacionActivada == 0)
                                            {
                                                if (iValor != 0)
                                                {
                                                    this.SetFechaCongelacionActivada(1);
                                                }
                                            }
                                            break;
                                        case "HorasCongelacion":
                                            Article.ValidateHourMinutes(iValor);
                                            this.hayHorasMinutosCongelacion = true;
                                            this.hayCampoCongelacion = true;
                                            if (iValor == 0)
                                            {
                                                valorCampoSalida = "NULL";
                                                this.minutosCongelacion = "NULL";
                                            }
                                            else
                                            {
                                                this.SetFechaCongelacionActivada(2);
                                                string sHoraValor = iValor.ToString("0000");
                                                int iHoras = System.Convert.ToInt32(sHoraValor.Substring(0, 2));
                                                int iMinutos = System.Convert.ToInt32(sHoraValor.Substring(2, 2));
                                                valorCampoSalida = System.Convert.ToString(iHoras);
                                                this.minutosCongelacion = System.Convert.ToString(iMinutos);
                                            }
                                            break;
                                        default:
                                            Article.ValidateDigitosMaximo(iValor, 6);
                                            break;
                                    }

                                    // Day counts output NULL for 0. Other fields except Horas*
                                    // output NULL only for negatives. Horas* keep the output set
                                    // in their case.
                                    if (campo.name == "DiasCaducidad" || campo.name == "DiasExtra" || campo.name == "DiasCongelacion")
                                    {
                                        if (iValor == 0)
                                        {
                                            valorCampoSalida = "NULL";
                                        }
                                        else
                                        {
                                            valorCampoSalida = System.Convert.ToString(iValor);
                                        }
                                    }
                                    else if (campo.name != "HorasCaducidad" && campo.name != "HorasExtra" && campo.name != "HorasCongelacion")
                                    {
                                        if (iValor < 0)
                                        {
                                            valorCampoSalida = "NULL";
                                        }
                                        else
                                        {
                                            valorCampoSalida = System.Convert.ToString(iValor);
                                        }
                                    }
                                }
                                else
                                {
                                    // Reached when IsNumeric accepts text that int.TryParse
                                    // rejects, for example a number too large for an int.
                                    article.LanzaExcepcion("EnteroNoValido");
                                }
                            }
                        }
                        else
                        {
                            // An empty value in these optional fields is output as NULL. An empty
                            // DiasCaducidad still marks the expiry field as present, so
                            // FechaCaducidadActivada is appended.
                            if (campo.name == CAMPO_TECLADIRECTA
                                    || campo.name == "DiasCaducidad" || campo.name == "DiasExtra"
                                    || campo.name == "CodigoIngrediente1" || campo.name == "CodigoIngrediente2" || campo.name == "CodigoIngrediente3"
                                    || campo.name == "CodigoIngrediente4" || campo.name == "CodigoIngrediente5" || campo.name == "CodigoIngrediente6"
                                    || campo.name == "CodigoIngrediente7" || campo.name == "CodigoIngrediente8" || campo.name == "CodigoIngrediente9"
                                    || campo.name == "CodigoIngrediente10" || campo.name == "IdOfertaTemporal" || campo.name == "OrdenLogo" ||
                                    campo.name == "OrdenLogoColor" || campo.name == "OrdenImagenPublicidad" || campo.name == "PesoPieza" ||
                                    campo.name == "IdLogo1" || campo.name == "IdLogo2" || campo.name == "IdLogo3" || campo.name == "IdLogo4" || campo.name == "IdLogo5")
                            {
                                valorCampoSalida = "NULL";
                                if (campo.name == "DiasCaducidad")
                                {
                                    this.hayCampoCaducidad = true;
                                }
                            }
                            else if (campo.name == "IdTipo")
                            {
                                valorCampoSalida = "1";//por defecto es normal
                            }
                            else if (campo.name == "EnVenta")
                            {
                                valorCampoSalida = "1";//por defecto sí está en venta
                            }
                            else if(campo.name == "TipoOferta")
                            {
                                valorCampoSalida = "0";//por defecto
                            }
                            else if (campo.name == CAMPO_MODIFICAPV || campo.name == "Referencia")
                            {
                                valorCampoSalida = "0";//por defecto no se modifica el precio
                            }
                            else
                            {
                                // Other empty integers: IdArticulo is an error, IdSeccion becomes
                                // 0 (CS_1000 keeps the empty value as given), and anything else
                                // becomes NULL.
                                if (!Globales.CS_1000)
                                {
                                    if (!CAMPO_IDARTICULO.Equals(campo.name) && !CAMPO_IDSECCION.Equals(campo.name))
                                    {
                                        valorCampoSalida = "NULL";
                                    }
                                    else if (CAMPO_IDSECCION.Equals(campo.name))
                                    {
                                        valorCampoSalida = "0";
                                    }
                                    else
                                    {
                                        article.LanzaExcepcion("NoNumerico");
                                    }
                                }
                                else
                                {
                                    if (!CAMPO_IDARTICULO.Equals(campo.name) && !CAMPO_IDSECCION.Equals(campo.name))
                                    {
                                        valorCampoSalida = "NULL";
                                    }
                                    else if (CAMPO_IDSECCION.Equals(campo.name))
                                    {
                                        valorCampoSalida = campo.value;
                                    }
                                    else
                                    {
                                        article.LanzaExcepcion("NoNumerico");
                                    }
                                }
                            }
                        }
                    }
                    else if (campo.type.ToString().Contains(TipoDato.DECIMAL.ToString() + "_"))
                    {
                        // Empty values skip parsing and output NULL further down.
                        if (!string.IsNullOrEmpty(System.Convert.ToString(campo.value).Trim()))
                        {
                            // The output always uses '.', because the culture's separator is
                            // replaced after formatting.
                            char cSeparadorDecimal = System.Convert.ToChar(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                            char cSeparadorNumPlantilla = cSeparadorDecimal;
                            int iNumDecimalesRegional = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
                            decimal dValor = 0;

                            bool dpIncluido = false;
                            // Fixed-decimal types set the shared static
                            // Article.NumDecimalesPrecioImportacion and divide by 10 to that
                            // power.
                            if (campo.type == TipoDato.DECIMAL_2.ToString())
                            {
                                Article.NumDecimalesPrecioImportacion = 2;
                                dpIncluido = true;
                            }
                            else if (campo.type == TipoDato.DECIMAL_3.ToString())
                            {
                                Article.NumDecimalesPrecioImportacion = 3;
                                dpIncluido = true;
                            }
                            else if (campo.type == TipoDato.DECIMAL_1.ToString())
                            {
                                Article.NumDecimalesPrecioImportacion = 1;
                                dpIncluido = true;
                            }
                            else if (campo.type == TipoDato.DECIMAL_0.ToString())
                            {
                                Article.NumDecimalesPrecioImportacion = 0;
                                dpIncluido = true;
                            }
                            else if (campo.type == TipoDato.DECIMAL_REGIONAL.ToString())
                            {
                                Article.NumDecimalesPrecioImportacion = iNumDecimalesRegional;
                                dpIncluido = true;
                            }

                            string strValor = System.Convert.ToString(campo.value);
                            int iDecimalesEtiqueta = 0;
                            // Any other DECIMAL_x type names the separator the file uses. The
                            // decimals are counted from it and it is removed before parsing.
                            if (!dpIncluido)
                            {
                                Article.NumDecimalesPrecioImportacion = iNumDecimalesRegional;
                                // DECIMAL_ is eight characters long, so index 8 is the separator
                                // character: DECIMAL_, means a comma.
                                cSeparadorNumPlantilla = System.Convert.ToChar(campo.type.Substring(8, 1));
                                int iPosicion = strValor.IndexOf(cSeparadorNumPlantilla) + 1;
                                if (iPosicion == 0)//no encuentra el caracter en la cadena
                                {
                                    iDecimalesEtiqueta = 0;
                                }
                                else
                                {
                                    // The decimals are the characters after the separator. For
                                    // 12,345, iPosicion is 3, so there are 3 decimals and 12345
                                    // divided by 1000 gives 12.345. Without a separator there are
                                    // 0 decimals.
                                    iDecimalesEtiqueta = strValor.Length - iPosicion;
                                }
                                strValor = System.Convert.ToString(strValor).Replace(cSeparadorNumPlantilla.ToString(), string.Empty);
                            }
                            else
                            {
                                iDecimalesEtiqueta = Article.NumDecimalesPrecioImportacion;
                            }

                            if (FuncionesComunes.IsDecimal(strValor))
                            {
                                decimal dValorSaliente = 0;
                                if (decimal.TryParse(strValor, out dValorSaliente))
                                {
                                    // The division is done in decimal after parsing. DECIMAL_2
                                    // with 1250 gives 12.50, and DECIMAL_0 divides by 1.
                                    decimal dValorPotencia = ((decimal)Math.Pow(10, iDecimalesEtiqueta));
                                    if (dValorPotencia > 0)
                                    {
                                        dValorSaliente = dValorSaliente / dValorPotencia;
                                    }
                                    dValor = dValorSaliente;
                                    String strName = campo.name;
                                    // Range checks by field name. TaraFija is rounded to an int by
                                    // Convert.ToInt32 for its check, and names not listed pass
                                    // unchecked.
                                    switch (strName)
                                    {
                                        case CAMPO_PRECIOARTICULO:
                                        case "PrecioOferta":
                                        case "PrecioOferta2":
                                        case "PrecioEstandar":
                                        case "MargenEstandar":
                                        case "PrecioUltimaCompra":
                                        case "MargenUltimaCompra":
                                        case "PrecioMedio":
                                        case "MargenMedio":
                                        case "PrecioSinIVA":
                                            Article.ValidatePrice(dValor);
                                            break;
                                        case "TaraFija":
                                            Article.ValidateDigitosMaximo(System.Convert.ToInt32(dValor), 5);
                                            break;
                                        case "Descuento":
                                            Article.ValidateDiscount(dValor);
                                            break;
                                        case "StockActual":
                                        case "StockActual2":
                                            Article.ValidateStock(dValor);
                                            break;
                                        case CAMPO_CANTIDAD1_1:
                                        case CAMPO_CANTIDAD2_1:
                                        case CAMPO_CANTIDAD3_1:
                                        case CAMPO_CANTIDAD1_2:
                                        case CAMPO_CANTIDAD2_2:
                                        case CAMPO_CANTIDAD3_2:
                                            Article.ValidateDecimal(dValor, 6, Article.NumDecimalesPesoImportacion);
                                            break;
                                        case CAMPO_PRECIO1_1:
                                        case CAMPO_PRECIO2_1:
                                        case CAMPO_PRECIO3_1:
                                            Article.ValidatePrice(dValor);
                                            break;
                                        case CAMPO_PRECIO1_2:
                                        case CAMPO_PRECIO2_2:
                                        case CAMPO_PRECIO3_2:
                                            Article.ValidateDecimal(dValor, 6, Article.NumDecimalesPesoImportacion);
                                            break;
                                    }
                                    {
                                        // Written in the current culture, then its decimal
                                        // separator is swapped for '.'. In a comma culture 12,345
                                        // becomes 12.345.
                                        valorCampoSalida = System.Convert.ToString(dValor).Replace(cSeparadorDecimal, '.');
                                    }
                                }
                                else
                                {
                                    article.LanzaExcepcion("NoDecimal");
                                }
                            }
                            else
                            {
                                article.LanzaExcepcion("NoDecimal");
                            }
                        }
                        else if(campo.value == null || string.IsNullOrEmpty(System.Convert.ToString(campo.value).Trim()))
                        {
                            valorCampoSalida = "NULL";
                        }
                        else
                        {
                            article.LanzaExcepcion("NoDecimal");
                        }
                    }
                    else if (campo.type == TipoDato.BOOL.ToString())
                    {
                        // BOOL gives a real bool rather than text: true only for the exact text 1,
                        // false for anything else, including null.
                        if ("1".Equals(System.Convert.ToString(campo.value)))
                        {
                            valorCampoSalida = true;
                        }
                        else
                        {
                            valorCampoSalida = false;
                        }
                    }
                    else if (campo.type.Contains(TipoDato.STRING.ToString()))
                    {
                        if (campo.notInsert == null)
                        {
                            string strValor = string.Empty;
                            // STRING_n keeps the first n characters. n is read from index 7, just
                            // after STRING_, so STRING_20 gives 20, and an unreadable n gives 0,
                            // which empties the text.
                            if (campo.type.Contains(TipoDato.STRING.ToString() + "_"))
                            {
                                int iSubString = 0;//tamaño de la cadena de texto a cortar
                                int.TryParse(campo.type.Substring(7, System.Convert.ToInt32(campo.type.Length) - 7), out iSubString);
                                if (System.Convert.ToString(campo.value).Length > iSubString)
                                {
                                    strValor = System.Convert.ToString(campo.value).Substring(0, iSubString);   //substring localiza la posición del texto en la cadena de texto                                                                                       
                                }
                                else
                                {
                                    strValor = System.Convert.ToString(campo.value);
                                }
                            }
                            // Plain STRING loses trailing spaces. Other STRING-containing types
                            // without the underscore keep strValor empty.
                            if (campo.type == TipoDato.STRING.ToString())
                            {
                                strValor = System.Convert.ToString(campo.value).TrimEnd();
                            }
                            string warning = string.Empty;
                            int idTerminal = 0;
                            // CURRENT_CUSTOMER from the application settings, used only to skip
                            // the TextoLibre and TextoIngrediente length checks for customer 5.
                            int.TryParse(System.Configuration.ConfigurationManager.AppSettings["CURRENT_CUSTOMER"], out idTerminal);
                            String strName = campo.name;
                            // Validators receive strValor by ref and may shorten it. A returned
                            // non-empty text becomes a warning, not an error.
                            switch (strName)
                            {
                                case FileConfig.CAMPO_NOMBRE:
                                case "Descripcion1":
                                    warning = Article.ValidateName(ref strValor, 0);
                                    break;
                                case "Descripcion2":
                                    warning = Article.ValidateName(ref strValor, 2);
                                    break;
                                case "Aviso":
                                    warning = Article.ValidateLengthVarchar(ref strValor, 100);
                                    break;
                                case "FormatoEtiquetaSerieL":
                                case "FormatoEtiquetaSerieL2":
                                    // Label format values pass ValidateLabelFormat, then are
                                    // normalized through int, so 007 becomes 7.
                                    if (!string.IsNullOrEmpty(strValor))
                                    {
                                        Article.ValidateLabelFormat(strValor);
                                        strValor = System.Convert.ToString(System.Convert.ToInt32(strValor));
                                    }
                                    break;
                                case "Texto1":
                                case "Texto2":
                                case "Texto3":
                                case "Texto4":
                                case "Texto5":
                                    warning = Article.ValidateText(ref strValor, true);
                                    break;
                                case "Texto6":
                                case "Texto7":
                                case "Texto8":
                                case "Texto9":
                                case "Texto10":
                                case "Texto11":
                                case "Texto12":
                                case "Texto13":
                                case "Texto14":
                                case "Texto15":
                                case "Texto16":
                                case "Texto17":
                                case "Texto18":
                                case "Texto19":
                                case "Texto20":
                                    warning = Article.ValidateText(ref strValor, false);
                                    break;
                                case "TextoLibre":
                                    if (idTerminal != 5)//este cliente usa texto libre mayor a 300 caracteres
                                    {
                                        warning = Article.ValidateTextG(ref strValor, true);
                                    }
                                    break;
                                case "TextoIngrediente":
                                    if (idTerminal != 5)//este cliente usa texto libre mayor a 300 caracteres
                                    {
                                        warning = Article.ValidateTextG(ref strValor, false);
                                    }
                                    break;
                                case "DescripcionPreenvasados":
                                    warning = Article.ValidateLengthVarchar(ref strValor, 255);
                                    break;
                                case "TextoNutricional1_1":
                                case "TextoNutricional2_1":
                                    warning = Article.ValidateTextNutritional(ref strValor, 1, 1);
                                    // With EsEvlanix, the checked value of a *_1 line feeds the
                                    // percentage for the matching *_2 field, which
                                    // AddCamposNutricionalesEvlanix appends later.
                                    if (Globales.EsEvlanix)
                                    {
                                        this.PorcentajeVDEvlanix(campo.name, strValor);
                                    }
                                    break;
                                case "TextoNutricional1_2":
                                case "TextoNutricional2_2":
                                    warning = Article.ValidateTextNutritional(ref strValor, 1, 2);
                                    break;
                                case "TextoNutricional3_1":
                                case "TextoNutricional4_1":
                                case "TextoNutricional5_1":
                                case "TextoNutricional6_1":
                                case "TextoNutricional7_1":
                                case "TextoNutricional8_1":
                                case "TextoNutricional9_1":
                                case "TextoNutricional10_1":
                                case "TextoNutricional11_1":
                                case "TextoNutricional12_1":
                                case "TextoNutricional13_1":
                                case "TextoNutricional14_1":
                                    warning = Article.ValidateTextNutritional(ref strValor, 3, 1);
                                    if (Globales.EsEvlanix)
                                    {
                                        this.PorcentajeVDEvlanix(campo.name, strValor);
                                    }
                                    break;
                                case "TextoNutricional3_2":
                                case "TextoNutricional4_2":
                                case "TextoNutricional5_2":
                                case "TextoNutricional6_2":
                                case "TextoNutricional7_2":
                                case "TextoNutricional8_2":
                                case "TextoNutricional9_2":
                                case "TextoNutricional10_2":
                                case "TextoNutricional11_2":
                                case "TextoNutricional12_2":
                                case "TextoNutricional13_2":
                                case "TextoNutricional14_2":
                                    warning = Article.ValidateTextNutritional(ref strValor, 3, 2);
                                    break;
                                case FileConfig.CAMPO_OPERACION:
                                    // Operacion goes through Article.ValidateOperacion and is then
                                    // uppercased.
                                    Article.ValidateOperacion(strValor);
                                    strValor = strValor.ToUpper();
                                    break;
                                case "NombreOfertaTemporal":
                                    warning = Article.ValidateLengthVarchar(ref strValor, 50);
                                    break;
                                case "Texto1_Texto2":
                                case "Texto3_Texto4":
                                case "Texto5_Texto6":
                                case "Texto7_Texto8":
                                case "Texto9_Texto10":
                                    warning = Article.ValidateUnitedTexts(ref strValor);
                                    break;
                                case "Descripcion_Descripcion1":
                                    warning = Article.ValidateUnitedName(ref strValor);
                                    break;
                                case "Nombre":
                                    warning = Article.ValidateLengthVarchar(ref strValor, 26);
                                    break;
                                default:
                                    break;
                            }
                            // SQL text literal: backslashes doubled, single quotes doubled, then
                            // wrapped in quotes. L'OLI becomes 'L''OLI'.
                            strValor = "'" + System.Convert.ToString(strValor).Replace("\\", "\\\\").Replace("'", "''") + "'";
                            valorCampoSalida = strValor;

                            // The warning carries the raw value, before trimming and cutting.
                            if (!string.IsNullOrEmpty(warning))
                            {
                                FileWarning fWarning = new FileWarning();
                                fWarning.line = DevuelveLineaFichero(contLinea, fileName);
                                fWarning.name = campo.name;
                                fWarning.value = System.Convert.ToString(campo.value);
                                fWarning.descriptionWarning = warning;
                                lstWarning.Add(fWarning);
                            }
                        }
                    }
                    else if (campo.type.Contains(TipoDato.DATE.ToString() + "_"))
                    {
                        // Only all-digit values are parsed. A blank value gives NULL, and other
                        // text is reported as NoFecha.
                        if (FuncionesComunes.IsNumeric(System.Convert.ToString(campo.value)))
                        {
                            long lValor;
                            long.TryParse(System.Convert.ToString(campo.value), out lValor);
                            DateTime dFecha = DateTime.Now;

                            // Zero outputs NULL and does not change the activation flags.
                            if (lValor > 0)
                            {
                                if (campo.type == TipoDato.DATE_DDMMYY.ToString())
                                {
                                    // ddMMyy: the year is the current year's first two digits
                                    // followed by characters 4-5. Invalid day or month values
                                    // throw from DateTime and become an error.
                                    dFecha = new DateTime(int.Parse(System.Convert.ToString(System.DateTime.Now.Year.ToString()).Substring(0, 2) + System.Convert.ToString(campo.value).Substring(4, 2)), int.Parse(System.Convert.ToString(campo.value).Substring(2, 2)), int.Parse(System.Convert.ToString(campo.value).Substring(0, 2)));//Formato dia mes año ddmmyy
                                }
                                else if (campo.type == TipoDato.DATE_YYYYMMDD.ToString() || campo.type == TipoDato.DATE_YYYYMMDDHHmmss.ToString())
                                {
                                    // yyyyMMdd from the first eight characters. The HHmmss variant
                                    // then builds the date again with characters 8-13 as the time.
                                    dFecha = new DateTime(int.Parse(System.Convert.ToString(campo.value).Substring(0, 4)), int.Parse(System.Convert.ToString(campo.value).Substring(4, 2)), int.Parse(System.Convert.ToString(campo.value).Substring(6, 2)));//Formato dia mes año yyyymmdd
                                    if (campo.type == TipoDato.DATE_YYYYMMDDHHmmss.ToString())
                                    {
                                        dFecha = new DateTime(int.Parse(System.Convert.ToString(campo.value).Substring(0, 4)), int.Parse(System.Convert.ToString(campo.value).Substring(4, 2)), int.Parse(System.Convert.ToString(campo.value).Substring(6, 2)), int.Parse(System.Convert.ToString(campo.value).Substring(8, 2)), int.Parse(System.Convert.ToString(campo.value).Substring(10, 2)), int.Parse(System.Convert.ToString(campo.value).Substring(12, 2)));//Formato dia mes año yyyymmdd hhmmss
                                    }
                                }

                                // A positive explicit date marks the field present and sets its
                                // activation to 0. Later Dias* or Horas* fields on the same line
                                // can move it to 1 or 2.
                                if (campo.name == "FechaCaducidad")
                                {
                                    this.hayCampoCaducidad = true;
                                    this.SetFechaCaducidadActivada(0);
                                }
                                else if (campo.name == "FechaExtra")
                                {
                                    this.hayCampoExtra = true;
                                    this.SetFechaExtraActivada(0);
                                }
                                else if (campo.name == "FechaCongelacion")
                                {
                                    this.hayCampoCongelacion = true;
                                    this.SetFechaCongelacionActivada(0);
                                }

                                // Quoted as 'yyyy-MM-dd HH:mm:ss' for the long type, or as
                                // 'yyyy-MM-dd' otherwise. GuardarCampoParcialFechaOfertaTemporal
                                // reads these positions back.
                                if (campo.type == TipoDato.DATE_YYYYMMDDHHmmss.ToString())
                                {
                                    valorCampoSalida = "'" + dFecha.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                                }
                                else
                                {
                                    valorCampoSalida = "'" + dFecha.ToString("yyyy-MM-dd") + "'";
                                }
                            }
                            else
                            {
                                valorCampoSalida = "NULL";
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(System.Convert.ToString(campo.value).Trim()))
                            {
                                valorCampoSalida = "NULL";
                            }
                            else
                            {
                                article.LanzaExcepcion("NoFecha");
                            }
                        }
                    }
                    else if (campo.type == TipoDato.TIME.ToString())
                    {
                        // Blank gives NULL. Otherwise the first four characters are hours and
                        // minutes, so 0930 gives '09:30'.
                        if (!string.IsNullOrEmpty(System.Convert.ToString(campo.value).Trim()))
                        {
                            DateTime dHora = new DateTime(1, 1, 1, int.Parse(System.Convert.ToString(campo.value).Substring(0, 2)), int.Parse(System.Convert.ToString(campo.value).Substring(2, 2)), 0);
                            // The offer hour names are validated on the built time's text, and
                            // every other name on the raw value.
                            if (campo.name == "HoraInicioOferta" || campo.name == "HoraFinOferta")
                            {
                                Article.ValidateCheckTime(System.Convert.ToString(dHora));
                            }
                            else
                            {
                                Article.ValidateCheckTime(System.Convert.ToString(campo.value));
                            }

                            valorCampoSalida = "'" + dHora.ToString("HH:mm") + "'";
                        }
                        else
                        {
                            valorCampoSalida = "NULL";
                        }
                    }
                    else if (campo.type.ToString().Contains(TipoDato.EAN.ToString() + "_"))
                    {
                        // Trimming changes only this method's copy of the struct. The caller's
                        // field is unaffected.
                        campo.value = System.Convert.ToString(campo.value).Trim();
                        // The pattern after EAN_, for example nnCCCCEEEEEE.
                        string sFormatEAN = campo.type.Substring(4, campo.type.Length - 4);

                        string sValor = System.Convert.ToString(campo.value);
                        // Fills the n positions with the value. 21 with the pattern nnCCCCEEEEEE
                        // gives 21CCCCEEEEEE.
                        sValor = ReemplazaValorEAN(sValor, sFormatEAN);//pasa el valor a formato 'n'
                        // ValidateEAN13 may change sValor by ref and returns a warning text.
                        // ValidateEAN13Characters is called on the result.
                        string warning = Article.ValidateEAN13(ref sValor, sFormatEAN);
                        Article.ValidateEAN13Characters(sValor);
                        if (!string.IsNullOrEmpty(warning))
                        {
                            FileWarning fWarning = new FileWarning();
                            fWarning.line = DevuelveLineaFichero(contLinea, fileName);
                            fWarning.name = campo.name;
                            fWarning.value = System.Convert.ToString(campo.value);
                            fWarning.descriptionWarning = warning;
                            lstWarning.Add(fWarning);
                        }
                        campo.value = sValor;
                        // Quoted with the same escaping as text fields.
                        valorCampoSalida = "'" + sValor.Replace("\\", "\\\\").Replace("'", "''") + "'";
                    }
                    else if (campo.type == TipoDato.FLAG_UPLOAD.ToString())
                    {
                        bool bAnadir = true;
                        // Outside CS_1000 the flag must be a non-empty number accepted by
                        // ValidateFlagUpLoad.
                        if (!Globales.CS_1000)
                        {
                            if (!string.IsNullOrEmpty(System.Convert.ToString(campo.value)))
                            {
                                if (FuncionesComunes.IsNumeric(System.Convert.ToString(campo.value)))
                                {
                                    int.TryParse(System.Convert.ToString(campo.value), out iValor);
                                    Article.ValidateFlagUpLoad(iValor);
                                    // 1 means do not load, so the output is false. Any other
                                    // accepted number gives true.
                                    if ("1".Equals(System.Convert.ToString(iValor)))
                                    {
                                        bAnadir = false;
                                    }
                                    else
                                    {
                                        bAnadir = true;
                                    }
                                    valorCampoSalida = bAnadir;
                                }
                                else
                                {
                                    article.LanzaExcepcion("NoNumerico");
                                }
                            }
                            else
                            {
                                article.LanzaExcepcion("NoNumerico");
                            }
                        }
                        else
                        {
                            // On CS_1000 any text is accepted: values that do not parse count as 0
                            // and give true.
                            iValor = 0;
                            int.TryParse(System.Convert.ToString(campo.value), out iValor);
                            if ("1".Equals(System.Convert.ToString(iValor)))
                            {
                                bAnadir = false;
                            }
                            valorCampoSalida = bAnadir;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error records the one-based line, the field name and the raw value, and the
                // method returns true.
                FileError fError = new FileError();
                fError.line = DevuelveLineaFichero(contLinea, fileName);
                fError.name = campo.name;
                fError.value = System.Convert.ToString(campo.value);
                fError.descriptionError = ex.Message;
                lstError.Add(fError);
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Traceability variant of ChequearValorCampo. Integers are read as long with per-name
        /// maximums, decimals are checked the same way with only Peso range-checked, and text has
        /// its own rules for Operacion and NombreElemAsociado. Other types output NULL. Every
        /// failure is thrown and caught below as one FileError, and the method returns true.
        /// </summary>
        public bool ChequearValorCampoTrazabilidad(Field campo, List<FileError> lstError, List<FileWarning> lstWarning, int contLinea, out object valorCampoSalida, string fileName)
        {
            bool ret = false;
            valorCampoSalida = "NULL";

            try
            {
                if (campo.notInsert == null)
                {
                    long iValor = 0;
                    if (campo.type == TipoDato.INTEGER.ToString())
                    {
                        if (!string.IsNullOrEmpty(System.Convert.ToString(campo.value).Trim()))
                        {
                            if (FuncionesComunes.IsNumeric(System.Convert.ToString(campo.value)))
                            {
                                if (long.TryParse(System.Convert.ToString(campo.value), out iValor))
                                {
                                    // Limits: IdClase up to 99, IdElemAsociado and IdMultilote up
                                    // to 12 digits, every other name up to 999999.
                                    switch (campo.name)
                                    {
                                        case "IdClase":
                                            if (iValor > 99)
                                            {
                                                throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitud") + " " + System.Convert.ToString(2));
                                            }
                                            break;
                                        case "IdElemAsociado":
                                        case "IdMultilote":
                                            if (iValor > 999999999999)
                                            {
                                                throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitud") + " " + System.Convert.ToString(12));
                                            }
                                            break;
                                        default:
                                            if (iValor > 999999)
                                            {
                                                throw new Exception(AccesoMensajes.ObtenerTraduccion("MaximaLongitud") + " " + System.Convert.ToString(6));
                                            }
                                            break;
                                    }

                                    // Negative numbers are output as NULL rather than rejected.
                                    if (iValor < 0)
                                    {
                                        valorCampoSalida = "NULL";
                                    }
                                    else
                                    {
                                        valorCampoSalida = System.Convert.ToString(iValor);
                                    }
                                }
                                else
                                {
                                    throw new Exception(AccesoMensajes.ObtenerTraduccion("EnteroNoValido"));
                                }
                            }
                            else
                            {
                                throw new Exception(AccesoMensajes.ObtenerTraduccion("NoNumerico"));
                            }
                        }
                        else
                        {
                            // An empty value is allowed only for IdClase, IdElemAsociado and
                            // IdMultilote, which give NULL. Any other empty integer is an error.
                            switch (campo.name)
                            {
                                case "IdClase":
                                case "IdElemAsociado":
                                case "IdMultilote":
                                    valorCampoSalida = "NULL";
                                    break;
                                default:
                                    throw new Exception(AccesoMensajes.ObtenerTraduccion("NoNumerico"));
                            }
                        }
                    }
                    else if (campo.type.ToString().Contains(TipoDato.DECIMAL.ToString() + "_"))
                    {
                        if (!string.IsNullOrEmpty(System.Convert.ToString(campo.value).Trim()))
                        {
                            char cSeparadorDecimal = System.Convert.ToChar(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                            char cSeparadorNumPlantilla = cSeparadorDecimal;
                            int iNumDecimalesRegional = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
                            decimal dValor = 0;

                            bool dpIncluido = false;
                            if (campo.type == TipoDato.DECIMAL_2.ToString())
                            {
                                Article.NumDecimalesPrecioImportacion = 2;
                                dpIncluido = true;
                            }
                            else if (campo.type == TipoDato.DECIMAL_3.ToString())
                            {
                                Article.NumDecimalesPrecioImportacion = 3;
                                dpIncluido = true;
                            }
                            else if (campo.type == TipoDato.DECIMAL_1.ToString())
                            {
                                Article.NumDecimalesPrecioImportacion = 1;
                                dpIncluido = true;
                            }
                            else if (campo.type == TipoDato.DECIMAL_0.ToString())
                            {
                                Article.NumDecimalesPrecioImportacion = 0;
                                dpIncluido = true;
                            }
                            else if (campo.type == TipoDato.DECIMAL_REGIONAL.ToString())
                            {
                                Article.NumDecimalesPrecioImportacion = iNumDecimalesRegional;
                                dpIncluido = true;
                            }

                            string strValor = System.Convert.ToString(campo.value);
                            int iDecimalesEtiqueta = 0;
                            if (!dpIncluido)
                            {
                                Article.NumDecimalesPrecioImportacion = iNumDecimalesRegional;
                                // Same separator rule as ChequearValorCampo: the character after
                                // DECIMAL_ is the file's separator.
                                cSeparadorNumPlantilla = System.Convert.ToChar(campo.type.Substring(8, 1));
                                int iPosicion = strValor.IndexOf(cSeparadorNumPlantilla) + 1;
                                if (iPosicion == 0)//no encuentra el caracter en la cadena
                                {
                                    iDecimalesEtiqueta = 0;
                                }
                                else
                                {
                                    iDecimalesEtiqueta = strValor.Length - iPosicion;
                                }
                                strValor = System.Convert.ToString(strValor).Replace(cSeparadorNumPlantilla.ToString(), string.Empty);
                            }
                            else
                            {
                                iDecimalesEtiqueta = Article.NumDecimalesPrecioImportacion;
                            }

                            if (FuncionesComunes.IsDecimal(strValor))
                            {
                                decimal dValorSaliente = 0;
                                if (decimal.TryParse(strValor, out dValorSaliente))
                                {
                                    decimal dValorPotencia = ((decimal)Math.Pow(10, iDecimalesEtiqueta));
                                    if (dValorPotencia > 0)
                                    {
                                        dValorSaliente = dValorSaliente / dValorPotencia;
                                    }
                                    dValor = dValorSaliente;
                                    switch (campo.name)
                                    {
                                        // Peso goes to Article.ValidateDecimal with 6 and the
                                        // shared weight decimals. Other decimal names pass
                                        // unchecked.
                                        case "Peso":
                                            Article.ValidateDecimal(dValor, 6, Article.NumDecimalesPesoImportacion);
                                            break;
                                    }
                                    valorCampoSalida = System.Convert.ToString(dValor).Replace(cSeparadorDecimal, '.');
                                }
                                else
                                {
                                    throw new Exception(AccesoMensajes.ObtenerTraduccion("NoDecimal"));
                                }
                            }
                            else
                            {
                                throw new Exception(AccesoMensajes.ObtenerTraduccion("NoDecimal"));
                            }
                        }
                        else if (campo.value == null || string.IsNullOrEmpty(System.Convert.ToString(campo.value).Trim()))
                        {
                            valorCampoSalida = "NULL";
                        }
                        else
                        {
                            throw new Exception(AccesoMensajes.ObtenerTraduccion("NoDecimal"));
                        }
                    }
                    else if (campo.type.Contains(TipoDato.STRING.ToString()))
                    {
                        if (campo.notInsert == null)
                        {
                            string strValor = string.Empty;
                            if (campo.type.Contains(TipoDato.STRING.ToString() + "_"))
                            {
                                int iSubString = 0;//tamaño de la cadena de texto a cortar
                                int.TryParse(campo.type.Substring(7, System.Convert.ToInt32(campo.type.Length) - 7), out iSubString);
                                if (System.Convert.ToString(campo.value).Length > iSubString)
                                {
                                    strValor = System.Convert.ToString(campo.value).Substring(0, iSubString);   //substring localiza la posición del texto en la cadena de texto                                                                                       
                                }
                                else
                                {
                                    strValor = System.Convert.ToString(campo.value);
                                }
                            }
                            if (campo.type == TipoDato.STRING.ToString())
                            {
                                strValor = System.Convert.ToString(campo.value).TrimEnd();
                            }
                            string warning = string.Empty;
                            switch (campo.name)
                            {
                                case FileConfig.CAMPO_OPERACION:
                                    // Accepts empty, A, M or B, and stores M as A. An input of m
                                    // is uppercased to M and then output as A.
                                    strValor = strValor.ToUpper();
                                    if (strValor != "" && !strValor.Equals("A", StringComparison.OrdinalIgnoreCase) && !strValor.Equals("M", StringComparison.OrdinalIgnoreCase) && !strValor.Equals("B", StringComparison.OrdinalIgnoreCase))
                                    {
                                        throw new Exception(AccesoMensajes.ObtenerTraduccion("ValoresPosibles") + " A, M, B");
                                    }
                                    if ("M".Equals(strValor))
                                    {
                                        strValor = "A";
                                    }
                                    break;
                                case "NombreElemAsociado":
                                    // The text is cut one character at a time until its
                                    // Encoding.Default byte count is at most 25, and the warning
                                    // reports the final byte count.
                                    int lr = 25;
                                    int bytesCount = System.Text.Encoding.Default.GetByteCount(strValor);
                                    if (bytesCount > lr)
                                    {
                                        int y = lr;
                                        while (lr < bytesCount)
                                        {
                                            strValor = strValor.Substring(0, strValor.Length - 1);
                                            bytesCount = System.Text.Encoding.Default.GetByteCount(strValor);
                                            y++;
                                        }
                                        warning = AccesoMensajes.ObtenerTraduccion("RecortaTexto") + " " + bytesCount;
                                    }
                                    break;
                                default:
                                    break;
                            }
                            // Quoted and escaped the same way as in ChequearValorCampo.
                            strValor = "'" + System.Convert.ToString(strValor).Replace("\\", "\\\\").Replace("'", "''") + "'";
                            valorCampoSalida = strValor;

                            if (!string.IsNullOrEmpty(warning))
                            {
                                FileWarning fWarning = new FileWarning();
                                fWarning.line = DevuelveLineaFichero(contLinea, fileName);
                                fWarning.name = campo.name;
                                fWarning.value = System.Convert.ToString(campo.value);
                                fWarning.descriptionWarning = warning;
                                lstWarning.Add(fWarning);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FileError fError = new FileError();
                fError.line = DevuelveLineaFichero(contLinea, fileName);
                fError.name = campo.name;
                fError.value = System.Convert.ToString(campo.value);
                fError.descriptionError = ex.Message;
                lstError.Add(fError);
                ret = true;
            }

            return ret;
        }

        /* mirar si las lineas en un packy expandidos estan bien*/
        private bool ErrorImportacionPack(List<FileError> lstError, List<FileWarning> lstWarning, int numlinea, string fileName)
        {
            bool encontrado = false;
            int idArticulo = 0;
            int idPack = 0;
            int idTipo = 0;
            foreach (Field campo in this.listFields)
            {
                if (CAMPO_IDPACK.Equals(campo.name))
                {
                    encontrado = true;
                }
            }

            if (encontrado)
            {
                foreach (Field campo in this.listFields)
                {
                    if (CAMPO_IDARTICULO.Equals(campo.name))
                    {
                        int.TryParse(System.Convert.ToString(campo.value), out idArticulo);
                    }
                    else if (CAMPO_IDPACK.Equals(campo.name))
                    {
                        int.TryParse(System.Convert.ToString(campo.value), out idPack);
                    }
                    else if ("IdTipo".Equals(campo.name))
                    {
                        int.TryParse(System.Convert.ToString(campo.value), out idTipo);
                    }
                }

                // Example: IdTipo Pack, IdArticulo 120 and PluPack 121 fail the line.
                if (idTipo == (int)Article.ArticleTypeString.Pack && idArticulo != idPack)
                {
                    FileError fError = new FileError();
                    fError.line = DevuelveLineaFichero(numlinea, fileName);
                    fError.name = CAMPO_IDPACK;
                    fError.value = idArticulo.ToString();
                    fError.descriptionError = "El artículo no es de tipo Pack. El identificador de artículo no coincide con el identificador de Pack";
                    lstError.Add(fError);
                    return true;
                }
                else if ((idTipo != (int)Article.ArticleTypeString.Pack) && idArticulo == idPack)
                {
                    // Only the first IdTipo field is changed. Setting i past the end stops the
                    // loop.
                    for (int i = 0; i < listFields.Length; i++)
                    {
                        if ("IdTipo".Equals(this.listFields[i].name))
                        {
                            // Stored as an int rather than checked text, since the checks have
                            // already run.
                            this.listFields[i].value = (int)Article.ArticleTypeString.Pack;
                            FileWarning fWarning = new FileWarning();
                            fWarning.line = DevuelveLineaFichero(numlinea, fileName);
                            fWarning.name = "IdTipo";
                            fWarning.value = idTipo.ToString();
                            fWarning.descriptionWarning = "El artículo es de tipo Pack.";
                            lstWarning.Add(fWarning);
                            i = listFields.Length;
                        }
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        private void PorcentajeVDEvlanix(string nombreCampo, string valor)
        {
            this.hayNutricionales = true;
            switch (nombreCampo)
            {
                case "TextoNutricional2_1":
                    this.textoNutricional2_2 = PorcentajeVDEvlanix(2, valor);
                    break;
                case "TextoNutricional3_1":
                    this.textoNutricional3_2 = PorcentajeVDEvlanix(3, valor);
                    break;
                case "TextoNutricional4_1":
                    this.textoNutricional4_2 = PorcentajeVDEvlanix(4, valor);
                    break;
                case "TextoNutricional5_1":
                    this.textoNutricional5_2 = PorcentajeVDEvlanix(5, valor);
                    break;
                case "TextoNutricional6_1":
                    this.textoNutricional6_2 = PorcentajeVDEvlanix(6, valor);
                    break;
                case "TextoNutricional7_1":
                    this.textoNutricional7_2 = PorcentajeVDEvlanix(7, valor);
                    break;
                case "TextoNutricional8_1":
                    this.textoNutricional8_2 = PorcentajeVDEvlanix(8, valor);
                    break;
                case "TextoNutricional9_1":
                    this.textoNutricional9_2 = PorcentajeVDEvlanix(9, valor);
                    break;
            }
        }

        public static string PorcentajeVDEvlanix(int numLinea, string valor)
        {
            string porcentajeVD = string.Empty;
            double dValor = 0;
            // Parsed with the current culture. Text that does not parse counts as 0, which gives
            // '0'.
            double.TryParse(valor, out dValor);
            switch (System.Convert.ToString(numLinea))
            {
                case "2":
                    porcentajeVD = RedondeoEvlanix((dValor * 100) / 2000);
                    break;
                case "3":
                    porcentajeVD = RedondeoEvlanix((dValor * 100) / 300);
                    break;
                case "4":
                    porcentajeVD = RedondeoEvlanix((dValor * 100) / 75);
                    break;
                case "5":
                    porcentajeVD = RedondeoEvlanix((dValor * 100) / 55);
                    break;
                case "6":
                    porcentajeVD = RedondeoEvlanix((dValor * 100) / 22);
                    break;
                case "7":
                    porcentajeVD = "'-'";
                    break;
                case "8":
                    porcentajeVD = RedondeoEvlanix((dValor * 100) / 25);
                    break;
                case "9":
                    porcentajeVD = RedondeoEvlanix((dValor * 100) / 2400);
                    break;
            }
            return porcentajeVD;
        }

        private static string RedondeoEvlanix(double dValor)
        {
            string porcentajeVD = string.Empty;
            // Math.Round without a mode rounds halves to even: 12.5 becomes 12 and 13.5 becomes
            // 14.
            porcentajeVD = Math.Round(dValor).ToString("0");
            porcentajeVD = "'" + System.Convert.ToString(porcentajeVD).Replace("\\", "\\\\").Replace("'", "''") + "'";
            return porcentajeVD;
        }

        /// <summary>
        /// Turns the zero-based record counter into the one-based line number shown in errors and
        /// warnings. fileName does not affect the result.
        /// </summary>
        public int DevuelveLineaFichero(int contLinea, string fileName)
        {
            return contLinea + 1;
        }

        /// <summary>
        /// Fills each n of the pattern with the next character of the value and copies every other
        /// pattern character. A blank value gives an empty string. Extra value characters are
        /// dropped, and missing ones leave their n slots out: 2 with the pattern nnCC gives 2CC.
        /// </summary>
        private string ReemplazaValorEAN(string valor, string formato)
        {
            string sLineaformato = string.Empty;
            string sCaracter = string.Empty;
            int j = 0;

            if (valor.Trim().Length == 0)
            {
                return string.Empty;
            }

            for (int i = 0; i < formato.Length; i++)
            {
                sCaracter = formato.Substring(i, 1);
                if (sCaracter == "n")
                {
                    if (j < valor.Length)
                    {
                        sLineaformato += valor.Substring(j, 1);
                    }
                    j++;
                }
                else
                {
                    sLineaformato += sCaracter;
                }
            }

            return sLineaformato;
        }

        /// <summary>
        /// Maps the three supported scanner layouts to EAN types. Any other text falls back to
        /// EAN_nnCCCCEEEEEE, the same as the first layout.
        /// </summary>
        public FileConfig.TipoDato GetTipoEAN13(String formatoEANScanner)
        {
            FileConfig.TipoDato tipoDato = FileConfig.TipoDato.EAN_nnCCCCEEEEEE;
            switch (formatoEANScanner)
            {
                case "20RRRR000000C":
                    tipoDato = FileConfig.TipoDato.EAN_nnCCCCEEEEEE;
                    break;
                case "20DDRRR00000C":
                    tipoDato = FileConfig.TipoDato.EAN_nnKKCCCEEEEE;
                    break;
                case "2RRRRR000000C":
                    tipoDato = FileConfig.TipoDato.EAN_nCCCCCEEEEEE;
                    break;
            }
            return tipoDato;
        }

        /// <summary>
        /// The CargarValores* methods return new fixed option arrays each time they are called, so
        /// callers may change them freely.
        /// </summary>
        public string[] CargarValoresNDigitosPrecio()
        {
            string[] valores = { "5", "6" };
            return valores;
        }

        public string[] CargarValoresNDecimalesCompra()
        {
            string[] valores = { "0", "1", "2" };
            return valores;
        }

        public string[] CargarValoresNDecimalesVenta()
        {
            string[] valores = { "0", "1", "2" };
            return valores;
        }

        public string[] CargarValoresLongitudDescripcion()
        {
            string[] valores = { "15", "18" };
            return valores;
        }

        public string[] CargarValoresEANScanner()
        {
            string[] valores = { "20RRRR000000C", "20DDRRR00000C" };
            return valores;
        }

        public string[] CargarValoresEANScanner_P4CMPlus()
        {
            string[] valores = { "2RRRRR000000C" };
            return valores;
        }

        /// <summary>
        /// 0 gives DECIMAL_0 and 3 gives DECIMAL_3. Every other count, including 1, gives
        /// DECIMAL_2.
        /// </summary>
        public TipoDato GetTipoDecimal(int numeroDecimales)
        {
            TipoDato tipoDato = TipoDato.DECIMAL_2;
            switch (numeroDecimales)
            {
                case 0:
                    tipoDato = TipoDato.DECIMAL_0;
                    break;
                case 3:
                    tipoDato = TipoDato.DECIMAL_3;
                    break;
                default:
                    break;
            }
            return tipoDato;
        }

        /// <summary>
        /// Column count for a spreadsheet-style design: the highest initialLocation plus one.
        /// Locations 0, 3 and 7 give 8, and an empty field list gives 1.
        /// </summary>
        public int ObtenerNumeroColumnasExcelXml()
        {
            int columnas = 0;
            foreach (Field campo in this.listFields)
            {
                int valor;
                int.TryParse(System.Convert.ToString(campo.initialLocation), out valor);
                if (valor > columnas)
                {
                    columnas = valor;
                }
            }
            columnas++;
            return columnas;
        }

        /// <summary>
        /// True when an active field has at least one FieldTransformation with its name. It does
        /// not check whether the rules would change the value.
        /// </summary>
        private bool TieneTransformacion(Field campo)
        {
            bool hayRetorno = false;
            if (campo.notInsert == null)
            {
                if (transformationsConfig != null)
                {
                    foreach (TransformationsConfig.FieldTransformation ft in transformationsConfig.listFields)
                    {
                        if (ft != null)
                        {
                            if (ft.name.Equals(campo.name))
                            {
                                hayRetorno = true;
                            }
                        }
                    }
                }
            }
            return hayRetorno;
        }
        #endregion

        #region Private functions
        /// <summary>
        /// For the two per-unit weight article types, copies PesoFijoUnitario into TaraFija. For
        /// ArticleFixedTareDecimals0 it also retypes TaraFija as DECIMAL_0, so ChequearValorCampo
        /// reads it without implied decimals. Records of other types, or without TaraFija, are left
        /// as they are.
        /// </summary>
        private void TrataTaraArticulo()
        {
            int idTipo = 0;
            if (this.listFields != null)
            {
                // IdTipo is read from the current value text. When there are several non-empty
                // IdTipo fields, the last one wins, and text that does not parse counts as 0.
                foreach (Field campo in this.listFields)
                {
                    if ("IdTipo".Equals(campo.name) && !string.IsNullOrEmpty(System.Convert.ToString(campo.value).Trim()))
                    {
                        int.TryParse(System.Convert.ToString(campo.value), out idTipo);
                    }
                }
            }

            if (idTipo == ((int)Article.ArticleTypeString.ArticleFixedTareDecimals3)
                || idTipo == ((int)Article.ArticleTypeString.ArticleFixedTareDecimals0))
            {
                int indiceTaraFija = int.MinValue;
                int indicePesoFijoUnitario = int.MinValue;
                // Stops once both fields are found. If only one exists, the scan runs to the end
                // and keeps its last index.
                for (int i = 0; i < this.listFields.Length; i++)
                {
                    if ("TaraFija".Equals(this.listFields[i].name))
                    {
                        indiceTaraFija = i;
                    }
                    else if ("PesoFijoUnitario".Equals(this.listFields[i].name))
                    {
                        indicePesoFijoUnitario = i;
                    }
                    if (indiceTaraFija != int.MinValue && indicePesoFijoUnitario != int.MinValue)
                    {
                        break;
                    }
                }

                if (indiceTaraFija != int.MinValue)
                {
                    if (idTipo == ((int)Article.ArticleTypeString.ArticleFixedTareDecimals0))
                    {
                        this.listFields[indiceTaraFija].type = TipoDato.DECIMAL_0.ToString();
                    }
                    if (indicePesoFijoUnitario != int.MinValue)
                    {
                        this.listFields[indiceTaraFija].value = this.listFields[indicePesoFijoUnitario].value;
                    }
                }
            }
        }

        /// <summary>
        /// Reads one physical line of a Talretia file into dLinea, which gathers every line of one
        /// article. Columns 0-5 hold the article id, 6-8 the field code, 9-11 the line number, and
        /// the rest the value. tratar becomes true when the article is complete (a NumCaracteres
        /// line) or when a line for another article arrives. In the second case leerNuevaLinea is
        /// false, so the same line is processed again for the next record.
        /// </summary>
        public static void CargarDatosLineaFicheroTalretia(string linea, ref FileConfig dlBase, int numLinea, string fileName, ref bool tratar, ref GeneralConfig ficheroDiseniosImportacion, ref FileConfig dLinea, ref bool leerNuevaLinea)
        {
            tratar = false;
            int idArticulo = 0;
            int idSeccion = 0;
            int codigoCampo = 0;
            int numLineaCampo = 0;
            string nombreCampo = string.Empty;
            string ValorCampo = string.Empty;

            try
            {
                leerNuevaLinea = true;
                // An id that does not parse, or a line shorter than 6, gives 0 or an exception,
                // which the branches below turn into errors.
                int.TryParse(linea.Substring(0, 6), out idArticulo);
                // dLinea already holds another article: the current record is handed over and this
                // line is not consumed.
                if (FileConfig.EsCampoConOtroValor(dLinea, FileConfig.CAMPO_IDARTICULO, idArticulo))
                {
                    tratar = true;
                    leerNuevaLinea = false;
                }
                else if (idArticulo > 0)
                {
                    if (dLinea == null)
                    {
                        dLinea = new FileConfig();
                    }
                    // The first line of an article builds the full Talretia field list, with every
                    // field excluded and set to NULL, then sets the id and a fixed barcode
                    // pattern.
                    if (dLinea.listFields == null)
                    {
                        dLinea.listFields = new FileConfig.Field[0];
                        dLinea.AddCamposTalretia();

                        FileConfig.AsignarValorCampo(dLinea, FileConfig.CAMPO_IDARTICULO, idArticulo, 0);
                        FileConfig.AsignarValorCampo(dLinea, FileConfig.CAMPO_EANSCANNER, "2CCCCCCEEEEEQ", 0);
                    }

                    {
                        int.TryParse(linea.Substring(6, 3), out codigoCampo);
                        int.TryParse(linea.Substring(9, 3), out numLineaCampo);

                        // Codes with no mapped name are skipped without error.
                        nombreCampo = FileConfig.NombreCampoTalretia(codigoCampo, numLineaCampo);
                        if (!string.IsNullOrEmpty(nombreCampo))
                        {
                            ValorCampo = linea.Substring(12);
                            FileConfig.AsignarValorCampo(dLinea, nombreCampo, ValorCampo, codigoCampo);
                            // The LineaArtibal line spreads into several fields. Its embedded
                            // article id must equal the one in columns 0-5, or the record is
                            // flagged with hayError and an error is added.
                            if (nombreCampo.Equals("LineaArtibal"))
                            {
                                int idArticuloLineaArtibal = 0;
                                int.TryParse(System.Convert.ToString(FileConfig.CargarCamposLineaArtibal(dLinea)), out idArticuloLineaArtibal);
                                if (!idArticulo.Equals(idArticuloLineaArtibal))
                                {
                                    FileConfig.AsignarValorCampo(dLinea, "hayError", true, 0);
                                    FileError fError = new FileError();
                                    fError.line = dlBase.DevuelveLineaFichero(numLinea, fileName);
                                    fError.name = FileConfig.CAMPO_IDARTICULO;
                                    fError.value = string.Empty;
                                    fError.descriptionError = "Cargar datos fichero -> Error: No coinciden los códigos de artículo general y de la línea artibal";
                                    ficheroDiseniosImportacion.lstError.Add(fError);
                                }
                            }
                            else if (nombreCampo.Equals("NumCaracteres"))
                            {
                                // The NumCaracteres line is the last of an article, so the
                                // accumulated record is ready to process.
                                tratar = true;
                            }
                        }
                    }
                }
                else
                {
                    // An article id of 0 or less flags the current record, if any, and adds an
                    // error.
                    if (dLinea != null)
                    {
                        FileConfig.AsignarValorCampo(dLinea, "hayError", true, 0);
                    }
                    FileError fError = new FileError();
                    fError.line = dlBase.DevuelveLineaFichero(numLinea, fileName);
                    fError.name = FileConfig.CAMPO_IDARTICULO;
                    fError.value = string.Empty;
                    fError.descriptionError = "Cargar datos fichero -> Error en el IdArticulo general";
                    ficheroDiseniosImportacion.lstError.Add(fError);
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a line too short for Substring, flags the record and
                // records the field name being read.
                if (dLinea != null)
                {
                    FileConfig.AsignarValorCampo(dLinea, "hayError", true, 0);
                }
                FileError fError = new FileError();
                fError.line = dlBase.DevuelveLineaFichero(numLinea, fileName);
                fError.name = nombreCampo;
                fError.value = string.Empty;
                fError.descriptionError = "Cargar datos fichero -> " + ex.Message;
                ficheroDiseniosImportacion.lstError.Add(fError);
            }
        }

        /// <summary>
        /// Reports whether dat_articulo holds the given id for company 1, by running the query
        /// through AccesoDatosGenerico.EjecutaQuery and checking the row count.
        /// </summary>
        private static bool ExisteArticuloBD(int idArticulo)
        {
            bool retorno = false;
            string query = "SELECT IdArticulo FROM dat_articulo WHERE IdEmpresa = 1 AND IdArticulo = " + idArticulo;
            DataSet ds = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query);
            if (ds.Tables[0].Rows.Count > 0)
            {
                retorno = true;
            }
            return retorno;
        }

        /// <summary>
        /// True only when the field exists and its value differs from valor, both read as integers.
        /// A missing field, or a NULL that parses to 0 compared with 0, gives false.
        /// </summary>
        private static bool EsCampoConOtroValor(FileConfig dLinea, string nombre, object valor)
        {
            bool retorno = false;
            int valor1 = 0;
            int valor2 = 0;
            object campoValor = FileConfig.ObtenerValorCampo(dLinea, nombre);
            if (campoValor != null)
            {
                int.TryParse(System.Convert.ToString(campoValor), out valor1);
                int.TryParse(System.Convert.ToString(valor), out valor2);
                if (valor1 != valor2)
                {
                    retorno = true;
                }
            }
            return retorno;
        }

        /// <summary>
        /// Returns the value of the first field with that exact name, or null when dLinea, its list
        /// or the field is missing.
        /// </summary>
        public static object ObtenerValorCampo(FileConfig dLinea, string nombre)
        {
            object campoValor = null;
            if (dLinea != null)
            {
                if (dLinea.listFields != null)
                {
                    for (int i = 0; i < dLinea.listFields.Length; i++)
                    {
                        if (dLinea.listFields[i].name == nombre)
                        {
                            campoValor = dLinea.listFields[i].value;
                            break;
                        }
                    }
                }
            }
            return campoValor;
        }

        /// <summary>
        /// Writes a value into the first field named nombre. The first write to an excluded field
        /// replaces its NULL. Later writes to an active STRING field append, and other types are
        /// replaced. Every write except to NumCaracteres makes the field active, and a missing
        /// field or null list is ignored.
        /// </summary>
        private static void AsignarValorCampo(FileConfig dLinea, string nombre, object valor, int codigo)
        {
            if (dLinea.listFields != null)
            {
                for (int i = 0; i < dLinea.listFields.Length; i++)
                {
                    if (dLinea.listFields[i].name == nombre)
                    {
                        // Codes 4-26 and 31-997 all feed TextoLibreGlobal, and a change of code
                        // starts a new text line.
                        if ((codigo >= 4 && codigo <= 26) || (codigo >= 31 && codigo <= 997))
                        {
                            if (dLinea.listFields[i].notInsert == null)
                            {
                                if (dLinea.listFields[i].type.Contains(FileConfig.TipoDato.STRING.ToString()))
                                {
                                    // A line break is added when the code differs from the last
                                    // one written, unless nothing was written yet, the code is 15
                                    // or 17, or the last code was 14 or 16. So codes 5, 5, 6 give
                                    // ab, then a CRLF, then c, while 14 followed by 15 is joined
                                    // directly.
                                    if (ultimoTextoEscrito != codigo && ultimoTextoEscrito != 0 && codigo != 15 && ultimoTextoEscrito != 14 && codigo != 17 && ultimoTextoEscrito != 16)
                                    {
                                        dLinea.listFields[i].value = System.Convert.ToString(dLinea.listFields[i].value) + FuncionesComunes.CAMBIO_LINEA_CRLF + valor;
                                    }
                                    else
                                    {
                                        dLinea.listFields[i].value = System.Convert.ToString(dLinea.listFields[i].value) + valor;
                                    }
                                }
                                else
                                {
                                    dLinea.listFields[i].value = valor;
                                }
                            }
                            else
                            {
                                dLinea.listFields[i].value = valor;
                            }
                            // Kept in a static field, so the next call, even for another record,
                            // compares against it.
                            ultimoTextoEscrito = codigo;
                        }
                        else
                        {
                            if (dLinea.listFields[i].notInsert == null)
                            {
                                if (dLinea.listFields[i].type.Contains(FileConfig.TipoDato.STRING.ToString()))
                                {
                                    dLinea.listFields[i].value = System.Convert.ToString(dLinea.listFields[i].value) + System.Convert.ToString(valor);
                                }
                                else
                                {
                                    dLinea.listFields[i].value = valor;
                                }
                            }
                            else
                            {
                                dLinea.listFields[i].value = valor;
                            }
                        }
                        // NumCaracteres stays excluded, so every line with code 999 replaces its
                        // value instead of appending.
                        if (nombre != "NumCaracteres")
                        {
                            dLinea.listFields[i].notInsert = null;
                        }
                        break;
                    }
                }
            }
        }

        private static string NombreCampoTalretia(int codigoCampo, int numeroLinea)
        {
            string nombreCampo = string.Empty;
            if (codigoCampo == 0 && numeroLinea == 0)
            {
                nombreCampo = "LineaArtibal";
            }
            else if (codigoCampo == 0 && numeroLinea == 1)
            {
                nombreCampo = FileConfig.CAMPO_NOMBRE;
            }
            else if (codigoCampo >= 1 && codigoCampo <= 3)
            {
                nombreCampo = "TextoLibre" + System.Convert.ToString(codigoCampo);
            }
            else if ((codigoCampo >= 4 && codigoCampo <= 26) || (codigoCampo >= 31 && codigoCampo <= 997))
            {
                nombreCampo = "TextoLibreGlobal";
            }
            else if ((codigoCampo >= 27 && codigoCampo <= 29) || (codigoCampo == 30 && numeroLinea == 0))
            {
                // Codes 27 to 30 become Texto2 to Texto5 (code minus 25).
                nombreCampo = "Texto" + System.Convert.ToString(codigoCampo - 25);
            }
            else if (codigoCampo == 30 && numeroLinea == 1)
            {
                nombreCampo = "DiasCaducidad";
            }
            else if (codigoCampo == 998)
            {
                nombreCampo = "DiasExtra";
            }
            else if (codigoCampo == 999)
            {
                nombreCampo = "NumCaracteres";
            }
            return nombreCampo;
        }

        /// <summary>
        /// Processes a complete Talretia record in a fixed order: the description from
        /// LineaArtibal, free texts merged, transformations, tare, allergen markers, defaults for
        /// fields never received, checks on active fields, then the date fields. Returns true when
        /// any active field fails its check.
        /// </summary>
        public bool TratarDatosLineaFicheroTalretia(List<FileError> lstError, List<FileWarning> lstWarning, int contLinea, string fileName, int numeroCaracteresEtiqueta, int numeroCaracteresEtiquetaLarga, string seccionesEtiquetaLarga)
        {
            Article articleUtils = new Article();
            bool hayError = false;

            // Must run before the merge, so Descripcion is already filled when the remaining steps
            // run.
            CargarDescripcionArtibal();
            JuntarCamposTextoLibreTalretia(numeroCaracteresEtiqueta, numeroCaracteresEtiquetaLarga, seccionesEtiquetaLarga);

            if (this.listFields != null)
            {
                for (int i = 0; i < listFields.Length; i++)
                {
                    if (listFields[i].notInsert == null)
                    {
                        // Only active fields are transformed, so pieces merged into TextoLibre are
                        // not transformed twice.
                        listFields[i].value = ObtenerValorTransformadoCampo(ref listFields[i]);
                    }
                }
            }

            TrataTaraArticulo();

            TransformarTextosAlergenosArtbalia();

            // hayError is still false here, so defaults are always added. They then go through the
            // checks like read values.
            if(!hayError)
            {
                AddValoresDefectoTalretia();
            }

            if (this.listFields != null)
            {
                for (int i = 0; i < listFields.Length; i++)
                {
                    if (listFields[i].notInsert == null)
                    {
                        /*verificar todos los campos*/
                        object valorCampoSalida;
                        if (!ChequearValorCampo(articleUtils, listFields[i], lstError, lstWarning, contLinea, out valorCampoSalida, fileName))
                        {
                            listFields[i].value = valorCampoSalida;
                        }
                        else
                        {
                            hayError = true;
                        }
                    }
                }
            }

            if (!hayError)
            {
                // Runs only without errors, after the checks that set the date flags.
                this.AddCamposFechasYMinutos(this.hayHorasMinutosCaducidad, this.hayHorasMinutosExtra, this.hayHorasMinutosCongelacion, this.hayCampoCaducidad, this.hayCampoExtra, this.hayCampoCongelacion);
            }

            return hayError;
        }

        /// <summary>
        /// Activates fields that were never received and gives them defaults: IdSeccion 0, IdTipo
        /// 1, price, tare and day counts 0, and empty description and text fields. Numbered
        /// TextoLibre pieces are skipped, and TextoLibre itself is included.
        /// </summary>
        private void AddValoresDefectoTalretia()
        {
            if (this.listFields != null)
            {
                for (int i = 0; i < listFields.Length; i++)
                {
                    Field dField = listFields[i];              
                    if (!dField.name.Contains("TextoLibre") || dField.name.Equals("TextoLibre"))
                    {
                        if (dField.notInsert != null)
                        {
                            switch (dField.name)
                            {
                                case CAMPO_IDSECCION:
                                    listFields[i].value = 0;
                                    listFields[i].notInsert = null;
                                    break;
                                case "IdTipo":
                                    listFields[i].value = 1;
                                    listFields[i].notInsert = null;
                                    break;
                                case CAMPO_PRECIOARTICULO:
                                case "TaraFija":
                                case "DiasCaducidad":
                                case "DiasExtra":
                                    listFields[i].value = 0;
                                    listFields[i].notInsert = null;
                                    break;
                                case CAMPO_NOMBRE:
                                case "Descripcion1":
                                case "Texto1":
                                case "Texto2":
                                case "Texto3":
                                case "Texto4":
                                case "Texto5":
                                case "TextoLibre":
                                    listFields[i].value = "";
                                    listFields[i].notInsert = null;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies DescripcionLineaArtibal into Descripcion when Descripcion never received a line
        /// of its own. The loop stops at Descripcion, so this depends on DescripcionLineaArtibal
        /// coming earlier, as it does in AddCamposTalretia.
        /// </summary>
        private void CargarDescripcionArtibal()
        {
            int indiceLineaArtibal = -1;
            if (this.listFields != null)
            {
                for (int i = 0; i < listFields.Length; i++)
                {
                    if (this.listFields[i].name.Equals("DescripcionLineaArtibal"))
                    {
                        indiceLineaArtibal = i;
                    }
                    else if (this.listFields[i].name.Equals(CAMPO_NOMBRE))
                    {
                        if (indiceLineaArtibal >= 0 && this.listFields[i].notInsert == "1")
                        {
                            this.listFields[i].value = this.listFields[indiceLineaArtibal].value;
                            this.listFields[i].notInsert = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Splits the LineaArtibal text into operation (0, 1 char), article id (1, 6), section (7,
        /// 3), description (22, 21), type (43, 1), price (44, 5) and tare (49, 5), and writes them
        /// into the matching fields. LineaArtibal itself is excluded. Returns the article id text,
        /// or null when there is no LineaArtibal content.
        /// </summary>
        private static object CargarCamposLineaArtibal(FileConfig dLinea)
        {
            string valorLineaArtibal = string.Empty;
            object campoOperacion = null;            
            object campoIdArticulo = null;
            object campoIdSeccion = null;
            object campoDescripcion = null;
            object campoIdTipo = null;
            object campoPrecio = null;
            object campoTara = null;
            for (int i = 0; i < dLinea.listFields.Length; i++)
            {
                if (dLinea.listFields[i].name.Equals("LineaArtibal"))
                {
                    valorLineaArtibal = System.Convert.ToString(dLinea.listFields[i].value);
                    // The raw line is only a carrier and must not be inserted.
                    dLinea.listFields[i].notInsert = "1";
                    if (!string.IsNullOrEmpty(valorLineaArtibal))
                    {
                        campoOperacion = FileConfig.ObtenerCampoLineaArtibal(valorLineaArtibal, 0, 1, FileConfig.TipoDato.STRING.ToString());
                        campoIdArticulo = FileConfig.ObtenerCampoLineaArtibal(valorLineaArtibal, 1, 6, FileConfig.TipoDato.INTEGER.ToString());
                        campoIdSeccion = FileConfig.ObtenerCampoLineaArtibal(valorLineaArtibal, 7, 3, FileConfig.TipoDato.INTEGER.ToString());
                        campoDescripcion = FileConfig.ObtenerCampoLineaArtibal(valorLineaArtibal, 22, 21, FileConfig.TipoDato.STRING.ToString());
                        campoIdTipo = FileConfig.ObtenerCampoLineaArtibal(valorLineaArtibal, 43, 1, FileConfig.TipoDato.INTEGER.ToString());
                        campoPrecio = FileConfig.ObtenerCampoLineaArtibal(valorLineaArtibal, 44, 5, FileConfig.TipoDato.DECIMAL_2.ToString());
                        campoTara = FileConfig.ObtenerCampoLineaArtibal(valorLineaArtibal, 49, 5, FileConfig.TipoDato.DECIMAL_3.ToString());
                    }
                }
                // Only fields after LineaArtibal in the list are filled, because the values are
                // parsed when the loop reaches it. AddCamposTalretia places it third, before all
                // of its targets.
                if (!string.IsNullOrEmpty(valorLineaArtibal))
                {
                    if (dLinea.listFields[i].name.Equals(FileConfig.CAMPO_OPERACION))
                    {
                        dLinea.listFields[i].value = campoOperacion;
                        dLinea.listFields[i].notInsert = null;
                    }
                    else if (dLinea.listFields[i].name.Equals("IdArticuloArtibal"))
                    {
                        dLinea.listFields[i].value = campoIdArticulo;
                    }
                    else if (dLinea.listFields[i].name.Equals(FileConfig.CAMPO_IDSECCION))
                    {
                        dLinea.listFields[i].value = campoIdSeccion;
                        dLinea.listFields[i].notInsert = null;
                    }
                    else if (dLinea.listFields[i].name.Equals("DescripcionLineaArtibal"))
                    {
                        // DescripcionLineaArtibal and IdArticuloArtibal receive values but stay
                        // excluded. CargarDescripcionArtibal can copy the description into
                        // Descripcion later.
                        dLinea.listFields[i].value = campoDescripcion;
                    }
                    else if (dLinea.listFields[i].name.Equals("IdTipo"))
                    {
                        dLinea.listFields[i].value = campoIdTipo;
                        dLinea.listFields[i].notInsert = null;
                    }
                    else if (dLinea.listFields[i].name.Equals(FileConfig.CAMPO_PRECIOARTICULO))
                    {
                        dLinea.listFields[i].value = campoPrecio;
                        dLinea.listFields[i].notInsert = null;
                    }
                    else if (dLinea.listFields[i].name.Equals("TaraFija"))
                    {
                        dLinea.listFields[i].value = campoTara;
                        dLinea.listFields[i].notInsert = null;
                    }
                }
            }
            return campoIdArticulo;
        }

        /// <summary>
        /// Substring that shortens at the end of the line: a start past the end gives "", and a
        /// slice that runs over is cut. Start 49 with length 5 on a 51-character line gives 2
        /// characters, and STRING types are right-trimmed.
        /// </summary>
        private static string ObtenerCampoLineaArtibal(string linea, int posInicio, int longitud, string tipoCampo)
        {
            string campo = string.Empty;
            if (posInicio < linea.Length)
            {
                if (posInicio + longitud > linea.Length)
                {
                    longitud = linea.Length - posInicio;
                }
                if (longitud > 0)
                {
                    string valor = linea.Substring(posInicio, longitud);
                    if (tipoCampo.Contains(TipoDato.STRING.ToString()))
                    {
                        valor = valor.TrimEnd();
                    }
                    campo = valor;
                }
            }
            return campo;
        }

        /// <summary>
        /// Builds the final TextoLibre from its pieces in list order. TextoLibre1 is followed by a
        /// line break, TextoLibre2 and TextoLibre3 form one block, and TextoLibreGlobal is appended
        /// as it is. When NumCaracteres exceeds the label width chosen from the section, the block
        /// is wrapped in '#' and Descripcion1 gets a fixed notice.
        /// </summary>
        private void JuntarCamposTextoLibreTalretia(int numeroCaracteresEtiquetaCorta, int numeroCaracteresEtiquetaLarga, string seccionesEtiquetaLarga)
        {
            // Searched from the end, so the last field named exactly TextoLibre receives the text.
            int indiceTextoLibre = this.ObtenerIndice("TextoLibre", false);
            if (indiceTextoLibre > -1)
            {
                int idSeccion = 0;
                int indiceSeccion = ObtenerIndice(FileConfig.CAMPO_IDSECCION, true);
                if (indiceSeccion >= 0)
                {                                                
                    int.TryParse(System.Convert.ToString(this.listFields[indiceSeccion].value), out idSeccion);
                }

                int numeroCaracteresEtiqueta = numeroCaracteresEtiquetaCorta;
                // Sections listed in seccionesEtiquetaLarga use the long-label width, and all
                // others use the short width.
                if (this.EsSeccionEtiquetaLarga(idSeccion, seccionesEtiquetaLarga))
                {
                    numeroCaracteresEtiqueta = numeroCaracteresEtiquetaLarga;
                }

                string cEtiq1 = string.Empty;
                int talretiaNumCaracteres = 0;
                indiceSeccion = ObtenerIndice("NumCaracteres", false);
                if (indiceSeccion >= 0)
                {
                    int.TryParse(System.Convert.ToString(this.listFields[indiceSeccion].value), out talretiaNumCaracteres);
                }
                // With width 30 and NumCaracteres 40, the marker is '#'. With 30 or less, there is
                // no marker.
                if (talretiaNumCaracteres > numeroCaracteresEtiqueta)
                {
                    cEtiq1 = "#";
                }
                else
                {
                    cEtiq1 = string.Empty;
                }

                string cEtiq2 = string.Empty;
                for (int i = 0; i < this.listFields.Length; i++)
                {
                    Field campo = this.listFields[i];
                    if (campo.notInsert == null)
                    {
                        if (campo.name.Equals("TextoLibre2") || campo.name.Equals("TextoLibre3"))
                        {
                            cEtiq2 += System.Convert.ToString(campo.value) + FuncionesComunes.CAMBIO_LINEA_CRLF;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(cEtiq2))
                {
                    // TextoLibre2 A and TextoLibre3 B with the marker give #, then A, CRLF, B,
                    // CRLF, then #.
                    cEtiq2 = cEtiq1 + cEtiq2 + cEtiq1;
                }

                indiceSeccion = ObtenerIndice("Descripcion1", true);
                if (indiceSeccion >= 0)
                {
                    // Descripcion1 gets the notice only when there is both a marker and a block.
                    // Otherwise it is cleared, and it is activated either way.
                    if (!string.IsNullOrEmpty(cEtiq1) && !string.IsNullOrEmpty(cEtiq2))
                    {
                        this.listFields[indiceSeccion].value = "INGREDIENTES: VER AL DORSO";
                    }
                    else
                    {
                        this.listFields[indiceSeccion].value = string.Empty;
                    }
                    this.listFields[indiceSeccion].notInsert = null;
                }

                string texto = string.Empty;
                bool leidoTexto2 = false;
                for (int i = 0; i < this.listFields.Length; i++)
                {
                    Field campo = this.listFields[i];
                    if (campo.notInsert == null)
                    {
                        if (campo.name.Contains("TextoLibre") && !campo.name.Equals("TextoLibre"))
                        {
                            if (campo.name.Equals("TextoLibre2") || campo.name.Equals("TextoLibre3"))
                            {
                                // The block goes in once, at the position of the first TextoLibre2
                                // or TextoLibre3 met.
                                if (!leidoTexto2)
                                {
                                    //añadimos el texto
                                    texto += cEtiq2;
                                    leidoTexto2 = true;
                                }
                            }
                            else if (campo.name.Equals("TextoLibre1"))
                            {
                                texto += System.Convert.ToString(campo.value) + FuncionesComunes.CAMBIO_LINEA_CRLF;
                            }
                            else
                            {
                                texto += System.Convert.ToString(campo.value);
                            }
                            // Each merged piece is excluded, and TextoLibre is activated once any
                            // piece is merged.
                            this.listFields[indiceTextoLibre].notInsert = null;
                            this.listFields[i].notInsert = "1";
                        }
                    }
                }
                // Written even when no piece was active, in which case the text is empty and
                // TextoLibre stays excluded until the defaults step.
                this.listFields[indiceTextoLibre].value = texto;
            }
        }

        /// <summary>
        /// For a numbered TextoLibre piece, cuts campo.value to numeroCaracteresEtiqueta characters
        /// when cEtiq2 is empty, or when it is '#' and the piece is neither TextoLibre2 nor
        /// TextoLibre3.
        /// </summary>
        private void ChequeaTextosEtiqueta1(Field campo, int numeroCaracteresEtiqueta, string cEtiq2)
        {
            int iTamano = 0;
            string texto = string.Empty;
            string cadenaNueva = string.Empty;
            if (campo.name.Contains("TextoLibre") && !campo.name.Equals("TextoLibre"))
            {
                if ((cEtiq2 == "#" && !campo.name.Equals("TextoLibre2") && !campo.name.Equals("TextoLibre3")) || string.IsNullOrEmpty(cEtiq2))
                {
                    iTamano = texto.Length;
                    if ((iTamano + System.Convert.ToString(campo.value).Length) > numeroCaracteresEtiqueta)
                    {
                        cadenaNueva = System.Convert.ToString(campo.value).Substring(0, numeroCaracteresEtiqueta - iTamano);
                        campo.value = cadenaNueva;
                    }
                }
            }
        }

        /// <summary>
        /// True when idSeccion is in the comma-separated list. Each entry is read with
        /// int.TryParse, so an empty or unreadable entry counts as 0: 3,,5 matches section 0 as
        /// well as 3 and 5.
        /// </summary>
        private bool EsSeccionEtiquetaLarga(int idSeccion, string seccionesEtiquetaLarga)
        {
            bool retorno = false;            
            if (!string.IsNullOrEmpty(seccionesEtiquetaLarga.Trim()))
            {
                string[] arrSecciones = seccionesEtiquetaLarga.Split(',');
                int idSeccionEtiquetaLarga = 0;
                foreach (string seccion in arrSecciones)
                {
                    int.TryParse(seccion, out idSeccionEtiquetaLarga);
                    if (idSeccion.Equals(idSeccionEtiquetaLarga))
                    {
                        retorno = true;
                        break;
                    }
                }                
            }
            return retorno;
        }

        /// <summary>
        /// Index of the first (ascending) or last (descending) field with that exact name, or -1
        /// when it is absent or the list is null.
        /// </summary>
        private int ObtenerIndice(string nombreCampo, bool buscarAscendente)
        {
            int indice = -1;
            if (buscarAscendente)
            {
                if (this.listFields != null)
                {
                    for (int i = 0; i < this.listFields.Length; i++)
                    {
                        if (this.listFields[i].name.Equals(nombreCampo))
                        {
                            indice = i;
                            break;
                        }
                    }
                }
            }
            else
            {
                if (this.listFields != null)
                {
                    for (int i = this.listFields.Length - 1; i >= 0; i--)
                    {
                        if (this.listFields[i].name.Equals(nombreCampo))
                        {
                            indice = i;
                            break;
                        }
                    }
                }
            }
            return indice;
        }

        /// <summary>
        /// Applies TransformarTextoAlergenos to every active field whose name contains Texto, which
        /// includes TextoLibre and TextoIngrediente-style names.
        /// </summary>
        private void TransformarTextosAlergenosArtbalia()
        {
            if (this.listFields != null)
            {
                for (int i = 0; i < listFields.Length; i++)
                {
                    Field campo = this.listFields[i];
                    if (campo.notInsert == null)
                    {
                        if (campo.name.Contains("Texto"))
                        {
                            listFields[i].value = TransformarTextoAlergenos(System.Convert.ToString(campo.value));
                        }
                    }
                }
            }
        }

        private string TransformarTextoAlergenos(string texto)
        {
            string valorTransformado = texto;
            if (!string.IsNullOrEmpty(texto))
            {
                string valorFijo = "@";
                if (texto.Contains(valorFijo))
                {
                    string sabiaque = "{";
                    for (int i = 0; i < texto.Length; i++)
                    {
                        if (texto.Substring(i, 1) == valorFijo)
                        {
                            valorTransformado = valorTransformado.Substring(0, i) + sabiaque + valorTransformado.Substring(i + 1);
                            if (sabiaque == "{")
                            {
                                sabiaque = "}";
                            }
                            else
                            {
                                sabiaque = "{";
                            }
                        }
                    }
                }
            }
            return valorTransformado;
        }

        /// <summary>
        /// Replaces every occurrence when the text is non-empty and the two values differ, and
        /// otherwise returns the text unchanged.
        /// </summary>
        private string TransformarTexto(string valorCampo, string valorOriginal, string valorTransformado)
        {
            if (!string.IsNullOrEmpty(valorCampo) && valorOriginal != valorTransformado)
            {
                valorCampo = valorCampo.Replace(valorOriginal, valorTransformado);
            }
            return valorCampo;
        }

        /// <summary>
        /// Creates the Talretia field list in a fixed order that other steps rely on. LineaArtibal
        /// precedes the fields it fills, DescripcionLineaArtibal precedes Descripcion, and
        /// TextoLibre1 to 3 precede TextoLibreGlobal for the merge order.
        /// </summary>
        private void AddCamposTalretia()
        {
            AddCampoTalretiaLista(FileConfig.CAMPO_IDARTICULO, TipoDato.INTEGER.ToString());
            AddCampoTalretiaLista("hayError", TipoDato.BOOL.ToString());
            AddCampoTalretiaLista("LineaArtibal", TipoDato.STRING.ToString());
            AddCampoTalretiaLista(FileConfig.CAMPO_OPERACION, TipoDato.STRING.ToString());
            AddCampoTalretiaLista(FileConfig.CAMPO_IDSECCION, TipoDato.INTEGER.ToString());
            AddCampoTalretiaLista("DescripcionLineaArtibal", TipoDato.STRING.ToString());
            AddCampoTalretiaLista("IdTipo", TipoDato.INTEGER.ToString());
            AddCampoTalretiaLista(FileConfig.CAMPO_PRECIOARTICULO, TipoDato.DECIMAL_2.ToString());
            AddCampoTalretiaLista("TaraFija", TipoDato.DECIMAL_3.ToString());
            AddCampoTalretiaLista("DiasCaducidad", TipoDato.INTEGER.ToString());

            AddCampoTalretiaLista(FileConfig.CAMPO_EANSCANNER, TipoDato.STRING.ToString());
            AddCampoTalretiaLista(FileConfig.CAMPO_NOMBRE, TipoDato.STRING.ToString());
            AddCampoTalretiaLista("Descripcion1", TipoDato.STRING.ToString());
            for (int i = 1; i <= 3; i++)
            {
                AddCampoTalretiaLista("TextoLibre" + System.Convert.ToString(i), TipoDato.STRING.ToString());
            }
            AddCampoTalretiaLista("TextoLibreGlobal", TipoDato.STRING.ToString());
            AddCampoTalretiaLista("TextoLibre", TipoDato.STRING.ToString());

            for (int i = 1; i <= 5; i++)
            {
                AddCampoTalretiaLista("Texto" + System.Convert.ToString(i), TipoDato.STRING.ToString());
            }
            AddCampoTalretiaLista("DiasExtra", TipoDato.INTEGER.ToString());
            AddCampoTalretiaLista("NumCaracteres", TipoDato.INTEGER.ToString());
        }

        /// <summary>
        /// Appends one field with the value NULL and notInsert "1", so AsignarValorCampo's first
        /// write replaces the value instead of appending to it.
        /// </summary>
        private void AddCampoTalretiaLista(string nombre, string tipo)
        {
            System.Array.Resize(ref listFields, listFields.Length + 1);
            Field campoRecorrido = new Field();
            campoRecorrido.name = nombre;
            campoRecorrido.value = "NULL";
            campoRecorrido.type = tipo;
            campoRecorrido.notInsert = "1";
            listFields[listFields.Length - 1] = campoRecorrido;
        }

        /// <summary>
        /// Adds the Talretia rules to transformationsConfig, creating it when needed, and returns
        /// it. Operacion P becomes M, IdTipo P becomes 1 and U becomes 2, and '$' in TextoLibre and
        /// Texto1-5 becomes the line-change marker. Each call appends the rules again.
        /// </summary>
        public TransformationsConfig AddTransformacionesTalretia()
        {
            if (transformationsConfig == null)
            {
                transformationsConfig = new TransformationsConfig();
            }

            if (transformationsConfig.listFields == null)
            {
                transformationsConfig.listFields = new TransformationsConfig.FieldTransformation[0];
            }

            AddTransformacionTalretiaLista(FileConfig.CAMPO_OPERACION, "P", "M");
            AddTransformacionTalretiaLista("IdTipo", "P", 1);
            AddTransformacionTalretiaLista("IdTipo", "U", 2);

            // The hexadecimal marker is decoded by SustituirHexadecimalPorChar into
            // CAMBIO_LINEA_CRLF for TextoLibre and into CHAR_CAMBIO_LINEA for Texto1-5.
            AddTransformacionTalretiaLista("TextoLibre", "$", FuncionesComunes.HEX_CAMBIO_LINEA);
            AddTransformacionTalretiaLista("Texto1", "$", FuncionesComunes.HEX_CAMBIO_LINEA);
            AddTransformacionTalretiaLista("Texto2", "$", FuncionesComunes.HEX_CAMBIO_LINEA);
            AddTransformacionTalretiaLista("Texto3", "$", FuncionesComunes.HEX_CAMBIO_LINEA);
            AddTransformacionTalretiaLista("Texto4", "$", FuncionesComunes.HEX_CAMBIO_LINEA);
            AddTransformacionTalretiaLista("Texto5", "$", FuncionesComunes.HEX_CAMBIO_LINEA);

            return transformationsConfig;
        }

        /// <summary>
        /// Adds one rule under the field's FieldTransformation, creating and appending that entry
        /// when no entry has the name. Rules keep their insertion order, which
        /// ObtenerValorTransformadoCampo follows.
        /// </summary>
        private void AddTransformacionTalretiaLista(string nombre, object valorOriginal, object valorTransformado)
        {
            TransformationsConfig.FieldTransformation campoRecorrido = null;
            for (int i = 0; i < transformationsConfig.listFields.Length; i++)
            {
                if (transformationsConfig.listFields[i].name == nombre)
                {
                    campoRecorrido = transformationsConfig.listFields[i];
                    break;
                }
            }
            if (campoRecorrido == null)
            {
                System.Array.Resize(ref transformationsConfig.listFields, transformationsConfig.listFields.Length + 1);
                campoRecorrido = new TransformationsConfig.FieldTransformation();
                campoRecorrido.name = nombre;
                transformationsConfig.listFields[transformationsConfig.listFields.Length - 1] = campoRecorrido;
            }
            if (campoRecorrido != null)
            {
                if (campoRecorrido.Transformations == null)
                {
                    campoRecorrido.Transformations = new TransformationsConfig.Transformation[0];
                }
                System.Array.Resize(ref campoRecorrido.Transformations, campoRecorrido.Transformations.Length + 1);
                TransformationsConfig.Transformation transformacion = new TransformationsConfig.Transformation();
                transformacion.originalvalue = valorOriginal;
                transformacion.transformationvalue = valorTransformado;
                campoRecorrido.Transformations[campoRecorrido.Transformations.Length - 1] = transformacion;
            }
        }

        /// <summary>
        /// Returns a detached row (never added to its table) whose columns default to string type.
        /// Every part starts as int.MinValue, meaning not seen, which parses back to int.MinValue
        /// when read.
        /// </summary>
        private DataRow NuevaTablaOfertasTemporales()
        {
            DataTable dtFechas = new DataTable();
            dtFechas.Columns.Add("IndiceInicio");
            dtFechas.Columns.Add("DiaInicio");
            dtFechas.Columns.Add("MesInicio");
            dtFechas.Columns.Add("AnioInicio");
            dtFechas.Columns.Add("HorasInicio");
            dtFechas.Columns.Add("MinutosInicio");
            dtFechas.Columns.Add("IndiceFin");
            dtFechas.Columns.Add("DiaFin");
            dtFechas.Columns.Add("MesFin");
            dtFechas.Columns.Add("AnioFin");
            dtFechas.Columns.Add("HorasFin");
            dtFechas.Columns.Add("MinutosFin");
            DataRow drFechas = dtFechas.NewRow();
            try
            {
                drFechas["IndiceInicio"] = int.MinValue;
                drFechas["DiaInicio"] = int.MinValue;
                drFechas["MesInicio"] = int.MinValue;
                drFechas["AnioInicio"] = int.MinValue;
                drFechas["HorasInicio"] = int.MinValue;
                drFechas["MinutosInicio"] = int.MinValue;

                drFechas["IndiceFin"] = int.MinValue;
                drFechas["DiaFin"] = int.MinValue;
                drFechas["MesFin"] = int.MinValue;
                drFechas["AnioFin"] = int.MinValue;
                drFechas["HorasFin"] = int.MinValue;
                drFechas["MinutosFin"] = int.MinValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return drFechas;
        }

        /// <summary>
        /// Composes the offer start and end from the collected parts. The field at the last
        /// recorded start or end index is renamed FechaInicio or FechaFin and given the composed
        /// value, while other part fields keep their names and values. Any failure adds one error
        /// showing the parts as index -&gt; d/m/y h:m.
        /// </summary>
        private bool AplicarFechaOfertaTemporal(DataRow drFecha, List<FileError> lstError, int numlinea, string fileName)
        {
            bool hayError = false;
            int idx = 0;
            int idy = 0;
            int idm = 0;
            int ida = 0;
            int idhs = 0;
            int idms = 0;
            int ifx = 0;
            int idf = 0;
            int imf = 0;
            int iaf = 0;
            int ifhs = 0;
            int ifms = 0;
            string nombreCampoFecha = "FechaInicio";
            string valorCampoFecha = string.Empty;
            try
            {
                int.TryParse(System.Convert.ToString(drFecha["IndiceInicio"]), out idx);
                int.TryParse(System.Convert.ToString(drFecha["DiaInicio"]), out idy);
                int.TryParse(System.Convert.ToString(drFecha["MesInicio"]), out idm);
                int.TryParse(System.Convert.ToString(drFecha["AnioInicio"]), out ida);
                int.TryParse(System.Convert.ToString(drFecha["HorasInicio"]), out idhs);
                int.TryParse(System.Convert.ToString(drFecha["MinutosInicio"]), out idms);
                valorCampoFecha = idx.ToString() + " -> " + idy.ToString() + "/" + idm.ToString() + "/" + ida.ToString() + " " + idhs.ToString() + ":" + idms.ToString();
                // No start part was seen, so nothing is composed for the start.
                if (idx != int.MinValue)
                {
                    this.listFields[idx].name = nombreCampoFecha;
                    this.listFields[idx].value = ComponerFechaHoraOfertaTemporal(idy, idm, ida, idhs, idms);
                }

                nombreCampoFecha = "FechaFin";
                int.TryParse(System.Convert.ToString(drFecha["IndiceFin"]), out ifx);
                int.TryParse(System.Convert.ToString(drFecha["DiaFin"]), out idf);
                int.TryParse(System.Convert.ToString(drFecha["MesFin"]), out imf);
                int.TryParse(System.Convert.ToString(drFecha["AnioFin"]), out iaf);
                int.TryParse(System.Convert.ToString(drFecha["HorasFin"]), out ifhs);
                int.TryParse(System.Convert.ToString(drFecha["MinutosFin"]), out ifms);
                valorCampoFecha = ifx.ToString() + " -> " + idf.ToString() + "/" + imf.ToString() + "/" + iaf.ToString() + " " + ifhs.ToString() + ":" + ifms.ToString();
                if (ifx != int.MinValue)
                {
                    this.listFields[ifx].name = nombreCampoFecha;
                    this.listFields[ifx].value = ComponerFechaHoraOfertaTemporal(idf, imf, iaf, ifhs, ifms);
                }
            }
            catch (Exception ex)
            {
                hayError = true;
                FileError fError = new FileError();
                fError.line = DevuelveLineaFichero(numlinea, fileName);
                fError.name = nombreCampoFecha;
                fError.value = valorCampoFecha;
                fError.descriptionError = ex.Message;
                lstError.Add(fError);
            }
            return hayError;
        }

        /// <summary>
        /// Builds 'yyyy/MM/dd HH:mm:ss' from the five parts. Any part still at int.MinValue throws
        /// FaltanCamposFecha, all zeros give NULL, and impossible values such as month 13 throw
        /// from DateTime. The caller records the error.
        /// </summary>
        private object ComponerFechaHoraOfertaTemporal(object valorDia, object valorMes, object valorAnio, object valorHoras, object valorMinutos)
        {
            object valorDevolver = "NULL";
            int iYear = 0;
            // A part that does not parse, such as NULL text, becomes 0 rather than int.MinValue,
            // so an empty part counts as zero instead of missing.
            int.TryParse(System.Convert.ToString(valorAnio), out iYear);
            int iMonth = 0;
            int.TryParse(System.Convert.ToString(valorMes), out iMonth);
            int iDay = 0;
            int.TryParse(System.Convert.ToString(valorDia), out iDay);
            int iHour = 0;
            int.TryParse(System.Convert.ToString(valorHoras), out iHour);
            int iMinute = 0;
            int.TryParse(System.Convert.ToString(valorMinutos), out iMinute);

            // Example: only FechaInicioOfertaTemporal given fills day, month and year, but hours
            // and minutes stay int.MinValue, so composing throws.
            if (iYear != int.MinValue && iMonth != int.MinValue && iDay != int.MinValue && iHour != int.MinValue && iMinute != int.MinValue)
            {
                if (iYear == 0 && iMonth == 0 && iDay == 0 && iHour == 0 && iMinute == 0)
                {
                    valorDevolver = "NULL";
                }
                else
                {
                    DateTime dFecha = new DateTime(iYear, iMonth, iDay, iHour, iMinute, 0);
                    valorDevolver = "'" + dFecha.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                }
            }
            else
            {
                throw new Exception(AccesoMensajes.ObtenerTraduccion("FaltanCamposFecha"));                
            }
            return valorDevolver;
        }

        /// <summary>
        /// Records which field index holds the start or end and stores its parts. Whole dates and
        /// times are split by ObtenerDiaMesAnioFecha and ObtenerHorasMinutosHora, and single parts
        /// are stored as passed. The index is overwritten by every related field, so the last one
        /// listed is the field renamed later.
        /// </summary>
        private void GuardarCampoParcialFechaOfertaTemporal(string nombreCampo, object valor, int i, ref DataRow drFechaOfertaTemporal)
        {
            if (nombreCampo.Equals(FileConfig.CAMPO_FECHAINICIOOFERTATEMPORAL) || nombreCampo.Equals(FileConfig.CAMPO_HORAINICIOOFERTATEMPORAL) || nombreCampo.Equals(FileConfig.CAMPO_DIAINICIOOFERTATEMPORAL) || nombreCampo.Equals(FileConfig.CAMPO_MESINICIOOFERTATEMPORAL) || nombreCampo.Equals(FileConfig.CAMPO_ANIOINICIOOFERTATEMPORAL) || nombreCampo.Equals(FileConfig.CAMPO_HORASINICIOOFERTATEMPORAL) || nombreCampo.Equals(FileConfig.CAMPO_MINUTOSINICIOOFERTATEMPORAL))
            {
                drFechaOfertaTemporal["IndiceInicio"] = i;
            }
            else if (nombreCampo.Equals(FileConfig.CAMPO_FECHAFINOFERTATEMPORAL) || nombreCampo.Equals(FileConfig.CAMPO_HORAFINOFERTATEMPORAL) || nombreCampo.Equals(FileConfig.CAMPO_DIAFINOFERTATEMPORAL) || nombreCampo.Equals(FileConfig.CAMPO_MESFINOFERTATEMPORAL) || nombreCampo.Equals(FileConfig.CAMPO_ANIOFINOFERTATEMPORAL) || nombreCampo.Equals(FileConfig.CAMPO_HORASFINOFERTATEMPORAL) || nombreCampo.Equals(FileConfig.CAMPO_MINUTOSFINOFERTATEMPORAL))
            {
                drFechaOfertaTemporal["IndiceFin"] = i;
            }

            if (nombreCampo.Equals(FileConfig.CAMPO_FECHAINICIOOFERTATEMPORAL))
            {
                int iDia = 0;
                int iMes = 0;
                int iAnio = 0;
                this.ObtenerDiaMesAnioFecha(valor, out iDia, out iMes, out iAnio);
                drFechaOfertaTemporal["DiaInicio"] = iDia;
                drFechaOfertaTemporal["MesInicio"] = iMes;
                drFechaOfertaTemporal["AnioInicio"] = iAnio;
            }
            else if (nombreCampo.Equals(FileConfig.CAMPO_HORAINICIOOFERTATEMPORAL))
            {
                int iHoras = 0;
                int iMinutos = 0;
                this.ObtenerHorasMinutosHora(valor, out iHoras, out iMinutos);
                drFechaOfertaTemporal["HorasInicio"] = iHoras;
                drFechaOfertaTemporal["MinutosInicio"] = iMinutos;
            }
            else if (nombreCampo.Equals(FileConfig.CAMPO_FECHAFINOFERTATEMPORAL))
            {
                int iDia = 0;
                int iMes = 0;
                int iAnio = 0;
                this.ObtenerDiaMesAnioFecha(valor, out iDia, out iMes, out iAnio);
                drFechaOfertaTemporal["DiaFin"] = iDia;
                drFechaOfertaTemporal["MesFin"] = iMes;
                drFechaOfertaTemporal["AnioFin"] = iAnio;
            }
            else if (nombreCampo.Equals(FileConfig.CAMPO_HORAFINOFERTATEMPORAL))
            {
                int iHoras = 0;
                int iMinutos = 0;
                this.ObtenerHorasMinutosHora(valor, out iHoras, out iMinutos);
                drFechaOfertaTemporal["HorasFin"] = iHoras;
                drFechaOfertaTemporal["MinutosFin"] = iMinutos;
            }
            else if (nombreCampo.Equals(FileConfig.CAMPO_DIAINICIOOFERTATEMPORAL))
            {
                drFechaOfertaTemporal["DiaInicio"] = valor;
            }
            else if (nombreCampo.Equals(FileConfig.CAMPO_MESINICIOOFERTATEMPORAL))
            {
                drFechaOfertaTemporal["MesInicio"] = valor;
            }
            else if (nombreCampo.Equals(FileConfig.CAMPO_ANIOINICIOOFERTATEMPORAL))
            {
                drFechaOfertaTemporal["AnioInicio"] = valor;
            }
            else if (nombreCampo.Equals(FileConfig.CAMPO_HORASINICIOOFERTATEMPORAL))
            {
                drFechaOfertaTemporal["HorasInicio"] = valor;
            }
            else if (nombreCampo.Equals(FileConfig.CAMPO_MINUTOSINICIOOFERTATEMPORAL))
            {
                drFechaOfertaTemporal["MinutosInicio"] = valor;
            }
            else if (nombreCampo.Equals(FileConfig.CAMPO_DIAFINOFERTATEMPORAL))
            {
                drFechaOfertaTemporal["DiaFin"] = valor;
            }
            else if (nombreCampo.Equals(FileConfig.CAMPO_MESFINOFERTATEMPORAL))
            {
                drFechaOfertaTemporal["MesFin"] = valor;
            }
            else if (nombreCampo.Equals(FileConfig.CAMPO_ANIOFINOFERTATEMPORAL))
            {
                drFechaOfertaTemporal["AnioFin"] = valor;
            }
            else if (nombreCampo.Equals(FileConfig.CAMPO_HORASFINOFERTATEMPORAL))
            {
                drFechaOfertaTemporal["HorasFin"] = valor;
            }
            else if (nombreCampo.Equals(FileConfig.CAMPO_MINUTOSFINOFERTATEMPORAL))
            {
                drFechaOfertaTemporal["MinutosFin"] = valor;
            }
        }

        /// <summary>
        /// Reads year, month and day from the checked 'yyyy-MM-dd' text at positions 0-3, 5-6 and
        /// 8-9. NULL gives zeros for all three.
        /// </summary>
        private void ObtenerDiaMesAnioFecha(object valorFecha, out int iDia, out int iMes, out int iAnio)
        {
            int iidy = int.MinValue;
            int iidm = int.MinValue;
            int iida = int.MinValue;
            string sValorFecha = System.Convert.ToString(valorFecha).Replace("'", "");
            if (sValorFecha != "NULL")
            {
                int.TryParse(sValorFecha.Substring(0, 4), out iida);
                int.TryParse(sValorFecha.Substring(5, 2), out iidm);
                int.TryParse(sValorFecha.Substring(8, 2), out iidy);
            }
            else
            {
                iida = 0;
                iidm = 0;
                iidy = 0;
            }
            iDia = iidy;
            iMes = iidm;
            iAnio = iida;
        }

        /// <summary>
        /// Reads hours and minutes from the checked 'HH:mm' text. For NULL both stay int.MinValue,
        /// which makes composing the date fail as missing parts.
        /// </summary>
        private void ObtenerHorasMinutosHora(object valorHora, out int iHoras, out int iMinutos)
        {
            int iidhs = int.MinValue;
            int iidms = int.MinValue;
            string sValorHora = System.Convert.ToString(valorHora).Replace("'", "");
            if (sValorHora != "NULL")
            {
                int.TryParse(sValorHora.Substring(0, 2), out iidhs);
                int.TryParse(sValorHora.Substring(3, 2), out iidms);
            }
            iHoras = iidhs;
            iMinutos = iidms;
        }

        /// <summary>
        /// Looks up the client's section number in dtSeccionesEquivalentes and returns the first
        /// match's IdSeccion. The client number is returned when there is no match, and 0 when the
        /// matched IdSeccion does not parse.
        /// </summary>
        private int ObtenerSeccionEquivalente(int idSeccionCliente, DataTable dtSeccionesEquivalentes)
        {
            int iIdSeccionRGI = idSeccionCliente;
            DataRow[] foundRows = dtSeccionesEquivalentes.Select("IdSeccionCliente = " + idSeccionCliente);
            if (foundRows.Length > 0)
            {
                int.TryParse(System.Convert.ToString(foundRows[0][FileConfig.CAMPO_IDSECCION]), out iIdSeccionRGI);
            }
            return iIdSeccionRGI;
        }
        #endregion
    }
}

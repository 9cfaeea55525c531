/*
 * Holds a receipt or label layout split into header, detail and footer sections and turns it into
 * a bitmap. The loading constructors call cargaTicket. It stores the texts and flags, fills the
 * weight and currency units from the culture and the scale's settings files, and then calls
 * LoadTicket to read the layout through ObtenerParametros. Last it calls LoadBmp to render the
 * layout with Bmp into imagenTicket. Copy and Deshacer keep a one-step undo snapshot of the three
 * sections. Trazabilidad gathers batch parameters for one Detail row from the ElemAsoc and
 * Multilote tables, draws them into a bitmap and reports how much the element must grow or shrink.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml;
using System.Globalization;


namespace CreateTicket
{
    public class Ticket
    {
        #region Constants
        /// <summary>
        /// Width setting exposed through ANCHO; it starts at DOS_PULGADAS, but the setter accepts
        /// any int, not only the three constants below.
        /// </summary>
        private int ancho = DOS_PULGADAS;

        public const int DOS_PULGADAS = 432;
        public const int TRES_PULGADAS = 512;
        public const int CUATRO_PULGADAS = 832;

        #endregion

        #region Variables
        /// <summary>
        /// Whichever of LoadTicket or SaveTicket runs first creates this helper, and later calls
        /// reuse the same instance.
        /// </summary>
        ObtenerParametros obtenerParametros = null;

        public enum Tipo
        {
            Ticket,
            Etiqueta,
        }

        /// <summary>Estado de una línea de venta (columna EstadoLinea de Detail)</summary>
        public enum ESTADO_LINEA
        {
            NORMAL = 0,
            ANULADA = 1
        }

        /// <summary>Tipo de venta de la cabecera (columna TipoVenta de Head)</summary>
        public enum TIPO_VENTA
        {
            VENTA_TICKET = 1
        }

        // Elementos del Ticket visible y ocultos
        private Cabecera _cabecera;
        private Detalle _detalle;
        private Pie _pie;

        /// <summary>
        /// Replaced by every LoadBmp call; its imagen is what imagenTicket returns afterwards.
        /// </summary>
        private Bmp mapaBits;
        private Bitmap _bmp;
        private string _path;
        private DataSet _dsDatos;

        // Elementos seleccionados
        private ArrayList arrElementosSeleccionados = new ArrayList();
        /// <summary>
        /// Snapshot sections filled by Copy and restored by Deshacer; they start empty, so calling
        /// Deshacer before any Copy leaves all three live sections empty.
        /// </summary>
        private Cabecera _cabeceraDeshacer = new Cabecera();
        private Detalle _detalleDeshacer = new Detalle();
        private Pie _pieDeshacer = new Pie();

        private Tipo _tipo;
        private string _rutaImagenFondo;
        /// <summary>
        /// The two flag and text pairs are handed unchanged to Bmp.LoadBmp; cargaTicket leaves
        /// elementoFinal false when the Head row's Tipo is "E".
        /// </summary>
        private bool elementoFinal;
        
        private string textoElementoFinal;

        private bool elementoFinal2;

        private string textoElementoFinal2;

        /// <summary>
        /// The default constructor puts int.MinValue in these sizes and margins to mean "not set";
        /// NewTicket replaces them with concrete values.
        /// </summary>
        private int _totalHeight;
        private int _totalWidth;
        private bool _imagenAjustada;
        private double _margenSup;
        private double _margenIzq;
        private double _margenInf;
        private double _distanciaFinal;

        /// <summary>
        /// Cumulative factor: it starts at 1 and the factor setter multiplies into it.
        /// </summary>
        private float _factor = 1f;

        private int _measure;

        public int ANCHO
        {
            set
            { ancho = value; }
            get
            { return ancho; }
        }

        /// <summary>
        /// Assigning multiplies rather than replaces: setting 2 and then 0.5 gives back 1. Scale
        /// does not read or change this value.
        /// </summary>
        public float factor
        {
            set
            { _factor *= value; }
            get
            { return _factor; }
        }

        private string _palabraTara;
        private string _palabraTaraPreprogramada;
        private string _palabraNeto;
        private string _palabraEntradaManual;
        private string _palabraDevolucion;

        /// <summary>
        /// When true at load time, cargaTicket forces mostrarLineasAnuladas to true whatever the
        /// caller passed.
        /// </summary>
        private bool _generarBotones = false;

        internal bool generarBotones
        {
            get
            { return _generarBotones; }
            set
            { _generarBotones = value; }
        }

        private string _textoPorcentajeIva;
        private string _textoPorcentajeRE;

        private bool _etiquetaTotales;

        private bool mostrarLineasAnuladas = true;

        // Constantes Alergenos
        private Font fontAlergenos = SystemFonts.DefaultFont;

        /// <summary>
        /// Delimiters that mark allergen words in text; they default to '[' and ']' and only the
        /// longer constructor or the setters change them.
        /// </summary>
        private char iniAlergenos = '[';
        private char finAlergenos = ']';

        // Constante Tratamiento de Textos
        private bool tratarAlergenos = false;
        private bool soloTextoG;

        private bool entraTextoG = true;

        /// <summary>
        /// TextoFormateado replaces this list with the one it receives and hands it to
        /// Alergenos.ListaAlergenos.
        /// </summary>
        private List<string> listAlergenos = new List<string>();

        private string _palabraUnidades;
        private string _simboloPeso;
        private int _decimalesPeso;
        private string _simboloMoneda;
        private int _decimalesMoneda;
        /// <summary>
        /// CargarUnidades builds both format strings from the decimal counts, e.g. 2 decimals give
        /// "0.00" and 0 gives "0".
        /// </summary>
        private string _formatoPeso;
        private string _formatoMoneda;

        //Palabras de Ofertas
        private string _palabraOferta;
        private string _textoFechaOferta;

        private bool pintarImagenAnularLinea = true;
        #endregion

        #region Properties
        public string palabraTaraPreprogramada
        {
            set { _palabraTaraPreprogramada = value; }
            get { return _palabraTaraPreprogramada; }
        }

        public string palabraNeto
        {
            set { _palabraNeto = value; }
            get { return _palabraNeto; }
        }

        public string palabraEntradaManual
        {
            set { _palabraEntradaManual = value; }
            get { return _palabraEntradaManual; }
        }

        public string palabraDevolucion
        {
            set { _palabraDevolucion = value; }
            get { return _palabraDevolucion; }
        }

        public string palabraUnidades
        {
            set { _palabraUnidades = value; }
            get { return _palabraUnidades; }
        }

        public string simboloPeso
        {
            set { _simboloPeso = value; }
            get { return _simboloPeso; }
        }

        public string simboloMoneda
        {
            set { _simboloMoneda = value; }
            get { return _simboloMoneda; }
        }

        public int decimalesPeso
        {
            set
            {
                _decimalesPeso = value;
            }
            get { return _decimalesPeso; }
        }

        public int decimalesMoneda
        {
            set
            {
                _decimalesMoneda = value;
            }
            get { return _decimalesMoneda; }
        }

        public string formatoPeso
        {
            set { _formatoPeso = value; }
            get { return _formatoPeso; }
        }

        public string formatoMoneda
        {
            set { _formatoMoneda = value; }
            get { return _formatoMoneda; }
        }

        public string palabraTara
        {
            set
            {
                _palabraTara = value;
            }
            get { return _palabraTara; }
        }

        public int measure
        {
            set { _measure = value; }
            get { return _measure; }
        }

        public double distanciaFinal
        {
            set
            {
                _distanciaFinal = value;
            }
            get { return _distanciaFinal; }
        }

        public double margenSup
        {
            set
            {
                _margenSup = value;
            }
            get { return _margenSup; }
        }

        public double margenIzq
        {
            set
            {
                _margenIzq = value;
            }
            get { return _margenIzq; }
        }

        public double margenInf
        {
            set
            {
                _margenInf = value;
            }
            get { return _margenInf; }
        }

        public int totalWidth
        {
            set
            {
                _totalWidth = value;
            }
            get { return _totalWidth; }
        }

        public bool imagenAjustada
        {
            set { _imagenAjustada = value; }
            get { return _imagenAjustada; }
        }

        public int totalHeight
        {
            set
            {
                _totalHeight = value;
            }
            get { return _totalHeight; }
        }

        public string rutaImagenFondo
        {
            set { _rutaImagenFondo = value; }
            get { return _rutaImagenFondo; }
        }

        public Tipo tipo
        {
            set { _tipo = value; }
            get { return _tipo; }
        }

        public string path
        {
            set { _path = value; }
            get { return _path; }
        }

        public Cabecera cabecera
        {
            set { _cabecera = value; }
            get { return _cabecera; }
        }

        public Detalle detalle
        {
            set { _detalle = value; }
            get { return _detalle; }
        }

        public Pie pie
        {
            set { _pie = value; }
            get { return _pie; }
        }

        public Bitmap imagenTicket
        {
            set { _bmp = value; }
            get { return _bmp; }
        }

        public DataSet dsDatos
        {
            set { _dsDatos = value; }
            get { return _dsDatos; }
        }

        public string textoPorcentajeIva
        {
            set { _textoPorcentajeIva = value; }
            get { return _textoPorcentajeIva; }
        }

        public string textoPorcentajeRE
        {
            set { _textoPorcentajeRE = value; }
            get { return _textoPorcentajeRE; }
        }

        public bool etiquetaTotales
        {
            set { _etiquetaTotales = value; }
            get { return _etiquetaTotales; }
        }

        /// <summary>
        /// Null until LoadBmp has run; the default constructor never renders.
        /// </summary>
        public Bmp MapaBits
        {
            get { return mapaBits; }
        }

        public bool MostrarLineasAnuladas
        {
            get { return mostrarLineasAnuladas; }
        }

        /// <summary>
        /// True only after a loading constructor received a non-null allergen font; there is no
        /// setter.
        /// </summary>
        public bool TratarAlergenos
        {
            get { return tratarAlergenos; }
        }

        public Font FontAlergenos
        {
            get { return fontAlergenos; }
        }

        public char IniAlergenos
        {
            set
            {
                iniAlergenos = value;
            }
            get
            {
                return iniAlergenos;
            }
        }

        public char FinAlergenos
        {
            set
            {
                finAlergenos = value;
            }
            get
            {
                return finAlergenos;
            }
        }

        public bool SoloTextoG
        {
            get
            {
                return soloTextoG;
            }

            set
            {
                soloTextoG = value;
            }
        }

        public bool EntraTextoG
        {
            get
            {
                return entraTextoG;
            }

            set
            {
                entraTextoG = value;
            }
        }

        public List<string> ListAlergenos
        {
            set
            {
                listAlergenos = value;
            }
            get
            {
                return listAlergenos;
            }
        }

        public string TextoElementoFinal
        {
            get
            {
                return textoElementoFinal;
            }

            set
            {
                textoElementoFinal = value;
            }
        }

        public string palabraOferta
        {
            get
            {
                return _palabraOferta;
            }

            set
            {
                _palabraOferta = value;
            }
        }

        public string textoFechaOferta
        {
            get
            {
                return _textoFechaOferta;
            }

            set
            {
                _textoFechaOferta = value;
            }
        }

        public bool PintarImagenAnularLinea
        {
            get
            {
                return pintarImagenAnularLinea;
            }

            set
            {
                pintarImagenAnularLinea = value;
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// Empty layout for editing: fresh sections, type Ticket and int.MinValue in every size and
        /// margin field. Nothing is loaded, rendered or read from the unit settings, so
        /// imagenTicket and MapaBits stay null.
        /// </summary>
        public Ticket()
        {
            cabecera = new Cabecera();
            detalle = new Detalle();
            pie = new Pie();
            tipo = Tipo.Ticket;
            elementoFinal = false;
            rutaImagenFondo = string.Empty;
            _imagenAjustada = true;
            _totalHeight = int.MinValue;
            _totalWidth = int.MinValue;
            _margenSup = int.MinValue;
            _margenIzq = int.MinValue;
            _margenInf = int.MinValue;
            _distanciaFinal = int.MinValue;
            _generarBotones = false;
        }

        /// <summary>
        /// Crea un ticket a partir de los datos de un fichero xml
        /// </summary>
        /// <param name="path_">Path del fichero con los datos</param>
        public Ticket(string path_, DataSet dsDatos_, bool _elementoFinal, string _textoElementoFinal, bool _elementoFinal2, string _textoElementoFinal2, string unidades_, string palabraTara_, string palabraTaraPreprogramada_, string palabraNeto_, string palabraEntradaManual_, string palabraUnidades_, string textoPorcentajeIva_, string textoPorcentajeRE_, bool generarBotones_, bool etiquetaTotales_, bool mostrarLineasAnuladas_, Font fontAlergenos_)
        {
            // Delegates to cargaTicket with the allergen delimiters, allergen list, return word,
            // offer texts and strike-image flag left at their field defaults.
            cargaTicket(path_, dsDatos_, _elementoFinal, _textoElementoFinal, _elementoFinal2, _textoElementoFinal2, unidades_, palabraTara_, palabraTaraPreprogramada_, palabraNeto_, palabraEntradaManual_, palabraUnidades_, textoPorcentajeIva_, textoPorcentajeRE_, generarBotones_, etiquetaTotales_, mostrarLineasAnuladas_, fontAlergenos_);
        }

        public Ticket(string path_, DataSet dsDatos_, bool _elementoFinal, string _textoElementoFinal, bool _elementoFinal2, string _textoElementoFinal2, string unidades_, string palabraTara_, string palabraTaraPreprogramada_, string palabraNeto_, string palabraEntradaManual_, string palabraUnidades_, string textoPorcentajeIva_, string textoPorcentajeRE_, bool generarBotones_, bool etiquetaTotales_, bool mostrarLineasAnuladas_, Font fontAlergenos_, char iniAlergenos_, char finAlergenos_, string palabraDevolucion_, List<string> _listAlergenos, string palabraOferta_, string textoFechaOferta_, bool pintarImagenAnularLineas_)
        {
            // Set before cargaTicket so they already hold these values when it calls LoadTicket
            // and LoadBmp with this instance.
            iniAlergenos = iniAlergenos_;
            FinAlergenos = finAlergenos_;
            palabraDevolucion = palabraDevolucion_;
            listAlergenos = _listAlergenos;
            palabraOferta = palabraOferta_;
            textoFechaOferta = textoFechaOferta_;
            pintarImagenAnularLinea = pintarImagenAnularLineas_;

            cargaTicket(path_, dsDatos_, _elementoFinal, _textoElementoFinal, _elementoFinal2, _textoElementoFinal2, unidades_, palabraTara_, palabraTaraPreprogramada_, palabraNeto_, palabraEntradaManual_, palabraUnidades_, textoPorcentajeIva_, textoPorcentajeRE_, generarBotones_, etiquetaTotales_, mostrarLineasAnuladas_, fontAlergenos_);
        }

        private void cargaTicket(string path_, DataSet dsDatos_, bool _elementoFinal, string _textoElementoFinal, bool _elementoFinal2, string _textoElementoFinal2, string unidades_, string palabraTara_, string palabraTaraPreprogramada_, string palabraNeto_, string palabraEntradaManual_, string palabraUnidades_, string textoPorcentajeIva_, string textoPorcentajeRE_, bool generarBotones_, bool etiquetaTotales_, bool mostrarLineasAnuladas_, Font fontAlergenos_)
        {
            // Only a first Head row whose Tipo is "E" sets this; with no DataSet, no Head table or
            // no rows, _elementoFinal is taken as given.
            bool bSalidaContabilidadConVD = false;
            if (dsDatos_ != null)
            {
                if (dsDatos_.Tables.Contains("Head"))
                {
                    if (dsDatos_.Tables["Head"].Rows.Count > 0)
                    {
                        string sTipo = Convert.ToString(dsDatos_.Tables["Head"].Rows[0]["Tipo"]);
                        if (!string.IsNullOrEmpty(sTipo) && sTipo == "E")
                        {
                            bSalidaContabilidadConVD = true;
                        }
                    }
                }
            }

            // A null font leaves allergen handling off; any non-null font turns it on.
            fontAlergenos = fontAlergenos_;
            if (fontAlergenos != null)
            {
                tratarAlergenos = true;
            }

            if (!bSalidaContabilidadConVD)
            {
                elementoFinal = _elementoFinal;
            }
            textoElementoFinal = _textoElementoFinal;

            elementoFinal2 = _elementoFinal2;
            textoElementoFinal2 = _textoElementoFinal2;

            this.path = path_;
            this.dsDatos = dsDatos_;
            this.palabraTara = palabraTara_;
            this.palabraTaraPreprogramada = palabraTaraPreprogramada_;
            this.palabraNeto = palabraNeto_;
            this.palabraEntradaManual = palabraEntradaManual_;
            this.palabraUnidades = palabraUnidades_;
            this.textoPorcentajeIva = textoPorcentajeIva_;
            this.textoPorcentajeRE = textoPorcentajeRE_;
            this.generarBotones = generarBotones_;
            this.etiquetaTotales = etiquetaTotales_;
            this.mostrarLineasAnuladas = mostrarLineasAnuladas_;

            if (this.generarBotones)
                this.mostrarLineasAnuladas = true;

            // Units are filled first, then the layout is loaded, then rendered, so LoadTicket and
            // LoadBmp run with the unit fields already set.
            CargarUnidades();

            LoadTicket();
            LoadBmp();
        }

        /// <summary>
        /// Returns the result of ObtenerParametros.LoadXml. The load runs whether or not path is
        /// set, using a helper created once with this ticket.
        /// </summary>
        public bool LoadTicket()
        {
            bool bRetorno = false;

            if (!string.IsNullOrEmpty(this.path))
            {
                if (obtenerParametros == null)
                    obtenerParametros = new ObtenerParametros(this);

                bRetorno = obtenerParametros.LoadXml();
            }
            else
            {
                if (obtenerParametros == null)
                    obtenerParametros = new ObtenerParametros(this);

                bRetorno = obtenerParametros.LoadXml();
            }

            return bRetorno;
        }

        /// <summary>
        /// Each call builds a new Bmp for this ticket and dsDatos, runs its LoadBmp with the two
        /// final-element flags and texts, and replaces imagenTicket with its imagen.
        /// </summary>
        public void LoadBmp()
        {
            mapaBits = new Bmp(this, this.dsDatos); 
            mapaBits.LoadBmp(elementoFinal, textoElementoFinal, elementoFinal2, textoElementoFinal2);
            this.imagenTicket = mapaBits.imagen;
        }

        /// <summary>
        /// Realiza el escalado del ticket
        /// </summary>
        /// <param name="scale">Factor de escalado. Si es mayor que 1, se aumenta de medida, si es menor que 1, se reduce.</param>
        public void Scale(float scale)
        {
            // Every element in all three sections is scaled by the same value; the ticket's own
            // sizes, margins and factor property stay as they are.
            foreach (Elemento ele in cabecera.elementos)
                ele.Scale(scale);
            foreach (Elemento ele in detalle.elementos)
                ele.Scale(scale);
            foreach (Elemento ele in pie.elementos)
                ele.Scale(scale);
        }

        /// <summary>
        /// Guarda un ticket en un Fichero xml
        /// </summary>
        public void SaveTicket()
        {
            // Se controla que exista la ruta
            if (!string.IsNullOrEmpty(this.path))
            {
                // Without a path nothing is written. The helper is created here without a ticket,
                // and this one is passed to SaveXml instead.
                if (obtenerParametros == null)
                    obtenerParametros = new ObtenerParametros();
                obtenerParametros.SaveXml(this);
            }
        }

        /// <summary>
        /// Resets to a blank layout 400 wide and 620 high with zero margins and path "Nuevo", using
        /// concrete values where the constructor uses int.MinValue.
        /// </summary>
        public void NewTicket()
        {
            //Los elementos del Ticket
            this.cabecera = new Cabecera();
            this.detalle = new Detalle();
            this.pie = new Pie();
            this.elementoFinal = false;
            this.rutaImagenFondo = string.Empty;
            this.imagenAjustada = true;
            this.totalHeight = 620;
            this.totalWidth = 400;
            this.margenSup = 0;
            this.margenIzq = 0;
            this.margenInf = 0;
            this.distanciaFinal = 0;
            this.path = "Nuevo";
        }

        /// <summary>
        /// Same reset as NewTicket(), except that elementoFinal takes copia_.
        /// </summary>
        public void NewTicket(bool copia_)
        {
            //Los elementos del Ticket
            this.cabecera = new Cabecera();
            this.detalle = new Detalle();
            this.pie = new Pie();
            this.elementoFinal = copia_;
            this.rutaImagenFondo = string.Empty;
            this.imagenAjustada = true;
            this.totalHeight = 620;
            this.totalWidth = 400;
            this.margenSup = 0;
            this.margenIzq = 0;
            this.margenInf = 0;
            this.distanciaFinal = 0;
            this.path = "Nuevo";
        }

        /// <summary>
        /// Deshace la última modificacion
        /// </summary>
        public ArrayList Deshacer()
        {
            // Each restored element is a fresh copy() of a snapshot element, so the snapshot lists
            // themselves are not handed out and Deshacer can be repeated to reach the same state
            // again.
            _cabecera.elementos.Clear();
            foreach (Elemento ele in _cabeceraDeshacer.elementos)
                _cabecera.AddItem(ele.copy());

            _detalle.elementos.Clear();
            foreach (Elemento ele in _detalleDeshacer.elementos)
                _detalle.AddItem(ele.copy());

            _pie.elementos.Clear();
            foreach (Elemento ele in _pieDeshacer.elementos)
                _pie.AddItem(ele.copy());

            // Returns the internal list filled by Copy, not a new list, so changes made by the
            // caller show up in what later calls return.
            return arrElementosSeleccionados;
        }

        /// <summary>
        /// Guarda el ticket actual para deshacer
        /// </summary>
        public void Copy(ArrayList arrSeleccionados)
        {
            // Both the selection and the sections are stored as copy() results; a null section
            // keeps its previous snapshot instead of being cleared.
            this.arrElementosSeleccionados.Clear();
            foreach (Elemento ele in arrSeleccionados)
                this.arrElementosSeleccionados.Add(ele.copy());

            if (this.cabecera != null)
            {
                _cabeceraDeshacer.elementos.Clear();
                foreach (Elemento ele in this.cabecera.elementos)
                    _cabeceraDeshacer.AddItem(ele.copy());
            }
            if (this.detalle != null)
            {
                _detalleDeshacer.elementos.Clear();
                foreach (Elemento ele in this.detalle.elementos)
                    _detalleDeshacer.AddItem(ele.copy());
            }
            if (this.pie != null)
            {
                _pieDeshacer.elementos.Clear();
                foreach (Elemento ele in this.pie.elementos)
                    _pieDeshacer.AddItem(ele.copy());
            }
        }

        /// <summary>
        /// Sets the static settings of Alergenos (both fonts, delimiters and word list), which
        /// every Alergenos instance shares. It then passes texto_ through
        /// TransformaTextoEnAlergenos and then TextoAlergenos, and returns the resulting
        /// ListaPalabrasFormateadas. The statics must be assigned before those two calls. As a side
        /// effect, this ticket's listAlergenos becomes _listAlergenos.
        /// </summary>
        public List<Alergenos> TextoFormateado(string texto_, Font fuenteNormal_, Font fuenteAlergeno_, char iniAlergenos_, char finAlergenos_, List<string> _listAlergenos)
        {
            Alergenos alergenos = new Alergenos();
            alergenos.InicializaListadoPalabrasFormateadas();
            Alergenos.FuenteNormal = fuenteNormal_;
            Alergenos.FuenteAlergeno = fuenteAlergeno_;
            Alergenos.IniAlergeno = iniAlergenos_;
            Alergenos.FinAlergeno = finAlergenos_;
            listAlergenos = _listAlergenos;
            Alergenos.ListaAlergenos = listAlergenos;
            
            alergenos.TextoAlergenos(alergenos.TransformaTextoEnAlergenos(texto_));

            return alergenos.ListaPalabrasFormateadas;
        }

        /// <summary>
        /// Fills the units in two stages. First come the defaults: Kg with three decimals, plus the
        /// current culture's currency symbol and decimal count. These are then overridden from the
        /// scale's settings file when it can be found. Each override applies only if its node
        /// exists, and both format strings are rebuilt afterwards from the final decimal counts.
        /// </summary>
        private void CargarUnidades()
        {
            this.simboloPeso = "Kg";
            this.simboloMoneda = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
            this.decimalesPeso = 3;
            this.decimalesMoneda = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
            this.formatoPeso = "0.000";
            this.formatoMoneda = "0";
            // Builds "0." followed by one zero per decimal: with 2 currency decimals, PadRight(2 +
            // 2) gives "0.00"; with 0 the format stays "0".
            if (this.decimalesMoneda > 0)
            {
                this.formatoMoneda = "0.";
                this.formatoMoneda = this.formatoMoneda.PadRight(this.formatoMoneda.Length + this.decimalesMoneda, '0');
            }

            // If the key is missing from the default registry view, the Wow6432Node path is tried
            // next; with neither present, all the defaults above stay.
            RegistryKey llaveRegistroDevices = Registry.LocalMachine.OpenSubKey("SOFTWARE\\POSfor.NET\\ControlAssemblies\\");
            if (llaveRegistroDevices == null)
                llaveRegistroDevices = Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432node\\POSfor.NET\\ControlAssemblies\\");
            if (llaveRegistroDevices != null)
            {
                object oCarpeta = llaveRegistroDevices.GetValue("DIBALPOSforNET");
                string sCarpeta = string.Empty;
                if (oCarpeta != null)
                    sCarpeta = oCarpeta.ToString();
                llaveRegistroDevices.Close();
                // Ensures a trailing backslash before the file name is appended; an empty folder
                // value leaves just the file name, which File.Exists resolves against the current
                // directory.
                if (!string.IsNullOrEmpty(sCarpeta) && sCarpeta[sCarpeta.Length - 1] != '\\')
                    sCarpeta = sCarpeta + "\\";
                sCarpeta = sCarpeta + "DALBEBEX.POSforNETDevices.dll.config";

                if (File.Exists(sCarpeta))
                {
                    XmlDocument xd = new XmlDocument();
                    xd.Load(sCarpeta);
                    // Once the config file exists, its appSettings entry pathTestAjuste and that
                    // entry's value attribute are required; without them the chained calls throw.
                    string sRutaTest = xd.SelectSingleNode("configuration/appSettings/add[@key=\"pathTestAjuste\"]").Attributes["value"].Value;
                    sRutaTest = sRutaTest + "\\" + "ProtectedScale.xml";
                    if (File.Exists(sRutaTest))
                    {
                        xd.Load(sRutaTest);
                        XmlNode nodo = xd.SelectSingleNode("Parameters");
                        XmlNode nodoUnidad = nodo.SelectSingleNode("Device[@key=\"Weight\"]/add[@key=\"weightunit\"]");
                        if (nodoUnidad != null)
                        {
                            this.simboloPeso = nodoUnidad.Attributes["value"].Value;
                        }
                        nodoUnidad = nodo.SelectSingleNode("Device[@key=\"Weight\"]/add[@key=\"decimalshow\"]");
                        if (nodoUnidad != null)
                        {
                            // Convert.ToInt16 throws on non-numeric text, so a malformed
                            // decimalshow or numberdecimalprice stops the unit loading with an
                            // exception.
                            this.decimalesPeso = Convert.ToInt16(nodoUnidad.Attributes["value"].Value);
                        }
                        nodoUnidad = nodo.SelectSingleNode("Device[@key=\"Weight\"]/add[@key=\"currency\"]");
                        if (nodoUnidad != null)
                        {
                            this.simboloMoneda = nodoUnidad.Attributes["value"].Value;
                        }
                        nodoUnidad = nodo.SelectSingleNode("Device[@key=\"Weight\"]/add[@key=\"numberdecimalprice\"]");
                        if (nodoUnidad != null)
                        {
                            this.decimalesMoneda = Convert.ToInt16(nodoUnidad.Attributes["value"].Value);
                        }

                        // Rebuilt so the weight format follows decimalshow: 2 gives "0.00" and 0
                        // gives "0". When ProtectedScale.xml is absent, the default "0.000" stays.
                        this.formatoPeso = "0";
                        if (this.decimalesPeso > 0)
                        {
                            this.formatoPeso = "0.";
                            this.formatoPeso = this.formatoPeso.PadRight(this.formatoPeso.Length + this.decimalesPeso, '0');
                        }
                        this.formatoMoneda = "0";
                        if (this.decimalesMoneda > 0)
                        {
                            this.formatoMoneda = "0.";
                            this.formatoMoneda = this.formatoMoneda.PadRight(this.formatoMoneda.Length + this.decimalesMoneda, '0');
                        }
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Lays out batch traceability as parameter and value pairs for one detail line and paints them
    /// into a bitmap sized to the text.
    /// </summary>
    internal class Trazabilidad
    {
        #region Variables
        /// <summary>
        /// Parallel lists: valores[i] holds the value text for parametros[i], and repeated values
        /// for one parameter are joined with '¬'.
        /// </summary>
        private ArrayList parametros;

        private ArrayList valores;

        /// <summary>
        /// These are int.MinValue until CargarValores sets the box to the element's size less one
        /// pixel, with its origin at 0,0.
        /// </summary>
        private float x;
        private float y;
        private float width;
        private float height;

        private Font fuente1;
        private Font fuente2;

        private Modo modo;
        private Brush colorLetra1;
        private Brush colorLetra2;
        private StringAlignment alignment;
        private string separador1;
        private string separador2;

        /// <summary>
        /// Continuo lets pairs run on one after another and wraps when a piece would pass right.
        /// Salteado starts each pair on its own line and can align it Center or Far.
        /// </summary>
        public enum Modo
        {
            Continuo,
            Salteado
        }
        #endregion

        #region Propiedades
        public float right
        {
            get
            {
                return x + width;
            }
        }
        #endregion

        public Trazabilidad()
        {
            parametros = new ArrayList();
            valores = new ArrayList();
            x = int.MinValue;
            y = int.MinValue;
            width = int.MinValue;
            height = int.MinValue;
            fuente1 = SystemFonts.DefaultFont;
            fuente2 = SystemFonts.DefaultFont;
            colorLetra1 = Brushes.Black;
            colorLetra2 = Brushes.Black;
            alignment = StringAlignment.Near;
            separador1 = string.Empty;
            separador2 = string.Empty;
            modo = Modo.Continuo;
        }

        /// <summary>
        /// Returns how much the element's height must change and outputs the drawn bitmap, or null.
        /// It reads IdElemAsociado and IdClase from Detail row posDataSet. With no associated
        /// element it draws nothing and returns minus the element height when autoExtensible, else
        /// 0. Otherwise it gathers the pairs, measures them once on a screen Graphics and draws
        /// them on a bitmap of the measured height.
        /// </summary>
        public float CargarValores(DataSet dsDatos, Elemento elemento, int posDataSet, out Bitmap bmTrazabilidad)
        {
            int idClase = int.MinValue;
            long idElementoAsociado = int.MinValue;
            // A posDataSet past the last Detail row, or DBNull ids, keep the int.MinValue markers,
            // and a missing IdElemAsociado sends the call to the branch that draws nothing.
            if (dsDatos.Tables["Detail"].Rows.Count > posDataSet)
            {
                if (dsDatos.Tables["Detail"].Rows[posDataSet]["IdElemAsociado"] != System.DBNull.Value)
                {
                    idElementoAsociado = Convert.ToInt64(dsDatos.Tables["Detail"].Rows[posDataSet]["IdElemAsociado"]);
                }
                if (dsDatos.Tables["Detail"].Rows[posDataSet]["IdClase"] != System.DBNull.Value)
                {
                    idClase = Convert.ToInt32(dsDatos.Tables["Detail"].Rows[posDataSet]["IdClase"]);
                }
            }
            float diferencia;
            if (idElementoAsociado != int.MinValue)
            {
                // An empty element format selects Salteado. nombreCampo becomes the text appended
                // to each parameter name, and format the text appended to each value in Continuo
                // mode.
                if (string.IsNullOrEmpty(elemento.format))
                {
                    this.modo = Modo.Salteado;
                }
                else
                {
                    this.modo = Modo.Continuo;
                }
                parametros.Clear();
                valores.Clear();
                separador1 = elemento.nombreCampo;
                separador2 = elemento.format;
                // Without a class on the detail row, IdElemAsociado is matched against
                // IdMultilote, and every matching Multilote row contributes its own IdLote and
                // IdClase.
                if (idClase == int.MinValue)
                {
                    foreach (DataRow drMultilote in dsDatos.Tables["Multilote"].Rows)
                    {
                        int idClaseMultilote = int.MinValue;
                        long idLoteMultilote = int.MinValue;
                        long idMultiloteMultilote = int.MinValue;
                        if (drMultilote["IdMultilote"] != System.DBNull.Value)
                        {
                            idMultiloteMultilote = Convert.ToInt64(drMultilote["IdMultilote"]);
                        }
                        if (drMultilote["IdLote"] != System.DBNull.Value)
                        {
                            idLoteMultilote = Convert.ToInt64(drMultilote["IdLote"]);
                        }
                        if (drMultilote["IdClase"] != System.DBNull.Value)
                        {
                            idClaseMultilote = Convert.ToInt32(drMultilote["IdClase"]);
                        }
                        if (idMultiloteMultilote == idElementoAsociado)
                        {
                            AcumulaParametros(dsDatos, idLoteMultilote, idClaseMultilote);
                        }
                    }
                }
                else
                {
                    AcumulaParametros(dsDatos, idElementoAsociado, idClase);
                }
                // Strips the value separator from the last value so the block does not end with
                // it; Replace removes every occurrence of format in that value, including those
                // added to '¬'-joined entries.
                if ((this.modo == Modo.Continuo) && valores.Count > 0)
                {
                    string sValor = valores[valores.Count - 1].ToString();
                    sValor = sValor.Replace(elemento.format, string.Empty);
                    valores[valores.Count - 1] = sValor;
                }
                this.x = 0;
                this.y = 0;
                this.width = elemento.width - 1;
                this.height = elemento.height - 1;
                this.fuente1.Dispose();
                this.fuente1 = new Font(elemento.fontName, elemento.fontSize, (FontStyle)elemento.fontStyle);
                this.fuente2.Dispose();
                this.fuente2 = new Font(elemento.fontName2, elemento.fontSize2, (FontStyle)elemento.fontStyle2);
                this.colorLetra1 = elemento.fontColor;
                this.colorLetra2 = elemento.fontColor2;
                this.alignment = elemento.alignment;
                // Measuring pass: with pintar false the call only advances positions, using a
                // Graphics for the screen, so DpiY and string sizes come from the display.
                Graphics gr = Graphics.FromHwnd(IntPtr.Zero);
                
                diferencia = this.PintarTrazabilidad(gr, false);
                gr.Dispose();
                // Worked example: an element height of 41 gives this.height 40. If the text needs
                // 100, diferencia = 100 - 41 = 59 and the bitmap is 40 + 59 = 99 high. Without
                // autoExtensible the bitmap keeps the height of 40.
                if (elemento.autoExtensible)
                {
                    diferencia -= (this.height + 1);
                }
                else
                {
                    diferencia = 0;
                }
                // With no pairs the measured height is 0, so an autoExtensible element of height
                // 41 gets diferencia -41; height + diferencia is then -1 and no bitmap is made.
                if ((this.height + diferencia) > 0)
                {
                    bmTrazabilidad = new Bitmap((int)this.width, (int)(this.height + diferencia), System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    gr = Graphics.FromImage(bmTrazabilidad);
                    gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                    gr.FillRectangle(elemento.fillColor, new Rectangle(0, 0, bmTrazabilidad.Width, bmTrazabilidad.Height));
                    // Painting pass over the filled background, following the same position steps
                    // the measuring pass used.
                    this.PintarTrazabilidad(gr, true);
                    gr.Dispose();
                }
                else
                {
                    bmTrazabilidad = null;
                }
            }
            else
            {
                if (elemento.autoExtensible)
                {
                    diferencia = -1 * elemento.height;
                }
                else
                {
                    diferencia = 0;
                }
                bmTrazabilidad = null;
            }
            return diferencia;
        }

        /// <summary>
        /// Walks the pairs once, advancing posx and posy the same way whether or not it draws, so
        /// the measuring call returns the height the painting call uses. Returns the bottom of the
        /// last line (posy plus one line step); with no pairs it returns y, which is 0 here.
        /// </summary>
        private float PintarTrazabilidad(Graphics gr, bool pintar)
        {
            float posx = this.x;
            float posy = this.y;
            string parametro = string.Empty;
            string valor = string.Empty;
            float posy_param = 0;
            float posy_valor = 0;
            float separacion = 0;
            SizeF medidas;
            if (this.parametros.Count > 0)
            {
                // Aligns the baselines of the two fonts. Ascent in points is size / em height *
                // cell ascent, and DpiY / 72 turns it into pixels. Example: 20 px against 14 px
                // shifts the value text down 6 px and keeps fuente1's height as the line step.
                // When fuente2's ascent is larger, parameters are shifted instead and fuente2's
                // height becomes the line step.
                separacion = this.fuente1.Height;
                parametro = this.parametros[0].ToString();
                float asc = (this.fuente1.Size / this.fuente1.FontFamily.GetEmHeight(fuente1.Style)) * this.fuente1.FontFamily.GetCellAscent(this.fuente1.Style);
                float aux = (gr.DpiY / 72) * asc;
                float asc2 = (this.fuente2.Size / this.fuente2.FontFamily.GetEmHeight(fuente2.Style)) * this.fuente2.FontFamily.GetCellAscent(this.fuente2.Style);
                float aux2 = (gr.DpiY / 72) * asc2;
                if (aux > aux2)
                {
                    posy_valor = aux - aux2;
                }
                else
                {
                    separacion = this.fuente2.Height;
                    posy_param = aux2 - aux;
                }
            }
            for (int i = 0; i < this.parametros.Count; i++)
            {
                parametro = this.parametros[i].ToString();
                valor = this.valores[i].ToString();
                medidas = gr.MeasureString(parametro, this.fuente1);
                if (this.modo == Modo.Continuo)
                {
                    // Continuo: a parameter that would cross right starts a new line at x.
                    if ((medidas.Width + posx) > this.right)
                    {
                        posy += separacion;
                        posx = this.x;
                    }
                }
                else
                {
                    // Salteado: the space left after the parameter and the whole value text sets
                    // x, using half of it for Center and all of it for Far; Near leaves x as it
                    // is. this.x keeps the new value, so later wraps return to it.
                    float diferencia = this.width - gr.MeasureString(parametro, this.fuente1).Width;
                    diferencia -= gr.MeasureString(valor, this.fuente2).Width;
                    if (alignment == StringAlignment.Center)
                    {
                        this.x = diferencia / 2;
                        posx = this.x;
                    }
                    else if (alignment == StringAlignment.Far)
                    {
                        this.x = diferencia;
                        posx = this.x;
                    }
                }
                PointF posicion = new PointF(posx, posy + posy_param);
                if (pintar)
                {
                    gr.DrawString(parametro, this.fuente1, this.colorLetra1, posicion);
                }
                posx += medidas.Width;

                // Values joined with '¬' are drawn one fragment per line at the same posx; the
                // extra line step after the last fragment is taken back so the next pair continues
                // on that line.
                string[] valoresEscala = valor.Split(new char[] { '¬' }, StringSplitOptions.RemoveEmptyEntries);
                if (valoresEscala.Length > 0)
                {
                    foreach (string valorEscala in valoresEscala)
                    {
                        medidas = gr.MeasureString(valorEscala, this.fuente2);
                        if ((medidas.Width + posx) > this.right)
                        {
                            posy += separacion;
                            posx = this.x;
                        }
                        posicion = new PointF(posx, posy + posy_valor);
                        if (pintar)
                        {
                            gr.DrawString(valorEscala, this.fuente2, this.colorLetra2, posicion);
                        }
                        posy += separacion;
                    }
                    posy -= separacion;
                }

                // Between pairs, posx moves past the last measured piece. In Salteado it is then
                // reset and the next pair starts one line lower.
                if (i < (this.parametros.Count - 1))
                {
                    posx += medidas.Width;
                    if (this.modo == Modo.Salteado)
                    {
                        posx = this.x;
                        posy += separacion;
                    }
                }
            }
            return posy + separacion;
        }

        /// <summary>
        /// Adds every printable ElemAsoc row whose IdElemAsociado and IdClase both match. The key
        /// is Parametro plus separador1. A new key appends its value, plus separador2 in Continuo.
        /// A repeated key gets '¬' and the value joined on, unless that value is already one of
        /// the '¬'-joined entries stored for the key.
        /// </summary>
        private void AcumulaParametros(DataSet dsDatos, long idElemntoAsociado, int idClase)
        {
            foreach (DataRow drElementoAsociado in dsDatos.Tables["ElemAsoc"].Rows)
            {
                bool bImprimir = true;
                if (dsDatos.Tables["ElemAsoc"].Columns.Contains("Imprimir"))
                {
                    // Rows print unless an Imprimir column exists and holds 0; any non-zero number
                    // prints.
                    bImprimir = Convert.ToBoolean(Convert.ToInt16(drElementoAsociado["Imprimir"]));
                }
                if (bImprimir)
                {
                    int idClaseElemAsoc = int.MinValue;
                    long idElementoAsociadoElemAsoc = int.MinValue;
                    if (drElementoAsociado["IdElemAsociado"] != System.DBNull.Value)
                    {
                        idElementoAsociadoElemAsoc = Convert.ToInt64(drElementoAsociado["IdElemAsociado"]);
                    }
                    if (drElementoAsociado["IdClase"] != System.DBNull.Value)
                    {
                        idClaseElemAsoc = Convert.ToInt32(drElementoAsociado["IdClase"]);
                    }
                    if (idElementoAsociadoElemAsoc == idElemntoAsociado && idClase == idClaseElemAsoc)
                    {
                        int pos = this.parametros.IndexOf(drElementoAsociado["Parametro"] + separador1);
                        if (pos < 0)
                        {
                            this.parametros.Add(drElementoAsociado["Parametro"] + separador1);
                            if (modo == Modo.Salteado)
                            {
                                this.valores.Add(drElementoAsociado["ValorDatAdicional"].ToString());
                            }
                            else
                            {
                                this.valores.Add(drElementoAsociado["ValorDatAdicional"] + separador2);
                            }
                        }
                        else
                        {
                            if (Array.IndexOf(this.valores[pos].ToString().Split('¬'), modo == Modo.Salteado ? drElementoAsociado["ValorDatAdicional"].ToString() : drElementoAsociado["ValorDatAdicional"] + separador2) < 0)
                            {
                                if (modo == Modo.Salteado)
                                {
                                    this.valores[pos] = this.valores[pos] + "¬" + drElementoAsociado["ValorDatAdicional"].ToString();
                                }
                                else
                                {
                                    this.valores[pos] = this.valores[pos] + "¬" + drElementoAsociado["ValorDatAdicional"].ToString() + separador2;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}

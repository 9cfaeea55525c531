/*
 * Holds the program's process-wide state and three small settings classes stored as XML. Globales
 * keeps the selected company, store and scale ids, feature flags and the current user in static
 * fields, and loads Config and the company file in its static initializer; the brand checks read
 * that company data. DatosMemorizados, PrinterConfig and DesignConfig each write their public
 * fields to a fixed XML file with Guardar and read them back with Cargar, returning a fresh
 * instance when the file is missing. Their file paths are built from Globales paths in their own
 * static initializers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace GarbeLor
{
    /// <summary>
    /// Every static field here is shared by the whole process, so a value set by one form is what
    /// every later reader sees.
    /// </summary>
    public static class Globales
    {
        public static int IdEmpresa;
        public static String NombreEmpresa;
        public static int IdTienda;
        public static String NombreTienda;
        public static int IdBalanzaMaestra;
        public static String NombreBalanzaMaestra;
        public static int IdBalanzaEsclava;
        public static String NombreBalanzaEsclava;
        /// <summary>
        /// Written only through the GestionStock setter and read only by ControlGestionStock, so
        /// stock control needs both this flag and a store warehouse id.
        /// </summary>
        private static bool bGestionStock = false;

        /// <summary>
        /// Write-only; read the effective state through ControlGestionStock.
        /// </summary>
        public static bool GestionStock { set { bGestionStock = value; } }
        public static int IdAlmacenTienda;
        public static Boolean IncluirEtiquetasGestionStock;
        //Para saber en el firmware donde estamos
        public static int IdSeccionBalanza;
        private static bool bPingActivado = false;
        /// <summary>
        /// Keyed table of ping results, emptied by every assignment to PingActivado.
        /// </summary>
        private static Hashtable estadosPing = new Hashtable();

        /// <summary>
        /// True only when both conditions hold: GestionStock set true with IdAlmacenTienda 0 gives
        /// false, and IdAlmacenTienda 3 with the flag unset also gives false.
        /// </summary>
        public static bool ControlGestionStock
        {
            get
            {
                if (IdAlmacenTienda > 0 && bGestionStock)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public static bool PingActivado
        {
            get
            {
                return bPingActivado;
            }
            // The table is cleared on every assignment, including one that repeats the current
            // value, so writing this property always discards the stored states.
            set
            {
                bPingActivado = value;
                if (estadosPing != null)
                {
                    estadosPing.Clear();
                }
            }
        }

        /// <summary>
        /// Returns the live table, so callers read and write the same entries that PingActivado
        /// clears.
        /// </summary>
        public static Hashtable EstadosPing
        {
            get { return estadosPing; }
        }

        public static Configuracion Config = new Configuracion();

        /// <summary>
        /// Loaded once, during static initialization, from DataCompany.xml in the startup folder;
        /// every brand check below reads this instance.
        /// </summary>
        public static ConfigCompany.Company company = ConfigCompany.Company.Cargar(System.Windows.Forms.Application.StartupPath + "\\DataCompany.xml");

        public static bool EsBraritoCliente
        {
            get
            {
                // UsuarioActual must be set by the time the company conditions pass, because
                // NombreUsuario is read through it; the && operators short-circuit, so for other
                // companies UsuarioActual is never touched.
                if(company.Existe && !String.IsNullOrEmpty(company.CompanyName) && company.CompanyName.ToLower().Contains("brarito") && "dibalc".Equals(Globales.UsuarioActual.NombreUsuario))
                { return true; }
                else
                { return false; }
            }
        }

        /// <summary>
        /// Each brand check lower-cases CompanyName and tests for a substring, so the text may
        /// appear anywhere in the name and in any case; Existe false or an empty name gives false.
        /// </summary>
        public static bool EsEvlanix
        {
            get
            {
                if (company.Existe && !String.IsNullOrEmpty(company.CompanyName) && company.CompanyName.ToLower().Contains("evlanix"))
                { return true; }
                else
                { return false; }
            }
        }

        public static bool EsDina
        {
            get
            {
                // A short search text matches any company name that contains it, even inside a
                // longer word.
                if (company.Existe && !String.IsNullOrEmpty(company.CompanyName) && company.CompanyName.ToLower().Contains("dina"))
                { return true; }
                else
                { return false; }
            }
        }

        public static bool EsPrinotec
        {
            get
            {
                if (company.Existe && !String.IsNullOrEmpty(company.CompanyName) && company.CompanyName.ToLower().Contains("prinotec"))
                { return true; }
                else
                { return false; }
            }
        }

        public static bool EsValrorex
        {
            get
            {
                if (company.Existe && !String.IsNullOrEmpty(company.CompanyName) && company.CompanyName.ToLower().Contains("valrorex"))
                { return true; }
                else
                { return false; }
            }
        }

        /// <summary>
        /// DFS_Valrorex and LBS_Valrorex feed RutaDirectorioConfigLBS on the brand branch; changing
        /// them changes which path segment is cut and which one is appended.
        /// </summary>
        public const string DFS_Valrorex = "S61MATE";
        public const string DORROREL_Valrorex = "S61ED";
        public const string RGI_Valrorex = "S61RED";
        public const string LBS_Valrorex = "S61BS";

        public const string DISPLAY_ALFANUMERICO_Evlanix = "Órion 1";//ALFANUMÉRICO
        public const string DISPLAY_GRAFICO_Evlanix = "Órion 2 e 5";//GRAFICO

        /// <summary>
        /// Builds the LBS config folder by cutting the last application segment out of the startup
        /// path and appending the other segment plus \Config. Default branch example: C:\Apps\DFS
        /// gives LastIndexOf("\DFS") = 7, Remove(7, 4) leaves C:\Apps, and the result is
        /// C:\Apps\LBS\Config.
        /// </summary>
        public static string RutaDirectorioConfigLBS()
        {
            String sRuta = String.Empty;
            // Forward slashes become backslashes first so the backslash-based search below can
            // find the segment.
            String inicio = System.Windows.Forms.Application.StartupPath.Replace('/', '\\');

            if (Globales.EsValrorex)
            {
                // Length + 1 also removes the leading backslash. If the segment is absent,
                // LastIndexOf returns -1 and Remove throws ArgumentOutOfRangeException.
                sRuta = inicio.Remove(inicio.LastIndexOf("\\"+Globales.DFS_Valrorex), Globales.DFS_Valrorex.Length + 1) + "\\" + Globales.LBS_Valrorex + "\\Config";
            }
            else
            {
                // Only the last occurrence is cut and everything after it is kept: C:\Apps\DFS\bin
                // becomes C:\Apps\bin\LBS\Config.
                sRuta = inicio.Remove(inicio.LastIndexOf("\\DFS"), 4) + "\\LBS\\Config";
            }

            return sRuta;
        }

        /// <summary>
        /// Config folder under the startup path; DatosMemorizados and PrinterConfig build their
        /// file paths from it.
        /// </summary>
        public static readonly String RUTA_DIRECTORIO_CONFIG = System.Windows.Forms.Application.StartupPath + "\\Config";

        public static readonly String RUTA_DIRECTORIO_CONFIG_LBS = System.Windows.Forms.Application.StartupPath;

        public static bool devicePosPrinterOpen = false;
        public static bool devicePosPrinterSecondOpen = false;
        public static bool devicePosPrinterExternalOpen = false;

        private static bool pcServidor;

        public static bool PCServidor
        {
            get { return pcServidor; }
            set { pcServidor = value; }
        }

        public static bool bGuardarSeleccionActiva = false;
        public static bool bGenerarFicheroTxOffline = false;
        public static bool bNoEnviarConfiguracion = false;
        public static String modelo500_Valrorex = "Skipper";

        /// <summary>
        /// Null until assigned; EsBraritoCliente reads NombreUsuario through it.
        /// </summary>
        public static Usuario UsuarioActual;

        public static int altoPantalla;
    }

    /// <summary>
    /// Remembered session choices kept in scale_config.xml. XmlSerializer writes every public
    /// field, so a new public field adds an element to the file, and an older file that lacks it
    /// leaves it at its default.
    /// </summary>
    public class DatosMemorizados
    {
        public int idEmpresa;
        public String nombreEmpresa;
        public String usuario;
        public String password;
        public int idTienda;
        public int idBalanzaMaestra;
        public int idBalanzaEsclava;
        public String idiomaLBS;

        //Obtenemos la ruta donde debe estar el fichero xml de configuración
        private static readonly String RUTA_FICHERO = Globales.RUTA_DIRECTORIO_CONFIG + "\\scale_config.xml";

        /// <summary>
        /// Guarda en un fichero xml los datos memorizados para la empresa actual.
        /// </summary>
        public void Guardar()
        {
            // StreamWriter does not create folders, so the Config folder is created first.
            if (!System.IO.Directory.Exists(Globales.RUTA_DIRECTORIO_CONFIG))
            {
                System.IO.Directory.CreateDirectory(Globales.RUTA_DIRECTORIO_CONFIG);
            }

            System.Xml.Serialization.XmlSerializer serializador = new System.Xml.Serialization.XmlSerializer(typeof(DatosMemorizados));
            // The writer truncates any existing file, so each save replaces the previous contents.
            System.IO.TextWriter escritor = new System.IO.StreamWriter(RUTA_FICHERO);
            serializador.Serialize(escritor, this);
            escritor.Close();
        }

        /// <summary>
        /// Devuelve los datos memorizados guardados en el fichero xml.
        /// </summary>
        /// <returns></returns>
        public static DatosMemorizados Cargar()
        {
            // With no file the caller gets a fresh instance: ids 0 and strings null.
            if (!System.IO.File.Exists(RUTA_FICHERO))
            {
                return new DatosMemorizados();
            }

            System.Xml.Serialization.XmlSerializer serializador = new System.Xml.Serialization.XmlSerializer(typeof(DatosMemorizados));
            System.IO.TextReader lector = new System.IO.StreamReader(RUTA_FICHERO);
            DatosMemorizados datos;
            // The finally closes the reader even when Deserialize throws; the exception,
            // InvalidOperationException for malformed XML, still reaches the caller.
            try
            {
                datos = (DatosMemorizados)serializador.Deserialize(lector);
            }
            finally
            {
                lector.Close();
            }

            lector.Dispose();
            lector = null;
            serializador = null;
            return datos;
        }
    }

    /// <summary>
    /// Etiquetadora and TalonCaja add no members, so all three blocks carry the same six integer
    /// settings, each serialized under its own field element.
    /// </summary>
    public class PrinterConfig
    {
        public class Impresora
        {
            public int tipoImpresora;
            public int tipoPapel;
            public int recogedor;
            public int modo;
            public int contraste;
            public int distancia;
        }

        public class Etiquetadora : Impresora
        { }

        public class TalonCaja : Impresora
        { }

        public Impresora impresora = new Impresora();
        public Etiquetadora etiquetadora = new Etiquetadora();
        public TalonCaja talonCaja = new TalonCaja();

        //Obtenemos la ruta donde debe estar el fichero xml de configuración de impresoras
        public static readonly String RUTA_FICHERO = Globales.RUTA_DIRECTORIO_CONFIG + "\\printer_config.xml";

        /// <summary>
        /// True by default; Cargar sets it false when printer_config.xml is missing, so callers can
        /// tell defaults from saved data.
        /// </summary>
        public bool existe = true;

        /// <summary>
        /// Guarda en un fichero xml los datos memorizados para el generador de etiquetas.
        /// </summary>
        public void Guardar()
        {
            if (!System.IO.Directory.Exists(Globales.RUTA_DIRECTORIO_CONFIG))
            {
                System.IO.Directory.CreateDirectory(Globales.RUTA_DIRECTORIO_CONFIG);
            }

            System.Xml.Serialization.XmlSerializer serializador = new System.Xml.Serialization.XmlSerializer(typeof(PrinterConfig));
            System.IO.TextWriter escritor = new System.IO.StreamWriter(RUTA_FICHERO);
            serializador.Serialize(escritor, this);
            escritor.Close();
        }

        /// <summary>
        /// Devuelve los datos memorizados guardados en el fichero xml para el generador de etiquetas.
        /// </summary>
        /// <returns></returns>
        public static PrinterConfig Cargar()
        {
            if (!System.IO.File.Exists(RUTA_FICHERO))
            {
                PrinterConfig nuevo = new PrinterConfig();
                nuevo.existe = false;
                return nuevo;
            }

            System.Xml.Serialization.XmlSerializer serializador = new System.Xml.Serialization.XmlSerializer(typeof(PrinterConfig));
            System.IO.TextReader lector = new System.IO.StreamReader(RUTA_FICHERO);
            PrinterConfig datos;
            try
            {
                datos = (PrinterConfig)serializador.Deserialize(lector);
            }
            finally
            {
                lector.Close();
            }
            return datos;
        }
    }

    /// <summary>
    /// Process-wide expiry settings; they start disabled, with fecha at DateTime.MinValue and zero
    /// days and hours.
    /// </summary>
    public static class CaducidadBalanza
    {
        public static bool activada = false;

        public static bool fechaActivada = false;
        public static DateTime fecha = DateTime.MinValue;
        public static int dias = 0;
        public static int horas = 0;
    }

    /// <summary>
    /// RUTA_FICHERO is built from RutaDirectorioConfigLBS in the static initializer, so a startup
    /// path without the expected segment makes the first use of DesignConfig throw
    /// TypeInitializationException.
    /// </summary>
    public class DesignConfig
    {
        //Obtenemos la ruta donde debe estar el fichero xml de configuración de Design
        private static readonly String RUTA_FICHERO = Globales.RutaDirectorioConfigLBS() + "\\design_config.xml";        
        public int companyId;
        public string companyName;
        public string user;
        public string password;
        public int rememberUser;
        public string language;
        public string scaleLanguage;
        /// <summary>
        /// Guarda en un fichero xml los datos del fichero de configuración que maneja Design.
        /// </summary>
        public void Guardar()
        {
            // The folder is recomputed here rather than taken from RUTA_FICHERO; both come from
            // the same method, so they agree.
            if (!System.IO.Directory.Exists(Globales.RutaDirectorioConfigLBS()))
            {
                System.IO.Directory.CreateDirectory(Globales.RutaDirectorioConfigLBS());
            }

            System.Xml.Serialization.XmlSerializer serializador = new System.Xml.Serialization.XmlSerializer(typeof(DesignConfig));
            System.IO.TextWriter escritor = new System.IO.StreamWriter(RUTA_FICHERO);
            serializador.Serialize(escritor, this);
            escritor.Close();
        }

        /// <summary>
        /// Devuelve los datos-configuración guardados en el fichero xml de configuración que maneja Design.
        /// </summary>
        /// <returns></returns>
        public static DesignConfig Cargar()
        {
            // A missing file yields a new instance with ids 0 and strings null.
            if (!System.IO.File.Exists(RUTA_FICHERO))
            {
                return new DesignConfig();
            }

            System.Xml.Serialization.XmlSerializer serializador = new System.Xml.Serialization.XmlSerializer(typeof(DesignConfig));
            System.IO.TextReader lector = new System.IO.StreamReader(RUTA_FICHERO);
            DesignConfig datos;
            try
            {
                datos = (DesignConfig)serializador.Deserialize(lector);
            }
            finally
            {
                lector.Close();
            }
            return datos;
        }
    }
}

/*
 * Holds the per-model capacity limits as plain mutable objects, with one small class for each kind
 * of record a scale stores. Every field starts at a built-in default, so a newly constructed
 * LimitacionesBalanza can be used as it is. LimitacionesDatos.Obtener overwrites these values from
 * the database when a row exists. Most groups carry a total plus a first and last slot number, and
 * in every default the range width Ultimo − Primero + 1 equals the total. No code here checks that
 * rule or keeps the values in step when they are set.
 */
namespace ComunicacionesBalPC.ComunicacionesL
{
    /// <summary>
    /// Groups one instance of each limit type. All of them are created along with the object, so no
    /// getter returns null unless a caller assigns null through a setter.
    /// </summary>
    class LimitacionesBalanza
    {
        /// <summary>
        /// Obtener sets this to the model the limits were built for. Until then it holds the enum's
        /// zero value.
        /// </summary>
        private Balanza.TIPO_BALANZA oTipoBalanza;
        private Articulos oArticulos = new Articulos();
        private Vendedores oVendedores = new Vendedores();
        private Secciones oSecciones = new Secciones();
        private IVAS oIVAS = new IVAS();
        private Taras oTaras = new Taras();
        private Divisas oDivisas = new Divisas();
        private CodigosBarra oCodigosBarra = new CodigosBarra();
        private Logos oLogos = new Logos();
        /// <summary>
        /// LogosColor is a separate group from Logos and has no range fields, only a total.
        /// </summary>
        private LogosColor oLogosColor = new LogosColor();
        private Trazabilidad oTrazabilidad = new Trazabilidad();
        private Textos oTextos = new Textos();

        public Balanza.TIPO_BALANZA TipoBalanza
        {
            get { return oTipoBalanza; }
            set { oTipoBalanza = value; }
        }

        public Articulos Articulos
        {
            get { return oArticulos; }
            set { oArticulos = value; }
        }

        public Vendedores Vendedores
        {
            get { return oVendedores; }
            set { oVendedores = value; }
        }

        public Secciones Secciones
        {
            get { return oSecciones; }
            set { oSecciones = value; }
        }

        public IVAS IVAS
        {
            get { return oIVAS; }
            set { oIVAS = value; }
        }

        public Taras Taras
        {
            get { return oTaras; }
            set { oTaras = value; }
        }

        public Divisas Divisas
        {
            get { return oDivisas; }
            set { oDivisas = value; }
        }

        public CodigosBarra CodigosBarra
        {
            get { return oCodigosBarra; }
            set { oCodigosBarra = value; }
        }

        public Logos Logos
        {
            get { return oLogos; }
            set { oLogos = value; }
        }

        public LogosColor LogosColor
        {
            get { return oLogosColor; }
            set { oLogosColor = value; }
        }

        public Trazabilidad Trazabilidad
        {
            get { return oTrazabilidad; }
            set { oTrazabilidad = value; }
        }

        public Textos Textos
        {
            get { return oTextos; }
            set { oTextos = value; }
        }
    }

    class Articulos
    {
        /// <summary>
        /// This default is used when no row is found. A row replaces it, with 0 when the column
        /// does not parse.
        /// </summary>
        private int iCantidadTotal = 8000;

        public int CantidadTotal
        {
            get { return iCantidadTotal; }
            set { iCantidadTotal = value; }
        }
    }

    class Vendedores
    {
        private int iCantidadTotal = 30;

        public int CantidadTotal
        {
            get { return iCantidadTotal; }
            set { iCantidadTotal = value; }
        }
    }

    class Secciones
    {
        /// <summary>
        /// Sections default to 0, unlike the other groups, so without a database row a model
        /// reports no sections.
        /// </summary>
        private int iCantidadTotal = 0;

        public int CantidadTotal
        {
            get { return iCantidadTotal; }
            set { iCantidadTotal = value; }
        }
    }

    class IVAS
    {
        /// <summary>
        /// The default tax-rate slots 1 to 5 give 5 − 1 + 1 = 5 entries, matching CantidadTotal.
        /// </summary>
        private int iCantidadTotal = 5;
        private int iPrimero = 1;
        private int iUltimo = 5;

        public int CantidadTotal
        {
            get { return iCantidadTotal; }
            set { iCantidadTotal = value; }
        }

        public int Primero
        {
            get { return iPrimero; }
            set { iPrimero = value; }
        }

        public int Ultimo
        {
            get { return iUltimo; }
            set { iUltimo = value; }
        }
    }

    class Taras
    {
        private int iCantidadTotal = 5;
        private int iPrimero = 1;
        private int iUltimo = 5;

        public int CantidadTotal
        {
            get { return iCantidadTotal; }
            set { iCantidadTotal = value; }
        }

        public int Primero
        {
            get { return iPrimero; }
            set { iPrimero = value; }
        }

        public int Ultimo
        {
            get { return iUltimo; }
            set { iUltimo = value; }
        }
    }

    class Divisas
    {
        /// <summary>
        /// Currency slots start at 0 instead of 1: slots 0 to 9 inclusive are 10 entries, matching
        /// CantidadTotal.
        /// </summary>
        private int iCantidadTotal = 10;
        private int iPrimero = 0;
        private int iUltimo = 9;

        public int CantidadTotal
        {
            get { return iCantidadTotal; }
            set { iCantidadTotal = value; }
        }

        public int Primero
        {
            get { return iPrimero; }
            set { iPrimero = value; }
        }

        public int Ultimo
        {
            get { return iUltimo; }
            set { iUltimo = value; }
        }
    }

    class CodigosBarra
    {
        private int iCantidadTotal = 10;
        /// <summary>
        /// Barcode slots 1 to 10 give 10 entries, matching the total of 10.
        /// </summary>
        private int iPrimero = 1;
        private int iUltimo = 10;

        public int CantidadTotal
        {
            get { return iCantidadTotal; }
            set { iCantidadTotal = value; }
        }

        public int Primero
        {
            get { return iPrimero; }
            set { iPrimero = value; }
        }

        public int Ultimo
        {
            get { return iUltimo; }
            set { iUltimo = value; }
        }
    }

    class Logos
    {
        private int iCantidadTotal = 100;
        /// <summary>
        /// Section logos default to slots 101 to 200, which is 200 − 101 + 1 = 100 entries, the
        /// same as CantidadTotal. CantidadTotal is a single value kept alongside all three ranges
        /// and is not computed from them.
        /// </summary>
        private int iPrimeroSeccion = 101;
        private int iUltimoSeccion = 200;
        /// <summary>
        /// The printing and start ranges default to 0 to 0 and only get other values from a
        /// database row.
        /// </summary>
        private int iPrimeroImpresion = 0;
        private int iUltimoImpresion = 0;
        private int iPrimeroInicio = 0;
        private int iUltimoInicio = 0;

        public int CantidadTotal
        {
            get { return iCantidadTotal; }
            set { iCantidadTotal = value; }
        }

        public int PrimeroSeccion
        {
            get { return iPrimeroSeccion; }
            set { iPrimeroSeccion = value; }
        }

        public int UltimoSeccion
        {
            get { return iUltimoSeccion; }
            set { iUltimoSeccion = value; }
        }

        public int PrimeroImpresion
        {
            get { return iPrimeroImpresion; }
            set { iPrimeroImpresion = value; }
        }

        public int UltimoImpresion
        {
            get { return iUltimoImpresion; }
            set { iUltimoImpresion = value; }
        }

        public int PrimeroInicio
        {
            get { return iPrimeroInicio; }
            set { iPrimeroInicio = value; }
        }

        public int UltimoInicio
        {
            get { return iUltimoInicio; }
            set { iUltimoInicio = value; }
        }
        
    }

    class LogosColor
    {
        /// <summary>
        /// Obtener does not set this value, so a model's limits carry this default unless a caller
        /// assigns another one.
        /// </summary>
        private int iCantidadTotal = 999999;

        public int CantidadTotal
        {
            get { return iCantidadTotal; }
            set { iCantidadTotal = value; }
        }
    }

    class Trazabilidad
    {
        /// <summary>
        /// Class slots 1 to 10 give 10 classes, matching CantidadClases. The per-class text count
        /// and the per-animal answer count are plain totals with no slot range.
        /// </summary>
        private int iCantidadClases = 10;
        private int iClasePrimera = 1;
        private int iClaseUltima = 10;
        private int iCantidadTextosClase = 20;
        private int iCantidadRespuestasAnimal = 20;
        /// <summary>
        /// Animal slots 1 to 20 give 20 entries, matching AnimalesTotal. Obtener fills all three
        /// from AnimalesPrimero, AnimalesUltimo and AnimalesTotal.
        /// </summary>
        private int iAnimalesPrimero = 1;
        private int iAnimalesUltimo = 20;
        private int iAnimalesTotal = 20;

        public int CantidadClases
        {
            get { return iCantidadClases; }
            set { iCantidadClases = value; }
        }

        public int ClasePrimera
        {
            get { return iClasePrimera; }
            set { iClasePrimera = value; }
        }

        public int ClaseUltima
        {
            get { return iClaseUltima; }
            set { iClaseUltima = value; }
        }

        public int CantidadTextosClase
        {
            get { return iCantidadTextosClase; }
            set { iCantidadTextosClase = value; }
        }

        public int CantidadRespuestasAnimal
        {
            get { return iCantidadRespuestasAnimal; }
            set { iCantidadRespuestasAnimal = value; }
        }

        public int AnimalesPrimero
        {
            get { return iAnimalesPrimero; }
            set { iAnimalesPrimero = value; }
        }

        public int AnimalesUltimo
        {
            get { return iAnimalesUltimo; }
            set { iAnimalesUltimo = value; }
        }

        public int AnimalesTotal
        {
            get { return iAnimalesTotal; }
            set { iAnimalesTotal = value; }
        }
    }

    class Textos
    {
        /// <summary>
        /// Holds only a total, read from TextosTotal. There is no slot range for texts.
        /// </summary>
        private int iCantidadTotal = 10;

        public int CantidadTotal
        {
            get { return iCantidadTotal; }
            set { iCantidadTotal = value; }
        }
    }
}

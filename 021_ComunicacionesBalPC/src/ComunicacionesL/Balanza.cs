/*
 * Holds one scale's settings as plain mutable properties. These cover company, store and master
 * scale identifiers and names, scale and display type, the network address as text and as bytes,
 * and send and receive ports, plus several byte blocks, flags and counters. Apart from
 * DireccionLogica, which left-pads its text to two digits, no setter checks or changes its value.
 * Some fields start at markers instead of zero: IdConfiguracion and DecimalesTienda at
 * int.MinValue, and NumeroFinDia at -1.
 */
using System.Collections.Generic;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public class Balanza
    {
        #region Tipo

        /// <summary>
        /// The numeric values are explicit and not consecutive (0, 1, 20, 40, 60), so any
        /// conversion between this enum and integers must use those values rather than positions.
        /// An unassigned TipoBalanza reads as PC, the member for 0.
        /// </summary>
        public enum TIPO_BALANZA { PC = 0, SERIE_L = 1, SERIE_H = 20, D900=40,LP=60, PickingPoint = 80, SATO = 100 };

        /// <summary>
        /// Numbering starts at 1, so the default 0 is not a named member. The field below is
        /// initialised to ALFANUMERICA so TipoDisplay starts at a named value.
        /// </summary>
        public enum TIPO_DISPLAY { ALFANUMERICA = 1, GRAFICA = 2, TFT7 = 3, TFT12 = 4, TFT15 = 5};
        /// <summary>
        /// Type of a scale that is not to be contacted: no dat_balanza value maps to it.
        /// </summary>
        public const TIPO_BALANZA TIPO_NINGUNO = (TIPO_BALANZA)(-1);

        public enum TIPO_LOGO { SECCION = 1, IMPRESION = 2, INICIO_PUBLICIDAD = 3, PUBLICIDAD_BMP500 = 4 };

        #endregion

        #region Variables

        int iIdEmpresa;
        string sNombreEmpresa;
        int iIdTienda;
        string sNombreTienda;
        int iIdBalanzaMaestra;
        string sNombreBalanzaMaestra;
        TIPO_BALANZA oTipoBalanza;
        TIPO_DISPLAY oTipoDisplay = TIPO_DISPLAY.ALFANUMERICA;
        /// <summary>
        /// The address is held both as text and as bytes. The two fields are independent, and
        /// setting one does not update the other.
        /// </summary>
        string sDirIPBalanza;
        byte[] aDirIpBalanza;
        string sDireccionLogica;
        string sGrupo;
        int iPuertoEnvio;
        int iPuertoRecepcion;
        object idPublicidad;
        /// <summary>
        /// Stays int.MinValue until assigned, so an unset configuration can be told apart from 0.
        /// </summary>
        int idconfiguracion=int.MinValue;
        object idGrupoMacros;
        // empty until the scale's configuration profile is read: a scale without one sends no Z records
        byte[] aZ0 = new byte[0];
        byte[] aZA = new byte[0];
        byte[] aZH = new byte[0];
        byte[] aZI = new byte[0];
        List<byte[]> aQR = new List<byte[]>();
        byte[] aT7;
        byte[] aIT;
        string sFicheroTX;
        bool bListadoGranTotal;
        bool bArrancado;
        int iNumReintentos;
        object idReceta;
        /// <summary>
        /// Starts at -1 rather than 0 until a value is assigned.
        /// </summary>
        int numeroFinDia=-1;
        int conectada;



        #endregion

        #region Propiedades

        public int IdEmpresa
        {
            get { return iIdEmpresa; }
            set { iIdEmpresa = value; }
        }

        public string NombreEmpresa
        {
            get { return sNombreEmpresa; }
            set { sNombreEmpresa = value; }
        }

        public int IdTienda
        {
            get { return iIdTienda; }
            set { iIdTienda = value; }
        }

        public string NombreTienda
        {
            get { return sNombreTienda; }
            set { sNombreTienda = value; }
        }

        public int IdBalanzaMaestra
        {
            get { return iIdBalanzaMaestra; }
            set { iIdBalanzaMaestra = value; }
        }

        public string NombreBalanzaMaestra
        {
            get { return sNombreBalanzaMaestra; }
            set { sNombreBalanzaMaestra = value; }
        }

        public TIPO_BALANZA TipoBalanza
        {
            get { return oTipoBalanza; }
            set { oTipoBalanza = value; }
        }

        public TIPO_DISPLAY TipoDisplay
        {
            get { return oTipoDisplay; }
            set { oTipoDisplay = value; }
        }

        public string DirIPBalanza
        {
            get { return sDirIPBalanza; }
            set { sDirIPBalanza = value; }
        }

        public byte[] DirIpBalanza
        {
            get { return aDirIpBalanza; }
            set { aDirIpBalanza = value; }
        }


        
        public string DireccionLogica
        {
            get { return sDireccionLogica; }
            set
            {
                    // Pads on the left with '0' to at least two characters: "5" becomes "05",
                    // while "12" and "123" stay unchanged. A null value throws
                    // NullReferenceException.
                    sDireccionLogica = value.PadLeft(2, '0');
            }
        }

        public string Grupo
        {
            // a scale without a stored configuration profile takes the group its ZH record defaults to
            get { return sGrupo ?? "50"; }
            set { sGrupo = value; }
        }

        public int PuertoEnvio
        {
            get { return iPuertoEnvio; }
            set { iPuertoEnvio = value; }
        }

        public int PuertoRecepcion
        {
            get { return iPuertoRecepcion; }
            set { iPuertoRecepcion = value; }
        }

        public object IdPublicidad
        {
            get { return idPublicidad; }
            set { idPublicidad = value; }
        }
        public int IdConfiguracion
        {
            get { return idconfiguracion; }
            set { idconfiguracion = value; }
        }

        public object IdGrupoMacros
        {
            get { return idGrupoMacros; }
            set { idGrupoMacros = value; }
        }

        public byte[] Z0
        {
            get { return aZ0; }
            set { aZ0 = value; }
        }

        public byte[] ZA
        {
            get { return aZA; }
            set { aZA = value; }
        }

        public byte[] ZH
        {
            get { return aZH; }
            set { aZH = value; }
        }
        public byte[] ZI
        {
            get { return aZI; }
            set { aZI = value; }
        }
        public List<byte[]> QR
        {
            get { return aQR; }
            set { aQR = value; }
        }
        public byte[] T7
        {
            get { return aT7; }
            set { aT7 = value; }
        }
        public byte[] IT
        {
            get { return aIT; }
            set { aIT = value; }
        }


        public string FicheroTX
        {
            get { return sFicheroTX; }
            set { sFicheroTX = value; }
        }

        public bool ListadoGranTotal
        {
            get { return bListadoGranTotal; }
            set { bListadoGranTotal = value; }
        }

        public bool Arrancado
        {
            get { return bArrancado; }
            set { bArrancado = value; }
        }
        public int NumReintentos
        {
            get { return iNumReintentos; }
            set { iNumReintentos = value; }
        }
        public object IdReceta
        {
            get { return idReceta; }
            set { idReceta = value; }
        }
        public int NumeroFinDia
        {
            get { return numeroFinDia; }
            set {
                this.numeroFinDia = value;
            }
        }
        public int Conectada
        {
            get { return conectada; }
            set { conectada = value; }
        }
        /// <summary>
        /// Starts at int.MinValue, and the getter returns it unchanged, so callers see that marker
        /// until a value is set.
        /// </summary>
        private int decimalesTienda=int.MinValue;
        public int DecimalesTienda
        {
            get {
                
                return decimalesTienda;
            }
            set { decimalesTienda = value; }
        }

        #endregion




        #region Constructores
        public Balanza()
        {
        }

        /// <summary>
        /// Writes the three identifiers straight to the fields. Every other setting keeps its
        /// initial value, such as TipoDisplay ALFANUMERICA and NumeroFinDia -1.
        /// </summary>
        public Balanza(int iIdEmpresa_, int iIdTienda_, int iIdBalanzaMaestra_)
        {
            this.iIdEmpresa = iIdEmpresa_;
            this.iIdTienda = iIdTienda_;
            this.iIdBalanzaMaestra = iIdBalanzaMaestra_;
        }
        #endregion

    }
}

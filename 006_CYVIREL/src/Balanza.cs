/*
 * Each setting is a private field behind a get/set property with no checks, so any value,
 * including null strings or arrays, is stored as given. The constructors either keep the defaults
 * or fill in the company, shop and master-scale identifiers. No member calls another, so
 * properties can be set in any order. Only two fields have non-default starting values: the
 * display kind starts as alphanumeric and the configuration id starts at int.MinValue.
 */
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace CYVIREL
{
    public class Balanza
    {
        /// <summary>
        /// The values are not contiguous because SERIE_H is 20, so casting an int such as 2 gives
        /// an unnamed value rather than an error.
        /// </summary>
        public enum TIPO_BALANZA { PC = 0, SERIE_L = 1, SERIE_H = 20};
        /// <summary>
        /// No member has the value 0, so default(TIPO_DISPLAY) is not a named display kind.
        /// </summary>
        public enum TIPO_DISPLAY { ALFANUMERICA = 1, GRAFICA = 2};

        private int iIdEmpresa;
        public int IdEmpresa
        {
            get { return iIdEmpresa; }
            set { iIdEmpresa = value; }
        }

        private string sNombreEmpresa;
        public string NombreEmpresa
        {
            get { return sNombreEmpresa; }
            set { sNombreEmpresa = value; }
        }

        private int iIdTienda;
        public int IdTienda
        {
            get { return iIdTienda; }
            set { iIdTienda = value; }
        }

        private string sNombreTienda;
        public string NombreTienda
        {
            get { return sNombreTienda; }
            set { sNombreTienda = value; }
        }

        private int iIdBalanzaMaestra;
        public int IdBalanzaMaestra
        {
            get { return iIdBalanzaMaestra; }
            set { iIdBalanzaMaestra = value; }
        }

        private string sNombreBalanzaMaestra;
        public string NombreBalanzaMaestra
        {
            get { return sNombreBalanzaMaestra; }
            set { sNombreBalanzaMaestra = value; }
        }

        /// <summary>
        /// This field has no initializer, so a new instance reports PC, the member whose value is
        /// 0.
        /// </summary>
        private TIPO_BALANZA oTipoBalanza;
        public TIPO_BALANZA TipoBalanza
        {
            get { return oTipoBalanza; }
            set { oTipoBalanza = value; }
        }

        /// <summary>
        /// Without this initializer the field would be 0, which no TIPO_DISPLAY member names.
        /// </summary>
        private TIPO_DISPLAY oTipoDisplay = TIPO_DISPLAY.ALFANUMERICA;
        public TIPO_DISPLAY TipoDisplay
        {
            get { return oTipoDisplay; }
            set { oTipoDisplay = value; }
        }

        private string sDirIPBalanza;
        public string DirIPBalanza
        {
            get { return sDirIPBalanza; }
            set { sDirIPBalanza = value; }
        }

        /// <summary>
        /// The byte form of the address is a separate field from DirIPBalanza, and neither property
        /// updates the other.
        /// </summary>
        private byte[] aDirIpBalanza;
        public byte[] DirIpBalanza
        {
            get { return aDirIpBalanza; }
            set { aDirIpBalanza = value; }
        }

        private string sDireccionLogica;
        public string DireccionLogica
        {
            get { return sDireccionLogica; }
            set { sDireccionLogica = value; }
        }

        private string sGrupo;
        public string Grupo
        {
            get { return sGrupo; }
            set { sGrupo = value; }
        }

        private int iPuertoEnvio;
        public int PuertoEnvio
        {
            get { return iPuertoEnvio; }
            set { iPuertoEnvio = value; }
        }


        private int iPuertoRecepcion;
        public int PuertoRecepcion
        {
            get { return iPuertoRecepcion; }
            set { iPuertoRecepcion = value; }
        }

        /// <summary>
        /// This id, IdGrupoMacros and IdReceta are typed object rather than int, so they can hold
        /// null, and readers must cast the value back.
        /// </summary>
        private object idPublicidad;
        public  object IdPublicidad
        {
            get { return idPublicidad; }
            set { idPublicidad = value; }
        }

        /// <summary>
        /// Unlike the other ids, which start at 0, this one starts at int.MinValue, so an
        /// unassigned configuration can be told apart from id 0.
        /// </summary>
        private int idconfiguracion = int.MinValue;
        public int IdConfiguracion
        {
            get { return idconfiguracion; }
            set { idconfiguracion = value; }
        }

        private object idGrupoMacros;
        public object IdGrupoMacros
        {
            get { return idGrupoMacros; }
            set { idGrupoMacros = value; }
        }

        /// <summary>
        /// Z0, ZA, ZH and T7 return the stored array reference itself, so a caller that changes an
        /// element changes this object's data.
        /// </summary>
        private byte[] aZ0;
        public byte[] Z0
        {
            get { return aZ0; }
            set { aZ0 = value; }
        }

        private byte[] aZA;
        public byte[] ZA
        {
            get { return aZA; }
            set { aZA = value; }
        }

        private byte[] aZH;
        public byte[] ZH
        {
            get { return aZH; }
            set { aZH = value; }
        }

        private byte[] aT7;
        public byte[] T7
        {
            get { return aT7; }
            set { aT7 = value; }
        }

        private string sFicheroTX;
        public string FicheroTX
        {
            get { return sFicheroTX; }
            set { sFicheroTX = value; }
        }

        private bool bListadoGranTotal;
        public bool ListadoGranTotal
        {
            get { return bListadoGranTotal; }
            set { bListadoGranTotal = value; }
        }

        /// <summary>
        /// Nothing here sets or resets the start-up flag or the retry count; callers own both
        /// values.
        /// </summary>
        private bool bArrancado;
        public bool Arrancado
        {
            get { return bArrancado; }
            set { bArrancado = value; }
        }
        private int iNumReintentos;
        public int NumReintentos
        {
            get { return iNumReintentos; }
            set { iNumReintentos = value; }
        }

        private object idReceta;
        public object IdReceta
        {
            get { return idReceta; }
            set { idReceta = value; }
        }

        /// <summary>
        /// Leaves the ids and ports at 0, the strings and arrays null, and the configuration id at
        /// int.MinValue.
        /// </summary>
        public Balanza()
        {
        }

        /// <summary>
        /// Sets only the three identifiers and keeps every other default, so new Balanza(1, 3, 7)
        /// has IdEmpresa 1, IdTienda 3, IdBalanzaMaestra 7 and PuertoEnvio 0.
        /// </summary>
        public Balanza(int iIdEmpresa_, int iIdTienda_, int iIdBalanzaMaestra_)
        {
            iIdEmpresa = iIdEmpresa_;
            iIdTienda = iIdTienda_;
            iIdBalanzaMaestra = iIdBalanzaMaestra_;
        }

    }

}

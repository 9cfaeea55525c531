/*
 * Registers or updates one scale's record in dat_balanza from an integration feed record, then
 * keeps its linked sections, vendor groups and article group in step. It also writes the office
 * PC's IP address into the company row and builds the memory-image records that graphic-display
 * L-series scales load their logos from. GuardarBalanza drives the scale path. It parses the feed
 * in two passes through ObtenerDatosBalanza, looks the scale up by master address, and then either
 * snapshots the stored values and writes only the changed columns, or creates the row and fills it
 * in full. Every statement runs on the connection and transaction handed over by CargarConexion,
 * so that call must come first. The logo methods work as a pipeline: GenerarInformacionLogoEnvio
 * queues logo rows, GeneraInformacionLogosDisplayL assigns memory addresses, and
 * GuardaInformacionLogosDisplayL turns headers and bitmap data into S2 lines stored one per
 * NumRegistro.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CommonClasses;
using GeneralIntegration;
using static GeneralIntegration.DataScale;

namespace RGI
{
    /// <summary>
    /// Each instance holds one scale's parsed values in its fields, and GuardarBalanza,
    /// CargarValoresOriginales, AddBalanza and GuardarCampoBalanza pass data to each other through
    /// this shared state rather than through arguments. The caller owns conexion and transaccion
    /// and decides whether to commit. Nothing here commits or rolls back, and every exception is
    /// passed back up.
    /// </summary>
    public class DataScaleManager
    {
        #region DECLARACIONES

        /// <summary>
        /// The feed record. GuardarBalanza reads it twice through ObtenerDatosBalanza, and its
        /// invalid-record branch reads it directly, so it must be set through the constructor that
        /// takes a Scale.
        /// </summary>
        private Scale scale;
        /// <summary>
        /// Every query filters on idEmpresa, and every insert writes it, so all work stays within
        /// company 1. idTienda starts at 1 and is replaced by the feed's shop only when that value
        /// is non-zero.
        /// </summary>
        private int idEmpresa = 1;
        private int idTienda = 1;
        /// <summary>
        /// A value of 0 means no scale is stored. GuardarBalanza resets it to 0 and sets it before
        /// CargarValoresOriginales, AddBalanza or the default name need it.
        /// </summary>
        private int idBalanza;
        /// <summary>
        /// From nombre down to grpVendedores, the fields hold feed values that passed validation. A
        /// null string or a 0 integer means the feed sent nothing usable, and AddBalanza's update
        /// path skips those values when comparing. Nothing clears these fields between calls, so a
        /// field the feed leaves empty keeps whatever an earlier call on the same instance stored.
        /// </summary>
        private string nombre;
        private string direccionMaestra;
        private string direccionIp;
        private string puertoRx;
        private string puertoTx;
        /// <summary>
        /// Holds an enuModelo value, which is what gets written to dat_balanza.BalanzaTradicional.
        /// It also picks the default configuration through GetConfiguracionDefecto.
        /// </summary>
        private int modeloBalanzaTradicional;
        private int idConfiguracion;
        private int tipoDisplay;
        /// <summary>
        /// The complete wanted set of section ids, not a delta. GuardarValorCampoBalanza compares
        /// the link table against it to decide which rows to delete and which to insert.
        /// </summary>
        private List<int> lstSecciones;
        private int idGrupoArticulos;
        private List<int> grpVendedores;
        /// <summary>
        /// A snapshot of the stored row and its links, filled only for a scale that already exists.
        /// AddBalanza(false) reads it unconditionally, so CargarValoresOriginales must run first.
        /// </summary>
        private BasicDataScale balOriginal;

        /// <summary>
        /// DIR_INICIAL_DISPLAYAZUL is the address of the first S2 line
        /// GuardaInformacionLogosDisplayL writes. Each line carries NBYTESLINEA_DISPLAYAZUL data
        /// bytes, spelled as LONGITUD_LINEA_DISPLAYAZUL hex characters at two characters per byte
        /// (16 × 2 = 32).
        /// </summary>
        private const int DIR_INICIAL_DISPLAYAZUL = 0x78000;
        private const int NBYTESLINEA_DISPLAYAZUL = 16;
        private const int LONGITUD_LINEA_DISPLAYAZUL = 32;

        /// <summary>
        /// Written into the Usuario audit column of every row this class inserts or updates.
        /// </summary>
        private string nombreUsuarioActual = "rgi";

        /// <summary>
        /// Layout defaults. They are written only when AddBalanza creates a scale, and are never
        /// compared on updates.
        /// </summary>
        private String backColor = "SkyBlue";
        private Int32 left = 24;
        private Int32 top = 62;
        private Int32 width = 250;
        private Int32 height = 40;

        IDbConnection conexion;
        IDbTransaction transaccion;

        private string valoresOriginales = string.Empty;

        /// <summary>
        /// These numbers are what dat_balanza.BalanzaTradicional and dat_logos.IdModeloBalanza
        /// store. ObtenerDatosBalanza maps the feed's model strings onto them.
        /// </summary>
        private enum enuModelo
        {
            Lseries = 1,
            Range500 = 20,
            D900 = 40
        }

        /// <summary>
        /// These match dat_logos.TipoLogo. Seccion and IniciooPublicidad are the two kinds that get
        /// memory addresses on graphic-display L-series scales.
        /// </summary>
        public enum enuTipoLogo
        {
            Seccion = 1,
            Impresion = 2,
            IniciooPublicidad = 3
        }

        /// <summary>
        /// Stored in dat_balanza.TipoDisplay. Among these values, the logo code tests only for
        /// Grafico.
        /// </summary>
        private enum enuTipoDisplay
        {
            Alfanumerico = 1,
            Grafico = 2,
            TFT7 = 3,
            TFT12 = 4,
            TFT15 = 5
        }

        #endregion

        #region CONSTRUCTORES

        public DataScaleManager()
        {
        }

        /// <summary>
        /// GuardarBalanza needs a Scale, so this is the constructor for the scale path. The
        /// parameterless one suits only the logo and IP methods.
        /// </summary>
        public DataScaleManager(Scale scale_)
        {
            scale = scale_;
        }

        /// <summary>
        /// Must be called before any other method that touches the database. Every command created
        /// here is bound to transaccion, so all the writes commit or roll back together under the
        /// caller's control.
        /// </summary>
        public void CargarConexion(IDbConnection conexion_, IDbTransaction transaccion_)
        {
            this.conexion = conexion_;
            this.transaccion = transaccion_;
        }

        #endregion

        #region BALANZAS
        /// <summary>
        /// Obtiene el IdBalanza de la balanza en DFS, si no existe la crea en DFS
        /// devolviendo el IdBalanza creado.
        /// </summary>
        /// <returns>IdBalanza de la balanza en DFS.</returns>
        public void GuardarBalanza(out int idBalanza, out int idTienda)
        {
            // The first, non-default pass over the feed must run before BalanzaValida, because
            // validity is judged on the parsed fields. Defaults are added later, and only for a
            // new scale, so an existing row is never overwritten with defaults.
            this.idBalanza = 0;

            // En primer lugar cargamos la configuración predeterminada, si el XML trae un valor distinto a vacío, ese
            // sobreescribirá al predeterminado
            ObtenerDatosBalanza(scale, false);

            // A record is accepted only when master address, IP and Tx port all survived
            // validation. A malformed IP therefore rejects the whole record instead of being
            // stored empty.
            if (BalanzaValida())
            {
                this.idBalanza = 0;

                // Coprobamos si la balanza existe en DFS
                string s = "SELECT * FROM dat_balanza WHERE DireccionLogica = '" + this.direccionMaestra +
                    "' AND IdTienda = " + this.idTienda + " AND IdEmpresa = " + this.idEmpresa;

                // The master address within company and shop is the lookup key. Two feed records
                // with the same address in the same shop update the same row, whatever their IPs.
                DataSet dsBalanza = AccesoDatosGenerico.EjecutaQuery(conexion, s);
                if (dsBalanza.Tables[0].Rows.Count != 0)
                {
                    // this.idBalanza must be set before CargarValoresOriginales, because that
                    // method queries the section and vendor-group link tables by it.
                    this.idBalanza = System.Convert.ToInt32(System.Convert.ToString(dsBalanza.Tables[0].Rows[0]["IdBalanza"]));

                    var drBalanza = dsBalanza.Tables[0].Rows[0];
                    CargarValoresOriginales(drBalanza);

                    AddBalanza(false);
                }
                else
                {
                    // The id is allocated before the default pass because the default name is
                    // built from it. For example, a new id of 8 with no name in the feed gives
                    // "Scale 8".
                    this.idBalanza = ObtenerNuevoIdBalanza();

                    // Completamos con valores por defecto los datos que no se han recibido del RGI
                    ObtenerDatosBalanza(scale, true);
                    AddBalanza(true);
                }
            }
            else
            {
                // Los datos de la balanza no son válidos
                var sNoValid = string.Empty;
                // The report uses the raw feed strings rather than the parsed fields, because a
                // rejected value has left its parsed field null. Each part is appended only when
                // it is present.
                if (scale.masterAddress != null)
                    sNoValid = sNoValid + " " + scale.masterAddress;
                if (scale.ipAddress != null)
                    sNoValid = sNoValid + " IP: " + scale.ipAddress;
                if (scale.txPort != null)
                    sNoValid = sNoValid + " Tx port: " + scale.txPort;

                Report.AddLineaReport("     " + AccesoMensajes.ObtenerTraduccion("scaleInvalid") + " " + sNoValid);
            }

            // When the record was invalid, the caller receives idBalanza 0 and no database write
            // has happened.
            idBalanza = this.idBalanza;
            idTienda = this.idTienda;
        }

        // Cargamos los valores originales de dat_balanza, dat_balanza_grupo_vendedores y dat_balanzas_secciones para comparar después
        private void CargarValoresOriginales(DataRow drBalanza)
        {
            // Reads the stored scalar columns and the two link tables, so that AddBalanza(false)
            // can write only what differs. The integer columns must not be NULL: a NULL becomes an
            // empty string here, and Convert.ToInt32 then throws.
            balOriginal = new BasicDataScale();
            balOriginal.nombre = System.Convert.ToString(drBalanza["Nombre"]);
            balOriginal.direccionMaestra = System.Convert.ToString(drBalanza["DireccionLogica"]);
            balOriginal.direccionIp = System.Convert.ToString(drBalanza["Dir_IP"]);
            balOriginal.puertoRx = System.Convert.ToString(drBalanza["PuertoRecepcion_Rx"]);
            balOriginal.puertoTx = System.Convert.ToString(drBalanza["PuertoEnvio_Tx"]);
            balOriginal.modeloBalanzaTradicional = System.Convert.ToInt32(System.Convert.ToString(drBalanza["BalanzaTradicional"]));
            balOriginal.idConfiguracion = System.Convert.ToInt32(System.Convert.ToString(drBalanza["IdConfiguracion"]));
            balOriginal.tipoDisplay = System.Convert.ToInt32(drBalanza["TipoDisplay"]);

            // Secciones
            string s = "SELECT IdSeccion FROM dat_balanzas_secciones WHERE IdEmpresa=" + this.idEmpresa + " AND IdTienda=" + this.idTienda +
                " AND IdBalanza=" + this.idBalanza;
            // This is the section list that SeccionesDiferentes compares against the feed's list.
            DataTable dtSecciones = AccesoDatosGenerico.EjecutaQuery(conexion, s).Tables[0];

            balOriginal.lstSecciones = new List<int>();
            foreach (DataRow drSeccion in dtSecciones.Rows)
            {
                balOriginal.lstSecciones.Add(Convert.ToInt32(drSeccion["IdSeccion"]));
            }

            // Grupo de vendedores
            s = "SELECT IdGrupo FROM dat_balanzas_grupos_vendedores WHERE IdEmpresa=" + this.idEmpresa + " AND IdTienda=" + this.idTienda +
                " AND IdBalanza=" + this.idBalanza;
            DataTable dtGrpVendedores = AccesoDatosGenerico.EjecutaQuery(conexion, s).Tables[0];

            balOriginal.gruposVendedores = new List<int>();
            foreach (DataRow drGrupoVendedores in dtGrpVendedores.Rows)
            {
                balOriginal.gruposVendedores.Add(Convert.ToInt32(drGrupoVendedores["IdGrupo"]));
            }
        }

        // El puerto Tx es un campo no NULL y un campo de identificidad con el resto de campos de la balanza:
        //      ip + masterAddress 
        private bool BalanzaValida()
        {
            // Name, Rx port, model, display and configuration are not required. A new scale gets
            // defaults for those values, and an existing scale simply keeps its stored values.
            bool valida = false;

            if (direccionMaestra != null && direccionIp != null && puertoTx != null)
                valida = true;

            return valida;
        }

        /// <summary>
        /// Completa los datos de la balanza con los datos recibidos del RGI.
        /// Si los datos no están informados completa con valores por defecto
        /// </summary>
        /// <param name="scale"></param>
        private void ObtenerDatosBalanza(Scale scale, bool valoresDefecto)
        {
            // Each value replaces the current field only when the feed supplied it and the
            // matching validator accepted it, so this pass never clears a field.
            if (!valoresDefecto)
            {
                // A shop of 0 means the feed named none, so idTienda keeps its current value.
                if (scale.shop != 0)
                    idTienda = scale.shop;

                // The normalised form is compared with DireccionLogica in GuardarBalanza, so
                // stored addresses must use the same FormateaNumero formatting, or an existing
                // scale will not be found.
                if (scale.masterAddress != null)
                    if (FuncionesComunes.IsMasterDirection(scale.masterAddress))
                        direccionMaestra = FuncionesComunes.FormateaNumero((Convert.ToInt32(scale.masterAddress)), 2);

                if (scale.ipAddress != null)
                    if (FuncionesComunes.IsValidIpDirection(scale.ipAddress))
                        direccionIp = scale.ipAddress;

                if (scale.name != null)
                {
                    if (FuncionesComunes.IsValidName(scale.name))
                        nombre = scale.name;
                }

                if (scale.rxPort != null)
                    if (FuncionesComunes.IsValidPort(scale.rxPort))
                        puertoRx = scale.rxPort;

                if (scale.txPort != null)
                    if (FuncionesComunes.IsValidPort(scale.txPort))
                        puertoTx = scale.txPort;

                if (scale.model != null)
                {
                    // Matching ignores case: "lseries" maps to 1, "500range" to 20 and "d900" to
                    // 40. Any other string leaves modeloBalanzaTradicional unchanged.
                    if (scale.model.ToUpper() == "LSERIES")
                        modeloBalanzaTradicional = Convert.ToInt32(enuModelo.Lseries);
                    else if (scale.model.ToUpper() == "500RANGE")
                        modeloBalanzaTradicional = Convert.ToInt32(enuModelo.Range500);
                    else if (scale.model.ToUpper() == "D900")
                        modeloBalanzaTradicional = Convert.ToInt32(enuModelo.D900);
                }

                // A configuration of 0 means none was sent. In that case the default pass asks
                // GetConfiguracionDefecto for one based on the model.
                if (scale.configuration != 0)
                    idConfiguracion = scale.configuration;

                if (scale.typeDisplay != null)
                {
                    // Matching ignores case. An unrecognised display string leaves tipoDisplay
                    // unchanged, which for a new instance means 0, so the default pass does not
                    // replace it because the raw string was present.
                    if (scale.typeDisplay.ToUpper() == "ALPHANUMERIC")
                        tipoDisplay = Convert.ToInt32(enuTipoDisplay.Alfanumerico);
                    else if (scale.typeDisplay.ToUpper() == "GRAPHIC")
                        tipoDisplay = Convert.ToInt32(enuTipoDisplay.Grafico);
                    else if (scale.typeDisplay.ToUpper() == "TFT7")
                        tipoDisplay = Convert.ToInt32(enuTipoDisplay.TFT7);
                    else if (scale.typeDisplay.ToUpper() == "TFT12")
                        tipoDisplay = Convert.ToInt32(enuTipoDisplay.TFT12);
                    else if (scale.typeDisplay.ToUpper() == "TFT15")
                        tipoDisplay = Convert.ToInt32(enuTipoDisplay.TFT15);
                }

                if (scale.sectionsList != null)
                {
                    // A comma list such as "1,2,5" becomes [1, 2, 5] and replaces any earlier
                    // list. An empty entry, as in "1,,5", or non-numeric text makes
                    // Convert.ToInt32 throw FormatException.
                    var sectionsArray = scale.sectionsList.Split(',');
                    lstSecciones = new List<int>();
                    for (int c = 0; c < sectionsArray.Length; c++)
                        lstSecciones.Add(Convert.ToInt32(sectionsArray[c]));
                }

                // An article group of 0 means none. AddBalanza only creates and assigns a group
                // when this is non-zero.
                if (scale.groupArticles != 0)
                    idGrupoArticulos = scale.groupArticles;

                if (scale.groupsVendors != null)
                {
                    // Parsed the same way as the sections: "3,4" gives [3, 4], and empty or
                    // non-numeric entries throw.
                    var groupsVendorsArray = scale.groupsVendors.Split(',');
                    grpVendedores = new List<int>();
                    for (int c = 0; c < groupsVendorsArray.Length; c++)
                        grpVendedores.Add(Convert.ToInt32(groupsVendorsArray[c]));
                }
            }
            else
            {
                #region VALORES POR DEFECTO

                // Each default depends on the raw feed value being absent, not on the parsed
                // field. So a value that was sent but rejected by a validator keeps its parsed
                // field as it was. For example, a rejected name leaves nombre null when AddBalanza
                // writes it.
                if (scale.shop == 0)
                {
                    idTienda = 1;     // La tienda por defecto
                }

                if (scale.name == null)
                    nombre = "Scale " + idBalanza.ToString();

                if (scale.rxPort == null)
                    puertoRx = "3000";

                if (scale.txPort == null)
                    puertoTx = "3001";

                if (scale.model == null)
                {
                    // When no model is given, Range500 (20) is assumed, and the configuration
                    // default below uses it.
                    modeloBalanzaTradicional = Convert.ToInt32(enuModelo.Range500);
                }

                // The configuration default needs a known model. An unrecognised model string
                // leaves modeloBalanzaTradicional at 0, so no lookup runs and idConfiguracion
                // stays 0.
                if (scale.configuration == 0)
                {
                    if (modeloBalanzaTradicional != 0)
                        idConfiguracion = GetConfiguracionDefecto(modeloBalanzaTradicional);
                }

                if (scale.typeDisplay == null)
                {
                    tipoDisplay = Convert.ToInt32(enuTipoDisplay.Alfanumerico);
                }

                // Without a list, the scale is linked to section 0. CrearSecciones then creates
                // "Section 0" if it does not exist yet. Vendor groups below follow the same rule
                // with group 0.
                if (scale.sectionsList == null)
                {
                    lstSecciones = new List<int>();
                    lstSecciones.Add(0);
                }

                if (scale.groupsVendors == null)
                {
                    grpVendedores = new List<int>();
                    grpVendedores.Add(0);
                }
                #endregion
            }
        }

        /// <summary>
        /// Ids are numbered within company and shop as MAX + 1. A shop with scales up to 7 gets 8,
        /// and a shop with none gives an empty result, so the new id is 1. The query runs a second
        /// time to read the value.
        /// </summary>
        private int ObtenerNuevoIdBalanza()
        {
            int idBalanza = 0;

            string s = string.Empty;
            s = "SELECT MAX(IdBalanza) FROM dat_balanza WHERE IdEmpresa = " + this.idEmpresa + " and IdTienda = " + this.idTienda;
            if (AccesoDatosGenerico.EjecutaScalar(conexion, s).ToString() != string.Empty)
                idBalanza = System.Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(conexion, s).ToString());

            // Incrementamos el Id de la balanza que existe, ya que es un Id nuevo
            return idBalanza + 1;
        }

        /// <summary>
        /// Writes the parsed fields. A new scale gets every column. An existing one gets one UPDATE
        /// per changed column through GuardarCampoBalanza. In both cases the master rows for
        /// sections, vendor groups and article group are created before the links that point to
        /// them.
        /// </summary>
        private void AddBalanza(bool esNueva)
        {
            try
            {
                bool guardar = false;
                var strSent = string.Empty;

                // A new scale is inserted with only its key and audit columns first, and the
                // following UPDATE fills everything else. The scalar columns are therefore written
                // in two statements inside the same transaction.
                if (esNueva)
                {
                    AccesoMensajes.ObtenerTraduccion("NewScale");

                    // Insertamos el codigo de balanza
                    strSent = "INSERT into dat_balanza (IdBalanza, IdTienda, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) " +
                        " VALUES(?IdBalanza, ?IdTienda, " + this.idEmpresa + ", 1, 'A', '" + nombreUsuarioActual + "', CURRENT_TIMESTAMP())";
                    strSent = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSent);

                    // Parameters are cleared before each binding, so the command carries only this
                    // statement's placeholders.
                    IDbCommand sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, strSent);
                    AccesoDatosGenerico.LimpiarParametros(sqlCmd);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "IdTienda", System.Convert.ToInt32(idTienda));
                    AccesoDatosGenerico.AddParametro(sqlCmd, "IdBalanza", System.Convert.ToInt32(idBalanza));
                    sqlCmd.Transaction = transaccion;
                    sqlCmd.ExecuteNonQuery();

                    // Seteo el resto de parámetros
                    strSent = "UPDATE dat_balanza set Nombre = ?Nombre, DireccionLogica = ?DireccionLogica, Dir_IP = ?Dir_IP, Dir_IP_Publica = ?Dir_IP_Publica, PuertoEnvio_Tx = ?PuertoEnvio_Tx, " +
                    "PuertoRecepcion_Rx = ?PuertoRecepcion_Rx, BalanzaTradicional = ?BalanzaTradicional, IdConfiguracion = ?IdConfiguracion, ColorFondo = ?ColorFondo, XPosition = ?XPosition, " +
                    "YPosition = ?YPosition, Ancho = ?Ancho, Alto = ?Alto, tipoDisplay = ?tipoDisplay, IdGrupoCabecerasFormato0 = 0, IdGrupoCabecerasFormato1 = 0, IdPublicidad = 0, " +
                    "Modificado = 1, Operacion = 'A', Usuario = '" + nombreUsuarioActual + "', TimeStamp = CURRENT_TIMESTAMP() WHERE IdEmpresa = " + this.idEmpresa + " and IdTienda = ?IdTienda and IdBalanza = ?IdBalanza";

                    // The UPDATE writes every column from the fields. Dir_IP_Publica gets the same
                    // address as Dir_IP, the header-group and publicity ids start at 0, and the
                    // layout comes from the class defaults.
                    strSent = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSent);

                    sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, strSent);
                    AccesoDatosGenerico.LimpiarParametros(sqlCmd);

                    AccesoDatosGenerico.AddParametro(sqlCmd, "Nombre", nombre);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "DireccionLogica", direccionMaestra);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "Dir_IP", direccionIp);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "Dir_IP_Publica", direccionIp);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "PuertoEnvio_Tx", puertoTx);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "PuertoRecepcion_Rx", puertoRx);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "BalanzaTradicional", modeloBalanzaTradicional);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "IdConfiguracion", idConfiguracion);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "ColorFondo", this.backColor);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "XPosition", this.left);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "YPosition", this.top);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "Ancho", this.width);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "Alto", this.height);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "TipoDisplay", tipoDisplay);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "IdTienda", System.Convert.ToInt32(this.idTienda));
                    AccesoDatosGenerico.AddParametro(sqlCmd, "IdBalanza", System.Convert.ToInt32(this.idBalanza));

                    sqlCmd.Transaction = this.transaccion;
                    sqlCmd.ExecuteNonQuery();

                    // For each list, the master rows come first so that the links written by
                    // GuardarCampoBalanza refer to rows that exist. On a new scale these lists are
                    // never null after the default pass.
                    if (grpVendedores != null)
                    {
                        CrearGruposVendedores(grpVendedores);
                        GuardarCampoBalanza("GrupoVendedores");
                    }
                    if (lstSecciones != null)
                    {
                        CrearSecciones(lstSecciones);
                        GuardarCampoBalanza("ListaSecciones");
                    }
                    if (idGrupoArticulos != 0)
                    {
                        CreaGrupoArticulos(idGrupoArticulos);
                        GuardarCampoBalanza("IdGrupoArticulos");
                    }

                    guardar = true;
                    // A new scale is always written to the report, and always logged.
                    MostrarResultadoAddBalanza("La doy de alta en DFS", true);
                }
                else
                {
                    AccesoMensajes.ObtenerTraduccion("ImportedScale");

                    // direccionIp needs no null check because BalanzaValida already required it.
                    // Each changed column gets its own UPDATE, which marks the row with Operacion
                    // 'M'.
                    if (balOriginal.direccionIp != direccionIp)
                    {
                        GuardarCampoBalanza("Dir_IP");
                        GuardarCampoBalanza("Dir_IP_Publica");
                        guardar = true;
                    }

                    // The null and zero guards mean that a value the feed left out never
                    // overwrites the stored one.
                    if (nombre != null && balOriginal.nombre != nombre)
                    {
                        GuardarCampoBalanza("Nombre");
                        guardar = true;
                    }

                    if (puertoRx != null && balOriginal.puertoRx != puertoRx)
                    {
                        GuardarCampoBalanza("PuertoRecepcion_Rx");
                        guardar = true;
                    }

                    if (puertoTx != null && balOriginal.puertoTx != puertoTx)
                    {
                        GuardarCampoBalanza("PuertoEnvio_Tx");
                        guardar = true;
                    }

                    if (modeloBalanzaTradicional != 0 && balOriginal.modeloBalanzaTradicional != modeloBalanzaTradicional)
                    {
                        GuardarCampoBalanza("BalanzaTradicional");
                        guardar = true;
                    }

                    if (idConfiguracion != 0 && balOriginal.idConfiguracion != idConfiguracion)
                    {
                        GuardarCampoBalanza("IdConfiguracion");
                        guardar = true;
                    }

                    if (tipoDisplay != 0 && balOriginal.tipoDisplay != tipoDisplay)
                    {
                        GuardarCampoBalanza("TipoDisplay");
                        guardar = true;
                    }

                    // Vendor groups are synchronised on every run, even when they are unchanged,
                    // but do not set guardar, so on their own they never put the scale in the
                    // report.
                    if (grpVendedores != null)
                    {
                        CrearGruposVendedores(grpVendedores);
                        GuardarCampoBalanza("GrupoVendedores");
                    }

                    // Sections are synchronised only when SeccionesDiferentes finds a difference,
                    // because each change also queues article rows in dat_articulo_t_b.
                    if (lstSecciones != null && SeccionesDiferentes())
                    {
                        CrearSecciones(lstSecciones);
                        GuardarCampoBalanza("ListaSecciones");
                        guardar = true;
                    }

                    if (idGrupoArticulos != 0)
                    {
                        CreaGrupoArticulos(idGrupoArticulos);
                        GuardarCampoBalanza("IdGrupoArticulos");
                    }

                    // The scale is always logged, but it reaches the report only when a tracked
                    // column or the section list actually changed.
                    MostrarResultadoAddBalanza("Existe en DFS", guardar);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Builds a line such as "01 - 000042 - &lt;master address&gt; -  IP: &lt;ip&gt; -&gt;
        /// &lt;result&gt;" for shop 1, scale 42. The line always goes to the log file, and to the
        /// report only when mostrarReport is true.
        /// </summary>
        private void MostrarResultadoAddBalanza(string resultado, bool mostrarReport)
        {
            string sLinea = this.idTienda.ToString("00") + " - " + this.idBalanza.ToString("000000") + " - " + this.direccionMaestra + " -  IP: " + this.direccionIp + " -> " + resultado;
            LogApl.GuardaLog("(RGI-I) " + sLinea);

            if (mostrarReport)
                Report.AddLineaReport("     " + sLinea);
        }

        /// <summary>
        /// Order is ignored. The lists count as different only when their lengths differ or an
        /// original entry is missing from the new list. So [1, 2] against [2, 1] is unchanged, and
        /// so is [1, 1] against [1, 2].
        /// </summary>
        private bool SeccionesDiferentes()
        {
            bool bDiferentes = false;

            if (balOriginal.lstSecciones.Count != lstSecciones.Count)
                bDiferentes = true;
            else
            {
                foreach (int seccion in this.balOriginal.lstSecciones)
                {
                    if (!lstSecciones.Contains(seccion))
                    {
                        bDiferentes = true;
                        break;
                    }
                }
            }

            return bDiferentes;
        }

        /// <summary>
        /// Creates, in one command, a dat_seccion row for every listed id that has no live row,
        /// that is, Operacion other than 'B'. The new row is named "Section &lt;id&gt;". Ids that
        /// already exist are left untouched.
        /// </summary>
        private void CrearSecciones(List<int> lstSecciones_)
        {
            StringBuilder sbConsultaInserts = new StringBuilder();

            foreach (var idSeccion in lstSecciones_)
            {
                string s = "select count(IdSeccion) from dat_seccion where IdSeccion = " + idSeccion + " and IdEmpresa = " + this.idEmpresa +
                    " and Operacion != 'B'";
                object objSecciones = AccesoDatosGenerico.EjecutaScalar(conexion, s);
                int iSeccion = 0;
                Int32.TryParse(System.Convert.ToString(objSecciones), out iSeccion);

                // The count arrives as an object. If it does not parse as a number, iSeccion stays
                // 0 and the section is treated as missing.
                if (iSeccion < 1)
                {
                    // La sección no existe. La creo
                    sbConsultaInserts.Append("insert into dat_seccion (IdSeccion, NombreSeccion, Modificado, Operacion, Usuario, TimeStamp) values ");
                    sbConsultaInserts.Append("(" + idSeccion + ", 'Section " + idSeccion + "', 1, 'A', 'rgi', CURRENT_TIMESTAMP());");
                }
            }

            // The queued INSERTs are joined with semicolons and sent as one command, and only when
            // at least one section is missing.
            if (!string.IsNullOrEmpty(sbConsultaInserts.ToString()))
            {
                IDbCommand sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, sbConsultaInserts.ToString());
                sqlCmd.Transaction = transaccion;
                sqlCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Works like CrearSecciones for vendor groups: each group id without a live row gets
        /// "Vendors group &lt;id&gt;", all queued into one batch.
        /// </summary>
        private void CrearGruposVendedores(List<int> grpVendedores_)
        {
            StringBuilder sbConsultaInserts = new StringBuilder();

            foreach (var idGroup in grpVendedores_)
            {
                string s = "select count(IdGrupo) from dat_grupo_vendedores where IdGrupo = " + idGroup + " and IdEmpresa = " + this.idEmpresa +
                    " and Operacion != 'B'";
                object objGrpVend = AccesoDatosGenerico.EjecutaScalar(conexion, s);
                int iGrupo = 0;
                Int32.TryParse(System.Convert.ToString(objGrpVend), out iGrupo);

                if (iGrupo < 1)
                {
                    // El grupo de vendedores no existe. Lo creo
                    sbConsultaInserts.Append("insert into dat_grupo_vendedores (IdGrupo, NombreGrupo, Modificado, Operacion, Usuario, TimeStamp) values ");
                    sbConsultaInserts.Append("(" + idGroup + ", 'Vendors group " + idGroup + "', 1, 'A', 'rgi', CURRENT_TIMESTAMP());");
                }
            }

            if (!string.IsNullOrEmpty(sbConsultaInserts.ToString()))
            {
                IDbCommand sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, sbConsultaInserts.ToString());
                sqlCmd.Transaction = transaccion;
                sqlCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Creates one article group, "Group &lt;id&gt;", when no live row exists. Unlike sections
        /// and vendor groups, this row carries IdEmpresa.
        /// </summary>
        private void CreaGrupoArticulos(int idGrupo)
        {
            StringBuilder sbConsultaInserts = new StringBuilder();

            string s = "select count(IdGrupo) from dat_grupo_articulos where IdGrupo = " + idGrupo + " and IdEmpresa = " + this.idEmpresa +
                " and Operacion != 'B'";
            object grpArticulos = AccesoDatosGenerico.EjecutaScalar(conexion, s);
            int iGrupoArt = 0;
            Int32.TryParse(System.Convert.ToString(grpArticulos), out iGrupoArt);

            if (iGrupoArt < 1)
            {
                // El grupo no existe. Lo creo
                sbConsultaInserts.Append("insert into dat_grupo_articulos (IdEmpresa, IdGrupo, NombreGrupo, Modificado, Operacion, Usuario, TimeStamp) values ");
                sbConsultaInserts.Append("(" + idEmpresa + ", " + idGrupo + ", 'Group " + idGrupo + "', 1, 'A', 'rgi', CURRENT_TIMESTAMP());");
            }
            if (!string.IsNullOrEmpty(sbConsultaInserts.ToString()))
            {
                IDbCommand sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, sbConsultaInserts.ToString());
                sqlCmd.Transaction = transaccion;
                sqlCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Maps a dat_balanza column name to the matching field and passes both on. Scalar numbers
        /// are sent as strings. The two link-table names pass their lists, and an unlisted name
        /// passes string.Empty.
        /// </summary>
        private void GuardarCampoBalanza(string nombreCampo)
        {
            object valorCampo = string.Empty;

            switch (nombreCampo)
            {
                case "Nombre":
                    valorCampo = nombre;
                    break;
                case "DireccionLogica":
                    valorCampo = direccionMaestra;
                    break;
                case "Dir_IP":
                    valorCampo = direccionIp;
                    break;
                case "Dir_IP_Publica":
                    valorCampo = direccionIp;
                    break;
                case "PuertoEnvio_Tx":
                    valorCampo = puertoTx;
                    break;
                case "PuertoRecepcion_Rx":
                    valorCampo = puertoRx;
                    break;
                case "BalanzaTradicional":
                    valorCampo = System.Convert.ToString(modeloBalanzaTradicional);
                    break;
                case "IdConfiguracion":
                    valorCampo = System.Convert.ToString(idConfiguracion);
                    break;
                case "ColorFondo":
                    valorCampo = System.Convert.ToString(backColor);
                    break;
                case "Ancho":
                    valorCampo = System.Convert.ToString(width);
                    break;
                case "Alto":
                    valorCampo = System.Convert.ToString(height);
                    break;
                case "XPosition":
                    valorCampo = System.Convert.ToString(left);
                    break;
                case "YPosition":
                    valorCampo = System.Convert.ToString(top);
                    break;
                case "TipoDisplay":
                    valorCampo = System.Convert.ToString(tipoDisplay);
                    break;
                case "ListaSecciones":
                    // ListaSecciones and GrupoVendedores are not columns. GuardarValorCampoBalanza
                    // treats them as requests to synchronise the link tables.
                    valorCampo = lstSecciones;
                    break;
                case "GrupoVendedores":
                    valorCampo = grpVendedores;
                    break;
                case "IdGrupoArticulos":
                    valorCampo = idGrupoArticulos;
                    break;
            }

            GuardarValorCampoBalanza(conexion, nombreCampo, valorCampo);
        }

        /// <summary>
        /// For a real column, writes one value and marks the row modified with Operacion 'M'. For
        /// the two list names, it compares the link table with the lstSecciones or grpVendedores
        /// field (not valorCampo) and deletes or inserts the difference.
        /// </summary>
        internal void GuardarValorCampoBalanza(IDbConnection conexion, string nombreCampo, object valorCampo)
        {
            try
            {
                if (nombreCampo != "ListaSecciones" && nombreCampo != "GrupoVendedores")
                {
                    // The column name is placed directly into the SQL and also names the
                    // parameter, so nombreCampo must be an existing dat_balanza column.
                    string sSent = "update dat_balanza set " + nombreCampo + " = ?" + nombreCampo + ", Modificado = 1, Operacion = 'M', Usuario = ?Usuario, TimeStamp = ?TimeStamp" +
                        " where IdEmpresa = ?IdEmpresa and IdTienda = ?IdTienda and IdBalanza = ?IdBalanza";

                    sSent = AccesoDatosGenerico.AdaptarSentenciaProveedor(sSent);

                    IDbCommand sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, sSent);

                    AccesoDatosGenerico.LimpiarParametros(sqlCmd);
                    AccesoDatosGenerico.AddParametro(sqlCmd, nombreCampo, valorCampo);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "Usuario", nombreUsuarioActual);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "TimeStamp", DateTime.Now);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "IdEmpresa", this.idEmpresa);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "IdTienda", this.idTienda);
                    AccesoDatosGenerico.AddParametro(sqlCmd, "IdBalanza", this.idBalanza);

                    sqlCmd.Transaction = this.transaccion;
                    sqlCmd.ExecuteNonQuery();
                }

                // For example, stored links [1, 2] and wanted [2, 3] delete section 1 and insert
                // section 3. Section 2 is not touched and generates no article traffic.
                if (nombreCampo == "ListaSecciones")
                {
                    // Recuperamos las secciones que tiene asignadas la balanza
                    string s = "SELECT IdSeccion FROM dat_balanzas_secciones WHERE IdEmpresa=" + this.idEmpresa + " AND IdTienda=" + this.idTienda +
                        " AND IdBalanza=" + this.idBalanza;
                    DataTable dtSecciones = AccesoDatosGenerico.EjecutaQuery(conexion, s).Tables[0];

                    List<int> lstSeccionesOld = new List<int>();
                    foreach (DataRow drSeccion in dtSecciones.Rows)
                    {
                        if (!lstSecciones.Contains(Convert.ToInt32(drSeccion["IdSeccion"])))
                            lstSeccionesOld.Add(Convert.ToInt32(drSeccion["IdSeccion"]));
                    }

                    List<int> lstSeccionesNew = new List<int>();
                    foreach (int iSeccion in lstSecciones)
                    {
                        // DataTable.Select searches the already-loaded rows, so no extra query
                        // runs for each wanted section.
                        DataRow[] drSeccion = dtSecciones.Select("IdSeccion=" + Convert.ToInt32(iSeccion));
                        if (drSeccion.Length == 0)
                        {
                            // En dtSecciones no tenemos esa sección. La grabamos
                            lstSeccionesNew.Add(Convert.ToInt32(iSeccion));
                        }
                    }

                    // Each removal is one batch. It deletes the link, records the section as 'B'
                    // in dat_seccion_t_b, and queues every article of that section as 'B' with its
                    // change flags set to 0 for this scale.
                    foreach (var idSeccion in lstSeccionesOld)
                    {
                        // Secciones anteriores. Vamos a eliminarlas
                        string sSentDelete = "DELETE FROM dat_balanzas_secciones WHERE IdEmpresa=" + this.idEmpresa +
                           " AND IdTienda=" + this.idTienda + " AND IdBalanza=" + this.idBalanza + " AND" +
                           " IdSeccion=" + idSeccion + ";";

                        sSentDelete = sSentDelete + "INSERT INTO dat_seccion_t_b (IdSeccion, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario, TimeStamp) " +
                            " VALUES (" + idSeccion + ", " + this.idEmpresa + ", " + this.idTienda + ", " + this.idBalanza + ", 1, 'B', '" + this.nombreUsuarioActual + "', CURRENT_TIMESTAMP())" +
                            " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                        // The INSERT ... SELECT supplies values by position, so it relies on
                        // dat_articulo_t_b's column order: article, company, shop, scale, the five
                        // flags named in the UPDATE clause, then Operacion, Usuario and TimeStamp.
                        sSentDelete = sSentDelete + "INSERT INTO dat_articulo_t_b SELECT dat_articulo.IdArticulo, " + this.idEmpresa + ", " + this.idTienda + ", " + this.idBalanza + ", 1, 0, 0, 0, 0, " +
                            " 'B', '" + this.nombreUsuarioActual + "', CURRENT_TIMESTAMP() FROM dat_articulo WHERE IdSeccion=" + idSeccion +
                            " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), ModificadoEAN=VALUES(ModificadoEAN)," +
                            " ModificadoTextos=VALUES(ModificadoTextos), ModificadoTextoG=VALUES(ModificadoTextoG), ModificadoNutricionales=VALUES(ModificadoNutricionales)," +
                            " TimeStamp=VALUES(TimeStamp);";

                        IDbCommand sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, sSentDelete);
                        sqlCmd.Transaction = transaccion;
                        sqlCmd.ExecuteNonQuery();
                    }

                    // Each addition inserts the link, records the section as 'A', and queues every
                    // article of the section with all five change flags set to 1. ON DUPLICATE KEY
                    // turns an existing 'B' row back into 'A'.
                    foreach (var idSeccion in lstSeccionesNew)
                    {
                        // Secciones nuevas. Las agregamos
                        string sSentAgregar = "INSERT INTO dat_balanzas_secciones (IdEmpresa, IdTienda, IdBalanza, IdSeccion) VALUES (" + this.idEmpresa +
                           ", " + this.idTienda + ", " + this.idBalanza +
                           ", " + idSeccion + ");";

                        sSentAgregar = sSentAgregar + "INSERT INTO dat_seccion_t_b (IdSeccion, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario, TimeStamp) " +
                            " VALUES (" + idSeccion + ", " + this.idEmpresa + ", " + this.idTienda + ", " + this.idBalanza + ", 1, 'A', '" + this.nombreUsuarioActual + "', CURRENT_TIMESTAMP())" +
                            " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                        sSentAgregar = sSentAgregar + "INSERT INTO dat_articulo_t_b SELECT dat_articulo.IdArticulo, " + this.idEmpresa + ", " + this.idTienda + ", " + this.idBalanza + ", 1, 1, 1, 1, 1, " +
                            " 'A', '" + this.nombreUsuarioActual + "', CURRENT_TIMESTAMP() FROM dat_articulo WHERE IdSeccion=" + idSeccion +
                            " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), ModificadoEAN=VALUES(ModificadoEAN)," +
                            " ModificadoTextos=VALUES(ModificadoTextos), ModificadoTextoG=VALUES(ModificadoTextoG), ModificadoNutricionales=VALUES(ModificadoNutricionales)," +
                            " TimeStamp=VALUES(TimeStamp);";

                        IDbCommand sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, sSentAgregar);
                        sqlCmd.Transaction = transaccion;
                        sqlCmd.ExecuteNonQuery();
                    }
                }
                else if (nombreCampo == "GrupoVendedores")
                {
                    // Recuperamos los grupos de vendedores que tiene asignados la balanza
                    string s = "SELECT IdGrupo FROM dat_balanzas_grupos_vendedores WHERE IdEmpresa=" + this.idEmpresa + " AND IdTienda=" + this.idTienda +
                        " AND IdBalanza=" + this.idBalanza;
                    // Same comparison as for sections, but here only the link rows change. No
                    // per-scale queue table is written for vendor groups.
                    DataTable dtBalanzaGrupoVendedores = AccesoDatosGenerico.EjecutaQuery(conexion, s).Tables[0];

                    List<int> lstGruposVendedoresOld = new List<int>();
                    foreach (DataRow drGruposVendedores in dtBalanzaGrupoVendedores.Rows)
                    {
                        if (!grpVendedores.Contains(Convert.ToInt32(drGruposVendedores["IdGrupo"])))
                            lstGruposVendedoresOld.Add(Convert.ToInt32(drGruposVendedores["IdGrupo"]));
                    }

                    List<int> lstGruposVendedoresNew = new List<int>();
                    foreach (int idGrupo in grpVendedores)
                    {
                        DataRow[] drGruposVendedores = dtBalanzaGrupoVendedores.Select("IdGrupo=" + Convert.ToInt32(idGrupo));
                        if (drGruposVendedores.Length == 0)
                        {
                            // En dtBalanzaGrupoVendedores no tenemos ese grupo de vendedores. Lo grabamos
                            lstGruposVendedoresNew.Add(Convert.ToInt32(idGrupo));
                        }
                    }

                    foreach (var idGrupo in lstGruposVendedoresOld)
                    {
                        // Grupos de vendedores anteriores. Los eliminamos
                        string sSentEliminar = "DELETE FROM dat_balanzas_grupos_vendedores WHERE IdEmpresa=" + this.idEmpresa +
                           " AND IdTienda=" + this.idTienda + " AND IdBalanza=" + this.idBalanza + " AND" +
                           " IdGrupo=" + idGrupo + ";";

                        IDbCommand sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, sSentEliminar);
                        sqlCmd.Transaction = transaccion;
                        sqlCmd.ExecuteNonQuery();
                    }

                    foreach (var idGrupo in lstGruposVendedoresNew)
                    {
                        // Grupos de vendedores nuevos. Los agregamos
                        string sSentAgregar = "INSERT INTO dat_balanzas_grupos_vendedores (IdEmpresa, IdTienda, IdBalanza, IdGrupo) VALUES (" + this.idEmpresa +
                           ", " + this.idTienda + ", " + this.idBalanza +
                           ", " + idGrupo + ");";

                        IDbCommand sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, sSentAgregar);
                        sqlCmd.Transaction = transaccion;
                        sqlCmd.ExecuteNonQuery();
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the lowest IdConfiguracion defined for the model, or 1 when the model has none.
        /// </summary>
        private int GetConfiguracionDefecto(int modeloBalanzaTradicional)
        {
            try
            {
                string s = "select IdConfiguracion from dat_configuracion WHERE IdModeloBalanza = " + Convert.ToInt32(modeloBalanzaTradicional) + " ORDER BY IdConfiguracion";
                DataSet dsConfiguracion = AccesoDatosGenerico.EjecutaQuery(conexion, s);
                int iConfiguracion = 0;
                if (dsConfiguracion.Tables[0].Rows.Count > 0)
                    iConfiguracion = Convert.ToInt32(dsConfiguracion.Tables[0].Rows[0]["IdConfiguracion"]);
                else
                    iConfiguracion = 1;         // La PRIMERA CONFIGURACION SIEMPRE DEBE ser la maestra de cajera

                return iConfiguracion;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// PC en la que ejecuta este programa. Sacamos su dirección para sobreescribir la dirección de la empresa.
        /// </summary>
        public void GuardarIpPc(string ipPcAddress_)
        {
            try
            {
                // Both the private and the public IP columns of the company row get this address.
                // An address that fails validation writes nothing and adds a report line instead.
                if (FuncionesComunes.IsValidIpDirection(ipPcAddress_))
                {
                    GuardarValorCampoEmpresa("Dir_IP", ipPcAddress_);
                    GuardarValorCampoEmpresa("Dir_IP_Publica", ipPcAddress_);
                }
                else
                {
                    Report.AddLineaReport("     " + AccesoMensajes.ObtenerTraduccion("direccionNoValida") + " IP: " + ipPcAddress_);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates one column of the company row, skipping a row marked deleted ('B'). As in
        /// GuardarValorCampoBalanza, the column name is placed directly into the SQL and must be
        /// real.
        /// </summary>
        private void GuardarValorCampoEmpresa(string nombreCampo, string valorCampo)
        {
            try
            {
                string sSent = "update dat_empresa set " + nombreCampo + " = ?" + nombreCampo + ", Modificado = 1, Operacion = 'M', Usuario = ?Usuario, TimeStamp = ?TimeStamp" +
                    " where IdEmpresa = ?IdEmpresa and Operacion <> 'B'";

                sSent = AccesoDatosGenerico.AdaptarSentenciaProveedor(sSent);

                IDbCommand sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, sSent);

                AccesoDatosGenerico.LimpiarParametros(sqlCmd);
                AccesoDatosGenerico.AddParametro(sqlCmd, nombreCampo, valorCampo);
                AccesoDatosGenerico.AddParametro(sqlCmd, "Usuario", nombreUsuarioActual);
                AccesoDatosGenerico.AddParametro(sqlCmd, "TimeStamp", DateTime.Now);
                AccesoDatosGenerico.AddParametro(sqlCmd, "IdEmpresa", this.idEmpresa);

                sqlCmd.Transaction = this.transaccion;
                sqlCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Rebuilds one scale's logo queue, and does nothing unless Globales.CS_1000 is set. Its
        /// existing rows in dat_logos_t_b are marked 'B' rather than deleted, so the deletion is
        /// still queued, and its rows in dat_logos_aux_t_b are removed.
        /// </summary>
        private void GeneraInformacionLogosBalanza(int IdBalanza, int IdModeloBalanza, int TipoDisplay, int IdTienda)
        {
            if (Globales.CS_1000)
            {
                int IdLogo;
                int TipoLogo;

                // Eliminamos la información que hubiera sobre la balanza
                string sentencia = "UPDATE dat_logos_t_b SET Modificado = 1, Operacion = 'B' WHERE IdEmpresa = " + idEmpresa + " AND IdTienda = " + IdTienda + " AND IdBalanza = " + IdBalanza;
                IDbCommand sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, sentencia);
                sqlCmd.Transaction = transaccion;
                sqlCmd.ExecuteNonQuery();

                sentencia = "DELETE FROM dat_logos_aux_t_b WHERE IdEmpresa = " + idEmpresa + " AND IdTienda = " + IdTienda + " AND IdBalanza = " + IdBalanza;
                sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, sentencia);
                sqlCmd.Transaction = transaccion;
                sqlCmd.ExecuteNonQuery();

                string wh = string.Empty;
                // An L-series scale without a graphic display is not given section or
                // start/publicity logos. Other models get every logo defined for them.
                if (IdModeloBalanza == Convert.ToInt32(enuModelo.Lseries) & TipoDisplay != Convert.ToInt32(enuTipoDisplay.Grafico))
                    wh = " AND (TipoLogo != " + Convert.ToInt32(enuTipoLogo.Seccion) + " AND TipoLogo != " + Convert.ToInt32(enuTipoLogo.IniciooPublicidad) + ") ";

                string sql = "SELECT IdLogo, IdModeloBalanza, TipoLogo FROM dat_logos WHERE IdModeloBalanza = " + IdModeloBalanza + wh;
                DataSet rstLogos = AccesoDatosGenerico.EjecutaQuery(conexion, sql);
                if (rstLogos.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drLogo in rstLogos.Tables[0].Rows)
                    {
                        Int32.TryParse(Convert.ToString(drLogo["IdLogo"]), out IdLogo);
                        Int32.TryParse(Convert.ToString(drLogo["TipoLogo"]), out TipoLogo);
                        // GenerarInformacionLogoEnvio writes rows for every scale of this model,
                        // not just IdBalanza, so this call refreshes the logo queue for the whole
                        // model.
                        GenerarInformacionLogoEnvio("A", IdLogo, IdModeloBalanza, TipoLogo);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes this scale's rows from all three logo tables outright, with no 'B' marker left
        /// behind.
        /// </summary>
        private void EliminaInformacionLogosBalanza(int IdBalanza, int IdModeloBalanza, int TipoDisplay, int IdTienda)
        {
            // Eliminamos la información que hubiera sobre la balanza
            string sentencia = "DELETE FROM dat_logos_t_b WHERE IdEmpresa = " + idEmpresa + " AND IdTienda = " + IdTienda + " AND IdBalanza = " + IdBalanza;
            AccesoDatosGenerico.EjecutaNonQuery(conexion, sentencia);

            sentencia = "DELETE FROM dat_logos_aux_t_b WHERE IdEmpresa = " + idEmpresa + " AND IdTienda = " + IdTienda + " AND IdBalanza = " + IdBalanza;
            AccesoDatosGenerico.EjecutaNonQuery(conexion, sentencia);

            sentencia = "DELETE FROM dat_logos_display_t_b WHERE IdEmpresa = " + idEmpresa + " AND IdTienda = " + IdTienda + " AND IdBalanza = " + IdBalanza;
            AccesoDatosGenerico.EjecutaNonQuery(conexion, sentencia);
        }

        #endregion

        #region LOGOS
        /// <summary>
        /// Queues a logo with the given operation for every scale whose BalanzaTradicional equals
        /// IdModeloBalanza. Scales marked modified-and-deleted are skipped.
        /// </summary>
        public void GenerarInformacionLogoEnvio(string operacion, int IdLogo, int IdModeloBalanza, int TipoLogo)
        {
            string wh = string.Empty;
            // Section and start/publicity logos on L-series go only to graphic-display scales, so
            // this adds a TipoDisplay filter. Both sides of & and | are evaluated, which gives the
            // same result here.
            if (IdModeloBalanza == Convert.ToInt32(enuModelo.Lseries) & (TipoLogo == Convert.ToInt32(enuTipoLogo.Seccion) | TipoLogo == Convert.ToInt32(enuTipoLogo.IniciooPublicidad)))
                wh = " AND TipoDisplay = " + Convert.ToInt32(enuTipoDisplay.Grafico) + " ";

            // One row is produced per matching scale. ON DUPLICATE KEY refreshes Operacion and
            // TimeStamp on an existing row, so sending a logo again can turn a 'B' back into 'A'.
            string sentencia = "INSERT INTO dat_logos_t_b (IdLogo, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario, TimeStamp) " +
                "SELECT " +
                "'" + IdLogo + "', '" + idEmpresa + "', IdTienda, IdBalanza, " +
                "'1', ?Operacion, '" + nombreUsuarioActual + "', CURRENT_TIMESTAMP() " +
                "FROM dat_balanza " +
                "WHERE " +
                "BalanzaTradicional = " + IdModeloBalanza + wh +
                " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) " +
                "ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
            sentencia = AccesoDatosGenerico.AdaptarSentenciaProveedor(sentencia);

            IDbCommand sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, sentencia);
            AccesoDatosGenerico.LimpiarParametros(sqlCmd);
            AccesoDatosGenerico.AddParametro(sqlCmd, "Operacion", operacion);
            sqlCmd.Transaction = transaccion;
            sqlCmd.ExecuteNonQuery();

            // The same logo kinds also need a row in dat_logos_aux_t_b, where
            // GeneraInformacionLogosDisplayL later assigns the memory address.
            if (IdModeloBalanza == Convert.ToInt32(enuModelo.Lseries) & (TipoLogo == Convert.ToInt32(enuTipoLogo.Seccion) | TipoLogo == Convert.ToInt32(enuTipoLogo.IniciooPublicidad)))
            {
                ActualizaTablaAuxiliarLogosDisplayL(IdLogo);
            }
        }

        /// <summary>
        /// Adds the logo for every graphic-display L-series scale with DirMemoria 0. The real
        /// address is written only when GeneraInformacionLogosDisplayL runs.
        /// </summary>
        private void ActualizaTablaAuxiliarLogosDisplayL(int IdLogo)
        {
            try
            {
                string sentencia = "INSERT INTO dat_logos_aux_t_b (IdLogo, IdEmpresa, IdTienda, IdBalanza, DirMemoria, Modificado, Operacion, Usuario, TimeStamp) " +
                    "SELECT '" + IdLogo + "', '" + idEmpresa + "', IdTienda, IdBalanza, 0, '1', 'A', '" + nombreUsuarioActual + "', CURRENT_TIMESTAMP() " +
                    "FROM dat_balanza " +
                    "WHERE " +
                    "BalanzaTradicional = " + Convert.ToInt32(enuModelo.Lseries) +
                    " AND TipoDisplay = " + Convert.ToInt32(enuTipoDisplay.Grafico) +
                    " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) " +
                    "ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                IDbCommand sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, sentencia);
                sqlCmd.Transaction = transaccion;
                sqlCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Assigns memory addresses to each graphic L-series scale's section and start logos in
        /// Orden order, then writes that scale's S2 records. Each address is computed as the
        /// previous address plus the previous logo's byte size, rounded up to whole 16-byte lines.
        /// </summary>
        private void GeneraInformacionLogosDisplayL()
        {
            int IdTienda = 0;
            int IdBalanza = 0;
            int dirInicialLogos = 0x780B0;
            int IdLogo = 0;
            int AnchoBmp = 0;
            int AltoBmp = 0;
            int NumBytesLogo = 0;

            try
            {
                // All addresses are reset and every S2 record for the company is deleted first.
                // Each scale's records are therefore rebuilt from scratch, and
                // GetSiguienteNumRegistro restarts at 1.
                string sentencia = "UPDATE dat_logos_aux_t_b SET DirMemoria = 0 WHERE IdEmpresa = " + this.idEmpresa;
                IDbCommand sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, sentencia);
                sqlCmd.Transaction = transaccion;
                sqlCmd.ExecuteNonQuery();

                sentencia = "DELETE from dat_logos_display_l_t_b WHERE IdEmpresa = " + this.idEmpresa;
                sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, sentencia);
                sqlCmd.Transaction = transaccion;
                sqlCmd.ExecuteNonQuery();

                // One prepared command is reused for every logo row, with its parameters cleared
                // and rebound each time.
                sentencia = "UPDATE dat_logos_aux_t_b SET DirMemoria = ?DirMemoria " +
                    " WHERE IdLogo = ?IdLogo AND IdEmpresa = " + idEmpresa + " AND IdTienda = ?IdTienda AND IdBalanza = ?IdBalanza";
                sentencia = AccesoDatosGenerico.AdaptarSentenciaProveedor(sentencia);
                sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, sentencia);

                // Obtenemos las balanzas a las que tendremos que enviar información de logos
                string s = "SELECT IdTienda, IdBalanza FROM dat_balanza WHERE IdEmpresa = " + this.idEmpresa +
                    " AND BalanzaTradicional = " + Convert.ToInt32(enuModelo.Lseries) +
                    " AND TipoDisplay = " + Convert.ToInt32(enuTipoDisplay.Grafico);

                DataSet drsBalanza = AccesoDatosGenerico.EjecutaQuery(conexion, s);

                if (drsBalanza.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drBalanza in drsBalanza.Tables[0].Rows)
                    {
                        Int32.TryParse(Convert.ToString(drBalanza["IdTienda"]), out IdTienda);
                        Int32.TryParse(Convert.ToString(drBalanza["IdBalanza"]), out IdBalanza);

                        // Each scale has its own memory, so the address counter restarts at the
                        // same base for every scale.
                        int dirMemoria = dirInicialLogos;

                        int nLogos = 0;
                        // Seleccionamos los logos a enviar a esta balanza con sus datos relativos a memoria
                        string sLogo = "SELECT b.IdLogo, a.AltoBmp, a.AnchoBmp " +
                        "FROM dat_logos_aux_t_b b INNER JOIN dat_logos a ON (b.IdLogo = a.IdLogo) AND (b.IdEmpresa = a.IdEmpresa) " +
                        " WHERE b.IdEmpresa = " + this.idEmpresa + " and b.IdTienda = " + IdTienda + " AND IdBalanza = " + IdBalanza + " " +
                        " AND (a.TipoLogo = " + Convert.ToInt32(enuTipoLogo.Seccion) + " OR a.TipoLogo = " + Convert.ToInt32(enuTipoLogo.IniciooPublicidad) + ") " +
                        " AND a.IdModeloBalanza = " + Convert.ToInt32(enuModelo.Lseries) + " AND b.Operacion <> 'B' ORDER BY a.Orden";

                        DataSet drsLogo = AccesoDatosGenerico.EjecutaQuery(conexion, sLogo);
                        if (drsLogo.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow drLogo in drsLogo.Tables[0].Rows)
                            {
                                nLogos = nLogos + 1;
                                Int32.TryParse(Convert.ToString(drLogo["IdLogo"]), out IdLogo);
                                Int32.TryParse(Convert.ToString(drLogo["AnchoBmp"]), out AnchoBmp);
                                Int32.TryParse(Convert.ToString(drLogo["AltoBmp"]), out AltoBmp);

                                AccesoDatosGenerico.LimpiarParametros(sqlCmd);
                                AccesoDatosGenerico.AddParametro(sqlCmd, "DirMemoria", dirMemoria);
                                AccesoDatosGenerico.AddParametro(sqlCmd, "IdLogo", IdLogo);
                                AccesoDatosGenerico.AddParametro(sqlCmd, "IdTienda", System.Convert.ToInt32(IdTienda));
                                AccesoDatosGenerico.AddParametro(sqlCmd, "IdBalanza", System.Convert.ToInt32(IdBalanza));

                                sqlCmd.Transaction = this.transaccion;
                                sqlCmd.ExecuteNonQuery();

                                // A 64-pixel-wide, 32-pixel-high logo takes (64 / 8) × 32 = 256
                                // bytes, so the next logo's address is 256 higher. The integer
                                // division drops any width remainder below 8 pixels.
                                NumBytesLogo = (AnchoBmp / 8) * AltoBmp; // Anchobmp/8*altobmp son los bytes que ocupa el logo
                                if (NumBytesLogo % NBYTESLINEA_DISPLAYAZUL != 0)
                                    NumBytesLogo = ((NumBytesLogo / NBYTESLINEA_DISPLAYAZUL) + 1) * NBYTESLINEA_DISPLAYAZUL;

                                // Actualizamos la dirección con el valor de la posición anterior más el número de bytes del logo
                                dirMemoria = dirMemoria + NumBytesLogo;
                            }
                        }

                        // The S2 records can only be built after the addresses have been written,
                        // because GetCabeceraLogo reads DirMemoria back from the table. Scales
                        // without logos get no records.
                        if (nLogos > 0)
                            GuardaInformacionLogosDisplayL(nLogos, IdTienda, IdBalanza);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Cuts a hex string into 32-character chunks and stores each one as an S2 line at an
        /// increasing address. It returns the address after the last line, so calls can be chained.
        /// An empty string writes nothing and returns dirMemoria unchanged.
        /// </summary>
        private int ProcesaLineasS2(string lineaLogoAux, int dirMemoria, int IdTienda, int IdBalanza)
        {
            // Written as hex "14", this count covers the 3 address bytes, 16 data bytes and 1
            // checksum byte that every line carries.
            int numBytes = 20;
            string lineaLogo = string.Empty;

            string s;
            string lineaLogoCRC = "00";
            string lineaCompleta = string.Empty;

            try
            {
                while (lineaLogoAux.Length > 0)
                {
                    // Only the final chunk can be short. It is padded with '0' characters, so
                    // every line has exactly 16 data bytes.
                    if (lineaLogoAux.Length < LONGITUD_LINEA_DISPLAYAZUL)
                    {
                        // El logo va a ocupar menos de una línea
                        int longitudRelleno = LONGITUD_LINEA_DISPLAYAZUL - lineaLogoAux.Length;
                        string relleno = new string('0', longitudRelleno);
                        lineaLogo = lineaLogoAux + relleno;
                        lineaLogoAux = string.Empty;
                    }
                    else
                    {
                        // El logo necesita más de una línea
                        lineaLogo = lineaLogoAux.Substring(0, LONGITUD_LINEA_DISPLAYAZUL);
                        lineaLogoAux = lineaLogoAux.Substring(LONGITUD_LINEA_DISPLAYAZUL);
                    }

                    // Formamos la línea
                    s = numBytes.ToString("X2") + dirMemoria.ToString("X6") + lineaLogo;
                    // The checksum covers the count, the address and the data, but not the leading
                    // "S2". It is appended as the last two hex digits.
                    lineaLogoCRC = CalculaCRC(s);
                    lineaCompleta = "S2" + s + lineaLogoCRC;

                    InsertRegistroLogoDisplayEnvio(lineaCompleta, IdTienda, IdBalanza);

                    // The address advances by 16 bytes per line, matching the 32 hex characters
                    // just written.
                    dirMemoria = dirMemoria + NBYTESLINEA_DISPLAYAZUL;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dirMemoria;
        }

        /// <summary>
        /// Writes a scale's complete logo image between the fixed opening and closing records. The
        /// order is a count line, then 40 eight-character headers (Orden 10–19, then 60–89), then
        /// the bitmap data of the logos that exist, in the same ascending Orden.
        /// </summary>
        private void GuardaInformacionLogosDisplayL(int numLogos, int IdTienda, int IdBalanza)
        {
            string regws = string.Empty;
            // The logo count in two hex digits followed by 30 zeros makes exactly one 32-character
            // line. Three logos give "03" and then the zeros.
            string regwa = numLogos.ToString("X2") + 0.ToString("D30");

            // Escribir la primera línea S707000048455820F3
            regws = "S707000048455820F3";
            InsertRegistroLogoDisplayEnvio(regws, IdTienda, IdBalanza);

            string sCabeceraLogo = string.Empty;
            string sDatos = string.Empty;
            string sDatosLogo = string.Empty;
            string sLogoBmp = string.Empty;

            // Escribimos los logos de publicidad
            for (int k = 10; k <= 19; k++)
            {
                // An Orden with no logo still takes up its header slot as eight zeros, but adds no
                // bitmap data.
                sCabeceraLogo = GetCabeceraLogo(k, IdTienda, IdBalanza);
                if (sCabeceraLogo != "00000000")
                {
                    sLogoBmp = GetDatosLogo32(k, IdTienda, IdBalanza);
                    sDatosLogo = sDatosLogo + sLogoBmp;
                }

                sDatos = sDatos + sCabeceraLogo;
            }

            // Escribimos los logos de inicio de sección
            for (int k = 60; k <= 89; k++)
            {
                sCabeceraLogo = GetCabeceraLogo(k, IdTienda, IdBalanza);
                if (sCabeceraLogo != "00000000")
                {
                    sLogoBmp = GetDatosLogo32(k, IdTienda, IdBalanza);
                    sDatosLogo = sDatosLogo + sLogoBmp;
                }

                sDatos = sDatos + sCabeceraLogo;
            }

            // Guardamos la información en la tabla de logos
            int numBytesLinea = DIR_INICIAL_DISPLAYAZUL;
            string lineaLogoAux = regwa;
            numBytesLinea = ProcesaLineasS2(lineaLogoAux, numBytesLinea, IdTienda, IdBalanza);
            numBytesLinea = ProcesaLineasS2(sDatos, numBytesLinea, IdTienda, IdBalanza);
            numBytesLinea = ProcesaLineasS2(sDatosLogo, numBytesLinea, IdTienda, IdBalanza);

            // Escribir la última línea S80401429028
            regws = "S80401429028";
            InsertRegistroLogoDisplayEnvio(regws, IdTienda, IdBalanza);
        }

        /// <summary>
        /// Returns an eight-hex-digit header: width, height, then the low four digits of the masked
        /// memory address. It returns "00000000" when no live logo has this Orden for the scale.
        /// </summary>
        private string GetCabeceraLogo(int numLogo, int IdTienda, int IdBalanza)
        {
            int HiAnchoBmp;
            int LoAltoBmp;
            int LoDirMemoria;
            int HiDirMemoria;
            string sDirMemoria;
            string sLoDirMemoria;
            string cabeceraLogo = string.Empty;

            string s = "SELECT a.AltoBmp, a.AnchoBmp, b.DirMemoria, a.DatosBmp " +
            "FROM dat_logos_aux_t_b b INNER JOIN dat_logos a ON (b.IdLogo = a.IdLogo) AND (b.IdEmpresa = a.IdEmpresa) " +
            " WHERE b.IdEmpresa = " + this.idEmpresa + " AND b.IdTienda = " + IdTienda + " AND b.IdBalanza = " + IdBalanza + " " +
            " AND (a.TipoLogo = " + Convert.ToInt32(enuTipoLogo.Seccion) + " OR a.TipoLogo = " + Convert.ToInt32(enuTipoLogo.IniciooPublicidad) + ") " +
            " AND a.IdModeloBalanza = " + Convert.ToInt32(enuModelo.Lseries) + " AND b.Operacion <> 'B' AND a.Orden = " + numLogo;

            DataSet drsLogo = AccesoDatosGenerico.EjecutaQuery(conexion, s);

            if (drsLogo.Tables[0].Rows.Count > 0)
            {
                Int32.TryParse(Convert.ToString(drsLogo.Tables[0].Rows[0]["AnchoBmp"].ToString()), out HiAnchoBmp);
                string sHiAnchoBmp = HiAnchoBmp.ToString("X2");
                Int32.TryParse(Convert.ToString(drsLogo.Tables[0].Rows[0]["AltoBmp"].ToString()), out LoAltoBmp);
                string sLoAltoBmp = LoAltoBmp.ToString("X2");
                Int32.TryParse(Convert.ToString(drsLogo.Tables[0].Rows[0]["DirMemoria"].ToString()), out LoDirMemoria);
                // For DirMemoria 0x780B0, masking with 0x7FFF gives 0xB0, which X6 formats as
                // "0000B0". The last four digits, "00B0", go into the header.
                HiDirMemoria = LoDirMemoria & 0x7FFF;
                sDirMemoria = HiDirMemoria.ToString("X6");
                sLoDirMemoria = sDirMemoria.Substring(2, 4); // sLoDirMemoria coge los dos últimos bytes para la cabecera
                // Width and height must each fit in 0–255, because X2 writes wider values with
                // more digits and the header would no longer be eight characters.
                cabeceraLogo = sHiAnchoBmp + sLoAltoBmp + sLoDirMemoria; // Cabecera del logo
            }
            else
            {
                cabeceraLogo = cabeceraLogo + 0.ToString("D8");
            }

            return cabeceraLogo;
        }

        /// <summary>
        /// Returns the logo's DatosBmp hex padded to a multiple of 32 characters, or an empty
        /// string when no live logo has this Orden. For example, 70 characters become (70 / 32 + 1)
        /// × 32 = 96, padded with 26 zeros.
        /// </summary>
        private string GetDatosLogo32(int numLogo, int IdTienda, int IdBalanza)
        {
            string sDatosBmp = string.Empty;

            string s = "SELECT a.AltoBmp, a.AnchoBmp, b.DirMemoria, a.DatosBmp " +
            "FROM dat_logos_aux_t_b b INNER JOIN dat_logos a ON (b.IdLogo = a.IdLogo) AND (b.IdEmpresa = a.IdEmpresa) " +
            " WHERE b.IdEmpresa = " + this.idEmpresa + " AND b.IdTienda = " + IdTienda + " AND b.IdBalanza = " + IdBalanza + " " +
            " AND (a.TipoLogo = " + Convert.ToInt32(enuTipoLogo.Seccion) + " OR a.TipoLogo = " + Convert.ToInt32(enuTipoLogo.IniciooPublicidad) + ") " +
            " AND a.IdModeloBalanza = " + Convert.ToInt32(enuModelo.Lseries) + " AND b.Operacion <> 'B' AND a.Orden = " + numLogo;

            DataSet drsLogo = AccesoDatosGenerico.EjecutaQuery(conexion, s);

            if (drsLogo.Tables[0].Rows.Count > 0)
            {
                string strLogo = drsLogo.Tables[0].Rows[0]["DatosBmp"].ToString();
                int longLogo = strLogo.Length;
                // Si no completa linea de 32 bytes, rellenamos con ceros
                if (longLogo % LONGITUD_LINEA_DISPLAYAZUL != 0)
                {
                    int longitudRelleno = ((longLogo / LONGITUD_LINEA_DISPLAYAZUL) + 1) * LONGITUD_LINEA_DISPLAYAZUL - longLogo;
                    strLogo = strLogo + new string('0', longitudRelleno);
                }

                sDatosBmp = strLogo;
            }

            return sDatosBmp;
        }

        ///<summary>
        ///Calcula el CRC de una línea.
        ///</summary>
        ///<param name="lineaCRC">EL valor de la línea sin las S2 iniciales ni CRC</param>
        ///<returns>CRC de la línea con dos cifras hexadecimales en mayúsculas.</returns>
        private string CalculaCRC(string lineaCRC)
        {
            int valor = 0;
            int CalcCRC = 0;
            int nRepeticiones;
            int s = 1;

            string s2 = lineaCRC;
            nRepeticiones = lineaCRC.Length / 2;

            for (int k = 1; k <= nRepeticiones; k++)
            {
                s = ConvertirDecimalCadenaHexadecimal(s2.Substring(0, 2));
                valor = valor + s;
                s2 = s2.Substring(2);
            }

            s = valor & 0xFF;
            CalcCRC = 255 - s;

            return CalcCRC.ToString("X2");
        }

        /// <summary>
        /// Convierte un conjunto de dos cifras hexadecimales del tipo ABFF a la cifra decimal correspondiente.
        /// </summary>
        /// <param name="cadena">Conjunto de dos cifras hexadecimales en mayúsculas.</param>
        /// <returns>Devuelve el valor en decimal de las dos cifras hexadecimales</returns>
        private int ConvertirDecimalCadenaHexadecimal(string cadena)
        {
            int valor = 0;
            int valres = 0;
            string caracter = string.Empty;

            for (int k = 1; k <= 2; k++)
            {
                caracter = cadena.Substring(k - 1, 1);
                switch (caracter)
                {
                    case "A":
                        valor = 10;
                        break;
                    case "B":
                        valor = 11;
                        break;
                    case "C":
                        valor = 12;
                        break;
                    case "D":
                        valor = 13;
                        break;
                    case "E":
                        valor = 14;
                        break;
                    case "F":
                        valor = 15;
                        break;
                    default:
                        // Only uppercase A–F are matched. Any other non-digit, including lowercase
                        // a–f, fails TryParse and counts as 0.
                        Int32.TryParse(caracter, out valor);
                        break;
                }

                if (k == 1)
                    valor = valor * 16;

                valres = valres + valor;
            }

            return valres;
        }

        /// <summary>
        /// Appends one S2 (or opening/closing) record for the scale under the next free
        /// NumRegistro. The numbering keeps the records in the order they were generated.
        /// </summary>
        private void InsertRegistroLogoDisplayEnvio(string registro, int IdTienda, int IdBalanza)
        {
            int numRegistro = GetSiguienteNumRegistro(IdTienda, IdBalanza);
            string sentenciaInsert = "INSERT INTO dat_logos_display_l_t_b(IdEmpresa, IdTienda, IdBalanza, NumRegistro, Registro)" +
                                    " VALUES (" + idEmpresa + ", " + IdTienda + ", " + IdBalanza + ", " + numRegistro + ", '" + registro + "')";
            sentenciaInsert = AccesoDatosGenerico.AdaptarSentenciaProveedor(sentenciaInsert);
            IDbCommand sqlCmd = AccesoDatosGenerico.CreateCommand(conexion, sentenciaInsert);
            sqlCmd.Transaction = transaccion;
            sqlCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns MAX(NumRegistro) + 1 for the scale, or 1 when the query returns nothing as text.
        /// For example, a scale with records up to 12 gets 13. The query runs a second time to read
        /// the value.
        /// </summary>
        private int GetSiguienteNumRegistro(int IdTienda, int IdBalanza)
        {
            int numRegistro;
            string sSQL = "SELECT MAX(NumRegistro) FROM dat_logos_display_l_t_b WHERE IdEmpresa = " + this.idEmpresa +
                " AND IdTienda = " + IdTienda + " AND IdBalanza = " + IdBalanza;

            if (AccesoDatosGenerico.EjecutaScalar(conexion, sSQL).ToString() == string.Empty)
                numRegistro = 1;
            else
            {
                numRegistro = System.Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(conexion, sSQL).ToString());
                numRegistro = numRegistro + 1;
            }

            return numRegistro;
        }
        #endregion
    }
}

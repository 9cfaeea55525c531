/*
 * Keeps per-module licence states in encrypted values under HKEY_LOCAL_MACHINE\SOFTWARE and turns
 * activation results from LicenseValidator into those values. A module's "keycode" value holds the
 * module name, a three-digit ESTADO number and the PC identifier, and ModificarModulo writes it
 * after encrypting it through the native Encrypt import. ObtenerEstado reads the value back,
 * checks the PC and module, and sets the instance state through SetEstado, which also fixes the
 * used-days counter. Modules with no keycode, or with one in a trial mode, fall back to a trial
 * check against an "MX" installation date written once by PrimeraInstalacion. AccederModulo is the
 * instance entry point; the activation, licence-file check and registry helpers are static and
 * share only the cached PC identifier.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Net.Mail;
using System.Threading;
using LicenseChecker;

namespace ManagementLicenses
{
    /// <summary>
    /// Static members do activation and registry work; an instance carries the state of one module
    /// between AccederModulo, ObtenerEstado, VerificarPeriodoPruebas and VerFormularioEstado.
    /// </summary>
    public class ModuleAccess
    {
        /// <summary>
        /// Native encryption entry point; the caller passes the first element of a managed byte
        /// array by ref so the routine writes into that array, and it also writes the output length
        /// into ptrLongOutput.
        /// </summary>
        [DllImport("dibalcrypt.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = false)]
           private static extern int Encrypt(String sBufferIn, ref byte sBufferOut, ref int ptrLongOutput, int destE, int destN);
        /// <summary>
        /// Native decryption entry point; it takes the decoded integer words, their count and the
        /// constants, and writes bytes into the array whose first element is passed by ref.
        /// </summary>
        [DllImport("dibalcrypt.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = false)]
           private static extern int Decrypt(Int32[] sBufferIn, int longInput, ref byte bufferOut, ref int ptrLongOutput, int myE, int myD, int myN);

        /// <summary>
        /// Codes carried by ExceptionMessage; 300s are system failures, 320s concern the
        /// application date keys and 330s the per-module keycode values.
        /// </summary>
        public enum ERROR
        {
            //SYSTEM
            DLL_NOT_FOUND = 300,
            /// <summary>
            /// Any failure inside the native Encrypt call other than a missing DLL.
            /// </summary>
            ENCRYPT = 301,
            DECRYPT = 302,
            /// <summary>
            /// Raised by both BorrarClaveRegistro overloads.
            /// </summary>
            DELETE_REGISTRY_KEY = 310,
            //WX REGISTRY
            WX_READ_REGISTRY_KEY = 320,
            WX_WRITE_REGISTRY_KEY = 321,
            WX_REGISTRY_KEY_NOT_FOUND = 322,
            /// <summary>
            /// Appears only when ModificarModulo hits an unexpected exception while building or
            /// writing a keycode.
            /// </summary>
            WX_CREATE_STRING_TO_WRITE = 323,
            WX_READ_INVALID_FORMAT = 324,
            WX_READ_WRONG_VALUE = 325,
            //MOD REGISTRY
            MOD_READ_REGISTRY_KEY = 330,
            MOD_WRITE_REGISTRY_KEY = 331,
            MOD_REGISTRY_KEY_NOT_FOUND = 332,
            MOD_CREATE_STRING_TO_WRITE = 333,
            MOD_READ_INVALID_FORMAT = 334,
            /// <summary>
            /// The module name at the start of a decrypted keycode differs from the one requested.
            /// </summary>
            MOD_READ_WRONG_ID_MODULO = 335,
            MOD_READ_WRONG_STATE = 336,
            /// <summary>
            /// The PC identifier stored in the keycode differs from the current machine's.
            /// </summary>
            MOD_READ_WRONG_ID_PC = 337,
        }
        /// <summary>
        /// Module states; the numeric value is written as exactly three digits inside each keycode,
        /// so every member must stay between 100 and 999 for ObtenerEstado's fixed-width parse to
        /// work.
        /// </summary>
        public enum ESTADO
        {
            /// <summary>
            /// Trial mode; its remaining days come from the MX installation date and MaxUsos.
            /// </summary>
            PRUEBA = 100,
            /// <summary>
            /// Never read back from a keycode as GRATIS: ObtenerEstado maps a stored 101 to PRUEBA.
            /// </summary>
            GRATIS = 101,
            ACTIVADO = 102,
            NO_ACTIVADO = 103,
            ERROR = 104,
            //Almacén temporal -MCD
            PRUEBA_VT800_HW = 311,
            PRUEBA_VT800_PC = 331,
            //Terminal -MCD
            ACTIVADO_VT800_HW = 310,
            ACTIVADO_VT800_PC = 330,
            ACTIVADO_IND = 351,
            ACTIVADO_DCM = 370,
            ACTIVADO_REM = 390
        }

        //struct to return ActivarLicencia
        public struct LicenciaInfo
        {
            //Almaceno la información del código de llamada. 
            //Ver webservice de licencias
            public int codigoError;
            /// <summary>
            /// Module id returned by the licence service, or -1 when activation failed locally.
            /// </summary>
            public int idModulo;
            public string mensaje;

            /// <summary>
            /// Fills all three fields in one step so each return site builds its result in one
            /// expression.
            /// </summary>
            public LicenciaInfo(int codigo, int modulo, string texto)
            {
                this.codigoError = codigo;
                this.idModulo = modulo;
                this.mensaje = texto;
            }
        }
        //struct to return AccederModulo
        public struct ModuloInfo
        {
            /// <summary>
            /// 0 on success, otherwise an ERROR value or -1.
            /// </summary>
            public int codigoError;
            public ESTADO estadoModulo;
            public string mensajeError;

            /// <summary>
            /// Field order matches the parameters: error code, module state, message.
            /// </summary>
            public ModuloInfo(int codigo, ESTADO modulo, string texto)
            {
                this.codigoError = codigo;
                this.estadoModulo = modulo;
                this.mensajeError = texto;
            }
        }

        //Instance Properties
        private int maxUsos = 0;
        /// <summary>
        /// Length of the trial in days, because VerificarPeriodoPruebas turns it into a TimeSpan of
        /// that many days; AccederModulo sets it to 90.
        /// </summary>
        public int MaxUsos
        {
            get { return maxUsos; }
            set { maxUsos = value; }
        }
        /// <summary>
        /// Days already used in the trial; SetEstado overwrites it for non-trial states.
        /// </summary>
        private int usosGastados = 0;
        /// <summary>
        /// Example: MaxUsos 90 and 10 days used gives 80; activated states set usosGastados to
        /// MaxUsos + 1, which gives -1.
        /// </summary>
        public int UsosRestantes
        {
            get
            {
                int restan = maxUsos - usosGastados;
                // Only values below -1 are clamped, so the -1 produced by activated or free states
                // is kept as a distinct result.
                if (restan < -1) restan = 0;
                return restan;
            }
        }
        /// <summary>
        /// Name of the module being checked; it selects the registry key read by ObtenerEstado and
        /// the date key chosen in VerificarPeriodoPruebas.
        /// </summary>
        private string productName;
        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }
        /// <summary>
        /// Written only through SetEstado, so the state and usosGastados always change together.
        /// </summary>
        private ESTADO estado;
        public ESTADO Estado
        {
            get { return estado; }
        }
        /// <summary>
        /// When true, showing the not-activated form ends the process; AccederModulo sets it to
        /// false before doing anything else.
        /// </summary>
        private bool cerrarAplicacion = true;
        public bool CerraAplicacion
        {
            get { return cerrarAplicacion; }
            set { cerrarAplicacion = value; }
        }
        /// <summary>
        /// Write-only setter that stores the state and keeps usosGastados consistent with it.
        /// </summary>
        private ESTADO SetEstado
        {
            set
            {
                estado = value;
                // PRUEBA and the hardware/PC trial or activation states leave usosGastados as it
                // was, so VerificarPeriodoPruebas must set the day count before it assigns PRUEBA.
                switch (estado)
                {
                    case ESTADO.GRATIS:
                    case ESTADO.ACTIVADO:
                    case ESTADO.ACTIVADO_IND:
                    case ESTADO.ACTIVADO_DCM:
                    case ESTADO.ACTIVADO_REM:
                        // One past the limit, so UsosRestantes reports -1 for these states.
                        usosGastados = maxUsos + 1;
                        break;
                    case ESTADO.NO_ACTIVADO:
                    case ESTADO.ERROR:
                        // Exactly at the limit, so UsosRestantes reports 0.
                        usosGastados = maxUsos;
                        break;
                }
            }
        }

        /// <summary>
        /// PC identifier shared by all instances and static calls; it is fetched from
        /// LicenseValidator the first time ModificarModulo or ObtenerEstado needs it and then
        /// reused.
        /// </summary>
        private static string motherboardId = string.Empty;

        //Constantes decrypt
        private const int cryp_E = 5969;
        /// <summary>
        /// EncriptarClave passes cryp_E and cryp_N to Encrypt, and DesencriptarClave passes all
        /// three constants to Decrypt, so every encrypted registry value depends on them.
        /// </summary>
        private const int cryp_N = 3472429;
        /// <summary>
        /// Used only for Decrypt, together with cryp_E and cryp_N.
        /// </summary>
        private const int decryp_D = 1050977;

        //Constructor
        public ModuleAccess()
        {
        }
        //Methods
        public static int PrimeraInstalacion()
        {
            // Returns 1 when the date was written now, 0 when it already existed, and -1 on any
            // failure in reading, decrypting or writing.
            try
            {

                // An empty result means either the key or the MX value is missing.
                string mx = LeerRegistroEncriptado("Winplux", "MX");
                if (string.IsNullOrEmpty(mx))
                {
                    // The stored date is later parsed by VerificarPeriodoPruebas, which starts the
                    // trial from it; because '/' in a .NET custom format is the culture's date
                    // separator, the written text follows the current culture.
                    EscribirRegistroEncriptado("Winplux", "MX", DateTime.Now.ToString("yyyy/MM/dd"));
                    // The existing date is never overwritten, so reinstalling does not restart the
                    // trial.
                    return 1;
                }
                else return 0;

            }
            catch (Exception)
            {
                // Any exception, including ExceptionMessage codes from the registry helpers,
                // collapses to -1.
                return -1;
            }
        }

        /// <summary>
        /// Same as the parameterless overload but chooses which application key gets the date.
        /// </summary>
        public static int PrimeraInstalacion(String instalacionDesdeRetail)
        {
            try
            {
                String NombreAplicaionRetail = "Winplux";
                //"Instalación de Winplux desde Retail"
                if (instalacionDesdeRetail == "1") NombreAplicaionRetail = "Winplux_IND";
                if (instalacionDesdeRetail == "2") NombreAplicaionRetail = "Winplux_mcd";
                if (instalacionDesdeRetail == "3") NombreAplicaionRetail = "Winplux_rem";

                // The read and write use the same key name, so the date lands where the matching
                // product looks for it.
                string mx = LeerRegistroEncriptado(NombreAplicaionRetail, "MX");
                if (string.IsNullOrEmpty(mx))
                {
                    EscribirRegistroEncriptado(NombreAplicaionRetail, "MX", DateTime.Now.ToString("yyyy/MM/dd"));
                    return 1;
                }
                else return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Deletes values and key trees left by older layouts; it stops at the first failure and
        /// returns false, leaving the remaining items in place.
        /// </summary>
        public static bool BorrarClavesAntiguas()
        {
            try
            {
                // Missing keys or values here are ignored by the two-argument overload.
                BorrarClaveRegistro("DFS", "uses");
                BorrarClaveRegistro("DFS", "date");
                // The one-argument overload throws when the key tree does not exist, so an absent
                // DFS_LIST makes the method return false before DFS_MULTITIENDA and DLD are tried.
                BorrarClaveRegistro("DFS_LIST");
                BorrarClaveRegistro("DFS_MULTITIENDA");
                BorrarClaveRegistro("DLD");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Wrapper that turns the ExceptionMessage from BorrarClaveRegistro into a false result.
        /// </summary>
        public static bool BorrarClave(string nombre, string clave)
        {
            try
            {
                BorrarClaveRegistro(nombre, clave);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// pathLog doubles as the type selector: "IND", "DCM" and "REM" are passed on as the type
        /// and anything else becomes "DAT", while the same string is also passed as the log path.
        /// </summary>
        public static LicenciaInfo ActivarLicencia(string codigo, string ipPc, string pathLog)
        {
            if (pathLog == "IND" )
                return ActivarLicencia(codigo, ipPc, pathLog, "IND");
            else if (pathLog == "DCM" )
                return ActivarLicencia(codigo, ipPc, pathLog, "DCM");
            else if (pathLog == "REM" )
                return ActivarLicencia(codigo, ipPc, pathLog, "REM");
            else 
                return ActivarLicencia(codigo, ipPc, pathLog, "DAT");
        }

        /// <summary>
        /// Calls the licence service, and on codError 0 writes the module states that the returned
        /// idModulo implies; the log entry and the returned info are produced whatever the code.
        /// </summary>
        public static LicenciaInfo ActivarLicencia(string codigo, string ipPc, string pathLog, string tipo)
        {
            try
            {
                //retorno info de activacion
                LicenseValidator lic = new LicenseValidator();
                // Result carrying codError, idModulo and msgError from the service.
                LicenseValidator.ResultOut respuestaActivacion;

                // Validation and any network access happen inside LicenseValidator; this method
                // only interprets the result.
                respuestaActivacion = lic.ActiveLicense(codigo, ipPc, pathLog, tipo);

                //Grabo en el registro el estado del modulo
                if (respuestaActivacion.codError == 0)
                {
                    // idModulo 0 means the licence gives a trial for the base modules, or no
                    // activation for IND, DCM and REM; ids not listed below write nothing.
                    if (respuestaActivacion.idModulo == 0)
                    {
                        //PRUEBA
                        if (tipo != "IND" && tipo != "DCM" && tipo != "REM")
                        {
                            // The three base modules always change together.
                            ModificarModulo("DFS_LST", ESTADO.PRUEBA);
                            ModificarModulo("DFS_MTT", ESTADO.PRUEBA);
                            ModificarModulo("DFS_DLD", ESTADO.PRUEBA);
                        }
                        // The three checks below are exclusive because tipo can match only one of
                        // them.
                        if (tipo == "IND")
                            ModificarModulo("SOF_IND", ESTADO.NO_ACTIVADO);
                        if (tipo == "DCM")
                            ModificarModulo("SOF_DCM", ESTADO.NO_ACTIVADO);
                        if (tipo == "REM")
                            ModificarModulo("REM_CTL", ESTADO.NO_ACTIVADO);
                    }
                    else if (respuestaActivacion.idModulo == 102)
                    {
                        //EAN13 ACTIVADO
                        ModificarModulo("DFS_LST", ESTADO.ACTIVADO);
                        // Module 102 activates the first two base modules and leaves DFS_DLD in
                        // trial.
                        ModificarModulo("DFS_MTT", ESTADO.ACTIVADO);
                        ModificarModulo("DFS_DLD", ESTADO.PRUEBA);
                    }
                    else if (respuestaActivacion.idModulo == 103)
                    {
                        //EAN13 PRUEBA
                        ModificarModulo("DFS_LST", ESTADO.PRUEBA);
                        // Module 103 is the reverse of 102: only DFS_DLD is activated.
                        ModificarModulo("DFS_MTT", ESTADO.PRUEBA);
                        ModificarModulo("DFS_DLD", ESTADO.ACTIVADO);
                    }
                    else if (respuestaActivacion.idModulo == 104)
                    {
                        //W-eTICKETS
                        ModificarModulo("DFS_LST", ESTADO.ACTIVADO);
                        // Module 104 activates all three base modules.
                        ModificarModulo("DFS_MTT", ESTADO.ACTIVADO);
                        ModificarModulo("DFS_DLD", ESTADO.ACTIVADO);
                    }
                    else if (respuestaActivacion.idModulo == 310)
                    {
                        //VT800_HW en modo ACTIVADO
                        ModificarModulo("VT800_HW", ESTADO.ACTIVADO_VT800_HW);
                    }
                    else if (respuestaActivacion.idModulo == 311)
                    {
                        ///VT800_HW en modo PRUEBA
                        ModificarModulo("VT800_HW", ESTADO.PRUEBA_VT800_HW);
                    }
                    else if (respuestaActivacion.idModulo == 330)
                    {
                        //VT800_PC en modo ACTIVADO
                        ModificarModulo("VT800_PC", ESTADO.ACTIVADO_VT800_PC);
                    }
                    else if (respuestaActivacion.idModulo == 331)
                    {
                        ///VT800_PC en modo PRUEBA
                        ModificarModulo("VT800_PC", ESTADO.PRUEBA_VT800_PC);
                    }
                    else if (respuestaActivacion.idModulo == 351)
                    {
                        //SOF_IND en modo ACTIVADO
                        ModificarModulo("SOF_IND", ESTADO.ACTIVADO_IND);
                    }
                    else if (respuestaActivacion.idModulo == 370)
                    {
                        //SOF_DCM en modo ACTIVADO
                        ModificarModulo("SOF_DCM", ESTADO.ACTIVADO_DCM);
                    }
                    else if (respuestaActivacion.idModulo == 390)
                    {
                        //REM_CTL en modo ACTIVADO
                        ModificarModulo("REM_CTL", ESTADO.ACTIVADO_REM);
                    }
                    
                }

                // Logged for every result, so a nonzero codError from the service is recorded too.
                LogManager.EscribirErrorActivacion(codigo, respuestaActivacion.idModulo, respuestaActivacion.msgError);
            
                // The service's values are returned unchanged.
                return new LicenciaInfo(respuestaActivacion.codError, respuestaActivacion.idModulo, respuestaActivacion.msgError);
            }
            catch (ExceptionMessage e)
            {
                // An ExceptionMessage from ModificarModulo ends up here even after the service
                // accepted the licence, so the caller sees its code with idModulo -1.
                LogManager.EscribirErrorActivacion(codigo, -1, e.Message);
                return new LicenciaInfo(e.Codigo, -1, e.Message);
            }
            catch (Exception e)
            {
                // Any other exception is reported with code -1.
                LogManager.EscribirErrorActivacion(codigo, -1, e.Message);
                return new LicenciaInfo(-1, -1, e.Message);
            }
        }


        /// <summary>
        /// Offline activation from a licence file: it validates the file with the service, fills
        /// RespuestaValidar with code, module id and message, and on success returns the client
        /// public key bytes followed by the encrypted response; on failure it returns an empty
        /// array.
        /// </summary>
        public static byte[] ActivarLicencia(byte[] byteslicencia, string ipPc, string sRutaLogs, ref string[] RespuestaValidar)           
        { 
            // Unlike the string overloads, this one writes no module state; ComprobarLicencia does
            // that later from the returned file.
            try
            {
                LicenseValidator lic = new LicenseValidator();
                // The licence object is built from the raw bytes; failures while parsing them
                // reach the catch blocks below.
                Licencia oLicencia = new Licencia(byteslicencia);
                LicenseValidator.ResultOut respuestaActivacion;

                // The type is always "DAT" here.
                respuestaActivacion = lic.ActiveLicense(oLicencia, ipPc, sRutaLogs, "DAT");

                // Daro de alta la licencia
                if (respuestaActivacion.codError >= 0)
                {
                    // Any codError of 0 or more counts as accepted, including positive codes.
                    RespuestaValidar = new string[]{respuestaActivacion.codError.ToString(), respuestaActivacion.idModulo.ToString(), respuestaActivacion.msgError};     
                    
                    //Convierto la clave publica del cliente a un array de Bytes
                    byte[] ClPubCliente = lic.ConvertirCadenaEnArrayBytes(lic.SacaMensajeClavePublicaCliente(), false );

                    //Codificamos el resultado de la validación 
                    byte [] Respuesta = lic.Encriptar(oLicencia.CodigoLicencia, oLicencia.CPU, oLicencia.Vuelta, respuestaActivacion, "RES");

                    //Escrbimos en un array de Bytes la licencia y la respuesta de activacion
                    byte[] Licencia = new byte[ClPubCliente.Length + Respuesta.Length];
                    // Copies the key to the start of the output buffer.
                    for (int i = 0; i <= ClPubCliente.Length - 1; i++)
                    {
                        Licencia[i] = (byte)ClPubCliente[i];
                    }
                    // Appends the response after the key, offset by the key length.
                    for (int i = 0; i <= Respuesta.Length - 1; i++)
                    {
                        Licencia[i + ClPubCliente.Length] = (byte)Respuesta[i];
                    }
                    // Example: a 128-byte key and a 64-byte response give a 192-byte array with
                    // the response starting at index 128.
                    return Licencia;
                }
                else
                {
                    // Rejected licences get no payload, only the response strings.
                    RespuestaValidar = new string[] { respuestaActivacion.codError.ToString(), respuestaActivacion.idModulo.ToString(), respuestaActivacion.msgError };                       
                    return new byte[0];
                }
            }
            catch (ExceptionMessage e)
            {
                // No licence code is known at this point, so the log entry uses an empty code.
                LogManager.EscribirErrorActivacion("", -1, e.Message);
                RespuestaValidar = new string[] {e.Codigo.ToString(), "-1", e.Message};
                return new byte[0];
            }
            catch (Exception e)
            {
                LogManager.EscribirErrorActivacion("", -1, e.Message);
                RespuestaValidar = new string[] { "-1", "-1", e.Message };
                return new byte[0];
            }
        }
        
        
        /// <summary>
        /// Generates a licence payload for a code without contacting the service, delegating
        /// entirely to LicenseValidator.ActiveLicense(string).
        /// </summary>
        public static byte[] ActivarLicenciaOffLine(string codigo)
        {
            try
            {
                LicenseValidator lic = new LicenseValidator();
                // The returned array is passed through unchanged.
                byte[] licencia = lic.ActiveLicense(codigo);
                return licencia;
            }
            catch (Exception e)
            {
                LogManager.EscribirErrorActivacion(codigo, -1, e.Message);
                // Failure returns a one-byte array rather than the empty array used by the other
                // byte-returning method.
                return new byte[1];
            }
        }
        
        /// <summary>
        /// Applies a licence file produced by the offline activation: the file must match the
        /// stored DFS "License" value, carry a non-negative response for the given licence code and
        /// CPU, and then the same module mapping as online activation is written.
        /// </summary>
        public static LicenciaInfo ComprobarLicencia(byte[] byteslicencia, string licencia, string CPU)
        {
            try
            {
                ///Creo el objeto a validar
                LicenseValidator lic = new LicenseValidator();
                // Parses the bytes into a licence holding the code, CPU, Vuelta marker and
                // decrypted response.
                Licencia oLicencia = new Licencia(byteslicencia);

                // Read without decryption; a missing key or value gives an empty string and so
                // fails the next check.
                string resultado = LeerRegistroNoEncriptado("DFS", "License");

                // The stored value must equal the file's Vuelta field; any mismatch is reported as
                // "Archivo ya usado".
                if (!string.IsNullOrEmpty(resultado) && resultado.Equals(oLicencia.Vuelta))
                {
                    /// 5 Desencriptamos la respuesta de activacion de la licencia
                    LicenseValidator.ResultOut respuestaActivacion = oLicencia.Respuesta;

                    // An empty message is taken to mean the response could not be read from the
                    // file.
                    if (string.IsNullOrEmpty(respuestaActivacion.msgError))
                    {
                        LogManager.EscribirErrorActivacion("Comprobar licencia", -1, "Fichero no valido");
                        return new LicenciaInfo(-1, -1, "Fichero no valido");
                    }

                    // Negative codes are rethrown with the service message and end as code -1 in
                    // the generic catch.
                    if (!(respuestaActivacion.codError < 0))
                    {
                        // Both the licence code and the CPU in the file must match the arguments
                        // exactly.
                        if (((oLicencia.CodigoLicencia).Equals(licencia)) && ((oLicencia.CPU).Equals(CPU)))
                        {
                            //Grabo en el registro el estado del modulo
                            if (respuestaActivacion.codError == 0)
                            {
                                // Same mapping as ActivarLicencia, except idModulo 0 always puts
                                // the three base modules in trial, because no type is known here.
                                if (respuestaActivacion.idModulo == 0)
                                {
                                    //PRUEBA
                                    ModificarModulo("DFS_LST", ESTADO.PRUEBA);
                                    ModificarModulo("DFS_MTT", ESTADO.PRUEBA);
                                    ModificarModulo("DFS_DLD", ESTADO.PRUEBA);
                                }
                                else if (respuestaActivacion.idModulo == 102)
                                {
                                    //EAN13 ACTIVADO
                                    ModificarModulo("DFS_LST", ESTADO.ACTIVADO);
                                    ModificarModulo("DFS_MTT", ESTADO.ACTIVADO);
                                    ModificarModulo("DFS_DLD", ESTADO.PRUEBA);
                                }
                                else if (respuestaActivacion.idModulo == 103)
                                {
                                    //EAN13 EN PRUEBA
                                    ModificarModulo("DFS_LST", ESTADO.PRUEBA);
                                    ModificarModulo("DFS_MTT", ESTADO.PRUEBA);
                                    ModificarModulo("DFS_DLD", ESTADO.ACTIVADO);
                                }
                                else if (respuestaActivacion.idModulo == 104)
                                {
                                    //W-eTICKETS
                                    ModificarModulo("DFS_LST", ESTADO.ACTIVADO);
                                    ModificarModulo("DFS_MTT", ESTADO.ACTIVADO);
                                    ModificarModulo("DFS_DLD", ESTADO.ACTIVADO);
                                }
                                else if (respuestaActivacion.idModulo == 310)
                                {
                                    //VT800_HW en modo ACTIVADO
                                    ModificarModulo("VT800_HW", ESTADO.ACTIVADO_VT800_HW);
                                }
                                else if (respuestaActivacion.idModulo == 311)
                                {
                                    ///VT800_HW en modo PRUEBA
                                    ModificarModulo("VT800_HW", ESTADO.PRUEBA_VT800_HW);
                                }
                                else if (respuestaActivacion.idModulo == 330)
                                {
                                    //VT800_PC en modo ACTIVADO
                                    ModificarModulo("VT800_PC", ESTADO.ACTIVADO_VT800_PC);
                                }
                                else if (respuestaActivacion.idModulo == 331)
                                {
                                    ///VT800_PC en modo PRUEBA
                                    ModificarModulo("VT800_PC", ESTADO.PRUEBA_VT800_PC);
                                }
                                else if (respuestaActivacion.idModulo == 351)
                                {
                                    //SOF_IND en modo ACTIVADO
                                    ModificarModulo("SOF_IND", ESTADO.ACTIVADO_IND);
                                }
                                else if (respuestaActivacion.idModulo == 370)
                                {
                                    //SOF_DCM en modo ACTIVADO
                                    ModificarModulo("SOF_DCM", ESTADO.ACTIVADO_DCM);
                                }
                                else if (respuestaActivacion.idModulo == 390)
                                {
                                    //REM_CTL en modo ACTIVADO
                                    ModificarModulo("REM_CTL", ESTADO.ACTIVADO_REM);
                                }
                            }

                            // Success and positive codes are logged under the licence code from
                            // the file.
                            LogManager.EscribirErrorActivacion(oLicencia.CodigoLicencia, respuestaActivacion.idModulo, respuestaActivacion.msgError);

                            return new LicenciaInfo(respuestaActivacion.codError, respuestaActivacion.idModulo, respuestaActivacion.msgError);

                        }
                        else
                        {
                            // Logged under the caller's licence code, not the one in the file.
                            LogManager.EscribirErrorActivacion(licencia, -1, "Licencia no corresponde");
                            return new LicenciaInfo(-1, -1, "Licencia no corresponde");
                        }
                    }
                    else
                    {
                        // Thrown inside the try so the generic catch below turns it into a -1
                        // result.
                        throw new Exception(respuestaActivacion.msgError);
                    }
                }
                else
                {
                    // Also caught below and returned as code -1 with this message.
                    throw new Exception("Archivo ya usado");
                }
            }
            catch (ExceptionMessage e)
            {
                // ExceptionMessage keeps its own code, for example from a registry write in
                // ModificarModulo.
                LogManager.EscribirErrorActivacion("Comprobar licencia", -1, e.Message);
                return new LicenciaInfo(e.Codigo, -1, e.Message);
            }
            catch (Exception e)
            {
                LogManager.EscribirErrorActivacion("Comprobar licencia", -1, e.Message);
                return new LicenciaInfo(-1, -1, e.Message);
            }
        }

        /// <summary>
        /// Writes a plain string under HKLM\SOFTWARE\&lt;nombre&gt;, creating the key if needed;
        /// any failure, such as missing administrator rights, returns false instead of throwing.
        /// </summary>
        public static bool EscribirRegistroNoEncriptado(string nombre, string clave, string valor)
        {
            try
            {
                // Every key used by this class lives under HKEY_LOCAL_MACHINE.
                RegistryKey rootKey = Registry.LocalMachine;
                // Opened writable so the same handle can receive SetValue.
                RegistryKey keyDfsExists = rootKey.OpenSubKey(@"SOFTWARE\" + nombre, true);

                // CreateSubKey also creates missing parent keys.
                if (keyDfsExists == null) keyDfsExists = rootKey.CreateSubKey(@"SOFTWARE\" + nombre, RegistryKeyPermissionCheck.ReadWriteSubTree);
                keyDfsExists.SetValue(clave, valor);
                keyDfsExists.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a plain string; returns empty when the key or value is missing and throws
        /// ExceptionMessage MOD_READ_REGISTRY_KEY on any registry error.
        /// </summary>
        public static string LeerRegistroNoEncriptado(string nombre, string clave)
        {
            try
            {
                string result = string.Empty;
                RegistryKey rootKey = Registry.LocalMachine;
                // Opened with write access even though it only reads.
                RegistryKey keyDfsExists = rootKey.OpenSubKey(@"SOFTWARE\" + nombre, true);

                // A missing key is not an error; callers treat empty as "not present".
                if (keyDfsExists == null)
                    result = string.Empty;
                else
                {
                    // Convert.ToString turns a missing value (null) into an empty string and other
                    // value kinds into their text.
                    result = Convert.ToString(keyDfsExists.GetValue(clave));
                    keyDfsExists.Close();
                }
                return result;
            }
            catch (Exception)
            {
                // The code is the module one even when an application key is read.
                throw new ExceptionMessage(Convert.ToInt32( ERROR.MOD_READ_REGISTRY_KEY ));
            }
        }
        
        /// <summary>
        /// Same identifier that ModificarModulo appends to every keycode, so callers can pass it to
        /// ComprobarLicencia as the CPU.
        /// </summary>
        public static string LeerCPU ()
        {
          return LicenseValidator.ObtenerIdentificativoPC();                
        }

        /// <summary>
        /// Shows the evaluation form for the current state: trial shows used and maximum days, not
        /// activated or error shows the form with the maximum only and may then end the process;
        /// other states show nothing.
        /// </summary>
        private void VerFormularioEstado()
        {
            switch (Estado)
            {
                // Only the plain PRUEBA value shows the trial form.
                case ESTADO.PRUEBA:
                    FrmEvaluacion frm = new FrmEvaluacion(usosGastados, maxUsos);
                    frm.ShowDialog();
                    break;
                // Both states share the activation form and the closing step.
                case ESTADO.NO_ACTIVADO:
                case ESTADO.ERROR:
                    FrmEvaluacion frmActivar = new FrmEvaluacion(maxUsos);
                    frmActivar.ShowDialog();
                    // Does nothing unless cerrarAplicacion is true.
                    CerrarAplicacion();
                    break;
            }
        }
        
        /// <summary>
        /// Writes SOFTWARE\&lt;modulo&gt;\keycode as the encrypted text of module name, three-digit
        /// state and PC id; example: "DFS_LST" with ACTIVADO (102) becomes "DFS_LST102" followed by
        /// the identifier.
        /// </summary>
        private static void ModificarModulo(string modulo, ESTADO estado)
        {
            try
            {
                // Fills the shared cache on first use so later calls and ObtenerEstado compare
                // against the same identifier.
                if (string.IsNullOrEmpty(motherboardId)) motherboardId = LicenseValidator.ObtenerIdentificativoPC();
                // The layout must match ObtenerEstado's parse: name length, then three digits,
                // then the rest.
                string valorNuevo = modulo + Convert.ToInt32(estado).ToString() + motherboardId;
                // The module name is also the registry key name, so each module has its own key.
                EscribirRegistroEncriptado(modulo, "keycode", valorNuevo);
            }
            catch (ExceptionMessage e)
            {
                // ExceptionMessage is rethrown so its specific code is not replaced by the generic
                // one below.
                throw e;                
            }
            catch (Exception)
            {
                // Any other failure becomes MOD_CREATE_STRING_TO_WRITE.
                throw new ExceptionMessage(Convert.ToInt32( ERROR.MOD_CREATE_STRING_TO_WRITE ));
            }
        }

        /// <summary>
        /// Encrypts a string with the native routine and returns the output buffer as uppercase hex
        /// without separators.
        /// </summary>
        private static string EncriptarClave(string valor)
        {
            try
            {
                // Four output bytes are reserved per input character; an empty string gives an
                // empty array, so output[0] throws and the result is an ENCRYPT error.
                byte[] output = new byte[valor.Length * 4];
                int outputlen = 0;
                // The returned status and outputlen are not read; the hex text is built from the
                // whole buffer.
                Encrypt(valor, ref output[0], ref outputlen, cryp_E, cryp_N);
                // BitConverter.ToString gives "AB-CD-..." and removing the dashes leaves two hex
                // digits per byte.
                string result = BitConverter.ToString(output).Replace("-", string.Empty);
                // Every run of eight zero hex digits is removed, which includes the zero-filled
                // unused words at the end of the buffer.
                return result.Replace("00000000", string.Empty);
            }
            catch (DllNotFoundException)
            {
                // A missing native DLL gets its own code so it can be told apart from an
                // encryption failure.
                throw new ExceptionMessage(Convert.ToInt32( ERROR.DLL_NOT_FOUND ));
            }
            catch (Exception)
            {
                throw new ExceptionMessage(Convert.ToInt32( ERROR.ENCRYPT ));
            }
        }

        /// <summary>
        /// Inverse of EncriptarClave: it rebuilds integer words from the hex text, runs the native
        /// Decrypt and returns the ASCII result without NUL characters.
        /// </summary>
        private static string DesencriptarClave(string valor)
        {
            try
            {
                // Sized by character count, which is more than the one entry per eight characters
                // that the loop fills.
                Int32[] sBufferIn = new Int32[valor.Length];
                string str;
                string str2;
                int num;
                // One output byte per input character is reserved.
                byte[] bufferOut = new byte[valor.Length];
                int ptrLongOutput = 0;
                int longInput = 0;
                // Consumes eight hex digits (one 32-bit word) per step; a length that is not a
                // multiple of eight makes Substring throw, which becomes a DECRYPT error.
                for (int i = 0; i < valor.Length; i += 8)
                {
                    // The eight digits are four bytes in memory order as written by
                    // BitConverter.ToString.
                    str = valor.Substring(i, 8);
                    str2 = "";
                    // Reversing the byte pairs turns memory order into a number; example:
                    // "78563412" becomes "12345678", parsed as 0x12345678.
                    str2 = str2 + str.Substring(6, 2);
                    str2 = str2 + str.Substring(4, 2);
                    str2 = str2 + str.Substring(2, 2);
                    str2 = str2 + str.Substring(0, 2);
                    // Non-hex characters make Parse throw, which also ends as DECRYPT.
                    num = int.Parse(str2, System.Globalization.NumberStyles.HexNumber);
                    sBufferIn[longInput] = num;
                    longInput++;
                }
                // E, D and N are the same constants as in EncriptarClave, plus decryp_D.
                Decrypt(sBufferIn, sBufferIn.GetLength(0), ref bufferOut[0], ref ptrLongOutput, cryp_E, decryp_D, cryp_N);
                // The buffer is read as ASCII, so only 7-bit text comes back unchanged.
                string str3 = Encoding.ASCII.GetString(bufferOut);
                // Unused buffer bytes are zero and are removed here.
                return str3.Replace("\0", string.Empty);
            }
            catch (DllNotFoundException)
            {
                throw new ExceptionMessage(Convert.ToInt32( ERROR.DLL_NOT_FOUND ));
            }
            catch (Exception)
            {
                throw new ExceptionMessage(Convert.ToInt32( ERROR.DECRYPT ));
            }
        }

        /// <summary>
        /// Encrypts a value and stores it under HKLM\SOFTWARE\&lt;nombre&gt;, creating the key when
        /// absent; failures raise ExceptionMessage with an application or module code chosen by key
        /// name.
        /// </summary>
        private static void EscribirRegistroEncriptado(string nombre, string clave, string valor)
        {
            try
            {
                RegistryKey rootKey = Registry.LocalMachine;
                RegistryKey keyDfsExists;
                
                // These three names are opened with an explicit permission check instead of the
                // writable flag; the other names use writable = true.
                if (nombre == "SOF_DCM" || nombre == "Winplux_mcd" || nombre == "Winplux_rem")
                    keyDfsExists = rootKey.OpenSubKey(@"SOFTWARE\" + nombre, RegistryKeyPermissionCheck.ReadWriteSubTree);
                else
                    keyDfsExists = rootKey.OpenSubKey(@"SOFTWARE\" + nombre, true);
                // A key that could not be opened is created with read-write access.
                if (keyDfsExists == null) keyDfsExists = rootKey.CreateSubKey(@"SOFTWARE\" + nombre, RegistryKeyPermissionCheck.ReadWriteSubTree);
                // Encryption runs before SetValue, so a native failure leaves the existing value
                // untouched.
                string valorEncriptado = EncriptarClave(valor);
                keyDfsExists.SetValue(clave, valorEncriptado);
                keyDfsExists.Close();
            }
            catch (ExceptionMessage e)
            {
                throw e;
            }
            catch (Exception)
            {
                // Application date keys report WX_WRITE_REGISTRY_KEY; every other name, including
                // module keys, reports MOD_WRITE_REGISTRY_KEY.
                if ("Winplux".Equals(nombre) || "Winplux_IND".Equals(nombre) || "Winplux_mcd".Equals(nombre) || "Winplux_rem".Equals(nombre))
                    throw new ExceptionMessage(Convert.ToInt32(ERROR.WX_WRITE_REGISTRY_KEY));
                else
                    throw new ExceptionMessage(Convert.ToInt32(ERROR.MOD_WRITE_REGISTRY_KEY));
            }
        }
        
        /// <summary>
        /// Reads and decrypts a value; a missing key, missing value or empty text returns an empty
        /// string, which callers treat as "never written".
        /// </summary>
        private static string LeerRegistroEncriptado(string nombre, string clave)
        {
            try
            {
                string result;
                RegistryKey rootKey = Registry.LocalMachine;
                RegistryKey keyDfsExists;

                // These names are opened with a read-only permission check; the others are opened
                // writable.
                if (nombre == "Winplux_mcd" || nombre == "SOF_DCM" || nombre == "REM_CTL" || nombre == "Winplux_rem")
                    keyDfsExists = rootKey.OpenSubKey(@"SOFTWARE\" + nombre, RegistryKeyPermissionCheck.ReadSubTree);
                else
                    keyDfsExists = rootKey.OpenSubKey(@"SOFTWARE\" + nombre, true);

                // Callers rely on empty here: PrimeraInstalacion writes the date, ObtenerEstado
                // starts the trial check.
                if (keyDfsExists == null) 
                    result = string.Empty;
                else
                {
                    // Convert.ToString maps a missing value to an empty string.
                    string valorEncriptado = Convert.ToString(keyDfsExists.GetValue(clave));
                    // Decryption is skipped for empty text, so no native call is made for absent
                    // values.
                    if (string.IsNullOrEmpty(valorEncriptado))
                        result = string.Empty;
                    else
                        result = DesencriptarClave(valorEncriptado);
                    keyDfsExists.Close();
                }
                return result;
            }
            catch (ExceptionMessage e)
            {
                throw e;
            }
            catch (Exception)
            {
                // Same split of codes as the write helper: application date keys get
                // WX_READ_REGISTRY_KEY, everything else MOD_READ_REGISTRY_KEY.
                if ("Winplux".Equals(nombre) || "Winplux_IND".Equals(nombre) || "Winplux_mcd".Equals(nombre) || "Winplux_rem".Equals(nombre))
                    throw new ExceptionMessage(Convert.ToInt32(ERROR.WX_READ_REGISTRY_KEY));
                else
                    throw new ExceptionMessage(Convert.ToInt32(ERROR.MOD_READ_REGISTRY_KEY));
            }
        }

        /// <summary>
        /// Reads the MX installation date of an application key; errors propagate unchanged.
        /// </summary>
        private static string LeerClavePrincipal(string nombre)
        {
            try
            {
                return LeerRegistroEncriptado(nombre, "MX");
            }
            catch (Exception e)
            {
                throw e;
            }
        }
                
        /// <summary>
        /// Deletes one value; a missing key is skipped, and DeleteValue with false does not throw
        /// on a missing value.
        /// </summary>
        private static void BorrarClaveRegistro(string nombre, string clave)
        {
            try
            {
                RegistryKey rootKey = Registry.LocalMachine;
                RegistryKey keyDfsExists = rootKey.OpenSubKey(@"SOFTWARE\" + nombre, true);

                if (keyDfsExists != null)
                {
                    // The false argument makes a missing value a no-op.
                    keyDfsExists.DeleteValue(clave, false);
                    keyDfsExists.Close();
                }
            }
            catch (ExceptionMessage e)
            {
                throw e;
            }
            catch (Exception)
            {
                throw new ExceptionMessage(Convert.ToInt32( ERROR.DELETE_REGISTRY_KEY ));
            }
        }
        /// <summary>
        /// Deletes a whole key with all subkeys; a missing key makes DeleteSubKeyTree throw, which
        /// surfaces as DELETE_REGISTRY_KEY.
        /// </summary>
        public static void BorrarClaveRegistro(string nombre)
        {
            try
            {
                RegistryKey rootKey = Registry.LocalMachine;
                // Removes every value and subkey beneath SOFTWARE\<nombre>.
                rootKey.DeleteSubKeyTree(@"SOFTWARE\" + nombre);
            }
            catch (ExceptionMessage e)
            {
                throw e;
            }
            catch (Exception)
            {
                throw new ExceptionMessage(Convert.ToInt32( ERROR.DELETE_REGISTRY_KEY ));
            }
        }
        
        /// <summary>
        /// Checks a module and returns its state; on success codigoError is 0, on any failure the
        /// state becomes ERROR and the exception's code, or -1, is returned, with the form shown in
        /// both paths when verFormulario is true.
        /// </summary>
        public ModuloInfo AccederModulo(string modulo, bool verFormulario)
        {
            // Default result; the try block overwrites it before returning.
            ModuloInfo infoModulo = new ModuloInfo(-1, ESTADO.ERROR, "");
            try
            {
                // Set before the check, so a not-activated or error form reached from this method
                // never ends the process.
                CerraAplicacion = false;
                // Fixes the trial at 90 days for every module checked through this method.
                MaxUsos = 90;
                ProductName = modulo;

                // Se obtiene el estado del módulo o de lo contrario se crea en modo prueba.
                infoModulo.estadoModulo = ObtenerEstado();
                // Marks success only after ObtenerEstado returned without throwing.
                infoModulo.codigoError = 0;
                if (verFormulario)
                    VerFormularioEstado();

                return infoModulo;
            }
            catch (ExceptionMessage e)
            {
                // Sets usosGastados to maxUsos as well, so the form shows zero days left.
                SetEstado = ESTADO.ERROR;
                if (verFormulario)
                    VerFormularioEstado();
                LogManager.EscribirErrorAcceso(modulo, e.Message);
                return new ModuloInfo(e.Codigo, ESTADO.ERROR, e.Message);
            }
            catch (Exception e)
            {
                SetEstado = ESTADO.ERROR;
                if (verFormulario)
                    VerFormularioEstado();
                LogManager.EscribirErrorAcceso(modulo, e.Message);
                return new ModuloInfo(-1, ESTADO.ERROR, e.Message);
            }
        }

        /// <summary>
        /// Builds a plain-text, high-priority message with product, state, maximum days and
        /// machine, user and domain names, and sends it asynchronously over SMTP with SSL on port
        /// 587.
        /// </summary>
        public void EnviarCorreo()
        {
            try
            {
                // The addresses and credentials are fixed in this method.
                MailMessage mensaje = new MailMessage();
                mensaje.From = new MailAddress("remitente@licencias.example");
                mensaje.To.Add(new MailAddress("soporte@licencias.example"));
                // productName and estado are the values left by the latest AccederModulo call.
                mensaje.Subject = "Licencia " + productName;
                // Lines are separated with "\n" only.
                string body = "Producto:       " + productName +
                    "\nEstado:         " + estado.ToString() +
                    "\nMax usos:       " + maxUsos +
                    "\n-----------------------------------------" +
                    "\nNombre equipo:  " + Environment.MachineName +
                    "\nNombre usuario: " + Environment.UserName +
                    "\nDominio:        " + Environment.UserDomainName + "";
                mensaje.Body = body;
                mensaje.IsBodyHtml = false;
                mensaje.Priority = MailPriority.High;
                // Host, port and SSL are set in code rather than read from configuration.
                SmtpClient smtp = new SmtpClient();
                smtp.Host = "smtp.gmail.com";
                smtp.Port = 587;
                smtp.EnableSsl = true;
                smtp.Credentials = new System.Net.NetworkCredential("SMTP_USER", "SMTP_PASSWORD");
                // The message is passed as the user state and comes back in the completion event.
                Object userState = mensaje;
                //*** Asi envía correctamente el mail
                smtp.SendCompleted += new SendCompletedEventHandler(smtp_SendCompleted);
                // Returns before sending finishes; errors from the send itself reach only the
                // completion handler, not the catch below.
                smtp.SendAsync(mensaje, userState);
                //*** Fin código que envía con éxito
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Computes trial progress from the MX date of the application key: elapsed days go into
        /// usosGastados and the state becomes PRUEBA, or NO_ACTIVADO once MaxUsos days have passed;
        /// bad or missing dates throw ExceptionMessage.
        /// </summary>
        private void VerificarPeriodoPruebas()
        {
            try
            {
                // These names match the ones PrimeraInstalacion writes for installer values "1",
                // "2" and "3".
                string nombre = "Winplux";
                if (productName == "SOF_IND") nombre = "Winplux_IND";
                if (productName == "SOF_DCM") nombre = "Winplux_mcd";
                if (productName == "REM_CTL") nombre = "Winplux_rem";
                // Decrypted date text, or empty when never written.
                string clave = LeerClavePrincipal(nombre);
                // No installation date means no trial can be computed, and AccederModulo reports
                // the error state.
                if (string.IsNullOrEmpty(clave)) throw new ExceptionMessage(Convert.ToInt32( ERROR.WX_REGISTRY_KEY_NOT_FOUND ));
                
                // Only a placeholder; TryParse overwrites it.
                DateTime dia = DateTime.Now;
                // Parsed with the current culture, the same culture whose date separator was used
                // when PrimeraInstalacion wrote the value.
                bool parse = DateTime.TryParse(clave, out dia);
                // Cut-off moment: now minus MaxUsos days.
                DateTime usoPresente = DateTime.Now.Subtract(new TimeSpan(maxUsos, 0, 0, 0, 0));
                // Checked after the cut-off is computed; an unparseable date ends here.
                if (!parse) throw new ExceptionMessage(Convert.ToInt32( ERROR.WX_READ_INVALID_FORMAT ));

                // Example: MaxUsos 90 and a date 95 days ago puts the date before the cut-off, so
                // the trial is over.
                if (usoPresente >= dia)
                    SetEstado = ESTADO.NO_ACTIVADO;
                else
                {
                    // Whole days elapsed; example: a date 10 days ago gives 10, so UsosRestantes
                    // becomes 80.
                    usosGastados = DateTime.Now.Subtract(dia).Days;
                    // A date in the future, including later the same day, is rejected.
                    if (usosGastados < 0 || (usosGastados == 0 && dia.Ticks > DateTime.Now.Ticks)) throw new ExceptionMessage(Convert.ToInt32( ERROR.WX_READ_WRONG_VALUE ));
                    SetEstado = ESTADO.PRUEBA;
                }
            }
            catch (ExceptionMessage e)
            {
                throw e;
            }
            catch (Exception)
            {
                throw new ExceptionMessage(Convert.ToInt32( ERROR.WX_READ_INVALID_FORMAT ));
            }
        }
        
        /// <summary>
        /// Decides the module state and writes it back to the module's keycode; under two UI code
        /// pages every module is free, otherwise the keycode or the trial date decides.
        /// </summary>
        private ESTADO ObtenerEstado()
        {
            // The ANSI code page of the current UI culture selects a path that never touches the
            // registry.
            if (Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage == 936 ||
                     Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage == 950)
            {
                // An instance already ACTIVADO stays so; anything else becomes GRATIS, which makes
                // UsosRestantes -1.
                if (Estado != ESTADO.ACTIVADO)
                    SetEstado = ESTADO.GRATIS;
                return Estado;
            }
            else
            {
                // Every failure in the registry path ends as an ExceptionMessage.
                try
                {
                    // Missing keycode means the module was never written, so the trial date
                    // decides.
                    string clave = LeerRegistroEncriptado(productName, "keycode");
                    //Not Found
                    if (string.IsNullOrEmpty(clave))
                        VerificarPeriodoPruebas(); //lanza excepcion
                    else
                    {
                        // Keycode layout from ModificarModulo: name, three-digit state, PC id; a
                        // value shorter than name plus three makes Substring throw and becomes
                        // MOD_READ_INVALID_FORMAT.
                        string productId = clave.Substring(0, productName.Length);
                        // Non-numeric state digits also end as MOD_READ_INVALID_FORMAT.
                        int modo = Convert.ToInt32(clave.Substring(productName.Length, 3));
                        // Everything after the state digits is the stored PC identifier.
                        string motherboardIdKey = clave.Substring(productName.Length + 3).Trim();

                        // Validación para realizar copia de ficheros
                        if (string.IsNullOrEmpty(motherboardId)) motherboardId = LicenseValidator.ObtenerIdentificativoPC();
                        // The PC identifier is compared first, so a keycode copied from another
                        // machine fails with MOD_READ_WRONG_ID_PC even if the module name also
                        // differs.
                        if (motherboardIdKey.CompareTo(motherboardId.Trim()) != 0) throw new ExceptionMessage(Convert.ToInt32(ERROR.MOD_READ_WRONG_ID_PC));

                        // Ordinal-insensitive CompareTo under the current culture, requiring the
                        // same text as productName.
                        if (productId.CompareTo(productName) != 0) throw new ExceptionMessage(Convert.ToInt32( ERROR.MOD_READ_WRONG_ID_MODULO ));

                        // Stored GRATIS becomes PRUEBA without a date check; the trial modes run
                        // VerificarPeriodoPruebas, which sets PRUEBA or NO_ACTIVADO rather than
                        // the hardware or PC trial values, so those are rewritten as 100 or 103
                        // below.
                        if (modo == Convert.ToInt32(ESTADO.GRATIS)) SetEstado = ESTADO.PRUEBA;
                        else if (modo == Convert.ToInt32(ESTADO.PRUEBA)) VerificarPeriodoPruebas(); //lanza excepcion
                        else if (modo == Convert.ToInt32(ESTADO.ACTIVADO)) SetEstado = ESTADO.ACTIVADO;
                        else if (modo == Convert.ToInt32(ESTADO.NO_ACTIVADO)) SetEstado = ESTADO.NO_ACTIVADO;
                        else if (modo == Convert.ToInt32(ESTADO.ACTIVADO_VT800_HW)) SetEstado = ESTADO.ACTIVADO_VT800_HW;
                        else if (modo == Convert.ToInt32(ESTADO.ACTIVADO_VT800_PC)) SetEstado = ESTADO.ACTIVADO_VT800_PC;
                        else if (modo == Convert.ToInt32(ESTADO.PRUEBA_VT800_HW)) VerificarPeriodoPruebas(); //lanza excepcion
                        else if (modo == Convert.ToInt32(ESTADO.PRUEBA_VT800_PC)) VerificarPeriodoPruebas();
                        else if (modo == Convert.ToInt32(ESTADO.ACTIVADO_IND)) SetEstado = ESTADO.ACTIVADO_IND;
                        else if (modo == Convert.ToInt32(ESTADO.ACTIVADO_DCM)) SetEstado = ESTADO.ACTIVADO_DCM;
                        else if (modo == Convert.ToInt32(ESTADO.ACTIVADO_REM)) SetEstado = ESTADO.ACTIVADO_REM;
                        else throw new ExceptionMessage(Convert.ToInt32( ERROR.MOD_READ_WRONG_STATE ));
                    }
                    // Writes the resolved state back, so an expired trial is stored as NO_ACTIVADO
                    // and later reads skip the date check.
                    ModificarModulo(productName, Estado);
                    return Estado;
                }
                catch (ExceptionMessage e)
                {
                    throw e;
                }
                catch (Exception)
                {
                    throw new ExceptionMessage(Convert.ToInt32( ERROR.MOD_READ_INVALID_FORMAT ));
                }
            }
        }
        
        /// <summary>
        /// Ends the current process immediately when cerrarAplicacion is true; Kill skips normal
        /// shutdown, so unsaved work and pending handlers are lost.
        /// </summary>
        private void CerrarAplicacion()
        {
            if (cerrarAplicacion)
            {
                System.Diagnostics.Process apl = System.Diagnostics.Process.GetCurrentProcess();
                // Kill does not return control to the form loop.
                apl.Kill();
            }
        }

        /// <summary>
        /// Completion handler for EnviarCorreo; with an empty body, the outcome of the send is not
        /// acted on.
        /// </summary>
        private void smtp_SendCompleted(object sender, AsyncCompletedEventArgs e)
        {
        }

    }
}

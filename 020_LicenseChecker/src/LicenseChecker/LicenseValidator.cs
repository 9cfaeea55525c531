using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Management;
using System.Runtime.InteropServices;

namespace LicenseChecker
{
    /// <summary>
   /// Clase que se encarga de del cliente que realiza la petición de activación de licencia.
   /// </summary>
    public class LicenseValidator
    {
        private const int TIMER_LECTURA = 10;
        private const int TIMER_ESCRITURA = 5;
        private const int TIMER_CONEXION_SERVIDOR = 20;
        private const int TIMER_CONEXION_CLIENTE = 20;
        private const int PUERTO_Tx_Rx = 20248;
        // Servidor de licencias: variable de entorno DFS_LICENCIAS (por defecto este equipo)
        private static readonly string IP_SERVIDOR = Environment.GetEnvironmentVariable("DFS_LICENCIAS") ?? "127.0.0.1";
        private static readonly string IP_SERVIDOR_DALBEBEX = IP_SERVIDOR;
        private byte[] mensaje;
        #region DLLs
        [DllImport("commL.dll", EntryPoint = "ClientConnectFromEx2")]
        private static extern int ClientConnectFromEx2(string sDirBal, int iPuertoBal, string sDirPC, int iPuertoPC, string sRutaLogs, int iTimer);

        [DllImport("commL.dll", EntryPoint = "ClientCloseEx2")]
        private static extern int ClientCloseEx2(int iClientHandle, string sRutaLogs);

        [DllImport("commL.dll", EntryPoint = "StopReceiving")]
        private static extern int StopReceiving(int iServerHandle, string sRutaLogs);

        [DllImport("commL.dll", EntryPoint = "SendMessageEx2")]
        private static extern int SendMessageEx2(int iClientHandle, byte[] sSendBuffer, int iLongBuffer, string sRutaLogs, int iTimer, bool bTransformacion);

        [DllImport("commL.dll", EntryPoint = "ReadMessageEx2")]
        private static extern int ReadMessageEx2(int iServerHandle, byte[] sMsgRXm, int piLongMsgRX, string sRutaLogs, int iTimer, bool bTransformacion);

        [DllImport("dibalcrypt.dll", EntryPoint = "GenerateKeys")]
        private static extern void GenerateKeys(ref int myE, ref int myN, ref int myD);

        [DllImport("dibalcrypt.dll", EntryPoint = "Encrypt")]
        private static extern int Encrypt(string sBufferIn, ref byte sBufferOut, ref int ptrLongOutput, int destE, int destN);

        [DllImport("dibalcrypt.dll", EntryPoint = "Decrypt")]
        private static extern int Decrypt(byte[] sBufferIn, int longInput, ref byte bufferOut, ref int ptrLongOutput, int myE, int myD, int myN);
        #endregion
        #region Atributos
        private int claveCliente_E = 0;
        private int claveCliente_N = 0;
        private int claveCliente_D = 0;
        private int claveServidor_E = 0;
        private int claveServidor_N = 0;
        internal struct ResultOut
        {
            internal int codError;
            internal int idModulo;
            internal string msgError;
            internal ResultOut(int _codError, int _idModulo, string _msgError)
            {
                this.codError = _codError;
                this.idModulo = _idModulo;
                this.msgError = _msgError;
            }
        }
        private Random random = new Random();
        #endregion

        #region constructor
        /// <summary>
        /// Constructor por defecto de la clase
        /// </summary>
        public LicenseValidator()
        { }
        #endregion
        #region metodos privados
        
       /// <summary>
        /// Obtiene un array de bytes a partir de una cadena unicode
       /// </summary>
       /// <param name="sCadena">Parámetro cadena</param>
       /// <param name="bConCero">Parámetro bConCero</param>
       /// <returns>Devuelve un array de bytes</returns>
        private static byte[] ConvertirCadenaEnBytes(string sCadena, bool bConCero)
        {
            try
            {
                byte[] aBytes = Encoding.GetEncoding(Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage).GetBytes(sCadena);
                byte[] aBytesConCero = new byte[aBytes.Length + 1];
                Buffer.BlockCopy(aBytes, 0, aBytesConCero, 0, aBytes.Length);
                if (bConCero) return aBytesConCero;

                return aBytes;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

       /// <summary>
        /// Recibe array de bytes y el nuevo tamaño, y ajusta el array
       /// </summary>
       /// <param name="oldArray">Parámetro oldArray</param>
       /// <param name="newSize">Parámetro newSize</param>
       /// <returns></returns>
        private static Array ResizeArray(Array oldArray, int newSize)
        {
            try
            {
                int iOldSize = oldArray.Length;

                Type elementType = oldArray.GetType().GetElementType();
                Array newArray = Array.CreateInstance(elementType, newSize);
                int iCopyLength = Math.Min(iOldSize, newSize);

                if (iCopyLength > 0) Array.Copy(oldArray, newArray, iCopyLength);

                return newArray;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Abre una conexion
        /// </summary>
        /// <param name="ipServidor">Parámetro ipServidor</param>
        /// <param name="puertoServidor">Parámetro puertoServidor</param>
        /// <param name="ipPc">Parámetro ipPc</param>
        /// <param name="puertoPC">Parámetro puertoPC</param>
        /// <param name="rutaLogs">Parámetro rutaLogs</param>
        /// <param name="timerConexionCliente">Parámetro timerConexionCliente</param>
        /// <returns></returns>
        private int AbrirConexion(string ipServidor, int puertoServidor, string ipPc, int puertoPC, string rutaLogs, int timerConexionCliente)
        {
            try
            {
                int iClientHandle = ClientConnectFromEx2(ipServidor, puertoServidor, ipPc, puertoPC, rutaLogs, timerConexionCliente);

                if (iClientHandle <= 0)
                {
                    iClientHandle = -(Math.Abs(iClientHandle) + 100);
                    throw new ExceptionMessage(iClientHandle);
                }

                return iClientHandle;
            }
            catch (DllNotFoundException)
            {
                throw new ExceptionMessage(-1);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Genera clave del cliente para encriptación de mensajes
        /// </summary>
        /// <returns>Devuelve cadena con mensaje a encriptar</returns>
        private string GenerarMensajeClavePublicaCliente()
        {
            try
            {
                GenerateKeys(ref claveCliente_E, ref claveCliente_N, ref claveCliente_D);

                StringBuilder builderMensaje = new StringBuilder();

                builderMensaje.Append("KEY:E=" + Convert.ToString(claveCliente_E));
                builderMensaje.Append(",N=" + Convert.ToString(claveCliente_N) + ",");

                builderMensaje.Append(GetRandomString(256 - builderMensaje.Length));

                return Convert.ToString(builderMensaje);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Genera clave del cliente para envío de mensajes
        /// </summary>
        /// <returns>Devuelve cadena con mensaje</returns>
        internal string SacaMensajeClavePublicaCliente()
        {
            try
            {
                GenerateKeys(ref claveCliente_E, ref claveCliente_N, ref claveCliente_D);

                StringBuilder builderMensaje = new StringBuilder();

                builderMensaje.Append("KEY:E=" + Convert.ToString(claveCliente_E));
                builderMensaje.Append(",N=" + Convert.ToString(claveCliente_N) + ",");
                builderMensaje.Append(Convert.ToString(claveCliente_D).Length);
                builderMensaje.Append(Convert.ToString(claveCliente_D));
                builderMensaje.Append(GetRandomString(256 - builderMensaje.Length));

                return Convert.ToString(builderMensaje);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Genera una cedena aleatoria.
        /// </summary>
        /// <param name="size">Parametro size</param>
        /// <param name="lowerCase">Parametro lowerCase</param>
        /// <returns>Devuelve cadena aleatoria</returns>
        private string RandomString(int size, bool lowerCase)
        {
            try
            {
                StringBuilder builder = new StringBuilder();
                char ch;
                for (int i = 0; i < size; i++)
                {
                    ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
                    builder.Append(ch);
                }
                if (lowerCase)
                    return builder.ToString().ToLower();
                return builder.ToString();
            }
            catch (Exception)
            {
                return new string('0',size);
            }
        }

        /// <summary>
        /// Genera cadena de longitud indicada con números y letras aleatorios
        /// </summary>
        /// <param name="longitud">Parámetro longitud</param>
        /// <returns>Devuelve cadena de longitud indicada</returns>
        private string GetRandomString(int longitud)
        {
            try
            {
                StringBuilder sb = new StringBuilder(longitud);

                Boolean upper = false;
                Boolean append = false;
                for (int i = 0; i < longitud; i++)
                {
                    if (!append)
                    {
                        sb.Append(RandomString(1, upper));
                        append = true;
                    }
                    else
                    {
                        sb.Append(random.Next(0, 9));
                        append = false;
                    }
                    if (!upper)
                        upper = true;
                    else
                        upper = false;
                }

                return sb.ToString();
            }
            catch (Exception)
            {
                return new string('0',longitud);
            }
        }

        /// <summary>
        /// Cerrar la conexion
        /// </summary>
        /// <param name="iClientHandle">Parámetro iClientHandle</param>
        /// <param name="rutaLogs">Parámetro rutaLogs</param>
        /// <returns>Devuelve 1 si la conexión se ha cerrado correctamente</returns>
        private int CerrarConexion(int iClientHandle, string rutaLogs)
        {
            try
            {
                int iErrorCierreConexion = -1;
                for (int i = 0; i < 2; i++)
                {
                    if (iClientHandle > 0) iErrorCierreConexion = ClientCloseEx2(iClientHandle, rutaLogs);
                    else iErrorCierreConexion = 1;

                    if (iErrorCierreConexion == 1)
                    {
                        iClientHandle = 0;
                        i = 2;
                    }
                }

                if (iErrorCierreConexion < 0)
                {
                    iErrorCierreConexion = -(Math.Abs(iErrorCierreConexion) + 140);
                    throw new ExceptionMessage(iErrorCierreConexion);
                }

                return iErrorCierreConexion;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Envia un mensaje a través de la conexión indicada
        /// </summary>
        /// <param name="iClientHandle">Parámetro iClientHandle</param>
        /// <param name="mensaje">Parámetro mensaje</param>
        /// <param name="rutaLogs">Parámetro rutaLogs</param>
        /// <param name="timerEscritura">Parámetro timerEscritura</param>
        /// <param name="traducir">Parámetro traducir</param>
        /// <returns></returns>
        private int EnviaMensaje(int iClientHandle, byte[] mensaje, string rutaLogs, int timerEscritura, bool traducir)
        {
            try
            {
                int iSendMessage = 0;
                iSendMessage = SendMessageEx2(iClientHandle, mensaje, mensaje.Length, rutaLogs, timerEscritura, traducir);

                if (iSendMessage <= 0)
                {
                    iSendMessage = -(Math.Abs(iSendMessage) + 120);
                    throw new ExceptionMessage(iSendMessage);
                }

                return iSendMessage;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        
        /// <summary>
        /// Lee mensaje del cliente
        /// </summary>
        /// <param name="iServerHandle">Parámetro iServerHandle</param>
        /// <param name="rutaLogs">Parámetro rutaLogs</param>
        /// <param name="longitud">Parámetro longitud</param>
        /// <param name="timerEscritura">Parámetro timerEscritura</param>
        /// <param name="traducir">Parámetro traducir</param>
        /// <returns></returns>
        private int LeeMensaje(int iServerHandle, string rutaLogs, int longitud, int timerEscritura, bool traducir)
        {
            try
            {
                int iReadMessage = 0;
                mensaje = new byte[longitud];
                iReadMessage = ReadMessageEx2(iServerHandle, mensaje, longitud, rutaLogs, timerEscritura, traducir);

                if (iReadMessage <= 0)
                {
                    iReadMessage = -(Math.Abs(iReadMessage) + 130);
                    throw new ExceptionMessage(iReadMessage);
                }

                return iReadMessage;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Lee mensaje de cierre
        /// </summary>
        /// <param name="iServerHandle">Parámetro iServerHandle</param>
        /// <param name="rutaLogs">Parámetro rutaLogs</param>
        /// <param name="longitud">Parámetro longitud</param>
        /// <param name="timerEscritura">Parámetro timerEscritura</param>
        /// <param name="traducir">Parámetro traducir</param>
        /// <returns></returns>
        private int LeerCierre(int iServerHandle, string rutaLogs, int longitud, int timerEscritura, bool traducir)
        {
            try
            {
                int iReadMessage = 0;
                mensaje = new byte[longitud];
                iReadMessage = ReadMessageEx2(iServerHandle, mensaje, longitud, rutaLogs, timerEscritura, traducir);

                if (iReadMessage != -2)
                {
                    iReadMessage = -(Math.Abs(iReadMessage) + 130);
                    throw new ExceptionMessage(iReadMessage);
                }

                return iReadMessage;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
       
       /// <summary>
        /// Obtiene claves del servidor (E,N) desdeencriptadas
       /// </summary>
        /// <param name="mensajeServidor">Parámetro mensajeServidor</param>
        private void ObtenerClavesServidor(string mensajeServidor)
        {
            char[] caracteres = {'=',','};

            try
            {
                string[] parametros = mensajeServidor.Split(caracteres);

                claveServidor_E = Convert.ToInt32(parametros[1]);
                claveServidor_N = Convert.ToInt32(parametros[3]);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

       /// <summary>
        /// Obtiene claves del servidor (E,N) propias
       /// </summary>
        private void ObtenerClavesServidor()
        {
            claveServidor_E = 14875;
            claveServidor_N = 87415843;
        }

        /// <summary>
        /// Desencriptar mensaje recibido del servidor
        /// </summary>
        /// <param name="mensajeServidor">Parámetro mensajeServidor</param>
        /// <returns></returns>
        private string Desencriptar(byte[] mensajeServidor)
        {
            String sMsgencriptado = string.Empty;
            try
            {
                byte[] aBufferOut = new byte[800];
                int ptrLongOutput = 0;
                Decrypt(mensajeServidor, mensajeServidor.GetLength(0), ref aBufferOut[0], ref ptrLongOutput, claveCliente_E, claveCliente_D, claveCliente_N);

                foreach (byte bScript in aBufferOut)
                    sMsgencriptado += Convert.ToChar(bScript).ToString();

                return sMsgencriptado;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        
        /// <summary>
        /// Encriptar mensaje para el servidor previo tratamiento del mensaje a fin de cumplir con los requisitos de del protocolo de comunicaciones.
        /// </summary>
        /// <param name="mensaje">Parámetro mensaje</param>
        /// <param name="tipo">Parámetro tipo</param>
        /// <returns></returns>
        private byte[] Encriptar(string mensaje, string tipo)
        {
            byte[] aBufferOut = new byte[800];
            int ptrLongOutput = 0;
            String sMensajeMaquillado = string.Empty;
            String sTipo = string.Empty;
            String sEspacios = string.Empty;
            int iEspacios = 0;

            try
            {
                switch (tipo)
                {
                    case "DAT":
                    case "VT8":
                    case "DCM":
                    case "REM":
                    case "IND":
                        sTipo = ObtenerIdentificativoPC();
                        iEspacios = 20 - sTipo.Length;
                        for (int i = 0; i < iEspacios; i++) sEspacios += " ";
                        sMensajeMaquillado = tipo + sEspacios + sTipo + mensaje + GetRandomString(79);
                        break;
                    case "OFF":
                        sTipo = ObtenerIdentificativoPC();
                        iEspacios = 20 - sTipo.Length;
                        for (int i = 0; i < iEspacios; i++) sEspacios += " ";
                        sMensajeMaquillado = tipo + sEspacios + sTipo + mensaje + GetRandomString(53);
                        break;
                    case "FIN":
                        sMensajeMaquillado = "FIN" + GetRandomString(125);
                        break;
                }

                switch (tipo)
                {
                    case "OFF":
                        Encrypt(sMensajeMaquillado, ref aBufferOut[0], ref ptrLongOutput, claveCliente_E, claveCliente_N);
                        break; 
                    default:
                        Encrypt(sMensajeMaquillado, ref aBufferOut[0], ref ptrLongOutput, claveServidor_E, claveServidor_N);
                        break;
                }

                aBufferOut = (byte[])ResizeArray(aBufferOut, ptrLongOutput);

                return aBufferOut;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        
        /// <summary>
        /// Encriptar mensaje para el servidor previo tratamiento del mensaje a fin de cumplir con los requisitos de del protocolo de comunicaciones.
        /// </summary>
        /// <param name="mensaje">Parámetro mensaje</param>
        /// <param name="serialCPU">Parámetro serialCPU</param>
        /// <param name="tipo">Parámetro tipo</param>
        /// <returns></returns>
        private byte[] Encriptar(string mensaje, string serialCPU, string tipo)
        {
            byte[] aBufferOut = new byte[800];
            int ptrLongOutput = 0;
            String sMensajeMaquillado = string.Empty;
            String sEspacios = string.Empty;
           
            int iEspacios = 0;

            try
            {
                switch (tipo)
                {
                    case "DAT":
                    case "VT8":
                    case "OFF":
                    case "DCM":
                    case "REM":
                    case "IND":
                        iEspacios = 20 - serialCPU.Length;
                        for (int i = 0; i < iEspacios; i++) sEspacios += " ";
                        sMensajeMaquillado = tipo + sEspacios + serialCPU + mensaje + GetRandomString(79);
                        break;
                    case "FIN":
                        sMensajeMaquillado = "FIN" + GetRandomString(125);
                        break;
                }

                switch (tipo)
                {
                    case "OFF":
                        Encrypt(sMensajeMaquillado, ref aBufferOut[0], ref ptrLongOutput, claveCliente_E, claveCliente_N);
                        break; 
                    default:
                        Encrypt(sMensajeMaquillado, ref aBufferOut[0], ref ptrLongOutput, claveServidor_E, claveServidor_N);
                        break;
                }

                aBufferOut = (byte[])ResizeArray(aBufferOut, ptrLongOutput);

                return aBufferOut;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

         /// <summary>
         /// Prepara estructura con respuesta de activación de licencia
        /// </summary>
        /// <param name="mensaje">Parámetro mensaje</param>
        /// <returns>Devuelve estructura con respuesta de activación de licencia</returns>
        private ResultOut ObtenerRespuesta(string mensaje)
        {
            ResultOut res;
            res = new ResultOut();
            try
            {
                res.codError = Convert.ToInt32(mensaje.Substring(3, 2));
                res.idModulo = Convert.ToInt32(mensaje.Substring(5, 4));
                res.msgError = ExceptionMessage.DameError(res.codError);

                if (res.codError == 1 || res.codError == 2 || res.codError == 9 || res.codError == 10)
                    throw new ExceptionMessage(res.codError);

                return res;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Comprobar si el mensaje es mensaje de error
        /// </summary>
        /// <returns>Devuelve booleano dependiendo si el mensaje es mensaje de error o no</returns>
        private bool EsMensajeError()
        {
            String sMsgencriptado = string.Empty;
            try
            {
                foreach (byte bScript in mensaje)
                    sMsgencriptado += Convert.ToChar(bScript).ToString();

                if (sMsgencriptado.Substring(0, 3) == "RES") throw new ExceptionMessage(Convert.ToInt32(sMsgencriptado.Substring(3, 2)));
                else return false;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region Metodos internos
        /// <summary>
        /// Obtener el identificador del serial del procesador del PC.
        /// </summary>
        /// <returns>Devuelve cadena con Identificativo del PC.</returns>
        internal static string ObtenerIdentificativoPC()
        {
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_Processor");

                string identPC = string.Empty;
                foreach (ManagementObject wmi_HD in searcher.Get())
                {
                    identPC = Convert.ToString(wmi_HD.GetPropertyValue("ProcessorId"));
                }
                return identPC;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
       
        /// <summary>
        /// Activar licencia en SW vienjo del SW que hace FrameWork
        /// </summary>
        /// <param name="licencia">Parámetro Licencia</param>
        /// <param name="ipPc">Parámetro ipPc</param>
        /// <param name="rutaLogs">Parámetro rutaLogs</param>
        /// <returns>Devuelve la estructura de res</returns>
        internal ResultOut ActiveLicense(string licencia, string ipPc, string rutaLogs, string tipo)
        {
            int iClientHandle = 0;
            ResultOut res = new ResultOut(-1, -1, "");
            try
            {
                // Abrir conexion con el servidor
                iClientHandle = AbrirConexion(IP_SERVIDOR, PUERTO_Tx_Rx, ipPc, PUERTO_Tx_Rx, rutaLogs, TIMER_CONEXION_SERVIDOR);

                //Encriptar
                EnviaMensaje(iClientHandle, ConvertirCadenaEnBytes(GenerarMensajeClavePublicaCliente(), false), rutaLogs, TIMER_ESCRITURA, false); //false Para que no realice conversiones del texto que se le pase al método de encriptar

                //Obtener la información encriptada del cliente
                LeeMensaje(iClientHandle, rutaLogs, 256, TIMER_ESCRITURA, false);//false Para que no realice conversiones del texto recibido

                //Si no se recibe un error, se comprueba si esta es el mensaje que contiene las claves
                if (!EsMensajeError()) ObtenerClavesServidor(Desencriptar(mensaje));

                //Encriptar la licencia que se queiere activar
                EnviaMensaje(iClientHandle, Encriptar(licencia, tipo), rutaLogs, TIMER_ESCRITURA, false);//false Para que no realice conversiones del texto que se le pase al método de encriptar

                //Obtener respuesta del servidor al tratar de activar la licencia
                LeeMensaje(iClientHandle, rutaLogs, 256, TIMER_ESCRITURA, false);//false Para que no realice conversiones del texto recibido

                //Obtener respuesta al intentar activar la licencia, para la local o online
                res = ObtenerRespuesta(Desencriptar(mensaje));

                //Realizar el cierre del mensaje
                EnviaMensaje(iClientHandle, Encriptar("", "FIN"), rutaLogs, TIMER_ESCRITURA, false);
                LeerCierre(iClientHandle, rutaLogs, 256, TIMER_ESCRITURA, false);

                //Cerrar la conexión
                CerrarConexion(iClientHandle, rutaLogs);
                return res;
            }
            catch (DllNotFoundException)
            {
                throw new ExceptionMessage(300);
            }
            catch (ExceptionMessage exc)
            {
                CerrarConexion(iClientHandle, rutaLogs);
                res.codError = exc.Codigo;
                res.msgError = exc.Message;
                return res;
            }
            catch (Exception exc)
            {
                CerrarConexion(iClientHandle, rutaLogs);
                res.msgError = exc.Message;
                return res;
            }
        }

        /// <summary>
        /// Activar licencia en modo OFFLINE
        /// </summary>
        /// <param name="licencia">Parámetro Licencia</param>
        /// <returns>Devuelve cadena con respuesta</returns>
        internal byte[] ActiveLicense(string licencia)
        {
            byte[] mensajeEncriptado;
            try
            {
                byte[] claves = ConvertirCadenaEnBytes(SacaMensajeClavePublicaCliente(), false);
                ObtenerClavesServidor();
                byte[] mensajeLicencia = Encriptar(licencia, "OFF");
                mensajeEncriptado = new byte[claves.Length + mensajeLicencia.Length];
                for(int i=0; i<=claves.Length - 1; i++)
                {
                    mensajeEncriptado[i] = claves[i];
                }  
                for (int i = 0; i <= mensajeLicencia.Length - 1; i++)
                {
                    mensajeEncriptado[i+claves.Length] = mensajeLicencia[i];
                }
                return mensajeEncriptado;
            }
            catch (Exception) { return new byte[1]; }
        }

        /// <summary>
        /// Activar licencia en SW vienjo del SW que hace FrameWork
        /// </summary>
        /// <param name="objLicencia">Parámetro licencia</param>
        /// <param name="ipPc">Parámetro ipPc</param>
        /// <param name="rutaLogs">Parámetro rutaLogs</param>
        /// <param name="tipo">Parámetro tipo</param>
        /// <returns>Devuelve la estructura de res</returns>
        internal ResultOut ActiveLicense(Licencia objLicencia, string ipPc, string rutaLogs, string tipo)
        {
            int iClientHandle = 0;
            ResultOut res = new ResultOut(-1, -1, "");
            try
            {
                // Abrir conexion con el servidor
                claveCliente_E = objLicencia.ClaveCliente_E;
                claveCliente_N = objLicencia.ClaveCliente_N;
                claveCliente_D = objLicencia.ClaveCliente_D;

                iClientHandle = AbrirConexion(IP_SERVIDOR_DALBEBEX, PUERTO_Tx_Rx, ipPc, PUERTO_Tx_Rx, rutaLogs, TIMER_CONEXION_SERVIDOR);

                //Encriptar
                EnviaMensaje(iClientHandle, objLicencia.ClavesPublicasCliente, rutaLogs, TIMER_ESCRITURA, false); //false Para que no realice conversiones del texto que se le pase al método de encriptar

                //Obtener la información encriptada del cliente
                LeeMensaje(iClientHandle, rutaLogs, 256, TIMER_ESCRITURA, false);//false Para que no realice conversiones del texto recibido

                //Si no se recibe un error, se comprueba si esta es el mensaje que contiene las claves
                if (!EsMensajeError()) ObtenerClavesServidor(Desencriptar(mensaje));

                //Encriptar la licencia que se queiere activar
                EnviaMensaje(iClientHandle, Encriptar(objLicencia.CodigoLicencia, objLicencia.CPU, tipo), rutaLogs, TIMER_ESCRITURA, false);//false Para que no realice conversiones del texto que se le pase al método de encriptar

                //Obtener respuesta del servidor al tratar de activar la licencia
                LeeMensaje(iClientHandle, rutaLogs, 256, TIMER_ESCRITURA, false);//false Para que no realice conversiones del texto recibido

                //Obtener respuesta al intentar activar la licencia, para la local o online
                res = ObtenerRespuesta(Desencriptar(mensaje));

                //Realizar el cierre del mensaje
                EnviaMensaje(iClientHandle, Encriptar("", "FIN"), rutaLogs, TIMER_ESCRITURA, false);
                LeerCierre(iClientHandle, rutaLogs, 256, TIMER_ESCRITURA, false);

                //Cerrar la conexión
                CerrarConexion(iClientHandle, rutaLogs);
                return res;
            }
            catch (DllNotFoundException)
            {
                throw new ExceptionMessage(300);
            }
            catch (ExceptionMessage exc)
            {
                CerrarConexion(iClientHandle, rutaLogs);
                res.codError = exc.Codigo;
                res.msgError = exc.Message;
                return res;
            }
            catch (Exception exc)
            {
                CerrarConexion(iClientHandle, rutaLogs);
                res.msgError = exc.Message;
                return res;
            }
        }
        #endregion

        /// <summary>
        /// Encriptar mensaje para el servidor incluyendo la respuesta a la captura de clave.
        /// </summary>
        /// <param name="mensaje">Parámetro mensaje</param>
        /// <param name="serialCPU">Parámetro serialCPU</param>
        /// <param name="vuelta">Parámetro vuelta</param>
        /// <param name="res">Parámetro res</param>
        /// <param name="tipo">Parámetro tipo</param>
        /// <returns></returns>
        internal byte[] Encriptar(string mensaje, string serialCPU, string vuelta, ResultOut res, string tipo)
        {
            byte[] aBufferOut = new byte[800];
            int ptrLongOutput = 0;
            String sMensajeMaquillado = string.Empty;
            String sEspacios = string.Empty;
            String sRueda = string.Empty;
            int iEspacios = 0;
            try
            {
                switch (tipo)
                {
                    case "DAT":
                    case "VT8":
                    case "OFF":
                    case "DCM":
                    case "REM":
                    case "IND":
                        iEspacios = 20 - serialCPU.Length;
                        for (int i = 0; i < iEspacios; i++) sEspacios += " ";
                        sMensajeMaquillado = tipo + sEspacios + serialCPU + mensaje + GetRandomString(79);
                        break;
                    case "RES":
                        iEspacios = 20 - serialCPU.Length;
                        for (int i = 0; i < iEspacios; i++) sEspacios += " ";
                        String sRes = res.codError.ToString() + "," + res.idModulo.ToString() + "," + res.msgError + ",";
                        iEspacios = 40 - sRes.Length;
                        for (int i = 0; i < iEspacios; i++) sRueda += " ";
                        sMensajeMaquillado = tipo + sEspacios + serialCPU + mensaje + vuelta + sRueda + sRes + GetRandomString(13);
                        break; 
                    case "FIN":
                        sMensajeMaquillado = "FIN" + GetRandomString(125);
                        break;
                }

                switch (tipo)
                {
                    case "OFF":
                    case "RES":
                        Encrypt(sMensajeMaquillado, ref aBufferOut[0], ref ptrLongOutput, claveCliente_E, claveCliente_N);
                        break;
                    default:
                        Encrypt(sMensajeMaquillado, ref aBufferOut[0], ref ptrLongOutput, claveServidor_E, claveServidor_N);
                        break;
                }

                aBufferOut = (byte[])ResizeArray(aBufferOut, ptrLongOutput);

                return aBufferOut;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Obtiene un array de bytes a partir de una cadena unicode
        /// </summary>
        /// <param name="sCadena">Parámetro cadena</param>
        /// <param name="bConCero">Parámetro bConCero</param>
        /// <returns>Devuelve un array de bytes</returns>
        internal byte[] ConvertirCadenaEnArrayBytes(string sCadena, bool bConCero)
        {
            return ConvertirCadenaEnBytes(sCadena, bConCero);
        }
        
    }//LicenseValidator
}//LicenseChecker

/*
 * Helpers shared by the scale workers: the transport to the scales through commL (client socket
 * to the scale's PuertoRecepcion, server socket on the PC's PuertoEnvio where the scale connects
 * back; one 130-byte record per message), the fixed-width formatting of record fields (numbers,
 * padding, bytes in the ANSI code page, decimals, dates) and the lookups of the PC address and the
 * scale settings. It extends the CS1000 helpers so that the workers reach both under one name.
 * Offline, records are not sent but written through Comunicador.GuardarRegistroOffline.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using FuncionesCom;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public class FuncionesComunes : ComunicacionesCS1000.FuncionesComunes
    {
        public const int LONGITUD_REGISTRO = 130;

        #region commL
        [DllImport("commL.dll", EntryPoint = "ClientConnectFromEx2")]
        private static extern int ClientConnectFromEx2(string sDirBal, int iPuertoBal, string sDirPC, int iPuertoPC, string sRutaLogs, int iTimer);

        [DllImport("commL.dll", EntryPoint = "ClientCloseEx2")]
        private static extern int ClientCloseEx2(int iClientHandle, string sRutaLogs);

        [DllImport("commL.dll", EntryPoint = "SendMessageEx2")]
        private static extern int SendMessageEx2(int iClientHandle, byte[] sSendBuffer, int iLongBuffer, string sRutaLogs, int iTimer, bool bTransformacion);

        [DllImport("commL.dll", EntryPoint = "ReadMessageEx2")]
        private static extern int ReadMessageEx2(int iServerHandle, byte[] sMsgRXm, int piLongMsgRX, string sRutaLogs, int iTimer, bool bTransformacion);

        [DllImport("commL.dll", EntryPoint = "StopReceiving")]
        private static extern int StopReceiving(int iServerHandle, string sRutaLogs);

        [DllImport("commL.dll", EntryPoint = "ServerOpenEx2")]
        private static extern int ServerOpenEx2(string sDirPC, int iPuertoPC, string sRutaLogs, int iTimer);

        [DllImport("commL.dll", EntryPoint = "ServerCloseEx2")]
        private static extern int ServerCloseEx2(int iServerHandle, int iModo, string sRutaLogs);
        #endregion

        /// <summary>
        /// Address of the PC (dat_empresa.Dir_IP) as ANSI bytes ending in 0; null until ObtenerIpPC
        /// reads it.
        /// </summary>
        public static byte[] IpEmpresa;

        private static string Limpiar(string s) { return (s ?? string.Empty).Replace("\0", string.Empty).Trim(); }

        #region Transporte
        public static int AbrirConexionCliente(Balanza oBalanza, IDbConnection oConexion, LogApp oLog, string sRutaLog)
        {
            if (IpEmpresa == null)
                ObtenerIpPC(oConexion, oLog);
            return AbrirConexionCliente(oBalanza, ConvertirBytesEnCadena(IpEmpresa, oLog), oLog, sRutaLog);
        }

        /// <summary>
        /// Connects to the scale (DirIPBalanza:PuertoRecepcion) from the PC address; returns the
        /// handle, or 0 or less when the scale does not accept.
        /// </summary>
        public static int AbrirConexionCliente(Balanza oBalanza, string sIpPC, LogApp oLog, string sRutaLog)
        {
            int h = ClientConnectFromEx2(Limpiar(oBalanza.DirIPBalanza), oBalanza.PuertoRecepcion, Limpiar(sIpPC), 0, sRutaLog, ConfiguracionApp.TIMER_CONEXION_CLIENTE);
            if (h <= 0 && oLog != null)
                oLog.GuardaLog("Error al abrir la conexión cliente con la balanza " + oBalanza.DirIPBalanza + ":" + oBalanza.PuertoRecepcion + " (" + h + ")");
            return h;
        }

        public static int AbrirConexionCliente(Balanza oBalanza, string sIpPC, LogApp oLog, byte[] bRutaLog)
        {
            return AbrirConexionCliente(oBalanza, sIpPC, oLog, ConvertirBytesEnCadena(bRutaLog, oLog));
        }

        /// <summary>
        /// Listens on the PC address at the scale's PuertoEnvio, where the scale connects to send
        /// its records; retries while the port cannot be opened, until bParar is set. Returns the
        /// handle, or 0 when none could be opened.
        /// </summary>
        public static int AbrirConexionServidor(Balanza oBalanza, IDbConnection oConexion, LogApp oLog, string sRutaLog, ref bool bParar)
        {
            if (IpEmpresa == null)
                ObtenerIpPC(oConexion, oLog);
            string sIpPC = ConvertirBytesEnCadena(IpEmpresa, oLog);
            for (int i = 0; i < 3 && !bParar; i++)
            {
                int h = ServerOpenEx2(Limpiar(sIpPC), oBalanza.PuertoEnvio, sRutaLog, ConfiguracionApp.TIMER_CONEXION_SERVIDOR);
                if (h > 0)
                    return h;
                if (oLog != null)
                    oLog.GuardaLog("Error al abrir la conexión servidor en " + sIpPC + ":" + oBalanza.PuertoEnvio + " (" + h + ")");
                System.Threading.Thread.Sleep(500);
            }
            return 0;
        }

        public static void EnviarRegistroABalanza(ref int iClientHandle, string sRegistro, Balanza oBalanza, string sIpPC, LogApp oLog, string sRutaLog, bool bOffline, Comunicador oComunicador)
        {
            if (bOffline)
            {
                Comunicador.GuardarRegistroOffline(sRegistro);
                return;
            }
            EnviarRegistroABalanza(ref iClientHandle, ConvertirCadenaEnBytes(sRegistro, false, oLog), oBalanza, sIpPC, oLog, sRutaLog, false, oComunicador);
        }

        public static void EnviarRegistroABalanza(ref int iClientHandle, string sRegistro, Balanza oBalanza, string sIpPC, LogApp oLog, byte[] bRutaLog, bool bOffline, Comunicador oComunicador)
        {
            EnviarRegistroABalanza(ref iClientHandle, sRegistro, oBalanza, sIpPC, oLog, ConvertirBytesEnCadena(bRutaLog, oLog), bOffline, oComunicador);
        }

        public static void EnviarRegistroABalanza(ref int iClientHandle, byte[] bRegistro, Balanza oBalanza, string sIpPC, LogApp oLog, byte[] bRutaLog, bool bOffline, Comunicador oComunicador)
        {
            EnviarRegistroABalanza(ref iClientHandle, bRegistro, oBalanza, sIpPC, oLog, ConvertirBytesEnCadena(bRutaLog, oLog), bOffline, oComunicador);
        }

        /// <summary>
        /// Sends one record (a multiple of 130 bytes) on the client handle; throws when the scale
        /// does not take it.
        /// </summary>
        public static void EnviarRegistroABalanza(ref int iClientHandle, byte[] bRegistro, Balanza oBalanza, string sIpPC, LogApp oLog, string sRutaLog, bool bOffline, Comunicador oComunicador)
        {
            if (bRegistro == null || bRegistro.Length == 0)
                return;
            if (bOffline)
            {
                Comunicador.GuardarRegistroOffline(ConvertirBytesEnCadena(bRegistro, oLog));
                return;
            }
            // A record shorter than its 130-byte blocks (a PB ending in 0) is completed with zero bytes.
            if (bRegistro.Length % LONGITUD_REGISTRO != 0)
                Array.Resize(ref bRegistro, bRegistro.Length + LONGITUD_REGISTRO - bRegistro.Length % LONGITUD_REGISTRO);
            int iResultado = SendMessageEx2(iClientHandle, bRegistro, bRegistro.Length, sRutaLog, ConfiguracionApp.TIMER_ESCRITURA, false);
            if (iResultado <= 0)
            {
                if (oLog != null)
                    oLog.GuardaLog("Error al enviar el registro a la balanza " + oBalanza.DirIPBalanza + " (" + iResultado + "): " + ConvertirBytesEnCadena(bRegistro, oLog));
                throw new Exception("Error al enviar el registro a la balanza " + oBalanza.DirIPBalanza);
            }
        }

        /// <summary>
        /// As EnviarRegistroABalanza, but first reopens the client connection when the handle is
        /// not open.
        /// </summary>
        public static void EnviarRegistroABalanzaComprobandoSocket(ref int iClientHandle, string sRegistro, Balanza oBalanza, string sIpPC, LogApp oLog, byte[] bRutaLog, bool bOffline, Comunicador oComunicador)
        {
            if (!bOffline && iClientHandle <= 0)
                iClientHandle = AbrirConexionCliente(oBalanza, sIpPC, oLog, ConvertirBytesEnCadena(bRutaLog, oLog));
            EnviarRegistroABalanza(ref iClientHandle, sRegistro, oBalanza, sIpPC, oLog, bRutaLog, bOffline, oComunicador);
        }

        public static void EnviarRegistroABalanzaComprobandoSocket(ref int iClientHandle, byte[] bRegistro, Balanza oBalanza, string sIpPC, LogApp oLog, byte[] bRutaLog, bool bOffline, Comunicador oComunicador)
        {
            if (!bOffline && iClientHandle <= 0)
                iClientHandle = AbrirConexionCliente(oBalanza, sIpPC, oLog, bRutaLog);
            EnviarRegistroABalanza(ref iClientHandle, bRegistro, oBalanza, sIpPC, oLog, bRutaLog, bOffline, oComunicador);
        }

        /// <summary>
        /// Reads one record from the scale on the server handle: "" when nothing came within
        /// TIMER_LECTURA or the read was cancelled; the handle becomes 0 when the scale closed.
        /// </summary>
        public static string LeerRegistroDeBalanza(ref int iServerHandle, Balanza oBalanza, IDbConnection oConexion, LogApp oLog, string sRutaLog, ref bool bParar, Comunicador oComunicador)
        {
            if (iServerHandle <= 0 || bParar)
                return string.Empty;
            byte[] bBuffer = new byte[LONGITUD_REGISTRO];
            int iLeidos = ReadMessageEx2(iServerHandle, bBuffer, bBuffer.Length, sRutaLog, ConfiguracionApp.TIMER_LECTURA, false);
            if (iLeidos > 0)
                return ConvertirBytesEnCadena(bBuffer.Take(iLeidos).ToArray(), oLog);
            if (iLeidos == -2)
            {
                // The scale closed its connection.
                ServerCloseEx2(iServerHandle, 0, sRutaLog);
                iServerHandle = 0;
            }
            return string.Empty;
        }

        public static bool CancelarLectura(ref int iServerHandle, LogApp oLog, string sRutaLog)
        {
            if (iServerHandle <= 0)
                return true;
            return StopReceiving(iServerHandle, sRutaLog) >= 0;
        }

        public static void CerrarConexionCliente(ref int iClientHandle, LogApp oLog, string sRutaLog)
        {
            if (iClientHandle > 0)
                ClientCloseEx2(iClientHandle, sRutaLog);
            iClientHandle = 0;
        }

        /// <summary>
        /// iModo 0 closes only the connection of the scale, 1 also the listening socket.
        /// </summary>
        public static void CerrarConexionServidor(ref int iServerHandle, int iModo, LogApp oLog, string sRutaLog)
        {
            if (iServerHandle > 0)
                ServerCloseEx2(iServerHandle, iModo, sRutaLog);
            iServerHandle = 0;
        }
        #endregion

        #region Formato
        private static Encoding Ansi { get { return Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage); } }

        /// <summary>
        /// The number in iLongitud digits with leading zeros (a negative one with '-' first); a
        /// longer number keeps its last iLongitud digits.
        /// </summary>
        public static string ConvertirEnteroEnCadena(long lNumero, int iLongitud, LogApp oLog)
        {
            string s = Math.Abs(lNumero).ToString(CultureInfo.InvariantCulture);
            int iDigitos = lNumero < 0 ? iLongitud - 1 : iLongitud;
            s = s.Length > iDigitos ? s.Substring(s.Length - iDigitos) : s.PadLeft(iDigitos, '0');
            return lNumero < 0 ? "-" + s : s;
        }

        public static string RellenarCadenaConCeros(string sCadena, int iLongitud, LogApp oLog)
        {
            return (sCadena ?? string.Empty).PadRight(iLongitud, '0');
        }

        public static byte[] RellenarCadenaConCeros(byte[] bCadena, int iLongitud, LogApp oLog)
        {
            return Rellenar(bCadena, iLongitud, (byte)'0');
        }

        public static string RellenarCadenaConBlancos(string sCadena, int iLongitud, LogApp oLog)
        {
            return (sCadena ?? string.Empty).PadRight(iLongitud, ' ');
        }

        public static byte[] RellenarCadenaConBlancos(byte[] bCadena, int iLongitud, LogApp oLog)
        {
            return Rellenar(bCadena, iLongitud, (byte)' ');
        }

        private static byte[] Rellenar(byte[] bCadena, int iLongitud, byte bRelleno)
        {
            bCadena = bCadena ?? new byte[0];
            if (bCadena.Length >= iLongitud)
                return bCadena;
            byte[] b = new byte[iLongitud];
            Buffer.BlockCopy(bCadena, 0, b, 0, bCadena.Length);
            for (int i = bCadena.Length; i < iLongitud; i++)
                b[i] = bRelleno;
            return b;
        }

        /// <summary>
        /// Splits a text into two lines of half the width, breaking at the last blank that fits
        /// in the first line, and pads both with blanks: the result is iLongitud long.
        /// </summary>
        public static string SepararCadenaConBlancos(string sCadena, int iLongitud, LogApp oLog)
        {
            sCadena = sCadena ?? string.Empty;
            int iLinea = iLongitud / 2;
            if (sCadena.Length > iLinea)
            {
                int iCorte = sCadena.LastIndexOf(' ', iLinea);
                if (iCorte > 0)
                    sCadena = sCadena.Substring(0, iCorte).PadRight(iLinea, ' ') + sCadena.Substring(iCorte + 1);
            }
            sCadena = sCadena.PadRight(iLongitud, ' ');
            return sCadena.Substring(0, iLongitud);
        }

        /// <summary>
        /// Bytes of the text in the ANSI code page; bConCero adds a closing 0 byte.
        /// </summary>
        public static byte[] ConvertirCadenaEnBytes(string sCadena, bool bConCero, LogApp oLog)
        {
            byte[] b = Ansi.GetBytes(sCadena ?? string.Empty);
            if (!bConCero)
                return b;
            byte[] bCero = new byte[b.Length + 1];
            Buffer.BlockCopy(b, 0, bCero, 0, b.Length);
            return bCero;
        }

        public static string ConvertirBytesEnCadena(byte[] bCadena, LogApp oLog)
        {
            return bCadena == null ? string.Empty : Ansi.GetString(bCadena);
        }

        /// <summary>
        /// A field of digits with iDecimales implied decimals ("001250", 2 gives 12.50); sSigno
        /// "-" makes it negative.
        /// </summary>
        public static decimal ConvertirCadenaEnDecimal(string sCadena, int iDecimales, string sSigno)
        {
            decimal d = ConvertirCadenaEnDecimal(sCadena, iDecimales);
            return sSigno == "-" ? -d : d;
        }

        public static decimal ConvertirCadenaEnDecimal(string sCadena, int iDecimales)
        {
            decimal d = decimal.Parse(sCadena.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
            for (int i = 0; i < iDecimales; i++)
                d /= 10;
            return d;
        }

        /// <summary>
        /// A scale date yyMMddHHmm; Persian under DFS with the Persian culture.
        /// </summary>
        public static DateTime ConvertirCadenaEnDateTime(string sCadena, Balanza.TIPO_BALANZA oTipoBalanza)
        {
            int iAnio = 2000 + Convert.ToInt32(sCadena.Substring(0, 2));
            int iMes = Convert.ToInt32(sCadena.Substring(2, 2));
            int iDia = Convert.ToInt32(sCadena.Substring(4, 2));
            int iHora = Convert.ToInt32(sCadena.Substring(6, 2));
            int iMinuto = Convert.ToInt32(sCadena.Substring(8, 2));
            if (DatosComunes.DFS && DatosComunes.CulturaPersa)
                return new PersianCalendar().ToDateTime(iAnio - 2000 + 1400, iMes, iDia, iHora, iMinuto, 0, 0);
            return new DateTime(iAnio, iMes, iDia, iHora, iMinuto, 0);
        }

        /// <summary>
        /// The current time with the Persian calendar's year, month and day in its fields.
        /// </summary>
        public static DateTime GetCurrentDateTimePersa()
        {
            return ConvertToFarsi(DateTime.Now);
        }

        public static DateTime ConvertToFarsi(DateTime dtFecha)
        {
            PersianCalendar pc = new PersianCalendar();
            return new DateTime(pc.GetYear(dtFecha), pc.GetMonth(dtFecha), pc.GetDayOfMonth(dtFecha), dtFecha.Hour, dtFecha.Minute, dtFecha.Second);
        }

        /// <summary>
        /// The date as text in the given format, with each run of d, M or y written as that part of
        /// its Persian date (a run of one or two y keeps the year's last two digits), so a Persian
        /// day such as 31 of month 2 is written too; the other letters format the date.
        /// </summary>
        public static string ConvertToFarsi(DateTime dtFecha, string sFormato)
        {
            PersianCalendar pc = new PersianCalendar();
            return dtFecha.ToString(System.Text.RegularExpressions.Regex.Replace(sFormato, "d+|M+|y+", m => "'" + (m.Value[0] == 'd' ? pc.GetDayOfMonth(dtFecha) : m.Value[0] == 'M' ? pc.GetMonth(dtFecha) : pc.GetYear(dtFecha) % (m.Length > 2 ? 10000 : 100)).ToString(new string('0', m.Length)) + "'"));
        }

        /// <summary>
        /// EAN check digit (weights 3 and 1 from the right) of the code without it.
        /// </summary>
        public static string GetDigitoControl(string sCodigo)
        {
            int iSuma = 0;
            for (int i = 0; i < sCodigo.Length; i++)
                iSuma += (sCodigo[sCodigo.Length - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);
            return ((10 - iSuma % 10) % 10).ToString();
        }
        #endregion

        #region Consultas
        /// <summary>
        /// Reads the PC address (dat_empresa.Dir_IP) and keeps it in IpEmpresa.
        /// </summary>
        public static byte[] ObtenerIpPC(IDbConnection oConexion, LogApp oLog)
        {
            IDbCommand cmd = oConexion.CreateCommand();
            cmd.CommandText = "SELECT Dir_IP FROM dat_empresa WHERE IdEmpresa = @IdEmpresa";
            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", ConfiguracionApp.ID_EMPRESA);
            object oIp = cmd.ExecuteScalar();
            if (oIp == null || oIp == DBNull.Value)
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "SELECT Dir_IP FROM dat_empresa ORDER BY IdEmpresa LIMIT 1";
                oIp = cmd.ExecuteScalar();
            }
            IpEmpresa = ConvertirCadenaEnBytes(Limpiar(Convert.ToString(oIp)), true, oLog);
            return IpEmpresa;
        }

        /// <summary>
        /// Completes the scale from its dat_balanza row (address, ports, type, display, group,
        /// configuration) and builds its configuration records from dat_configuracion: Z0 and ZA
        /// for SERIE_L, ZH, ZI and the QR records for the others (T7 is set by the builders).
        /// </summary>
        public static Balanza ObtenerDatosBalanza(Balanza oBalanza, IDbConnection oConexion, LogApp oLog)
        {
            DataTable dt = Consultar(oConexion, "SELECT * FROM dat_balanza WHERE IdEmpresa = @IdEmpresa AND IdTienda = @IdTienda AND IdBalanza = @IdBalanza",
                "IdEmpresa", oBalanza.IdEmpresa, "IdTienda", oBalanza.IdTienda, "IdBalanza", oBalanza.IdBalanzaMaestra);
            if (dt.Rows.Count == 0)
                throw new Exception("No existe la balanza " + oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra);
            return Completar(oBalanza, dt.Rows[0], oConexion, oLog);
        }

        public static Balanza ObtenerDatosBalanza(int iBalanzaTradicional, string sDirLogica, string sIP, IDbConnection oConexion, LogApp oLog)
        {
            DataTable dt = Consultar(oConexion, "SELECT * FROM dat_balanza WHERE BalanzaTradicional = @BalanzaTradicional AND DireccionLogica = @DireccionLogica AND Dir_IP = @Dir_IP",
                "BalanzaTradicional", iBalanzaTradicional, "DireccionLogica", sDirLogica, "Dir_IP", sIP);
            Balanza oBalanza = new Balanza();
            if (dt.Rows.Count == 0)
            {
                oBalanza.TipoBalanza = ObtenerTipoBalanza(iBalanzaTradicional);
                oBalanza.DireccionLogica = sDirLogica;
                oBalanza.DirIPBalanza = sIP;
                return oBalanza;
            }
            oBalanza.IdEmpresa = Convert.ToInt32(dt.Rows[0]["IdEmpresa"]);
            oBalanza.IdTienda = Convert.ToInt32(dt.Rows[0]["IdTienda"]);
            oBalanza.IdBalanzaMaestra = Convert.ToInt32(dt.Rows[0]["IdBalanza"]);
            return Completar(oBalanza, dt.Rows[0], oConexion, oLog);
        }

        private static Balanza Completar(Balanza oBalanza, DataRow dr, IDbConnection oConexion, LogApp oLog)
        {
            oBalanza.NombreBalanzaMaestra = Convert.ToString(dr["Nombre"]);
            oBalanza.DirIPBalanza = Convert.ToString(dr["Dir_IP"]);
            oBalanza.DireccionLogica = Convert.ToString(dr["DireccionLogica"]);
            oBalanza.PuertoEnvio = Convert.ToInt32(dr["PuertoEnvio_Tx"]);
            oBalanza.PuertoRecepcion = Convert.ToInt32(dr["PuertoRecepcion_Rx"]);
            oBalanza.TipoBalanza = ObtenerTipoBalanza(Convert.ToInt32(dr["BalanzaTradicional"]));
            if (dr.Table.Columns.Contains("TipoDisplay") && dr["TipoDisplay"] != DBNull.Value)
                oBalanza.TipoDisplay = ObtenerTipoDisplay(Convert.ToInt32(dr["TipoDisplay"]));
            if (dr.Table.Columns.Contains("IdPublicidad") && dr["IdPublicidad"] != DBNull.Value) oBalanza.IdPublicidad = dr["IdPublicidad"];
            if (dr.Table.Columns.Contains("IdGrupoMacros") && dr["IdGrupoMacros"] != DBNull.Value) oBalanza.IdGrupoMacros = dr["IdGrupoMacros"];
            if (dr.Table.Columns.Contains("IdReceta") && dr["IdReceta"] != DBNull.Value) oBalanza.IdReceta = dr["IdReceta"];
            if (dr.Table.Columns.Contains("Grupo") && dr["Grupo"] != DBNull.Value) oBalanza.Grupo = Convert.ToString(dr["Grupo"]);
            if (dr.Table.Columns.Contains("IdConfiguracion") && dr["IdConfiguracion"] != DBNull.Value)
            {
                oBalanza.IdConfiguracion = Convert.ToInt32(dr["IdConfiguracion"]);
                if (DatosComunes.Existe_dat_configuracion(oConexion))
                {
                    DataTable dtConf = Consultar(oConexion, "SELECT * FROM dat_configuracion WHERE IdEmpresa = @IdEmpresa AND IdConfiguracion = @IdConfiguracion",
                        "IdEmpresa", oBalanza.IdEmpresa, "IdConfiguracion", oBalanza.IdConfiguracion);
                    if (dtConf.Rows.Count > 0)
                    {
                        if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                        {
                            oBalanza.Z0 = Registros.GenerarZ0_EnBytes(ref oBalanza, dtConf.Rows[0], oConexion, oLog);
                            oBalanza.ZA = Registros.GenerarZA_EnBytes(oBalanza, dtConf.Rows[0], oConexion, oLog);
                        }
                        else if (oBalanza.TipoBalanza != Balanza.TIPO_BALANZA.PC)
                        {
                            oBalanza.ZH = Registros.GenerarZH_EnBytes(ref oBalanza, dtConf.Rows[0], oConexion, oLog);
                            oBalanza.ZI = Registros.GenerarZI_EnBytes(ref oBalanza, dtConf.Rows[0], oConexion, oLog);
                            oBalanza.QR = Registros.GenerarQR_EnBytes(ref oBalanza, dtConf.Rows[0], oConexion, oLog);
                        }
                    }
                }
            }
            return oBalanza;
        }

        private static DataTable Consultar(IDbConnection oConexion, string sSql, params object[] parametros)
        {
            IDbCommand cmd = oConexion.CreateCommand();
            cmd.CommandText = sSql;
            for (int i = 0; i < parametros.Length; i += 2)
                AccesoDatosGenerico.AddParametro(cmd, (string)parametros[i], parametros[i + 1]);
            DataTable dt = new DataTable();
            using (IDataReader rd = cmd.ExecuteReader())
                dt.Load(rd);
            return dt;
        }

        /// <summary>
        /// dat_balanza.BalanzaTradicional: 0 PC, 1-19 SERIE_L, 20-39 SERIE_H, 40-59 D900, 60 on LP.
        /// </summary>
        public static Balanza.TIPO_BALANZA ObtenerTipoBalanza(int iTipo)
        {
            if (iTipo >= (int)Balanza.TIPO_BALANZA.LP) return Balanza.TIPO_BALANZA.LP;
            if (iTipo >= (int)Balanza.TIPO_BALANZA.D900) return Balanza.TIPO_BALANZA.D900;
            if (iTipo >= (int)Balanza.TIPO_BALANZA.SERIE_H) return Balanza.TIPO_BALANZA.SERIE_H;
            if (iTipo >= (int)Balanza.TIPO_BALANZA.SERIE_L) return Balanza.TIPO_BALANZA.SERIE_L;
            return Balanza.TIPO_BALANZA.PC;
        }

        public static Balanza.TIPO_DISPLAY ObtenerTipoDisplay(int iTipo)
        {
            return (Balanza.TIPO_DISPLAY)iTipo;
        }

        /// <summary>
        /// A table holding the given rows (an empty table when there are none).
        /// </summary>
        public static DataTable CrearTabla(DataRow[] filas)
        {
            if (filas == null || filas.Length == 0)
                return new DataTable();
            DataTable dt = filas[0].Table.Clone();
            foreach (DataRow fila in filas)
                dt.ImportRow(fila);
            return dt;
        }

        /// <summary>
        /// In each scale's list of records, joins the consecutive sMarca records (DL) of the given
        /// logo type (position 7: '1' for the advertising logos, type 4, '2' for the others) into
        /// one entry, so that a logo travels in one message.
        /// </summary>
        public static System.Collections.Hashtable ConcatenarRegistros(int iTipoLogo, System.Collections.Hashtable htRegistros, string sMarca)
        {
            System.Collections.Hashtable htResultado = new System.Collections.Hashtable();
            foreach (System.Collections.DictionaryEntry de in htRegistros)
            {
                List<byte[]> lst = ConcatenarLista(iTipoLogo, ((List<string>)de.Value).Select(r => Encoding.UTF8.GetBytes(r)).ToList(), sMarca);
                htResultado.Add(de.Key, lst.Select(r => Encoding.UTF8.GetString(r)).ToList());
            }
            return htResultado;
        }

        public static System.Collections.Hashtable ConcatenarRegistros_EnBytes(int iTipoLogo, System.Collections.Hashtable htRegistros, string sMarca)
        {
            System.Collections.Hashtable htResultado = new System.Collections.Hashtable();
            foreach (System.Collections.DictionaryEntry de in htRegistros)
                htResultado.Add(de.Key, ConcatenarLista(iTipoLogo, (List<byte[]>)de.Value, sMarca));
            return htResultado;
        }

        private static List<byte[]> ConcatenarLista(int iTipoLogo, List<byte[]> lstRegistros, string sMarca)
        {
            byte bTipo = (byte)(iTipoLogo == 4 ? '1' : '2');
            List<byte[]> lstResultado = new List<byte[]>();
            List<byte> bUnido = null;
            foreach (byte[] reg in lstRegistros)
            {
                bool bDeMarca = reg.Length >= 8 && reg[2] == sMarca[0] && reg[3] == sMarca[1] && reg[7] == bTipo;
                if (bDeMarca && bUnido != null)
                {
                    bUnido.AddRange(reg);
                    continue;
                }
                if (bUnido != null)
                    lstResultado.Add(bUnido.ToArray());
                bUnido = null;
                if (bDeMarca)
                    bUnido = new List<byte>(reg);
                else
                    lstResultado.Add(reg);
            }
            if (bUnido != null)
                lstResultado.Add(bUnido.ToArray());
            return lstResultado;
        }

        public static bool IsValidIpDirection(string sIp)
        {
            IPAddress ip;
            return !string.IsNullOrEmpty(sIp) && sIp.Split('.').Length == 4 && IPAddress.TryParse(sIp, out ip);
        }

        public static bool IsValidName(string sNombre)
        {
            return sNombre != null && sNombre.IndexOfAny(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) < 0;
        }

        /// <summary>
        /// A master address is a logical scale address: one or two digits.
        /// </summary>
        public static bool IsMasterDirection(string sDireccion)
        {
            int i;
            return !string.IsNullOrEmpty(sDireccion) && sDireccion.Length <= 2 && int.TryParse(sDireccion, out i) && i >= 0;
        }

        public static void GuardarValorCampoEmpresa(string sCampo, string sValor)
        {
            IDbCommand cmd = ConfiguracionApp.CONEXION_UPICKER.CreateCommand();
            cmd.CommandText = "UPDATE dat_empresa SET " + sCampo + " = @Valor WHERE IdEmpresa = @IdEmpresa";
            AccesoDatosGenerico.AddParametro(cmd, "Valor", sValor);
            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", ConfiguracionApp.ID_EMPRESA);
            cmd.ExecuteNonQuery();
        }
        #endregion
    }
}

/*
 * Stand-in for commL.dll, the native connection library (not available) through which the PC
 * reaches the scales (021 ComunicacionesL.FuncionesComunes) and the licence server
 * (020 LicenseChecker.LicenseValidator). Plain TCP: a message is the bytes the caller gives, sent
 * as they are; no framing is added. Scale records are fixed 130-byte records, so the scale
 * transport sends and reads exactly 130 bytes per record (a shorter record, e.g. a PB built
 * with a trailing zero, is best padded with zero bytes to 130 by the caller; the stand-in scale
 * cuts a record at its first zero byte, and takes a shorter record followed by one second of
 * silence as it is).
 *
 * Mono maps it with <dllmap dll="commL.dll" target="libcommL.so"/> (stubs/native/dllmap.config).
 * Log paths (sRutaLogs) are accepted and not written. Timers are seconds; <= 0 = no limit.
 * bTransformacion (a Win32 BOOL, i.e. C# bool) is accepted; bytes are never transformed.
 * Handles are ints > 0; every function returns a negative code on failure:
 *   -1 unknown handle / socket error   -2 the peer closed the connection   -3 not connected
 *   -4 net error   -5 connection refused/unreachable   -10 timeout (connect, or no peer for a send)
 *   -12 unexpected peer   -14 bad remote ip   -15 bad local ip   -19 cannot listen   -30 cancelled
 *
 * Functions (P/Invoke signatures as C# declares them):
 *
 * int ClientConnectFromEx2(string sDirBal, int iPuertoBal, string sDirPC, int iPuertoPC,
 *                          string sRutaLogs, int iTimer)
 *     Opens a client connection to sDirBal:iPuertoBal (the scale's rx port, or the licence
 *     server), from the local address sDirPC when it is one of this machine's (iPuertoPC is not
 *     bound: the source port is any free one). Waits iTimer seconds. Returns a client handle > 0.
 *
 * int ServerOpenEx2(string sDirPC, int iPuertoPC, string sRutaLogs, int iTimer)
 *     Opens a server: listens on sDirPC:iPuertoPC (the PC's tx port for that scale; an empty
 *     sDirPC = every local address). Returns at once with a server handle > 0; a scale may
 *     connect from then on (pending connections wait in the backlog). iTimer is not used.
 *
 * int SendMessageEx2(int iHandle, byte[] sSendBuffer, int iLongBuffer, string sRutaLogs,
 *                    int iTimer, bool bTransformacion)
 *     Sends iLongBuffer bytes. On a client handle: to the connected peer. On a server handle: to
 *     the peer connected to it (waiting up to iTimer s for one). Returns iLongBuffer, or < 0.
 *
 * int ReadMessageEx2(int iHandle, byte[] sMsgRX, int iLongMsgRX, string sRutaLogs, int iTimer,
 *                    bool bTransformacion)
 *     Reads one message of iLongMsgRX bytes (130 for a scale record). On a server handle it
 *     first accepts a peer if none is connected. Waits up to iTimer s for each part.
 *     Returns: > 0 bytes read (iLongMsgRX; fewer only if the peer closed or went silent mid-way);
 *       0 nothing arrived within iTimer (no peer, or the peer is silent);
 *      -2 the peer closed the connection (a server handle drops that peer and stays open: the
 *         next read waits for a new connection; a client handle is dead: close it);
 *     -30 the read was cancelled by StopReceiving; other negatives = errors.
 *
 * int StopReceiving(int iHandle, string sRutaLogs)
 *     Cancels the read that is blocked on iHandle in another thread, or, if none is, the next
 *     read on it (that read returns -30 at once). The handle stays open. Returns 1, or -1.
 *
 * int ClientCloseEx2(int iHandle, string sRutaLogs)
 * int ServerCloseEx2(int iHandle, int iModo, string sRutaLogs)
 *     Close a handle whole (either kind: a server handle closes its listening socket and its
 *     peer, whatever iModo says, since callers forget the handle after closing it and then
 *     listen on the same port again). Return 1, or -1 for an unknown handle.
 *
 * For 021 FuncionesComunes: AbrirConexionCliente -> ClientConnectFromEx2(ip scale, rx port,
 * ip PC, tx port, ruta, TIMER_CONEXION_CLIENTE); AbrirConexionServidor -> ServerOpenEx2(ip PC,
 * tx port, ruta, TIMER_CONEXION_SERVIDOR); EnviarRegistroABalanza -> SendMessageEx2(h, 130 bytes,
 * 130, ruta, TIMER_ESCRITURA, false); LeerRegistroDeBalanza -> ReadMessageEx2(h, buf[130], 130,
 * ruta, TIMER_LECTURA, false): 0 -> "" (timeout), -2 -> h = 0 (scale closed the socket);
 * CancelarLectura -> StopReceiving; CerrarConexionCliente/Servidor -> ClientCloseEx2/ServerCloseEx2(h, modo, ruta).
 */
#include "tcp_comun.h"

int ClientConnectFromEx2(const char *sDirBal, int iPuertoBal, const char *sDirPC, int iPuertoPC,
                         const char *sRutaLogs, int iTimer)
{
    int fd, h;
    (void)iPuertoPC; (void)sRutaLogs;
    fd = tc_conectar(sDirBal, iPuertoBal, sDirPC, iTimer);
    if (fd < 0) return fd;
    h = tc_nuevo(TC_CLIENTE, -1, fd);
    if (h < 0) close(fd);
    return h;
}

int ServerOpenEx2(const char *sDirPC, int iPuertoPC, const char *sRutaLogs, int iTimer)
{
    int fd, h;
    (void)sRutaLogs; (void)iTimer;
    fd = tc_escuchar(sDirPC, iPuertoPC);
    if (fd < 0) return fd;
    h = tc_nuevo(TC_SERVIDOR, fd, -1);
    if (h < 0) close(fd);
    return h;
}

int SendMessageEx2(int iHandle, const unsigned char *sSendBuffer, int iLongBuffer,
                   const char *sRutaLogs, int iTimer, int bTransformacion)
{
    tc_handle *t = tc_obtener(iHandle);
    (void)sRutaLogs; (void)bTransformacion;
    if (t == NULL) return TC_ERR_SOCKET;
    return tc_enviar(t, sSendBuffer, iLongBuffer, iTimer);
}

int ReadMessageEx2(int iHandle, unsigned char *sMsgRX, int iLongMsgRX, const char *sRutaLogs,
                   int iTimer, int bTransformacion)
{
    tc_handle *t = tc_obtener(iHandle);
    (void)sRutaLogs; (void)bTransformacion;
    if (t == NULL) return TC_ERR_SOCKET;
    return tc_leer(t, sMsgRX, iLongMsgRX, iTimer, NULL);
}

int StopReceiving(int iHandle, const char *sRutaLogs)
{
    (void)sRutaLogs;
    return tc_cancelar(iHandle);
}

int ClientCloseEx2(int iHandle, const char *sRutaLogs)
{
    (void)sRutaLogs;
    return tc_cerrar(iHandle);
}

int ServerCloseEx2(int iHandle, int iModo, const char *sRutaLogs)
{
    (void)iModo; (void)sRutaLogs;
    return tc_cerrar(iHandle);
}

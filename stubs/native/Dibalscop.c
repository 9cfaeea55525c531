/*
 * Stand-in for the scale register DLL (Dibalscop.dll, not available) that 012 LBS FrmComunicaciones
 * P/Invokes to back up and restore scales. Plain TCP with fixed 130-byte records:
 *  - RegistersSend connects to every scale's IpAddress:rxPort and sends each register as one
 *    130-byte record: the scale's address (masterAddress, 2 digits) followed by the register
 *    text, cut or padded with zero bytes to 130. Returns "OK", or the ips of the scales that
 *    could not be reached, separated by ';' (the text 012 parses).
 *  - ReadRegister / ReadRegisterEx: on the first call (*serverHandle == 0) listen on
 *    pcIpAddress:pcPorRx; where a server of an earlier read loop still listens there and no read
 *    is waiting on it (012 leaves its handle open when an article backup ends at the scale's PB
 *    record), that server is taken over: its old peer is dropped and its handle given to this
 *    caller, so a scale that already connected to it is still read. Then return one 130-byte
 *    record sent by the scale (connecting from
 *    scaleIpAddress) per call: 1 = a record is in 'register', 0 = nothing more to read (the scale
 *    closed its connection after its records, or nothing came within timeOut seconds; the server
 *    is then closed and *serverHandle set to 0); negative = the error codes 012 lists.
 *  - CancelReadRegister closes the server and sets *serverHandle to 0; returns 31 (cancelled).
 *  - StopReceiving cancels a read blocked on the handle in another thread (it then returns 0).
 *  - DataSend returns the text of the last RegistersSend result.
 * Log paths are accepted and not written. Mono maps it with
 * <dllmap dll="Dibalscop.dll" target="libDibalscop.so"/> (stubs/native/dllmap.config).
 */
#include "tcp_comun.h"

#define LARGO_REGISTRO 130

/* Layout of 012's DibalScale and DibalRegister as marshalled by value (strings as char*). */
typedef struct {
    int masterAddress;
    const char *IpAddress;
    int txPort;
    int rxPort;
    const char *model;
    const char *display;
    const char *section;
    int group;
    const char *logsPath;
    const char *backupFile;
} DibalScale;

typedef struct {
    const char *registro;
    int sendCompleted;
} DibalRegister;

static char ultimo_resultado[4096] = "";
static pthread_mutex_t resultado_mutex = PTHREAD_MUTEX_INITIALIZER;

static int enviar_a_balanza(const DibalScale *b, const DibalRegister *regs, int n)
{
    unsigned char rec[LARGO_REGISTRO];
    tc_handle t;
    int i, fd, r = 1;
    size_t l;
    fd = tc_conectar(b->IpAddress, b->rxPort, NULL, 5);
    if (fd < 0) return fd;
    memset(&t, 0, sizeof t);
    t.tipo = TC_CLIENTE; t.fd = fd; t.fd_escucha = -1; t.fd_aviso = -1;
    for (i = 0; i < n && r > 0; i++) {
        memset(rec, 0, sizeof rec);
        rec[0] = (unsigned char)('0' + (b->masterAddress / 10) % 10);
        rec[1] = (unsigned char)('0' + b->masterAddress % 10);
        if (regs[i].registro != NULL) {
            l = strlen(regs[i].registro);
            if (l > LARGO_REGISTRO - 2) l = LARGO_REGISTRO - 2;
            memcpy(rec + 2, regs[i].registro, l);
        }
        r = tc_enviar(&t, rec, LARGO_REGISTRO, 10);
    }
    close(fd);
    return r > 0 ? 1 : r;
}

const char *RegistersSend(const DibalScale *myScales, int numberScales, const DibalRegister *myRegisters,
                          int numberRegisters, int showWindow, int closeTime)
{
    static __thread char resultado[4096];
    int i;
    size_t l = 0;
    (void)showWindow; (void)closeTime;
    resultado[0] = '\0';
    for (i = 0; i < numberScales; i++) {
        if (enviar_a_balanza(&myScales[i], myRegisters, numberRegisters) <= 0) {
            const char *ip = myScales[i].IpAddress ? myScales[i].IpAddress : "";
            if (l + strlen(ip) + 2 < sizeof resultado)
                l += (size_t)snprintf(resultado + l, sizeof resultado - l, "%s%s", l ? ";" : "", ip);
        }
    }
    if (l == 0) strcpy(resultado, "OK");
    pthread_mutex_lock(&resultado_mutex);
    strcpy(ultimo_resultado, resultado);
    pthread_mutex_unlock(&resultado_mutex);
    return resultado;
}

/* Returned strings are freed by the marshaller, so this is a heap copy. */
char *DataSend(void)
{
    char *s;
    pthread_mutex_lock(&resultado_mutex);
    s = strdup(ultimo_resultado);
    pthread_mutex_unlock(&resultado_mutex);
    return s;
}

/* Address and port each server handle listens on, and whether a read is waiting on it. */
static char escucha_ip[TC_MAX_HANDLES][INET_ADDRSTRLEN];
static int escucha_puerto[TC_MAX_HANDLES];
static int leyendo[TC_MAX_HANDLES];
static pthread_mutex_t escucha_mutex = PTHREAD_MUTEX_INITIALIZER;

/* A server left listening on ip:puerto by an earlier read loop, with no read waiting on it, or 0. */
static int servidor_abandonado(const char *ip, int puerto)
{
    int h;
    for (h = 1; h < TC_MAX_HANDLES; h++) {
        tc_handle *t = tc_obtener(h);
        if (t != NULL && t->tipo == TC_SERVIDOR && !leyendo[h] && escucha_puerto[h] == puerto
            && strcmp(escucha_ip[h], ip) == 0) {
            uint64_t v;
            tc_cerrar_fd(&t->fd);
            if (read(t->fd_aviso, &v, sizeof v) < 0) { /* no cancel pending */ }
            return h;
        }
    }
    return 0;
}

static int leer_registro(int *serverHandle, unsigned char *registro, const char *scaleIpAddress,
                         const char *pcIpAddress, int pcPorRx, int timeOut)
{
    tc_handle *t;
    int r, h;
    const char *ip = pcIpAddress ? pcIpAddress : "";
    if (serverHandle == NULL || registro == NULL) return -9;
    pthread_mutex_lock(&escucha_mutex);
    if (*serverHandle <= 0 && (*serverHandle = servidor_abandonado(ip, pcPorRx)) == 0) {
        int fd = tc_escuchar(pcIpAddress, pcPorRx);
        if (fd < 0) { pthread_mutex_unlock(&escucha_mutex); return fd; }
        *serverHandle = tc_nuevo(TC_SERVIDOR, fd, -1);
        if (*serverHandle < 0) {
            close(fd); r = *serverHandle; *serverHandle = 0;
            pthread_mutex_unlock(&escucha_mutex);
            return r;
        }
        snprintf(escucha_ip[*serverHandle], INET_ADDRSTRLEN, "%s", ip);
        escucha_puerto[*serverHandle] = pcPorRx;
    }
    t = tc_obtener(*serverHandle);
    if (t == NULL) { *serverHandle = 0; pthread_mutex_unlock(&escucha_mutex); return TC_ERR_SOCKET; }
    h = *serverHandle;
    leyendo[h] = 1;
    pthread_mutex_unlock(&escucha_mutex);
    memset(registro, 0, LARGO_REGISTRO);
    r = tc_leer(t, registro, LARGO_REGISTRO, timeOut, scaleIpAddress);
    leyendo[h] = 0;
    if (r > 0) return 1;
    if (r == 0 || r == TC_ERR_CERRADO || r == TC_CANCELADO) {
        tc_cerrar(*serverHandle);
        *serverHandle = 0;
        return 0;
    }
    return r;
}

int ReadRegister(int *serverHandle, unsigned char *registro, const char *scaleIpAddress, int scalePortTx,
                 const char *pcIpAddress, int pcPorRx, int timeOut, const char *pathLogs)
{
    (void)scalePortTx; (void)pathLogs;
    return leer_registro(serverHandle, registro, scaleIpAddress, pcIpAddress, pcPorRx, timeOut);
}

int ReadRegisterEx(int *serverHandle, unsigned char *registro, const char *scaleIpAddress, int scalePortTx,
                   const char *pcIpAddress, int pcPorRx, int timeOut, const char *pathLogs)
{
    (void)scalePortTx; (void)pathLogs;
    return leer_registro(serverHandle, registro, scaleIpAddress, pcIpAddress, pcPorRx, timeOut);
}

int CancelReadRegister(int *serverHandle, const char *pathLogs)
{
    (void)pathLogs;
    if (serverHandle == NULL) return -39;
    if (*serverHandle > 0 && tc_cerrar(*serverHandle) < 0) return -39;
    *serverHandle = 0;
    return 31;
}

int StopReceiving(int serverHandle, const char *pathLogs)
{
    (void)pathLogs;
    return tc_cancelar(serverHandle);
}

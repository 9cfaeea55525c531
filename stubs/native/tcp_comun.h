/*
 * Shared TCP plumbing of the stand-ins for commL.dll (commL.c) and for the scale register DLL of
 * 012 (Dibalscop.c). Not a stand-in itself: both libraries include it (static functions only).
 *
 * A handle is a small positive int indexing a table. A client handle holds one connected socket.
 * A server handle holds a listening socket plus, once a peer has connected, the accepted socket;
 * when that peer closes, the accepted socket is dropped and the next read waits for a new one.
 * Each handle has an eventfd that a cancel (StopReceiving) writes, so a blocked wait returns.
 * Timeouts are in seconds; a timeout <= 0 waits without limit.
 */
#define _GNU_SOURCE
#include <arpa/inet.h>
#include <errno.h>
#include <fcntl.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <poll.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/eventfd.h>
#include <sys/socket.h>
#include <time.h>
#include <unistd.h>

#define TC_MAX_HANDLES 256

/* Result codes (the native libraries' own numbering, as 012 lists them). */
#define TC_ERR_SOCKET        -1   /* inaccessible socket / unknown handle */
#define TC_ERR_CERRADO       -2   /* the peer ended the communication */
#define TC_ERR_NO_CONECTADO  -3   /* socket is not connected */
#define TC_ERR_RED           -4   /* net error */
#define TC_ERR_CONEXION      -5   /* connection error (refused, unreachable) */
#define TC_ERR_TIMEOUT       -10  /* timeout without connection */
#define TC_ERR_INESPERADA    -12  /* unexpected peer connected */
#define TC_ERR_IP_BALANZA    -14  /* scale ip format error */
#define TC_ERR_IP_PC         -15  /* PC ip format error */
#define TC_ERR_SERVIDOR      -19  /* open server error */
#define TC_CANCELADO         -30  /* the read was cancelled */

enum { TC_LIBRE = 0, TC_CLIENTE = 1, TC_SERVIDOR = 2 };

typedef struct {
    int tipo;
    int fd_escucha;   /* server: listening socket */
    int fd;           /* connected / accepted socket, -1 if none */
    int fd_aviso;     /* eventfd written by a cancel */
} tc_handle;

static tc_handle tc_tabla[TC_MAX_HANDLES];
static pthread_mutex_t tc_mutex = PTHREAD_MUTEX_INITIALIZER;

static int tc_nuevo(int tipo, int fd_escucha, int fd)
{
    int h, aviso = eventfd(0, EFD_NONBLOCK | EFD_CLOEXEC);
    if (aviso < 0) return TC_ERR_SOCKET;
    pthread_mutex_lock(&tc_mutex);
    for (h = 1; h < TC_MAX_HANDLES; h++) {
        if (tc_tabla[h].tipo == TC_LIBRE) {
            tc_tabla[h].tipo = tipo;
            tc_tabla[h].fd_escucha = fd_escucha;
            tc_tabla[h].fd = fd;
            tc_tabla[h].fd_aviso = aviso;
            pthread_mutex_unlock(&tc_mutex);
            return h;
        }
    }
    pthread_mutex_unlock(&tc_mutex);
    close(aviso);
    return TC_ERR_SOCKET;
}

static tc_handle *tc_obtener(int h)
{
    if (h <= 0 || h >= TC_MAX_HANDLES || tc_tabla[h].tipo == TC_LIBRE) return NULL;
    return &tc_tabla[h];
}

static void tc_cerrar_fd(int *fd)
{
    if (*fd >= 0) { shutdown(*fd, SHUT_RDWR); close(*fd); *fd = -1; }
}

/* Closes every socket of the handle and frees it. 1 = closed, -1 = unknown handle. */
static int tc_cerrar(int h)
{
    tc_handle *t;
    pthread_mutex_lock(&tc_mutex);
    t = tc_obtener(h);
    if (t == NULL) { pthread_mutex_unlock(&tc_mutex); return TC_ERR_SOCKET; }
    uint64_t uno = 1;
    if (write(t->fd_aviso, &uno, sizeof uno) < 0) { /* wake any waiter; nothing else to do */ }
    tc_cerrar_fd(&t->fd);
    tc_cerrar_fd(&t->fd_escucha);
    close(t->fd_aviso);
    t->fd_aviso = -1;
    t->tipo = TC_LIBRE;
    pthread_mutex_unlock(&tc_mutex);
    return 1;
}

/* Marks a cancel: the wait in progress (or the next one) on this handle returns TC_CANCELADO. */
static int tc_cancelar(int h)
{
    tc_handle *t = tc_obtener(h);
    uint64_t uno = 1;
    if (t == NULL) return TC_ERR_SOCKET;
    if (write(t->fd_aviso, &uno, sizeof uno) < 0) return TC_ERR_SOCKET;
    return 1;
}

static int tc_ms(int segundos) { return segundos <= 0 ? -1 : segundos * 1000; }

/* Waits until fd has the events, the handle is cancelled or the time runs out.
   1 = ready, 0 = timeout, TC_CANCELADO, TC_ERR_RED. */
static int tc_esperar(tc_handle *t, int fd, short eventos, int ms)
{
    struct pollfd p[2];
    int r;
    if (fd < 0 || t->fd_aviso < 0) return TC_CANCELADO;   /* closed by another thread */
    p[0].fd = fd; p[0].events = eventos; p[0].revents = 0;
    p[1].fd = t->fd_aviso; p[1].events = POLLIN; p[1].revents = 0;
    do { r = poll(p, 2, ms); } while (r < 0 && errno == EINTR);
    if (r < 0) return TC_ERR_RED;
    if (p[1].revents & POLLIN) {
        uint64_t v;
        if (read(t->fd_aviso, &v, sizeof v) < 0) { /* already consumed */ }
        return TC_CANCELADO;
    }
    if (r == 0) return 0;
    return 1;
}

static int tc_direccion(const char *ip, int puerto, struct sockaddr_in *dir)
{
    memset(dir, 0, sizeof *dir);
    dir->sin_family = AF_INET;
    dir->sin_port = htons((unsigned short)puerto);
    if (ip == NULL || ip[0] == '\0') { dir->sin_addr.s_addr = htonl(INADDR_ANY); return 1; }
    return inet_pton(AF_INET, ip, &dir->sin_addr) == 1;
}

/* Connects to ip:puerto within 'segundos', from the local address ipLocal when it is one of this
   machine's (else from any). Returns the socket or an error code. */
static int tc_conectar(const char *ip, int puerto, const char *ipLocal, int segundos)
{
    struct sockaddr_in dir, local;
    int fd, r, err = 0;
    socklen_t l = sizeof err;
    struct pollfd p;

    if (!tc_direccion(ip, puerto, &dir) || ip == NULL || ip[0] == '\0') return TC_ERR_IP_BALANZA;
    if (ipLocal != NULL && ipLocal[0] != '\0' && !tc_direccion(ipLocal, 0, &local)) return TC_ERR_IP_PC;
    fd = socket(AF_INET, SOCK_STREAM | SOCK_CLOEXEC, 0);
    if (fd < 0) return TC_ERR_SOCKET;
    if (ipLocal != NULL && ipLocal[0] != '\0')
        (void)bind(fd, (struct sockaddr *)&local, sizeof local);  /* not a local address: any */
    fcntl(fd, F_SETFL, fcntl(fd, F_GETFL) | O_NONBLOCK);
    r = connect(fd, (struct sockaddr *)&dir, sizeof dir);
    if (r < 0 && errno != EINPROGRESS) { close(fd); return TC_ERR_CONEXION; }
    if (r < 0) {
        p.fd = fd; p.events = POLLOUT; p.revents = 0;
        do { r = poll(&p, 1, tc_ms(segundos)); } while (r < 0 && errno == EINTR);
        if (r == 0) { close(fd); return TC_ERR_TIMEOUT; }
        if (r < 0 || getsockopt(fd, SOL_SOCKET, SO_ERROR, &err, &l) < 0 || err != 0) {
            close(fd); return TC_ERR_CONEXION;
        }
    }
    fcntl(fd, F_SETFL, fcntl(fd, F_GETFL) & ~O_NONBLOCK);
    r = 1;
    setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &r, sizeof r);
    return fd;
}

/* Listens on ip:puerto (any address when ip is empty). Returns the socket or TC_ERR_*. */
static int tc_escuchar(const char *ip, int puerto)
{
    struct sockaddr_in dir;
    int fd, uno = 1;
    if (!tc_direccion(ip, puerto, &dir)) return TC_ERR_IP_PC;
    fd = socket(AF_INET, SOCK_STREAM | SOCK_CLOEXEC, 0);
    if (fd < 0) return TC_ERR_SERVIDOR;
    setsockopt(fd, SOL_SOCKET, SO_REUSEADDR, &uno, sizeof uno);
    if (bind(fd, (struct sockaddr *)&dir, sizeof dir) < 0 || listen(fd, 16) < 0) {
        close(fd);
        return TC_ERR_SERVIDOR;
    }
    return fd;
}

/* Server handle: makes sure a peer is connected, waiting up to ms for one.
   ipEsperada (may be NULL/empty) = the only peer address accepted.
   1 = connected, 0 = timeout, or an error code. */
static int tc_aceptar(tc_handle *t, int ms, const char *ipEsperada)
{
    struct sockaddr_in dir;
    socklen_t l = sizeof dir;
    int r, fd;
    char ip[INET_ADDRSTRLEN];
    if (t->fd >= 0) return 1;
    r = tc_esperar(t, t->fd_escucha, POLLIN, ms);
    if (r <= 0) return r;
    fd = accept4(t->fd_escucha, (struct sockaddr *)&dir, &l, SOCK_CLOEXEC);
    if (fd < 0) return TC_ERR_RED;
    if (ipEsperada != NULL && ipEsperada[0] != '\0') {
        inet_ntop(AF_INET, &dir.sin_addr, ip, sizeof ip);
        if (strcmp(ip, ipEsperada) != 0) { close(fd); return TC_ERR_INESPERADA; }
    }
    t->fd = fd;
    return 1;
}

/* Reads up to 'largo' bytes (all of them unless the peer closes first).
   > 0 = bytes read, 0 = nothing arrived in time, TC_ERR_CERRADO = the peer closed before sending
   anything (a server handle then drops that peer), TC_CANCELADO, or another error code. */
static int tc_leer(tc_handle *t, unsigned char *buf, int largo, int segundos, const char *ipEsperada)
{
    int leidos = 0, r;
    int ms = tc_ms(segundos);
    if (buf == NULL || largo <= 0) return TC_ERR_SOCKET;
    if (t->tipo == TC_SERVIDOR) {
        r = tc_aceptar(t, ms, ipEsperada);
        if (r <= 0) return r;
    }
    if (t->fd < 0) return TC_ERR_NO_CONECTADO;
    while (leidos < largo) {
        r = tc_esperar(t, t->fd, POLLIN, ms);
        if (r == TC_CANCELADO) return r;
        if (r <= 0) return leidos > 0 ? leidos : r;
        do { r = (int)recv(t->fd, buf + leidos, (size_t)(largo - leidos), 0); } while (r < 0 && errno == EINTR);
        if (r <= 0) {
            if (t->tipo == TC_SERVIDOR) tc_cerrar_fd(&t->fd);
            if (leidos > 0) return leidos;
            return r == 0 ? TC_ERR_CERRADO : TC_ERR_RED;
        }
        leidos += r;
    }
    return leidos;
}

/* Sends all 'largo' bytes. Returns largo or an error code. */
static int tc_enviar(tc_handle *t, const unsigned char *buf, int largo, int segundos)
{
    int enviados = 0, r;
    int ms = tc_ms(segundos);
    if (buf == NULL || largo < 0) return TC_ERR_SOCKET;
    if (t->tipo == TC_SERVIDOR) {
        r = tc_aceptar(t, ms, NULL);
        if (r == 0) return TC_ERR_TIMEOUT;
        if (r < 0) return r;
    }
    if (t->fd < 0) return TC_ERR_NO_CONECTADO;
    while (enviados < largo) {
        struct pollfd p;
        p.fd = t->fd; p.events = POLLOUT; p.revents = 0;
        do { r = poll(&p, 1, ms); } while (r < 0 && errno == EINTR);
        if (r == 0) return TC_ERR_TIMEOUT;
        if (r < 0) return TC_ERR_RED;
        do { r = (int)send(t->fd, buf + enviados, (size_t)(largo - enviados), MSG_NOSIGNAL); } while (r < 0 && errno == EINTR);
        if (r < 0) return (errno == EPIPE || errno == ECONNRESET) ? TC_ERR_CERRADO : TC_ERR_RED;
        enviados += r;
    }
    return largo;
}

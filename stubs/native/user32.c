/*
 * Stand-in for the user32.dll calls the code makes (Windows window manager API, not available):
 *  - ReleaseCapture + SendMessage(WM_NCLBUTTONDOWN, HTCAPTION): the "drag a borderless form"
 *    idiom (002, 003, 004, 008, 012, 019). The mouse grab belongs to Mono's own X connection,
 *    which this library cannot reach, so the window manager cannot take over the drag: both
 *    return success and do nothing.
 *  - ShowWindow (007, 008): done under X11 on the window id (hide = unmap, minimise = iconify,
 *    the show/restore commands = map and raise). Returns whether the window was visible.
 *  - GetWindowLong/SetWindowLong (004): keep the style value per window, so a read gives back
 *    what was written (X11 has no such styles); SetWindowPos returns TRUE.
 *  - SetCursorPos and mouse_event (001): done under X11 (pointer warp, XTest button and motion
 *    events).
 * libX11/libXtst are opened at run time (dlopen), so the library builds and loads without them;
 * without a display the X11 calls return failure. Mono maps it with
 * <dllmap dll="user32.dll" target="libuser32.so"/> (stubs/native/dllmap.config).
 */
#include <dlfcn.h>
#include <pthread.h>
#include <stddef.h>

typedef void Display;
typedef unsigned long XID;
typedef int (*XErrorHandler)(Display *, void *);

static struct {
    int cargado;
    Display *dpy;
    Display *(*XOpenDisplay)(const char *);
    int (*XDefaultScreen)(Display *);
    XID (*XRootWindow)(Display *, int);
    int (*XDisplayWidth)(Display *, int);
    int (*XDisplayHeight)(Display *, int);
    int (*XWarpPointer)(Display *, XID, XID, int, int, unsigned, unsigned, int, int);
    int (*XMapRaised)(Display *, XID);
    int (*XUnmapWindow)(Display *, XID);
    int (*XIconifyWindow)(Display *, XID, int);
    int (*XGetWindowAttributes)(Display *, XID, void *);
    int (*XFlush)(Display *);
    int (*XSync)(Display *, int);
    XErrorHandler (*XSetErrorHandler)(XErrorHandler);
    int (*XTestFakeButtonEvent)(Display *, unsigned, int, unsigned long);
    int (*XTestFakeMotionEvent)(Display *, int, int, int, unsigned long);
    int (*XTestFakeRelativeMotionEvent)(Display *, int, int, unsigned long);
} x;
static pthread_mutex_t x_mutex = PTHREAD_MUTEX_INITIALIZER;

/* Opens the X display once; returns NULL when there is no libX11 or no display. */
static Display *abrir_x(void)
{
    pthread_mutex_lock(&x_mutex);
    if (!x.cargado) {
        void *lib = dlopen("libX11.so.6", RTLD_NOW | RTLD_GLOBAL);
        void *tst = dlopen("libXtst.so.6", RTLD_NOW);
        x.cargado = 1;
        if (lib != NULL) {
            *(void **)&x.XOpenDisplay = dlsym(lib, "XOpenDisplay");
            *(void **)&x.XDefaultScreen = dlsym(lib, "XDefaultScreen");
            *(void **)&x.XRootWindow = dlsym(lib, "XRootWindow");
            *(void **)&x.XDisplayWidth = dlsym(lib, "XDisplayWidth");
            *(void **)&x.XDisplayHeight = dlsym(lib, "XDisplayHeight");
            *(void **)&x.XWarpPointer = dlsym(lib, "XWarpPointer");
            *(void **)&x.XMapRaised = dlsym(lib, "XMapRaised");
            *(void **)&x.XUnmapWindow = dlsym(lib, "XUnmapWindow");
            *(void **)&x.XIconifyWindow = dlsym(lib, "XIconifyWindow");
            *(void **)&x.XGetWindowAttributes = dlsym(lib, "XGetWindowAttributes");
            *(void **)&x.XFlush = dlsym(lib, "XFlush");
            *(void **)&x.XSync = dlsym(lib, "XSync");
            *(void **)&x.XSetErrorHandler = dlsym(lib, "XSetErrorHandler");
            if (tst != NULL) {
                *(void **)&x.XTestFakeButtonEvent = dlsym(tst, "XTestFakeButtonEvent");
                *(void **)&x.XTestFakeMotionEvent = dlsym(tst, "XTestFakeMotionEvent");
                *(void **)&x.XTestFakeRelativeMotionEvent = dlsym(tst, "XTestFakeRelativeMotionEvent");
            }
            if (x.XOpenDisplay != NULL) x.dpy = x.XOpenDisplay(NULL);
        }
    }
    pthread_mutex_unlock(&x_mutex);
    return x.dpy;
}

/* A bad window id must not end the process: errors are ignored while a call runs. */
static int sin_error(Display *d, void *e) { (void)d; (void)e; return 0; }

int ReleaseCapture(void) { return 1; }

long SendMessage(void *hWnd, int wMsg, long wParam, long lParam)
{
    (void)hWnd; (void)wMsg; (void)wParam; (void)lParam;
    return 0;
}

int ShowWindow(void *hWnd, int nCmdShow)
{
    Display *d = abrir_x();
    XID w = (XID)hWnd;
    XErrorHandler anterior;
    int visible = 0;
    long atributos[32];   /* XWindowAttributes is smaller; map_state is read by offset below */
    if (d == NULL || w == 0) return 0;
    pthread_mutex_lock(&x_mutex);
    anterior = x.XSetErrorHandler(sin_error);
    if (x.XGetWindowAttributes(d, w, atributos)) {
        /* map_state of XWindowAttributes lies at byte 92 on LP64 (after 6 ints, visual, root,
           4 ints, 2 longs, save_under + padding, colormap, map_installed). */
        visible = *(int *)((char *)atributos + 92) == 2; /* IsViewable */
    }
    switch (nCmdShow) {
    case 0: x.XUnmapWindow(d, w); break;                                   /* SW_HIDE */
    case 2: case 6: case 7: case 11: x.XIconifyWindow(d, w, x.XDefaultScreen(d)); break;
    default: x.XMapRaised(d, w); break;                                    /* show/restore */
    }
    x.XSync(d, 0);
    x.XSetErrorHandler(anterior);
    pthread_mutex_unlock(&x_mutex);
    return visible;
}

/* Window styles kept per window id (X11 has none to read or write). */
#define MAX_ESTILOS 256
static struct { long hwnd; int indice; int valor; } estilos[MAX_ESTILOS];
static int num_estilos;

int GetWindowLong(int hWnd, int nIndex)
{
    int i, v = 0;
    pthread_mutex_lock(&x_mutex);
    for (i = 0; i < num_estilos; i++)
        if (estilos[i].hwnd == hWnd && estilos[i].indice == nIndex) { v = estilos[i].valor; break; }
    pthread_mutex_unlock(&x_mutex);
    return v;
}

int SetWindowLong(int hWnd, int nIndex, int dwNewLong)
{
    int i, anterior = 0;
    pthread_mutex_lock(&x_mutex);
    for (i = 0; i < num_estilos; i++)
        if (estilos[i].hwnd == hWnd && estilos[i].indice == nIndex) break;
    if (i == num_estilos && num_estilos < MAX_ESTILOS) {
        num_estilos++;
        estilos[i].hwnd = hWnd; estilos[i].indice = nIndex; estilos[i].valor = 0;
    }
    if (i < num_estilos) { anterior = estilos[i].valor; estilos[i].valor = dwNewLong; }
    pthread_mutex_unlock(&x_mutex);
    return anterior;
}

int SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, unsigned uFlags)
{
    (void)hWnd; (void)hWndInsertAfter; (void)X; (void)Y; (void)cx; (void)cy; (void)uFlags;
    return 1;
}

int SetCursorPos(int X, int Y)
{
    Display *d = abrir_x();
    if (d == NULL) return 0;
    pthread_mutex_lock(&x_mutex);
    x.XWarpPointer(d, 0, x.XRootWindow(d, x.XDefaultScreen(d)), 0, 0, 0, 0, X, Y);
    x.XFlush(d);
    pthread_mutex_unlock(&x_mutex);
    return 1;
}

/* MOUSEEVENTF_*: MOVE 1, LEFTDOWN 2, LEFTUP 4, RIGHTDOWN 8, RIGHTUP 0x10, MIDDLEDOWN 0x20,
   MIDDLEUP 0x40, ABSOLUTE 0x8000 (dx, dy in 0..65535 over the screen). */
void mouse_event(unsigned dwFlags, unsigned dx, unsigned dy, unsigned dwData, void *dwExtraInfo)
{
    Display *d = abrir_x();
    int s;
    (void)dwData; (void)dwExtraInfo;
    if (d == NULL || x.XTestFakeButtonEvent == NULL) return;
    pthread_mutex_lock(&x_mutex);
    s = x.XDefaultScreen(d);
    if (dwFlags & 0x1) {
        if (dwFlags & 0x8000)
            x.XTestFakeMotionEvent(d, s, (int)((long)dx * x.XDisplayWidth(d, s) / 65536),
                                   (int)((long)dy * x.XDisplayHeight(d, s) / 65536), 0);
        else
            x.XTestFakeRelativeMotionEvent(d, (int)dx, (int)dy, 0);
    }
    if (dwFlags & 0x2) x.XTestFakeButtonEvent(d, 1, 1, 0);
    if (dwFlags & 0x4) x.XTestFakeButtonEvent(d, 1, 0, 0);
    if (dwFlags & 0x8) x.XTestFakeButtonEvent(d, 3, 1, 0);
    if (dwFlags & 0x10) x.XTestFakeButtonEvent(d, 3, 0, 0);
    if (dwFlags & 0x20) x.XTestFakeButtonEvent(d, 2, 1, 0);
    if (dwFlags & 0x40) x.XTestFakeButtonEvent(d, 2, 0, 0);
    x.XFlush(d);
    pthread_mutex_unlock(&x_mutex);
}

/* Stand-in for the Windows API functions the add-in calls through P/Invoke (user32.dll,
 * winspool.drv), for Mono on X11: AutoMate.dll.config maps those DLLs to this library.
 * A window handle under Mono's Windows Forms is the X11 window of the control, so a posted
 * WM_CLOSE becomes the window manager's close request (WM_DELETE_WINDOW) sent to that window,
 * which Windows Forms turns back into WM_CLOSE on the window's own thread. Xlib is opened at run
 * time, so building this needs no X11 headers. */
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef unsigned long XID;
typedef struct {
    int type;
    unsigned long serial;
    int send_event;
    void *display;
    XID window;
    XID message_type;
    int format;
    long l[5];
} XClientMessageEvent;
typedef union { XClientMessageEvent xclient; long pad[24]; } XEvent;

#define WM_CLOSE 0x0010
#define ClientMessage 33

static void *x11(const char *name)
{
    static void *lib;
    if (!lib) lib = dlopen("libX11.so.6", RTLD_NOW | RTLD_GLOBAL);
    return lib ? dlsym(lib, name) : NULL;
}

/* Runs f on a display connection of its own (the caller may be any thread). */
static int with_display(int (*f)(void *dpy, XID w, long arg), XID w, long arg)
{
    void *(*open)(const char *) = x11("XOpenDisplay");
    int (*close)(void *) = x11("XCloseDisplay");
    int (*flush)(void *) = x11("XFlush");
    void *dpy;
    int r;
    if (!open || !(dpy = open(NULL))) return 0;
    r = f(dpy, w, arg);
    flush(dpy);
    close(dpy);
    return r;
}

static int send_close(void *dpy, XID w, long unused)
{
    XID (*atom)(void *, const char *, int) = x11("XInternAtom");
    int (*send)(void *, XID, int, long, XEvent *) = x11("XSendEvent");
    XEvent ev;
    memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.window = w;
    ev.xclient.message_type = atom(dpy, "WM_PROTOCOLS", 0);
    ev.xclient.format = 32;
    ev.xclient.l[0] = (long)atom(dpy, "WM_DELETE_WINDOW", 0);
    return send(dpy, w, 0, 0, &ev) != 0;
}

static int raise_window(void *dpy, XID w, long unused)
{
    int (*raise)(void *, XID) = x11("XRaiseWindow");
    int (*focus)(void *, XID, int, unsigned long) = x11("XSetInputFocus");
    raise(dpy, w);
    focus(dpy, w, 1 /* RevertToPointerRoot */, 0 /* CurrentTime */);
    return 1;
}

/* Only WM_CLOSE is posted by the add-in; other messages are not delivered. */
long PostMessage(long hwnd, int msg, long wparam, long lparam)
{
    if (hwnd == 0 || msg != WM_CLOSE) return 0;
    return with_display(send_close, (XID)hwnd, 0);
}

int SetForegroundWindow(long hwnd)
{
    if (hwnd == 0) return 0;
    return with_display(raise_window, (XID)hwnd, 0);
}

/* The user's default printer, kept where CUPS keeps it (~/.cups/lpoptions, as `lpoptions -d`). */
int SetDefaultPrinter(const char *name)
{
    char path[4096];
    const char *home = getenv("HOME");
    FILE *f;
    if (!name || !name[0] || !home) return 0;
    snprintf(path, sizeof path, "%s/.cups", home);
    mkdir(path, 0700);
    snprintf(path, sizeof path, "%s/.cups/lpoptions", home);
    if (!(f = fopen(path, "w"))) return 0;
    fprintf(f, "Default %s\n", name);
    return fclose(f) == 0;
}

/* No icon handles are made here (SHGetFileInfo is not mapped), so there is nothing to free. */
int DestroyIcon(void *icon)
{
    return icon != NULL;
}

/*
 * Stand-in for the Windows API functions (user32, Imm32, kernel32) that the viewer calls through P/Invoke on its
 * jobs' paths. Windows' DLLs don't exist here; the viewer's ONESWINGViewer.exe.config maps them onto this library
 * (Mono's dllmap). Each function answers plainly: there is no IME, no foreign window to bring forward, and the
 * memory figures are this machine's own. Key state, the foreground window, its process and its visibility are
 * answered from this machine's X server (the display in $DISPLAY; 0 when there is none).
 */
#include <stdint.h>
#include <string.h>
#include <sys/sysinfo.h>
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <X11/extensions/XRes.h>

static Display *display(void)
{
    static Display *dpy;
    if (dpy == 0)
        dpy = XOpenDisplay(0);
    return dpy;
}

/* A window may be gone by the time it is asked about: such errors are ignored, not fatal as Xlib's default. */
static int ignore_error(Display *dpy, XErrorEvent *e)
{
    return 0;
}

/* Whether the virtual key is down now: mouse buttons from the pointer state, keys from the keymap. */
static int key_down(int vk)
{
    static const struct { int vk; unsigned int button; KeySym left, right; } keys[] = {
        { 0x01, Button1Mask }, { 0x02, Button3Mask }, { 0x04, Button2Mask },    /* VK_LBUTTON, VK_RBUTTON, VK_MBUTTON */
        { 0x10, 0, XK_Shift_L, XK_Shift_R }, { 0x11, 0, XK_Control_L, XK_Control_R }, { 0x12, 0, XK_Alt_L, XK_Alt_R },
    };
    Display *dpy = display();
    Window root, child;
    int rx, ry, wx, wy;
    unsigned int mask;
    char map[32];
    for (size_t i = 0; dpy != 0 && i < sizeof keys / sizeof keys[0]; i++) {
        if (keys[i].vk != vk)
            continue;
        if (keys[i].button != 0)
            return XQueryPointer(dpy, DefaultRootWindow(dpy), &root, &child, &rx, &ry, &wx, &wy, &mask)
                && (mask & keys[i].button) != 0;
        XQueryKeymap(dpy, map);
        KeyCode l = XKeysymToKeycode(dpy, keys[i].left), r = XKeysymToKeycode(dpy, keys[i].right);
        return (l && (map[l / 8] & (1 << (l % 8)))) || (r && (map[r / 8] & (1 << (r % 8))));
    }
    return 0;
}

/* user32 GetAsyncKeyState: the high bit set while the key is down. */
short GetAsyncKeyState(int vKey)
{
    return key_down(vKey) ? (short)0x8000 : 0;
}

/* user32 GetKeyState: a key that is down reads 0xFF80 on Windows (high bit, and 0x80 of the key state byte). */
short GetKeyState(int nVirtKey)
{
    return key_down(nVirtKey) ? (short)0xFF80 : 0;
}

/* user32 ShowScrollBar: Mono's list view draws its own scroll bars; report success. */
int ShowScrollBar(void *hWnd, int wBar, int bShow)
{
    return 1;
}

/* Imm32: no input method runs here, so there is no context and no composition string. */
void *ImmGetContext(void *hWnd)
{
    return 0;
}

int ImmGetCompositionString(void *hIMC, int dwIndex, void *lpBuf, int dwBufLen)
{
    return 0;
}

int ImmReleaseContext(void *hWnd, void *hIMC)
{
    return 1;
}

/* user32 GetForegroundWindow: the X input focus; with the focus following the pointer, the top window under it. */
void *GetForegroundWindow(void)
{
    Display *dpy = display();
    Window focus = None, root, child = None;
    int revert, rx, ry, wx, wy;
    unsigned int mask;
    if (dpy == 0)
        return 0;
    XGetInputFocus(dpy, &focus, &revert);
    if (focus == PointerRoot && XQueryPointer(dpy, DefaultRootWindow(dpy), &root, &child, &rx, &ry, &wx, &wy, &mask))
        focus = child;
    return (void *)(uintptr_t)(focus == PointerRoot ? None : focus);
}

/* user32 GetWindowThreadProcessId: the id of the process whose X connection created the window (X-Resource), which
 * is also the id of its main thread; 0 when the window or its process is not known. */
int GetWindowThreadProcessId(void *hWnd, int *lpdwProcessId)
{
    Display *dpy = display();
    XResClientIdSpec spec = { (XID)(uintptr_t)hWnd, XRES_CLIENT_ID_PID_MASK };
    XResClientIdValue *ids = 0;
    long n = 0;
    int pid = 0;
    if (dpy != 0 && hWnd != 0) {
        XErrorHandler old = XSetErrorHandler(ignore_error);
        if (XResQueryClientIds(dpy, 1, &spec, &n, &ids) == Success)
            for (long i = 0; i < n && pid <= 0; i++)
                pid = XResGetClientPid(&ids[i]);
        XResClientIdsDestroy(n, ids);
        XSync(dpy, False);
        XSetErrorHandler(old);
    }
    pid = pid > 0 ? pid : 0;
    if (lpdwProcessId != 0)
        *lpdwProcessId = pid;
    return pid;
}

/* user32 IsWindowVisible: the window and all its ancestors are mapped. The caller may pass a 32-bit handle. */
int IsWindowVisible(void *hWnd)
{
    Display *dpy = display();
    XWindowAttributes wa;
    int visible = 0;
    if (dpy != 0) {
        XErrorHandler old = XSetErrorHandler(ignore_error);
        visible = XGetWindowAttributes(dpy, (Window)(uint32_t)(uintptr_t)hWnd, &wa) && wa.map_state == IsViewable;
        XSync(dpy, False);
        XSetErrorHandler(old);
    }
    return visible;
}

/* user32 calls of WindowControl.SetForceForegroundWindow: no other program's window is brought forward here. */
int AttachThreadInput(int idAttach, int idAttachTo, int fAttach)
{
    return 0;
}

int SetForegroundWindow(void *hWnd)
{
    return 0;
}

/* kernel32 GlobalMemoryStatusEx, filled from this machine's sysinfo. */
typedef struct {
    uint32_t dwLength;
    uint32_t dwMemoryLoad;
    uint64_t ullTotalPhys;
    uint64_t ullAvailPhys;
    uint64_t ullTotalPageFile;
    uint64_t ullAvailPageFile;
    uint64_t ullTotalVirtual;
    uint64_t ullAvailVirtual;
    uint64_t ullAvailExtendedVirtual;
} MEMORYSTATUSEX;

int GlobalMemoryStatusEx(MEMORYSTATUSEX *lpBuffer)
{
    struct sysinfo si;
    if (lpBuffer == 0 || sysinfo(&si) != 0)
        return 0;
    uint64_t unit = si.mem_unit ? si.mem_unit : 1;
    uint64_t total = si.totalram * unit, avail = (si.freeram + si.bufferram) * unit;
    lpBuffer->ullTotalPhys = total;
    lpBuffer->ullAvailPhys = avail;
    lpBuffer->dwMemoryLoad = total ? (uint32_t)(100 - avail * 100 / total) : 0;
    lpBuffer->ullTotalPageFile = total + si.totalswap * unit;
    lpBuffer->ullAvailPageFile = avail + si.freeswap * unit;
    lpBuffer->ullTotalVirtual = (uint64_t)1 << 47;
    lpBuffer->ullAvailVirtual = lpBuffer->ullTotalVirtual;
    lpBuffer->ullAvailExtendedVirtual = 0;
    return 1;
}

/*
 * Stand-in for the Windows API functions (user32, Imm32, kernel32) that the viewer calls through P/Invoke on its
 * jobs' paths. Windows' DLLs don't exist here; the viewer's OneSwingViewer.exe.config maps them onto this library
 * (Mono's dllmap). Each function answers plainly: there is no IME, no foreign window to bring forward, and the
 * memory figures are this machine's own.
 */
#include <stdint.h>
#include <string.h>
#include <sys/sysinfo.h>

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

/* user32 calls of WindowControl.SetForceForegroundWindow: no other program's window is known here. */
void *GetForegroundWindow(void)
{
    return 0;
}

int GetWindowThreadProcessId(void *hWnd, void *lpdwProcessId)
{
    return 0;
}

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

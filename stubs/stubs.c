/* Stand-in for the scan device's IspFaker.dll and for user32.dll: the device reads
   the window's keyboard, a line ended by Enter being one code; keystrokes go to stdout. */
#include <stdio.h>
#include <stdlib.h>

typedef int (*HandleChar)(unsigned short *str);

static void *device;
static unsigned short code[256];
static int length, shift;

unsigned char IsISPDevice(void) { return getenv("ISP_UNPLUGGED") ? 0 : 1; }

int ISPOpenDevice(void *hWnd) { device = hWnd; return hWnd != NULL; }

int ISPClose(void) { device = NULL; return 1; }

int ISPHandleMessage(int message, long wParam, long lParam, HandleChar handleChar)
{
    if (!device || message != 0x0102) return 0; /* WM_CHAR */
    if (length < 255) code[length++] = (unsigned short)wParam;
    if (wParam != '\r') return 1;
    code[length] = 0;
    length = 0;
    return handleChar(code);
}

int VkKeyScan(unsigned char ch)
{
    if (ch >= 'a' && ch <= 'z') return ch - 'a' + 'A';
    if (ch >= 'A' && ch <= 'Z') return ch | 0x100;
    return ch;
}

int keybd_event(unsigned char bVk, unsigned char bScan, int dwFlags, int dwExtraInfo)
{
    if (bVk == 0x10) shift = !(dwFlags & 2);
    else if (!(dwFlags & 2)) {
        putchar(bVk == '\r' ? '\n' : bVk >= 'A' && bVk <= 'Z' && !shift ? bVk - 'A' + 'a' : bVk);
        fflush(stdout);
    }
    return 1;
}

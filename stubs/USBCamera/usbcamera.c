/* Stand-in for a USB camera as VELLENO.Common's USBCamera drives it through avicap32.dll (capCreateCaptureWindowA)
   and user32.dll (SendMessage), for Linux. Built twice, as libavicap32.dll.so and libuser32.dll.so. The capture
   window is a fixed handle; WM_CAP_DRIVER_CONNECT connects, WM_CAP_GRAB_FRAME takes a frame and WM_CAP_SAVEDIB writes
   it as a 320x240 24-bit BMP: a colour gradient that shifts with every frame. Other messages are not handled (0). */
#include <stdio.h>
#include <string.h>
#include <stdint.h>

#define CAP_WINDOW ((void *)0x0CA0)
#define WM_CAP_DRIVER_CONNECT 0x40A
#define WM_CAP_SAVEDIB 0x419
#define WM_CAP_GRAB_FRAME 0x43C
#define W 320
#define H 240

static int frame;

void *capCreateCaptureWindowA(const char *name, int style, int x, int y, int w, int h, void *parent, int id)
{
    return CAP_WINDOW;
}

static void le(unsigned char *p, uint32_t v, int n)
{
    int i;
    for (i = 0; i < n; i++) p[i] = (unsigned char)(v >> (8 * i));
}

static int save(const char *path)
{
    unsigned char head[54] = { 'B', 'M' }, row[W * 3];
    char file[1024];
    size_t i;
    int x, y;
    FILE *f;
    if (!path || strlen(path) >= sizeof file) return 0;
    for (i = 0; i <= strlen(path); i++) file[i] = path[i] == '\\' ? '/' : path[i];
    if (!(f = fopen(file, "wb"))) return 0;
    le(head + 2, 54 + W * H * 3, 4); le(head + 10, 54, 4); le(head + 14, 40, 4);
    le(head + 18, W, 4); le(head + 22, H, 4); le(head + 26, 1, 2); le(head + 28, 24, 2); le(head + 34, W * H * 3, 4);
    fwrite(head, 1, sizeof head, f);
    for (y = 0; y < H; y++) {
        for (x = 0; x < W; x++) {
            row[x * 3] = (unsigned char)(x + frame * 8);
            row[x * 3 + 1] = (unsigned char)y;
            row[x * 3 + 2] = (unsigned char)(255 - x / 2);
        }
        fwrite(row, 1, sizeof row, f);
    }
    fclose(f);
    return 1;
}

long SendMessage(void *hWnd, int msg, long wParam, const char *lParam)
{
    if (hWnd != CAP_WINDOW) return 0;
    if (msg == WM_CAP_DRIVER_CONNECT) return 1;
    if (msg == WM_CAP_GRAB_FRAME) { frame++; return 1; }
    if (msg == WM_CAP_SAVEDIB) return save(lParam);
    return 0;
}

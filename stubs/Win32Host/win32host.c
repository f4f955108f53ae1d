/*
 * Stand-in for the Windows host (user32.dll and Gdi32.dll) under Mono on Linux.
 * It exports exactly the functions Shromazdeni DllImports: SetProcessDPIAware (Program.cs),
 * SendMessage and ReleaseCapture (MainForm.cs, dragging the borderless window by its logo) and
 * CreateRoundRectRgn (MainForm.RoundedBorders). Shromazdeni.exe.config maps both DLL names to
 * this library with <dllmap>. Mono's Region.FromHrgn takes a libgdiplus GpRegion as the handle,
 * so CreateRoundRectRgn builds one with libgdiplus (already started by System.Drawing then).
 */
#include <stdint.h>

typedef struct { float X, Y, Width, Height; } GpRectF;

int GdipCreatePath(int fillMode, void **path);
int GdipAddPathArc(void *path, float x, float y, float width, float height, float startAngle, float sweepAngle);
int GdipClosePathFigure(void *path);
int GdipDeletePath(void *path);
int GdipCreateRegionPath(void *path, void **region);
int GdipCreateRegionRect(const GpRectF *rect, void **region);

/* X11 has no per-process DPI mode: the call succeeds and changes nothing. */
int SetProcessDPIAware(void)
{
    return 1;
}

/* Mono's X11 driver holds the mouse grab itself; there is no capture to release here. */
int ReleaseCapture(void)
{
    return 1;
}

/* No window manager message goes through this library: the message is not handled (0). */
intptr_t SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
    return 0;
}

/* Rectangle from (left, top) to (right, bottom), right and bottom edges excluded, with corners
 * rounded by ellipses of widthEllipse x heightEllipse; returns a GpRegion. */
void *CreateRoundRectRgn(int left, int top, int right, int bottom, int widthEllipse, int heightEllipse)
{
    void *region = 0;
    float w = (float)(right - left), h = (float)(bottom - top);
    float ew = (float)widthEllipse, eh = (float)heightEllipse;

    if (ew <= 0 || eh <= 0) {
        GpRectF rect = { (float)left, (float)top, w, h };
        GdipCreateRegionRect(&rect, &region);
        return region;
    }
    if (ew > w) ew = w;
    if (eh > h) eh = h;

    void *path = 0;
    GdipCreatePath(0, &path);
    GdipAddPathArc(path, left, top, ew, eh, 180, 90);
    GdipAddPathArc(path, left + w - ew, top, ew, eh, 270, 90);
    GdipAddPathArc(path, left + w - ew, top + h - eh, ew, eh, 0, 90);
    GdipAddPathArc(path, left, top + h - eh, ew, eh, 90, 90);
    GdipClosePathFigure(path);
    GdipCreateRegionPath(path, &region);
    GdipDeletePath(path);
    return region;
}

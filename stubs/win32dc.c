/*
 * Stand-in for the Win32 calls MainForm makes (GetDC, ReleaseDC from User32.dll; GetDeviceCaps
 * from GDI32.dll). Built as libUser32.so and libGDI32.so beside the exe, where Mono looks for
 * them. GetDeviceCaps answers the X display's real size for HORZRES/VERTRES and
 * DESKTOPHORZRES/DESKTOPVERTRES, and 96 for LOGPIXELSX/LOGPIXELSY.
 */
#include <dlfcn.h>
#include <stddef.h>

#define HORZRES 8
#define VERTRES 10
#define LOGPIXELSX 88
#define LOGPIXELSY 90
#define DESKTOPVERTRES 117
#define DESKTOPHORZRES 118

void *GetDC(void *hwnd)
{
	static void *(*open_display)(const char *);
	void *x11 = dlopen("libX11.so.6", RTLD_LAZY);
	if (!x11)
		return NULL;
	open_display = dlsym(x11, "XOpenDisplay");
	return open_display ? open_display(NULL) : NULL;
}

int ReleaseDC(void *hwnd, void *hdc)
{
	void *x11 = dlopen("libX11.so.6", RTLD_LAZY);
	int (*close_display)(void *) = x11 ? dlsym(x11, "XCloseDisplay") : NULL;
	if (hdc && close_display)
		close_display(hdc);
	return 1;
}

int GetDeviceCaps(void *hdc, int index)
{
	void *x11 = dlopen("libX11.so.6", RTLD_LAZY);
	int (*default_screen)(void *) = x11 ? dlsym(x11, "XDefaultScreen") : NULL;
	int (*width)(void *, int) = x11 ? dlsym(x11, "XDisplayWidth") : NULL;
	int (*height)(void *, int) = x11 ? dlsym(x11, "XDisplayHeight") : NULL;
	if (!hdc || !default_screen || !width || !height)
		return index == LOGPIXELSX || index == LOGPIXELSY ? 96 : 0;
	switch (index) {
	case HORZRES:
	case DESKTOPHORZRES:
		return width(hdc, default_screen(hdc));
	case VERTRES:
	case DESKTOPVERTRES:
		return height(hdc, default_screen(hdc));
	case LOGPIXELSX:
	case LOGPIXELSY:
		return 96;
	}
	return 0;
}

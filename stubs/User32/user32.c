/* Stand-in for user32.dll (RegisterWindowMessage, FindWindow, PostMessage, SetWindowPos) as 020's QueueComponent and
 * 022's Controller call them, for Mono on Linux: the windows are those of the X display ($DISPLAY). A registered
 * message is an X atom (the same number for the same name in every program on the display), counted from 0xC000
 * like Windows' registered messages. Mono's X11 driver gives a Form two X windows, the titled top-level window and
 * its client window (a child), whose id is the Form's Handle; FindWindow returns that client window. PostMessage
 * sends the window an X ClientMessage of type _SWF_PostMessageAtom, the one Mono's driver itself uses for posted
 * messages, so the program owning the window gets it from its message loop in its WndProc. Built to
 * libuser32-x11.so; each program's .config maps user32.dll to it. Needs libX11. */
#include <string.h>

typedef struct _XDisplay Display;
typedef unsigned long Window, Atom;
typedef struct { int type; unsigned long serial; int send_event; Display *display; Window window; Atom message_type;
	int format; long l[5]; } XClientMessageEvent;
typedef union { int type; XClientMessageEvent xclient; long pad[24]; } XEvent;
typedef struct { int type; Display *display; unsigned long resourceid, serial; unsigned char error_code; } XErrorEvent;
typedef int (*XErrorHandler)(Display *, XErrorEvent *);

Display *XOpenDisplay(const char *name);
Atom XInternAtom(Display *dpy, const char *name, int only_if_exists);
Window XDefaultRootWindow(Display *dpy);
int XQueryTree(Display *dpy, Window w, Window *root, Window *parent, Window **children, unsigned int *count);
int XGetWindowProperty(Display *dpy, Window w, Atom property, long offset, long length, int del, Atom req_type,
	Atom *actual_type, int *actual_format, unsigned long *nitems, unsigned long *bytes_after, unsigned char **prop);
int XFetchName(Display *dpy, Window w, char **name);
int XSendEvent(Display *dpy, Window w, int propagate, long event_mask, XEvent *event);
int XRaiseWindow(Display *dpy, Window w);
int XLowerWindow(Display *dpy, Window w);
int XSync(Display *dpy, int discard);
int XFree(void *data);
XErrorHandler XSetErrorHandler(XErrorHandler handler);

#define ClientMessage 33
#define REGISTERED_MESSAGE_BASE 0xC000
#define HWND_TOP 0
#define HWND_BOTTOM 1
#define HWND_TOPMOST -1
#define SWP_NOZORDER 0x04

static Display *display;
static int failed;

static int NoteError(Display *dpy, XErrorEvent *error)
{
	failed = 1;
	return 0;
}

/* Windows may go away while they are looked at: errors are noted, not fatal, and the program's own handler is
 * put back afterwards. */
static XErrorHandler BeginCalls(void)
{
	if (!display)
		display = XOpenDisplay(0);
	failed = 0;
	return XSetErrorHandler(NoteError);
}

static int EndCalls(XErrorHandler previous)
{
	XSync(display, 0);
	XSetErrorHandler(previous);
	return !failed;
}

int RegisterWindowMessage(const char *messageIdentifier)
{
	XErrorHandler previous = BeginCalls();
	if (!display)
		return 0;
	Atom atom = XInternAtom(display, messageIdentifier, 0);
	return EndCalls(previous) && atom ? REGISTERED_MESSAGE_BASE + (int)atom : 0;
}

static int HasTitle(Window w, const char *title)
{
	unsigned char *name = 0;
	unsigned long count, after;
	Atom type;
	int format, same;
	XGetWindowProperty(display, w, XInternAtom(display, "_NET_WM_NAME", 0), 0, 1024, 0,
		XInternAtom(display, "UTF8_STRING", 0), &type, &format, &count, &after, &name);
	if (!name)
		XFetchName(display, w, (char **)&name);
	same = name && !strcmp((char *)name, title);
	if (name)
		XFree(name);
	return same;
}

/* The deepest window with the title (a window manager's frame may repeat it), then its client window. */
static Window FindTitled(Window w, const char *title)
{
	Window root, parent, *children = 0, found = 0;
	unsigned int count = 0, i;
	if (XQueryTree(display, w, &root, &parent, &children, &count))
		for (i = 0; i < count && !found; i++)
			found = FindTitled(children[i], title);
	if (!found && HasTitle(w, title))
		found = count ? children[0] : w;
	if (children)
		XFree(children);
	return found;
}

Window FindWindow(const char *className, const char *windowName)
{
	XErrorHandler previous = BeginCalls();
	if (!display)
		return 0;
	Window found = FindTitled(XDefaultRootWindow(display), windowName);
	EndCalls(previous);
	return found;
}

int PostMessage(Window hWnd, unsigned int msg, long wParam, long lParam)
{
	XErrorHandler previous = BeginCalls();
	if (!display)
		return 0;
	XEvent event;
	memset(&event, 0, sizeof event);
	event.xclient.type = ClientMessage;
	event.xclient.window = hWnd;
	event.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", 0);
	event.xclient.format = 32;
	event.xclient.l[0] = (long)hWnd;
	event.xclient.l[1] = msg;
	event.xclient.l[2] = wParam;
	event.xclient.l[3] = lParam;
	int sent = XSendEvent(display, hWnd, 0, 0, &event);
	return EndCalls(previous) && sent;
}

/* Only the stacking order: the window's top-level window goes to the top or the bottom. Position and size stay
 * with the program's own driver (the callers pass SWP_NOMOVE | SWP_NOSIZE). */
int SetWindowPos(Window hWnd, long hWndInsertAfter, int x, int y, int cx, int cy, unsigned int uFlags)
{
	XErrorHandler previous = BeginCalls();
	if (!display)
		return 0;
	Window root = 0, parent = 0, *children = 0, top = hWnd;
	unsigned int count;
	while (XQueryTree(display, top, &root, &parent, &children, &count))
	{
		if (children)
			XFree(children);
		if (!parent || parent == root)
			break;
		top = parent;
	}
	if (!(uFlags & SWP_NOZORDER))
	{
		if (hWndInsertAfter == HWND_TOP || hWndInsertAfter == HWND_TOPMOST)
			XRaiseWindow(display, top);
		else if (hWndInsertAfter == HWND_BOTTOM)
			XLowerWindow(display, top);
	}
	return EndCalls(previous);
}

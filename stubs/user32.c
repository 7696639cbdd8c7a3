/* A stand-in for Windows' user32.dll: the functions DesktopDrapeTools imports, done on the X server
   the program runs on. A handle is an X window id; a window manager, if any, is not asked. */
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

typedef struct { int x, y; } POINT;
typedef struct { int left, top, right, bottom; } RECT;

static Display *display;
static int failed;

static int ignore_error(Display *d, XErrorEvent *e)
{
    failed = 1;
    return 0;
}

/* Opens the display once and puts an error handler in place that records a bad handle instead
   of ending the program; done() puts the caller's handler back. */
static XErrorHandler begin(void)
{
    if (!display)
        display = XOpenDisplay(NULL);
    failed = 0;
    return XSetErrorHandler(ignore_error);
}

static int done(XErrorHandler previous)
{
    if (display)
        XSync(display, False);
    XSetErrorHandler(previous);
    return display && !failed;
}

static int matches(Window w, const char *class_name, const char *window_name)
{
    int found = 1;
    if (class_name) {
        XClassHint hint = { NULL, NULL };
        XGetClassHint(display, w, &hint);
        found = (hint.res_name && !strcmp(hint.res_name, class_name)) ||
                (hint.res_class && !strcmp(hint.res_class, class_name));
        XFree(hint.res_name);
        XFree(hint.res_class);
    }
    if (found && window_name) {
        char *name = NULL;
        XFetchName(display, w, &name);
        found = name && !strcmp(name, window_name);
        XFree(name);
    }
    return found;
}

Window FindWindow(const char *class_name, const char *window_name)
{
    XErrorHandler previous = begin();
    Window root, parent, *children = NULL, found = 0;
    unsigned int count = 0, i;
    if (display && XQueryTree(display, DefaultRootWindow(display), &root, &parent, &children, &count))
        for (i = 0; i < count && !found; i++)
            if (matches(children[i], class_name, window_name))
                found = children[i];
    if (children)
        XFree(children);
    return done(previous) ? found : 0;
}

int ShowWindow(Window w, int command)
{
    XErrorHandler previous = begin();
    XWindowAttributes attributes;
    int visible = 0;
    if (display && w && XGetWindowAttributes(display, w, &attributes)) {
        visible = attributes.map_state != IsUnmapped;
        if (command == 0)
            XUnmapWindow(display, w);
        else
            XMapWindow(display, w);
    }
    return done(previous) && visible;
}

int SetForegroundWindow(Window w)
{
    XErrorHandler previous = begin();
    if (display && w) {
        XRaiseWindow(display, w);
        XSetInputFocus(display, w, RevertToParent, CurrentTime);
    }
    return done(previous) && w;
}

Window WindowFromPoint(POINT point)
{
    XErrorHandler previous = begin();
    Window root = display ? DefaultRootWindow(display) : 0, w = root, child = 0;
    int x, y;
    while (display && XTranslateCoordinates(display, root, w, point.x, point.y, &x, &y, &child) && child)
        w = child;
    return done(previous) ? w : 0;
}

int GetWindowRect(Window w, RECT *rect)
{
    XErrorHandler previous = begin();
    XWindowAttributes attributes;
    Window child;
    int ok = display && w && XGetWindowAttributes(display, w, &attributes) &&
             XTranslateCoordinates(display, w, attributes.root, 0, 0, &rect->left, &rect->top, &child);
    if (ok) {
        /* Windows counts the border in a window's bounds; X places the origin inside it. */
        rect->left -= attributes.border_width;
        rect->top -= attributes.border_width;
        rect->right = rect->left + attributes.width + 2 * attributes.border_width;
        rect->bottom = rect->top + attributes.height + 2 * attributes.border_width;
    }
    return done(previous) && ok;
}

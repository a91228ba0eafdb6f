/* Stand-in for Windows CE's coredll.dll, which cannot be had off the device.
 * Only the members that Program.cs calls: CreateMutex, FindWindow, SetForegroundWindow.
 * Built into stubs/libcoredll.so; Mono finds it for DllImport("coredll.dll") through LD_LIBRARY_PATH. */
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/file.h>
#include <X11/Xlib.h>

#define ERROR_ALREADY_EXISTS 183

/* A named, machine-wide lock: flock on /tmp/<name>.mutex, held by this process until it ends.
 * The handle is the file descriptor plus one, so that it is never 0. */
void *CreateMutex(void *attributes, int initialOwner, const char *name)
{
    char path[4096];
    int fd;

    snprintf(path, sizeof path, "/tmp/%s.mutex", name);
    fd = open(path, O_RDWR | O_CREAT | O_CLOEXEC, 0666);
    if (fd < 0)
        return 0;
    if (flock(fd, LOCK_EX | LOCK_NB) == 0)
        errno = 0;
    else if (errno == EWOULDBLOCK)
        errno = ERROR_ALREADY_EXISTS;
    else
        return 0;
    return (void *)(intptr_t)(fd + 1);
}

/* A window may go away while the tree is read: its errors are passed over. */
static int pass_over(Display *display, XErrorEvent *error)
{
    return 0;
}

static Window find_titled(Display *display, Window parent, const char *title)
{
    Window root, up, *children, found = 0;
    unsigned int count, i;
    char *name;

    if (!XQueryTree(display, parent, &root, &up, &children, &count))
        return 0;
    for (i = 0; i < count && !found; i++) {
        if (XFetchName(display, children[i], &name)) {
            if (strcmp(name, title) == 0)
                found = children[i];
            XFree(name);
        }
        if (!found)
            found = find_titled(display, children[i], title);
    }
    if (children)
        XFree(children);
    return found;
}

/* The X11 window of $DISPLAY whose title (WM_NAME) is windowName; 0 when there is none. */
void *FindWindow(void *className, const char *windowName)
{
    Display *display = XOpenDisplay(NULL);
    Window found;
    XErrorHandler before;

    if (!display)
        return 0;
    before = XSetErrorHandler(pass_over);
    found = find_titled(display, DefaultRootWindow(display), windowName);
    XSync(display, False);
    XSetErrorHandler(before);
    XCloseDisplay(display);
    return (void *)(uintptr_t)found;
}

int SetForegroundWindow(void *hWnd)
{
    Display *display;

    if (!hWnd || !(display = XOpenDisplay(NULL)))
        return 0;
    XRaiseWindow(display, (Window)(uintptr_t)hWnd);
    XFlush(display);
    XCloseDisplay(display);
    return 1;
}

/*
 * STAND-IN for the one user32.dll call HWork makes: SendNotifyMessage (Global.SendMessage). Built
 * as libuser32.so beside HWork.exe. It posts the message to the window without waiting, the way
 * Mono's Windows Forms on X11 takes a posted message: an X ClientMessage of type
 * "_SWF_PostMessageAtom" sent to the window whose id is Control.Handle, which the form's WndProc
 * then gets on the UI thread.
 */
#include <X11/Xlib.h>
#include <pthread.h>
#include <string.h>

static Display *dpy;
static Atom post_atom;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

int SendNotifyMessage(int hWnd, int Msg, int wParam, int lParam)
{
    XEvent ev;
    int ok = 0;
    pthread_mutex_lock(&lock);
    if (!dpy && (dpy = XOpenDisplay(NULL)) != NULL)
        post_atom = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
    if (dpy) {
        memset(&ev, 0, sizeof ev);
        ev.xclient.type = ClientMessage;
        ev.xclient.window = (Window)(unsigned int)hWnd;
        ev.xclient.message_type = post_atom;
        ev.xclient.format = 32;
        ev.xclient.data.l[0] = (unsigned int)hWnd;
        ev.xclient.data.l[1] = Msg;
        ev.xclient.data.l[2] = wParam;
        ev.xclient.data.l[3] = lParam;
        ok = XSendEvent(dpy, (Window)(unsigned int)hWnd, False, NoEventMask, &ev) != 0;
        XFlush(dpy);
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

/*
 * Stand-in for Windows' user32.dll low-level keyboard hook (SetWindowsHookEx, UnhookWindowsHookEx,
 * CallNextHookEx), built into libuser32.so for Mono. It watches the X keyboard on its own thread and
 * hands each press and release of the keys Paplaya knows to the hook procedure as WM_KEYDOWN or
 * WM_KEYUP. The keys that Paplaya swallows while the Windows key is held are grabbed with Super's
 * modifier, so that they do not reach the focused window as well.
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <pthread.h>
#include <unistd.h>

#define WM_KEYDOWN 0x100
#define WM_KEYUP 0x101

typedef struct {
	int vkCode;
	int scanCode;
	int flags;
	int time;
	int dwExtraInfo;
} KeyboardHookStruct;

typedef int (*HookProc)(int nCode, int wParam, void *lParam);

static const struct { KeySym keysym; int vkCode; } watchedKeys[] = {
	{ XK_Super_L, 0x5B }, /* VK_LWIN */
	{ XK_Left, 0x25 },
	{ XK_Up, 0x26 },
	{ XK_Right, 0x27 },
	{ XK_Down, 0x28 },
	{ XK_space, 0x20 },
};
#define WATCHED_COUNT (sizeof(watchedKeys) / sizeof(watchedKeys[0]))

static Display *display = NULL;
static KeyCode codes[WATCHED_COUNT];
static HookProc hookProc = NULL;
static pthread_t watcher;
static volatile int watching = 0;

/* Hands a change of a watched key to the hook procedure, once. */
static void Deliver(unsigned int k, int pressed, int *down) {
	KeyboardHookStruct hookStruct = { watchedKeys[k].vkCode, codes[k], pressed ? 0 : 0x80, 0, 0 };
	if (pressed == down[k])
		return;
	down[k] = pressed;
	hookProc(0, pressed ? WM_KEYDOWN : WM_KEYUP, &hookStruct);
}

/* Polls the keymap, which shows the Windows key, and reads the grabbed keys' own events, so that
 * a tap shorter than the poll is not missed. */
static void *WatchKeyboard(void *unused) {
	int down[WATCHED_COUNT] = { 0 };
	char keys[32];
	unsigned int k;

	while (watching) {
		XQueryKeymap(display, keys);
		for (k = 0; k < WATCHED_COUNT; k++)
			Deliver(k, codes[k] != 0 && (keys[codes[k] / 8] & (1 << (codes[k] % 8))) != 0, down);
		while (XPending(display) > 0) {
			XEvent grabbed;
			XNextEvent(display, &grabbed);
			for (k = 1; k < WATCHED_COUNT; k++) {
				if ((grabbed.type == KeyPress || grabbed.type == KeyRelease) && grabbed.xkey.keycode == codes[k])
					Deliver(k, grabbed.type == KeyPress, down);
			}
		}
		usleep(10000);
	}
	return NULL;
}

int SetWindowsHookEx(int idHook, HookProc lpfn, void *hMod, int dwThreadId) {
	/* the grabs hold whether Caps Lock (LockMask) and Num Lock (Mod2Mask) are on or not */
	static const unsigned int lockMasks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };
	unsigned int k, m;

	if (watching || lpfn == NULL || (display = XOpenDisplay(NULL)) == NULL)
		return 0;
	for (k = 0; k < WATCHED_COUNT; k++)
		codes[k] = XKeysymToKeycode(display, watchedKeys[k].keysym);
	for (k = 1; k < WATCHED_COUNT; k++) {
		for (m = 0; m < 4; m++) {
			XGrabKey(display, codes[k], Mod4Mask | lockMasks[m], DefaultRootWindow(display), False,
				GrabModeAsync, GrabModeAsync);
		}
	}
	XFlush(display);
	hookProc = lpfn;
	watching = 1;
	if (pthread_create(&watcher, NULL, WatchKeyboard, NULL) != 0) {
		watching = 0;
		XCloseDisplay(display);
		return 0;
	}
	return 1;
}

int UnhookWindowsHookEx(int idHook) {
	if (!watching || idHook != 1)
		return 0;
	watching = 0;
	pthread_join(watcher, NULL);
	XCloseDisplay(display);
	return 1;
}

int CallNextHookEx(int idHook, int nCode, int wParam, void *lParam) {
	return 0;
}

/*
 * Stand-in for the parts of Windows' user32 that KeyFu calls, so that it runs under Mono on
 * Linux: Mono loads this as libuser32.so for DllImport("user32.dll"). It is not Windows.
 *
 * Low level hooks (WH_KEYBOARD_LL, WH_MOUSE_LL) are kept in one chain per type; the newest hook
 * runs first and CallNextHookEx runs the one after it. keybd_event and mouse_event run their
 * input through the chain marked injected. The input device is a thread, started with the first
 * hook, that reads standard input, one event a line:
 *   key <vk> down|up                          vk as 0x41 or 65; a held key repeats as more downs
 *   button left|right|middle|x1|x2 down|up
 *   move <x> <y>
 *   sleep <ms>
 * An event that no hook swallows goes on to the X display ($DISPLAY) through XTest, so it reaches
 * the focused window; each event is reported on standard error. A down of a key that X holds goes
 * to X as a release and a press, as X's own repeat does. A swallowed release of a button that X
 * holds still goes to X, so that the Mono window that got the press lets go of the pointer; on
 * Windows no window holds it. One mutex guards the chains and the X display, and no hook runs
 * under it. A hook is called on the thread that delivers the input: the input thread, or the
 * caller of keybd_event/mouse_event. KeyFu's hook class hands the call on to the thread that set
 * the hook, where Windows runs it.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <X11/extensions/XTest.h>

#define WH_KEYBOARD_LL 13
#define WH_MOUSE_LL 14
#define WM_KEYDOWN 0x0100
#define WM_KEYUP 0x0101
#define WM_MOUSEMOVE 0x0200
#define LLKHF_INJECTED 0x10
#define LLKHF_UP 0x80
#define LLMHF_INJECTED 0x01
#define KEYEVENTF_KEYUP 0x0002
#define MOUSEEVENTF_MOVE 0x0001
#define MOUSEEVENTF_ABSOLUTE 0x8000
#define ERROR_INVALID_HOOK_HANDLE 1404
#define ERROR_INVALID_HOOK_FILTER 1426
#define ERROR_HOOK_NEEDS_HMOD 1428

extern void SetLastError(unsigned int dwErrCode);

typedef intptr_t (*HOOKPROC)(int nCode, uintptr_t wParam, intptr_t lParam);

typedef struct { int32_t x, y; } tagPOINT;
typedef struct { uint32_t vkCode, scanCode, flags, time; uintptr_t dwExtraInfo; } tagKBDLLHOOKSTRUCT;
typedef struct { tagPOINT pt; uint32_t mouseData, flags, time; uintptr_t dwExtraInfo; } tagMSLLHOOKSTRUCT;

struct hook { int idHook; HOOKPROC proc; struct hook *next; int calls, removed; };

/* One mouse button: its name on an input line, its messages, X button and mouse_event flags. */
struct button { const char *name; unsigned int down, up, xButton, x, downFlag, upFlag; };
static const struct button buttons[] = {
	{ "left", 0x0201, 0x0202, 0, 1, 0x0002, 0x0004 },
	{ "right", 0x0204, 0x0205, 0, 3, 0x0008, 0x0010 },
	{ "middle", 0x0207, 0x0208, 0, 2, 0x0020, 0x0040 },
	{ "x1", 0x020B, 0x020C, 1, 8, 0x0080, 0x0100 },
	{ "x2", 0x020B, 0x020C, 2, 9, 0x0080, 0x0100 },
};

static pthread_mutex_t lock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;
static pthread_once_t once = PTHREAD_ONCE_INIT;
static struct hook *chains[2];
static __thread intptr_t messageExtraInfo = 0;
static Display *display = NULL;
static tagPOINT cursor = { 0, 0 };
static char xKeyDown[256];
static char xButtonDown[10];

static uint32_t tick(void)
{
	struct timespec now;
	clock_gettime(CLOCK_MONOTONIC, &now);
	return (uint32_t)(now.tv_sec * 1000 + now.tv_nsec / 1000000);
}

/* The X display, opened on first use with its own key repeat off: repeats are down lines. */
static Display *xDisplay(void)
{
	static int tried = 0;
	if (!tried) {
		tried = 1;
		display = XOpenDisplay(NULL);
		if (display != NULL)
			XAutoRepeatOff(display);
		else
			fprintf(stderr, "user32: no X display, input goes nowhere\n");
	}
	return display;
}

static KeySym vkToKeysym(unsigned int vk)
{
	static const struct { unsigned int vk; KeySym sym; } keys[] = {
		{ 0x08, XK_BackSpace }, { 0x09, XK_Tab }, { 0x0D, XK_Return }, { 0x10, XK_Shift_L },
		{ 0x11, XK_Control_L }, { 0x12, XK_Alt_L }, { 0x13, XK_Pause }, { 0x14, XK_Caps_Lock },
		{ 0x1B, XK_Escape }, { 0x20, XK_space }, { 0x21, XK_Prior }, { 0x22, XK_Next },
		{ 0x23, XK_End }, { 0x24, XK_Home }, { 0x25, XK_Left }, { 0x26, XK_Up },
		{ 0x27, XK_Right }, { 0x28, XK_Down }, { 0x2D, XK_Insert }, { 0x2E, XK_Delete },
		{ 0xA0, XK_Shift_L }, { 0xA1, XK_Shift_R }, { 0xA2, XK_Control_L },
		{ 0xA3, XK_Control_R }, { 0xA4, XK_Alt_L }, { 0xA5, XK_Alt_R },
	};
	size_t i;

	if ((vk >= 0x30 && vk <= 0x39) || (vk >= 0x41 && vk <= 0x5A))
		return (KeySym)(vk >= 0x41 ? vk + 0x20 : vk);
	if (vk >= 0x60 && vk <= 0x69)
		return XK_KP_0 + (vk - 0x60);
	if (vk >= 0x70 && vk <= 0x87)
		return XK_F1 + (vk - 0x70);
	for (i = 0; i < sizeof(keys) / sizeof(keys[0]); i++)
		if (keys[i].vk == vk)
			return keys[i].sym;
	return NoSymbol;
}

/* Runs hook h, or hands on when h is NULL. Called with the lock held, which the hook runs
 * without; a hook removed meanwhile is freed once no call of it is under way. */
static intptr_t runHook(struct hook *h, int nCode, uintptr_t wParam, intptr_t lParam)
{
	intptr_t result = 0;

	if (h != NULL) {
		h->calls++;
		pthread_mutex_unlock(&lock);
		result = h->proc(nCode, wParam, lParam);
		pthread_mutex_lock(&lock);
		if (--h->calls == 0 && h->removed)
			free(h);
	}
	return result;
}

/* Runs the event through its chain; non-zero when a hook swallowed it. */
static intptr_t runChain(int idHook, unsigned int message, void *data)
{
	intptr_t result;

	pthread_mutex_lock(&lock);
	result = runHook(chains[idHook - WH_KEYBOARD_LL], 0, message, (intptr_t)data);
	pthread_mutex_unlock(&lock);
	return result;
}

static void sendKey(uint32_t vk, int up, uint32_t flags, uintptr_t extraInfo)
{
	tagKBDLLHOOKSTRUCT data = { vk, 0, flags | (up ? LLKHF_UP : 0), tick(), extraInfo };
	intptr_t swallowed;
	KeyCode code;

	swallowed = runChain(WH_KEYBOARD_LL, up ? WM_KEYUP : WM_KEYDOWN, &data);
	pthread_mutex_lock(&lock);
	if (!swallowed && xDisplay() != NULL) {
		code = XKeysymToKeycode(display, vkToKeysym(vk));
		if (code != 0) {
			/* X drops a press of a key it holds; its own repeat is a release and a press. */
			if (!up && xKeyDown[code])
				XTestFakeKeyEvent(display, code, False, CurrentTime);
			xKeyDown[code] = !up;
			XTestFakeKeyEvent(display, code, !up, CurrentTime);
			XFlush(display);
		}
	}
	fprintf(stderr, "user32: %u key 0x%02X %s%s %s\n", data.time, vk, up ? "up" : "down",
		(flags & LLKHF_INJECTED) ? " injected" : "", swallowed ? "swallowed" : "passed");
	pthread_mutex_unlock(&lock);
}

/* A button event when b is set, else a move to x, y. */
static void sendMouse(const struct button *b, int up, int32_t x, int32_t y, uint32_t flags, uintptr_t extraInfo)
{
	tagMSLLHOOKSTRUCT data = { { x, y }, b ? b->xButton << 16 : 0, flags, tick(), extraInfo };
	intptr_t swallowed;

	pthread_mutex_lock(&lock);
	if (b == NULL)
		cursor = data.pt;
	else
		data.pt = cursor;
	pthread_mutex_unlock(&lock);
	swallowed = runChain(WH_MOUSE_LL, b ? (up ? b->up : b->down) : WM_MOUSEMOVE, &data);
	pthread_mutex_lock(&lock);
	/* A swallowed release of a button that X holds still goes to X, to end X's pointer grab. */
	if ((!swallowed || (b != NULL && up && xButtonDown[b->x])) && xDisplay() != NULL) {
		if (b != NULL) {
			xButtonDown[b->x] = !up;
			XTestFakeButtonEvent(display, b->x, !up, CurrentTime);
		} else
			XTestFakeMotionEvent(display, -1, x, y, CurrentTime);
		XFlush(display);
	}
	if (b != NULL)
		fprintf(stderr, "user32: %u button %s %s", data.time, b->name, up ? "up" : "down");
	else
		fprintf(stderr, "user32: %u move %d %d", data.time, x, y);
	fprintf(stderr, "%s %s\n", (flags & LLMHF_INJECTED) ? " injected" : "", swallowed ? "swallowed" : "passed");
	pthread_mutex_unlock(&lock);
}

static void *inputThread(void *unused)
{
	char line[256], word[16], state[8];
	int x, y, i;
	unsigned long vk;

	(void)unused;
	while (fgets(line, sizeof(line), stdin) != NULL) {
		if (sscanf(line, "key %15s %7s", word, state) == 2 && (!strcmp(state, "down") || !strcmp(state, "up"))) {
			vk = strtoul(word, NULL, 0);
			sendKey((uint32_t)vk, !strcmp(state, "up"), 0, 0);
		} else if (sscanf(line, "button %15s %7s", word, state) == 2 && (!strcmp(state, "down") || !strcmp(state, "up"))) {
			for (i = 0; i < 5 && strcmp(buttons[i].name, word); i++)
				;
			if (i < 5)
				sendMouse(&buttons[i], !strcmp(state, "up"), 0, 0, 0, 0);
			else
				fprintf(stderr, "user32: unknown button: %s", line);
		} else if (sscanf(line, "move %d %d", &x, &y) == 2) {
			sendMouse(NULL, 0, x, y, 0, 0);
		} else if (sscanf(line, "sleep %d", &x) == 1) {
			struct timespec pause = { x / 1000, (x % 1000) * 1000000L };
			while (nanosleep(&pause, &pause) == -1 && errno == EINTR)
				;
		} else if (line[strspn(line, " \t\r\n")] != '\0') {
			fprintf(stderr, "user32: not an input line: %s", line);
		}
	}
	return NULL;
}

static void startInput(void)
{
	pthread_t thread;

	if (pthread_create(&thread, NULL, inputThread, NULL) == 0)
		pthread_detach(thread);
}

void *SetWindowsHookExA(int idHook, HOOKPROC lpfn, void *hmod, unsigned int dwThreadId)
{
	struct hook *h;

	(void)dwThreadId;
	if (idHook != WH_KEYBOARD_LL && idHook != WH_MOUSE_LL) {
		SetLastError(ERROR_INVALID_HOOK_FILTER);
		return NULL;
	}
	if (hmod == NULL) {
		SetLastError(ERROR_HOOK_NEEDS_HMOD);
		return NULL;
	}
	pthread_once(&once, startInput);
	h = calloc(1, sizeof(*h));
	h->idHook = idHook;
	h->proc = lpfn;
	pthread_mutex_lock(&lock);
	h->next = chains[idHook - WH_KEYBOARD_LL];
	chains[idHook - WH_KEYBOARD_LL] = h;
	pthread_mutex_unlock(&lock);
	return h;
}

/* The link that points at hhk in its chain, or NULL. Called with the lock held. */
static struct hook **findHook(void *hhk)
{
	struct hook **link;
	int i;

	for (i = 0; i < 2; i++)
		for (link = &chains[i]; *link != NULL; link = &(*link)->next)
			if (*link == hhk)
				return link;
	return NULL;
}

int UnhookWindowsHookEx(void *hhk)
{
	struct hook **link;

	pthread_mutex_lock(&lock);
	link = findHook(hhk);
	if (link != NULL) {
		*link = ((struct hook *)hhk)->next;
		if (((struct hook *)hhk)->calls > 0)
			((struct hook *)hhk)->removed = 1;
		else
			free(hhk);
	}
	pthread_mutex_unlock(&lock);
	if (link == NULL) {
		SetLastError(ERROR_INVALID_HOOK_HANDLE);
		return 0;
	}
	return 1;
}

intptr_t CallNextHookEx(void *hhk, int nCode, uintptr_t wParam, intptr_t lParam)
{
	struct hook **link;
	intptr_t result = 0;

	pthread_mutex_lock(&lock);
	link = findHook(hhk);
	result = runHook(link != NULL ? (*link)->next : NULL, nCode, wParam, lParam);
	pthread_mutex_unlock(&lock);
	return result;
}

intptr_t SetMessageExtraInfo(intptr_t lParam)
{
	intptr_t previous = messageExtraInfo;
	messageExtraInfo = lParam;
	return previous;
}

void keybd_event(unsigned char bVk, unsigned char bScan, unsigned int dwFlags, uintptr_t dwExtraInfo)
{
	(void)bScan;
	sendKey(bVk, (dwFlags & KEYEVENTF_KEYUP) != 0, LLKHF_INJECTED, dwExtraInfo);
}

/* A move first (relative, or absolute on Windows' 0..65535 scale), then each button flag. */
void mouse_event(unsigned int dwFlags, int dx, int dy, unsigned int dwData, uintptr_t dwExtraInfo)
{
	size_t i;
	int move = (dwFlags & MOUSEEVENTF_MOVE) != 0;
	tagPOINT to = { 0, 0 };

	/* The target is read under the lock; the move's hooks run without it. */
	pthread_mutex_lock(&lock);
	if (move && !(dwFlags & MOUSEEVENTF_ABSOLUTE)) {
		to.x = cursor.x + dx;
		to.y = cursor.y + dy;
	} else if (move && xDisplay() != NULL) {
		to.x = (int32_t)((int64_t)dx * DisplayWidth(display, 0) / 65536);
		to.y = (int32_t)((int64_t)dy * DisplayHeight(display, 0) / 65536);
	} else
		move = 0;
	pthread_mutex_unlock(&lock);
	if (move)
		sendMouse(NULL, 0, to.x, to.y, LLMHF_INJECTED, dwExtraInfo);
	for (i = 0; i < 4; i++) {
		const struct button *b = &buttons[i == 3 ? (dwData == 2 ? 4 : 3) : i];
		if (dwFlags & b->downFlag)
			sendMouse(b, 0, 0, 0, LLMHF_INJECTED, dwExtraInfo);
		if (dwFlags & b->upFlag)
			sendMouse(b, 1, 0, 0, LLMHF_INJECTED, dwExtraInfo);
	}
}

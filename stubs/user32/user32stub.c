/* Stand-in for Windows' user32.dll under Mono (Linux): the window calls the program makes on the
   parent window's handle and on its own forms. There is no Windows parent window here, so each
   call does nothing and reports success, as user32 does for a window that is already in that state.
   Built by 006_Launcher/Launcher.csproj (cc -shared -fPIC) into bin/libuser32stub.so and mapped by
   <dllmap dll="user32.dll" target="libuser32stub.so"/> in the .config files beside the assemblies. */
#include <stdint.h>

/* ShowWindow(HWND, int nCmdShow): returns whether the window was visible before. */
int ShowWindow(intptr_t hWnd, unsigned int nCmdShow) { (void)hWnd; (void)nCmdShow; return 0; }

/* SetForegroundWindow(HWND) */
int SetForegroundWindow(int hWnd) { (void)hWnd; return 1; }

/* AnimateWindow(HWND, DWORD dwTime, DWORD dwFlags): the form is shown by WinForms itself. */
int AnimateWindow(intptr_t hWnd, int dwTime, int dwFlags) { (void)hWnd; (void)dwTime; (void)dwFlags; return 1; }

/* FindWindow(LPCSTR lpClassName, LPCSTR lpWindowName): no Windows window (such as another program's
   main window) exists here to be found by its title, so it reports none (0), as user32 does. */
intptr_t FindWindow(const char *lpClassName, const char *lpWindowName) { (void)lpClassName; (void)lpWindowName; return 0; }

/* SendMessage(HWND, UINT, WPARAM, LPARAM): there is no window to deliver to; user32 returns 0 then. */
intptr_t SendMessage(intptr_t hWnd, unsigned int Msg, intptr_t wParam, intptr_t lParam) { (void)hWnd; (void)Msg; (void)wParam; (void)lParam; return 0; }

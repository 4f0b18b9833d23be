/* Stand-in for Windows' user32.dll under Mono on Linux: only the two calls that
   Form1 makes to drag its borderless window. The window manager's move is not
   rebuilt; both calls just return, so a click on the header no longer fails. */
int ReleaseCapture(void) { return 1; }
int SendMessage(void *hWnd, int msg, int wParam, int lParam) { return 0; }

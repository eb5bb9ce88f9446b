/* Stand-in for the two entry points of Windows' user32.dll that tenkjuForm declares (ReleaseCapture,
 * SendMessage). Built as libuser32.so on non-Windows only, where Mono loads it for [DllImport("user32.dll")].
 * Moving the window is Windows' part: nothing is moved here. */
int ReleaseCapture(void)
{
	return 1;
}

int SendMessage(void *hWnd, int Msg, int wParam, int lParam)
{
	return 0;
}

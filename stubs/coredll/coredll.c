/* Stand-in for SendMessage of coredll.dll, the Windows CE user library through which the program
   sends WM_COPYDATA to the pendant host window (given with /H). There is no pendant host here: the
   message is accepted and, as for a window that does not handle it, 0 is returned. Built by
   003_SOLTEREL/SOLTEREL.csproj into libcoredll.so, mapped for Mono in its App.config. */
int SendMessage(void *hwnd, unsigned int msg, void *wParam, void *lParam)
{
    (void)hwnd; (void)msg; (void)wParam; (void)lParam;
    return 0;
}

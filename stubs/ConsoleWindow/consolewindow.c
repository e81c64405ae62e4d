/* Stand-in for the two Windows console calls NativeMethods.cs makes (kernel32 GetConsoleWindow,
   user32 ShowWindow); Mono maps them here through Deletar_IDBIO.exe.config. There is no console window. */
void *GetConsoleWindow(void) { return 0; }
int ShowWindow(void *hWnd, int nCmdShow) { return 0; }

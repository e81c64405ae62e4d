/*
 * Wraps kernel32 and user32 calls so the process can minimize its own console window.
 */
using System;
using System.Runtime.InteropServices;

internal static class NativeMethods
{
    public const int SW_HIDE = 0;
    public const int SW_SHOWNORMAL = 1;
    public const int SW_SHOWMINIMIZED = 2;
    public const int SW_SHOWMAXIMIZED = 3;

    [DllImport("kernel32.dll")]
    private static extern IntPtr GetConsoleWindow();

    [DllImport("user32.dll")]
    private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

    public static void MinimizeConsoleWindow()
    {
        IntPtr handle = GetConsoleWindow();
        // A zero handle means no console is attached, so nothing is minimized.
        if (handle != IntPtr.Zero)
        {
            ShowWindow(handle, SW_SHOWMINIMIZED);
        }
    }
}

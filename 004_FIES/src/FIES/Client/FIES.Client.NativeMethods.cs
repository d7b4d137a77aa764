/*
 * Exposes the user32 SendMessage function and two Win32 constants to managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace FIES.Client
{
     public static class NativeMethods
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Win32 WM_SETREDRAW: wParam zero stops redrawing, nonzero resumes.
        /// </summary>
        public static int WM_SETREDRAW = 0x000B;
        public static int WS_EX_COMPOSITED = 0x02000000;
    }
}

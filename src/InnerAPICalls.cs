/*
 * Declares two parallel sets of P/Invoke signatures for the same six GDI functions, one bound to
 * gdi32.dll and one to coredll.dll. A DllImport is resolved only on its first call, so the set
 * whose library is absent costs nothing until it is called.
 */
using System;
using System.Runtime.InteropServices;

namespace PSI.cAPI.InnerAPI
{
    /// <summary>
    /// The native calls behind Gdi: gdi32.dll on desktop Windows, coredll.dll on Windows CE.
    /// </summary>
    internal static class InnerAPICalls
    {
        #region gdi32.dll
        /// <summary>
        /// The Windows suffix keeps these names apart from the coredll ones below, and EntryPoint
        /// maps each back to the real export name.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")] internal static extern IntPtr CreateCompatibleDCWindows(IntPtr hdc);
        [DllImport("gdi32.dll", EntryPoint = "DeleteDC")] internal static extern int DeleteDCWindows(IntPtr hdc);
        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleBitmap")] internal static extern IntPtr CreateCompatibleBitmapWindows(IntPtr hdc, int nWidth, int nHeight);
        [DllImport("gdi32.dll", EntryPoint = "SelectObject")] internal static extern IntPtr SelectObjectWindows(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")] internal static extern int DeleteObjectWindows(IntPtr hObject);
        /// <summary>
        /// The int results are Win32 BOOLs, zero on failure; dwRop carries the raw raster-operation
        /// code.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "BitBlt")] internal static extern int BitBltWindows(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        #endregion
        #region coredll.dll
        /// <summary>
        /// Without EntryPoint the export is looked up by the method name itself, so these names
        /// must stay equal to the native ones.
        /// </summary>
        [DllImport("coredll.dll")] internal static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("coredll.dll")] internal static extern int DeleteDC(IntPtr hdc);
        [DllImport("coredll.dll")] internal static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);
        [DllImport("coredll.dll")] internal static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("coredll.dll")] internal static extern int DeleteObject(IntPtr hObject);
        [DllImport("coredll.dll")] internal static extern int BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        #endregion
    }
}

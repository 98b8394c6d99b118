using System;
using Signature = PSI.cAPI.NativeTypes.Signature;
using HBITMAP = System.IntPtr;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;

namespace PSI.cAPI
{
    /// <summary>
    ///  Microsoft Graphics Device Interface APIs
    /// </summary>
    public class Gdi
    {
        #region Constructors
        /// <summary>
        /// All members are static; an instance holds no state.
        /// </summary>
        public Gdi()
        { }
        #endregion
        #region Public methods
        /// <summary>
        /// Creates a memory device context (DC) compatible with the specified device.
        /// </summary>
        public static IntPtr CreateCompatibleDC(IntPtr hdc)
        {
            IntPtr retVal;
            // Tools.IsPC() is checked on every call, so a handle made through one native library
            // is always released through the same one while the result stays unchanged.
            if (Tools.IsPC())
            {
                retVal = PSI.cAPI.InnerAPI.InnerAPICalls.CreateCompatibleDCWindows(hdc);
            }
            else
            {
                retVal = PSI.cAPI.InnerAPI.InnerAPICalls.CreateCompatibleDC(hdc);
            }
            return retVal;
        }
        /// <summary>
        /// Deletes the specified device context (DC). 
        /// </summary>
        public static int DeleteDC(IntPtr hdc)
        {
            int retVal;
            if (Tools.IsPC())
            {
                retVal = PSI.cAPI.InnerAPI.InnerAPICalls.DeleteDCWindows(hdc);
            }
            else
            {
                retVal = PSI.cAPI.InnerAPI.InnerAPICalls.DeleteDC(hdc);
            }
            return retVal;
        }
        /// <summary>
        /// Creates a bitmap compatible with the device that is associated with the specified device context.
        /// </summary>
        public static IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight)
        {
            IntPtr retVal;
            if (Tools.IsPC())
            {
                retVal = PSI.cAPI.InnerAPI.InnerAPICalls.CreateCompatibleBitmapWindows(hdc,nWidth, nHeight);
            }
            else
            {
                retVal = PSI.cAPI.InnerAPI.InnerAPICalls.CreateCompatibleBitmap(hdc, nWidth, nHeight);
            }
            return retVal;
        }
        /// <summary>
        /// Selects an object into the specified device context (DC).
        /// </summary>
        public static IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj)
        {
            IntPtr retVal;
            if (Tools.IsPC())
            {
                retVal = PSI.cAPI.InnerAPI.InnerAPICalls.SelectObjectWindows(hdc,hgdiobj);
            }
            else
            {
                retVal = PSI.cAPI.InnerAPI.InnerAPICalls.SelectObject(hdc, hgdiobj);
            }
            return retVal;
        }
        /// <summary>
        /// Releases bitmaps and other GDI objects made through this class; the native result is
        /// returned unchecked.
        /// </summary>
        public static int DeleteObject(IntPtr hObject)
        {
            int retVal;
            if (Tools.IsPC())
            {
                retVal = PSI.cAPI.InnerAPI.InnerAPICalls.DeleteObjectWindows(hObject);
            }
            else
            {
                retVal = PSI.cAPI.InnerAPI.InnerAPICalls.DeleteObject(hObject);
            }
            return retVal;
        }
        /// <summary>
        /// The BitBlt function performs a bit-block transfer of the color data corresponding to a rectangle of pixels from the specified source device context into a destination device context.
        /// </summary>
        public static int BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, Rop dwRop = Rop.SRCCOPY)
        {
            int retVal;
            if (Tools.IsPC())
            {
                retVal = PSI.cAPI.InnerAPI.InnerAPICalls.BitBltWindows(hdcDest, nXDest, nYDest, nWidth, nHeight, hdcSrc, nXSrc, nYSrc, (int)dwRop);
            }
            else
            {
                retVal = PSI.cAPI.InnerAPI.InnerAPICalls.BitBlt(hdcDest, nXDest, nYDest, nWidth, nHeight, hdcSrc, nXSrc, nYSrc, (int)dwRop);
            }
            return retVal;
        }
        #endregion
        #region Public enums
        /// <summary>
        /// Values are the raster-operation codes GDI expects; BitBlt casts them to int unchanged,
        /// so a wrong value selects a different pixel operation rather than failing.
        /// </summary>
        public enum Rop
        {
            BLACKNESS = 0x00000042,		/*	dest = BLACK	*/
            DSTINVERT = 0x00550009,		/*	dest = (NOT dest)	*/
            MERGECOPY = 0x00C000CA,		/*	dest = (source AND pattern)	*/
            MERGEPAINT = 0x00BB0226,		/*	dest = (NOT source) OR dest	*/
            NOTSRCCOPY = 0x00330008,		/*	dest = (NOT source)	*/
            NOTSRCERASE = 0x001100A6,		/*	dest = (NOT src) AND (NOT dest) */
            PATCOPY = 0x00F00021,		/*	dest = pattern	*/
            PATINVERT = 0x005A0049,		/*	dest = pattern XOR dest	*/
            PATPAINT = 0x00FB0A09,		/*	dest = DPSnoo	*/
            SRCAND = 0x008800C6,		/*	dest = source AND dest	*/
            SRCCOPY = 0x00CC0020,/*	dest = source	*/
            SRCERASE = 0x00440328,		/*	dest = source AND (NOT dest )	*/
            SRCINVERT = 0x00660046,		/*	dest = source XOR dest	*/
            SRCPAINT = 0x00EE0086,		/*	dest = source OR dest	*/
            WHITENESS = 0x00FF0062		/*	dest = WHITE	*/
        }
        #endregion
    }
}

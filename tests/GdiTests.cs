/*
 * xUnit tests that drive Gdi against real gdi32 memory DCs and check pixels with GetPixel,
 * covering DC lifetime, bitmap selection and raster operations.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace PSI.cAPI.Tests
{
    /// <summary>
    /// Tests of PSI.cAPI.Gdi; Read shows white as '#', black as '.'.
    /// </summary>
    public class GdiTests
    {
        [DllImport("gdi32.dll")]
        static extern uint GetPixel(IntPtr hdc, int x, int y);

        /// <summary>
        /// Memory DCs start with a one-pixel monochrome bitmap, so the compatible bitmap is
        /// monochrome too.
        /// </summary>
        static IntPtr NewDC(int w, int h)
        {
            IntPtr dc = Gdi.CreateCompatibleDC(IntPtr.Zero);
            Gdi.SelectObject(dc, Gdi.CreateCompatibleBitmap(dc, w, h));
            return dc;
        }

        static void White(IntPtr dc, int x, int y, int w, int h)
        {
            Gdi.BitBlt(dc, x, y, w, h, IntPtr.Zero, 0, 0, Gdi.Rop.WHITENESS);
        }

        static string Read(IntPtr dc, int w, int h)
        {
            // Pixels are read row by row: with w = 4, i = 5 gives x = 1, y = 1.
            return string.Concat(Enumerable.Range(0, w * h).Select(i => GetPixel(dc, i % w, i / w) == 0xFFFFFF ? '#' : '.'));
        }

        [Fact]
        public void MemoryDC_IsCreatedAndReleased()
        {
            IntPtr dc = Gdi.CreateCompatibleDC(IntPtr.Zero);
            Assert.NotEqual(IntPtr.Zero, dc);
            Assert.NotEqual(0, Gdi.DeleteDC(dc));
            Assert.Equal(0, Gdi.DeleteDC(IntPtr.Zero));
        }

        [Fact]
        public void Bitmap_IsSelectedInAndOutThenDeleted()
        {
            IntPtr dc = Gdi.CreateCompatibleDC(IntPtr.Zero), bitmap = Gdi.CreateCompatibleBitmap(dc, 3, 2);
            IntPtr old = Gdi.SelectObject(dc, bitmap);
            Assert.Equal(0u, GetPixel(dc, 2, 1));
            Assert.Equal(bitmap, Gdi.SelectObject(dc, old));
            // With the default one-pixel bitmap back in, (2,1) lies off the bitmap and GetPixel
            // returns CLR_INVALID.
            Assert.Equal(0xFFFFFFFF, GetPixel(dc, 2, 1));
            Assert.NotEqual(0, Gdi.DeleteObject(bitmap));
        }

        [Fact]
        public void BitBlt_AppliesTheRasterOperation_OnlyWithTheSourceItNeeds()
        {
            IntPtr src = NewDC(4, 3), dest = NewDC(4, 2);
            White(src, 0, 1, 2, 1);
            White(src, 1, 2, 1, 1);
            White(dest, 2, 0, 2, 2);
            // SRCINVERT needs a source, so the null source makes the call fail and leaves dest
            // untouched.
            Assert.Equal(0, Gdi.BitBlt(dest, 1, 0, 3, 2, IntPtr.Zero, 0, 1, Gdi.Rop.SRCINVERT));
            Assert.Equal("..##" + "..##", Read(dest, 4, 2));
            // Source rows 1-2, columns 0-2 (##. and .#.) are XORed onto dest columns 1-3 (.##
            // twice), giving #.# and ..#.
            Gdi.BitBlt(dest, 1, 0, 3, 2, src, 0, 1, Gdi.Rop.SRCINVERT);
            Assert.Equal(".#.#" + "...#", Read(dest, 4, 2));
            // Without a Rop the source is copied outright.
            Assert.NotEqual(0, Gdi.BitBlt(dest, 1, 0, 3, 2, src, 0, 1));
            Assert.Equal(".##." + "..#.", Read(dest, 4, 2));
        }
    }
}

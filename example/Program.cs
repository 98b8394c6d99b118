/*
 * Whitens the left half of one 8x4 memory bitmap and the top half of another, blits the first onto
 * the second with the default or a named Rop, prints the result and releases every GDI object.
 */
using System;
using System.Runtime.InteropServices;

namespace PSI.cAPI.Example
{
    /// <summary>
    /// BitBlt of a left-half white source onto a top-half white destination with the named Rop.
    /// </summary>
    static class Program
    {
        [DllImport("gdi32.dll")]
        static extern uint GetPixel(IntPtr hdc, int x, int y);

        static void Main(string[] args)
        {
            IntPtr src = Gdi.CreateCompatibleDC(IntPtr.Zero), dest = Gdi.CreateCompatibleDC(IntPtr.Zero);
            IntPtr srcBitmap = Gdi.CreateCompatibleBitmap(src, 8, 4), destBitmap = Gdi.CreateCompatibleBitmap(dest, 8, 4);
            IntPtr oldSrc = Gdi.SelectObject(src, srcBitmap), oldDest = Gdi.SelectObject(dest, destBitmap);
            Gdi.BitBlt(src, 0, 0, 4, 4, IntPtr.Zero, 0, 0, Gdi.Rop.WHITENESS);
            Gdi.BitBlt(dest, 0, 0, 8, 2, IntPtr.Zero, 0, 0, Gdi.Rop.WHITENESS);
            // With no argument every row prints "####....", the source copied over; Enum.Parse is
            // case-sensitive and throws on an unknown name, and "SRCINVERT" prints "....####" on
            // the two top rows.
            if (args.Length == 0)
                Gdi.BitBlt(dest, 0, 0, 8, 4, src, 0, 0);
            else
                Gdi.BitBlt(dest, 0, 0, 8, 4, src, 0, 0, (Gdi.Rop)Enum.Parse(typeof(Gdi.Rop), args[0]));
            for (int i = 0; i < 32; i++)
                Console.Write((GetPixel(dest, i % 8, i / 8) == 0xFFFFFF ? "#" : ".") + (i % 8 == 7 ? "\n" : ""));
            // The original bitmaps go back in first because GDI will not delete a bitmap still
            // selected into a DC.
            Gdi.SelectObject(src, oldSrc);
            Gdi.SelectObject(dest, oldDest);
            Console.WriteLine("released: {0} {1} {2} {3}", Gdi.DeleteObject(srcBitmap), Gdi.DeleteObject(destBitmap),
                Gdi.DeleteDC(src), Gdi.DeleteDC(dest));
        }
    }
}

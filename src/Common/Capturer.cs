/*
 * Saves a window's image to a file using GDI calls through Win32API wrappers. One overload copies
 * a given rectangle of the window DC with BitBlt; the other has the window paint itself into a
 * memory bitmap with PrintWindow. Both create a compatible memory DC and bitmap, wrap the bitmap
 * in a System.Drawing Image, save it, and release the GDI objects.
 */
using System;
using System.Drawing;
namespace GameAssist.Common
{
    /// <summary>
    /// 抓屏
    /// </summary>
    public class Capturer
    {
        /// <summary>
        /// GDI raster operation that copies source pixels to the destination unchanged.
        /// </summary>
        private const uint SRCCOPY = 0x00CC0020;

        /// <summary>
        /// Coordinates are relative to the window DC; for example, 10,20,110,70 copies a 100x50
        /// area starting at (10,20).
        /// </summary>
        public static void CaptureWindow(IntPtr hWnd, int left, int top, int right, int bottom, string file)
        {
            Fendavo.Framework.RECT rc;
            rc=new Fendavo.Framework.RECT();
            Fendavo.Framework.Win32API.GetWindowRect(hWnd, ref rc);
            int width = right - left;
            int height = bottom - top;
            IntPtr sdc = Fendavo.Framework.Win32API.GetWindowDC(hWnd);
            IntPtr ddc = Fendavo.Framework.Win32API.CreateCompatibleDC(sdc);
            IntPtr hBitmap = Fendavo.Framework.Win32API.CreateCompatibleBitmap(sdc, width, height);
            // The previous bitmap is kept so it can be selected back before the new bitmap is
            // deleted, since GDI objects should not be deleted while selected into a DC.
            IntPtr hOldBitmap = Fendavo.Framework.Win32API.SelectObject(ddc, hBitmap);
            Fendavo.Framework.Win32API.BitBlt(ddc, 0, 0, width, height, sdc, left, top, SRCCOPY);
            // Image.FromHbitmap builds a managed copy, so the GDI bitmap can be deleted
            // afterwards.
            Image image = Image.FromHbitmap(hBitmap);
            image.Save(file);
            image.Dispose();
            Fendavo.Framework.Win32API.SelectObject(ddc, hOldBitmap);
            Fendavo.Framework.Win32API.DeleteObject(hBitmap);
            Fendavo.Framework.Win32API.DeleteDC(ddc);
            Fendavo.Framework.Win32API.ReleaseDC(hWnd, sdc);
        }

        public static void CaptureWindow(IntPtr hWnd, string file)
        {
            IntPtr sdc = Fendavo.Framework.Win32API.GetWindowDC(hWnd);
            Fendavo.Framework.RECT rc;
            rc = new Fendavo.Framework.RECT();
            Fendavo.Framework.Win32API.GetWindowRect(hWnd, ref rc);
            // The size comes from the window rectangle, so the whole window including its frame is
            // captured; a rectangle from (100,50) to (900,650) gives 800x600.
            int width = rc.right - rc.left;
            int height = rc.bottom - rc.top;
            IntPtr hBitmap = Fendavo.Framework.Win32API.CreateCompatibleBitmap(sdc, width, height);
            IntPtr ddc = Fendavo.Framework.Win32API.CreateCompatibleDC(sdc);
            Fendavo.Framework.Win32API.SelectObject(ddc, hBitmap);
            // Flag 0 asks PrintWindow to render the whole window, not just its client area.
            Fendavo.Framework.Win32API.PrintWindow(hWnd, ddc, 0);
            Image image = Image.FromHbitmap(hBitmap);
            Fendavo.Framework.Win32API.ReleaseDC(hWnd, sdc);
            Fendavo.Framework.Win32API.DeleteDC(ddc);
            Fendavo.Framework.Win32API.DeleteObject(hBitmap);
            image.Save(file);
            image.Dispose();
        }
    }
}

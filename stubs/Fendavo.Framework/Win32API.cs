/*
 * STAND-IN for the Windows user32 and gdi32 calls of the Fendavo.Framework wrapper, which no
 * package registry serves and which do not run here. It keeps only the calls that Capturer makes
 * and does their work on this machine: a window handle is a WinForms control's handle, its pixels
 * are read from the X screen it is shown on, and a bitmap handle is a libgdiplus bitmap, the kind
 * that Bitmap.GetHbitmap makes and Image.FromHbitmap reads under Mono. A device context is a
 * number standing for either a window or a bitmap selected into it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Fendavo.Framework
{
    /// <summary>
    /// A rectangle in screen pixels.
    /// </summary>
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    public class Win32API
    {
        /// <summary>
        /// What a device context stands for: a window, or a memory context with a bitmap.
        /// </summary>
        private class DeviceContext
        {
            public IntPtr Window;
            public IntPtr Bitmap;
        }

        private static readonly Dictionary<IntPtr, DeviceContext> contexts = new Dictionary<IntPtr, DeviceContext>();
        private static int lastContext;

        [DllImport("gdiplus.dll")]
        private static extern int GdipGetImageGraphicsContext(IntPtr image, out IntPtr graphics);

        [DllImport("gdiplus.dll")]
        private static extern int GdipDrawImageI(IntPtr graphics, IntPtr image, int x, int y);

        [DllImport("gdiplus.dll")]
        private static extern int GdipDeleteGraphics(IntPtr graphics);

        [DllImport("gdiplus.dll")]
        private static extern int GdipDisposeImage(IntPtr image);

        /// <summary>
        /// The window's place on the screen; false for a handle that is no window.
        /// </summary>
        public static bool GetWindowRect(IntPtr hWnd, ref RECT lpRect)
        {
            Control control = Control.FromHandle(hWnd);
            if (control == null)
            {
                return false;
            }
            Rectangle bounds = control.RectangleToScreen(control.ClientRectangle);
            lpRect.left = bounds.Left;
            lpRect.top = bounds.Top;
            lpRect.right = bounds.Right;
            lpRect.bottom = bounds.Bottom;
            return true;
        }

        public static IntPtr GetWindowDC(IntPtr hWnd)
        {
            return AddContext(new DeviceContext { Window = hWnd });
        }

        public static IntPtr CreateCompatibleDC(IntPtr hdc)
        {
            return AddContext(new DeviceContext());
        }

        /// <summary>
        /// A new bitmap of the given size, as a libgdiplus bitmap handle.
        /// </summary>
        public static IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight)
        {
            using (Bitmap bitmap = new Bitmap(nWidth, nHeight))
            {
                return bitmap.GetHbitmap();
            }
        }

        /// <summary>
        /// Selects the bitmap into the context and returns the one it held before.
        /// </summary>
        public static IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj)
        {
            lock (contexts)
            {
                IntPtr old = contexts[hdc].Bitmap;
                contexts[hdc].Bitmap = hgdiobj;
                return old;
            }
        }

        /// <summary>
        /// Copies the source window's pixels from (nXSrc, nYSrc) into the bitmap of hdcDest.
        /// </summary>
        public static bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, uint dwRop)
        {
            RECT rect = new RECT();
            return GetWindowRect(Context(hdcSrc).Window, ref rect)
                && CopyScreen(new Rectangle(rect.left + nXSrc, rect.top + nYSrc, nWidth, nHeight), Context(hdcDest).Bitmap, nXDest, nYDest);
        }

        /// <summary>
        /// Copies the whole window into the bitmap of hdcBlt.
        /// </summary>
        public static bool PrintWindow(IntPtr hwnd, IntPtr hdcBlt, uint nFlags)
        {
            RECT rect = new RECT();
            return GetWindowRect(hwnd, ref rect)
                && CopyScreen(Rectangle.FromLTRB(rect.left, rect.top, rect.right, rect.bottom), Context(hdcBlt).Bitmap, 0, 0);
        }

        public static bool DeleteObject(IntPtr hObject)
        {
            return GdipDisposeImage(hObject) == 0;
        }

        public static bool DeleteDC(IntPtr hdc)
        {
            lock (contexts)
            {
                return contexts.Remove(hdc);
            }
        }

        /// <summary>
        /// Gives back a context that GetWindowDC made for this window.
        /// </summary>
        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
        {
            lock (contexts)
            {
                DeviceContext context;
                return contexts.TryGetValue(hDC, out context) && context.Window == hWnd && contexts.Remove(hDC) ? 1 : 0;
            }
        }

        private static IntPtr AddContext(DeviceContext context)
        {
            lock (contexts)
            {
                IntPtr hdc = new IntPtr(++lastContext);
                contexts[hdc] = context;
                return hdc;
            }
        }

        private static DeviceContext Context(IntPtr hdc)
        {
            lock (contexts)
            {
                return contexts[hdc];
            }
        }

        /// <summary>
        /// Reads an area's pixels from the screen and draws them into the bitmap handle.
        /// </summary>
        private static bool CopyScreen(Rectangle area, IntPtr hBitmap, int xDest, int yDest)
        {
            using (Bitmap shot = new Bitmap(area.Width, area.Height))
            {
                using (Graphics graphics = Graphics.FromImage(shot))
                {
                    graphics.CopyFromScreen(area.Location, Point.Empty, area.Size);
                }
                IntPtr source = shot.GetHbitmap();
                IntPtr target;
                GdipGetImageGraphicsContext(hBitmap, out target);
                int status = GdipDrawImageI(target, source, xDest, yDest);
                GdipDeleteGraphics(target);
                GdipDisposeImage(source);
                return status == 0;
            }
        }
    }
}

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AutoMate
{
    /// <summary>
    /// Draws the user's attention to a window that is not in front: flashes its taskbar button
    /// (FlashWindowEx) on Windows, and brings it to the front where that can't run.
    /// </summary>
    public static class FlashWindow
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        // caption and taskbar button, until the window comes to the front
        private const uint FLASHW_ALL = 3;
        private const uint FLASHW_TIMERNOFG = 12;

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        /// <summary>
        /// Flashes the form count times.
        /// </summary>
        public static bool Flash(Form form, uint count)
        {
            if (form == null)
                return false;
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                form.Activate();
                return true;
            }
            FLASHWINFO fi = new FLASHWINFO();
            fi.cbSize = (uint)Marshal.SizeOf(fi);
            fi.hwnd = form.Handle;
            fi.dwFlags = FLASHW_ALL | FLASHW_TIMERNOFG;
            fi.uCount = count;
            fi.dwTimeout = 0;
            return FlashWindowEx(ref fi);
        }
    }
}

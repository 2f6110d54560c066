using System;
using System.Runtime.InteropServices;

namespace AutoMate
{
    /// <summary>
    /// The Windows shell call that gives a file's icon, with its flags and result structure. It
    /// exists on Windows only; elsewhere the call throws (DllNotFoundException).
    /// </summary>
    public class Shell32
    {
        public const int MAX_PATH = 260;

        [Flags]
        public enum SHGFI : uint
        {
            LargeIcon = 0x000000000,
            SmallIcon = 0x000000001,
            OpenIcon = 0x000000002,
            UseFileAttributes = 0x000000010,
            Icon = 0x000000100,
            LinkOverlay = 0x000008000
        }

        public enum FILE_ATTR : uint
        {
            FILE_ATTRIBUTE_DIRECTORY = 0x00000010,
            FILE_ATTRIBUTE_NORMAL = 0x00000080
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [DllImport("Shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);
    }
}

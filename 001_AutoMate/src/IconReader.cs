/*
 * Fetches shell icons for a file type or for a folder as .NET Icon objects. Both methods build an
 * SHGetFileInfo flag word from the caller's options and ask the shell for an icon handle. They
 * then clone that handle into a managed Icon and free the shell's handle through
 * User32.DestroyIcon, so the caller owns only the returned copy.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace AutoMate
{
    public class IconReader
    {
        public enum FolderType
        {
            Open,
            Closed
        }

        public enum IconSize
        {
            Large,
            Small
        }

        public static Icon GetFileIcon(string name, IconReader.IconSize size, bool linkOverlay)
        {
            Shell32.SHFILEINFO shfi = new Shell32.SHFILEINFO();

            // UseFileAttributes makes the shell work from the name and the attribute passed below
            // instead of reading the file, so name need not point to an existing file.
            uint flags = (uint)(Shell32.SHGFI.Icon | Shell32.SHGFI.UseFileAttributes);

            if (linkOverlay)
            {
                // The flags are distinct bits, so adding them gives the same word as OR-ing them.
                flags += (uint)Shell32.SHGFI.LinkOverlay;
            }

            if (IconReader.IconSize.Small == size)
            {
                flags += (uint)Shell32.SHGFI.SmallIcon;
            }
            else
            { flags += (uint)Shell32.SHGFI.LargeIcon; }

            Shell32.SHGetFileInfo(name, (uint)Shell32.FILE_ATTR.FILE_ATTRIBUTE_NORMAL, ref shfi, (uint)Marshal.SizeOf(shfi), flags);

            Icon icon = (Icon)Icon.FromHandle(shfi.hIcon).Clone(); // Get a copy that doesn't use the original handle

            User32.DestroyIcon(shfi.hIcon); // Cleanup

            return icon;
        }

        public static Icon GetFolderIcon(IconReader.IconSize size, IconReader.FolderType folderType)
        {
            uint flags = (uint)Shell32.SHGFI.Icon | (uint)Shell32.SHGFI.UseFileAttributes;

            if (FolderType.Open == folderType)
            {
                flags += (uint)Shell32.SHGFI.OpenIcon;
            }

            if (IconReader.IconSize.Small == size)
            {
                flags += (uint)Shell32.SHGFI.SmallIcon;
            }
            else
            { flags += (uint)Shell32.SHGFI.LargeIcon; }

            // Get the folder icon
            Shell32.SHFILEINFO shfi = new Shell32.SHFILEINFO();
            // With no path given, only the directory attribute and the flags decide which icon
            // comes back.
            Shell32.SHGetFileInfo(null, (uint)Shell32.FILE_ATTR.FILE_ATTRIBUTE_DIRECTORY, ref shfi, (uint)Marshal.SizeOf(shfi), flags);

            Icon icon = (Icon)Icon.FromHandle(shfi.hIcon).Clone(); // Get a copy that doesn't use the original handle

            User32.DestroyIcon(shfi.hIcon); // Cleanup

            return icon;
        }
    }

    public class User32
    {
        [DllImport("User32.dll")]
        public static extern int DestroyIcon(IntPtr hIcon);
    }
}

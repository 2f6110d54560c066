using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AutoMate
{
    /// <summary>
    /// Fills an ImageList with file icons, one per file extension, and gives the image index for
    /// a file. The icon comes from the Windows shell; where that can't be had, from the file
    /// itself, and failing that a plain application icon is used.
    /// </summary>
    public class IconListManager
    {
        private ImageList _imageList;
        private IconReader.IconSize _iconSize;
        private Dictionary<string, int> _extensionIndex = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        public IconListManager(ImageList imageList, IconReader.IconSize iconSize)
        {
            _imageList = imageList;
            _iconSize = iconSize;
        }

        /// <summary>
        /// The index in the ImageList of the icon for filePath's extension, added on first use.
        /// </summary>
        public int AddFileIcon(string filePath)
        {
            string extension = Path.GetExtension(filePath);
            int index;
            if (_extensionIndex.TryGetValue(extension, out index))
                return index;

            Icon icon = null;
            try
            {
                icon = IconReader.GetFileIcon(filePath, _iconSize, false);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException || ex is ArgumentException)
            {
                // No Windows shell here, or it gave no icon.
            }
            if (icon == null && File.Exists(filePath))
            {
                try
                {
                    icon = Icon.ExtractAssociatedIcon(filePath);
                }
                catch (Exception ex) when (ex is ArgumentException || ex is IOException || ex is UnauthorizedAccessException)
                {
                }
            }
            if (icon == null)
                icon = (Icon)SystemIcons.Application.Clone();

            using (icon)
            {
                _imageList.Images.Add(icon);
            }
            index = _imageList.Images.Count - 1;
            _extensionIndex[extension] = index;
            return index;
        }
    }
}

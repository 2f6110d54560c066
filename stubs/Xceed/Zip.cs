// Stand-in for Xceed Zip for .NET / Xceed FileSystem / Xceed Compression (commercial libraries that
// can't be had here): disk files and folders and a zip archive, handing the work on to the served
// SharpZipLib. CopyFilesTo writes real zip entries; with a password they are ZipCrypto-encrypted.
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Xceed.Compression
{
    public enum CompressionMethod { Stored = 0, Deflated = 8 }
}

namespace Xceed.Zip
{
    public enum EncryptionMethod { Compatible, ZipCrypto = Compatible, WinZipAes }

    /// <summary>Holds the licence key the code sets; nothing checks it here.</summary>
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }

    /// <summary>A zip archive stored in a disk file.</summary>
    public class ZipArchive
    {
        public ZipArchive(Xceed.FileSystem.DiskFile file) { File = file; }

        public Xceed.FileSystem.DiskFile File { get; }
        public Xceed.Compression.CompressionMethod DefaultCompressionMethod { get; set; } = Xceed.Compression.CompressionMethod.Deflated;
        public EncryptionMethod DefaultEncryptionMethod { get; set; }
        public string DefaultEncryptionPassword { get; set; } = "";
        public bool AllowSpanning { get; set; }

        /// <summary>Adds (or replaces) an entry with the contents of a file.</summary>
        internal void Add(string sourcePath, string entryName, bool replaceExisting)
        {
            string path = File.FullName;
            bool exists = System.IO.File.Exists(path) && new FileInfo(path).Length > 0;
            using (var zip = exists ? new ZipFile(path) : ZipFile.Create(path))
            {
                if (!string.IsNullOrEmpty(DefaultEncryptionPassword)) zip.Password = DefaultEncryptionPassword;
                if (zip.FindEntry(entryName, true) >= 0 && !replaceExisting) return;
                zip.BeginUpdate();
                var method = DefaultCompressionMethod == Xceed.Compression.CompressionMethod.Stored
                    ? ICSharpCode.SharpZipLib.Zip.CompressionMethod.Stored
                    : ICSharpCode.SharpZipLib.Zip.CompressionMethod.Deflated;
                zip.Add(new StaticDiskDataSource(sourcePath), entryName, method);
                zip.CommitUpdate();
            }
        }
    }
}

namespace Xceed.FileSystem
{
    /// <summary>A file on disk.</summary>
    public class DiskFile
    {
        public DiskFile(string fullName) { FullName = Path.GetFullPath(fullName); }

        public string FullName { get; }
        public string Name => Path.GetFileName(FullName);
        public bool Exists => File.Exists(FullName);
        public long Size => new FileInfo(FullName).Length;

        /// <summary>Creates the file, empty (an empty file is taken as a new, empty archive).</summary>
        public void Create()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FullName));
            File.Create(FullName).Dispose();
        }

        public void Delete() { File.Delete(FullName); }
    }

    /// <summary>A folder on disk.</summary>
    public class DiskFolder
    {
        public DiskFolder(string fullName) { FullName = Path.GetFullPath(fullName); }

        public string FullName { get; }
        public bool Exists => Directory.Exists(FullName);

        /// <summary>Copies the folder's files that match the filters into the archive (and subfolders when recursive).</summary>
        public void CopyFilesTo(Xceed.Zip.ZipArchive destination, bool recursive, bool replaceExistingFiles, params object[] filters)
        {
            string archive = destination.File.FullName;
            var patterns = filters.Length == 0 ? new[] { "*" } : Array.ConvertAll(filters, f => Convert.ToString(f));
            var option = recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            foreach (var pattern in patterns)
                foreach (var file in Directory.GetFiles(FullName, pattern == "*.*" ? "*" : pattern, option))
                {
                    if (string.Equals(Path.GetFullPath(file), archive, StringComparison.OrdinalIgnoreCase)) continue;
                    string entry = file.Substring(FullName.Length).TrimStart(Path.DirectorySeparatorChar, '/').Replace('\\', '/');
                    destination.Add(file, entry, replaceExistingFiles);
                }
        }
    }
}

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataModel
{
    /// <summary>
    /// Target of the rule editor's alias `using Folder = DataModel.Folder`; it has no table.
    /// </summary>
    public partial class Folder
    {
    }

    /// <summary>
    /// When a folder was last scanned for new items (SyncDate, "u" format).
    /// </summary>
    [Table("FolderTimings")]
    public partial class FolderTiming
    {
        [Key]
        public int FolderTimingID { get; set; }
        public string EntryID { get; set; } = string.Empty;
        public string StoreID { get; set; } = string.Empty;
        public string SyncDate { get; set; } = string.Empty;
    }

    /// <summary>
    /// A folder picked recently as a rule's target, newest last.
    /// </summary>
    [Table("RecentFolders")]
    public partial class RecentFolder
    {
        /// <summary>How many recent folders are kept.</summary>
        public const int MaxRecentFolders = 10;

        [Key]
        public int RecentFolderID { get; set; }
        public string EntryID { get; set; } = string.Empty;
        public string StoreID { get; set; } = string.Empty;
        public string FolderPath { get; set; } = string.Empty;

        /// <summary>
        /// Records a picked folder as the most recent one, dropping an older entry for the same
        /// folder and the oldest entries beyond MaxRecentFolders. It writes to the database at once
        /// and leaves the context's pending changes alone, so a dialog can still be cancelled.
        /// </summary>
        public static void AddNewTrimExtras(Entities context, string entryid, string storeid, string folderpath)
        {
            context.Database.ExecuteSqlCommand(
                "DELETE FROM RecentFolders WHERE EntryID = @p0 AND StoreID = @p1", entryid, storeid);
            context.Database.ExecuteSqlCommand(
                "INSERT INTO RecentFolders (EntryID, StoreID, FolderPath) VALUES (@p0, @p1, @p2)", entryid, storeid, folderpath);
            context.Database.ExecuteSqlCommand(
                "DELETE FROM RecentFolders WHERE RecentFolderID NOT IN (SELECT RecentFolderID FROM RecentFolders ORDER BY RecentFolderID DESC LIMIT @p0)", MaxRecentFolders);
        }
    }

    /// <summary>
    /// A folder offered when filing mail from a sender's domain.
    /// </summary>
    [Table("SuggestFolders")]
    public partial class SuggestFolder
    {
        [Key]
        public int SuggestFolderID { get; set; }
        public string Domain { get; set; } = string.Empty;
        public string FolderName { get; set; } = string.Empty;
        public string FolderPath { get; set; } = string.Empty;
        public string EntryID { get; set; } = string.Empty;
        public string StoreID { get; set; } = string.Empty;
    }
}

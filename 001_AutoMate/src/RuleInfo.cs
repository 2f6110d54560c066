/*
 * Holds one rule's ID, type code, scan folder type, entry ID, move and copy target folders, and
 * export folder as settable properties, with no logic of its own.
 */
using AutoMate;
using Microsoft.Office.Interop.Outlook;

namespace AutoMate
{
    internal class RuleInfo
    {
        public int RuleID { get; set; }
        public int RuleType { get; set; }
        public RuleEngine.ScanFolderType ScanFolderType { get; set; }
        public string EntryID { get; set; }
        public FolderLocator MoveFolder { get; set; }
        public FolderLocator CopyFolder { get; set; }
        public string ExportFolder { get; set; }

        public RuleInfo()
        {
        }

        /// <summary>
        /// Assigns each argument to the property in the same position without any checks. The
        /// parameterless constructor leaves the numbers and the enum at zero and the references
        /// null.
        /// </summary>
        public RuleInfo(int ruleid, int ruletype, RuleEngine.ScanFolderType scanfoldertype, string entryid, FolderLocator movefolder, FolderLocator copyfolder, string exportfolder)
        {
            RuleID = ruleid;
            RuleType = ruletype;
            ScanFolderType = scanfoldertype;
            EntryID = entryid;
            MoveFolder = movefolder;
            CopyFolder = copyfolder;
            ExportFolder = exportfolder;
        }
    }
}

/*
 * Holds three strings, EntryID, StoreID and FolderPath, which are set through either constructor
 * or the public setters.
 */
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Office.Interop.Outlook;
using System.Web;
using Microsoft.VisualBasic;
using Xceed.FileSystem;
using System.Drawing.Drawing2D;

namespace AutoMate
{
    public class MsgMapper
    {
        public string EntryID { get; set; }
        public string StoreID { get; set; }
        public string FolderPath { get; set; }

        /// <summary>
        /// Starts each property as an empty string, so the getters return no null until a setter
        /// assigns one.
        /// </summary>
        public MsgMapper()
        {
            EntryID = "";
            StoreID = "";
            FolderPath = "";
        }

        /// <summary>
        /// Stores the arguments unchecked, so null or empty values pass through as given.
        /// </summary>
        public MsgMapper(string entryid, string storeid, string folderpath)
        {
                EntryID = entryid;
            StoreID = storeid;
            FolderPath = folderpath;
        }
    }
}

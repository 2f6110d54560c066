/*
 * Holds a folder's entry ID and store ID plus an optional path; the two-argument constructor
 * leaves FolderPath null.
 */
namespace AutoMate
{
    public class FolderLocator
    {
        public FolderLocator()
        {
        }

        public FolderLocator(string entryid, string storeid)
        {
            EntryID = entryid;
            StoreID = storeid;
        }

        public string EntryID { get; set; }
        public string StoreID { get; set; }
        public string FolderPath { get; set; }
    }
}

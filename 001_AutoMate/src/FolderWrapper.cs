namespace AutoMate
{
    /// <summary>
    /// A suggested or chosen destination folder in a folder list. ID is the SuggestFolders row it
    /// came from (0 for none), PropertyName the folder path shown, and Hits how many of a message's
    /// name parts and domain pointed at it.
    /// </summary>
    public class FolderWrapper
    {
        public int ID { get; set; }
        public string EntryID { get; set; }
        public string StoreID { get; set; }
        public string FolderName { get; set; }
        public string FolderPath { get; set; }
        public string PropertyName { get; set; }
        public int Hits { get; set; }

        /// <summary>
        /// A combo box shows the folder path.
        /// </summary>
        public override string ToString()
        {
            return PropertyName;
        }
    }
}

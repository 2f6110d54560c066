using System.Linq;

namespace AutoMate
{
    /// <summary>
    /// A preview item for updates to the inbox folder 
    /// </summary>
    public class PreviewItem
    {

        //private members
        private string _from;
        /// <summary>
        /// All text fields start null, and the setters accept any value without checks.
        /// </summary>
        private string _to;
        private string _subject;
        /// <summary>
        /// Received is kept as text. Nothing here parses it or checks its date format.
        /// </summary>
        private string _received;
        private string _entryid;
        private string _storeid;
        private string _folderpath;
        /// <summary>
        /// Stays 0 until a score is assigned.
        /// </summary>
        private double _junkscore;
        /// <summary>
        /// Create new instance
        /// </summary>
        public PreviewItem() { }

        /// <summary>
        /// From property
        /// </summary>
        public string From
        {
            get { return _from; }
            set { _from = value; }
        }

        /// <summary>
        /// To property
        /// </summary>
        public string To
        {
            get { return _to; }
            set { _to = value; }
        }
        /// <summary>
        /// Subject property
        /// </summary>
        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        /// <summary>
        /// Received property
        /// </summary>
        public string Received
        {
            get { return _received; }
            set { _received = value; }
        }

        /// <summary>
        /// EntryID property (from outlook)
        /// </summary>
        public string EntryID
        {
            // EntryID and StoreID have independent setters. Nothing keeps the two consistent with
            // each other.
            get { return _entryid; }
            set { _entryid = value; }
        }

        /// <summary>
        /// StoreID property (from outlook)
        /// </summary>
        public string StoreID
        {
            get { return _storeid; }
            set { _storeid = value; }
        }

        /// <summary>
        /// Folderpath property
        /// </summary>
        public string FolderPath
        {
            get { return _folderpath; }
            set { _folderpath = value; }
        }

        /// <summary>
        /// JunkScore property
        /// </summary>
        public double JunkScore
        {
            get { return _junkscore; }
            set { _junkscore = value; }
        }
    }
}

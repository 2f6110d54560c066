/*
 * Holds a rule name paired with a folder name, plus optional age, first-flag, folder-creation-mode
 * and address fields. Each constructor fills a different subset, the rest keep their defaults, and
 * every field stays settable through its property.
 */
namespace AutoMate
{
    class RuleFolderItem
    {
        string _rulename;
        string _foldername;
        string _addrtype;
        string _smtp;
        string _displayname;
        int _ageID;
        bool _first;
        int _foldercreatemode;

        public RuleFolderItem() { }

        /// <summary>
        /// Leaves the address fields null and FolderCreateMode at 0.
        /// </summary>
        public RuleFolderItem(string rulename, string foldername, int ageid, bool first)
        {
            _rulename = rulename;
            _foldername = foldername;
            _ageID = ageid;
            _first = first;
        }

        /// <summary>
        /// Differs from the bool overload only by setting FolderCreateMode instead of First, which
        /// stays false.
        /// </summary>
        public RuleFolderItem(string rulename, string foldername, int ageid, int foldercreatemode)
        {
            _rulename = rulename; 
            _foldername = foldername;
            _ageID = ageid;
            _foldercreatemode = foldercreatemode;
        }

        /// <summary>
        /// Address form: AgeID, First and FolderCreateMode keep 0, false and 0; displayname comes
        /// before smtp in the argument order.
        /// </summary>
        public RuleFolderItem(string rulename, string foldername, string addrtype,string displayname, string smtp)
        {
            _rulename = rulename;
            _foldername = foldername;
            _displayname = displayname;
            _addrtype = addrtype;
            _smtp = smtp;
        }

        /// <summary>
        /// Yields only the folder name, which is null if FolderName was never assigned.
        /// </summary>
        public override string ToString()
        {
            return _foldername;
        }

        public string RuleName { get { return _rulename; } set { _rulename = value; } }
        public string FolderName { get { return _foldername; } set { _foldername = value; } }
        public string AddrType { get { return _addrtype; } set { _addrtype = value; } }
        public string DisplayName { get { return _displayname; } set { _displayname = value; } }
        public string SMTP { get { return _smtp; } set { _smtp = value; } }
        public int AgeID { get { return _ageID; } set { _ageID = value; } }
        public bool First { get { return _first; } set { _first = value; } }
        public int FolderCreateMode { get { return _foldercreatemode; } set { _foldercreatemode = value; } }
    }
}

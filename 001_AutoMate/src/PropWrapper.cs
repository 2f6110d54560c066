namespace AutoMate
{
    /// <summary>
    /// A rule property the bulk editor can set: its caption, which field it is, the picker its
    /// select button opens, the caption of the property it needs set with it, and the value chosen
    /// (a CBWrapper from a list, a typed number, or the text or folder a picker returned).
    /// </summary>
    public class PropWrapper
    {
        public enum SelectorType
        {
            pwNone,
            pwOutlookFolder,
            pwOutlookContacts,
            pwFileSystemFolder,
            pwCategory
        }

        public PropWrapper(string propertyname, DlgBulkEdit.BulkSetting propertytype)
            : this(propertyname, propertytype, SelectorType.pwNone, string.Empty)
        {
        }

        public PropWrapper(string propertyname, DlgBulkEdit.BulkSetting propertytype, SelectorType selector)
            : this(propertyname, propertytype, selector, string.Empty)
        {
        }

        public PropWrapper(string propertyname, DlgBulkEdit.BulkSetting propertytype, SelectorType selector, string dependencycolumn)
        {
            PropertyName = propertyname;
            PropertyType = propertytype;
            ButtonSelector = selector;
            DependencyColumn = dependencycolumn;
        }

        public string PropertyName { get; set; }
        public DlgBulkEdit.BulkSetting PropertyType { get; set; }
        public SelectorType ButtonSelector { get; set; }
        /// <summary>
        /// The caption of the property that must be set too; empty for none.
        /// </summary>
        public string DependencyColumn { get; set; }
        public object Setting { get; set; }
        /// <summary>
        /// The folder a folder picker chose.
        /// </summary>
        public string EntryID { get; set; }
        public string StoreID { get; set; }

        public override string ToString()
        {
            return PropertyName;
        }
    }
}

namespace AutoMate
{
    /// <summary>
    /// The EntryID and StoreID that open one message again (NameSpace.GetItemFromID), kept in a
    /// list item's Tag and as the first message a rule acted on.
    /// </summary>
    public class IDItem
    {
        public IDItem(string entryid, string storeid)
        {
            EntryID = entryid;
            StoreID = storeid;
        }

        public string EntryID { get; set; }
        public string StoreID { get; set; }
    }
}

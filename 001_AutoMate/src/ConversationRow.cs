/*
 * Data holder for one conversation item's entry ID, store ID and message class, set through the
 * constructor or the properties.
 */
namespace AutoMate
{
    class ConversationRow
    {
        public ConversationRow() { }
        public ConversationRow(string entryid, string storeid, string msgclass)
        {
            EntryID = entryid;
            StoreID = storeid;
            MsgClass = msgclass;
        }
        public string EntryID { get; set; }
        public string StoreID { get; set; }
        public string MsgClass { get; set; }
    }
}

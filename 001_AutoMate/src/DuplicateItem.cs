using System;

namespace AutoMate
{
    /// <summary>
    /// What the duplicate scan compares of one message; ThreadHelper sets Duplicate on every later
    /// message that matches an earlier one.
    /// </summary>
    public class DuplicateItem
    {
        public bool Duplicate { get; set; }
        public string EntryID { get; set; }
        public string StoreID { get; set; }
        public string FolderPath { get; set; }
        public string MessageClass { get; set; }
        public string Subject { get; set; }
        public string SenderName { get; set; }
        public string Recipients { get; set; }
        public DateTime ClientSubmitTime { get; set; }
        public DateTime MessageDeliveryTime { get; set; }
        public string MessageId { get; set; }
        /// <summary>
        /// MD5 of the body, set only when bodies are compared.
        /// </summary>
        public string MessageChecksum { get; set; }
    }
}

/*
 * Holds what a rule matches as one row of the Conditions table, tied to its rule by RuleID. It is
 * loaded, added and removed with the rule through Rule's dependency methods. Positive tests and
 * ExceptIf tests sit side by side, and each ExceptIf text value has an ExceptIf...Enable switch
 * beside it. Clause and match-type ints choose how words and separate tests combine. Numeric codes
 * follow enums kept elsewhere, such as Rule.MessagePartClauses, Rule.RecipientTypes and
 * AttachMatchType.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataModel
{
    /// <summary>
    /// What a rule matches, one row per rule. A new condition matches everything: any age
    /// (MsgAgeID 13), read or unread (Status 2), any importance (3), no flag, no addresses.
    /// </summary>
    [Table("Conditions")]
    public partial class Condition
    {
        /// <summary>MsgAgeID of the "after reading" row in MsgAges.</summary>
        public enum MsgAgeEnum
        {
            /// <summary>
            /// MsgAgeID and MsgAgeNewerID hold MsgAges row IDs. The row with ID 100 is the one for
            /// mail after it has been read, whereas the starting 13 sets no age limit.
            /// </summary>
            ageAfterReading = 100
        }

        /// <summary>Status: 0 unread, 1 read, 2 either.</summary>
        public enum StatusEnum
        {
            statusboth = 2
        }

        /// <summary>
        /// As with Action, Rule.GetRuleDependancies expects at most one Conditions row per RuleID
        /// and throws on a second.
        /// </summary>
        [Key]
        public int ConditionID { get; set; }
        public int RuleID { get; set; }
        /// <summary>"Any" (the rule editor's first choice) matches mail of every account.</summary>
        public string AccountName { get; set; } = "Any";
        public bool AttachmentExactMatch { get; set; }
        public bool AttachmentIgnoreCase { get; set; }
        public string AttachmentName { get; set; } = string.Empty;
        /// <summary>
        /// Uses the 0, 1, 2 numbering of AttachMatchType, so the default 0 leaves attachments out
        /// of the match.
        /// </summary>
        public int AttachmentStatus { get; set; }
        public string BccAddress { get; set; } = string.Empty;
        public string Category { get; set; } = string.Empty;
        public int CategoryClause { get; set; }
        public string CcAddress { get; set; } = string.Empty;
        public bool CcAddressDynamic { get; set; }
        public int CcType { get; set; }
        public string ConversationID { get; set; } = string.Empty;
        public string ConversationTime { get; set; } = string.Empty;
        public string ConversationTopic { get; set; } = string.Empty;
        public bool DupAttachments { get; set; }
        public bool DupMessageBody { get; set; }
        public bool DupMessageID { get; set; }
        public bool DupReceiveTime { get; set; }
        public bool DupRecipients { get; set; }
        public bool DupSenderName { get; set; }
        public bool DupSendTime { get; set; }
        public bool DupSubject { get; set; }
        public int ExceptHeaderClause { get; set; }
        public string ExceptIfCategory { get; set; } = string.Empty;
        public bool ExceptIfCategoryEnable { get; set; }
        public string ExceptIfCc { get; set; } = string.Empty;
        public bool ExceptIfCcEnable { get; set; }
        public bool ExceptIfDomainInBlockedSenders { get; set; }
        public bool ExceptIfDomainInSafeSenders { get; set; }
        public bool ExceptIfDomainNotInBlockedSenders { get; set; }
        public bool ExceptIfDomainNotInSafeSenders { get; set; }
        public int ExceptIfFlagStatus { get; set; }
        public bool ExceptIfFlagStatusEnable { get; set; }
        public string ExceptIfFrom { get; set; } = string.Empty;
        public bool ExceptIfFromEnable { get; set; }
        public string ExceptIfHeader { get; set; } = string.Empty;
        public bool ExceptIfHeaderEnable { get; set; }
        /// <summary>
        /// Starts at 3, the same any-importance value that Importance starts at.
        /// </summary>
        public int ExceptIfImportance { get; set; } = 3;
        public bool ExceptIfImportanceEnable { get; set; }
        public bool ExceptIfInAddressbook { get; set; }
        public bool ExceptIfInBlockedSenders { get; set; }
        public bool ExceptIfInSafeSenders { get; set; }
        public string ExceptIfMessage { get; set; } = string.Empty;
        public bool ExceptIfMessageEnable { get; set; }
        public bool ExceptIfNotInAddressbook { get; set; }
        public bool ExceptIfNotInBlockedSenders { get; set; }
        public bool ExceptIfNotInSafeSenders { get; set; }
        public bool ExceptIfStatus { get; set; }
        public string ExceptIfSubject { get; set; } = string.Empty;
        public bool ExceptIfSubjectEnable { get; set; }
        public string ExceptIfTo { get; set; } = string.Empty;
        public bool ExceptIfToEnable { get; set; }
        public int ExceptMessageClause { get; set; }
        public int ExceptStatus { get; set; }
        public int ExceptSubjectClause { get; set; }
        public bool FilterJunkEnable { get; set; }
        public int FlagStatus { get; set; }
        /// <summary>
        /// May name an address list as "li:" followed by the list's ListName. FromType, numbered by
        /// Rule.RecipientTypes, narrows senders by kind.
        /// </summary>
        public string FromAddress { get; set; } = string.Empty;
        public bool FromAddressDynamic { get; set; }
        public string FromDate { get; set; } = string.Empty;
        public int FromType { get; set; }
        public string Header { get; set; } = string.Empty;
        /// <summary>
        /// SubjectClause, MessageClause and HeaderClause follow Rule.MessagePartClauses: with the
        /// default 0 every word must appear, with 1 any one word is enough, and with 2 none may
        /// appear.
        /// </summary>
        public int HeaderClause { get; set; }
        public int Importance { get; set; } = 3;
        public int JunkSensitivity { get; set; }
        public int LastVerb { get; set; }
        public string Message { get; set; } = string.Empty;
        public int MessageClause { get; set; }
        public bool MessageSizeEnable { get; set; }
        public int MessageSizeLeast { get; set; }
        public int MessageSizeMost { get; set; }
        public string MessageTypeIds { get; set; } = string.Empty;
        public int MessageTypes { get; set; }
        public int MsgAgeID { get; set; } = 13;
        public int MsgAgeNewerID { get; set; } = 13;
        /// <summary>
        /// ConditionMatchType, BooleanLogicType and Rule.MatchTypes all give this numbering. The
        /// default 0 needs every condition to match, and 1 needs any one.
        /// </summary>
        public int PropertyMatchType { get; set; }
        public int ReplyByHour { get; set; }
        public string ReplyByTime { get; set; } = string.Empty;
        public bool SentOnBehalf { get; set; }
        public string SourceFolderPath { get; set; } = string.Empty;
        public string SrcEntryID { get; set; } = string.Empty;
        public string SrcStoreID { get; set; } = string.Empty;
        public int Status { get; set; } = 2;
        public string Subject { get; set; } = string.Empty;
        public int SubjectClause { get; set; }
        public string ToAddress { get; set; } = string.Empty;
        public bool ToAddressDynamic { get; set; }
        public string ToDate { get; set; } = string.Empty;
        public int ToType { get; set; }
    }
}

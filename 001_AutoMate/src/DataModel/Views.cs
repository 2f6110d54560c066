using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataModel
{
    // The classes below read views of auto-mate.sql; they are not saved.

    /// <summary>
    /// A rule as the rule manager lists it: the rule with its group name, source and target
    /// folder and statistics.
    /// </summary>
    [Table("RuleSummaries")]
    public partial class RuleSummary
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int RuleID { get; set; }
        public string RuleName { get; set; }
        public int RuleType { get; set; }
        public int RuleGroupID { get; set; }
        public string RuleGroupName { get; set; }
        public int SortID { get; set; }
        public bool Active { get; set; }
        public bool Favorite { get; set; }
        public bool QuickRun { get; set; }
        public bool DynamicSourceFolder { get; set; }
        public string SourceFolderPath { get; set; }
        public string MoveFolderPath { get; set; }
        public int MoveFolderCreateMode { get; set; }
        public int MoveFolderCreateModeL2 { get; set; }
        public string LastActed { get; set; }
        public decimal ExecutionTime { get; set; }
        public bool FoldersOutOfSync { get; set; }
    }

    /// <summary>
    /// A rule that can run (active, not a template), with the condition fields the scheduler
    /// picks rules by.
    /// </summary>
    [Table("ExecutionRules")]
    public partial class ExecutionRule
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int RuleID { get; set; }
        public string RuleName { get; set; }
        public int RuleType { get; set; }
        public int RuleGroupID { get; set; }
        public int SortID { get; set; }
        public bool Active { get; set; }
        public bool Favorite { get; set; }
        public bool ReplyTrackEnabled { get; set; }
        public int RuleRunMode { get; set; }
        public int RunEveryTime { get; set; }
        public string SourceFolderPath { get; set; }
        public string FromAddress { get; set; }
        public int FromType { get; set; }
        public string ToAddress { get; set; }
        public string ConversationTopic { get; set; }
        public int MsgAgeID { get; set; }
    }

    /// <summary>
    /// A rule that another rule's "execute rule" action can start.
    /// </summary>
    [Table("ExecuteRules")]
    public partial class ExecuteRule
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int RuleID { get; set; }
        public string RuleName { get; set; }
    }

    /// <summary>
    /// An active send rule that asks for confirmation before a message goes out.
    /// </summary>
    [Table("PromptSendRules")]
    public partial class PromptSendRule
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int RuleID { get; set; }
        public int SortID { get; set; }
        public string PromptText { get; set; }
    }

    /// <summary>
    /// An active send rule that adds Bcc recipients to an outgoing message.
    /// </summary>
    [Table("AutoBccRules")]
    public partial class AutoBccRule
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int RuleID { get; set; }
        public int SortID { get; set; }
        public string AutoBccAddress { get; set; }
    }

    /// <summary>
    /// Addresses a sender is looked up in, per rule: the rule's From list and the entries of the
    /// address lists it names ("li:ListName").
    /// </summary>
    [Table("AddressListPhrases")]
    public partial class AddressListPhras
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int RuleID { get; set; }
        [Key, Column(Order = 1)]
        public string Address { get; set; }
    }

    /// <summary>
    /// Text a sender's address or name must contain, per rule: the rule's "ph:" phrases.
    /// </summary>
    [Table("FromAddressPhrases")]
    public partial class FromAddressPhras
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int RuleID { get; set; }
        [Key, Column(Order = 1)]
        public string Phrase { get; set; }
    }
}

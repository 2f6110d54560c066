using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataModel
{
    /// <summary>
    /// A rule's counter conditions and changes, one row per rule. For each of the five global
    /// counters: the operator and value to compare with, and what to do with it on a match.
    /// </summary>
    [Table("RuleCounters")]
    public partial class RuleCounter
    {
        [Key]
        public int RuleCounterID { get; set; }
        public int RuleID { get; set; }
        public int Cntr1Action { get; set; }
        public int Cntr1Operator { get; set; }
        public long Cntr1MatchValue { get; set; }
        public int Cntr2Action { get; set; }
        public int Cntr2Operator { get; set; }
        public long Cntr2MatchValue { get; set; }
        public int Cntr3Action { get; set; }
        public int Cntr3Operator { get; set; }
        public long Cntr3MatchValue { get; set; }
        public int Cntr4Action { get; set; }
        public int Cntr4Operator { get; set; }
        public long Cntr4MatchValue { get; set; }
        public int Cntr5Action { get; set; }
        public int Cntr5Operator { get; set; }
        public long Cntr5MatchValue { get; set; }
    }

    /// <summary>
    /// A rule's run statistics, one row per rule. ExecutionTime is in seconds.
    /// </summary>
    [Table("RuleStats")]
    public partial class RuleStat
    {
        [Key]
        public int RuleStatID { get; set; }
        public int RuleID { get; set; }
        public string LastActed { get; set; } = string.Empty;
        public string LastExecutionTime { get; set; } = string.Empty;
        public decimal ExecutionTime { get; set; }
        public bool FoldersOutOfSync { get; set; }
    }

    /// <summary>
    /// The five global counters that rules test and change: one row, CountersID 1.
    /// </summary>
    [Table("Counters")]
    public partial class Counter
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int CountersID { get; set; }
        public int Counter1 { get; set; }
        public int Counter2 { get; set; }
        public int Counter3 { get; set; }
        public int Counter4 { get; set; }
        public int Counter5 { get; set; }
    }

    /// <summary>
    /// One entry of the rule event log: what a rule did to which message.
    /// </summary>
    [Table("RuleEvents")]
    public partial class RuleEvent
    {
        [Key]
        public int StatisticID { get; set; }
        public int RuleID { get; set; }
        public string RuleName { get; set; } = string.Empty;
        public DateTime EventDate { get; set; }
        public string ActionsTaken { get; set; } = string.Empty;
        public string ErrorMessage { get; set; } = string.Empty;
        public string EntryID { get; set; } = string.Empty;
        public string StoreID { get; set; } = string.Empty;
        public string MessageSubject { get; set; } = string.Empty;
        public string From { get; set; } = string.Empty;
        public string To { get; set; } = string.Empty;
        public DateTime ReceivedDate { get; set; }
        public string SourceFolderPath { get; set; } = string.Empty;
        public string CopyToFolderPath { get; set; } = string.Empty;
        public string MoveToFolderPath { get; set; } = string.Empty;
    }

    [Table("RuleGroups")]
    public partial class RuleGroup
    {
        [Key]
        public int RuleGroupID { get; set; }
        public string RuleGroupName { get; set; } = string.Empty;
    }

    /// <summary>
    /// A rule type as the editor offers it. The rows run 0..12 without gaps, because the rule
    /// manager and the reports index their type names by RuleType. The constants are rule type
    /// values under the names the rule engine uses.
    /// </summary>
    [Table("RuleTypes")]
    public partial class RuleType
    {
        public const int AfterDelivery = 0;
        /// <summary>On send or receive: its one "From/To:" list is the recipients when Sent Items is scanned.</summary>
        public const int AfterDispatch = 2;
        public const int AfterDetect = 1;
        public const int FileAfterForward = 4;
        public const int AfterDispatchInterval = 5;
        public const int rmExceptionRule = 7;
        /// <summary>The last type that filters by recipient.</summary>
        public const int AfterClearCategory = 12;
        public const int AfterSnoozeTime = 99;

        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int RuleTypeID { get; set; }
        public string RuleTypeTitle { get; set; } = string.Empty;
        public string ShortDescription { get; set; } = string.Empty;
    }

    /// <summary>
    /// A "ph:" entry of a rule's From list: the rule runs for senders whose address or name
    /// contains the phrase.
    /// </summary>
    [Table("RuleToPhrases")]
    public partial class RuleToPhrase
    {
        [Key]
        public int RuleToPhraseID { get; set; }
        public int RuleID { get; set; }
        public string Phrase { get; set; } = string.Empty;
    }

    /// <summary>
    /// Links a rule to an address list.
    /// </summary>
    [Table("RuleToAddressLists")]
    public partial class RuleToAddressList
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int RuleID { get; set; }
        public int AddressListID { get; set; }
    }
}

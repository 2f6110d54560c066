/*
 * Holds the settings of a rule's actions as one row of the Actions table, tied to its rule by
 * RuleID. Rule.AddDependancies adds this row for a saved rule, and Rule.DeleteRuleDependancies
 * removes it along with the rule. Many actions come as a bool switch beside the int or text it
 * uses, such as ForwardEnable with ForwardAddress, or MoveAction with MoveFolderPath. Text
 * properties start empty and the two reminder times start at today's midnight, so a row added by
 * code saves with no null text. Rows loaded from the database replace these starting values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataModel
{
    /// <summary>
    /// What a rule does, one row per rule. A new action does nothing until one of its Enable or
    /// Action flags is set.
    /// </summary>
    [Table("Actions")]
    public partial class Action
    {
        /// <summary>AlertType: 0 tray alert, 1 desktop alert.</summary>
        public enum AlertTypes
        {
            AlertDesktop = 1
        }

        /// <summary>ReplyAction: 1 replies to the sender only, any other value to all.</summary>
        public enum ReplyActionTypes
        {
            /// <summary>
            /// Since only 1 replies to the sender alone, 2 falls among the other values and replies
            /// to all.
            /// </summary>
            ReplyAndMarkPriority = 2
        }

        /// <summary>
        /// ActionID is the row's own key, but code finds an action through RuleID.
        /// Rule.GetRuleDependancies reads it with SingleOrDefault, so a second Actions row for the
        /// same RuleID makes that load throw.
        /// </summary>
        [Key]
        public int ActionID { get; set; }
        public int RuleID { get; set; }
        public bool AlertAction { get; set; }
        public string AlertMessage { get; set; } = string.Empty;
        public int AlertType { get; set; }
        public int AttachmentAction { get; set; }
        public bool AttachmentActionEnable { get; set; }
        public string AttachmentFolder { get; set; } = string.Empty;
        public int AttachmentFolderCreateMode { get; set; }
        public string AutoBccAddress { get; set; } = string.Empty;
        public bool AutoBccEnable { get; set; }
        public string AutoCreateUserText1 { get; set; } = string.Empty;
        public string AutoCreateUserText2 { get; set; } = string.Empty;
        public bool AutoDeleteTrackingRule { get; set; }
        public int ComposeTemplateID { get; set; }
        public string ConversationEntryID { get; set; } = string.Empty;
        public bool CopyAction { get; set; }
        public int CopyFolderCreateMode { get; set; }
        public string CopyFolderPath { get; set; } = string.Empty;
        public bool CreateNoteEnable { get; set; }
        public string CreateNoteText { get; set; } = string.Empty;
        public bool CreateTaskEnable { get; set; }
        public bool DeleteAction { get; set; }
        /// <summary>
        /// Numbered as Rule.DeleteTypes numbers it, where only 2 deletes permanently.
        /// </summary>
        public int DeleteType { get; set; }
        public string EntryIDCopy { get; set; } = string.Empty;
        /// <summary>
        /// Kept together with StoreIDMove and MoveFolderPath, in the same entry ID and store ID
        /// pairing that FolderTiming and RecentFolder rows use for a folder.
        /// </summary>
        public string EntryIDMove { get; set; } = string.Empty;
        public bool ExecuteRuleEnable { get; set; }
        public int ExecuteRuleID { get; set; }
        public bool ExportActionEnable { get; set; }
        public string ExportFolder { get; set; } = string.Empty;
        public int ExportFolderCreateMode { get; set; }
        public int ExportFolderCreateModeL2 { get; set; }
        public int ExportType { get; set; }
        public bool ExtractTextEnable { get; set; }
        public int ExtractTextID { get; set; }
        public bool FlagAddReminder { get; set; }
        public string FlagDueDateUnits { get; set; } = string.Empty;
        public int FlagDueDateValue { get; set; }
        /// <summary>
        /// Starts at midnight of the day the object was built, not at DateTime.MinValue; only a row
        /// created in code keeps this value.
        /// </summary>
        public DateTime FlagReminderTime { get; set; } = DateTime.Today;
        public int FlagStatusAction { get; set; }
        public bool FlagStatusActionEnable { get; set; }
        public string ForwardAddress { get; set; } = string.Empty;
        public bool ForwardEnable { get; set; }
        public int ForwardTemplateID { get; set; }
        public int ImportanceAction { get; set; }
        public bool ImportanceActionEnable { get; set; }
        public string ModifyCategory { get; set; } = string.Empty;
        public bool ModifyCategoryEnable { get; set; }
        public int ModifyCategoryType { get; set; }
        public bool ModifyCountersEnable { get; set; }
        public string ModifySubject { get; set; } = string.Empty;
        public bool ModifySubjectEnable { get; set; }
        public bool MoveAction { get; set; }
        /// <summary>
        /// Packs AutoCreatedFolders codes. Masking with PrimaryFolderOnly (0xFF) gives the first
        /// name part, SecondaryFolderOnly (0xFF00) the second, and SeparatorOnly (0xFF0000) the
        /// separator. For example, FromAddress (1) then RecvYear (6) joined by a hyphen is 0xA00000
        /// | 0x0600 | 0x01 = 0xA00601, and the default 0 sets no parts.
        /// </summary>
        public int MoveFolderCreateMode { get; set; }
        public int MoveFolderCreateModeL2 { get; set; }
        public string MoveFolderPath { get; set; } = string.Empty;
        public bool OpenMessageAction { get; set; }
        public bool PrintAction { get; set; }
        public string PrintAttachmentExt { get; set; } = string.Empty;
        public bool PrintAttachments { get; set; }
        public int PrintAttachmentScope { get; set; }
        public string PrintAttachmentSpecific { get; set; } = string.Empty;
        public bool PrintNoMessageBody { get; set; }
        public bool PromptEnable { get; set; }
        public string PromptText { get; set; } = string.Empty;
        public int ReplyAction { get; set; }
        public bool ReplyActionEnable { get; set; }
        public int ReplyTemplateID { get; set; }
        public int RespondAction { get; set; }
        public bool RespondActionEnable { get; set; }
        public bool RunProgramAddAddresses { get; set; }
        public string RunProgramArgs { get; set; } = string.Empty;
        public string RunProgramEmailSep { get; set; } = string.Empty;
        public bool RunProgramEnable { get; set; }
        public string RunProgramName { get; set; } = string.Empty;
        public bool SendMessageEnable { get; set; }
        public string SendMessageTo { get; set; } = string.Empty;
        public string SetFlagTo { get; set; } = string.Empty;
        public bool SMSActionEnable { get; set; }
        public string SMSMessage { get; set; } = string.Empty;
        public string SMSNumber { get; set; } = string.Empty;
        public int SMSProviderID { get; set; }
        public bool SoundAction { get; set; }
        public string SoundFile { get; set; } = string.Empty;
        public int StatusAction { get; set; }
        public bool StatusActionEnable { get; set; }
        public bool StopProcessingAction { get; set; }
        public string StoreIDCopy { get; set; } = string.Empty;
        public string StoreIDMove { get; set; } = string.Empty;
        public string SubjectRemove { get; set; } = string.Empty;
        public string TargetPrinter { get; set; } = string.Empty;
        public bool TaskAddReminder { get; set; }
        public string TaskDueDateUnits { get; set; } = string.Empty;
        /// <summary>
        /// Unlike the int FlagDueDateValue, this is a double, so it can hold a fraction of
        /// TaskDueDateUnits.
        /// </summary>
        public double TaskDueDateValue { get; set; }
        public DateTime TaskReminderTime { get; set; } = DateTime.Today;
    }
}

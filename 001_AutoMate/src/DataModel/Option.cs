/*
 * Holds the program-wide settings as the single Options row with OptionID 1, which auto-mate.sql
 * seeds. The row is read and written through Entities.Options. Alert, attachment, export,
 * rule-default, snooze, throttle and theme settings are plain columns, with no links to other
 * tables.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataModel
{
    /// <summary>
    /// The program's settings: one row, OptionID 1, seeded by auto-mate.sql.
    /// </summary>
    [Table("Options")]
    public partial class Option
    {
        /// <summary>
        /// The key is not generated by the database, so a new Option must set OptionID itself. Left
        /// at 0, it would insert a second row with ID 0 rather than touch the seeded row 1. To
        /// change settings, fetch row 1, for example with context.Options.Find(1), and edit it.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int OptionID { get; set; }
        public int AlertColor { get; set; }
        public int AlertDuration { get; set; }
        public int AlertPosition { get; set; }
        public bool AlertSound { get; set; }
        public bool AttachmentCompressIndividual { get; set; }
        public bool AttachmentKeepIcon { get; set; }
        public bool AttachmentLink { get; set; }
        public int AttachmentNaming1 { get; set; }
        public int AttachmentNaming2 { get; set; }
        public int AttachmentNaming3 { get; set; }
        public int AttachmentNaming4 { get; set; }
        public bool AttachmentRemoveIndicator { get; set; }
        public bool AttachmentRemoveInline { get; set; }
        public int AttachmentSeparator { get; set; }
        public bool AutoUpdateCheck { get; set; }
        public int DateFormatAttachments { get; set; }
        public int DateFormatExport { get; set; }
        public int DefaultSnoozeTime { get; set; }
        public bool DeskTopAlertsMinimized { get; set; }
        public bool DisplayProgress { get; set; }
        public bool EnhancedRuleProcessing { get; set; }
        public int ExportNaming1 { get; set; }
        public int ExportNaming2 { get; set; }
        public int ExportNaming3 { get; set; }
        public int ExportNaming4 { get; set; }
        public bool ExportRemoveReFw { get; set; }
        public int ExportSeparator { get; set; }
        public bool ForwardAsAttachment { get; set; }
        public int InactivityTimeout { get; set; }
        public bool LogRuleEvents { get; set; }
        public int MainRibbonMode { get; set; }
        public bool ManualRules { get; set; }
        public int MaxRuleEvents { get; set; }
        public bool OneClickEnable { get; set; }
        public bool OnStartPause { get; set; }
        public bool OnStartRunAll { get; set; }
        public bool RuleAddCategory { get; set; }
        public bool RuleAddFrom { get; set; }
        public bool RuleAddImportance { get; set; }
        public int RuleAddName { get; set; }
        public bool RuleAddSubject { get; set; }
        public bool RuleAddTo { get; set; }
        public int RuleSetAge { get; set; }
        public int RuleSetStatus { get; set; }
        public bool RunMinimized { get; set; }
        public bool RunWhenNotInteracting { get; set; }
        public int ScanDelay { get; set; }
        public bool ShowInspectorRibbon { get; set; }
        public bool SnoozeEnable { get; set; }
        public bool SnoozeMarkAsRead { get; set; }
        public bool TaskAsAttachment { get; set; }
        /// <summary>
        /// Starts empty, so an Option built in code saves empty text rather than null here; its int
        /// and bool columns start at 0 and false.
        /// </summary>
        public string Theme { get; set; } = string.Empty;
        public int ThemeCustomColor { get; set; }
        public bool ThrottleEnable { get; set; }
        public int ThrottleLevel { get; set; }
        public bool TruncateEvents { get; set; }
    }
}

namespace AutoMate
{
    /// <summary>
    /// Values the options dialog stores in the Options, Actions and MsgAges rows and compares
    /// with the Rules rows.
    /// </summary>
    public static class Enumerations
    {
        /// <summary>
        /// Options.MainRibbonMode; the add-in shows the compact group for 1.
        /// </summary>
        public enum enumMainRibbonMode
        {
            FullRibbon = 0,
            CompactRibbon = 1
        }

        /// <summary>
        /// Options.ExportSeparator and AttachmentSeparator: 0 none, 1 space, 2 dash, 3 underscore,
        /// and for export only 4 greater-than.
        /// </summary>
        public enum enumSeparatorString
        {
            ssInvalid = 0,
            ssSpace = 1,
            ssDash = 2,
            ssUnderscore = 3,
            ssGreater = 4
        }

        /// <summary>
        /// Action.FlagStatusAction; 1 marks the flag complete, as Outlook's olFlagComplete.
        /// </summary>
        public enum enumFlagStatusValues
        {
            olFlagComplete = 1
        }

        /// <summary>
        /// The values of the custom message age unit list (hours 0, days 1).
        /// </summary>
        public enum enumTimeUnits
        {
            Hour = 0,
            Day = 1
        }

        /// <summary>
        /// Rules.RuleType; 99 is the add-in's own Unsnooze rule.
        /// </summary>
        public enum enumRuleType
        {
            SnoozeRule = 99
        }
    }
}

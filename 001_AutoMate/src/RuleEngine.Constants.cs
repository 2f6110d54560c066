namespace AutoMate
{
    public partial class RuleEngine
    {
        #region MAPI tags and stored values the filters use

        private const int PidTagFlagStatus = 0x10900003;
        private const int PidTagFollowupIcon = 0x10950003;
        private const int PR_LAST_VERB_EXECUTED_TAG = 0x10810003;
        private const int PR_MESSAGE_SIZE = 0x0E080003;

        /// <summary>
        /// Values of the rule's stored fields, as the rule editor's lists (Util.GetDataList) hold
        /// them.
        /// </summary>
        private static class rt
        {
            /// <summary>
            /// Condition.FlagStatus and ExceptIfFlagStatus. Up to FSFlagged a value is also the
            /// PidTagFlagStatus value; from 11 on it is a flag colour (PidTagFollowupIcon + 10).
            /// </summary>
            public static class FlagStatus
            {
                public const int FSAny = 0;
                public const int FSComplete = 1;
                public const int FSFlagged = 2;
                public const int FSInProcess = 3;
                public const int FSMarked = 4;
                public const int FSNotFlagged = 9;
            }

            /// <summary>
            /// Condition.AttachmentStatus (AttachMatchType).
            /// </summary>
            public static class AttachmentStatus
            {
                public const int ATAny = 0;
                /// <summary>
                /// FilterByAttachments builds "no visible attachment" for this value and "has a
                /// visible attachment" for the other one, as PreFilterConditions reads them.
                /// </summary>
                public const int ATHas = (int)AttachMatchType.amNoAttachments;
            }

            /// <summary>
            /// Rule types whose desktop alert is raised once by the post actions, not per message.
            /// </summary>
            public static class RuleType
            {
                public const int RTMonitorNewMap = (int)RuleTypes.MissingMessage;
                public const int RTMonitoringRunning = (int)RuleTypes.DigestList;
            }
        }

        private static class mp
        {
            /// <summary>
            /// Condition.MessageTypes: any message class, or those in MessageTypeIds.
            /// </summary>
            public static class MsgType
            {
                public const int MsgAny = 0;
            }
        }

        #endregion
    }
}

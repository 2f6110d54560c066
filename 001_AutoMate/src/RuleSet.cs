/*
 * RuleSet carries the options for one rule run. It holds either a list of rule type codes with the
 * folder type to scan and a 15-minute flag, or a single action rule chosen by ID. Message time,
 * folder path and the daily-rules flag are set through properties. RuleSettings groups the numeric
 * codes that rules use as nested enums, plus a test constant.
 */
using System.Collections.Generic;

namespace AutoMate
{
    public class RuleSet
    {
        /// <summary>
        /// _ruletypes stays null unless the three-argument constructor or the RuleTypes setter sets
        /// it, so code that reads RuleTypes after the other constructors must allow for null.
        /// _folderpath starts empty instead.
        /// </summary>
        private List<int> _ruletypes;
        private RuleEngine.ScanFolderType _scanfoldertype;
        private int _msgtime;
        private string _folderpath = string.Empty;
        private bool _scan15minutes = false;
        private bool _dailyrules = false;
        private bool _actionrule = false;
        private int _ruleid = 0;
        public RuleSet()
        {
        }

        public RuleSet(List<int> ruletypes, RuleEngine.ScanFolderType scanfoldertype, bool scan15minutes)
        {
            _ruletypes = ruletypes;
            _scanfoldertype = scanfoldertype;
            _scan15minutes = scan15minutes;
        }

        /// <summary>
        /// Used for an action rule run by ID. This constructor leaves the scan folder type at its
        /// zero value, the rule types null and the other flags false.
        /// </summary>
        public RuleSet(bool actionrule, int ruleid)
        {
            _actionrule = actionrule;
            _ruleid = ruleid;
        }

        public List<int> RuleTypes
        {
            get { return _ruletypes; }
            set { _ruletypes = value; }
        }

        public RuleEngine.ScanFolderType ScanFolderType
        {
            get { return _scanfoldertype; }
            set { _scanfoldertype = value; }
        }

        public int MessageTime
        {
            get { return _msgtime; }
            set { _msgtime = value; }
        }

        public string FolderPath
        {
            get { return _folderpath; }
            set { _folderpath = value; }
        }

        public bool DailyRules
        {
            get { return _dailyrules; }
            set { _dailyrules = value; }
        }

        public bool ActionRule
        {
            get { return _actionrule; }
            set { _actionrule = value; }
        }

        public bool Scan15Minutes
        {
            get { return _scan15minutes; }
            set { _scan15minutes = value; }
        }

        public int RuleID
        {
            get { return _ruleid; }
            set { _ruleid = value; }
        }
    }

    public class RuleSettings
    {
        public const int TEST = 1;

        public RuleSettings()
        {

        }

        /// <summary>
        /// rmIgnore is 0, so a default Attachments value means the attachment test is ignored.
        /// </summary>
        public enum Attachments
        {
         rmIgnore = 0,
         rmNone = 1,
         rmOneOrMore = 2 
        }

        /// <summary>
        /// The codes start at 1, so a default value of 0 matches no named member; SetCategory
        /// behaves the same way.
        /// </summary>
        public enum DetachAction
        {
          rmDetachSave = 1,
          rmDelete = 2,
          rmCompressInPlace = 3,
          rmDetachCompress = 4,
          rmSaveOnly = 5
        }

        public enum EventType
        {
         reTypeMailReceived = 0,
         reTypeMailSent = 1
        }

        public enum HeaderClause
        {
         rmAll = 0,
         rmAny = 1,
         rmNone = 2
        }

        public enum Importance
        {
         rmImportanceLow = 0,
         rmImportanceNormal = 1,
         rmImportanceHigh = 2
        }

        public enum MessageStatus
        {
         rmUnread = 0,
         rmRead = 1,
         rmAny = 2
        }

        public enum PrintAttachmentType
        {
            reTypeAll = 0,
            reTypeExtensions = 1,
            reTypeSpecific = 2
        }

        /// <summary>
        /// The alias members share numbers with base members: reMoveOnReceipt and reTypeAfterTime
        /// are both 5, and reMoveOnSend, reMonitorFolder and reTypeOnAdd are all 6. A switch
        /// therefore cannot list two such members as separate cases, and converting 5 to text may
        /// give either name.
        /// </summary>
        public enum RuleType 
        {
            reTypeOnReceive = 0,
            reTypeOnSend = 1,
            reTypeOnSendOrReceive = 2,
            reTypeOnReply = 3,
            reTypeOnForward = 4,
            reTypeAfterTime = 5,
            reTypeOnAdd = 6,
            reTypeIfNotPresent = 7,
            reTypeActionsPerSchedule = 8,
            reTypeDuplicateScan = 9,
            reTypeSeletedMessage = 10,
            reTypeTrackReply = 11,
            reTypeFilterJunk = 12,
            // Names DlgSyncFolders uses; it leaves the add-in's own Unsnooze rule out (reUndefined).
            reMoveOnReceipt = reTypeAfterTime, reMoveOnSend = reTypeOnAdd, reMonitorFolder = reTypeOnAdd, reMoveOnSendOrReceive = reTypeIfNotPresent,
            reCopyOnReceipt = reTypeDuplicateScan, reTypeOnReceipt = reTypeOnReceive, reUndefined = reTypeSnooze,
            /// <summary>
            /// The base codes run from 0 to 12, while reTypeSnooze (99) and reTypeReplyCheck (100)
            /// sit apart from them. reUndefined takes 99, the same value as reTypeSnooze, even
            /// though it is declared before it.
            /// </summary>
            reTypeReplyCheck = 100,
            reTypeSnooze = 99
        }

        /// <summary>
        /// rmAuto is 0, so an unset RunMode means automatic.
        /// </summary>
        public enum RunMode
        {
          rmAuto = 0,
          rmScheduled = 1,
          rmOnceDaily = 2,
          rmManually = 3,
          rmEveryTimeSpan = 4
        }

        public enum SetCategory
        {
         rmAddTo = 1,
         rmClearAll = 2
        }

        public enum SetStatus
        {
         rmUnread = 0,
         rmRead = 1
        }

        public enum SubjectClause
        {
         rmAll = 0,
         rmAny = 1,
         rmNone = 2,
         rmEmpty = 3
        }

        public enum TemplateType
        {
          rmTemplateHTML = 0,
          rmTemplateOFT = 1
        }

        public enum ToType
        {
         rmToTypeAny = 0,
         rmToTypeOnlyMe = 1,
         rmToTypeMeWithOthers = 2,
         rmToTypeAnyOutside = 3,
         rmToTypeAllInside = 4
        }
    }
}

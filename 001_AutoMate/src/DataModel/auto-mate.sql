-- The rules database of Auto-Mate (auto-mate.vdb6): tables, views and the rows a new database
-- starts with. The build runs it through sqlite3 to make the template _auto-mate.vdb6, and
-- Util.UpgradeV12DB runs it on an older file. It is written to run again on a database that
-- already has part of it: tables, views and triggers are created only if missing, and seed rows
-- are inserted only where their key is free. user_version marks a database that has all of it.

CREATE TABLE IF NOT EXISTS Rules (
    RuleID INTEGER PRIMARY KEY AUTOINCREMENT,
    RuleName TEXT DEFAULT '',
    RuleType INTEGER NOT NULL DEFAULT 0,
    RuleGroupID INTEGER NOT NULL DEFAULT 0,
    SortID INTEGER NOT NULL DEFAULT 0,
    Active BOOLEAN NOT NULL DEFAULT 0,
    Favorite BOOLEAN NOT NULL DEFAULT 0,
    Shareable BOOLEAN NOT NULL DEFAULT 0,
    QuickRun BOOLEAN NOT NULL DEFAULT 0,
    DynamicSourceFolder BOOLEAN NOT NULL DEFAULT 0,
    EntireConversation BOOLEAN NOT NULL DEFAULT 0,
    HasExceptions BOOLEAN NOT NULL DEFAULT 0,
    ProcessNewerOnly BOOLEAN NOT NULL DEFAULT 0,
    RecurseSubFolders BOOLEAN NOT NULL DEFAULT 0,
    ReplyTrackEnabled BOOLEAN NOT NULL DEFAULT 0,
    RuleRunMode INTEGER NOT NULL DEFAULT 0,
    RunEveryTime INTEGER NOT NULL DEFAULT 0,
    RunOnceDays INTEGER NOT NULL DEFAULT 0,
    RunOnceHour TEXT DEFAULT '',
    RunOnceMinute TEXT DEFAULT '',
    RunOnceMeridian TEXT DEFAULT '',
    RunOnceMonth INTEGER NOT NULL DEFAULT 0,
    RunOnlyBetween BOOLEAN NOT NULL DEFAULT 0,
    RuleDayMon BOOLEAN NOT NULL DEFAULT 0,
    RuleDayTue BOOLEAN NOT NULL DEFAULT 0,
    RuleDayWed BOOLEAN NOT NULL DEFAULT 0,
    RuleDayThu BOOLEAN NOT NULL DEFAULT 0,
    RuleDayFri BOOLEAN NOT NULL DEFAULT 0,
    RuleDaySat BOOLEAN NOT NULL DEFAULT 0,
    RuleDaySun BOOLEAN NOT NULL DEFAULT 0,
    RuleTimeFrom TEXT DEFAULT '',
    RuleTimeTo TEXT DEFAULT '',
    Created TEXT DEFAULT '',
    Modified TEXT DEFAULT ''
);

CREATE TABLE IF NOT EXISTS Conditions (
    ConditionID INTEGER PRIMARY KEY AUTOINCREMENT,
    RuleID INTEGER NOT NULL UNIQUE,
    AccountName TEXT DEFAULT 'Any',
    AttachmentExactMatch BOOLEAN NOT NULL DEFAULT 0,
    AttachmentIgnoreCase BOOLEAN NOT NULL DEFAULT 0,
    AttachmentName TEXT DEFAULT '',
    AttachmentStatus INTEGER NOT NULL DEFAULT 0,
    BccAddress TEXT DEFAULT '',
    Category TEXT DEFAULT '',
    CategoryClause INTEGER NOT NULL DEFAULT 0,
    CcAddress TEXT DEFAULT '',
    CcAddressDynamic BOOLEAN NOT NULL DEFAULT 0,
    CcType INTEGER NOT NULL DEFAULT 0,
    ConversationID TEXT DEFAULT '',
    ConversationTime TEXT DEFAULT '',
    ConversationTopic TEXT DEFAULT '',
    DupAttachments BOOLEAN NOT NULL DEFAULT 0,
    DupMessageBody BOOLEAN NOT NULL DEFAULT 0,
    DupMessageID BOOLEAN NOT NULL DEFAULT 0,
    DupReceiveTime BOOLEAN NOT NULL DEFAULT 0,
    DupRecipients BOOLEAN NOT NULL DEFAULT 0,
    DupSenderName BOOLEAN NOT NULL DEFAULT 0,
    DupSendTime BOOLEAN NOT NULL DEFAULT 0,
    DupSubject BOOLEAN NOT NULL DEFAULT 0,
    ExceptHeaderClause INTEGER NOT NULL DEFAULT 0,
    ExceptIfCategory TEXT DEFAULT '',
    ExceptIfCategoryEnable BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfCc TEXT DEFAULT '',
    ExceptIfCcEnable BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfDomainInBlockedSenders BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfDomainInSafeSenders BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfDomainNotInBlockedSenders BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfDomainNotInSafeSenders BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfFlagStatus INTEGER NOT NULL DEFAULT 0,
    ExceptIfFlagStatusEnable BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfFrom TEXT DEFAULT '',
    ExceptIfFromEnable BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfHeader TEXT DEFAULT '',
    ExceptIfHeaderEnable BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfImportance INTEGER NOT NULL DEFAULT 3,
    ExceptIfImportanceEnable BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfInAddressbook BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfInBlockedSenders BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfInSafeSenders BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfMessage TEXT DEFAULT '',
    ExceptIfMessageEnable BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfNotInAddressbook BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfNotInBlockedSenders BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfNotInSafeSenders BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfStatus BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfSubject TEXT DEFAULT '',
    ExceptIfSubjectEnable BOOLEAN NOT NULL DEFAULT 0,
    ExceptIfTo TEXT DEFAULT '',
    ExceptIfToEnable BOOLEAN NOT NULL DEFAULT 0,
    ExceptMessageClause INTEGER NOT NULL DEFAULT 0,
    ExceptStatus INTEGER NOT NULL DEFAULT 0,
    ExceptSubjectClause INTEGER NOT NULL DEFAULT 0,
    FilterJunkEnable BOOLEAN NOT NULL DEFAULT 0,
    FlagStatus INTEGER NOT NULL DEFAULT 0,
    FromAddress TEXT DEFAULT '',
    FromAddressDynamic BOOLEAN NOT NULL DEFAULT 0,
    FromDate TEXT DEFAULT '',
    FromType INTEGER NOT NULL DEFAULT 0,
    Header TEXT DEFAULT '',
    HeaderClause INTEGER NOT NULL DEFAULT 0,
    Importance INTEGER NOT NULL DEFAULT 3,
    JunkSensitivity INTEGER NOT NULL DEFAULT 0,
    LastVerb INTEGER NOT NULL DEFAULT 0,
    Message TEXT DEFAULT '',
    MessageClause INTEGER NOT NULL DEFAULT 0,
    MessageSizeEnable BOOLEAN NOT NULL DEFAULT 0,
    MessageSizeLeast INTEGER NOT NULL DEFAULT 0,
    MessageSizeMost INTEGER NOT NULL DEFAULT 0,
    MessageTypeIds TEXT DEFAULT '',
    MessageTypes INTEGER NOT NULL DEFAULT 0,
    MsgAgeID INTEGER NOT NULL DEFAULT 13,
    MsgAgeNewerID INTEGER NOT NULL DEFAULT 13,
    PropertyMatchType INTEGER NOT NULL DEFAULT 0,
    ReplyByHour INTEGER NOT NULL DEFAULT 0,
    ReplyByTime TEXT DEFAULT '',
    SentOnBehalf BOOLEAN NOT NULL DEFAULT 0,
    SourceFolderPath TEXT DEFAULT '',
    SrcEntryID TEXT DEFAULT '',
    SrcStoreID TEXT DEFAULT '',
    Status INTEGER NOT NULL DEFAULT 2,
    Subject TEXT DEFAULT '',
    SubjectClause INTEGER NOT NULL DEFAULT 0,
    ToAddress TEXT DEFAULT '',
    ToAddressDynamic BOOLEAN NOT NULL DEFAULT 0,
    ToDate TEXT DEFAULT '',
    ToType INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Actions (
    ActionID INTEGER PRIMARY KEY AUTOINCREMENT,
    RuleID INTEGER NOT NULL UNIQUE,
    AlertAction BOOLEAN NOT NULL DEFAULT 0,
    AlertMessage TEXT DEFAULT '',
    AlertType INTEGER NOT NULL DEFAULT 0,
    AttachmentAction INTEGER NOT NULL DEFAULT 0,
    AttachmentActionEnable BOOLEAN NOT NULL DEFAULT 0,
    AttachmentFolder TEXT DEFAULT '',
    AttachmentFolderCreateMode INTEGER NOT NULL DEFAULT 0,
    AutoBccAddress TEXT DEFAULT '',
    AutoBccEnable BOOLEAN NOT NULL DEFAULT 0,
    AutoCreateUserText1 TEXT DEFAULT '',
    AutoCreateUserText2 TEXT DEFAULT '',
    AutoDeleteTrackingRule BOOLEAN NOT NULL DEFAULT 0,
    ComposeTemplateID INTEGER NOT NULL DEFAULT 0,
    ConversationEntryID TEXT DEFAULT '',
    CopyAction BOOLEAN NOT NULL DEFAULT 0,
    CopyFolderCreateMode INTEGER NOT NULL DEFAULT 0,
    CopyFolderPath TEXT DEFAULT '',
    CreateNoteEnable BOOLEAN NOT NULL DEFAULT 0,
    CreateNoteText TEXT DEFAULT '',
    CreateTaskEnable BOOLEAN NOT NULL DEFAULT 0,
    DeleteAction BOOLEAN NOT NULL DEFAULT 0,
    DeleteType INTEGER NOT NULL DEFAULT 0,
    EntryIDCopy TEXT DEFAULT '',
    EntryIDMove TEXT DEFAULT '',
    ExecuteRuleEnable BOOLEAN NOT NULL DEFAULT 0,
    ExecuteRuleID INTEGER NOT NULL DEFAULT 0,
    ExportActionEnable BOOLEAN NOT NULL DEFAULT 0,
    ExportFolder TEXT DEFAULT '',
    ExportFolderCreateMode INTEGER NOT NULL DEFAULT 0,
    ExportFolderCreateModeL2 INTEGER NOT NULL DEFAULT 0,
    ExportType INTEGER NOT NULL DEFAULT 0,
    ExtractTextEnable BOOLEAN NOT NULL DEFAULT 0,
    ExtractTextID INTEGER NOT NULL DEFAULT 0,
    FlagAddReminder BOOLEAN NOT NULL DEFAULT 0,
    FlagDueDateUnits TEXT DEFAULT '',
    FlagDueDateValue INTEGER NOT NULL DEFAULT 0,
    FlagReminderTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    FlagStatusAction INTEGER NOT NULL DEFAULT 0,
    FlagStatusActionEnable BOOLEAN NOT NULL DEFAULT 0,
    ForwardAddress TEXT DEFAULT '',
    ForwardEnable BOOLEAN NOT NULL DEFAULT 0,
    ForwardTemplateID INTEGER NOT NULL DEFAULT 0,
    ImportanceAction INTEGER NOT NULL DEFAULT 0,
    ImportanceActionEnable BOOLEAN NOT NULL DEFAULT 0,
    ModifyCategory TEXT DEFAULT '',
    ModifyCategoryEnable BOOLEAN NOT NULL DEFAULT 0,
    ModifyCategoryType INTEGER NOT NULL DEFAULT 0,
    ModifyCountersEnable BOOLEAN NOT NULL DEFAULT 0,
    ModifySubject TEXT DEFAULT '',
    ModifySubjectEnable BOOLEAN NOT NULL DEFAULT 0,
    MoveAction BOOLEAN NOT NULL DEFAULT 0,
    MoveFolderCreateMode INTEGER NOT NULL DEFAULT 0,
    MoveFolderCreateModeL2 INTEGER NOT NULL DEFAULT 0,
    MoveFolderPath TEXT DEFAULT '',
    OpenMessageAction BOOLEAN NOT NULL DEFAULT 0,
    PrintAction BOOLEAN NOT NULL DEFAULT 0,
    PrintAttachmentExt TEXT DEFAULT '',
    PrintAttachments BOOLEAN NOT NULL DEFAULT 0,
    PrintAttachmentScope INTEGER NOT NULL DEFAULT 0,
    PrintAttachmentSpecific TEXT DEFAULT '',
    PrintNoMessageBody BOOLEAN NOT NULL DEFAULT 0,
    PromptEnable BOOLEAN NOT NULL DEFAULT 0,
    PromptText TEXT DEFAULT '',
    ReplyAction INTEGER NOT NULL DEFAULT 0,
    ReplyActionEnable BOOLEAN NOT NULL DEFAULT 0,
    ReplyTemplateID INTEGER NOT NULL DEFAULT 0,
    RespondAction INTEGER NOT NULL DEFAULT 0,
    RespondActionEnable BOOLEAN NOT NULL DEFAULT 0,
    RunProgramAddAddresses BOOLEAN NOT NULL DEFAULT 0,
    RunProgramArgs TEXT DEFAULT '',
    RunProgramEmailSep TEXT DEFAULT '',
    RunProgramEnable BOOLEAN NOT NULL DEFAULT 0,
    RunProgramName TEXT DEFAULT '',
    SendMessageEnable BOOLEAN NOT NULL DEFAULT 0,
    SendMessageTo TEXT DEFAULT '',
    SetFlagTo TEXT DEFAULT '',
    SMSActionEnable BOOLEAN NOT NULL DEFAULT 0,
    SMSMessage TEXT DEFAULT '',
    SMSNumber TEXT DEFAULT '',
    SMSProviderID INTEGER NOT NULL DEFAULT 0,
    SoundAction BOOLEAN NOT NULL DEFAULT 0,
    SoundFile TEXT DEFAULT '',
    StatusAction INTEGER NOT NULL DEFAULT 0,
    StatusActionEnable BOOLEAN NOT NULL DEFAULT 0,
    StopProcessingAction BOOLEAN NOT NULL DEFAULT 0,
    StoreIDCopy TEXT DEFAULT '',
    StoreIDMove TEXT DEFAULT '',
    SubjectRemove TEXT DEFAULT '',
    TargetPrinter TEXT DEFAULT '',
    TaskAddReminder BOOLEAN NOT NULL DEFAULT 0,
    TaskDueDateUnits TEXT DEFAULT '',
    TaskDueDateValue REAL NOT NULL DEFAULT 0,
    TaskReminderTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS RuleCounters (
    RuleCounterID INTEGER PRIMARY KEY AUTOINCREMENT,
    RuleID INTEGER NOT NULL UNIQUE,
    Cntr1Action INTEGER NOT NULL DEFAULT 0,
    Cntr1Operator INTEGER NOT NULL DEFAULT 0,
    Cntr1MatchValue INTEGER NOT NULL DEFAULT 0,
    Cntr2Action INTEGER NOT NULL DEFAULT 0,
    Cntr2Operator INTEGER NOT NULL DEFAULT 0,
    Cntr2MatchValue INTEGER NOT NULL DEFAULT 0,
    Cntr3Action INTEGER NOT NULL DEFAULT 0,
    Cntr3Operator INTEGER NOT NULL DEFAULT 0,
    Cntr3MatchValue INTEGER NOT NULL DEFAULT 0,
    Cntr4Action INTEGER NOT NULL DEFAULT 0,
    Cntr4Operator INTEGER NOT NULL DEFAULT 0,
    Cntr4MatchValue INTEGER NOT NULL DEFAULT 0,
    Cntr5Action INTEGER NOT NULL DEFAULT 0,
    Cntr5Operator INTEGER NOT NULL DEFAULT 0,
    Cntr5MatchValue INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS RuleStats (
    RuleStatID INTEGER PRIMARY KEY AUTOINCREMENT,
    RuleID INTEGER NOT NULL UNIQUE,
    LastActed TEXT DEFAULT '',
    LastExecutionTime TEXT DEFAULT '',
    ExecutionTime NUMERIC NOT NULL DEFAULT 0,
    FoldersOutOfSync BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Counters (
    CountersID INTEGER PRIMARY KEY,
    Counter1 INTEGER NOT NULL DEFAULT 0,
    Counter2 INTEGER NOT NULL DEFAULT 0,
    Counter3 INTEGER NOT NULL DEFAULT 0,
    Counter4 INTEGER NOT NULL DEFAULT 0,
    Counter5 INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS RuleEvents (
    StatisticID INTEGER PRIMARY KEY AUTOINCREMENT,
    RuleID INTEGER NOT NULL DEFAULT 0,
    RuleName TEXT DEFAULT '',
    EventDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    ActionsTaken TEXT DEFAULT '',
    ErrorMessage TEXT DEFAULT '',
    EntryID TEXT DEFAULT '',
    StoreID TEXT DEFAULT '',
    MessageSubject TEXT DEFAULT '',
    "From" TEXT DEFAULT '',
    "To" TEXT DEFAULT '',
    ReceivedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    SourceFolderPath TEXT DEFAULT '',
    CopyToFolderPath TEXT DEFAULT '',
    MoveToFolderPath TEXT DEFAULT ''
);

CREATE TABLE IF NOT EXISTS RuleGroups (
    RuleGroupID INTEGER PRIMARY KEY AUTOINCREMENT,
    RuleGroupName TEXT DEFAULT ''
);

CREATE TABLE IF NOT EXISTS RuleTypes (
    RuleTypeID INTEGER PRIMARY KEY,
    RuleTypeTitle TEXT DEFAULT '',
    ShortDescription TEXT DEFAULT ''
);

CREATE TABLE IF NOT EXISTS RuleToPhrases (
    RuleToPhraseID INTEGER PRIMARY KEY AUTOINCREMENT,
    RuleID INTEGER NOT NULL DEFAULT 0,
    Phrase TEXT DEFAULT ''
);

CREATE TABLE IF NOT EXISTS RuleToAddressLists (
    RuleID INTEGER PRIMARY KEY,
    AddressListID INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Options (
    OptionID INTEGER PRIMARY KEY,
    AlertColor INTEGER NOT NULL DEFAULT 0,
    AlertDuration INTEGER NOT NULL DEFAULT 0,
    AlertPosition INTEGER NOT NULL DEFAULT 0,
    AlertSound BOOLEAN NOT NULL DEFAULT 0,
    AttachmentCompressIndividual BOOLEAN NOT NULL DEFAULT 0,
    AttachmentKeepIcon BOOLEAN NOT NULL DEFAULT 0,
    AttachmentLink BOOLEAN NOT NULL DEFAULT 0,
    AttachmentNaming1 INTEGER NOT NULL DEFAULT 0,
    AttachmentNaming2 INTEGER NOT NULL DEFAULT 0,
    AttachmentNaming3 INTEGER NOT NULL DEFAULT 0,
    AttachmentNaming4 INTEGER NOT NULL DEFAULT 0,
    AttachmentRemoveIndicator BOOLEAN NOT NULL DEFAULT 0,
    AttachmentRemoveInline BOOLEAN NOT NULL DEFAULT 0,
    AttachmentSeparator INTEGER NOT NULL DEFAULT 0,
    AutoUpdateCheck BOOLEAN NOT NULL DEFAULT 0,
    DateFormatAttachments INTEGER NOT NULL DEFAULT 0,
    DateFormatExport INTEGER NOT NULL DEFAULT 0,
    DefaultSnoozeTime INTEGER NOT NULL DEFAULT 0,
    DeskTopAlertsMinimized BOOLEAN NOT NULL DEFAULT 0,
    DisplayProgress BOOLEAN NOT NULL DEFAULT 0,
    EnhancedRuleProcessing BOOLEAN NOT NULL DEFAULT 0,
    ExportNaming1 INTEGER NOT NULL DEFAULT 0,
    ExportNaming2 INTEGER NOT NULL DEFAULT 0,
    ExportNaming3 INTEGER NOT NULL DEFAULT 0,
    ExportNaming4 INTEGER NOT NULL DEFAULT 0,
    ExportRemoveReFw BOOLEAN NOT NULL DEFAULT 0,
    ExportSeparator INTEGER NOT NULL DEFAULT 0,
    ForwardAsAttachment BOOLEAN NOT NULL DEFAULT 0,
    InactivityTimeout INTEGER NOT NULL DEFAULT 0,
    LogRuleEvents BOOLEAN NOT NULL DEFAULT 0,
    MainRibbonMode INTEGER NOT NULL DEFAULT 0,
    ManualRules BOOLEAN NOT NULL DEFAULT 0,
    MaxRuleEvents INTEGER NOT NULL DEFAULT 0,
    OneClickEnable BOOLEAN NOT NULL DEFAULT 0,
    OnStartPause BOOLEAN NOT NULL DEFAULT 0,
    OnStartRunAll BOOLEAN NOT NULL DEFAULT 0,
    RuleAddCategory BOOLEAN NOT NULL DEFAULT 0,
    RuleAddFrom BOOLEAN NOT NULL DEFAULT 0,
    RuleAddImportance BOOLEAN NOT NULL DEFAULT 0,
    RuleAddName INTEGER NOT NULL DEFAULT 0,
    RuleAddSubject BOOLEAN NOT NULL DEFAULT 0,
    RuleAddTo BOOLEAN NOT NULL DEFAULT 0,
    RuleSetAge INTEGER NOT NULL DEFAULT 0,
    RuleSetStatus INTEGER NOT NULL DEFAULT 0,
    RunMinimized BOOLEAN NOT NULL DEFAULT 0,
    RunWhenNotInteracting BOOLEAN NOT NULL DEFAULT 0,
    ScanDelay INTEGER NOT NULL DEFAULT 0,
    ShowInspectorRibbon BOOLEAN NOT NULL DEFAULT 0,
    SnoozeEnable BOOLEAN NOT NULL DEFAULT 0,
    SnoozeMarkAsRead BOOLEAN NOT NULL DEFAULT 0,
    TaskAsAttachment BOOLEAN NOT NULL DEFAULT 0,
    Theme TEXT DEFAULT '',
    ThemeCustomColor INTEGER NOT NULL DEFAULT 0,
    ThrottleEnable BOOLEAN NOT NULL DEFAULT 0,
    ThrottleLevel INTEGER NOT NULL DEFAULT 0,
    TruncateEvents BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Templates (
    TemplateID INTEGER PRIMARY KEY AUTOINCREMENT,
    TemplateName TEXT DEFAULT '',
    TemplateType INTEGER NOT NULL DEFAULT 0,
    Subject TEXT DEFAULT '',
    HtmlBody TEXT DEFAULT '',
    TextBody TEXT DEFAULT '',
    SendAccount TEXT DEFAULT '',
    OmitOriginal BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS TmplAttachments (
    TmplAttachmentID INTEGER PRIMARY KEY AUTOINCREMENT,
    TemplateID INTEGER NOT NULL DEFAULT 0,
    FilePath TEXT DEFAULT ''
);

CREATE TABLE IF NOT EXISTS AddressLists (
    AddressListID INTEGER PRIMARY KEY AUTOINCREMENT,
    ListName TEXT DEFAULT ''
);

CREATE TABLE IF NOT EXISTS AddressListEntries (
    AddressListEntryID INTEGER PRIMARY KEY AUTOINCREMENT,
    AddressListID INTEGER NOT NULL DEFAULT 0,
    Address TEXT DEFAULT '',
    AddressEntryType TEXT DEFAULT ''
);

CREATE TABLE IF NOT EXISTS FolderTimings (
    FolderTimingID INTEGER PRIMARY KEY AUTOINCREMENT,
    EntryID TEXT DEFAULT '',
    StoreID TEXT DEFAULT '',
    SyncDate TEXT DEFAULT ''
);

CREATE TABLE IF NOT EXISTS RecentFolders (
    RecentFolderID INTEGER PRIMARY KEY AUTOINCREMENT,
    EntryID TEXT DEFAULT '',
    StoreID TEXT DEFAULT '',
    FolderPath TEXT DEFAULT ''
);

CREATE TABLE IF NOT EXISTS SuggestFolders (
    SuggestFolderID INTEGER PRIMARY KEY AUTOINCREMENT,
    Domain TEXT DEFAULT '',
    FolderName TEXT DEFAULT '',
    FolderPath TEXT DEFAULT '',
    EntryID TEXT DEFAULT '',
    StoreID TEXT DEFAULT ''
);

CREATE TABLE IF NOT EXISTS Backups (
    BackupID INTEGER PRIMARY KEY,
    EnableBackups BOOLEAN NOT NULL DEFAULT 0,
    BackupLocation TEXT DEFAULT '',
    Hour INTEGER NOT NULL DEFAULT 0,
    Minute INTEGER NOT NULL DEFAULT 0,
    DayMon BOOLEAN NOT NULL DEFAULT 0,
    DayTue BOOLEAN NOT NULL DEFAULT 0,
    DayWed BOOLEAN NOT NULL DEFAULT 0,
    DayThu BOOLEAN NOT NULL DEFAULT 0,
    DayFri BOOLEAN NOT NULL DEFAULT 0,
    DaySat BOOLEAN NOT NULL DEFAULT 0,
    DaySun BOOLEAN NOT NULL DEFAULT 0,
    OnlyKeepMaxCopies BOOLEAN NOT NULL DEFAULT 0,
    CopiesToKeep INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS OneClickActions (
    OneClickActionID INTEGER PRIMARY KEY,
    Name1 TEXT DEFAULT '',
    RuleID1 INTEGER NOT NULL DEFAULT 0,
    Name2 TEXT DEFAULT '',
    RuleID2 INTEGER NOT NULL DEFAULT 0,
    Name3 TEXT DEFAULT '',
    RuleID3 INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS SMSProviders (
    SMSProviderID INTEGER PRIMARY KEY AUTOINCREMENT,
    Country TEXT DEFAULT '',
    Provider TEXT DEFAULT '',
    GatewayAddress TEXT DEFAULT ''
);

CREATE TABLE IF NOT EXISTS SpamFilterSettings (
    ID INTEGER PRIMARY KEY,
    GoodTokenWeight INTEGER NOT NULL DEFAULT 0,
    MinTokenCount INTEGER NOT NULL DEFAULT 0,
    MinCountForInclusion INTEGER NOT NULL DEFAULT 0,
    MinScore REAL NOT NULL DEFAULT 0,
    MaxScore REAL NOT NULL DEFAULT 0,
    LikelySpamScore REAL NOT NULL DEFAULT 0,
    CertainSpamScore REAL NOT NULL DEFAULT 0,
    CertainSpamCount INTEGER NOT NULL DEFAULT 0,
    InterestingWordCount INTEGER NOT NULL DEFAULT 0,
    AverageMessageSize INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS MsgAges (
    MsgAgeID INTEGER PRIMARY KEY AUTOINCREMENT,
    Description TEXT DEFAULT '',
    Days INTEGER NOT NULL DEFAULT 0,
    Hours INTEGER NOT NULL DEFAULT 0,
    Minutes INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS MessageTypes (
    MessageTypeID INTEGER PRIMARY KEY,
    MessageTypeName TEXT DEFAULT '',
    MessageClass TEXT DEFAULT ''
);

CREATE TABLE IF NOT EXISTS TextExtracts (
    TextExtractID INTEGER PRIMARY KEY AUTOINCREMENT,
    ExtractName TEXT DEFAULT '',
    TargetField INTEGER NOT NULL DEFAULT 0,
    SearchText TEXT DEFAULT '',
    Occurrence INTEGER NOT NULL DEFAULT 0,
    IgnoreCase BOOLEAN NOT NULL DEFAULT 0,
    ExtractEnd INTEGER NOT NULL DEFAULT 0,
    EndText TEXT DEFAULT '',
    ToLower BOOLEAN NOT NULL DEFAULT 0,
    ToUpper BOOLEAN NOT NULL DEFAULT 0,
    TrimLeading BOOLEAN NOT NULL DEFAULT 0,
    TrimTrailing BOOLEAN NOT NULL DEFAULT 0
);

-- A new rule saved with SortID 0 runs last.
CREATE TRIGGER IF NOT EXISTS RulesSortID AFTER INSERT ON Rules WHEN NEW.SortID = 0
BEGIN
    UPDATE Rules SET SortID = (SELECT MAX(SortID) FROM Rules) + 1 WHERE RuleID = NEW.RuleID;
END;

-- Views (DataModel classes in Views.cs)

-- Every rule as the rule manager lists it.
CREATE VIEW IF NOT EXISTS RuleSummaries AS
SELECT r.RuleID, r.RuleName, r.RuleType, r.RuleGroupID,
    IFNULL(g.RuleGroupName, '') AS RuleGroupName,
    r.SortID, r.Active, r.Favorite, r.QuickRun, r.DynamicSourceFolder,
    IFNULL(c.SourceFolderPath, '') AS SourceFolderPath,
    IFNULL(a.MoveFolderPath, '') AS MoveFolderPath,
    IFNULL(a.MoveFolderCreateMode, 0) AS MoveFolderCreateMode,
    IFNULL(a.MoveFolderCreateModeL2, 0) AS MoveFolderCreateModeL2,
    IFNULL(s.LastActed, '') AS LastActed,
    IFNULL(s.ExecutionTime, 0) AS ExecutionTime,
    IFNULL(s.FoldersOutOfSync, 0) AS FoldersOutOfSync
FROM Rules r
    LEFT JOIN RuleGroups g ON g.RuleGroupID = r.RuleGroupID
    LEFT JOIN Conditions c ON c.RuleID = r.RuleID
    LEFT JOIN Actions a ON a.RuleID = r.RuleID
    LEFT JOIN RuleStats s ON s.RuleID = r.RuleID;

-- Rules that run: active and not templates.
CREATE VIEW IF NOT EXISTS ExecutionRules AS
SELECT r.RuleID, r.RuleName, r.RuleType, r.RuleGroupID, r.SortID, r.Active, r.Favorite,
    r.ReplyTrackEnabled, r.RuleRunMode, r.RunEveryTime,
    IFNULL(c.SourceFolderPath, '') AS SourceFolderPath,
    IFNULL(c.FromAddress, '') AS FromAddress,
    c.FromType,
    IFNULL(c.ToAddress, '') AS ToAddress,
    IFNULL(c.ConversationTopic, '') AS ConversationTopic,
    c.MsgAgeID
FROM Rules r
    JOIN Conditions c ON c.RuleID = r.RuleID
WHERE r.Active = 1 AND r.Favorite = 0;

-- Rules that an "execute rule" action can start.
CREATE VIEW IF NOT EXISTS ExecuteRules AS
SELECT RuleID, IFNULL(RuleName, '') AS RuleName
FROM Rules
WHERE Favorite = 0 AND RuleType <> 99;

-- Active send rules (types 1 and 2) that ask before a message goes out.
CREATE VIEW IF NOT EXISTS PromptSendRules AS
SELECT r.RuleID, r.SortID, IFNULL(a.PromptText, '') AS PromptText
FROM Rules r
    JOIN Actions a ON a.RuleID = r.RuleID
WHERE r.Active = 1 AND r.Favorite = 0 AND r.RuleType IN (1, 2) AND a.PromptEnable = 1;

-- Active send rules (types 1 and 2) that add Bcc recipients.
CREATE VIEW IF NOT EXISTS AutoBccRules AS
SELECT r.RuleID, r.SortID, a.AutoBccAddress
FROM Rules r
    JOIN Actions a ON a.RuleID = r.RuleID
WHERE r.Active = 1 AND r.Favorite = 0 AND r.RuleType IN (1, 2) AND a.AutoBccEnable = 1
    AND IFNULL(a.AutoBccAddress, '') <> '';

-- Addresses a sender is looked up in, per rule: the rule's From list, the entries of the address
-- lists it names as "li:ListName", and those of linked lists.
CREATE VIEW IF NOT EXISTS AddressListPhrases AS
SELECT RuleID, FromAddress AS Address
FROM Conditions
WHERE IFNULL(FromAddress, '') <> ''
UNION
SELECT c.RuleID, e.Address
FROM Conditions c
    JOIN AddressLists l
        ON instr(';' || replace(c.FromAddress, ' ', '') || ';', ';li:' || replace(l.ListName, ' ', '') || ';') > 0
    JOIN AddressListEntries e ON e.AddressListID = l.AddressListID
UNION
SELECT t.RuleID, e.Address
FROM RuleToAddressLists t
    JOIN AddressListEntries e ON e.AddressListID = t.AddressListID;

-- Text a sender's address or name must contain, per rule: its "ph:" phrases.
CREATE VIEW IF NOT EXISTS FromAddressPhrases AS
SELECT DISTINCT RuleID, Phrase
FROM RuleToPhrases
WHERE IFNULL(Phrase, '') <> '';

-- Rows a new database starts with

-- Rule types in RuleSettings.RuleType order, 0..12 without gaps (lists index them by RuleType).
INSERT OR IGNORE INTO RuleTypes (RuleTypeID, RuleTypeTitle, ShortDescription) VALUES
    (0, 'Process messages when they arrive', 'Incoming'),
    (1, 'Process messages when they are sent', 'Outgoing'),
    (2, 'Process messages when they arrive or are sent', 'Incoming and Outgoing'),
    (3, 'File messages after you reply to them', 'After Reply'),
    (4, 'File messages after you forward them', 'After Forward'),
    (5, 'Process messages after a period of time', 'Timed'),
    (6, 'Process messages added to a folder', 'Folder Monitor'),
    (7, 'Alert when an expected message does not arrive', 'Missing Message'),
    (8, 'Run actions on a schedule', 'Scheduled Actions'),
    (9, 'Find duplicate messages', 'Duplicates'),
    (10, 'Process the selected message on demand', 'Selected Message'),
    (11, 'Track replies to a message you sent', 'Reply Tracking'),
    (12, 'Filter junk mail', 'Junk Filter');

-- Message ages; the snooze menus use ids 1-9 and 14-17 (1 hour .. 1 month, 15 minutes, 3-5 days).
-- 10-12 and 18-20 are the longer ages the Options list names (2 and 3 months, 1 year, 6 months, 2 and 3
-- years); 13 is "any time" (no age condition), 100 "after reading". Ages the user adds get ids above 100.
INSERT OR IGNORE INTO MsgAges (MsgAgeID, Description, Days, Hours, Minutes) VALUES
    (1, '1 hour', 0, 1, 0),
    (2, '2 hours', 0, 2, 0),
    (3, '4 hours', 0, 4, 0),
    (4, '8 hours', 0, 8, 0),
    (5, '1 day', 1, 0, 0),
    (6, '2 days', 2, 0, 0),
    (7, '1 week', 7, 0, 0),
    (8, '2 weeks', 14, 0, 0),
    (9, '1 month', 30, 0, 0),
    (10, '2 months', 60, 0, 0),
    (11, '3 months', 90, 0, 0),
    (12, '1 year', 365, 0, 0),
    (13, 'Any time', 0, 0, 0),
    (14, '15 minutes', 0, 0, 15),
    (15, '3 days', 3, 0, 0),
    (16, '4 days', 4, 0, 0),
    (17, '5 days', 5, 0, 0),
    (18, '6 months', 180, 0, 0),
    (19, '2 years', 730, 0, 0),
    (20, '3 years', 1095, 0, 0),
    (100, 'After reading', 0, 0, 0);

-- Rule groups: 1 is where new rules go (the quick filing rules too), 3 holds reply-tracking rules.
INSERT OR IGNORE INTO RuleGroups (RuleGroupID, RuleGroupName) VALUES
    (1, 'General'),
    (3, 'Reply Tracking');

-- Message classes a rule can be limited to (8 is what the meeting rule uses).
INSERT OR IGNORE INTO MessageTypes (MessageTypeID, MessageTypeName, MessageClass) VALUES
    (1, 'Mail Message', 'IPM.Note'),
    (2, 'Appointment', 'IPM.Appointment'),
    (3, 'Contact', 'IPM.Contact'),
    (4, 'Distribution List', 'IPM.DistList'),
    (5, 'Task', 'IPM.Task'),
    (6, 'Task Request', 'IPM.TaskRequest'),
    (7, 'Note', 'IPM.StickyNote'),
    (8, 'Meeting Request', 'IPM.Schedule.Meeting.Request'),
    (9, 'Meeting Accepted', 'IPM.Schedule.Meeting.Resp.Pos'),
    (10, 'Meeting Declined', 'IPM.Schedule.Meeting.Resp.Neg'),
    (11, 'Meeting Tentatively Accepted', 'IPM.Schedule.Meeting.Resp.Tent'),
    (12, 'Meeting Cancellation', 'IPM.Schedule.Meeting.Canceled'),
    (13, 'Post', 'IPM.Post'),
    (14, 'Read Receipt', 'REPORT.IPM.Note.IPNRN'),
    (15, 'Delivery Receipt', 'REPORT.IPM.Note.DR'),
    (16, 'Non-Delivery Report', 'REPORT.IPM.Note.NDR'),
    (17, 'Encrypted Message', 'IPM.Note.SMIME'),
    (18, 'Signed Message', 'IPM.Note.SMIME.MultipartSigned'),
    (19, 'Journal Entry', 'IPM.Activity');

-- E-mail to SMS gateways; "#" stands for the phone number.
INSERT OR IGNORE INTO SMSProviders (SMSProviderID, Country, Provider, GatewayAddress) VALUES
    (1, 'Canada', 'Bell', '#@txt.bell.ca'),
    (2, 'Canada', 'Rogers', '#@pcs.rogers.com'),
    (3, 'Canada', 'Telus', '#@msg.telus.com'),
    (4, 'United States', 'AT&T', '#@txt.att.net'),
    (5, 'United States', 'Sprint', '#@messaging.sprintpcs.com'),
    (6, 'United States', 'T-Mobile', '#@tmomail.net'),
    (7, 'United States', 'US Cellular', '#@email.uscc.net'),
    (8, 'United States', 'Verizon', '#@vtext.com');

-- Text extraction templates for the user to fill in.
INSERT OR IGNORE INTO TextExtracts (TextExtractID, ExtractName, Occurrence) VALUES
    (1, 'Text Extract 1', 1),
    (2, 'Text Extract 2', 1),
    (3, 'Text Extract 3', 1),
    (4, 'Text Extract 4', 1),
    (5, 'Text Extract 5', 1);

-- The settings rows (id 1 each). Saved attachments keep their file name and exported messages
-- are named by their subject; with no naming field a file would be named after its folder.
INSERT OR IGNORE INTO Options (OptionID, AlertColor, AlertDuration, AlertPosition, AlertSound,
    AutoUpdateCheck, DefaultSnoozeTime, DisplayProgress, InactivityTimeout, LogRuleEvents,
    MaxRuleEvents, OneClickEnable, RuleAddFrom, RuleSetAge, RuleSetStatus, ScanDelay,
    ShowInspectorRibbon, SnoozeEnable, Theme, ThemeCustomColor, ThrottleLevel, TruncateEvents,
    AttachmentNaming1, ExportNaming1)
VALUES (1, 0, 5, 0, 1,
    0, 1, 1, 5, 1,
    1000, 1, 1, 13, 2, 5,
    1, 1, 'Office2010Blue', -1, 1, 1,
    1, 4);

INSERT OR IGNORE INTO SpamFilterSettings (ID, GoodTokenWeight, MinTokenCount, MinCountForInclusion,
    MinScore, MaxScore, LikelySpamScore, CertainSpamScore, CertainSpamCount, InterestingWordCount,
    AverageMessageSize)
VALUES (1, 2, 0, 5, 0.011, 0.99, 0.9998, 0.9999, 10, 15, 1000);

INSERT OR IGNORE INTO Backups (BackupID, EnableBackups, BackupLocation, Hour, Minute,
    DayMon, DayTue, DayWed, DayThu, DayFri, DaySat, DaySun, OnlyKeepMaxCopies, CopiesToKeep)
VALUES (1, 0, '', 2, 0, 1, 1, 1, 1, 1, 1, 1, 1, 5);

INSERT OR IGNORE INTO OneClickActions (OneClickActionID, Name1, RuleID1, Name2, RuleID2, Name3, RuleID3)
VALUES (1, '1-Click 1', 0, '1-Click 2', 0, '1-Click 3', 0);

INSERT OR IGNORE INTO Counters (CountersID, Counter1, Counter2, Counter3, Counter4, Counter5)
VALUES (1, 0, 0, 0, 0, 0);

-- The version Util.UpgradeV12DB checks for.
PRAGMA user_version = 12;

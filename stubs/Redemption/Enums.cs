// Stand-in for the enumerations and constants of the Redemption library (Redemption namespace) that the
// add-in names. Restriction kinds, relational operators, fuzzy levels, bitmask operators and property
// tags carry their MAPI values.
namespace Redemption
{
    using System;

    public enum RestrictionKind
    {
        RES_AND = 0,
        RES_OR = 1,
        RES_NOT = 2,
        RES_CONTENT = 3,
        RES_PROPERTY = 4,
        RES_BITMASK = 6,
        RES_EXIST = 8,
        RES_SUBRESTRICTION = 9
    }

    public enum PropsRelop
    {
        RELOP_LT = 0,
        RELOP_LE = 1,
        RELOP_GT = 2,
        RELOP_GE = 3,
        RELOP_EQ = 4,
        RELOP_NE = 5
    }

    [Flags]
    public enum ContentFuzzyLevel
    {
        FL_FULLSTRING = 0,
        FL_SUBSTRING = 1,
        FL_PREFIX = 2,
        FL_IGNORECASE = 0x10000,
        FL_IGNORENONSPACE = 0x20000,
        FL_LOOSE = 0x40000
    }

    public enum BitmaskBMR
    {
        BMR_EQZ = 0,
        BMR_NEZ = 1
    }

    public enum SubRestrictionProp
    {
        PR_MESSAGE_RECIPIENTS = 0x0E12000D,
        PR_MESSAGE_ATTACHMENTS = 0x0E13000D
    }

    public enum TxStoreKind
    {
        skUnknown = 0,
        skPstAnsi = 1,
        skPstUnicode = 2,
        skPrimaryExchangeMailbox = 3,
        skDelegateExchangeMailbox = 4,
        skPublicFolders = 5
    }

    public enum rdoAccountType
    {
        atExchange = 0,
        atPOP3 = 1,
        atIMAP = 2,
        atHTTP = 3,
        atOther = 4
    }

    public enum rdoDefaultFolders
    {
        olFolderDeletedItems = 3,
        olFolderOutbox = 4,
        olFolderSentMail = 5,
        olFolderInbox = 6,
        olFolderCalendar = 9,
        olFolderContacts = 10,
        olFolderJournal = 11,
        olFolderNotes = 12,
        olFolderTasks = 13,
        olFolderDrafts = 16,
        olFolderJunk = 23
    }

    public static class MapiTags
    {
        public const int PR_ENTRYID = 0x0FFF0102;
        public const int PR_MESSAGE_CLASS_A = 0x001A001E;
    }
}

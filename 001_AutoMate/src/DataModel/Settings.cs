using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataModel
{
    /// <summary>
    /// Scheduled copies of the rules database: one row, BackupID 1.
    /// </summary>
    [Table("Backups")]
    public partial class Backup
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int BackupID { get; set; }
        public bool EnableBackups { get; set; }
        public string BackupLocation { get; set; } = string.Empty;
        public int Hour { get; set; }
        public int Minute { get; set; }
        public bool DayMon { get; set; }
        public bool DayTue { get; set; }
        public bool DayWed { get; set; }
        public bool DayThu { get; set; }
        public bool DayFri { get; set; }
        public bool DaySat { get; set; }
        public bool DaySun { get; set; }
        public bool OnlyKeepMaxCopies { get; set; }
        public int CopiesToKeep { get; set; }
    }

    /// <summary>
    /// The three one-click ribbon buttons: their captions and the rules they run (0 none). One
    /// row, OneClickActionID 1.
    /// </summary>
    [Table("OneClickActions")]
    public partial class OneClickAction
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int OneClickActionID { get; set; }
        public string Name1 { get; set; } = string.Empty;
        public int RuleID1 { get; set; }
        public string Name2 { get; set; } = string.Empty;
        public int RuleID2 { get; set; }
        public string Name3 { get; set; } = string.Empty;
        public int RuleID3 { get; set; }
    }

    /// <summary>
    /// An e-mail to SMS gateway. GatewayAddress is the address a text is mailed to, with "#"
    /// where the phone number's digits go.
    /// </summary>
    [Table("SMSProviders")]
    public partial class SMSProvider
    {
        [Key]
        public int SMSProviderID { get; set; }
        public string Country { get; set; } = string.Empty;
        public string Provider { get; set; } = string.Empty;
        public string GatewayAddress { get; set; } = string.Empty;
    }

    /// <summary>
    /// The junk filter's settings: one row, ID 1. The trained tokens are in JunkMail.db.
    /// </summary>
    [Table("SpamFilterSettings")]
    public partial class SpamFilterSetting
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        public int GoodTokenWeight { get; set; }
        public int MinTokenCount { get; set; }
        public int MinCountForInclusion { get; set; }
        public double MinScore { get; set; }
        public double MaxScore { get; set; }
        public double LikelySpamScore { get; set; }
        public double CertainSpamScore { get; set; }
        public int CertainSpamCount { get; set; }
        public int InterestingWordCount { get; set; }
        public int AverageMessageSize { get; set; }
    }

    /// <summary>
    /// A message age for "older than" / "newer than" conditions and for snoozing. Seeded rows:
    /// 1-12 and 14-17 fixed ages, 13 any time, 100 after reading; ages the user adds get ids
    /// above 100.
    /// </summary>
    [Table("MsgAges")]
    public partial class MsgAge
    {
        [Key]
        public int MsgAgeID { get; set; }
        public string Description { get; set; } = string.Empty;
        public int Days { get; set; }
        public int Hours { get; set; }
        public int Minutes { get; set; }
    }

    /// <summary>
    /// An Outlook message class a rule can be limited to (Condition.MessageTypeIds).
    /// </summary>
    [Table("MessageTypes")]
    public partial class MessageType
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int MessageTypeID { get; set; }
        public string MessageTypeName { get; set; } = string.Empty;
        public string MessageClass { get; set; } = string.Empty;
    }

    /// <summary>
    /// A text extraction template: find SearchText in the target field (its Occurrence-th
    /// match) and take the text after it up to the end marker.
    /// </summary>
    [Table("TextExtracts")]
    public partial class TextExtract
    {
        public enum eTargetField
        {
            teTargetSubject = 0,
            teTargetBody = 1,
            teTargetHeader = 2
        }

        public enum eExtractEnd
        {
            teExtractEndWhiteSpace = 0,
            teEextractEndEOL = 1,
            teExtractEndSpecifiedChars = 2
        }

        [Key]
        public int TextExtractID { get; set; }
        public string ExtractName { get; set; } = string.Empty;
        public int TargetField { get; set; }
        public string SearchText { get; set; } = string.Empty;
        public int Occurrence { get; set; }
        public bool IgnoreCase { get; set; }
        public int ExtractEnd { get; set; }
        public string EndText { get; set; } = string.Empty;
        public bool ToLower { get; set; }
        public bool ToUpper { get; set; }
        public bool TrimLeading { get; set; }
        public bool TrimTrailing { get; set; }
    }

    /// <summary>
    /// Action.AttachmentAction: what to do with a message's attachments.
    /// </summary>
    public enum AttachmentActionType
    {
        DETACH_RENAME = 1,
        DETACH_DELETE = 2,
        COMPRESS = 3,
        COMPRESS_RENAME = 4,
        MODE_COLLECT = 5
    }
}

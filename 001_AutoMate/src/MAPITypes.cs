/*
 * Holds MAPI constants: message flags, recipient kinds, an access flag and property tags, for
 * reading or setting item properties below the Outlook object model. Most tags put the property ID
 * in the high 16 bits and OR a type code into the low 16 bits. For PR_SUBJECT, 0x00370000 | 0x001E
 * gives 0x0037001E.
 */
namespace AutoMate
{
    class MAPITypes
    {
        public const int MSGFLAG_READ = 0x00000001;
        public const int MSGFLAG_HASATTACH = 0x00000010;
        public const int MAPI_TO = 0x00000001;
        public const int MAPI_CC = 0x00000002;
        public const int MAPI_BCC = 0x00000003;
        /// <summary>
        /// Same numeric value as MSGFLAG_HASATTACH, so only the name shows which field a value
        /// belongs to.
        /// </summary>
        public const int MAPI_BEST_ACCESS = 0x00000010;
        public const int PR_ANR = (0x360C0000 | 0x001E);
        public const int PR_SUBJECT = (0x00370000 | 0x001E);
        public const int PR_NORMALIZED_SUBJECT = (0x0E1D0000 | 0x001E);
        public const int PR_MESSAGE_CLASS = (0x001A0000 | 0x001E);
        public const int PR_MESSAGE_DELIVERY_TIME = (0x0E060000 | 0x0040);
        public const int PR_SENDER_ADDRTYPE = (0x0c1e0000 | 0x001E);
        public const int PR_SENDER_EMAIL_ADDRESS = (0x0C1F0000 | 0x001E); 
        public const int PR_SENDER_NAME= (0x0C1A0000 | 0x001E);
        public const int PR_SENT_REPRESENTING_ADDRTYPE = (0x00640000 | 0x001E);
        public const int PR_SENT_REPRESENTING_EMAIL_ADDRESS = (0x00650000 | 0x001E); 
        public const int PR_SENT_REPRESENTING_NAME = (0x00420000 | 0x001E);
        public const int PR_EMAIL_ADDRESS = (0x30030000 | 0x001E);
        public const int PR_DISPLAY_TO = (0x0E040000 | 0x001E);
        public const int PR_DISPLAY_CC = (0x0E030000 | 0x001E);
        public const int PR_RECIPIENT_TYPE = (0x0c150000 | 0x0003);
        public const int PR_DISPLAY_NAME = (0x30010000 | 0x001E);
        public const int PR_MESSAGE_FLAGS = (0x0E070000 | 0x0003);
        public const int PR_IMPORTANCE = (0x00170000 | 0x0003);
        public const int PR_ENTRYID = (0x0FFF0000 | 0x0102);
        public const int PR_STORE_ENTRYID = (0x0FFB0000 | 0x0102);
        public const int PR_LONGTERM_ENTRYID_FROM_TABLE = (0x66700000 | 0x0102);
        public const int PR_ATTACH_FILENAME = (0x37040000 | 0x001E);
        public const int PR_FLAG_STATUS = (0x10900000 | 0x0003);
        public const int PR_MESSAGE_ATTACHMENTS = (0x0E130000 | 0x000D);
        /// <summary>
        /// Written as one literal; its low word 0x000B matches PT_BOOLEAN below.
        /// </summary>
        public const int PR_ATTACHMENT_HIDDEN = 0x7FFE000B;
        public const int PR_MESSAGE_SIZE = (0x0E080000 | 0x0003);
        public const int PR_MESSAGE_RECIPIENTS = (0x0E120000 | 0x000D);
        public const int PR_LAST_VERB_EXECUTED = (0x10810000 | 0x0003);
        /// <summary>
        /// Built with a shift instead of a ready high word: 0x1000 &lt;&lt; 16 is 0x10000000, so
        /// PR_BODY is 0x1000001E, the same layout as the tags above.
        /// </summary>
        public const int PR_BODY = (0x1000 << 16) | 0x1E;
        public const int PR_ADDRTYPE = (0x001E | (0x3002 << 16));
        /// <summary>
        /// Differs from PR_ADDRTYPE only in the type word, 0x001F instead of 0x001E, so the two
        /// name the same property read as different string types.
        /// </summary>
        public const int PR_ADDRTYPE_W = (0x001F | (0x3002 << 16));
        public const int PR_RCVD_REPRESENTING_ADDRTYPE = (0x00770000 | 0x001E);
        public const int PR_RCVD_REPRESENTING_NAME = (0x00440000 | 0x001E);
        public const int PR_RCVD_REPRESENTING_EMAIL_ADDRESS = (0x00780000 | 0x001E);
        public const int PR_FLAG_COLOR = (0x10950000 | 0x0003); //category color
        public const int PR_CONVERSATION_TOPIC = (0x00700000 | 0x001e);
        public const int PR_CONVERSATION_INDEX = (0x00710000 | 0x0102);
        public const int PR_CONVERSATION_ID = (0x30130000 | 0x0102);
        public const int PT_SYSTIME = 0x0040;
        public const int PR_TRANSPORT_MESSAGE_HEADERS = (0x001E) | (0x007D << 16);
        public const int PR_SMTP_ADDRESS = (0x001E) | (0x39FE << 16);
        /// <summary>
        /// Internet Message ID of a message
        /// </summary>
        /// <remarks>Property data type: PT_STRING8 (0x001E)</remarks>
        public const int PR_INTERNET_MESSAGE_ID = (0x001E) | (0x1035 << 16);
        public const int PR_HASATTACH = 0x0E1B000B;
        public const int PR_HTML = 0x10130102;
        public const int PT_BOOLEAN = 0x000B;
        /// <summary>
        /// Equals the 0x001E string type with the 0x1000 bit added.
        /// </summary>
        public const int PT_MV_STRING8 = 0x101e;

        /// <summary>
        /// The values match MAPI_TO, MAPI_CC and MAPI_BCC above; ItemEvents casts olBCC to int to
        /// set a recipient's Type.
        /// </summary>
        public enum RecipientType //if you want to use an int cast
        {
            olTo = 1,
            olCC = 2,
            olBCC = 3
        }
    }
}

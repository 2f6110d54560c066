/*
 * Builds the choice lists that the forms' drop-down boxes show, as CBWrapper items picked by a
 * list name, and passes combo box selection through to CBWrapper and CBWrapperOpt. It also holds
 * text helpers for the rule texts: semicolon lists, quoted search words and quoted address lists,
 * an address test and a case-insensitive replace. Further helpers describe a folder create mode,
 * give a date's quarter, round a time to whole minutes, and walk a folder path, creating missing
 * folders. SplitX and buildtree work as a pair: SplitX cuts a folder path into the ArrayList of
 * names that buildtree walks. GetDataList builds a new array on each call, so callers never share
 * one list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using DataModel;

namespace AutoMate
{
    public static partial class Util
    {
        #region Enumerations

        /// <summary>
        /// Rule types the rule manager treats apart (RuleSummary.RuleType): the add-in's own hidden
        /// Unsnooze rule, the reply and forward rules that have no quick run, and the rule on the
        /// selected message, whose folders the user picks when it runs.
        /// </summary>
        public enum RuleTypes
        {
            rtRRScheduled = 3,
            rtCreateEmail = 4,
            rtDiskCleanup = 10,
            rtOptions = 99
        }

        /// <summary>
        /// How RoundDateTime moves a time that is not already on the interval; for nearest, a time
        /// exactly halfway is rounded up.
        /// </summary>
        public enum eRoundingDirection
        {
            up,
            down,
            nearest
        }

        #endregion

        #region Data lists

        /// <summary>
        /// The choices of the rule editor's and the other forms' drop-down lists, as CBWrapper items
        /// whose val is what the rule engine reads from the stored field. An unknown name gives an
        /// empty list.
        /// </summary>
        public static object[] GetDataList(string listname)
        {
            // A fresh list on every call. A name that no case matches falls through the switch and
            // gives an empty array.
            List<CBWrapper> list = new List<CBWrapper>();
            switch (listname)
            {
                case "FromType":
                    // 1 and 2 match the sender's address type (EX or SMTP); 3 needs the sender in
                    // the Contacts folder.
                    add(list, "Any of these addresses", 0);
                    add(list, "Inside my organization", 1);
                    add(list, "Outside my organization", 2);
                    add(list, "In my Address Book", 3);
                    break;

                // Both recipient fields share one list, so a stored value means the same in To and
                // Cc.
                case "ToType":
                case "CcType":
                    // PropAddressTypes order.
                    add(list, "Any of these addresses", (int)PropAddressTypes.patList);
                    add(list, "Only me", (int)PropAddressTypes.patMe);
                    add(list, "Me with others", (int)PropAddressTypes.patMeOnly);
                    add(list, "Anyone outside my organization", (int)PropAddressTypes.patNoneInternal);
                    add(list, "Everyone inside my organization", (int)PropAddressTypes.patAllInternal);
                    break;

                // The text clause lists all start with All, Any and None from addClauses, so those
                // three values are the same in every clause field; each case then adds its own
                // extra choices.
                case "SubjectClause":
                    addClauses(list);
                    add(list, "Empty", (int)PropTextMatchType.tmIsEmpty);
                    add(list, "RegEx", (int)PropTextMatchType.tmRegEx);
                    break;

                case "MessageClause":
                    addClauses(list);
                    add(list, "Empty", (int)PropTextMatchType.tmIsEmpty);
                    add(list, "RegEx", (int)PropTextMatchType.tmRegEx);
                    add(list, "HTML Contains", (int)PropTextMatchType.tmHTMLBodyContains);
                    break;

                case "CategoryClause":
                    addClauses(list);
                    add(list, "No Categories Set", (int)PropTextMatchType.tmIsEmpty);
                    add(list, "Any Category Set", (int)PropTextMatchType.tmNotEmpty);
                    break;

                case "HeaderClause":
                    addClauses(list);
                    add(list, "RegEx", 3);
                    break;

                case "ExceptSubjectClause":
                case "ExceptMessageClause":
                case "ExceptHeaderClause":
                    // The exceptions know all and any only.
                    add(list, "All", (int)PropTextMatchType.tmAnd);
                    add(list, "Any", (int)PropTextMatchType.tmOr);
                    break;

                // Status offers Any (statusboth) as a third state. ExceptStatus below has no Any,
                // so an exception always names read or unread.
                case "Status":
                    add(list, "Unread", 0);
                    add(list, "Read", 1);
                    add(list, "Any", (int)Condition.StatusEnum.statusboth);
                    break;

                case "ExceptStatus":
                    add(list, "Unread", 0);
                    add(list, "Read", 1);
                    break;

                case "SetStatus":
                    add(list, "Set to Unread", 0);
                    add(list, "Set to Read", 1);
                    break;

                case "Importance":
                case "ExceptImportance":
                    // OlImportance values; 3 is no importance condition.
                    add(list, "Low", (int)OlImportance.olImportanceLow);
                    add(list, "Normal", (int)OlImportance.olImportanceNormal);
                    add(list, "High", (int)OlImportance.olImportanceHigh);
                    add(list, "Any", 3);
                    break;

                // There is no Any entry here, because the action always sets one importance. High
                // is listed first, unlike the condition list.
                case "SetImportance":
                    add(list, "Set to High", (int)OlImportance.olImportanceHigh);
                    add(list, "Set to Normal", (int)OlImportance.olImportanceNormal);
                    add(list, "Set to Low", (int)OlImportance.olImportanceLow);
                    break;

                case "FlagStatus":
                case "FlagStatus11":
                    // The condition's filter (RuleEngine.FilterByFlagStatus) keeps any set flag for
                    // 1 and completed flags for 4.
                    add(list, "Don't Care", 0);
                    // 9 stands for no flag in the condition, exception and action lists alike.
                    add(list, "None Set", 9);
                    add(list, "Any Set", 1);
                    add(list, "Complete", 4);
                    break;

                case "ExceptFlagStatus":
                    // Only the exception tests the flag colours (PidTagFollowupIcon, value - 10).
                    addFlagStatus(list);
                    addFlagColours(list, "");
                    break;

                // Both action lists store 9 for Clear Flag. Only the 2003 list goes on to add the
                // coloured flags, named "Set Purple" and so on.
                case "SetFlagStatus":
                case "SetFlagStatus11":
                    add(list, "Flag for Follow Up", (int)OlFlagStatus.olFlagMarked);
                    add(list, "Mark Complete", (int)OlFlagStatus.olFlagComplete);
                    add(list, "Clear Flag", 9);
                    // Outlook 2003 still has coloured flags (OlFlagIcon + 10).
                    if (listname == "SetFlagStatus11")
                        addFlagColours(list, "Set ");
                    break;

                case "OnlyItems":
                    add(list, "All Items", OlFormVerb.verbUnset);
                    add(list, "That I replied to", OlFormVerb.verbReply);
                    add(list, "That I forwarded", OlFormVerb.verbForward);
                    add(list, "That I replied to or forwarded", OlFormVerb.verbAny);
                    add(list, "That I have not replied to", OlFormVerb.verbNoReply);
                    break;

                case "Attachments":
                    add(list, "Ignore", 0);
                    add(list, "None", (int)AttachMatchType.amNoAttachments);
                    add(list, "1 or more", (int)AttachMatchType.amHasAttachments);
                    break;

                // The stored value is val, not the position, so the display order (Clear All last)
                // can differ from the numbers (Clear All is 2).
                case "SetCategory":
                    // The operations of RuleEngine.setCategories.
                    add(list, "Add To", 1);
                    add(list, "Remove", 3);
                    add(list, "Replace All", 4);
                    add(list, "Clear All", 2);
                    break;

                case "ReplyTo":
                    add(list, "To Sender", 1);
                    add(list, "To All", 2);
                    break;

                case "ExportTo":
                    // Outlook's save-as types; 6 is converted to PDF by the add-in.
                    add(list, "Text(.TXT)", 0);
                    add(list, "Rich Text(.RTF)", 1);
                    add(list, "Message(.MSG)", 3);
                    add(list, "HTML(.HTM)", 5);
                    add(list, "PDF(.PDF)", 6);
                    break;

                case "DetachType":
                    add(list, "Detach/Save To", (int)AttachmentActionType.DETACH_RENAME);
                    add(list, "Delete", (int)AttachmentActionType.DETACH_DELETE);
                    add(list, "Compress", (int)AttachmentActionType.COMPRESS);
                    add(list, "Compress, Detach/Save To", (int)AttachmentActionType.COMPRESS_RENAME);
                    add(list, "Save To (keep attachments)", (int)AttachmentActionType.MODE_COLLECT);
                    break;

                case "DeleteAction":
                    // 0 and 1 are literal values; only the permanent delete takes its number from
                    // Rule.DeleteTypes.
                    add(list, "Soft Delete - bypass Deleted Items folder", 0);
                    add(list, "Delete - move to Deleted Items folder", 1);
                    add(list, "Hard Delete - Permanent, Exchange only", (int)DataModel.Rule.DeleteTypes.dtPermanete);
                    break;

                case "RespondType":
                    add(list, "Accept", (int)OlMeetingResponse.olMeetingAccepted);
                    add(list, "Tentative", (int)OlMeetingResponse.olMeetingTentative);
                    add(list, "Decline", (int)OlMeetingResponse.olMeetingDeclined);
                    break;

                case "MonthOfYear":
                    // 13 runs in every month, 14 on days of the week (see ExecuteDailyRules).
                    for (int m = 1; m <= 12; m++)
                        add(list, CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(m), m);
                    add(list, "Every Month", 13);
                    add(list, "Every Week", 14);
                    break;

                case "DayOfWeek":
                    for (int d = 0; d < 7; d++)
                        add(list, ((DayOfWeek)d).ToString(), d);
                    add(list, "Every Day", 7);
                    break;

                case "DayNumber":
                    // All 31 days are offered for every month; the list does not check the month's
                    // length.
                    for (int d = 1; d <= 31; d++)
                        add(list, d.ToString(), d);
                    break;

                // 0 turns the counter test off. 1 to 5 are the comparison operators in the order
                // shown.
                case "CntrMatchOper":
                    add(list, "Ignore", 0);
                    add(list, "=", 1);
                    add(list, ">", 2);
                    add(list, ">=", 3);
                    add(list, "<", 4);
                    add(list, "<=", 5);
                    break;

                case "CntrAction":
                    add(list, "No Change", 0);
                    add(list, "Increment", 1);
                    add(list, "Decrement", 2);
                    add(list, "Reset", 3);
                    break;

                case "RunEvery":
                    // RunEveryTime: 0 every 15 minutes, otherwise every so many hours.
                    add(list, "15 Minutes", (int)DataModel.Rule.RunEveryRuleType.Minutes);
                    // For the hour entries the value is the hour count itself, so "2 Hours" stores
                    // 2 and "1 Hour" stores 1.
                    foreach (int h in new int[] { 1, 2, 3, 4, 6, 8, 12, 24 })
                        add(list, h + (h == 1 ? " Hour" : " Hours"), h);
                    break;

                case "Hours":
                    for (int h = 0; h < 24; h++)
                        add(list, new DateTime(2000, 1, 1, h, 0, 0).ToString("h:mm tt", CultureInfo.InvariantCulture), h);
                    break;

                case "SnoozeTime":
                    // MsgAge ids of the snooze times, shortest first.
                    add(list, "15 minutes", 14);
                    add(list, "1 hour", 1);
                    add(list, "2 hours", 2);
                    add(list, "4 hours", 3);
                    add(list, "8 hours", 4);
                    add(list, "1 day", 5);
                    add(list, "2 days", 6);
                    add(list, "3 days", 15);
                    add(list, "4 days", 16);
                    add(list, "5 days", 17);
                    add(list, "1 week", 7);
                    add(list, "2 weeks", 8);
                    add(list, "1 month", 9);
                    break;

                case "TrueFalse":
                    add(list, "True", 1);
                    add(list, "False", 0);
                    break;

                case "PropertyMatching":
                    add(list, "All", (int)ConditionMatchType.ConditionMatchAll);
                    add(list, "Any", 1);
                    break;
            }
            return list.ToArray();
        }

        /// <summary>
        /// Every list entry goes through here, so a text and its value are always added together.
        /// </summary>
        private static void add(List<CBWrapper> list, string text, int val)
        {
            list.Add(new CBWrapper(text, val));
        }

        /// <summary>
        /// The shared start of the text clause lists; the callers add their own extra entries after
        /// these three.
        /// </summary>
        private static void addClauses(List<CBWrapper> list)
        {
            add(list, "All", (int)PropTextMatchType.tmAnd);
            add(list, "Any", (int)PropTextMatchType.tmOr);
            add(list, "None", (int)PropTextMatchType.tmNotContain);
        }

        /// <summary>
        /// The flag states RuleEngine.rt.FlagStatus names.
        /// </summary>
        private static void addFlagStatus(List<CBWrapper> list)
        {
            // Any Set and Complete take the OlFlagStatus numbers; None Set uses 9 as in the other
            // flag lists.
            add(list, "Don't Care", 0);
            add(list, "None Set", 9);
            add(list, "Any Set", (int)OlFlagStatus.olFlagMarked);
            add(list, "Complete", (int)OlFlagStatus.olFlagComplete);
        }

        /// <summary>
        /// The value is 11 plus the index, so Purple is 11 and Red is 16. With the prefix "Set "
        /// the texts become "Set Purple" to "Set Red".
        /// </summary>
        private static void addFlagColours(List<CBWrapper> list, string prefix)
        {
            string[] colours = { "Purple", "Orange", "Green", "Yellow", "Blue", "Red" };
            for (int i = 0; i < colours.Length; i++)
                add(list, prefix + colours[i], 11 + i);
        }

        #endregion

        #region Combo boxes

        /// <summary>
        /// These three pass straight to CBWrapper and CBWrapperOpt, so the forms can reach them
        /// through Util.
        /// </summary>
        public static int GetSelectedValue(ComboBox cb)
        {
            return CBWrapper.GetSelectedValue(cb);
        }

        public static void SelectDropdownItem(ComboBox cb, int val)
        {
            CBWrapper.SelectDropdownItem(cb, val);
        }

        public static int GetSelectedIDOpt(ComboBox cb)
        {
            return CBWrapperOpt.GetSelectedIDOpt(cb);
        }

        #endregion

        #region Text

        /// <summary>
        /// True for something@domain or @domain (a domain entry), also behind a "ph:" prefix;
        /// false for a display name.
        /// </summary>
        public static bool isSMTPAddress(string address)
        {
            // A null address is no SMTP address.
            if (address == null)
                return false;
            return Regex.IsMatch(address.Trim(), @"^[^\s@]*@[^\s@]+$");
        }

        /// <summary>
        /// The entries of a semicolon separated list, trimmed, empty ones left out.
        /// </summary>
        public static string[] SplitSemiText(string text)
        {
            // A null text gives an empty array. " a; ;b " gives "a" and "b", because blank entries
            // are dropped after trimming.
            List<string> parts = new List<string>();
            if (text != null)
            {
                foreach (string part in text.Split(';'))
                {
                    if (part.Trim().Length > 0)
                        parts.Add(part.Trim());
                }
            }
            return parts.ToArray();
        }

        /// <summary>
        /// SplitSemiText as a list the caller can add to (address lists are expanded in place).
        /// </summary>
        public static List<string> SplitSemiTextEx(string text)
        {
            // A new list is built from the array, so changes to it touch nothing else.
            return new List<string>(SplitSemiText(text));
        }

        /// <summary>
        /// The words of a search text: split at white space, a "quoted phrase" is one word
        /// (without its quotes).
        /// </summary>
        public static string[] SplitQuotes(string text)
        {
            List<string> words = new List<string>();
            if (text == null)
                return words.ToArray();
            // The first branch takes a quoted phrase without its quotes. The second takes any
            // other run of non-blank characters. For example, say "big dog" cat gives say, big
            // dog, cat.
            foreach (Match m in Regex.Matches(text, "\"([^\"]*)\"|(\\S+)"))
            {
                // An unquoted word loses any stray quote, so ab"c becomes abc. Empty quotes ""
                // give an empty word, which the next line drops.
                string word = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value.Replace("\"", "");
                if (word.Length > 0)
                    words.Add(word);
            }
            return words.ToArray();
        }

        /// <summary>
        /// Splits at separator except inside double quotes, so a quoted display name holding the
        /// separator stays one entry. Entries are trimmed and empty ones left out.
        /// </summary>
        public static string[] SplitQuoted(string text, string separator)
        {
            List<string> parts = new List<string>();
            if (text == null)
                return parts.ToArray();
            StringBuilder current = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '"')
                    quoted = !quoted;
                // The ordinal compare of separator.Length characters from i finds a separator of
                // any length. Near the end of the text the shorter remainder compares unequal, so
                // no separator is found there.
                if (!quoted && string.CompareOrdinal(text, i, separator, 0, separator.Length) == 0)
                {
                    if (current.ToString().Trim().Length > 0)
                        parts.Add(current.ToString().Trim());
                    current.Length = 0;
                    // Skips the rest of a separator longer than one character; the loop's own
                    // increment moves past its last character.
                    i += separator.Length - 1;
                    continue;
                }
                current.Append(text[i]);
            }
            // The text after the last separator is added here, with the same trim and blank rule.
            if (current.ToString().Trim().Length > 0)
                parts.Add(current.ToString().Trim());
            return parts.ToArray();
        }

        /// <summary>
        /// True when the text has an even number of double quotes.
        /// </summary>
        public static bool QuotesMatched(string text)
        {
            // A null text counts as zero quotes, which is even.
            if (text == null)
                return true;
            int count = 0;
            foreach (char c in text)
            {
                if (c == '"')
                    count++;
            }
            return count % 2 == 0;
        }

        /// <summary>
        /// The parts of text between the delimiters, empty ones left out: "\\Mailbox\Inbox" gives
        /// Mailbox, Inbox.
        /// </summary>
        public static ArrayList SplitX(string text, params char[] delimiters)
        {
            ArrayList parts = new ArrayList();
            if (text == null)
                return parts;
            // RemoveEmptyEntries drops the empty parts that doubled or leading backslashes leave.
            // The ArrayList is the form buildtree takes as its path.
            foreach (string part in text.Split(delimiters, StringSplitOptions.RemoveEmptyEntries))
                parts.Add(part);
            return parts;
        }

        /// <summary>
        /// Replaces every occurrence of search, in any case, by replacement.
        /// </summary>
        public static string ReplaceCaseInsensitive(string text, string search, string replacement)
        {
            // An empty text or search returns the text unchanged, null included.
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(search))
                return text;
            // Escape makes search a literal pattern. Doubling $ keeps the replacement literal, so
            // "a$1" is inserted as "a$1" and not as a group reference. A null replacement removes
            // the matches.
            return Regex.Replace(text, Regex.Escape(search), (replacement ?? "").Replace("$", "$$"), RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Describes a folder create mode as RuleEngine.BuildFolderName builds it: the primary part
        /// in the low byte, the secondary part shifted by 8 and the separator in the third byte.
        /// Long mode puts the path in front; mode 0 then gives the path alone.
        /// </summary>
        public static string AutoCreateFolderName(string path, int foldercreatemode, bool longmode)
        {
            string fldrstr = String.Empty;
            // In long mode the text starts with the path and a backslash. For example, path
            // \\Mailbox\Inbox with From Address, a hyphen and Received yyyy gives
            // \\Mailbox\Inbox\[From Address-Received yyyy].
            if (longmode)
            {
                fldrstr = path;
                if (foldercreatemode == (int)AutoCreatedFolders.NONE)
                    return fldrstr;
                fldrstr += "\\";
            }

            fldrstr += "[";
            fldrstr += folderPartName(foldercreatemode & (int)AutoCreatedFolders.PrimaryFolderOnly);
            // Only the separator byte is tested here. A mode with no separator byte set joins the
            // two part names with nothing between them.
            switch (foldercreatemode & (int)AutoCreatedFolders.SeparatorOnly)
            {
                case (int)AutoCreatedFolders.SpaceSeparator:
                    fldrstr += " ";
                    break;
                case (int)AutoCreatedFolders.HyphenSeparator:
                    fldrstr += "-";
                    break;
                case (int)AutoCreatedFolders.UnderscoreSeparator:
                    fldrstr += "_";
                    break;
            }
            // The secondary part is shifted down by 8, so folderPartName reads it with the same
            // values as the primary part.
            fldrstr += folderPartName((foldercreatemode & (int)AutoCreatedFolders.SecondaryFolderOnly) >> 8);
            fldrstr += "]";
            return fldrstr;
        }

        /// <summary>
        /// A part value with no case here gives an empty name, so an unset or unknown part adds
        /// nothing between the brackets.
        /// </summary>
        private static string folderPartName(int part)
        {
            switch ((AutoCreatedFolders)part)
            {
                case AutoCreatedFolders.FromAddress: return "From Address";
                case AutoCreatedFolders.ToAddress: return "To Address";
                case AutoCreatedFolders.RecvMonthYear: return "Received month year";
                case AutoCreatedFolders.RecvMonthSlashYear: return "Received mm/yyyy";
                case AutoCreatedFolders.RecvYearMonth: return "Received yyyy-mm";
                case AutoCreatedFolders.RecvYear: return "Received yyyy";
                case AutoCreatedFolders.Category: return "Category";
                case AutoCreatedFolders.RecvYearQuarter: return "Received year quarter";
                case AutoCreatedFolders.RecvQuarterYear: return "Received quarter year";
                case AutoCreatedFolders.FromDomain: return "From Domain";
                case AutoCreatedFolders.SourcePath: return "Source Path";
                case AutoCreatedFolders.Counter1: return "Counter 1";
                case AutoCreatedFolders.Counter2: return "Counter 2";
                case AutoCreatedFolders.Counter3: return "Counter 3";
                case AutoCreatedFolders.Counter4: return "Counter 4";
                case AutoCreatedFolders.Counter5: return "Counter 5";
                case AutoCreatedFolders.ToDomain: return "To Domain";
                case AutoCreatedFolders.FromCompany: return "Sender AB Company Name";
                case AutoCreatedFolders.FromDisplayName: return "Sender AB Display Name";
                case AutoCreatedFolders.ToCompany: return "Recipient AB Company Name";
                case AutoCreatedFolders.ToDisplayName: return "Recipient AB Display Name";
                case AutoCreatedFolders.Extracted: return "Extracted";
            }
            return "";
        }

        #endregion

        #region Dates

        /// <summary>
        /// "Q1" to "Q4".
        /// </summary>
        public static string GetQuarter(DateTime date)
        {
            // Integer division groups the months by three: August gives (8 - 1) / 3 + 1 = 3, so
            // Q3, and December gives Q4.
            return "Q" + ((date.Month - 1) / 3 + 1);
        }

        /// <summary>
        /// The time on a multiple of minutes (from midnight) before, after or nearest to dt.
        /// </summary>
        public static DateTime RoundDateTime(DateTime dt, int minutes, eRoundingDirection direction)
        {
            // Minutes must be above zero, because 0 makes the remainder a division by zero. The
            // remainder is the distance of dt past the last whole interval.
            long interval = TimeSpan.FromMinutes(minutes).Ticks;
            long remainder = dt.Ticks % interval;
            if (remainder == 0)
                return dt;
            switch (direction)
            {
                case eRoundingDirection.up:
                    // Rounding keeps dt.Kind. For example, 10:07 with 15 minutes gives 10:15 up
                    // and 10:00 down. For nearest, 10:07 gives 10:00 (14 < 15) and 10:08 gives
                    // 10:15 (16 >= 15).
                    return new DateTime(dt.Ticks - remainder + interval, dt.Kind);
                case eRoundingDirection.down:
                    return new DateTime(dt.Ticks - remainder, dt.Kind);
                default:
                    return new DateTime(remainder * 2 >= interval ? dt.Ticks - remainder + interval : dt.Ticks - remainder, dt.Kind);
            }
        }

        #endregion

        #region Outlook

        /// <summary>
        /// The Outlook type name of an item, e.g. "Outlook.MailItem".
        /// </summary>
        public static string FindObjectType(object item)
        {
            // Visual Basic's TypeName gives the COM object's class name, which is prefixed here.
            return "Outlook." + Microsoft.VisualBasic.Information.TypeName(item);
        }

        /// <summary>
        /// The folder at path (folder names) below root; folders that are not there are created.
        /// </summary>
        public static MAPIFolder buildtree(MAPIFolder root, ArrayList path)
        {
            // An empty path returns root itself. Each name is looked up only below the folder
            // found for the name before it.
            MAPIFolder folder = root;
            foreach (string name in path)
            {
                MAPIFolder next = null;
                foreach (MAPIFolder sub in folder.Folders)
                {
                    // Names match without regard to case, and the first match is taken, so "inbox"
                    // finds an existing Inbox and does not make a second one.
                    if (string.Equals(sub.Name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        next = sub;
                        break;
                    }
                }
                if (next == null)
                    next = folder.Folders.Add(name);
                folder = next;
            }
            return folder;
        }

        #endregion
    }
}

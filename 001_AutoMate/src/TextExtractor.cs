using System;
using System.Linq;
using DataModel;

namespace AutoMate
{
    /// <summary>
    /// Takes a piece of text out of a message by a text extraction template (TextExtracts): finds
    /// the Occurrence-th SearchText in SourceText (the subject, body or header, by TargetField) and
    /// returns what follows it, up to the next white space, the end of the line or EndText
    /// (ExtractEnd), then trimmed and cased as the template says.
    /// </summary>
    public class TextExtractor
    {
        public enum TextExtractMode
        {
            teModeNormal,
            /// <summary>
            /// For the template editor's test: says why nothing was extracted instead of giving an
            /// empty text.
            /// </summary>
            teModeDebug
        }

        /// <summary>
        /// Loads the template with this id; with no such template the settings are empty and
        /// Execute gives an empty text.
        /// </summary>
        public TextExtractor(int id)
        {
            SourceText = string.Empty;
            SearchText = string.Empty;
            EndText = string.Empty;
            Occurrence = 1;
            AddinModule addin = (AddinModule)AddinExpress.MSO.ADXAddinModule.CurrentInstance;
            using (Entities context = Entities.Create(addin.CS))
            {
                TextExtract t = context.TextExtracts.SingleOrDefault(x => x.TextExtractID == id);
                if (t != null)
                {
                    TargetField = t.TargetField;
                    SearchText = t.SearchText;
                    Occurrence = t.Occurrence;
                    IgnoreCase = t.IgnoreCase;
                    ExtractEnd = t.ExtractEnd;
                    EndText = t.EndText;
                    ToLower = t.ToLower;
                    ToUpper = t.ToUpper;
                    TrimLeading = t.TrimLeading;
                    TrimTrailing = t.TrimTrailing;
                }
            }
        }

        public TextExtractMode ExtractMode { get; set; }
        public string SourceText { get; set; }
        /// <summary>
        /// TextExtract.eTargetField: which part of the message SourceText is.
        /// </summary>
        public int TargetField { get; set; }
        public string SearchText { get; set; }
        /// <summary>
        /// Which occurrence of SearchText to start after, from 1.
        /// </summary>
        public int Occurrence { get; set; }
        public bool IgnoreCase { get; set; }
        /// <summary>
        /// TextExtract.eExtractEnd.
        /// </summary>
        public int ExtractEnd { get; set; }
        public string EndText { get; set; }
        public bool ToLower { get; set; }
        public bool ToUpper { get; set; }
        public bool TrimLeading { get; set; }
        public bool TrimTrailing { get; set; }

        /// <summary>
        /// The extracted text, or an empty text when SearchText is not found (in debug mode, why).
        /// </summary>
        public string Execute()
        {
            string source = SourceText ?? string.Empty;
            if (string.IsNullOrEmpty(SearchText))
                return failed("No search text is set.");

            StringComparison cmp = IgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            int start = -SearchText.Length;
            for (int n = 0; n < Math.Max(1, Occurrence); n++)
            {
                start = source.IndexOf(SearchText, start + SearchText.Length, cmp);
                if (start < 0)
                    return failed("The search text was not found " + Math.Max(1, Occurrence) + " time(s).");
            }
            start += SearchText.Length;

            int end;
            switch (ExtractEnd)
            {
                case (int)TextExtract.eExtractEnd.teEextractEndEOL:
                    end = source.IndexOfAny(new char[] { '\r', '\n' }, start);
                    break;
                case (int)TextExtract.eExtractEnd.teExtractEndSpecifiedChars:
                    end = string.IsNullOrEmpty(EndText) ? -1 : source.IndexOf(EndText, start, cmp);
                    break;
                default:
                    // the word after the search text
                    while (start < source.Length && char.IsWhiteSpace(source[start]))
                        start++;
                    end = start;
                    while (end < source.Length && !char.IsWhiteSpace(source[end]))
                        end++;
                    break;
            }
            if (end < 0)
                end = source.Length;

            string result = source.Substring(start, end - start);
            if (TrimLeading)
                result = result.TrimStart();
            if (TrimTrailing)
                result = result.TrimEnd();
            if (ToUpper)
                result = result.ToUpper();
            else if (ToLower)
                result = result.ToLower();
            return result;
        }

        private string failed(string reason)
        {
            return ExtractMode == TextExtractMode.teModeDebug ? "[" + reason + "]" : string.Empty;
        }
    }
}

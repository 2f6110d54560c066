// Stand-in for SautinSoft PDF Vision (a commercial HTML-to-PDF converter that can't be had here):
// ConvertHtmlFileToPDFFile writes a PDF file holding the HTML file's text (Helvetica, A4 pages,
// the margins set), returning 0 on success, 1 when the input can't be read, 2 when the output
// can't be written, 3 when converting fails.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace SautinSoft
{
    /// <summary>
    /// Turns an HTML file into a text-only PDF: HtmlToLines strips the markup down to plain lines,
    /// Render wraps them to a character count estimated from the page width and margins, cuts them
    /// into pages of fixed 12-point lines, and writes the PDF objects with a byte-offset
    /// cross-reference table, while ConvertHtmlFileToPDFFile maps failures of each stage to its
    /// return code. Serial, ImageStyle and PageSize's Width and Height as set by the caller play no
    /// other part: only PageStyle's margins and the A4 size reach the output.
    /// </summary>
    public class PdfVision
    {
        public string Serial { get; set; }
        public PageStyleSettings PageStyle { get; } = new PageStyleSettings();
        public ImageStyleSettings ImageStyle { get; } = new ImageStyleSettings();

        /// <summary>A length in points.</summary>
        public class Length
        {
            public float Points { get; private set; }
            internal Length(float points) { Points = points; }
            public void Mm(float mm) { Points = mm * 72f / 25.4f; }
            public void Auto() { Points = 0; }
        }

        public class PageSizeSettings
        {
            public float Width { get; private set; } = 595f;
            public float Height { get; private set; } = 842f;
            public void Auto() { A4(); }
            public void A4() { Width = 595f; Height = 842f; }
        }

        public class PageStyleSettings
        {
            public PageSizeSettings PageSize { get; } = new PageSizeSettings();
            public Length PageMarginTop { get; } = new Length(36f);
            public Length PageMarginBottom { get; } = new Length(36f);
            public Length PageMarginLeft { get; } = new Length(36f);
            public Length PageMarginRight { get; } = new Length(36f);
        }

        public class ImageStyleSettings
        {
            public int Quality { get; set; } = 90;
            public float HtmlTimeOutForScripts { get; set; }
        }

        public int ConvertHtmlFileToPDFFile(string htmlPath, string pdfPath)
        {
            string html;
            try { html = File.ReadAllText(htmlPath); }
            catch (Exception) { return 1; }

            byte[] pdf;
            try { pdf = Render(HtmlToLines(html)); }
            catch (Exception) { return 3; }

            try { File.WriteAllBytes(pdfPath, pdf); }
            catch (Exception) { return 2; }
            return 0;
        }

        /// <summary>The text of an HTML document, one string per line; block ends become line breaks.</summary>
        internal static List<string> HtmlToLines(string html)
        {
            string s = Regex.Replace(html, @"<(head|script|style)[^>]*>.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\s+", " ");
            s = Regex.Replace(s, @"<br\s*/?>|</(p|div|tr|li|h[1-6]|table|blockquote)\s*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", "");
            s = WebUtility.HtmlDecode(s).Replace('\u00A0', ' ');
            var lines = new List<string>();
            foreach (var line in s.Split('\n')) lines.Add(line.Replace('\t', ' ').Trim());
            while (lines.Count > 0 && lines[0].Length == 0) lines.RemoveAt(0);
            while (lines.Count > 0 && lines[lines.Count - 1].Length == 0) lines.RemoveAt(lines.Count - 1);
            return lines;
        }

        private byte[] Render(List<string> lines)
        {
            const float fontSize = 10f, leading = 12f;
            float width = PageStyle.PageSize.Width, height = PageStyle.PageSize.Height;
            float left = PageStyle.PageMarginLeft.Points, right = PageStyle.PageMarginRight.Points;
            float top = PageStyle.PageMarginTop.Points, bottom = PageStyle.PageMarginBottom.Points;
            int maxChars = Math.Max(20, (int)((width - left - right) / (fontSize * 0.5f)));
            int perPage = Math.Max(1, (int)((height - top - bottom) / leading));

            var wrapped = new List<string>();
            foreach (var line in lines) wrapped.AddRange(Wrap(line, maxChars));

            var pages = new List<string>();
            for (int i = 0; i < Math.Max(1, wrapped.Count); i += perPage)
            {
                var content = new StringBuilder();
                content.Append("BT /F1 ").Append(Num(fontSize)).Append(" Tf ").Append(Num(leading)).Append(" TL ");
                content.Append(Num(left)).Append(' ').Append(Num(height - top - fontSize)).Append(" Td\n");
                for (int j = i; j < Math.Min(wrapped.Count, i + perPage); j++)
                    content.Append('(').Append(Escape(wrapped[j])).Append(") Tj T*\n");
                content.Append("ET");
                pages.Add(content.ToString());
            }

            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                null,
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            };
            var kids = new List<string>();
            foreach (var page in pages)
            {
                int pageObj = objects.Count + 1;
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Num(width) + " " + Num(height) + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (pageObj + 1) + " 0 R >>");
                objects.Add("<< /Length " + Latin1.GetByteCount(page) + " >>\nstream\n" + page + "\nendstream");
                kids.Add(pageObj + " 0 R");
            }
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + kids.Count + " >>";

            var output = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            foreach (var obj in objects)
            {
                offsets.Add(Latin1.GetByteCount(output.ToString()));
                output.Append(offsets.Count).Append(" 0 obj\n").Append(obj).Append("\nendobj\n");
            }
            int xref = Latin1.GetByteCount(output.ToString());
            output.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (var o in offsets) output.Append(o.ToString("D10")).Append(" 00000 n \n");
            output.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Latin1.GetBytes(output.ToString());
        }

        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private static IEnumerable<string> Wrap(string line, int max)
        {
            if (line.Length <= max) { yield return line; yield break; }
            var current = new StringBuilder();
            foreach (var word in line.Split(' '))
            {
                if (current.Length > 0 && current.Length + 1 + word.Length > max) { yield return current.ToString(); current.Clear(); }
                if (current.Length > 0) current.Append(' ');
                current.Append(word);
                while (current.Length > max) { yield return current.ToString(0, max); current.Remove(0, max); }
            }
            if (current.Length > 0) yield return current.ToString();
        }

        private static string Escape(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '(' || c == ')' || c == '\\') sb.Append('\\').Append(c);
                else if (c < 32) sb.Append(' ');
                else sb.Append(c > 255 ? '?' : c);
            }
            return sb.ToString();
        }

        private static string Num(float f) { return f.ToString("0.##", CultureInfo.InvariantCulture); }
    }
}

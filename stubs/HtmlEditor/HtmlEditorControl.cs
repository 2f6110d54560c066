// Stand-in for the Pavonis HTML editor control (a third-party WinForms HTML editor that can't be
// had here): the body's HTML is edited as text. BodyHtml is the document around what the box holds;
// InnerText is that HTML without its tags, and setting it puts the encoded text in the body.
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;

namespace Pavonis.Html.Editor
{
    public class HtmlEditorControl : UserControl
    {
        private readonly TextBox _source = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, AcceptsReturn = true, AcceptsTab = true, WordWrap = true };

        public HtmlEditorControl()
        {
            Controls.Add(_source);
        }

        public DockStyle ToolbarDock { get; set; } = DockStyle.Top;
        public bool ReadOnly { get { return _source.ReadOnly; } set { _source.ReadOnly = value; } }

        /// <summary>A whole document in upper-case tags, as the editor's browser writes it; the box
        /// shows the body's content.</summary>
        public string BodyHtml
        {
            get
            {
                var doc = new HtmlDocument { OptionOutputUpperCase = true };
                doc.LoadHtml("<html><body>" + _source.Text + "</body></html>");
                return doc.DocumentNode.OuterHtml;
            }
            set
            {
                var doc = new HtmlDocument();
                doc.LoadHtml(value ?? "");
                _source.Text = doc.DocumentNode.SelectSingleNode("//body")?.InnerHtml ?? value ?? "";
            }
        }

        public string InnerText
        {
            get { return WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(BodyHtml, @"<br\s*/?>|</p\s*>", "\r\n", RegexOptions.IgnoreCase), "<[^>]*>", "")); }
            set { BodyHtml = WebUtility.HtmlEncode(value ?? "").Replace("\r\n", "<br>").Replace("\n", "<br>"); }
        }
    }
}

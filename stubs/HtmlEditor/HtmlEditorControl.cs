// Stand-in for the Pavonis HTML editor control (a third-party WinForms HTML editor that can't be
// had here): the body's HTML is edited as text. BodyHtml is what the box holds; InnerText is that
// HTML without its tags, and setting it puts the encoded text in the body.
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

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

        public string BodyHtml
        {
            get { return _source.Text; }
            set { _source.Text = value ?? ""; }
        }

        public string InnerText
        {
            get { return WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(BodyHtml, @"<br\s*/?>|</p\s*>", "\r\n", RegexOptions.IgnoreCase), "<[^>]*>", "")); }
            set { BodyHtml = WebUtility.HtmlEncode(value ?? "").Replace("\r\n", "<br>").Replace("\n", "<br>"); }
        }
    }
}

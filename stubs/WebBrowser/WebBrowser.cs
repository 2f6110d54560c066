// Stand-in for the part of System.Windows.Forms.WebBrowser that the add-in uses: it loads an HTML
// message into a hidden browser and takes the body out of it. Mono's WebBrowser has no browser
// engine here and never finishes loading. This one parses DocumentText with HtmlAgilityPack, is
// loaded at once, and gives the body with the upper-case tags Internet Explorer writes (the add-in
// looks for "</BODY>"). As a browser does, the content of every <body> (or, with none, all but the
// <head>) makes up the one body. Compiled into the add-in, so its WebBrowser binds here (CS0436).
namespace System.Windows.Forms
{
    using System.Collections.Generic;
    using System.Linq;
    using HtmlAgilityPack;

    public class WebBrowser
    {
        string _text;

        public bool ScriptErrorsSuppressed { get; set; }

        public WebBrowserReadyState ReadyState { get; private set; } = WebBrowserReadyState.Uninitialized;

        public HtmlDocument Document { get; private set; }

        public string DocumentText
        {
            get { return _text; }
            set
            {
                _text = value ?? "";
                var doc = new HtmlAgilityPack.HtmlDocument { OptionOutputUpperCase = true };
                doc.LoadHtml(_text);
                HtmlNode first = doc.DocumentNode.Descendants("body").FirstOrDefault();
                HtmlNode body = first?.CloneNode(false) ?? doc.CreateElement("body");
                foreach (HtmlNode node in Content(doc.DocumentNode).ToList())
                    body.AppendChild(node.CloneNode(true));
                Document = new HtmlDocument(new HtmlElement(body));
                ReadyState = WebBrowserReadyState.Complete;
            }
        }

        // The nodes a browser puts in the body: the children of each <body>, and the nodes outside
        // <head> and <body> (comments and the doctype there stay out).
        static IEnumerable<HtmlNode> Content(HtmlNode parent)
        {
            foreach (HtmlNode node in parent.ChildNodes)
            {
                if (node.Name == "body")
                    foreach (HtmlNode child in node.ChildNodes) yield return child;
                else if (node.Name == "html")
                    foreach (HtmlNode child in Content(node)) yield return child;
                else if (node.Name != "head" && node.NodeType != HtmlNodeType.Comment)
                    yield return node;
            }
        }

        public class HtmlDocument
        {
            internal HtmlDocument(HtmlElement body) { Body = body; }

            public HtmlElement Body { get; }
        }

        public class HtmlElement
        {
            readonly HtmlNode _node;

            internal HtmlElement(HtmlNode node) { _node = node; }

            public string InnerHtml => _node.InnerHtml;

            public string OuterHtml => _node.OuterHtml;
        }
    }
}

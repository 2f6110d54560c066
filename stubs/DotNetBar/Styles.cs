// Stand-in for DevComponents DotNetBar (a commercial WinForms control suite that can't be had here):
// style objects, colour tables, tooltips, the style manager and commands. Styling values are kept
// as set and change nothing that the add-in reads back; tooltips show as plain WinForms tooltips.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Visual style of a control or item part: kept as set.</summary>
    public class ElementStyle
    {
        public string Class { get; set; } = "";
        public eCornerType CornerType { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Image BackgroundImage { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderTopColor { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public Color TextColor { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public Color TextShadowColor { get; set; }
        public Point TextShadowOffset { get; set; }
    }

    /// <summary>A colour that may come from the colour scheme.</summary>
    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
        public static implicit operator ColorEx(Color c) { return new ColorEx { Color = c }; }
    }

    /// <summary>Style of a PanelEx: kept as set; Alignment places the panel's text.</summary>
    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; } = StringAlignment.Near;
        public StringAlignment LineAlignment { get; set; } = StringAlignment.Center;
        public ColorEx BackColor1 { get; set; } = new ColorEx();
        public ColorEx BackColor2 { get; set; } = new ColorEx();
        public ColorEx BorderColor { get; set; } = new ColorEx();
        public ColorEx ForeColor { get; set; } = new ColorEx();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
        public int MarginLeft { get; set; }
    }

    /// <summary>Header, body and footer of a rich tooltip.</summary>
    public class SuperTooltipInfo
    {
        public SuperTooltipInfo() { }
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText; FooterText = footerText; BodyText = bodyText;
            BodyImage = bodyImage; FooterImage = footerImage; Color = color;
        }
        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string BodyText { get; set; }
        public Image BodyImage { get; set; }
        public Image FooterImage { get; set; }
        public eTooltipColor Color { get; set; }

        internal string PlainText()
        {
            var parts = new List<string>();
            foreach (var s in new[] { HeaderText, BodyText, FooterText })
                if (!string.IsNullOrEmpty(s)) parts.Add(TextMarkup.Plain(s));
            return string.Join("\n", parts);
        }
    }

    /// <summary>Gives controls and items a tooltip: a WinForms ToolTip for controls, the item's Tooltip for items.</summary>
    public class SuperTooltip : Component
    {
        private readonly ToolTip _tip = new ToolTip();
        private readonly Dictionary<object, SuperTooltipInfo> _infos = new Dictionary<object, SuperTooltipInfo>();

        public SuperTooltip() { }
        public SuperTooltip(IContainer container) { container?.Add(this); }

        public Font DefaultFont { get; set; }
        public SuperTooltipInfo DefaultTooltipSettings { get; set; }
        public string LicenseKey { get; set; }
        public Size MinimumTooltipSize { get; set; }

        public void SetSuperTooltip(object target, SuperTooltipInfo info)
        {
            _infos[target] = info;
            string text = info?.PlainText();
            if (target is Control c) _tip.SetToolTip(c, text);
            else if (target is BaseItem item) item.Tooltip = text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _tip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Application-wide style. Holds the style and tints the code sets and reads back.</summary>
    public class StyleManager : Component
    {
        public StyleManager() { }
        public StyleManager(IContainer container) { container?.Add(this); }

        public static eStyle Style { get; set; } = eStyle.Office2007Blue;
        public static Color ColorTint { get; set; } = Color.Empty;
        public static Metro.ColorTables.MetroColorGeneratorParameters MetroColorGeneratorParameters { get; set; } = Metro.ColorTables.MetroColorGeneratorParameters.Default;

        public static void ChangeStyle(eStyle style, Color blendColor)
        {
            Style = style;
            ColorTint = blendColor;
        }

        /// <summary>The designer's per-instance view of the static style.</summary>
        public eStyle ManagerStyle { get { return Style; } set { Style = value; } }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters
        {
            get { return MetroColorGeneratorParameters; }
            set { MetroColorGeneratorParameters = value; }
        }
    }

    /// <summary>Something that carries a command parameter (buttons and items).</summary>
    public interface ICommandSource
    {
        Command Command { get; set; }
        object CommandParameter { get; set; }
    }

    /// <summary>A command shared by several items: executing it raises Executed with the item as sender.</summary>
    public class Command : Component
    {
        public Command() { }
        public Command(IContainer container) { container?.Add(this); }

        public string Name { get; set; }
        public string Text { get; set; }
        public bool Enabled { get; set; } = true;
        public event EventHandler Executed;

        public void Execute(ICommandSource source)
        {
            if (Enabled) Executed?.Invoke(source, EventArgs.Empty);
        }
    }

    /// <summary>Turns DotNetBar text markup ("&lt;b&gt;x&lt;/b&gt;&lt;br/&gt;y") into plain text for display.</summary>
    internal static class TextMarkup
    {
        private static readonly Regex Br = new Regex(@"<br\s*/?>\s*(\r?\n)?", RegexOptions.IgnoreCase);
        private static readonly Regex Tag = new Regex(@"</?[a-zA-Z][^>]*>");

        public static string Plain(string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('<') < 0) return text ?? "";
            string s = Br.Replace(text, "\n");
            s = Tag.Replace(s, "");
            return System.Net.WebUtility.HtmlDecode(s).Trim();
        }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    /// <summary>Canvas and base colour that Metro colours are made from.</summary>
    public struct MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }
        public Color CanvasColor { get; set; }
        public Color BaseColor { get; set; }

        public static readonly MetroColorGeneratorParameters Default = new MetroColorGeneratorParameters(Color.White, Color.FromArgb(43, 87, 154));
        public static readonly MetroColorGeneratorParameters DarkBlue = new MetroColorGeneratorParameters(Color.White, Color.FromArgb(0, 45, 86));
    }
}

// Stand-in for DevComponents DotNetBar (a commercial WinForms control suite that can't be had here):
// style objects, colour tables, tooltips, the style manager and commands. Styling values are kept
// as set; the style manager's style colours the ribbons; tooltips show as plain WinForms tooltips.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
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
            // The body and footer images and the colour are dropped in this stub, which shows only
            // the plain header, body and footer text joined by line breaks, whereas DotNetBar's
            // SuperTooltip draws them in its own styled popup.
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

    /// <summary>Application-wide style: the style and tint the code sets and reads back, shown on the
    /// open forms' ribbons and their forms as each changes.</summary>
    public class StyleManager : Component
    {
        public StyleManager() { }
        public StyleManager(IContainer container) { container?.Add(this); }

        private static eStyle _style = eStyle.Office2007Blue;
        private static Color _tint = Color.Empty;
        private static Metro.ColorTables.MetroColorGeneratorParameters _metro = Metro.ColorTables.MetroColorGeneratorParameters.Default;

        public static eStyle Style { get { return _style; } set { _style = value; Repaint(); } }
        public static Color ColorTint { get { return _tint; } set { _tint = value; Repaint(); } }
        public static Metro.ColorTables.MetroColorGeneratorParameters MetroColorGeneratorParameters { get { return _metro; } set { _metro = value; Repaint(); } }

        public static void ChangeStyle(eStyle style, Color blendColor)
        {
            _style = style;
            _tint = blendColor;
            Repaint();
        }

        // Tab strip and canvas colours of each style's colour table; Metro makes them from its parameters.
        private static readonly Dictionary<eStyle, Color[]> Tables = new Dictionary<eStyle, Color[]>
        {
            { eStyle.Office2007Blue, new[] { Color.FromArgb(191, 219, 255), Color.FromArgb(213, 228, 242) } },
            { eStyle.Office2007Silver, new[] { Color.FromArgb(208, 212, 221), Color.FromArgb(235, 238, 242) } },
            { eStyle.Office2007Black, new[] { Color.FromArgb(83, 83, 83), Color.FromArgb(200, 200, 200) } },
            { eStyle.Office2007VistaGlass, new[] { Color.FromArgb(40, 52, 70), Color.FromArgb(220, 226, 234) } },
            { eStyle.Office2010Silver, new[] { Color.FromArgb(233, 237, 241), Color.FromArgb(247, 248, 250) } },
            { eStyle.Office2010Blue, new[] { Color.FromArgb(223, 231, 243), Color.FromArgb(235, 241, 249) } },
            { eStyle.Office2010Black, new[] { Color.FromArgb(68, 68, 68), Color.FromArgb(210, 210, 210) } },
            { eStyle.Windows7Blue, new[] { Color.FromArgb(218, 229, 243), Color.FromArgb(240, 245, 251) } },
            { eStyle.VisualStudio2010Blue, new[] { Color.FromArgb(46, 62, 92), Color.FromArgb(207, 214, 229) } },
            { eStyle.Office2016, new[] { Color.FromArgb(43, 87, 154), Color.FromArgb(243, 243, 243) } },
        };

        /// <summary>The style's tab strip, canvas and tab strip text colours, tinted by ColorTint.</summary>
        internal static Color[] Colors()
        {
            Color strip, canvas;
            if (_style == eStyle.Metro) { strip = _metro.BaseColor; canvas = _metro.CanvasColor; }
            else
            {
                strip = Tables[_style][0];
                canvas = Tables[_style][1];
                if (!_tint.IsEmpty) { strip = Blend(strip, _tint, 0.5); canvas = Blend(canvas, _tint, 0.2); }
            }
            return new[] { strip, canvas, strip.GetBrightness() < 0.5f ? Color.White : Color.Black };
        }

        private static Color Blend(Color a, Color b, double t)
        {
            return Color.FromArgb((int)(a.R + (b.R - a.R) * t), (int)(a.G + (b.G - a.G) * t), (int)(a.B + (b.B - a.B) * t));
        }

        private static void Repaint()
        {
            // Only a RibbonControl placed directly in an open form's Controls is recoloured here,
            // so ribbons nested in other containers and all other controls keep their colours,
            // whereas DotNetBar's StyleManager changes the colour tables that all its controls
            // paint with.
            foreach (Form f in Application.OpenForms)
                foreach (var ribbon in f.Controls.OfType<RibbonControl>()) ribbon.ApplyStyle();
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
            // Markup is removed rather than rendered as DotNetBar renders it: a br tag, with one
            // line ending after it, becomes a newline, other tags vanish and entities are decoded,
            // so "<b>Save</b><br/>all" shows as "Save", a line break, then "all", with no bold.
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

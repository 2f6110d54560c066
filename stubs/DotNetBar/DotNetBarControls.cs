// Stand-in for DevComponents DotNetBar (a commercial WinForms control suite that can't be had here):
// DevComponents.DotNetBar.Controls: text box, combo boxes, check box, list view, slider (each the
// matching WinForms control) and the desktop alert, a small window in a screen corner.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.Editors;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A text box; shows its watermark text while it is empty and has no focus.</summary>
    public class TextBoxX : TextBox
    {
        private readonly Label _watermark = new Label { ForeColor = SystemColors.GrayText, BackColor = Color.Transparent, AutoSize = false, Cursor = Cursors.IBeam };

        public TextBoxX()
        {
            _watermark.Click += (s, e) => Focus();
            Controls.Add(_watermark);
            UpdateWatermark();
        }

        public ElementStyle Border { get; set; } = new ElementStyle();
        public bool PreventEnterBeep { get; set; }
        /// <summary>
        /// Kept as set and never applied here, so a disabled box keeps the WinForms disabled look;
        /// in DotNetBar this color paints the background of the disabled box.
        /// </summary>
        public Color DisabledBackColor { get; set; }

        private string _watermarkText;
        public string WatermarkText { get { return _watermarkText; } set { _watermarkText = value; UpdateWatermark(); } }

        private void UpdateWatermark()
        {
            _watermark.Text = _watermarkText;
            _watermark.Bounds = new Rectangle(1, 1, Math.Max(0, ClientSize.Width - 2), Math.Max(0, Math.Min(ClientSize.Height - 2, Font.Height + 2)));
            _watermark.BackColor = BackColor;
            _watermark.Font = Font;
            _watermark.Visible = !string.IsNullOrEmpty(_watermarkText) && TextLength == 0 && !Focused;
        }

        protected override void OnTextChanged(EventArgs e) { UpdateWatermark(); base.OnTextChanged(e); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); UpdateWatermark(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); UpdateWatermark(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); UpdateWatermark(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); UpdateWatermark(); }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (PreventEnterBeep && e.KeyChar == '\r' && !Multiline) e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    /// <summary>A combo box.</summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
        /// <summary>
        /// Stored only in this stub: unlike TextBoxX above, nothing here draws this text, whereas
        /// DotNetBar's ComboBoxEx shows its watermark while the box is empty.
        /// </summary>
        public string WatermarkText { get; set; }
        public Color DisabledBackColor { get; set; }

        /// <summary>In an owner-draw mode the control draws its items' text itself; a DrawItem
        /// handler, if any, draws over it.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>A combo box over a data source that shows several members of each item.</summary>
    public class ComboTree : ComboBox
    {
        private string _members;

        public ComboTree()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            FormattingEnabled = true;
        }

        public ElementStyle BackgroundStyle { get; set; } = new ElementStyle();
        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings();
        public string LicenseKey { get; set; }
        public eDotNetBarStyle Style { get; set; }

        /// <summary>Comma-separated member names shown side by side for each item.</summary>
        public string DisplayMembers
        {
            get { return _members; }
            set { _members = value; RefreshItems(); }
        }

        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            if (!string.IsNullOrEmpty(_members) && e.ListItem != null)
            {
                var props = TypeDescriptor.GetProperties(e.ListItem);
                e.Value = string.Join("  ", _members.Split(',').Select(m => Convert.ToString(props[m.Trim()]?.GetValue(e.ListItem))));
                return;
            }
            base.OnFormat(e);
        }
    }

    /// <summary>A check box; with the RadioButton style it acts as one of a group of options.</summary>
    public class CheckBoxX : CheckBox
    {
        public ElementStyle BackgroundStyle { get; set; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public object CheckValue { get; set; }

        private eCheckBoxStyle _style;
        public eCheckBoxStyle CheckBoxStyle
        {
            get { return _style; }
            set { _style = value; AutoCheck = value != eCheckBoxStyle.RadioButton; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            if (_style == eCheckBoxStyle.RadioButton && !Checked) Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (_style == eCheckBoxStyle.RadioButton && Checked && Parent != null)
                foreach (var other in Parent.Controls.OfType<CheckBoxX>())
                    if (other != this && other.CheckBoxStyle == eCheckBoxStyle.RadioButton) other.Checked = false;
            base.OnCheckedChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_style != eCheckBoxStyle.RadioButton) { base.OnPaint(e); return; }
            e.Graphics.Clear(BackColor.A == 0 ? Parent?.BackColor ?? SystemColors.Control : BackColor);
            int y = (Height - 13) / 2;
            ControlPaint.DrawRadioButton(e.Graphics, 0, y, 13, 13, Checked ? ButtonState.Checked : ButtonState.Normal);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(17, 0, Width - 17, Height), Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    /// <summary>A list view.</summary>
    public class ListViewEx : ListView
    {
        public ElementStyle Border { get; set; } = new ElementStyle();
        public Color DisabledBackColor { get; set; }
    }

    /// <summary>A slider: a track bar.</summary>
    public class Slider : TrackBar
    {
        public eDotNetBarStyle Style { get; set; }
        public ElementStyle BackgroundStyle { get; set; } = new ElementStyle();
    }

    /// <summary>The small window a desktop alert shows; PlaySound may be set before it shows.</summary>
    public class DesktopAlertWindow : Form
    {
        private readonly Label _text = new Label { Dock = DockStyle.Fill, Padding = new Padding(10), ForeColor = Color.White, Cursor = Cursors.Hand };
        private readonly Timer _timer = new Timer();

        public DesktopAlertWindow()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(300, 100);
            Controls.Add(_text);
            _text.Click += (s, e) => { AlertClicked?.Invoke(this, EventArgs.Empty); Close(); };
            _timer.Tick += (s, e) => Close();
        }

        public bool PlaySound { get; set; } = true;
        public long AlertId { get; set; }
        public eAlertPosition AlertPosition { get; set; }
        public int AutoCloseTimeOut { get; set; }
        public string AlertText { get { return _text.Text; } set { _text.Text = value; } }
        public event EventHandler AlertClicked;

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (PlaySound) System.Media.SystemSounds.Asterisk.Play();
            if (AutoCloseTimeOut > 0) { _timer.Interval = AutoCloseTimeOut * 1000; _timer.Start(); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Desktop alerts: a small window in a corner of the screen; clicking it calls the click action.</summary>
    public static class DesktopAlert
    {
        /// <summary>Raised with the alert window as sender just before it shows.</summary>
        public static event EventHandler BeforeAlertDisplayed;

        private static readonly Color[] Colors =
        {
            Color.FromArgb(0, 114, 198), Color.FromArgb(32, 32, 32), Color.FromArgb(0, 84, 166), Color.FromArgb(84, 104, 128),
            Color.FromArgb(130, 80, 40), Color.FromArgb(0, 45, 86), Color.FromArgb(150, 20, 20), Color.FromArgb(0, 130, 60),
            Color.FromArgb(220, 110, 0), Color.FromArgb(100, 40, 140), Color.FromArgb(200, 30, 30),
        };

        /// <summary>
        /// The symbol, symbolSet and symbolColor arguments are ignored in this stub, so the window
        /// shows text only, while DotNetBar draws that symbol in the alert.
        /// </summary>
        public static void Show(string text, string symbol, eSymbolSet symbolSet, Color symbolColor, eDesktopAlertColor alertColor, eAlertPosition position, int autoCloseTimeOut, long alertId, Action<long> alertClickAction)
        {
            var window = new DesktopAlertWindow
            {
                AlertText = TextMarkup.Plain(text),
                AlertId = alertId,
                AlertPosition = position,
                AutoCloseTimeOut = autoCloseTimeOut,
                BackColor = Colors[Math.Max(0, Math.Min(Colors.Length - 1, (int)alertColor))],
            };
            window.AlertClicked += (s, e) => alertClickAction?.Invoke(alertId);
            window.FormClosed += (s, e) => window.Dispose();
            var area = Screen.PrimaryScreen.WorkingArea;
            int x = position == eAlertPosition.TopLeft || position == eAlertPosition.BottomLeft ? area.Left + 8 : area.Right - window.Width - 8;
            int y = position == eAlertPosition.TopLeft || position == eAlertPosition.TopRight ? area.Top + 8 : area.Bottom - window.Height - 8;
            window.Location = new Point(x, y);
            BeforeAlertDisplayed?.Invoke(window, EventArgs.Empty);
            window.Show();
        }

        public static void Show(string text)
        {
            Show(text, null, eSymbolSet.Awesome, Color.Empty, eDesktopAlertColor.Default, eAlertPosition.BottomRight, 5, 0, null);
        }
    }
}

// Stand-in for DevComponents DotNetBar (a commercial WinForms control suite that can't be had here):
// the styled forms (plain WinForms forms here), MessageBoxEx (a WinForms message box) and
// ToastNotification (a small window over the form that closes itself).
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>An Office-styled form: a plain Form.</summary>
    public class OfficeForm : Form
    {
        public bool EnableGlass { get; set; }

        // Mono keeps the windows a dialog disabled here and enables them again only when it closes.
        private static readonly FieldInfo DisabledByDialog = typeof(Form).GetField("disabled_by_showdialog", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>A dialog that ends by hiding itself (as these forms' buttons do) gives the windows
        /// it disabled back, however it was shown.</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible && Modal && DisabledByDialog?.GetValue(this) is ArrayList disabled)
            {
                foreach (Form f in disabled) if (!f.IsDisposed) f.Enabled = true;
                disabled.Clear();
            }
        }
    }

    /// <summary>A form that carries a ribbon.</summary>
    public class Office2007RibbonForm : OfficeForm
    {
        private RibbonControl _ribbon;

        /// <summary>The form's ribbon: the one set, else the first RibbonControl on the form.</summary>
        public RibbonControl RibbonControl
        {
            get { return _ribbon ?? Controls.OfType<RibbonControl>().FirstOrDefault(); }
            set { _ribbon = value; }
        }
    }

    /// <summary>Message box: shows a WinForms message box.</summary>
    public static class MessageBoxEx
    {

        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
    }

    /// <summary>A short message shown in a small window over a control that closes after a timeout.</summary>
    public static class ToastNotification
    {
        public static void Show(Control parent, string message, int timeoutInterval)
        {
            Show(parent, message, timeoutInterval, eToastPosition.BottomCenter);
        }

        public static void Show(Control parent, string message, int timeoutInterval, eToastPosition position)
        {
            var toast = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                BackColor = Color.FromArgb(64, 64, 64),
                TopMost = true,
            };
            var label = new Label
            {
                Text = TextMarkup.Plain(message),
                ForeColor = Color.White,
                AutoSize = true,
                Padding = new Padding(12, 8, 12, 8),
                Font = new Font(SystemFonts.DefaultFont.FontFamily, 10f),
            };
            toast.Controls.Add(label);
            toast.ClientSize = label.GetPreferredSize(Size.Empty);

            Rectangle area = parent != null && parent.IsHandleCreated
                ? parent.RectangleToScreen(parent.ClientRectangle)
                : Screen.PrimaryScreen.WorkingArea;
            int x, y;
            string name = position.ToString();
            if (name.EndsWith("Left")) x = area.Left + 10;
            else if (name.EndsWith("Right")) x = area.Right - toast.Width - 10;
            else x = area.Left + (area.Width - toast.Width) / 2;
            if (name.StartsWith("Top")) y = area.Top + 10;
            else if (name.StartsWith("Bottom")) y = area.Bottom - toast.Height - 10;
            else y = area.Top + (area.Height - toast.Height) / 2;
            toast.Location = new Point(x, y);

            var timer = new Timer { Interval = Math.Max(1, timeoutInterval) };
            timer.Tick += (s, e) => { timer.Dispose(); toast.Close(); };
            toast.FormClosed += (s, e) => { timer.Dispose(); toast.Dispose(); };
            var owner = parent?.FindForm();
            if (owner != null) toast.Show(owner); else toast.Show();
            timer.Start();
        }
    }
}

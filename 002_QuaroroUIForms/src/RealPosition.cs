using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;

namespace RestoreState
{
    /// <summary>
    /// Remembers where a form was and how large, and the column widths of the lists given to
    /// SetRestoreColumnsWidth, in the registry key RegistryPath under HKEY_CURRENT_USER. The values
    /// are put back when the form loads and written when it closes. The form is Parent, or the
    /// one given to SetRestoreLocation.
    /// </summary>
    public class RealPosition : Component
    {
        private Form _parent;
        private string _registryPath = string.Empty;
        private bool _restoreLocation;
        private readonly List<ListView> _lists = new List<ListView>();

        public RealPosition()
        {
        }

        public RealPosition(IContainer container)
        {
            container.Add(this);
        }

        public Form Parent
        {
            get { return _parent; }
            set
            {
                if (_parent == value)
                    return;
                if (_parent != null)
                {
                    _parent.Load -= Parent_Load;
                    _parent.FormClosed -= Parent_FormClosed;
                }
                _parent = value;
                if (_parent != null)
                {
                    _parent.Load += Parent_Load;
                    _parent.FormClosed += Parent_FormClosed;
                }
            }
        }

        public string RegistryPath
        {
            get { return _registryPath; }
            set { _registryPath = value ?? string.Empty; }
        }

        /// <summary>
        /// Whether the position, size and maximized state of form are kept.
        /// </summary>
        public void SetRestoreLocation(Form form, bool restore)
        {
            _restoreLocation = restore;
            Parent = form;
        }

        /// <summary>
        /// Whether the column widths of list are kept.
        /// </summary>
        public void SetRestoreColumnsWidth(ListView list, bool restore)
        {
            _lists.Remove(list);
            if (restore)
                _lists.Add(list);
        }

        private void Parent_Load(object sender, EventArgs e)
        {
            if (DesignMode || _registryPath.Length == 0)
                return;

            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(_registryPath))
            {
                if (key == null)
                    return;

                if (_restoreLocation)
                    RestoreLocation(key);

                foreach (ListView list in _lists)
                {
                    string widths = key.GetValue(list.Name + "Columns") as string;
                    if (widths == null)
                        continue;
                    string[] parts = widths.Split(',');
                    for (int i = 0; i < parts.Length && i < list.Columns.Count; i++)
                    {
                        int width;
                        if (int.TryParse(parts[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out width) && width >= 0)
                            list.Columns[i].Width = width;
                    }
                }
            }
        }

        private void RestoreLocation(RegistryKey key)
        {
            if (!(key.GetValue("Left") is int left) || !(key.GetValue("Top") is int top) ||
                !(key.GetValue("Width") is int width) || !(key.GetValue("Height") is int height))
                return;

            Rectangle bounds = new Rectangle(left, top, width, height);
            bool sizable = _parent.FormBorderStyle == FormBorderStyle.Sizable || _parent.FormBorderStyle == FormBorderStyle.SizableToolWindow;
            if (!sizable)
                bounds.Size = _parent.Size;

            // A place that is on no screen any more (a monitor was removed) is not used.
            bool onScreen = false;
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.IntersectsWith(bounds))
                    onScreen = true;
            }
            if (!onScreen)
                return;

            _parent.StartPosition = FormStartPosition.Manual;
            _parent.Bounds = bounds;
            if (sizable && key.GetValue("WindowState") is int state && state == (int)FormWindowState.Maximized)
                _parent.WindowState = FormWindowState.Maximized;
        }

        private void Parent_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DesignMode || _registryPath.Length == 0)
                return;

            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(_registryPath))
            {
                if (_restoreLocation)
                {
                    // A maximized or minimized window keeps the place it returns to.
                    Rectangle bounds = _parent.WindowState == FormWindowState.Normal ? _parent.Bounds : _parent.RestoreBounds;
                    key.SetValue("Left", bounds.Left, RegistryValueKind.DWord);
                    key.SetValue("Top", bounds.Top, RegistryValueKind.DWord);
                    key.SetValue("Width", bounds.Width, RegistryValueKind.DWord);
                    key.SetValue("Height", bounds.Height, RegistryValueKind.DWord);
                    key.SetValue("WindowState", _parent.WindowState == FormWindowState.Maximized ? (int)FormWindowState.Maximized : (int)FormWindowState.Normal, RegistryValueKind.DWord);
                }

                foreach (ListView list in _lists)
                {
                    string[] widths = new string[list.Columns.Count];
                    for (int i = 0; i < widths.Length; i++)
                        widths[i] = list.Columns[i].Width.ToString(CultureInfo.InvariantCulture);
                    key.SetValue(list.Name + "Columns", string.Join(",", widths), RegistryValueKind.String);
                }
            }
        }
    }
}

/*
 * Lets the user reorder the rule list's columns, which are kept in the current user's registry as
 * comma-separated name:flag pairs. On load, addColumns parses the stored layout first and the
 * built-in default second, so the stored order wins and any default column not yet stored is
 * appended. _flags remembers each column's flag. Move Up and Move Down shift the selected entry
 * one place. OK rebuilds the pairs in list order with their original flags and writes them back,
 * while Cancel closes without writing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

using DevComponents.DotNetBar;

namespace AutoMate
{
    /// <summary>
    /// Reorders the rule manager's list columns. The order is the "RuleManagerColLayout" registry
    /// value the rule manager builds its columns from: comma-separated "name:flag" pairs, whose
    /// flags are kept as they are. OK writes it and returns DialogResult.OK.
    /// </summary>
    public partial class DlgColumnSettings : OfficeForm
    {
        private const string LAYOUTKEY = @"Software\Quaroro Software\Auto-Mate 12.0\Layouts";
        private const string DEFAULTLAYOUT = "Rule Name:1,Type:1,Source Folder:1,Move To Folder:1,Quick Run:1,Category:1,Run Order:1,Last Acted:1,Execution Time:1";

        // column name -> its flag in the stored layout
        private Dictionary<string, string> _flags = new Dictionary<string, string>();

        public DlgColumnSettings()
        {
            InitializeComponent();
        }

        private void DlgColumnSettings_Load(object sender, EventArgs e)
        {
            // Stays empty when the key is absent; addColumns then skips the single empty piece,
            // which leaves only the defaults.
            string layout = string.Empty;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(LAYOUTKEY))
            {
                if (key != null)
                    layout = key.GetValue("RuleManagerColLayout", "").ToString();
            }

            addColumns(layout);
            // Columns missing from the stored layout are offered after the stored ones.
            addColumns(DEFAULTLAYOUT);

            if (lstColumns.Items.Count > 0)
                lstColumns.SelectedIndex = 0;
        }

        private void addColumns(string layout)
        {
            foreach (string pair in layout.Split(','))
            {
                string[] tok = pair.Split(':');
                string name = tok[0].Trim();
                // Empty names and names already seen are skipped, so the first occurrence keeps
                // its place and flag; e.g. a stored "Type:0" keeps flag 0 even though the default
                // lists Type:1.
                if (name.Length == 0 || _flags.ContainsKey(name))
                    continue;

                // A pair without a colon gets flag "1".
                _flags[name] = tok.Length > 1 ? tok[1].Trim() : "1";
                lstColumns.Items.Add(name);
            }
        }

        private void lstColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnUp.Enabled = lstColumns.SelectedIndex > 0;
            btnDown.Enabled = lstColumns.SelectedIndex >= 0 && lstColumns.SelectedIndex < lstColumns.Items.Count - 1;
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            moveSelected(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            moveSelected(1);
        }

        private void moveSelected(int offset)
        {
            int index = lstColumns.SelectedIndex;
            int target = index + offset;
            // Does nothing with no selection or a move past either end, e.g. Move Up at index 0
            // gives target -1.
            if (index < 0 || target < 0 || target >= lstColumns.Items.Count)
                return;

            object item = lstColumns.Items[index];
            lstColumns.Items.RemoveAt(index);
            lstColumns.Items.Insert(target, item);
            // Reselecting raises SelectedIndexChanged, which re-enables the buttons for the new
            // position.
            lstColumns.SelectedIndex = target;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> pairs = new List<string>();
            foreach (string name in lstColumns.Items)
            {
                pairs.Add(name + ":" + _flags[name]);
            }

            // CreateSubKey opens the key, or creates it when this user has none yet.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(LAYOUTKEY))
            {
                key.SetValue("RuleManagerColLayout", string.Join(",", pairs.ToArray()));
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}

// Stand-in for two of Outlook's own dialogs the add-in opens: Pick Folder (NameSpace.PickFolder) and
// Select Names (SelectNamesDialog.Display, Redemption's MAPIUtils.AddressBook). Plain Windows Forms
// windows over the store: a folder tree, and a recipient line with the Contacts folder to pick from.
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    internal static class HostDialogs
    {
        internal static MAPIFolder PickFolder(List<MailStore> stores)
        {
            using (var form = NewForm("Select Folder", 360, 420))
            {
                var tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
                foreach (var s in stores) tree.Nodes.Add(Node(s.RootFolder));
                tree.ExpandAll();
                // Mono's TreeView forgets its selection when the dialog closes: keep the chosen node.
                TreeNode chosen = null;
                tree.AfterSelect += (o, e) => chosen = e.Node;
                tree.DoubleClick += (o, e) => { if (tree.SelectedNode != null) form.DialogResult = DialogResult.OK; };
                form.Controls.Add(tree);
                // The window has only the folder tree with OK and Cancel, while Outlook's Select
                // Folder dialog also has a New button for creating a folder.
                AddButtons(form);
                return form.ShowDialog() == DialogResult.OK ? chosen?.Tag as MAPIFolder : null;
            }
        }

        static TreeNode Node(MAPIFolder f)
        {
            var n = new TreeNode(f.Name) { Tag = f };
            foreach (MAPIFolder sub in f.Folders) n.Nodes.Add(Node(sub));
            return n;
        }

        /// <summary>Edits the To/Cc/Bcc recipients of an item; true on OK.</summary>
        internal static bool SelectNames(MailStore store, string caption, OlItemBase item)
        {
            using (var form = NewForm(caption ?? "Select Names", 480, 420))
            {
                var contacts = new ListBox { Dock = DockStyle.Fill };
                // Only the given store's Contacts folder is offered here, whereas Outlook's Select
                // Names dialog lists the profile's address books, such as the Global Address List
                // on Exchange.
                foreach (var c in store.DefaultFolder(OlDefaultFolders.olFolderContacts).Contents())
                    contacts.Items.Add(c is ContactItem ci ? ci.FullName + " <" + ci.Email1Address + ">" : c.Subject);
                var boxes = new Dictionary<OlMailRecipientType, TextBox>();
                var top = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
                foreach (var t in new[] { OlMailRecipientType.olTo, OlMailRecipientType.olCC, OlMailRecipientType.olBCC })
                {
                    var box = new TextBox { Width = 330, Text = item.Display(t) };
                    var add = new Button { Text = t.ToString().Substring(2) + " ->", AutoSize = true };
                    add.Click += (o, e) =>
                    {
                        if (contacts.SelectedItem == null) return;
                        box.Text = (box.Text.Trim().Length > 0 ? box.Text.TrimEnd(' ', ';') + "; " : "") + contacts.SelectedItem;
                    };
                    top.Controls.Add(add);
                    top.Controls.Add(box);
                    boxes[t] = box;
                }
                form.Controls.Add(contacts);
                form.Controls.Add(top);
                AddButtons(form);
                if (form.ShowDialog() != DialogResult.OK) return false;
                item.RecipientList.Clear();
                foreach (var kv in boxes)
                {
                    foreach (var part in kv.Value.Text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).Where(p => p.Length > 0))
                    {
                        var r = new Recipient(item, part, null, (int)kv.Key);
                        r.Resolve();
                        item.RecipientList.Add(r);
                    }
                }
                return true;
            }
        }

        static Form NewForm(string caption, int w, int h) =>
            new Form { Text = caption, Width = w, Height = h, StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false };

        static void AddButtons(Form form)
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            panel.Controls.Add(cancel);
            panel.Controls.Add(ok);
            form.Controls.Add(panel);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
        }
    }
}

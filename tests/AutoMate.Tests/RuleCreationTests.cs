using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataModel;
using DevComponents.DotNetBar;
using Microsoft.Office.Interop.Outlook;
using Xunit;

namespace AutoMate.Tests
{
    /// <summary>The new-rule jobs (J10-J22): each is started from the ribbon of the add-in as the
    /// host starts it, its form answered as a user would, and the saved rule checked.</summary>
    public class RuleCreationTests
    {
        Exception _error;

        /// <summary>A control or other private member of a form, by its designer name.</summary>
        static T Get<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        static void Press(object form, string name) => Get<Button>(form, name).PerformClick();

        static MailItem Message(MAPIFolder folder, string subjectStart) =>
            folder.Items.Cast<object>().OfType<MailItem>().FirstOrDefault(m => m.Subject.StartsWith(subjectStart));

        static void Select(AddinHost host, string subjectStart) => host.Explorer.Select(Message(host.Inbox, subjectStart));

        /// <summary>Answers the next window of type T: the steps run from the window's own message
        /// loop (so the dialogs they open are answered in turn), then the window is closed.</summary>
        void Answer<T>(AddinHost host, Action<T> steps) where T : Form =>
            host.When<T>(f => f.BeginInvoke(new System.Action(() =>
            {
                try { steps(f); }
                catch (Exception e) { _error = _error ?? e; }
                finally { if (!f.IsDisposed && f.Visible) f.Close(); }
            })));

        /// <summary>Presses the ribbon control and fails with what went wrong in the answers.</summary>
        void Click(AddinHost host, string name)
        {
            host.Click(name);
            if (_error != null) throw new Xunit.Sdk.XunitException("answering the windows failed: " + _error);
        }

        /// <summary>Answers the host's Select Folder window with the named folder.</summary>
        static void PickFolder(AddinHost host, string name) =>
            host.When<Form>(f => f.Text == "Select Folder", f =>
            {
                TreeView tree = f.Controls.OfType<TreeView>().Single();
                tree.SelectedNode = All(tree.Nodes).First(n => n.Text == name);
                f.DialogResult = DialogResult.OK;
            });

        static System.Collections.Generic.IEnumerable<TreeNode> All(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));

        /// <summary>Answers the rule test's preview with the subjects it lists.</summary>
        static void Preview(AddinHost host, System.Collections.Generic.List<string> subjects) =>
            host.When<DlgPreview>(p =>
            {
                subjects.AddRange(p.MailItems.Cast<PreviewItem>().Select(i => i.Subject));
                p.BeginInvoke(new System.Action(p.Close));
            });

        static void NewFolder(AddinHost host, string name) => host.Inbox.Folders.Add(name);

        [Fact]
        public void FileToFolderRuleFilesTheSelectedSendersMail()
        {
            using (var host = new AddinHost())
            {
                NewFolder(host, "Invoices");
                Select(host, "Invoice");
                var tested = new System.Collections.Generic.List<string>();
                Answer<frmFolderRule>(host, form =>
                {
                    PickFolder(host, "Invoices");
                    Press(form, "btnMoveFolder");
                    Press(form, "btnCreate");
                    Preview(host, tested);
                    Press(form, "btnTestRule");
                });
                Click(host, "rbmRuleFileToFolder");

                using (Entities db = host.Db())
                {
                    Rule rule = db.Rules.Single(r => r.RuleName == "File messages from billing@acme-hosting.example to Invoices");
                    var tw = Rule.GetRuleDependancies(db, rule.RuleID);
                    Assert.Equal(0, rule.RuleType);
                    Assert.Equal("billing@acme-hosting.example", tw.condition.FromAddress);
                    Assert.True(tw.action.MoveAction);
                    Assert.EndsWith("\\Inbox\\Invoices", tw.action.MoveFolderPath);
                }
                Assert.Equal(new[] { "Invoice INV-2024-0117 for March" }, tested);
            }
        }
    }
}

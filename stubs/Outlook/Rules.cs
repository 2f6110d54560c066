// Stand-in for Outlook's own rules, as Rules and Alerts keeps them (Store.GetRules(): Rules, Rule,
// RuleConditions, RuleActions). A store's rules are kept in the file ".rules" at the top of its
// directory, a section a rule (all are rules for arriving mail):
//   [Acme invoices]
//   Enabled=yes
//   From=billing@acme-hosting.example; accounts@acme-hosting.example
//   Subject=Invoice; payment due
//   MoveTo=Inbox/Invoices
// From holds addresses and Subject words or phrases, each list separated by ";"; MoveTo is a folder
// of the store by its path under the store's directory. A store without the file has no rules.
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public class Rules : IEnumerable
    {
        readonly List<Rule> _list = new List<Rule>();

        internal Rules(MailStore store)
        {
            var file = Path.Combine(store.Root, ".rules");
            if (!File.Exists(file)) return;
            Rule rule = null;
            foreach (var line in File.ReadAllLines(file).Select(l => l.Trim()))
            {
                int eq = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                    _list.Add(rule = new Rule(store, line.Substring(1, line.Length - 2).Trim()));
                else if (rule != null && eq > 0)
                    rule.Set(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim());
            }
        }

        public int Count => _list.Count;
        public IEnumerator GetEnumerator() => _list.GetEnumerator();
    }

    public class Rule
    {
        readonly MailStore _store;

        internal Rule(MailStore store, string name)
        {
            _store = store;
            Name = name;
            Conditions = new RuleConditions(store);
        }

        public string Name { get; }
        public bool Enabled { get; private set; } = true;
        public RuleConditions Conditions { get; }
        public RuleActions Actions { get; } = new RuleActions();

        internal void Set(string key, string value)
        {
            var list = value.Split(';').Select(v => v.Trim()).Where(v => v.Length > 0).ToArray();
            switch (key.ToLowerInvariant())
            {
                case "enabled":
                    Enabled = !new[] { "no", "false", "0" }.Contains(value.ToLowerInvariant());
                    break;
                case "from":
                    foreach (var address in list) Conditions.From.Recipients.Add(address).Resolve();
                    Conditions.From.Enabled = list.Length > 0;
                    break;
                case "subject":
                    Conditions.Subject.Text = list;
                    Conditions.Subject.Enabled = list.Length > 0;
                    break;
                case "moveto":
                    var rel = value.Replace('/', Path.DirectorySeparatorChar).Replace('\\', Path.DirectorySeparatorChar).Trim(Path.DirectorySeparatorChar);
                    Actions.MoveToFolder.Folder = Directory.Exists(_store.FolderDir(rel)) ? _store.FolderAt(rel) : null;
                    Actions.MoveToFolder.Enabled = Actions.MoveToFolder.Folder != null;
                    break;
            }
        }
    }

    public class RuleConditions
    {
        internal RuleConditions(MailStore store)
        {
            From = new ToOrFromRuleCondition { Recipients = new Recipients(OlItemBase.Create(store, "IPM.Note")) };
        }

        public ToOrFromRuleCondition From { get; }
        public TextRuleCondition Subject { get; } = new TextRuleCondition();
    }

    public class ToOrFromRuleCondition
    {
        public bool Enabled { get; set; }
        public Recipients Recipients { get; internal set; }
    }

    public class TextRuleCondition
    {
        public bool Enabled { get; set; }
        /// <summary>The words or phrases, a string array as Outlook gives it.</summary>
        public object Text { get; set; } = new string[0];
    }

    public class RuleActions
    {
        public MoveOrCopyRuleAction MoveToFolder { get; } = new MoveOrCopyRuleAction();
    }

    public class MoveOrCopyRuleAction
    {
        public bool Enabled { get; set; }
        public Folder Folder { get; set; }
    }
}

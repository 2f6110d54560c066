using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;
using Application = Microsoft.Office.Interop.Outlook.Application;
using Timer = System.Windows.Forms.Timer;

namespace AutoMate.Tests
{
    /// <summary>
    /// Starts the add-in the way stubs/OutlookHost does, over a new sample store and its own data
    /// folder (DBPath points there while the test runs), and answers the windows it opens.
    /// </summary>
    public sealed class AddinHost : IDisposable
    {
        const string REGKEY = "Software\\Quaroro Software\\Auto-Mate 12.0";
        readonly object _olddbpath;
        readonly string _olddir = Directory.GetCurrentDirectory();
        readonly List<Func<Form, bool>> _answers = new List<Func<Form, bool>>();
        readonly Timer _timer = new Timer { Interval = 50 };

        /// <summary>The folder holding DataDir and StoreDir.</summary>
        public string Root { get; }
        public string DataDir { get; }
        public string StoreDir { get; }
        public Application App { get; }
        public Explorer Explorer { get; }
        public AddinModule Addin { get; }
        /// <summary>Texts of the message boxes that were answered, in order.</summary>
        public List<string> Messages { get; } = new List<string>();

        public AddinHost() : this(Path.Combine(Path.GetTempPath(), "amtest-" + Path.GetRandomFileName()))
        {
        }

        /// <summary>Starts the add-in over the data folder and store under root: the Root of an
        /// earlier, disposed AddinHost gives the next start on the same store and database.</summary>
        public AddinHost(string root)
        {
            Root = root;
            DataDir = Path.Combine(root, "data");
            StoreDir = Path.Combine(root, "store");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(REGKEY))
            {
                _olddbpath = key.GetValue("DBPath");
                key.SetValue("DBPath", DataDir, RegistryValueKind.String);
            }
            Directory.SetCurrentDirectory("/");
            _timer.Tick += (o, e) => Answer();
            _timer.Start();

            App = OutlookHost.Program.OpenStore(StoreDir);
            Addin = (AddinModule)Activator.CreateInstance(OutlookHost.Program.FindModule(typeof(AddinModule).Assembly.Location));
            Explorer = App.Explorers.Add(Inbox);
            Addin.HostConnect(App);
        }

        public MAPIFolder Inbox => App.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox);

        public string ConnectionString => "data source=" + Path.Combine(DataDir, "auto-mate.vdb6");

        public DataModel.Entities Db() => DataModel.Entities.Create(ConnectionString);

        /// <summary>Presses a ribbon control as the user would, by Id or field name.</summary>
        public void Click(string name)
        {
            ADXRibbonCustomControl control = Addin.FindRibbonControl(name);
            if (control == null) throw new ArgumentException("no ribbon control " + name);
            control.RaiseClick(Explorer);
            Pump();
        }

        /// <summary>Answers the next window of type T that opens (modal or not) with the action.</summary>
        public void When<T>(Action<T> answer) where T : Form
        {
            _answers.Add(f =>
            {
                if (!(f is T t)) return false;
                answer(t);
                return true;
            });
        }

        /// <summary>Answers the next window of type T that opens and passes the test (e.g. one of the
        /// host's plain dialogs, told apart by its caption).</summary>
        public void When<T>(Func<T, bool> match, Action<T> answer) where T : Form
        {
            _answers.Add(f =>
            {
                if (!(f is T t) || !match(t)) return false;
                answer(t);
                return true;
            });
        }

        /// <summary>Message boxes are answered with their default button and their text recorded;
        /// other windows the test didn't expect stay open.</summary>
        void Answer()
        {
            foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || f.Tag as string == "answered") continue;
                Func<Form, bool> a = _answers.FirstOrDefault(x => x(f));
                if (a != null)
                {
                    f.Tag = "answered";
                    _answers.Remove(a);
                }
                else if (f.GetType().FullName.Contains("MessageBox"))
                {
                    f.Tag = "answered";
                    // Mono's message box draws its text itself instead of holding it in a control.
                    string text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as string;
                    Messages.Add(string.Join(" | ", Texts(f).Concat(new[] { text }).Where(t => !string.IsNullOrEmpty(t))));
                    f.Close();
                }
            }
        }

        static IEnumerable<string> Texts(Control c) =>
            new[] { c.Text }.Concat(c.Controls.Cast<Control>().SelectMany(Texts)).Where(t => !string.IsNullOrEmpty(t));

        /// <summary>Lets the windows and timers run for a while.</summary>
        public void Pump(int milliseconds = 200)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public T OpenForm<T>() where T : Form => System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);

        public void Dispose()
        {
            _timer.Stop();
            foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            App.Quit();
            Addin.HostDisconnect();
            Addin.Dispose();
            Directory.SetCurrentDirectory(_olddir);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(REGKEY))
                key.SetValue("DBPath", _olddbpath ?? "", RegistryValueKind.String);
        }
    }
}

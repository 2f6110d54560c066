// Stand-in host playing Outlook's part for the add-in: Outlook is not to be had here. It does what
// Outlook and the add-in's installer do and no more: creates the add-in's registry key (empty DBPath)
// when it is missing, opens the mail store of the Outlook stand-in (a sample one when the folder is new),
// loads the add-in module from AutoMate.dll as Outlook does (the ADXAddinModule subclass with
// ProgId "Auto-Mate.AddinModule"), opens an explorer, connects the module (AddinInitialize, Startup)
// and shows the explorer window (ExplorerWindow.cs) until it is closed (Quit).
//   OutlookHost.exe [--store DIR] [--deliver FILE.eml]... [--click NAME]... [--addin PATH.dll]
// --store defaults to ~/automate-store; --deliver puts a message into the Inbox as arriving mail and
// --click presses a ribbon control (by Id or field name), after start-up and in the order given;
// --addin loads another add-in assembly instead of the AutoMate.dll beside the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using AddinExpress.MSO;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;
using Forms = System.Windows.Forms;
using Ol = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    public static class Program
    {
        const string PROGID = "Auto-Mate.AddinModule";
        const string REGKEY = "Software\\Quaroro Software\\Auto-Mate 12.0";

        [STAThread]
        public static int Main(string[] args)
        {
            string store = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "automate-store");
            string addin = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutoMate.dll");
            var steps = new List<(string, string)>();
            for (int i = 0; i < args.Length; i++)
            {
                if (i + 1 == args.Length) return Usage();
                switch (args[i])
                {
                    case "--store": store = Path.GetFullPath(args[++i]); break;
                    case "--addin": addin = Path.GetFullPath(args[++i]); break;
                    case "--deliver": steps.Add((args[i], Path.GetFullPath(args[++i]))); break;
                    case "--click": steps.Add((args[i], args[++i])); break;
                    default: return Usage();
                }
            }

            // Outlook keeps running when an add-in's window handler throws: the error is reported.
            Forms.Application.SetUnhandledExceptionMode(Forms.UnhandledExceptionMode.CatchException);
            Forms.Application.ThreadException += (o, e) => Console.Error.WriteLine("OutlookHost: the add-in failed: " + e.Exception);
            Forms.Application.EnableVisualStyles();
            Forms.Application.SetCompatibleTextRenderingDefault(false);
            if (Registry.CurrentUser.OpenSubKey(REGKEY) == null)
                using (var key = Registry.CurrentUser.CreateSubKey(REGKEY)) key.SetValue("DBPath", "", RegistryValueKind.String);
            Directory.SetCurrentDirectory("/");

            Type type = FindModule(addin);
            if (type == null)
            {
                Console.Error.WriteLine("OutlookHost: no add-in module (ADXAddinModule subclass with ProgId " + PROGID + ") in " + addin);
                return 1;
            }
            var app = OpenStore(store);
            var module = (ADXAddinModule)Activator.CreateInstance(type);
            var exp = app.Explorers.Add(app.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox));
            module.HostConnect(app);

            var window = new ExplorerWindow(app, exp, module);
            window.Shown += (o, e) => window.BeginInvoke(new Action(() => window.RunSteps(steps)));
            Forms.Application.Run(window);
            Environment.Exit(0);
            return 0;
        }

        static int Usage()
        {
            Console.Error.WriteLine("usage: OutlookHost.exe [--store DIR] [--deliver FILE.eml]... [--click NAME]... [--addin PATH.dll]");
            return 2;
        }

        /// <summary>Opens the store in dir; a new or empty dir becomes the sample store: the messages
        /// of the Sample folder beside the host in its Inbox, for the user Pat Taylor.</summary>
        public static Ol.Application OpenStore(string dir)
        {
            bool sample = !Directory.Exists(dir) || !Directory.EnumerateFileSystemEntries(dir).Any();
            if (sample)
            {
                Directory.CreateDirectory(dir);
                File.WriteAllText(Path.Combine(dir, ".store"), "User=Pat Taylor <pat.taylor@example.com>\n");
            }
            var app = new Ol.Application(dir);
            if (sample)
                foreach (var eml in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample"), "*.eml").OrderBy(f => f))
                    app.Deliver(eml);
            return app;
        }

        /// <summary>The add-in module class in the assembly, as Outlook finds it: the public
        /// ADXAddinModule subclass registered under the add-in's ProgId.</summary>
        public static Type FindModule(string path)
        {
            if (!File.Exists(path)) return null;
            Type[] types;
            try { types = Assembly.LoadFrom(path).GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            return types.FirstOrDefault(t => t.IsPublic && !t.IsAbstract && typeof(ADXAddinModule).IsAssignableFrom(t)
                && t.GetCustomAttribute<ProgIdAttribute>()?.Value == PROGID);
        }
    }
}

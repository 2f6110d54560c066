// Stands in for wyUpdate.exe, the updater that ships beside the add-in and asks its maker's update
// server for a newer version; neither is in this repository and there is no update server here. The
// add-in starts it from its own folder: the hourly check with "/quickcheck /justcheck /noerr" waits
// for the exit code (0 no update, 1 the check failed, 2 an update is available), and the Rule
// Manager's Updates starts it without arguments for the user.
using System;
using System.Linq;
using System.Windows.Forms;

namespace WyUpdate
{
    internal static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Any(a => a.Equals("/quickcheck", StringComparison.OrdinalIgnoreCase)))
            {
                return 0;
            }
            Application.EnableVisualStyles();
            MessageBox.Show("No update can be found: there is no update server to ask.",
                "Auto-Mate: Updates", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return 0;
        }
    }
}

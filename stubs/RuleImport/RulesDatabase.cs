// Part of the stand-ins for ruleimport.exe and reports.exe, the programs beside the add-in that are
// not in this repository: finds and opens the add-in's rules database the way the add-in does.
using System;
using System.Data.SQLite;
using System.IO;
using Microsoft.Win32;

namespace RuleImport
{
    internal static class RulesDatabase
    {
        public const string PRODUCTNAME = "Auto-Mate 12.0";

        /// <summary>
        /// The folder a version of the product keeps its database in: the DBPath value under its
        /// registry key, or when that is empty, its folder under AppData (AddinModule.InitializeDatabase).
        /// </summary>
        public static string Folder(string product)
        {
            string directory = null;
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Quaroro Software\\" + product))
            {
                if (rk != null)
                {
                    directory = rk.GetValue("DBPath") as string;
                }
            }
            if (string.IsNullOrEmpty(directory))
            {
                directory = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Quaroro Software"), product);
            }
            return directory;
        }

        /// <summary>The add-in's own database, auto-mate.vdb6.</summary>
        public static string FilePath
        {
            get { return Path.Combine(Folder(PRODUCTNAME), "auto-mate.vdb6"); }
        }

        /// <summary>Opens an existing database file; a missing one throws.</summary>
        public static SQLiteConnection Open(string path)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = path;
            builder.FailIfMissing = true;
            SQLiteConnection connection = new SQLiteConnection(builder.ConnectionString);
            connection.Open();
            return connection;
        }

        public static bool HasTable(SQLiteConnection connection, string table)
        {
            using (SQLiteCommand command = new SQLiteCommand("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @name", connection))
            {
                command.Parameters.AddWithValue("@name", table);
                return Convert.ToInt64(command.ExecuteScalar()) > 0;
            }
        }
    }
}

using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;

namespace AutoMate
{
    public static partial class Util
    {
        #region Database

        /// <summary>
        /// PRAGMA user_version of a rules database that holds everything auto-mate.sql makes.
        /// </summary>
        public const int DBVersion = 12;

        /// <summary>
        /// Brings the rules database at dbpath up to date. Returns true when it already is
        /// (user_version is DBVersion) or was updated: an older file gets the tables, views and
        /// seed rows it lacks from auto-mate.sql, in one transaction, which also sets its version.
        /// Returns false for a file of a newer version, or when the file cannot be read or changed.
        /// </summary>
        public static bool UpgradeV12DB(string dbpath)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = dbpath;
            builder.FailIfMissing = true;
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(builder.ConnectionString))
                {
                    connection.Open();
                    long version;
                    using (SQLiteCommand command = new SQLiteCommand("PRAGMA user_version", connection))
                    {
                        version = Convert.ToInt64(command.ExecuteScalar());
                    }
                    if (version == DBVersion)
                    {
                        return true;
                    }
                    if (version > DBVersion)
                    {
                        return false;
                    }

                    string script;
                    using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("DataModel.auto-mate.sql"))
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        script = reader.ReadToEnd();
                    }
                    using (SQLiteTransaction transaction = connection.BeginTransaction())
                    {
                        using (SQLiteCommand command = new SQLiteCommand(script, connection, transaction))
                        {
                            command.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}

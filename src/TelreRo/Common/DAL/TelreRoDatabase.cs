using System;
using System.Configuration;
using System.IO;
using Mono.Data.Sqlite;

namespace TelreRo.Common.DAL
{
    /// <summary>
    /// The program's SQLite database. The file is made from Database/VehicleManager.sql, beside
    /// the program, the first time the connection string is asked for.
    /// </summary>
    public static class TelreRoDatabase
    {
        private static string databaseFile;

        /// <summary>
        /// The database file: the "DatabaseFile" setting of App.config, relative to the program's
        /// folder, unless set to another file.
        /// </summary>
        public static string DatabaseFile
        {
            get
            {
                return databaseFile ?? (databaseFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DatabaseFile"]));
            }
            set
            {
                databaseFile = value;
            }
        }

        public static string ConnectionString
        {
            get
            {
                if (!File.Exists(DatabaseFile))
                {
                    CreateDatabase();
                }
                return "Data Source=" + DatabaseFile + ";Version=3;";
            }
        }

        private static void CreateDatabase()
        {
            string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "VehicleManager.sql"));
            SqliteConnection.CreateFile(DatabaseFile);
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + DatabaseFile + ";Version=3;"))
            using (SqliteCommand command = new SqliteCommand(script, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
